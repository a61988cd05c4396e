// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a connection to the database file
// named by "Data Source=…", held open as a SQLite connection that writes, with a SQLite connection of its own
// for each open reader.
using System.Collections.Concurrent;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public sealed class SqlCeConnection : DbConnection
{
    private string _connectionString = string.Empty;
    private SqliteConnection _inner;
    private CeSchema _schema;
    private readonly Stack<SqliteConnection> _idleReaders = new();
    private readonly HashSet<SqlCeDataReader> _openReaders = [];
    private static readonly ConcurrentDictionary<string, object> s_writeLocks = new(StringComparer.Ordinal);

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

    /// <summary>
    /// Taken for each write on this file, so that the writers of this process wait their turn as SQL Server
    /// Compact's writers do, rather than polling SQLite's lock (busy_timeout still waits for other processes).
    /// </summary>
    internal object WriteLock => s_writeLocks.GetOrAdd(Path.GetFullPath(DataSource), _ => new object());

    /// <summary>
    /// A SQLite connection for a reader. A statement left open keeps its SQLite connection's transaction open,
    /// so a reader on the connection that writes would hold the write lock (or an old snapshot that can no
    /// longer write) until it is closed; on a connection of its own it holds neither, and each statement it
    /// starts reads what was written up to then.
    /// </summary>
    internal SqliteConnection OpenReader(SqlCeDataReader reader)
    {
        lock (_openReaders)
        {
            var conn = _idleReaders.Count > 0 ? _idleReaders.Pop() : OpenFile(FileOf(_connectionString));
            _openReaders.Add(reader);
            return conn;
        }
    }

    internal void CloseReader(SqlCeDataReader reader, SqliteConnection conn)
    {
        lock (_openReaders)
        {
            if (_openReaders.Remove(reader) && _inner != null)
                _idleReaders.Push(conn);
            else
                conn.Dispose();
        }
    }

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
        List<SqlCeDataReader> open;
        lock (_openReaders)
        {
            open = _openReaders.ToList();
            _openReaders.Clear();
            while (_idleReaders.Count > 0)
                _idleReaders.Pop().Dispose();
        }
        foreach (var reader in open)
            reader.Close();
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
