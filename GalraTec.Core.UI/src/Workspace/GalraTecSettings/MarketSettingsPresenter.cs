/*
 * Backs the market settings page: a presenter loads market display options, NPC station markets
 * and private structure markets from the local database into view models, and handles the toggle,
 * add and delete actions for them. Each add flow runs in a fixed order: it fills and resets the
 * dialog's view model and hands the dialog this presenter. The SystemChanged, Search and Selected
 * methods update that same view model. Only after the dialog returns OK is a record built from it,
 * stored and appended to the tab's list. Each add or delete then re-runs the market options
 * refresh. A separate view model turns stored tax fractions into percentages and recomputes
 * dependent rates when the tax configuration changes.
 */
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.Cache;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

using WeifenLuo.WinFormsUI.Docking;

using PersistableItem = GalraTec.Core.Models.SyncPrivateMarketModel;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;
internal class MarketSettingsPresenter
{
    // Since System list won't change, predefine this and use it for all
    private static List<SystemOptionItem> s_systems;

    /// <summary>
    /// Runs on first use of the type and reads every system from the database, so that first use
    /// waits for the whole load and classification.
    /// </summary>
    static MarketSettingsPresenter()
    {
        Dictionary<int, SystemModel> systemDict = AppState.Get.DB.GetSystemModels();
        List<SystemOptionItem> KspaceSystems = [];
        List<SystemOptionItem> mixedSpaceSystems = [];
        List<SystemOptionItem> WspaceSystems = [];
        foreach (var x in systemDict) // KVP
        {
            var sysID = x.Key;
            var system = x.Value;
            var secStatus = SystemSecurityCache.GetSecurityGroup(sysID).SecGroup;

            // Systems in regions whose names start with "ADR" or "VR-" are left out of the options
            // entirely.
            if (!system.RegionName.StartsWith("ADR") && !system.RegionName.StartsWith("VR-")) //Filters #2 and #3 which are special regions
            {
                var os = new SystemOptionItem
                {
                    Key = sysID,
                    Name = $"{system.Name} ({secStatus:0.0})",
                    SecurityGroup = secStatus
                };
                // The checks run in order. A region name containing "-R" wins first, then a
                // six-character system name with a dash. Everything else falls into the first
                // group.
                if (system.RegionName.Contains("-R"))
                {
                    WspaceSystems.Add(os);
                }
                else
                {
                    if (system.Name.Length == 6 && system.Name.Contains('-'))
                    {
                        mixedSpaceSystems.Add(os);
                    }
                    else
                    {
                        KspaceSystems.Add(os);
                    }
                }
            }
        }
        // Each group is sorted with SystemOptionItem's default comparison before concatenation, so
        // sorting never mixes groups.
        KspaceSystems.Sort();
        mixedSpaceSystems.Sort();
        WspaceSystems.Sort();
        // The final order is the first group, then the dash-named systems, then the "-R" region
        // systems, all in one list.
        KspaceSystems.AddRange(mixedSpaceSystems);
        KspaceSystems.AddRange(WspaceSystems);
        s_systems = KspaceSystems;
    }

    /// <summary>
    /// These view models are created with the presenter and never replaced here. Methods update
    /// their properties in place.
    /// </summary>
    internal MarketTaxesViewModel ViewModel { get; set; } = new MarketTaxesViewModel();
    internal MarketOptionsViewModel MarketOptionsViewModel { get; set; } = new MarketOptionsViewModel();
    internal MarketNpcStationViewModel NpcMarketsViewModel { get; set; } = new MarketNpcStationViewModel();
    internal AddNpcMarketViewModel AddNpcMarketViewModel { get; set; } = new AddNpcMarketViewModel();
    internal MarketPrivateViewModel PrivateMarketsViewModel { get; set; } = new MarketPrivateViewModel();
    internal AddPrivateMarketViewModel AddPrivateMarketViewModel { get; set; } = new AddPrivateMarketViewModel();

    public MarketSettingsPresenter()
    {
        // The first refresh runs synchronously until its Task.Delay. The other two start on the
        // thread pool. None is awaited, so the three can finish in any order.
        RefreshMarketOptionsView().FireAndForget();
        Task.Run(RefreshNpcMarketsPage).FireAndForget();
        Task.Run(RefreshPrivateMarketsPage).FireAndForget();
    }

