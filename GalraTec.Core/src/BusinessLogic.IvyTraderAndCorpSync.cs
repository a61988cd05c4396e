/*
 * Refreshes a character's and its corporation's data from ESI into the local database, one step at
 * a time, incrementing a shared progress counter and reporting after each step.
 * SyncCharacterIvyTrader refreshes the character, its corporation history and its corporation. It
 * then pulls roles, orders, attributes, skills, skill queue and standings. SyncCorpGalraTec pulls
 * the corporation's orders, transactions, journal, assets, blueprints, jobs and wallet balances.
 * Many steps catch specific ESI or SSO failures and log a warning, so later steps still run.
 * UpdateCorporateContractItems fetches items for contracts whose content is missing, with
 * throttling and bounded retries.
 */
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using System.Collections.Concurrent;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;

namespace GalraTec.Core;

internal partial class BusinessLogic
{
    /// <summary>
    /// Runs ten steps and increments pr.currentValue once after each, including steps whose
    /// exception was caught and logged. The first three steps and UpdateCharacterOrders have no
    /// catch, so an exception there ends the run and skips the remaining increments.
    /// </summary>
    public async Task SyncCharacterIvyTrader(UserCharacter uc, ProgressStruct pr, IProgress<ProgressStruct>? progress)
    {
        await UpdateCharacter(uc.CharacterId).ConfigureAwait(false);
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        await UpdateCorporationHistory(uc.CharacterId).ConfigureAwait(false);
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // The character is read from the database after the refresh steps above. Its CorporationId
        // drives the corporation update and the corp-order step.
        var afg = db.GetCharacter(uc.CharacterId);

        await UpdateCorporation(afg.CorporationId).ConfigureAwait(false);
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorporationRoles(uc).ConfigureAwait(false);
        }
        catch (SsoErrorException ex)
        {
            _logger?.Warning("Failed to update Character Corp Roles", ex, new { charName = uc.Name }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        // There is no try/catch here, so any failure stops the sync at this point.
        await UpdateCharacterOrders(uc).ConfigureAwait(false);
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorpOrders(afg.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Market", ex, new { charName = uc.Name, corpId = afg.CorporationId }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCharacterAttributes(uc).ConfigureAwait(false);
        }
        catch (SsoErrorException ex)
        {
            _logger?.Warning("Failed to update Character Attributes", ex, new { charName = uc.Name }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCharacterSkills(uc).ConfigureAwait(false);
        }
        catch (SsoErrorException ex)
        {
            _logger?.Warning("Failed to update Character Skills", ex, new { charName = uc.Name }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCharacterSkillQueue(uc).ConfigureAwait(false);
        }
        catch (SsoErrorException ex)
        {
            _logger?.Warning("Failed to update Character Skill Queue", ex, new { charName = uc.Name }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCharacterStandings(uc).ConfigureAwait(false);
        }
        catch (SsoErrorException ex)
        {
            _logger?.Warning("Failed to update Character Standings", ex, new { charName = uc.Name }, nameof(SyncCharacterIvyTrader));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);
    }

    /// <summary>
    /// Runs seven steps with one increment each. It does not refresh the character first, so the
    /// corporation id is whatever is already stored for the character.
    /// </summary>
    public async Task SyncCorpGalraTec(UserCharacter uc, ProgressStruct pr, IProgress<ProgressStruct>? progress)
    {
        var ch = db.GetCharacter(uc.CharacterId);

        try
        {
            await UpdateCorpOrders(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Market Orders", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorpMarketTransactions(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Market Transactions", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorpWalletJournal(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiForbiddenException ex)
        {
            _logger?.Warning("Failed to update Corp Wallet Journal", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            // Unlike the other steps, this catches every exception type, so even non-ESI failures
            // in the asset update are logged and skipped.
            await UpdateCorpAssets(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger?.Warning("Failed to update Corp Assets", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            // The exception filter handles only SSO errors and forbidden responses. Any other
            // EsiException propagates and aborts the remaining steps.
            await UpdateCorpBlueprints(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiException ex) when (ex is SsoErrorException || ex is EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Blueprints", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorpIndustryJobs(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiException ex) when (ex is SsoErrorException || ex is EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Industry Jobs", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);

        try
        {
            await UpdateCorporateWalletsBalance(ch.CorporationId, uc, false).ConfigureAwait(false);
        }
        catch (EsiException ex) when (ex is SsoErrorException || ex is EsiForbiddenException)
        {
            _logger?.Warning("Failed to update Corp Wallets Balance", ex, new { charName = uc.Name, corpId = ch.CorporationId }, nameof(SyncCorpGalraTec));
        }
        Interlocked.Increment(ref pr.currentValue);
        progress?.Report(pr);
    }

    /// <summary>
    /// Loops over contract ids that the database reports as lacking content. Each contract is
    /// fetched, its items are stored, and its last-modified record is updated. A contract is
    /// skipped when its record shows Expires different from LastModified, unless forceEsiSync is
    /// set. Requests are throttled to batches of 19 per 10-second window, measured by requestTimer.
    /// </summary>
    internal async Task UpdateCorporateContractItems(int corporationId, UserCharacter userCharacter, bool forceEsiSync = false)
    {
        var corpContractIds = db.GetCorpContractsWithMissingContent(corporationId);
        int requestCount = 0;
        var requestTimer = Stopwatch.StartNew();

        foreach (var cci in corpContractIds)
        {
            var lmr = db.GetLastModifiedRecord(SyncGroup.AssociatedContracts, cci);
            // A contract counts as due only when its Expires equals LastModified. The 404 branch
            // below sets Expires far in the future, so a missing contract is never retried unless
            // forced.
            if (!forceEsiSync && lmr.Expires != lmr.LastModified)
                continue;

            int attempt = 0;
            while (true)
            {
                // A token for the corporation-contracts scope is requested on every attempt,
                // including retries.
                var ctd = await GetScopedToken(userCharacter, "esi-contracts.read_corporation_contracts.v1").ConfigureAwait(false);

                try
                {
                    // The counter is incremented before the call, so failed requests also count
                    // toward the 19-request window.
                    requestCount++;
                    var esiResponse = await esi.Contracts.GetCorporationContractItems(corporationId, cci, ctd.AccessToken).ConfigureAwait(false);
                    var data = esiResponse.Data;
                    var lastModified = esiResponse.LastModified.UtcDateTime;
                    var expires = esiResponse.Expires.UtcDateTime;
                    db.StoreContractItems(data, cci);
                    db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.AssociatedContracts, cci);
                    // Example of the throttle: if 19 requests have completed after 4,200 ms, delay
                    // is 10000 - 4200 = 5800 ms. After that wait the counter and timer start a new
                    // window. If 10 s have already passed, delay is not positive and no wait
                    // happens.
                    if (requestCount >= 19)
                    {
                        int delay = 10000 - (int)requestTimer.ElapsedMilliseconds;
                        if (delay > 0)
                            await Task.Delay(delay).ConfigureAwait(false);
                        requestCount = 0;
                        requestTimer.Restart();
                    }
                    break;
                }
                catch (EsiException ex)
                {
                    if (ex.StatusCode == HttpStatusCode.NotFound)
                    {
                        // A 404 marks the contract as synced now, with SqlDateTime.MaxValue as
                        // expiry. The loop then moves on without throwing.
                        db.UpdateLastModifiedRecord(DateTime.UtcNow, SqlDateTime.MaxValue.Value, SyncGroup.AssociatedContracts, cci);
                        break;
                    }

                    // On status 520 the method logs a warning, waits 5 s and resets the throttle
                    // window. This still counts as a failed attempt.
                    if (ex.StatusCode == (HttpStatusCode)520)
                    {
                        string message = ex.Message;
                        _logger?.Warning("We got 520 error when retrieving corp contract items. Error message: " + message, new
                        {
                            Exception = ex
                        }, "UpdateCorporateContractItems");
                        await Task.Delay(5000).ConfigureAwait(false);
                        requestCount = 0;
                        requestTimer.Restart();
                    }

                    // Any non-404 EsiException uses up one of three attempts. On the third failure
                    // the original exception is rethrown, which abandons the remaining contracts.
                    attempt++;
                    if (attempt >= 3)
                        throw;
                }
            }
        }
    }
}
