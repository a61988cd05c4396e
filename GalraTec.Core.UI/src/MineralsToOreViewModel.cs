/*
 * Holds the inputs and results of a mineral-to-ore conversion pane. MineralNode is a tree node for
 * one mineral or ore. It carries quantity, market supply, costs, ROI and skill data, and derives a
 * total cost and cost per volume from them. MineralsToOreViewModel gives the UI its option lists
 * and chosen settings. Its constructor reads each setting from the pane's stored settings, falling
 * back to a default. Every change-tracked setter then skips unchanged values, raises a property
 * notification and, for persisted settings, writes the new value back under the same key. Two
 * events pass along ore node refreshes and edits to the pasted mineral text.
 */
using System.Drawing;

using GalraTec. Core. UI. Properties;
using GalraTec. Core. UI. Utils;
using GalraTec. Core. UI. Workspace.Shared;
using GalraTec. Core. Config;

namespace GalraTec. Core. UI. Workspace.Industry;

/// <summary>
/// Represents mineral to ore conversion tree node
/// </summary>
public class MineralNode : MyTreeNode<MineralNode>
{
    /// <summary>
    /// Indicates if item has an icon
    /// </summary>
    internal bool HasIcon;
    /// <summary>
    /// The name of type icon's source file
    /// </summary>
    internal string IconFile;
    /// <summary>
    /// The image index of the type's icon in the ImageList
    /// </summary>
    internal int IconIndex = - 1;
    /// <summary>
    /// Mineral's typeId
    /// </summary>
    internal int TypeId;
    /// <summary>
    /// Name
    /// </summary>
    public string Name;
    /// <summary>
    /// Quantity required
    /// </summary>
    public long Quantity;
    /// <summary>
    /// if known: total supply on the market (procurement hub)
    /// </summary>
    public long? Supply;
    /// <summary>
    /// unit material cost
    /// </summary>
    public double? UnitCost;
    /// <summary>
    /// total material cost
    /// </summary>
    public double? MaterialCost;
    /// <summary>
    /// unit volume
    /// </summary>
    public double? Volume;
    /// <summary>
    /// shipping cost
    /// </summary>
    public double? ShippingCost;
    /// <summary>
    /// total job cost
    /// </summary>
    public double? JobCost;
    /// <summary>
    /// Indicates the primary sort order of this mineral if it's a requirement of an ore
    /// </summary>
    public int PrimarySort = 0;
    /// <summary>
    /// Evalulated return on investment value of this ore's mineral
    /// </summary>
    public double? EvaluatedRoi;
    /// <summary>
    /// Evalulated return on investment value of this ore's mineral including trading costs
    /// </summary>
    public double? FullRoi;
    /// <summary>
    /// Evalulated total mineral value for this ore's mineral
    /// </summary>
    public double? EvaluatedMineralValue;
    /// <summary>
    /// Evalulated total mineral value for this ore's mineral including trading costs
    /// </summary>
    public double? FullMineralValue;
    /// <summary>
    /// Ore skill name
    /// </summary>
    public string OreSkill;
    /// <summary>
    /// Ore skill level
    /// </summary>
    public byte? OreSkillLevel;

    /// <summary>
    /// Total 'full cost' assigned to this mineral.
    /// </summary>
    public double? TotalCost => (MaterialCost + ShippingCost) + (JobCost ?? 0);

    /// <summary>
    /// total cost divided by volume
    /// </summary>
    public double? IskDensity
    {
        // TotalCost adds MaterialCost and ShippingCost with lifted nullable addition, so if either
        // is null the total is null, while a null JobCost counts as 0. For example, material 100,
        // shipping 20 and no job cost give 120; with a Volume of 10 the density is 12. The
        // division is double arithmetic, so a Volume of 0 gives infinity or NaN rather than
        // throwing.
        get
        {
            // TotalCost is a computed property, so it is read once into a local and that same
            // value is both checked and divided.
            var total = TotalCost;
            var volume = Volume;
            if (!total.HasValue || !volume.HasValue) return null;
            return total.Value / volume.Value;
        }
    }

