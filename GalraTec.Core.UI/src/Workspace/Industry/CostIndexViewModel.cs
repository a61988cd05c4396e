/*
 * Holds the bindable state of the cost index list: the facility list, an icon image list, the
 * empty-list message and ESI timestamps. Every setter raises a property change only when the new
 * value differs from the stored one. The timestamp setters are internal, so only this assembly can
 * change them. FacilityUpdated lets ItemRefreshed push single-item changes to listeners without
 * replacing the whole list.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class CostIndexViewModel : ViewModelBase
{
    private List<CostIndexModel> _costIndexList;
    private ImageList _icons = new ImageList();
    private string _listMessage;
    private DateTime? _esiLastUpdated;
    private DateTime? _esiExpires;

    /// <summary>
    /// Creates the icon list here, at 32x32 pixels and 32-bit colour, so SmallIcons is usable
    /// before anything assigns it.
    /// </summary>
    public CostIndexViewModel()
    {
        _icons.ImageSize = new Size(32, 32);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
    }

    public List<CostIndexModel> FacilityList
    {
        get => _costIndexList;
        set
        {
            // Compares by reference, so reassigning the same list instance after changing its
            // contents raises no notification.
            if (value == _costIndexList)
                return;
            _costIndexList = value;
            NotifyPropertyChanged(nameof(FacilityList));
        }
    }

    public ImageList SmallIcons
    {
        get => _icons;
        set
        {
            if (value == _icons)
                return;
            _icons = value;
            NotifyPropertyChanged(nameof(SmallIcons));
        }
    }

    public string EmptyListMessage
    {
        get => _listMessage;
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
        get => _esiLastUpdated;
        internal set
        {
            // Nullable comparison: null to null raises nothing, while null to a value or a value
            // to null raises a change.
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

    public event Action<CostIndexModel> FacilityUpdated;

    internal void ItemRefreshed(CostIndexModel model)
    {
        // Does nothing when no handler is subscribed.
        FacilityUpdated?.Invoke(model);
    }
}
