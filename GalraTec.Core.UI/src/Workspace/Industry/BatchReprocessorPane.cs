/*
 * Binds the batch reprocessor view model to a docked pane and shows the reprocessed materials as
 * an expandable tree list. The constructor places the hidden columns, wires the tree callbacks,
 * the icon lookup and the events. OnShown binds the top-panel combos and then the facility and
 * batch pages; the implant page is bound the first time it is selected, and _tabInitialized makes
 * sure each page is bound only once. The Materials property is bound to the view model's
 * ReprocessList and rebuilds the tree whenever a different list arrives. The button handlers hand
 * their work to the presenter, and Apply tries again on EsiException for as long as the user picks
 * Retry.
 */
using System.ComponentModel;
using System.Windows.Forms;

using BrightIdeasSoftware;

using EsiSharp;

using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;

using WeifenLuo.WinFormsUI.Docking;

using static GalraTec.Core.UI.Utils.BindingExtensions;

namespace GalraTec.Core.UI.Workspace.Industry;

public partial class BatchReprocessorPane : DockContent
{
    /// <summary>
    /// Computed once per type from DataFolder. An icon for a type is looked up here as
    /// "&lt;TypeId&gt;_64.png".
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";

    private BatchReprocessorPresenter _presenter;
    /// <summary>
    /// This is the image collection of the view model's SmallIcons, the same list that
    /// BindBatchProcessPage binds to the tree's SmallImageList. That is why indexes from the image
    /// getter point at the right pictures.
    /// </summary>
    private readonly ImageList.ImageCollection _icons;
    private List<ReprocessOutputNode> _materials;

    /// <summary>
    /// Only builds the controls. The internal constructor chains here, so InitializeComponent has
    /// run before any control is touched.
    /// </summary>
    private BatchReprocessorPane()
    {
        InitializeComponent();
    }

    internal BatchReprocessorPane(BatchReprocessorPresenter presenter) : this()
    {
        _presenter = presenter;
        _icons = presenter.ViewModel.SmallIcons.Images;

        // Hidden columns get display positions next to related visible ones, so a column that is
        // made visible appears beside them. Adjusted value goes just before job cost, the volume
        // columns go at their value columns, and both skill columns go at profit.
        matAdjustedlValueColumn.DisplayIndex = matJobCostColumn.DisplayIndex - 1;
        matInputlVolumeColumn.DisplayIndex = matInputlValueColumn.DisplayIndex; 
        matOutputVolumeColumn.DisplayIndex = matOutputValueColumn.DisplayIndex;
        matSkillColumn.DisplayIndex = matReprocessProfitColumn.DisplayIndex;
        matSkillLevelColumn.DisplayIndex = matReprocessProfitColumn.DisplayIndex;

        SetStyle(StyleManager.Get.CurrentStyleTable);
        tabHost.Selected += TabHost_Selected;
        topPanelTabHost.Selected += TabHost_Selected;

        // Only ReprocessOutputNode rows can expand. Any other row object is a leaf with no
        // children.
        reprocessOutputTreeView.CanExpandGetter = x => x is ReprocessOutputNode node ? node.HasChildren : false;
        reprocessOutputTreeView.ChildrenGetter = x => x is ReprocessOutputNode node ? node.Children : null;
        reprocessOutputTreeView.SetPrimaryTreeColumn(matTypeColumn);
        reprocessOutputTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "reprocessOutputTree.json");

        // ObjectListView raises FormatCell only when this flag is set. Without it, the ROI and
        // profit coloring would never run.
        reprocessOutputTreeView.UseCellFormatEvents = true;
        reprocessOutputTreeView.FormatCell += ReprocessOutputTreeView_FormatCell;

        // A change to a single node redraws just that row, without rebuilding the whole tree.
        _presenter.ViewModel.OutputNodeUpdated += ReprocessViewModel_OutputNodeUpdated;

