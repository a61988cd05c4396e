/*
 * Presents the trade favorites list through one shared presenter. It sets the view model's labels,
 * loads the favorite products from the shared cache on a background task, and sends add and remove
 * requests to the cache under the TradeFavorite tag. Each handler returns a status message with a
 * product count, and the added and removed callbacks update the view model only for TradeFavorite
 * changes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Trader
{
    internal class TradeFavoritesPresenter : TradeTagsPresenterBase
    {
        /// <summary>
        /// This is a simple singelton.
        /// </summary>
        public static TradeFavoritesPresenter Get => s_instance;
        /// <summary>
        /// The private constructor means this field holds the only instance.
        /// </summary>
        private static readonly TradeFavoritesPresenter s_instance = new();

        private TradeFavoritesPresenter()
        {
            ViewModel.EmptyListMsg = "favorite list is empty";
            ViewModel.SearchText = "search favorites";
            ViewModel.BrowserAddText = "Add To Favorites";
            ViewModel.BrowserRemoveText = "Remove From Favorites";

            // Loading runs on the thread pool and is not awaited; the base constructor has already
            // started its own market-group load before this line runs.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.TradeFavoriteProducts;
        }

        protected override string AddToListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.AddToList(ItemTypeTags.TradeFavorite, groupModel);

            return $"{affectedProducts.Count} products added to Trade Favorites.";
        }

        protected override string RemoveFromListHandler(MarketGroupModel groupModel)
        {
            var affectedProducts = s_cache.RemoveFromList(ItemTypeTags.TradeFavorite, groupModel);

            return $"{affectedProducts.Count} products removed from Trade Favorites.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(ItemTypeTags.TradeFavorite, products);

            // The count comes from the requested id list, not from anything the cache reports
            // back.
            return $"{products.Count} products removed from Trade Favorites.";
        }

        protected override void ProductsAdded(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            // The callback carries a tag, so changes to other tags are skipped here.
            if (tag == ItemTypeTags.TradeFavorite)
            {
                ViewModel.AddedToList(products);
            }
        }

        protected override void ProductsRemoved(ItemTypeTags tag, List<TaggedTypeModel> products)
        {
            if (tag == ItemTypeTags.TradeFavorite)
            {
                ViewModel.RemovedFromList(products);
            }
        }
    }
}
