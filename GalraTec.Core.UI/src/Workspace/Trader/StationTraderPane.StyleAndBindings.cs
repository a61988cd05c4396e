    /*
     * Code-behind for the station trader pane: it styles the pane's controls, binds them to a
     * StationTraderViewModel, and handles the list and tree events that drive a presenter. OnShown
     * binds the top-level controls through BindModel, then binds only the default settings tab;
     * each other tab is bound the first time it is selected, and a set of initialized tab pages
     * keeps any tab from being bound twice. View-model changes come back through the bound
     * properties AllBuyOrders, AllSellOrders and RootNodes, whose setters reload and re-sort the
     * two region order lists and the opportunities tree. User actions such as refresh, selection,
     * hyperlink clicks and the context menu call the presenter asynchronously.
     */
    using System.ComponentModel;
    using BrightIdeasSoftware;
    using GalraTec.Core.Models;
    using WeifenLuo.WinFormsUI.Docking;
    using GalraTec.Core.UI.Style;
    using GalraTec.Core.UI.Utils;

    namespace GalraTec.Core.UI.Workspace.Trader
{
    public partial class StationTraderPane : DockContent
    {
        private async void OpenInGameMarketMenuItem_Click(object sender, EventArgs e)
        {
            // The context menu's Tag is cast directly, so a Tag holding any other type throws
            // InvalidCastException here, while a null Tag reaches the presenter as null.
            await _presenter.OpenInGameMarket((StationTraderTreeNode)canvasContextMenu.Tag);
        }

        /// <summary>
        /// Makes the listed numeric columns start in descending order, so that the largest values
        /// come first.
        /// </summary>
        private void OpportunitiesTreeView_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            var col = e.ColumnToSort;

            if (col != null && (
                col == olvAssetsColumn || col == olvActiveBuyOrdersColumn || col == olvActiveSellOrdersColumn || col == olvTargetNowProfitColumn ||
                    col == olvTargetPeriodProfitColumn || col == olvRoiNowColumn || col == olvRoiPeriodColumn))
            {
                // By default the sort order will be reversed if the user clicks on the same column. If the column wasn't
                // the primary sort column, set the sort order to descending.
                if (col != opportunitiesTreeView.PrimarySortColumn)
                {
                    e.SortOrder = SortOrder.Descending;
                }
            }
        }

        /// <summary>
        /// The quantity column is never sorted by its own text. A header click on it sorts the list
        /// by the remaining-volume column instead, in the order the click asked for.
        /// </summary>
        private void RegionSellMarketListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            if (e.ColumnToSort != allSellQuantityColumn) return;

            // Sort the quantity column by the remaining volume
            regionSellMarketListView.Sort(allSellRemainVolColumn, e.SortOrder);

