/*
 * Holds the NPC market list and the message shown for it; both setters are internal and raise a
 * change notification only when the value actually changes.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Presents settings for npc stations.
    /// </summary>
    internal class MarketNpcStationViewModel : ViewModelBase
    {
        private List<NpcMarketModel> _npcMarkets;
        /// <summary>
        /// Starts as the empty-list message; nothing here updates it when NpcMarkets is set, so
        /// callers must set both.
        /// </summary>
        private string _listMsg = "npc markets empty";

        public string ListsMsg
        {
            get => _listMsg;

            internal set
            {
                if (value == _listMsg)
                    return;

                _listMsg = value;
                NotifyPropertyChanged(nameof(ListsMsg));
            }
        }
        
        public List<NpcMarketModel> NpcMarkets
        {
            get => _npcMarkets;
            internal set
            {
                if (value == _npcMarkets)
                    return;

                _npcMarkets = value;
                NotifyPropertyChanged(nameof(NpcMarkets));
            }
        }
    }
}
