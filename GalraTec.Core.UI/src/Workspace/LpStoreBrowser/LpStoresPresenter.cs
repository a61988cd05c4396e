/*
 * Loads loyalty point stores, their offers and prices from the business layer into two view
 * models, and estimates Jita profit for the offers of the selected store. The constructor starts a
 * background refresh. The update methods refresh data through the business layer and then reload
 * the view model, showing a progress message while they run. EstimateProfits and GetJitaPrice
 * share a price cache that is rebuilt on each store selection.
 */
using System;
using System.Collections.Generic;
using GalraTec.Core.Models;
using System.Threading.Tasks;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.LpStoreBrowser
{
    internal class LpStoresPresenter
    {
        internal LpStoresViewModel StoresViewModel { get; }
        internal Tools.LpPricesViewModel PricesViewModel { get; } = new();

        /// <summary>
        /// Jita prices keyed by type id; EstimateProfits replaces it and GetJitaPrice adds any type
        /// that is not in it.
        /// </summary>
        private Dictionary<int, PriceModel> _jitaPrices;

        internal LpStoresPresenter()
        {
            StoresViewModel = new LpStoresViewModel();
            // RefreshViewModel yields at its first await, so construction returns before any data
            // is loaded and the view model fills in later.
            RefreshViewModel().FireAndForget();
        }

        private async Task RefreshViewModel()
        {
            // The short delay with ConfigureAwait(false) resumes on a pool thread, so the business
            // calls below run off the caller's context.
            await Task.Delay(1).ConfigureAwait(false);
            var logic = AppState.Get.Business;
            var vm = StoresViewModel;

            // 1) List of all Loyalty Point Stores
            vm.LpStores = logic.GetLpStores();

            // 2) Get all the distinct items in the LP store offers
            vm.AllItems = logic.GetDistinctLoyaltyStoreOffers();
            PricesViewModel.LpPrices = logic.GetLpPrices();

            // Both ids are 0 here, while ModelSelected passes the selected corporation id to read
            // that store's own record.
            var record = logic.GetLastModifiedRecord(SyncGroup.LoyaltyStore, 0, 0);
            vm.EsiLastUpdated = record.LastModified;
            vm.EsiExpires = record.Expires;
        }


        internal async Task UpdateLpStores()
        {
            var logic = AppState.Get.Business;
            var message = "updating lp stores...";
            var oldMessage = StoresViewModel.EmptyListMessage;
            StoresViewModel.EmptyListMessage = message;

            await logic.UpdateLpStores().ConfigureAwait(false);
            await RefreshViewModel();

            //update the Corporation Names now we KNOW we have them...
            foreach (var item in StoresViewModel.LpStores)
            {
                var updated = false;
                // Only stores without a corporation name are looked up; the name can still be null
                // when the lookup returns nothing, and the store is reported as refreshed anyway.
                if (item.Corporation == null)
                {
                    var corp = await logic.GetCorporation(item.CorporationId).ConfigureAwait(false);
                    item.Corporation = corp?.Name;
                    updated = true;
                }

                if (updated)
                {
                    // Changing an item inside LpStores raises no property change, so this per-item
                    // event tells the view to redraw it.
                    StoresViewModel.ItemRefreshed(item);
                }
            }

            StoresViewModel.EmptyListMessage = oldMessage;
        }

        internal async Task UpdateLoyaltyOffers(LoyaltyPointModel model)
        {
            if (model == null)
                return;

            var vm = StoresViewModel;
            var message = "updating loyalty offers...";
            var oldMessage = vm.OffersListMessage;
            vm.OffersListMessage = message;

            await AppState.Get.Business.UpdateLoyaltyStoreOffers(model.CorporationId).ConfigureAwait(false);
            await ModelSelected(model);

            vm.OffersListMessage = oldMessage;
        }

        internal async Task ModelSelected(LoyaltyPointModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);

            var vm = StoresViewModel;

            if (model == null)
            {
                vm.LoyaltyCorporation = "Loyalty Point Corporation";
                vm.OffersListMessage = "select loyalty point store to view offers";
                vm.LoyaltyCorpImage = Properties.Resources.corporation;
                vm.Offers = null;
                return;
            }

            var logic = AppState.Get.Business;

            vm.LoyaltyCorporation = model.Corporation;
            vm.LoyaltyCorpImage = await logic.GetCorporationImage(model.CorporationId).ConfigureAwait(false);

            // 1) Get offers for the selected loyalty store
            var offers = AppState.Get.Business.GetLoyaltyStoreOffers(model.CorporationId);
            // Profits are written into the offer objects before the list is assigned, so the view
            // sees them filled on first display.
            EstimateProfits(offers);
            vm.Offers = offers;

            var record = logic.GetLastModifiedRecord(SyncGroup.LoyaltyStore, model.CorporationId, 0);
            vm.OfferLastUpdated = record.LastModified;
            vm.OfferExpires = record.Expires;
        }

        /// <summary>
        /// Jita profit of each offer, sold to buy orders and through sell orders, less its ISK cost
        /// and the required items, and the ISK per LP at the sell price; as the LP store
        /// calculator values offers. Prices come from the Jita prices of the loyalty items, a type
        /// missing there is read on its own and kept.
        /// </summary>
        private void EstimateProfits(List<LoyaltyOfferModel> offers)
        {
            var logic = AppState.Get.Business;
            // Reloaded on each call, so prices fetched one by one last only until the next store
            // selection.
            _jitaPrices = logic.GetJitaPricesForLoyaltyItems();

            foreach (var offer in offers)
            {
                var sellValue = 0.0;
                var buyValue = 0.0;

                // category 9 is blueprint: the product of its runs is sold, its materials bought
                if (offer.CategoryId == 9)
                {
                    var result = logic.GetIndustryModel(offer.TypeId);
                    var runs = offer.Quantity;
                    // Only the first product of the blueprint is valued; its quantity per run is
                    // multiplied by the offer quantity, which is taken as the number of runs.
                    var product = result.Manufacture.Products[0];
                    var quantity = product.Quantity * runs;

                    var jita = GetJitaPrice(product.TypeId);
                    // A missing price counts as zero, so an unpriced product leaves only the
                    // negative ISK cost.
                    sellValue += quantity * (jita.SellPrice ?? 0) * 0.95 - offer.IskCost;
                    buyValue += quantity * (jita.BuyPrice ?? 0) * 0.964 - offer.IskCost;

                    foreach (var mat in result.Manufacture.Materials)
                    {
                        jita = GetJitaPrice(mat.TypeId);
                        sellValue -= mat.Quantity * runs * (jita.SellPrice ?? 0);
                        buyValue -= mat.Quantity * runs * (jita.BuyPrice ?? 0) * 1.015;
                    }
                }
                else
                {
                    var jita = GetJitaPrice(offer.TypeId);
                    // Example: Quantity 10, sell 100, buy 90 and IskCost 200 give sell
                    // 10*100*0.95-200 = 750 and buy 10*90-200 = 700; unlike the blueprint branch,
                    // no factor scales the buy price here.
                    sellValue += offer.Quantity * (jita.SellPrice ?? 0) * 0.95 - offer.IskCost;
                    buyValue += offer.Quantity * (jita.BuyPrice ?? 0) - offer.IskCost;
                }

                // Required items are counted once per offer, not per run; with 2 of them at sell
                // 50 and buy 40, the example drops to 650 and 700-81.2 = 618.8.
                foreach (var item in offer.RequiredItems)
                {
                    var jita = GetJitaPrice(item.TypeId);
                    sellValue -= item.Quantity * (jita.SellPrice ?? 0);
                    buyValue -= item.Quantity * (jita.BuyPrice ?? 0) * 1.015;
                }

                offer.JitaBuyProfit = buyValue;
                offer.JitaSellProfit = sellValue;
                // Only the sell-side profit is divided by the LP cost; with LpCost 500 the example
                // gives 1.3 ISK per LP.
                offer.LpValueSell = sellValue / offer.LpCost;
            }
        }

        private PriceModel GetJitaPrice(int typeId)
        {
            // On a miss the single-type lookup is stored, so each type is fetched at most once
            // until _jitaPrices is reloaded.
            if (!_jitaPrices.TryGetValue(typeId, out var value))
            {
                var hub = AppState.Get.Business.GetJitaPricesForType(typeId);
                value = new PriceModel { TypeId = typeId, BuyPrice = hub.JitaBuy, SellPrice = hub.JitaSell };
                _jitaPrices[typeId] = value;
            }
            return value;
        }

        internal async Task ItemSelected(LoyaltyOfferModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);

            var vm = StoresViewModel;
            
            // A null offer clears the item panel, including its list of providing stores.
            if (model == null)
            {
                vm.ItemProviders = null;
                vm.ItemName = null;
                vm.ItemTypeImage = null;
                return;
            }

            var logic = AppState.Get.Business;

            vm.ItemName = model.Name;
            vm.ItemTypeImage = await logic.GetTypeIcon(model.TypeId).ConfigureAwait(false);

            var distinctProviders = AppState.Get.Business.GetLpStoresByOfferId(model.OfferId);
            vm.ItemProviders = distinctProviders;
        }

        internal async Task LpPriceModelChanged(LpPriceModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);

            AppState.Get.Business.StoreLpPriceModel(model);
        }
    }
}
