/*
 * Keeps locally stored character and corporation data in step with ESI, and reads it back for
 * industry, standings and trade views. Each Update method first reads the stored last-modified
 * record for its sync group and owner id. It returns early while that record's Expires is at or
 * after the current UTC time. Otherwise it gets a scoped token, fetches the data (walking extra
 * pages where it loops over them), writes the data, and only then writes the new modified and
 * expires times, so a failed data write leaves the old record in place and the next call retries.
 * Corporation updates run one at a time per corporation through item locks and check the
 * character's corporation roles before fetching. Read methods mostly delegate to db, adding
 * standing modifiers, combined trade averages and an on-disk image cache.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core
{
    internal partial class BusinessLogic
    {
        // General purpose

        internal Dictionary<int, ItemTypeModel> GetGroupTypes(int groupId)
        {
            // Pass-through to db with no ESI request or expiry check.
            return db.GetGroupTypes(groupId);
        }

        // Get from SDE

        internal Dictionary<int, SkillModel> GetPerfectIndustrySkills()
        {
            // Served straight from db; unlike the Update methods, nothing here contacts ESI or
            // checks a sync record.
            return db.GetPerfectIndustrySkills();
        }

        // Skills

        /// <summary>
        /// Get a dictionary of character skills.
        /// Key: skillId
        /// Value: skill
        /// </summary>
        internal Dictionary<int, SkillModel> GetCharacterSkills(int characterId, bool attributes = false)
        {
            // Reads stored skills only, so call UpdateCharacterSkills first if the data must be
            // current; the attributes flag is forwarded unchanged.
            return db.GetCharacterSkills(characterId, attributes);
        }
        internal SkillpointsModel GetCharacterSkillpoints(int characterId)
        {
            return db.GetCharacterSkillpoints(characterId);
        }
        /// <summary>
        /// The stored Expires time, taken from the previous ESI response, decides whether to
        /// refetch. The skills are written before the sync record, and CharacterSkillsUpdated fires
        /// only after both writes succeed.
        /// </summary>
        internal async Task UpdateCharacterSkills(UserCharacter uc)
        {
            // Haven't expired, skip
            if (db.GetLastModifiedRecord(SyncGroup.CharacterSkills, uc.CharacterId, 0).Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var token = await GetScopedToken(uc, "esi-skills.read_skills.v1").ConfigureAwait(false);

            // Fetch from ESI
            var result = await esi.Skills.GetCharacterSkills(uc.CharacterId, token.AccessToken).ConfigureAwait(false);
            var model = result.Data;
            // LastModified and Expires arrive as offsets and are converted to UTC, so they compare
            // directly with DateTime.UtcNow in the expiry check on the next call.
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // Save changes
            db.UpdateCharacterSkills(uc.CharacterId, model);
            // Written after the data, so an exception in the data write keeps the old expiry and
            // the next call fetches again.
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.CharacterSkills, uc.CharacterId);

            // Event
            CharacterSkillsUpdated?.Invoke(uc.CharacterId);
        }

        /// <summary>
        /// Find all structures accessible to user character.
        /// Query does text comparison.
        /// </summary>
        /// <param name="name">String to search for in structure names.</param>
        /// <returns>List of structures found on ESI.</returns>
        internal async Task<List<Structure>> StructureSearch(string name, UserCharacter uc, bool strict = false)
        {
            // A fresh scoped token is requested on every search; strict is forwarded to ESI
            // unchanged.
            var token = await GetScopedToken(uc, "esi-search.search_structures.v1").ConfigureAwait(false);
            var result = await esi.Search.Search(uc.CharacterId, name, EsiSharp.SearchCategories.Structure, token.AccessToken, strict).ConfigureAwait(false);

            var structures = new List<Structure>();

            // ESI returns only ids; when Data or its Structure list is null the method returns an
            // empty list.
            if (result.Data?.Structure != null)
            {
                foreach (var id in result.Data.Structure)
                {
                    // ResolveLocation runs before GetStructure so the row is stored by the time it
                    // is read. Ids are handled one after another, so n hits cost n sequential
                    // round trips.
                    await ResolveLocation(id, uc).ConfigureAwait(false);
                    var structure = db.GetStructure(id);
                    structures.Add(structure);
                }
            }

            return structures;
        }

        /// <summary>
        /// Find all NPC stations accessible to user character.
        /// Query does text comparison.
        /// </summary>
        /// <param name="name">String to search for in station names.</param>
        /// <returns>List of stations found on ESI.</returns>
        internal async Task<List<Station>> StationSearch(string name, UserCharacter uc, bool strict = false)
        {
            var token = await GetScopedToken(uc, "esi-search.search_structures.v1").ConfigureAwait(false);
            var result = await esi.Search.Search(uc.CharacterId, name, EsiSharp.SearchCategories.Station, token.AccessToken, strict).ConfigureAwait(false);

            var stations = new List<Station>();

            // As with structures, a null Data or Station list yields an empty list.
            if (result.Data?.Station != null)
            {
                foreach (var stationId in result.Data.Station)
                {
                    // Same resolve-then-read order as StructureSearch, reading from the station
                    // table instead.
                    await ResolveLocation(stationId, uc).ConfigureAwait(false);
                    var structure = db.GetStation(stationId);
                    stations.Add(structure);
                }
            }

            return stations;
        }

        /// <summary>
        /// Find all inventory types accessible to user character.
        /// Query does text comparison.
        /// </summary>
        /// <param name="name">String to search for in inventory type names.</param>
        /// <returns>List of inventory types found on ESI.</returns>
        internal async Task<List<ItemType>> InventoryTypeSearch(string name, UserCharacter uc, bool strict = false)
        {
            var token = await GetScopedToken(uc, "esi-search.search_structures.v1").ConfigureAwait(false);
            var result = await esi.Search.Search(uc.CharacterId, name, EsiSharp.SearchCategories.InventoryType, token.AccessToken, strict).ConfigureAwait(false);

            var itemTypes = new List<ItemType>();

            if (result.Data?.InventoryType != null)
            {
                // Populate caches
                foreach (var id in result.Data.InventoryType)
                {
                    // Each GetItemType call is awaited in turn, so the returned list follows the
                    // order of the ids ESI listed.
                    var itemType = await GetItemType(id).ConfigureAwait(false);
                    itemTypes.Add(itemType);
                }
            }

            return itemTypes;
        }

        /// <summary>
        /// Same expiry-gated fetch-then-save flow as UpdateCharacterSkills, but no event is raised
        /// afterwards.
        /// </summary>
        internal async Task UpdateCharacterSkillQueue(UserCharacter uc)
        {
            // Haven't expired, skip
            if (db.GetLastModifiedRecord(SyncGroup.CharacterSkillQueue, uc.CharacterId, 0).Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var token = await GetScopedToken(uc, "esi-skills.read_skillqueue.v1").ConfigureAwait(false);

            // Fetch from ESI
            var result = await esi.Skills.GetCharacterSkillQueue(uc.CharacterId, token.AccessToken).ConfigureAwait(false);
            var model = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // Save changes
            db.UpdateCharacterSkillQueue(uc.CharacterId, model);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.CharacterSkillQueue, uc.CharacterId);

        }

        // Industry

        internal async Task UpdateSystemCostIndex()
        {
            // Cost indices are not tied to a character, so the sync record uses owner id 0 and no
            // token is needed.
            if (db.GetLastModifiedRecord(SyncGroup.SystemCostIndex, 0, 0).Expires >= DateTime.UtcNow)
                return;

            var result = await esi.Industry.GetSystemCostIndices().ConfigureAwait(false);
            var model = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            db.UpdateSystemCostIndex(model);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.SystemCostIndex);
        }

        internal async Task UpdateIndustryFacilities()
        {
            // Same global, token-free flow as UpdateSystemCostIndex, under its own sync group.
            if (db.GetLastModifiedRecord(SyncGroup.IndustryFacilities, 0, 0).Expires >= DateTime.UtcNow)
                return;

            var result = await esi.Industry.GetFacilities().ConfigureAwait(false);
            var model = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            db.UpdateIndustryFacilities(model);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.IndustryFacilities);
        }

        internal async Task UpdateMiningLedger(UserCharacter uc)
        {
            if (db.GetLastModifiedRecord(SyncGroup.MiningLedger, uc.CharacterId, 0).Expires >= DateTime.UtcNow)
                return;

            var tokenData = await GetScopedToken(uc, "esi-industry.read_character_mining.v1").ConfigureAwait(false);

            // Page 1 supplies the modified and expires values that are stored later; the response
            // headers of later pages are not kept.
            var result = await esi.Industry.GetCharacterMiningLedger(tokenData.CharacterID, tokenData.AccessToken, 1).ConfigureAwait(false);
            var ledger = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // get the rest if any
            for (int i = 2; i <= result.Pages; i++)
            {
                // Pages 2 through Pages are appended to the page-1 list. For example, Pages = 3
                // makes two more requests, while Pages = 1 skips the loop.
                result = await esi.Industry.GetCharacterMiningLedger(tokenData.CharacterID, tokenData.AccessToken, i).ConfigureAwait(false);
                ledger.AddRange(result.Data);
            }

            // Save changes
            db.UpdateMiningLedger(uc.CharacterId, ledger);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.MiningLedger, uc.CharacterId);
        }
        internal async Task UpdateCharacterResearch(UserCharacter uc)
        {
            // Haven't expired, skip
            if (db.GetLastModifiedRecord(SyncGroup.ResearchAgents, uc.CharacterId, 0).Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var token = await GetScopedToken(uc, "esi-characters.read_agents_research.v1").ConfigureAwait(false);

            // Fetch from ESI
            var result = await esi.Character.GetResearchAgents(token.CharacterID, token.AccessToken).ConfigureAwait(false);
            var model = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // Save changes
            db.UpdateCharacterResearch(uc.CharacterId, model);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.ResearchAgents, uc.CharacterId);
        }
        internal List<ResearchModel> GetCharacterResearch(int charId)
        {
            return db.GetCharacterResearch(charId);
        }
        internal List<ResearchAgentModel> GetResearchAgents()
        {
            return db.GetResearchAgents();
        }

        internal List<StandingModel> GetCharacterStandings(int characterId)
        {
            // Returns the stored standings with SkillId, Skill text and Modifier filled in from
            // the character's current skill levels.
            var standings = db.GetStandings(characterId);

            // Get characters skill levels (Connections, Diplomacy, Criminal Connections)
            var skillDict = GetCharacterSkills(characterId);
            // The ContainsKey guards make an untrained skill count as level 0, which gives a
            // modifier of 0.
            var connLvl = skillDict.ContainsKey(3359) ? skillDict[3359].ActiveLevel : 0;
            var dipLvl = skillDict.ContainsKey(3357) ? skillDict[3357].ActiveLevel : 0;
            var criLvl = skillDict.ContainsKey(3361) ? skillDict[3361].ActiveLevel : 0;

            // Find if standing is from NPC corp, faction or criminal org
            // Then set appropiate skill and modifier
            foreach (var item in standings)
            {
                // Negative base standings are tested first, so they always use Diplomacy, even
                // when FromId is in Models.Factions.Criminals.
                if (item.BaseStanding < 0)
                {
                    // Diplomacy
                    item.SkillId = 3357;
                    // The active level is used directly as an index into SkillLevel, so it must
                    // stay within that array's bounds.
                    item.Skill = $"Diplomacy {SkillLevel[dipLvl]}";
                    // The modifier is 4% per level of the gap to 10. Base -2 with Diplomacy 4
                    // gives (10 - -2) * 0.16 = 1.92.
                    item.Modifier = (10 - item.BaseStanding) * (0.04f * dipLvl);
                }
                else if (Models.Factions.Criminals.Contains(item.FromId))
                {
                    // Criminal connections
                    item.SkillId = 3361;
                    item.Skill = $"Criminal Connections {SkillLevel[criLvl]}";
                    // Same formula with Criminal Connections. Base 3 at level 5 gives 7 * 0.2 =
                    // 1.4.
                    item.Modifier = (10 - item.BaseStanding) * (0.04f * criLvl);
                }
                else
                {
                    // Connections
                    item.SkillId = 3359;
                    item.Skill = $"Connections {SkillLevel[connLvl]}";
                    // Every non-negative standing from outside the criminal set lands here. Base 5
                    // with Connections 3 gives 5 * 0.12 = 0.6.
                    item.Modifier = (10 - item.BaseStanding) * (0.04f * connLvl);
                }
            }
            return standings;
        }

        /// <summary>
        /// Get cost index for a solar system, for all known activities.
        /// </summary>
        /// <param name="systemId">Solar systems id.</param>
        /// <returns>List of cost indices.</returns>
        internal CostIndexModel GetSystemCostIndexModel(int systemId)
        {
            return db.GetSystemCostIndexModel(systemId);
        }
        /// <summary>
        /// Get cost index for all solar system, for all known activities.
        /// </summary>
        /// <returns>List of cost indices.</returns>
        internal List<CostIndexModel> GetSystemCostIndexModels()
        {
            return db.GetSystemCostIndexModels();
        }

        /// <summary>
        /// Get industry facilitites owned by NPCs.
        /// </summary>
        /// <param name="systemId">Solars system id.</param>
        /// <returns>List of facilities</returns>
        internal List<FacilityModel> GetNpcFacilities(int? systemId = null)
        {
            // A null systemId is passed straight to db.
            return db.GetNpcFacilities(systemId);
        }
        internal List<FacilityModel> GetStructuresAsFacilityModels(int? systemId = null)
        {
            // Same optional system filter as GetNpcFacilities, forwarded unchanged.
            return db.GetStructuresAsFacilityModels(systemId);
        }

        internal List<MiningRecordModel> GetMiningLedger(int charId)
        {
            return db.GetMiningRecordModels(charId);
        }


        // Character/Corp data

        internal async Task UpdateBlueprints(UserCharacter uc, bool forceEsiSync = false)
        {
            // forceEsiSync bypasses only the expiry check; the token request and the full page
            // walk still happen.
            var upd = db.GetLastModifiedRecord(SyncGroup.Blueprints, uc.CharacterId, 0);

            // Haven't expired, skip
            if (!forceEsiSync && upd.Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var tokenData = await GetScopedToken(uc, "esi-characters.read_blueprints.v1").ConfigureAwait(false);

            // Page 1's headers give the modified and expires times; later pages only add rows.
            var result = await esi.Character.GetBlueprints(tokenData.CharacterID, tokenData.AccessToken, 1).ConfigureAwait(false);
            var blueprints = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // get the rest if any
            for (int i = 2; i <= result.Pages; i++)
            {
                result = await esi.Character.GetBlueprints(tokenData.CharacterID, tokenData.AccessToken, i).ConfigureAwait(false);
                blueprints.AddRange(result.Data);
            }

            // Save changes
            db.UpdateBlueprints(uc.CharacterId, blueprints);
            // Character and corporation blueprints share the Blueprints sync group and are told
            // apart only by the owner id.
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.Blueprints, uc.CharacterId);

            // Event
            BlueprintsUpdated?.Invoke(uc.CharacterId);
        }
        internal async Task UpdateCorpBlueprints(int corporationId, UserCharacter uc, bool forceEsiSync = false)
        {
            // There is one lock per corporation id. A second caller for the same corporation waits
            // here, and if the first sync finished it sees the new Expires and returns unless
            // forced. Different corporations proceed in parallel.
            var syncLock = await _corpBlueprintsLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            // Every exit from the try, including the early returns, releases the lock in the
            // finally block.
            try
            {
                var upd = db.GetLastModifiedRecord(SyncGroup.Blueprints, corporationId, 0);

                // Haven't expired, skip
                if (!forceEsiSync && upd.Expires >= DateTime.UtcNow)
                    return;

                // The role check comes after the expiry check. A character without Director
                // returns without requesting a token.
                if (!uc.HasRoleAny(EsiSharp.Roles.Director))
                    return;

                // Get a new token
                var tokenData = await GetScopedToken(uc, "esi-corporations.read_blueprints.v1").ConfigureAwait(false);


                var result = await esi.Corporation.GetBlueprints(corporationId, tokenData.AccessToken, 1).ConfigureAwait(false);
                var blueprints = result.Data;
                var modified = result.LastModified.UtcDateTime;
                var expires = result.Expires.UtcDateTime;

                // get the rest if any
                for (int i = 2; i <= result.Pages; i++)
                {
                    result = await esi.Corporation.GetBlueprints(corporationId, tokenData.AccessToken, i).ConfigureAwait(false);
                    blueprints.AddRange(result.Data);
                }

                // Save changes
                db.UpdateBlueprints(corporationId, blueprints);
                db.UpdateLastModifiedRecord(modified, expires, SyncGroup.Blueprints, corporationId);
            }
            finally
            {
                // The event after this block runs only when the try completed. The early returns
                // leave the method directly, so they raise no event.
                syncLock.Release();
            }

            // Event
            BlueprintsUpdated?.Invoke(corporationId);
        }

        /// <summary>
        /// Serializes the stored blueprints for one owner together with that owner id. The task is
        /// returned unawaited, so the caller must await it before disposing the stream it owns.
        /// </summary>
        internal Task ExportBlueprintLibrary(int ownerId, Stream exportFile)
        {
            var model = new BlueprintExport
            {
                OwnerId = ownerId,
                Blueprints = db.GetBlueprintsForExport(ownerId)
            };

            return JsonSerializer.SerializeAsync(exportFile, model);
        }

        internal async Task ImportBlueprintLibrary(Stream importFile)
        {
            var model = await JsonSerializer.DeserializeAsync<BlueprintExport>(importFile).ConfigureAwait(false);
            // Rows are written under the OwnerId read from the file, not one chosen by the caller.
            // No sync record is touched.
            db.UpdateBlueprints(model.OwnerId, model.Blueprints);
        }

        internal async Task UpdateIndustryJobs(UserCharacter uc, bool forceEsiSync = false)
        {
            // forceEsiSync skips only this expiry check.
            var upd = db.GetLastModifiedRecord(SyncGroup.IndustryJobs, uc.CharacterId, 0);

            // Haven't expired, skip
            if (!forceEsiSync && upd.Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var tokenData = await GetScopedToken(uc, "esi-industry.read_character_jobs.v1").ConfigureAwait(false);

            // Get completed jobs first, this info might be more picky updated when using '?include_completed=1'...
            var result = await esi.Industry.GetCharacterJobs(tokenData.CharacterID, false, tokenData.AccessToken).ConfigureAwait(false);
            var jobs = result.Data;
            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // ...and then everything else
            result = await esi.Industry.GetCharacterJobs(tokenData.CharacterID, true, tokenData.AccessToken).ConfigureAwait(false);
            // Only the data of this second request is used; modified and expires stay those of the
            // first request. UnionBy keeps the first item seen for each JobId, so a job in both
            // responses keeps its record from the first list.
            var temp = result.Data;

            // Merge lists
            jobs = jobs.UnionBy(temp, x => x.JobId).ToList();

            // Save changes
            db.UpdateIndustryJobs(uc.CharacterId, jobs);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.IndustryJobs, uc.CharacterId);

            // Event
            IndustryJobsUpdated?.Invoke(uc.CharacterId);
        }
        internal async Task UpdateCorpIndustryJobs(int corporationId, UserCharacter uc, bool forceEsiSync = false)
        {
            // Same per-corporation locking pattern as UpdateCorpBlueprints, using a separate lock
            // set.
            var syncLock = await _corpIndustryLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var upd = db.GetLastModifiedRecord(SyncGroup.IndustryJobs, corporationId, 0);

                // Haven't expired, skip
                if (!forceEsiSync && upd.Expires >= DateTime.UtcNow)
                    return;

                // Only characters with the FactoryManager role continue; others return after the
                // expiry check without requesting a token or raising the event.
                if (!uc.HasRoleAny(EsiSharp.Roles.FactoryManager))
                    return;

                // Get a new token
                var tokenData = await GetScopedToken(uc, "esi-industry.read_corporation_jobs.v1").ConfigureAwait(false);



                // Get completed jobs first, this info might be more picky updated when using '?include_completed=1'...
                var result = await esi.Industry.GetCorporationJobs(corporationId, false, tokenData.AccessToken, 1).ConfigureAwait(false);
                // The stored modified and expires come from page 1 of the first pass; neither the
                // later pages nor the second pass change them.
                var jobs = result.Data;
                var modified = result.LastModified.UtcDateTime;
                var expires = result.Expires.UtcDateTime;

                // get the rest if any
                for (int i = 2; i <= result.Pages; i++)
                {
                    result = await esi.Industry.GetCorporationJobs(corporationId, false, tokenData.AccessToken, i).ConfigureAwait(false);
                    jobs.AddRange(result.Data);
                }

                // ...and then everything else
                result = await esi.Industry.GetCorporationJobs(corporationId, true, tokenData.AccessToken, 1).ConfigureAwait(false);
                // Unlike the character version, both passes walk every page before the lists are
                // merged by JobId. For a duplicate JobId, the entry from the first pass is kept.
                var temp = result.Data;

                // get the rest if any
                for (int i = 2; i <= result.Pages; i++)
                {
                    result = await esi.Industry.GetCorporationJobs(corporationId, true, tokenData.AccessToken, i).ConfigureAwait(false);
                    temp.AddRange(result.Data);
                }

                // Merge lists
                jobs = jobs.UnionBy(temp, x => x.JobId).ToList();

                // Save changes
                db.UpdateIndustryJobs(corporationId, jobs);
                // Stored under the corporation id in the IndustryJobs group, separate from each
                // character's own record.
                db.UpdateLastModifiedRecord(modified, expires, SyncGroup.IndustryJobs, corporationId);
            }
            finally
            {
                syncLock.Release();
            }

            // Event
            IndustryJobsUpdated?.Invoke(corporationId);
        }

        /// <summary>
        /// No force flag exists here; the expiry check always applies.
        /// </summary>
        internal async Task UpdateMarketTransactions(UserCharacter uc)
        {
            // Limit access, currently allmost never changes
            if (db.GetLastModifiedRecord(SyncGroup.MarketTransactions, uc.CharacterId, 0).Expires >= DateTime.UtcNow)
                return;

            // Get a new token
            var token = await GetScopedToken(uc, "esi-wallet.read_character_wallet.v1").ConfigureAwait(false);

            // Fetch from ESI
            var result = await esi.Wallet.GetTransactions(token.CharacterID, token.AccessToken).ConfigureAwait(false);
            var model = result.Data;
            // A single unpaged request is made. A response of 2500 or more rows, the batch size
            // the corporation method pages by, is only logged as a warning.
            if (result.Data.Count >= 2500)
                CoreState.Get.Logger.Warning($"2500 market transactions received. Posssibly more to get.", new { uc.Name, uc.CharacterId }, "UpdateMarketTransactions");

            var modified = result.LastModified.UtcDateTime;
            var expires = result.Expires.UtcDateTime;

            // Save changes
            db.UpdateCharacterMarketTransactions(model, uc.CharacterId);
            db.UpdateLastModifiedRecord(modified, expires, SyncGroup.MarketTransactions, uc.CharacterId);

        }
        internal async Task UpdateCorpMarketTransactions(int corporationId, UserCharacter uc, bool forceEsiSync = false)
        {
            var syncLock = await _corpMarketTransLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var upd = db.GetLastModifiedRecord(SyncGroup.MarketTransactions, corporationId, 0);

                // Haven't expired, skip
                if (!forceEsiSync && upd.Expires >= DateTime.UtcNow)
                    return;

                // Either accountant role is enough to proceed.
                if (!uc.HasRoleAny(EsiSharp.Roles.Accountant, EsiSharp.Roles.JuniorAccountant))
                    return;

                // These start at default and are overwritten by each division's first response, so
                // the stored record ends up with division 7's times.
                DateTime modified = default;
                DateTime expires = default;

                // Wallet divisions 1 through 7 are walked in order, each fetched and saved
                // separately. An exception partway through leaves earlier divisions written but
                // the sync record unchanged.
                for (byte division = 1; division < 8; division++)
                {
                    // A token is requested again for every division, not once for the whole loop.
                    var token = await GetScopedToken(uc, "esi-wallet.read_corporation_wallets.v1").ConfigureAwait(false);
                    var result = await esi.Wallet.GetCorporationTransactions(corporationId, division, token.AccessToken).ConfigureAwait(false);
                    var model = result.Data;
                    modified = result.LastModified.UtcDateTime;
                    expires = result.Expires.UtcDateTime;

                    // Get 2500 at a time
                    while (result.Data.Count >= 2500)
                    {
                        // Fetching continues from the TransactionId at index 2499, the last row of
                        // a full 2500 batch. The loop guard keeps that index valid, and a shorter
                        // batch ends the loop. For example, batches of 2500, 2500 and 300 make
                        // three requests.
                        result = await esi.Wallet.GetCorporationTransactionsFromId(corporationId, division, result.Data[2499].TransactionId, token.AccessToken).ConfigureAwait(false);
                        model.AddRange(result.Data);
                    }

                    // Save changes for division
                    db.UpdateCorpMarketTransactions(model, corporationId, division);
                }

                db.UpdateLastModifiedRecord(modified, expires, SyncGroup.MarketTransactions, corporationId);
            }
            finally
            {
                // Unlike the blueprint and job syncs, no event is raised after this sync.
                syncLock.Release();
            }
        }

        /// <summary>
        /// Get analysis based on market transactions. 
        /// </summary>
        /// <param name="typeId">The ID of item type to get trade data for.</param>
        /// <param name="buy">True if buy, false if sell transactions.</param>
        /// <param name="fromDate">Earliest range date.</param>
        internal long GetTradeVolume(int typeId, bool buy, DateTime fromDate)
        {
            return db.GetTradeVolume(typeId, buy, fromDate);
        }
        internal long GetOwnerTradeVolume(int typeId, int ownerId, bool buy, DateTime fromDate)
        {
            return db.GetOwnerTradeVolume(typeId, ownerId, buy, fromDate);
        }
        internal long GetCorpTradeVolume(int typeId, int corpId, bool buy, DateTime fromDate)
        {
            // Order and contract volumes are queried separately and summed.
            var transVol = db.GetCorpOrderTradeVolume(typeId, corpId, buy, fromDate);
            var contrVol = db.GetCorpContractTradeVolume(typeId, corpId, buy, fromDate);
            return transVol + contrVol;
        }
        internal long GetCorpTradeVolume(int typeId, int corpId, long locationId, bool buy, DateTime fromDate)
        {
            // This overload takes a single db total filtered by location instead of summing two
            // queries.
            return db.GetCorpTradeVolume(typeId, corpId, locationId, buy, fromDate);
        }
        internal double GetAvgUnitPrice(int typeId, bool buy, DateTime fromDate)
        {
            return db.GetAvgUnitPrice(typeId, buy, fromDate);
        }

        internal DateTime GetNewestTradeDate(int typeId, bool buy)
        {
            return db.GetNewestTradeDate(typeId, buy);
        }

        /// <summary>
        /// Get analysis based on market transactions. 
        /// </summary>
        /// <param name="corporationId">The id of the corporation.</param>
        /// <param name="typeId">The item type id.</param>
        /// <param name="buy">True if buy, false if sell transactions.</param>
        /// <param name="fromDate">Earliest range date.</param>
        internal double GetCorpTradeAvgUnitPrice(int corporationId, int typeId, bool buy, DateTime fromDate)
        {
            // First, check order transactions
            var result1 = db.GetCorpOrderAvgUnitPrice(corporationId, typeId, buy, fromDate);
            // Each average is paired with its own volume so the two sources can be weighted below.
            var vol1 = db.GetCorpOrderTradeVolume(typeId, corporationId, buy, fromDate);

            // Next, check contracts
            var result2 = db.GetCorpContractAvgUnitPrice(typeId, corporationId, buy, fromDate);
            var vol2 = db.GetCorpContractTradeVolume(typeId, corporationId, buy, fromDate);

            // Combine
            var resultValue1 = result1 * vol1;
            var resultValue2 = result2 * vol2;
            // This is a volume-weighted mean. Orders averaging 100 over 10 units and contracts
            // averaging 130 over 5 give (1000 + 650) / 15 = 110.
            return (resultValue1 + resultValue2) / (vol1 + vol2);
        }
        internal double GetCorpTradeAvgUnitPrice2(int corporationId, int typeId, bool buy, DateTime fromDate)
        {
            var trans = db.GetCorpTransactionsItemValueQuantity(corporationId, typeId, buy, fromDate);
            var contr = db.GetCorpContractItemValueQuantity(typeId, corporationId, buy, fromDate);

            // Total values and quantities are pooled before dividing. Trades worth 1000 over 10
            // units and contracts worth 650 over 5 units give 1650 / 15 = 110.
            return (trans.TotalValue + contr.TotalValue) / (trans.Quantity + contr.Quantity);
        }

        // UsersCharacters: Isolated DB calls

        internal async Task<EsiSharp.Corporation?> GetCorporation(int corporationId)
        {
            var corp = db.GetCorporation(corporationId);
            if (corp == null)
            {
                // On a miss the corporation is fetched once and read again. The result can still
                // be null if that update stored nothing.
                await UpdateCorporation(corporationId).ConfigureAwait(false);
                corp = db.GetCorporation(corporationId);
            }
            return corp;
        }



        internal async Task<Image?> GetPortrait(int characterId)
        {
            // The disk file acts as the cache; an existing file is returned without contacting
            // ESI.
            var fileName = $"{PortraitDirectory}{characterId}-128.jfif";
            if (File.Exists(fileName))
                return Image.FromFile(fileName);

            // GetPortrait writes to fileName and reports success as a bool. Only on success is the
            // file loaded; otherwise the method returns null.
            if (await esi.Images.GetPortrait(characterId, fileName).ConfigureAwait(false))
                return Image.FromFile(fileName);

            return null;
        }

        internal async Task<Image?> GetCorporationImage(int corporationId)
        {
            // Same disk-cache-then-download pattern as GetPortrait, with its own directory and
            // file name.
            var fileName = $"{CorpLogoDirectory}{corporationId}_128.png";
            if (File.Exists(fileName))
                return Image.FromFile(fileName);

            if (await esi.Images.GetCorporationLogo(corporationId, fileName).ConfigureAwait(false))
                return Image.FromFile(fileName);

            return null;
        }

        internal async Task DownloadMissingAssetIcons(List<int> typeIdList)
        {
            // Icons are fetched one at a time; individual failures are only logged inside the
            // single-item method, so the loop continues.
            foreach (var typeId in typeIdList)
            {
                await DownloadMissingAssetIcon(typeId).ConfigureAwait(false);
            }
        }
        internal async Task<bool> DownloadMissingAssetIcon(int typeId)
        {
            // Returns true at once when the file exists. False comes only from a failed download,
            // which is logged when a logger is set.
            var fileName = $"{TypeIconDirectory}{typeId}_64.png";
            if (File.Exists(fileName))
                return true;

            var res = await esi.Images.GetTypeIcon(typeId, fileName).ConfigureAwait(false);
            if (!res)
                _logger?.Warning("Could not download item type icon", new { typeId }, "DownloadMissingAssetIcon");
            return res;
        }

        internal async Task DownloadMissingPortraits(List<int> typeIdList)
        {
            // Each id in the list is treated as a character id, handled sequentially.
            foreach (var charId in typeIdList)
            {
                await DownloadMissingPortrait(charId).ConfigureAwait(false);
            }
        }
        internal async Task<bool> DownloadMissingPortrait(int characterId)
        {
            // Uses the same file name as GetPortrait, so a portrait downloaded here is later
            // served from disk there.
            var fileName = $"{PortraitDirectory}{characterId}-128.jfif";
            if (File.Exists(fileName))
                return true;

            var res = await esi.Images.GetPortrait(characterId, fileName).ConfigureAwait(false);
            if (!res)
                _logger?.Warning("Could not download portrait image", new { characterId }, "DownloadMissingPortrait");
            return res;
        }
        internal async Task DownloadMissingBlueprintIcons(List<int> typeIdList)
        {
            // Each id is awaited before the next starts, passing to the single-id overload of the
            // same name.
            foreach (var typeId in typeIdList)
            {
                await DownloadMissingBlueprintIcons(typeId).ConfigureAwait(false);
            }
        }
}
}
