/*
 * Drives one docked asset pane for a single data source. The constructor wires the tree's getters
 * and events and applies the style, and OnShown binds everything to the view model. User actions
 * go to async handlers that await a presenter method, disable their button while it runs and, for
 * EsiException, mostly offer a retry prompt. Results come back through bindings: the RootNodes
 * setter reloads the tree, and the ItemUpdated event redraws single rows. _rootNodes and
 * _selectedModel are shared between handlers, and each reload resets them.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Assets
{
    /// <summary>
    /// Docked pane for the personal or the corporation assets: a priced location tree, and for the
    /// selected item its trade statistics, buy and sell options and warehouse status.
    /// </summary>
    public partial class AssetsPane : DockContent
    {
        /// <summary>
        /// This constructor is used only by the designer. The pane needs the presenter, view model
        /// and source from the internal constructor.
        /// </summary>
        private AssetsPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataFolder is joined with no separator, so it must end in one for the icon paths below
        /// to resolve.
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
        private AssetsPresenter _presenter;
        private AssetsViewModel _vm;
        private DataSourceEnum _source;
        /// <summary>
        /// _rootNodes mirrors the last list given to RootNodes. The handlers that redraw the whole
        /// tree check it for null first.
        /// </summary>
        private List<AssetTreeNode> _rootNodes;
        /// <summary>
        /// _selectedModel is the node last passed to AssetSelected. It is compared with the tree's
        /// selection to skip repeated events.
        /// </summary>
        private AssetTreeNode _selectedModel;

        protected override string GetPersistString()
        {
            // The suffix keeps the personal and corporation panes apart in a saved dock layout;
            // AssetsWorkspace reads it back as "Personal" or "Corporation".
            return base.GetPersistString() + ";" + _source;
        }

        /// <summary>
        /// Chains to the designer constructor, so every control exists before it is configured
        /// below.
        /// </summary>
        internal AssetsPane(AssetsPresenter presenter, AssetsViewModel viewModel, DataSourceEnum source) : this()
        {
            _presenter = presenter;
            _vm = viewModel;
            _source = source;
            if (_source == DataSourceEnum.Corporation)
            {
                this.TabText = "Corporate Assets";
                // The force-sync option and the active sell orders column exist only for
                // corporation assets.
                this.forceEsiCheck.Visible = true;
                this.sellLocationLabel.Visible = true;
                this.sellLocationCombo.Visible = true;
            }

            // Every model in the tree is an AssetTreeNode, locations and items alike.
            assetsTreeView.CanExpandGetter = (object x) => (x as AssetTreeNode).HasChildren;
            assetsTreeView.ChildrenGetter = (object x) => (x as AssetTreeNode).Children;
            assetsTreeView.Expanded += AssetsTreeView_Expanded;
            assetsTreeView.Collapsed += AssetsTreeView_Collapsed;
            // Without this flag AssetsTreeView_FormatCell would never be called and the security
            // column would keep its default colour.
            assetsTreeView.UseCellFormatEvents = true;
            assetsTreeView.FormatCell += AssetsTreeView_FormatCell;
            assetsTreeView.HyperlinkClicked += AssetsTreeView_HyperlinkClicked;
            // Icons for the name column come from the view model's image list, which BindModel
            // binds as the tree's SmallImageList.
            olvNameColumn.ImageGetter = NameColumn_ImageGetter;

            // Styling is applied at construction, before OnShown binds any data.
            SetStyle(StyleManager.Get.CurrentStyleTable);
        }

        protected override void OnShown(EventArgs e)
        {
            // A form's Shown event fires only on the first show, so the bindings and handlers are
            // attached exactly once.
            BindModel(_vm);
        }

        /// <summary>
        /// Icons are looked up in order: the index cached on the node, the view model's image list
        /// by key, the image the node carries, then the icon file on disk. Only when all of these
        /// fail is the icon reported missing, once per node.
        /// </summary>
        private object NameColumn_ImageGetter(object rowObject)
        {
            // Rows flagged as having no icon, including those marked after a failed lookup below,
            // get no image.
            if (rowObject is not AssetTreeNode node || !node.HasIcon || node.IconFile == null)
                return null;
            // iconIndex is null until the first successful lookup. A lifted comparison with null
            // is false, so uncached nodes fall through to the key lookup.
            if (node.iconIndex >= 0)
                return node.iconIndex;

            // The image list is keyed by IconFile, so each icon is loaded once and reused by every
            // row that names the same file.
            ImageList.ImageCollection icons = _vm.SmallIcons.Images;
            int index = icons.IndexOfKey(node.IconFile);
            if (index < 0)
            {
                // For an IconFile of "abc", the path is IconTypesPath followed by "abc_64.png".
                string path = IconTypesPath + node.IconFile + "_64.png";
                // An image the node already holds is used before the file on disk is tried.
                if (node.Icon != null)
                    icons.Add(node.IconFile, node.Icon);
                else if (System.IO.File.Exists(path))
                    icons.Add(node.IconFile, Image.FromFile(path));
                else
                {
                    _presenter.SignalMissingIcon(node, _source);
                    // Clearing HasIcon makes the next draw of this row return at the first check,
                    // so the presenter is not told again.
                    node.HasIcon = false;
                    return null;
                }
                // ImageCollection.Add with a key returns nothing, so the new image's position is
                // found again by its key.
                index = icons.IndexOfKey(node.IconFile);
            }
            // Caching the index lets later draws of this row skip the key lookup.
            node.iconIndex = index;
            return index;
        }

        private void AssetsTreeView_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the security cell of a location row is coloured.
            if (e.Column == olvSecurityColumn && e.Model is AssetTreeNode node)
                e.SubItem.ForeColor = node.SecurityColor;
        }

        /// <summary>
        /// Column widths are refitted whenever a branch opens or closes, because the set of visible
        /// rows changes.
        /// </summary>
        private void AssetsTreeView_Expanded(object sender, TreeBranchExpandedEventArgs e) => assetsTreeView.AutoResizeColumns();
        private void AssetsTreeView_Collapsed(object sender, TreeBranchCollapsedEventArgs e) => assetsTreeView.AutoResizeColumns();

        private async void AssetsTreeView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            if (e.Column != olvOpenInGameColumn)
                return;
            // Marking the click handled keeps ObjectListView from acting on the link itself.
            e.Handled = true;
            try
            {
                // A model that is not an AssetTreeNode reaches the presenter as null. Exceptions
                // other than EsiException are not caught in this async void handler.
                await _presenter.OpenInGameMarket(e.Model as AssetTreeNode, _vm);
            }
            catch (EsiException ex)
            {
                // The prompt's answer is ignored here, so choosing Retry does not repeat the
                // request.
                EsiErrorUiHelper.RetryMessageBox(this, ex);
            }
        }

        private void SetStyle(StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            style.TreeListViewStyle(this.assetsTreeView, false);

            // Top Panel
            style.Button(this.refreshAssetsButton);
            style.Button(this.importButton);
            style.Button(this.whereToSellButton);
            style.Button(this.fetchVolumesButton);
            style.Checkbox(this.forceEsiCheck, false);
            style.InputField(this.searchBox);
            style.Label(this.factionLabel);
            style.Combo(this.factionCombo);
            style.Label(this.sellLocationLabel);
            style.Combo(this.sellLocationCombo);
            style.Label(this.lastModifiedLabel);
            style.Field(this.lastModified);
            style.Label(this.expiresLabel);
            style.Field(this.expires);
            style.Label(this.jitaSellValueLabel);
            style.Field(this.jitaSellValue);
            style.Label(this.locationCountLabel);
            style.Field(this.locationCount);
            style.Label(this.hangarItemsLabel);
            style.Field(this.hangarItems);
            style.Label(this.lowJitaSellValueLabel);
            style.Field(this.lowJitaSellValue);
            style.Label(this.lowLocationCountLabel);
            style.Field(this.lowLocationCount);
            style.Label(this.lowHangarItemsLabel);
            style.Field(this.lowHangarItems);

            // Detail Panel
            this.assetDetailsPanel.BackColor = style.PaneBackColor;
            style.Splitter(this.assetDetailsSplitter);
            style.SubTitle(this.typeNameLabel);
            style.Label(this.statisticsDaysLabel);
            style.Field(this.statisticsDays);
            style.Label(this.buyVolume30dLabel);
            style.Field(this.buyVolume30d);
            style.Label(this.sellVolume30dLabel);
            style.Field(this.sellVolume30d);
            style.Label(this.buyPrice30dLabel);
            style.Field(this.buyPrice30d);
            style.Label(this.sellPrice30dLabel);
            style.Field(this.sellPrice30d);
            style.Label(this.unitProfit30dLabel);
            style.Field(this.unitProfit30d);
            style.Label(this.unitRoi30dLabel);
            style.Field(this.unitRoi30d);
            style.Label(this.currentStockLabel);
            style.Field(this.currentStock);
            style.Label(this.stockChange30dLabel);
            style.Field(this.stockChange30d);
            style.Label(this.undercutScopeLabel);
            style.Combo(this.undercutScopeCombo);
            style.Label(this.undercutAmountLabel);
            style.UpDown(this.undercutAmount);
            style.Splitter(this.warehouseSplitter);
        }

        private void BindModel(AssetsViewModel vm)
        {
            // The tree draws its icons from the view model's image list, the same list
            // NameColumn_ImageGetter adds to.
            assetsTreeView.Bind(nameof(assetsTreeView.SmallImageList), vm, nameof(vm.SmallIcons), true);
            // Binding to the pane's own properties makes their setters reload the tree whenever the
            // view model changes them.
            this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage), true);
            this.Bind(nameof(RootNodes), vm, nameof(vm.RootNodes), true);
            vm.ItemUpdated += Vm_ItemUpdated;

            this.lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated), false, null, null, false);
            this.expires.Bind("Text", vm, nameof(vm.EsiExpires), false, null, null, false);
            this.forceEsiCheck.Bind("Checked", vm, nameof(vm.ForceEsiSync), false, null, null, true);
            // The "#,0" pattern groups thousands and drops decimals, so 1234567.8 shows as
            // 1,234,568 under an en-US culture.
            this.jitaSellValue.Bind("Text", vm, nameof(vm.JitaSellValue), true, "#,0", string.Empty, false);
            this.locationCount.Bind("Text", vm, nameof(vm.LocationCount), true, "#,0", string.Empty, false);
            this.hangarItems.Bind("Text", vm, nameof(vm.ItemsInHangars), true, "#,0", string.Empty, false);
            this.lowJitaSellValue.Bind("Text", vm, nameof(vm.LowJitaSellValue), true, "#,0", string.Empty, false);
            this.lowLocationCount.Bind("Text", vm, nameof(vm.LowLocationCount), true, "#,0", string.Empty, false);
            this.lowHangarItems.Bind("Text", vm, nameof(vm.LowItemsInHangars), true, "#,0", string.Empty, false);

            // DisplayMember and ValueMember are set before the data source, and SelectedValue is
            // bound after it so a list exists to select from.
            factionCombo.DisplayMember = "Key";
            factionCombo.ValueMember = "Value";
            // The faction list is assigned once. The sell location list below is bound instead, so
            // a new list from the view model replaces the combo's items.
            factionCombo.DataSource = vm.FactionList;
            factionCombo.BindCombo(nameof(factionCombo.SelectedValue), vm, nameof(vm.SelectedFaction), false);

            // Key and Value are swapped compared with the faction combo: each entry's Value is
            // shown and its Key is selected, so SellLocation receives the Key.
            sellLocationCombo.DisplayMember = "Value";
            sellLocationCombo.ValueMember = "Key";
            sellLocationCombo.Bind(nameof(sellLocationCombo.DataSource), vm, nameof(vm.SellLocationList), false);
            sellLocationCombo.BindCombo(nameof(sellLocationCombo.SelectedValue), vm, nameof(vm.SellLocation), false);
            // SelectionChangeCommitted fires only for a choice made by the user, not for changes
            // made through the binding, so the column update runs only on user picks.
            sellLocationCombo.SelectionChangeCommitted += SellLocationCombo_SelectionChangeCommitted;

            // Item details
            this.assetTypeImage.Bind("Image", vm, nameof(vm.AssetTypeImage), true, null, null, false);
            this.typeNameLabel.Bind("Text", vm, nameof(vm.TypeName), false, null, null, false);
            this.statisticsDays.Bind("Text", vm, nameof(vm.StatisticsDays), false, null, null, false);
            this.buyVolume30d.Bind("Text", vm, nameof(vm.BuyVolume30d), true, "#,0", string.Empty, false);
            this.sellVolume30d.Bind("Text", vm, nameof(vm.SellVolume30d), true, "#,0", string.Empty, false);
            this.buyPrice30d.Bind("Text", vm, nameof(vm.BuyPrice30d), true, "#,0.00", string.Empty, false);
            this.sellPrice30d.Bind("Text", vm, nameof(vm.SellPrice30d), true, "#,0.00", string.Empty, false);
            this.unitProfit30d.Bind("Text", vm, nameof(vm.UnitProfit30d), true, "#,0.00", string.Empty, false);
            // The % in "0.0 %" multiplies by 100, so a ratio of 0.125 shows as "12.5 %".
            this.unitRoi30d.Bind("Text", vm, nameof(vm.UnitRoi30d), true, "0.0 %", string.Empty, false);
            this.currentStock.Bind("Text", vm, nameof(vm.CurrentStock), true, "#,0", string.Empty, false);
            this.stockChange30d.Bind("Text", vm, nameof(vm.StockChange30d), true, "#,0", string.Empty, false);

            undercutScopeCombo.DisplayMember = "Name";
            undercutScopeCombo.ValueMember = "Key";
            undercutScopeCombo.DataSource = vm.SellUnderCutScopeOptions;
            undercutScopeCombo.BindCombo(nameof(undercutScopeCombo.SelectedValue), vm, nameof(vm.SellUnderCutScopeSelection), false);
            undercutAmount.Bind(nameof(undercutAmount.Value), vm, nameof(vm.SellUndercutAmount), false, null, null, true);

            // Trade options
            tradeOptionsPanel.Bind("BuyOrders", vm, nameof(vm.BuyOptions), true, null, null, false);
            tradeOptionsPanel.Bind("SellOrders", vm, nameof(vm.SellOptions), true, null, null, false);
            tradeOptionsPanel.Bind("HistoryRange", vm, nameof(vm.StatisticsRange), false, null, null, false);
            tradeOptionsPanel.Bind("EmptyListMessage", vm, nameof(vm.TradeOptionsMsg), true, null, null, false);
            tradeOptionsPanel.ShowSchools.Bind("Checked", vm, nameof(vm.ShowSchools), false, null, null, true);
            tradeOptionsPanel.ShowStarter.Bind("Checked", vm, nameof(vm.ShowStarterStations), false, null, null, true);
            tradeOptionsPanel.HistoryRangeChanged += TradeOptionsPanel_HistoryRangeChanged;

            // Warehouse
            warehousePanel.ScopeCombo.DisplayMember = "Name";
            warehousePanel.ScopeCombo.ValueMember = "Key";
            warehousePanel.ScopeCombo.DataSource = vm.WarehouseScopeOptions;
            warehousePanel.ScopeCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(vm.WarehouseScope), false);
            warehousePanel.RangeCombo.DisplayMember = "Name";
            warehousePanel.RangeCombo.ValueMember = "Key";
            warehousePanel.RangeCombo.DataSource = vm.WarehouseRangeOptions;
            warehousePanel.RangeCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(vm.WarehouseRange), false);
            warehousePanel.Bind(nameof(warehousePanel.WarehouseRoots), vm, nameof(vm.WarehouseRoots), true, null, null, false);
            // The committed events are enabled after BindCombo, so the view model holds the new
            // choice when the presenter is called.
            warehousePanel.EnableScopeCommittedEvent();
            warehousePanel.ScopeChanged += WarehousePanel_ScopeChanged;
            // Scope and range changes share one handler, which passes the tree's current selection
            // to the presenter.
            warehousePanel.RangeChanged += WarehousePanel_ScopeChanged;

            // A saved height of 0 keeps the designer's height.
            if (vm.ItemDetailsPanelHeight > 0)
                assetDetailsPanel.Height = vm.ItemDetailsPanelHeight;
            assetDetailsSplitter.SplitterMoved += AssetDetailsSplitter_SplitterMoved;

            this.searchBox.TextChanged += SearchBox_TextChanged;
            this.searchBox.KeyDown += SearchBox_KeyDown;
        }

        private void AssetDetailsSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The height stored here is what BindModel applies the next time the pane binds.
            _vm.ItemDetailsPanelHeight = assetDetailsPanel.Height;
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Setting null leaves the text empty, so SearchBox_TextChanged runs and removes
                // the model filter, and every row shows again.
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // TextMatchFilter.Contains keeps rows whose cell text contains the typed text. Only a
            // null or empty box removes the filter.
            assetsTreeView.ModelFilter = string.IsNullOrEmpty(searchBox.Text) ? null : TextMatchFilter.Contains(assetsTreeView, searchBox.Text);
        }

        /// <summary>
        /// Icons fetched in the background arrive off the UI thread; only the changed row is
        /// redrawn.
        /// </summary>
        private void Vm_ItemUpdated(AssetTreeNode node)
        {
            // BeginInvoke queues this same handler on the UI thread without waiting, so the thread
            // that raised the event is not blocked.
            if (assetsTreeView.InvokeRequired)
                assetsTreeView.BeginInvoke((Action<AssetTreeNode>)Vm_ItemUpdated, node);
            else
                assetsTreeView.RefreshObject(node);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get => assetsTreeView.EmptyListMsg;
            set => assetsTreeView.EmptyListMsg = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AssetTreeNode> RootNodes
        {
            get => _rootNodes;
            set
            {
                // BeginUpdate holds off redrawing until EndUpdate, while the roots, sort and
                // column widths change. There is no equality check, so assigning the same list
                // again still reloads and re-sorts.
                assetsTreeView.BeginUpdate();
                // Selection and expansion of the old roots are cleared before they are replaced.
                if (assetsTreeView.Items.Count > 0)
                {
                    assetsTreeView.SelectedIndex = -1;
                    assetsTreeView.CollapseAll();
                }
                _rootNodes = value;
                // Clearing the remembered node means the first selection after a reload always
                // reaches the presenter, even when it is the same node object as before.
                _selectedModel = null;
                assetsTreeView.ResetColumnFiltering();
                assetsTreeView.Roots = value;
                // Every reload sorts the most valuable locations first.
                assetsTreeView.Sort(olvValueColumn, SortOrder.Descending);
                assetsTreeView.AutoResizeColumns();
                assetsTreeView.EndUpdate();
            }
        }

        private async void AssetsTreeView_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged can fire when the selection has not changed, so the presenter is
            // called only when the model actually changes. An empty selection passes null to it.
            if (assetsTreeView.SelectedObject == _selectedModel)
                return;
            _selectedModel = assetsTreeView.SelectedObject as AssetTreeNode;
            // Retry calls AssetSelected again with the same node. Any other answer falls through
            // to break.
            while (true)
            {
                try
                {
                    await _presenter.AssetSelected(_selectedModel, _vm);
                }
                catch (EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                        continue;
                }
                break;
            }
        }

        private async void AssetsTreeView_ItemActivate(object sender, EventArgs e)
        {
            // Double click or Enter on an item opens its details; locations have no item id.
            if (assetsTreeView.SelectedObject is AssetTreeNode node && node.ItemId != 0 && node.TypeId != 0)
                await _presenter.ShowAssetDetails(node.ItemId);
        }

        private async void TradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
        {
            // A range change recomputes the figures in the lists already shown, so they are
            // redrawn after the presenter is done.
            await _presenter.StatisticsRangeChanged(_vm);
            tradeOptionsPanel.RefreshTradeOptions();
        }

        private async void WarehousePanel_ScopeChanged(object sender, EventArgs e)
        {
            await _presenter.WarehouseScopeChanged(_vm, assetsTreeView.SelectedObject as AssetTreeNode);
        }

        private async void SellLocationCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // -1 is the "None (hide column)" entry.
            olvOrderCountColumn.IsVisible = _vm.SellLocation >= 0;
            // Column visibility is switched before the presenter fills in the counts. The roots
            // are redrawn afterwards so the new counts appear.
            await _presenter.UpdateActiveOrdersColumn(_source);
            // Before the first load there are no rows to redraw.
            if (_rootNodes != null)
                assetsTreeView.RefreshObjects(_rootNodes);
        }

        private async void RefreshAssetsButton_Click(object sender, EventArgs e)
        {
            // The loop repeats the refresh for as long as the user picks Retry after an
            // EsiException.
            while (true)
            {
                try
                {
                    // The retry prompt opens while the button is still disabled. The finally block
                    // re-enables the button as control leaves each attempt, and the next attempt
                    // disables it again.
                    refreshAssetsButton.Enabled = false;
                    await _presenter.RefreshAssets(_source);
                    break;
                }
                catch (EsiException es)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, es) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    refreshAssetsButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Follows the same retry loop as RefreshAssetsButton_Click, here for fetching packaged
        /// volumes.
        /// </summary>
        private async void FetchVolumesButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    fetchVolumesButton.Enabled = false;
                    await _presenter.FetchPackagedVolumes(_source);
                    break;
                }
                catch (EsiException es)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, es) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    fetchVolumesButton.Enabled = true;
                }
            }
        }

        private async void ImportButton_Click(object sender, EventArgs e)
        {
            // The import has no retry loop: an EsiException is shown once, and the button is
            // re-enabled either way.
            try
            {
                importButton.Enabled = false;
                await _presenter.ImportFromClipboard(_source);
            }
            catch (EsiException es)
            {
                EsiErrorUiHelper.RetryMessageBox(this, es);
            }
            finally
            {
                importButton.Enabled = true;
            }
        }

        private async void WhereToSellButton_Click(object sender, EventArgs e)
        {
            // The suggestions are written onto the nodes in place, so the tree is redrawn after.
            if (_rootNodes == null)
                return;
            // The button is disabled only after the null check, so the early return leaves it
            // enabled.
            whereToSellButton.Enabled = false;
            // There is no catch: an exception from the presenter leaves this async void handler,
            // but only after finally has re-enabled the button.
            try
            {
                await _presenter.AnalyzeWhereToSell(_source);
                assetsTreeView.RefreshObjects(_rootNodes);
            }
            finally
            {
                whereToSellButton.Enabled = true;
            }
        }
    }
}
