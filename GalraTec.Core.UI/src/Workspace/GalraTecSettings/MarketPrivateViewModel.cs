/*
 * Holds the player-owned market list and its message for the settings view; the internal setters
 * store a new value and raise a change notification, skipping values equal to the current one.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class MarketPrivateViewModel : ViewModelBase
    {
        private List<SyncPrivateMarketModel> _privateMarkets;

        /// <summary>
        /// Default text, which setting PrivateMarkets does not change.
        /// </summary>
        private string _privateMsg = "player-owned markets empty";

        public string PrivateListsMsg
        {
            get => _privateMsg;

            internal set
            {
                if (value == _privateMsg)
                    return;

                _privateMsg = value;
                NotifyPropertyChanged(nameof(PrivateListsMsg));
            }
        }

        public List<SyncPrivateMarketModel> PrivateMarkets
        {
            get => _privateMarkets;
            internal set
            {
                if (value == _privateMarkets)
                    return;

                _privateMarkets = value;
                NotifyPropertyChanged(nameof(PrivateMarkets));
            }
        }
    }
}
