// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: creating, checking, repairing and
// compacting the database file named by "Data Source=…".
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public sealed class SqlCeEngine : IDisposable
{
    public SqlCeEngine()
    {
    }

    public SqlCeEngine(string connectionString) => LocalConnectionString = connectionString;

    public string LocalConnectionString { get; set; }

    private string DataFile => SqlCeConnection.FileOf(LocalConnectionString);

    /// <summary>Creates an empty database file; one that exists already is an error.</summary>
    public void CreateDatabase()
    {
        string file = DataFile;
        if (IO.File.Exists(file))
            throw new SqlCeException($"The database file already exists. [ {file} ]", SqlCeException.FileExists);
        using var conn = SqlCeConnection.OpenFile(file);
    }

    /// <summary>True when the file reads back whole; false on any damage.</summary>
    public bool Verify(VerifyOption option)
    {
        try
        {
            using var conn = SqlCeConnection.OpenFile(DataFile);
            string check = option == VerifyOption.Enhanced ? "PRAGMA integrity_check" : "PRAGMA quick_check";
            return string.Equals(Convert.ToString(CeSql.Scalar(conn, check)), "ok", StringComparison.OrdinalIgnoreCase);
        }
        catch (Exception e) when (e is SqliteException or SqlCeException)
        {
            return false;
        }
    }

    /// <summary>
    /// Copies every table, and every row that still reads, into a new file, which replaces the file named by
    /// the destination connection string (or, when that is null, this one).
    /// </summary>
    public void Repair(string destConnectionString, RepairOption option)
    {
        // The RepairOption argument is ignored in this stub, which only ever keeps the rows that
        // still read; SQL Server Compact's Repair acts on the option it is given.
        string source = DataFile;
        string target = string.IsNullOrEmpty(destConnectionString) ? source : SqlCeConnection.FileOf(destConnectionString);
        string work = target + ".repair";
        IO.File.Delete(work);
        try
        {
            using (var conn = SqlCeConnection.OpenFile(work))
            {
                using (var attach = new SqliteCommand("ATTACH DATABASE @file AS src", conn))
                {
                    attach.Parameters.Add(new SqliteParameter("@file", source));
                    attach.ExecuteNonQuery();
                }
                var tables = new List<(string name, string sql)>();
                var indexes = new List<string>();
                using (var cmd = new SqliteCommand("SELECT type, name, sql FROM src.sqlite_master WHERE sql IS NOT NULL AND name NOT LIKE 'sqlite%'", conn))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        if (r.GetString(0) == "table")
                            tables.Add((r.GetString(1), r.GetString(2)));
                        else if (r.GetString(0) == "index")
                            indexes.Add(r.GetString(2));
                    }
                foreach (var (name, sql) in tables)
                {
                    CeSql.Exec(conn, sql);
                    string quoted = CeSql.Quote(name);
                    try
                    {
                        CeSql.Exec(conn, $"INSERT INTO main.{quoted} SELECT * FROM src.{quoted}");
                    }
                    catch (SqliteException)
                    {
                        CopyRowByRow(conn, quoted);
                    }
                }
                foreach (var sql in indexes)
                {
                    try { CeSql.Exec(conn, sql); }
                    catch (SqliteException) { } // an index whose rows no longer fit is left out
                }
                CeSql.Exec(conn, "DETACH DATABASE src");
                CeSql.Scalar(conn, "PRAGMA wal_checkpoint(TRUNCATE)");
            }
            IO.File.Delete(target + "-wal");
            IO.File.Delete(target + "-shm");
            IO.File.Copy(work, target, true);
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
        finally
        {
            IO.File.Delete(work);
            IO.File.Delete(work + "-wal");
            IO.File.Delete(work + "-shm");
        }
    }

    private static void CopyRowByRow(SqliteConnection conn, string table)
    {
        var rowIds = new List<long>();
        try
        {
            using var cmd = new SqliteCommand($"SELECT rowid FROM src.{table}", conn);
            using var r = cmd.ExecuteReader();
            while (r.Read())
                rowIds.Add(r.GetInt64(0));
        }
        catch (SqliteException)
        {
            // whatever was listed before the damage is copied
        }
        using var copy = new SqliteCommand($"INSERT OR IGNORE INTO main.{table} SELECT * FROM src.{table} WHERE rowid = @id", conn);
        var id = new SqliteParameter("@id", 0L);
        copy.Parameters.Add(id);
        foreach (var rowId in rowIds)
        {
            id.Value = rowId;
            try { copy.ExecuteNonQuery(); }
            catch (SqliteException) { }
        }
    }

    /// <summary>Writes a compacted copy to the file named by the destination (in place when it is empty).</summary>
    public void Compact(string destConnectionString)
    {
        string target = string.IsNullOrEmpty(destConnectionString) ? null : SqlCeConnection.FileOf(destConnectionString);
        if (target != null && IO.File.Exists(target))
            throw new SqlCeException($"The database file already exists. [ {target} ]", SqlCeException.FileExists);
        try
        {
            using var conn = SqlCeConnection.OpenFile(DataFile);
            if (target == null)
            {
                CeSql.Exec(conn, "VACUUM");
                return;
            }
            using var cmd = new SqliteCommand("VACUUM INTO @file", conn);
            cmd.Parameters.Add(new SqliteParameter("@file", target));
            cmd.ExecuteNonQuery();
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
    }

    public void Dispose()
    {
    }
}
