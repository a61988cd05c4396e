// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe) over SQLite: command parameters. Names may be
// given with or without the '@' that the SQL text uses.
using System.Collections;
using System.Data.Common;

namespace System.Data.SqlServerCe;

public sealed class SqlCeParameter : DbParameter
{
    private string _name = string.Empty;

    public SqlCeParameter()
    {
    }

    public SqlCeParameter(string parameterName, object value)
    {
        ParameterName = parameterName;
        Value = value;
    }

    public SqlCeParameter(string parameterName, SqlDbType dbType, int size = 0, string sourceColumn = null)
    {
        ParameterName = parameterName;
        SqlDbType = dbType;
        Size = size;
        SourceColumn = sourceColumn ?? string.Empty;
    }

    public SqlDbType SqlDbType { get; set; } = SqlDbType.NVarChar;
    /// <summary>
    /// DbType and SqlDbType are separate properties in this stub, so setting one leaves the other
    /// as it was, and ResetDbType touches only DbType; in the public SqlCeParameter the two are
    /// linked, and setting either one changes the other to match.
    /// </summary>
    public override DbType DbType { get; set; } = DbType.Object;
    public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    public override bool IsNullable { get; set; }
    public override string ParameterName { get => _name; set => _name = value ?? string.Empty; }
    public override int Size { get; set; }
    public override string SourceColumn { get; set; } = string.Empty;
    public override bool SourceColumnNullMapping { get; set; }
    public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    public override object Value { get; set; }

    public override void ResetDbType() => DbType = DbType.Object;

    /// <summary>True when this parameter answers to the name (with or without '@', any case).</summary>
    internal bool Answers(string name) =>
        string.Equals(_name.TrimStart('@'), name.TrimStart('@'), StringComparison.OrdinalIgnoreCase);
}

public sealed class SqlCeParameterCollection : DbParameterCollection
{
    private readonly List<SqlCeParameter> _items = [];

    public override int Count => _items.Count;
    public override object SyncRoot => _items;

    public new SqlCeParameter this[int index]
    {
        get => _items[index];
        set => _items[index] = value;
    }

    public new SqlCeParameter this[string parameterName]
    {
        get => _items[IndexOfOrThrow(parameterName)];
        set => _items[IndexOfOrThrow(parameterName)] = value;
    }

    public SqlCeParameter AddWithValue(string parameterName, object value) => Add(new SqlCeParameter(parameterName, value));

    public SqlCeParameter Add(string parameterName, SqlDbType type) => Add(new SqlCeParameter(parameterName, type));

    public SqlCeParameter Add(string parameterName, SqlDbType type, int size) => Add(new SqlCeParameter(parameterName, type, size));

    public SqlCeParameter Add(string parameterName, SqlDbType type, int size, string sourceColumn) =>
        Add(new SqlCeParameter(parameterName, type, size, sourceColumn));

    public SqlCeParameter Add(SqlCeParameter parameter)
    {
        _items.Add(parameter);
        return parameter;
    }

    public override int Add(object value)
    {
        _items.Add((SqlCeParameter)value);
        return _items.Count - 1;
    }

    public override void AddRange(Array values)
    {
        foreach (var value in values)
            Add(value);
    }

    public override void Clear() => _items.Clear();
    public override bool Contains(object value) => _items.Contains(value as SqlCeParameter);
    public override bool Contains(string value) => IndexOf(value) >= 0;
    public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
    public override IEnumerator GetEnumerator() => _items.GetEnumerator();
    public override int IndexOf(object value) => _items.IndexOf(value as SqlCeParameter);
    public override int IndexOf(string parameterName) => _items.FindIndex(p => p.Answers(parameterName));
    public override void Insert(int index, object value) => _items.Insert(index, (SqlCeParameter)value);
    public override void Remove(object value) => _items.Remove(value as SqlCeParameter);
    public override void RemoveAt(int index) => _items.RemoveAt(index);
    public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOfOrThrow(parameterName));
    protected override DbParameter GetParameter(int index) => _items[index];
    protected override DbParameter GetParameter(string parameterName) => this[parameterName];
    protected override void SetParameter(int index, DbParameter value) => _items[index] = (SqlCeParameter)value;
    protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (SqlCeParameter)value;

    internal SqlCeParameter Find(string name) => _items.FirstOrDefault(p => p.Answers(name));

    private int IndexOfOrThrow(string parameterName)
    {
        int index = IndexOf(parameterName);
        return index >= 0 ? index : throw new IndexOutOfRangeException($"No parameter named {parameterName}.");
    }
}
