/*
 * Reads and writes contract item rows in a SQL Server Compact database and builds aggregate
 * figures over completed contracts for a corporation. Each method opens its own connection from
 * _connectionString and closes it in a finally block, so no connection or transaction is shared
 * between calls. StoreContractItems inserts item rows without setting a price, and
 * UpdateContractItemPrices sets it later. The two id-list queries find contracts that still lack
 * items or item prices. The volume and average-price queries count only items whose estimated
 * price is above zero. The Pivot methods group contracts or their items by start location, issuer
 * or item type over a half-open date range, keeping only contracts with Type=1 (or Type=3 for
 * couriers) and Status=4.
 */
using System.Data.Common;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{

    internal partial class DatabaseLogic
    {
        /// <summary>
        /// Returns ids of contracts that have no ContractItems rows at all and involve the
        /// corporation as acceptor, as assignee, or as issuer when the contract was issued for the
        /// corporation. The NOT EXISTS subquery drops any contract with even one stored item, so an
        /// empty list means every matching contract already has items.
        /// </summary>
        internal List<int> GetCorpContractsWithMissingContent(int corporationId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "SELECT t1.ContractId FROM Contracts t1 WHERE NOT EXISTS(SELECT t2.ContractId FROM ContractItems t2 WHERE t1.ContractId = t2.ContractId) AND ((t1.IssuerCorporationId=@id AND t1.ForCorporation=1) OR t1.AcceptorId=@id OR t1.AssigneeId=@id)";
                command.Parameters.AddWithValue("@id", corporationId);

                List<int> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Ordinal 0 is read as int, so ContractId must be an int column for this to
                    // succeed.
                    int index = reader.GetInt32(0);
                    result.Add(index);
                }
                return result;
            }
            finally
            {
                // Closing in finally runs even when the query or reader throws; the using
                // declaration then disposes the connection as well.
                connection.Close();
            }
        }

        /// <summary>
        /// Inserts the given items under contractId, seeking on the PK_ContractItems index instead
        /// of running SQL. An item whose RecordId is already stored is skipped, not updated, so
        /// calling this twice with the same list adds nothing the second time. EstimatedUnitPrice
        /// at ordinal 7 is never set here; only UpdateContractItemPrices writes it.
        /// </summary>
        internal void StoreContractItems(List<ContractItem> itemList, int contractId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                // TableDirect opens the table itself, and IndexName must be set before
                // ExecuteResultSet so that Seek can use that index.
                command.CommandType = System.Data.CommandType.TableDirect;
                command.CommandText = "ContractItems";
                command.IndexName = "PK_ContractItems";

                using SqlCeResultSet results = command.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (ContractItem item in itemList)
                {
                    // FirstEqual positions on the first row whose key equals RecordId and reports
                    // whether such a row was found.
                    bool exists = results.Seek(DbSeekOptions.FirstEqual, item.RecordId);

                    if (!exists)
                    {
                        SqlCeUpdatableRecord record = results.CreateRecord();
                        // Ordinals follow the column order of ContractItems, which
                        // GetContractItems reads back with the same numbers: 0 RecordId, 1
                        // ContractId, 2 IsIncluded, 3 TypeId, 4 IsSingleton, 5 Quantity, 6
                        // RawQuantity.
                        record.SetInt64(0, item.RecordId);
                        record.SetInt32(1, contractId);
                        record.SetBoolean(2, item.IsIncluded);
                        record.SetInt32(3, item.TypeId);
                        record.SetBoolean(4, item.IsSingleton);
                        record.SetInt32(5, item.Quantity);
                        record.SetValue(6, item.RawQuantity.OrDbNull());
                        results.Insert(record);
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Loads every item of one contract together with its type name. Ordinals 0 to 7 depend on
        /// t1.* returning the ContractItems columns in table order; ContractId at ordinal 1 is not
        /// read. TypeName comes last at ordinal 8 and is null when the TypeId has no row in Types,
        /// because of the left join. An unknown contract id gives an empty list.
        /// </summary>
        internal List<ContractItemModel> GetContractItems(int contractId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select t1.*, t2.TypeName as Name from ContractItems t1 left join Types t2 on t2.TypeId = t1.TypeId where t1.ContractId=@id";
                command.Parameters.AddWithValue("@id", contractId);

                List<ContractItemModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // RawQuantity and EstimatedUnitPrice may be null; the price stays null until
                    // UpdateContractItemPrices has written it for this item.
                    ContractItemModel record = new()
                    {
                        RecordId = reader.GetInt64(0),
                        IsIncluded = reader.GetBoolean(2),
                        TypeId = reader.GetInt32(3),
                        IsSingleton = reader.GetBoolean(4),
                        Quantity = reader.GetInt32(5),
                        RawQuantity = reader.GetNullableInt(6),
                        EstimatedUnitPrice = reader.GetNullableDouble(7),
                        TypeName = reader.GetNullableString(8),
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Sums the quantity of one item type in completed contracts with DateCompleted strictly
        /// after fromDate. When buy is true it counts contracts the corporation accepted; otherwise
        /// it counts contracts the corporation issued for itself. Only items with
        /// EstimatedUnitPrice above zero count, so this total covers the same rows as
        /// GetCorpContractAvgUnitPrice.
        /// </summary>
        internal long GetCorpContractTradeVolume(int typeId, int corpId, bool buy, DateTime fromDate)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                if (buy)
                {
                    // The conditions on CI in the WHERE clause drop rows that have no item, so the
                    // left join acts as an inner join here. Quantity is cast to BIGINT before
                    // summing so that totals beyond the int range do not overflow.
                    command.CommandText = "select SUM(CAST(CI.Quantity as BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.AcceptorId=@corpId and Type=1 and Status=4 and DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }
                else
                {
                    command.CommandText = "select SUM(CAST(CI.Quantity as BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.IssuerCorporationId=@corpId and C.ForCorporation=1 and C.Type=1 and C.Status=4 and C.DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }

                command.Parameters.AddWithValue("@corpId", corpId);
                command.Parameters.AddWithValue("@date", fromDate);
                command.Parameters.AddWithValue("@typeId", typeId);
                object returnedValue = command.ExecuteScalar();
                // SUM over no matching rows yields NULL, which arrives as DBNull and is returned
                // as 0, so a result of 0 also covers the case of no trades.
                return returnedValue is DBNull ? 0 : (long)returnedValue;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns ids of Type=1 contracts where the corporation is assignee, or issuer for the
        /// corporation, and at least one stored item has no EstimatedUnitPrice. The check that
        /// RecordId is not null leaves out contracts with no items, which
        /// GetCorpContractsWithMissingContent finds instead. GROUP BY lists each contract once,
        /// however many of its items lack a price.
        /// </summary>
        internal List<int> GetCorpContractIdsWithMissingItemPrices(int corporationId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "SELECT t1.ContractId FROM Contracts t1 LEFT JOIN ContractItems t2 on t2.ContractId = t1.ContractId WHERE (t1.AssigneeId=@corp OR (t1.IssuerCorporationId=@corp AND t1.ForCorporation=1)) and Type=1 AND t2.RecordId is not null and t2.EstimatedUnitPrice is null GROUP BY t1.ContractId";
                command.Parameters.AddWithValue("@corp", corporationId);

                List<int> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int index = reader.GetInt32(0);
                    result.Add(index);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Writes EstimatedUnitPrice at ordinal 7 for items already stored, finding each by seeking
        /// PK_ContractItems on RecordId. Items that are not in the table are skipped without error.
        /// The row is chosen by RecordId alone; contractId takes no part in the lookup.
        /// </summary>
        internal void UpdateContractItemPrices(List<ContractItemModel> itemList, int contractId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                command.CommandType = System.Data.CommandType.TableDirect;
                command.CommandText = "ContractItems";
                command.IndexName = "PK_ContractItems";

                using SqlCeResultSet results = command.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (ContractItemModel item in itemList)
                {
                    bool exists = results.Seek(DbSeekOptions.FirstEqual, item.RecordId);

                    if (exists)
                    {
                        // Seek only positions the cursor; Read loads that row so that SetDouble
                        // and Update act on it.
                        if (results.Read())
                        {
                            // Every item passed in must carry a price: a null EstimatedUnitPrice
                            // makes .Value throw InvalidOperationException, and the finally block
                            // then closes the connection.
                            results.SetDouble(7, item.EstimatedUnitPrice!.Value);
                            results.Update();
                        }
                    }
                }
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the quantity-weighted average unit price of one item type over the same rows
        /// that GetCorpContractTradeVolume counts. For example, 10 units at 5.00 and 30 units at
        /// 7.00 give (50 + 210) / 40 = 6.50. Each price is cast to numeric(38, 2) first, so it is
        /// rounded to two decimals before weighting.
        /// </summary>
        internal double GetCorpContractAvgUnitPrice(int typeId, int corpId, bool buy, DateTime fromDate)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                if (buy)
                {
                    command.CommandText = "select SUM(CI.Quantity * CAST(CI.EstimatedUnitPrice AS numeric(38, 2))) / SUM(CAST(CI.Quantity AS BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.AcceptorId=@corpId and Type=1 and Status=4 and DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }
                else
                {
                    command.CommandText = "select SUM(CI.Quantity * CAST(CI.EstimatedUnitPrice AS numeric(38, 2))) / SUM(CAST(CI.Quantity AS BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.IssuerCorporationId=@corpId and C.ForCorporation=1 and C.Type=1 and C.Status=4 and C.DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }
                command.Parameters.AddWithValue("@corpId", corpId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@date", fromDate);
                object returnedValue = command.ExecuteScalar();
                // The division yields a decimal, so the boxed value is unboxed as decimal before
                // it is converted to double. No matching rows give NULL, which is returned as 0.0.
                return returnedValue is DBNull ? 0.0 :  (double) (decimal) returnedValue;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns separately the numerator and denominator that GetCorpContractAvgUnitPrice
        /// divides, over the same filtered rows; their ratio is that average. For 10 units at 5.00
        /// and 30 units at 7.00 it returns (260.0, 40).
        /// </summary>
        internal (double TotalValue, long Quantity) GetCorpContractItemValueQuantity(int typeId, int corpId, bool buy, DateTime fromDate)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();

                SqlCeCommand command = connection.CreateCommand();
                if (buy)
                {
                    command.CommandText = "select SUM(CI.Quantity * CAST(CI.EstimatedUnitPrice AS numeric(38, 2))), SUM(CAST(CI.Quantity AS BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.AcceptorId=@corpId and Type=1 and Status=4 and DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }
                else
                {
                    command.CommandText = "select SUM(CI.Quantity * CAST(CI.EstimatedUnitPrice AS numeric(38, 2))), SUM(CAST(CI.Quantity AS BIGINT)) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.IssuerCorporationId=@corpId and C.ForCorporation=1 and C.Type=1 and C.Status=4 and C.DateCompleted>@date and CI.TypeId=@typeId and CI.EstimatedUnitPrice > 0";
                }
                command.Parameters.AddWithValue("@corpId", corpId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@date", fromDate);

                using SqlCeDataReader reader = command.ExecuteReader();
                double value = 0.0;
                long vol = 0;
                // An aggregate query returns one row even when nothing matches, with both sums
                // NULL. Both sums come from the same priced rows, so checking column 0 alone is
                // enough, and in that case the result stays (0.0, 0).
                if (reader.Read() && !reader.IsDBNull(0))
                {
                    // The value sum is numeric and is read as decimal and then converted to
                    // double; the quantity sum is BIGINT and is read as long.
                    value = (double)reader.GetDecimal(0);
                    vol = reader.GetInt64(1);
                }

                return (value, vol);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Lists the distinct start locations of completed Type=1 contracts that the given acceptor
        /// took. The comma join is an inner join, so a start location with no Locations row is not
        /// listed. When Name is null, only LocationId is filled and the other fields keep their
        /// defaults.
        /// </summary>
        internal List<LocationModel> GetBuyContractLocations(int acceptorId)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select distinct L.LocationId, L.Name, L.LocationType, L.SystemId from Locations L, Contracts C where L.LocationId = C.StartLocationId and C.AcceptorId=@buyer and C.Type=1 and C.Status=4";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                List<LocationModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    LocationModel record = new()
                    {
                        LocationId = reader.GetInt64(0),
                    };
                    if (!reader.IsDBNull(1))
                    {
                        record.Name = reader.GetString(1);
                        // LocationType is stored as a byte and cast straight to LocationModelType.
                        record.LocationModelType = (LocationModelType)reader.GetByte(2);
                        record.SystemId = reader.GetInt32(3);
                    }
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Totals Price and Volume per start location for completed Type=1 contracts the acceptor
        /// took with DateCompleted in [from, to). Because the range is half-open, adjacent ranges
        /// never count a contract twice. Id holds the location id, and both sums are read as
        /// double.
        /// </summary>
        internal List<ContractPivotModel> GetBuyContractsPivotLocation(int acceptorId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select C.StartLocationId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C where C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.StartLocationId";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt64(0),
                        Price = reader.GetDouble(1),
                        Volume = reader.GetDouble(2)
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Uses the same grouping by start location for completed Type=3 contracts issued by the
        /// corporation. Reward goes into Price and the row count into Quantity, so three contracts
        /// each rewarding 1000 at one location give Price 3000 and Quantity 3.
        /// </summary>
        internal List<ContractPivotModel> GetCourierContractsPivotSource(int issuerId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select C.StartLocationId, SUM(C.Reward) as Reward, COUNT(C.StartLocationId) as Count, SUM(C.Volume) as Volume from Contracts C where C.IssuerCorporationId=@issuer and C.Type=3 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.StartLocationId";
                command.Parameters.AddWithValue("@issuer", issuerId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt64(0),
                        Price = reader.GetDouble(1),
                        Quantity = reader.GetInt32(2),
                        Volume = reader.GetDouble(3),
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Splits the acceptor's completed Type=1 contracts by start location and issuer in two
        /// passes. The first pass groups contracts with ForCorporation=0 by IssuerId; the second
        /// groups contracts with ForCorporation=1 by IssuerCorporationId. Both passes add to one
        /// list with the issuer in SecondaryId, and no field in a record tells which kind of id it
        /// holds.
        /// </summary>
        internal List<ContractPivotModel> GetBuyContractsPivotLocationClient(int acceptorId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select C.StartLocationId, C.IssuerId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C where C.ForCorporation=0 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.StartLocationId, C.IssuerId";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt64(0),
                        SecondaryId = reader.GetInt32(1),
                        Price = reader.GetDouble(2),
                        Volume = reader.GetDouble(3)
                    };
                    result.Add(record);
                }
                // Changing only CommandText keeps @buyer, @from and @to on the command, so the
                // same values apply to the second query.
                command.CommandText = "select C.StartLocationId, C.IssuerCorporationId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C where C.ForCorporation=1 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.StartLocationId, C.IssuerCorporationId";
                using SqlCeDataReader reader2 = command.ExecuteReader();
                while (reader2.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader2.GetInt64(0),
                        SecondaryId = reader2.GetInt32(1),
                        Price = reader2.GetDouble(2),
                        Volume = reader2.GetDouble(3)
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Works like GetBuyContractsPivotLocationClient but without the location: it totals per
        /// issuer with the issuer id in Id. Issuers of ForCorporation=0 contracts come first, then
        /// issuing corporations of ForCorporation=1 contracts. An id value that appears in both
        /// passes produces two separate records.
        /// </summary>
        internal List<ContractPivotModel> GetBuyContractsPivotClient(int acceptorId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select C.IssuerId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C where C.ForCorporation=0 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.IssuerId";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt32(0),
                        Price = reader.GetDouble(1),
                        Volume = reader.GetDouble(2)
                    };
                    result.Add(record);
                }
                command.CommandText = "select C.IssuerCorporationId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C where C.ForCorporation=1 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to group by C.IssuerCorporationId";
                using SqlCeDataReader reader2 = command.ExecuteReader();
                while (reader2.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader2.GetInt32(0),
                        Price = reader2.GetDouble(1),
                        Volume = reader2.GetDouble(2)
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Totals the acceptor's completed Type=1 contracts in [from, to) per item type, taking the
        /// type name, group and per-unit volumes from Types.
        /// </summary>
        internal List<ContractPivotModel> GetBuyContractsPivotItemType(int acceptorId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // No "EstimatedUnitPrice > 0" filter here, so items with a NULL price add to
                // Quantity but not to Price. A type whose items are all unpriced gets Price 0.
                // "CI.TypeId is not null" removes contracts without items that the left join would
                // otherwise keep. Quantity is summed as numeric(38,2) and truncated back to long.
                // Volume takes the assembled volume of singletons and the packaged volume of the
                // rest, as the assets do; a type without a packaged volume adds nothing.
                command.CommandText = "select CI.TypeId, T.TypeName, SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))), T.GroupId, SUM(CASE WHEN CI.IsSingleton = 1 THEN T.Volume ELSE T.PackagedVolume END * CI.Quantity) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId left join Types T on T.TypeId = CI.TypeId where C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null group by CI.TypeId, T.TypeName, T.GroupId";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // GetValueOrDefault turns NULL sums into 0, and a type missing from Types gets
                    // a null Name and TypeGroupId 0. The decimal Price is converted to double.
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt32(0),
                        Name = reader.GetNullableString(1),
                        Price = (double)reader.GetNullableDecimal(2).GetValueOrDefault(),
                        Quantity = (long)reader.GetNullableDecimal(3).GetValueOrDefault(),
                        TypeGroupId = reader.GetNullableInt(4).GetValueOrDefault(),
                        Volume = reader.GetNullableDouble(5).GetValueOrDefault()
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Totals per item type and issuer in the same two passes as
        /// GetBuyContractsPivotLocationClient: IssuerId for ForCorporation=0 contracts, then
        /// IssuerCorporationId for ForCorporation=1 contracts. Types is not joined, so no name,
        /// group or volume is filled. As in GetBuyContractsPivotItemType, an unpriced item adds to
        /// Quantity but not to Price.
        /// </summary>
        internal List<ContractPivotModel> GetBuyContractsPivotItemTypeClient(int acceptorId, DateTime from, DateTime to)
        {
            using SqlCeConnection connection = new(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select CI.TypeId, C.IssuerId, SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.ForCorporation=0 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null group by CI.TypeId, C.IssuerId";
                command.Parameters.AddWithValue("@buyer", acceptorId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                List<ContractPivotModel> result = [];
                using SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader.GetInt32(0),
                        SecondaryId = reader.GetInt32(1),
                        Price = (double)reader.GetNullableDecimal(2).GetValueOrDefault(),
                        Quantity = (long)reader.GetNullableDecimal(3).GetValueOrDefault(),
                    };
                    result.Add(record);
                }
                // Runs the same query for contracts issued for a corporation; the parameters carry
                // over from the first pass, and Id is the item type while SecondaryId is the
                // issuing corporation.
                command.CommandText = "select CI.TypeId, C.IssuerCorporationId, SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) from Contracts C left join ContractItems CI on CI.ContractId = C.ContractId where C.ForCorporation=1 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null group by CI.TypeId, C.IssuerCorporationId";
                using SqlCeDataReader reader2 = command.ExecuteReader();
                while (reader2.Read())
                {
                    ContractPivotModel record = new()
                    {
                        Id = reader2.GetInt32(0),
                        SecondaryId = reader2.GetInt32(1),
                        Price = (double)reader2.GetNullableDecimal(2).GetValueOrDefault(),
                        Quantity = (long)reader2.GetNullableDecimal(3).GetValueOrDefault(),
                    };
                    result.Add(record);
                }
                return result;
            }
            finally
            {
                connection.Close();
            }
        }
    }
}
