/*
 * Builds the "materials" branch of an industry cost tree. For each input of an activity it chooses
 * between warehouse stock, buying and building, then sums cost, shipping and volume onto one
 * parent node. Building goes through BuildSubComponentNode, which picks a blueprint and hands off
 * to CreateJobNode; InsertTakeNode wraps builds that yield more than needed. The shared per-type
 * map _warehouseReserved records stock already claimed by earlier nodes, so GetWarehouseLevel
 * returns only the unclaimed rest. Whenever a built subtree is replaced or rejected, its claims
 * must be released through RemoveFromReservedWarehouse before anything else reserves, or later
 * materials see less stock than exists.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
	/// <summary>
	/// Returns a branch node whose children are one node per material, each marked Available, Buy,
	/// Take or Build Delta, or a from-warehouse wrapper, with the children's totals rolled into the
	/// parent.
	/// </summary>
	private IndustryCalcTreeNode MakeMaterialsNode(bool owned, IndustryActivityModel activityModel, float materialEfficiency = 0f, double multiplier = 1.0, string name = "Required Materials", bool useFractions = false)
	{
		// A fractional multiplier skips the whole-unit rounding below and keeps exact scaled
		// quantities.
		bool fractional = !double.IsInteger(multiplier);
		IndustryCalcTreeNode materialsNode = new IndustryCalcTreeNode(owned, 0, name, branch: true)
		{
			IconIndex = _materials_icon_index,
			PackagedVolume = 0.0,
			Shipping = 0.0,
			Base = "Inventory"
		};
		// Cost is only set to zero when there are materials, so an empty activity leaves the
		// parent cost unset.
		if (activityModel.Materials.Count > 0)
		{
			materialsNode.Cost = 0.0;
		}
		// Material efficiency is a percentage; for example ME 10 gives a factor of 0.9.
		double efficiencyFactor = 1.0 - (double)materialEfficiency / 100.0;
		foreach (IndustryItemModel material in activityModel.Materials)
		{
			double baseQuantity = (double)material.Quantity * multiplier;
			// Rounds up and never goes below one unit per run. Example: quantity 1, multiplier 10,
			// ME 10 gives 9, raised by Max to 10. Quantity 1, multiplier 5 gives 4.5, which rounds
			// up to 5.
			double quantity = (fractional ? (baseQuantity * efficiencyFactor) : ((double)(int)Math.Max(multiplier, Math.Round(baseQuantity * efficiencyFactor, 0, MidpointRounding.ToPositiveInfinity))));
			double? procurementPrice = GetProcurementPrice(material.TypeId);
			double? cost = procurementPrice * quantity;
			IndustryCalcTreeNode materialNode = null;
			IndustryCalcTreeNode buildNode = null;
			if (ViewModel.BuildMaterials)
			{
				buildNode = BuildSubComponentNode(owned, material, quantity);
				if (buildNode != null)
				{
					buildNode.MakeLeastReady(JobReadyState.MissingResource);
					// Builds run in whole runs and can overproduce, so the wrapper scales cost and
					// volume down to the quantity actually needed.
					if (buildNode.Quantity > quantity)
					{
						buildNode = InsertTakeNode(quantity, buildNode);
					}
					if (_productLookup[material.TypeId].Reaction != null && _activeProfile.IsReactionDenied(material.GroupId))
					{
						if (_reserveMaterials)
						{
							RemoveFromReservedWarehouse(buildNode);
						}
						buildNode = new IndustryCalcTreeNode(owned: false, -911, "Cannot do reactions in hi-sec", branch: true)
						{
							Children = { buildNode }
						};
					}
					else if (cost - buildNode.Cost - buildNode.Shipping > 0.0 || !ViewModel.BuildMaterialsIfProfitable)
					{
						// The build is kept, so stock is checked against what is still unreserved.
						long warehouseLevel = GetWarehouseLevel(material.TypeId);
						if (warehouseLevel >= quantity)
						{
							if (_reserveMaterials)
							{
								RemoveFromReservedWarehouse(buildNode);
							}
							string warehouseName = material.TypeName + " (from warehouse)";
							buildNode = new IndustryCalcTreeNode(owned: true, buildNode.TypeId, warehouseName, branch: true)
							{
								Quantity = buildNode.Quantity,
								PackagedVolume = buildNode.PackagedVolume,
								Cost = buildNode.Cost,
								Profits = buildNode.Profits,
								SellValue = buildNode.SellValue,
								Group = buildNode.Group,
								Category = buildNode.Category,
								Roi = buildNode.Roi,
								IskHour = buildNode.IskHour,
								Kind = "Available",
								ReadyState = JobReadyState.Ready,
								Children = { buildNode }
							};
						}
						else
						{
							// This is the shortfall: needing 100 with 30 in stock leaves 70 to
							// build.
							double levelToReserve = quantity - (double)warehouseLevel;
							// Without MaxRuns, an oversized build is replaced by one that makes
							// only the shortfall, and the stock part is reserved.
							if (!ViewModel.MaxRuns && buildNode.Quantity > levelToReserve)
							{
								RemoveFromReservedWarehouse(buildNode);
								if (buildNode.Kind != "Take")
								{
									buildNode = InsertTakeNode(quantity, buildNode);
								}
								IndustryCalcTreeNode deltaNode = BuildSubComponentNode(owned, material, levelToReserve);
								// The name must end in the delta number followed by ")";
								// RemoveFromReservedWarehouse parses it back to release the stock
								// part.
								buildNode.Name = $"{material.TypeName} (build delta {levelToReserve})";
								buildNode.Children[0] = deltaNode;
								buildNode.Kind = "Build Delta";
								ReserveWarehouseLevel(material.TypeId, warehouseLevel);
							}
						}
						// Relies on the enum order of JobReadyState: the build is accepted unless
						// skill gating is on and its state is MissingSkill or worse.
						if (!ViewModel.BuildMaterialsIfSkilled || buildNode.ReadyState < JobReadyState.MissingSkill)
						{
							buildNode.BaseDecimal = warehouseLevel;
							// An accepted build replaces the purchase price in the parent total.
							cost = buildNode.Cost;
							materialNode = buildNode;
							buildNode = null;
						}
						else if (_reserveMaterials)
						{
							// A rejected build still appears as an explanatory child, so only its
							// reservations are given back.
							RemoveFromReservedWarehouse(buildNode);
						}
					}
					else if (_reserveMaterials)
					{
						RemoveFromReservedWarehouse(buildNode);
					}
				}
			}
			// Buy or take from stock, either because building was off, impossible or rejected.
			if (materialNode == null)
			{
				long availableLevel = GetWarehouseLevel(material.TypeId);
				GroupModel groupModel = AppState.Get.Business.LookupGroupModel(material.GroupId.Value);
				double? packagedVolume = GetTypePackagedVolume(material.TypeId) * quantity;
				// The node becomes a branch only when a rejected build will be attached below it.
				IndustryCalcTreeNode buyNode = new IndustryCalcTreeNode(owned, material.TypeId, material.TypeName, groupModel.Name, groupModel.Category.Name, buildNode != null)
				{
					BaseDecimal = availableLevel,
					Quantity = quantity,
					PackagedVolume = packagedVolume,
					Cost = cost,
					CostPerItem = cost / quantity
				};
				buyNode.ReadyState = ((quantity > (double)availableLevel) ? JobReadyState.MissingResource : JobReadyState.Ready);
				materialNode = buyNode;
				if (availableLevel >= quantity)
				{
					materialNode.Kind = "Available";
				}
				else
				{
					materialNode.Kind = "Buy";
					if (ViewModel.EnableFromMarketRate)
					{
						// Shipping into the build applies only to bought quantities: rate times
						// packaged volume.
						materialNode.Shipping = (double)ViewModel.FromMarketRate * packagedVolume;
					}
				}
				if (buildNode != null)
				{
					if (buildNode.TypeId == -911)
					{
						materialNode.Children.Add(buildNode);
					}
					else
					{
						// Labels the rejected build: below the buy cost, the sell message;
						// otherwise by Roi sign. A null cost compares false and falls through to
						// the Roi check.
						string reason = ((!(buildNode.Cost < cost)) ? ((buildNode.Roi > 0.0) ? "Building is less profitable" : "Building is not profitable") : "Product more profitable to sell than to use");
						if (ViewModel.BuildMaterialsIfSkilled && buildNode.ReadyState >= JobReadyState.MissingSkill)
						{
							reason = "Missing skills";
						}
						IndustryCalcTreeNode reasonNode = new IndustryCalcTreeNode(owned, -1, reason, branch: true);
						reasonNode.Children.Add(buildNode);
						materialNode.Children.Add(reasonNode);
					}
				}
			}
			// Covers stock-backed nodes from both paths, since neither reserves them earlier.
			if (materialNode.Kind == "Available")
			{
				ReserveWarehouseLevel(materialNode.TypeId, materialNode.Quantity.Value);
			}
			materialsNode.Children.Add(materialNode);
			materialsNode.Cost += cost;
			materialsNode.Shipping += materialNode.Shipping.GetValueOrDefault();
			materialsNode.PackagedVolume += materialNode.PackagedVolume.GetValueOrDefault();
			// The parent ends at the least ready state of its children.
			materialsNode.MakeLeastReady(materialNode.ReadyState);
		}
		return materialsNode;
	}

	/// <summary>
	/// Scales the per-unit values of testBuild to quantity. Example: a build of 10 costing 1000
	/// taken at 7 gives cost 700. Shipping is scaled per volume, and ratios such as Roi are copied
	/// unchanged.
	/// </summary>
	private static IndustryCalcTreeNode InsertTakeNode(double quantity, IndustryCalcTreeNode testBuild)
	{
		double? costPerItem = testBuild.Cost / testBuild.Quantity;
		double? profitsPerItem = testBuild.Profits / testBuild.Quantity;
		double? sellValuePerItem = testBuild.SellValue / testBuild.Quantity;
		double? shippingPerVolume = testBuild.Shipping / testBuild.PackagedVolume;
		double? packagedVolume = testBuild.PackagedVolume * (quantity / testBuild.Quantity);
		string name = $"{testBuild.Name} (take {quantity:#.#,##} of {testBuild.Quantity:#.#,##})";
		IndustryCalcTreeNode takeNode = new IndustryCalcTreeNode(testBuild.Owned, testBuild.TypeId, name, branch: true)
		{
			Quantity = quantity,
			PackagedVolume = packagedVolume,
			Cost = costPerItem * quantity,
			Shipping = shippingPerVolume * packagedVolume,
			Profits = profitsPerItem * quantity,
			SellValue = sellValuePerItem * quantity,
			Group = testBuild.Group,
			Category = testBuild.Category,
			Roi = testBuild.Roi,
			IskHour = testBuild.IskHour,
			Kind = "Take",
			ReadyState = testBuild.ReadyState,
			ME = testBuild.ME,
			TE = testBuild.TE,
			Owner = testBuild.Owner,
			Duration = testBuild.Duration,
			ManufacturingGroup = testBuild.ManufacturingGroup
		};
		takeNode.Children.Add(testBuild);
		return takeNode;
	}

	/// <summary>
	/// Returns raw stock minus what is already reserved; a type with no reservation subtracts zero.
	/// </summary>
	private long GetWarehouseLevel(int typeId, bool ignoreReserved = false)
	{
		long warehouseLevel = _warehouse.GetWarehouseLevel(typeId);
		if (ignoreReserved)
		{
			return warehouseLevel;
		}
		_warehouseReserved.TryGetValue(typeId, out var reserved);
		return warehouseLevel - reserved;
	}

	/// <summary>
	/// Rounds the amount up to whole units (4.2 becomes 5) and caps it at the unreserved stock, so
	/// reservations never exceed the raw level.
	/// </summary>
	private void ReserveWarehouseLevel(int typeId, double levelToReserve)
	{
		void ReserveWarehouseLevelInternal(int type, long level)
		{
			if (_reserveMaterials)
            {
				long warehouseLevel = GetWarehouseLevel(type);
				if (warehouseLevel < level)
				{
					level = warehouseLevel;
				}
				if (!_warehouseReserved.ContainsKey(type))
				{
					_warehouseReserved.Add(type, 0L);
				}
				_warehouseReserved[type] += level;
			}
		}
		if (_reserveMaterials)
        {
			long level = (long)Math.Round(levelToReserve, 0, MidpointRounding.ToPositiveInfinity);
			ReserveWarehouseLevelInternal(typeId, level);
		}
	}

	/// <summary>
	/// Walks a discarded subtree and subtracts each stock-backed node's claim from the reservation
	/// map.
	/// </summary>
	private void RemoveFromReservedWarehouse(IndustryCalcTreeNode node)
	{
		if (!_reserveMaterials)
			return;

		if (node.TypeId > 0 && s_warehouseKinds.Contains(node.Kind))
		{
			if (_warehouseReserved.ContainsKey(node.TypeId))
			{
				long level = 0;
				if (node.Kind == "Available")
				{
					// Mirrors ReserveWarehouseLevel's round-up so the same amount comes back.
					level = (long)Math.Round(node.Quantity.Value, 0, MidpointRounding.ToPositiveInfinity);
				}
				else if (node.Kind == "Build Delta")
				{
					level = (long)(node.Quantity.Value - double.Parse(node.Name.Split(' ').Last().AsSpan(0, node.Name.Split(' ').Last().Length - 1)));
				}
				_warehouseReserved[node.TypeId] -= level;
				// The cap in ReserveWarehouseLevel can leave less reserved than is released here,
				// so the total is clamped at zero.
				if (_warehouseReserved[node.TypeId] < 0)
				{
					_warehouseReserved[node.TypeId] = 0L;
					AppState.Get.Logger.Warning("Releasing more than what is reserved", new
					{
						TypeId = node.TypeId,
						Name = node.Name
					}, "RemoveFromReservedWarehouse");
				}
			}
			else
			{
				AppState.Get.Logger.Warning("Warehouse Reservations do not contain type", new
				{
					TypeId = node.TypeId,
					Name = node.Name
				}, "RemoveFromReservedWarehouse");
			}
		}

		if (!node.HasChildren)
			return;
		// Buy and Available nodes from MakeMaterialsNode have their build children released before
		// wrapping; descending would release them twice.
		if (node.Kind == "Buy")
			return;
		if (node.Kind == "Have")
			return;
		if (node.Kind == "Available")
			return;

		foreach (IndustryCalcTreeNode child in node.Children)
        {
			RemoveFromReservedWarehouse(child);
        }
	}

	/// <summary>
	/// Returns null when the material has no product entry, is blacklisted, or lists itself as an
	/// input; otherwise returns a job node for enough runs.
	/// </summary>
	private IndustryCalcTreeNode BuildSubComponentNode(bool owned, IndustryItemModel material, double requiredQuantity)
	{
		if (!_productLookup.TryGetValue(material.TypeId, out var industryModel))
		{
			return null;
		}
		if (ViewModel.UseBlacklist && s_blacklistedProducts.Contains(material.TypeId))
		{
			return null;
		}
		BusinessLogic business = AppState.Get.Business;
		bool hasMarketGroup = industryModel.MarketGroupId.HasValue;
		bool isReaction = false;
		// Manufacturing takes precedence, and reaction is used only when no manufacture activity
		// exists.
		IndustryActivityModel activityModel = industryModel.Manufacture ?? industryModel.Reaction;
		if (industryModel.Manufacture == null)
		{
			isReaction = true;
		}
		IndustryItemModel productModel = activityModel.Products[0];
		CostIndexModel costIndex = _activeProfile.GetCostIndex(productModel.GroupId);
		float? tax = isReaction ? costIndex.TaxReaction : costIndex.TaxManufacturing;
		if (activityModel.Materials.Exists((x) => (x.TypeId == productModel.TypeId)))
		{
			AppState.Get.Logger.Warning("Industry: Error in CCP data: " + productModel.TypeName + " depends on itself as required material.", new
			{
				ProductName = industryModel.BlueprintName,
				ProductId = industryModel.BlueprintTypeId,
				Name = productModel.TypeName,
				TypeId = productModel.TypeId
			}, "BuildSubComponentNode");
			return null;
		}
		// Runs round up: needing 25 at 10 per run gives 3 runs and 30 units.
		int requiredRuns = (int)Math.Round(requiredQuantity / productModel.Quantity, 0, MidpointRounding.ToPositiveInfinity);
		int runs = (ViewModel.MaxRuns ? Math.Max(industryModel.ProductionLimit, requiredRuns) : requiredRuns);
		GroupModel groupModel = business.LookupGroupModel(productModel.GroupId.Value);
		IndustryCalcTreeNode node = new IndustryCalcTreeNode(owned, productModel.TypeId, productModel.TypeName, groupModel.Name, groupModel.Category.Name, branch: true)
		{
			Quantity = productModel.Quantity * runs,
			PackagedVolume = 0.0,
			Cost = 0.0,
			SellValue = 0.0,
			MetaGroup = productModel.MetaGroup
		};
		// Fallback blueprint, not owned (ItemId stays 0); market-listed products get Runs -1, the
		// same value that marks unlimited runs in the owned-blueprint filter.
		BlueprintModel blueprintModel = new BlueprintModel
		{
			TypeId = industryModel.BlueprintTypeId,
			TypeName = industryModel.BlueprintName,
			Runs = (hasMarketGroup ? (-1) : runs)
		};
		// Owned candidates must have enough runs; with IncludeResearch they must also meet the
		// ME/TE targets, except those with Runs -1, which always pass.
		IEnumerable<BlueprintModel> source = (ViewModel.IncludeResearch ? _ownedBlueprints.Values.Where((BlueprintModel bp) => bp.TypeId == industryModel.BlueprintTypeId && ((bp.Runs >= (double)runs && (decimal)bp.MaterialEfficiency >= ViewModel.MaterialEfficiencyTarget && (decimal)bp.TimeEfficiency >= ViewModel.TimeEfficiencyTarget) || bp.Runs == -1.0)) : _ownedBlueprints.Values.Where((BlueprintModel bp) => bp.TypeId == industryModel.BlueprintTypeId && (bp.Runs >= (double)runs || bp.Runs == -1.0)));
		// Ranks by twice ME plus TE plus runs, with unlimited blueprints scored as 1,000,000 runs
		// so they come first.
		source = source.OrderByDescending((BlueprintModel yy) => yy.MaterialEfficiency * 2 + yy.TimeEfficiency + ((yy.Runs > 0.0) ? yy.Runs : 1000000.0));
		if (source.Count() > 0)
		{
			blueprintModel = source.First();
		}
		if (!isReaction && blueprintModel.ItemId == 0L && (!productModel.MetaGroup.HasValue || productModel.MetaGroup == MetaGroupEnum.TechI) && industryModel.MarketGroupId.HasValue)
		{
			blueprintModel.MaterialEfficiency = (sbyte)ViewModel.MaterialEfficiencyTarget;
			blueprintModel.TimeEfficiency = (sbyte)ViewModel.TimeEfficiencyTarget;
		}
		// An unowned Tech II/III product with invention data gets fixed ME 2 and TE 4, and its
		// runs come from the invention output quantity.
		if (!isReaction && blueprintModel.ItemId == 0L && (productModel.MetaGroup == MetaGroupEnum.TechII || productModel.MetaGroup == MetaGroupEnum.TechIII) && _inventionLookup.ContainsKey(productModel.TypeId))
		{
			blueprintModel.MaterialEfficiency = 2;
			blueprintModel.TimeEfficiency = 4;
			IndustryModel inventionModel = _inventionLookup[productModel.TypeId];
			blueprintModel.Runs = inventionModel.Invention.Products[0].Quantity;
		}
		node.Owned = blueprintModel.ItemId > 0;
		node = CreateJobNode(node, tax, runs, blueprintModel, hasMarketGroup, activityModel, isReaction, null, runsOverride: false);
		// Takes the product's own volume, and its shipping to market, back out of the node's
		// totals.
		double? productVolume = node.Quantity * GetTypePackagedVolume(node.TypeId);
		node.PackagedVolume -= productVolume;
		if (ViewModel.EnableToMarketRate)
		{
			node.Shipping -= productVolume * (double)ViewModel.ToMarketRate;
		}
		return node;
	}
}
