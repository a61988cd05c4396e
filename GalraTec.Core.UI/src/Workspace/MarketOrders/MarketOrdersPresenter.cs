/*
 * Loads a character's active and historic buy and sell orders into MarketOrdersViewModel, totals
 * them, and fills in missing location, type and issuer names afterwards. Picking one of those
 * orders clears and refills a detail panel for its side, first from stored data and again after
 * updating that region's market for the type. Picking an order in the resulting regional list
 * builds profit and comparison lists plus statistics. AnalyzeOrders flags expiring and outbid
 * orders, and CopyUndercutAmountToClipboard prices an undercut. Buy and sell sides mirror each
 * other with separate fields, and the market-order handlers rely on lists that the order-selected
 * handlers reset.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.MarketOrders
{
    /// <summary>
    /// Owns MarketOrdersViewModel and writes every result into it. Most async methods begin with
    /// Task.Delay(1).ConfigureAwait(false), so their view model setters run on thread-pool threads
    /// rather than the caller's context.
    /// </summary>
    class MarketOrdersPresenter : PresenterBase
    {
        /// <summary>
        /// The presenter uses one view model instance for its whole lifetime. The methods below
        /// only replace its properties, never the instance, so the event subscriptions made in the
        /// constructor stay attached.
        /// </summary>
        public MarketOrdersViewModel MarketOrdersViewModel { get; } = new();

        /// <summary>
        /// Holds my buy orders from the last LoadOrders, keyed by OrderId, and is cleared and
        /// refilled on every load. Add throws on a repeated OrderId, so each id may appear at most
        /// once in the loaded list.
        /// </summary>
        private Dictionary<long, MarketOrdersModel> _buyOrderDict = [];
        /// <summary>
        /// The buy order whose detail panel is currently shown. BuyOrderSelected compares against
        /// it after its awaits to drop results for an order the user has since left, and
        /// BuyStatisticsRangeChanged does nothing while it is null.
        /// </summary>
        private MarketOrdersModel _currentBuyOrder;
        /// <summary>
        /// OrderId of the regional buy order last passed to BuyMarketOrderSelected, with 0 meaning
        /// none. It lets a repeated pick of the same order return early, and only a null pick
        /// resets it.
        /// </summary>
        private long _selectedBuyMarketOrderId = 0;

        /// <summary>
        /// Sell-side counterparts of the three buy fields above. LoadOrders, SellOrderSelected,
        /// SellMarketOrderSelected and SellStatisticsRangeChanged use them the same way.
        /// </summary>
        private Dictionary<long, MarketOrdersModel> _sellOrderDict = [];
        private MarketOrdersModel _currentSellOrder;
        private long _selectedSellMarketOrderId = 0;

        public MarketOrdersPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            // The corp toggle reloads from storage because LoadOrders applies that filter while it
            // builds the lists. The expired toggle only reshapes the lists already shown.
            MarketOrdersViewModel.ShowCorpOrdersChanged += MarketOrdersViewModel_ShowCorpOrdersChanged;
            MarketOrdersViewModel.ShowExpiredOrdersChanged += MarketOrdersViewModel_ShowExpiredOrdersChanged;
        }

        /// <summary>
        /// Switching character reloads every list for the new character id. The returned task
        /// completes only after missing location names have been resolved.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return LoadOrders(characterItem.CharacterId);
        }

        /// <summary>
        /// The passed flag is not used. LoadOrders reads vm.ShowMyCorpOrders itself when it filters
        /// the orders.
        /// </summary>
        private async void MarketOrdersViewModel_ShowCorpOrdersChanged(bool showCorpOrders)
        {
            await LoadOrders(CurrentCharacterId).ConfigureAwait(false);
        }

        /// <summary>
        /// Starts ShowExpiredOrders without awaiting it, so this handler returns before the lists
        /// are merged or filtered.
        /// </summary>
        private async void MarketOrdersViewModel_ShowExpiredOrdersChanged(bool obj)
        {
            ShowExpiredOrders();
        }

        /// <summary>
        /// Blanks the summary panel and shows 'updating' placeholders, then asks the business layer
        /// to update the stored orders for the current character, and finally reloads the lists
        /// from storage. The update must finish first so LoadOrders reads the new data.
        /// </summary>
        internal async Task RefreshCharacterOrders()
        {
            string charName = CurrentCharacterItem.Name;
            MarketOrdersViewModel.EmptyHistoryListMessage = $"updating historic orders for {charName}...";
            MarketOrdersViewModel.EmptyBuyListMessage = $"updating BUY orders for {charName}...";
            MarketOrdersViewModel.EmptySellListMessage = $"updating SELL orders for {charName}...";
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
            // Resetting the toggle keeps it in step with the reloaded lists, which LoadOrders
            // builds from active orders only.
            MarketOrdersViewModel.ShowExpiredOrders = false;

            await AppState.Get.Business.UpdateCharacterOrders(CurrentUserCharacter).ConfigureAwait(false);
            await LoadOrders(CurrentCharacterId).ConfigureAwait(false);
        }

        /// <summary>
        /// When the toggle is on, merges the historic lists into the shown lists and then fills in
        /// missing names, sell side first. When it is off, removes every order whose State is
        /// Missing or Expired. Example: a list whose states are null, Expired and null ends as the
        /// two null-state orders.
        /// </summary>
        private async Task ShowExpiredOrders()
        {
            // Yields so the rest of the method continues on a thread-pool thread and the event
            // handler that started it is not held up.
            await Task.Delay(1).ConfigureAwait(false);

            MarketOrdersViewModel vm = MarketOrdersViewModel;

            if (MarketOrdersViewModel.ShowExpiredOrders)
            {
                MarketOrdersViewModel.BuyOrders = UtilityFunctions.Merge(MarketOrdersViewModel.BuyOrders, MarketOrdersViewModel.HistoricBuyOrders);
                MarketOrdersViewModel.SellOrders = UtilityFunctions.Merge(MarketOrdersViewModel.SellOrders, MarketOrdersViewModel.HistoricSellOrders);

                // A null sell list ends the method here, so buy names are then left unresolved as
                // well.
                if (vm.SellOrders is not { } sellOrders)
                {
                    return;
                }
                await ResolveMissingNames(sellOrders, vm.SellOrderRefreshed).ConfigureAwait(false);

                if (vm.BuyOrders is not { } buyOrders)
                {
                    return;
                }
                await ResolveMissingNames(buyOrders, vm.BuyOrderRefreshed).ConfigureAwait(false);
            }
            else
            {
                if (MarketOrdersViewModel.BuyOrders is {} buyOrders)
                {
                    // Removes from a copy while iterating the original, because removing from the
                    // list being enumerated would make its enumerator throw.
                    List<MarketOrdersModel> l = buyOrders.ToList();
                    foreach (MarketOrdersModel item in buyOrders)
                    {
                        if (item.State is OrderState.Missing || item.State is OrderState.Expired)
                        {
                            l.Remove(item);
                        }
                    }
                    MarketOrdersViewModel.BuyOrders = l;
                }

                var sellOrders = MarketOrdersViewModel.SellOrders;
                if (sellOrders != null)
                {
                    List<MarketOrdersModel> l = [.. sellOrders];
                    foreach (MarketOrdersModel item in sellOrders)
                    {
                        if (item.State == OrderState.Missing || item.State == OrderState.Expired)
                        {
                            l.Remove(item);
                        }
                    }
                    MarketOrdersViewModel.SellOrders = l;
                }
            }
        }

        /// <summary>
        /// Fills in whichever of Location, TypeName and IssuedByName are still null, awaiting one
        /// lookup at a time. It calls refreshDelegate once for each order that received at least
        /// one name, so untouched orders raise no refresh.
        /// </summary>
        private async Task ResolveMissingNames(List<MarketOrdersModel> orders, Action<MarketOrdersModel> refreshDelegate)
        {
            BusinessLogic logic = AppState.Get.Business;
            foreach (MarketOrdersModel order in orders)
            {
                bool resolved = false;
                if(order.Location is null)
                {
                    LocationModel location = await logic.ResolveLocation(order.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                    order.Location = location.Name;
                    resolved = true;
                }
                if (order.TypeName is null)
                {
                    ItemType itemType = await logic.GetItemType(order.TypeId).ConfigureAwait(false);
                    // An unknown type id still yields a text that includes the id, so TypeName is
                    // no longer null and later passes skip this lookup.
                    order.TypeName = itemType is null ? $"uknown item type ({order.TypeId})" : itemType.Name;
                    resolved = true;
                }
                if (order.IssuedByName is null)
                {
                    // IssuedBy.Value throws when IssuedBy is null, so every order that reaches
                    // this branch must carry an issuer id.
                    order.IssuedByName = await logic.GetNameAsync(order.IssuedBy.Value).ConfigureAwait(false);
                    resolved = true;
                }
                if(resolved)
                {
                    refreshDelegate(order);
                }
            }
        }

        /// <summary>
        /// Shows the detail panel for one of my buy orders in two phases. Unless refreshOnly is
        /// set, it clears the panel and fills it from stored data: regional orders, last update
        /// time, icon, my trade volumes, stock, 30-day averages and ROI. It then always updates
        /// that region's market for the type, re-reads the orders, syncs buyOrder with its stored
        /// copy and fills in missing locations. With refreshOnly the panel keeps its values, and
        /// buyOrder must not be null.
        /// </summary>
        internal async Task BuyOrderSelected(MarketOrdersModel buyOrder, bool refreshOnly = false)
        {
            await Task.Delay(1).ConfigureAwait(false);

            MarketOrdersViewModel vm = MarketOrdersViewModel;

            if (!refreshOnly)
            {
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
                vm.AvgSellPricePast30days = 0;
                vm.AvgUnitProfitPast30days = 0;
                vm.StockChangePast30days = 0;
                vm.AvgRoiPast30days = 0;
                // Nulling BuyProfitOrders and BuySimilarOrders here makes the next
                // BuyMarketOrderSelected rebuild both lists for the new type.
                vm.BuyProfitOrders = null;

                // A null selection ends right after the reset with no current order, which also
                // turns BuyStatisticsRangeChanged into a no-op.
                if (buyOrder == null)
                {
                    _currentBuyOrder = null;
                    return;
                }
            }

            BusinessLogic logic = AppState.Get.Business;
            int regionId = buyOrder.RegionId;
            int typeId = buyOrder.TypeId;

            List<MarketOrdersModel>? regionOrders = null;

            if (!refreshOnly)
            {
                _currentBuyOrder = buyOrder;
                vm.Region = buyOrder.Region;

                // Reads the stored regional buy orders for this type before any network update, so
                // the list can show at once.
                regionOrders = logic.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Buy);
                if (buyOrder.State is not null)
                {
                    // buy order doesn't exist in db; add it.
                    regionOrders.Add(buyOrder);
                }
                vm.AllBuyOrders = regionOrders;

                var last = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, 0);
                var lastUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, typeId);
                // Uses the later of the region-wide record (type id 0) and the type's own record.
                // Example: a region record at 10:00 and a type record at 10:05 give 10:05.
                var lastModified = last.LastModified > lastUpdated.LastModified ? last.LastModified : lastUpdated.LastModified;

                vm.BuyMarketLastUpdated = lastModified;

                vm.TypeName = buyOrder.TypeName;
                Image img = await logic.GetTypeIcon(typeId).ConfigureAwait(false);
                vm.TypeImage = img;

                DateTime utcNow = DateTime.UtcNow;
                // These are my own traded volumes for this type over four windows ending now. This
                // side passes true where SellOrderSelected passes false for the same windows.
                long volumePast24h = logic.GetOwnerTradeVolume(typeId, CurrentCharacterId, true, utcNow.AddDays(-1));
                long volumePast7days = logic.GetOwnerTradeVolume(typeId, CurrentCharacterId, true, utcNow.AddDays(-7));
                long volumePast30days = logic.GetOwnerTradeVolume(typeId, CurrentCharacterId, true, utcNow.AddDays(-30));
                long volumePast90days = logic.GetOwnerTradeVolume(typeId, CurrentCharacterId, true, utcNow.AddDays(-90));
                vm.VolumePast24h = volumePast24h;
                vm.VolumePast7days = volumePast7days;
                vm.VolumePast30days = volumePast30days;
                vm.VolumePast90days = volumePast90days;

                long stock = logic.GetAssetStock(typeId);
                vm.TotalStock = stock;

                double avgPriceBuy = logic.GetAvgUnitPrice(typeId, true, utcNow.AddDays(-30));
                double avgPriceSell = logic.GetAvgUnitPrice(typeId, false, utcNow.AddDays(-30));
                // Profit stays 0 when there is no average sell price. Example: an average buy of
                // 80 and an average sell of 100 give a unit profit of 20 and an ROI of 0.25.
                var profit = avgPriceSell == 0 ? 0 : avgPriceSell - avgPriceBuy;
                vm.AvgBuyPricePast30days = avgPriceBuy;
                vm.AvgSellPricePast30days = avgPriceSell;
                vm.AvgUnitProfitPast30days = profit;

                long tradeBuy = logic.GetTradeVolume(typeId, true, utcNow.AddDays(-30));
                long tradeSell = logic.GetTradeVolume(typeId, false, utcNow.AddDays(-30));
                // The result is tradeBuy minus tradeSell over 30 days. Example: 500 and 300 give
                // 200, and a larger second value gives a negative change.
                vm.StockChangePast30days = tradeBuy - tradeSell;

                // This is plain double division. An average buy price of 0 gives NaN when profit
                // is 0 and an infinity otherwise, and that value is stored as is.
                vm.AvgRoiPast30days = profit / avgPriceBuy;
            }

            // Runs in both modes. The status bar reports the elapsed time of the two awaited
            // market updates, first the type's region orders and then the region's structure
            // orders.
            UserCharacter uc = CurrentUserCharacter;
            Stopwatch sw = Stopwatch.StartNew();
            AppState.Get.MainViewModel.StatusText = "Updating market prices for " + buyOrder.TypeName + " ...";
            await logic.UpdateRegionTypeOrders(buyOrder.RegionId, buyOrder.TypeId).ConfigureAwait(false);
            await logic.UpdateRegionStructureOrders(buyOrder.RegionId, uc, false).ConfigureAwait(false);
            sw.Stop();
            AppState.Get.MainViewModel.StatusText = $"Update of market prices for {buyOrder.TypeName} took {sw.ElapsedMilliseconds} ms";

            // After the update only the type's own record is read, unlike the first phase, which
            // also considered the region-wide record.
            vm.BuyMarketLastUpdated = logic.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, typeId).LastModified;

            // Re-reads the stored orders so the list reflects the update. An order with a non-null
            // State is appended again, as in the first phase.
            regionOrders = logic.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Buy);
            if (buyOrder.State is not null)
            {
                // buy order doesn't exist in db; add it.
                regionOrders.Add(buyOrder);
            }
            else
            {
                // buy order exists in refreshed db; update lokal order based on it
                MarketOrdersModel? refreshedOrder = regionOrders.Find(item => item.OrderId == buyOrder.OrderId);
                // Copies the stored copy's values into the caller's instance instead of swapping
                // it, so _currentBuyOrder and other references keep pointing at the same object.
                if (refreshedOrder is not null && buyOrder.Update(refreshedOrder))
                {
                    vm.BuyOrderRefreshed(buyOrder);
                }
            }

            // The awaits above can interleave with a newer selection. If _currentBuyOrder now
            // points at another order, the fresh list is not shown. A refreshOnly call for an
            // order that is not current also stops here, after BuyMarketLastUpdated has already
            // been set.
            if (_currentBuyOrder != buyOrder)
            {
                return;
            }

            vm.AllBuyOrders = regionOrders;

            // Missing location names are resolved one by one after the list is shown, and each
            // change is reported through MarketBuyOrderRefreshed.
            foreach (var order in vm.AllBuyOrders)
            {
                if (order.Location is null)
                {
                    var res = await AppState.Get.Business.ResolveLocation(order.LocationId, uc).ConfigureAwait(false);
                    order.Location = res.Name;
                    vm.MarketBuyOrderRefreshed(order);
                }
            }
        }

        /// <summary>
        /// Runs when an order in the regional buy list is picked. It prices that order with the
        /// character's tax factor for the order's location. When null, it builds BuyProfitOrders
        /// (hub rows, optional school and starter-station rows, plus my sell orders of the type)
        /// and BuySimilarOrders (hub buy rows plus my buy orders). Statistics are recomputed only
        /// when one of the two lists was built.
        /// </summary>
        internal async Task BuyMarketOrderSelected(MarketOrdersModel buyOrder)
        {
            await Task.Delay(1).ConfigureAwait(false);

            MarketOrdersViewModel vm = MarketOrdersViewModel;
            if (buyOrder is null)
            {
                vm.BuyProfitOrders = null;
                _selectedBuyMarketOrderId = 0;
                return;
            }

            // Picking the same order again does nothing. This also holds when it is re-picked
            // after a new BuyOrderSelected, since that method does not reset the id.
            if (_selectedBuyMarketOrderId == buyOrder.OrderId)
            {
                return;
            }

            _selectedBuyMarketOrderId = buyOrder.OrderId;
            int typeId = buyOrder.TypeId;

            // Example: a price of 100 and a factor of 0.98 give 98, the value passed to every
            // profit helper below.
            double selling = buyOrder.Price * TaxService.GetBuyingWithBuyOrderFactor(CurrentCharacterId, buyOrder.LocationId);

            BusinessLogic logic = AppState.Get.Business;
            // The profit list is built once per detail panel. Later picks of other regional orders
            // reuse its rows and only recompute their profits against the new price.
            bool update = vm.BuyProfitOrders == null;
            if (update)
            {
                List<MarketOrdersModel> profitOrders = [];
                MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, profitOrders, selling);
                if (vm.ShowSchools) MarketUtil.AddSchools(typeId, profitOrders, selling);
                if (vm.ShowStarterStations) MarketUtil.AddTutorial(typeId, profitOrders, selling);

                List<MarketOrdersModel> sellOrders = logic.GetUserOrdersForType(typeId, OrderType.Sell);
                MarketUtil.SetSellOrderProfits(sellOrders, selling);
                profitOrders.AddRange(sellOrders);

                vm.BuyProfitOrders = profitOrders;
            }
            else
            {
                // incase of a same order with different selling price
                MarketUtil.SetSellOrderProfits(vm.BuyProfitOrders, selling);
            }

            // This list is built only once per panel because its reference price does not depend
            // on the picked order, so later picks leave it alone.
            if (vm.BuySimilarOrders == null)
            {
                update = true;

                List<MarketOrdersModel> similarOrders = [];

                // The reference price falls back in order: the panel's 30-day average sell price,
                // then a fresh 30-day sell average, then JitaSell, and NaN when that is missing
                // too.
                double avgPriceBuy = vm.AvgSellPricePast30days;
                if (avgPriceBuy == 0)
                {
                    DateTime utcNow = DateTime.UtcNow;
                    avgPriceBuy = AppState.Get.Business.GetAvgUnitPrice(typeId, false, utcNow.AddDays(-30));
                }

                if (avgPriceBuy == 0)
                {
                    avgPriceBuy = logic.GetJitaPricesForType(typeId).JitaSell ?? double.NaN;
                }

                MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, similarOrders, avgPriceBuy);

                List<MarketOrdersModel> buyOrders = logic.GetUserOrdersForType(typeId, OrderType.Buy);
                MarketUtil.SetBuyOrderProfits(buyOrders, avgPriceBuy);
                similarOrders.AddRange(buyOrders);

                vm.BuySimilarOrders = similarOrders;
            }

            if (update)
            {
                // The buy side passes the profit list before the similar list.
                // SellMarketOrderSelected and SellStatisticsRangeChanged pass their lists the
                // other way round.
                await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.BuyStatisticsRange, vm.BuyProfitOrders, vm.BuySimilarOrders).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Recomputes statistics for the shown buy type using the current range and the existing
        /// lists. With no current order it returns a completed task.
        /// </summary>
        internal Task BuyStatisticsRangeChanged()
        {
            if (_currentBuyOrder == null)
            {
                return Task.CompletedTask;
            }

            return MarketOrdersUtil.UpdateMarketStatistics(_currentBuyOrder.TypeId, MarketOrdersViewModel.BuyStatisticsRange, MarketOrdersViewModel.BuyProfitOrders, MarketOrdersViewModel.BuySimilarOrders);
        }

        /// <summary>
        /// Ignores a null order or a TypeId of 0. The undercut price is copied on the caller's
        /// thread before the request to open the market starts.
        /// </summary>
        internal Task OpenInGameMarket(MarketOrdersModel myOrder)
        {
            if (myOrder == null || myOrder.TypeId == 0)
            {
                return Task.CompletedTask;
            }

            CopyUndercutAmountToClipboard(myOrder, MarketOrdersViewModel);

            return AppState.Get.Business.OpenInGameMarket(myOrder.TypeId, CurrentUserCharacter);
        }

        /// <summary>
        /// Builds a price that beats the best competing order and copies it as text. Competitors
        /// are the stored regional orders on the same side, narrowed to myOrder's station when that
        /// side's scope selection is Local.
        /// </summary>
        internal static void CopyUndercutAmountToClipboard(MarketOrdersModel myOrder, MarketOrdersViewModel vm)
        {
            OrderType orderType = myOrder.IsBuyOrder
                ? OrderType.Buy
                : OrderType.Sell;

            List<MarketOrdersModel> allOrders = AppState.Get.Business.GetRegionMarketOrdersForType(
                            myOrder.RegionId, myOrder.TypeId, orderType);

            long localStation = myOrder.LocationId;
            // The side's setting is cast to UnderCutScopeSelection. Any value other than Local
            // keeps the whole region.
            if ((UnderCutScopeSelection)(myOrder.IsBuyOrder
                ? vm.BuyUnderCutScopeSelection
                : vm.SellUnderCutScopeSelection) == UnderCutScopeSelection.Local)
            {
                allOrders = allOrders.FindAll(x =>
                    x.LocationId == localStation);
            }

            // The seed is the caller's own order, so only a competitor with a better price
            // replaces it.
            MarketOrdersModel bestOrder = myOrder;

            // find best order
            foreach (var order in allOrders)
            {
                // don't consider own orders
                if (order.IsCorporation ?? false)
                {
                    // A corporation order is skipped only when CorporationId is set, and any other
                    // order is skipped when IssuedBy is set. Orders that carry neither id count as
                    // competitors.
                    if (order.CorporationId is not null)
                    {
                        continue;
                    }
                }
                else if (order.IssuedBy is not null)
                {
                    continue;
                }

                // The buy side looks for the highest price and the sell side for the lowest. Ties
                // keep the earlier best, so a competitor with an equal price never replaces
                // myOrder.
                if (myOrder.IsBuyOrder)
                {
                    if (order.Price > bestOrder.Price) { bestOrder = order; }
                }
                else
                {
                    if (order.Price < bestOrder.Price) { bestOrder = order; }
                }
            }

            // The result is copied at the end using invariant culture and at most two decimals, so
            // the separator is a dot in any locale. Clipboard.SetText needs an STA thread, so this
            // method must run on the UI thread and not after a ConfigureAwait(false) hop.
            double undercutPrice = 0;

            // This is a reference comparison. It holds when no competing order after the scope
            // filter has a better price than myOrder.
            // Either way the own price is copied unchanged.
            if (bestOrder == myOrder)
            {
                // i have the best order
                undercutPrice = bestOrder.Price;
            }
            else
            {
                double price = bestOrder.Price;

                // calculate price digits
                var pow = -4;
                // Counts digits by dividing by ten until the value drops below 0.01, starting from
                // -4. Example: 1234.56 takes six divisions, so pow ends at 2, and 150 ends at 1.
                // Any price below 100 ends at 0 or less and is clamped to 0.
                while (price >= 0.01)
                {
                    price = price / 10.0;
                    pow++;
                }
                pow = Math.Max(pow, 0);

                // calculate undercut increment
                double incr = (double)(myOrder.IsBuyOrder
                    ? vm.BuyUndercutAmount
                    : vm.SellUndercutAmount) * 1.0;
                // The side's undercut amount is scaled by ten to the power pow. Example: an amount
                // of 1 with pow 2 gives an increment of 100. A best sell price of 1234.56 then
                // becomes 1134.56, and the same best buy price becomes 1334.56.
                if (pow > 0)
                {
                    incr *= Math.Pow(10.0, pow);
                }

                price = bestOrder.Price;

                // calculate undercut price
                if (myOrder.IsBuyOrder)
                {
                    undercutPrice = price + incr;
                }
                else
                {
                    undercutPrice = price - incr;
                }
            }

            // copy to clipboard
            Clipboard.SetText(undercutPrice.ToString("#.##", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Sell-side mirror of BuyOrderSelected. Unless refreshOnly is set, it resets the Sell*
        /// panel properties and fills them from stored data. It then updates the region's market
        /// for the type, re-reads it, syncs sellOrder with its stored copy and resolves missing
        /// locations, checking _currentSellOrder after the awaits in the same way.
        /// </summary>
        internal async Task SellOrderSelected(MarketOrdersModel sellOrder, bool refreshOnly = false)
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
                // Nulling SellProfitOrders and SellSimilarOrders makes the next
                // SellMarketOrderSelected rebuild both lists for the new type.
                vm.SellProfitOrders = null;

                if (sellOrder == null)
                {
                    _currentSellOrder = null;
                    return;
                }
            }

            BusinessLogic logic = AppState.Get.Business;
            int regionId = sellOrder.RegionId;
            int typeId = sellOrder.TypeId;

            List<MarketOrdersModel>? regionOrders = null;

            if (!refreshOnly)
            {
                _currentSellOrder = sellOrder;
                vm.SellRegion = sellOrder.Region;

                regionOrders = logic.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Sell);
                if (sellOrder.State is not null)
                {
                    // sell order doesn't exist in db; add it.
                    regionOrders.Add(sellOrder);
                }
                vm.AllSellOrders = regionOrders;

                var last = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, 0);
                var lastUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, typeId);
                // The same rule as on the buy side applies: the later of the region-wide and
                // type-specific records wins.
                var lastModified = last.LastModified > lastUpdated.LastModified ? last.LastModified : lastUpdated.LastModified;

                vm.SellMarketLastUpdated = lastModified;

                vm.SellTypeName = sellOrder.TypeName;
                Image img = await logic.GetTypeIcon(sellOrder.TypeId).ConfigureAwait(false);
                vm.SellTypeImage = img;

                DateTime utcNow = DateTime.UtcNow;
                int itemId = sellOrder.TypeId;
                // Uses the same four windows as the buy panel, but passes false for the side flag.
                long volumePast24h = logic.GetOwnerTradeVolume(itemId, CurrentCharacterId, false, utcNow.AddDays(-1));
                long volumePast7days = logic.GetOwnerTradeVolume(itemId, CurrentCharacterId, false, utcNow.AddDays(-7));
                long volumePast30days = logic.GetOwnerTradeVolume(itemId, CurrentCharacterId, false, utcNow.AddDays(-30));
                long volumePast90days = logic.GetOwnerTradeVolume(itemId, CurrentCharacterId, false, utcNow.AddDays(-90));
                vm.SellVolumePast24h = volumePast24h;
                vm.SellVolumePast7days = volumePast7days;
                vm.SellVolumePast30days = volumePast30days;
                vm.SellVolumePast90days = volumePast90days;

                long stock = logic.GetAssetStock(itemId);
                vm.SellTotalStock = stock;

                double avgPriceBuy = logic.GetAvgUnitPrice(typeId, true, utcNow.AddDays(-30));
                double avgPriceSell = logic.GetAvgUnitPrice(typeId, false, utcNow.AddDays(-30));
                // Example: averages of 80 for buying and 100 for selling give 20 per unit. A
                // missing sell average keeps profit at 0.
                double profit = avgPriceSell == 0 ? 0 : avgPriceSell - avgPriceBuy;

                vm.SellAvgBuyPricePast30days = avgPriceBuy;
                vm.SellAvgSellPricePast30days = avgPriceSell;
                vm.SellAvgUnitProfitPast30days = profit;

                long tradeBuy = logic.GetTradeVolume(typeId, true, utcNow.AddDays(-30));
                long tradeSell = logic.GetTradeVolume(typeId, false, utcNow.AddDays(-30));
                vm.SellStockChangePast30days = tradeBuy - tradeSell;

                // As on the buy side, an average buy price of 0 yields NaN or an infinity here.
                vm.SellAvgRoiPast30days = profit / avgPriceBuy;
            }

            // Looks up the user character by id through the user manager, where the buy side reads
            // CurrentUserCharacter.
            UserCharacter uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);
            Stopwatch sw = Stopwatch.StartNew();
            AppState.Get.MainViewModel.StatusText = "Updating market prices for " + sellOrder.TypeName + " ...";
            await logic.UpdateRegionTypeOrders(sellOrder.RegionId, sellOrder.TypeId).ConfigureAwait(false);
            await logic.UpdateRegionStructureOrders(sellOrder.RegionId, uc, false).ConfigureAwait(false);
            sw.Stop();
            AppState.Get.MainViewModel.StatusText = $"Update of market prices for {sellOrder.TypeName} took {sw.ElapsedMilliseconds} ms";

            vm.SellMarketLastUpdated = logic.GetLastModifiedRecord(SyncGroup.RegionMarketOrders, regionId, typeId).LastModified;

            regionOrders = logic.GetRegionMarketOrdersForType(regionId, typeId, OrderType.Sell);
            if (sellOrder.State is not null)
            {
                // sell order doesn't exist in db; add it.
                regionOrders.Add(sellOrder);
            }
            else
            {
                // sell order exists in refreshed db; update lokal order based on it
                MarketOrdersModel? refreshedOrder = regionOrders.Find(item => item.OrderId == sellOrder.OrderId);
                if (refreshedOrder is not null && sellOrder.Update(refreshedOrder))
                {
                    vm.SellOrderRefreshed(sellOrder);
                }
            }

            // A selection made during the awaits wins, and the updated list for this order is then
            // dropped.
            if (_currentSellOrder != sellOrder)
            {
                return;
            }

            vm.AllSellOrders = regionOrders;

            // Location names are filled one at a time after the list is shown, and each change is
            // reported through MarketSellOrderRefreshed.
            foreach (var order in vm.AllSellOrders)
            {
                if (order.Location is null)
                {
                    var res = await AppState.Get.Business.ResolveLocation(order.LocationId, uc).ConfigureAwait(false);
                    order.Location = res.Name;
                    vm.MarketSellOrderRefreshed(order);
                }
            }
        }

        /// <summary>
        /// Runs when an order in the regional sell list is picked. When null, it builds
        /// SellProfitOrders (hub buy rows plus my buy orders) and SellSimilarOrders (hub sell rows,
        /// optional school and starter-station rows, plus my sell orders). Statistics are
        /// recomputed only if one of them was built.
        /// </summary>
        internal async Task SellMarketOrderSelected(MarketOrdersModel sellOrder)
        {
            await Task.Delay(1).ConfigureAwait(false);

            BusinessLogic logic = AppState.Get.Business;
            MarketOrdersViewModel vm = MarketOrdersViewModel;
            if (sellOrder is null)
            {
                vm.SellProfitOrders = null;
                _selectedSellMarketOrderId = 0;
                return;
            }

            // Re-picking the same order does nothing. Only a null pick clears the id.
            if (_selectedSellMarketOrderId == sellOrder.OrderId)
            {
                return;
            }

            _selectedSellMarketOrderId = sellOrder.OrderId;
            int typeId = sellOrder.TypeId;
            // Example: a picked price of 200 gives a reference buying price of 190.
            double buying = sellOrder.Price * 0.95;

            bool update = vm.SellProfitOrders == null;
            if (update)
            {
                List<MarketOrdersModel> profitOrders = [];
                MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, profitOrders, buying);

                List<MarketOrdersModel> buyOrders = logic.GetUserOrdersForType(typeId, OrderType.Buy);
                MarketUtil.SetBuyOrderProfits(buyOrders, buying);
                profitOrders.AddRange(buyOrders);

                vm.SellProfitOrders = profitOrders;
            }
            else
            {
                // incase of a same order with different selling price
                MarketUtil.SetBuyOrderProfits(vm.SellProfitOrders, buying);
            }

            if (vm.SellSimilarOrders == null)
            {
                update = true;

                List<MarketOrdersModel> similarOrders = [];

                // The reference price falls back in order: the panel's 30-day average buy price,
                // then a fresh 30-day buy average, then JitaBuy, and NaN when that is missing too.
                double avgPriceSell = vm.SellAvgBuyPricePast30days;
                if (avgPriceSell == 0)
                {
                    DateTime utcNow = DateTime.UtcNow;
                    avgPriceSell = logic.GetAvgUnitPrice(typeId, true, utcNow.AddDays(-30));
                }

                if (avgPriceSell == 0)
                {
                    avgPriceSell = logic.GetJitaPricesForType(typeId).JitaBuy ?? double.NaN;
                }

                MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, similarOrders, avgPriceSell);
                if (vm.ShowSchools) MarketUtil.AddSchools(typeId, similarOrders, avgPriceSell);
                if (vm.ShowStarterStations) MarketUtil.AddTutorial(typeId, similarOrders, avgPriceSell);

                List<MarketOrdersModel> sellOrders = logic.GetUserOrdersForType(typeId, OrderType.Sell);
                MarketUtil.SetSellOrderProfits(sellOrders, avgPriceSell);
                similarOrders.AddRange(sellOrders);

                vm.SellSimilarOrders = similarOrders;
            }

            if (update)
            {
                // Here the similar list goes first and the profit list second, the same order
                // SellStatisticsRangeChanged uses.
                await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.SellStatisticsRange, vm.SellSimilarOrders, vm.SellProfitOrders).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Recomputes sell statistics with the current range while a sell order is shown. Otherwise
        /// it returns a completed task.
        /// </summary>
        internal Task SellStatisticsRangeChanged()
        {
            if (_currentSellOrder == null)
            {
                return Task.CompletedTask;
            }

            return MarketOrdersUtil.UpdateMarketStatistics(_currentSellOrder.TypeId, MarketOrdersViewModel.SellStatisticsRange, MarketOrdersViewModel.SellSimilarOrders, MarketOrdersViewModel.SellProfitOrders);
        }

        /// <summary>
        /// Recomputes Warnings and RiskLevel for every shown order: level 1 for expiring within 10
        /// days and level 3 for outbid, with the higher level kept and labels joined by ' - '.
        /// Orders with a non-null State are only reset. Both lists are iterated directly, so
        /// neither may be null.
        /// </summary>
        internal async Task AnalyzeOrders()
        {
            await Task.Delay(1).ConfigureAwait(false);

            foreach (var buyOrder in MarketOrdersViewModel.BuyOrders)
            {
                // Captures whether the previous level was 0 before the reset below, so the
                // write-back decision at the end can compare old and new.
                bool hasPrio = buyOrder.RiskLevel == 0;
                buyOrder.Warnings = null;
                buyOrder.RiskLevel = 0;

                if (buyOrder.State is null)
                {
                    int prio = 0;
                    StringBuilder txt = new();

                    // Example: an order that expires in 9 days gets 'Expires Soon' and level 1.
                    if (buyOrder.ExpiresIn < TimeSpan.FromDays(10))
                    {
                        if (txt.Length > 0) txt.Append(" - ");
                        txt.Append("Expires Soon");
                        prio = Math.Max(prio, 1);
                    }

                    List<MarketOrdersModel> regionOrders = AppState.Get.Business.GetRegionMarketOrdersForType(buyOrder.RegionId, buyOrder.TypeId, OrderType.Buy);

                    List< MarketOrdersModel> myOrders = [];
                    // For each location, stores the widest range among older competing bids priced
                    // at least as high as mine. RangeEnum values are compared by their order.
                    Dictionary<long, RangeEnum> locationRangeBarrier = [];
                    foreach(var item in regionOrders)
                    {
                        if(buyOrder.IssuedBy == item.IssuedBy)
                        {
                            continue;
                        }

                        // an order below mine?
                        if (buyOrder.Price > item.Price)
                        {
                            continue;
                        }

                        // an older order?
                        if(buyOrder.Issued > item.Issued)
                        {
                            // Older equal-or-higher bids do not count as outbidding; they only
                            // raise the barrier for their location. Two such bids at one station
                            // keep whichever range compares higher.
                            if(!locationRangeBarrier.TryGetValue(item.LocationId, out RangeEnum third))
                            {
                                locationRangeBarrier.Add(item.LocationId, item.Range);
                            }
                            else if(third < item.Range)
                            {
                                locationRangeBarrier[item.LocationId] = item.Range;
                            }

                            continue;
                        }

                        // The orders left here come from another issuer, are priced at or above
                        // mine and were issued no earlier than mine. These are the outbid
                        // candidates.
                        myOrders.Add(item);
                    }

                    // One candidate whose range exceeds its location's barrier is enough for
                    // 'Outbid' at level 3. A candidate whose range does not exceed the barrier is
                    // passed over.
                    foreach(var item in myOrders)
                    {
                        // not outbid if the location can be left from
                        if(locationRangeBarrier.TryGetValue(item.LocationId, out RangeEnum range) && item.Range <= range)
                        {
                            continue;
                        }

                        if (txt.Length > 0) txt.Append(" - ");
                        txt.Append("Outbid");
                        prio = Math.Max(prio, 3);
                        break;
                    }

                    // Writes back and raises a refresh when the old level was non-zero or the new
                    // one is. When both are 0, the reset above already matches and no refresh is
                    // raised.
                    if(!hasPrio || prio > 0)
                    {
                        buyOrder.Warnings = txt.Length > 0 ? txt.ToString() : null;
                        buyOrder.RiskLevel = prio;
                        MarketOrdersViewModel.BuyOrderRefreshed(buyOrder);
                    }
                }
            }

            // The sell check is simpler. Only orders at my station count, and any order from
            // another issuer that is priced at or below mine and was issued no earlier than mine
            // marks it outbid at level 3.
            foreach (var sellOrder in MarketOrdersViewModel.SellOrders)
            {
                bool hasPrio = sellOrder.RiskLevel == 0;
                sellOrder.Warnings = null;
                sellOrder.RiskLevel = 0;

                if (sellOrder.State is null)
                {
                    int prio = 0;
                    StringBuilder txt = new();
                    // No separator is needed here because this is the first possible label.
                    if (sellOrder.ExpiresIn < TimeSpan.FromDays(10))
                    {
                        txt.Append("Expires Soon");
                        prio = Math.Max(prio, 1);
                    }

                    List<MarketOrdersModel> regionOrders = AppState.Get.Business.GetRegionMarketOrdersForType(sellOrder.RegionId, sellOrder.TypeId, OrderType.Sell);

                    // same station
                    foreach (var item in regionOrders)
                    {
                        if (sellOrder.LocationId != item.LocationId)
                        {
                            continue;
                        }

                        // i have the best price?
                        if (sellOrder.Price < item.Price)
                        {
                            continue;
                        }

                        // i was first?
                        if (sellOrder.Issued > item.Issued)
                        {
                            continue;
                        }

                        if (sellOrder.IssuedBy == item.IssuedBy)
                        {
                            continue;
                        }

                        if (txt.Length > 0) txt.Append(" - ");
                        txt.Append("Outbid");
                        prio = Math.Max(prio, 3);
                        break;
                    }

                    if(!hasPrio || prio > 0)
                    {
                        sellOrder.Warnings = txt.Length > 0 ? txt.ToString() : null;
                        sellOrder.RiskLevel = prio;
                        MarketOrdersViewModel.SellOrderRefreshed(sellOrder);
                    }
                }
            }
        }

        /// <summary>
        /// A null order clears the regional buy list and its timestamp. Otherwise only the update
        /// phase of BuyOrderSelected runs, leaving the panel's other values in place.
        /// </summary>
        internal Task UpdateBuyRegionalMarket(MarketOrdersModel buyOrder)
        {
            if (buyOrder == null)
            {
                MarketOrdersViewModel.AllBuyOrders = null;
                MarketOrdersViewModel.BuyMarketLastUpdated = null;

                return Task.CompletedTask;
            }

            return BuyOrderSelected(buyOrder, true);
        }

        /// <summary>
        /// A null order clears the regional sell list and its timestamp. Otherwise only the update
        /// phase of SellOrderSelected runs.
        /// </summary>
        internal async Task UpdateSellRegionalMarket(MarketOrdersModel sellOrder)
        {
            if (sellOrder == null)
            {
                MarketOrdersViewModel.AllSellOrders = null;
                MarketOrdersViewModel.SellMarketLastUpdated = null;
                return;
            }

            await SellOrderSelected(sellOrder, true);
        }

        /// <summary>
        /// Adds one row per hub buy price, but only in preview mode, and shows a missing price as
        /// 0. Outside preview the list is left unchanged.
        /// </summary>
        void AddHubBuyPriceList(HubPriceModel hubPrices, List<MarketOrdersModel> list)
        {
            if (AppState.Get.Preview)
            {
                list.Add(new MarketOrdersModel() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Buy", Price = hubPrices.JitaBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Sinq Laison", Location = "Sinq Laison Region", Owner = "Highest Buy", Price = hubPrices.SinqRegionBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Metropolis", Location = "Metropolis Region", Owner = "Highest Buy", Price = hubPrices.MetroRegionBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Domain", Location = "Domain Region", Owner = "Highest Buy", Price = hubPrices.DomianRegionBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Heimatar", Location = "Heimatar Region", Owner = "Highest Buy", Price = hubPrices.HeimRegionBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Tash-Murkon", Location = "Tash-Murkon Region", Owner = "Highest Buy", Price = hubPrices.TashRegionBuy ?? 0 });
                return;
            }
        }

        /// <summary>
        /// Adds one buy row and six sell rows, but only in preview mode, and shows each missing
        /// price as 0. Outside preview nothing is added.
        /// </summary>
        void AddHubPriceList(HubPriceModel hubPrices, List<MarketOrdersModel> list)
        {
            if (AppState.Get.Preview)
            {
                list.Add(new MarketOrdersModel() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Buy", Price = hubPrices.JitaBuy ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Sell", Price = hubPrices.JitaSell ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Sinq Laison", Location = "Dodixie - Federation Navy Assembly Plant", Owner = "Dodi Sell", Price = hubPrices.DodiSell ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Metropolis", Location = "Hek - Boundless Creation Factory", Owner = "Hek Sell", Price = hubPrices.HekSell ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Domain", Location = "Amarr - Emperor Family Academy", Owner = "Amarr Sell", Price = hubPrices.AmarrSell ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Heimatar", Location = "Rens - Brutor Tribe Treasury", Owner = "Rens Sell", Price = hubPrices.RensSell ?? 0 });
                list.Add(new MarketOrdersModel() { Region = "Tash-Murkon", Location = "Tash-Murkon Prime - IChooseYou Market and Industry", Owner = "ICU Sell", Price = hubPrices.TashICUSell ?? 0 });
                return;
            }
        }

        #region LoadOrders

        /// <summary>
        /// Rebuilds the whole workspace for a character from stored data. It shows 'loading'
        /// placeholders, clears both detail panels and attaches hub prices. It then splits active
        /// orders into buy and sell lists with totals, reads the sync record, splits the historic
        /// orders, and resolves missing location names, sell list first. ShowMyCorpOrders filters
        /// both active and historic orders.
        /// </summary>
        private async Task LoadOrders(int characterId)
        {
            await Task.Delay(1).ConfigureAwait(false);

            MarketOrdersViewModel vm = MarketOrdersViewModel;
            // GetUserCharacter must find this id, since its Name is read directly.
            string charName = AppState.Get.UserManager.GetUserCharacter(characterId).Name;
            vm.EmptyHistoryListMessage = $"loading historic orders for {charName}...";
            vm.EmptyBuyListMessage = $"loading BUY orders for {charName}...";
            vm.EmptySellListMessage = $"loading SELL orders for {charName}...";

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

            // Every order gets the hub prices for its type. The lookup is indexed directly, so the
            // returned collection must contain every TypeId in the list.
            List<MarketOrdersModel> orders = AppState.Get.Business.GetCharacterOrders(characterId);
            var hubPricesDict = AppState.Get.Business.GetHubPricesForCharacterOrders(characterId);
            foreach(var order in orders)
            {
                HubPriceModel hubPrices = hubPricesDict[order.TypeId];
                order.HubPrices = hubPrices;
            }

            double totalBuyAmount = 0;
            double remainBuyAmount = 0;
            double totalEscrow = 0;
            long totalBuyVolume = 0;
            long remainBuyVolume = 0;
            double totalSellAmount = 0;
            double remainSellAmount = 0;
            long totalSellVolume = 0;
            long remainSellVolume = 0;

            _buyOrderDict.Clear();
            _sellOrderDict.Clear();

            foreach (var order in orders)
            {
                // With ShowMyCorpOrders off, orders flagged as corporation orders are left out of
                // both the lists and the totals. A null flag counts as personal.
                if (!vm.ShowMyCorpOrders)
                {
                    if (order.IsCorporation ?? false)
                    {
                        continue;
                    }
                }

                if (order.IsBuyOrder)
                {
                    _buyOrderDict.Add(order.OrderId, order);
                    // Example: VolumeTotal 100 and VolumeRemain 40 at a price of 5 add 100 and 40
                    // to the volumes and 500 and 200 to the amounts. Escrow is summed for buy
                    // orders only, with null counted as 0.
                    totalBuyVolume += order.VolumeTotal;
                    remainBuyVolume += order.VolumeRemain;
                    totalBuyAmount += order.VolumeTotal * order.Price;
                    remainBuyAmount += order.VolumeRemain * order.Price;
                    totalEscrow += order.Escrow ?? 0;
                }
                else
                {
                    _sellOrderDict.Add(order.OrderId, order);
                    totalSellVolume += order.VolumeTotal;
                    remainSellVolume += order.VolumeRemain;
                    totalSellAmount += order.VolumeTotal * order.Price;
                    remainSellAmount += order.VolumeRemain * order.Price;
                }
            }

            vm.BuyOrders = _buyOrderDict.Values.ToList();
            vm.SellOrders = _sellOrderDict.Values.ToList();
            // The counts are the kept orders per side after the corporation filter, so they match
            // the lengths of the lists just assigned.
            vm.TotalBuyOrders = _buyOrderDict.Count;
            vm.TotalSellOrders = _sellOrderDict.Count;
            vm.TotalBuyVolume = totalBuyVolume;
            vm.RemainBuyVolume = remainBuyVolume;
            vm.TotalBuyAmount = totalBuyAmount;
            vm.RemainBuyAmount = remainBuyAmount;
            vm.TotalEscrow = totalEscrow;
            vm.TotalSellVolume = totalSellVolume;
            vm.RemainSellVolume = remainSellVolume;
            vm.TotalSellAmount = totalSellAmount;
            vm.RemainSellAmount = remainSellAmount;

            // The character's sync record, read with 0 as the second key, supplies both the
            // last-update time and the ESI expiry shown in the summary.
            var syncRecord = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.CharacterMarketOrders, characterId, 0);
            vm.LastUpdated = syncRecord.LastModified;
            vm.EsiExpires = syncRecord.Expires;

            vm.SellMarketLastUpdated = null;
            vm.BuyMarketLastUpdated = null;

            // Historic orders go only into the historic lists. They add nothing to the totals and
            // reach the shown lists only through ShowExpiredOrders.
            orders = AppState.Get.Business.GetCharacterHistoricOrders(characterId);

            hubPricesDict = AppState.Get.Business.GetHubPricesForCharacterHistoricOrders(characterId);
            foreach (var order in orders)
            {
                HubPriceModel hubPrices = hubPricesDict[order.TypeId];
                order.HubPrices = hubPrices;
            }

            List<MarketOrdersModel> buys = new();
            List<MarketOrdersModel> sells = new();
            foreach (var order in orders)
            {
                if (!vm.ShowMyCorpOrders)
                {
                    if (order.IsCorporation ?? false)
                    {
                        continue;
                    }
                }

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

            // The placeholder texts switch to 'not found' before name resolution, so an empty list
            // reads correctly while names are still loading.
            vm.EmptyHistoryListMessage = "no historic orders found";
            vm.EmptyBuyListMessage = "no BUY orders found";
            vm.EmptySellListMessage = "no SELL orders found";

            if (vm.SellOrders is not { } sellOrders)
            {
                return;
            }

            // Location lookups run one at a time, sell orders before buy orders, with a refresh
            // event for each filled order. The user character is looked up again for every call.
            foreach (var order in sellOrders)
            {
                if (order.Location is null)
                {
                    var res = await AppState.Get.Business.ResolveLocation(order.LocationId, AppState.Get.UserManager.GetUserCharacter(characterId)).ConfigureAwait(false);
                    order.Location = res.Name;
                    vm.SellOrderRefreshed(order);
                }
            }

            if (vm.BuyOrders is null)
            {
                return;
            }

            foreach (var order in vm.BuyOrders)
            {
                if (order.Location is null)
                {
                    var res = await AppState.Get.Business.ResolveLocation(order.LocationId, AppState.Get.UserManager.GetUserCharacter(characterId)).ConfigureAwait(false);
                    order.Location = res.Name;
                    vm.BuyOrderRefreshed(order);
                }
            }

        }

        #endregion
    }
}
