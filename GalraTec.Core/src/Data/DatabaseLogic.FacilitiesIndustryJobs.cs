/*
 * Reads and writes industry data in a local SQL Server Compact database: cost indices for each
 * solar system, industry facilities, and industry jobs. Each method opens its own connection from
 * `_connectionString`, does its work, and closes the connection in `finally`; the methods share no
 * other state. The writers use table-direct commands on a primary-key index to seek a row and then
 * update it or insert it in one pass. The readers join names from lookup tables and return model
 * objects. Facility id 1000000000 splits NPC facilities (below it) from structures (at or above
 * it).
 */
using GalraTec.Core.Models;
using EsiSharp;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {

        /// <summary>
        /// Builds one model in two steps: a SQL query for the system's name, region and FW level,
        /// then an index range scan for its activity taxes. The method always returns a model or
        /// throws; it never returns null. If the system row is missing, `SystemId` and the name
        /// fields are never assigned, but any cost-index rows still fill the taxes.
        /// </summary>
        internal CostIndexModel? GetSystemCostIndexModel(int systemId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmdCostIndex = cn.CreateCommand();
                // The joins are left joins, so a system with no constellation or region still
                // returns a row, with nulls in those columns.
                cmdCostIndex.CommandText = @"select S.Name, C.RegionId, R.Name, S.FWLevel from Systems S left join Constellations C on C.ConstellationId = S.ConstellationId left join Regions R on R.RegionId = C.RegionId where S.SystemId=@systemId";
                cmdCostIndex.Parameters.AddWithValue("@systemId", systemId);

                var costIndex = new CostIndexModel();
                using (var rreader = cmdCostIndex.ExecuteReader())
                {
                    // Only the first row is read; any further rows are ignored.
                    if (rreader.Read())
                    {
                        costIndex.SystemName = rreader.GetNullableString(0);
                        costIndex.RegionId = rreader.GetInt32(1);
                        costIndex.Region = rreader.GetNullableString(2);
                        costIndex.SystemId = systemId;
                        costIndex.FwLevel = rreader.GetNullableByte(3);
                    }
                }

                // Reads `SystemCostIndex` through its primary-key index without SQL. The two-part
                // range bounds show the key as (system id, activity byte), so [systemId, 0] to
                // [systemId, 255] covers every activity value for this one system.
                using var cmdRanged = cn.CreateCommand();
                cmdRanged.CommandType = System.Data.CommandType.TableDirect;
                cmdRanged.CommandText = "SystemCostIndex";
                cmdRanged.IndexName = "PK_SystemCostIndex";
                cmdRanged.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { systemId, 0 }, new object[] { systemId, 255 });

                using var rangedReader = cmdRanged.ExecuteReader();
                while (rangedReader.Read())
                {
                    // Column layout of `SystemCostIndex`: 0 is the system id, 1 is the activity as
                    // a byte, 2 is the tax as a float.
                    var activity = (IndustryActivity)rangedReader.GetByte(1);
                    var tax = rangedReader.GetFloat(2);
                    // Activity values not listed here are skipped. An activity with no row leaves
                    // its tax property at the model's default.
                    switch (activity)
                    {
                        case IndustryActivity.Manufacturing: costIndex.TaxManufacturing = tax; break;
                        case IndustryActivity.TimeEfficiency: costIndex.TaxResearchTE = tax; break;
                        case IndustryActivity.MaterialEfficiency: costIndex.TaxResearchME = tax; break;
                        case IndustryActivity.Copying: costIndex.TaxCopying = tax; break;
                        case IndustryActivity.Invention: costIndex.TaxInvention = tax; break;
                        case IndustryActivity.Reaction: costIndex.TaxReaction = tax; break;
                    }
                }

                return costIndex;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Walks the whole `SystemCostIndex` table and groups rows into one model per system. The
        /// system-info query runs only the first time a system id is seen. Systems with no
        /// cost-index rows do not appear in the result.
        /// </summary>
        internal List<CostIndexModel> GetSystemCostIndexModels()
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var lookupSystemData = cn.CreateCommand();
                lookupSystemData.CommandText = @"select S.Name, C.RegionId, R.Name, S.FWLevel from Systems S left join Constellations C on C.ConstellationId = S.ConstellationId left join Regions R on R.RegionId = C.RegionId where S.SystemId=@systemId";
                // The parameter is created once here, so the loop only has to change its `Value`
                // before each lookup.
                lookupSystemData.Parameters.AddWithValue("@systemId", 0);

                using var cmdRanged = cn.CreateCommand();
                cmdRanged.CommandType = System.Data.CommandType.TableDirect;
                cmdRanged.CommandText = "SystemCostIndex";
                // No `SetRange` is applied, so the reader returns every row of the table in index
                // order.
                cmdRanged.IndexName = "PK_SystemCostIndex";

                var costIndexes = new Dictionary<int, CostIndexModel>();

                using var rangedReader = cmdRanged.ExecuteReader();
                while (rangedReader.Read())
                {
                    var systemId = rangedReader.GetInt32(0);
                    // The dictionary makes the lookup and the model creation happen once per
                    // system, however many activity rows that system has.
                    if (!costIndexes.TryGetValue(systemId, out var costIndex))
                    {
                        costIndex = new CostIndexModel { SystemId = systemId };
                        costIndexes.Add(systemId, costIndex);

                        //Get system info
                        ((SqlCeParameter)lookupSystemData.Parameters["@systemId"]).Value = systemId;
                        // The using declaration scopes this reader to the enclosing `if` block. It
                        // is disposed before the next outer row is read, so the lookup command can
                        // run again.
                        using var rreader = lookupSystemData.ExecuteReader();
                        if (rreader.Read())
                        {
                            costIndex.SystemName = rreader.GetNullableString(0);
                            costIndex.RegionId = rreader.GetInt32(1);
                            costIndex.Region = rreader.GetNullableString(2);
                            costIndex.FwLevel = rreader.GetNullableByte(3);
                        }
                    }

                    var activity = (IndustryActivity)rangedReader.GetByte(1);
                    var tax = rangedReader.GetFloat(2);
                    switch (activity)
                    {
                        case IndustryActivity.Manufacturing: costIndex.TaxManufacturing = tax; break;
                        case IndustryActivity.TimeEfficiency: costIndex.TaxResearchTE = tax; break;
                        case IndustryActivity.MaterialEfficiency: costIndex.TaxResearchME = tax; break;
                        case IndustryActivity.Copying: costIndex.TaxCopying = tax; break;
                        case IndustryActivity.Invention: costIndex.TaxInvention = tax; break;
                        case IndustryActivity.Reaction: costIndex.TaxReaction = tax; break;
                    }
                }
                return costIndexes.Values.ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Synchronises the `IndustryFacilities` table with the given list as a soft delete. Every
        /// row is first flagged `Gone`; then each listed facility is overwritten (or inserted) with
        /// `Gone` cleared. Rows whose id is not in the list stay flagged, and no row is removed.
        /// The steps run without a transaction, so if an exception occurs part way, the rows
        /// written so far keep their changes.
        /// </summary>
        internal void UpdateIndustryFacilities(List<Facility> facilities)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // This must run before the loop. Run afterwards, it would re-flag the facilities
                // that were just refreshed.
                cmd.CommandText = @"UPDATE IndustryFacilities SET Gone = 1";
                cmd.ExecuteNonQuery();

                using var updateCmd = cn.CreateCommand();
                updateCmd.CommandType = System.Data.CommandType.TableDirect;
                updateCmd.CommandText = "IndustryFacilities";
                updateCmd.IndexName = "PK_IndustryFacilities";
                using var rs = updateCmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var facility in facilities)
                {
                    // Seeks on the primary key, which is `FacilityId`. `Read` makes the found row
                    // current so the `Set` calls and `Update` apply to it.
                    if (rs.Seek(DbSeekOptions.FirstEqual, facility.FacilityId))
                    {
                        rs.Read();
                        // Column layout: 0 `FacilityId` (int64), 1 owner, 2 region, 3 solar
                        // system, 4 type, 5 nullable tax, 6 `Gone`. The readers below rely on the
                        // same order.
                        rs.SetInt32(1, facility.OwnerId);
                        rs.SetInt32(2, facility.RegionId);
                        rs.SetInt32(3, facility.SolarSystemId);
                        rs.SetInt32(4, facility.TypeId);
                        rs.SetValue(5, facility.Tax.OrDbNull());
                        rs.SetBoolean(6, false);
                        rs.Update();
                    }
                    else
                    {
                        // A new record must set the key column 0 itself; the update branch leaves
                        // the key untouched.
                        var rec = rs.CreateRecord();
                        rec.SetInt64(0, facility.FacilityId);
                        rec.SetInt32(1, facility.OwnerId);
                        rec.SetInt32(2, facility.RegionId);
                        rec.SetInt32(3, facility.SolarSystemId);
                        rec.SetInt32(4, facility.TypeId);
                        rec.SetValue(5, facility.Tax.OrDbNull());
                        rec.SetBoolean(6, false);
                        rs.Insert(rec);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Counts rows below the 1000000000 id threshold, the same test `GetNpcFacilities` uses.
        /// The `count(*)` scalar is unboxed directly to `int`.
        /// </summary>
        internal int GetNpcFacilityCount()
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();
                using var cmd = cn.CreateCommand();
                cmd.CommandText = @"Select count(*) from IndustryFacilities where FacilityId < 1000000000";
                return (int)cmd.ExecuteScalar()!;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Returns NPC facilities (id below 1000000000), optionally limited to one solar system.
        /// When `systemId` is null, every NPC facility is returned. Owner names come from
        /// `Corporations`, and a facility's display name comes from `Locations` keyed by the
        /// facility id.
        /// </summary>
        internal List<FacilityModel> GetNpcFacilities(int? systemId = null)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // `F.*` yields the seven `IndustryFacilities` columns at ordinals 0–6, so the
                // joined names start at ordinal 7. Adding a column to that table would shift every
                // ordinal after it. The optional filter is formatted into the SQL text rather than
                // passed as a parameter.
                cmd.CommandText = @"select F.*, C.Name, R.Name, S.Name, T.TypeName, L.Name from IndustryFacilities F left join Corporations C on C.CorporationId = F.OwnerId left join Regions R on R.RegionId = F.RegionId left join Systems S on S.SystemId = F.SolarSystemId left join Types T on T.TypeId = F.TypeId left join Locations L on L.LocationId = F.FacilityId where F.FacilityId < 1000000000" + (systemId.HasValue ? $" and F.SolarSystemId = {systemId}" : string.Empty);

                var facilities = new List<FacilityModel>();
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var facility = new FacilityModel
                    {
                        FacilityId = reader.GetInt64(0),
                        OwnerId = reader.GetInt32(1),
                        RegionId = reader.GetInt32(2),
                        SystemId = reader.GetInt32(3),
                        TypeId = reader.GetInt32(4),
                        Tax = reader.GetNullableFloat(5),
                        Gone = reader.GetBoolean(6),
                        Owner = reader.GetNullableString(7),
                        Region = reader.GetNullableString(8),
                        SystemName = reader.GetNullableString(9),
                        TypeName = reader.GetNullableString(10),
                        FacilityName = reader.GetNullableString(11)
                    };
                    facilities.Add(facility);
                }

                return facilities;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Merges structures from two tables, keyed by facility id. First come `IndustryFacilities`
        /// rows at or above 1000000000, with owner names from `ResolvedNames`. Then come rows from
        /// `Structures`. When an id appears in both, `TryAdd` keeps the `IndustryFacilities`
        /// version. A structure found only in `Structures` is added without `Tax` or `Gone` being
        /// set.
        /// </summary>
        internal List<FacilityModel> GetStructuresAsFacilityModels(int? systemId = null)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();
                using var cmd = cn.CreateCommand();
                // One command object serves both queries. The first reader is disposed by its
                // using block before `CommandText` is replaced.
                var facilities = new Dictionary<long, FacilityModel>();

                cmd.CommandText = @"select F.*, N.Name, R.Name, S.Name, T.TypeName, L.Name from IndustryFacilities F left join ResolvedNames N on N.Id = F.OwnerId left join Regions R on R.RegionId = F.RegionId left join Systems S on S.SystemId = F.SolarSystemId left join Types T on T.TypeId = F.TypeId left join Locations L on L.LocationId = F.FacilityId where F.FacilityId >= 1000000000" + (systemId.HasValue ? $" and F.SolarSystemId = {systemId}" : string.Empty) + " order by L.Name";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var facility = new FacilityModel
                        {
                            FacilityId = reader.GetInt64(0),
                            OwnerId = reader.GetInt32(1),
                            RegionId = reader.GetInt32(2),
                            SystemId = reader.GetInt32(3),
                            TypeId = reader.GetInt32(4),
                            Tax = reader.GetNullableFloat(5),
                            Gone = reader.GetBoolean(6),
                            Owner = reader.GetNullableString(7),
                            Region = reader.GetNullableString(8),
                            SystemName = reader.GetNullableString(9),
                            TypeName = reader.GetNullableString(10),
                            FacilityName = reader.GetNullableString(11)
                        };
                        // `Add` here would throw on a duplicate id. Ids are unique within this
                        // query only if `FacilityId` is the table key, which the primary-key seek
                        // in `UpdateIndustryFacilities` suggests.
                        facilities.Add(facility.FacilityId, facility);
                    }
                }

                // `Structures` gives a system id and no region. The region is reached through the
                // system's constellation. This query has no base `where`, so the optional filter
                // starts with `where` instead of `and`.
                cmd.CommandText = @"select F.StructureId, F.OwnerId, F.Name, F.TypeId, F.SystemId, N.Name, C.RegionId,  R.Name, S.Name, T.TypeName from Structures F left join Systems S on S.SystemId = F.SystemId left join Constellations C on C.ConstellationId = S.ConstellationId left join Regions R on R.RegionId = C.RegionId left join ResolvedNames N on N.Id = F.OwnerId left join Types T on T.TypeId = F.TypeId" + (systemId.HasValue ? $" where F.SystemId = {systemId}" : string.Empty) + " order by F.Name";
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var facility = new FacilityModel
                        {
                            FacilityId = reader.GetInt64(0),
                            OwnerId = reader.GetInt32(1),
                            FacilityName = reader.GetString(2),
                            TypeId = reader.GetInt32(3),
                            SystemId = reader.GetInt32(4),
                            Owner = reader.GetNullableString(5),
                            RegionId = reader.GetInt32(6),
                            Region = reader.GetNullableString(7),
                            SystemName = reader.GetNullableString(8),
                            TypeName = reader.GetNullableString(9)
                        };
                        // The discard drops `TryAdd`'s false result, which is returned when the id
                        // is already present from the first query.
                        _ = facilities.TryAdd(facility.FacilityId, facility);
                    }
                }
                // The result holds each facility id once, whichever table it came from.
                return facilities.Values.ToList();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Upserts one owner's jobs. Each job is matched on the (owner id, job id) key and either
        /// overwritten or inserted. Stored jobs missing from the list are left as they are; nothing
        /// is deleted or flagged. This method has no catch block: exceptions propagate directly,
        /// and the connection is still closed in `finally`.
        /// </summary>
        internal void UpdateIndustryJobs(int ownerId, List<IndustryJob> jobs)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "IndustryJobs";
                cmd.IndexName = "PK_IndustryJobs";
                // `DbRangeOptions.Match` with a single value limits the updatable result set to
                // rows whose leading key column equals `ownerId`.
                cmd.SetRange(DbRangeOptions.Match, new object[] { ownerId }, null);

                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var job in jobs)
                {
                    // The seek needs both key parts, and `Read` must succeed before the row can be
                    // changed. If either step fails, the job is inserted as new.
                    if (rs.Seek(DbSeekOptions.FirstEqual, ownerId, job.JobId) && rs.Read())
                    {
                        // Column layout of `IndustryJobs`: 0 owner, 1 job id, 2–14 required job
                        // fields, 15–22 nullable fields. The update branch leaves key columns 0
                        // and 1 unchanged.
                        rs.SetInt64(2, job.BlueprintId);
                        rs.SetInt32(3, job.ActivityId);
                        rs.SetInt32(4, job.BlueprintTypeId);
                        rs.SetInt64(5, job.StationId);
                        rs.SetInt64(6, job.FacilityId);
                        rs.SetDateTime(7, job.StartDate);
                        rs.SetDateTime(8, job.EndDate);
                        rs.SetInt32(9, job.Runs);
                        rs.SetInt32(10, job.Duration);
                        // The status enum is stored as a single byte, matching `GetByte(11)` in
                        // the readers.
                        rs.SetByte(11, (byte)job.Status);
                        rs.SetInt64(12, job.BlueprintLocationId);
                        rs.SetInt64(13, job.OutputLocationId);
                        rs.SetInt32(14, job.InstallerId);
                        // Nullable properties pass through `OrDbNull` before being written. The
                        // non-null columns above are set with typed setters.
                        rs.SetValue(15, job.CompletedCharacterId.OrDbNull());
                        rs.SetValue(16, job.CompletedDate.OrDbNull());
                        rs.SetValue(17, job.Cost.OrDbNull());
                        rs.SetValue(18, job.LicensedRuns.OrDbNull());
                        rs.SetValue(19, job.PauseDate.OrDbNull());
                        rs.SetValue(20, job.Probability.OrDbNull());
                        rs.SetValue(21, job.ProductTypeId.OrDbNull());
                        rs.SetValue(22, job.SuccessfulRuns.OrDbNull());
                        rs.Update();
                    }
                    else
                    {
                        var rec = rs.CreateRecord();
                        // Inserting must write both key columns, because the range set on the
                        // command does not fill them in.
                        rec.SetInt32(0, ownerId);
                        rec.SetInt32(1, job.JobId);
                        rec.SetInt64(2, job.BlueprintId);
                        rec.SetInt32(3, job.ActivityId);
                        rec.SetInt32(4, job.BlueprintTypeId);
                        rec.SetInt64(5, job.StationId);
                        rec.SetInt64(6, job.FacilityId);
                        rec.SetDateTime(7, job.StartDate);
                        rec.SetDateTime(8, job.EndDate);
                        rec.SetInt32(9, job.Runs);
                        rec.SetInt32(10, job.Duration);
                        rec.SetByte(11, (byte)job.Status);
                        rec.SetInt64(12, job.BlueprintLocationId);
                        rec.SetInt64(13, job.OutputLocationId);
                        rec.SetInt32(14, job.InstallerId);
                        rec.SetValue(15, job.CompletedCharacterId.OrDbNull());
                        rec.SetValue(16, job.CompletedDate.OrDbNull());
                        rec.SetValue(17, job.Cost.OrDbNull());
                        rec.SetValue(18, job.LicensedRuns.OrDbNull());
                        rec.SetValue(19, job.PauseDate.OrDbNull());
                        rec.SetValue(20, job.Probability.OrDbNull());
                        rec.SetValue(21, job.ProductTypeId.OrDbNull());
                        rec.SetValue(22, job.SuccessfulRuns.OrDbNull());
                        rs.Insert(rec);
                    }
                }
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Returns every stored job for one owner as models. Column 0 (owner) is skipped, because
        /// the filter already fixes it. Joined columns 23–28 add blueprint, installer, product and
        /// facility names, the facility's system, and the output quantity. `Calculate` runs only
        /// after all fields are filled.
        /// </summary>
        internal List<IndustryJobModel> GetIndustryJobModels(int ownerId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // The last column multiplies the product quantity for one run by the job's runs.
                // For example, `P.Quantity` 10 and `J.Runs` 5 give 50. When no matching
                // `IndustryActivityProducts` row exists, the left join makes it null, and
                // `Quantity` stays null.
                cmd.CommandText = @"select J.*, T.TypeName, R.Name, T2.TypeName, L.Name, L.SystemId, P.Quantity * J.Runs from IndustryJobs J left join Types T on T.TypeId = J.BlueprintTypeId left join ResolvedNames R on R.Id = J.InstallerId left join Types T2 on T2.TypeId = J.ProductTypeId left join Locations L on L.LocationId = J.FacilityId left join IndustryActivityProducts P on P.BlueprintId = J.BlueprintTypeId and P.ActivityId = J.ActivityId and P.ProductId = J.ProductTypeId where J.OwnerId=@owner";
                cmd.Parameters.AddWithValue("@owner", ownerId);

                List<IndustryJobModel> jobs = [];
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var job = new IndustryJobModel
                    {
                        JobId = reader.GetInt32(1),
                        BlueprintId = reader.GetInt64(2),
                        ActivityId = (IndustryActivityType)reader.GetInt32(3),
                        BlueprintTypeId = reader.GetInt32(4),
                        StationId = reader.GetInt64(5),
                        FacilityId = reader.GetInt64(6),
                        StartDate = reader.GetDateTime(7),
                        EndDate = reader.GetDateTime(8),
                        Runs = reader.GetInt32(9),
                        Duration = reader.GetInt32(10),
                        Status = (IndustryJobStatus)reader.GetByte(11),
                        BlueprintLocationId = reader.GetInt64(12),
                        OutputLocationId = reader.GetInt64(13),
                        InstallerId = reader.GetInt32(14),
                        CompletedCharacterId = reader.GetNullableInt(15),
                        CompletedDate = reader.GetNullableDate(16),
                        Cost = reader.GetNullableDouble(17),
                        LicensedRuns = reader.GetNullableInt(18),
                        PauseDate = reader.GetNullableDate(19),
                        Probability = reader.GetNullableFloat(20),
                        ProductTypeId = reader.GetNullableInt(21) ?? -1,
                        SuccessfulRuns = reader.GetNullableInt(22),
                        BlueprintName = reader.GetNullableString(23),
                        Installer = reader.GetNullableString(24),
                        Product = reader.GetNullableString(25),
                        Facility = reader.GetNullableString(26),
                        SystemId = reader.GetNullableInt(27) ?? 0,
                        Quantity = reader.GetNullableInt(28)
                    };
                    // `Calculate` is called on the fully populated model, so it can use any field
                    // read above, including `Quantity`.
                    job.Calculate();
                    jobs.Add(job);
                }
                return jobs;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Uses the same columns and mapping as `GetIndustryJobModels`, but selects by installer
        /// across all owners. It keeps only jobs whose stored status byte is 3 or less. Changes to
        /// the column order must be made in both methods.
        /// </summary>
        internal List<IndustryJobModel> GetInstallerIndustryJobs(int installerId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // `J.Status` is compared as a raw number, so this filter depends on the byte
                // values of `IndustryJobStatus`.
                cmd.CommandText = @"select J.*, T.TypeName, R.Name, T2.TypeName, L.Name, L.SystemId, P.Quantity * J.Runs from IndustryJobs J left join Types T on T.TypeId = J.BlueprintTypeId left join ResolvedNames R on R.Id = J.InstallerId left join Types T2 on T2.TypeId = J.ProductTypeId left join Locations L on L.LocationId = J.FacilityId left join IndustryActivityProducts P on P.BlueprintId = J.BlueprintTypeId and P.ActivityId = J.ActivityId and P.ProductId = J.ProductTypeId where J.InstallerId=@installer and J.Status <= 3";
                cmd.Parameters.AddWithValue("@installer", installerId);

                List<IndustryJobModel> jobs = [];
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var job = new IndustryJobModel
                    {
                        JobId = reader.GetInt32(1),
                        BlueprintId = reader.GetInt64(2),
                        ActivityId = (IndustryActivityType)reader.GetInt32(3),
                        BlueprintTypeId = reader.GetInt32(4),
                        StationId = reader.GetInt64(5),
                        FacilityId = reader.GetInt64(6),
                        StartDate = reader.GetDateTime(7),
                        EndDate = reader.GetDateTime(8),
                        Runs = reader.GetInt32(9),
                        Duration = reader.GetInt32(10),
                        Status = (IndustryJobStatus)reader.GetByte(11),
                        BlueprintLocationId = reader.GetInt64(12),
                        OutputLocationId = reader.GetInt64(13),
                        InstallerId = reader.GetInt32(14),
                        CompletedCharacterId = reader.GetNullableInt(15),
                        CompletedDate = reader.GetNullableDate(16),
                        Cost = reader.GetNullableDouble(17),
                        LicensedRuns = reader.GetNullableInt(18),
                        PauseDate = reader.GetNullableDate(19),
                        Probability = reader.GetNullableFloat(20),
                        ProductTypeId = reader.GetNullableInt(21) ?? -1,
                        SuccessfulRuns = reader.GetNullableInt(22),
                        BlueprintName = reader.GetNullableString(23),
                        Installer = reader.GetNullableString(24),
                        Product = reader.GetNullableString(25),
                        Facility = reader.GetNullableString(26),
                        SystemId = reader.GetNullableInt(27) ?? 0,
                        Quantity = reader.GetNullableInt(28)
                    };
                    job.Calculate();
                    jobs.Add(job);
                }
                return jobs;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Overwrites one job's status, completion date and successful runs, looking the job up by
        /// job id alone through `IDX_IndustryJobs_JobId`. Only the first index match is changed. If
        /// no row matches, nothing is written and no error is raised.
        /// </summary>
        internal void ForceSetJobStatus(int jobId, IndustryJobStatus newStatus)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "IndustryJobs";
                cmd.IndexName = "IDX_IndustryJobs_JobId";
                using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                if (rs.Seek(DbSeekOptions.FirstEqual, jobId) && rs.Read())
                {
                    // Successful runs are estimated as runs × probability (column 9 × column 20),
                    // rounded to a whole number, with a missing probability counted as 0. For
                    // example, 5 runs at 0.8 gives 4. At 0.5 the product is 2.5, which
                    // `Math.Round`'s default to-even rounding turns into 2.
                    int jobRuns = rs.GetInt32(9);
                    int ytr = (int)Math.Round((rs.GetNullableFloat(20) ?? 0.0f) * jobRuns, 0);
                    // A failed job records zero successful runs, whatever its probability.
                    if (newStatus == IndustryJobStatus.Failed)
                    {
                        ytr = 0;
                    }

                    // Column 11 is the status byte, 16 the completion date (set to the current UTC
                    // time), and 22 the successful runs.
                    rs.SetByte(11, (byte)newStatus);
                    rs.SetDateTime(16, DateTime.UtcNow);
                    rs.SetInt32(22, ytr);
                    rs.Update();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }
    }
}
