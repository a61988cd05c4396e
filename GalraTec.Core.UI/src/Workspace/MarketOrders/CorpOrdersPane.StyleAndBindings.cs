/*
 * Sets up the corporation market orders pane: it adds optional hidden columns, routes each list
 * view's row, cell and sort events, styles every control from a StyleTable, and binds controls and
 * the pane's own list properties to a MarketOrdersViewModel. Collection changes reach the pane
 * through bindings to properties such as HistoricSellOrders, which reload the matching list view.
 * Single-order changes come through view model events that redraw one row. The sell page's
 * undercut controls are bound lazily, the first time that tab is selected, with _tabInitialized
 * recording which pages have already been handled.
 */
using System.ComponentModel;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

public partial class CorpOrdersPane : DockContent
{
    /// <summary>
    /// Appends seven extra columns, two on the sell list and five on the buy list, to each list
    /// view's AllColumns, all with IsVisible false so they start hidden. Each column's AspectName
    /// must match a property name on the row model for a value to appear.
    /// </summary>
    private void SetupSecretFeatures()
    {
        // Lets the user drag column headers into a new order on both of the pane's own order
        // lists.
        sellOrdersListView.AllowColumnReorder = true;
        buyOrdersListView.AllowColumnReorder = true;

        // Rens sell
        var renSell = new OLVColumn();
        // The column is added first and configured afterwards; this works because the list holds
        // the same object that the following lines change.
        sellOrdersListView.AllColumns.Add(renSell);
        renSell.AspectName = "RensSell";
        // Three-section .NET format: non-zero values get group separators and two decimals, and
        // zero prints a single space. For example, 1234.5 shows as "1,234.50", -3 as "-3.00", and
        // 0 as " ", so empty cells stay blank.
        renSell.AspectToStringFormat = "{0:#,0.00;;' '}";
        renSell.IsVisible = false;
        renSell.MinimumWidth = 100;
        renSell.Text = "Rens Sell";
        renSell.TextAlign = HorizontalAlignment.Center;
        renSell.Width = 100;

        // Tash sell
        var tashSell = new OLVColumn();
        sellOrdersListView.AllColumns.Add(tashSell);
        tashSell.AspectName = "TashSell";
        tashSell.AspectToStringFormat = "{0:#,0.00;;' '}";
        tashSell.IsVisible = false;
        tashSell.MinimumWidth = 100;
        tashSell.Text = "Tash Sell";
        tashSell.TextAlign = HorizontalAlignment.Center;
        tashSell.Width = 100;

        // Sinq buy
        var sinqBuy = new OLVColumn();
        // The remaining five columns go on the buy list; they follow the same pattern, with only
        // AspectName and header text changing.
        buyOrdersListView.AllColumns.Add(sinqBuy);
        sinqBuy.AspectName = "SinqBuy";
        sinqBuy.AspectToStringFormat = "{0:#,0.00;;' '}";
        sinqBuy.IsVisible = false;
        sinqBuy.MinimumWidth = 100;
        sinqBuy.Text = "Sinq Buy";
        sinqBuy.TextAlign = HorizontalAlignment.Center;
        sinqBuy.Width = 100;

        // Metro buy
        var metroBuy = new OLVColumn();
        buyOrdersListView.AllColumns.Add(metroBuy);
        metroBuy.AspectName = "MetroBuy";
        metroBuy.AspectToStringFormat = "{0:#,0.00;;' '}";
        metroBuy.IsVisible = false;
        metroBuy.MinimumWidth = 100;
        metroBuy.Text = "Metro Buy";
        metroBuy.TextAlign = HorizontalAlignment.Center;
        metroBuy.Width = 100;

        // Domain buy
        var domainBuy = new OLVColumn();
        buyOrdersListView.AllColumns.Add(domainBuy);
        domainBuy.AspectName = "DomainBuy";
        domainBuy.AspectToStringFormat = "{0:#,0.00;;' '}";
        domainBuy.IsVisible = false;
        domainBuy.MinimumWidth = 100;
        domainBuy.Text = "Domain Buy";
        domainBuy.TextAlign = HorizontalAlignment.Center;
        domainBuy.Width = 100;

        // Heim buy
        var heimBuy = new OLVColumn();
        buyOrdersListView.AllColumns.Add(heimBuy);
        heimBuy.AspectName = "HeimBuy";
        heimBuy.AspectToStringFormat = "{0:#,0.00;;' '}";
        heimBuy.IsVisible = false;
        heimBuy.MinimumWidth = 100;
        heimBuy.Text = "Heim Buy";
        heimBuy.TextAlign = HorizontalAlignment.Center;
        heimBuy.Width = 100;

        // Tash buy
        var tashBuy = new OLVColumn();
        buyOrdersListView.AllColumns.Add(tashBuy);
        tashBuy.AspectName = "TashBuy";
        tashBuy.AspectToStringFormat = "{0:#,0.00;;' '}";
        tashBuy.IsVisible = false;
        tashBuy.MinimumWidth = 100;
        tashBuy.Text = "Tash Buy";
        tashBuy.TextAlign = HorizontalAlignment.Center;
        tashBuy.Width = 100;
    }

