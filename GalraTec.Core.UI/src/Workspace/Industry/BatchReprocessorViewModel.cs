/*
 * Holds the state of a reprocessing calculator pane for data binding: option lists, the selected
 * facility, rig, security, implant, skill source, profile, procurement hub and tax, plus the
 * pasted item text and the resulting output list. Each setter ignores an unchanged value and
 * raises a property-change notification. The persisted choices are also written into the pane
 * settings group named by PANE_SETTINGS. The constructor loads some of those stored choices back
 * into the backing fields. Two events let other code react when the pasted text changes or when an
 * output node is updated.
 */
using System.Collections.Generic;

using GalraTec.Core.Config;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class BatchReprocessorViewModel : ViewModelBase
{
    /// <summary>
    /// Key of the settings group that every persisted property reads or writes; the keys below pick
    /// entries inside that group.
    /// </summary>
    internal const string PANE_SETTINGS = "reprocessCalculator";
    internal const string FACILITY_PROFILE = "facilityProfile";
    internal const string PROCUREMENT_PRICE = "procurementPrice";
    internal const string SKILL_SOURCE = "skillSource";
    /// <summary>
    /// Private, unlike the other keys, and its entry is written through Decimal rather than Value.
    /// </summary>
    private const string FACILITY_TAX = "reprocessTax";

    /// <summary>
    /// Each option list starts with one placeholder entry keyed 0, which is shown until a caller
    /// replaces the whole list through its setter.
    /// </summary>
    private List<OptionItem<long>> _procOptions = [new(0, "loading...") ];
    private long _procurement;
    private List<OptionItem> _skillSources = [new(0,"loading...")];
    private int _skillSource;
    private List<OptionItem> _profileList = [new() { Key = 0, Name = "loading..."}];
    private int _selectedProfile;
    private System.Windows.Forms.ImageList _icons = new();

    public event System.Action<ReprocessOutputNode> OutputNodeUpdated;

    /// <summary>
    /// Passes the node to OutputNodeUpdated subscribers; if there are none, the call does nothing.
    /// </summary>
    internal void RefreshReprocessingNode(ReprocessOutputNode node)
    {
        OutputNodeUpdated?.Invoke(node);
    }

    public List<OptionItem<long>> ProcurementOptions
    {
        get => _procOptions;
        set
        {
            // This is a reference comparison. Changing the current list in place and assigning it
            // again raises no notification, so publish a new list instance to refresh bindings.
            if (value == _procOptions) return;

            _procOptions = value;

            NotifyPropertyChanged(nameof(ProcurementOptions));
        }
    }



    public long ProcurementHub
    {
        get => _procurement;
        set
        {
            if (value == _procurement) return;

            _procurement = value;

            NotifyPropertyChanged(nameof(ProcurementHub));

            // Stored through LongId because the hub id is a long, while the int selections are
            // stored through Value.
            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[PROCUREMENT_PRICE].LongId = value;
        }
    }

    public List<OptionItem> SkillSources
    {
        get => _skillSources;
        set
        {
            if (value == _skillSources) return;

            _skillSources = value;

            NotifyPropertyChanged(nameof(SkillSources));
        }
    }

    public int SelectedSkillSource
    {
        get => _skillSource;
        set
        {
            if (value == _skillSource) return;

            _skillSource = value;

            NotifyPropertyChanged(nameof(SelectedSkillSource));

            // Stored under SKILL_SOURCE, but the constructor does not read it back, so it starts
            // at 0 on each construction.
            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SKILL_SOURCE].Value = value;
        }
    }

    public List<OptionItem> ProfileOptions
    {
        get => _profileList;
        set
        {
            if (value == _profileList) return;

            _profileList = value;

            NotifyPropertyChanged(nameof(ProfileOptions));
        }
    }

    public int SelectedProfile
    {
        get => _selectedProfile;
        set
        {
            if (value == _selectedProfile) return;

            _selectedProfile = value;

            NotifyPropertyChanged(nameof(SelectedProfile));

            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[FACILITY_PROFILE].Value = value;
        }
    }



    public System.Windows.Forms.ImageList SmallIcons
    {
        get => _icons;
        set
        {
            if (value == _icons) return;

            _icons = value;

            NotifyPropertyChanged(nameof(SmallIcons));
        }
    }
    public BatchReprocessorViewModel()
    {
        // The three icons are keyed reproc, mineral and ore, all at 40x40 and 32-bit colour depth.
        _icons.ImageSize = new(40, 40);
        _icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        _icons.Images.Add("reproc", Resources.Reprocess);
        _icons.Images.Add("mineral", Resources.miningLedger);
        _icons.Images.Add("ore", Resources.orehold);


        // Stored values go straight into the backing fields and bypass the setters, so loading
        // raises no change notifications and writes nothing back. Procurement, skill source and
        // profile are not restored here.
        var perSettings = ConfigManager.GetPaneSettings(PANE_SETTINGS);

        _facility = perSettings.Settings["facility"].GetValueOrDefault(0);
        _rig = perSettings.Settings["rig"].GetValueOrDefault(0);
        _sec = perSettings.Settings["security"].GetValueOrDefault(0);
        _implant = perSettings.Settings["implant"].GetValueOrDefault(0);

        // 3m is passed as the fallback value for the facility tax.
        _facilityTax = perSettings.Settings[FACILITY_TAX].GetValueOrDefault(3m);
    }

    public event System.Action? ReprocessItemsTextChanged;

    private string _reprocPastedText;
    public string ReprocessPastedText
    {
        get => _reprocPastedText;
        set
        {
            // Unchanged text returns early, so ReprocessItemsTextChanged fires only on a real
            // change, and only after bindings have been notified.
            if (value == _reprocPastedText) return;

            _reprocPastedText = value;

            NotifyPropertyChanged(nameof(ReprocessPastedText));
            ReprocessItemsTextChanged?.Invoke();
        }
    }

    private string _emptyListMsg = "no reprocessed items";
    public string ReprocessListMessage
    {
        get => _emptyListMsg;
        set
        {
            if (value == _emptyListMsg) return;

            _emptyListMsg = value;

            NotifyPropertyChanged(nameof(ReprocessListMessage));
        }
    }

    /// <summary>
    /// Null until it is first assigned. The internal setter keeps publishing of results inside this
    /// assembly.
    /// </summary>
    private List<ReprocessOutputNode> _materials;
    public List<ReprocessOutputNode> ReprocessList
    {
        get => _materials;
        internal set
        {
            if (value == _materials) return;

            _materials = value;

            NotifyPropertyChanged(nameof(ReprocessList));
        }
    }

    private decimal _facilityTax;
    public decimal FacilityTax
    {
        get => _facilityTax;
        set
        {
            if (value == _facilityTax) return;

            _facilityTax = value;

            NotifyPropertyChanged(nameof(FacilityTax));

            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[FACILITY_TAX].Decimal = value;
        }
    }

    public List<OptionItem> FacilityOptions { get; } =
    [
        new() { Key = 0, Name = "NPC Station" },
        new() { Key = 1, Name = "Athanor (2%)" },
        new() { Key = 2, Name = "Tatara (5.5%)" },
        new() { Key = 3, Name = "Other Upwell Structure" }
    ];

    public List<OptionItem> RigOptions { get; } =
    [
        new() { Key = 0, Name = "No Rig (0%)" },
        new() { Key = 1, Name = "T1 Processing Rig (1%)" },
        new() { Key = 2, Name = "T2 Processing Rig (3%)" }
    ];

    public List<OptionItem> SecurityOptions { get; } =
    [
        new() { Key = 0, Name = "HiSec" },
        new() { Key = 1, Name = "LowSec (6%)" },
        new() { Key = 2, Name = "NullSec (12%)" }
    ];

    /// <summary>
    /// The keys are 0, 1, 2 and 4, with no 3, so an implant value cannot be treated as a position
    /// in this list.
    /// </summary>
    public List<OptionItem> ImplantOptions { get; } =
    [
        new() { Key = 0, Name = "(none)" },
        new() { Key = 1, Name = "Beancounter RX-801" },
        new() { Key = 2, Name = "Beancounter RX-802" },
        new() { Key = 4, Name = "Beancounter RX-804" }
    ];

    private int _facility;

    public int SelectedFacility
    {
        get => _facility;
        set
        {
            if (value == _facility) return;

            _facility = value;

            NotifyPropertyChanged(nameof(SelectedFacility));

            // The facility, rig, security and implant keys are string literals. They must match
            // the literals read in the constructor, or saved choices will not load.
            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["facility"].Value = value;
        }
    }

    private int _rig;
    public int SelectedRig
    {
        get => _rig;
        set
        {
            if (value == _rig) return;

            _rig = value;

            NotifyPropertyChanged(nameof(SelectedRig));

            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["rig"].Value = value;
        }
    }

    private int _sec;
    public int SelectedSecurity
    {
        get => _sec;
        set
        {
            if (value == _sec) return;

            _sec = value;

            NotifyPropertyChanged(nameof(SelectedSecurity));

            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["security"].Value = value;
        }
    }

    private int _implant;
    public int Implant
    {
        get => _implant;
        set
        {
            if (value == _implant) return;

            _implant = value;

            NotifyPropertyChanged(nameof(Implant));

            ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings["implant"].Value = value;
        }
    }
}
