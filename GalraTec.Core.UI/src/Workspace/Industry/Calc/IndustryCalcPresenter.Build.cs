/*
 * Builds shopping lists and production ledger projects from the industry calculator tree. For
 * shopping lists, CollectShoppingListMaterials walks checked or selected nodes and merges the
 * materials to buy into a dictionary keyed by type id. CalculateShoppingTotal then prices that
 * dictionary against warehouse stock and wraps it in a total row. AddBatchToLedger turns checked
 * rows into aggregated job nodes and trims them against material demand and stock in
 * DistillJobRuns. It then converts them into a ProductionProject, links each job to the jobs that
 * supply its materials and blueprint, and numbers the jobs into build steps before saving. The
 * shopping dictionary and the aggregated job list are passed between these helpers and changed in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    internal partial class IndustryCalcPresenter : PresenterBase
    {
        /// <summary>
        /// Returns the first root whose subtree holds the node, found by a depth-first search that
        /// compares nodes with ==. Returns null when roots is null or no subtree holds the node. A
        /// node that is itself a root returns that root.
        /// </summary>
        private static IndustryCalcTreeNode FindRoot(IndustryCalcTreeNode node, List<IndustryCalcTreeNode> roots)
        {
            // Recursive walk: true when l is parent itself or lies anywhere below it; a node
            // without children ends the search on that branch.
            bool IsNodeInProject(IndustryCalcTreeNode parent, IndustryCalcTreeNode l)
            {
                if (parent == l)
                {
                    return true;
                }
                if (!parent.HasChildren)
                {
                    return false;
                }
                foreach (IndustryCalcTreeNode s in parent.Children)
                {
                    if (IsNodeInProject(s, l))
                    {
                        return true;
                    }
                }
                return false;
            }
            if (roots == null)
            {
                return null;
            }
            foreach (IndustryCalcTreeNode g in roots)
            {
                if (IsNodeInProject(g, node))
                {
                    return g;
                }
            }
            return null;
        }
        /// <summary>
        /// Waits for the warehouse to finish loading, since CalculateShoppingTotal reads stock
        /// levels from it. All checked rows share one dictionary, so a material needed by several
        /// rows becomes a single line with a summed quantity.
        /// </summary>
        internal async Task BuildMultiShoppingList()
        {
            await _warehouse.LoadTask.ConfigureAwait(false);
            Dictionary<int, ShoppingItem> e = [];
            foreach (IndustryCalcTreeNode r in ViewModel.Checked)
            {
                CollectShoppingListMaterials(r, e);
            }
            ShoppingItem g = CalculateShoppingTotal(e);
            // With materials present the name becomes, for three checked rows, " Total (3
            // production rows)".
            g.Name += $" ({ViewModel.Checked.Count} production rows)";
            // Replaced by a one-element list holding the total row, whose children are the merged
            // materials.
            ViewModel.ShoppingListRoot = [g];
        }
        /// <summary>
        /// Single-node form of BuildMultiShoppingList, returning the row instead of storing it; a
        /// root blueprint node gets null and no list.
        /// </summary>
        private ShoppingItem BuildShoppingList(IndustryCalcTreeNode selectedItem)
        {
            if (selectedItem.IsRoot && selectedItem.IsBlueprint)
            {
                return null;
            }
            Dictionary<int, ShoppingItem> e = [];
            CollectShoppingListMaterials(selectedItem, e);
            ShoppingItem g = CalculateShoppingTotal(e);
            g.Name = g.Name + " (" + selectedItem.Name + ")";
            return g;
        }
        /// <summary>
        /// Prices each merged material in place and builds the total row over them. With an empty
        /// dictionary the result is a bare row named "Total", with no children or amounts.
        /// </summary>
        private ShoppingItem CalculateShoppingTotal(Dictionary<int, ShoppingItem> materialsList)
        {
            ShoppingItem e = new()
            {
                Name = "Total",
                IconIndex = -1,
            };
            if (materialsList.Count > 0)
            {
                double g = 0;
                double i = 0;
                double l = 0;
                double p = 0;
                double r = 0;
                double s = 0;
                foreach (ShoppingItem w in materialsList.Values)
                {
                    // Rounds to whole units, with halves going up: 2.5 becomes 3, 2.4 becomes 2.
                    w.Quantity = Math.Round(w.Quantity, 0, MidpointRounding.ToPositiveInfinity);
                    w.NotNeededQuantity = Math.Round(w.NotNeededQuantity, 0, MidpointRounding.ToPositiveInfinity);
                    w.Have = GetWarehouseLevel(w.TypeId, true);
                    // Buy is what remains after stock and after the part an available ancestor
                    // covers, never negative. Example: Quantity 10, Have 3, NotNeeded 2 gives Buy
                    // 5, and Cost is 5 times UnitPrice.
                    w.Buy = Math.Max(w.Quantity - w.Have - w.NotNeededQuantity, 0);
                    w.Cost = w.Buy * w.UnitPrice;
                    // Total volume covers the full quantity; buy volume covers only the units to
                    // buy.
                    w.TotalVolume = w.UnitSize * w.Quantity;
                    w.BuyVolume = w.UnitSize * w.Buy;
                    g += w.Quantity;
                    i += w.Value.GetValueOrDefault();
                    l += w.Buy;
                    p += w.Cost.GetValueOrDefault();
                    r += w.TotalVolume.GetValueOrDefault();
                    s += w.BuyVolume.GetValueOrDefault();
                }
                // The total UnitPrice is the summed Value over the summed quantity, a
                // quantity-weighted average. Its Children are the same item objects updated above.
                e = new ShoppingItem
                {
                    IconIndex = -1,
                    Name = " Total",
                    Quantity = g,
                    UnitPrice = i / g,
                    TotalVolume = r,
                    Buy = l,
                    Cost = p,
                    BuyVolume = s,
                    Children = [.. materialsList.Values],
                };
            }
            return e;
        }
        /// <summary>
        /// Walks the tree depth-first and merges the nodes to buy into shoppingList, keyed by type
        /// id. Buy and Available nodes with a positive type id end the descent after adding or
        /// merging their entry. parentHasEnough marks quantities that an ancestor already covers;
        /// they go into NotNeededQuantity so that Buy leaves them out.
        /// </summary>
        private void CollectShoppingListMaterials(IndustryCalcTreeNode node, Dictionary<int, ShoppingItem> shoppingList, bool parentHasEnough = false)
        {
            if (node.TypeId > 0)
            {
                if (node.Kind == "Buy" || node.Kind == "Available")
                {
                    if (!shoppingList.TryGetValue(node.TypeId, out ShoppingItem e))
                    {
                        // The first occurrence of a type creates the entry; NotNeededQuantity is
                        // the full quantity when the covering flag is set, else zero.
                        e = new()
                        {
                            TypeId = node.TypeId,
                            Name = GetTypeName(node.TypeId),
                            UnitPrice = GetProcurementPrice(node.TypeId),
                            UnitSize = GetTypePackagedVolume(node.TypeId),
                            Quantity = node.Quantity.GetValueOrDefault(),
                            NotNeededQuantity = parentHasEnough ? node.Quantity.GetValueOrDefault() : 0
                        };
                        // A blueprint is listed only when its type has an industry model with a
                        // market group; otherwise the method returns before adding it.
                        if (node.IsBlueprint)
                        {
                            if (!_industryModels.TryGetValue(node.TypeId, out IndustryModel g))
                            {
                                return;
                            }
                            if (g.MarketGroupId == null)
                            {
                                return;
                            }
                            // The price is raised to the lowest regional price of the last 180
                            // days when that is higher; a missing value counts as zero.
                            double? i = AppState.Get.Business.GetHistoricRegionMinPrice(10000002, node.TypeId, DateTime.UtcNow.AddDays(-180.0d));
                            e.UnitPrice = Math.Max(e.UnitPrice.GetValueOrDefault(), i.GetValueOrDefault());
                        }
                        shoppingList.Add(node.TypeId, e);
                        return;
                    }
                    // Later occurrences add their quantity for ordinary materials; a blueprint
                    // entry keeps the quantity of its first occurrence.
                    if (!node.IsBlueprint)
                    {
                        e.Quantity += node.Quantity.GetValueOrDefault();
                        if (parentHasEnough)
                        {
                            e.NotNeededQuantity += node.Quantity.GetValueOrDefault();
                        }
                    }
                    return;
                }
            }
            // Nodes reaching here are not material leaves with a positive type id; childless, Buy,
            // Available and Have nodes end the walk at this point.
            if (!node.HasChildren)
            {
                return;
            }
            if (node.Kind == "Buy")
            {
                return;
            }
            if (node.Kind == "Available")
            {
                return;
            }
            if (node.Kind == "Have")
            {
                return;
            }
            // Iterates over a copy of the children and passes the covering flag on to each one.
            foreach (IndustryCalcTreeNode s in node.Children.ToArray())
            {
                CollectShoppingListMaterials(s, shoppingList, parentHasEnough || node.Kind == "Available");
            }
        }
        /// <summary>
        /// Completes at once, opening nothing, for a null node or a type id of zero or less.
        /// </summary>
        internal Task OpenMarket(IndustryCalcTreeNode model)
        {
            return model == null || model.TypeId <= 0 ? Task.CompletedTask : AppState.Get.Business.OpenInGameMarket(model.TypeId, CurrentUserCharacter);
        }
        internal async Task FavoriteRemoved(int typeId)
        {
            // The short delay with ConfigureAwait(false) hands control back to the caller first.
            // The tag cache update then runs as a continuation, off the caller's synchronization
            // context.
            await Task.Delay(1).ConfigureAwait(false);
            s_tagCache.RemoveFromList(ItemTypeTags.Favourite, typeId);
        }
        internal async Task FavoriteAdded(int typeId)
        {
            // Same pattern as FavoriteRemoved, here adding the type id to the favourite list.
            await Task.Delay(1).ConfigureAwait(false);
            s_tagCache.AddToList(ItemTypeTags.Favourite, typeId);
        }
        internal async Task AddBatchToLedger()
        {
            // The cursor position is read before any message box, so the name dialog opens where
            // the user clicked.
            Point l = Cursor.Position;
            // With MaxRuns on, any answer but OK to the warning aborts before anything is built.
            if (ViewModel.MaxRuns && AppState.Get.App.ShowMessagebox("Maximize Runs Warning", "The Maximize Runs option is enabled. Manufacturing jobs, including material build jobs, are producing more than you need to complete your project.\n\nThe benefit of Maximize Runs is lower average unit cost at the expense of significantly increased project costs and duration.\n\nClick Ok to create the ledger project, or Cancel to abort", GalraTecMessageBox.IconType.Information, [DialogResult.OK, DialogResult.Cancel]) != DialogResult.OK)
            {
                return;
            }
            try
            {
                // Sums quantity per row name. The cast reads Quantity.Value, which throws for a
                // null quantity; the catch below then reports it.
                Dictionary<string, int> i = [];
                foreach (IndustryCalcTreeNode cx in ViewModel.Checked)
                {
                    if (!i.TryGetValue(cx.Name, out int cy))
                    {
                        i.Add(cx.Name, 0);
                    }
                    _ = i[cx.Name] += (int)cx.Quantity.Value;
                }
                // The default name joins the row names: rows A and B give "My A/B Project". An
                // empty checked list makes First() throw, which the catch reports.
                StringBuilder p = new();
                _ = p.Append("My ");
                _ = p.Append(i.Keys.First());
                foreach (string id in i.Keys.Skip(1))
                {
                    _ = p.Append($"/{id}");
                }
                _ = p.Append(" Project");
                // A name longer than 100 characters falls back to "My Project".
                ProductionProject x = new()
                {
                    Name = p.Length > 100 ? "My Project" : p.ToString()
                };
                using (SetNameDialog e = new())
                {
                    // Centers the dialog horizontally on the cursor, 10 pixels below it. Any
                    // result but OK leaves without building anything.
                    l.Offset(-e.Width / 2, 10);
                    e.Location = l;
                    e.ProjectName = x.Name;
                    if (e.ShowDialog(AppState.Get.App.AppMainForm) != DialogResult.OK)
                    {
                        return;
                    }
                    x.Name = e.ProjectName;
                }
                // The job building below runs as a continuation without the caller's
                // synchronization context.
                await Task.Delay(1).ConfigureAwait(false);
                // Regular jobs are aggregated first; science jobs are derived from them and merged
                // in, with Union dropping duplicate nodes.
                Dictionary<long, List<IndustryCalcTreeNode>> g = CollectRegularJobClusters();
                List<IndustryCalcTreeNode> r = AggregateJobs(g);
                Dictionary<long, List<IndustryCalcTreeNode>> e2 = CollectScienceJobs(r);
                List<IndustryCalcTreeNode> list = [.. AggregateJobs(e2).Union(r)];
                // DistillJobRuns sees demand from the full list, science jobs included, but only
                // trims r. Science jobs are then collected again from the trimmed r, so they
                // follow the new runs and the removed jobs.
                DistillJobRuns(r, list);
                e2 = CollectScienceJobs(r);
                list = [.. AggregateJobs(e2).Union(r)];
                // Converts the nodes into jobs of project x, then links each unlinked material to
                // a job that produces it.
                CollectProjectTasks(list, x);
                VerifyTaskMaterialDependencies(x);
                // Links each job to another job that outputs its blueprint with the same runs, ME
                // and TE, so that blueprint must be made first. A job is never linked to itself.
                foreach (ProductionJob job in x.Jobs.Values)
                {
                    ProductionJob productionJob = x.Jobs.Values.FirstOrDefault((x) => x.OutputTypeId == job.BlueprintId && x.OutputRuns == job.BlueprintRuns && x.OutputME == job.BlueprintME && x.OutputTE == job.BlueprintTE);
                    if (productionJob != null && job != productionJob)
                    {
                        job.BlueprintPendingTaskId = productionJob.JobId;
                    }
                }
                // Assigns build steps, where Step 0 means unassigned. Each pass gives a job a step
                // one above the highest step among its blueprint job and material jobs, once all
                // of those have steps. Passes repeat until one assigns nothing. Example: a job
                // with no links gets 1; a job fed by a step 1 material job and a step 2 blueprint
                // job gets 3. Jobs in a dependency cycle keep 0.
                bool flag;
                do
                {
                    flag = false;
                    foreach (ProductionJob pe in x.Jobs.Values)
                    {
                        if (pe.Step > 0)
                        {
                            continue;
                        }
                        short te = 0;
                        if (pe.BlueprintPendingTaskId != null)
                        {
                            // A blueprint job without a step yet defers this job to a later pass.
                            te = x.Jobs[pe.BlueprintPendingTaskId.Value].Step;
                            if (te == 0)
                            {
                                continue;
                            }
                        }
                        bool to = false;
                        foreach (ProductionTaskMaterial uc in pe.Materials)
                        {
                            if (uc.PendingTaskId == null)
                            {
                                continue;
                            }
                            // Any material job without a step also defers this job.
                            byte vm = x.Jobs[uc.PendingTaskId.Value].Step;
                            if (vm == 0)
                            {
                                to = true;
                                break;
                            }
                            if (vm > te)
                            {
                                te = vm;
                            }
                        }
                        if (!to)
                        {
                            pe.Step = (byte)(te + 1);
                            flag = true;
                        }
                    }
                }
                while (flag);
                // After saving, reserved assets are reloaded and the canvas, selection and checked
                // lines refresh together; the success box is shown before awaiting them.
                AppState.Get.Business.SaveNewProductionProject(x);
                _warehouse.LoadReservedAssets();
                Task b = UpdateCanvas();
                Task c = ItemSelected(_selectedItem);
                Task d = ViewModel.Checked.Count > 0 ? UpdateCheckedProductionLines() : Task.CompletedTask;
                _ = AppState.Get.App.ShowMessagebox("Production Ledger", "New Project Saved Successfully.", GalraTecMessageBox.IconType.Information, [DialogResult.OK]);
                await Task.WhenAll(b, c, d).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                // Any failure in building or saving is logged and shown to the user; nothing is
                // retried.
                AppState.Get.Logger.Error("Failed to add batch to production ledger", exc);
                _ = AppState.Get.App.ShowMessagebox("Production Ledger", "Failed to add Batch to Production Ledger.", GalraTecMessageBox.IconType.Error, [DialogResult.OK]);
            }
        }
        /// <summary>
        /// Fills only unset material links, pointing each to the first job whose output type
        /// matches the material. Unlike blueprint linking, runs, ME and TE are not compared.
        /// Materials that no job produces stay unlinked.
        /// </summary>
        private static void VerifyTaskMaterialDependencies(ProductionProject project)
        {
            foreach (ProductionJob v in project.Jobs.Values)
            {
                foreach (ProductionTaskMaterial material in v.Materials)
                {
                    if (material.PendingTaskId != null)
                    {
                        continue;
                    }
                    ProductionJob productionJob = project.Jobs.Values.FirstOrDefault((x) => x.OutputTypeId == material.MaterialId);
                    if (productionJob != null)
                    {
                        material.PendingTaskId = productionJob.JobId;
                    }
                }
            }
        }
        /// <summary>
        /// Trims aggregated jobs to the demand left after warehouse stock. Each pass builds a
        /// project from allDemandJobs and sums material quantities by type id over all its jobs. A
        /// non-root job whose type is demanded is removed when stock covers the need. A manufacture
        /// or reaction job is otherwise rebuilt for the reduced need, and passes repeat while any
        /// job was rebuilt. When allDemandJobs is omitted it is the same list as aggregatedJobs, so
        /// rebuilt jobs feed the next pass's demand; a separate list is left unchanged.
        /// </summary>
        private void DistillJobRuns(List<IndustryCalcTreeNode> aggregatedJobs, List<IndustryCalcTreeNode> allDemandJobs = null)
        {
            // Type ids of the checked rows; a rebuilt job of one of these types is marked as root.
            HashSet<int> productSet = [.. ViewModel.Checked.Select((x) => x.TypeId)];
            if (allDemandJobs == null)
            {
                allDemandJobs = aggregatedJobs;
            }
            bool flag;
            do
            {
                flag = false;
                ProductionProject projectJobs = new();
                CollectProjectTasks(allDemandJobs, projectJobs);
                Dictionary<int, int> jobBuyMatReqs = [];
                foreach (ProductionJob i in projectJobs.Jobs.Values)
                {
                    foreach (ProductionTaskMaterial mat in i.Materials)
                    {
                        if (!jobBuyMatReqs.ContainsKey(mat.MaterialId))
                        {
                            jobBuyMatReqs.Add(mat.MaterialId, 0);
                        }
                        jobBuyMatReqs[mat.MaterialId] += mat.Quantity;
                    }
                }
                // Iterates over a copy because jobs are removed from or replaced in the list
                // during the loop.
                foreach (IndustryCalcTreeNode item in aggregatedJobs.ToList())
                {
                    // Root jobs are the products themselves and are never trimmed.
                    if (item.IsRoot)
                    {
                        continue;
                    }
                    int key = item.TypeId;
                    if (!jobBuyMatReqs.TryGetValue(key, out int l))
                    {
                        continue;
                    }
                    long warehouseLevel = _warehouse.GetWarehouseLevel(key, false);
                    // Example: demand 40 with 15 in stock leaves 25 to build; stock of 40 or more
                    // removes the job.
                    l = (int)Math.Max(l - warehouseLevel, 0);
                    if (l <= 0)
                    {
                        AppState.Get.Logger.Info("Material need covered by warehouse, removing job", new { item.Name, item.Quantity, item.Runs });
                        _ = aggregatedJobs.Remove(item);
                    }
                    else
                    {
                        // Only acts when the needed amount differs from the job's current
                        // quantity.
                        double? remaining = item.Quantity - l;
                        if (remaining != 0.0d)
                        {
                            string kind = item.Kind;
                            string name;
                            // Take and Build Delta nodes wrap the job node as their first child,
                            // and the job node's first child names the activity. A name outside
                            // the six listed throws from the switch expression.
                            IndustryCalcTreeNode takeIcn = kind switch
                            {
                                "Take" => item.Children[0],
                                "Build Delta" => item.Children[0],
                                _ => item
                            };
                            name = takeIcn.Children[0].Name;
                            IndustryActivityType jobType = name switch
                            {
                                "Manufacture Job" => IndustryActivityType.Manufacture,
                                "Reaction Job" => IndustryActivityType.Reactions,
                                "Invention Job" => IndustryActivityType.Invention,
                                "Copy Job" => IndustryActivityType.Copying,
                                "Research ME Job" => IndustryActivityType.ResearchMaterial,
                                "Research TE Job" => IndustryActivityType.ResearchTime,
                            };
                            // Manufacture, reaction and invention look up the model by product
                            // type; copy and research look it up by blueprint type.
                            IndustryModel model = jobType switch
                            {
                                IndustryActivityType.Manufacture => _productLookup[key],
                                IndustryActivityType.Reactions => _productLookup[key],
                                IndustryActivityType.Invention => _productLookup[key],
                                IndustryActivityType.Copying => _industryModels[key],
                                IndustryActivityType.ResearchMaterial => _industryModels[key],
                                IndustryActivityType.ResearchTime => _industryModels[key],
                            };
                            IndustryActivityModel activity = jobType switch
                            {
                                IndustryActivityType.Manufacture => model.Manufacture,
                                IndustryActivityType.Copying => model.Copy,
                                IndustryActivityType.Invention => model.Invention,
                                IndustryActivityType.Reactions => model.Reaction,
                                IndustryActivityType.ResearchTime => model.ResearchTE,
                                IndustryActivityType.ResearchMaterial => model.ResearchME,
                            };
                            float? jobTax = jobType switch
                            {
                                IndustryActivityType.Manufacture => _activeProfile.GetCostIndex(activity.Products[0].GroupId).TaxManufacturing,
                                IndustryActivityType.Copying => _activeProfile.GetCopyIndex(),
                                IndustryActivityType.Invention => _activeProfile.GetInventionIndex(),
                                IndustryActivityType.Reactions => _activeProfile.GetCostIndex(activity.Products[0].GroupId).TaxReaction,
                                IndustryActivityType.ResearchTime => _activeProfile.GetResearchTeIndex(),
                                IndustryActivityType.ResearchMaterial => _activeProfile.GetResearchMeIndex(),
                            };
                            // Only manufacture and reaction jobs are rebuilt; jobs of other
                            // activities keep their runs.
                            if (jobType == IndustryActivityType.Manufacture || jobType == IndustryActivityType.Reactions)
                            {
                                double productionQty = activity.Products[0].Quantity;
                                // Runs round up: a need of 25 at 10 per run gives 3 runs.
                                int runs = (int)Math.Ceiling(l / productionQty);
                                IndustryCalcTreeNode jobNode = new(item, true)
                                {
                                    Quantity = l,
                                    Name = activity.Products[0].TypeName,
                                    Kind = "Build",
                                    Children = [],
                                    IsRoot = productSet.Contains(item.TypeId)
                                };
                                // Both blueprints come from the wrapped job node when there is
                                // one, the same node used for takeIcn.
                                BlueprintModel bpo = kind switch
                                {
                                    "Take" => item.Children[0].GivenBlueprint,
                                    "Build Delta" => item.Children[0].GivenBlueprint,
                                    _ => item.GivenBlueprint
                                };
                                BlueprintModel bpoInv = kind switch
                                {
                                    "Take" => item.Children[0].GivenInventionBlueprint,
                                    "Build Delta" => item.Children[0].GivenInventionBlueprint,
                                    _ => item.GivenInventionBlueprint
                                };
                                // For a meta group listed in inventions, assumeMax is whether
                                // _inventionHasBpoLookup contains the blueprint type. For any
                                // other item it is whether the model has a market group.
                                bool assumeMax = inventions.Contains(item.MetaGroup.GetValueOrDefault()) ? _inventionHasBpoLookup.Contains(bpo.TypeId) : model.MarketGroupId != null;
                                try
                                {
                                    jobNode = CreateJobNode(jobNode, jobTax, runs, bpo, assumeMax, activity, jobType == IndustryActivityType.Reactions, bpoInv, false);
                                }
                                catch (Exception exc)
                                {
                                    // Logs the blueprint details and rethrows, so
                                    // AddBatchToLedger's catch reports the failure.
                                    AppState.Get.Logger.Error("Error re-calculating job runs", exc, new { jobNode.Name, runs, HasBp = bpo.ItemId > 0, bpo.Runs, bpo.MaterialEfficiency, bpo.TimeEfficiency });
                                    throw;
                                }
                                // Whole runs can make more than needed, e.g. 30 from 3 runs for a
                                // need of 25; a take node then limits the quantity to the need.
                                if (jobNode.Quantity > l)
                                {
                                    jobNode = InsertTakeNode(l, jobNode);
                                }
                                // Replaced at the same index so the order is kept; setting flag
                                // forces another pass with fresh demand.
                                int ix = aggregatedJobs.IndexOf(item);
                                aggregatedJobs[ix] = jobNode;
                                flag = true;
                            }
                        }
                    }
                }
            }
            while (flag);
        }
    }
}
