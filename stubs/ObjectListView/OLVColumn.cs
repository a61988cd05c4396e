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
        // A column with no strategy set gives null here, so callers fall back to
        // ValueClusteringStrategy. In the library the getter makes and stores a default strategy
        // the first time it is read.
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
            // Here, setting IsVisible rebuilds the owner's columns at once. In the library a
            // caller must call RebuildColumns on the list after changing IsVisible.
            Owner?.RebuildColumns();
            VisibilityChanged?.Invoke(this, EventArgs.Empty);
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
            // A format that does not fit the value falls back to ToString here. The library calls
            // string.Format without a guard, so there the FormatException escapes.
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
}

/// <summary>Reads model members by name; dotted names walk nested members.</summary>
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

    static readonly Dictionary<(Type, string), Func<object, object>> getters = new();

    static object GetOne(object target, string name)
    {
        var key = (target.GetType(), name);
        if (!getters.TryGetValue(key, out var getter)) getters[key] = getter = MakeGetter(key.Item1, name);
        return getter(target);
    }

    /// <summary>The most derived property, else field, else parameterless method of that name.</summary>
    static Func<object, object> MakeGetter(Type type, string name)
    {
        for (var t = type; t != null; t = t.BaseType)
        {
            var prop = t.GetProperties(Flags | BindingFlags.DeclaredOnly).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
            if (prop != null) return o => prop.GetValue(o, null);
            var field = t.GetField(name, Flags | BindingFlags.DeclaredOnly);
            if (field != null) return o => field.GetValue(o);
            var method = t.GetMethod(name, Flags | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (method != null) return o => method.Invoke(o, null);
        }
        // A name that matches no member gives null here. The library's Munger instead shows an
        // error text naming the missing member and type, unless IgnoreMissingAspects is set.
        return o => null;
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
