/*
 * Shows market trade rows as an expandable tree list inside a docking pane, bound to a view model
 * that the presenter owns. The constructor wires the tree getters, the event handlers and the data
 * bindings; the view model then pushes each new root list through the RootNodes property, which
 * rebuilds and re-sorts the tree. Row icons are resolved while the tree paints, and misses are
 * sent to the presenter; a later TreeNodeUpdated event clears the cached index so the row is
 * looked up again. The search box feeds a timer-delayed text filter, and each button keeps itself
 * disabled while its presenter task runs.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using BrightIdeasSoftware;
using EsiSharp;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Tools;

/// <summary>
/// Region, station, item type and daily statistics rows of the stored station trades, as the
/// MarketAnalyzerPresenter builds them.
/// </summary>
public partial class MarketAnalyzerPane : DockContent
{
    private readonly MarketAnalyzerPresenter _presenter;
    private readonly MarketAnalyzerViewModel _vm;
    private readonly ImageList.ImageCollection _icons;
    /// <summary>
    /// Icon files on disk are looked up here as "&lt;TypeId&gt;_64.png".
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
    private List<MarketAnalyzerTreeNode> _rootNodes;
    /// <summary>
    /// Nodes already handed to the presenter for a download. Nothing in this class removes them, so
    /// a node is signalled at most once for the life of the pane.
    /// </summary>
    private readonly HashSet<MarketAnalyzerTreeNode> _missingIconSignalled = [];

    /// <summary>
    /// Runs InitializeComponent; the presenter constructor chains to it so that every control
    /// exists before it is touched.
    /// </summary>
    private MarketAnalyzerPane()
    {
        InitializeComponent();
    }

    internal MarketAnalyzerPane(MarketAnalyzerPresenter presenter) : this()
    {
        _presenter = presenter;
        _vm = presenter.ViewModel;
        _icons = _vm.SmallIcons.Images;

        // The security column is shown first and the name second, whatever order the designer gave
        // the columns.
        olvSecurityColumn.DisplayIndex = 0;
        olvNameColumn.DisplayIndex = 1;

        // Both getters cast without a check, so every root and child handed to the tree must be a
        // MarketAnalyzerTreeNode.
        marketTradesTreeView.CanExpandGetter = x => (x as MarketAnalyzerTreeNode)!.HasChildren;
        marketTradesTreeView.ChildrenGetter = x => (x as MarketAnalyzerTreeNode)!.Children;

        // The icon is looked up on the node, then in the shared image list by TypeId, then on
        // disk; a missing file is handed to the presenter to download.
        olvNameColumn.ImageGetter = rowObject =>
        {
            // A node with TypeId 0 gets no icon.
            if (rowObject is not MarketAnalyzerTreeNode node || node.TypeId == 0) return null;
            // IconIndex caches the image list index on the node; a value of 0 or more skips every
            // lookup below.
            if (node.IconIndex >= 0) return node.IconIndex;

            var index = _icons.IndexOfKey(node.TypeId.ToString());
            if (index >= 0)
            {
                node.IconIndex = index;
                return index;
            }

            var iconPath = IconTypesPath + node.TypeId.ToString() + "_64.png";
            if (File.Exists(iconPath))
            {
                // The image list is keyed by the TypeId text, so the new index is read back by
                // that key after adding.
                _icons.Add(node.TypeId.ToString(), Image.FromFile(iconPath));
                node.IconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                return node.IconIndex;
            }

            // Each node is signalled once, so repaints don't queue it again.
            if (_missingIconSignalled.Add(node))
            {
                _presenter.SignalMissingIcon(node);
            }
            return null;
        };

        SetStyle(StyleManager.Get.CurrentStyleTable);

        marketTradesTreeView.Expanded += TreeListView_Expanded;
        marketTradesTreeView.CellClick += TreeView_CellClick;
        marketTradesTreeView.FormatCell += TreeView_FormatCell;
        // FormatCell is raised only while UseCellFormatEvents is on.
        marketTradesTreeView.UseCellFormatEvents = true;
        searchBox.TextChanged += SearchBox_TextChanged;
        searchTimer.Tick += SearchTimer_Tick;

        _vm.TreeNodeUpdated += Vm_TreeNodeUpdated;
        // The name column carries the expand glyphs and the indent of child rows.
        marketTradesTreeView.SetPrimaryTreeColumn(olvNameColumn);
        // Bound last, so the first list pushed into RootNodes meets the getters and handlers set
        // above.
        BindModel(_vm);
    }

    private void Vm_TreeNodeUpdated(MarketAnalyzerTreeNode node)
    {
        // Raised from a pool thread once an icon is downloaded.
        if (InvokeRequired)
        {
            BeginInvoke(() => Vm_TreeNodeUpdated(node));
            return;
        }
        // Clearing the cached index makes the ImageGetter search again on the refresh below, when
        // it can find the downloaded file on disk.
        node.IconIndex = -1;
        marketTradesTreeView.RefreshObject(node);
    }

    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;
        style.TreeListViewStyle(marketTradesTreeView, false);

        style.Button(refreshButton);
        style.Button(importA4EStatsButton);
        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.InputField(searchBox);
    }

    private void BindModel(MarketAnalyzerViewModel vm)
    {
        marketTradesTreeView.Bind("EmptyListMsg", vm, "EmptyListMessage", true, null, null, false);
        marketTradesTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
        // RootNodes is bound to MarketTrades, so a new list from the view model goes through the
        // setter below.
        this.Bind("RootNodes", vm, "MarketTrades", true, null, null, false);

        lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
        expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
    }

    /// <summary>
    /// Hidden from designer serialization, so the designer never writes a value for it.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketAnalyzerTreeNode> RootNodes
    {
        get => _rootNodes;
        set
        {
            // Only a new list rebuilds the tree.
            if (ReferenceEquals(value, _rootNodes)) return;
            marketTradesTreeView.BeginUpdate();
            // Selection and expansion are cleared only when rows exist, before the old roots are
            // swapped out.
            if (marketTradesTreeView.Items.Count > 0)
            {
                marketTradesTreeView.SelectedIndex = -1;
                marketTradesTreeView.CollapseAll();
            }

            _rootNodes = value;
            // Column filters set on the old rows are dropped along with them.
            marketTradesTreeView.ResetColumnFiltering();
            marketTradesTreeView.Roots = value;
            // Rows are sorted by name, latest date first among a type's days.
            marketTradesTreeView.Sort(olvNameColumn, SortOrder.Ascending);
            marketTradesTreeView.SecondarySortOrder = SortOrder.Descending;
            marketTradesTreeView.SecondarySortColumn = olvDateColumn;
            marketTradesTreeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            marketTradesTreeView.EndUpdate();
        }
    }

    private void TreeView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Model is not MarketAnalyzerTreeNode node) return;
        // Only the security cell is tinted, with the node's own colour, and only when the node has
        // a security group.
        if (e.Column == olvSecurityColumn && node.SecurityGroup is not null) e.SubItem.ForeColor = node.SecurityColor;
    }

    private void TreeView_CellClick(object sender, CellClickEventArgs e)
    {
        // A single click toggles the clicked row.
        if (e.ClickCount > 1 || e.Model is null) return;
        if (marketTradesTreeView.IsExpanded(e.Model))
            marketTradesTreeView.Collapse(e.Model);
        else
            marketTradesTreeView.Expand(e.Model);
    }

    private void TreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
    {
        // Child rows can hold wider content, so the columns are refitted; the fill column is then
        // sized to its header only.
        marketTradesTreeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
    }

    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        // Typing restarts the timer, so the filter is built once typing pauses.
        searchTimer.Stop();
        // An empty or blank box drops the filter at once, without waiting for the timer.
        if (string.IsNullOrWhiteSpace(searchBox.Text))
        {
            marketTradesTreeView.AdditionalFilter = null;
            return;
        }
        searchTimer.Start();
    }

    private void SearchTimer_Tick(object sender, EventArgs e)
    {
        searchTimer.Stop();
        // Every branch is expanded before the filter is set, so matching child rows can be laid
        // out as well as roots.
        marketTradesTreeView.ExpandAll();
        marketTradesTreeView.AdditionalFilter = TextMatchFilter.Contains(marketTradesTreeView, searchBox.Text);
    }

    private async void RefreshButton_Click(object sender, EventArgs e)
    {
        // Repeats the refresh each time the user picks Retry in the error box; success or any
        // other answer leaves the loop.
        while (true)
        {
            try
            {
                // The finally block runs only after the retry box closes, so the button stays
                // disabled while the box is open and is re-enabled between attempts.
                refreshButton.Enabled = false;
                await _presenter.RefreshView();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                refreshButton.Enabled = true;
            }
        }
    }

    private async void ImportA4EStatsButton_Click(object sender, EventArgs e)
    {
        try
        {
            // Stays disabled until both the import and the refresh end, even when one of them
            // throws.
            importA4EStatsButton.Enabled = false;
            await _presenter.ImportA4EStatsFiles();
            // The imported rows show once the tree is built again.
            await _presenter.RefreshView();
        }
        finally
        {
            importA4EStatsButton.Enabled = true;
        }
    }
}
