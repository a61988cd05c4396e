/*
 * Holds the state of the industry calculator pane for data binding: option lists for dropdowns,
 * many filter, cost and facility settings, the product-line tree, and the side panels for shopping
 * list, market orders and warehouse. The constructor reads each persisted setting from the
 * "industryCalculator" pane settings straight into its backing field. Each persisted property
 * setter notifies and then writes its new value back to that same key, so changes are saved as
 * they happen. Placeholder "loading..." lists fill the dropdowns until other code assigns real
 * lists. A few setters cascade into others (facility presets, mutually exclusive run modes,
 * min/max job duration) or raise events so subscribers can react to profile, system, cost index
 * and tree changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;


/// <summary>
/// Nearly every setter has the same shape: return early when the value is unchanged, store it, call
/// the inherited NotifyPropertyChanged, and for persisted settings write the value to its config
/// key. The early return stops unchanged assignments from producing notifications or config writes.
/// It also stops the setters that set each other from looping forever.
/// </summary>
internal class IndustryCalcViewModel : ViewModelBase
{
    /// <summary>
    /// Tree nodes the user has ticked. As a HashSet, adding a node that is already present does
    /// nothing, and membership uses the node type's equality. The setter swaps the whole set
    /// without any notification.
    /// </summary>
    public HashSet<IndustryCalcTreeNode> Checked { get; set; } = [];
    
    /// <summary>
    /// Null until RootNodes is assigned. AddProductLine appends to this same list in place, so it
    /// must hold a list before that method runs.
    /// </summary>
    private List<IndustryCalcTreeNode>? _rootItems; // root nodes only
    /// <summary>
    /// Image list behind SmallIcons. The constructor fills it with the check-state icons, the
    /// favourite icons and an edit glyph.
    /// </summary>
    private ImageList _icons = new();
    /// <summary>
    /// Text for an empty tree. It starts as a prompt and is changed through EmptyListMessage.
    /// </summary>
    private string _listMessage = "select blueprints to analyze";

    /// <summary>
    /// Sets up the icons and then copies each saved setting into its field. Fields are assigned
    /// directly, not through the setters, so loading raises no notifications, writes nothing back
    /// and fires no events. The facility presets, the MaxRuns/ratio exclusion and the min/max job
    /// duration clamping therefore apply only to later changes, not to the loaded values.
    /// </summary>
    public IndustryCalcViewModel()
    {
        // Every image is scaled to 38 by 38 pixels. 32-bit colour depth keeps the icons' alpha
        // transparency.
        _icons.ImageSize = new Size(38, 38);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
        // Each image goes in under a string key, so it can be fetched by name instead of by
        // position in the list.
        _icons.Images.Add("unchecked", Resources.Unchecked);
        _icons.Images.Add("checked", Resources.Checked);
        _icons.Images.Add("nonfavor", Resources.FavoriteUnchecked);
        _icons.Images.Add("favor", Resources.FavoriteChecked);
        _icons.Images.Add("editor", Resources.pencil_38_32);

        // The settings collection is fetched once here. Each indexer below reads one key, and
        // GetValueOrDefault supplies the fallback given to it when nothing usable is stored.
        var settings = ConfigManager.GetPaneSettings("industryCalculator").Settings;
        _showUnowned = settings["showUnowned"].GetValueOrDefault(true);
        _lpStore = settings["showLPStoreBlueprints"].GetValueOrDefault(false);
        _includeFavorites = settings["showFavorites"].GetValueOrDefault(false);
        _showOriginals = settings["showOriginals"].GetValueOrDefault(true);
        _showBpc = settings["showCopies"].GetValueOrDefault(false);
        // Item category filters. Each one defaults to shown.
        _ships = settings["showShips"].GetValueOrDefault(true);
        _modules = settings["showModules"].GetValueOrDefault(true);
        _charges = settings["showCharges"].GetValueOrDefault(true);
        _drones = settings["showDrones"].GetValueOrDefault(true);
        _rigs = settings["showRigs"].GetValueOrDefault(true);
        _structures = settings["showStructures"].GetValueOrDefault(true);
        _reactions = settings["showReactions"].GetValueOrDefault(true);
        _boosters = settings["showBoosters"].GetValueOrDefault(true);
        _implants = settings["showImplants"].GetValueOrDefault(true);
        _components = settings["showComponents"].GetValueOrDefault(true);
        _deployable = settings["showDeployables"].GetValueOrDefault(true);
        _other = settings["showOther"].GetValueOrDefault(true);
        // Tech level and origin filters. The showOfficer key feeds _officer, which the
        // ShowStoryline property exposes.
        _tech1 = settings["showT1"].GetValueOrDefault(true);
        _tech2 = settings["showT2"].GetValueOrDefault(true);
        _tech3 = settings["showT3"].GetValueOrDefault(true);
        _faction = settings["showFaction"].GetValueOrDefault(true);
        _officer = settings["showOfficer"].GetValueOrDefault(true);
        _misc = settings["showMisc"].GetValueOrDefault(true);
        // Size class filters. Each one defaults to shown.
        _small = settings["showSmall"].GetValueOrDefault(true);
        _medium = settings["showMedium"].GetValueOrDefault(true);
        _large = settings["showLarge"].GetValueOrDefault(true);
        _xlarge = settings["showXLarge"].GetValueOrDefault(true);
        _uniSize = settings["showUnisize"].GetValueOrDefault(true);
        // The fallback 2 matches the "Current Clone" entry in SkillSources.
        _selectedClone = settings["skillSource"].GetValueOrDefault(2);
        // A one-entry placeholder keyed with the saved decryptor, so the bound list has an entry
        // to match before DecryptorList gets the real list.
        _decryptors =
        [
            new() { Key = settings["decryptor"].GetValueOrDefault(0), Name = "loading..." }
        ];
        // The saved relic key. The fallback 0 is the "Intact" entry of RelicList.
        _selectedRelic = settings["relic"].GetValueOrDefault(0);
        // A one-entry placeholder keyed with whatever _selectedSystem holds at this point. The
        // Name marks it as temporary until SystemOptions is replaced.
        _simpleSystems =
        [
            new() { Key = _selectedSystem, Name = "loading...", SecurityGroup = 1.1f }
        ];
        // Only the facility selection is loaded here. The SelectedFacility switch does not run, so
        // the rig bonuses, cost bonus and tax below come from their own saved keys.
        _selectedFacility = settings["facility"].GetValueOrDefault(0);
        _facilityME = settings["facilityME"].GetValueOrDefault(0M);
        _facilityTE = settings["facilityTE"].GetValueOrDefault(0M);
        _facilityCost = settings["facilityCostBonus"].GetValueOrDefault(0M);
        // The fallback 0.25 is the same tax the NPC Station preset sets in SelectedFacility.
        _facilityTax = settings["facilityTax"].GetValueOrDefault(0.25M);
        // Efficiency targets fall back to 10 for material and 20 for time when unset.
        _me = settings["materialEfficiency"].GetValueOrDefault(10M);
        _te = settings["timeEfficiency"].GetValueOrDefault(20M);
        _alpha = settings["alphaClone"].GetValueOrDefault(false);
        _inventions = settings["showInventions"].GetValueOrDefault(true);
        _includeResearch = settings["showResearch"].GetValueOrDefault(false);
        _useBlacklist = settings["useBlacklist"].GetValueOrDefault(false);
        _useWhitelist = settings["useWhitelist"].GetValueOrDefault(false);
        _stack = settings["stackIdentical"].GetValueOrDefault(true);
        _hideInUse = settings["hideInUse"].GetValueOrDefault(false);
        _copyCost = settings["buildFromCopy"].GetValueOrDefault(true);
        _rankDecryptors = settings["rankDecryptors"].GetValueOrDefault(false);
        _buildMaterials = settings["buildSubComponents"].GetValueOrDefault(false);
        _buildMaterialsProfitable = settings["buildSubComponentsProfitable"].GetValueOrDefault(true);
        _buildMaterialsSkilled = settings["buildSubComponentsSkilled"].GetValueOrDefault(false);
        _propagateTime = settings["propagateTime"].GetValueOrDefault(true);
        _includeCopyTime = settings["includeCopyTime"].GetValueOrDefault(false);
        _includeInventionTime = settings["includeInventionTime"].GetValueOrDefault(false);
        // maximizeRuns and enableDodRatio are loaded separately. The rule that only one of them is
        // on is enforced only by their setters.
        _maxRuns = settings["maximizeRuns"].GetValueOrDefault(false);
        _enableMinTradeVol = settings["enableMinTradeVol"].GetValueOrDefault(false);
        _minTradeVol = settings["minTradeVol"].GetValueOrDefault(1M);
        _enableDoS = settings["enableMaxDaysOfSupply"].GetValueOrDefault(false);
        _maxDoS = settings["maxDaysOfSupply"].GetValueOrDefault(7M);
        _enableMinRoi = settings["enableMinRoi"].GetValueOrDefault(false);
        // MinRoi, MinProfit and MinIskHour go through their setters, not their fields, so their
        // double copies get computed. As a side effect these three also notify and write back. If
        // a stored value is 0, the setter returns early; the double then keeps its default 0,
        // which still matches.
        MinRoi = settings["minRoi"].GetValueOrDefault(1M);
        _enableMinProfit = settings["enableMinProfit"].GetValueOrDefault(false);
        MinProfit = settings["minProfit"].GetValueOrDefault(50000000M);
        _enableMinIskHour = settings["enableMinIskHour"].GetValueOrDefault(false);
        MinIskHour = settings["minIskHour"].GetValueOrDefault(1000000M);
        _filterHaveMaterials = settings["filterHaveMaterials"].GetValueOrDefault(false);
        _filterHaveSkills = settings["filterHaveSkills"].GetValueOrDefault(false);
        // 0 when no panel height has been stored.
        _detailsPanelHeight = settings["detailsPanelHeight"].GetValueOrDefault(0);
        // Custom cost indices are loaded as percentages. No CustomCostIndexChanged event fires for
        // these loaded values, because the setters are bypassed.
        _customSciManu = settings["customSciManufacturing"].GetValueOrDefault(1M);
        _customSciResMe = settings["customSciResearchME"].GetValueOrDefault(1M);
        _customSciResTe = settings["customSciResearchTE"].GetValueOrDefault(1M);
        _customSciReact = settings["customSciReactions"].GetValueOrDefault(1M);
        _customSciInvent = settings["customSciInventions"].GetValueOrDefault(1M);
        _customSciCopy = settings["customSciCopying"].GetValueOrDefault(1M);
        // Market rate overrides load as a flag plus a rate. Each is stored under its own key.
        _enableFromMarket = settings["enableFromMarketRate"].GetValueOrDefault(false);
        _fromMarketRate = settings["fromMarketRate"].GetValueOrDefault(0M);
        _enableToMarket = settings["enableToMarketRate"].GetValueOrDefault(false);
        _toMarketRate = settings["toMarketRate"].GetValueOrDefault(0M);
        _usePriceOverrides = settings["usePriceOverrides"].GetValueOrDefault(false);
        _enableDodRatio = settings["enableDodRatio"].GetValueOrDefault(false);
        _dodRatio = settings["dodRatio"].GetValueOrDefault(1M);
        // Job duration bounds fall back to a minimum of 1 and a maximum of 3. Stored values are
        // taken as they are, without the clamping the setters apply.
        _enableMaxJobDuration = settings["enableMaxJobDuration"].GetValueOrDefault(false);
        _maxJobDuration = settings["maxJobDuration"].GetValueOrDefault(3M);
        _enableMinJobDuration = settings["enableMinJobDuration"].GetValueOrDefault(false);
        _minJobDuration = settings["minJobDuration"].GetValueOrDefault(1M);
        _onlySplitSubJobs = settings["onlySplitSubJobs"].GetValueOrDefault(false);
        // Job time slack falls back to 50 when unset.
        _jobTimeSlack = settings["jobTimeSlack"].GetValueOrDefault(50M);
    }

    /// <summary>
    /// Choices for Procurement, whose selection is saved under buyPrice. The single placeholder is
    /// keyed 0, the same as the default of _procurement.
    /// </summary>
    private List<OptionItem<long>> _procOptions =
    [
        new(0, "loading...")
    ];

    public List<OptionItem<long>> ProcurementOptions
    {
        get => _procOptions;
        // Compares by reference. Handing back the same list after changing it in place raises no
        // notification, so an update has to assign a new list instance.
        set { if (ReferenceEquals(value, _procOptions)) return; _procOptions = value; NotifyPropertyChanged(); }
    }

    /// <summary>
    /// Choices for Sales, whose selection is saved under sellPrice. Like the procurement list, it
    /// starts with one placeholder keyed 0.
    /// </summary>
    private List<OptionItem<long>> _salesOptions =
    [
        new OptionItem<long>(0, "loading...")
    ];

    public List<OptionItem<long>> SalesOptions
    {
        get => _salesOptions;
        set { if (ReferenceEquals(value, _salesOptions)) return; _salesOptions = value; NotifyPropertyChanged(); }
    }

    private long _procurement;

    /// <summary>
    /// Key of the chosen procurement option. It is a long, so it is saved through the setting's
    /// LongId rather than Value.
    /// </summary>
    public long Procurement
    {
        get => _procurement;
        set
        {
            if (value == _procurement) return;
            _procurement = value;
            NotifyPropertyChanged();
            // Setters pick the setting member by type: longs use LongId, ints use Value, booleans
            // use Checked and decimals use Decimal.
            ConfigManager.GetPaneSettings("industryCalculator").Settings["buyPrice"].LongId = value;
        }
    }

    private long _sales;

    /// <summary>
    /// Key of the chosen sales option, saved as a long under sellPrice, the same way as
    /// Procurement.
    /// </summary>
    public long Sales
    {
        get => _sales;
        set
        {
            if (value == _sales) return;
            _sales = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["sellPrice"].LongId = value;
        }
    }

    private bool _usePriceOverrides;

    /// <summary>
    /// Flag saved under usePriceOverrides. The setter only stores it; nothing in this class reads
    /// it.
    /// </summary>
    public bool UsePriceOverrides
    {
        get => _usePriceOverrides;
        set
        {
            if (value == _usePriceOverrides) return;
            _usePriceOverrides = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["usePriceOverrides"].Checked = value;
        }
    }

    private bool _alpha;

    /// <summary>
    /// Flag saved under alphaClone. The constructor falls back to false when it is unset.
    /// </summary>
    public bool AlphaClone
    {
        get => _alpha;
        set
        {
            if (value == _alpha) return;
            _alpha = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["alphaClone"].Checked = value;
        }
    }

    /// <summary>
    /// Owner scopes for blueprints. The placeholder is keyed 0 so the default
    /// SelectedBlueprintOwner has a matching entry.
    /// </summary>
    private List<ScopeOption> _bpOwnerOptions =
    [
        new() { Key = 0, Name = "loading..." }
    ];

    public List<ScopeOption> BlueprintOwnerOptions
    {
        get => _bpOwnerOptions;
        set { if (ReferenceEquals(value, _bpOwnerOptions)) return; _bpOwnerOptions = value; NotifyPropertyChanged(); }
    }

    private int _selectedBpOwner;

    /// <summary>
    /// The chosen owner key, stored as an int under selectedBpOwner.
    /// </summary>
    public int SelectedBlueprintOwner
    {
        get => _selectedBpOwner;
        set
        {
            if (value == _selectedBpOwner) return;
            _selectedBpOwner = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["selectedBpOwner"].Value = value;
        }
    }

    private bool _showUnowned;

    /// <summary>
    /// Saved under showUnowned, the key the constructor reads into _showUnowned. The property name
    /// differs from the key, so a rename must keep load and save on the same string.
    /// </summary>
    public bool IncludeUnowned
    {
        get => _showUnowned;
        set
        {
            if (value == _showUnowned) return;
            _showUnowned = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showUnowned"].Checked = value;
        }
    }

    private bool _includeFavorites;

    /// <summary>
    /// Saved under showFavorites. The constructor falls back to false when it is unset.
    /// </summary>
    public bool IncludeFavorites
    {
        get => _includeFavorites;
        set
        {
            if (value == _includeFavorites) return;
            _includeFavorites = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showFavorites"].Checked = value;
        }
    }

    private bool _stack;

    /// <summary>
    /// Saved under stackIdentical, which falls back to true when unset.
    /// </summary>
    public bool StackIdentical
    {
        get => _stack;
        set
        {
            if (value == _stack) return;
            _stack = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["stackIdentical"].Checked = value;
        }
    }

    private bool _hideInUse;

    /// <summary>
    /// Saved under hideInUse, which falls back to false when unset.
    /// </summary>
    public bool HideInUse
    {
        get => _hideInUse;
        set
        {
            if (value == _hideInUse) return;
            _hideInUse = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["hideInUse"].Checked = value;
        }
    }

    private bool _showOriginals;

    /// <summary>
    /// Saved under showOriginals. It is independent of ShowBpc; nothing here stops both from being
    /// off.
    /// </summary>
    public bool ShowOriginals
    {
        get => _showOriginals;
        set
        {
            if (value == _showOriginals) return;
            _showOriginals = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showOriginals"].Checked = value;
        }
    }

    private bool _showBpc;

    /// <summary>
    /// Saved under showCopies, the key the constructor reads into _showBpc.
    /// </summary>
    public bool ShowBpc
    {
        get => _showBpc;
        set
        {
            if (value == _showBpc) return;
            _showBpc = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showCopies"].Checked = value;
        }
    }

    private bool _reactions;

    /// <summary>
    /// Saved under showReactions. It is separate from EnableReactions, which is never saved.
    /// </summary>
    public bool ShowReactions
    {
        get => _reactions;
        set
        {
            if (value == _reactions) return;
            _reactions = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showReactions"].Checked = value;
        }
    }

    private bool _tech1;

    /// <summary>
    /// Saved under showT1. The T2 and T3 flags follow the same pattern with their own keys.
    /// </summary>
    public bool ShowTech1
    {
        get => _tech1;
        set
        {
            if (value == _tech1) return;
            _tech1 = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showT1"].Checked = value;
        }
    }

    private bool _tech2;

    public bool ShowTech2
    {
        get => _tech2;
        set
        {
            if (value == _tech2) return;
            _tech2 = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showT2"].Checked = value;
        }
    }

    private bool _tech3;

    public bool ShowTech3
    {
        get => _tech3;
        set
        {
            if (value == _tech3) return;
            _tech3 = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showT3"].Checked = value;
        }
    }

    private bool _officer;

    /// <summary>
    /// Saved under showOfficer, the same key the constructor reads into _officer. Renaming either
    /// side alone would make load and save use different keys.
    /// </summary>
    public bool ShowStoryline
    {
        get => _officer;
        set
        {
            if (value == _officer) return;
            _officer = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showOfficer"].Checked = value;
        }
    }

    private bool _faction;

    /// <summary>
    /// Saved under showFaction. It defaults to shown.
    /// </summary>
    public bool ShowFaction
    {
        get => _faction;
        set
        {
            if (value == _faction) return;
            _faction = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showFaction"].Checked = value;
        }
    }

    private bool _misc;

    /// <summary>
    /// Saved under showMisc. It defaults to shown.
    /// </summary>
    public bool ShowMisc
    {
        get => _misc;
        set
        {
            if (value == _misc) return;
            _misc = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showMisc"].Checked = value;
        }
    }

    private bool _ships;

    /// <summary>
    /// Saved under showShips. The category flags that follow each save under their own show... key.
    /// </summary>
    public bool ShowShips
    {
        get => _ships;
        set
        {
            if (value == _ships) return;
            _ships = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showShips"].Checked = value;
        }
    }

    private bool _other;

    /// <summary>
    /// Saved under showOther, the category that sits alongside the named ones.
    /// </summary>
    public bool ShowOther
    {
        get => _other;
        set
        {
            if (value == _other) return;
            _other = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showOther"].Checked = value;
        }
    }

    private bool _drones;

    public bool ShowDrones
    {
        get => _drones;
        set
        {
            if (value == _drones) return;
            _drones = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showDrones"].Checked = value;
        }
    }

    private bool _charges;

    public bool ShowCharges
    {
        get => _charges;
        set
        {
            if (value == _charges) return;
            _charges = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showCharges"].Checked = value;
        }
    }

    private bool _boosters;

    public bool ShowBoosters
    {
        get => _boosters;
        set
        {
            if (value == _boosters) return;
            _boosters = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showBoosters"].Checked = value;
        }
    }

    private bool _rigs;

    public bool ShowRigs
    {
        get => _rigs;
        set
        {
            if (value == _rigs) return;
            _rigs = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showRigs"].Checked = value;
        }
    }

    private bool _modules;

    public bool ShowModules
    {
        get => _modules;
        set
        {
            if (value == _modules) return;
            _modules = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showModules"].Checked = value;
        }
    }

    private bool _deployable;

    public bool ShowDeployables
    {
        get => _deployable;
        set
        {
            if (value == _deployable) return;
            _deployable = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showDeployables"].Checked = value;
        }
    }

    private bool _components;

    public bool ShowComponents
    {
        get => _components;
        set
        {
            if (value == _components) return;
            _components = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showComponents"].Checked = value;
        }
    }

    private bool _implants;

    public bool ShowImplants
    {
        get => _implants;
        set
        {
            if (value == _implants) return;
            _implants = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showImplants"].Checked = value;
        }
    }

    private bool _structures;

    /// <summary>
    /// Saved under showStructures. It defaults to shown.
    /// </summary>
    public bool ShowStructures
    {
        get => _structures;
        set
        {
            if (value == _structures) return;
            _structures = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showStructures"].Checked = value;
        }
    }

    private bool _small;

    /// <summary>
    /// Size filters, each saved under its own key. showUnisize sits beside the four sized classes.
    /// </summary>
    public bool ShowSmall
    {
        get => _small;
        set
        {
            if (value == _small) return;
            _small = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showSmall"].Checked = value;
        }
    }

    private bool _medium;

    public bool ShowMedium
    {
        get => _medium;
        set
        {
            if (value == _medium) return;
            _medium = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showMedium"].Checked = value;
        }
    }

    private bool _large;

    public bool ShowLarge
    {
        get => _large;
        set
        {
            if (value == _large) return;
            _large = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showLarge"].Checked = value;
        }
    }

    private bool _xlarge;

    public bool ShowXLarge
    {
        get => _xlarge;
        set
        {
            if (value == _xlarge) return;
            _xlarge = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showXLarge"].Checked = value;
        }
    }

    private bool _uniSize;

    public bool ShowUnisize
    {
        get => _uniSize;
        set
        {
            if (value == _uniSize) return;
            _uniSize = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showUnisize"].Checked = value;
        }
    }

    private bool _copyCost;

    /// <summary>
    /// Saved under buildFromCopy, the key the constructor reads into _copyCost.
    /// </summary>
    public bool BuildFromCopy
    {
        get => _copyCost;
        set
        {
            if (value == _copyCost) return;
            _copyCost = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["buildFromCopy"].Checked = value;
        }
    }

    private decimal _me;

    /// <summary>
    /// Saved under materialEfficiency as a decimal. The setter does no range check, so any decimal
    /// is stored.
    /// </summary>
    public decimal MaterialEfficiencyTarget
    {
        get => _me;
        set
        {
            if (value == _me) return;
            _me = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["materialEfficiency"].Decimal = value;
        }
    }

    private decimal _te;

    /// <summary>
    /// Saved under timeEfficiency as a decimal. Like the material target, it is stored without a
    /// range check.
    /// </summary>
    public decimal TimeEfficiencyTarget
    {
        get => _te;
        set
        {
            if (value == _te) return;
            _te = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["timeEfficiency"].Decimal = value;
        }
    }

    /// <summary>
    /// Backing fields for the two run-sizing modes, which exclude each other, and for the ratio
    /// used by the second mode.
    /// </summary>
    private bool _maxRuns;
    private bool _enableDodRatio;
    private decimal _dodRatio;

    /// <summary>
    /// Saved under maximizeRuns. Turning this on turns EnableDaysOfDemandRatio off; turning it off
    /// leaves that flag alone.
    /// </summary>
    public bool MaxRuns
    {
        get => _maxRuns;
        set
        {
            if (value == _maxRuns) return;
            _maxRuns = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["maximizeRuns"].Checked = value;

            // This runs after the save, so maximizeRuns=true is written before enableDodRatio is
            // cleared. If the ratio flag is already off, its setter returns at once. If it is on,
            // it clears itself, sees its own new false value and does not call MaxRuns again, so
            // the chain ends.
            if (_maxRuns)
                EnableDaysOfDemandRatio = false;
        }
    }

    /// <summary>
    /// The mirror of MaxRuns, saved under enableDodRatio. Enabling either flag leaves the other one
    /// off.
    /// </summary>
    public bool EnableDaysOfDemandRatio
    {
        get => _enableDodRatio;
        set
        {
            if (value == _enableDodRatio) return;
            _enableDodRatio = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableDodRatio"].Checked = value;

            if (_enableDodRatio)
                MaxRuns = false;
        }
    }

    /// <summary>
    /// Saved under dodRatio separately from its enable flag, so the ratio survives switching the
    /// flag off and on.
    /// </summary>
    public decimal DaysOfDemandRatio
    {
        get => _dodRatio;
        set
        {
            if (value == _dodRatio) return;
            _dodRatio = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["dodRatio"].Decimal = value;
        }
    }

    private bool _inventions;

    /// <summary>
    /// Saved under showInventions, which falls back to true when unset.
    /// </summary>
    public bool IncludeInventions
    {
        get => _inventions;
        set
        {
            if (value == _inventions) return;
            _inventions = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showInventions"].Checked = value;
        }
    }

    private bool _includeResearch;

    /// <summary>
    /// Saved under showResearch, which falls back to false when unset.
    /// </summary>
    public bool IncludeResearch
    {
        get => _includeResearch;
        set
        {
            if (value == _includeResearch) return;
            _includeResearch = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showResearch"].Checked = value;
        }
    }

    /// <summary>
    /// Profile choices, starting with one placeholder keyed 0 that matches the default of
    /// _selectedProfile.
    /// </summary>
    private List<OptionItem> _profileList =
    [
        new() { Key = 0, Name = "loading..." }
    ];

    public List<OptionItem> ProfileList
    {
        get => _profileList;
        set { if (ReferenceEquals(value, _profileList)) return; _profileList = value; NotifyPropertyChanged(); }
    }

    private int _selectedProfile;

    /// <summary>
    /// Saves under profile and then raises SelectedProfileChanged. Because of the early return, the
    /// event fires only on a real change.
    /// </summary>
    public int SelectedProfile
    {
        get => _selectedProfile;
        set
        {
            if (value == _selectedProfile) return;
            _selectedProfile = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["profile"].Value = value;
            // The event is raised last, so handlers already see the new value both here and in the
            // config.
            SelectedProfileChanged?.Invoke();
        }
    }

    internal event Action? SelectedProfileChanged;

    /// <summary>
    /// A fixed list. Keys 2 and 1 are the values stored under skillSource.
    /// </summary>
    public List<OptionItem> SkillSources { get; } =
    [
        new() { Key = 2, Name = "Current Clone" },
        new() { Key = 1,Name = "Perfect Skills (all 5)" },
    ];

    private int _selectedClone;

    /// <summary>
    /// Saved under skillSource as an int, keyed like the SkillSources entries.
    /// </summary>
    public int SelectedSkillSource
    {
        get => _selectedClone;
        set
        {
            if (value == _selectedClone) return;
            _selectedClone = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["skillSource"].Value = value;
        }
    }

    /// <summary>
    /// No initializer here; the constructor assigns the one-entry placeholder.
    /// </summary>
    private List<OptionItem> _decryptors;

    public List<OptionItem> DecryptorList
    {
        get => _decryptors;
        set { if (ReferenceEquals(value, _decryptors)) return; _decryptors = value; NotifyPropertyChanged(); }
    }

    private int _selectedDecryptor;

    /// <summary>
    /// Saved under decryptor. It is checked against nothing, so any int is accepted, whether or not
    /// DecryptorList holds it.
    /// </summary>
    public int SelectedDecryptor
    {
        get => _selectedDecryptor;
        set
        {
            if (value == _selectedDecryptor) return;
            _selectedDecryptor = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["decryptor"].Value = value;
        }
    }

    /// <summary>
    /// A fixed list. Keys 0 to 2 are what SelectedRelic stores under relic.
    /// </summary>
    public List<OptionItem> RelicList { get; } =
    [
        new() { Key = 0, Name = "Intact (26%, 20 runs)" },
        new() { Key = 1,Name = "Malfunctioning (21%, 10 runs)" },
        new() { Key = 2,Name = "Wrecked (14%, 3 runs)" }
    ];

    private int _selectedRelic;

    public int SelectedRelic
    {
        get => _selectedRelic;
        set
        {
            if (value == _selectedRelic) return;
            _selectedRelic = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["relic"].Value = value;
        }
    }

    /// <summary>
    /// No initializer here; the constructor assigns the placeholder system entry.
    /// </summary>
    private List<SystemOptionItem> _simpleSystems;

    public List<SystemOptionItem> SystemOptions
    {
        get => _simpleSystems;
        set { if (ReferenceEquals(value, _simpleSystems)) return; _simpleSystems = value; NotifyPropertyChanged(); }
    }

    private int _selectedSystem;

    /// <summary>
    /// Saves under system and then raises SelectedSystemChanged, so listeners run only after the
    /// value and the config are both updated.
    /// </summary>
    public int SelectedSystem
    {
        get => _selectedSystem;
        set
        {
            if (value == _selectedSystem) return;
            _selectedSystem = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = value;
            SelectedSystemChanged?.Invoke();
        }
    }

    /// <summary>
    /// Not saved. It starts true for each new instance and only notifies.
    /// </summary>
    private bool _enableReactions = true;

    public bool EnableReactions
    {
        get => _enableReactions;
        set
        {
            if (value == _enableReactions) return;
            _enableReactions = value;
            NotifyPropertyChanged();
        }
    }

    internal event Action? SelectedSystemChanged;

    /// <summary>
    /// Keys 0 to 3 line up with the cases of the switch in SelectedFacility. The switch is what
    /// changes values; the names only carry text.
    /// </summary>
    public List<OptionItem> FacilityOptions { get; } =
    [
        new() { Key = 0, Name = "NPC Station" },
        new() { Key = 1,Name = "Raitaru  1% ME, 15% TE" },
        new() { Key = 2,Name = "Azbel    1% ME, 20% TE" },
        new() { Key = 3,Name = "Sotiyo   1% ME, 30% TE" },
    ];

    private int _selectedFacility;

    /// <summary>
    /// The facility key is saved first. The presets then go through the public setters, so each
    /// changed preset value is also notified and saved under its own key.
    /// </summary>
    public int SelectedFacility
    {
        get => _selectedFacility;
        set
        {
            if (value == _selectedFacility) return;
            _selectedFacility = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["facility"].Value = value;

            // Key 0 (NPC Station) resets the cost bonus and both rig bonuses to 0 and the tax to
            // 0.25. Keys 1 to 3 set only the cost bonus, to 3, 4 or 5, and keep the current rig
            // bonuses and tax. Any other key changes nothing else. For example, moving from Sotiyo
            // with rig ME 2 to Raitaru leaves rig ME at 2 and lowers the bonus from 5 to 3.
            switch (value)
            {
                case 0:
                    FacilityCostBonus = 0.00M;
                    // Chained assignment: FacilityRigsTE is set first, then FacilityRigsME gets
                    // the same 0.00. Decimal equality treats 0.00 and 0 as equal, so a value that
                    // is already zero causes no write.
                    FacilityRigsME = FacilityRigsTE = 0.00M;
                    FacilityTax = 0.25M;
                    break;
                case 1:
                    FacilityCostBonus = 3.00M;
                    break;
                case 2:
                    FacilityCostBonus = 4.00M;
                    break;
                case 3:
                    FacilityCostBonus = 5.00M;
                    break;
            }
        }
    }

    private decimal _facilityME;

    /// <summary>
    /// Saved under facilityME. The user can edit it, and choosing the NPC Station later resets it
    /// to 0.
    /// </summary>
    public decimal FacilityRigsME
    {
        get => _facilityME;
        set
        {
            if (value == _facilityME) return;
            _facilityME = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["facilityME"].Decimal = value;
        }
    }

    private decimal _facilityTE;

    /// <summary>
    /// Saved under facilityTE. Like the ME bonus, only the NPC Station preset resets it.
    /// </summary>
    public decimal FacilityRigsTE
    {
        get => _facilityTE;
        set
        {
            if (value == _facilityTE) return;
            _facilityTE = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["facilityTE"].Decimal = value;
        }
    }

    private decimal _facilityCost;

    /// <summary>
    /// Saved under facilityCostBonus. Picking a facility in SelectedFacility overwrites it with
    /// that facility's preset.
    /// </summary>
    public decimal FacilityCostBonus
    {
        get => _facilityCost;
        set
        {
            if (value == _facilityCost) return;
            _facilityCost = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["facilityCostBonus"].Decimal = value;
        }
    }

    private decimal _facilityTax;

    /// <summary>
    /// Saved under facilityTax. Only the NPC Station preset changes it, back to 0.25.
    /// </summary>
    public decimal FacilityTax
    {
        get => _facilityTax;
        set
        {
            if (value == _facilityTax) return;
            _facilityTax = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["facilityTax"].Decimal = value;
        }
    }

    private List<ShoppingItem>? _shoppingList;

    /// <summary>
    /// Only code in this assembly can set it. Null until first assigned, so bound views have to
    /// handle a null list.
    /// </summary>
    public List<ShoppingItem>? ShoppingListRoot
    {
        get => _shoppingList;
        internal set
        {
            if (ReferenceEquals(value, _shoppingList)) return;
            _shoppingList = value;
            NotifyPropertyChanged();
        }
    }

    private List<MarketOrdersModel>? _sellOptions;

    /// <summary>
    /// Market orders for the sell side. Only code in this assembly can set it, and it notifies only
    /// when a new list instance is assigned.
    /// </summary>
    public List<MarketOrdersModel>? SellOptions
    {
        get => _sellOptions;
        internal set
        {
            if (ReferenceEquals(value, _sellOptions)) return;
            _sellOptions = value;
            NotifyPropertyChanged();
        }
    }

    private List<MarketOrdersModel>? _buyOptions;

    /// <summary>
    /// Market orders for the buy side. It follows the same reference rule as SellOptions.
    /// </summary>
    public List<MarketOrdersModel>? BuyOptions
    {
        get => _buyOptions;
        internal set
        {
            if (ReferenceEquals(value, _buyOptions)) return;
            _buyOptions = value;
            NotifyPropertyChanged();
        }
    }

    private List<WarehouseTreeNode>? _warehouseRoots;

    /// <summary>
    /// Roots of the warehouse tree. The same reference rule applies: mutating the current list
    /// raises nothing.
    /// </summary>
    public List<WarehouseTreeNode>? WarehouseRoots
    {
        get => _warehouseRoots;
        internal set
        {
            if (ReferenceEquals(value, _warehouseRoots)) return;
            _warehouseRoots = value;
            NotifyPropertyChanged();
        }
    }

    private string _warehouseMsg = "no production line selected";

    /// <summary>
    /// Uses string equality, so assigning the same text in a new string instance does not notify.
    /// </summary>
    public string WarehouseMessage
    {
        get => _warehouseMsg;
        internal set
        {
            if (value == _warehouseMsg) return;
            _warehouseMsg = value;
            NotifyPropertyChanged();
        }
    }

    private string _sellOptionsMsg = "select a product to view price options";

    /// <summary>
    /// The message field is named _sellOptionsMsg, but it backs PriceOptionsMsg, which covers both
    /// order lists.
    /// </summary>
    public string PriceOptionsMsg
    {
        get => _sellOptionsMsg;
        internal set
        {
            if (value == _sellOptionsMsg) return;
            _sellOptionsMsg = value;
            NotifyPropertyChanged();
        }
    }

    private string _shoppingMsg = "select a product to view shopping list";

    /// <summary>
    /// Message text for the shopping list panel. Only code in this assembly can set it.
    /// </summary>
    public string ShoppingListsMsg
    {
        get => _shoppingMsg;
        internal set
        {
            if (value == _shoppingMsg) return;
            _shoppingMsg = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// One placeholder keyed -4 with the Character scope type. It matches the -4 default of
    /// _warehouseScope, so the selection has an entry before the real scopes arrive.
    /// </summary>
    private List<ScopeOption> _whScopeOptions =
    [
        new(-4, "loading...", ScopeTypeEnum.Character)
    ];

    public List<ScopeOption> WarehouseScopeOptions
    {
        get => _whScopeOptions;
        set { if (ReferenceEquals(value, _whScopeOptions)) return; _whScopeOptions = value; NotifyPropertyChanged(); }
    }

    private int _warehouseScope = -4;

    /// <summary>
    /// Saved under warehouseScope as an int.
    /// </summary>
    public int WarehouseScope
    {
        get => _warehouseScope;
        set
        {
            if (value == _warehouseScope) return;
            _warehouseScope = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["warehouseScope"].Value = value;
        }
    }

    private bool _lpStore;

    /// <summary>
    /// Saved under showLPStoreBlueprints, the key the constructor reads into _lpStore.
    /// </summary>
    public bool IncludeLpStore
    {
        get => _lpStore;
        set
        {
            if (value == _lpStore) return;
            _lpStore = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["showLPStoreBlueprints"].Checked = value;
        }
    }

    private bool _buildMaterials;

    /// <summary>
    /// Saved under buildSubComponents. The profitable and skilled variants below are separate
    /// flags, each saved alone; no setter here ties the three together.
    /// </summary>
    public bool BuildMaterials
    {
        get => _buildMaterials;
        set
        {
            if (value == _buildMaterials) return;
            _buildMaterials = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["buildSubComponents"].Checked = value;
        }
    }

    private bool _buildMaterialsProfitable;

    /// <summary>
    /// Saved under buildSubComponentsProfitable, which falls back to true when unset.
    /// </summary>
    public bool BuildMaterialsIfProfitable
    {
        get => _buildMaterialsProfitable;
        set
        {
            if (value == _buildMaterialsProfitable) return;
            _buildMaterialsProfitable = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["buildSubComponentsProfitable"].Checked = value;
        }
    }

    private bool _buildMaterialsSkilled;

    /// <summary>
    /// Saved under buildSubComponentsSkilled, which falls back to false when unset.
    /// </summary>
    public bool BuildMaterialsIfSkilled
    {
        get => _buildMaterialsSkilled;
        set
        {
            if (value == _buildMaterialsSkilled) return;
            _buildMaterialsSkilled = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["buildSubComponentsSkilled"].Checked = value;
        }
    }

    private bool _rankDecryptors;

    /// <summary>
    /// Saved under rankDecryptors. It is independent of SelectedDecryptor.
    /// </summary>
    public bool RankDecryptors
    {
        get => _rankDecryptors;
        set
        {
            if (value == _rankDecryptors) return;
            _rankDecryptors = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["rankDecryptors"].Checked = value;
        }
    }

    private bool _propagateTime;

    /// <summary>
    /// Saved under propagateTime. The copy time and invention time flags below are saved alongside
    /// it but are not tied to it by any setter.
    /// </summary>
    public bool PropagateTime
    {
        get => _propagateTime;
        set
        {
            if (value == _propagateTime) return;
            _propagateTime = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["propagateTime"].Checked = value;
        }
    }

    private bool _includeCopyTime;

    /// <summary>
    /// Saved under includeCopyTime, which falls back to false when unset.
    /// </summary>
    public bool IncludeCopyTime
    {
        get => _includeCopyTime;
        set
        {
            if (value == _includeCopyTime) return;
            _includeCopyTime = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["includeCopyTime"].Checked = value;
        }
    }

    private bool _includeInventionTime;

    /// <summary>
    /// Saved under includeInventionTime, which falls back to false when unset.
    /// </summary>
    public bool IncludeInventionTime
    {
        get => _includeInventionTime;
        set
        {
            if (value == _includeInventionTime) return;
            _includeInventionTime = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["includeInventionTime"].Checked = value;
        }
    }

    private int _detailsPanelHeight;

    /// <summary>
    /// A layout value saved under detailsPanelHeight, so the next instance starts with the last
    /// height.
    /// </summary>
    public int ItemDetailsPanelHeight
    {
        get => _detailsPanelHeight;
        set
        {
            if (value == _detailsPanelHeight) return;
            _detailsPanelHeight = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["detailsPanelHeight"].Value = value;
        }
    }

    /// <summary>
    /// The "(any)" entry is keyed 0, the same as the default of _bpLocation, so the dropdown has a
    /// match before real locations are loaded.
    /// </summary>
    private List<LongOptionItem> _bpLocationOptions =
    [
        new() { Key = 0, Name = "(any)" }
    ];

    public List<LongOptionItem> BlueprintLocationOptions
    {
        get => _bpLocationOptions;
        set { if (ReferenceEquals(value, _bpLocationOptions)) return; _bpLocationOptions = value; NotifyPropertyChanged(); }
    }

    private long _bpLocation;

    /// <summary>
    /// Not saved. Each new instance starts at key 0, the "(any)" entry.
    /// </summary>
    public long BlueprintLocation
    {
        get => _bpLocation;
        set
        {
            if (value == _bpLocation) return;
            _bpLocation = value;
            NotifyPropertyChanged();
        }
    }

    private decimal _customSciManu;

    /// <summary>
    /// Entered as a percentage and saved under customSciManufacturing. The event carries a fraction
    /// instead.
    /// </summary>
    public decimal CustomManufacturingIndex
    {
        get => _customSciManu;
        set
        {
            if (value == _customSciManu) return;
            _customSciManu = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciManufacturing"].Decimal = value;
            // For example, 2.5 becomes 2.5 / 100 = 0.025 and is sent as a float with the
            // Manufacturing activity. The division is done in decimal before the cast, so only the
            // float conversion can round.
            CustomCostIndexChanged?.Invoke(IndustryActivityType.Manufacturing, (float)(value / 100));
        }
    }

    private decimal _customSciResMe;

    /// <summary>
    /// The ResearchMaterialEfficiency counterpart, saved under customSciResearchME.
    /// </summary>
    public decimal CustomResearchMeIndex
    {
        get => _customSciResMe;
        set
        {
            if (value == _customSciResMe) return;
            _customSciResMe = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciResearchME"].Decimal = value;
            CustomCostIndexChanged?.Invoke(IndustryActivityType.ResearchMaterialEfficiency, (float)(value / 100));
        }
    }

    private decimal _customSciResTe;

    /// <summary>
    /// The ResearchTimeEfficiency counterpart, saved under customSciResearchTE.
    /// </summary>
    public decimal CustomResearchTeIndex
    {
        get => _customSciResTe;
        set
        {
            if (value == _customSciResTe) return;
            _customSciResTe = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciResearchTE"].Decimal = value;
            CustomCostIndexChanged?.Invoke(IndustryActivityType.ResearchTimeEfficiency, (float)(value / 100));
        }
    }

    private decimal _customSciReact;

    /// <summary>
    /// The Reaction counterpart, saved under customSciReactions.
    /// </summary>
    public decimal CustomReactionsIndex
    {
        get => _customSciReact;
        set
        {
            if (value == _customSciReact) return;
            _customSciReact = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciReactions"].Decimal = value;
            CustomCostIndexChanged?.Invoke(IndustryActivityType.Reaction, (float)(value / 100));
        }
    }

    private decimal _customSciInvent;

    /// <summary>
    /// The Invention counterpart, saved under customSciInventions.
    /// </summary>
    public decimal CustomInventionsIndex
    {
        get => _customSciInvent;
        set
        {
            if (value == _customSciInvent) return;
            _customSciInvent = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciInventions"].Decimal = value;
            CustomCostIndexChanged?.Invoke(IndustryActivityType.Invention, (float)(value / 100));
        }
    }

    /// <summary>
    /// One event shared by all six custom index setters; the activity type tells handlers which
    /// index changed. It fires only on a real change, after the value is saved.
    /// </summary>
    public event Action<IndustryActivityType, float>? CustomCostIndexChanged;

    private decimal _customSciCopy;

    /// <summary>
    /// The Copying counterpart, saved under customSciCopying.
    /// </summary>
    public decimal CustomCopyingIndex
    {
        get => _customSciCopy;
        set
        {
            if (value == _customSciCopy) return;
            _customSciCopy = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["customSciCopying"].Decimal = value;
            CustomCostIndexChanged?.Invoke(IndustryActivityType.Copying, (float)(value / 100));
        }
    }

    private bool _enableSciEditing;

    /// <summary>
    /// Not saved. It starts false for each new instance.
    /// </summary>
    public bool EnableSciEditing
    {
        get => _enableSciEditing;
        set
        {
            if (value == _enableSciEditing) return;
            _enableSciEditing = value;
            NotifyPropertyChanged();
        }
    }

    private bool _filterHaveMaterials;

    /// <summary>
    /// Saved under filterHaveMaterials, which falls back to false when unset.
    /// </summary>
    public bool FilterHaveMaterials
    {
        get => _filterHaveMaterials;
        set
        {
            if (value == _filterHaveMaterials) return;
            _filterHaveMaterials = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["filterHaveMaterials"].Checked = value;
        }
    }

    private bool _filterHaveSkills;

    /// <summary>
    /// Saved under filterHaveSkills, which falls back to false when unset.
    /// </summary>
    public bool FilterHaveSkills
    {
        get => _filterHaveSkills;
        set
        {
            if (value == _filterHaveSkills) return;
            _filterHaveSkills = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["filterHaveSkills"].Checked = value;
        }
    }

    private bool _enableFromMarket;

    /// <summary>
    /// Saved under enableFromMarketRate. The rate itself has its own key, so it survives switching
    /// this flag off.
    /// </summary>
    public bool EnableFromMarketRate
    {
        get => _enableFromMarket;
        set
        {
            if (value == _enableFromMarket) return;
            _enableFromMarket = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableFromMarketRate"].Checked = value;
        }
    }

    private decimal _fromMarketRate;

    /// <summary>
    /// Saved under fromMarketRate as a decimal, without a range check.
    /// </summary>
    public decimal FromMarketRate
    {
        get => _fromMarketRate;
        set
        {
            if (value == _fromMarketRate) return;
            _fromMarketRate = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["fromMarketRate"].Decimal = value;
        }
    }

    private bool _enableToMarket;

    /// <summary>
    /// Saved under enableToMarketRate. It pairs with ToMarketRate the same way the from-market pair
    /// does.
    /// </summary>
    public bool EnableToMarketRate
    {
        get => _enableToMarket;
        set
        {
            if (value == _enableToMarket) return;
            _enableToMarket = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableToMarketRate"].Checked = value;
        }
    }

    private decimal _toMarketRate;

    public decimal ToMarketRate
    {
        get => _toMarketRate;
        set
        {
            if (value == _toMarketRate) return;
            _toMarketRate = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["toMarketRate"].Decimal = value;
        }
    }

    private bool _enableMinTradeVol;

    /// <summary>
    /// Saved under enableMinTradeVol, the key the constructor reads into _enableMinTradeVol.
    /// </summary>
    public bool EnableTradeVolFilter
    {
        get => _enableMinTradeVol;
        set
        {
            if (value == _enableMinTradeVol) return;
            _enableMinTradeVol = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMinTradeVol"].Checked = value;
        }
    }

    private decimal _minTradeVol;

    /// <summary>
    /// Saved under minTradeVol, which falls back to 1 when unset.
    /// </summary>
    public decimal MinTradeVolume
    {
        get => _minTradeVol;
        set
        {
            if (value == _minTradeVol) return;
            _minTradeVol = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["minTradeVol"].Decimal = value;
        }
    }

    private decimal _maxDoS;

    /// <summary>
    /// Saved under maxDaysOfSupply, which falls back to 7 when unset.
    /// </summary>
    public decimal MaxDaysOfSupply
    {
        get => _maxDoS;
        set
        {
            if (value == _maxDoS) return;
            _maxDoS = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["maxDaysOfSupply"].Decimal = value;
        }
    }

    private bool _enableDoS;

    /// <summary>
    /// Saved under enableMaxDaysOfSupply, a key named after the limit rather than after this
    /// property.
    /// </summary>
    public bool EnableDoSFilter
    {
        get => _enableDoS;
        set
        {
            if (value == _enableDoS) return;
            _enableDoS = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMaxDaysOfSupply"].Checked = value;
        }
    }

    private bool _enableMinRoi;

    /// <summary>
    /// Saved under enableMinRoi. MinRoi keeps its value while this is off.
    /// </summary>
    public bool EnableRoiFilter
    {
        get => _enableMinRoi;
        set
        {
            if (value == _enableMinRoi) return;
            _enableMinRoi = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMinRoi"].Checked = value;
        }
    }

    private decimal _minRoi;

    /// <summary>
    /// Stored as a percentage. The setter also keeps MinRoiDouble as a fraction; for example, 15
    /// gives 0.15.
    /// </summary>
    public decimal MinRoi
    {
        get => _minRoi;
        set
        {
            if (value == _minRoi) return;
            _minRoi = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["minRoi"].Decimal = value;
            // This is the only place MinRoiDouble changes, so it always reflects the last value
            // that passed the change check.
            MinRoiDouble = (double)value/100;
        }
    }

    /// <summary>
    /// Only the class can set it. Callers read the fraction form here instead of converting MinRoi
    /// themselves.
    /// </summary>
    internal double MinRoiDouble { get; private set; }

    private bool _enableMinProfit;

    /// <summary>
    /// Saved under enableMinProfit, which falls back to false when unset.
    /// </summary>
    public bool EnableProfitFilter
    {
        get => _enableMinProfit;
        set
        {
            if (value == _enableMinProfit) return;
            _enableMinProfit = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMinProfit"].Checked = value;
        }
    }

    private decimal _minProfit;

    public decimal MinProfit
    {
        get => _minProfit;
        set
        {
            if (value == _minProfit) return;
            _minProfit = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["minProfit"].Decimal = value;
            // No scaling here, unlike MinRoi. For example, 50000000 stays 50000000.0 as a double.
            MinProfitDouble = (double)value;
        }
    }

    /// <summary>
    /// Only the class can set it, and only MinProfit's setter changes it.
    /// </summary>
    internal double MinProfitDouble { get; private set; }

    private bool _enableMinIskHour;

    /// <summary>
    /// Saved under enableMinIskHour, which falls back to false when unset.
    /// </summary>
    public bool EnableIskHourFilter
    {
        get => _enableMinIskHour;
        set
        {
            if (value == _enableMinIskHour) return;
            _enableMinIskHour = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMinIskHour"].Checked = value;
        }
    }

    private decimal _minIskHour;

    public decimal MinIskHour
    {
        get => _minIskHour;
        set
        {
            if (value == _minIskHour) return;
            _minIskHour = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["minIskHour"].Decimal = value;
            // A straight conversion to double with no scaling, for example 1000000 becomes
            // 1000000.0.
            MinIskHourDouble = (double)value;
        }
    }

    /// <summary>
    /// Only the class can set it, and only MinIskHour's setter changes it.
    /// </summary>
    internal double MinIskHourDouble { get; private set; }

    private bool _useBlacklist;

    /// <summary>
    /// Saved under useBlacklist. No setter here excludes UseWhitelist, so both can be on at once.
    /// </summary>
    public bool UseBlacklist
    {
        get => _useBlacklist;
        set
        {
            if (value == _useBlacklist) return;
            _useBlacklist = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["useBlacklist"].Checked = value;
        }
    }

    private bool _useWhitelist;

    /// <summary>
    /// Saved under useWhitelist. It is independent of UseBlacklist.
    /// </summary>
    public bool UseWhitelist
    {
        get => _useWhitelist;
        set
        {
            if (value == _useWhitelist) return;
            _useWhitelist = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["useWhitelist"].Checked = value;
        }
    }

    private DateTime _warehouseExpires;

    /// <summary>
    /// Not saved. It compares by DateTime equality and notifies only when the time differs.
    /// </summary>
    public DateTime WarehouseExpires
    {
        get => _warehouseExpires;
        set
        {
            if (value == _warehouseExpires) return;
            _warehouseExpires = value;
            NotifyPropertyChanged();
        }
    }

    private bool _enableMaxJobDuration;

    /// <summary>
    /// Saved under enableMaxJobDuration. The bound itself is kept in order with the minimum whether
    /// or not this flag is on.
    /// </summary>
    public bool EnableMaxJobDuration
    {
        get => _enableMaxJobDuration;
        set
        {
            if (value == _enableMaxJobDuration) return;
            _enableMaxJobDuration = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMaxJobDuration"].Checked = value;
        }
    }

    private decimal _maxJobDuration;

    /// <summary>
    /// Keeps the minimum at or below the maximum by lowering the minimum when needed.
    /// </summary>
    public decimal MaxJobDuration
    {
        get => _maxJobDuration;
        set
        {
            if (value == _maxJobDuration) return;
            _maxJobDuration = value;

            // The field is assigned before this call, so MinJobDuration's own check compares
            // against the new maximum and does not call back. Example: with min 1 and max 3,
            // setting max to 0.5 sets min to 0.5; its check 0.5 > 0.5 is false, and then max is
            // notified and saved.
            if (value < _minJobDuration)
                MinJobDuration = value;

            // When the minimum cascades, its notification and save happen before this one.
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["maxJobDuration"].Decimal = value;
        }
    }

    private bool _enableMinJobDuration;

    /// <summary>
    /// Saved under enableMinJobDuration. The clamping below ignores this flag.
    /// </summary>
    public bool EnableMinJobDuration
    {
        get => _enableMinJobDuration;
        set
        {
            if (value == _enableMinJobDuration) return;
            _enableMinJobDuration = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["enableMinJobDuration"].Checked = value;
        }
    }

    private decimal _minJobDuration;

    /// <summary>
    /// The mirror of MaxJobDuration: raising the minimum above the maximum raises the maximum to
    /// match.
    /// </summary>
    public decimal MinJobDuration
    {
        get => _minJobDuration;
        set
        {
            if (value == _minJobDuration) return;
            _minJobDuration = value;

            // Example: with min 1 and max 3, setting min to 5 sets max to 5; the maximum's check 5
            // < 5 is false, so the chain ends there.
            if (value > _maxJobDuration)
                MaxJobDuration = value;

            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["minJobDuration"].Decimal = value;
        }
    }

    private decimal _jobTimeSlack;

    /// <summary>
    /// Saved under jobTimeSlack. It falls back to 50 when unset and is stored without a range
    /// check.
    /// </summary>
    public decimal JobTimeSlack
    {
        get => _jobTimeSlack;
        set
        {
            if (value == _jobTimeSlack) return;
            _jobTimeSlack = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["jobTimeSlack"].Decimal = value;
        }
    }

    private bool _onlySplitSubJobs;

    /// <summary>
    /// Saved under onlySplitSubJobs, which falls back to false when unset.
    /// </summary>
    public bool OnlySplitSubJobs
    {
        get => _onlySplitSubJobs;
        set
        {
            if (value == _onlySplitSubJobs) return;
            _onlySplitSubJobs = value;
            NotifyPropertyChanged();
            ConfigManager.GetPaneSettings("industryCalculator").Settings["onlySplitSubJobs"].Checked = value;
        }
    }

    /// <summary>
    /// Not saved. It starts false for each new instance.
    /// </summary>
    private bool _enableManuSlots = false;

    public bool EnableRoundDownJobCount
    {
        get => _enableManuSlots;
        set
        {
            if (value == _enableManuSlots) return;
            _enableManuSlots = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Not saved. It starts true for each new instance.
    /// </summary>
    private bool _enableReactionSlots = true;

    public bool EnableExcludeTopLine
    {
        get => _enableReactionSlots;
        set
        {
            if (value == _enableReactionSlots) return;
            _enableReactionSlots = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// A replacement notifies only when it is a different instance. Only the initial instance holds
    /// the images added in the constructor.
    /// </summary>
    public ImageList SmallIcons
    {
        get => _icons;
        set
        {
            if (ReferenceEquals(value, _icons)) return;
            _icons = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Assigning a new list notifies, so bound views rebind the whole tree. Single additions go
    /// through AddProductLine instead.
    /// </summary>
    public List<IndustryCalcTreeNode>? RootNodes
    {
        get => _rootItems;
        set
        {
            if (ReferenceEquals(value, _rootItems)) return;
            _rootItems = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Changes the empty-tree text. It uses string equality like the other message properties.
    /// </summary>
    public string EmptyListMessage
    {
        get => _listMessage;
        set
        {
            if (value == _listMessage) return;
            _listMessage = value;
            NotifyPropertyChanged();
        }
    }


    /// <summary>
    /// Only code in this assembly can set it. It is null until assigned, and assigning it raises no
    /// notification.
    /// </summary>
    public IReadOnlySet<int>? Favorites { get; internal set; }


    /// <summary>
    /// These per-item events let views refresh one tree node or shopping row, or append one root,
    /// without rebinding whole lists.
    /// </summary>
    public event Action<IndustryCalcTreeNode>? TreeNodeUpdated;

    public event Action<ShoppingItem>? ShoppingItemUpdated;

    public event Action<IndustryCalcTreeNode>? RootNodeAdded;


    /// <summary>
    /// Raises TreeNodeUpdated for the given node and does nothing when there are no subscribers.
    /// Nothing here checks that the node belongs to RootNodes.
    /// </summary>
    internal void RefreshCalcNode(IndustryCalcTreeNode node)
    {
        TreeNodeUpdated?.Invoke(node);
    }

    /// <summary>
    /// Raises ShoppingItemUpdated for one item, with the same behaviour when there are no
    /// subscribers.
    /// </summary>
    internal void RefreshShoppingItem(ShoppingItem item)
    {
        ShoppingItemUpdated?.Invoke(item);
    }

    /// <summary>
    /// Appends to the current root list in place. The list instance does not change, so no property
    /// notification fires; RootNodeAdded is the only signal. RootNodes must already hold a list,
    /// because the ! only silences the null warning and a null list would throw here.
    /// </summary>
    internal void AddProductLine(IndustryCalcTreeNode newNode)
    {
        _rootItems!.Add(newNode);
        // Raised after the add, so handlers already find the node in RootNodes.
        RootNodeAdded?.Invoke(newNode);
    }
}
