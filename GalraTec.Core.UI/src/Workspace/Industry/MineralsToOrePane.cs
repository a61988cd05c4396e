/*
 * Runs the Minerals To Ore pane at run time by connecting the designer-built controls to a
 * MineralsToOrePresenter and its view model. The constructor orders columns, applies the style and
 * hooks up sorting, icon lookup, node refresh and the right-click menu. OnShown binds the top-area
 * combos and forces binding of the analyzer and minerals tabs. Every other tab binds the first
 * time it is selected, and _tabInitialized makes sure each page binds only once. The view model's
 * OreList reaches the tree through the OresList property, and the buttons hand their work to the
 * presenter.
 */
using System.ComponentModel;
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;
using static GalraTec.Core.UI.Utils.BindingExtensions;
using static GalraTec.Core.UI.Utils.EsiErrorUiHelper;

namespace GalraTec.Core.UI.Workspace.Industry;

public partial class MineralsToOrePane : DockContent
{
    /// <summary>
    /// Only builds the designer controls. The public path is the presenter overload, which chains
    /// here through this().
    /// </summary>
    private MineralsToOrePane()
    {
        InitializeComponent();
    }

    internal MineralsToOrePane(MineralsToOrePresenter presenter) : this()
    {
        _presenter = presenter;
        // _icons is the same image collection as the view model's SmallIcons, which is later bound
        // as the tree's SmallImageList, so icons added below show up in the tree.
        _icons = presenter.ViewModel.SmallIcons.Images;

        // Hidden columns are placed relative to the purchase cost and ROI columns, so moving those
        // columns in the designer also moves these.
        oreUnitPriceColumn.DisplayIndex = orePurchaseCostColumn.DisplayIndex - 1; // move to front of Ore purchase
        oreSkillColumn.DisplayIndex = oreFullRoiColumn.DisplayIndex; // keep last
        oreSkillLevelColumn.DisplayIndex = oreFullRoiColumn.DisplayIndex + 1; // keep last
        oreEvaluatedRoiColumn.DisplayIndex = oreFullRoiColumn.DisplayIndex + 1; // keep last
        oreEvalMineralValueColumn.DisplayIndex = oreFullRoiColumn.DisplayIndex + 1; // keep last

        SetStyle(StyleManager.Get.CurrentStyleTable);

        // hide for later user's choice!
        topPanelTabHost.TabPages.Remove(buyConfigPage);

        // Both tab hosts share one handler because it only looks at e.TabPage.
        tabHost.Selected += TabHost_Selected;
        topPanelTabHost.Selected += TabHost_Selected;

        // full object tree
        oreTreeView.CanExpandGetter = x => (x as MineralNode)?.HasChildren == true;
        oreTreeView.ChildrenGetter = x => (x as MineralNode)?.Children;
        oreTreeView.SetPrimaryTreeColumn(oreNameColumn);
        // Column widths, order and visibility are saved to a JSON file in the config folder, and
        // that state can override the designer layout.
        oreTreeView.SetColumnStateConfigFile(
            $"{AppState.Get.ConfigFolder}mineralConverterTree.json");
        // Every sort is routed through OreTreeView_BeforeSorting so that PrimarySort always comes
        // first.
        oreTreeView.BeforeSorting += OreTreeView_BeforeSorting;
        _presenter.ViewModel.OreNodeUpdated += ReprocessViewModel_OreNodeUpdated;
       

        // The icon is resolved in a fixed order: the index cached on the node, then the node's
        // IconFile as a key in the shared list, then the file "<TypeId>_64.png" under Media/Types.
        // For example, TypeId 42 loads ".../Media/Types/42_64.png" under the key "42". Each hit is
        // cached in node.IconIndex, so later calls return at once.
        oreNameColumn.ImageGetter = rowObject =>
        {
            if (rowObject is not MineralNode node) return null;
            if (!node.HasIcon) return null;

            // A negative IconIndex means the icon is not resolved yet.
            if (node.IconIndex >= 0) return node.IconIndex;

            if (node.IconFile != null)
            {
                var index = _icons.IndexOfKey(node.IconFile);
                if (index >= 0)
                {
                    node.IconIndex = index;
                    return index;
                }
            }

            var ipath = $"{IconTypesPath}{node.TypeId}_64.png";

            if (File.Exists(ipath))
                try
                {
                    _icons.Add(node.TypeId.ToString(), Image.FromFile(ipath));
                    // The image was just added under the TypeId string, so IndexOfKey finds it
                    // here.
                    node.IconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                    return node.IconIndex;
                }
                catch (Exception e)
                {
                    AppState.Get.Logger?.Error("Error loading icon file", e, new { ipath });
                    // A failed delete is swallowed, so control still falls through to report the
                    // missing icon.
                    try { File.Delete(ipath); } catch (Exception) { }
                }

            // Reached both when the file is missing and when loading it failed. Setting HasIcon to
            // false stops the getter from trying this node again.
            _presenter.SignalMissingOreIcon(node);
            node.HasIcon = false;
            return null;
        };
        
        // nicer combo colors
        skillsProfileCombo.DrawMode = DrawMode.OwnerDrawFixed;
        skillsProfileCombo.DrawItem += SkillSourceCombo_DrawItem;
        // handle right clicks
        oreTreeView.CellRightClick += OreTreeView_CellRightClick;
    }

 
    private void OreTreeView_CellRightClick(object? sender, CellRightClickEventArgs e)
    {
        if (e.Model is not MineralNode) return; // ignore if not something of interest
        // Only MineralNode rows get the shopping menu; no menu is set for other rows.
        e.MenuStrip = shoppingContextMenu;
    }
    
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Binding waits until the pane is shown and is not done in the constructor.
        BindModel(_presenter.ViewModel);

