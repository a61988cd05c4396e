/*
 * Loads warehouse asset scopes from the database into a `WarehouseScopesViewModel` and reacts to
 * two of its events. When a scope is selected, it lists that scope's assigned locations. When a
 * group is selected, it builds a region → system → location tree of the group's stations and
 * structures that are not yet in the scope. Setting `SelectedScope` or `SelectedGroup` on the view
 * model raises those events synchronously, so the handlers chain: selecting a scope sets the
 * group, and that rebuilds the tree. `_scopes` is filled by `RefreshScopesView` and later used by
 * the create, rename, add and remove actions, which therefore need a finished refresh first.
 * Missing icons are fetched by background tasks that drain concurrent queues.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.Utils;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class WarehouseScopesPresenter
    {
        /// <summary>
        /// Subscribes before the first refresh so that the `SelectedGroup = -1` set by the refresh
        /// already reaches the group handler.
        /// </summary>
        public WarehouseScopesPresenter()
        {
            ScopesViewModel.SelectedScopeChanged += ScopesViewModel_SelectedScopeChanged;
            ScopesViewModel.ScopeGroupChanged += ScopesViewModel_ScopeGroupChanged;
            // Not awaited, so the constructor returns before `_scopes` and `ScopeList` are loaded.
            RefreshScopesView().FireAndForget();
        }

        internal WarehouseScopesViewModel ScopesViewModel { get; set; } = new();

        /// <summary>
        /// Scopes keyed by `ScopeId`; the list shown in the view is always rebuilt from this
        /// dictionary's values.
        /// </summary>
        private Dictionary<int, AssetScopeModel>? _scopes;

        public async Task RefreshScopesView()
        {
            // Awaiting a real one-millisecond delay with `ConfigureAwait(false)` makes the
            // database read below run on a thread-pool thread rather than the caller's.
            await Task.Delay(1).ConfigureAwait(false);
            _scopes = AppState.Get.DB.GetAssetScopes();
            // If the database returns null, `ScopeList` becomes null, and `NewScope` would then
            // throw on its `Count`.
            ScopesViewModel.ScopeList = _scopes?.Values.ToList();
            ScopesViewModel.GroupList = null;
            // The view model's `_selectedGroup` starts at 0, so the first refresh changes it and
            // raises `ScopeGroupChanged`; the handler returns at once unless a scope is selected.
            ScopesViewModel.SelectedGroup = -1;
        }

        private void ScopesViewModel_SelectedScopeChanged(AssetScopeModel? scope)
        {
            // A null scope resets the titles, messages and both lists to the "nothing selected"
            // state; the group list becomes empty rather than null.
            if (scope == null)
            {
                ScopesViewModel.ScopeTitle = "(no scope selected)";
                ScopesViewModel.GroupList = new List<Shared.OptionItem>();
                ScopesViewModel.SelectedGroup = -1;
                ScopesViewModel.BrowserListMessage = "empty";
                ScopesViewModel.Unselected = null;
                ScopesViewModel.LocationsListMessage = "no scope selected";
                ScopesViewModel.ScopeLocations = null;
                return;
            }
            ScopesViewModel.ScopeTitle = scope.Name;
            ScopesViewModel.BrowserListMessage = "loading...";
            ScopesViewModel.Unselected = null;
            ScopesViewModel.LocationsListMessage = "loading...";
            ScopesViewModel.ScopeLocations = null;

            // Each assigned location becomes a root node built by the four-argument constructor,
            // so it starts with an empty child list.
            List<ScopeLocationTreeNode> assignedLocs = new();
            foreach (AssetScopeLocationModel assetLoc in scope.Locations.Values)
            {
                assignedLocs.Add(new ScopeLocationTreeNode(assetLoc.ScopeId, assetLoc.LocationId, assetLoc.Name, assetLoc.LocationType)
                {
                    HasIcon = true
                });
            }
            ScopesViewModel.ScopeLocations = assignedLocs;

            Dictionary<int, AccountingGroupModel> groups = AppState.Get.DB.GetAccountingGroups();
            List<Shared.OptionItem> groupList = new();
            foreach (AccountingGroupModel group in groups.Values)
            {
                groupList.Add(new Shared.OptionItem(group.Id, group.Name));
            }
            ScopesViewModel.GroupList = groupList;
            // The setter ignores an unchanged value, so when the new scope's group equals the one
            // already selected (for example both in group 3), the handler is called directly to
            // rebuild the tree for this scope.
            if (ScopesViewModel.SelectedGroup == scope.GroupId)
            {
                ScopesViewModel_ScopeGroupChanged(scope.GroupId);
            }
            else
            {
                ScopesViewModel.SelectedGroup = scope.GroupId;
            }

            // The group handler has no await, so it has already run to completion by this point.
            ScopesViewModel.BrowserListMessage = "no locations found";
            ScopesViewModel.LocationsListMessage = "no locations found";
        }

        /// <summary>
        /// Although declared `async void`, the body contains no await and so runs synchronously
        /// inside the `SelectedGroup` setter or the direct call above.
        /// </summary>
        private async void ScopesViewModel_ScopeGroupChanged(int groupId)
        {
            WarehouseScopesViewModel VM = ScopesViewModel;
            if (VM.SelectedScope == null)
            {
                return;
            }

            VM.BrowserListMessage = "loading...";
            VM.Unselected = null;

            AssetScopeModel scope = VM.SelectedScope;
            // Only a real change of group is written back, so reselecting the scope's current
            // group performs no database update.
            if (scope.GroupId != groupId)
            {
                scope.GroupId = groupId;
                AppState.Get.DB.UpdateAssetScopeGroup(scope);
            }
            var list = AppState.Get.DB.GetGroupAssetLocations(groupId);
            Dictionary<int, ScopeLocationTreeNode> regions = [];
            Dictionary<int, ScopeLocationTreeNode> systems = [];
            BusinessLogic bl = AppState.Get.Business;
            // `ImageList.IndexOfKey` returns -1 if the key is absent; the "system" image is added
            // in the view model's constructor.
            int systemImageIndex = VM.ImageList.Images.IndexOfKey("system");
            foreach (var item in list)
            {
                // Locations already assigned to the scope are left out, and only stations and
                // structures become leaves, so the tree shows just what can still be added.
                if (!scope.Locations.ContainsKey(item.LocationId))
                {
                    if (item.LocationModelType is LocationModelType.Station or LocationModelType.Structure)
                    {
                        // we are building a tree of the regions, systems & structures
                        if (!systems.TryGetValue(item.SystemId, out ScopeLocationTreeNode? ssnode))
                        {
                            var sm = bl.LookupSystemModel(item.SystemId);

                            ssnode = new(scope.ScopeId, item.SystemId, sm.Name, AssetScopeLocationType.System)
                            {
                                HasIcon = true,
                                IconIndex = systemImageIndex
                            };
                            systems.Add(item.SystemId, ssnode);

                            if (!regions.TryGetValue(sm.RegionId, out ScopeLocationTreeNode? rnode))
                            {
                                // Region nodes reuse `AssetScopeLocationType.System` with the
                                // region id as `LocationId`; the add and remove methods skip them
                                // for that reason.
                                rnode = new ScopeLocationTreeNode(scope.ScopeId, sm.RegionId, sm.RegionName, AssetScopeLocationType.System);
                                regions.Add(sm.RegionId, rnode);
                            }
                            rnode.Children.Add(ssnode);
                        }
                        // The `LocationModel` constructor throws for other model types, but the
                        // check above lets only stations and structures reach it.
                        ScopeLocationTreeNode slnode = new(scope.ScopeId, item)
                        {
                            HasIcon = true
                        };
                        ssnode.Children.Add(slnode);
                    }
                }
            }
            // Only region nodes become roots; systems and locations are reached through their
            // `Children`.
            ScopesViewModel.Unselected = [.. regions.Values];
            VM.BrowserListMessage = "no locations found";
        }

        internal async Task GroupIndustryToggled(AccountingGroupModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            // XOR flips the bit: a set `Industry` flag is cleared and a clear one is set, and the
            // model changes before the database write.
            model.GroupFlags ^= AccountingGroupFlags.Industry;  //toggle the industry flag
            AppState.Get.DB.UpdateAccountingGroupFlags(model);
        }

        internal async Task NewScope()
        {
            // The cursor position is read before any await, so the dialog opens where the user
            // clicked.
            Point p = Cursor.Position;

            // first we add a new scope at the end
            int scopeNumber = ScopesViewModel.ScopeList!.Count + 1;
            // check if we have a name conflict
            bool conflict = false;
            string scopeName;
            do
            {
                conflict = false;
                scopeName = $"My Scope {scopeNumber}";
                foreach (AssetScopeModel scope2 in ScopesViewModel.ScopeList)
                {
                    if (scope2.Name == scopeName)
                    {
                        conflict = true;
                        break;
                    }
                }
                scopeNumber++;
            } while (conflict);

            using (SetNameDialog dialog = new SetNameDialog())
            {
                // Centres the dialog horizontally on the cursor and places it 10 pixels below.
                p.Offset(-dialog.Width / 2, 10);
                dialog.Location = p;
                dialog.ProjectName = scopeName;
                dialog.HelpText = "Give your Warehouse Scope a name";
                dialog.Label = "Scope Name";
                dialog.Text = "Warehouse Scopes";

                if (dialog.ShowDialog(AppState.Get.App.AppMainForm) != DialogResult.OK)
                {
                    return;
                }
                scopeName = dialog.ProjectName;
            }

            await Task.Delay(1).ConfigureAwait(false);

            AssetScopeModel ascm = new()
            {
                Name = scopeName,
                GroupId = 0
            };
            // `ScopeId` is read right after this call as the dictionary key, so the call must
            // assign it; `Dictionary.Add` throws on a duplicate key.
            AppState.Get.DB.CreateAssetScope(ascm, true);

            _scopes!.Add(ascm.ScopeId, ascm);
            // A fresh list is needed because the view model compares lists by reference and would
            // ignore the same instance.
            ScopesViewModel.ScopeList = _scopes.Values.ToList();
            // Raises `SelectedScopeChanged`, which shows the new, empty scope and selects group 0.
            ScopesViewModel.SelectedScope = ascm;
        }

        internal async Task RenameScope()
        {
            Point p = Cursor.Position;

            // Assumes a scope is selected; with none, `scopeModel` is null and the dialog setup
            // throws.
            AssetScopeModel scopeModel = ScopesViewModel.SelectedScope!;

            using (SetNameDialog dialog = new SetNameDialog())
            {
                p.Offset(-dialog.Width / 2, 10);
                dialog.Location = p;
                dialog.ProjectName = scopeModel.Name;
                dialog.HelpText = "Rename your Warehouse Scope";
                dialog.Label = "Scope Name";
                dialog.Text = "Warehouse Scopes";

                if (dialog.ShowDialog(AppState.Get.App.AppMainForm) != DialogResult.OK)
                {
                    return;
                }
                // The name is changed only when the dialog returns OK; on cancel nothing is saved.
                scopeModel.Name = dialog.ProjectName;
            }
            AppState.Get.DB.RenameAssetScope(scopeModel);
            ScopesViewModel.ScopeList = _scopes!.Values.ToList();
            // Setting null and then the same instance makes the setter see two changes, so
            // `SelectedScopeChanged` fires and the new title and lists load; assigning the same
            // object alone would be ignored.
            ScopesViewModel.SelectedScope = null;
            ScopesViewModel.SelectedScope = scopeModel;
        }

        internal Task DeleteScope()
        {
            AssetScopeModel scopeModel = ScopesViewModel.SelectedScope!;
            AppState.Get.DB.DeleteAssetScope(scopeModel.ScopeId);
            // The scope list is reloaded entirely from the database instead of being edited in
            // place.
            return RefreshScopesView();
        }

        /// <summary>
        /// Queue of nodes awaiting an icon, paired with the task that drains it.
        /// </summary>
        private readonly ConcurrentQueue<ScopeLocationTreeNode> _missingIconQueue = new();
        private Task _missingIconsTask = Task.CompletedTask;

        internal void SignalMissingIcon(ScopeLocationTreeNode node)
        {
            // A new drain task starts only when the previous one has finished; otherwise the
            // running loop picks up this node before the queue empties.
            _missingIconQueue.Enqueue(node);
            if (_missingIconsTask.IsCompleted)
            {
                _missingIconsTask = Task.Run(FetchMissingIcons);
            }
        }

        /// <summary>
        /// A second queue and task for the other list's nodes, so each node is refreshed through
        /// its own view-model event.
        /// </summary>
        private readonly ConcurrentQueue<ScopeLocationTreeNode> _missingLocIconQueue = new();
        private Task _missingLocIconsTask = Task.CompletedTask;

        internal void SignalMissingLocIcon(ScopeLocationTreeNode node)
        {
            _missingLocIconQueue.Enqueue(node);
            if (_missingLocIconsTask.IsCompleted)
            {
                _missingLocIconsTask = Task.Run(FetchMissingLocIcons);
            }
        }

        /// <summary>
        /// Any node type other than station or structure throws, which ends this task with the
        /// remaining nodes left queued for the next signal.
        /// </summary>
        private async Task FetchMissingIcons()
        {
            WarehouseScopesViewModel VM = ScopesViewModel;
            while (_missingIconQueue.TryDequeue(out ScopeLocationTreeNode? node))
            {
                int? locTypeId = node.LocationType switch
                {
                    AssetScopeLocationType.Station => AppState.Get.DB.GetStation((int)node.LocationId)?.TypeId,
                    AssetScopeLocationType.Structure => AppState.Get.DB.GetStructure(node.LocationId)?.TypeId,
                    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(node.LocationType),
                };
                // Nothing changes for a location whose type id is unknown or whose icon download
                // fails.
                if (locTypeId != null)
                {
                    if (await AppState.Get.Business.DownloadMissingAssetIcon((int)locTypeId).ConfigureAwait(false))
                    {
                        // The icon key is the type id as text. The refresh event is raised on this
                        // background thread.
                        node.IconKey = locTypeId.ToString();
                        node.HasIcon = true;
                        VM.RefreshOptionLocationNode(node);
                    }
                }
            }
        }

        /// <summary>
        /// Same loop as `FetchMissingIcons`, but it reports through `RefreshLocationNode`.
        /// </summary>
        private async Task FetchMissingLocIcons()
        {
            WarehouseScopesViewModel VM = ScopesViewModel;
            while (_missingLocIconQueue.TryDequeue(out ScopeLocationTreeNode? node))
            {
                int? locTypeId = node.LocationType switch
                {
                    AssetScopeLocationType.Station => AppState.Get.DB.GetStation((int)node.LocationId)?.TypeId,
                    AssetScopeLocationType.Structure => AppState.Get.DB.GetStructure(node.LocationId)?.TypeId,
                    _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(node.LocationType),
                };
                if (locTypeId != null)
                {
                    if (await AppState.Get.Business.DownloadMissingAssetIcon((int)locTypeId).ConfigureAwait(false))
                    {
                        node.IconKey = locTypeId.ToString();
                        node.HasIcon = true;
                        VM.RefreshLocationNode(node);
                    }
                }
            }
        }

        internal async Task ScopeIndustryToggled(AssetScopeModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            model.ScopeFlags ^= AssetScopeFlags.Industry;  //toggle the industry flag
            AppState.Get.DB.UpdateAssetScopeFlags(model);
        }

        internal async Task AddScopeLocations(System.Collections.IList sourceModels)
        {
            await Task.Delay(1).ConfigureAwait(false);
            if (sourceModels == null || sourceModels.Count == 0)
            {
                return;
            }

            // All selected nodes are taken to belong to the scope of the first one.
            ScopeLocationTreeNode startingOne = (sourceModels[0] as ScopeLocationTreeNode)!;
            if (_scopes!.TryGetValue(startingOne.ScopeId, out AssetScopeModel? scopeM))
            {
                foreach (ScopeLocationTreeNode loc in sourceModels)
                {
                    // Region and system nodes both carry the `System` type, so only station and
                    // structure leaves are moved.
                    if (loc.LocationType != AssetScopeLocationType.System)
                    {
                        AssetScopeLocationModel asclm = new()
                        {
                            LocationId = loc.LocationId,
                            LocationType = loc.LocationType,
                            ScopeId = loc.ScopeId,
                            Name = loc.Name
                        };
                        // The model and the tree are updated only when the database add succeeds.
                        if (AppState.Get.DB.AddAssetScopeLocation(scopeM.ScopeId, asclm))
                        {
                            // now we update the tree...
                            // add the item to the model
                            scopeM.Locations.Add(asclm.LocationId, asclm);
                            // get region id and system id from the location id
                            int systemId = AppState.Get.Business.LookupSystemForLocation(asclm.LocationId);
                            var sysModel = AppState.Get.Business.LookupSystemModel(systemId);
                            // find region node in unselected nodes
                            // find system node in region node
                            // remove item from system node
                            ScopesViewModel.Unselected!.Find(x => x.LocationId == sysModel.RegionId)!
                                .Children.Find(x => x.LocationId == systemId)!
                                .Children.Remove(loc);

                            // add item to the scope locations
                            ScopesViewModel.ScopeLocations!.Add(loc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves scope locations back into the unassigned tree, removing each from the database
        /// first.
        /// </summary>
        internal async Task RemoveScopeLocations(System.Collections.IList sourceModels)
        {
            await Task.Delay(1).ConfigureAwait(false);
            if (sourceModels == null || sourceModels.Count == 0)
            {
                return;
            }

            ScopeLocationTreeNode startingOne = (sourceModels[0] as ScopeLocationTreeNode)!;
            if (_scopes!.TryGetValue(startingOne.ScopeId, out AssetScopeModel? scopeM))
            {
                foreach (ScopeLocationTreeNode loc in sourceModels)
                {
                    if (loc.LocationType != AssetScopeLocationType.System)
                    {
                        if (AppState.Get.DB.RemoveAssetScopeLocation(scopeM.ScopeId, loc.LocationId))
                        {
                            // update the model
                            scopeM.Locations.Remove(loc.LocationId);

                            // now we update the tree...
                            // get region id and system id from the location id
                            int systemId = AppState.Get.Business.LookupSystemForLocation(loc.LocationId);
                            var sysModel = AppState.Get.Business.LookupSystemModel(systemId);
                            // validate if the source is in Unselected
                            ScopeLocationTreeNode? regionNode = ScopesViewModel.Unselected!.Find(x => x.LocationId == sysModel.RegionId);
                            // The region node may be missing, for example when every location of
                            // that region was assigned at the time the tree was built.
                            if (regionNode == null)
                            {
                                // add a fake region node 
                                regionNode = new ScopeLocationTreeNode(scopeM.ScopeId, sysModel.RegionId, sysModel.RegionName, AssetScopeLocationType.System);
                                ScopesViewModel.Unselected!.Add(regionNode);
                            }
                            // find system node in Unselected/region node
                            ScopeLocationTreeNode? systemNode = regionNode.Children.Find(x => x.LocationId == systemId);
                            // Likewise, a system with no unassigned locations had no node, so one
                            // is created before the location is put back under it.
                            if (systemNode == null)
                            {
                                systemNode = new ScopeLocationTreeNode(scopeM.ScopeId, systemId, sysModel.Name, AssetScopeLocationType.System);
                                regionNode.Children.Add(systemNode);
                            }

                            // remove item from group members
                            ScopesViewModel.ScopeLocations!.Remove(loc);

                            // add item to the source system node in Unselected
                            systemNode.Children.Add(loc);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// One node type serves regions, systems, stations and structures. Region and system nodes are
    /// both typed `System` and differ only by their place in the tree and the kind of id in
    /// `LocationId`.
    /// </summary>
    [SuppressMessage("Design", "CA1034:Nested types should not be visible", Justification = "Major risk in changing.")]
    public sealed class ScopeLocationTreeNode : MyTreeNode<ScopeLocationTreeNode>
    {
        /// <summary>
        /// Builds a root node with an empty child list; it is used for regions, systems and
        /// assigned locations.
        /// </summary>
        public ScopeLocationTreeNode(int scopeId, long locationId, string name, AssetScopeLocationType type)
        {
            ScopeId = scopeId;
            LocationId = locationId;
            Name = name;
            LocationType = type;
            Children = new();
            HasChildren = true;
            IsRoot = true;
        }
        /// <summary>
        /// Builds a leaf from a location model, mapping station and structure types; any other type
        /// throws `SwitchExpressionException`.
        /// </summary>
        internal ScopeLocationTreeNode(int scopeId, LocationModel locModel)
        {
            ScopeId = scopeId;
            LocationId = locModel.LocationId;
            LocationType = locModel.LocationModelType switch
            {
                LocationModelType.Station => AssetScopeLocationType.Station,
                LocationModelType.Structure => AssetScopeLocationType.Structure,
                _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(locModel.LocationModelType),
            };
            Name = locModel.Name;
        }

        public bool HasIcon;
        /// <summary>
        /// Set to the location's type id as text once its icon has been downloaded.
        /// </summary>
        public string? IconKey;
        public Image? Icon;
        /// <summary>
        /// -1 means no image-list index has been set; system nodes use the "system" image.
        /// </summary>
        public int IconIndex = -1;
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// `ScopeId` is the scope the node was built for. `LocationId` is a region, system, station
        /// or structure id, depending on the node's level.
        /// </summary>
        internal int ScopeId;
        internal long LocationId;
        public AssetScopeLocationType LocationType;
        public string Name;
#pragma warning restore IDE1006 // Naming Styles
    }
}
