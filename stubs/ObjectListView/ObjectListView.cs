// Stand-in for the ObjectListView library (BrightIdeasSoftware): a ListView whose rows are models,
// with cells taken from the models, sorting, filtering, editing and owner drawing.
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Text;

namespace BrightIdeasSoftware;

public class ObjectListView : ListView, ISupportInitialize
{
    public enum ColumnSelectBehaviour { None, InlineMenu, Submenu, ModelDialog }

    const int WM_CONTEXTMENU = 0x007B, WM_PAINT = 0x000F;

    protected readonly List<object> objects = new();
    internal readonly List<object> rows = new();
    readonly Dictionary<object, int> rowIndex = new();
    readonly HashSet<object> disabled = new();
    IModelFilter modelFilter, additionalFilter;
    ImageList smallImageList, rowImages;
    int rowHeight = -1;
    string emptyListMsg;
    bool selectionPending, suppressSelection;
    (object, int)[] lastSelection = new (object, int)[0];
    readonly Control headerControl, itemControl;
    ToolTip cellToolTip;
    (OLVListItem, int) tipCell;
    Control editor;
    CellEditEventArgs editArgs;

    public ObjectListView()
    {
        View = View.Details;
        FullRowSelect = true;
        OwnerDraw = true;
        DoubleBuffered = true;
        // Mono draws the header as a child control; its right-clicks open the header menu.
        headerControl = typeof(ListView).GetField("header_control", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) as Control;
        itemControl = typeof(ListView).GetField("item_control", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(this) as Control;
        if (itemControl != null) itemControl.Paint += (s, e) => DrawEmptyListMsg(e.Graphics, headerControl != null && headerControl.Visible ? headerControl.Bottom : 0);
        if (headerControl != null)
            headerControl.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowHeaderMenu(e.X, headerControl.PointToScreen(e.Location)); };
    }

    #region Holders of settings (look and feel)