        // we just fake-select those tabs so they self initialize. There should be a better way
        TabHost_Selected(null,
            new TabControlEventArgs(analyzerPage, 0, TabControlAction.Selected));
        // These synthetic events bind the analyzer and minerals pages right away. Because
        // _tabInitialized records them, a real selection later does not bind them a second time.
        TabHost_Selected(null,
            new TabControlEventArgs(mineralsPage, 0, TabControlAction.Selected));
        
    }

    /// <summary>
    /// Rows are drawn from the view model's SkillSources by e.Index, so that list must match the
    /// combo's items, which is why the combo's DataSource is bound to it. Keys above 10 are drawn
    /// in aqua, with a line above the first such key that follows a key of 10 or less. For keys 3,
    /// 7, 12, 15: item 12 gets the line and is aqua, and 15 is aqua with no line.
    /// </summary>
    private void SkillSourceCombo_DrawItem(object? sender, DrawItemEventArgs e)
    {
        e.DrawBackground();

        // An index of -1 (no item to draw) paints only the background.
        if (e.Index < 0) return;

        // The focus rectangle is drawn only when the state is exactly Focus, with no other flags
        // set.
        if (e.State == DrawItemState.Focus) e.DrawFocusRectangle();

        var item = _presenter.ViewModel.SkillSources[e.Index];
        var itemOlder = e.Index > 0 ? _presenter.ViewModel.SkillSources[e.Index - 1] : null;

        // For the first item itemOlder is null, and the lifted comparison null <= 10 is false, so
        // the first row never gets a separator.
        var separate = item.Key > 10 && itemOlder?.Key <= 10;

        using (var brush =
               new SolidBrush(item.Key > 10 ? Color.Aqua : e.ForeColor))
        {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds);
        }

        if (separate)
            e.Graphics.DrawLine(Pens.LightGray,
                e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
    }

    /// <summary>
    /// A column click becomes a two-level sort: PrimarySort ascending first, then the clicked
    /// column in the chosen order. For example, clicking Total Cost descending sorts by
    /// PrimarySort, and rows that tie there are ordered by total cost, highest first. The
    /// PrimarySort column is used only as a sort key and is not among the tree's columns.
    /// </summary>
    private void OreTreeView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        // A null column means sorting was cleared, so nothing is redirected.
        if (e.ColumnToSort == null) return;

        // Let the primary sort column sort normally
        if (e.ColumnToSort == orePrimarySortColumn) return;

        oreTreeView.SecondarySortOrder = e.SortOrder;
        oreTreeView.SecondarySortColumn = e.ColumnToSort;

        // This Sort raises BeforeSorting again with orePrimarySortColumn, and the early return
        // above lets it through, so there is no recursion.
        oreTreeView.Sort(orePrimarySortColumn, SortOrder.Ascending);

        // Cancel the normal sorting
        e.Handled = true;
    }


    private void ReprocessViewModel_OreNodeUpdated(MineralNode model)
    {
        // Only the changed node's row is redrawn, not the whole tree.
        oreTreeView.RefreshObject(model);
    }

    private void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        if (_tabInitialized.Contains(e.TabPage)) return;
        // The page is marked before binding, so a binding that throws part-way is not retried the
        // next time the page is selected.
        _tabInitialized.Add(e.TabPage);

        if (e.TabPage == mineralsPage)
        {
            BindMineralsPage(_presenter.ViewModel);
            return;
        }

        if (e.TabPage == facilityPage)
        {
            BingSimpleFacilityPage(_presenter.ViewModel);
            return;
        }

        if (e.TabPage == analyzerPage)
        {
            BingAnalyzerPage(_presenter.ViewModel);
            return;
        }

        if (e.TabPage == haulingPage)
        {
            BingShippingPage(_presenter.ViewModel);
            return;
        }

        if (e.TabPage == implantPage)
        {
            BindImplantPage(_presenter.ViewModel);
            return;
        }

        // This page can only be selected while ProcurementCombo_SelectedValueChanged has it
        // inserted into the tab host.
        if (e.TabPage == buyConfigPage) BindConfigPage(_presenter.ViewModel);
    }

    private void BindConfigPage(MineralsToOreViewModel vm)
    {
        // The handlers are attached before the Checked bindings, so loading a true value from the
        // view model enables the matching value box. The designer starts those boxes disabled.
        minTradeVolCheck.CheckedChanged += EnableFilter_CheckedChanged;
        maxBuyRoiCheck.CheckedChanged += EnableFilter_CheckedChanged;
        
        daysOfTradeValue.Bind("Value", vm, "DaysOfTrade", true, null, null, true);
        buyStatsPeriodValue.Bind("Value", vm, "BuyOrderStatisticsPeriod", true, null, null, true);
        minTradeVolCheck.Bind("Checked", vm, "MinBuySupplyEnabled", true, null, null, false);
        minTradeVolValue.Bind("Value", vm, "MinBuySupply", true, null, null, true);
        maxBuyRoiCheck.Bind("Checked", vm, "MaxBuyRoiEnabled", true, null, null, false);
        maxBuyRoiValue.Bind("Value", vm, "MaxBuyRoi", true, null, null, true);
    }

    private void BindImplantPage(MineralsToOreViewModel vm)
    {
        implantCombo.DisplayMember = "Name";
        implantCombo.ValueMember = "Key";
        implantCombo.Bind("DataSource", vm, "ImplantOptions", false, null, null, false);
        implantCombo.BindCombo("SelectedValue", vm, "Implant", false, null, null, false);
    }

    private void BingShippingPage(MineralsToOreViewModel vm)
    {
        haulM3Check.CheckedChanged += EnableFilter_CheckedChanged;
        haulM3Check.Bind("Checked", vm, "EnableFromMarketRate", true, null, null, false);
        haulM3Value.Bind("Value", vm, "FromMarketRate", true, null, null, true);
    }

    /// <summary>
    /// Only haulM3Check, minTradeVolCheck and maxBuyRoiCheck may use this handler. Any other
    /// checkbox matches no arm of the switch expression, which then throws.
    /// </summary>
    private void EnableFilter_CheckedChanged(object? sender, EventArgs e)
    {
        if (sender is not CheckBox cb) return;

        CurrencyUpDown? host = cb switch
        {
            { } when cb == haulM3Check => haulM3Value,
            { } when cb == minTradeVolCheck => minTradeVolValue,
            { } when cb == maxBuyRoiCheck => maxBuyRoiValue
        };

        host.Enabled = cb.Checked;
    }

    private void BingAnalyzerPage(MineralsToOreViewModel vm)
    {
        // analyzer page
        marginCutoffValue.Bind("Value", vm, "OreMarginCutoff", true, null, null, true);
        excessCombo.DisplayMember = "Name";
        excessCombo.ValueMember = "Key";
        excessCombo.Bind("DataSource", vm, "ExcessOptions", false, null, null, false);
        excessCombo.BindCombo("SelectedValue", vm, "ExcessTolerance", false, null, null, false);
        onlyCompressedCheck.Bind("Checked", vm, "OnlyCompressedOre", true, null, null, false);
        passthroughShoppingCheck.Bind("Checked", vm, "PassthroughShoppingList", true, null, null, false);
        excludeBatchOreCheck.Bind("Checked", vm, "ExcludeBatchOre", true, null, null, false);
    }

    private void BingSimpleFacilityPage(MineralsToOreViewModel vm)
    {
        // simple facility page
        facilityTaxValue.Bind("Value", vm, "FacilityTax", true, null, null, true);
        facilityCombo.DisplayMember = "Name";
        facilityCombo.ValueMember = "Key";
        facilityCombo.Bind("DataSource", vm, "FacilityOptions", false, null, null, false);
        facilityCombo.BindCombo("SelectedValue", vm, "SelectedFacility", false, null, null, false);

        rigCombo.DisplayMember = "Name";
        rigCombo.ValueMember = "Key";
        rigCombo.Bind("DataSource", vm, "RigOptions", false, null, null, false);
        rigCombo.BindCombo("SelectedValue", vm, "SelectedRig", false, null, null, false);

        secCombo.DisplayMember = "Name";
        secCombo.ValueMember = "Key";
        secCombo.Bind("DataSource", vm, "SecurityOptions", false, null, null, false);
        secCombo.BindCombo("SelectedValue", vm, "SelectedSecurity", false, null, null, false);
    }

    private void BindMineralsPage(MineralsToOreViewModel vm)
    {
        mineralsPasteBox.Bind("Text", vm, "MineralsPastedText", true, null, null, false);
        oreTreeView.Bind("EmptyListMsg", vm, "MineralsListMessage", true, null, null, false);
        oreTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
        // The pane binds to itself, so OreList changes in the view model arrive through the
        // OresList setter.
        this.Bind("OresList", vm, "OreList", true, null, null, false);
    }

    /// <summary>
    /// Setting OresList rebuilds the tree. It clears the selection, collapses and clears the
    /// objects, resets the column filters, loads the new list, sorts by total cost and auto-sizes
    /// the columns. A null list leaves the tree empty.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MineralNode> OresList
    {
        get => _ores;
        set
        {
            // The check compares references, so changing the same list and assigning it again does
            // not refresh the tree.
            if (_ores == value) return;
            _ores = value;
            oreTreeView.BeginUpdate();
            // Selection and scroll are reset only when there are rows to reset.
            if (oreTreeView.Items.Count > 0)
            {
                oreTreeView.SelectedIndex = -1;
                oreTreeView.EnsureVisible(0);
                oreTreeView.CollapseAll();
            }

            oreTreeView.ClearObjects();
            oreTreeView.ResetColumnFiltering();

            oreTreeView.SetObjects(_ores);
            // This also goes through BeforeSorting, so PrimarySort stays the first key and total
            // cost descending becomes the second.
            oreTreeView.Sort(oreTotalCostColumn, SortOrder.Descending);
            // _ores[0] is the first node in list order, which may not be the top row after
            // sorting.
            if (_ores != null && _ores.Count > 0) oreTreeView.Expand(_ores[0]);

            oreTreeView.AutoResizeColumns();
            oreTreeView.EndUpdate();
        }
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
        style.Label(marginCutoffLabel);
        style.UpDown(marginCutoffValue);
        style.Label(excessLabel);
        style.Combo(excessCombo);
        style.Label(onlyCompressedLabel);
        style.Checkbox(onlyCompressedCheck, false);
        style.Label(passthroughShoppingLabel);
        style.Checkbox(passthroughShoppingCheck, false);
        style.Checkbox(excludeBatchOreCheck, false);
        style.Label(buyStatsPeriodLabel);
        style.UpDown(buyStatsPeriodValue);
        style.Label(daysOfTradeLabel);
        style.UpDown(daysOfTradeValue);
        style.Label(minTradeVolLabel);
        style.Checkbox(minTradeVolCheck, false);
        style.UpDown(minTradeVolValue);
        style.Label(maxBuyRoiLabel);
        style.Checkbox(maxBuyRoiCheck, false);
        style.UpDown(maxBuyRoiValue);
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
        style.Label(haulM3Label);
        style.Checkbox(haulM3Check, false);
        style.UpDown(haulM3Value);
        style.Button(mineralsPasteButton);
        style.Button(oreClearButton);
        style.InputField(mineralsPasteBox);
        // Set after InputField is applied.
        mineralsPasteBox.AutoSize = true;
        style.Splitter(mineralsSplitter);
        style.TreeListViewStyle(oreTreeView, false);
        style.SetToolStripStyle(shoppingContextMenu);
        style.TabHost(topPanelTabHost);
        style.TabHost(tabHost);
    }
    

    private void BindModel(MineralsToOreViewModel vm)
    {
        //  top area controls
        facilityProfileCombo.DisplayMember = "Name";
        facilityProfileCombo.ValueMember = "Key";
        facilityProfileCombo.Bind("DataSource", vm, "ProfileOptions", false, null, null, false);
        facilityProfileCombo.BindCombo("SelectedValue", vm, "SelectedProfile", false, null, null, false);
        
        skillsProfileCombo.DisplayMember = "Name";
        skillsProfileCombo.ValueMember = "Key";
        skillsProfileCombo.Bind("DataSource", vm, "SkillSources", false, null, null, false);
        skillsProfileCombo.BindCombo("SelectedValue", vm, "SelectedSkillSource", false, null, null, false);

        // The handler is attached before the bindings, so the first selection the binding sets
        // already decides whether the buy filters tab is shown.
        procurementCombo.SelectedValueChanged += ProcurementCombo_SelectedValueChanged;
        procurementCombo.DisplayMember = "Name";
        procurementCombo.ValueMember = "Key";
        procurementCombo.Bind("DataSource", vm, "ProcurementOptions", false, null, null, false);
        procurementCombo.BindCombo("SelectedValue", vm, "ProcurementHub", false, null, null, false);
    }

    private void ProcurementCombo_SelectedValueChanged(object? sender, EventArgs e)
    {
        // Only a boxed long below zero counts. Null, zero, positive values and other types all
        // hide the tab.
        var reprocessable = procurementCombo.SelectedValue is long v && v<0;
        
        var present = topPanelTabHost.TabPages.Contains(buyConfigPage);

        if (reprocessable)
        {
            if (present) return;
            // Index 1 puts the page right after the analyzer tab. The present check keeps it from
            // being inserted twice.
            topPanelTabHost.TabPages.Insert(1,buyConfigPage);
        }
        else
        {
            if (!present) return;
            topPanelTabHost.TabPages.Remove(buyConfigPage);
        }
    }

    /// <summary>
    /// Each attempt disables the button. On an EsiException the catch shows the retry dialog before
    /// the finally runs, so the button stays disabled while the dialog is open. Retry loops back
    /// and disables it again; any other answer ends the loop with the button enabled.
    /// </summary>
    private async void ApplyButton_Click(object? sender, EventArgs e)
    {
        while (true)
            try
            {
                applyButton.Enabled = false;
                await _presenter.TopApplyButtonClicked();
                break;
            }
            catch (EsiSharp.EsiException x)
            {
                if (RetryMessageBox(this, x) == DialogResult.Retry) continue;
                break;
            }
            finally
            {
                applyButton.Enabled = true;
            }
    }

    private async void MineralsPasteButton_Click(object? sender, EventArgs e)
    {
        // pasting just fires the change notification for the view model, which is then used for re-evaluation
        try
        {
            UseWaitCursor = true;
            // The wait cursor is cleared in finally even if the presenter throws.
            await _presenter.PasteMineralsClicked();
        }
        finally
        {
            UseWaitCursor = false;
        }
    }

    private void OreClearButton_Click(object? sender, EventArgs e)
    {
        // The box is cleared through its binding to MineralsPastedText, not by writing the box
        // directly.
        _presenter.ViewModel.MineralsPastedText = null;
    }

    private void CopyForMultiBuyMenuItem_Click(object? sender, EventArgs e)
    {
        _presenter.CopyForMultiBuyClicked();
    }
}
