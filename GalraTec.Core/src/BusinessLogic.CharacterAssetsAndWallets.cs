/*
 * Keeps a local database in step with ESI (the EVE Swagger Interface) for character and
 * corporation data: groups, categories, characters, corporation history, contracts, assets,
 * wallets, roles, attributes and standings. Read methods query the local database first and call
 * ESI only when a row is missing, then store the result and read it back. Each Update method looks
 * up a last-modified record keyed by (SyncGroup, id, 0) and returns early while its Expires time
 * is still in the future. Otherwise it fetches every page, stores the data, and then writes the
 * response's LastModified and Expires. Authenticated calls get their access token from
 * GetScopedToken, which keeps one cached token per character owner hash behind an async lock.
 * Group, category and system lookups use static dictionaries that are loaded once on first use.
 */
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GalraTec.Core
{
    internal partial class BusinessLogic
    {
        /// <summary>
        /// Returns the per-region rows from the database and adds a final row named "Total". Its
        /// quantity comes from a separate stock query, not from adding up the region rows. When
        /// owner is given, the total is limited to that owner.
        /// </summary>
        internal List<WarehouseEntryModel> GetRegionWarehouseLevels(int typeId, int? owner = null)
        {
            var levels = db.GetRegionWarehouseLevels(typeId,owner);
            var total = new WarehouseEntryModel
            {
                Region = "Total",
                Quantity = owner.HasValue ? db.GetAssetStock(typeId,owner.Value) : db.GetAssetStock(typeId)
            };
            // The total is appended to the list the database returned, so it is always the last
            // element, even when there are no region rows.
            levels.Add(total);
            return levels;
        }

        internal List<WarehouseRecord> GetWarehouseRecords(int typeId, int? owner = null, int? systemId = null)
        {
            return db.GetWarehouseRecords(typeId, owner, systemId);
        }
        /// <summary>
        /// Resolves a group, and the category attached to it, from the static caches. A cache miss
        /// falls back to GetGroup and GetCategory (database, then ESI), and the new entries are
        /// added to the caches so later lookups stay in memory.
        /// </summary>
        internal GroupModel LookupGroupModel(int groupId)
        {
            // Both tables load together the first time, keyed only on s_groups being null. Every
            // cached group then gets its Category set from the category table.
            if(s_groups == null)
            {
                s_categories = db.GetCategoryTable();
                s_groups = db.GetGroupTable();
                foreach (var item in s_groups.Values)
                {
                    // The indexer needs each group's CategoryId to be in the category table; a
                    // missing id throws KeyNotFoundException here.
                    item.Category = s_categories[item.CategoryId];
                }
            }
            s_groups.TryGetValue(groupId, out var groupModel);
            if(groupModel == null)
            {
                // Blocks the caller until the async database or ESI lookup finishes, because this
                // method is synchronous.
                var group = GetGroup(groupId).Result;
                groupModel = new GroupModel
                {
                    GroupId = group.GroupId,
                    CategoryId = group.CategoryId,
                    Name = group.Name,
                    Published = group.Published
                };
                // The category cache is checked separately, since a new group can belong to a
                // category that is already cached.
                s_categories.TryGetValue(group.CategoryId, out var categoryModel);
                if(categoryModel == null)
                {
                    var category = GetCategory(group.CategoryId).Result;
                    categoryModel = new CategoryModel
                    {
                        CategoryId = category.CategoryId,
                        Name = category.Name,
                        Published = category.Published
                    };
                    s_categories[categoryModel.CategoryId] = categoryModel;
                }
                groupModel.Category = categoryModel;
                // Stored by GroupId, so a later call for the same id is answered from the cache
                // without touching the database or ESI.
                s_groups[groupModel.GroupId] = groupModel;
            }
            return groupModel;
        }
        /// <summary>
        /// Loads all system models on first use. For an id that is not in the table, it returns the
        /// default value from TryGetValue.
        /// </summary>
        internal SystemModel LookupSystemModel(int systemId)
        {
            if(s_systems == null)
            {
                s_systems = db.GetSystemModels();
            }
            s_systems.TryGetValue(systemId, out var systemModel);
            return systemModel;
        }

        /// <summary>
        /// Reads from the database first. Only on a miss does it call ESI, and it stores the
        /// fetched group so that later calls are served locally.
        /// </summary>
        internal async Task<Group> GetGroup(int groupId)
        {
            var group = db.GetGroup(groupId);
            if(group == null)
            {
                var response = await esi.Universe.GetGroup(groupId).ConfigureAwait(false);
                group = response.Data;
                db.StoreGroup(group);
            }
            return group;
        }
        /// <summary>
        /// Same read-through pattern as GetGroup, but for categories.
        /// </summary>
        internal async Task<Category> GetCategory(int categoryId)
        {
            var category = db.GetCategory(categoryId);
            if (category == null)
            {
                var response = await esi.Universe.GetCategory(categoryId).ConfigureAwait(false);
                category = response.Data;
                db.StoreCategory(category);
            }
            return category;
        }
        internal Dictionary<long, AssetModel> GetAssetModels(int ownerId)
        {
            return db.GetCharacterAssetModels(ownerId);
        }
        internal IndustryModel GetIndustryModel(int blueprintTypeId)
        {
            return db.GetIndustryModel(blueprintTypeId);
        }
        internal HashSet<long> GetActiveIndustryJobItemIds(params int[] owners)
        {
            return db.GetActiveIndustryJobItemIds(owners);
        }
        internal Dictionary<int, IndustryModel> GetIndustryModels()
        {
            return db.GetIndustryModels();
        }
        internal List<IndustryJobModel> GetIndustryJobModels(int ownerId)
        {
            return db.GetIndustryJobModels(ownerId);
        }
        internal Dictionary<long, BlueprintModel> GetGroupBlueprintModels(int groupId)
        {
            return db.GetGroupBlueprintModels(groupId);
        }
        internal Dictionary<long, BlueprintModel> GetBlueprintModels(int ownerId)
        {
            return db.GetBlueprintModels(ownerId);
        }
        internal AssetModel GetAssetModel(long itemId)
        {
            return db.GetAssetModel(itemId);
        }
        /// <summary>
        /// If the character is not stored, asks UpdateCharacter to fetch it and then reads the
        /// database again. The second read returns whatever UpdateCharacter stored, which can be
        /// nothing if the sync record has not expired yet.
        /// </summary>
        internal async Task<Character> GetCharacter(int characterId)
        {
            var char1 = db.GetCharacter(characterId);
            if (char1 == null)
            {
                await UpdateCharacter(characterId).ConfigureAwait(false);
                char1 = db.GetCharacter(characterId);
            }
            return char1;
        }
        internal async Task UpdateCharacter(int characterId)
        {
            //Check LastModified and Expire
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.Character, characterId, 0);
            // The stored copy is still valid until Expires. Skipping the call here keeps repeated
            // lookups from hitting ESI during the cache window.
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            //https://docs.esi.evetech.net/docs/client_esi
            //https://github.com/esi/esi-tools/blob/master/EVE%20ESI/computeCacheTimer.py
            //If-Modified-Since header is not required
            var response = await esi.Character.GetCharacter(characterId).ConfigureAwait(false);
            var char1 = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.StoreCharacter(characterId, char1);
            // The character is stored before its sync record. UpdateCorporationHistory later
            // compares this record's LastModified with the date the character joined its
            // corporation.
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.Character, characterId, 0);
        }

        internal async Task<List<CorpHistoryModel>> GetCorporationHistory(int characterId)
        {
            var history = db.GetCorporationHistory(characterId);
            if(history == null)
            {
                await UpdateCorporationHistory(characterId).ConfigureAwait(false);
                history = db.GetCorporationHistory(characterId);
            }
            return history;
        }
        /// <summary>
        /// Refreshes the corporation history. It then checks whether the stored character still
        /// shows an outdated corporation, and if so writes the newest history entry's corporation
        /// onto it.
        /// </summary>
        internal async Task UpdateCorporationHistory(int characterId)
        {
            //https://github.com/esi/esi-docs/blob/master/docs/caching.md
            //Preserve Esi Servers... Don't spam requests... 
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.CorpHistory, characterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            var response = await esi.Character.GetCorporationHistory(characterId).ConfigureAwait(false);
            var history = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.StoreCorporationHistory(characterId, history);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.CorpHistory, characterId, 0);
            // Read back from the database after storing. The first record is taken as the current
            // corporation, so the code relies on the database returning the newest entry first.
            var records = db.GetCorporationHistory(characterId);
            if (records.Count == 0)
                return;
            // Example: joined the current corporation at 10:00 and the character record was last
            // modified at 12:00, so the stored character already shows the new corporation and the
            // method returns. Had it been modified at 09:00, the patch below runs.
            var corpRecord = records[0];
            var cr = db.GetLastModifiedRecord(SyncGroup.Character, characterId, 0);
            //if character was modified after last corp change, guaranteed that character is still in the corporation
            if (cr.LastModified > corpRecord.StartDate)
                return;
            //otherwise the character's corporation needs to be patched
            //WE SHOULDN'T BE HERE!
            //Apparently this is a thing that happens, even for neutral playes... 
            Core.CoreState.Get.Logger.Info("Patching corporation for character", new { CharacterId = characterId, CorporationId = corpRecord.CorporationId }, nameof(UpdateCorporationHistory));
            // Changes only the stored corporation id. The character's sync record is left alone.
            db.PatchCharacterCorporation(characterId, corpRecord.CorporationId);
        }
        /// <summary>
        /// Returns an SSO token for the character and shares one async lock across all callers, so
        /// only one refresh runs at a time. Tokens are cached in tokenTable by owner hash under the
        /// fixed key "blank", whatever scope is passed. Every scope therefore shares one cached
        /// token per character.
        /// </summary>
        internal async Task<SsoTokenData> GetScopedToken(UserCharacter uc, string scope)
        {
            try
            {
                // Acquired inside the try, so the finally block releases the lock on every return
                // path, including the early return of a cached token.
                await asyncLock.WaitAsync().ConfigureAwait(false);
                var charFound = false;
                var scopeFound = false;
                charFound = tokenTable.TryGetValue(uc.CharacterOwnerHash, out var scopeTable);
                if (charFound)
                {
                    scopeFound = scopeTable.TryGetValue("blank", out var token1);
                    if (scopeFound)
                    {
                        // A cached token is reused only if it has more than five minutes left.
                        // Example: one that expires in four minutes is refreshed, while one that
                        // expires in six minutes is returned.
                        if (token1.ExpiresOnUtc > DateTime.UtcNow.AddMinutes(5))
                            return token1;
                    }
                }
                // Refreshes with the stored refresh token, then verifies the SSO response to build
                // the token data used by every ESI call in this file.
                var refreshToken = db.GetRefreshToken(uc.CharacterOwnerHash);
                var sso = await esi.SSO.RefreshTokenAsync(refreshToken, uc.CharacterId, uc.Name).ConfigureAwait(false);
                var token = esi.SSO.VerifyToken(sso);
                // The SSO server can issue a new refresh token. When it does, the new one is saved
                // so the next refresh does not use the old token.
                if (token.RefreshToken != refreshToken)
                {
                    db.UpdateRefreshTokenOnly(token);
                    _logger?.Info("Refresh token updated", new { Character = uc.Name }, nameof(GetScopedToken));
                }
                // An owner hash seen for the first time gets its own scope table. Otherwise the
                // existing "blank" entry is overwritten with the new token.
                if (!charFound)
                {
                    scopeTable = [];
                    tokenTable.Add(uc.CharacterOwnerHash, scopeTable);
                }
                if (!scopeFound)
                {
                    scopeTable.Add("blank", token);
                }
                else
                {
                    scopeTable["blank"] = token;
                }
                return token;
            }
            finally
            {
                asyncLock.Release();
            }
        }

        /// <summary>
        /// Fetches all pages of the character's contracts when forced or when the cached copy has
        /// expired. Page 1's LastModified and Expires are used for the whole set.
        /// </summary>
        internal async Task UpdateCharacterContracts(UserCharacter userCharacter, bool forceEsiSync = false)
        {
            //Check LastModified and Expire
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.CharacterContracts, userCharacter.CharacterId, 0);
            if (forceEsiSync || lastRecord.Expires < DateTime.UtcNow)
            {
                var tokenData = await GetScopedToken(userCharacter, "esi-contracts.read_character_contracts.v1").ConfigureAwait(false);
                var response = await esi.Contracts.GetCharacterContracts(tokenData.CharacterID, tokenData.AccessToken, 1).ConfigureAwait(false);
                var contractList = response.Data;
                var lastmodified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                // Page 1 reports the total page count. Pages 2 to Pages are added to the first
                // page's list, so with Pages = 3 there are exactly three requests.
                for (var i = 2; i <= response.Pages; i++)
                {
                    response = await esi.Contracts.GetCharacterContracts(tokenData.CharacterID, tokenData.AccessToken, i).ConfigureAwait(false);
                    contractList.AddRange(response.Data);
                }
                // The contract update is given page 1's LastModified, and the same time is then
                // written to the sync record.
                db.UpdateContracts(contractList, lastmodified);
                db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.CharacterContracts, userCharacter.CharacterId, 0);
            }
        }
        /// <summary>
        /// Fetches item lists only for this character's contracts that have no stored content, one
        /// ESI request per contract.
        /// </summary>
        internal async Task UpdateCharacterContractItems(UserCharacter userCharacter, bool forceEsiSync = false)
        {
            var list = db.GetCharContractsWithMissingContent(userCharacter.CharacterId);
            foreach (var contractId in list)
            {
                var lastRecord = db.GetLastModifiedRecord(SyncGroup.AssociatedContracts, contractId, 0);
                // Each contract has its own sync record. A fetch happens only when forced or when
                // that record's Expires equals its LastModified. Once a fetch stores the response
                // times, later calls skip the contract unless forced.
                if (forceEsiSync || lastRecord.Expires == lastRecord.LastModified)
                {
                    // Asked for inside the loop, but GetScopedToken returns its cached token until
                    // that token is within five minutes of expiry.
                    var tokenData = await GetScopedToken(userCharacter, "esi-contracts.read_character_contracts.v1").ConfigureAwait(false);
                    var response = await esi.Contracts.GetCharacterContractItems(tokenData.CharacterID, contractId, tokenData.AccessToken).ConfigureAwait(false);
                    var itemList = response.Data;
                    var lastmodified = response.LastModified.UtcDateTime;
                    var expires = response.Expires.UtcDateTime;
                    db.StoreContractItems(itemList, contractId);
                    db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.AssociatedContracts, contractId, 0);
                }
            }
        }

        /// <summary>
        /// Corporation contracts use the same paging and expiry handling as character contracts.
        /// The sync record is keyed by corporationId, and the access token comes from the given
        /// character.
        /// </summary>
        internal async Task UpdateCorporateContracts(int corporationId, UserCharacter userCharacter, bool forceEsiSync = false)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.CorporateContracts, corporationId, 0);
            if (forceEsiSync || lastRecord.Expires < DateTime.UtcNow)
            {
                var tokenData = await GetScopedToken(userCharacter, "esi-contracts.read_corporation_contracts.v1").ConfigureAwait(false);
                var response = await esi.Contracts.GetCorporationContracts(corporationId, tokenData.AccessToken, 1).ConfigureAwait(false);
                var contractList = response.Data;
                var lastmodified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                for (var i = 2; i <= response.Pages; i++)
                {
                    response = await esi.Contracts.GetCorporationContracts(corporationId, tokenData.AccessToken, i).ConfigureAwait(false);
                    contractList.AddRange(response.Data);
                }
                db.UpdateContracts(contractList, lastmodified);
                db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.CorporateContracts, corporationId, 0);
            }
        }
        internal void UpdatePastedAssets(long locationId, int ownerId, List<Asset> assets)
        {
            db.UpdatePastedAssets(locationId, ownerId, assets);
        }

        /// <summary>
        /// Read-through: fetches attributes through UpdateCharacterAttributes only when none are
        /// stored, then reads them again.
        /// </summary>
        internal async Task<CharacterAttributesModel> GetCharacterAttributes(UserCharacter userCharacter)
        {
            var model = db.GetCharacterAttributes(userCharacter.CharacterId);
            if(model == null)
            {
                await UpdateCharacterAttributes(userCharacter).ConfigureAwait(false);
                model = db.GetCharacterAttributes(userCharacter.CharacterId);
            }
            return model;
        }
        /// <summary>
        /// Read-through like GetCharacterAttributes, but for the character's corporation roles.
        /// </summary>
        internal async Task<CorporationRolesModel> GetCorporationRoles(UserCharacter userCharacter)
        {
            var model = db.GetCorporationRoles(userCharacter.CharacterId);
            if (model == null)
            {
                await UpdateCorporationRoles(userCharacter).ConfigureAwait(false);
                model = db.GetCorporationRoles(userCharacter.CharacterId);
            }
            return model;

        }
        internal async Task UpdateCorporationRoles(UserCharacter userCharacter)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.CorporationRoles, userCharacter.CharacterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            var tokenData = await GetScopedToken(userCharacter, "esi-characters.read_corporation_roles.v1").ConfigureAwait(false);
            var response = await esi.Character.GetCorporationRoles(userCharacter.CharacterId,tokenData.AccessToken).ConfigureAwait(false);
            var roles = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.StoreCorporationRoles(roles, userCharacter.CharacterId);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.CorporationRoles, userCharacter.CharacterId, 0);
        }
        /// <summary>
        /// Stores public corporation data and holds a lock taken per corporation id for the whole
        /// check-and-fetch.
        /// </summary>
        internal async Task UpdateCorporation(int corporationId)
        {
            var syncLock = await _corpLock.GetItemLock(corporationId).ConfigureAwait(false);
            // Because the expiry check runs inside the lock, a second concurrent caller for the
            // same corporation waits. It then sees the Expires time just written and returns
            // without another request.
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var lastRecord = db.GetLastModifiedRecord(SyncGroup.Corporation, corporationId, 0);
                if (lastRecord.Expires >= DateTime.UtcNow)
                    return;
                var response = await esi.Corporation.GetCorporation(corporationId).ConfigureAwait(false);
                var corp = response.Data;
                // The id from the argument is set on the data before storing, so the stored row is
                // keyed by the corporation that was requested.
                corp.CorporationId = corporationId;
                var lastmodified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                db.StoreCorporation(corp);
                db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.Corporation, corporationId, 0);
            }
            finally
            {
                syncLock.Release();
            }
        }
        /// <summary>
        /// Refreshes the character's assets: it fetches every page, looks up custom names for
        /// assembled ships and containers, stores everything, and then raises AssetsUpdated.
        /// </summary>
        internal async Task UpdateAssets(UserCharacter userCharacter, bool forceEsiSync = false)
        {
            //No need for a lock because each character is a static instance if signed in
            //A character cannot update their assets concurrently
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.Assets, userCharacter.CharacterId, 0);
            if (!forceEsiSync && lastRecord.Expires >= DateTime.UtcNow)
                return;
            var tokenData = await GetScopedToken(userCharacter, "esi-assets.read_assets.v1").ConfigureAwait(false);
            var response = await esi.Assets.GetCharacterAssets(tokenData.CharacterID, tokenData.AccessToken, 1).ConfigureAwait(false);
            var assetList = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            for (var i = 2; i <= response.Pages; i++)
            {
                response = await esi.Assets.GetCharacterAssets(tokenData.CharacterID, tokenData.AccessToken, i).ConfigureAwait(false);
                assetList.AddRange(response.Data);
            }
            var nameTable = new ConcurrentDictionary<long, string>();
            // Only singleton assets whose type is in the Ship category or in group 448 have names
            // requested.
            var shipTypes = GetCategoryTypes(TypeCategoriesEnum.Ship);
            var containerTypes = GetGroupTypes(448);
            var itemIdList = new List<long>();
            // Candidate ids are sent in batches of up to 1000. Example: 2,500 assets are scanned
            // in windows starting at 0, 1000 and 2000, and the last window covers 500 assets. A
            // window with no candidates sends no request.
            for (var i = 0; i < assetList.Count; i += 1000)
            {
                itemIdList.Clear();
                for (var j = 0; j < 1000 && j + i < assetList.Count; j++)
                {
                    var asset = assetList[i + j];
                    if (asset.IsSingleton && (shipTypes.ContainsKey(asset.TypeId) || containerTypes.ContainsKey(asset.TypeId)))
                    {
                        itemIdList.Add(asset.ItemId);
                    }
                }
                if (itemIdList.Count == 0)
                    continue;
                try
                {
                    //Batch query with a list of item ids...
                    var nameResponse = await esi.Assets.GetCharacterAssetNames(tokenData.CharacterID, itemIdList, tokenData.AccessToken).ConfigureAwait(false);
                    foreach (var record in (nameResponse.Data ?? new List<EsiSharp.AssetName>()))
                    {
                        // An empty name or the literal "None" is not stored, so such items get no
                        // custom name entry.
                        if (string.IsNullOrEmpty(record.Name) || "None".Equals(record.Name))
                            continue;
                        nameTable.TryAdd(record.ItemId, record.Name);
                    }
                }
                catch (Exception ex)
                {
                    // If a batch fails, each id in that batch is asked for on its own, so one bad
                    // item does not cost the whole batch its names.
                    _logger?.Warning("Error retrieving assets custom names. Falling back from bathing to individual assets", ex, new { Character = userCharacter.Name }, nameof(UpdateAssets));
                    //Fall back to one by one
                    var tempList = new List<long>();
                    foreach (var itemId in itemIdList)
                    {
                        tempList.Clear();
                        tempList.Add(itemId);
                        try
                        {
                            var nameResponse = await esi.Assets.GetCharacterAssetNames(tokenData.CharacterID, tempList, tokenData.AccessToken).ConfigureAwait(false);
                            foreach (var record in (nameResponse.Data ?? new List<EsiSharp.AssetName>()))
                            {
                                if (string.IsNullOrEmpty(record.Name) || "None".Equals(record.Name))
                                    continue;
                                nameTable.TryAdd(record.ItemId, record.Name);
                            }
                        }
                        catch (Exception ex2)
                        {
                            // Used only to find the item's type name for the warning. A
                            // placeholder name is recorded so the item still gets an entry.
                            var asset = assetList.Find(x => x.ItemId == itemId);
                            var typeName = db.GetItemType(asset.TypeId)?.Name;
                            _logger?.Warning("Error retrieving asset name.", ex2, new { Character = userCharacter.Name, ItemType = typeName }, nameof(UpdateAssets));
                            nameTable.TryAdd(itemId, "(Esi::malformed asset name)");
                        }
                    }
                }
            }
            // Assets and names are stored before the sync record and before the event is raised,
            // so listeners read the new data.
            db.UpdateAssets(userCharacter.CharacterId, assetList, nameTable);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.Assets, userCharacter.CharacterId, 0);
            AssetsUpdated?.Invoke(userCharacter.CharacterId);
        }
        /// <summary>
        /// Refreshes corporation wallet balances. It shares SyncGroup.WalletBalance with character
        /// balances, and the two are told apart only by the id.
        /// </summary>
        internal async Task UpdateCorporateWalletsBalance(int corporationId, UserCharacter uc, bool forceEsiSync = false)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.WalletBalance, corporationId, 0);
            if (!forceEsiSync && lastRecord.Expires >= DateTime.UtcNow)
                return;
            // Without Accountant or Junior_Accountant, the method returns before any request and
            // before writing the sync record. A later call with a qualified character can still
            // sync.
            if (!uc.HasRoleAny(Roles.Accountant, Roles.Junior_Accountant))
                return;
            var tokenData = await GetScopedToken(uc, "esi-wallet.read_corporation_wallets.v1").ConfigureAwait(false);
            var response = await esi.Wallet.GetCorporationWallets(corporationId, tokenData.AccessToken).ConfigureAwait(false);
            var walletsList = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.UpdateCorporationWalletsBalance(corporationId,walletsList);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.WalletBalance, corporationId, 0);
        }
        /// <summary>
        /// Unlike the corporation version, this has no force flag and always respects Expires.
        /// </summary>
        internal async Task UpdateCharacterWalletBalance(UserCharacter uc)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.WalletBalance, uc.CharacterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            //wallet
            var tokenData = await GetScopedToken(uc, "esi-wallet.read_character_wallet.v1").ConfigureAwait(false);
            var response = await esi.Wallet.GetBalance(tokenData.CharacterID, tokenData.AccessToken).ConfigureAwait(false);
            var balance = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.UpdateCharacterWalletBalance(uc.CharacterId, balance);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.WalletBalance, uc.CharacterId, 0);
        }
        /// <summary>
        /// Fetches every page of the character's wallet journal and stores it under division 0.
        /// </summary>
        internal async Task UpdateWalletJournal(UserCharacter uc)
        {
            //No need for a lock because each character is a static instance if signed in
            //A character cannot update their assets concurrently
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.WalletJournal, uc.CharacterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            var tokenData = await GetScopedToken(uc, "esi-wallet.read_character_wallet.v1").ConfigureAwait(false);
            var response = await esi.Wallet.GetJournal(tokenData.CharacterID, tokenData.AccessToken, 1).ConfigureAwait(false);
            var journal = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            for (var i = 2; i <= response.Pages; i++)
            {
                response = await esi.Wallet.GetJournal(tokenData.CharacterID, tokenData.AccessToken, i).ConfigureAwait(false);
                journal.AddRange(response.Data);
            }
            db.UpdateWalletJournal(journal, uc.CharacterId,0);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.WalletJournal, uc.CharacterId, 0);
        }
        /// <summary>
        /// Syncs the corporation journal for divisions 1 to 7 while holding a lock per corporation,
        /// so the same corporation's journal is never synced twice at once.
        /// </summary>
        internal async Task UpdateCorpWalletJournal(int corporationId, UserCharacter uc, bool forceEsiSync = false)
        {
            var syncLock = await _corpWalletJournalLock.GetItemLock(corporationId).ConfigureAwait(false);
            await syncLock.WaitAsync().ConfigureAwait(false);
            try
            {
                var lastRecord = db.GetLastModifiedRecord(SyncGroup.WalletJournal, corporationId, 0);
                if (!forceEsiSync && lastRecord.Expires >= DateTime.UtcNow)
                    return;
                // The role check comes after the expiry check. An unqualified character therefore
                // returns without changing the sync record.
                if (!uc.HasRoleAny(Roles.Accountant, Roles.Junior_Accountant))
                    return;
                var lastmodified = default(DateTime);
                var expires = default(DateTime);
                byte division = 1;
                while(division <= 7) //For some reason corps have 7 accounts?
                {
                    var tokenData = await GetScopedToken(uc, "esi-wallet.read_corporation_wallets.v1").ConfigureAwait(false);
                    var response = await esi.Wallet.GetCorporationJournal(corporationId, division, tokenData.AccessToken, 1).ConfigureAwait(false);
                    var journal = response.Data;
                    // Overwritten for each division. The one sync record written after the loop
                    // holds the times from division 7's first page.
                    lastmodified = response.LastModified.UtcDateTime;
                    expires = response.Expires.UtcDateTime;
                    for (var i = 2; i <= response.Pages; i++)
                    {
                        response = await esi.Wallet.GetCorporationJournal(corporationId, division, tokenData.AccessToken, i).ConfigureAwait(false);
                        journal.AddRange(response.Data);
                    }
                    // Each division's journal is stored on its own, under the corporation id and
                    // that division number.
                    db.UpdateWalletJournal(journal, corporationId, division);
                    division++;
                }
                db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.WalletJournal, corporationId, 0);
            }
            finally
            {
                syncLock.Release();
            }
        }

        /// <summary>
        /// Fetches the character's attributes with the skills scope and stores them, respecting the
        /// Expires time.
        /// </summary>
        internal async Task UpdateCharacterAttributes(UserCharacter uc)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.CharacterAttributes, uc.CharacterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            var tokenData = await GetScopedToken(uc, "esi-skills.read_skills.v1").ConfigureAwait(false);
            var response = await esi.Skills.GetCharacterAttributes(uc.CharacterId,tokenData.AccessToken).ConfigureAwait(false);
            var attributes = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.UpdateCharacterAttributes(uc.CharacterId, attributes);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.CharacterAttributes, uc.CharacterId, 0);
        }
        /// <summary>
        /// Stores the character's standings and then raises CharacterStandingsUpdated, so
        /// subscribers read the updated rows.
        /// </summary>
        internal async Task UpdateCharacterStandings(UserCharacter uc)
        {
            var lastRecord = db.GetLastModifiedRecord(SyncGroup.Standings, uc.CharacterId, 0);
            if (lastRecord.Expires >= DateTime.UtcNow)
                return;
            var tokenData = await GetScopedToken(uc, "esi-characters.read_standings.v1").ConfigureAwait(false);
            var response = await esi.Character.GetStandings(uc.CharacterId, tokenData.AccessToken).ConfigureAwait(false);
            var standings = response.Data;
            var lastmodified = response.LastModified.UtcDateTime;
            var expires = response.Expires.UtcDateTime;
            db.UpdateStandings(uc.CharacterId, standings);
            db.UpdateLastModifiedRecord(lastmodified, expires, SyncGroup.Standings, uc.CharacterId, 0);
            CharacterStandingsUpdated?.Invoke(uc.CharacterId);
        }

        internal Dictionary<byte, HashSet<int>> GetMarketGroupSizeSets()
        {
            return db.GetMarketGroupSizeSets();
        }
        internal List<SkillQueueItemModel> GetCharacterSkillQueue(int characterId)
        {
            return db.GetCharacterSkillQueue(characterId);
        }

        /// <summary>
        /// The enum value is cast to its integer category id for the database query. The result is
        /// keyed by type id, and UpdateAssets relies on that key when it checks for ships.
        /// </summary>
        internal Dictionary<int, ItemTypeModel> GetCategoryTypes(TypeCategoriesEnum categoryId)
        {
            return db.GetCategoryTypes((int)categoryId);
        }
    }
}
