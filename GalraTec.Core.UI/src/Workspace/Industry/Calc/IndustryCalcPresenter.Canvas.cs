/*
 * Rebuilds the industry calculator's list of candidate jobs for the current view-model settings
 * and publishes it as the tree's root nodes. It first waits for shared data loaded by other tasks,
 * such as industry models, size sets, adjusted prices, hub prices, packaged volumes, skills and
 * blueprint locations, and caches them in presenter fields so later refreshes reuse them. It then
 * gathers blueprints from four sources: owned blueprints, invention outputs, unowned blueprints
 * and loyalty store offers. Those blueprints pass through blacklist, favorites, meta-group,
 * classification, trade-volume and days-of-supply filters, refreshing market statistics in bulk
 * for products that lack fresh data. Each survivor becomes a job node through CreateJobNode and is
 * checked against the profit, ISK/hour, ROI, skill and material filters. EmptyListMessage tells
 * the user which step is running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;
internal partial class IndustryCalcPresenter : PresenterBase
{
	/// <summary>
	/// Runs after the presenter's init task and reuses the cached presenter fields across calls. A
	/// field that is null, or a collection with Count 0, counts as not loaded yet and is filled
	/// from its matching preload task.
	/// </summary>
	private async Task UpdateCanvasInternal()
	{
		// The short delay makes the method asynchronous at once. ConfigureAwait(false) lets the
		// rest of the method continue on a thread-pool thread.
		await Task.Delay(1).ConfigureAwait(continueOnCapturedContext: false);
		await _initTask.ConfigureAwait(continueOnCapturedContext: false);
		IndustryCalcViewModel viewModel = ViewModel;
		BusinessLogic business = AppState.Get.Business;
		_ = viewModel.EmptyListMessage;
		viewModel.EmptyListMessage = "loading market statistics...";
		// Clearing RootNodes empties the tree while the loading messages are shown.
		viewModel.RootNodes = null;
		await Task.Delay(100).ConfigureAwait(continueOnCapturedContext: false);
		long sales = viewModel.Sales;
		// The market caches belong to one sales hub. If no trade volumes are cached, or the hub
		// differs from the one they were loaded for, three fresh background loads start. The
		// cached results are then nulled so every later use awaits the new tasks instead of
		// reading stale data.
		if (_tradeVolume == null || _tradeVolumeHub != sales)
		{
			_tradeVolumeHub = sales;
			_freshMarketStatsTask = Task.Run(GetIndustryProductsWithUpdatedMarketStatsAsync);
			_tradeVolTask = Task.Run(GetTradeVolumeAsync);
			_supplyVolTask = Task.Run(GetSupplyVolumeAsync);
			_tradeVolume = null;
			_freshMarketStats = null;
			_supplyVolume = null;
		}
		if (_industryModels == null)
		{
			_industryModels = await _industryModelsTask.ConfigureAwait(continueOnCapturedContext: false);
		}
		if (_sizeSets == null)
		{
			_sizeSets = await _sizeSetsTask.ConfigureAwait(continueOnCapturedContext: false);
		}
		if (_adjustedPrices.Count == 0)
		{
			_adjustedPrices = await _adjustedPricesTask.ConfigureAwait(continueOnCapturedContext: false);
		}
		// Hub prices are preloaded for the absolute values of both the procurement and sales
		// market ids.
		await _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Procurement));
		await _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Sales));
		// With overrides off, empty dictionaries are used, so no custom buy or sell price applies.
		_customBuyPrices = ((!viewModel.UsePriceOverrides) ? new Dictionary<int, double>() : IndustryCustomPriceCache.Get.BuyPrices);
		_customSellPrices = ((!viewModel.UsePriceOverrides) ? new Dictionary<int, double>() : IndustryCustomPriceCache.Get.SellPrices);
		if (_packagedVolumes.Count == 0)
		{
			_packagedVolumes = await _packagedVolumesTask.ConfigureAwait(continueOnCapturedContext: false);
		}
		Dictionary<string, BlueprintModel> blueprints = new Dictionary<string, BlueprintModel>();
		viewModel.EmptyListMessage = "loading owned blueprints...";
		// _inUse is only filled when HideInUse is set. It holds the item ids of active industry
		// jobs for the selected owner's ids. Leaving it null means nothing is treated as in use.
		if (viewModel.HideInUse)
		{
			int selectedBlueprintOwner2 = viewModel.SelectedBlueprintOwner;
			// Owner values of 1000000 and up are scope ids, resolved to a group through _scopes.
			// The values -2 and -3 map to the current character and corporation. -1 means no
			// owner. Any other value is used directly as a _groups key.
			if (selectedBlueprintOwner2 >= 1000000)
			{
				_inUse = business.GetActiveIndustryJobItemIds(_groups[_scopes[viewModel.SelectedBlueprintOwner].GroupId].Members.Keys.ToArray());
			}
			else
			{
				switch (selectedBlueprintOwner2)
				{
					case -1:
						_inUse = null;
						break;
					case -2:
						_inUse = business.GetActiveIndustryJobItemIds(new int[] { CurrentCharacterId });
						break;
					case -3:
						_inUse = business.GetActiveIndustryJobItemIds(new int[] { CurrentCorporationId });
						break;
					default:
						_inUse = business.GetActiveIndustryJobItemIds(_groups[viewModel.SelectedBlueprintOwner].Members.Keys.ToArray());
						break;
				}
			}
		}
		else
		{
			_inUse = null;
		}
		// Owned blueprints come from the same owner mapping as above. For -1 an empty dictionary
		// is used, so the owned pass below is skipped.
		int selectedBlueprintOwner = viewModel.SelectedBlueprintOwner;
		if (selectedBlueprintOwner >= 1000000)
		{
			_ownedBlueprints = AppState.Get.DB.GetScopeBlueprintModels(viewModel.SelectedBlueprintOwner, _scopes[viewModel.SelectedBlueprintOwner].GroupId);
		}
		else
		{
			switch (selectedBlueprintOwner)
			{
				case -1:
					_ownedBlueprints = new Dictionary<long, BlueprintModel>();
					break;
				case -2:
					_ownedBlueprints = business.GetBlueprintModels(CurrentCharacterId);
					break;
				case -3:
					_ownedBlueprints = business.GetBlueprintModels(CurrentCorporationId);
					break;
				default:
					_ownedBlueprints = business.GetGroupBlueprintModels(viewModel.SelectedBlueprintOwner);
					break;
			}
		}
		// Skills are reloaded only when the skill source changes. Source 2 loads the current
		// character's skills and source 1 the perfect industry skill set.
		if (_skills == null || _loadedSkillSource != viewModel.SelectedSkillSource)
		{
			_skills = viewModel.SelectedSkillSource switch
			{
				2 => business.GetCharacterSkills(CurrentCharacterId, true), 
				1 => business.GetPerfectIndustrySkills(), 
			};
			_loadedSkillSource = viewModel.SelectedSkillSource;
		}
		// Locations load once per presenter. TryAdd keeps any entry that is already there.
		if (_blueprintLocations == null)
		{
			_blueprintLocations = business.GetBlueprintLocations(CurrentCharacterId);
			foreach (LocationModel value6 in business.GetBlueprintLocations(CurrentCharacterId).Values)
			{
				_blueprintLocations.TryAdd(value6.LocationId, value6);
			}
		}
		viewModel.EmptyListMessage = "calculating...";
		await Task.Delay(10).ConfigureAwait(continueOnCapturedContext: false);
		HashSet<int> freshControlSet = new HashSet<int>();
		// FilterOwnedBlueprints fills the working blueprints dictionary and records blueprint type
		// ids in freshControlSet. The unowned pass later reads that set to avoid adding the same
		// blueprint type twice.
		if (_ownedBlueprints.Count > 0)
		{
			await FilterOwnedBlueprints(blueprints, _ownedBlueprints, freshControlSet).ConfigureAwait(continueOnCapturedContext: false);
		}
		// The warehouse must finish loading before jobs are built. Reservations from an earlier
		// run are cleared so they do not reduce the stock available to this run's jobs.
		await _warehouse.LoadTask.ConfigureAwait(continueOnCapturedContext: false);
		_warehouseReserved.Clear();
		List<IndustryCalcTreeNode> jobs = new List<IndustryCalcTreeNode>();
		// Invention needs the trade volume, supply volume and fresh-stats data at once, so any
		// result not yet cached is awaited from the tasks started above.
		if (viewModel.IncludeInventions)
		{
			if (_tradeVolume == null)
			{
				_tradeVolume = await _tradeVolTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			if (_supplyVolume == null)
			{
				_supplyVolume = await _supplyVolTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			if (_freshMarketStats == null)
			{
				_freshMarketStats = await _freshMarketStatsTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			MarketOptionModel marketOptionModel = _marketOptions.Find((MarketOptionModel x) => x.MarketId == ViewModel.Sales);
			// The region of the sales market is used for market statistic lookups. It falls back
			// to 0 when the sales market is not among the options.
			int num = marketOptionModel?.RegionId ?? 0;
			foreach (BlueprintModel bizBlueprint in blueprints.Values)
			{
				// Blueprints that already make Tech II, Tech III or Structure Tech II items are
				// skipped. Only blueprints listed in _inventionLookup go on as invention sources.
				if (_industryModels.TryGetValue(bizBlueprint.TypeId, out var value))
				{
					MetaGroupEnum? metaGroup = value.MetaGroup;
					if (metaGroup == MetaGroupEnum.Tech_II || metaGroup == MetaGroupEnum.Tech_III || metaGroup == MetaGroupEnum.Structure_Tech_II)
					{
						continue;
					}
				}
				if (!_inventionLookup.TryGetValue(bizBlueprint.TypeId, out value))
				{
					continue;
				}
				// Each invention product is an invented blueprint type. It is modelled as an
				// unowned synthetic blueprint with ItemId 0, ME 2, TE 4 and the production limit
				// as its run count.
				foreach (IndustryItemModel item in value.Invention.Products)
				{
					if (ViewModel.UseBlacklist && s_blacklistedProducts.Contains(item.TypeId))
					{
						continue;
					}
					IndustryModel industryModel = _industryModels[item.TypeId];
					bool flag2 = industryModel.MarketGroupId.HasValue;
					BlueprintModel blueprintModel = new BlueprintModel
					{
						ItemId = 0L,
						TypeId = item.TypeId,
						TypeName = item.TypeName,
						Runs = industryModel.ProductionLimit,
						MaterialEfficiency = 2,
						TimeEfficiency = 4,
						Quantity = 1.0
					};
					IndustryItemModel product = industryModel.Manufacture.Products[0];
					// The product is the first manufacturing output of the invented blueprint. The
					// favorites, meta-group and classification filters apply to it, not to the
					// blueprint.
					if (viewModel.IncludeFavorites && !viewModel.Favorites.Contains(product.TypeId))
					{
						continue;
					}
					if (FilterOnMetaGroup(product.MetaGroup))
					{
						continue;
					}
					// A missing product name is fetched from the item type service, which also
					// fills the group id that the group lookup next needs.
					if (product.TypeName == null)
					{
						EsiSharp.ItemType itemType = await business.GetItemType(product.TypeId).ConfigureAwait(continueOnCapturedContext: false);
						product.TypeName = itemType.Name;
						product.GroupId = itemType.GroupId;
					}
					GroupModel groupModel = business.LookupGroupModel(product.GroupId.Value);
					if (FilterOnClassification(groupModel, product.TypeId))
					{
						continue;
					}
					// When the trade volume filter is on, a product without fresh stats is
					// refreshed on its own. Its 180-day regional average volume is stored, or 0
					// when there is no history. For example, an average of 40 against a
					// MinTradeVolume of 50 skips the product.
					if (viewModel.EnableTradeVolFilter)
					{
						if (!_freshMarketStats.Contains(product.TypeId))
						{
							await business.UpdateMarketStatistics(num, product.TypeId).ConfigureAwait(continueOnCapturedContext: false);
							double? historicRegionAvgTradeVolume = business.GetHistoricRegionAvgTradeVolume(num, product.TypeId, DateTime.UtcNow.AddDays(-180.0));
							decimal value2 = ((!historicRegionAvgTradeVolume.HasValue) ? ((decimal?)null) : new decimal?((decimal)historicRegionAvgTradeVolume.GetValueOrDefault())) ?? 0m;
							if (!_tradeVolume.TryAdd(product.TypeId, value2))
							{
								_tradeVolume[product.TypeId] = value2;
							}
							_freshMarketStats.Add(product.TypeId);
						}
						_tradeVolume.TryGetValue(product.TypeId, out decimal value3);
						if (value3 < viewModel.MinTradeVolume)
						{
							continue;
						}
					}
					// This does the same single-product refresh when the volume filter is off, so
					// later days-of-supply and demand checks still have a volume. The product name
					// is shown during the update and the previous message restored afterwards.
					if (!_freshMarketStats.Contains(product.TypeId))
					{
						string emptyListMessage = ViewModel.EmptyListMessage;
						ViewModel.EmptyListMessage = "updating market stats for '" + product.TypeName;
						await business.UpdateMarketStatistics(num, product.TypeId).ConfigureAwait(continueOnCapturedContext: false);
						double? historicRegionAvgTradeVolume = business.GetHistoricRegionAvgTradeVolume(num, product.TypeId, DateTime.UtcNow.AddDays(-180.0));
						decimal value4 = ((!historicRegionAvgTradeVolume.HasValue) ? ((decimal?)null) : new decimal?((decimal)historicRegionAvgTradeVolume.GetValueOrDefault())) ?? 0m;
						if (!_tradeVolume.TryAdd(product.TypeId, value4))
						{
							_tradeVolume[product.TypeId] = value4;
						}
						_freshMarketStats.Add(product.TypeId);
						ViewModel.EmptyListMessage = emptyListMessage;
						emptyListMessage = null;
					}
					// Days of supply is supply divided by daily trade volume. For example, a
					// supply of 3000 at 100 per day gives 30, so the product is skipped when
					// MaxDaysOfSupply is 20. With zero volume, any supply at all skips the
					// product, while zero supply and zero volume lets it pass.
					if (viewModel.EnableDoSFilter)
					{
						_tradeVolume.TryGetValue(product.TypeId, out var value5);
						_supplyVolume.TryGetValue(product.TypeId, out var value6);
						if (value5 > decimal.Zero)
						{
							if (value6 / value5 > viewModel.MaxDaysOfSupply)
							{
								continue;
							}
						}
						else if (value6 > decimal.Zero)
						{
							continue;
						}
					}
					// The run count is the blueprint's production limit when MaxRuns is set,
					// otherwise 1.
					int num2 = (viewModel.MaxRuns ? ((int)blueprintModel.Runs) : 1);
					// Runs follow demand: the daily volume times the ratio, but never less than 1,
					// divided by the units made per run and rounded up. For example, 50 per day
					// times 3 is 150, which at 4 units per run becomes 37.5 and rounds up to 38
					// runs.
					if (viewModel.EnableDaysOfDemandRatio)
					{
						_tradeVolume.TryGetValue(product.TypeId, out var value7);
						decimal d = Math.Max(value7 * viewModel.DaysOfDemandRatio, 1m);
						num2 = (int)Math.Round(d / (decimal)product.Quantity, 0, MidpointRounding.ToPositiveInfinity);
					}
					// The root node holds zeroed cost, volume and sell value, with quantity equal
					// to units per run times runs.
					IndustryCalcTreeNode parent = new IndustryCalcTreeNode(owned: true, product.TypeId, product.TypeName + " (invention)", groupModel.Name, groupModel.Category.Name, branch: true, isRoot: true)
					{
						Quantity = product.Quantity * num2,
						Cost = 0.0,
						PackagedVolume = 0.0,
						SellValue = 0.0,
						MetaGroup = product.MetaGroup
					};
					float? taxManufacturing = _activeProfile.GetCostIndex(product).TaxManufacturing;
					// The owned source blueprint is passed as the invention blueprint, so the job
					// node is built for the invented copy and linked to the blueprint it is
					// invented from.
					IndustryCalcTreeNode item2 = CreateJobNode(parent, taxManufacturing, num2, blueprintModel, flag2, industryModel.Manufacture, false, bizBlueprint, false);
					// GetValueOrDefault makes a missing profit, ISK/hour or ROI count as 0. A job
					// with no computed profit therefore fails any positive minimum.
					if (viewModel.EnableProfitFilter && item2.Profits.GetValueOrDefault() < viewModel.MinProfitDouble)
					{
						continue;
					}
					if (viewModel.EnableIskHourFilter && item2.IskHour.GetValueOrDefault() < viewModel.MinIskHourDouble)
					{
						continue;
					}
					if (viewModel.EnableRoiFilter && item2.Roi.GetValueOrDefault() < viewModel.MinRoiDouble)
					{
						continue;
					}
					// A job is kept only when its ready state is below MissingSkill, if the skill
					// filter is on, and has no MissingResource flag, if the material filter is on.
					// Its type id goes into freshControlSet so the unowned pass does not add it
					// again.
					if (!viewModel.FilterHaveSkills || item2.ReadyState < JobReadyState.MissingSkill)
					{
						if (!viewModel.FilterHaveMaterials || (item2.ReadyState & JobReadyState.MissingResource) <= JobReadyState.NotDefined)
						{
							jobs.Add(item2);
							freshControlSet.Add(blueprintModel.TypeId);
						}
					}
				}
			}
		}
		// Research jobs are built only when favorites are not in use. ME and TE targets are read
		// once as bytes.
		if (viewModel.IncludeResearch && !viewModel.IncludeFavorites)
		{
			byte me = (byte)viewModel.MaterialEfficiencyTarget;
			byte te = (byte)viewModel.TimeEfficiencyTarget;
			foreach (BlueprintModel value8 in blueprints.Values)
			{
				// Only blueprints with runs of -1 or less are researched. Elsewhere in this method
				// -1 is the run marker that is replaced by the production limit or a large cap.
				if (value8.Runs > -1.0)
				{
					continue;
				}
				if (!_industryModels.TryGetValue(value8.TypeId, out var value9))
				{
					AppState.Get.Logger.Warning("Missing industry model for blueprint.", (object)new
					{
						Name = value8.TypeName,
						BlueprintTypeId = value8.TypeId
					}, "UpdateCanvasInternal");
					continue;
				}
				// An ME job is added only when the model has an ME research activity and the
				// blueprint is below the target level.
				if (value9.ResearchME != null && value8.MaterialEfficiency < me)
				{
					float? researchMeIndex = _activeProfile.GetResearchMeIndex();
					IndustryCalcTreeNode industryCalcTreeNode = CreateResearchJob(value9, researchMeIndex, value8, me, false, null);
					industryCalcTreeNode.IsRoot = true;
					industryCalcTreeNode.Kind = "Make";
					jobs.Add(industryCalcTreeNode);
				}
				if (value9.ResearchTE != null && value8.TimeEfficiency < te)
				{
					float? researchTeIndex = _activeProfile.GetResearchTeIndex();
					// For TE research the target is halved before it is passed. For example, a
					// target of 20 is passed as 10.
					IndustryCalcTreeNode industryCalcTreeNode = CreateResearchJob(value9, researchTeIndex, value8, te / 2, true, null);
					industryCalcTreeNode.IsRoot = true;
					industryCalcTreeNode.Kind = "Make";
					jobs.Add(industryCalcTreeNode);
				}
			}
		}
		// Every industry model not already covered by freshControlSet becomes an unowned
		// blueprint. flag3 marks blueprints that are on the market or in _inventionHasBpoLookup.
		// That mark is dropped for non–Tech II models that have no copy activity.
		if (viewModel.IncludeUnowned)
		{
			foreach (IndustryModel industryModel2 in _industryModels.Values)
			{
				if (freshControlSet.Contains(industryModel2.BlueprintTypeId))
				{
					continue;
				}
				bool flag3 = industryModel2.MarketGroupId.HasValue;
				if (!flag3 && _inventionHasBpoLookup.Contains(industryModel2.BlueprintTypeId))
				{
					flag3 = true;
				}
				MetaGroupEnum valueOrDefault2 = industryModel2.MetaGroup.GetValueOrDefault();
				bool flag4 = valueOrDefault2 == MetaGroupEnum.Tech_II || valueOrDefault2 == MetaGroupEnum.Structure_Tech_II;
				if (flag3 && !flag4 && industryModel2.Copy == null)
				{
					flag3 = false;
				}
				// Reactions and blueprints marked by flag3 are skipped unless ShowOriginals is
				// set. Other blueprints are added only when ShowBpc is set.
				bool flag5 = industryModel2.Reaction != null;
				if ((flag3 || flag5) && !viewModel.ShowOriginals)
				{
					continue;
				}
				if (flag3 || flag5 || viewModel.ShowBpc)
				{
					// Reactions and blueprints with a copy activity get runs of -1. The rest get
					// the production limit or 1, depending on MaxRuns.
					bool num3 = flag3 && industryModel2.Copy != null;
					BlueprintModel value10 = new BlueprintModel
					{
						ItemId = 0L,
						TypeId = industryModel2.BlueprintTypeId,
						TypeName = industryModel2.BlueprintName,
						Runs = (double)(flag5 | num3 ? (-1) : (viewModel.MaxRuns ? industryModel2.ProductionLimit : 1)),
						Quantity = 1.0
					};
					blueprints.Add($"{value10.TypeId}", value10);
				}
			}
		}
		if (viewModel.IncludeLpStore)
		{
			// Loyalty store offers are loaded once and cached by negated offer id, alongside the
			// set of their blueprint type ids.
			if (_lpOffers == null)
			{
				_lpOffers = new Dictionary<long, LoyaltyOfferModel>();
				_lpBlueprints = new HashSet<int>();
				foreach (LoyaltyOfferModel loyaltyStoreBpcOffer in business.GetLoyaltyStoreBpcOffers())
				{
					_lpOffers.Add(-loyaltyStoreBpcOffer.OfferId, loyaltyStoreBpcOffer);
					_lpBlueprints.Add(loyaltyStoreBpcOffer.TypeId);
				}
			}
			foreach (LoyaltyOfferModel value11 in _lpOffers.Values)
			{
				// The negative ItemId keeps these entries apart from owned blueprints (ItemId
				// above 0) and from unowned ones (ItemId 0). Their runs come from the offer
				// quantity.
				BlueprintModel value12 = new BlueprintModel
				{
					ItemId = -value11.OfferId,
					TypeId = value11.TypeId,
					TypeName = value11.Name.Replace("Blueprint", "LP-Store BPC"),
					Quantity = 1.0,
					Runs = value11.Quantity
				};
				blueprints.Add(value12.ItemId.ToString(), value12);
			}
		}
		if (blueprints == null || blueprints.Count == 0)
		{
			viewModel.EmptyListMessage = "zero blueprints match the filters";
		}
		else
		{
			// The second half waits for any market results that are still null, because the
			// filters below read them.
			if (_tradeVolume == null)
			{
				_tradeVolume = await _tradeVolTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			if (_supplyVolume == null)
			{
				_supplyVolume = await _supplyVolTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			if (_freshMarketStats == null)
			{
				_freshMarketStats = await _freshMarketStatsTask.ConfigureAwait(continueOnCapturedContext: false);
			}
			HashSet<int> hashSetOfIds = new HashSet<int>();
			// The loop runs over a copy of the keys so entries can be removed during it. A
			// blueprint is dropped when it has no industry model, no manufacture or reaction
			// activity, or a blacklisted product.
			foreach (string keyArray in blueprints.Keys.ToArray())
			{
				BlueprintModel blueprintModel2 = blueprints[keyArray];
				if (!_industryModels.TryGetValue(blueprintModel2.TypeId, out var value13))
				{
					AppState.Get.Logger.Warning("Missing industry model for blueprint.", (object)new
					{
						Name = blueprintModel2.TypeName,
						BlueprintTypeId = blueprintModel2.TypeId
					}, "UpdateCanvasInternal");
					blueprints.Remove(keyArray);
					continue;
				}
				IndustryActivityModel industryActivityModel = value13.Manufacture ?? value13.Reaction;
				if (industryActivityModel == null)
				{
					blueprints.Remove(keyArray);
					continue;
				}
				IndustryItemModel industryItemModel = industryActivityModel.Products[0];
				if (ViewModel.UseBlacklist && s_blacklistedProducts.Contains(industryItemModel.TypeId))
				{
					blueprints.Remove(keyArray);
					continue;
				}
				// flag7 marks reaction blueprints. They are removed when the profile denies the
				// product group or reactions are hidden, and they skip the classification filter.
				bool flag7 = value13.Manufacture == null;
				if (flag7 && (_activeProfile.IsReactionDenied(industryItemModel.GroupId) || !viewModel.ShowReactions))
				{
					blueprints.Remove(keyArray);
				}
				else if (viewModel.IncludeFavorites && !viewModel.Favorites.Contains(industryItemModel.TypeId))
				{
					blueprints.Remove(keyArray);
				}
				else if (!industryItemModel.Published || !industryItemModel.MarketGroupId.HasValue)
				{
					blueprints.Remove(keyArray);
				}
				else
				{
					if (FilterOnMetaGroup(industryItemModel.MetaGroup))
					{
						blueprints.Remove(keyArray);
						continue;
					}
					if (!flag7)
					{
						GroupModel groupModel2 = business.LookupGroupModel(industryItemModel.GroupId.Value);
						if (FilterOnClassification(groupModel2, industryItemModel.TypeId))
						{
							blueprints.Remove(keyArray);
							continue;
						}
					}
					// A product without fresh stats is not judged yet. Its type id is queued for
					// one bulk refresh, and the blueprint stays in the list until the check after
					// that refresh.
					if (!_freshMarketStats.Contains(industryItemModel.TypeId))
					{
						hashSetOfIds.Add(industryItemModel.TypeId);
						continue;
					}
					_tradeVolume.TryGetValue(industryItemModel.TypeId, out var value14);
					if (viewModel.EnableTradeVolFilter && value14 < viewModel.MinTradeVolume)
					{
						blueprints.Remove(keyArray);
					}
					else if (viewModel.EnableDoSFilter)
					{
						_supplyVolume.TryGetValue(industryItemModel.TypeId, out var value15);
						if (value14 > decimal.Zero)
						{
							if (value15 / value14 > viewModel.MaxDaysOfSupply)
							{
								blueprints.Remove(keyArray);
							}
						}
						else if (value15 > decimal.Zero)
						{
							blueprints.Remove(keyArray);
						}
					}
				}
			}
			// The time estimate divides the product count by 1800 for major trade hub regions, or
			// by 600 otherwise. The rounded quotient is then multiplied by 60 seconds. For
			// example, 3600 products in a hub region give 2 × 60, shown as 00:02:00.
			if (hashSetOfIds.Count > 0)
			{
				MarketOptionModel marketOptionModel2 = _marketOptions.Find((MarketOptionModel x) => x.MarketId == ViewModel.Sales);
				double estimatedMinutes = (GalraTec.Core.Utils.RegionLists.MajorTradeHubRegions.Contains(marketOptionModel2.RegionId) ? 1800.0 : 600.0);
				TimeSpan remainingEstTime = TimeSpan.FromSeconds(Math.Round((double)hashSetOfIds.Count / estimatedMinutes) * 60.0);
				viewModel.EmptyListMessage = $"updating market statistics for {hashSetOfIds.Count} products in {marketOptionModel2.Region} region.\nestimated time {remainingEstTime}";
				Stopwatch timer = Stopwatch.StartNew();
				// Statistics are refreshed in bulk for the queued products, passing 10 along with
				// the region. Then the fresh-product set (last 10 days) and the 180-day average
				// trade volumes are reloaded for the whole region, and the duration of each step
				// is logged.
				await business.BatchUpdateMarketStatisticsForProductSet(marketOptionModel2.RegionId, 10, hashSetOfIds).ConfigureAwait(continueOnCapturedContext: false);
				timer.Stop();
				TimeSpan elapsed = TimeSpan.FromMilliseconds(timer.ElapsedMilliseconds);
				Logger logger = AppState.Get.Logger;
				logger.Info("Industry Calculator: UpdateMarketStatisticsForIndustryProducts", (object)new
				{
					Elapsed = elapsed,
					Region = marketOptionModel2.Region
				}, "UpdateCanvasInternal");
				timer.Restart();
				DateTime utcNow = DateTime.UtcNow;
				_freshMarketStats = business.GetIndustryProductsWithUpdatedMarketStats(marketOptionModel2.RegionId, utcNow.AddDays(-10.0));
				timer.Stop();
				elapsed = TimeSpan.FromMilliseconds(timer.ElapsedMilliseconds);
				logger.Info("Industry Calculator: GetIndustryProductsWithUpdatedMarketStats updated", (object)new
				{
					Elapsed = elapsed,
					Region = marketOptionModel2.Region
				}, "UpdateCanvasInternal");
				timer.Restart();
				_tradeVolume = business.GetIndustryProductAvgTradeVolumes(marketOptionModel2.RegionId, utcNow.AddDays(-180.0));
				timer.Stop();
				elapsed = TimeSpan.FromMilliseconds(timer.ElapsedMilliseconds);
				logger.Info("Industry Calculator: GetIndustryProductAvgTradeVolumes updated", (object)new
				{
					Elapsed = elapsed,
					Region = marketOptionModel2.Region
				}, "UpdateCanvasInternal");
				viewModel.EmptyListMessage = "calculating...";
				// After the refresh, every remaining blueprint is checked again. A product with no
				// trade volume entry is removed, then the volume and days-of-supply filters are
				// applied as before.
				foreach (string keyArray2 in blueprints.Keys.ToArray())
				{
					BlueprintModel blueprintModel3 = blueprints[keyArray2];
					IndustryModel industryModel3 = _industryModels[blueprintModel3.TypeId];
					IndustryItemModel industryItemModel2 = (industryModel3.Manufacture ?? industryModel3.Reaction).Products[0];
					if (!_tradeVolume.TryGetValue(industryItemModel2.TypeId, out var value16))
					{
						blueprints.Remove(keyArray2);
						continue;
					}
					if (viewModel.EnableTradeVolFilter && value16 < viewModel.MinTradeVolume)
					{
						blueprints.Remove(keyArray2);
						continue;
					}
					if (viewModel.EnableDoSFilter)
					{
						_supplyVolume.TryGetValue(industryItemModel2.TypeId, out var value17);
						if (value16 > decimal.Zero)
						{
							if (value17 / value16 > viewModel.MaxDaysOfSupply)
							{
								blueprints.Remove(keyArray2);
							}
						}
						else if (value17 > decimal.Zero)
						{
							blueprints.Remove(keyArray2);
						}
					}
				}
			}
			// The volume maps must be non-null for the job-building loop below.
			_tradeVolume ??= await _tradeVolTask.ConfigureAwait(continueOnCapturedContext: false);
			_supplyVolume ??= await _supplyVolTask.ConfigureAwait(continueOnCapturedContext: false);
			// The selected relic index picks the word that T3 relic blueprint names are matched
			// against.
			string text = ViewModel.SelectedRelic switch
			{
				0 => "Intact", 
				1 => "Malfunctioning", 
				2 => "Wrecked", 
			};
			foreach (BlueprintModel bpModel in blueprints.Values)
			{
				// Each blueprint is handled inside its own try block. A failure is logged with the
				// blueprint's name and type id, and that blueprint is left out without stopping
				// the rest.
				try
				{
					// flag8 marks owned blueprints (ItemId above 0). The manufacture activity is
					// preferred. The reaction activity is used only when reactions are shown, and
					// flag10 then selects the reaction tax instead of the manufacturing tax.
					bool flag8 = bpModel.ItemId > 0;
					IndustryModel industryModel4 = _industryModels[bpModel.TypeId];
					bool flag9 = industryModel4.MarketGroupId.HasValue;
					IndustryActivityModel industryActivityModel2 = null;
					bool flag10 = false;
					if (industryModel4 != null)
					{
						industryActivityModel2 = industryModel4.Manufacture;
						if (industryActivityModel2 == null && viewModel.ShowReactions)
						{
							industryActivityModel2 = industryModel4.Reaction;
							flag10 = true;
						}
					}
					if (industryActivityModel2 == null)
					{
						continue;
					}
					IndustryItemModel product2 = industryActivityModel2.Products[0];
					CostIndexModel costIndex = _activeProfile.GetCostIndex(product2.GroupId);
					float? num4 = (flag10 ? costIndex.TaxReaction : costIndex.TaxManufacturing);
					if (product2.TypeName == null)
					{
						EsiSharp.ItemType itemType2 = await business.GetItemType(product2.TypeId).ConfigureAwait(continueOnCapturedContext: false);
						product2.TypeName = itemType2.Name;
						product2.GroupId = itemType2.GroupId;
					}
					GroupModel groupModel3 = business.LookupGroupModel(product2.GroupId.Value);
					IndustryCalcTreeNode parent2 = new IndustryCalcTreeNode(flag8, product2.TypeId, product2.TypeName, groupModel3.Name, groupModel3.Category.Name, branch: true, isRoot: true)
					{
						Quantity = product2.Quantity,
						PackagedVolume = 0.0,
						Cost = 0.0,
						SellValue = 0.0,
						MetaGroup = product2.MetaGroup,
						ItemId = bpModel.ItemId
					};
					BlueprintModel inventionBpModel = null;
					if (bpModel.ItemId == 0L && !flag10)
					{
						MetaGroupEnum? metaGroup2 = product2.MetaGroup;
						if ((!metaGroup2.HasValue || metaGroup2 == MetaGroupEnum.Tech_I || metaGroup2 == MetaGroupEnum.Structure_Tech_I) && industryModel4.MarketGroupId.HasValue)
						{
							bpModel.MaterialEfficiency = (sbyte)(viewModel.IncludeResearch ? decimal.Zero : viewModel.MaterialEfficiencyTarget);
							bpModel.TimeEfficiency = (sbyte)(viewModel.IncludeResearch ? decimal.Zero : viewModel.TimeEfficiencyTarget);
						}
						else if (metaGroup2 == MetaGroupEnum.Tech_II)
						{
							if (_inventionLookup.ContainsKey(product2.TypeId))
							{
								bpModel.MaterialEfficiency = 2;
								bpModel.TimeEfficiency = 4;
								IndustryModel industryModel5 = _inventionLookup[product2.TypeId];
								bpModel.Runs = industryModel5.Invention.Products[0].Quantity;
							}
						}
						else if (metaGroup2 == MetaGroupEnum.Tech_III && _t3relicLookup.TryGetValue(bpModel.TypeId, out var value18))
						{
							foreach (int item3 in value18)
							{
								IndustryModel industryModel6 = _industryModels[item3];
								if (industryModel6.BlueprintName.Contains(text))
								{
									IndustryItemModel industryItemModel3 = industryModel6.Invention.Products.Find((IndustryItemModel x) => x.TypeId == bpModel.TypeId);
									bpModel.Runs = industryItemModel3.Quantity;
									flag9 = true;
									if (ViewModel.IncludeInventions)
									{
										inventionBpModel = new BlueprintModel
										{
											TypeId = industryModel6.BlueprintTypeId,
											TypeName = industryModel6.BlueprintName,
											Runs = 1.0,
											Quantity = 1.0
										};
									}
								}
							}
						}
					}
					// With MaxRuns set, runs are the production limit when the marker is -1,
					// otherwise runs times quantity. For example, 10 runs × 3 copies gives 30.
					// Without MaxRuns, 1 run is used.
					int num5 = (viewModel.MaxRuns ? ((int)((bpModel.Runs == -1.0) ? industryModel4.ProductionLimit : (bpModel.Runs * bpModel.Quantity))) : 1);
					if (viewModel.EnableDaysOfDemandRatio)
					{
						_tradeVolume.TryGetValue(product2.TypeId, out var value19);
						decimal d2 = Math.Max(value19 * viewModel.DaysOfDemandRatio, 1m);
						double quantity = bpModel.Quantity;
						int val = (int)Math.Round(d2 / (decimal)product2.Quantity, 0, MidpointRounding.ToPositiveInfinity);
						// The demand-based run count is capped by what an owned blueprint can
						// still run, with the -1 marker counted as 1000000 runs.
						if (flag8)
						{
							int val2 = (int)((double)((bpModel.Runs == -1.0) ? 1000000 : bpModel.Runs) * quantity);
							num5 = Math.Min(val, val2);
						}
						else if (flag9)
						{
							num5 = (int)Math.Round(d2 / (decimal)product2.Quantity, 0, MidpointRounding.ToPositiveInfinity);
						}
						else
						{
							// For other blueprints the number of copies is raised to cover demand.
							// For example, a demand of 150 with 1 unit per run and 10 runs per
							// copy needs 15 copies. The run count is set to the full demand-based
							// value.
							int val3 = (int)Math.Round((double)d2 / (product2.Quantity * bpModel.Runs), 0, MidpointRounding.ToPositiveInfinity);
							bpModel.Quantity = Math.Max(val3, quantity);
							num5 = val;
						}
					}
					IndustryCalcTreeNode item4 = CreateJobNode(parent2, num4, num5, bpModel, flag9, industryActivityModel2, flag10, inventionBpModel, false);
					// The same result filters as in the invention pass apply here, with missing
					// values counted as 0.
					if (viewModel.EnableProfitFilter && item4.Profits.GetValueOrDefault() < viewModel.MinProfitDouble)
					{
						continue;
					}
					if (viewModel.EnableIskHourFilter && item4.IskHour.GetValueOrDefault() < viewModel.MinIskHourDouble)
					{
						continue;
					}
					if (viewModel.EnableRoiFilter && item4.Roi.GetValueOrDefault() < viewModel.MinRoiDouble)
					{
						continue;
					}
					if (viewModel.FilterHaveSkills && item4.ReadyState >= JobReadyState.MissingSkill)
					{
						continue;
					}
					if (viewModel.FilterHaveMaterials && (item4.ReadyState & JobReadyState.MissingResource) > JobReadyState.NotDefined)
					{
						continue;
					}
					jobs.Add(item4);
				}
				catch (Exception ex)
				{
					AppState.Get.Logger?.Error("Error processing blueprint", ex, (object)new
					{
						Name = bpModel.TypeName,
						BlueprintTypeId = bpModel.TypeId
					}, "UpdateCanvasInternal");
				}
			}
			// The status bar shows the job count, and the tree receives the new list. The message
			// now only appears if the list turns out empty.
			AppState.Get.MainViewModel.StatusText = $"{jobs.Count} items in list";
			viewModel.RootNodes = jobs;
			viewModel.EmptyListMessage = "no results matching filters or search critera";
			// A full, blocking, compacting collection runs after each rebuild.
			GC.Collect(GC.MaxGeneration, GCCollectionMode.Aggressive, blocking: true, compacting: true);
		}
	}
}
