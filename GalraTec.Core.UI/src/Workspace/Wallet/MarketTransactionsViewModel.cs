/*
 * Holds the market transaction list for the wallet workspace, together with its day-range choices,
 * list message and ESI sync dates. Each setter stores the value and raises a change notification
 * only when the value differs.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    internal class MarketTransactionsViewModel : ViewModelBase
    {
        #region Rows Options

        /// <summary>
        /// Each Key is the number of days back that the presenter turns into a start date; -1 loads
        /// every transaction.
        /// </summary>
        public List<OptionItem> RowsOptions { get; } = new()
        {
            new OptionItem { Key = 30, Name = "30 days" },
            new OptionItem { Key = 90, Name = "90 days" },
            new OptionItem { Key = 180, Name = "180 days" },
            new OptionItem { Key = 360, Name = "360 days" },
            new OptionItem { Key = -1, Name = "All" },
        };

        /// <summary>
        /// Starts at 30, which matches the first option.
        /// </summary>
        private int _rowsLimit = 30; // -1 = all (no limit)
        /// <summary>
        /// Setting it only raises a notification; the list is reloaded when the presenter's
        /// TransRowLimitChanged is called.
        /// </summary>
        public int RowsLimit
        {
            get
            {
                return _rowsLimit;
            }
            set
            {
                if (value != _rowsLimit)
                {
                    _rowsLimit = value;
                    NotifyPropertyChanged("RowsLimit");
                }
            }
        }

        #endregion

        #region Property implementation: EmptyListMessage

        private string? _listMessage;
        public string? EmptyListMessage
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
            // Only code in this assembly can assign the sync dates; the view can just read them.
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

        #region Property implementation: MarketTransactions

        private List<MarketTransactionModel>? _transactions;
        /// <summary>
        /// The setter compares references, so changing items inside the current list raises
        /// nothing. A new list instance must be assigned for the view to update.
        /// </summary>
        public List<MarketTransactionModel>? MarketTransactions
        {
            get
            {
                return _transactions;
            }
            internal set
            {
                if (value != _transactions)
                {
                    _transactions = value;
                    NotifyPropertyChanged("MarketTransactions");
                }
            }
        }

        #endregion
    }
}
