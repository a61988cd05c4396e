/*
 * Keeps daily market price history per region and item type in its own SQL Server Compact file,
 * apart from the main database reached through CoreState.Get.DB. It also records when each slice
 * of that data was last synced and when it expires. SetupTables must run first: it creates the
 * file and the RegionStatistics and LastUpdated tables, and when LastUpdated is first created it
 * moves the MarketHistory sync rows out of the main database. A one-time migration copies the main
 * database's MarketStatistics table across, after which the old table can be dropped. Every other
 * method opens a fresh connection, does one job through SQL or a TableDirect cursor, and closes it
 * in a finally block. Dates are stored as whole day numbers counted from 2000-01-01 and turned
 * back into dates on read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    /// <summary>
    /// Holds no open connection between calls. Its only instance state is the connection string
    /// built in the constructor, so once the tables exist each method can be called on its own in
    /// any order.
    /// </summary>
    internal class DatabaseRegionStats
    {
        /// <summary>
        /// Full path of the database file, built by plain concatenation, so DataFolder must already
        /// end with a path separator for the file to land inside that folder.
        /// </summary>
        private readonly string _regionStatsDbFile = CoreState.Get.DataFolder + "egRegionStats.sdf";
        private const string RegionStatsDbFile = "egRegionStats.sdf";

        /// <summary>
        /// Exposes the string built in the constructor, which points at this class's own file
        /// rather than at the main database.
        /// </summary>
        internal string ConnectionString => _connectionString;
        
        private readonly string _connectionString;
        /// <summary>
        /// Day zero for the stored Day column. A date is stored as the whole days since this
        /// moment, so 2000-01-31 becomes 30 and a date before 2000 becomes negative.
        /// </summary>
        private static readonly DateTime s_BaseDate = DateTime.ParseExact("2000-01-01", "yyyy-MM-dd", null);

        internal DatabaseRegionStats()
        {
            // Max Database Size is given in megabytes and lets the file grow past the engine's
            // default size cap.
            _connectionString = "Data Source=" + _regionStatsDbFile + "; Max Database Size = 4091";
        }

        internal void SetupTables()
        {
            // The file is created only when it is missing; an existing file is kept and only its
            // absent tables are added below, so repeated calls leave stored data untouched.
            if (!System.IO.File.Exists(_regionStatsDbFile))
            {
                using (var engine = new SqlCeEngine(_connectionString))
                {
                    engine.CreateDatabase();
                    engine.Dispose();
                }
            }
            
            var con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                SqlCeCommand tableCheck = con.CreateCommand();
                // Checks the schema view rather than issuing CREATE and catching the error; any
                // count other than one is treated as the table being absent.
                tableCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RegionStatistics'";
                int tableCount = (int)tableCheck.ExecuteScalar();
                if (tableCount != 1)
                {
                    // The primary key orders rows by (Day, RegionId, TypeId), which is the key
                    // that UpdateMarketStatistics and the migration seek and insert on.
                    tableCheck.CommandText =
                            "CREATE TABLE RegionStatistics (Day INT NOT NULL,RegionId INT NOT NULL,TypeId INT NOT NULL,Average FLOAT NOT NULL,Highest FLOAT NOT NULL,Lowest FLOAT NOT NULL,Transactions INT NOT NULL,Units BIGINT NOT NULL,CONSTRAINT PK_RegionStatistics PRIMARY KEY (Day, RegionId, TypeId))";
                    tableCheck.ExecuteNonQuery();
                    
                    // A second unique index over the same columns, in (RegionId, TypeId, Day)
                    // order, lets GetMarketStatistics read one region/type pair as a contiguous
                    // range in day order. MigrateRegionStatistics drops and rebuilds this index by
                    // its name.
                    tableCheck.CommandText =
                            "CREATE UNIQUE INDEX IDX_RegionStatistics_RegionTypeDay ON RegionStatistics (RegionId, TypeId, Day)";
                    tableCheck.ExecuteNonQuery();
                }

                tableCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LastUpdated'";
                tableCount = (int)tableCheck.ExecuteScalar();
                // The move of sync rows below runs only when LastUpdated is newly created, so it
                // happens once per database file.
                if (tableCount != 1)
                {
                    tableCheck.CommandText =
                            "CREATE TABLE LastUpdated (" +
                            "SyncGroup INT NOT NULL," +
                            "SyncSet BIGINT NOT NULL," +
                            "SubSet BIGINT NOT NULL," +
                            "LastModified DATETIME NOT NULL," +
                            "Expires DATETIME NOT NULL," +
                            "CONSTRAINT PK_LastUpdated PRIMARY KEY (SyncGroup,SyncSet,SubSet)" +
                            ")";
                    tableCheck.ExecuteNonQuery();
                    
                    /* Check for items in CoreState.Get.DB LastUpdated and remove any by the SyncGroup MarketHistory to be moved into this */
                    SqlCeConnection conMoveData = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
                    try
                    {
                        conMoveData.Open();
                        SqlCeCommand selectCheck = conMoveData.CreateCommand();
                        // Selects the main database's MarketHistory sync rows. Because of SELECT
                        // *, the copy loop reads them by position and relies on that table having
                        // the same five-column order as the one created above.
                        selectCheck.CommandText = "SELECT * FROM LastUpdated WHERE SyncGroup = @syncGroup";
                        selectCheck.Parameters.AddWithValue("@syncGroup", (int)SyncGroup.MarketHistory);
                        
                        // The same command object is switched to TableDirect on the new
                        // LastUpdated table, so rows are inserted through an updatable result set
                        // instead of one INSERT statement each.
                        tableCheck.CommandType = CommandType.TableDirect;
                        tableCheck.CommandText = "LastUpdated";
                        tableCheck.IndexName = "PK_LastUpdated";

                        SqlCeResultSet rs = tableCheck.ExecuteResultSet(ResultSetOptions.Updatable);
                        
                        SqlCeDataReader drdr = selectCheck.ExecuteReader();
                        while (drdr.Read())
                        {
                            // Copies the five columns by ordinal, in this order: SyncGroup,
                            // SyncSet, SubSet, LastModified, Expires.
                            var update = rs.CreateRecord();
                            update.SetInt32(0, drdr.GetInt32(0));
                            update.SetInt64(1, drdr.GetInt64(1));
                            update.SetInt64(2, drdr.GetInt64(2));
                            update.SetDateTime(3, drdr.GetDateTime(3));
                            update.SetDateTime(4, drdr.GetDateTime(4));
                            rs.Insert(update);
                        }
                        
                        /* Delete data from original table */
                        selectCheck.CommandText = "DELETE FROM LastUpdated WHERE SyncGroup = @syncGroup";
                        selectCheck.ExecuteNonQuery();
                    }
                    catch (Exception exMoveData)
                    {
                        // A failed move is logged and not rethrown, so table setup still completes
                        // and the new LastUpdated simply starts without the moved rows.
                        CoreState.Get.Logger.Error(exMoveData);
                    }
                    finally
                    {
                        conMoveData.Close();
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Adds one row per entry for the given region and type. A day that already has a row is
        /// skipped rather than overwritten, so resending a day keeps the first values stored.
        /// </summary>
        internal void UpdateMarketStatistics(int regionId, int typeId, List<MarketStatisticsEntry> entries)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "RegionStatistics";
                cmd.IndexName = "PK_RegionStatistics";
                using(SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (var entry in entries)
                    {
                        /* Day 0 corresponds to 2000-01-01 */
                        var day = entry.Date.Subtract(s_BaseDate).Days;
                        // Seek follows the primary key order, so the values go in as day, region,
                        // type; a hit means a row with that exact key already exists.
                        var seek = rs.Seek(DbSeekOptions.FirstEqual, day,
                            regionId, typeId);
                        if (!seek)
                        {
                            var r = rs.CreateRecord();
                            r.SetInt32(0, day);
                            r.SetInt32(1, regionId);
                            r.SetInt32(2, typeId);
                            r.SetDouble(3, entry.Average);
                            r.SetDouble(4, entry.Highest);
                            r.SetDouble(5, entry.Lowest);
                            // OrderCount is narrowed to the INT column. A value beyond int range
                            // throws OverflowException, which ends the loop with the earlier
                            // entries already inserted.
                            r.SetInt32(6, checked((int)entry.OrderCount));
                            r.SetInt64(7, entry.Volume);
                            rs.Insert(r);
                        }
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Counts the rows in the main database's MarketStatistics table. MigrateRegionStatistics
        /// inserts one row per source row, so its cumulative progress reports reach this value when
        /// the copy finishes.
        /// </summary>
        internal int GetRowsToMigrate()
        {
            var con = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
            try
            {
                con.Open();

                var command = con.CreateCommand();
                command.CommandText = "SELECT Count(*) FROM MarketStatistics";
                return (int)command.ExecuteScalar();
            }
            finally
            {
                con.Close();
            }
        }

        /**
         * Called to recreate the database if it gets corrupted by an incomplete
         * migration.
         */
        internal void RecreateIfExists()
        {
            // Does nothing when the file is absent. Otherwise the whole file is deleted, including
            // any sync rows moved into it earlier, and SetupTables rebuilds it empty. Its move
            // step can only pick up MarketHistory rows still left in the main database.
            if (System.IO.File.Exists(_regionStatsDbFile))
            {
                System.IO.File.Delete(_regionStatsDbFile);
                SetupTables();
            }
        }

        /// <summary>
        /// Removes the old MarketStatistics table from the main database. Checking the schema first
        /// makes a second call a no-op.
        /// </summary>
        internal void DropOriginalMarketStatsTable()
        {
            var con = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
            try
            {
                con.Open();
                
                var command = con.CreateCommand();
                command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketStatistics'";
                if ((int)command.ExecuteScalar() > 0)
                {
                    command.CommandText = "DROP TABLE MarketStatistics";
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                con.Close();
            }
        }

        internal void MigrateRegionStatistics(IProgress<int> progress)
        {
            // The existence check opens and closes the main connection on its own; the same
            // connection object is opened again below for the copy.
            bool hasTable = false;
            var originalDbConnection = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
            try
            {
                originalDbConnection.Open();
                var command = originalDbConnection.CreateCommand();
                command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketStatistics'";
                hasTable = (int)command.ExecuteScalar() > 0;
            }
            finally
            {
                originalDbConnection.Close();
            }
            
            /* If the original table doesn't exist, we don't have anything to work with */
            if (!hasTable)
            {
                return;
            }
            
            var regionStatsConn = new SqlCeConnection(_connectionString);
            
            try
            {
                // The source is read through its primary key index in TableDirect mode, and the
                // target is filled through an updatable result set, so no INSERT statement is
                // parsed per row.
                originalDbConnection.Open();
                
                var ogCommand = originalDbConnection.CreateCommand();
                ogCommand.CommandType = CommandType.TableDirect;
                ogCommand.CommandText = "MarketStatistics";
                ogCommand.IndexName = "PK_MarketStatistics";
                
                regionStatsConn.Open();
                
                /* Drop the index we create at the end of this method to avoid errors */
                var remIndex = regionStatsConn.CreateCommand();
                remIndex.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_RegionStatistics_RegionTypeDay'";
                if ((int)remIndex.ExecuteScalar() > 0)
                {
                    remIndex.CommandText = "DROP INDEX RegionStatistics.IDX_RegionStatistics_RegionTypeDay";
                    remIndex.ExecuteNonQuery();
                }
                remIndex.CommandType = CommandType.TableDirect;
                remIndex.CommandText = "RegionStatistics";
                remIndex.IndexName = "PK_RegionStatistics";
                
                int globalCount = 0;
                int count = 0;
                using (var ogReader = ogCommand.ExecuteReader())
                using (var importResultSet = remIndex.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    while (ogReader.Read())
                    {
                        var regionId = ogReader.GetInt32(0);
                        var typeId = ogReader.GetInt32(1);
                        var date = ogReader.GetDateTime(2);
                        var average = ogReader.GetDouble(3);
                        var highest = ogReader.GetDouble(4);
                        var lowest = ogReader.GetDouble(5);
                        var transactions = ogReader.GetInt64(6);
                        var volume = ogReader.GetInt64(7);
                        
                        var day = date.Subtract(s_BaseDate).Days;
                        var r = importResultSet.CreateRecord();
                        r.SetInt32(0, day);
                        r.SetInt32(1, regionId);
                        r.SetInt32(2, typeId);
                        r.SetDouble(3, average);
                        r.SetDouble(4, highest);
                        r.SetDouble(5, lowest);
                        // Transaction counts are stored as INT here. A count beyond int range
                        // throws, as does a duplicate primary key, and either aborts the migration
                        // before the index rebuild below.
                        r.SetInt32(6, checked((int)transactions));
                        r.SetInt64(7, volume);
                        importResultSet.Insert(r);
                        
                        globalCount++;
                        count++;

                        // Progress reports carry the running total every 1000 rows. For example,
                        // 2500 rows give reports of 1000 and 2000 here, then 2500 after the loop.
                        if (count >= 1000)
                        {
                            progress.Report(globalCount);
                            count = 0;
                        }
                    }
                }
                
                progress.Report(globalCount);
            }
            finally
            {
                regionStatsConn.Close();
                originalDbConnection.Close();
            }

            try
            {
                // -1 is reported after the final count to mark the start of the index rebuild,
                // which runs after the copy connections have been closed.
                progress.Report(-1);
                
                /* Finally here we add the index back in */
                regionStatsConn.Open();
                
                var remIndex = regionStatsConn.CreateCommand();
                // Restores the index that GetMarketStatistics reads through by name; until this
                // succeeds, that method has no such index to open.
                remIndex.CommandText = "CREATE UNIQUE INDEX IDX_RegionStatistics_RegionTypeDay ON RegionStatistics (RegionId, TypeId, Day)";
                remIndex.ExecuteNonQuery();
            }
            finally
            {
                regionStatsConn.Close();
            }
        }

        /**
         * Gets the market statistics for a given region and type from the database and
         * returns them as a list of MarketStatisticsModel objects
         */
        internal List<MarketStatisticsModel> GetMarketStatistics(int regionId, int typeId)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandType=CommandType.TableDirect;
                cmd.CommandText = "RegionStatistics";
                // Reads through the (RegionId, TypeId, Day) index. A range that fixes region and
                // type and spans every int day returns just that pair's rows, in ascending day
                // order, without scanning the table.
                cmd.IndexName = "IDX_RegionStatistics_RegionTypeDay";
                cmd.SetRange(DbRangeOptions.Default, new object[] { regionId, typeId, SqlInt32.MinValue },
                    new object[] { regionId, typeId, SqlInt32.MaxValue });
                var results = new List<MarketStatisticsModel>();
                using (var drdr = cmd.ExecuteReader())
                {
                    while (drdr.Read())
                    {
                        // Column ordinals come from RegionStatsDB and must match the column order
                        // in the CREATE TABLE statement in SetupTables.
                        var day = drdr.GetInt32((int)RegionStatsDB.RegionStatisticsTable.Day);
                        /* convert back to a date */
                        var date = s_BaseDate.AddDays(day);

                        var model = new MarketStatisticsModel()
                        {
                            Date = date,
                            Average = drdr.GetDouble((int)RegionStatsDB.RegionStatisticsTable.Average),
                            Highest = drdr.GetDouble((int)RegionStatsDB.RegionStatisticsTable.Highest),
                            Lowest = drdr.GetDouble((int)RegionStatsDB.RegionStatisticsTable.Lowest),
                            OrderCount = drdr.GetInt32((int)RegionStatsDB.RegionStatisticsTable.Transactions),
                            Volume = drdr.GetInt64((int)RegionStatsDB.RegionStatisticsTable.Units)
                        };
                        results.Add(model);
                    }
                }
                return results;
            }
            finally
            {
                con.Close();
            }
        }

        internal double? GetHistoricRegionMaxPrice(int regionId, int typeId, DateTime from)
        {
            var con = new SqlCeConnection(_connectionString);
            // Each history query below compares with Day > from, so the from day itself is
            // excluded. For example, from 2000-01-11 (day 10) covers days 11 onwards.
            var day = from.Date.Subtract(s_BaseDate).Days;
            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                cmd.CommandText =
                    "select max(S.Highest) from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                // MAX over no matching rows yields NULL, which is returned as null rather than as
                // a price.
                return (DBNull.Value != retVal) ? (double?)retVal : null;
            }
            finally
            {
                con.Close();
            }
        }

        internal double? GetHistoricRegionMinPrice(int regionId, int typeId, DateTime from)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate).Days;
            try
            {
                con.Open();
                
                var cmd = con.CreateCommand();
                cmd.CommandText =
                    "select min(S.Lowest) from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                // As with the max query, no rows in range gives null.
                return (DBNull.Value != retVal) ? (double?)retVal : null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Counts the days after from whose highest price reached at least price, returned as a
        /// float. For example, highs of 5, 8 and 9 against a price of 8 give 2.
        /// </summary>
        internal float GetHistoricRegionDaysAbove(int regionId, int typeId, double price, DateTime from)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate).Days;
            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                cmd.CommandText =
                    "select count(S.Highest) from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from and S.Highest >= @price";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("price", price);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                return (DBNull.Value != retVal) ? Convert.ToSingle(retVal) : Single.NaN;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Mirrors GetHistoricRegionDaysAbove on the low side: counts the days whose lowest price
        /// was at or below price.
        /// </summary>
        internal float GetHistoricRegionDaysBelow(int regionId, int typeId, double price, DateTime from)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate).Days;
            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                cmd.CommandText =
                    "select count(S.Lowest) from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from and S.Lowest <= @price";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("price", price);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                return (DBNull.Value != retVal) ? Convert.ToSingle(retVal) : Single.NaN;
            }
            finally
            {
                con.Close();
            }
        }

        internal double? GetHistoricRegionAvgTradeVolume(int regionId, int typeId, DateTime from)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate).Days;
            // The divisor is the number of calendar days from from up to today in UTC, not the
            // number of days that have rows, so days without trades count as zero volume.
            var daysToAvg = DateTime.UtcNow.Date.Subtract(from.Date).Days;

            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                var lastModified = GetLastModifiedDateFor(SyncGroup.MarketHistory, regionId, typeId);
                cmd.CommandText =
                    "select sum(CAST(S.Units as numeric(38,2))) as TotalUnits from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                return (DBNull.Value != retVal) ? Convert.ToDouble(retVal)/daysToAvg : null;
            }
            finally
            {
                con.Close();
            }
        }
        
        internal double? GetHistoricRegionAvgTradePrice(int regionId, int typeId, DateTime from)
        {
            SqlCeConnection con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate).Days;
            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                // Gives a volume-weighted mean price, with each day's average weighted by its
                // units. For example, 10 units at 5 and 30 units at 9 give (50 + 270) / 40 = 8; no
                // rows in range gives null.
                cmd.CommandText =
                    "select SUM(CAST(S.Units as numeric(38,2)) * S.Average) / SUM(CAST(S.Units as numeric(38,2))) as AvgPrice from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", typeId);
                cmd.Parameters.AddWithValue("from", day);
                object retVal = cmd.ExecuteScalar();
                return (DBNull.Value != retVal) ? (double?)retVal : null;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns per-type statistics for a whole region from one grouped query, keyed by TypeId.
        /// Types with no rows after from are absent from the dictionary.
        /// </summary>
        internal Dictionary<int, PeriodMarketStatsModel> GetHistoricRegionMarketStatsEx(int regionId, DateTime from)
        {
            var con = new SqlCeConnection(_connectionString);
            var day = from.Date.Subtract(s_BaseDate.Date).Days;
            // Starts from the days between from and now in UTC. If the region has any
            // MarketHistory sync record, the latest LastModified across all its types is used as
            // the end of the period instead.
            var daysToAvg = DateTime.UtcNow.Subtract(from.Date).Days;
            var ret = new Dictionary<int, PeriodMarketStatsModel>();
            try
            {
                con.Open();

                var cmd = con.CreateCommand();
                var lastModified = GetLastModifiedDateFor(SyncGroup.MarketHistory, regionId);
                if (lastModified is not null)
                {
                    daysToAvg = ((DateTime)lastModified).Subtract(from).Days;
                }

                // The day count is written into the SQL text rather than bound, and divides the
                // numeric unit sum per type. The price columns are the volume-weighted average,
                // the lowest low and the highest high over the period.
                cmd.CommandText =
                    $"select S.TypeId, (SUM(CAST(S.Units as numeric(38,2))) / {daysToAvg}) as AvgUnits,"+
                    " SUM(CAST(S.Units as numeric(38,2)) * S.Average) / SUM(CAST(S.Units as numeric(38,2))) as AvgPrice, MIN(S.Lowest), MAX(S.Highest) from RegionStatistics S where S.RegionId = @regionId and S.Day > @from group by S.TypeId";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("from", day);
                using (var drdr = cmd.ExecuteReader())
                {
                    while (drdr.Read())
                    {
                        var typeId = drdr.GetInt32(0);
                        var pmm = new PeriodMarketStatsModel()
                        {
                            AvgVolume = drdr.GetSqlDecimal(1).ToDouble(),
                            AvgPrice = drdr.GetDouble(2),
                            Lowest = drdr.GetDouble(3),
                            Highest = drdr.GetDouble(4)
                        };
                        // GROUP BY TypeId yields each type once, so Add never meets a duplicate
                        // key.
                        ret.Add(typeId, pmm);
                    }
                }
                
                return ret;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                con.Close();
            }
        }

        internal Dictionary<int, decimal> GetIndustryProductAvgTradeVolumes(int regionId, DateTime from)
        {
            /* This method gets the product of all buildable industry items and the
             * relevant average daily trade volume for the given regionid since the given
             * date from the regionstats database.
             *
             * Returns a Dictionary<int, decimal> mapping
             * product typeId => average daily volume
             */
            var regionStatsCon = new SqlCeConnection(_connectionString);
            // Product ids come from the main database, while the volumes are summed in this
            // class's separate file.
            var evedbCon = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
            var fromDay = from.Date.Subtract(s_BaseDate).Days;
            // Uses the same calendar-day divisor as GetHistoricRegionAvgTradeVolume: every day
            // from from to today in UTC counts, traded or not.
            var daysToAvg = DateTime.UtcNow.Date.Subtract(from.Date).Days;
            var resultDict = new Dictionary<int, decimal>();
            try
            {
                evedbCon.Open();

                var prodCommand = evedbCon.CreateCommand();
                prodCommand.CommandText = "select distinct ProductId from IndustryActivityProducts";
                // The ids are collected into a set first, so the reader on the main database is
                // closed before the per-product queries run.
                var productIds = new HashSet<int>();
                using (var drdrProd = prodCommand.ExecuteReader())
                {
                    while (drdrProd.Read())
                    {
                        var productId = drdrProd.GetInt32(0);
                        productIds.Add(productId);
                    }
                }

                var lastModified = GetLastModifiedDateFor(SyncGroup.MarketHistory, regionId);
                
                regionStatsCon.Open();
                
                var cmd = regionStatsCon.CreateCommand();
                // One parameterized command is built once and reused, with only typeId changed per
                // product, so each product costs one scalar query.
                cmd.CommandText =
                    "select sum(CAST(S.Units as numeric(38,2))) as TotalUnits from RegionStatistics S where S.RegionId = @regionId and S.TypeId = @typeId and S.Day > @from";
                cmd.Parameters.AddWithValue("regionId", regionId);
                cmd.Parameters.AddWithValue("typeId", 0);
                cmd.Parameters.AddWithValue("from", fromDay);
                foreach (var productId in productIds)
                {
                    cmd.Parameters["typeId"].Value = productId;
                    var retVal = cmd.ExecuteScalar();
                    // A product with no history rows in range gets zero rather than being left
                    // out, so every product id read appears in the result.
                    decimal avgVol = (DBNull.Value != retVal) ? Convert.ToDecimal(retVal)/daysToAvg : decimal.Zero;
                    resultDict.Add(productId, avgVol);
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the region and not rethrown. The caller gets whatever
                // entries were added before the failure, possibly none.
                CoreState.Get.Logger.Error(e, new{regionId});
            }
            finally
            {
                regionStatsCon.Close();
                evedbCon.Close();
            }
            return resultDict;
        }

        internal HashSet<int> GetIndustryProductsWithUpdatedMarketStats(int regionId, DateTime from)
        {
            /* This method finds all products present in IndustryActivityProducts whose market history
             * record for the region expires on or after the given 'from' date */
            var regionStatsCon = new SqlCeConnection(_connectionString);
            var evedbCon = new SqlCeConnection(CoreState.Get.DB.ConnectionString);
            var resultDict = new HashSet<int>();
            try
            {
                regionStatsCon.Open();
                evedbCon.Open();
                
                var prodCommand = evedbCon.CreateCommand();
                prodCommand.CommandText = "select distinct P.ProductId from IndustryActivityProducts P";

                // LastUpdated is opened in TableDirect mode on its primary key, so each product is
                // found by Seek instead of by a separate query.
                var lastModCommand = regionStatsCon.CreateCommand();
                lastModCommand.CommandType = CommandType.TableDirect;
                lastModCommand.CommandText = "LastUpdated";
                lastModCommand.IndexName = "PK_LastUpdated";

                using (var drdrProd = prodCommand.ExecuteReader())
                using (var drdrMod = lastModCommand.ExecuteReader())
                {
                    while (drdrProd.Read())
                    {
                        var productId = drdrProd.GetInt32(0);
                        // The key is (SyncGroup, SyncSet, SubSet); for market history, the region
                        // id fills SyncSet and the product type id fills SubSet.
                        var seek = drdrMod.Seek(DbSeekOptions.FirstEqual, (int)SyncGroup.MarketHistory, regionId, productId);
                        if (seek)
                        {
                            // After a successful Seek, Read moves onto the found row. Ordinal 4 is
                            // Expires, so products whose record expires on or after from are kept,
                            // and products with no record are left out.
                            drdrMod.Read();
                            if (drdrMod.GetDateTime(4) >= from)
                            {
                                resultDict.Add(productId);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // As in the volume method, errors are logged and the set built so far is returned.
                CoreState.Get.Logger.Error(e, new { regionId });
            }
            finally
            {
                regionStatsCon.Close();
                evedbCon.Close();
            }
            return resultDict;
        }

        /// <summary>
        /// Always returns a model carrying the requested keys. When no row matches, LastModified
        /// and Expires keep the model's initial values.
        /// </summary>
        internal LastUpdatedModel GetLastModifiedRecord(SyncGroup syncGroup, long syncSet = 0, long subSet = 0)
        {
            var con = new SqlCeConnection(_connectionString);
            try
            {
                var retVal = new LastUpdatedModel() { SyncGroup = syncGroup, SyncSet = syncSet, SubSet = subSet };
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "LastUpdated";
                cmd.IndexName = "PK_LastUpdated";
                using (var drdr = cmd.ExecuteReader())
                {
                    // The seek values must follow the primary key order SyncGroup, SyncSet,
                    // SubSet, with the group passed as its int value to match the INT column.
                    var seek = drdr.Seek(DbSeekOptions.FirstEqual, (int)syncGroup, syncSet, subSet);
                    if (seek)
                    {
                        drdr.Read();
                        retVal.LastModified = drdr.GetDateTime((int)RegionStatsDB.LastUpdatedTable.LastModified);
                        retVal.Expires = drdr.GetDateTime((int)RegionStatsDB.LastUpdatedTable.Expires);
                    }
                    return retVal;
                }
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Inserts or updates on the full primary key. An existing row gets both dates replaced;
        /// otherwise a new row is added with the given keys.
        /// </summary>
        internal void UpdateLastModifiedRecord(DateTime lastModified, DateTime expires, SyncGroup syncGroup,
            long syncSet = 0, long subSet = 0)
        {
            var con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "LastUpdated";
                cmd.IndexName = "PK_LastUpdated";
                using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    var seek = rs.Seek(DbSeekOptions.FirstEqual, (int)syncGroup, syncSet, subSet);
                    if (seek)
                    {
                        // Read positions the cursor on the row found by Seek, so the SetDateTime
                        // calls and Update apply to that row.
                        rs.Read();
                        rs.SetDateTime((int)RegionStatsDB.LastUpdatedTable.LastModified, lastModified);
                        rs.SetDateTime((int)RegionStatsDB.LastUpdatedTable.Expires, expires);
                        rs.Update();
                    }
                    else
                    {
                        var ins = rs.CreateRecord();
                        ins.SetInt32((int)RegionStatsDB.LastUpdatedTable.SyncGroup, (int)syncGroup);
                        ins.SetInt64((int)RegionStatsDB.LastUpdatedTable.SyncSet, syncSet);
                        ins.SetInt64((int)RegionStatsDB.LastUpdatedTable.SubSet, subSet);
                        ins.SetDateTime((int)RegionStatsDB.LastUpdatedTable.LastModified, lastModified);
                        ins.SetDateTime((int)RegionStatsDB.LastUpdatedTable.Expires, expires);
                        rs.Insert(ins);
                    }
                }
            }
            finally
            {
                con.Close();
            }
        }

        internal DateTime? GetLastModifiedDateFor(SyncGroup syncGroup, long syncSet, long subSet)
        {
            var con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText =
                    "SELECT MAX(U.LastModified) FROM LastUpdated U WHERE U.SyncGroup = @syncGroup AND U.SyncSet = @syncSet AND U.SubSet = @subSet";
                cmd.Parameters.AddWithValue("@syncGroup", (int)syncGroup);
                cmd.Parameters.AddWithValue("@syncSet", syncSet);
                cmd.Parameters.AddWithValue("@subSet", subSet);
                var retVal = cmd.ExecuteScalar();
                return (retVal == DBNull.Value) ? null : (DateTime?)retVal;
            }
            finally
            {
                con.Close();
            }
        }

        /**
         * Returns the max last modified date of the given sync group + syncset, ignoring subset
         */
        internal DateTime? GetLastModifiedDateFor(SyncGroup syncGroup, long syncSet)
        {
            var con = new SqlCeConnection(_connectionString);
            try
            {
                con.Open();
                var cmd = con.CreateCommand();
                // Without the SubSet filter, MAX picks the latest date across every subset, such
                // as across all types of one region for market history.
                cmd.CommandText =
                    "SELECT MAX(U.LastModified) FROM LastUpdated U WHERE U.SyncGroup = @syncGroup AND U.SyncSet = @syncSet";
                cmd.Parameters.AddWithValue("@syncGroup", (int)syncGroup);
                cmd.Parameters.AddWithValue("@syncSet", syncSet);
                var retVal = cmd.ExecuteScalar();
                return (retVal == DBNull.Value) ? null : (DateTime?)retVal;
            }
            finally
            {
                con.Close();
            }
        }
        
        /// <summary>
        /// Column ordinals for the two tables, used with the ordinal-based getters and setters.
        /// They mirror the column order of the CREATE TABLE statements in SetupTables and must
        /// change along with them.
        /// </summary>
        internal class RegionStatsDB
        {
            public static class LastUpdatedTable
            {
                public const string TableName = "LastUpdated";
                public const string PK = "PK_LastUpdated";
                public const int SyncGroup = 0;
                public const int SyncSet = 1;
                public const int SubSet = 2;
                public const int LastModified = 3;
                public const int Expires = 4;
            }
            
            public static class RegionStatisticsTable
            {
                public const string TableName = "RegionStatistics";
                public const string PK = "PK_RegionStatistics";
                public const string IDX_RegionTypeDay = "IDX_RegionStatistics_RegionTypeDay";
                public const int Day = 0;
                public const int RegionId = 1;
                public const int TypeId = 2;
                public const int Average = 3;
                public const int Highest = 4;
                public const int Lowest = 5;
                public const int Transactions = 6;
                public const int Units = 7;
            }
        }
    }
}
