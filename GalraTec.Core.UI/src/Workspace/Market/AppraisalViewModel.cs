/*
 * Holds the appraisal workspace's bindable state: the option lists offered as choices, the current
 * selections, the pasted text, the status message and the built tree. Each settable property
 * stores into its backing field and raises NotifyPropertyChanged only when the new value differs,
 * so repeated assignments are silent. The hub list is fixed when the view model is built, from the
 * application's edition: MultiCharacter gets Best plus five hubs, and other editions get only
 * Jita. AppraisalPresenter reads TradeHub, PriceSource and PastedItems, and writes RootNodes and
 * EmptyListMessage.
 */
using System.Windows.Forms;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.Market
{
    /// <summary>
    /// The primary constructor takes no parameters; all state comes from field and property
    /// initializers.
    /// </summary>
    internal class AppraisalViewModel() : ViewModelBase
    {
        private List<AppraisalTreeNode>? _rootItems;
        /// <summary>
        /// Image list of 40 by 40 pixel images at 32-bit color depth; it is replaced only through
        /// SmallIcons.
        /// </summary>
        private ImageList _icons = new() { ImageSize = new System.Drawing.Size(40, 40), ColorDepth = ColorDepth.Depth32Bit };
        private string? _listMessage;
        private string? _pastedItems;
        /// <summary>
        /// Has no initializer, so it starts at PriceEnum's default value.
        /// </summary>
        private PriceEnum _priceOption;
        /// <summary>
        /// Defaults are the Jita hub, the one hub offered in every edition, a 30-day timeline,
        /// location as primary sort, and no secondary or tertiary sort.
        /// </summary>
        private TradeHubEnum _subject = TradeHubEnum.Jita;
        private TimelineEnum _time = TimelineEnum.Past30Days;
        private PrimaryEnum _primary = PrimaryEnum.Location;
        private AlternateEnum _secondary = AlternateEnum.None;
        private AlternateEnum _tertiary = AlternateEnum.None;

        /// <summary>
        /// gets the sources of price information
        /// </summary>
        public KeyValuePair<string, PriceEnum>[] PriceSources { get; } = [
            new ("Cached (fast)", PriceEnum.Cached),
            new ("Fresh (slower)", PriceEnum.Fresh)
        ];

        /// <summary>
        /// gets the collection of trade hub / ranges
        /// </summary>
        public KeyValuePair<string, TradeHubEnum>[] HubOptions { get; } = AppState.Get.IsEdition(GalraTecEditions.MultiCharacter)
            ?
            [
                new ("Best Hub", TradeHubEnum.Best),
                new ("Jita", TradeHubEnum.Jita),
                new ("Amarr", TradeHubEnum.Amarr),
                new ("Hek", TradeHubEnum.Hek),
                new ("Rens", TradeHubEnum.Rens),
                new ("Dodixie", TradeHubEnum.Dodixie)
            ]
            : [new KeyValuePair<string, TradeHubEnum>("Jita", TradeHubEnum.Jita)];

        /// <summary>
        /// gets the collection of time previous timelines
        /// </summary>
        public KeyValuePair<string, TimelineEnum>[] TimeOptions { get; } = [
            new ("24 hours", TimelineEnum.Past24Hours),
            new ("7 days", TimelineEnum.Past7Days),
            new ("30 days", TimelineEnum.Past30Days),
            new ("90 days", TimelineEnum.Past90Days),
            new ("120 days", TimelineEnum.Past120Days),
            new ("150 days", TimelineEnum.Past150Days),
            new ("180 days", TimelineEnum.Past180Days),
            new ("Current Month", TimelineEnum.CurrentMonth),
            new ("Previous Month", TimelineEnum.PreviousMonth),
            new ("Two Months Ago", TimelineEnum.TwoMonthsAgo),
            new ("Three Months Ago", TimelineEnum.ThreeMonthsAgo)
        ];

        /// <summary>
        /// gets the collection of sorting options for primary sorting
        /// </summary>
        public KeyValuePair<string, PrimaryEnum>[] PrimaryOptions { get; } =
        [
            new("Location", PrimaryEnum.Location),
            new("Client", PrimaryEnum.Client),
            new("Item Type", PrimaryEnum.ItemType)
        ];

        /// <summary>
        /// gets the collection of sorting options for secondary sorting
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] AlternateOptions { get; } =
        [
            new("None", AlternateEnum.None),
            new("Client", AlternateEnum.Client),
            new("Contract", AlternateEnum.Contract),
            new("Item Type", AlternateEnum.ItemType)
        ];

        /// <summary>
        /// gets the collection of sorting options for tertiary sorting
        /// </summary>
        public KeyValuePair<string, AlternateEnum>[] TertiaryOptions { get; } =
        [
            new("None", AlternateEnum.None),
            new("Client", AlternateEnum.Client),
            new("Contract", AlternateEnum.Contract),
            new("Item Type", AlternateEnum.ItemType)
        ];

        /// <summary>
        /// Gets or sets the collection of tree nodes
        /// </summary>
        public List<AppraisalTreeNode>? RootNodes
        {
            get { return _rootItems; }
            set
            {
                // Compares by reference: changing the contents of the current list raises no
                // notification, so a new list must be assigned to refresh bindings, and null
                // replacing null is also silent.
                if (value != _rootItems)
                {
                    _rootItems = value;
                    NotifyPropertyChanged(nameof(RootNodes));
                }
            }
        }

        /// <summary>
        /// Gets or sets the small icons collection
        /// </summary>
        public ImageList SmallIcons
        {
            get { return _icons; }
            set
            {
                // The same change check applies to the image list, again by reference.
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged(nameof(SmallIcons));
                }
            }
        }

        /// <summary>
        /// Status text the presenter writes at each stage of a build (building, nothing to
        /// appraise, aborted, error, idle prompt).
        /// </summary>
        public string? EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                // String inequality compares content, so setting the same text again raises no
                // notification.
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged(nameof(EmptyListMessage));
                }
            }
        }

        /// <summary>
        /// Raw text that the presenter splits into lines and tab-separated columns; null is
        /// reported as nothing to appraise.
        /// </summary>
        public string? PastedItems
        {
            get => _pastedItems; 
            set
            {
                if (value != _pastedItems)
                {
                    _pastedItems = value;
                    NotifyPropertyChanged(nameof(PastedItems));
                }
            }
        }

        /// <summary>
        /// BuildReport reads this for each item: Fresh makes it refresh market orders before
        /// reading prices, and any other value uses stored prices.
        /// </summary>
        public PriceEnum PriceSource
        {
            get => _priceOption;
            set
            {
                if (value != _priceOption)
                {
                    _priceOption = value;
                    NotifyPropertyChanged(nameof(PriceSource));
                }
            }
        }

        /// <summary>
        /// Best makes BuildReport price buys at Jita and sells at the highest-paying hub. Outside
        /// the MultiCharacter edition HubOptions offers only Jita, though this setter itself
        /// accepts any value.
        /// </summary>
        public TradeHubEnum TradeHub
        {
            get => _subject;
            set
            {
                if (value != _subject)
                {
                    _subject = value;
                    NotifyPropertyChanged(nameof(TradeHub));
                }
            }
        }

        /// <summary>
        /// Timeline, Primary, Secondary and Tertiary follow the same notify-on-change pattern;
        /// their offered values are listed in TimeOptions, PrimaryOptions, AlternateOptions and
        /// TertiaryOptions.
        /// </summary>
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

        /// <summary>
        /// Secondary and Tertiary share AlternateEnum and the same four choices, and nothing here
        /// stops both from holding the same value.
        /// </summary>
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
