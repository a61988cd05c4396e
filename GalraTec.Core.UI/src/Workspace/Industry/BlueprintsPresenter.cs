/*
 * Builds and maintains the blueprint library tree for either the selected character or their
 * corporation, depending on the data source fixed at construction. CharacterSelected picks the
 * owner id and stores it. Every later rebuild, whether from a checkbox change, an update or an
 * import, reuses that stored id. RefreshViewModel pulls blueprints, products and locations from
 * the business layer and fills in missing product and location data. It then optionally stacks
 * identical entries and arranges the nodes under location and/or product branches before
 * publishing totals. Missing icons are fetched by one background loop fed through a queue, while
 * export and import pass a file stream from a dialog to the business layer.
 */
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Concurrent;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class BlueprintsPresenter : PresenterBase
{
    /// <summary>
    /// The view model's checkbox event is wired in the constructor, so toggles in the view rebuild
    /// the tree.
    /// </summary>
    internal BlueprintsViewModel ViewModel { get; } = new();
    /// <summary>
    /// Fixed for the presenter's lifetime; it selects personal versus corporation owner ids, sync
    /// calls and default file names.
    /// </summary>
    internal readonly DataSourceEnum _dataSource;
    /// <summary>
    /// Owner id last chosen by CharacterSelected; it stays 0 until that runs, and the refresh,
    /// update, export and import paths all reuse it.
    /// </summary>
    private int _ownerId;

    internal BlueprintsPresenter(IndustryWorkspace workspace, DataSourceEnum dataSource) : base(workspace)
    {
        _dataSource = dataSource;

        ViewModel.CheckboxChanged += ViewModel_CheckboxChanged;
    }

    /// <summary>
    /// Rebuilds with the stored owner rather than re-reading the current selection, so a toggle
    /// keeps showing the same owner.
    /// </summary>
    private async void ViewModel_CheckboxChanged() => await RefreshViewModel(_ownerId).ConfigureAwait(false);

    /// <summary>
    /// Suffix that keeps personal and corporation instances apart in persisted keys, e.g.
    /// ";Personal".
    /// </summary>
    internal string GetPersistSuffix() => $";{_dataSource}";

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        // Personal sources show the character's blueprints; any other value falls through to the
        // corporation id.
        _ownerId = _dataSource is DataSourceEnum.Personal ? CurrentCharacterId : CurrentCorporationId;
        return RefreshViewModel(_ownerId);
    }

    /// <summary>
    /// Rebuilds RootNodes and the summary counts for one owner. Each blueprint that passes the
    /// original/copy filter becomes a leaf with product, group, category and location filled in.
    /// The optional stacking, location grouping and product grouping passes then reshape the list.
    /// The products and locations maps are extended in place with anything invented or resolved
    /// here. As a result, every leaf that reaches the node list has a products entry under its type
    /// id, which the grouping passes index directly.
    /// </summary>
    private async Task RefreshViewModel(int ownerId)
    {
        // Awaiting a real delay with ConfigureAwait(false) moves the rest of the rebuild onto a
        // thread-pool thread instead of the context that raised the change.
        await Task.Delay(1).ConfigureAwait(false);
        var vm = ViewModel;
        var business = AppState.Get.Business;

        // Clearing RootNodes first lets the view show the loading message while the rebuild runs.
        vm.EmptyListMessage = "loading blueprints...";
        vm.RootNodes = null;

        List<BlueprintTreeNode> blueprintNodes = [];
        var originals = 0;
        var products = business.GetBlueprintProducts(ownerId);
        var locations = business.GetBlueprintLocations(ownerId);
        Dictionary<long, BlueprintTreeNode> locationRoots = [];
        // Pre-creates a branch for every known location; branches that end up with no children are
        // removed after grouping.
        if (vm.GroupByLocation)
        {
            foreach (var loc in locations.Values)
            {
                locationRoots.Add(loc.LocationId, new(loc.LocationId, loc.Name, loc.SystemId, true));
            }
        }

        var blueprints = business.GetBlueprintModels(ownerId);
        foreach (var blueprint in blueprints.Values)
        {
            // Negative Runs marks an original. Originals are counted even when hidden, so
            // OriginalsCount and CopiesCount describe the whole set, not the filtered view.
            if (blueprint.Runs is < 0)
            {
                originals++;
                if (!vm.ShowBPO)
                {
                    continue;
                }
            }
            else if (!vm.ShowBPC)
            {
                continue;
            }

            // Products are keyed by blueprint type id. On a miss the fallback chain is: the local
            // DB item type, then the business lookup by id, then either a product built from the
            // blueprint itself or one guessed from its name.
            products.TryGetValue(blueprint.TypeId, out var product);
            if (product == null)
            {
                var itemModel = AppState.Get.DB.GetItemType(blueprint.TypeId);
                if(itemModel == null)
                {
                    // Type isn't in DB. Try ESI instead.
                    try
                    {
                        itemModel = await business.GetItemType(blueprint.TypeId).ConfigureAwait(false);
                    }
                    catch
                    {
                        itemModel = null;
                        AppState.Get.Logger.Warning("BlueprintPresenter: Missing product for blueprint", new { blueprint.TypeId });
                    }
                }

                if (itemModel != null)
                {
                    // Try to find the product for the blueprint
                    var myGroup = business.LookupGroupModel(itemModel.GroupId);
                    if (myGroup.CategoryId == 34)
                    {
                        // Blueprint has no matching product. Might be a buggy database or a badly named
                        // Formula (such as PHM or CHK). Try to make a fake product using the blueprint.
                        product = new()
                        {
                            BlueprintId = blueprint.TypeId,
                            GroupId = myGroup.GroupId,
                            ProductId = blueprint.TypeId,
                            ProductName = blueprint.TypeName
                        };
                        // Adding the entry lets the grouping passes find this product and counts
                        // it in DistinctTypes.
                        products.Add(product.BlueprintId, product);
                    }
                    else
                    {
                        // Try to find the product by parsing the blueprint name
                        var guessTypeName = blueprint.TypeName.Replace(" Blueprint", string.Empty);
                        var typeModel = await business.GetItemType(guessTypeName).ConfigureAwait(false);
                        if (typeModel != null)
                        {
                            myGroup = business.LookupGroupModel(typeModel.GroupId);
                            product = new()
                            {
                                BlueprintId = blueprint.TypeId,
                                GroupId = myGroup.GroupId,
                                ProductId = typeModel.TypeId,
                                ProductName = typeModel.Name,
                            };
                        }
                        else
                        {
                            AppState.Get.Logger.Warning("BlueprintPresenter: Missing product data for blueprint", new { blueprint.TypeId });
                            product = new()
                            {
                                BlueprintId = blueprint.TypeId,
                                GroupId = myGroup.GroupId,
                                ProductId = blueprint.TypeId,
                                ProductName = guessTypeName + " (missing type info)"
                            };
                        }

                        // The suffix marks the leaf as having an inferred product; it changes the
                        // BlueprintModel object returned by the business layer.
                        blueprint.TypeName += " (missing industry data)";
                        products.Add(product.BlueprintId, product);
                    }
                }

                // With no item type at all the blueprint is left out of the tree, though it still
                // counts in the totals below.
                if (product == null)
                {
                    continue;
                }
            }

            // This fills name and group on the product object held in the map, so later blueprints
            // for the same product find them already set.
            if (product.ProductName == null)
            {
                // We are using old datadump. Get info from get itemtype instead
                var itemtype = await business.GetItemType(product.ProductId).ConfigureAwait(false);
                product.ProductName = itemtype.Name;
                product.GroupId = itemtype.GroupId;
            }

            // Leaf rows show the product's group and category, not the blueprint's own.
            var myItemGroup = business.LookupGroupModel(product.GroupId.Value);
            BlueprintTreeNode node = new(blueprint, myItemGroup.Name, myItemGroup.Category.Name)
            {
                ProductId = product.ProductId,
            };

            LocationModel? location;
            locations.TryGetValue(blueprint.LocationId, out location);
            // An unknown location is looked up among assets first, then resolved through the
            // current user character. It is then cached in locations and, when grouping by
            // location, given a branch so the grouping pass can index it.
            if (location == null)
            {
                // Might be IL12-2 asset bug. Fetch proper location instead
                location = business.GetAssetLocation(blueprint.LocationId);
                if (location == null)
                {
                    location = await business.ResolveLocation(blueprint.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                }

                locations.TryAdd(blueprint.LocationId, location);
                if (vm.GroupByLocation)
                {
                    locationRoots.TryAdd(location.LocationId, new(location.LocationId, location.Name, location.SystemId, true));
                }
            }

            node.LocationId = location.LocationId;
            node.Location = location.Name;

            blueprintNodes.Add(node);

            product = null;
        }

        // Stacking merges leaves into one node per key and sums their Quantity. With
        // IgnoreVariations the key is type plus original flag, with location added only when
        // grouping by location. For example, two copies of type 1000 at location 5 with different
        // ME become one node of quantity 2 with Runs, ME and TE unset. Otherwise the key also
        // holds location, runs, ME and TE, so only exact duplicates merge.
        if (vm.StackIdentical)
        {
            Dictionary<string, BlueprintTreeNode> stackedNodes = [];
            string identKey;
            foreach (var curNode in blueprintNodes)
            {
                if (vm.IgnoreVariations)
                {
                    identKey = $"{(vm.GroupByLocation ? curNode.LocationId.ToString() : string.Empty)}:{curNode.TypeId}:{curNode.IsOriginal}";
                }
                else
                {
                    identKey = $"{curNode.LocationId}:{curNode.TypeId}:{curNode.IsOriginal}:{curNode.Runs}:{curNode.ME}:{curNode.TE}";
                }

                stackedNodes.TryGetValue(identKey, out var node);
                if (node == null)
                {
                    // The first leaf of each key is copied rather than reused, so adding
                    // quantities leaves the original leaf untouched.
                    node = new(curNode, vm.IgnoreVariations, vm.GroupByLocation);
                    stackedNodes.Add(identKey, node);
                }
                else
                {
                    node.Quantity += curNode.Quantity;
                }
            }

            blueprintNodes = [.. stackedNodes.Values];
        }

        if (vm.GroupByLocation)
        {
            if (vm.GroupByProduct)
            {
                // Within each location, leaves go under a product branch built from the products
                // map. Both the branch and the location add the leaf quantity, truncated to int.
                foreach (var node in blueprintNodes)
                {
                    var locationRoot = locationRoots[node.LocationId];
                    // Finding the branch is a linear search over the location's children.
                    var branch = locationRoot.Children.Find(x => x.ProductId == node.ProductId);
                    if (branch == null)
                    {
                        branch = new(products[node.TypeId]);
                        locationRoot.Children.Add(branch);
                    }

                    branch.Children!.Add(node);
                    branch.ItemCount += (int)(node.Quantity ?? 0);
                    locationRoot.ItemCount += (int)(node.Quantity ?? 0);
                }
            }
            else
            {
                foreach (var node in blueprintNodes)
                {
                    var locationRoot = locationRoots[node.LocationId];
                    locationRoot.Children!.Add(node);
                    locationRoot.ItemCount += (int)(node.Quantity ?? 0);
                }
            }

            // ToArray takes a snapshot, so removing empty roots does not touch the collection
            // being enumerated.
            foreach (var node in locationRoots.Values.ToArray())
            {
                if((node.Children?.Count ?? 0) <= 0)
                {
                    locationRoots.Remove(node.LocationId);
                }
            }

            vm.RootNodes = [.. locationRoots.Values];
        }
        else if (vm.GroupByProduct)
        {
            // Without location grouping, one root per product id collects matching leaves from
            // every location.
            Dictionary<int, BlueprintTreeNode> productRoots = [];
            foreach (var node in blueprintNodes)
            {
                if (!productRoots.TryGetValue(node.ProductId, out var productRoot))
                {
                    productRoot = new(products[node.TypeId]);
                    productRoots.Add(node.ProductId, productRoot);
                }

                productRoot.Children!.Add(node);
                productRoot.ItemCount += (int)(node.Quantity ?? 0);
            }

            vm.RootNodes = [.. productRoots.Values];
        }
        else
        {
            vm.RootNodes = blueprintNodes;
        }

        // Totals use the unfiltered blueprint count and the size of the products map, including
        // entries added above.
        var blueprintsCount = blueprints.Count;
        var distinctTypesCount = products.Count;
        var copyOfCount = blueprintsCount - originals;
        vm.Totalblueprints = blueprintsCount;
        vm.DistinctTypes = distinctTypesCount;
        vm.CopiesCount = copyOfCount;
        vm.OriginalsCount = originals;

        // Shows the ESI sync times recorded for this owner's blueprint group.
        var lastModified = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Blueprints, ownerId);
        vm.EsiLastUpdated = lastModified.LastModified;
        vm.EsiExpires = lastModified.Expires;
        // Set last, so the text changes from loading to not-found only once the tree is built.
        vm.EmptyListMessage = "no blueprints found";
    }

    /// <summary>
    /// Syncs personal or corporation blueprints depending on the data source, forcing ESI when that
    /// box is checked, and then rebuilds. Afterwards it restores the message from before the update
    /// over the one RefreshViewModel sets at its end.
    /// </summary>
    internal async Task UpdateBlueprints()
    {
        var vm = ViewModel;
        var oldMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "updating blueprints...";

        if (_dataSource is DataSourceEnum.Personal)
        {
            await AppState.Get.Business.UpdateBlueprints(CurrentUserCharacter, vm.ForceEsiSync).ConfigureAwait(false);
        }
        else
        {
            await AppState.Get.Business.UpdateCorpBlueprints(CurrentCorporationId, CurrentUserCharacter, vm.ForceEsiSync).ConfigureAwait(false);
        }

        await RefreshViewModel(_ownerId).ConfigureAwait(false);
        vm.EmptyListMessage = oldMessage;
    }

    /// <summary>
    /// Nodes whose icon is missing; the queue is drained by one background loop at a time.
    /// </summary>
    private readonly ConcurrentQueue<BlueprintTreeNode> _missingIconQueue = new();
    private Task _missingIconsTask = Task.CompletedTask;
    internal void SignalMissingIcon(BlueprintTreeNode node)
    {
        _missingIconQueue.Enqueue(node);
        // A loop that is still running dequeues the new node itself, so a new task is started only
        // once the previous one has completed.
        if (!_missingIconsTask.IsCompleted)
        {
            return;
        }

        _missingIconsTask = Task.Run(FetchMissingIcons);
    }

    private async Task FetchMissingIcons()
    {
        var vm = ViewModel;
        while (_missingIconQueue.TryDequeue(out var node))
        {
            var didUpdate = false;
            // Nodes with Runs set fetch blueprint icons. Branches and stacks made with
            // IgnoreVariations have no Runs and fetch the plain item icon for their type id.
            if (node.Runs is not null)
            {
                didUpdate = await AppState.Get.Business.DownloadMissingBlueprintIcons(node.TypeId).ConfigureAwait(false);
            }
            else
            {
                didUpdate = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);
            }

            // Only a successful download sets HasIcon and asks the view to redraw that node;
            // RefreshItem is raised on this worker thread.
            if (didUpdate)
            {
                node.HasIcon = true;
                vm.RefreshItem(node);
            }
        }
    }

    internal async Task ExportLibrary()
    {
        var bus = AppState.Get.Business;
        // The default file name is the character's name or, for corporation data, the
        // corporation's name fetched first.
        var defaultFilename = _dataSource switch
        {
            DataSourceEnum.Personal => CurrentUserCharacter.Name,
            _ => (await bus.GetCorporation(CurrentCorporationId).ConfigureAwait(true)).Name,
        };

        SaveFileDialog dialog = new()
        {
            OverwritePrompt = true,
            CheckWriteAccess = true,
            DefaultExt = "bplibrary",
            Filter = "GalraTec Blueprint Library|*.bplibrary",
            AddExtension = true,
            AddToRecent = true,
            Title = "GalraTec! Blueprint Library Export",
            ValidateNames = true,
            FileName = defaultFilename
        };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        // If OpenFile returns no stream, the export ends without a message.
        if (dialog.OpenFile() is not Stream exportFile)
        {
            return;
        }

        // The stream is closed whether or not the export throws; an exception still propagates and
        // skips the success message.
        try
        {
            await bus.ExportBlueprintLibrary(_ownerId, exportFile).ConfigureAwait(false);
            AppState.Get.MainPresenter.ShowMessagebox("GalraTec! Blueprint Library Export", "Library was successfully exported.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
        }
        finally
        {
            exportFile.Close();
        }
    }

    internal async Task ImportLibrary()
    {
        var bus = AppState.Get.Business;
        var suggestedFilename = _dataSource switch
        {
            DataSourceEnum.Personal => CurrentUserCharacter.Name,
            _ => (await bus.GetCorporation(CurrentCorporationId).ConfigureAwait(true)).Name,
        };

        using OpenFileDialog dialog = new()
        {
            DefaultExt = "bplibrary",
            Filter = "GalraTec Blueprint Library|*.bplibrary",
            AddExtension = true,
            AddToRecent = true,
            Title = "GalraTec! Blueprint Library Import",
            FileName = suggestedFilename
        };

        if (dialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        if (dialog.OpenFile() is not Stream importFile)
        {
            return;
        }

        try
        {
            await bus.ImportBlueprintLibrary(importFile).ConfigureAwait(false);

            AppState.Get.MainPresenter.ShowMessagebox("GalraTec! Blueprint Library Import", "Library was successfully imported.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
            // After a successful import the tree is rebuilt for the stored owner so the imported
            // entries appear.
            await RefreshViewModel(_ownerId);
        }
        finally
        {
            importFile.Close();
        }
    }
}
