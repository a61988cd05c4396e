/*
 * Holds the state shown by the LP store browser: the store and offer lists, the selected store's
 * name and image, the selected item, sync times and the list placeholder messages. Each setter
 * stores a value and raises a change notification under the property's name only when the value
 * differs. Lists and images compare by reference, so changing a held list or its items in place
 * raises nothing. For such in-place changes, the three events are raised through the Refreshed
 * methods instead.
 */
using System;
using System.Collections.Generic;
using GalraTec.Core.Models;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.LpStoreBrowser
{
    internal class LpStoresViewModel : ViewModelBase
    {
        /// <summary>
        /// Default placeholder for the store list; the presenter swaps in a progress message while
        /// stores update and then restores whatever was here.
        /// </summary>
        private string _listMessage = "no loyalty points found";

        public string EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                if (value != _listMessage)
                {
                    _listMessage = value;
                    // The literal must match the property name for bindings to pick up the change,
                    // and the other setters follow the same rule.
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }

        private DateTime? _esiLastUpdated;
        public DateTime? EsiLastUpdated
        {
            get
            {
                return _esiLastUpdated;
            }
            // The internal setter makes these values writable only from within this assembly, for
            // example by the presenter.
            internal set
            {
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged("EsiLastUpdated");
                }
            }
        }

        private DateTime? _esiExpires;
        public DateTime? EsiExpires
        {
            get
            {
                return _esiExpires;
            }
            internal set
            {
                if (value != _esiExpires)
                {
                    _esiExpires = value;
                    NotifyPropertyChanged("EsiExpires");
                }
            }
        }

        private List<LoyaltyPointModel> _itemProviders;
        public List<LoyaltyPointModel> ItemProviders
        {
            get
            {
                return _itemProviders;
            }
            internal set
            {
                // A different list instance notifies; refilling the same instance does not, since
                // the comparison is by reference.
                if (value != _itemProviders)
                {
                    _itemProviders = value;
                    NotifyPropertyChanged("ItemProviders");
                }
            }
        }

        private List<LoyaltyPointModel> _lpList;
        public List<LoyaltyPointModel> LpStores
        {
            get { return _lpList; }
            internal set
            {
                if (value != _lpList)
                {
                    _lpList = value;
                    NotifyPropertyChanged("LpStores");
                }
            }
        }

        /// <summary>
        /// Raised for a single store whose fields changed without LpStores being replaced, as after
        /// a corporation name is filled in.
        /// </summary>
        public event Action<LoyaltyPointModel> ModelUpdated;

        
        internal void ItemRefreshed(LoyaltyPointModel model)
        {
            // Checks for subscribers because invoking an event with none attached would throw a
            // NullReferenceException.
            if (ModelUpdated != null)
                ModelUpdated(model);
        }

        private string _loyaltyCorp = "(loyalty corporation)";
        public string LoyaltyCorporation
        {
            get { return _loyaltyCorp; }
            set
            {
                if (value != _loyaltyCorp)
                {
                    _loyaltyCorp = value;
                    NotifyPropertyChanged("LoyaltyCorporation");
                }
            }
        }

        /// <summary>
        /// Initial text only; once the presenter handles a null selection it replaces this with its
        /// own prompt, and it swaps in a progress message while offers update.
        /// </summary>
        private string _offerMessage = "select loyalty point item to view offers";
        public string OffersListMessage
        {
            get { return _offerMessage; }
            set
            {
                if (value != _offerMessage)
                {
                    _offerMessage = value;
                    NotifyPropertyChanged("OffersListMessage");
                }
            }
        }

        private Image _corpImage;
        public Image LoyaltyCorpImage
        {
            get
            {
                return _corpImage;
            }
            set
            {
                // Images compare by reference, so assigning a new image object for the same
                // corporation still notifies.
                if (value != _corpImage)
                {
                    _corpImage = value;
                    NotifyPropertyChanged("LoyaltyCorpImage");
                }
            }
        }

        /// <summary>
        /// Set to null when no store is selected, and otherwise to a list whose profit fields are
        /// already filled.
        /// </summary>
        private List<LoyaltyOfferModel> _offers;
        public List<LoyaltyOfferModel> Offers
        {
            get { return _offers; }
            internal set
            {
                if (value != _offers)
                {
                    _offers = value;
                    NotifyPropertyChanged("Offers");
                }
            }
        }

        /// <summary>
        /// Distinct offers across all stores, loaded by the presenter's refresh alongside the store
        /// list.
        /// </summary>
        private List<LoyaltyOfferModel> _allItems;
        public List<LoyaltyOfferModel> AllItems
        {
            get { return _allItems; }
            internal set
            {
                if (value != _allItems)
                {
                    _allItems = value;
                    NotifyPropertyChanged("AllItems");
                }
            }
        }

        /// <summary>
        /// Sync times for the selected store's offers, separate from EsiLastUpdated and EsiExpires,
        /// which come from the store-list record.
        /// </summary>
        private DateTime? _offerLastUpdated;
        public DateTime? OfferLastUpdated
        {
            get
            {
                return _offerLastUpdated;
            }
            internal set
            {
                if (value != _offerLastUpdated)
                {
                    _offerLastUpdated = value;
                    NotifyPropertyChanged("OfferLastUpdated");
                }
            }
        }

        private DateTime? _offerExpires;
        public DateTime? OfferExpires
        {
            get
            {
                return _offerExpires;
            }
            internal set
            {
                if (value != _offerExpires)
                {
                    _offerExpires = value;
                    NotifyPropertyChanged("OfferExpires");
                }
            }
        }

        private Image _itemImage;
        public Image ItemTypeImage
        {
            get
            {
                return _itemImage;
            }
            set
            {
                if (value != _itemImage)
                {
                    _itemImage = value;
                    NotifyPropertyChanged("ItemTypeImage");
                }
            }
        }

        /// <summary>
        /// Set to null together with ItemTypeImage and ItemProviders when no offer is selected.
        /// </summary>
        private string _itemName;
        public string ItemName
        {
            get
            {
                return _itemName;
            }
            set
            {
                if (value != _itemName)
                {
                    _itemName = value;
                    NotifyPropertyChanged("ItemName");
                }
            }
        }

        public event Action<LoyaltyOfferModel> OfferUpdated;
        /// <summary>
        /// Passes a whole offer list to subscribers, for changes made in place where the Offers
        /// reference stays the same.
        /// </summary>
        public event Action<List<LoyaltyOfferModel>> OffersUpdated;

        internal void OfferRefreshed(LoyaltyOfferModel model)
        {
            if (OfferUpdated != null)
                OfferUpdated(model);
        }

        internal void OffersRefreshed(List<LoyaltyOfferModel> list)
        {
            if (OffersUpdated != null)
                OffersUpdated(list);
        }
    }
}
