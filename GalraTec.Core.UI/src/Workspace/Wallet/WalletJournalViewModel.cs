/*
 * Holds the display state for the wallet journal list: the loaded entries, the message shown when
 * the list is empty, the ESI sync timestamps and the chosen history window. Every setter stores
 * and raises a property-changed notification only when the new value differs, so re-assigning the
 * current value is silent. The presenter fills these properties and reads RowsLimit to decide how
 * far back to load entries.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    class WalletJournalViewModel : ViewModelBase
    {
        string _listMessage;
        DateTime? _esiLastUpdated;
        DateTime? _esiExpires;
        List<JournalEntryModel> _journal;
        /// <summary>
        /// Choices for how much journal history to load: the presenter turns key -1 into no cut-off
        /// at all and any other key into a cut-off that many days before now, e.g. 90 gives UtcNow
        /// minus 90 days. Every key is 30 or more, or -1, so the loaded list always reaches back
        /// over the 30-day window the presenter totals.
        /// </summary>
        public List<OptionItem> RowsOptions { get; } = [
            new() { Key = 30, Name = "30 days" },
            new() { Key = 90, Name = "90 days" },
            new() { Key = 180, Name = "180 days" },
            new() { Key = 360, Name = "360 days" },
            new() { Key = -1, Name = "All" }
        ];
        /// <summary>
        /// Starts at 30 to match the first entry of RowsOptions.
        /// </summary>
        int _rowsLimit = 30;

        public WalletJournalViewModel()
        {
        }

        [DisplayName("List Message"),
            Description("Message displayed when list is empty."),
            Category("Appearance"), DefaultValue(null), RefreshProperties(RefreshProperties.All)]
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
                    NotifyPropertyChanged(nameof(EmptyListMessage));
                }
            }
        }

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

        [Browsable(false)]
        public List<JournalEntryModel> Journal
        {
            get { return _journal; }
            [SuppressMessage("WpfAnalyzers.DependencyProperty", "WPF0017:DependencyPropertyPropertyNameMismatch", Justification = "This is checked in a callback based method")]
            internal set
            {
                // The comparison is by list reference, so assigning the same list instance again
                // after changing its contents raises no notification.
                if (value != _journal)
                {
                    _journal = value;
                    NotifyPropertyChanged(nameof(Journal));
                }
            }
        }
        [Browsable(false)]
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
                    NotifyPropertyChanged(nameof(RowsLimit));
                }
            }
        }
    }
}
