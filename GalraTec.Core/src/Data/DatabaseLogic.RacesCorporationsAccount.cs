/*
 * Reads and writes a local SQL Server Compact database for the bloodline, race and corporation
 * reference tables, and for the AccountBalance, Claims, MorariChar and MorariDep tables. Every
 * public method opens its own connection from _connectionString and disposes it before returning,
 * so calls share no open state. Bloodline and race rows are upserted through TableDirect result
 * sets: a Seek on the primary-key index decides between insert and in-place update. Corporations
 * are upserted with a count query followed by an INSERT or UPDATE. SetupAccountTable creates any
 * missing account tables on a connection the caller has already opened.
 */
using System.Diagnostics.CodeAnalysis;
using EsiSharp;

using GalraTec.Core.Models;
using GalraTec.Core.Subscription;

using System.Data;
using System.Data.SqlServerCe;
using System.Security.Principal;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Upserts each bloodline by BloodlineId: absent keys get a new row, and present keys have
    /// columns 1 to 10 overwritten. An empty list opens the table and writes nothing.
    /// </summary>
    internal void StoreRaces(List<Bloodline> bloodlineList)
    {
        // The result set is declared after the connection, so the using declarations dispose the
        // result set first and then the connection when the method ends.
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();

        var cmd = conn.CreateCommand();
        // TableDirect opens the table itself instead of running SQL. Seek only works because
        // IndexName names the primary-key index, and the value passed to Seek is matched against
        // that index's key column.
        cmd.CommandType = System.Data.CommandType.TableDirect;
        cmd.CommandText = "Bloodlines";
        cmd.IndexName = "Bloodlines_PK";

        // When you pass DbSeekOptions.FirstEqual, SQL Server Compact sets the current row to the first row that matches the current index value.
        using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
        foreach (var item in bloodlineList)
        {
            // Seek returns false when no row has this key, which takes the insert branch. The key
            // column is set only on insert and is never rewritten on update.
            if (!rs.Seek(DbSeekOptions.FirstEqual, item.BloodlineId))
            {
                var record = rs.CreateRecord();
                // Ordinals follow the Bloodlines column order: 0 id, 1 name, 2 race, 3
                // corporation, 4 to 8 the five attribute bytes, 9 description, 10 ship type.
                record.SetInt32(0, item.BloodlineId);
                record.SetString(1, item.Name);
                record.SetInt32(2, item.RaceId);
                record.SetInt32(3, item.CorporationId);
                record.SetByte(4, item.Charisma);
                record.SetByte(5, item.Intelligence);
                record.SetByte(6, item.Memory);
                record.SetByte(7, item.Perception);
                record.SetByte(8, item.Willpower);
                record.SetString(9, item.Description);
                record.SetValue(10, item.ShipTypeId.OrDbNull()); // Nullable<int>
                rs.Insert(record);
            }
            else
            {
                // we need to call read for some reson for this to work
                rs.Read();
                rs.SetString(1, item.Name);
                rs.SetInt32(2, item.RaceId);
                rs.SetInt32(3, item.CorporationId);
                rs.SetByte(4, item.Charisma);
                rs.SetByte(5, item.Intelligence);
                rs.SetByte(6, item.Memory);
                rs.SetByte(7, item.Perception);
                rs.SetByte(8, item.Willpower);
                rs.SetString(9, item.Description);
                rs.SetValue(10, item.ShipTypeId.OrDbNull()); // Nullable<int>
                rs.Update();
            }
        }
    }
    /// <summary>
    /// Returns the bloodline with this id, or null when Seek finds no match or Read yields no row.
    /// Column ordinals mirror those written by StoreRaces(List&lt;Bloodline&gt;).
    /// </summary>
    internal Bloodline? GetBloodline(int bloodlineId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Bloodlines";
        cmd.IndexName = "Bloodlines_PK";
        using var dr = cmd.ExecuteReader();
        if (dr.Seek(DbSeekOptions.FirstEqual, bloodlineId) && dr.Read())
        {
            return new Bloodline
            {
                BloodlineId = dr.GetInt32(0),
                Name = dr.GetString(1),
                RaceId = dr.GetInt32(2),
                CorporationId = dr.GetInt32(3),
                Charisma = dr.GetByte(4),
                Intelligence = dr.GetByte(5),
                Memory = dr.GetByte(6),
                Perception = dr.GetByte(7),
                Willpower = dr.GetByte(8),
                Description = dr.GetString(9),
                ShipTypeId = dr.GetNullableInt(10)
            };
        }
        return null;
    }


    /// <summary>
    /// Looks up one race through the PK_RaceId index. Description and AllianceId are tested with
    /// IsDBNull so that null columns become null properties instead of throwing.
    /// </summary>
    internal Race? GetRace(int raceId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Races";
        cmd.IndexName = "PK_RaceId";
        using var dr = cmd.ExecuteReader();
        if (dr.Seek(DbSeekOptions.FirstEqual, raceId) && dr.Read())
        {
            return new Race
            {
                RaceId = dr.GetInt32(0),
                Name = dr.GetString(1),
                Description = dr.IsDBNull(2) ? (string?)null : dr.GetString(2),
                AllianceId = dr.IsDBNull(3) ? (int?)null : dr.GetInt32(3)
            };
        }
        return null;
    }
    /// <summary>
    /// Upserts races by RaceId. On insert, columns 4 and 5 are written as DBNull. On update only
    /// columns 1 to 3 are set, so whatever columns 4 and 5 already hold is kept.
    /// </summary>
    internal void StoreRaces(List<Race> raceList)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();

        var cmd = conn.CreateCommand();
        cmd.CommandType = System.Data.CommandType.TableDirect;
        cmd.CommandText = "Races";
        cmd.IndexName = "PK_RaceId";

        // When you pass DbSeekOptions.FirstEqual, SQL Server Compact sets the current row to the first row that matches the current index value.
        using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
        foreach (var race in raceList)
        {
            if (!rs.Seek(DbSeekOptions.FirstEqual, race.RaceId))
            {
                var record = rs.CreateRecord();
                record.SetInt32(0, race.RaceId);
                record.SetString(1, race.Name);
                record.SetValue(2, race.Description.OrDbNull()); // Nullable<string>
                record.SetValue(3, race.AllianceId.OrDbNull()); // Nullable<int>
                // Columns 4 and 5 get no value from Race, so a new row always starts with both
                // null.
                record.SetValue(4, DBNull.Value);
                record.SetValue(5, DBNull.Value);

                rs.Insert(record);
            }
            else
            {
                // we need to call read for some reson for this to work
                rs.Read();
                rs.SetString(1, race.Name);
                rs.SetValue(2, race.Description.OrDbNull()); // Nullable<string>
                rs.SetValue(3, race.AllianceId.OrDbNull()); // Nullable<int>
                rs.Update();
            }
        }
    }
    /// <summary>
    /// Maps all fifteen Corporations columns by ordinal. Columns read with the nullable helpers may
    /// be null in the table, while plain GetInt32, GetFloat or GetString calls expect a value and
    /// would fail on a null column.
    /// </summary>
    internal Corporation? GetCorporation(int corporationId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Corporations";
        cmd.IndexName = "PK_CorporationId";
        using var dr = cmd.ExecuteReader();
        if (dr.Seek(DbSeekOptions.FirstEqual, corporationId) && dr.Read())
        {
            return new Corporation
            {
                CorporationId = dr.GetInt32(0),
                Name = dr.GetString(1),
                CeoId = dr.GetInt32(2),
                CreatorId = dr.GetInt32(3),
                DateFounded = dr.GetNullableDate(4),
                Description = dr.GetNullableString(5),
                FactionId = dr.GetNullableInt(6),
                AllianceId = dr.GetNullableInt(7),
                HomeStationId = dr.GetNullableInt(8),
                MemberCount = dr.GetInt32(9),
                Shares = dr.GetNullableLong(10),
                TaxRate = dr.GetFloat(11),
                Ticker = dr.GetString(12),
                Url = dr.GetNullableString(13),
                WarEligible = dr.GetNullableBool(14),
            };
        }
        return null;
    }
    /// <summary>
    /// Upserts one corporation. A count on CorporationId chooses between the INSERT and UPDATE
    /// text, and both texts then share one set of fifteen parameters.
    /// </summary>
    internal void StoreCorporation(Corporation corp)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT Count(*) FROM Corporations WHERE CorporationId = @id";
        cmd.Parameters.AddWithValue("@id", corp.CorporationId);
        // ExecuteScalar returns COUNT(*) boxed as an int, so the direct cast works. A count of 0
        // inserts and any other count updates.
        var count = (int)cmd.ExecuteScalar();

        // Clearing removes the @id used by the count query, so adding @id again below does not
        // leave a duplicate parameter.
        cmd.Parameters.Clear();
        if (count == 0)
        {
            cmd.CommandText = "INSERT INTO Corporations (" +
                "CorporationId, Name, CeoId, CreatorId, DateFounded, Description, FactionId, AllianceId, HomeStationId, MemberCount, Shares, TaxRate, Ticker, Url, WarEligible" +
                ") VALUES (" +
                "@id, @name, @ceo, @creator, @founded, @desc, @faction, @alliance, @home, @members, @shares, @tax, @ticker, @url, @war)";

        }
        else
        {
            cmd.CommandText = "UPDATE Corporations SET " +
                "Name=@name, CeoId=@ceo, CreatorId=@creator, DateFounded=@founded, Description=@desc," +
                "FactionId=@faction, AllianceId=@alliance, HomeStationId=@home, MemberCount=@members, Shares=@shares, TaxRate=@tax, Ticker=@ticker, Url=@url, WarEligible=@war" +
                " WHERE CorporationId = @id";
        }

        // Parameters are added by name, so the order here does not need to match the column order
        // in either SQL text. Each of the fifteen names must appear in the chosen statement.
        cmd.Parameters.AddWithValue("@id", corp.CorporationId);
        cmd.Parameters.AddWithValue("@name", corp.Name);
        cmd.Parameters.AddWithValue("@ceo", corp.CeoId);
        cmd.Parameters.AddWithValue("@creator", corp.CreatorId);
        cmd.Parameters.AddWithValue("@founded", corp.DateFounded.OrDbNull());
        cmd.Parameters.AddWithValue("@desc", corp.Description.OrDbNull());
        cmd.Parameters.AddWithValue("@faction", corp.FactionId.OrDbNull());
        cmd.Parameters.AddWithValue("@alliance", corp.AllianceId.OrDbNull());
        cmd.Parameters.AddWithValue("@home", corp.HomeStationId.OrDbNull());
        cmd.Parameters.AddWithValue("@members", corp.MemberCount);
        cmd.Parameters.AddWithValue("@shares", corp.Shares.OrDbNull());
        cmd.Parameters.AddWithValue("@tax", corp.TaxRate);
        cmd.Parameters.AddWithValue("@ticker", corp.Ticker);
        cmd.Parameters.AddWithValue("@url", corp.Url.OrDbNull());
        cmd.Parameters.AddWithValue("@war", corp.WarEligible.OrDbNull());

        cmd.ExecuteNonQuery();
    }


    /// <summary>
    /// Creates AccountBalance, Claims, MorariChar and MorariDep when they are missing. Each table
    /// is checked on its own, so running this again only creates tables that are still absent. The
    /// caller owns the connection, which must be open, and this method neither opens nor closes it.
    /// </summary>
    private void SetupAccountTable(SqlCeConnection conn)
    {
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AccountBalance'";

        // INFORMATION_SCHEMA.TABLES gives one row per matching table name, so any count other than
        // 1 is treated as the table being absent.
        if ((int)cmd.ExecuteScalar() != 1)
        {
            // the table does not exist
            cmd.CommandText = @"CREATE TABLE AccountBalance (
Id INT NOT NULL,
Date DATETIME NOT NULL, 
TransactionType INT NOT NULL,
Amount FLOAT NOT NULL,
Balance FLOAT NOT NULL,
ContextId INT,
ValidUntil DATETIME,
CONSTRAINT PK_AccountBalance PRIMARY KEY (Id))";
            cmd.ExecuteNonQuery();
        }

        // The same command object is reused. Only CommandText changes, because these statements
        // take no parameters.
        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Claims'";

        if ((int)cmd.ExecuteScalar() != 1)
        {
            // the table does not exist
            cmd.CommandText = @"CREATE TABLE Claims (
Id INT NOT NULL,
Date DATETIME NOT NULL, 
CharacterId INT NOT NULL,
Amount FLOAT NOT NULL,
KeyText NTEXT NOT NULL,
CONSTRAINT PK_Claims PRIMARY KEY (Id))";
            cmd.ExecuteNonQuery();
        }


        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MorariChar'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            cmd.CommandText = @"CREATE TABLE MorariChar (
