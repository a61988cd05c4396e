/*
 * Reads and writes market order rows in a SQL Server Compact database through ADO.NET, and each
 * method opens its own connection from _connectionString and disposes it when it returns. The read
 * methods map each row by column position into a model, so their ordinals depend on the column
 * order of the MarketOrders and MarketOrdersHistory tables, with any joined name columns placed
 * after those. UpdateRegionTypeOrders brings the stored rows of one region and type in line with a
 * fetched order list, updating, deleting and inserting through one updatable result set. The pivot
 * methods total value, quantity and order count per issuer within a time window, filtered by owner
 * kind, buy/sell side and, for history rows, the State column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EsiSharp;
using GalraTec.Core.Models;
using static GalraTec.Core.Data.SqlCeExtensions;

namespace GalraTec.Core.Data
{
    partial class DatabaseLogic
    {
        /// <summary>
        /// Returns the stored orders for one type, market location and buy/sell side by reading the
        /// table directly through the IDX_Orders_TypeLocationBuyOrder index instead of running a
        /// SQL query; no names are joined, so only the slim model's fields are filled.
        /// </summary>
        internal List<MarketOrderModelSlim> GetMarketOrdersSlim(int typeId, long marketId, bool isBuyOrder)
        {
            // The using declaration disposes the connection when the method returns, after the
            // reader's own using block has ended.
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // With TableDirect, CommandText is a table name and rows are picked by IndexName and
            // SetRange, so the key values must be given in the index's column order: type,
            // location, buy flag.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "MarketOrders";
            cmd.IndexName = "IDX_Orders_TypeLocationBuyOrder";
            // The range has the same three-part key at both ends, with InclusiveStart as the only
            // option given.
            cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.InclusiveStart, new object[] { typeId, marketId, isBuyOrder }, new object[] { typeId, marketId, isBuyOrder });
            var tmp = new List<MarketOrderModelSlim>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // IsBuyOrder is taken from the argument, not column 5, because the range key
                    // already fixes that column to the same value; the other ordinals follow the
                    // table's physical column order.
                    var order = new MarketOrderModelSlim
                    {
                        OrderId = reader.GetInt64(0),
                        LocationId = reader.GetInt64(1),
                        SystemId = reader.GetInt32(2),
                        RegionId = reader.GetInt32(3),
                        TypeId = reader.GetInt32(4),
                        IsBuyOrder = isBuyOrder,
                        Issued = reader.GetDateTime(6),
                        Duration = reader.GetInt32(7),
                        Range = (RangeEnum)(reader.GetInt16(8)),
                        Price = reader.GetDouble(9),
                        MinVolume = reader.GetInt32(10),
                        VolumeTotal = reader.GetInt32(11),
                        VolumeRemain = reader.GetInt32(12),
                    };
                    tmp.Add(order);

                }
            }
            // An empty list comes back when no row matches the key.
            return tmp;
        }

        /// <summary>
        /// Returns every stored order of one type across all regions, with type, location and
        /// region names added through left joins; orderType narrows the result to buy or sell
        /// orders.
        /// </summary>
        internal List<MarketOrdersModel> GetAllMarketOrdersForType(int typeId, OrderType orderType)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // The three joined names come after the columns of O.*, so the mapping below expects
            // MarketOrders to have 19 columns at ordinals 0 to 18, with the names at 19, 20 and
            // 21.
            cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name from MarketOrders O " +
                "left join Types T on O.TypeId = T.TypeId " +
                "left join Locations L on O.LocationId = L.LocationId " +
                "left join Regions R on O.RegionId = R.RegionId " +
                "where O.TypeId=@typeId";
            cmd.Parameters.AddWithValue("@typeId", typeId);
            // Only BuyOrders and SellOrders append a filter; any other value leaves both sides in
            // the result. Parameters bind by name, so appending text after AddWithValue is fine.
            switch (orderType)
            {
                case OrderType.BuyOrders:
                    cmd.CommandText += " and O.IsBuyOrder = 1";
                    break;
                case OrderType.SellOrders:
                    cmd.CommandText += " and O.IsBuyOrder != 1";
                    break;
            }

            var tmp = new List<MarketOrdersModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A left join may find no matching type, location or region, so the names are
                    // read as nullable strings and come back null instead of throwing; columns 13
                    // to 18 are read as nullable in the same way.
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
                        LastUpdated = reader.GetNullableDate(18),
                        TypeName = reader.GetNullableString(19),
                        Location = reader.GetNullableString(20),
                        Region = reader.GetNullableString(21)
                    };
                    tmp.Add(order);
                }
            }
            return tmp;
        }


        /// <summary>
        /// Works like GetAllMarketOrdersForType but is also limited to one region, with regionId
        /// and typeId bound as named parameters; the row mapping and the buy/sell filter rules are
        /// the same.
        /// </summary>
        internal List<MarketOrdersModel> GetRegionMarketOrdersForType(int regionId, int typeId, OrderType orderType)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name from MarketOrders O " +
                "left join Types T on O.TypeId = T.TypeId " +
                "left join Locations L on O.LocationId = L.LocationId " +
                "left join Regions R on O.RegionId = R.RegionId " +
                "where O.RegionId=@regionId and O.TypeId=@typeId";

            cmd.Parameters.AddWithValue("@regionId", regionId);
            cmd.Parameters.AddWithValue("@typeId", typeId);
            // Enum values other than BuyOrders and SellOrders append nothing and return both
            // sides.
            switch (orderType)
            {
                case OrderType.BuyOrders:
                    cmd.CommandText += " and O.IsBuyOrder = 1";
                    break;
                case OrderType.SellOrders:
                    cmd.CommandText += " and O.IsBuyOrder != 1";
                    break;
            }

            var tmp = new List<MarketOrdersModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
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
                        LastUpdated = reader.GetNullableDate(18),
                        TypeName = reader.GetNullableString(19),
                        Location = reader.GetNullableString(20),
                        Region = reader.GetNullableString(21)
                    };
                    tmp.Add(order);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Rows that match an order in the list are overwritten unless they already carry an equal
        /// or later stamp. Rows missing from the list are deleted, apart from the kept cases below.
        /// List entries with no stored row are inserted. Each row this method writes gets
        /// lastUpdated in column 18, and that stamp is what the skip check compares against on the
        /// next call.
        /// </summary>
        internal void UpdateRegionTypeOrders(int regionId, int typeId, List<MarketOrder> orders, DateTime lastUpdated)
        {
            // Keyed by OrderId so duplicates collapse and the last one in the list wins; for
            // example, two entries with OrderId 5 leave only the second. Entries are removed as
            // stored rows are handled, so whatever is left after the scan is the set to insert.
            var tmpOrders = new Dictionary<long, MarketOrder>();
            foreach (var order in orders)
            {
                // The ContainsKey branch overwrites instead of calling Add, which would throw on a
                // repeated OrderId.
                if (tmpOrders.ContainsKey(order.OrderId))
                    tmpOrders[order.OrderId] = order;
                else
                    tmpOrders.Add(order.OrderId, order);
            }
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "MarketOrders";
            cmd.IndexName = "IDX_Orders_RegionType";
            // Match on the IDX_Orders_RegionType index limits the scan to rows whose key equals
            // (regionId, typeId), with no end key given.
            cmd.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { regionId, typeId }, null);
            // Opened Updatable so the loop can change or delete the current row in place and the
            // insert loop can add records through the same result set; it is disposed when the
            // method returns.
            using var result = cmd.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable);
            // The first Read positions the cursor and the do/while handles that row before reading
            // again; with no rows the scan is skipped and every dictionary entry is inserted
            // below.
            if (result.HasRows == true)
            {
                result.Read();
                do
                {
                    // Column 0 is OrderId, the same key as the dictionary.
                    var orderId = result.GetInt64(0);
                    if (tmpOrders.TryGetValue(orderId, out var orderData))
                    {
                        // A null stamp never triggers the skip below, so such a row is always
                        // overwritten.
                        var lastUpdate = result.GetNullableDate(18);
                        // For example, a row stamped T plus five minutes and a call with
                        // lastUpdated T keeps the row as it is and drops the list entry, so the
                        // older data neither overwrites it nor gets inserted again. Inside a
                        // do/while, continue jumps to the Read condition, so the cursor still
                        // moves on.
                        if (lastUpdate.HasValue == true && lastUpdate >= lastUpdated)
                        {
                            // this is allready updated by another character
                            tmpOrders.Remove(orderId);
                            continue;
                        }
                        // OrderId in column 0 stays as it is, and columns 13 to 17 are not
                        // written, so whatever they held is kept.
                        result.SetInt64(1, orderData.LocationId);
                        // SystemId, IsBuyOrder and MinVolume are nullable on the incoming order
                        // and must have values here; a null makes .Value throw
                        // InvalidOperationException, which ends the rest of the pass.
                        result.SetInt32(2, orderData.SystemId!.Value);
                        // RegionId comes from the argument rather than the order, which keeps the
                        // row inside the range this call scans.
                        result.SetInt32(3, regionId);
                        result.SetInt32(4, orderData.TypeId);
                        result.SetBoolean(5, orderData.IsBuyOrder!.Value);
                        result.SetDateTime(6, orderData.Issued);
                        result.SetInt32(7, orderData.Duration);
                        // Range is stored as a 16-bit value, matching the GetInt16 reads in the
                        // query methods.
                        result.SetInt16(8, ((short)orderData.Range));
                        result.SetDouble(9, orderData.Price);
                        result.SetInt32(10, orderData.MinVolume!.Value);
                        result.SetInt32(11, orderData.VolumeTotal);
                        result.SetInt32(12, orderData.VolumeRemain);
                        // Stamps the row with this call's time so a later call with an equal or
                        // older lastUpdated leaves it alone.
                        result.SetDateTime(18, lastUpdated);

                        result.Update();
                        // The entry is removed after Update so the same order is not inserted
                        // again below.
                        tmpOrders.Remove(orderId);
                    }
                    else
                    {
                        // Rows whose LocationId is above int.MaxValue are handled separately: they
                        // are deleted only when they are buy orders with a range of zero or more,
                        // while sell orders and negative ranges stay stored even though the
                        // fetched list lacks them.
                        if (result.GetInt64(1) > int.MaxValue)
                        {
                            // structure order
                            var range = result.GetInt16(8);
                            // continue moves on to the next Read and leaves this row as stored.
                            if (result.GetBoolean(5) == false || range < 0)
                                continue;
                        }
                        // not in ESI anymore (expired or cancelled or fullfilled)
                        result.Delete();
                    }
                } while (result.Read() == true);
            }
            // Only orders with no stored row in the range are left here. For example, with orders
            // 1, 2 and 3 in the list and rows 2 and 4 stored, row 2 is updated, row 4 is deleted
            // unless the location rule keeps it, and orders 1 and 3 are inserted.
            foreach (var order in tmpOrders.Values)
            {
                // CreateRecord gives a record with the result set's columns; the same nullable
                // fields must have values, and columns 13 to 17 are not set.
                var rec = result.CreateRecord();
                rec.SetInt64(0, order.OrderId);
                rec.SetInt64(1, order.LocationId);
                rec.SetInt32(2, order.SystemId!.Value);
                rec.SetInt32(3, regionId);
                rec.SetInt32(4, order.TypeId);
                rec.SetBoolean(5, order.IsBuyOrder!.Value);
                rec.SetDateTime(6, order.Issued);
                rec.SetInt32(7, order.Duration);
                rec.SetInt16(8, ((short)order.Range));
                rec.SetDouble(9, order.Price);
                rec.SetInt32(10, order.MinVolume!.Value);
                rec.SetInt32(11, order.VolumeTotal);
                rec.SetInt32(12, order.VolumeRemain);
                rec.SetDateTime(18, lastUpdated);
                result.Insert(rec);
            }
        }

        /// <summary>
        /// For one issuer, returns the history sell order with the highest OrderId for each type
        /// and location pair that has no sell order by that issuer left in MarketOrders, skipping
        /// rows whose Duration is zero or less. For example, history orders 10 and 14 for the same
        /// pair, with no live sell order for it, return only row 14, and only if its Duration is
        /// above zero.
        /// </summary>
        internal List<MarketOrdersModel> GetExpiredMissingSellOrders(object characterId)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // The not exists clause drops any type and location group that still has a matching
            // live order, and Max(OrderId) picks one history row per remaining group; the outer
            // query then checks IssuedBy and Duration again on that row.
            cmd.CommandText = "select H.*, T.TypeName, L.Name, R.Name from MarketOrdersHistory H " +
                "left join Types T on H.TypeId = T.TypeId " +
                "left join Locations L on H.LocationId = L.LocationId " +
                "left join Regions R on H.RegionId = R.RegionId " +
                "where Duration > 0 and IssuedBy=@charId and OrderId in (" +
                    "SELECT Max(OrderId) as Newest " +
                        "from MarketOrdersHistory X " +
                        "where IssuedBy=@charId and IsBuyOrder = 0 and not exists (" +
                            "select Y.OrderId " +
                                "from MarketOrders Y " +
                                "where IssuedBy=@charId and IsBuyOrder = 0 and (" +
                                       "Y.TypeId=X.TypeId and Y.LocationId=X.LocationId" +
                                       ")" +
                            ") " +
                        "Group by TypeId, LocationId" +
                    ")";
            // characterId is typed object, so the parameter's database type follows the runtime
            // type of the value passed in.
            cmd.Parameters.AddWithValue("@charId", characterId);

            var tmp = new List<MarketOrdersModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The history layout has State as a byte at 18 and a column 19 that is not
                    // read, so the joined names sit at 20 to 22; LastUpdated is not filled here.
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
                        State = (OrderState)reader.GetByte(18),
                        TypeName = reader.GetNullableString(20),
                        Location = reader.GetNullableString(21),
                        Region = reader.GetNullableString(22)
                    };
                    tmp.Add(order);
                }
            }
            return tmp;
        }

        /// <summary>
        /// The buy-side twin of GetExpiredMissingSellOrders: the same grouping and not exists logic
        /// with IsBuyOrder=1, with characterId typed int.
        /// </summary>
        internal List<MarketOrdersModel> GetExpiredMissingBuyOrders(int characterId)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "select H.*, T.TypeName, L.Name, R.Name from MarketOrdersHistory H " +
                "left join Types T on H.TypeId = T.TypeId " +
                "left join Locations L on H.LocationId = L.LocationId " +
                "left join Regions R on H.RegionId = R.RegionId " +
                "where Duration > 0 and IssuedBy=@charId and OrderId in (" +
                    "SELECT Max(OrderId) as Newest " +
                        "from MarketOrdersHistory X " +
                        "where IssuedBy=@charId and IsBuyOrder=1 and not exists (" +
                            "select Y.OrderId " +
                                "from MarketOrders Y " +
                                "where IssuedBy=@charId and IsBuyOrder = 1 and (" +
                                       "Y.TypeId=X.TypeId and Y.LocationId=X.LocationId" +
                                       ")" +
                            ") " +
                        "Group by TypeId,LocationId" +
                    ")";
            // Bound once but used in all three places @charId appears in the query.
            cmd.Parameters.AddWithValue("@charId", characterId);

            var tmp = new List<MarketOrdersModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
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
                        State = (OrderState)reader.GetByte(18),
                        TypeName = reader.GetNullableString(20),
                        Location = reader.GetNullableString(21),
                        Region = reader.GetNullableString(22)
                    };
                    tmp.Add(order);
                }
            }
            return tmp;
        }


        /// <summary>
        /// Totals, per issuer, the orders issued in [from, to) with Duration above zero, first from
        /// the live table and then from the history table, and returns both result sets in one
        /// list. An issuer found in both tables gets two entries, which are not merged.
        /// </summary>
        internal List<MarketTransPivotModel> GetOrdersCreatedPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // corporate matches @owner against CorporationId and groups by IssuedBy, giving a row
            // per issuer; otherwise @owner is matched against IssuedBy itself, so each query
            // yields at most one row.
            if (corporate == true)
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrders M " +
                    "where M.CorporationId=@owner and M.IsBuyOrder=@buy and M.Issued>=@from and M.Issued<@to and M.Duration>0 " +
                    "group by M.IssuedBy";
            else
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrders M " +
                    "where M.IssuedBy=@owner and M.IsBuyOrder=@buy and M.Issued>=@from and M.Issued<@to and M.Duration>0 " +
                    "group by M.IssuedBy";
            // The parameters stay on the command, so the history query below reuses all four after
            // only CommandText changes.
            cmd.Parameters.AddWithValue("@owner", ownerId);
            // @buy is bound as 1 or 0 to match against the IsBuyOrder column.
            cmd.Parameters.AddWithValue("@buy", buy == true ? 1 : 0);
            cmd.Parameters.AddWithValue("@from", from);
            cmd.Parameters.AddWithValue("@to", to);

            var tmp = new List<MarketTransPivotModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The numeric(38,2) casts make the sums come back as decimal. For example,
                    // orders at 10.5 for 4 units and at 2 for 3 units give Amount 48.00, Quantity
                    // 7 and a count of 2. Quantity is truncated to long, and column 0 is IssuedBy
                    // read as int.
                    var order = new MarketTransPivotModel()
                    {
                        Id = reader.GetInt32(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    tmp.Add(order);
                }
            }

            // Same two branches as above, now against MarketOrdersHistory; the first reader's
            // using block has already closed it.
            if (corporate == true)
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                    "where M.CorporationId=@owner and M.IsBuyOrder=@buy and M.Issued>=@from and M.Issued<@to and M.Duration>0 " +
                    "group by M.IssuedBy";
            else
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                    "where M.IssuedBy=@owner and M.IsBuyOrder=@buy and M.Issued>=@from and M.Issued<@to and M.Duration>0 " +
                    "group by M.IssuedBy";
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var order = new MarketTransPivotModel()
                    {
                        Id = reader.GetInt32(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    tmp.Add(order);
                }
            }
            // Live-table rows come first in the list, then history rows.
            return tmp;
        }

        /// <summary>
        /// Totals, per issuer, the history orders whose LastUpdated is in [from, to), whose State
        /// is 2 and whose VolumeRemain is above zero, valuing each at Price times VolumeRemain; the
        /// live table is not read.
        /// </summary>
        internal List<MarketTransPivotModel> GetOrdersExpiredPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // Unlike the created pivot, the window applies to LastUpdated rather than Issued, so
            // an order counts by when its row was last stamped, whatever its issue time.
            if (corporate == true)
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeRemain) as Amount, SUM(CAST(M.VolumeRemain as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                    "where M.CorporationId=@owner and M.IsBuyOrder=@buy and M.Duration>0 and M.LastUpdated>=@from and M.LastUpdated<@to " +
                    "and M.State=2 " +
                    "and M.VolumeRemain > 0 " +
                    "group by M.IssuedBy";
            else
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeRemain) as Amount, SUM(CAST(M.VolumeRemain as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                     "where M.IssuedBy=@owner and M.IsBuyOrder=@buy and M.Duration>0 and M.LastUpdated>=@from and M.LastUpdated<@to " +
                    "and M.State=2 " +
                    "and M.VolumeRemain > 0 " +
                    "group by M.IssuedBy";
            // As in the other pivots, the upper bound is exclusive: a row stamped exactly at `to`
            // falls outside this call and inside one that starts at `to`.
            cmd.Parameters.AddWithValue("@owner", ownerId);
            cmd.Parameters.AddWithValue("@buy", buy == true ? 1 : 0);
            cmd.Parameters.AddWithValue("@from", from);
            cmd.Parameters.AddWithValue("@to", to);

            var tmp = new List<MarketTransPivotModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Amount and Quantity here measure only the volume still remaining, so a row
                    // with 10 of 40 units left at price 5 adds 50.00 and 10.
                    var order = new MarketTransPivotModel()
                    {
                        Id = reader.GetInt32(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    tmp.Add(order);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Like GetOrdersExpiredPivotTrader, but it selects State 3 and has no VolumeRemain filter,
        /// so rows with nothing remaining still add to Transactions while adding zero to Amount and
        /// Quantity.
        /// </summary>
        internal List<MarketTransPivotModel> GetOrdersCancelledPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            using var conn = new System.Data.SqlServerCe.SqlCeConnection(_connectionString);
            conn.Open();
            var cmd = conn.CreateCommand();
            // The two branches differ only in whether @owner is compared with CorporationId or
            // with IssuedBy.
            if (corporate == true)
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeRemain) as Amount, SUM(CAST(M.VolumeRemain as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                    "where M.CorporationId=@owner and M.IsBuyOrder=@buy and M.Duration>0 and M.LastUpdated>=@from and M.LastUpdated<@to " +
                    "and M.State=3 " +
                    "group by M.IssuedBy";
            else
                cmd.CommandText = "select M.IssuedBy, " +
                    "SUM(CAST(M.Price as numeric(38,2)) * M.VolumeRemain) as Amount, SUM(CAST(M.VolumeRemain as numeric(38,2))) as Quantity, count(M.OrderId) " +
                    "from MarketOrdersHistory M " +
                    "where M.IssuedBy=@owner and M.IsBuyOrder=@buy and M.Duration>0 and M.LastUpdated>=@from and M.LastUpdated<@to " +
                    "and M.State=3 " +
                    "group by M.IssuedBy";

            cmd.Parameters.AddWithValue("@owner", ownerId);
            cmd.Parameters.AddWithValue("@buy", buy == true ? 1 : 0);
            cmd.Parameters.AddWithValue("@from", from);
            cmd.Parameters.AddWithValue("@to", to);

            var tmp = new List<MarketTransPivotModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var order = new MarketTransPivotModel()
                    {
                        Id = reader.GetInt32(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    tmp.Add(order);
                }
            }

            // One entry per IssuedBy found; an empty list means no rows qualified.
            return tmp;
        }
    }
}
