/*
 * Shows a dockable pane with a filterable tree of market trade nodes taken from a presenter's view
 * model, plus buttons that run the presenter's import, export, migration and refresh work. The
 * constructor wires columns, the icon lookup and events. OnShown then binds the view model, and
 * its MarketTrades binding pushes each new list through RootNodes into SetRoots, which rebuilds
 * the tree. Search text is debounced by a timer into a text filter, single clicks toggle rows, and
 * the format events draw row borders and the Sec colour. Each async button handler disables its
 * button, awaits one presenter call, and offers a retry when an EsiException is thrown.
 */
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using BrightIdeasSoftware;
using EsiSharp;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Tools;

public class MarketTradesImportPane : DockContent
{
    /// <summary>
    /// Runs the long operations behind the buttons and is told about nodes whose icon file is
    /// missing.
    /// </summary>
    private readonly MarketTradesImportPresenter _presenter;
    /// <summary>
    /// Source of every binding and of TreeNodeUpdated; the export handler also writes the picker
    /// dates into it.
    /// </summary>
    private readonly MarketTradesImportViewModel _vm;
    /// <summary>
    /// The image collection of the view model's SmallIcons list, which BindModel also binds as the
    /// tree's SmallImageList. An icon added here is found by TypeId key for every later node of
    /// that type.
    /// </summary>
    private readonly ImageList.ImageCollection _icons;
    /// <summary>
    /// Static, so it is built once from the data folder that AppState reports when the class is
    /// first used.
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
    private readonly Image _headerChecked = Properties.Resources.Checked;
    private MarketTradesTreeNode? selectedItem;
    /// <summary>
    /// Tab pages that have been selected at least once, filled by TabHost_Selected.
    /// </summary>
    private HashSet<TabPage> _tabInitialized = [];

    /// <summary>
    /// The list last given to SetRoots, kept so that a second assignment of the same instance can
    /// be detected by reference.
    /// </summary>
    private List<MarketTradesTreeNode>? _rootNodes;
    /// <summary>
    /// The three decorations are single shared instances that FormatRow assigns to every row, so no
    /// pen is created per repaint.
    /// </summary>
    private RowBorderDecoration _rootExpandedBorder = new()
    {
        BorderPen = new Pen(Color.Teal),
        BoundsPadding = Size.Empty,
        CornerRounding = 0.0f,
        FillBrush = null,
    };
    private RowBorderDecoration _rootBorder = new()
    {
        BorderPen = new Pen(Color.FromArgb(42, 52, 42)),
        BoundsPadding = Size.Empty,
        CornerRounding = 0.0f,
        FillBrush = null,
    };
    /// <summary>
    /// The -1 horizontal padding narrows the child-row border, as opposed to the zero padding of
    /// the two root borders.
    /// </summary>
    private RowBorderDecoration _rowBorder = new()
    {
        BorderPen = new Pen(Color.FromArgb(32, 32, 32)),
        BoundsPadding = new Size(-1, 0),
        CornerRounding = 0.0f,
        FillBrush = null,
    };

    /// <summary>
    /// True until the first single cell click, which TreeView_CellClick swallows before clearing
    /// it.
    /// </summary>
    private bool _first = true;
    private bool _editing;

    /// <summary>
    /// Builds the controls only; the presenter, view model and icon fields stay unset until the
    /// internal constructor assigns them.
    /// </summary>
    private MarketTradesImportPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// This chains to the parameterless constructor so InitializeComponent runs before any control
    /// is used.
    /// </summary>
    internal MarketTradesImportPane(MarketTradesImportPresenter presenter) : this()
    {
        // The view model and the icon collection both come from the presenter, so the pane,
        // presenter and view model share one state.
        _presenter = presenter;
        _vm = presenter.ViewModel;
        _icons = _vm.SmallIcons.Images;

        // Name stays the primary tree column, but Sec is displayed first.
        olvSecurityColumn.DisplayIndex = 0;
        olvNameColumn.DisplayIndex = 1;

        // Both getters use a non-null cast, so every model in the tree must be a
        // MarketTradesTreeNode.
        marketTradesTreeView.CanExpandGetter = x => (x as MarketTradesTreeNode)!.HasChildren;
        marketTradesTreeView.ChildrenGetter = x => (x as MarketTradesTreeNode)!.Children;

        // The icon lookup goes from cheapest to dearest: the index cached on the node, then the
        // shared image list by TypeId key (another node of the same type may have loaded it), then
        // the file on disk.
        olvNameColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not MarketTradesTreeNode node) return null;
            if (!node.HasIcon) return null;
            // A non-negative cached index is returned with no lookup at all.
            if (node.IconIndex >= 0) return node.IconIndex;

            var index = _icons.IndexOfKey(node.TypeId.ToString());
            if (index >= 0)
            {
                node.IconIndex = index;
                return index;
            }

            // For example, TypeId 34 loads DataFolder + "Media\Types\34_64.png". DataFolder must
            // end with a path separator.
            var iconPath = IconTypesPath + node.TypeId.ToString() + "_64.png";
            if (File.Exists(iconPath))
            {
                // The image is stored under the TypeId text, the same key the IndexOfKey lookup
                // above uses. Image.FromFile keeps the file open for as long as the image lives.
                _icons.Add(node.TypeId.ToString(), Image.FromFile(iconPath));
                // The index is read back by key instead of being assumed to be the last position.
                node.IconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                return node.IconIndex;
            }

