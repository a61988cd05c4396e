using EsiSharp;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;
using System.Collections.Concurrent;

namespace GalraTec.Core
{
	internal partial class BusinessLogic
	{
        internal async Task<int> UpdateRegionOrdersAndStructureOrders(int regionId, UserCharacter userCharacter, bool forceEsiSync = false)
		{
			var orders = 0;

			var lm = db.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, 0);
			if (lm.Expires < DateTime.UtcNow)
			{
				// lastModified and expires come from page 1 only. Nothing is stored and the record
				// isn't advanced unless every page succeeds.
				EsiResponse<List<MarketOrder>> response = await esi.Market.GetRegionOrders(regionId, 1).ConfigureAwait(false);
				var _orders = response.Data;
                var lastModified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                if (response.Pages > 1)
				{
					for (int page = 2; page <= response.Pages; ++page)
					{
						response = await esi.Market.GetRegionOrders(regionId, page).ConfigureAwait(false);
						_orders.AddRange(response.Data);
					}
				}

				// The sync record is written after the orders, so a failed store leaves the region
				// marked expired and it is retried next time.
				db.UpdateRegionOrders(regionId, _orders, lastModified);
                db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.RegionOrders, regionId, 0);
				orders = _orders.Count;
            }

			// Structure orders sync even when the region orders are still fresh.
			return orders + await UpdateRegionStructureOrders(regionId, userCharacter);
        }

		internal async Task<int> UpdateRegionOrders(int regionId)
		{
			var orders = 0;

			var lm = db.GetLastModifiedRecord(SyncGroup.RegionOrders, regionId, 0);
			if (lm.Expires < DateTime.UtcNow)
			{
				EsiResponse<List<MarketOrder>> response = await esi.Market.GetRegionOrders(regionId, 1).ConfigureAwait(false);
				var _orders = response.Data;
				var lastModified = response.LastModified.UtcDateTime;
				var expires = response.Expires.UtcDateTime;
				if (response.Pages > 1)
				{
					for (int page = 2; page <= response.Pages; ++page)
					{
						response = await esi.Market.GetRegionOrders(regionId, page).ConfigureAwait(false);
						_orders.AddRange(response.Data);
					}
				}

				db.UpdateRegionOrders(regionId, _orders, lastModified);
                db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.RegionOrders, regionId, 0);
				orders = _orders.Count;
            }

			return orders;
		}


        internal Task BatchUpdateMarketStatisticsForProductSet(int regionId, int freshnessDays, HashSet<int> productsToUpdate)
        {
            // The worker is started lazily and restarted if it has ended. Requests queued below
            // are served only by this single worker.
            if (_hqWorkerTask == null || _hqWorkerTask.IsCompleted)
                _hqWorkerTask = UpdateMarketStatisticsWorker();

            var freshnessDate = DateTime.UtcNow.AddDays(-freshnessDays);
			var isMajorRegion = RegionLists.MajorTradeHubRegions.Contains(regionId);

			List<Task> tasks = new List<Task>();

            foreach (var productId in productsToUpdate)
            {
                var lm = dbRegionStats.GetLastModifiedRecord(SyncGroup.MarketHistory, regionId, productId);
                // Only products whose history expired more than freshnessDays ago are queued. For
                // example, with 3 days an entry that expired yesterday is skipped. If nothing
                // qualifies, the returned task is already complete.
                if (lm.Expires < freshnessDate)
                {
					HistoryRequest request = new(regionId, productId);
					_historyQueue.Enqueue(request);
					HqSignal();

					tasks.Add(request.Tsc.Task);
                }
            }

			return Task.WhenAll(tasks);
        }

		internal Task<int> UpdateMarketStatistics(int regionId, int typeId)
		{
			return UpdateMarketStatistics(regionId, typeId, DateTime.UtcNow);
		}

		internal async Task<int> UpdateMarketStatistics(int regionId, int typeId, DateTime lastUpdatedUtc, int waitTime = 10)
		{
			var lm = dbRegionStats.GetLastModifiedRecord(SyncGroup.MarketHistory, regionId, typeId);

			// This fetches only when the stored expiry is older than the given time. The worker
			// passes now, so a queued request rechecks freshness before calling ESI.
			if (lm.Expires < lastUpdatedUtc)
            {
				await _mhLock.WaitAsync().ConfigureAwait(false);
				try
				{
					// The queue holds one release time per started request, each stamped now +
					// waitTime. With 300 in flight, this waits until the oldest one's time passes.
					// That allows about 300 requests per 10 s window with the default. The lock is
					// held during the delay, so every caller queues behind it.
					while (_mhQueue.Count >= 300)
					{
						DateTime desiredTimestamp;
						if (_mhQueue.TryPeek(out desiredTimestamp))
						{
							var wait = (int)(desiredTimestamp - DateTime.UtcNow).TotalMilliseconds;
							if (wait > 0)
								await Task.Delay(wait).ConfigureAwait(false);

							_mhQueue.Dequeue();
						}
					}

					_mhQueue.Enqueue(DateTime.UtcNow.AddSeconds(waitTime));
				}
				finally
				{
					_mhLock.Release();
				}

				EsiResponse<List<MarketStatisticsEntry>> response = await esi.Market.GetMarketHistory(regionId, typeId).ConfigureAwait(false);
				var stats = response.Data;
                var lastModified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                dbRegionStats.UpdateMarketStatistics(regionId, typeId, stats);
                dbRegionStats.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.MarketHistory, regionId, typeId);
				return stats.Count;
            }

			return 0;
		}

        private void HqSignal()
        {
            // A release happens only when the count is 0, so repeated enqueues don't pile up
            // permits. A concurrent release between the check and the call is caught and logged.
            if (_hqLock.CurrentCount == 0)
            {
                try
                {
                    _hqLock.Release();
                }
                catch (SemaphoreFullException ex)
                {
                    _logger.Info("Update Market History signal", ex);
                }
            }
        }

		private async Task UpdateMarketStatisticsWorker()
		{
            var msWaitTime = 30;
			List<HistoryRequest> requests = new();
			List<Task> tasks = new();

			try
			{		
				while(true)
				{
					// The semaphore works as a wake-up flag. Each wake-up drains the whole queue
					// before waiting again, so signals that arrive mid-drain cost at most one
					// extra pass over an empty queue.
					await _hqLock.WaitAsync().ConfigureAwait(false); // Await until a signal lock received
					while (true)
					{
						HistoryRequest request;
                        if (!_historyQueue.TryDequeue(out request))
                            break;

						requests.Clear();
						tasks.Clear();
                        requests.Add(request);

						// Each batch holds the dequeued request plus up to 8 more, so at most 9
						// history calls run at once.
						for (var i = 0; i < 8; ++i)
						{
							if (!_historyQueue.TryDequeue(out request))
								break;

							requests.Add(request);
                        }

						foreach(var task in requests)
							tasks.Add(UpdateMarketStatistics(task.RegionId, task.TypeId));
						
						// Failures are swallowed here so that each task's outcome can be inspected
						// one by one below; a single fault must not skip settling the other
						// requests in the batch.
						try
						{
                            await Task.WhenAll(tasks).ConfigureAwait(false);
						}
						catch { }

						var errorLimited = false;

						for (int i = 0; i < requests.Count; ++i)
                        {
							var current = requests[i];
							var task = tasks[i];
							if (task.IsCompletedSuccessfully)
							{
								current.Tsc.SetResult();
								// The adaptive pause starts at 30 ms and drops 10 ms per success,
								// down to 0. A 420 adds 200 ms, capped at 250, so one error limit
								// from 30 gives 230 ms between batches.
								msWaitTime = Math.Max(0, msWaitTime - 10);
							}
							else if (task.Exception!.InnerException is EsiException ex)
							{
								if (ex.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
								{
									// A rate-limited request is queued again and its Tsc stays
									// pending, so callers of the batch update keep waiting until a
									// later retry settles it.
									_historyQueue.Enqueue(current);
                                    _logger?.Warning($"Too many requests, backing off 1 minute", ex, new { current.RegionId });
                                    errorLimited = true;
                                }
                                else if (ex.StatusCode == (System.Net.HttpStatusCode)420)
                                {
                                    _historyQueue.Enqueue(current);
                                    _logger?.Warning($"Error Limit reached, backing off a bit", ex, new { current.RegionId });
									await Task.Delay(200).ConfigureAwait(false);
                                    msWaitTime = Math.Min(250, msWaitTime + 200);
                                }
								else if (ex.StatusCode == System.Net.HttpStatusCode.NotFound)
								{
									// A missing history counts as done, so one unknown product
									// doesn't fault the caller's WhenAll.
									current.Tsc.SetResult();
								}
								else
								{
									current.Tsc.SetException(task.Exception!.InnerException);
								}
							}
							else
							{
								current.Tsc.SetException(task.Exception!.InnerException);
							}
						}

						// Any 429 in the batch pauses the worker for a full minute before the next
						// batch; the other waits only apply otherwise.
						if (errorLimited)
							await Task.Delay(60000).ConfigureAwait(false);
						else if (msWaitTime > 0)
							await Task.Delay(msWaitTime).ConfigureAwait(false);
					}
				}
			}
			catch (Exception ex)
			{
                // The worker replaces itself, so the queue keeps being served after an unexpected
                // failure. The original task then completes and is no longer the one stored in
                // _hqWorkerTask.
                _logger?.Error($"Market History Worker Thread aborted. Creating new worker thread.");
                _hqWorkerTask = UpdateMarketStatisticsWorker();
            }
		}

		internal async Task<int> UpdateMarketPrices()
		{
			int cnt = 0;
           
			if (db.GetLastModifiedRecord(SyncGroup.AdjustedPrices, 0, 0).Expires < DateTime.UtcNow)
			{
                var response = await esi.Market.GetMarketPrices().ConfigureAwait(false);
				var prices = response.Data;
                var lastModified = response.LastModified.UtcDateTime;
                var expires = response.Expires.UtcDateTime;
                db.UpdateMarketPrices(prices);
                db.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.AdjustedPrices, 0, 0);
				cnt = prices.Count;
            }

			return cnt;
		}

		internal List<MarketPriceModel> GetMarketPriceModels()
        {
			return db.GetMarketPriceModels();
        }

		internal List<MarketStatisticsModel> GetMarketStatistics(int regionId, int typeId)
		{
			return dbRegionStats.GetMarketStatistics(regionId, typeId);
		}

		internal double? GetHistoricRegionMaxPrice(int regionId, int typeId, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionMaxPrice(regionId, typeId, from);
		}

		internal double? GetHistoricRegionMinPrice(int regionId, int typeId, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionMinPrice(regionId, typeId, from);
		}

		internal float GetHistoricRegionDaysAbove(int regionId, int typeId, double price, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionDaysAbove(regionId, typeId, price, from);
		}

		internal float GetHistoricRegionDaysBelow(int regionId, int typeId, double price, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionDaysBelow(regionId, typeId, price, from);
		}

		internal Dictionary<int, decimal> GetIndustryProductAvgTradeVolumes(int regionId, DateTime from)
		{
			return dbRegionStats.GetIndustryProductAvgTradeVolumes(regionId, from);
		}

		internal HashSet<int> GetIndustryProductsWithUpdatedMarketStats(int regionId, DateTime from)
		{
			return dbRegionStats.GetIndustryProductsWithUpdatedMarketStats(regionId, from);
		}

		internal List<IndustryProductModel> GetIndustryProducts()
		{
			return db.GetIndustryProducts();
		}

		internal double? GetHistoricRegionAvgTradeVolume(int regionId, int typeId, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionAvgTradeVolume(regionId, typeId, from);
		}

		internal double? GetHistoricRegionAvgTradePrice(int regionId, int typeId, DateTime from)
		{
			return dbRegionStats.GetHistoricRegionAvgTradePrice( regionId, typeId, from);
		}

        private async Task<SemaphoreSlim> GetStructureLock(long structureId)
        {
            // This is double-checked under the lookup lock, so two callers never create different
            // semaphores for the same structure.
            if (!_structureLocks.TryGetValue(structureId, out var sem))
            {
                try
                {
                    await _structureLookupLock.WaitAsync().ConfigureAwait(false);
                    if (!_structureLocks.TryGetValue(structureId, out sem))
                    {
                        sem = new SemaphoreSlim(1);
                        _structureLocks.Add(structureId, sem);
                    }
                }
                finally
                {
                    _structureLookupLock.Release();
                }
            }

            return sem;
        }

        // repeat of BusinessLogic.ContractItemsAndRegionStructureOrders.cs (UpdateRegionStructureOrders) and BusinessLogic.StructureOrders.cs (UpdateStructureOrders): not in the build
