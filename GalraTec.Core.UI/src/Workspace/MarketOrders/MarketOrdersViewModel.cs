/*
 * Holds the bindable state of the market orders workspace: empty-list messages, order lists for
 * both sides, totals, update and expiry times, item labels, volume and price statistics, filters
 * and undercut settings. Every setter stores the value and raises NotifyPropertyChanged only when
 * it differs from the stored one, so assigning the current value is silent. A few setters also
 * write through to pane settings or raise their own events for code that must react beyond
 * bindings. The Refreshed methods let code in the assembly raise the public order-updated events
 * for single rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

class MarketOrdersViewModel : ViewModelBase
{
    /// <summary>
    /// The three empty-list messages start as loading texts until other code assigns new ones.
    /// </summary>
    private string _historyListMessage = "loading orders...";
    private string _buyListMessage = "loading BUY orders...";
    private string _sellListMessage = "loading SELL orders...";

    /// <summary>
    /// Reads the static settings declared on the next line. Static initializers run before any
    /// instance is built, so the declaration order causes no problem. A missing entry defaults to
    /// true.
    /// </summary>
    private bool _showMyCorpOrders = _paneSettings["showMyCorpOrders"].GetValueOrDefault(true);
    /// <summary>
    /// Because this field is static, every instance of the view model reads and writes the same
    /// marketOrders settings collection, fetched once for the type.
    /// </summary>
    private static GalraTecConfigCollection _paneSettings = ConfigManager.GetPaneSettings("marketOrders").Settings;
    private bool _schools;
    private bool _starter;
    private bool _forceEsi;
    public string EmptyHistoryListMessage
    {
        get => _historyListMessage;
        set
        {
            // Strings compare by value, so assigning an equal string held in a different object
            // raises no notification.
            if (value != _historyListMessage)
            {
                _historyListMessage = value;
                NotifyPropertyChanged(nameof(EmptyHistoryListMessage));
            }
        }
    }
    public string EmptyBuyListMessage
    {
        get => _buyListMessage;
        set
        {
            if (value != _buyListMessage)
            {
                _buyListMessage = value;
                NotifyPropertyChanged(nameof(EmptyBuyListMessage));
            }
        }
    }
    public string EmptySellListMessage
    {
        get => _sellListMessage;
        set
        {
            if (value != _sellListMessage)
            {
                _sellListMessage = value;
                NotifyPropertyChanged(nameof(EmptySellListMessage));
            }
        }
    }

    List<MarketOrdersModel> _buyOrders;
    /// <summary>
    /// Lists compare by reference. Assigning a new list notifies even if its contents match, while
    /// adding or removing items in the current list raises nothing. Bindings therefore only see
    /// changes when a new list is assigned, and the same holds for every list property here.
    /// </summary>
    public List<MarketOrdersModel> BuyOrders
    {
        get => _buyOrders;
        internal set
        {
            if (value != _buyOrders)
            {
                _buyOrders = value;
                NotifyPropertyChanged(nameof(BuyOrders));
            }
        }
    }

    List<MarketOrdersModel> _allBuyOrders;
    public List<MarketOrdersModel> AllBuyOrders
    {
        get => _allBuyOrders;
        internal set
        {
            if (value != _allBuyOrders)
            {
                _allBuyOrders = value;
                NotifyPropertyChanged(nameof(AllBuyOrders));
            }
        }
    }

    List<MarketOrdersModel> _sellOrders;
    public List<MarketOrdersModel> SellOrders
    {
        get => _sellOrders;
        internal set
        {
            if (value != _sellOrders)
            {
                _sellOrders = value;
                NotifyPropertyChanged(nameof(SellOrders));
            }
        }
    }

    List<MarketOrdersModel> _allSellOrders;
    public List<MarketOrdersModel> AllSellOrders
    {
        get => _allSellOrders;
        internal set
        {
            if (value != _allSellOrders)
            {
                _allSellOrders = value;
                NotifyPropertyChanged(nameof(AllSellOrders));
            }
        }
    }

    List<MarketOrdersModel> _historicBuyOrders;
    public List<MarketOrdersModel> HistoricBuyOrders
    {
        get => _historicBuyOrders;
        internal set
        {
            if (value != _historicBuyOrders)
            {
                _historicBuyOrders = value;
                NotifyPropertyChanged(nameof(HistoricBuyOrders));
            }
        }
    }

    List<MarketOrdersModel> _historicSellOrders;
    public List<MarketOrdersModel> HistoricSellOrders
    {
        get => _historicSellOrders;
        internal set
        {
            if (value != _historicSellOrders)
            {
                _historicSellOrders = value;
                NotifyPropertyChanged(nameof(HistoricSellOrders));
            }
        }
    }

    /// <summary>
    /// Total and remaining buy volume share one declaration line, but each has its own property and
    /// notification.
    /// </summary>
    long _totalBuyVol, _remainBuyVol;
    public long TotalBuyVolume
    {
        get => _totalBuyVol;
        internal set
        {
            if (value != _totalBuyVol)
            {
                _totalBuyVol = value;
                NotifyPropertyChanged(nameof(TotalBuyVolume));
            }
        }
    }
    public long RemainBuyVolume
    {
        get => _remainBuyVol;
        internal set
        {
            if (value != _remainBuyVol)
            {
                _remainBuyVol = value;
                NotifyPropertyChanged(nameof(RemainBuyVolume));
            }
        }
    }

    double _totalBuyAmount, _remianBuyAmount;
    /// <summary>
    /// The double setters use !=, so assigning NaN over NaN still counts as a change and notifies
    /// every time. 0.0 and -0.0 compare equal and do not notify.
    /// </summary>
    public double TotalBuyAmount
    {
        get => _totalBuyAmount;
        internal set
        {
            if (value != _totalBuyAmount)
            {
                _totalBuyAmount = value;
                NotifyPropertyChanged(nameof(TotalBuyAmount));
            }
        }
    }
    public double RemainBuyAmount
    {
        get => _remianBuyAmount;
        internal set
        {
            if (value != _remianBuyAmount)
            {
                _remianBuyAmount = value;
                NotifyPropertyChanged(nameof(RemainBuyAmount));
            }
        }
    }

    double _totalEscrow;
    public double TotalEscrow
    {
        get => _totalEscrow;
        internal set
        {
            if (value != _totalEscrow)
            {
                _totalEscrow = value;
                NotifyPropertyChanged(nameof(TotalEscrow));
            }
        }
    }

    int _totalBuyOrders;
    public int TotalBuyOrders
    {
        get => _totalBuyOrders;
        internal set
        {
            if (value != _totalBuyOrders)
            {
                _totalBuyOrders = value;
                NotifyPropertyChanged(nameof(TotalBuyOrders));
            }
        }
    }
    int _totalSellOrders;
    public int TotalSellOrders
    {
        get => _totalSellOrders;
        internal set
        {
            if (value != _totalSellOrders)
            {
                _totalSellOrders = value;
                NotifyPropertyChanged(nameof(TotalSellOrders));
            }
        }
    }

    long _totalSellVol, _remainSellVol;
    public long TotalSellVolume
    {
        get => _totalSellVol;
        internal set
        {
            if (value != _totalSellVol)
            {
                _totalSellVol = value;
                NotifyPropertyChanged(nameof(TotalSellVolume));
            }
        }
    }
    public long RemainSellVolume
    {
        get => _remainSellVol;
        internal set
        {
            if (value != _remainSellVol)
            {
                _remainSellVol = value;
                NotifyPropertyChanged(nameof(RemainSellVolume));
            }
        }
    }

    double _totalSellAmount, _remainSellAmount;
    public double TotalSellAmount
    {
        get => _totalSellAmount;
        internal set
        {
            if (value != _totalSellAmount)
            {
                _totalSellAmount = value;
                NotifyPropertyChanged(nameof(TotalSellAmount));
            }
        }
    }
    public double RemainSellAmount
    {
        get => _remainSellAmount;
        internal set
        {
            if (value != _remainSellAmount)
            {
                _remainSellAmount = value;
                NotifyPropertyChanged(nameof(RemainSellAmount));
            }
        }
    }

    /// <summary>
    /// LastUpdated is backed by a differently named field. Lifted nullable comparison treats two
    /// nulls as equal, and a null against a value as a change.
    /// </summary>
    DateTime? _charOrdersLastModified;
    public DateTime? LastUpdated
    {
        get => _charOrdersLastModified;
        internal set
        {
            if (value != _charOrdersLastModified)
            {
                _charOrdersLastModified = value;
                NotifyPropertyChanged(nameof(LastUpdated));
            }
        }
    }
    DateTime? _charOrderEsiExpires;
    public DateTime? EsiExpires
    {
        get => _charOrderEsiExpires;
        internal set
        {
            if (value != _charOrderEsiExpires)
            {
                _charOrderEsiExpires = value;
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }
    }


    /// <summary>
    /// The sell and buy market timestamps are independent, so each side carries its own last market
    /// refresh.
    /// </summary>
    DateTime? _sellRegionLastUpdated;
    public DateTime? SellMarketLastUpdated
    {
        get => _sellRegionLastUpdated;
        internal set
        {
            if (value != _sellRegionLastUpdated)
            {
                _sellRegionLastUpdated = value;
                NotifyPropertyChanged(nameof(SellMarketLastUpdated));
            }
        }
    }

    DateTime? _buyRegionLastUpdated;
    public DateTime? BuyMarketLastUpdated
    {
        get => _buyRegionLastUpdated;
        internal set
        {
            if (value != _buyRegionLastUpdated)
            {
                _buyRegionLastUpdated = value;
                NotifyPropertyChanged(nameof(BuyMarketLastUpdated));
            }
        }
    }

    List<MarketOrdersModel> _buyProfitOrders;
    public List<MarketOrdersModel> BuyProfitOrders
    {
        get => _buyProfitOrders;
        internal set
        {
            if (value != _buyProfitOrders)
            {
                _buyProfitOrders = value;
                NotifyPropertyChanged(nameof(BuyProfitOrders));
            }
        }
    }

    List<MarketOrdersModel> _sellProfitOrders;
    public List<MarketOrdersModel> SellProfitOrders
    {
        get => _sellProfitOrders;
        internal set
        {
            if (value != _sellProfitOrders)
            {
                _sellProfitOrders = value;
                NotifyPropertyChanged(nameof(SellProfitOrders));
            }
        }
    }

    List<MarketOrdersModel> _buySimilarOrders;
    public List<MarketOrdersModel> BuySimilarOrders
    {
        get => _buySimilarOrders;
        internal set
        {
            if (value != _buySimilarOrders)
            {
                _buySimilarOrders = value;
                NotifyPropertyChanged(nameof(BuySimilarOrders));
            }
        }
    }

    List<MarketOrdersModel> _sellSimilarOrders;
    public List<MarketOrdersModel> SellSimilarOrders
    {
        get => _sellSimilarOrders;
        internal set
        {
            if (value != _sellSimilarOrders)
            {
                _sellSimilarOrders = value;
                NotifyPropertyChanged(nameof(SellSimilarOrders));
            }
        }
    }

    Image _typeImage;
    /// <summary>
    /// The setter only swaps references. It does not dispose the image it replaces.
    /// </summary>
    public Image TypeImage
    {
        get => _typeImage;
        internal set
        {
            if (value != _typeImage)
            {
                _typeImage = value;
                NotifyPropertyChanged(nameof(TypeImage));
            }
        }
    }

    string _typeName;
    public string TypeName
    {
        get => _typeName;
        internal set
        {
            if (value != _typeName)
            {
                _typeName = value;
                NotifyPropertyChanged(nameof(TypeName));
            }
        }
    }

    string _region;
    public string Region
    {
        get => _region;
        internal set
        {
            if (value != _region)
            {
                _region = value;
                NotifyPropertyChanged(nameof(Region));
            }
        }
    }

    /// <summary>
    /// Sell-side counterparts of TypeImage, TypeName and Region, so the two sides can hold
    /// different items or regions at the same time.
    /// </summary>
    Image _sellTypeImage;
    public Image SellTypeImage
    {
        get => _sellTypeImage;
        internal set
        {
            if (value != _sellTypeImage)
            {
                _sellTypeImage = value;
                NotifyPropertyChanged(nameof(SellTypeImage));
            }
        }
    }

    string _sellTypeName;
    public string SellTypeName
    {
        get => _sellTypeName;
        internal set
        {
            if (value != _sellTypeName)
            {
                _sellTypeName = value;
                NotifyPropertyChanged(nameof(SellTypeName));
            }
        }
    }

    string _sellRegion;
    public string SellRegion
    {
        get => _sellRegion;
        internal set
        {
            if (value != _sellRegion)
            {
                _sellRegion = value;
                NotifyPropertyChanged(nameof(SellRegion));
            }
        }
    }

    /// <summary>
    /// Volume and stock figures for the buy side. The Sell-prefixed properties below hold the same
    /// set for the sell side in separately named fields.
    /// </summary>
    long _24h;
    public long VolumePast24h
    {
        get => _24h;
        internal set
        {
            if (value != _24h)
            {
                _24h = value;
                NotifyPropertyChanged(nameof(VolumePast24h));
            }
        }
    }

    long _7days;
    public long VolumePast7days
    {
        get => _7days;
        internal set
        {
            if (value != _7days)
            {
                _7days = value;
                NotifyPropertyChanged(nameof(VolumePast7days));
            }
        }
    }
    long _30days;
    public long VolumePast30days
    {
        get => _30days;
        internal set
        {
            if (value != _30days)
            {
                _30days = value;
                NotifyPropertyChanged(nameof(VolumePast30days));
            }
        }
    }

    long _90days;
    public long VolumePast90days
    {
        get => _90days;
        internal set
        {
            if (value != _90days)
            {
                _90days = value;
                NotifyPropertyChanged(nameof(VolumePast90days));
            }
        }
    }

    long _stock;
    public long TotalStock
    {
        get => _stock;
        internal set
        {
            if (value != _stock)
            {
                _stock = value;
                NotifyPropertyChanged(nameof(TotalStock));
            }
        }
    }

    long _sell24h;
    public long SellVolumePast24h
    {
        get => _sell24h;
        internal set
        {
            if (value != _sell24h)
            {
                _sell24h = value;
                NotifyPropertyChanged(nameof(SellVolumePast24h));
            }
        }
    }

    long _sell7days;
    public long SellVolumePast7days
    {
        get => _sell7days;
        internal set
        {
            if (value != _sell7days)
            {
                _sell7days = value;
                NotifyPropertyChanged(nameof(SellVolumePast7days));
            }
        }
    }
    long _sell30days;
    public long SellVolumePast30days
    {
        get => _sell30days;
        internal set
        {
            if (value != _sell30days)
            {
                _sell30days = value;
                NotifyPropertyChanged(nameof(SellVolumePast30days));
            }
        }
    }

    long _sell90days;
    public long SellVolumePast90days
    {
        get => _sell90days;
        internal set
        {
            if (value != _sell90days)
            {
                _sell90days = value;
                NotifyPropertyChanged(nameof(SellVolumePast90days));
            }
        }
    }

    long _sellStock;
    public long SellTotalStock
    {
        get => _sellStock;
        internal set
        {
            if (value != _sellStock)
            {
                _sellStock = value;
                NotifyPropertyChanged(nameof(SellTotalStock));
            }
        }
    }

    /// <summary>
    /// The averages, unit profit, stock change and ROI are plain stored values. Nothing here
    /// derives one from another, so whoever fills them must keep them consistent.
    /// </summary>
    double _avgBuyPrice;
    public double AvgBuyPricePast30days
    {
        get => _avgBuyPrice;
        internal set
        {
            if (value != _avgBuyPrice)
            {
                _avgBuyPrice = value;
                NotifyPropertyChanged(nameof(AvgBuyPricePast30days));
            }
        }
    }

    double _avgSellPrice;
    public double AvgSellPricePast30days
    {
        get => _avgSellPrice;
        internal set
        {
            if (value != _avgSellPrice)
            {
                _avgSellPrice = value;
                NotifyPropertyChanged(nameof(AvgSellPricePast30days));
            }
        }
    }

    double _avgUnitPrift;
    public double AvgUnitProfitPast30days
    {
        get => _avgUnitPrift;
        internal set
        {
            if (value != _avgUnitPrift)
            {
                _avgUnitPrift = value;
                NotifyPropertyChanged(nameof(AvgUnitProfitPast30days));
            }
        }
    }

    long _stockChange30d;
    public long StockChangePast30days
    {
        get => _stockChange30d;
        internal set
        {
            if (value != _stockChange30d)
            {
                _stockChange30d = value;
                NotifyPropertyChanged(nameof(StockChangePast30days));
            }
        }
    }

    double _avgRoi30d;
    public double AvgRoiPast30days
    {
        get => _avgRoi30d;
        internal set
        {
            if (value != _avgRoi30d)
            {
                _avgRoi30d = value;
                NotifyPropertyChanged(nameof(AvgRoiPast30days));
            }
        }
    }

    /// <summary>
    /// Sell-side equivalents of the 30-day figures above; their field names differ from the
    /// buy-side pattern.
    /// </summary>
    double _sellUnitProft;
    public double SellAvgUnitProfitPast30days
    {
        get => _sellUnitProft;
        internal set
        {
            if (value != _sellUnitProft)
            {
                _sellUnitProft = value;
                NotifyPropertyChanged(nameof(SellAvgUnitProfitPast30days));
            }
        }
    }

    double _sellAvgBuyPrice;
    public double SellAvgBuyPricePast30days
    {
        get => _sellAvgBuyPrice;
        internal set
        {
            if (value != _sellAvgBuyPrice)
            {
                _sellAvgBuyPrice = value;
                NotifyPropertyChanged(nameof(SellAvgBuyPricePast30days));
            }
        }
    }

    double _sellAvgPrice;
    public double SellAvgSellPricePast30days
    {
        get => _sellAvgPrice;
        internal set
        {
            if (value != _sellAvgPrice)
            {
                _sellAvgPrice = value;
                NotifyPropertyChanged(nameof(SellAvgSellPricePast30days));
            }
        }
    }

    long _sellStockChange;
    public long SellStockChangePast30days
    {
        get => _sellStockChange;
        internal set
        {
            if (value != _sellStockChange)
            {
                _sellStockChange = value;
                NotifyPropertyChanged(nameof(SellStockChangePast30days));
            }
        }
    }

    double _sellRoi;
    public double SellAvgRoiPast30days
    {
        get => _sellRoi;
        internal set
        {
            if (value != _sellRoi)
            {
                _sellRoi = value;
                NotifyPropertyChanged(nameof(SellAvgRoiPast30days));
            }
        }
    }

    /// <summary>
    /// Unlike ShowMyCorpOrders, this flag is neither loaded from nor saved to settings, so it
    /// starts false for each new instance.
    /// </summary>
    bool _showExpiredOrders;
    /// <summary>
    /// Both ranges start at the enum's zero value until set. Passing such a range to
    /// MarketOrdersUtil.UpdateMarketStatistics gives a zero-day window, which clears the statistics
    /// fields instead of filling them.
    /// </summary>
    MarketStatisticsRange _staticitsRange, _sellStaticitsRange;

    /// <summary>
    /// Raised with the new value, after the property has already been stored and notified.
    /// </summary>
    internal event Action<bool> ShowCorpOrdersChanged;
    internal event Action<bool> ShowExpiredOrdersChanged;

    /// <summary>
    /// On a change the steps run in order: store, notify bindings, save to the marketOrders
    /// setting, then raise ShowCorpOrdersChanged. Handlers therefore already see the stored value
    /// and the saved setting.
    /// </summary>
    public bool ShowMyCorpOrders
    {
        get => _showMyCorpOrders;
        set
        {
            if (value != _showMyCorpOrders)
            {
                _showMyCorpOrders = value;
                NotifyPropertyChanged(nameof(ShowMyCorpOrders));

                _paneSettings["showMyCorpOrders"].Checked = value;

                ShowCorpOrdersChanged?.Invoke(value);
            }
        }
    }

    /// <summary>
    /// Same pattern as ShowMyCorpOrders but without saving, with ShowExpiredOrdersChanged raised
    /// last.
    /// </summary>
    public bool ShowExpiredOrders
    {
        get => _showExpiredOrders;
        set
        {
            if (value != _showExpiredOrders)
            {
                _showExpiredOrders = value;
                NotifyPropertyChanged(nameof(ShowExpiredOrders));

                ShowExpiredOrdersChanged?.Invoke(value);
            }
        }
    }

    public event Action<MarketOrdersModel> BuyOrderUpdated;
    public event Action<MarketOrdersModel> SellOrderUpdated;

    /// <summary>
    /// The null-conditional invoke makes these calls no-ops when nothing is subscribed. Otherwise
    /// subscribers run synchronously on the calling thread before the method returns.
    /// </summary>
    internal void BuyOrderRefreshed(MarketOrdersModel buyOrder) => BuyOrderUpdated?.Invoke(buyOrder);
    internal void SellOrderRefreshed(MarketOrdersModel sellOrder) => SellOrderUpdated?.Invoke(sellOrder);

    /// <summary>
    /// A second pair of row events, kept apart from the pair above so subscribers can handle each
    /// kind of refresh separately.
    /// </summary>
    public event Action<MarketOrdersModel> MarketBuyOrderUpdated;
    public event Action<MarketOrdersModel> MarketSellOrderUpdated;

    internal void MarketBuyOrderRefreshed(MarketOrdersModel buyOrder) => MarketBuyOrderUpdated?.Invoke(buyOrder);
    internal void MarketSellOrderRefreshed(MarketOrdersModel sellOrder) => MarketSellOrderUpdated?.Invoke(sellOrder);

    /// <summary>
    /// Changing the range only stores and notifies. Any recalculation of statistics is left to
    /// whoever reacts to the notification.
    /// </summary>
    public MarketStatisticsRange BuyStatisticsRange
    {
        get => _staticitsRange;
        set
        {
            if (value != _staticitsRange)
            {
                _staticitsRange = value;
                NotifyPropertyChanged(nameof(BuyStatisticsRange));
            }
        }
    }

    /// <summary>
    /// The sell range is held apart from the buy range, so each side can use its own statistics
    /// window.
    /// </summary>
    public MarketStatisticsRange SellStatisticsRange
    {
        get => _sellStaticitsRange;
        set
        {
            if (value != _sellStaticitsRange)
            {
                _sellStaticitsRange = value;
                NotifyPropertyChanged(nameof(SellStatisticsRange));
            }
        }
    }

    /// <summary>
    /// ShowSchools and ShowStarterStations start false and are not persisted.
    /// </summary>
    public bool ShowSchools
    {
        get => _schools;
        set
        {
            if (value != _schools)
            {
                _schools = value;
                NotifyPropertyChanged(nameof(ShowSchools));
            }
        }
    }

    public bool ShowStarterStations
    {
        get => _starter;
        set
        {
            if (value != _starter)
            {
                _starter = value;
                NotifyPropertyChanged(nameof(ShowStarterStations));
            }
        }
    }

    /// <summary>
    /// The buy and sell scope lists each hold two options with keys -1 and 32767. The scope
    /// selection properties below store one of these keys.
    /// </summary>
    public List<OptionItem> BuyUnderCutScopeOptions { get; } =
    [
        new()  { Key = -1,    Name = "Station" },
        new()  { Key = 32767, Name = "Region" }
    ];
    /// <summary>
    /// Scope and amount defaults come from the industryCalculator pane settings, not marketOrders,
    /// so they share storage with any other user of that pane. Buy defaults to key 32767, the
    /// option named Region, and sell defaults to -1, the option named Station. Each instance reads
    /// these values when it is constructed.
    /// </summary>
    int _buyUndercutScope = ConfigManager.GetPaneSettings("industryCalculator").Settings["buyUnderCutScope"].GetValueOrDefault(32767);

    public List<OptionItem> SellUnderCutScopeOptions { get; } =
    [
        new()  { Key = -1,    Name = "Station" },
        new()  { Key = 32767, Name = "Region" }
    ];
    int _sellUndercutScope = ConfigManager.GetPaneSettings("industryCalculator").Settings["sellUnderCutScope"].GetValueOrDefault(-1);

    /// <summary>
    /// Both undercut amounts default to 0.01 when unset, and the decimal type keeps that amount
    /// exact.
    /// </summary>
    decimal _buyUndercutAmount = ConfigManager.GetPaneSettings("industryCalculator").Settings["buyUnderCutAmount"].GetValueOrDefault(0.01m);
    decimal _sellUndercutAmount = ConfigManager.GetPaneSettings("industryCalculator").Settings["sellUnderCutAmount"].GetValueOrDefault(0.01m);

    /// <summary>
    /// The new key is written back through Value, and nothing checks that it is one of the option
    /// keys. The settings collection is looked up again on each write rather than cached.
    /// </summary>
    public int BuyUnderCutScopeSelection
    {
        get => _buyUndercutScope;
        set
        {
            if (value != _buyUndercutScope)
            {
                _buyUndercutScope = value;
                NotifyPropertyChanged(nameof(BuyUnderCutScopeSelection));
                ConfigManager.GetPaneSettings("industryCalculator").Settings["buyUnderCutScope"].Value = value;
            }
        }
    }

    public int SellUnderCutScopeSelection
    {
        get => _sellUndercutScope;
        set
        {
            if (value != _sellUndercutScope)
            {
                _sellUndercutScope = value;
                NotifyPropertyChanged(nameof(SellUnderCutScopeSelection));
                ConfigManager.GetPaneSettings("industryCalculator").Settings["sellUnderCutScope"].Value = value;
            }
        }
    }

    /// <summary>
    /// Amounts are saved through the Decimal member to match their type, while the scopes use
    /// Value.
    /// </summary>
    public decimal BuyUndercutAmount
    {
        get => _buyUndercutAmount;
        set
        {
            if (value != _buyUndercutAmount)
            {
                _buyUndercutAmount = value;
                NotifyPropertyChanged(nameof(BuyUndercutAmount));
                ConfigManager.GetPaneSettings("industryCalculator").Settings["buyUnderCutAmount"].Decimal = value;
            }
        }
    }

    public decimal SellUndercutAmount
    {
        get => _sellUndercutAmount;
        set
        {
            if (value != _sellUndercutAmount)
            {
                _sellUndercutAmount = value;
                NotifyPropertyChanged(nameof(SellUndercutAmount));
                ConfigManager.GetPaneSettings("industryCalculator").Settings["sellUnderCutAmount"].Decimal = value;
            }
        }
    }

    /// <summary>
    /// Not persisted, so it starts false for each instance.
    /// </summary>
    public bool ForceEsiSync
    {
        get => _forceEsi;
        set
        {
            if (value != _forceEsi)
            {
                _forceEsi = value;
                NotifyPropertyChanged(nameof(ForceEsiSync));
            }
        }
    }
}
