/*
 * Reads market orders, market statistics, type data and location names from a SQL Server Compact
 * database into dictionaries and lists, and writes universe data parsed from YAML into its tables.
 * Apart from SetupUniverseTables, which works on a connection the caller has already opened, each
 * method opens its own SqlCeConnection from _connectionString, runs one query or one TableDirect
 * index scan, and closes the connection in a finally block. Only
 * XGetMarketSellOrdersAvgTradeVolumes catches and logs errors; the other methods let exceptions
 * reach the caller. The import methods upsert rows by seeking the primary key of an updatable
 * result set, and ImportStars_New reads names from Systems while ImportPlanets_New reads names
 * from Stars, so systems, stars and planets must be imported in that order for those derived names
 * to be found.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Sde.YamlModels;
using EsiSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        /// <summary>
        /// Returns the average daily traded volume per type, over the regional statistics since
        /// from, for the types that have at least one sell order at marketId. The sum of each
        /// type's volumes is divided by a whole number of days computed here. For example, with
        /// from 30.9 days ago numDays is 30, and a type whose statistics rows sum to 4500 gets 150.
        /// </summary>
        internal Dictionary<int, decimal> XGetMarketSellOrdersAvgTradeVolumes(long marketId, int regionId, DateTime from)
        {
            var connection = new SqlCeConnection(_connectionString);

            // TimeSpan.Days drops the fractional part of the span, so the divisor is the count of
            // whole days. The value is concatenated into the SQL text rather than passed as a
            // parameter.
            var numDays = DateTime.UtcNow.Subtract(from).Days;
            // Declared outside the try so that the catch path can still return it, holding
            // whatever rows were read before the failure, possibly none.
            var volumes = new Dictionary<int, decimal>();
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                // The inner select limits the result to types with a sell order (IsBuyOrder = 0)
                // at the market. The outer query keeps only statistics rows strictly later than
                // from. Volume is cast to numeric(38,2) before summing, so the sum and the
                // quotient are decimals, which GetDecimal reads below.
                cmd.CommandText = "select S.TypeId, (sum(CAST(S.Volume as numeric(38,2))) / " + numDays + ") as AvgVol from MarketStatistics S" +
                                  " join (select distinct M.TypeId from MarketOrders M where M.LocationId = @market and M.IsBuyOrder = 0) M on M.TypeId = S.TypeId where S.RegionId = @regionId and S.Date > @from group by S.TypeId";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("market", marketId);
                cmd.Parameters.AddWithValue("from", from);

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var volume = reader.GetDecimal(1);
                    volumes.Add(typeId, volume);
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the region id and swallowed, so callers cannot tell a
                // failed query from a market with no sell orders.
                CoreState.Get.Logger.Error(e, new { regionId }, "XGetMarketSellOrdersAvgTradeVolumes");
            }
            finally
            {
                connection.Close();
            }

            return volumes;
        }

        /// <summary>
        /// Maps each type that has a sell order at marketId to its packaged volume. The left join
        /// keeps a type that has no row in Types, and such a type gets a null volume, as does a
        /// type whose PackagedVolume is null.
        /// </summary>
        internal Dictionary<int, float?> GetPackagedVolumesForMarket(long marketId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                Dictionary<int, float?> volumes = new Dictionary<int, float?>();
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = "Select A.TypeId, T.PackagedVolume from (select distinct M.TypeId from MarketOrders M where M.LocationId = @market and M.IsBuyOrder = 0) A left join Types T on T.TypeId = A.TypeId";
                // Registered with the @ prefix here, whereas the first method registers its names
                // without it; both forms are used for the same @market placeholder in this file.
                cmd.Parameters.AddWithValue("@market", marketId);

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var volume = reader.GetNullableFloat(1);
                    volumes.Add(typeId, volume);
                }

                return volumes;
            }
            catch (Exception)
            {
                // Rethrows the exception unchanged, so the only effect of this try is that the
                // finally closes the connection.
                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Maps every published type in Types to its packaged volume, which can be null. It does
        /// not depend on any market. Dictionary.Add throws if the query returns a TypeId twice.
        /// </summary>
        internal Dictionary<int, float?> GetAllPackagedVolumesTrader()
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                Dictionary<int, float?> volumes = new Dictionary<int, float?>();
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = "Select T.TypeId, T.PackagedVolume from Types T where T.Published = 1";

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var volume = reader.GetNullableFloat(1);
                    volumes.Add(typeId, volume);
                }

                return volumes;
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
        /// Same filter as GetAllPackagedVolumesTrader, but each entry also carries the type name,
        /// read from the second column, as the first item of the tuple.
        /// </summary>
        internal Dictionary<int, (string, float?)> GetAllPackagedVolumesTrader2()
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                Dictionary<int, (string, float?)> volumes = new Dictionary<int, (string, float?)>();
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = "Select T.TypeId, T.TypeName,T.PackagedVolume from Types T where T.Published = 1";

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var name = reader.GetString(1);
                    var volume = reader.GetNullableFloat(2);
                    volumes.Add(typeId, (name, volume));
                }

                return volumes;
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
        /// Returns the volume-weighted average price per type in the region over the statistics
        /// rows after from. For example, one day with volume 100 at average 10 and one with volume
        /// 300 at average 20 give (1000 + 6000) / 400 = 17.5. Unlike
        /// XGetMarketSellOrdersAvgTradeVolumes, this method does not catch errors.
        /// </summary>
        internal Dictionary<int, double> XGetHistoricRegionAvgTradePrices(int regionId, DateTime from)
        {
            var connection = new SqlCeConnection(_connectionString);

            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                // Each day's average is weighted by that day's volume, and the sum of those
                // products is divided by the total volume. The numeric casts keep these sums from
                // being computed in the column's own integer type.
                cmd.CommandText = "select S.TypeId, SUM(CAST(S.Volume as numeric(38,2)) * S.Average) / SUM(CAST(S.Volume as numeric(38,2))) as AvgPrice from MarketStatistics S" +
                                  " where S.RegionId = @regionId and S.Date > @from group by S.TypeId";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("from", from);

                var prices = new Dictionary<int, double>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var price = reader.GetDouble(1);
                    prices.Add(typeId, price);
                }

                return prices;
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
        /// Reads the whole Locations table through its primary-key index and maps location id to
        /// name. The first column is read as a 64-bit id and the second as the name.
        /// </summary>
        internal Dictionary<long, string> GetLocationNames()
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                // TableDirect opens the table itself rather than running SQL. IndexName makes the
                // rows come back in PK_Locations order.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Locations";
                cmd.IndexName = "PK_Locations";

                var markets = new Dictionary<long, string>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var id = reader.GetInt64(0);
                    var name = reader.GetString(1);
                    markets.Add(id, name);
                }

                return markets;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Sums the remaining units of sell orders at marketId per type, counting only orders
        /// placed by the given owners. An id in ownerId matches an order either as its IssuedBy or,
        /// when the order is a corporation order, as its CorporationId. For example, ids 5 and 9
        /// build the text "5,9", which is used in both IN lists, so a single list can mix character
        /// and corporation ids.
        /// </summary>
        internal Dictionary<int, long> GetActiveSellUnitsForMarket(long marketId, params int[] ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            // The ids are joined into the SQL text because an IN list cannot take an array
            // parameter. With no ids the lists would be empty, so at least one id has to be
            // passed.
            var owners = string.Join(',', ownerId);
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                // VolumeRemain is cast to BIGINT before summing so that large totals fit, and
                // GetInt64 below reads that 64-bit sum.
                cmd.CommandText = $"select TypeId, SUM(CAST(VolumeRemain AS BIGINT)) as Quantity" +
                                   " from MarketOrders where LocationId = @market and IsBuyOrder = 0" +
                                  $" and (IssuedBy in ({owners}) or (IsCorporation = 1 and CorporationId in ({owners})))" +
                                  " group by TypeId";
                cmd.Parameters.AddWithValue("@market", marketId);

                var result = new Dictionary<int, long>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var quantity = reader.GetInt64(1);
                    result.Add(typeId, quantity);
                }

                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Buy-side version of GetActiveSellUnitsForMarket: the same owner matching and summing,
        /// but over orders with IsBuyOrder = 1.
        /// </summary>
        internal Dictionary<int, long> GetActiveBuyUnitsForMarket(long marketId, params int[] ownerId)
        {
            var connection = new SqlCeConnection(_connectionString);
            var owners = string.Join(',', ownerId);
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = $"select TypeId, SUM(CAST(VolumeRemain AS BIGINT)) as Quantity" +
                                   " from MarketOrders where LocationId = @market and IsBuyOrder = 1" +
                                  $" and (IssuedBy in ({owners}) or (IsCorporation = 1 and CorporationId in ({owners})))" +
                                  " group by TypeId";
                cmd.Parameters.AddWithValue("@market", marketId);

                var result = new Dictionary<int, long>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var typeId = reader.GetInt32(0);
                    var quantity = reader.GetInt64(1);
                    result.Add(typeId, quantity);
                }

                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        internal List<MarketOrdersModel> GetRangedRegionOrdersForType(int regionId, int typeId, OrderType orderType, long excludedMarketId, double priceCutOff)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd.CommandText = "select O.* from MarketOrders O where O.RegionId = @regionId and O.TypeId = @typeId and O.Range > 0 and O.LocationId != @excludedMarket";
                cmd.Parameters.AddWithValue("@regionId", regionId);
                cmd.Parameters.AddWithValue("@typeId", typeId);
                cmd.Parameters.AddWithValue("@excludedMarket", excludedMarketId);
                // The parameter is added before the switch so that either appended clause can
                // refer to it.
                cmd.Parameters.AddWithValue("@priceCutOff", priceCutOff);
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1 and O.Price > @priceCutOff";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1 and O.Price < @priceCutOff";
                        break;
                }

                var result = new List<MarketOrdersModel>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // The ordinals assume the column order of MarketOrders as returned by O.*.
                    // Changing the table layout moves every index used here, including the
                    // nullable columns from 13 on.
                    var order = new MarketOrdersModel()
                    {
                        OrderId = reader.GetInt64(0),
                        LocationId = reader.GetInt64(1),
                        SystemId = reader.GetInt32(2),
                        RegionId = reader.GetInt32(3),
                        TypeId = reader.GetInt32(4),
                        IsBuyOrder = reader.GetBoolean(5),
                        Issued = reader.GetDateTime(6),
                        Duration = reader.GetInt32(7),
                        Range = (RangeEnum)reader.GetInt16(8),
                        Price = reader.GetDouble(9),
                        MinVolume = reader.GetInt32(10),
                        VolumeTotal = reader.GetInt32(11),
                        VolumeRemain = reader.GetInt32(12),
                        Escrow = reader.GetNullableDouble(13),
                        IsCorporation = reader.GetNullableBool(14),
                        IssuedBy = reader.GetNullableInt(15),
                        WalletDivision = reader.GetNullableInt(16),
                        CorporationId = reader.GetNullableInt(17),
                        LastUpdated = reader.GetNullableDate(18)
                    };
                    result.Add(order);
                }

                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Groups by TypeId the buy orders in the region whose Range is zero or above and that are
        /// not at excludedMarketId. Filtering happens in code over an index range scan rather than
        /// in SQL. Unlike GetRangedRegionOrdersForType, this keeps orders with Range 0, and each
        /// model is only partly filled.
        /// </summary>
        internal Dictionary<int, List<MarketOrdersModel>> GetRangedRegionBuyOrders(int regionId, long excludedMarketId)
        {
            var connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();

                var cmd = connection.CreateCommand();
                cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketOrders";
                // Seeking on the region index with a Match range limits the reader to rows whose
                // RegionId equals regionId. The other conditions are checked per row inside the
                // loop.
                cmd.IndexName = "IDX_Orders_RegionId";
                cmd.SetRange(DbRangeOptions.Match, new object[] { regionId }, null);

                var result = new Dictionary<int, List<MarketOrdersModel>>();

                using var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Skips orders at the excluded market, sell orders (column 5 false) and
                    // station-range orders (Range -1). The ordinals follow the same MarketOrders
                    // layout as GetRangedRegionOrdersForType.
                    if (reader.GetInt64(1) == excludedMarketId
                        || !reader.GetBoolean(5)
                        || reader.GetInt16(8) < 0)
                        continue;

                    // Only the fields needed here are filled. OrderId, LocationId, Issued and the
                    // rest keep their default values.
                    var order = new MarketOrdersModel
                    {
                        SystemId = reader.GetInt32(2),
                        TypeId = reader.GetInt32(4),
                        Range = (RangeEnum)reader.GetInt16(8),
                        Price = reader.GetDouble(9),
                        IssuedBy = reader.GetNullableInt(15)
                    };

                    // VolumeRemain and CorporationId are read only for orders with an issuer. For
                    // orders without one, VolumeRemain stays at its default and CorporationId
                    // stays null.
                    if (order.IssuedBy != null)
                    {
                        order.VolumeRemain = reader.GetInt32(12);
                        order.CorporationId = reader.GetNullableInt(17);
                    }

                    // Creates the list for a type the first time one of its orders appears, then
                    // appends to it, so each type key holds all of its kept orders in index order.
                    if (!result.TryGetValue(order.TypeId, out var value))
                    {
                        value = new List<MarketOrdersModel>();
                        result.Add(order.TypeId, value);
                    }

                    value.Add(order);
                }

                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Creates the UniqueNames, Stars and Celestials tables if they are missing, using one
        /// command and an INFORMATION_SCHEMA count for each table. The caller must pass a
        /// connection that is already open, because this method neither opens nor closes it.
        /// Existing tables are left unchanged, so a schema change to an existing table is not
        /// applied by this method.
        /// </summary>
        private void SetupUniverseTables(SqlCeConnection conn)
        {
            // Create Stars table if it doesn't exists
            var cmd = conn.CreateCommand();

            // Names of unique items loaded by SdeLoader.LoadNames, in the order of GalraTecDB.UniqueNames.
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UniqueNames'";
            // A count other than 1 means the table is missing. The same command object is then
            // reused by changing its CommandText.
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE UniqueNames (ItemId INT NOT NULL,GroupId INT NOT NULL,Name NVARCHAR(200) NOT NULL,CONSTRAINT PK_UniqueNames PRIMARY KEY (ItemId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Stars'";

            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Stars (" +
                                  "StarId INT NOT NULL," +
                                  "TypeId INT NOT NULL," +
                                  "Name NVARCHAR(100) NOT NULL," +
                                  "SystemId INT NOT NULL," +
                                  "CONSTRAINT PK_Stars PRIMARY KEY (StarId))";

                cmd.ExecuteNonQuery();
            }

            // Create Celestials table if it doesn't exists
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Celestials'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Celestials (" +
                                  "CelestialId INT NOT NULL," +
                                  "TypeId INT NOT NULL," +
                                  "Name NVARCHAR(100) NOT NULL," +
                                  "SystemId INT NOT NULL," +
                                  "OrbitId INT NOT NULL," +
                                  "CelestialIndex TINYINT NOT NULL," +
                                  "OrbitIndex TINYINT," +
                                  "CONSTRAINT PK_Celestials PRIMARY KEY (CelestialId))";

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Upserts regions by id: if Seek finds the key on PK_RegionId, it overwrites the name and
        /// description, and otherwise it inserts a new row. Column ordinals 0 to 2 are id, name and
        /// description.
        /// </summary>
        internal void ImportRegions_New(Dictionary<int, RegionYaml_New> regions)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Regions";
                cmd.IndexName = "PK_RegionId";

                // The updatable result set is opened over the index, which lets Seek find rows by
                // primary key and lets the loop update or insert rows in place.
                using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var obj in regions)
                {
                    var id = obj.Key;
                    var region = obj.Value;

                    // Read has to follow a successful Seek to position on the row before the Set
                    // calls and Update. A key that is not found goes to the insert branch.
                    if (resultSet.Seek(DbSeekOptions.FirstEqual, id) && resultSet.Read())
                    {
                        resultSet.SetString(1, region.name.en);
                        // SetValue is used because description may be null, in which case the
                        // column receives a null.
                        resultSet.SetValue(2, region.description?.en);
                        resultSet.Update();
                    }
                    else
                    {
                        var row = resultSet.CreateRecord();

                        row.SetInt32(0, id);
                        row.SetString(1, region.name.en);
                        row.SetValue(2, region.description?.en);

                        resultSet.Insert(row);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Upserts constellations by id in the same way as ImportRegions_New, storing the name in
        /// column 1 and the region id in column 2.
        /// </summary>
        internal void ImportConstellations_New(Dictionary<int, ConstellationYaml_New> constellations)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Constellations";
                cmd.IndexName = "PK_Constellations";

                using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var obj in constellations)
                {
                    var id = obj.Key;
                    var constellation = obj.Value;

                    if (resultSet.Seek(DbSeekOptions.FirstEqual, id) && resultSet.Read())
                    {
                        resultSet.SetString(1, constellation.name.en);
                        resultSet.SetInt32(2, constellation.regionID);
                        resultSet.Update();
                    }
                    else
                    {
                        var row = resultSet.CreateRecord();

                        row.SetInt32(0, id);
                        row.SetString(1, constellation.name.en);
                        row.SetInt32(2, constellation.regionID);

                        resultSet.Insert(row);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Upserts solar systems by id, writing name, constellation id, the x, y and z position,
        /// security status, security class and star id into columns 1 to 8.
        /// </summary>
        internal void ImportSolarSystems_New(Dictionary<int, SolarSystemYaml_New> systems)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Systems";
                cmd.IndexName = "PK_Systems";

                using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var obj in systems)
                {
                    var id = obj.Key;
                    var system = obj.Value;

                    if (resultSet.Seek(DbSeekOptions.FirstEqual, id) && resultSet.Read())
                    {
                        resultSet.SetString(1, system.name.en);
                        resultSet.SetInt32(2, system.constellationID);
                        resultSet.SetDouble(3, system.position.x);
                        resultSet.SetDouble(4, system.position.y);
                        resultSet.SetDouble(5, system.position.z);
                        resultSet.SetFloat(6, system.securityStatus);
                        // securityClass and starID go through SetValue, so a value without a typed
                        // setter or a null can be stored in these columns.
                        resultSet.SetValue(7, system.securityClass);
                        resultSet.SetValue(8, system.starID);
                        resultSet.Update();
                    }
                    else
                    {
                        var row = resultSet.CreateRecord();

                        row.SetInt32(0, id);
                        row.SetString(1, system.name.en);
                        row.SetInt32(2, system.constellationID);
                        row.SetDouble(3, system.position.x);
                        row.SetDouble(4, system.position.y);
                        row.SetDouble(5, system.position.z);
                        row.SetFloat(6, system.securityStatus);
                        row.SetValue(7, system.securityClass);
                        row.SetValue(8, system.starID);

                        resultSet.Insert(row);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Upserts stars by id. Each star's Name column is filled with the name of its solar
        /// system, looked up in the Systems table, so systems need to be imported before stars for
        /// the name to be found.
        /// </summary>
        internal void ImportStars_New(Dictionary<int, StarYaml_New> stars)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Stars";
                cmd.IndexName = "PK_Stars";

                var cmd2 = conn.CreateCommand();
                cmd2.CommandType = CommandType.TableDirect;
                cmd2.CommandText = "Systems";
                cmd2.IndexName = "PK_Systems";

                // A second TableDirect reader over Systems on the same connection is used only for
                // Seek lookups by system id. Column 1 of Systems is the name written by
                // ImportSolarSystems_New.
                using var reader = cmd2.ExecuteReader();
                using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var obj in stars)
                {
                    var id = obj.Key;
                    var yaml = obj.Value;

                    // Stays null when the system id is not found in Systems, and that null is then
                    // written into the star's Name.
                    string systemName = null;
                    if (reader.Seek(DbSeekOptions.FirstEqual, yaml.solarSystemID))
                    {
                        reader.Read();
                        systemName = reader.GetString(1);
                    }

                    if (resultSet.Seek(DbSeekOptions.FirstEqual, id) && resultSet.Read())
                    {
                        resultSet.SetInt32(1, yaml.typeID);
                        resultSet.SetString(2, systemName);
                        resultSet.SetInt32(3, yaml.solarSystemID);
                        resultSet.Update();
                    }
                    else
                    {
                        var row = resultSet.CreateRecord();

                        row.SetInt32(0, id);
                        row.SetInt32(1, yaml.typeID);
                        row.SetString(2, systemName);
                        row.SetInt32(3, yaml.solarSystemID);

                        resultSet.Insert(row);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Upserts planets into Celestials. A planet with a unique English name keeps that name;
        /// otherwise its name is built from the Stars row found by orbitID, a space, and the
        /// s_RomanNumerals entry at celestialIndex. The OrbitIndex column is never set here.
        /// </summary>
        internal void ImportPlanets_New(Dictionary<int, PlanetYaml_New> planets)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();

                var cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Celestials";
                cmd.IndexName = "PK_Celestials";

                var cmd2 = conn.CreateCommand();
                cmd2.CommandType = CommandType.TableDirect;
                cmd2.CommandText = "Stars";
                cmd2.IndexName = "PK_Stars";

                // Stars must already be imported, because column 2 of Stars, the star's name, is
                // the base of the generated planet name.
                using var reader = cmd2.ExecuteReader();
                using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var obj in planets)
                {
                    var id = obj.Key;
                    var yaml = obj.Value;

                    var planetName = yaml.uniqueName?.en;
                    // The Stars lookup runs only when there is no unique name. If orbitID is not
                    // found in Stars either, planetName stays null.
                    if (planetName is null && reader.Seek(DbSeekOptions.FirstEqual, yaml.orbitID))
                    {
                        reader.Read();
                        // celestialIndex is used directly as the index into s_RomanNumerals, so it
                        // has to fall within that array.
                        planetName = reader.GetString(2) + " " + s_RomanNumerals[yaml.celestialIndex];
                    }

                    if (resultSet.Seek(DbSeekOptions.FirstEqual, id) && resultSet.Read())
                    {
                        resultSet.SetInt32(1, yaml.typeID);
                        resultSet.SetString(2, planetName);
                        resultSet.SetInt32(3, yaml.solarSystemID);
                        resultSet.SetInt32(4, yaml.orbitID);
                        // The index is stored as a byte, which matches the TINYINT CelestialIndex
                        // column created in SetupUniverseTables.
                        resultSet.SetByte(5, yaml.celestialIndex);
                        resultSet.Update();
                    }
                    else
                    {
                        var row = resultSet.CreateRecord();

                        row.SetInt32(0, id);
                        row.SetInt32(1, yaml.typeID);
                        row.SetString(2, planetName);
                        row.SetInt32(3, yaml.solarSystemID);
                        row.SetInt32(4, yaml.orbitID);
                        row.SetByte(5, yaml.celestialIndex);

                        resultSet.Insert(row);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