        // The icon is resolved in this order: the index cached on the node, then the node's
        // IconFile key, then a file on disk. If none of these works, the presenter is told and
        // lookups stop for that node. For example, TypeId 34 with no cached index and no matching
        // key loads ".../Media/Types/34_64.png" under the key "34" and caches the index it gets.
        matTypeColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not ReprocessOutputNode node)
                return null;

            if (!node.HasIcon)
                return null;

            if (node.IconIndex >= 0)
                return node.IconIndex;

            if (node.IconFile != null)
            {
                // IndexOfKey returns -1 when the key is absent, and the lookup then falls through
                // to the disk file.
                int i = _icons.IndexOfKey(node.IconFile);
                if (i >= 0)
                {
                    node.IconIndex = i;
                    return i;
                }
            }

            var ioreIconFile = $"{IconTypesPath}{node.TypeId}_64.png";
            if (File.Exists(ioreIconFile))
            {
                try
                {
                    _icons.Add(node.TypeId.ToString(), Image.FromFile(ioreIconFile));
                    node.IconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                    return node.IconIndex;
                }
                catch (Exception e)
                {
                    // When the file fails to load, it is logged and deleted, and the missing-icon
                    // path below still runs.
                    AppState.Get.Logger?.Error("Error loading icon file", e, ioreIconFile);
                    try { File.Delete(ioreIconFile); } catch (Exception) { }
                }
            }

            // Setting HasIcon to false makes later calls for this node return null at the first
            // check, so the disk is not probed on every redraw.
            _presenter.SignalMissingReprocessIcon(node);
            node.HasIcon = false;

            return null;
        };

        reprocessPasteBox.TextChanged += ReprocessPasteBox_TextChanged;

        skillsProfileCombo.DrawMode = DrawMode.OwnerDrawFixed;
        skillsProfileCombo.DrawItem += SkillSourceCombo_DrawItem;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        BindModel(_presenter.ViewModel);
        // These two are the pages at SelectedIndex 0 in their hosts, so they are bound right away.
        // The implant page waits for its own Selected event.
        TabHost_Selected(null, new TabControlEventArgs(facilityPage, 0, TabControlAction.Selected));
        TabHost_Selected(null, new TabControlEventArgs(batchProcessPage, 0, TabControlAction.Selected));
    }

    /// <summary>
    /// Entries with a key above 10 are drawn in aqua. A line is drawn above the first such entry
    /// when the entry before it has a key of 10 or less. With keys 1, 5, 11, 12, only 11 gets the
    /// line. The first entry never gets one, because a null prevItem makes the comparison false.
    /// </summary>
    private void SkillSourceCombo_DrawItem(object? sender, DrawItemEventArgs e)
    {
        e.DrawBackground();

        if (e.State == DrawItemState.Focus)
            e.DrawFocusRectangle();

        // Index is negative when there is no item to draw, for example in an empty combo.
        if (e.Index < 0)
            return;
            
        var item = _presenter.ViewModel.SkillSources[e.Index];
        var prevItem = e.Index > 0 ? _presenter.ViewModel.SkillSources[e.Index - 1] : null;
        bool divider = item.Key > 10 && prevItem?.Key <= 10;

        var color = item.Key > 10 ? Color.Aqua : e.ForeColor;
        using var brush = new SolidBrush(color);
        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds);
                
        if (divider)
        {
            e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
        }
    }

    private void ReprocessViewModel_OutputNodeUpdated(ReprocessOutputNode model)
    {
        reprocessOutputTreeView.RefreshObject(model);
    }

    private void ReprocessOutputTreeView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        // Both the ROI and profit cells are colored by the sign of ROI. An ROI of exactly zero is
        // shown in the positive color.
        if (e.ColumnIndex == matReprocessRoiColumn.Index || e.ColumnIndex == matReprocessProfitColumn.Index)
        {
            if (e.Model is ReprocessOutputNode node)
            {
                e.SubItem.ForeColor = node.ReprocessROI < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
            }
        }
    }

    private void ReprocessPasteBox_TextChanged(object? sender, EventArgs e)
    {
        // First "\r\n" becomes "\n", then every "\n" becomes the platform newline. Pasted text
        // that uses bare "\n" then shows as separate lines in the multiline box.
        reprocessPasteBox.Text = reprocessPasteBox.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
    }

    private void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        // The same handler serves both tab hosts. The set guards against binding a page twice when
        // it is selected again.
        if (_tabInitialized.Contains(e.TabPage!))
            return;
        _tabInitialized.Add(e.TabPage!);

        if (e.TabPage == batchProcessPage)
            BindBatchProcessPage(_presenter.ViewModel);
        else if (e.TabPage == facilityPage)
            BingSimpleFacilityPage(_presenter.ViewModel);
        else if (e.TabPage == implantPage)
            BindImplantPage(_presenter.ViewModel);
    }

    private void BindImplantPage(BatchReprocessorViewModel vm)
    {
        implantCombo.DisplayMember = "Name";
        implantCombo.ValueMember = "Key";
        implantCombo.Bind("DataSource", vm, nameof(vm.ImplantOptions));
        implantCombo.BindCombo("SelectedValue", vm, nameof(vm.Implant));
    }


    private void BingSimpleFacilityPage(BatchReprocessorViewModel vm)
    {
        facilityTaxValue.Bind("Value", vm, nameof(vm.FacilityTax), true);

        facilityCombo.DisplayMember = "Name";
        facilityCombo.ValueMember = "Key";
        facilityCombo.Bind("DataSource", vm, nameof(vm.FacilityOptions));
        facilityCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedFacility));

        rigCombo.DisplayMember = "Name";
        rigCombo.ValueMember = "Key";
        rigCombo.Bind("DataSource", vm, nameof(vm.RigOptions));
        rigCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedRig));

        secCombo.DisplayMember = "Name";
        secCombo.ValueMember = "Key";
        secCombo.Bind("DataSource", vm, nameof(vm.SecurityOptions));
        secCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedSecurity));
    }

    private void BindBatchProcessPage(BatchReprocessorViewModel vm)
    {
        reprocessPasteBox.Bind("Text", vm, nameof(vm.ReprocessPastedText), true);
        reprocessOutputTreeView.Bind("EmptyListMsg", vm, nameof(vm.ReprocessListMessage));
        reprocessOutputTreeView.Bind("SmallImageList", vm, nameof(vm.SmallIcons), true);
        // This binds the pane's own Materials property, so each new ReprocessList assigned in the
        // view model runs the setter that rebuilds the tree.
        this.Bind("Materials", vm, nameof(vm.ReprocessList), true);
    }

    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        style.Label(marketplaceLabel);
        style.Combo(procurementCombo);

        style.Label(facilityProfileLabel);
        style.Combo(facilityProfileCombo);

        style.Label(skillProfileLabel);
        style.Combo(skillsProfileCombo);

        style.Button(applyButton);

        style.Label(facilityTaxLabel);
        style.Field(facilityTaxValue);

        style.Label(facilityLabel);
        style.Combo(facilityCombo);

        style.Label(rigLabel);
        style.Combo(rigCombo);

        style.Label(secLabel);
        style.Combo(secCombo);

        style.Label(implantLabel);
        style.Combo(implantCombo);

        style.Button(reprocessPasteButton);
        style.Button(reprocessClearButton);
        style.InputField(reprocessPasteBox); reprocessPasteBox.AutoSize = true;
        style.Splitter(reprocessSplitter);

        style.TreeListViewStyle(reprocessOutputTreeView, false);
        style.TabHost(topPanelTabHost);
        style.TabHost(tabHost);
    }

    private void BindModel(BatchReprocessorViewModel vm)
    {
        facilityProfileCombo.DisplayMember = "Name";
        facilityProfileCombo.ValueMember = "Key";
        facilityProfileCombo.Bind("DataSource", vm, nameof(vm.ProfileOptions));
        facilityProfileCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedProfile));
                
        skillsProfileCombo.DisplayMember = "Name";
        skillsProfileCombo.ValueMember = "Key";
        skillsProfileCombo.Bind("DataSource", vm, nameof(vm.SkillSources));
        skillsProfileCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedSkillSource));
                
        procurementCombo.DisplayMember = "Name";
        procurementCombo.ValueMember = "Key";
        procurementCombo.Bind("DataSource", vm, nameof(vm.ProcurementOptions));
        procurementCombo.BindCombo("SelectedValue", vm, nameof(vm.ProcurementHub));
    }

    /// <summary>
    /// Keeps the designer from writing this runtime-only list into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<ReprocessOutputNode> Materials 
    { 
        get => _materials;

        set 
        {
            // This is a reference comparison. Assigning the same list instance again, even after
            // it was changed in place, does not rebuild the tree.
            if (_materials == value) return;
            _materials = value;

            this.reprocessOutputTreeView.BeginUpdate();
            // The old rows are cleared only if there are any. Selection is reset, the view scrolls
            // to the top and the rows are collapsed before ClearObjects runs.
            if (this.reprocessOutputTreeView.Items.Count > 0)
            {
                reprocessOutputTreeView.SelectedIndex = -1;
                reprocessOutputTreeView.EnsureVisible(0);
                reprocessOutputTreeView.CollapseAll();
                reprocessOutputTreeView.ClearObjects();
            }
            // Filters are reset so that a column filter from the previous list does not hide rows
            // of the new one.
            reprocessOutputTreeView.ResetColumnFiltering();

            reprocessOutputTreeView.SetObjects(_materials);

            // A null or empty list leaves nothing expanded. Otherwise only the first root is
            // opened.
            if (_materials != null && _materials.Count > 0)
            {
                reprocessOutputTreeView.Expand(_materials.First());
            }
            reprocessOutputTreeView.Sort(this.matReprocessProfitColumn, SortOrder.Descending);
            // The type column is shrunk back to its minimum so that AutoResizeColumns can size it
            // to the new content instead of keeping a wider old width.
            matTypeColumn.Width = matTypeColumn.MinimumWidth;
            reprocessOutputTreeView.AutoResizeColumns();
            this.reprocessOutputTreeView.EndUpdate();
        }
    }

    private async void ApplyButton_Click(object? sender, EventArgs e)
    {
        // Commits the value in the tax field to the view model before the presenter reads it.
        facilityTaxValue.DataBindings["Value"].WriteValue();

        // Each pass disables the button and awaits the presenter, and the finally re-enables it.
        // On EsiException the user may pick Retry to loop again; any other choice, or a successful
        // call, leaves the loop.
        while (true)
        {
            try
            {
                applyButton.Enabled = false;

                await _presenter.TopApplyButtonClicked();
                break;
            }
            catch (EsiException esiEx)
            { 
                var result = EsiErrorUiHelper.RetryMessageBox(this, esiEx);
                if (result != DialogResult.Retry)
                    break;
            }
            finally
            {
                applyButton.Enabled = true;
            }
        }
    }

    private async void ReprocessPasteButton_Click(object? sender, EventArgs e)
    {
        try
        {
            // The wait cursor is cleared in finally, so it is reset even if the paste throws.
            UseWaitCursor = true;
            await _presenter.PasteReprocessItemsClicked();
        }
        finally
        {
            UseWaitCursor = false;
        }
    }

    private void ReprocessClearButton_Click(object? sender, EventArgs e)
    {
        // The paste box is bound to ReprocessPastedText, so setting it to null empties the box
        // through that binding.
        _presenter.ViewModel.ReprocessPastedText = null;
    }
}
