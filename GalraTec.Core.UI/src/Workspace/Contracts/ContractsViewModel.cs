/*
 * Holds what the contracts pane shows: the contract list, sync timestamps, a message for an empty
 * list, the selected contract's details and its offered and required items. Every property keeps a
 * private field and raises a change notification through the base class only when the assigned
 * value differs from the stored one. All setters are internal except those of EmptyListMessage and
 * ForceEsiSync, which are public. ContractRefreshed lets the presenter signal that one contract's
 * fields changed without replacing the whole list.
 */
using System.Drawing;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Contracts;

/// <summary>
/// view model for contract display
/// </summary>
internal class ContractsViewModel : ViewModelBase
{
    private DateTime? _esiLastUpdated;
    private DateTime? _esiExpires;
    private Image? _contractImage;
    private string? _title;
    private string? _subtitle;
    private List<ContractItemModel>? _offered;
    private List<ContractItemModel>? _required;
    private List<ContractModel>? _contracts;
    private string? _from, _to, _char, _corp, _delegate;
    /// <summary>
    /// Money amounts and volume are nullable doubles; the presenter sets them all to null when no
    /// contract is selected.
    /// </summary>
    private double? _price, _reward, _buyout, _collateral;
    private int? _days;
    private double? _volume;
    /// <summary>
    /// Read by the presenter and passed as the force flag to each personal and corporation update
    /// call.
    /// </summary>
    private bool _forceEsi;

    /// <summary>
    /// message shown if there are no contracts
    /// </summary>
    private string _listMessage = "no contracts found";

    public string EmptyListMessage
    {
        get => _listMessage; set
        {
            // Strings compare by value here, so assigning equal text raises no notification.
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }
    }

    /// <summary>
    /// last time contracts were updated
    /// </summary>
    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        // Set by the presenter from the last-modified record of the matching contract sync group.
        internal set
        {
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
            }
        }
    }

    /// <summary>
    /// when the cache expires
    /// </summary>
    public DateTime? EsiExpires
    {
        get => _esiExpires;
        // Copied by the presenter from the same record's Expires value.
        internal set
        {
            if (value != _esiExpires)
            {
                _esiExpires = value;
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }
    }

    public Image? ContractImage
    {
        get => _contractImage;
        internal set
        {
            // Image is compared by reference, so only a different image object raises a
            // notification.
            if (value != _contractImage)
            {
                _contractImage = value;
                NotifyPropertyChanged(nameof(ContractImage));
            }
        }
    }
    public string? Title
    {
        get => _title; internal set
        {
            if (value != _title)
            {
                _title = value;
                NotifyPropertyChanged(nameof(Title));
            }
        }
    }
    public string? SubTitle
    {
        get => _subtitle; internal set
        {
            if (value != _subtitle)
            {
                _subtitle = value;
                NotifyPropertyChanged(nameof(SubTitle));
            }
        }
    }
    public List<ContractItemModel>? ItemsOffered
    {
        get => _offered; internal set
        {
            // Lists compare by reference: adding to or removing from the current list raises
            // nothing, and only assigning a different list instance notifies the view.
            if (value != _offered)
            {
                _offered = value;
                NotifyPropertyChanged(nameof(ItemsOffered));
            }
        }
    }
    public List<ContractItemModel>? ItemsRequired
    {
        get => _required; internal set
        {
            if (value != _required)
            {
                _required = value;
                NotifyPropertyChanged(nameof(ItemsRequired));
            }
        }
    }
    /// <summary>
    /// list of contracts for the specified character
    /// </summary>
    public List<ContractModel>? Contracts
    {
        get => _contracts; internal set
        {
            // If the presenter assigns the same list instance as before, no notification is
            // raised, so later changes to individual contracts reach the view through
            // ContractUpdated instead.
            if (value != _contracts)
            {
                _contracts = value;
                NotifyPropertyChanged(nameof(Contracts));
            }
        }
    }
    public string? FromLocation
    {
        get => _from; internal set
        {
            if (value != _from)
            {
                _from = value;
                NotifyPropertyChanged(nameof(FromLocation));
            }
        }
    }
    public string? ToLocation
    {
        get => _to; internal set
        {
            if (value != _to)
            {
                _to = value;
                NotifyPropertyChanged(nameof(ToLocation));
            }
        }
    }

    public string? IssuerChar
    {
        get => _char; internal set
        {
            if (value != _char)
            {
                _char = value;
                NotifyPropertyChanged(nameof(IssuerChar));
            }
        }
    }
    public string? IssuerCorp
    {
        get => _corp; internal set
        {
            if (value != _corp)
            {
                _corp = value;
                NotifyPropertyChanged(nameof(IssuerCorp));
            }
        }
    }
    public string? Delegation
    {
        // Holds one of two fixed texts chosen by the presenter from ForCorporation.
        get => _delegate; internal set
        {
            if (value != _delegate)
            {
                _delegate = value;
                NotifyPropertyChanged(nameof(Delegation));
            }
        }
    }
    public double? Price
    {
        get => _price; internal set
        {
            if (value != _price)
            {
                _price = value;
                NotifyPropertyChanged(nameof(Price));
            }
        }
    }
    public double? Reward
    {
        get => _reward; internal set
        {
            if (value != _reward)
            {
                _reward = value;
                NotifyPropertyChanged(nameof(Reward));
            }
        }
    }
    public double? Buyout
    {
        get => _buyout; internal set
        {
            if (value != _buyout)
            {
                _buyout = value;
                NotifyPropertyChanged(nameof(Buyout));
            }
        }
    }
    public double? Collateral
    {
        get => _collateral; internal set
        {
            if (value != _collateral)
            {
                _collateral = value;
                NotifyPropertyChanged(nameof(Collateral));
            }
        }
    }
    public int? Days
    {
        get => _days; internal set
        {
            if (value != _days)
            {
                _days = value;
                NotifyPropertyChanged(nameof(Days));
            }
        }
    }
    public double? Volume
    {
        get => _volume; internal set
        {
            if (value != _volume)
            {
                _volume = value;
                NotifyPropertyChanged(nameof(Volume));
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
                NotifyPropertyChanged(nameof(ForceEsiSync));
            }
        }
    }

    /// <summary>
    /// called when a contract has the properties updated and should be refreshed in the view
    /// </summary>
    public event Action<ContractModel>? ContractUpdated;
    /// <summary>
    /// Raises ContractUpdated with the given contract and does nothing when no handler is attached;
    /// handlers run synchronously on the calling thread, which in the presenter follows
    /// ConfigureAwait(false) awaits and so need not be the UI thread.
    /// </summary>
    internal void ContractRefreshed(ContractModel contractModel)
    {
        ContractUpdated?.Invoke(contractModel);
    }
}
