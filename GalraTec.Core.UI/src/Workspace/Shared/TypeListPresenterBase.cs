using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Cache;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Shared
{
    /// <summary>
    /// Base class for Shopping and Watching list windows controller
    /// </summary>
    abstract class TypeListPresenterBase
    {
        /// <summary>
        /// Handler for cache update message.
        /// </summary>
        /// <param name="tag">Item tag that the products were added to</param>
        /// <param name="products">List<TaggedTypeModel> of products that were added</param>
        abstract protected void ProductsAdded(ItemTypeTags tag, List<TaggedTypeModel> products);
        /// <summary>
        /// Handler for cache update message.
        /// </summary>
        /// <param name="tag">Item tag that the products were removed from</param>
        /// <param name="products">List<TaggedTypeModel> of removed products</param>
        abstract protected void ProductsRemoved(ItemTypeTags tag, List<TaggedTypeModel> products);
        /// <summary>
        /// Handler for async call to search if the market group has types, and to add them to the list.
        /// </summary>
        /// <param name="groupModel">MarketGroupModel to add</param>
        /// <returns>Status text message</returns>
        abstract protected string AddToListHandler(MarketGroupModel groupModel);
        /// <summary>
        /// Handler for async call to search if the market group has types, and to remove them from the list.
        /// </summary>
        /// <param name="groupModel">MarketGroupModel to remove.</param>
        /// <returns>Status text message.</returns>
        abstract protected string RemoveFromListHandler(MarketGroupModel groupModel);
        /// <summary>
        /// Handler for async call to remove a list of types from the list.
        /// </summary>
        /// <param name="products">List<int> of product id to remove.</param>
        /// <returns>Status text message.</returns>
        abstract protected string RemoveFromListHandler(List<int> products);
        /// <summary>
        /// Object implements the interface shared by shopping and watch list views
        /// </summary>
        public TypeListViewModel ViewModel { get; private set; } = new TypeListViewModel();
        /// <summary>
        /// reference to the cached list of distict tagged types
        /// </summary>
        static readonly protected TaggedTypesCache s_cache = TaggedTypesCache.Get;
        /// <summary>
        /// cached Market browser model
        /// </summary>
        static protected List<MarketGroupModel> s_browserRoots = null;
        /// <summary>
        /// Static like s_browserRoots, so one list is shared by all presenters and is null until
        /// assigned.
        /// </summary>
        static protected List<MarketGroupModel> s_browserDropDown = null;
        protected TypeListPresenterBase()
        {
            // The cache is static and shared, so every presenter gets added and removed notices
            // for all tags, and the cache holds a reference to each presenter through these
            // handlers.
            s_cache.ProductsAdded += ProductsAdded;
            s_cache.ProductsRemoved += ProductsRemoved;
        }
        /// <summary>
        /// Async method to add all products in a market group to the list
        /// </summary>
        /// <param name="groupModel">MarketGroupModel to add.</param>
        /// <returns></returns>
        internal async Task AddMarketGroupProducts(MarketGroupModel groupModel)
        {
            // Turned on while still on the calling thread, before the first await.
            Application.UseWaitCursor = true;
            // Because of ConfigureAwait(false), the handler, the StatusText assignment and the
            // cursor reset below run on a thread-pool thread, not the UI thread.
            await Task.Delay(1).ConfigureAwait(false);                //+v2.1.84 enque behind pending async tasks (ui lag)
            try
            {
                var status = AddToListHandler(groupModel);
                AppState.Get.MainViewModel.StatusText = status;
            }
            finally
            {
                // Placed in finally so a throwing handler still clears the cursor. The exception
                // then faults the returned Task, and the status text is left as it was.
                Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Async method to remove all products in a market group from the list
        /// </summary>
        /// <param name="groupModel">MarketGroupModel to removed.</param>
        /// <returns></returns>
        internal async Task RemoveMarketGroupProducts(MarketGroupModel groupModel)
        {
            // Same sequence as AddMarketGroupProducts: cursor on, then the rest runs off the UI
            // thread.
            Application.UseWaitCursor = true;
            await Task.Delay(1).ConfigureAwait(false);                //+v2.1.84 enque behind pending async tasks (ui lag)
            try
            {
                var status = RemoveFromListHandler(groupModel);
                AppState.Get.MainViewModel.StatusText = status;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Asynx call to remove a product from the list
        /// </summary>
        /// <param name="productId">The product id to remove.</param>
        /// <returns></returns>
        internal async Task RemoveProduct(int productId)
        {
            Application.UseWaitCursor = true;
            await Task.Delay(1).ConfigureAwait(false);                //+v2.1.84 enque behind pending async tasks (ui lag)
            try
            {
                // A single id is wrapped in a one-element list so it can reuse the list overload.
                var status = RemoveFromListHandler(new List<int>(1) { productId });
                AppState.Get.MainViewModel.StatusText = status;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Async call to remove a list of products from the list
        /// </summary>
        /// <param name="products">list of products to remove.</param>
        /// <returns>The status message string.</returns>
        internal async Task RemoveProducts(List<int> products)
        {
            // Same sequence as AddMarketGroupProducts, and the list is passed to the handler as
            // given.
            Application.UseWaitCursor = true;
            await Task.Delay(1).ConfigureAwait(false);                //+v2.1.84 enque behind pending async tasks (ui lag)
            try
            {
                var status = RemoveFromListHandler(products);
                AppState.Get.MainViewModel.StatusText = status;
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
        }
    }
}
