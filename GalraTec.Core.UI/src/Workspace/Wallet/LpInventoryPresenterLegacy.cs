/*
 * Shows a character's loyalty point balances in one LpInventoryViewModel. For a chosen corporation
 * it also shows the loyalty store offers with profit estimates from Jita prices. Selecting a
 * character reloads the balances from stored data, while UpdateLoyaltyPoints and
 * UpdateLoyaltyOffers first sync from ESI through the business layer and then reload. Missing
 * corporation and item names are looked up one at a time after loading, and each filled row is
 * pushed to the view on its own. CalculateProfits works on whatever offers ModelSelected last
 * loaded.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    internal class LpInventoryPresenterLegacy : PresenterBase
    {
        #region ViewModels: Properties

        internal LpInventoryViewModel ViewModel { get; } = new LpInventoryViewModel();

        #endregion ViewModels: Properties

        internal LpInventoryPresenterLegacy(WorkspaceSelectorBase workspace) : base(workspace)
        {
        }

        #region Workspace Events

        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return RefreshViewModel();
        }

        /// <summary>
        /// Syncs the current character's points, reloads them, then fills in missing corporation
        /// names with one awaited lookup per unnamed row. A lookup that returns null leaves the
        /// name null but still refreshes the row.
        /// </summary>
        internal async Task UpdateLoyaltyPoints()
        {
            LpInventoryViewModel vm = ViewModel;

            string oldMessage = vm.EmptyListMessage;
            vm.EmptyListMessage = "updating loyalty points...";

            BusinessLogic logic = AppState.Get.Business;

            await logic.UpdateLoyaltyPoints(CurrentUserCharacter).ConfigureAwait(false);
            await RefreshViewModel();

            // update corp name
            foreach (LoyaltyPointModel item in vm.LoyaltyPoints)
            {
                // Only rows whose name was looked up are pushed again; rows that already had a
                // name are left alone.
                bool isDirty = false;

                if (item.Corporation == null)
                {
                    Corporation? info = await logic.GetCorporation(item.CorporationId).ConfigureAwait(false);
                    item.Corporation = info?.Name;
                    isDirty = true;
                }

                if (isDirty)
                    vm.ItemRefreshed(item);
            }

            vm.EmptyListMessage = oldMessage;
        }

        /// <summary>
        /// A null selection does nothing. Otherwise the method syncs that corporation's store
        /// offers and reuses ModelSelected to reload them, which also refreshes names, image and
        /// sync dates.
        /// </summary>
        internal async Task UpdateLoyaltyOffers(LoyaltyPointModel? model)
        {
            if (model == null)
                return;

            LpInventoryViewModel vm = ViewModel;

            string oldMessage = vm.OffersListMessage;
            vm.OffersListMessage = "updating loyalty offers...";

            await AppState.Get.Business.UpdateLoyaltyStoreOffers(model.CorporationId).ConfigureAwait(false);
            await ModelSelected(model);

            vm.OffersListMessage = oldMessage;
        }

        #endregion

        /// <summary>
        /// Reads the stored balances and the LoyaltyPoints sync record for the current character;
        /// no ESI call happens here.
        /// </summary>
        private async Task RefreshViewModel()
        {
            await Task.Delay(1).ConfigureAwait(false); // make async
            BusinessLogic logic = AppState.Get.Business;
            LpInventoryViewModel vm = ViewModel;

            List<LoyaltyPointModel> points = logic.GetLoyaltyPoints(CurrentUserCharacter.CharacterId);
            vm.LoyaltyPoints = points;

            LastUpdatedModel lupd = logic.GetLastModifiedRecord(SyncGroup.LoyaltyPoints, CurrentUserCharacter.CharacterId);
            vm.EsiLastUpdated = lupd.LastModified;
            vm.EsiExpires = lupd.Expires;
        }

        /// <summary>
        /// Null resets the offers panel to its placeholder texts and image. Otherwise it loads the
        /// corporation image, the stored offers and the LoyaltyStore sync dates, then fills in
        /// names for offers that have none, pushing each updated offer on its own.
        /// </summary>
        internal async Task ModelSelected(LoyaltyPointModel? model)
        {
            await Task.Delay(1).ConfigureAwait(false); // make async
            LpInventoryViewModel vm = ViewModel;
            if (model == null)
            {
                vm.LoyaltyCorporation = "Loyalty Point Corporation";
                vm.OffersListMessage = "select loyalty point item to view offers";
                vm.LoyaltyCorpImage = Resources.corporation;
                vm.Offers = null;
            }
            else
            {
                BusinessLogic logic = AppState.Get.Business;

                vm.LoyaltyCorporation = model.Corporation;
                vm.LoyaltyCorpImage = await logic.GetCorporationImage(model.CorporationId).ConfigureAwait(false);

                List<LoyaltyOfferModel> offers = logic.GetLoyaltyStoreOffers(model.CorporationId);
                vm.Offers = offers;

                LastUpdatedModel lupd = logic.GetLastModifiedRecord(SyncGroup.LoyaltyStore, model.CorporationId);
                vm.OfferLastUpdated = lupd.LastModified;
                vm.OfferExpires = lupd.Expires;

                // load offer item names
                foreach (LoyaltyOfferModel offer in vm.Offers)
                    if (string.IsNullOrWhiteSpace(offer.Name))
                    {
                        ItemType item = await logic.GetItemType(offer.TypeId).ConfigureAwait(false);
                        offer.Name = item.Name;
                        vm.OfferRefreshed(offer);
                    }
            }
        }

        /// <summary>
        /// For each loaded offer, computes profit at Jita buy and sell prices, minus the offer's
        /// ISK cost and the value of required items, then divides the sell-side profit by LpCost.
        /// Missing prices count as 0 through GetValueOrDefault. An LpCost of 0 gives infinity or
        /// NaN from the double division.
        /// </summary>
        internal async Task CalculateProfits()
        {
            await Task.Delay(1).ConfigureAwait(false); // make async
            LpInventoryViewModel vm = ViewModel;
            BusinessLogic logic = AppState.Get.Business;

            foreach (LoyaltyOfferModel item in vm.Offers)
            {
                double priceBuy = 0;
                double priceSell = 0;
                if (item.CategoryId == 9) // blueprints
                {
                    IndustryModel im = logic.GetIndustryModel(item.TypeId);
                    int qty = item.Quantity;
                    IndustryItemModel bpItem = im.Manufacture.Products[0];
                    // Only the first product is priced, and its quantity is scaled by the offer
                    // quantity: a product Quantity of 10 and an offer Quantity of 2 give 20.
                    int qtyProduced = bpItem.Quantity * qty;

                    HubPriceModel itemPrices2 = logic.GetJitaPricesForType(bpItem.TypeId);
                    priceBuy += (qtyProduced * itemPrices2.JitaBuy.GetValueOrDefault() * 0.964) - item.IskCost; 
                    priceSell += (qtyProduced * itemPrices2.JitaSell.GetValueOrDefault() * 0.95) - item.IskCost;

                    // Material quantities are also scaled by the offer quantity; only the buy side
                    // carries the markup.
                    foreach (IndustryItemModel material in im.Manufacture.Materials)
                    {
                        HubPriceModel itemPrices = logic.GetJitaPricesForType(material.TypeId);
                        priceBuy -= ((material.Quantity * qty) * itemPrices.JitaBuy.GetValueOrDefault()) * 1.015; // 1.5% industry decrease
                        priceSell -= (material.Quantity * qty) * itemPrices.JitaSell.GetValueOrDefault();
                    }
                }
                else
                {
                    HubPriceModel itemPrices1 = logic.GetJitaPricesForType(item.TypeId);

                    // Example: Quantity 5, JitaSell 100 and IskCost 200 give priceSell = 5 × 100 ×
                    // 0.95 − 200 = 275, before required items are subtracted.
                    priceBuy += (item.Quantity * itemPrices1.JitaBuy.GetValueOrDefault()) - item.IskCost;
                    priceSell += (item.Quantity * itemPrices1.JitaSell.GetValueOrDefault() * 0.95) - item.IskCost;
                }

                // Required items are subtracted in both branches, with the markup on the buy side
                // only.
                foreach (LoyaltyOfferRequiredModel required in item.RequiredItems)
                {
                    HubPriceModel itemPrices = logic.GetJitaPricesForType(required.TypeId);

                    priceBuy -= (required.Quantity * itemPrices.JitaBuy.GetValueOrDefault()) * 1.015; // 1.5% industry decrease
                    priceSell -= required.Quantity * itemPrices.JitaSell.GetValueOrDefault();
                }

                item.JitaBuyProfit = priceBuy;
                item.JitaSellProfit = priceSell;
                item.LpValueSell = priceSell / item.LpCost;

                vm.OfferRefreshed(item);
            }
        }
    }
}
