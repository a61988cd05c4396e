// Stand-in for the ObjectListView library (BrightIdeasSoftware): a list whose rows form a tree of models.
using System.Collections;

namespace BrightIdeasSoftware;

/// <summary>Rows are the roots and the children of expanded branches; the first column draws the tree.</summary>
public class TreeListView : ObjectListView
{
    public delegate bool CanExpandGetterDelegate(object model);
    public delegate IEnumerable ChildrenGetterDelegate(object model);

    const int LevelWidth = 16;

    readonly List<object> roots = new();
    readonly HashSet<object> expanded = new();
    readonly Dictionary<object, List<object>> children = new();
    readonly Dictionary<object, object> parents = new();
    readonly Dictionary<object, int> levels = new();
    HashSet<object> shownWhenFiltered;
    TreeRenderer treeRenderer;

    public CanExpandGetterDelegate CanExpandGetter { get; set; }
    public ChildrenGetterDelegate ChildrenGetter { get; set; }

    /// <summary>
    /// Only Expanded and Collapsed are raised in this stub, after the branch has changed. The
    /// library's TreeListView first raises the cancellable Expanding and Collapsing events.
    /// </summary>
    public event EventHandler<TreeBranchExpandedEventArgs> Expanded;
    public event EventHandler<TreeBranchCollapsedEventArgs> Collapsed;

    /// <summary>Draws the first column; null puts back a plain TreeRenderer.</summary>
    public TreeRenderer TreeColumnRenderer
    {
        get => treeRenderer ??= new TreeRenderer();
        set
        {
            treeRenderer = value;
            Invalidate();
        }
    }

    public IEnumerable Roots
    {
        get => roots;
        set => SetObjects(value);
    }

    public override void SetObjects(IEnumerable collection)
    {
        roots.Clear();
        if (collection != null) roots.AddRange(collection.Cast<object>());
        children.Clear();
        parents.Clear();
        BuildList();
    }

    public override void AddObjects(ICollection modelObjects)
    {
        roots.AddRange(modelObjects.Cast<object>());
        BuildList();
    }

    public override void RemoveObjects(ICollection modelObjects)
    {
        foreach (var model in modelObjects.Cast<object>().ToList())
        {
            roots.Remove(model);
            if (parents.TryGetValue(model, out var parent) && children.TryGetValue(parent, out var siblings)) siblings.Remove(model);
        }
        BuildList();
    }

    /// <summary>Known models read their children again; unknown ones become roots.</summary>
    public override void UpdateObjects(ICollection modelObjects)
    {
        foreach (var model in modelObjects)
        {
            if (roots.Contains(model) || parents.ContainsKey(model)) children.Remove(model);
            else roots.Add(model);
        }
        BuildList();
    }

    /// <summary>Reads the models' cells and children again.</summary>
    public override void RefreshObjects(IList modelObjects)
    {
        bool rebuild = false;
        foreach (var model in modelObjects)
        {
            if (model == null) continue;
            children.Remove(model);
            rebuild |= expanded.Contains(model);
        }
        if (rebuild) BuildList();
        else base.RefreshObjects(modelObjects);
    }

    public override IEnumerable FilteredObjects => rows.ToList();

    internal override IEnumerable<object> ObjectsForClustering() => AllModels(roots);

    IEnumerable<object> AllModels(IEnumerable<object> models)
    {
        foreach (var model in models)
        {
            yield return model;
            foreach (var child in AllModels(ChildrenOf(model))) yield return child;
        }
    }

    internal bool CanExpand(object model) => model != null && CanExpandGetter != null && CanExpandGetter(model);

    public IEnumerable GetChildren(object model) => ChildrenOf(model);

    List<object> ChildrenOf(object model)
    {
        if (children.TryGetValue(model, out var list)) return list;
        list = new List<object>();
        if (ChildrenGetter != null && CanExpand(model) && ChildrenGetter(model) is IEnumerable got)
        {
            foreach (var child in got)
            {
                list.Add(child);
                parents[child] = model;
            }
        }
        children[model] = list;
        return list;
    }

    /// <summary>The parent of a model whose branch has been read; null for roots.</summary>
    public object GetParent(object model) => model != null && parents.TryGetValue(model, out var parent) ? parent : null;

    public bool IsExpanded(object model) => model != null && expanded.Contains(model);

    internal int LevelOf(object model) => model != null && levels.TryGetValue(model, out int level) ? level : 0;

    public void Expand(object model)
    {
        if (!CanExpand(model) || !expanded.Add(model)) return;
        int index = IndexOf(model);
        if (index >= 0)
        {
            var branch = new List<object>();
            AddBranch(ChildrenOf(model), LevelOf(model) + 1, branch);
            BeginUpdate();
            rows.InsertRange(index + 1, branch);
            for (int i = 0; i < branch.Count; i++) Items.Insert(index + 1 + i, MakeItem(branch[i]));
            IndexRows();
            EndUpdate();
        }
        Expanded?.Invoke(this, new TreeBranchExpandedEventArgs { Model = model });
    }

    public void Collapse(object model)
    {
        if (model == null || !expanded.Remove(model)) return;
        int index = IndexOf(model);
        if (index >= 0)
        {
            int level = LevelOf(model), end = index + 1;
            while (end < rows.Count && LevelOf(rows[end]) > level) end++;
            BeginUpdate();
            for (int i = end - 1; i > index; i--) Items.RemoveAt(i);
            rows.RemoveRange(index + 1, end - index - 1);
            IndexRows();
            EndUpdate();
        }
        Collapsed?.Invoke(this, new TreeBranchCollapsedEventArgs { Model = model });
    }

    public void ExpandAll()
    {
        foreach (var model in AllModels(roots).ToList())
            if (CanExpand(model)) expanded.Add(model);
        BuildList();
    }

