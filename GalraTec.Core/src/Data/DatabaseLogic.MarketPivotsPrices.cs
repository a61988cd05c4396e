/*
 * Reads and writes the market data in a SQL Server Compact database: it totals order history and
 * wallet transactions into per-trader or per-type pivot rows, reports open sell supply, and keeps
 * the MarketPrices and MarketStatistics tables. Each public method opens its own connection from
 * _connectionString and disposes it before returning, so calls share no state and need no order
 * among themselves. SetupMarketStatisticsTable is the exception: it works on a connection the
 * caller has already opened. MarketPrices and MarketStatistics are read and written through their
 * primary-key indexes in TableDirect mode, while the pivots, the supply query and the historic
 * min/max/count queries use SQL text with parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Data;

namespace GalraTec.Core.Data
{
    partial class DatabaseLogic
    {
        /// <summary>
        /// Returns a data set of completed market orders that were
        /// updated within a set period of time, grouped by trader.
        /// </summary>
        /// <param name="buy">Buy or Sell orders</param>
        /// <returns>A collection of order totals per trader</returns>
        internal List<MarketTransPivotModel> GetOrdersCompletedPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            // The connection is opened here and disposed when the using block ends, after the
            // reader has been read to the end.
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // Corporate mode matches every order of the corporation on CorporationId, so the
                // grouping yields one row per issuing character. Personal mode matches IssuedBy,
                // so it yields at most one row.
                if (corporate)
                {
                    // Only fully filled orders are counted (VolumeRemain = 0), so VolumeTotal is
                    // the traded volume. Price is cast to numeric so the product stays decimal:
                    // Price 10.50 and VolumeTotal 3 add 31.50 to Amount. The window on LastUpdated
                    // is half-open, from inclusive and to exclusive.
                    cmd.CommandText =
                        "select M.IssuedBy, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.CorporationId=@owner and M.IsBuyOrder=@buy and M.Duration>0 " +
                        "and M.LastUpdated>=@from and M.LastUpdated<@to and M.State=2 " +
                        "and M.VolumeRemain = 0 " +
                        "group by M.IssuedBy";
                }
                else
                {
                    cmd.CommandText =
                        "select M.IssuedBy, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.IssuedBy=@owner and M.IsBuyOrder=@buy and M.Duration>0 " +
                        "and M.LastUpdated>=@from and M.LastUpdated<@to and M.State=2 " +
                        "and M.VolumeRemain = 0 " +
                        "group by M.IssuedBy";
                }
                cmd.Parameters.AddWithValue("@owner", ownerId);
                // The flag is passed as 1 or 0 to match the IsBuyOrder column.
                cmd.Parameters.AddWithValue("@buy", buy ? 1 : 0);
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                List<MarketTransPivotModel> result = new List<MarketTransPivotModel>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column order follows the select list: issuer, amount, quantity, order
                        // count. Quantity is summed as numeric(38,2), so the cast to long drops
                        // the two decimal places; whole-number volumes lose nothing.
                        MarketTransPivotModel entry = new MarketTransPivotModel()
                        {
                            Id = reader.GetInt32(0),
                            Amount = reader.GetDecimal(1),
                            Quantity = (long)reader.GetDecimal(2),
                            Transactions = reader.GetInt32(3),
                        };
                        result.Add(entry);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Totals order history rows with Duration = 0 per issuing character, in the window [from,
        /// to) on the Issued date rather than LastUpdated. Unlike the completed-orders pivot, no
        /// State or VolumeRemain filter applies, so every such row counts. Corporate mode matches
        /// on CorporationId and personal mode on IssuedBy.
        /// </summary>
        internal List<MarketTransPivotModel> GetSellToBuyPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                if (corporate)
                {
                    // IsBuyOrder is written without the M alias; the query reads only one table,
                    // so it resolves to the same column.
                    cmd.CommandText =
                        "select M.IssuedBy, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.CorporationId=@owner and IsBuyOrder=@buy and M.Issued>=@from and " +
                        "M.Issued<@to and M.Duration=0 group by M.IssuedBy";
                }
                else
                {
                    cmd.CommandText =
                        "select M.IssuedBy, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.IssuedBy=@owner and IsBuyOrder=@buy and M.Issued>=@from and " +
                        "M.Issued<@to and M.Duration=0 group by M.IssuedBy";
                }
                cmd.Parameters.AddWithValue("@owner", ownerId);
                cmd.Parameters.AddWithValue("@buy", buy ? 1 : 0);
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                List<MarketTransPivotModel> result = new List<MarketTransPivotModel>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Reads the row the same way as the completed-orders pivot: Id is the
                        // issuer, and Quantity keeps only the whole part of the numeric sum.
                        MarketTransPivotModel entry = new MarketTransPivotModel()
                        {
                            Id = reader.GetInt32(0),
                            Amount = reader.GetDecimal(1),
                            Quantity = (long)reader.GetDecimal(2),
                            Transactions = reader.GetInt32(3),
                        };
                        result.Add(entry);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Uses the same filter as GetSellToBuyPivotTrader, but groups by TypeId, so each result
        /// row totals one item type and Id holds that type id.
        /// </summary>
        internal List<MarketTransPivotModel> GetSellToBuyPivotItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                if (corporate)
                {
                    // One row per TypeId. For example, two rows of one type, at 5.00 × 10 and 6.00
                    // × 20, give Amount 170.00, Quantity 30 and count 2.
                    cmd.CommandText =
                        "select M.TypeId, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.CorporationId=@owner and IsBuyOrder=@buy and M.Issued>=@from and " +
                        "M.Issued<@to and M.Duration=0 group by M.TypeId";
                }
                else
                {
                    cmd.CommandText =
                        "select M.TypeId, SUM(CAST(M.Price as numeric(38,2)) * M.VolumeTotal) as Amount, " +
                        "SUM(CAST(M.VolumeTotal as numeric(38,2))) as Quantity, count(M.OrderId) " +
                        "from MarketOrdersHistory M where " +
                        "M.IssuedBy=@owner and IsBuyOrder=@buy and M.Issued>=@from and " +
                        "M.Issued<@to and M.Duration=0 group by M.TypeId";
                }
                cmd.Parameters.AddWithValue("@owner", ownerId);
                cmd.Parameters.AddWithValue("@buy", buy ? 1 : 0);
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                List<MarketTransPivotModel> result = new List<MarketTransPivotModel>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Id is filled from TypeId here, so callers must read it as a type id, not
                        // a trader id.
                        MarketTransPivotModel entry = new MarketTransPivotModel()
                        {
                            Id = reader.GetInt32(0),
                            Amount = reader.GetDecimal(1),
                            Quantity = (long)reader.GetDecimal(2),
                            Transactions = reader.GetInt32(3),
                        };
                        result.Add(entry);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Totals market transactions per journal party, of the corporation or of the character's
        /// transactions.
        /// </summary>
        internal List<MarketTransPivotModel> GetSellToNpcPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            // Joins each market transaction to its wallet journal entry through ContextId =
            // TransactionId and groups by one journal party column.
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // The two columns swap with the direction of the trade. For a buy, rows are
                // grouped by FirstPartyId and the other side is SecondPartyId; for a sell it is
                // the reverse. The limit of 4000000 is applied to that other side.
                string fromName = buy ? "FirstPartyId" : "SecondPartyId";
                string toName = buy ? "SecondPartyId" : "FirstPartyId";
                // The corporation's transactions by CorporationId, the character's by Owner.
                string ownerName = corporate ? "M.CorporationId" : "M.Owner";

                // Because the WHERE clause tests a J column, transactions with no matching journal
                // row compare against null and are dropped, even though the join is a left join.
                // Column names enter the SQL by concatenation, but they come only from the fixed
                // choices above; the values are passed as parameters.
                cmd.CommandText =
                    "select J." + fromName + ", SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) " +
                    "from MarketTransactions M " +
                    "left join WalletJournal J on J.ContextId = M.TransactionId " +
                    "where " + ownerName + "=@owner and M.IsBuy=@buy and J." + toName + "<=4000000 and M.Date>=@from and M.Date<@to " +
                    "group by J." + fromName;
                // The date window [from, to) is applied to the transaction Date, not to the
                // journal entry.
                cmd.Parameters.AddWithValue("@owner", ownerId);
                cmd.Parameters.AddWithValue("@buy", buy ? 1 : 0);
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                List<MarketTransPivotModel> result = new List<MarketTransPivotModel>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Id is the journal party value from the grouped column. Quantity is
                        // truncated from numeric(38,2) to long, as in the other pivots.
                        MarketTransPivotModel entry = new MarketTransPivotModel()
                        {
                            Id = reader.GetInt32(0),
                            Amount = reader.GetDecimal(1),
                            Quantity = (long)reader.GetDecimal(2),
                            Transactions = reader.GetInt32(3),
                        };
                        result.Add(entry);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Totals transactions per journal party and type name, of the corporation or of the
        /// character's transactions.
        /// </summary>
        internal List<MarketTransPivotModel> GetSellToNpcTransactions(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            // Totals the same trades as GetSellToNpcPivotTrader, but splits each journal party's
            // totals by item type name.
            using (var conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                string fromName = buy ? "FirstPartyId" : "SecondPartyId";
                string toName = buy ? "SecondPartyId" : "FirstPartyId";
                // Unlike the pivot above, the corporation is matched on the journal party column
                // rather than M.CorporationId (the character on M.Owner), and rows are grouped by
                // party and type name.
                string ownerName = corporate ? "J." + fromName : "M.Owner";

                // The inner join drops transactions without a journal entry. The left join on
                // Types keeps transactions whose type is unknown, giving them a null Name.
                cmd.CommandText =
                    "select J." + fromName + ", T.TypeName, " +
                    "SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) " +
                    "from MarketTransactions M " +
                    "inner join WalletJournal J on J.ContextId = M.TransactionId " +
                    "left join Types T on T.TypeId = M.TypeId " +
                    $"where {ownerName}=@owner and M.IsBuy=@buy and J.{toName}<=4000000 and M.Date>=@from and M.Date<@to " +
                    "group by J." + fromName + ", T.TypeName";
                // Four parameters are bound: owner, buy flag and both window ends. In corporate
                // mode @owner is compared with the journal party column.
                cmd.Parameters.AddWithValue("@owner", ownerId);
                cmd.Parameters.AddWithValue("@buy", buy ? 1 : 0);
                cmd.Parameters.AddWithValue("@from", from);
                cmd.Parameters.AddWithValue("@to", to);

                List<MarketTransPivotModel> result = new List<MarketTransPivotModel>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The extra Name column moves Amount, Quantity and count one position to
                        // the right, to ordinals 2, 3 and 4. Name is null for types missing from
                        // Types.
                        MarketTransPivotModel entry = new MarketTransPivotModel()
                        {
                            Id = reader.GetInt32(0),
                            Name = reader.GetNullableString(1),
                            Amount = reader.GetDecimal(2),
                            Quantity = (long)reader.GetDecimal(3),
                            Transactions = reader.GetInt32(4),
                        };
                        result.Add(entry);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Sums the remaining volume of open sell orders at one location per TypeId and returns
        /// TypeId → total volume. Any error is logged and the dictionary is returned as filled so
        /// far, which may be empty; no exception reaches the caller.
        /// </summary>
        internal Dictionary<int, decimal> GetMarketSupply(long marketId)
        {
            using (var conn = new SqlCeConnection(_connectionString))
            {
                // The dictionary is created outside the try block, so the method returns it on
                // both the success and the failure path.
                Dictionary<int, decimal> result = new Dictionary<int, decimal>();
                try
                {
                    conn.Open();
                    SqlCeCommand cmd = conn.CreateCommand();
                    // Only sell orders (IsBuyOrder = 0) count as supply. Grouping by TypeId yields
                    // one row per type, so the Add below meets no duplicate key.
                    cmd.CommandText =
                        "SELECT O.TypeId, (Sum(CAST(O.VolumeRemain as numeric(38,2)))) as SupplyVol " +
                        "from MarketOrders O " +
                        "where O.LocationId = @marketId AND O.IsBuyOrder = 0 " +
                        "group by O.TypeId";
                    cmd.Parameters.AddWithValue("@marketId", marketId);

                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            int id = reader.GetInt32(0);
                            decimal volume = reader.GetDecimal(1);
                            // The sum is numeric(38,2), so it is read as decimal. For example,
                            // open orders of 100 and 250 units of one type give 350.
                            result.Add(id, volume);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The market id is logged along with the exception and the method name, to
                    // identify which lookup failed.
                    CoreState.Get.Logger.Error(ex, new { id = marketId }, nameof(GetMarketSupply));
                }
                return result;
            }
        }

        /// <summary>
        /// Creates MarketPrices and MarketStatistics when they do not exist. The caller passes an
        /// open connection and keeps ownership of it. The one command object is reused for all four
        /// statements.
        /// </summary>
        void SetupMarketStatisticsTable(SqlCeConnection conn)
        {
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketPrices'";
            // COUNT(*) comes back from SQL CE as an int. The table is created only when the count
            // differs from 1.
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // TypeId is the primary key, named PK_MarketPrices. The TableDirect readers and
                // writers below seek on that index name, so the names must stay in step. Both
                // price columns accept null.
                cmd.CommandText =
                    "CREATE TABLE MarketPrices " +
                    "(TypeId INT NOT NULL," +
                    "AveragePrice FLOAT," +
                    "AdjustedPrice FLOAT," +
                    "CONSTRAINT PK_MarketPrices PRIMARY KEY (TypeId))";
                cmd.ExecuteNonQuery();
            }

            // Daily history rows for a region and type, in the order of GalraTecDB.MarketStatistics.
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketStatistics'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // The composite key (RegionId, TypeId, Date) allows one row per region, type and
                // day. The seek and range calls below pass their values in this same order.
                cmd.CommandText =
                    "CREATE TABLE MarketStatistics " +
                    "(RegionId INT NOT NULL," +
                    "TypeId INT NOT NULL," +
                    "Date DATETIME NOT NULL," +
                    "Average FLOAT NOT NULL," +
                    "Highest FLOAT NOT NULL," +
                    "Lowest FLOAT NOT NULL," +
                    "OrderCount BIGINT NOT NULL," +
                    "Volume BIGINT NOT NULL," +
                    "CONSTRAINT PK_MarketStatistics PRIMARY KEY (RegionId, TypeId, Date))";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns true when MarketStatistics appears in INFORMATION_SCHEMA.TABLES; the caller can
        /// check this before reading statistics.
        /// </summary>
        internal bool CheckMarketStatisticsTableExists()
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = (SqlCeCommand)conn.CreateCommand();
                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketStatistics'";
                return ((int)cmd.ExecuteScalar() > 0);
            }
        }

        /// <summary>
        /// Looks up one type's adjusted price with an index seek on PK_MarketPrices, with no SQL
        /// parsing. It returns 0 when the type is missing or its AdjustedPrice is null, so a caller
        /// cannot tell those cases from a stored 0.
        /// </summary>
        internal double GetAdjustedPrice(int typeId)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // In TableDirect mode CommandText is a table name, and IndexName picks the index
                // used for Seek and for row order.
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "MarketPrices";
                cmd.IndexName = "PK_MarketPrices";
                double result = 0;
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    // Seek only places the reader; Read must follow before the row's values can be
                    // read. Ordinal 2 is AdjustedPrice, following the column order of the CREATE
                    // TABLE.
                    if (reader.Seek(DbSeekOptions.FirstEqual, typeId))
                    {
                        if (reader.Read() && !reader.IsDBNull(2))
                            result = reader.GetDouble(2);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Reads every MarketPrices row in key order and maps TypeId to AdjustedPrice. Rows whose
        /// AdjustedPrice is null are skipped, so looking up such a type in the result finds no key.
        /// </summary>
        internal Dictionary<int, double> GetAdjustedPrices()
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "MarketPrices";
                cmd.IndexName = "PK_MarketPrices";
                Dictionary<int, double> result = new Dictionary<int, double>();

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!reader.IsDBNull(2))
                        {
                            double value = reader.GetDouble(2);
                            int key = reader.GetInt32(0);

                            // The primary key keeps TypeId unique, so Add meets no duplicate key
                            // here.
                            result.Add(key, value);
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Upserts price rows by TypeId through an updatable result set on the primary-key index. A
        /// type already stored gets both price columns overwritten; any other type gets a new row.
        /// </summary>
        internal void UpdateMarketPrices(List<MarketPrice> entries)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "MarketPrices";
                cmd.IndexName = "PK_MarketPrices";
                // The result set stays open for the whole loop, so each entry costs one seek
                // rather than one statement.
                using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (MarketPrice entry in entries)
                    {
                        bool found = rs.Seek(DbSeekOptions.FirstEqual, entry.TypeId);

                        // After a successful Seek, Read moves onto the matched row, and only then
                        // can SetValue and Update change it. If either step fails, the entry is
                        // inserted instead.
                        if (found && rs.Read())
                        {
                            // Ordinals 1 and 2 are AveragePrice and AdjustedPrice. OrDbNull
                            // supplies the value written for each nullable price.
                            rs.SetValue(1, entry.AveragePrice.OrDbNull());
                            rs.SetValue(2, entry.AdjustedPrice.OrDbNull());
                            rs.Update();
                        }
                        else
                        {
                            // New records take all three columns: TypeId at 0, then the two
                            // prices.
                            SqlCeUpdatableRecord rec = rs.CreateRecord();
                            rec.SetInt32(0, entry.TypeId);
                            rec.SetValue(1, entry.AveragePrice.OrDbNull());
                            rec.SetValue(2, entry.AdjustedPrice.OrDbNull());
                            rs.Insert(rec);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the priced types with their type, group and category names. Only rows with
        /// AdjustedPrice &gt; 0 are included, so null or zero prices are left out.
        /// </summary>
        internal List<MarketPriceModel> GetMarketPriceModels()
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                // M.* expands to TypeId, AveragePrice and AdjustedPrice, so the joined names start
                // at ordinal 3. The left joins keep a price whose type, group or category is
                // unknown, leaving those fields null.
                cmd.CommandText = "SELECT M.*, T.TypeName, G.GroupId, G.GroupName, C.CategoryId, C.CategoryName FROM MarketPrices M LEFT JOIN Types T on T.TypeId=M.TypeId LEFT JOIN Groups G on G.GroupId=T.GroupId LEFT JOIN Categories C on C.CategoryId=G.CategoryId WHERE M.AdjustedPrice > 0";

                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    List<MarketPriceModel> result = new List<MarketPriceModel>();
                    while (reader.Read())
                    {
                        // Every column after TypeId is read with a nullable helper, since any of
                        // them may be null from the left joins.
                        MarketPriceModel mpm = new MarketPriceModel()
                        {
                            TypeId = reader.GetInt32(0),
                            AveragePrice = reader.GetNullableDouble(1),
                            AdjustedPrice = reader.GetNullableDouble(2),
                            TypeName = reader.GetNullableString(3),
                            GroupId = reader.GetNullableInt(4),
                            Group = reader.GetNullableString(5),
                            CategoryId = reader.GetNullableInt(6),
                            Category = reader.GetNullableString(7)
                        };
                        result.Add(mpm);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Inserts the daily rows for one region and type that the table does not already hold. A
        /// row already stored under the same region, type and date is left unchanged, not updated
        /// with the new values.
        /// </summary>
        internal void UpdateMarketStatistics(int regionId, int typeId, List<MarketStatisticsEntry> entries)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "MarketStatistics";
                cmd.IndexName = "PK_MarketStatistics";
                using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (MarketStatisticsEntry entry in entries)
                    {
                        // The seek key must follow the index column order: region, type, date. A
                        // match means the day is already stored, and the entry is skipped.
                        if (!rs.Seek(
                             DbSeekOptions.FirstEqual,
                             new object[]{
                                        regionId,
                                        typeId,
                                        entry.Date
                             }))
                        {
                            // The field ordinals follow the MarketStatistics CREATE TABLE,
                            // ordinals 0 to 7, ending with OrderCount and Volume as BIGINT.
                            SqlCeUpdatableRecord rec = rs.CreateRecord();
                            rec.SetInt32(0, regionId);
                            rec.SetInt32(1, typeId);
                            rec.SetDateTime(2, entry.Date);
                            rec.SetDouble(3, entry.Average);
                            rec.SetDouble(4, entry.Highest);
                            rec.SetDouble(5, entry.Lowest);
                            rec.SetInt64(6, entry.OrderCount);
                            rec.SetInt64(7, entry.Volume);
                            rs.Insert(rec);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns every stored daily row for one region and type. It reads a key range of the
        /// primary-key index, so the rows come back in index order, by date.
        /// </summary>
        internal List<MarketStatisticsModel> GetMarketStatistics(int regionId, int typeId)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "MarketStatistics";
                cmd.IndexName = "PK_MarketStatistics";
                // With region and type fixed, the range runs from SqlDateTime.MinValue to
                // MaxValue, which covers every date the DATETIME column can hold. SetRange must be
                // called before ExecuteReader for the range to apply.
                cmd.SetRange(
                    DbRangeOptions.InclusiveStart,
                    new object[]{
                        regionId,
                        typeId,
                        SqlDateTime.MinValue
                    },
                    new object[]{
                        regionId,
                        typeId,
                        SqlDateTime.MaxValue
                    });

                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    List<MarketStatisticsModel> result = new List<MarketStatisticsModel>();
                    while (reader.Read())
                    {
                        // Region and type are not copied into the model because the range fixes
                        // them. Reading starts at ordinal 2, the date.
                        MarketStatisticsModel mpm = new MarketStatisticsModel()
                        {
                            Date = reader.GetDateTime(2),
                            Average = reader.GetDouble(3),
                            Highest = reader.GetDouble(4),
                            Lowest = reader.GetDouble(5),
                            OrderCount = reader.GetInt64(6),
                            Volume = reader.GetInt64(7)
                        };
                        result.Add(mpm);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Counts the rows of MarketStatistics across all regions and types.
        /// </summary>
        internal int GetMarketHistoryCount()
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM MarketStatistics";
                return (int)cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns the highest daily Highest for a region and type on dates strictly after from, or
        /// null when no row matches, because MAX over no rows gives DBNull.
        /// </summary>
        internal double? GetHistoricRegionMaxPrice(int regionId, int typeId, DateTime from)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText =
                    "select max(S.Highest) from MarketStatistics S " +
                    "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", from);

                object result = cmd.ExecuteScalar();
                // The FLOAT column comes back as a double, so the direct cast applies.
                return DBNull.Value == result ? null : (double)result;
            }
        }

        /// <summary>
        /// Works like the max-price query on the Lowest column: it returns the smallest daily low
        /// after from, or null when no row matches.
        /// </summary>
        internal double? GetHistoricRegionMinPrice(int regionId, int typeId, DateTime from)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText =
                    "select min(S.Lowest) from MarketStatistics S " +
                    "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", from);

                object result = cmd.ExecuteScalar();
                return DBNull.Value == result ? null : (double)result;
            }
        }

        /// <summary>
        /// Counts the days after from whose Highest reached price or more. For example, highs of 9,
        /// 10 and 12 with price 10 give 2.0.
        /// </summary>
        internal float GetHistoricRegionDaysAbove(int regionId, int typeId, double price, DateTime from)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText =
                    "select count(S.Highest) from MarketStatistics S " +
                    "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from and S.Highest >= @price";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("price", price);
                cmd.Parameters.AddWithValue("from", from);

                object result = cmd.ExecuteScalar();
                // COUNT returns a number, which Convert.ToSingle turns into a float. A DBNull
                // result would map to NaN.
                return DBNull.Value == result ? float.NaN : Convert.ToSingle(result);
            }
        }

        /// <summary>
        /// Counts the days after from whose Lowest was at or below price. For example, lows of 8,
        /// 10 and 11 with price 10 give 2.0.
        /// </summary>
        internal float GetHistoricRegionDaysBelow(int regionId, int typeId, double price, DateTime from)
        {
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText =
                    "select count(S.Lowest) from MarketStatistics S " +
                    "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from and S.Lowest <= @price";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("price", price);
                cmd.Parameters.AddWithValue("from", from);

                // The result is converted as in the days-above query: the count becomes a float,
                // and DBNull would become NaN.
                object result = cmd.ExecuteScalar();
                return DBNull.Value == result ? float.NaN : Convert.ToSingle(result);
            }
        }
    }
}
