/*
 * Keeps daily trade totals per location and item type in a local SQL Server Compact file, where
 * each row is keyed by a day offset from s_BaseDate, a location id and a type id, and records buy
 * and sell units and transaction counts. Data enters three ways: single-sided order rows merged
 * through UpdateMarketTrades or ImportA4EMarketTrades, full rows from a zipped CSV through
 * ImportMarketTrades, and nothing else writes to the table. It leaves as a semicolon CSV through
 * ExportMarketTrades, or as per-type sums and per-day averages for a station or region. Each
 * method opens its own connection from the shared connection string and closes it in a finally
 * block, so calls share no open state. SetupTables must have run on a new data folder before any
 * reader or importer, because they assume the MarketTrades table exists.
 */
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO.Compression;

namespace GalraTec.Core.Data;

/// <summary>
/// Wraps the station statistics database; instances hold only the file path and connection string,
/// so creating several is harmless.
/// </summary>
internal class DatabaseStationStats
{
    #region Fields/Properties
    
    /// <summary>
    /// Groups the schema names so that table-direct access, index hints and index maintenance all
    /// refer to the same identifiers.
    /// </summary>
    internal class StationStatsDB
    {
        /// <summary>
        /// Names and column ordinals for the MarketTrades table; PK and IDX_RegionDayType expand to
        /// the same names that SetupTables uses in its SQL.
        /// </summary>
        public static class MarketTradesTable
        {
            public const string TableName = "MarketTrades";
            public const string PK = $"PK_{TableName}";
            public const string IDX_RegionDayType = $"IDX_{TableName}_RegionDayType";
            /// <summary>
            /// Ordinals 0 to 7 follow the column order in the CREATE TABLE statement in
            /// SetupTables, so reader.GetInt32(Day) and SetInt64(4, ...) address the same columns.
            /// </summary>
            public const int Day = 0, LocationId = 1, TypeId = 2, RegionId = 3, BuyUnits = 4, SellUnits = 5, BuyTransactions = 6, SellTransactions = 7,
                LocationBuyShare = 8, LocationSellShare = 9, RegionBuyShare = 10, RegionSellShare = 11;
        }
    }

    private const string MarketStatsDbFile = "egStationStats.sdf";
    private readonly string _statsDbConnectionString;
    /// <summary>
    /// Plain concatenation, so DataFolder must already end with a directory separator for the file
    /// to land inside it.
    /// </summary>
    private readonly string _marketStatsDbFile = CoreState.Get.DataFolder + MarketStatsDbFile;

    /// <summary>
    /// Every Day column value is the whole number of days from this date; for example, the base
    /// date plus 31 days is stored as Day 31.
    /// </summary>
    private static readonly DateTime s_BaseDate = DateTime.ParseExact("2000-01-01", "yyyy-MM-dd", null);
    
    #endregion Fields/Properties

    #region Public methods
    
    internal DatabaseStationStats()
    {
        // Max Database Size is given in megabytes for SQL Server Compact, which sets the ceiling
        // the file may grow to.
        _statsDbConnectionString = "Data Source=" + _marketStatsDbFile + "; Max Database Size = 4091";
    }