    public async Task RefreshMarketOptionsView()
    {
        // The delay with ConfigureAwait(false) moves the rest of the method off the caller's
        // thread, including the database and network work.
        await Task.Delay(1).ConfigureAwait(false);
        AppState state = AppState.Get;

        List<MarketOptionModel> options = state.DB.GetMarketOptions();
        BusinessLogic biz = state.Business;
        // Missing names are resolved with the first listed character. With no characters, blank
        // names stay blank.
        CharacterItem topCharacter = state.UserManager.CharacterListViewModel.Characters.FirstOrDefault();
        if (topCharacter != null)
        {
            UserCharacter topUC = state.UserManager.GetUserCharacter(topCharacter.CharacterId);
            foreach (var option in options)
            {
                if (string.IsNullOrWhiteSpace(option.FullName))
                {
                    // Market IDs can be negative, so the absolute value is what gets resolved as a
                    // location.
                    var loc = await biz.ResolveLocation(Math.Abs(option.MarketId), topUC).ConfigureAwait(false);
                    option.FullName = loc?.Name;
                }
            }
        }

        // Lock Jita 4-4 from hiding
        foreach (var option in options.FindAll(x => Math.Abs(x.MarketId) == WellKnownLocations.Jita44.ToInt()))
        {
            // The Jita 4-4 check also compares absolute IDs, so both signs of that ID are locked.
            option.Locked = true;
        }
        // The list is assigned only after names and locks are filled in, so the view never
        // receives a half-built list.
        MarketOptionsViewModel.MarketOptions = options;
    }

    /// <summary>
    /// Each toggle flips the flag and writes it to the database at once. The work is synchronous,
    /// and a completed task is returned only to fit an async handler signature.
    /// </summary>
    internal Task ToggleShowInBuy(MarketOptionModel model)
    {
        model.ShowInBuy = !(model.ShowInBuy);
        AppState.Get.DB.UpdateMarketOption(model);
        return Task.CompletedTask;
    }
    internal Task ToggleShowInSell(MarketOptionModel model)
    {
        model.ShowInSell = !(model.ShowInSell);
        AppState.Get.DB.UpdateMarketOption(model);
        return Task.CompletedTask;

    }
    internal Task MarketOptionDisplayNameChanged(MarketOptionModel model, string newVal)
    {
        model.DisplayName = newVal;
        AppState.Get.DB.UpdateMarketOption(model);
        return Task.CompletedTask;

    }

    #region Npc Markets Tab

    /// <summary>
    /// Clears the list and shows a loading message first. Then it loads NPC markets and locks any
    /// whose station is in the major trade hubs list.
    /// </summary>
    private async Task RefreshNpcMarketsPage()
    {
        MarketNpcStationViewModel vm = NpcMarketsViewModel;
        vm.ListsMsg = "loading...";
        vm.NpcMarkets = null;
        var npcMarkets = AppState.Get.DB.GetNpcMarketOptions();
        foreach (var npcMarket in npcMarkets)
        {
            if (Array.IndexOf(RegionLists.MajorTradeHubs, npcMarket.StationId) >= 0)
            {
                npcMarket.Locked = true;
            }
        }

        vm.NpcMarkets = npcMarkets;
        // The message is set after the list is assigned, and it stays set whether or not the list
        // is empty.
        vm.ListsMsg = "no npc markets found";
    }

