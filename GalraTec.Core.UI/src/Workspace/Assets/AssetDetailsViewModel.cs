/*
 * Holds the state bound to the asset details view. SetAssetModel copies the model's scalar fields
 * in one call, while Location and the three price lists are each assigned on their own. Every
 * property keeps its value in a private field and calls NotifyPropertyChanged with its own name
 * only when the new value fails the != test. Strings compare by content, and the lists compare by
 * reference.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Assets;

/// <summary>
/// Bound view state for the asset details view. Every setter raises a change only when the value
/// differs.
/// </summary>
internal class AssetDetailsViewModel : ViewModelBase
{
    /// <summary>
    /// Location is not set here. The presenter sets it separately after a lookup.
    /// </summary>
    internal void SetAssetModel(AssetModel assetModel)
    {
        AssetModel = assetModel;
        // A null assetModel throws NullReferenceException here, after AssetModel has already been
        // set to null.
        ItemId = assetModel.ItemId;
        OwnerName = assetModel.CharacterName;
        AssetName = assetModel.Name;
        // Location, BuyOrders, SellOrders and HubSellPrices are left as they were, so values from
        // a previously shown asset stay until they are replaced.
        Quantity = assetModel.Quantity;
    }

    #region properties

    private AssetModel _model;

    public AssetModel AssetModel
    {
        get => _model;
        set
        {
            if (value != _model)
            {
                _model = value;
                NotifyPropertyChanged(nameof(AssetModel));
            }
        }
    }

    private long _itemId;

    public long ItemId
    {
        get => _itemId;
        set
        {
            if (value != _itemId)
            {
                _itemId = value;
                NotifyPropertyChanged(nameof(ItemId));
            }
        }
    }

    private string _ownerName;

    public string OwnerName
    {
        get => _ownerName;
        set
        {
            if (value != _ownerName)
            {
                _ownerName = value;
                NotifyPropertyChanged(nameof(OwnerName));
            }
        }
    }

    private string _assetName;

    public string AssetName
    {
        get => _assetName;
        set
        {
            if (value != _assetName)
            {
                _assetName = value;
                NotifyPropertyChanged(nameof(AssetName));
            }
        }
    }

    private int _quantity;

    public int Quantity
    {
        get => _quantity;
        set
        {
            if (value != _quantity)
            {
                _quantity = value;
                NotifyPropertyChanged(nameof(Quantity));
            }
        }
    }


    private string _location;

    public string Location
    {
        get => _location;
        set
        {
            // String != compares ordinally. A value that differs only in letter case still raises
            // a change, and null and the empty string count as different.
            if (value != _location)
            {
                _location = value;
                NotifyPropertyChanged(nameof(Location));
            }
        }
    }

    /// <summary>
    /// _buyPrices is the field behind BuyOrders.
    /// </summary>
    private List<RoiModel> _buyPrices;

    public List<RoiModel> BuyOrders
    {
        get => _buyPrices;
        set
        {
            // This is a reference comparison. Changing the current list in place and assigning it
            // again raises no change.
            if (value != _buyPrices)
            {
                _buyPrices = value;
                NotifyPropertyChanged(nameof(BuyOrders));
            }
        }
    }

    private List<RoiModel> _sellOrders;

    /// <summary>
    /// Assigning a different list raises a change notification.
    /// </summary>
    public List<RoiModel> SellOrders
    {
        get => _sellOrders;
        // Only code in this assembly can assign SellOrders. The setters of the other lists are
        // public.
        internal set
        {
            if (value != _sellOrders)
            {
                _sellOrders = value;
                NotifyPropertyChanged(nameof(SellOrders));
            }
        }
    }


    /// <summary>
    /// _hubPrices is the field behind HubSellPrices.
    /// </summary>
    private List<RoiModel> _hubPrices;

    public List<RoiModel> HubSellPrices
    {
        get => _hubPrices;
        set
        {
            if (value != _hubPrices)
            {
                _hubPrices = value;
                NotifyPropertyChanged(nameof(HubSellPrices));
            }
        }
    }

    #endregion
}
