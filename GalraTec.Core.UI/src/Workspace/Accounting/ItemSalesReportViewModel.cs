/*
 * Holds the item sales report's screen state. This covers the user's choices (trade, subject,
 * timeline and the primary, secondary and tertiary groupings), the label-and-value option lists
 * offered for them, and the RootNodes and EmptyListMessage outputs the presenter writes. Every
 * setter stores the value and raises NotifyPropertyChanged only when it differs from the current
 * one, comparing by reference for RootNodes and SmallIcons and by value for the rest.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    internal class ItemSalesReportViewModel : ViewModelBase
    {
        #region State Fields

        /// <summary>
        /// Null means no report is shown; the presenter sets it to null when a build starts or the
        /// character changes.
        /// </summary>
        private List<ItemSalesTreeNode>? _rootItems;

        #endregion


        #region Properties

        /// <summary>
        /// Sized and set to 32-bit colour in the constructor.
        /// </summary>
        private ImageList _icons = new();

        #endregion


        #region Properties

        /// <summary>
        /// Compared by reference, so changing images inside the current list raises no
        /// notification; a different list does, but keeps its own size and depth.
        /// </summary>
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

        /// <summary>
        /// Text shown before the first build; BuildReport replaces it with progress text and then a
        /// final message.
        /// </summary>
        private string _listMessage = "Ready to build report...";

        /// <summary>
        /// Plain string comparison, so setting the same text again raises no notification.
        /// </summary>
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

        #endregion


        #region User Inputs

        /// <summary>
        /// Configures only the default ImageList; a list assigned later through SmallIcons is not
        /// adjusted.
        /// </summary>
        public ItemSalesReportViewModel()
        {
            _icons.ImageSize = new Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
        }

        #endregion


        #region User Inputs Implementation

        private TradeEnum _tradeOption = TradeEnum.Sell;

        /// <summary>
        /// Only Sell is offered, so TradeOption stays Sell unless it is set from code.
        /// </summary>
        public KeyValuePair<string, TradeEnum>[] TradeOptions { get; } = new KeyValuePair<string, TradeEnum>[]
        {
            new ("Sell", TradeEnum.Sell)
        };

        /// <summary>
        /// Defaults to the corporation, so BuildReport uses CurrentCorporationId unless Personal is
        /// chosen.
        /// </summary>
        private SubjectEnum _subject = SubjectEnum.Corporation;

        public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } = new KeyValuePair<string, SubjectEnum>[]
        {
            new ("Personal", SubjectEnum.Personal),
            new ("Corporation", SubjectEnum.Corporation),
        };

        /// <summary>
        /// Defaults to the 30-day rolling window.
        /// </summary>
        private TimelineEnum _time = TimelineEnum.Past30Days;

        public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } = new KeyValuePair<string, TimelineEnum>[]
        {
            new ("24 hours", TimelineEnum.Past24Hours),
            new ("7 days", TimelineEnum.Past7Days),
            new ("30 days", TimelineEnum.Past30Days),
            new ("90 days", TimelineEnum.Past90Days),
            new ("120 days", TimelineEnum.Past120Days),
            new ("Current Month", TimelineEnum.CurrentMonth),
            new ("Previous Month", TimelineEnum.PreviousMonth),
            new ("Two Months Ago", TimelineEnum.TwoMonthsAgo),
            new ("Three Months Ago", TimelineEnum.ThreeMonthsAgo),
            new ("Four Months Ago", TimelineEnum.FourMonthsAgo),
        };

        private PrimaryEnum _primary = PrimaryEnum.ItemType;

        public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } = new KeyValuePair<string, PrimaryEnum>[]
        {
            new ("Item Type", PrimaryEnum.ItemType),
        };

        /// <summary>
        /// Secondary and Tertiary start at the default value of AlternateEnum, whichever member
        /// that is.
        /// </summary>
        private AlternateEnum _secondary;

        public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
        {
            new ("None", AlternateEnum.None),
            new ("Trader", AlternateEnum.Trader),
            new ("Item Type", AlternateEnum.ItemType),
        };

        private AlternateEnum _tertiary;

        public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } = new KeyValuePair<string, AlternateEnum>[]
        {
            new ("None", AlternateEnum.None),
            new ("Trader", AlternateEnum.Trader),
            new ("Item Type", AlternateEnum.ItemType),
        };

        #endregion


        /// <summary>
        /// Compared by reference, so adding to or clearing the existing list raises nothing, and a
        /// new list must be assigned, as BuildReport does. The notification name is a literal and
        /// must follow any rename.
        /// </summary>
        public List<ItemSalesTreeNode>? RootNodes
        {
            get => _rootItems;
            set
            {
                if (!ReferenceEquals(value, _rootItems))
                {
                    _rootItems = value;
                    NotifyPropertyChanged("RootNodes");
                }
            }
        }


        /// <summary>
        /// The enum setters below work the same way; re-selecting the current value raises no
        /// notification.
        /// </summary>
        public TradeEnum TradeOption
        {
            get => _tradeOption;
            set
            {
                if (value != _tradeOption)
                {
                    _tradeOption = value;
                    NotifyPropertyChanged(nameof(TradeOption));
                }
            }
        }

        public SubjectEnum Subject
        {
            get => _subject;
            set
            {
                if (value != _subject)
                {
                    _subject = value;
                    NotifyPropertyChanged(nameof(Subject));
                }
            }
        }

        public TimelineEnum Timeline
        {
            get => _time;
            set
            {
                if (value != _time)
                {
                    _time = value;
                    NotifyPropertyChanged(nameof(Timeline));
                }
            }
        }

        public PrimaryEnum Primary
        {
            get => _primary;
            set
            {
                if (value != _primary)
                {
                    _primary = value;
                    NotifyPropertyChanged(nameof(Primary));
                }
            }
        }

        public AlternateEnum Secondary
        {
            get => _secondary;
            set
            {
                if (value != _secondary)
                {
                    _secondary = value;
                    NotifyPropertyChanged(nameof(Secondary));
                }
            }
        }

        public AlternateEnum Tertiary
        {
            get => _tertiary;
            set
            {
                if (value != _tertiary)
                {
                    _tertiary = value;
                    NotifyPropertyChanged(nameof(Tertiary));
                }
            }
        }
    }
}
