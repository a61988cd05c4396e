/*
 * Holds the fields of one item type for the details pane, each exposed as a property whose setter
 * stores the value and raises NotifyPropertyChanged with the property's own name only when the new
 * value differs. UniversePresenter.ItemSelected assigns every property in turn, so only the ones
 * that actually changed make bound controls refresh; GroupId is the one property that raises no
 * notification.
 */
using System.ComponentModel;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    class ItemDetailsViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing fields start at their defaults (0, null, false), so a first assignment of the
        /// same default, such as TypeId = 0, raises nothing.
        /// </summary>
        int _typeId;
        string _name;
        string _desc;
        bool _pub;
        int? _mGroupId;
        int? _graphic;
        int? _iconId;
        float? _cap;
        float? _mass;
        float? _packV;
        int? _portion;
        float? _radius;
        float? _vol;
        Image? _typeImage;

        public int TypeId
        {
            get => _typeId;
            set
            {
                // Equal values fall through, so selecting the same type again raises no TypeId
                // change.
                if (value != _typeId)
                {
                    _typeId = value;
                    NotifyPropertyChanged("TypeId");
                }
            }
        }

        /// <summary>
        /// Auto-property without a notification: setting it updates the value, but a control bound
        /// to GroupId would not refresh.
        /// </summary>
        public int GroupId { get; internal set; }

        public string Name
        {
            get => _name;
            set
            {
                // String != compares contents, so an equal but separate string instance raises
                // nothing, while going from null to an empty string counts as a change.
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        public string Description
        {
            get => _desc;
            set
            {
                if (value != _desc)
                {
                    _desc = value;
                    NotifyPropertyChanged("Description");
                }
            }
        }

        public bool Published
        {
            get => _pub;
            set
            {
                if (value != _pub)
                {
                    _pub = value;
                    NotifyPropertyChanged("Published");
                }
            }
        }

        public int? MarketGroupId
        {
            get => _mGroupId;
            set
            {
                if (value != _mGroupId)
                {
                    _mGroupId = value;
                    NotifyPropertyChanged("MarketGroupId");
                }
            }
        }

        public int? GraphicId
        {
            get => _graphic;
            set
            {
                if (value != _graphic)
                {
                    _graphic = value;
                    NotifyPropertyChanged("GraphicId");
                }
            }
        }

        public int? IconId
        {
            get => _iconId;
            set
            {
                if (value != _iconId)
                {
                    _iconId = value;
                    NotifyPropertyChanged("IconId");
                }
            }
        }

        public float? Capacity
        {
            get => _cap;
            set
            {
                // For nullable floats the lifted != treats null and null as equal and null and 0
                // as different; NaN is never equal to itself, so assigning NaN again raises a
                // change every time.
                if (value != _cap)
                {
                    _cap = value;
                    NotifyPropertyChanged("Capacity");
                }
            }
        }

        public float? Mass
        {
            get => _mass;
            set
            {
                if (value != _mass)
                {
                    _mass = value;
                    NotifyPropertyChanged("Mass");
                }
            }
        }

        public float? PackagedVolume
        {
            get => _packV;
            set
            {
                if (value != _packV)
                {
                    _packV = value;
                    NotifyPropertyChanged("PackagedVolume");
                }
            }
        }

        public int? PortionSize
        {
            get => _portion;
            set
            {
                if (value != _portion)
                {
                    _portion = value;
                    NotifyPropertyChanged("PortionSize");
                }
            }
        }

        public float? Radius
        {
            get => _radius;
            set
            {
                if (value != _radius)
                {
                    _radius = value;
                    NotifyPropertyChanged("Radius");
                }
            }
        }

        public float? Volume
        {
            get => _vol;
            set
            {
                if (value != _vol)
                {
                    _vol = value;
                    NotifyPropertyChanged("Volume");
                }
            }
        }
        public Image? TypeImage
        {
            get => _typeImage;
            set
            {
                // Image has no equality operator of its own, so this is a reference check: two
                // Image objects loaded from the same file differ, and each freshly loaded image
                // from ItemSelected raises TypeImage.
                if ((object?)value != _typeImage)
                {
                    _typeImage = value;
                    NotifyPropertyChanged("TypeImage");
                }
            }
        }
    }
}