    public void CollapseAll()
    {
        expanded.Clear();
        BuildList();
    }

    /// <summary>With a filter, a model shows when it passes or a descendant does. Parents are tested before children.</summary>
    protected override List<object> BuildRows()
    {
        levels.Clear();
        shownWhenFiltered = null;
        if (UseFiltering && ModelFilter != null)
        {
            shownWhenFiltered = new HashSet<object>();
            foreach (var root in roots) MarkShown(root);
        }
        var list = new List<object>();
        AddBranch(roots, 0, list);
        return list;
    }

    bool MarkShown(object model)
    {
        bool shown = ModelFilter.Filter(model);
        foreach (var child in ChildrenOf(model)) shown |= MarkShown(child);
        if (shown) shownWhenFiltered.Add(model);
        return shown;
    }

    void AddBranch(IEnumerable<object> models, int level, List<object> list)
    {
        var shown = models.Where(m => shownWhenFiltered == null || shownWhenFiltered.Contains(m)).ToList();
        SortModels(shown);
        foreach (var model in shown)
        {
            list.Add(model);
            levels[model] = level;
            if (IsExpanded(model)) AddBranch(ChildrenOf(model), level + 1, list);
        }
    }

    internal override int CellIndent(OLVListItem item, OLVColumn column) =>
        column.Index == 0 ? (LevelOf(item.RowObject) + 1) * LevelWidth : 0;

    internal override BaseRenderer GetDefaultRenderer(OLVColumn column) =>
        column != null && column.Index == 0 ? TreeColumnRenderer : base.GetDefaultRenderer(column);

    /// <summary>A click on the expand glyph opens or closes the branch and goes no further.</summary>
    internal override bool HandleClickBeforeCellClick(CellClickEventArgs args)
    {
        if (args.ColumnIndex != 0 || !CanExpand(args.Model) || args.ClickCount > 1) return false;
        var glyph = GlyphBounds(args.Item);
        if (args.Location.X < glyph.Left || args.Location.X >= glyph.Right) return false;
        if (IsExpanded(args.Model)) Collapse(args.Model);
        else Expand(args.Model);
        return true;
    }

    internal Rectangle GlyphBounds(OLVListItem item)
    {
        var cell = CalculateCellBounds(item, 0);
        return new Rectangle(cell.X + LevelOf(item.RowObject) * LevelWidth, cell.Y, LevelWidth, cell.Height);
    }

    /// <summary>Draws the tree column: indent, expand glyph, image and text.</summary>
    public class TreeRenderer : HighlightTextRenderer
    {
        public bool IsShowLines { get; set; } = true;
        public bool UseTriangles { get; set; }

        public TreeListView TreeListView => ListView as TreeListView;

        /// <summary>The mouse is over this row's expand glyph.</summary>
        public bool IsExpansionHot
        {
            get
            {
                var tree = TreeListView;
                if (tree == null || ListItem == null || ListItem.Index != tree.HotRowIndex) return false;
                var glyph = tree.GlyphBounds(ListItem);
                return tree.HotPoint.X >= glyph.Left && tree.HotPoint.X < glyph.Right;
            }
        }

        public override void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);
            var tree = TreeListView;
            var model = RowObject;
            int level = tree?.LevelOf(model) ?? 0;
            var glyph = new Rectangle(r.X + level * LevelWidth, r.Y, LevelWidth, r.Height);
            if (IsShowLines && level > 0)
            {
                // The line pen is fixed to a dotted ControlDark pen here. The library's
                // TreeRenderer draws these lines with its settable LinePen.
                using var pen = new Pen(SystemColors.ControlDark) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot };
                g.DrawLine(pen, glyph.Left - LevelWidth / 2, r.Top, glyph.Left - LevelWidth / 2, r.Top + r.Height / 2);
                g.DrawLine(pen, glyph.Left - LevelWidth / 2, r.Top + r.Height / 2, glyph.Left + LevelWidth / 2 - 4, r.Top + r.Height / 2);
            }
            if (tree != null && tree.CanExpand(model)) DrawExpansionGlyph(g, glyph, tree.IsExpanded(model));
            int indent = (level + 1) * LevelWidth;
            r.X += indent;
            r.Width -= indent;
            int width = DrawImage(g, r, OLVSubItem?.ImageSelector);
            r.X += width;
            r.Width -= width;
            DrawText(g, r, OLVSubItem?.Text);
        }

        protected virtual void DrawExpansionGlyph(Graphics g, Rectangle r, bool isExpanded) => DrawExpansionGlyphStyled(g, r, isExpanded);

        /// <summary>A triangle (UseTriangles) or a boxed plus/minus in the middle of r.</summary>
        protected virtual void DrawExpansionGlyphStyled(Graphics g, Rectangle r, bool isExpanded)
        {
            int x = r.X + r.Width / 2, y = r.Y + r.Height / 2;
            var color = GetForegroundColor();
            if (UseTriangles)
            {
                using var brush = new SolidBrush(color);
                var points = isExpanded
                    ? new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) }
                    : new[] { new Point(x - 2, y - 4), new Point(x - 2, y + 4), new Point(x + 3, y) };
                g.FillPolygon(brush, points);
                return;
            }
            using var pen = new Pen(color);
            g.DrawRectangle(pen, x - 4, y - 4, 8, 8);
            g.DrawLine(pen, x - 2, y, x + 2, y);
            if (!isExpanded) g.DrawLine(pen, x, y - 2, x, y + 2);
        }
    }

    /// <summary>A branch of the tree.</summary>
    public class TreeNode
    {
    }
}

/// <summary>The source of a tree's roots and children.</summary>
public class DefaultTreeDataSource
{
}