    /// <summary>
    /// Both add methods read the tab's current list after the dialog closes, so they rely on the
    /// page refresh having already assigned it.
    /// </summary>
    internal async Task AddNpcMarket()
    {
        AddNpcMarketViewModel vm = AddNpcMarketViewModel;
        vm.SystemOptions = s_systems;
        // Clears any earlier selection and loads stations for whatever system is currently
        // selected before the dialog opens.
        await AddNpcMarketSystemChanged();

        using (var dialog = new MarketsAddNpcStationDialog())
        {
            dialog.SetPresenter(this);
            // Any result other than OK leaves the database and the list untouched.
            if (dialog.ShowDialog(AppState.Get.App.AppMainForm) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
        }
        await Task.Delay(1).ConfigureAwait(false);
        // Copies the current list so the property below receives a new list instance rather than
        // the same reference.
        var npcMarkets = new List<NpcMarketModel>(NpcMarketsViewModel.NpcMarkets);

        var npcMarket = new NpcMarketModel
        {
            StationId = vm.StationId,
            Name = vm.Station,
            OwnerId = vm.OwnerId,
            Owner = vm.Owner,
            SystemId = vm.SelectedSystem,
            System = AppState.Get.Business.LookupSystemModel(vm.SelectedSystem).Name,
            RegionId = vm.RegionId,
            Region = vm.Region,
            LastUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Markets, vm.RegionId).LastModified
        };
        // LastUpdated above comes from the region's market sync record, because NPC market orders
        // are updated per region.
        AppState.Get.DB.StoreNewNpcMarket(npcMarket);
        npcMarkets.Add(npcMarket);

        NpcMarketsViewModel.NpcMarkets = npcMarkets;
        RefreshMarketOptionsView().FireAndForget();
    }

    /// <summary>
    /// Resets every station, owner, region and status field so nothing from a previously chosen
    /// system carries over. Then it reloads the station list for the new system.
    /// </summary>
    internal async Task AddNpcMarketSystemChanged()
    {
        await Task.Delay(1).ConfigureAwait(false);
        AddNpcMarketViewModel vm = AddNpcMarketViewModel;
        vm.StationId = 0;
        vm.Station = null;
        vm.StationTypeId = 0;
        vm.StationType = null;

        vm.MarketStatus = null;

        vm.OwnerId = 0;
        vm.Owner = null;

        vm.RegionId = 0;
        vm.Region = null;

        vm.StationList = AppState.Get.DB.GetStations(vm.SelectedSystem);
    }

    /// <summary>
    /// Fills the dialog's view model from the chosen station, then refreshes that region's orders.
    /// It returns true on success. On any failure it logs the error, shows a status message and
    /// returns false.
    /// </summary>
    internal async Task<bool> AddNpcMarketSelected(StationModel model)
    {
        AddNpcMarketViewModel vm = AddNpcMarketViewModel;
        vm.MarketStatus = "verifying npc market\nPlease Wait...";
        vm.StationId = model.StationId;
        vm.Station = model.Name;
        vm.StationType = model.TypeName;
        vm.StationTypeId = model.TypeId;

        vm.RegionId = model.RegionId;
        vm.Region = model.Region;

        vm.OwnerId = model.OwnerId;
        // An owner name fetched here is also written back onto the station model, so a later
        // selection of the same model skips the corporation lookup.
        if (model.Owner == null)
        {
            EsiSharp.Corporation corp = await AppState.Get.Business.GetCorporation(model.OwnerId).ConfigureAwait(false);
            model.Owner = corp?.Name;
        }
        vm.Owner = model.Owner;

        try
        {
            await AppState.Get.Business.UpdateRegionOrders(model.RegionId).ConfigureAwait(false);
            vm.MarketStatus = "Station market orders updated sucessfully";
        }
        catch (Exception ex)
        {
            AppState.Get.Logger?.Error(ex, new DataItem<string>(model.Region), "AddNpcMarketSelected");
            vm.MarketStatus = "An error occured trying to update station market orders.";
            return false;
        }
        return true;
    }

    internal Task NpcMarketSelected(StationModel model)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// Deletes from the database, removes the item from the current list, then assigns a copy so
    /// the setter gets a new reference.
    /// </summary>
    internal async Task DeleteNpcMarket(NpcMarketModel model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        AppState.Get.DB.DeleteNpcMarketRegion(model);
        NpcMarketsViewModel.NpcMarkets.Remove(model);
        NpcMarketsViewModel.NpcMarkets = new List<NpcMarketModel>(NpcMarketsViewModel.NpcMarkets);
        RefreshMarketOptionsView().FireAndForget();
    }