#if false
        internal async Task<int> UpdateRegionStructureOrders(int regionId, UserCharacter userCharacter, bool forceEsiSync = false)
        {
            var orders = 0;

                var structures = await dbRegionStats.GetContractStructuresForRegion(regionId).ConfigureAwait(false);
                foreach (var structure in structures)
                { 
                    orders += await UpdateStructureOrders(structure.Item1, userCharacter).ConfigureAwait(false);
                }

            return orders;
        }

        internal async Task<int> UpdateStructureOrders(long structureId, UserCharacter userCharacter, bool forceEsi = false)
        {
            // Syncs of the same structure are serialized, so one run's delete-and-store can't
            // interleave with another's.
            var sem = await GetStructureLock(structureId).ConfigureAwait(false);
            await sem.WaitAsync().ConfigureAwait(false);
            try
            {
                var orders = 0;

                var lm = dbRegionStats.GetLastModifiedRecord(SyncGroup.StructureOrders, 0, structureId);
                if (lm.Expires < DateTime.UtcNow)
                {
                    List<StructureOrderModel> _orders = [];

                    var token = await GetScopedToken(userCharacter, "esi-search.search_structures.v1", "esi-universe.read_structures.v1", "esi-markets.structure_markets.v1").ConfigureAwait(false);

                    var error = false;
                    var page = 1;
                    var lastModified = DateTime.UtcNow;
                    var expires = DateTime.UtcNow;
                    while (!error)
                    {
                        try
                        {
                            var response = await esi.Market.GetStructureMarketOrders(structureId, page, token.AccessToken, maxRetries: 3).ConfigureAwait(false);

                            _orders.AddRange(response.Data.Select(o => new StructureOrderModel(o)));

                            expires = response.Expires.UtcDateTime;
                            // lastModified comes from page 1, while expires is taken from each
                            // page in turn, so the last page fetched sets it.
                            if (page == 1)
                                lastModified = response.LastModified.UtcDateTime;

                            if (page < response.Pages)
                                ++page;
                            else
                                break;
                        }
                        catch (EsiException ex)
                        {
                            // On any error other than 404, a failure on page 1 leaves stored
                            // orders and the sync record untouched. A failure on a later page
                            // stops paging and stores only the pages already read.
                            if (ex.StatusCode != System.Net.HttpStatusCode.NotFound)
                            {
                                _logger.Fatal(ex.Message, ex, new { userCharacter.Name, userCharacter.CharacterOwnerHash, structureId });
								if (page == 1)
									return orders;
								break;
                            }

                            // A 404 sets a retry in one hour and backdates lastModified one day
                            // before that; for example, expires 13:00 gives 13:00 the day before.
                            // Orders read so far, possibly none, still replace the stored set.
                            expires = DateTime.UtcNow.AddHours(1);
                            lastModified = expires.AddDays(-1);
                            error = true;
                        }
                    }

                    // Stored orders for the structure are fully replaced, not merged.
                    dbRegionStats.DeleteStructureMarketOrders(structureId);
                    foreach(var order in _orders)
                        dbRegionStats.StoreStructureOrders(order);

                    dbRegionStats.UpdateLastModifiedRecord(lastModified, expires, SyncGroup.StructureOrders, 0, structureId);

                    orders = _orders.Count;
                }

                return orders;
            }
            finally
            {
                sem.Release();
            }
        }
