/*
 * Loads loyalty point store data from AppState.Get.Business into three view models and computes
 * estimated profits for loyalty offers. The constructor starts the price list and calculator
 * loads, and character selection loads the store list. Store, offer and item selections then fill
 * detail fields on StoresViewModel. Two separate profit routines exist.
 * EstiamteProfitsForCalculator fills ProfitCalcViewModel using the shared _jitaPrices cache and
 * the selling tax service. CalculateProfits updates the selected store's offers using fixed fee
 * factors and fresh price lookups per item.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Tools;

/// <summary>
/// dockable window presenter for display of lp store calculator information
/// </summary>
internal class LpStoreCalculatorPresenter : PresenterBase
{
    #region declarations / initialization

    /// <summary>
    /// view Model for display in UI
    /// </summary>
    internal LpStoreCalculatorViewModel StoresViewModel { get; } = new();
    /// <summary>
    /// PricesViewModel receives the LP price list at construction. ProfitCalcViewModel receives
    /// every loyalty offer with its profit estimate.
    /// </summary>
    internal LpPricesViewModel PricesViewModel { get; } = new();
    public ProfitCalcViewModel ProfitCalcViewModel { get; } = new();
    /// <summary>
    /// A per-type Jita price cache. EstiamteProfitsForCalculator replaces it on each run, and
    /// GetJitaPrice adds to it on misses, so it is null until the calculator refresh has reached
    /// that point.
    /// </summary>
    Dictionary<int, PriceModel> _jitaPrices;

    /// <summary>
    /// ctor
    /// </summary>
    /// <param name="workspace">owning workspace</param>
    internal LpStoreCalculatorPresenter(WorkspaceSelectorBase workspace) : base(workspace)
    {
        // Neither refresh is awaited, so the constructor returns before any data is loaded. The
        // store list itself waits for CharacterSelected.
        RefreshPricesViewModel().FireAndForget();
        RefreshCalcViewModel().FireAndForget();
    }

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        // Only the store list and its ESI timestamps reload on character change. The price and
        // calculator view models keep what the constructor loaded.
        return RefreshViewModel();
    }

    #endregion
    #region public and internal methods
    /// <summary>
    /// load lp store data
    /// </summary>
    async Task RefreshViewModel()
    {
        // Awaiting a real delay with ConfigureAwait(false) lets the caller return at once, and the
        // business calls below do not resume on the captured UI context.
        await Task.Delay(1).ConfigureAwait(false);
        var logic = AppState.Get.Business;
        var vm = StoresViewModel;
        vm.LpStores = logic.GetLpStores();
        vm.AllItems = logic.GetDistinctLoyaltyStoreOffers();
        //// update
        var lastRow = logic.GetLastModifiedRecord(SyncGroup.LE, 0);
        vm.EsiLastUpdated = lastRow.LastModified;
        vm.EsiExpires = lastRow.Expires;
    }

    async Task RefreshPricesViewModel()
    {
        await Task.Delay(1).ConfigureAwait(false);
        var logic = AppState.Get.Business;
        var vm = PricesViewModel;
        vm.LpPrices = logic.GetLpPrices();
    }

    async Task RefreshCalcViewModel()
    {
        await Task.Delay(1).ConfigureAwait(false);
        var logic = AppState.Get.Business;
        var vm = ProfitCalcViewModel;
        // The view shows these messages while Items is still empty, so they act as progress text
        // for loading and then calculating.
        vm.EmptyListMessage = "loading loyalty items...";
        var items = logic.GetAllLoyaltyStoreOffers();
        vm.EmptyListMessage = "calculating...";
        EstiamteProfitsForCalculator(items);
        vm.EmptyListMessage = "no loyalty items found";
        // Items is assigned only after every offer has been estimated, so the view never shows
        // offers without figures.
        vm.Items = items;
    }

    void EstiamteProfitsForCalculator(List<LoyaltyOfferModel> offers)
    {
        var logic = AppState.Get.Business;
        _jitaPrices = logic.GetJitaPricesForLoyaltyItems();

        // Each offer's cost starts at its LpCost times a fixed 750, then adds ISK cost and the
        // Jita sell prices of its inputs. An input with no sell price adds 0 and increments
        // MissingPrice.
        foreach (var offer in offers)
        {
            //estimate selling
            double cost = offer.LpCost * 750;
            var sellValue = 0.0;
            // category 9 is blueprint
            if (offer.CategoryId == 9)
            {
                // For blueprints, Quantity is treated as runs. Sell value comes from the first
                // manufacturing product only. Example: product quantity 5, 10 runs and sell price
                // 100 give 5,000.
                var result = logic.GetIndustryModel(offer.TypeId);

                var runs = offer.Quantity;

                var product = result.Manufacture.Products[0];
                var quantity = (product.Quantity) * runs;

                var jitas = GetJitaPrice(product.TypeId);
                // A missing product sell price adds 0 here but does not increment MissingPrice,
                // unlike the inputs.
                sellValue += (quantity * jitas.SellPrice ?? 0);
                var isk = offer.IskCost;
                cost += isk;

                foreach (var mat in result.Manufacture.Materials)
                {
                    jitas = GetJitaPrice(mat.TypeId);
                    
                    if (jitas.SellPrice == null)
                        offer.MissingPrice++;

                    // Because ?? binds looser than *, a null price makes the whole product null,
                    // which then becomes 0.
                    cost += mat.Quantity * runs * jitas.SellPrice ?? 0;
                }
            }
            else
            {
                var jit = GetJitaPrice(offer.TypeId);

                if (jit.SellPrice == null)
                    offer.MissingPrice++;

                sellValue += offer.Quantity * jit.SellPrice ?? 0;
                cost += offer.IskCost;
            }

            // Required items are costed in both branches, and their quantity is not multiplied by
            // runs.
            foreach (var item in offer.RequiredItems)
            {
                var jitas = GetJitaPrice(item.TypeId);

                if (jitas.SellPrice == null)
                    offer.MissingPrice++;

                cost += item.Quantity * jitas.SellPrice ?? 0;
            }

            // The factor is looked up for the current character at the Jita station, and the tax
            // is one minus it. Example: a factor of 0.95 on a sell value of 1,000,000 gives 50,000
            // tax. With a cost of 800,000, Profits is 150,000, Roi is 150,000/850,000 ≈ 0.176, and
            // with LpCost 1,000, LpValueSell is 150.
            var tax = 1 - TaxService.GetSellingWithSellOrderFactor(CurrentCharacterId, 
                WellKnownLocations.JitaIV_4_STATION.ToInt());

            var taxValue = sellValue * tax;
            offer.Cost = cost;
            offer.SellValue = sellValue;
            offer.Tax = taxValue;
            offer.Profits = sellValue - taxValue - cost;
            offer.Roi = offer.Profits / (taxValue + cost);
            offer.LpValueSell = offer.Profits / offer.LpCost;
        }
    }

    /// <summary>
    /// Returns the cached price, or fetches the hub buy and sell prices once, stores them under the
    /// Jita location and caches them. This requires _jitaPrices to be assigned first.
    /// </summary>
    PriceModel GetJitaPrice(int typeId)
    {
        if (!_jitaPrices.TryGetValue(typeId, out var value))
        {
            var hub = AppState.Get.Business.GetJitaPricesForType(typeId);
            value = new PriceModel
            {
                BuyPrice = hub.JitaBuy,
                SellPrice = hub.JitaSell,
                LocationId = WellKnownLocations.JitaIV_4_STATION.ToInt()
            };

            // TryAdd leaves an existing entry untouched, so a duplicate add is simply ignored.
            _ = _jitaPrices.TryAdd(typeId, value);
        }

        return value;
    }

    /// <summary>
    /// update corps
    /// </summary>
    internal async Task UpdateLpStores()
    {
        // The previous empty-list message is saved and restored at the end, so the temporary
        // "updating" text does not stay after the update.
        var vm = StoresViewModel;
        var oldMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "updating lp stores...";

        var logic = AppState.Get.Business;
        await logic.UpdateLpStores().ConfigureAwait(false);
        await RefreshViewModel();
        
        foreach (var item in vm.LpStores)
        {
            var changed = false;

            // Only stores without a corporation name are looked up, one awaited request each, so
            // repeated updates skip names already filled.
            if (item.Corporation == null)
            {
                var corp = await logic.GetCorporation(item.CorporationId).ConfigureAwait(false);

                // If the lookup returns null, the name stays null but the row is still marked
                // changed. The next update will look it up again.
                item.Corporation = corp?.Name;
                changed = true;
            }

            if (changed)
                vm.ItemRefreshed(item);
        }

        vm.EmptyListMessage = oldMessage;
    }

    /// <summary>
    /// update loyalty offers
    /// </summary>
    /// <param name="model">loyalty point store whose offers are updated</param>
    internal async Task UpdateLoyaltyOffers(LoyaltyPointModel model)
    {
        // A null store does nothing and leaves the message unchanged.
        if (model == null)
        {
            return;
        }

        var vm = StoresViewModel;
        var oldMessage = vm.OffersListMessage;
        vm.OffersListMessage = "updating loyalty offers...";
        var logic = AppState.Get.Business;
        await logic.UpdateLoyaltyStoreOffers(model.CorporationId).ConfigureAwait(false);
        // After the server update, ModelSelected reloads the store's offers, image and timestamps
        // from local data.
        await ModelSelected(model);
        
        vm.OffersListMessage = oldMessage;
    }

    /// <summary>
    /// model selected - show detail for selected model
    /// </summary>
    internal async Task ModelSelected(LoyaltyPointModel model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        var vm = StoresViewModel;

        // With no selection, the detail area resets to placeholder text and the default
        // corporation image, and Offers becomes null.
        if (model == null)
        {
            vm.LoyaltyCorporation = "Loyalty Point Corporation";
            vm.OffersListMessage = "select loyalty point store to view offers";
            vm.LoyaltyCorpImage = Core.UI.Properties.Resources.corporation;
            vm.Offers = null;
            return;
        }

        var logic = AppState.Get.Business;

        vm.LoyaltyCorporation = model.Corporation;

        vm.LoyaltyCorpImage = await logic.GetCorporationImage(model.CorporationId).ConfigureAwait(false);
        var items = AppState.Get.Business.GetLoyaltyStoreOffers(model.CorporationId);
        vm.Offers = items;
        // The record for this corporation id holds the offer list's last-modified and expiry
        // times.
        var rec = logic.GetLastModifiedRecord(SyncGroup.LE, model.CorporationId);
        vm.OfferLastUpdated = rec.LastModified;
        vm.OfferExpires = rec.Expires;
    }

    /// <summary>
    /// view Model selected - load item / blueprint details
    /// </summary>
    internal async Task ItemSelected(LoyaltyOfferModel model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        var vm = StoresViewModel;

        // Clearing the selection empties all three item detail fields.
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

        // Lists every store that carries this offer id.
        var items = AppState.Get.Business.GetLpStoresByOfferId(model.OfferId);
        vm.ItemProviders = items;
    }

    /// <summary>
    /// calculate estimated profits for loaded loyalty offers
    /// </summary>
    internal async Task CalculateProfits()
    {
        // Works on the offers of the selected store (StoresViewModel.Offers) and queries prices
        // per item instead of using the _jitaPrices cache.
        await Task.Delay(1).ConfigureAwait(false);
        var vm = StoresViewModel;
        var logic = AppState.Get.Business;

        foreach (var offer in vm.Offers)
        {
            var sellValue = 0.0;
            var buyValue = 0.0;

            // category 9 is blueprint
            if (offer.CategoryId == 9)
            {
                var result = logic.GetIndustryModel(offer.TypeId);

                var runs = offer.Quantity;

                //estimate selling
                var product = result.Manufacture.Products[0];
                var quantity = product.Quantity * runs;

                var jitas = logic.GetJitaPricesForType(product.TypeId);
                // Sell-order profit keeps 0.95 of the sell price and buy-order profit keeps 0.964
                // of the buy price, each minus the ISK cost. Example: quantity 10 at sell price
                // 100 with ISK cost 200 gives 10·100·0.95 − 200 = 750.
                sellValue += quantity * (jitas.JitaSell ?? 0) * 0.95 - offer.IskCost;
                buyValue += quantity * (jitas.JitaBuy ?? 0) * 0.964 - offer.IskCost;

                foreach (var mat in result.Manufacture.Materials)
                {
                    jitas = logic.GetJitaPricesForType(mat.TypeId);

                    sellValue -= mat.Quantity * runs * (jitas.JitaSell ?? 0);
                    // Materials bought at buy price are costed at 1.015 times that price.
                    // Materials bought at sell price are costed at the plain price.
                    buyValue -= mat.Quantity * runs * (jitas.JitaBuy ?? 0) * 1.015;
                }
            }
            else
            {
                var jit = logic.GetJitaPricesForType(offer.TypeId);

                sellValue += offer.Quantity * (jit.JitaSell ?? 0) * 0.95 - offer.IskCost;
                buyValue += offer.Quantity * (jit.JitaBuy ?? 0) * 0.964 - offer.IskCost;
            }

            foreach (var item in offer.RequiredItems)
            {
                var jitas = logic.GetJitaPricesForType(item.TypeId);

                sellValue -= item.Quantity * (jitas.JitaSell ?? 0);
                buyValue -= item.Quantity * (jitas.JitaBuy ?? 0) * 1.015;
            }

            offer.JitaBuyProfit = buyValue;
            offer.JitaSellProfit = sellValue;
            offer.LpValueSell = sellValue / offer.LpCost;

            // Raises OfferUpdated for each offer, so the view can redraw rows one at a time
            // without replacing the list.
            vm.OfferRefreshed(offer);
        }
    }

    internal async Task LpPriceModelChanged(LpPriceModel model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        // Stores an edited LP price model through the business layer, off the UI context.
        AppState.Get.Business.StoreLpPriceModel(model);
    }
    #endregion // public and internal methods

}
