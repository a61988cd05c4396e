/*
 * Writes moon and asteroid-belt rows into the SQL Server Compact Celestials table and creates or
 * upgrades the user tables. Each import opens its own connection and walks the dictionary once,
 * keeping two TableDirect cursors on PK_Celestials: a reader that finds the orbited body's name,
 * and an updatable result set that updates or inserts the row. SetupUserTables uses a connection
 * the caller has already opened. It checks INFORMATION_SCHEMA before every CREATE or ALTER, and it
 * resets sync profiles when the stored database version is older than 1.0.80.
 * BuildSystemSyncProfile inserts the standard profile row and then passes its command to
 * SetDefaultSyncModules.
 */
namespace GalraTec.Core.Data
{
    using Core.Sde.YamlModels;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;

    internal partial class DatabaseLogic
    {
        /// <summary>
        /// Upserts one Celestials row per dictionary entry, keyed by the dictionary key. Columns
        /// are 0 id, 1 typeID, 2 name, 3 solarSystemID, 4 orbitID, 5 celestialIndex and 6
        /// orbitIndex. The fallback name needs the orbited row to be in Celestials before this
        /// call.
        /// </summary>
        internal void ImportMoons_New(Dictionary<int, MoonYaml_New> moons)
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(this._connectionString);
            try
            {
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = sqlCeConnection.CreateCommand();
                sqlCeCommand.CommandType = CommandType.TableDirect;
                sqlCeCommand.CommandText = "Celestials";
                sqlCeCommand.IndexName = "PK_Celestials";
                // A second cursor on the same table lets the orbit lookup seek freely without
                // moving the updatable result set that is being written.
                SqlCeCommand sqlCeCommand2 = sqlCeConnection.CreateCommand();
                sqlCeCommand2.CommandType = CommandType.TableDirect;
                sqlCeCommand2.CommandText = "Celestials";
                sqlCeCommand2.IndexName = "PK_Celestials";
                using (SqlCeDataReader orbitDataReader = sqlCeCommand2.ExecuteReader())
                {
                    using (SqlCeResultSet sqlCeResultSet = sqlCeCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        foreach (KeyValuePair<int, MoonYaml_New> moon in moons)
                        {
                            int celestialId = moon.Key;
                            MoonYaml_New moonYaml = moon.Value;
                            // This is null when either uniqueName or its English entry is missing,
                            // and only then is a name built from the orbit.
                            string celestialName = moonYaml.uniqueName?.en;
                            if (celestialName == null)
                            {
                                // If no row matches orbitID, celestialName stays null and is
                                // written as null below.
                                if (orbitDataReader.Seek(DbSeekOptions.FirstEqual, moonYaml.orbitID))
                                {
                                    orbitDataReader.Read();
                                    // For example, if the orbit row's name column holds "Alpha
                                    // III" and orbitIndex is 4, the name becomes "Alpha III - Moon
                                    // 4".
                                    celestialName = $"{orbitDataReader.GetString(2)} - Moon {moonYaml.orbitIndex}";
                                }
                            }
                            // Seek alone only positions the cursor, and Read is needed before the
                            // Set calls can change the current row. When no row has this id, a new
                            // record is inserted instead.
                            if (sqlCeResultSet.Seek(DbSeekOptions.FirstEqual, celestialId) && sqlCeResultSet.Read())
                            {
                                sqlCeResultSet.SetInt32(1, moonYaml.typeID);
                                sqlCeResultSet.SetString(2, celestialName);
                                sqlCeResultSet.SetInt32(3, moonYaml.solarSystemID);
                                sqlCeResultSet.SetInt32(4, moonYaml.orbitID);
                                sqlCeResultSet.SetByte(5, moonYaml.celestialIndex);
                                sqlCeResultSet.SetByte(6, moonYaml.orbitIndex);
                                sqlCeResultSet.Update();
                            }
                            else
                            {
                                // A new record must also set column 0, the primary key, which the
                                // update branch leaves unchanged.
                                SqlCeUpdatableRecord newRecord = sqlCeResultSet.CreateRecord();
                                newRecord.SetInt32(0, celestialId);
                                newRecord.SetInt32(1, moonYaml.typeID);
                                newRecord.SetString(2, celestialName);
                                newRecord.SetInt32(3, moonYaml.solarSystemID);
                                newRecord.SetInt32(4, moonYaml.orbitID);
                                newRecord.SetByte(5, moonYaml.celestialIndex);
                                newRecord.SetByte(6, moonYaml.orbitIndex);
                                sqlCeResultSet.Insert(newRecord);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The reader and result set are disposed by their using blocks, and this closes
                // the connection even when a row fails.
                sqlCeConnection.Close();
            }
        }

        /// <summary>
        /// The same upsert as ImportMoons_New, for asteroid belts.
        /// </summary>
        internal void ImportBelts_New(Dictionary<int, AsteroidBeltYaml_New> belts)
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(this._connectionString);
            try
            {
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = sqlCeConnection.CreateCommand();
                sqlCeCommand.CommandType = CommandType.TableDirect;
                sqlCeCommand.CommandText = "Celestials";
                sqlCeCommand.IndexName = "PK_Celestials";
                SqlCeCommand sqlCeCommand2 = sqlCeConnection.CreateCommand();
                sqlCeCommand2.CommandType = CommandType.TableDirect;
                sqlCeCommand2.CommandText = "Celestials";
                sqlCeCommand2.IndexName = "PK_Celestials";
                using (SqlCeDataReader orbitDataReader = sqlCeCommand2.ExecuteReader())
                {
                    using (SqlCeResultSet sqlCeResultSet = sqlCeCommand.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        foreach (KeyValuePair<int, AsteroidBeltYaml_New> belt in belts)
                        {
                            int celestialId = belt.Key;
                            AsteroidBeltYaml_New beltYaml = belt.Value;
                            string celestialName = beltYaml.uniqueName?.en;
                            if (celestialName == null)
                            {
                                if (orbitDataReader.Seek(DbSeekOptions.FirstEqual, beltYaml.orbitID))
                                {
                                    orbitDataReader.Read();
                                    // For example, orbit name "Alpha III" with orbitIndex 2 gives
                                    // "Alpha III - Asteroid Belt 2".
                                    celestialName = $"{orbitDataReader.GetString(2)} - Asteroid Belt {beltYaml.orbitIndex}";
                                }
                            }

                            // The column layout and the update-or-insert rule are the same as for
                            // moons.
                            if (sqlCeResultSet.Seek(DbSeekOptions.FirstEqual, celestialId) && sqlCeResultSet.Read())
                            {
                                sqlCeResultSet.SetInt32(1, beltYaml.typeID);
                                sqlCeResultSet.SetString(2, celestialName);
                                sqlCeResultSet.SetInt32(3, beltYaml.solarSystemID);
                                sqlCeResultSet.SetInt32(4, beltYaml.orbitID);
                                sqlCeResultSet.SetByte(5, beltYaml.celestialIndex);
                                sqlCeResultSet.SetByte(6, beltYaml.orbitIndex);
                                sqlCeResultSet.Update();
                            }
                            else
                            {
                                SqlCeUpdatableRecord newRecord = sqlCeResultSet.CreateRecord();
                                newRecord.SetInt32(0, celestialId);
                                newRecord.SetInt32(1, beltYaml.typeID);
                                newRecord.SetString(2, celestialName);
                                newRecord.SetInt32(3, beltYaml.solarSystemID);
                                newRecord.SetInt32(4, beltYaml.orbitID);
                                newRecord.SetByte(5, beltYaml.celestialIndex);
                                newRecord.SetByte(6, beltYaml.orbitIndex);
                                sqlCeResultSet.Insert(newRecord);
                            }
                        }
                    }
                }
            }
            finally
            {
                sqlCeConnection.Close();
            }
        }

        /// <summary>
        /// Each step checks the schema first, so running this on a database that is already current
        /// changes nothing. One command object is reused throughout by overwriting its CommandText.
        /// </summary>
        private void SetupUserTables(SqlCeConnection conn)
        {
            var cmd = conn.CreateCommand();

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'UserCharacters'";
            // Count(*) comes back as an int here, and 1 means the table exists.
            var userCharacterTableExists = (int)cmd.ExecuteScalar() == 1;
            if (!userCharacterTableExists)
            {
                // Only OwnerCharacterId is the primary key, so each owner has one row.
                cmd.CommandText = "CREATE TABLE UserCharacters (OwnerCharacterId NVARCHAR(40) NOT NULL,CharacterId INT NOT NULL,Name NVARCHAR(100) NOT NULL,DisplayOrder TINYINT NOT NULL DEFAULT (0),CONSTRAINT PK_UserCharacterId PRIMARY KEY (OwnerCharacterId))";
                cmd.ExecuteNonQuery();
            }
            else
            {
                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'UserCharacters' and COLUMN_NAME = 'DisplayOrder'";
                if ((int)cmd.ExecuteScalar() == 0)
                {
                    // Adding a NOT NULL column with DEFAULT 0 gives existing rows 0. The loop
                    // below then numbers them 0, 1, 2 and so on in the order they are read.
                    cmd.CommandText = "ALTER TABLE UserCharacters ADD DisplayOrder TINYINT NOT NULL DEFAULT (0)";
                    cmd.ExecuteNonQuery();

                    try
                    {
                        cmd.CommandText = "SELECT * FROM UserCharacters";
                        using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                        {
                            byte counter = 0;
                            while (rs.Read())
                            {
                                // Ordinal 3 is DisplayOrder, since ALTER TABLE appends it after
                                // OwnerCharacterId, CharacterId and Name. The column is a TINYINT,
                                // so the values fit only in 0 to 255.
                                rs.SetByte(3, counter);
                                rs.Update();
                                ++counter;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CharacterTokens'";
            var characterTableExists = (int)cmd.ExecuteScalar() == 1;
            if (!characterTableExists)
            {
                // Scopes is a nullable NTEXT column, so tables upgraded below can add it without a
                // default.
                cmd.CommandText = "CREATE TABLE CharacterTokens (OwnerCharacterId NVARCHAR(30) NOT NULL,RefreshToken NVARCHAR(24) NOT NULL,Scopes NTEXT,CONSTRAINT PK_CharacterTokenId PRIMARY KEY (OwnerCharacterId))";
                cmd.ExecuteNonQuery();
            }
            else
            {
                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'CharacterTokens' and COLUMN_NAME = 'Scopes'";
                if ((int)cmd.ExecuteScalar() == 0)
                {
                    // Existing token rows get NULL Scopes.
                    cmd.CommandText = "ALTER TABLE CharacterTokens ADD Scopes NTEXT";
                    cmd.ExecuteNonQuery();
                }
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SyncCustomMarkets'";
            var customMarketTableExists = (int)cmd.ExecuteScalar() == 1;
            if (!customMarketTableExists)
            {
                // Only existence is checked for this table, and no column upgrades are applied to
                // it.
                cmd.CommandText = "CREATE TABLE SyncCustomMarkets (StructureId BIGINT NOT NULL,AuthCharacterId INT NOT NULL,SystemId INT NOT NULL,RegionId INT NOT NULL,CONSTRAINT PK_SyncCustomMarkets PRIMARY KEY (StructureId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SyncProfiles'";
            // SyncModules is created only together with SyncProfiles, and its own existence is
            // never checked.
            var defaultSyncProfileMissing = (int)cmd.ExecuteScalar() != 1;
            if (defaultSyncProfileMissing)
            {
                cmd.CommandText = "CREATE TABLE SyncProfiles (ProfileId SMALLINT NOT NULL,Name NVARCHAR(100) NOT NULL,Enabled BIT NOT NULL,System BIT NOT NULL,IsDefault BIT NOT NULL,CONSTRAINT PK_SyncProfiles PRIMARY KEY (ProfileId))";
                cmd.ExecuteNonQuery();

                // The composite key allows one row per profile, module and subject, and
                // SyncFrequency and AuthCharacterId may be NULL.
                cmd.CommandText = "CREATE TABLE SyncModules (ProfileId SMALLINT NOT NULL,SyncModuleId SMALLINT NOT NULL,SubjectId BIGINT NOT NULL,Enabled BIT NOT NULL,SyncFrequency TINYINT,AuthCharacterId INT,CONSTRAINT PK_SyncModules PRIMARY KEY (ProfileId, SyncModuleId, SubjectId))";
                cmd.ExecuteNonQuery();
            }

            // System.Version compares its parts in order. For example, 1.0.79 is below 1.0.80 and
            // triggers the reset, while 1.0.80 and 1.0.81 do not.
            if (this.dbVersion < new Version(1, 0, 80))
            {
                this.ResetSyncProfiles();
            }
        }

        /// <summary>
        /// Inserts the built-in profile with id 1 and then fills in its modules. A row with id 1
        /// already present makes the insert throw, and that exception leaves the method, because
        /// only the module step is caught.
        /// </summary>
        private void BuildSystemSyncProfile()
        {
            SqlCeConnection conn = new SqlCeConnection(this._connectionString);
            try
            {
                short StandardSyncProfileId = 1;
                string StandardSyncProfileName = "Standard Esi Sync";

                conn.Open();

                SqlCeCommand oSyncProfilesSeek = conn.CreateCommand();
                oSyncProfilesSeek.CommandType = CommandType.TableDirect;
                oSyncProfilesSeek.CommandText = "SyncProfiles";
                oSyncProfilesSeek.IndexName = "PK_SyncProfiles";

                using (SqlCeResultSet converterResultSet = oSyncProfilesSeek.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // Ordinals follow the SyncProfiles definition: ProfileId, Name, Enabled,
                    // System and IsDefault.
                    SqlCeUpdatableRecord newRecord = converterResultSet.CreateRecord();
                    newRecord.SetInt16(0, StandardSyncProfileId);
                    newRecord.SetString(1, StandardSyncProfileName);
                    // The profile is enabled and flagged as System but is not the default.
                    newRecord.SetBoolean(2, true);
                    newRecord.SetBoolean(3, true);
                    newRecord.SetBoolean(4, false);
                    converterResultSet.Insert(newRecord);
                }

                // The result set is disposed by now, but the connection is still open. The command
                // passed on is still a TableDirect command on SyncProfiles.
                try
                {
                    this.SetDefaultSyncModules(oSyncProfilesSeek, StandardSyncProfileId);
                }
                catch (Exception ex)
                {
                    // A failure here is logged and not rethrown, so the profile row stays without
                    // its default modules. Nothing is logged when no logger is set.
                    CoreState.Get.Logger?.Warning("Failed building system sync profile", ex);
                }
            }
            finally
            {
                // Closing in finally releases the connection whether the insert succeeded, failed,
                // or the module step threw.
                conn.Close();
            }
        }
    }
}
