// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the updatable rows of a TableDirect
// command or of a SELECT * over one table. Set* change the current row and Update writes it; Delete removes it;
// CreateRecord and Insert add a row, leaving the columns that were not set to their defaults.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public sealed class SqlCeResultSet : SqlCeDataReader
{
    internal SqlCeResultSet(SqlCeConnection conn)
        : base(conn)
    {
    }

    public void SetValue(int ordinal, object value)
    {
        CheckRow();
        _overlay ??= [];
        _overlay[ordinal] = value;
    }

    public void SetInt32(int ordinal, int value) => SetValue(ordinal, value);
    public void SetInt64(int ordinal, long value) => SetValue(ordinal, value);
    public void SetInt16(int ordinal, short value) => SetValue(ordinal, value);
    public void SetByte(int ordinal, byte value) => SetValue(ordinal, value);
    public void SetBoolean(int ordinal, bool value) => SetValue(ordinal, value);
    public void SetString(int ordinal, string value) => SetValue(ordinal, value);
    public void SetFloat(int ordinal, float value) => SetValue(ordinal, value);
    public void SetDouble(int ordinal, double value) => SetValue(ordinal, value);
    public void SetDateTime(int ordinal, DateTime value) => SetValue(ordinal, value);

    /// <summary>Writes the values set on the current row.</summary>
    public void Update()
    {
        long rowId = CurrentRowId;
        if (_overlay == null || _overlay.Count == 0)
            return;
        var cmd = new SqliteCommand { Connection = _conn.Inner };
        var sets = new List<string>();
        foreach (var change in _overlay)
        {
            sets.Add($"{CeSql.Quote(_table.Columns[change.Key].Name)} = @v{change.Key}");
            cmd.Parameters.Add(new SqliteParameter("@v" + change.Key, CeValues.ToDb(change.Value)));
        }
        cmd.CommandText = $"UPDATE {CeSql.Quote(_table.Name)} SET {string.Join(", ", sets)} WHERE rowid = @rowid";
        cmd.Parameters.Add(new SqliteParameter("@rowid", rowId));
        Run(cmd, _conn);
    }

    /// <summary>Removes the current row; the next Read goes on with the row after it.</summary>
    public void Delete()
    {
        long rowId = CurrentRowId;
        var cmd = new SqliteCommand($"DELETE FROM {CeSql.Quote(_table.Name)} WHERE rowid = @rowid", _conn.Inner);
        cmd.Parameters.Add(new SqliteParameter("@rowid", rowId));
        Run(cmd, _conn);
        LeaveRow();
    }

    /// <summary>An empty record with the table's columns.</summary>
    public SqlCeUpdatableRecord CreateRecord() => new(_table.Columns.Count);

    /// <summary>Adds the record as a new row.</summary>
    public void Insert(SqlCeUpdatableRecord record)
    {
        var cmd = new SqliteCommand { Connection = _conn.Inner };
        var columns = new List<string>();
        var names = new List<string>();
        foreach (var value in record.Values)
        {
            columns.Add(CeSql.Quote(_table.Columns[value.Key].Name));
            names.Add("@v" + value.Key);
            cmd.Parameters.Add(new SqliteParameter("@v" + value.Key, CeValues.ToDb(value.Value)));
        }
        cmd.CommandText = columns.Count == 0
            ? $"INSERT INTO {CeSql.Quote(_table.Name)} DEFAULT VALUES"
            : $"INSERT INTO {CeSql.Quote(_table.Name)} ({string.Join(", ", columns)}) VALUES ({string.Join(", ", names)})";
        Run(cmd, _conn);
    }

    private static void Run(SqliteCommand cmd, SqlCeConnection conn)
    {
        try
        {
            lock (conn.WriteLock)
                cmd.ExecuteNonQuery();
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
        finally
        {
            cmd.Dispose();
        }
    }
}

/// <summary>A row to insert through SqlCeResultSet.Insert; only the columns set are written.</summary>
public sealed class SqlCeUpdatableRecord
{
    private readonly int _fieldCount;

    internal SqlCeUpdatableRecord(int fieldCount) => _fieldCount = fieldCount;

    internal SortedDictionary<int, object> Values { get; } = [];

    public int FieldCount => _fieldCount;

    public void SetValue(int ordinal, object value)
    {
        if (ordinal < 0 || ordinal >= _fieldCount)
            throw new IndexOutOfRangeException($"The table has no column {ordinal}.");
        Values[ordinal] = value;
    }

    public void SetInt32(int ordinal, int value) => SetValue(ordinal, value);
    public void SetInt64(int ordinal, long value) => SetValue(ordinal, value);
    public void SetInt16(int ordinal, short value) => SetValue(ordinal, value);
    public void SetByte(int ordinal, byte value) => SetValue(ordinal, value);
    public void SetBoolean(int ordinal, bool value) => SetValue(ordinal, value);
    public void SetString(int ordinal, string value) => SetValue(ordinal, value);
    public void SetFloat(int ordinal, float value) => SetValue(ordinal, value);
    public void SetDouble(int ordinal, double value) => SetValue(ordinal, value);
    public void SetDateTime(int ordinal, DateTime value) => SetValue(ordinal, value);
    public void SetGuid(int ordinal, Guid value) => SetValue(ordinal, value);
}
