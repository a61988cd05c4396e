/*
 * Stores account ledger entries, claims, accounting groups and asset scopes in a SQL Server
 * Compact database, opening a new connection from _connectionString on each call. Most writes use
 * TableDirect updatable result sets that seek on primary-key indexes, so the column ordinals used
 * here must match the table layouts created in SetupAccountingGroupTables. That setup method runs
 * on a connection the caller already opened and checks dbVersion: older layouts are dropped,
 * missing tables are created, and below 1.0.104 the system groups 0, 1 and 2 are rebuilt from the
 * user's characters. Groups created by users get ids from 101 upwards, and the character add and
 * remove hooks keep the system groups' membership in step.
 */
using System.Data;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;
using Version = System.Version;

namespace GalraTec.Core.Data;

#region[DatabaseLogic]
internal partial class DatabaseLogic
{
    #region[Account]

    /// <summary>
    /// Appends a ledger row. The Id is the table's current row count, so ids start at 0 and follow
    /// the insert order. The balance is a running total: with 3 rows whose last balance is 100 and
    /// an Amount of -25, the entry gets Id 3 and Balance 75. When the table is empty, Balance is
    /// left as the caller set it.
    /// </summary>
    internal void AddAccountEntry(AccountEntryModel entry)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "select count(*) from AccountBalance";
            int count = (int)cmd.ExecuteScalar();
            entry.Id = count;
            if (count > 0)
            {
                // The row with the highest Id is the last one inserted, because ids are assigned
                // from the row count.
                cmd.CommandText = "select Top(1) Balance from AccountBalance order by Id Desc";
                // The cast requires a non-null Balance; a DBNull result would throw
                // InvalidCastException.
                double lastBalance = (double)cmd.ExecuteScalar();
                entry.Balance = lastBalance + entry.Amount;
            }
            // The same command is reused in TableDirect mode, where CommandText names the table
            // and IndexName picks the primary-key index for the result set.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountBalance";
            cmd.IndexName = "PK_AccountBalance";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Returns an updatable record
                SqlCeUpdatableRecord rec = rs.CreateRecord();

                // Ordinals 0 to 6 follow the AccountBalance column order, so any change to that
                // table's columns must be mirrored here.
                rec.SetInt32(0, entry.Id);
                rec.SetDateTime(1, entry.Date);
                rec.SetInt32(2, (int)entry.TransactionTypeId);
                rec.SetDouble(3, entry.Amount);
                rec.SetDouble(4, entry.Balance);
                rec.SetValue(5, entry.ContextId.OrDbNull());
                rec.SetValue(6, entry.ValidUntil.OrDbNull());

