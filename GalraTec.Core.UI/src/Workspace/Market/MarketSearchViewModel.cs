/*
 * Holds the state bound by the market search view: the region choice, the order lists, price
 * history, item details, the market tree and the quickbar. Most setters raise a property-changed
 * notification only when the new value differs from the stored one, and for lists this is a
 * reference check. This is why the presenter assigns null or a new list to force an update. Two
 * events report single orders whose details were filled in after the lists had already been shown.
 */
using System;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.Market
{
    internal class MarketSearchViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts at -1, the same value as the presenter's empire-regions id, so that entry is the
        /// first selection.
        /// </summary>
        private int _selectedRegionId = -1;
        private List<RegionModel>? _regionList;
        /// <summary>
        /// Message the view shows when the order lists are empty; the presenter sets it to
        /// "searching..." while a search runs and to "no orders found" when it ends.
        /// </summary>
        private string _listMessage = "No orders found";
        private List<MarketOrdersModel>? _buyOrders;
        private List<MarketStatisticsModel>? _history;
        private List<MarketOrdersModel>? _sellOrders;
        private Image? _typeImage;
        private string? _typeName;
        private string? _groupPath;
        private List<MarketGroupModel> _browserRoots;
        private List<MarketGroupModel> _itemTypes;
        private List<MarketGroupModel> _quickbar;

        public List<RegionModel>? RegionList
        {
            get { return _regionList; }
            set
            {
                // Reference comparison, so giving back the same list after changing it raises no
                // notification.
                if( value != _regionList )
                {
                    _regionList = value;
                    NotifyPropertyChanged( "RegionList" );
                }
            }
        }

        public int SelectedRegion
        {
            get { return _selectedRegionId; }
            set
            {
                if( value != _selectedRegionId )
                {
                    _selectedRegionId = value;
                    NotifyPropertyChanged( "SelectedRegion" );
                }
            }
        }

        public string EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                if( value != _listMessage )
                {
                    _listMessage = value;
                    NotifyPropertyChanged( "EmptyListMessage" );
                }
            }
        }

        public List<MarketOrdersModel>? BuyOrders
        {
            get { return _buyOrders; }
            internal set
            {
                if( value != _buyOrders )
                {
                    _buyOrders = value;
                    NotifyPropertyChanged("BuyOrders");
                }
            }
        }

        public List<MarketStatisticsModel>? MarketHistory
        {
            get => _history;
            internal set
            {
                if( value != _history )
                {
                    _history = value;
                    NotifyPropertyChanged( "MarketHistory" );
                }
            }
        }


        public List<MarketOrdersModel>? SellOrders
        {
            get { return _sellOrders; }
            internal set
            {
                if( value != _sellOrders )
                {
                    _sellOrders = value;
                    NotifyPropertyChanged("SellOrders");
                }
            }
        }

        public Image? TypeImage
        {
            get => _typeImage;
            internal set
            {
                if( value != _typeImage )
                {
                    _typeImage = value;
                    NotifyPropertyChanged( "TypeImage" );
                }
            }
        }

        public string? TypeName
        {
            get => _typeName;
            internal set
            {
                if( value != _typeName )
                {
                    _typeName = value;
                    NotifyPropertyChanged( "TypeName" );
                }
            }
        }

        public string? GroupPath
        {
            get { return _groupPath; }
            internal set
            {
                if( value != _groupPath )
                {
                    _groupPath = value;
                    NotifyPropertyChanged( "GroupPath" );
                }
            }
        }

        public List<MarketGroupModel>? BrowserRoots
        {
            get { return _browserRoots; }
            internal set
            {
                if( value != _browserRoots )
                {
                    _browserRoots = value;
                    NotifyPropertyChanged( "BrowserRoots" );
                }
            }
        }

        public List<MarketGroupModel>? ItemTypes
        {
            get { return _itemTypes; }
            internal set
            {
                if( value != _itemTypes )
                {
                    _itemTypes = value;
                    NotifyPropertyChanged( "ItemTypes" );
                }
            }
        }

        /// <summary>
        /// Top-level quickbar entries; folders keep their items in Children, so changing a folder's
        /// contents does not by itself raise this notification.
        /// </summary>
        public List<MarketGroupModel>? Quickbar
        {
            get { return _quickbar; }
            internal set
            {
                if( value != _quickbar )
                {
                    _quickbar = value;
                    NotifyPropertyChanged( "Quickbar" );
                }
            }
        }


        /// <summary>
        /// Plain auto-properties with no notification; the presenter reads them when it searches
        /// and sets them itself.
        /// </summary>
        public MarketGroupModel? SelectedType { get; internal set; }

        public bool BestPriceOption { get; internal set; }

        #region Events

        /// <summary>
        /// Raised by the presenter once an order shown earlier has its Location name filled in, so
        /// the view can redraw that single row without rebinding the whole list.
        /// </summary>
        public event Action<MarketOrdersModel>? BuyOrderUpdated;
        public event Action<MarketOrdersModel>? SellOrderUpdated;

        internal void BuyOrderRefreshed( MarketOrdersModel buyOrder )
        {
            BuyOrderUpdated?.Invoke( buyOrder );
        }

        internal void SellOrderRefreshed( MarketOrdersModel sellOrder )
        {
            SellOrderUpdated?.Invoke( sellOrder );
        }
        #endregion Events
    }
}
