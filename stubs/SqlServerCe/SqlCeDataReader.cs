// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: the rows of a command. For SQL text
// it reads SQLite's result (a result set's SELECT * over one table as that table's rows, rowid first); for
// TableDirect it reads the table in the order of the chosen index, within the command's range, and Seek moves it
// to a key.
using System.Collections;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe;

public class SqlCeDataReader : DbDataReader
{
    private protected readonly SqlCeConnection _conn;
    private SqliteConnection _read;
    private SqliteCommand _command;
    private SqliteDataReader _inner;
    private Type[] _types;
    private int _offset;          // table rows carry the rowid first
    private bool _pending;        // the inner reader stands on a row not yet handed out by Read
    private bool _onRow;
    private bool _hasRows;
    private bool _closed;
    private protected Dictionary<int, object> _overlay;  // values set on the current row

    private protected CeTable _table;
    private CeIndex _index;
    private string _rangeWhere = string.Empty;
    private readonly List<object> _rangeValues = [];

    internal SqlCeDataReader(SqlCeConnection conn) => _conn = conn;

    /// <summary>The SQLite connection this reader's statements run on, its own while it is open.</summary>
    internal SqliteConnection ReadConnection => _read ??= _conn.OpenReader(this);

    internal void OpenQuery(SqliteCommand command, Type[] selectTypes)
    {
        _command = command;
        _inner = command.ExecuteReader();
        _types = CeValues.ForColumns(selectTypes, _inner.FieldCount);
        for (int i = 0; i < _types.Length; i++)
        {
            var declared = CeValues.TypeOf(_inner.GetDataTypeName(i));
            if (declared != null)
                _types[i] = declared;
        }
        _hasRows = _inner.HasRows;
    }

    /// <summary>Reads the rows of a SELECT rowid, * over the table, in the query's order.</summary>
    internal void OpenTableQuery(SqliteCommand command, CeTable table)
    {
        _table = table;
        _offset = 1;
        _types = table.Columns.Select(c => CeValues.TypeOf(c.Type)).ToArray();
        _command = command;
        _inner = command.ExecuteReader();
        _hasRows = _inner.HasRows;
    }

    internal void OpenTable(CeTable table, CeIndex index, DbRangeOptions options, object[] start, object[] end)
    {
        _table = table;
        _index = index;
        _offset = 1;
        _types = table.Columns.Select(c => CeValues.TypeOf(c.Type)).ToArray();
        var where = new List<string>();
        if (index != null)
        {
            if ((options & DbRangeOptions.Match) != 0 && start != null)
                where.Add(Compare(start, "=", _rangeValues));
            else
            {
                if (start != null && start.Length > 0)
                    where.Add(Compare(start, ">=", _rangeValues));
                if (end != null && end.Length > 0)
                    where.Add(Compare(end, "<=", _rangeValues));
            }
            if ((options & DbRangeOptions.ExcludeNulls) != 0)
                where.AddRange(index.Columns.Take(Math.Max(1, start?.Length ?? 0)).Select(c => CeSql.Quote(c) + " IS NOT NULL"));
        }
        _rangeWhere = string.Join(" AND ", where);
        Run(null, []);
        _hasRows = _pending;
    }

    /// <summary>A row-value comparison of the leading index columns with the key; its values go to the list as @prefixN.</summary>
    private string Compare(object[] key, string op, List<object> values, string prefix = "@k", int columns = -1)
    {
        if (columns < 0)
            columns = Math.Min(key.Length, _index.Columns.Length);
        var names = new List<string>();
        foreach (var part in key.Take(columns))
        {
            names.Add(prefix + values.Count);
            values.Add(CeValues.ToDb(part));
        }
        var left = _index.Columns.Take(columns).Select(CeSql.Quote).ToList();
        if (columns > _index.Columns.Length)
            left.Add("rowid");
        return $"({string.Join(", ", left)}) {op} ({string.Join(", ", names)})";
    }

