/*
 * View model for a regional trading pane. It holds the filter thresholds, selections, status
 * messages and result lists that a view binds to. The constructor loads most filters from one
 * named settings group, each with a fallback default. Most setters ignore equal values, update the
 * field, write the value back to the same settings entry and raise a property change. Four setters
 * also raise internal events so another component can reload data. List properties compare by
 * reference, so only assigning a new list instance notifies; RefreshItem lets a single tree node
 * be redrawn without replacing the list.
 */
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Trader
{
    /// <summary>
    /// Every property that persists goes through ConfigManager.GetPaneSettings(PANE_SETTINGS), so
    /// the settings group is looked up again on each change rather than cached.
    /// </summary>
    internal class RegionTraderViewModel : ViewModelBase
    {
        /// <summary>
        /// Name of the settings group shared by every persisted property here; values saved under a
        /// different group name would not be read back by the constructor.
        /// </summary>
        internal const string PANE_SETTINGS = "regionalDayTrader";

        /// <summary>
        /// These four keys are internal so other classes in the assembly can address them. The
        /// constructor here does not load them; this class only writes them from the matching
        /// setters.
        /// </summary>
        internal const string SETTING_ASSETS_SCOPE = "assetsScope";

        internal const string SETTING_ACTIVE_ORDERS_GROUP = "activeOrdersGroup";

        internal const string SETTING_TARGET_MARKETPLACE = "targetMarketplace";

        internal const string SETTING_SOURCE_REGION = "sourceRegion";

        /// <summary>
        /// Each private key below is both read in the constructor and written by one property
        /// setter. The string is the stored name, so changing it leaves the previously saved value
        /// unread and the default takes over.
        /// </summary>
        private const string SETTING_ENABLE_SHIPPING_RATE = "enableShippingRate";

        private const string SETTING_SHIPPING_RATE = "shippingRate";

        private const string SETTING_SOURCE_SECURITY = "sourceSecurity";

        private const string SETTING_MIN_ITEM_PROFIT = "minItemProfit";

        private const string SETTING_MIN_ORDER_MARGIN = "minOrderMargin";

        private const string SETTING_MIN_DAILY_DEMAND = "minDailyDemand";

        private const string SETTING_STATISTICS_PERIOD = "statisticsPeriod";

        private const string SETTING_MIN_PERIOD_ROI = "minPeriodRoi";

        private const string SETTING_MIN_PROFIT_PER_M3 = "minProfitPerM3";

        private const string SETTING_USE_REGION_STATS_FOR_PRIVATE_MARKETS = "useRegionStatsForPrivateMarkets";

        private const string SETTING_ENABLE_MIN_ITEM_PROFIT = "enableMinItemProfit";

        private const string SETTING_ENABLE_MIN_ORDER_MARGIN = "enableMinOrderMargin";

        private const string SETTING_ENABLE_MIN_DAILY_DEMAND = "enableMinDailyDemand";

        private const string SETTING_ENABLE_MIN_PERIOD_ROI = "enableMinPeriodRoi";

        /// <summary>
        /// The stored name does not repeat the constant's wording; the string, not the constant
        /// name, decides which saved entry is used.
        /// </summary>
        private const string SETTING_ENABLE_MIN_PROFIT_PER_M3 = "enableProfitPerM3";

        private const string SETTING_PURCHASE_VOL = "purchaseVol";

        private const string SETTING_ONLY_SHOW_FAVORITES = "onlyFavorites";

        private const string SETTING_USE_BLACKLIST = "useBlacklist";

        private const string SETTING_USE_WHITELIST = "useWhitelist";

        private const string SETTING_LIMIT_SELL = "limitSellPrice";

        private const string SETTING_LIMIT_SELL_ADJUSTMENT = "limitSellPriceAdjustment";

        private const string SETTING_FLAG_EXTREME_PRICES = "flagExtremePrices";

        private const string SETTING_ONLY_PUBLISHED_ITEMS = "onlyPublishedItems";

        private const string SETTING_ENABLE_MAX_CAPITAL = "enableMaxCapital";

        private const string SETTING_MAX_CAPITAL = "maxCapital";

        private const string SETTING_ORDER_PANEL_STAT_RANGE = "orderPanelStatsRange";

        /// <summary>
        /// Backing fields. Most receive their real starting values in the constructor, so their
        /// initializers here only matter for the fields the constructor does not assign.
        /// </summary>
        private decimal _purchaseVol;

        private bool _onlyFavorites;

        private bool _useBlacklist;

        private bool _useWhitelist;

        /// <summary>
        /// Text shown for the in-transit list until some other code assigns InTransitListMessage.
        /// </summary>
        private string _inTransitlistMessage = "no items found";
        private string _inTransitPastedText;
        private List<InTransitItemModel> _inTransitItems;
        private bool _enableShippingRate;
        private decimal _shippingRate;

        private List<RegionTraderTreeNode> _opportunities;
        private string _listMessage;
        /// <summary>
        /// Created here and filled in the constructor. SmallIcons hands out this same instance, so
        /// the view draws from the images added there.
        /// </summary>
        private ImageList _icons = new ImageList();

        /// <summary>
        /// Backing field for TradeStatisticsRange, persisted as an int and cast back to the enum on
        /// load.
        /// </summary>
        private MarketStatisticsRange _staticitsRange;

        /// <summary>
        /// Initial prompts for the price and shopping panels; PriceOptionsMsg and ShoppingListsMsg
        /// replace them through their internal setters.
        /// </summary>
        private string _sellOptionsMsg = "select a product to view price options";
        private string _shoppingMsg = "select a product to view shopping list";

        private List<MarketOrdersModel> _sellOptions;
        private List<MarketOrdersModel> _buyOptions;
        private List<ScopeOption> _assetsScopeOptions;
        private int _assetsScope;

        private List<ScopeOption> _ordersGroupOptions;
        private int _ordersGroup;

        private List<ShoppingItem> _shoppingList;

        /// <summary>
        /// Starts with one placeholder entry whose id is 0, which matches the default 0 of
        /// _selectedMarketplace, so a bound list has a matching selection before real options
        /// arrive.
        /// </summary>
        private List<OptionItem<long>> _marketplaceOptions = new List<OptionItem<long>>() { new(0, "loading...") };
        private long _selectedMarketplace;
        private bool _enableMinProfitPerM3;
        private decimal _minProfitPerM3;
        /// <summary>
        /// Security options use ids 0, 1 and 2. _selectedSecurity holds one of these ids, and its
        /// saved default 0 selects "High Sec".
        /// </summary>
        private List<OptionItem> _securityOptions = [new(0, "High Sec"), new(1, "Low Sec"), new(2, "Null Sec")];
        private int _selectedSecurity;
        private decimal _minItemProfit;
        private decimal _minOrderMargin;
        /// <summary>
        /// The constructor overwrites this with the saved value or its own default, which is also
        /// 1.
        /// </summary>
        private decimal _minDailyDemand = 1;
        private decimal _priceHistoryDays;
        private decimal _minPeriodRoi;
        private bool _limitSell;
        private decimal _limitSellAdjustment;
        /// <summary>
        /// Not loaded by the constructor, so the source region starts at -1 until SelectedRegion is
        /// assigned. Assigning -1 at that point changes nothing and fires no event.
        /// </summary>
        private int _selectedRegionId = -1;
        private bool _flagExtremePrices;
        /// <summary>
        /// Starts as an empty list rather than null, so bindings can enumerate it before regions
        /// are loaded.
        /// </summary>
        private List<RegionModel> _regionList = [];
        private DateTime? _esiLastUpdated;
        private DateTime? _esiExpires;
        private bool _publishedOnly;
        private bool _enableMaxCapital;
        private decimal _maxCapital;
        private bool _useRegionStatsForPrivateMarkets;
        private bool _minItemProfitEnabled;
        private bool _minOrderMarginEnabled;
        private bool _minDailyDemandEnabled;
        private bool _minPeriodRoiEnabled;
        /// <summary>
        /// Placeholder captions used until TargetMarketName and SourceMarketName are assigned.
        /// </summary>
        private string _targetMarketName = "Target Market";
        private List<MarketOrdersModel> _targetOrders;
        private string _sourceMarketName = "Source Market";
        private List<MarketOrdersModel> _sourceOrders;

        /// <summary>
        /// Builds the icon list, installs placeholder scope options and restores saved filter
        /// values; it raises no notifications, so the view reads these as initial values.
        /// </summary>
        public RegionTraderViewModel()
        {
            // 40x40 images at 32-bit depth. Each image is added under a string key, so the view
            // can refer to a state such as "checked" or "favor" by name; they also take indices 0
            // to 5 in the order added.
            _icons.ImageSize = new Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            _icons.Images.Add("unchecked", Resources.Unchecked);
            _icons.Images.Add("checked", Resources.Checked);
            _icons.Images.Add("indeterminate", Resources.Indeterminate);
            _icons.Images.Add("nonfavor", Resources.FavoriteUnchecked);
            _icons.Images.Add("favor", Resources.FavoriteChecked);
            _icons.Images.Add("editor", Resources.pencil_38_32);

            // The settings group is fetched once here and every entry below is read from it with
            // GetValueOrDefault, so an entry that is missing yields the default passed in.
            var settings = ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings;
            // _assetsScope and _ordersGroup have not been assigned yet, so both are still 0. Each
            // placeholder option therefore carries id 0, matching the current selection until the
            // real option lists replace them.
            _assetsScopeOptions = [
                new ScopeOption(_assetsScope, "loading...", ScopeTypeEnum.Personal, false)
            ];
            _ordersGroupOptions = [
                new ScopeOption(_ordersGroup, "loading...", ScopeTypeEnum.Personal, false)
            ];

            // The type of each default decides the result type. false gives bool, 0 gives int, and
            // 0m, 14m or (decimal)1 give decimal to match the field being assigned.
            _enableShippingRate = settings[SETTING_ENABLE_SHIPPING_RATE].GetValueOrDefault(false);
            _shippingRate = settings[SETTING_SHIPPING_RATE].GetValueOrDefault(0m);
            _selectedSecurity = settings[SETTING_SOURCE_SECURITY].GetValueOrDefault(0);
            // Defaults when nothing is saved: 15,000,000 minimum item profit, 20 minimum order
            // margin, 1 minimum daily demand, 14 history days, 0 period ROI and 15,000 profit per
            // m3.
            _minItemProfit = settings[SETTING_MIN_ITEM_PROFIT].GetValueOrDefault(15000000m);
            _minOrderMargin = settings[SETTING_MIN_ORDER_MARGIN].GetValueOrDefault(20m);
            _minDailyDemand = settings[SETTING_MIN_DAILY_DEMAND].GetValueOrDefault((decimal)1);
            _priceHistoryDays = settings[SETTING_STATISTICS_PERIOD].GetValueOrDefault(14m);
            _minPeriodRoi = settings[SETTING_MIN_PERIOD_ROI].GetValueOrDefault(0m);
            _minProfitPerM3 = settings[SETTING_MIN_PROFIT_PER_M3].GetValueOrDefault(15000m);
            // Four of the five enable flags default to on. Only the profit-per-m3 filter starts
            // off.
            _useRegionStatsForPrivateMarkets = settings[SETTING_USE_REGION_STATS_FOR_PRIVATE_MARKETS].GetValueOrDefault(true);
            _minItemProfitEnabled = settings[SETTING_ENABLE_MIN_ITEM_PROFIT].GetValueOrDefault(true);
            _minOrderMarginEnabled = settings[SETTING_ENABLE_MIN_ORDER_MARGIN].GetValueOrDefault(true);
            _minDailyDemandEnabled = settings[SETTING_ENABLE_MIN_DAILY_DEMAND].GetValueOrDefault(true);
            _enableMinProfitPerM3 = settings[SETTING_ENABLE_MIN_PROFIT_PER_M3].GetValueOrDefault(false);
            _minPeriodRoiEnabled = settings[SETTING_ENABLE_MIN_PERIOD_ROI].GetValueOrDefault(true);
            // Purchase volume defaults to 1 and the sell-limit adjustment to 10. Limiting the sell
            // price starts off, while flagging extreme prices and published-only both start on.
            _purchaseVol = settings[SETTING_PURCHASE_VOL].GetValueOrDefault((decimal)1);
            _onlyFavorites = settings[SETTING_ONLY_SHOW_FAVORITES].GetValueOrDefault(false);
            _useBlacklist = settings[SETTING_USE_BLACKLIST].GetValueOrDefault(false);
            _useWhitelist = settings[SETTING_USE_WHITELIST].GetValueOrDefault(false);
            _limitSell = settings[SETTING_LIMIT_SELL].GetValueOrDefault(false);
            _limitSellAdjustment = settings[SETTING_LIMIT_SELL_ADJUSTMENT].GetValueOrDefault(10m);
            _flagExtremePrices = settings[SETTING_FLAG_EXTREME_PRICES].GetValueOrDefault(true);
            // Saved as a plain int with 180 as the fallback, then cast to the enum. A C# enum cast
            // accepts any int, so a stored number that matches no member still converts without
            // error.
            _staticitsRange = (MarketStatisticsRange)settings[SETTING_ORDER_PANEL_STAT_RANGE].GetValueOrDefault(180);
            _publishedOnly = settings[SETTING_ONLY_PUBLISHED_ITEMS].GetValueOrDefault(true);
            _enableMaxCapital = settings[SETTING_ENABLE_MAX_CAPITAL].GetValueOrDefault(false);
            // Max capital filter starts off, with 50,000,000 as the cap once enabled.
            _maxCapital = settings[SETTING_MAX_CAPITAL].GetValueOrDefault(50000000m);
        }

        /// <summary>
        /// Persisted properties share one setter shape. An equal value returns early, so a binding
        /// that writes back the same value neither rewrites settings nor raises another change.
        /// Here the setting is written before listeners are notified.
        /// </summary>
        public decimal PurchaseVolume
        {
            get
            {
                return _purchaseVol;
            }
            set
            {
                if (value != _purchaseVol)
                {
                    _purchaseVol = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_PURCHASE_VOL].Decimal = value;
                    NotifyPropertyChanged(nameof(PurchaseVolume));
                }
            }
        }

        /// <summary>
        /// Saved through the setting's Checked flag, which the constructor reads back as a bool.
        /// </summary>
        public bool OnlyShowFavorites
        {
            get
            {
                return _onlyFavorites;
            }
            set
            {
                if (value != _onlyFavorites)
                {
                    _onlyFavorites = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ONLY_SHOW_FAVORITES].Checked = value;
                    NotifyPropertyChanged(nameof(OnlyShowFavorites));
                }
            }
        }

        /// <summary>
        /// Like UseWhitelist below, this is an independent flag saved under its own key; this class
        /// does not stop both lists from being on at once.
        /// </summary>
        public bool UseBlacklist
        {
            get
            {
                return _useBlacklist;
            }
            set
            {
                if (value != _useBlacklist)
                {
                    _useBlacklist = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_BLACKLIST].Checked = value;
                    NotifyPropertyChanged(nameof(UseBlacklist));
                }
            }
        }

        public bool UseWhitelist
        {
            get
            {
                return _useWhitelist;
            }
            set
            {
                if (value != _useWhitelist)
                {
                    _useWhitelist = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_WHITELIST].Checked = value;
                    NotifyPropertyChanged(nameof(UseWhitelist));
                }
            }
        }

        /// <summary>
        /// Held only in memory: it is not written to settings and not restored by the constructor.
        /// </summary>
        public string InTransitPastedText
        {
            get
            {
                return _inTransitPastedText;
            }
            set
            {
                if (value != _inTransitPastedText)
                {
                    _inTransitPastedText = value;
                    NotifyPropertyChanged(nameof(InTransitPastedText));
                }
            }
        }

        /// <summary>
        /// Reference comparison: editing the current list in place raises no change. Only assigning
        /// a different list instance notifies.
        /// </summary>
        public List<InTransitItemModel> InTransitItems
        {
            get
            {
                return _inTransitItems;
            }
            set
            {
                if (!ReferenceEquals(value, _inTransitItems))
                {
                    _inTransitItems = value;
                    NotifyPropertyChanged(nameof(InTransitItems));
                }
            }
        }

        /// <summary>
        /// The getter and setter use _inTransitlistMessage, which starts as "no items found".
        /// </summary>
        public string InTransitListMessage
        {
            get
            {
                return _inTransitlistMessage;
            }
            set
            {
                if (value != _inTransitlistMessage)
                {
                    _inTransitlistMessage = value;
                    NotifyPropertyChanged(nameof(InTransitListMessage));
                }
            }
        }

        /// <summary>
        /// From here on some setters notify before writing the setting. The field is already
        /// updated when listeners run; the stored value follows right after.
        /// </summary>
        public bool EnableShippingRate
        {
            get
            {
                return _enableShippingRate;
            }
            set
            {
                if (value != _enableShippingRate)
                {
                    _enableShippingRate = value;
                    NotifyPropertyChanged(nameof(EnableShippingRate));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_SHIPPING_RATE].Checked = value;
                }
            }
        }

        /// <summary>
        /// Saved through the setting's Decimal member and restored with a 0 default.
        /// </summary>
        public decimal ShippingRate
        {
            get
            {
                return _shippingRate;
            }
            set
            {
                if (value != _shippingRate)
                {
                    _shippingRate = value;
                    NotifyPropertyChanged(nameof(ShippingRate));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_SHIPPING_RATE].Decimal = value;
                }
            }
        }

        /// <summary>
        /// Result tree for the view. Only assigning a new list notifies. To redraw one changed node
        /// without replacing the list, use RefreshItem.
        /// </summary>
        public List<RegionTraderTreeNode> Opportunities
        {
            get
            {
                return _opportunities;
            }
            set
            {
                if (!ReferenceEquals(value, _opportunities))
                {
                    _opportunities = value;
                    NotifyPropertyChanged(nameof(Opportunities));
                }
            }
        }

        /// <summary>
        /// Replacing the ImageList notifies the view to rebind. The constructor's images stay in
        /// the instance that was replaced.
        /// </summary>
        public ImageList SmallIcons
        {
            get
            {
                return _icons;
            }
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
        /// Starts null because the field has no initializer; the view gets text only after this is
        /// assigned.
        /// </summary>
        public string EmptyListMessage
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
                    NotifyPropertyChanged(nameof(EmptyListMessage));
                }
            }
        }

        /// <summary>
        /// Auto-property with an internal setter and no change notification, so a bound view does
        /// not learn of a newly assigned set.
        /// </summary>
        public IReadOnlySet<int> Favorites { get; internal set; }

        /// <summary>
        /// Backed by _sellOptionsMsg. The internal setter means only code in this assembly can
        /// change the prompt.
        /// </summary>
        public string PriceOptionsMsg
        {
            get
            {
                return _sellOptionsMsg;
            }
            internal set
            {
                if (value != _sellOptionsMsg)
                {
                    _sellOptionsMsg = value;
                    NotifyPropertyChanged(nameof(PriceOptionsMsg));
                }
            }
        }

        public string ShoppingListsMsg
        {
            get
            {
                return _shoppingMsg;
            }
            internal set
            {
                if (value != _shoppingMsg)
                {
                    _shoppingMsg = value;
                    NotifyPropertyChanged(nameof(ShoppingListsMsg));
                }
            }
        }

        /// <summary>
        /// Written with .Value as an int, which is the same form the constructor reads back and
        /// casts to the enum.
        /// </summary>
        public MarketStatisticsRange TradeStatisticsRange
        {
            get
            {
                return _staticitsRange;
            }
            set
            {
                if (value != _staticitsRange)
                {
                    _staticitsRange = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ORDER_PANEL_STAT_RANGE].Value = (int)value;
                    NotifyPropertyChanged(nameof(TradeStatisticsRange));
                }
            }
        }

        /// <summary>
        /// SellOptions and BuyOptions are internal-set lists that notify only when a new instance
        /// is assigned.
        /// </summary>
        public List<MarketOrdersModel> SellOptions
        {
            get
            {
                return _sellOptions;
            }
            internal set
            {
                if (!ReferenceEquals(value, _sellOptions))
                {
                    _sellOptions = value;
                    NotifyPropertyChanged(nameof(SellOptions));
                }
            }
        }

        public List<MarketOrdersModel> BuyOptions
        {
            get
            {
                return _buyOptions;
            }
            internal set
            {
                if (!ReferenceEquals(value, _buyOptions))
                {
                    _buyOptions = value;
                    NotifyPropertyChanged(nameof(BuyOptions));
                }
            }
        }

        /// <summary>
        /// Also raises SelectedAssetsScope, so bindings re-read the selection against the new list
        /// even though the selected id has not changed. This matters when the id 0 placeholder is
        /// replaced by real options.
        /// </summary>
        public List<ScopeOption> AssetsScopeOptions
        {
            get
            {
                return _assetsScopeOptions;
            }
            set
            {
                if (!ReferenceEquals(value, _assetsScopeOptions))
                {
                    _assetsScopeOptions = value;
                    NotifyPropertyChanged(nameof(AssetsScopeOptions));
                    NotifyPropertyChanged(nameof(SelectedAssetsScope));
                }
            }
        }

        /// <summary>
        /// Saved under the internal SETTING_ASSETS_SCOPE key. The constructor does not restore it,
        /// so it starts at 0 here.
        /// </summary>
        public int SelectedAssetsScope
        {
            get
            {
                return _assetsScope;
            }
            set
            {
                if (value != _assetsScope)
                {
                    _assetsScope = value;
                    NotifyPropertyChanged(nameof(SelectedAssetsScope));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ASSETS_SCOPE].Value = value;
                }
            }
        }

        /// <summary>
        /// Like AssetsScopeOptions, replacing the list also re-announces SelectedOrdersGroup so the
        /// selection is matched against the new entries.
        /// </summary>
        public List<ScopeOption> OrdersGroupOptions
        {
            get
            {
                return _ordersGroupOptions;
            }
            set
            {
                if (!ReferenceEquals(value, _ordersGroupOptions))
                {
                    _ordersGroupOptions = value;
                    NotifyPropertyChanged(nameof(OrdersGroupOptions));
                    NotifyPropertyChanged(nameof(SelectedOrdersGroup));
                }
            }
        }

        /// <summary>
        /// Saved under the internal SETTING_ACTIVE_ORDERS_GROUP key; this class never reads that
        /// value back.
        /// </summary>
        public int SelectedOrdersGroup
        {
            get
            {
                return _ordersGroup;
            }
            set
            {
                if (value != _ordersGroup)
                {
                    _ordersGroup = value;
                    NotifyPropertyChanged(nameof(SelectedOrdersGroup));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ACTIVE_ORDERS_GROUP].Value = value;
                }
            }
        }

        /// <summary>
        /// Root items of the shopping list. Only a new list instance raises a notification.
        /// </summary>
        public List<ShoppingItem> ShoppingListRoot
        {
            get
            {
                return _shoppingList;
            }
            internal set
            {
                if (!ReferenceEquals(value, _shoppingList))
                {
                    _shoppingList = value;
                    NotifyPropertyChanged(nameof(ShoppingListRoot));
                }
            }
        }

        /// <summary>
        /// Unlike the scope option lists, replacing these options does not re-announce
        /// SelectedMarketplace.
        /// </summary>
        public List<OptionItem<long>> MarketplaceOptions
        {
            get
            {
                return _marketplaceOptions;
            }
            set
            {
                if (!ReferenceEquals(value, _marketplaceOptions))
                {
                    _marketplaceOptions = value;
                    NotifyPropertyChanged(nameof(MarketplaceOptions));
                }
            }
        }

        /// <summary>
        /// Saved as a long through LongId, then MarketplaceChanged fires. The field and the setting
        /// are both updated first, so a handler reading SelectedMarketplace sees the new id.
        /// </summary>
        public long SelectedMarketplace
        {
            get
            {
                return _selectedMarketplace;
            }
            set
            {
                if (value != _selectedMarketplace)
                {
                    _selectedMarketplace = value;
                    NotifyPropertyChanged(nameof(SelectedMarketplace));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_TARGET_MARKETPLACE].LongId = value;
                    MarketplaceChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Replaceable list of security choices; SelectedSecurity stores an id from it.
        /// </summary>
        public List<OptionItem> SecurityOptions
        {
            get
            {
                return _securityOptions;
            }
            set
            {
                if (!ReferenceEquals(value, _securityOptions))
                {
                    _securityOptions = value;
                    NotifyPropertyChanged(nameof(SecurityOptions));
                }
            }
        }

        /// <summary>
        /// Turns the profit-per-m3 filter on or off. It is stored under "enableProfitPerM3" and is
        /// the only filter flag that defaults to off.
        /// </summary>
        public bool MinimumIskPerM3Enabled
        {
            get
            {
                return _enableMinProfitPerM3;
            }
            set
            {
                if (value != _enableMinProfitPerM3)
                {
                    _enableMinProfitPerM3 = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_PROFIT_PER_M3].Checked = value;
                    NotifyPropertyChanged(nameof(MinimumIskPerM3Enabled));
                }
            }
        }

        /// <summary>
        /// The threshold is persisted even while MinimumIskPerM3Enabled is off, so switching the
        /// filter back on restores the last value.
        /// </summary>
        public decimal MinimumIskPerM3
        {
            get
            {
                return _minProfitPerM3;
            }
            set
            {
                if (value != _minProfitPerM3)
                {
                    _minProfitPerM3 = value;
                    NotifyPropertyChanged(nameof(MinimumIskPerM3));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_PROFIT_PER_M3].Decimal = value;
                }
            }
        }

        /// <summary>
        /// Stores the chosen id from SecurityOptions as an int; with the initial list, 0 means High
        /// Sec and 2 means Null Sec.
        /// </summary>
        public int SelectedSecurity
        {
            get
            {
                return _selectedSecurity;
            }
            set
            {
                if (value != _selectedSecurity)
                {
                    _selectedSecurity = value;
                    NotifyPropertyChanged(nameof(SelectedSecurity));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_SOURCE_SECURITY].Value = value;
                }
            }
        }

        /// <summary>
        /// Threshold saved as a decimal with a 15,000,000 default. Its on/off flag is
        /// MinimumItemProfitEnabled.
        /// </summary>
        public decimal MinimumItemProfit
        {
            get
            {
                return _minItemProfit;
            }
            set
            {
                if (value != _minItemProfit)
                {
                    _minItemProfit = value;
                    NotifyPropertyChanged(nameof(MinimumItemProfit));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_ITEM_PROFIT].Decimal = value;
                }
            }
        }

        /// <summary>
        /// The only threshold setter that raises an event. OrderMarginChanged fires after the new
        /// margin is stored, so subscribers can recompute with it.
        /// </summary>
        public decimal MinimumOrderMargin
        {
            get
            {
                return _minOrderMargin;
            }
            set
            {
                if (value != _minOrderMargin)
                {
                    _minOrderMargin = value;
                    NotifyPropertyChanged(nameof(MinimumOrderMargin));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_ORDER_MARGIN].Decimal = value;
                    OrderMarginChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Saved as a decimal. Both the field initializer and the load default are 1.
        /// </summary>
        public decimal MinimumDailyDemand
        {
            get
            {
                return _minDailyDemand;
            }
            set
            {
                if (value != _minDailyDemand)
                {
                    _minDailyDemand = value;
                    NotifyPropertyChanged(nameof(MinimumDailyDemand));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_DAILY_DEMAND].Decimal = value;
                }
            }
        }

        /// <summary>
        /// Stored under the "statisticsPeriod" key. PriceHistoryChanged fires after saving, so
        /// subscribers reading PriceHistoryDays get the new day count.
        /// </summary>
        public decimal PriceHistoryDays
        {
            get
            {
                return _priceHistoryDays;
            }
            set
            {
                if (value != _priceHistoryDays)
                {
                    _priceHistoryDays = value;
                    NotifyPropertyChanged(nameof(PriceHistoryDays));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_STATISTICS_PERIOD].Decimal = value;
                    PriceHistoryChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Saved with a 0 default, paired with the MinPeriodRoiEnabled flag.
        /// </summary>
        public decimal MinPeriodRoi
        {
            get
            {
                return _minPeriodRoi;
            }
            set
            {
                if (value != _minPeriodRoi)
                {
                    _minPeriodRoi = value;
                    NotifyPropertyChanged(nameof(MinPeriodRoi));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_PERIOD_ROI].Decimal = value;
                }
            }
        }

        /// <summary>
        /// Flag that works with LimitSellPriceAdjustment, which keeps its own saved value.
        /// </summary>
        public bool LimitSellPriceEnable
        {
            get
            {
                return _limitSell;
            }
            set
            {
                if (value != _limitSell)
                {
                    _limitSell = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_SELL].Checked = value;
                    NotifyPropertyChanged(nameof(LimitSellPriceEnable));
                }
            }
        }

        /// <summary>
        /// Saved as a decimal with a default of 10.
        /// </summary>
        public decimal LimitSellPriceAdjustment
        {
            get
            {
                return _limitSellAdjustment;
            }
            set
            {
                if (value != _limitSellAdjustment)
                {
                    _limitSellAdjustment = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_SELL_ADJUSTMENT].Decimal = value;
                    NotifyPropertyChanged(nameof(LimitSellPriceAdjustment));
                }
            }
        }

        /// <summary>
        /// Saved as a checked flag that defaults to on when nothing is stored.
        /// </summary>
        public bool FlagExtremePrices
        {
            get
            {
                return _flagExtremePrices;
            }
            set
            {
                if (value != _flagExtremePrices)
                {
                    _flagExtremePrices = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_FLAG_EXTREME_PRICES].Checked = value;
                    NotifyPropertyChanged(nameof(FlagExtremePrices));
                }
            }
        }

        /// <summary>
        /// Replaced as a whole list; the initial empty list means bindings see no regions until a
        /// new list is assigned.
        /// </summary>
        public List<RegionModel> RegionList
        {
            get
            {
                return _regionList;
            }
            set
            {
                if (!ReferenceEquals(value, _regionList))
                {
                    _regionList = value;
                    NotifyPropertyChanged(nameof(RegionList));
                }
            }
        }

        /// <summary>
        /// Saved under the internal SETTING_SOURCE_REGION key, then SourceRegionChanged fires.
        /// Starting from -1, the first real region id always differs, so the event fires.
        /// </summary>
        public int SelectedRegion
        {
            get
            {
                return _selectedRegionId;
            }
            set
            {
                if (value != _selectedRegionId)
                {
                    _selectedRegionId = value;
                    NotifyPropertyChanged(nameof(SelectedRegion));
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_SOURCE_REGION].Value = value;
                    SourceRegionChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Nullable comparison: null against null counts as equal and raises nothing, while null
        /// against a date counts as a change.
        /// </summary>
        public DateTime? EsiLastUpdated
        {
            get
            {
                return _esiLastUpdated;
            }
            internal set
            {
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged(nameof(EsiLastUpdated));
                }
            }
        }

        /// <summary>
        /// Same nullable rule as EsiLastUpdated; only code in this assembly can set it.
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
                    NotifyPropertyChanged(nameof(EsiExpires));
                }
            }
        }

        /// <summary>
        /// Saved as a checked flag with a default of on.
        /// </summary>
        public bool PublishedOnly
        {
            get
            {
                return _publishedOnly;
            }
            set
            {
                if (value != _publishedOnly)
                {
                    _publishedOnly = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ONLY_PUBLISHED_ITEMS].Checked = value;
                    NotifyPropertyChanged(nameof(PublishedOnly));
                }
            }
        }

        /// <summary>
        /// Flag for the capital cap. MaxCapital keeps its own value whether or not this is on.
        /// </summary>
        public bool MaxCapitalEnabled
        {
            get
            {
                return _enableMaxCapital;
            }
            set
            {
                if (value != _enableMaxCapital)
                {
                    _enableMaxCapital = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MAX_CAPITAL].Checked = value;
                    NotifyPropertyChanged(nameof(MaxCapitalEnabled));
                }
            }
        }

        /// <summary>
        /// Saved as a decimal with a 50,000,000 default.
        /// </summary>
        public decimal MaxCapital
        {
            get
            {
                return _maxCapital;
            }
            set
            {
                if (value != _maxCapital)
                {
                    _maxCapital = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MAX_CAPITAL].Decimal = value;
                    NotifyPropertyChanged(nameof(MaxCapital));
                }
            }
        }

        /// <summary>
        /// Saved as a checked flag that defaults to on when nothing is stored.
        /// </summary>
        public bool UseRegionStatsForPrivateMarkets
        {
            get
            {
                return _useRegionStatsForPrivateMarkets;
            }
            set
            {
                if (value != _useRegionStatsForPrivateMarkets)
                {
                    _useRegionStatsForPrivateMarkets = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_REGION_STATS_FOR_PRIVATE_MARKETS].Checked = value;
                    NotifyPropertyChanged(nameof(UseRegionStatsForPrivateMarkets));
                }
            }
        }

        /// <summary>
        /// This and the three enable flags below follow one pattern: saved through Checked,
        /// restored with a default of on, and notified after the write.
        /// </summary>
        public bool MinimumItemProfitEnabled
        {
            get
            {
                return _minItemProfitEnabled;
            }
            set
            {
                if (value != _minItemProfitEnabled)
                {
                    _minItemProfitEnabled = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_ITEM_PROFIT].Checked = value;
                    NotifyPropertyChanged(nameof(MinimumItemProfitEnabled));
                }
            }
        }

        public bool MinimumOrderMarginEnabled
        {
            get
            {
                return _minOrderMarginEnabled;
            }
            set
            {
                if (value != _minOrderMarginEnabled)
                {
                    _minOrderMarginEnabled = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_ORDER_MARGIN].Checked = value;
                    NotifyPropertyChanged(nameof(MinimumOrderMarginEnabled));
                }
            }
        }

        public bool MinimumDailyDemandEnabled
        {
            get
            {
                return _minDailyDemandEnabled;
            }
            set
            {
                if (value != _minDailyDemandEnabled)
                {
                    _minDailyDemandEnabled = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_DAILY_DEMAND].Checked = value;
                    NotifyPropertyChanged(nameof(MinimumDailyDemandEnabled));
                }
            }
        }

        public bool MinPeriodRoiEnabled
        {
            get
            {
                return _minPeriodRoiEnabled;
            }
            set
            {
                if (value != _minPeriodRoiEnabled)
                {
                    _minPeriodRoiEnabled = value;
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_PERIOD_ROI].Checked = value;
                    NotifyPropertyChanged(nameof(MinPeriodRoiEnabled));
                }
            }
        }


        /// <summary>
        /// Caption only. It starts as "Target Market" and is never persisted.
        /// </summary>
        public string TargetMarketName
        {
            get
            {
                return _targetMarketName;
            }
            set
            {
                if (value != _targetMarketName)
                {
                    _targetMarketName = value;
                    NotifyPropertyChanged(nameof(TargetMarketName));
                }
            }
        }

        /// <summary>
        /// Orders for the target market panel; only a new list instance notifies.
        /// </summary>
        public List<MarketOrdersModel> TargetMarketOrders
        {
            get
            {
                return _targetOrders;
            }
            set
            {
                if (!ReferenceEquals(value, _targetOrders))
                {
                    _targetOrders = value;
                    NotifyPropertyChanged(nameof(TargetMarketOrders));
                }
            }
        }

        /// <summary>
        /// Caption only. It starts as "Source Market" and is never persisted.
        /// </summary>
        public string SourceMarketName
        {
            get
            {
                return _sourceMarketName;
            }
            set
            {
                if (value != _sourceMarketName)
                {
                    _sourceMarketName = value;
                    NotifyPropertyChanged(nameof(SourceMarketName));
                }
            }
        }

        /// <summary>
        /// Orders for the source market panel, replaced as a whole list to notify.
        /// </summary>
        public List<MarketOrdersModel> SourceMarketOrders
        {
            get
            {
                return _sourceOrders;
            }
            set
            {
                if (!ReferenceEquals(value, _sourceOrders))
                {
                    _sourceOrders = value;
                    NotifyPropertyChanged(nameof(SourceMarketOrders));
                }
            }
        }

        /// <summary>
        /// Each of these four events is raised only from its property's setter, after the value is
        /// stored and persisted. Each uses ?.Invoke, so with no subscriber it is skipped.
        /// </summary>
        internal event Action MarketplaceChanged;

        internal event Action SourceRegionChanged;

        internal event Action OrderMarginChanged;

        internal event Action PriceHistoryChanged;

        /// <summary>
        /// Public event carrying one tree node, raised only through RefreshItem.
        /// </summary>
        public event Action<RegionTraderTreeNode> TreeNodeUpdated;

        /// <summary>
        /// Passes the node to TreeNodeUpdated subscribers so one row can be redrawn. It neither
        /// checks whether the node is in Opportunities nor replaces that list, and does nothing
        /// when no one is subscribed.
        /// </summary>
        internal void RefreshItem(RegionTraderTreeNode node)
        {
            TreeNodeUpdated?.Invoke(node);
        }
    }
}
