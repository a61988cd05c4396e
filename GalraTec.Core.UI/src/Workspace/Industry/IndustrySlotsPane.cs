/*
 * Shows industry slots in a docked tree list whose rows are SlotTreeNode objects from a view model
 * that the presenter supplies. The constructor wires the tree's child getters, the name-column
 * icon lookup and the event handlers. On first show, BindModel attaches the view model bindings,
 * and the bound RootNodes setter rebuilds and sorts the tree. After that, ItemUpdated from the
 * view model repaints single rows, the search box filters text, and the update button runs the
 * presenter's UpdateSlots with a retry prompt. Force-set status acts on the rows stored in
 * canvasContextMenu.Tag at right-click time.
 */
using System.Collections;
using System.ComponentModel;
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.MarketOrders;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry;

public class IndustrySlotsPane : DockContent
{
    /// <summary>
    /// Built by string concatenation, so DataFolder must end with a separator. Being static
    /// readonly, it is read once when the type is first used, so later changes to DataFolder are
    /// not seen.
    /// </summary>
    private readonly static string IconTypesPath = $"{AppState.Get.DataFolder}Media/Types/";
    private readonly IndustrySlotsPresenter _presenter;
    private readonly IndustrySlotsViewModel _vm;
    /// <summary>
    /// Holds the list last passed to RootNodes. The getter returns this list, not what the tree
    /// currently shows after filtering or sorting.
    /// </summary>
    private List<SlotTreeNode> _rootNodes;

    /// <summary>
    /// Owns canvasContextMenu, which InitializeComponent creates with this container, so disposing
    /// it in Dispose also disposes the menu.
    /// </summary>
    private IContainer components;
    private MySearchAllTreeView slotsTreeView;
    private OLVColumn olvNameColumn;
    private OLVColumn olvCharacterColumn;
    private OLVColumn olvSlotStatusColumn;
    private OLVColumn olvRemainingTimeColumn;
    private OLVColumn olvSecurityColumn;
    private OLVColumn olvFacilityColumn;
    private OLVColumn olvItemCategoryColumn;
    private OLVColumn olvRunsColumn;
    private OLVColumn olvMeColumn;
    private OLVColumn olvSecondarySortOrderColumn;
    private OLVColumn olvFillColumn;
    private Panel topPanel;
    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Label manSlotsLabel;
    private TextBox manSlotsValue;
    private Label reactSlotsLabel;
    private TextBox reactSlotsValue;
    private Button updateSlotsButton;
    private TextBox searchBox;
    private Label expiresLabel;
    private TextBox expires;
    private Label scienceSlotsLabel;
    private TextBox scienceSlotsValue;
    private CheckBox groupByTypeCheck;
    private CheckBox groupByLocationCheck;
    private CheckBox ignoreVariationCheck;
    private CheckBox stackIdenticalCheck;
    private Button expandButton;
    private Button collapseButton;
    private CheckBox bpcCheck;
    private CheckBox bpoCheck;
    private ContextMenuStrip canvasContextMenu;
    private ToolStripMenuItem forceSetJobStatusMenuItem;
    private ToolStripMenuItem jobDeliveredToolStripMenuItem;
    private ToolStripMenuItem jobCancelledToolStripMenuItem;
    
    /// <summary>
    /// Parameterless constructor for the forms designer; it leaves the presenter and view model
    /// unset.
    /// </summary>
    private IndustrySlotsPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Chaining to this() runs InitializeComponent first, so every control exists before styling
    /// and event wiring touch it. Data is not bound here; binding waits for OnShown.
    /// </summary>
    internal IndustrySlotsPane(IndustrySlotsPresenter presenter)
        : this()
    {
        _presenter = presenter;
        _vm        = presenter.ViewModel;
        SetStyle(StyleManager.Get.CurrentStyleTable);
        
        // Every object in the tree must be a SlotTreeNode, or these casts fail.
        slotsTreeView.CanExpandGetter = x => ( x as SlotTreeNode ).HasChildren;
        slotsTreeView.ChildrenGetter = x => ( x as SlotTreeNode ).Children;

        slotsTreeView.AllowColumnReorder = true;
        slotsTreeView.TintSortColumn = true;
        slotsTreeView.RowHeight = 40;

        // Icon lookup runs in cost order: the index cached on the node, then a key already in the
        // shared image list, then an in-memory Icon, then a file on disk. Whichever step succeeds
        // stores IconIndex, so later repaints stop at the first check.
        olvNameColumn.ImageGetter = delegate(object rowObject)
        {
            var item = rowObject as SlotTreeNode;
            if (item == null)
                return null;
            
            if (!item.HasIcon)
                return null;

            // A negative IconIndex marks a node whose icon has not been resolved yet. Once it is
            // set, the image list is no longer searched for this node.
            if (item.IconIndex >= 0)
                return item.IconIndex;


            // The image list is whatever SmallImageList currently holds, which the SmallIcons
            // binding sets. Keys are IconFile, so nodes with the same IconFile share one image.
            var imageList = slotsTreeView.SmallImageList;
            var index     = imageList.Images.IndexOfKey(item.IconFile);
            if (index >= 0)
            {
                item.IconIndex = index;
                return index;
            }

            if (item.Icon != null)
            {
                imageList.Images.Add(item.IconFile, item.Icon);
                item.IconIndex = imageList.Images.IndexOfKey(item.IconFile);
                // On this first call the Image itself is returned, which ObjectListView's
                // ImageGetter accepts like an index. Later repaints return the cached index.
                return item.Icon;
            }

            // Icons on disk are expected as "<IconFile>_64.png" under the data folder. For
            // example, an IconFile of "34" resolves to "...Media\Types\34_64.png".
            var iconFile = $"{IconTypesPath}{item.IconFile}_64.png";
            if (File.Exists(iconFile))
            {
                imageList.Images.Add(item.IconFile, Image.FromFile(iconFile));
                item.IconIndex = imageList.Images.IndexOfKey(item.IconFile);
                return item.IconIndex;
            }

            // When no source exists the presenter is told once. Clearing HasIcon makes later calls
            // return null at the check above, without another signal.
            _presenter.SignalMissingIcon(item);
            item.HasIcon = false;
            return 0;
        };
        // Remaining-time cells get their text from the shared market-orders converter, while
        // sorting still uses the raw RemainingTime value.
        olvRemainingTimeColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;

        slotsTreeView.Expanded +=  LocationsTreeListView_Expanded;
        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;

        slotsTreeView.CellClick += TreeView_ExpandCollapse;

        // Lets the view model update one node in place and repaint only its row, without
        // rebuilding the tree through RootNodes.
        _vm.ItemUpdated += TreeView_ItemUpdated;
        slotsTreeView.CellRightClick += SlotsTreeView_CellRightClick;
    }

