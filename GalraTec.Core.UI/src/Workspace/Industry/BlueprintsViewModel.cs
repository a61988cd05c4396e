/*
 * Defines the tree row type for the blueprint library and the view model the presenter fills.
 * BlueprintTreeNode has separate constructors for blueprint leaves, stacked copies of a leaf,
 * location branches, product branches and a type branch. Branch constructors give the node an
 * empty child list and set HasChildren, which the display name and Kind depend on.
 * BlueprintsViewModel exposes bindable properties that raise a change only when the value differs.
 * Its six filter and grouping flags are loaded from the "blueprintLibrary" pane settings at
 * construction, written back on change, and raise CheckboxChanged, which the presenter answers
 * with a rebuild.
 */
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.Cache;

using GalraTec.Core.Config;

using GalraTec.Core.Models;
using GalraTec.Controls;

using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry;

/// <summary>
/// A leaf holds one blueprint or a stack of them; a branch holds a location or product with child
/// quantities summed into ItemCount.
/// </summary>
public sealed class BlueprintTreeNode : MyTreeNode<BlueprintTreeNode>
{
    public int TypeId;
    public int SystemId;
    public Color SecurityColor;
    /// <summary>
    /// Set only by the location branch constructor, from SystemSecurityCache.
    /// </summary>
    public float? SecurityGroup;

    public long LocationId;
    private string? _name;
    public string Name
    {
        // Branches append their total: _name "Hangar" with ItemCount 3 gives "Hangar   -   (3
        // blueprints)", and with 1 gives "(1 blueprint)". Leaves show the name unchanged.
        get => _name + (HasChildren ? $"   -   ({ItemCount} {(ItemCount > 1 ? "blueprints" : "blueprint")})" : string.Empty);
        set => _name = value;
    }

    /// <summary>
    /// Branches return null; leaves show Original or Copy.
    /// </summary>
    public string Kind => HasChildren ? null : (IsOriginal ? "Original" : "Copy");
    public string? Group;
    public string? Category;
    public bool IsOriginal { get; set; }
    public double? Quantity;

    /// <summary>
    /// Holds PositiveInfinity for originals instead of the model's -1.
    /// </summary>
    public double? Runs;
    public sbyte? ME;
    public sbyte? TE;

    public bool HasIcon;
    public string? IconFile;
    public Image? Icon;
    public int? iconIndex;

    /// <summary>
    /// Filled by the presenter's grouping passes and shown through the Name suffix.
    /// </summary>
    internal int ItemCount;

    public string? Location;

    /// <summary>
    /// Product type id used to group leaves; it stays 0 on location branches.
    /// </summary>
    internal int ProductId;

    /// <summary>
    /// Copy used for stacking. With shallowCopy, Runs, ME and TE stay unset, and location is copied
    /// only when copyLocation is set. Otherwise every field, location included, is copied. Quantity
    /// starts at the source's value and the presenter adds to it.
    /// </summary>
    public BlueprintTreeNode(BlueprintTreeNode node, bool shallowCopy = false, bool copyLocation = false)
    {
        HasIcon = node.HasIcon;
        Icon = node.Icon;
        IconFile = node.IconFile;
        TypeId = node.TypeId;
        // Name is read through the getter, which appends the count suffix when the source has
        // children.
        Name = node.Name;
        ProductId = node.ProductId;
        Quantity = node.Quantity;
        Group = node.Group;
        Category = node.Category;
        IsOriginal = node.IsOriginal;
        if (shallowCopy)
        {
            if (copyLocation)
            {
                Location = node.Location;
                LocationId = node.LocationId;
            }
        }
        else
        {
            Runs = node.Runs;
            ME = node.ME;
            TE = node.TE;

            Location = node.Location;
            LocationId = node.LocationId;
        }
    }

    /// <summary>
    /// Location branch. Security group and colour come from two cache lookups on the same system
    /// id, which defaults to 0. Without branch set, the node gets no child list.
    /// </summary>
    public BlueprintTreeNode(long locationId, string name, int systemId = 0, bool branch = false)
    {
        HasIcon = false;
        SystemId = systemId;
        SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
        SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
        LocationId = locationId;
        Name = name;

        if (branch)
        {
            Children = [];
            HasChildren = true;
        }
    }

    /// <summary>
    /// Blueprint leaf. Runs of -1 marks an original, and a negative Quantity becomes 1 (e.g. -2
    /// gives 1). The icon file is the type id for an original that is not a Formula and the type id
    /// plus "_bpc" otherwise, e.g. original 1000 gives "1000" and a copy gives "1000_bpc".
    /// </summary>
    public BlueprintTreeNode(BlueprintModel blueprint, string? group = null, string? category = null, string? iconFile = null, Image? icon = null)
    {
        HasIcon = true;
        Icon = icon;
        TypeId = blueprint.TypeId;
        Name = blueprint.TypeName;
        LocationId = blueprint.LocationId;
        IsOriginal = blueprint.Runs is -1;
        Quantity = blueprint.Quantity < 0 ? 1 : blueprint.Quantity;
        Runs = blueprint.Runs is -1 ? double.PositiveInfinity : blueprint.Runs;
        ME = blueprint.MaterialEfficiency;
        TE = blueprint.TimeEfficiency;

        Group = group;
        Category = category;
        var isFormula = blueprint.TypeName.Contains("Formula");
        IconFile = iconFile ?? (IsOriginal && !isFormula ? $"{blueprint.TypeId}" : $"{blueprint.TypeId}_bpc");
    }

