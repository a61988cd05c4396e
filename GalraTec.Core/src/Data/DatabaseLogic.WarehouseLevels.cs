/*
 * Reports stock levels from the local Assets table: per-region totals for one type, per-type
 * totals of industry inputs and blueprints, single-type stock counts, types whose packaged volume
 * is unknown, and the lowest sell prices at a fixed set of market locations. Every method opens
 * its own SqlCeConnection from _connectionString and closes it when the method returns, so the
 * methods share no state and can be called in any order. An asset inside a container has the
 * container's ItemId as its LocationId, so region and system lookups run the same query up to
 * three times, resolving the place through zero, one or two container levels, and merge the
 * results.
 */
using System.Data.Common;
using System.Data.SqlServerCe;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Returns one entry per region with the summed quantity of typeId, optionally limited to one
    /// owner; Location is always "(region-wide)". For example, 10 units in a station hangar plus 5
    /// inside a container in the same region give 10 from the first pass and 5 from the second,
    /// merged into a single entry of 15. Items nested more than two containers deep are matched by
    /// none of the three passes.
    /// </summary>
    internal List<WarehouseEntryModel> GetRegionWarehouseLevels(int typeId, int? owner = null)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        using var cmd = conn.CreateCommand();

        // The parameter stays on the command for all three passes, and the owner filter text below
        // is appended only under the same condition.
        if (owner != null) cmd.Parameters.AddWithValue("@owner", owner.Value);

        string join =
            "select R.Name, SUM(CAST(A.Quantity AS BIGINT)) as Quantity from Assets A";
        // Holds the region lookups, filters and grouping shared by all passes; each pass inserts
        // its own join to Locations L between the select head and this text. The left joins keep
        // rows whose system, constellation or region is missing, which then group under a null
        // region name.
        string where =
            " left join Systems S on S.SystemId = L.SystemId left join Constellations C on C.ConstellationId = S.ConstellationId " +
            "left join Regions R on R.RegionId = C.RegionId where A.TypeId = @typeId" +
            (owner != null ? " and A.OwnerId = @owner" : string.Empty) +
            " group by R.Name";

        var dictionary = new Dictionary<string, WarehouseEntryModel>();
        cmd.Parameters.AddWithValue("@typeId", typeId);
        // First pass: assets whose LocationId is itself a location.
        cmd.CommandText = join + " join Locations L on L.LocationId = A.LocationId" + where;
        var rdr = cmd.ExecuteReader();
        while (rdr.Read())
        {
            var entry = new WarehouseEntryModel
            {
                Region = rdr.GetNullableString(0),
                Location = "(region-wide)",
                Quantity = rdr.GetInt64(1)
            };
            // A null region name comes from a location without a resolvable region, and is
            // reported under this label.
            if (entry.Region == null) entry.Region = "Asset Safety";
            // Plain Add is used only in the first pass, when the dictionary starts empty and the
            // query yields one row per region name.
            dictionary.Add(entry.Region, entry);
        }

        // Second pass: assets inside a container P that sits at a location.
        cmd.CommandText = join + " join Assets P on P.ItemId = A.LocationId join Locations L on L.LocationId = P.LocationId" + where;
        rdr = cmd.ExecuteReader();
        while (rdr.Read())
        {
            var entry = new WarehouseEntryModel
            {
                Region = rdr.GetNullableString(0),
                Location = "(region-wide)",
                Quantity = rdr.GetInt64(1)
            };
            if (entry.Region == null) entry.Region = "Asset Safety";
            // Later passes add to an existing region's total instead of creating a duplicate key.
            if (dictionary.ContainsKey(entry.Region))
                dictionary[entry.Region].Quantity += entry.Quantity;
            else
                dictionary.Add(entry.Region, entry);
        }

        // Third pass: assets inside P, which is itself inside PP at a location.
        cmd.CommandText = join + " join Assets P on P.ItemId = A.LocationId join Assets PP on PP.ItemId = P.LocationId join Locations L on L.LocationId = PP.LocationId" + where;
        rdr = cmd.ExecuteReader();
        while (rdr.Read())
        {
            var entry = new WarehouseEntryModel
            {
                Region = rdr.GetNullableString(0),
                Location = "(region-wide)",
                Quantity = rdr.GetInt64(1)
            };
            if (entry.Region == null) entry.Region = "Asset Safety";
            if (dictionary.ContainsKey(entry.Region))
                dictionary[entry.Region].Quantity += entry.Quantity;
            else
                dictionary.Add(entry.Region, entry);
        }

        return dictionary.Values.ToList();
    }

    /// <summary>
    /// Returns summed non-singleton quantities per TypeId for industry materials, blueprints and
    /// types of group 1304, optionally for one owner and one solar system. With a systemId, it
    /// first gathers the LocationIds of every asset placed in that system, directly or through up
    /// to two containers, and limits the totals to assets with those LocationIds.
    /// </summary>
    internal Dictionary<int, long> GetWarehouseLevelForIndustryMaterials(int? warehouseOwner = null, int? systemId = null)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();

        string? systemFilter = null;
        if (systemId.HasValue)
        {
            HashSet<long> locations = [];

            // The system id is an int and is written into the SQL text directly rather than passed
            // as a parameter.
            cmd.CommandText =
                @"select A.LocationId from Assets A join Locations L on L.LocationId = A.LocationId" +
                $@" and L.SystemId = {systemId.Value}";

            // Each reader is disposed before the next ExecuteReader runs on the same command.
            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt64(0);
                    locations.Add(addMe1);
                }
            }

            // Same collection for assets inside one container at a location in the system.
            cmd.CommandText =
                @"select A.LocationId from Assets A join Assets P on P.ItemId = A.LocationId join Locations L on L.LocationId = P.LocationId" +
                $@" and L.SystemId = {systemId.Value}";

            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt64(0);
                    locations.Add(addMe1);
                }
            }

            // Same collection for assets two containers deep.
            cmd.CommandText =
                @"select A.LocationId from Assets A join Assets P on P.ItemId = A.LocationId join Assets PP on PP.ItemId = P.LocationId join Locations L on L.LocationId = PP.LocationId" +
                $@" and L.SystemId = {systemId.Value}";

            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt64(0);
                    locations.Add(addMe1);
                }
            }

            // The HashSet removes repeats, so LocationIds {5, 9, 5} become the list text "5,9" for
            // an SQL IN clause.
            systemFilter = string.Join(",", locations);
        }

        var result = new Dictionary<int, long>();

        // A system was requested but nothing sits in it: the IN list would be empty, so all
        // queries are skipped and an empty dictionary is returned.
        if (systemId == null ||
            string.IsNullOrWhiteSpace(systemFilter) == false)
        {
            if (warehouseOwner.HasValue) cmd.Parameters.AddWithValue("@owner", warehouseOwner.Value);

            // Turns the AutoFit flag's numeric value into the text of the NOT IN list below;
            // further flags could be passed as extra arguments.
            var excludedLocationFlags = string.Join(",", (byte)EsiSharp.LocationFlag.AutoFit);

            // Materials query: stacked (non-singleton) assets whose type appears as a material in
            // any industry activity, leaving out assets carrying the excluded location flag.
            cmd.CommandText =
                "select A.TypeId, SUM(CAST(A.Quantity AS BIGINT)) from Assets A" +
                " where A.IsSingleton = 0" +
                " and A.TypeId in (select distinct MaterialId from IndustryActivityMaterials)" +
                $" and A.LocationFlag not in ({excludedLocationFlags})" +
                (warehouseOwner.HasValue ? " and A.OwnerId = @owner" : string.Empty) +
                (systemId == null ? string.Empty : " and A.LocationId in (" + systemFilter + ")") +
                " group by A.TypeId";

            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt32(0);
                    var addMe2 = rdr.GetInt64(1);
                    // Dictionary.Add throws if a TypeId was already added, so the three type sets
                    // queried here must not overlap.
                    result.Add(addMe1, addMe2);
                }
            }

            // Blueprints query: stacked assets whose type is a blueprint of any industry activity;
            // unlike the materials query it has no location flag exclusion.
            cmd.CommandText =
                "select A.TypeId, SUM(CAST(A.Quantity AS BIGINT)) from Assets A where A.IsSingleton = 0 and A.TypeId in (select distinct BlueprintId from IndustryActivities)" +
                (warehouseOwner.HasValue ? " and A.OwnerId = @owner" : string.Empty) +
                (systemId == null ? string.Empty : " and A.LocationId in (" + systemFilter + ")") +
                " group by A.TypeId";

            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt32(0);
                    var addMe2 = rdr.GetInt64(1);
                    result.Add(addMe1, addMe2);
                }
            }

            // The owner condition sits in the join rather than the where clause, and "A.Quantity
            // is not null" then drops types with no matching asset, so only types actually held
            // are returned.
            cmd.CommandText =
                "select T.TypeId, SUM(CAST(A.Quantity as BIGINT)) from Types T left join Assets A on A.TypeId = T.TypeId" +
                (warehouseOwner.HasValue ? " and A.OwnerId = @owner" : string.Empty) +
                " where T.GroupId = 1304 and A.Quantity is not null" +
                (systemId == null ? string.Empty : " and A.LocationId in (" + systemFilter + ")") +
                " group by T.TypeId";

            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    var addMe1 = rdr.GetInt32(0);
                    var addMe2 = rdr.GetInt64(1);
                    result.Add(addMe1, addMe2);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Total quantity of typeId across all owners. Casting each quantity to BIGINT before SUM keeps
    /// large totals from overflowing, e.g. three stacks of 1,000,000,000 give 3,000,000,000, above
    /// the int maximum of 2,147,483,647.
    /// </summary>
    internal long GetAssetStock(int typeId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from Assets A where A.TypeId = @typeId";
        cmd.Parameters.AddWithValue("@typeId", typeId);

        var obj = cmd.ExecuteScalar();
        // SUM over no rows yields NULL, which arrives as DBNull and is reported as 0.
        return (obj is DBNull ? 0 : (long)obj);
    }

    /// <summary>
    /// Same total as the single-argument overload, limited to assets of ownerId; no matching rows
    /// also gives 0.
    /// </summary>
    internal long GetAssetStock(int typeId, int ownerId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from Assets A where A.TypeId = @typeId and A.OwnerId=@owner";
        cmd.Parameters.AddWithValue("@typeId", typeId);
        cmd.Parameters.AddWithValue("@owner", ownerId);

        var obj = cmd.ExecuteScalar();
        return (obj is DBNull ? 0 : (long)obj);
    }

    /// <summary>
    /// Lists each distinct asset type of the owner that lacks a packaged volume.
    /// </summary>
    internal List<int> GetAssetTypesWithMissingPackagedVolume(int ownerId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();

        // The left join makes PackagedVolume null both when the type's value is null and when the
        // type has no row in Types at all, so both cases are listed; grouping removes repeated
        // TypeIds.
        cmd.CommandText = "select A.TypeId from Assets A left join Types T on T.TypeId = A.TypeId where A.OwnerId = @owner and T.PackagedVolume is null group by A.TypeId";
        cmd.Parameters.AddWithValue("@owner", ownerId);
        var result = new List<int>();

        using var rdr = cmd.ExecuteReader();
        while (rdr.Read())
        {
            var addMe1 = rdr.GetInt32(0);
            result.Add(addMe1);
        }

        return result;
    }

    internal Dictionary<int, CareerPriceModel> GetAssetTutorialSellPrices(int ownerId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();

        // IsBuyOrder = 0 keeps sell orders only, and Min gives the cheapest one per type at the
        // location bound to @locationId.
        cmd.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = @locationId and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @ownerId) group by M.TypeId";
        cmd.Parameters.AddWithValue("@ownerId", ownerId);
        var result = new Dictionary<int, CareerPriceModel>();

        cmd.Parameters.AddWithValue("@locationId", WellKnownLocations.Sehmy_HedionUniversity);
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var addMeKey = rdr.GetInt32(0);
                var addMeValue = new CareerPriceModel();
                addMeValue.HedionSell = rdr.GetDouble(1);

                // Add is used only in the first pass, while the dictionary is empty and the query
                // returns each TypeId once.
                result.Add(addMeKey, addMeValue);
            }
        }
        // Rebinding the existing parameter's value makes the same query text run against the next
        // location.
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Emrayur_RoyalAmarrInstitute;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                // Later passes either update the entry created by an earlier location or create
                // one for a type first seen here.
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new ();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.AmarrInstituteSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Chaven_ImperialAcademy;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.ImperialAcademySell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Todaki_SchoolOfAppliedKnowledge;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.AppliedSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Kisogo_StateWarAcademy;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.StateWarSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Amsen_ScienceAndTradeInstitiuteSchool;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.ScienceSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Cistuvaert_CenterForAdvancedStudiesSchool;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.AdvancedSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Duripant_FederalNavyAcademy;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.FedNavySell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Bourynes_UniversityOfCaille;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.CailleSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Hulm_RepublicUniversity;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.RepUniSell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Ammold_RepublicMilitarySchool;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.RepMilitarySell = rdr.GetDouble(1);
            }
        }
        cmd.Parameters["@locationId"].Value = WellKnownLocations.Ryddinjorn_PatorTechSchool;
        using (var rdr = cmd.ExecuteReader())
        {
            while (rdr.Read())
            {
                var typeId = rdr.GetInt32(0);
                if (!result.TryGetValue(typeId, out var updateMeValue))
                {
                    updateMeValue = new();
                    result.Add(typeId, updateMeValue);
                }
                updateMeValue.PatorSell = rdr.GetDouble(1);
            }
        }
        // Keys are the union of TypeIds that have sell orders at any of the twelve locations.
        return result;
    }
}