#endif

        internal long GetAssetStock(int typeId)
        {
            return db.GetAssetStock( typeId );
        }

        internal long GetAssetStockLevel(int typeId, int ownerId)
        {
            return db.GetAssetStock(typeId, ownerId);
        }

        internal async Task OpenInGameMarket(int typeId, UserCharacter uc)
        {
            var tokenData = await GetScopedToken(uc, "esi-ui.open_window.v1").ConfigureAwait(false); 
            await esi.UserInterface.OpenMarketDetails(typeId, tokenData.AccessToken).ConfigureAwait(false);
        }

        internal async Task OpenInGameContract(int contractId, UserCharacter uc)
        {
            var tokenData = await GetScopedToken(uc, "esi-ui.open_window.v1").ConfigureAwait(false);
            await esi.UserInterface.OpenContract(contractId, tokenData.AccessToken).ConfigureAwait(false);
        }

        internal async Task OpenInGameInformationWindow(int targetId, UserCharacter uc)
        {
            var tokenData = await GetScopedToken(uc, "esi-ui.open_window.v1").ConfigureAwait(false);
            await esi.UserInterface.OpenInformationWindow(targetId, tokenData.AccessToken).ConfigureAwait(false);
        }


        internal List<MarketOrdersModel> GetAllMarketOrdersForType(int typeId, OrderType orderType)
        {
            return db.GetAllMarketOrdersForType( typeId, orderType );
        }

        internal List<MarketOrdersModel> GetRegionMarketOrdersForType(int regionId, int typeId, OrderType orderType)
        {
            return db.GetRegionMarketOrdersForType(regionId, typeId, orderType);
        }

        internal List<UserCharacter> GetUserCharacters()
		{
			return db.GetUserCharacters();
		}

		internal bool VerifyUserCharacterExists(int characterId)
		{
			return db.VerifyUserCharacterExists(characterId);
		}

		internal async Task<UserCharacter?> AddUserCharacter()
		{
			var tokenData = await esi.SSO.FullUserLoginAsync(
				"publicData " +
                "esi-assets.read_assets.v1 " +
                "esi-universe.read_structures.v1 " +
                "esi-markets.read_character_orders.v1 " +
                "esi-markets.structure_markets.v1 " +
				"esi-assets.read_corporation_assets.v1 " + 
				"esi-ui.open_window.v1 " +
				"esi-wallet.read_character_wallet.v1 " +
                "esi-contracts.read_character_contracts.v1 " +
                "esi-contracts.read_corporation_contracts.v1 " +
                "esi-wallet.read_corporation_wallets.v1 " +
				"esi-characters.read_loyalty.v1 " +
                "esi-markets.read_corporation_orders.v1 " +
                "esi-characters.read_blueprints.v1 " +
				"esi-corporations.read_blueprints.v1 " +
                "esi-characters.read_corporation_roles.v1 " +
				"esi-fleets.read_fleet.v1 " +
				"esi-industry.read_character_mining.v1 " +
				"esi-industry.read_character_jobs.v1 " +
				"esi-industry.read_corporation_jobs.v1 " +
				"esi-skills.read_skills.v1 " +
				"esi-skills.read_skillqueue.v1 " +
				"esi-characters.read_agents_research.v1 " +
				"esi-characters.read_standings.v1 " +
				"esi-search.search_structures.v1"
			).ConfigureAwait(false);
            
			// Any cached tokens for this owner hash are dropped, and the new full-scope token is
			// stored under "blank".
			tokenTable.Remove(tokenData.CharacterOwnerHash);
			var dict = new Dictionary<string, SsoTokenData>();
            tokenTable.Add(tokenData.CharacterOwnerHash, dict);
            dict.Add("blank", tokenData);

            UserCharacter? newUser = null;

            // An already registered character gets only its refresh token updated, and the method
            // returns null. Only a newly added character is returned.
            if (db.IsUserCharacterRegistered(tokenData.CharacterOwnerHash))
			{
				db.UpdateRefreshTokenWithFullScope(tokenData);
			}
			else
			{
                db.StoreNewUserCharacter(tokenData);
				await UpdateCharacter(tokenData.CharacterID).ConfigureAwait(false);
				await UpdateCorporationHistory(tokenData.CharacterID).ConfigureAwait(false);
				db.AccountingGroupsNewUserCharacter(tokenData.CharacterID);
                CoreState.Get.Events.RaiseUserCharacterAddedEvent();

                newUser = new UserCharacter()
                {
                    CharacterOwnerHash = tokenData.CharacterOwnerHash,
                    CharacterId = tokenData.CharacterID,
                    Name = tokenData.CharacterName
                };
            }

			return newUser;	
		}

        internal void PurgeUserCharacter(UserCharacter uc)
        {
            db.PurgeUserCharacter(uc);
            db.AccountingGroupsUserCharacterRemoved(uc.CharacterId);
            CoreState.Get.Events.RaiseUserCharacterRemovedEvent();
        }

        internal void SetDisplayOrder(string characterOwnerHash, byte displayOrder)
        {
            db.SetDisplayOrder(characterOwnerHash, displayOrder);
        }

        internal async Task UpdateAll(IProgress<ProgressStruct>? progress = null)
        {
			try
			{
				// The flag is cleared in finally even on failure. EsiSyncCompleted fires only when
				// the sync finishes without throwing. If no edition matches, nothing is synced but
				// the event still fires.
				CoreState.Get.EsiSyncRunning = true;

				var license = CoreState.Get;

				if (license.IsEdition(GalraTecEditions.Standard) ||
					license.IsEdition(GalraTecEditions.Professional))
				{
					await SyncAllGalraTec(progress);
				}
				else if (license.IsEdition(GalraTecEditions.IvyTrader))
				{
					await UpdateAllIvyTrader(progress);
				}
				else if (license.IsEdition(GalraTecEditions.IvyExecutive))
				{
					await UpdateAllIvyExecutive(progress);
				}
			}
			finally
			{
				CoreState.Get.EsiSyncRunning = false;
            }

            EsiSyncCompleted?.Invoke();
        }

        private async Task UpdateAllIvyTrader(IProgress<ProgressStruct>? progress)
        {
			// Awaiting here with ConfigureAwait(false) returns control to the caller at once and
			// runs the rest on the thread pool.
			await Task.Delay(1).ConfigureAwait(false);

			List<Task> nonAuthTasks = new();
            // These unauthenticated updates start first and run alongside the character and region
            // syncs. They are awaited last.
            nonAuthTasks.Add(UpdateMarketPrices());
            nonAuthTasks.Add(UpdateSystemCostIndex());

            var ucs = GetUserCharacters();
            // The progress maximum is 10 steps per character plus 10 per region. For example, 2
            // characters and 5 regions give 70.
            var tasksCount = (10 * ucs.Count);

            var characterIdUserDictionary = new Dictionary<int, UserCharacter>();
			var characterIdCharacterDictionary = new Dictionary<int, EsiSharp.Character>();
            foreach (var uc in ucs)
            {
                // Add throws on duplicate character ids, so each character must appear once.
                characterIdUserDictionary.Add(uc.CharacterId, uc);
                characterIdCharacterDictionary.Add(uc.CharacterId, db.GetCharacter(uc.CharacterId));
            }

            var regions = new Dictionary<int, UserCharacter>();
			// Each region is synced with the token of the first listed character that has orders
			// there.
			foreach (var regionLink in db.GetOurOrderRegions())
			{
				if (!regions.ContainsKey(regionLink.Item1) && characterIdUserDictionary.ContainsKey(regionLink.Item2))
					regions.Add(regionLink.Item1, characterIdUserDictionary[regionLink.Item2]);
			}

			foreach (var region in RegionLists.MajorTradeHubRegions)
			{
                // Trade hubs with no linked character fall back to the first character, if one
                // is registered.
                if (!regions.ContainsKey(region) && ucs.Count > 0)
                    regions.Add(region, ucs[0]);
			}

            tasksCount += (10 * regions.Count);

            ProgressStruct pr = new ProgressStruct();
            pr.maxValue = tasksCount;
            pr.currentValue = 0;
            if (progress != null)
                progress.Report(pr);

			var charTasks = new List<Task>();
            foreach (var uc in ucs)
            {
                charTasks.Add(SyncCharacterIvyTrader(uc, pr, progress));
            }
            // All character syncs finish before any region sync starts.
            await Task.WhenAll(charTasks).ConfigureAwait(false);

            var regionTasks = new List<Task>();
			foreach (var region in regions)
			{
				regionTasks.Add(SyncRegion(region.Key, region.Value, progress, pr));
			}

            await Task.WhenAll(regionTasks).ConfigureAwait(false);

			await Task.WhenAll(nonAuthTasks).ConfigureAwait(false);

		}

        private async Task UpdateAllIvyExecutive(IProgress<ProgressStruct>? progress)
        {
            await Task.Delay(1).ConfigureAwait(false);

            List<Task> nonAuthTasks = new();
            nonAuthTasks.Add(UpdateMarketPrices());
            nonAuthTasks.Add(UpdateSystemCostIndex());

            var ucs = GetUserCharacters();
            // The Executive edition counts 18 steps per character, against 10 for Trader; regions
            // still count 10 each.
            var tasksCount = (18 * ucs.Count);

            var characterIdUserDictionary = new Dictionary<int, UserCharacter>();
            var characterIdCharacterDictionary = new Dictionary<int, EsiSharp.Character>();
            foreach (var uc in ucs)
            {
                characterIdUserDictionary.Add(uc.CharacterId, uc);
                characterIdCharacterDictionary.Add(uc.CharacterId, db.GetCharacter(uc.CharacterId));
            }

            var regions = new Dictionary<int, UserCharacter>();
            foreach (var regionLink in db.GetOurOrderRegions())
            {
                if (!regions.ContainsKey(regionLink.Item1) && characterIdUserDictionary.ContainsKey(regionLink.Item2))
                    regions.Add(regionLink.Item1, characterIdUserDictionary[regionLink.Item2]);
            }

            foreach (var region in RegionLists.MajorTradeHubRegions)
            {
                if (!regions.ContainsKey(region) && ucs.Count > 0)
                    regions.Add(region, ucs[0]);
            }

            tasksCount += (10 * regions.Count);

            ProgressStruct pr = new ProgressStruct();
            pr.maxValue = tasksCount;
            pr.currentValue = 0;
            if (progress != null)
                progress.Report(pr);

            var charTasks = new List<Task>();
            foreach (var uc in ucs)
            {
                charTasks.Add(SyncCharacterCorpIvyExecutive(uc, progress, pr));
            }
            await Task.WhenAll(charTasks).ConfigureAwait(false);

            var regionTasks = new List<Task>();
            foreach (var region in regions)
            {
                regionTasks.Add(SyncRegion(region.Key, region.Value, progress, pr));
            }

            await Task.WhenAll(regionTasks).ConfigureAwait(false);

            await Task.WhenAll(nonAuthTasks).ConfigureAwait(false);

        }
    }
}
