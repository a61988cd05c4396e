/*
 * Holds the state behind the station trading pane: filter thresholds and toggles, the selected
 * scopes and marketplace, the result rows, the buy and sell option lists and the row icons. The
 * constructor loads most persisted settings once from the pane's config group. After that, each
 * setter that receives a different value raises a property change and writes the new value back
 * into the same group, while an equal value does nothing. Three settings also raise their own
 * parameterless events, and RefreshItem signals a change to a single row without replacing the
 * result list.
 */
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Trader
{
    /// <summary>
    /// Changes reach listeners only through NotifyPropertyChanged and the events below, so any new
    /// setter must call it for bound controls to update.
    /// </summary>
    internal class StationTraderViewModel : ViewModelBase
    {
        /// <summary>
        /// Group name passed to ConfigManager.GetPaneSettings in the constructor and in every
        /// persisting setter; changing it would point all reads and writes at a different group.
        /// </summary>
        internal const string PANE_SETTINGS = "stationTrader";
        /// <summary>
        /// These three keys are internal so code outside the class can use them; the constructor
        /// does not read them, so the selected scopes and marketplace start at zero here.
        /// </summary>
        internal const string SETTING_ASSETS_SCOPE = "assetsScope";
        internal const string SETTING_ACTIVE_ORDERS_GROUP = "activeOrdersGroup";
        internal const string SETTING_TARGET_MARKETPLACE = "targetMarketplace";

        /// <summary>
        /// Value keys for the numeric filters; each one pairs with an enable key below, which is
        /// stored as a separate checked flag.
        /// </summary>
        private const string SETTING_MIN_ITEM_PROFIT = "minItemProfit";
        private const string SETTING_MIN_ORDER_MARGIN = "minOrderMargin";
        private const string SETTING_MIN_DAILY_DEMAND = "minDailyDemand";
        private const string SETTING_STATISTICS_PERIOD = "statisticsPeriod";
        private const string SETTING_MIN_PERIOD_ROI = "minPeriodRoi";
        private const string SETTING_INCLUDE_RANGED_BUY_ORDERS = "includeRangedBuyOrders";

        /// <summary>
        /// Enable flags are stored apart from their thresholds, so switching a filter off keeps its
        /// number for later.
        /// </summary>
        private const string SETTING_ENABLE_MIN_ITEM_PROFIT = "enableMinItemProfit";
        private const string SETTING_ENABLE_MIN_ORDER_MARGIN = "enableMinOrderMargin";
        private const string SETTING_ENABLE_MIN_DAILY_DEMAND = "enableMinDailyDemand";
        private const string SETTING_ENABLE_MIN_PERIOD_ROI = "enableMinPeriodRoi";
        private const string SETTING_PURCHASE_VOL = "purchaseVol";

        /// <summary>
        /// Keys for list and ratio filters; the buy-versus-sell bounds are likewise split into a
        /// flag and a decimal value.
        /// </summary>
        private const string SETTING_ONLY_SHOW_FAVORITES = "onlyFavorites";
        private const string SETTING_USE_BLACKLIST = "useBlacklist";
        private const string SETTING_USE_WHITELIST = "useWhitelist";
        private const string SETTING_USE_MIN_BVS = "useMinBVS";
        private const string SETTING_MIN_BVS = "minBVS";
        private const string SETTING_USE_MAX_BVS = "useMaxBVS";
        private const string SETTING_MAX_BVS = "maxBVS";

        /// <summary>
        /// Price limit keys come in pairs: an on/off flag and a signed adjustment amount.
        /// </summary>
        private const string SETTING_LIMIT_BUY = "limitBuyPrice";
        private const string SETTING_LIMIT_BUY_ADJUSTMENT = "limitBuyPriceAdjustment";

        private const string SETTING_LIMIT_SELL = "limitSellPrice";
        private const string SETTING_LIMIT_SELL_ADJUSTMENT = "limitSellPriceAdjustment";

        /// <summary>
        /// Range is stored as an int and cast back to MarketStatisticsRange when loaded.
        /// </summary>
        private const string SETTING_FLAG_EXTREME_PRICES = "flagExtremePrices";
        private const string SETTING_ORDER_PANEL_STAT_RANGE = "orderPanelStatsRange";
        private const string SETTING_ONLY_PUBLISHED_ITEMS = "onlyPublishedItems";

        /// <summary>
        /// Capital cap is a flag plus a decimal ceiling, following the same split as the other
        /// filters.
        /// </summary>
        private const string SETTING_ENABLE_MAX_CAPITAL = "enableMaxCapital";
        private const string SETTING_MAX_CAPITAL = "maxCapital";

        /// <summary>
        /// Builds the icon list, puts in placeholder scope options and then loads every stored
        /// filter into the backing fields directly, bypassing the setters, so construction raises
        /// no property changes and writes nothing back to config.
        /// </summary>
        public StationTraderViewModel()
        {
            // All six images are added at 40x40 and 32-bit depth; the string keys given here are
            // the names other code must use to pick an image.
            _icons.ImageSize = new Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            _icons.Images.Add("unchecked", Resources.Unchecked);
            _icons.Images.Add("checked", Resources.Checked);
            _icons.Images.Add("nonfavor", Resources.FavoriteUnchecked);
            _icons.Images.Add("favor", Resources.FavoriteChecked);
            _icons.Images.Add("editor", Resources.pencil_38_32);
            _icons.Images.Add("pricewarning", Resources.NotifyExclamationOrange);

            // Settings are fetched once for loading here, whereas each setter fetches the group
            // again every time it writes.
            var settings = ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings;

            // Each placeholder option uses the current backing id, which is still 0 at this point,
            // so the initial selection matches the only entry until the real lists replace these.
            _assetsScopeOptions = new List<ScopeOption>()
            {
                new ScopeOption(_assetsScope, "loading...", Core.Models.ScopeTypeEnum.Region)
            };
            _ordersGroupOptions = new List<ScopeOption>()
            {
                new ScopeOption(_ordersGroup, "loading...", Core.Models.ScopeTypeEnum.Region)
            };

            // Each literal is the fallback handed to GetValueOrDefault and repeats the field's
            // initializer; after this line the constructor's value is the one in effect, so change
            // both places together.
            _minItemProfit = settings[SETTING_MIN_ITEM_PROFIT].GetValueOrDefault(15000000m);
            _minOrderMargin = settings[SETTING_MIN_ORDER_MARGIN].GetValueOrDefault(20m);
            _minDailyDemand = settings[SETTING_MIN_DAILY_DEMAND].GetValueOrDefault(1m);
            _priceHistoryDays = settings[SETTING_STATISTICS_PERIOD].GetValueOrDefault(14m);
            _minPeriodRoi = settings[SETTING_MIN_PERIOD_ROI].GetValueOrDefault(0m);
            // Boolean reads use the bool overload with true or false fallbacks; only ranged buy
            // orders, the four enable flags, extreme-price flagging and published-only default on.
            _includeRangedBuyOrders = settings[SETTING_INCLUDE_RANGED_BUY_ORDERS].GetValueOrDefault(true);
            _minItemProfitEnabled = settings[SETTING_ENABLE_MIN_ITEM_PROFIT].GetValueOrDefault(true);
            _minOrderMarginEnabled = settings[SETTING_ENABLE_MIN_ORDER_MARGIN].GetValueOrDefault(true);
            _minDailyDemandEnabled = settings[SETTING_ENABLE_MIN_DAILY_DEMAND].GetValueOrDefault(true);
            _minPeriodRoiEnabled = settings[SETTING_ENABLE_MIN_PERIOD_ROI].GetValueOrDefault(true);
            _purchaseVol = settings[SETTING_PURCHASE_VOL].GetValueOrDefault(1m);
            _onlyFavorites = settings[SETTING_ONLY_SHOW_FAVORITES].GetValueOrDefault(false);
            _useBlacklist = settings[SETTING_USE_BLACKLIST].GetValueOrDefault(false);
            _useWhitelist = settings[SETTING_USE_WHITELIST].GetValueOrDefault(false);
            _useMinBvs = settings[SETTING_USE_MIN_BVS].GetValueOrDefault(false);
            _minBvS = settings[SETTING_MIN_BVS].GetValueOrDefault(0.8m);
            _useMaxBvs = settings[SETTING_USE_MAX_BVS].GetValueOrDefault(false);
            _maxBvS = settings[SETTING_MAX_BVS].GetValueOrDefault(1.2m);
            _limitBuy = settings[SETTING_LIMIT_BUY].GetValueOrDefault(false);
            // Buy adjustment defaults to -10 and sell to +10; their backing fields have no
            // initializer, so these fallbacks are their only defaults.
            _limitBuyAdjustment = settings[SETTING_LIMIT_BUY_ADJUSTMENT].GetValueOrDefault(-10m);
            _limitSell = settings[SETTING_LIMIT_SELL].GetValueOrDefault(false);
            _limitSellAdjustment = settings[SETTING_LIMIT_SELL_ADJUSTMENT].GetValueOrDefault(10m);
            _flagExtremePrices = settings[SETTING_FLAG_EXTREME_PRICES].GetValueOrDefault(true);
            // Casting the stored int to the enum does no range check, so any number found in
            // config becomes a MarketStatisticsRange even if no named member has that value; the
            // fallback is 180.
            _staticitsRange = (MarketStatisticsRange)settings[SETTING_ORDER_PANEL_STAT_RANGE].GetValueOrDefault(180);
            _publishedOnly = settings[SETTING_ONLY_PUBLISHED_ITEMS].GetValueOrDefault(true);
            _enableMaxCapital = settings[SETTING_ENABLE_MAX_CAPITAL].GetValueOrDefault(false);
            // Ceiling defaults to 5000000 while the cap itself starts disabled, so it has no
            // effect until switched on.
            _maxCapital = settings[SETTING_MAX_CAPITAL].GetValueOrDefault(5000000m);
        }

        /// <summary>
        /// This property shows the pattern used below: skip equal values, store, notify and
        /// persist, so re-applying the current value never triggers a write or a change event.
        /// </summary>
        private bool _includeRangedBuyOrders;
        public bool IncludeRangedBuyOrders
        {
            get { return _includeRangedBuyOrders; }
            set
            {
                if (value == _includeRangedBuyOrders) return;
                _includeRangedBuyOrders = value;
                NotifyPropertyChanged(nameof(IncludeRangedBuyOrders));
                // Bool settings are written through Checked; the setting must be read back with
                // the bool overload used in the constructor.
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_INCLUDE_RANGED_BUY_ORDERS].Checked = value;
            }
        }
        /// <summary>
        /// Result rows shown in the tree; not persisted, and reset only by assigning a new list.
        /// </summary>
        private System.Collections.Generic.List<StationTraderTreeNode> _opportunities;
        public System.Collections.Generic.List<StationTraderTreeNode> Opportunities
        {
            get { return _opportunities; }
            set
            {
                // Lists are compared by reference, so assigning a new list with equal contents
                // still notifies, while editing the current list in place and assigning it again
                // raises nothing.
                if (value == _opportunities) return;
                _opportunities = value;
                NotifyPropertyChanged(nameof(Opportunities));
            }
        }

        /// <summary>
        /// Created with the field and filled by the constructor; replacing it through SmallIcons
        /// drops those six images unless the new list has them.
        /// </summary>
        private ImageList _icons = new ImageList();
        public ImageList SmallIcons
        {
            get { return _icons; }
            set
            {
                if (value == _icons) return;
                _icons = value;
                NotifyPropertyChanged(nameof(SmallIcons));
            }
        }

        /// <summary>
        /// Text for an empty result list; starts null until set.
        /// </summary>
        private string _listMessage;
        public string EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                if (value == _listMessage) return;
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }

        /// <summary>
        /// Auto-property with an internal setter and no notification, so assigning a new set does
        /// not tell bound controls.
        /// </summary>
        public IReadOnlySet<int> Favorites { get; internal set; }

        /// <summary>
        /// Initial prompt shown before any product is picked; only code in this assembly can change
        /// it.
        /// </summary>
        private string _sellOptionsMsg = "select a product to view price options";
        public string PriceOptionsMsg
        {
            get { return _sellOptionsMsg; }
            internal set
            {
                if (value == _sellOptionsMsg) return;
                _sellOptionsMsg = value;
                NotifyPropertyChanged(nameof(PriceOptionsMsg));
            }
        }

        /// <summary>
        /// Sell and buy option lists have internal setters, so only this assembly fills them, and
        /// they start null.
        /// </summary>
        private List<MarketOrdersModel> _sellOptions;
        public List<MarketOrdersModel> SellOptions
        {
            get { return _sellOptions; }
            internal set
            {
                if (value == _sellOptions) return;
                _sellOptions = value;
                NotifyPropertyChanged(nameof(SellOptions));
            }
        }

        private List<MarketOrdersModel> _buyOptions;
        public List<MarketOrdersModel> BuyOptions
        {
            get { return _buyOptions; }
            internal set
            {
                if (value == _buyOptions) return;
                _buyOptions = value;
                NotifyPropertyChanged(nameof(BuyOptions));
            }
        }

        /// <summary>
        /// Scope option lists start with one placeholder entry from the constructor.
        /// </summary>
        private List<ScopeOption> _assetsScopeOptions;
        public List<ScopeOption> AssetsScopeOptions
        {
            get { return _assetsScopeOptions; }
            set
            {
                if (value == _assetsScopeOptions) return;
                _assetsScopeOptions = value;
                NotifyPropertyChanged(nameof(AssetsScopeOptions));
                // The selection is announced again because listeners may need to re-read it
                // against the replaced list, even though the selected id itself is unchanged.
                NotifyPropertyChanged(nameof(SelectedAssetsScope));
            }
        }

        /// <summary>
        /// Holds the chosen scope id; persisted through the int Value accessor on each change.
        /// </summary>
        private int _assetsScope;
        public int SelectedAssetsScope
        {
            get { return _assetsScope; }
            set
            {
                if (value == _assetsScope) return;
                _assetsScope = value;
                NotifyPropertyChanged(nameof(SelectedAssetsScope));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ASSETS_SCOPE].Value = value;
            }
        }

        /// <summary>
        /// Same two-step notification as the assets scope options.
        /// </summary>
        private List<ScopeOption> _ordersGroupOptions;
        public List<ScopeOption> OrdersGroupOptions
        {
            get { return _ordersGroupOptions; }
            set
            {
                if (value == _ordersGroupOptions) return;
                _ordersGroupOptions = value;
                NotifyPropertyChanged(nameof(OrdersGroupOptions));
                NotifyPropertyChanged(nameof(SelectedOrdersGroup));
            }
        }

        /// <summary>
        /// Persisted under the internal key for the active orders group, again through Value.
        /// </summary>
        private int _ordersGroup;
        public int SelectedOrdersGroup
        {
            get { return _ordersGroup; }
            set
            {
                if (value == _ordersGroup) return;
                _ordersGroup = value;
                NotifyPropertyChanged(nameof(SelectedOrdersGroup));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ACTIVE_ORDERS_GROUP].Value = value;
            }
        }

        /// <summary>
        /// Placeholder entry with id 0L until real marketplace options are assigned.
        /// </summary>
        private List<OptionItem<long>> _marketplaceOptions = new List<OptionItem<long>>()
        {
            new OptionItem<long>(0L, "loading...")
        };
        public List<OptionItem<long>> MarketplaceOptions
        {
            get { return _marketplaceOptions; }
            set
            {
                if (value == _marketplaceOptions) return;
                _marketplaceOptions = value;
                NotifyPropertyChanged(nameof(MarketplaceOptions));
            }
        }

        /// <summary>
        /// Marketplace ids are longs, so this one is stored through LongId rather than Value.
        /// </summary>
        private long _selectedMarketplace;
        public long SelectedMarketplace
        {
            get { return _selectedMarketplace; }
            set
            {
                if (value == _selectedMarketplace) return;
                _selectedMarketplace = value;
                NotifyPropertyChanged(nameof(SelectedMarketplace));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_TARGET_MARKETPLACE].LongId = value;

                // Raised after the new id is stored and persisted, so a handler reading
                // SelectedMarketplace or config sees the new value.
                MarketplaceChanged?.Invoke();
            }
        }

        /// <summary>
        /// Field default matches the constructor fallback of 15000000.
        /// </summary>
        private decimal _minItemProfit = 15000000;
        public decimal MinimumItemProfit
        {
            get { return _minItemProfit; }
            set
            {
                if (value == _minItemProfit) return;
                _minItemProfit = value;
                NotifyPropertyChanged(nameof(MinimumItemProfit));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_ITEM_PROFIT].Decimal = value;
            }
        }

        private decimal _minOrderMargin = 20;
        public decimal MinimumOrderMargin
        {
            get { return _minOrderMargin; }
            set
            {
                if (value == _minOrderMargin) return;
                _minOrderMargin = value;
                NotifyPropertyChanged(nameof(MinimumOrderMargin));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_ORDER_MARGIN].Decimal = value;

                // Order margin is one of three settings with its own event, raised after the value
                // is persisted; the other thresholds only raise property changes.
                OrderMarginChanged?.Invoke();
            }
        }

        private decimal _minDailyDemand = 1;
        public decimal MinimumDailyDemand
        {
            get { return _minDailyDemand; }
            set
            {
                if (value == _minDailyDemand) return;
                _minDailyDemand = value;
                NotifyPropertyChanged(nameof(MinimumDailyDemand));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_DAILY_DEMAND].Decimal = value;
            }
        }

        /// <summary>
        /// Statistics period in days, stored under the statisticsPeriod key; defaults to 14.
        /// </summary>
        private decimal _priceHistoryDays = 14;
        public decimal PriceHistoryDays
        {
            get { return _priceHistoryDays; }
            set
            {
                if (value == _priceHistoryDays) return;
                _priceHistoryDays = value;
                NotifyPropertyChanged(nameof(PriceHistoryDays));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_STATISTICS_PERIOD].Decimal = value;

                // Handlers get no argument and must read PriceHistoryDays themselves.
                PriceHistoryChanged?.Invoke();
            }
        }

        /// <summary>
        /// Minimum period ROI defaults to 0; its enable flag is stored separately.
        /// </summary>
        private decimal _minPeriodRoi = 0;
        public decimal MinPeriodRoi
        {
            get { return _minPeriodRoi; }
            set
            {
                if (value == _minPeriodRoi) return;
                _minPeriodRoi = value;
                NotifyPropertyChanged(nameof(MinPeriodRoi));
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_PERIOD_ROI].Decimal = value;
            }
        }

        /// <summary>
        /// Parameterless events raised by the MinimumOrderMargin, PriceHistoryDays and
        /// SelectedMarketplace setters only after a real change.
        /// </summary>
        internal event Action OrderMarginChanged;
        internal event Action PriceHistoryChanged;
        internal event Action MarketplaceChanged;

        /// <summary>
        /// Nullable timestamps with internal setters; the lifted == treats two nulls as equal, so
        /// setting null again raises nothing.
        /// </summary>
        private DateTime? _esiLastUpdated;
        public DateTime? EsiLastUpdated
        {
            get { return _esiLastUpdated; }
            internal set
            {
                if (value == _esiLastUpdated) return;
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
            }
        }

        private DateTime? _esiExpires;
        public DateTime? EsiExpires
        {
            get { return _esiExpires; }
            internal set
            {
                if (value == _esiExpires) return;
                _esiExpires = value;
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }

        /// <summary>
        /// Lets code in this assembly signal a change to one row without replacing Opportunities,
        /// which would announce the whole list.
        /// </summary>
        public event Action<StationTraderTreeNode> TreeNodeUpdated;
        internal void RefreshItem(StationTraderTreeNode node)
        {
            TreeNodeUpdated?.Invoke(node);
        }

        /// <summary>
        /// Region order lists are set only from inside this assembly and start null.
        /// </summary>
        private List<MarketOrdersModel> _regionBuyOrders;
        public List<MarketOrdersModel> RegionBuyOrders
        {
            get { return _regionBuyOrders; }
            internal set
            {
                if (value == _regionBuyOrders) return;
                _regionBuyOrders = value;
                NotifyPropertyChanged(nameof(RegionBuyOrders));
            }
        }

        private List<MarketOrdersModel> _regionSellOrders;
        public List<MarketOrdersModel> RegionSellOrders
        {
            get { return _regionSellOrders; }
            internal set
            {
                if (value == _regionSellOrders) return;
                _regionSellOrders = value;
                NotifyPropertyChanged(nameof(RegionSellOrders));
            }
        }

        /// <summary>
        /// Enable-flag setters persist before notifying, the reverse of the threshold setters
        /// above; either order leaves the stored and in-memory values equal once the setter
        /// returns.
        /// </summary>
        private bool _minItemProfitEnabled = true;
        public bool MinimumItemProfitEnabled
        {
            get { return _minItemProfitEnabled; }
            set
            {
                if (value == _minItemProfitEnabled) return;
                _minItemProfitEnabled = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_ITEM_PROFIT].Checked = value;
                NotifyPropertyChanged(nameof(MinimumItemProfitEnabled));
            }
        }

        private bool _minOrderMarginEnabled = true;
        public bool MinimumOrderMarginEnabled
        {
            get { return _minOrderMarginEnabled; }
            set
            {
                if (value == _minOrderMarginEnabled) return;
                _minOrderMarginEnabled = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_ORDER_MARGIN].Checked = value;
                NotifyPropertyChanged(nameof(MinimumOrderMarginEnabled));
            }
        }

        private bool _minDailyDemandEnabled = true;
        public bool MinimumDailyDemandEnabled
        {
            get { return _minDailyDemandEnabled; }
            set
            {
                if (value == _minDailyDemandEnabled) return;
                _minDailyDemandEnabled = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_DAILY_DEMAND].Checked = value;
                NotifyPropertyChanged(nameof(MinimumDailyDemandEnabled));
            }
        }

        private bool _minPeriodRoiEnabled = true;
        public bool MinPeriodRoiEnabled
        {
            get { return _minPeriodRoiEnabled; }
            set
            {
                if (value == _minPeriodRoiEnabled) return;
                _minPeriodRoiEnabled = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MIN_PERIOD_ROI].Checked = value;
                NotifyPropertyChanged(nameof(MinPeriodRoiEnabled));
            }
        }

        /// <summary>
        /// Purchase volume defaults to 1 and is persisted as a decimal.
        /// </summary>
        private decimal _purchaseVol = 1;
        public decimal PurchaseVolume
        {
            get { return _purchaseVol; }
            set
            {
                if (value == _purchaseVol) return;
                _purchaseVol = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_PURCHASE_VOL].Decimal = value;
                NotifyPropertyChanged(nameof(PurchaseVolume));
            }
        }

        /// <summary>
        /// Favorites-only, blacklist and whitelist toggles all start off and persist as checked
        /// flags.
        /// </summary>
        private bool _onlyFavorites = false;
        public bool OnlyShowFavorites
        {
            get { return _onlyFavorites; }
            set
            {
                if (value == _onlyFavorites) return;
                _onlyFavorites = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ONLY_SHOW_FAVORITES].Checked = value;
                NotifyPropertyChanged(nameof(OnlyShowFavorites));
            }
        }

        private bool _useBlacklist = false;
        public bool UseBlacklist
        {
            get { return _useBlacklist; }
            set
            {
                if (value == _useBlacklist) return;
                _useBlacklist = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_BLACKLIST].Checked = value;
                NotifyPropertyChanged(nameof(UseBlacklist));
            }
        }

        private bool _useWhitelist = false;
        public bool UseWhitelist
        {
            get { return _useWhitelist; }
            set
            {
                if (value == _useWhitelist) return;
                _useWhitelist = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_WHITELIST].Checked = value;
                NotifyPropertyChanged(nameof(UseWhitelist));
            }
        }

        /// <summary>
        /// Lower buy-versus-sell bound: flag off by default, ratio 0.8.
        /// </summary>
        private bool _useMinBvs = false;
        public bool MinimumBvSEnabled
        {
            get { return _useMinBvs; }
            set
            {
                if (value == _useMinBvs) return;
                _useMinBvs = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_MIN_BVS].Checked = value;
                NotifyPropertyChanged(nameof(MinimumBvSEnabled));
            }
        }

        private decimal _minBvS = 0.8m;
        public decimal MinimumBvSRatio
        {
            get { return _minBvS; }
            set
            {
                if (value == _minBvS) return;
                _minBvS = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MIN_BVS].Decimal = value;
                NotifyPropertyChanged(nameof(MinimumBvSRatio));
            }
        }

        private bool _useMaxBvs = false;
        public bool MaximumBvSEnabled
        {
            get { return _useMaxBvs; }
            set
            {
                if (value == _useMaxBvs) return;
                _useMaxBvs = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_USE_MAX_BVS].Checked = value;
                NotifyPropertyChanged(nameof(MaximumBvSEnabled));
            }
        }

        /// <summary>
        /// Upper bound defaults to 1.2, paired with its own flag.
        /// </summary>
        private decimal _maxBvS = 1.2m;
        public decimal MaximumBvSRatio
        {
            get { return _maxBvS; }
            set
            {
                if (value == _maxBvS) return;
                _maxBvS = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MAX_BVS].Decimal = value;
                NotifyPropertyChanged(nameof(MaximumBvSRatio));
            }
        }
        /// <summary>
        /// No initializer here; the constructor sets the false fallback.
        /// </summary>
        private bool _limitBuy;
        public bool LimitBuyPriceEnabled
        {
            get { return _limitBuy; }
            set
            {
                if (value == _limitBuy) return;
                _limitBuy = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_BUY].Checked = value;
                NotifyPropertyChanged(nameof(LimitBuyPriceEnabled));
            }
        }

        /// <summary>
        /// Signed adjustment; the constructor fallback is -10.
        /// </summary>
        private decimal _limitBuyAdjustment;
        public decimal LimitBuyPriceAdjustment
        {
            get { return _limitBuyAdjustment; }
            set
            {
                if (value == _limitBuyAdjustment) return;
                _limitBuyAdjustment = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_BUY_ADJUSTMENT].Decimal = value;
                NotifyPropertyChanged(nameof(LimitBuyPriceAdjustment));
            }
        }

        /// <summary>
        /// Sell limit flag, persisted as checked.
        /// </summary>
        private bool _limitSell = false;
        public bool LimitSellPriceEnable
        {
            get { return _limitSell; }
            set
            {
                if (value == _limitSell) return;
                _limitSell = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_SELL].Checked = value;
                NotifyPropertyChanged(nameof(LimitSellPriceEnable));
            }
        }

        /// <summary>
        /// Constructor fallback for the sell adjustment is +10.
        /// </summary>
        private decimal _limitSellAdjustment;
        public decimal LimitSellPriceAdjustment
        {
            get { return _limitSellAdjustment; }
            set
            {
                if (value == _limitSellAdjustment) return;
                _limitSellAdjustment = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_LIMIT_SELL_ADJUSTMENT].Decimal = value;
                NotifyPropertyChanged(nameof(LimitSellPriceAdjustment));
            }
        }

        /// <summary>
        /// No initializer, so only the constructor's true fallback gives this its default.
        /// </summary>
        private bool _flagExtremePrices;
        public bool FlagExtremePrices
        {
            get { return _flagExtremePrices; }
            set
            {
                if (value == _flagExtremePrices) return;
                _flagExtremePrices = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_FLAG_EXTREME_PRICES].Checked = value;
                NotifyPropertyChanged(nameof(FlagExtremePrices));
            }
        }

        /// <summary>
        /// Setter persists the enum as its int value, matching the int read in the constructor.
        /// </summary>
        private MarketStatisticsRange _staticitsRange;
        public MarketStatisticsRange TradeStatisticsRange
        {
            get { return _staticitsRange; }
            set
            {
                if (value == _staticitsRange) return;
                _staticitsRange = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ORDER_PANEL_STAT_RANGE].Value = (int)value;
                NotifyPropertyChanged(nameof(TradeStatisticsRange));
            }
        }
        /// <summary>
        /// Published-only filter defaults to true through the constructor.
        /// </summary>
        private bool _publishedOnly;
        public bool PublishedOnly
        {
            get { return _publishedOnly; }
            set
            {
                if (value == _publishedOnly) return;
                _publishedOnly = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ONLY_PUBLISHED_ITEMS].Checked = value;
                NotifyPropertyChanged(nameof(PublishedOnly));
            }
        }

        /// <summary>
        /// Capital cap flag, off by default.
        /// </summary>
        private bool _enableMaxCapital = false;
        public bool MaxCapitalEnabled
        {
            get { return _enableMaxCapital; }
            set
            {
                if (value == _enableMaxCapital) return;
                _enableMaxCapital = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ENABLE_MAX_CAPITAL].Checked = value;
                NotifyPropertyChanged(nameof(MaxCapitalEnabled));
            }
        }


        /// <summary>
        /// Initializer repeats the constructor fallback of 5000000.
        /// </summary>
        private decimal _maxCapital = 5000000;
        public decimal MaxCapital
        {
            get { return _maxCapital; }
            set
            {
                if (value == _maxCapital) return;
                _maxCapital = value;
                ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_MAX_CAPITAL].Decimal = value;
                NotifyPropertyChanged(nameof(MaxCapital));
            }
        }


        /// <summary>
        /// Unlike the settings above, the long range period and the distance filters below are not
        /// read from or written to config, so they return to these initializers each time the view
        /// model is built.
        /// </summary>
        private decimal _longRangePeriod = 180;
        public decimal LongRangePriod
        {
            get { return _longRangePeriod; }
            set
            {
                if (value == _longRangePeriod) return;
                _longRangePeriod = value;
                NotifyPropertyChanged(nameof(LongRangePriod));
            }
        }

        /// <summary>
        /// Peak distance filter starts enabled at 20.
        /// </summary>
        private bool _enableDistPeak = true;
        public bool DistanceToPeakEnabled
        {
            get { return _enableDistPeak; }
            set
            {
                if (value == _enableDistPeak) return;
                _enableDistPeak = value;
                NotifyPropertyChanged(nameof(DistanceToPeakEnabled));
            }
        }

        private decimal _distanceToPeak = 20;
        public decimal DistanceToPeak
        {
            get { return _distanceToPeak; }
            set
            {
                if (value == _distanceToPeak) return;
                _distanceToPeak = value;
                NotifyPropertyChanged(nameof(DistanceToPeak));
            }
        }

        /// <summary>
        /// Bottom distance filter also starts enabled.
        /// </summary>
        private bool _enableDistBottom = true;
        public bool DistanceToBottomEnabled
        {
            get { return _enableDistBottom; }
            set
            {
                if (value == _enableDistBottom) return;
                _enableDistBottom = value;
                NotifyPropertyChanged(nameof(DistanceToBottomEnabled));
            }
        }

        /// <summary>
        /// Defaults to 20, the same as the peak distance; like it, changes only raise a property
        /// change.
        /// </summary>
        private decimal _distanceToBottom = 20;
        public decimal DistanceToBottom
        {
            get { return _distanceToBottom; }
            set
            {
                if (value == _distanceToBottom) return;
                _distanceToBottom = value;
                NotifyPropertyChanged(nameof(DistanceToBottom));
            }
        }
    }
}