    /// <summary>
    /// Recursively replicates the Children of this node and all its childs
    /// </summary>
    /// <returns>The replicated node</returns>
    internal MineralNode DeepCopy()
    {
        // Only the fields listed here are carried over. The copy therefore starts with PrimarySort
        // 0 and EvaluatedRoi, FullRoi, EvaluatedMineralValue and FullMineralValue null. When
        // HasChildren is false, the copy gets null Children rather than an empty collection.
        var rs = new MineralNode
        {
            HasIcon = this.HasIcon,
            IconFile = this.IconFile,
            IconIndex = this.IconIndex,
            TypeId = this.TypeId,
            Name = this.Name,
            Quantity = this.Quantity,
            Supply = this.Supply,
            UnitCost = this.UnitCost,
            MaterialCost = this.MaterialCost,
            Volume = this.Volume,
            ShippingCost = this.ShippingCost,
            JobCost = this.JobCost,
            OreSkill = this.OreSkill,
            OreSkillLevel = this.OreSkillLevel,
            Children = this.HasChildren ? [] : null
        };

        if (this.HasChildren)
        {
            foreach (var child in Children)
            {
                // Each child is copied by recursion, so the new tree shares no node objects with
                // the original. Changing quantities or costs on the copy leaves the source tree
                // untouched. Recursion depth equals tree depth.
                rs.Children.Add(child.DeepCopy());
            }
        }

        return rs;
    }
}

/// <summary>
/// View model for the mineral-to-ore pane. Properties with a Selected prefix, and the other
/// settings, store option keys or plain values, and most are persisted at once on change. The
/// option lists themselves are either fixed in the constructor or replaced whole from outside.
/// </summary>
internal class MineralsToOreViewModel : ViewModelBase
{
    /// <summary>
    /// PANE_SETTINGS names the settings group for the whole pane; every other key is looked up
    /// inside that group. The four internal keys can be reached by other code in the assembly. The
    /// facility, rig, security, implant and from-market-rate keys are written as string literals in
    /// both the constructor and their setters, so a rename must change both places.
    /// </summary>
    internal const string PANE_SETTINGS = "mineralConverter";
    internal const string FACILITY_PROFILE = "facilityProfile";
    internal const string PROCUREMENT_PRICE = "procurementPrice";
    internal const string SKILL_SOURCE = "skillSource";
    private const string FACILITY_TAX = "reprocessTax";
    private const string MARGIN_CUTOFF = "oreMarginCutoff";
    private const string ONLY_COMPRESSED = "compressedOreOnly";
    private const string EXCLUDE_BATCH_ORE = "excludeBatchCompressed";
    private const string EXCESS_TOLERANCE = "excessTolerance";
    private const string PASSTHROUGH_SHOPPING_LIST = "passthroughShoppingList";
    private const string BUY_MIN_SUPPLY_ENABLED = "buyMinSupplyEnabled";
    private const string BUY_MIN_SUPPLY = "buyMinSupply";
    private const string BUY_MAX_ROI_ENABLED = "buyMaxRoiEnabled";
    private const string BUY_MAX_ROI = "buyMaxRoi";
    private const string BUY_STATISTICS_PERIOD = "buyStatisticsPeriod";
    private const string BUY_DAYS_OF_TRADE = "buyDaysOfTrade";

    /// <summary>
    /// Backing fields for the properties below. Most are loaded from settings in the constructor,
    /// but _procurement, _skillSource and _selectedProfile are not, so they start at 0.
    /// </summary>
    private bool _enableFromMarket;
    private decimal _fromMarketRate;
    private List<OptionItem<long>> _procOptions;
    private long _procurement;
    private List<OptionItem> _skillSources;
    private int _skillSource;
    private List<OptionItem> _profileList;
    private int _selectedProfile;
    private ImageList _icons;
    private string _mineralsListMsg;
    private string _mineralsPastedText;
    private List<MineralNode> _ores;
    private int _facility;
    private int _rig;
    private int _sec;
    private int _implant;
    private int _excessTolerance;
    private decimal _facilityTax;
    private decimal _marginCutoff;
    private bool _onlyCompressed;
    private bool _passthroughShoppingList;
    private int _buyStatisticsPeriod;
    private int _daysOfTrade;
    private bool _minBuySupplyEnabled;
    private int _minBuySupply;
    private bool _maxBuyRoiEnabled;
    private decimal _maxBuyRoi;
    private bool _excludeBatchOre;

