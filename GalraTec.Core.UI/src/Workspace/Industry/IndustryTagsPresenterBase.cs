/*
 * Builds the market group browser tree shared by every industry tags presenter. The static
 * constructor starts LoadMarketGroups once per type. Each instance constructor queues
 * LoadViewModel, which waits for that load and then hands the shared roots and the product
 * drop-down list to its own view model. The load links groups to their parents, hangs each
 * industry product under its market group as a leaf, and prunes every branch that ends up with no
 * products.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry;

internal abstract class IndustryTagsPresenterBase : TypeListPresenterBase
{
    private static Task s_loadMarketGroupsTask;

    static IndustryTagsPresenterBase()
    {
        s_loadMarketGroupsTask = Task.Run(LoadMarketGroups);
    }

    public IndustryTagsPresenterBase()
    {
        // Runs in the background so that construction never blocks on the shared load.
        Task.Run(LoadViewModel).FireAndForget();
    }

    private async Task LoadViewModel()
    {
        // Every instance awaits the same static task, so the load runs once and later instances
        // get the finished result at once.
        await s_loadMarketGroupsTask.ConfigureAwait(false);

        ViewModel.BrowserRoots = s_browserRoots;
        ViewModel.DropDownItems = s_browserDropDown;
    }

    private static void LoadMarketGroups()
    {
        Dictionary<int, MarketGroupModel> marketGroups = AppState.Get.Business.GetMarketGroups();

        var root = new List<MarketGroupModel>();
        foreach (MarketGroupModel group in marketGroups.Values)
        {
            if (!group.ParentId.HasValue)
            {
                root.Add(group);
            }
            else
            {
                // Every ParentId must be a key in the dictionary; otherwise the indexer throws and
                // the shared load task faults.
                MarketGroupModel parent = marketGroups[group.ParentId.Value];
                parent.Children ??= new List<MarketGroupModel>();
                parent.Children.Add(group);
            }
        }

        List<IndustryProductModel> industryProducts = AppState.Get.Business.GetIndustryProducts();
        var products = new List<MarketGroupModel>();
        foreach (IndustryProductModel product in industryProducts)
        {
            // Products with no market group, or with a group id that is not in the dictionary, are
            // left out of both the tree and the drop-down list.
            if (product.MarketGroupId.HasValue && marketGroups.TryGetValue(product.MarketGroupId.Value, out MarketGroupModel? parent))
            {
                parent.Children ??= new List<MarketGroupModel>();
                var child = new MarketGroupModel
                {
                    Name = product.ProductName,
                    TypeId = product.ProductId,
                    ParentId = product.MarketGroupId
                };
                parent.Children.Add(child);
                products.Add(child);
            }
        }

        // Removes an empty group from the dictionary, detaches it from its parent, and repeats
        // upward while the parent is left empty. For example, in a chain A > B > C where C is
        // empty, C goes first, then B, then A.
        void RemoveEmptyGroup(MarketGroupModel group, Dictionary<int, MarketGroupModel> marketGroups)
        {
            marketGroups.Remove(group.MarketGroupId);
            if (group.ParentId == null)
            {
                return;
            }

            if (!marketGroups.TryGetValue(group.ParentId.Value, out MarketGroupModel? parent))
            {
                return;
            }

            parent.Children?.Remove(group);
            if (parent.Children == null || parent.Children.Count == 0)
            {
                parent.Children = null;
                RemoveEmptyGroup(parent, marketGroups);
            }
        }

        // Iterates over a snapshot, because RemoveEmptyGroup removes entries from the dictionary
        // during the loop.
        foreach (MarketGroupModel group in marketGroups.Values.ToList())
        {
            if (group.Children is null or { Count: 0 })
            {
                RemoveEmptyGroup(group, marketGroups);
            }
        }

        // Pruning removes only dictionary entries and child links, so top-level groups left empty
        // are dropped from the root list here.
        foreach (MarketGroupModel group in root.ToList())
        {
            if (group.Children is null or { Count: 0 })
            {
                root.Remove(group);
            }
        }

        s_browserRoots = root;
        s_browserDropDown = products;
    }
}
