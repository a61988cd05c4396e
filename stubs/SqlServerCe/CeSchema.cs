// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: what the stand-in knows of a
// database's tables, columns, primary key constraints and indexes, read from SQLite's own catalogue, and the
// table rebuild that carries out the ALTER TABLE forms SQLite lacks.
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

internal sealed class CeColumn
{
    public string Name;
    public string Type;
}

internal sealed class CeIndex
{
    public string Name;
    public string Table;
    public string[] Columns;
    public bool Unique;
    public bool PrimaryKey;
}

internal sealed class CeTable
{
    public string Name;
    public string Sql;
    public List<CeColumn> Columns = [];
    public List<CeIndex> Indexes = [];

    public CeIndex PrimaryKey => Indexes.FirstOrDefault(i => i.PrimaryKey);

    public CeColumn Column(string name) =>
        Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

    public CeIndex Index(string name) =>
        Indexes.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
}

/// <summary>The tables of one open connection, reloaded whenever SQLite's schema version moves.</summary>
internal sealed class CeSchema
{
    private static readonly Regex s_pkConstraint = new(@"CONSTRAINT\s+""?(\w+)""?\s+PRIMARY\s+KEY\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
    private static readonly Regex s_pkPlain = new(@"(?<!\w)PRIMARY\s+KEY\s*\(([^)]*)\)", RegexOptions.IgnoreCase);

    private readonly SqliteConnection _conn;
    private readonly Dictionary<string, CeTable> _tables = new(StringComparer.OrdinalIgnoreCase);
    private long _version = -1;

    internal CeSchema(SqliteConnection conn) => _conn = conn;

    private void CheckVersion()
    {
        long version = Convert.ToInt64(CeSql.Scalar(_conn, "PRAGMA schema_version"));
        if (version != _version)
        {
            _tables.Clear();
            _version = version;
        }
    }

    /// <summary>The table of that name, or null when there is none.</summary>
    internal CeTable Table(string name)
    {
        CheckVersion();
        if (_tables.TryGetValue(name, out var table))
            return table;
        table = Load(name);
        if (table != null)
            _tables[name] = table;
        return table;
    }

    /// <summary>Every user table.</summary>
    internal List<CeTable> AllTables()
    {
        var names = new List<string>();
        using (var cmd = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'", _conn))
        using (var r = cmd.ExecuteReader())
            while (r.Read())
                names.Add(r.GetString(0));
        return names.Select(Table).Where(t => t != null).ToList();
    }

    private CeTable Load(string name)
    {
        var table = new CeTable();
        using (var cmd = new SqliteCommand("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE", _conn))
        {
            cmd.Parameters.Add(new SqliteParameter("@name", name));
            using var r = cmd.ExecuteReader();
            if (!r.Read())
                return null;
            table.Name = r.GetString(0);
            table.Sql = r.GetString(1);
        }
        using (var cmd = new SqliteCommand($"PRAGMA table_info({CeSql.Quote(table.Name)})", _conn))
        using (var r = cmd.ExecuteReader())
            while (r.Read())
                table.Columns.Add(new CeColumn { Name = Convert.ToString(r.GetValue(1)), Type = Convert.ToString(r.GetValue(2)) });

        var pk = s_pkConstraint.Match(table.Sql);
        if (pk.Success)
            table.Indexes.Add(new CeIndex { Name = pk.Groups[1].Value, Table = table.Name, Columns = KeyColumns(pk.Groups[2].Value), Unique = true, PrimaryKey = true });
        else if ((pk = s_pkPlain.Match(table.Sql)).Success)
            table.Indexes.Add(new CeIndex { Name = "PK_" + table.Name, Table = table.Name, Columns = KeyColumns(pk.Groups[1].Value), Unique = true, PrimaryKey = true });

        var indexes = new List<CeIndex>();
        // Indexes with a NULL sql are left out here; SQLite creates these for PRIMARY KEY and
        // UNIQUE constraints. So a UNIQUE constraint gets no entry in INFORMATION_SCHEMA.INDEXES,
        // whereas SQL Server Compact lists the index behind each unique constraint.
        using (var cmd = new SqliteCommand("SELECT name, sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @name AND sql IS NOT NULL", _conn))
        {
            cmd.Parameters.Add(new SqliteParameter("@name", table.Name));
            using var r = cmd.ExecuteReader();
            while (r.Read())
                indexes.Add(new CeIndex
                {
                    Name = r.GetString(0),
                    Table = table.Name,
                    Unique = Regex.IsMatch(r.GetString(1), @"^\s*CREATE\s+UNIQUE", RegexOptions.IgnoreCase),
                });
        }
        foreach (var index in indexes)
        {
            var columns = new List<string>();
            using (var cmd = new SqliteCommand($"PRAGMA index_info({CeSql.Quote(index.Name)})", _conn))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    columns.Add(Convert.ToString(r.GetValue(2)));
            index.Columns = columns.ToArray();
            table.Indexes.Add(index);
        }
        return table;
    }

    private static string[] KeyColumns(string list) =>
        list.Split(',').Select(c => Regex.Replace(c.Trim(), @"\s+(ASC|DESC)$", "", RegexOptions.IgnoreCase).Trim('"', ' ')).ToArray();

    /// <summary>
    /// Rebuilds a table with a changed list of column definitions and table constraints, keeping its rows
    /// and its indexes (those whose columns are still there).
    /// </summary>
    internal void Rebuild(string tableName, Func<List<string>, List<string>> change)
    {
        var table = Table(tableName) ?? throw new SqlCeException($"The specified table does not exist. [ {tableName} ]", 25017);
        int open = table.Sql.IndexOf('(');
        int close = table.Sql.LastIndexOf(')');
        var items = CeSql.SplitTopLevel(table.Sql.Substring(open + 1, close - open - 1), ',').Select(s => s.Trim()).ToList();
        var newItems = change(items);
        var newColumns = newItems.Where(i => !IsConstraint(i)).Select(ItemName).ToList();
        var common = newColumns.Where(c => table.Column(c) != null).Select(CeSql.Quote).ToList();

        var indexSql = new List<string>();
        using (var cmd = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @name AND sql IS NOT NULL", _conn))
        {
            cmd.Parameters.Add(new SqliteParameter("@name", table.Name));
            using var r = cmd.ExecuteReader();
            while (r.Read())
                indexSql.Add(r.GetString(0));
        }

        var name = CeSql.Quote(table.Name);
        var create = new StringBuilder("CREATE TABLE ").Append(table.Name).Append(" (").Append(string.Join(", ", newItems)).Append(')').ToString();
        CeSql.Exec(_conn, "BEGIN IMMEDIATE");
        try
        {
            CeSql.Exec(_conn, $"CREATE TEMP TABLE ce_rebuild AS SELECT * FROM {name}");
            CeSql.Exec(_conn, $"DROP TABLE {name}");
            CeSql.Exec(_conn, create);
            if (common.Count > 0)
                CeSql.Exec(_conn, $"INSERT INTO {name} ({string.Join(", ", common)}) SELECT {string.Join(", ", common)} FROM temp.ce_rebuild");
            CeSql.Exec(_conn, "DROP TABLE temp.ce_rebuild");
            foreach (var sql in indexSql)
            {
                try { CeSql.Exec(_conn, sql); }
                catch (SqliteException) { } // an index over a dropped column goes with it
            }
            CeSql.Exec(_conn, "COMMIT");
        }
        catch
        {
            CeSql.Exec(_conn, "ROLLBACK");
            throw;
        }
        _tables.Clear();
        _version = -1;
    }

    internal static bool IsConstraint(string item) =>
        Regex.IsMatch(item, @"^(CONSTRAINT|PRIMARY\s+KEY|UNIQUE|FOREIGN\s+KEY|CHECK)\b", RegexOptions.IgnoreCase);

    internal static string ItemName(string item)
    {
        var m = Regex.Match(item, @"^\s*(""[^""]+""|\[[^\]]+\]|\w+)");
        return m.Value.Trim().Trim('"', '[', ']');
    }
}
