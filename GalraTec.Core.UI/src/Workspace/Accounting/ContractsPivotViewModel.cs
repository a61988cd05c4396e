/*
 * Holds the selections and the result tree for a contracts pivot view. Each selection property
 * stores one enum value and, only when the new value differs from the stored one, passes its own
 * name to NotifyPropertyChanged from ViewModelBase. The read-only option arrays pair a display
 * label with each enum value, so a selector can show the label and write the value back into
 * TradeOption, Subject, Timeline, Primary, Secondary or Tertiary. RootNodes carries the
 * BuybackLocTreeNode tree built from those choices. SmallIcons is the image list that the tree's
 * icons come from, and the constructor sizes it.
 */
namespace GalraTec.Core.UI.Workspace.Accounting
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// View model for the contracts pivot.
    /// </summary>
    internal class ContractsPivotViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Backing store for RootNodes; it stays null until a list is assigned.
        /// </summary>
        private List<BuybackLocTreeNode> _rootItems;
        private string _listMessage;
        /// <summary>
        /// TradeOption, Secondary and Tertiary start at their enum's default value, unlike Subject,
        /// Timeline and Primary, whose fields below are given explicit starting values.
        /// </summary>
        private TradeEnum _tradeOption;
        private AlternateEnum _secondary;
        private AlternateEnum _tertiary;

        #endregion Fields

        /// <summary>
        /// Creates the view model.
        /// </summary>
        public ContractsPivotViewModel()
        {
            // The _icons field initializer runs before this body, so the list already exists here;
            // images added to it are shown at 40 by 40 pixels in 32-bit color. An ImageList
            // assigned later through SmallIcons does not receive these settings.
            _icons.ImageSize = new System.Drawing.Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
        }

        /// <summary>
        /// List of root nodes.
        /// </summary>
        public List<BuybackLocTreeNode> RootNodes
        {
            get
            {
                return _rootItems;
            }

            set
            {
                // This is a reference comparison, so re-assigning the same list after adding or
                // removing nodes raises no notification; a rebuilt tree has to be a new List
                // instance for the change to be announced.
                if (value != _rootItems)
                {
                    _rootItems = value;
                    // The string must match the property name exactly, because a renamed property
                    // with a stale string would leave bound views unaware of the change.
                    NotifyPropertyChanged("RootNodes");
                }
            }
        }

        #region SmallIcons

        // Image list of icons that can be used in the grid.
        private ImageList _icons = new ImageList();

        /// <summary>
        /// List of icons.
        /// </summary>
        public ImageList SmallIcons
        {
            get
            {
                return this._icons;
            }

            set
            {
                // Also a reference comparison, so swapping in a different ImageList that holds
                // identical images still notifies.
                if (value != this._icons)
                {
                    this._icons = value;
                    NotifyPropertyChanged("SmallIcons");
                }
            }
        }

        #endregion SmallIcons

        #region ListMessage

        /// <summary>
        /// Message when a list is empty.
        /// </summary>
        public string EmptyListMessage
        {
            get
            {
                // Returns null until a message has been set, since the constructor assigns none.
                return this._listMessage;
            }

            set
            {
                // String inequality compares contents, so setting the same text twice notifies
                // only the first time.
                if (value != this._listMessage)
                {
                    this._listMessage = value;
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }

        #endregion ListMessage

        #region TradeOption

        /// <summary>
        /// Pivot page - Options on Trade.
        /// </summary>
        public KeyValuePair<string, TradeEnum>[] TradeOptions { get; } =
        {
            new KeyValuePair<string, TradeEnum>("Buy", TradeEnum.Buy),
            new KeyValuePair<string, TradeEnum>("Sell", TradeEnum.Sell)
        };

        #endregion TradeOption

        #region TradeOption property

        /// <summary>
        /// Buy or Sell.
        /// </summary>
        public TradeEnum TradeOption
        {
            get
            {
                return _tradeOption;
            }

            set
            {
                // Enum values compare by value, so choosing Buy while Buy is already stored raises
                // nothing.
                if (value != _tradeOption)
                {
                    _tradeOption = value;
                    NotifyPropertyChanged("TradeOption");
                }
            }
        }

        #endregion TradeOption property

        #region SubjectOption

        /// <summary>
        /// Pivot page - Options on Subject.
        /// </summary>
        public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } =
        {
            new KeyValuePair<string, SubjectEnum>("Personal", SubjectEnum.Personal),
            new KeyValuePair<string, SubjectEnum>("Corporation", SubjectEnum.Corporation)
        };

        #endregion SubjectOption

        #region Subject property

        /// <summary>
        /// Corporation is the starting subject until Personal is picked from SubjectOptions.
        /// </summary>
        private SubjectEnum _subject = SubjectEnum.Corporation;

        /// <summary>
        /// Corporation or Personal Financial Calculations.
        /// </summary>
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

        #endregion Subject property

        #region TimelineOption

        /// <summary>
        /// Pivot page - Options on Timeline.
        /// </summary>
        public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } =
        {
            new KeyValuePair<string, TimelineEnum>("24 hours", TimelineEnum.Past24Hours),
            new KeyValuePair<string, TimelineEnum>("7 days", TimelineEnum.Past7Days),
            new KeyValuePair<string, TimelineEnum>("30 days", TimelineEnum.Past30Days),
            new KeyValuePair<string, TimelineEnum>("90 days", TimelineEnum.Past90Days),
            new KeyValuePair<string, TimelineEnum>("120 days", TimelineEnum.Past120Days),
            new KeyValuePair<string, TimelineEnum>("150 days", TimelineEnum.Past150Days),
            new KeyValuePair<string, TimelineEnum>("180 days", TimelineEnum.Past180Days),
            new KeyValuePair<string, TimelineEnum>("Current Month", TimelineEnum.CurrentMonth),
            new KeyValuePair<string, TimelineEnum>("Previous Month", TimelineEnum.PreviousMonth),
            new KeyValuePair<string, TimelineEnum>("Two Months Ago", TimelineEnum.TwoMonthsAgo),
            new KeyValuePair<string, TimelineEnum>("Three Months Ago", TimelineEnum.ThreeMonthsAgo),
            new KeyValuePair<string, TimelineEnum>("Four Months Ago", TimelineEnum.FourMonthsAgo),
            new KeyValuePair<string, TimelineEnum>("Five Months Ago", TimelineEnum.FiveMonthsAgo),
            new KeyValuePair<string, TimelineEnum>("Six Months Ago", TimelineEnum.SixMonthsAgo)
        };

        #endregion TimelineOption

        #region Timeline property

        /// <summary>
        /// Past30Days is the starting period; it matches the third entry of TimeOptions, labeled
        /// "30 days".
        /// </summary>
        private TimelineEnum _time = TimelineEnum.Past30Days;

        /// <summary>
        /// The period scope.
        /// </summary>
        public TimelineEnum Timeline
        {
            get
            {
                return _time;
            }

            set
            {
                if (value != _time)
                {
                    _time = value;
                    NotifyPropertyChanged("Timeline");
                }
            }
        }

        #endregion Timeline property

        #region PrimaryOptions

        /// <summary>
        /// Pivot page - Options for Primary.
        /// </summary>
        public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } =
        {
            new KeyValuePair<string, PrimaryEnum>("Location", PrimaryEnum.Location),
            new KeyValuePair<string, PrimaryEnum>("Client", PrimaryEnum.Client),
            new KeyValuePair<string, PrimaryEnum>("Item Type", PrimaryEnum.ItemType)
        };

        #endregion PrimaryOptions

        #region Primary property

        /// <summary>
        /// Location is the starting top-level grouping, matching the first PrimaryOptions entry.
        /// </summary>
        private PrimaryEnum _primary = PrimaryEnum.Location;

        /// <summary>
        /// The primary grouping; parent node.
        /// </summary>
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

        #endregion Primary property

        #region SecondaryOptions

        /// <summary>
        /// Pivot page - Options for Alternate.
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } =
        {
            new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
            new KeyValuePair<string, AlternateEnum>("Client", AlternateEnum.Client),
            new KeyValuePair<string, AlternateEnum>("Contract", AlternateEnum.Contract),
            new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType)
        };

        #endregion SecondaryOptions

        #region AlternateSecondary property

        /// <summary>
        /// The one of two alternate selections; grand child node.
        /// </summary>
        public AlternateEnum Secondary
        {
            get
            {
                return _secondary;
            }

            set
            {
                // Secondary and Tertiary draw from identical option lists that both include
                // AlternateEnum.None, and each setter compares only against its own field.
                if (value != _secondary)
                {
                    _secondary = value;
                    // The name passed here is "Secondary", matching this property, although the
                    // array that supplies its choices is AlternateOptions.
                    NotifyPropertyChanged("Secondary");
                }
            }
        }

        #endregion AlternateSecondary property

        #region TertiaryOptions

        /// <summary>
        /// Pivot page - Options for Alternate.
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } =
        {
            new KeyValuePair<string, AlternateEnum>("None", AlternateEnum.None),
            new KeyValuePair<string, AlternateEnum>("Client", AlternateEnum.Client),
            new KeyValuePair<string, AlternateEnum>("Contract", AlternateEnum.Contract),
            new KeyValuePair<string, AlternateEnum>("Item Type", AlternateEnum.ItemType)
        };

        #endregion TertiaryOptions

        #region AlternateTertiary property

        /// <summary>
        /// The second of two alernate selections; leaf node.
        /// </summary>
        public AlternateEnum Tertiary
        {
            get
            {
                return _tertiary;
            }

            set
            {
                if (value != _tertiary)
                {
                    // The field is stored before notifying, so a handler that reads Tertiary in
                    // response sees the new value.
                    _tertiary = value;
                    NotifyPropertyChanged("Tertiary");
                }
            }
        }

        #endregion AlternateTertiary property
    }
}
