using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace GalraTec.Core
{
    internal partial class BusinessLogic
    {
        /// <summary>
        /// The web API can run with a license error held on the client. That error is rethrown
        /// before any work starts, so nothing is synced and no progress is reported.
        /// </summary>
        private async Task SyncAllGalraTec(IProgress<ProgressStruct> progress)
        {
            if (EsiClient.LicenseException != null)
            {
                throw EsiClient.LicenseException;
            }

            // Prime the task pump
            await Task.Delay(1).ConfigureAwait(false);

            // These tasks need no character token and start at once. They run alongside every
            // later stage.
            List<Task> nonAuthTasks = [UpdateMarketPrices(), UpdateSystemCostIndex()];

            // NPC market purchases
            if (CoreState.Get.IsEdition(GalraTecEditions.Professional))
            {
                // The time is captured before the check, and the seven-day window counts from it.
                // The record is written as soon as the task is started, not when it completes.
                DateTime nowTime = DateTime.UtcNow;
                if (db.GetLastModifiedRecord(SyncGroup.LoyaltyStore, -1, 0).Expires < DateTime.UtcNow)
                {
                    nonAuthTasks.Add(UpdateLpStores());
                    db.UpdateLastModifiedRecord(nowTime, nowTime.AddDays(7), SyncGroup.LoyaltyStore, -1, 0);
                }
            }

            List<UserCharacter> ucList = GetUserCharacters();

            // The progress budget is worked out before any sync starts. For example, a
            // Professional edition with 3 characters and 5 regions gives 3*20 + 3*7 + 5*10 = 131.
            int totalOperations = ucList.Count * 20; // Each step has 20 points for api status updates

            if (CoreState.Get.IsEdition(GalraTecEditions.Professional))
            {
                totalOperations += (ucList.Count * 7); // Each corp sync has 7
            }

            Dictionary<int, UserCharacter> regionChars = [];
            Dictionary<int, Character> authedChars = [];
            foreach (UserCharacter ucChar in ucList)
            {
                // Add throws if the same character id appears twice in the user list.
                regionChars.Add(ucChar.CharacterId, ucChar);
                Character authChar = db.GetCharacter(ucChar.CharacterId);
                authedChars.Add(ucChar.CharacterId, authChar);
            }

            // start with all the regions covered by market trading hubs
            Dictionary<int, UserCharacter> regions = [];
            foreach (Tuple<int, int> orderRegion in db.GetOurOrderRegions())
            {
                // A region is bound to the first listed order owner that is one of the user's
                // characters. Regions owned by anyone else are left out here and only come back if
                // a later list adds them.
                if (!regions.ContainsKey(orderRegion.Item1) && regionChars.ContainsKey(orderRegion.Item2))
                {
                    regions.Add(orderRegion.Item1, regionChars[orderRegion.Item2]);
                }
            }

            // add in the major trading hubs
            foreach (int npcRegionId in RegionLists.MajorTradeHubRegions)
            {
                if (!regions.ContainsKey(npcRegionId) && ucList.Count > 0)
                {
                    // The hub and NPC-market regions are assigned to the first character, if one
                    // is registered.
                    regions.Add(npcRegionId, ucList[0]);
                }
            }

            // NPC market purchases
            foreach (NpcMarketModel npcMarket in db.GetNpcMarketOptions())
            {
                if (!regions.ContainsKey(npcMarket.RegionId) && ucList.Count > 0)
                {
                    regions.Add(npcMarket.RegionId, ucList[0]);
                }
            }

            // Each region is budgeted 10 points, which matches the 5 + 5 reported by SyncRegion.
            totalOperations += (regions.Count * 10);

            ProgressStruct pr = new()
            {
                maxValue = totalOperations,
                currentValue = 0
            };

            // The first report sets the maximum with zero done, before any task adds to the
            // counter.
            progress?.Report(pr);

            List<Task> taskList = [];

            foreach (UserCharacter uc in ucList)
            {
                taskList.Add(UpdateCharacterGalraTec(uc, pr, progress));
            }

            // Character syncs must all finish before corporation syncs start. Task.WhenAll
            // rethrows the first failure, and the later stages then never run.
            await Task.WhenAll(taskList).ConfigureAwait(false);

            if (CoreState.Get.IsEdition(GalraTecEditions.Professional))
            {
                taskList.Clear();

                foreach (UserCharacter uc in ucList)
                {
                    taskList.Add(SyncCorpGalraTec(uc, pr, progress));
                }
            }

            // Outside the Professional edition, taskList still holds the finished character tasks,
            // so this await returns at once.
            await Task.WhenAll(taskList).ConfigureAwait(false);

            List<Task> regionTaskList = [];
            foreach (KeyValuePair<int, UserCharacter> region in regions)
            {
                regionTaskList.Add(SyncRegion(region.Key, region.Value, progress, pr));
            }

            await Task.WhenAll(regionTaskList).ConfigureAwait(false);

            List<Task> aclFetchTaskCollection = [];

            foreach (SyncPrivateMarketModel pmms in CoreState.Get.DB.GetPrivateMarkets())
            {
                // A private market whose auth character is not among the user's characters is
                // skipped for this run.
                UserCharacter uc = ucList.Find(x => x.CharacterId == pmms.AuthCharacterId);
                if (uc != null)
                {
                    aclFetchTaskCollection.Add(UpdateStructureOrders(pmms.StructureId, uc));
                }
            }

            await Task.WhenAll(aclFetchTaskCollection).ConfigureAwait(false);

            // The price and cost-index tasks start before everything else but are awaited last. An
            // exception from them only surfaces after the character, corporation, region and
            // structure stages have finished.
            await Task.WhenAll(nonAuthTasks).ConfigureAwait(false);
        }

        // repeat of BusinessLogic.IvyTraderAndCorpSync.cs (SyncCharacterIvyTrader, SyncCorpGalraTec), BusinessLogic.IvyExecutiveSyncAndLocations.cs (SyncCharacterCorpIvyExecutive) and BusinessLogic.GalraTecCharacterSync.cs (UpdateCharacterGalraTec): not in the build
#if false
        private async Task SyncCharacterIvyTrader(UserCharacter uc, IProgress<ProgressStruct> progress, ProgressStruct pr)
        {
            ArgumentNullException.ThrowIfNull(uc);

            // Steps run one after another for this character; each adds 2 points. Ten steps give
            // 20, the per-character budget used in SyncAllGalraTec.
            await UpdateCharacterPublic(uc).ConfigureAwait(false);
            // Interlocked is used because every character, corporation and region task adds to the
            // same counter concurrently.
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCharacterAssets(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCharacterBookmarks(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCharacterBlueprints(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateContracts(uc, false).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCharJournal(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateMyMarketOrders(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateMyMarketHistory(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateMyMiningActivity(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateMySkills(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);
        }

        private async Task SyncCharacterCorpIvyExecutive(UserCharacter uc, IProgress<ProgressStruct> progress, ProgressStruct pr)
        {
            ArgumentNullException.ThrowIfNull(uc);

            // Three steps of 2 points each add 6 to the shared counter.
            await UpdateCorpOrders(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCorpHistory(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);

            await UpdateCorpIndustry(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 2);
            progress?.Report(pr);
        }

        private async Task SyncCharacterGalraTec(UserCharacter uc, IProgress<ProgressStruct> progress, ProgressStruct pr)
        {
            ArgumentNullException.ThrowIfNull(uc);

            // The wallet journal step carries 17 points, and the four later steps add 1 each.
            await UpdateWalletJournal(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 17);
            progress?.Report(pr);

            await UpdateTransactions(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateMyMarketOrders(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateBuyContractItems(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateSellContractItems(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);
        }

        private async Task SyncCorpGalraTec(UserCharacter uc, IProgress<ProgressStruct> progress, ProgressStruct pr)
        {
            ArgumentNullException.ThrowIfNull(uc);

            // The five steps add 3+1+1+1+1 = 7, matching the per-corporation budget of 7.
            await UpdateCorpWalletJournal(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 3);
            progress?.Report(pr);

            await UpdateCorpTransactions(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateCorpOrders(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateCorpBuyContractItems(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);

            await UpdateCorpSellContractItems(uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 1);
            progress?.Report(pr);
        }
#endif

        private async Task SyncRegion(int regionId, UserCharacter uc, IProgress<ProgressStruct> progress, ProgressStruct pr)
        {
            // Market orders for the region are pulled before its structure orders. Each half adds
            // 5, matching the 10 points budgeted per region.
            await UpdateRegionOrders(regionId).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 5);
            progress?.Report(pr);

            await UpdateRegionStructureOrders(regionId, uc).ConfigureAwait(false);
            Interlocked.Add(ref pr.currentValue, 5);
            progress?.Report(pr);
        }

        internal float LookupSecurityForSystem(int systemId)
        {
            // The table is loaded from the database once, on first use, and then kept for all
            // later lookups.
            if (s_secTable == null)
            {
                s_secTable = db.GetSystemSecurityTable();
            }

            // A system missing from the table is logged and reported as security 0, the float
            // default.
            if (!s_secTable.TryGetValue(systemId, out float sys))
            {
                _logger.Warning("Missing system security data", new { systemId }, recordCallerName: nameof(LookupSecurityForSystem));
            }

            return sys;
        }

        internal Dictionary<int, float> GetSystemSecurityTable()
        {
            return db.GetSystemSecurityTable();
        }

        internal Dictionary<int, HubPriceModel> GetAssetPrices(int characterId)
        {
            return db.GetAssetPrices(characterId);
        }

        internal Dictionary<int, HubPriceModel> GetHubPricesForCharacterOrders(int characterId)
        {
            return db.GetHubPricesForCharacterOrders(characterId);
        }

        internal Dictionary<int, HubPriceModel> GetHubPricesForCorpOrders(int corpId)
        {
            return db.GetHubPricesForCorpOrders(corpId);
        }

        internal Dictionary<int, HubPriceModel> GetHubPricesForCharacterHistoricOrders(int characterId)
        {
            return db.GetHubPricesForHistoricCharOrders(characterId);
        }

        internal Dictionary<int, HubPriceModel> GetHubPricesForCorpHistoricOrders(int corpId)
        {
            return db.GetHubPricesForHistoricCorpOrders(corpId);
        }

        internal async Task SyncSolarSystems()
        {
            EsiResponse<List<int>> systemIdList;

            systemIdList = await esi.Universe.GetSolarSystems().ConfigureAwait(false);

            List<SolarSystem> systems = [];
            // Systems are fetched one request at a time. They are stored together only after all
            // succeed, so one failure stores none.
            foreach (int systemId in systemIdList.Data)
            {
                EsiResponse<SolarSystem> systemInfoResponse = await esi.Universe.GetSolarSystem(systemId);

                systems.Add(systemInfoResponse.Data);
            }

            db.UpdateSolarSystems(systems);
        }

        internal List<LocationModel> GetAssetLocations(int characterId)
        {
            return db.GetAssetLocations(characterId);
        }

        internal Dictionary<long, LocationModel> GetBlueprintLocations(int ownerId)
        {
            return db.GetBlueprintLocations(ownerId);
        }

        internal Dictionary<long, LocationModel> GetAllBlueprintLocations(int ownerId)
        {
            return db.GetAllBlueprintLocations(ownerId);
        }

        internal Dictionary<int, IndustryProductModel> GetBlueprintProducts(int ownerId)
        {
            return db.GetBlueprintProducts(ownerId);
        }

        internal List<LocationModel> GetBuyContractLocations(int acceptorId)
        {
            return db.GetBuyContractLocations(acceptorId);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotLocation(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotLocation(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetCourierContractsPivotSource(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetCourierContractsPivotSource(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotLocationClient(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotLocationClient(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotLocationItemType(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotLocationItemType(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotClient(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotClient(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotClientItemType(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotClientItemType(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotLocationClientItemType(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotLocationClientItemType(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotItemType(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotItemType(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetBuyContractsPivotItemTypeClient(int acceptorId, DateTime from, DateTime to)
        {
            return db.GetBuyContractsPivotItemTypeClient(acceptorId, from, to);
        }

        internal List<ContractPivotModel> GetSellContractsPivotClient(int issuerId, DateTime from, DateTime to)
        {
            return db.GetSellContractsPivotClient(issuerId, from, to);
        }

        internal List<ContractPivotModel> GetSellContractsPivotClientItemType(int issuerId, DateTime from, DateTime to)
        {
            return db.GetSellContractsPivotClientItemType(issuerId, from, to);
        }

        internal List<JournalPivotModel> GetTopJournalPivots(int subjectId, DateTime from, DateTime to)
        {
            return db.GetTopJournalPivots(subjectId, from, to);
        }

        internal List<JournalTransactionModel> GetJournalTransactions(int subjectId, DateTime from, DateTime to, TransactionType transType, byte division)
        {
            return db.GetJournalTransactions(subjectId, from, to, transType, division);
        }

        internal List<TraderBrokerFeeModel> GetTransTypePivotFirstParty(int subjectId, DateTime from, DateTime to, TransactionType transType)
        {
            return db.GetTransTypePivotFirstParty(subjectId, from, to, transType);
        }

        internal List<TraderBrokerFeeModel> GetTransTypePivotSecondParty(int subjectId, DateTime from, DateTime to, TransactionType transType)
        {
            return db.GetTransTypePivotSecondParty(subjectId, from, to, transType);
        }

        internal List<MarketTransPivotModel> GetMarketTransPivotLocation(bool corp, int ownerId, bool buy, DateTime from, DateTime to)
        {
            return db.GetMarketTransPivotLocation(corp, ownerId, buy, from, to);
        }

        internal List<MarketTransPivotModel> GetMarketTransPivotLocationTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetMarketTransPivotLocationTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetMarketTransPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetMarketTransPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetMarketTransPivotLocationTraderItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetMarketTransPivotLocationTraderItemType(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetMarketTransPivotItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetMarketTransPivotItemType(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetOrdersCreatedPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetOrdersCreatedPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetOrdersExpiredPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetOrdersExpiredPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetOrdersCancelledPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetOrdersCancelledPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetOrdersCompletedPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetOrdersCompletedPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetSellToBuyPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetSellToBuyPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetSellToBuyPivotItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetSellToBuyPivotItemType(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetSellToNpcPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetSellToNpcPivotTrader(corporate, buy, ownerId, from, to);
        }

        internal List<MarketTransPivotModel> GetSellToNpcTransactions(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
        {
            return db.GetSellToNpcTransactions(corporate, buy, ownerId, from, to);
        }

        // repeat of BusinessLogic.IvyExecutiveSyncAndLocations.cs (ResolveLocation): not in the build
#if false
        internal async Task<LocationModel> ResolveLocation(long locationId, UserCharacter userCharacter)
        {
            LocationModel lm = db.GetLocation(locationId);
            if (lm == null)
            {
                // Ids below 90000000 are looked up as stations and cast to int. All others are
                // treated as structures.
                if (locationId < 90000000)
                {
                    Station s1 = db.GetStation((int)locationId);
                    if (s1 == null) { return null; }

                    SystemModel systemModel1 = LookupSystemModel(s1.SystemId);
                    lm = new LocationModel(s1, systemModel1);
                }
                else
                {
                    Structure s = db.GetStructure(locationId);
                    // Only a caller that supplies a character can trigger a structure fetch.
                    // Without one, an unknown structure resolves to null.
                    if (s == null && userCharacter != null)
                    {
                        s = await GetStructure(locationId, userCharacter).ConfigureAwait(false);
                    }
                    // we may not be able to see this structure, but repetitive calls to it will cause bans
                    // plus, CCP is dropping this API :(
                    if (s == null)
                    {
                        // A null result is not stored, so the next call for this id tries again.
                        return null;
                    }

                    SystemModel systemModel = LookupSystemModel(s.SystemId);
                    lm = new LocationModel(s, systemModel);
                }

                // Stored so the next lookup of this id is answered by db.GetLocation without
                // rebuilding.
                db.StoreLocation(lm);
            }

            return lm;
        }
#endif

        internal int LookupSystemForLocation(long locationId)
        {
            // The in-memory table is checked before the database, and this method never calls the
            // web API.
            if (_locationIdSystemIdTable.TryGetValue(locationId, out int systemId))
            {
                return systemId;
            }

            LocationModel lm = db.GetLocation(locationId);
            if (lm == null)
            {
                if (locationId < 90000000)
                {
                    Station s = db.GetStation((int)locationId);
                    // An unknown location returns 0, which is not cached, so later calls query the
                    // database again.
                    if (s == null) { return 0; }

                    // TryAdd keeps whichever entry arrived first when two lookups race, and both
                    // carry the same system id.
                    _ = _locationIdSystemIdTable.TryAdd(locationId, s.SystemId);

                    return s.SystemId;
                }
                else
                {
                    Structure s = db.GetStructure(locationId);
                    if (s == null) { return 0; }

                    _ = _locationIdSystemIdTable.TryAdd(locationId, s.SystemId);

                    return s.SystemId;
                }
            }
            else
            {
                _ = _locationIdSystemIdTable.TryAdd(locationId, lm.SystemId);

                return lm.SystemId;
            }
        }

        internal async Task UpdateCorpAssets(int corporationId, UserCharacter userCharacter, bool forceEsiSync = false)
        {
            // One lock per corporation lets different corporations download in parallel while
            // serialising repeated requests for the same one.
            SemaphoreSlim syncLock = await _corpAssetsLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                LastUpdatedModel lastUpdated = db.GetLastModifiedRecord(SyncGroup.Assets, corporationId, 0);
                // The expiry is checked inside the per-corporation lock. A caller that waited on
                // the lock sees the fresh record left by the previous holder and returns without a
                // second download.
                if (forceEsiSync == false && lastUpdated.Expires >= DateTime.UtcNow)
                {
                    return;
                }

                // Without the Director role the method returns silently. No record is written, so
                // the next call checks again.
                if (!userCharacter.HasRoleAny(Roles.Director))
                {
                    return;
                }

                SsoTokenData tokenData = await GetScopedToken(userCharacter, "esi-assets.read_corporation_assets.v1").ConfigureAwait(false);

                try
                {
                    // Page 1 is fetched alone first, because only its response says how many pages
                    // exist.
                    EsiResponse<List<Asset>> assetResponse = await esi.Assets.GetCorporationAssets(corporationId, tokenData.AccessToken, 1).ConfigureAwait(false);

                    List<Asset> assetList = assetResponse.Data;
                    // LastModified and Expires come from page 1 only. Later pages do not change
                    // the recorded freshness.
                    DateTime localLastModified = assetResponse.LastModified.UtcDateTime;
                    DateTime responseExpires = assetResponse.Expires.UtcDateTime;

                    for (int page = 2; page <= assetResponse.Pages; page++)
                    {
                        assetResponse = await esi.Assets.GetCorporationAssets(corporationId, tokenData.AccessToken, page).ConfigureAwait(false);
                        assetList.AddRange(assetResponse.Data);
                    }

                    // Passed empty, so no asset names are supplied with this update.
                    Dictionary<long, string> assetNameIdList = [];

                    db.UpdateAssets(corporationId, assetList, assetNameIdList);
                    db.UpdateLastModifiedRecord(localLastModified, responseExpires, SyncGroup.Assets, corporationId, 0);
                }
                catch (EsiForbiddenException fex)
                {
                    _logger.Error("Forbidden Error downloading corp assets from Esi", fex, new { corporationId, userCharacter.Name, forceEsiSync }, recordCallerName: nameof(UpdateCorpAssets));
                    DateTime now = DateTime.UtcNow;
                    // A forbidden response backs off for one day before the error is rethrown.
                    // Other errors write no record, so the next call retries immediately.
                    db.UpdateLastModifiedRecord(now, now.AddDays(1), SyncGroup.Assets, corporationId, 0);
                    throw;
                }
                catch (Exception ex)
                {
                    _logger.Error("Error downloading corp assets from Esi", ex, new { corporationId, userCharacter.Name, forceEsiSync }, recordCallerName: nameof(UpdateCorpAssets));
                    throw;
                }
            }
            finally
            {
                syncLock.Release();
            }

            // Raised after the lock is released, and only when a download completed. The early
            // returns and the rethrows skip it.
            AssetsUpdated?.Invoke(corporationId);
        }

        internal Task FetchPackagedVolumesForAssets(UserCharacter userCharacter)
        {
            // The character's own id serves as the asset owner.
            return FetchPackagedVolumesForAssets(userCharacter.CharacterId, userCharacter);
        }

        internal async Task FetchPackagedVolumesForAssets(int ownerId, UserCharacter userCharacter)
        {
            List<int> typeIds = db.GetAssetTypesWithMissingPackagedVolume(ownerId);

            List<ItemType> itemTypes = [];
            // One failed type fetch aborts the method and stores nothing. The industry variant
            // below logs and skips instead.
            foreach (int typeId in typeIds)
            {
                ItemType it = (await esi.Universe.GetItemType(typeId).ConfigureAwait(false)).Data;

                itemTypes.Add(it);
            }

            db.UpdatePackageVolume(itemTypes);
        }

        internal async Task FetchPackagedVolumesForIndustryItems()
        {
            List<int> typeIds = db.GetIndustryTypesWithMissingPackagedVolume();

            List<ItemType> itemTypes = [];
            foreach (int typeId in typeIds)
            {
                try
                {
                    ItemType it = (await esi.Universe.GetItemType(typeId).ConfigureAwait(false)).Data;

                    itemTypes.Add(it);
                }
                catch (Exception ex)
                {
                    // A failed type is logged and left out. It is still missing next time, so it
                    // is tried again.
                    _logger.Error(ex, new { typeId }, recordCallerName: nameof(FetchPackagedVolumesForIndustryItems));
                }
            }

            // Stores whatever was fetched, even when some or all types failed.
            db.UpdatePackageVolume(itemTypes);
        }

        internal async Task<List<ItemType>> SyncItemTypes(bool all = false)
        {
            List<ItemType> newTypes = [];

            LastUpdatedModel lastUpdated = db.GetLastModifiedRecord(SyncGroup.ItemTypes, 0, 0);
            // Returns null while the record is fresh, but an empty or filled list after a sync.
            // Callers must tell the two apart.
            if (lastUpdated.Expires >= DateTime.UtcNow)
            {
                return null;
            }

            EsiResponse<List<int>> itemTypeIdsResponse = await esi.Universe.GetItemTypes(1).ConfigureAwait(false);
            List<int> itemTypes = itemTypeIdsResponse.Data;
            DateTime localLastModified = itemTypeIdsResponse.LastModified.UtcDateTime;
            DateTime responseExpires = itemTypeIdsResponse.Expires.UtcDateTime;

            // Pages start at 2 because page 1 above already supplied the data and the page count.
            for (int page = 2; page <= itemTypeIdsResponse.Pages; page++)
            {
                itemTypeIdsResponse = await esi.Universe.GetItemTypes(page).ConfigureAwait(false);
                itemTypes.AddRange(itemTypeIdsResponse.Data);
            }

            if (all)
            {
                int count = 0;
                int overallCount = 0;
                List<Task> taskList = [];

                foreach (int t in itemTypes)
                {
                    // taskList is never cleared, so each batch await also re-awaits finished
                    // tasks. At most 20 started tasks are unfinished at any one time.
                    taskList.Add(DownloadTypeIdFromEsi(t));

                    count++;
                    overallCount++;

                    // 20 concurrent
                    if (count == 20)
                    {
                        await Task.WhenAll(taskList).ConfigureAwait(false);
                        count = 0;
                    }
                }

                // Awaits the last partial batch. With 45 types, batches of 20 and 20 are awaited
                // inside the loop and the final 5 here.
                await Task.WhenAll(taskList).ConfigureAwait(false);
            }
            else
            {
                // Only type ids not yet stored are fetched, one at a time, and each is written as
                // soon as it arrives.
                HashSet<int> missing = db.CheckForNewTypes(itemTypes);

                foreach (int tid in missing)
                {
                    EsiResponse<ItemType> typeResponse = await esi.Universe.GetItemType(tid).ConfigureAwait(false);

                    db.UpdateItemType(typeResponse.Data);

                    newTypes.Add(typeResponse.Data);
                }
            }

            // The record is written only after every page and type has been handled. Any exception
            // leaves it expired so the whole sync runs again.
            db.UpdateLastModifiedRecord(localLastModified, responseExpires, SyncGroup.ItemTypes, 0, 0);

            // On the all path this list stays empty; only the missing-type path fills it.
            return newTypes;
        }

        internal int GetItemTypeCount()
        {
            return db.GetItemTypeCount();
        }

        internal async Task<ItemType> GetItemType(int typeId)
        {
            // Errors are logged and rethrown. A type not found locally is fetched once and stored,
            // and is never expired.
            try
            {
                ItemType it = db.GetItemType(typeId);

                if (it == null)
                {
                    // no expiration, these wont change, except for capsuleers
                    it = (await esi.Universe.GetItemType(typeId)).Data;

                    db.StoreItemType(it);
                }

                return it;
            }
            catch (Exception ex)
            {
                _logger?.Error(ex, new { typeId }, recordCallerName: nameof(GetItemType));
                throw;
            }
        }

        internal async Task<ItemType> GetItemType(string typeName)
        {
            try
            {
                ItemType it = db.GetItemType(typeName);

                if (it == null)
                {
                    // no expiration, these wont change, except for capsuleers
                    EsiResponse<ResolvedNames> resolvedIds = await esi.Universe.GetIDs([typeName]).ConfigureAwait(false);

                    // A name the API cannot resolve returns null rather than throwing.
                    if (resolvedIds.Data == null || resolvedIds.Data.ItemTypes == null || resolvedIds.Data.ItemTypes.Count == 0)
                    {
                        return null;
                    }

                    // When the name resolves to several types, only the first is used.
                    int typeId = resolvedIds.Data.ItemTypes[0].Id;

                    it = (await esi.Universe.GetItemType(typeId).ConfigureAwait(false)).Data;

                    db.UpdateItemType(it);
                }

                return it;
            }
            catch (Exception ex)
            {
                _logger?.Error(ex, new { typeName }, recordCallerName: nameof(GetItemType));
                throw;
            }
        }

        internal List<ItemType> GetMarketTypes()
        {
            return db.GetMarketTypes();
        }

        private async Task<Structure> GetStructure(long structureId, UserCharacter userCharacter, bool forceEsi = false)
        {
            // no expiration, these don't change
            Structure structure = forceEsi ? null : db.GetStructure(structureId);
            // forceEsi skips the stored copy and overwrites it with a fresh fetch.
            if (structure == null)
            {
                SsoTokenData tokenData = await GetScopedToken(userCharacter, "esi-universe.read_structures.v1");
                structure = (await esi.Universe.GetStructure(structureId, tokenData.AccessToken)).Data;
                // The id is set from the argument before storing, so the stored row is keyed by
                // the requested id.
                structure.StructureId = structureId;
                db.StoreStructure(structure);
            }

            return structure;
        }

        /// <summary>
        /// Get the specified station model.
        /// </summary>
        /// <param name="stationId">Id of the station to fetch.</param>
        /// <returns>Station data.</returns>
        internal async Task<Station> GetStationAsync(int stationId)
        {
            Station station = db.GetStation(stationId);
            if (station == null)
            {
                station = (await esi.Universe.GetStation(stationId)).Data;

                // Constellation, region and security are copied from the system model before
                // storing. Stored stations therefore carry them without a later lookup.
                SystemModel systemModel = LookupSystemModel(station.SystemId);
                station.ConstellationId = systemModel.ConstellationId;
                station.RegionId = systemModel.RegionId;
                station.Security = systemModel.Security;

                db.StoreStation(station);
            }

            return station;
        }

        // helper to map character / system skills to levels of warehouse service
        internal Dictionary<int, long> GetWarehouseLevelForIndustryMaterials(int? warehouseOwner = null, int? systemId = null)
        {
            return db.GetWarehouseLevelForIndustryMaterials(warehouseOwner, systemId);
        }
    }
}
