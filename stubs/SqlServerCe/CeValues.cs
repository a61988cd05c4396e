// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: how values go into SQLite and come
// back as the CLR types of the declared SQL Server Compact column types, including the result columns of
// expressions (COUNT, SUM, MAX, CAST ...) whose type SQLite does not report.
using System.Data.SqlTypes;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe;

internal static class CeValues
{
    private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant;

    /// <summary>A value as SQLite stores it: integers as Int64, DateTime as ticks, Guid as text.</summary>
    internal static object ToDb(object value)
    {
        switch (value)
        {
            case null:
            case DBNull:
                return DBNull.Value;
            case INullable n when n.IsNull:
                return DBNull.Value;
            case INullable n:
                return ToDb(n.GetType().GetProperty("Value")!.GetValue(n));
            case DateTime d:
                return d.Ticks;
            case DateTimeOffset d:
                return d.DateTime.Ticks;
            case TimeSpan t:
                return t.Ticks;
            case bool b:
                return b ? 1L : 0L;
            case Enum e:
                return Convert.ToInt64(e, CultureInfo.InvariantCulture);
            case byte or sbyte or short or ushort or int or uint or long:
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            case ulong u:
                return unchecked((long)u);
            case float f:
                return (double)f;
            case decimal m:
                // Numeric and money values are stored as double, so digits beyond double precision
                // are not kept, whereas SQL Server Compact stores numeric and money values
                // exactly; reading them back through To as decimal does not restore the lost
                // digits.
                return (double)m;
            case Guid g:
                return g.ToString();
            case char c:
                return c.ToString();
            default:
                return value;
        }
    }

    /// <summary>The CLR type of a declared column type ("INT", "NVARCHAR(100)", "numeric(38,2)" ...), or null.</summary>
    internal static Type TypeOf(string declared)
    {
        if (string.IsNullOrWhiteSpace(declared))
            return null;
        string name = declared.Trim();
        int paren = name.IndexOf('(');
        if (paren >= 0)
            name = name.Substring(0, paren).Trim();
        switch (name.ToUpperInvariant())
        {
            case "INT":
            case "INTEGER":
                return typeof(int);
            case "BIGINT":
                return typeof(long);
            case "SMALLINT":
                return typeof(short);
            case "TINYINT":
                return typeof(byte);
            case "BIT":
                return typeof(bool);
            case "FLOAT":
            case "DOUBLE":
                return typeof(double);
            case "REAL":
                return typeof(float);
            case "NUMERIC":
            case "DECIMAL":
            case "MONEY":
                return typeof(decimal);
            case "DATETIME":
                return typeof(DateTime);
            case "UNIQUEIDENTIFIER":
                return typeof(Guid);
            case "NVARCHAR":
            case "NCHAR":
            case "NTEXT":
            case "VARCHAR":
            case "CHAR":
            case "TEXT":
                return typeof(string);
            // Types that SQL Server Compact does have, such as image, varbinary, binary and
            // rowversion, fall through to null here, so their columns and their CASTs report no
            // type and their values come back as SQLite gives them.
            default:
                return null;
        }
    }

    /// <summary>A value read from SQLite as the given type (null type: integers that fit become Int32).</summary>
    internal static object To(object raw, Type type)
    {
        if (raw == null || raw is DBNull)
            return DBNull.Value;
        if (type == null)
            return raw is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : raw;
        if (raw.GetType() == type)
            return raw;
        var inv = CultureInfo.InvariantCulture;
        if (type == typeof(DateTime))
            return raw switch
            {
                long ticks => new DateTime(ticks),
                string s => DateTime.Parse(s, inv),
                _ => new DateTime(Convert.ToInt64(raw, inv)),
            };
        if (type == typeof(Guid))
            return raw switch
            {
                string s => new Guid(s),
                byte[] b => new Guid(b),
                _ => raw,
            };
        if (type == typeof(bool))
            return raw is string bs ? bool.Parse(bs) : Convert.ToInt64(raw, inv) != 0;
        if (type == typeof(string))
            return Convert.ToString(raw, inv);
        if (type == typeof(decimal))
            return Convert.ToDecimal(raw, inv);
        if (raw is double or float or decimal && (type == typeof(int) || type == typeof(long) || type == typeof(short) || type == typeof(byte)))
            raw = Math.Truncate(Convert.ToDecimal(raw, inv));
        return Convert.ChangeType(raw, type, inv);
    }

    /// <summary>
    /// The type of each item of the statement's select list, null where it can't be told (a star stands
    /// for several columns; items after it are matched from the end).
    /// </summary>
    internal static Type[] SelectTypes(string sql, Func<string, CeTable> table)
    {
        sql = sql.Trim();
        var head = Regex.Match(sql, @"^SELECT\s+(?:DISTINCT\s+)?(?:TOP\s*(?:\(\s*\d+\s*\)|\d+)\s+)?", Opt);
        if (!head.Success)
            return null;
        int from = CeSql.FindTopLevel(sql, "FROM", head.Length);
        string list = from < 0 ? sql.Substring(head.Length) : sql.Substring(head.Length, from - head.Length);
        var aliases = from < 0 ? new Dictionary<string, CeTable>() : Aliases(sql.Substring(from), table);
        return CeSql.SplitTopLevel(list, ',').Select(item => ItemType(item, aliases)).ToArray();
    }

