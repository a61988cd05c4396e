/*
 * Holds the loyalty point workspace state that LpInventoryPresenterLegacy fills and a view binds
 * to: the character's point balances with their sync dates, and the offers of one selected loyalty
 * corporation with its name, image and sync dates. Changes to a whole value go out as
 * property-change notifications named by string. Edits made in place to one row go out through
 * ItemRefreshed and OfferRefreshed instead, because the list reference stays the same. The
 * presenter assigns a list first and then edits rows inside it, so listeners get the list before
 * any row updates.
 */
using GalraTec.Core.Models;
using System.Drawing;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    /// <summary>
    /// Bindable state for the loyalty point workspace. Each setter raises a change only when the
    /// new value differs from the current one.
    /// </summary>
    internal class LpInventoryViewModel : ViewModelBase
    {
        #region Property implementation: EmptyListMessage

        /// <summary>
        /// Text shown before any refresh. UpdateLoyaltyPoints swaps in its own text during a sync
        /// and then restores whatever was here.
        /// </summary>
        private string _listMessage = "no loyalty points found";
        public string EmptyListMessage
        {
            get
            {
                return _listMessage;
            }
            set
            {
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }

        #endregion

        #region Property implementation: EsiLastUpdated, EsiExpires

        private DateTime? _esiLastUpdated;
        public DateTime? EsiLastUpdated
        {
            get
            {
                return _esiLastUpdated;
            }
            // Only this assembly can write it. RefreshViewModel copies it from the LoyaltyPoints
            // sync record of the current character.
            internal set
            {
                // Nullable comparison: null against null counts as equal and raises nothing, while
                // null against a date counts as a change.
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged("EsiLastUpdated");
                }
            }
        }

        private DateTime? _esiExpires;
        /// <summary>
        /// Set right after EsiLastUpdated, from the same sync record.
        /// </summary>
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

        #endregion

        #region Property implementation: LpList

        /// <summary>
        /// Null until the first refresh assigns it, despite the non-nullable type.
        /// </summary>
        private List<LoyaltyPointModel> _lpList = null!;
        public List<LoyaltyPointModel> LoyaltyPoints
        {
            get
            {
                return _lpList;
            }
            internal set
            {
                // Each refresh assigns the list returned by the store, which counts as a new value
                // here. UpdateLoyaltyPoints then fills corporation names inside that list and
                // reports each changed row through ItemRefreshed.
                if (value != _lpList)
                {
                    _lpList = value;
                    NotifyPropertyChanged("LoyaltyPoints");
                }
            }
        }

        /// <summary>
        /// Lets the view redraw one row after an in-place change, without rebinding the whole list.
        /// </summary>
        public event Action<LoyaltyPointModel>? ModelUpdated;
        internal void ItemRefreshed(LoyaltyPointModel model)
        {
            // With no subscriber, the call does nothing.
            ModelUpdated?.Invoke(model);
        }

        #endregion

        #region Property implementation: LoyaltyCorporation

        /// <summary>
        /// This default differs from the "Loyalty Point Corporation" text that ModelSelected sets
        /// when the selection is cleared. The label before any selection is therefore not the same
        /// as after clearing one.
        /// </summary>
        private string _loyaltyCorp = "(loyalty corporation)";
        public string LoyaltyCorporation
        {
            get
            {
                return _loyaltyCorp;
            }
            set
            {
                if (value != _loyaltyCorp)
                {
                    _loyaltyCorp = value;
                    NotifyPropertyChanged("LoyaltyCorporation");
                }
            }
        }

        #endregion

        #region Property implementation: OffersListMessage

        /// <summary>
        /// Matches the text ModelSelected sets when nothing is selected. UpdateLoyaltyOffers
        /// restores the value it found here after a sync.
        /// </summary>
        private string _offerMessage = "select loyalty point item to view offers";
        public string OffersListMessage
        {
            get
            {
                return _offerMessage;
            }
            set
            {
                if (value != _offerMessage)
                {
                    _offerMessage = value;
                    NotifyPropertyChanged("OffersListMessage");
                }
            }
        }

        #endregion

        #region Property implementation: LoyaltyCorpImage

        /// <summary>
        /// One shared default instance, so resetting to it repeatedly compares equal and raises no
        /// change.
        /// </summary>
        private Bitmap _defaultCorpImage = Properties.Resources.corporation;
        private Image? _corpImage;
        public Image? LoyaltyCorpImage
        {
            get
            {
                return _corpImage;
            }
            set
            {
                // After any set the getter never returns null; before the first set it is null.
                if (value == null)
                    value = _defaultCorpImage;

                // Images are compared by reference, so a new instance of the same picture still
                // raises a change.
                if (value != _corpImage)
                {
                    _corpImage = value;
                    NotifyPropertyChanged("LoyaltyCorpImage");
                }
            }
        }

        #endregion

        #region Property implementation: Offers

        private List<LoyaltyOfferModel> _offers = null!;
        /// <summary>
        /// Null until a loyalty corporation is selected. CalculateProfits loops over this list, so
        /// offers have to be loaded before it runs.
        /// </summary>
        public List<LoyaltyOfferModel> Offers
        {
            get
            {
                return _offers;
            }
            internal set
            {
                // Compared by reference. Reassigning the same list after changing its contents
                // raises nothing, so row changes go through OfferRefreshed.
                if (value != _offers)
                {
                    _offers = value;
                    NotifyPropertyChanged("Offers");
                }
            }
        }

        #endregion

        #region Property implementation: OfferLastUpdated, OfferExpires

        /// <summary>
        /// Read from the LoyaltyStore sync record keyed by the selected corporation's id, so it
        /// describes that store and not the character.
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

        public event Action<LoyaltyOfferModel>? OfferUpdated;
        public event Action<List<LoyaltyOfferModel>>? OffersUpdated;
        /// <summary>
        /// ModelSelected raises it after filling in an offer's name, and CalculateProfits raises it
        /// after setting each offer's profits.
        /// </summary>
        internal void OfferRefreshed(LoyaltyOfferModel model)
        {
            OfferUpdated?.Invoke(model);
        }
        internal void OffersRefreshed(List<LoyaltyOfferModel> list)
        {
            OffersUpdated?.Invoke(list);
        }
        #endregion
    }
}
