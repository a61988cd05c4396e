/*
 * Pulls public contract items and structure market orders from the ESI client into the local
 * database, using a sync record per group and id to decide whether a fetch is due. Both methods
 * fetch page 1, then pages 2 through Pages, append them, store the result and write the response's
 * Last-Modified and Expires times into the sync record. Each unit of work runs under a semaphore,
 * either the caller's or one fetched per structure id, and releases it in a finally. An Expires of
 * SqlDateTime.MaxValue marks a contract that returned 404 or a structure that refused access.
 */
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace GalraTec.Core
{
    partial class BusinessLogic
    {
        /// <summary>
        /// Waits on the caller's semaphore, so the caller sets how many contracts load at once.
        /// </summary>
        private async Task UpdateItemsForPublicContract(int contractId, SemaphoreSlim throttle)
        {
            await throttle.WaitAsync();
            try
            {
                var syncModel = db.GetLastModifiedRecord(SyncGroup.AssociatedContracts, contractId);
                // Only a record whose Expires equals its LastModified is fetched; every other
                // record returns at once and the finally still releases the semaphore.
                if (syncModel.Expires != syncModel.LastModified)
                    return;

                try
                {
                    var response = await esi.Contracts.GetPublicContractItems(contractId).ConfigureAwait(false);
                    List<ContractRecordPublic>? items = response.Data;
                    DateTime lastModified = response.LastModified.UtcDateTime;
                    DateTime expires = response.Expires.UtcDateTime;
                    // Pages comes from the first response, so a single-page contract (Pages of 1)
                    // skips this loop.
                    for (int page = 2; page <= response.Pages; page++)
                    {
                        var pageResponse = await esi.Contracts.GetPublicContractItems(contractId, page).ConfigureAwait(false);
                        items.AddRange(pageResponse.Data);
                    }

                    if (items != null)
                        db.StorePublicContractItems(items, contractId);

                    // The response times are stored even when no items were stored.
                    db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.AssociatedContracts, contractId, 0);
                }
                catch (EsiException esiEx)
                {
                    // A 404 stores LastModified as now and Expires as SqlDateTime.MaxValue; the
                    // two differ, so the check above skips this contract on every later call.
                    if (esiEx.StatusCode == HttpStatusCode.NotFound)
                        db.UpdateLastModifiedRecord(DateTime.UtcNow, System.Data.SqlTypes.SqlDateTime.MaxValue.Value, SyncGroup.AssociatedContracts, contractId, 0);
                    else
                        _logger?.Warning($"Failed retrieving items for public contract {contractId} after 3 attempts", new { Exception = esiEx }, nameof(UpdateItemsForPublicContract));
                }
                catch (JsonException jEx)
                {
                    // JSON errors and non-404 ESI errors leave the sync record untouched, so the
                    // next call tries the contract again.
                    _logger?.Error("Ignoring json parsing error for public contract items", jEx, new { contractId = contractId }, nameof(UpdateItemsForPublicContract));
                }
            }
            finally
            {
                throttle.Release();
            }
        }

        /// <summary>
        /// Returns the number of orders fetched across all structures synced in this call. A
        /// regionId of 0 selects every private market, whatever its region.
        /// </summary>
        internal async Task<int> UpdateRegionStructureOrders(int regionId, UserCharacter userCharacter, bool forceEsiSync = false)
        {
            SsoTokenData? currentToken = null;
            int updated = 0;
            var structureMap = db.GetMarketStructuresFromRegion(regionId);
            var privateStructures = db.GetPrivateMarkets().Where(x => x.RegionId == regionId || regionId == 0);
            var privateMap = privateStructures.ToDictionary(x => x.StructureId);
            var userCharacters = db.GetUserCharacters();

            // Union drops duplicates, so a structure that is both public and private is synced
            // only once.
            var structureIds = privateMap.Keys.Union(structureMap.Keys).ToList();
            foreach (var structureId in structureIds)
            {
                // Holds a semaphore obtained for this structure id across the check, the fetch and
                // the store.
                var throttle = await GetStructureLock(structureId).ConfigureAwait(false);
                await throttle.WaitAsync().ConfigureAwait(false);
                try
                {
                    var syncModel = db.GetLastModifiedRecord(SyncGroup.StructureOrders, structureId);
                    try
                    {
                        // Check whether the structure is a private market
                        UserCharacter? useCharacter = userCharacter;
                        bool hasCorp = false;
                        // A private market whose AuthCharacterId matches a stored character is
                        // read with that character's token; otherwise the caller's character is
                        // used.
                        if (privateMap.TryGetValue(structureId, out var privateMarket))
                        {
                            var pCharacter = userCharacters.Find(x => x.CharacterId == privateMarket.AuthCharacterId);
                            if (pCharacter != null)
                            {
                                useCharacter = pCharacter;
                                hasCorp = true;
                            }
                        }

                        // Only update if an empty list is served or the data is stale
                        if ((!hasCorp || syncModel.Expires != System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                            && syncModel.Expires >= DateTime.UtcNow)
                            continue;

                        // Reaching this point means the record has expired, or the structure is a
                        // private market with an authorising character and an Expires of MaxValue.
                        // A MaxValue mark forces that private market to be fetched on every call,
                        // while other structures are skipped until the expiry time passes.
                        currentToken = await GetScopedToken(useCharacter, "esi-markets.structure_markets.v1").ConfigureAwait(false);
                        var serverOrders = await esi.Market.GetStructureOrders(structureId, currentToken.AccessToken).ConfigureAwait(false);
                        List<MarketOrder> orders = serverOrders.Data;
                        DateTime orderLastModified = serverOrders.LastModified.UtcDateTime;
                        DateTime orderExpires = serverOrders.Expires.UtcDateTime;
                        for (int page = 2; page <= serverOrders.Pages; page++)
                        {
                            var serverPageOrders = await esi.Market.GetStructureOrders(structureId, currentToken.AccessToken, page).ConfigureAwait(false);
                            orders.AddRange(serverPageOrders.Data);
                        }

                        // The null-forgiving operator relies on each id coming from one of the two
                        // maps: an id missing from structureMap must have come from privateMap.
                        int solarSystemId = structureMap.TryGetValue(structureId, out var mappedSystemId) ? mappedSystemId : privateMarket!.SystemId;
                        db.UpdateStructureOrders(structureId, regionId, solarSystemId, orders, orderLastModified);
                        db.UpdateLastModifiedRecord(orderLastModified, orderExpires, SyncGroup.StructureOrders, structureId, 0);
                        // Counts orders from every page, including structures that return none.
                        updated += orders.Count;
                        if (orders.Count == 0)
                            _logger?.Info($"Structure has 0 orders in market", new { StructureId = structureId, RegionId = regionId }, nameof(UpdateRegionStructureOrders));
                    }
                    catch (EsiForbiddenException fEx)
                    {
                        // On a 403 the structure's stored orders are deleted, and the record gets
                        // an Expires of MaxValue. A non-private structure is then skipped until
                        // that time; this structure's lock is still released by the finally.
                        var location = db.GetLocation(structureId);
                        _logger?.Warning($"Market Access denied ({(int)fEx.StatusCode} {fEx.StatusCode})", new
                        {
                            StructureId = structureId,
                            StructureName = location.Name,
                            Error = fEx.ForbiddenError,
                            UserCharacter = userCharacter
                        }, nameof(UpdateRegionStructureOrders));

                        var locCount = db.RemoveStructureOrders(structureId);
                        _logger?.Info($"Deleted Market Orders for structure denying access", new
                        {
                            StructureId = structureId,
                            StructureName = location.Name,
                            Deleted = locCount
                        }, nameof(UpdateRegionStructureOrders));

                        db.UpdateLastModifiedRecord(DateTime.UtcNow, System.Data.SqlTypes.SqlDateTime.MaxValue.Value, SyncGroup.StructureOrders, structureId);
                        continue;
                    }
                    catch (Exception e)
                    {
                        // Any other error is logged and rethrown, which ends the loop and leaves
                        // later structures unsynced.
                        var locStructure = db.GetLocation(structureId);
                        _logger.Error(e, new { RegionId = regionId, StructureId = structureId, StructureName = locStructure?.Name, UserCharacter = userCharacter }, nameof(UpdateRegionStructureOrders));
                        throw;
                    }
                }
                finally
                {
                    throttle.Release();
                }
            }

            return updated;
        }
    }
}
