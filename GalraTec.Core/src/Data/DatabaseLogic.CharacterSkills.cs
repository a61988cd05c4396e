/*
 * Data-access methods for blueprints, assets, character attributes and skills, stored in a SQL
 * Server Compact database. Each query method opens its own SqlCeConnection from _connectionString,
 * reads rows either through a SQL command or a TableDirect index lookup, maps columns by ordinal
 * position onto model objects, and closes the connection in a finally block. SetupCharacterTables
 * differs: it works on a connection the caller has already opened, and creates the character
 * tables that are missing. The skill readers can attach per-skill dogma attribute values by
 * seeking a second reader on DogmaTypeAttributes once for each skill. UpdateCharacterSkillQueue
 * writes data, bringing the stored queue rows in line with a list of incoming entries.
 */
using System.Data.Common;
using System.Data.SqlServerCe;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    #region Blueprints

    /// <summary>
    /// Returns every Blueprints row whose owner matches ownerId, keyed by item id; an owner with no
    /// rows gets an empty dictionary. Ordinals 0 and 2 to 8 are mapped and column 1 is not read, so
    /// the table's physical column order must stay as these reads expect. A repeated item id would
    /// make Add throw.
    /// </summary>
    internal Dictionary<long, BlueprintModel> GetBlueprints(int ownerId)
    {
        // The using declaration disposes the connection when the method ends, after the finally
        // block has already closed it, so it is released even when reading throws.
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            // TableDirect skips SQL parsing and reads the table through the named index. SetRange
            // with Match limits the reader to index entries equal to ownerId, so only that owner's
            // rows are visited.
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "Blueprints";
            cmd.IndexName = "IDX_Blueprints_Owner";
            cmd.SetRange(DbRangeOptions.Match, [ownerId], null);

            var result = new Dictionary<long, BlueprintModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var blueprint = new BlueprintModel
                    {
                        ItemId = reader.GetInt64(0),
                        TypeId = reader.GetInt32(2),
                        LocationId = reader.GetInt64(3),
                        LocationFlag = (EsiSharp.LocationFlag)reader.GetByte(4),
                        Quantity = reader.GetInt32(5),
                        Runs = reader.GetInt32(6),
                        MaterialEfficiency = (sbyte)reader.GetByte(7),
                        TimeEfficiency = (sbyte)reader.GetByte(8),
                    };
                    // The item id is the dictionary key, so it must be unique within one owner's
                    // rows.
                    result.Add(blueprint.ItemId, blueprint);
                }
            }
            return result;
        }
        finally
        {
            connection.Close();
        }
    }

    #endregion

    #region Character
    /// <summary>
    /// Returns the distinct region ids reached from this owner's Assets rows, through Locations,
    /// Systems and Constellations. Because the joins are left joins, an asset whose location,
    /// system or constellation has no match still yields a row, but with a null RegionId.
    /// </summary>
    internal List<int> GetBlueprintRegionsWrong(int ownerId)
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            cmd.CommandText = "select distinct C.RegionId As Reg from Assets A left join Locations L on L.LocationId = A.LocationId left join Systems S on S.SystemId = L.SystemId left join Constellations C on C.ConstellationId = S.ConstellationId where A.OwnerId=@charId";
            // The owner id is bound as a parameter, not concatenated into the SQL text.
            cmd.Parameters.AddWithValue("@charId", ownerId);

            var result = new List<int>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Null regions, which come from the unmatched left joins, are dropped, so the
                    // list holds only resolved region ids. It is empty when the owner has no
                    // assets.
                    var regionId = reader.GetNullableInt(0);
                    if (regionId != null)
                    {
                        result.Add((int)regionId);
                    }
                }
            }
            return result;
        }
        finally
        {
            connection.Close();
        }
    }
    #endregion

    #region Blueprint
    /// <summary>
    /// Looks up a single asset by item id, with its type name, group and volumes from Types and the
    /// owner's name from Characters; returns null when no asset has that id. Only the first row is
    /// read.
    /// </summary>
    internal AssetModel? GetBlueprintModelWrong(long itemId)
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            // The ordinals read below follow this select list exactly; inserting or reordering
            // columns shifts every one of them.
            cmd.CommandText = "select A.ItemId, A.LocationId, A.LocationType, A.LocationFlag, TypeName, A.TypeId, A.Name, A.Quantity, T.GroupId, A.IsSingleton, T.Volume, T.PackagedVolume, A.OwnerId, C.Name from Assets A left join Types T on T.TypeId = A.TypeId left join Characters C on C.CharacterId = A.OwnerId where ItemId=@itemId";
            cmd.Parameters.AddWithValue("@itemId", itemId);

            // This reader is disposed at the end of the try block, before the finally block closes
            // the connection.
            using var reader = cmd.ExecuteReader();

            AssetModel? data = null;
            if (reader.Read())
            {
                data = new AssetModel
                {
                    ItemId = reader.GetInt64(0),
                    LocationId = reader.GetInt64(1),
                    LocationType = (EsiSharp.LocationType)reader.GetByte(2),
                    LocationFlag = (EsiSharp.LocationFlag)reader.GetByte(3),
                    TypeName = reader.GetNullableString(4),
                    TypeId = reader.GetInt32(5),
                    Quantity = reader.GetInt32(7),
                    GroupId = reader.GetNullableInt(8),
                    Unpacked = reader.GetBoolean(9),
                    TypeVolume = reader.GetNullableFloat(10),
                    TypePackagedVolume = reader.GetNullableFloat(11),
                    OwnerId = reader.GetInt32(12),
                    CharacterName = reader.GetNullableString(13)
                };
                // Ordinal 6 is skipped in the initializer because the asset's own Name falls back
                // to the joined TypeName when it is null. Name is therefore null only if both are
                // null.
                data.Name = reader.IsDBNull(6) ? data.TypeName : reader.GetString(6);
            }
            return data;
        }
        finally
        {
            connection.Close();
        }
    }
    #endregion

    #region Character


    /// <summary>
    /// Creates the character tables on the caller's open connection, checking INFORMATION_SCHEMA
    /// before each create so that repeat calls leave existing tables alone. The three skill tables
    /// have no check of their own: they are created only inside the CharacterAttributes block,
    /// together with that table.
    /// </summary>
    private void SetupCharacterTables(SqlCeConnection conn)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Characters'";
        // The cast expects Count(*) to come back as a boxed Int32; any count other than 1 leads to
        // the create.
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // Constraint names double as index names. The TableDirect readers in this class look
            // up PK_CharacterAttributes, PK_CharacterSkillpoints, PK_CharacterSkills and
            // PK_CharacterSkillQueue by name, so renaming a constraint breaks those lookups.
            cmd.CommandText = "CREATE TABLE Characters (" +
                              "CharacterId INT NOT NULL," +
                              "Name NVARCHAR(100) NOT NULL," +
                              "Birthday DATETIME NOT NULL," +
                              "Gender TINYINT NOT NULL," +
                              "RaceId INT NOT NULL," +
                              "BloodlineId INT NOT NULL," +
                              "CorporationId INT NOT NULL," +
                              "AllianceId INT," +
                              "FactionId INT," +
                              "SecurityStatus REAL," +
                              "Title NVARCHAR(200)," +
                              "Description NTEXT," +
                              "CONSTRAINT PK_CharacterId PRIMARY KEY (CharacterId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CorporationRoles'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            cmd.CommandText = "CREATE TABLE CorporationRoles (" +
                              "CharacterId INT NOT NULL," +
                              "Roles BIGINT NOT NULL," +
                              "RolesAtHQ BIGINT NOT NULL," +
                              "RolesAtBase BIGINT NOT NULL," +
                              "RolesAtOther BIGINT NOT NULL," +
                              "CONSTRAINT PK_CorporationRoles PRIMARY KEY (CharacterId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CorporationHistory'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // The composite key (CharacterId, RecordId) allows many history records for each
            // character.
            cmd.CommandText = "CREATE TABLE CorporationHistory (" +
                              "CharacterId INT NOT NULL," +
                              "RecordId INT NOT NULL," +
                              "CorporationId INT NOT NULL," +
                              "StartDate DATETIME NOT NULL," +
                              "IsDeleted BIT," +
                              "CONSTRAINT PK_CorporationHistory PRIMARY KEY (CharacterId, RecordId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CharacterAttributes'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // Column order here fixes the ordinals GetCharacterAttributes reads: 1 to 5 are the
            // five attributes, and 6 to 8 are the nullable remap fields.
            cmd.CommandText = "CREATE TABLE CharacterAttributes (" +
                              "CharacterId INT NOT NULL," +
                              "Charisma TINYINT NOT NULL," +
                              "Intelligence TINYINT NOT NULL," +
                              "Memory TINYINT NOT NULL," +
                              "Perception TINYINT NOT NULL," +
                              "Willpower TINYINT NOT NULL," +
                              "LastRemapDate DATETIME," +
                              "RemapCooldownDate DATETIME," +
                              "BonuesRemaps TINYINT," +
                              "CONSTRAINT PK_CharacterAttributes PRIMARY KEY (CharacterId))";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "CREATE TABLE CharacterSkillpoints (" +
                              "CharacterId INT NOT NULL," +
                              "TotalSkillpoints BIGINT NOT NULL," +
                              "UnallocatedSkillpoints INT," +
                              "CONSTRAINT PK_CharacterSkillpoints PRIMARY KEY (CharacterId))";
            cmd.ExecuteNonQuery();

            // The key is ordered (CharacterId, SkillId), which lets GetCharacterSkills select one
            // character's skills with a range over SkillId.
            cmd.CommandText = "CREATE TABLE CharacterSkills (" +
                              "CharacterId INT NOT NULL," +
                              "SkillId INT NOT NULL," +
                              "SkillPoints INT NOT NULL," +
                              "TrainedSkillLevel TINYINT NOT NULL," +
                              "ActiveSkillLevel TINYINT NOT NULL," +
                              "CONSTRAINT PK_CharacterSkills PRIMARY KEY (CharacterId, SkillId))";
            cmd.ExecuteNonQuery();

            // QueuePosition is a TINYINT in the key, so one character holds at most 256 queue
            // rows; UpdateCharacterSkillQueue ranges over 0 to 255.
            cmd.CommandText = "CREATE TABLE CharacterSkillQueue (" +
                              "CharacterId INT NOT NULL," +
                              "QueuePosition TINYINT NOT NULL," +
                              "SkillId INT NOT NULL," +
                              "FinishedLevel TINYINT NOT NULL," +
                              "StartDate DATETIME," +
                              "TrainingStartSp INT," +
                              "FinishDate DATETIME," +
                              "LevelStartSp INT," +
                              "LevelEndSp INT," +
                              "CONSTRAINT PK_CharacterSkillQueue PRIMARY KEY (CharacterId, QueuePosition))";
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Reads one character's attribute row through its primary key index, or returns null when the
    /// character has no row. Column 0, the key, is not copied into the model.
    /// </summary>
    internal CharacterAttributesModel? GetCharacterAttributes(int characterId)
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "CharacterAttributes";
            cmd.IndexName = "PK_CharacterAttributes";
            // The range narrows the index to this character before the seek.
            cmd.SetRange(DbRangeOptions.Match, [characterId], null);

            CharacterAttributesModel? data = null;
            using (var reader = cmd.ExecuteReader())
            {
                // Seek returns false when no entry equals the key; after a successful seek, Read
                // is still needed to load the row into the reader.
                if (reader.Seek(DbSeekOptions.FirstEqual, characterId))
                {
                    if (reader.Read())
                    {
                        data = new CharacterAttributesModel
                        {
                            Charisma = reader.GetByte(1),
                            Intelligence = reader.GetByte(2),
                            Memory = reader.GetByte(3),
                            Perception = reader.GetByte(4),
                            Willpower = reader.GetByte(5),
                            LastRemapDate = reader.GetNullableDate(6),
                            RemapCooldownDate = reader.GetNullableDate(7),
                            BonuesRemaps = reader.GetNullableByte(8)
                        };
                    }
                }
            }
            return data;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Syncs the stored skill queue with data, so that afterwards the character's rows match data
    /// position for position. Existing rows whose position is in data are updated, the others are
    /// deleted, and positions not yet stored are inserted. Example: stored positions 0, 1, 2 and
    /// incoming 0, 1, 3 give updates to 0 and 1, a delete of 2 and an insert of 3. Empty data
    /// deletes every row. Repeated positions in data make Add throw before the connection opens.
    /// </summary>
    internal void UpdateCharacterSkillQueue(int characterId, List<EsiSharp.CharacterSkillQueueEntry> data)
    {
        using var connection = new SqlCeConnection(_connectionString);
        var dataByQueuePosition = new Dictionary<byte, EsiSharp.CharacterSkillQueueEntry>();
        foreach (var item in data)
        {
            dataByQueuePosition.Add(item.QueuePosition, item);
        }
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "CharacterSkillQueue";
            cmd.IndexName = "PK_CharacterSkillQueue";
            // The range from (characterId, 0) to (characterId, 255) covers every possible byte
            // position for this character on the composite key, and nothing of other characters.
            cmd.SetRange(DbRangeOptions.Default, [characterId, (byte)0], [characterId, (byte)255]);

            // An updatable result set lets the same cursor update, delete and insert rows in
            // place, without separate SQL statements.
            var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            while (rs.Read())
            {
                var queuePosition = rs.GetByte(1);
                if (dataByQueuePosition.TryGetValue(queuePosition, out var item))
                {
                    // Columns 0 and 1 are the key and are left as they are; only the payload
                    // columns 2 to 8 are rewritten.
                    rs.SetInt32(2, item.SkillId);
                    rs.SetByte(3, item.FinishedLevel);
                    rs.SetValue(4, item.StartDate.OrDbNull());
                    rs.SetValue(5, item.TrainingStartSp.OrDbNull());
                    rs.SetValue(6, item.FinishDate.OrDbNull());
                    rs.SetValue(7, item.LevelStartSp.OrDbNull());
                    rs.SetValue(8, item.LevelEndSp.OrDbNull());
                    rs.Update();
                    // Removing the matched entry leaves in the dictionary only those positions
                    // that have no stored row, which the insert loop below then adds.
                    dataByQueuePosition.Remove(queuePosition);
                }
                else
                {
                    // A stored position that is absent from the incoming list is deleted, so queue
                    // entries that have dropped out do not linger.
                    rs.Delete();
                }
            }
            foreach (var item in dataByQueuePosition.Values)
            {
                // The new record takes the result set's schema; every column is set, including
                // both key columns, before it is inserted.
                var record = rs.CreateRecord();
                record.SetInt32(0, characterId);
                record.SetByte(1, item.QueuePosition);
                record.SetInt32(2, item.SkillId);
                record.SetByte(3, item.FinishedLevel);
                record.SetValue(4, item.StartDate.OrDbNull());
                record.SetValue(5, item.TrainingStartSp.OrDbNull());
                record.SetValue(6, item.FinishDate.OrDbNull());
                record.SetValue(7, item.LevelStartSp.OrDbNull());
                record.SetValue(8, item.LevelEndSp.OrDbNull());
                rs.Insert(record);
            }
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Reads the character's skillpoint totals through the primary key index, or returns null when
    /// there is no row.
    /// </summary>
    internal SkillpointsModel? GetCharacterSkillpoints(int characterId)
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var cmd = connection.CreateCommand();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "CharacterSkillpoints";
            cmd.IndexName = "PK_CharacterSkillpoints";

            SkillpointsModel? data = null;
            using (var reader = cmd.ExecuteReader())
            {
                if (reader.Seek(DbSeekOptions.FirstEqual, characterId))
                {
                    if (reader.Read())
                    {
                        // A null UnallocatedSkillpoints column becomes 0 through
                        // GetValueOrDefault, so callers cannot tell a stored null from a stored
                        // zero.
                        data = new SkillpointsModel
                        {
                            TotalSkillpoints = reader.GetInt64(1),
                            UnassignedSkillpoints = reader.GetNullableInt(2).GetValueOrDefault()
                        };
                    }
                }
            }
            return data;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Builds a fixed set of skills, each at ActiveLevel 5 and keyed by its id, then attaches each
    /// skill's dogma attributes from DogmaTypeAttributes. TrainedLevel and Skillpoints keep their
    /// default values.
    /// </summary>
    internal Dictionary<int, SkillModel> GetPerfectIndustrySkills()
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();
            var colCmd = connection.CreateCommand();
            colCmd.CommandType = System.Data.CommandType.TableDirect;
            colCmd.CommandText = "DogmaTypeAttributes";
            colCmd.IndexName = "PK_DogmaTypeAttributes";

            // Each key must equal the SkillId inside its model, because the attribute lookup seeks
            // by SkillId. The collection initializer calls Add, so a repeated id here throws at
            // runtime.
            var data = new Dictionary<int, SkillModel>
            {
                { 3380, new SkillModel { ActiveLevel = 5, SkillId = 3380 } },
                { 3388, new SkillModel { ActiveLevel = 5, SkillId = 3388 } },
                { 3403, new SkillModel { ActiveLevel = 5, SkillId = 3403 } },
                { 45746, new SkillModel { ActiveLevel = 5, SkillId = 45746 } },
                { 3402, new SkillModel { ActiveLevel = 5, SkillId = 3402 } },
                { 11444, new SkillModel { ActiveLevel = 5, SkillId = 11444 } },
                { 11454, new SkillModel { ActiveLevel = 5, SkillId = 11454 } },
                { 11450, new SkillModel { ActiveLevel = 5, SkillId = 11450 } },
                { 11445, new SkillModel { ActiveLevel = 5, SkillId = 11445 } },
                { 3395, new SkillModel { ActiveLevel = 5, SkillId = 3395 } },
                { 3397, new SkillModel { ActiveLevel = 5, SkillId = 3397 } },
                { 3398, new SkillModel { ActiveLevel = 5, SkillId = 3398 } },
                { 3396, new SkillModel { ActiveLevel = 5, SkillId = 3396 } },
                { 11448, new SkillModel { ActiveLevel = 5, SkillId = 11448 } },
                { 11453, new SkillModel { ActiveLevel = 5, SkillId = 11453 } },
                { 11446, new SkillModel { ActiveLevel = 5, SkillId = 11446 } },
                { 11433, new SkillModel { ActiveLevel = 5, SkillId = 11433 } },
                { 11443, new SkillModel { ActiveLevel = 5, SkillId = 11443 } },
                { 11447, new SkillModel { ActiveLevel = 5, SkillId = 11447 } },
                { 11452, new SkillModel { ActiveLevel = 5, SkillId = 11452 } },
                { 11529, new SkillModel { ActiveLevel = 5, SkillId = 11529 } },
                { 11442, new SkillModel { ActiveLevel = 5, SkillId = 11442 } },
                { 11451, new SkillModel { ActiveLevel = 5, SkillId = 11451 } },
                { 11441, new SkillModel { ActiveLevel = 5, SkillId = 11441 } },
                { 11455, new SkillModel { ActiveLevel = 5, SkillId = 11455 } },
                { 11449, new SkillModel { ActiveLevel = 5, SkillId = 11449 } },
                { 11487, new SkillModel { ActiveLevel = 5, SkillId = 11487 } },
                { 21790, new SkillModel { ActiveLevel = 5, SkillId = 21790 } },
                { 23087, new SkillModel { ActiveLevel = 5, SkillId = 23087 } },
                { 23121, new SkillModel { ActiveLevel = 5, SkillId = 23121 } },
                { 21791, new SkillModel { ActiveLevel = 5, SkillId = 21791 } },
                { 52308, new SkillModel { ActiveLevel = 5, SkillId = 52308 } },
                { 55025, new SkillModel { ActiveLevel = 5, SkillId = 55025 } },
                { 3408, new SkillModel { ActiveLevel = 5, SkillId = 3408 } },
                { 22242, new SkillModel { ActiveLevel = 5, SkillId = 22242 } },
                { 26252, new SkillModel { ActiveLevel = 5, SkillId = 26252 } },
                { 26259, new SkillModel { ActiveLevel = 5, SkillId = 26259 } },
                { 26254, new SkillModel { ActiveLevel = 5, SkillId = 26254 } },
                { 26256, new SkillModel { ActiveLevel = 5, SkillId = 26256 } },
                { 26253, new SkillModel { ActiveLevel = 5, SkillId = 26253 } },
                { 52307, new SkillModel { ActiveLevel = 5, SkillId = 52307 } },
                { 23124, new SkillModel { ActiveLevel = 5, SkillId = 23124 } },
                { 26224, new SkillModel { ActiveLevel = 5, SkillId = 26224 } },
                { 20433, new SkillModel { ActiveLevel = 5, SkillId = 20433 } },
                { 3366, new SkillModel { ActiveLevel = 5, SkillId = 3366 } },
                { 21789, new SkillModel { ActiveLevel = 5, SkillId = 21789 } },
                { 3365, new SkillModel { ActiveLevel = 5, SkillId = 3365 } },
                { 3436, new SkillModel { ActiveLevel = 5, SkillId = 3436 } },
                { 3409, new SkillModel { ActiveLevel = 5, SkillId = 3409 } },
                { 23123, new SkillModel { ActiveLevel = 5, SkillId = 23123 } },
                { 3400, new SkillModel { ActiveLevel = 5, SkillId = 3400 } },
                { 26255, new SkillModel { ActiveLevel = 5, SkillId = 26255 } },
                { 26258, new SkillModel { ActiveLevel = 5, SkillId = 26258 } },
                { 26261, new SkillModel { ActiveLevel = 5, SkillId = 26261 } },
                { 3367, new SkillModel { ActiveLevel = 5, SkillId = 3367 } },
                { 26257, new SkillModel { ActiveLevel = 5, SkillId = 26257 } },
                { 26260, new SkillModel { ActiveLevel = 5, SkillId = 26260 } },
                { 25538, new SkillModel { ActiveLevel = 5, SkillId = 25538 } },
                { 81896, new SkillModel { ActiveLevel = 5, SkillId = 81896 } },
                { 3370, new SkillModel { ActiveLevel = 5, SkillId = 3370 } },
                { 81050, new SkillModel { ActiveLevel = 5, SkillId = 81050 } },
                { 3410, new SkillModel { ActiveLevel = 5, SkillId = 3410 } },
                { 25544, new SkillModel { ActiveLevel = 5, SkillId = 25544 } },
                { 30325, new SkillModel { ActiveLevel = 5, SkillId = 30325 } },
                { 30324, new SkillModel { ActiveLevel = 5, SkillId = 30324 } },
                { 30788, new SkillModel { ActiveLevel = 5, SkillId = 30788 } },
                { 30327, new SkillModel { ActiveLevel = 5, SkillId = 30327 } },
                { 3385, new SkillModel { ActiveLevel = 5, SkillId = 3385 } },
                { 60381, new SkillModel { ActiveLevel = 5, SkillId = 60381 } },
                { 60378, new SkillModel { ActiveLevel = 5, SkillId = 60378 } },
                { 46153, new SkillModel { ActiveLevel = 5, SkillId = 46153 } },
                { 60380, new SkillModel { ActiveLevel = 5, SkillId = 60380 } },
                { 90040, new SkillModel { ActiveLevel = 5, SkillId = 90040 } },
                { 46156, new SkillModel { ActiveLevel = 5, SkillId = 46156 } },
                { 18025, new SkillModel { ActiveLevel = 5, SkillId = 18025 } },
                { 12189, new SkillModel { ActiveLevel = 5, SkillId = 12189 } },
                { 46155, new SkillModel { ActiveLevel = 5, SkillId = 46155 } },
                { 3389, new SkillModel { ActiveLevel = 5, SkillId = 3389 } },
                { 12196, new SkillModel { ActiveLevel = 5, SkillId = 12196 } },
                { 60377, new SkillModel { ActiveLevel = 5, SkillId = 60377 } },
                { 46152, new SkillModel { ActiveLevel = 5, SkillId = 46152 } },
                { 46154, new SkillModel { ActiveLevel = 5, SkillId = 46154 } },
                { 60379, new SkillModel { ActiveLevel = 5, SkillId = 60379 } },
                { 90398, new SkillModel { ActiveLevel = 5, SkillId = 90398 } },
                { 62452, new SkillModel { ActiveLevel = 5, SkillId = 62452 } }
            };
            // One reader serves all the skills: each skill repositions it with Seek, instead of
            // issuing a query for every skill.
            using (var reader = colCmd.ExecuteReader())
            {
                foreach (var skill in data.Values)
                {
                    skill.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
                    // Seek with After moves to the first index entry whose key is greater than
                    // (SkillId, 0). The loop then reads forward and breaks at the first row of
                    // another type, so each skill collects only its own attribute rows.
                    reader.Seek(DbSeekOptions.After, skill.SkillId, 0);
                    while (reader.Read())
                    {
                        if (reader.GetInt32(0) != skill.SkillId)
                            break;
                        // The attribute id is read as a 16-bit value and cast to
                        // DogmaAttributesEnum without a range check. A repeated id for one skill
                        // would make Add throw.
                        var id = reader.GetInt16(1);
                        var value = reader.GetFloat(2);
                        skill.DogmaAttributes.Add((DogmaAttributesEnum)id, value);
                    }
                }
                return data;
            }
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Returns all stored skills of a character, keyed by skill id, or an empty dictionary when
    /// there are none. When attributes is true, each skill also gets its dogma attributes, attached
    /// by the same seek-and-scan as in GetPerfectIndustrySkills.
    /// </summary>
    internal Dictionary<int, SkillModel> GetCharacterSkills(int characterId, bool attributes = false)
    {
        using var connection = new SqlCeConnection(_connectionString);
        try
        {
            connection.Open();

            using var cmd = connection.CreateCommand();
            // The attribute command exists only when attributes is true, so colReader is null
            // otherwise. The null-forgiving use below depends on the same flag guarding it.
            SqlCeCommand? colCmd = null;
            if (attributes)
            {
                colCmd = connection.CreateCommand();
                colCmd.CommandType = System.Data.CommandType.TableDirect;
                colCmd.CommandText = "DogmaTypeAttributes";
                colCmd.IndexName = "PK_DogmaTypeAttributes";
            }

            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "CharacterSkills";
            cmd.IndexName = "PK_CharacterSkills";
            // The range from int.MinValue to int.MaxValue on SkillId covers every skill row of
            // this character under the (CharacterId, SkillId) key.
            cmd.SetRange(DbRangeOptions.Default, [characterId, int.MinValue], [characterId, int.MaxValue]);

            var data = new Dictionary<int, SkillModel>();
            using (var reader = cmd.ExecuteReader())
            {
                // The attribute reader is opened once, alongside the skill reader, and is
                // repositioned for each skill by seeking.
                using var colReader = colCmd?.ExecuteReader();
                while (reader.Read())
                {
                    var skill = new SkillModel
                    {
                        SkillId = reader.GetInt32(1),
                        Skillpoints = reader.GetInt32(2),
                        TrainedLevel = reader.GetByte(3),
                        ActiveLevel = reader.GetByte(4)
                    };
                    // The model is added before its attributes are filled; the dictionary holds
                    // the same object, so the attributes assigned below appear in the result.
                    data.Add(skill.SkillId, skill);
                    if (attributes)
                    {
                        skill.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
                        // The scan stops at the first row of a different type id, which keeps one
                        // skill's attributes apart from the next.
                        colReader!.Seek(DbSeekOptions.After, skill.SkillId, 0);
                        while (colReader.Read())
                        {
                            if (colReader.GetInt32(0) != skill.SkillId)
                                break;
                            var id = colReader.GetInt16(1);
                            var value = colReader.GetFloat(2);
                            skill.DogmaAttributes.Add((DogmaAttributesEnum)id, value);
                        }
                    }
                }
                return data;
            }
        }
        finally
        {
            connection.Close();
        }
    }
    #endregion
}
