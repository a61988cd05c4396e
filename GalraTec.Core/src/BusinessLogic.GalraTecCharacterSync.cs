using EsiSharp;
using GalraTec.Core.Models;
using System.Data.Common;
using System.Net;
using System.Text.Json;

namespace GalraTec.Core
{
    internal partial class BusinessLogic
    {
        /// <summary>
        /// Syncs one character through a fixed sequence of updates, advancing pr.currentValue once
        /// after each step and reporting it; a full run adds 20 to the counter. Each increment
        /// comes after its step whether that step succeeded or had its SsoErrorException caught, so
        /// callers can size the progress total by step count.
        /// </summary>
        private async Task UpdateCharacterGalraTec(UserCharacter uc, ProgressStruct pr, IProgress<ProgressStruct>? progress)
        {
            // Contracts are awaited before the contract item sync starts on the next line.
            await UpdateCharacterContracts(uc, false).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            // The item sync is started but not awaited here, so it runs alongside every later
            // step. Its exceptions surface only at the await near the end of this method.
            Task contractsItemTask = UpdateCharacterContractItems(uc, false);
            await UpdateCharacter(uc.CharacterId).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            await UpdateCorporationHistory(uc.CharacterId).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            // This read comes after UpdateCharacter, so the corporation id is taken from the
            // record that was just updated.
            var ch = db.GetCharacter(uc.CharacterId);
            await UpdateCorporation(ch.CorporationId).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            // An SsoErrorException from roles is logged and skipped. Any other exception type
            // propagates and ends the whole sync.
            try
            {
                await UpdateCorporationRoles(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Corp Roles", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            // Orders, transactions, journal, balance and assets have no catch. A failure in any of
            // them stops the method before the remaining steps and before the contract item task
            // is awaited here.
            await UpdateCharacterOrders(uc).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            await UpdateMarketTransactions(uc).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            await UpdateWalletJournal(uc).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            await UpdateCharacterWalletBalance(uc).ConfigureAwait(false);
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            // The counter advances only after assets finish, because a throw above leaves the
            // progress where it was.
            await UpdateAssets(uc, false).ConfigureAwait(false);

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            #region additional Scopes

            // Each step in this region follows the same pattern: an SsoErrorException is logged
            // under the character's name and the sync moves on, and the counter advances either
            // way. Other exceptions are not caught.
            try
            {
                await UpdateCharacterAttributes(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Attributes", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateCharacterSkills(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Skills", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateCharacterSkillQueue(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Skillqueue", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateMiningLedger(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Mining Ledger", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateLoyaltyPoints(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Loyalty Points", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                // The false argument matches the one given to contracts, contract items, assets
                // and industry jobs.
                await UpdateBlueprints(uc, false).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Blueprints", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateIndustryJobs(uc, false).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Industry Jobs", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateCharacterStandings(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Standings", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            try
            {
                await UpdateCharacterResearch(uc).ConfigureAwait(false);
            }
            catch (SsoErrorException ex)
            {
                _logger?.Warning("Failed to update Character Research", ex, new DataItem<string>(uc.Name), recordCallerName: "SyncCharacterGalraTec");
            }

            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);

            // Awaiting here joins the concurrent contract item sync only after all other steps
            // have run.
            try
            {
                await contractsItemTask.ConfigureAwait(false);
            }
            catch (EsiException ex) when (ex.StatusCode == HttpStatusCode.TooManyRequests)
            {
                _logger?.Warning("Hit UpdateCharacterContractItems rate limit", ex, new DataItem<string, int>(uc.Name, uc.CharacterId), recordCallerName: "SyncCharacterGalraTec");
            }

            // Final step of the run, bringing the total advance for this call to 20.
            Interlocked.Increment(ref pr.currentValue);
            progress?.Report(pr);
            #endregion // additional Scopes
        }
    }
}
