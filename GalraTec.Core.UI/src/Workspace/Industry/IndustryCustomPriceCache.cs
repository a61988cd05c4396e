/*
 * Keeps the user's custom industry buy and sell prices in memory as a singleton. It mirrors the
 * stored rows in four collections: a model dictionary, a set of listed ids and two price-only
 * lookups. It also pushes each change into the view model's list. The constructor loads every
 * stored row, fills in group and category names and seeds all four collections. The single-product
 * methods write to the database first, then update the in-memory state under one lock. If the
 * product was not listed yet, they read its model back from the database. The bulk methods walk a
 * market group tree, skip ids already listed or not listed, and await the single-product calls one
 * at a time.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class IndustryCustomPriceCache
    {
        /// <summary>
        /// Ids of every listed product, kept in step with _products; the bulk methods use it to
        /// decide which ids to add or delete.
        /// </summary>
        private readonly HashSet<int> _hashSet = new HashSet<int>();
        private readonly Dictionary<int, IndustryCustomPriceModel> _products;
        /// <summary>
        /// Holds only products that have a buy price, so a null price means no entry and a
        /// BuyPrices lookup fails instead of returning null.
        /// </summary>
        private readonly Dictionary<int, double> _buyPrice = new Dictionary<int, double>();
        private readonly Dictionary<int, double> _sellPrice = new Dictionary<int, double>();
        /// <summary>
        /// Guards the updates of the in-memory collections and the view model in the setters and in
        /// DeleteCustomPrice.
        /// </summary>
        private readonly object _sync = new object();

        private IndustryCustomPriceCache()
        {
            _products = AppState.Get.DB.GetCustomIndustryPrices();

            // Creates the list only if the view model has none yet, so the view model starts with
            // an empty list before stored products are added.
            ViewModel.ListedProducts ??= new List<IndustryCustomPriceModel>();
            foreach (var product in _products.Values)
            {
                // A null GroupId is looked up as group 0.
                var group = AppState.Get.Business.LookupGroupModel(product.GroupId.GetValueOrDefault());
                product.Group = group.Name;
                product.CategoryId = group.CategoryId;
                product.Category = group.Category.Name;

                ViewModel.AddToList(product);
                _hashSet.Add(product.ProductId);
                // Products stored without a buy or sell price get no entry in the matching lookup.
                if (product.BuyPrice.HasValue)
                {
                    _buyPrice.Add(product.ProductId, product.BuyPrice.Value);
                }
                if (product.SellPrice.HasValue)
                {
                    _sellPrice.Add(product.ProductId, product.SellPrice.Value);
                }
            }
        }

        public static IndustryCustomPriceCache Get => s_instance;
        private static readonly IndustryCustomPriceCache s_instance = new IndustryCustomPriceCache();

        /// <summary>
        /// Gets ViewModel.
        /// </summary>
        internal IndustryCustomPricesViewModel ViewModel { get; } = new IndustryCustomPricesViewModel();

        /// <summary>
        /// These expose the live dictionaries through a read-only interface, so readers see later
        /// price changes.
        /// </summary>
        internal IReadOnlyDictionary<int, double> BuyPrices => _buyPrice;
        internal IReadOnlyDictionary<int, double> SellPrices => _sellPrice;

        internal async Task SetProductPrice(int productId, double? buyPrice, double? sellPrice)
        {
            // Awaiting Task.Delay with ConfigureAwait(false) moves the database write and the rest
            // of the method off the caller's context.
            await Task.Delay(1).ConfigureAwait(false);
            // The database is written before the lock is taken, so a product that is new to the
            // list can be read back with its full row.
            AppState.Get.DB.SetIndustryCustomPrice(productId, buyPrice, sellPrice);
            lock (_sync)
            {

            // For a product not yet listed, the model read back is added to _products, _hashSet
            // and the view model, and the status line announces it.
            if (!_products.TryGetValue(productId, out var model))
            {
                model = AppState.Get.DB.GetCustomIndustryPrice(productId);
                _products.Add(productId, model);
                _hashSet.Add(productId);
                ViewModel.AddToList(model);
                AppState.Get.MainViewModel.StatusText = model.Name + " added to custom price list.";
            }
            model.BuyPrice = buyPrice;
            model.SellPrice = sellPrice;

            // Removing and then adding replaces any old value, and a null price leaves the id out.
            // For example, setting 5.0 and then null leaves BuyPrices without the id.
            _buyPrice.Remove(productId);
            if (buyPrice.HasValue)
            {
                _buyPrice.TryAdd(productId, buyPrice.Value);
            }
            _sellPrice.Remove(productId);
            if (sellPrice.HasValue)
            {
                _sellPrice.TryAdd(productId, sellPrice.Value);
            }
            }
        }

        internal async Task SetBuyPrice(int productId, double? buyPrice)
        {
            await Task.Delay(1).ConfigureAwait(false);
            AppState.Get.DB.SetIndustryCustomBuyPrice(productId, buyPrice);
            lock (_sync)
            {

            if (!_products.TryGetValue(productId, out var model))
            {
                model = AppState.Get.DB.GetCustomIndustryPrice(productId);
                _products.TryAdd(productId, model);
                _hashSet.Add(productId);
                ViewModel.AddToList(model);
                AppState.Get.MainViewModel.StatusText = model.Name + " added to custom price list.";
            }
            // Only the buy side changes; the model's sell price and _sellPrice keep their values.
            model.BuyPrice = buyPrice;

            _buyPrice.Remove(productId);
            if (buyPrice.HasValue)
            {
                _buyPrice.TryAdd(productId, buyPrice.Value);
            }
            }
        }

        internal async Task SetSellPrice(int productId, double? sellPrice)
        {
            await Task.Delay(1).ConfigureAwait(false);
            AppState.Get.DB.SetIndustryCustomSellPrice(productId, sellPrice);
            lock (_sync)
            {

            if (!_products.TryGetValue(productId, out var model))
            {
                model = AppState.Get.DB.GetCustomIndustryPrice(productId);
                _products.TryAdd(productId, model);
                _hashSet.Add(productId);
                ViewModel.AddToList(model);
                AppState.Get.MainViewModel.StatusText = model.Name + " added to custom price list.";
            }
            // Only the sell side changes; the model's buy price and _buyPrice keep their values.
            model.SellPrice = sellPrice;

            _sellPrice.Remove(productId);
            if (sellPrice.HasValue)
            {
                _sellPrice.TryAdd(productId, sellPrice.Value);
            }
            }
        }

        internal async Task DeleteCustomPrice(int productId)
        {
            await Task.Delay(1).ConfigureAwait(false);
            AppState.Get.DB.DeleteIndustryCustomPrice(productId);
            lock (_sync)
            {

            // The status text is set only for a known id; the dictionary and set removals below
            // run either way and do nothing for an unknown id.
            if (_products.TryGetValue(productId, out var model))
            {
                AppState.Get.MainViewModel.StatusText = model.Name + " removed from custom price list.";
            }
            _products.Remove(productId);
            _hashSet.Remove(productId);
            _buyPrice.Remove(productId);
            _sellPrice.Remove(productId);
            
            ViewModel.RemoveFromList(productId);
            }
        }

        internal async Task AddProducts(MarketGroupModel model)
        {
            var count = 0;
            try
            {
                // The wait cursor is reset in finally, so it clears even if a call throws; in that
                // case the status line below is not updated.
                Application.UseWaitCursor = true;
                // Collecting into a set means an id found under several children is added only
                // once.
                var products = new HashSet<int>();
                CollectProducts(model, products);
                foreach (var id in products)
                {
                    if (!_hashSet.Contains(id))
                    {
                        // Both prices are null, so the product is listed without entries in
                        // BuyPrices or SellPrices. ConfigureAwait(true) resumes on the caller's
                        // context after each add.
                        await SetProductPrice(id, null, null).ConfigureAwait(true);
                        count++;
                    }
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
            AppState.Get.MainViewModel.StatusText = $"{count} products added to custom price list.";
        }

        /// <summary>
        /// Collects the group's ids and passes them to the id-based overload, which skips ids that
        /// are not listed.
        /// </summary>
        internal Task DeleteProducts(MarketGroupModel model)
        {
            var products = new HashSet<int>();
            CollectProducts(model, products);
            return DeleteProducts(products);
        }

        internal async Task DeleteProducts(IEnumerable<int> products)
        {
            var count = 0;
            try
            {
                Application.UseWaitCursor = true;
                foreach (var product in products)
                {
                    // Only listed ids are deleted and counted; other ids are skipped without a
                    // database call.
                    if (_hashSet.Contains(product))
                    {
                        await DeleteCustomPrice(product).ConfigureAwait(true);
                        count++;
                    }
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
            }
            AppState.Get.MainViewModel.StatusText = $"{count} products removed from custom price list.";
        }

        /// <summary>
        /// Depth-first walk that adds each node's TypeId when it is positive; a node with TypeId 0
        /// contributes only its children. For example, a group with TypeId 0 and children 34 and 35
        /// yields {34, 35}.
        /// </summary>
        private static void CollectProducts(MarketGroupModel model, HashSet<int> products)
        {
            if (model.TypeId > 0)
            {
                products.Add(model.TypeId);
            }

            if (model.Children != null)
            {
                foreach (var childmodel in model.Children)
                {
                    CollectProducts(childmodel, products);
                }
            }
        }
    }
}
