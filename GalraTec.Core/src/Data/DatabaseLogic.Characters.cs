/*
 * Reads and writes a character's stored data in a SQL Server Compact database: skills with their
 * dogma attributes, the skill queue, skillpoint totals, attributes, the character record,
 * corporation roles and corporation history. It also creates the contract tables when they are
 * absent. Each public method opens its own connection from _connectionString and disposes it on
 * return. Most methods use TableDirect commands bound to a primary-key index, so they locate rows
 * with Seek or SetRange rather than SQL text. Writes follow one pattern: seek the key, update the
 * current row if it is found, otherwise create and insert a record.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
            /// <summary>
            /// Returns skills grouped by character id for every character in UserCharacters,
            /// keeping only skill rows whose type has one of the three listed attribute ids. Each
            /// returned skill carries every dogma attribute stored for its type, not just the
            /// matching ones.
            /// </summary>
            internal Dictionary<int, List<SkillModel>> GetCharacterIndustrySlotSkills()
            {
                using var conn = new SqlCeConnection(_connectionString);
                conn.Open();

                using var cmdSlotSkills = conn.CreateCommand();

                // CS.* is read by ordinal below, so CharacterSkills must keep the column order
                // CharacterId, SkillId, Skillpoints, TrainedLevel, ActiveLevel.
                cmdSlotSkills.CommandText =
                    "SELECT CS.* from UserCharacters U "
                    + "JOIN CharacterSkills CS on CS.CharacterId = U.CharacterId "
                    + "LEFT JOIN DogmaTypeAttributes DTA on DTA.TypeId = CS.SkillId"
                    + " WHERE DTA.AttributeId IN (450"
                    + ",2661"
                    + ",471)";


                // A second, index-bound reader on DogmaTypeAttributes lets each skill's attributes
                // be found with a Seek instead of one query per skill. Both readers stay open
                // together on the same connection.
                using var cmdDogmaAttributes = conn.CreateCommand();
                cmdDogmaAttributes.CommandType = CommandType.TableDirect;
                cmdDogmaAttributes.CommandText = "DogmaTypeAttributes";
                cmdDogmaAttributes.IndexName = "PK_DogmaTypeAttributes";

                var result = new Dictionary<int, List<SkillModel>>();

                using (var r = cmdSlotSkills.ExecuteReader())
                using (var rDogma = cmdDogmaAttributes?.ExecuteReader())
                {
                    while (r.Read())
                    {
                        // Ordinal 0 is CharacterId from CS.*; it becomes the dictionary key and is
                        // not stored on the model.
                        var characterId = r.GetInt32(0);

                        var item = new SkillModel
                        {
                            SkillId = r.GetInt32(1),
                            Skillpoints = r.GetInt32(2),
                            TrainedLevel = r.GetByte(3),
                            ActiveLevel = r.GetByte(4)
                        };

                        // The first skill seen for a character creates and registers its list;
                        // later rows for that character append to the same list.
                        if (!result.TryGetValue(characterId, out var list))
                        {
                            list = new List<SkillModel>();
                            result.Add(characterId, list);
                        }

                        list.Add(item);

                        // Get Dogma attributes for this skill
                        item.DogmaAttributes = new Dictionary<DogmaAttributesEnum, float>();
                        // Seeks past the key (SkillId, 0), which lands on the skill's lowest
                        // attribute row when attribute ids are above 0. For example, skill 100
                        // with rows (100, 5) and (100, 9) yields both attributes, and the row for
                        // type 101 ends the loop.
                        rDogma.Seek(DbSeekOptions.After, item.SkillId, 0);

                        while (rDogma.Read())
                        {
                            // The index orders rows by type id, so the first row belonging to
                            // another type marks the end of this skill's attributes.
                            if (rDogma.GetInt32(0) != item.SkillId)
                                break;

                            var attributeId = rDogma.GetInt16(1);
                            var value = rDogma.GetFloat(2);

                            // Dictionary.Add throws if the same attribute id appears twice for one
                            // skill. The raw short is cast to the enum even if it has no named
                            // member.
                            item.DogmaAttributes.Add((DogmaAttributesEnum)attributeId, value);
                        }
                    }

                    return result;
                }
            }

        /// <summary>
        /// Returns one character's queue in index order. The range pins the first key column to the
        /// character, and column 0, the character id, is not copied to the model.
        /// </summary>
        internal List<SkillQueueItemModel> GetCharacterSkillQueue(int characterId)
        {
            using var conn = new SqlCeConnection(_connectionString);

            conn.Open();

            using var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "CharacterSkillQueue";
            cmd.IndexName = "PK_CharacterSkillQueue";

            // Bounds 0 and 255 span the whole byte range of the second key column, so the range
            // admits every queue position for this character and no rows for any other character.
            cmd.SetRange(DbRangeOptions.Default, new object[] { characterId, (byte)0 }, new object[] { characterId, (byte)255 });

            var result = new List<SkillQueueItemModel>();

            using var r = cmd.ExecuteReader();

            while (r.Read())
            {
                // Dates and SP bounds may be null in the table; the GetNullable helpers map those
                // columns to null model values.
                var item = new SkillQueueItemModel
                {
                    Position = r.GetByte(1),
                    SkillId = r.GetInt32(2),
                    Level = r.GetByte(3),
                    StartDate = r.GetNullableDate(4),
                    TrainingStartSp = r.GetNullableInt(5),
                    FinishDate = r.GetNullableDate(6),
                    LevelStartSp = r.GetNullableInt(7),
                    LevelEndSp = r.GetNullableInt(8),
                };

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Runs in two phases. First it upserts the character's totals into CharacterSkillpoints.
        /// Then it syncs CharacterSkills so the stored rows match data.Skills exactly: matching
        /// rows are updated, stored skills absent from data are deleted, and new skills are
        /// inserted.
        /// </summary>
        internal void UpdateCharacterSkills(int characterId, CharacterSkills data)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdSkillpoints = conn.CreateCommand();
            cmdSkillpoints.CommandType = CommandType.TableDirect;
            cmdSkillpoints.CommandText = "CharacterSkillpoints";
            cmdSkillpoints.IndexName = "PK_CharacterSkillpoints";

            using (var r = cmdSkillpoints.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Seek only positions the cursor, so Read is still needed to make the found row
                // current for SetInt64 and Update. If either call fails, the branch below inserts
                // a new row.
                if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
                {
                    r.SetInt64(1, data.TotalSp);
                    r.SetValue(2, data.UnallocatedSp.OrDbNull());
                    r.Update();
                }
                else
                {
                    // Column 0 is the key and is set only on insert; the update branch leaves it
                    // unchanged.
                    var rec = r.CreateRecord();
                    rec.SetInt32(0, characterId);
                    rec.SetInt64(1, data.TotalSp);
                    rec.SetValue(2, data.UnallocatedSp.OrDbNull());
                    r.Insert(rec);
                }
            }

            // Characterskills

            // Step 1: Clone collection
            var skillUpdates = new Dictionary<int, CharacterSkill>();

            // Keying by SkillId lets the scan below match each stored row quickly. Add throws on a
            // duplicate SkillId in data.Skills, after the skillpoints row has already been
            // written.
            foreach (var s in data.Skills)
            {
                skillUpdates.Add(s.SkillId, s);
            }

            using var cmdSkills = conn.CreateCommand();
            cmdSkills.CommandType = CommandType.TableDirect;
            cmdSkills.CommandText = "CharacterSkills";
            cmdSkills.IndexName = "PK_CharacterSkills";
            // The range fixes the character and allows any int skill id, so the scan visits every
            // stored skill for this character and nothing else.
            cmdSkills.SetRange(DbRangeOptions.Default, new object[] { characterId, int.MinValue }, new object[] { characterId, int.MaxValue });

            using var rSkills = cmdSkills.ExecuteResultSet(ResultSetOptions.Updatable);

            while (rSkills.Read())
            {
                // Column 1 holds the skill id within the (CharacterId, SkillId) key.
                var skillId = rSkills.GetInt32(1);

                if (skillUpdates.TryGetValue(skillId, out var skill))
                {
                    rSkills.SetInt32(2, skill.SkillpointsInSkill);
                    rSkills.SetByte(3, skill.TrainedSkillLevel);
                    rSkills.SetByte(4, skill.ActiveSkillLevel);
                    rSkills.Update();
                    // Removing the entry marks it as handled. Whatever remains in skillUpdates
                    // after the scan is exactly the set of skills with no stored row.
                    skillUpdates.Remove(skillId);
                }
                else
                {
                    // A stored skill missing from the incoming set is deleted. For example, stored
                    // {1, 2} and incoming {2, 3} means 1 is deleted, 2 is updated and 3 is
                    // inserted by the loop below.
                    rSkills.Delete();
                }
            }

            // Insertion runs only after the scan ends, so the new rows are never visited by the
            // update-or-delete loop.
            foreach (var skill in skillUpdates.Values)
            {
                var rec = rSkills.CreateRecord();
                rec.SetInt32(0, characterId);
                rec.SetInt32(1, skill.SkillId);
                rec.SetInt32(2, skill.SkillpointsInSkill);
                rec.SetByte(3, skill.TrainedSkillLevel);
                rec.SetByte(4, skill.ActiveSkillLevel);
                rSkills.Insert(rec);
            }
        }

        /// <summary>
        /// Upserts one row keyed by character id. Both branches write columns 1 to 8 in the same
        /// order, so any added column must be handled in both branches.
        /// </summary>
        internal void UpdateCharacterAttributes(int characterId, CharacterAttributes data)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdSkillpoints = conn.CreateCommand();
            cmdSkillpoints.CommandType = CommandType.TableDirect;
            cmdSkillpoints.CommandText = "CharacterAttributes";
            cmdSkillpoints.IndexName = "PK_CharacterAttributes";

            using var r = cmdSkillpoints.ExecuteResultSet(ResultSetOptions.Updatable);
            // Seek followed by Read is needed to make an existing row current. Otherwise the else
            // branch creates the row with the key in column 0.
            if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
            {
                r.SetByte(1, data.Charisma);
                r.SetByte(2, data.Intelligence);
                r.SetByte(3, data.Memory);
                r.SetByte(4, data.Perception);
                r.SetByte(5, data.Willpower);
                r.SetValue(6, data.LastRemapDate.OrDbNull());
                r.SetValue(7, data.RemapCooldownDate.OrDbNull());
                r.SetValue(8, data.BonuesRemaps.OrDbNull());
                r.Update();
            }
            else
            {
                var rec = r.CreateRecord();
                rec.SetInt32(0, characterId);
                rec.SetByte(1, data.Charisma);
                rec.SetByte(2, data.Intelligence);
                rec.SetByte(3, data.Memory);
                rec.SetByte(4, data.Perception);
                rec.SetByte(5, data.Willpower);
                rec.SetValue(6, data.LastRemapDate.OrDbNull());
                rec.SetValue(7, data.RemapCooldownDate.OrDbNull());
                rec.SetValue(8, data.BonuesRemaps.OrDbNull());
                r.Insert(rec);
            }
        }

        /// <summary>
        /// Uses SQL text rather than a TableDirect cursor. A COUNT decides between INSERT and
        /// UPDATE, then one command object is reused with the same parameter names for either
        /// statement.
        /// </summary>
        internal void StoreCharacter(int characterId, Character data)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdCheck = conn.CreateCommand();
            cmdCheck.CommandText = "SELECT Count(*) FROM Characters WHERE CharacterId = @id";
            cmdCheck.Parameters.AddWithValue("@id", characterId);
            // COUNT(*) comes back as an int from ExecuteScalar, so the direct cast holds.
            var cnt = (int)cmdCheck.ExecuteScalar();
            // Clearing the parameters removes the @id used by the count query, so the full
            // parameter set added below has no duplicate name.
            cmdCheck.Parameters.Clear();

            if (cnt == 0)
            {
                cmdCheck.CommandText = "INSERT INTO Characters "
                        + "(CharacterId, Name, Birthday, Gender, RaceId, BloodlineId, "
                        + "CorporationId, AllianceId, FactionId, SecurityStatus, Title, "
                        + "Description) "
                        + "VALUES "
                        + "(@id, @name, @birth, @gen, @race, @blood, @corp, @alliance, @faction, "
                        + "@security, @title, @desc)";
            }
            else
            {
                cmdCheck.CommandText = "UPDATE Characters SET Name=@name, Birthday=@birth, "
                    + "Gender=@gen, RaceId=@race, BloodlineId=@blood,"
                    + "CorporationId=@corp, AllianceId=@alliance, FactionId=@faction, "
                    + "SecurityStatus=@security, Title=@title, Description=@desc "
                    + "WHERE CharacterId = @id";
            }

            // Both statements use the same parameter names, so this single list serves either one.
            // Optional fields pass through OrDbNull, while the required ones are passed directly.
            cmdCheck.Parameters.AddWithValue("@id", characterId);
            cmdCheck.Parameters.AddWithValue("@name", data.Name);
            cmdCheck.Parameters.AddWithValue("@birth", data.Birthday);
            cmdCheck.Parameters.AddWithValue("@gen", data.Gender);
            cmdCheck.Parameters.AddWithValue("@race", data.RaceId);
            cmdCheck.Parameters.AddWithValue("@blood", data.BloodlineId);
            cmdCheck.Parameters.AddWithValue("@corp", data.CorporationId);
            cmdCheck.Parameters.AddWithValue("@alliance", data.AllianceId.OrDbNull());
            cmdCheck.Parameters.AddWithValue("@faction", data.FactionId.OrDbNull());
            cmdCheck.Parameters.AddWithValue("@security", data.SecurityStatus.OrDbNull());
            cmdCheck.Parameters.AddWithValue("@title", data.Title.OrDbNull());
            cmdCheck.Parameters.AddWithValue("@desc", data.Description.OrDbNull());
            cmdCheck.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads one character through the primary-key index and returns null when no row matches.
        /// Ordinals follow the column order of StoreCharacter's INSERT list;
        /// PatchCharacterCorporation writes ordinal 6 as CorporationId on the same basis.
        /// </summary>
        internal Character? GetCharacter(int characterId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Characters";
            cmd.IndexName = "PK_CharacterId";

            using var r = cmd.ExecuteReader();

            if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
            {
                return new Character()
                {
                    CharacterId = r.GetInt32(0),
                    Name = r.GetString(1),
                    Birthday = r.GetDateTime(2),
                    Gender = (Gender)r.GetByte(3),
                    RaceId = r.GetInt32(4),
                    BloodlineId = r.GetInt32(5),
                    CorporationId = r.GetInt32(6),
                    AllianceId = r.IsDBNull(7) ? null : r.GetInt32(7),
                    FactionId = r.IsDBNull(8) ? null : r.GetInt32(8),
                    SecurityStatus = r.IsDBNull(9) ? null : r.GetFloat(9),
                    Title = r.IsDBNull(10) ? null : r.GetString(10),
                    Description = r.IsDBNull(11) ? null : r.GetString(11)
                };
            }

            return null;
        }

        /// <summary>
        /// Upserts one row per character. Each role collection is collapsed into a flags value by
        /// AsBitFlagsEnum and stored as a 64-bit integer, which GetCorporationRoles casts back to
        /// Roles.
        /// </summary>
        internal void StoreCorporationRoles(CorporationRoles roles, int characterId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdCorpRoles = conn.CreateCommand();
            cmdCorpRoles.CommandType = CommandType.TableDirect;
            cmdCorpRoles.CommandText = "CorporationRoles";
            cmdCorpRoles.IndexName = "PK_CorporationRoles";

            using var r = cmdCorpRoles.ExecuteResultSet(ResultSetOptions.Updatable);
            if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
            {
                // Columns 1 to 4 are the overall, HQ, base and other role sets, in the same order
                // that GetCorporationRoles reads them.
                r.SetInt64(1, (long)roles.Roles.AsBitFlagsEnum());
                r.SetInt64(2, (long)roles.RolesAtHq.AsBitFlagsEnum());
                r.SetInt64(3, (long)roles.RolesAtBase.AsBitFlagsEnum());
                r.SetInt64(4, (long)roles.RolesAtOther.AsBitFlagsEnum());
                r.Update();
            }
            else
            {
                var rec = r.CreateRecord();
                rec.SetInt32(0, characterId);
                rec.SetInt64(1, (long)roles.Roles.AsBitFlagsEnum());
                rec.SetInt64(2, (long)roles.RolesAtHq.AsBitFlagsEnum());
                rec.SetInt64(3, (long)roles.RolesAtBase.AsBitFlagsEnum());
                rec.SetInt64(4, (long)roles.RolesAtOther.AsBitFlagsEnum());
                r.Insert(rec);
            }
        }

        /// <summary>
        /// Returns the character's role flags, or null when no row has been stored for the
        /// character.
        /// </summary>
        internal CorporationRolesModel? GetCorporationRoles(int characterId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "CorporationRoles";
            cmd.IndexName = "PK_CorporationRoles";
            // The range starts at the character's key with no end bound. The Seek below still
            // requires an exact match on the character id.
            cmd.SetRange(DbRangeOptions.ExcludeNulls, new object[] { characterId }, null);

            using var r = cmd.ExecuteReader();

            CorporationRolesModel? result = null;
            if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
            {
                result = new CorporationRolesModel
                {
                    Roles = (Roles)r.GetInt64(1),
                    RolesAtHQ = (Roles)r.GetInt64(2),
                    RolesAtBase = (Roles)r.GetInt64(3),
                    RolesAtOther = (Roles)r.GetInt64(4),
                };
            }

            return result;
        }

        /// <summary>
        /// Upserts each history entry by the composite key (characterId, RecordId). Stored entries
        /// missing from history are left in place, unlike the skill sync, so it only adds or
        /// changes rows.
        /// </summary>
        internal void StoreCorporationHistory(int characterId, List<CorpHistoryRecord> history)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "CorporationHistory";
            cmd.IndexName = "PK_CorporationHistory";

            using var r = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (var h in history)
            {
                // Two seek values match the two-column key. The cursor is re-seeked for every
                // entry, so the order of history does not matter.
                if (r.Seek(DbSeekOptions.FirstEqual, characterId, h.RecordId) && r.Read())
                {
                    r.SetInt32(2, h.CorporationId);
                    r.SetDateTime(3, h.StartDate);
                    // IsDeleted is optional and goes through OrDbNull; GetCorporationHistory reads
                    // it back as a nullable bool.
                    r.SetValue(4, h.IsDeleted.OrDbNull());
                    r.Update();
                }
                else
                {
                    var rec = r.CreateRecord();
                    rec.SetInt32(0, characterId);
                    rec.SetInt32(1, h.RecordId);
                    rec.SetInt32(2, h.CorporationId);
                    rec.SetDateTime(3, h.StartDate);
                    rec.SetValue(4, h.IsDeleted.OrDbNull());
                    r.Insert(rec);
                }
            }
        }

        /// <summary>
        /// Returns the history with the highest RecordId first. The LEFT JOIN keeps entries whose
        /// corporation id has no row in ResolvedNames, leaving Corporation null for those entries.
        /// </summary>
        internal List<CorpHistoryModel> GetCorporationHistory(int characterId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdCheck = conn.CreateCommand();

            string query = "select H.RecordId, H.CorporationId, R.Name, H.StartDate, H.IsDeleted "
                       + "from CorporationHistory H "
                       + "left join ResolvedNames R on R.Id = H.CorporationId ";

            // The character id is passed as a parameter, and the ORDER BY fixes the order of the
            // returned list.
            cmdCheck.CommandText = query + "where H.CharacterId = @id order by H.RecordId desc";

            cmdCheck.Parameters.AddWithValue("@id", characterId);

            var result = new List<CorpHistoryModel>();

            using var r = cmdCheck.ExecuteReader();

            while (r.Read())
            {
                var rec = new CorpHistoryModel
                {
                    RecordId = r.GetInt32(0),
                    CorporationId = r.GetInt32(1),
                    Corporation = r.GetNullableString(2),
                    StartDate = r.GetDateTime(3),
                    IsDeleted = r.GetNullableBool(4),
                };

                result.Add(rec);
            }

            return result;
        }

        /// <summary>
        /// Changes only the CorporationId column (ordinal 6) of an existing Characters row. When
        /// the character has no row, nothing is written.
        /// </summary>
        internal void PatchCharacterCorporation(int characterId, int corporationId)
        {
            using var conn = new SqlCeConnection(_connectionString);
            conn.Open();

            using var cmdCorpRoles = conn.CreateCommand();
            cmdCorpRoles.CommandType = CommandType.TableDirect;
            cmdCorpRoles.CommandText = "Characters";
            cmdCorpRoles.IndexName = "PK_CharacterId";

            using var r = cmdCorpRoles.ExecuteResultSet(ResultSetOptions.Updatable);
            if (r.Seek(DbSeekOptions.FirstEqual, characterId) && r.Read())
            {
                r.SetInt32(6, corporationId);
                r.Update();
            }
        }

        /// <summary>
        /// Creates missing contract tables on a connection the caller has already opened. Each
        /// table is checked through INFORMATION_SCHEMA and created only when the count is not 1, so
        /// running it again leaves existing tables unchanged.
        /// </summary>
        private void SetupContractables(SqlCeConnection conn)
        {
            using var cmdCheck = conn.CreateCommand();

            // Check and create main Contracts table
            cmdCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES "
                                    + "WHERE TABLE_NAME = 'Contracts'";

            // The count query returns an int, and it is reused for each table check below.
            var cnt = (int)cmdCheck.ExecuteScalar();

            if (cnt != 1)
            {
                cmdCheck.CommandText = "CREATE TABLE Contracts ("

                    // Identifiers
                    + "ContractId INT NOT NULL,"

                    // Parties
                    + "IssuerId INT NOT NULL,"
                    + "ForCorporation BIT NOT NULL,"
                    + "IssuerCorporationId INT NOT NULL,"

                    // Timestamps
                    + "DateIssued DATETIME NOT NULL,"
                    + "DateExpired DATETIME NOT NULL,"

                    // Enums (stored as bytes)
                    + "Type TINYINT NOT NULL,"
                    + "Availability TINYINT NOT NULL,"
                    + "Status TINYINT NOT NULL,"

                    // Targeting
                    + "AcceptorId INT NOT NULL,"
                    + "AssigneeId INT NOT NULL,"

                    + "Title NVARCHAR(500),"

                    // Financials
                    + "Price FLOAT,"                     // optional (NULL allowed)
                    + "Volume FLOAT,"                    // optional (NULL allowed)
                    + "Collateral FLOAT,"
                    + "Reward FLOAT,"
                    + "Buyout FLOAT,"

                    // Flags
                    + "DaysToComplete INT,"
                    + "StartLocationId BIGINT,"
                    + "EndLocationId BIGINT,"

                    // Lifecycle timestamps
                    + "DateAccepted DATETIME,"
                    + "DateCompleted DATETIME,"

                    // Metadata
                    + "LastUpdated DATETIME NOT NULL,"

                    + "CONSTRAINT PK_ContractId PRIMARY KEY (ContractId)"
                + ")";

                cmdCheck.ExecuteNonQuery();
            }

            cmdCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES "
                                    + "WHERE TABLE_NAME = 'ContractItems'";

            cnt = (int)cmdCheck.ExecuteScalar();
            // A new ContractItems table is created with its secondary index. An existing one is
            // instead checked for the EstimatedUnitPrice column, so tables created without it gain
            // the column.
            if (cnt != 1)
            {
                cmdCheck.CommandText = "CREATE TABLE ContractItems ("

                    // Identifiers
                    + "RecordId BIGINT NOT NULL,"
                    + "ContractId INT NOT NULL,"

                    + "IsIncluded BIT NOT NULL,"

                    + "TypeId INT NOT NULL,"
                    + "IsSingleton BIT NOT NULL,"
                    + "Quantity INT NOT NULL,"
                    + "RawQuantity INT,"
                    + "EstimatedUnitPrice FLOAT,"

                    + "CONSTRAINT PK_ContractItems PRIMARY KEY (RecordId))";

                cmdCheck.ExecuteNonQuery();

                // The primary key is RecordId, so this separate index on ContractId serves lookups
                // of all items belonging to one contract.
                cmdCheck.CommandText = "CREATE INDEX IDX_ContractId "
                                     + "ON ContractItems(ContractId)";

                cmdCheck.ExecuteNonQuery();
            }
            else
            {
                cmdCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns "
                                       + "where TABLE_NAME = 'ContractItems' and "
                                       + "COLUMN_NAME = 'EstimatedUnitPrice'";

                cnt = (int)cmdCheck.ExecuteScalar();
                if (cnt == 0)
                {
                    // The column is added as nullable, so rows already in the table get NULL
                    // instead of needing a default.
                    cmdCheck.CommandText = "ALTER TABLE ContractItems ADD EstimatedUnitPrice FLOAT NULL";
                    cmdCheck.ExecuteNonQuery();
                }
            }

            // Check and create main Public Contracts table
            cmdCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES "
                                    + "WHERE TABLE_NAME = 'PublicContracts'";

            cnt = (int)cmdCheck.ExecuteScalar();

            // PublicContracts is created only when absent, with no later column checks, so columns
            // added here reach new databases only.
            if (cnt != 1)
            {
                cmdCheck.CommandText = "CREATE TABLE PublicContracts ("

                    // Identifiers
                    + "ContractId INT NOT NULL,"
                    + "RegionId INT NOT NULL,"

                    // Parties
                    + "IssuerId INT NOT NULL,"
                    + "IssuerCorporationId INT NOT NULL,"

                    // Timestamps
                    + "DateIssued DATETIME NOT NULL,"
                    + "DateExpired DATETIME NOT NULL,"

                    // Enums (stored as bytes)
                    + "Type TINYINT NOT NULL,"

                    // Targeting
                    + "ForCorporation BIT,"
                    + "Title NVARCHAR(500),"

                    // Financials
                    + "Price FLOAT,"                     // optional (NULL allowed)
                    + "Volume FLOAT,"                    // optional (NULL allowed)
                    + "Collateral FLOAT,"
                    + "Reward FLOAT,"
                    + "Buyout FLOAT,"

                    // Flags
                    + "DaysToComplete INT,"
                    + "StartLocationId BIGINT,"
                    + "EndLocationId BIGINT,"

                    // Lifecycle flags
                    + "Available BIT NOT NULL,"

                    // Metadata
                    + "LastUpdated DATETIME NOT NULL,"

                    + "CONSTRAINT PK_PublicContracts PRIMARY KEY (ContractId)"
                + ")";

                cmdCheck.ExecuteNonQuery();

                // The RegionId index supports reading public contracts by region, because the key
                // covers only ContractId.
                cmdCheck.CommandText = "CREATE INDEX IDX_ContractRegion "
                                     + "ON PublicContracts(RegionId)";

                cmdCheck.ExecuteNonQuery();
            }

            cmdCheck.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES "
                                    + "WHERE TABLE_NAME = 'PublicContractItems'";

            cnt = (int)cmdCheck.ExecuteScalar();

            if (cnt != 1)
            {
                // PublicContractItems follows the same create-if-absent step as the others. The
                // industry columns stay NULL for items where they do not apply.
                cmdCheck.CommandText = "CREATE TABLE PublicContractItems ("

                    // Identifiers
                    + "RecordId BIGINT NOT NULL,"
                    + "ContractId INT NOT NULL,"

                    // Flags
                    + "IsIncluded BIT NOT NULL,"

                    // Item identity
                    + "TypeId INT NOT NULL,"
                    + "Quantity INT NOT NULL,"       // quantity wanted/offered

                    // NULLABLE / SPARSE

                    + "ItemId BIGINT,"                 // NULL unless known
                    + "IsBlueprintCopy BIT,"           // NULL unless applicable

                    // Industry / BPO data (only populated when relevant)
                    + "Runs INT,"
                    + "MaterialEfficiency TINYINT,"
                    + "TimeEfficiency TINYINT,"

                + "CONSTRAINT PK_PublicContractItems PRIMARY KEY (RecordId))";

                cmdCheck.ExecuteNonQuery();

                // As with ContractItems, the key is RecordId, so ContractId needs its own index
                // for per-contract reads.
                cmdCheck.CommandText = "CREATE INDEX IDX_PublicContractId "
                                     + "ON PublicContractItems(ContractId)";

                cmdCheck.ExecuteNonQuery();
            }
        }
    }
}
