/*
 * Builds a market-group tree for the custom-price browser in the background and hands it to the
 * cache's view model. The build result is kept in static fields, so presenters created later can
 * reuse it. Each instance waits on that shared task, then copies the tree roots and a flat list of
 * item leaves onto the view model. Product and price edits are forwarded to the custom price cache
 * by product id.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    class IndustryCustomPricesPresenter
    {
        readonly IndustryCustomPriceCache _cache;
        /// <summary>
        /// Shared by all instances. The constructor starts the build only while this is still null,
        /// and the two lists below are filled when the build completes.
        /// </summary>
        static Task s_loadMarketGroupsTask;
        static List<MarketGroupModel> s_browserRoots, s_browserDropDown;

        internal IndustryCustomPricesPresenter()
        {
            _cache = IndustryCustomPriceCache.Get;
            if (s_loadMarketGroupsTask == null)
                s_loadMarketGroupsTask = Task.Run(LoadMarketGroups);
            // This call is not awaited, so the view model receives its lists some time after
            // construction.
            Task.Run(LoadViewModel).FireAndForget();
        }
        internal IndustryCustomPricesViewModel ViewModel => _cache?.ViewModel;


        /// <summary>
        /// Runs synchronously inside Task.Run and returns a completed task. It links groups to
        /// parents by ParentId, hangs products and materials beneath their groups as TypeId leaves,
        /// and prunes groups left without leaves.
        /// </summary>
        static Task LoadMarketGroups()
        {
            var marketGroups = AppState.Get.Business.GetMarketGroups();
            var browserRoots = new List<MarketGroupModel>();
            // Removes a childless group from the dictionary and from its parent's list, then
            // climbs while each parent becomes empty, nulling its Children. Example: root A holds
            // only B, and B holds only C, which has no items; pruning C empties B, pruning B
            // empties A, and the climb stops at A's null ParentId.
            void RemoveEmptyGroup(MarketGroupModel group, Dictionary<int, MarketGroupModel> marketGroups)
            {
                marketGroups.Remove(group.MarketGroupId);
                if (group.ParentId == null)
                    return;
                var parent = marketGroups[group.ParentId.Value];
                parent.Children.Remove(group);
                if (parent.Children.Count < 1)
                {
                    parent.Children = null;
                    RemoveEmptyGroup(parent, marketGroups);
                }
            }

            foreach (var marketGroup in marketGroups.Values)
            {
                if (marketGroup.ParentId == null)
                {
                    browserRoots.Add(marketGroup);
                    continue;
                }
                var parent = marketGroups[marketGroup.ParentId.Value];
                (parent.Children ??= new List<MarketGroupModel>()).Add(marketGroup);
            }

            var products = AppState.Get.Business.GetIndustryProducts();
            var dd = new List<MarketGroupModel>();
            foreach (var product in products)
            {
                // Products with a null or unknown group id are skipped. Each kept product becomes
                // a new leaf and is also appended to the drop-down list.
                if (product.MarketGroupId == null || !marketGroups.TryGetValue(product.MarketGroupId.Value, out var parent))
                    continue;
                (parent.Children ??= new List<MarketGroupModel>()).Add(new MarketGroupModel() { Name = product.ProductName, TypeId = product.ProductId, ParentId = product.MarketGroupId });
                dd.Add(parent.Children[parent.Children.Count - 1]);

            }
            var reactions = AppState.Get.DB.GetIndustryMaterials();
            foreach (var material in reactions)
            {
                if (material.MarketGroupId == null || !marketGroups.TryGetValue(material.MarketGroupId.Value, out var bp))
                    continue;

                bp.Children ??= new List<MarketGroupModel>();
                // A material already under this group with the same TypeId is not added again, so
                // a type listed as both product and material appears once there.
                if (bp.Children.Exists(x => x.TypeId == material.ProductId))
                    continue;
                bp.Children.Add(new MarketGroupModel() { Name = material.ProductName, TypeId = material.ProductId, ParentId = material.MarketGroupId });
                dd.Add(bp.Children[bp.Children.Count - 1]);
            }
            // Iterates a snapshot because RemoveEmptyGroup edits the dictionary. This prunes
            // groups that have nothing beneath them; a group already pruned with its child is
            // skipped, as its parent may be gone too.
            foreach (var group in marketGroups.Values.ToList())
                if (group.Children is not { Count: > 0 } && marketGroups.ContainsKey(group.MarketGroupId))
                    RemoveEmptyGroup(group, marketGroups);
            // Pruning removes roots from the dictionary but not from this list, so roots left with
            // no children are dropped here.
            foreach (var group in browserRoots.ToList())
                if (group.Children is not { Count: > 0 })
                    browserRoots.Remove(group);

            s_browserRoots = browserRoots;
            s_browserDropDown = dd;
            return Task.CompletedTask;
        }

        async Task LoadViewModel()
        {
            // Once the shared build has finished, later instances pass this point without waiting.
            await s_loadMarketGroupsTask.ConfigureAwait(false);
            ViewModel.BrowserRoots = s_browserRoots;
            ViewModel.DropDownItems = s_browserDropDown;
        }
        internal Task DeleteProduct(int productId) => _cache.DeleteCustomPrice(productId);

        internal Task DeleteProducts(List<int> list) => _cache.DeleteProducts(list);

        internal Task AddProducts(MarketGroupModel model) => _cache.AddProducts(model);

        internal Task DeleteProducts(MarketGroupModel model) => _cache.DeleteProducts(model);

        internal Task SetBuyPrice(IndustryCustomPriceModel model, double? newVal) => _cache.SetBuyPrice(model.ProductId, newVal);

        internal Task SetSellPrice(IndustryCustomPriceModel model, double? newVal) => _cache.SetSellPrice(model.ProductId, newVal);
    }
}
