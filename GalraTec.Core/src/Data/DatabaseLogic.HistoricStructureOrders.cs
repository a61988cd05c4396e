/*
 * Reads and writes market orders in a SQL Server Compact database. The query methods join an order
 * table with the type, location, region and name tables, optionally limit the rows to buy or sell
 * orders, and map each row by column position into a MarketOrdersModel. The current-order queries
 * use MarketOrders and the history queries use MarketOrdersHistory. UpdateStructureOrders and
 * UpdateRegionOrders bring MarketOrders in line with a freshly fetched list: they walk an index
 * range in an updatable result set, refresh matching rows, delete unmatched rows and insert the
 * incoming orders that are left over. Each method opens and closes its own connection from
 * _connectionString, so the only state they share is the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        #region Market Orders

        /// <summary>
        ///     Returns the current market orders of the specified type owned by the specified corporations
        /// </summary>
        /// <returns>A <see cref="List{T}"/> of <see cref="MarketOrdersModel"/></returns>
        internal List<MarketOrdersModel> GetAllCorpOrdersForType(int[] ownerId, int typeId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            // The ids are joined with commas and written straight into the in clause, because only
            // typeId is passed as a parameter. For example, {1001, 1002} becomes "1001,1002" and
            // the filter reads "CorporationId in (1001,1002)".
            string ownerIds = string.Join(',', ownerId);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // Column positions matter here. O.* fills indexes 0 to 18 from MarketOrders, then
                // come the type name at 19, location at 20, region at 21 and issuer name at 22. A
                // left join with no match yields null, so those four columns are read as nullable
                // strings.
                cmd.CommandText =
                    "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId in (" + ownerIds + ") and O.TypeId=@typeId";
                cmd.Parameters.AddWithValue("@typeId", typeId);
                // Buy and Sell each append a filter on IsBuyOrder. Any other OrderType value
                // appends nothing, so both buy and sell orders come back.
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1";
                        break;
                }
                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Mapping by ordinal ties this code to the table's column order, so adding
                        // or reordering a column in MarketOrders shifts every index below. Columns
                        // 0 to 12 use plain getters, while 13 to 18 and the joined names go
                        // through the nullable helpers.
                        MarketOrdersModel order = new()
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
                            Region = reader.GetNullableString(21),
                            Owner = reader.GetNullableString(22)
                        };
                        // Rows are added in the order the reader returns them; no ORDER BY is
                        // given, so callers should not depend on a particular order.
                        retVal.Add(order);
                    }
                }
                return retVal;
            }
            finally
            {
                // Close runs even when the query or the mapping throws, and the using declaration
                // disposes the connection once the method exits.
                conn.Close();
            }
        }

        /// <summary>
        /// Returns historic orders of one type issued by any character listed in UserCharacters.
        /// Unlike the other history queries, it takes no owner list.
        /// </summary>
        internal List<MarketOrdersModel> GetUserHistoricOrdersForType(int typeId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // UserCharacters is listed in the from clause and matched with O.IssuedBy =
                // U.CharacterId, which acts as an inner join. Orders whose issuer is not in
                // UserCharacters are dropped, and U.Name is taken from UserCharacters rather than
                // ResolvedNames.
                cmd.CommandText =
                    "select O.*, T.TypeName, L.Name, R.Name, U.Name from UserCharacters U, MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId where O.IssuedBy = U.CharacterId and O.TypeId=@typeId";
                cmd.Parameters.AddWithValue("@typeId", typeId);
                // The same side filter as the current-order queries: only Buy and Sell narrow the
                // result.
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1";
                        break;
                }
                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // History rows are read with State at index 18 and the joined names at 20
                        // to 23. Index 19 of O.* is not read into the model.
                        MarketOrdersModel order = new()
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
                            Region = reader.GetNullableString(22),
                            Owner = reader.GetNullableString(23)
                        };
                        // Each history row becomes one model, so several snapshots of the same
                        // OrderId come back as separate entries if the table holds them.
                        retVal.Add(order);
                    }
                }
                return retVal;
            }
            finally
            {
                conn.Close();
            }
        }


        /// <summary>
        ///     Returns the historic market orders of the specified type issued by the specified characters
        /// </summary>
        /// <returns>A <see cref="List{T}"/> of <see cref="MarketOrdersModel"/></returns>
        internal List<MarketOrdersModel> GetAllUserHistoricOrdersForType(int[] ownerId, int typeId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            // Character ids are written into the in clause as a comma list and compared with
            // IssuedBy, not CorporationId, which is how this differs from
            // GetAllCorpHistoricOrdersForType.
            string ownerIds = string.Join(',', ownerId);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // U.Name comes from ResolvedNames through a left join on IssuedBy, so an issuer
                // without a resolved name gives a null Owner rather than dropping the row.
                cmd.CommandText =
                     "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.IssuedBy in (" + ownerIds + ") and O.TypeId=@typeId";
                cmd.Parameters.AddWithValue("@typeId", typeId);
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1";
                        break;
                }
                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The same ordinal layout as the other history queries: State at 18 and
                        // names from 20 onward.
                        MarketOrdersModel order = new()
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
                            Region = reader.GetNullableString(22),
                            Owner = reader.GetNullableString(23)
                        };
                        retVal.Add(order);
                    }
                }
                return retVal;
            }
            finally
            {
                // Closing in finally also covers an exception thrown by the reader or by a cast
                // such as the OrderState byte conversion.
                conn.Close();
            }
        }

        /// <summary>
        ///     Returns the historic market orders of the specified type owned by the specified corporation
        /// </summary>
        /// <returns>A <see cref="List{T}"/> of <see cref="MarketOrdersModel"/></returns>
        internal List<MarketOrdersModel> GetCorpHistoricOrdersForType(int corporationId, int typeId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // Unlike the array-based queries, both the corporation and the type are bound as
                // parameters, so this query takes exactly one corporation.
                cmd.CommandText =
                    "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId = @corpId and O.TypeId=@typeId";
                cmd.Parameters.AddWithValue("@typeId", typeId);
                // SQL Server Compact binds named parameters by name, so adding @corpId after
                // @typeId does not need to follow their order in the text.
                cmd.Parameters.AddWithValue("@corpId", corporationId);
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1";
                        break;
                }
                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MarketOrdersModel order = new()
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
                            Region = reader.GetNullableString(22),
                            Owner = reader.GetNullableString(23)
                        };
                        retVal.Add(order);
                    }
                }
                return retVal;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        ///     Returns the historic market orders of the specified type owned by the specified corporations
        /// </summary>
        /// <returns>A <see cref="List{T}"/> of <see cref="MarketOrdersModel"/></returns>
        internal List<MarketOrdersModel> GetAllCorpHistoricOrdersForType(int[] ownerId, int typeId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            // Corporation ids are concatenated into the in clause in the same way as in
            // GetAllCorpOrdersForType, but the rows come from MarketOrdersHistory.
            string ownerIds = string.Join(',', ownerId);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // This query differs from GetCorpHistoricOrdersForType only in using an in list
                // instead of the single @corpId parameter.
                cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrdersHistory O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId in (" + ownerIds + ") and O.TypeId=@typeId";
                cmd.Parameters.AddWithValue("@typeId", typeId);
                switch (orderType)
                {
                    case OrderType.Buy:
                        cmd.CommandText += " and O.IsBuyOrder = 1";
                        break;
                    case OrderType.Sell:
                        cmd.CommandText += " and O.IsBuyOrder != 1";
                        break;
                }
                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The mapping is the same as in the other history readers, so any change
                        // to the MarketOrdersHistory layout must be repeated in each of them.
                        MarketOrdersModel order = new()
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
                            Region = reader.GetNullableString(22),
                            Owner = reader.GetNullableString(23)
                        };
                        retVal.Add(order);
                    }
                }
                return retVal;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Syncs the stored orders for one structure with the given list in a single pass over
        /// MarketOrders. Rows are matched by OrderId: matches are refreshed if older, unmatched
        /// rows are deleted, and incoming orders not found are inserted. Every written row is
        /// stamped with lastUpdated.
        /// </summary>
        internal void UpdateStructureOrders(long structureId, int regionId, int solarSystemId, List<MarketOrder> orders, DateTime lastUpdated)
        {
            // Keying by OrderId lets each stored row find its incoming order in constant time.
            // TryAdd keeps the first of any duplicate ids and drops the rest.
            Dictionary<long, MarketOrder> ordersToAddAndOrUpdate = new();
            foreach (MarketOrder order in orders)
            {
                ordersToAddAndOrUpdate.TryAdd(order.OrderId, order);
            }
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // TableDirect with IndexName and SetRange opens MarketOrders through
                // IDX_Orders_LocationId, limited to rows whose LocationId equals structureId,
                // without any SQL text.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketOrders";
                // ReSharper disable once StringLiteralTypo
                cmd.IndexName = "IDX_Orders_LocationId";
                cmd.SetRange(DbRangeOptions.Match, new object[] { structureId }, null);

                // An updatable result set lets Update, Delete and Insert act directly on the rows
                // being scanned.
                using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // HasRows guards the do-while, whose body expects a current row; the first
                    // Read positions it on that row.
                    if (resultSet.HasRows)
                    {
                        resultSet.Read();
                        do
                        {
                            long orderId = resultSet.GetInt64(0);
                            if (ordersToAddAndOrUpdate.TryGetValue(orderId, out MarketOrder order))
                            {
                                // Column 18 holds the time of the last sync. For example, if the
                                // stored value is 10:00 and lastUpdated is 10:05, the row is
                                // overwritten. If the stored value is 10:05 and lastUpdated is
                                // 10:00, the row is left as it is, so an older snapshot does not
                                // overwrite a newer one.
                                DateTime? lastUpdatedExisting = resultSet.GetNullableDate(18);
                                if (lastUpdatedExisting is null || lastUpdatedExisting < lastUpdated)
                                {
                                    // since this order already exists we can mark the order as updated
                                    // and update the record
                                    resultSet.SetInt64(1, order.LocationId);
                                    // System and region come from the method's parameters, not
                                    // from the incoming order.
                                    resultSet.SetInt32(2, solarSystemId);
                                    resultSet.SetInt32(3, regionId);
                                    resultSet.SetInt32(4, order.TypeId);
                                    // The `!.Value` here and on MinVolume throws
                                    // InvalidOperationException when the value is null, which ends
                                    // the method at that row.
                                    resultSet.SetBoolean(5, order.IsBuyOrder!.Value);
                                    resultSet.SetDateTime(6, order.Issued);
                                    resultSet.SetInt32(7, order.Duration);
                                    resultSet.SetInt16(8, (short)order.Range);
                                    resultSet.SetDouble(9, order.Price);
                                    resultSet.SetInt32(10, order.MinVolume!.Value);
                                    resultSet.SetInt32(11, order.VolumeTotal);
                                    resultSet.SetInt32(12, order.VolumeRemain);
                                    // Columns 13 to 17 (escrow through corporation) are not
                                    // written on update, so whatever they held is kept.
                                    resultSet.SetDateTime(18, lastUpdated);
                                    resultSet.Update();
                                }
                                // The id is removed even when the stored copy was newer and not
                                // overwritten, so the insert loop below does not add it a second
                                // time.
                                ordersToAddAndOrUpdate.Remove(orderId);
                            }
                            else
                            {
                                // Any stored row at this structure that is missing from the
                                // incoming list is deleted. An empty list therefore removes every
                                // row at the structure.
                                resultSet.Delete();
                            }
                        } while (resultSet.Read());
                    }

                    // what is left in the orders are orders which didn't previously exist in the database
                    // and those orders should be inserted
                    foreach (MarketOrder order in ordersToAddAndOrUpdate.Values)
                    {
                        // New records are added through the same result set after the scan, so
                        // they are not visited by the loop above.
                        SqlCeUpdatableRecord record = resultSet.CreateRecord();
                        record.SetInt64(0, order.OrderId);
                        record.SetInt64(1, order.LocationId);
                        record.SetInt32(2, solarSystemId);
                        record.SetInt32(3, regionId);
                        record.SetInt32(4, order.TypeId);
                        record.SetBoolean(5, order.IsBuyOrder!.Value);
                        record.SetDateTime(6, order.Issued);
                        record.SetInt32(7, order.Duration);
                        record.SetInt16(8, (short)order.Range);
                        record.SetDouble(9, order.Price);
                        record.SetInt32(10, order.MinVolume!.Value);
                        record.SetInt32(11, order.VolumeTotal);
                        record.SetInt32(12, order.VolumeRemain);
                        // Columns 13 to 17, including IssuedBy at 15, are not set on insert.
                        record.SetDateTime(18, lastUpdated);
                        resultSet.Insert(record);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes the rows at the given structure whose IssuedBy is null and returns the
        /// affected-row count from ExecuteNonQuery. Rows with an issuer are kept.
        /// </summary>
        internal int RemoveStructureOrders(long structureId)
        {
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = "delete from MarketOrders where LocationId = @structureId and IssuedBy is null";
                cmd.Parameters.AddWithValue("@structureId", structureId);
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Works like UpdateStructureOrders but scans by region through IDX_Orders_RegionId. The
        /// system id is taken from each order instead of from a parameter, and some unmatched rows
        /// are kept or skipped instead of deleted.
        /// </summary>
        internal void UpdateRegionOrders(int regionId, List<MarketOrder> orders, DateTime lastUpdated)
        {
            // Duplicate OrderIds in the input keep only their first occurrence, as in the
            // structure sync.
            Dictionary<long, MarketOrder> ordersToAddAndOrUpdate = new();
            foreach (MarketOrder order in orders)
            {
                ordersToAddAndOrUpdate.TryAdd(order.OrderId, order);
            }
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketOrders";
                // ReSharper disable once StringLiteralTypo
                cmd.IndexName = "IDX_Orders_RegionId";
                // The Match range limits the scan to rows whose RegionId equals regionId, so
                // orders stored under other regions are not touched.
                cmd.SetRange(DbRangeOptions.Match, new object[] { regionId }, null);

                using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (resultSet.HasRows)
                    {
                        resultSet.Read();
                        do
                        {
                            long orderId = resultSet.GetInt64(0);
                            if (ordersToAddAndOrUpdate.TryGetValue(orderId, out MarketOrder order))
                            {
                                DateTime? lastUpdatedExisting = resultSet.GetNullableDate(18);
                                if (lastUpdatedExisting is null || lastUpdatedExisting < lastUpdated)
                                {
                                    // since this order already exists we can mark the order as updated
                                    // and update the record
                                    resultSet.SetInt64(1, order.LocationId);
                                    // SystemId must be non-null on every incoming order, because
                                    // `!.Value` throws otherwise, both here and on insert.
                                    resultSet.SetInt32(2, order.SystemId!.Value);
                                    resultSet.SetInt32(3, regionId);
                                    resultSet.SetInt32(4, order.TypeId);
                                    resultSet.SetBoolean(5, order.IsBuyOrder!.Value);
                                    resultSet.SetDateTime(6, order.Issued);
                                    resultSet.SetInt32(7, order.Duration);
                                    resultSet.SetInt16(8, (short)order.Range);
                                    resultSet.SetDouble(9, order.Price);
                                    resultSet.SetInt32(10, order.MinVolume!.Value);
                                    resultSet.SetInt32(11, order.VolumeTotal);
                                    resultSet.SetInt32(12, order.VolumeRemain);
                                    resultSet.SetDateTime(18, lastUpdated);
                                    resultSet.Update();
                                }
                                // The removal happens whether or not the row was overwritten,
                                // which keeps matched orders out of the insert loop.
                                ordersToAddAndOrUpdate.Remove(orderId);
                            }
                            else
                            {

                                // An unmatched row is left in place when its LocationId is greater
                                // than int.MaxValue and it is either a sell order or has a
                                // negative Range value. Every other unmatched row is deleted.
                                if (resultSet.GetInt64(1) > int.MaxValue && (!resultSet.GetBoolean(5) || resultSet.GetInt16(8) < 0))
                                {
                                    // Inside a do-while, continue jumps to the while condition, so
                                    // Read still advances to the next row.
                                    continue;
                                }

                                try
                                {
                                    // A delete that fails with the native error code named in the
                                    // filter leaves that row in place and the scan continues. Any
                                    // other SqlCeException propagates and ends the sync.
                                    resultSet.Delete();
                                }
                                // ignore locked order records
                                catch (SqlCeException e) when (e.Errors.Cast<SqlCeError>().Any(e => e.NativeError == 25161))
                                { }
                            }
                        } while (resultSet.Read());
                    }

                    // what is left in the orders are orders which didn't previously exist in the database
                    // and those orders should be inserted
                    foreach (MarketOrder order in ordersToAddAndOrUpdate.Values)
                    {
                        // The remaining dictionary entries are orders not found in this region's
                        // rows, so they are inserted with the region parameter and their own
                        // SystemId.
                        SqlCeUpdatableRecord record = resultSet.CreateRecord();
                        record.SetInt64(0, order.OrderId);
                        record.SetInt64(1, order.LocationId);
                        record.SetInt32(2, order.SystemId!.Value);
                        record.SetInt32(3, regionId);
                        record.SetInt32(4, order.TypeId);
                        record.SetBoolean(5, order.IsBuyOrder!.Value);
                        record.SetDateTime(6, order.Issued);
                        record.SetInt32(7, order.Duration);
                        record.SetInt16(8, (short)order.Range);
                        record.SetDouble(9, order.Price);
                        record.SetInt32(10, order.MinVolume!.Value);
                        record.SetInt32(11, order.VolumeTotal);
                        record.SetInt32(12, order.VolumeRemain);
                        // Like the update branch, this stamps lastUpdated into column 18, which
                        // later syncs compare against.
                        record.SetDateTime(18, lastUpdated);
                        resultSet.Insert(record);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        ///     Returns the market orders of the specified type and side at the specified market
        /// </summary>
        /// <returns>A <see cref="List{T}"/> of <see cref="MarketOrdersModel"/></returns>
        internal List<MarketOrdersModel> GetMarketOrdersForType(int typeId, long marketId, OrderType orderType)
        {
            using SqlCeConnection conn = new(_connectionString);
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // TableDirect reads MarketOrders through IDX_Orders_TypeLocationBuyOrder, whose
                // key order is type, location, then buy flag.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketOrders";
                cmd.IndexName = "IDX_Orders_TypeLocationBuyOrder";
                // The start and end keys are the same, which confines the reader to rows matching
                // all three values. Buy maps to 1 and every other OrderType maps to 0, so anything
                // that is not Buy returns only non-buy rows.
                cmd.SetRange(DbRangeOptions.Default,
                    new object[] { typeId, marketId, orderType == OrderType.Buy ? 1 : 0 },
                    new object[] { typeId, marketId, orderType == OrderType.Buy ? 1 : 0 });

                List<MarketOrdersModel> retVal = new();
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only columns 0 to 12 are read, because this scan has no joins. The
                        // nullable fields, State and the name properties are left unset.
                        MarketOrdersModel order = new()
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
                            VolumeRemain = reader.GetInt32(12)
                        };
                        retVal.Add(order);
                    }
                }
                // An empty list is returned when no row matches the three keys.
                return retVal;
            }
            finally
            {
                conn.Close();
            }
        }

        #endregion
    }
}