    /// <summary>
    /// Searches with the first listed character's credentials. First throws if there are no
    /// characters at all.
    /// </summary>
    internal async Task AddNpcStationSearchClicked(string name)
    {
        UserCharacter uc = AppState.Get.UserManager.CharacterListViewModel.Characters.First().UserCharacter;
        var stationMatches = await AppState.Get.Business.StationSearch(name, uc).ConfigureAwait(false);

        // Enumerates a snapshot from ToList so matches can be removed from the original list while
        // looping.
        foreach (Station station in stationMatches.ToList())
        {
            if (station.SystemId != AddNpcMarketViewModel.SelectedSystem)
            {
                stationMatches.Remove(station);
            }
        }
        if (stationMatches.Count == 0)
        {
            AppState.Get.App.ShowMessagebox("Station Search", "No matches found", GalraTecMessageBox.IconType.Information, System.Windows.Forms.DialogResult.OK);
        }
        else
        {
            // On any match, the station list is reloaded from the database for the selected system
            // rather than set from the search results.
            List<StationModel> matchs = AppState.Get.DB.GetStations(AddNpcMarketViewModel.SelectedSystem);
            AddNpcMarketViewModel.StationList = matchs;
        }
    }

    #endregion Npc Markets Tab

    #region Private Markets Tab

    /// <summary>
    /// Follows the same sequence as the NPC page: a loading message, a null list, the database
    /// list, then the empty-list message.
    /// </summary>
    private async Task RefreshPrivateMarketsPage()
    {
        MarketPrivateViewModel vm = PrivateMarketsViewModel;
        vm.PrivateListsMsg = "loading...";
        vm.PrivateMarkets = null;
        vm.PrivateMarkets = AppState.Get.DB.GetPrivateMarkets();
        vm.PrivateListsMsg = "no private markets found";
    }

    /// <summary>
    /// Works like the NPC selection but refreshes a single structure's orders. It uses the
    /// character chosen in the dialog rather than the first one.
    /// </summary>
    internal async Task<bool> AddMarketStructureSelected(StructureModel model)
    {
        AddPrivateMarketViewModel vm = AddPrivateMarketViewModel;
        vm.MarketStatus = "verifying structure market\nPlease Wait...";
        vm.StructureId = model.StructureId;
        vm.Structure = model.Name;
        vm.StructureType = model.TypeName;
        vm.StructureTypeId = model.TypeId;

        vm.RegionId = model.RegionId;
        vm.Region = model.Region;

        vm.OwnerId = model.OwnerId;
        if (model.Owner == null)
        {
            model.Owner = await AppState.Get.Business.GetNameAsync(model.OwnerId).ConfigureAwait(false);
        }
        vm.Owner = model.Owner;
        // The owner fee is reset to zero on every new selection.
        vm.OwnerFee = 0m;

        UserCharacter uc = AppState.Get.UserManager.GetUserCharacter(vm.SelectedCharacter);
        try
        {
            await AppState.Get.Business.UpdateStructureOrders(model.StructureId, uc, true).ConfigureAwait(false);
            vm.MarketStatus = "Structure market orders updated sucessfully";
        }
        catch (Exception)
        {
            // Every exception maps to this one message and is not logged, unlike the NPC path.
            vm.MarketStatus = "The structures does not contain an active market module, you don't have docking access, or the structure no longer exists.";
            return false;
        }
        return true;
    }

    internal Task PrivateMarketSelected(PersistableItem selectedPrivateMarket)
    {
        return Task.CompletedTask;
    }

    internal async Task AddPrivateMarket()
    {
        AddPrivateMarketViewModel vm = AddPrivateMarketViewModel;
        vm.SystemOptions = s_systems;
        var registeredCharacters = AppState.Get.Business.GetUserCharacters();
        // A placeholder with character ID 0 is put first, so the selector starts on a prompt
        // rather than a real character.
        registeredCharacters.Insert(0, new UserCharacter
        {
            CharacterId = 0,
            Name = "(select character with market access)"
        });
        vm.RegisteredCharacters = registeredCharacters;
        await AddPrivateMarketSystemChanged();

        using (var dialog = new MarketsAddPrivateMarketDialog())
        {
            dialog.SetPresenter(this);
            if (dialog.ShowDialog(AppState.Get.App.AppMainForm) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
        }
        // Runs only after OK. AuthCharacter below looks up the character chosen in the dialog, and
        // LastUpdated comes from the structure's own sync record.
        await Task.Delay(1).ConfigureAwait(false);
        var privateMarkets = new List<PersistableItem>(PrivateMarketsViewModel.PrivateMarkets);

        var privateMarket = new PersistableItem
        {
            StructureId = vm.StructureId,
            Name = vm.Structure,
            AuthCharacterId = vm.SelectedCharacter,
            AuthCharacter = AppState.Get.UserManager.GetUserCharacter(vm.SelectedCharacter).Name,
            OwnerId = vm.OwnerId,
            Owner = vm.Owner,
            SystemId = vm.SelectedSystem,
            System = AppState.Get.Business.LookupSystemModel(vm.SelectedSystem).Name,
            RegionId = vm.RegionId,
            Region = vm.Region,
            LastUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MarketStructures, vm.StructureId).LastModified
        };
        AppState.Get.DB.StoreNewPrivateMarket(privateMarket);
        privateMarkets.Add(privateMarket);

        PrivateMarketsViewModel.PrivateMarkets = privateMarkets;
        RefreshMarketOptionsView().FireAndForget();
    }