    public MineralsToOreViewModel()
    {
        // Each list holds a single "loading..." entry with key 0. This matches the starting value
        // 0 of the related selection until a real list is assigned through the property setter.
        _procOptions = [new OptionItem<long>(0, "loading...")];
        _skillSources = [new OptionItem(0, "loading...")];
        _profileList = [new OptionItem() { Key = 0, Name = "loading..." }];

        _icons = new ImageList();
        _mineralsListMsg = "mineral list empty";

        // FacilityOptions uses keys 0 to 3. SelectedFacility holds the chosen Key, which is saved
        // under "facility".
        FacilityOptions = 
        [
            new OptionItem { Key = 0, Name = "NPC Station" },
            new OptionItem { Key = 1, Name = "Athanor (2%)" },
            new OptionItem { Key = 2, Name = "Tatara (5.5%)" },
            new OptionItem { Key = 3, Name = "Other" }
        ];

        RigOptions =
        [
            new OptionItem { Key = 0, Name = "No Rig (0%)" },
            new OptionItem { Key = 1, Name = "T1 Processing Rig (1%)" },
            new OptionItem { Key = 2, Name = "T2 Processing Rig (3%)" }
        ];

        SecurityOptions =
        [
            new OptionItem { Key = 0, Name = "HiSec" },
            new OptionItem { Key = 1, Name = "LowSec (6%)" },
            new OptionItem { Key = 2, Name = "NullSec (12%)" },
        ];

        // Implant keys are 0, 1, 2 and 4, with no 3. So the stored Implant value is the option's
        // Key, not its position in this list; the fourth entry has Key 4.
        ImplantOptions =
        [
            new OptionItem { Key = 0, Name = "(none)" },
            new OptionItem { Key = 1, Name = "Beancounter RX-801" },
            new OptionItem { Key = 2, Name = "Beancounter RX-802" },
            new OptionItem { Key = 4, Name = "Beancounter RX-804" },
        ];

        ExcessOptions =
        [
            new OptionItem { Key = 0, Name = "Minimal" },
            new OptionItem { Key = 1, Name = "Balanced" },
            new OptionItem { Key = 2, Name = "Relaxed" }
        ];
        
        // All icons are scaled to 40x40 at 32-bit depth with alpha. Each image is added under a
        // string key ("reproc", "mineral", "ore", "shop"), so consumers can look images up by name
        // as well as by index.
        _icons.ImageSize = new Size(40, 40);
        _icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        _icons.Images.Add("reproc", Resources.Reprocess);
        _icons.Images.Add("mineral", Resources.miningLedger);
        _icons.Images.Add("ore", Resources.orehold);
        _icons.Images.Add("shop", Resources.marketdeliveries);

        #region Config setup
        // GetValueOrDefault supplies a fallback for any setting that has no value: 5 for the
        // facility tax, -30 for the margin cutoff, 14 for the statistics period, 3 for days of
        // trade, 1000 for minimum supply and 500 for maximum ROI. Values go straight into the
        // fields, so construction raises no property notifications and writes nothing back.
        var s = ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings;

        this._facility = s["facility"].GetValueOrDefault(0);
        this._rig = s["rig"].GetValueOrDefault(0);
        this._sec = s["security"].GetValueOrDefault(0);
        this._implant = s["implant"].GetValueOrDefault(0);
        this._facilityTax = s[FACILITY_TAX].GetValueOrDefault(5m);

        this._enableFromMarket = s["enableFromMarketRate"].GetValueOrDefault(false);
        this._fromMarketRate = s["fromMarketRate"].GetValueOrDefault(0m);

        this._onlyCompressed = s[ONLY_COMPRESSED].GetValueOrDefault(false);
        this._excludeBatchOre = s[EXCLUDE_BATCH_ORE].GetValueOrDefault(false);
        this._passthroughShoppingList = s[PASSTHROUGH_SHOPPING_LIST].GetValueOrDefault(false);
        this._marginCutoff = s[MARGIN_CUTOFF].GetValueOrDefault(-30m);
        this._excessTolerance = s[EXCESS_TOLERANCE].GetValueOrDefault(0);

        this._buyStatisticsPeriod = s[BUY_STATISTICS_PERIOD].GetValueOrDefault(14);
        this._daysOfTrade = s[BUY_DAYS_OF_TRADE].GetValueOrDefault(3);
        this._minBuySupplyEnabled = s[BUY_MIN_SUPPLY_ENABLED].GetValueOrDefault(false);
        this._minBuySupply = s[BUY_MIN_SUPPLY].GetValueOrDefault(1000);
        this._maxBuyRoiEnabled = s[BUY_MAX_ROI_ENABLED].GetValueOrDefault(false);
        this._maxBuyRoi = s[BUY_MAX_ROI].GetValueOrDefault(500m);
        #endregion
    }



