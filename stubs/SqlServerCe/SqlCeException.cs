// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the exception, its error list and
// the translation of SQLite's errors into the numbers the callers test.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

/// <summary>One error reported by the engine.</summary>
public sealed class SqlCeError
{
    internal SqlCeError(string message, int nativeError, int hResult)
    {
        Message = message;
        NativeError = nativeError;
        HResult = hResult;
    }

    public string Message { get; }
    public int NativeError { get; }
    public int HResult { get; }
    public string Source => SqlCeException.ProviderSource;
    public string[] ErrorParameters { get; } = [string.Empty, string.Empty, string.Empty];
}

/// <summary>The errors carried by a SqlCeException.</summary>
public sealed class SqlCeErrorCollection : IEnumerable
{
    private readonly List<SqlCeError> _errors = [];

    internal SqlCeErrorCollection(params SqlCeError[] errors) => _errors.AddRange(errors);

    public int Count => _errors.Count;
    public SqlCeError this[int index] => _errors[index];
    public IEnumerator GetEnumerator() => _errors.GetEnumerator();
}

/// <summary>Thrown for every error of the engine. HResult is E_FAIL, as for every engine error.</summary>
public sealed class SqlCeException : DbException
{
    internal const string ProviderSource = "SQL Server Compact ADO.NET Data Provider";
    internal const int DuplicateKey = 25016;
    internal const int NullInNotNullColumn = 25005;
    internal const int LockTimeout = 25161;
    internal const int FileNotFound = 25046;
    internal const int FileExists = 25114;
    private const int E_FAIL = unchecked((int)0x80004005);

    internal SqlCeException(string message, int nativeError, Exception inner = null)
        : base(message, inner)
    {
        HResult = E_FAIL;
        Errors = new SqlCeErrorCollection(new SqlCeError(message, nativeError, E_FAIL));
    }

    public SqlCeErrorCollection Errors { get; }
    public int NativeError => Errors.Count > 0 ? Errors[0].NativeError : 0;
    public override string Source => ProviderSource;

    /// <summary>Turns an error of SQLite into the engine error the callers look for.</summary>
    internal static SqlCeException From(SqliteException e)
    {
        string text = e.Message ?? string.Empty;
        switch (e.ErrorCode)
        {
            case SQLiteErrorCode.Constraint when text.IndexOf("UNIQUE", StringComparison.OrdinalIgnoreCase) >= 0
                                              || text.IndexOf("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) >= 0:
                return new SqlCeException($"A duplicate value cannot be inserted into a unique index. [ {OneLine(text)} ]", DuplicateKey, e);
            case SQLiteErrorCode.Constraint when text.IndexOf("NOT NULL", StringComparison.OrdinalIgnoreCase) >= 0:
                return new SqlCeException($"The column cannot contain null values. [ {OneLine(text)} ]", NullInNotNullColumn, e);
            case SQLiteErrorCode.Busy:
            case SQLiteErrorCode.Locked:
                return new SqlCeException($"SQL Server Compact timed out waiting for a lock. [ {OneLine(text)} ]", LockTimeout, e);
            default:
                return new SqlCeException(OneLine(text), (int)e.ErrorCode, e);
        }
    }

    private static string OneLine(string text) => text.Replace("\r", " ").Replace("\n", " ").Trim();
}
