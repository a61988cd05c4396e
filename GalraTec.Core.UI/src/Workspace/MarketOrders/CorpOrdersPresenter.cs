/*
 * Runs the corporation market orders workspace. It loads a corporation's active and historic
 * orders into one shared MarketOrdersViewModel, sums their volumes and price totals, and fills
 * separate detail panels for the buy side and the sell side. Selecting a corporation order clears
 * and refills its panel with trade statistics, then refreshes that item's regional market through
 * the business layer. Selecting a regional order then builds profit and comparison lists and
 * market statistics. Most entry points first leave the caller's context with a one-millisecond
 * delay. The fields remember the shown and last-clicked orders, so results for a replaced
 * selection are dropped and repeated clicks are skipped.
 */
using EsiSharp;

using GalraTec.Controls;

using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

using System.Diagnostics;
using System.Text;

using Image = System.Drawing.Image;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

/// <summary>
/// Every view-model write goes through the single MarketOrdersViewModel instance below, so the
/// order in which methods clear and refill its properties decides what the view shows at any
/// moment.
/// </summary>
internal class CorpOrdersPresenter : PresenterBase
{
    /// <summary>
    /// The corporation buy order whose detail panel is shown. It is compared by reference after
    /// long awaits to throw away results for an order the user has since moved away from, and
    /// BuyStatisticsRangeChanged reads its type id.
    /// </summary>
    private MarketOrdersModel? _currentBuyOrder;
    /// <summary>
    /// OrderId of the regional buy-side order last clicked, or 0 when none is selected; a second
    /// click on the same id returns early without recomputing profits.
    /// </summary>
    private long _selectedBuyMarketOrderId;
    /// <summary>
    /// Sell-side counterpart of _currentBuyOrder, but it is only assigned when SellOrderSelected
    /// runs without refreshOnly.
    /// </summary>
    private MarketOrdersModel? _currentSellOrder;
    /// <summary>
    /// OrderId of the regional sell-side order last clicked, or 0 when none is selected.
    /// </summary>
    private long _selectedSellMarketOrderId;

    public MarketOrdersViewModel MarketOrdersViewModel { get; } = new ();