                rs.Insert(rec);
            }
        }
        catch (Exception)
        {
            // Exceptions propagate unchanged, and the finally block still closes the connection.
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Returns true only when AccountBalance has no rows. A single count query on its own
    /// connection decides it.
    /// </summary>
    internal bool IsAccountEmpty()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "select count(*) from AccountBalance";
            int count = (int)cmd.ExecuteScalar();
            return count == 0;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Inserts a claim row. Its Id comes from the current row count, as in AddAccountEntry, but no
    /// running total is kept.
    /// </summary>
    internal void AddClaimEntry(ClaimEntryModel entry)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            using var cmd = conn.CreateCommand();
            cmd.CommandText = "select count(*) from Claims";
            int count = (int)cmd.ExecuteScalar();
            entry.Id = count;
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Claims";
            cmd.IndexName = "PK_Claims";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Returns an updatable record
                SqlCeUpdatableRecord rec = rs.CreateRecord();

                // Ordinals 0 to 4 follow the Claims column order: id, date, character, amount, key
                // text.
                rec.SetInt32(0, entry.Id);
                rec.SetDateTime(1, entry.Date);
                rec.SetInt32(2, entry.CharacterId);
                rec.SetDouble(3, entry.Amount);
                rec.SetString(4, entry.KeyText);

                rs.Insert(rec);
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    #endregion

    #region[Accounting Groups]

    /// <summary>
    /// Runs on the caller's open connection and uses the dbVersion field to decide on upgrades.
    /// Statements run in a fixed order: drop old layouts, create group tables, reset groups if
    /// needed, then create the asset scope tables.
    /// </summary>
    private void SetupAccountingGroupTables(SqlCeConnection conn)
    {
        using var cmd = conn.CreateCommand();
        // Clear out old table schemas if upgrading from pre 1.0.102
        if (dbVersion < new Version("1.0.102"))
        {
            // Kill any tables that exist in an old format
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccountingGroups'";
            // Existence is checked first, because DROP TABLE on a missing table would raise an
            // error.
            if ((int)cmd.ExecuteScalar() > 0)
            {
                cmd.CommandText = "DROP TABLE AccountingGroups";
                cmd.ExecuteNonQuery();
            }
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccountingGroupMembers'";
            if ((int)cmd.ExecuteScalar() > 0)
            {
                cmd.CommandText = "DROP TABLE AccountingGroupMembers";
                cmd.ExecuteNonQuery();
            }
        }
        // Accounting Groups
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccountingGroups'";
        // The count is 1 when the table exists, so creation only happens when it is absent.
        if ((int)cmd.ExecuteScalar() != 1)
        {
            cmd.CommandText = @"CREATE TABLE AccountingGroups (
AccountingGroupId INT NOT NULL,
Name NVARCHAR(100) NOT NULL,
GroupFlags BIGINT NOT NULL,
CONSTRAINT PK_AccountingGroups PRIMARY KEY (AccountingGroupId))";
            cmd.ExecuteNonQuery();
            // Seeds group 0 with GroupFlags 1 as soon as the table is created; an older database
            // then has it replaced by ResetAccountingGroups below.
            cmd.CommandText = "INSERT INTO AccountingGroups VALUES (0, 'All', 1)";
            cmd.ExecuteNonQuery();
        }
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccountingGroupMembers'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            cmd.CommandText = @"CREATE TABLE AccountingGroupMembers (
AccountingGroupId INT NOT NULL,
MemberId INT NOT NULL,
MemberType TINYINT NOT NULL,
CONSTRAINT PK_AccountingGroupMembers PRIMARY KEY (AccountingGroupId, MemberId))";
            cmd.ExecuteNonQuery();
        }
        // This comes after both group tables exist, because ResetAccountingGroups deletes from
        // them. That method opens its own connection while conn stays open.
        if (dbVersion < new Version("1.0.104"))
        {
            ResetAccountingGroups();
        }
        // Asset Scopes
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AssetScopes'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // AccountingGroupId is a plain INT column with no foreign key, so a scope can outlive
            // its group.
            cmd.CommandText = @"CREATE TABLE AssetScopes (
ScopeId INT NOT NULL,
Name NVARCHAR(100) NOT NULL,
ScopeFlags BIGINT NOT NULL,
AccountingGroupId INT NOT NULL,
CONSTRAINT PK_AssetScopes PRIMARY KEY (ScopeId))";
            cmd.ExecuteNonQuery();
        }
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AssetScopeLocations'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // The composite key lets a location appear only once per scope, but allows it in many
            // scopes.
            cmd.CommandText = @"CREATE TABLE AssetScopeLocations (
