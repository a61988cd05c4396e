/*
 * Holds the wallet summary: balance, net flow, market buy and sell totals over 24 hours, 7 days
 * and 30 days, total loyalty points and the combined ESI sync times, plus two user settings. The
 * presenter computes the data properties and writes them through internal setters, while
 * SelectedWallet and ForceEsiSync have public setters. Each setter stores and notifies only when
 * the value changes; SelectedWallet also raises SelectedWalletChanged with the new key.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    class WalletViewModel : ViewModelBase
    {
        DateTime? _esiLastUpdated;
        DateTime? _esiExpires;
        /// <summary>
        /// Nullable, unlike the buy and sell totals: the presenter resets these to null on a
        /// character change and fills them from the journal refresh.
        /// </summary>
        double? _net24h;
        double? _net7d;
        double? _net30d;
        /// <summary>
        /// Reset to 0 on a character change and filled by the market transaction refresh.
        /// </summary>
        double _buy24h;
        double _buy7d;
        double _buy30d;
        double _sell24h;
        double _sell7d;
        double _sell30d;
        /// <summary>
        /// Key into WalletOptions; the default 0 is the All Wallets entry.
        /// </summary>
        int _selectedWallet = 0;
        /// <summary>
        /// Null while the balance is being loaded.
        /// </summary>
        double? _balance;
        /// <summary>
        /// Sum of the points over all loyalty entries, written by the loyalty point refresh.
        /// </summary>
        int _totalLP;
        bool _forceEsi;

        /// <summary>
        /// Raised from the SelectedWallet setter with the new key, after the property-changed
        /// notification and only when the key actually changes.
        /// </summary>
        public event Action<int>? SelectedWalletChanged;

        /// <summary>
        /// Key 0 selects all wallets; keys 1 to 7 select a single division, 1 being the master
        /// wallet.
        /// </summary>
        public List<OptionItem> WalletOptions { get; } = [
            new() { Key = 0, Name = "All Wallets" },
            new() { Key = 1, Name = "Master Wallet" },
            new() { Key = 2, Name = "Wallet Division 2" },
            new() { Key = 3, Name = "Wallet Division 3" },
            new() { Key = 4, Name = "Wallet Division 4" },
            new() { Key = 5, Name = "Wallet Division 5" },
            new() { Key = 6, Name = "Wallet Division 6" },
            new() { Key = 7, Name = "Wallet Division 7" },
        ];

        public WalletViewModel()
        {
        }

        /// <summary>
        /// The newest last-modified time across the balance, journal, transaction and loyalty point
        /// sync records.
        /// </summary>
        [Browsable(false)]
        public DateTime? EsiLastUpdated
        {
            get
            {
                return _esiLastUpdated;
            }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {

                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged(nameof(EsiLastUpdated));
                }
            }
        }

        /// <summary>
        /// The earliest expiry across those same four sync records.
        /// </summary>
        [Browsable(false)]
        public DateTime? EsiExpires
        {
            get
            {
                return _esiExpires;
            }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {

                if (value != _esiExpires)
                {
                    _esiExpires = value;
                    NotifyPropertyChanged(nameof(EsiExpires));
                }
            }
        }

        /// <summary>
        /// Sum of signed journal amounts in the last 24 hours; negative when more went out than
        /// came in.
        /// </summary>
        [DisplayName("Net 24h "), Category("Data"), Description("Displays net for past 24.")]
        public double? Net24h
        {
            get
            {
                return _net24h;
            }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                // Lifted nullable comparison: going from null to 0 counts as a change and
                // notifies, so a freshly loaded zero still updates the display.
                if(value != _net24h)
                {
                    _net24h = value;
                    // The literal equals nameof(Net24h), so listeners receive the same property
                    // name as with the other properties.
                    NotifyPropertyChanged("Net24h"); 
                }
            }
        }

        /// <summary>
        /// Includes every entry counted in Net24h plus those up to 7 days back.
        /// </summary>
        [DisplayName("Net 7d "), Category("Data"), Description("Displays net for past 7 days.")]
        public double? Net7d
        {
            get
            {
                return _net7d;
            }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _net7d)
                {
                    _net7d = value;
                    NotifyPropertyChanged(nameof(Net7d));
                }
            }
        }

        /// <summary>
        /// Only counts entries in the loaded journal list, stopping at the first one older than 30
        /// days.
        /// </summary>
        [DisplayName("Net 30d "), Category("Data"), Description("Displays net for past 30 days.")]
        public double? Net30d
        {
            get
            {
                return _net30d;
            }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _net30d)
                {
                    _net30d = value;
                    NotifyPropertyChanged(nameof(Net30d));
                }
            }
        }
        /// <summary>
        /// Sum of Total over buy transactions dated within the last 24 hours; the 7d and 30d totals
        /// below include the same transactions, since the windows are nested.
        /// </summary>
        [DisplayName("Buy Expense 24h "), Category("Market"), Description("Displays total market buying for past 24 hours.")]
        public double BuyExpense24h
        {
            get { return _buy24h; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _buy24h)
                {
                    _buy24h = value;
                    NotifyPropertyChanged(nameof(BuyExpense24h));
                }
            }
        }

        [DisplayName("Buy Expense 7d "), Category("Market"), Description("Displays total market buying for past 7 days.")]
        public double BuyExpense7d
        {
            get { return _buy7d; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _buy7d)
                {
                    _buy7d = value;
                    NotifyPropertyChanged(nameof(BuyExpense7d));
                }
            }
        }

        /// <summary>
        /// Counts buy transactions from the newest back to the first one older than 30 days.
        /// </summary>
        [DisplayName("Buy Expense 30d "), Category("Market"), Description("Displays total market buying for past 30d.")]
        public double BuyExpense30d
        {
            get { return _buy30d; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _buy30d)
                {
                    _buy30d = value;
                    NotifyPropertyChanged(nameof(BuyExpense30d));
                }
            }
        }

        /// <summary>
        /// Sum of Total over sell transactions within the last 24 hours.
        /// </summary>
        [DisplayName("Sell Income 24h "), Category("Market"), Description("Displays total market selling for past 24 hours.")]
        public double SellIncome24h
        {
            get { return _sell24h; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _sell24h)
                {
                    _sell24h = value;
                    NotifyPropertyChanged(nameof(SellIncome24h));
                }
            }
        }

        [DisplayName("Sell Income 7d "), Category("Market"), Description("Displays total market selling for past 7 days.")]
        public double SellIncome7d
        {
            get { return _sell7d; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _sell7d)
                {
                    _sell7d = value;
                    NotifyPropertyChanged(nameof(SellIncome7d));
                }
            }
        }

        /// <summary>
        /// Sell counterpart of BuyExpense30d; both are computed in the same pass over the
        /// transactions.
        /// </summary>
        [DisplayName("Sell Income 30d "), Category("Market"), Description("Displays total market selling for past 30 days.")]
        public double SellIncome30d
        {
            get { return _sell30d; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _sell30d)
                {
                    _sell30d = value;
                    NotifyPropertyChanged(nameof(SellIncome30d));
                }
            }
        }

        /// <summary>
        /// Changing this notifies both property-changed listeners and SelectedWalletChanged
        /// subscribers, in that order.
        /// </summary>
        [DisplayName("Wallet"), Category("Settings"), Description("Filters journal entries to selected wallet.")]
        public int SelectedWallet
        {
            get { return _selectedWallet; }
            set
            {
                if(value != _selectedWallet)
                {
                    _selectedWallet = value;
                    NotifyPropertyChanged(nameof(SelectedWallet));
                    SelectedWalletChanged?.Invoke(value);
                }
            }
        }

        [DisplayName("Balance"), Category("Data"), Description("ISK balance wallet.")]
        public double? Balance
        {
            get { return _balance; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if(value != _balance)
                {
                    _balance = value;
                    NotifyPropertyChanged(nameof(Balance));
                }
            }
        }

        /// <summary>
        /// Set as a side effect of the loyalty point refresh rather than by a refresh of its own.
        /// </summary>
        [DisplayName("LP Balance"), Category("Data"), Description("Total loyalty points.")]
        public int TotalLoyaltyPoints
        {
            get { return _totalLP; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                if (value != _totalLP)
                {
                    _totalLP = value;
                    NotifyPropertyChanged(nameof(TotalLoyaltyPoints));
                }
            }
        }

        [Category("Settings"), Description("Force an ESI sync and ignore cache.")]
        public bool ForceEsiSync
        {
            get { return _forceEsi; }
            set
            {
                if(value != _forceEsi)
                {
                    _forceEsi = value;
                    NotifyPropertyChanged(nameof(ForceEsiSync));
                }
            }
        }
    }
}
