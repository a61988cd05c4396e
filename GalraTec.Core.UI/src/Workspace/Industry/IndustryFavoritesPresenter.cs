/*
 * Presents the industry favorites list as a singleton on top of the shared tag presenter base. The
 * constructor sets the favorites texts on the view model and loads the list from the shared
 * cache's favorite products on a background task. Add and remove requests go to that cache under
 * the Favorite tag and return status messages with counts. Change notifications for other tags are
 * filtered out, so only favorites changes update this view model.
 */
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class IndustryFavoritesPresenter : IndustryTagsPresenterBase
    {
        private IndustryFavoritesPresenter()
        {
            ViewModel.EmptyListMsg = "favorite list is empty";
            ViewModel.SearchText = "search favorites";
            ViewModel.BrowserAddText = "Add To Favorites";
            ViewModel.BrowserRemoveText = "Remove From Favorites";

            // The background load is not awaited, so ListedProducts may be unset briefly after the
            // instance is first created.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.IndyFavoriteProducts;
        }

        public static IndustryFavoritesPresenter Get => s_instance;
        /// <summary>
        /// The static initializer creates the single instance on first use, so the constructor and
        /// its load run once.
        /// </summary>
        private static readonly IndustryFavoritesPresenter s_instance = new IndustryFavoritesPresenter();

        protected override string AddToListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.AddToList(Models.ItemTypeTags.Favorite, groupModel);
            // The count comes from the collection the cache returns, not from the size of the
            // market group.
            return $"{result.Count} products added to Industry Favorites.";
        }

        protected override string RemoveFromListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.RemoveFromList(Models.ItemTypeTags.Favorite, groupModel);
            return $"{result.Count} products removed from Industry Favorites.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(Models.ItemTypeTags.Favorite, products);
            // Reports the number of ids requested, including any the cache did not actually
            // remove.
            return $"{products.Count} products removed from Industry Favorites.";
        }

        protected override void ProductsAdded(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            // Notifications can arrive for any tag; only Favorite changes are applied here.
            if (tag == Models.ItemTypeTags.Favorite)
                ViewModel.AddedToList(products);
        }

        protected override void ProductsRemoved(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            if (tag == Models.ItemTypeTags.Favorite)
                ViewModel.RemovedFromList(products);
        }
    }
}
