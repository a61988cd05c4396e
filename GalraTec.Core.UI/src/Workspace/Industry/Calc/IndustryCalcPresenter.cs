/*
 * Drives the industry calculator view. It owns an IndustryCalcViewModel and keeps the active cost
 * profile, the per-system cost indices, the warehouse scope and the per-character blueprint data
 * in step with what the user selects. It also queues tree nodes whose icons still need loading.
 * Profile, system and cost-index changes arrive as view model events wired in the constructor,
 * profile list edits come from a lazily created IndustryProfilesPresenter, and ledger, sync and
 * asset events come from application state. CharacterSelected starts initialization through
 * InitializeWork and reloads the per-character fields, so warehouse and blueprint data are only
 * valid after it has run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using LinkLabel = System.Windows.Forms.LinkLabel;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
    /// <summary>
    /// Set once by the static constructor; the product black and white sets are read from this
    /// cache's IndyBlackSet and IndyWhiteSet.
    /// </summary>
    private static readonly TaggedTypesCache s_tagCache;
    private static readonly IReadOnlySet<int> s_blacklistedProducts;
    private static readonly IReadOnlySet<int> s_whitelistedProducts;

    /// <summary>
    /// Started by the first CharacterSelected call and never reset in this class; null means
    /// loading has not begun.
    /// </summary>
    private Task _initTask;
    private Task<Dictionary<int, IndustryModel>> _industryModelsTask;
    private Task<Dictionary<int, double>> _adjustedPricesTask;
    private Task<Dictionary<byte, HashSet<int>>> _sizeSetsTask;
    private Task<Dictionary<int, decimal>> _tradeVolTask;
    private Task<Dictionary<int, decimal>> _supplyVolTask;
    private Task<Dictionary<int, (string name, float? volume)>> _packagedVolumesTask;

    private const int GENERIC_DECRYPTOR_GROUP = 1304;
    private const string MANUFACTURE_ICON_KEY = "manu";
    private const string COPY_ICON_KEY = "copy";
    private const string REACTION_ICON_KEY = "react";
    private const string INVENT_ICON_KEY = "inv";
    private const string MATERIALS_ICON_KEY = "mat";
    private const string SKILLS_ICON_KEY = "skills";
    private const string JOBCOST_ICON_KEY = "jcost";
    private const string PROPERTIES_ICON_KEY = "prop";
    private const string RESEARCH_TE_ICON_KEY = "rte";
    private const string RESEARCH_ME_ICON_KEY = "rme";

    internal IndustryCalcViewModel ViewModel { get; } = new();

    private IndustryWorkspace Workspace { get; }

    /// <summary>
    /// Positions in ViewModel.SmallIcons, each read back by key right after its image is added in
    /// the constructor.
    /// </summary>
    private readonly int _manufacture_icon_index;
    private readonly int _reaction_icon_index;
    private readonly int _materials_icon_index;
    private readonly int _invention_icon_index;
    private readonly int _skills_icon_index;
    private readonly int _jobcost_icon_index;
    private readonly int _copy_icon_index;
    private readonly int _properties_icon_index;
    private readonly int _researchME_icon_index;
    private readonly int _researchTE_icon_index;

    private Dictionary<int, IndustryModel> _industryModels;
    private Dictionary<byte, HashSet<int>> _sizeSets;
    private int _loadedSkillSource;
    private Dictionary<int, SkillModel> _skills;
    private Dictionary<int, ItemTypeModel> _skillTypes;
    private Dictionary<int, ItemTypeModel> _decryptors;
    private Dictionary<int, decimal> _tradeVolume;
    private Dictionary<int, decimal> _supplyVolume;
    private IndustryWarehouse _warehouse;
    private List<MarketOptionModel> _marketOptions;
    private Dictionary<long, LocationModel> _blueprintLocations;
    private Dictionary<long, LoyaltyOfferModel> _lpOffers;
    private HashSet<int> _lpBlueprints;
    private HashSet<long> _inUse;
    private IReadOnlyDictionary<int, double> _customBuyPrices;
    private IReadOnlyDictionary<int, double> _customSellPrices;
    private Dictionary<int, AccountingGroupModel> _groups;
    private Dictionary<int, AssetScopeModel> _scopes;
    private Dictionary<long, BlueprintModel> _ownedBlueprints;
    /// <summary>
    /// Cost indices cached per solar system id by EnsureSciPresent; entries are edited in place and
    /// saved to the database by ViewModel_CustomCostIndexChanged.
    /// </summary>
    private readonly Dictionary<int, CostIndexModel> _sciSystemsPrivate = new();
    private readonly IndustryMarketPriceCache _priceCache = IndustryMarketPriceCache.Get;
    private long _tradeVolumeHub = 0;
    private HashSet<int> _freshMarketStats;
    private Task<HashSet<int>> _freshMarketStatsTask;
    private Dictionary<int, double> _adjustedPrices = new();
    private Dictionary<int, IndustryModel> _inventionLookup = new();
    private HashSet<int> _inventionHasBpoLookup = new();
    private Dictionary<int, HashSet<int>> _t3relicLookup = new();
    private Dictionary<int, IndustryModel> _productLookup = new();
    private ICalcProfile _activeProfile;
    /// <summary>
    /// Nodes waiting for icons, drained by FetchMissingIcons; SignalMissingIcon starts a new run
    /// only when the previous one has completed.
    /// </summary>
    private readonly ConcurrentQueue<IndustryCalcTreeNode> _missingIconQueue = new();
    private readonly ConcurrentQueue<ShoppingItem> _missingShoppingIconQueue = new();
    /// <summary>
    /// Start as completed tasks, so the first IsCompleted checks and awaits pass straight through.
    /// </summary>
    private Task _missingIconsTask = Task.CompletedTask;
    private Task _missingShoppingIconsTask = Task.CompletedTask;
    private Task _updateCanvasTask = Task.CompletedTask;
    private IndustryProfilesPresenter _profilesPresenter;
    private bool _reserveMaterials;
    private IndustryCalcTreeNode _selectedItem;
    private IndustryCalcTreeNode _productionLine;
    private static readonly char[] s_Split = ['(', '['];

    static IndustryCalcPresenter()
    {
        s_tagCache = TaggedTypesCache.Get;
        s_blacklistedProducts = s_tagCache.IndyBlackSet;
        s_whitelistedProducts = s_tagCache.IndyWhiteSet;
    }

    /// <summary>
    /// Created on first access, so its three events are subscribed once; CharacterSelected only
    /// forwards to it after it exists.
    /// </summary>
    internal IndustryProfilesPresenter ProfilesPresenter
    {
        get
        {
            if (_profilesPresenter == null)
            {
                _profilesPresenter = new(Workspace);
                _profilesPresenter.ProfileCreated += _profilesPresenter_ProfileCreated;
                _profilesPresenter.ProfileDeleted += _profilesPresenter_ProfileDeleted;
                _profilesPresenter.ProfileUpdated += _profilesPresenter_ProfileUpdated;
            }
            return _profilesPresenter;
        }
    }

    /// <summary>
    /// Renames the matching entry and, when it is the selected profile, reloads that profile from
    /// the database so the active profile uses the new data.
    /// </summary>
    private void _profilesPresenter_ProfileUpdated(int profileId, string name)
    {
        var plist = ViewModel.ProfileList;
        var target = plist.Find(x => x.Key == profileId);
        target.Name = name;
        // Hands the view model a new list instance rather than the one it already holds.
        ViewModel.ProfileList = plist.ToList();
        if (ViewModel.SelectedProfile == profileId)
        {
            var p = AppState.Get.DB.GetManufacturingProfile(profileId);
            _activeProfile = new IndustryCalcCustomProfile(p, ViewModel);
        }
    }

    private void _profilesPresenter_ProfileDeleted(int profileId)
    {
        var plist = ViewModel.ProfileList;
        var target = plist.Find(x => x.Key == profileId);
        plist.Remove(target);
        // Zero is the value ViewModel_SelectedProfileChanged treats as the simple per-system
        // profile.
        if (ViewModel.SelectedProfile == profileId)
            ViewModel.SelectedProfile = 0;
        ViewModel.ProfileList = plist.ToList();
    }

    private void _profilesPresenter_ProfileCreated(int profileId, string name)
    {
        var update = ViewModel.ProfileList;
        update.Add(new OptionItem {Key = profileId, Name = name});
        // Same copy-and-assign step as the rename and delete handlers, so the view model is given
        // a fresh list here too.
        ViewModel.ProfileList = update.ToList();
    }

    private readonly HashSet<int> _rigsGroups = [773, 774, 775, 776, 777, 778, 779, 781, 782, 786, 896, 904, 1232, 1233, 1234, 1308];
    private readonly HashSet<int> _shipRigS = [25, 324, 420, 541, 830, 831, 834, 893, 1283, 1305, 1527, 1534];
    private readonly HashSet<int> _shipRigM = [26, 28, 358, 380, 419, 463, 540, 543, 832, 833, 894, 906, 941, 963, 1201, 1202, 1972, 4902];
    private readonly HashSet<int> _shipRigL = [27, 898, 900, 941];
    private readonly HashSet<int> _shipRigXL = [30, 485, 513, 547, 659, 883, 902, 1538, 4594, 5120];
    private readonly HashSet<int> _componentsGroups = [332, 334, 536, 873, 913, 964];
    private readonly HashSet<MetaGroupEnum> inventions = [MetaGroupEnum.T2, MetaGroupEnum.Storyline, MetaGroupEnum.Faction];

    internal IndustryCalcPresenter(IndustryWorkspace workspace)
        : base(workspace)
    {
        Workspace = workspace;

        // Each image is added by key and its index is read back immediately, so the stored index
        // matches the list whatever images it already held.
        ImageList.ImageCollection images = ViewModel.SmallIcons.Images;
        images.Add(MANUFACTURE_ICON_KEY, Properties.Resources.manufacturing);
        _manufacture_icon_index = images.IndexOfKey(MANUFACTURE_ICON_KEY);

        images.Add(RESEARCH_TE_ICON_KEY, Properties.Resources.researchTime);
        _researchTE_icon_index = images.IndexOfKey(RESEARCH_TE_ICON_KEY);
        images.Add(RESEARCH_ME_ICON_KEY, Properties.Resources.researchMaterial);
        _researchME_icon_index = images.IndexOfKey(RESEARCH_ME_ICON_KEY);
        images.Add(COPY_ICON_KEY, Properties.Resources.copying);
        _copy_icon_index = images.IndexOfKey(COPY_ICON_KEY);
        images.Add(INVENT_ICON_KEY, Properties.Resources.invention);
        _invention_icon_index = images.IndexOfKey(INVENT_ICON_KEY);
        images.Add(REACTION_ICON_KEY, Properties.Resources.reaction);
        _reaction_icon_index = images.IndexOfKey(REACTION_ICON_KEY);
        images.Add(MATERIALS_ICON_KEY, Properties.Resources.groupRefinedMaterials);
        _materials_icon_index = images.IndexOfKey(MATERIALS_ICON_KEY);
        images.Add(SKILLS_ICON_KEY, Properties.Resources.fullyTrained);
        _skills_icon_index = images.IndexOfKey(SKILLS_ICON_KEY);
        images.Add(JOBCOST_ICON_KEY, Properties.Resources.marketdeliveries);
        _jobcost_icon_index = images.IndexOfKey(JOBCOST_ICON_KEY);
        images.Add(PROPERTIES_ICON_KEY, Properties.Resources.activityTracker);
        _properties_icon_index = images.IndexOfKey(PROPERTIES_ICON_KEY);

        // These handlers keep the active profile and the cached cost indices in step with the view
        // model.
        ViewModel.SelectedProfileChanged += ViewModel_SelectedProfileChanged;
        ViewModel.SelectedSystemChanged += ViewModel_SelectedSystemChanged;
        ViewModel.CustomCostIndexChanged += ViewModel_CustomCostIndexChanged;

        BusinessLogic blogic = AppState.Get.Business;
        // Application-level events are subscribed here; the handlers for sync and asset updates
        // are not in this file.
        blogic.EsiSyncCompleted += Business_EsiSyncCompleted;
        blogic.AssetsUpdated += Business_AssetsUpdated;
        AppState.Get.Events.ProductionLedgerChanged += Events_ProductionLedgerChanged;
    }

    /// <summary>
    /// A ledger change alters what is reserved, so the reservations are reloaded and the tree and
    /// selection are cleared for a rebuild. With no warehouse loaded yet there is nothing to
    /// refresh.
    /// </summary>
    private void Events_ProductionLedgerChanged()
    {
        if (_warehouse is not null)
        {
            _warehouse.LoadReservedAssets();
            ViewModel.RootNodes = null;
            _selectedItem = null;
        }
    }

    /// <summary>
    /// Profile id 0 selects the simple per-system profile. It is rebuilt only when the current
    /// profile is of another kind, so selecting 0 again keeps the existing simple profile. Any
    /// other id loads a custom profile from the database.
    /// </summary>
    private void ViewModel_SelectedProfileChanged()
    {
        if (ViewModel.SelectedProfile == 0)
        {
            if (_activeProfile is not IndustryCalcSimpleProfile)
            {
                int system = ViewModel.SelectedSystem;
                // Called before the indexer below so the system is already cached and the lookup
                // cannot miss.
                EnsureSciPresent(system);
                _activeProfile = new IndustryCalcSimpleProfile(system, _sciSystemsPrivate[system], ViewModel);
                // Cost index editing is enabled only for system ids from 31000000 up to 31999999.
                ViewModel.EnableSciEditing = system >= 31000000 && system < 32000000;
                ViewModel.EnableReactions = !_activeProfile.IsReactionsDenied();
            }

            return;
        }

        ManufacturingProfileModel profile = AppState.Get.DB.GetManufacturingProfile(ViewModel.SelectedProfile);
        _activeProfile = new IndustryCalcCustomProfile(profile, ViewModel);
        ViewModel.EnableReactions = !_activeProfile.IsReactionsDenied();
    }

    private void ViewModel_SelectedSystemChanged()
    {
        // Stored indices are fractions and the view shows percentages, so 0.0014 is shown as 0.14.
        const int SHOW_AS_PERCENT = 100;
        // Only the simple profile depends on the selected system; custom profiles leave this event
        // unhandled.
        if (_activeProfile is IndustryCalcSimpleProfile p)
        {
            IndustryCalcViewModel vm = ViewModel;

            int system = vm.SelectedSystem;
            CostIndexModel cim = EnsureSciPresent(system);
            p.SetSCI(system, cim);
            // The handler is detached while the six values are written, so that if these setters
            // raise CustomCostIndexChanged nothing is saved back to the database. It is reattached
            // at the end.
            vm.CustomCostIndexChanged -= ViewModel_CustomCostIndexChanged;
            // 0.14 is the percentage form of the 0.0014 default that EnsureSciPresent fills in.
            vm.CustomManufacturingIndex = (decimal?)cim?.TaxManufacturing * SHOW_AS_PERCENT ?? 0.14m;
            vm.CustomCopyingIndex = (decimal?)cim?.TaxCopying * SHOW_AS_PERCENT ?? 0.14m;
            vm.CustomResearchMeIndex = (decimal?)cim?.TaxResearchME * SHOW_AS_PERCENT ?? 0.14m;
            vm.CustomResearchTeIndex = (decimal?)cim?.TaxResearchTE * SHOW_AS_PERCENT ?? 0.14m;
            vm.CustomReactionsIndex = (decimal?)cim?.TaxReaction * SHOW_AS_PERCENT ?? 0.14m;
            vm.CustomInventionsIndex = (decimal?)cim?.TaxInvention * SHOW_AS_PERCENT ?? 0.14m;
            vm.EnableSciEditing = system >= 31000000 && system < 32000000;
            vm.EnableReactions = !_activeProfile.IsReactionsDenied();
            vm.CustomCostIndexChanged += ViewModel_CustomCostIndexChanged;
        }
    }

    /// <summary>
    /// Returns the cost indices for a system, loading them on the first request and replacing each
    /// missing tax with 0.0014. Later calls return the same instance. That instance is handed to
    /// the simple profile and edited in place by ViewModel_CustomCostIndexChanged.
    /// </summary>
    private CostIndexModel EnsureSciPresent(int systemId)
    {
        if (!_sciSystemsPrivate.TryGetValue(systemId, out CostIndexModel value))
        {
            value = AppState.Get.Business.GetSystemCostIndexModel(systemId);
            value.TaxManufacturing ??= 0.0014f;
            value.TaxCopying ??= 0.0014f;
            value.TaxResearchME ??= 0.0014f;
            value.TaxResearchTE ??= 0.0014f;
            value.TaxReaction ??= 0.0014f;
            value.TaxInvention ??= 0.0014f;
            _sciSystemsPrivate.Add(systemId, value);
        }

        return value;
    }

    /// <summary>
    /// Applies an edited tax to the selected system's cached indices and saves the whole record. A
    /// system that is not cached yet is ignored. An activity outside the six cases changes nothing
    /// but is still saved.
    /// </summary>
    private void ViewModel_CustomCostIndexChanged(IndustryActivityType activity, float tax)
    {
        int sys = ViewModel.SelectedSystem;
        if (!_sciSystemsPrivate.TryGetValue(sys, out var sci))
            return;

        switch (activity)
        {
            case IndustryActivityType.Manufacturing:
                sci.TaxManufacturing = tax;
                break;
            case IndustryActivityType.ResearchingTimeEfficiency:
                sci.TaxResearchTE = tax;
                break;
            case IndustryActivityType.ResearchingMaterialEfficiency:
                sci.TaxResearchME = tax;
                break;
            case IndustryActivityType.Copying:
                sci.TaxCopying = tax;
                break;
            case IndustryActivityType.Invention:
                sci.TaxInvention = tax;
                break;
            case IndustryActivityType.Reaction:
                sci.TaxReaction = tax;
                break;
        }
        AppState.Get.DB.UpdateSystemCostIndex(sci);
    }

    internal override async Task CharacterSelected(CharacterItem characterItem)
    {
        // Waits for any canvas update in progress before the per-character state it may read is
        // cleared below.
        await _updateCanvasTask.ConfigureAwait(true);
        // The message reflects whether initialization had already been started before this call;
        // the ??= line then starts it only on the first call.
        ViewModel.EmptyListMessage = _initTask == null ? "loading metadata, please wait..." : "calculator ready";
        _initTask ??= Task.Run(InitializeWork);
        _profilesPresenter?.CharacterSelected(characterItem);
        // Per-character caches are dropped so they are rebuilt for the newly selected character.
        _ownedBlueprints = null;
        _inUse = null;
        _blueprintLocations = null;
        _skills = null;
        ViewModel.RootNodes = null;
        ItemSelected(null);
        // The warehouse is swapped only after initialization has finished. Scope -2 always follows
        // the new character, while scope -3 reloads only when the loaded warehouse belongs to
        // another corporation.
        if (_initTask.IsCompleted
            && (ViewModel.WarehouseScope == -2
                || ViewModel.WarehouseScope == -3 && _warehouse.ScopeId != characterItem.CorporationId))
            LoadNewWarehouse();

        // Always true here, since the field was cleared above. Character locations go in first and
        // corporation locations are added with TryAdd, so an id present in both keeps the
        // character's entry.
        if (_blueprintLocations == null)
        {
            _blueprintLocations = AppState.Get.Business.GetAllBlueprintLocations(CurrentCharacterId);
            foreach (LocationModel bloc in AppState.Get.Business.GetAllBlueprintLocations(CurrentCorporationId)
                         .Values)
            {
                _blueprintLocations.TryAdd(bloc.LocationId, bloc);
            }
        }

        List<LongOptionItem> locationList = [];
        // Key 0 means no location filter, and it is the value selected below.
        locationList.Add(new LongOptionItem { Key = 0, Name = "(any)"});
        foreach (LocationModel loc in _blueprintLocations.Values)
        {
            locationList.Add(new LongOptionItem {Key = loc.LocationId, Name = loc.Name});
        }

        locationList.Sort();
        ViewModel.BlueprintLocation = 0;
        ViewModel.BlueprintLocationOptions = locationList;
    }

    /// <summary>
    /// Maps the view model scope to an owner id and scope type, then builds a new warehouse only
    /// when either differs from the loaded one, so choosing the same scope again keeps the loaded
    /// reservations.
    /// </summary>
    private void LoadNewWarehouse()
    {
        // Scope -1 gives id 0, -2 the character id and -3 the corporation id; any other value is
        // used as the id itself.
        int warehouseScopeId = ViewModel.WarehouseScope switch
        {
            -1 => 0,
            -2 => CurrentCharacterId,
            -3 => CurrentCorporationId,
            _ => ViewModel.WarehouseScope
        };
        // The special scopes are single owners. Other values below 1000000 are accounting group
        // ids, for example 5 gives Group 5; asset scope ids start at 1000101.
        ScopeTypeEnum scopeType = ViewModel.WarehouseScope switch
        {
            -1 or -2 or -3 => ScopeTypeEnum.Single,
            < 1000000 => ScopeTypeEnum.Group,
            _ => ScopeTypeEnum.Scope,
        };
        if (_warehouse == null || _warehouse.ScopeType != scopeType || _warehouse.ScopeId != warehouseScopeId)
        {
            _warehouse = new(warehouseScopeId, scopeType);
            // Reservations are loaded into the new warehouse before UpdateWarehouseExpires runs.
            _warehouse.LoadReservedAssets();
            UpdateWarehouseExpires();
        }
    }

    private Dictionary<int, long> _warehouseReserved = new();
    private Dictionary<int, long> _cleanWarehouse = new();
    private HashSet<int> _encryptionSkills = new() { 3408, 21790, 21791, 23087, 23121, 52308, 52308, 55025 };
    private Dictionary<int, (string name, float? volume)> _packagedVolumes = new();
    private static TimeSpan s_30Days = TimeSpan.FromDays(30);
    private static HashSet<MetaGroupEnum> s_tech2Plus = [MetaGroupEnum.T2, MetaGroupEnum.Storyline, MetaGroupEnum.Faction];
    private static readonly HashSet<string> s_warehouseKinds = ["Available", "Build Delta"];
    /// <summary>
    /// Indexed by levels 1 to 5 to give a suffix with a leading space, so level 3 yields " III";
    /// index 0 is null.
    /// </summary>
    private static readonly string[] SLEVEL_NUMERAL = [null, " I", " II", " III", " IV", " V"];
    /// <summary>
    /// Eleven entries, indexed 0 to 10, with 0 at index 0.
    /// </summary>
    private static readonly int[] RESEARCH_TIMES = [0, 105, 250, 595, 1414, 3360, 8000, 19000, 45255, 107700, 256000];

    /// <summary>
    /// Queues a node for icon lookup and starts FetchMissingIcons on the thread pool only when no
    /// earlier run is still active.
    /// </summary>
    internal void SignalMissingIcon(IndustryCalcTreeNode node)
    {
        _missingIconQueue.Enqueue(node);
        if (_missingIconsTask.IsCompleted)
            _missingIconsTask = Task.Run(FetchMissingIcons);
    }

}
