/*
 * Holds the state that the industry slots view binds to: the root node list, the empty-list
 * message, the three used/total strings, an icon list and a set of display options. Every setter
 * raises a property change only when the value actually differs. The six option flags are loaded
 * from the "blueprintLibrary" pane settings when the view model is built. Changing one of them
 * writes it back to those settings and raises CheckboxChanged, which the presenter answers with a
 * rebuild. RefreshItem lets the presenter redraw a single node through ItemUpdated.
 */
using GalraTec.Core.Config;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class IndustrySlotsViewModel : ViewModelBase
{
    private List<SlotTreeNode>? _rootItems;
    private string? _listMessage;
    private string? _manSlots;
    private string? _reactSlots;
    private string? _scienceSlots;
    private int _lowHangarItems;

    private DateTime? _esiLastUpdated;
    private DateTime? _esiExpires;

    /// <summary>
    /// Icons are 40 by 40 pixels at 32-bit colour depth, set in the constructor.
    /// </summary>
    private ImageList? _icons = new ImageList();

    private bool _groupLoc;
    private bool _stackIdentical;
    private bool _ignoreVar;
    private bool _groupType;
    private bool _showBPO;
    private bool _showBPC;
    /// <summary>
    /// Unlike the other flags, this one is neither loaded from the settings nor saved to them, and
    /// changing it raises no CheckboxChanged.
    /// </summary>
    private bool _forceEsi;

    public IndustrySlotsViewModel()
    {
        _icons.ImageSize = new Size(40, 40);
        _icons.ColorDepth = ColorDepth.Depth32Bit;

        GalraTecConfigCollection settings = ConfigManager.GetPaneSettings("blueprintLibrary").Settings;
        // Defaults used when a setting has no stored value: grouping by product and both blueprint
        // kinds on, the other options off.
        _groupType = settings["groupByProduct"].GetValueOrDefault(true);
        _groupLoc = settings["groupByLocation"].GetValueOrDefault(false);
        _stackIdentical = settings["stackIdentical"].GetValueOrDefault(false);
        _ignoreVar = settings["ignoreVariations"].GetValueOrDefault(false);
        _showBPO = settings["showBPOs"].GetValueOrDefault(true);
        _showBPC = settings["showBPCs"].GetValueOrDefault(true);
    }

    public List<SlotTreeNode>? RootNodes
    {
        get => _rootItems;
        set
        {
            // The comparison is by reference, so assigning a newly built list always notifies,
            // even if its contents match the old one.
            if (value != _rootItems)
            {
                _rootItems = value;
                NotifyPropertyChanged();
            }
        }
    }

    public ImageList? SmallIcons
    {
        get => _icons;
        set
        {
            if (value != _icons)
            {
                _icons = value;
                NotifyPropertyChanged();
            }
        }
    }

    public string? EmptyListMessage
    {
        get => _listMessage;
        set
        {
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged();
            }
        }
    }

    public string? ManufacturingSlots
    {
        get => _manSlots;
        set
        {
            if (value != _manSlots)
            {
                _manSlots = value;
                NotifyPropertyChanged();
            }
        }
    }

    public string? ReactionSlots
    {
        get => _reactSlots;
        set
        {
            if (value != _reactSlots)
            {
                _reactSlots = value;
                NotifyPropertyChanged();
            }
        }
    }

    public string? ScienceSlots
    {
        get => _scienceSlots;
        set
        {
            if (value != _scienceSlots)
            {
                _scienceSlots = value;
                NotifyPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Exposes the _lowHangarItems field under this name; the two are the same value.
    /// </summary>
    public int CopiesCount
    {
        get => _lowHangarItems;
        set
        {
            if (value != _lowHangarItems)
            {
                _lowHangarItems = value;
                NotifyPropertyChanged();
            }
        }
    }

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        internal set
        {
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged();
            }
        }
    }

    public DateTime? EsiExpires
    {
        get => _esiExpires;
        internal set
        {
            if (value != _esiExpires)
            {
                _esiExpires = value;
                NotifyPropertyChanged();
            }
        }
    }

    public bool GroupByLocation
    {
        get => _groupLoc;
        set
        {
            if (value != _groupLoc)
            {
                _groupLoc = value;
                NotifyPropertyChanged();
                // Persisting happens before CheckboxChanged, so the setting is already stored when
                // the rebuild starts.
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["groupByLocation"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool StackIdentical
    {
        get => _stackIdentical;
        set
        {
            if (value != _stackIdentical)
            {
                _stackIdentical = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["stackIdentical"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool IgnoreVariations
    {
        get => _ignoreVar;
        set
        {
            if (value != _ignoreVar)
            {
                _ignoreVar = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["ignoreVariations"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool GroupByProduct
    {
        get => _groupType;
        set
        {
            if (value != _groupType)
            {
                _groupType = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["groupByProduct"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool ShowBPO
    {
        get => _showBPO;
        set
        {
            if (value != _showBPO)
            {
                _showBPO = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["showBPOs"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool ShowBPC
    {
        get => _showBPC;
        set
        {
            if (value != _showBPC)
            {
                _showBPC = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["showBPCs"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    public bool ForceEsiSync
    {
        get => _forceEsi;
        set
        {
            if (value != _forceEsi)
            {
                _forceEsi = value;
                NotifyPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Raised only by the six persisted option setters.
    /// </summary>
    internal event Action? CheckboxChanged;

    /// <summary>
    /// Lets the view redraw one node, for example after its icon arrives, without rebuilding the
    /// whole tree.
    /// </summary>
    public event Action<SlotTreeNode>? ItemUpdated;

    internal void RefreshItem(SlotTreeNode node)
    {
        ItemUpdated?.Invoke(node);
    }
}