    /// <summary>(Re)starts the inner reader with an extra condition (values as @sN), and fetches its first row.</summary>
    private void Run(string extraWhere, List<object> extraValues, bool descending = false, string extraColumn = null)
    {
        CloseInner();
        var sql = new StringBuilder("SELECT rowid, ");
        sql.Append(string.Join(", ", _table.Columns.Select(c => CeSql.Quote(c.Name))));
        if (extraColumn != null)
            sql.Append(", ").Append(extraColumn);
        sql.Append(" FROM ").Append(CeSql.Quote(_table.Name));
        var where = new[] { _rangeWhere, extraWhere }.Where(w => !string.IsNullOrEmpty(w)).ToList();
        if (where.Count > 0)
            sql.Append(" WHERE ").Append(string.Join(" AND ", where));
        var order = (_index?.Columns ?? []).Select(CeSql.Quote).Append("rowid").Select(c => descending ? c + " DESC" : c);
        sql.Append(" ORDER BY ").Append(string.Join(", ", order));
        _command = new SqliteCommand(sql.ToString(), ReadConnection);
        for (int i = 0; i < _rangeValues.Count; i++)
            _command.Parameters.Add(new SqliteParameter("@k" + i, _rangeValues[i]));
        for (int i = 0; i < extraValues.Count; i++)
            _command.Parameters.Add(new SqliteParameter("@s" + i, extraValues[i]));
        try
        {
            _inner = _command.ExecuteReader();
            _pending = _inner.Read();
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
        _onRow = false;
    }

    /// <summary>
    /// Moves a TableDirect reader to the index key (or its leading part) and tells whether a row stands
    /// there; the following Read hands out that row, and further Reads go on in index order.
    /// </summary>
    public bool Seek(DbSeekOptions dbSeekOptions, params object[] index)
    {
        if (_table == null || _index == null)
            throw new InvalidOperationException("Seek needs a TableDirect command with an IndexName.");
        _overlay = null;
        var values = new List<object>();
        switch (dbSeekOptions)
        {
            case DbSeekOptions.FirstEqual:
            {
                string atOrAfter = Compare(index, ">=", values, "@s");
                string equal = atOrAfter.Replace(") >= (", ") = (");
                Run(atOrAfter, values, extraColumn: equal);
                if (_pending && _inner.GetInt64(_table.Columns.Count + 1) == 0)
                    CloseInner();
                break;
            }
            case DbSeekOptions.AfterEqual:
                Run(Compare(index, ">=", values, "@s"), values);
                break;
            case DbSeekOptions.After:
                Run(Compare(index, ">", values, "@s"), values);
                break;
            case DbSeekOptions.BeforeEqual:
            {
                Run(Compare(index, "<=", values, "@s"), values, descending: true);
                if (!_pending)
                    break;
                // Reads go on forward from the row found.
                var key = _index.Columns.Select(c => _inner.GetValue(1 + _table.Columns.FindIndex(x => string.Equals(x.Name, c, StringComparison.OrdinalIgnoreCase))))
                    .Append(_inner.GetValue(0)).ToArray();
                var from = new List<object>();
                Run(Compare(key, ">=", from, "@s", key.Length), from);
                break;
            }
        }
        return _pending;
    }

    public override bool Read()
    {
        _overlay = null;
        if (_pending)
        {
            _pending = false;
            _onRow = true;
            return true;
        }
        if (_inner == null || _inner.IsClosed)
            return _onRow = false;
        try
        {
            _onRow = _inner.Read();
        }
        catch (SqliteException e)
        {
            throw SqlCeException.From(e);
        }
        if (!_onRow)
            CloseInner();
        return _onRow;
    }

    private void CloseInner()
    {
        _inner?.Dispose();
        _inner = null;
        _command?.Dispose();
        _command = null;
        _pending = false;
    }

    private protected long CurrentRowId
    {
        get
        {
            CheckRow();
            return _inner.GetInt64(0);
        }
    }

    private protected void CheckRow()
    {
        if (!_onRow || _inner == null)
            throw new InvalidOperationException("No data exists for the row/column.");
    }

    private protected void LeaveRow() => _onRow = false;

    public override object GetValue(int ordinal)
    {
        CheckRow();
        if (_overlay != null && _overlay.TryGetValue(ordinal, out var set))
            return CeValues.To(CeValues.ToDb(set), _types[ordinal]);
        return CeValues.To(_inner.GetValue(ordinal + _offset), _types[ordinal]);
    }

    private object NotNull(int ordinal)
    {
        var value = GetValue(ordinal);
        return value is DBNull ? throw new SqlNullValueException() : value;
    }

    public override bool IsDBNull(int ordinal) => GetValue(ordinal) is DBNull;
    public override bool GetBoolean(int ordinal) => (bool)CeValues.To(NotNull(ordinal), typeof(bool));
    public override byte GetByte(int ordinal) => (byte)CeValues.To(NotNull(ordinal), typeof(byte));
    public override short GetInt16(int ordinal) => (short)CeValues.To(NotNull(ordinal), typeof(short));
    public override int GetInt32(int ordinal) => (int)CeValues.To(NotNull(ordinal), typeof(int));
    public override long GetInt64(int ordinal) => (long)CeValues.To(NotNull(ordinal), typeof(long));
    public override float GetFloat(int ordinal) => (float)CeValues.To(NotNull(ordinal), typeof(float));
    public override double GetDouble(int ordinal) => (double)CeValues.To(NotNull(ordinal), typeof(double));
    public override decimal GetDecimal(int ordinal) => (decimal)CeValues.To(NotNull(ordinal), typeof(decimal));
    public override DateTime GetDateTime(int ordinal) => (DateTime)CeValues.To(NotNull(ordinal), typeof(DateTime));
    public override Guid GetGuid(int ordinal) => (Guid)CeValues.To(NotNull(ordinal), typeof(Guid));
    public override string GetString(int ordinal) => (string)CeValues.To(NotNull(ordinal), typeof(string));
    public override char GetChar(int ordinal) => GetString(ordinal)[0];
    public SqlDecimal GetSqlDecimal(int ordinal) => IsDBNull(ordinal) ? SqlDecimal.Null : new SqlDecimal(GetDecimal(ordinal));

    public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
    {
        var data = NotNull(ordinal) as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture));
        if (buffer == null)
            return data.Length;
        int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
        Array.Copy(data, dataOffset, buffer, bufferOffset, count);
        return count;
    }

    public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
    {
        var data = GetString(ordinal);
        if (buffer == null)
            return data.Length;
        int count = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
        data.CopyTo((int)dataOffset, buffer, bufferOffset, count);
        return count;
    }

    public override int GetValues(object[] values)
    {
        int count = Math.Min(values.Length, FieldCount);
        for (int i = 0; i < count; i++)
            values[i] = GetValue(i);
        return count;
    }

    public override int FieldCount => _table != null ? _table.Columns.Count : _types?.Length ?? 0;

    public override string GetName(int ordinal) => _table != null ? _table.Columns[ordinal].Name : _inner.GetName(ordinal);

    public override int GetOrdinal(string name)
    {
        for (int i = 0; i < FieldCount; i++)
            if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase))
                return i;
        throw new IndexOutOfRangeException(name);
    }

    public override Type GetFieldType(int ordinal) =>
        _types[ordinal] ?? (_inner != null ? _inner.GetFieldType(ordinal + _offset) : typeof(object));

    public override string GetDataTypeName(int ordinal) =>
        _table != null ? _table.Columns[ordinal].Type : _inner?.GetDataTypeName(ordinal) ?? string.Empty;

    public override object this[int ordinal] => GetValue(ordinal);
    public override object this[string name] => GetValue(GetOrdinal(name));
    public override int Depth => 0;
    public override bool HasRows => _hasRows;
    public override bool IsClosed => _closed;
    /// <summary>
    /// Always -1 in this stub, even when the command changed rows; the public SqlCeDataReader gives
    /// the number of rows changed, inserted or deleted, and -1 only for a SELECT.
    /// </summary>
    public override int RecordsAffected => -1;
    public override bool NextResult() => false;
    public override IEnumerator GetEnumerator() => new DbEnumerator(this);

    public override void Close()
    {
        CloseInner();
        if (_read != null)
            _conn.CloseReader(this, _read);
        _read = null;
        _closed = true;
        _onRow = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            Close();
        base.Dispose(disposing);
    }
}
