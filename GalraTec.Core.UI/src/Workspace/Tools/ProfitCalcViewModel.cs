/*
 * Holds the bindable state for the profit calculation list: loyalty offer models and the message
 * shown when the list is empty. Setters notify only on change. ItemsRefreshed separately raises
 * ModelsUpdated with a given list without touching Items.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Tools
{
    class ProfitCalcViewModel : ViewModelBase
    {
        private string? _listMessage = "no lp prices found";
        private List<LoyaltyOfferModel>? _items;

        public string? EmptyListMessage
        {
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

        public List<LoyaltyOfferModel>? Items
        {
            get { return _items; }
            internal set
            {
                // Reference comparison: a new list always notifies, even if its contents match.
                if (value != _items)
                {
                    _items = value;
                    NotifyPropertyChanged(nameof(Items));
                }
            }
        }

        public event Action<List<LoyaltyOfferModel>>? ModelsUpdated;
        /// <summary>
        /// Passes the list to subscribers only; Items keeps its current value.
        /// </summary>
        internal void ItemsRefreshed(List<LoyaltyOfferModel> models)
        {
            ModelsUpdated?.Invoke(models);
        }
    }
}
