// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the option enums the callers pass.
namespace System.Data.SqlServerCe;

/// <summary>How ExecuteResultSet opens its rows.</summary>
[Flags]
public enum ResultSetOptions
{
    None = 0,
    Updatable = 1,
    Scrollable = 2,
}

/// <summary>Where Seek places the cursor relative to the given index key.</summary>
public enum DbSeekOptions
{
    /// <summary>The first row whose key starts with the given values.</summary>
    FirstEqual,
    /// <summary>The last row whose key is at or below the given values.</summary>
    BeforeEqual,
    /// <summary>The first row whose key is at or above the given values.</summary>
    AfterEqual,
    /// <summary>The first row whose key is above the given values.</summary>
    After,
}

/// <summary>How SetRange limits a TableDirect command to a part of its index. Bounds are inclusive.</summary>
[Flags]
public enum DbRangeOptions
{
    InclusiveStart = 1,
    InclusiveEnd = 2,
    Default = InclusiveStart | InclusiveEnd,
    /// <summary>Rows whose leading index columns are not null.</summary>
    ExcludeNulls = 16,
    /// <summary>Rows whose leading index columns equal the start key.</summary>
    Match = 64,
    /// <summary>Rows between the start key and the end key.</summary>
    MatchRange = 128,
}

/// <summary>How thoroughly SqlCeEngine.Verify checks the file.</summary>
public enum VerifyOption
{
    Default = 0,
    Enhanced = 1,
}

/// <summary>What SqlCeEngine.Repair keeps.</summary>
public enum RepairOption
{
    RecoverAllPossibleRows = 1,
}
