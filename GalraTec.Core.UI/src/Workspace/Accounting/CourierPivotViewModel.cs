/*
 * Holds the state behind a courier pivot view: the filter and grouping selections, the tree of
 * result nodes, an icon list, and a message for when the list is empty. Each public property
 * compares the incoming value with its backing field. Only when they differ does it store the
 * value and raise NotifyPropertyChanged from ViewModelBase, so bound controls refresh once per
 * real change. The option arrays pair display labels with enum values for choice controls, and the
 * selection properties hold the chosen value.
 */
using GalraTec.Core;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    class CourierPivotViewModel : ViewModelBase
    {
        // Data
        private List<CourierTreeNode> _rootItems;
        /// <summary>
        /// Created when the object is built, so SmallIcons has a list to return before anything
        /// assigns one; the constructor sets its size and colour depth.
        /// </summary>
        private ImageList _icons = new ImageList();
        private string _listMessage;
        /// <summary>
        /// TradeOption, Secondary and Tertiary have no initializer, so they start at their enum's
        /// zero value, unlike the subject, timeline and primary fields.
        /// </summary>
        private TradeEnum _tradeOption;
        private AlternateEnum _secondary;
        private AlternateEnum _tertiary;

        /// <summary>
        /// Each option array is an ordered label/value list; the string is what a control shows and
        /// the enum value is what the matching selection property receives.
        /// </summary>
        public KeyValuePair<string, TradeEnum>[] TradeOptions { get; } = new KeyValuePair<string, TradeEnum>[]
        {
            new KeyValuePair<string, TradeEnum>("Buy", TradeEnum.Buy),
            new KeyValuePair<string, TradeEnum>("Sell", TradeEnum.Sell),
        };
        public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } = new KeyValuePair<string, SubjectEnum>[]
        {
            new KeyValuePair<string, SubjectEnum>("Personal", SubjectEnum.Personal),
            new KeyValuePair<string, SubjectEnum>("Corporation", SubjectEnum.Corporation),
        };
        /// <summary>
        /// The subject selection starts at Corporation, the second entry of SubjectOptions.
        /// </summary>
        private SubjectEnum _subject = SubjectEnum.Corporation;
        public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } = new KeyValuePair<string, TimelineEnum>[]
        {
            new KeyValuePair<string, TimelineEnum>("24 hours", TimelineEnum.Past24Hours),
            new KeyValuePair<string, TimelineEnum>("7 days", TimelineEnum.Past7Days),
            new KeyValuePair<string, TimelineEnum>("30 days", TimelineEnum.Past30Days),
            new KeyValuePair<string, TimelineEnum>("90 days", TimelineEnum.Past90Days),
            new KeyValuePair<string, TimelineEnum>("Current Month", TimelineEnum.CurrentMonth),
            new KeyValuePair<string, TimelineEnum>("Previous Month", TimelineEnum.PreviousMonth),
            new KeyValuePair<string, TimelineEnum>("Two Months Ago", TimelineEnum.TwoMonthsAgo),
            new KeyValuePair<string, TimelineEnum>("Three Months Ago", TimelineEnum.ThreeMonthsAgo),
        };
        /// <summary>
        /// The timeline starts at the 30-day window, the third entry of TimeOptions.
        /// </summary>
        private TimelineEnum _time = TimelineEnum.Past30Days;
        /// <summary>
        /// The "Source" label maps to PrimaryEnum.Location, so the shown text and the enum member
        /// name differ for that entry.
        /// </summary>
        public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } = new KeyValuePair<string, PrimaryEnum>[]
        {
            new KeyValuePair<string, PrimaryEnum>("Source", PrimaryEnum.Location),
            new KeyValuePair<string, PrimaryEnum>("Destination", PrimaryEnum.Destination),
            new KeyValuePair<string, PrimaryEnum>("Item Type", PrimaryEnum.ItemType),
        };
        private PrimaryEnum _primary = PrimaryEnum.Location;
        /// <summary>
        /// AlternateOptions and TertiaryOptions hold the same four pairs but are separate array
        /// instances, so each control gets its own list.
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
        {
            new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
            new KeyValuePair<string, AlternateEnum>("Client", AlternateEnum.Client),
            new KeyValuePair<string, AlternateEnum>("Contract", AlternateEnum.Contract),
            new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType),
        };
        public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
        {
            new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
            new KeyValuePair<string, AlternateEnum>("Client", AlternateEnum.Client),
            new KeyValuePair<string, AlternateEnum>("Contract", AlternateEnum.Contract),
            new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType),
        };

        /// <summary>
        /// The 40 by 40 size and 32-bit depth are applied only to the list created here; a list
        /// assigned later through SmallIcons keeps its own settings.
        /// </summary>
        public CourierPivotViewModel()
        {
            _icons.ImageSize = new Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
        }

        public List<CourierTreeNode> RootNodes
        {
            get
            {
                return _rootItems;
            }
            set
            {
                // The comparison is by reference. Changing items inside the current list raises no
                // notification, so a new list instance must be assigned for bound views to
                // refresh.
                if (value != _rootItems)
                {
                    _rootItems = value;
                    NotifyPropertyChanged("RootNodes");
                }
            }
        }
        public ImageList SmallIcons
        {
            get
            {
                return _icons;
            }
            set
            {
                // Also a reference comparison; assigning the same ImageList again does nothing.
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged("SmallIcons");
                }
            }
        }
        public string EmptyListMessage
        {
            get
            {
                return _listMessage;
            }
            set
            {
                // String inequality compares by value. Assigning equal text raises nothing, while
                // null and an empty string count as different and do notify.
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }
        public TradeEnum TradeOption
        {
            get
            {
                return _tradeOption;
            }
            set
            {
                // Enum values compare by their underlying number; for example, setting Sell while
                // Sell is already selected leaves the field unchanged and sends no notification.
                if (value != _tradeOption)
                {
                    _tradeOption = value;
                    NotifyPropertyChanged("TradeOption");
                }
            }
        }
        public SubjectEnum Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                if (value != _subject)
                {
                    _subject = value;
                    NotifyPropertyChanged("Subject");
                }
            }
        }
        public TimelineEnum Timeline
        {
            get
            {
                return _time;
            }
            set
            {
                // If the same timeline is chosen again, no change event fires, so that choice
                // alone does not prompt a reload.
                if (value != _time)
                {
                    _time = value;
                    NotifyPropertyChanged("Timeline");
                }
            }
        }
        public PrimaryEnum Primary
        {
            get
            {
                return _primary;
            }
            set
            {
                if (value != _primary)
                {
                    _primary = value;
                    NotifyPropertyChanged("Primary");
                }
            }
        }
        public AlternateEnum Secondary
        {
            get
            {
                return _secondary;
            }
            set
            {
                // Choosing AlternateEnum.None here is stored and notified like any other value.
                if (value != _secondary)
                {
                    _secondary = value;
                    NotifyPropertyChanged("Secondary");
                }
            }
        }
        public AlternateEnum Tertiary
        {
            get
            {
                return _tertiary;
            }
            set
            {
                // Tertiary is compared only with its own field, so it may hold the same value as
                // Secondary.
                if (value != _tertiary)
                {
                    _tertiary = value;
                    NotifyPropertyChanged("Tertiary");
                }
            }
        }
    }
}