    private void SlotsTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
    {
        // Models that are not SlotTreeNode leave e.MenuStrip untouched, so no menu from this
        // handler opens.
        if (e.Model is SlotTreeNode slot)
        {
            // Only leaf job rows with a positive TypeId get the menu. Roots and grouping nodes
            // return without a MenuStrip, so no menu opens for them.
            if (slot.IsRoot || slot.HasChildren || slot.TypeId <= 0)
                return;

            
            // The selection is captured at right-click time. The status handlers act on this
            // stored set even if the selection changes before a menu item is clicked.
            canvasContextMenu.Tag = slotsTreeView.SelectedObjects;
            e.MenuStrip = canvasContextMenu;
        }
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Bindings attach only on first show. Setting RootNodes through the binding is what fills
        // the tree.
        BindModel(_vm);

    }

    private void TreeView_ItemUpdated(SlotTreeNode model)
    {
        // RefreshObject redraws the row from the node's current properties. The node must be the
        // same instance the tree already holds.
        slotsTreeView.RefreshObject(model);
    }

    /// <summary>
    /// A click on any cell toggles the clicked row, not only a click on the expander glyph.
    /// </summary>
    private void TreeView_ExpandCollapse(object? sender, CellClickEventArgs e)
    {
        var tree = sender as TreeListView;
        // Expanding a row whose node has no children has no visible effect, because
        // CanExpandGetter reports false for it.
        if (tree.IsExpanded(e.Model))
        {
            tree.Collapse(e.Model); 
        }
        else
        {
            tree.Expand(e.Model);
        }
        
    }

