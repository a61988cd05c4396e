/*
 * Holds the state that the adjusted-prices pane binds to: the price list, the shared icon list,
 * the empty-list message, and the data's update and expiry times. Each setter raises a change
 * notification only when the new value differs, and ItemRefreshed raises a separate event for a
 * single row.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class AdjustedPricesViewModel : ViewModelBase
    {
        private List<MarketPriceModel> _models = null!;
        private ImageList _icons = new();
        private string _listMessage = null!;
        private DateTime? _esiLastUpdated;
        private DateTime? _esiExpires;

        public AdjustedPricesViewModel()
        {
            // Images added later are scaled to 32x32, so the 64-pixel icon files are shrunk to
            // fit.
            _icons.ImageSize = new Size(32, 32);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
        }

        public List<MarketPriceModel> ModelList
        {
            get { return _models; }
            set
            {
                // This is a reference comparison: a new list instance notifies even when its
                // contents are equal, while changes made to the current list in place raise
                // nothing.
                if (value != _models)
                {
                    _models = value;
                    NotifyPropertyChanged(nameof(ModelList));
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

        public string EmptyListMessage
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

        public DateTime? EsiLastUpdated
        {
            get { return _esiLastUpdated; }
            internal set
            {
                // Comparison of nullable DateTime: null to null raises nothing, while null to a
                // value or a changed value notifies.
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

        public event Action<MarketPriceModel>? ModelUpdated;

        /// <summary>
        /// Lets one row be redrawn without replacing ModelList, which would reload and re-sort the
        /// whole list.
        /// </summary>
        internal void ItemRefreshed(MarketPriceModel model)
        {
            ModelUpdated?.Invoke(model);
        }
    }
}