    public CorpOrdersPresenter(WorkspaceSelectorBase workspace) : base(workspace)
    {
        // Subscribed for the presenter's whole lifetime so that toggling expired orders in the
        // view merges or strips historic rows without a reload.
        MarketOrdersViewModel.ShowExpiredOrdersChanged += MarketOrdersViewModel_ShowExpiredOrdersChanged;
    }

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        // Orders belong to the corporation, so switching character reloads using
        // CurrentCorporationId rather than anything tied to the character itself.
        return LoadOrders(CurrentCorporationId);
    }

    /// <summary>
    /// As an async void event handler, its caller does not wait for it, and the first await moves
    /// the remaining work onto a thread-pool continuation. The show branch repeats
    /// ShowExpiredOrders step for step.
    /// </summary>
    private async void MarketOrdersViewModel_ShowExpiredOrdersChanged(bool showExpired)
    {
        await Task.Delay(1).ConfigureAwait(false);
        MarketOrdersViewModel vm = MarketOrdersViewModel;
        if (showExpired)
        {
            // Historic orders are joined into the live lists through UtilityFunctions.Merge, and
            // the result replaces the list properties so the view sees new list instances.
            MarketOrdersViewModel.BuyOrders = UtilityFunctions.Merge(MarketOrdersViewModel.BuyOrders, MarketOrdersViewModel.HistoricBuyOrders);
            MarketOrdersViewModel.SellOrders = UtilityFunctions.Merge(MarketOrdersViewModel.SellOrders, MarketOrdersViewModel.HistoricSellOrders);

            List<MarketOrdersModel>? sellOrders = vm.SellOrders;
            if (sellOrders == null)
                return;
            // Historic rows can arrive without location, type or issuer names, so they are filled
            // in after the lists are shown. Sell rows are done before buy rows, and a null list
            // stops all later work.
            await ResolveMissingNames(sellOrders, vm.SellOrderRefreshed).ConfigureAwait(false);

            List<MarketOrdersModel>? buyOrders = vm.BuyOrders;
            if (buyOrders == null)
                return;
            await ResolveMissingNames(buyOrders, vm.BuyOrderRefreshed).ConfigureAwait(false);
        }
        else
        {
            List<MarketOrdersModel>? buyOrders = MarketOrdersViewModel.BuyOrders;
            if (buyOrders != null)
            {
                // The copy is edited while the original list is enumerated, because removing from
                // a list during its own foreach would throw.
                List<MarketOrdersModel> newBuyOrders = buyOrders.ToList();
                foreach (MarketOrdersModel order in buyOrders)
                {
                    // Only Expired and Missing states are removed; rows whose State is null stay,
                    // and so do rows with any other state.
                    if (order.State is OrderState.Expired or OrderState.Missing)
                        newBuyOrders.Remove(order);
                }
                MarketOrdersViewModel.BuyOrders = newBuyOrders;
            }

            List<MarketOrdersModel>? sellOrders = MarketOrdersViewModel.SellOrders;
            if (sellOrders != null)
            {
                List<MarketOrdersModel> newSellOrders = sellOrders.ToList();
                foreach (MarketOrdersModel order in sellOrders)
                {
                    if (order.State is OrderState.Expired or OrderState.Missing)
                        newSellOrders.Remove(order);
                }
                MarketOrdersViewModel.SellOrders = newSellOrders;
            }
        }
    }

    /// <summary>
    /// Clears the totals and lists first so the view shows the "refreshing" messages, asks the
    /// business layer to sync corporation orders, and then reads them back through LoadOrders.
    /// </summary>
    internal async Task RefreshCorpOrders()
    {
        string corpName = CurrentCharacterItem.Corporation;
        MarketOrdersViewModel.EmptyHistoryListMessage = $"refreshing historic orders for {corpName}...";
        MarketOrdersViewModel.EmptyBuyListMessage = $"refreshing BUY orders for {corpName}...";
        MarketOrdersViewModel.EmptySellListMessage = $"refreshing SELL orders for {corpName}...";
        // Setting the lists to null rather than to empty lists makes the view fall back to the
        // Empty…ListMessage texts set just above.
        MarketOrdersViewModel.BuyOrders = null;
        MarketOrdersViewModel.SellOrders = null;
        MarketOrdersViewModel.TotalBuyOrders = 0;
        MarketOrdersViewModel.TotalSellOrders = 0;
        MarketOrdersViewModel.TotalBuyVolume = 0;
        MarketOrdersViewModel.RemainBuyVolume = 0;
        MarketOrdersViewModel.TotalBuyAmount = 0;
        MarketOrdersViewModel.RemainBuyAmount = 0;
        MarketOrdersViewModel.TotalEscrow = 0;
        MarketOrdersViewModel.TotalSellVolume = 0;
        MarketOrdersViewModel.RemainSellVolume = 0;
        MarketOrdersViewModel.TotalSellAmount = 0;
        MarketOrdersViewModel.RemainSellAmount = 0;
        MarketOrdersViewModel.HistoricBuyOrders = null;
        MarketOrdersViewModel.HistoricSellOrders = null;
        MarketOrdersViewModel.LastUpdated = null;
        MarketOrdersViewModel.EsiExpires = null;

        // ForceEsiSync is passed straight through from the view model; LoadOrders must run only
        // after this await so that it reads the updated data.
        await AppState.Get.Business.UpdateCorpOrders(CurrentCharacterItem.CorporationId, CurrentUserCharacter, MarketOrdersViewModel.ForceEsiSync).ConfigureAwait(false);
        await LoadOrders(CurrentCharacterItem.CorporationId).ConfigureAwait(false);
    }

    internal async Task ShowExpiredOrders()
    {
        // The delay makes the rest of the method continue off the caller's context, so a UI caller
        // gets control back at once.
        await Task.Delay(1).ConfigureAwait(false);
        MarketOrdersViewModel vm = MarketOrdersViewModel;
        vm.BuyOrders = UtilityFunctions.Merge(MarketOrdersViewModel.BuyOrders, MarketOrdersViewModel.HistoricBuyOrders);
        vm.SellOrders = UtilityFunctions.Merge(MarketOrdersViewModel.SellOrders, MarketOrdersViewModel.HistoricSellOrders);

        List<MarketOrdersModel>? sellOrders = vm.SellOrders;
        if (sellOrders == null)
            return;
        await ResolveMissingNames(sellOrders, vm.SellOrderRefreshed).ConfigureAwait(false);

        List<MarketOrdersModel>? buyOrders = vm.BuyOrders;
        if (buyOrders == null)
            return;
        await ResolveMissingNames(buyOrders, vm.BuyOrderRefreshed).ConfigureAwait(false);
    }

    /// <summary>
    /// Fills the buy detail panel for a corporation buy order. With refreshOnly (used by
    /// UpdateBuyRegionalMarket) the panel reset, the statistics and the initial regional list are
    /// skipped, and only the regional market refresh and list reload at the end run.
    /// </summary>
    internal async Task BuyOrderSelected(MarketOrdersModel? buyOrder, bool refreshOnly = false)
    {
        await Task.Delay(1).ConfigureAwait(false);
        MarketOrdersViewModel vm = MarketOrdersViewModel;

        if (!refreshOnly)
        {
            // The panel is cleared before any await so that stale figures from the previous
            // selection are not shown while new ones load.
            vm.AllBuyOrders = null;
            vm.BuyMarketLastUpdated = null;
            vm.TypeName = null;
            vm.TypeImage = null;
            vm.Region = null;
            vm.BuySimilarOrders = null;
            vm.VolumePast24h = 0;
            vm.VolumePast7days = 0;
            vm.VolumePast30days = 0;
            vm.VolumePast90days = 0;
            vm.TotalStock = 0;
            vm.AvgBuyPricePast30days = 0;
            vm.AvgUnitProfitPast30days = 0;
            vm.StockChangePast30days = 0;
            vm.AvgRoiPast30days = 0;
            vm.BuyProfitOrders = null;
            // A null order only clears the panel; this return exists only on the full path, so
            // refreshOnly callers must pass a non-null order.
            if (buyOrder == null)
            {
                _currentBuyOrder = null;
                return;
            }
        }

        BusinessLogic b = AppState.Get.Business;
        // Region and type id select both the regional market query and every statistic below.
        int regionId = buyOrder.RegionId;
        int typeId = buyOrder.TypeId;
        List<MarketOrdersModel>? orders = null;

        // Set before the first await so that a later call for another order overwrites it, and the
        // check near the end of this call then discards its own results.
        _currentBuyOrder = buyOrder;
        vm.Region = buyOrder.Region;
        if (!refreshOnly)
        {
            // Orders with a non-null State are not part of the live regional market, so the
            // selected order is appended to let it appear next to its competitors.
            orders = b.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Buy);
            if (buyOrder.State != null)
                orders.Add(buyOrder);

            vm.AllBuyOrders = orders;
            // A region-wide record (type id 0) and a per-type record are both kept; the newer time
            // is shown. For example, a region-wide sync at 10:00 and a type sync at 10:05 show
            // 10:05.
            LastUpdatedModel northernMarketLastUpdated = b.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, 0);
            LastUpdatedModel northernRegionLastUpdated = b.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, typeId);
            DateTime maxLastModified = northernMarketLastUpdated.LastModified > northernRegionLastUpdated.LastModified ? northernMarketLastUpdated.LastModified : northernRegionLastUpdated.LastModified;
            vm.BuyMarketLastUpdated = maxLastModified;

            vm.TypeName = buyOrder.TypeName;
            Image? typeImage = await b.GetTypeIcon(typeId).ConfigureAwait(false);
            vm.TypeImage = typeImage;

            DateTime now = DateTime.UtcNow;
            // The four windows count back from one UtcNow snapshot, so 24h, 7 days, 30 days and 90
            // days all share the same end point.
            long volumePast24h = b.GetOwnerTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-1));
            long volumePast7days = b.GetOwnerTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-7));
            long volumePast30days = b.GetOwnerTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-30));
            long volumePast90days = b.GetOwnerTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-90));
            vm.VolumePast24h = volumePast24h;
            vm.VolumePast7days = volumePast7days;
            vm.VolumePast30days = volumePast30days;
            vm.VolumePast90days = volumePast90days;

            var totalStock = b.GetAssetStockLevel(typeId, CurrentCorporationId);
            vm.TotalStock = totalStock;

            double avgBuyPricePast30days = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, true, now.AddDays(-30));
            double avgSellPricePast30days = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, false, now.AddDays(-30));
            // On the buy side the unit profit is plain sell average minus buy average, with no fee
            // taken off. For example, 100 and 80 give 20; when there is no sell history the profit
            // is 0 instead of minus the buy price.
            double avgUnitProfitPast30days = avgSellPricePast30days == 0 ? 0 : ((avgSellPricePast30days - avgBuyPricePast30days));

            vm.AvgBuyPricePast30days = avgBuyPricePast30days;
            vm.AvgSellPricePast30days = avgSellPricePast30days;
            vm.AvgUnitProfitPast30days = avgUnitProfitPast30days;

            long buyVolume = b.GetCorpTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-30));
            long sellVolume = b.GetCorpTradeVolume(typeId, CurrentCorporationId, false, now.AddDays(-30));
            // Positive means more units were bought than sold over 30 days; for example, 500
            // bought and 300 sold gives +200.
            vm.StockChangePast30days = buyVolume - sellVolume;

            // Return on investment as a fraction: 20 profit on an 80 buy price gives 0.25. A zero
            // buy average makes this double division give infinity or NaN rather than throw.
            vm.AvgRoiPast30days = avgUnitProfitPast30days / avgBuyPricePast30days;
        }

        // The stopwatch covers only the two market update calls, and its elapsed time is reported
        // in the status bar.
        Stopwatch sw = Stopwatch.StartNew();
        AppState.Get.MainViewModel.StatusText = $"Updating market prices for {buyOrder.TypeName} ...";
        await b.UpdateRegionTypeOrders(buyOrder.RegionId, buyOrder.TypeId).ConfigureAwait(false);
        // Structure markets in the region are refreshed as well as the public type orders, using
        // the current user character, so the reload below can include structure orders.
        await b.UpdateRegionStructureOrders(buyOrder.RegionId, CurrentUserCharacter!, false).ConfigureAwait(false);
        sw.Stop();
        AppState.Get.MainViewModel.StatusText = $"Update of market prices for {buyOrder.TypeName} took {sw.ElapsedMilliseconds} ms";

        // After the refresh only the per-type record is read, unlike the max of two records taken
        // on the full path.
        vm.BuyMarketLastUpdated = b.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, typeId).LastModified;
        orders = b.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Buy);
        // An order with a State is appended again; a live order is instead found by OrderId in the
        // fresh data and copied into the model the view holds, and the row is refreshed only when
        // Update reports a change.
        if (buyOrder.State != null)
            orders.Add(buyOrder);
        else
        {
            MarketOrdersModel? newOrder = orders.Find(item => item.OrderId == buyOrder.OrderId);
            if (newOrder != null)
            {
                if (buyOrder.Update(newOrder))
                {
                    vm.BuyOrderRefreshed(buyOrder);
                }
            }
        }

        // The awaits above may have let another selection run; if the current order is no longer
        // this one, the fresh list is not written over the newer panel.
        if (_currentBuyOrder != buyOrder)
            return;
        vm.AllBuyOrders = orders;
        foreach (MarketOrdersModel order in vm.AllBuyOrders)
        {
            // Locations are resolved one order at a time, and each row is refreshed as soon as its
            // name is known instead of after the whole loop.
            if (order.Location == null)
            {
                LocationModel loc = await AppState.Get.Business.ResolveLocation(order.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                order.Location = loc.Name;
                vm.MarketBuyOrderRefreshed(order);
            }
        }
    }

    /// <summary>
    /// Builds the profit list and the comparison list for a regional order picked in the buy panel,
    /// then recomputes market statistics when either list was rebuilt.
    /// </summary>
    internal async Task BuyMarketOrderSelected(MarketOrdersModel? buyOrder)
    {
        await Task.Delay(1).ConfigureAwait(false);
        // Clearing the selection drops only the profit list; BuySimilarOrders stays for the next
        // pick.
        if (buyOrder == null)
        {
            MarketOrdersViewModel.BuyProfitOrders = null;
            _selectedBuyMarketOrderId = 0;
            return;
        }
        if (_selectedBuyMarketOrderId == buyOrder.OrderId)
            return;
        _selectedBuyMarketOrderId = buyOrder.OrderId;
        int typeId = buyOrder.TypeId;

        // The target sell price is the clicked buy price plus 1.5 %; for example, 1000 becomes
        // 1015.
        double sellPrice = buyOrder.Price * 1.015;

        BusinessLogic b = AppState.Get.Business;
        MarketOrdersViewModel vm = MarketOrdersViewModel;

        // When a profit list already exists for this type, only its profits are recomputed for the
        // new price, and statistics are not redone unless the comparison list below is rebuilt.
        bool invalidate = vm.BuyProfitOrders == null;

        if (invalidate)
        {
            List<MarketOrdersModel> profitSellOrders = new();
            // Hub price rows come first and the corporation's own sell orders for the type follow,
            // all priced against sellPrice.
            MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, profitSellOrders, sellPrice);

            List<MarketOrdersModel> orders = b.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Sell);
            MarketUtil.SetSellOrderProfits(orders, sellPrice);
            profitSellOrders.AddRange(orders);

            vm.BuyProfitOrders = profitSellOrders;
        }
        else
        {
            MarketUtil.SetSellOrderProfits(vm.BuyProfitOrders, sellPrice);
        }

        if (vm.BuySimilarOrders == null)
        {
            invalidate = true;

            List<MarketOrdersModel> similarSellOrders = [];

            // The reference price falls back in three steps: the panel's 30-day sell average, a
            // fresh 30-day corporation sell average, then the Jita sell price, and NaN when Jita
            // has no price.
            double buyPrice = vm.AvgSellPricePast30days;
            if (buyPrice == 0)
            {
                DateTime now = DateTime.UtcNow;
                buyPrice = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, false, now.AddDays(-30));
            }
            if (buyPrice == 0)
                buyPrice = AppState.Get.Business.GetJitaPricesForType(typeId).JitaSell ?? double.NaN;

            MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, similarSellOrders, buyPrice);

            List<MarketOrdersModel> orders = b.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Buy);
            MarketUtil.SetBuyOrderProfits(orders, buyPrice);
            similarSellOrders.AddRange(orders);

            vm.BuySimilarOrders = similarSellOrders;
        }

        // Statistics run when either list was rebuilt in this call, using the view's current
        // BuyStatisticsRange.
        if (invalidate)
        {
            await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.BuyStatisticsRange, vm.BuyProfitOrders, vm.BuySimilarOrders).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Recomputes statistics for a new range using the lists already built; with no buy order
    /// selected it does nothing and returns a completed task.
    /// </summary>
    internal Task BuyStatisticsRangeChanged()
    {
        if (_currentBuyOrder == null)
            return Task.CompletedTask;
        return MarketOrdersUtil.UpdateMarketStatistics(_currentBuyOrder.TypeId, MarketOrdersViewModel.BuyStatisticsRange, MarketOrdersViewModel.BuyProfitOrders, MarketOrdersViewModel.BuySimilarOrders);
    }

    internal Task OpenInGameMarket(MarketOrdersModel? model)
    {
        // A null model or type id 0 does nothing, so no clipboard write happens and no in-game
        // market opens.
        if (model == null || model.TypeId == 0)
            return Task.CompletedTask;

        // The clipboard helper shared with MarketOrdersPresenter runs before the in-game market is
        // asked to open.
        MarketOrdersPresenter.CopyUndercutAmountToClipboard(model, MarketOrdersViewModel);
        return AppState.Get.Business.OpenInGameMarket(model.TypeId, CurrentUserCharacter);
    }

    /// <summary>
    /// Mirror of BuyOrderSelected for the sell detail panel, with its own Sell-prefixed properties.
    /// Unlike the buy side, _currentSellOrder and SellRegion change only on the full path, so a
    /// refreshOnly call for a different order ends at the check below.
    /// </summary>
    internal async Task SellOrderSelected(MarketOrdersModel? sellOrder, bool refreshOnly = false)
    {
        await Task.Delay(1).ConfigureAwait(false);
        MarketOrdersViewModel vm = MarketOrdersViewModel;

        if (!refreshOnly)
        {
            vm.AllSellOrders = null;
            vm.SellMarketLastUpdated = null;
            vm.SellTypeName = null;
            vm.SellTypeImage = null;
            vm.SellRegion = null;
            vm.SellSimilarOrders = null;
            vm.SellVolumePast24h = 0;
            vm.SellVolumePast7days = 0;
            vm.SellVolumePast30days = 0;
            vm.SellVolumePast90days = 0;
            vm.SellTotalStock = 0;
            vm.SellAvgBuyPricePast30days = 0;
            vm.SellAvgSellPricePast30days = 0;
            vm.SellAvgUnitProfitPast30days = 0;
            vm.SellStockChangePast30days = 0;
            vm.SellAvgRoiPast30days = 0;
            vm.SellProfitOrders = null;
            if (sellOrder == null)
            {
                _currentSellOrder = null;
                return;
            }
        }

        BusinessLogic b = AppState.Get.Business;
        int regionId = sellOrder.RegionId;
        int typeId = sellOrder.TypeId;
        List<MarketOrdersModel>? orders = null;

        if (!refreshOnly)
        {
            _currentSellOrder = sellOrder;
            vm.SellRegion = sellOrder.Region;
            orders = b.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Sell);
            if (sellOrder.State != null)
                orders.Add(sellOrder);

            vm.AllSellOrders = orders;
            LastUpdatedModel northernMarketLastUpdated = b.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, 0);
            LastUpdatedModel northernRegionLastUpdated = b.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, typeId);
            DateTime maxLastModified = northernMarketLastUpdated.LastModified > northernRegionLastUpdated.LastModified ? northernMarketLastUpdated.LastModified : northernRegionLastUpdated.LastModified;
            vm.SellMarketLastUpdated = maxLastModified;

            vm.SellTypeName = sellOrder.TypeName;
            Image? typeImage = await b.GetTypeIcon(sellOrder.TypeId).ConfigureAwait(false);
            vm.SellTypeImage = typeImage;

            DateTime now = DateTime.UtcNow;
            int fromTypeId = sellOrder.TypeId;
            // Trade volumes here are sales (false flag) limited to the sell order's own location,
            // while the buy side counts all owner purchases of the type.
            long volumePast24h = b.GetCorpTradeVolume(fromTypeId, CurrentCorporationId, sellOrder.LocationId, false, now.AddDays(-1));
            long volumePast7days = b.GetCorpTradeVolume(fromTypeId, CurrentCorporationId, sellOrder.LocationId, false, now.AddDays(-7));
            long volumePast30days = b.GetCorpTradeVolume(fromTypeId, CurrentCorporationId, sellOrder.LocationId, false, now.AddDays(-30));
            long volumePast90days = b.GetCorpTradeVolume(fromTypeId, CurrentCorporationId, sellOrder.LocationId, false, now.AddDays(-90));
            vm.SellVolumePast24h = volumePast24h;
            vm.SellVolumePast7days = volumePast7days;
            vm.SellVolumePast30days = volumePast30days;
            vm.SellVolumePast90days = volumePast90days;

            var totalStock = b.GetAssetStockLevel(fromTypeId, CurrentCorporationId);
            vm.SellTotalStock = totalStock;

            double avgBuyPricePast30days = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, true, now.AddDays(-30));
            double avgSellPricePast30days = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, false, now.AddDays(-30));
            // On the sell side 5 % is taken off the sell average before the buy average is
            // subtracted. For example, a sell average of 100 and a buy average of 80 give 95 − 80
            // = 15, and no sales history gives 0.
            double avgUnitProfitPast30days = avgSellPricePast30days == 0
                ? 0
                : (avgSellPricePast30days * 0.95) - avgBuyPricePast30days;

            // A zero buy average is stored as NaN for display, but the ROI below still divides by
            // the raw value: 15 / 80 = 0.1875.
            vm.SellAvgBuyPricePast30days = avgBuyPricePast30days.IfZeroThenNan();
            vm.SellAvgSellPricePast30days = avgSellPricePast30days;
            vm.SellAvgUnitProfitPast30days = avgUnitProfitPast30days;

            long buyVolume = b.GetCorpTradeVolume(typeId, CurrentCorporationId, true, now.AddDays(-30));
            long sellVolume = b.GetCorpTradeVolume(typeId, CurrentCorporationId, false, now.AddDays(-30));
            vm.SellStockChangePast30days = buyVolume - sellVolume;

            vm.SellAvgRoiPast30days = avgUnitProfitPast30days / avgBuyPricePast30days;
        }

        Stopwatch sw = Stopwatch.StartNew();
        AppState.Get.MainViewModel.StatusText = $"Updating market prices for {sellOrder.TypeName} ...";
        await b.UpdateRegionTypeOrders(sellOrder.RegionId, sellOrder.TypeId).ConfigureAwait(false);
        await b.UpdateRegionStructureOrders(sellOrder.RegionId, CurrentUserCharacter!, false).ConfigureAwait(false);
        sw.Stop();
        AppState.Get.MainViewModel.StatusText = $"Update of market prices for {sellOrder.TypeName} took {sw.ElapsedMilliseconds} ms";

        // Same reload as the buy side: orders with a State are appended again, and live orders are
        // refreshed from fresh data by OrderId.
        orders = b.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Sell);
        if (sellOrder.State != null)
            orders.Add(sellOrder);
        else
        {
            MarketOrdersModel? newOrder = orders.Find(item => item.OrderId == sellOrder.OrderId);
            if (newOrder != null)
            {
                if (sellOrder.Update(newOrder))
                {
                    vm.SellOrderRefreshed(sellOrder);
                }
            }
        }

        // Compared with _currentSellOrder, which a refreshOnly call does not set, so a refresh
        // only writes the list when it is for the order already shown.
        if (_currentSellOrder != sellOrder)
            return;
        vm.AllSellOrders = orders;
        foreach (MarketOrdersModel order in vm.AllSellOrders)
        {
            if (order.Location == null)
            {
                LocationModel loc = await AppState.Get.Business.ResolveLocation(order.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                order.Location = loc.Name;
                vm.MarketSellOrderRefreshed(order);
            }
        }
    }

    /// <summary>
    /// Sell-panel counterpart of BuyMarketOrderSelected: builds the buy-side profit list and the
    /// sell-side comparison list for a clicked regional sell order.
    /// </summary>
    internal async Task SellMarketOrderSelected(MarketOrdersModel? sellOrder)
    {
        await Task.Delay(1).ConfigureAwait(false);
        BusinessLogic b = AppState.Get.Business;
        MarketOrdersViewModel vm = MarketOrdersViewModel;
        if (sellOrder == null)
        {
            vm.SellProfitOrders = null;
            _selectedSellMarketOrderId = 0;
            return;
        }
        if (_selectedSellMarketOrderId == sellOrder.OrderId)
            return;
        _selectedSellMarketOrderId = sellOrder.OrderId;
        int typeId = sellOrder.TypeId;

        // The reference buy price is the clicked sell price less 5 %; for example, 1000 becomes
        // 950.
        double buyPrice = sellOrder.Price * 0.95;

        bool invalidate = vm.SellProfitOrders == null;

        if (invalidate)
        {
            List<MarketOrdersModel> profitBuyOrders = [];
            // Silver and Gold editions list buyback prices with profits against the 30-day buy
            // average. Other editions list hub buy prices instead.
            if (AppState.Get.IsEdition(GalraTecEditions.Silver) || AppState.Get.IsEdition(GalraTecEditions.Gold))
            {
                double sellPrice = vm.SellAvgBuyPricePast30days;
                // NaN is also checked because SellAvgBuyPricePast30days is stored through
                // IfZeroThenNan; a zero result after the fresh lookup is turned into NaN as well.
                if (sellPrice == 0 || double.IsNaN(sellPrice))
                {
                    DateTime now = DateTime.UtcNow;
                    sellPrice = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, true, now.AddDays(-30));
                }
                if (sellPrice == 0)
                    sellPrice = double.NaN;

                MarketUtil.AddIvyBuybackBuyPricesWithProfits(typeId, sellPrice, profitBuyOrders, buyPrice);
            }
            else
            {
                MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, profitBuyOrders, buyPrice);
            }

            List<MarketOrdersModel> orders = b.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Buy);
            MarketUtil.SetBuyOrderProfits(orders, buyPrice);
            profitBuyOrders.AddRange(orders);

            vm.SellProfitOrders = profitBuyOrders;
        }
        else
        {
            MarketUtil.SetBuyOrderProfits(vm.SellProfitOrders, buyPrice);
        }

        if (vm.SellSimilarOrders == null)
        {
            invalidate = true;

            List<MarketOrdersModel> similarBuyOrders = [];

            // Fallback chain for the comparison price: panel buy average, fresh 30-day corporation
            // buy average, Jita buy price, then NaN.
            double sellPrice = vm.SellAvgBuyPricePast30days;
            if (sellPrice == 0 || double.IsNaN(sellPrice))
            {
                DateTime now = DateTime.UtcNow;
                sellPrice = b.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, true, now.AddDays(-30));
            }
            if (sellPrice == 0 || double.IsNaN(sellPrice))
                sellPrice = AppState.Get.Business.GetJitaPricesForType(typeId).JitaBuy ?? double.NaN;

            MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, similarBuyOrders, sellPrice);

            List<MarketOrdersModel> orders = b.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Sell);
            MarketUtil.SetSellOrderProfits(orders, sellPrice);
            similarBuyOrders.AddRange(orders);


            vm.SellSimilarOrders = similarBuyOrders;
        }

        if (invalidate)
        {
            // The two lists are passed in the opposite order from the buy side: the comparison
            // list first, then the profit list.
            await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.SellStatisticsRange, vm.SellSimilarOrders, vm.SellProfitOrders).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Re-runs sell statistics for the new range with the existing lists; nothing happens when no
    /// sell order is shown.
    /// </summary>
    internal Task SellStatisticsRangeChanged()
    {
        if (_currentSellOrder == null)
            return Task.CompletedTask;
        return MarketOrdersUtil.UpdateMarketStatistics(_currentSellOrder.TypeId, MarketOrdersViewModel.SellStatisticsRange, MarketOrdersViewModel.SellSimilarOrders, MarketOrdersViewModel.SellProfitOrders);
    }

    /// <summary>
    /// Only the regional list and its timestamp are cleared for a null order; the rest of the
    /// detail panel stays as it is.
    /// </summary>
    internal Task UpdateBuyRegionalMarket(MarketOrdersModel? buyOrder)
    {
        if (buyOrder == null)
        {
            MarketOrdersViewModel.AllBuyOrders = null;
            MarketOrdersViewModel.BuyMarketLastUpdated = null;
            return Task.CompletedTask;
        }
        // Reuses BuyOrderSelected in refreshOnly mode, so just the market refresh and list reload
        // run.
        return BuyOrderSelected(buyOrder, true);
    }

    internal async Task UpdateSellRegionalMarket(MarketOrdersModel? sellOrder)
    {
        if (sellOrder == null)
        {
            MarketOrdersViewModel.AllSellOrders = null;
            MarketOrdersViewModel.SellMarketLastUpdated = null;
            return;
        }

        // Goes through SellOrderSelected's refreshOnly path, which skips resetting statistics and
        // the initial list.
        await SellOrderSelected(sellOrder, true);
    }

    /// <summary>
    /// Full reload for one corporation. It clears both summary and detail state, reads active
    /// orders, attaches hub prices, sums totals per side, splits historic orders by side and
    /// finally resolves missing names.
    /// </summary>
    private async Task LoadOrders(int corpId)
    {
        // Returns control to the caller before the many property writes below begin.
        await Task.Delay(1).ConfigureAwait(false);

        MarketOrdersViewModel vm = MarketOrdersViewModel;

        string corpName = CurrentCharacterItem.Corporation;
        vm.EmptyHistoryListMessage = $"loading historic orders for {corpName}...";
        vm.EmptyBuyListMessage = $"loading BUY orders for {corpName}...";
        vm.EmptySellListMessage = $"loading SELL orders for {corpName}...";

        vm.BuyOrders = null;
        vm.SellOrders = null;
        vm.TotalBuyOrders = 0;
        vm.TotalSellOrders = 0;
        vm.TotalBuyVolume = 0;
        vm.RemainBuyVolume = 0;
        vm.TotalBuyAmount = 0;
        vm.RemainBuyAmount = 0;
        vm.TotalEscrow = 0;
        vm.TotalSellVolume = 0;
        vm.RemainSellVolume = 0;
        vm.TotalSellAmount = 0;
        vm.RemainSellAmount = 0;
        vm.HistoricBuyOrders = null;
        vm.HistoricSellOrders = null;
        vm.LastUpdated = null;
        vm.EsiExpires = null;
        vm.AllBuyOrders = null;
        vm.BuyMarketLastUpdated = null;
        vm.TypeName = null;
        vm.TypeImage = null;
        vm.Region = null;
        vm.BuySimilarOrders = null;
        vm.VolumePast24h = 0;
        vm.VolumePast7days = 0;
        vm.VolumePast30days = 0;
        vm.VolumePast90days = 0;
        vm.TotalStock = 0;
        vm.AvgBuyPricePast30days = 0;
        vm.AvgUnitProfitPast30days = 0;
        vm.StockChangePast30days = 0;
        vm.AvgRoiPast30days = 0;
        vm.AllSellOrders = null;
        vm.SellMarketLastUpdated = null;
        vm.SellTypeName = null;
        vm.SellTypeImage = null;
        vm.SellRegion = null;
        vm.SellSimilarOrders = null;
        vm.SellVolumePast24h = 0;
        vm.SellVolumePast7days = 0;
        vm.SellVolumePast30days = 0;
        vm.SellVolumePast90days = 0;
        vm.SellTotalStock = 0;

        BusinessLogic b = AppState.Get.Business;
        List<MarketOrdersModel> orders = b.GetCorpOrders(corpId);


        // Hub prices are fetched only when there is at least one order, so an empty corporation
        // makes no lookup and the loop below never runs.
        Dictionary<int, HubPriceModel>? hubPrices = orders.Count > 0 ? b.GetHubPricesForCorpOrders(corpId): null;

        foreach (MarketOrdersModel order in orders)
        {
            // Each order is looked up by its TypeId in the map built for this corporation's
            // orders.
            HubPriceModel lazyHubPrices = hubPrices![order.TypeId];

            order.HubPrices = lazyHubPrices;
        }

        double totalBuyAmount = 0;
        double remainBuyAmount = 0;
        double escrow = 0;
        long totalBuyVolume = 0;
        long remainBuyVolume = 0;
        double totalSellAmount = 0;
        double remainSellAmount = 0;
        long totalSellVolume = 0;
        long remainSellVolume = 0;

        // Keyed by OrderId; Dictionary.Add throws an ArgumentException if the same order id
        // appears twice in the result.
        Dictionary<long, MarketOrdersModel> buyOrders = [];
        Dictionary<long, MarketOrdersModel> sellOrders = [];
        foreach (MarketOrdersModel order in orders)
        {
            if (order.IsBuyOrder)
            {
                buyOrders.Add(order.OrderId, order);
                totalBuyVolume += order.VolumeTotal;
                remainBuyVolume += order.VolumeRemain;
                // Amounts are volume times unit price. For example, 10 units at 5.5 add 55 to the
                // total, and with 4 units left they add 22 to the remaining amount.
                totalBuyAmount += (order.VolumeTotal * order.Price);
                remainBuyAmount += (order.VolumeRemain * order.Price);
                // Only buy orders carry escrow; a null escrow counts as 0.
                escrow += order.Escrow ?? 0;
            }
            else
            {
                sellOrders.Add(order.OrderId, order);
                totalSellVolume += order.VolumeTotal;
                remainSellVolume += order.VolumeRemain;
                totalSellAmount += (order.VolumeTotal * order.Price);
                remainSellAmount += (order.VolumeRemain * order.Price);
            }
        }

        vm.BuyOrders = buyOrders.Values.ToList();
        vm.SellOrders = sellOrders.Values.ToList();
        vm.TotalBuyOrders = buyOrders.Count;
        vm.TotalSellOrders = sellOrders.Count;
        vm.TotalBuyVolume = totalBuyVolume;
        vm.RemainBuyVolume = remainBuyVolume;
        vm.TotalBuyAmount = totalBuyAmount;
        vm.RemainBuyAmount = remainBuyAmount;
        vm.TotalEscrow = escrow;
        vm.TotalSellVolume = totalSellVolume;
        vm.RemainSellVolume = remainSellVolume;
        vm.TotalSellAmount = totalSellAmount;
        vm.RemainSellAmount = remainSellAmount;
        // Type id 0 selects the corporation-wide orders record, whose modified and expiry times
        // feed the header.
        LastUpdatedModel lastUpdated = b.GetLastModifiedRecord(SyncGroup.CorporationOrders, corpId, 0);
        vm.LastUpdated = lastUpdated.LastModified;
        vm.EsiExpires = lastUpdated.Expires;

        vm.SellMarketLastUpdated = null;
        vm.BuyMarketLastUpdated = null;

        // Historic orders are kept apart and only joined into the visible lists when expired
        // orders are shown.
        orders = AppState.Get.Business.GetCorpHistoricOrders(corpId);
        List<MarketOrdersModel> buys = [];
        List<MarketOrdersModel> sells = [];

        foreach (MarketOrdersModel order in orders)
        {
            if (order.IsBuyOrder)
            {
                buys.Add(order);
            }
            else
            {
                sells.Add(order);
            }
        }
        vm.HistoricBuyOrders = buys;
        vm.HistoricSellOrders = sells;
        // The "no … found" messages replace the loading texts only after every list has been
        // assigned, so an empty result shows the final text.
        vm.EmptyHistoryListMessage = "no historic orders found";
        vm.EmptyBuyListMessage = "no BUY orders found";
        vm.EmptySellListMessage = "no SELL orders found";


        // Names are resolved after the lists are visible, sell rows first, and each row is
        // refreshed as it completes.
        List<MarketOrdersModel>? sellOrders2 = vm.SellOrders;
        if (sellOrders2 == null)
            return;
        await ResolveMissingNames(sellOrders2, vm.SellOrderRefreshed).ConfigureAwait(false);


        List<MarketOrdersModel>? buyOrders2 = vm.BuyOrders;
        if (buyOrders2 == null)
            return;
        await ResolveMissingNames(buyOrders2, vm.BuyOrderRefreshed).ConfigureAwait(false);
    }

    /// <summary>
    /// Scores every active order in the two visible lists for risk: 1 for "Expires Soon" when fewer
    /// than 10 days remain, 3 for "Outbid". Warnings are joined with " - ".
    /// </summary>
    internal async Task AnalyzeOrders()
    {
        await Task.Delay(1).ConfigureAwait(false);
        foreach (MarketOrdersModel item in MarketOrdersViewModel.BuyOrders)
        {
            // Records whether the order had no risk before the reset, so a row is refreshed when
            // an old warning must be cleared or a new one shown, and left alone when it stays
            // clean.
            bool oldFound = item.RiskLevel == 0;

            item.Warnings = null;
            item.RiskLevel = 0;
            // Warnings and risk are reset for every row, but only rows whose State is null (active
            // orders) are scored and refreshed.
            if (item.State is null)
            {
                int typeRisk = 0;
                StringBuilder warning = new ();
                if (item.ExpiresIn < TimeSpan.FromDays(10))
                {
                    if (warning.Length > 0)
                        warning.Append(" - ");
                    warning.Append("Expires Soon");
                    typeRisk = Math.Max(typeRisk, 1);
                }

                List<MarketOrdersModel> regionMarketOrders = AppState.Get.Business.GetRegionMarketOrdersForType(item.RegionId, item.TypeId, OrderType.Buy);
                List<MarketOrdersModel> competitiveOrders = [];

                Dictionary<long, RangeEnum> maxRange = [];

                foreach (MarketOrdersModel marketOrders in regionMarketOrders)
                {
                    // A buy order from another issuer at an equal or higher price competes. Those
                    // issued at the same time or later are kept as competitors, and earlier ones
                    // record the widest range seen per location.
                    if (item.IssuedBy != marketOrders.IssuedBy && item.Price <= marketOrders.Price)
                    {
                        if (item.Issued <= marketOrders.Issued)
                        {
                            competitiveOrders.Add(marketOrders);
                        }
                        else
                        {
                            if (!maxRange.TryGetValue(marketOrders.LocationId, out RangeEnum range))
                                maxRange.Add(marketOrders.LocationId, marketOrders.Range);
                            else if (range < marketOrders.Range)
                                maxRange[marketOrders.LocationId] = marketOrders.Range;
                        }
                    }
                }
                foreach (MarketOrdersModel marketOrders in competitiveOrders)
                {
                    // A competitor triggers "Outbid" when its location has no earlier competing
                    // order or its range is wider than the widest earlier one. For example, an
                    // earlier order with range 2 at station S covers a later one with range 2 but
                    // not one with range 5.
                    if (!maxRange.TryGetValue(marketOrders.LocationId, out RangeEnum range)
                        ||
                        marketOrders.Range > range)
                    {
                        if (warning.Length > 0)
                            warning.Append(" - ");
                        warning.Append("Outbid");
                        typeRisk = Math.Max(typeRisk, 3);
                        break;
                    }
                }
                // With oldFound true and no risk found, nothing changes in the view, so the row
                // refresh is skipped.
                if (!oldFound || typeRisk > 0)
                {
                    item.Warnings = warning.Length > 0 ? warning.ToString() : null;
                    item.RiskLevel = typeRisk;
                    MarketOrdersViewModel.BuyOrderRefreshed(item);
                }
            }
        }

        foreach (MarketOrdersModel item in MarketOrdersViewModel.SellOrders)
        {
            bool oldFound = item.RiskLevel == 0;

            item.Warnings = null;
            item.RiskLevel = 0;
            if (item.State is null)
            {
                int typeRisk = 0;
                StringBuilder warning = new ();
                if (item.ExpiresIn < TimeSpan.FromDays(10))
                {
                    warning.Append("Expires Soon");
                    typeRisk = Math.Max(typeRisk, 1);
                }

                List<MarketOrdersModel> regionMarketOrders = AppState.Get.Business.GetRegionMarketOrdersForType(item.RegionId, item.TypeId, OrderType.Sell);
                // GlobalMatching compares against the whole region; the other mode only counts
                // orders at the same location.
                if (MarketUtil.GlobalMatching)
                {
                    MarketOrdersModel? reference = item;
                    bool invalidated = false;
                    foreach (MarketOrdersModel marketOrders in regionMarketOrders)
                    {
                        // Another issuer's later order priced below the reference counts. The
                        // reference starts as this order and moves to each cheaper later order at
                        // the same location, so following orders are compared with that lower
                        // price; the result depends on list order.
                        if (item.IssuedBy != marketOrders.IssuedBy && item.Issued < marketOrders.Issued && reference.Price > marketOrders.Price)
                        {
                            invalidated = true;
                            if (item.LocationId == marketOrders.LocationId)
                            {
                                reference = marketOrders;
                            }
                        }
                    }
                    if (invalidated)
                    {
                        if (warning.Length > 0)
                            warning.Append(" - ");
                        warning.Append("Outbid");
                        // If the reference never moved, every lower later order was at another
                        // location. For example, own 100 at A and another seller's 95 at C give
                        // "Outbid from other location".
                        if (reference == item)
                        {
                            warning.Append(" from other location");
                        }
                        typeRisk = Math.Max(typeRisk, 3);
                    }
                }
                else
                {
                    foreach (MarketOrdersModel marketOrders in regionMarketOrders)
                    {
                        // Same location, a price at or below this order's, issued at the same time
                        // or later and by another issuer; the first match is enough, so the loop
                        // breaks.
                        if (item.LocationId == marketOrders.LocationId && item.Price >= marketOrders.Price && item.Issued <= marketOrders.Issued
                            && item.IssuedBy != marketOrders.IssuedBy)
                        {
                            if (warning.Length > 0)
                                warning.Append(" - ");
                            warning.Append("Outbid");
                            typeRisk = Math.Max(typeRisk, 3);
                            break;
                        }
                    }
                }
                if (!oldFound || typeRisk > 0)
                {
                    item.Warnings = warning.Length > 0 ? warning.ToString() : null;
                    item.RiskLevel = typeRisk;
                    MarketOrdersViewModel.SellOrderRefreshed(item);
                }
            }
        }
    }

    /// <summary>
    /// Fills any missing location, type name and issuer name on each order, one await at a time,
    /// and calls refreshDelegate at most once per order when at least one field was set.
    /// </summary>
    private async Task ResolveMissingNames(List<MarketOrdersModel> orders, Action<MarketOrdersModel> refreshDelegate)
    {
        BusinessLogic b = AppState.Get.Business;
        foreach (MarketOrdersModel order in orders)
        {
            bool refreshRequired = false;
            if (order.Location == null)
            {
                LocationModel loc = await b.ResolveLocation(order.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                order.Location = loc.Name;
                refreshRequired = true;
            }
            if (order.TypeName == null)
            {
                ItemType? type = await b.GetItemType(order.TypeId).ConfigureAwait(false);
                // When the type lookup returns null, the label includes the numeric type id so the
                // row still shows which type it is.
                order.TypeName = type == null ? $"uknown item type ({order.TypeId})" : type.Name;
                refreshRequired = true;
            }
            if (order.IssuedByName == null)
            {
                order.IssuedByName = await b.GetNameAsync(order.IssuedBy!.Value).ConfigureAwait(false);
                refreshRequired = true;
            }
            if (refreshRequired)
            {
                refreshDelegate(order);
            }
        }
    }
}
