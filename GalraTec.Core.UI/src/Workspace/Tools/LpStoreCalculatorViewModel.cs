/*
 * Holds the bindable state of the LP store window: the store list, the selected store's offers,
 * item details, status messages and ESI timestamps. Every property setter raises a change
 * notification only when the new value differs from the stored one. String and nullable DateTime
 * values compare by value. Lists and images compare by reference, so changing a list in place
 * raises nothing. For that case, ItemRefreshed, OfferRefreshed and OffersRefreshed raise events
 * that let the view update single rows or a list without a new assignment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Tools;

/// <summary>
/// LP store calculator - view model 
/// </summary>
internal class LpStoreCalculatorViewModel : ViewModelBase
{
    #region declarations / initialization
    /// <summary>
    /// These defaults are shown until the presenter sets real text or data.
    /// </summary>
    private string _listMessage = "no loyalty points found";
    private DateTime? _esiLastUpdated;
    private DateTime? _esiExpires;
    private List<LoyaltyPointModel> _itemProviders;
    private List<LoyaltyPointModel> _lpList;
    private string _loyaltyCorp = "(loyalty corporation)";
    private Image _corpImage;
    private List<LoyaltyOfferModel> _offers;
    private List<LoyaltyOfferModel> _allItems;
    private string _offerMessage = "select loyalty point item to view offers";
    private DateTime? _offerLastUpdated;
    private DateTime? _offerExpires;
    private Image _itemImage;
    private string _itemName;

    public string EmptyListMessage
    {
        get => _listMessage;
        set
        {
            // Assigning the same text again raises no notification, so repeated status updates
            // cause no redraw.
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }
    }

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        internal set
        {
            // Nullable DateTime compares by value, so a null-to-null assignment or the same
            // timestamp raises nothing.
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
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
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }
    }

    public List<LoyaltyPointModel> ItemProviders
    {
        get => _itemProviders;
        internal set
        {
            // The comparison is by reference: reassigning the same list instance after changing
            // its contents does not notify the view.
            if (value != _itemProviders)
            {
                _itemProviders = value;
                NotifyPropertyChanged("ItemProviders");
            }
        }
    }

    public List<LoyaltyPointModel> LpStores
    {
        get => _lpList;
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
    /// Raised through ItemRefreshed when one store row changes in place, such as when its
    /// corporation name is filled in.
    /// </summary>
    public event Action<LoyaltyPointModel> ModelUpdated;

    #endregion

    internal void ItemRefreshed(LoyaltyPointModel model)
    {
        ModelUpdated?.Invoke(model);
    }

    public string LoyaltyCorporation
    {
        get => _loyaltyCorp;
        set
        {
            if (value != _loyaltyCorp)
            {
                _loyaltyCorp = value;
                NotifyPropertyChanged(nameof(LoyaltyCorporation));
            }
        }
    }

    public string OffersListMessage
    {
        get => _offerMessage;
        set
        {
            if (value != _offerMessage)
            {
                _offerMessage = value;
                NotifyPropertyChanged(nameof(OffersListMessage));
            }
        }
    }

    public Image LoyaltyCorpImage
    {
        get => _corpImage;
        set
        {
            // Images compare by reference, so each newly fetched image notifies even if it shows
            // the same picture.
            if (value != _corpImage)
            {
                _corpImage = value;
                NotifyPropertyChanged("LoyaltyCorpImage");
            }
        }
    }

    /// <summary>
    /// Set to null when no store is selected, and replaced by the selected store's offers from
    /// ModelSelected.
    /// </summary>
    public List<LoyaltyOfferModel> Offers
    {
        get => _offers;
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
    /// All distinct offers across stores, loaded together with the store list.
    /// </summary>
    public List<LoyaltyOfferModel> AllItems
    {
        get => _allItems;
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
    /// These timestamps belong to the selected store's offers, while EsiLastUpdated and EsiExpires
    /// cover the store list.
    /// </summary>
    public DateTime? OfferLastUpdated
    {
        get => _offerLastUpdated;
        internal set
        {
            if (value != _offerLastUpdated)
            {
                _offerLastUpdated = value;
                NotifyPropertyChanged(nameof(OfferLastUpdated));
            }
        }
    }

    public DateTime? OfferExpires
    {
        get => _offerExpires;
        internal set
        {
            if (value != _offerExpires)
            {
                _offerExpires = value;
                NotifyPropertyChanged(nameof(OfferExpires));
            }
        }
    }

    public Image ItemTypeImage
    {
        get => _itemImage;
        set
        {
            if (value != _itemImage)
            {
                _itemImage = value;
                NotifyPropertyChanged("ItemTypeImage");
            }
        }
    }

    public string ItemName
    {
        get => _itemName;
        set
        {
            if (value != _itemName)
            {
                _itemName = value;
                NotifyPropertyChanged("ItemName");
            }
        }
    }

    /// <summary>
    /// OfferUpdated carries one offer whose figures changed. OffersUpdated carries a whole list, so
    /// the view can refresh rows without a property reassignment.
    /// </summary>
    public event Action<LoyaltyOfferModel> OfferUpdated;
    public event Action<List<LoyaltyOfferModel>> OffersUpdated;

    internal void OfferRefreshed(LoyaltyOfferModel model)
    {
        OfferUpdated?.Invoke(model);
    }

    internal void OffersRefreshed(List<LoyaltyOfferModel> list)
    {
        OffersUpdated?.Invoke(list);
    }

}
