/*
 * Stores and reads a character's assets and blueprints in a local SQL Server Compact database;
 * each method opens its own connection from _connectionString and closes it in finally, and no
 * other state is shared. UpdateAssets and UpdateBlueprints sync stored rows with a fresh list in
 * two passes. The first pass walks the owner's rows through the owner index, updating matched rows
 * and deleting the rest. The second pass seeks each leftover ItemId on the primary key and inserts
 * it or rewrites the row found. UpdatePastedAssets replaces one location's manually entered
 * assets, whose ids come from GetNextPastedItemId below 10000000000, and the readers map fixed
 * column ordinals into model objects.
 */
using System;
using System.Collections.Generic;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        #region Assets

        /// <summary>
        /// Sparar in alla assets med den op-kopierade datan</summary>
        /// <param name="locationId">Id på platsen som dataan handlar om</param>
        /// <param name="ownerId">Id på karaktären som äger assetsen</param>
        /// <param name="assets">En lista med assets som ska sparas</param>
        internal void UpdatePastedAssets(long locationId, int ownerId, List<Asset> assets)
        {
            // The using declaration disposes the connection when the method returns, and the
            // finally block closes it even if a command throws.
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                // Ta bort alla asstes som redan är på platsen
                conn.Open();

                // One command object serves both deletes and the insert; its two parameters stay
                // attached through both deletes.
                var command = conn.CreateCommand();

                // Rensa först upp två nivåer ner
                command.CommandText = "DELETE FROM Assets WHERE OwnerId=@owner AND LocationId=@location";
                // The first delete removes only rows whose LocationId is the given location
                // itself; rows nested inside those items are reached by the repeated delete below.
                command.Parameters.AddWithValue("@owner", ownerId);
                command.Parameters.AddWithValue("@location", locationId);
                int deletedRows = command.ExecuteNonQuery();

                // Och rensa sedan hela trädet under enhetens plats
                command.CommandText = "DELETE FROM Assets WHERE OwnerId=@owner AND LocationType=2 AND LocationFlag!=116 AND ItemId < 10000000000 AND LocationId NOT IN (SELECT A2.ItemId FROM Assets A2 WHERE A2.OwnerId=@owner)";
                // Repeats the orphan delete until a pass removes nothing. Each pass removes this
                // owner's rows whose container row is no longer among its items, so one more level
                // of nesting goes per pass. If the first delete removed no rows, this loop never
                // runs.
                while (deletedRows > 0)
                {
                    // Only this owner's rows with ItemId below 10000000000 (the bound
                    // GetNextPastedItemId uses), LocationType 2 and LocationFlag other than 116
                    // are swept, so rows outside that filter stay even when their container row is
                    // gone.
                    deletedRows = command.ExecuteNonQuery();
                }
                // The parameters are cleared because the TableDirect step names the table in
                // CommandText and takes its filter from SetRange rather than from SQL parameters.
                command.Parameters.Clear();

                // TableDirect opens the Assets table through IDX_Assets_Owner, and SetRange with
                // Match limits the result set to rows whose OwnerId equals ownerId; here the
                // updatable result set is used only to insert.
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "Assets";
                command.IndexName = "IDX_Assets_Owner";
                command.SetRange(DbRangeOptions.Match, [ownerId], null);

                using var rs = command.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var asset in assets)
                {
                    // Ordinals follow the Assets column order: 0 ItemId, 1 OwnerId, 2 TypeId, 3
                    // LocationId, 4 LocationFlag, 5 LocationType, 6 Quantity, 7 IsSingleton;
                    // columns 8 and 9 are not written here.
                    var rec = rs.CreateRecord();
                    rec.SetInt64(0, asset.ItemId);
                    // The owner comes from the parameter, not from the asset, so every inserted
                    // row belongs to ownerId.
                    rec.SetInt32(1, ownerId);
                    rec.SetInt32(2, asset.TypeId);
                    rec.SetInt64(3, asset.LocationId);
                    // LocationFlag and LocationType are stored as one byte each, so the enum
                    // values are cast down to byte.
                    rec.SetByte(4, (byte)asset.LocationFlag);
                    rec.SetByte(5, (byte)asset.LocationType);
                    rec.SetInt32(6, asset.Quantity);
                    rec.SetBoolean(7, asset.IsSingleton);

                    // No existing row with the same ItemId is checked for here, so each pasted id
                    // has to be free once the deletes above have run.
                    rs.Insert(rec);
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Sparar ner rader i asset tabellen med den ESI-data som är sparad. Byter namn och tar bort
        /// rader som finns lokalt men inte finns på ESI servern.</summary>
        internal void UpdateAssets(int ownerId, List<Asset> assetList, IDictionary<long, string> names)
        {
            // The incoming list is indexed by ItemId. TryAdd keeps the first asset when an id
            // repeats and ignores the later ones. With an empty list, the first pass deletes every
            // stored asset of this owner.
            Dictionary<long, Asset> assetUpdates = [];
            foreach (var asset in assetList)
            {
                assetUpdates.TryAdd(asset.ItemId, asset);
            }

            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // TableDirect with SetRange Match on IDX_Assets_Owner gives an updatable cursor
                // over this owner's rows only.
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "Assets";
                command.IndexName = "IDX_Assets_Owner";
                command.SetRange(DbRangeOptions.Match, [ownerId], null);

                using (var rs = command.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // HasRows guards the first Read, and the do-while then handles the row already
                    // read, so each owner row is visited exactly once.
                    if (rs.HasRows)
                    {
                        rs.Read();
                        do
                        {
                            var itemId = rs.GetInt64(0);
                            // Matched rows are updated in place and removed from the dictionary,
                            // so afterwards the dictionary holds only ids this owner has no row
                            // for.
                            if (assetUpdates.TryGetValue(itemId, out var update))
                            {
                                // Rad finns uppdateda värden, uppdatera databasen
                                // Uppdatera inte ownerId
                                rs.SetInt32(2, update.TypeId);
                                rs.SetInt64(3, update.LocationId);
                                rs.SetByte(4, (byte)update.LocationFlag);
                                rs.SetByte(5, (byte)update.LocationType);
                                rs.SetInt32(6, update.Quantity);
                                rs.SetBoolean(7, update.IsSingleton);
                                // Column 8 takes the nullable blueprint-copy flag through
                                // OrDbNull.
                                rs.SetValue(8, update.IsBlueprintCopy.OrDbNull());
                                // Column 9, the name, is written only when names has an entry for
                                // the item; otherwise the stored value stays as it was.
                                if (names.TryGetValue(itemId, out var name))
                                    rs.SetString(9, name);

                                rs.Update();
                                // Removing from the dictionary here is allowed because the
                                // dictionary is not being enumerated during this scan.
                                assetUpdates.Remove(itemId);
                            }
                            else
                            {
                                // Rad finns inte längre i ESI. Ta bort raden.
                                rs.Delete();
                            }

                        } while (rs.Read());
                    }
                }

                // Lägg till alla nya assets som inte redan finns i tabellen
                command.IndexName = "PK_Assets";
                // Switching to PK_Assets with a range from 0 to long.MaxValue covers every
                // non-negative ItemId of any owner, so the Seek below also finds rows held by
                // other owners.
                command.SetRange(DbRangeOptions.Default, [0], [long.MaxValue]);

                using var rs2 = command.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var update in assetUpdates.Values)
                {
                    // Seek looks for the exact ItemId; on a miss, a new row is built with all ten
                    // columns and stamped with this owner.
                    if (!rs2.Seek(DbSeekOptions.FirstEqual, [update.ItemId]))
                    {
                        var rec = rs2.CreateRecord();
                        rec.SetInt64(0, update.ItemId);
                        rec.SetInt32(1, ownerId);
                        rec.SetInt32(2, update.TypeId);
                        rec.SetInt64(3, update.LocationId);
                        rec.SetByte(4, (byte)update.LocationFlag);
                        rec.SetByte(5, (byte)update.LocationType);
                        rec.SetInt32(6, update.Quantity);
                        rec.SetBoolean(7, update.IsSingleton);
                        rec.SetValue(8, update.IsBlueprintCopy.OrDbNull());
                        // As in the update pass, the name is set only when names holds one for the
                        // item.
                        if (names.TryGetValue(update.ItemId, out var nya))
                            rec.SetString(9, nya);

                        rs2.Insert(rec);
                    }
                    else
                    {
                        // Bör aldrig hända.
                        rs2.Read();
                        // Seek positions the cursor and Read moves onto the found row so the Set
                        // calls and Update apply to it. The first pass already handled every row
                        // of this owner, so a row found here belongs to another owner, and
                        // overwriting OwnerId moves it to this one.
                        rs2.SetInt32(1, ownerId);
                        rs2.SetInt32(2, update.TypeId);
                        rs2.SetInt64(3, update.LocationId);
                        rs2.SetByte(4, (byte)update.LocationFlag);
                        rs2.SetByte(5, (byte)update.LocationType);
                        rs2.SetInt32(6, update.Quantity);
                        rs2.SetBoolean(7, update.IsSingleton);
                        rs2.SetValue(8, update.IsBlueprintCopy.OrDbNull());
                        if (names.TryGetValue(update.ItemId, out var nya))
                            rs2.SetString(9, nya);
                        rs2.Update();
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returnerar alla assets som finns på karaktären. 
        /// </summary>
        /// <param name="ownerId">Id på karaktären som äger assetsen</param>
        /// <returns>Alla assets som karaktären äger, med item id som nyckel.</returns>
        internal Dictionary<long, Asset> GetAssets(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "Assets";
                // The owner index range again limits the read to ownerId's rows, with no SQL text.
                command.IndexName = "IDX_Assets_Owner";
                command.SetRange(DbRangeOptions.Match, [ownerId], null);

                Dictionary<long, Asset> output = [];
                // Ordinal 1, the owner, is not read because it equals ownerId, and column 9, the
                // name, is not part of the Asset built here.
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var asset = new Asset
                    {
                        ItemId = reader.GetInt64(0),
                        TypeId = reader.GetInt32(2),
                        LocationId = reader.GetInt64(3),
                        LocationFlag = (LocationFlag)reader.GetByte(4),
                        LocationType = (LocationType)reader.GetByte(5),
                        Quantity = reader.GetInt32(6),
                        IsSingleton = reader.GetBoolean(7),
                        IsBlueprintCopy = reader.GetNullableBool(8),
                    };
                    output.Add(asset.ItemId, asset);
                }

                // An owner with no rows gives an empty dictionary, not null.
                return output;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Ger nästa lediga asset id för manuellt upkopierad content (inte från API).
        /// </summary>
        /// <returns>Nästa lediga itemid</returns>
        internal long GetNextPastedItemId()
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // The maximum is taken over all owners, so pasted ids are unique across the whole
                // table rather than per owner; ids of 10000000000 and above are never considered.
                command.CommandText = "SELECT MAX(ItemId) FROM Assets WHERE ItemId < 10000000000";

                var itemId = command.ExecuteScalar();
                // MAX over no rows returns DBNull, so an empty range yields 1; if the highest id
                // below the bound is 42, the result is 43.
                return (itemId == DBNull.Value ? 0 : (long)itemId) + 1;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Validates operations for the Blueprint table. If table is missing it will be created.
        /// </summary>
        private void SetupBlueprintsTable(SqlCeConnection conn)
        {
            // The connection comes from the caller already open and is neither opened nor closed
            // here.
            var command = conn.CreateCommand();

            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Blueprints'";
            // Any count other than exactly 1 leads to creating the table; an existing table's
            // columns and indexes are not checked.
            if ((int)command.ExecuteScalar() != 1)
            {
                // Table does not exist, create
                command.CommandText = "CREATE TABLE Blueprints (" +
                    "ItemId BIGINT NOT NULL," +
                    "OwnerId INT NOT NULL," +
                    "TypeId INT NOT NULL," +
                    "LocationId BIGINT NOT NULL," +
                    "LocationFlag TINYINT NOT NULL," +
                    "Quantity INT NOT NULL," +
                    "Runs INT NOT NULL," +
                    "ME TINYINT NOT NULL," +
                    "TE TINYINT NOT NULL, CONSTRAINT PK_Blueprints PRIMARY KEY (ItemId))";
                // The column order sets the ordinals that every reader and writer below relies on:
                // 0 ItemId, 1 OwnerId, 2 TypeId, 3 LocationId, 4 LocationFlag, 5 Quantity, 6 Runs,
                // 7 ME, 8 TE; PK_Blueprints is the index UpdateBlueprints seeks on.
                command.ExecuteNonQuery();

                // IDX_Blueprints_Owner is the index that UpdateBlueprints and
                // GetBlueprintsForExport open for their owner-range scans.
                command.CommandText = "CREATE INDEX IDX_Blueprints_Owner ON Blueprints(OwnerId)";
                command.ExecuteNonQuery();
            }
        }

        #endregion Assets

        #region Blueprints

        /// <summary>
        /// Returnerar alla blueprints som finns på karaktären. 
        /// </summary>
        /// <param name="ownerId">Id på karaktären som äger blueprintsen</param>
        /// <returns>Alla blueprints med datan från SDE och karaktärens personliga ME nivå.</returns>
        internal Dictionary<long, BlueprintModel> GetBlueprintModels(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // B.* yields the nine Blueprints columns at ordinals 0 to 8, so TypeName lands at
                // 9; the left join keeps blueprints whose type is missing from Types, with a null
                // name.
                command.CommandText = "select B.*, T.TypeName from Blueprints B left join Types T on B.TypeId = T.TypeId where B.OwnerId=@owner";
                command.Parameters.AddWithValue("@owner", ownerId);

                Dictionary<long, BlueprintModel> output = [];
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // ME and TE are read as bytes and cast to sbyte, so a stored value above 127
                    // turns negative, for example 200 becomes -56.
                    var bpo = new BlueprintModel()
                    {
                        ItemId = reader.GetInt64(0),
                        OwnerId = reader.GetInt32(1),
                        TypeId = reader.GetInt32(2),
                        LocationId = reader.GetInt64(3),
                        LocationFlag = (LocationFlag)reader.GetByte(4),
                        Quantity = reader.GetInt32(5),
                        Runs = reader.GetInt32(6),
                        MaterialEfficiency = (sbyte)reader.GetByte(7),
                        TimeEfficiency = (sbyte)reader.GetByte(8),
                        TypeName = reader.GetNullableString(9),
                    };
                    // ItemId is the Blueprints primary key, so each key is added once.
                    output.Add(bpo.ItemId, bpo);
                }
                return output;
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace, and the
                // finally block still closes the connection.
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Gathers the blueprints of every member of an accounting group, mapped like
        /// GetBlueprintModels; an unknown group, or members without blueprints, gives an empty
        /// dictionary.
        /// </summary>
        internal Dictionary<long, BlueprintModel> GetGroupBlueprintModels(int groupId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // The subquery turns the group id into its member ids, which are matched against
                // Blueprints.OwnerId.
                command.CommandText = "select B.*, T.TypeName from Blueprints B left join Types T on B.TypeId = T.TypeId where B.OwnerId IN (select G.MemberId from AccountingGroupMembers G where G.AccountingGroupId = @group)";
                command.Parameters.AddWithValue("@group", groupId);

                Dictionary<long, BlueprintModel> output = [];
                using var rs = command.ExecuteReader();
                while (rs.Read())
                {
                    var bpo = new BlueprintModel()
                    {
                        ItemId = rs.GetInt64(0),
                        OwnerId = rs.GetInt32(1),
                        TypeId = rs.GetInt32(2),
                        LocationId = rs.GetInt64(3),
                        LocationFlag = (LocationFlag)rs.GetByte(4),
                        Quantity = rs.GetInt32(5),
                        Runs = rs.GetInt32(6),
                        MaterialEfficiency = (sbyte)rs.GetByte(7),
                        TimeEfficiency = (sbyte)rs.GetByte(8),
                        TypeName = rs.GetNullableString(9),
                    };
                    // ItemId is the primary key, so blueprints of different members never share a
                    // key.
                    output.Add(bpo.ItemId, bpo);
                }
                return output;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns blueprints of all members of the accounting group whose location flag is
        /// accepted, limited to the scope's rolled-up locations.
        /// </summary>
        internal Dictionary<long, BlueprintModel> GetScopeBlueprintModels(int scopeId, int accountingGroupId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // The rollup is built with this same command before its CommandText is replaced,
                // and @group is added only afterwards.
                var locationsIn = GetScopedLocationsRollup(command, scopeId);
                // A scope holding nothing gives the rollup "NULL", so no blueprint is returned.
                // The rollup text and s_acceptedWhPlacement are
                // concatenated into the SQL as IN lists.
                command.CommandText = "select B.*, T.TypeName from Blueprints B left join Types T on B.TypeId = T.TypeId where B.OwnerId IN (select G.MemberId from AccountingGroupMembers G where G.AccountingGroupId = @group) and B.LocationFlag in (" +
                    s_acceptedWhPlacement + ")" +
                    (string.IsNullOrWhiteSpace(locationsIn) ? string.Empty : $" and B.LocationId in ({locationsIn})");
                // Only the group id travels as a parameter; the location flags and location ids
                // are part of the SQL text.
                command.Parameters.AddWithValue("@group", accountingGroupId);

                Dictionary<long, BlueprintModel> output = [];
                using var rs = command.ExecuteReader();
                while (rs.Read())
                {
                    var bpo = new BlueprintModel()
                    {
                        ItemId = rs.GetInt64(0),
                        OwnerId = rs.GetInt32(1),
                        TypeId = rs.GetInt32(2),
                        LocationId = rs.GetInt64(3),
                        LocationFlag = (LocationFlag)rs.GetByte(4),
                        Quantity = rs.GetInt32(5),
                        Runs = rs.GetInt32(6),
                        MaterialEfficiency = (sbyte)rs.GetByte(7),
                        TimeEfficiency = (sbyte)rs.GetByte(8),
                        TypeName = rs.GetNullableString(9),
                    };
                    // Rows map the same way as in GetBlueprintModels, with TypeName at ordinal 9.
                    output.Add(bpo.ItemId, bpo);
                }
                return output;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returnerar alla platser som finns bland blueprintsen.
        /// </summary>
        /// <param name="ownerId">Id på karaktären som äger blueprintsen</param>
        internal Dictionary<long, LocationModel> GetBlueprintLocations(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // The inner join leaves out blueprints whose LocationId has no Locations row, and
                // DISTINCT collapses blueprints that share a location into one row.
                command.CommandText = "select distinct L.LocationId, L.Name, L.LocationType, L.SystemId from Locations L, Blueprints B where L.LocationId = B.LocationId and OwnerId=@owner";
                command.Parameters.AddWithValue("@owner", ownerId);

                Dictionary<long, LocationModel> output = [];
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LocationModel l = new() { LocationId = reader.GetInt64(0) };
                    // When Name is null, only LocationId is filled in, and type and system keep
                    // their default values.
                    if (!reader.IsDBNull(1))
                    {
                        l.Name = reader.GetString(1);
                        l.LocationModelType = (LocationModelType)reader.GetByte(2);
                        l.SystemId = reader.GetInt32(3);
                    }
                    output.Add(l.LocationId, l);
                }

                return output;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Finds the places of this owner's blueprints at up to three depths: held directly at a
        /// location, inside an asset, or inside an asset held by another asset. Each pass joins one
        /// more level of Assets rows by ItemId before reaching Locations.
        /// </summary>
        internal Dictionary<long, LocationModel> GetAllBlueprintLocations(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // @owner is added once and reused by all three queries, because only CommandText
                // changes between them.
                command.Parameters.AddWithValue("@owner", ownerId);
                var select = "select distinct L.LocationId, L.Name, L.LocationType, L.SystemId from Blueprints B";
                var where = " where B.OwnerId = @owner";

                // First pass: the blueprint's LocationId is itself a Locations row.
                command.CommandText = select + " join Locations L on L.LocationId = B.LocationId" + where;
                Dictionary<long, LocationModel> output = [];
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LocationModel l = new()
                        {
                            LocationId = reader.GetInt64(0),
                            Name = reader.GetString(1),
                            LocationModelType = (LocationModelType)reader.GetByte(2),
                            SystemId = reader.GetInt32(3),
                        };
                        output.Add(l.LocationId, l);
                    }
                }

                // Second pass: the blueprint's LocationId is an asset's ItemId, and that asset's
                // LocationId is the place.
                command.CommandText = select + " join Assets P on P.ItemId = B.LocationId join Locations L on L.LocationId = P.LocationId" + where;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LocationModel l = new()
                        {
                            LocationId = reader.GetInt64(0),
                            Name = reader.GetString(1),
                            LocationModelType = (LocationModelType)reader.GetByte(2),
                            SystemId = reader.GetInt32(3),
                        };
                        // TryAdd keeps the entry from an earlier pass when the same location is
                        // reached again.
                        output.TryAdd(l.LocationId, l);
                    }
                }

                // Third pass: a blueprint in asset 5, where asset 5 sits in asset 7 and asset 7 is
                // at location 900, yields location 900 here; deeper nesting is not followed.
                command.CommandText = select + " join Assets P on P.ItemId = B.LocationId join Assets PP on PP.ItemId = P.LocationId join Locations L on L.LocationId = PP.LocationId" + where;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        LocationModel l = new()
                        {
                            LocationId = reader.GetInt64(0),
                            Name = reader.GetString(1),
                            LocationModelType = (LocationModelType)reader.GetByte(2),
                            SystemId = reader.GetInt32(3),
                        };
                        output.TryAdd(l.LocationId, l);
                    }
                }

                // The result is the union of all three passes, keyed by location id.
                return output;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returnerar alla produkter som kan tillverkas med karaktärens aktuella BPO-er.
        /// </summary>
        /// <param name="ownerId">Id på karaktären</param>
        /// <returns>Lista med alla produkter</returns>
        internal Dictionary<int, IndustryProductModel> GetBlueprintProducts(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                // The left joins keep a row for every owned blueprint type even without product
                // data, and DISTINCT folds several copies of the same type into one row. Only
                // products of activity 1 or 9 are joined.
                command.CommandText = "select distinct B.TypeId, I.ProductId, T.TypeName, T.GroupId from Blueprints B left join IndustryActivityProducts I " +
                    "on I.BlueprintId = B.TypeId and (I.ActivityId = 1 or I.ActivityId = 9) left join Types T on T.TypeId = I.ProductId where B.OwnerId = @owner";
                command.Parameters.AddWithValue("@owner", ownerId);

                Dictionary<int, IndustryProductModel> output = [];
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A null type id is logged with the owner and the row is skipped.
                    if (reader.IsDBNull(0))
                    {
                        CoreState.Get.Logger.Error("Blueprints table yields (null) for typeId in GetBlueprintProducts", new { ownerId }, "GetBlueprintProducts");
                        continue;
                    }

                    var typeId = reader.GetInt32(0);
                    // A null ProductId means the left join found no product for this type; it is
                    // logged with type and owner and skipped.
                    if (reader.IsDBNull(1))
                    {
                        CoreState.Get.Logger.Error("IndustryActivityProducts do not contain data for a blueprint", new { typeId, ownerId }, "GetBlueprintProducts");
                        continue;
                    }

                    var product = new IndustryProductModel
                    {
                        BlueprintId = reader.GetInt32(0),
                        ProductId = reader.GetInt32(1),
                        ProductName = reader.GetNullableString(2),
                        GroupId = reader.GetNullableInt(3),
                    };
                    // The result is keyed by blueprint type, so each type must yield a single
                    // distinct row; a second row for the same type makes Add throw.
                    output.Add(product.BlueprintId, product);
                }

                return output;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Sparar ner rader i blueprints tabellen med den ESI-data som är sparad. Byter namn och tar bort
        /// rader som finns lokalt men inte finns på ESI servern.
        /// </summary>
        /// <param name="ownerId">Id på karaktären som äger blueprintsen</param>
        /// <param name="blueprints">Lista med blueprints i karaktärens wallet från ESI.</param>
        internal void UpdateBlueprints(int ownerId, List<Blueprint> blueprints)
        {
            // Unlike the TryAdd in UpdateAssets, Add throws ArgumentException on a repeated
            // ItemId, before the connection is opened, so nothing is written in that case.
            Dictionary<long, Blueprint> bpoUpdates = [];
            foreach (var bpo in blueprints)
            {
                bpoUpdates.Add(bpo.ItemId, bpo);
            }

            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "Blueprints";
                command.IndexName = "IDX_Blueprints_Owner";
                // The scan covers only this owner's rows, through the index that
                // SetupBlueprintsTable creates.
                command.SetRange(DbRangeOptions.Match, [ownerId], null);

                using (var rs = command.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (rs.HasRows)
                    {
                        // HasRows guards the first Read, and the do-while handles that row before
                        // advancing, as in UpdateAssets.
                        rs.Read();
                        do
                        {
                            var itemId = rs.GetInt64(0);
                            if (bpoUpdates.TryGetValue(itemId, out var update))
                            {
                                // Rad finns uppdateda värden, uppdatera databasen
                                // Uppdatera inte ownerId
                                rs.SetInt32(2, update.TypeId);
                                rs.SetInt64(3, update.LocationId);
                                rs.SetByte(4, (byte)update.LocationFlag);
                                // Ordinal 5 here is Quantity, not LocationType as in Assets,
                                // because the Blueprints table has no LocationType column.
                                rs.SetInt32(5, update.Quantity);
                                rs.SetInt32(6, update.Runs);
                                // ME and TE are already bytes in the Blueprint model and are
                                // written without a cast.
                                rs.SetByte(7, update.MaterialEfficiency);
                                rs.SetByte(8, update.TimeEfficiency);

                                rs.Update();

                                // What is left in the dictionary after the scan are blueprints
                                // this owner has no row for.
                                bpoUpdates.Remove(itemId);
                            }
                            else
                            {
                                // Rad finns inte längre i ESI. Ta bort raden.
                                rs.Delete();
                            }

                        } while (rs.Read());
                    }
                }

                // Lägg till alla nya blueprints som inte redan finns i tabellen
                command.IndexName = "PK_Blueprints";
                // The range from 0 to long.MaxValue on PK_Blueprints covers every non-negative
                // ItemId of any owner for the Seek below.
                command.SetRange(DbRangeOptions.Default, [0], [long.MaxValue]);

                using var rs2 = command.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var update in bpoUpdates.Values)
                {
                    if (!rs2.Seek(DbSeekOptions.FirstEqual, [update.ItemId]))
                    {
                        var rec = rs2.CreateRecord();
                        rec.SetInt64(0, update.ItemId);
                        rec.SetInt32(1, ownerId);
                        rec.SetInt32(2, update.TypeId);
                        rec.SetInt64(3, update.LocationId);
                        rec.SetByte(4, (byte)update.LocationFlag);
                        rec.SetInt32(5, update.Quantity);
                        rec.SetInt32(6, update.Runs);
                        rec.SetByte(7, update.MaterialEfficiency);
                        rec.SetByte(8, update.TimeEfficiency);
                        // New rows get all nine columns, with OwnerId taken from the parameter.
                        rs2.Insert(rec);
                    }
                    else
                    {
                        rs2.Read();
                        // As in UpdateAssets, a hit here can only be another owner's row, which
                        // Read moves onto and which is then reassigned to this owner.
                        rs2.SetInt32(1, ownerId);
                        rs2.SetInt32(2, update.TypeId);
                        rs2.SetInt64(3, update.LocationId);
                        rs2.SetByte(4, (byte)update.LocationFlag);
                        rs2.SetInt32(5, update.Quantity);
                        rs2.SetInt32(6, update.Runs);
                        rs2.SetByte(7, update.MaterialEfficiency);
                        rs2.SetByte(8, update.TimeEfficiency);

                        rs2.Update();
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returnerar alla blueprints som karaktären äger, för export.
        /// </summary>
        internal List<Blueprint> GetBlueprintsForExport(int ownerId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            try
            {
                conn.Open();

                var command = conn.CreateCommand();
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "Blueprints";
                command.IndexName = "IDX_Blueprints_Owner";
                // Only this owner's rows are read, in the order of IDX_Blueprints_Owner.
                command.SetRange(DbRangeOptions.Match, [ownerId], null);

                List<Blueprint> output = [];
                using var reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // OwnerId is not copied into the exported objects, and ME and TE stay bytes,
                    // unlike the sbyte cast in GetBlueprintModels.
                    var bp = new Blueprint()
                    {
                        ItemId = reader.GetInt64(0),
                        TypeId = reader.GetInt32(2),
                        LocationId = reader.GetInt64(3),
                        LocationFlag = (LocationFlag)reader.GetByte(4),
                        Quantity = reader.GetInt32(5),
                        Runs = reader.GetInt32(6),
                        MaterialEfficiency = reader.GetByte(7),
                        TimeEfficiency = reader.GetByte(8),
                    };
                    output.Add(bp);
                }
                // An owner without blueprints gives an empty list.
                return output;
            }
            finally
            {
                conn.Close();
            }
        }

        #endregion Blueprints
    }
}
