/*
 * Presents the industry blacklist as a singleton on top of the shared tag presenter base. The
 * constructor sets the blacklist texts on the view model and fills its list from the shared
 * cache's blacklisted products on a background task. Add and remove requests go to that cache
 * under the Blacklist tag and come back as status messages. Change notifications for any other tag
 * are ignored, so only blacklist changes reach this view model.
 */
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class IndustryBlacklistPresenter : IndustryTagsPresenterBase
    {
        private IndustryBlacklistPresenter()
        {
            ViewModel.EmptyListMsg = "blacklist is empty";
            ViewModel.SearchText = "search blacklist";
            ViewModel.BrowserAddText = "Add To Blacklist";
            ViewModel.BrowserRemoveText = "Remove From Blacklist";

            // The list is loaded off the constructing thread and the task is not awaited, so
            // ListedProducts may still be unset for a short time after Get first returns.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.IndyBlackProducts;
        }

        public static IndustryBlacklistPresenter Get => s_instance;
        /// <summary>
        /// Built by the static initializer when the class is first used, which runs the constructor
        /// and starts the load exactly once.
        /// </summary>
        private static readonly IndustryBlacklistPresenter s_instance = new IndustryBlacklistPresenter();

        protected override string AddToListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.AddToList(Models.ItemTypeTags.Blacklist, groupModel);
            // The message reports the Count of the collection the cache returns, not the number of
            // entries in the market group.
            return $"{result.Count} products added to Industry Blacklist.";
        }

        protected override string RemoveFromListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.RemoveFromList(Models.ItemTypeTags.Blacklist, groupModel);
            return $"{result.Count} products removed from Industry Blacklist.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(Models.ItemTypeTags.Blacklist, products);
            // The count here is the size of the requested list, so ids the cache did not remove
            // are counted too.
            return $"{products.Count} products removed from Industry Blacklist.";
        }

        protected override void ProductsAdded(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            // The handler can receive changes for any tag; only Blacklist changes are applied to
            // this list.
            if (tag == Models.ItemTypeTags.Blacklist)
                ViewModel.AddedToList(products);
        }

        protected override void ProductsRemoved(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            if (tag == Models.ItemTypeTags.Blacklist)
                ViewModel.RemovedFromList(products);
        }
    }
}