    /// <summary>
    /// The delete is keyed by structure ID in the database, but the removal from the list uses the
    /// item itself.
    /// </summary>
    internal async Task DeletePrivateMarket(PersistableItem model)
    {
        await Task.Delay(1).ConfigureAwait(false);
        AppState.Get.DB.DeletePrivateMarket(model.StructureId);
        PrivateMarketsViewModel.PrivateMarkets.Remove(model);
        PrivateMarketsViewModel.PrivateMarkets = new List<PersistableItem>(PrivateMarketsViewModel.PrivateMarkets);
        RefreshMarketOptionsView().FireAndForget();
    }

    /// <summary>
    /// Resets every structure, owner, region and status field, then reloads structures for the
    /// selected system.
    /// </summary>
    internal async Task AddPrivateMarketSystemChanged()
    {
        await Task.Delay(1).ConfigureAwait(false);
        AddPrivateMarketViewModel vm = AddPrivateMarketViewModel;
        vm.StructureId = 0;
        vm.Structure = null;
        vm.StructureTypeId = 0;
        vm.StructureType = null;

        vm.MarketStatus = null;

        vm.OwnerId = 0;
        vm.Owner = null;

        vm.RegionId = 0;
        vm.Region = null;

        vm.StructureList = AppState.Get.DB.GetStructures(vm.SelectedSystem);
    }

    /// <summary>
    /// The search uses the credentials of the character selected in the dialog.
    /// </summary>
    internal async Task AddPrivateMarketSearchClicked(string name)
    {
        UserCharacter uc = AppState.Get.UserManager.GetUserCharacter(AddPrivateMarketViewModel.SelectedCharacter);
        var structureMatches = await AppState.Get.Business.StructureSearch(name, uc).ConfigureAwait(false);
        // Filters a snapshot to the selected system. Any remaining match triggers a reload from
        // the database for that system.
        foreach (Structure structure in structureMatches.ToList())
        {
            if (structure.SystemId != AddPrivateMarketViewModel.SelectedSystem)
            {
                structureMatches.Remove(structure);
            }
        }
        if (structureMatches.Count == 0)
        {
            AppState.Get.App.ShowMessagebox("Structure Search", "No matches found", GalraTecMessageBox.IconType.Information, System.Windows.Forms.DialogResult.OK);
        }
        else
        {
            AddPrivateMarketViewModel.StructureList = AppState.Get.DB.GetStructures(AddPrivateMarketViewModel.SelectedSystem);
        }
    }

    #endregion Private Markets Tab
}
/// <summary>
/// Exposes tax settings to the view. Rates are stored as fractions in TaxSettings and shown as
/// percentages, so getters multiply by 100 and setters divide by 100. For example, a stored 0.036
/// shows as 3.6.
/// </summary>
internal class MarketTaxesViewModel : ViewModelBase
{

    /// <summary>
    /// Every property reads and writes through this settings object. The view model keeps no values
    /// of its own.
    /// </summary>
    readonly TaxSettings _taxSettings = TaxSettings.Get();

