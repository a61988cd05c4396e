using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using System.Collections.Concurrent;
using System.IO.Compression;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
	/// <summary>
	/// Returns true when the item should be hidden; every branch answers with the negation of its
	/// Show flag.
	/// </summary>
	private bool FilterOnClassification(GroupModel group, int typeId)
	{
		IndustryCalcViewModel vm = ViewModel;
		switch ((TypeCategoriesEnum)group.CategoryId)
		{
			case TypeCategoriesEnum.Ship:
				if (vm.ShowShips)
				{
					if (_shipRigS.Contains(group.GroupId))
					{
						return !vm.ShowSmall;
					}
					else if (_shipRigM.Contains(group.GroupId))
					{
						return !vm.ShowMedium;
					}
					else if (_shipRigL.Contains(group.GroupId))
					{
						return !vm.ShowLarge;
					}
					else if (_shipRigXL.Contains(group.GroupId))
					{
						return !vm.ShowXLarge;
					}
					else
					{
						// Ships in none of the rig-size groups are sized as small.
						return !vm.ShowSmall;
					}
				}
				return true;
			case TypeCategoriesEnum.Module:
				if (_rigsGroups.Contains(group.GroupId))
				{
					if (vm.ShowRigs)
					{
						if (_sizeSets[1].Contains(typeId))
						{
							return !vm.ShowSmall;
						}
						else if (_sizeSets[2].Contains(typeId))
						{
							return !vm.ShowMedium;
						}
						else if (_sizeSets[3].Contains(typeId))
						{
							return !vm.ShowLarge;
						}
						else if (_sizeSets[4].Contains(typeId))
						{
							return !vm.ShowXLarge;
						}
					}
					else
					{
						return true;
					}
				}
				else
				{
					if (!vm.ShowModules)
					{
						return true;
					}
					else if (_sizeSets[4].Contains(typeId))
					{
						return !vm.ShowXLarge;
					}
					else if (_sizeSets[3].Contains(typeId))
					{
						return !vm.ShowLarge;
					}
					else if (_sizeSets[2].Contains(typeId))
					{
						return !vm.ShowMedium;
					}
					else if (_sizeSets[1].Contains(typeId))
					{
						return !vm.ShowSmall;
					}
					else
					{
						return !vm.ShowUnisize;
					}
				}

				// Reached only for a rig that matches no size set while ShowRigs is on; such a rig
				// is always kept.
				return false;
			case TypeCategoriesEnum.Charge:
				if (vm.ShowCharges)
				{
					if (_sizeSets[1].Contains(typeId))
					{
						return !vm.ShowSmall;
					}
					else if (_sizeSets[2].Contains(typeId))
					{
						return !vm.ShowMedium;
					}
					else if (_sizeSets[3].Contains(typeId))
					{
						return !vm.ShowLarge;
					}
					else if (_sizeSets[4].Contains(typeId))
					{
						return !vm.ShowXLarge;
					}
					else
					{
						return !vm.ShowUnisize;
					}
				}
				return true;
			case TypeCategoriesEnum.Commodity:
				if (_componentsGroups.Contains(group.GroupId))
				{
					return !vm.ShowComponents;
				}

				// Commodities outside the component groups fall through to the ShowOther rule.
				break;
			case TypeCategoriesEnum.Drone:
			case TypeCategoriesEnum.Fighter:
				return !vm.ShowDrones;
			case TypeCategoriesEnum.Implant:
				if (group.GroupId == 303)
				{
					// 303 - Booster
					return !vm.ShowBoosters;
				}

				return !vm.ShowImplants;
			case TypeCategoriesEnum.Celestial:
			case TypeCategoriesEnum.Deployable:
				return !vm.ShowDeployables;
			case TypeCategoriesEnum.Structure:
			case TypeCategoriesEnum.Starbase:
				return !vm.ShowStructures;
		}
		return !vm.ShowOther;
	}

	private bool FilterOnMetaGroup(MetaGroupEnum? metaGroup)
	{
		IndustryCalcViewModel vm = ViewModel;
		switch (metaGroup)
		{
			// A missing meta group is treated as Tech 1.
			case null:
			case MetaGroupEnum.Tech_1:
				return !vm.ShowTech1;
			case MetaGroupEnum.Tech_2:
				return !vm.ShowTech2;
			case MetaGroupEnum.Tech_3:
				return !vm.ShowTech3;
			case MetaGroupEnum.Storyline:
				return !vm.ShowStoryline;
			case MetaGroupEnum.Faction:
				return !vm.ShowFaction;
			default:
				return !vm.ShowMisc;
		}
	}

	private async Task FilterOwnedBlueprints
	(
		Dictionary<string, BlueprintModel> blueprints, 
		Dictionary<long, BlueprintModel> ownedBlueprints, 
		HashSet<int> addedBlueprintTypes
	)
	{
		IndustryCalcViewModel vm = ViewModel;
		foreach (BlueprintModel bp in ownedBlueprints.Values)
		{
			// A negative quantity is read as a single item.
			if (bp.Quantity < 0)
			{
				bp.Quantity = 1;
			}
			// Relics with negative runs are given one run, so they count as copies in the filters
			// below. A run count of -1 otherwise marks an original.
			if (_t3relicLookup.ContainsKey(bp.TypeId) && bp.Runs < 0)
			{
				bp.Runs = 1;
			}

			if (vm.ShowOriginals || bp.Runs != -1)
			{
				// Copies, meaning positive runs, pass only when ShowBpc is set.
				if (vm.ShowBpc || bp.Runs <= 0)
				{
					if (!vm.HideInUse || !_inUse.Contains(bp.ItemId))
					{
						if (bp.Location == null)
						{
							// The location is resolved from the cache first, then from the asset
							// locations, and only then by an awaited lookup. The result is cached
							// so later blueprints at the same location skip the lookup.
							_blueprintLocations.TryGetValue(bp.LocationId, out LocationModel loc);
							if (loc == null)
							{
								loc = AppState.Get.Business.GetAssetLocation(bp.LocationId);
								if (loc == null)
								{
									loc = await AppState.Get.Business.ResolveLocation(bp.LocationId, CurrentUserCharacter).ConfigureAwait(false);
								}
								_blueprintLocations.TryAdd(bp.LocationId, loc);
							}
							bp.LocationId = loc.LocationId;
							bp.Location = loc.Name;
						}


						// A BlueprintLocation of zero or below means any location.
						if ((vm.BlueprintLocation <= 0) || (bp.LocationId == vm.BlueprintLocation))
						{
							if (vm.StackIdentical)
							{
								// Blueprints that share type, runs, ME and TE collapse into the
								// first one found, and later quantities are added to it. That
								// means the stored owned model is changed.
								string bpKey = $"{bp.TypeId}:{bp.Runs}:{bp.MaterialEfficiency}:{bp.TimeEfficiency}";
								bp.Quantity = bp.Quantity < 0 ? 1 : bp.Quantity;

								blueprints.TryGetValue(bpKey, out BlueprintModel currentBp);
								if (currentBp != null)
								{
									currentBp.Quantity += bp.Quantity;
								}
								else
								{
									blueprints.Add(bpKey, bp);
									addedBlueprintTypes.Add(bp.TypeId);
								}
							}
							else
							{
								blueprints.Add(bp.ItemId.ToString(), bp);
								addedBlueprintTypes.Add(bp.TypeId);
							}
						}
					}
				}
			}
		}
	}

	internal Task ModelQuantityChanged(IndustryCalcTreeNode node, int requestedQuantity)
	{
		// Get the industrymodel for the calced type
		IndustryModel industryModel = _productLookup[node.TypeId];

		// Calc the number of runs based on requested product quantity
		bool reaction = industryModel.Reaction != null;
		IndustryActivityModel activityModel = reaction ?
			industryModel.Reaction :
			industryModel.Manufacture;

		// This rounds up to whole runs, for example 25 wanted at 10 per run gives 2.5, which
		// becomes 3 runs. A reaction is used in preference to manufacturing when both exist.
		int requestedRuns = (int)Math.Round(requestedQuantity / (double)activityModel.Products[0].Quantity, MidpointRounding.ToPositiveInfinity);

		return ModelRunsChanged(node, requestedRuns);
	}

	internal async Task ModelRunsChanged(IndustryCalcTreeNode node, int requestedRuns)
	{
		// Maximize Runs would overwrite the requested runs. Cancelling leaves everything
		// unchanged.
		if (ViewModel.MaxRuns)
		{
			// Make sure that the user defined runs requirement is not overruled by MaxRuns calcs
			DialogResult msg = AppState.Get.App.ShowMessagebox
			(
				"Disable Maximize Runs",
				"GalraTec need to disable Maximize Runs to set requested production volume.\n" +
				"\nClick Ok to disable Maximize Runs and update the production volume.",
				GalraTecMessageBox.IconType.Information,
				new[] { DialogResult.OK, DialogResult.Cancel }
			);

			if (msg != DialogResult.OK)
			{
				return;
			}
			ViewModel.MaxRuns = false;
		}

		// Make sure that we finish the toggle event before applying the calc
		await Task.Delay(1).ConfigureAwait(false);

		IndustryModel industryModel = _productLookup[node.TypeId];

		bool reaction = industryModel.Reaction != null;

		IndustryActivityModel activityModel = reaction ?
			industryModel.Reaction :
			industryModel.Manufacture;

		IndustryItemModel product = activityModel.Products[0];

		CostIndexModel costIndex = _activeProfile.GetCostIndex(product.GroupId);
		float? sciTax = reaction ?
			costIndex.TaxReaction :
			costIndex.TaxManufacturing;

		// Get the orignal blueprintModel
		BlueprintModel blueprintModel = node.GivenBlueprint;

		// Check if we have an existing blueprint (bpc or bpo)
		bool bp = blueprintModel.ItemId > 0;
		bool bpIsBpo = false;

		// Check if the source blueprint should be changed to a bpo or not
		if (ViewModel.IncludeInventions && inventions.Contains(node.MetaGroup.GetValueOrDefault()))
		{
			bpIsBpo = _inventionHasBpoLookup.Contains(blueprintModel.TypeId);
		}
		else
		{
			bpIsBpo = industryModel.MarketGroupId != null;
		}

		// We need to have a positive Quantity, ignore the rest of the calcs otherwise
		double qty = blueprintModel.Quantity;
		// A quantity of zero would cap the runs at zero.
		if (qty == 0)
		{
			// Just set it here for simplicities calc reasons
			qty = 1;
		}

		int runsCalced;

		// If there's an existing BP/BPC then let the runs be set and cap the number of jobs
		if (bp)
		{
			// Make sure that Max Runs is calced correctly
			int bpRuns = (int)(((blueprintModel.Runs == -1 ? 1000000 : blueprintModel.Runs) * qty));
			runsCalced = Math.Min(requestedRuns, bpRuns);
		}
		// If else BPO then let the number of runs be set freely
		else if (bpIsBpo)
		{
			runsCalced = requestedRuns;
		}
		// Else BPC or "virtual" BPO then force more runs if we lack blueprint runs
		else
		{
			int jobNum = (int)Math.Round(requestedRuns / blueprintModel.Runs, MidpointRounding.ToPositiveInfinity);
			blueprintModel.Quantity = jobNum;
			runsCalced = requestedRuns;
		}

		// Make sure that we set the requested runs
		node.Quantity = runsCalced * activityModel.Products[0].Quantity;
		CreateJobNode(node, sciTax, runsCalced, blueprintModel, bpIsBpo, activityModel, reaction, node.GivenInventionBlueprint, runsOverride: true);

		if (ViewModel.Checked.Contains(node))
		{
			await UpdateCheckedProductionLines().ConfigureAwait(false);
		}
		else
		{
			await ItemSelected(node).ConfigureAwait(false);
		}
	}


	internal async Task ProductionChecked(IndustryCalcTreeNode node, bool addedToShoppinglist)
	{
		if (node.IsBlueprint)
		{
			return;
		}

		// Make sure that we finish the toggle event before applying the calc
		await Task.Delay(1).ConfigureAwait(false);

		IndustryModel industryModel = _productLookup[node.TypeId];

		bool reaction = industryModel.Reaction != null;

		IndustryActivityModel activityModel = reaction ?
			industryModel.Reaction :
			industryModel.Manufacture;

		IndustryItemModel product = activityModel.Products[0];

		CostIndexModel costIndex = _activeProfile.GetCostIndex(product.GroupId);
		float? sciTax = reaction ?
			costIndex.TaxReaction :
			costIndex.TaxManufacturing;

		// Get the orignal blueprintModel
		BlueprintModel blueprintModel = node.GivenBlueprint;
		bool bpIsBpo = false;

		// Check if the source blueprint should be changed to a bpo or not
		if (ViewModel.IncludeInventions && inventions.Contains(node.MetaGroup.GetValueOrDefault()))
		{
			bpIsBpo = _inventionHasBpoLookup.Contains(blueprintModel.TypeId);
		}
		else
		{
			bpIsBpo = industryModel.MarketGroupId != null;
		}

		// The runs of the no-decryptor variation are preferred over the node's own runs when one
		// exists.
		double requestedRuns = node.NoDecryptorVariation?.Runs ?? node.Runs.Value;
		int runsCalced = (int)Math.Round(requestedRuns, 0, MidpointRounding.ToPositiveInfinity);

		// Goto recursive calc if the job shoppinglist is not to be used
		if (!addedToShoppinglist)
		{
			node.Checked = false;

			// Rectify the warehouse reserved quantities if the node is unchecked
			_reserveMaterials = true;
			RemoveFromReservedWarehouse(node);
			_reserveMaterials = false;

			// The live reservations are saved here and restored afterwards, so rebuilding the
			// unchecked line leaves the reservations of other checked lines as they were.
			Dictionary<int, long> warehouseReserved = _warehouseReserved;
			_warehouseReserved = new Dictionary<int, long>();

			// The materials are already reserved, lets create the job to potentially use the shopping list in the decryptors test
			CreateJobNode(node, sciTax, runsCalced, blueprintModel, bpIsBpo, activityModel, reaction, node.GivenInventionBlueprint);

			_warehouseReserved = warehouseReserved;
			return;
		}

		node.Checked = true;
		// Set the reserve materials to hit the bail out at the start
		
		_reserveMaterials = true;

		// We have the materials in hand lets make sure the best possible decryptor is used in the jobs
		CreateJobNode(node, sciTax, runsCalced, blueprintModel, bpIsBpo, activityModel, reaction, node.GivenInventionBlueprint);

		_reserveMaterials = false;
	}

	internal async Task AddBlankBlueprint(IndustryCalcTreeNode bpNode, IndustryCalcTreeNode rootNode)
	{
		// Make sure that we finish the toggle event before applying the calc
		await Task.Delay(1).ConfigureAwait(false);

		// The lookup is by blueprint type, unlike the product lookup used elsewhere. The BPO
		// decision here ignores IncludeInventions.
		IndustryModel industryModel = _industryModels[bpNode.TypeId];
		bool reaction = industryModel.Reaction != null;

		// Used to access product details, yield, meta group, groupid etc
		IndustryActivityModel activityModel = reaction ?
			industryModel.Reaction :
			industryModel.Manufacture;

		// Primary product
		IndustryItemModel product = activityModel.Products[0];

		// Get the cost index tax for the primary product's group
		CostIndexModel costIndex = _activeProfile.GetCostIndex(product.GroupId);
		float? sciTax = reaction ?
			costIndex.TaxReaction :
			costIndex.TaxManufacturing;

		// Construct the needed blueprint model
		BlueprintModel blueprintModel = new()
		{
			TypeId = bpNode.TypeId,
			TypeName = industryModel.BlueprintName,
			Quantity = 1,
			Runs = bpNode.Runs.Value,
			MaterialEfficiency = (sbyte)bpNode.ME.Value,
			TimeEfficiency = (sbyte)bpNode.TE.Value,
		};

		bool blueprintIsBpo = false;
		// Cross-check the existing blueprint if its a bpo or not
		if (inventions.Contains(bpNode.MetaGroup.GetValueOrDefault()))
		{
			blueprintIsBpo = _inventionHasBpoLookup.Contains(blueprintModel.TypeId);
		}
		else
		{
			blueprintIsBpo = industryModel.MarketGroupId != null;
		}

		// Infinite runs are replaced by a single run.
		double requestedRuns = (bpNode.Runs == double.PositiveInfinity ? 1 : bpNode.Runs).Value;
		int runsCalced = (int)Math.Round(requestedRuns, 0, MidpointRounding.ToPositiveInfinity);

		var node = new IndustryCalcTreeNode(false, product.TypeId, product.TypeName, AppState.Get.Business.LookupGroupModel(product.GroupId.Value).Name, AppState.Get.Business.LookupGroupModel(product.GroupId.Value).Category.Name, true, true)
		{
			Quantity = product.Quantity,
			PackagedVolume = 0,
			Cost = 0,
			SellValue = 0,
			MetaGroup = product.MetaGroup,
			ItemId = blueprintModel.ItemId
		};

		node = CreateJobNode(node, sciTax, runsCalced, blueprintModel, blueprintIsBpo, activityModel, reaction, rootNode?.GivenInventionBlueprint);

		// Update the ViewModel & Presenter
		ViewModel.AddProductLine(node);
	}
	private IndustryCalcTreeNode CreateJobNode
	(
		IndustryCalcTreeNode newNode,
		float? sciTax,
		int requestedRuns,
		BlueprintModel blueprintModel,
		bool bpoExists,
		IndustryActivityModel activityModel,
		bool reaction = false,
		BlueprintModel? inventionT1Blueprint = null,
		bool runsOverride = false
	)
	{

		// Already in reserving mode: work against the current reservations.
		if (_reserveMaterials)
		{
			return CreateJobNodeDecryptorProbe(newNode, sciTax, requestedRuns, blueprintModel, bpoExists, activityModel, reaction, inventionT1Blueprint, runsOverride);
		}

		// Save the reserved warehouse state
		Dictionary<int, long> warehouseCache = _warehouseReserved;

		// Set the active warehouse to the cleaned backup
		_warehouseReserved = _cleanWarehouse;

		// Probe for material shortages
		_reserveMaterials = true;

		// Probe here
		IndustryCalcTreeNode jobNode = CreateJobNodeDecryptorProbe(newNode, sciTax, requestedRuns, blueprintModel, bpoExists, activityModel, reaction, inventionT1Blueprint, runsOverride);

		// Reset probe mode
		_reserveMaterials = false;

		// Reset the reserved warehouse state
		_warehouseReserved = warehouseCache;

		// Clean the backup warehouse, further calls to CreateJobNode will then be faster
		_cleanWarehouse.Clear();
		return jobNode;
	}

	private IndustryCalcTreeNode CreateJobNodeDecryptorProbe
	(
		IndustryCalcTreeNode newNode,
		float? sciTax,
		int requestedRuns,
		BlueprintModel blueprintModel,
		bool bpoExists,
		IndustryActivityModel activityModel,
		bool reaction = false,
		BlueprintModel? inventionT1Blueprint = null,
		bool runsOverride = false
	)
	{

		// Children and the previous no-decryptor variation are cleared so a recalculation never
		// keeps results from an earlier run.
		newNode.Children.Clear();
		newNode.NoDecryptorVariation = null;


		// Check if we need to use decryptors to find best variations
		if (ViewModel.IncludeInventions)
		{
			switch (newNode.MetaGroup)
			{
				case MetaGroupEnum.Tech_2:
				case MetaGroupEnum.Tech_3:
				case MetaGroupEnum.Structure_Tech_2:
					{
						bool reevaluate = true;
						// An owned blueprint whose own meta group is Tech 2 or Tech 3 is used as
						// given. For Structure Tech 2 products any owned blueprint is used as
						// given.
						if (blueprintModel.ItemId > 0)
						{
							// Ownedblueprint_update, this only works for recipes owned/unowned configurations

							if (_industryModels.TryGetValue(blueprintModel.TypeId, out IndustryModel bpIndustryModel))
							{
								switch (bpIndustryModel.MetaGroup)
								{
									// If we have a T2 or T3 bpo as input then let it be used.
									case MetaGroupEnum.Tech_2 or MetaGroupEnum.Tech_3:
										reevaluate = false;
										break;
									default:
										if (newNode.MetaGroup == MetaGroupEnum.Structure_Tech_2)
										{
											reevaluate = false;
										}
										break;
								}
							}
						}

						if (reevaluate)
						{
							// Evaluate using sub-calcs with decryptors and return the best variation
							_inventionLookup.TryGetValue(newNode.TypeId, out IndustryModel inventionIndustryModel);
							// Decryptors are only tried when invention data exists, or for Tech 3
							// when a T1 blueprint was supplied.
							if (inventionIndustryModel?.Invention != null || newNode.MetaGroup == MetaGroupEnum.Tech_3 && inventionT1Blueprint != null)
							{
								// Values above 4 are used directly as a key into _decryptors.
								// Values of 0 or below skip the search and fall through to the
								// plain job at the end.
								if (ViewModel.SelectedDecryptor > 4)
								{
									// Use manually selectod decryptor
									ItemTypeModel decryptor = _decryptors[ViewModel.SelectedDecryptor];
									return CreateJobNodeInner
									(
										newNode,
										sciTax,
										requestedRuns,
										blueprintModel,
										bpoExists,
										activityModel,
										reaction,
										inventionT1Blueprint,
										decryptor,
										runsOverride
									);
								}
								else if (ViewModel.SelectedDecryptor >= 1 && ViewModel.SelectedDecryptor <= 4)
								{
									if (ViewModel.MaxRuns)
									{
										requestedRuns += 9;
									}
									// MaxRuns is switched off for every probe and restored before
									// this branch returns.
									bool oldMaxRuns = ViewModel.MaxRuns;
									ViewModel.MaxRuns = false;

									// The comparison node is only built when RankDecryptors is
									// set. It is attached after the winner has been copied into
									// newNode.
									IndustryCalcTreeNode compNode = ViewModel.RankDecryptors ?
										new(false, 0, "Decryptor Variations", true, false) : null;

									// Each variation starts from its own copy of the reservations
									// made before the search, so one decryptor's probe never sees
									// stock that another probe took. bestCacheState itself is
									// never written to.
									Dictionary<int, long> bestCacheState = _warehouseReserved;
									_warehouseReserved = new Dictionary<int, long>(bestCacheState);
									IndustryCalcTreeNode bestJobNode = CreateJobNodeInner
									(
										newNode,
										sciTax,
										requestedRuns,
										blueprintModel,
										bpoExists,
										activityModel,
										reaction,
										inventionT1Blueprint,
										null,
										runsOverride
									);

									Dictionary<int, long> warehouseCacheState = _warehouseReserved;

									// Test a no decryptor job node
									bestJobNode = new IndustryCalcTreeNode(bestJobNode, false);
									IndustryCalcTreeNode variationNode = new IndustryCalcTreeNode(bestJobNode, true)
									{
										IsRoot = false,
										Kind = null,
										Name = bestJobNode.Name + " (No decryptor)"
									};

									compNode?.Children.Add(variationNode);
									newNode.NoDecryptorVariation = variationNode;

									foreach (ItemTypeModel decryptor in _decryptors.Values)
									{
										// Each variation builds its child nodes from scratch.
										newNode.Children.Clear();
										// Use cached state for decryptor probes
										_warehouseReserved = new Dictionary<int, long>(bestCacheState);
										IndustryCalcTreeNode newJobNode = CreateJobNodeInner
										(
											newNode,
											sciTax,
											requestedRuns,
											blueprintModel,
											bpoExists,
											activityModel,
											reaction,
											inventionT1Blueprint,
											decryptor,
											runsOverride
										);

										variationNode = new IndustryCalcTreeNode(newJobNode, true)
										{
											IsRoot = false,
											Kind = null,
											Name = newJobNode.Name + " (" + decryptor.Name + ")"
										};

										compNode?.Children.Add(variationNode);

										// SelectedDecryptor 1 to 4 picks the ranking measure: 1
										// return, 2 profit, 3 value per hour, 4 value per volume.
										switch (ViewModel.SelectedDecryptor)
										{
											case 1:
												if (newJobNode.Roi > bestJobNode.Roi)
												{
													bestJobNode = new IndustryCalcTreeNode(newJobNode, false);
													// Keep the reservations made by the winning probe;
													// they become the live state once the search ends.
													warehouseCacheState = _warehouseReserved;
												}
												break;
											case 2:
												if (newJobNode.Profits > bestJobNode.Profits)
												{
													bestJobNode = new IndustryCalcTreeNode(newJobNode, false);
													warehouseCacheState = _warehouseReserved;
												}
												break;
											case 3:
												if (newJobNode.IskHour > bestJobNode.IskHour)
												{
													bestJobNode = new IndustryCalcTreeNode(newJobNode, false);
													warehouseCacheState = _warehouseReserved;
												}
												break;
											case 4:
												if (newJobNode.IskM3 > bestJobNode.IskM3)
												{
													bestJobNode = new IndustryCalcTreeNode(newJobNode, false);
													warehouseCacheState = _warehouseReserved;
												}
												break;
										}
									}

									newNode.Copy(bestJobNode, false);
									// Put back the winner's reservations, replacing those of
									// whichever probe ran last.
									_warehouseReserved = warehouseCacheState;
									if (compNode != null)
									{
										newNode.Children.Add(compNode);
									}

									ViewModel.MaxRuns = oldMaxRuns;
									return newNode;
								}
							}
						}

					}
					break;
			}
		}

		return CreateJobNodeInner
		(
			newNode,
			sciTax,
			requestedRuns,
			blueprintModel,
			bpoExists,
			activityModel,
			reaction,
			inventionT1Blueprint,
			null,
			runsOverride
		);
	}
}