    /// <summary>
    /// Raised only through RefreshOreNode. The null-conditional invoke makes a refresh with no
    /// subscribers a no-op.
    /// </summary>
    public event Action<MineralNode> OreNodeUpdated;

    internal void RefreshOreNode(MineralNode node) => OreNodeUpdated?.Invoke(node);

    /// <summary>
    /// The setters below share one pattern. A changed value updates the field first, then notifies,
    /// then writes to the pane settings. This way, handlers that read the property during the
    /// notification already see the new value. Setting the current value again does none of this.
    /// </summary>
    public bool EnableFromMarketRate
    {
        get => _enableFromMarket;
        set
        {
            if (value != _enableFromMarket)
            {
                _enableFromMarket = value;
                this.NotifyPropertyChanged("EnableFromMarketRate");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["enableFromMarketRate"].Checked = value;
            }
        }
    }

    public decimal FromMarketRate
    {
        get => _fromMarketRate;
        set
        {
            if (value != _fromMarketRate)
            {
                _fromMarketRate = value;
                this.NotifyPropertyChanged("FromMarketRate");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["fromMarketRate"].Decimal = value;
            }
        }
    }

    /// <summary>
    /// Change detection here is by reference. Assigning the same list instance again raises no
    /// notification, and editing the list in place is not reported either. A new list must be
    /// assigned for bound controls to refresh.
    /// </summary>
    public List<OptionItem<long>> ProcurementOptions
    {
        get => _procOptions;
        set
        {
            if (!ReferenceEquals(value, _procOptions))
            {
                _procOptions = value;
                this.NotifyPropertyChanged("ProcurementOptions");
            }
        }
    }

    /// <summary>
    /// Saved under PROCUREMENT_PRICE as a long id, but not read back in the constructor. The value
    /// stays 0 until something assigns it.
    /// </summary>
    public long ProcurementHub
    {
        get => _procurement;
        set
        {
            if (value != _procurement)
            {
                _procurement = value;
                this.NotifyPropertyChanged("ProcurementHub");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[PROCUREMENT_PRICE].LongId = value;
            }
        }
    }

    public List<OptionItem> SkillSources
    {
        get => _skillSources;
        set
        {
            if (!ReferenceEquals(value, _skillSources))
            {
                _skillSources = value;
                this.NotifyPropertyChanged("SkillSources");
            }
        }
    }

