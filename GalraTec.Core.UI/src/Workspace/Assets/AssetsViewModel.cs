/*
 * Holds the bound state of one assets pane: the asset tree roots and their icon list, location and
 * item totals, the trade and warehouse figures for a selected asset, and the option lists behind
 * its selectors. Public setters are for values the view edits, while internal setters leave ESI
 * timestamps, trade figures and warehouse roots to other code in the same assembly. Three values
 * are kept in the "assets" pane settings of ConfigManager: the details panel height, the undercut
 * scope and the undercut amount. Each is read once when the view model is built and written back
 * whenever its property changes. ItemRefreshed is the one method, and it forwards a single changed
 * node to ItemUpdated subscribers.
 */
using EsiSharp;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Workspace.Trader;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Assets
{
    /// <summary>
    /// Bound state for one assets pane. Every setter raises NotifyPropertyChanged only when the
    /// value changes. List and image properties compare by reference, so editing the current list
    /// in place raises nothing; assign a new instance to refresh bindings.
    /// </summary>
    internal class AssetsViewModel : ViewModelBase
    {
        /// <summary>
        /// Each pair puts the display text first and the FactionEnum value second. The property has
        /// no setter, so the same array lives as long as the view model, and editing its elements
        /// raises no notification.
        /// </summary>
        public KeyValuePair<string, FactionEnum>[] FactionList { get; } = new KeyValuePair<string, FactionEnum>[]
        {
            new KeyValuePair<string, FactionEnum>("All", FactionEnum.All),
            new KeyValuePair<string, FactionEnum>("Gallennte", FactionEnum.Gallente),
            new KeyValuePair<string, FactionEnum>("Caldari", FactionEnum.Caldari),
            new KeyValuePair<string, FactionEnum>("Minmatar", FactionEnum.Minmatar),
            new KeyValuePair<string, FactionEnum>("Amarr", FactionEnum.Amarr)
        };
        /// <summary>
        /// -1 hides the sell column and 0 means all locations. _sellLocation starts at -1 to match
        /// the first entry.
        /// </summary>
        private KeyValuePair<long, string>[] _sellLocationList = new KeyValuePair<long, string>[]
        {
            new KeyValuePair<long, string>(-1, "None (hide column)"),
            new KeyValuePair<long, string>(0, "All locations")
        };
        /// <summary>
        /// Replacing SellLocationList never touches this value, so a location that is missing from
        /// the new list stays selected until SellLocation is set again.
        /// </summary>
        private long _sellLocation = -1;
        /// <summary>
        /// Field initializers have already run by the time this body starts, so _icons,
        /// _sellUndercutScope and _sellUndercutAmount are set before the saved height is read.
        /// </summary>
        public AssetsViewModel()
        {
            // Every image added to SmallIcons is shown at this size and depth.
            _icons.ImageSize = new Size(40, 40);
            // A 32-bit ImageList keeps the alpha channel, so icon transparency survives when
            // images are added.
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            // The saved height goes straight into the field, so construction neither notifies nor
            // writes it back. It is 0 when nothing is saved.
            var settings = ConfigManager.GetPaneSettings("assets").Settings;
            _detailsPanelHeight = settings["detailsPanelHeight"].GetValueOrDefault(0);
        }
        public KeyValuePair<long, string>[] SellLocationList
        {
            get
            {
                return _sellLocationList;
            }
            set
            {
                if (value != _sellLocationList)
                {
                    // Only the list changes here, and SellLocation keeps whatever id it held
                    // before.
                    _sellLocationList = value;
                    this.NotifyPropertyChanged(nameof(SellLocationList));
                }
            }
        }
        public long SellLocation
        {
            get
            {
                return _sellLocation;
            }
            set
            {
                // Apart from -1 and 0, the values only mean something through the entries
                // SellLocationList holds at the time, and this setter accepts any long.
                if (value != _sellLocation)
                {
                    _sellLocation = value;
                    this.NotifyPropertyChanged(nameof(SellLocation));
                }
            }
        }
        private FactionEnum _selectedFaction = FactionEnum.All;
        /// <summary>
        /// An enum compares by value, so choosing the faction that is already selected raises
        /// nothing.
        /// </summary>
        public FactionEnum SelectedFaction
        {
            get
            {
                return _selectedFaction;
            }
            set
            {
                if (value != _selectedFaction)
                {
                    _selectedFaction = value;
                    this.NotifyPropertyChanged(nameof(SelectedFaction));
                }
            }
        }

        /// <summary>
        /// This is a public field, so assigning it directly skips the RootNodes notification.
        /// </summary>
        public List<AssetTreeNode>? _rootItems = null;
        /// <summary>
        /// Only swapping the whole list notifies. Changing fields on an AssetTreeNode raises
        /// nothing here, and ItemRefreshed is the route for announcing one changed node.
        /// </summary>
        public List<AssetTreeNode>? RootNodes
        {
            get
            {
                return _rootItems;
            }
            set
            {
                if (value != _rootItems)
                {
                    _rootItems = value;
                    this.NotifyPropertyChanged(nameof(RootNodes));
                }
            }
        }

        private ImageList _icons = new ImageList();
        /// <summary>
        /// The 40 by 40 size and 32-bit depth are set in the constructor only on the first list. An
        /// ImageList assigned here keeps its own settings.
        /// </summary>
        public ImageList SmallIcons
        {
            get
            {
                return _icons;
            }
            set
            {
                if (value != _icons)
                {
                    _icons = value;
                    this.NotifyPropertyChanged(nameof(SmallIcons));
                }
            }
        }
        private string? _listMessage = null;
        /// <summary>
        /// For strings, != compares contents, so assigning an equal message that is a different
        /// instance raises nothing.
        /// </summary>
        public string? EmptyListMessage
        {
            get
            {
                return _listMessage;
            }
            set
            {
                if (value != _listMessage)
                {
                    _listMessage = value;
                    this.NotifyPropertyChanged(nameof(EmptyListMessage));
                }
            }
        }
        private int _locationCount;
        /// <summary>
        /// This has no initializer, so it starts at 0 like the other counters.
        /// </summary>
        public int LocationCount
        {
            get
            {
                return _locationCount;
            }
            set
            {
                if (value != _locationCount)
                {
                    _locationCount = value;
                    this.NotifyPropertyChanged(nameof(LocationCount));
                }
            }
        }
        private int _hangarItems = 0;
        public int ItemsInHangars
        {
            get
            {
                return _hangarItems;
            }
            set
            {
                if (value != _hangarItems)
                {
                    _hangarItems = value;
                    this.NotifyPropertyChanged(nameof(ItemsInHangars));
                }
            }
        }
        private double _jitaSellValue = 0;
        public double JitaSellValue
        {
            get
            {
                return _jitaSellValue;
            }
            set
            {
                // Doubles are compared exactly, so any tiny change notifies. NaN is never equal to
                // itself, so assigning NaN notifies every time, even when the field already holds
                // NaN.
                if (value != _jitaSellValue)
                {
                    _jitaSellValue = value;
                    this.NotifyPropertyChanged(nameof(JitaSellValue));
                }
            }
        }
        /// <summary>
        /// The Low counters are a second set of totals, kept apart from LocationCount,
        /// ItemsInHangars and JitaSellValue. None of them is computed from another in this class,
        /// so code that fills them must set each one.
        /// </summary>
        private int _lowLocationCount = 0;
        public int LowLocationCount
        {
            get
            {
                return _lowLocationCount;
            }
            set
            {
                if (value != _lowLocationCount)
                {
                    _lowLocationCount = value;
                    this.NotifyPropertyChanged(nameof(LowLocationCount));
                }
            }
        }
        private int _lowHangarItems = 0;
        public int LowItemsInHangars
        {
            get
            {
                return _lowHangarItems;
            }
            set
            {
                if (value != _lowHangarItems)
                {
                    _lowHangarItems = value;
                    this.NotifyPropertyChanged(nameof(LowItemsInHangars));
                }
            }
        }
        private double _lowJitaSellValue = 0;
        public double LowJitaSellValue
        {
            get
            {
                return _lowJitaSellValue;
            }
            set
            {
                if (value != _lowJitaSellValue)
                {
                    _lowJitaSellValue = value;
                    this.NotifyPropertyChanged(nameof(LowJitaSellValue));
                }
            }
        }
        private DateTime? _esiLastUpdated = null;
        /// <summary>
        /// The ESI timestamps have internal setters, so code outside this assembly can only read
        /// them.
        /// </summary>
        public DateTime? EsiLastUpdated
        {
            get
            {
                return _esiLastUpdated;
            }
            // DateTime equality compares ticks and ignores Kind. A UTC value and a local value
            // with the same ticks therefore count as equal and raise nothing. Two nulls are equal,
            // and null against any value is a change.
            internal set
            {
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    this.NotifyPropertyChanged(nameof(EsiLastUpdated));
                }
            }
        }
        private DateTime? _esiExpires = null;
        /// <summary>
        /// This follows the same comparison rules as EsiLastUpdated, and this class never relates
        /// the two timestamps to each other.
        /// </summary>
        public DateTime? EsiExpires
        {
            get
            {
                return _esiExpires;
            }
            internal set
            {
                if (value != _esiExpires)
                {
                    _esiExpires = value;
                    this.NotifyPropertyChanged(nameof(EsiExpires));
                }
            }
        }
        private int _detailsPanelHeight;
        public int ItemDetailsPanelHeight
        {
            get => _detailsPanelHeight;
            // Handlers run before the new height is saved, so a handler that reads the setting
            // during the notification still sees the old value. No range check applies here, so
            // any int is stored: dragging from 0 to 250 notifies, saves 250, and the next view
            // model starts at 250.
            set
            {
                if (value != _detailsPanelHeight)
                {
                    _detailsPanelHeight = value;
                    this.NotifyPropertyChanged(nameof(ItemDetailsPanelHeight));
                    // Each change is written back under the same settings key the constructor
                    // reads.
                    ConfigManager.GetPaneSettings("assets").Settings["detailsPanelHeight"].Value = value;
                }
            }
        }
        /// <summary>
        /// This is the initial value of TradeOptionsMsg. It is internal so other code in the
        /// assembly can compare against it or restore it.
        /// </summary>
        internal const string TRADE_OPTIONS_DEFAULT_MESSAGE = "select an asset to view trade options";
        /// <summary>
        /// Until assembly code sets another message, the pane shows the default prompt.
        /// </summary>
        private string _sellOptionsMsg = TRADE_OPTIONS_DEFAULT_MESSAGE;
        public string TradeOptionsMsg
        {
            get => _sellOptionsMsg;
            // This compares string contents, so setting the default message again while it is
            // already shown raises nothing.
            internal set
            {
                if (value != _sellOptionsMsg)
                {
                    _sellOptionsMsg = value;
                    this.NotifyPropertyChanged(nameof(TradeOptionsMsg));
                }
            }
        }
        /// <summary>
        /// Keys are day counts, and 0 is the "none" choice.
        /// </summary>
        public List<OptionItem> StatisticsRangeOptions { get; } = new List<OptionItem>
        {
            new OptionItem() { Key = 0, Name = "none" },
            new OptionItem(){ Key = 30, Name = "30 days"},
            new OptionItem(){ Key = 90, Name  = "90 days"},
            new OptionItem(){ Key = 180, Name = "180 days"},
            new OptionItem(){ Key  = 360, Name = "360 days"}
        };
        /// <summary>
        /// StatisticsRange and StatisticsDays are separate values with separate defaults of 180 and
        /// 30 days. Neither setter updates the other.
        /// </summary>
        private MarketStatisticsRange _staticitsRange = MarketStatisticsRange.Days_180;
        /// <summary>
        /// The enum default here is Days_180, and it is not kept in step with
        /// StatisticsRangeOptions or StatisticsDays.
        /// </summary>
        public MarketStatisticsRange StatisticsRange
        {
            get => _staticitsRange;
            set
            {
                if (value != _staticitsRange)
                {
                    _staticitsRange = value;
                    // The change is raised with a literal that matches the property name, so
                    // renaming the property means changing this text too.
                    NotifyPropertyChanged("StatisticsRange");
                }
            }
        }
        /// <summary>
        /// This holds the StatisticsDays value, and its 30 matches the "30 days" key in
        /// StatisticsRangeOptions.
        /// </summary>
        private int _statDays = 30;
        private List<MarketOrdersModel>? _sellOptions = null;
        /// <summary>
        /// Both order lists are replaced as a whole. Adding orders to the current list raises
        /// nothing, so a new list has to be assigned for bindings to update.
        /// </summary>
        public List<MarketOrdersModel>? SellOptions
        {
            get
            {
                return _sellOptions;
            }
            internal set
            {
                if (value != _sellOptions)
                {
                    _sellOptions = value;
                    this.NotifyPropertyChanged(nameof(SellOptions));
                }
            }
        }
        private List<MarketOrdersModel>? _buyOptions = null;
        /// <summary>
        /// BuyOptions and SellOptions are independent, and setting one never clears or changes the
        /// other.
        /// </summary>
        public List<MarketOrdersModel>? BuyOptions
        {
            get
            {
                return _buyOptions;
            }
            internal set
            {
                if (value != _buyOptions)
                {
                    _buyOptions = value;
                    this.NotifyPropertyChanged(nameof(BuyOptions));
                }
            }
        }
        /// <summary>
        /// -1 is the "None" entry and the default of WarehouseScope. 0, 1 and 2 select all,
        /// personal or corporation stock.
        /// </summary>
        public List<OptionItem> WarehouseScopeOptions { get; } =
        [
            new OptionItem() { Key = -1, Name = "None" },
            new OptionItem() { Key = 0, Name = "All" },
            new OptionItem() { Key = 1, Name = "Personal" },
            new OptionItem() { Key = 2, Name = "Corporation" },
        ];
        /// <summary>
        /// WarehouseRange starts at 0, the "Anywhere" entry.
        /// </summary>
        public List<OptionItem> WarehouseRangeOptions { get; } =
        [
            new OptionItem() { Key = 0, Name = "Anywhere" },
            new OptionItem() { Key = 3, Name = "System" },
        ];
        private int _warehouseScope = -1;
        /// <summary>
        /// Any int is accepted, so values outside the -1 to 2 keys of WarehouseScopeOptions are
        /// stored without a check.
        /// </summary>
        public int WarehouseScope
        {
            get
            {
                return _warehouseScope;
            }
            set
            {
                if (value != _warehouseScope)
                {
                    _warehouseScope = value;
                    this.NotifyPropertyChanged(nameof(WarehouseScope));
                }
            }
        }
        private int _warehouseRange = 0;
        /// <summary>
        /// The range options only offer keys 0 and 3, but the setter does not stop other values.
        /// </summary>
        public int WarehouseRange
        {
            get
            {
                return _warehouseRange;
            }
            set
            {
                if (value != _warehouseRange)
                {
                    _warehouseRange = value;
                    this.NotifyPropertyChanged(nameof(WarehouseRange));
                }
            }
        }
        private List<WarehouseTreeNode>? _warehouseRoots = null;
        /// <summary>
        /// This is a separate tree from RootNodes, built from WarehouseTreeNode rather than
        /// AssetTreeNode, and neither setter touches the other.
        /// </summary>
        public List<WarehouseTreeNode>? WarehouseRoots
        {
            get
            {
                return _warehouseRoots;
            }
            internal set
            {
                if (value != _warehouseRoots)
                {
                    _warehouseRoots = value;
                    this.NotifyPropertyChanged(nameof(WarehouseRoots));
                }
            }
        }
        private System.Drawing.Image? _typeImage = null;
        /// <summary>
        /// The image is compared by reference, so drawing into the current image raises nothing and
        /// a new instance is needed to refresh.
        /// </summary>
        public Image? AssetTypeImage
        {
            get
            {
                return _typeImage;
            }
            internal set
            {
                if (value != _typeImage)
                {
                    _typeImage = value;
                    this.NotifyPropertyChanged(nameof(AssetTypeImage));
                }
            }
        }
        private string? _typeName = null;
        /// <summary>
        /// This type name belongs to the view model and is separate from each node's TypeName
        /// field, which it never reads.
        /// </summary>
        public string? TypeName
        {
            get
            {
                return _typeName;
            }
            internal set
            {
                if (value != _typeName)
                {
                    _typeName = value;
                    this.NotifyPropertyChanged(nameof(TypeName));
                }
            }
        }
        /// <summary>
        /// This is the first of the trade figures for the selected asset. Each one is set
        /// independently, and none is derived from another in this class.
        /// </summary>
        private long _buyVol30d = 0;
        public long BuyVolume30d
        {
            get
            {
                return _buyVol30d;
            }
            internal set
            {
                if (value != _buyVol30d)
                {
                    _buyVol30d = value;
                    this.NotifyPropertyChanged(nameof(BuyVolume30d));
                }
            }
        }
        private long _sellVol30d = 0;
        public long SellVolume30d
        {
            get
            {
                return _sellVol30d;
            }
            internal set
            {
                if (value != _sellVol30d)
                {
                    _sellVol30d = value;
                    this.NotifyPropertyChanged(nameof(SellVolume30d));
                }
            }
        }
        private double _buyPrice30d = 0;
        public double BuyPrice30d
        {
            get
            {
                return _buyPrice30d;
            }
            internal set
            {
                if (value != _buyPrice30d)
                {
                    _buyPrice30d = value;
                    this.NotifyPropertyChanged(nameof(BuyPrice30d));
                }
            }
        }
        private double _sellPrice30d = 0;
        public double SellPrice30d
        {
            get
            {
                return _sellPrice30d;
            }
            internal set
            {
                if (value != _sellPrice30d)
                {
                    _sellPrice30d = value;
                    this.NotifyPropertyChanged(nameof(SellPrice30d));
                }
            }
        }
        private double _unitProfit30d = 0;
        /// <summary>
        /// This class does not compute the profit from BuyPrice30d and SellPrice30d. Whatever value
        /// is assigned is shown.
        /// </summary>
        public double UnitProfit30d
        {
            get
            {
                return _unitProfit30d;
            }
            internal set
            {
                if (value != _unitProfit30d)
                {
                    _unitProfit30d = value;
                    this.NotifyPropertyChanged(nameof(UnitProfit30d));
                }
            }
        }
        private double _unitRoi30d = 0;
        /// <summary>
        /// Like the profit, this ROI is stored exactly as given. A 0 may mean either a zero return
        /// or that no figure has been set yet.
        /// </summary>
        public double UnitRoi30d
        {
            get
            {
                return _unitRoi30d;
            }
            internal set
            {
                if (value != _unitRoi30d)
                {
                    _unitRoi30d = value;
                    this.NotifyPropertyChanged(nameof(UnitRoi30d));
                }
            }
        }
        private long _currentStock = 0;
        /// <summary>
        /// Stock is held as a long, and the setter applies no lower bound.
        /// </summary>
        public long CurrentStock
        {
            get
            {
                return _currentStock;
            }
            internal set
            {
                if (value != _currentStock)
                {
                    _currentStock = value;
                    this.NotifyPropertyChanged(nameof(CurrentStock));
                }
            }
        }
        private long _stockChange30d = 0;
        /// <summary>
        /// A change can be negative, and it is stored as given with no link to CurrentStock.
        /// </summary>
        public long StockChange30d
        {
            get
            {
                return _stockChange30d;
            }
            internal set
            {
                if (value != _stockChange30d)
                {
                    _stockChange30d = value;
                    this.NotifyPropertyChanged(nameof(StockChange30d));
                }
            }
        }
        private bool _schools = false;
        /// <summary>
        /// ShowSchools and ShowStarterStations are separate public flags, and setting one leaves
        /// the other unchanged.
        /// </summary>
        public bool ShowSchools
        {
            get
            {
                return _schools;
            }
            set
            {
                if (value != _schools)
                {
                    _schools = value;
                    this.NotifyPropertyChanged(nameof(ShowSchools));
                }
            }
        }
        private bool _starter = false;
        public bool ShowStarterStations
        {
            get
            {
                return _starter;
            }
            set
            {
                if (value != _starter)
                {
                    _starter = value;
                    this.NotifyPropertyChanged(nameof(ShowStarterStations));
                }
            }
        }
        /// <summary>
        /// Any int is accepted, though the option keys are 0, 30, 90, 180 and 360. Choosing 90
        /// notifies StatisticsDays only, and StatisticsRange stays where it was.
        /// </summary>
        public int StatisticsDays
        {
            get
            {
                return _statDays;
            }
            set
            {
                if (value != _statDays)
                {
                    _statDays = value;
                    this.NotifyPropertyChanged(nameof(StatisticsDays));
                }
            }
        }
        private bool _forceEsi = false;
        /// <summary>
        /// Nothing in this class resets the flag after a sync, so it stays true until something
        /// sets it back to false.
        /// </summary>
        public bool ForceEsiSync
        {
            get
            {
                return _forceEsi;
            }
            set
            {
                if (value != _forceEsi)
                {
                    _forceEsi = value;
                    this.NotifyPropertyChanged(nameof(ForceEsiSync));
                }
            }
        }
        /// <summary>
        /// The keys are the values stored in SellUnderCutScopeSelection: -1 for station and 32767
        /// for region.
        /// </summary>
        public List<OptionItem> SellUnderCutScopeOptions { get; } = new List<OptionItem>
        {
            new OptionItem(){ Key = -1, Name = "Station" },
            new OptionItem(){ Key = 32767, Name = "Region" }
        };
        /// <summary>
        /// Field initializers run before the constructor body, so the saved scope is read at
        /// construction with no notification. It falls back to -1 (Station).
        /// </summary>
        private int _sellUndercutScope = ConfigManager.GetPaneSettings("assets").Settings["sellUnderCutScope"].GetValueOrDefault(-1);
        /// <summary>
        /// The setter does not check the value against SellUnderCutScopeOptions. Choosing Region
        /// stores 32767, both in the field and in the settings, and the next view model starts at
        /// Region.
        /// </summary>
        public int SellUnderCutScopeSelection
        {
            get
            {
                return _sellUndercutScope;
            }
            set
            {
                if (value != _sellUndercutScope)
                {
                    _sellUndercutScope = value;
                    this.NotifyPropertyChanged(nameof(SellUnderCutScopeSelection));
                    // Saved under the same key the initializer reads, so the choice is picked up
                    // by the next view model built.
                    ConfigManager.GetPaneSettings("assets").Settings["sellUnderCutScope"].Value = value;
                }
            }
        }
        /// <summary>
        /// The undercut is 0.01 when nothing is saved.
        /// </summary>
        private decimal _sellUndercutAmount = ConfigManager.GetPaneSettings("assets").Settings["sellUnderCutAmount"].GetValueOrDefault(0.01M);
        /// <summary>
        /// Decimal equality ignores scale, so assigning 0.010 while 0.01 is held counts as no
        /// change. Nothing is raised and nothing is saved.
        /// </summary>
        public decimal SellUndercutAmount
        {
            get
            {
                return _sellUndercutAmount;
            }
            set
            {
                if (value != _sellUndercutAmount)
                {
                    _sellUndercutAmount = value;
                    this.NotifyPropertyChanged(nameof(SellUndercutAmount));
                    // Stored through the Decimal accessor, while the int settings in this class
                    // are written through Value.
                    ConfigManager.GetPaneSettings("assets").Settings["sellUnderCutAmount"].Decimal = value;
                }
            }
        }
        /// <summary>
        /// Raised by ItemRefreshed with the node that changed. Nothing happens when no handler is
        /// attached.
        /// </summary>
        public event Action<AssetTreeNode>? ItemUpdated;
        /// <summary>
        /// Because this is internal, only code in this assembly can raise ItemUpdated. Handlers run
        /// synchronously on the calling thread, and a null node is passed to them unchecked.
        /// </summary>
        internal void ItemRefreshed(AssetTreeNode node)
        {
            ItemUpdated?.Invoke(node);
        }
    }
}
