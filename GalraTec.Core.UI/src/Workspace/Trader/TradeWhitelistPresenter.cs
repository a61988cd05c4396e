/*
 * Presents the trade whitelist through one shared presenter. It sets the view model's labels,
 * loads the whitelisted products from the shared cache on a background task, and sends add and
 * remove requests to the cache under the TradeWhitelist tag. Each handler returns a status message
 * with a product count, and the added and removed callbacks update the view model only for
 * TradeWhitelist changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Trader
{
    internal class TradeWhitelistPresenter : TradeTagsPresenterBase
    {
        /// <summary>
        /// This is a simple singelton.
        /// </summary>
        public static TradeWhitelistPresenter Get => _Instance;
        /// <summary>
        /// The private constructor means this field holds the only instance.
        /// </summary>
        private static readonly TradeWhitelistPresenter _Instance = new();

        private TradeWhitelistPresenter()
        {
            ViewModel.EmptyListMsg = "whitelist is empty";
            ViewModel.SearchText = "search whitelist";
            ViewModel.BrowserAddText = "Add To Whitelist";
            ViewModel.BrowserRemoveText = "Remove From Whitelist";

            // Loading runs on the thread pool and is not awaited; the base constructor has already
            // started its own market-group load before this line runs.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.TradeWhiteProducts;
        }

        protected override string AddToListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.AddToList(ItemTypeTags.TradeWhitelist, groupModel);

            return $"{affectedProducts.Count} products added to Trade Whitelist.";
        }

        protected override string RemoveFromListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.RemoveFromList(ItemTypeTags.TradeWhitelist, groupModel);

            return $"{affectedProducts.Count} products removed from Trade Whitelist.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(ItemTypeTags.TradeWhitelist, products);

            // The count comes from the requested id list, not from anything the cache reports
            // back.
            return $"{products.Count} products removed from Trade Whitelist.";
        }

        protected override void ProductsAdded(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            // The callback carries a tag, so changes to other tags are skipped here.
            if (tag == ItemTypeTags.TradeWhitelist)
            {
                ViewModel.AddedToList(products);
            }
        }

        protected override void ProductsRemoved(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            if (tag == ItemTypeTags.TradeWhitelist)
            {
                ViewModel.RemovedFromList(products);
            }
        }
    }
}
