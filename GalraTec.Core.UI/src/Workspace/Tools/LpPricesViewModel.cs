/*
 * Holds bindable state for an LP price list: an empty-list message and the price list, each
 * raising a change notification only when given a different value (by reference for the list),
 * plus an event that relays single refreshed items.
 */
using System;
using System.Collections.Generic;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.Tools
{
    internal class LpPricesViewModel : ViewModelBase
    {
        public event Action<LpPriceModel> ModelUpdated;

        private string _listMessage = "no lp prices found";
        public string EmptyListMessage { get => _listMessage; set { if (value != _listMessage) { _listMessage = value; NotifyPropertyChanged(); } } }

        private List<LpPriceModel> _prices;
        public List<LpPriceModel> LpPrices { get => _prices; internal set { if (value != _prices) { _prices = value; NotifyPropertyChanged(); } } }

        public LpPricesViewModel()
        {

        }

        internal void ItemRefreshed(LpPriceModel model)
        {
            // Does nothing when no handler is subscribed.
            ModelUpdated?.Invoke(model);
        }
    }
}