    /// <summary>
    /// The keys match the TaxConfig values that the setter below branches on.
    /// </summary>
    public List<OptionItem> TaxConfigOptions { get; } = new()
    {
        new() { Key = 0, Name = "Fixed - Manual Settings" },
        new() { Key = 1, Name = "Fixed - Perfect Skills / Neutral Standings" },
        new() { Key = 2, Name = "Fixed - Perfect Skills / Perfect Standings" },
        new() { Key = 3, Name = "Dynamic - Character Skills and Standings" },
    };
    public List<OptionItem> UpwellOptions { get; } = new()
    {
        new() { Key = 0, Name = "Fixed - Manual Settings" }
    };

    /// <summary>
    /// The base values and the Upwell properties raise no change notification when set.
    /// </summary>
    public decimal BaseSalesTax
    {
        get => _taxSettings.BaseSalesTax;
        set => _taxSettings.BaseSalesTax = value;
    }
    public decimal BaseBrokerFee
    {
        get => _taxSettings.BaseBrokerFee;
        set => _taxSettings.BaseBrokerFee = value;
    }
    public decimal BaseRelistDiscount
    {
        get => _taxSettings.BaseRelistDiscount;
        set => _taxSettings.BaseRelistDiscount = value;
    }
    public decimal BaseCcpSurcharge
    {
        get => _taxSettings.BaseCcpSurcharge;
        set => _taxSettings.BaseCcpSurcharge = value;
    }
    public int TaxConfig
    {
        get => _taxSettings.TaxConfig;
        set
        {
            // The setter acts only on a real change, so assigning the current value leaves the
            // dependent rates alone.
            if (value != TaxConfig)
            {

                _taxSettings.TaxConfig = value;
                NotifyPropertyChanged(nameof(TaxConfig));
                // Set dependents
                decimal m = TaxConfig == 0
                    ? BaseSalesTax
                    : BaseSalesTax - (BaseSalesTax * 0.11m * 5);

                // For any non-zero config, the sales tax is cut by 55 percent. For example, a base
                // of 0.08 gives 0.08 - 0.044 = 0.036, shown as 3.6.
                SalesTax = m * 100;

                // Config 1 subtracts 0.015 and config 2 subtracts 0.02. Config 0, config 3 and any
                // other value keep the base. For example, a base of 0.03 under config 1 gives
                // 0.015, shown as 1.5.
                m = TaxConfig switch
                {
                    0 => BaseBrokerFee,
                    1 => BaseBrokerFee - 0.015m,
                    2 => BaseBrokerFee - 0.015m - 0.005m,
                    _ => BaseBrokerFee
                };

                // These values go through the percentage setters, which divide by 100 again and
                // notify the view.
                NpcBrokerFee = m * 100;
                // Any non-zero config adds 0.3 to the relist discount. For example, a base of 0.2
                // gives 0.5, shown as 50.
                m = TaxConfig == 0
                    ? BaseRelistDiscount
                    : BaseRelistDiscount + 0.3m;

                RelistDiscount = m * 100;
            }
        }
    }
    /// <summary>
    /// The getter and setter mirror each other, so a value round-trips. Setting 3.6 stores 0.036,
    /// and reading gives 3.6 back.
    /// </summary>
    public decimal SalesTax
    {
        get => _taxSettings.SalesTax * 100;
        set
        {
            _taxSettings.SalesTax = value / 100;
            NotifyPropertyChanged(nameof(SalesTax));
        }
    }

    public decimal NpcBrokerFee
    {
        get => _taxSettings.NpcBrokerFee * 100;
        set
        {
            _taxSettings.NpcBrokerFee = value / 100;
            NotifyPropertyChanged(nameof(NpcBrokerFee));
        }
    }

    public decimal RelistDiscount
    {
        get => _taxSettings.RelistDiscount * 100;
        set
        {

            _taxSettings.RelistDiscount = value / 100;
            NotifyPropertyChanged(nameof(RelistDiscount));
        }
    }

    public int UpwellConfig
    {
        get => _taxSettings.UpwellConfig;
        set => _taxSettings.UpwellConfig = value;
    }
    /// <summary>
    /// The same percentage conversion applies here, but without change notification.
    /// </summary>
    public decimal UpwellBrokerFee
    {
        get => _taxSettings.UpwellBrokerFee * 100;
        set => _taxSettings.UpwellBrokerFee = value / 100;
    }
}
