/*
 * Holds the pivot report's inputs and outputs. These are option arrays that pair a display label
 * with each enum value, the selected trade, subject, timeline and grouping levels, the root rows,
 * and the message shown while the list is empty. Each setter stores the value and raises a change
 * notification only when it differs from the current one. The presenter reads the selections and
 * writes RootNodes and EmptyListMessage.
 */
using GalraTec.Core.UI.Workspace.Assets;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    class TransactionsPivotViewModel : ViewModelBase
    {
        public TransactionsPivotViewModel()
        {
            // Icons are rendered at 40 by 40 pixels with 32-bit colour, which keeps alpha
            // transparency.
            _icons.ImageSize = new System.Drawing.Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
        }

        List<TransactionsTreeNode> _rootItems;

        public List<TransactionsTreeNode> RootNodes
        {
            get => _rootItems;
            // The comparison is by reference, so assigning a new list with the same rows still
            // notifies, while assigning the same list again does not.
            set { if (value != _rootItems) { _rootItems = value; NotifyPropertyChanged(nameof(RootNodes)); } }
        }

        private ImageList _icons = new();

        public ImageList SmallIcons
        {
            get => _icons;
            set { if (value != _icons) { _icons = value; NotifyPropertyChanged(nameof(SmallIcons)); } }
        }

        /// <summary>
        /// This starting text shows until the presenter replaces it with its building and no-data
        /// messages.
        /// </summary>
        string _listMessage = "Ready to build report...";

        public string EmptyListMessage
        {
            get => _listMessage;
            set { if (value != _listMessage) { _listMessage = value; NotifyPropertyChanged(nameof(EmptyListMessage)); } }
        }

        public KeyValuePair<string, TradeEnum>[] TradeOptions { get; } =
        [
            new ("Buy", TradeEnum.Buy),
            new ("Sell", TradeEnum.Sell)
        ];

        /// <summary>
        /// Sell by default; the presenter treats only Buy as the trading flag.
        /// </summary>
        private TradeEnum _tradeOption = TradeEnum.Sell;
        public TradeEnum TradeOption
        {
            get => _tradeOption;
            set { if (value != _tradeOption) { _tradeOption = value; NotifyPropertyChanged(nameof(TradeOption)); } }
        }

        public KeyValuePair<string, SubjectEnum>[] SubjectOptions { get; } =
        [
            new ("Personal", SubjectEnum.Personal),
            new ("Corporation", SubjectEnum.Corporation)
        ];

        /// <summary>
        /// Corporation by default, so reports use the corporation id unless Personal is chosen.
        /// </summary>
        private SubjectEnum _subject = SubjectEnum.Corporation;
        public SubjectEnum Subject
        {
            get => _subject;
            set { if (value != _subject) { _subject = value; NotifyPropertyChanged(nameof(Subject)); } }
        }

        public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } =
        [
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
            new ("Five Months Ago", TimelineEnum.FiveMonthsAgo),
            new ("Six Months Ago", TimelineEnum.SixMonthsAgo)
        ];

        /// <summary>
        /// The default window is computed by the presenter as now minus 30 days.
        /// </summary>
        private TimelineEnum _time = TimelineEnum.Past30Days;
        public TimelineEnum Timeline
        {
            get => _time;
            set { if (value != _time) { _time = value; NotifyPropertyChanged(nameof(Timeline)); } }
        }

        public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } =
        [
            new ("Location", PrimaryEnum.Location),
            new ("Trader", PrimaryEnum.Trader),
            new ("Item Type", PrimaryEnum.ItemType)
        ];

        /// <summary>
        /// Location by default, which is the level the presenter's pivot queries group by first.
        /// </summary>
        private PrimaryEnum _primary = PrimaryEnum.Location;
        public PrimaryEnum Primary
        {
            get => _primary;
            set { if (value != _primary) { _primary = value; NotifyPropertyChanged(nameof(Primary)); } }
        }

        public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } =
        [
            new ("None", AlternateEnum.None),
            new ("Trader", AlternateEnum.Trader),
            new ("Item Type", AlternateEnum.ItemType)
        ];

        /// <summary>
        /// Holds the same three entries as AlternateOptions, in a separate array for the third
        /// level.
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } =
        [
            new ("None", AlternateEnum.None),
            new ("Trader", AlternateEnum.Trader),
            new ("Item Type", AlternateEnum.ItemType)
        ];

        /// <summary>
        /// Secondary and Tertiary start at the enum's default value; in the presenter, any value
        /// other than None makes the level above a branch, and only Trader, then ItemType, add
        /// rows.
        /// </summary>
        private AlternateEnum _secondary;
        public AlternateEnum Secondary
        {
            get => _secondary;
            set { if (value != _secondary) { _secondary = value; NotifyPropertyChanged(nameof(Secondary)); } }
        }

        private AlternateEnum _tertiary;
        public AlternateEnum Tertiary
        {
            get => _tertiary;
            set { if (value != _tertiary) { _tertiary = value; NotifyPropertyChanged(nameof(Tertiary)); } }
        }
    }
}
