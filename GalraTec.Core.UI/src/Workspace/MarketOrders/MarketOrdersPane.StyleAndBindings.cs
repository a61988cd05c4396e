/*
 * Handles the visible side of the market orders pane: extra hidden columns, row and cell
 * colouring, column sort redirection, theme styling and view-model binding for the pane's order
 * lists and trade panels. SetupSecretFeatures adds columns to the buy and sell lists. The
 * FormatRow and FormatCell handlers recolour rows from each MarketOrdersModel's State, Warnings,
 * IssuedBy, SecurityColor and IsCorporation. The BeforeSorting handlers turn a click on a quantity
 * column into a sort by remaining volume. BindModel wires the controls to a MarketOrdersViewModel,
 * subscribes to its per-order update events and to tab selection. The sell tab's undercut controls
 * are bound only when that tab is first selected.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

public partial class MarketOrdersPane : DockContent
{
    /// <summary>
    /// Lets the user drag columns of the two own-order lists and adds seven price columns, two to
    /// the sell list and five to the buy list. Each goes into AllColumns with IsVisible false, so
    /// it starts hidden and the user can turn it on from the column chooser.
    /// </summary>
    private void SetupSecretFeatures()
    {
        // Only the buy and sell own-order lists get column reordering; the market and history
        // lists are left as they are.
        buyOrdersListView.AllowColumnReorder = true;
        sellOrdersListView.AllowColumnReorder = true;

        // Extra columns for remote prices.
        sellOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.RensSell),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Rens Sell",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        // Every added column uses the same three-section format. An empty middle section makes
        // negatives use the first pattern, and the third section prints a zero as a single space,
        // so 1234.5 shows as "1,234.50" and 0 shows as " ".
        sellOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.TashSell),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Tash Sell",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        // The buy list gets five such columns, bound by AspectName to the MarketOrdersModel
        // properties named here.
        buyOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.SinqBuy),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Sinq Buy",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        buyOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.MetroBuy),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Metro Buy",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        buyOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.DomainBuy),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Domain Buy",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        buyOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.HeimBuy),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Heim Buy",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });

        buyOrdersListView.AllColumns.Add(new OLVColumn
        {
            AspectName = nameof(MarketOrdersModel.TashBuy),
            AspectToStringFormat = "{0:#,0.00;;' '}",
            IsVisible = false,
            MinimumWidth = 100,
            Text = @"Tash Buy",
            TextAlign = HorizontalAlignment.Right,
            Width = 100
        });
    }

    /// <summary>
    /// Colours whole rows in an own-order list. A row with a non-null State is greyed and nothing
    /// else is checked, so the warning colour only shows on rows whose State is null.
    /// </summary>
    private void MyOrdersListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        // Skips rows whose model is not a MarketOrdersModel, leaving them in the default colour.
        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        if (item.State is not null)
        {
            e.Item.ForeColor = Color.Gray;
            return;
        }

        // The risk colour is looked up from riskLevelColors by the item's RiskLevel, and only when
        // Warnings is set; a null Warnings leaves the default fore colour.
        if (item.Warnings is not null)
        {
            e.Item.ForeColor = riskLevelColors[item.RiskLevel];
        }
    }

    /// <summary>
    /// Colours only the current character's own orders in a region-wide list. Orders issued by
    /// anyone else keep the default colour. Own orders are Aqua while State is null and grey once
    /// State is set.
    /// </summary>
    private void RegionOrdersLV_FormatRow(object sender, FormatRowEventArgs e)
    {
        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        // Compares the order's IssuedBy with _currentCharId, so this highlighting follows
        // whichever character id that field holds when the row is formatted.
        if (item.IssuedBy != _currentCharId)
        {
            return;
        }

        e.Item.ForeColor = item.State is null ? Color.Aqua : Color.Gray;
    }

    /// <summary>
    /// Colours two cells of the buy orders list. The security cell takes the item's SecurityColor.
    /// The type name cell turns blue for corporation orders.
    /// </summary>
    private void BuyOrdersListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        // The column test runs before the model cast, so cells in all other columns return at once
        // without touching the model.
        if (e.Column != securityColumn && e.Column != typeNameColumn)
        {
            return;
        }

        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        if (e.Column == securityColumn)
        {
            e.SubItem.ForeColor = item.SecurityColor;
            return;
        }

        // Comparing with true leaves the colour unchanged when IsCorporation is false, and also
        // when it is null if the property is nullable.
        if (item.IsCorporation == true)
        {
            e.SubItem.ForeColor = Color.CornflowerBlue;
        }
    }

    /// <summary>
    /// Works the same as the buy list handler but uses the sell list's security and type name
    /// columns.
    /// </summary>
    private void SellOrdersListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != sellSecurityColumn && e.Column != sellTypeNameColumn)
        {
            return;
        }

        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        if (e.Column == sellSecurityColumn)
        {
            e.SubItem.ForeColor = item.SecurityColor;
            return;
        }

        if (item.IsCorporation == true)
        {
            e.SubItem.ForeColor = Color.CornflowerBlue;
        }
    }

    /// <summary>
    /// Colours only the security cell of the market sell list with the item's SecurityColor. That
    /// list has no corporation highlighting.
    /// </summary>
    private void SellOrdersMarketLV_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != allSellSecurityColumn)
        {
            return;
        }

        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        e.SubItem.ForeColor = item.SecurityColor;
    }

    /// <summary>
    /// Does the same for the security cell of the market buy list.
    /// </summary>
    private void BuyOrdersMarketLV_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != allBuySecurityColumn)
        {
            return;
        }

        if (e.Model is not MarketOrdersModel item)
        {
            return;
        }

        e.SubItem.ForeColor = item.SecurityColor;
    }

    /// <summary>
    /// Colours every type name cell in the old buy list blue. The model is never read here, so
    /// every row gets the colour whatever its data.
    /// </summary>
    private void OldBuyOrdersListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != oldBuyTypeNameColumn)
        {
            return;
        }

        e.SubItem.ForeColor = Color.CornflowerBlue;
    }

    /// <summary>
    /// Does the same for the type name column of the old sell list.
    /// </summary>
    private void OldSellOrdersListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != oldSellTypeNameColumn)
        {
            return;
        }

        e.SubItem.ForeColor = Color.CornflowerBlue;
    }

    /// <summary>
    /// A click on the old sell quantity header sorts the history list by the remaining volume
    /// column, in the order the header click asked for. Clicks on other columns return early and
    /// get the list's normal sort.
    /// </summary>
    private void HistoricSellListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != oldSellQuantityColumn)
        {
            return;
        }

        historicSellListView.Sort(oldSellRemainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    /// <summary>
    /// Does the same for the history buy list, mapping oldBuyQuantityColumn to
    /// oldBuyRemainVolColumn.
    /// </summary>
    private void HistoricBuyListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != oldBuyQuantityColumn)
        {
            return;
        }

        historicBuyListView.Sort(oldBuyRemainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    /// <summary>
    /// Does the same for the buy orders list. Marking the event handled after calling Sort keeps
    /// the list from sorting again by quantity.
    /// </summary>
    private void BuyOrdersListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != quantityColumn)
        {
            return;
        }

        buyOrdersListView.Sort(remainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    /// <summary>
    /// Does the same for the sell orders list, from sellQuantityColumn to sellRemainVolColumn.
    /// </summary>
    private void SellOrdersListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != sellQuantityColumn)
        {
            return;
        }

        sellOrdersListView.Sort(sellRemainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    /// <summary>
    /// Does the same for the market buy list, from allBuyQuantityColumn to allBuyRemainVolColumn.
    /// </summary>
    private void BuyOrdersMarketLV_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != allBuyQuantityColumn)
        {
            return;
        }

        buyOrdersMarketLV.Sort(allBuyRemainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    /// <summary>
    /// Does the same for the market sell list, from allSellQuantityColumn to
    /// allSellRemainVolColumn.
    /// </summary>
    private void SellOrdersMarketLV_BeforeSorting(object sender, BeforeSortingEventArgs e)
    {
        // Check to see if the user wants to sort the primary column
        if (e.ColumnToSort != allSellQuantityColumn)
        {
            return;
        }

        sellOrdersMarketLV.Sort(allSellRemainVolColumn, e.SortOrder);

        // Tell the list view that it shouldn't do the normal sort, since we did it ourselves.
        e.Handled = true;
    }

    #region Style

    /// <summary>
    /// Applies the colours and fonts of a StyleTable to the pane, its tab host and each label,
    /// field, button, combo, up-down and splitter. It sets properties only and reads nothing back,
    /// so calling it again with another StyleTable restyles the pane in place.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        // Tab Host
        tabHost.ForeColor = style.TabForeColor;
        tabHost.Font = style.TabFont;
        tabHost.HotColor = style.TabHotColor;
        tabHost.ActiveColor = style.TabSelectedColor;
        // Selected tab text and other tab text both take the table's ForeColor, while the border
        // and header share the pane background so the tab strip blends into the pane.
        tabHost.SelectedTextColor = style.ForeColor;
        tabHost.BackTabColor = style.TabPageBackColor;
        tabHost.HorizontalLineColor = style.TabSelectedColor;
        tabHost.TextColor = style.ForeColor;
        tabHost.BorderColor = style.PaneBackColor;
        tabHost.HeaderColor = style.PaneBackColor;

        // Orders tab
        style.ObjectListViewStyle(buyOrdersListView, true);
        // The second argument is true only for the two own-order lists and false for the market
        // and history lists, so those two groups are styled differently by ObjectListViewStyle.
        style.ObjectListViewStyle(buyOrdersMarketLV, false);
        style.ObjectListViewStyle(sellOrdersListView, true);
        style.ObjectListViewStyle(sellOrdersMarketLV, false);
        style.ObjectListViewStyle(historicBuyListView, false);
        style.ObjectListViewStyle(historicSellListView, false);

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

        style.Label(showMyCorpOrdersLabel);
        // The two filter checkboxes are styled with false as the second argument.
        style.Checkbox(showMyCorpOrdersCheckbox, false);

        style.Label(showExpiredLabel);
        style.Checkbox(showExpiredCheck, false);

        // Sell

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

        // Buttons

        style.Button(refreshOrdersButton);
        style.Button(analyzeButton);
        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.Button(sellMarketRefreshButton);
        style.Label(sellMarketLastUpdatedLabel);
        style.Field(sellMarketLastUpdated);
        // Each market block gets a refresh button, a last-updated label and field, and a section
        // header.
        style.Section(sellMarketSectionLabel);
        style.Button(buyMarketRefreshButton);
        style.Label(buyMarketLastUpdatedLabel);
        style.Field(buyMarketLastUpdated);
        style.Section(buyMarketSectionLabel);

        // Trade tab - Buy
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

        // Trade tab - Sell
        sellOrderDetailsPanel.BackColor = style.TabPageBackColor;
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

        // Splitters
        style.Splitter(orderDetailsSplitter);
        style.Splitter(sellOrderDetailsSplitter);

        style.Splitter(buyOrderSplitter);
        style.Splitter(buyProfitSplitter);

        style.Splitter(sellOrderSplitter);
        style.Splitter(sellProfitSplitter);

        // Left

        // Region
        buyMarketLayoutPanel.BackColor = style.TableHeaderBackColor;
        style.RegionTitle(buyMarketRegion);

        style.RegionTitle(sellMarketRegion);

        // Stats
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

        // Sell Stats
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

        // RIGHT

        // HEADER
        style.Label(currentOrderLabel);
        // The fixed dark grey is set after style.Label, so it overrides whatever background Label
        // applies. The three header labels below copy this colour, so this assignment must run
        // before them.
        currentOrderLabel.BackColor = Color.FromArgb(48, 48, 48);

        style.Label(allCharactersLabel);
        allCharactersLabel.BackColor = currentOrderLabel.BackColor;

        style.Label(sellCurrentOrderLabel);
        sellCurrentOrderLabel.BackColor = currentOrderLabel.BackColor;

        style.Label(sellAllCharactersLabel);
        sellAllCharactersLabel.BackColor = currentOrderLabel.BackColor;

        // Styles the undercut controls and the search box for the buy side.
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

        // History
        style.Field(histBuySearchBox);
        style.Field(histSellSearchBox);
    }

    #endregion

    #region MVP Stuff

    /// <summary>
    /// Connects every bound control and property of the pane to the given view model and subscribes
    /// to its order-update events. Adding handlers each time it runs means calling it twice for the
    /// same view model would double every subscription. The buy undercut controls are bound here;
    /// the sell ones wait for TabHost_Selected.
    /// </summary>
    private void BindModel(MarketOrdersViewModel vm)
    {
        // Each list's empty-list text comes from the view model. The two history lists share one
        // message property.
        buyOrdersListView.Bind(nameof(buyOrdersListView.EmptyListMsg), vm, nameof(vm.EmptyBuyListMessage), true);
        sellOrdersListView.Bind(nameof(sellOrdersListView.EmptyListMsg), vm, nameof(vm.EmptySellListMessage), true);
        historicBuyListView.Bind(nameof(historicBuyListView.EmptyListMsg), vm, nameof(vm.EmptyHistoryListMessage), true);
        historicSellListView.Bind(nameof(historicSellListView.EmptyListMsg), vm, nameof(vm.EmptyHistoryListMessage), true);

        // Orders
        this.Bind(nameof(BuyOrders), vm, nameof(vm.BuyOrders), true);
        this.Bind(nameof(SellOrders), vm, nameof(vm.SellOrders), true);
        this.Bind(nameof(AllBuyOrders), vm, nameof(vm.AllBuyOrders), true);
        this.Bind(nameof(AllSellOrders), vm, nameof(vm.AllSellOrders), true);
        this.Bind(nameof(HistoricBuyOrders), vm, nameof(vm.HistoricBuyOrders), true);
        this.Bind(nameof(HistoricSellOrders), vm, nameof(vm.HistoricSellOrders), true);

        // Trade

        buyTradeOptionsPanel.Bind(nameof(buyTradeOptionsPanel.SellOrders), vm, nameof(vm.BuyProfitOrders), true);
        buyTradeOptionsPanel.Bind(nameof(buyTradeOptionsPanel.BuyOrders), vm, nameof(vm.BuySimilarOrders), true);

        sellTradeOptionsPanel.Bind(nameof(sellTradeOptionsPanel.BuyOrders), vm, nameof(vm.SellProfitOrders), true);
        sellTradeOptionsPanel.Bind(nameof(sellTradeOptionsPanel.SellOrders), vm, nameof(vm.SellSimilarOrders), true);

        // Orders

        totalBuyOrders.Bind(nameof(totalBuyOrders.Text), vm, nameof(vm.TotalBuyOrders), true, "#,#' '");
        totalBuyVol.Bind(nameof(totalBuyVol.Text), vm, nameof(vm.TotalBuyVolume), true, "#,#' '");
        remainBuyVol.Bind(nameof(remainBuyVol.Text), vm, nameof(vm.RemainBuyVolume), true, "#,#' '");
        totalBuyAmount.Bind(nameof(totalBuyAmount.Text), vm, nameof(vm.TotalBuyAmount), true, "#,#.00' '");
        remainBuyAmount.Bind(nameof(remainBuyAmount.Text), vm, nameof(vm.RemainBuyAmount), true, "#,#.00' '");

        totalSellOrders.Bind(nameof(totalSellOrders.Text), vm, nameof(vm.TotalSellOrders), true, "#,#' '");
        totalSellVol.Bind(nameof(totalSellVol.Text), vm, nameof(vm.TotalSellVolume), true, "#,#' '");
        remainSellVol.Bind(nameof(remainSellVol.Text), vm, nameof(vm.RemainSellVolume), true, "#,#' '");
        totalSellAmount.Bind(nameof(totalSellAmount.Text), vm, nameof(vm.TotalSellAmount), true, "#,#.00' '");
        remainSellAmount.Bind(nameof(remainSellAmount.Text), vm, nameof(vm.RemainSellAmount), true, "#,#.00' '");

        lastModified.Bind(nameof(lastModified.Text), vm, nameof(vm.LastUpdated), false);
        expires.Bind(nameof(expires.Text), vm, nameof(vm.EsiExpires), false);

        // Binds the show-corporation and show-expired checkboxes to view-model flags with extra
        // arguments that the label and field bindings do not pass.
        showMyCorpOrdersCheckbox.Bind(nameof(showMyCorpOrdersCheckbox.Checked), vm, nameof(vm.ShowMyCorpOrders), false, null, null, true);
        showExpiredCheck.Bind(nameof(showExpiredCheck.Checked), vm, nameof(vm.ShowExpiredOrders), false, null, null, true);
        sellMarketLastUpdated.Bind(nameof(sellMarketLastUpdated.Text), vm, nameof(vm.SellMarketLastUpdated), false);
        buyMarketLastUpdated.Bind(nameof(buyMarketLastUpdated.Text), vm, nameof(vm.BuyMarketLastUpdated), false);

        // Trade Options
        itemTypeImage.Bind(nameof(itemTypeImage.Image), vm, nameof(vm.TypeImage), true);
        typeNameLabel.Bind(nameof(typeNameLabel.Text), vm, nameof(vm.TypeName), false);
        buyMarketRegion.Bind(nameof(buyMarketRegion.Text), vm, nameof(vm.Region), false);

        sellItemTypeImage.Bind(nameof(sellItemTypeImage.Image), vm, nameof(vm.SellTypeImage), true);
        sellTypeNameLabel.Bind(nameof(sellTypeNameLabel.Text), vm, nameof(vm.SellTypeName), false);
        sellMarketRegion.Bind(nameof(sellMarketRegion.Text), vm, nameof(vm.SellRegion), false);

        volume24h.Bind(nameof(volume24h.Text), vm, nameof(vm.VolumePast24h), true, "#,0' '");
        volume7days.Bind(nameof(volume7days.Text), vm, nameof(vm.VolumePast7days), true, "#,0' '");
        volume30days.Bind(nameof(volume30days.Text), vm, nameof(vm.VolumePast30days), true, "#,0' '");
        volume90days.Bind(nameof(volume90days.Text), vm, nameof(vm.VolumePast90days), true, "#,0' '");
        inStock.Bind(nameof(inStock.Text), vm, nameof(vm.TotalStock), true, "#,0' '");

        sellVolume24h.Bind(nameof(sellVolume24h.Text), vm, nameof(vm.SellVolumePast24h), true, "#,0' '");
        sellVolume7days.Bind(nameof(sellVolume7days.Text), vm, nameof(vm.SellVolumePast7days), true, "#,0' '");
        sellVolume30days.Bind(nameof(sellVolume30days.Text), vm, nameof(vm.SellVolumePast30days), true, "#,0' '");
        sellVolume90days.Bind(nameof(sellVolume90days.Text), vm, nameof(vm.SellVolumePast90days), true, "#,0' '");
        sellInStock.Bind(nameof(sellInStock.Text), vm, nameof(vm.SellTotalStock), true, "#,0' '");

        avgBuyPrice30d.Bind(nameof(avgBuyPrice30d.Text), vm, nameof(vm.AvgBuyPricePast30days), true, "#,0.00' '");
        avgSellPrice30d.Bind(nameof(avgSellPrice30d.Text), vm, nameof(vm.AvgSellPricePast30days), true, "#,0.00' '");
        avgUnitProfit30d.Bind(nameof(avgUnitProfit30d.Text), vm, nameof(vm.AvgUnitProfitPast30days), true, "#,0.00' '");
        stockChange30d.Bind(nameof(stockChange30d.Text), vm, nameof(vm.StockChangePast30days), true, "#,0' '");
        roi30d.Bind(nameof(roi30d.Text), vm, nameof(vm.AvgRoiPast30days), true, "#,0.00' '");

        sellAvgBuyPrice30d.Bind(nameof(sellAvgBuyPrice30d.Text), vm, nameof(vm.SellAvgBuyPricePast30days), true, "#,0.00' '");
        sellAvgSellPrice30d.Bind(nameof(sellAvgSellPrice30d.Text), vm, nameof(vm.SellAvgSellPricePast30days), true, "#,0.00' '");
        sellAvgUnitProfit30d.Bind(nameof(sellAvgUnitProfit30d.Text), vm, nameof(vm.SellAvgUnitProfitPast30days), true, "#,0.00' '");
        sellStockChange30d.Bind(nameof(sellStockChange30d.Text), vm, nameof(vm.SellStockChangePast30days), true, "#,0' '");
        sellRoi30d.Bind(nameof(sellRoi30d.Text), vm, nameof(vm.SellAvgRoiPast30days), true, "#,0.00' '");

        // Each trade panel's statistics range is bound to its own view-model property.
        buyTradeOptionsPanel.Bind(nameof(buyTradeOptionsPanel.HistoryRange), vm, nameof(vm.BuyStatisticsRange), false);
        sellTradeOptionsPanel.Bind(nameof(sellTradeOptionsPanel.HistoryRange), vm, nameof(vm.SellStatisticsRange), false);

        // Both trade panels bind their ShowSchools and ShowStarter checkboxes to the same two
        // view-model properties, so the buy and sell panels share these filters.
        buyTradeOptionsPanel.ShowSchools.Bind(nameof(buyTradeOptionsPanel.ShowSchools.Checked), vm, nameof(vm.ShowSchools), true);
        buyTradeOptionsPanel.ShowStarter.Bind(nameof(buyTradeOptionsPanel.ShowStarter.Checked), vm, nameof(vm.ShowStarterStations), true);

        sellTradeOptionsPanel.ShowSchools.Bind(nameof(sellTradeOptionsPanel.ShowSchools.Checked), vm, nameof(vm.ShowSchools), true);
        sellTradeOptionsPanel.ShowStarter.Bind(nameof(sellTradeOptionsPanel.ShowStarter.Checked), vm, nameof(vm.ShowStarterStations), true);

        // Per-order update events refresh one row at a time instead of reloading the whole list.
        vm.BuyOrderUpdated += Vm_BuyOrderUpdated;
        vm.SellOrderUpdated += Vm_SellOrderUpdated;

        vm.MarketBuyOrderUpdated += Vm_MarketBuyOrderUpdated;
        vm.MarketSellOrderUpdated += Vm_MarketSellOrderUpdated;

        // Undercut handling

        buyUndercutScopeCombo.DisplayMember = "Name";
        buyUndercutScopeCombo.ValueMember = "Key";
        buyUndercutScopeCombo.Bind(nameof(buyUndercutScopeCombo.DataSource), vm, nameof(vm.BuyUnderCutScopeOptions), false);
        buyUndercutScopeCombo.BindCombo(nameof(buyUndercutScopeCombo.SelectedValue), vm, nameof(vm.BuyUnderCutScopeSelection), false);
        buyUndercutAmountUpDown.Bind(nameof(buyUndercutAmountUpDown.Value), vm, nameof(vm.BuyUndercutAmount), false);
        // Subscribing last means the lazy tab binding starts only after everything else in this
        // method is wired.
        tabHost.Selected += TabHost_Selected;
    }

    /// <summary>
    /// Binds a tab's controls the first time the tab is selected. _tabInitialized records each tab
    /// page once it has been seen, so selecting it again returns early and no binding is added
    /// twice. Only sellOrderPage has deferred work; other pages are recorded but nothing is bound
    /// for them.
    /// </summary>
    private void TabHost_Selected(object? sender, TabControlEventArgs e)
    {
        if (_tabInitialized.Contains(e.TabPage))
        {
            return;
        }

        // The page is recorded before binding, so any later selection of it skips the deferred
        // work.
        _tabInitialized.Add(e.TabPage);

        if (e.TabPage == sellOrderPage)
        {
            // The view model is fetched from _presenter at selection time, not kept from the
            // BindModel call.
            BindSellOrdersPage(_presenter.MarketOrdersViewModel);
        }
    }

    /// <summary>
    /// Binds the sell side's undercut scope combo and amount up-down, in the same order as the buy
    /// side in BindModel: display and value members first, then the options list, then the selected
    /// value and amount.
    /// </summary>
    private void BindSellOrdersPage(MarketOrdersViewModel vm)
    {
        sellUndercutScopeCombo.DisplayMember = "Name";
        sellUndercutScopeCombo.ValueMember = "Key";
        sellUndercutScopeCombo.Bind(nameof(sellUndercutScopeCombo.DataSource), vm, nameof(vm.SellUnderCutScopeOptions), false);
        sellUndercutScopeCombo.BindCombo(nameof(sellUndercutScopeCombo.SelectedValue), vm, nameof(vm.SellUnderCutScopeSelection), false);
        sellUndercutAmountUpDown.Bind(nameof(sellUndercutAmountUpDown.Value), vm, nameof(vm.SellUndercutAmount), false);
    }


    /// <summary>
    /// Redraws only the given order's row in the market sell list, so its FormatCell colouring runs
    /// again for that row.
    /// </summary>
    private void Vm_MarketSellOrderUpdated(MarketOrdersModel order)
    {
        sellOrdersMarketLV.RefreshObject(order);
    }

    /// <summary>
    /// Does the same in the market buy list for an order the view model reports as changed.
    /// </summary>
    private void Vm_MarketBuyOrderUpdated(MarketOrdersModel marketBuyOrder)
    {
        buyOrdersMarketLV.RefreshObject(marketBuyOrder);
    }

    /// <summary>
    /// Refreshes the changed order's row in the sell orders list.
    /// </summary>
    private void Vm_SellOrderUpdated(MarketOrdersModel sellOrder)
    {
        sellOrdersListView.RefreshObject(sellOrder);
    }

    /// <summary>
    /// Refreshes the changed order's row in the buy orders list.
    /// </summary>
    private void Vm_BuyOrderUpdated(MarketOrdersModel buyOrder)
    {
        buyOrdersListView.RefreshObject(buyOrder);
    }

    #endregion
}
