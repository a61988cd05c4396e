/*
 * Holds the bindable state for the market trades view: tree roots, icon list, empty-list message,
 * ESI dates and export range. Each setter raises a property change only when the new value
 * differs. The constructor seeds the icon list with three checkbox-state images at 40×40 and
 * 32-bit colour. RefreshItem forwards single-node redraw requests through TreeNodeUpdated.
 */
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Tools
{
    class MarketTradesImportViewModel : ViewModelBase
    {
        private List<MarketTradesTreeNode>? _marketTrades;
        private ImageList _icons = new ImageList();
        private string? _listMessage;
        private DateTime? _esiLastUpdated;
        private DateTime? _esiExpires;
        /// <summary>
        /// Default export range, read by ExportStationTrades; the end is the day this view model
        /// was created.
        /// </summary>
        private DateTime _exportStart = new DateTime(2024, 1, 1);
        private DateTime _exportEnd = DateTime.Today;

        public MarketTradesImportViewModel()
        {
            _icons.ImageSize = new System.Drawing.Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            _icons.Images.Add("unchecked", Properties.Resources.Unchecked);
            _icons.Images.Add("checked", Properties.Resources.Checked);
            _icons.Images.Add("indeterminate", Properties.Resources.Indeterminate);
        }

        public List<MarketTradesTreeNode>? MarketTrades
        {
            get { return _marketTrades; }
            set
            {
                // Lists are compared by reference: setting null twice notifies once, while a new
                // list with the same contents always notifies.
                if (value != _marketTrades)
                {
                    _marketTrades = value;
                    NotifyPropertyChanged(nameof(MarketTrades));
                }
            }
        }

        public ImageList SmallIcons
        {
            get { return _icons; }
            set
            {
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged(nameof(SmallIcons));
                }
            }
        }

        /// <summary>
        /// Shown when the tree is empty; the presenter also writes and appends progress and status
        /// lines here.
        /// </summary>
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

        /// <summary>
        /// Set from the latest record date; it is DateTime.MinValue when no records exist.
        /// </summary>
        public DateTime? EsiLastUpdated
        {
            get { return _esiLastUpdated; }
            internal set
            {
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged(nameof(EsiLastUpdated));
                }
            }
        }

        public DateTime? EsiExpires
        {
            get { return _esiExpires; }
            internal set
            {
                if (value != _esiExpires)
                {
                    _esiExpires = value;
                    NotifyPropertyChanged(nameof(EsiExpires));
                }
            }
        }

        public DateTime ExportStartDate
        {
            get { return _exportStart; }
            internal set
            {
                if (value != _exportStart)
                {
                    _exportStart = value;
                    NotifyPropertyChanged(nameof(ExportStartDate));
                }
            }
        }

        public DateTime ExportEndDate
        {
            get { return _exportEnd; }
            internal set
            {
                if (value != _exportEnd)
                {
                    _exportEnd = value;
                    NotifyPropertyChanged(nameof(ExportEndDate));
                }
            }
        }

        /// <summary>
        /// Raised by RefreshItem so subscribers can redraw one node. It may be raised from the icon
        /// download task rather than the caller's thread.
        /// </summary>
        public event Action<MarketTradesTreeNode>? TreeNodeUpdated;
        internal void RefreshItem(MarketTradesTreeNode node)
        {
            TreeNodeUpdated?.Invoke(node);
        }
    }
}
