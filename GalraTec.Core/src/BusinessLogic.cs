/*
 * Syncs character, corporation and public market data from the ESI client into a local database
 * and serves cached reads back out of it. Most update methods follow one pattern: read the stored
 * last-modified record for a sync group and key, return early while its Expires time is still in
 * the future, otherwise fetch every page, store the rows, then write a new record from the first
 * page's LastModified and Expires headers. Order sync fills each order's SystemId from a location
 * lookup, falling back to resolving the location through the character's token. The read methods
 * mostly delegate straight to the database. The constructor must run first, since it creates the
 * databases' tables and publishes them on CoreState.
 */
using System.Collections.Concurrent;
using System.Drawing;
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core
{
    partial class BusinessLogic
    {
        /// <summary>
        /// Shared ESI client; every network fetch in this class goes through it.
        /// </summary>
        readonly EsiClient esi;
        readonly Logger? _logger;
        readonly TokenCache _tokenCache;
        readonly string _dataFolder;
        readonly string IconTypesPath;
        readonly string PortraitDirectory;
        readonly string CorpLogoDirectory;
        readonly string TypeIconDirectory;
        readonly DatabaseLogic db;
        readonly DatabaseRegionStats dbRegionStats;
        readonly DatabaseStationStats dbMarketStats;
        /// <summary>
        /// Lazily filled id-to-name cache for GetNameAsync; while it is empty, the first miss loads
        /// every stored name from the database into it.
        /// </summary>
        Dictionary<int, ResolvedId> _nameCache = [];
        /// <summary>
        /// Hands out one lock per corporation id so that two order syncs for the same corporation
        /// run one after the other.
        /// </summary>
        readonly LockService _corpOrderLock = new();
        #region Events
        /// <summary>
        /// The int argument of these events carries the id of the owner whose data changed.
        /// </summary>
        public event Action<int>? AssetsUpdated;
        public event Action<int>? BlueprintsUpdated;
        public event Action<int>? IndustryJobsUpdated;
        public event Action<int>? CharacterSkillsUpdated;
        public event Action<int>? CharacterStandingsUpdated;
        public event Action? EsiSyncCompleted;
        #endregion Events
        #region Rate Limiters
#pragma warning disable IDE0052
        readonly Queue<DateTime> _mhQueue = [];
        readonly SemaphoreSlim _mhLock = new(1);

        readonly ConcurrentQueue<HistoryRequest> _historyQueue = [];
        /// <summary>
        /// Starts with zero free slots and a maximum of one, so a WaitAsync on it blocks until some
        /// caller releases it once.
        /// </summary>
        readonly SemaphoreSlim _hqLock = new(0, 1);
        Task? _hqWorkerTask;
#pragma warning restore IDE0052

        /// <summary>
        /// Each key k from 1 to 10 maps to (11 - k) / 10, so 1 gives 1.0 and 3 gives 0.8; keys
        /// outside 1 to 10 are absent.
        /// </summary>
        static Dictionary<int, float> s_secTable = new()
        {
            { 1, 1.0f },
            { 2, 0.9f },
            { 3, 0.8f },
            { 4, 0.7f },
            { 5, 0.6f },
            { 6, 0.5f },
            { 7, 0.4f },
            { 8, 0.3f },
            { 9, 0.2f },
            { 10, 0.1f }
        };

        static Dictionary<int, GroupModel> s_groups = [];

        static Dictionary<int, CategoryModel> s_categories = [];

        static Dictionary<int, SystemModel> s_systems;

        readonly SemaphoreSlim _structureLookupLock = new(1);
        /// <summary>
        /// Per-structure semaphores keyed by the long structure id; _structureLookupLock sits
        /// beside them for access to this table.
        /// </summary>
        Dictionary<long, SemaphoreSlim> _structureLocks = [];
        ConcurrentDictionary<long, LocationModel> _forbiddenLocations = [];
        /// <summary>
        /// Maps a long location id to its int system id and is safe to read and write from
        /// concurrent tasks.
        /// </summary>
        ConcurrentDictionary<long, int> _locationIdSystemIdTable = [];
        readonly LockService _corpAssetsLock = new();
        readonly LockService _corpLock = new();
        readonly LockService _corpWalletJournalLock = new();
        readonly LockService _corpBlueprintsLock = new();
        readonly LockService _corpIndustryLock = new();
        readonly LockService _corpMarketTransLock = new();
        #endregion Rate Limiters
        #region Constructor

        /// <summary>
        /// Expects dataFolder to end with a path separator, because the media paths and the
        /// database file path are joined by plain string concatenation; IconTypesPath and
        /// TypeIconDirectory end up with the same value.
        /// </summary>
        internal BusinessLogic(EsiClient esiClient, string dataFolder, Logger? logger = null)
        {
            esi = esiClient;
            _logger = logger;
            _dataFolder = dataFolder;
            IconTypesPath = _dataFolder + @"Media/Types/";
            PortraitDirectory = _dataFolder + @"Media/Portraits/";
            CorpLogoDirectory = _dataFolder + @"Media/Corps/";
            TypeIconDirectory = _dataFolder + @"Media/Types/";

            _tokenCache = new TokenCache();
            var dbFile = dataFolder + CoreState.Get.DbFile;
            // Each database has its tables set up before it is published on CoreState, so other
            // code reading CoreState never sees a database without its schema.
            db = new DatabaseLogic(dbFile);
            db.SetupTables();
            CoreState.Get.DB = db;
            
            // Initialize station stats database
            dbMarketStats = new DatabaseStationStats();
            dbMarketStats.SetupTables();
            CoreState.Get.StationStatsDB = dbMarketStats;
            
            // Initialize region stats database
            dbRegionStats = new DatabaseRegionStats();
            dbRegionStats.SetupTables();
            CoreState.Get.RegionStatsDB = dbRegionStats;
        }
        #endregion Constructor
        #region Database methods

        internal List<ClaimEntryModel> GetClaims() =>
            db.GetClaims();

        internal List<AccountEntryModel> GetAccountTransactions() =>
            db.GetAccountTransactions();

        internal void AddAccountEntry(AccountEntryModel entry) =>
            db.AddAccountEntry(entry);

        internal void AddClaimEntry(ClaimEntryModel entry) =>
            db.AddClaimEntry(entry);

        /// <summary>
        /// Walks up a chain of containers: when the id is not a known location it is treated as an
        /// asset, and that asset's own LocationId is tried next. For an item in a container in a
        /// station, the container id gives an asset whose LocationId is the station, which then
        /// resolves. Returns null once an id is neither a location nor an asset.
        /// </summary>
        internal LocationModel? GetAssetLocation(long locationId)
        {
            var location = db.GetLocation(locationId);
            while (location == null)
            {
                var l = db.GetAssetModel(locationId);
                if (l == null)
                    break;
                locationId = l.LocationId;
                location = db.GetLocation(locationId);
            }
            
            return location;
        }

        /// <summary>
        /// Skips the call while the stored record for this character has not expired; otherwise
        /// fetches points with the loyalty scope and saves them together with a fresh record.
        /// </summary>
        internal async Task UpdateLoyaltyPoints(UserCharacter uc)
        {
            var lm = db.GetLastModifiedRecord(SyncGroup.LoyaltyPoints, uc.CharacterId);
            if (lm.Expires >= DateTime.UtcNow)
                return;

            var token = await GetScopedToken(uc, "esi-characters.read_loyalty.v1").ConfigureAwait(false);
            var response = await esi.Loyalty.GetCharacterLoyaltyPoints(token.CharacterID, token.AccessToken).ConfigureAwait(false);
            var points = response.Data;
            var lastModified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.UpdateLoyaltyPoints(points, uc.CharacterId);
            db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.LoyaltyPoints, uc.CharacterId, 0);
        }

        /// <summary>
        /// Per-corporation store sync. An EsiException is not rethrown; instead a record expiring
        /// in seven days is written so this corporation is skipped until then, while any other
        /// exception propagates to the caller.
        /// </summary>
        internal async Task UpdateLoyaltyStoreOffers(int corporationId)
        {
            var lm = db.GetLastModifiedRecord(SyncGroup.LoyaltyStore, corporationId);
            if (lm.Expires >= DateTime.UtcNow)
                return;
            try
            {
                var responseOffers = await esi.Loyalty.GetCorporationLoyaltyOffers(corporationId).ConfigureAwait(false);
                var offers = responseOffers.Data;
                var lastModifiedStore = responseOffers.LastModified.UtcDateTime;
                var expiresDate = responseOffers.Expires.UtcDateTime;
                await db.UpdateLoyaltyStoreOffers(offers, corporationId).ConfigureAwait(false);
                db.UpdateLastModifiedRecord(lastModifiedStore, expiresDate, SyncGroup.LoyaltyStore, corporationId);
            }
            catch (EsiException)
            {
                //Retry in a week
                db.UpdateLastModifiedRecord(DateTime.UtcNow, DateTime.UtcNow.AddDays(7), SyncGroup.LoyaltyStore, corporationId);
            }
        }

        /// <summary>
        /// Global store sync keyed by sync set 0. It fetches the NPC corporation list and starts
        /// one UpdateLoyaltyStoreOffers per corporation concurrently, and each of those still
        /// checks its own expiry record. The global record is written only after every task
        /// finishes, so if one throws, the next call runs the pass again and corporations that are
        /// still fresh return early.
        /// </summary>
        internal async Task UpdateLpStores()
        {
            var lm = db.GetLastModifiedRecord(SyncGroup.LoyaltyStore, 0);
            if (lm.Expires >= DateTime.UtcNow)
                return;

            var responseCorps = await esi.Corporation.GetNpcCorporations().ConfigureAwait(false);
            var corpIds = responseCorps.Data;
            var lastModifiedStores = responseCorps.LastModified.UtcDateTime;
            var expiresStores = responseCorps.Expires.UtcDateTime;
            List<Task> tasks = [];
            foreach (var corpId in corpIds)
            {
                tasks.Add(UpdateLoyaltyStoreOffers(corpId));
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);

            db.UpdateLastModifiedRecord(lastModifiedStores, expiresStores, SyncGroup.LoyaltyStore);
        }

        internal List<LoyaltyPointModel> GetLoyaltyPoints(int characterId) =>
            db.GetLoyaltyPoints(characterId);

        internal void StoreLpPriceModel(LpPriceModel model) =>
            db.StoreLpPriceModel(model);

        internal List<LpPriceModel> GetLpPrices() =>
            db.GetLpPrices();

        internal List<LoyaltyPointModel> GetLpStores() =>
            db.GetLpStores();

        internal List<LoyaltyPointModel> GetLpStoresByOfferId(int offerId) =>
            db.GetLpStoresByOfferId(offerId);

        internal Dictionary<int, MarketGroupModel> GetMarketGroups() =>
            db.GetMarketGroups();

        /// <summary>
        /// Fetches page 1 first to learn the page count, then appends pages 2 through Pages; for
        /// Pages = 3 that is requests 1, 2 and 3. The stored record uses the headers from page 1.
        /// </summary>
        internal async Task UpdatePublicContracts(int regionId)
        {
            var lm = db.GetLastModifiedRecord(SyncGroup.PublicContracts, regionId);
            if (lm.Expires < DateTime.UtcNow)
            {
                var response = await esi.Contracts.GetPublicContracts(regionId, 1).ConfigureAwait(false);
                var contractList = response.Data;
                var lastModified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                for (var i = 2; i <= response.Pages; i++)
                {
                    response = await esi.Contracts.GetPublicContracts(regionId, i).ConfigureAwait(false);
                    contractList.AddRange(response.Data);
                }
                
                if (contractList == null)
                    contractList = [];
                db.UpdatePublicContracts(regionId, contractList, lastModified);
                db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.PublicContracts, regionId);
            }
        }

        internal List<LoyaltyOfferModel> GetLoyaltyStoreBpcOffers() =>
            db.GetLoyaltyStoreBpcOffers();

        internal List<LoyaltyOfferModel> GetAllLoyaltyStoreOffers() =>
            db.GetAllLoyaltyStoreOffers();

        internal List<LoyaltyOfferModel> GetDistinctLoyaltyStoreOffers() =>
            db.GetDistinctLoyaltyStoreOffers();

        internal List<LoyaltyOfferModel> GetLoyaltyStoreOffers(int corporationId) =>
            db.GetLoyaltyStoreOffers(corporationId);

        /// <summary>
        /// A fresh ten-slot semaphore is made on each call and shared by every per-contract task of
        /// that call, so separate calls do not share one limit.
        /// </summary>
        internal Task UpdatePublicContractItems()
        {
            var contractIds = db.GetPublicContractsWithMissingContent();
            SemaphoreSlim throttle = new(10, 10);
            return Task.WhenAll(contractIds.Select(contractId => UpdateItemsForPublicContract(contractId, throttle)));
        }

        internal List<PublicContractModel> GetPublicContracts() =>
            db.GetPublicContracts();

        internal HubPriceModel? GetHubPricesForType(int typeId) =>
            db.GetHubPricesForType(typeId);

        internal Dictionary<int, CareerPriceModel> GetAssetTutorialSellPrices(int ownerId) =>
            db.GetAssetTutorialSellPrices(ownerId);

        internal Dictionary<int, CareerPriceModel> GetAssetSchoolSellPrices(int ownerId) =>
            db.GetAssetSchoolSellPrices(ownerId);

        internal CareerPriceModel? GetTutorialPricesForType(int typeId) =>
            db.GetTutorialPricesForType(typeId);

        internal CareerPriceModel? GetSchoolPricesForType(int typeId) =>
            db.GetSchoolPricesForType(typeId);

        internal double GetAdjustedPrice(int typeId) =>
            db.GetAdjustedPrice(typeId);

        internal Dictionary<int, double> GetAdjustedPrices() =>
            db.GetAdjustedPrices();

        internal Dictionary<int, PriceModel> GetJitaPricesForLoyaltyItems() =>
            db.GetJitaPricesForLoyaltyItems();

        internal HubPriceModel? GetJitaPricesForType(int typeId) =>
            db.GetJitaPricesForType(typeId);

        internal Dictionary<int, PriceModel> GetJitaPricesForIndustryItems() =>
            db.GetJitaPricesForIndustryProducts();

        internal Dictionary<int, PriceModel> GetHubPricesForIndustryItems(long tradeHubId) =>
            db.GetHubPricesForIndustryProducts(tradeHubId);

        internal Dictionary<int, HubPriceModel> GetHubPricesForIndustryItems() =>
            db.GetHubPricesForIndustryProducts();

        internal Dictionary<int, float?> GetPackagedVolumesForIndustryItems() =>
            db.GetPackagedVolumesForIndustryItems();

        internal PriceModel GetStationPricesForType(long stationId, int typeId) =>
            db.GetStationPricesForType(stationId, typeId);

        internal List<ContractModel> GetCharacterContracts(int characterId) =>
            db.GetCharacterContracts(characterId);

        internal List<ContractModel> GetCorporateContracts(int corporationId) =>
            db.GetCorporateContracts(corporationId);

        internal List<PublicContractItemModel> GetPublicContractItems(int contractId) =>
            db.GetPublicContractItems(contractId);

        /// <summary>
        /// Active and historic orders are read separately and combined by UtilityFunctions.Merge.
        /// </summary>
        internal List<MarketOrdersModel> GetUserOrdersForType(int typeId, OrderType orderType)
        {
            var activeOrders = db.GetUserOrdersForType(typeId, orderType);
            var historicOrders = db.GetUserHistoricOrdersForType(typeId, orderType);
            return UtilityFunctions.Merge(activeOrders, historicOrders);
        }

        /// <summary>
        /// A null owner array returns an empty list. UnionBy keeps the first item seen for each
        /// OrderId and corporation orders come first, so an order present in both sets is kept as
        /// its corporation row.
        /// </summary>
        internal List<MarketOrdersModel> GetAllOwnedOrdersForType(int[] ownerId, int typeId, OrderType orderType)
        {
            if (ownerId == null)
                return [];
            var ua = db.GetAllUserOrdersForType(ownerId, typeId, orderType);
            var ca = db.GetAllCorpOrdersForType(ownerId, typeId, orderType);
            var allOrders = ca.UnionBy(ua, x => x.OrderId);
            
            var uh = db.GetAllUserHistoricOrdersForType(ownerId, typeId, orderType);
            var ch = db.GetAllCorpHistoricOrdersForType(ownerId, typeId, orderType);
            var allHistoric = ch.UnionBy(uh, x => x.OrderId);

            return UtilityFunctions.Merge(allOrders, allHistoric);
        }

        internal List<MarketOrdersModel> GetCorpOrdersForType(int corporationId, int typeId, OrderType orderType)
        {
            var activeOrders = db.GetCorpOrdersForType(corporationId, typeId, orderType);
            var historicOrders = db.GetCorpHistoricOrdersForType(corporationId, typeId, orderType);
            return UtilityFunctions.Merge(activeOrders, historicOrders);
        }

        internal List<RegionModel> GetRegionModels() =>
            db.GetRegionModels();

        internal LastUpdatedModel GetLastModifiedRecord(SyncGroup syncGroup, long syncSet = 0, long subSet = 0)
        {
            return db.GetLastModifiedRecord(syncGroup, syncSet, subSet);
        }

        /// <summary>
        /// Lookup order is memory cache, then the single database row, then ESI. Id 0 returns null
        /// without any lookup. When ESI throws, the error is logged, null is returned and nothing
        /// is cached, so a later call tries again.
        /// </summary>
        internal async Task<string?> GetNameAsync(int id)
        {
            if (id == 0)
                return null;

            if(!_nameCache.TryGetValue(id, out ResolvedId? result))
            {
                // An empty cache means it has never been filled, so every stored name is loaded
                // once and the lookup is tried again before going further.
                if (_nameCache.Count == 0)
                {
                    var names = db.GetAllNames();
                    foreach(var name in names)
                    {
                        _nameCache.Add(name.Id, name);
                    }
                    if (_nameCache.TryGetValue(id, out result))
                        return result?.Name;
                }

                result = db.GetName(id);
                if (result == null)
                {
                    try
                    {
                        // Asks for a single id and takes the first result, then stores it in the
                        // database so later misses in memory can be served locally.
                        var response = await esi.Universe.GetNames([id]).ConfigureAwait(false);
                        result = response.Data?[0];

                        db.StoreName(result);
                    }
                    catch (EsiException e)
                    {
                        _logger?.Error(e, new { Message = "Unable to resolve name for Id", Id = id });
                        return null;
                    }
                }

                // TryAdd rather than Add, so an id that is already cached does not throw.
                _ = _nameCache.TryAdd(result.Id, result);
            }

            return result?.Name;
        }

        internal List<MarketTransactionModel> GetCharacterMarketTransactions(int characterId, DateTime? from = null) =>
            db.GetMarketTransactions(characterId, from);

        internal List<MarketTransactionModel> GetCorpMarketTransactions(int corporationId, DateTime? from = null) =>
            db.GetCorpMarketTransactions(corporationId, from);

        internal List<JournalEntryModel> GetWalletJournal(int ownerId, DateTime? from = null) =>
            db.GetWalletJournal(ownerId, from);

        internal double? GetWalletBalance(int ownerId, byte division = 0) =>
            db.GetWalletBalance(ownerId, division);

        internal double? GetCorporationTotalBalance(int corporationId) =>
            db.GetCorporationTotalBalance(corporationId);

        internal List<MarketOrdersModel> GetCharacterOrders(int characterId) =>
            db.GetCharacterOrders(characterId);

        internal List<MarketOrdersModel> GetCharacterHistoricOrders(int characterId) =>
            db.GetCharacterHistoricOrders(characterId);

        internal List<MarketOrdersModel> GetExpiredMissingBuyOrders(int characterId) =>
            db.GetExpiredMissingBuyOrders(characterId);

        internal List<MarketOrdersModel> GetExpiredMissingSellOrders(int characterId) =>
            db.GetExpiredMissingSellOrders(characterId);

        internal Dictionary<long, string> GetCorpActiveSellOrderLocations(int ownerId) =>
            db.GetCorpActiveSellOrderLocations(ownerId);

        internal Dictionary<int, int> GetCorpActivSelleOrdersByType(int corporationId, long locationId) =>
            db.GetCorpActiveSellOrdersByType(corporationId, locationId);

        internal List<MarketOrdersModel> GetCorpOrders(int corpId) =>
            db.GetCorpOrders(corpId);

        internal List<MarketOrdersModel> GetCorpHistoricOrders(int corpId) =>
            db.GetCorpHistoricOrders(corpId);

        /// <summary>
        /// Active orders come from one request without paging, while historic orders are paged.
        /// Only the active set writes a last-modified record, and it is written before the historic
        /// fetch, so the historic set is refreshed only on calls where the active record has
        /// expired.
        /// </summary>
        internal async Task UpdateCharacterOrders(UserCharacter userCharacter)
        {
            var characterId = userCharacter.CharacterId;
            var lm = db.GetLastModifiedRecord(SyncGroup.CharacterOrders, characterId);
            if (lm.Expires >= DateTime.UtcNow)
                return;

            var tokenData = await GetScopedToken(userCharacter, "esi-markets.read_character_orders.v1").ConfigureAwait(false);

            var orderResponse = await esi.Market.GetCharacterOrders(characterId, tokenData.AccessToken).ConfigureAwait(false);
            var orders = orderResponse.Data;
            var lastModified = orderResponse.LastModified.UtcDateTime;
            var expires = orderResponse.Expires.UtcDateTime;
            foreach(var order in orders)
            {
                // A return of 0 means the location is not in the lookup, so the location is
                // resolved with the character's token and its SystemId is used.
                var systemId = LookupSystemForLocation(order.LocationId);
                if (systemId == 0)
                {
                    var loc = await ResolveLocation(order.LocationId, userCharacter).ConfigureAwait(false);
                    systemId = loc.SystemId;
                }
                order.SystemId = systemId;
            }

            db.UpdateCharacterOrders(orders, characterId, lastModified);

            db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.CharacterOrders, characterId);

            // The historic list is a separate paged endpoint; its LastModified is passed to the
            // database write, and the new expires value is not stored.
            orderResponse = await esi.Market.GetCharacterHistoricOrders(characterId, tokenData.AccessToken, 1).ConfigureAwait(false);
            orders = orderResponse.Data;
            lastModified = orderResponse.LastModified.UtcDateTime;
            expires = orderResponse.Expires.UtcDateTime;
            for (var page = 2; page <= orderResponse.Pages; page++)
            {
                orderResponse = await esi.Market.GetCharacterHistoricOrders(characterId, tokenData.AccessToken, page).ConfigureAwait(false);
                orders.AddRange(orderResponse.Data);
            }
            foreach (var order in orders)
            {
                var systemId = LookupSystemForLocation(order.LocationId);
                if (systemId == 0)
                {
                    var loc = await ResolveLocation(order.LocationId, userCharacter).ConfigureAwait(false);
                    systemId = loc.SystemId;
                }
                order.SystemId = systemId;
            }

            db.UpdateCharacterHistoricOrders(orders, characterId, lastModified);
        }

        /// <summary>
        /// The per-corporation lock is held across the whole sync and released in finally,
        /// including on the early returns and on exceptions. forceEsiSync skips the expiry check
        /// but not the role check.
        /// </summary>
        internal async Task UpdateCorpOrders(int corporationId, UserCharacter userCharacter, bool forceEsiSync = false)
        {
            var syncLock = await _corpOrderLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var lm = db.GetLastModifiedRecord(SyncGroup.CorporateOrders, corporationId);
                if (!forceEsiSync && lm.Expires >= DateTime.UtcNow)
                    return;

                // Without the Accountant or Trader role the method returns without writing a
                // record, so the next call checks again.
                if (!userCharacter.HasRoleAny(Roles.Accountant, Roles.Trader))
                    return;

                var tokenData = await GetScopedToken(userCharacter, "esi-markets.read_corporation_orders.v1").ConfigureAwait(false);

                // Same shape as the character sync, but here the active orders are paged as well
                // and need the corporation order scope.
                var orderResponse = await esi.Market.GetCorporationOrders(corporationId, tokenData.AccessToken, 1).ConfigureAwait(false);
                var orders = orderResponse.Data;
                var lastModified = orderResponse.LastModified.UtcDateTime;
                var expires = orderResponse.Expires.UtcDateTime;
                for (var page = 2; page <= orderResponse.Pages; page++)
                {
                    orderResponse = await esi.Market.GetCorporationOrders(corporationId, tokenData.AccessToken, page).ConfigureAwait(false);
                    orders.AddRange(orderResponse.Data);
                }

                foreach (var order in orders)
                {
                    var systemId = LookupSystemForLocation(order.LocationId);
                    if (systemId == 0)
                    {
                        var loc = await ResolveLocation(order.LocationId, userCharacter).ConfigureAwait(false);
                        systemId = loc.SystemId;
                    }
                    order.SystemId = systemId;
                }

                db.UpdateCorpOrders(orders, corporationId, lastModified);
                db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.CorporateOrders, corporationId);

                // Historic corporation orders are fetched after the active record is saved and,
                // like the character path, store no expiry record of their own.
                orderResponse = await esi.Market.GetCorporationHistoricOrders(corporationId, tokenData.AccessToken, 1).ConfigureAwait(false);
                orders = orderResponse.Data;
                lastModified = orderResponse.LastModified.UtcDateTime;
                expires = orderResponse.Expires.UtcDateTime;
                for (var page = 2; page <= orderResponse.Pages; page++)
                {
                    orderResponse = await esi.Market.GetCorporationHistoricOrders(corporationId, tokenData.AccessToken, page).ConfigureAwait(false);
                    orders.AddRange(orderResponse.Data);
                }
                foreach (var order in orders)
                {
                    var systemId = LookupSystemForLocation(order.LocationId);
                    if (systemId == 0)
                    {
                        var loc = await ResolveLocation(order.LocationId, userCharacter).ConfigureAwait(false);
                        systemId = loc.SystemId;
                    }
                    order.SystemId = systemId;
                }

                db.UpdateCorpHistoricOrders(orders, corporationId, lastModified);
            }
            finally
            {
                syncLock.Release();
            }
        }

        internal Dictionary<int, HubPriceModel> GetPublicContractItemPrices() =>
            db.GetPublicContractItemPrices();

        internal List<ContractItemModel> GetContractItems(int contractId) =>
            db.GetContractItems(contractId);
        #endregion Database methods

        /// <summary>
        /// Icons are cached on disk as "&lt;typeId&gt;_64.png" under the types media folder; a
        /// missing file is downloaded to that path and loaded only when the client reports success,
        /// otherwise null is returned.
        /// </summary>
        internal async Task<Image?> GetTypeIcon(int typeId)
        {
            var iconFile = IconTypesPath + typeId.ToString() + "_64.png";
            if (File.Exists(iconFile))
                return Image.FromFile(iconFile);

            if (await esi.Images.GetTypeIcon(typeId, iconFile).ConfigureAwait(false))
                return Image.FromFile(iconFile);
            
            return null;
        }

        /// <summary>
        /// The record is keyed by region and type together, so each type in a region expires on its
        /// own. Returns 0 when the cache is still fresh, otherwise the number of orders fetched
        /// across every page, so 0 can also mean the region has no orders for the type.
        /// </summary>
        internal async Task<int> UpdateRegionTypeOrders(int regionId, int typeId)
        {
            var lm = db.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, typeId);
            if (lm.Expires >= DateTime.UtcNow)
                return 0;

            // OrderType.All asks for buy and sell orders in one listing, and page 1 gives the page
            // count for the loop below.
            var response = await esi.Market.GetRegionTypeOrders(regionId, typeId, OrderType.All, 1).ConfigureAwait(false);
            var orders = response.Data;
            var lastModified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            for(var page = 2; page <= response.Pages; page++)
            {
                response = await esi.Market.GetRegionTypeOrders(regionId, typeId, OrderType.All, page).ConfigureAwait(false);
                orders.AddRange(response.Data);
            }

            db.UpdateRegionTypeOrders(regionId, typeId, orders, lastModified);

            db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.RegionOrders, regionId, typeId);

            return orders.Count;
        }
    }
}
