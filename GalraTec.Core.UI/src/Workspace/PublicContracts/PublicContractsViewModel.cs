/*
 * Holds the state the public contracts pane binds to: the contract list, update and expiry times,
 * the empty-list message and the detail fields of the selected contract. Each setter stores a
 * value and raises a property change only when the new value differs from the old. Lists and
 * images are compared by reference, so changing a list in place raises nothing. The two events
 * carry changed contract models to the pane without replacing the whole list.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.PublicContracts;

internal class PublicContractsViewModel() : ViewModelBase
{
    /// <summary>
    /// The text shown while the list is empty; the presenter swaps it temporarily during updates
    /// and restores it afterwards.
    /// </summary>
    private string _listMessage = "no public contracts found";
    public string EmptyListMessage
    {
        // This is the only property whose setter is public; the other setters are internal.
        get { return _listMessage; }
        set
        {
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }
    }

    private DateTime? _esiLastUpdated;
    /// <summary>
    /// Set by the presenter to the oldest last-modified time across empire regions, or MinValue
    /// when none is known.
    /// </summary>
    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        internal set
        {
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
            }
        }
    }

    private DateTime? _esiExpires;
    /// <summary>
    /// Set by the presenter to the earliest expiry across empire regions, or MinValue when none is
    /// known.
    /// </summary>
    public DateTime? EsiExpires
    {
        get => _esiExpires;
        internal set
        {
            if (value != _esiExpires)
            {
                _esiExpires = value;
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }
    }

    private System.Drawing.Image? _contractImage;
    public System.Drawing.Image? ContractImage
    {
        get { return _contractImage; }
        internal set
        {
            // Images are compared by reference, so assigning the same resource object again raises
            // no notification.
            if (value != _contractImage)
            {
                _contractImage = value;
                NotifyPropertyChanged(nameof(ContractImage));
            }
        }
    }

    private string? _title;
    public string? Title
    {
        get { return _title; }
        internal set
        {
            if (value != _title)
            {
                _title = value;
                NotifyPropertyChanged(nameof(Title));
            }
        }
    }

    private string? _subtitle;
    public string? SubTitle
    {
        get { return _subtitle; }
        internal set
        {
            if (value != _subtitle)
            {
                _subtitle = value;
                NotifyPropertyChanged(nameof(SubTitle));
            }
        }
    }

    private List<PublicContractItemModel>? _offered;
    public List<PublicContractItemModel>? ItemsOffered
    {
        get { return _offered; }
        internal set
        {
            // Assigning the same list instance raises nothing; a new list is needed for the pane
            // to rebind.
            if (value != _offered)
            {
                _offered = value;
                NotifyPropertyChanged(nameof(ItemsOffered));
            }
        }
    }

    private List<PublicContractItemModel>? _required;
    public List<PublicContractItemModel>? ItemsRequired
    {
        get { return _required; }
        internal set
        {
            if (value != _required)
            {
                _required = value;
                NotifyPropertyChanged(nameof(ItemsRequired));
            }
        }
    }

    private List<PublicContractModel>? _contracts;
    /// <summary>
    /// Replaced wholesale on each reload. Later per-contract changes are reported through
    /// ContractsUpdated instead of this property.
    /// </summary>
    public List<PublicContractModel>? Contracts
    {
        get { return _contracts; }
        internal set
        {
            if (value != _contracts)
            {
                _contracts = value;
                NotifyPropertyChanged(nameof(Contracts));
            }
        }
    }

    private string? _from;
    public string? FromLocation
    {
        get { return _from; }
        internal set
        {
            if (_from != value)
            {
                _from = value;
                NotifyPropertyChanged(nameof(FromLocation));
            }
        }
    }

    private string? _to;
    public string? ToLocation
    {
        get { return _to; }
        internal set
        {
            if (_to != value)
            {
                _to = value;
                NotifyPropertyChanged(nameof(ToLocation));
            }
        }
    }

    private string? _char;
    public string? IssuerChar
    {
        get { return _char; }
        internal set
        {
            if (value != _char)
            {
                _char = value;
                NotifyPropertyChanged(nameof(IssuerChar));
            }
        }
    }

    private string? _corp;
    public string? IssuerCorp
    {
        get { return _corp; }
        internal set
        {
            if (value != _corp)
            {
                _corp = value;
                NotifyPropertyChanged(nameof(IssuerCorp));
            }
        }
    }

    private string? _delegate;
    public string? Delegation
    {
        get { return _delegate; }
        internal set
        {
            if (_delegate != value) 
            {
                _delegate = value;
                NotifyPropertyChanged(nameof(Delegation));
            }
        }
    }

    /// <summary>
    /// Nullable comparison treats two nulls as equal, so clearing an already cleared field raises
    /// nothing.
    /// </summary>
    private double? _price;
    public double? Price
    {
        get { return _price; }
        internal set
        {
            if (_price != value)
            {
                _price = value;
                NotifyPropertyChanged(nameof(Price));
            }
        }
    }

    private double? _reward;
    public double? Reward
    {
        get { return _reward; }
        internal set
        {
            if (_reward != value)
            {
                _reward = value;
                NotifyPropertyChanged(nameof(Reward));
            }
        }
    }

    private double? _buyout;
    public double? Buyout
    {
        get { return _buyout; }
        internal set
        {
            if (_buyout != value)
            {
                _buyout = value;
                NotifyPropertyChanged(nameof(Buyout));
            }
        }
    }

    private double? _collateral;
    public double? Collateral
    {
        get { return _collateral; }
        internal set
        {
            if (_collateral != value)
            {
                _collateral = value;
                NotifyPropertyChanged(nameof(Collateral));
            }
        }
    }

    private int? _days;
    public int? Days
    {
        get { return _days; }
        internal set
        {
            if (_days != value)
            {
                _days = value;
                NotifyPropertyChanged(nameof(Days));
            }
        }
    }

    private double? _volume;
    public double? Volume
    {
        get { return _volume; }
        internal set
        {
            if (value != _volume)
            {
                _volume = value;
                NotifyPropertyChanged(nameof(Volume));
            }
        }
    }

    /// <summary>
    /// Carries a single changed contract, raised through ContractRefreshed.
    /// </summary>
    public event Action<PublicContractModel>? ContractUpdated;
    
    internal void ContractRefreshed(PublicContractModel contractModel)
    {
        ContractUpdated?.Invoke(contractModel);
    }

    /// <summary>
    /// Carries a batch of changed contracts. CalculateProfits clears the list after raising, so
    /// handlers must not keep the reference.
    /// </summary>
    public event Action<List<PublicContractModel>>? ContractsUpdated;
    internal void ContractsRefreshed(List<PublicContractModel> list)
    {
        ContractsUpdated?.Invoke(list);
    }

}