    public bool ShowCommandMenuOnRightClick { get; set; }
    public bool UseFilterIndicator { get; set; }
    public bool IncludeColumnHeadersInCopy { get; set; }
    public bool UpdateSpaceFillingColumnsWhenDraggingColumnDivider { get; set; }
    public bool TriggerCellOverEventsWhenOverHeader { get; set; }
    public bool UseOverlays { get; set; }
    public bool ShowItemCountOnGroups { get; set; }
    public bool HeaderWordWrap { get; set; }
    public int HeaderMaximumHeight { get; set; } = -1;
    public bool ShowHeaderInAllViews { get; set; } = true;
    public bool SelectColumnsMenuStaysOpen { get; set; }
    public bool SelectColumnsOnRightClick { get; set; } = true;
    public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; } = ColumnSelectBehaviour.InlineMenu;
    public bool TintSortColumn { get; set; }
    public bool ShowImagesOnSubItems { get; set; }
    public bool UseNotifyPropertyChanged { get; set; }
    public bool UseCustomSelectionColors { get; set; }
    public bool UseCellFormatEvents { get; set; }
    public bool UseHotItem { get; set; }
    public HotItemStyle HotItemStyle { get; set; }
    public Color AlternateRowBackColor { get; set; }
    public Color SelectedBackColor { get; set; }
    public Color UnfocusedSelectedBackColor { get; set; }
    public Color UnfocusedSelectedForeColor { get; set; }
    public RowBorderDecoration SelectedRowDecoration { get; set; }
    public HeaderFormatStyle HeaderFormatStyle { get; set; }
    public HyperlinkStyle HyperlinkStyle { get; set; } = new();
    public bool UseHyperlinks { get; set; }
    public bool IsSimpleDragSource { get; set; }
    public bool IsSimpleDropSink { get => AllowDrop; set => AllowDrop = value; }
    public FilterMenuBuilder FilterMenuBuildStrategy { get; set; } = new();

    /// <summary>The list fills real rows itself; native virtual mode and native sorting stay off.</summary>
    public new bool VirtualMode { get; set; }
    public new SortOrder Sorting { get; set; }

    #endregion

    #region Events

    public event EventHandler SelectionChanged;
    public event EventHandler<FormatRowEventArgs> FormatRow;
    public event EventHandler<FormatCellEventArgs> FormatCell;
    public event EventHandler<BeforeSortingEventArgs> BeforeSorting;
    public event EventHandler<CellClickEventArgs> CellClick;
    public event EventHandler<CellRightClickEventArgs> CellRightClick;
    public event EventHandler<CellEditEventArgs> CellEditStarting;
    public event EventHandler<CellEditEventArgs> CellEditFinishing;
    public event EventHandler<CellEditEventArgs> CellEditFinished;
    public event EventHandler<IsHyperlinkEventArgs> IsHyperlink;
    public event EventHandler<HyperlinkClickedEventArgs> HyperlinkClicked;
    public event EventHandler<ToolTipShowingEventArgs> CellToolTipShowing;
    public event EventHandler<ModelDropEventArgs> ModelCanDrop;
    public event EventHandler<ModelDropEventArgs> ModelDropped;

    #endregion

    #region Columns

    /// <summary>Every column, the hidden ones too; Columns holds the visible ones.</summary>
    public List<OLVColumn> AllColumns { get; } = new();

    internal IEnumerable<OLVColumn> AllKnownColumns()
    {
        if (AllColumns.Count == 0) AllColumns.AddRange(Columns.OfType<OLVColumn>());
        foreach (var column in AllColumns) column.owner = this;
        return AllColumns;
    }

    internal OLVColumn GetColumn(int index) => index >= 0 && index < Columns.Count ? Columns[index] as OLVColumn : null;

    /// <summary>Makes Columns hold the visible columns of AllColumns, then rebuilds the rows.</summary>
    internal void RebuildColumns()
    {
        var all = AllKnownColumns().ToList();
        bool changed = false;
        BeginUpdate();
        foreach (var column in Columns.OfType<OLVColumn>().Where(c => !c.IsVisible).ToList())
        {
            Columns.Remove(column);
            changed = true;
        }
        foreach (var column in all.Where(c => c.IsVisible && c.ListView != this))
        {
            int position = 0;
            while (position < Columns.Count && all.IndexOf(Columns[position] as OLVColumn) < all.IndexOf(column)) position++;
            Columns.Insert(position, column);
            changed = true;
        }
        if (changed) BuildList();
        // FillsFreeSpace columns take the width a hidden column left.
        if (changed) ResizeFreeSpaceFillingColumns();
        EndUpdate();
    }

    /// <summary>Widths fit the cells; FillsFreeSpace columns take what is left.</summary>
    public void AutoResizeColumns() => AutoResizeColumns(true, true);

    /// <summary>As the ListView's, then wide enough for the cells as drawn (tree indent, image) and within MinimumWidth and MaximumWidth.</summary>
    public new void AutoResizeColumns(ColumnHeaderAutoResizeStyle style)
    {
        base.AutoResizeColumns(style);
        AutoResizeColumns(false, style == ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    void AutoResizeColumns(bool header, bool content)
    {
        using var g = CreateGraphics();
        foreach (var column in Columns.OfType<OLVColumn>())
        {
            if (column.FillsFreeSpace) continue;
            int width = header ? TextRenderer.MeasureText(g, column.Text ?? "", Font).Width + 16 : column.Width;
            int count = 0;
            foreach (OLVListItem item in Items)
            {
                if (!content || ++count > 500) break;
                var cell = item.GetSubItem(column.Index);
                int w = TextRenderer.MeasureText(g, cell?.Text ?? "", cell?.Font ?? Font).Width + 12 + CellIndent(item, column);
                if (cell?.ImageSelector != null && SmallImageList != null) w += SmallImageList.ImageSize.Width + 2;
                width = Math.Max(width, w);
            }
            column.Width = Clamp(column, width);
        }
        ResizeFreeSpaceFillingColumns();
    }

    static int Clamp(OLVColumn column, int width)
    {
        if (column.MinimumWidth > 0) width = Math.Max(width, column.MinimumWidth);
        if (column.MaximumWidth > 0) width = Math.Min(width, column.MaximumWidth);
        return width;
    }

    void ResizeFreeSpaceFillingColumns()
    {
        var fillers = Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace).ToList();
        if (fillers.Count == 0 || ClientSize.Width <= 0) return;
        int free = ClientSize.Width - Columns.Cast<ColumnHeader>().Where(c => !fillers.Contains(c)).Sum(c => c.Width) - 4;
        foreach (var column in fillers) column.Width = Clamp(column, Math.Max(30, free / fillers.Count));
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        ResizeFreeSpaceFillingColumns();
        PlaceEmptyMessage();
    }

    // Mono puts its header back above the row area only in a layout done while the list is shown; a
    // list laid out hidden (a document pane sized before it shows) is laid out again when it shows.
    protected override void OnVisibleChanged(EventArgs e)
    {
        base.OnVisibleChanged(e);
        if (Visible && headerControl != null && IsHandleCreated) { BeginUpdate(); EndUpdate(); }
    }

    internal virtual int CellIndent(OLVListItem item, OLVColumn column) => 0;

    #endregion

    #region Models and rows

    public virtual void SetObjects(IEnumerable collection)
    {
        objects.Clear();
        if (collection != null) objects.AddRange(collection.Cast<object>());
        BuildList();
    }

    /// <summary>Without preserveState, the selection of the old rows is dropped.</summary>
    public void SetObjects(IEnumerable collection, bool preserveState)
    {
        if (!preserveState) SelectedIndices.Clear();
        SetObjects(collection);
    }

    public virtual void AddObject(object modelObject) => AddObjects(new[] { modelObject });

    public virtual void AddObjects(ICollection modelObjects)
    {
        objects.AddRange(modelObjects.Cast<object>());
        BuildList();
    }

    public virtual void RemoveObject(object modelObject) => RemoveObjects(new[] { modelObject });

    public virtual void RemoveObjects(ICollection modelObjects)
    {
        foreach (var model in modelObjects.Cast<object>().ToList()) objects.Remove(model);
        BuildList();
    }

    public virtual void ClearObjects() => SetObjects(null);

    /// <summary>Adds the models not yet in the list, then sorts and filters again.</summary>
    public virtual void UpdateObjects(ICollection modelObjects)
    {
        foreach (var model in modelObjects) if (!objects.Contains(model)) objects.Add(model);
        BuildList();
    }

    public void UpdateObject(object modelObject) => UpdateObjects(new[] { modelObject });

    /// <summary>Reads the cells of the model's row again.</summary>
    public virtual void RefreshObject(object modelObject) => RefreshObjects(new[] { modelObject });

    public virtual void RefreshObjects(IList modelObjects)
    {
        foreach (var model in modelObjects)
            if (IndexOf(model) is int index and >= 0) FillItem((OLVListItem)Items[index]);
        Invalidate();
    }

    /// <summary>The models that pass the filters, in display order.</summary>
    public virtual IEnumerable FilteredObjects => rows.ToList();

    internal virtual IEnumerable<object> ObjectsForClustering() => objects;

    public object GetModelObject(int index) => index >= 0 && index < rows.Count ? rows[index] : null;

    internal int IndexOf(object modelObject) => modelObject != null && rowIndex.TryGetValue(modelObject, out int i) && i < Items.Count ? i : -1;

    public void DisableObject(object modelObject)
    {
        disabled.Add(modelObject);
        RefreshObject(modelObject);
    }

    /// <summary>The models to show, filtered and sorted.</summary>
    protected virtual List<object> BuildRows()
    {
        var list = objects.Where(PassesFilter).ToList();
        SortModels(list);
        return list;
    }

    internal bool PassesFilter(object model) => !UseFiltering || ModelFilter == null || ModelFilter.Filter(model);

    /// <summary>Makes the rows again from the models, keeping the selection.</summary>
    protected internal void BuildList()
    {
        CancelCellEdit();
        var selected = SelectedObjects.Cast<object>().ToList();
        var top = TopItem?.Index ?? 0;
        suppressSelection = true;
        BeginUpdate();
        try
        {
            rows.Clear();
            rows.AddRange(BuildRows());
            Items.Clear();
            Items.AddRange(rows.Select(MakeItem).ToArray());
            IndexRows();
            foreach (var model in selected)
                if (rowIndex.TryGetValue(model, out int i)) Items[i].Selected = true;
            if (rows.Count > 0 && top > 0) EnsureVisible(Math.Min(top, rows.Count - 1));
        }
        finally
        {
            EndUpdate();
            suppressSelection = false;
        }
        PlaceEmptyMessage();
        RaiseSelectionChangedIfChanged();
    }

    internal void IndexRows()
    {
        rowIndex.Clear();
        for (int i = 0; i < rows.Count; i++) rowIndex[rows[i]] = i;
    }

    internal OLVListItem MakeItem(object model)
    {
        var item = new OLVListItem(model, Columns.Count);
        FillItem(item);
        return item;
    }

    /// <summary>Cell texts and images from the model, then FormatRow / FormatCell.</summary>
    protected void FillItem(OLVListItem item)
    {
        var model = item.RowObject;
        item.Enabled = !disabled.Contains(model);
        item.Decoration = null;
        item.ForeColor = ForeColor;
        item.BackColor = BackColor;
        item.Font = Font;
        for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
        {
            var cell = item.GetSubItem(i);
            var column = GetColumn(i);
            cell.Text = column?.GetStringValue(model) ?? "";
            cell.ImageSelector = column != null && (i == 0 || ShowImagesOnSubItems || column.ImageGetter != null) ? column.GetImage(model) : null;
        }
        var rowArgs = new FormatRowEventArgs { Item = item, UseCellFormatEvents = UseCellFormatEvents };
        FormatRow?.Invoke(this, rowArgs);
        foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
        {
            cell.ForeColor = item.ForeColor;
            cell.BackColor = item.BackColor;
            cell.Font = item.Font;
        }
        if (!rowArgs.UseCellFormatEvents || FormatCell == null) return;
        for (int i = 0; i < Columns.Count && i < item.SubItems.Count; i++)
        {
            var column = GetColumn(i);
            FormatCell(this, new FormatCellEventArgs
            {
                Item = item, UseCellFormatEvents = true,
                ColumnIndex = i, Column = column, SubItem = item.GetSubItem(i), CellValue = column?.GetValue(model),
            });
        }
    }

    #endregion

    #region Sorting

    public OLVColumn PrimarySortColumn { get; set; }
    public SortOrder PrimarySortOrder { get; set; }
    public OLVColumn SecondarySortColumn { get; set; }
    public SortOrder SecondarySortOrder { get; set; }

    /// <summary>Sorts on the column. BeforeSorting handlers may sort otherwise themselves and set Handled.</summary>
    public void Sort(OLVColumn columnToSort, SortOrder order)
    {
        var args = new BeforeSortingEventArgs { ColumnToSort = columnToSort, SortOrder = order };
        BeforeSorting?.Invoke(this, args);
        if (args.Handled) return;
        PrimarySortColumn = args.ColumnToSort;
        PrimarySortOrder = args.SortOrder;
        BuildList();
    }

    public void Sort(OLVColumn columnToSort) =>
        Sort(columnToSort, PrimarySortOrder == SortOrder.None ? SortOrder.Ascending : PrimarySortOrder);

    protected override void OnColumnClick(ColumnClickEventArgs e)
    {
        base.OnColumnClick(e);
        var column = GetColumn(e.Column);
        if (column == null || !column.Sortable) return;
        Sort(column, column == PrimarySortColumn && PrimarySortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
    }

    internal void SortModels(List<object> list)
    {
        if (PrimarySortColumn == null || PrimarySortOrder == SortOrder.None || list.Count < 2) return;
        var keyed = list.Select((m, i) => (m, i, a: PrimarySortColumn.GetValue(m), b: SecondarySortColumn?.GetValue(m))).ToList();
        int sign = PrimarySortOrder == SortOrder.Descending ? -1 : 1;
        int sign2 = SecondarySortOrder == SortOrder.Descending ? -1 : 1;
        keyed.Sort((x, y) =>
        {
            int c = sign * CompareValues(x.a, y.a);
            if (c == 0 && SecondarySortColumn != null && SecondarySortOrder != SortOrder.None) c = sign2 * CompareValues(x.b, y.b);
            return c != 0 ? c : x.i.CompareTo(y.i);
        });
        for (int i = 0; i < list.Count; i++) list[i] = keyed[i].m;
    }

    /// <summary>Nulls first, then by the values' own ordering, else by their text.</summary>
    internal static int CompareValues(object x, object y)
    {
        if (x == null || x == DBNull.Value) return y == null || y == DBNull.Value ? 0 : -1;
        if (y == null || y == DBNull.Value) return 1;
        if (x is string sx && y is string sy) return string.Compare(sx, sy, StringComparison.CurrentCultureIgnoreCase);
        if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
        if (x is IConvertible && y is IConvertible && !(x is string) && !(y is string))
        {
            try { return Convert.ToDecimal(x).CompareTo(Convert.ToDecimal(y)); }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException) { }
        }
        return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCultureIgnoreCase);
    }

    #endregion

    #region Filtering

    /// <summary>
    /// Setting UseFiltering here only stores the flag; the rows are filtered anew at the next
    /// BuildList. The library's setter re-filters the list at once.
    /// </summary>
    public bool UseFiltering { get; set; }

    /// <summary>The filter the rows pass. Column filters and AdditionalFilter are combined into it.</summary>
    public virtual IModelFilter ModelFilter
    {
        get => modelFilter;
        set
        {
            modelFilter = value;
            BuildList();
        }
    }

    /// <summary>A filter applied together with the column filters.</summary>
    public IModelFilter AdditionalFilter
    {
        get => additionalFilter;
        set
        {
            additionalFilter = value;
            UpdateColumnFiltering();
        }
    }

    public void ResetColumnFiltering()
    {
        var filtered = AllKnownColumns().Where(c => c.ValuesChosenForFiltering.Count > 0).ToList();
        if (filtered.Count == 0) return;
        foreach (var column in filtered) column.ValuesChosenForFiltering = new ArrayList();
        UpdateColumnFiltering();
    }

    internal void SetColumnFilter(OLVColumn column, IList chosen)
    {
        column.ValuesChosenForFiltering = chosen != null ? new ArrayList((ICollection)chosen) : new ArrayList();
        UpdateColumnFiltering();
    }

    void UpdateColumnFiltering()
    {
        var filters = new List<IModelFilter>();
        if (additionalFilter != null) filters.Add(additionalFilter);
        foreach (var column in AllKnownColumns().Where(c => c.ValuesChosenForFiltering.Count > 0))
        {
            var strategy = column.ClusteringStrategy ?? new ValueClusteringStrategy { Column = column };
            filters.Add(strategy.CreateFilter(column.ValuesChosenForFiltering));
        }
        ModelFilter = filters.Count == 0 ? null : new CompositeAllFilter(filters);
    }

    #endregion

    #region Selection

    public int SelectedIndex
    {
        get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
        set
        {
            SelectedIndices.Clear();
            if (value < 0 || value >= Items.Count) return;
            Items[value].Selected = true;
            Items[value].Focused = true;
        }
    }

    public object SelectedObject
    {
        get => GetModelObject(SelectedIndex);
        set => SelectObject(value);
    }

    public IList SelectedObjects
    {
        get
        {
            var list = new ArrayList();
            foreach (int i in SelectedIndices) if (i < rows.Count) list.Add(rows[i]);
            return list;
        }
    }

    public void SelectObject(object modelObject)
    {
        int index = IndexOf(modelObject);
        SelectedIndex = index;
        if (index >= 0) EnsureVisible(index);
    }

    public void EnsureModelVisible(object modelObject)
    {
        int index = IndexOf(modelObject);
        if (index >= 0) EnsureVisible(index);
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        // Disabled rows can't be selected.
        foreach (var item in SelectedItems.OfType<OLVListItem>().Where(i => !i.Enabled).ToList()) item.Selected = false;
        base.OnSelectedIndexChanged(e);
        if (suppressSelection || selectionPending) return;
        // Raised once after the selection settles; a right click's after CellRightClick, as the library raises it.
        selectionPending = true;
        if (MouseButtons == MouseButtons.Right) return;
        if (IsHandleCreated) BeginInvoke(new Action(RaiseSelectionChangedIfChanged));
        else RaiseSelectionChangedIfChanged();
    }

    // Raised when the selected models or their rows differ, as the library re-selects the rows after a rebuild.
    void RaiseSelectionChangedIfChanged()
    {
        selectionPending = false;
        if (IsDisposed) return;
        var now = SelectedIndices.Cast<int>().Where(i => i < rows.Count).Select(i => (rows[i], i)).ToArray();
        if (now.SequenceEqual(lastSelection)) return;
        lastSelection = now;
        OnSelectionChanged(EventArgs.Empty);
    }

    protected virtual void OnSelectionChanged(EventArgs e) => SelectionChanged?.Invoke(this, e);

    #endregion

    #region Images, row height and the empty-list message

    /// <summary>Images for ImageGetter indexes and keys. The native list gets a strip as tall as RowHeight.</summary>
    public new ImageList SmallImageList
    {
        get => smallImageList;
        set
        {
            smallImageList = value;
            ApplyRowHeight();
            Invalidate();
        }
    }

    public int RowHeight
    {
        get => rowHeight;
        set
        {
            rowHeight = value;
            ApplyRowHeight();
        }
    }

    void ApplyRowHeight()
    {
        int height = Math.Max(rowHeight, smallImageList?.ImageSize.Height ?? 0);
        if (height <= 0) { base.SmallImageList = null; return; }
        if (rowImages == null || rowImages.ImageSize.Height != height)
            rowImages = new ImageList { ImageSize = new Size(1, Math.Min(256, height)) };
        base.SmallImageList = rowImages;
    }

    [Bindable(true)]
    public string EmptyListMsg
    {
        get => emptyListMsg;
        set
        {
            emptyListMsg = value;
            PlaceEmptyMessage();
        }
    }

    void PlaceEmptyMessage()
    {
        Invalidate();
        itemControl?.Invalidate();
    }

    /// <summary>The message shown while the list has no rows.</summary>
    void DrawEmptyListMsg(Graphics g, int top)
    {
        if (rows.Count > 0 || string.IsNullOrEmpty(emptyListMsg)) return;
        TextRenderer.DrawText(g, emptyListMsg, Font, new Point(6, top + 6), SystemColors.GrayText);
    }

    #endregion

    #region Drawing

    public int HotRowIndex { get; private set; } = -1;
    internal Point HotPoint { get; private set; }

    protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
    {
        var column = GetColumn(e.ColumnIndex);
        var style = column?.HeaderFormatStyle ?? HeaderFormatStyle;
        if (column?.HeaderDrawing != null && !column.HeaderDrawing(e.Graphics, e.Bounds, e.ColumnIndex, column, false, style?.Normal ?? new HeaderStateStyle()))
            return;
        if (style == null && (column == null || column.ShowTextInHeader) && column?.HeaderImageKey == null)
        {
            e.DrawDefault = true;
            return;
        }
        var back = style?.Normal.BackColor ?? Color.Empty;
        using (var brush = new SolidBrush(back.IsEmpty ? SystemColors.Control : back)) e.Graphics.FillRectangle(brush, e.Bounds);
        var r = Rectangle.Inflate(e.Bounds, -3, 0);
        if (column?.HeaderImageKey != null && smallImageList != null && smallImageList.Images.IndexOfKey(column.HeaderImageKey) is int i and >= 0)
        {
            smallImageList.Draw(e.Graphics, r.X, r.Y + (r.Height - smallImageList.ImageSize.Height) / 2, i);
            r.X += smallImageList.ImageSize.Width + 2;
            r.Width -= smallImageList.ImageSize.Width + 2;
        }
        if (column == null || column.ShowTextInHeader)
        {
            var fore = style?.Normal.ForeColor ?? Color.Empty;
            TextRenderer.DrawText(e.Graphics, e.Header.Text, style?.Normal.Font ?? Font, r, fore.IsEmpty ? SystemColors.ControlText : fore,
                BaseRenderer.TextFlags(column?.HeaderTextAlign ?? e.Header.TextAlign));
        }
        if (column != null && column == PrimarySortColumn && PrimarySortOrder != SortOrder.None)
        {
            int x = e.Bounds.Right - 10, y = e.Bounds.Top + 4;
            var glyph = PrimarySortOrder == SortOrder.Ascending
                ? new[] { new Point(x - 3, y + 3), new Point(x + 3, y + 3), new Point(x, y) }
                : new[] { new Point(x - 3, y), new Point(x + 3, y), new Point(x, y + 3) };
            e.Graphics.FillPolygon(SystemBrushes.GrayText, glyph);
        }
        using (var pen = new Pen(SystemColors.ControlDark)) e.Graphics.DrawLine(pen, e.Bounds.Right - 1, e.Bounds.Top + 2, e.Bounds.Right - 1, e.Bounds.Bottom - 3);
    }

    protected override void OnDrawItem(DrawListViewItemEventArgs e)
    {
        if (View != View.Details) e.DrawDefault = true;
    }

    protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
    {
        if (e.Item is not OLVListItem item) { e.DrawDefault = true; return; }
        var column = GetColumn(e.ColumnIndex);
        var renderer = column?.Renderer ?? GetDefaultRenderer(column);
        renderer.Prepare(this, item, column, item.GetSubItem(e.ColumnIndex), e.Bounds);
        renderer.Render(e.Graphics, e.Bounds);
        var decoration = (item.Decoration ?? (item.Selected ? SelectedRowDecoration : null)) as RowBorderDecoration;
        if (decoration?.BorderPen != null) DrawRowBorder(e.Graphics, decoration.BorderPen, e.Bounds, column);
    }

    readonly BaseRenderer defaultRenderer = new();

    internal virtual BaseRenderer GetDefaultRenderer(OLVColumn column) => defaultRenderer;

    void DrawRowBorder(Graphics g, Pen pen, Rectangle r, OLVColumn column)
    {
        var ordered = Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex).ToList();
        g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
        g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        if (ordered.FirstOrDefault() == column) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
        if (ordered.LastOrDefault() == column) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
    }

    /// <summary>The cell's rectangle in client coordinates.</summary>
    internal Rectangle CalculateCellBounds(OLVListItem item, int subItemIndex)
    {
        var row = item.Bounds;
        int x = row.X;
        foreach (var column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
        {
            if (column.Index == subItemIndex) return new Rectangle(x, row.Y, column.Width, row.Height);
            x += column.Width;
        }
        return row;
    }

    /// <summary>The column under an x position of the row.</summary>
    internal int ColumnIndexAt(int x, int rowLeft)
    {
        int left = rowLeft;
        foreach (var column in Columns.Cast<ColumnHeader>().OrderBy(c => c.DisplayIndex))
        {
            if (x >= left && x < left + column.Width) return column.Index;
            left += column.Width;
        }
        return -1;
    }

    #endregion

    #region Mouse: clicks, hyperlinks, context menus, tooltips

    // Mono's HitTest refuses points left of or above the list, which a captured mouse reports.
    OLVListItem ItemAt(Point p) => p.X < 0 || p.Y < 0 ? null : (HitTest(p).Item ?? GetItemAt(p.X, p.Y)) as OLVListItem;

    T MakeClickArgs<T>(Point p, int clicks) where T : CellClickEventArgs, new()
    {
        var item = ItemAt(p);
        int columnIndex = item != null ? ColumnIndexAt(p.X, item.Bounds.X) : -1;
        return new T
        {
            Item = item, Model = item?.RowObject, RowIndex = item?.Index ?? -1,
            ColumnIndex = columnIndex, Column = GetColumn(columnIndex), ClickCount = clicks, Location = p,
        };
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        base.OnMouseClick(e);
        if (e.Button == MouseButtons.Left) HandleCellClick(e.Location, 1);
    }

    protected override void OnMouseDoubleClick(MouseEventArgs e)
    {
        base.OnMouseDoubleClick(e);
        if (e.Button == MouseButtons.Left) HandleCellClick(e.Location, 2);
    }

    void HandleCellClick(Point p, int clicks)
    {
        var args = MakeClickArgs<CellClickEventArgs>(p, clicks);
        if (args.Item != null && HandleClickBeforeCellClick(args)) return;
        CellClick?.Invoke(this, args);
        if (args.Handled || args.Item == null || args.Column == null) return;
        if (UseHyperlinks && args.Column.Hyperlink && clicks == 1) ClickHyperlink(args);
    }

    /// <summary>Lets a subclass take a click first (the tree's expand glyph); true stops it.</summary>
    internal virtual bool HandleClickBeforeCellClick(CellClickEventArgs args) => false;

    void ClickHyperlink(CellClickEventArgs click)
    {
        var text = click.Item.GetSubItem(click.ColumnIndex)?.Text;
        var isLink = new IsHyperlinkEventArgs { Model = click.Model, Column = click.Column, Text = text, Url = text };
        IsHyperlink?.Invoke(this, isLink);
        if (string.IsNullOrEmpty(isLink.Url)) return;
        var args = new HyperlinkClickedEventArgs
        {
            Item = click.Item, Model = click.Model, RowIndex = click.RowIndex, Column = click.Column,
            ColumnIndex = click.ColumnIndex, ClickCount = click.ClickCount, Location = click.Location, Url = isLink.Url,
        };
        HyperlinkClicked?.Invoke(this, args);
        if (args.Handled) return;
        try { Process.Start(new ProcessStartInfo(args.Url) { UseShellExecute = true }); }
        catch (System.ComponentModel.Win32Exception) { } // nothing on this machine opens the link
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        if (e.Button != MouseButtons.Right) return;
        var args = MakeClickArgs<CellRightClickEventArgs>(e.Location, 1);
        if (args.Item != null && !args.Item.Selected)
        {
            SelectedIndices.Clear();
            args.Item.Selected = true;
        }
        CellRightClick?.Invoke(this, args);
        if (selectionPending) BeginInvoke(new Action(RaiseSelectionChangedIfChanged));
        if (!args.Handled) args.MenuStrip?.Show(this, e.Location);
    }

    protected override void WndProc(ref Message m)
    {
        // Windows sends the header's right-click to the list as a context-menu message.
        if (m.Msg == WM_CONTEXTMENU && headerControl == null && m.WParam != Handle)
        {
            var p = PointToClient(Cursor.Position);
            if (ShowHeaderMenu(p.X, Cursor.Position)) return;
        }
        base.WndProc(ref m);
        if (m.Msg == WM_PAINT && itemControl == null && rows.Count == 0)
        {
            using var g = CreateGraphics();
            DrawEmptyListMsg(g, HeaderStyle == ColumnHeaderStyle.None ? 0 : Font.Height + 10);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        var item = ItemAt(e.Location);
        int hot = item?.Index ?? -1;
        HotPoint = e.Location;
        if (hot != HotRowIndex)
        {
            HotRowIndex = hot;
            if (UseHotItem || this is TreeListView) Invalidate();
        }
        if (CellToolTipShowing == null) return;
        var cell = (item, item != null ? ColumnIndexAt(e.X, item.Bounds.X) : -1);
        if (cell == tipCell) return;
        tipCell = cell;
        cellToolTip ??= new ToolTip();
        cellToolTip.Hide(this);
        if (item == null || cell.Item2 < 0) return;
        var args = new ToolTipShowingEventArgs { Model = item.RowObject, Column = GetColumn(cell.Item2) };
        CellToolTipShowing(this, args);
        if (!string.IsNullOrEmpty(args.Text)) cellToolTip.Show(args.Text, this, e.X + 12, e.Y + 18, 8000);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        HotRowIndex = -1;
        tipCell = default;
        cellToolTip?.Hide(this);
    }

    /// <summary>Header right-click: sort, filter and column-choice menu for the column under x.</summary>
    bool ShowHeaderMenu(int x, Point screen)
    {
        if (!ShowCommandMenuOnRightClick && !SelectColumnsOnRightClick) return false;
        int index = ColumnIndexAt(x, headerControl == null ? -GetHorizontalOffset() : 0);
        var column = GetColumn(index);
        var menu = new ContextMenuStrip();
        if (ShowCommandMenuOnRightClick && column != null)
        {
            if (column.Sortable)
            {
                menu.Items.Add($"Sort ascending by '{column.Text}'", null, (s, e) => Sort(column, SortOrder.Ascending));
                menu.Items.Add($"Sort descending by '{column.Text}'", null, (s, e) => Sort(column, SortOrder.Descending));
            }
            FilterMenuBuildStrategy?.MakeFilterMenu(menu, this, column);
            if (AllKnownColumns().Any(c => c.ValuesChosenForFiltering.Count > 0))
                menu.Items.Add("Clear all filtering", null, (s, e) => ResetColumnFiltering());
        }
        if (SelectColumnsOnRightClick && SelectColumnsOnRightClickBehaviour != ColumnSelectBehaviour.None)
        {
            var hideable = AllKnownColumns().Where(c => c.Hideable).ToList();
            if (hideable.Count > 0 && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
            foreach (var c in hideable)
            {
                var choice = new ToolStripMenuItem(c.Text) { Checked = c.IsVisible, CheckOnClick = true };
                choice.CheckedChanged += (s, e) => c.IsVisible = choice.Checked;
                menu.Items.Add(choice);
            }
        }
        if (menu.Items.Count == 0) return false;
        menu.Show(screen);
        return true;
    }

    int GetHorizontalOffset() => Items.Count > 0 ? -Items[0].Bounds.X : 0;

    #endregion

    #region Cell editing

    /// <summary>Puts an editor over the cell; CellEditStarting may replace it or cancel.</summary>
    public virtual void StartCellEdit(OLVListItem item, int subItemIndex)
    {
        // Editing starts only through this call here. The library also starts an edit from clicks
        // or F2, as its CellEditActivation setting says.
        var column = GetColumn(subItemIndex);
        if (item == null || column == null) return;
        CancelCellEdit();
        var value = column.GetValue(item.RowObject);
        var bounds = CalculateCellBounds(item, subItemIndex);
        // The editor is always a TextBox here unless a CellEditStarting handler swaps it. The
        // library picks an editor by the value's type from its editor registry, such as a
        // NumericUpDown for numbers or a CheckBox for bools.
        var args = new CellEditEventArgs
        {
            RowObject = item.RowObject, Column = column, ListViewItem = item, SubItemIndex = subItemIndex,
            CellBounds = bounds, Value = value,
            Control = new TextBox { Bounds = bounds, Text = item.GetSubItem(subItemIndex)?.Text ?? "" },
        };
        CellEditStarting?.Invoke(this, args);
        if (args.Cancel || args.Control == null) return;
        editArgs = args;
        editor = args.Control;
        Controls.Add(editor);
        editor.BringToFront();
        editor.KeyDown += EditorKeyDown;
        editor.Leave += (s, e) => FinishCellEdit(false);
        editor.Focus();
    }

    void EditorKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter) { e.Handled = true; FinishCellEdit(false); }
        else if (e.KeyCode == Keys.Escape) { e.Handled = true; FinishCellEdit(true); }
    }

    static object ValueOf(Control control) => control switch
    {
        NumericUpDown n => n.Value,
        ComboBox c => c.SelectedItem ?? c.Text,
        TextBoxBase t => t.Text,
        _ => control.GetType().GetProperty("Value")?.GetValue(control, null) ?? control.Text,
    };

    void FinishCellEdit(bool cancel)
    {
        var args = editArgs;
        var control = editor;
        if (args == null) return;
        editArgs = null;
        editor = null;
        args.NewValue = ValueOf(control);
        args.Cancel = cancel;
        // The handlers put the value into the model and the cell themselves.
        CellEditFinishing?.Invoke(this, args);
        // Nothing is written back to the model after these events here. The library puts NewValue
        // into the model through the column's aspect after CellEditFinishing, unless Cancel is
        // set.
        Controls.Remove(control);
        CellEditFinished?.Invoke(this, args);
        Focus();
    }

    void CancelCellEdit()
    {
        if (editArgs != null) FinishCellEdit(true);
    }

    #endregion

    #region Drag and drop of models

    sealed class ModelDragData
    {
        public ObjectListView Source;
        public IList Models;
    }

    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        base.OnItemDrag(e);
        if (!IsSimpleDragSource || SelectedIndices.Count == 0) return;
        // Only the models go into the data object here. The library's drag source also puts the
        // dragged rows on it as text and HTML, so other programs can take the drop.
        DoDragDrop(new DataObject(typeof(ModelDragData).FullName, new ModelDragData { Source = this, Models = SelectedObjects }),
            DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
    }

    ModelDropEventArgs MakeDropArgs(DragEventArgs e)
    {
        if (e.Data?.GetData(typeof(ModelDragData).FullName) is not ModelDragData data) return null;
        var item = ItemAt(PointToClient(new Point(e.X, e.Y)));
        return new ModelDropEventArgs
        {
            SourceModels = data.Models, SourceListView = data.Source,
            TargetModel = item?.RowObject, DropSink = dropSink, Effect = DragDropEffects.None,
        };
    }

    readonly SimpleDropSink dropSink = new();

    protected override void OnDragEnter(DragEventArgs e)
    {
        base.OnDragEnter(e);
        OnDragOver(e);
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        var args = IsSimpleDropSink ? MakeDropArgs(e) : null;
        if (args == null) return;
        ModelCanDrop?.Invoke(this, args);
        e.Effect = args.Effect;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        var args = IsSimpleDropSink ? MakeDropArgs(e) : null;
        if (args == null) return;
        ModelCanDrop?.Invoke(this, args);
        if (args.Effect == DragDropEffects.None) return;
        ModelDropped?.Invoke(this, args);
    }

    #endregion

    #region Column state

    /// <summary>Column order, widths, visibility and sort as text (one line a column).</summary>
    public byte[] SaveState()
    {
        // Column state is saved as UTF-8 text lines here. The library instead serialises a state
        // object with BinaryFormatter, so state saved by one cannot be restored by the other.
        var all = AllKnownColumns().ToList();
        var sb = new StringBuilder();
        sb.AppendLine($"OLVState 1 {all.IndexOf(PrimarySortColumn)} {(int)PrimarySortOrder}");
        foreach (var column in all)
            sb.AppendLine($"{(column.IsVisible ? 1 : 0)} {column.DisplayIndex} {column.Width}");
        return Encoding.UTF8.GetBytes(sb.ToString());
    }

    public bool RestoreState(byte[] state)
    {
        var lines = Encoding.UTF8.GetString(state).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        var head = lines.Length > 0 ? lines[0].Split(' ') : new string[0];
        var all = AllKnownColumns().ToList();
        // A state that does not fit this list throws FormatException here, and a restore that gets
        // this far always returns true. The library's RestoreState returns false when the state
        // cannot be read or its column count differs.
        if (head.Length != 4 || head[0] != "OLVState" || lines.Length - 1 != all.Count)
            throw new FormatException("Not a column state of this list.");
        var cells = lines.Skip(1).Select(l => l.Split(' ').Select(int.Parse).ToArray()).ToList();
        BeginUpdate();
        for (int i = 0; i < all.Count; i++) all[i].IsVisible = cells[i][0] == 1;
        RebuildColumns();
        for (int i = 0; i < all.Count; i++)
        {
            if (!all[i].IsVisible) continue;
            all[i].Width = cells[i][2];
            if (cells[i][1] < Columns.Count) all[i].DisplayIndex = cells[i][1];
        }
        int sortIndex = int.Parse(head[2]);
        if (sortIndex >= 0 && sortIndex < all.Count)
        {
            PrimarySortColumn = all[sortIndex];
            PrimarySortOrder = (SortOrder)int.Parse(head[3]);
            BuildList();
        }
        EndUpdate();
        return true;
    }

    #endregion

    #region ISupportInitialize

    public void BeginInit() { }

    public void EndInit()
    {
        if (AllKnownColumns().Any(c => !c.IsVisible && c.ListView == this)) RebuildColumns();
        ApplyRowHeight();
    }

    #endregion
}
