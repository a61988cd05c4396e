/*
 * Holds the state a product list view binds to: the listed products, browser roots, drop-down
 * items and display texts. Each property raises a change notification through
 * NotifyPropertyChanged only when a different value is assigned. Setters are internal, so only
 * code in this assembly changes them. Single additions and removals bypass ListedProducts and go
 * through AddedToList and RemovedFromList instead.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Shared;

internal class TypeListViewModel : ViewModelBase
{
    private List<TaggedTypeModel> _products;
    public List<TaggedTypeModel> ListedProducts
    {
        get => _products;
        internal set
        {
            // Lists are compared by reference, so changing the same list in place and assigning it
            // again raises no notification.
            if (value != _products)
            {
                _products = value;
                NotifyPropertyChanged();

            }
        }
    }


    private List<MarketGroupModel> _browserRoots;

    public List<MarketGroupModel> BrowserRoots
    {
        get => _browserRoots;
        internal set
        {
            if (value != _browserRoots)
            {
                _browserRoots = value;
                NotifyPropertyChanged();
            }
        }
    }

    private List<MarketGroupModel> _itemTypes;
    public List<MarketGroupModel> DropDownItems
    {
        get => _itemTypes;
        internal set
        {
            if (value != _itemTypes)
            {
                _itemTypes = value;
                NotifyPropertyChanged();
            }
        }
    }



    private string _searchText;
    public string SearchText
    {
        get => _searchText;
        internal set
        {
            // String inequality compares text, so assigning equal text raises nothing.
            if (value != _searchText)
            {
                _searchText = value;
                NotifyPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Handlers run on whatever thread raises the event, so subscribers must marshal to the UI
    /// thread themselves.
    /// </summary>
    public event Action<List<TaggedTypeModel>> ProductsAdded;
    public event Action<List<TaggedTypeModel>> ProductsRemoved;


    /// <summary>
    /// ListedProducts is not updated here, so its list and what subscribers show can differ.
    /// </summary>
    internal void AddedToList(List<TaggedTypeModel> products)
    {
        ProductsAdded?.Invoke(products);
    }


    internal void RemovedFromList(List<TaggedTypeModel> products)
    {
        ProductsRemoved?.Invoke(products);
    }

    private string _browserAddText;
    public string BrowserAddText
    {
        get => _browserAddText;
        internal set
        {
            if (value != _browserAddText)
            {
                _browserAddText = value;
                NotifyPropertyChanged();
            }
        }
    }

    private string _browserRemoveText;

    public string BrowserRemoveText
    {
        get => _browserRemoveText;
        internal set
        {
            if (value != _browserRemoveText)
            {
                _browserRemoveText = value;
                NotifyPropertyChanged();
            }
        }
    }

    private string _listMsg;
    public string EmptyListMsg
    {
        get => _listMsg;
        internal set
        {
            if (value != _listMsg)
            {
                _listMsg = value;
                NotifyPropertyChanged();
            }
        }
    }
}