    /// <summary>
    /// Type branch that writes _name directly and starts with an empty child list.
    /// </summary>
    public BlueprintTreeNode(int typeId, string name, string group, string category)
    {
        HasIcon = true;
        IconFile = typeId.ToString();
        TypeId = typeId;
        _name = name;
        Group = group;
        Category = category;
        Children = [];
        HasChildren = true;
    }

    /// <summary>
    /// Product branch. TypeId is set to the product id, so icon fetches and the default IconFile
    /// use the product's type.
    /// </summary>
    internal BlueprintTreeNode(IndustryProductModel product, string? iconFile = null, Image? icon = null)
    {
        ProductId = product.ProductId;
        HasChildren = true;
        Children = [];
        HasIcon = true;
        IconFile = iconFile ?? product.ProductId.ToString();
        Icon = icon;
        TypeId = product.ProductId;
        Name = product.ProductName;
    }
}

/// <summary>
/// Each setter raises a change only when the new value differs from the stored one.
/// </summary>
internal class BlueprintsViewModel : ViewModelBase
{
    private List<BlueprintTreeNode>? _rootItems;
    public List<BlueprintTreeNode>? RootNodes
    {
        get => _rootItems;
        set
        {
            if (value != _rootItems)
            {
                _rootItems = value;
                NotifyPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Configured in the constructor as a 40x40, 32-bit list.
    /// </summary>
    private ImageList _icons = new();
    public ImageList SmallIcons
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

    private string? _listMessage;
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

    private int _locationCount;
    /// <summary>
    /// Receives the size of the presenter's product map after a rebuild.
    /// </summary>
    public int DistinctTypes
    {
        get => _locationCount;
        set
        {
            if (value != _locationCount)
            {
                _locationCount = value;
                NotifyPropertyChanged();
            }
        }
    }

    private int _hangarItems;
    public int Totalblueprints
    {
        get => _hangarItems;
        set
        {
            if (value != _hangarItems)
            {
                _hangarItems = value;
                NotifyPropertyChanged();
            }
        }
    }

    private int _lowLocationCount;
    public int OriginalsCount
    {
        get => _lowLocationCount;
        set
        {
            if (value != _lowLocationCount)
            {
                _lowLocationCount = value;
                NotifyPropertyChanged();
            }
        }
    }

    private int _lowHangarItems;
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

    private DateTime? _esiLastUpdated;
    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        // The internal setter leaves the sync times to be written from within this assembly.
        internal set
        {
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged();
            }
        }
    }

    private DateTime? _esiExpires;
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

    private bool _groupLoc;
    public bool GroupByLocation
    {
        get => _groupLoc;
        // Each flag setter stores, notifies, writes the setting and then raises CheckboxChanged,
        // so the rebuild it triggers reads the new value.
        set
        {
            if (value != _groupLoc)
            {
                _groupLoc = value;
                NotifyPropertyChanged();
                ConfigManager.GetPaneSettings("blueprintLibrary").Settings["groupByLocation"].Checked = value;
                CheckboxChanged?.Invoke();
            }
        }
    }

    private bool _stackIdentical;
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

    private bool _ignoreVar;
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

    private bool _groupType;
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

    private bool _showBPO;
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

    private bool _showBPC;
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

    private bool _forceEsi;
    /// <summary>
    /// Not persisted and raises no CheckboxChanged; UpdateBlueprints reads it when syncing.
    /// </summary>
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
    /// The presenter subscribes in its constructor.
    /// </summary>
    internal event Action? CheckboxChanged;

    /// <summary>
    /// Flags are written to the fields directly, so loading settings neither writes them back nor
    /// raises CheckboxChanged. The defaults group by product and show both originals and copies.
    /// </summary>
    public BlueprintsViewModel()
    {
        _icons.ImageSize = new(40, 40);
        _icons.ColorDepth = ColorDepth.Depth32Bit;

        var settings = ConfigManager.GetPaneSettings("blueprintLibrary").Settings;
        _groupType = settings["groupByProduct"].GetValueOrDefault(true);
        _groupLoc = settings["groupByLocation"].GetValueOrDefault(false);
        _stackIdentical = settings["stackIdentical"].GetValueOrDefault(false);
        _ignoreVar = settings["ignoreVariations"].GetValueOrDefault(false);
        _showBPO = settings["showBPOs"].GetValueOrDefault(true);
        _showBPC = settings["showBPCs"].GetValueOrDefault(true);
    }

    public event Action<BlueprintTreeNode>? ItemUpdated;
    /// <summary>
    /// Handlers run on the calling thread, which for FetchMissingIcons is a Task.Run worker.
    /// </summary>
    internal void RefreshItem(BlueprintTreeNode node) => ItemUpdated?.Invoke(node);
}
