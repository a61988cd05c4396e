/*
 * Holds the bindable state for a facility list: the list itself, a 32x32, 32-bit icon list, the
 * empty-list message and two ESI timestamps. Each setter raises a property-change notice only when
 * the value actually changes. Changes to a single item are reported through a separate event, so
 * one row can be redrawn without replacing the whole list.
 */
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class FacilitiesViewModel : ViewModelBase
{
    private List<FacilityModel>? _facilities = null;
    private string _listMessage = null!;
    private DateTime? _esiLastUpdated;
    private DateTime? _esiExpires;
    
    private ImageList _icons = new();

    public FacilitiesViewModel()
    {
        _icons.ImageSize = new Size(32, 32);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
    }

    public List<FacilityModel>? FacilityList
    {
        get { return _facilities; }
        set
        {
            // This compares references, so assigning the same list instance after changing its
            // contents raises no notice; show changes by assigning a new list or calling
            // ItemRefreshed.
            if (!ReferenceEquals(value, _facilities))
            {
                _facilities = value;
                NotifyPropertyChanged(nameof(FacilityList));
            }
        }
    }

    public ImageList SmallIcons
    {
        get { return _icons; }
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
            // Strings compare by value, so setting the same text again raises nothing.
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }
    }

    /// <summary>
    /// Time stamp for ESI Last-Modified.
    /// </summary>
    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        internal set
        {
            // Nullable comparison: going from null to a date, or from a date to null, counts as a
            // change.
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
            }
        }
    }

    /// <summary>
    /// Time stamp for ESI Expires.
    /// </summary>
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

    /// <summary>
    /// Model for an item in the list has been updated.
    /// This is separate from the holder property `FacilityList`.
    /// </summary>
    public event Action<FacilityModel>? FacilityUpdated;

    /// <summary>
    /// The event is invoked synchronously on the caller's thread; with no subscribers, nothing
    /// happens.
    /// </summary>
    internal void ItemRefreshed(FacilityModel model) => FacilityUpdated?.Invoke(model);
}