    private static Dictionary<string, CeTable> Aliases(string fromClause, Func<string, CeTable> table)
    {
        var result = new Dictionary<string, CeTable>(StringComparer.OrdinalIgnoreCase);
        foreach (Match m in Regex.Matches(fromClause, @"(?:\bFROM|\bJOIN|,)\s+(\w+)(?:\s+(?:AS\s+)?(?!WHERE\b|ON\b|LEFT\b|RIGHT\b|INNER\b|OUTER\b|JOIN\b|GROUP\b|ORDER\b|WITH\b|CROSS\b|UNION\b)(\w+))?", Opt))
        {
            var t = table(m.Groups[1].Value);
            if (t == null)
                continue;
            result[m.Groups[1].Value] = t;
            if (m.Groups[2].Success)
                result[m.Groups[2].Value] = t;
        }
        return result;
    }

    private static readonly Type s_star = typeof(void);

    private static Type ItemType(string item, Dictionary<string, CeTable> aliases)
    {
        string e = item.Trim();
        if (e == "*" || e.EndsWith(".*"))
            return s_star;
        int asAt = LastTopLevelAs(e);
        if (asAt >= 0)
            e = e.Substring(0, asAt).Trim();
        return ExprType(e, aliases);
    }

    private static int LastTopLevelAs(string e)
    {
        int found = -1, at = 0;
        while ((at = CeSql.FindTopLevel(e, "AS", at)) >= 0)
            found = at++;
        return found;
    }

    private static Type ExprType(string e, Dictionary<string, CeTable> aliases)
    {
        e = e.Trim();
        while (e.StartsWith("(") && CeSql.MatchingParen(e, 0) == e.Length - 1)
            e = e.Substring(1, e.Length - 2).Trim();
        if (Regex.IsMatch(e, @"^COUNT\s*\(", Opt) && CeSql.MatchingParen(e, e.IndexOf('(')) == e.Length - 1)
            return typeof(int);
        var agg = Regex.Match(e, @"^(SUM|MAX|MIN|AVG)\s*\(", Opt);
        if (agg.Success && CeSql.MatchingParen(e, agg.Length - 1) == e.Length - 1)
        {
            var inner = ExprType(e.Substring(agg.Length, e.Length - agg.Length - 1), aliases);
            bool widen = agg.Groups[1].Value.ToUpperInvariant() is "SUM" or "AVG";
            return widen && (inner == typeof(byte) || inner == typeof(short) || inner == typeof(bool)) ? typeof(int) : inner;
        }
        var cast = Regex.Match(e, @"^CAST\s*\(", Opt);
        if (cast.Success && CeSql.MatchingParen(e, cast.Length - 1) == e.Length - 1)
        {
            var target = Regex.Match(e.Substring(0, e.Length - 1), @"\bAS\s+(\w+)\s*(\([^)]*\))?\s*$", Opt);
            return target.Success ? TypeOf(target.Groups[1].Value) : null;
        }
        var column = Regex.Match(e, @"^(?:(\w+)\.)?(\w+)$", Opt);
        if (column.Success)
        {
            if (Regex.IsMatch(e, @"^\d+$"))
                return typeof(int);
            var tables = column.Groups[1].Success
                ? (aliases.TryGetValue(column.Groups[1].Value, out var t) ? [t] : Array.Empty<CeTable>())
                : aliases.Values.Distinct();
            var col = tables.Select(x => x.Column(column.Groups[2].Value)).FirstOrDefault(c => c != null);
            return col == null ? null : TypeOf(col.Type);
        }
        if (Regex.IsMatch(e, @"^\d+\.\d*$"))
            return typeof(decimal);
        // Arithmetic: the widest operand type wins; float ranks above numeric, as in SQL Server.
        var operands = SplitOperators(e);
        if (operands.Count < 2)
            return null;
        var types = operands.Select(o => ExprType(o, aliases)).ToList();
        if (types.Contains(typeof(double)) || types.Contains(typeof(float))) return typeof(double);
        if (types.Contains(typeof(decimal))) return typeof(decimal);
        if (types.Contains(null)) return null;
        if (types.Contains(typeof(long))) return typeof(long);
        return typeof(int);
    }

    private static List<string> SplitOperators(string e)
    {
        var parts = new List<string>();
        int depth = 0, start = 0;
        bool quoted = false;
        for (int i = 0; i < e.Length; i++)
        {
            char c = e[i];
            if (c == '\'') quoted = !quoted;
            else if (quoted) continue;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (depth == 0 && i > 0 && (c == '+' || c == '-' || c == '*' || c == '/'))
            {
                parts.Add(e.Substring(start, i - start));
                start = i + 1;
            }
        }
        parts.Add(e.Substring(start));
        return parts.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
    }

    /// <summary>Matches the select list types to the result columns.</summary>
    internal static Type[] ForColumns(Type[] items, int fieldCount)
    {
        var result = new Type[fieldCount];
        if (items == null)
            return result;
        int star = Array.IndexOf(items, s_star);
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] == s_star)
                continue;
            int column = star < 0 || i < star ? i : fieldCount - (items.Length - i);
            if (column >= 0 && column < fieldCount)
                result[column] = items[i];
        }
        return result;
    }
}
