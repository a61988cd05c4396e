/*
 * Caches market prices per trade hub for industry calculations in a singleton. PreloadHubPrices
 * bulk-loads a hub's prices once. After that, a type missing from the bulk result is fetched with
 * a per-type query and stored. A lookup for a hub that was never preloaded returns null without
 * querying. In most lookups the sign of the hub id selects the side: negative reads the buy price
 * and positive the sell price, with TaxService factors for the character where orders are taxed. A
 * completed ESI sync clears all prices, so hubs must be preloaded again.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using GalraTec.Core.Cache;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// Cache of trade hub prices for industry items.
    /// </summary>
    internal class IndustryMarketPriceCache
    {
        private static IndustryMarketPriceCache s_instance = new IndustryMarketPriceCache();
        /// <summary>
        /// The outer key is the hub id as passed to PreloadHubPrices; the inner key is the type id.
        /// </summary>
        private readonly Dictionary<long, Dictionary<int, PriceModel>> _tradeHubs = new Dictionary<long, Dictionary<int, PriceModel>>();
        private readonly SemaphoreSlim _preloadLock = new SemaphoreSlim(1);
        /// <summary>
        /// One load task per hub id; an entry means the hub was already loaded or is loading, so it
        /// is not fetched twice.
        /// </summary>
        private readonly Dictionary<long, Task> _loadTasks = new Dictionary<long, Task>();

        private IndustryMarketPriceCache()
        {
            AppState.Get.Business.EsiSyncCompleted += Business_EsiSyncCompleted;
        }

        private void Business_EsiSyncCompleted()
        {
            Clear();
        }

        public static IndustryMarketPriceCache Get => s_instance;

        public double? GetPureSalesPrice(int typeId, long tradeHubId)
        {
            // Example: a tradeHubId of -1234 reads hub 1234 and returns its BuyPrice; +1234
            // returns the SellPrice of the same hub.
            var hubId = Math.Abs(tradeHubId);
            var model = GetPrice(typeId, hubId);
            if (model == null)
            {
                return null;
            }
            if (tradeHubId < 0)
            {
                return model.BuyPrice;
            }
            return model.SellPrice;
        }

        public double? GetSalesPrice(int typeId, long tradeHubId, int characterId)
        {
            var hubId = Math.Abs(tradeHubId);
            var model = GetPrice(typeId, hubId);
            //+ include buy/sell order taxes
            if (model == null)
            {
                return null;
            }
            // A negative id means selling into buy orders. With a factor of 0.95, a buy price of
            // 100 gives 95. Otherwise the sell price is scaled by the factor for selling with a
            // sell order.
            if (tradeHubId < 0)
            {
                var orderFactor = TaxService.GetSellingToBuyOrderFactor(characterId, hubId);
                return model.BuyPrice * orderFactor;
            }
            else
            {
                var orderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, hubId);
                return model.SellPrice * orderFactor;
            }
        }

        public double? GetProcurementPrice(int typeId, long tradeHubId, int characterId)
        {
            var hubId = Math.Abs(tradeHubId);
            var model = GetPrice(typeId, hubId);
            //+ include buy/sell order taxes
            if (model == null)
            {
                return null;
            }
            // Only placing a buy order applies a TaxService factor; buying from sell orders
            // returns the plain sell price.
            if (tradeHubId < 0)
            {
                var orderFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, hubId);
                return model.BuyPrice * orderFactor;
            }
            else
            {
                return model.SellPrice;
            }
        }

        public double? GetProcurementPrice(int typeId, bool buyOrder, long tradeHubId, int characterId)
        {
            // Unlike the overload above, the side comes from buyOrder and tradeHubId is used
            // without Math.Abs, so it must match the id the hub was preloaded with.
            var model = GetPrice(typeId, tradeHubId);
            //+ include buy/sell order taxes
            if (model == null)
            {
                return null;
            }
            if (buyOrder)
            {
                var orderFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, tradeHubId);
                return model.BuyPrice * orderFactor;
            }
            else
            {
                return model.SellPrice;
            }
        }

        private PriceModel GetPrice(int typeId, long tradeHubId)
        {
            // A hub that was not preloaded, or was cleared, yields null here instead of a database
            // query.
            if (!_tradeHubs.TryGetValue(tradeHubId, out var hub))
            {
                return null;
            }
            if (!hub.TryGetValue(typeId, out var model))
            {
                model = AppState.Get.Business.GetStationPricesForType(tradeHubId, typeId);
                // Whatever the per-type query returns, including null, is stored, so the same type
                // is not queried again for this hub.
                hub.TryAdd(typeId, model);
            }
            return model;
        }

        internal void Clear()
        {
            // Taking the preload lock makes Clear wait for a running preload to finish before both
            // maps are emptied; Wait blocks the calling thread.
            _preloadLock.Wait();
            try
            {
                _loadTasks.Clear();
                _tradeHubs.Clear();
            }
            finally
            {
                _preloadLock.Release();
            }
        }

        /// <summary>
        /// Loads all prices for a given trade hub.
        /// Call this before industry cost calculation to avoid blocking the calculation with database calls for costs.
        /// </summary>
        public async Task PreloadHubPrices(long tradeHubId)
        {
            // The lock is held while a load runs, so preloads of different hubs run one after
            // another. A second call for the same hub waits, then finds the task and returns.
            await _preloadLock.WaitAsync().ConfigureAwait(false);
            try
            {
                if (!_loadTasks.TryGetValue(tradeHubId, out var task))
                {
                    task = Task.Run(() => GetHubPricesAsync(tradeHubId));
                    _loadTasks.Add(tradeHubId, task);
                    await task.ConfigureAwait(false);
                }
            }
            finally
            {
                _preloadLock.Release();
            }
        }

        /// <summary>
        /// Runs synchronously and returns a completed task; the Task.Run in PreloadHubPrices moves
        /// it off the caller's thread.
        /// </summary>
        private Task GetHubPricesAsync(long tradeHubId)
        {
            var logger = AppState.Get.Logger;
            var sw = Stopwatch.StartNew();
            var dict = AppState.Get.Business.GetHubPricesForIndustryItems(tradeHubId);
            // TryAdd keeps an existing dictionary if the hub is already present.
            _tradeHubs.TryAdd(tradeHubId, dict);
            sw.Stop();
            // Only whole milliseconds are logged, since the value is built from
            // ElapsedMilliseconds.
            var timeSpan = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
            logger.Info($"IndustryMarketPriceCache: GetHubPricesForIndustryItems", new { timeSpan, tradeHubId });
            return Task.CompletedTask;
        }
    }
}
