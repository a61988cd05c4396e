/*
 * Presents the trade blacklist through one shared presenter. It sets the view model's labels,
 * loads the blacklisted products from the shared cache on a background task, and sends add and
 * remove requests to the cache under the TradeBlacklist tag. Each handler returns a status message
 * with a product count, and the added and removed callbacks update the view model only for
 * TradeBlacklist changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Trader
{
    internal class TradeBlacklistPresenter : TradeTagsPresenterBase
    {
        /// <summary>
        /// This is a simple singelton.
        /// </summary>
        public static TradeBlacklistPresenter Get => _Instance;
        /// <summary>
        /// The private constructor means this field holds the only instance.
        /// </summary>
        private static readonly TradeBlacklistPresenter _Instance = new();

        private TradeBlacklistPresenter()
        {
            ViewModel.EmptyListMsg = "blacklist is empty";
            ViewModel.SearchText = "search blacklist";
            ViewModel.BrowserAddText = "Add To Blacklist";
            ViewModel.BrowserRemoveText = "Remove From Blacklist";

            // Loading runs on the thread pool and is not awaited; the base constructor has already
            // started its own market-group load before this line runs.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.TradeBlackProducts;
        }

        protected override string AddToListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.AddToList(ItemTypeTags.TradeBlacklist, groupModel);

            return $"{affectedProducts.Count} products added to Trade Blacklist.";
        }

        protected override string RemoveFromListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.RemoveFromList(ItemTypeTags.TradeBlacklist, groupModel);

            return $"{affectedProducts.Count} products removed from Trade Blacklist.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(ItemTypeTags.TradeBlacklist, products);

            // The count comes from the requested id list, not from anything the cache reports
            // back.
            return $"{products.Count} products removed from Trade Blacklist.";
        }

        protected override void ProductsAdded(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            // The callback carries a tag, so changes to other tags are skipped here.
            if (tag == ItemTypeTags.TradeBlacklist)
            {
                ViewModel.AddedToList(products);
            }
        }

        protected override void ProductsRemoved(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            if (tag == ItemTypeTags.TradeBlacklist)
            {
                ViewModel.RemovedFromList(products);
            }
        }
    }
}