ScopeId INT NOT NULL,
LocationId BIGINT NOT NULL,
LocationTypeId TINYINT NOT NULL,
CONSTRAINT PK_AssetScopeLocations PRIMARY KEY (ScopeId, LocationId))";
            cmd.ExecuteNonQuery();
        }
    }

    #region[Public]

    /// <summary>
    /// Deletes members before groups, then rebuilds system groups 0 to 2.
    /// BuildSystemAccountingGroups logs its own errors instead of throwing, so if the rebuild fails
    /// this method can still return with both tables empty.
    /// </summary>
    internal void ResetAccountingGroups()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "DELETE FROM AccountingGroupMembers";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "DELETE FROM AccountingGroups";
            cmd.ExecuteNonQuery();
            BuildSystemAccountingGroups();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Adds a new character to groups 0 and 1 and its corporation to groups 0 and 2. The first
    /// argument to AddAccountingGroupMember picks the row's group; the model's GroupId is not
    /// written. A corporation already present because of another character is skipped, since the
    /// add returns false on an existing key.
    /// </summary>
    internal void AccountingGroupsNewUserCharacter(int characterId)
    {
        AddAccountingGroupMember(0, new AccountingGroupMemberModel() { GroupId = 0, MemberId = characterId, MemberType = AccountingGroupMemberType.Character });
        AddAccountingGroupMember(1, new AccountingGroupMemberModel() { GroupId = 1, MemberId = characterId, MemberType = AccountingGroupMemberType.Character });
        Character character = GetCharacter(characterId);
        AddAccountingGroupMember(0, new AccountingGroupMemberModel() { GroupId = 0, MemberId = character.CorporationId, MemberType = AccountingGroupMemberType.Corporation });
        AddAccountingGroupMember(2, new AccountingGroupMemberModel() { GroupId = 1, MemberId = character.CorporationId, MemberType = AccountingGroupMemberType.Corporation });
    }

    internal void AccountingGroupsUserCharacterRemoved(int characterId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            // Deletes by MemberId alone, so the character leaves every group, and any corporation
            // row with the same numeric id is removed too.
            cmd.CommandText = "DELETE FROM AccountingGroupMembers WHERE MemberId = @memberId";
            cmd.Parameters.AddWithValue("@memberId", characterId);
            cmd.ExecuteNonQuery();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
        // Loads the removed character's record to learn its corporation. This reads character
        // data, not the member rows just deleted.
        Character character = GetCharacter(characterId);
        var characters = GetUserCharacters();
        bool deleteCorp = true;
        // The corporation is kept if any character from GetUserCharacters belongs to it; the loop
        // stops at the first match.
        foreach (var userCharacter in characters)
        {
            Character ch = GetCharacter(userCharacter.CharacterId);
            if (ch.CorporationId == character.CorporationId)
            {
                deleteCorp = false;
                break;
            }
        }
        if (deleteCorp)
        {
            try
            {
                // The same connection is reopened after the Close above; disposal at the end of
                // the method still applies.
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "DELETE FROM AccountingGroupMembers WHERE MemberId = @memberId";
                cmd.Parameters.AddWithValue("@memberId", character.CorporationId);
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (conn != null) conn.Close();
            }
        }
    }

    #endregion

    #region[Private]

    /// <summary>
    /// Builds the three system groups in memory and writes them with fixed ids 0, 1 and 2. Group 0
    /// holds every character and each distinct corporation, group 1 the characters, group 2 the
    /// corporations. Every key goes into Members dictionaries keyed by MemberId. If a character id
    /// equals an id already added, Add throws, the exception is logged, and none of the groups are
    /// written.
    /// </summary>
    private void BuildSystemAccountingGroups()
    {
        try
        {
            var allGroup = new AccountingGroupModel()
            {
                Id = 0,
                Name = "All",
                GroupFlags = AccountingGroupFlags.SystemGroup | AccountingGroupFlags.Industry,
                Members = new Dictionary<int, AccountingGroupMemberModel>()
            };
            var allCharactersGroup = new AccountingGroupModel()
            {
                Id = 1,
                Name = "All Characters",
                GroupFlags = AccountingGroupFlags.SystemGroup,
                Members = new Dictionary<int, AccountingGroupMemberModel>()
            };
            var allCorporationsGroup = new AccountingGroupModel()
            {
                Id = 2,
                Name = "All Corporations",
                GroupFlags = AccountingGroupFlags.SystemGroup,
                Members = new Dictionary<int, AccountingGroupMemberModel>()
            };
            var characters = GetUserCharacters();
            foreach (var character in characters)
            {
                var member = new AccountingGroupMemberModel()
                {
                    GroupId = 0,
                    MemberId = character.CharacterId,
                    MemberType = AccountingGroupMemberType.Character
                };
                // Each group gets its own member object because CreateAccountingGroup later
                // overwrites GroupId on each member it writes.
                allGroup.Members.Add(member.MemberId, member);
                member = new AccountingGroupMemberModel()
                {
                    GroupId = 1,
                    MemberId = character.CharacterId,
                    MemberType = AccountingGroupMemberType.Character
                };
                allCharactersGroup.Members.Add(member.MemberId, member);
                var CurrentCharacter = GetCharacter(character.CharacterId);
                // Group 0 holds both characters and corporations, so this one check stops a
                // corporation shared by several characters from being added twice to groups 0 and
                // 2.
                if (!allGroup.Members.ContainsKey(CurrentCharacter.CorporationId))
                {
                    member = new AccountingGroupMemberModel()
                    {
                        GroupId = 0,
                        MemberId = CurrentCharacter.CorporationId,
                        MemberType = AccountingGroupMemberType.Corporation
                    };
                    allGroup.Members.Add(member.MemberId, member);
                    member = new AccountingGroupMemberModel()
                    {
                        GroupId = 2,
                        MemberId = CurrentCharacter.CorporationId,
                        MemberType = AccountingGroupMemberType.Corporation
                    };
                    allCorporationsGroup.Members.Add(member.MemberId, member);
                }
            }
            // Passing false keeps ids 0 to 2. If a group with that id already exists,
            // CreateAccountingGroup returns false and writes none of its members.
            CreateAccountingGroup(allGroup, false);
            CreateAccountingGroup(allCharactersGroup, false);
            CreateAccountingGroup(allCorporationsGroup, false);
        }
        catch(Exception ex)
        {
            // The logger may be absent, in which case the error is dropped without a trace.
            CoreState.Get.Logger?.Error("Error creating system accounting groups", ex);
        }
    }

    /// <summary>
    /// Inserts the member only when the key (groupId, MemberId) is not already present, and returns
    /// true only if it inserted. Group membership comes from groupId, not from member.GroupId.
    /// There is no catch block; errors propagate after the connection closes.
    /// </summary>
    internal bool AddAccountingGroupMember(int groupId, AccountingGroupMemberModel member)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroupMembers";
            cmd.IndexName = "PK_AccountingGroupMembers";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // The seek values follow the index column order, AccountingGroupId then MemberId.
                if (!rs.Seek(DbSeekOptions.FirstEqual, groupId, member.MemberId))
                {
                    var rec = rs.CreateRecord();
                    rec.SetInt32(0, groupId);
                    rec.SetInt32(1, member.MemberId);
                    rec.SetByte(2, (byte)member.MemberType);
                    rs.Insert(rec);
                    return true;
                }
                return false;
            }
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Returns true only when the member row existed and was deleted.
    /// </summary>
    internal bool RemoveAccountingGroupMember(int groupId, int memberId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroupMembers";
            cmd.IndexName = "PK_AccountingGroupMembers";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Seek only positions the cursor; Read makes the found row current so that Delete
                // acts on it.
                if (rs.Seek(DbSeekOptions.FirstEqual, groupId, memberId))
                {
                    if (rs.Read())
                    {
                        rs.Delete();
                        return true;
                    }
                }
                return false;
            }
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Writes a group row and then its members, returning false without writing anything if the
    /// group id already exists. With assignId, ids start at 101, leaving lower ids for the system
    /// groups. Examples: an empty table gives DBNull and id 101; a max of 2 gives 3, raised to 101;
    /// a max of 105 gives 106.
    /// </summary>
    internal bool CreateAccountingGroup(AccountingGroupModel group, bool assignId = true)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            if (assignId)
            {
                cmd.CommandText = "SELECT MAX(AccountingGroupId) FROM AccountingGroups";
                var result = cmd.ExecuteScalar();
                // The new id is written back to the caller's model, so the caller can read it
                // afterwards.
                int maxGroupId = result == DBNull.Value ? 101 : (int)result + 1;
                maxGroupId = Math.Max(101, maxGroupId);
                group.Id = maxGroupId;
            }
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroups";
            cmd.IndexName = "PK_AccountingGroups";
            using (SqlCeResultSet rsAGroups = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (!rsAGroups.Seek(DbSeekOptions.FirstEqual, group.Id))
                {
                    var rec = rsAGroups.CreateRecord();
                    rec.SetInt32(0, group.Id);
                    rec.SetString(1, group.Name);
                    rec.SetInt64(2, (long)group.GroupFlags);
                    rsAGroups.Insert(rec);
                    // The same command is pointed at the members table while the groups result set
                    // is still open.
                    cmd.CommandText = "AccountingGroupMembers";
                    cmd.IndexName = "PK_AccountingGroupMembers";
                    using (SqlCeResultSet rsAGMembers = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        // Members go in without a seek. Keys within one group cannot repeat
                        // because Members is keyed by MemberId, but rows left over from an earlier
                        // group with this id would clash with the primary key.
                        foreach (var member in group.Members.Values)
                        {
                            // Each member model is updated in place so its GroupId matches the
                            // stored group.
                            member.GroupId = group.Id;
                            var rec2 = rsAGMembers.CreateRecord();
                            rec2.SetInt32(0, member.GroupId);
                            rec2.SetInt32(1, member.MemberId);
                            rec2.SetByte(2, (byte)member.MemberType);
                            rsAGMembers.Insert(rec2);
                        }
                        return true;
                    }
                }
                return false;
            }
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Updates only the Name column, ordinal 1. An unknown group id is ignored without an error.
    /// </summary>
    internal void RenameAccountingGroup(AccountingGroupModel group)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroups";
            cmd.IndexName = "PK_AccountingGroups";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (rs.Seek(DbSeekOptions.FirstEqual, group.Id))
                {
                    if (rs.Read())
                    {
                        rs.SetString(1, group.Name);
                        rs.Update();
                    }
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Updates only the GroupFlags column, ordinal 2, stored as BIGINT through a long cast. An
    /// unknown group id is ignored without an error.
    /// </summary>
    internal void UpdateAccountingGroupFlags(AccountingGroupModel group)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroups";
            cmd.IndexName = "PK_AccountingGroups";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (rs.Seek(DbSeekOptions.FirstEqual, group.Id))
                {
                    if (rs.Read())
                    {
                        rs.SetInt64(2, (long)group.GroupFlags);
                        rs.Update();
                    }
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    internal void DeleteAccountingGroup(int groupId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "DELETE FROM AccountingGroupMembers WHERE AccountingGroupId = @groupId";
            cmd.Parameters.AddWithValue("@groupId", groupId);
            cmd.ExecuteNonQuery();
            cmd.CommandText = "DELETE FROM AccountingGroups WHERE AccountingGroupId = @groupId";
            cmd.ExecuteNonQuery();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Moves a member by rewriting the group column of its primary key in place. It returns false
    /// if the member is not in sourceGroup or if source and destination are equal; for example,
    /// moving member 5 from 101 to 101 returns false. A member already in destGroup would collide
    /// with the composite primary key.
    /// </summary>
    internal bool MoveAccountingGroupMember(int memberId, int sourceGroup, int destGroup)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroupMembers";
            cmd.IndexName = "PK_AccountingGroupMembers";
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if(rs.Seek(DbSeekOptions.FirstEqual, sourceGroup, memberId))
                {
                    if(rs.Read())
                    {
                        // After seeking on sourceGroup, column 0 equals sourceGroup, so this test
                        // amounts to sourceGroup != destGroup.
                        if (rs.GetInt32(0) != destGroup)
                        {
                            rs.SetInt32(0, destGroup);
                            rs.Update();
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Reads in two passes: first every group keyed by id, then every member row added to its
    /// group. A member row whose group id has no group row makes the indexer throw
    /// KeyNotFoundException.
    /// </summary>
    internal Dictionary<int, AccountingGroupModel> GetAccountingGroups()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AccountingGroups";
            cmd.IndexName = "PK_AccountingGroups";
            var list = new Dictionary<int, AccountingGroupModel>();
            using (SqlCeDataReader rs = cmd.ExecuteReader())
            {
                while (rs.Read())
                {
                    var group = new AccountingGroupModel()
                    {
                        Id = rs.GetInt32(0),
                        Name = rs.GetString(1),
                        GroupFlags = (AccountingGroupFlags)rs.GetInt64(2)
                    };
                    list.TryAdd(group.Id, group);
                }
            }
            var scmd = conn.CreateCommand();
            // M.* yields the three member columns, so the character name is ordinal 3 and the
            // corporation name is ordinal 4. The left joins keep members whose name is not found.
            scmd.CommandText = "select M.*, U.Name, C.Name from AccountingGroupMembers M left join UserCharacters U on U.CharacterId = M.MemberId left join Corporations C on C.CorporationId = M.MemberId";
            using (SqlCeDataReader rs = scmd.ExecuteReader())
            {
                while (rs.Read())
                {
                    // MemberType decides which joined name applies: Character uses the
                    // UserCharacters name, any other type uses the Corporations name.
                    AccountingGroupMemberType type = (AccountingGroupMemberType)rs.GetByte(2);
                    var member = new AccountingGroupMemberModel()
                    {
                        GroupId = rs.GetInt32(0),
                        MemberId = rs.GetInt32(1),
                        MemberType = type,
                        Name = type == AccountingGroupMemberType.Character ? rs.GetNullableString(3) : rs.GetNullableString(4)
                    };
                    list[member.GroupId].Members.TryAdd(member.MemberId, member);
                }
            }
            return list;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Returns each distinct location that holds an asset owned by any member of the group, whether
    /// character or corporation. Only locations that have a Locations row are returned.
    /// </summary>
    internal List<LocationModel> GetGroupAssetLocations(int groupId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "select distinct L.LocationId, L.Name, L.LocationType, L.SystemId from Locations L, Assets A where L.LocationId = A.LocationId AND A.OwnerId IN (select G.MemberId from AccountingGroupMembers G where G.AccountingGroupId = @groupId)";
            cmd.Parameters.AddWithValue("@groupId", groupId);
            var list = new List<LocationModel>();
            using (SqlCeDataReader rs = cmd.ExecuteReader())
            {
                while (rs.Read())
                {
                    var location = new LocationModel()
                    {
                        LocationId = rs.GetInt64(0),
                    };
                    // When Name is null the location keeps only its id, and type and system stay
                    // at their defaults.
                    if (!rs.IsDBNull(1))
                    {
                        location.Name = rs.GetString(1);
                        location.LocationModelType = (LocationModelType)rs.GetByte(2);
                        location.SystemId = rs.GetInt32(3);
                    }
                    list.Add(location);
                }
            }
            return list;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    /// <summary>
    /// Builds every asset scope keyed by ScopeId, then attaches its locations keyed by LocationId.
    /// A location row whose ScopeId has no scope makes the indexer throw KeyNotFoundException.
    /// </summary>
    internal Dictionary<int, AssetScopeModel> GetAssetScopes()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "AssetScopes";
            cmd.IndexName = "PK_AssetScopes";
            var list = new Dictionary<int, AssetScopeModel>();
            using (SqlCeDataReader rs = cmd.ExecuteReader())
            {
                while (rs.Read())
                {
                    var model = new AssetScopeModel()
                    {
                        ScopeId = rs.GetInt32(0),
                        Name = rs.GetString(1),
                        ScopeFlags = (AssetScopeFlags)rs.GetInt64(2),
                        GroupId = rs.GetInt32(3)
                    };
                    // Add throws on a repeated key; the primary key on ScopeId keeps ids unique.
                    list.Add(model.ScopeId, model);
                }
            }
            var scmd = conn.CreateCommand();
            // SL.* yields the three scope-location columns, so the joined location name is ordinal
            // 3 and may be null for unknown locations.
            scmd.CommandText = "select SL.*, L.Name from AssetScopeLocations SL left join Locations L on L.LocationId = SL.LocationId";
            using (SqlCeDataReader rs = scmd.ExecuteReader())
            {
                while (rs.Read())
                {
                    var model = new AssetScopeLocationModel()
                    {
                        ScopeId = rs.GetInt32(0),
                        LocationId = rs.GetInt64(1),
                        LocationType = (AssetScopeLocationType)rs.GetByte(2),
                        Name = rs.GetNullableString(3)
                    };
                    list[model.ScopeId].Locations.Add(model.LocationId, model);
                }
            }
            return list;
        }
        finally
        {
            if (conn != null) conn.Close();
        }
    }

    #endregion

    #endregion

}
#endregion