    /// <summary>
    /// Idempotent: it creates the database file only if it is missing, and the table with its
    /// region index only if the table is absent. It is therefore safe to call on every start and
    /// after RecreateIfExists.
    /// </summary>
    internal void SetupTables()
    {
        // An existing file is never touched here, even if it lacks the table; the table check
        // below covers that case.
        if (!File.Exists(_marketStatsDbFile))
        {
            using (var engine = new SqlCeEngine(_statsDbConnectionString))
            {
                engine.CreateDatabase();
                engine.Dispose();
            }
        }

        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketTrades'";
            var result = (int)command.ExecuteScalar();
            // Any count other than one triggers creation, so on a file that already has the table
            // nothing is altered.
            if (result != 1)
            {
                command.CommandText = "CREATE TABLE MarketTrades (" +
                                      "Day INT NOT NULL," +
                                      "LocationId BIGINT NOT NULL," +
                                      "TypeId INT NOT NULL," +
                                      "RegionId INT NOT NULL," +
                                      "BuyUnits BIGINT NOT NULL DEFAULT (0)," +
                                      "SellUnits BIGINT NOT NULL DEFAULT (0)," +
                                      "BuyTransactions INT NOT NULL DEFAULT (0)," +
                                      "SellTransactions INT NOT NULL DEFAULT (0)," +
                                      "CONSTRAINT PK_MarketTrades PRIMARY KEY (Day, LocationId, TypeId))";
                command.ExecuteNonQuery();
                // Index RegionId
                command.CommandText = "CREATE INDEX IDX_MarketTrades_RegionDayType ON MarketTrades (RegionId, Day, TypeId)";
                command.ExecuteNonQuery();
            }
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns the last 30 days of rows for one fixed location id, converting Day back to a date
    /// and reading the four counters as nullable values.
    /// </summary>
    internal List<MarketTradesModel> GetAllMarketStats()
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        // The filter is strictly greater, so with today at day 9000 from becomes 8970 and rows
        // from day 8971 onward are returned.
        int from = DateTime.UtcNow.Subtract(s_BaseDate).Days - 30;
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = "SELECT * FROM MarketTrades WHERE Day > @from and LocationId = @locationId";
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@locationId", 60003760);
            var stats = new List<MarketTradesModel>();
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Column positions 0 to 7 are used directly, so they depend on the column
                    // order created in SetupTables, which SELECT * returns.
                    stats.Add(new MarketTradesModel
                    {
                        Date = s_BaseDate.AddDays(reader.GetInt32(0)),
                        LocationId = reader.GetInt64(1),
                        TypeId = reader.GetInt32(2),
                        RegionId = reader.GetInt32(3),
                        BuyUnits = reader.GetNullableLong(4),
                        SellUnits = reader.GetNullableLong(5),
                        BuyTransactions = reader.GetNullableInt(6),
                        SellTransactions = reader.GetNullableInt(7),
                    });
                }
            }

            return stats;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Merges single-sided order rows into the table. A row for the same day, location and type
    /// gets only its buy or sell columns overwritten, and a new row is inserted otherwise. Later
    /// items with the same key overwrite earlier ones on that side.
    /// </summary>
    internal void UpdateMarketTrades(List<TradeStatsImportModel> items)
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();

            var command = connection.CreateCommand();
            // Table-direct access with the primary key index enables Seek on the three key columns
            // without issuing SQL per item.
            command.CommandType = CommandType.TableDirect;
            command.CommandText = StationStatsDB.MarketTradesTable.TableName;
            command.IndexName = StationStatsDB.MarketTradesTable.PK;
            using (var resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                foreach (var item in items)
                {
                    // The day offset comes from the full timestamp, so a ScanDate with a time of
                    // day still counts whole days only.
                    int day = item.ScanDate.Subtract(s_BaseDate).Days;
                    // Seek values must follow the primary key order (Day, LocationId, TypeId) set
                    // by IndexName above.
                    if (resultSet.Seek(DbSeekOptions.FirstEqual, day, item.LocationId, item.TypeId))
                    {
                        // Seek only positions the cursor; Read loads the found row so the Set
                        // calls and Update apply to it.
                        if (resultSet.Read()) // !EndOfResultSet
                        {
                            if (item.IsBuyOrder)
                            {
                                resultSet.SetInt64(4, item.Units);
                                resultSet.SetInt32(6, item.OrderNum);
                            }
                            else
                            {
                                resultSet.SetInt64(5, item.Units);
                                resultSet.SetInt32(7, item.OrderNum);
                            }

                            resultSet.Update();
                        }
                    }
                    else
                    {
                        // A new row only fills the side named by IsBuyOrder; the other side's
                        // units and transaction columns are not set here.
                        var record = resultSet.CreateRecord();
                        record.SetInt32(0, day);
                        record.SetInt64(1, item.LocationId);
                        record.SetInt32(2, item.TypeId);
                        record.SetInt32(3, item.RegionId);
                        if (item.IsBuyOrder)
                        {
                            record.SetInt64(4, item.Units);
                            record.SetInt32(6, item.OrderNum);
                        }
                        else
                        {
                            record.SetInt64(5, item.Units);
                            record.SetInt32(7, item.OrderNum);
                        }

                        resultSet.Insert(record);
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
    /// Writes the rows from startDate to endDate to Export/StationTrades_&lt;date&gt;.csv in the
    /// data folder and reports the running row count. Nothing is written when the table is empty.
    /// </summary>
    internal void ExportMarketTrades(DateTime startDate, DateTime endDate, IProgress<int> progress)
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            // The index hint lets the maximum Day be read from the primary key, whose leading
            // column is Day.
            command.CommandText = $"SELECT MAX(Day) FROM MarketTrades WITH(INDEX({StationStatsDB.MarketTradesTable.PK}))";
            object result = command.ExecuteScalar();

            // Limit to max day present in data
            int fromDay = result == DBNull.Value ? 0 : (int)result;
            // Only the date parts are subtracted, so the time of day in endDate does not affect
            // the day number.
            int toDay = (endDate.Date - s_BaseDate.Date).Days;
            // Used only for the file name: with data up to day 9000 and endDate at day 9010, the
            // file is named after day 9000.
            int actualDay = Math.Min(toDay, fromDay);

            // A null result, meaning an empty table, ends the export before any file or folder is
            // created.
            var dayDate = result == DBNull.Value ? null : (DateTime?)s_BaseDate.AddDays(actualDay);
            if (dayDate == null)
                return;

            // The file is created or overwritten with the same name whenever two exports end on
            // the same day.
            string fileName = $"StationTrades_{dayDate:yyyy-MM-dd}" + ".csv";
            string exportPath = CoreState.Get.DataFolder + "Export" + Path.DirectorySeparatorChar;
            if (!Directory.Exists(exportPath))
                Directory.CreateDirectory(exportPath);

            using var stream = File.Create(exportPath + fileName);
            using var writer = new StreamWriter(stream);
            writer.WriteLine("LocationId;RegionId;Date;TypeId;BuyUnits;SellUnits;BuyTransactions;SellTransactions");
            command.CommandType = CommandType.TableDirect;
            command.CommandText = StationStatsDB.MarketTradesTable.TableName;
            command.IndexName = StationStatsDB.MarketTradesTable.PK;
            int from = (startDate.Date - s_BaseDate.Date).Days;
            // Key columns after Day are bounded by their type minimum and maximum, so every
            // location and type inside the day range from to toDay is included.
            command.SetRange(DbRangeOptions.Default, new object[] { from, SqlInt64.MinValue, SqlInt32.MinValue }, new object[] { toDay, SqlInt64.MaxValue, SqlInt32.MaxValue });
            int count = 0, bufferCount = 0;
            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                count++;
                bufferCount++;
                writer.Write(reader.GetInt64(StationStatsDB.MarketTradesTable.LocationId));
                writer.Write(';');
                writer.Write(reader.GetInt32(StationStatsDB.MarketTradesTable.RegionId));
                writer.Write(';');
                int days = reader.GetInt32(StationStatsDB.MarketTradesTable.Day);
                var date = s_BaseDate.AddDays(days);
                writer.Write(date.ToString("yyyy-MM-dd"));
                writer.Write(';');
                writer.Write(reader.GetInt32(StationStatsDB.MarketTradesTable.TypeId));
                writer.Write(';');
                writer.Write(reader.GetInt64(StationStatsDB.MarketTradesTable.BuyUnits));
                writer.Write(';');
                writer.Write(reader.GetInt64(StationStatsDB.MarketTradesTable.SellUnits));
                writer.Write(';');
                writer.Write(reader.GetInt32(StationStatsDB.MarketTradesTable.BuyTransactions));
                writer.Write(';');
                writer.Write(reader.GetInt32(StationStatsDB.MarketTradesTable.SellTransactions));
                writer.WriteLine();

                // The count is reported every 10,000 rows and once more after the loop, so the
                // last report always carries the final total.
                if (bufferCount >= 10_000)
                {
                    progress.Report(count);
                    bufferCount = 0;
                }
            }
            progress.Report(count);
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Acts only on an existing file: it deletes it and rebuilds an empty schema; with no file,
    /// nothing is created here.
    /// </summary>
    internal void RecreateIfExists()
    {
        if (File.Exists(_marketStatsDbFile))
        {
            File.Delete(_marketStatsDbFile);
            SetupTables();
        }
    }

    /// <summary>
    /// Checks INFORMATION_SCHEMA before dropping, so calling it when the region index is already
    /// gone does nothing.
    /// </summary>
    internal void DropRegionIndex()
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            // The index name is a compile-time constant, which is why it is inlined into the SQL
            // text.
            command.CommandText = $"SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = '{StationStatsDB.MarketTradesTable.IDX_RegionDayType}'";
            int count = (int)command.ExecuteScalar();
            if (count > 0)
            {
                command.CommandText = $"DROP INDEX {StationStatsDB.MarketTradesTable.TableName}.{StationStatsDB.MarketTradesTable.IDX_RegionDayType}";
                command.ExecuteNonQuery();
            }
        }
        finally
        {
            connection.Close();
        }
    }
    
    /// <summary>
    /// Returns the date of the highest Day in the table, or DateTime.MinValue when there are no
    /// rows.
    /// </summary>
    internal DateTime GetLatesTradeStatsDate()
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = $"SELECT MAX(Day) FROM {StationStatsDB.MarketTradesTable.TableName} WITH(INDEX({StationStatsDB.MarketTradesTable.PK}))";
            object result = command.ExecuteScalar();
            // MAX over an empty table yields DBNull rather than zero, which this check maps to
            // DateTime.MinValue.
            return result == DBNull.Value ? DateTime.MinValue : s_BaseDate.AddDays((int)result);
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Unlike DropRegionIndex, there is no existence check, so the index must be absent when this
    /// runs.
    /// </summary>
    internal void CreateRegionIndex()
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = $"CREATE INDEX {StationStatsDB.MarketTradesTable.IDX_RegionDayType} ON {StationStatsDB.MarketTradesTable.TableName} (RegionId, Day, TypeId)";
            command.ExecuteNonQuery();
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Loads full rows from the first entry of a zip file in the export CSV layout and inserts
    /// those whose key is not already stored. Existing rows are left unchanged. countSeed lets
    /// progress keep counting across several calls.
    /// </summary>
    internal void ImportMarketTrades(string fileName, IProgress<int> progress, int countSeed = 0)
    {
        using var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            
            using var command = connection.CreateCommand();
            command.CommandText = $"SELECT MAX(Day) FROM MarketTrades WITH(INDEX({StationStatsDB.MarketTradesTable.PK}))";
            object result = command.ExecuteScalar();
            // -1 marks an empty table, so every day, including day 0, compares greater and skips
            // the seek.
            int maxDate = result == DBNull.Value ? -1 : (int)result;
            
            // Only Entries[0] is read, so the CSV must be the first entry in the archive.
            using var archive = ZipFile.OpenRead(fileName);
            using var stream = archive.Entries[0].Open();
            using var reader = new StreamReader(stream);
            // The header line matches the one ExportMarketTrades writes, which makes an exported
            // file importable once zipped.
            reader.ReadLine(); // Throw away the header
            
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketTrades";
            command.IndexName = "PK_MarketTrades";
            
            using var resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable);
            // Starting at countSeed, so a second file seeded with the first file's total reports
            // cumulative counts.
            int count = countSeed;
            int bufferCount = 0;
            while (!reader.EndOfStream)
            {
                count++;
                bufferCount++;
                var line = reader.ReadLine();
                var span = line.AsSpan();

                // LocationId
                int index = span.IndexOf(';');
                // Each field is cut at the next ';' and the span is advanced past it; the field
                // order matches the export header.
                long locationId = long.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // RegionID
                index = span.IndexOf(';');
                int regionId = int.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // Date
                index = span.IndexOf(';');
                // The date is parsed with an exact yyyy-MM-dd pattern, so any other format throws
                // a FormatException and ends the import.
                var scanDate = DateTime.ParseExact(span[0..index], "yyyy-MM-dd", null);
                int day = scanDate.Subtract(s_BaseDate).Days;
                span = span.Slice(index + 1);

                // TypeID
                index = span.IndexOf(';');
                int typeId = int.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // BuyUnits
                index = span.IndexOf(';');
                long buyUnits = long.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // SellUnits
                index = span.IndexOf(';');
                long sellUnits = long.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // BuyTransactions
                index = span.IndexOf(';');
                int buyTransactions = int.Parse(span[0..index], NumberStyles.Integer);
                span = span.Slice(index + 1);

                // SellTransactions
                int sellTransactions = int.Parse(span, NumberStyles.Integer);

                // Days beyond the stored maximum cannot exist yet, so the short-circuit avoids a
                // seek; for older days a row is inserted only when Seek finds no matching key.
                if (day > maxDate || !resultSet.Seek(DbSeekOptions.FirstEqual, day, locationId, typeId))
                {
                    var record = resultSet.CreateRecord();
                    record.SetInt32(0, day);
                    record.SetInt64(1, locationId);
                    record.SetInt32(2, typeId);
                    record.SetInt32(3, regionId);
                    record.SetInt64(4, buyUnits);
                    record.SetInt64(5, sellUnits);
                    record.SetInt32(6, buyTransactions);
                    record.SetInt32(7, sellTransactions);
                    resultSet.Insert(record);
                }

                // Progress is reported every 1,000 lines and after the loop, and the count
                // includes lines that were skipped as already present.
                if (bufferCount >= 1_000)
                {
                    progress.Report(count);
                    bufferCount = 0;
                }
            }
            reader.Close();
            progress.Report(count);
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Imports a batch of per-order files, each parsed fully by ImportStats and merged with the
    /// same rules as UpdateMarketTrades. The region index is dropped first and rebuilt after all
    /// files are done. Progress goes out as text messages per file and at the end.
    /// </summary>
    internal void ImportA4EMarketTrades(string[] fileNames, IProgress<string> progress)
    {
        int fileCounter = 0;
        int fileCount = fileNames.Length;
        List<TradeStatsImportModel> items = null;
        string message = null;
        int itemCounter = 0;

        var connection = new SqlCeConnection(_statsDbConnectionString);
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            // The region index is dropped so that inserts only maintain the primary key, and it is
            // recreated in the second block once all files are merged.
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_MarketTrades_RegionDayType'";
            int count = (int)command.ExecuteScalar();
            if (count > 0)
            {
                command.CommandText = "DROP INDEX MarketTrades.IDX_MarketTrades_RegionDayType";
                command.ExecuteNonQuery();
            }
            
            command.CommandType = CommandType.TableDirect;
            command.CommandText = "MarketTrades";
            command.IndexName = "PK_MarketTrades";
            // One updatable result set serves all files, so rows inserted from an earlier file are
            // found by Seek for later ones.
            using (var resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                foreach (string fileName in fileNames)
                {
                    fileCounter++;

                    message = $"reading '{fileName}' ({fileCounter} of {fileCount})";
                    if (itemCounter > 0)
                        message += $"\n\n{itemCounter:#,#} imported so far";
                    progress.Report(message);
                    
                    // Each file is read completely into a list before any row is written, so
                    // memory use grows with the file size.
                    using (var fs = File.OpenRead(fileName))
                        items = ImportStats(fs);

                    message = $"importing '{fileName}' ({fileCounter} of {fileCount})" +
                              $"\n\n{items.Count:#,#} trade items to import...";
                    if (itemCounter > 0)
                        message += $"\n\n{itemCounter:#,#} imported so far";
                    progress.Report(message);
                    
                    // Same merge as UpdateMarketTrades: an existing key has only its buy or sell
                    // side overwritten, and a missing key gets a new row with one side set.
                    foreach (var item in items)
                    {
                        int day = item.ScanDate.Subtract(s_BaseDate).Days;
                        if (resultSet.Seek(DbSeekOptions.FirstEqual, day, item.LocationId, item.TypeId))
                        {
                            if (resultSet.Read()) // !EndOfResultSet
                            {
                                if (item.IsBuyOrder)
                                {
                                    resultSet.SetInt64(4, item.Units);
                                    resultSet.SetInt32(6, item.OrderNum);
                                }
                                else
                                {
                                    resultSet.SetInt64(5, item.Units);
                                    resultSet.SetInt32(7, item.OrderNum);
                                }

                                resultSet.Update();
                            }
                        }
                        else
                        {
                            var record = resultSet.CreateRecord();
                            record.SetInt32(0, day);
                            record.SetInt64(1, item.LocationId);
                            record.SetInt32(2, item.TypeId);
                            record.SetInt32(3, item.RegionId);
                            if (item.IsBuyOrder)
                            {
                                record.SetInt64(4, item.Units);
                                record.SetInt32(6, item.OrderNum);
                            }
                            else
                            {
                                record.SetInt64(5, item.Units);
                                record.SetInt32(7, item.OrderNum);
                            }

                            resultSet.Insert(record);
                        }
                    }
                    // Counts parsed items, not new rows, so merged updates are included in the
                    // total.
                    itemCounter += items.Count;
                }
            }
        }
        finally
        {
            connection.Close();
        }

        // The same connection object is reopened after being closed above, with a fresh command
        // for the index rebuild.
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = "CREATE INDEX IDX_MarketTrades_RegionDayType ON MarketTrades (RegionId, Day, TypeId)";
            command.ExecuteNonQuery();
        }
        finally
        {
            connection.Close();
        }

        message = $"Import completed succesfully!" +
                  $"\n\n{fileCount:#,#} files processed." +
                  $"\n\n{itemCounter:#,#} trade items imported.";
        progress.Report(message);
    }

    /// <summary>
    /// Returns, per type, the average buy and sell units per day traded at one location since from.
    /// The divisor spans from from's date to the latest day recorded for the given region. An empty
    /// region yields an empty dictionary.
    /// </summary>
    internal Dictionary<int, (double, double)> GetMarketTradeStats(long marketId, int regionId, DateTime from)
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);

        double maxDay = DateTime.UtcNow.Subtract(from).Days;
        var stats = new Dictionary<int, (double, double)>();
        int fromDay = from.Subtract(s_BaseDate).Days;
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = $"SELECT MAX(Day) FROM MarketTrades WHERE RegionId = @regionId";
            command.Parameters.AddWithValue("regionId", regionId);
            object result = command.ExecuteScalar();
            var maxDayDate = result == DBNull.Value ? null : (DateTime?)s_BaseDate.AddDays((int)result);
            if (maxDayDate == null)
                return stats;

            // maxDayDate is never null past the return above, so the divisor is always the day
            // span from from.Date to the region's last day; maxDay is only the fallback.
            double dayFraction = maxDayDate != null ? (maxDayDate.Value - from.Date).Days : maxDay;
            // Fetch the complete list of item volumes for region, limited by time of starting tracking market
            // Do Buy/Sell volume ratio at this point, time granularity is required for justified comparision
            command.CommandText = "select S.TypeId, SUM(S.BuyUnits) as BuyUnits, SUM(S.SellUnits) as SellUnits from MarketTrades S where S.LocationId = @marketId and S.Day >= @from group by S.TypeId";
            // The command is reused, so regionId stays attached; the new query simply does not
            // reference it.
            command.Parameters.AddWithValue("marketId", marketId);
            command.Parameters.AddWithValue("from", fromDay);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int typeId = reader.GetInt32(0); // TypeId
                    // A sum of 600 units over a 30-day span gives 20 per day. When the region's
                    // last day equals from's date the divisor is 0, and double division gives
                    // infinity, or NaN for a zero sum.
                    double buyUnits = (double)reader.GetNullableLong(1).GetValueOrDefault() / dayFraction; // BuyUnits per Day
                    double sellUnits = (double)reader.GetNullableLong(2).GetValueOrDefault() / dayFraction; // SellUnits per Day
                    stats.Add(typeId, (buyUnits, sellUnits));
                }
            }
            return stats;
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
    /// Returns, per type, the total buy and sell units at one location from the day of from onward,
    /// with null sums read as 0.
    /// </summary>
    internal Dictionary<int, (long, long)> GetStationTotalTradeUnits(long marketId, DateTime from)
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        var stats = new Dictionary<int, (long, long)>();
        int fromDay = from.Subtract(s_BaseDate).Days;
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            // Fetch the complete list of item volumes for region, limited by time of starting tracking market
            // Do Buy/Sell volume ratio at this point, time granularity is required for justified comparision
            command.CommandText = $"select S.TypeId, SUM(S.BuyUnits) as BuyUnits, SUM(S.SellUnits) as SellUnits from MarketTrades S where S.LocationId = @marketId and S.Day >= @from group by S.TypeId";
            command.Parameters.AddWithValue("marketId", marketId);
            command.Parameters.AddWithValue("from", fromDay);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int typeId = reader.GetInt32(0); // TypeId
                    // SUM returns NULL only when every summed value in the group is NULL, which
                    // GetValueOrDefault turns into 0.
                    long buyUnits = reader.GetNullableLong(1).GetValueOrDefault(); // BuyUnits
                    long sellUnits = reader.GetNullableLong(2).GetValueOrDefault(); // SellUnits
                    stats.Add(typeId, (buyUnits, sellUnits)); 
                }
            }
            return stats;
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
    /// Same totals as GetStationTotalTradeUnits but across a whole region; the RegionId and Day
    /// filters match the leading columns of the region index.
    /// </summary>
    internal Dictionary<int, (long, long)> GetRegionTotalTradeUnits(int regionId, DateTime from)
    {
        var connection = new SqlCeConnection(_statsDbConnectionString);
        var stats = new Dictionary<int, (long, long)>();
        int fromDay = from.Subtract(s_BaseDate).Days;
        try
        {
            connection.Open();
            var command = connection.CreateCommand();
            // Fetch the complete list of item volumes for region, limited by time of starting tracking market
            // Do Buy/Sell volume ratio at this point, time granularity is required for justified comparision
            command.CommandText = $"select S.TypeId, SUM(S.BuyUnits) as BuyUnits, SUM(S.SellUnits) as SellUnits from MarketTrades S where S.RegionId = @regionId and S.Day >= @from group by S.TypeId";
            // Parameter names are given without the @ prefix here and are bound to @regionId and
            // @from in the SQL text.
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("from", fromDay);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    int typeId = reader.GetInt32(0); // TypeId
                    long buyUnits = reader.GetNullableLong(1).GetValueOrDefault(); // BuyUnits
                    long sellUnits = reader.GetNullableLong(2).GetValueOrDefault(); // SellUnits
                    stats.Add(typeId, (buyUnits, sellUnits)); 
                }
            }
            return stats;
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

    #endregion Public methods

    #region Private methods
    
    /// <summary>
    /// Parses a semicolon file of single orders into import models, keeping location, region, type,
    /// buy flag, scan date, units and order number. Price and the other fields in between are
    /// skipped. The header line is discarded and every remaining line must hold all fields.
    /// </summary>
    private static List<TradeStatsImportModel> ImportStats(Stream importStream)
    {
        using var reader = new StreamReader(importStream);
        var result = new List<TradeStatsImportModel>();
        // Throw away the header
        reader.ReadLine();

        // An empty line has no ';', so IndexOf returns -1 and the first slice throws, which ends
        // the whole import.
        while (!reader.EndOfStream)
        {
            var line = reader.ReadLine();
            var span = line.AsSpan();

            // LocationId
            int index = span.IndexOf(';');
            long locationId = long.Parse(span[0..index], NumberStyles.Integer);
            span = span.Slice(index + 1);

            // RegionID
            index = span.IndexOf(';');
            int regionId = int.Parse(span[0..index], NumberStyles.Integer);
            span = span.Slice(index + 1);

            // TypeID
            index = span.IndexOf(';');
            int typeId = int.Parse(span[0..index], NumberStyles.Integer);
            span = span.Slice(index + 1);

            // isBuyOrder
            index = 1;
            // The buy flag is a single character, and only '1' means buy; slicing by 2 skips the
            // character and its separator.
            bool isBuyOrder = span[0] == '1';
            span = span.Slice(index + 1);

            // isBluePrintCopy
            index = 1;
            // The blueprint-copy flag is also assumed to be one character and is skipped without
            // being read.
            span = span.Slice(index + 1);

            // ScanDate
            index = span.IndexOf(';');
            var scanDate = DateTime.ParseExact(span[0..index], "yyyy-MM-dd", null);
            span = span.Slice(index + 1);

            // Units
            index = span.IndexOf(';');
            long units = long.Parse(span[0..index], NumberStyles.Integer);
            span = span.Slice(index + 1);

            // Price
            index = span.IndexOf(';');
            // Price, OrderId, BusinessRange, AdjustedPrice and AveragePrice are skipped by cutting
            // at each next ';'.
            span = span.Slice(index + 1);

            // OrderId
            index = span.IndexOf(';');
            span = span.Slice(index + 1);

            // BusinessRange
            index = span.IndexOf(';');
            span = span.Slice(index + 1);

            // AdjustedPrice
            index = span.IndexOf(';');
            span = span.Slice(index + 1);

            // AveragePrice
            index = span.IndexOf(';');
            span = span.Slice(index + 1);

            // OrderNum
            index = span.IndexOf(';');
            // OrderNum is cut at a following ';', so each line must carry at least one more field
            // after it.
            int orderNum = int.Parse(span[0..index], NumberStyles.Integer);

            // Only one side is filled per model: IsBuyOrder decides whether Units and OrderNum
            // later go into the buy or the sell columns.
            result.Add(new TradeStatsImportModel {
                LocationId = locationId,
                RegionId = regionId,
                TypeId = typeId,
                IsBuyOrder = isBuyOrder,
                ScanDate = scanDate,
                Units = units,
                OrderNum = orderNum,
            });
        }

        return result;
    }
    
    #endregion Private methods
}
