/*
 * Reads a character's stored assets, and the market prices for the types they hold, from a local
 * SQL Server Compact database, and writes a fresh asset snapshot back to it. Every method builds
 * its own connection from _connectionString and closes it in a finally block, so the methods share
 * no connection state and can be called in any order. The price readers run one grouped query per
 * market location and merge the rows into a dictionary keyed by type id, creating an entry the
 * first time a type shows up in any query. UpdateAssetsOriginal reconciles the owner's stored rows
 * against an incoming list by item id, updating, deleting and inserting in one pass over an
 * updatable result set.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        #region Internal (Api of your class)

        /// <summary>
        /// Builds, for each type id the owner holds, the lowest sell-order price at each of twelve
        /// WellKnownLocations stations, one CareerPriceModel field per station. A type with no sell
        /// order at any of them is absent from the result. A type listed at only some stations
        /// keeps the other fields as CareerPriceModel initialises them.
        /// </summary>
        internal Dictionary<int, CareerPriceModel> GetAssetSchoolSellPrices(int ownerId)
        {
            // Each call uses a connection of its own, which the finally block closes whether the
            // queries succeed or throw.
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The subquery limits prices to types the owner holds. Min over orders with
                // IsBuyOrder = 0 gives the cheapest ask, and grouping by TypeId yields at most one
                // row per type per run, which the merge loops below rely on.
                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = @locationId and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @ownerId) group by M.TypeId";
                command.Parameters.AddWithValue("@ownerId", ownerId);

                var model = new Dictionary<int, CareerPriceModel>();

                // The same command is executed once per station. Between runs only the @locationId
                // value changes, while @ownerId stays bound as added above.
                command.Parameters.AddWithValue("@locationId", WellKnownLocations.Conoban_HedionUniversity);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        var price = new CareerPriceModel { HedionSell = reader.GetDouble(1) };
                        // In this first pass the dictionary starts empty and each type appears
                        // once, so Add cannot meet a duplicate key.
                        model.Add(typeId, price);
                    }
                }

                // Rebinding the existing parameter's value reuses the command as it is, so the
                // next reader sees the new station.
                command.Parameters["@locationId"].Value = WellKnownLocations.Pasha_RoyalAmarrInstitute;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        // Later passes can meet types that had no sell order at the earlier
                        // stations, so an entry is created on demand. For example, a type sold
                        // only at the last station ends up with just PatorSell assigned.
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.AmarrInstituteSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Deepari_ImperialAcademy;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.ImperialAcademySell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Akiainavas_SchoolOfAppliedKnowledge;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.AppliedSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Uitra_StateWarAcademy;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.StateWarSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Jouvulen_ScienceAndTradeInstitiuteSchool;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.ScienceSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Clellinon_CenterForAdvancedStudiesSchool;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.AdvancedSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Couster_FederalNavyAcademy;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.FedNavySell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Trossere_UniversityOfCaille;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.CailleSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Malukker_RepublicUniversity;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.RepUniSell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Hadaugago_RepublicMilitarySchool;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.RepMilitarySell = reader.GetDouble(1);
                    }
                }

                command.Parameters["@locationId"].Value = WellKnownLocations.Embod_PatorTechSchool;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new CareerPriceModel();
                            model.Add(typeId, price);
                        }
                        price.PatorSell = reader.GetDouble(1);
                    }
                }

                // The result holds only types that had at least one sell order at one or more of
                // the twelve stations.
                return model;
            }
            catch (Exception)
            {

                // A bare throw rethrows the exception with its stack trace intact, and the finally
                // block still runs afterwards.
                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns, for each held type id, the highest buy price and the lowest sell price at one
        /// hard-coded location id, plus the lowest sell price at four more location ids, and at a
        /// sixth only in preview mode. Column 1 of every query is read with GetNullableDouble into
        /// the matching HubPriceModel property.
        /// </summary>
        internal Dictionary<int, HubPriceModel> GetAssetPrices(int ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                // @charId is bound once and stays on the command while CommandText is swapped
                // below, which works because every query uses the same parameter name.
                command.CommandText = "Select M.TypeId, Max(M.Price) Buy from MarketOrders M where M.LocationId = 60003760 and M.IsBuyOrder = 1 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                command.Parameters.AddWithValue("@charId", ownerId);

                var model = new Dictionary<int, HubPriceModel>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var price = new HubPriceModel()
                        {
                            TypeId = reader.GetInt32(0),
                            JitaBuy = reader.GetNullableDouble(1)
                        };
                        // The first query fills an empty dictionary with one row per type, so Add
                        // here cannot collide. TypeId is set from column 0 and used as the key.
                        model.Add(price.TypeId, price);
                    }
                }

                // From here on only CommandText changes. Each reader is disposed by its using
                // block before the next ExecuteReader on the same command and connection.
                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 60003760 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        // A type with sell orders but no buy orders at the first location gets its
                        // entry here, created with the parameterless constructor.
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.JitaSell = reader.GetNullableDouble(1);
                    }
                }

                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 60005686 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.HekSell = reader.GetNullableDouble(1);
                    }
                }

                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 60004588 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.RensSell = reader.GetNullableDouble(1);
                    }
                }

                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 60008494 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.AmarrSell = reader.GetNullableDouble(1);
                    }
                }

                command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 60011866 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.DodiSell = reader.GetNullableDouble(1);
                    }
                }

                // This query runs only while CoreState.Get.Preview is true. Otherwise this method
                // never assigns TashICUSell.
                if (CoreState.Get.Preview)
                {
                    command.CommandText = "Select M.TypeId, Min(M.Price) Sell from MarketOrders M where M.LocationId = 1032715081490 and M.IsBuyOrder = 0 and M.TypeId in (select distinct A.TypeId from Assets A where A.OwnerId = @charId) group by M.TypeId";
                    // The using declaration disposes this reader when the if block ends, before
                    // the model is returned.
                    using var reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        if (!model.TryGetValue(typeId, out var price))
                        {
                            price = new HubPriceModel();
                            model.Add(typeId, price);
                        }
                        price.TashICUSell = reader.GetNullableDouble(1);
                    }
                }

                return model;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Gets the same first-location buy and sell figures as GetAssetPrices with one query. It
        /// left-joins Assets to buy and to sell orders at that location, so every held type gets a
        /// row, with nulls where no orders exist.
        /// </summary>
        internal Dictionary<int, HubPriceModel> GetAssetPricesOld(int ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Both joins fan out per asset row. For example, 3 buy orders and 4 sell orders
                // for a type produce 12 joined rows for each asset of that type, but Max and Min
                // are unaffected by the repeats, so the aggregates match separate queries.
                command.CommandText = "Select A.TypeId, Max(JB.Price) JitaBuy, Min(M.Price) JitaSell " +
                    "from Assets A left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1 " +
                    "left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60003760 and M.IsBuyOrder = 0 " +
                    "Where A.OwnerId = @charId " +
                    "group by A.TypeId";
                command.Parameters.AddWithValue("@charId", ownerId);

                var model = new Dictionary<int, HubPriceModel>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var price = new HubPriceModel()
                        {
                            TypeId = reader.GetInt32(0),
                            JitaBuy = reader.GetNullableDouble(1),
                            JitaSell = reader.GetNullableDouble(2)
                        };
                        // Grouping by A.TypeId yields one row per type, so the keys are unique.
                        model.Add(price.TypeId, price);
                    }
                }

                return model;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads every asset row stored for the owner, keyed by item id, with type name, group and
        /// volumes taken from Types. The left join keeps assets whose type is missing from Types,
        /// leaving their type fields null.
        /// </summary>
        internal Dictionary<long, AssetModel> GetCharacterAssetModels(int ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select A.ItemId, A.LocationId, A.LocationType, A.LocationFlag, TypeName, A.TypeId, A.Name, A.Quantity, T.GroupId, A.IsSingleton, T.Volume, T.PackagedVolume, A.IsBlueprintCopy from Assets A left join Types T on A.TypeId = T.TypeId where OwnerId=@charId";
                command.Parameters.AddWithValue("@charId", ownerId);
                var model = new Dictionary<long, AssetModel>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 6 (Name) is skipped here and resolved after the object exists,
                        // because its fallback needs TypeName. Unpacked comes from IsSingleton,
                        // and a null IsBlueprintCopy is read as false.
                        var asset = new AssetModel
                        {
                            ItemId = reader.GetInt64(0),
                            LocationId = reader.GetInt64(1),
                            LocationType = (LocationType)reader.GetByte(2),
                            LocationFlag = (LocationFlag)reader.GetByte(3),
                            TypeName = reader.GetNullableString(4),
                            TypeId = reader.GetInt32(5),
                            Quantity = reader.GetInt32(7),
                            GroupId = reader.GetNullableInt(8),
                            Unpacked = reader.GetBoolean(9),
                            TypeVolume = reader.GetNullableFloat(10),
                            TypePackagedVolume = reader.GetNullableFloat(11),
                            IsBPC = reader.GetNullableBool(12) ?? false
                        };
                        // A stored custom name wins. When it is null the type name is used
                        // instead, which is itself null for a type missing from Types.
                        asset.Name = reader.IsDBNull(6) ? asset.TypeName : reader.GetString(6);
                        // Dictionary.Add throws ArgumentException if two rows share an ItemId, and
                        // that aborts the whole load.
                        model.Add(asset.ItemId, asset);
                    }
                }

                return model;
            }
            catch (Exception)
            {

                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Looks up a single asset by item id, together with its owner id and the owner's name from
        /// Characters. It returns null when no row matches. Only the first row is read, and
        /// IsBlueprintCopy is not selected, so IsBPC keeps the model's default.
        /// </summary>
        internal AssetModel GetAssetModel(long itemId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select A.ItemId, A.LocationId, A.LocationType, A.LocationFlag, TypeName, A.TypeId, A.Name, A.Quantity, T.GroupId, A.IsSingleton, T.Volume, T.PackagedVolume, A.OwnerId, C.Name from Assets A left join Types T on T.TypeId = A.TypeId left join Characters C on C.CharacterId = A.OwnerId where ItemId=@itemId";
                command.Parameters.AddWithValue("@itemId", itemId);
                AssetModel? asset = null;
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        asset = new AssetModel
                        {
                            ItemId = reader.GetInt64(0),
                            LocationId = reader.GetInt64(1),
                            LocationType = (LocationType)reader.GetByte(2),
                            LocationFlag = (LocationFlag)reader.GetByte(3),
                            TypeName = reader.GetNullableString(4),
                            TypeId = reader.GetInt32(5),
                            Quantity = reader.GetInt32(7),
                            GroupId = reader.GetNullableInt(8),
                            Unpacked = reader.GetBoolean(9),
                            TypeVolume = reader.GetNullableFloat(10),
                            TypePackagedVolume = reader.GetNullableFloat(11),
                            OwnerId = reader.GetInt32(12),
                            CharacterName = reader.GetNullableString(13),
                        };
                        // Same name fallback as in GetCharacterAssetModels: the custom name if
                        // present, otherwise the type name.
                        asset.Name = reader.IsDBNull(6) ? asset.TypeName : reader.GetString(6);
                    }
                }

                // Without a catch block, exceptions propagate directly. The finally still closes
                // the connection.
                return asset;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Lists each distinct location holding at least one of the owner's assets. The comma join
        /// is an inner join, so assets whose LocationId has no Locations row are left out.
        /// </summary>
        internal List<LocationModel> GetAssetLocations(int ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select distinct L.LocationId, L.Name, L.LocationType, L.SystemId from Locations L, Assets A where L.LocationId = A.LocationId and OwnerId=@charId";
                command.Parameters.AddWithValue("@charId", ownerId);

                var model = new List<LocationModel>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var location = new LocationModel
                        {
                            LocationId = reader.GetInt64(0)
                        };
                        // A null Name is taken to mean the location is not resolved, and then only
                        // LocationId is filled. When Name is present the code expects LocationType
                        // and SystemId to be non-null as well, since GetByte and GetInt32 are
                        // called on them directly.
                        if (!reader.IsDBNull(1))
                        {
                            location.Name = reader.GetString(1);
                            location.LocationModelType = (Models.LocationModelType)reader.GetByte(2);
                            location.SystemId = reader.GetInt32(3);
                        }
                        model.Add(location);
                    }
                }

                return model;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the distinct region ids that hold the owner's assets, resolved through location,
        /// system and constellation. The left joins turn any break in that chain into a null
        /// region.
        /// </summary>
        internal List<int> GetAssetRegions(int ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = "select distinct C.RegionId As Reg from Assets A left join Locations L on L.LocationId = A.LocationId left join Systems S on S.SystemId = L.SystemId left join Constellations C on C.ConstellationId = S.ConstellationId where A.OwnerId=@charId";
                command.Parameters.AddWithValue("@charId", ownerId);
                var model = new List<int>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var val = reader.GetNullableInt(0);
                        // Null regions are dropped. For example, assets in two regions plus one at
                        // an unknown location give the rows {A, B, null} and a list of two ids.
                        if (val != null)
                            model.Add(val.Value);
                    }
                }

                return model;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Replaces the owner's stored assets with assetList. Matching item ids are updated, stored
        /// rows missing from the list are deleted, and listed items not yet stored are inserted.
        /// Names from the names map are written where an entry exists.
        /// </summary>
        internal void UpdateAssetsOriginal(int ownerId, List<EsiSharp.Asset> assetList, Dictionary<long, string> names)
        {
            // The dictionary acts as a pending set: matched items are removed, and whatever
            // remains must be inserted. A duplicate ItemId in assetList makes Add throw before the
            // database is touched.
            var assets = new Dictionary<long, EsiSharp.Asset>();
            foreach (var asset in assetList)
            {
                assets.Add(asset.ItemId, asset);
            }
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                var assetsCmd = connection.CreateCommand();

                // TableDirect reads the Assets table through an index rather than through SQL
                // text.
                assetsCmd.CommandType = CommandType.TableDirect;
                assetsCmd.CommandText = "Assets";
                assetsCmd.IndexName = "IDX_Assets_Owner";
                // A Match range on IDX_Assets_Owner limits the scan to rows whose index key equals
                // ownerId, so rows of other owners are never visited, changed or deleted.
                assetsCmd.SetRange(DbRangeOptions.Match, new object[] { ownerId }, null);

                // The updatable result set allows the in-place Update, Delete and Insert used
                // below. The using declaration disposes it when the try block ends, before the
                // connection closes.
                using var assetsResultSet = assetsCmd.ExecuteResultSet(ResultSetOptions.Updatable);
                if (assetsResultSet.HasRows)
                {
                    // HasRows guards the first Read, which positions the cursor on the first row
                    // so the do-while body can read it. Each later row is reached by the Read in
                    // the loop condition.
                    assetsResultSet.Read();
                    do
                    {
                        // The ordinals follow the table's column order: 0 ItemId, 1 OwnerId, 2
                        // TypeId, 3 LocationId, 4 LocationFlag, 5 LocationType, 6 Quantity, 7
                        // IsSingleton, 8 IsBlueprintCopy, 9 Name. Reordering the table's columns
                        // would misplace every write.
                        var itmId = assetsResultSet.GetInt64(0);
                        // A stored row whose item is in the incoming list is overwritten in place.
                        // A stored row not in the list is deleted, because that item no longer
                        // belongs to the owner's snapshot.
                        if (assets.TryGetValue(itmId, out var asset))
                        {
                            // update
                            assetsResultSet.SetInt32(2, asset.TypeId);
                            assetsResultSet.SetInt64(3, asset.LocationId);
                            // Flag and type are stored as bytes, which is how the readers above
                            // cast them back to LocationFlag and LocationType.
                            assetsResultSet.SetByte(4, (byte)asset.LocationFlag);
                            assetsResultSet.SetByte(5, (byte)asset.LocationType);
                            assetsResultSet.SetInt32(6, asset.Quantity);
                            assetsResultSet.SetBoolean(7, asset.IsSingleton);
                            assetsResultSet.SetValue(8, asset.IsBlueprintCopy.OrDbNull());
                            // The name is written only when the map has an entry. Otherwise the
                            // stored name is left as it was.
                            if (names.TryGetValue(itmId, out var itemName))
                            {
                                assetsResultSet.SetString(9, itemName);
                            }
                            assetsResultSet.Update();
                            // Removing the matched item keeps it out of the insert loop, so no
                            // item is written twice.
                            assets.Remove(itmId);
                        }
                        else
                        {
                            // delete
                            assetsResultSet.Delete();
                        }
                    } while (assetsResultSet.Read());
                }
                // insert missing
                foreach (var asset in assets.Values)
                {
                    // This loop runs even when the owner had no stored rows. For example, with
                    // stored items {1, 2} and incoming {2, 3}: item 1 is deleted, item 2 updated
                    // and item 3 inserted here.
                    var rec = assetsResultSet.CreateRecord();
                    rec.SetInt64(0, asset.ItemId);
                    // OwnerId is written only for new records. Updated rows already carry it,
                    // since the range matched on it.
                    rec.SetInt32(1, ownerId);
                    rec.SetInt32(2, asset.TypeId);
                    rec.SetInt64(3, asset.LocationId);
                    rec.SetByte(4, (byte)asset.LocationFlag);
                    rec.SetByte(5, (byte)asset.LocationType);
                    rec.SetInt32(6, asset.Quantity);
                    rec.SetBoolean(7, asset.IsSingleton);
                    rec.SetValue(8, asset.IsBlueprintCopy.OrDbNull());
                    // Without a names entry, the Name column of the new record is left unset.
                    if (names.TryGetValue(asset.ItemId, out var itemName))
                    {
                        rec.SetString(9, itemName);
                    }
                    assetsResultSet.Insert(rec);
                }
            }
            finally
            {
                // This close runs after the result set has been disposed, and it also runs when an
                // update, delete or insert throws.
                connection.Close();
            }
        }


        #endregion
    }
}
