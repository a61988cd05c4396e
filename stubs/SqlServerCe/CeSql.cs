// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the SQL Server Compact forms that
// SQLite lacks, rewritten (or carried out) here so that the callers' SQL text stays as written.
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

internal static class CeSql
{
    private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;
    private static readonly Regex s_alterTable = new(@"^\s*ALTER\s+TABLE\s+(\w+)\s+(.*?)\s*;?\s*$", Opt);
    private static readonly Regex s_addConstraint = new(@"^ADD\s+CONSTRAINT\s+(\w+)\s+PRIMARY\s+KEY\s*\((.*)\)$", Opt);
    private static readonly Regex s_dropConstraint = new(@"^DROP\s+CONSTRAINT\s+(\w+)$", Opt);
    private static readonly Regex s_setDefault = new(@"^ALTER\s+COLUMN\s+(\w+)\s+SET\s+DEFAULT\s+(.*)$", Opt);
    private static readonly Regex s_dropDefault = new(@"^ALTER\s+COLUMN\s+(\w+)\s+DROP\s+DEFAULT$", Opt);
    private static readonly Regex s_alterColumn = new(@"^ALTER\s+COLUMN\s+(\w+)\s+(.*)$", Opt);
    private static readonly Regex s_dropColumn = new(@"^DROP\s+COLUMN\s+(\w+)$", Opt);
    private static readonly Regex s_add = new(@"^ADD\s+(?:COLUMN\s+)?(.*)$", Opt);
    private static readonly Regex s_createTable = new(@"^\s*CREATE\s+TABLE\s+(\w+)\s*\(", Opt);
    private static readonly Regex s_dropIndex = new(@"^\s*DROP\s+INDEX\s+\w+\.(\w+)", Opt);
    private static readonly Regex s_deleteNoFrom = new(@"^\s*DELETE\s+(?!FROM\b)(\w+)", Opt);
    private static readonly Regex s_top = new(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", Opt);
    private static readonly Regex s_indexHint = new(@"\bWITH\s*\(\s*INDEX\s*\([^)]*\)\s*\)", Opt);
    private static readonly Regex s_infoSchema = new(@"\bINFORMATION_SCHEMA\s*\.\s*(TABLES|COLUMNS|INDEXES|KEY_COLUMN_USAGE)\b", Opt);
    private static readonly Regex s_defaultClause = new(@"\s+DEFAULT\s+(\([^()]*(?:\([^()]*\)[^()]*)*\)|'[^']*'|[^\s,]+)", Opt);
    private static readonly Regex s_notNull = new(@"\bNOT\s+NULL\b", Opt);
    private static readonly Regex s_textType = new(@"^(\s*\w+\s+)((?:NVARCHAR|NCHAR|NTEXT|VARCHAR|CHAR|TEXT)\b(?:\s*\([^)]*\))?)", Opt);
    private static readonly Regex s_parameter = new(@"(?<![\w@])@(\w+)", Opt);
    private static readonly Regex s_selectAll = new(@"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*(?:$|;|WHERE\b|ORDER\s+BY\b)", Opt);

    internal static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    internal static string Literal(string value) => value == null ? "NULL" : "'" + value.Replace("'", "''") + "'";

    internal static int Exec(SqliteConnection conn, string sql)
    {
        using var cmd = new SqliteCommand(sql, conn);
        return cmd.ExecuteNonQuery();
    }

    internal static object Scalar(SqliteConnection conn, string sql)
    {
        using var cmd = new SqliteCommand(sql, conn);
        return cmd.ExecuteScalar();
    }

    /// <summary>The table of a SELECT * over that one table, whose rows a result set can write back; otherwise null.</summary>
    internal static string SelectAllTable(string sql)
    {
        var m = s_selectAll.Match(sql);
        return m.Success ? m.Groups[1].Value : null;
    }

    /// <summary>The names of the @parameters the statement uses, as written.</summary>
    internal static IEnumerable<string> ParameterNames(string sql) =>
        s_parameter.Matches(StripLiterals(sql)).Cast<Match>().Select(m => m.Value).Distinct(StringComparer.OrdinalIgnoreCase);

    private static string StripLiterals(string sql) => Regex.Replace(sql, "'[^']*'", m => new string(' ', m.Length));

    /// <summary>
    /// Carries out the statements that SQLite cannot run as written (ALTER TABLE forms that need a table
    /// rebuild or several statements). Returns false when the statement is for Rewrite.
    /// </summary>
    internal static bool TryExecuteSpecial(SqlCeConnection conn, string sql)
    {
        var m = s_alterTable.Match(sql);
        if (!m.Success)
            return false;
        string table = m.Groups[1].Value;
        string action = m.Groups[2].Value.Trim();
        var schema = conn.Schema;
        Match a;
        if ((a = s_addConstraint.Match(action)).Success)
        {
            string item = $"CONSTRAINT {a.Groups[1].Value} PRIMARY KEY ({a.Groups[2].Value})";
            schema.Rebuild(table, items => items.Where(i => !Regex.IsMatch(i, @"^(CONSTRAINT\s+\w+\s+)?PRIMARY\s+KEY", Opt)).Append(item).ToList());
        }
        else if ((a = s_dropConstraint.Match(action)).Success)
        {
            string name = a.Groups[1].Value;
            schema.Rebuild(table, items => items.Where(i => !Regex.IsMatch(i, @"^CONSTRAINT\s+" + Regex.Escape(name) + @"\b", Opt)).ToList());
        }
        else if ((a = s_setDefault.Match(action)).Success)
        {
            string column = a.Groups[1].Value, value = a.Groups[2].Value.Trim();
            schema.Rebuild(table, items => items.Select(i => IsColumn(i, column) ? s_defaultClause.Replace(i, "") + " DEFAULT " + value : i).ToList());
        }
        else if ((a = s_dropDefault.Match(action)).Success)
        {
            string column = a.Groups[1].Value;
            schema.Rebuild(table, items => items.Select(i => IsColumn(i, column) ? s_defaultClause.Replace(i, "") : i).ToList());
        }
        else if ((a = s_alterColumn.Match(action)).Success)
        {
            string column = a.Groups[1].Value, definition = a.Groups[2].Value.Trim();
            schema.Rebuild(table, items => items.Select(i =>
            {
                if (!IsColumn(i, column))
                    return i;
                string newItem = TextCollation(column + " " + definition);
                var oldDefault = s_defaultClause.Match(i);
                if (oldDefault.Success && !s_defaultClause.IsMatch(newItem))
                    newItem += oldDefault.Value;
                return newItem;
            }).ToList());
        }
        else if ((a = s_dropColumn.Match(action)).Success)
        {
            string column = a.Groups[1].Value;
            schema.Rebuild(table, items => items.Where(i => !IsColumn(i, column)).ToList());
        }
        else if ((a = s_add.Match(action)).Success)
        {
            foreach (var definition in SplitTopLevel(a.Groups[1].Value, ',').Select(d => TextCollation(d.Trim())))
            {
                if (CeSchema.IsConstraint(definition))
                    schema.Rebuild(table, items => items.Append(definition).ToList());
                else if (s_notNull.IsMatch(definition) && !s_defaultClause.IsMatch(definition))
                    schema.Rebuild(table, items => items.Append(definition).ToList());
                else
                    Exec(conn.Inner, $"ALTER TABLE {table} ADD COLUMN {definition}");
            }
        }
        else
        {
            return false;
        }
        return true;
    }

    private static bool IsColumn(string item, string column) =>
        !CeSchema.IsConstraint(item) && string.Equals(CeSchema.ItemName(item), column, StringComparison.OrdinalIgnoreCase);

    /// <summary>Text columns compare without regard to case, as in SQL Server Compact.</summary>
    private static string TextCollation(string columnDefinition) =>
        columnDefinition.IndexOf("COLLATE", StringComparison.OrdinalIgnoreCase) >= 0
            ? columnDefinition
            : s_textType.Replace(columnDefinition, "$1$2 COLLATE SQLCE", 1);

    /// <summary>The statement in the form SQLite runs.</summary>
    internal static string Rewrite(SqlCeConnection conn, string sql)
    {
        var m = s_createTable.Match(sql);
        if (m.Success)
        {
            int open = m.Length - 1;
            int close = sql.LastIndexOf(')');
            var items = SplitTopLevel(sql.Substring(open + 1, close - open - 1), ',').Select(i => i.Trim())
                .Select(i => CeSchema.IsConstraint(i) ? i : TextCollation(i));
            return sql.Substring(0, open + 1) + string.Join(", ", items) + sql.Substring(close);
        }
        sql = s_dropIndex.Replace(sql, "DROP INDEX $1");
        sql = s_deleteNoFrom.Replace(sql, "DELETE FROM $1");
        // Table hints of the form WITH (INDEX(...)) are removed. The index choice is then left to
        // SQLite's planner instead of being forced as SQL Server Compact does.
        sql = s_indexHint.Replace(sql, "");
        var top = s_top.Match(sql);
        if (top.Success)
        {
            string n = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
            sql = "SELECT " + top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + n;
        }
        sql = s_infoSchema.Replace(sql, x => InformationSchema(conn, x.Groups[1].Value.ToUpperInvariant()));
        sql = RewriteNumericCasts(sql);
        return sql;
    }

    /// <summary>
    /// CAST(x AS numeric(p,s)) becomes a real rounded to s places: SQLite's NUMERIC affinity would turn 5.00
    /// into the integer 5 and make a following division an integer division.
    /// </summary>
    private static string RewriteNumericCasts(string sql)
    {
        var cast = new Regex(@"\bCAST\s*\(", Opt);
        var target = new Regex(@"^(.*)\s+AS\s+(?:NUMERIC|DECIMAL)\s*\(\s*\d+\s*(?:,\s*(\d+)\s*)?\)\s*$", Opt);
        var sb = new StringBuilder();
        int pos = 0;
        for (var m = cast.Match(sql); m.Success; m = cast.Match(sql, pos))
        {
            int open = m.Index + m.Length - 1;
            int close = MatchingParen(sql, open);
            if (close < 0)
                break;
            string inner = sql.Substring(open + 1, close - open - 1);
            var t = target.Match(inner);
            sb.Append(sql, pos, m.Index - pos);
            if (t.Success)
            {
                string scale = t.Groups[2].Success ? t.Groups[2].Value : "0";
                // The precision p is dropped and the value becomes a binary floating-point number
                // rounded to s places. SQL Server Compact keeps an exact decimal and raises an
                // overflow error when a value exceeds p digits.
                sb.Append("ROUND(CAST(").Append(RewriteNumericCasts(t.Groups[1].Value)).Append(" AS REAL), ").Append(scale).Append(')');
            }
            else
            {
                sb.Append(sql, m.Index, open + 1 - m.Index).Append(RewriteNumericCasts(inner)).Append(')');
            }
            pos = close + 1;
        }
        sb.Append(sql, pos, sql.Length - pos);
        return sb.ToString();
    }

    /// <summary>The INFORMATION_SCHEMA views the callers read, as subqueries over SQLite's catalogue.</summary>
    private static string InformationSchema(SqlCeConnection conn, string view)
    {
        switch (view)
        {
            case "TABLES":
                return "(SELECT name COLLATE SQLCE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%')";
            case "COLUMNS":
                // Only these seven columns are produced. SQL Server Compact's
                // INFORMATION_SCHEMA.COLUMNS has more, such as NUMERIC_PRECISION and
                // NUMERIC_SCALE, so a query that names those fails here.
                return "(SELECT m.name COLLATE SQLCE AS TABLE_NAME, p.name COLLATE SQLCE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, " +
                       "lower(trim(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END)) AS DATA_TYPE, " +
                       "CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) " +
                       "WHEN upper(trim(p.type)) = 'NTEXT' THEN 536870911 END AS CHARACTER_MAXIMUM_LENGTH, " +
                       "CASE WHEN p.\"notnull\" = 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, p.dflt_value AS COLUMN_DEFAULT " +
                       "FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%')";
            case "INDEXES":
            {
                var rows = conn.Schema.AllTables().SelectMany(t => t.Indexes).SelectMany(i => i.Columns.Select((c, n) =>
                    $"SELECT {Literal(i.Table)}, {Literal(i.Name)}, {Literal(c)}, {n + 1}, {(i.PrimaryKey ? 1 : 0)}, {(i.Unique ? 1 : 0)}"));
                return "(SELECT column1 COLLATE SQLCE AS TABLE_NAME, column2 COLLATE SQLCE AS INDEX_NAME, column3 COLLATE SQLCE AS COLUMN_NAME, " +
                       "column4 AS ORDINAL_POSITION, column5 AS PRIMARY_KEY, column6 AS \"UNIQUE\" FROM (" +
                       Rows(rows, 6) + "))";
            }
            default: // KEY_COLUMN_USAGE
            {
                // Only primary key columns are listed here. SQL Server Compact's KEY_COLUMN_USAGE
                // also lists the columns of foreign key and unique constraints.
                var rows = conn.Schema.AllTables().Select(t => t.PrimaryKey).Where(k => k != null).SelectMany(k => k.Columns.Select((c, n) =>
                    $"SELECT {Literal(k.Name)}, {Literal(k.Table)}, {Literal(c)}, {n + 1}"));
                return "(SELECT column1 COLLATE SQLCE AS CONSTRAINT_NAME, column2 COLLATE SQLCE AS TABLE_NAME, column3 COLLATE SQLCE AS COLUMN_NAME, " +
                       "column4 AS ORDINAL_POSITION FROM (" + Rows(rows, 4) + "))";
            }
        }
    }

    private static string Rows(IEnumerable<string> rows, int columns)
    {
        // A first row that matches nothing names the columns column1..columnN.
        string header = string.Join(", ", Enumerable.Range(1, columns).Select(n => $"NULL AS column{n}"));
        return "SELECT " + header + " WHERE 0" + string.Concat(rows.Select(r => " UNION ALL " + r));
    }

    /// <summary>Splits at the separator where it stands outside parentheses and quotes.</summary>
    internal static List<string> SplitTopLevel(string text, char separator)
    {
        var parts = new List<string>();
        int depth = 0, start = 0;
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == separator && depth == 0)
            {
                parts.Add(text.Substring(start, i - start));
                start = i + 1;
            }
        }
        parts.Add(text.Substring(start));
        return parts;
    }

    /// <summary>The index of the parenthesis that closes the one at open, or -1.</summary>
    internal static int MatchingParen(string text, int open)
    {
        int depth = 0;
        bool quoted = false;
        for (int i = open; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')' && --depth == 0) return i;
        }
        return -1;
    }

    /// <summary>The index of a keyword that stands outside parentheses and quotes, or -1.</summary>
    internal static int FindTopLevel(string text, string keyword, int start = 0)
    {
        int depth = 0;
        bool quoted = false;
        for (int i = start; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (depth == 0 && string.Compare(text, i, keyword, 0, keyword.Length, StringComparison.OrdinalIgnoreCase) == 0
                     && (i == 0 || !IsWord(text[i - 1])) && (i + keyword.Length >= text.Length || !IsWord(text[i + keyword.Length])))
                return i;
        }
        return -1;
    }

    private static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@';
}
