/*
 * Finds price-gap trading opportunities between a trade hub and the other markets, and keeps
 * per-type tag values, all against SQL Server Compact tables. Several methods compute the same
 * opportunity list in different ways: one SQL join, a two-query client-side match, or TableDirect
 * index scans read by column ordinal. In each, the hub's price per type is the reference and a
 * sell order qualifies when its relative discount reaches `cutoffMargin`. Other methods return hub
 * price maps by type, regional volume and volume-weighted price statistics, or the hub's types
 * whose market history was refreshed since a date; these read from a second store through
 * `CoreState.Get.RegionStatsDB`. Each call opens its own connection and closes it in `finally`, so
 * no connection state is shared between calls.
 */
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Syncs the TaggedTypes table with the given models so that only types with a nonzero tag
    /// value keep a row. Existing rows are overwritten or deleted, and missing rows are inserted.
    /// </summary>
    internal void UpdateTypeTags(ICollection<TaggedTypeModel> products)
    {
        using SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            using SqlCeCommand command = connection.CreateCommand();

            // TableDirect opens the table through the named index without SQL, which lets the
            // result set below seek by key and edit rows in place.
            command.CommandType = System.Data.CommandType.TableDirect;
            command.CommandText = "TaggedTypes";
            command.IndexName = "PK_TaggedTypes";

            using SqlCeResultSet rs = command.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (TaggedTypeModel type in products)
            {
                // Seeks on the index key using the model's TypeId. A hit means the type already
                // has a row.
                if (rs.Seek(DbSeekOptions.FirstEqual, type.TypeId))
                {
                    // Seek only positions the cursor; Read loads that row so the following set,
                    // update or delete act on it.
                    rs.Read();
                    // A nonzero value overwrites column 1. Zero removes the row, so a zero tag
                    // value is never stored.
                    if (type.Tags != 0)
                    {
                        rs.SetInt64(1, (long)type.Tags);
                        rs.Update();
                    }
                    else
                    {
                        rs.Delete();
                    }
                    continue;
                }

                // No stored row and nothing to store: the type is left absent.
                if (type.Tags == 0)
                {
                    continue;
                }

                // A new row is built with column 0 as the type id and column 1 as the tag value
                // widened to a 64-bit integer.
                SqlCeUpdatableRecord record = rs.CreateRecord();
                record.SetInt32(0, type.TypeId);
                record.SetInt64(1, (long)type.Tags);
                rs.Insert(record);
            }
        }
        catch (Exception)
        {
            // Exceptions reach the caller unchanged; the finally block still closes the connection
            // first.
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns every sell order, at any location, whose price is more than `cutoffMargin` below the
    /// lowest hub sell price for the same type. Rows come back cheapest first.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunities(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            // Subquery T holds the lowest hub sell price per type. Example: with T.Price 100, an
            // order at 80 gives (100-80)/100 = 0.2, which passes a cutoff of 0.1. The hub's own
            // cheapest order scores 0, so it is excluded for any non-negative cutoff. The inner
            // join to Types drops orders whose type has no Types row.
            command.CommandText = @"select S.SystemId, S.LocationId, S.OrderId, S.TypeId, S.Price, S.VolumeRemain, T.Price, T1.TypeName, L.Name from"
                + @" MarketOrders S"
                + @" join (select M.TypeId, Min(M.Price) Price from MarketOrders M "
                + @" where M.LocationId = @tradeHub and M.IsBuyOrder = 0 group by M.TypeId) T on T.TypeId = S.TypeId"
                + @" join Types T1 on T1.TypeId = S.TypeId"
                + @" left join Locations L on L.LocationId = S.LocationId"
                + " where S.IsBuyOrder = 0"
                + " and ((T.Price - S.Price) / T.Price) > @cutoffMargin"
                + " order by S.Price";

            // `cutoffMargin` is a fraction of the hub price, not a percentage.
            command.Parameters.AddWithValue("@tradeHub", tradeHubId);
            command.Parameters.AddWithValue("@cutoffMargin", cutoffMargin);
            var result = new List<TradeOpportunityModel>();
            using SqlCeDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // Ordinals follow the select list, with column 5 (VolumeRemain) becoming Units.
                TradeOpportunityModel opportunity = new()
                {
                    SystemId = reader.GetInt32(0),
                    LocationId = reader.GetInt64(1),
                    OrderId = reader.GetInt64(2),
                    TypeId = reader.GetInt32(3),
                    SourcePrice = reader.GetDouble(4),
                    Units = reader.GetInt32(5)
                };

                result.Add(opportunity);
            }
            // The list is empty when the hub has no sell orders, because the inner join to T then
            // matches nothing.
            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Same filter and ordering as GetRegionalOpportunities, without the Types and Locations joins,
    /// so orders of types missing from Types are still returned.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunities2(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            command.CommandText = @"select S.SystemId, S.LocationId, S.OrderId, S.TypeId, S.Price, S.VolumeRemain, T.Price from"
                + @" MarketOrders S"
                + @" join (select M.TypeId, Min(M.Price) Price from MarketOrders M "
                + @" where M.LocationId = @tradeHub and M.IsBuyOrder = 0 group by M.TypeId) T on T.TypeId = S.TypeId"
                + " where S.IsBuyOrder = 0"
                + " and ((T.Price - S.Price) / T.Price) > @cutoffMargin"
                + " order by S.Price";

            command.Parameters.AddWithValue("@tradeHub", tradeHubId);
            command.Parameters.AddWithValue("@cutoffMargin", cutoffMargin);
            var result = new List<TradeOpportunityModel>();
            using SqlCeDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TradeOpportunityModel opportunity = new()
                {
                    SystemId = reader.GetInt32(0),
                    LocationId = reader.GetInt64(1),
                    OrderId = reader.GetInt64(2),
                    TypeId = reader.GetInt32(3),
                    SourcePrice = reader.GetDouble(4),
                    Units = reader.GetInt32(5)
                };

                result.Add(opportunity);
            }
            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Same query text and column mapping as GetRegionalOpportunities2.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunities3(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();
            command.CommandText = @"select S.SystemId, S.LocationId, S.OrderId, S.TypeId, S.Price, S.VolumeRemain, T.Price from"
                + @" MarketOrders S"
                + @" join (select M.TypeId, Min(M.Price) Price from MarketOrders M "
                + @" where M.LocationId = @tradeHub and M.IsBuyOrder = 0 group by M.TypeId) T on T.TypeId = S.TypeId"
                + " where S.IsBuyOrder = 0"
                + " and ((T.Price - S.Price) / T.Price) > @cutoffMargin"
                + " order by S.Price";

            command.Parameters.AddWithValue("@tradeHub", tradeHubId);
            command.Parameters.AddWithValue("@cutoffMargin", cutoffMargin);
            var result = new List<TradeOpportunityModel>();
            using SqlCeDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TradeOpportunityModel opportunity = new()
                {
                    SystemId = reader.GetInt32(0),
                    LocationId = reader.GetInt64(1),
                    OrderId = reader.GetInt64(2),
                    TypeId = reader.GetInt32(3),
                    SourcePrice = reader.GetDouble(4),
                    Units = reader.GetInt32(5)
                };

                result.Add(opportunity);
            }
            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Computes the opportunity list with two plain queries, matching them in memory instead of in
    /// a SQL join. Orders at the hub itself are excluded explicitly.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunitiesManual(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            // Maps type id to the lowest hub sell price. It is filled by the first query and
            // probed for each order of the second.
            Dictionary<int, double> buyOrders = [];

            // The group by yields one row per type, so the Add below cannot hit a duplicate key.
            command.CommandText = @"select M.TypeId, Min(M.Price) Price from MarketOrders M"
                + @" where M.LocationId = @tradeHub and M.IsBuyOrder = 0 group by M.TypeId";

            command.Parameters.AddWithValue("@tradeHub", tradeHubId);

            using (SqlCeDataReader buyOrderReader = command.ExecuteReader())
            {
                int typeId;
                double price;

                while (buyOrderReader.Read())
                {
                    typeId = buyOrderReader.GetInt32(0);
                    price = buyOrderReader.GetDouble(1);
                    buyOrders.Add(typeId, price);
                }
            }

            // The command is reused; the @tradeHub parameter added earlier stays attached and is
            // needed by this second statement.
            command.CommandText = @"select S.SystemId, S.LocationId, S.OrderId, S.TypeId, S.Price, S.VolumeRemain from"
                + @" MarketOrders S"
                + " where S.IsBuyOrder = 0"
                + @" and S.LocationId != @tradeHub"
                + " order by S.Price";

            int sellTypeId;
            double minBuyPrice;
            double sellPrice;
            var result = new List<TradeOpportunityModel>();
            using (SqlCeDataReader sellOrderReader = command.ExecuteReader())
            {
                while (sellOrderReader.Read())
                {
                    sellTypeId = sellOrderReader.GetInt32(3);
                    // Orders of types that have no sell order at the hub are skipped.
                    if (buyOrders.TryGetValue(sellTypeId, out minBuyPrice))
                    {
                        sellPrice = sellOrderReader.GetDouble(4);
                        // Only orders strictly below the cutoff are dropped, so a margin exactly
                        // equal to it is kept. The SQL variants use > and drop that case. Example:
                        // hub 50, order 45 gives 0.1, which is kept for a cutoff of 0.1.
                        if ((minBuyPrice - sellPrice) / minBuyPrice < cutoffMargin)
                        {
                            continue;
                        }

                        TradeOpportunityModel opportunity = new()
                        {
                            SystemId = sellOrderReader.GetInt32(0),
                            LocationId = sellOrderReader.GetInt64(1),
                            OrderId = sellOrderReader.GetInt64(2),
                            TypeId = sellTypeId,
                            SourcePrice = sellPrice,
                            Units = sellOrderReader.GetInt32(5)
                        };

                        result.Add(opportunity);
                    }
                }
            }
            // Rows are appended in reader order, so the list stays sorted by ascending price.
            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Builds the opportunity list by reading MarketOrders through indexes with no SQL text, using
    /// fixed column ordinals.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunitiesDirect(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            Dictionary<int, double> buyOrders = [];

            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_ScanId";
            // The range pins the first two index keys to the hub id and 0 and spans every double
            // for the third, so only those rows are read.
            command.SetRange(DbRangeOptions.InclusiveStart, [tradeHubId, 0, SqlDouble.MinValue], [tradeHubId, 0, SqlDouble.MaxValue]);

            using (SqlCeDataReader buyOrderReader = command.ExecuteReader())
            {
                int typeId;
                double price;

                while (buyOrderReader.Read())
                {
                    typeId = buyOrderReader.GetInt32(4);
                    // Only the first row read per type is kept. That is the smallest value of the
                    // third index key if the index stores it ascending.
                    if (!buyOrders.ContainsKey(typeId))
                    {
                        price = buyOrderReader.GetDouble(9);
                        buyOrders.Add(typeId, price);
                    }
                }
            }

            // A new TableDirect command with no range scans the whole table in primary-key order.
            command = connection.CreateCommand();
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "PK_Order_OrderId";

            int sellTypeId;
            long locationId;
            double minBuyPrice;
            double sellPrice;
            var result = new List<TradeOpportunityModel>();
            using (SqlCeDataReader sellOrderReader = command.ExecuteReader())
            {
                while (sellOrderReader.Read())
                {
                    sellTypeId = sellOrderReader.GetInt32(4);
                    if (buyOrders.TryGetValue(sellTypeId, out minBuyPrice))
                    {
                        locationId = sellOrderReader.GetInt64(1);
                        // Orders at the hub and rows whose boolean at ordinal 5 is true are
                        // skipped before the price is read.
                        if (locationId == tradeHubId || sellOrderReader.GetBoolean(5))
                        {
                            continue;
                        }

                        sellPrice = sellOrderReader.GetDouble(9);

                        // Same margin rule as the manual variant: a margin equal to the cutoff is
                        // kept.
                        if ((minBuyPrice - sellPrice) / minBuyPrice < cutoffMargin)
                        {
                            continue;
                        }

                        TradeOpportunityModel opportunity = new()
                        {
                            SystemId = sellOrderReader.GetInt32(2),
                            LocationId = locationId,
                            OrderId = sellOrderReader.GetInt64(0),
                            TypeId = sellTypeId,
                            SourcePrice = sellPrice,
                            Units = sellOrderReader.GetInt32(12)
                        };

                        result.Add(opportunity);
                    }
                }
            }
            // Unlike the SQL variants, the result follows primary-key order, not price.
            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Same hub price map as GetRegionalOpportunitiesDirect, but the full scan uses the scan index
    /// and the result is sorted by price at the end.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalOpportunitiesDirect2(long tradeHubId, float cutoffMargin)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            Dictionary<int, double> buyOrders = [];

            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_ScanId";
            command.SetRange(DbRangeOptions.InclusiveStart, [tradeHubId, 0, SqlDouble.MinValue], [tradeHubId, 0, SqlDouble.MaxValue]);

            using (SqlCeDataReader buyOrderReader = command.ExecuteReader())
            {
                int typeId;
                double price;

                while (buyOrderReader.Read())
                {
                    typeId = buyOrderReader.GetInt32(4);
                    if (!buyOrders.ContainsKey(typeId))
                    {
                        price = buyOrderReader.GetDouble(9);
                        buyOrders.Add(typeId, price);
                    }
                }
            }

            command = connection.CreateCommand();
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            // No range is set, so every row of the table is visited.
            command.IndexName = "IDX_Orders_ScanId";

            var result = new List<TradeOpportunityModel>();
            using (SqlCeDataReader sellOrderReader = command.ExecuteReader())
            {
                while (sellOrderReader.Read())
                {
                    // The ordinal-5 flag and hub location are checked first, so excluded rows
                    // never reach the dictionary lookup.
                    if (sellOrderReader.GetBoolean(5))
                    {
                        continue;
                    }

                    long locationId = sellOrderReader.GetInt64(1);
                    if (locationId == tradeHubId)
                    {
                        continue;
                    }

                    int sellTypeId = sellOrderReader.GetInt32(4);
                    if (buyOrders.TryGetValue(sellTypeId, out var minBuyPrice))
                    {
                        var sellPrice = sellOrderReader.GetDouble(9);

                        if ((minBuyPrice - sellPrice) / minBuyPrice < cutoffMargin)
                        {
                            continue;
                        }

                        TradeOpportunityModel opportunity = new()
                        {
                            SystemId = sellOrderReader.GetInt32(2),
                            LocationId = locationId,
                            OrderId = sellOrderReader.GetInt64(0),
                            TypeId = sellTypeId,
                            SourcePrice = sellPrice,
                            Units = sellOrderReader.GetInt32(12)
                        };

                        result.Add(opportunity);
                    }
                }
            }

            // Ascending by SourcePrice. List.Sort is not stable, so the relative order of equal
            // prices is unspecified.
            result.Sort(new Comparison<TradeOpportunityModel>((x, y) =>
            {
                return x.SourcePrice.CompareTo(y.SourcePrice);
            }));

            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Returns every row whose ordinal-5 flag is false, across all locations and with no price
    /// filter, sorted by ascending SourcePrice.
    /// </summary>
    internal List<TradeOpportunityModel> GetRegionalSellOpportunitiesDirect3()
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();

            var command = connection.CreateCommand();
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_ScanId";

            var result = new List<TradeOpportunityModel>();
            using (SqlCeDataReader sellOrderReader = command.ExecuteReader())
            {
                while (sellOrderReader.Read())
                {
                    // Rows with the flag set are left out entirely.
                    if (sellOrderReader.GetBoolean(5))
                    {
                        continue;
                    }

                    TradeOpportunityModel opportunity = new()
                    {
                        OrderId = sellOrderReader.GetInt64(0),
                        LocationId = sellOrderReader.GetInt64(1),
                        SystemId = sellOrderReader.GetInt32(2),
                        TypeId = sellOrderReader.GetInt32(4),
                        SourcePrice = sellOrderReader.GetDouble(9),
                        Units = sellOrderReader.GetInt32(12)
                    };

                    result.Add(opportunity);
                }
            }

            // The order of equal prices is unspecified because List.Sort is not stable.
            result.Sort(new Comparison<TradeOpportunityModel>((x, y) =>
            {
                return x.SourcePrice.CompareTo(y.SourcePrice);
            }));

            return result;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Returns, for each type at the hub, the price from the first row read in the range with
    /// second key 0. The scan and first-row rule are the same as the first pass of the Direct
    /// variants.
    /// </summary>
    internal Dictionary<int, double> GetTargetMarketSellPricesDirect(long tradeHubId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            Dictionary<int, double> sellPrices = [];

            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_ScanId";
            // Second key 0 restricts the scan to that group at the hub.
            command.SetRange(DbRangeOptions.InclusiveStart, [tradeHubId, 0, SqlDouble.MinValue], [tradeHubId, 0, SqlDouble.MaxValue]);

            using (SqlCeDataReader buyOrderReader = command.ExecuteReader())
            {
                while (buyOrderReader.Read())
                {
                    int typeId = buyOrderReader.GetInt32(4);
                    // Later rows of the same type are ignored, so the first value read wins.
                    if (!sellPrices.ContainsKey(typeId))
                    {
                        var price = buyOrderReader.GetDouble(9);
                        sellPrices.Add(typeId, price);
                    }
                }
            }

            return sellPrices;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns one price per type for the hub rows whose second index key is 1.
    /// </summary>
    internal Dictionary<int, double> GetTargetMarketBuyPricesDirect(long tradeHubId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            Dictionary<int, double> buyPrices = [];

            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_ScanId";
            // Same range shape as the sell map, but with 1 as the second key.
            command.SetRange(DbRangeOptions.InclusiveStart, [tradeHubId, 1, SqlDouble.MinValue], [tradeHubId, 1, SqlDouble.MaxValue]);

            using (SqlCeDataReader buyOrderReader = command.ExecuteReader())
            {
                while (buyOrderReader.Read())
                {
                    int typeId = buyOrderReader.GetInt32(4);
                    var price = buyOrderReader.GetDouble(9);
                    // Every row overwrites the previous one, so the last row read per type wins.
                    // Example: index rows at 5.0, 5.5 and 6.0 leave 6.0.
                    if (buyPrices.ContainsKey(typeId))
                    {
                        buyPrices[typeId] = price;
                    }
                    else
                    {
                        buyPrices.Add(typeId, price);
                    }
                }
            }

            return buyPrices;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns the average daily traded volume per type in a region since `from`. Errors are logged
    /// rather than thrown.
    /// </summary>
    internal Dictionary<int, decimal> XGetRegionAvgTradeVolumes(int regionId, DateTime from)
    {
        SqlCeConnection connection = new(_connectionString);
        // Counts whole days only. Example: `from` 30.5 days ago gives 30, and a total volume of
        // 600 then averages 20.
        int numDays = DateTime.UtcNow.Subtract(from).Days;
        Dictionary<int, decimal> result = [];

        try
        {
            connection.Open();

            SqlCeCommand command = connection.CreateCommand();
            // The day count is written into the SQL text. When `from` is under a day old it is 0,
            // the division fails, and the error goes to the catch below.
            command.CommandText = "select S.TypeId, (sum(CAST(S.Volume as numeric(38,2))) / " + numDays + ") as AvgVol from MarketStatistics S"
                              + " where S.RegionId = @regionId and S.Date > @from group by S.TypeId";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("from", from);

            using SqlCeDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                int typeId = reader.GetInt32(0);
                decimal volume = reader.GetDecimal(1);
                // The group by keeps type ids unique, so Add does not collide.
                result.Add(typeId, volume);
            }
        }
        catch (Exception e)
        {
            // The failure is logged with the region id and the method returns whatever rows were
            // read before it, possibly none.
            CoreState.Get!.Logger.Error(e, new { regionId }, "XGetRegionAvgTradeVolumes");
        }
        finally
        {
            connection.Close();
        }

        return result;
    }

    /// <summary>
    /// Returns, per type in a region, the volume-weighted average price and the average daily
    /// volume since `from`. Errors propagate to the caller.
    /// </summary>
    internal Dictionary<int, (double buy, double sell)> XGetHistoricRegionMarketStats(int regionId, DateTime from)
    {
        SqlCeConnection connection = new(_connectionString);
        // Measured from midnight of `from`, giving the fallback day count when no update time is
        // recorded.
        int numDays = DateTime.UtcNow.Subtract(from.Date).Days;

        try
        {
            connection.Open();

            SqlCeCommand command = connection.CreateCommand();

            // Looks up the region's last recorded MarketHistory update time in the region stats
            // store.
            DateTime? lastUpdated = CoreState.Get.RegionStatsDB!.GetLastModifiedDateFor(SyncGroup.MarketHistory, regionId);
            // Divides by the days between `from` and that update instead of now. Example: an
            // update 7 days after `from` with a total volume of 700 gives 100 per day. A result of
            // 0 makes the SQL division fail, and that error is thrown.
            int actualRange = lastUpdated.HasValue ? lastUpdated.Value.Subtract(from).Days : numDays;

            // AvgPrice weights each day's average by its volume. Example: 100 at 5 and 300 at 6
            // give (500 + 1800) / 400 = 5.75. Rows dated exactly at `from` count here, unlike the
            // strict > in XGetRegionAvgTradeVolumes.
            command.CommandText = $"select S.TypeId, (SUM(CAST(S.Volume as numeric(38,2))) / {actualRange}) as AvgVol,"
                + " SUM(CAST(S.Volume as numeric(38,2)) * S.Average) / SUM(CAST(S.Volume as numeric(38,2))) as AvgPrice from MarketStatistics S where S.RegionId = @regionId and S.Date >= @from group by S.TypeId";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("from", from);

            Dictionary<int, (double, double)> result = [];
            using SqlCeDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                int typeId = reader.GetInt32(0);
                double volume = reader.GetSqlDecimal(1).ToDouble();
                double price = reader.GetDouble(2);
                // The first tuple slot receives the weighted price and the second the daily
                // volume.
                result.Add(typeId, (price, volume));
            }

            return result;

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
    /// Returns the types that have any order at `marketId` and whose MarketHistory entry for the
    /// region was updated at or after `from`.
    /// </summary>
    internal HashSet<int> GetMarketTypesWithUpdatedMarketStats(long marketId, int regionId, DateTime from)
    {
        SqlCeConnection connection = new(_connectionString);
        // The LastUpdated table lives in the region stats database, so a second connection stays
        // open alongside the first.
        SqlCeConnection connection2 = new(CoreState.Get.RegionStatsDB!.ConnectionString);
        HashSet<int> types = [];

        try
        {
            connection.Open();
            connection2.Open();

            SqlCeCommand command = connection.CreateCommand();
            // Both order sides count, since IsBuyOrder is not filtered.
            command.CommandText = "select distinct O.TypeId from MarketOrders O where LocationId = @market";
            command.Parameters.AddWithValue("@market", marketId);

            SqlCeCommand command2 = connection2.CreateCommand();
            command2.CommandType = CommandType.TableDirect;
            command2.CommandText = "LastUpdated";
            command2.IndexName = "PK_LastUpdated";

            using SqlCeDataReader reader = command.ExecuteReader();
            using SqlCeDataReader lastUpdatedReader = command2.ExecuteReader();
            while (reader.Read())
            {
                int typeId = reader.GetInt32(0);
                // Seeks the composite key of sync group, region and type. Types with no entry are
                // left out.
                if (lastUpdatedReader.Seek(DbSeekOptions.FirstEqual, (int)SyncGroup.MarketHistory, regionId, typeId))
                {
                    lastUpdatedReader.Read();
                    // The DateTime at ordinal 4 is compared inclusively, so an update exactly at
                    // `from` qualifies.
                    if (lastUpdatedReader.GetDateTime(4) >= from)
                    {
                        types.Add(typeId);
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Failures are logged with the region id, and the types collected so far are still
            // returned.
            CoreState.Get!.Logger.Error(e, new { regionId }, "GetMarketTypesWithUpdatedMarketStats");
        }
        finally
        {
            connection.Close();
            connection2.Close();
        }

        // The set is empty if the market has no orders or if opening either connection failed.
        return types;
    }
}
