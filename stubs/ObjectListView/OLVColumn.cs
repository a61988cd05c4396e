// Stand-in for the ObjectListView library (BrightIdeasSoftware): columns, rows and cells of the list.
using System.Collections;
using System.Reflection;

namespace BrightIdeasSoftware;

public delegate object AspectGetterDelegate(object rowObject);
public delegate string AspectToStringConverterDelegate(object value);
public delegate object ImageGetterDelegate(object rowObject);
public delegate bool HeaderDrawingDelegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle);

/// <summary>A column that takes its cell value from each model (AspectName or AspectGetter).</summary>
public class OLVColumn : ColumnHeader
{
    bool isVisible = true;
    internal ObjectListView owner;
    internal IList ValuesChosenForFiltering = new ArrayList();

    public string AspectName { get; set; }
    public AspectGetterDelegate AspectGetter { get; set; }
    public string AspectToStringFormat { get; set; }
    public AspectToStringConverterDelegate AspectToStringConverter { get; set; }
    public ImageGetterDelegate ImageGetter { get; set; }
    public string ImageAspectName { get; set; }
    public int MinimumWidth { get; set; } = -1;
    public int MaximumWidth { get; set; } = -1;
    public bool FillsFreeSpace { get; set; }
    public HorizontalAlignment? HeaderTextAlign { get; set; }
    public bool Hideable { get; set; } = true;
    public bool Sortable { get; set; } = true;
    public bool ShowTextInHeader { get; set; } = true;
    public bool UseFiltering { get; set; } = true;
    public bool Groupable { get; set; } = true;
    public bool Searchable { get; set; } = true;
    public bool IsEditable { get; set; } = true;
    public bool Hyperlink { get; set; }
    public string ToolTipText { get; set; }
    public string HeaderImageKey { get; set; }
    public HeaderFormatStyle HeaderFormatStyle { get; set; }
    public HeaderDrawingDelegate HeaderDrawing { get; set; }
    public BaseRenderer Renderer { get; set; }
    public Rectangle? CellPadding { get; set; }
    public IClusteringStrategy ClusteringStrategy
    {
        get => clusteringStrategy;
        set { clusteringStrategy = value; if (value != null) value.Column = this; }
    }
    IClusteringStrategy clusteringStrategy;

    public event EventHandler VisibilityChanged;

    /// <summary>Hidden columns stay in AllColumns but leave the list's Columns.</summary>
    public bool IsVisible
    {
        get => isVisible;
        set
        {
            if (isVisible == value) return;
            isVisible = value;
            VisibilityChanged?.Invoke(this, EventArgs.Empty);
            Owner?.RebuildColumns();
        }
    }

    internal ObjectListView Owner => ListView as ObjectListView ?? owner;

    /// <summary>The cell value of the model in this column.</summary>
    public object GetValue(object rowObject)
    {
        if (rowObject == null) return null;
        if (AspectGetter != null) return AspectGetter(rowObject);
        return string.IsNullOrEmpty(AspectName) ? null : Munger.Get(rowObject, AspectName);
    }

    /// <summary>The cell value shown as text: converter, else format, else ToString.</summary>
    public string GetStringValue(object rowObject) => ValueToString(GetValue(rowObject));

    internal string ValueToString(object value)
    {
        if (AspectToStringConverter != null) return AspectToStringConverter(value) ?? "";
        if (value == null) return "";
        if (!string.IsNullOrEmpty(AspectToStringFormat))
        {
            try { return string.Format(AspectToStringFormat, value); }
            catch (FormatException) { }
        }
        return value.ToString();
    }

    internal object GetImage(object rowObject)
    {
        if (rowObject == null) return null;
        if (ImageGetter != null) return ImageGetter(rowObject);
        return string.IsNullOrEmpty(ImageAspectName) ? null : Munger.Get(rowObject, ImageAspectName);
    }

    /// <summary>Writes an edited value back through AspectName when the model allows it.</summary>
    internal void PutValue(object rowObject, object value)
    {
        if (rowObject == null || string.IsNullOrEmpty(AspectName)) return;
        Munger.Set(rowObject, AspectName, value);
    }
}

/// <summary>Reads and writes model members by name; dotted names walk nested members.</summary>
static class Munger
{
    const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static object Get(object target, string path)
    {
        foreach (var part in path.Split('.'))
        {
            if (target == null) return null;
            target = GetOne(target, part);
        }
        return target;
    }

    static object GetOne(object target, string name)
    {
        var type = target.GetType();
        var prop = type.GetProperty(name, Flags);
        if (prop != null && prop.GetIndexParameters().Length == 0) return prop.GetValue(target, null);
        var field = type.GetField(name, Flags);
        if (field != null) return field.GetValue(target);
        var method = type.GetMethod(name, Flags, null, Type.EmptyTypes, null);
        if (method != null) return method.Invoke(target, null);
        return null;
    }

    public static void Set(object target, string path, object value)
    {
        int dot = path.LastIndexOf('.');
        if (dot > 0)
        {
            target = Get(target, path.Substring(0, dot));
            path = path.Substring(dot + 1);
        }
        if (target == null) return;
        var prop = target.GetType().GetProperty(path, Flags);
        if (prop != null && prop.CanWrite && TryConvert(value, prop.PropertyType, out var v)) { prop.SetValue(target, v, null); return; }
        var field = target.GetType().GetField(path, Flags);
        if (field != null && !field.IsInitOnly && TryConvert(value, field.FieldType, out v)) field.SetValue(target, v);
    }

    static bool TryConvert(object value, Type type, out object result)
    {
        result = value;
        if (value == null) return !type.IsValueType || Nullable.GetUnderlyingType(type) != null;
        if (type.IsInstanceOfType(value)) return true;
        var target = Nullable.GetUnderlyingType(type) ?? type;
        try
        {
            result = target.IsEnum ? Enum.Parse(target, value.ToString()) : Convert.ChangeType(value, target);
            return true;
        }
        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
        {
            return false;
        }
    }
}

/// <summary>A row of the list, bound to one model.</summary>
public class OLVListItem : ListViewItem
{
    internal OLVListItem(object rowObject, int cellCount) : base(MakeCells(cellCount), -1)
    {
        RowObject = rowObject;
        UseItemStyleForSubItems = false;
    }

    static ListViewSubItem[] MakeCells(int count)
    {
        var cells = new ListViewSubItem[Math.Max(1, count)];
        for (int i = 0; i < cells.Length; i++) cells[i] = new OLVListSubItem();
        return cells;
    }

    public object RowObject { get; internal set; }
    public object Decoration { get; set; }
    public bool Enabled { get; internal set; } = true;

    public OLVListSubItem GetSubItem(int index) =>
        index >= 0 && index < SubItems.Count ? SubItems[index] as OLVListSubItem : null;
}

/// <summary>A cell of a row.</summary>
public class OLVListSubItem : ListViewItem.ListViewSubItem
{
    internal object ImageSelector;
}