    /// <summary>
    /// Stored as the skill source option's integer key under SKILL_SOURCE. Like ProcurementHub, it
    /// is not loaded at construction.
    /// </summary>
    public int SelectedSkillSource
    {
        get => _skillSource;
        set
        {
            if (value != _skillSource)
            {
                _skillSource = value;
                this.NotifyPropertyChanged("SelectedSkillSource");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SKILL_SOURCE].Value = value;
            }
        }
    }

    public List<OptionItem> ProfileOptions
    {
        get => _profileList;
        set
        {
            if (!ReferenceEquals(value, _profileList))
            {
                _profileList = value;
                this.NotifyPropertyChanged("ProfileOptions");
            }
        }
    }

    /// <summary>
    /// Persisted under FACILITY_PROFILE, holding the chosen Key from ProfileOptions. It starts at
    /// 0, matching the placeholder entry.
    /// </summary>
    public int SelectedProfile
    {
        get => _selectedProfile;
        set
        {
            if (value != _selectedProfile)
            {
                _selectedProfile = value;
                this.NotifyPropertyChanged("SelectedProfile");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[FACILITY_PROFILE].Value = value;
            }
        }
    }

    /// <summary>
    /// Compared by reference like the option lists, so images added to the current ImageList do not
    /// raise a notification.
    /// </summary>
    public ImageList SmallIcons
    {
        get => _icons;
        set
        {
            if (!ReferenceEquals(value, _icons))
            {
                _icons = value;
                this.NotifyPropertyChanged("SmallIcons");
            }
        }
    }

    /// <summary>
    /// String inequality here compares content, so assigning an equal string with a different
    /// reference does not notify. This message is display-only and is not persisted.
    /// </summary>
    public string MineralsListMessage
    {
        get => _mineralsListMsg;
        set
        {
            if (value != _mineralsListMsg)
            {
                _mineralsListMsg = value;
                this.NotifyPropertyChanged("MineralsListMessage");
            }
        }
    }

    /// <summary>
    /// MineralsTextChanged fires after the property notification, and only when the text content
    /// really changes. Assigning the same text, such as from a binding echo, does not start another
    /// round of processing. The text is not persisted.
    /// </summary>
    public string MineralsPastedText
    {
        get => _mineralsPastedText;
        set
        {
            if (value != _mineralsPastedText)
            {
                _mineralsPastedText = value;
                this.NotifyPropertyChanged("MineralsPastedText");

                MineralsTextChanged?.Invoke();
            }
        }
    }

    public event Action MineralsTextChanged;

    /// <summary>
    /// Starts null until a list is assigned. The setter is internal, so only code in this assembly
    /// can replace the ore tree; assigning the same instance again does not notify.
    /// </summary>
    public List<MineralNode> OreList
    {
        get => _ores;
        internal set
        {
            if (!ReferenceEquals(value, _ores))
            {
                _ores = value;
                this.NotifyPropertyChanged("OreList");
            }
        }
    }

    /// <summary>
    /// Get-only and filled once in the constructor, so the set of facility choices is fixed for the
    /// life of the view model.
    /// </summary>
    public List<OptionItem> FacilityOptions { get; }

    public int SelectedFacility
    {
        get => _facility;
        set
        {
            if (value != _facility)
            {
                _facility = value;
                this.NotifyPropertyChanged("SelectedFacility");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["facility"].Value = value;
            }
        }
    }

    public List<OptionItem> RigOptions { get; }

    /// <summary>
    /// Holds a RigOptions key (0 to 2), saved under "rig".
    /// </summary>
    public int SelectedRig
    {
        get => _rig;
        set
        {
            if (value != _rig)
            {
                _rig = value;
                this.NotifyPropertyChanged("SelectedRig");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["rig"].Value = value;
            }
        }
    }

    public List<OptionItem> SecurityOptions { get; }

    /// <summary>
    /// Holds a SecurityOptions key (0 to 2), saved under "security".
    /// </summary>
    public int SelectedSecurity
    {
        get => _sec;
        set
        {
            if (value != _sec)
            {
                _sec = value;
                this.NotifyPropertyChanged("SelectedSecurity");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["security"].Value = value;
            }
        }
    }

    public List<OptionItem> ImplantOptions { get; }

    /// <summary>
    /// Holds an ImplantOptions key (0, 1, 2 or 4), not a list index, saved under "implant".
    /// </summary>
    public int Implant
    {
        get => _implant;
        set
        {
            if (value != _implant)
            {
                _implant = value;
                this.NotifyPropertyChanged("Implant");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["implant"].Value = value;
            }
        }
    }

    public List<OptionItem> ExcessOptions { get; }

    /// <summary>
    /// Holds an ExcessOptions key (0 to 2), saved under EXCESS_TOLERANCE. It defaults to 0 when
    /// unset.
    /// </summary>
    public int ExcessTolerance
    {
        get => _excessTolerance;
        set
        {
            if (value != _excessTolerance)
            {
                _excessTolerance = value;
                this.NotifyPropertyChanged("ExcessTolerance");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[EXCESS_TOLERANCE].Value = value;
            }
        }
    }

    /// <summary>
    /// Saved as a decimal under FACILITY_TAX. The constructor falls back to 5 when no value is
    /// stored.
    /// </summary>
    public decimal FacilityTax
    {
        get => _facilityTax;
        set
        {
            if (value != _facilityTax)
            {
                _facilityTax = value;
                this.NotifyPropertyChanged("FacilityTax");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[FACILITY_TAX].Decimal = value;
            }
        }
    }

    /// <summary>
    /// Saved as a decimal under MARGIN_CUTOFF. The default is -30, so negative cutoffs are expected
    /// values and not an error case.
    /// </summary>
    public decimal OreMarginCutoff
    {
        get => _marginCutoff;
        set
        {
            if (value != _marginCutoff)
            {
                _marginCutoff = value;
                this.NotifyPropertyChanged("OreMarginCutoff");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[MARGIN_CUTOFF].Decimal = value;
            }
        }
    }

    /// <summary>
    /// Persisted as a checkbox state under ONLY_COMPRESSED. It defaults to false.
    /// </summary>
    public bool OnlyCompressedOre
    {
        get => _onlyCompressed;
        set
        {
            if (value != _onlyCompressed)
            {
                _onlyCompressed = value;
                this.NotifyPropertyChanged("OnlyCompressedOre");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[ONLY_COMPRESSED].Checked = value;
            }
        }
    }

    /// <summary>
    /// Persisted as a checkbox state under PASSTHROUGH_SHOPPING_LIST. It defaults to false.
    /// </summary>
    public bool PassthroughShoppingList
    {
        get => _passthroughShoppingList;
        set
        {
            if (value != _passthroughShoppingList)
            {
                _passthroughShoppingList = value;
                this.NotifyPropertyChanged("PassthroughShoppingList");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[PASSTHROUGH_SHOPPING_LIST].Checked = value;
            }
        }
    }

    /// <summary>
    /// Integer saved under BUY_STATISTICS_PERIOD. It defaults to 14 when unset.
    /// </summary>
    public int BuyOrderStatisticsPeriod
    {
        get => _buyStatisticsPeriod;
        set
        {
            if (value != _buyStatisticsPeriod)
            {
                _buyStatisticsPeriod = value;
                this.NotifyPropertyChanged("BuyOrderStatisticsPeriod");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_STATISTICS_PERIOD].Value = value;
            }
        }
    }

    /// <summary>
    /// Integer saved under BUY_DAYS_OF_TRADE. It defaults to 3 when unset.
    /// </summary>
    public int DaysOfTrade
    {
        get => _daysOfTrade;
        set
        {
            if (value != _daysOfTrade)
            {
                _daysOfTrade = value;
                this.NotifyPropertyChanged("DaysOfTrade");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_DAYS_OF_TRADE].Value = value;
            }
        }
    }

    /// <summary>
    /// The enabled flag is stored apart from MinBuySupply. Turning the filter off keeps the last
    /// threshold, which reappears when the filter is turned back on.
    /// </summary>
    public bool MinBuySupplyEnabled
    {
        get => _minBuySupplyEnabled;
        set
        {
            if (value != _minBuySupplyEnabled)
            {
                _minBuySupplyEnabled = value;
                this.NotifyPropertyChanged("MinBuySupplyEnabled");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_MIN_SUPPLY_ENABLED].Checked = value;
            }
        }
    }

    /// <summary>
    /// Threshold saved under BUY_MIN_SUPPLY. It defaults to 1000 and is kept whatever
    /// MinBuySupplyEnabled says.
    /// </summary>
    public int MinBuySupply
    {
        get => _minBuySupply;
        set
        {
            if (value != _minBuySupply)
            {
                _minBuySupply = value;
                this.NotifyPropertyChanged("MinBuySupply");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_MIN_SUPPLY].Value = value;
            }
        }
    }

    /// <summary>
    /// Like the minimum supply filter, the flag is kept separate so MaxBuyRoi keeps its value while
    /// the filter is off.
    /// </summary>
    public bool MaxBuyRoiEnabled
    {
        get => _maxBuyRoiEnabled;
        set
        {
            if (value != _maxBuyRoiEnabled)
            {
                _maxBuyRoiEnabled = value;
                this.NotifyPropertyChanged("MaxBuyRoiEnabled");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_MAX_ROI_ENABLED].Checked = value;
            }
        }
    }

    /// <summary>
    /// Saved as a decimal under BUY_MAX_ROI. It defaults to 500 when unset.
    /// </summary>
    public decimal MaxBuyRoi
    {
        get => _maxBuyRoi;
        set
        {
            if (value != _maxBuyRoi)
            {
                _maxBuyRoi = value;
                this.NotifyPropertyChanged("MaxBuyRoi");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[BUY_MAX_ROI].Decimal = value;
            }
        }
    }

    /// <summary>
    /// Persisted as a checkbox state under EXCLUDE_BATCH_ORE. It is independent of
    /// OnlyCompressedOre and defaults to false.
    /// </summary>
    public bool ExcludeBatchOre
    {
        get => _excludeBatchOre;
        set
        {
            if (value != _excludeBatchOre)
            {
                _excludeBatchOre = value;
                this.NotifyPropertyChanged("ExcludeBatchOre");
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[EXCLUDE_BATCH_ORE].Checked = value;
            }
        }
    }
}
