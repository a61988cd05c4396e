/*
 * Loads personal and corporation contracts into two separate view models and fills in the detail
 * panel for whichever contract is selected. Selecting a character refreshes both view models
 * concurrently; each refresh assigns the stored contract list, copies the sync timestamps, then
 * resolves missing names one contract at a time and raises a per-contract update when anything
 * changed. UpdateContracts first pulls contracts and their items through the business layer,
 * refreshing the list while the item update is still running. Most methods start with a
 * one-millisecond delay awaited with ConfigureAwait(false), so their work continues on a
 * thread-pool thread and view-model notifications can arrive off the UI thread.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Properties;
namespace GalraTec.Core.UI.Workspace.Contracts;

/// <summary>
/// presents contract data
/// </summary>
internal class ContractsPresenter : PresenterBase
{
    public ContractsViewModel MyContractsViewModel { get; internal set; }
    public ContractsViewModel CorpContractsViewModel { get; internal set; }

    /// <summary>
    /// Both view models are created here and no other code in this class replaces them, so panes
    /// handed them at construction stay bound to the same instances.
    /// </summary>
    public ContractsPresenter(ContractsWorkspace workspace) : base(workspace)
    {
        MyContractsViewModel = new ContractsViewModel();
        CorpContractsViewModel = new ContractsViewModel();
    }

    internal override async Task CharacterSelected(CharacterItem characterItem)
    {
        // Both refreshes are started before either is awaited, so they run side by side; WhenAll
        // completes after both finish and rethrows if either fails.
        Task character = RefreshViewModel();
        Task corporation = RefreshCorpViewModel();
        await Task.WhenAll(character, corporation);
    }

    internal async Task OpenInGameContract(ContractModel contractModel)
    {
        // A null model means nothing is selected, so the method returns without asking the
        // business layer to open anything.
        if (contractModel is null)
            return;
        await AppState.Get.Business.OpenInGameContract(contractModel.ContractId, CurrentUserCharacter).ConfigureAwait(false);
    }

    internal async Task EstiamteItemPrices(ContractSourceEnum source)
    {
        // The delay moves the rest onto a thread-pool thread; personal contracts are then ignored,
        // and only corporation contracts get their item prices estimated, for the current
        // corporation.
        await Task.Delay(1).ConfigureAwait(false);
        if (source == ContractSourceEnum.Personal)
            return;
        AppState.Get.Business.EstimateCorpContractItemPrices(CurrentCorporationId);
    }

    internal async Task UpdateContracts(ContractSourceEnum source)
    {
        await Task.Delay(1).ConfigureAwait(false);
        ContractsViewModel vm = source == ContractSourceEnum.Personal ? MyContractsViewModel : CorpContractsViewModel;
        // The current message is saved so the finally block can put it back whether the update
        // succeeds or throws, leaving "refreshing contracts..." visible only while the update is
        // in progress.
        string oldMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "refreshing contracts...";
        BusinessLogic logic = AppState.Get.Business;
        try
        {
            UserCharacter userCharacter;
            if (source == ContractSourceEnum.Personal)
            {
                userCharacter = CurrentUserCharacter;

                await logic.UpdateCharacterContracts(userCharacter, vm.ForceEsiSync).ConfigureAwait(false);
                // The item update is started but not awaited yet, so the contract list refresh
                // below runs while items are still being fetched; the stored awaitable is awaited
                // afterwards so any failure in it still surfaces here.
                var updateContractItemsTask = logic.UpdateCharacterContractItems(userCharacter, vm.ForceEsiSync).ConfigureAwait(false);
                await RefreshViewModel().ConfigureAwait(false);
                await updateContractItemsTask;
            }
            else
            {
                // Corporation contracts use the user character looked up from the current
                // character id, while the personal branch uses CurrentUserCharacter directly.
                userCharacter = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);

                await logic.UpdateCorporateContracts(CurrentCorporationId, userCharacter, vm.ForceEsiSync).ConfigureAwait(false);
                var updateContractItemsTask = logic.UpdateCorporateContractItems(CurrentCorporationId, userCharacter, vm.ForceEsiSync).ConfigureAwait(false);

                await RefreshCorpViewModel().ConfigureAwait(false);
                await updateContractItemsTask;
            }
        }
        finally
        {
            vm.EmptyListMessage = oldMessage;
        }
    }

    /// <summary>
    /// called when a new character is selected to update the view model
    /// </summary>
    private async Task RefreshViewModel()
    {
        await Task.Delay(1).ConfigureAwait(false);
        BusinessLogic logic = AppState.Get.Business;
        var vm = MyContractsViewModel;
        // we don't need to wait for contract items to load to get the contract details
        var contractsTask = logic.GetCharacterContracts(CurrentCharacterId);
        // the view needs to be populated with some data but resolving some names need to wait for contract items to land from ESI
        var contracts = contractsTask;

        // The list goes to the view before any names are resolved, so the view shows the contracts
        // at once and later picks up names through ContractUpdated.
        vm.Contracts = contracts;
        // last updated property is mostly for developer/help desk troublshooting
        var lastUpdated = logic.GetLastModifiedRecord(SyncGroup.CharacterContracts, CurrentCharacterId);
        vm.EsiLastUpdated = lastUpdated.LastModified;
        vm.EsiExpires = lastUpdated.Expires;
        // contracts may need their issuers resolved 
        foreach (var contract in contracts)
        {
            bool dirty = false;
            // Each missing name costs one awaited lookup, done one after another; a contract
            // missing all four names waits for four lookups before the next contract starts.
            if (contract.IssuerCharInternal == null)
            {
                contract.IssuerCharInternal = await logic.GetNameAsync(contract.IssuerId).ConfigureAwait(false);
                dirty = true;
            }
            if (contract.IssuerCorpInternal == null)
            {
                contract.IssuerCorpInternal = await logic.GetNameAsync(contract.IssuerCorporationId).ConfigureAwait(false);
                dirty = true;
            }
            if (contract.AssigneeInternal == null)
            {
                contract.AssigneeInternal = await logic.GetNameAsync(contract.AssigneeId).ConfigureAwait(false);
                dirty = true;
            }
            // An acceptor id of 0 is never looked up, so AcceptorInternal stays null for such
            // contracts.
            if (contract.AcceptorInternal == null && contract.AcceptorId != 0)
            {
                contract.AcceptorInternal = await logic.GetNameAsync(contract.AcceptorId).ConfigureAwait(false);
                dirty = true;
            }
            // The view is told about a contract only when at least one name was filled in, so
            // contracts whose names were all already set raise no event.
            if (dirty)
            {
                vm.ContractRefreshed(contract);
            }
        }
    }

    private async Task RefreshCorpViewModel()
    {
        await Task.Delay(1).ConfigureAwait(false);
        BusinessLogic logic = AppState.Get.Business;
        var vm = CorpContractsViewModel;
        // we don't need to wait for contract items to load to get the contract details
        var contractsTask = logic.GetCorporateContracts(CurrentCorporationId);
        // the view needs to be populated with some data but resolving some names need to wait for contract items to land from ESI
        var contracts = contractsTask;

        vm.Contracts = contracts;
        // last updated property is mostly for developer/help desk troublshooting
        var lastUpdated = logic.GetLastModifiedRecord(SyncGroup.CorporateContracts, CurrentCorporationId);
        vm.EsiLastUpdated = lastUpdated.LastModified;
        vm.EsiExpires = lastUpdated.Expires;
        // Captured once and passed to every location lookup in the loop below.
        UserCharacter userCharacter = CurrentUserCharacter;
        // contracts may need their issuers resolved 
        foreach (var contract in contracts)
        {
            bool dirty = false;
            if (contract.IssuerCharInternal == null)
            {
                contract.IssuerCharInternal = await logic.GetNameAsync(contract.IssuerId).ConfigureAwait(false);
                dirty = true;
            }
            if (contract.IssuerCorpInternal == null)
            {
                contract.IssuerCorpInternal = await logic.GetNameAsync(contract.IssuerCorporationId).ConfigureAwait(false);
                dirty = true;
            }
            if (contract.AssigneeInternal == null)
            {
                contract.AssigneeInternal = await logic.GetNameAsync(contract.AssigneeId).ConfigureAwait(false);
                dirty = true;
            }
            if (contract.AcceptorInternal == null && contract.AcceptorId != 0)
            {
                contract.AcceptorInternal = await logic.GetNameAsync(contract.AcceptorId).ConfigureAwait(false);
                dirty = true;
            }
            // Start and end locations are resolved only in the corporation refresh, and only when
            // an id is present; the resolved location's Name is what gets stored.
            if (contract.StartLocInternal == null && contract.StartLocationId != null)
            {
                var loc = await logic.ResolveLocation(contract.StartLocationId.Value, userCharacter).ConfigureAwait(false);
                contract.StartLocInternal = loc.Name;
                dirty = true;
            }
            if (contract.EndLocInternal == null && contract.EndLocationId != null)
            {
                var loc = await logic.ResolveLocation(contract.EndLocationId.Value, userCharacter).ConfigureAwait(false);
                contract.EndLocInternal = loc.Name;
                dirty = true;
            }

            if (dirty)
            {
                vm.ContractRefreshed(contract);
            }
        }
    }

    /// <summary>
    ///  called when the user selects a specific contract in the UI
    /// </summary>
    /// <param name="contract">the selected contract or null if none is selected</param>
    internal async Task ContractSelected(ContractModel? contract, ContractsViewModel vm)
    {
        await Task.Delay(1).ConfigureAwait(false);
        // With no contract selected, every detail property is set to null so the panel shows
        // nothing; the contract list and sync timestamps are left as they are.
        if (contract is null)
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
        System.Drawing.Image? image = null;
        // Only auction, courier and item exchange get an image; any other type leaves the image
        // null.
        switch (contract.Type)
        {
            case ContractType.Auction:
                image = Resources.contractauction;
                break;
            case ContractType.Courier:
                image = Resources.contractcourier;
                break;
            case ContractType.ItemExchange:
                image = Resources.contractitemexchange;
                break;
        }
        vm.ContractImage = image;
        vm.Title = contract.Title;
        vm.SubTitle = $"{contract.Type.ToString()} - {contract.Status.ToString()}";
        vm.IssuerChar = contract.IssuerChar;
        vm.IssuerCorp = contract.IssuerCorp;
        // Only true counts as on behalf of the corporation; false and null both show as a personal
        // contract.
        vm.Delegation = contract.ForCorporation == true ? "On behalf of corporation" : "Personal contract";
        vm.Price = contract.Price;
        vm.Reward = contract.Reward;
        vm.Buyout = contract.Buyout;
        vm.Collateral = contract.Collateral;
        vm.Days = contract.DaysToComplete;
        vm.Volume = contract.Volume;
        vm.FromLocation = contract.StartLoc;
        vm.ToLocation = contract.EndLoc;
        // this guy takes a while to load
        BusinessLogic business = AppState.Get.Business;
        var items = business.GetContractItems(contract.ContractId);
        List<ContractItemModel> offered = new List<ContractItemModel>();
        List<ContractItemModel> required = new List<ContractItemModel>();
        foreach (var item in items)
        {
            // Missing item names are filled from the item type lookup and written onto the item
            // object; a lookup that returns null leaves the name null.
            if (item.TypeName == null)
            {
                ItemType? type = await business.GetItemType(item.TypeId).ConfigureAwait(false);
                if (type != null)
                {
                    item.TypeName = type.Name;
                }
            }
            // Items with IsIncluded true go to the offered list; false and null both count as
            // required.
            if (item.IsIncluded == true)
            {
                offered.Add(item);
            }
            else
            {
                required.Add(item);
            }
        }
        // The lists are assigned only after every item is processed, and being new instances they
        // always differ from the previous ones, so each assignment raises a notification.
        vm.ItemsOffered = offered;
        vm.ItemsRequired = required;
    }
}
