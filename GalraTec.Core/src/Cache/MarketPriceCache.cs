/*
 * Caches market prices per hub and item type, fetching each missing price from the business layer
 * on first lookup and keeping it until an ESI sync completes, which empties the cache. Callers
 * pass a signed hub id: the absolute value picks the hub, a negative sign selects the buy-order
 * side and a positive one the sell side. The price getters then apply tax factors from TaxService
 * to the chosen side. PreloadHubPrices fills a whole hub with one database read, and every read or
 * write of the shared maps happens under _fillLock.
 */
using GalraTec.Core.Models;
using System.Diagnostics;

namespace GalraTec.Core.Cache
{
    internal class MarketPriceCache
    {
        /// <summary>
        /// The single instance is built by the static initializer on first use, so
        /// CoreState.Get.Business must exist by then.
        /// </summary>
        public static MarketPriceCache Get => s_instance;
        private MarketPriceCache()
        {
            // Clearing on each completed sync makes the next lookup refetch from freshly synced
            // data.
            CoreState.Get.Business.EsiSyncCompleted += Business_EsiSyncCompleted;
        }

        private void Business_EsiSyncCompleted()
        {
            Clear();
        }

        /// <summary>
        /// Removing the load tasks as well lets PreloadHubPrices load a hub again after a clear;
        /// without that, a hub preloaded before would stay empty.
        /// </summary>
        internal void Clear()
        {
            using var fill = _fillLock.EnterScope();
            _loadTasks.Clear();
            _tradeHubs.Clear();
        }

        /// <summary>
        /// Outer key is the unsigned hub id, inner key the type id.
        /// </summary>
        private readonly Dictionary<long, Dictionary<int, PriceModel>> _tradeHubs = [];
        /// <summary>
        /// Lets only one preload run at a time, across all hubs.
        /// </summary>
        private readonly SemaphoreSlim _preloadLock = new(1);
        private readonly Dictionary<long, Task> _loadTasks = [];
        // Panes look prices up from several threads at once; the maps are changed by one at a time.
        private readonly Lock _fillLock = new();

        internal PriceModel GetMarketPricesForType(int typeId, long marketId)
        {
            // The sign is dropped, so both sides return the same model carrying both buy and sell
            // prices.
            var trueHub = Math.Abs(marketId);
            return GetPrice(typeId, trueHub);
        }

        public double? GetPureSalesPrice(int typeId, long tradeHubId)
        {
            var trueHub = Math.Abs(tradeHubId);
            var stationInfo = GetPrice(typeId, trueHub);
            // Example: tradeHubId -5 reads hub 5 and returns its BuyPrice, while 5 returns its
            // SellPrice; the result is null when no model is found.
            return tradeHubId < 0 ? stationInfo?.BuyPrice : stationInfo?.SellPrice;
        }

        public double? GetSalesPrice(int typeId, long tradeHubId, int characterId)
        {
            var trueHub = Math.Abs(tradeHubId);
            var stationInfo = GetPrice(typeId, trueHub);
            if (stationInfo is null)
            {
                return null;
            }
            if (tradeHubId < 0)
            {
                // Selling into buy orders scales the buy price by the character's factor for that
                // hub, e.g. 100 × 0.95 = 95.
                var factor = TaxService.GetSellingToBuyOrderFactor(characterId, trueHub);
                var buy = stationInfo.BuyPrice;
                return buy * factor;
            }
            else
            {
                var factor = TaxService.GetSellingWithSellOrderFactor(characterId, trueHub);
                var sell = stationInfo.SellPrice;
                return sell * factor;
            }
        }

        public double? GetProcurementPrice(int typeId, long tradeHubId, int characterId)
        {
            var trueHub = Math.Abs(tradeHubId);
            var stationInfo = GetPrice(typeId, trueHub);
            if (stationInfo is null)
            {
                return null;
            }
            if (tradeHubId < 0)
            {
                var factor = TaxService.GetBuyingWithBuyOrderFactor(characterId, trueHub);
                var buy = stationInfo.BuyPrice;
                return buy * factor;
            }
            else
            {
                // Buying from sell orders takes the listed sell price with no factor.
                return stationInfo.SellPrice;
            }
        }
        public double? GetProcurementPrice(int typeId, bool buyOrder, long tradeHubId, int characterId)
        {
            // Here the hub id is used as given and the side comes from buyOrder rather than the
            // sign, so a negative id is looked up as its own hub key.
            var stationInfo = GetPrice(typeId, tradeHubId);
            if (stationInfo is null)
            {
                return null;
            }
            if(buyOrder)
            {
                var ret = TaxService.GetBuyingWithBuyOrderFactor(characterId, tradeHubId);
                var buy = stationInfo.BuyPrice;
                return buy * ret;
            }
            else
            {
                return stationInfo.SellPrice;
            }
        }

        private PriceModel? GetPrice(int typeId, long marketplaceId)
        {
            // The fetch below runs while the lock is held, so concurrent lookups wait for one
            // another rather than fetching the same type twice.
            using var fill = _fillLock.EnterScope();
            if (!_tradeHubs.TryGetValue(marketplaceId, out var hub))
            {
                // An empty hub map is made on first touch; a later preload of the same hub then
                // finds it present.
                hub = [];
                _tradeHubs.Add(marketplaceId, hub);
            }

            if (!hub.TryGetValue(typeId, out var stationInfo))
            {
                stationInfo = CoreState.Get.Business.GetStationPricesForType(marketplaceId, typeId);
                // Whatever the lookup returns is stored, so each type is fetched at most once per
                // hub until Clear.
                hub.TryAdd(typeId, stationInfo);
            }
            return stationInfo;
        }

        public async Task PreloadHubPrices(long marketplaceId)
        {
            await _preloadLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Only the first call for a hub starts a load and waits for it; a later caller
                // waits on the semaphore until that load ends, then finds the entry and returns at
                // once.
                if (!_loadTasks.TryGetValue(marketplaceId, out var task))
                {
                    task = Task.Run(() => LoadMarketPricesAsync(marketplaceId));
                    _loadTasks.Add(marketplaceId, task);
                    await task.ConfigureAwait(false);
                }
            }
            finally
            {
                _preloadLock.Release();
            }
        }

        private Task LoadMarketPricesAsync(long marketplaceId)
        {
            var logger = CoreState.Get.Logger;
            var time = Stopwatch.StartNew();
            var task = CoreState.Get.DB.GetAllMarketPrices(marketplaceId);
            // TryAdd keeps any hub map already created by GetPrice, so the bulk result is stored
            // only if no lookup reached this hub first.
            using (_fillLock.EnterScope()) _tradeHubs.TryAdd(marketplaceId, task);
            time.Stop();
            // Elapsed time is logged in whole milliseconds.
            TimeSpan span = TimeSpan.FromMilliseconds(time.ElapsedMilliseconds);
            logger.Info("MarketPriceCache: GetAllMarketPrices", new { span, marketplaceId });
            return Task.CompletedTask;
        }

        private static MarketPriceCache s_instance = new();
    }

}
