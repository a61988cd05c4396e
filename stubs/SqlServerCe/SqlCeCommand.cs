// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: a command, either SQL text
// (rewritten where SQLite lacks the form, see CeSql) or TableDirect: a table opened on one of its indexes,
// limited by SetRange.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public sealed class SqlCeCommand : DbCommand
{
    private string _text = string.Empty;
    private string _preparedText;     // the CommandText that _preparedSql and _preparedTypes were made from
    private string _preparedSql;
    private Type[] _preparedTypes;

    public SqlCeCommand()
    {
    }

    public SqlCeCommand(string commandText, SqlCeConnection connection)
    {
        CommandText = commandText;
        Connection = connection;
    }

    public override string CommandText { get => _text; set => _text = value ?? string.Empty; }
    public override int CommandTimeout { get; set; }
    public override CommandType CommandType { get; set; } = CommandType.Text;
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; }

    /// <summary>The index a TableDirect command reads in: a CREATE INDEX name or a PRIMARY KEY constraint name.</summary>
    public string IndexName { get; set; }

    public new SqlCeConnection Connection { get; set; }
    public new SqlCeParameterCollection Parameters { get; } = new();
    protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlCeConnection)value; }
    protected override DbParameterCollection DbParameterCollection => Parameters;
    protected override DbTransaction DbTransaction { get; set; }

    internal DbRangeOptions RangeOptions { get; private set; } = DbRangeOptions.Default;
    internal object[] RangeStart { get; private set; }
    internal object[] RangeEnd { get; private set; }

    /// <summary>Limits a TableDirect command to the index keys from start to end (null: no bound).</summary>
    public void SetRange(DbRangeOptions dbRangeOptions, object[] startData, object[] endData)
    {
        RangeOptions = dbRangeOptions;
        RangeStart = startData;
        RangeEnd = endData;
    }

    /// <summary>SetRange with the start key and the end key given one after the other, half each.</summary>
    public void SetRange(DbRangeOptions dbRangeOptions, params object[] startAndEnd)
    {
        int half = startAndEnd.Length / 2;
        SetRange(dbRangeOptions, startAndEnd.Take(half).ToArray(), startAndEnd.Skip(half).ToArray());
    }

    public override void Cancel()
    {
    }

    public override void Prepare()
    {
    }

    protected override DbParameter CreateDbParameter() => new SqlCeParameter();

    public override int ExecuteNonQuery()
    {
        var conn = OpenConnection();
        try
        {
            if (CommandType == CommandType.TableDirect)
                throw new InvalidOperationException("ExecuteNonQuery needs SQL text.");
            lock (conn.WriteLock)
            {
                if (CeSql.TryExecuteSpecial(conn, CommandText))
                    return -1;
                using var cmd = Inner(conn, conn.Inner);
                return cmd.ExecuteNonQuery();
            }
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
    }

    public override object ExecuteScalar()
    {
        using var reader = ExecuteReader();
        return reader.Read() ? reader.GetValue(0) : null;
    }

    public new SqlCeDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

    public new SqlCeDataReader ExecuteReader(CommandBehavior behavior) => (SqlCeDataReader)ExecuteDbDataReader(behavior);

    /// <summary>Rows of a TableDirect command, or of a SELECT * over one table, that can be changed, deleted and added to.</summary>
    public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
    {
        var conn = OpenConnection();
        var result = new SqlCeResultSet(conn);
        Start(result, conn);
        return result;
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
        var conn = OpenConnection();
        var result = new SqlCeDataReader(conn);
        Start(result, conn);
        return result;
    }

    private void Start(SqlCeDataReader reader, SqlCeConnection conn)
    {
        try
        {
            if (CommandType == CommandType.TableDirect)
            {
                var table = conn.Schema.Table(CommandText.Trim())
                            ?? throw new SqlCeException($"The specified table does not exist. [ {CommandText} ]", 25017);
                CeIndex index = null;
                if (!string.IsNullOrEmpty(IndexName))
                    index = table.Index(IndexName) ?? throw new SqlCeException($"The specified index does not exist. [ {IndexName} ]", 25028);
                reader.OpenTable(table, index, RangeOptions, RangeStart, RangeEnd);
            }
            else
            {
                var cmd = Inner(conn, reader.ReadConnection);
                string name = reader is SqlCeResultSet ? CeSql.SelectAllTable(CommandText) : null;
                if (name != null && conn.Schema.Table(name) is { } table)
                {
                    cmd.CommandText = "SELECT rowid, " + cmd.CommandText.TrimStart().Substring("SELECT".Length);
                    reader.OpenTableQuery(cmd, table);
                }
                else
                    reader.OpenQuery(cmd, _preparedTypes ??= CeValues.SelectTypes(CommandText, conn.Schema.Table));
            }
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
    }

    private SqlCeConnection OpenConnection()
    {
        var conn = Connection ?? throw new InvalidOperationException("The command has no connection.");
        if (conn.State != ConnectionState.Open)
            throw new InvalidOperationException("The connection is not open.");
        return conn;
    }

    /// <summary>The SQLite command for the SQL text, on the given SQLite connection, with the parameters the text names.</summary>
    private SqliteCommand Inner(SqlCeConnection conn, SqliteConnection on)
    {
        if (_preparedText != CommandText)
        {
            _preparedSql = CeSql.Rewrite(conn, CommandText);
            _preparedTypes = null;
            // the INFORMATION_SCHEMA index lists are taken when rewritten, so those are rewritten each time
            _preparedText = CommandText.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) < 0 ? CommandText : null;
        }
        string sql = _preparedSql;
        var cmd = new SqliteCommand(sql, on);
        foreach (var name in CeSql.ParameterNames(sql))
        {
            var parameter = Parameters.Find(name)
                            ?? throw new SqlCeException($"The parameterized query expects the parameter {name}, which was not supplied.", 25033);
            cmd.Parameters.Add(new SqliteParameter(name, CeValues.ToDb(parameter.Value)));
        }
        return cmd;
    }
}
