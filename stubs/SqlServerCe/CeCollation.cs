// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the engine's text comparison,
// which ignores case and trailing spaces ('abc' = 'ABC  '), as a SQLite collation for text columns and for the
// names in the INFORMATION_SCHEMA views.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

[SqliteFunction(Name = Name, FuncType = FunctionType.Collation)]
internal sealed class CeCollation : SqliteFunction
{
    internal const string Name = "SQLCE";

    private static readonly object s_lock = new();
    private static bool s_registered;

    /// <summary>Makes the collation known to every SQLite connection opened after this.</summary>
    internal static void Register()
    {
        lock (s_lock)
        {
            if (s_registered)
                return;
            RegisterFunction(typeof(CeCollation));
            s_registered = true;
        }
    }

    public override int Compare(string param1, string param2) =>
        string.Compare(param1?.TrimEnd(' '), param2?.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
}
