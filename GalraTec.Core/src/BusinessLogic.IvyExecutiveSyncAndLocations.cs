/*
 * Runs a corporation-wide data sync for one character and turns numeric location IDs into
 * LocationModel records. The sync starts the corporation contracts work without awaiting it and
 * runs the character-level trader sync. It then reloads the character and updates market
 * transactions, wallet journal, assets, blueprints, industry jobs and wallet balances one after
 * another, awaiting the contracts task last. Location resolution checks the database first, picks
 * a lookup by the ID's numeric range, and writes resolved results back to the database unless they
 * are of type Other.
 */
using System.Text.Json;
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using static EsiSharp.EsiEndpoints;

namespace GalraTec.Core;

internal partial class BusinessLogic
{
    /// <summary>
    /// Sync character data and corporation data, contracts, market transactions, wallet journals, assets, blueprints, industry jobs and wallet balances.
    /// </summary>
    /// <param name="uc">Character whose data and corporation data are synced</param>
    private async Task SyncCharacterCorpIvyExecutive(UserCharacter uc, IProgress<ProgressStruct>? progress = null, ProgressStruct pr = default)
    {
        // The corporation ID read here is what the contracts task is started with, before the
        // character sync has run.
        var character = db.GetCharacter(uc.CharacterId);

        // Give corporation contracts sync a head start
        var contractsSync = SyncCorporationContracts(character.CorporationId, uc, progress, pr);

        // The contracts task runs synchronously until its first await yields, then proceeds
        // alongside this character sync and the corp steps below.
        await SyncCharacterIvyTrader(uc, pr, progress).ConfigureAwait(false);

        // Reloaded so the corp steps below read the character record as stored after the character
        // sync.
        character = db.GetCharacter(uc.CharacterId);

        try
        {
            // Only EsiForbiddenException is tolerated here; any other exception leaves the method,
            // skipping the remaining steps.
            await UpdateCorpMarketTransactions(character.CorporationId, uc).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Market Transactions", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
        }
        // The counter advances whether the step succeeded or was forbidden, so each step adds
        // exactly one.
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // Update character and corp data
        try
        {
            await UpdateCorpWalletJournal(character.CorporationId, uc).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Wallet Journal", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // Assets
        try
        {
            await UpdateCorpAssets(character.CorporationId, uc).ConfigureAwait(false);

        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Assets", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // BPCs
        try
        {
            // From here on, SSO errors are tolerated as well as forbidden responses.
            await UpdateCorpBlueprints(character.CorporationId, uc).ConfigureAwait(false);

        }
        catch (EsiException ex) when (ex is SsoErrorException or EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Blueprints", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // Industry Jobs
        try
        {
            await UpdateCorpIndustryJobs(character.CorporationId, uc).ConfigureAwait(false);
        }
        catch (EsiException ex) when (ex is SsoErrorException or EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Industry Jobs", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // Wallets
        try
        {
            await UpdateCorporateWalletsBalance(character.CorporationId, uc).ConfigureAwait(false);
        }
        catch (EsiException ex) when (ex is SsoErrorException or EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Wallets Balance", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));

        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // Awaiting the contracts task last lets any exception it did not catch surface here.
        await contractsSync.ConfigureAwait(false);

        // Reports two progress steps, one after contracts and one after contract items, each
        // counted even on a tolerated failure.
        async Task SyncCorporationContracts(int corporationId, UserCharacter uc, IProgress<ProgressStruct>? progress, ProgressStruct pr)
        {
            try
            {
                await UpdateCorporateContracts(character.CorporationId, uc).ConfigureAwait(false);
            }
            catch (EsiException ex) when (ex is SsoErrorException || ex is EsiForbiddenException)
            {
                _logger?.Warning("Failed to update Corp Contracts", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
            }
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                // Runs only after the contracts update has finished or failed with a tolerated
                // error.
                await UpdateCorporateContractItems(character.CorporationId, uc).ConfigureAwait(false);
            }
            catch (EsiException ex) when (ex is SsoErrorException || ex is EsiForbiddenException)
            {
                _logger?.Warning("Failed to update Corp Contract Items", ex, new { uc.Name, character.CorporationId }, nameof(SyncCharacterCorpIvyExecutive));
            }
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
        }
    }

    #region Async NaiveItems

    /// <summary>
    /// Returns a location for the ID or throws; IDs that resolve to nothing throw rather than
    /// return null.
    /// </summary>
    internal async Task<LocationModel> ResolveLocation(long locationId, UserCharacter userCharacter)
    {

        // First check local cache
        LocationModel? location = db.GetLocation(locationId);
        if (location is not null) { return location; }

        // IDs 60,000,000 to 63,999,999 are looked up as stations, e.g. 60,000,123 goes to
        // GetStationAsync.
        if (locationId >= 60000000 && locationId < 64000000)
        {
            var station = await GetStationAsync((int)locationId).ConfigureAwait(false);
            // A null station leaves location null, which leads to the exception at the end.
            if (station is not null)
            {
                location = new(locationId, station.Name, LocationModelType.Station, station.SystemId);
            }
        }
        else if (locationId >= 30000000 && locationId < 32000000)
        {
            // IDs 30,000,000 to 31,999,999 come from the local system table, with no ESI call.
            var solarSystem = db.GetSystem((int)locationId);
            location = new()
            {
                LocationId = solarSystem.SystemId,
                Name = solarSystem.Name,
                LocationModelType = LocationModelType.SolarSystem,
                SystemId = solarSystem.SystemId
            };
        }
        else if (locationId >= 32000000 && locationId < 33000000)
        {
            // Abyssal space is not resolved
        }
        else if (locationId == 2004)
        {
            // A fixed entry with system 0; its type is SolarSystem, so it is stored in the
            // database like a real location.
            location = new(2004, "*** ASSET SAFETY ***", LocationModelType.SolarSystem, 0);
        }
        else // structure
        {

            // Try to get structure data from cache
            if (_forbiddenLocations.TryGetValue(locationId, out var value)) { location = value; }
            else
            {
                // Any ID not matched above, including IDs at or above 64,000,000, is treated as a
                // structure.
                try
                {
                    // The structure request is made with the given character's access.
                    var structure = await GetStructure(locationId, userCharacter).ConfigureAwait(false);
                    if (structure is not null)
                    {
                        location = new(locationId, structure.Name, LocationModelType.Structure, structure.SystemId);
                    }
                }
                catch (HttpRequestException e)
                {
                    // Type Other keeps this result out of the database, so a later call tries the
                    // lookup again.
                    location = new(locationId, $"Unknown location ({locationId}). Esi api response '{e.StatusCode}'", LocationModelType.Other);
                    _logger?.Error(e, new { LocationId = locationId }, nameof(ResolveLocation));

                }
                catch (EsiForbiddenException e)
                {
                    // Forbidden results are kept in memory so later calls for this ID skip ESI,
                    // and a last-modified record valid until the next UTC midnight is written for
                    // the structure.
                    location = new(locationId, $"Forbidden location ({locationId})", LocationModelType.Other);
                    _forbiddenLocations.TryAdd(locationId, location);
                    db.UpdateLastModifiedRecord(DateTime.UtcNow, DateTime.UtcNow.Date.AddDays(1), SyncGroup.Structure, locationId);
                    _logger?.Error(e, new { LocationId = locationId }, nameof(ResolveLocation));
                }
                catch (EsiException e)
                {
                    // This handler must follow the EsiForbiddenException one, because a catch for
                    // the base type placed earlier would not compile.
                    location = new(locationId, $"Unknown location ({locationId}). Esi api response '{e.StatusCode}'", LocationModelType.Other);
                    _logger?.Error(e, new { LocationId = locationId }, nameof(ResolveLocation));
                }
            }

        }

        if (location is not null)
        {
            // Only successfully resolved locations are stored; Other entries stay uncached except
            // through the forbidden cache.
            if (location.LocationModelType != LocationModelType.Other) { db.StoreLocationModel(location); }
        }
        else
        {
            // Reached for abyssal IDs 32,000,000 to 32,999,999 and for station or structure
            // lookups that returned null.
            throw new Exception($"Unable to resolve location with id '{locationId}' for {userCharacter.Name}");
        }
        return location;
    }

    #endregion

}
