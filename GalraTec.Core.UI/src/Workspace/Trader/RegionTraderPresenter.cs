/*
 * Finds goods that can be bought from sell orders in other regions and sold at a chosen target
 * market, and keeps the view model's lists in step. CharacterSelected starts LoadCache, which
 * fills the option lists and lookup tables; ScanForOpportunties waits on that task, refills every
 * market cache that a change of marketplace, period, region, sync or orders group has set to null,
 * and hands the data to MakeOpportunities. MakeOpportunities meets each type's demand from its
 * source orders in list order and totals the result with SetTotals. Checking rows rebuilds a
 * per-station shopping list, pasted inventory text feeds the in-transit counts that are subtracted
 * from demand, and missing icons are downloaded on one background task at a time.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using EsiSharp;
using GalraTec.Core.Cache;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using Clipboard = System.Windows.Forms.Clipboard;

namespace GalraTec.Core.UI.Workspace.Trader;

/// <summary>
/// The controller class that represents the Regional Day-Trader page: goods bought from sell
/// orders in the source region(s) and hauled to the target marketplace, where they are sold with
/// sell orders. The tree has a root per source station, a branch per item type and a leaf per
/// source order.
/// </summary>
internal class RegionTraderPresenter : PresenterBase
{
  /// <summary>
  /// Source region choice that takes sell orders from every region in the database.
  /// </summary>
  private const int ALL_REGIONS_ID = 0;

  /// <summary>
  /// Subscribes to the business layer and view model events whose handlers set caches to null, so
  /// that the next scan reloads them.
  /// </summary>
  internal RegionTraderPresenter(WorkspaceSelectorBase workspace) : base(workspace)
  {
    var b = AppState.Get.Business;
    b.EsiSyncCompleted += Business_EsiSyncCompleted;
    this.ViewModel.MarketplaceChanged += ViewModel_MarketplaceChanged;
    this.ViewModel.SourceRegionChanged += ViewModel_SourceRegionChanged;
    this.ViewModel.PriceHistoryChanged += ViewModel_PriceHistoryChanged;
    this.ViewModel.Favorites = _tagCache.TradeFavoriteSet;
  }

  private void ViewModel_MarketplaceChanged()
  {
    // Reading the last-modified record goes to the database, so it runs on a pool thread and is
    // not awaited.
    Task.Run(SetEsiLastUpdated).FireAndForget();
  }

  private void ViewModel_SourceRegionChanged()
  {
    // The source orders are read again on the next scan.
    _sourceOrders = null;
  }

  private void ViewModel_PriceHistoryChanged()
  {
    // Region statistics depend on the period length, so the next scan reads them again.
    _regionMarketStats = null;
  }

  /// <summary>
  /// Gets a reference to the view model
  /// </summary>
  internal RegionTraderViewModel ViewModel { get; } = new();

  private RegionTraderTreeNode? _selectedItem;
  private List<MarketOptionModel> _marketOptions = [];
  /// <summary>
  /// Filled by LoadAssetScopesAndOrderGroups; LoadActiveOrders reads both maps to turn a selected
  /// key into owner ids.
  /// </summary>
  private Dictionary<int, AssetScopeModel> _scopes;
  private Dictionary<int, AccountingGroupModel> _groups;
  private Dictionary<int, (string, float?)> _packagedVolumes;
  private Dictionary<long, string>? _locNames;
  /// <summary>
  /// The market caches below stay null until first needed. A null value means the next scan reloads
  /// it, which is how the event handlers and ScanForOpportunties invalidate them.
  /// </summary>
  private Dictionary<int, double>? _marketSellPrices;
  private Dictionary<int, decimal>? _marketSupplyVol;
  private HashSet<int>? _updatedMarketStats;
  private Dictionary<int, PeriodMarketStatsModel>? _regionMarketStats;
  private Dictionary<int, long>? _activeSellOrderUnits;
  private Dictionary<int, List<TradeOpportunityModel>>? _sourceOrders;
  private AssetsWarehouse? _assetsWarehouse;
  /// <summary>
  /// A pair of trade unit totals per type. MakeOpportunities divides Item2 of the station pair by
  /// the sum of both items of the region pair to get the sell share.
  /// </summary>
  private Dictionary<int, (long, long)>? _stationSplitUnits;
  private Dictionary<int, (long, long)>? _regionSplitUnits;
  /// <summary>
  /// Starts completed, so a scan made before any character is selected does not wait.
  /// </summary>
  private Task _loadCacheTask = Task.CompletedTask;
  /// <summary>
  /// The marketplace, period start and orders group that the caches were built for; each scan
  /// compares them with the view model to decide what to drop.
  /// </summary>
  private long _cachedMarketPlaceId;
  private DateTime _cachedFrom = DateTime.MinValue;
  private int _cachedOrdersScope;
  private int[]? _orderOwners;
  /// <summary>
  /// Units pasted as in transit, per type. They persist across scans until cleared and are
  /// subtracted from demand.
  /// </summary>
  private readonly Dictionary<int, InTransitItemModel> _inTransit = [];
  /// <summary>
  /// SignalMissingIcon adds nodes here and FetchMissingIcons drains them.
  /// </summary>
  private readonly ConcurrentQueue<RegionTraderTreeNode> _missingIconQueue = new();
  private Task _missingIconsTask = Task.CompletedTask;
  private readonly TaggedTypesCache _tagCache = TaggedTypesCache.Get;
  /// <summary>
  /// Used instead of the white or black list while that list is turned off, so the lookups need no
  /// null check.
  /// </summary>
  private static readonly HashSet<int> s_emptySet = [];

  private void Business_EsiSyncCompleted()
  {
    // Synced orders replace the cached source orders.
    _sourceOrders = null;
  }

  internal override Task CharacterSelected(CharacterItem characterItem)
  {
    // The task is also kept in _loadCacheTask, which later scans await before they read the
    // caches.
    return _loadCacheTask = LoadCache();
  }

  private async Task LoadCache()
  {
    var vm = ViewModel;
    vm.EmptyListMessage = "loading metadata...";
    vm.Opportunities = null;
    // Awaiting a short delay with ConfigureAwait(false) moves the rest of the method onto a pool
    // thread, so the database reads below don't hold the caller.
    await Task.Delay(1).ConfigureAwait(false);
    var settings = ConfigManager.GetPaneSettings(RegionTraderViewModel.PANE_SETTINGS).Settings;

    // Market options and regions are built once, while no marketplace is selected yet.
    if (vm.SelectedMarketplace == 0)
    {
      _marketOptions = AppState.Get.DB.GetMarketOptions();
      List<OptionItem<long>> marketOptions = [];
      foreach (var option in _marketOptions)
      {
        // Options with a MarketId of 0 or less are left out of the list.
        if (option.MarketId > 0)
        {
          if (string.IsNullOrWhiteSpace(option.FullName))
          {
            // A market without a stored name has it resolved through the business layer; a null
            // result leaves the name null.
            var l = await AppState.Get.Business.ResolveLocation(option.MarketId, CurrentUserCharacter).ConfigureAwait(false);
            option.FullName = l?.Name;
          }

          marketOptions.Add(new OptionItem<long>(option.MarketId, option.FullName));
        }
      }

      // Uses Jita 4-4 when no setting is stored. If the stored market is not an option, the first
      // one is used.
      var marketplaceId = settings[RegionTraderViewModel.SETTING_TARGET_MARKETPLACE].GetValueOrDefault(60003760L);
      if (marketOptions.Find(x => x.Key == marketplaceId) == null)
        marketplaceId = marketOptions.First().Key;
      vm.MarketplaceOptions = marketOptions;
      vm.SelectedMarketplace = marketplaceId;

      var regions = AppState.Get.Business.GetRegionModels();
      // The regions are sorted by RegionModel's own ordering before the "All Regions" entry is put
      // first.
      regions.Sort();
      // Choosing this entry turns the region test in LoadSourceOrders off.
      regions.Insert(0, new RegionModel { RegionId = ALL_REGIONS_ID, RegionName = "All Regions" });
      vm.RegionList = regions;
      // Uses The Forge when no setting is stored.
      var regionId = settings[RegionTraderViewModel.SETTING_SOURCE_REGION].GetValueOrDefault(10000002);
      if (!regions.Exists(x => x.RegionId == regionId))
        regionId = ALL_REGIONS_ID;
      vm.SelectedRegion = regionId;
    }

    Task.Run(SetEsiLastUpdated).FireAndForget();

    // Both lookups are read again on every character selection, not only on the first.
    _packagedVolumes = AppState.Get.DB.GetAllPackagedVolumesTrader2();
    _locNames = AppState.Get.DB.GetLocationNames();

    LoadAssetScopesAndOrderGroups(settings);
    // Loads the asset warehouse for the scope chosen just above, so the first scan finds it ready.
    await CheckIfWarehouseScopeHasChanged().ConfigureAwait(false);
    vm.EmptyListMessage = "ready";
  }

  private void LoadActiveOrders()
  {
    var vm = ViewModel;
    // Turns the selected orders group into the owner ids whose active sell orders are counted:
    // keys below 1000000 are either the fixed scopes or an accounting group id, and larger keys
    // are asset scope ids whose group members are used.
    _orderOwners = vm.SelectedOrdersGroup switch
    {
      < 1000000 => vm.SelectedOrdersGroup switch
      {
        AssetsWarehouse.NoScope => null,
        AssetsWarehouse.CharacterScope => [CurrentCharacterId],
        AssetsWarehouse.CorporationScope => [CurrentCorporationId],
        _ => _groups[vm.SelectedOrdersGroup].Members.Keys.ToArray(),
      },
      _ => _groups[_scopes[vm.SelectedOrdersGroup].GroupId].Members.Keys.ToArray()
    };

    // With no owners the dictionary is empty, so no active units are subtracted from demand.
    _activeSellOrderUnits = _orderOwners == null ? [] : AppState.Get.DB.GetActiveSellUnitsForMarket(vm.SelectedMarketplace, _orderOwners);
    // Recorded so that ScanForOpportunties reloads when the group selection changes.
    _cachedOrdersScope = vm.SelectedOrdersGroup;
  }

  private void LoadAssetScopesAndOrderGroups(GalraTecConfigCollection settings)
  {
    // Both option lists start with the same three fixed scopes. Accounting groups flagged
    // IsShareAsset are added to both lists, and flagged asset scopes to the assets list alone.
    var assetScopeOptions = new List<ScopeOption>
    {
      new(AssetsWarehouse.NoScope, "None", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CharacterScope, "Current Character", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CorporationScope, "Current Corporation", ScopeTypeEnum.Scope)
    };
    var ordersGroupOptions = new List<ScopeOption>
    {
      new(AssetsWarehouse.NoScope, "None", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CharacterScope, "Current Character", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CorporationScope, "Current Corporation", ScopeTypeEnum.Scope)
    };

    _groups = AppState.Get.DB.GetAccountingGroups();
    // True for the first added option of each kind only; it is passed as ScopeOption's fourth
    // argument.
    bool first = true;
    foreach (var accountingGroup in _groups.Values)
    {
      if (accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsShareAsset))
      {
        var own = accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsOwn);
        // Groups flagged IsOwn get an " Assets" or " Orders" suffix; the others keep their plain
        // name.
        assetScopeOptions.Add(new ScopeOption(accountingGroup.Id, own ? $"{accountingGroup.Name} Assets" : accountingGroup.Name, ScopeTypeEnum.Accounting, first));
        ordersGroupOptions.Add(new ScopeOption(accountingGroup.Id, own ? $"{accountingGroup.Name} Orders" : accountingGroup.Name, ScopeTypeEnum.Accounting, first));
        first = false;
      }
    }

    _scopes = AppState.Get.DB.GetAssetScopes();
    first = true;
    foreach (var assetScope in _scopes.Values)
    {
      if (assetScope.ScopeFlags.HasFlag(AssetScopeFlags.IsShareAssset))
      {
        assetScopeOptions.Add(new ScopeOption(assetScope.ScopeId, assetScope.Name ?? "", ScopeTypeEnum.Outpost, first));
        first = false;
      }
    }

    // A stored key that is not an option falls back to the character scope.
    int assetsScope = settings[RegionTraderViewModel.SETTING_ASSETS_SCOPE].GetValueOrDefault(AssetsWarehouse.CharacterScope);
    if (!assetScopeOptions.Exists(x => x.Key == assetsScope))
      assetsScope = AssetsWarehouse.CharacterScope;
    // The orders group falls back to the character scope in the same way.
    int ordersGroup = settings[RegionTraderViewModel.SETTING_ACTIVE_ORDERS_GROUP].GetValueOrDefault(AssetsWarehouse.CharacterScope);
    if (!ordersGroupOptions.Exists(x => x.Key == ordersGroup))
      ordersGroup = AssetsWarehouse.CharacterScope;

    ViewModel.AssetsScopeOptions = assetScopeOptions;
    ViewModel.SelectedAssetsScope = assetsScope;
    ViewModel.OrdersGroupOptions = ordersGroupOptions;
    ViewModel.SelectedOrdersGroup = ordersGroup;
  }

  internal async Task CheckIfWarehouseScopeHasChanged()
  {
    // The fixed scopes map to the current character, the current corporation or 0; any other key
    // is itself used as the scope id.
    int scopeId = ViewModel.SelectedAssetsScope switch
    {
      AssetsWarehouse.CharacterScope => CurrentCharacterId,
      AssetsWarehouse.CorporationScope => CurrentCorporationId,
      AssetsWarehouse.NoScope => 0,
      _ => ViewModel.SelectedAssetsScope
    };

    // NoScope is typed as a character scope with id 0; other keys below 1000000 are accounting
    // groups and larger ones are asset scopes.
    var scopeType = ViewModel.SelectedAssetsScope switch
    {
      AssetsWarehouse.CharacterScope or AssetsWarehouse.CorporationScope or AssetsWarehouse.NoScope => ScopeTypeEnum.Character,
      < 1000000 => ScopeTypeEnum.Accounting,
      _ => ScopeTypeEnum.AssetScope
    };

    // A new warehouse is made only when the type or the id differs, so repeated scans reuse the
    // one already loaded.
    if (_assetsWarehouse == null || _assetsWarehouse.ScopeType != scopeType || _assetsWarehouse.ScopeId != scopeId)
      _assetsWarehouse = new(scopeId, scopeType);

    await _assetsWarehouse.LoadTask.ConfigureAwait(false);
  }

  /// <summary>
  /// Null when the selected id matches no option, as before LoadCache has built the list.
  /// </summary>
  private MarketOptionModel? TargetMarket => _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace);

  private void SetEsiLastUpdated()
  {
    var marketPlace = TargetMarket;
    if (marketPlace == null)
      return;
    // Ids below 70000000 read the region order sync record of the market's region; others read the
    // structure order sync record of the market itself.
    var lastUpd = marketPlace.MarketId < 70000000L
      ? AppState.Get.DB.GetLastModifiedRecord(SyncGroup.RegionOrders, marketPlace.RegionId, 0)
      : AppState.Get.DB.GetLastModifiedRecord(SyncGroup.StructureOrders, marketPlace.MarketId, 0);
    ViewModel.EsiLastUpdated = lastUpd.LastModified;
    ViewModel.EsiExpires = lastUpd.Expires;
  }

  /// <summary>
  /// True when a system's security is allowed by the chosen source security: high sec only, high
  /// and low sec, or any space.
  /// </summary>
  internal static bool IsAllowedSecurity(float security, int selectedSecurity) => selectedSecurity switch
  {
    0 => security >= 0.45f,
    1 => security > 0.0f,
    _ => true
  };

  /// <summary>
  /// Sell orders below the target's lowest sell price, per type and cheapest first, from the chosen
  /// source region(s). The target market's own orders are never a source.
  /// </summary>
  private void LoadSourceOrders(MarketOptionModel marketPlace)
  {
    var business = AppState.Get.Business;
    // Rebuilt from scratch, so orders kept for an earlier region choice are replaced.
    _sourceOrders = [];
    foreach (var order in AppState.Get.DB.GetRegionalOpportunitiesDirect2(marketPlace.MarketId, 0f))
    {
      // With a region chosen, an order whose system is unknown gives a null region, fails the test
      // and is dropped.
      if (ViewModel.SelectedRegion != ALL_REGIONS_ID && business.LookupSystemModel(order.SystemId)?.RegionId != ViewModel.SelectedRegion)
        continue;

      // Orders keep their database order inside each type's list, and MakeOpportunities walks them
      // in that order.
      if (!_sourceOrders.TryGetValue(order.TypeId, out var list))
        _sourceOrders.Add(order.TypeId, list = []);
      list.Add(order);
    }
  }

  internal async Task ScanForOpportunties()
  {
    await Task.Delay(1).ConfigureAwait(false);
    // Waits for LoadCache or an order book update to finish, so caches are not read while they
    // load; a fault in that task is rethrown here.
    await _loadCacheTask.ConfigureAwait(false);
    var vm = ViewModel;
    var marketPlace = TargetMarket;
    if (marketPlace == null)
    {
      vm.EmptyListMessage = "select a target marketplace";
      return;
    }

    // On a marketplace change, all market-level caches are dropped.
    if (_cachedMarketPlaceId != vm.SelectedMarketplace)
    {
      _marketSellPrices = null;
      _marketSupplyVol = null;
      _activeSellOrderUnits = null;
      _sourceOrders = null;
      _stationSplitUnits = null;
      _regionSplitUnits = null;
      _regionMarketStats = null;
      _updatedMarketStats = null;
      _cachedMarketPlaceId = vm.SelectedMarketplace;
    }

    // With PriceHistoryDays 30 this is the UTC date 30 days back at 00:00, so it moves once a day
    // and whenever the period changes; either change drops the period-based caches.
    DateTime from = DateTime.UtcNow.AddDays(-(int)vm.PriceHistoryDays).Date;
    if (_cachedFrom != from)
    {
      _regionMarketStats = null;
      _stationSplitUnits = null;
      _regionSplitUnits = null;
      _cachedFrom = from;
    }

    // The list is cleared before the slow loads, so that the progress messages below can be shown.
    vm.Opportunities = null;
    if (_activeSellOrderUnits == null || _cachedOrdersScope != vm.SelectedOrdersGroup)
    {
      vm.EmptyListMessage = "loading active orders...";
      // The active orders are loaded on a pool thread.
      await Task.Run(LoadActiveOrders).ConfigureAwait(false);
    }

    vm.EmptyListMessage = "loading assets...";
    await CheckIfWarehouseScopeHasChanged().ConfigureAwait(false);

    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    vm.EmptyListMessage = "loading market prices...";
    // ??= keeps a cached dictionary and reads a new one only after it has been set to null.
    _marketSellPrices ??= AppState.Get.DB.GetTargetMarketSellPricesDirect(marketPlace.MarketId);
    _marketSupplyVol ??= AppState.Get.DB.GetMarketSupply(Math.Abs(marketPlace.MarketId));
    vm.EmptyListMessage = "loading source orders...";
    if (_sourceOrders == null)
      LoadSourceOrders(marketPlace);

    // As the Station Trader does: the target region's statistics of the source types are brought
    // up to date before they are read, and read again after.
    vm.EmptyListMessage = "verifying fresh market stats...";
    // The freshness window is a tenth of the period, rounded up: 30 days give 3, 14 days give 1.4,
    // which becomes 2, and 5 days give 0.5, which becomes 1.
    int freshnessDays = (int)Math.Round(vm.PriceHistoryDays * 0.1m, 0, MidpointRounding.ToPositiveInfinity);
    // Types whose statistics are newer than the window. The set is kept across scans and grows as
    // types are updated.
    _updatedMarketStats ??= AppState.Get.DB.GetMarketTypesWithUpdatedMarketStats(marketPlace.MarketId, marketPlace.RegionId, DateTime.UtcNow.AddDays(-freshnessDays));
    // Source types not yet known to be fresh are the ones to update.
    var oldMarketStats = new HashSet<int>(_sourceOrders!.Keys.Where(x => !_updatedMarketStats.Contains(x)));
    if (oldMarketStats.Count > 0)
    {
      vm.EmptyListMessage = $"updating market statistics for {oldMarketStats.Count} products in {marketPlace.Region}...";
      await AppState.Get.Business.BatchUpdateMarketStatisticsForProductSet(marketPlace.RegionId, freshnessDays, oldMarketStats).ConfigureAwait(false);
      // The updated types are marked fresh so that later scans skip them, and the region
      // statistics are dropped so they are read again with the new values.
      _updatedMarketStats.UnionWith(oldMarketStats);
      _regionMarketStats = null;
    }

    vm.EmptyListMessage = "loading market trade volumes...";
    _stationSplitUnits ??= AppState.Get.StationStatsDB.GetStationTotalTradeUnits(marketPlace.MarketId, from);
    _regionSplitUnits ??= AppState.Get.StationStatsDB.GetRegionTotalTradeUnits(marketPlace.RegionId, from);
    vm.EmptyListMessage = "loading region statistics...";
    // The period ends now, not at today's date, as the Station Trader reads it.
    _regionMarketStats ??= AppState.Get.RegionStatsDB.GetHistoricRegionMarketStatsEx(marketPlace.RegionId, DateTime.UtcNow.AddDays(-(double)vm.PriceHistoryDays));
    sw.Stop();
    logger.Info("RegionTrader: Load market data", new { ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds), loc = marketPlace.FullName, Count = _sourceOrders!.Count }, nameof(ScanForOpportunties));

    vm.EmptyListMessage = "analyzing market orders...";
    var roots = MakeOpportunities(marketPlace);
    vm.Opportunities = roots;
    vm.EmptyListMessage = "no opportunities found";
    AppState.Get.MainViewModel.StatusText = $"{_sourceOrders.Count:#,0} items analyzed, {roots.Count:#,0} source stations shown in table.";
  }

  /// <summary>
  /// Buys each type from its cheapest source orders until the target's demand for the purchase
  /// period is met, then groups what was bought by source station.
  /// </summary>
  private List<RegionTraderTreeNode> MakeOpportunities(MarketOptionModel marketPlace)
  {
    var vm = ViewModel;
    var business = AppState.Get.Business;
    var metaCache = ItemTypeCache.Get;
    // A disabled filter gets a bound that no value can fail, negative infinity or MaxValue for the
    // capital cap, so the tests below need no enabled check. Percents become fractions: 15 becomes
    // 0.15.
    double minOrderMargin = vm.MinimumOrderMarginEnabled ? (double)vm.MinimumOrderMargin / 100.0 : double.NegativeInfinity;
    double minItemProfit = vm.MinimumItemProfitEnabled ? (double)vm.MinimumItemProfit : double.NegativeInfinity;
    double minPeriodRoi = vm.MinPeriodRoiEnabled ? (double)vm.MinPeriodRoi / 100.0 : double.NegativeInfinity;
    double minDailyDemand = vm.MinimumDailyDemandEnabled ? (double)vm.MinimumDailyDemand : double.NegativeInfinity;
    double minIskPerM3 = vm.MinimumIskPerM3Enabled ? (double)vm.MinimumIskPerM3 : double.NegativeInfinity;
    double maxCapital = vm.MaxCapitalEnabled ? (double)vm.MaxCapital : double.MaxValue;
    double shippingRate = vm.EnableShippingRate ? (double)vm.ShippingRate : 0;
    // With an adjustment of 5 this is 1.05, so the price cap sits 5% over the period high.
    double limitHiFactor = 1 + (double)vm.LimitSellPriceAdjustment / 100.0;
    // Multiplier from TaxService that is applied to every sale price below.
    double sellFactor = TaxService.GetSellingWithSellOrderFactor(CurrentCharacterId, marketPlace.MarketId);
    // Private markets without recorded station trades use the region's volume, split evenly
    // between buying and selling.
    bool useRegionStats = vm.UseRegionStatsForPrivateMarkets && marketPlace.MarketId > 70000000L
      && !_stationSplitUnits!.Values.Any(x => x.Item2 > 0);
    // Days since the Unix epoch, passed to IsExpired.
    double daysUnix = (DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalDays;

    IReadOnlySet<int> whitelist = vm.UseWhitelist ? _tagCache.TradeWhiteSet : s_emptySet;
    IReadOnlySet<int> blacklist = vm.UseBlacklist ? _tagCache.TradeBlackSet : s_emptySet;
    Dictionary<long, RegionTraderTreeNode> stations = [];
    foreach (var (typeId, orders) in _sourceOrders!)
    {
      // The blacklist and the favorites filter apply even to whitelisted types.
      if (blacklist.Contains(typeId) || (vm.OnlyShowFavorites && !_tagCache.TradeFavoriteSet.Contains(typeId)))
        continue;
      // A whitelisted type skips the published, demand, margin and profit filters, but not a
      // missing static entry.
      bool alwaysShow = whitelist.Contains(typeId);
      if (vm.PublishedOnly && !alwaysShow && (!metaCache.IsPublished(typeId) || metaCache.IsExpired(typeId, daysUnix)))
        continue;

      if (!_regionMarketStats!.TryGetValue(typeId, out var regionStats))
        regionStats = new();
      _stationSplitUnits!.TryGetValue(typeId, out var stationUnits);
      _regionSplitUnits!.TryGetValue(typeId, out var regionUnits);
      // Share of the region's trades that were sells at this station. With region units of 300 and
      // 700 and 200 station units it is 200 / 1000 = 0.2; with no region trades it is 0 / 0 = NaN,
      // which gives 0 demand below.
      double sellShare = useRegionStats ? 0.5 : (double)stationUnits.Item2 / (regionUnits.Item1 + regionUnits.Item2);
      // A region average of 500 a day at a share of 0.2 gives a daily demand of 100.
      double dailyDemand = regionStats.AvgVolume * sellShare;
      if (double.IsNaN(dailyDemand))
        dailyDemand = 0;
      if (dailyDemand < minDailyDemand && !alwaysShow)
        continue;

      // target market: the lowest sell order is undercut, capped at the period high when asked
      _marketSellPrices!.TryGetValue(typeId, out double targetPrice);
      // Capped only when the period high is known: with an adjustment of 5 and a high of 100, a
      // target price of 110 is cut to 105. A type missing from the price map keeps 0.
      if (vm.LimitSellPriceEnable && regionStats.Highest > 0)
        targetPrice = Math.Min(targetPrice, regionStats.Highest * limitHiFactor);

      long assets = _assetsWarehouse?.GetWarehouseLevelLocked(typeId) ?? 0;
      _activeSellOrderUnits!.TryGetValue(typeId, out var activeUnits);
      long inTransit = _inTransit.TryGetValue(typeId, out var transit) ? transit.Quantity : 0;
      // Units still wanted over the purchase period: daily demand times PurchaseVolume, less the
      // assets held, active sell units and in-transit units, rounded and at least 0. For 100 a day
      // over 7 days with 150 held and 200 listed this gives 700 − 350 = 350.
      double demand = Math.Round(Math.Max(dailyDemand * (double)vm.PurchaseVolume - assets - activeUnits - inTransit, 0));
      if (demand <= 0 && !alwaysShow)
        continue;

      _packagedVolumes.TryGetValue(typeId, out var typeItem);
      // Missing volume data counts as 0 m3, and so as no shipping cost.
      double unitVolume = typeItem.Item2 ?? 0;
      double unitShipping = unitVolume * shippingRate;
      var staticMeta = metaCache.GetItemType(typeId);
      // Types without static metadata are skipped even when whitelisted.
      if (staticMeta == null)
        continue;
      var group = business.LookupGroupModel(staticMeta.GroupId);
      _marketSupplyVol!.TryGetValue(typeId, out var supply);

      // Orders are cheapest first; buying stops when an order no longer pays.
      double capital = 0;
      foreach (var order in orders)
      {
        if (demand <= 0)
          break;
        // Profit per unit at this order's price. A target of 100, a factor of 0.95, a source price
        // of 80 and 5 for shipping give 10, a margin of 0.10 against the target price.
        double unitProfit = targetPrice * sellFactor - order.SourcePrice - unitShipping;
        // A failed margin ends the buying for this type; the later orders are not tried.
        if (unitProfit / targetPrice < minOrderMargin && !alwaysShow)
          break;
        var system = business.LookupSystemModel(order.SystemId);
        // Orders in a disallowed security band are passed over without ending the loop; an unknown
        // system counts as security −1, which passes only the any-space choice.
        if (!IsAllowedSecurity(system?.Security ?? -1f, vm.SelectedSecurity))
          continue;

        double units = Math.Min(order.Units, demand);
        // With 1,000 of capital left and a price of 300, only 3 whole units fit.
        if (capital + units * order.SourcePrice > maxCapital)
          units = Math.Floor((maxCapital - capital) / order.SourcePrice);
        // A cap that fits no whole unit, or an order with no units, stops this type.
        if (units <= 0)
          break;
        demand -= units;
        capital += units * order.SourcePrice;

        // Station roots are made on first use and keyed by location id.
        if (!stations.TryGetValue(order.LocationId, out var station))
        {
          string? locName = null;
          // Unknown locations are named by their id.
          _locNames?.TryGetValue(order.LocationId, out locName);
          stations.Add(order.LocationId, station = new RegionTraderTreeNode
          {
            IsRoot = true,
            Name = locName ?? order.LocationId.ToString(),
            LocationId = order.LocationId,
            SystemId = order.SystemId,
            Region = system?.RegionName,
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(order.SystemId).SecGroup,
            SecurityColor = SystemSecurityCache.GetSecurityGroup(order.SystemId).SecColor,
            Children = [],
          });
        }

        // One branch per type under each station; a type bought at several stations appears under
        // each of them.
        var item = station.Children!.Find(x => x.TypeId == typeId);
        if (item == null)
        {
          station.Children.Add(item = new RegionTraderTreeNode
          {
            TypeId = typeId,
            Name = typeItem.Item1 ?? staticMeta.Name,
            HasIcon = true,
            LocationId = order.LocationId,
            SystemId = order.SystemId,
            Region = station.Region,
            SecurityGroup = station.SecurityGroup,
            SecurityColor = station.SecurityColor,
            DailyDemand = dailyDemand,
            TargetSupplyUnits = (double)supply,
            TargetDaysOfSupply = (double)supply / dailyDemand,
            Assets = assets,
            ActiveOrders = activeUnits,
            InTransit = inTransit,
            TargetNowPrice = targetPrice,
            TargetPeriodPrice = regionStats.AvgPrice,
            TargetLowPrice = regionStats.Lowest,
            TargetHiPrice = regionStats.Highest,
            LowPriceFlag = vm.FlagExtremePrices && targetPrice < regionStats.Lowest,
            HiPriceFlag = vm.FlagExtremePrices && targetPrice > regionStats.Highest,
            Group = group.Name,
            Category = group.Category.Name,
            Children = [],
          });
        }

        // One leaf per order bought from, holding the units taken from it; the branch totals grow
        // with each leaf.
        item.Children!.Add(new RegionTraderTreeNode
        {
          TypeId = typeId,
          OrderId = order.OrderId,
          Name = item.Name,
          LocationId = order.LocationId,
          SystemId = order.SystemId,
          Region = station.Region,
          SecurityGroup = station.SecurityGroup,
          SecurityColor = station.SecurityColor,
          PurchaseDemand = units,
          SourceUnits = order.Units,
          SourceAvgPrice = order.SourcePrice,
          TargetNowPrice = targetPrice,
          TargetPeriodPrice = regionStats.AvgPrice,
        });
        item.PurchaseDemand += units;
        // SourceUnits adds up the full order sizes, not just the units bought.
        item.SourceUnits += order.Units;
        item.CapitalRequired += units * order.SourcePrice;
      }
    }

    // Totals per type and per station; types that fail a profit filter are dropped.
    List<RegionTraderTreeNode> roots = [];
    foreach (var station in stations.Values)
    {
      // ToArray gives a copy to loop over, because failing branches are removed from Children
      // inside the loop.
      foreach (var item in station.Children!.ToArray())
      {
        bool alwaysShow = whitelist.Contains(item.TypeId);
        foreach (var leaf in item.Children!)
          SetTotals(leaf, leaf.PurchaseDemand, leaf.PurchaseDemand * leaf.SourceAvgPrice, sellFactor, shippingRate);
        SetTotals(item, item.PurchaseDemand, item.CapitalRequired, sellFactor, shippingRate);
        // Whitelisted types skip these filters. A null IskPerM3 compares false, so a type without
        // volume data is not dropped for it.
        if (!alwaysShow && (item.TargetNowProfit < minItemProfit || item.RoiPeriod < minPeriodRoi || item.IskPerM3 < minIskPerM3))
        {
          station.Children.Remove(item);
          continue;
        }

        // Station totals add only the kept branches, and ItemCount counts branches, not units.
        station.ItemCount++;
        station.CapitalRequired += item.CapitalRequired;
        station.Volume += item.Volume;
        station.ShippingCost += item.ShippingCost;
        station.TargetNowProfit += item.TargetNowProfit;
        station.TargetPeriodProfit += item.TargetPeriodProfit;
      }

      // Stations left without a branch are not returned.
      if (station.Children.Count == 0)
        continue;
      // Station ROI is the summed profit over the summed capital, not an average of the branch
      // ROIs.
      station.RoiNow = station.TargetNowProfit / station.CapitalRequired;
      station.RoiPeriod = station.TargetPeriodProfit / station.CapitalRequired;
      station.IskPerM3 = station.Volume > 0 ? station.TargetNowProfit / station.Volume : null;
      roots.Add(station);
    }

    return roots;
  }

  /// <summary>
  /// Profit, ROI and volume of buying units for the capital and selling them at the node's target
  /// prices, less shipping. A node without volume data has no profit per m3.
  /// </summary>
  private void SetTotals(RegionTraderTreeNode node, double units, double capital, double sellFactor, double shippingRate)
  {
    _packagedVolumes.TryGetValue(node.TypeId, out var typeItem);
    node.CapitalRequired = capital;
    // The average source price is capital over units; with 0 units the node keeps its earlier
    // value.
    node.SourceAvgPrice = units > 0 ? capital / units : node.SourceAvgPrice;
    node.Volume = (typeItem.Item2 ?? 0) * units;
    node.ShippingCost = node.Volume * shippingRate;
    node.ItemCount = units;
    node.NowSpread = node.TargetNowPrice - node.SourceAvgPrice;
    // 10 units at a target of 100 with a factor of 0.95, capital of 800 and shipping of 20 give
    // 950 − 800 − 20 = 130.
    node.TargetNowProfit = node.TargetNowPrice * sellFactor * units - capital - node.ShippingCost;
    // The period profit uses the period average price in the same way.
    node.TargetPeriodProfit = node.TargetPeriodPrice * sellFactor * units - capital - node.ShippingCost;
    // Margin is profit over the gross sale value: 130 / 1000 = 0.13.
    node.NowMargin = (float)(node.TargetNowProfit / (node.TargetNowPrice * units));
    // Capital of 0 is treated as 1, so the ROI is not a division by zero.
    double investBasis = capital > 0 ? capital : 1;
    node.RoiNow = node.TargetNowProfit / investBasis;
    node.RoiPeriod = node.TargetPeriodProfit / investBasis;
    node.IskPerM3 = node.Volume > 0 ? node.TargetNowProfit / node.Volume : null;
  }

  /// <summary>
  /// Updates the order books of the target region and of the chosen source region.
  /// </summary>
  internal async Task UpdateOrderBooks()
  {
    var vm = ViewModel;
    var marketPlace = TargetMarket;
    if (marketPlace == null)
      return;

    vm.EmptyListMessage = "updating order books...";
    vm.Opportunities = null;
    // Every order-derived cache is dropped so that the next scan reads the new books.
    _marketSellPrices = null;
    _marketSupplyVol = null;
    _activeSellOrderUnits = null;
    _sourceOrders = null;
    var business = AppState.Get.Business;
    AppState.Get.MainViewModel.StatusText = $"Updating order books for {marketPlace.Region} region...";
    // The target and source regions are updated together. Distinct avoids updating twice when they
    // match, and All Regions (0) is left out, so in that case the target region alone is updated.
    // The task is kept so that a scan waits for it.
    _loadCacheTask = Task.WhenAll(new[] { marketPlace.RegionId, vm.SelectedRegion }.Distinct().Where(x => x != ALL_REGIONS_ID)
      .Select(x => business.UpdateRegionOrdersAndStructureOrders(x, CurrentUserCharacter, false)));
    try
    {
      await _loadCacheTask.ConfigureAwait(false);
    }
    finally
    {
      // The message is reset even when an update fails; the failure still propagates to the
      // caller.
      vm.EmptyListMessage = "ready";
    }

    Task.Run(SetEsiLastUpdated).FireAndForget();
    AppState.Get.MainViewModel.StatusText = $"Order books updated for {marketPlace.Region} region.";
  }

  internal void SignalMissingIcon(RegionTraderTreeNode node)
  {
    _missingIconQueue.Enqueue(node);
    // A draining task is started only once the previous one has completed.
    if (_missingIconsTask.IsCompleted)
      _missingIconsTask = Task.Run(FetchMissingIcons);
  }

  private async Task FetchMissingIcons()
  {
    while (_missingIconQueue.TryDequeue(out var node))
    {
      // Nodes whose download fails are dropped, not queued again.
      if (await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
      {
        node.HasIcon = true;
        ViewModel.RefreshItem(node);
      }
    }
  }

  internal async Task ItemSelected(RegionTraderTreeNode? selectedItem)
  {
    await Task.Delay(1).ConfigureAwait(false);

    var vm = ViewModel;
    // Kept for OrdersPanelRangeChanged.
    _selectedItem = selectedItem;
    var marketPlace = TargetMarket;
    // Station rows have TypeId 0, so selecting one clears the order panels.
    if (selectedItem == null || selectedItem.TypeId == 0 || marketPlace == null)
    {
      vm.PriceOptionsMsg = "select a product to view orders";
      vm.SellOptions = null;
      vm.BuyOptions = null;
      vm.TargetMarketOrders = null;
      vm.SourceMarketOrders = null;
      return;
    }

    // The earlier message is put back once the options are loaded.
    string sellOptionsMsgOld = vm.PriceOptionsMsg;
    vm.PriceOptionsMsg = "loading...";
    vm.SellOptions = null;
    vm.BuyOptions = null;

    var business = AppState.Get.Business;
    int typeId = selectedItem.TypeId;
    // The source region comes from the selected row's system; an unknown system gives region 0.
    var sourceRegionId = business.LookupSystemModel(selectedItem.SystemId)?.RegionId ?? 0;
    vm.TargetMarketName = marketPlace.FullName;
    vm.SourceMarketName = selectedItem.Region ?? "Source Market";
    vm.TargetMarketOrders = business.GetRegionMarketOrdersForType(marketPlace.RegionId, typeId, OrderType.SellOrder);
    vm.SourceMarketOrders = business.GetRegionMarketOrdersForType(sourceRegionId, typeId, OrderType.SellOrder);

    // The cost is what the goods were bought for at the source, so the options show the profit
    // of each way to sell them.
    double cost = selectedItem.SourceAvgPrice;
    List<MarketOrdersModel> sellOptions = [];
    MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, sellOptions, cost);
    // Orders owned by the group that LoadActiveOrders chose are listed after the hub prices.
    var arr = business.GetAllOwnedOrdersForType(_orderOwners, typeId, OrderType.SellOrder);
    MarketUtil.SetSellOrderProfits(arr, cost);
    sellOptions.AddRange(arr);

    List<MarketOrdersModel> buyOptions = [];
    MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, buyOptions, cost);
    var arr2 = business.GetAllOwnedOrdersForType(_orderOwners, typeId, OrderType.BuyOrder);
    MarketUtil.SetBuyOrderProfits(arr2, cost);
    buyOptions.AddRange(arr2);

    await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.TradeStatisticsRange, sellOptions, buyOptions).ConfigureAwait(false);
    vm.SellOptions = sellOptions;
    vm.BuyOptions = buyOptions;
    vm.PriceOptionsMsg = sellOptionsMsgOld;
  }

  internal Task OrdersPanelRangeChanged()
  {
    if (_selectedItem == null)
      return Task.CompletedTask;
    return MarketOrdersUtil.UpdateMarketStatistics(_selectedItem.TypeId, ViewModel.TradeStatisticsRange, ViewModel.SellOptions, ViewModel.BuyOptions);
  }

  /// <summary>
  /// Flips the node and gives its whole branch the same state; the parent and grandparent become
  /// Checked, Unchecked or Indeterminate from their children. The shopping list follows the
  /// checked orders.
  /// </summary>
  internal Task CheckedChanged(RegionTraderTreeNode node, RegionTraderTreeNode? parent, RegionTraderTreeNode? grandParent)
  {
    // An Indeterminate node counts as not checked, so clicking it checks the whole branch.
    var state = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
    SetBranchState(node, state);
    // The parent comes before the grandparent, so the grandparent reads the parent's new state.
    foreach (var p in new[] { parent, grandParent })
    {
      if (p?.Children == null)
        continue;
      // TrueForAll is true on an empty list, so a parent with no children becomes Checked.
      p.CheckState = p.Children.TrueForAll(x => x.CheckState == CheckState.Checked) ? CheckState.Checked
        : p.Children.TrueForAll(x => x.CheckState == CheckState.Unchecked) ? CheckState.Unchecked
        : CheckState.Indeterminate;
      ViewModel.RefreshItem(p);
    }

    // The list is rebuilt from all the opportunities on every change.
    MakeShoppingList();
    return Task.CompletedTask;
  }

  private static void SetBranchState(RegionTraderTreeNode node, CheckState state)
  {
    node.CheckState = state;
    node.Children?.ForEach(x => SetBranchState(x, state));
  }

  /// <summary>
  /// One entry per source station, holding the checked units of each type bought there.
  /// </summary>
  private void MakeShoppingList()
  {
    List<ShoppingItem> list = [];
    foreach (var station in ViewModel.Opportunities ?? [])
    {
      List<ShoppingItem> items = [];
      foreach (var item in station.Children ?? [])
      {
        // Only the checked leaves count; a branch's own state is not read.
        var checkedOrders = item.Children?.FindAll(x => x.CheckState == CheckState.Checked) ?? [];
        double units = checkedOrders.Sum(x => x.PurchaseDemand);
        if (units <= 0)
          continue;
        // The type's volume was worked out for all the units bought for it.
        float? unitSize = item.ItemCount > 0 ? (float)(item.Volume / item.ItemCount) : null;
        items.Add(new ShoppingItem
        {
          TypeId = item.TypeId,
          Name = item.Name,
          Quantity = units,
          UnitSize = unitSize,
          TotalVolume = unitSize * units,
          UnitPrice = checkedOrders.Sum(x => x.PurchaseDemand * x.SourceAvgPrice) / units,
        });
      }

      if (items.Count > 0)
      {
        // A station entry holds its items as children and adds up their volumes, counting an
        // unknown volume as 0.
        list.Add(new ShoppingItem
        {
          Name = station.Name,
          TotalVolume = items.Sum(x => x.TotalVolume ?? 0),
          Children = items,
        });
      }
    }

    ViewModel.ShoppingListsMsg = "check products to add them to the shopping list";
    ViewModel.ShoppingListRoot = list;
  }

  internal Task OpenInGameMarket(RegionTraderTreeNode? model)
  {
    if (model == null || model.TypeId <= 0)
      return Task.CompletedTask;

    return AppState.Get.Business.OpenInGameMarket(model.TypeId, CurrentUserCharacter);
  }

  /// <summary>
  /// The Windows Forms clipboard needs an STA thread, so the text is read before the first await.
  /// </summary>
  internal Task PasteFromClipboard()
  {
    if (Clipboard.ContainsText())
      ViewModel.InTransitPastedText = Clipboard.GetText().Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Trim();
    return Task.CompletedTask;
  }

  /// <summary>
  /// Adds the pasted lines to the in-transit list. A line is an item name followed by its
  /// quantity, separated by a tab or a space (as copied from an inventory window); names the
  /// static data does not know are skipped.
  /// </summary>
  internal async Task AppendToInTransitList()
  {
    await Task.Delay(1).ConfigureAwait(false);
    var vm = ViewModel;
    // Splitting on both separators with empty entries removed ignores blank lines.
    var lines = (vm.InTransitPastedText ?? string.Empty).Split(new[] { Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);
    int skipped = 0;
    foreach (var line in lines)
    {
      var (typeName, quantity) = ParseInTransitLine(line);
      var meta = ItemTypeCache.Get.LookupTypeName(typeName);
      if (meta == null)
      {
        skipped++;
        continue;
      }

      // Repeated names add up into one entry per type.
      if (!_inTransit.TryGetValue(meta.TypeId, out var item))
      {
        _inTransit.Add(meta.TypeId, item = new InTransitItemModel
        {
          TypeId = meta.TypeId,
          Name = meta.Name,
          UnitVolume = meta.PackagedVolume ?? meta.Volume,
        });
      }

      item.Quantity += quantity;
    }

    vm.InTransitPastedText = null;
    vm.InTransitListMessage = skipped > 0 ? $"{skipped} unknown item lines skipped" : "no items found";
    // A new list built from all the in-transit entries is handed over each time.
    vm.InTransitItems = [.. _inTransit.Values];
  }

  /// <summary>
  /// Splits "name[tab or space]quantity[...]" into the name and the quantity; with no quantity the
  /// line counts as one unit. Thousands separators in the quantity are ignored.
  /// </summary>
  internal static (string typeName, long quantity) ParseInTransitLine(string line)
  {
    // With a tab, the second field is the quantity and any further fields are ignored; a field
    // that does not parse counts as 1.
    var parts = line.Split('\t');
    if (parts.Length > 1)
      return (parts[0].Trim(), ParseQuantity(parts[1]) ?? 1);

    line = line.Trim();
    // Without a tab, the last space splits the name from the quantity: "Widget 1,000" gives
    // ("Widget", 1000), while "Big Widget" has no number at the end and stays whole with a
    // quantity of 1.
    var i = line.LastIndexOf(' ');
    var quantity = i > 0 ? ParseQuantity(line.Substring(i + 1)) : null;
    return quantity == null ? (line, 1) : (line.Substring(0, i).Trim(), quantity.Value);
  }

  private static long? ParseQuantity(string text) =>
    long.TryParse(text.Replace(",", string.Empty).Replace(".", string.Empty).Replace(" ", string.Empty), out var quantity) ? quantity : null;

  internal Task ClearInTransitList()
  {
    _inTransit.Clear();
    ViewModel.InTransitListMessage = "no items found";
    ViewModel.InTransitItems = [];
    return Task.CompletedTask;
  }

  internal async Task FavoriteRemoved(int typeId)
  {
    await Task.Delay(1).ConfigureAwait(false);
    _tagCache.RemoveFromList(ItemTypeTags.StationTraderFavorite, typeId);
  }

  internal async Task FavoriteAdded(int typeId)
  {
    await Task.Delay(1).ConfigureAwait(false);
    _tagCache.AddToList(ItemTypeTags.StationTraderFavorite, typeId);
  }

  internal bool AlreadyBlacklisted(int typeId)
  {
    return _tagCache.TradeBlackSet.Contains(typeId);
  }

  internal bool AlreadyWhitelisted(int typeId)
  {
    return _tagCache.TradeWhiteSet.Contains(typeId);
  }

  internal async Task BlacklistType(RegionTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.AddToList(ItemTypeTags.StationTraderBlacklist, model.TypeId);
  }

  internal async Task UnBlacklistType(RegionTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.RemoveFromList(ItemTypeTags.StationTraderBlacklist, model.TypeId);
  }

  internal async Task WhitelistType(RegionTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.AddToList(ItemTypeTags.StationTraderWhitelist, model.TypeId);
  }

  internal async Task UnWhitelistType(RegionTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.RemoveFromList(ItemTypeTags.StationTraderWhitelist, model.TypeId);
  }
}