            // Mark the click as being handled so the default sorting doesn't take place
            e.Handled = true;
        }

        /// <summary>
        /// Same redirection as the sell list: a click on the buy quantity column sorts by remaining
        /// volume.
        /// </summary>
        private void RegionBuyMarketListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            if (e.ColumnToSort != allBuyQuantityColumn) return;

            // Sort the quantity column by the remaining volume
            regionBuyMarketListView.Sort(allBuyRemainVolColumn, e.SortOrder);

            // Mark the click as being handled so the default sorting doesn't take place
            e.Handled = true;
        }

        private async void OpportunitiesTreeView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            // Marked handled before the await so that the list view does not run its own hyperlink
            // action as well.
            e.Handled = true;

            // The `as` cast passes null to the presenter when the row's model is not a
            // StationTraderTreeNode.
            await _presenter.OpenInGameMarket(e.Model as StationTraderTreeNode);
        }

        /// <summary>
        /// Rows for orders that carry an IssuedBy or CorporationId value are recoloured: gray if
        /// State has a value, aqua otherwise. Rows with neither keep the list's default colour.
        /// </summary>
        private void RegionMarketListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            var dt = e.Model as MarketOrdersModel;
            if (dt == null) return;

            if (dt.IssuedBy.HasValue || dt.CorporationId.HasValue)
            {
                e.Item.ForeColor = dt.State.HasValue ? Color.Gray : Color.Aqua;
            }
        }

        /// <summary>
        /// Only the security cell is tinted, using the colour the order model supplies; other cells
        /// and non-order models are left unchanged.
        /// </summary>
        private void RegionBuyMarketListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column != allBuySecurityColumn) return;

            var dt = e.Model as MarketOrdersModel;
            if (dt == null) return;

            e.SubItem.ForeColor = dt.SecurityColor;
        }

        private void RegionSellMarketListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column != allSellSecurityColumn) return;

            var dt = e.Model as MarketOrdersModel;
            if (dt == null) return;

            e.SubItem.ForeColor = dt.SecurityColor;
        }

        /// <summary>
        /// The view-model is bound here, after the pane is first shown, and not when it is
        /// constructed.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            BindModel(_vm);

            // Bind the default tab; the other tabs are bound when first selected
            TabHost_Selected(null, new TabControlEventArgs(purchaseVolumePage, 0, TabControlAction.Selected));
        }

        /// <summary>
        /// Owner-draws each entry in the assets scope dropdown. Region entries are drawn in aqua,
        /// System entries in yellow, and any other entry in the normal foreground colour.
        /// </summary>
        private void AssetsScopeCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when there is no item to draw, for example an empty selection, so
            // nothing is painted.
            if (e.Index < 0) return;

            e.DrawBackground();
            if (e.State == DrawItemState.Selected) e.DrawFocusRectangle();

            // Reads straight from the view-model list by index. That list must match the combo's
            // bound DataSource, or the drawn text and the actual item will differ.
            var opt = _presenter.ViewModel.AssetsScopeOptions[e.Index];
            Color color = opt.ScopeType switch
            {
                ScopeTypeEnum.Region => Color.Aqua,
                ScopeTypeEnum.System => Color.Yellow,
                _                    => e.ForeColor
            };

            using (var brush = new SolidBrush(color))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(opt.Name, e.Font!, brush, e.Bounds!);
            }

            // draw a separator line above this item if it's the first of its group
            if (opt.First) e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
        }

        /// <summary>
        /// Owner-draw for the orders group dropdown, using the same colour scheme and group
        /// separator as the assets scope combo.
        /// </summary>
        private void OrdersGroupCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;

            e.DrawBackground();
            if (e.State == DrawItemState.Selected) e.DrawFocusRectangle();

            var opt = _presenter.ViewModel.OrdersGroupOptions[e.Index];
            Color color = opt.ScopeType switch
            {
                ScopeTypeEnum.Region => Color.Aqua,
                ScopeTypeEnum.System => Color.Yellow,
                _                    => e.ForeColor
            };

            using (var brush = new SolidBrush(color))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(opt.Name, e.Font!, brush, e.Bounds!);
            }

            if (opt.First) e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
        }

        /// <summary>
        /// Repaints just the one changed node, so the tree is not reloaded.
        /// </summary>
        private void Ledger_TreeNodeUpdated(StationTraderTreeNode model)
        {
            opportunitiesTreeView.RefreshObject(model);
        }

        /// <summary>
        /// Custom header painter for the check and favourite columns. It fills the cell with the
        /// state style's back colour and draws a header image into it. Any other column returns
        /// true without drawing anything here, and false is returned once this method has painted
        /// the cell.
        /// </summary>
        private bool HeaderDrawer(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
        {
            Image? chk;
            if (columnIndex == olvCheckColumn.Index)
            {
                chk = _headerChecked;
            }
            else if (columnIndex == olvFavColumn.Index)
            {
                chk = _headerStar;
            }
            else
            {
                return true;
            }

            using (var brush = new SolidBrush(stateStyle.BackColor))
                g.FillRectangle(brush, r);
            var w = r.Width;
            // Centres the image vertically by its own height: a 24-pixel header with a 16-pixel
            // image gives an offset of (24 - 16) / 2 = 4.
            var vp = (r.Height - chk.Height) / 2;
            // The image is drawn as a square with a side equal to the column width.
            g!.DrawImage(chk, r.X, r.Y + vp, w, w);

            return false;
        }

        private async void OpportunitiesTreeView_SelectionChanged(object sender, EventArgs e)
        {
            // Skips the presenter call when the selection event fires but the selected object is
            // the one already handled.
            if (opportunitiesTreeView.SelectedObject == selectedItem) return;

            // Becomes null when nothing is selected or the selection is not a tree node, and that
            // null is passed on to the presenter.
            selectedItem = opportunitiesTreeView.SelectedObject as StationTraderTreeNode;

            await _presenter.ItemSelected(selectedItem);
        }

        /// <summary>
        /// Binds each settings tab lazily the first time it is selected. The set check matters
        /// because the Bind methods attach CheckedChanged handlers with +=, so binding a tab again
        /// would run EnableFilter_CheckedChanged twice for each change.
        /// </summary>
        private void TabHost_Selected(object sender, TabControlEventArgs? e)
        {
            if (_tabInitialized.Contains(e!.TabPage)) return;
            _tabInitialized.Add(e.TabPage);

            if (e.TabPage == purchaseVolumePage)
            {
                BindPurchaseVolSettingsPage(_vm);
            }
            else if (e.TabPage == filtersPage)
            {
                BindProfitFiltersPage(_vm);
            }
            else if (e.TabPage == riskPage)
            {
                BindRiskPage(_vm);
            }
            else if (e.TabPage == advFiltersPage)
            {
                BindAdvFiltersPage(_vm);
            }
            else if (e.TabPage == assetsOrdersPage)
            {
                BindAssetsOrdersPage(_vm);
            }
            else if (e.TabPage == blackListPage)
            {
                // The blacklist, whitelist and favourites tabs each get a fresh type list control,
                // docked to fill the page and connected to that list's presenter.
                var typeListUc = new Shared.TypeListUC();
                blackListPage.Controls.Add(typeListUc);
                typeListUc.Dock            = DockStyle.Fill;
                typeListUc.SetPresenter(TradeBlacklistPresenter.Get);
            }
            else if (e.TabPage == whiteListPage)
            {
                var typeListUc = new Shared.TypeListUC();
                whiteListPage.Controls.Add(typeListUc);
                typeListUc.Dock            = DockStyle.Fill;
                typeListUc.SetPresenter(TradeWhitelistPresenter.Get);
            }
            else if (e.TabPage == favoritesPage)
            {
                var typeListUc = new Shared.TypeListUC();
                favoritesPage.Controls.Add(typeListUc);
                typeListUc.Dock = DockStyle.Fill;
                typeListUc.SetPresenter(TradeFavoritesPresenter.Get);
            }
        }

        /// <summary>Bind the advanced filters tab's controls and event wiring.</summary>
        private void BindAdvFiltersPage(StationTraderViewModel vm)
        {
            // The CheckedChanged handler is attached before each Bind call. If binding changes
            // Checked from its initial state, the handler then runs for that change as well.
            longRangeValue.Bind("Value", vm, nameof(vm.LongRangePriod), true, null, null, true);

            distanceToPeakCheck.CheckedChanged += EnableFilter_CheckedChanged;
            distanceToPeakCheck.Bind("Checked", vm, nameof(vm.DistanceToPeakEnabled), true, null, null, false);
            distanceToPeakValue.Bind("Value", vm, nameof(vm.DistanceToPeak), true, null, null, true);

            distanceToBottomCheck.CheckedChanged += EnableFilter_CheckedChanged;
            distanceToBottomCheck.Bind("Checked", vm, nameof(vm.DistanceToBottomEnabled), true, null, null, false);
            distanceToBottomValue.Bind("Value", vm, nameof(vm.DistanceToBottom), true, null, null, true);
        }

        /// <summary>Bind the purchase volume tab's controls and event wiring.</summary>
        private void BindPurchaseVolSettingsPage(StationTraderViewModel vm)
        {
            // Value bindings in these methods pass true as the last Bind argument, while Checked
            // bindings pass false.
            purchaseVolValue.Bind("Value", vm, nameof(vm.PurchaseVolume), true, null, null, true);

            // Total capital required to complete all trades immediately
            maxCapitalCheck.CheckedChanged += EnableFilter_CheckedChanged;
            maxCapitalCheck.Bind("Checked", vm, nameof(vm.MaxCapitalEnabled), true, null, null, false);
            maxCapitalValue.Bind("Value", vm, nameof(vm.MaxCapital), true, null, null, true);

            publishedOnlyCheck.Bind("Checked", vm, nameof(vm.PublishedOnly), true, null, null, false);
        }

        /// <summary>Bind the Assets & Orders tab dropdowns to the view-model.</summary>
        private void BindAssetsOrdersPage(StationTraderViewModel vm)
        {
            // DisplayMember and ValueMember are set before the DataSource binding, so each option
            // shows its Name and SelectedValue maps to its Key.
            assetsScopeCombo.DisplayMember = "Name";
            assetsScopeCombo.ValueMember = "Key";
            assetsScopeCombo.Bind("DataSource", vm, nameof(vm.AssetsScopeOptions), false, null, null, false);
            assetsScopeCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedAssetsScope), false, null, null, false);

            ordersGroupCombo.DisplayMember = "Name";
            ordersGroupCombo.ValueMember = "Key";
            ordersGroupCombo.Bind("DataSource", vm, nameof(vm.OrdersGroupOptions), false, null, null, false);
            ordersGroupCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedOrdersGroup), false, null, null, false);
        }

        /// <summary>Bind the risk tab's controls and event wiring.</summary>
        private void BindRiskPage(StationTraderViewModel vm)
        {
            // Handlers are attached for all five enable checkboxes before any of them is bound.
            minPeriodRoiCheck.CheckedChanged += EnableFilter_CheckedChanged;
            minBvSCheck.CheckedChanged       += EnableFilter_CheckedChanged;
            maxBvSCheck.CheckedChanged       += EnableFilter_CheckedChanged;

            limitBuyPriceCheck.CheckedChanged += EnableFilter_CheckedChanged;

            limitSellPriceCheck.CheckedChanged += EnableFilter_CheckedChanged;

            priceHistoryValue.Bind("Value", vm, nameof(vm.PriceHistoryDays), true, null, null, true);

            // Weighted average Period ROI filter
            minPeriodRoiCheck.Bind("Checked", vm, nameof(vm.MinPeriodRoiEnabled), true, null, null, false);
            minPeriodRoiValue.Bind("Value", vm, nameof(vm.MinPeriodRoi), true, null, null, true);

            // Buy/Sell ratio filter
            minBvSCheck.Bind("Checked", vm, nameof(vm.MinimumBvSEnabled), true, null, null, false);
            minBvSValue.Bind("Value", vm, nameof(vm.MinimumBvSRatio), true, null, null, true);
            maxBvSCheck.Bind("Checked", vm, nameof(vm.MaximumBvSEnabled), true, null, null, false);
            maxBvSValue.Bind("Value", vm, nameof(vm.MaximumBvSRatio), true, null, null, true);

            // Buy Order price adjustment
            limitBuyPriceCheck.Bind("Checked", vm, nameof(vm.LimitBuyPriceEnabled), true, null, null, false);
            limitBuyPriceValue.Bind("Value", vm, nameof(vm.LimitBuyPriceAdjustment), true, null, null, true);

            // Sell Order price adjustment
            limitSellPriceCheck.Bind("Checked", vm, nameof(vm.LimitSellPriceEnable), true, null, null, false);
            limitSellPriceValue.Bind("Value", vm, nameof(vm.LimitSellPriceAdjustment), true, null, null, true);
        }

        /// <summary>Bind the profit filters tab's controls and event wiring.</summary>
        private void BindProfitFiltersPage(StationTraderViewModel vm)
        {
            // Each enable checkbox in the profit filters tab gets the shared handler before its
            // Checked binding is added.
            itemProfitFilterCheck.CheckedChanged += EnableFilter_CheckedChanged;
            orderMarginCutoffCheck.CheckedChanged += EnableFilter_CheckedChanged;
            minDemandCheck.CheckedChanged += EnableFilter_CheckedChanged;

            // Minimum Profit Per Item
            itemProfitFilterCheck.Bind("Checked", vm, nameof(vm.MinimumItemProfitEnabled), true, null, null, false);
            itemProfitFilterValue.Bind("Value", vm, nameof(vm.MinimumItemProfit), true, null, null, true);

            // Minimum Net Margin
            orderMarginCutoffCheck.Bind("Checked", vm, nameof(vm.MinimumOrderMarginEnabled), true, null, null, false);
            orderMarginCutoffValue.Bind("Value", vm, nameof(vm.MinimumOrderMargin), true, null, null, true);

            // Minimum Daily Demand
            minDemandCheck.Bind("Checked", vm, nameof(vm.MinimumDailyDemandEnabled), true, null, null, false);
            minDemandValue.Bind("Value", vm, nameof(vm.MinimumDailyDemand), true, null, null, true);

            // Include buy orders with minimum quantity
            includeRangedBuyCheck.Bind("Checked", vm, nameof(vm.IncludeRangedBuyOrders), true, null, null, false);
        }

        /// <summary>
        /// Applies the current style table to the pane's controls one by one. A control added to
        /// the designer is not styled unless it is also listed here.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.TreeListViewStyle(opportunitiesTreeView, false);
            // Stops the column filter menu from offering null as a value to filter on.
            opportunitiesTreeView.FilterMenuBuildStrategy.TreatNullAsDataValue = false; // don't offer null as a filter value

            style.Button(refreshActiveButton);
            style.Button(collapseActiveButton);
            style.Button(updateOrderBooksButton);

            style.Label(marketplaceLabel);
            style.Combo(marketplaceCombo);
            style.Checkbox(favoritesCheck, false);
            style.Checkbox(useBlacklistCheck, false);
            style.Checkbox(useWhitelistCheck, false);
            style.Checkbox(flagExtremePriceCheck, false);

            style.Label(purchaseVolLabel);
            style.UpDown(purchaseVolValue);

            style.Label(maxCapitalLabel);
            style.Checkbox(maxCapitalCheck, false);
            style.UpDown(maxCapitalValue);

            style.Checkbox(publishedOnlyCheck, false);

            style.Label(itemProfitFilterLabel);
            style.Checkbox(itemProfitFilterCheck, false);
            style.UpDown(itemProfitFilterValue);

            style.Label(orderMarginCutoffLabel);
            style.Checkbox(orderMarginCutoffCheck, false);
            style.UpDown(orderMarginCutoffValue);

            style.Label(minDemandLabel);
            style.Checkbox(minDemandCheck, false);
            style.UpDown(minDemandValue);

            style.Label(includeRangedBuyLabel1);
            style.Checkbox(includeRangedBuyCheck, false);

            style.Label(priceHistoryLabel);
            style.UpDown(priceHistoryValue);

            style.Label(minPeriodRoiLabel);
            style.Checkbox(minPeriodRoiCheck, false);
            style.UpDown(minPeriodRoiValue);

            style.Label(minBvSLabel);
            style.Checkbox(minBvSCheck, false);
            style.UpDown(minBvSValue);

            style.Label(maxBvSLabel);
            style.Checkbox(maxBvSCheck, false);
            style.UpDown(maxBvSValue);

            style.Label(limitBuyPriceLabel);
            style.Checkbox(limitBuyPriceCheck, false);
            style.UpDown(limitBuyPriceValue);

            style.Label(limitSellPriceLabel);
            style.Checkbox(limitSellPriceCheck, false);
            style.UpDown(limitSellPriceValue);

            style.Label(longRangeLabel);
            style.UpDown(longRangeValue);

            style.Label(distanceToPeakLabel);
            style.Checkbox(distanceToPeakCheck, false);
            style.UpDown(distanceToPeakValue);

            style.Label(distanceToBottomLabel);
            style.Checkbox(distanceToBottomCheck, false);
            style.UpDown(distanceToBottomValue);

            style.Label(assetsScopeLabel);
            style.Combo(assetsScopeCombo);

            style.Label(ordersGroupLabel);
            style.Combo(ordersGroupCombo);

            style.Label(lastModifiedLabel);
            style.Field(lastModified);

            style.Label(expiresLabel);
            style.Field(expires);

            style.SetToolStripStyle(canvasContextMenu);

            style.InputField(searchActiveBox);

            style.Splitter(calcBottomSplitter);
            style.Splitter(regionMarketSplitter);
            style.Splitter(regionMarketSplitter);

            style.ObjectListViewStyle(regionBuyMarketListView, false);
            style.ObjectListViewStyle(regionSellMarketListView, false);

            style.TabHost(tabHost);

            style.TabHost(topPanelTabHost);

            style.TabHost(regionMarketTabHost);
        }

        /// <summary>
        /// Binds the always-visible controls to the view-model. The last lines bind this pane's own
        /// RootNodes, AllBuyOrders and AllSellOrders properties, so view-model changes reach the
        /// lists through those setters.
        /// </summary>
        private void BindModel(StationTraderViewModel vm)
        {
            marketplaceCombo.DisplayMember = "Name";
            marketplaceCombo.ValueMember = "Key";
            marketplaceCombo.Bind("DataSource", vm, nameof(vm.MarketplaceOptions), false, null, null, false);
            marketplaceCombo.BindCombo("SelectedValue", vm, nameof(vm.SelectedMarketplace), false, null, null, false);
            favoritesCheck.Bind("Checked", vm, nameof(vm.OnlyShowFavorites), true, null, null, false);
            useBlacklistCheck.Bind("Checked", vm, nameof(vm.UseBlacklist), true, null, null, false);
            useWhitelistCheck.Bind("Checked", vm, nameof(vm.UseWhitelist), true, null, null, false);
            flagExtremePriceCheck.Bind("Checked", vm, nameof(vm.FlagExtremePrices), true, null, null, false);

            lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated), true, null, null, false);
            expires.Bind("Text", vm, nameof(vm.EsiExpires), true, null, null, false);

            opportunitiesTreeView.Bind("EmptyListMsg", vm, nameof(vm.EmptyListMessage), true, null, null, false);
            opportunitiesTreeView.Bind("SmallImageList", vm, nameof(vm.SmallIcons), true, null, null, false);
            // The binding is on the pane itself, not the tree, so that new root lists go through
            // SetRoots.
            this.Bind("RootNodes", vm, nameof(vm.Opportunities), true, null, null, false);

            this.Bind("AllBuyOrders", vm, nameof(vm.RegionBuyOrders), true, null, null, false);
            this.Bind("AllSellOrders", vm, nameof(vm.RegionSellOrders), true, null, null, false);

            tradeOptionsPanel.Bind("BuyOrders", vm, nameof(vm.BuyOptions), true, null, null, false);
            tradeOptionsPanel.Bind("SellOrders", vm, nameof(vm.SellOptions), true, null, null, false);
            tradeOptionsPanel.Bind("HistoryRange", vm, nameof(vm.TradeStatisticsRange), false, null, null, false);
            tradeOptionsPanel.Bind("EmptyListMessage", vm, nameof(vm.PriceOptionsMsg), true, null, null, false);
        }

        #region External Data Binds

        // Properties bound to the view-model

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> AllBuyOrders
        {
            get => _allBuyOrders;
            set
            {
                // The guard compares references only: a list that keeps the same instance but has
                // changed contents does not reload the view.
                if (_allBuyOrders == value) return;

                _allBuyOrders = value;

                // Layout is suspended while filters are reset, objects replaced, the list sorted
                // and the columns resized, and is resumed at the end.
                regionBuyMarketListView.SuspendLayout();
                regionBuyMarketListView.ResetColumnFiltering();
                regionBuyMarketListView.SetObjects(value);
                // Buy orders always reload highest price first.
                regionBuyMarketListView.Sort(allBuyPriceColumn, SortOrder.Descending);
                regionBuyMarketListView.AutoResizeColumns();
                regionBuyMarketListView.ResumeLayout();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> AllSellOrders
        {
            get => _allSellOrders;
            set
            {
                // Same reference check as the buy list: a refresh needs a new list instance.
                if (_allSellOrders == value) return;

                _allSellOrders = value;

                regionSellMarketListView.SuspendLayout();
                regionSellMarketListView.ResetColumnFiltering();
                regionSellMarketListView.SetObjects(value);
                // Sell orders reload lowest price first, the reverse of the buy list.
                regionSellMarketListView.Sort(allSellPriceColumn, SortOrder.Ascending);
                regionSellMarketListView.AutoResizeColumns();
                regionSellMarketListView.ResumeLayout();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<StationTraderTreeNode> RootNodes
        {
            get => _rootNodes;
            set => SetRoots(value);
        }

        /// <summary>
        /// Replaces the tree's roots inside a single BeginUpdate/EndUpdate pair. Then filtering is
        /// reset and the default sort is applied again.
        /// </summary>
        private void SetRoots(List<StationTraderTreeNode> roots)
        {
            if (roots == _rootNodes) return;

            opportunitiesTreeView.BeginUpdate();

            // Selection is cleared, the view scrolled to the top and all nodes collapsed only when
            // items exist, because EnsureVisible(0) needs a first item.
            if (opportunitiesTreeView.Items.Count > 0)
            {
                opportunitiesTreeView.SelectedIndex = -1;
                opportunitiesTreeView.EnsureVisible(0);
                opportunitiesTreeView.CollapseAll();
            }

            opportunitiesTreeView.ClearObjects();

            _rootNodes = roots;
            opportunitiesTreeView.ResetColumnFiltering();
            opportunitiesTreeView.SetObjects(roots);
            // Primary order is current target profit, highest first. Two nodes that tie at a
            // profit of 500 are meant to be ordered by source buy price, lower first, through the
            // secondary column set next.
            opportunitiesTreeView.Sort(olvTargetNowProfitColumn, SortOrder.Descending);
            opportunitiesTreeView.SecondarySortColumn = olvSourceBuyPriceColumn;
            opportunitiesTreeView.SecondarySortOrder = SortOrder.Ascending;
            // Columns are sized to their content after the new objects are loaded.
            opportunitiesTreeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            opportunitiesTreeView.EndUpdate();
        }

        #endregion

        /// <summary>
        /// Runs a scan and, on an EsiException, asks the user whether to retry, looping until the
        /// scan succeeds or the user declines. Exceptions of other types are not caught here.
        /// </summary>
        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    // Disabled for the length of each attempt so the scan cannot be started again
                    // while it is running.
                    refreshActiveButton.Enabled = false;

                    await _presenter.ScanForOpportunties();

                    break;
                }
                catch (EsiSharp.EsiException ex)
                {
                    // The retry prompt appears while the button is still disabled. Any answer
                    // other than Retry leaves the loop.
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry) break;
                }
                finally
                {
                    // Runs after every attempt, including after the prompt, so the button is
                    // enabled again on success, on a declined retry, and briefly between retries.
                    refreshActiveButton.Enabled = true;
                }
            }
        }

        private void OpportunitiesTreeView_FormatRow(object sender, FormatRowEventArgs e)
        {
        }

        /// <summary>
        /// Colours single cells of the opportunities tree. Each matched column returns early, so a
        /// cell receives only one colour.
        /// </summary>
        private void OpportunitiesTreeView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model is not StationTraderTreeNode dt) return;

            if (e.Column == olvTargetNowProfitColumn)
            {
                // A profit of zero is not negative and takes the positive colour.
                e.SubItem.ForeColor = dt.TargetNowProfit < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
                return;
            }

            if (e.Column == olvCapitalReqColumn)
            {
                // The capital column always uses the negative-number colour, whatever its value.
                e.SubItem.ForeColor = StyleManager.CurrentStyle.NegativeeNumber;
                return;
            }

            if (e.Column == olvSourceBuyPriceColumn || e.Column == olvPurchaseUnitsColumn)
            {
                e.SubItem.ForeColor = Color.Turquoise;
            }
        }

        /// <summary>
        /// Colours price list rows. A row with a State value is gray, whatever else it holds.
        /// Otherwise only rows with a null TypeName are coloured, with a colour pair chosen by
        /// TypeId and the sign of Profit.
        /// </summary>
        private void PricesListView_FormatRow(Object sender, FormatRowEventArgs e)
        {
            var dt = e.Model as MarketOrdersModel;

            if (dt != null)
            {
                if (dt.State.HasValue)
                {
                    e.Item.ForeColor = Color.Gray;
                }
                else if (dt.TypeName == null)
                {
                    var style = StyleManager.CurrentStyle;

                    // TypeId 0 uses the style's number colours, positive TypeIds use violet or
                    // aqua, and negative ones use saddle brown or forest green. A Profit of 0
                    // takes the non-negative colour, so TypeId 0 with Profit 0 shows as
                    // PositiveNumber.
                    if (dt.TypeId == 0)
                    {
                        e.Item.ForeColor = dt.Profit < 0 ? style.NegativeeNumber : style.PositiveNumber;
                    }
                    else if (dt.TypeId > 0)
                    {
                        e.Item.ForeColor = dt.Profit < 0 ? Color.Violet : Color.Aqua;
                    }
                    else
                    {
                        e.Item.ForeColor = dt.Profit < 0 ? Color.SaddleBrown : Color.ForestGreen;
                    }
                }
            }
        }
    }
}
