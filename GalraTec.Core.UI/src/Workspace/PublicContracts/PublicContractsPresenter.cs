/*
 * Loads stored public contract data into a PublicContractsViewModel and prices contract items at
 * Jita values. RefreshContracts fetches fresh data for every empire region and then reloads the
 * view model. RefreshViewModel reloads only what is already stored, and a character change
 * triggers it too. ResolveLocations and CalculateProfits walk vm.Contracts, write results back
 * onto the contract models, and push the changed ones through the view model's ContractsRefreshed
 * event. ContractSelected fills the detail fields for one contract. ContractSelected and
 * CalculateProfits share a per-type price cache guarded by a lock, because their work continues on
 * thread-pool threads.
 */
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

// ReSharper disable once CheckNamespace

namespace GalraTec.Core.UI.Workspace.PublicContracts;

internal class PublicContractsPresenter(PublicContractsWorkspace workspace) : PresenterBase(workspace)
{
    /// <summary>
    /// One instance for the presenter's whole life; every method writes its results here rather
    /// than returning them.
    /// </summary>
    public PublicContractsViewModel PublicContractsViewModel { get; } = new PublicContractsViewModel();
    
    /// <summary>
    /// Only reloads data already held by the business layer; no regional update is fetched on a
    /// character change.
    /// </summary>
    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        return RefreshViewModel();
    }   

    /// <summary>
    /// Jita prices keyed by the TypeId of the returned price model. Types whose lookup returns null
    /// are never stored, so they are looked up again on each use. CalculateProfits empties it at
    /// its start.
    /// </summary>
    readonly Dictionary<int, HubPriceModel> _typePrices = [];
    internal async Task RefreshContracts()
    {
        // Because ConfigureAwait(false) is used, everything after this await continues off the
        // caller's synchronization context, so the regional updates below do not hold up the
        // calling thread.
        await Task.Delay(1).ConfigureAwait(false);

        var vm = PublicContractsViewModel;
        var oldMessage = vm.EmptyListMessage;
        // RefreshViewModel swaps in its own message and restores this one, so the user sees
        // "updating", then "loading", then "updating" again until the finally block.
        vm.EmptyListMessage = "updating public contracts...";

        var logic = AppState.Get.Business;
        try
        {
            List<Task> tasks = [];

            // One update per empire region is started before any is awaited, so all regions are
            // fetched concurrently. WhenAll rethrows a failure, and the finally block still
            // restores the message.
            foreach (var region in RegionLists.EmpireRegions)
            {
                tasks.Add(logic.UpdatePublicContracts(region));
            }

            await Task.WhenAll(tasks).ConfigureAwait(false);

            // The item update is started but awaited only after the view model is reloaded, so the
            // contract list can appear before item data finishes.
            var updateContractItemsTask = logic.UpdatePublicContractItems();

            await RefreshViewModel().ConfigureAwait(false);

            await updateContractItemsTask.ConfigureAwait(false);
        }
        finally
        {
            vm.EmptyListMessage = oldMessage; 
        }
    }

    private async Task RefreshViewModel()
    {
        var vm = PublicContractsViewModel;
        var oldMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "loading public contracts...";

        await Task.Delay(1).ConfigureAwait(false);

        var logic = AppState.Get.Business;
        var list = logic.GetPublicContracts();
        vm.Contracts = list;

        // Both start at MaxValue so the first region's record always replaces them. minDate ends
        // as the oldest LastModified and maxDate as the earliest Expires. For example, regions
        // updated at 10:00 and 10:05 that expire at 10:30 and 10:35 give 10:00 and 10:30.
        var minDate = DateTime.MaxValue;
        var maxDate = DateTime.MaxValue;

        foreach (var region in RegionLists.EmpireRegions)
        {
            var record = logic.GetLastModifiedRecord(SyncGroup.PublicContracts, region, 0);
            if (record.LastModified < minDate)
            {
                minDate = record.LastModified;
            }

            if (record.Expires < maxDate)
            {
                maxDate = record.Expires;
            }
        }

        // MaxValue remains only when there are no empire regions or every record holds MaxValue;
        // MinValue is shown instead.
        if (minDate == DateTime.MaxValue)
        {
            minDate = DateTime.MinValue;
        }

        if (maxDate == DateTime.MaxValue)
        {
            maxDate = DateTime.MinValue;
        }

        vm.EsiLastUpdated = minDate;
        vm.EsiExpires = maxDate;

        var uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);

        vm.EmptyListMessage = oldMessage;
    }

    internal async Task ResolveLocations()
    {
        var logic = AppState.Get.Business;
        var vm = PublicContractsViewModel;
        var uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);

        List<PublicContractModel> list = [];

        foreach (var contract in vm.Contracts)
        {
            // Marks whether this contract gained a location name, so only changed contracts are
            // reported.
            var dirty = false;
            // A null name means not yet resolved, so each location is looked up at most once per
            // contract. Lookups are awaited one after another.
            if (contract.StartLocInternal == null)
            {
                if (contract.StartLocationId.HasValue)
                {
                    var loc = await logic.ResolveLocation(contract.StartLocationId.Value, uc).ConfigureAwait(false);
                    contract.StartLocInternal = loc.Name;
                    dirty = true;
                }
            }
            if (contract.EndLocInternal == null)
            {
                if (contract.EndLocationId.HasValue)
                {
                    var loc = await logic.ResolveLocation(contract.EndLocationId.Value, uc).ConfigureAwait(false);
                    contract.EndLocInternal = loc.Name;
                    dirty = true;
                }
            }

            if (dirty)
            {
                list.Add(contract);
            }
        }
        // Reported in one batch after every contract is visited; the list is empty if nothing was
        // resolved.
        vm.ContractsRefreshed(list);
    }

    internal async Task ContractSelected(PublicContractModel? contract)
    {
        await Task.Delay(1).ConfigureAwait(false);

        var vm = PublicContractsViewModel;
        // No selection clears every detail field so the pane shows nothing stale.
        if (contract == null)
        {
            vm.ContractImage = null;
            vm.Title = null;
            vm.SubTitle = null;
            vm.ItemsOffered = null;
            vm.ItemsRequired = null;
            vm.IssuerChar = null;
            vm.IssuerCorp = null;
            vm.Delegation = null;
            vm.Price = null;
            vm.Reward = null;
            vm.Buyout = null;
            vm.Collateral = null;
            vm.Days = null;
            vm.Volume = null;
            vm.FromLocation = null;
            vm.ToLocation = null;
            return;
        }

        Image? image = null;
        // Contract types without a case leave the image null.
        switch (contract.Type)
        {
            case EsiSharp.ContractType.Auction:
                image = Properties.Resources.contractauction;
                break;
            case EsiSharp.ContractType.Courier:
                image = Properties.Resources.contractcourier;
                break;
            case EsiSharp.ContractType.ItemExchange:
                image = Properties.Resources.contractitemexchange;
                break;
        }

        vm.ContractImage = image;
        vm.Title = contract.Title;
        vm.SubTitle = $"{contract.Type} - {contract.StartLoc}";

        vm.IssuerChar = contract.IssuerChar;
        vm.IssuerCorp = contract.IssuerCorp;
        // A null ForCorporation is shown as a corporation contract, the same as true.
        vm.Delegation = (!contract.ForCorporation.HasValue || contract.ForCorporation.Value) ? "On behalf of corporation" : "Personal contract";

        vm.Price = contract.Price;
        vm.Reward = contract.Reward;
        vm.Buyout = contract.Buyout;
        vm.Collateral = contract.Collateral;
        vm.Days = contract.DaysToComplete;
        vm.Volume = contract.Volume;
        vm.FromLocation = contract.StartLoc;
        vm.ToLocation = contract.EndLoc;

        // update child list
        var logic = AppState.Get.Business;

        var @in = logic.GetPublicContractItems(contract.ContractId);

        var included = new List<PublicContractItemModel>();
        var excluded = new List<PublicContractItemModel>();

        foreach (var item in @in)
        {
            // Included items fill ItemsOffered and the rest fill ItemsRequired.
            if (item.IsIncluded)
            {
                included.Add(item);
            }
            else
            {
                excluded.Add(item);
            }

            // Blueprint copies keep whatever JitaBuyValue and JitaSellValue they already had.
            if (!(item.IsBlueprintCopy ?? false)) // ignore copies for now
            {
                HubPriceModel? prices;
                // The fetch happens inside the lock, so two threads asking for the same missing
                // type fetch it only once.
                lock (_typePrices)
                {
                    if (!_typePrices.TryGetValue(item.TypeId, out prices))
                    {
                        prices = logic.GetJitaPricesForType(item.TypeId);
                        if (prices != null)
                        {
                            _typePrices.Add(prices.TypeId, prices);
                        }
                    }
                }

                if (prices != null)
                {
                    // Multiplication binds tighter than ??, so the product is formed first; a null
                    // Jita price makes the product null, which becomes 0.
                    var jitaBuyValue = item.Quantity * prices.JitaBuy ?? default;
                    var jitaSellValue = item.Quantity * prices.JitaSell ?? default; 

                    item.JitaBuyValue = jitaBuyValue;
                    item.JitaSellValue = jitaSellValue;
                }
            }
        }

        vm.ItemsOffered = included;
        vm.ItemsRequired = excluded;
    }

    internal Task OpenInGameContract(PublicContractModel? model)
    {
        // Nothing is opened without a selected contract.
        if (model == null)
        {
            return Task.CompletedTask;
        }

        var uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);
        var logic = AppState.Get.Business;
        return logic.OpenInGameContract(model.ContractId, uc);
    }

    internal async Task CalculateProfits()
    {
        await Task.Delay(1).ConfigureAwait(false);

        var vm = PublicContractsViewModel;
        var logic = AppState.Get.Business;

        // Clearing forces this run to fetch current prices. ContractSelected then reuses what this
        // run stored.
        lock (_typePrices)
        {
            _typePrices.Clear();
        }

        List<PublicContractModel> list = [];
        foreach (var contract in vm.Contracts)
        {
            var items = logic.GetPublicContractItems(contract.ContractId);

            // The revenue totals start at the contract Price and the cost-revenue totals start at
            // its Reward; a null counts as 0. Each has a buy-order and a sell-order variant.
            var revenueTotalBuy = contract.Price ?? 0;
            var revenueTotalSell = contract.Price ?? 0;
            var costRevenueTotalBuy = contract.Reward ?? 0;
            var costRevenueTotalSell = contract.Reward ?? 0;

            foreach(var item in items)
            {
                HubPriceModel? prices;
                lock (_typePrices)
                {
                    if (!_typePrices.TryGetValue(item.TypeId, out prices))
                    {
                        prices = logic.GetJitaPricesForType(item.TypeId);
                        if (prices != null)
                        {
                            _typePrices.Add(prices.TypeId, prices);
                        }
                    }
                }

                if (prices != null)
                {
                    if (!(item.IsBlueprintCopy ?? false))
                    {
                        var jitaBuyValue = item.Quantity * (prices.JitaBuy ?? default);
                        var jitaSellValue = item.Quantity * (prices.JitaSell ?? default);

                        item.JitaBuyValue = jitaBuyValue;
                        item.JitaSellValue = jitaSellValue;

                        // Included items add their Jita value to the cost-revenue totals; excluded
                        // items add theirs to the revenue totals. Items with no price, and
                        // blueprint copies, add nothing.
                        if (item.IsIncluded)
                        {
                            costRevenueTotalBuy += jitaBuyValue;
                            costRevenueTotalSell += jitaSellValue;
                        }
                        else
                        {
                            revenueTotalBuy += jitaBuyValue;
                            revenueTotalSell += jitaSellValue;
                        }
                    }
                }
            }   

            // Both factors are computed for the current character and the same fixed location id;
            // they scale only the cost-revenue side.
            double buyFactor = TaxService.GetSellingToBuyOrderFactor(CurrentCharacterId, 60003760L);
            double sellFactor = TaxService.GetSellingWithSellOrderFactor(CurrentCharacterId, 60003760L);
                        
            // Example: Price 100, Reward 0, one included item of quantity 2 at JitaBuy 80,
            // buyFactor 0.95. The cost-revenue total is 160, profit is 160 × 0.95 − 100 = 52, and
            // ROI is 52 / 100 = 0.52.
            contract.JitaBuyProfit = (costRevenueTotalBuy * buyFactor) - revenueTotalBuy;
            contract.JitaSellProfit = (costRevenueTotalSell * sellFactor) - revenueTotalSell;

            contract.JitaBuyRoi = contract.JitaBuyProfit / revenueTotalBuy;
            contract.JitaSellRoi = contract.JitaSellProfit / revenueTotalSell;

            list.Add(contract); 
            // Contracts are pushed in batches of 10, for example 10, 10 and 3 for 23 contracts.
            // The same list object is cleared after each raise, so handlers must use or copy it
            // during the call.
            if (list.Count >= 10)
            {
                vm.ContractsRefreshed(list);
                list.Clear();
            }
        }

        // Sends the final partial batch, if any.
        if (list.Count > 0)
        {
            vm.ContractsRefreshed(list);
        }
    }
}
