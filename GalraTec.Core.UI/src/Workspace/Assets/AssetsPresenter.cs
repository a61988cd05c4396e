/*
 * Builds and maintains the asset trees for the current character and its corporation, plus the
 * trade and warehouse panels for a selected asset. LoadViewModel reads location roots, asset rows
 * and prices from the business layer, hangs top-level items under location roots and hands nested
 * items to BuildSubItems. SetItemValues then rolls up counts, volumes and values before the result
 * is published on one of two AssetsViewModel instances. Refresh, packaged-volume fetch and
 * clipboard import each change stored data first and then rerun LoadViewModel. Selection handlers
 * fill statistics and trade options and keep the selected type in _selectedType for later range
 * and scope changes, while missing icons are queued per source and downloaded in the background.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace GalraTec.Core.UI.Workspace.Assets
{
    /// <summary>
    /// Holds one view model per asset source; methods pick between them either by DataSourceEnum or
    /// by comparing a passed view model by reference with CharacterAssetsViewModel or
    /// CorpAssetsViewModel.
    /// </summary>
    internal class AssetsPresenter : PresenterBase
    {
        /// <summary>
        /// Group ids whose items stand for locations rather than items. When such an item sits
        /// directly in a location and a root already exists for its item id, LoadViewModel maps the
        /// item id to that root. The assets inside it then hang under the root instead of under an
        /// item node.
        /// </summary>
        private static readonly HashSet<int> s_structuresAsLocation = [1657, 1404, 1406];
        /// <summary>
        /// Fixed destinations offered by SelectAssetLocationForm during clipboard import. The
        /// chosen entry's flag and location type are copied onto each pasted asset, and its id is
        /// the key passed to UpdatePastedAssets. Five entries use the corporation deliveries flag
        /// at a station. The last uses a corporation hangar division flag, which makes
        /// ImportFromClipboard wrap the pasted items in a synthetic office container.
        /// </summary>
        private static readonly List<PasteLocationModel> pasteLocations = new List<PasteLocationModel>
        {
            new PasteLocationModel
            {
                DisplayName = "Jita IV-4 Caldari Navy Assembly Plant - Corporation Deliverables",
                locationId = ((WellKnownLocations)60003760).ToInt(),
                LocationFlag = LocationFlag.CorpDeliveries,
                locationType = LocationType.Station,
                ContainerName = null
            },
            new PasteLocationModel
            {
                DisplayName = "Amarr VIII (Oris) - Emperor Family Academy - Corporation Deliverables",
                locationId = ((WellKnownLocations)60008494).ToInt(),
                LocationFlag = LocationFlag.CorpDeliveries,
                locationType = LocationType.Station,
                ContainerName = null
            },
            new PasteLocationModel
            {
                DisplayName = "Hek VIII - Moon 12 - Boundless Creation Factory - Corporation Deliverables",
                locationId = ((WellKnownLocations)60005686).ToInt(),
                LocationFlag = LocationFlag.CorpDeliveries,
                locationType = LocationType.Station,
                ContainerName = null
            },
            new PasteLocationModel
            {
                DisplayName = "Rens VI - Moon 8 - Brutor Tribe Treasury - Corporation Deliverables",
                locationId = ((WellKnownLocations)60004588).ToInt(),
                LocationFlag = LocationFlag.CorpDeliveries,
                locationType = LocationType.Station,
                ContainerName = null
            },
            new PasteLocationModel
            {
                DisplayName = "Dodixie IX - Moon 20 - Federation Navy Assembly Plant - Corporation Deliverables",
                locationId = ((WellKnownLocations)60011866).ToInt(),
                LocationFlag = LocationFlag.CorpDeliveries,
                locationType = LocationType.Station,
                ContainerName = null
            },
            new PasteLocationModel
            {
                DisplayName = "Stacmon - The Quad - Market Hangar",
                locationId = ((WellKnownStructures)1038254848470L).ToLong(),
                LocationFlag = LocationFlag.CorpSag3,
                locationType = LocationType.OtherStructure,
                ContainerName = null
            }
        };
        /// <summary>
        /// Icon work for the personal tree. SignalMissingIcon enqueues nodes, typically from the UI
        /// side, and FetchMissingIcons dequeues them on a background thread, which is why a
        /// concurrent queue is used.
        /// </summary>
        private readonly ConcurrentQueue<AssetTreeNode> _missingPersonalIconQueue = new();
        /// <summary>
        /// SignalMissingIcon checks this task to decide whether to start a drain; it starts out
        /// completed, so the first signal launches one.
        /// </summary>
        private Task _missingPersonalIconsTask = Task.CompletedTask;
        /// <summary>
        /// Separate queue for the corporation tree, so each drain refreshes the matching view
        /// model.
        /// </summary>
        private readonly ConcurrentQueue<AssetTreeNode> _missingCorpIconQueue = new();
        private Task _missingCorpIconsTask = Task.CompletedTask;
        /// <summary>
        /// Type id of the asset last accepted by AssetSelected, or -1 after a cleared or untradable
        /// selection. StatisticsRangeChanged acts only when it is above zero, and
        /// WarehouseScopeChanged passes it on as it is.
        /// </summary>
        private int _selectedType = -1;

        /// <summary>
        /// Both view models are created once here; later loads only overwrite their properties.
        /// </summary>
        public AssetsPresenter(AssetsWorkspace workspace) : base(workspace)
        {
            CharacterAssetsViewModel = new AssetsViewModel();
            CorpAssetsViewModel = new AssetsViewModel();

        }

        /// <summary>
        /// Read from the user manager on each access, not cached.
        /// </summary>
        public CharacterListViewModel CharacterListViewModel => AppState.Get.UserManager.CharacterListViewModel;



        internal AssetsViewModel CharacterAssetsViewModel { get; private set; }

        internal AssetsViewModel CorpAssetsViewModel { get; private set; }

        public Task AddCharacter()
        {
            return AppState.Get.UserManager.AddCharacter();
        }

        /// <summary>
        /// Loads the personal and the corporation tree concurrently for the current ids. The
        /// combined task faults if either load fails, because LoadViewModel rethrows.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            Task t1 = LoadViewModel(CurrentCharacterId, CharacterAssetsViewModel);
            Task t2 = LoadViewModel(CurrentCorporationId, CorpAssetsViewModel);

            return Task.WhenAll(t1, t2);
        }

        /// <summary>
        /// Rebuilds vm from stored data for ownerId in four timed stages: location roots, primary
        /// items, nested items through BuildSubItems, then price and count roll-up. RootNodes is
        /// cleared at the start and assigned only at the end, so no half-built tree is exposed. An
        /// exception after the clear is logged with the context and rethrown, leaving RootNodes
        /// null.
        /// </summary>
        private async Task LoadViewModel(int ownerId, AssetsViewModel vm)
        {
            // Yields at once; with ConfigureAwait(false) the rest continues off the caller's
            // context, so the database and tree work below does not run on the calling thread.
            await Task.Delay(1).ConfigureAwait(false);
            Logger? logger = AppState.Get.Logger;

            // Used only to tag the log entries of this load.
            string context = ownerId == CurrentCharacterId ? "Personal Assets" : "Corp Assets";
            vm.EmptyListMessage = "loading assets...";
            try
            {
                Stopwatch sw = Stopwatch.StartNew();
                logger?.Info($"{context}: Loading start");
                UserCharacter uc = CurrentUserCharacter;
                vm.RootNodes = null;

                BusinessLogic business = AppState.Get.Business;
                TimeSpan duration;

                // Only the corporation view gets sell-location choices. -1 hides the active-orders
                // column and 0 means all locations, matching the check in
                // UpdateActiveOrdersColumn; active sell-order locations are appended after them.
                // SellLocation is reset to -1 on every corporation load, so the column starts
                // hidden.
                if (vm == CorpAssetsViewModel)
                {
                    List<KeyValuePair<long, string>> sellLocations =
                    [
                        new KeyValuePair<long, string>(-1, "None (hide column)"),
                        new KeyValuePair<long, string>(0, "All locations"),
                    ];

                    Dictionary<long, string> activeSellLocations = business.GetCorpActiveSellOrderLocations(ownerId);

                    sellLocations.AddRange(activeSellLocations);

                    vm.SellLocationList = sellLocations.ToArray();
                    vm.SellLocation = -1;
                }

                // Known asset locations become root nodes first, keyed by location id. Items
                // looked up by LocationId below then find an existing root before any on-demand
                // resolution is tried.
                List<LocationModel> missingAssetLocations = business.GetAssetLocations(ownerId);
                Dictionary<long, AssetTreeNode> locationRoots = new();
                long timeTemp = sw.ElapsedMilliseconds;

                foreach (LocationModel missingLocation in missingAssetLocations)
                {
                    AssetTreeNode node = new(missingLocation.LocationId, missingLocation.Name, missingLocation.SystemId, true);
                    // Dictionary.Add throws on a repeated location id, so each location must come
                    // back from the business layer only once.
                    locationRoots.Add(node.LocationId, node);
                }
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Building Location Nodes took", new { duration });

                timeTemp = sw.ElapsedMilliseconds;
                // Keyed by item id, which lets the loop below tell nested items from top-level
                // ones by checking whether an item's LocationId is itself an item id.
                Dictionary<long, AssetModel> assets = business.GetAssetModels(ownerId);
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Loading Items from DB took", new { duration });

                List<AssetModel> subItems = [];
                // Maps item id to the node that represents it and becomes the first set of parents
                // for BuildSubItems. For structure items found as locations, the entry is their
                // location root rather than an item node.
                Dictionary<long, AssetTreeNode> primaryItems = [];

                timeTemp = sw.ElapsedMilliseconds;
                foreach (AssetModel item in assets.Values)
                {
                    // An item whose location is another asset, such as a container, ship or
                    // office, is deferred until every top-level node exists.
                    if (assets.ContainsKey(item.LocationId))
                    {
                        subItems.Add(item);
                    }
                    else
                    {
                        // A structure-group item whose item id already has a root is not shown as
                        // an item. That root stands in as its node, so the structure's contents
                        // attach directly under the location.
                        if (s_structuresAsLocation.Contains(item.GroupId ?? -1))
                        {
                            if (locationRoots.TryGetValue(item.ItemId, out var locationNode))
                            {
                                primaryItems.Add(item.ItemId, locationNode);
                                continue;
                            }
                            else if (vm == CorpAssetsViewModel && item.Unpacked)
                            {
                                // An unpacked corporation structure with no root yet is resolved
                                // by its item id and gets a new root, with system id 0 if
                                // resolution fails. Personal structures and packed ones fall
                                // through and are listed as ordinary items.
                                logger?.Info("Structure not yet resolved as asset location", new { item });
                                LocationModel? newLocation = await business.ResolveLocation(item.ItemId, uc).ConfigureAwait(false);

                                AssetTreeNode node = new(item.ItemId, item.Name, newLocation?.SystemId ?? 0, true);
                                locationRoots.Add(item.ItemId, node);
                                primaryItems.Add(item.ItemId, node);
                                continue;
                            }
                        }
                        // Any other top-level item goes under the root for its LocationId. A root
                        // missing from the stored locations is resolved on demand and created
                        // once, so later items in the same place reuse it.
                        locationRoots.TryGetValue(item.LocationId, out var parent);
                        if (parent == null)
                        {
                            string? locName = null;

                            LocationModel? loc = await business.ResolveLocation(item.LocationId, uc).ConfigureAwait(false);
                            if (loc != null)
                                locName = loc.Name;
                            else
                            {
                                // If resolution fails, the name falls back to the location type
                                // and raw id, for example "station: " followed by the id. An
                                // unlisted type leaves the name null, and the system id is 0 in
                                // both cases.
                                locName = item.LocationType switch
                                {
                                    LocationType.Station => $"station: {item.LocationId}",
                                    LocationType.SolarSystem => $"solar system: {item.LocationId}",
                                    LocationType.OtherStructure => $"structure: {item.LocationId}",
                                    LocationType.Other => $"other({item.LocationFlag}): {item.LocationId}",

                                    _ => null,
                                };
                            }
                            parent = new AssetTreeNode(item.LocationId, locName, loc?.SystemId ?? 0, true);
                            locationRoots.Add(item.LocationId, parent);
                        }

                        // Rows without a type name are completed from the item type lookup, which
                        // mutates the stored model. A failed lookup gives a placeholder name
                        // containing the type id and leaves group and volumes null.
                        if (item.TypeName == null)
                        {
                            EsiSharp.ItemType? t = await business.GetItemType(item.TypeId).ConfigureAwait(false);
                            item.TypeName = t == null ? "unknown item type (" + item.TypeId + ")" : t.Name;

                            item.GroupId = t?.GroupId;
                            item.TypePackagedVolume = t?.PackagedVolume;
                            item.TypeVolume = t?.Volume;
                        }
                        // A null GroupId is passed as -1.
                        GroupModel? group = business.LookupGroupModel(item.GroupId ?? -1);
                        AssetTreeNode child = new AssetTreeNode(item.ItemId, item.Name, item.TypeName, item.Quantity, item.LocationFlag, group?.Name, group?.Category.Name, item.TypeId, parent.SystemId,
                            item.IsBPC);

                        // Unpacked items use the full type volume and packed ones the packaged
                        // volume, which is 0 if unknown. For example, 10 packed units with
                        // packaged volume 2.5 give ItemVolume 2.5 and TotalVolume 25. Without a
                        // type volume, both keep the node defaults.
                        if (item.TypeVolume != null)
                        {
                            child.ItemVolume = item.Unpacked ? item.TypeVolume.Value : item.TypePackagedVolume.GetValueOrDefault();
                            child.TotalVolume = child.ItemVolume * item.Quantity;
                        }

                        // An office gets a fixed name and icon plus seven synthetic hangar
                        // division children, with ids 8 to 14 and flags CorpSag1 to CorpSag7 in
                        // that order. The order matters: items placed in an office are routed to a
                        // division by list position here and by flag in BuildSubItems.
                        if (item.TypeId == ItemTypeIds.OfficeItemTypeId)
                        {
                            child.Name = "Corporation Office";
                            child.IconFile = "corporation";
                            child.Icon = Properties.Resources.corporation;
                            child.HasIcon = true;

                            string hangarIconFile = "corpHangar";
                            Image hangarIcon = Properties.Resources.corpHangar;

                            child.Children = new List<AssetTreeNode>();
                            child.Children.Add(new AssetTreeNode(8, "Hangar Division 1", null, 0, LocationFlag.CorpSag1, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(9, "Hangar Division 2", null, 0, LocationFlag.CorpSag2, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(10, "Hangar Division 3", null, 0, LocationFlag.CorpSag3, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(11, "Hangar Division 4", null, 0, LocationFlag.CorpSag4, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(12, "Hangar Division 5", null, 0, LocationFlag.CorpSag5, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(13, "Hangar Division 6", null, 0, LocationFlag.CorpSag6, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                            child.Children.Add(new AssetTreeNode(14, "Hangar Division 7", null, 0, LocationFlag.CorpSag7, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        }
                        // The division is chosen by position, the item's flag minus CorpSag1.
                        // CorpSag3 therefore lands at index 2, the third division built above.
                        if (parent.TypeId == ItemTypeIds.OfficeItemTypeId)
                        {
                            AssetTreeNode hangar = parent.Children[(byte)(item.LocationFlag - LocationFlag.CorpSag1)];
                            hangar.Children ??= [];
                            hangar.Children.Add(child);
                        }
                        else
                        {
                            parent.Children.Add(child);
                        }
                        // Add throws if an item id repeats; the map then serves as the parent
                        // lookup for nested items.
                        primaryItems.Add(item.ItemId, child);
                    }
                }
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Building primary items took", new { duration });

                timeTemp = sw.ElapsedMilliseconds;
                // Must follow the loop above because nested items need the primary nodes as
                // parents; deeper nesting levels are resolved in later recursive passes.
                await BuildSubItems(subItems, primaryItems).ConfigureAwait(false);
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Building sub items took", new { duration });

                int totalItems = 0;
                double jitaSellValue = 0.0;

                int lowSecLocations = 0;
                int lowSecItems = 0;
                double lowSecJitaSell = 0;

                timeTemp = sw.ElapsedMilliseconds;
                // Prices keyed by type id, applied during the roll-up below.
                Dictionary<int, HubPriceModel> assetPriceModels = business.GetAssetPrices(ownerId);
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Loading Jita prices took", new { duration });

                timeTemp = sw.ElapsedMilliseconds;
                // SetItemValues fills each root's count, volume and Jita sell value bottom-up, and
                // those root figures are summed into the totals. Roots whose security value is
                // below 0.5 are also added to the low-security totals and location count.
                foreach (AssetTreeNode box in locationRoots.Values)
                {
                    SetItemValues(box, assetPriceModels);

                    totalItems += box.ItemCount;
                    jitaSellValue += box.ValueJitaSell;

                    if (box.SecurityGroup < 0.5f)
                    {
                        lowSecItems += box.ItemCount;
                        lowSecJitaSell += box.ValueJitaSell;
                        lowSecLocations++;
                    }
                }
                sw.Stop();
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds - timeTemp);
                logger?.Info($"{context}: Setting prices and calculating aggregate values took", new { duration });

                // This entry reports the whole elapsed time since the stopwatch started, not just
                // the last stage.
                duration = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
                logger?.Info($"{context}: Finsihed loading assets in presenter", new { duration });

                // Published only after every node has been built and priced.
                vm.RootNodes = locationRoots.Values.ToList();
                vm.JitaSellValue = jitaSellValue;
                vm.ItemsInHangars = totalItems;
                vm.LocationCount = locationRoots.Count;

                vm.LowJitaSellValue = lowSecJitaSell;
                vm.LowItemsInHangars = lowSecItems;
                vm.LowLocationCount = lowSecLocations;

                // Sync timestamps are read from the Assets sync group for this owner.
                LastUpdatedModel lastModifiedRecord = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Assets, ownerId);
                vm.EsiLastUpdated = lastModifiedRecord.LastModified;
                vm.EsiExpires = lastModifiedRecord.Expires;

                // RefreshAssets later puts its own saved message back over this one.
                vm.EmptyListMessage = "no assets found";
            }
            catch (Exception ex)
            {
                logger?.Error("Error building Assets ViewModel", ex, new { context });
                throw;
            }
        }

        /// <summary>
        /// Attaches nested items to their container nodes in passes. Each pass takes items whose
        /// container is in parents, builds their nodes and records them in lookup; items whose
        /// container is not there yet are retried in a recursive call with lookup as the parents.
        /// Example: for an item in a can inside a ship, the first pass hangs the can under the ship
        /// and defers the item, and the second pass finds the can in lookup.
        /// </summary>
        private static async Task BuildSubItems(List<AssetModel> subItems, Dictionary<long, AssetTreeNode> parents)
        {
            BusinessLogic business = AppState.Get.Business;
            Logger? logger = AppState.Get.Logger;
            Dictionary<long, AssetTreeNode> lookup = [];
            List<AssetModel> missingParents = [];

            try
            {
                foreach (AssetModel child in subItems)
                {
                    if (!parents.TryGetValue(child.LocationId, out AssetTreeNode? parent))
                    {
                        missingParents.Add(child);
                        continue;
                    }

                    // When the row has no name, the item type lookup supplies one, falling back to
                    // a placeholder with the type id, and it also sets GroupId.
                    if (child.Name == null)
                    {
                        EsiSharp.ItemType? t = await business.GetItemType(child.TypeId).ConfigureAwait(false);
                        child.Name = t == null ? "unknown item type (" + child.TypeId + ")" : t.Name;
                        child.GroupId = t?.GroupId;
                    }
                    GroupModel? group = business.LookupGroupModel(child.GroupId ?? -1);

                    AssetTreeNode childNode = new AssetTreeNode(child.ItemId, child.Name, child.TypeName, child.Quantity, child.LocationFlag, group?.Name, group?.Category.Name,
                        child.TypeId, parent.SystemId, child.IsBPC);

                    // Same volume rule as for primary items: full volume when unpacked, packaged
                    // volume otherwise.
                    if (child.TypeVolume != null)
                    {
                        childNode.ItemVolume = child.Unpacked ? child.TypeVolume.Value : child.TypePackagedVolume.GetValueOrDefault();
                        childNode.TotalVolume = childNode.ItemVolume * child.Quantity;
                    }

                    // A container node may have no child list yet, so one is created before
                    // anything is added.
                    parent.Children ??= [];
                    // Offices nested inside other assets get the same fixed name, icon and seven
                    // hangar divisions as top-level offices.
                    if (child.TypeId == ItemTypeIds.OfficeItemTypeId)
                    {
                        childNode.Name = "Corporation Office";
                        childNode.IconFile = "corporation";
                        childNode.Icon = Properties.Resources.corporation;
                        childNode.HasIcon = true;

                        string hangarIconFile = "corpHangar";
                        Image hangarIcon = Properties.Resources.corpHangar;

                        childNode.Children = new List<AssetTreeNode>();
                        childNode.Children.Add(new AssetTreeNode(8, "Hangar Division 1", null, 0, LocationFlag.CorpSag1, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(9, "Hangar Division 2", null, 0, LocationFlag.CorpSag2, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(10, "Hangar Division 3", null, 0, LocationFlag.CorpSag3, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(11, "Hangar Division 4", null, 0, LocationFlag.CorpSag4, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(12, "Hangar Division 5", null, 0, LocationFlag.CorpSag5, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(13, "Hangar Division 6", null, 0, LocationFlag.CorpSag6, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                        childNode.Children.Add(new AssetTreeNode(14, "Hangar Division 7", null, 0, LocationFlag.CorpSag7, null, null, 41567, parent.SystemId, false, hangarIconFile, hangarIcon));
                    }

                    // Items inside an office go into the division whose flag matches theirs, not
                    // directly under the office. A matching division is searched for both within
                    // and outside the CorpSag1 to CorpSag7 range. If none is found, one is created
                    // with the flag's numeric value as id and the flag name as label, a warning is
                    // logged, and the division is added to the office so later items with that
                    // flag reuse it.
                    if (parent.TypeId == ItemTypeIds.OfficeItemTypeId)
                    {
                        AssetTreeNode? hangar = null;

                        AssetTreeNode p = parent;
                        p.Children ??= [];

                        if (child.LocationFlag >= LocationFlag.CorpSag1 && child.LocationFlag <= LocationFlag.CorpSag7)
                        {
                            foreach (AssetTreeNode chld in parent.Children)
                            {
                                if (chld.LocationFlag == child.LocationFlag)
                                {
                                    hangar = chld;
                                    break;
                                }
                            }
                            if (hangar == null)
                            {
                                logger?.Warning($"Missing corp hangar detected for item", new { child, parent });
                                hangar = new AssetTreeNode(
                                    (long)(int)child.LocationFlag,
                                    child.LocationFlag.ToString(),
                                    null, 0, child.LocationFlag,
                                    null,
                                    null, 41567,
                                    parent.SystemId,
                                    false,
                                    "corpHangar",
                                    Properties.Resources.corpHangar);
                                parent.Children.Add(hangar);
                            }
                        }
                        else
                        {
                            foreach (AssetTreeNode chld in parent.Children)
                            {
                                if (chld.LocationFlag == child.LocationFlag)
                                {
                                    hangar = chld;
                                    break;
                                }
                            }

                            if (hangar == null)
                            {
                                logger?.Warning($"Unknown corp hangar detected for item", new { child, parent });
                                hangar = new AssetTreeNode(
                                    (long)(int)child.LocationFlag,
                                    child.LocationFlag.ToString(),
                                    null, 0, child.LocationFlag,
                                    null,
                                    null, 41567,
                                    parent.SystemId,
                                    false,
                                    "corpHangar",
                                    Properties.Resources.corpHangar);
                                parent.Children.Add(hangar);
                            }
                        }
                        // From here p is the division, and its child list is created on first use.
                        p = hangar;
                        p.Children ??= [];
                        hangar.Children.Add(childNode);
                    }
                    else
                    {
                        parent.Children.Add(childNode);
                    }
                    // Only nodes created in this pass become parents for the next pass.
                    lookup.Add(child.ItemId, childNode);
                }

                // The recursion stops once a pass defers nothing.
                if (missingParents.Count > 0)
                    await BuildSubItems(missingParents, lookup).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                logger?.Error("Error building Assets ViewModel", ex);
                throw;
            }
        }

        /// <summary>
        /// Post-order roll-up: each child is processed first, then its value, total volume and
        /// count are added into this node. The count is the number of direct children plus their
        /// counts, except that an office does not count its divisions and each office child takes
        /// one off its parent. Example: a location holding one office whose division 1 has 3 items
        /// gives the division 3, the office 0 + 3 = 3, and the location 1 + 3 - 1 = 3.
        /// </summary>
        private double SetItemValues(AssetTreeNode node, Dictionary<int, HubPriceModel> typePrices)
        {
            double itemValues = 0;
            double itemVolume = 0;
            int itemCount = 0;
            if (node.Children != null)
            {
                if (node.TypeId != ItemTypeIds.OfficeItemTypeId)
                    itemCount = node.Children.Count;
                foreach (AssetTreeNode c in node.Children)
                {
                    itemValues += SetItemValues(c, typePrices);
                    itemVolume += c.TotalVolume;
                    itemCount += c.ItemCount;

                    if (c.TypeId == ItemTypeIds.OfficeItemTypeId)
                    {
                        // offfice is not to be counted as an item
                        itemCount--;
                    }
                }
            }

            // Children's total volumes are added to what the node already holds, which for an item
            // node is quantity times unit volume.
            node.TotalVolume += itemVolume;
            // Blueprint copies get no prices and add nothing to the value. For other nodes with a
            // price, the value adds quantity times Jita sell: 50 units at 4.2 add 210, and a null
            // quantity counts as 0. Missing Jita prices become 0, while missing prices for the
            // other hubs become NaN.
            if (!node.IsBpc && typePrices.TryGetValue(node.TypeId, out HubPriceModel? hubPrice))
            {
                node.PriceJitaSell = hubPrice.JitaSell.GetValueOrDefault();
                node.PriceJitaBuy = hubPrice.JitaBuy.GetValueOrDefault();

                itemValues += node.Quantity.GetValueOrDefault() * node.PriceJitaSell;

                node.PriceHekSell = hubPrice.HekSell ?? double.NaN;
                node.PriceAmarrSell = hubPrice.AmarrSell ?? double.NaN;
                node.PriceRensSell = hubPrice.RensSell ?? double.NaN;
                node.PriceDodixieSell = hubPrice.DodiSell ?? double.NaN;
                // The extra hub price is only filled in preview mode.
                if (AppState.Get.Preview)
                {
                    node.PriceTashICUSell = hubPrice.TashICUSell ?? double.NaN;
                }
            }

            // ValueJitaSell covers the whole subtree, and the same figure is returned to the
            // parent's loop.
            node.ValueJitaSell = itemValues;
            node.ItemCount = itemCount;

            return itemValues;
        }

        /// <summary>
        /// Fetches packaged volumes for the chosen source, then runs RefreshAssets so the new
        /// volumes reach the tree. The null-forgiving operator assumes the current character is
        /// known to the user manager.
        /// </summary>
        internal async Task FetchPackagedVolumes(DataSourceEnum assetSource)
        {
            UserCharacter userChar = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId)!;

            if (assetSource == DataSourceEnum.Personal)
                await AppState.Get.Business.FetchPackagedVolumesForAssets(userChar).ConfigureAwait(false);
            else
                await AppState.Get.Business.FetchPackagedVolumesForAssets(CurrentCorporationId, userChar).ConfigureAwait(false);

            await RefreshAssets(assetSource).ConfigureAwait(false);
        }

        internal void LocationSelected(AssetTreeNode treeNode)
        {

        }

        /// <summary>
        /// Syncs the owner's assets using the ForceEsiSync choice, then rebuilds the tree. The
        /// empty-list message is saved first and restored last, so a successful refresh ends with
        /// the message it started with rather than the one LoadViewModel sets. If the sync or the
        /// load throws, the restore line is not reached.
        /// </summary>
        internal async Task RefreshAssets(DataSourceEnum assetSource)
        {
            int ownerId = assetSource == DataSourceEnum.Personal ? CurrentCharacterId : CurrentCorporationId;
            AssetsViewModel vm = assetSource == DataSourceEnum.Personal ? CharacterAssetsViewModel : CorpAssetsViewModel;
            string oldMessage = vm.EmptyListMessage;

            vm.EmptyListMessage = "refreshing assets...";
            UserCharacter uc = CurrentUserCharacter;

            if (assetSource == DataSourceEnum.Personal)
                await AppState.Get.Business.UpdateAssets(uc, vm.ForceEsiSync).ConfigureAwait(false);
            else
                await AppState.Get.Business.UpdateCorpAssets(CurrentCorporationId, uc, vm.ForceEsiSync).ConfigureAwait(false);

            await LoadViewModel(ownerId, vm).ConfigureAwait(false);
            vm.EmptyListMessage = oldMessage;

        }

        /// <summary>
        /// Queues the node for its source, then starts a drain on the thread pool when the stored
        /// task for that source reports completion. Drains only dequeue, and TryDequeue hands each
        /// node to a single caller even if more than one drain runs.
        /// </summary>
        internal void SignalMissingIcon(AssetTreeNode node, DataSourceEnum assetSource)
        {
            var queue = assetSource == DataSourceEnum.Personal ? _missingPersonalIconQueue : _missingCorpIconQueue;
            queue.Enqueue(node);

            var task = assetSource == DataSourceEnum.Personal ? _missingPersonalIconsTask : _missingCorpIconsTask;
            if (task.IsCompleted)
                _ = Task.Run(() => FetchMissingIcons(assetSource));
        }

        /// <summary>
        /// Dequeues until the queue is empty, so nodes added during the drain are handled in the
        /// same run. Blueprint-category nodes use the blueprint icon download and all others the
        /// asset icon download. A successful download flags the node and asks the view model to
        /// redraw it; a false result leaves the node unchanged and it is not queued again.
        /// </summary>
        private async Task FetchMissingIcons(DataSourceEnum assetSource)
        {
            await Task.Delay(1).ConfigureAwait(false);

            AssetsViewModel vm = assetSource == DataSourceEnum.Personal ? CharacterAssetsViewModel : CorpAssetsViewModel;
            ConcurrentQueue<AssetTreeNode> queue = assetSource == DataSourceEnum.Personal ? _missingPersonalIconQueue : _missingCorpIconQueue;

            while (queue.TryDequeue(out AssetTreeNode? node))
            {
                bool found = false;
                if (node.Category == "Blueprint")
                {
                    found = await AppState.Get.Business.DownloadMissingBlueprintIcons(node.TypeId).ConfigureAwait(false);
                }
                else
                {
                    found = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);
                }
                if (found)
                {
                    node.HasIcon = true;
                    vm.ItemRefreshed(node);
                }
            }
        }

        /// <summary>
        /// Returns null instead of a task when no handler is subscribed, because of the
        /// null-conditional invoke.
        /// </summary>
        internal Task ShowAssetDetails(long itemId) => DisplayAssetDetails?.Invoke(itemId);

        internal event Func<long, Task>? DisplayAssetDetails;

        /// <summary>
        /// Walks depth-first, children before the node itself, and appends the type id of every
        /// node with a non-zero type and no icon. A type that occurs on several nodes is appended
        /// once per node.
        /// </summary>
        private void ScanForMissingIcons(AssetTreeNode node, List<int> itemsMissingIcons)
        {
            if (node.Children != null)
            {
                foreach (var c in node.Children)
                {
                    ScanForMissingIcons(c, itemsMissingIcons);
                }
            }
            if (node.TypeId != 0 && !node.HasIcon)
                itemsMissingIcons.Add(node.TypeId);
        }

        /// <summary>
        /// Clears every statistic and trade list first so nothing from the previous selection
        /// remains. It then stops for no selection, item id 0, an office, or type 41567, the type
        /// given to the hangar division nodes built above. Otherwise it records the type, loads the
        /// warehouse tree and icon, computes trade statistics for the source, and ends with a full
        /// UpdateTradeOptions.
        /// </summary>
        internal async Task AssetSelected(AssetTreeNode? selectedAsset, AssetsViewModel vm)
        {
            await Task.Delay(1).ConfigureAwait(false);
            vm.TradeOptionsMsg = "select an asset to view trade options";
            vm.SellOptions = null;
            vm.BuyOptions = null;
            vm.WarehouseRoots = null;
            vm.TypeName = null;
            vm.AssetTypeImage = null;

            vm.BuyVolume30d = 0;
            vm.SellVolume30d = 0;
            vm.CurrentStock = 0;
            vm.StockChange30d = 0;
            vm.BuyPrice30d = 0;
            vm.SellPrice30d = 0;
            vm.UnitProfit30d = 0;
            vm.UnitRoi30d = 0;



            if (selectedAsset == null || selectedAsset.ItemId == 0 ||
                selectedAsset.TypeId == ItemTypeIds.OfficeItemTypeId ||
                selectedAsset.TypeId == 41567)
            {
                _selectedType = -1;
                return;
            }
            // Recorded before the awaits below, so range and scope changes made during loading
            // already use the new type.
            _selectedType = selectedAsset.TypeId;
            // This is the prompt set at the top of the method, put back once loading ends.
            string sellOptionsMsgOld = vm.TradeOptionsMsg;
            vm.TradeOptionsMsg = "loading...";

            BusinessLogic business = AppState.Get.Business;
            int typeId = selectedAsset.TypeId;

            await UpdateWarehousePanel(selectedAsset.TypeId, selectedAsset.SystemId, vm).ConfigureAwait(false);

            vm.TypeName = selectedAsset.TypeName;
            Image? img = await business.GetTypeIcon(typeId).ConfigureAwait(false);
            vm.AssetTypeImage = img;

            // For type id 60, only the warehouse panel, name and icon are filled; statistics and
            // trade options are skipped.
            if (typeId == 60)
            {
                vm.TradeOptionsMsg = sellOptionsMsgOld;
                return;
            }
            int days = 30;
            DateTime now = DateTime.UtcNow;
            DateTime pastDays = now.AddDays(-days);

            // Personal statistics widen the window to cover the character's trading. The age of
            // the older of the newest buy and newest sell dates picks 30, 90, 180 or 365 days.
            // Example: a newest buy 10 days ago and a newest sell 100 days ago give an age of 100
            // days and a 180-day window.
            if (vm == CharacterAssetsViewModel)
            {
                DateTime newestBuyDate = business.GetNewestTradeDate(typeId, true);
                DateTime newestSellDate = business.GetNewestTradeDate(typeId, false);

                DateTime newestTradeDate = newestBuyDate < newestSellDate ? newestBuyDate : newestSellDate;
                TimeSpan range = now - newestTradeDate;
                if (range.Days < 30)
                    days = 30;
                else if (range.Days < 90)
                    days = 90;
                else if (range.Days < 180)
                    days = 180;
                else
                    days = 365;

                pastDays = now.AddDays(-days);

                long buyVol30d = business.GetTradeVolume(typeId, true, pastDays);
                long sellVol30d = business.GetTradeVolume(typeId, false, pastDays);
                long stock = business.GetAssetStock(typeId);
                // Positive when more units were bought than sold in the window.
                long stockChange = buyVol30d - sellVol30d;

                double buyPrice30d = business.GetAvgUnitPrice(typeId, true, pastDays);
                double sellPrice30d = business.GetAvgUnitPrice(typeId, false, pastDays);
                // Unit profit is the average sell price times 0.949 minus the average buy price
                // times 1.015, and 0 when there were no sales. Example: buy 100 and sell 120 give
                // 113.88 - 101.5 = 12.38, and an ROI of 12.38 / 101.5, about 0.122.
                double unitProfit30d = sellPrice30d != 0 ? (sellPrice30d * 0.949) - (buyPrice30d * 1.015) : 0;

                vm.BuyVolume30d = buyVol30d;
                vm.SellVolume30d = sellVol30d;

                vm.CurrentStock = stock;
                vm.StockChange30d = stockChange;

                vm.BuyPrice30d = buyPrice30d;
                vm.SellPrice30d = sellPrice30d;
                vm.UnitProfit30d = unitProfit30d;
                vm.UnitRoi30d = unitProfit30d / (buyPrice30d * 1.015);
            }
            else
            {
                // Corporation statistics keep the fixed 30-day window set above, so StatisticsDays
                // reports 30.
                long buyVol30d = business.GetCorpTradeVolume(typeId, CurrentCorporationId, true, pastDays);
                long sellVol30d = business.GetCorpTradeVolume(typeId, CurrentCorporationId, false, pastDays);
                long stock = business.GetAssetStockLevel(typeId, CurrentCorporationId);
                long stockChange = buyVol30d - sellVol30d;

                double buyPrice30d = business.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, true, pastDays);
                double sellPrice30d = business.GetCorpTradeAvgUnitPrice(CurrentCorporationId, typeId, false, pastDays);
                double unitProfit30d = sellPrice30d != 0 ? (sellPrice30d * 0.949) - (buyPrice30d * 1.015) : 0;

                vm.BuyVolume30d = buyVol30d;
                vm.SellVolume30d = sellVol30d;

                vm.CurrentStock = stock;
                vm.StockChange30d = stockChange;

                // A corporation buy average that is not above a quarter of the node's Jita buy
                // price is shown as NaN. The ROI below still uses the raw average.
                vm.BuyPrice30d = buyPrice30d > selectedAsset.PriceJitaBuy * .25 ? buyPrice30d : double.NaN;
                vm.SellPrice30d = sellPrice30d;
                vm.UnitProfit30d = unitProfit30d;
                vm.UnitRoi30d = unitProfit30d / (buyPrice30d * 1.015);
            }
            vm.StatisticsDays = days;

            // Trade options read BuyPrice30d and SellPrice30d from vm, so those must be set before
            // this call.
            await UpdateTradeOptions(vm, typeId, true).ConfigureAwait(false);

            vm.TradeOptionsMsg = sellOptionsMsgOld;
        }

        /// <summary>
        /// WarehouseScope -1 passes owner 0, 1 passes the character, 2 the corporation, and any
        /// other value null. WarehouseRange 3 limits the tree to the given system; any other value
        /// passes no system.
        /// </summary>
        private async Task UpdateWarehousePanel(int typeId, int systemId, AssetsViewModel vm)
        {
            int? ownerid = vm.WarehouseScope switch
            {
                -1 => 0,
                1 => CurrentCharacterId,
                2 => CurrentCorporationId,
                _ => null,
            };
            int? systemInt = vm.WarehouseRange == 3 ?
                systemId : new int?();

            vm.WarehouseRoots = await WarehouseLogic.GetWarehouseTree(typeId, ownerid, systemInt).ConfigureAwait(false);
        }

        /// <summary>
        /// A full update rebuilds both option lists from hub prices, optional school and tutorial
        /// entries and the owner's own orders, then refreshes regional statistics. A partial update
        /// reuses the lists already on vm and only recomputes the historical columns for the new
        /// range. StatisticsRange is read as a number of days, and a value of 0 or less clears
        /// those columns.
        /// </summary>
        private async Task UpdateTradeOptions(AssetsViewModel vm, int typeId, bool fullUpdate = true)
        {
            BusinessLogic business = AppState.Get.Business;

            int days = (int)vm.StatisticsRange;
            DateTime now = DateTime.UtcNow;
            DateTime pastDays = now.AddDays(-days);

            List<MarketOrdersModel> sellOptions = fullUpdate ? new() : vm.SellOptions!;

            if (fullUpdate)
            {
                // Sell options are judged against what the units cost: the average buy price or,
                // when that is 0 or NaN, 95% of the Jita buy price, so a Jita buy of 200 gives
                // 190. In the TestingTal edition the fallback is skipped and the reference stays 0
                // or NaN.
                double sellFor30d = vm.BuyPrice30d;
                if (sellFor30d == 0 || double.IsNaN(sellFor30d))
                {
                    if (!AppState.Get.IsEdition(GalraTecEditions.TestingTal)) // Tranquility edition
                    {
                        sellFor30d = (business.GetJitaPricesForType(typeId).JitaBuy ?? 0) * 0.95;
                    }
                }

                MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, sellOptions, sellFor30d);

                if (vm.ShowSchools)
                    MarketUtil.AddSchools(typeId, sellOptions, sellFor30d);

                if (vm.ShowStarterStations)
                    MarketUtil.AddTutorial(typeId, sellOptions, sellFor30d);

                // The owner's own sell orders are added with profits against the same reference;
                // the corporation view uses corporation orders instead.
                if (vm == CharacterAssetsViewModel)
                {
                    var myOrders = business.GetUserOrdersForType(typeId, OrderType.Sell);
                    MarketUtil.SetSellOrderProfits(myOrders, sellFor30d);
                    sellOptions.AddRange(myOrders);
                }
                else
                {
                    var myOrders = business.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Sell);
                    MarketUtil.SetSellOrderProfits(myOrders, sellFor30d);
                    sellOptions.AddRange(myOrders);
                }
            }
            // Regions refreshed during this call. The buy loop shares this set, so each region is
            // updated at most once per full update.
            HashSet<int> updatedRegions = [];
            if (days > 0)
            {
                foreach (MarketOrdersModel sellOption in sellOptions)
                {
                    if (sellOption.RegionId != 0)
                    {
                        // A failed update throws EsiException, which is ignored, and the region is
                        // not marked, so the buy loop tries it again. The historical queries below
                        // then read whatever is already stored.
                        if (fullUpdate && !updatedRegions.Contains(sellOption.RegionId))
                        {
                            try
                            {
                                await business.UpdateMarketStatistics(sellOption.RegionId, typeId).ConfigureAwait(false);
                                updatedRegions.Add(sellOption.RegionId);

                            }
                            catch (EsiException)
                            {

                            }
                        }

                        // PriceRatio is the number of days in the window on which the regional
                        // price was above this option's price, divided by the window length. It
                        // stays null when there is no history or the option price is NaN.
                        double? maxPrice = business.GetHistoricRegionMaxPrice(sellOption.RegionId, typeId, pastDays);
                        float? daysAboveRatio = maxPrice != null && !double.IsNaN(sellOption.Price) ?
                            business.GetHistoricRegionDaysAbove(sellOption.RegionId, typeId, sellOption.Price, pastDays) / days : new float?();
                        sellOption.PriceRatio = daysAboveRatio;
                        sellOption.HistoricMax = maxPrice;

                        double? avgTradeVol = business.GetHistoricRegionAvgTradeVolume(sellOption.RegionId, typeId, pastDays);
                        double? avgTradePrice = business.GetHistoricRegionAvgTradePrice(sellOption.RegionId, typeId, pastDays);

                        sellOption.AvgVol = avgTradeVol;
                        sellOption.AvgPrice = avgTradePrice;
                    }
                }
            }
            else
            {
                // With no window the historical columns are blanked, so values from an earlier
                // range are not left behind.
                foreach (MarketOrdersModel sellOption in sellOptions)
                {
                    sellOption.PriceRatio = null;
                    sellOption.HistoricMax = null;
                    sellOption.AvgVol = null;
                    sellOption.AvgPrice = null;
                }
            }


            vm.SellOptions = sellOptions;

            // Buy options mirror the sell side, with the reference taken from the average sell
            // price and, outside the TestingTal edition, falling back to the Jita sell price.
            List<MarketOrdersModel> buyOptions = fullUpdate ? new() : vm.BuyOptions!;
            if (fullUpdate)
            {
                double buyFor30d = vm.SellPrice30d;

                if (buyFor30d == 0 || double.IsNaN(buyFor30d))
                {
                    if (!AppState.Get.IsEdition(GalraTecEditions.TestingTal)) // Tranquility edition
                    {
                        buyFor30d = business.GetJitaPricesForType(typeId).JitaSell ?? 0;
                    }
                }
                MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, buyOptions, buyFor30d);

                if (vm == CharacterAssetsViewModel)
                {
                    var myOrders = business.GetUserOrdersForType(typeId, OrderType.Buy);
                    MarketUtil.SetBuyOrderProfits(myOrders, buyFor30d);
                    buyOptions.AddRange(myOrders);
                }
                else
                {
                    var myOrders = business.GetCorpOrdersForType(CurrentCorporationId, typeId, OrderType.Buy);
                    MarketUtil.SetBuyOrderProfits(myOrders, buyFor30d);
                    buyOptions.AddRange(myOrders);
                }
            }

            if (days > 0)
            {
                foreach (MarketOrdersModel sellOption in buyOptions)
                {
                    if (sellOption.RegionId != 0)
                    {
                        if (fullUpdate && !updatedRegions.Contains(sellOption.RegionId))
                        {
                            try
                            {
                                await business.UpdateMarketStatistics(sellOption.RegionId, typeId).ConfigureAwait(false);
                                updatedRegions.Add(sellOption.RegionId);
                            }
                            catch (EsiException)
                            {

                            }
                        }
                        // For buy options the regional minimum price and the share of days below
                        // this option's price are used; the minimum is stored in HistoricMax.
                        double? maxPrice = business.GetHistoricRegionMinPrice(sellOption.RegionId, typeId, pastDays);
                        float? priceRatio = maxPrice != null && !double.IsNaN(sellOption.Price) ?
                            business.GetHistoricRegionDaysBelow(sellOption.RegionId, typeId, sellOption.Price, pastDays) / days : new float?();
                        sellOption.PriceRatio = priceRatio;
                        sellOption.HistoricMax = maxPrice;
                        sellOption.AvgVol = business.GetHistoricRegionAvgTradeVolume(sellOption.RegionId, typeId, pastDays);
                        sellOption.AvgPrice = business.GetHistoricRegionAvgTradePrice(sellOption.RegionId, typeId, pastDays);
                    }
                }
            }
            else
            {
                foreach (MarketOrdersModel buyOption in buyOptions)
                {
                    buyOption.PriceRatio = null;
                    buyOption.HistoricMax = null;
                    buyOption.AvgVol = null;
                    buyOption.AvgPrice = null;
                }
            }
            vm.BuyOptions = buyOptions;
            // Reset here for both full updates and the partial ones started by
            // StatisticsRangeChanged.
            vm.TradeOptionsMsg = "select an asset to view trade options";
        }

        /// <summary>
        /// Runs only a partial update, which needs a selected tradable type and both option lists
        /// from an earlier full update, since partial updates reuse vm.SellOptions and
        /// vm.BuyOptions.
        /// </summary>
        internal Task StatisticsRangeChanged(AssetsViewModel vm)
        {
            return _selectedType > 0 && vm.SellOptions != null && vm.BuyOptions != null ?
                UpdateTradeOptions(vm, _selectedType, false) :
                Task.CompletedTask;
        }

        /// <summary>
        /// Turns pasted text into synthetic assets at a location chosen in a dialog. Each line is
        /// tab-separated: the first column holds the type name and an optional second column the
        /// quantity. Names are resolved once per import. An unknown name asks whether to skip the
        /// row or abort, and aborting returns before anything is stored. The assets are written
        /// through UpdatePastedAssets and the tree is reloaded.
        /// </summary>
        internal async Task ImportFromClipboard(DataSourceEnum assetSource)
        {
            AssetsViewModel vm = assetSource == DataSourceEnum.Personal ? CharacterAssetsViewModel : CorpAssetsViewModel;
            int ownerId = assetSource == DataSourceEnum.Personal ? CurrentCharacterId : CurrentCorporationId;
            if (Clipboard.ContainsText())
            {
                string data = Clipboard.GetText();
                try
                {
                    // Trimmed first so leading or trailing blank lines do not become rows;
                    // whitespace-only text ends the import before the dialog.
                    data = data.Trim();


                    if (string.IsNullOrWhiteSpace(data))
                        return;

                    string[] rows = data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);


                    using SelectAssetLocationForm form = new SelectAssetLocationForm(pasteLocations);
                    // Cancelling the dialog ends the import with nothing stored.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        PasteLocationModel location = form.SelectedLocation!;

                        List<string> itemNames = [];
                        List<int> quantities = [];

                        Dictionary<string, int> resolvedNames = [];

                        BusinessLogic business = AppState.Get.Business;

                        foreach (string row in rows)
                        {
                            string[] columns = row.Split("\t");
                            string typeName = columns[0];

                            if (!resolvedNames.ContainsKey(typeName))
                            {
                                EsiSharp.ItemType? type = await business.GetItemType(typeName).ConfigureAwait(false);
                                if (type == null)
                                {
                                    if (AppState.Get.MainPresenter.ShowMessagebox("Unrecognized item name",
                                        "Unable to resolve the type of item with name '" + typeName + "'.\n" +
                                        "To resolve the type of the items pleaes reset any custom named items and ensure items are repackaged for selling\n\n" +
                                        "Press Continue to ignore the error or Abort to cancel the operation",
                                        GalraTecMessageBox.IconType.Warning,
                                        DialogResult.Continue, DialogResult.Abort) == DialogResult.Continue)
                                    {
                                        continue;
                                    }
                                    else
                                        return;
                                }
                                else
                                {
                                    resolvedNames.Add(typeName, type.TypeId);
                                }
                            }

                            itemNames.Add(typeName);
                            // Dots, commas and spaces are removed before parsing, so "1,000",
                            // "1.000" and "1 000" all read as 1000. Text that still fails to parse
                            // counts as 1 and is logged. A missing or empty column is recorded as
                            // -1, which marks a singleton below.
                            if (columns.Length > 1 && columns[1] != string.Empty)
                            {
                                if (!int.TryParse(columns[1].Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty), out int q))
                                {
                                    q = 1;
                                    AppState.Get.Logger.Error("Failed to parse quantity for imported asset type", new { typeName, quantity = columns[1] });
                                }
                                quantities.Add(q);
                            }
                            else
                            {
                                quantities.Add(-1);
                            }
                        }

                        List<EsiSharp.Asset> assets = [];
                        // Pasted items get consecutive ids from the next free pasted id, one per
                        // kept row.
                        long assetId = business.GetNextPastedItemId();
                        long locationId = location.locationId;

                        // For a hangar division target, a synthetic office is added at the
                        // location with the id right after the last item, and the items are placed
                        // inside it. For example, a start of 500 with 3 items gives items 500 to
                        // 502 and office 503. LoadViewModel then treats the items as nested, and
                        // BuildSubItems files them into the division matching the flag.
                        if (location.LocationFlag >= LocationFlag.CorpSag1 && location.LocationFlag <= LocationFlag.CorpSag7)
                        {
                            long containerId = itemNames.Count + assetId;
                            assets.Add(new Asset
                            {
                                ItemId = containerId, // set the container in same location
                                TypeId = ItemTypeIds.OfficeItemTypeId,
                                LocationId = location.locationId,
                                LocationFlag = LocationFlag.CorpOffice,
                                LocationType = LocationType.OtherStructure,
                                Quantity = 1,
                                IsSingleton = true
                            });
                            locationId = containerId;
                        }

                        for (int i = 0; i < itemNames.Count; i++)
                        {
                            // A row without a quantity becomes a singleton with quantity 1; other
                            // rows keep the parsed quantity.
                            bool singleton = quantities[i] == -1;

                            Asset asset = new Asset
                            {
                                ItemId = assetId + i,
                                TypeId = resolvedNames[itemNames[i]],
                                LocationId = locationId,
                                LocationFlag = location.LocationFlag,
                                LocationType = location.locationType,
                                Quantity = singleton ? 1 : quantities[i],
                                IsSingleton = singleton,
                                IsBlueprintCopy = null
                            };
                            assets.Add(asset);
                        }
                        // Stored under the selected location's id even when the items sit inside
                        // the synthetic office.
                        business.UpdatePastedAssets(location.locationId, ownerId, assets);

                        // Reloaded so the pasted items appear; on any error the clipboard text is
                        // logged and the exception rethrown.
                        await LoadViewModel(ownerId, vm).ConfigureAwait(false);


                    }
                }
                catch (Exception ex)
                {
                    AppState.Get.Logger?.Error(ex, new { data });
                    throw;
                }
            }
        }

        /// <summary>
        /// Does nothing for no selection or a node without a type. Otherwise the undercut price is
        /// put on the clipboard before the market is opened for the current character.
        /// </summary>
        internal Task OpenInGameMarket(AssetTreeNode? model, AssetsViewModel vm)
        {
            if (model == null || model.TypeId == 0)
                return Task.CompletedTask;
            CopyUndercutAmountToClipboard(model, vm);

            UserCharacter uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId)!;

            return AppState.Get.Business.OpenInGameMarket(model.TypeId, uc);
        }

        /// <summary>
        /// Works out a price just below the lowest competing sell order for the node's type and
        /// copies it as text. The node's root gives the location, and the root's system gives the
        /// region whose sell orders are read; SellUnderCutScopeSelection -1 keeps only orders at
        /// that location. The tree must be loaded and the node must lie under some root, because
        /// root is dereferenced without a check.
        /// </summary>
        internal static void CopyUndercutAmountToClipboard(AssetTreeNode? model, AssetsViewModel vm)
        {
            AssetTreeNode? root = null;
            // Direct children and grandchildren of each root are searched first; deeper nodes
            // are found by a full search of each root.
            foreach (AssetTreeNode rootTest in vm.RootNodes!)
            {
                if (rootTest.Children.Contains(model))
                {
                    root = rootTest;
                    break;
                }
                foreach (var itr in rootTest.Children)
                {
                    if (itr.HasChildren && itr.Children.Contains(model))
                    {
                        root = rootTest;
                        break;
                    }
                }
            }

            root ??= vm.RootNodes!.FirstOrDefault(r => ContainsNode(r, model));

            int system = AppState.Get.Business.LookupSystemForLocation(root!.LocationId);
            SystemModel systemModel = AppState.Get.Business.LookupSystemModel(system);

            // Only sell orders for the node's type in the root's region are read.
            var orders = AppState.Get.Business.GetRegionMarketOrdersForType(systemModel.RegionId, model.TypeId, OrderType.Sell);
            orders = vm.SellUnderCutScopeSelection == -1 ?
                orders.FindAll(x => x.LocationId == root!.LocationId) :
                orders;

            MarketOrdersModel? lowest = null;

            // Orders flagged as corporation orders are skipped when they carry a corporation id,
            // and other orders when they carry an issuer. Only orders without those fields
            // compete, and the cheapest of them wins.
            foreach (var order in orders)
            {
                if (order.IsCorporation == true)
                {
                    if (order.CorporationId != null)
                        continue;
                }
                else if (order.IssuedBy != null)
                    continue;

                if (lowest == null || order.Price < lowest.Price)
                    lowest = order;
            }

            double undercutBy = 0;
            // The undercut step grows with the price. The loop starts at -4 and counts divisions
            // by 10 until the price drops below 0.01, which leaves the number of integer digits
            // minus 2, floored at 0. Example: 1234.56 gives 2, so an amount of 0.01 becomes 1 and
            // the result is 1233.56. A price of 150 gives 1, so the amount is multiplied by 10,
            // and prices below 100 leave it unscaled.
            if (lowest != null)
            {
                var price = lowest.Price;
                int decimals = -4;
                while (price >= .01)
                {
                    price /= 10;
                    decimals++;
                }
                decimals = Math.Max(decimals, 0);

                double undercutAmount = (double)vm.SellUndercutAmount;
                if (decimals > 0)
                    undercutAmount *= Math.Pow(10, decimals);


                undercutBy = lowest.Price - undercutAmount;
            }

            // With no competing order the copied text is "0". Otherwise the price is formatted
            // with at most two decimals and a dot separator, for example "1233.56".
            Clipboard.SetText(undercutBy.ToString("0.##", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Depth-first search by reference; a node without children returns false.
        /// </summary>
        private static bool ContainsNode(AssetTreeNode node, AssetTreeNode? target)
        {
            if (!node.HasChildren)
                return false;
            foreach (AssetTreeNode c in node.Children!)
            {
                if (c == target || ContainsNode(c, target))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the owner's school and tutorial sell prices once and passes them to
        /// CalceWhereToSell for every root, which writes results onto the leaf nodes.
        /// </summary>
        internal async Task AnalyzeWhereToSell(DataSourceEnum assetSource)
        {
            await Task.Delay(1).ConfigureAwait(false); // force running on thread pool

            AssetsViewModel vm = assetSource == DataSourceEnum.Personal ? CharacterAssetsViewModel : CorpAssetsViewModel;
            int ownerId = assetSource == DataSourceEnum.Personal ? CurrentCharacterId : CurrentCorporationId;

            BusinessLogic business = AppState.Get.Business;

            Dictionary<int, CareerPriceModel> schoolPriceList = business.GetAssetSchoolSellPrices(ownerId);
            Dictionary<int, CareerPriceModel> tutorialPriceList = business.GetAssetTutorialSellPrices(ownerId);

            foreach (var asset in vm.RootNodes!)
            {
                CalceWhereToSell(asset, vm, schoolPriceList, tutorialPriceList);
            }
        }

        /// <summary>
        /// SellLocation -1 means the column is hidden, so nothing is counted. Both 0 and real
        /// location ids go to the business layer with the corporation id, and the counts are then
        /// set on every node of the tree by type id.
        /// </summary>
        internal async Task UpdateActiveOrdersColumn(DataSourceEnum assetSource)
        {
            await Task.Delay(1).ConfigureAwait(false); // force running on thread pool
            BusinessLogic business = AppState.Get.Business;

            AssetsViewModel vm = assetSource == DataSourceEnum.Corporation ? CorpAssetsViewModel : CharacterAssetsViewModel;

            if (vm.SellLocation < 0)
                return;

            Dictionary<int, int> orderCounts = business.GetCorpActivSelleOrdersByType(CurrentCorporationId, vm.SellLocation);

            SetNodeOrderCount(vm.RootNodes!, orderCounts);
        }

        /// <summary>
        /// Recursive. A node whose type has no active order gets null rather than 0, which tells it
        /// apart from a real count of zero.
        /// </summary>
        private void SetNodeOrderCount(List<AssetTreeNode> nodes, Dictionary<int, int> orderCounts)
        {
            if (nodes == null) return;

            foreach (AssetTreeNode node in nodes)
            {
                node.OrderCount = orderCounts.ContainsKey(node.TypeId) ? orderCounts[node.TypeId] : new int?();

                if (node.HasChildren)
                    SetNodeOrderCount(node.Children, orderCounts);
            }
        }

        /// <summary>
        /// Only leaf nodes are scored; container nodes just recurse. Starting from the node's
        /// stored best, each school and tutorial price of every selected faction is compared in a
        /// fixed order. A strictly higher price becomes the new best with its label, a missing
        /// price counts as 0, and a tie keeps the earlier label. WhereToSell and _best change only
        /// when some candidate beats the stored best, so a later run never lowers an earlier
        /// result. Example: stored 0, school 12 and tutorial 15 pick the tutorial label with 15.
        /// </summary>
        private static void CalceWhereToSell(AssetTreeNode asset, AssetsViewModel vm, Dictionary<int, CareerPriceModel> schoolPriceList, Dictionary<int, CareerPriceModel> tutorialPriceList)
        {
            if (asset.HasChildren)
            {
                foreach (AssetTreeNode child in asset.Children!)
                {
                    CalceWhereToSell(child, vm, schoolPriceList, tutorialPriceList);
                }
                return;
            }
            BusinessLogic business = AppState.Get.Business;
            CareerPriceModel? school = schoolPriceList.GetValueOrDefault(asset.TypeId);
            CareerPriceModel? tutorial = tutorialPriceList.GetValueOrDefault(asset.TypeId);

            string? bestChoice = null;
            double best = asset._best;
            // The faction flags can be combined, and then every selected block competes for a
            // single best.
            if (vm.SelectedFaction.HasFlag(FactionEnum.Gallente))
            {
                double value;
                if ((value = (school?.AdvancedSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Clellinon School";
                }
                if ((value = (school?.FedNavySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Couster School";
                }
                if ((value = (school?.CailleSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Trossere School";
                }

                if ((value = (tutorial?.AdvancedSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Cistuvaert Tutorial";
                }
                if ((value = (tutorial?.FedNavySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Duripant Tutorial";
                }
                if ((value = (tutorial?.CailleSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Bourynes Tutorial";
                }
            }
            if (vm.SelectedFaction.HasFlag(FactionEnum.Minmatar))
            {
                double value;
                if ((value = (school?.RepUniSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Malukker School";
                }
                if ((value = (school?.RepMilitarySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Hadaugago School";
                }
                if ((value = (school?.PatorSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Embod School";
                }

                if ((value = (tutorial?.RepUniSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Hulm Tutorial";
                }
                if ((value = (tutorial?.RepMilitarySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Ammold Tutorial";
                }
                if ((value = (tutorial?.PatorSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Ryddinjorn Tutorial";
                }
            }
            if (vm.SelectedFaction.HasFlag(FactionEnum.Amarr))
            {
                double value;
                if ((value = (school?.HedionSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Conoban School";
                }
                if ((value = (school?.AmarrInstituteSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Pasha School";
                }
                if ((value = (school?.ImperialAcademySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Deepari School";
                }

                if ((value = (tutorial?.HedionSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Sehmy Tutorial";
                }
                if ((value = (tutorial?.AmarrInstituteSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Emrayur Tutorial";
                }
                if ((value = (tutorial?.ImperialAcademySell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Chaven Tutorial";
                }
            }
            if (vm.SelectedFaction.HasFlag(FactionEnum.Caldari))
            {
                double value;
                if ((value = (school?.AppliedSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Akiainavas School";
                }
                if ((value = (school?.ScienceSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Jouvulen School";
                }
                if ((value = (school?.StateWarSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Uitra School";
                }
                if ((value = (tutorial?.AppliedSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Todaki Tutorial";
                }
                if ((value = (tutorial?.StateWarSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Kisogo Tutorial";
                }
                if ((value = (tutorial?.ScienceSell).GetValueOrDefault()) > best)
                {
                    best = value;
                    bestChoice = "Amsen Tutorial";
                }
            }
            if (bestChoice != null)
            {
                asset.WhereToSell = bestChoice;
                asset._best = best;
            }
        }

        /// <summary>
        /// Updates the warehouse panel when the scope off the panel is changed
        /// </summary>
        /// <param name="vm"></param>
        /// <returns></returns>
        internal Task WarehouseScopeChanged(AssetsViewModel vm, AssetTreeNode? selected)
        {
            return UpdateWarehousePanel(_selectedType, selected != null ? selected.SystemId : 0, vm);
        }
    }
}
