using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    internal partial class IndustryCalcPresenter : PresenterBase
    {
        #region Private Methods

        private IndustryCalcTreeNode CreateCopyJob(
            IndustryModel industryModel
            , BlueprintModel? bpoModel = null
            , double runsPerCopy = 1
            , double copies = 1
            , BlueprintModel? bpc = null
            )
        {
            // A null blueprint or an ItemId of zero or less counts as not owned. The lifted
            // comparison yields false for null.
            bool actualBpo = bpoModel?.ItemId > 0;

            bool actualBpc = bpc?.ItemId > 0;

            // create a copy of industryModel.Blueprint if bpoModel is null
            // otherwise the research jobs won't have a proper starting material efficancy
            // and we order a new copy job
            if (bpoModel == null)
            {
                bpoModel = new BlueprintModel
                {
                    ItemId = 0,
                    TypeId = industryModel.BlueprintTypeId,
                    TypeName = industryModel.BlueprintName,
                    Runs = -1
                };
            }

            // get the next target material and time efficiency if we passed in a new efficiency target
            int target_me = ViewModel.IncludeResearch ? (int)Math.Max(ViewModel.MaterialEfficiencyTarget, bpoModel.MaterialEfficiency) : bpoModel.MaterialEfficiency;
            int target_te = ViewModel.IncludeResearch ? (int)Math.Max(ViewModel.TimeEfficiencyTarget, bpoModel.TimeEfficiency) : bpoModel.TimeEfficiency;

            // use copy 's efficiency and don't kick off research jobs
            if (actualBpc)
            {
                // Existing copies take their own efficiencies, which overrides any research
                // target. The ! holds because actualBpc is only true for a non-null bpc.
                target_me = bpc!.MaterialEfficiency;
                target_te = bpc.TimeEfficiency;
            }

            // need to track total runs to fractionally split the copy jobs that would
            // otherwise overflow the run limit of a blueprint
            double totalRunsNeeded = runsPerCopy * copies;

            // bpc has preset runs and quantity, otherwise adjust for maximum runs
            if (actualBpc)
            {
                // Existing copies keep their own runs and quantity. The production limit and
                // research targets are not applied to them.
                copies = bpc!.Quantity;
                runsPerCopy = bpc.Runs;
                totalRunsNeeded = runsPerCopy * copies;
            }
            else
            {
                int productLimit = industryModel.ProductionLimit;

                // ensure runs per copy are within stated limit and prorate production blocks
                if (productLimit < runsPerCopy)
                {
                    // When runs exceed the blueprint's production limit, the total is spread over
                    // more copies and rounded up. Example: 3 copies × 25 runs with a limit of 10
                    // gives ceil(75 / 10) = 8 copies of 10 runs, so 80 runs in total.
                    copies = Math.Ceiling(totalRunsNeeded / productLimit);
                    runsPerCopy = productLimit;
                    totalRunsNeeded = runsPerCopy * copies;
                }
            }

            double jobsNeeded = copies;
            // From here on, jobsNeeded holds the number of jobs and copies holds the copies per
            // job. When no split happens, each of the jobsNeeded jobs makes one copy.
            copies = 1;                         // start with 1 copy job and see if we can split it into more

            IndustryActivityModel inm_copy = industryModel.Copy;

            // create dummy node to calculate duration
            // so we know how many copies would fit into 30 days while running options flat out
            IndustryCalcTreeNode blank_node = 
                MakeJobTimeNode(
                    false, 
                    null, 
                    inm_copy, 
                    runsPerCopy,
                    JobTypeEnum.Copy);

            // use the configured maximum job duration,
            // or leave it to its prior default value of 30 days
            double maxPossibleCopies = (
                ViewModel.EnableMaxJobDuration ? TimeSpan.FromDays((double)ViewModel.MaxJobDuration) : s_30Days
                ) / blank_node.Duration!.Value;

            // check if we can increase the number of copy job within our 30 day job limit
            // to instead run with fewer runs per job
            if (totalRunsNeeded > runsPerCopy && maxPossibleCopies > 2)         // ... and only if it's worthwhile to split into more jobs (e.g., if our run limit results in jobs that are 10% of the duration as a job using our max 30-day duration)
            {
                // Floor keeps every job within the maximum duration. Example: 15.7 possible copies
                // gives 15 copies per job, and jobsNeeded = ceil(100 / (10 × 15)) = 1.
                copies = Math.Floor(maxPossibleCopies);                         // only copy jobs that fit evenly into available duration
                jobsNeeded = (int)Math.Ceiling(totalRunsNeeded / (runsPerCopy * copies));   // figure out how many jobs we actually need

                // check if we actually have to reduce the number of copies we need for *this* copy job to fit all the runs into the total number of jobs
                if (runsPerCopy * copies * jobsNeeded > totalRunsNeeded && copies > 1)
                {
                    TimeSpan minDuration = ViewModel.EnableMinJobDuration ? TimeSpan.FromDays((double)ViewModel.MinJobDuration) : TimeSpan.Zero;
                    while (copies > 1)
                    {
                        // break early if we're below our minimum job duration
                        if (blank_node.Duration!.Value * (copies - 1) < minDuration)
                        {
                            break;
                        }

                        // check if removing one job will mean we'll have a valid number of copies to do
                        // to save on taxes & fees, try to group together as much as possible
                        // some industrialists will prefer to have many smaller jobs though,
                        // but those decisions need to be made manually
                        copies -= 1;
                        jobsNeeded = (int)Math.Ceiling(totalRunsNeeded / (runsPerCopy * copies));

                        // break early if total jobs will be valid
                        if (runsPerCopy * copies * jobsNeeded == totalRunsNeeded)
                        {
                            break;
                        }
                    }
                }
            }

            // create dummy copy to back the job we eventually have to order
            bpc ??= new BlueprintModel
            {
                TypeId = bpoModel.TypeId,
                TypeName = bpoModel.TypeName
            };

            // only have bluepinit quantities for actual bpc
            // otherwise we don't have original copies calculated if research is used
            if (!actualBpc)
            {
                // Only blueprint copies built here get a computed quantity: copies per job × jobs.
                // Example: 10 copies × 1 job = 10.
                bpc.Quantity = copies * jobsNeeded;
                bpc.Runs = runsPerCopy;
                bpc.MaterialEfficiency = (sbyte)target_me;
                bpc.TimeEfficiency = (sbyte)target_te;
            }

            IndustryCalcTreeNode copyRootNode = new(bpc.ItemId > 0, bpc, null, null, true, false)
            {
                ManufacturingGroup = ManufacturingGroupsEnum.BLUEPRINT_COPY,
                Owner = (actualBpc ? bpc.OwnerId : bpoModel.OwnerId) == 0
                    ? "Unowned"
                    : _groups[0].Members[actualBpc ? bpc.OwnerId : bpoModel.OwnerId].Name,
                Children = [],
            };

            // ready to make the copy job
            double durationInSeconds = inm_copy.BaseTime * (runsPerCopy) * copies;
            IndustryCalcTreeNode copyJobNode = new(actualBpo, 0, "Copy Job", true, false)
            {
                Cost = 0,
                Duration = TimeSpan.FromSeconds(durationInSeconds),
                Runs = copies,
                IconIndex = _copy_icon_index,
                IsJob = true,
                Quantity = jobsNeeded
            };

            _activeProfile.SetFacility(copyJobNode, JobTypeEnum.Copy);

            // order research jobs first, then apply efficiencies to new bpo to copy
            IndustryCalcTreeNode? researchNode = null;
            // Time research is ordered before material research. Each step replaces bpoModel, so
            // the next job starts from the already researched blueprint. The material job is also
            // passed the previous research node.
            if (ViewModel.IncludeResearch)
            {
                // research time
                if (bpoModel.TimeEfficiency < target_te)
                {
                    float? te_index = _activeProfile.GetResearchTeIndex();
                    // going by heavily by guess here, but the following seemed consisten ton several types
                    // doesn't seem to work for T2, insert magic wizard cards as needed
                    researchNode = CreateResearchJob(industryModel, te_index, bpoModel, target_te / 2, true);

                    // set new bpo data
                    bpoModel = new BlueprintModel
                    {
                        ItemId = bpoModel.ItemId,
                        TypeId = bpoModel.TypeId,
                        TypeName = bpoModel.TypeName,
                        OwnerId = bpoModel.OwnerId,
                        MaterialEfficiency = bpoModel.MaterialEfficiency,
                        TimeEfficiency = (sbyte)target_te,
                        Runs = -1
                    };

                    copyRootNode.TE = bpoModel.TimeEfficiency;
                }

                // research material
                if (bpoModel.MaterialEfficiency < target_me)
                {
                    float? me_index = _activeProfile.GetResearchMeIndex();
                    researchNode = CreateResearchJob(industryModel, me_index, bpoModel, target_me, false, researchNode);

                    // set new bpo data
                    bpoModel = new BlueprintModel
                    {
                        ItemId = bpoModel.ItemId,
                        TypeId = bpoModel.TypeId,
                        TypeName = bpoModel.TypeName,
                        OwnerId = bpoModel.OwnerId,
                        MaterialEfficiency = (sbyte)target_me,
                        TimeEfficiency = bpoModel.MaterialEfficiency,
                        Runs = -1
                    };

                    copyRootNode.ME = bpoModel.MaterialEfficiency;
                }
            }

            // Without research, this node stands for the source blueprint itself. Owner 0 is shown
            // as "Unowned".
            researchNode ??= new IndustryCalcTreeNode(actualBpo, bpoModel, null, null, false, false);
            researchNode.Owner = bpoModel.OwnerId == 0
                ? "Unowned"
                : _groups[0].Members[bpoModel.OwnerId].Name;
            copyJobNode.Children.Add(researchNode);

            // Every child that gates the job (research or blueprint, materials, skills) is fed
            // into the job's ReadyState through MakeLeastReady.
            copyJobNode.MakeLeastReady(researchNode.ReadyState);

            // add properties to check work
            IndustryCalcTreeNode propertiesNode = MakePropertiesNode(false);
            copyJobNode.Children.Add(propertiesNode);

            propertiesNode.Children.Add(new IndustryCalcTreeNode
                (false, -1, "Max runs per copy", false, false)
                {
                    BaseDecimal = industryModel.ProductionLimit,
                });
            propertiesNode.Children.Add(new IndustryCalcTreeNode
                (false, -1, "Runs per copy", false, false)
                {
                    BaseDecimal = (decimal)runsPerCopy
                });
            propertiesNode.Children.Add(new IndustryCalcTreeNode
                (false, -1, "Copies", false, false)
                {
                    BaseDecimal = (decimal)copies
                });

            var durationNode = MakeJobTimeNode(
                false,
                null,
                inm_copy,
                runsPerCopy * copies,
                JobTypeEnum.Copy);

            propertiesNode.Children.Add(durationNode);
            // The duration set when the node was built is replaced by the one computed by
            // MakeJobTimeNode for runsPerCopy × copies runs.
            copyJobNode.Duration = durationNode.Duration;

            // BaseHidden is scaled by 100. Example: 0.2 becomes a TE of 20.
            copyJobNode.TE = (sbyte?)(durationNode.BaseHidden * 100);

            float copyCostIndex = _activeProfile.GetCopyIndex();

            // The job cost is computed from the Manufacture activity over all runs of all jobs.
            // Example: 10 copies × 10 runs × 1 job = 100 runs.
            IndustryCalcTreeNode copyToolsNode = MakeJobCostNode(
                false,
                copyCostIndex,
                industryModel.Manufacture,
                copies * runsPerCopy * jobsNeeded,
                JobTypeEnum.Copy);
            propertiesNode.Children.Add(copyToolsNode);
            copyJobNode.Cost = copyToolsNode.Cost;

            // Root totals start at zero and then collect material cost and duration first,
            // followed by the copy job itself.
            copyRootNode.Duration = TimeSpan.Zero;
            copyRootNode.Cost = 0;

            // need to buy or build materials for copy job
            if (inm_copy.Materials.Count > 0)
            {
                // Materials are sized for runsPerCopy runs on each of copies × jobsNeeded copies.
                IndustryCalcTreeNode materialsNode = MakeMaterialsNodeImpr(
                    actualBpo,
                    inm_copy,
                    0,
                    runsPerCopy,
                    copies * jobsNeeded,
                    "Required Materials", false);
                copyJobNode.Children.Add(materialsNode);

                copyJobNode.MakeLeastReady(materialsNode.ReadyState);

                // sum the job cost
                copyRootNode.Cost += materialsNode.Cost;

                // sum the duration
                copyRootNode.Duration = (copyRootNode.Duration ?? TimeSpan.Zero) + (materialsNode.Duration ?? TimeSpan.Zero);

                copyRootNode.PackagedVolume = materialsNode.PackagedVolume;
                copyRootNode.Shipping = materialsNode.Shipping ?? 0;
            }

            if (inm_copy.Skills.Count > 0)
            {
                IndustryCalcTreeNode skillsNode = MakeSkillNode(actualBpo, inm_copy);
                copyJobNode.Children.Add(skillsNode);
                copyJobNode.MakeLeastReady(skillsNode.ReadyState);
            }

            copyRootNode.Children.Add(copyJobNode);
            copyRootNode.MakeLeastReady(copyJobNode.ReadyState);

            // Job time is multiplied by the job count (Quantity). Example: 2-day jobs × 3 = 6 days
            // added.
            copyRootNode.Duration += copyJobNode.Duration * copyJobNode.Quantity;
            copyRootNode.Cost += copyJobNode.Cost;

            return copyRootNode;
        }

        private IndustryCalcTreeNode MakePropertiesNode(bool owned)
        {
            return new IndustryCalcTreeNode(owned, 0, "Properties", true, false)
            {
                IconIndex = _properties_icon_index,
                Base = "Factors"
            };
        }

        private double GetAdjustedPrice(int typeId)
        {
            // A type without an adjusted price counts as 0 rather than null.
            return _adjustedPrices.TryGetValue(typeId, out var value) ? value : 0;
        }

        private double? GetProcurementPrice(int typeId)
        {
            // User-entered prices take precedence over cached market prices.
            if (_customBuyPrices.TryGetValue(typeId, out var custPrice))
            {
                return custPrice;
            }
            var min = _priceCache.GetProcurementPrice(typeId, ViewModel.Procurement, CurrentCharacterId);

            return min;
        }

        private double? GetSalesPrice(int typeId)
        {
            if (_customSellPrices.TryGetValue(typeId, out var custPrice))
            {
                return custPrice;
            }
            var max = _priceCache.GetPureSalesPrice(typeId, ViewModel.Sales);

            return max;
        }

        private float? GetTypePackagedVolume(int typeId)
        {
            // A missing entry is added with default values, so the warning is logged only the
            // first time for each type. Callers get the default volume.
            if (!_packagedVolumes.TryGetValue(typeId, out var values))
            {
                _packagedVolumes.Add(typeId, values);
                AppState.Get.Logger.Warning("Missing Packaged Volume for Industry Type", new { type_id = typeId }, nameof(GetTypePackagedVolume));
            }
            return values.Item2;
        }

        private string GetTypeName(int typeId)
        {
            // This shares the dictionary and the once-per-type logging with GetTypePackagedVolume.
            // A missing type yields the default name.
            if (!_packagedVolumes.TryGetValue(typeId, out var values))
            {
                _packagedVolumes.Add(typeId, values);
                AppState.Get.Logger.Warning("Missing Name for Industry Type", new { type_id = typeId }, nameof(GetTypeName));
            }
            return values.Item1;
        }

        #endregion Private Methods

        #region Enters

        internal async Task WarehouseScopeChanged()
        {
            // Waits for any running canvas update before the warehouse is replaced, so the update
            // does not read the new warehouse halfway through.
            await _updateCanvasTask.ConfigureAwait(false);

            LoadNewWarehouse();

            Task[] tasks =
            [
                ViewModel.RootNodes != null ? UpdateCanvas() : Task.CompletedTask,
                ItemSelected(_selectedItem)
            ];

            await Task.WhenAll(tasks).ConfigureAwait(false);
        }

        internal async Task ItemSelected(IndustryCalcTreeNode selectedItem)
        {
            // Forces the rest of the method onto a thread-pool continuation instead of the
            // caller's context.
            await Task.Delay(1).ConfigureAwait(false);

            _selectedItem = selectedItem;

            IndustryCalcViewModel vm = ViewModel;

            // Options are cleared before the early returns, so an empty or copy selection shows no
            // stale prices.
            vm.SellOptions = null;
            vm.BuyOptions = null;

            if (vm.Checked.Count == 0)
            {
                vm.ShoppingListRoot = null;
            }

            // Started before the early returns, because the warehouse pane also has to react to a
            // null selection.
            Task whTask = BuildWarehouseForProductionLine(selectedItem);

            if (selectedItem == null)
            {
                return;
            }

            // Blueprint copies have no price options or shopping list. Only originals and relics
            // go on.
            if (selectedItem.IsBlueprint && !selectedItem.IsOriginal && !selectedItem.IsRelic)
            {
                return;
            }

            vm.ShoppingListsMsg = "loading...";

            if (selectedItem.TypeId > 10)
            {
                string sellOptionsMsgOld = vm.PriceOptionsMsg;
                vm.PriceOptionsMsg = "loading...";

                BusinessLogic business = AppState.Get.Business;
                int typeId = selectedItem.TypeId;

                DateTime now = DateTime.UtcNow;
                DateTime past180d = now.AddDays(-180);

                // per unit to do proper comparison with how unit prices are grouped together in orders
                double unitCost = (selectedItem.Cost.GetValueOrDefault() / selectedItem.Quantity).GetValueOrDefault();

                List<MarketOrdersModel> sellOptions = [];

                // A root item is the final product and is priced for selling. Other items are
                // priced for buying at the hubs.
                if (selectedItem.IsRoot)
                {
                    // find the best jita or amarr sale at if we can buy it in region
                    MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, sellOptions, unitCost);

                    // sales are reverse
                    var currentSellOrders = business.GetUserOrdersForType(typeId, OrderType.Sell);

                    MarketUtil.SetSellOrderProfits(currentSellOrders, unitCost);
                    sellOptions.AddRange(currentSellOrders);
                }
                else
                {
                    // find the best jita or amarr sale at if we can buy it in region
                    MarketUtil.AddHubPricesBuyingFromSellOrders(typeId, CurrentCharacterId, sellOptions, unitCost);

                    // sales are reverse
                    var currentSellOrders = business.GetUserOrdersForType(typeId, OrderType.Sell);

                    MarketUtil.SetSellOrderProfits(currentSellOrders, unitCost);
                    sellOptions.AddRange(currentSellOrders);
                }

                // adjust for procure POS
                double myCost = 0;

                // The lifted comparison is false for a null CostPerItem. The build-cost row is
                // only added for built items with a positive cost.
                if ((selectedItem.CostPerItem > myCost) && selectedItem.Kind == "Build")
                {
                    long myLoc = Math.Abs(vm.Procurement);
                    int mySys = business.LookupSystemForLocation(myLoc);
                    SystemModel sysInfo = business.LookupSystemModel(mySys);

                    double create = selectedItem.CostPerItem!.Value;
                    // A missing market price becomes NaN, and so do Profit and Roi.
                    double sales = _priceCache.GetPureSalesPrice(typeId, myLoc) ?? double.NaN;
                    double diff = sales - create;
                    // Example: a sales price of 120 against a build cost of 100 gives a profit of
                    // 20 and a Roi of 0.2.
                    double roi = diff / create;

                    sellOptions.Add(new MarketOrdersModel
                    {
                        RegionId = sysInfo.RegionId,
                        Region = "Build Cost vs.",
                        Owner = "Procurement Market",
                        Price = create,
                        Profit = diff,
                        Roi = roi
                    });
                }

                // get region details
                foreach (var sellOption in sellOptions)
                {
                    // Rows without a region get no statistics. Updates are awaited one region at a
                    // time.
                    if (sellOption.RegionId != 0)
                    {
                        await business.UpdateMarketStatistics(sellOption.RegionId, typeId).ConfigureAwait(false);
                    }
                    else
                    {
                        continue;
                    }

                    var historicMax = business.GetHistoricRegionMaxPrice(sellOption.RegionId, typeId, past180d);
                    // The fraction of the 180-day window in which the price stayed above this
                    // offer. Example: 45 days gives 0.25. It is null without history or with a NaN
                    // price.
                    var priceRatio = historicMax == null || double.IsNaN(sellOption.Price)
                        ? null
                        : (float?)(business.GetHistoricRegionDaysAbove(sellOption.RegionId, typeId, sellOption.Price, past180d) / 180f);

                    sellOption.PriceRatio = priceRatio;
                    sellOption.HistoricMax = historicMax;

                    // get hub details
                    if (sellOption.TypeId == 0)
                    {
                        var avgVol = business.GetHistoricRegionAvgTradeVolume(sellOption.RegionId, typeId, past180d);
                        var avgPrice = business.GetHistoricRegionAvgTradePrice(sellOption.RegionId, typeId, past180d);

                        sellOption.AvgVol = avgVol;
                        sellOption.AvgPrice = avgPrice;
                    }
                }

                // and assign
                vm.SellOptions = sellOptions;

                // tell user what the builds costs versus what you can sell
                List<MarketOrdersModel> buyOptions = [];
                if (selectedItem.IsRoot)
                {
                    MarketUtil.AddHubPricesSellingToBuyOrders(typeId, CurrentCharacterId, buyOptions, unitCost);

                    // sales are reverse
                    var currentBuyOrders = business.GetUserOrdersForType(typeId, OrderType.Buy);

                    MarketUtil.SetBuyOrderProfits(currentBuyOrders, unitCost);
                    buyOptions.AddRange(currentBuyOrders);
                }
                else
                {
                    // find the best jita or amarr sale at if we can buy it in region
                    MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, buyOptions, unitCost);

                    // sales are reverse
                    var currentSellOrders = business.GetUserOrdersForType(typeId, OrderType.Buy);

                    MarketUtil.SetBuyOrderProfits(currentSellOrders, unitCost);
                    buyOptions.AddRange(currentSellOrders);
                }

                // adjust for procure POS
                if ((selectedItem.CostPerItem > myCost) && selectedItem.Kind == "Build")
                {
                    long myLoc = Math.Abs(vm.Procurement);
                    int mySys = business.LookupSystemForLocation(myLoc);
                    SystemModel sysInfo = business.LookupSystemModel(mySys);

                    double create = selectedItem.CostPerItem!.Value;
                    double sales = _priceCache.GetProcurementPrice(typeId, true, myLoc, CurrentCharacterId) ?? double.NaN;
                    double diff = sales - create;
                    double roi = diff / create;

                    buyOptions.Add(new MarketOrdersModel
                    {
                        RegionId = sysInfo.RegionId,
                        Region = "Build Cost vs.",
                        Owner = "Procurement Market",
                        Price = create,
                        Profit = diff,
                        Roi = roi
                    });
                }

                // get region details
                foreach (var buyOption in buyOptions)
                {
                    if (buyOption.RegionId != 0)
                    {
                        var historicMin = business.GetHistoricRegionMinPrice(buyOption.RegionId, typeId, past180d);
                        // The same ratio, counting days below the offer price.
                        var priceRatio = historicMin == null || double.IsNaN(buyOption.Price)
                            ? null
                            : (float?)(business.GetHistoricRegionDaysBelow(buyOption.RegionId, typeId, buyOption.Price, past180d) / 180f);

                        buyOption.PriceRatio = priceRatio;
                        buyOption.HistoricMax = historicMin;

                        // get hub details
                        if (buyOption.TypeId <= 1)
                        {
                            var avgVol = business.GetHistoricRegionAvgTradeVolume(buyOption.RegionId, typeId, past180d);
                            var avgPrice = business.GetHistoricRegionAvgTradePrice(buyOption.RegionId, typeId, past180d);

                            buyOption.AvgVol = avgVol;
                            buyOption.AvgPrice = avgPrice;
                        }
                    }
                }

                // and assign
                vm.BuyOptions = buyOptions;

                // Restores the message saved before loading.
                vm.PriceOptionsMsg = sellOptionsMsgOld;
            }

            // if we're not using checkboxes to consolidate our shopping lists...
            if (vm.Checked.Count == 0)
            {
                // wait for warehouse to load before assigning to shopping list
                await _warehouse.LoadTask.ConfigureAwait(false);

                ShoppingItem root = BuildShoppingList(selectedItem);

                vm.ShoppingListRoot =
                [
                    root
                ];

                vm.ShoppingListsMsg =
                    root?.Children?.Count > 0
                    ? "select a product to view shopping list"
                    : "shopping list empty, you have all the needed materials";
            }

            await whTask.ConfigureAwait(false);
        }

        #endregion

        #region Private Methods

        internal Task UpdateCheckedProductionLines()
        {
            Task[] tasks =
            [
                BuildMultiShoppingList(),
                BuildMultiWarehouse(),
            ];

            return Task.WhenAll(tasks);
        }

        private void UpdateWarehouseExpires()
        {
            IndustryCalcViewModel vm = ViewModel;

            // Arms are checked top-down. Other values below 1,000,000 index _groups directly,
            // while larger values are resolved through _scopes to a group.
            vm.WarehouseExpires = ViewModel.WarehouseScope switch
            {
                -1 => DateTime.MaxValue,
                -2 => AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Assets, CurrentCharacterId).Expires,
                -3 => AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Assets, CurrentCorporationId).Expires,
                < 1000000 => AppState.Get.Business.GetAssetsExpires([.. _groups[ViewModel.WarehouseScope].Members.Keys]),
                _ => AppState.Get.Business.GetAssetsExpires([.. _groups[_scopes[ViewModel.WarehouseScope].GroupId].Members.Keys])
            };
        }

        private async Task BuildMultiWarehouse()
        {
            // assume we are on a background thread
            await Task.Delay(1).ConfigureAwait(false);

            ViewModel.WarehouseMessage =
                "loading...";

            ViewModel.WarehouseRoots = null;
            // Clearing the current line makes the next single selection rebuild, even if it picks
            // the line shown before.
            _productionLine = null;

            Dictionary<int, Material> materials = [];

            // collect materials, combining other checked notes
            foreach (var jobRoot in ViewModel.Checked)
            {
                // Every checked root feeds one dictionary keyed by TypeId, so shared materials are
                // summed.
                CollectProductionTreeMaterials(jobRoot.Children[0], materials);
            }

            await BuildWarehouseTree(materials).ConfigureAwait(false);
        }

        private async Task BuildWarehouseForProductionLine(IndustryCalcTreeNode? node)
        {
            // multi select still going
            if (ViewModel.Checked.Count > 0)
            {
                return;
            }

            if (node == null)
            {
                ViewModel.WarehouseMessage =
                    "no production line selected";
                ViewModel.WarehouseRoots = null;
                _productionLine = null;
                return;
            }

            // assume we are on a background thread
            await Task.Delay(1).ConfigureAwait(false);

            var newRoot = FindRoot(node, ViewModel.RootNodes);

            // didn't switch production lines
            if (newRoot == _productionLine)
            {
                return;
            }

            _productionLine = newRoot;

            ViewModel.WarehouseMessage =
                "loading...";
            ViewModel.WarehouseRoots = null;

            if (newRoot == null)
            {
                ViewModel.WarehouseMessage =
                    "no production line selected";
                return;
            }

            Dictionary<int, Material> materials = [];

            CollectProductionTreeMaterials(newRoot.Children[0], materials);

            await BuildWarehouseTree(materials).ConfigureAwait(false);
        }

        private async Task BuildWarehouseTree(Dictionary<int, Material> materials)
        {
            List<WarehouseTreeNode> warehouseNodes = [];
            foreach (var material in materials.Values)
            {
                WarehouseTreeNode node = await _warehouse.GetWarehouseTree(material.TypeId).ConfigureAwait(false);

                // adjust stock to only reflect that which is not already
                // going to be used in a war contract or an industry job
                long reserved = _warehouse.GetReservedQuantity(material.TypeId);
                // Reserved stock is capped at the amount on hand. Example: 50 on hand with 80
                // reserved shows a Reserved row of -50.
                reserved = Math.Min(reserved, node.Quantity);
                if (reserved > 0)
                {
                    node.Children.Add(-1, new WarehouseTreeNode { Location = "Reserved (Ledger Projects)", Quantity = -reserved });
                }

                // add row related data
                node.Location = material.Name;
                node.Need = material.Quantity;
                // The row quantity is replaced by the warehouse level once the reserved row has
                // been added.
                node.Quantity = _warehouse.GetWarehouseLevel(material.TypeId);
                node.IsRoot = true;

                warehouseNodes.Add(node);
            }

            ViewModel.WarehouseRoots = warehouseNodes;
            ViewModel.WarehouseMessage =
                "no inventory found";
        }

        private static void CollectProductionTreeMaterials(IndustryCalcTreeNode job, Dictionary<int, Material> materials)
        {
            // Only job nodes carry materials. Any other node adds nothing.
            if (!job.IsJob)
            {
                return;
            }

            if (job.Name == "Manufacture Job" || job.Name == "Reaction Job")
            {
                // Manufacture and reaction jobs must have a "Required Materials" child, or the
                // loop fails on null.
                var mats = job.Children.Find(x => x.Name == "Required Materials")!;
                foreach (var mat in mats.Children)
                {
                    if (mat.Kind == "Buy" || mat.Kind == "Available")
                    {
                        // we order the requried buy items by quantity, sometimes ordering
                        // doesn't order enough as items might be dropped from marktet order lists,
                        // so we round up to catch the rest
                        GetMaterial(mat, materials).Quantity +=
                            (long)Math.Round((double)mat.Quantity!, 0, MidpointRounding.ToPositiveInfinity);
                    }
                    else if (mat.Kind == "Take")
                    {
                        // Taken items hold their producing job two levels down.
                        CollectProductionTreeMaterials(mat.Children[0].Children[0], materials);
                    }
                    else if (mat.Kind == "Build")
                    {
                        CollectProductionTreeMaterials(mat.Children[0], materials);
                    }
                    else if (mat.Kind == "Build Delta")
                    {
                        // Only the difference in BaseDecimal is bought, and the rest comes from
                        // the job two levels down.
                        long diff = (long)mat.BaseDecimal!;
                        GetMaterial(mat, materials).Quantity += diff;
                        CollectProductionTreeMaterials(mat.Children[0].Children[0], materials);
                    }
                }
            }
            else if(job.Name == "Invention Job")
            {
                var mats = job.Children.Find(x => x.Name == "Required Datacores")!;
                foreach (var mat in mats.Children)
                {
                    // we order the requried buy items by quantity, sometimes ordering
                    // doesn't order enough as items might be dropped from marktet order lists,
                    // so we round up to catch the rest
                    GetMaterial(mat, materials).Quantity +=
                        (long)Math.Round((double)mat.Quantity!, 0, MidpointRounding.ToPositiveInfinity);
                }

                // add decryptor if there is one
                var decryptor = job.Children.Find(x => x.Name.EndsWith("Decryptor"));
                if (decryptor != null)
                {
                    // The decryptor is found by name suffix and counted like a datacore.
                    GetMaterial(decryptor, materials).Quantity += (long)Math.Round(decryptor.Quantity!.Value, 0, MidpointRounding.ToPositiveInfinity);
                }
            }

            // add blueprint for producing the needed copies
            var bpNode = job.Children.Find(x => x.IsBlueprint);

            Material GetMaterial(IndustryCalcTreeNode materialNode, Dictionary<int, Material> materials)
            {
                if (!materials.TryGetValue(materialNode.TypeId, out Material? value))
                {
                    value = new Material();
                    value.TypeId = materialNode.TypeId;
                    // Names of nodes with children are cut at the first s_Split character.
                    if (!materialNode.HasChildren)
                    {
                        value.Name = materialNode.Name;
                    }
                    else
                    {
                        int idx = materialNode.Name.IndexOfAny(s_Split);
                        value.Name = idx == -1
                            ? materialNode.Name
                            : materialNode.Name[..idx];
                    }
                    materials.Add(value.TypeId, value);
                }

                return value;
            }

            if (bpNode != null)
            {
                // Blueprints marked "Make" recurse into the job that produces them, so copy and
                // invention inputs are counted too.
                if (bpNode.Kind == "Make" && bpNode.HasChildren)
                {
                    CollectProductionTreeMaterials(bpNode.Children[0], materials);
                }
            }
        }

        #endregion Private Methods

    }
}