    /// <summary>
    /// Escape clears the text, which raises TextChanged and drops the filter. Suppressing the key
    /// press stops it reaching the text box. Whenever the box ends up empty, every branch is
    /// expanded again.
    /// </summary>
    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            searchBox.Text     = null;
            e.SuppressKeyPress = true;
            e.Handled          = true;
        }

        if (string.IsNullOrEmpty(searchBox.Text))
            slotsTreeView.ExpandAll();
    }

    private void SearchBox_TextChanged(object? sender, EventArgs e)
    {
        slotsTreeView.SuspendLayout();
        // TextMatchFilter.Contains keeps rows in which any searchable cell contains the text.
        // olvFillColumn is marked non-searchable, so it never matches. Suspending layout around
        // the change avoids relayout while the filter is replaced.
        slotsTreeView.AdditionalFilter = TextMatchFilter.Contains(slotsTreeView, searchBox.Text);
        slotsTreeView.ResumeLayout();
    }


    private void LocationsTreeListView_Expanded(object? sender, TreeBranchExpandedEventArgs e)
    {
        // Column widths are recalculated after each expansion to fit the newly visible rows.
        slotsTreeView.AutoResizeColumns();
    }


    /// <summary>
    /// Applies the style table passed from the constructor. Each control is styled one by one, so a
    /// new control needs its own call here to match the pane.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor                    = style.PaneBackColor;
        style.TreeListViewStyle(slotsTreeView, false);
        style.Button(updateSlotsButton);
        style.Button(expandButton);
        style.Button(collapseButton);
        style.InputField(searchBox);
        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.Label(manSlotsLabel);
        style.Field(manSlotsValue);
        style.Label(reactSlotsLabel);
        style.Field(reactSlotsValue);
        style.Label(scienceSlotsLabel);
        style.Field(scienceSlotsValue);
        style.Checkbox(groupByTypeCheck, false);
        style.Checkbox(groupByLocationCheck, false);
        style.Checkbox(stackIdenticalCheck, false);
        style.Checkbox(ignoreVariationCheck, false);
        style.Checkbox(bpoCheck, false);
        style.Checkbox(bpcCheck, false);

        style.SetToolStripStyle(canvasContextMenu);
        
    }

    private void BindModel(IndustrySlotsViewModel vm)
    {
        // These two bindings target the pane's own properties, EmptyListMessage and RootNodes, so
        // the view model reaches the tree through their setters rather than binding to the tree
        // directly.
        this.Bind("EmptyListMessage", vm, "EmptyListMessage", true, null, null, false);
        slotsTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
        
        this.Bind("RootNodes", vm, "RootNodes", true, null, null, false);
        manSlotsValue.Bind("Text", vm, "ManufacturingSlots", true, null, null, false);
        reactSlotsValue.Bind("Text", vm, "ReactionSlots", true, null, null, false);
        scienceSlotsValue.Bind("Text", vm, "ScienceSlots", true, null, null, false);
        lastModified.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
        expires.Bind("Text", vm, "EsiExpires", false, null, null, false);
        // The checkbox bindings pass true as the final argument, while every display binding above
        // passes false.
        groupByTypeCheck.Bind("Checked", vm, "GroupByProduct", false, null, null, true);
        groupByLocationCheck.Bind("Checked", vm, "GroupByLocation", false, null, null, true);
        stackIdenticalCheck.Bind("Checked", vm, "StackIdentical", false, null, null, true);
        ignoreVariationCheck.Bind("Checked", vm, "IgnoreVariations", false, null, null, true);
        bpoCheck.Bind("Checked", vm, "ShowBPO", false, null, null, true);
        bpcCheck.Bind("Checked", vm, "ShowBPC", false, null, null, true);
    }
    
    /// <summary>
    /// Hidden from designer serialization because the value comes only from the view model binding.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string EmptyListMessage
    {
        // Until the binding sets it, the tree shows the "no slots found" text set in
        // InitializeComponent.
        get => slotsTreeView.EmptyListMsg;
        set => slotsTreeView.EmptyListMsg = value;
    }
    
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<SlotTreeNode> RootNodes
    {
        get => _rootNodes;
        set => SetRoots(value);
    }

    /// <summary>
    /// Existing rows are deselected, scrolled to the top and collapsed before clearing. Column
    /// filters are reset so the new roots are not hidden by filters from the old data.
    /// </summary>
    private void SetRoots(List<SlotTreeNode> roots)
    {
        slotsTreeView.SuspendLayout();
        if (slotsTreeView.Items.Count > 0)
        {
            slotsTreeView.SelectedIndex = -1;
            slotsTreeView.EnsureVisible(0);
            slotsTreeView.CollapseAll();
        }

        // ClearObjects runs before the new roots are assigned, so no row from the previous list
        // stays in the tree, even when the same list instance is passed again.
        slotsTreeView.ClearObjects();
        _rootNodes = roots;
        
        slotsTreeView.ResetColumnFiltering();
        // Assigning Roots makes the tree use the getters wired in the constructor to expand each
        // node.
        slotsTreeView.Roots = roots;

        // Rows are ordered by remaining time, and ties are ordered by SecondarySortOrder. That
        // column is never added to the view, so it serves only as a sort key.
        slotsTreeView.Sort(olvRemainingTimeColumn, SortOrder.Ascending);
        slotsTreeView.SecondarySortOrder  = SortOrder.Ascending;
        slotsTreeView.SecondarySortColumn = olvSecondarySortOrderColumn;
        // Resizing after sorting fits the columns to the rows now visible, which are only the
        // roots while everything is collapsed.
        slotsTreeView.AutoResizeColumns();
        
        slotsTreeView.ResumeLayout();
    }

    /// <summary>
    /// Recursively disables every node whose Children is not null, even an empty list, and descends
    /// into it. Nodes with null Children are skipped. For example, a root with children
    /// [leaf(null), group(empty)] disables the root and the group but not the leaf.
    /// </summary>
    private void DisableDirectories(List<SlotTreeNode> rootItems)
    {
        foreach (var directoryInfo in rootItems)
        {
            if (directoryInfo.Children == null)
                continue;

            slotsTreeView.DisableObject(directoryInfo);
            DisableDirectories(directoryInfo.Children);
        }
    }

    /// <summary>
    /// Only the Sec column is recoloured, using the node's own SecurityColor.
    /// </summary>
    private void locationsTreeListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != olvSecurityColumn)
            return;

        if (e.Model is not SlotTreeNode item)
            return;

        // Only the foreground colour changes. Background and font keep the tree style from
        // SetStyle.
        e.SubItem.ForeColor = item.SecurityColor;
    }

    /// <summary>
    /// Per-cell formatting is requested only for rows that have text.
    /// </summary>
    private void locationsTreeListView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        // e.Item.Text is the first column's text. Rows where it is null skip FormatCell, so their
        // Sec cell keeps its default colour.
        e.UseCellFormatEvents = e.Item.Text != null;
    }

    /// <summary>
    /// Only EsiException offers a retry. Other exceptions are not caught by this loop.
    /// </summary>
    private async void RefreshButton_Click(object? sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                // Disabling the button while the await runs stops a second click from starting
                // another update at the same time.
                updateSlotsButton.Enabled = false;
                await _presenter.UpdateSlots();
                break;
            }
            catch (EsiException ex)
            {
                // Example: the first attempt throws and the user picks Retry, so finally
                // re-enables the button, continue starts a second pass, and that pass disables the
                // button and calls UpdateSlots again. Any other choice ends the loop.
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }

                break;
            }
            finally
            {
                // Runs after every attempt, including after the retry prompt closes. The next pass
                // disables the button again.
                updateSlotsButton.Enabled = true;
            }
        }
    }



    private void CollapseButton_Click(object sender, EventArgs e)
    {
        // Collapses every branch but leaves the search filter in place.
        slotsTreeView.CollapseAll();
    }


    private void ExpandButton_Click(object sender, EventArgs e)
    {
        slotsTreeView.ExpandAll();

    }

    private async void JobDeliveredToolStripMenuItem_Click(object? sender, EventArgs e)
    {
        // The cast relies on SelectedObjects having produced an ArrayList.
        await _presenter.ForceSetJobStatus((ArrayList)this.canvasContextMenu.Tag, IndustryJobStatus.Delivered);
    }
    
    private async void JobCancelledToolStripMenuItem_Click(object? sender, EventArgs e)
    {
        // Works the same way as the Delivered handler, but with the Cancelled status, on the rows
        // stored at right-click time.
        await _presenter.ForceSetJobStatus((ArrayList)this.canvasContextMenu.Tag, IndustryJobStatus.Cancelled);
    }

    protected override void Dispose(bool disposing)
    {
        // Child controls are disposed by the base class through the Controls collection. The
        // components container holds the non-control parts, such as the context menu.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Only seven columns, Name through the fill column, are added to AllColumns and Columns. The
    /// Runs, ME, Category and secondary-sort columns are configured but not registered with the
    /// tree. The layout's one percent column pushes the refresh fields and the button to the right
    /// edge. Most checkboxes and the ESI time fields start hidden.
    /// </summary>
    private void InitializeComponent()
    {
        components                  = new Container();
        slotsTreeView               = new MySearchAllTreeView();
        olvNameColumn               = new OLVColumn();
        olvCharacterColumn          = new OLVColumn();
        olvSlotStatusColumn         = new OLVColumn();
        olvRemainingTimeColumn      = new OLVColumn();
        olvSecurityColumn           = new OLVColumn();
        olvFacilityColumn           = new OLVColumn();
        olvFillColumn               = new OLVColumn();
        olvRunsColumn               = new OLVColumn();
        olvMeColumn                 = new OLVColumn();
        olvItemCategoryColumn       = new OLVColumn();
        olvSecondarySortOrderColumn = new OLVColumn();
        topPanel                    = new Panel();
        topLayoutPanel              = new TableLayoutPanel();
        collapseButton              = new Button();
        expandButton                = new Button();
        searchBox                   = new TextBox();
        ignoreVariationCheck        = new CheckBox();
        stackIdenticalCheck         = new CheckBox();
        groupByLocationCheck        = new CheckBox();
        scienceSlotsLabel           = new Label();
        scienceSlotsValue           = new TextBox();
        expiresLabel                = new Label();
        expires                     = new TextBox();
        lastModifiedLabel           = new Label();
        lastModified                = new TextBox();
        manSlotsLabel               = new Label();
        manSlotsValue               = new TextBox();
        reactSlotsLabel             = new Label();
        reactSlotsValue             = new TextBox();
        updateSlotsButton           = new Button();
        groupByTypeCheck            = new CheckBox();
        bpoCheck                    = new CheckBox();
        bpcCheck                    = new CheckBox();
        canvasContextMenu           = new ContextMenuStrip(components);
        forceSetJobStatusMenuItem   = new ToolStripMenuItem();
        jobDeliveredToolStripMenuItem = new ToolStripMenuItem();
        jobCancelledToolStripMenuItem = new ToolStripMenuItem();
        ((ISupportInitialize)slotsTreeView).BeginInit();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        canvasContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // slotsTreeView
        // 
        slotsTreeView.AllColumns.Add(olvNameColumn);
        slotsTreeView.AllColumns.Add(olvCharacterColumn);
        slotsTreeView.AllColumns.Add(olvSlotStatusColumn);
        slotsTreeView.AllColumns.Add(olvRemainingTimeColumn);
        slotsTreeView.AllColumns.Add(olvSecurityColumn);
        slotsTreeView.AllColumns.Add(olvFacilityColumn);
        slotsTreeView.AllColumns.Add(olvFillColumn);
        slotsTreeView.AllowColumnReorder = true;
        slotsTreeView.BorderStyle        = BorderStyle.None;
        slotsTreeView.Columns.AddRange(new ColumnHeader[] { olvNameColumn, olvCharacterColumn, olvSlotStatusColumn, olvRemainingTimeColumn, olvSecurityColumn, olvFacilityColumn, olvFillColumn });
        slotsTreeView.Dock                                               = DockStyle.Fill;
        slotsTreeView.EmptyListMsg                                       = "no slots found";
        slotsTreeView.FullRowSelect                                      = true;
        slotsTreeView.IncludeColumnHeadersInCopy                         = true;
        slotsTreeView.Location                                           = new Point(0, 87);
        slotsTreeView.Margin                                             = new Padding(2);
        slotsTreeView.Name                                               = "slotsTreeView";
        slotsTreeView.SearchRootPlusOne                                  = false;
        slotsTreeView.SearchRootsOnly                                    = false;
        slotsTreeView.ShowCommandMenuOnRightClick                        = true;
        slotsTreeView.ShowGroups                                         = false;
        slotsTreeView.Size                                               = new Size(1391, 626);
        slotsTreeView.Sorting                                            = SortOrder.Ascending;
        slotsTreeView.TabIndex                                           = 0;
        slotsTreeView.TriggerCellOverEventsWhenOverHeader                = false;
        slotsTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        slotsTreeView.UseFilterIndicator                                 = true;
        slotsTreeView.UseFiltering                                       = true;
        slotsTreeView.UseOverlays                                        = false;
        slotsTreeView.View                                               = View.Details;
        slotsTreeView.VirtualMode                                        = true;
        slotsTreeView.FormatCell                                         += locationsTreeListView_FormatCell;
        slotsTreeView.FormatRow                                          += locationsTreeListView_FormatRow;
        // 
        // olvNameColumn
        // 
        olvNameColumn.AspectName = "Name";
        olvNameColumn.Hideable   = false;
        olvNameColumn.Text       = "Name";
        // 
        // olvCharacterColumn
        // 
        olvCharacterColumn.AspectName = "Character";
        olvCharacterColumn.Text       = "Character";
        // 
        // olvSlotStatusColumn
        // 
        olvSlotStatusColumn.AspectName = "SlotStatus";
        olvSlotStatusColumn.Text       = "Status";
        // 
        // olvRemainingTimeColumn
        // 
        olvRemainingTimeColumn.AspectName   = "RemainingTime";
        olvRemainingTimeColumn.MinimumWidth = 100;
        olvRemainingTimeColumn.Text         = "Time";
        olvRemainingTimeColumn.TextAlign    = HorizontalAlignment.Center;
        olvRemainingTimeColumn.Width        = 100;
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName           = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.Hideable             = false;
        olvSecurityColumn.MinimumWidth         = 60;
        olvSecurityColumn.Text                 = "Sec";
        olvSecurityColumn.TextAlign            = HorizontalAlignment.Right;
        // 
        // olvFacilityColumn
        // 
        olvFacilityColumn.AspectName = "Facility";
        olvFacilityColumn.Text       = "Facility";
        // 
        // olvFillColumn
        // 
        olvFillColumn.FillsFreeSpace   = true;
        olvFillColumn.Groupable        = false;
        olvFillColumn.Hideable         = false;
        olvFillColumn.Searchable       = false;
        olvFillColumn.ShowTextInHeader = false;
        olvFillColumn.Sortable         = false;
        olvFillColumn.Text             = "Fill column";
        olvFillColumn.UseFiltering     = false;
        // 
        // olvRunsColumn
        // 
        olvRunsColumn.AspectName           = "Runs";
        olvRunsColumn.AspectToStringFormat = "{0:#,#}";
        olvRunsColumn.Text                 = "Runs";
        olvRunsColumn.TextAlign            = HorizontalAlignment.Right;
        // 
        // olvMeColumn
        // 
        olvMeColumn.AspectName           = "ME";
        olvMeColumn.AspectToStringFormat = "{0:0\\%}";
        olvMeColumn.Text                 = "ME";
        olvMeColumn.TextAlign            = HorizontalAlignment.Right;
        // 
        // olvItemCategoryColumn
        // 
        olvItemCategoryColumn.AspectName   = "Category";
        olvItemCategoryColumn.MinimumWidth = 100;
        olvItemCategoryColumn.Text         = "Category";
        olvItemCategoryColumn.Width        = 100;
        // 
        // olvSecondarySortOrderColumn
        // 
        olvSecondarySortOrderColumn.AspectName = "SecondarySortOrder";
        olvSecondarySortOrderColumn.Text       = "SecondarySortOrder";
        // 
        // topPanel
        // 
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock     = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin   = new Padding(2);
        topPanel.Name     = "topPanel";
        topPanel.Size     = new Size(1391, 87);
        topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize     = true;
        topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount  = 14;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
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
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.Controls.Add(collapseButton, 6, 2);
        topLayoutPanel.Controls.Add(expandButton, 7, 2);
        topLayoutPanel.Controls.Add(searchBox, 3, 2);
        topLayoutPanel.Controls.Add(ignoreVariationCheck, 5, 1);
        topLayoutPanel.Controls.Add(stackIdenticalCheck, 5, 0);
        topLayoutPanel.Controls.Add(groupByLocationCheck, 4, 1);
        topLayoutPanel.Controls.Add(scienceSlotsLabel, 1, 2);
        topLayoutPanel.Controls.Add(scienceSlotsValue, 2, 2);
        topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
        topLayoutPanel.Controls.Add(expires, 12, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
        topLayoutPanel.Controls.Add(lastModified, 12, 0);
        topLayoutPanel.Controls.Add(manSlotsLabel, 1, 0);
        topLayoutPanel.Controls.Add(manSlotsValue, 2, 0);
        topLayoutPanel.Controls.Add(reactSlotsLabel, 1, 1);
        topLayoutPanel.Controls.Add(reactSlotsValue, 2, 1);
        topLayoutPanel.Controls.Add(updateSlotsButton, 12, 2);
        topLayoutPanel.Controls.Add(groupByTypeCheck, 4, 0);
        topLayoutPanel.Controls.Add(bpoCheck, 3, 0);
        topLayoutPanel.Controls.Add(bpcCheck, 3, 1);
        topLayoutPanel.Dock     = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin   = new Padding(2);
        topLayoutPanel.Name     = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.Size     = new Size(1391, 87);
        topLayoutPanel.TabIndex = 1;
        // 
        // collapseButton
        // 
        collapseButton.AutoSize                = true;
        collapseButton.AutoSizeMode            = AutoSizeMode.GrowAndShrink;
        collapseButton.Dock                    = DockStyle.Fill;
        collapseButton.Location                = new Point(511, 53);
        collapseButton.Margin                  = new Padding(1);
        collapseButton.Name                    = "collapseButton";
        collapseButton.Size                    = new Size(79, 25);
        collapseButton.TabIndex                = 39;
        collapseButton.Text                    = "Collapse All";
        collapseButton.UseVisualStyleBackColor = true;
        collapseButton.Click                   += CollapseButton_Click;
        // 
        // expandButton
        // 
        expandButton.AutoSize                = true;
        expandButton.AutoSizeMode            = AutoSizeMode.GrowAndShrink;
        expandButton.Dock                    = DockStyle.Fill;
        expandButton.Location                = new Point(592, 53);
        expandButton.Margin                  = new Padding(1);
        expandButton.Name                    = "expandButton";
        expandButton.Size                    = new Size(73, 25);
        expandButton.TabIndex                = 40;
        expandButton.Text                    = "Expand All";
        expandButton.UseVisualStyleBackColor = true;
        expandButton.Click                   += ExpandButton_Click;
        // 
        // searchBox
        // 
        searchBox.BorderStyle = BorderStyle.FixedSingle;
        topLayoutPanel.SetColumnSpan(searchBox, 3);
        searchBox.Dock            = DockStyle.Fill;
        searchBox.Location        = new Point(201, 54);
        searchBox.Margin          = new Padding(1, 2, 1, 1);
        searchBox.MaximumSize     = new Size(310, 40);
        searchBox.Name            = "searchBox";
        searchBox.PlaceholderText = "search";
        searchBox.Size            = new Size(308, 23);
        searchBox.TabIndex        = 36;
        // 
        // ignoreVariationCheck
        // 
        ignoreVariationCheck.AutoSize                = true;
        ignoreVariationCheck.CheckAlign              = ContentAlignment.MiddleRight;
        ignoreVariationCheck.Dock                    = DockStyle.Fill;
        ignoreVariationCheck.FlatStyle               = FlatStyle.Flat;
        ignoreVariationCheck.Location                = new Point(398, 27);
        ignoreVariationCheck.Margin                  = new Padding(4, 1, 1, 1);
        ignoreVariationCheck.Name                    = "ignoreVariationCheck";
        ignoreVariationCheck.Size                    = new Size(111, 24);
        ignoreVariationCheck.TabIndex                = 49;
        ignoreVariationCheck.Text                    = "Ignore Variations";
        ignoreVariationCheck.TextAlign               = ContentAlignment.MiddleRight;
        ignoreVariationCheck.UseVisualStyleBackColor = true;
        ignoreVariationCheck.Visible                 = false;
        // 
        // stackIdenticalCheck
        // 
        stackIdenticalCheck.AutoSize                = true;
        stackIdenticalCheck.CheckAlign              = ContentAlignment.MiddleRight;
        stackIdenticalCheck.Dock                    = DockStyle.Fill;
        stackIdenticalCheck.FlatStyle               = FlatStyle.Flat;
        stackIdenticalCheck.Location                = new Point(398, 1);
        stackIdenticalCheck.Margin                  = new Padding(4, 1, 1, 1);
        stackIdenticalCheck.Name                    = "stackIdenticalCheck";
        stackIdenticalCheck.Size                    = new Size(111, 24);
        stackIdenticalCheck.TabIndex                = 48;
        stackIdenticalCheck.Text                    = "Stack Identical";
        stackIdenticalCheck.TextAlign               = ContentAlignment.MiddleRight;
        stackIdenticalCheck.UseVisualStyleBackColor = true;
        stackIdenticalCheck.Visible                 = false;
        // 
        // groupByLocationCheck
        // 
        groupByLocationCheck.AutoSize                = true;
        groupByLocationCheck.CheckAlign              = ContentAlignment.MiddleRight;
        groupByLocationCheck.Dock                    = DockStyle.Fill;
        groupByLocationCheck.FlatStyle               = FlatStyle.Flat;
        groupByLocationCheck.Location                = new Point(272, 27);
        groupByLocationCheck.Margin                  = new Padding(10, 1, 1, 1);
        groupByLocationCheck.Name                    = "groupByLocationCheck";
        groupByLocationCheck.Size                    = new Size(121, 24);
        groupByLocationCheck.TabIndex                = 47;
        groupByLocationCheck.Text                    = "Group by Location";
        groupByLocationCheck.TextAlign               = ContentAlignment.MiddleRight;
        groupByLocationCheck.UseVisualStyleBackColor = true;
        groupByLocationCheck.Visible                 = false;
        // 
        // scienceSlotsLabel
        // 
        scienceSlotsLabel.AutoSize  = true;
        scienceSlotsLabel.Dock      = DockStyle.Fill;
        scienceSlotsLabel.Location  = new Point(7, 52);
        scienceSlotsLabel.Margin    = new Padding(2, 0, 2, 0);
        scienceSlotsLabel.Name      = "scienceSlotsLabel";
        scienceSlotsLabel.Size      = new Size(114, 27);
        scienceSlotsLabel.TabIndex  = 42;
        scienceSlotsLabel.Text      = "Science Slots";
        scienceSlotsLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // scienceSlotsValue
        // 
        scienceSlotsValue.BorderStyle = BorderStyle.FixedSingle;
        scienceSlotsValue.Dock        = DockStyle.Fill;
        scienceSlotsValue.Location    = new Point(124, 54);
        scienceSlotsValue.Margin      = new Padding(1, 2, 1, 1);
        scienceSlotsValue.MaximumSize = new Size(125, 35);
        scienceSlotsValue.Name        = "scienceSlotsValue";
        scienceSlotsValue.ReadOnly    = true;
        scienceSlotsValue.Size        = new Size(75, 23);
        scienceSlotsValue.TabIndex    = 43;
        scienceSlotsValue.TextAlign   = HorizontalAlignment.Right;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize  = true;
        expiresLabel.Dock      = DockStyle.Fill;
        expiresLabel.Location  = new Point(1171, 26);
        expiresLabel.Margin    = new Padding(2, 0, 2, 0);
        expiresLabel.Name      = "expiresLabel";
        expiresLabel.Size      = new Size(76, 26);
        expiresLabel.TabIndex  = 40;
        expiresLabel.Text      = "Expires";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        expiresLabel.Visible   = false;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Dock        = DockStyle.Fill;
        expires.Location    = new Point(1250, 28);
        expires.Margin      = new Padding(1, 2, 1, 1);
        expires.Name        = "expires";
        expires.ReadOnly    = true;
        expires.Size        = new Size(135, 23);
        expires.TabIndex    = 41;
        expires.TextAlign   = HorizontalAlignment.Center;
        expires.Visible     = false;
        expires.WordWrap    = false;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize  = true;
        lastModifiedLabel.Dock      = DockStyle.Fill;
        lastModifiedLabel.Location  = new Point(1171, 0);
        lastModifiedLabel.Margin    = new Padding(2, 0, 2, 0);
        lastModifiedLabel.Name      = "lastModifiedLabel";
        lastModifiedLabel.Size      = new Size(76, 26);
        lastModifiedLabel.TabIndex  = 33;
        lastModifiedLabel.Text      = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        lastModifiedLabel.Visible   = false;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Dock        = DockStyle.Fill;
        lastModified.Location    = new Point(1250, 2);
        lastModified.Margin      = new Padding(1, 2, 1, 1);
        lastModified.Name        = "lastModified";
        lastModified.ReadOnly    = true;
        lastModified.Size        = new Size(135, 23);
        lastModified.TabIndex    = 34;
        lastModified.TextAlign   = HorizontalAlignment.Center;
        lastModified.Visible     = false;
        lastModified.WordWrap    = false;
        // 
        // manSlotsLabel
        // 
        manSlotsLabel.AutoSize  = true;
        manSlotsLabel.Dock      = DockStyle.Fill;
        manSlotsLabel.Location  = new Point(7, 0);
        manSlotsLabel.Margin    = new Padding(2, 0, 2, 0);
        manSlotsLabel.Name      = "manSlotsLabel";
        manSlotsLabel.Size      = new Size(114, 26);
        manSlotsLabel.TabIndex  = 20;
        manSlotsLabel.Text      = "Manufacturing Slots";
        manSlotsLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // manSlotsValue
        // 
        manSlotsValue.BorderStyle = BorderStyle.FixedSingle;
        manSlotsValue.Dock        = DockStyle.Fill;
        manSlotsValue.Location    = new Point(124, 2);
        manSlotsValue.Margin      = new Padding(1, 2, 1, 1);
        manSlotsValue.MaximumSize = new Size(125, 35);
        manSlotsValue.Name        = "manSlotsValue";
        manSlotsValue.ReadOnly    = true;
        manSlotsValue.Size        = new Size(75, 23);
        manSlotsValue.TabIndex    = 21;
        manSlotsValue.TextAlign   = HorizontalAlignment.Right;
        // 
        // reactSlotsLabel
        // 
        reactSlotsLabel.AutoSize  = true;
        reactSlotsLabel.Dock      = DockStyle.Fill;
        reactSlotsLabel.Location  = new Point(7, 26);
        reactSlotsLabel.Margin    = new Padding(2, 0, 2, 0);
        reactSlotsLabel.Name      = "reactSlotsLabel";
        reactSlotsLabel.Size      = new Size(114, 26);
        reactSlotsLabel.TabIndex  = 10;
        reactSlotsLabel.Text      = "Reaction Slots";
        reactSlotsLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // reactSlotsValue
        // 
        reactSlotsValue.BorderStyle = BorderStyle.FixedSingle;
        reactSlotsValue.Dock        = DockStyle.Fill;
        reactSlotsValue.Location    = new Point(124, 28);
        reactSlotsValue.Margin      = new Padding(1, 2, 1, 1);
        reactSlotsValue.MaximumSize = new Size(125, 35);
        reactSlotsValue.Name        = "reactSlotsValue";
        reactSlotsValue.ReadOnly    = true;
        reactSlotsValue.Size        = new Size(75, 23);
        reactSlotsValue.TabIndex    = 11;
        reactSlotsValue.TextAlign   = HorizontalAlignment.Right;
        // 
        // updateSlotsButton
        // 
        updateSlotsButton.AutoSize                = true;
        updateSlotsButton.AutoSizeMode            = AutoSizeMode.GrowAndShrink;
        updateSlotsButton.Dock                    = DockStyle.Fill;
        updateSlotsButton.Location                = new Point(1250, 53);
        updateSlotsButton.Margin                  = new Padding(1);
        updateSlotsButton.Name                    = "updateSlotsButton";
        updateSlotsButton.Size                    = new Size(135, 25);
        updateSlotsButton.TabIndex                = 0;
        updateSlotsButton.Text                    = "Update Slots";
        updateSlotsButton.UseVisualStyleBackColor = true;
        updateSlotsButton.Click                   += RefreshButton_Click;
        // 
        // groupByTypeCheck
        // 
        groupByTypeCheck.AutoSize                = true;
        groupByTypeCheck.CheckAlign              = ContentAlignment.MiddleRight;
        groupByTypeCheck.Dock                    = DockStyle.Fill;
        groupByTypeCheck.FlatStyle               = FlatStyle.Flat;
        groupByTypeCheck.Location                = new Point(266, 1);
        groupByTypeCheck.Margin                  = new Padding(4, 1, 1, 1);
        groupByTypeCheck.Name                    = "groupByTypeCheck";
        groupByTypeCheck.Size                    = new Size(127, 24);
        groupByTypeCheck.TabIndex                = 46;
        groupByTypeCheck.Text                    = "Group by Product";
        groupByTypeCheck.TextAlign               = ContentAlignment.MiddleRight;
        groupByTypeCheck.UseVisualStyleBackColor = true;
        groupByTypeCheck.Visible                 = false;
        // 
        // bpoCheck
        // 
        bpoCheck.AutoSize                = true;
        bpoCheck.CheckAlign              = ContentAlignment.MiddleRight;
        bpoCheck.Dock                    = DockStyle.Fill;
        bpoCheck.FlatStyle               = FlatStyle.Flat;
        bpoCheck.Location                = new Point(210, 1);
        bpoCheck.Margin                  = new Padding(10, 1, 1, 1);
        bpoCheck.Name                    = "bpoCheck";
        bpoCheck.Size                    = new Size(51, 24);
        bpoCheck.TabIndex                = 53;
        bpoCheck.Text                    = "BPOs";
        bpoCheck.TextAlign               = ContentAlignment.MiddleRight;
        bpoCheck.UseVisualStyleBackColor = true;
        bpoCheck.Visible                 = false;
        // 
        // bpcCheck
        // 
        bpcCheck.AutoSize                = true;
        bpcCheck.CheckAlign              = ContentAlignment.MiddleRight;
        bpcCheck.Dock                    = DockStyle.Fill;
        bpcCheck.FlatStyle               = FlatStyle.Flat;
        bpcCheck.Location                = new Point(201, 27);
        bpcCheck.Margin                  = new Padding(1);
        bpcCheck.Name                    = "bpcCheck";
        bpcCheck.Size                    = new Size(60, 24);
        bpcCheck.TabIndex                = 54;
        bpcCheck.Text                    = "BPCs";
        bpcCheck.TextAlign               = ContentAlignment.MiddleRight;
        bpcCheck.UseVisualStyleBackColor = true;
        bpcCheck.Visible                 = false;
        // 
        // canvasContextMenu
        // 
        canvasContextMenu.ImageScalingSize = new Size(24, 24);
        canvasContextMenu.Items.AddRange(new ToolStripItem[] { forceSetJobStatusMenuItem });
        canvasContextMenu.Name = "browserContextMenu";
        canvasContextMenu.Size = new Size(179, 26);
        // 
        // forceSetJobStatusMenuItem
        // 
        forceSetJobStatusMenuItem.DropDownItems.AddRange(new ToolStripItem[] { jobDeliveredToolStripMenuItem, jobCancelledToolStripMenuItem });
        forceSetJobStatusMenuItem.Name = "forceSetJobStatusMenuItem";
        forceSetJobStatusMenuItem.Size = new Size(178, 22);
        forceSetJobStatusMenuItem.Text = "Force Set Job Status";
        // 
        // jobDeliveredToolStripMenuItem
        // 
        jobDeliveredToolStripMenuItem.Name  = "jobDeliveredToolStripMenuItem";
        jobDeliveredToolStripMenuItem.Size  = new Size(126, 22);
        jobDeliveredToolStripMenuItem.Text  = "Delivered";
        jobDeliveredToolStripMenuItem.Click += JobDeliveredToolStripMenuItem_Click;
        // 
        // jobCancelledToolStripMenuItem
        // 
        jobCancelledToolStripMenuItem.Name  = "jobCancelledToolStripMenuItem";
        jobCancelledToolStripMenuItem.Size  = new Size(126, 22);
        jobCancelledToolStripMenuItem.Text  = "Cancelled";
        jobCancelledToolStripMenuItem.Click += JobCancelledToolStripMenuItem_Click;
        // 
        // IndustrySlotsPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode       = AutoScaleMode.Dpi;
        ClientSize          = new Size(1391, 713);
        Controls.Add(slotsTreeView);
        Controls.Add(topPanel);
        DoubleBuffered = true;
        Margin         = new Padding(2);
        Name           = "IndustrySlotsPane";
        Text           = "Slots Overview";
        ((ISupportInitialize)slotsTreeView).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        canvasContextMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
