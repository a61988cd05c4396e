/*
 * Extends the business-logic layer with item, fleet, subscription, accounting-group and asset
 * helpers. Most of them forward to the local databases (db, dbRegionStats) or to the ESI client
 * (esi). Some fill the database from ESI when a lookup misses. Icon downloads look in the type
 * icon directory first and only call ESI for files that are not already there. Every fleet call
 * first gets a token for the fleet-read scope from GetScopedToken and passes its access token to
 * ESI. Contract price estimation, subscription purchase and asset expiry each combine several
 * database reads into one result, and the market history worker records, per region and type, when
 * the next fetch is due.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;

namespace GalraTec.Core
{
#pragma warning disable CS8618

	internal partial class BusinessLogic
	{
		#region Public methods
		/// <summary>
		/// Checks if blueprint's icons exist, and downloads them if not
		/// </summary>
		/// <param name="blueprintTypeId">TypeId of blueprint to download icons for</param>
		internal async Task<bool> DownloadMissingBlueprintIcons(int blueprintTypeId)
		{
			// The early return needs both the normal and the copy icon on disk; if either is
			// missing, both paths are handed to ESI in one request.
			var normalIcon	= $"{this.TypeIconDirectory}{blueprintTypeId}_64.png";
			var bpcIcon		= $"{this.TypeIconDirectory}{blueprintTypeId}_bpc_64.png";
			if (File.Exists(normalIcon) && File.Exists(bpcIcon)) return true;

			// The ESI result is passed straight back, so false means the download did not succeed
			// and is also logged as a warning.
			var ret = await esi.Images.GetBlueprintIcons(blueprintTypeId, normalIcon, bpcIcon).ConfigureAwait(false);
			if (!ret) _logger?.Warning("Could not download blueprints icons", new { blueprintTypeId });

			return ret;
		}

		/// <summary>
		/// Checks if relic icons exists on harddrive, downloads them if not
		/// </summary>
		/// <param name="typeIdList">List of typeId's</param>
		internal async Task DownloadMissingRelicIcons(List<int> typeIdList)
		{
			// Types are handled one after another, each awaited before the next; a false result
			// for one type is only logged and does not stop the loop.
			foreach (var typeId in typeIdList) await this.DownloadMissingRelicIcons(typeId).ConfigureAwait(false);
		}

		/// <summary>
		/// Checks if relic icon exists on harddrive, downloads it if not
		/// </summary>
		/// <param name="relicTypeId">TypeId of relic</param>
		internal async Task<bool> DownloadMissingRelicIcons(int relicTypeId)
		{
			// Relics have a single 64-pixel icon, unlike blueprints, which also need a copy
			// variant.
			var path = $"{this.TypeIconDirectory}{relicTypeId}_64.png";
			if (File.Exists(path)) return true;

			var ret = await this.esi.Images.GetRelicIcon(relicTypeId, path).ConfigureAwait(false);
			if (!ret) this._logger?.Warning("Could not download relic icon", new { relicTypeId });

			return ret;
		}
		internal async Task<Race?> GetRace(int raceId)
		{
			// On a database miss, the full race list is loaded from ESI, stored and read once
			// more, so null comes back only if ESI does not list the id either.
			var race = db.GetRace(raceId);
			if(race == null)
			{
				var raceResp = await esi.Universe.GetRaces();
				db.StoreRaces(raceResp.Data);
				race = db.GetRace(raceId);
			}

			return race;
		}
		
		internal async Task<Bloodline?> GetBloodline(int bloodlineId)
		{
			// Same pattern as GetRace: on a miss, the whole ESI bloodline list is stored and the
			// lookup repeated once, and null means the id is still unknown.
			var race = db.GetBloodline(bloodlineId);
			if(race == null)
			{
				var bloodineResp = await esi.Universe.GetBloodlines();
				db.StoreRaces(bloodineResp.Data);
				race = db.GetBloodline(bloodlineId);
			}

			return race;
		}
		internal List<TypeMaterialModel> GetTypeMaterials(int typeId)
		{
			return db.GetTypeMaterials(typeId);
		}

		/// <summary>
		/// Checks the compress item for packaged quantity
		/// </summary>
		internal float? GetCompressQuantityDogmaAttribute(int typeId) 
		{
			return this.db.GetCompressQuantityDogmaAttribute(typeId);
		}

		internal List<ItemType> GetReprocessingTypes()
		{
			return db.GetReprocessingTypes();
		}
		/// <summary>
		/// Prices each item of a corporation contract at its Jita buy price, then scales all item
		/// prices so that quantity times unit price adds up to the contract price.
		/// </summary>
		internal void EstimateCorpContractItemPrices(int corporationId)
		{
			// get corp contracts with prices
			var contractIdList = db.GetCorpContractIdsWithMissingItemPrices(corporationId);
			foreach(var contractId in contractIdList)
			{
				var contract = db.GetContract(contractId);
				// A contract without a price has nothing to scale to and stays unpriced; a
				// contract with no items is skipped the same way below.
				if(contract.Price is not double price) continue;

				var items = this.db.GetContractItems(contractId);
				if(items.Count == 0) continue;

				double sum = 0d;
				var unpriceItem = false;
				foreach(var item in items)
				{
					var itemPrice = this.db.GetJitaPricesForType(item.TypeId);
					// A missing price record or buy price counts as zero, so the item adds nothing
					// to the sum and scaling keeps it at zero; a warning notes the contract and
					// type.
					if(itemPrice is null || itemPrice.JitaBuy is null)
					{
						if(itemPrice is null) itemPrice = new HubPriceModel();
						itemPrice.JitaBuy = 0.0;
						this._logger?.Warning("Estimating contract item price for item with missing Jita price", new { contractId, item.TypeName, item.TypeId });
					
					}
					item.EstimatedUnitPrice = itemPrice.JitaBuy ?? 0d;
					sum += item.Quantity * (item.EstimatedUnitPrice??0);
				}
				
				// A zero sum, for example when every item lacked a Jita price, would divide by
				// zero, so such contracts are neither scaled nor written back.
				if(unpriceItem is false && sum != 0d)
				{
					// work out mismatch multiplier
					var mismatch = price - sum;
					// The multiplier works out to price / sum. Example: contract price 150, items
					// 2 × 30 and 1 × 40 give a sum of 100, a mismatch of 50 and a multiplier of
					// 1.5. The unit prices become 45 and 60, and 2 × 45 + 60 = 150.
					var multiplier = 1d + (mismatch / sum);
					// update prices with multiplier
					foreach(var item in items)
					{
						item.EstimatedUnitPrice = item.EstimatedUnitPrice is null ? null : item.EstimatedUnitPrice * multiplier;
					}
					// Only contracts that were scaled are saved, all their items together under
					// the contract id.
					this.db.UpdateContractItemPrices(items, contractId);
				}
			}
		}

		internal async Task<Dictionary<string, int>> ResolveTypeNamesToIds(List<string> names)
		{
			var resolvedNames = new Dictionary<string, int>();

			// Split list into pages of 100 or less
			for (var i = 0; i < names.Count; i += 100)
			{
				// Names go to ESI in chunks of at most 100. For 250 names the ranges are 0–99,
				// 100–199 and 200–249.
				var list = names.GetRange(i, Math.Min(names.Count - i, 100));
				var response = await this.esi.Universe.GetIDs([.. list]).ConfigureAwait(false);
				
				if (response.Data is not null)
				{
					foreach (var id in response.Data.ItemTypes)
					{
						// Only names that ESI resolves as item types end up in the result, and
						// unresolved names are simply absent. A name repeated across chunks and
						// resolved both times makes Dictionary.Add throw.
						resolvedNames.Add(id.Name, id.Id);
					}
				}
			}

			return resolvedNames;
		}
		internal long GetNextPastedItemId()
		{
			return this.db.GetNextPastedItemId();
		}

		/// <summary>
		/// Both fields are static, so every BusinessLogic instance shares them. The semaphore
		/// starts with a count of one and lets one holder in at a time.
		/// </summary>
		private static readonly SemaphoreSlim asyncLock = new(1);
		private static readonly Dictionary<string, Dictionary<string, SsoTokenData>> tokenTable = [];

		internal async Task<FleetAssociation?> GetMyFleetAssociation(UserCharacter uc)
		{
			// The token is requested for the fleet-read scope of this character, and its access
			// token authorizes the ESI call below.
			var tokenData	= await this.GetScopedToken(uc, "esi-fleets.read_fleet.v1").ConfigureAwait(false);
			var resp		= await this.esi.Fleets.GetFleetAssociation(uc.CharacterId, tokenData.AccessToken).ConfigureAwait(false);
				
			var lastmod		= resp.LastModified.UtcDateTime;
			var validUntil	= resp.Expires.UtcDateTime;
				
			return resp.Data;
		}

		internal async Task<FleetInfo?> GetFleetInfo(long fleetId, UserCharacter uc)
		{
			var tokenData	= await this.GetScopedToken(uc, "esi-fleets.read_fleet.v1").ConfigureAwait(false);
			var resp		= await this.esi.Fleets.GetFleetInformation(fleetId, tokenData.AccessToken).ConfigureAwait(false);
				
			var lastmod		= resp.LastModified.UtcDateTime;
			var validUntil	= resp.Expires.UtcDateTime;
				
			return resp.Data;
		}
		
		internal async Task<List<FleetWing>?> GetFleetWings(long fleetId, UserCharacter uc)
		{
			var tokenData	= await this.GetScopedToken(uc, "esi-fleets.read_fleet.v1").ConfigureAwait(false);
			var resp		= await this.esi.Fleets.GetFleetWings(fleetId, tokenData.AccessToken).ConfigureAwait(false);
				
			var lastmod		= resp.LastModified.UtcDateTime;
			var validUntil	= resp.Expires.UtcDateTime;
				
			return resp.Data;
		}

		internal async Task<List<int>?> GetRoute(int origin, int destination, EsiSharp.RoutesApi.RoutePreference routePreference = EsiSharp.RoutesApi.RoutePreference.Shortest)
		{
			// Route lookups need no token, and Shortest is the default preference.
			var resp	= await esi.Route.GetRoute(origin, destination, routePreference).ConfigureAwait(false);
			
			return resp.Data;
		}

		internal async Task<List<FleetMember>?> GetFleetMembers(long fleetId, UserCharacter uc)
		{
			var tokenData	= await this.GetScopedToken(uc, "esi-fleets.read_fleet.v1").ConfigureAwait(false);
			var resp		= await this.esi.Fleets.GetFleetMembers(fleetId, tokenData.AccessToken).ConfigureAwait(false);
				
			var lastmod		= resp.LastModified.UtcDateTime;
			var validUntil	= resp.Expires.UtcDateTime;
				
			return resp.Data;
		}
		internal bool PurchaseSubscription(AccountTransactionType transactionType, DateTime? startDate = null, int? contextId = null)
		{
			var licenceTypes		= CoreState.Get.LegacyLicenseTypes;
			// Only the three 30-day purchasable types go on; any other transaction type returns
			// false before the balance is read.
			var purchasableTypes	= transactionType.AsPurchasableSubscription();
			if(purchasableTypes != PurchasableSubscriptionType.Industrialist30Day
			&& purchasableTypes != PurchasableSubscriptionType.Trader30Day
			&& purchasableTypes != PurchasableSubscriptionType.EliteTrader30Day)
				return false;
				
			var balance = this.db.GetAccountBalance();
			// Discounted variants cost 80% of the base price: 160 million against 200 million, and
			// 800 million against 1,000 million. An unlisted transaction type costs
			// double.MaxValue, so the balance check below refuses it.
			var cost = transactionType switch
			{
				AccountTransactionType.BuyIndustry30Day					=> 200_000_000,
				AccountTransactionType.AutoBuyIndustry30Day				=> 200_000_000,
				AccountTransactionType.BuyDiscountedIndustry30Day		=> 160_000_000,
				AccountTransactionType.BuyStationTrader30Day			=> 200_000_000,
				AccountTransactionType.AutoBuyStationTrader30Day		=> 200_000_000,
				AccountTransactionType.BuyDiscountedStationTrader30Day	=> 160_000_000,
				AccountTransactionType.BuyRegionDayTrader30Day			=> 1_000_000_000,
				AccountTransactionType.AutoBuyRegionDayTrader30Day			=> 1_000_000_000,
				AccountTransactionType.BuyDiscountedRegionDayTrader30Day	=> 800_000_000,
				_ => double.MaxValue,
			};
			// A balance equal to the cost is enough for the purchase.
			if(cost > balance) return false;

			// Add account entry
			var startDateUtc = startDate ?? DateTime.UtcNow;
			// Validity runs 30 days from the given start or from now. A start 40 days in the past
			// gives an entry that already ended 10 days ago, and the check below then marks the
			// state as expired.
			var entry = new AccountEntryModel()
			{
				Date = startDateUtc,
				Amount = -cost,
				TransactionTypeId = transactionType,
				ValidUntil = startDateUtc.AddDays(30),
				ContextId = contextId,
			};
			// The cost is stored as a negative amount in the account entry.
			this.db.AddAccountEntry(entry);
			
			// Patch licence
			switch(purchasableTypes)
			{
				case PurchasableSubscriptionType.Industrialist30Day:
					CoreState.Get.Patch(LicenseTypes.Industrialist, FeatureSet.CorporationData | FeatureSet.Industry);
					break;
				case PurchasableSubscriptionType.Trader30Day:
					CoreState.Get.Patch(LicenseTypes.Trader, FeatureSet.CorporationData | FeatureSet.StationTrader);
					break;
				case PurchasableSubscriptionType.EliteTrader30Day:
					CoreState.Get.Patch(LicenseTypes.EliteTrader, FeatureSet.CorporationData | FeatureSet.RegionalDayTrader);
					break;
			}
			// The expiry date is replaced by this entry's end date, not extended from an earlier
			// one.
			CoreState.Get.ExpirationDate = entry.ValidUntil!.Value;
			if(CoreState.Get.ExpirationDate < DateTime.UtcNow) CoreState.Get.SetExpired();
			// The license exception is set only when none is set yet. It becomes a
			// SubscriptionExpiredException when the state holds LicenseTypes.None, and stays null
			// otherwise.
			if(EsiClient.LicenseException == null) EsiClient.LicenseException = CoreState.Get.HasLicense(LicenseTypes.None) ? new SubscriptionExpiredException() : null;
			return true;
		}

		internal void SaveNewProductionProject(ProductionProject project)
		{
			this.db.SaveNewProductionProject(project);
		}
		internal void UpdateProductionProjectName(int projectId, string newName)
		{
			this.db.UpdateProductionProjectName(projectId, newName);
		}

		internal List<IndustryListProductModel> GetBlacklistedProducts()
		{
			return this.db.GetBlacklistedProducts();
		}

		internal void AddToIndustryBlacklist(int productId)
		{
			this.db.AddToIndustryBlacklist(productId);
		}

		internal void RemoveFromIndustryBlacklist(int productId)
		{
			this.db.RemoveFromIndustryBlacklist(productId);
		}
		internal IndustryListProductModel? GetBlacklistedProduct(int productId)
		{
			return this.db.GetBlacklistedProduct(productId);
		}

		/// <summary>
		/// Get the date when assets may be outdated
		/// </summary>
		/// <param name="assetOwners">ids of characters or corporations</param>
		/// <remarks>If a requests does not have the Roles.Director flag, then it is skipped - Expires is set to max date</remarks>
		internal DateTime GetAssetsExpires(params int[] assetOwners)
		{
			// Starts at DateTime.MaxValue, so with no owners, or with every owner skipped, the
			// result is DateTime.MaxValue.
			var expires = new LastUpdatedModel() { Expires = DateTime.MaxValue };
			var corpToCharacterIds = new Dictionary<int, HashSet<int>>();
			var characters = this.db.GetUserCharacters();
			foreach(var character in characters) {
				var esiCharacter = this.db.GetCharacter(character.CharacterId);
				// Maps each corporation id to the user characters in it; characters sharing a
				// corporation collect under one key.
				if (!corpToCharacterIds.TryGetValue(esiCharacter.CorporationId, out var charactersList))
				{
					charactersList = new HashSet<int>();
					corpToCharacterIds.Add(esiCharacter.CorporationId, charactersList);
				}
				charactersList.Add(esiCharacter.CharacterId);
			}

			foreach (var id in assetOwners)
			{
				// Check if has director role
				if(corpToCharacterIds.TryGetValue(id, out var characterIds)) {
					var gotDirectorRole = false;
					foreach(var charId in characterIds) {
						var corpRoles = db.GetCorporationRoles(charId);
						// Missing role data is logged and treated as not being a director, so the
						// search moves on to the next character.
						if(corpRoles is null) 
						{
							var uc = characters.Find( x => x.CharacterId == charId);
							_logger?.Warning("Corporation Roles missing for character", new { charId, uc?.Name });
						}
						else if(corpRoles.Roles.HasFlag(Roles.Director)) 
						{
							gotDirectorRole = true;
							break;
						}
					}
					if(!gotDirectorRole) continue;
				}
				var tmp = db.GetLastModifiedRecord(SyncGroup.Assets, id);
				// Keeps the earliest expiry: owner records expiring at 12:00 and 10:00 give 10:00.
				if (tmp.Expires < expires.Expires) expires = tmp;
			}

			return expires.Expires;
		}

		#endregion

		#region Private methods

		private class HistoryRequest
		{
			/// <summary>
			/// Pairs the region and type of one market history fetch with a TaskCompletionSource
			/// created for each request.
			/// </summary>
			public HistoryRequest(int regionId, int typeId)
			{
				RegionId = regionId;
				TypeId = typeId;
			}
			
			public int				RegionId;
			public int				TypeId;
			public TaskCompletionSource Tsc	= new();
		}

		private async Task UpdateMarketStatisticsWorker(HistoryRequest request)
		{
			// Success stores the history together with its last-modified and expiry times. The two
			// ESI cases below store only a next-fetch time, and database or other errors are
			// logged and rethrown.
			var retries = 0;
			while (true)
			{
				try
				{
					var resp	= await esi.Market.GetMarketHistory(request.RegionId, request.TypeId).ConfigureAwait(false);
					var data	= resp.Data;
					var lastmod		= resp.LastModified.UtcDateTime;
					var validUntil	= resp.Expires.UtcDateTime;
					this.dbRegionStats.UpdateMarketStatistics(request.RegionId, request.TypeId, data);
					this.dbRegionStats.UpdateLastModifiedRecord(lastmod, validUntil, SyncGroup.MarketHistory, request.RegionId, request.TypeId);

					break;
				}
				catch(EsiException e) when(e.StatusCode == HttpStatusCode.NotFound)
				{
					var now = DateTime.UtcNow;
					// A not-found reply schedules the next fetch for 11:05 UTC on the following
					// calendar day. From 23:30 that is under 12 hours away; from 00:10 it is
					// almost 35 hours.
					var nextDay = now.Date.AddDays(1).AddMinutes(665); // 11h 05m 00s;
					this.dbRegionStats.UpdateLastModifiedRecord(now, nextDay, SyncGroup.MarketHistory, request.RegionId, request.TypeId);
					break;
				}
				catch(EsiException e) when(e.StatusCode == HttpStatusCode.BadRequest && e.Error.Error == "Type not tradable on market!")
				{
					var now = DateTime.UtcNow;
					var nextDay = now.AddDays(7); // one week
					this.dbRegionStats.UpdateLastModifiedRecord(now, nextDay, SyncGroup.MarketHistory, request.RegionId, request.TypeId);
					break;
				}
				catch (SqlCeException e) when (e.HResult == -2147467259)
				{
					this._logger?.Error(e, new { e.HResult, e.NativeError, e.ErrorCode, request.RegionId, request.TypeId }, "UpdateMarketStatisticsWorker");
					if(e.Errors != null)
					{
						var n = 0;
						foreach (SqlCeError ex in e.Errors)
						{
							this._logger?.Info($"SqlCeErro {n++}", new {	ex.HResult, ex.Message, ex.NativeError, 
								ex.Source, ex.ErrorParameters }, "UpdateMarketStatisticsWorker");
						}
					}
					// With retries at 0, 1 and 2 the loop repeats, including the ESI download, so
					// the call makes up to four attempts before the fourth failure is rethrown.
					if(retries++ < 3) continue;
					throw;
				}
				catch (SqlCeException e)
				{
					// Other database errors are logged with each inner error and rethrown without
					// a retry.
					this._logger?.Error(e, new { e.HResult, e.NativeError, e.ErrorCode, request.RegionId, request.TypeId }, "UpdateMarketStatisticsWorker");
					if(e.Errors != null)
					{
						var n = 0;
						foreach (SqlCeError ex in e.Errors)
						{
							this._logger?.Info($"SqlCeErro {n++}", new {	ex.HResult, ex.Message, ex.NativeError, 
								ex.Source, ex.ErrorParameters }, "UpdateMarketStatisticsWorker");
						}
					}
					throw;
				}
				catch (Exception e)
				{
					this._logger?.Error("Unexpected error", e, new { request.RegionId, request.TypeId }, "UpdateMarketStatisticsWorker");
					throw;
				}
			}
		}
		
		private async Task DownloadTypeIdFromEsi(int typeId)
		{
			// Fetches one item type from ESI and writes it to the database.
			var itemTypeResp = await esi.Universe.GetItemType(typeId).ConfigureAwait(false);
			db.UpdateItemType(itemTypeResp.Data);
		}
		/// <summary>
		/// The index equals the skill level: 0 maps to "(-)" and 1 to 5 map to Roman numerals.
		/// </summary>
		private static readonly string[] SkillLevel =  { "(-)", "I", "II", "III", "IV", "V" };

		/// <summary>
		/// Verify that built in accounting groups are up to date
		/// </summary>
		internal void VerifyBuiltInAccountingGroups()
		{
			// Expects groups 0 (all characters and corporations), 1 (characters) and 2
			// (corporations). Missing logged-in characters and their corporations are added, and
			// members no longer backed by a user character are removed. If a group is missing or
			// anything else throws, the exception is logged and swallowed, which can leave the
			// groups partly updated.
			try {
				var groups = db.GetAccountingGroups();
				var characterGetAll = groups[0]; // All characters and corporations
				var characterGroup = groups[1];
				var corporationGroup = groups[2];

				// Verify that all my logged in characters are in the all group
				var uce = GetUserCharacters();
				var characters = new HashSet<int>();
				var corporations = new HashSet<int>();
				foreach(var uc in uce) {
					characters.Add(uc.CharacterId);
					if(!characterGetAll.Members.ContainsKey(uc.CharacterId)) {
						db.AddAccountingGroupMember(0, new AccountingGroupMemberModel(){ GroupId = 0, MemberId = uc.CharacterId, MemberType = AccountingGroupMemberType.Character});
					}
					if(!characterGroup.Members.ContainsKey(uc.CharacterId)) {
						db.AddAccountingGroupMember(1, new AccountingGroupMemberModel(){ GroupId = 1, MemberId = uc.CharacterId, MemberType = AccountingGroupMemberType.Character});
					}
					var esiChar	= db.GetCharacter(uc.CharacterId);
					corporations.Add(esiChar.CorporationId);
					if(!characterGetAll.Members.ContainsKey(esiChar.CorporationId)) {
						db.AddAccountingGroupMember(0, new AccountingGroupMemberModel(){ GroupId = 0, MemberId = esiChar.CorporationId, MemberType = AccountingGroupMemberType.Corporation});
					}
					if(!corporationGroup.Members.ContainsKey(esiChar.CorporationId)) {
						db.AddAccountingGroupMember(2, new AccountingGroupMemberModel(){ GroupId = 2, MemberId = esiChar.CorporationId, MemberType = AccountingGroupMemberType.Corporation});
					}
				}

				// Verify that all members in all groups are up to date
				foreach(var m in characterGetAll.Members.Values) {
					if(m.MemberType == AccountingGroupMemberType.Character) {
						if(!characters.Contains(m.MemberId)) {
							db.RemoveAccountingGroupMember(0, m.MemberId);
						}
					} else if(m.MemberType == AccountingGroupMemberType.Corporation) {
						if(!corporations.Contains(m.MemberId)) {
							db.RemoveAccountingGroupMember(0, m.MemberId);
						}
					}
				}
				// Groups 1 and 2 are checked by member id only, against the character and
				// corporation sets respectively.
				foreach(var m in characterGroup.Members.Keys) {
					if(!characters.Contains(m)) {
						db.RemoveAccountingGroupMember(1, m);
					}
				}
				foreach(var m in corporationGroup.Members.Keys) {
					if(!corporations.Contains(m)) {
						db.RemoveAccountingGroupMember(2, m);
					}
				}
			} catch(Exception exc) {
				_logger?.Error("Failed to verify accounting groups", exc);
			}
		}

		#endregion Private methods
	}
#pragma warning restore CS8618
}
