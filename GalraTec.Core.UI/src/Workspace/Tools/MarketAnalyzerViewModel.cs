/*
 * Holds the market analyzer's bindable state: the tree of trade nodes, an icon list, the message
 * shown when the list is empty, the last update and expiry times, and the export date range. Each
 * setter stores the value and raises a change notification only when it differs. RefreshItem lets
 * the presenter report a single changed node through an event.
 */
using GalraTec.Core.UI.Properties;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Tools;

internal class MarketAnalyzerViewModel : ViewModelBase
{
    /// <summary>
    /// Raised by RefreshItem for one node. The icon worker raises it from a thread pool thread, so
    /// handlers run on that thread.
    /// </summary>
    public event Action<MarketAnalyzerTreeNode> TreeNodeUpdated;

    List<MarketAnalyzerTreeNode> _marketTrades;
    ImageList _icons = new ImageList();
    string _listMessage;
    DateTime? _esiLastUpdated;
    DateTime? _esiExpires;
    DateTime _exportStart = new DateTime(2024, 1, 1);
    /// <summary>
    /// The end date defaults to today's date when the view model is created.
    /// </summary>
    DateTime _exportEnd = DateTime.Today;

    public MarketAnalyzerViewModel()
    {
        // Icons are 40 by 40 pixels with 32-bit colour. The three check state images are added
        // under their names so they can be found by key.
        _icons.ImageSize = new Size(40, 40);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
        _icons.Images.Add("unchecked", Resources.Unchecked);
        _icons.Images.Add("checked", Resources.Checked);
        _icons.Images.Add("indeterminate", Resources.Indeterminate);
    }

    public List<MarketAnalyzerTreeNode> MarketTrades
    {
        get => _marketTrades;
        set
        {
            // Compared by reference, so assigning a rebuilt list always notifies even when its
            // contents are equal, and assigning null clears the tree.
            if (!ReferenceEquals(value, _marketTrades))
            {
                _marketTrades = value;
                NotifyPropertyChanged(nameof(MarketTrades));
            }
        }
    }

    public ImageList SmallIcons
    {
        get => _icons;
        set
        {
            if (!ReferenceEquals(value, _icons))
            {
                _icons = value;
                NotifyPropertyChanged(nameof(SmallIcons));
            }
        }
    }

    public string EmptyListMessage
    {
        get => _listMessage;
        set
        {
            // Uses a plain string comparison, so appending text with += changes the value and
            // notifies.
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

    public DateTime ExportStartDate
    {
        get => _exportStart;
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
        get => _exportEnd;
        internal set
        {
            if (value != _exportEnd)
            {
                _exportEnd = value;
                NotifyPropertyChanged(nameof(ExportEndDate));
            }
        }
    }

    internal void RefreshItem(MarketAnalyzerTreeNode node)
    {
        TreeNodeUpdated?.Invoke(node);
    }
}
