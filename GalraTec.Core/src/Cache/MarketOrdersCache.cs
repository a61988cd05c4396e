using System.Collections.Generic; using System.Threading; using System.Threading.Tasks; using GalraTec.Core.Data; using GalraTec.Core.Models;
namespace GalraTec.Core.Cache{internal class MarketOrdersCache{public static MarketOrdersCache Get=>s_instance;

 private static MarketOrdersCache s_instance = new ();private readonly Dictionary<long, Dictionary<int, List<MarketOrderModelSlim>>> _sellOrdersCache = [];

 private readonly Dictionary<long, Dictionary<int, List<MarketOrderModelSlim>>> _buyOrdersCache = [];

 private readonly SemaphoreSlim _preloadLock = new (1);

 private readonly Dictionary<long, Task> _loadTasks = [];

 /// <summary>
 /// The first access to Get subscribes this cache to the sync event. Each sync then empties both
 /// maps.
 /// </summary>
 private MarketOrdersCache(){CoreState.Get.Business.EsiSyncCompleted += Business_EsiSyncCompleted;}

 private void Business_EsiSyncCompleted(){Clear();}

 /// <summary>
 /// Filled lazily, first per marketplace and then per type. Whatever the database returns is
 /// cached, so each pair hits the database once until Clear. Each caller gets its own copy of
 /// the list, which it may sort while another thread reads the same orders.
 /// </summary>
 internal List<MarketOrderModelSlim> GetSellOrders(int typeId, long marketplaceId){lock(_sellOrdersCache){if(!_sellOrdersCache.TryGetValue(marketplaceId, out var cachedTypeId)){cachedTypeId = [];_sellOrdersCache.Add(marketplaceId, cachedTypeId);}if(!cachedTypeId.TryGetValue(typeId, out var orders)){orders = CoreState.Get.DB.GetMarketOrdersSlim(typeId, marketplaceId, false); cachedTypeId.TryAdd(typeId, orders);}return [.. orders];}}

 internal void Clear(){lock(_sellOrdersCache){_buyOrdersCache.Clear();_sellOrdersCache.Clear();}}

 public Task PreloadHubPrices(long marketplaceId){return Task.CompletedTask;}

 private Task LoadMarketPricesAsync(long marketplaceId){return Task.CompletedTask;}}}