    /// <summary>
    /// A click on the quantity column of the historic sell list sorts by the remaining-volume
    /// column instead, in the requested direction.
    /// </summary>
    private void HistoricSellListView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != oldSellQuantityColumn) return;

        historicSellListView.Sort(oldSellRemainVolColumn, e.SortOrder);
        // Handled stops ObjectListView from then applying its own sort on the quantity column,
        // which would undo the redirected sort.
        e.Handled = true;
    }

    private void HistoricBuyListView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != oldBuyQuantityColumn) return;

        historicBuyListView.Sort(oldBuyRemainVolColumn, e.SortOrder);
        e.Handled = true;
    }

    /// <summary>
    /// Shared row formatter for the pane's own order lists. A row whose State has a value is
    /// grayed, and that check comes first, so it wins over any warning. Otherwise a row with
    /// non-null Warnings is colored by riskLevelColors[RiskLevel], which must hold an entry for
    /// every RiskLevel the model can carry. Other rows keep the default color.
    /// </summary>
    private void MyOrdersListView_FormatRow(object? sender, FormatRowEventArgs e)
    {
        if (e.Model is not MarketOrdersModel model) return;
        if (model.State.HasValue)
        {
            e.Item.ForeColor = Color.Gray;
        }
        else if (model.Warnings != null)
        {
            e.Item.ForeColor = riskLevelColors[model.RiskLevel];
        }
    }

    private void RegionOrdersLV_FormatRow(object? sender, FormatRowEventArgs e)
    {
        if (e.Model is not MarketOrdersModel model) return;

        // One handler serves both market lists. Any sender other than sellOrdersMarketLV is
        // treated as the buy market list and compared against the buy-side selection.
        var selectedOrder = sender == sellOrdersMarketLV
            ? _selectedSellOrder
            : _selectedBuyOrder;

        // Highlights every row whose issuer matches the selected order's issuer, not just the
        // selected row itself. Rows with a State value are gray, and the others are aqua.
        if (model.IssuedBy == selectedOrder?.IssuedBy)
            e.Item.ForeColor = model.State.HasValue
                ? Color.Gray
                : Color.Aqua;
    }

    /// <summary>
    /// Colors two columns of the buy orders list. The security cell takes the model's
    /// SecurityColor. The type-name cell turns cornflower blue only when IsCorporation is true, so
    /// false or null leaves the default color.
    /// </summary>
    private void BuyOrdersListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        // The column test comes before the model type test, so most cells skip the type check
        // entirely.
        if (e.Column != securityColumn && e.Column != typeNameColumn) return;
        if (e.Model is not MarketOrdersModel model) return;
        if (e.Column == securityColumn)
            e.SubItem.ForeColor = model.SecurityColor;
        else
        {
            if (model.IsCorporation == true)
                e.SubItem.ForeColor = Color.CornflowerBlue;
        }
    }

    /// <summary>
    /// Same coloring rules as the buy list handler, applied to the sell list's own column fields.
    /// </summary>
    private void SellOrdersListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != sellSecurityColumn && e.Column != sellTypeNameColumn) return;
        if (e.Model is not MarketOrdersModel model) return;
        if (e.Column == sellSecurityColumn)
            e.SubItem.ForeColor = model.SecurityColor;
        else
        {
            if (model.IsCorporation == true)
                e.SubItem.ForeColor = Color.CornflowerBlue;
        }
    }

    /// <summary>
    /// Market lists color only the security column, by the row's SecurityColor.
    /// </summary>
    private void SellOrdersMarketLV_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != allSellSecurityColumn) return;
        if (e.Model is not MarketOrdersModel model) return;
        if (e.Column == allSellSecurityColumn)
            e.SubItem.ForeColor = model.SecurityColor;
    }

    private void BuyOrdersMarketLV_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != allBuySecurityColumn) return;
        if (e.Model is not MarketOrdersModel model) return;
        if (e.Column == allBuySecurityColumn)
            e.SubItem.ForeColor = model.SecurityColor;
    }

    /// <summary>
    /// Historic lists color the type-name cell cornflower blue for every row, without reading the
    /// model.
    /// </summary>
    private void OldBuyOrdersListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != oldBuyTypeNameColumn) return;
        e.SubItem.ForeColor = Color.CornflowerBlue;
    }

    private void OldSellOrdersListView_FormatCell(object? sender, FormatCellEventArgs e)
    {
        if (e.Column != oldSellTypeNameColumn) return;
        e.SubItem.ForeColor = Color.CornflowerBlue;
    }

    /// <summary>
    /// Quantity clicks on the buy list sort by remaining volume instead, and Handled prevents the
    /// default sort from running afterwards.
    /// </summary>
    private void BuyOrdersListView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != quantityColumn) return;
        buyOrdersListView.Sort(remainVolColumn, e.SortOrder);
        e.Handled = true;
    }

    /// <summary>
    /// Same redirect for the sell list: quantity sorts by sellRemainVolColumn.
    /// </summary>
    private void SellOrdersListView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != sellQuantityColumn) return;
        sellOrdersListView.Sort(sellRemainVolColumn, e.SortOrder);
        e.Handled = true;
    }

    /// <summary>
    /// Market buy list: the quantity header sorts by the market remaining-volume column.
    /// </summary>
    private void BuyOrdersMarketLV_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != allBuyQuantityColumn) return;
        buyOrdersMarketLV.Sort(allBuyRemainVolColumn, e.SortOrder);
        e.Handled = true;
    }

    /// <summary>
    /// Market sell list: the quantity header sorts by allSellRemainVolColumn.
    /// </summary>
    private void SellOrdersMarketLV_BeforeSorting(object? sender, BeforeSortingEventArgs e)
    {
        if (e.ColumnToSort != allSellQuantityColumn) return;
        sellOrdersMarketLV.Sort(allSellRemainVolColumn, e.SortOrder);
        e.Handled = true;
    }

    /// <summary>
    /// Applies one StyleTable to the whole pane. Most controls are passed to the table's helper for
    /// their role (Label, Field, Button, Splitter and so on); a few colors are set directly here.
    /// It can be called again with another table, because each call overwrites the same properties.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        // form background
        BackColor = style.PaneBackColor;

        // The boolean passed with each list view is true only for the pane's own buy and sell
        // order lists, and false for the market and historic lists.
        style.ObjectListViewStyle(buyOrdersListView, true);
        style.ObjectListViewStyle(buyOrdersMarketLV, false);
        style.ObjectListViewStyle(sellOrdersListView, true);
        style.ObjectListViewStyle(sellOrdersMarketLV, false);
        style.ObjectListViewStyle(historicBuyListView, false);
        style.ObjectListViewStyle(historicSellListView, false);
        style.Checkbox(forceEsiCheck, false);

        style.Label(totalBuyOrdersLabel);
        style.Field(totalBuyOrders);
        style.Label(totalBuyVolLabel);
        style.Field(totalBuyVol);
        style.Label(remainBuyVolLabel);
        style.Field(remainBuyVol);
        style.Label(totalBuyAmountLabel);
        style.Field(totalBuyAmount);
        style.Label(remainBuyAmountLabel);
        style.Field(remainBuyAmount);

        style.Label(totalSellOrdersLabel);
        style.Field(totalSellOrders);
        style.Label(totalSellVolLabel);
        style.Field(totalSellVol);
        style.Label(remainSellVolLabel);
        style.Field(remainSellVol);
        style.Label(totalSellAmountLabel);
        style.Field(totalSellAmount);
        style.Label(remainSellAmountLabel);
        style.Field(remainSellAmount);

        style.Button(refreshOrdersButton);
        style.Button(analyzeButton);

        style.Label(lastModifiedLabel);
        style.Field(lastModified);

        style.Label(expiresLabel);
        style.Field(expires);

        style.Label(showExpiredLabel);
        style.Checkbox(showExpiredCheck, false);

        style.Button(sellMarketRefreshButton);

        style.Label(sellMarketLastUpdatedLabel);
        style.Field(sellMarketLastUpdated);
        style.Section(sellMarketSectionLabel);

        style.Button(buyMarketRefreshButton);

        style.Label(buyMarketLastUpdatedLabel);
        style.Field(buyMarketLastUpdated);
        style.Section(buyMarketSectionLabel);

        style.SubTitle(typeNameLabel);
        style.Label(volume24hLabel);
        style.Field(volume24h);
        style.Label(volume7daysLabel);
        style.Field(volume7days);
        style.Label(volume30daysLabel);
        style.Field(volume30days);
        style.Label(volume90daysLabel);
        style.Field(volume90days);
        style.Label(inStockLabel);
        style.Field(inStock);

        style.SubTitle(sellTypeNameLabel);
        style.Label(sellVolume24hLabel);
        style.Field(sellVolume24h);
        style.Label(sellVolume7daysLabel);
        style.Field(sellVolume7days);
        style.Label(sellVolume30daysLabel);
        style.Field(sellVolume30days);
        style.Label(sellVolume90daysLabel);
        style.Field(sellVolume90days);
        style.Label(sellInStockLabel);
        style.Field(sellInStock);

        // splitters
        style.Splitter(orderDetailsSplitter);
        style.Splitter(sellOrderDetailsSplitter);
        style.Splitter(buyOrderSplitter);
        style.Splitter(buyProfitSplitter);
        style.Splitter(sellOrderSplitter);
        style.Splitter(sellProfitSplitter);

        // Only the buy market layout panel takes the table header color here; no matching
        // assignment exists for the sell side.
        buyMarketLayoutPanel.BackColor = style.TableHeaderBackColor;
        style.RegionTitle(buyMarketRegion);
        style.RegionTitle(sellMarketRegion);

        style.Label(avgBuyPrice30dLabel);
        style.Field(avgBuyPrice30d);
        style.Label(avgSellPrice30dLabel);
        style.Field(avgSellPrice30d);
        style.Label(avgUnitProfit30dLabel);
        style.Field(avgUnitProfit30d);
        style.Label(stockChange30dLabel);
        style.Field(stockChange30d);
        style.Label(roi30dLabel);
        style.Field(roi30d);

        style.Label(sellAvgBuyPrice30dLabel);
        style.Field(sellAvgBuyPrice30d);
        style.Label(sellAvgSellPrice30dLabel);
        style.Field(sellAvgSellPrice30d);
        style.Label(sellAvgUnitProfit30dLabel);
        style.Field(sellAvgUnitProfit30d);
        style.Label(sellStockChange30dLabel);
        style.Field(sellStockChange30d);
        style.Label(sellRoi30dLabel);
        style.Field(sellRoi30d);

        style.Label(currentOrderLabel);
        // A fixed dark gray is set right after style.Label, so it replaces whatever back color the
        // label style applied. Swapping these two lines would let the style color win.
        currentOrderLabel.BackColor = Color.FromArgb(48, 48, 48);
        style.Label(allCharactersLabel);
        // The other three order header labels copy this label's color, so changing the value above
        // recolors all four.
        allCharactersLabel.BackColor = currentOrderLabel.BackColor;

        style.Label(sellCurrentOrderLabel);
        sellCurrentOrderLabel.BackColor = currentOrderLabel.BackColor;
        style.Label(sellAllCharactersLabel);
        sellAllCharactersLabel.BackColor = currentOrderLabel.BackColor;

        style.Label(buyUnderCutScopeLabel);
        style.Combo(buyUndercutScopeCombo);
        style.Label(buyUndercutAmountLabel);
        style.UpDown(buyUndercutAmountUpDown);
        style.Field(buySearchBox);

        style.Label(sellUndercutScopeLabel);
        style.Combo(sellUndercutScopeCombo);
        style.Label(sellUndercutAmountLabel);
        style.UpDown(sellUndercutAmountUpDown);
        style.Field(sellSearchBox);

        style.Field(histBuySearchBox);
        style.Field(histSellSearchBox);

        // style
        style.TabHost(tabHost);
    }

    /// <summary>
    /// Wires the view model to the pane. Pane list properties, summary fields and stats are bound
    /// to view model properties, the combo and up-down for the buy undercut are bound, per-order
    /// update events are subscribed, and lazy sell-page binding is hooked to tab selection. Calling
    /// it twice would subscribe every event handler a second time.
    /// </summary>
    private void BindModel(MarketOrdersViewModel vm)
    {
        forceEsiCheck.Bind("Checked", vm, nameof(vm.ForceEsiSync), false, null, null, true);
        buyOrdersListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyBuyListMessage));
        sellOrdersListView.Bind("EmptyListMsg", vm, nameof(vm.EmptySellListMessage));

        historicBuyListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyHistoryListMessage));
        historicSellListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyHistoryListMessage));

        // These bind the pane's own properties, so a new collection on the view model arrives
        // through the pane's setters, as HistoricSellOrders does below, and reloads the matching
        // list view.
        this.Bind(nameof(BuyOrders), vm, nameof(vm.BuyOrders));
        this.Bind(nameof(SellOrders), vm, nameof(vm.SellOrders));
        this.Bind(nameof(AllBuyOrders), vm, nameof(vm.AllBuyOrders));
        this.Bind(nameof(AllSellOrders), vm, nameof(vm.AllSellOrders));
        this.Bind(nameof(HistoricBuyOrders), vm, nameof(vm.HistoricBuyOrders));
        this.Bind(nameof(HistoricSellOrders), vm, nameof(vm.HistoricSellOrders));

        // The trade option panels are bound crosswise. The buy panel's SellOrders property takes
        // BuyProfitOrders, and its BuyOrders property takes BuySimilarOrders; the sell panel
        // mirrors this.
        buyTradeOptionsPanel.Bind(nameof(SellOrders), vm, nameof(vm.BuyProfitOrders));
        buyTradeOptionsPanel.Bind(nameof(BuyOrders), vm, nameof(vm.BuySimilarOrders));
        sellTradeOptionsPanel.Bind(nameof(BuyOrders), vm, nameof(vm.SellProfitOrders));
        sellTradeOptionsPanel.Bind(nameof(SellOrders), vm, nameof(vm.SellSimilarOrders));

        // "#,#' '" uses grouped digits with no forced zero plus a trailing space. For example,
        // 12345 shows as "12,345 " and 0 shows as a lone space. The amount formats "#,#.00' '"
        // keep two decimals, so 0 shows as ".00 ".
        totalBuyOrders.Bind("Text", vm, nameof(vm.TotalBuyOrders), format: "#,#' '");
        totalBuyVol.Bind("Text", vm, nameof(vm.TotalBuyVolume), format: "#,#' '");
        remainBuyVol.Bind("Text", vm, nameof(vm.RemainBuyVolume), format: "#,#' '");
        totalBuyAmount.Bind("Text", vm, nameof(vm.TotalBuyAmount), format: "#,#.00' '");
        remainBuyAmount.Bind("Text", vm, nameof(vm.RemainBuyAmount), format: "#,#.00' '");

        totalSellOrders.Bind("Text", vm, nameof(vm.TotalSellOrders), format: "#,#' '");
        totalSellVol.Bind("Text", vm, nameof(vm.TotalSellVolume), format: "#,#' '");
        remainSellVol.Bind("Text", vm, nameof(vm.RemainSellVolume), format: "#,#' '");
        totalSellAmount.Bind("Text", vm, nameof(vm.TotalSellAmount), format: "#,#.00' '");
        remainSellAmount.Bind("Text", vm, nameof(vm.RemainSellAmount), format: "#,#.00' '");

        lastModified.Bind("Text", vm, nameof(vm.LastUpdated), false);
        expires.Bind("Text", vm, nameof(vm.EsiExpires), false);
        showExpiredCheck.Bind("Checked", vm, nameof(vm.ShowExpiredOrders), false, null, null, true);

        sellMarketLastUpdated.Bind("Text", vm, nameof(vm.SellMarketLastUpdated), false);
        buyMarketLastUpdated.Bind("Text", vm, nameof(vm.BuyMarketLastUpdated), false);

        itemTypeImage.Bind("Image", vm, nameof(vm.TypeImage));
        typeNameLabel.Bind("Text", vm, nameof(vm.TypeName), false);

        buyMarketRegion.Bind("Text", vm, nameof(vm.Region), false);

        sellItemTypeImage.Bind("Image", vm, nameof(vm.SellTypeImage));
        sellTypeNameLabel.Bind("Text", vm, nameof(vm.SellTypeName), false);

        sellMarketRegion.Bind("Text", vm, nameof(vm.SellRegion), false);

        // The volume and stock fields use "#,0' '", which always keeps at least one digit, so zero
        // shows as "0 " rather than blank.
        volume24h.Bind("Text", vm, nameof(vm.VolumePast24h), format: "#,0' '");
        volume7days.Bind("Text", vm, nameof(vm.VolumePast7days), format: "#,0' '");
        volume30days.Bind("Text", vm, nameof(vm.VolumePast30days), format: "#,0' '");
        volume90days.Bind("Text", vm, nameof(vm.VolumePast90days), format: "#,0' '");
        inStock.Bind("Text", vm, nameof(vm.TotalStock), format: "#,0' '");

        sellVolume24h.Bind("Text", vm, nameof(vm.SellVolumePast24h), format: "#,0'  '");
        sellVolume7days.Bind("Text", vm, nameof(vm.SellVolumePast7days), format: "#,0' '");
        sellVolume30days.Bind("Text", vm, nameof(vm.SellVolumePast30days), format: "#,0' '");
        sellVolume90days.Bind("Text", vm, nameof(vm.SellVolumePast90days), format: "#,0' '");
        sellInStock.Bind("Text", vm, nameof(vm.SellTotalStock), format: "#,0' '");

        avgBuyPrice30d.Bind("Text", vm, nameof(vm.AvgBuyPricePast30days), format: "#,0.00' '");
        avgSellPrice30d.Bind("Text", vm, nameof(vm.AvgSellPricePast30days), format: "#,0.00' '");
        avgUnitProfit30d.Bind("Text", vm, nameof(vm.AvgUnitProfitPast30days), format: "#,0.00' '");
        stockChange30d.Bind("Text", vm, nameof(vm.StockChangePast30days), format: "#,0' '");
        roi30d.Bind("Text", vm, nameof(vm.AvgRoiPast30days), format: "#,0.00' '");

        sellAvgBuyPrice30d.Bind("Text", vm, nameof(vm.SellAvgBuyPricePast30days), format: "#,0.00' '");
        sellAvgSellPrice30d.Bind("Text", vm, nameof(vm.SellAvgSellPricePast30days), format: "#,0.00' '");
        sellAvgUnitProfit30d.Bind("Text", vm, nameof(vm.SellAvgUnitProfitPast30days), format: "#,0.00' '");
        sellStockChange30d.Bind("Text", vm, nameof(vm.SellStockChangePast30days), format: "#,0' '");
        sellRoi30d.Bind("Text", vm, nameof(vm.SellAvgRoiPast30days), format: "#,0.00' '");

        buyTradeOptionsPanel.Bind("HistoryRange", vm, nameof(vm.BuyStatisticsRange), false);
        sellTradeOptionsPanel.Bind("HistoryRange", vm, nameof(vm.SellStatisticsRange), false);

        // Update single row on order updates
        vm.BuyOrderUpdated += Vm_BuyOrderUpdated;
        vm.SellOrderUpdated += Vm_SellOrderUpdated;
        vm.MarketBuyOrderUpdated += Vm_MarketBuyOrderUpdated;
        vm.MarketSellOrderUpdated += Vm_MarketSellOrderUpdated;

        // Buy Orders Undercut
        buyUndercutScopeCombo.DisplayMember = "Name";
        buyUndercutScopeCombo.ValueMember = "Key";
        buyUndercutScopeCombo.Bind("DataSource", vm, nameof(vm.BuyUnderCutScopeOptions), false);
        buyUndercutScopeCombo.BindCombo("SelectedValue", vm, nameof(vm.BuyUnderCutScopeSelection), false);
        buyUndercutAmountUpDown.Bind("Value", vm, nameof(vm.BuyUndercutAmount), false);

        // Sell-page bindings wait until this event reports the sell tab being selected.
        tabHost.Selected += TabHost_Selected;
    }

    /// <summary>
    /// Each tab page is recorded on its first selection, and later selections return at once, so
    /// the sell-page bindings are created only once. Pages other than the sell page are recorded
    /// too, but need no further work.
    /// </summary>
    private void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        if (_tabInitialized.Contains(e.TabPage))
            return;
        _tabInitialized.Add(e.TabPage);
        if (e.TabPage == sellOrderPage)
        {
            // Reads the view model from _presenter at click time, so the presenter must be set
            // before the user can switch to the sell tab.
            BindSellOrdersPage(_presenter.MarketOrdersViewModel);
        }
    }

    /// <summary>
    /// Mirrors the buy undercut wiring for the sell page. DisplayMember and ValueMember come first,
    /// then the options source, then the selected value bound to the scope selection.
    /// </summary>
    private void BindSellOrdersPage(MarketOrdersViewModel vm)
    {
        // Sell Order Undercut
        sellUndercutScopeCombo.DisplayMember = "Name";
        sellUndercutScopeCombo.ValueMember = "Key";
        sellUndercutScopeCombo.Bind("DataSource", vm, nameof(vm.SellUnderCutScopeOptions), false);
        sellUndercutScopeCombo.BindCombo("SelectedValue", vm, nameof(vm.SellUnderCutScopeSelection), false);
        sellUndercutAmountUpDown.Bind("Value", vm, nameof(vm.SellUndercutAmount), false);
    }


    /// <summary>
    /// RefreshObject redraws just this model's row, which runs the FormatRow and FormatCell
    /// handlers for it again.
    /// </summary>
    private void Vm_MarketSellOrderUpdated(MarketOrdersModel order)
    {
        sellOrdersMarketLV.RefreshObject(order);
    }

    private void Vm_MarketBuyOrderUpdated(MarketOrdersModel marketBuyOrder)
    {
        buyOrdersMarketLV.RefreshObject(marketBuyOrder);
    }

    private void Vm_SellOrderUpdated(MarketOrdersModel sellOrder)
    {
        sellOrdersListView.RefreshObject(sellOrder);
    }

    private void Vm_BuyOrderUpdated(MarketOrdersModel buyOrder)
    {
        buyOrdersListView.RefreshObject(buyOrder);
    }

    /// <summary>
    /// Hidden keeps the designer from writing this runtime list into the generated initialization
    /// code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel>? HistoricSellOrders
    {
        get => _historicSellOrders;
        set => SetHistoricSellOrders(value);
    }

    /// <summary>
    /// Reloads the historic sell list in a fixed order. Layout is suspended first. Any earlier
    /// column filters are reset so they can't hide new rows, and the selection is cleared before
    /// the objects are swapped. The new objects are then sorted by last update, newest first,
    /// whatever sort the user had chosen before. Columns are resized to the new content, and layout
    /// is resumed last.
    /// </summary>
    private void SetHistoricSellOrders(List<MarketOrdersModel>? historicBuyOrders)
    {
        historicSellListView.SuspendLayout();
        _historicSellOrders = historicBuyOrders;
        historicSellListView.ResetColumnFiltering();
        historicSellListView.SelectedIndex = -1;
        historicSellListView.SetObjects(historicBuyOrders);
        historicSellListView.Sort(oldSellLastUpdatedColumn, SortOrder.Descending);
        historicSellListView.AutoResizeColumns();
        historicSellListView.ResumeLayout();
    }
}
