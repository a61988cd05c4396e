using EsiSharp;
using GalraTec.Core.Config;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Concurrent;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class ProdLedgerPresenter : PresenterBase
    {
        /// <summary>
        /// Replaced, not updated, whenever the resolved owner id or scope type changes (see
        /// WarehouseScopeChanged); every inventory figure in the material maps and the shopping
        /// list reads from whichever instance is current.
        /// </summary>
        IndustryWarehouse _warehouse;
        readonly IndustryMarketPriceCache _priceCache;
        /// <summary>
        /// Tree nodes whose icon is missing wait here until FetchMissingIcons dequeues them; the
        /// concurrent queue lets the UI enqueue while the background task drains it.
        /// </summary>
        private readonly ConcurrentQueue<ProdLedgerTreeNode> _missingIconQueue = new ConcurrentQueue<ProdLedgerTreeNode>();
        /// <summary>
        /// Starts as a completed task so that the first SignalMissingIcon call sees IsCompleted and
        /// launches a fetch.
        /// </summary>
        private Task _missingIconsTask = Task.CompletedTask;
        /// <summary>
        /// Owned blueprints for the current scope, minus those sitting in active industry jobs.
        /// Null means stale: sync completion, character change and scope change set it to null so
        /// the next LoadLedger refetches it, while other loads reuse it.
        /// </summary>
        Dictionary<long, BlueprintModel> _ownedBlueprints;
        /// <summary>
        /// Asset scopes and accounting groups by id, both refreshed by LoadWarehouseScopes. A scope
        /// value below 1000000 is looked up in _groups directly; a larger one is looked up in
        /// _scopes and then in _groups through its GroupId, so both maps must hold the selected
        /// value's entries or the lookups throw KeyNotFoundException.
        /// </summary>
        private Dictionary<int, AssetScopeModel> _scopes;
        private Dictionary<int, AccountingGroupModel> _groups;
        /// <summary>
        /// Active projects keyed by ProjectId, cleared and refilled on every load; tree nodes are
        /// matched back to their project through node.Id.
        /// </summary>
        private readonly Dictionary<int, ProductionProject> _projects = new Dictionary<int, ProductionProject>();
        /// <summary>
        /// Number of LoadLedger calls waiting on _loadLock; kept at one at most, so further
        /// requests are dropped.
        /// </summary>
        private int _loadWaitCount = 0;
        /// <summary>
        /// Remembered so WarehouseScopeChanged can re-run ItemSelected for the same node after a
        /// reload.
        /// </summary>
        private ProdLedgerTreeNode _selectedItem;
        /// <summary>
        /// Project node that contains _selectedItem; ProcurementPriceChanged builds its
        /// single-project shopping list from it.
        /// </summary>
        private ProdLedgerTreeNode _currentProject;
        internal ProdLedgerViewModel ViewModel { get; } = new ProdLedgerViewModel();

        internal ProdLedgerPresenter(IndustryWorkspace workspace) : base(workspace)
        {
            // Saved pane settings supply the initial warehouse scope and the procurement market.
            var pm = ConfigManager.GetPaneSettings("productionLedger");
            var settings = pm.Settings;
            // Must run before the warehouse is built: it fills _groups and _scopes and settles
            // ViewModel.WarehouseScope to a value present in the options.
            LoadWarehouseScopes(settings);
            {
                // Resolves the scope value to an owner id: None becomes 0, Current Character and
                // Current Corporation become the current ids, and any other value is used as it
                // is.
                var id = ViewModel.WarehouseScope switch { -1 => 0, -2 => CurrentCharacterId, -3 => CurrentCorporationId, _ => ViewModel.WarehouseScope };
                // The three fixed entries all count as Character type, positive values below
                // 1000000 are accounting groups and larger values are asset scopes; for example 7
                // gives Group 7 and 1000042 gives Scope 1000042.
                var type = ViewModel.WarehouseScope < 1000000
                    ? ViewModel.WarehouseScope switch { -1 => ScopeTypeEnum.Character, -2 => ScopeTypeEnum.Character, -3 => ScopeTypeEnum.Character, _ => ScopeTypeEnum.Group }
                    : ScopeTypeEnum.Scope;
                _warehouse = new IndustryWarehouse(id, type);
            }
            // Reads _groups and _scopes, which LoadWarehouseScopes has already loaded at this
            // point.
            UpdateWarehouseExpires();
            _priceCache = IndustryMarketPriceCache.Get;
            // Falls back to the market id -60003760 when no procurement setting is saved.
            var procurement = settings["procurementPrice"].GetValueOrDefault(-60003760L);
            List<OptionItem<long>> procurementOptions = [];
            foreach (var option in AppState.Get.DB.GetMarketOptions())
            {
                // Only markets flagged ShowInBuy can be chosen as the procurement source.
                if (option.ShowInBuy) { procurementOptions.Add(new OptionItem<long>(option.MarketId, option.DisplayName)); }
            }
            // A saved market that is no longer offered is replaced by the first offered one; First
            // throws if no market has ShowInBuy set.
            if (procurementOptions.Find(x => x.Key == procurement) == null) { procurement = procurementOptions.First().Key; }
            ViewModel.ProcurementOptions = procurementOptions;
            ViewModel.Procurement = procurement;
            // The cache is warmed with the absolute value of the market id, while the signed value
            // stays in the view model and is passed unchanged to GetProcurementPrice.
            _priceCache.PreloadHubPrices(Math.Abs(procurement)).FireAndForget(); // Don't await
            // Toggling the blueprint checkbox triggers a full ledger reload, since AddBlueprints
            // is read when project nodes are built and when the shopping list is collected.
            ViewModel.IncludeBlueprintsCheckboxChanged +=
                new Action(ViewModel_IncludeBlueprintsCheckboxChanged);
            var business = AppState.Get.Business;
            // Sync completion rebuilds everything; asset updates only refresh the warehouse, and
            // only for owners inside the current scope.
            business.EsiSyncCompleted += Business_EsiSyncCompleted;
            business.AssetsUpdated += Business_AssetsUpdated;
        }

        /// <summary>
        /// Builds the scope dropdown: the three fixed entries, then every accounting group flagged
        /// Industry, then every asset scope flagged Industry. With settings given (the constructor)
        /// the saved value is used; otherwise the current selection is kept and checked again
        /// against the refreshed lists.
        /// </summary>
        private void LoadWarehouseScopes(GalraTecConfigCollection? settings = null)
        {
            var warehouseScope = settings != null ? settings["warehouseScope"].GetValueOrDefault(0) : ViewModel.WarehouseScope;
            List<ScopeOption> warehouseScopes = [
                new ScopeOption(-1, "None", ScopeTypeEnum.Character, false),
                new ScopeOption(-2, "Current Character", ScopeTypeEnum.Character, false),
                new ScopeOption(-3, "Current Corporation", ScopeTypeEnum.Character, false)
            ];
            _groups = AppState.Get.DB.GetAccountingGroups();
            // The last ScopeOption argument is true only for the first group added and,
            // separately, for the first asset scope added.
            var groupClearSelected = true;
            foreach (var g in _groups.Values)
            {
                if (g.GroupFlags.HasFlag(AccountingGroupFlags.Industry))
                {
                    // Military groups are listed with an " Assets" suffix; other groups use their
                    // plain name.
                    var groupName = g.GroupFlags.HasFlag(AccountingGroupFlags.Military) ? $"{g.Name} Assets" : g.Name;
                    warehouseScopes.Add(new ScopeOption(g.Id, groupName, ScopeTypeEnum.Group, groupClearSelected));
                    groupClearSelected = false;
                }
            }
            _scopes = AppState.Get.DB.GetAssetScopes();
            var scopeClearSelected = true;
            foreach (var s in _scopes.Values)
            {
                if (s.ScopeFlags.HasFlag(AssetScopeFlags.Industry))
                {
                    // Asset scopes are listed as ScopeTypeEnum.Manual, while the warehouse built
                    // for a value of 1000000 or more uses ScopeTypeEnum.Scope; the option's type
                    // does not feed that mapping.
                    warehouseScopes.Add(new ScopeOption(s.ScopeId, s.Name ?? "", ScopeTypeEnum.Manual, scopeClearSelected));
                    scopeClearSelected = false;
                }
            }

            // A selection that vanished falls back to 0 if some group or scope has that id,
            // otherwise to -2 (Current Character). For example, a saved group 42 that lost its
            // Industry flag ends up as -2.
            if (!warehouseScopes.Exists(x => x.Key == warehouseScope))
            {
                warehouseScope = 0;
                if (!warehouseScopes.Exists(x => x.Key == warehouseScope)) { warehouseScope = -2; }
            }
            ViewModel.WarehouseScopeOptions = warehouseScopes;
            ViewModel.WarehouseScope = warehouseScope;
        }

        /// <summary>
        /// async void event handler, so failures are caught and logged here rather than handed back
        /// to the event raiser.
        /// </summary>
        private async void Business_AssetsUpdated(int ownerId)
        {
            // Skipped during an ESI sync, because Business_EsiSyncCompleted reloads the warehouse
            // and the ledger once the sync ends.
            if (AppState.Get.EsiSyncRunning) { return; }
            try
            {
                // Decides whether ownerId contributes to the current scope: not at all for None,
                // the current corporation or character for -3 and -2, the group's members for a
                // group id, and the members of the scope's group for an asset scope id. A missing
                // group or scope key throws and is logged below.
                if (ViewModel.WarehouseScope < 1000000
                    ? ViewModel.WarehouseScope switch
                    {
                        -1 => false,
                        -3 => ownerId == CurrentCorporationId,
                        -2 => ownerId == CurrentCharacterId,
                        _ => _groups[ViewModel.WarehouseScope].Members.ContainsKey(ownerId)
                    }
                    : _groups[_scopes[ViewModel.WarehouseScope].GroupId].Members.ContainsKey(ownerId))
                {
                    // Only warehouse levels and the shown expiry are refreshed; the ledger itself
                    // is not recalculated until the next LoadLedger.
                    await _warehouse.Reload().ConfigureAwait(false);
                    UpdateWarehouseExpires();
                }
            }
            catch (Exception ex) { AppState.Get.Logger.Error("Production Ledger failed to reload caches", ex); }
        }

        /// <summary>
        /// Runs after a full ESI sync: reload the warehouse, refresh the expiry, warm prices for
        /// the procurement market, drop the cached blueprints and rebuild the ledger, in that order
        /// so LoadLedger reads the new warehouse, prices and blueprint list.
        /// </summary>
        private async void Business_EsiSyncCompleted()
        {
            try
            {
                await _warehouse.Reload().ConfigureAwait(false);
                UpdateWarehouseExpires();
                await _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Procurement)).ConfigureAwait(false);
                _ownedBlueprints = null;
                await LoadLedger().ConfigureAwait(false);
            }
            catch (Exception ex) { AppState.Get.Logger.Error("Production Ledger failed to reload caches", ex); }
        }

        private void ViewModel_IncludeBlueprintsCheckboxChanged()
        {
            LoadLedger().FireAndForget(); // Don't await
        }

        internal override async Task CharacterSelected(CharacterItem characterItem)
        {

            // The blueprint cache belongs to the previous character, so it is cleared first.
            // WarehouseScopeChanged reloads only when Current Character or Current Corporation now
            // resolves to a different id; with the unconditional LoadLedger after it, such a
            // change loads the ledger twice, the second time reusing the blueprints fetched by the
            // first.
            _ownedBlueprints = null;
            await WarehouseScopeChanged().ConfigureAwait(false);
            await LoadLedger().ConfigureAwait(false);
        }

        /// <summary>
        /// Admits one LoadLedger at a time, so two loads never interleave their writes to _projects
        /// and the view model.
        /// </summary>
        private SemaphoreSlim _loadLock = new SemaphoreSlim(1, 1);
        private async Task LoadLedger()
        {
            var vm = ViewModel;
            // Coalesces bursts: a caller that finds another caller already waiting returns at
            // once, because the waiter will load after the running load ends and see the newest
            // state. Trace: load A holds the lock, B raises the count to 1 and waits, C raises it
            // to 2, lowers it back and returns; when A releases, B lowers it to 0 and loads. C's
            // returned task completes before that load runs.
            if (Interlocked.Increment(ref _loadWaitCount) > 1) { Interlocked.Decrement(ref _loadWaitCount); return; }
            await _loadLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Decremented only after the lock is taken, so a call arriving during this load
                // can become the next waiter.
                Interlocked.Decrement(ref _loadWaitCount);
                vm.EmptyListMessage = "loading production ledger...";
                vm.CompletedEmptyListMessage = "loading completed projects...";
                // Clearing the active list lets the view show the loading message while the rest
                // runs.
                vm.ActiveProjects = null;
                // Task.Delay completes asynchronously, so with ConfigureAwait(false) everything
                // after this line runs on a thread-pool thread instead of the caller's.
                await Task.Delay(1).ConfigureAwait(false);
                // true returns the active projects; the completed ones are read with false further
                // down.
                var projects = AppState.Get.DB.GetProductionProjects(true);
                _projects.Clear();
                // The dictionary holds the same instances as the list, so CalculateProjects below
                // updates what _projects exposes; Add throws if two projects share an id.
                foreach (var project in projects) { _projects.Add(project.ProjectId, project); }
                // Waits for the warehouse's load so material inventories are not read from an
                // unfilled warehouse.
                await _warehouse.LoadTask.ConfigureAwait(false);
                var db = AppState.Get.DB;
                // Fetched only when the cache is null. Asset scope ids read the blueprints of the
                // scope's group; None gives an empty dictionary.
                _ownedBlueprints ??= vm.WarehouseScope switch
                {
                    -1 => [],
                    -2 => db.GetBlueprintModels(CurrentCharacterId),
                    -3 => db.GetBlueprintModels(CurrentCorporationId),
                    _ => db.GetGroupBlueprintModels(vm.WarehouseScope < 1000000
                        ? vm.WarehouseScope
                        : _scopes[vm.WarehouseScope].GroupId),
                };
                // Item ids of blueprints in active industry jobs for the same owners; they are
                // removed from the cached dictionary below so a blueprint in use is not counted as
                // available. None yields null and removes nothing.
                var pendingJobBlueprints = vm.WarehouseScope switch
                {
                    -1 => null,
                    -2 => db.GetActiveIndustryJobItemIds([CurrentCharacterId]),
                    -3 => db.GetActiveIndustryJobItemIds([CurrentCorporationId]),
                    _ => db.GetActiveIndustryJobItemIds(vm.WarehouseScope < 1000000
                        ? [.. _groups[vm.WarehouseScope].Members.Keys]
                        : [.. _groups[_scopes[vm.WarehouseScope].GroupId].Members.Keys]),
                };
                if (pendingJobBlueprints != null)
                {
                    foreach (var blueprintId in pendingJobBlueprints)
                    {
                        _ownedBlueprints.Remove(blueprintId);
                    }
                }
                // Must follow the blueprint filtering, because UpdateProjectMaterialMap counts
                // blueprint inventory from _ownedBlueprints.
                CalculateProjects(projects);
                List<ProdLedgerTreeNode> activeProjectNodes = [];
                foreach (var project in _projects.Values) { activeProjectNodes.Add(new ProdLedgerTreeNode(project, ViewModel.AddBlueprints)); }
                vm.ActiveProjects = activeProjectNodes;
                vm.EmptyListMessage = "no projects found";
                // Reads vm.ActiveProjects, which is assigned just above, so it cannot start
                // earlier; it runs alongside the counting below.
                UpdateShoppingListAndWarehouse().FireAndForget(); // Don't await the result

                var readyTasks = 0;
                var constrainedTasks = 0;
                var blockedTasks = 0;
                foreach (var projectNode in activeProjectNodes)
                {
                    // Counts from the node tree: the child whose name starts with "Tasks" holds
                    // the task nodes, and the null-forgiving operator assumes every project node
                    // has one. A status other than the three counted values is not tallied.
                    foreach (var job in projectNode.Children.Find(x => x.Name.StartsWith("Tasks"))!.Children)
                    {
                        if (job.Status == ProductionItemStatus.Ready) { readyTasks++; }
                        else if (job.Status == ProductionItemStatus.BlockedMaterialShared) { constrainedTasks++; }
                        else if (job.Status == ProductionItemStatus.BlockedByPrecursor) { blockedTasks++; }
                    }
                }
                vm.TasksBlocked = blockedTasks;
                vm.TasksConstrained = constrainedTasks;
                vm.TasksReady = readyTasks;
                // Completed projects are shown as stored and are not passed through
                // CalculateProjects.
                var completedProjects = AppState.Get.DB.GetProductionProjects(false);
                List<ProdLedgerTreeNode> completedProjectNodes = [];
                foreach (var project in completedProjects) { completedProjectNodes.Add(new ProdLedgerTreeNode(project, false)); }
                vm.CompletedProjects = completedProjectNodes;
                vm.CompletedEmptyListMessage = "no completed projects found";
            }
            finally { _loadLock.Release(); }
        }

        /// <summary>
        /// Order matters: the material maps must hold each project's own inventory and outstanding
        /// need before demand can be summed across projects, and the statuses compare each
        /// material's TotalDemand with its Inventory, so they come last.
        /// </summary>
        private void CalculateProjects(List<ProductionProject> projects)
        {
            UpdateProjectMaterialMap(projects);
            var materialTotalDemandMap = ComputeTotalMaterialDemand(projects);
            SetMaterialTotalDemand(projects, materialTotalDemandMap);
            UpdateProjectItemStatus(projects);
        }
        /// <summary>
        /// Derives job, task and project statuses from the material maps. Throughout, the lower
        /// enum value wins: a job starts at Ready and is lowered to any lower blueprint or material
        /// status it meets, and each material map entry keeps the lowest status any job gave it.
        /// </summary>
        private static void UpdateProjectItemStatus(List<ProductionProject> projects)
        {
            foreach (var project in projects)
            {
                // The project and each task start at Completed and are lowered as their jobs are
                // visited.
                project.Status = ProductionItemStatus.Completed;
                foreach (var task in project.Tasks.Values)
                {
                    task.Status = ProductionItemStatus.Completed;
                    int completedDurationSum = 0;
                    foreach (var job in task.Jobs.Values)
                    {
                        if (job.Status == ProductionItemStatus.Completed || job.Status == ProductionItemStatus.Ignored)
                        {
                            job.BpStatus = ProductionItemStatus.NotApplicable; // Don't bother keeping track of Bp quantities on completed jobs
                        }
                        else if (job.Status < ProductionItemStatus.Ignored)
                        {
                            job.Status = ProductionItemStatus.Ready; // Start by assuming complete
                            // Blueprint check, evaluated only for jobs whose status is below
                            // Ignored: more needed than held is BlockedMaterial; enough for this
                            // job but not for every project sharing the warehouse is
                            // BlockedMaterialShared. Example: JobQuantity 2, Inventory 3,
                            // TotalDemand 5 gives BlockedMaterialShared.
                            var material = project.MaterialMap[job.GetInputBlueprintKey()];
                            if (job.JobQuantity > material.Inventory)
                                job.BpStatus = ProductionItemStatus.BlockedMaterial; // Constrained in the inventory
                            else if (material.TotalDemand > material.Inventory)
                                job.BpStatus = ProductionItemStatus.BlockedMaterialShared; // Shared warehouse with other project
                            else
                                job.BpStatus = ProductionItemStatus.Ready; // Ok
                            // Lowers the shared map entry so the project's material list shows the
                            // lowest status any job produced for that blueprint.
                            if (project.MaterialMap[job.GetInputBlueprintKey()].Status > job.BpStatus) { project.MaterialMap[job.GetInputBlueprintKey()].Status = job.BpStatus; }
                            if (job.Status > job.BpStatus) { job.Status = job.BpStatus; }

                        }

                        foreach (var material in job.Materials)
                        {
                            if (job.Status == ProductionItemStatus.Completed || job.Status == ProductionItemStatus.Ignored)
                            {
                                material.Status = ProductionItemStatus.NotApplicable; // Don't bother keeping track of material quantities on completed jobs
                            }
                            else
                            {
                                var mat = project.MaterialMap[material.MaterialId];
                                // This branch runs for every job that is neither Completed nor
                                // Ignored, including ones that skipped the blueprint check. Zero
                                // or negative quantities are skipped and keep their previous
                                // status. Otherwise: quantity 100 with Inventory 80 is
                                // BlockedMaterial; quantity 50, Inventory 80 and TotalDemand 120
                                // is BlockedMaterialShared.
                                if (material.Quantity <= 0)
                                    continue;
                                else if (material.Quantity > mat.Inventory)
                                    material.Status = ProductionItemStatus.BlockedMaterial;
                                else if (mat.TotalDemand > mat.Inventory)
                                    material.Status = ProductionItemStatus.BlockedMaterialShared;
                                else
                                    material.Status = ProductionItemStatus.Ready;

                                if (project.MaterialMap[material.MaterialId].Status > material.Status) { project.MaterialMap[material.MaterialId].Status = material.Status; }
                                if (job.Status > material.Status) { job.Status = material.Status; }
                            }
                        }

                        // Precursor and fitting blocks are both reported as BlockedValid once the
                        // material checks are done.
                        job.Status = job.Status switch
                        {
                            ProductionItemStatus.BlockedByPrecursor => ProductionItemStatus.BlockedValid,
                            ProductionItemStatus.BlockedFitting => ProductionItemStatus.BlockedValid,
                            _ => job.Status
                        };
                        // Only jobs still Completed after the recalculation add their
                        // EstimatedDuration to the task's completed time.
                        if (job.Status == ProductionItemStatus.Completed) { completedDurationSum += job.EstimatedDuration; }
                        // A job's status is copied to the task when it is lower than the task's,
                        // or when it lies strictly between NotApplicable and Ignored, and only
                        // while the task stands at or above Ignored or above NotApplicable. So
                        // among active jobs the task ends with the status of the last one visited,
                        // not necessarily the lowest, unless a later job's lower status replaces
                        // it.
                        if (job.Status < task.Status || (job.Status > ProductionItemStatus.NotApplicable && job.Status < ProductionItemStatus.Ignored))
                        {
                            if (task.Status >= ProductionItemStatus.Ignored) { task.Status = job.Status; }
                            else if (task.Status > ProductionItemStatus.NotApplicable ) { task.Status = job.Status; }
                        }
                    }
                    task.CompletedDuration = completedDurationSum;
                    // The project takes a task's status only while the project is still at or
                    // above Ignored, so the first task below that level sets it and later tasks do
                    // not lower it further through this line.
                    if (task.Status < project.Status && project.Status >= ProductionItemStatus.Ignored) { project.Status = task.Status; }
                    // Tasks that are BlockedValid or Waiting raise the project's status to theirs
                    // when the project's is lower.
                    if (task.Status == ProductionItemStatus.BlockedValid || task.Status == ProductionItemStatus.Waiting) { if (project.Status < task.Status) { project.Status = task.Status; } }
                }
            }
        }

        /// <summary>
        /// Copies the cross-project totals into every project's entries. Example: project A needs
        /// 30 of a type and project B needs 50, so both entries get TotalDemand 80. A key missing
        /// from the totals would get 0 from TryGetValue, though the totals are built from the same
        /// maps.
        /// </summary>
        private static void SetMaterialTotalDemand(List<ProductionProject> projects, Dictionary<long, long> totalDemandMap)
        {
            foreach (var project in projects)
            {
                foreach (var material in project.MaterialMap)
                {
                    totalDemandMap.TryGetValue(material.Key, out long totalDemand);
                    material.Value.TotalDemand = totalDemand;
                }
            }
        }

        /// <summary>
        /// Rebuilds each project's material map in two passes. The first creates entries for every
        /// job's input blueprint and input materials, filling Inventory and splitting quantities
        /// into Consumed (completed or ignored jobs) and QuantityNeed (the rest). The second
        /// credits what jobs and invention tasks produce; it runs after all entries exist because
        /// one job's output can be another job's input entry.
        /// </summary>
        private void UpdateProjectMaterialMap(List<ProductionProject> projects)
        {
            foreach (var project in projects)
            {
                // Created once per project, then cleared on every recalculation.
                project.MaterialMap ??= [];
                var materialMap = project.MaterialMap;
                materialMap.Clear();
                foreach (var job in project.Jobs.Values)
                {
                    // Matching for jobs with BlueprintRuns below 0: only blueprints of the job's
                    // type whose Runs is -1 and whose ME and TE are at least the job's count. Each
                    // matching blueprint adds its Quantity, except a negative Quantity, which adds
                    // 1; a stack with Quantity 3 adds 3.
                    Func<BlueprintModel, int> selectorSmartMatch = bp => bp.TypeId != job.BlueprintId || bp.Runs != -1 || bp.MaterialEfficiency < job.BlueprintME || bp.TimeEfficiency < job.BlueprintTE ? 0 : bp.Quantity < 0 ? 1 : (int)bp.Quantity;
                    // Matching for jobs with a run count: Runs must be at least the job's
                    // BlueprintRuns with the same ME/TE floor, so a blueprint with Runs -1 does
                    // not match a job that needs runs.
                    Func<BlueprintModel, int> selectorStrictMatch = bp => bp.TypeId != job.BlueprintId || bp.Runs < job.BlueprintRuns || bp.MaterialEfficiency < job.BlueprintME || bp.TimeEfficiency < job.BlueprintTE ? 0 : bp.Quantity < 0 ? 1 : (int)bp.Quantity;
                    int bpInventory = 0;

                    // Scans every owned blueprint for every job; _ownedBlueprints must be set,
                    // which LoadLedger ensures before any recalculation.
                    if (job.BlueprintRuns < 0) { bpInventory += _ownedBlueprints.Values.Sum(selectorSmartMatch); }
                    else { bpInventory += _ownedBlueprints.Values.Sum(selectorStrictMatch); }

                    var key = job.GetInputBlueprintKey();
                    // Jobs sharing an input blueprint key share one entry, and its Inventory is
                    // the count computed for the first of them.
                    if (!materialMap.TryGetValue(key, out ProjectMaterial? material))
                    {
                        material = new ProjectMaterial
                        {
                            TypeId = job.BlueprintId,
                            IsBlueprint = true,
                            IsRelic = job.IsRelic,
                            IsReaction = job.IsReaction,
                            Name = job.BlueprintName,
                            BlueprintRuns = job.BlueprintRuns,
                            BlueprintME = job.BlueprintME,
                            BlueprintTE = job.BlueprintTE,
                            QuantityNeed = 0,
                            Consumed = 0,
                            QuantityToBeProduced = 0,
                            QuantityProduced = 0,
                            Inventory = bpInventory,
                            TotalDemand = 0,
                            UnitVolume = job.BlueprintVol.GetValueOrDefault(),
                            PendingTaskId = job.BlueprintPendingTaskId,
                        };
                        // A blueprint that another task of this project still has to make takes
                        // that task's unit cost.
                        if (job.BlueprintPendingTaskId.HasValue) { material.UnitCost = project.Tasks[job.BlueprintPendingTaskId!.Value].UnitCost; }
                        materialMap.Add(key, material);
                    }
                    // Every job sharing the key gets the entry's inventory, truncated to int.
                    job.BpInventory = (int)material.Inventory; // Backfill bp inventory

                    // Completed or ignored jobs count as consumed, so only outstanding jobs add to
                    // QuantityNeed and thus to the cross-project demand.
                    if (job.Status == ProductionItemStatus.Completed || job.Status == ProductionItemStatus.Ignored)
                        material.Consumed += job.JobQuantity;
                    else
                        material.QuantityNeed += job.JobQuantity;

                    foreach (var mat in job.Materials)
                    {
                        if (!materialMap.TryGetValue(mat.MaterialId, out ProjectMaterial? pmat))
                        {
                            // A new material entry reads its Inventory from the current warehouse;
                            // later jobs needing the same material add to the same entry.
                            pmat = new ProjectMaterial
                            {
                                TypeId = mat.MaterialId,
                                Name = mat.MaterialName,
                                QuantityNeed = 0,
                                Consumed = 0,
                                QuantityToBeProduced = 0,
                                QuantityProduced = 0,
                                Inventory = _warehouse.GetWarehouseLevel(mat.MaterialId),
                                TotalDemand = 0,
                                UnitCost = mat.UnitCost,
                                UnitVolume = mat.UnitVol.GetValueOrDefault(),
                                PendingTaskId = mat.PendingTaskId,
                            };
                            materialMap.Add(mat.MaterialId, pmat);
                        }
                        mat.Inventory = pmat.Inventory; // Backfill inventory
                        if (job.Status == ProductionItemStatus.Completed || job.Status == ProductionItemStatus.Ignored)
                            pmat.Consumed += mat.Quantity;
                        else
                            pmat.QuantityNeed += mat.Quantity;
                    }
                }
            }
            foreach (var project in projects)
            {
                var materialMap = project.MaterialMap;
                foreach (var job in project.Jobs.Values)
                {
                    // A job with OutputRuns makes a blueprint keyed by GetOutputBlueprintKey; its
                    // output is OutputQuantity times JobQuantity, e.g. 10 per job across 3 jobs is
                    // 30, credited as produced or still to be produced depending on completion.
                    if (job.OutputRuns.HasValue)
                    {
                        // This is a science job
                        var key = job.GetOutputBlueprintKey();
                        if (!materialMap.TryGetValue(key, out ProjectMaterial? material))
                        {
                            // Science job without corresponding blueprint, should never happen but want to protect against that nevertheless
                            AppState.Get.Logger?.Warning("Orphaned science job detected", new { Project = project.Name, ScienceJob = job.BlueprintName, job.ActivityId });
                            continue;
                        }
                        if (job.Status == ProductionItemStatus.Completed)
                        {
                            material.QuantityProduced += job.OutputQuantity * job.JobQuantity;
                        }
                        else
                        {
                            material.QuantityToBeProduced += job.OutputQuantity * job.JobQuantity;
                        }
                    }
                    else
                    {
                        // This is a job finishing up a material
                        if (materialMap.TryGetValue(job.OutputTypeId, out ProjectMaterial? material))
                        {
                            // Other jobs are credited only when their output type is already a
                            // material of this project; outputs nothing here consumes have no
                            // entry and are not tracked.
                            if (job.Status == ProductionItemStatus.Completed) { material.QuantityProduced += job.OutputQuantity * job.JobQuantity; }
                            else { material.QuantityToBeProduced += job.OutputQuantity * job.JobQuantity; }
                        }
                    }
                }
                // Invention tasks carrying OutputRuns are credited at task level with
                // OutputQuantity alone, not multiplied by any job count.
                foreach (var task in project.Tasks.Values.Where(x => x.ActivityId == IndustryActivityType.Invention))
                {
                    if (task.OutputRuns.HasValue) // is this an invention task, if so then
                    {
                        var key = task.GetOutputBlueprintKey();
                        if (!materialMap.TryGetValue(key, out var material))
                        {
                            AppState.Get.Logger?.Warning("Orphaned science task detected", new { Project = project.Name, ScienceJob = task.BlueprintName, task.ActivityId });
                            continue;
                        }
                        if (task.Status == ProductionItemStatus.Completed)
                        {
                            material.QuantityProduced += task.OutputQuantity;
                        }
                        else
                        {
                            material.QuantityToBeProduced += task.OutputQuantity;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums QuantityNeed per key across all projects. Blueprint keys and material type ids
        /// share one key space, the same one SetMaterialTotalDemand reads back.
        /// </summary>
        private static Dictionary<long, long> ComputeTotalMaterialDemand(List<ProductionProject> projects)
        {
            Dictionary<long, long> materialDemandMap = [];
            foreach (var project in projects)
            {
                foreach (var material in project.MaterialMap)
                {
                    if (!materialDemandMap.ContainsKey(material.Key)) { materialDemandMap.Add(material.Key, 0); }
                    materialDemandMap[material.Key] += material.Value.QuantityNeed;
                }
            }
            return materialDemandMap;
        }

        /// <summary>
        /// Refreshes the existing project nodes from the recalculated projects instead of
        /// rebuilding the list, so the node objects the view already holds stay in place; it needs
        /// ActiveProjects from an earlier LoadLedger.
        /// </summary>
        private void UpdateProjectNodes()
        {
            foreach (var node in ViewModel.ActiveProjects!)
            {
                if (_projects.TryGetValue(node.Id, out var project))
                {
                    node.UpdateProjectTree(project, true);
                }
            }

            var readyTasks = 0;
            var constrainedTasks = 0;
            var blockedTasks = 0;
            // Unlike LoadLedger, these counters are taken from the task models rather than from
            // the node tree.
            foreach (var project in _projects.Values)
            {
                foreach (var task in project.Tasks.Values)
                {
                    if (task.Status == ProductionItemStatus.Ready) { readyTasks++; }
                    else if (task.Status == ProductionItemStatus.BlockedMaterialShared) { constrainedTasks++; }
                    else if (task.Status == ProductionItemStatus.BlockedByPrecursor) { blockedTasks++; }
                }
            }
            ViewModel.TasksBlocked = blockedTasks;
            ViewModel.TasksConstrained = constrainedTasks;
            ViewModel.TasksReady = readyTasks;
        }

        // UI Events

        internal async Task UpdateLedger()
        {
            // Refresh from the UI: moves off the caller's thread, re-reads the scope lists in case
            // groups or scopes changed, applies any resulting scope change, then reloads
            // unconditionally.
            await Task.Delay(1).ConfigureAwait(false);
            LoadWarehouseScopes();
            await WarehouseScopeChanged().ConfigureAwait(false);
            await LoadLedger().ConfigureAwait(false);
        }

        internal Task ResetLedger()
        {
            // The ledger is reloaded whether or not the user confirms; the changed event is raised
            // only after the database was wiped.
            if (AppState.Get.App.ShowMessagebox("Irreversable Action Warning", "This will wipe all data in the prodution ledger.\nDo you want to continue?", GalraTecMessageBox.IconType.Warning, new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
            {
                AppState.Get.DB.ResetProductionLedger();
                AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            }
            return LoadLedger();
        }

        internal Task DeleteProject(int projectId)
        {
            // Deletes only on Yes; either way the ledger is reloaded.
            if (AppState.Get.App.ShowMessagebox("Irreversable Action Warning", "This will delete the project and all the associated tasks.\nDo you want to continue?", GalraTecMessageBox.IconType.Warning, new[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
            {
                AppState.Get.DB.DeleteProdLedgerProject(projectId);
                AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            }
            return LoadLedger();
        }

        internal Task ArchiveProject(ProdLedgerTreeNode projectNode)
        {
            // Throws KeyNotFoundException when the node is not an active project. The completion
            // time is set on the in-memory project and in the database, and the reload then
            // rebuilds the active and completed lists from the database.
            var p = _projects[projectNode.Id];
            p.CompletedOn = DateTime.UtcNow;
            AppState.Get.DB.SetProductionProjectCompletionDate(projectNode.Id, p.CompletedOn);
            AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            return LoadLedger();
        }

        internal Task RestoreProject(ProdLedgerTreeNode projectNode)
        {
            // Clears the stored completion date, then reloads both lists.
            AppState.Get.DB.SetProductionProjectCompletionDate(projectNode.Id, null);
            AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            return LoadLedger();
        }

        internal void SignalMissingIcon(ProdLedgerTreeNode node)
        {
            // The node is queued first, so a fetch task that is still running can pick it up; a
            // new task starts only when none is running.
            _missingIconQueue.Enqueue(node);
            if (_missingIconsTask.IsCompleted) { _missingIconsTask = Task.Run(FetchMissingIcons); }
        }

        private async Task FetchMissingIcons()
        {
            var vm = ViewModel;
            // Drains the queue one node at a time; downloads that fail are not queued again.
            while (_missingIconQueue.TryDequeue(out ProdLedgerTreeNode? node))
            {
                var success = false;
                if (node.IsBlueprint)
                {
                    // Blueprints whose name contains BPC, BPO or Formula use the blueprint icon
                    // download; other blueprint nodes use the relic icon download.
                    if (node.Name.Contains("BPC") || node.Name.Contains("BPO") || node.Name.Contains("Formula"))
                    {
                        success = await AppState.Get.Business.DownloadMissingBlueprintIcons(node.TypeId).ConfigureAwait(false);
                    }
                    else
                    {
                        success = await AppState.Get.Business.DownloadMissingRelicIcons(node.TypeId).ConfigureAwait(false);
                    }
                }
                else
                {
                    success = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);
                }
                if (success)
                {
                    // Marks the node and asks the view model to redraw that row.
                    node.HasIcon = true;
                    vm.RefreshItem(node);
                }
            }
        }

        internal async Task ItemSelected(ProdLedgerTreeNode selectedItem)
        {
            // Records the selection and recomputes the market options shown for it; a null
            // selection clears them and sets the prompt message.
            await Task.Delay(1).ConfigureAwait(false);
            var vm = ViewModel;
            _selectedItem = selectedItem;
            _currentProject = selectedItem != null && vm.ActiveProjects != null ? FindProject(selectedItem) : null;
            if (selectedItem == null)
            {
                vm.PriceOptionsMsg = "select a product to view price options";
                vm.SellOptions = null;
                vm.BuyOptions = null;
            }
            vm.SellOptions = null;
            vm.BuyOptions = null;
            if (selectedItem == null) { return; }
            // Market options are built only for non-blueprint items with TypeId above 10, or for
            // blueprints with infinite runs; any other selection leaves the lists cleared.
            if ((selectedItem.TypeId > 10 && !selectedItem.IsBlueprint) || (selectedItem.IsBlueprint && selectedItem.Runs == double.PositiveInfinity))
            {
                var sellOptionsMsgOld = vm.PriceOptionsMsg;
                vm.PriceOptionsMsg = "loading...";
                var business = AppState.Get.Business;
                var typeId = selectedItem.TypeId;
                var past180d = DateTime.UtcNow.AddDays(-180);
                // Estimated cost per unit: EstCost 1,000,000 with Quantity 4 gives 250,000. A null
                // Quantity makes the division null and the cost 0.
                var unitCost = selectedItem.EstCost.GetValueOrDefault() / (double?)selectedItem.Quantity ?? 0;
                var sellOptions = new List<MarketOrdersModel>();
                // Task nodes are things being made, so the options are ways to sell them; other
                // nodes are inputs, so the options are ways to buy them. Either way the user's own
                // orders for the type are appended with profits against the unit cost.
                if (selectedItem.IsTask)
                {
                    MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, sellOptions, unitCost);
                    var userSellOrders = business.GetUserOrdersForType(typeId, OrderType.Sell);
                    MarketUtil.SetSellOrderProfits(userSellOrders, unitCost);
                    sellOptions.AddRange(userSellOrders);
                }
                else
                {
                    MarketUtil.AddHubPricesBuyingFromSellOrders(typeId, CurrentCharacterId, sellOptions, unitCost);
                    var stationOrders = business.GetUserOrdersForType(typeId, OrderType.Sell);
                    MarketUtil.SetSellOrderProfits(stationOrders, unitCost);
                    sellOptions.AddRange(stationOrders);
                }
                foreach (var option in sellOptions)
                {
                    // Regional statistics are added only to options with a region. PriceRatio is
                    // the share of the last 180 days the price stood above this option's price,
                    // e.g. 45 days gives 0.25; it stays null without a historic maximum or when
                    // the price is NaN.
                    if (option.RegionId != 0)
                    {
                        // Market statistics are refreshed per option before the history is read;
                        // the buy loop below reads history without refreshing.
                        await business.UpdateMarketStatistics(option.RegionId, typeId).ConfigureAwait(false);
                        var historicMax = business.GetHistoricRegionMaxPrice(option.RegionId, typeId, past180d);
                        var priceRatio = historicMax != null && !double.IsNaN(option.Price) ?
                            (float)business.GetHistoricRegionDaysAbove(option.RegionId, typeId, option.Price, past180d) / 180f
                            : (float?)null;
                        option.PriceRatio = priceRatio;
                        option.HistoricMax = historicMax;
                        // Average volume and price are filled only for sell options whose TypeId
                        // is 0.
                        if (option.TypeId == 0)
                        {
                            var avgVol = business.GetHistoricRegionAvgTradeVolume(option.RegionId, typeId, past180d);
                            var avgPrice = business.GetHistoricRegionAvgTradePrice(option.RegionId, typeId, past180d);
                            option.AvgVol = avgVol;
                            option.AvgPrice = avgPrice;
                        }
                    }
                }
                vm.SellOptions = sellOptions;
                var buyOptions = new List<MarketOrdersModel>();
                if (selectedItem.IsTask)
                {
                    MarketUtil.AddHubPricesSellingToBuyOrders(typeId, CurrentCharacterId, buyOptions, unitCost);
                    var userBuyOrders = business.GetUserOrdersForType(typeId, OrderType.Buy);
                    MarketUtil.SetBuyOrderProfits(userBuyOrders, unitCost);
                    buyOptions.AddRange(userBuyOrders);
                }
                else
                {
                    MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, buyOptions, unitCost);
                    var stationOrders = business.GetUserOrdersForType(typeId, OrderType.Buy);
                    MarketUtil.SetBuyOrderProfits(stationOrders, unitCost);
                    buyOptions.AddRange(stationOrders);
                }
                foreach (var option in buyOptions)
                {
                    if (option.RegionId != 0)
                    {
                        // For buy options the ratio counts days below the price, and the historic
                        // minimum is stored in HistoricMax.
                        var historicMin = business.GetHistoricRegionMinPrice(option.RegionId, typeId, past180d);
                        var priceRatio = historicMin != null && !double.IsNaN(option.Price) ?
                            (float)business.GetHistoricRegionDaysBelow(option.RegionId, typeId, option.Price, past180d) / 180f
                            : (float?)null;
                        option.PriceRatio = priceRatio;
                        option.HistoricMax = historicMin;
                        // Here averages are filled when TypeId is 0 or 1.
                        if (option.TypeId <= 1)
                        {
                            var avgVol = business.GetHistoricRegionAvgTradeVolume(option.RegionId, typeId, past180d);
                            var avgPrice = business.GetHistoricRegionAvgTradePrice(option.RegionId, typeId, past180d);
                            option.AvgVol = avgVol;
                            option.AvgPrice = avgPrice;
                        }
                    }
                }
                vm.BuyOptions = buyOptions;
                // Puts back the message that was shown before loading.
                vm.PriceOptionsMsg = sellOptionsMsgOld;
            }
        }

        /// <summary>
        /// Merges one project's total-material nodes into warehouseNodes, keyed by type id, and
        /// returns every node in the dictionary, including those added for earlier projects when
        /// the caller shares it. A null totals node returns null and changes nothing.
        /// </summary>
        private async Task<List<WarehouseTreeNode>?> BuildWarehouseList(ProdLedgerTreeNode? totalMaterialsNode, Dictionary<int, WarehouseTreeNode> warehouseNodes)
        {
            if (totalMaterialsNode == null) { return null; }
            foreach (var matNode in totalMaterialsNode.Children.ToArray())
            {
                if (matNode.IsBlueprint && matNode.Status == ProductionItemStatus.BlockedByPrecursor) { continue; } // Don't need to show BPs that are not ready
                // NotApplicable materials are left out.
                if (matNode.Status != ProductionItemStatus.NotApplicable)
                {
                    // The first sighting of a type creates a root node from the warehouse tree,
                    // labelled with the material name and with Need reset to 0.
                    if (!warehouseNodes.TryGetValue(matNode.TypeId, out WarehouseTreeNode? warehouseNode))
                    {
                        warehouseNode = await _warehouse.GetWarehouseTree(matNode.TypeId).ConfigureAwait(false);
                        warehouseNode.Location = matNode.Name;
                        warehouseNode.IsRoot = true;
                        warehouseNode.Need = 0;
                        // Blueprints show BaseLong as their quantity. Copies with finite runs get
                        // " Runs" appended and collect needed runs below; an original needs
                        // exactly 1.
                        if (matNode.IsBlueprint)
                        {
                            warehouseNode.Quantity = matNode.BaseLong.GetValueOrDefault();
                            if (matNode.Runs != double.PositiveInfinity) { warehouseNode.Location += " Runs"; }
                            else { warehouseNode.Need = 1; } // 0 if has, 1 if not
                        }
                        warehouseNodes.Add(matNode.TypeId, warehouseNode);
                    }

                    if (matNode.IsBlueprint)
                    {
                        // Runs from every project needing the copy are added up; 10 and 5 runs
                        // give Need 15.
                        if (matNode.Runs != double.PositiveInfinity) { warehouseNode.Need += (int)matNode.Runs!.Value; }
                    }
                    else if (matNode.Status == ProductionItemStatus.BlockedByPrecursor)
                    {
                        // For BlockedByPrecursor materials in tasks, only need the amount on top of the BP
                        var bpQty = matNode.DependencyTask!.OutputQuantity;
                        // Example: 500 needed with a precursor task yielding 300 sets Need to 200;
                        // a yield of 500 or more leaves Need as it was. This assigns rather than
                        // adds, so it replaces any need collected for that type from earlier
                        // projects.
                        var newNeed = matNode.Quantity - bpQty; // How much more than the Bp output is needed
                        if (!(newNeed <= 0)) { warehouseNode.Need = newNeed; } // Only a need if more than the expected BP yield is required
                    }
                    else { warehouseNode.Need += matNode.Quantity; }
                }
            }
            return [.. warehouseNodes.Values];
        }


        /// <summary>
        /// Rebuilds the combined shopping list and warehouse list for the checked projects, or for
        /// all active projects when none is checked. It needs ActiveProjects, which is why
        /// LoadLedger starts it only after assigning them.
        /// </summary>
        internal async Task UpdateShoppingListAndWarehouse()
        {
            await Task.Delay(1).ConfigureAwait(false);
            ViewModel.ShoppingListsMsg = "loading...";
            ViewModel.ShoppingListRoot = null;
            ViewModel.WarehouseMessage = "loading...";
            ViewModel.WarehouseRoots = null;
            var activeProjects = ViewModel.ActiveProjects;
            // Checked ids with no matching active node are skipped, so the project count in the
            // total's name counts only projects that were found.
            if (ViewModel.Checked.Count > 0)
            {
                activeProjects = [];
                var checkedProjectIds = ViewModel.Checked.ToArray();
                foreach (var projectId in checkedProjectIds) // Replacement project nodes
                {
                    var node = ViewModel.ActiveProjects!.Find(x => x.Id == projectId);
                    if (node != null) { activeProjects.Add(node); }
                }
            }

            // Shopping list
            Dictionary<int, ShoppingItem> shoppingList = [];
            // All projects feed one dictionary, so a material needed by several projects becomes
            // one line with the summed quantity.
            foreach (var projectNode in activeProjects!) { CollectShoppingListMaterials(projectNode, shoppingList); }

            ShoppingItem total = CalculateShoppingTotal(shoppingList);
            total.Name += $" ({activeProjects.Count} projects)";
            // An empty list leaves the root null so the view shows the empty message instead.
            ViewModel.ShoppingListRoot = !total.HasChildren ? null : [total];
            ViewModel.ShoppingListsMsg = "no shopping list items found";

            // Warehouse list
            Dictionary<int, WarehouseTreeNode> warehouseNodes = [];
            // Projects share warehouseNodes, so needs for the same type accumulate across
            // projects.
            foreach (var projectNode in activeProjects!)
            {
                var totalMaterialsNode = projectNode.TotalMaterials;
                await BuildWarehouseList(totalMaterialsNode, warehouseNodes).ConfigureAwait(false);
            }
            ViewModel.WarehouseRoots = [.. warehouseNodes.Values];
            ViewModel.WarehouseMessage = "warehouse is empty";


        }

        /// <summary>
        /// Single-project variant used when no projects are checked; the project name is appended
        /// to the total's name.
        /// </summary>
        private ShoppingItem BuildShoppingList(ProdLedgerTreeNode projectNode, string projectName)
        {
            Dictionary<int, ShoppingItem> shoppingList = [];
            CollectShoppingListMaterials(projectNode, shoppingList);
            ShoppingItem total = CalculateShoppingTotal(shoppingList);
            total.Name = total.Name + " (" + projectName + ")"; // List only has 1 project, just add it's name
            return total;
        }

        /// <summary>
        /// Adds a project's total materials to the shopping dictionary. Skipped: TypeId 0, zero
        /// quantities, and blueprints unless AddBlueprints is on and the project's BuyNode lists
        /// that type. parentHasEnough marks a new item's whole quantity as NotNeededQuantity.
        /// </summary>
        private void CollectShoppingListMaterials(ProdLedgerTreeNode projectNode, Dictionary<int, ShoppingItem> shoppingList, bool parentHasEnough = false)
        {
            foreach (ProdLedgerTreeNode materialNode in projectNode.TotalMaterials.Children)
            {
                if (materialNode.TypeId == 0) { continue; }
                if (materialNode.IsBlueprint && (!ViewModel.AddBlueprints || !projectNode.BuyNode.Children.Exists(x => x.TypeId == materialNode.TypeId))) { continue; }
                if (materialNode.Quantity == 0) { continue; }

                // Materials the project itself builds or reacts only need buying for the part its
                // unfinished jobs will not make.
                if (materialNode.Activity == "Build" || materialNode.Activity == "React")
                {
                    // Sums OutputQuantity of unfinished jobs producing this type. Example: 1000
                    // needed and 600 coming gives 400 to buy; 1000 or more coming adds nothing.
                    var producedQty = _projects[projectNode.Id].Jobs.Values
                        .Where(x => x.OutputTypeId == materialNode.TypeId && x.Status != ProductionItemStatus.Completed)
                        .Sum(x => x.OutputQuantity);
                    var needed = (long)materialNode.Quantity!.Value - producedQty;
                    if (needed > 0)
                    {
                        if (!shoppingList.TryGetValue(materialNode.TypeId, out ShoppingItem? shoppingItem))
                        {
                            shoppingItem = new ShoppingItem
                            {
                                TypeId = materialNode.TypeId,
                                Name = materialNode.Name,
                                UnitPrice = GetProcurementPrice(materialNode.TypeId),
                                UnitSize = (float?)(materialNode.Volume / (double?)materialNode.Quantity)
                            };
                            shoppingList.Add(materialNode.TypeId, shoppingItem);
                        }
                        shoppingItem.Quantity += needed;
                    }
                }
                else
                {
                    if (materialNode.IsBlueprint && materialNode.Name.Contains("BPC")) { continue; } // BPCs are never procured

                    // Other materials are bought in full: the first sighting creates the line with
                    // the procurement price and a unit size of volume divided by quantity, later
                    // sightings only add quantity.
                    if (!shoppingList.TryGetValue(materialNode.TypeId, out ShoppingItem? shoppingItem))
                    {
                        shoppingItem = new ShoppingItem
                        {
                            TypeId = materialNode.TypeId,
                            Name = materialNode.Name,
                            UnitPrice = GetProcurementPrice(materialNode.TypeId),
                            UnitSize = (float?)(materialNode.Volume / (double?)materialNode.Quantity),
                            Quantity = materialNode.Quantity.GetValueOrDefault(),
                            NotNeededQuantity = parentHasEnough ? materialNode.Quantity.GetValueOrDefault() : 0,
                            IsBlueprint = materialNode.IsBlueprint,
                            IsReaction = materialNode.IsReaction,
                            IsRelic = materialNode.IsRelic,
                        };
                        if (materialNode.IsBlueprint) // Estimate minimum copy price for blueprint originals
                        {
                            shoppingItem.IsBlueprint = true;
                            // The price becomes the larger of the procurement price and the lowest
                            // regional price of the last 180 days, with a missing value taken as
                            // 0.
                            var minCopyPrice = AppState.Get.Business.GetHistoricRegionMinPrice(10000002/*The Forge*/, materialNode.TypeId, DateTime.UtcNow.AddDays(-180));
                            shoppingItem.UnitPrice = Math.Max(shoppingItem.UnitPrice ?? 0, minCopyPrice ?? 0); // Min copying price for BPO
                            // Relic and reaction names keep only the text before " (".
                            if (shoppingItem.IsRelic || shoppingItem.IsReaction)
                            {
                                // Shorten relic name to just the relic name when adding to shopping list
                                shoppingItem.Name = shoppingItem.Name.Trim().Split(" (")[0];
                            }
                            else
                            {
                                // Example: "Widget BPO" becomes "Widget Blueprint".
                                shoppingItem.Name = shoppingItem.Name.Trim().Split("BPO")[0] + "Blueprint"; // Shopping list is procuring Blueprints, so rename to 'Blueprint'
                            }
                        }
                        shoppingList.Add(materialNode.TypeId, shoppingItem);
                    }
                    else
                    {
                        // Only Quantity accumulates on an existing line; its NotNeededQuantity
                        // stays as first set.
                        shoppingItem.Quantity += materialNode.Quantity.GetValueOrDefault();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the signed procurement value from the view model, while hub prices are preloaded
        /// with its absolute value.
        /// </summary>
        private double? GetProcurementPrice(int typeId)
        {
            return _priceCache.GetProcurementPrice(typeId, ViewModel.Procurement, CurrentCharacterId);
        }

        /// <summary>
        /// Turns collected items into a total row with the items as children, filling each item's
        /// have, buy, cost and volume. It removes items with zero or negative quantity from the
        /// passed dictionary itself. An empty dictionary returns a childless row named "Total".
        /// </summary>
        private ShoppingItem CalculateShoppingTotal(Dictionary<int, ShoppingItem> materialsList)
        {
            ShoppingItem total = new() { Name = "Total", IconIndex = -1 };
            if (materialsList.Count > 0)
            {
                double qtySum = 0;
                double valueSum = 0;
                double buySum = 0;
                double costSum = 0;
                double totalVolumeSum = 0;
                double buyVolumeSum = 0;
                foreach (var item in materialsList.Values.ToArray())
                {
                    if (item.Quantity <= 0) { materialsList.Remove(item.TypeId); continue; }
                    // ToPositiveInfinity with 0 digits rounds any fraction up: 2.1 becomes 3.
                    item.Quantity = Math.Round(item.Quantity, 0, MidpointRounding.ToPositiveInfinity);
                    item.NotNeededQuantity = Math.Round(item.NotNeededQuantity, 0, MidpointRounding.ToPositiveInfinity);
                    long have = 0;
                    // Materials count warehouse stock; blueprints count owned blueprints of the
                    // type with Runs -1.
                    if (!item.IsBlueprint) { item.Have = have = _warehouse.GetWarehouseLevel(item.TypeId, true); }
                    else { item.Have = have = _ownedBlueprints.Values.Count(x => x.TypeId == item.TypeId && x.Runs == -1); }
                    // Example: Quantity 100, Have 30 and NotNeededQuantity 0 give Buy 70 and Cost
                    // 70 times UnitPrice; a null UnitPrice gives a null Cost, which adds 0 to the
                    // sum.
                    item.Buy = Math.Max(item.Quantity - have - item.NotNeededQuantity, 0);
                    item.Cost = item.Buy * item.UnitPrice;
                    item.TotalVolume = item.UnitSize * item.Quantity;
                    item.BuyVolume = item.UnitSize * item.Buy;
                    qtySum += item.Quantity;
                    valueSum += item.Value ?? 0;
                    buySum += item.Buy;
                    costSum += item.Cost ?? 0;
                    totalVolumeSum += item.TotalVolume ?? 0;
                    buyVolumeSum += item.BuyVolume ?? 0;
                }
                // The unit price is the summed Value over the summed quantity; if every item was
                // removed above, qtySum is 0, UnitPrice is NaN and the children list is empty.
                total = new ShoppingItem
                {
                    IconIndex = -1,
                    Name = " Total",
                    Quantity = qtySum,
                    UnitPrice = valueSum / qtySum,
                    TotalVolume = totalVolumeSum,
                    Buy = buySum,
                    Cost = costSum,
                    BuyVolume = buyVolumeSum,
                    Children = [.. materialsList.Values]
                };
            }
            return total;
        }

        /// <summary>
        /// Returns the active project node whose tree contains selectedItem, or null;
        /// ActiveProjects must be set.
        /// </summary>
        private ProdLedgerTreeNode? FindProject(ProdLedgerTreeNode selectedItem)
        {
            foreach (var project in ViewModel.ActiveProjects!)
            {
                if (IsNodeInProject(project, selectedItem)) return project;
            }
            return null;
        }

        private static bool IsNodeInProject(ProdLedgerTreeNode parent, ProdLedgerTreeNode selectedItem)
        {
            // Depth-first search comparing node references, so a node from an earlier load is not
            // found in the current trees.
            if (parent == selectedItem) { return true; }
            if (!parent.HasChildren) { return false; }
            foreach (var child in parent.Children)
            {
                if (IsNodeInProject(child, selectedItem)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Applies a procurement market change. With no projects checked, only the selected
        /// project's shopping list is rebuilt and the warehouse list is untouched; with checks, the
        /// combined shopping and warehouse lists are rebuilt.
        /// </summary>
        internal async Task ProcurementPriceChanged()
        {
            await Task.Delay(1).ConfigureAwait(false);
            await _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Procurement)).ConfigureAwait(false);
            if (ViewModel.Checked.Count == 0)
            {
                // Shopping list
                if (_currentProject != null)
                {
                    // Node names have the form "Name [created] (n tasks)" as RenameProject writes
                    // them, so the text before "[" is the project name: "Alpha [created] (3
                    // tasks)" gives "Alpha".
                    var projectName = _currentProject.Name.Split('[')[0].Trim();
                    var shoppingList = BuildShoppingList(_currentProject, projectName);
                    ViewModel.ShoppingListRoot = [shoppingList];
                    // The message is chosen by whether the rebuilt list has children.
                    ViewModel.ShoppingListsMsg = shoppingList?.Children?.Count > 0
                        ? "select a project to view shopping list"
                        : "shopping list empty, you have all the needed materials";
                }
            }
            else { await UpdateShoppingListAndWarehouse().ConfigureAwait(false); }
        }

        /// <summary>
        /// Applies one status edit, then recalculates every active project, since a change in one
        /// project alters shared demand and so the statuses of others. Returns the nodes the view
        /// should redraw.
        /// </summary>
        internal async Task<List<ProdLedgerTreeNode>> TaskStatusChanged(ProdLedgerTreeNode input, ProductionItemStatus newVal)
        {
            await Task.Delay(1).ConfigureAwait(false);
            // Change all affected nodes
            var nodesToRefresh = TaskStatusChangedInternal(input, newVal);

            AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            // Recalculates from _projects without reading the database again, using the cached
            // blueprints and the current warehouse.
            CalculateProjects([.. _projects.Values]);
            UpdateProjectNodes();
            var projectNode = FindProject(input);
            await ProcurementPriceChanged().ConfigureAwait(false);
            // With no checked projects the warehouse list is rebuilt for the edited project alone;
            // with checks, ProcurementPriceChanged above has already rebuilt it.
            if (ViewModel.Checked.Count == 0)
            {
                // Warehouse list
                var totalMaterialsNode = projectNode!.TotalMaterials;
                var wl = await BuildWarehouseList(totalMaterialsNode, []).ConfigureAwait(false);
                ViewModel.WarehouseRoots = wl;
            }

            return nodesToRefresh;
        }

        /// <summary>
        /// Writes the new status to the database and the in-memory jobs. A job node updates that
        /// job, a task node updates each of its child jobs, and any other node changes nothing and
        /// returns an empty list. The refresh list is the project node plus every task node and job
        /// node under its Tasks branch.
        /// </summary>
        private List<ProdLedgerTreeNode> TaskStatusChangedInternal(ProdLedgerTreeNode input, ProductionItemStatus newVal)
        {
            var changedNode = input;
            var projectNode = FindProject(input);
            var project = _projects[projectNode!.Id];
            if (input.IsJob)
            {
                changedNode = projectNode.Children.Find(x => x.Name.StartsWith("Tasks"))!.Children.Find(x => x.Children.Contains(input))!;
                AppState.Get.DB.SetProductionTaskStatus(projectNode.Id, input.Id, newVal);
                project.Jobs[input.Id].Status = newVal;
            }
            else if (input.IsTask)
            {
                foreach (var job in changedNode.Children)
                {
                    // Status is stored per job; the task's own status is derived again by
                    // UpdateProjectItemStatus.
                    AppState.Get.DB.SetProductionTaskStatus(projectNode.Id, job.Id, newVal);
                    project.Jobs[job.Id].Status = newVal;
                }
            }
            else
            {
                return [];
            }
            List<ProdLedgerTreeNode> nodesToRefresh = [projectNode];
            foreach (var task in projectNode.Children.Find(x => x.Name.StartsWith("Tasks"))!.Children)
            {
                nodesToRefresh.Add(task);
                nodesToRefresh.AddRange(task.Children);
            }
            return nodesToRefresh;
        }

        /// <summary>
        /// Bulk version: applies every edit first and recalculates once, then updates completion
        /// dates for each touched project.
        /// </summary>
        internal async Task<List<ProdLedgerTreeNode>> TaskStatusChanged(IEnumerable<ProdLedgerTreeNode> nodes, ProductionItemStatus newStatus)
        {
            await Task.Delay(1).ConfigureAwait(false);
            HashSet<ProdLedgerTreeNode> projectNodes = [];
            IEnumerable<ProdLedgerTreeNode> nodesToRefresh = [];
            foreach (var selectedItem in nodes)
            {
                // Change all affected nodes
                var tmp = TaskStatusChangedInternal(selectedItem, newStatus);
                // Union drops nodes already listed by an earlier edit in the same project.
                nodesToRefresh = nodesToRefresh.Union(tmp);
                projectNodes.Add(FindProject(selectedItem)!);
            }
            AppState.Get.Events.RaiseProductionLedgerChangedEvent();
            CalculateProjects([.. _projects.Values]);
            UpdateProjectNodes();
            // Toggle Completed ON/OFF
            foreach (var changedProject in projectNodes)
            {
                var project = _projects[changedProject.Id];
                if (project.CompletedOn == null) // Mark complete
                {
                    // A project whose progress is exactly 1 gets a completion date, and one with a
                    // date whose progress fell below 1 loses it. The project stays in the active
                    // list until the next LoadLedger.
                    if (changedProject.ProjectProgress == 1f)
                    {
                        project.CompletedOn = DateTime.UtcNow;
                        AppState.Get.DB.SetProductionProjectCompletionDate(changedProject.Id, project.CompletedOn);
                    }
                }
                else // Mark uncomplete
                {
                    if (changedProject.ProjectProgress != 1f)
                    {
                        project.CompletedOn = null;
                        AppState.Get.DB.SetProductionProjectCompletionDate(changedProject.Id, null);
                    }
                }
            }
            // When no project is checked and the edits touched more than one project, the
            // warehouse list stays empty after this method.
            ViewModel.WarehouseRoots = null; //Clear out existing warehouse tree to refresh
            await ProcurementPriceChanged().ConfigureAwait(false); // Update shopping list or warehouse accoridng to currently selected projects
            if (ViewModel.Checked.Count == 0 && projectNodes.Count == 1)
            {
                // Warehouse list - single project selected only
                var totalMaterialsNode = projectNodes.First().TotalMaterials;
                var wl = await BuildWarehouseList(totalMaterialsNode, []).ConfigureAwait(false);
                ViewModel.WarehouseRoots = wl;
            }

            return [.. nodesToRefresh];
        }

        /// <summary>
        /// Applies a scope selection: resolves it as the constructor does and rebuilds only when
        /// the owner id or scope type differs. Example: Current Character resolving to a new
        /// character id after a switch counts as a change; picking the same group again does not,
        /// and nothing reloads.
        /// </summary>
        internal async Task WarehouseScopeChanged()
        {

            var id = ViewModel.WarehouseScope switch { -1 => 0, -2 => CurrentCharacterId, -3 => CurrentCorporationId, _ => ViewModel.WarehouseScope };
            var type = ViewModel.WarehouseScope < 1000000
                ? ViewModel.WarehouseScope switch 
                {
                    -1 => ScopeTypeEnum.Character, 
                    -2 => ScopeTypeEnum.Character, 
                    -3 => ScopeTypeEnum.Character, 
                    _ => ScopeTypeEnum.Group 
                }
                : ScopeTypeEnum.Scope;

            if (_warehouse.ScopeType != type || _warehouse.ScopeId != id)
            {
                _warehouse = new IndustryWarehouse(id, type);
                UpdateWarehouseExpires();
                _ownedBlueprints = null;
                await LoadLedger().ConfigureAwait(false);
                // Re-runs the market panel for the remembered selection after the reload.
                await ItemSelected(_selectedItem).ConfigureAwait(false);
            }
        }

        private void UpdateWarehouseExpires()
        {
            try
            {
                var vm = ViewModel;
                // Shows how fresh the scope's asset data is: None uses DateTime.MaxValue,
                // character and corporation read their last asset sync record, groups and scopes
                // ask for the expiry across all member ids. Errors such as a missing group are
                // logged and leave the old value.
                vm.WarehouseExpires = ViewModel.WarehouseScope switch
                {
                    -1 => DateTime.MaxValue,
                    -2 => AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Assets, CurrentCharacterId).Expires,
                    -3 => AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Assets, CurrentCorporationId).Expires,
                    _ => AppState.Get.Business.GetAssetsExpires(ViewModel.WarehouseScope < 1000000
                        ? [.. _groups[ViewModel.WarehouseScope].Members.Keys]
                        : [.. _groups[_scopes[ViewModel.WarehouseScope].GroupId].Members.Keys]),
                };
            }
            catch (Exception ex) { AppState.Get.Logger.Error("Error fetching warehouse age", ex, new { ScopeType = ViewModel.WarehouseScope }); }
        }


        // Context Menu Actions

        internal Task OpenMarket(ProdLedgerTreeNode node)
        {
            // Only positive type ids open the in-game market; otherwise a completed task is
            // returned.
            if (node != null && node.TypeId > 0)
            {
                return AppState.Get.Business.OpenInGameMarket(node.TypeId, CurrentUserCharacter);
            }
            return Task.CompletedTask;
        }

        internal bool RenameProject(ProdLedgerTreeNode node)
        {
            // The dialog is placed centred horizontally on the cursor and 10 pixels below it.
            var loc = System.Windows.Forms.Cursor.Position;
            // Returns false without a dialog when the node is not an active project.
            if (!_projects.TryGetValue(node!.Id, out var project)) { return false; }
            using var setNameDialog = new SetNameDialog();
            loc.Offset(-setNameDialog.Width / 2, 10);
            setNameDialog.Location = loc;
            setNameDialog.ProjectName = project.Name;
            setNameDialog.Text = "Rename your Project";
            if (setNameDialog.ShowDialog(AppState.Get.App.AppMainForm) != DialogResult.OK) { return false; }
            project.Name = setNameDialog.ProjectName;
            // Rebuilds the node label in the "Name [created] (n tasks)" form that
            // ProcurementPriceChanged strips back to the name; the name is saved through Business
            // only after the user confirms.
            node.Name = $"{project.Name} [{project.Created:yyyy.MM.dd HH:mm}] ({project.Tasks.Count} tasks)";
            AppState.Get.Business.UpdateProductionProjectName(node.Id, project.Name);
            return true;
        }
    }
}
