/*
 * Reads and writes market data in a local SQL Server Compact database: market option rows, and
 * live and historic market orders for one character or one corporation. Each method opens its own
 * connection, runs its commands, and closes it in a finally block. Read methods map reader columns
 * by position into models, so the column order of MarketOptions, MarketOrders and
 * MarketOrdersHistory is part of the contract. The two update methods bring MarketOrders in line
 * with a freshly fetched order list in three passes: walk the owner's stored rows to rewrite or
 * delete them, overwrite rows whose order id is stored under another owner, then insert the rest.
 * In the first pass a row is only rewritten when its stored LastUpdated is missing or older than
 * the given time.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Returns every market option row, joined to its location, system and region names, and seeds
    /// defaults first when the table is empty.
    /// </summary>
    internal List<MarketOptionModel> GetMarketOptions()
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            command.CommandText = "SELECT Count(*) FROM MarketOptions";
            // If MarketOptions has no rows, BuildDefaultMarketOptions runs before the main select,
            // so a first call on an empty table returns whatever that method stores rather than an
            // empty list. COUNT comes back boxed as an int, hence the unboxing cast.
            if ((int)command.ExecuteScalar() == 0)
            {
                BuildDefaultMarketOptions();
            }

            // The location join uses ABS(O.MarketId), so a negative MarketId still finds its name:
            // MarketId -5 and 5 both join LocationId 5, while the returned MarketId keeps its
            // sign. Left joins keep options whose location, system or region is missing, leaving
            // those name columns null.
            command.CommandText = "select O.*, L.Name, S.Name, R.Name from MarketOptions O left join Locations L on L.LocationId = ABS(O.MarketId) left join Systems S on S.SystemId = O.SystemId left join Regions R on R.RegionId = O.RegionId";

            List<MarketOptionModel> options = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                // Columns 0 to 6 come from O.* in table order and 7 to 9 are the joined names, so
                // adding or reordering a MarketOptions column shifts every index after it.
                MarketOptionModel option = new()
                {
                    MarketId = r.GetInt64(0),
                    DisplayName = r.GetString(1),
                    SystemId = r.GetInt32(2),
                    RegionId = r.GetInt32(3),
                    BuyOrders = r.GetBoolean(4),
                    ShowInBuy = r.GetBoolean(5),
                    ShowInSell = r.GetBoolean(6),
                    FullName = r.GetNullableString(7),
                    System = r.GetNullableString(8),
                    Region = r.GetNullableString(9)
                };

                options.Add(option);
            }

            return options;
        }
        finally
        {
            // Close runs even when a query or read throws; the using declaration then disposes the
            // already closed connection.
            connection.Close();
        }
    }

    /// <summary>
    /// Returns the live orders issued by one character, each with type, location and region names
    /// filled by left joins. An id with no orders gives an empty list.
    /// </summary>
    internal List<MarketOrdersModel> GetCharacterOrders(int characterId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            // The filter is on IssuedBy alone, so corporation orders placed by this character are
            // returned along with personal ones.
            command.CommandText = "select O.*, T.TypeName, L.Name, R.Name from MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId where O.IssuedBy=@charId";
            command.Parameters.AddWithValue("@charId", characterId);

            List<MarketOrdersModel> orders = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                // Indexes 0 to 18 follow the MarketOrders column order and 19 to 21 are the joined
                // names. Range is stored as a smallint and cast back to RangeEnum, matching the
                // short cast used when writing. Columns 13 to 18 go through the nullable readers;
                // UpdateCharacterOrders writes neither WalletDivision nor CorporationId.
                MarketOrdersModel order = new()
                {
                    OrderId = r.GetInt64(0),
                    LocationId = r.GetInt64(1),
                    SystemId = r.GetInt32(2),
                    RegionId = r.GetInt32(3),
                    TypeId = r.GetInt32(4),
                    IsBuyOrder = r.GetBoolean(5),
                    Issued = r.GetDateTime(6),
                    Duration = r.GetInt32(7),
                    Range = (RangeEnum)r.GetInt16(8),
                    Price = r.GetDouble(9),
                    MinVolume = r.GetInt32(10),
                    VolumeTotal = r.GetInt32(11),
                    VolumeRemain = r.GetInt32(12),
                    Escrow = r.GetNullableDouble(13),
                    IsCorporation = r.GetNullableBool(14),
                    IssuedBy = r.GetNullableInt(15),
                    WalletDivision = r.GetNullableInt(16),
                    CorporationId = r.GetNullableInt(17),
                    LastUpdated = r.GetNullableDate(18),
                    TypeName = r.GetNullableString(19),
                    Location = r.GetNullableString(20),
                    Region = r.GetNullableString(21)
                };

                orders.Add(order);
            }

            return orders;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns all live orders stored under a corporation, plus the issuer's name from
    /// ResolvedNames at index 22; an issuer with no ResolvedNames row gets a null name.
    /// </summary>
    internal List<MarketOrdersModel> GetCorpOrders(int corpId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            command.CommandText = "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId=@corpId";
            command.Parameters.AddWithValue("@corpId", corpId);

            List<MarketOrdersModel> orders = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                MarketOrdersModel order = new()
                {
                    OrderId = r.GetInt64(0),
                    LocationId = r.GetInt64(1),
                    SystemId = r.GetInt32(2),
                    RegionId = r.GetInt32(3),
                    TypeId = r.GetInt32(4),
                    IsBuyOrder = r.GetBoolean(5),
                    Issued = r.GetDateTime(6),
                    Duration = r.GetInt32(7),
                    Range = (RangeEnum)r.GetInt16(8),
                    Price = r.GetDouble(9),
                    MinVolume = r.GetInt32(10),
                    VolumeTotal = r.GetInt32(11),
                    VolumeRemain = r.GetInt32(12),
                    Escrow = r.GetNullableDouble(13),
                    IsCorporation = r.GetNullableBool(14),
                    IssuedBy = r.GetNullableInt(15),
                    WalletDivision = r.GetNullableInt(16),
                    CorporationId = r.GetNullableInt(17),
                    LastUpdated = r.GetNullableDate(18),
                    TypeName = r.GetNullableString(19),
                    Location = r.GetNullableString(20),
                    Region = r.GetNullableString(21),
                    IssuedByName = r.GetNullableString(22)
                };

                orders.Add(order);
            }

            return orders;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Maps each LocationId holding at least one of the corporation's orders to its location name,
    /// null when Locations has no match. Grouping collapses the many orders at one location into a
    /// single row.
    /// </summary>
    internal Dictionary<long, string?> GetCorpActiveSellOrderLocations(int corpId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            command.CommandText = "select O.LocationId, L.Name from MarketOrders O left join Locations L on O.LocationId = L.LocationId where O.CorporationId=@corpId group by O.LocationId, L.Name";
            command.Parameters.AddWithValue("@corpId", corpId);

            Dictionary<long, string?> result = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                long key = r.GetInt64(0);
                string? value = r.GetNullableString(1);

                result.Add(key, value);
            }

            return result;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Counts the corporation's sell orders per TypeId, at one location when locationId is positive
    /// and across all locations when it is zero or negative. Example: two sell orders of type 34 at
    /// location 7 and one at location 8 give {34: 2} for locationId 7 and {34: 3} for 0.
    /// </summary>
    internal Dictionary<int, int> GetCorpActiveSellOrdersByType(int corporationId, long locationId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (locationId > 0)
            {
                command.CommandText = "select TypeId, COUNT(OrderId) from MarketOrders where CorporationId = @corpId and IsBuyOrder = 0 and LocationId = @locId group by TypeId";
            }
            else
            {
                command.CommandText = "select TypeId, COUNT(OrderId) from MarketOrders where CorporationId = @corpId and IsBuyOrder = 0 group by TypeId";
            }

            command.Parameters.AddWithValue("@corpId", corporationId);
            // @locId is bound in both branches; the all-locations query simply does not reference
            // it.
            command.Parameters.AddWithValue("@locId", locationId);

            Dictionary<int, int> result = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                int typeId = r.GetInt32(0);
                // COUNT yields an int in SQL Server Compact, so GetInt32 fits. The group by gives
                // one row per TypeId, so Add never meets a repeated key here.
                int count = r.GetInt32(1);

                result.Add(typeId, count);
            }

            return result;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Works like GetCharacterOrders but reads MarketOrdersHistory, whose extra State column at
    /// index 18 shifts LastUpdated to 19 and the joined names to 20 through 22.
    /// </summary>
    internal List<MarketOrdersModel> GetCharacterHistoricOrders(int characterId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            command.CommandText = "select O.*, T.TypeName, L.Name, R.Name from MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId where O.IssuedBy=@charId";
            command.Parameters.AddWithValue("@charId", characterId);

            List<MarketOrdersModel> orders = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                // State is read as a single byte and cast to OrderState; every index after it is
                // one higher than in the live-order readers.
                MarketOrdersModel order = new()
                {
                    OrderId = r.GetInt64(0),
                    LocationId = r.GetInt64(1),
                    SystemId = r.GetInt32(2),
                    RegionId = r.GetInt32(3),
                    TypeId = r.GetInt32(4),
                    IsBuyOrder = r.GetBoolean(5),
                    Issued = r.GetDateTime(6),
                    Duration = r.GetInt32(7),
                    Range = (RangeEnum)r.GetInt16(8),
                    Price = r.GetDouble(9),
                    MinVolume = r.GetInt32(10),
                    VolumeTotal = r.GetInt32(11),
                    VolumeRemain = r.GetInt32(12),
                    Escrow = r.GetNullableDouble(13),
                    IsCorporation = r.GetNullableBool(14),
                    IssuedBy = r.GetNullableInt(15),
                    WalletDivision = r.GetNullableInt(16),
                    CorporationId = r.GetNullableInt(17),
                    State = (OrderState)r.GetByte(18),
                    LastUpdated = r.GetNullableDate(19),
                    TypeName = r.GetNullableString(20),
                    Location = r.GetNullableString(21),
                    Region = r.GetNullableString(22)
                };

                orders.Add(order);
            }

            return orders;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Corporation counterpart of GetCharacterHistoricOrders, with the issuer's name from
    /// ResolvedNames at index 23.
    /// </summary>
    internal List<MarketOrdersModel> GetCorpHistoricOrders(int corpId)
    {
        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            command.CommandText = "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId=@corpId";
            command.Parameters.AddWithValue("@corpId", corpId);

            List<MarketOrdersModel> orders = [];

            using SqlCeDataReader r = command.ExecuteReader();
            while (r.Read())
            {
                MarketOrdersModel order = new()
                {
                    OrderId = r.GetInt64(0),
                    LocationId = r.GetInt64(1),
                    SystemId = r.GetInt32(2),
                    RegionId = r.GetInt32(3),
                    TypeId = r.GetInt32(4),
                    IsBuyOrder = r.GetBoolean(5),
                    Issued = r.GetDateTime(6),
                    Duration = r.GetInt32(7),
                    Range = (RangeEnum)r.GetInt16(8),
                    Price = r.GetDouble(9),
                    MinVolume = r.GetInt32(10),
                    VolumeTotal = r.GetInt32(11),
                    VolumeRemain = r.GetInt32(12),
                    Escrow = r.GetNullableDouble(13),
                    IsCorporation = r.GetNullableBool(14),
                    IssuedBy = r.GetNullableInt(15),
                    WalletDivision = r.GetNullableInt(16),
                    CorporationId = r.GetNullableInt(17),
                    State = (OrderState)r.GetByte(18),
                    LastUpdated = r.GetNullableDate(19),
                    TypeName = r.GetNullableString(20),
                    Location = r.GetNullableString(21),
                    Region = r.GetNullableString(22),
                    IssuedByName = r.GetNullableString(23)
                };

                orders.Add(order);
            }

            return orders;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Makes this character's rows in MarketOrders match the given list: stored rows issued by
    /// characterId that are absent from the list are deleted, stale matching rows are rewritten,
    /// and remaining orders are written by order id. Every row written gets IssuedBy = characterId
    /// and LastUpdated = lastUpdated. A repeated OrderId in the list makes Dictionary.Add throw
    /// ArgumentException before the database is opened.
    /// </summary>
    internal void UpdateCharacterOrders(List<MarketOrder> orders, int characterId, DateTime lastUpdated)
    {
        // toUpsert holds orders still to be written; each pass removes the ones it has handled, so
        // whatever is left after the seek pass is inserted.
        Dictionary<long, MarketOrder> toUpsert = [];

        // only import corporation orders for IvyTrader or Executive Edition
        if ((CoreState.Get.IsEdition(GalraTecEditions.IvyTrader)) || (CoreState.Get.IsEdition(GalraTecEditions.IvyExecutive)))
        {
            // With either edition active, only orders whose IsCorporation is true are kept; orders
            // with false or no IsCorporation are left out and, if already stored under this
            // character, are deleted by the walk below.
            foreach (MarketOrder order in orders)
            {
                if (order.IsCorporation.HasValue)
                {
                    if (order.IsCorporation.Value)
                    {
                        toUpsert.Add(order.OrderId, order);
                    }
                }
            }
        }
        else
        {
            // Otherwise every order is kept whatever its IsCorporation; an order with a null
            // IsCorporation then throws at the IsCorporation!.Value write.
            foreach (MarketOrder order in orders)
            {
                toUpsert.Add(order.OrderId, order);
            }
        }

        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();

            SqlCeCommand command = connection.CreateCommand();
            // TableDirect opens the MarketOrders table through an index instead of a SQL query.
            // With IDX_Orders_IssuedBy and a Match range on characterId the result set holds only
            // rows whose IssuedBy equals characterId, and Updatable lets the loop rewrite or
            // delete them in place.
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            command.IndexName = "IDX_Orders_IssuedBy";
            command.SetRange(DbRangeOptions.Match, new object[] { characterId }, null);

            using SqlCeResultSet resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable);
            // HasRows guards the first Read and the do-while then visits each row once; a
            // character with no stored rows skips straight to the seek and insert passes.
            if (resultSet.HasRows)
            {
                resultSet.Read();

                do
                {
                    long key = resultSet.GetInt64(0);

                    // A stored row whose OrderId is not in toUpsert is deleted, which drops orders
                    // that no longer appear in the list or were filtered out above.
                    if (toUpsert.TryGetValue(key, out MarketOrder? value))
                    {
                        // update
                        DateTime? lu = resultSet.GetNullableDate(18);
                        // Rewrite only when the stored LastUpdated is null or older: stored 10:00
                        // with lastUpdated 10:05 rewrites the row, stored 10:10 keeps it. Either
                        // way the id leaves toUpsert below, so a newer stored row is neither
                        // rewritten nor inserted.
                        if (!lu.HasValue || lu < lastUpdated)
                        {
                            resultSet.SetInt64(1, value.LocationId);
                            // The null-forgiving .Value reads throw InvalidOperationException if
                            // the order lacks SystemId, RegionId, IsBuyOrder, MinVolume or
                            // IsCorporation. Columns 16 and 17 are not written on this path.
                            resultSet.SetInt32(2, value.SystemId!.Value);
                            resultSet.SetInt32(3, value.RegionId!.Value);
                            resultSet.SetInt32(4, value.TypeId);
                            resultSet.SetBoolean(5, value.IsBuyOrder!.Value);
                            resultSet.SetDateTime(6, value.Issued);
                            resultSet.SetInt32(7, value.Duration);
                            resultSet.SetInt16(8, (short)value.Range);
                            resultSet.SetDouble(9, value.Price);
                            resultSet.SetInt32(10, value.MinVolume!.Value);
                            resultSet.SetInt32(11, value.VolumeTotal);
                            resultSet.SetInt32(12, value.VolumeRemain);
                            resultSet.SetValue(13, value.Escrow.OrDbNull());
                            resultSet.SetBoolean(14, value.IsCorporation!.Value);
                            // IssuedBy comes from the parameter, not from the order.
                            resultSet.SetInt32(15, characterId);
                            resultSet.SetDateTime(18, lastUpdated);
                            resultSet.Update();
                        }

                        toUpsert.Remove(key);
                    }
                    else
                    {
                        // delete
                        resultSet.Delete();
                    }
                } while (resultSet.Read());
            }

            // The index-filtered result set is closed before the same command is pointed at the
            // primary key index, since the next ExecuteResultSet uses the command's current
            // IndexName and range.
            resultSet.Close();

            command.IndexName = "PK_Order_OrderId";
            // Default with null bounds clears the IssuedBy range, so the seek below can reach any
            // row in the table, including rows issued by someone else or by no one.
            command.SetRange(DbRangeOptions.Default, null, null);

            using SqlCeResultSet single = command.ExecuteResultSet(ResultSetOptions.Updatable);

            // update the leftovers
            foreach (MarketOrder item in toUpsert.Values.ToList())
            {
                // The loop runs over a ToList copy because its body removes entries from toUpsert,
                // which would break enumeration of the live Values. Seek positions on the row with
                // this OrderId and Read makes it current; a hit means the order is stored outside
                // this character's range, and it is overwritten without the LastUpdated check,
                // taking IssuedBy = characterId.
                if (single.Seek(DbSeekOptions.FirstEqual, item.OrderId))
                {
                    if (single.Read())
                    {
                        single.SetInt64(1, item.LocationId);
                        single.SetInt32(2, item.SystemId!.Value);
                        single.SetInt32(3, item.RegionId!.Value);
                        single.SetInt32(4, item.TypeId);
                        single.SetBoolean(5, item.IsBuyOrder!.Value);
                        single.SetDateTime(6, item.Issued);
                        single.SetInt32(7, item.Duration);
                        single.SetInt16(8, (short)item.Range);
                        single.SetDouble(9, item.Price);
                        single.SetInt32(10, item.MinVolume!.Value);
                        single.SetInt32(11, item.VolumeTotal);
                        single.SetInt32(12, item.VolumeRemain);
                        single.SetValue(13, item.Escrow.OrDbNull());
                        single.SetBoolean(14, item.IsCorporation!.Value);
                        single.SetInt32(15, characterId);
                        single.SetDateTime(18, lastUpdated);
                        single.Update();

                        // remove the updated item
                        toUpsert.Remove(item.OrderId);
                    }
                }
            }

            // insert the new ones
            foreach (MarketOrder item in toUpsert.Values)
            {
                // Orders the seek did not find become new rows through the same updatable result
                // set. Column 0, the OrderId, is set only here because updates keep the existing
                // key; columns 16 and 17 are left unset.
                SqlCeUpdatableRecord record = single.CreateRecord();
                record.SetInt64(0, item.OrderId);
                record.SetInt64(1, item.LocationId);
                record.SetInt32(2, item.SystemId!.Value);
                record.SetInt32(3, item.RegionId!.Value);
                record.SetInt32(4, item.TypeId);
                record.SetBoolean(5, item.IsBuyOrder!.Value);
                record.SetDateTime(6, item.Issued);
                record.SetInt32(7, item.Duration);
                record.SetInt16(8, (short)item.Range);
                record.SetDouble(9, item.Price);
                record.SetInt32(10, item.MinVolume!.Value);
                record.SetInt32(11, item.VolumeTotal);
                record.SetInt32(12, item.VolumeRemain);
                record.SetValue(13, item.Escrow.OrDbNull());
                record.SetBoolean(14, item.IsCorporation!.Value);
                record.SetInt32(15, characterId);
                record.SetDateTime(18, lastUpdated);
                single.Insert(record);
            }
        }
        finally
        {
            // The connection closes whether the sync finished or threw partway.
            connection.Close();
        }
    }

    /// <summary>
    /// Corporation version of the same three-pass sync, limited to rows whose CorporationId equals
    /// corporationId. No edition filter applies, so every listed order is kept; a repeated OrderId
    /// throws ArgumentException at Add. Written rows get IsCorporation true, IssuedBy and
    /// WalletDivision from the order, and CorporationId from the parameter.
    /// </summary>
    internal void UpdateCorpOrders(List<MarketOrder> orders, int corporationId, DateTime lastUpdated)
    {
        Dictionary<long, MarketOrder> toUpsert = [];

        foreach (MarketOrder order in orders)
        {
            toUpsert.Add(order.OrderId, order);
        }

        using SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();

            SqlCeCommand command = connection.CreateCommand();
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketOrders";
            // IDX_Orders_CorporationId with a Match range restricts the walk to this corporation's
            // rows; any of them missing from the list is deleted.
            command.IndexName = "IDX_Orders_CorporationId";
            command.SetRange(DbRangeOptions.Match, new object[] { corporationId }, null);

            using SqlCeResultSet resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable);
            if (resultSet.HasRows)
            {
                resultSet.Read();

                do
                {
                    long key = resultSet.GetInt64(0);

                    if (toUpsert.TryGetValue(key, out MarketOrder? value))
                    {
                        // update
                        DateTime? lu = resultSet.GetNullableDate(18);
                        // Same freshness rule as the character sync: a null or older stored
                        // LastUpdated is overwritten, a newer one is kept and the id still leaves
                        // toUpsert.
                        if (!lu.HasValue || lu < lastUpdated)
                        {
                            resultSet.SetInt64(1, value.LocationId);
                            resultSet.SetInt32(2, value.SystemId!.Value);
                            resultSet.SetInt32(3, value.RegionId!.Value);
                            resultSet.SetInt32(4, value.TypeId);
                            resultSet.SetBoolean(5, value.IsBuyOrder!.Value);
                            resultSet.SetDateTime(6, value.Issued);
                            resultSet.SetInt32(7, value.Duration);
                            resultSet.SetInt16(8, (short)value.Range);
                            resultSet.SetDouble(9, value.Price);
                            resultSet.SetInt32(10, value.MinVolume!.Value);
                            resultSet.SetInt32(11, value.VolumeTotal);
                            resultSet.SetInt32(12, value.VolumeRemain);
                            resultSet.SetValue(13, value.Escrow.OrDbNull());
                            resultSet.SetBoolean(14, true);
                            // IssuedBy and WalletDivision must be present on the order, or .Value
                            // throws InvalidOperationException. IsCorporation is written true
                            // whatever the order carries.
                            resultSet.SetInt32(15, value.IssuedBy!.Value);
                            resultSet.SetInt32(16, value.WalletDivision!.Value);
                            resultSet.SetInt32(17, corporationId);
                            resultSet.SetDateTime(18, lastUpdated);
                            resultSet.Update();
                        }

                        toUpsert.Remove(key);
                    }
                    else
                    {
                        // delete
                        resultSet.Delete();
                    }
                } while (resultSet.Read());
            }

            // Closed before the command is re-pointed at the primary key index for the seek pass.
            resultSet.Close();

            command.IndexName = "PK_Order_OrderId";
            command.SetRange(DbRangeOptions.Default, null, null);

            using SqlCeResultSet single = command.ExecuteResultSet(ResultSetOptions.Updatable);

            // update the leftovers
            foreach (MarketOrder item in toUpsert.Values.ToList())
            {
                // A hit here is a row with this OrderId outside the corporation's range, such as
                // one inserted by UpdateCharacterOrders without a CorporationId; it is overwritten
                // without the LastUpdated check and moves to corporationId. The loop runs over a
                // ToList copy so the body can remove from toUpsert.
                if (single.Seek(DbSeekOptions.FirstEqual, item.OrderId))
                {
                    if (single.Read())
                    {
                        single.SetInt64(1, item.LocationId);
                        single.SetInt32(2, item.SystemId!.Value);
                        single.SetInt32(3, item.RegionId!.Value);
                        single.SetInt32(4, item.TypeId);
                        single.SetBoolean(5, item.IsBuyOrder!.Value);
                        single.SetDateTime(6, item.Issued);
                        single.SetInt32(7, item.Duration);
                        single.SetInt16(8, (short)item.Range);
                        single.SetDouble(9, item.Price);
                        single.SetInt32(10, item.MinVolume!.Value);
                        single.SetInt32(11, item.VolumeTotal);
                        single.SetInt32(12, item.VolumeRemain);
                        single.SetValue(13, item.Escrow.OrDbNull());
                        single.SetBoolean(14, true);
                        single.SetInt32(15, item.IssuedBy!.Value);
                        single.SetInt32(16, item.WalletDivision!.Value);
                        single.SetInt32(17, corporationId);
                        single.SetDateTime(18, lastUpdated);
                        single.Update();

                        // remove the updated item
                        toUpsert.Remove(item.OrderId);
                    }
                }
            }

            // insert the new ones
            foreach (MarketOrder item in toUpsert.Values)
            {
                // Remaining orders are inserted as new rows, with the OrderId set in column 0 and
                // all three corporation columns filled.
                SqlCeUpdatableRecord record = single.CreateRecord();
                record.SetInt64(0, item.OrderId);
                record.SetInt64(1, item.LocationId);
                record.SetInt32(2, item.SystemId!.Value);
                record.SetInt32(3, item.RegionId!.Value);
                record.SetInt32(4, item.TypeId);
                record.SetBoolean(5, item.IsBuyOrder!.Value);
                record.SetDateTime(6, item.Issued);
                record.SetInt32(7, item.Duration);
                record.SetInt16(8, (short)item.Range);
                record.SetDouble(9, item.Price);
                record.SetInt32(10, item.MinVolume!.Value);
                record.SetInt32(11, item.VolumeTotal);
                record.SetInt32(12, item.VolumeRemain);
                record.SetValue(13, item.Escrow.OrDbNull());
                record.SetBoolean(14, true);
                record.SetInt32(15, item.IssuedBy!.Value);
                record.SetInt32(16, item.WalletDivision!.Value);
                record.SetInt32(17, corporationId);
                record.SetDateTime(18, lastUpdated);
                single.Insert(record);
            }
        }
        finally
        {
            // The connection closes whether the sync finished or threw partway.
            connection.Close();
        }
    }
}
