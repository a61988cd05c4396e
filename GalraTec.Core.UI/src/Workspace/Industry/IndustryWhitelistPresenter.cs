/*
 * Singleton presenter that manages the industry whitelist. The constructor sets the view model's
 * texts, then fills its list from the shared tag cache on a worker thread. The add and remove
 * handlers change the WhiteList tag through that cache and return a status message with a count.
 * The added and removed callbacks update the view model only for WhiteList events.
 */
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class IndustryWhitelistPresenter : IndustryTagsPresenterBase
    {
        private IndustryWhitelistPresenter()
        {
            ViewModel.EmptyListMsg = "whitelist is empty";
            ViewModel.SearchText = "search whitelist";
            ViewModel.BrowserAddText = "Add To Whitelist";
            ViewModel.BrowserRemoveText = "Remove From Whitelist";

            // Because the load runs on a worker thread, ListedProducts is set some time after the
            // constructor has returned.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private void LoadViewModel()
        {
            ViewModel.ListedProducts = s_cache.IndyWhiteProducts;
        }

        public static IndustryWhitelistPresenter Get => s_instance;
        private static readonly IndustryWhitelistPresenter s_instance = new IndustryWhitelistPresenter();

        protected override string AddToListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.AddToList(Models.ItemTypeTags.WhiteList, groupModel);
            return $"{result.Count} products added to Industry Whitelist.";
        }

        protected override string RemoveFromListHandler(Models.MarketGroupModel groupModel)
        {
            var result = s_cache.RemoveFromList(Models.ItemTypeTags.WhiteList, groupModel);
            return $"{result.Count} products removed from Industry Whitelist.";
        }

        protected override string RemoveFromListHandler(List<int> products)
        {
            s_cache.RemoveFromList(Models.ItemTypeTags.WhiteList, products);
            // The count is of the ids passed in, not of how many were actually whitelisted.
            return $"{products.Count} products removed from Industry Whitelist.";
        }

        protected override void ProductsAdded(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            // Every tag presenter receives these events, so checking the tag keeps favorite and
            // blacklist changes out of this list.
            if (tag == Models.ItemTypeTags.WhiteList)
                ViewModel.AddedToList(products);
        }

        protected override void ProductsRemoved(Models.ItemTypeTags tag, List<Models.TaggedTypeModel> products)
        {
            if (tag == Models.ItemTypeTags.WhiteList)
                ViewModel.RemovedFromList(products);
        }
    }
}
