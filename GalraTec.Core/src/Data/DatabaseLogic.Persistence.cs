/*
 * Creates, checks and repairs a SQL Server Compact database file, builds its schema, and reads and
 * writes solar system, region, category and market order rows in it. The constructor only stores
 * the file path and builds a connection string; no file is touched until a method runs.
 * SetupTables has to run before the query methods, because it creates the file when it is missing
 * and creates any table that does not exist yet. Each query method opens its own SqlCeConnection
 * from that string and closes it in a finally block, so no connection is shared between calls. Key
 * lookups use TableDirect commands on a primary-key index with Seek, and multi-table reads use SQL
 * joins.
 */
using EsiSharp;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using System.Text.Json;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Full path of the database file. RepairDatabase copies it, and SetupTables checks whether it
    /// exists to decide if the database must be created.
    /// </summary>
    private readonly string _dbFile;
    /// <summary>
    /// Built once in the constructor and used by every engine and connection in this class, so
    /// every call works on the same file.
    /// </summary>
    private readonly string _connectionString;

    // The warehouse holds what lies in the personal and corporation hangars and in containers there.
    private static string s_acceptedWhPlacement = string.Join(",", new[] { LocationFlag.Hangar, LocationFlag.CorpSag1, LocationFlag.CorpSag2,
        LocationFlag.CorpSag3, LocationFlag.CorpSag4, LocationFlag.CorpSag5, LocationFlag.CorpSag6, LocationFlag.CorpSag7,
        LocationFlag.Unlocked, LocationFlag.Locked }.Select(x => (byte)x));
    /// <summary>
    /// Constant that is not read by any code here.
    /// </summary>
    private const int ELDEVIO_PROFILE_ID = -1;
    internal static HashSet<int> s_relicGroups;
    internal static HashSet<int> s_reactionGroups;
    /// <summary>
    /// Twenty-one entries, where index n holds the numeral for n. Index 0 is a blank entry so the
    /// indices line up with the numbers; for example, index 4 gives "IV" and index 20 gives "XX".
    /// An index above 20 is out of range.
    /// </summary>
    private static readonly string[] s_RomanNumerals = ["", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X",
        "XI", "XII", "XIII", "XIV", "XV", "XVI", "XVII", "XVIII", "XIX", "XX"];
    /// <summary>
    /// The UTF-8 encoding of "\n", which is a single byte.
    /// </summary>
    private static readonly byte[] newline = Encoding.UTF8.GetBytes("\n");
    private static readonly JsonSerializerOptions jsonOptions;

    /// <summary>
    /// Exposes the connection string so other code can open connections to the same file.
    /// </summary>
    internal string ConnectionString => _connectionString;

    /// <summary>
    /// Starts at 0.0 on each new instance. SetupTables compares it with its schema version literal
    /// and raises it after storing that version.
    /// </summary>
    private Version dbVersion = new(0, 0);

    /// <summary>
    /// Initial count 1 and maximum count 1, so at most one caller can hold this lock at a time.
    /// </summary>
    private SemaphoreSlim _updateLpStoreLock = new(1, 1);

    /// <summary>
    /// Does no I/O. A path that does not exist yet is fine, because SetupTables creates the
    /// database when the file is missing.
    /// </summary>
    internal DatabaseLogic(string databaseFile)
    {
        _dbFile = databaseFile;
        // Max Database Size is in megabytes for SQL Server Compact. 4091 is the largest size that
        // engine accepts, so the file can grow to about 4 GB.
        _connectionString = $"Data Source={_dbFile}; Max Database Size = 4091";
    }

    /// <summary>
    /// Repairs the database, fixing corruption issues
    /// </summary>
    internal void RepairDatabase(bool safetyCopy = true)
    {
        // When safetyCopy is true, the file is copied before Repair runs, so the damaged bytes are
        // kept even if the repair drops rows.
        if (safetyCopy)
        {
            // The backup name is built by a case-sensitive replace of "galratec.sdf" in the path.
            // The first try is galratec_corrupt.sdf, then galratec_corrupt_1.sdf,
            // galratec_corrupt_2.sdf and so on, until a name is free.
            string newFile = _dbFile.Replace("galratec.sdf", "galratec_corrupt.sdf");
            // The counter is post-incremented, so the first pass of the loop yields suffix _1 and
            // each later pass moves up by one. For example, if galratec_corrupt.sdf and
            // galratec_corrupt_1.sdf both exist, the copy goes to galratec_corrupt_2.sdf.
            int counter = 1;
            while (File.Exists(newFile))
            {
                string? dbFile = _dbFile;
                string? toReplace = "galratec.sdf";
                newFile = dbFile.Replace(toReplace, $"galratec_corrupt_{counter++}.sdf");
            }

            // File.Copy is called without the overwrite flag. The loop above has already chosen a
            // name for which File.Exists returned false.
            File.Copy(_dbFile, newFile);
        }

        using (SqlCeEngine engine = new(_connectionString))
        {
            // RecoverAllPossibleRows tells the engine to keep every row it can still read rather
            // than dropping damaged pages.
            engine.Repair(null, RepairOption.RecoverAllPossibleRows);
            engine.Dispose();
        }
    }
    /// <summary>
    /// Does a database integrity check, checks database corruption
    /// </summary>
    /// <param name="enhancedCheck">if true executes an enhanced check (slower) </param>
    /// <returns>true if check succeeds, false if corruption is detected.</returns>
    internal bool DatabaseIntegrityCheck(bool enhancedCheck = false)
    {
        // Enhanced verification also checks the data, which makes it slower than the default
        // check. The result is just the boolean that Verify returns.
        VerifyOption option = enhancedCheck ? VerifyOption.Enhanced : VerifyOption.Default;
        using SqlCeEngine engine = new(_connectionString);
        bool check = engine.Verify(option);
        engine.Dispose();
        return check;
    }
    /// <summary>
    /// Creates a compacted database, and returns the path to it. This can be used to create a smaller db to serve with an installer.
    /// </summary>
    internal string CompactDatabase()
    {
        using SqlCeEngine sqlCeEngine = new(_connectionString);
        // The packed file's base name comes from CoreState.Get.DbFile, not from _dbFile, so the
        // two can differ if this instance was built with another path.
        string fileNameNoExtension = Path.GetFileNameWithoutExtension(CoreState.Get.DbFile);
        // DataFolder is joined to the file name with no separator, so it must already end with
        // one. For a DbFile of galratec.sdf the result is DataFolder + "galratec_pack.sdf". The
        // source is this instance's file, but the packed name comes from CoreState.
        string newFileName = $"{CoreState.Get.DataFolder}{fileNameNoExtension}_pack.sdf";
        string packConnectionString = $"Data Source={newFileName}; Max Database Size = 4091";
        // Compact writes the compacted copy to the target named in packConnectionString and leaves
        // the source file in place. The returned path points to that copy.
        sqlCeEngine.Compact(packConnectionString);
        sqlCeEngine.Dispose();
        return newFileName;
    }
    /// <summary>
    /// Initializes the tables if they don't exist
    /// </summary>
    internal void SetupTables()
    {
        // A missing file means a brand-new database. FreshDatabase is set true only in this
        // branch, so code that reads the flag can tell a first run from an existing file.
        if (!File.Exists(_dbFile))
        {
            using (SqlCeEngine engine = new(_connectionString))
            {
                engine.CreateDatabase();
                engine.Dispose();
                // The flag is set after CreateDatabase returns, so an exception during creation
                // leaves it unchanged.
                CoreState.Get.FreshDatabase = true;
            }
        }
        else
        {
            // An existing file always clears the flag, even if some of its tables are created
            // later in this method.
            CoreState.Get.FreshDatabase = false;
        }

        using SqlCeConnection dbConnection = new(_connectionString);

        try
        {
            // Everything below runs on this single open connection. The finally block closes it
            // even if a CREATE or ALTER statement throws, and tables created before the failure
            // stay in place.
            dbConnection.Open();

            // Runs before every other table check in this method.
            SetupVersionInfoTables(dbConnection);

            // Each block below first counts rows in INFORMATION_SCHEMA.TABLES for one table name
            // and creates the table only when the count is not 1. This lets SetupTables run on
            // every start without touching existing tables or their data.
            SqlCeCommand command = dbConnection.CreateCommand();

            // Corporation table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Corporations'";
            // COUNT(*) comes back from ExecuteScalar as a boxed int, which is why it is cast
            // straight to int.
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Corporations (CorporationId INT NOT NULL,Name NVARCHAR(100) NOT NULL,CeoId INT NOT NULL,CreatorId INT NOT NULL,DateFounded DATETIME,Description NTEXT,FactionId INT,AllianceId INT,HomeStationId INT,MemberCount INT NOT NULL,Shares BIGINT,TaxRate REAL NOT NULL,Ticker NVARCHAR(5) NOT NULL,Url NVARCHAR(1000),WarEligible BIT,CONSTRAINT PK_CorporationId PRIMARY KEY (CorporationId))";
                command.ExecuteNonQuery();
            }

            // Bloodline table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Bloodlines'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Bloodlines (BloodlineId INT NOT NULL,Name NVARCHAR(100) NOT NULL,RaceId INT NOT NULL,CorporationId INT NOT NULL,Charisma TINYINT NOT NULL,Intelligence TINYINT NOT NULL,Memory TINYINT NOT NULL,Perception TINYINT NOT NULL,Willpower TINYINT NOT NULL,Description NTEXT NOT NULL,ShipTypeId INT,IconId INT,CONSTRAINT Bloodlines_PK PRIMARY KEY (BloodlineId))";
                command.ExecuteNonQuery();
            }

            // Stations table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Locations'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Locations (LocationId BIGINT NOT NULL,Name NVARCHAR(100) NOT NULL,LocationType TINYINT NOT NULL,SystemId INT NOT NULL,CONSTRAINT PK_Locations PRIMARY KEY (LocationId))";
                command.ExecuteNonQuery();
            }

            // Systems table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Systems'";
            if ((int)command.ExecuteScalar() != 1)
            {
                // Column order here sets the ordinals that the TableDirect readers below depend
                // on: 0 SystemId, 1 Name, 2 ConstellationId, 3–5 X/Y/Z, 6 SecurityStatus, 7
                // SecurityClass, 8 StarId and 9 FWLevel.
                command.CommandText = "CREATE TABLE Systems (SystemId INT NOT NULL,Name NVARCHAR(100) NOT NULL,ConstellationId INT NOT NULL,X FLOAT NOT NULL,Y FLOAT NOT NULL,Z FLOAT NOT NULL,SecurityStatus REAL NOT NULL,SecurityClass NVARCHAR(100),StarId INT,FWLevel TINYINT,CONSTRAINT PK_Systems PRIMARY KEY (SystemId))";
                command.ExecuteNonQuery();
            }
            else
            {
                // When Systems already exists, the FWLevel column is added only if
                // INFORMATION_SCHEMA.Columns has no such column. This brings an older table up to
                // the same shape as a new one, and because FWLevel is nullable, existing rows
                // simply get NULL.
                command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'Systems' and COLUMN_NAME = 'FWLevel'";
                if ((int)command.ExecuteScalar() == 0)
                {
                    command.CommandText = "ALTER TABLE Systems ADD FWLevel TINYINT";
                    command.ExecuteNonQuery();
                }    
                
            }

            // Constellations table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Constellations'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Constellations (ConstellationId INT NOT NULL,Name NVARCHAR(100) NOT NULL,RegionId INT NOT NULL,CONSTRAINT PK_Constellations PRIMARY KEY (ConstellationId))";
                command.ExecuteNonQuery();
            }

            // Regions table
            command = dbConnection.CreateCommand();
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Regions'";
            if ((int)command.ExecuteScalar() != 1)
            {
                // Unlike the other Name columns, Regions.Name is nullable. The region readers
                // below still read it with GetString, so they rely on it having a value.
                command.CommandText = "CREATE TABLE Regions (RegionId int NOT NULL,Name nvarchar(100),Description NTEXT,CONSTRAINT PK_RegionId PRIMARY KEY (RegionId))";
                command.ExecuteNonQuery();
            }

            // MarketGroups table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketGroups'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE MarketGroups (MarketGroupId INT NOT NULL,Name NVARCHAR(100) NOT NULL,Description NTEXT,ParentGroupId INT,HasTypes BIT,IconId INT,CONSTRAINT PK_MarketGroupId PRIMARY KEY (MarketGroupId))";
                command.ExecuteNonQuery();
            }
            
            // Groups table
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Groups'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Groups (GroupId INT NOT NULL,CategoryId INT NOT NULL,GroupName NVARCHAR(500) NOT NULL,Published BIT NOT NULL,Anchorable BIT,Anchored BIT,FittableNonSingleton BIT,UseBasePrice BIT,IconID INT,CONSTRAINT PK_GroupId PRIMARY KEY (GroupId))";
                command.ExecuteNonQuery();
            }

            // Categories table
            command = dbConnection.CreateCommand();
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Categories'";
            if ((int)command.ExecuteScalar() != 1)
            {
                // Column order is CategoryId, CategoryName, Published, IconID. GetCategoryTable,
                // StoreCategory and GetCategory use ordinals 0–3 in that order.
                command.CommandText = "CREATE TABLE Categories (CategoryId INT NOT NULL,CategoryName NVARCHAR(500) NOT NULL,Published BIT NOT NULL,IconID INT,CONSTRAINT PK_CategoryId PRIMARY KEY (CategoryId))";
                command.ExecuteNonQuery();
            }

            //Factions table
            command = dbConnection.CreateCommand();
            command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Factions'";
            if ((int)command.ExecuteScalar() != 1)
            {
                command.CommandText = "CREATE TABLE Factions (FactionId INT NOT NULL,Name NVARCHAR(500) NOT NULL,Description NTEXT NOT NULL,IsUnique BIT NOT NULL,SizeFactor REAL NOT NULL,StationCount INT NOT NULL,StationSystemCount INT NOT NULL,CorporationId INT,SolarSystemId INT,MilitiaCorporationId INT,CONSTRAINT PK_Factions PRIMARY KEY (FactionId))";
                command.ExecuteNonQuery();
            }

            // Universe tables (new ESI)
            SetupUniverseTables(dbConnection);

            // Setup structures and citadel table
            SetupStructureTables(dbConnection);

            // Last updated table
            SetupLastUpdatedTable(dbConnection);

            // User table
            SetupUserTables(dbConnection);

            // Character table
            SetupCharacterTables(dbConnection);

            // Wallet table
            SetupWalletTables(dbConnection);

            // Market Orders
            SetupMarketOrderTables(dbConnection);

            // Market Statistics
            SetupMarketStatisticsTable(dbConnection);

            // Contracts
            SetupContractables(dbConnection);

            // Lookup Cache
            SetupLookupCacheTables(dbConnection);

            // LP Store
            SetupLoyaltyTables(dbConnection);

            // Types (new ESI)
            SetupItemTypeTables(dbConnection);

            // Character assets
            SetupAssetsTable(dbConnection);

            // Blueprints
            SetupBlueprintsTable(dbConnection);

            // Character tagging
            SetupTaggedTypesTable(dbConnection);

            // Character jobs
            SetupIndustryTables(dbConnection);

            // Character mining
            SetupMiningTables(dbConnection);

            // Character agents
            SetupAgentTables(dbConnection);

            // Character accounts
            SetupAccountTable(dbConnection);

            // Character accounting balance groups
            SetupAccountingGroupTables(dbConnection);

            // Parsing the literal always succeeds. The stored version is written only when it is
            // above dbVersion, for example above 0.0 on a new instance. Updating the field
            // afterwards means a second SetupTables call on the same instance does not write it
            // again.
            if (Version.TryParse("2.1.253", out Version? parsedVersion) && parsedVersion > dbVersion)
            {
                SetEntityVersion(GuruVersionType.DbVersion, "2.1.253");
                dbVersion = parsedVersion;
            }
        }
        finally
        {
            dbConnection.Close();
        }
    }
    /// <summary>
    /// Gets a list regions that the player has placed market orders in. (regionId, characterId) pairs
    /// </summary>
    internal List<Tuple<int, int>> GetOurOrderRegions()
    {
        // The connection is opened and closed in a try/finally block rather than a using block,
        // and the same pattern appears in every query method below.
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            // Grouping by both columns returns each (RegionId, IssuedBy) pair only once, however
            // many orders share it. The IS NOT NULL filter guarantees column 1 has a value before
            // GetInt32 reads it.
            cmd.CommandText = "select RegionId, IssuedBy from MarketOrders where IssuedBy is not NULL group by RegionId, IssuedBy";
            List<Tuple<int, int>> result = [];
            using (SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Item1 is the region id and Item2 is the IssuedBy value. If no orders have an
                    // issuer, the method returns an empty list.
                    Tuple<int, int> orderRegion = new(reader.GetInt32(0), reader.GetInt32(1));
                    result.Add(orderRegion);
                }
            }
            return result;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Returns a location id/solar system id dictionary of market structures that are owned by user in the passed region
    /// </summary>
    internal Dictionary<long, int> GetMarketStructuresFromRegion(int regionId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            // The joins are written as LEFT JOIN, but the WHERE test on C.RegionId drops any
            // location whose system or constellation row is missing, because NULL never equals
            // @regionId. The LocationType filter is a fixed literal.
            cmd.CommandText = "select L.LocationId, L.SystemId from Locations L left join Systems S on S.SystemId = L.SystemId left join Constellations C on C.ConstellationId = S.ConstellationId where L.LocationType = 3 and C.RegionId = @regionId";
            cmd.Parameters.AddWithValue("@regionId", regionId);
            Dictionary<long, int> ownedStructures = [];
            using (SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    long stationId = reader.GetInt64(0);
                    int systemId = reader.GetInt32(1);
                    // LocationId is the primary key of Locations, so Add will not see a duplicate
                    // key here. The value stored for each key is the location's SystemId.
                    ownedStructures.Add(stationId, systemId);
                }
            }
            return ownedStructures;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Gets a solar system by ID
    /// </summary>
    internal SolarSystem? GetSystem(int solarSystemId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            // With TableDirect, CommandText is a table name and IndexName chooses the index that
            // Seek searches, so the lookup is a direct key seek rather than a query.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Systems";
            cmd.IndexName = "PK_Systems";
            using SqlCeDataReader readerTest = cmd.ExecuteReader();
            // Seek only moves the cursor to the first row that matches; the following Read is
            // still needed to load that row. If either call returns false, the method returns
            // null.
            if (readerTest.Seek(DbSeekOptions.FirstEqual, solarSystemId))
            {
                if (readerTest.Read())
                {
                    // Only ordinals 0–2 and 6–8 are read, so the X/Y/Z columns (ordinals 3–5) and
                    // FWLevel (ordinal 9) are not copied into the returned SolarSystem.
                    return new()
                    {
                        SystemId = readerTest.GetInt32(0),
                        Name = readerTest.GetString(1),
                        ConstellationId = readerTest.GetInt32(2),
                        SecurityStatus = readerTest.GetFloat(6),
                        SecurityClass = readerTest.GetNullableString(7),
                        StarId = readerTest.GetNullableInt(8)
                    };
                }
            }

            return null;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Get a table of solarsystem models keyed on their id
    /// </summary>
    /// <returns>a table of solarsystem models</returns>
    internal Dictionary<int, SystemModel> GetSystemModels()
    {
        SqlCeConnection connection = new(_connectionString);
        Dictionary<int, SystemModel> systemModels = [];
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            // Columns 4 and 5 come from LEFT JOINs but are read with GetInt32 and GetString, so
            // every system is expected to link through a constellation to a region.
            cmd.CommandText = "Select S.SystemId, S.Name, S.SecurityStatus, S.ConstellationId, R.RegionId, R.Name from Systems S left join Constellations C on C.ConstellationId = S.ConstellationId left join Regions R on R.RegionId = C.RegionId";
            using SqlCeDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                int systemId = reader.GetInt32(0);
                SystemModel systemModel = new()
                {
                    Name = reader.GetString(1),
                    Security = reader.GetFloat(2),
                    ConstellationId = reader.GetInt32(3),
                    RegionId = reader.GetInt32(4),
                    RegionName = reader.GetString(5)
                };
                // The key is SystemId, which is the table's primary key. The SystemModel itself
                // holds no id field.
                systemModels.Add(systemId, systemModel);
            }

            return systemModels;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Gets a list of regions
    /// </summary>
    internal List<RegionModel> GetRegionModels()
    {
        SqlCeConnection connection = new(_connectionString);
        List<RegionModel> regionModels = [];
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            // Rows come back through the PK_RegionId index, so the list is in ascending RegionId
            // order. Only the id and name columns are read; Description is not.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Regions";
            cmd.IndexName = "PK_RegionId";
            using SqlCeDataReader readerTest = cmd.ExecuteReader();

            while (readerTest.Read())
            {
                RegionModel regionModel = new()
                {
                    RegionId = readerTest.GetInt32(0),
                    RegionName = readerTest.GetString(1)
                };
                regionModels.Add(regionModel);
            }

            return regionModels;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Gets a region
    /// </summary>
    internal RegionModel? GetRegionModel(int regionId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Regions";
            cmd.IndexName = "PK_RegionId";
            using SqlCeDataReader readerTest = cmd.ExecuteReader();
            // Both Seek and Read must succeed, so a region id that is not in the table gives null
            // rather than an exception.
            if (readerTest.Seek(DbSeekOptions.FirstEqual, regionId) && readerTest.Read())
            {
                return new()
                {
                    RegionId = readerTest.GetInt32(0),
                    RegionName = readerTest.GetString(1)
                };
            }

            return null;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Updates package volume data from SDE data
    /// </summary>
    internal void UpdatePackageVolume(List<ItemType> itemTypes)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Types";
            cmd.IndexName = "PK_TypeId";
            using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (ItemType type in itemTypes)
            {
                // Types that have no stored row are skipped. This method never inserts a row, it
                // only changes column 10 of rows that already exist.
                if (resultSet.Seek(DbSeekOptions.FirstEqual, type.TypeId) && resultSet.Read())
                {
                    resultSet.SetValue(10, type.PackagedVolume);
                    // Update writes the changed value back to the current row. Without this call
                    // the SetValue change would be lost.
                    resultSet.Update();
                }
            }
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Returns a dictionary where key=systemId and value=systemSecurity
    /// </summary>
    internal Dictionary<int, float> GetSystemSecurityTable()
    {
        Dictionary<int, float> systemSecurity = [];
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Systems";
            cmd.IndexName = "PK_Systems";
            using SqlCeDataReader readerTest = cmd.ExecuteReader();
            // Reads every row and pulls out only SecurityStatus (ordinal 6). An empty Systems
            // table gives an empty dictionary, which is returned after the connection has been
            // closed.
            while (readerTest.Read())
            {
                int systemId = readerTest.GetInt32(0);
                float security = readerTest.GetFloat(6);
                systemSecurity.Add(systemId, security);
            }
        }
        finally
        {
            connection.Close();
        }

        return systemSecurity;
    }
    /// <summary>
    /// Updates stored solar systems using the provided list of systems.
    /// Stored systems that are not in the list are removed, new ones are added.
    /// </summary>
    internal void UpdateSolarSystems(List<SolarSystem> systems)
    {
        // Any system not matched to a stored row ends up left in this dictionary and is inserted
        // at the end. Add throws if the input list contains the same SystemId twice.
        Dictionary<long, SolarSystem> systemsPoll = [];
        foreach (SolarSystem system in systems)
        {
            systemsPoll.Add(system.SystemId, system);
        }

        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Systems";
            cmd.IndexName = "PK_Systems";
            using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Checking HasRows before the first Read lets the do/while loop run its body only
                // on a row that is known to exist. An empty table skips straight to the insert
                // loop.
                if (resultSet.HasRows)
                {
                    resultSet.Read();
                    do
                    {
                        int systemId = resultSet.GetInt32(0);
                        // A matched stored row is overwritten from the input and then removed from
                        // systemsPoll, so it is not inserted again. For example, if the stored
                        // rows are 1, 2, 3 and the input is 2, 3, 4, then row 1 is deleted, rows 2
                        // and 3 are updated, and 4 is inserted.
                        if (systemsPoll.TryGetValue(systemId, out SolarSystem system))
                        {
                            resultSet.SetString(1, system.Name);
                            resultSet.SetInt32(2, system.ConstellationId);
                            resultSet.SetDouble(3, system.Position.X);
                            resultSet.SetDouble(4, system.Position.Y);
                            resultSet.SetDouble(5, system.Position.Z);
                            resultSet.SetFloat(6, system.SecurityStatus);
                            // FWLevel (ordinal 9) is never set, so updated rows keep their old
                            // value and new rows get NULL.
                            resultSet.SetValue(7, system.SecurityClass.OrDbNull());
                            resultSet.SetValue(8, system.StarId.OrDbNull());
                            resultSet.Update();
                            systemsPoll.Remove(systemId);
                        }
                        else
                        {
                            // A stored system that is missing from the input list is deleted, so
                            // after this call the Systems table holds exactly the systems in the
                            // input list.
                            resultSet.Delete();
                        }
                    }
                    while (resultSet.Read());
                }

                foreach (SolarSystem system in systemsPoll.Values)
                {
                    // New records are inserted through the same result set after the scan has
                    // finished, so the update and delete loop does not visit them.
                    SqlCeUpdatableRecord newSystem = resultSet.CreateRecord();
                    newSystem.SetInt32(0, system.SystemId);
                    newSystem.SetString(1, system.Name);
                    newSystem.SetInt32(2, system.ConstellationId);
                    newSystem.SetDouble(3, system.Position.X);
                    newSystem.SetDouble(4, system.Position.Y);
                    newSystem.SetDouble(5, system.Position.Z);
                    newSystem.SetFloat(6, system.SecurityStatus);
                    newSystem.SetValue(7, system.SecurityClass.OrDbNull());
                    newSystem.SetValue(8, system.StarId.OrDbNull());
                    resultSet.Insert(newSystem);
                }
            }
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Gets a dictionary of categories
    /// </summary>
    internal Dictionary<int, CategoryModel> GetCategoryTable()
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Categories";
            cmd.IndexName = "PK_CategoryId";
            Dictionary<int, CategoryModel> result = [];
            using (SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    CategoryModel category = new()
                    {
                        CategoryId = reader.GetInt32(0),
                        Name = reader.GetString(1),
                        Published = reader.GetBoolean(2),
                        IconId = reader.GetNullableInt(3),
                    };
                    // The dictionary is keyed by CategoryId, the table's primary key. IconId is
                    // the only nullable value read from each row.
                    result.Add(category.CategoryId, category);
                }
            }
            return result;
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Stores a category record in the database
    /// </summary>
    internal void StoreCategory(Category category)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Categories";
            cmd.IndexName = "PK_CategoryId";
            using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            // Avoid overwriting the IconID if it already exists.
            if (resultSet.Seek(DbSeekOptions.FirstEqual, category.CategoryId) && resultSet.Read())
            {
                resultSet.SetString(1, category.Name);
                resultSet.SetBoolean(2, category.Published);
                resultSet.Update();
            }
            else
            {
                SqlCeUpdatableRecord newItem = resultSet.CreateRecord();
                newItem.SetInt32(0, category.CategoryId);
                newItem.SetString(1, category.Name);
                newItem.SetBoolean(2, category.Published);
                resultSet.Insert(newItem);
            }
        }
        finally
        {
            connection.Close();
        }
    }
    /// <summary>
    /// Gets a category
    /// </summary>
    internal Category GetCategory(int categoryId)
    {
        SqlCeConnection connection = new(_connectionString);
        try
        {
            connection.Open();
            SqlCeCommand cmd = connection.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Categories";
            cmd.IndexName = "PK_CategoryId";
            using SqlCeDataReader readerTest = cmd.ExecuteReader();
            // Stays null when the seek or the read fails, so callers get null for an unknown id
            // even though the declared return type is not nullable.
            Category record = null;
            if (readerTest.Seek(DbSeekOptions.FirstEqual, categoryId)
                && readerTest.Read())
            {
                // Only the id, name and Published columns are mapped; IconID (ordinal 3) is not
                // read into the Category.
                record = new Category()
                {
                    CategoryId = readerTest.GetInt32(0),
                    Name = readerTest.GetString(1),
                    Published = readerTest.GetBoolean(2)
                };
            }
            return record;
        }
        finally
        {
            connection.Close();
        }
    }
}
