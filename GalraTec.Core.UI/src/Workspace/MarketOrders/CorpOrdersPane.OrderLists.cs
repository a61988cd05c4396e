/*
 * Shows a corporation's market orders in several list views and forwards button clicks and
 * selection changes to the presenter. Each of the five list properties stores its list, clears
 * column filters, reloads its view, applies a fixed sort and resizes columns, all between
 * SuspendLayout and ResumeLayout. The own-order views record the picked order in _selectedBuyOrder
 * or _selectedSellOrder. The market setters later read these fields to select the same order
 * again, matched by OrderId. The refresh handlers repeat their call after an EsiException for as
 * long as the user picks Retry.
 */
using System.ComponentModel;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

public partial class CorpOrdersPane : DockContent
{
    /// <summary>
    /// Hidden from designer serialization, so the forms designer never writes order data into
    /// generated code. Every assignment reloads the view, even when the same list is assigned
    /// again.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> HistoricBuyOrders
    {
        get => _historicBuyOrders;
        set => SetHistoricBuyOrders(value);
    }

    private void SetHistoricBuyOrders(List<MarketOrdersModel> historicBuyOrders)
    {
        historicBuyListView.SuspendLayout();
        _historicBuyOrders = historicBuyOrders;
        historicBuyListView.ResetColumnFiltering();
        // Clearing the selection before the reload keeps no row of the previous list selected.
        historicBuyListView.SelectedIndex = -1;
        historicBuyListView.SetObjects(_historicBuyOrders);
        // Sorted by last update, newest first.
        historicBuyListView.Sort(oldBuyLastUpdatedColumn, System.Windows.Forms.SortOrder.Descending);
        historicBuyListView.AutoResizeColumns();
        historicBuyListView.ResumeLayout();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> BuyOrders
    {
        get => _buyOrders;
        set => SetBuyOrders(value);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> SellOrders
    {
        get => _sellOrders;
        set => SetSellOrders(value);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> AllBuyOrders
    {
        get => _allBuyOrders;
        set => SetAllBuyOrders(value);
    }

    private void SetAllBuyOrders(List<MarketOrdersModel> allBuyOrders)
    {
        // Reference check: assigning the same instance again does nothing. Changes made inside
        // that list are therefore not shown through this setter.
        if (_allBuyOrders == allBuyOrders)
            return;
        buyOrdersMarketLV.SuspendLayout();
        _allBuyOrders = allBuyOrders;
        buyOrdersMarketLV.ResetColumnFiltering();
        buyOrdersMarketLV.SetObjects(allBuyOrders);
        // With no list, or no own buy order picked, the market view keeps nothing selected.
        if (allBuyOrders == null || _selectedBuyOrder == null)
        {
            buyOrdersMarketLV.SelectedIndex = -1;
        }
        else
        {
            // The match is by OrderId, not by reference, because a newly loaded list can hold
            // different objects for the same order.
            var selectedOrder = FindMyOrder(AllBuyOrders, _selectedBuyOrder.OrderId);
            buyOrdersMarketLV.SelectObject(selectedOrder);
        }

        // Highest bid first.
        buyOrdersMarketLV.Sort(allBuyPriceColumn, System.Windows.Forms.SortOrder.Descending);
        buyOrdersMarketLV.AutoResizeColumns();
        buyOrdersMarketLV.ResumeLayout();
    }

    /// <summary>
    /// Linear scan that returns the first order with the given id, or null if none matches.
    /// orderList must not be null; both callers check this before calling.
    /// </summary>
    private MarketOrdersModel FindMyOrder(List<MarketOrdersModel> orderList, long orderId)
    {
        foreach (var value in orderList)
        {
            if (value.OrderId == orderId)
                return value;
        }

        return null;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> AllSellOrders
    {
        get => _allSellOrders;
        set => SetAllSellOrders(value);
    }

    private void SetAllSellOrders(List<MarketOrdersModel> allSellOrders)
    {
        if (_allSellOrders == allSellOrders)
            return;
        sellOrdersMarketLV.SuspendLayout();
        _allSellOrders = allSellOrders;
        sellOrdersMarketLV.ResetColumnFiltering();
        sellOrdersMarketLV.SetObjects(allSellOrders);
        // Same rule as the buy side: nothing is selected unless a list exists and an own sell
        // order is picked.
        if (allSellOrders == null || _selectedSellOrder == null)
        {
            sellOrdersMarketLV.SelectedIndex = -1;
        }
        else
        {
            MarketOrdersModel selectedOrder = FindMyOrder(AllSellOrders, _selectedSellOrder.OrderId);
            sellOrdersMarketLV.SelectObject(selectedOrder);
        }

        // Ascending, unlike the buy side, so the cheapest ask comes first.
        sellOrdersMarketLV.Sort(allSellPriceColumn, System.Windows.Forms.SortOrder.Ascending);
        sellOrdersMarketLV.AutoResizeColumns();
        sellOrdersMarketLV.ResumeLayout();
    }
    /// <summary>
    /// Unlike the market setters, this one has no same-instance check and always clears the
    /// selection.
    /// </summary>
    private void SetBuyOrders(List<MarketOrdersModel> buyOrders)
    {
        buyOrdersListView.SuspendLayout();
        _buyOrders = buyOrders;
        buyOrdersListView.ResetColumnFiltering();
        buyOrdersListView.SelectedIndex = -1;
        buyOrdersListView.SetObjects(_buyOrders);
        // Sorted alphabetically by type name.
        buyOrdersListView.Sort(typeNameColumn, System.Windows.Forms.SortOrder.Ascending);
        buyOrdersListView.AutoResizeColumns();
        buyOrdersListView.ResumeLayout();
    }

    private void SetSellOrders(List<MarketOrdersModel> sellOrders)
    {
        sellOrdersListView.SuspendLayout();
        _sellOrders = sellOrders;
        sellOrdersListView.ResetColumnFiltering();
        sellOrdersListView.SelectedIndex = -1;
        sellOrdersListView.SetObjects(_sellOrders);
        sellOrdersListView.Sort(sellTypeNameColumn, System.Windows.Forms.SortOrder.Ascending);
        sellOrdersListView.AutoResizeColumns();
        sellOrdersListView.ResumeLayout();
    }

    /// <summary>
    /// Each pass disables the button, then either breaks on success or asks whether to retry after
    /// an EsiException. The finally block runs on every pass, retries included, so the button is
    /// restored between attempts. Any other exception ends the loop and leaves this async void
    /// handler.
    /// </summary>
    private async void RefreshOrdersButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            // Read inside the loop. This still gets the caption in use before the click, because
            // the finally block of the previous pass has already put it back.
            var originalText = refreshOrdersButton.Text;
            try
            {
                refreshOrdersButton.Enabled = false;
                refreshOrdersButton.Text = "updating...";

                await _presenter.RefreshCorpOrders();

                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry)
                    break;
            }
            finally
            {
                refreshOrdersButton.Text = originalText;
                refreshOrdersButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Same retry loop as the corporate refresh. It passes the selected own sell order, which may
    /// be null, and resets the caption to a fixed text instead of a saved one.
    /// </summary>
    private async void sellMarketRefreshButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                sellMarketRefreshButton.Enabled = false;
                sellMarketRefreshButton.Text = "updating...";

                await _presenter.UpdateSellRegionalMarket(sellOrdersListView.SelectedObject as MarketOrdersModel);

                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry)
                    break;
            }
            finally
            {
                sellMarketRefreshButton.Text = "Refresh Market";
                sellMarketRefreshButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Mirrors the sell-side handler, using the selected own buy order.
    /// </summary>
    private async void buyMarketRefreshButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                buyMarketRefreshButton.Enabled = false;
                buyMarketRefreshButton.Text = "updating...";

                await _presenter.UpdateBuyRegionalMarket(buyOrdersListView.SelectedObject as MarketOrdersModel);

                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) != DialogResult.Retry)
                    break;
            }
            finally
            {
                buyMarketRefreshButton.Text = "Refresh Market";
                buyMarketRefreshButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Unlike the refresh handlers, this one catches no exceptions and offers no retry prompt.
    /// </summary>
    private async void analyzeButton_Click(object sender, EventArgs e)
    {
        analyzeButton.Enabled = false;
        analyzeButton.Text = "analyzing...";
        // Columns are resized even if the analysis throws, because the analysis can change the
        // values shown in both lists; the button is restored then too, for another try.
        try
        {
            await _presenter.AnalyzeOrders();
        }
        finally
        {
            buyOrdersListView.AutoResizeColumns();
            sellOrdersListView.AutoResizeColumns();

            analyzeButton.Text = "Analyze Orders";
            analyzeButton.Enabled = true;
        }
    }

    private async void BuyOrdersListView_SelectionChanged(object sender, EventArgs e)
    {
        // The picked order is kept in this field and compared by reference, so the presenter is
        // called only when the picked object really changes. SetAllBuyOrders later reads the field
        // to select the same order again.
        if (buyOrdersListView.SelectedObject == _selectedBuyOrder)
            return;
        _selectedBuyOrder = buyOrdersListView.SelectedObject as MarketOrdersModel;
        await _presenter.BuyOrderSelected(_selectedBuyOrder, false);
    }

    private async void SellOrdersListView_SelectionChanged(object sender, EventArgs e)
    {
        if (sellOrdersListView.SelectedObject == _selectedSellOrder)
            return;
        _selectedSellOrder = sellOrdersListView.SelectedObject as MarketOrdersModel;
        await _presenter.SellOrderSelected(_selectedSellOrder, false);
    }

    private async void BuyOrdersMarketLV_SelectionChanged(object sender, EventArgs e)
    {
        if (buyOrdersMarketLV.SelectedObject == selectedMarketBuyOrder)
            return;
        // The raw selected object is stored for the next comparison. The trade options panel is
        // refreshed only after the presenter call completes.
        selectedMarketBuyOrder = buyOrdersMarketLV.SelectedObject;
        await _presenter.BuyMarketOrderSelected(buyOrdersMarketLV.SelectedObject as MarketOrdersModel);
        this.buyTradeOptionsPanel.RefreshTradeOptions();
    }

    private async void SellOrdersListView_SelectionChanged1(object sender, EventArgs e)
    {
        // Despite its name, this handler serves the sell market view; it mirrors the buy market
        // handler.
        if (sellOrdersMarketLV.SelectedObject == selectedMarketSellOrder)
            return;
        selectedMarketSellOrder = sellOrdersMarketLV.SelectedObject;
        await _presenter.SellMarketOrderSelected(sellOrdersMarketLV.SelectedObject as MarketOrdersModel);
        this.sellTradeOptionsPanel.RefreshTradeOptions();
    }

    /// <summary>
    /// A new history range on a trade options panel makes the presenter recompute that side's
    /// statistics.
    /// </summary>
    private async void buyTradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
    {
        await _presenter.BuyStatisticsRangeChanged();
    }

    private async void sellTradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
    {
        await _presenter.SellStatisticsRangeChanged();
    }

    /// <summary>
    /// The tooltip is drawn by this code so that its text can wrap across lines with WordBreak; the
    /// background and border are drawn first, then the text on top.
    /// </summary>
    private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
    {
        e.DrawBackground();
        e.DrawBorder();
        e.DrawText(TextFormatFlags.WordBreak);
    }

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components holds the designer-created components and is null when none were made.
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