            // Returning null after this means no image is drawn for the row.
            _presenter.SignalMissingIcon(node);
            // Clearing HasIcon stops later repaints from checking the disk and signalling the
            // presenter again for this node.
            node.HasIcon = false;
            return null;
        };
        // The style table current at construction is applied once here; only this call is shown
        // restyling the pane.
        SetStyle(StyleManager.Get.CurrentStyleTable);

        // Register Events
        marketTradesTreeView.Expanded += TreeListView_Expanded;
        marketTradesTreeView.Collapsed += OpportunitiesTreeView_Collapsed;

        // Search and filter
        searchActiveBox.TextChanged += SearchBox_TextChanged;
        searchActiveBox.KeyDown += SearchBox_KeyDown;
        marketTradesTreeView.CellClick += TreeView_CellClick;
        marketTradesTreeView.ItemActivate += OpportunitiesTreeView_ItemActivate;
        marketTradesTreeView.FormatRow += OpportunitiesTreeView_FormatRow;
        marketTradesTreeView.FormatCell += OpportunitiesTreeView_FormatCell;
        // Cell format events are switched on for the whole view here; FormatRow also turns them on
        // per row for nodes with a security group.
        marketTradesTreeView.UseCellFormatEvents = true;
        marketTradesTreeView.SelectionChanged += OpportunitiesTreeView_SelectionChanged;
        marketTradesTreeView.CellRightClick += LedgerTreeListView_CellRightClick;

        tabHost.Selected += TabHost_Selected;

        // Every column is made read-only, so no cell can enter edit mode.
        foreach (var column in marketTradesTreeView.AllColumns)
        {
            column.IsEditable = false;
        }

        // The form gets an AcceptButton that is never shown and has no Click handler.
        var acceptButton = new Button { Visible = false, TabStop = false };
        AcceptButton = acceptButton;

        // View binding
        _vm.TreeNodeUpdated += Ledger_TreeNodeUpdated;
        // Name becomes the tree column, which keeps the expand glyphs on Name even though Sec is
        // shown to its left.
        marketTradesTreeView.SetPrimaryTreeColumn(olvNameColumn);
        // ConfigFolder must end with a path separator.
        marketTradesTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "marketTradesImportTree.json");
        // Only this button's Click is wired here; the other buttons are wired inside
        // InitializeComponent.
        importA4EStatsButton.Click += ImportStatsButton_Click;
    }

    protected override void OnShown(EventArgs e)
    {
        // base.OnShown raises the Shown event, so subscribers to Shown run before the view model
        // bindings exist.
        base.OnShown(e);
        // Shown fires once per form, so the bindings are made a single time, after the pane is
        // first displayed.
        BindModel(_vm);
    }

    private void Ledger_TreeNodeUpdated(MarketTradesTreeNode model)
    {
        // Only the row of this model is redrawn; the roots and expansion state are left as they
        // are.
        marketTradesTreeView.RefreshObject(model);
    }

    /// <summary>
    /// This records the index path of each expanded node, depth first. If child 1 is expanded and
    /// its child 3 is expanded, it adds [1] and then [1, 3]. Children of collapsed nodes are
    /// skipped. The paths stay valid only while child order does not change.
    /// </summary>
    private void CaptureChildren(List<MarketTradesTreeNode> children, List<int> parents, List<List<int>> mainList)
    {
        // A null child list ends the walk.
        if (children is null) return;
        // i is the child's position in the current list and becomes the last entry of that child's
        // path.
        for (var i = 0; i < children.Count; i++)
        {
            var child = children[i];
            if (marketTradesTreeView.IsExpanded(child))
            {
                // Each stored path gets its own copy of the parent path, so later siblings at this
                // level do not change paths already in mainList.
                var newParents = new List<int>(parents);
                newParents.Add(i);
                mainList.Add(newParents);
                CaptureChildren(child.Children, newParents, mainList);
            }
        }
    }

    private async void OpportunitiesTreeView_SelectionChanged(object? sender, EventArgs e)
    {
    }

    private void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        // A later selection of a page already in the set returns at once.
        if (_tabInitialized.Contains(e.TabPage)) return;
        _tabInitialized.Add(e.TabPage);
    }

    private void SetStyle(StyleTable style)
    {
        // The pane background and the tree's colours come from the style table before the
        // individual controls are styled.
        BackColor = style.PaneBackColor;
        style.TreeListViewStyle(marketTradesTreeView, false);
        // With this off, null values are not listed as choices in the column filter menus.
        marketTradesTreeView.FilterMenuBuildStrategy.TreatNullAsDataValue = false;

        style.Label(exportStartDateLabel);
        style.Control(exportStartDatePicker);
        style.Label(exportEndDateLabel);
        style.Control(exportEndDatePicker);

        style.Button(importA4EStatsButton);
        style.Button(exportMarketTradesButton);
        style.Button(importMarketTradesButton);
        style.Button(migrateRegionStatsButton);
        style.Button(refershButton);

        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);

        style.Button(collapseActiveButton);
        style.InputField(searchActiveBox);
        style.SetToolStripStyle(ledgerContextMenu);

        style.TabHost(tabHost);
    }

    private void BindModel(MarketTradesImportViewModel vm)
    {
        exportStartDatePicker.Bind("Value", vm, "ExportStartDate", true, null, null, true);
        exportEndDatePicker.Bind("Value", vm, "ExportEndDate", true, null, null, true);

        marketTradesTreeView.Bind("EmptyListMsg", vm, "EmptyListMessage", true, null, null, false);
        marketTradesTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);

        // This binding feeds the view model's MarketTrades into RootNodes, which rebuilds the tree
        // through SetRoots.
        this.Bind("RootNodes", vm, "MarketTrades", true, null, null, false);

        lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
        expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
    }

    /// <summary>
    /// The property is hidden from the designer so it is never serialized.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketTradesTreeNode>? RootNodes { get => _rootNodes; set => SetRoots(value); }

    /// <summary>
    /// Receives the list pushed by the MarketTrades binding.
    /// </summary>
    private void SetRoots(List<MarketTradesTreeNode>? roots)
    {
        // Re-binding the same list instance does nothing. Only a new list rebuilds the tree, so
        // changes made to the current list in place will not show up here.
        if (ReferenceEquals(roots, _rootNodes)) return;
        // Suspending redraw over the whole rebuild makes the clear, the filter resets, the new
        // rows, the sort and the resize repaint once, at EndUpdate.
        marketTradesTreeView.BeginUpdate();
        // EnsureVisible(0) needs at least one row, so the selection reset, scroll and collapse run
        // only when the tree already has rows.
        if (marketTradesTreeView.Items.Count > 0)
        {
            // Clearing the selection and scrolling to the top first means no stale selection or
            // scroll offset is carried onto the new rows.
            marketTradesTreeView.SelectedIndex = -1;
            marketTradesTreeView.EnsureVisible(0);
            marketTradesTreeView.CollapseAll();
        }

        // The old rows are cleared before the field changes, so _rootNodes always names the list
        // the tree shows.
        marketTradesTreeView.ClearObjects();
        _rootNodes = roots;
        // Clearing the search text stops the pending search timer and drops the text filter, so an
        // old search does not hide rows of the new roots.
        searchActiveBox.Text = string.Empty;
        // Header filter-menu choices made for the old rows are dropped as well as the text filter.
        marketTradesTreeView.ResetColumnFiltering();
        marketTradesTreeView.SetObjects(roots);
        // Rows are sorted by name, with date descending set for ties.
        marketTradesTreeView.Sort(olvNameColumn, SortOrder.Ascending);
        marketTradesTreeView.SecondarySortOrder = SortOrder.Descending;
        marketTradesTreeView.SecondarySortColumn = olvDateColumn;
        // Widths are fitted to the rows that are now visible; the fill column is not re-fitted
        // here, unlike in the expand and collapse handlers.
        marketTradesTreeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        marketTradesTreeView.EndUpdate();
    }

    private async void ImportStatsButton_Click(object? sender, EventArgs e)
    {
        // Only an EsiException offers Retry, which reruns the whole import. Other exceptions are
        // not caught here. The finally block re-enables the button on every pass, including before
        // a retry.
        while (true)
        {
            try
            {
                // Disabling sits inside the loop because finally re-enables the button before
                // every retry.
                importA4EStatsButton.Enabled = false;
                await _presenter.ImportA4EStatsFiles();
                break;
            }
            catch (EsiException ex)
            {
                // Any answer other than Retry ends the loop; finally has already re-enabled the
                // button.
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                importA4EStatsButton.Enabled = true;
            }
        }
    }

    private void OpportunitiesTreeView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        // Rows whose model is not a MarketTradesTreeNode keep their default look.
        if (e.Model is MarketTradesTreeNode node)
        {
            // Cell formatting is requested only for rows that have a security group.
            if (node.SecurityGroup is not null) e.UseCellFormatEvents = true;

            // A root row gets a teal border when expanded and a dim one when collapsed. Child rows
            // use a border narrowed by the negative padding.
            if (node.IsRoot)
            {
                if (marketTradesTreeView.IsExpanded(node))
                {
                    // IsExpanded is read at format time, so the border follows the expansion state
                    // as of the latest repaint.
                    e.Item.Decoration = _rootExpandedBorder;
                }
                else
                {
                    e.Item.Decoration = _rootBorder;
                }
                return;
            }
            e.Item.Decoration = _rowBorder;
        }
    }

    private void OpportunitiesTreeView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Model is not MarketTradesTreeNode node) return;
        // Only the Sec cell takes the node's security colour.
        if (e.Column == olvSecurityColumn) e.SubItem.ForeColor = node.SecurityColor;
    }

    /// <summary>
    /// Colours a MarketOrdersModel row: any State value greys it, and otherwise only rows with a
    /// null TypeName are coloured, with TypeId choosing the palette and the sign of Profit choosing
    /// the loss or gain colour.
    /// </summary>
    private void PricesListView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        if (e.Model is MarketOrdersModel row)
        {
            // A State value wins over every profit colour.
            if (row.State.HasValue)
            {
                e.Item.ForeColor = Color.Gray;
            }
            else if (row.TypeName is null)
            {
                var style = StyleManager.CurrentStyle;
                // For example, TypeId 0 with Profit -5 takes the style's negative-number colour,
                // and with Profit 0 it takes the positive colour, because only values below zero
                // count as a loss.
                if (row.TypeId == 0)
                {
                    e.Item.ForeColor = row.Profit < 0 ? style.NegativeeNumber : style.PositiveNumber;
                }
                else
                {
                    // Positive TypeIds use violet and aqua; negative ones use saddle brown and
                    // forest green.
                    if (row.TypeId > 0)
                    {
                        e.Item.ForeColor = row.Profit < 0 ? Color.Violet : Color.Aqua;
                    }
                    else
                    {
                        e.Item.ForeColor = row.Profit < 0 ? Color.SaddleBrown : Color.ForestGreen;
                    }
                }
            }
        }
    }

    private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
    {
        // Clear search filter
        if (sender == searchActiveBox && e.KeyCode == Keys.Escape)
        {
            // Escape clears the text and removes the filter immediately. The key press is
            // suppressed so it goes no further.
            searchActiveTimer.Stop();
            // Setting the text to null empties the box; when it held text, this raises
            // TextChanged, which takes the empty-text branch.
            searchActiveBox.Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
            // The filter is cleared here directly as well, so it is gone even if the box was
            // already empty.
            marketTradesTreeView.AdditionalFilter = null;
            return;
        }

        // Expand all
        if (sender == searchActiveBox)
        {
            // Any other key in the search box expands every branch, so matches under collapsed
            // parents can be seen.
            marketTradesTreeView.ExpandAll();
        }
    }

    private void SearchBox_TextChanged(object? sender, EventArgs e)
    {
        // Clear search filter
        if (sender == searchActiveBox)
        {
            // Whitespace-only text counts as empty, so a lone space removes the filter instead of
            // searching for it.
            if (string.IsNullOrWhiteSpace(searchActiveBox.Text))
            {
                searchActiveTimer.Stop();
                // The filter is reset only when one is set, to avoid an unneeded re-filter.
                if (marketTradesTreeView.AdditionalFilter is not null)
                {
                    marketTradesTreeView.AdditionalFilter = null;
                }
            }
            else
            {
                // Restarting the timer on every change means the filter is built once, after
                // typing pauses. The timer interval is not set, so the Windows Forms default of
                // 100 ms applies: five keys typed 50 ms apart filter once, 100 ms after the last
                // key.
                searchActiveTimer.Stop();
                searchActiveTimer.Start();
            }
        }
    }

    private void SearchBoxTimer_Tick(object? sender, EventArgs e)
    {
        // Stopping here makes the timer fire once per pause, not repeatedly.
        searchActiveTimer.Stop();
        // Redraw is suspended while the tree re-filters every row against the new filter.
        marketTradesTreeView.BeginUpdate();
        // The match is on text in any column. SearchRootsOnly is false, so child rows are searched
        // too.
        marketTradesTreeView.AdditionalFilter = TextMatchFilter.Contains(marketTradesTreeView, searchActiveBox.Text);
        marketTradesTreeView.EndUpdate();
    }

    private async void TreeView_CellClick(object? sender, CellClickEventArgs e)
    {
        // Double clicks are left to ItemActivate.
        if (e.ClickCount > 1) return;
        // The tree is taken from the sender, so the handler acts on whichever tree raised the
        // click.
        if (sender is not TreeListView tv) return;

        // The first single click in the pane's lifetime is swallowed. After that, every single
        // click toggles the clicked row.
        if (_first)
        {
            _first = false;
            return;
        }

        tv.BeginUpdate();
        if (tv.IsExpanded(e.Model!))
        {
            tv.Collapse(e.Model!);
        }
        else
        {
            tv.Expand(e.Model!);
        }

        tv.EndUpdate();
        // Marking the click handled stops ObjectListView from also acting on it.
        e.Handled = true;
    }

    private void CollapseButton_Click(object? sender, EventArgs e)
    {
        // The sender picks the tree; only collapseActiveButton maps to one, and any other button
        // returns without effect.
        if (sender is not Button button) return;
        MySearchAllTreeView? tree = null;
        if (button == collapseActiveButton) tree = marketTradesTreeView;

        if (tree is null) return;
        tree.BeginUpdate();
        tree.CollapseAll();
        tree.EndUpdate();
    }

    private void OpportunitiesTreeView_ItemActivate(object? sender, EventArgs e)
    {
        // Item activation expands the selected node; a node with children also has its child list
        // passed to ExpandJobs.
        if (marketTradesTreeView.SelectedObject is MarketTradesTreeNode node)
        {
            marketTradesTreeView.BeginUpdate();
            marketTradesTreeView.Expand(node);
            if (node.HasChildren)
            {
                ExpandJobs(node.Children!);
            }

            marketTradesTreeView.EndUpdate();
        }
    }

    private void ExpandJobs(List<MarketTradesTreeNode> nodes)
    {
    }

    private void TreeListView_Expanded(object? sender, TreeBranchExpandedEventArgs e)
    {
        // Both branch handlers read the tree from the sender, yet re-fit the same shared fill
        // column.
        if (sender is not TreeListView tv) return;
        tv.BeginUpdate();
        // Expanding or collapsing changes which rows are visible, so columns are re-fitted to
        // content. The fill column is then sized back to its header.
        tv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        tv.EndUpdate();
    }

    private void OpportunitiesTreeView_Collapsed(object? sender, TreeBranchCollapsedEventArgs e)
    {
        if (sender is not TreeListView tv) return;
        tv.BeginUpdate();
        tv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
        tv.EndUpdate();
    }

    private void LedgerTreeListView_CellRightClick(object? sender, CellRightClickEventArgs e)
    {
        if (e.Model is not MarketTradesTreeNode node) return;

        // The menu is offered only for nodes with a non-zero TypeId. Other nodes get no menu here.
        if (node.TypeId != 0)
        {
            // Rename and delete stay disabled, and only the in-game item is enabled. Assigning
            // MenuStrip makes this menu show for the click.
            openInGameMenuItem.Enabled = true;
            renameProjectMenuItem.Enabled = false;
            deleteProjectMenuItem.Enabled = false;
            e.MenuStrip = ledgerContextMenu;
        }
    }

    /// <summary>
    /// Runs only because the tooltip's OwnerDraw is set in InitializeComponent; background and
    /// border are drawn before the text.
    /// </summary>
    private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
    {
        e.DrawBackground();
        e.DrawBorder();
        // WordBreak wraps long tooltip text. OwnerDraw must stay on for this handler to run.
        e.DrawText(TextFormatFlags.WordBreak);
    }

    /// <summary>
    /// Follows the same loop as the other buttons: disable, await the refresh, retry on an
    /// EsiException when asked, and re-enable in finally.
    /// </summary>
    private async void UpdateMarketsButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                refershButton.Enabled = false;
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
                refershButton.Enabled = true;
            }
        }
    }

    private async void ExportMarketTradesButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                exportMarketTradesButton.Enabled = false;
                // The picker values are copied in at click time, so the export uses the dates on
                // screen.
                _vm.ExportStartDate = exportStartDatePicker.Value;
                _vm.ExportEndDate = exportEndDatePicker.Value;
                await _presenter.ExportStationTrades();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                exportMarketTradesButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Same retry loop, around the presenter's trade import.
    /// </summary>
    private async void ImportMarketTradesButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                importMarketTradesButton.Enabled = false;
                await _presenter.ImportStationTrades();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                importMarketTradesButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Same retry loop, around the presenter's region statistics migration.
    /// </summary>
    private async void MigrateRegionStatsButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                migrateRegionStatsButton.Enabled = false;
                await _presenter.MigrateRegionStats();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                migrateRegionStatsButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// components owns the tooltip, the search timer and the context menu, since each was created
    /// with it; disposing it frees all three.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds the controls: a top panel holding the icon, date pickers, operation buttons and ESI
    /// time fields in a twelve-column grid, and a tab host with one page holding the search strip
    /// and the virtual-mode, filterable tree. It also wires the Click handlers of every button
    /// except the A4E import button, plus the tooltip Draw and timer Tick.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        marketTradesTreeView = new MySearchAllTreeView();
        olvNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        olvDateColumn = new BrightIdeasSoftware.OLVColumn();
        olvBuyUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvBuyTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
        olvSellUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvSellTransactioncColumn = new BrightIdeasSoftware.OLVColumn();
        olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        topPanel = new Panel();
        topLayoutPanel = new TableLayoutPanel();
        exportEndDateLabel = new Label();
        exportEndDatePicker = new DateTimePicker();
        exportStartDateLabel = new Label();
        exportStartDatePicker = new DateTimePicker();
        migrateRegionStatsButton = new Button();
        importMarketTradesButton = new Button();
        exportMarketTradesButton = new Button();
        importA4EStatsButton = new Button();
        expiresLabel = new Label();
        expires = new TextBox();
        lastModifiedLabel = new Label();
        lastModified = new TextBox();
        paneIcon = new PictureBox();
        refershButton = new Button();
        collapseActiveButton = new Button();
        searchActiveBox = new TextBox();
        tabHost = new TabControlPlus();
        opportunitiesPage = new TabPage();
        activeTopLayoutPanel = new TableLayoutPanel();
        toolTip = new ToolTip(components);
        searchActiveTimer = new System.Windows.Forms.Timer(components);
        ledgerContextMenu = new ContextMenuStrip(components);
        renameProjectMenuItem = new ToolStripMenuItem();
        deleteProjectMenuItem = new ToolStripMenuItem();
        toolStripSeparator1 = new ToolStripSeparator();
        openInGameMenuItem = new ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)marketTradesTreeView).BeginInit();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        ((ISupportInitialize)paneIcon).BeginInit();
        tabHost.SuspendLayout();
        opportunitiesPage.SuspendLayout();
        activeTopLayoutPanel.SuspendLayout();
        ledgerContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // marketTradesTreeView
        // 
        marketTradesTreeView.AllColumns.Add(olvNameColumn);
        marketTradesTreeView.AllColumns.Add(olvSecurityColumn);
        marketTradesTreeView.AllColumns.Add(olvDateColumn);
        marketTradesTreeView.AllColumns.Add(olvBuyUnitsColumn);
        marketTradesTreeView.AllColumns.Add(olvBuyTransactionsColumn);
        marketTradesTreeView.AllColumns.Add(olvSellUnitsColumn);
        marketTradesTreeView.AllColumns.Add(olvSellTransactioncColumn);
        marketTradesTreeView.AllColumns.Add(olvFillColumn);
        marketTradesTreeView.AllowColumnReorder = true;
        marketTradesTreeView.AlternateRowBackColor = Color.FromArgb(16, 16, 16);
        marketTradesTreeView.BorderStyle = BorderStyle.None;
        marketTradesTreeView.Columns.AddRange(new ColumnHeader[] { olvNameColumn, olvSecurityColumn, olvDateColumn, olvBuyUnitsColumn, olvBuyTransactionsColumn, olvSellUnitsColumn, olvSellTransactioncColumn, olvFillColumn });
        marketTradesTreeView.Dock = DockStyle.Fill;
        marketTradesTreeView.EmptyListMsg = "no opportunities found";
        marketTradesTreeView.FullRowSelect = true;
        marketTradesTreeView.HeaderWordWrap = true;
        marketTradesTreeView.IncludeColumnHeadersInCopy = true;
        marketTradesTreeView.Location = new Point(0, 34);
        marketTradesTreeView.Margin = new Padding(0);
        marketTradesTreeView.Name = "marketTradesTreeView";
        marketTradesTreeView.SearchRootsOnly = false;
        marketTradesTreeView.ShowCommandMenuOnRightClick = true;
        marketTradesTreeView.ShowGroups = false;
        marketTradesTreeView.ShowImagesOnSubItems = true;
        marketTradesTreeView.Size = new Size(905, 448);
        marketTradesTreeView.Sorting = SortOrder.Ascending;
        marketTradesTreeView.TabIndex = 0;
        marketTradesTreeView.TriggerCellOverEventsWhenOverHeader = false;
        marketTradesTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        marketTradesTreeView.UseFilterIndicator = true;
        marketTradesTreeView.UseFiltering = true;
        marketTradesTreeView.UseOverlays = false;
        marketTradesTreeView.View = View.Details;
        marketTradesTreeView.VirtualMode = true;
        // 
        // olvNameColumn
        // 
        olvNameColumn.AspectName = "Name";
        olvNameColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvNameColumn.Hideable = false;
        olvNameColumn.MinimumWidth = 100;
        olvNameColumn.Text = "Name";
        olvNameColumn.Width = 100;
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.MinimumWidth = 60;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvDateColumn
        // 
        olvDateColumn.AspectName = "Date";
        olvDateColumn.AspectToStringFormat = "{0:yyyy-MM-dd}";
        olvDateColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvDateColumn.MinimumWidth = 100;
        olvDateColumn.Text = "Date";
        olvDateColumn.TextAlign = HorizontalAlignment.Right;
        olvDateColumn.Width = 100;
        // 
        // olvBuyUnitsColumn
        // 
        olvBuyUnitsColumn.AspectName = "BuyUnits";
        olvBuyUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvBuyUnitsColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvBuyUnitsColumn.MinimumWidth = 80;
        olvBuyUnitsColumn.Text = "Buy Units";
        olvBuyUnitsColumn.TextAlign = HorizontalAlignment.Right;
        olvBuyUnitsColumn.Width = 80;
        // 
        // olvBuyTransactionsColumn
        // 
        olvBuyTransactionsColumn.AspectName = "BuyTransactions";
        olvBuyTransactionsColumn.AspectToStringFormat = "{0:#,#}";
        olvBuyTransactionsColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvBuyTransactionsColumn.MinimumWidth = 80;
        olvBuyTransactionsColumn.Text = "Buy Transactions";
        olvBuyTransactionsColumn.TextAlign = HorizontalAlignment.Right;
        olvBuyTransactionsColumn.Width = 80;
        // 
        // olvSellUnitsColumn
        // 
        olvSellUnitsColumn.AspectName = "SellUnits";
        olvSellUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvSellUnitsColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvSellUnitsColumn.MinimumWidth = 70;
        olvSellUnitsColumn.Text = "Sell Units";
        olvSellUnitsColumn.TextAlign = HorizontalAlignment.Right;
        olvSellUnitsColumn.Width = 70;
        // 
        // olvSellTransactioncColumn
        // 
        olvSellTransactioncColumn.AspectName = "SellTransactions";
        olvSellTransactioncColumn.AspectToStringFormat = "{0:#,#}";
        olvSellTransactioncColumn.HeaderTextAlign = HorizontalAlignment.Center;
        olvSellTransactioncColumn.MinimumWidth = 70;
        olvSellTransactioncColumn.Text = "Sell Transactions";
        olvSellTransactioncColumn.TextAlign = HorizontalAlignment.Right;
        olvSellTransactioncColumn.Width = 70;
        // 
        // olvFillColumn
        // 
        olvFillColumn.FillsFreeSpace = true;
        olvFillColumn.Groupable = false;
        olvFillColumn.Hideable = false;
        olvFillColumn.ShowTextInHeader = false;
        olvFillColumn.Sortable = false;
        olvFillColumn.Text = "Fill column";
        olvFillColumn.UseFiltering = false;
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(0);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(913, 82);
        topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 12;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 2F));
        topLayoutPanel.Controls.Add(exportEndDateLabel, 2, 1);
        topLayoutPanel.Controls.Add(exportEndDatePicker, 3, 1);
        topLayoutPanel.Controls.Add(exportStartDateLabel, 2, 0);
        topLayoutPanel.Controls.Add(exportStartDatePicker, 3, 0);
        topLayoutPanel.Controls.Add(migrateRegionStatsButton, 5, 0);
        topLayoutPanel.Controls.Add(importMarketTradesButton, 5, 2);
        topLayoutPanel.Controls.Add(exportMarketTradesButton, 3, 2);
        topLayoutPanel.Controls.Add(importA4EStatsButton, 4, 2);
        topLayoutPanel.Controls.Add(expiresLabel, 9, 1);
        topLayoutPanel.Controls.Add(expires, 10, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 9, 0);
        topLayoutPanel.Controls.Add(lastModified, 10, 0);
        topLayoutPanel.Controls.Add(paneIcon, 1, 0);
        topLayoutPanel.Controls.Add(refershButton, 10, 2);
        topLayoutPanel.Dock = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin = new Padding(0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        topLayoutPanel.Size = new Size(913, 82);
        topLayoutPanel.TabIndex = 1;
        // 
        // exportEndDateLabel
        // 
        exportEndDateLabel.AutoSize = true;
        exportEndDateLabel.Dock = DockStyle.Fill;
        exportEndDateLabel.Location = new Point(77, 27);
        exportEndDateLabel.Margin = new Padding(2, 0, 2, 0);
        exportEndDateLabel.Name = "exportEndDateLabel";
        exportEndDateLabel.Size = new Size(68, 26);
        exportEndDateLabel.TabIndex = 133;
        exportEndDateLabel.Text = "Export Stop";
        exportEndDateLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // exportEndDatePicker
        // 
        exportEndDatePicker.Dock = DockStyle.Fill;
        exportEndDatePicker.Format = DateTimePickerFormat.Short;
        exportEndDatePicker.Location = new Point(148, 28);
        exportEndDatePicker.Margin = new Padding(1);
        exportEndDatePicker.Name = "exportEndDatePicker";
        exportEndDatePicker.Size = new Size(127, 23);
        exportEndDatePicker.TabIndex = 132;
        // 
        // exportStartDateLabel
        // 
        exportStartDateLabel.AutoSize = true;
        exportStartDateLabel.Dock = DockStyle.Fill;
        exportStartDateLabel.Location = new Point(77, 0);
        exportStartDateLabel.Margin = new Padding(2, 0, 2, 0);
        exportStartDateLabel.Name = "exportStartDateLabel";
        exportStartDateLabel.Size = new Size(68, 27);
        exportStartDateLabel.TabIndex = 131;
        exportStartDateLabel.Text = "Export Start";
        exportStartDateLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // exportStartDatePicker
        // 
        exportStartDatePicker.Dock = DockStyle.Fill;
        exportStartDatePicker.Format = DateTimePickerFormat.Short;
        exportStartDatePicker.Location = new Point(148, 1);
        exportStartDatePicker.Margin = new Padding(1);
        exportStartDatePicker.Name = "exportStartDatePicker";
        exportStartDatePicker.Size = new Size(127, 23);
        exportStartDatePicker.TabIndex = 130;
        // 
        // migrateRegionStatsButton
        // 
        migrateRegionStatsButton.AutoSize = true;
        migrateRegionStatsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        migrateRegionStatsButton.Dock = DockStyle.Fill;
        migrateRegionStatsButton.Location = new Point(431, 1);
        migrateRegionStatsButton.Margin = new Padding(1);
        migrateRegionStatsButton.Name = "migrateRegionStatsButton";
        migrateRegionStatsButton.Size = new Size(147, 25);
        migrateRegionStatsButton.TabIndex = 129;
        migrateRegionStatsButton.Text = "Migrate Region Statistics";
        migrateRegionStatsButton.UseVisualStyleBackColor = true;
        migrateRegionStatsButton.Click += MigrateRegionStatsButton_Click;
        // 
        // importMarketTradesButton
        // 
        importMarketTradesButton.AutoSize = true;
        importMarketTradesButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        importMarketTradesButton.Dock = DockStyle.Fill;
        importMarketTradesButton.Location = new Point(431, 54);
        importMarketTradesButton.Margin = new Padding(1);
        importMarketTradesButton.Name = "importMarketTradesButton";
        importMarketTradesButton.Size = new Size(147, 25);
        importMarketTradesButton.TabIndex = 128;
        importMarketTradesButton.Text = "Import Market Trades";
        importMarketTradesButton.UseVisualStyleBackColor = true;
        importMarketTradesButton.Click += ImportMarketTradesButton_Click;
        // 
        // exportMarketTradesButton
        // 
        exportMarketTradesButton.AutoSize = true;
        exportMarketTradesButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        exportMarketTradesButton.Dock = DockStyle.Fill;
        exportMarketTradesButton.Location = new Point(148, 54);
        exportMarketTradesButton.Margin = new Padding(1);
        exportMarketTradesButton.Name = "exportMarketTradesButton";
        exportMarketTradesButton.Size = new Size(127, 25);
        exportMarketTradesButton.TabIndex = 127;
        exportMarketTradesButton.Text = "Export Market Trades";
        exportMarketTradesButton.UseVisualStyleBackColor = true;
        exportMarketTradesButton.Click += ExportMarketTradesButton_Click;
        // 
        // importA4EStatsButton
        // 
        importA4EStatsButton.AutoSize = true;
        importA4EStatsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        importA4EStatsButton.Dock = DockStyle.Fill;
        importA4EStatsButton.Location = new Point(277, 54);
        importA4EStatsButton.Margin = new Padding(1);
        importA4EStatsButton.Name = "importA4EStatsButton";
        importA4EStatsButton.Size = new Size(152, 25);
        importA4EStatsButton.TabIndex = 126;
        importA4EStatsButton.Text = "Import A4E Market Trades";
        importA4EStatsButton.UseVisualStyleBackColor = true;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = DockStyle.Fill;
        expiresLabel.Location = new Point(696, 27);
        expiresLabel.Margin = new Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new Size(76, 26);
        expiresLabel.TabIndex = 124;
        expiresLabel.Text = "Next Update";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Dock = DockStyle.Fill;
        expires.Location = new Point(775, 29);
        expires.Margin = new Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new Size(135, 23);
        expires.TabIndex = 125;
        expires.TextAlign = HorizontalAlignment.Center;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = DockStyle.Fill;
        lastModifiedLabel.Location = new Point(696, 0);
        lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new Size(76, 27);
        lastModifiedLabel.TabIndex = 122;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Dock = DockStyle.Fill;
        lastModified.Location = new Point(775, 2);
        lastModified.Margin = new Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new Size(135, 23);
        lastModified.TabIndex = 123;
        lastModified.TextAlign = HorizontalAlignment.Center;
        // 
        // paneIcon
        // 
        paneIcon.Image = Properties.Resources.market;
        paneIcon.Location = new Point(2, 2);
        paneIcon.Margin = new Padding(0, 2, 0, 0);
        paneIcon.Name = "paneIcon";
        topLayoutPanel.SetRowSpan(paneIcon, 3);
        paneIcon.Size = new Size(73, 73);
        paneIcon.SizeMode = PictureBoxSizeMode.Zoom;
        paneIcon.TabIndex = 67;
        paneIcon.TabStop = false;
        // 
        // refershButton
        // 
        refershButton.AutoSize = true;
        refershButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        refershButton.Dock = DockStyle.Fill;
        refershButton.Location = new Point(774, 53);
        refershButton.Margin = new Padding(0);
        refershButton.Name = "refershButton";
        refershButton.Size = new Size(137, 27);
        refershButton.TabIndex = 59;
        refershButton.Text = "Refresh Table";
        refershButton.UseVisualStyleBackColor = true;
        refershButton.Click += UpdateMarketsButton_Click;
        // 
        // collapseActiveButton
        // 
        collapseActiveButton.AutoSize = true;
        collapseActiveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        collapseActiveButton.Dock = DockStyle.Fill;
        collapseActiveButton.Location = new Point(318, 6);
        collapseActiveButton.Margin = new Padding(1);
        collapseActiveButton.Name = "collapseActiveButton";
        collapseActiveButton.Size = new Size(79, 25);
        collapseActiveButton.TabIndex = 38;
        collapseActiveButton.Text = "Collapse All";
        collapseActiveButton.UseVisualStyleBackColor = true;
        collapseActiveButton.Click += CollapseButton_Click;
        // 
        // searchActiveBox
        // 
        searchActiveBox.BorderStyle = BorderStyle.FixedSingle;
        searchActiveBox.Dock = DockStyle.Fill;
        searchActiveBox.Location = new Point(12, 7);
        searchActiveBox.Margin = new Padding(7, 2, 5, 1);
        searchActiveBox.Name = "searchActiveBox";
        searchActiveBox.PlaceholderText = "search";
        searchActiveBox.Size = new Size(300, 23);
        searchActiveBox.TabIndex = 100;
        searchActiveBox.TabStop = false;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = Color.Empty;
        tabHost.ClosingButtonColor = Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(opportunitiesPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 82);
        tabHost.Margin = new Padding(0);
        tabHost.MinimumSize = new Size(550, 110);
        tabHost.Name = "tabHost";
        tabHost.Padding = new Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(913, 511);
        tabHost.SizeMode = TabSizeMode.FillToRight;
        tabHost.TabIndex = 86;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // opportunitiesPage
        // 
        opportunitiesPage.Controls.Add(marketTradesTreeView);
        opportunitiesPage.Controls.Add(activeTopLayoutPanel);
        opportunitiesPage.Location = new Point(4, 25);
        opportunitiesPage.Margin = new Padding(0);
        opportunitiesPage.Name = "opportunitiesPage";
        opportunitiesPage.Size = new Size(905, 482);
        opportunitiesPage.TabIndex = 0;
        opportunitiesPage.Text = "Opportunities";
        // 
        // activeTopLayoutPanel
        // 
        activeTopLayoutPanel.AutoSize = true;
        activeTopLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        activeTopLayoutPanel.ColumnCount = 13;
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        activeTopLayoutPanel.Controls.Add(searchActiveBox, 3, 1);
        activeTopLayoutPanel.Controls.Add(collapseActiveButton, 5, 1);
        activeTopLayoutPanel.Dock = DockStyle.Top;
        activeTopLayoutPanel.Location = new Point(0, 0);
        activeTopLayoutPanel.Margin = new Padding(0);
        activeTopLayoutPanel.Name = "activeTopLayoutPanel";
        activeTopLayoutPanel.RowCount = 3;
        activeTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        activeTopLayoutPanel.RowStyles.Add(new RowStyle());
        activeTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        activeTopLayoutPanel.Size = new Size(905, 34);
        activeTopLayoutPanel.TabIndex = 4;
        // 
        // toolTip
        // 
        toolTip.AutoPopDelay = 30000;
        toolTip.BackColor = Color.Black;
        toolTip.ForeColor = Color.LightYellow;
        toolTip.InitialDelay = 500;
        toolTip.OwnerDraw = true;
        toolTip.ReshowDelay = 100;
        toolTip.ShowAlways = true;
        toolTip.Draw += ToolTip_Draw;
        // 
        // searchActiveTimer
        // 
        searchActiveTimer.Tick += SearchBoxTimer_Tick;
        // 
        // ledgerContextMenu
        // 
        ledgerContextMenu.ImageScalingSize = new Size(24, 24);
        ledgerContextMenu.Items.AddRange(new ToolStripItem[] { renameProjectMenuItem, deleteProjectMenuItem, toolStripSeparator1, openInGameMenuItem });
        ledgerContextMenu.Name = "browserContextMenu";
        ledgerContextMenu.Size = new Size(193, 76);
        // 
        // renameProjectMenuItem
        // 
        renameProjectMenuItem.Enabled = false;
        renameProjectMenuItem.Name = "renameProjectMenuItem";
        renameProjectMenuItem.Size = new Size(192, 22);
        renameProjectMenuItem.Text = "Rename Project";
        // 
        // deleteProjectMenuItem
        // 
        deleteProjectMenuItem.Enabled = false;
        deleteProjectMenuItem.Name = "deleteProjectMenuItem";
        deleteProjectMenuItem.Size = new Size(192, 22);
        deleteProjectMenuItem.Text = "Delete Project";
        // 
        // toolStripSeparator1
        // 
        toolStripSeparator1.Name = "toolStripSeparator1";
        toolStripSeparator1.Size = new Size(189, 6);
        // 
        // openInGameMenuItem
        // 
        openInGameMenuItem.Enabled = false;
        openInGameMenuItem.Name = "openInGameMenuItem";
        openInGameMenuItem.Size = new Size(192, 22);
        openInGameMenuItem.Text = "Open In-Game Market";
        // 
        // MarketTradesImportPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(913, 593);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "MarketTradesImportPane";
        Text = "Market Statistics";
        ((System.ComponentModel.ISupportInitialize)marketTradesTreeView).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ((ISupportInitialize)paneIcon).EndInit();
        tabHost.ResumeLayout(false);
        opportunitiesPage.ResumeLayout(false);
        opportunitiesPage.PerformLayout();
        activeTopLayoutPanel.ResumeLayout(false);
        activeTopLayoutPanel.PerformLayout();
        ledgerContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Container that owns the tooltip, search timer and context menu for Dispose.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// The one tree in the pane; every tree handler and SetRoots act on it.
    /// </summary>
    private MySearchAllTreeView marketTradesTreeView;
    private OLVColumn olvSecurityColumn;
    private OLVColumn olvNameColumn;
    private OLVColumn olvDateColumn;
    private OLVColumn olvBuyUnitsColumn;
    private OLVColumn olvBuyTransactionsColumn;
    private OLVColumn olvSellUnitsColumn;
    private OLVColumn olvSellTransactioncColumn;
    private OLVColumn olvFillColumn;
    private Panel topPanel;
    private TableLayoutPanel topLayoutPanel;
    private TextBox searchActiveBox;
    private Button collapseActiveButton;
    private TabControlPlus tabHost;
    private TabPage opportunitiesPage;
    private Panel topSettingsPanel;
    private TableLayoutPanel activeTopLayoutPanel;
    private ToolTip toolTip;
    /// <summary>
    /// Drives the search debounce: TextChanged restarts it, and its Tick applies the filter and
    /// stops it.
    /// </summary>
    private System.Windows.Forms.Timer searchActiveTimer;
    private Button refershButton;
    private ContextMenuStrip ledgerContextMenu;
    private ToolStripMenuItem deleteProjectMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem openInGameMenuItem;
    private ToolStripMenuItem renameProjectMenuItem;
    private PictureBox paneIcon;
    private Label expiresLabel;
    private TextBox expires;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Button importA4EStatsButton;
    private Button exportMarketTradesButton;
    private Button importMarketTradesButton;
    private Button migrateRegionStatsButton;
    private DateTimePicker exportStartDatePicker;
    private Label exportEndDateLabel;
    private DateTimePicker exportEndDatePicker;
    private Label exportStartDateLabel;
}
