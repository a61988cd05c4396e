// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a connection to the database file
// named by "Data Source=…", held open as a SQLite connection.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public sealed class SqlCeConnection : DbConnection
{
    private string _connectionString = string.Empty;
    private SqliteConnection _inner;
    private CeSchema _schema;

    public SqlCeConnection()
    {
    }

    public SqlCeConnection(string connectionString) => _connectionString = connectionString ?? string.Empty;

    public override string ConnectionString
    {
        get => _connectionString;
        set => _connectionString = value ?? string.Empty;
    }

    public override string Database => string.Empty;
    public override string DataSource => FileOf(_connectionString);
    public override string ServerVersion => "4.0";
    public override ConnectionState State => _inner != null ? ConnectionState.Open : ConnectionState.Closed;

    internal SqliteConnection Inner => _inner ?? throw new InvalidOperationException("The connection is not open.");
    internal CeSchema Schema => _schema ??= new CeSchema(Inner);

    public override void Open()
    {
        if (_inner != null)
            return;
        string file = DataSource;
        if (!File.Exists(file))
            throw new SqlCeException($"The database file cannot be found. Check the path to the database. [ Data Source = {file} ]", SqlCeException.FileNotFound);
        _inner = OpenFile(file);
    }

    public override void Close()
    {
        _schema = null;
        if (_inner == null)
            return;
        _inner.Dispose();
        _inner = null;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            Close();
        base.Dispose(disposing);
    }

    public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

    public new SqlCeCommand CreateCommand() => new() { Connection = this };

    protected override DbCommand CreateDbCommand() => CreateCommand();

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction();

    /// <summary>The file of "Data Source=…"; the other keys (Max Database Size …) have no meaning here.</summary>
    internal static string FileOf(string connectionString)
    {
        foreach (var part in (connectionString ?? string.Empty).Split(';'))
        {
            int eq = part.IndexOf('=');
            if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                return part.Substring(eq + 1).Trim().Trim('"');
        }
        return null;
    }

    /// <summary>
    /// Opens (or creates) the file. Write-ahead logging lets readers and a writer on other connections work
    /// side by side, as the callers do from several threads.
    /// </summary>
    internal static SqliteConnection OpenFile(string file)
    {
        CeCollation.Register();
        var builder = new SqliteConnectionStringBuilder { DataSource = file, DateTimeFormat = SQLiteDateFormats.Ticks };
        // Open sets the journal mode it is given; any mode but the file's own needs the file to itself.
        var conn = new SqliteConnection(builder.ConnectionString + ";Journal Mode=WAL");
        try
        {
            conn.Open();
            CeSql.Exec(conn, "PRAGMA busy_timeout = 30000");
            CeSql.Exec(conn, "PRAGMA synchronous = NORMAL");
        }
        catch (SqliteException e)
        {
            conn.Dispose();
            throw SqlCeException.From(e);
        }
        return conn;
    }
}