Id INT NOT NULL,
CONSTRAINT PK_MorariChar PRIMARY KEY (Id))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MorariDep'";
        if ((int)cmd.ExecuteScalar() != 1)
        {
            cmd.CommandText = @"CREATE TABLE MorariDep (
DepKey UNIQUEIDENTIFIER NOT NULL,
CONSTRAINT PK_MorariDep PRIMARY KEY (DepKey))";
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Returns true when the stored deployment key is listed in MorariDep, or when at least one
    /// MorariChar id has a matching UserCharacters row. Otherwise it returns false.
    /// </summary>
    internal bool CheckMorari()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        try
        {
            var depKeyStr = GetEntityVersion(GuruVersionType.DeploymentKey);
            // A blank or whitespace key is logged and returns false before any query runs, so
            // neither Morari table is consulted.
            if (string.IsNullOrWhiteSpace(depKeyStr))
            {
                CoreState.Get.Logger?.Info("DeploymentId not set", new { CoreState.Get.LegacyLicenseTypes, CoreState.Get.LegacyEdition }, "CheckMorari");
                return false;
            }
            // Guid.Parse throws FormatException on a non-GUID string. The catch rethrows it
            // unchanged, and finally still closes the connection.
            var depKey = Guid.Parse(depKeyStr);

            cmd.CommandText = "SELECT COUNT(M.DepKey) FROM MorariDep M WHERE M.DepKey = @depKey";
            cmd.Parameters.AddWithValue("@depKey", depKey);
            // A match on the deployment key returns true at once, and the character check is
            // skipped.
            if ((int)cmd.ExecuteScalar() > 0)
            {
                return true;
            }

            // Clearing the @depKey parameter keeps the next, parameterless statement from carrying
            // it along.
            cmd.Parameters.Clear();
            // The LEFT JOIN filtered on U.CharacterId IS NOT NULL keeps only MorariChar ids that
            // also appear in UserCharacters, the same rows an inner join would give. For example,
            // ids {5, 9} with only 9 in UserCharacters count 1, and the method returns true.
            cmd.CommandText = "SELECT COUNT(M.Id) FROM MorariChar M LEFT JOIN UserCharacters U on U.CharacterId = M.Id WHERE U.CharacterId IS NOT NULL";
            if ((int)cmd.ExecuteScalar() > 0)
            {
                return true;
            }
            return false;
        }
        catch (System.Exception)
        {

            throw;
        }
        finally
        {
            conn.Close();
        }


    }

    /// <summary>
    /// Returns every MorariChar id in the order of the PK_MorariChar index, or an empty list when
    /// the table has no rows.
    /// </summary>
    internal List<int> GetMorariCharList()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "MorariChar";
        cmd.IndexName = "PK_MorariChar";
        var result = new List<int>();
        try
        {
            using var rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                var id = rs.GetInt32(0);
                result.Add(id);
            }

        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }

        return result;
    }

    /// <summary>
    /// Makes MorariChar hold exactly the ids in morariList. The caller's set is changed: ids
    /// already stored are removed from it, so afterwards it holds only the ids this call inserted.
    /// </summary>
    internal void UpdateMorariCharTable(HashSet<int> morariList)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "MorariChar";
        cmd.IndexName = "PK_MorariChar";

        using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
        // For example, with stored rows {1, 2, 3} and a set of {2, 3, 4}: row 1 is deleted, 2 and
        // 3 are dropped from the set, and 4 is inserted below. An empty set deletes every row.
        while (rs.Read())
        {
            var id = rs.GetInt32(0);
            if (morariList.Contains(id))
            {
                morariList.Remove(id);
            }
            else
            {
                rs.Delete();
            }
        }

        // Inserts happen after the scan ends, so the new rows are not read back and deleted by the
        // loop above.
        foreach (var item in morariList)
        {
            var record = rs.CreateRecord();
            record.SetInt32(0, item);
            rs.Insert(record);
        }
    }

    /// <summary>
    /// Returns every MorariDep key in the order of the PK_MorariDep index, or an empty list when
    /// the table has no rows.
    /// </summary>
    internal List<Guid> GetMorariDepList()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "MorariDep";
        cmd.IndexName = "PK_MorariDep";
        var result = new List<Guid>();
        try
        {
            using var rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                var id = rs.GetGuid(0);
                result.Add(id);
            }

        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }

        return result;
    }

    /// <summary>
    /// Does the same set sync as UpdateMorariCharTable, on GUID keys: stored keys missing from the
    /// set are deleted, the rest are removed from the caller's set, and the keys left over are
    /// inserted.
    /// </summary>
    internal void UpdateMorariDepTable(HashSet<Guid> morariList)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "MorariDep";
        cmd.IndexName = "PK_MorariDep";

        using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
        while (rs.Read())
        {
            var id = rs.GetGuid(0);
            if (morariList.Contains(id))
            {
                morariList.Remove(id);
            }
            else
            {
                rs.Delete();
            }
        }

        foreach (var item in morariList)
        {
            var record = rs.CreateRecord();
            record.SetGuid(0, item);
            rs.Insert(record);
        }
    }

    /// <summary>
    /// Reads every Claims row in PK_Claims order. Ordinals 0 to 4 follow the column order in
    /// SetupAccountTable's CREATE TABLE Claims.
    /// </summary>
    internal List<ClaimEntryModel> GetClaims()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Claims";
        cmd.IndexName = "PK_Claims";
        var result = new List<ClaimEntryModel>();
        try
        {
            using var rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                var item = new ClaimEntryModel()
                {
                    Id = rs.GetInt32(0),
                    Date = rs.GetDateTime(1),
                    CharacterId = rs.GetInt32(2),
                    Amount = rs.GetDouble(3),
                    KeyText = rs.GetString(4)
                };
                result.Add(item);
            }

        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }

        return result;
    }

    /// <summary>
    /// Returns the Balance of the row with the highest Id. On an empty table ExecuteScalar yields
    /// null, and unboxing that null to double throws NullReferenceException.
    /// </summary>
    internal double GetAccountBalance()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT TOP(1) Balance FROM AccountBalance ORDER BY Id DESC";

        try
        {
            var result = cmd.ExecuteScalar();

            return (double)result;

        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Returns the highest-Id row whose Amount is zero or negative, or null when there is none.
    /// Reading AccountBalance.* by ordinal relies on the column order in the CREATE TABLE
    /// statement.
    /// </summary>
    internal AccountEntryModel? GetLatestPurchase()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT TOP(1) AccountBalance.* FROM AccountBalance WHERE Amount <= 0 ORDER BY Id DESC";

        AccountEntryModel? result = null;
        try
        {
            using var rs = cmd.ExecuteReader();
            if (rs.Read())
            {
                result = new AccountEntryModel()
                {
                    Id = rs.GetInt32(0),
                    Date = rs.GetDateTime(1),
                    TransactionTypeId = (AccountTransactionType)rs.GetInt32(2),
                    Amount = rs.GetDouble(3),
                    Balance = rs.GetDouble(4),
                    ContextId = rs.GetNullableInt(5),
                    ValidUntil = rs.GetNullableDate(6)
                };
            }
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
        return result;
    }
    /// <summary>
    /// Returns rows whose ValidUntil is later than the current UTC time, newest Id first. A row
    /// with a null ValidUntil never passes the comparison, so it is never included.
    /// </summary>
    internal List<AccountEntryModel> GetValidPurchases()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        // The time is taken once and sent as a parameter, so every row is compared against the
        // same instant.
        var now = DateTime.UtcNow;
        cmd.CommandText = "SELECT * FROM AccountBalance WHERE ValidUntil > @now ORDER BY Id DESC";
        cmd.Parameters.AddWithValue("@now", now);


        List<AccountEntryModel> result = [];
        try
        {
            using var rs = cmd.ExecuteReader();
            while (rs.Read())
            {

                var item = new AccountEntryModel()
                {
                    Id = rs.GetInt32(0),
                    Date = rs.GetDateTime(1),
                    TransactionTypeId = (AccountTransactionType)rs.GetInt32(2),
                    Amount = rs.GetDouble(3),
                    Balance= rs.GetDouble(4),
                    ContextId = rs.GetNullableInt(5),
                    ValidUntil = rs.GetNullableDate(6)
                };
                result.Add(item);
            }
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
        return result;
    }



    /// <summary>
    /// Returns every AccountBalance row in ascending PK_AccountBalance order, with Date and any
    /// ValidUntil marked as UTC.
    /// </summary>
    internal List<AccountEntryModel> GetAccountTransactions()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "AccountBalance";
        cmd.IndexName = "PK_AccountBalance";
        var result = new List<AccountEntryModel>();
        try
        {
            using var rs = cmd.ExecuteReader();
            while (rs.Read())
            {

                var item = new AccountEntryModel()
                {
                    Id = rs.GetInt32(0),
                    Date = DateTime.SpecifyKind(rs.GetDateTime(1), DateTimeKind.Utc),
                    TransactionTypeId = (AccountTransactionType)rs.GetInt32(2),
                    Amount = rs.GetDouble(3),
                    Balance= rs.GetDouble(4),
                    ContextId = rs.GetNullableInt(5),
                    ValidUntil = rs.GetNullableDate(6)
                };
                // A null ValidUntil stays null, because SpecifyKind applies only when a value is
                // present.
                if (item.ValidUntil.HasValue)
                {
                    item.ValidUntil = DateTime.SpecifyKind(item.ValidUntil.Value, DateTimeKind.Utc);
                }
                result.Add(item);
            }
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
        return result;

    }
}
