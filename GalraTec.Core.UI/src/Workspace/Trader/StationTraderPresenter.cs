/*
 * Drives the station trading screen. It loads market metadata for the selected character, and on
 * request it scans every candidate item type at the chosen marketplace and builds the opportunity
 * rows shown in the view model. CharacterSelected starts LoadCache and stores its task, so
 * ScanForOpportunties and UpdateOrderBooks can wait for it or replace it. The scan refills a set
 * of nullable per-market dictionaries only when they are null. It clears them when the
 * marketplace, region, history window or order books change, so these fields act as a cache shared
 * across scans. Smaller methods handle item selection, icon downloads, clipboard pricing and
 * black, white and favourite list edits, and they read the same cached market options and order
 * owners.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using EsiSharp;
using GalraTec.Core.Cache;
using GalraTec.Core.Config;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using Clipboard = System.Windows.Forms.Clipboard;

namespace GalraTec.Core.UI.Workspace.Trader;

/// <summary>
/// The controller class that represents the Station Trader pages.
/// </summary>
internal class StationTraderPresenter : GalraTec.Core.UI.Navigation.PresenterBase
{
  /// <summary>
  /// Subscribes to business sync events and view-model change events for the presenter's lifetime,
  /// and hands the tag cache's favourite set to the view model.
  /// </summary>
  internal StationTraderPresenter(GalraTec.Core.UI.Navigation.WorkspaceSelectorBase workspace) : base(workspace)
  {
    var b = AppState.Get.Business;
    b.EsiSyncCompleted += Business_EsiSyncCompleted;
    b.AssetsUpdated += Business_AssetsUpdated;
    this.ViewModel.MarketplaceChanged += ViewModel_MarketplaceChanged;
    this.ViewModel.PriceHistoryChanged += ViewModel_PriceHistoryChanged;
    this.ViewModel.OrderMarginChanged += ViewModel_OrderMarginChanged;
    this.ViewModel.Favorites = _tagCache.TradeFavoriteSet;
  }

  private void ViewModel_MarketplaceChanged()
  {
    // The ESI timestamp lookup runs on the thread pool and is not awaited. A marketplace change
    // therefore returns at once, and the view model's timestamps update later.
    Task.Run(SetEsiLastUpdated).FireAndForget();
  }

  private void ViewModel_OrderMarginChanged()
  {
  }

  private void ViewModel_PriceHistoryChanged()
  {
    // The scan reads region stats only when this field is null, so dropping them here makes the
    // next ScanForOpportunties reload them for the new history length.
    _regionMarketStats = null;
  }


  /// <summary>
  /// Gets a reference to the view model
  /// </summary>
  internal StationTraderViewModel ViewModel { get; } = new();

  /// <summary>
  /// Holds the last row passed to ItemSelected. OrdersPanelRangeChanged reuses its type id when the
  /// statistics range changes.
  /// </summary>
  private StationTraderTreeNode? _selectedItem;
  /// <summary>
  /// Filled only by LoadCache while no marketplace is selected yet. Later lookups by
  /// SelectedMarketplace use Find with a non-null assertion, so those methods rely on LoadCache
  /// having run first.
  /// </summary>
  private List<MarketOptionModel> _marketOptions;
  private Dictionary<int, AssetScopeModel> _scopes;
  private Dictionary<int, AccountingGroupModel> _groups;
  /// <summary>
  /// The nullable per-market dictionaries below act as a cache. A null value means the next
  /// ScanForOpportunties reloads it, and setting one to null is how the code invalidates it.
  /// </summary>
  private Dictionary<int, double>? _marketBuyPrices;
  /// <summary>
  /// Keyed by type id and holds the type name and packaged volume. ScanForOpportunties adds entries
  /// for types it has to look up one by one.
  /// </summary>
  private Dictionary<int, (string, float?)> _packagedVolumes;
  private Dictionary<long, string>? _locNames;
  private Dictionary<int, double>? _marketSellPrices;
  private Dictionary<int, decimal>? _marketSupplyVol;
  /// <summary>
  /// Type ids whose market statistics count as fresh. The scan adds each type it batch-updates, so
  /// those types are not refreshed again until the set is cleared.
  /// </summary>
  private HashSet<int>? _updatedMarketStats;
  private Dictionary<int, PeriodMarketStatsModel>? _regionMarketStats;
  private Dictionary<int, long>? _activeSellOrderUnits;
  private Dictionary<int, long>? _activeBuyOrderUnits;
  private AssetsWarehouse? _assetsWarehouse;
  /// <summary>
  /// Per type id, Item1 is the buy-side trade units and Item2 the sell-side units over the history
  /// window, as ScanForOpportunties reads them.
  /// </summary>
  private Dictionary<int, (long, long)>? _stationSplitUnits;
  private Dictionary<int, (long, long)>? _regionSplitUnits;
  /// <summary>
  /// Holds the task of the last cache load or order-book update. ScanForOpportunties awaits it
  /// before reading any cached data.
  /// </summary>
  private Task _loadCacheTask = Task.CompletedTask;
  /// <summary>
  /// Records the marketplace and region the cached dictionaries belong to. Comparing them with the
  /// current selection decides which caches the scan must clear.
  /// </summary>
  private long _cachedMarketPlaceId;
  private int _cachedRegionId;
  /// <summary>
  /// Rows waiting for an icon download. A single FetchMissingIcons task, held in _missingIconsTask,
  /// drains this queue.
  /// </summary>
  private readonly ConcurrentQueue<StationTraderTreeNode> _missingIconQueue = new();
  private Task _missingIconsTask = Task.CompletedTask;
  private readonly TaggedTypesCache _tagCache = TaggedTypesCache.Get;
  /// <summary>
  /// Start date of the history window that the split-unit and region-stat caches were built for.
  /// </summary>
  private DateTime _cachedFrom = DateTime.MinValue;
  /// <summary>
  /// Ranged buy orders in the region, keyed by type id. Null means they are not loaded.
  /// </summary>
  private Dictionary<int, List<MarketOrdersModel>> _rangedBuyOrders = new();
  /// <summary>
  /// Jump counts from the marketplace's system to other systems. Route lookups fill it lazily, and
  /// it is cleared when the marketplace changes.
  /// </summary>
  private Dictionary<int, int> _jumps = new();

  private async void Business_AssetsUpdated(int ownerId)
  {
    if (AppState.Get.EsiSyncRunning)
      return;
  }

  private async void Business_EsiSyncCompleted()
  {
  }

  internal override Task CharacterSelected(CharacterItem characterItem)
  {
    // Storing the task lets ScanForOpportunties wait until the metadata load for this character
    // has finished.
    return _loadCacheTask = LoadCache();
  }

  private async Task LoadCache()
  {
    var vm = ViewModel;
    vm.EmptyListMessage = "loading metadata...";
    vm.Opportunities = null;
    // Awaiting with ConfigureAwait(false) moves the rest of the load off the caller's context onto
    // a pool thread.
    await Task.Delay(1).ConfigureAwait(false);

    // Market options are built only once. On later character changes the existing option list and
    // selection are kept.
    if (ViewModel.SelectedMarketplace == 0)
    {
      _marketOptions = AppState.Get.DB.GetMarketOptions();
      List<OptionItem<long>> marketOptions = new();
      foreach (var option in _marketOptions)
      {
        if (option.MarketId > 0)
        {
          // An option with no stored name gets one from a location lookup. A null lookup result
          // leaves the name null.
          if (string.IsNullOrWhiteSpace(option.FullName))
          {
	          var l = await AppState.Get.Business.ResolveLocation(option.MarketId, CurrentUserCharacter).ConfigureAwait(false);
	          option.FullName = l?.Name;
          }

          marketOptions.Add(new OptionItem<long>(option.MarketId, option.FullName));
        }
      }

      // The saved target marketplace defaults to 60003760. If the saved id is not among the
      // options, the first option is selected instead.
      var marketplaceId = ConfigManager.GetPaneSettings("stationTrader").Settings["targetMarketplace"].GetValueOrDefault(60003760L);
      if (marketOptions.Find(x => x.Key == marketplaceId) == null)
        marketplaceId = marketOptions.First().Key;
      vm.MarketplaceOptions = marketOptions;
      vm.SelectedMarketplace = marketplaceId;
    }

    // Not awaited; the last-updated timestamps fill in whenever the lookup finishes.
    Task.Run(SetEsiLastUpdated).FireAndForget();

    // Packaged volumes and location names load one after the other, before the scope lists are
    // built and the warehouse is loaded.
    await Task.Run(async () => await GetPackagedVolumesAsync()).ConfigureAwait(false);
    await Task.Run(async () => await GetLocationNamesAsync()).ConfigureAwait(false);

    LoadAssetScopesAndOrderGroups();
    // Waits for the asset warehouse of the restored scope to finish loading before the message
    // switches to ready.
    await CheckIfWarehouseScopeHasChanged().ConfigureAwait(false);
    vm.EmptyListMessage = "ready";
  }

  private int _cachedOrdersScope;
  private int[]? _orderOwners;

  /// <summary>
  /// Resolves the owner ids for the selected orders group, then loads their active buy and sell
  /// units at the current marketplace. Keys below 1,000,000 are the fixed scopes or an accounting
  /// group id. Larger keys are asset scope ids, and their group is looked up through _scopes. With
  /// no scope both unit maps become empty, so owned orders do not reduce demand in the scan.
  /// </summary>
  private void LoadActiveOrders()
  {
    var vm = ViewModel;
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

    if (_orderOwners == null)
    {
      _activeBuyOrderUnits = [];
      _activeSellOrderUnits = [];
    }
    else
    {
      _activeBuyOrderUnits = AppState.Get.DB.GetActiveBuyUnitsForMarket(ViewModel.SelectedMarketplace, _orderOwners);
      _activeSellOrderUnits = AppState.Get.DB.GetActiveSellUnitsForMarket(ViewModel.SelectedMarketplace, _orderOwners);
    }

    // Remembering the group lets ScanForOpportunties reload orders only when the selection
    // changes.
    _cachedOrdersScope = vm.SelectedOrdersGroup;
  }

  /// <summary>
  /// Builds the assets-scope and orders-group option lists from the database and restores each
  /// saved selection. Both lists start with the same three fixed entries and add the accounting
  /// groups flagged IsShareAsset. Only the assets list also gets the shared asset scopes.
  /// </summary>
  private void LoadAssetScopesAndOrderGroups()
  {
    // Build asset scope options.
    var assetScopeOptions = new List<ScopeOption>
    {
      new(AssetsWarehouse.NoScope, "None", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CharacterScope, "Current Character", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CorporationScope, "Current Corporation", ScopeTypeEnum.Scope)
    };

    _groups = AppState.Get.DB.GetAccountingGroups();
    // Passed as true to ScopeOption for the first accounting group added, then cleared. It is set
    // again for the first asset scope.
    bool aFirst = true;
    foreach (var accountingGroup in _groups.Values)
    {
      if (accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsShareAsset))
      {
        // Groups flagged IsOwn are shown as their name followed by Assets; other groups keep the
        // plain name.
        var name = accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsOwn) ? $"{accountingGroup.Name} Assets" : accountingGroup.Name;
        assetScopeOptions.Add(new ScopeOption(accountingGroup.Id, name, ScopeTypeEnum.Accounting, aFirst));
        aFirst = false;
      }
    }

    _scopes = AppState.Get.DB.GetAssetScopes();
    aFirst = true;
    foreach (var assetScope in _scopes.Values)
    {
      if (assetScope.ScopeFlags.HasFlag(AssetScopeFlags.IsShareAssset))
      {
        assetScopeOptions.Add(new ScopeOption(assetScope.ScopeId, assetScope.Name ?? "", ScopeTypeEnum.Outpost, aFirst));
        aFirst = false;
      }
    }

    // A saved scope that no longer exists falls back to key 0, and then to CharacterScope if 0 is
    // not an option either.
    int assetsScope = ConfigManager.GetPaneSettings("stationTrader").Settings["assetsScope"].GetValueOrDefault(0);
    if (!assetScopeOptions.Exists(x => x.Key == assetsScope))
    {
      assetsScope = 0;
      if (!assetScopeOptions.Exists(x => x.Key == assetsScope))
        assetsScope = AssetsWarehouse.CharacterScope;
    }

    ViewModel.AssetsScopeOptions = assetScopeOptions;
    ViewModel.SelectedAssetsScope = assetsScope;

    // Build order group options.
    var ordersGroupOptions = new List<ScopeOption>
    {
      new(AssetsWarehouse.NoScope, "None", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CharacterScope, "Current Character", ScopeTypeEnum.Scope),
      new(AssetsWarehouse.CorporationScope, "Current Corporation", ScopeTypeEnum.Scope)
    };

    bool oFirst = true;
    foreach (var accountingGroup in _groups.Values)
    {
      if (accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsShareAsset))
      {
        // Same naming rule as the assets list, with an Orders suffix for own groups.
        var name = accountingGroup.GroupFlags.HasFlag(AccountingGroupFlags.IsOwn) ? $"{accountingGroup.Name} Orders" : accountingGroup.Name;
        ordersGroupOptions.Add(new ScopeOption(accountingGroup.Id, name, ScopeTypeEnum.Accounting, oFirst));
        oFirst = false;
      }
    }

    int ordersGroup = ConfigManager.GetPaneSettings("stationTrader").Settings["activeOrdersGroup"].GetValueOrDefault(0);
    if (!ordersGroupOptions.Exists(x => x.Key == ordersGroup))
    {
      ordersGroup = 0;
      if (!ordersGroupOptions.Exists(x => x.Key == ordersGroup))
        ordersGroup = AssetsWarehouse.CharacterScope;
    }

    ViewModel.OrdersGroupOptions = ordersGroupOptions;
    // Setting the group does not load orders here. LoadActiveOrders runs in the next scan, because
    // _activeSellOrderUnits is still null or the group differs from _cachedOrdersScope.
    ViewModel.SelectedOrdersGroup = ordersGroup;
  }

  /// <summary>
  /// Resolves the selected asset scope to an owner or scope id and a scope type. It builds a new
  /// AssetsWarehouse only when either differs from the current one, then waits for it to load.
  /// Example: CharacterScope resolves to the current character id with type Character. Switching
  /// character later changes the id, so a new warehouse is built.
  /// </summary>
  internal async Task CheckIfWarehouseScopeHasChanged()
  {
    int scopeId = ViewModel.SelectedAssetsScope switch
    {
      AssetsWarehouse.CharacterScope => CurrentCharacterId,
      AssetsWarehouse.CorporationScope => CurrentCorporationId,
      AssetsWarehouse.NoScope => 0,
      _ => ViewModel.SelectedAssetsScope
    };

    // Mirrors the key ranges used in LoadActiveOrders. At or above 1,000,000 is an asset scope;
    // the fixed scopes are one owner's assets.
    var scopeType = ViewModel.SelectedAssetsScope switch
    {
      < 1000000 => ViewModel.SelectedAssetsScope switch
      {
        AssetsWarehouse.CharacterScope => ScopeTypeEnum.Character,
        AssetsWarehouse.CorporationScope => ScopeTypeEnum.Character,
        AssetsWarehouse.NoScope => ScopeTypeEnum.Character,
        _ => ScopeTypeEnum.Accounting
      },
      _ => ScopeTypeEnum.AssetScope
    };

    // Reusing the existing warehouse avoids reloading assets on every scan when the scope has not
    // changed.
    if (_assetsWarehouse == null || _assetsWarehouse.ScopeType != scopeType || _assetsWarehouse.ScopeId != scopeId)
      _assetsWarehouse = new(scopeId, scopeType);

    await _assetsWarehouse.LoadTask.ConfigureAwait(false);
  }

  /// <summary>
  /// Reads the sync record that holds the order-book timestamps for the selected marketplace.
  /// Market ids below 70,000,000 use the region-orders record of their region; other ids use the
  /// structure-orders record of the market itself.
  /// </summary>
  private void SetEsiLastUpdated()
  {
    var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
    var lastUpd = marketPlace.MarketId < 70000000L
      ? AppState.Get.DB.GetLastModifiedRecord(SyncGroup.RegionOrders, marketPlace.RegionId, 0)
      : AppState.Get.DB.GetLastModifiedRecord(SyncGroup.StructureOrders, marketPlace.MarketId, 0);
    ViewModel.EsiLastUpdated = lastUpd.LastModified;
    ViewModel.EsiExpires = lastUpd.Expires;
  }

  /// <summary>
  /// Loads current sell prices for the selected marketplace into _marketSellPrices and logs the
  /// time taken. It falls back to market 60003760 when none is selected.
  /// </summary>
  private void GetTargetMarketSellPrices()
  {
    long marketId = 60003760L;
    string marketLoc = "Jita 4-4";
    if (ViewModel.SelectedMarketplace > 0)
    {
      var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
      marketId = marketPlace.MarketId;
      marketLoc = marketPlace.FullName;
    }

    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _marketSellPrices = AppState.Get.DB.GetTargetMarketSellPricesDirect(marketId);
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetTargetMarketSellPrices", new { ts, marketLoc, marketId, Count = _marketSellPrices.Count }, nameof(GetTargetMarketSellPrices));
  }

  /// <summary>
  /// Loads region statistics from RegionStatsDB for the history window, which here starts
  /// PriceHistoryDays before the current time rather than at a date boundary. It defaults to region
  /// 10000002 when no marketplace is selected.
  /// </summary>
  private Task GetRegionMarketStatsAsync()
  {
    // The Forge
    int regionId = 10000002;
    string regionLoc = "The Forge";
    if (ViewModel.SelectedMarketplace > 0)
    {
      var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
      regionId = marketPlace.RegionId;
      regionLoc = marketPlace.Region;
    }

    double days = (double)ViewModel.PriceHistoryDays;
    DateTime from = DateTime.UtcNow.AddDays(-days);
    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _regionMarketStats = AppState.Get.RegionStatsDB.GetHistoricRegionMarketStatsEx(regionId, from);
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetRegionMarketStatsAsync", new { ts, regionLoc, regionId, Count = _regionMarketStats.Count }, nameof(GetRegionMarketStatsAsync));
    return Task.CompletedTask;
  }

  /// <summary>
  /// Fills _locNames from the database and logs the time taken.
  /// </summary>
  private Task GetLocationNamesAsync()
  {
    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _locNames = AppState.Get.DB.GetLocationNames();
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetLocationNames", new { ts }, nameof(GetLocationNamesAsync));
    return Task.CompletedTask;
  }

  /// <summary>
  /// Loads names and packaged volumes into _packagedVolumes. The scan uses them to size each row
  /// and adds entries for types it has to look up.
  /// </summary>
  private Task GetPackagedVolumesAsync()
  {
    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _packagedVolumes = AppState.Get.DB.GetAllPackagedVolumesTrader2();
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetPackagedVolumesForMarketItems", new { ts }, nameof(GetPackagedVolumesAsync));
    return Task.CompletedTask;
  }

  /// <summary>
  /// Finds which types at the marketplace already have recent market stats. The result decides
  /// which candidates the scan must batch-refresh.
  /// </summary>
  private Task GetMarketTypesWithUpdatedMarketStatsAsync()
  {

    long marketId = 60003760L; // Jita
    int regionId = 10000002; // TheForge
    string marketLoc = "Jita 4-4";
    if (ViewModel.SelectedMarketplace > 0)
    {
      var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
      marketId = marketPlace.MarketId;
      regionId = marketPlace.RegionId;
      marketLoc = marketPlace.FullName;
    }

    // The freshness window is a tenth of PriceHistoryDays, rounded up: 90 days gives 9, 45 gives
    // 5, and 31 gives 4.
    int days = (int)Math.Round(ViewModel.PriceHistoryDays * 0.1m, 0, MidpointRounding.ToPositiveInfinity);
    DateTime fromDate = DateTime.UtcNow.AddDays(-days);
    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _updatedMarketStats = AppState.Get.DB.GetMarketTypesWithUpdatedMarketStats(marketId, regionId, fromDate);
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetMarketTypesWithUpdatedMarketStats", new { ts, marketLoc }, nameof(GetMarketTypesWithUpdatedMarketStatsAsync));
    return Task.CompletedTask;
  }

  /// <summary>
  /// Loads supply volume per type at the selected marketplace into _marketSupplyVol. The scan
  /// divides it by daily sell units to get days of supply.
  /// </summary>
  private Task GetSupplyVolumeAsync()
  {
    long marketId = 60003760L; // Jita
    string marketLoc = "Jita 4-4";
    if (ViewModel.SelectedMarketplace > 0)
    {
      var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
      marketId = marketPlace.MarketId;
      marketLoc = marketPlace.FullName;
    }

    Logger logger = AppState.Get.Logger;
    Stopwatch sw = Stopwatch.StartNew();
    _marketSupplyVol = AppState.Get.DB.GetMarketSupply(Math.Abs(marketId));
    sw.Stop();
    TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
    logger.Info("StationTrader: GetMarketSupply", new { ts, marketLoc, marketId, Count = _marketSupplyVol.Count }, nameof(GetSupplyVolumeAsync));
    return Task.CompletedTask;
  }

  /// <summary>
  /// Builds the opportunity list in stages. It clears caches for a changed marketplace, region or
  /// history window and reloads whatever is null. It pre-filters candidate types and
  /// batch-refreshes stale statistics, then computes demand, prices, profit and ROI per type and
  /// publishes the rows. EmptyListMessage is updated before each stage, so the empty table shows
  /// progress.
  /// </summary>
  internal async Task ScanForOpportunties()
  {
    await Task.Delay(1).ConfigureAwait(false);
    // Waits for LoadCache or UpdateOrderBooks, so the market options and order books are in place.
    await _loadCacheTask.ConfigureAwait(false);
    var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
    // A marketplace change clears every market-bound cache. Region-bound caches survive when the
    // new marketplace is in the same region.
    if (_cachedMarketPlaceId != ViewModel.SelectedMarketplace)
    {
      // Remove cached data
      if (_cachedRegionId != marketPlace.RegionId)
      {
        _regionMarketStats = null;
        _regionSplitUnits = null;
        _cachedRegionId = marketPlace.RegionId;
      }

      _marketSupplyVol = null;
      _marketSellPrices = null;
      _marketBuyPrices = null;
      _updatedMarketStats = null;
      _activeBuyOrderUnits = null;
      _activeSellOrderUnits = null;
      _stationSplitUnits = null;
      _rangedBuyOrders = null;
      // Jump counts were measured from the old marketplace's system, so they cannot be reused.
      _jumps.Clear();

      _cachedMarketPlaceId = ViewModel.SelectedMarketplace;
    }

    // Orders reload after a marketplace change, or when the orders group differs from the one they
    // were loaded for.
    if (_activeSellOrderUnits == null || _cachedOrdersScope != ViewModel.SelectedOrdersGroup)
    {
      ViewModel.EmptyListMessage = "loading active orders...";
      ViewModel.Opportunities = null;
      await Task.Run(LoadActiveOrders).ConfigureAwait(false);
    }

    ViewModel.EmptyListMessage = "loading assets...";
    ViewModel.Opportunities = null;

    await CheckIfWarehouseScopeHasChanged().ConfigureAwait(false);

    // A disabled filter uses negative infinity, or MaxValue for capital, so its comparison never
    // rejects a type. Percentages become fractions, so a margin of 5 becomes 0.05.
    float minOrderMargin = ViewModel.MinimumOrderMarginEnabled ? (float)ViewModel.MinimumOrderMargin / 100f : float.NegativeInfinity;
    double minItemProfit = ViewModel.MinimumItemProfitEnabled ? (double)ViewModel.MinimumItemProfit : double.NegativeInfinity;
    double minPeriodRoi = ViewModel.MinPeriodRoiEnabled ? (double)ViewModel.MinPeriodRoi / 100.0 : double.NegativeInfinity;
    double minDailyDemand = ViewModel.MinimumDailyDemandEnabled ? (double)ViewModel.MinimumDailyDemand : double.NegativeInfinity;
    Logger logger = AppState.Get.Logger;
    long marketplaceId = ViewModel.SelectedMarketplace;
    // Throughout the scan, sell prices are multiplied by sellFactor and buy prices by buyFactor to
    // apply the character's taxes and fees at this marketplace.
    double sellFactor = TaxService.GetSellingWithSellOrderFactor(CurrentCharacterId, marketplaceId);
    double buyFactor = TaxService.GetBuyingWithBuyOrderFactor(CurrentCharacterId, marketplaceId);
    BusinessLogic business = AppState.Get.Business;
    long totalOrders = 0;
    int days = (int)ViewModel.PriceHistoryDays;
    DateTime d = DateTime.UtcNow;
    d = d.AddDays(-days);
    // The window starts at UTC midnight of the day PriceHistoryDays ago, so it moves once a day.
    // When it moves, the window-based caches are cleared.
    DateTime from = d.Date;
    if (_cachedFrom != from)
    {
      _regionMarketStats = null;
      _regionSplitUnits = null;
      _stationSplitUnits = null;
      _cachedFrom = from;
    }

    // load station split trade units
    ViewModel.EmptyListMessage = "loading market trade volumes...";
    ViewModel.Opportunities = null;
    if (_stationSplitUnits == null)
    {
      Stopwatch sw = Stopwatch.StartNew();
      _stationSplitUnits = AppState.Get.StationStatsDB.GetStationTotalTradeUnits(marketPlace.MarketId, from);
      sw.Stop();
      TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
      logger.Info("StationTrader: Load Market Trade Units", new { ts, loc = marketPlace.FullName, marketPlace.MarketId, Count = _stationSplitUnits.Count }, nameof(ScanForOpportunties));
    }

    // load region split trade units
    if (_regionSplitUnits == null)
    {
      Stopwatch sw = Stopwatch.StartNew();
      _regionSplitUnits = AppState.Get.StationStatsDB.GetRegionTotalTradeUnits(marketPlace.RegionId, from);
      sw.Stop();
      TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
      logger.Info("StationTrader: Load Region Trade Units", new { ts, loc = marketPlace.Region, marketPlace.MarketId, Count = _regionSplitUnits.Count }, nameof(ScanForOpportunties));
    }

    // load prices
    ViewModel.EmptyListMessage = "loading market prices...";
    if (_marketSellPrices == null)
      GetTargetMarketSellPrices();
    if (_marketBuyPrices == null)
    {
      Stopwatch sw = Stopwatch.StartNew();
      _marketBuyPrices = AppState.Get.DB.GetTargetMarketBuyPricesDirect(marketplaceId);
      sw.Stop();
      TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
      logger.Info("StationTrader: Load Buy Prices", new { ts, loc = marketPlace.FullName, marketPlace.MarketId, Count = _marketBuyPrices.Count }, nameof(ScanForOpportunties));
    }

    // load ranged region buy orders (local order regions)
    bool inclRangedBuyOrders = ViewModel.IncludeRangedBuyOrders;
    // Ranged orders load only when the option is on and nothing is cached for this marketplace.
    if (inclRangedBuyOrders && _rangedBuyOrders == null)
    {
      ViewModel.EmptyListMessage = "loading region ranged buy orders...";
      Stopwatch sw = Stopwatch.StartNew();
      _rangedBuyOrders = AppState.Get.DB.GetRangedRegionBuyOrders(marketPlace.RegionId, marketPlace.MarketId);
      sw.Stop();
      TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
      logger.Info("StationTrader: Load Ranged BuyOrders", new { ts, loc = marketPlace.Region, marketPlace.RegionId, Count = _rangedBuyOrders.Count }, nameof(ScanForOpportunties));
    }

    // update active buy orders to include own ranged orders in current marketplace, when included
    var activeBuyOrders = _activeBuyOrderUnits!.ToDictionary(x => x.Key, x => x.Value);
    if (inclRangedBuyOrders && _rangedBuyOrders != null && _orderOwners != null)
    {
      foreach (var kvp in _rangedBuyOrders)
      {
        var typeId = kvp.Key;
        var orders = kvp.Value;
        foreach (var o in orders)
        {
          var order = o;
          if (order.IssuedBy == null)
            continue; // not ours
          // An order counts as owned when its issuer or its corporation is among the order owners.
          if (!_orderOwners.Contains(order.IssuedBy.Value))
          {
            if (!_orderOwners.Contains(order.CorporationId ?? 0))
              continue; // not a member of our group nor corp
          }

          // order is ours

          if (!_jumps.TryGetValue(order.SystemId, out var jumps))
          {
            // The jump count is the route length minus one, so a route with three entries gives 2.
            // Each system is looked up once and then kept in _jumps.
            jumps = (await business.GetRoute(marketPlace.SystemId, order.SystemId).ConfigureAwait(false)).Count - 1;
            _jumps.Add(order.SystemId, jumps);
          }

          // An order reaches the marketplace when its range, as an int, is at least the jump
          // count. Its remaining volume is then added to the owned buy units for that type.
          if ((int)order.Range >= jumps) // in jump range
          {
            if (!activeBuyOrders.ContainsKey(order.TypeId))
              activeBuyOrders.Add(order.TypeId, (long)order.VolumeRemain);
            else
              activeBuyOrders[order.TypeId] += order.VolumeRemain;
          }
        }
      }
    }

    // load target market supply volumes (high sell prices)
    ViewModel.EmptyListMessage = "loading market supply volumes...";
    if (_marketSupplyVol == null)
      await GetSupplyVolumeAsync().ConfigureAwait(false);

    // load market stats
    ViewModel.EmptyListMessage = "verifying fresh market stats...";
    if (_updatedMarketStats == null)
      await GetMarketTypesWithUpdatedMarketStatsAsync().ConfigureAwait(false);

    // only you use station stats when we have matching station stats
    // sometimes new stations have no market data but some items are traded at the station with contracts
    int stationTradesCount = _stationSplitUnits.Values.Count(x => x.Item2 > 0);
    bool overrideTradeUnitsWithRegionalStats = stationTradesCount == 0 && marketPlace.MarketId > 70000000L;
    if(overrideTradeUnitsWithRegionalStats)
      logger?.Info("StationTrader: Overriding station trades with region stats", new { loc = marketPlace.FullName, marketPlace.MarketId},nameof(ScanForOpportunties));
    else
      logger?.Info("StationTrader: Using station trade split stats", new { loc = marketPlace.FullName, marketPlace.MarketId }, nameof(ScanForOpportunties));

    // calculate opportunities
    IReadOnlySet<int> whitelist = ViewModel.UseWhitelist ? _tagCache.TradeWhiteSet : s_emptySet;
    // Candidates are the favourites alone, or else every type with a sell or buy price at the
    // marketplace plus the whitelisted types.
    int[] typesToAnalyze = ViewModel.OnlyShowFavorites ? _tagCache.TradeFavoriteSet.ToArray() :
      _marketSellPrices.Keys.Union(_marketBuyPrices.Keys).Union(whitelist).ToArray();

    IReadOnlySet<int> blacklist = ViewModel.UseBlacklist ? _tagCache.TradeBlackSet : s_emptySet;
    // Starts with the blacklist. The pre-filter adds each rejected type, so the main loop can skip
    // it with one lookup.
    HashSet<int> deniedTypes = [];
    foreach (var typeId in blacklist)
      deniedTypes.Add(typeId);

    HashSet<int> oldMarketStats = [];
    double maxCapital = ViewModel.MaxCapitalEnabled ? (double)ViewModel.MaxCapital : double.MaxValue;
    var metaCache = ItemTypeCache.Get;
    // Days since the Unix epoch, passed to IsExpired below.
    var unixTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    var tsUnix = DateTime.UtcNow - unixTime;
    double daysUnix = tsUnix.TotalDays;
    foreach (var typeId in typesToAnalyze)
    {
      // This check runs first, so blacklisted types are skipped even when they are whitelisted.
      if (deniedTypes.Contains(typeId))
        continue;

      // Don't do this test if whitelist is used and containes the item!
      if (!whitelist.Contains(typeId))
      {
        // filter by order margin alone

        _marketSellPrices.TryGetValue(typeId, out double sellPrice);
        _marketBuyPrices.TryGetValue(typeId, out double buyPrice);
        // Example, assuming factors of 0.95 and 1.01: a sell price of 100 and a buy price of 80
        // give 95 - 80.8 = 14.2, a margin of 0.142 of the sell price. Without a buy price the
        // margin is set to 0.
        double margin = sellPrice * sellFactor - buyPrice * buyFactor;
        if (buyPrice == 0)
          margin = 0;
        // When both prices are missing, 0/0 gives NaN, and a comparison with NaN is false, so the
        // type passes this check.
        if ((margin / sellPrice) < minOrderMargin)
        {
          deniedTypes.Add(typeId);
          continue;
        }

        // if not using regional override trade units look at station trades
        if (!overrideTradeUnitsWithRegionalStats)
        {
          // filter by min demand
          _stationSplitUnits.TryGetValue(typeId, out var stationUnits);
          if (minDailyDemand > 0)
          {
            // With a minimum demand set, a type with no station buy or sell units at all is
            // rejected before the full calculation.
            if (stationUnits.Item1 <= 0 && stationUnits.Item2 <= 0)
            {
              deniedTypes.Add(typeId);
              continue;
            }
          }
        }

        // filter by item max capital
        if (ViewModel.MaxCapitalEnabled)
        {
          if (buyPrice > maxCapital)
          {
            deniedTypes.Add(typeId);
            continue;
          }
        }

        // filter unpublished and expired types with metaCache
        if (ViewModel.PublishedOnly)
        {
          if (!metaCache.IsPublished(typeId))
          {
            deniedTypes.Add(typeId);
            continue;
          }
          else if (metaCache.IsExpired(typeId, daysUnix)) // expired items listed as not published
          {
            deniedTypes.Add(typeId);
            continue;
          }
        }
      }

      // Only types that passed the pre-filter reach this line, so only they are queued for a
      // statistics refresh.
      if (!_updatedMarketStats.Contains(typeId))
        oldMarketStats.Add(typeId);
    }

    // cache missing marketstats
    if (oldMarketStats.Count > 0)
    {
      logger.Info("updating item market stats", new { oldMarketStats.Count, ids = oldMarketStats.ToArray() }, nameof(ScanForOpportunties));
      // Example for the time estimate: 900 stale types in a major hub region give 900 / 1800 × 60
      // + 5 = 35 seconds.
      double esiRateLimit = RegionLists.MajorTradeHubRegions.Contains(marketPlace.RegionId) ? 30 * 60 : 10 * 60; // limits(30/10 tps)
      TimeSpan updTime = TimeSpan.FromSeconds(Math.Round(oldMarketStats.Count / esiRateLimit * 60.0 + 5));
      ViewModel.EmptyListMessage = $"updating market statistics for {oldMarketStats.Count} products in {marketPlace.Region}.\n" +
                                   $"estimated time {updTime}";
      int days2 = (int)Math.Round(ViewModel.PriceHistoryDays * 0.1m, 0, MidpointRounding.ToPositiveInfinity);
      var sw1 = Stopwatch.StartNew();
      await business.BatchUpdateMarketStatisticsForProductSet(marketPlace.RegionId, days2, oldMarketStats).ConfigureAwait(false);
      sw1.Stop();
      TimeSpan ts1 = TimeSpan.FromMilliseconds(sw1.ElapsedMilliseconds);
      logger.Info("StationTrader: BatchUpdateMarketStatisticsForProductSet", new { ts = ts1, loc = marketPlace.FullName }, nameof(ScanForOpportunties));
      // Marking these types fresh keeps later scans from refreshing them again while this
      // marketplace stays selected.
      foreach (int typeId in oldMarketStats)
        _updatedMarketStats.Add(typeId);

      ViewModel.EmptyListMessage = "loading region statistics...";
      // Region stats reload after the batch, so the new statistics are included.
      await Task.Run(GetRegionMarketStatsAsync).ConfigureAwait(false);
    }

    // check region stats needs loading
    if (_regionMarketStats == null)
    {
      ViewModel.EmptyListMessage = "loading region statistics...";
      ViewModel.Opportunities = null;
      await Task.Run(GetRegionMarketStatsAsync).ConfigureAwait(false);
    }

    // Make opportunities
    ViewModel.EmptyListMessage = "analyzing market orders...";
    ViewModel.Opportunities = null;
    List<StationTraderTreeNode> roots = [];
    double maxBvs = (double)ViewModel.MaximumBvSRatio;
    double minBvs = (double)ViewModel.MinimumBvSRatio;
    // Percent adjustments become factors: 5 gives 1.05 and -10 gives 0.9.
    double limitLowFactor = 1 + (double)ViewModel.LimitBuyPriceAdjustment / 100.0;
    double limitHiFactor = 1 + (double)ViewModel.LimitSellPriceAdjustment / 100.0;

    // iterate all not rejected type ids
    foreach (var typeID in typesToAnalyze)
    {
      bool isBlacklisted = deniedTypes.Contains(typeID);
      if (isBlacklisted)
        continue;

      bool alwaysShow = whitelist.Contains(typeID);

      // regional statistics
      if (!_regionMarketStats.TryGetValue(typeID, out var regionStats))
        regionStats = new();

      // find market buy/sell units
      _stationSplitUnits.TryGetValue(typeID, out var stationUnits);
      _regionSplitUnits.TryGetValue(typeID, out var regionUnits);
      long marketRegionTotal = regionUnits.Item1 + regionUnits.Item2;
      // These are the shares of the region's total traded units that fall to this station. If the
      // region and station units are all 0, 0/0 gives NaN, and the sanity step below turns the
      // resulting units into 0.
      double marketBuyShare = (double)stationUnits.Item1 / marketRegionTotal;
      double marketSellShare = (double)stationUnits.Item2 / marketRegionTotal;
      // With ranged buy orders included, the buy share uses the whole region's buy units instead
      // of the station's.
      if(ViewModel.IncludeRangedBuyOrders)
        marketBuyShare = (double)regionUnits.Item1 / marketRegionTotal;

      if (overrideTradeUnitsWithRegionalStats)
      {
        marketBuyShare = 0.5;
        marketSellShare = 0.5;
      }

      double marketAvgBuyUnits = regionStats.AvgVolume * marketBuyShare;
      double marketAvgSellUnits = regionStats.AvgVolume * marketSellShare;
      // Ratio of daily sell-side to buy-side units; 30 sell and 60 buy give 0.5. A NaN ratio fails
      // both comparisons, so the BvS filters do not reject it.
      double bvsRatio = marketAvgSellUnits / marketAvgBuyUnits;

      // filter by bvs
      if (ViewModel.MinimumBvSEnabled && bvsRatio < minBvs)
        continue;
      if (ViewModel.MaximumBvSEnabled && bvsRatio > maxBvs)
        continue;

      // verify sanity
      if (double.IsNaN(marketAvgBuyUnits))
        marketAvgBuyUnits = 0;
      if (double.IsNaN(marketAvgSellUnits))
        marketAvgSellUnits = 0;

      // filter by daily demand
      double avgDailyTradable = Math.Min(marketAvgBuyUnits, marketAvgSellUnits);
      if (avgDailyTradable < minDailyDemand)
      {
        if (!alwaysShow) // skip filter?
          continue;
      }

      // source market: where we buy the goods to be resold at the target market
      _marketSellPrices.TryGetValue(typeID, out double sellPrice);
      _marketBuyPrices.TryGetValue(typeID, out double buyPrice);

      // The best in-range ranged buy order raises the buy price used for this type. Jump counts
      // come from the same _jumps cache.
      if (inclRangedBuyOrders && _rangedBuyOrders.TryGetValue(typeID, out var orders))
      {
        // apply ranged buy orders to buy price
        foreach (var o in orders)
        {
          var order = o;
          if (!_jumps.TryGetValue(order.SystemId, out var jumps))
          {
            jumps = (await business.GetRoute(marketPlace.SystemId, order.SystemId).ConfigureAwait(false)).Count - 1;
            _jumps.Add(order.SystemId, jumps);
          }

          if ((int)order.Range >= jumps && order.Price > buyPrice) // in jump range
            buyPrice = order.Price;
        }
      }

      // flag extreme prices
      bool flagLow = ViewModel.FlagExtremePrices && buyPrice < regionStats.Lowest;
      bool flagHi = ViewModel.FlagExtremePrices && sellPrice > regionStats.Highest;

      // apply price limits
      if (ViewModel.LimitBuyPriceEnabled)
      {
        // Example: a region low of 100 with a 5% adjustment gives a floor of 105, so a buy price
        // of 90 is raised to 105.
        double priceLimit = regionStats.Lowest * limitLowFactor;
        if (buyPrice < priceLimit)
          buyPrice = priceLimit; // buy for near trade hub prices only
      }

      if (ViewModel.LimitSellPriceEnable)
      {
        double priceLimit = regionStats.Highest * limitHiFactor;
        if (sellPrice > priceLimit)
          sellPrice = priceLimit; // sell for near trade hub prices only
      }

      // Per-unit cost of buying, fees included.
      double sourcePrice = buyPrice * buyFactor;

      // filter by order margin
      double orderMargin = sellPrice * sellFactor - sourcePrice;
      if (buyPrice == 0)
        orderMargin = 0;
      // Unlike the pre-filter, this check keeps whitelisted types even when they fall below the
      // margin.
      if ((orderMargin / sellPrice) < minOrderMargin)
      {
        if (!alwaysShow) // skip filter?
          continue;
      }

      // asset levels
      long assetLevel = _assetsWarehouse.GetWarehouseLevelLocked(typeID);

      // current buy/sell orders
      activeBuyOrders.TryGetValue(typeID, out var activeBuyUnits);
      _activeSellOrderUnits!.TryGetValue(typeID, out var activeSellUnits);

      // market demand this period in units
      double demand = Math.Max(avgDailyTradable * (double)ViewModel.PurchaseVolume - assetLevel - activeBuyUnits - activeSellUnits, 0);
      double utilizableUnits = Math.Round(demand);

      // filter by CPU
      if (utilizableUnits * sourcePrice > maxCapital)
        utilizableUnits = Math.Round(maxCapital / sourcePrice, 0, MidpointRounding.ToNegativeInfinity);

      // filter by item total profit
      if ((utilizableUnits * orderMargin) < minItemProfit)
      {
        if (!alwaysShow) // skip filter?
          continue;
      }

      // market supply this period in units
      _marketSupplyVol.TryGetValue(typeID, out decimal supplyVol);
      double supplyVolume = (double)supplyVol;
      // Number of days the current supply would last at the daily sell rate. With 0 daily sell
      // units the result is infinity or NaN.
      double daysOfSupply = supplyVolume / marketAvgSellUnits;
      double periodAvgPrice = regionStats.AvgPrice;

      // make treenode
      if (!_packagedVolumes.TryGetValue(typeID, out var typeItem) || typeItem.Item2 == null)
      {
        var type = await business.GetItemType(typeID).ConfigureAwait(false);
        if (type != null)
        {
          typeItem.Item1 = type.Name;
          typeItem.Item2 = type.PackagedVolume;
          _packagedVolumes.TryAdd(typeID, typeItem);
        }
      }

      float iVolume = typeItem.Item2 ?? 0;

      // prepare values for model
      double capitalRequired = Math.Max(buyPrice * buyFactor * utilizableUnits, 0);
      double volumeRequired = iVolume * utilizableUnits;
      double buyCost = capitalRequired;
      double projSellIncome = sellPrice * sellFactor * utilizableUnits;
      double periodSellIncome = periodAvgPrice * sellFactor * utilizableUnits;
      var staticMeta = metaCache.GetItemType(typeID);
      // Rows are built only for types known to the static item cache; other types are dropped.
      if (staticMeta != null)
      {
        var gr = AppState.Get.Business.LookupGroupModel(staticMeta.GroupId);
        StationTraderTreeNode node = new()
        {
          Name = typeItem.Item1,
          TypeId = typeID,
          PurchaseDemand = utilizableUnits,
          DailyBuyUnits = marketAvgBuyUnits,
          DailySellUnits = marketAvgSellUnits,
          DailyTradable = avgDailyTradable,
          BuyvSellRatio = bvsRatio,
          RegionAvgTradeVol = regionStats.AvgVolume,
          MarketRegionShare = marketBuyShare + marketSellShare,
          TargetSupplyUnits = supplyVolume,
          TargetDaysOfSupply = daysOfSupply,
          SourceNowBuyPrice = buyPrice,
          TargetNowSellPrice = sellPrice,
          NowSpread = sellPrice - buyPrice,
          TargetPeriodPrice = periodAvgPrice,
          TargetLowPrice = regionStats.Lowest,
          TargetHiPrice = regionStats.Highest,
          LowPriceFlag = flagLow,
          HiPriceFlag = flagHi,
          TargetNowProfit = projSellIncome - buyCost,
          TargetPeriodProfit = periodSellIncome - buyCost,
          Assets = assetLevel,
          ActiveBuyUnits = activeBuyUnits,
          ActiveSellUnits = activeSellUnits,
          CapitalRequired = capitalRequired,
          Volume = volumeRequired,
          Group = gr.Name,
          Category = gr.Category.Name
        };

        // With no units to buy, profits are divided by 1 instead of the zero capital, so ROI
        // equals the profit itself.
        double investBasis = utilizableUnits > 0 ? capitalRequired : 1;
        node.NowMargin = (float)(node.TargetNowProfit / projSellIncome);
        node.RoiNow = node.TargetNowProfit / investBasis;
        node.RoiPeriod = node.TargetPeriodProfit / investBasis;

        // filter by ROI
        if ((node.RoiPeriod < minPeriodRoi) && !alwaysShow)
          continue;

        roots.Add(node);
        totalOrders++;
      }

      // dispose the stats object, for quicker turn around time/memmory wise. It's not needed anymore.
      regionStats = null;
      typeItem = default;
    }

    ViewModel.Opportunities = roots;
    ViewModel.EmptyListMessage = "no opportunities found";
    // The status line reports how many candidates were analyzed and how many rows survived the
    // filters.
    AppState.Get.MainViewModel.StatusText = $"{typesToAnalyze.Length:#,#} items analyzed, {roots.Count:#,#} items shown in table.";
  }

  /// <summary>
  /// Clears the caches derived from orders and refreshes the region and structure order books for
  /// the marketplace's region. The update task replaces _loadCacheTask, so a scan started meanwhile
  /// waits for it. Station split units, region statistics and the fresh-stat markers are kept.
  /// </summary>
  internal async Task UpdateOrderBooks()
  {
    ViewModel.EmptyListMessage = $"updating order books...";
    ViewModel.Opportunities = null;
    // remove cache
    _regionSplitUnits = null;
    _marketSupplyVol = null;
    _marketSellPrices = null;
    _marketBuyPrices = null;
    _activeBuyOrderUnits = null;
    _activeSellOrderUnits = null;
    _rangedBuyOrders = null;
    var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
    BusinessLogic business = AppState.Get.Business;
    _loadCacheTask = business.UpdateRegionOrdersAndStructureOrders(marketPlace.RegionId, CurrentUserCharacter, false);
    AppState.Get.MainViewModel.StatusText = $"Updating order books for {marketPlace.Region} region...";
    await _loadCacheTask.ConfigureAwait(false);
    Task.Run(SetEsiLastUpdated).FireAndForget();
    ViewModel.EmptyListMessage = "ready";
    AppState.Get.MainViewModel.StatusText = $"Order books updated for {marketPlace.Region} region.";
  }

  /// <summary>
  /// A new download task starts only when the previous one has finished; otherwise the running task
  /// picks up the queued row.
  /// </summary>
  internal void SignalMissingIcon(StationTraderTreeNode node)
  {
    _missingIconQueue.Enqueue(node);
    if (_missingIconsTask.IsCompleted)
      _missingIconsTask = Task.Run(FetchMissingIcons);
  }

  /// <summary>
  /// Drains the queue one type at a time. A row whose icon download succeeds is marked and
  /// refreshed in the view.
  /// </summary>
  private async Task FetchMissingIcons()
  {
    var vm = ViewModel;
    while (_missingIconQueue.TryDequeue(out var node))
    {
      if (await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
      {
        node.HasIcon = true;
        vm.RefreshItem(node);
      }
    }
  }

  /// <summary>
  /// Shows the selected type's cached region orders and builds the price option lists. It then
  /// refreshes the region type orders and structure orders from the server and shows the region
  /// orders again with the new data.
  /// </summary>
  internal async Task ItemSelected(StationTraderTreeNode? selectedItem)
  {
    await Task.Delay(1).ConfigureAwait(false);

    var vm = ViewModel;
    _selectedItem = selectedItem;
    // No selection, or type id 0, clears the option lists and shows the prompt instead.
    if (selectedItem == null || selectedItem.TypeId == 0)
    {
      vm.PriceOptionsMsg = "select a product to view orders";
      vm.SellOptions = null;
      vm.BuyOptions = null;
      return;
    }
    // The earlier message is restored once the options are built.
    string sellOptionsMsgOld = vm.PriceOptionsMsg;
    vm.PriceOptionsMsg = "loading...";
    vm.SellOptions = null;
    vm.BuyOptions = null;

    BusinessLogic business = AppState.Get.Business;
    int typeId = selectedItem.TypeId;

    // load region hub prices
    var marketPlace = _marketOptions.Find(x => x.MarketId == ViewModel.SelectedMarketplace)!;
    vm.RegionBuyOrders = business.GetRegionMarketOrdersForType(marketPlace.RegionId, typeId, OrderType.BuyOrder);
    vm.RegionSellOrders = business.GetRegionMarketOrdersForType(marketPlace.RegionId, typeId, OrderType.SellOrder);

    

    // add trade hub prices
    double cost = selectedItem.SourceNowBuyPrice * TaxService.GetBuyingWithBuyOrderFactor(CurrentCharacterId, marketPlace.MarketId);
    List<MarketOrdersModel> sellOptions = [];
    MarketUtil.AddHubPricesSellingWithSellOrders(typeId, CurrentCharacterId, sellOptions, cost);

    // add exising sell orders 
    var arr = business.GetAllOwnedOrdersForType(_orderOwners, typeId, OrderType.SellOrder);
    MarketUtil.SetSellOrderProfits(arr, cost);
    sellOptions.AddRange(arr);

    // add trade hub prices
    List<MarketOrdersModel> buyOptions = [];
    MarketUtil.AddHubPricesBuyingWithBuyOrders(typeId, CurrentCharacterId, buyOptions, cost);

    // add existing buy orders
    var arr2 = business.GetAllOwnedOrdersForType(_orderOwners, typeId, OrderType.BuyOrder);
    MarketUtil.SetBuyOrderProfits(arr2, cost);
    buyOptions.AddRange(arr2);

    // add market statistics
    await MarketOrdersUtil.UpdateMarketStatistics(typeId, vm.TradeStatisticsRange, sellOptions, buyOptions).ConfigureAwait(false);
    vm.SellOptions = sellOptions;
    vm.BuyOptions = buyOptions;
    vm.PriceOptionsMsg = sellOptionsMsgOld;

    // update region orders
    var uc = CurrentUserCharacter;
    Stopwatch sw = Stopwatch.StartNew();
    AppState.Get.MainViewModel.StatusText = $"Updating market prices for {selectedItem.Name} ...";
    await business.UpdateRegionTypeOrders(marketPlace.RegionId, typeId).ConfigureAwait(false);
    await business.UpdateRegionStructureOrders(marketPlace.RegionId, uc).ConfigureAwait(false);
    sw.Stop();
    AppState.Get.MainViewModel.StatusText = $"Update of market prices for {selectedItem.Name} took {sw.ElapsedMilliseconds} ms";

    // update data
    vm.RegionBuyOrders = business.GetRegionMarketOrdersForType(marketPlace.RegionId, typeId, OrderType.BuyOrder);
    vm.RegionSellOrders = business.GetRegionMarketOrdersForType(marketPlace.RegionId, typeId, OrderType.SellOrder);
  }

  /// <summary>
  /// Recomputes market statistics for the last selected type on the option lists already shown.
  /// </summary>
  internal Task OrdersPanelRangeChanged()
  {
    if (_selectedItem == null)
      return Task.CompletedTask;
    return MarketOrdersUtil.UpdateMarketStatistics(_selectedItem.TypeId, ViewModel.TradeStatisticsRange, ViewModel.SellOptions, ViewModel.BuyOptions);
  }

  /// <summary>
  /// A checked node becomes unchecked, and any other state becomes checked.
  /// </summary>
  internal Task CheckedChanged(StationTraderTreeNode node, StationTraderTreeNode parent, StationTraderTreeNode grandParent)
  {
    var previousState = node.CheckState == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked;
    node.CheckState = previousState;
    return Task.CompletedTask;
  }

  /// <summary>
  /// Copies the outbid price to the clipboard before opening the in-game market for the type.
  /// </summary>
  internal Task OpenInGameMarket(StationTraderTreeNode model)
  {
    if (model == null || model.TypeId <= 0)
      return Task.CompletedTask;

    CopyUndercutAmountToClipboard(model);
    return AppState.Get.Business.OpenInGameMarket(model.TypeId, CurrentUserCharacter);
  }

  /// <summary>
  /// Adds a price step scaled to the buy price's size and copies the result. Starting from -4,
  /// dividing by 10 until the value drops below 0.01 counts the integer digits plus two. For
  /// 1234.56 the loop runs six times, digits ends at 2, the step becomes 0.01 × 100 = 1, and
  /// 1235.56 is copied. Prices below 100 keep a step of 0.01.
  /// </summary>
  internal static void CopyUndercutAmountToClipboard(StationTraderTreeNode model)
  {
    double price = model.SourceNowBuyPrice;
    int digits = -4;
    while (price >= 0.01)
    {
      price = price / 10;
      digits++;
    }

    digits = Math.Max(digits, 0);
    double t = 0.01;
    if (digits > 0)
      t *= Math.Pow(10, digits);
    price = model.SourceNowBuyPrice;
    // The invariant culture fixes the decimal point, and "#.##" keeps at most two decimals.
    Clipboard.SetText((price + t).ToString("#.##", CultureInfo.InvariantCulture));
  }

  internal async Task FavoriteRemoved(int typeId)
  {
    // Like the other list edits below, it yields first so the tag cache update runs off the
    // caller's context.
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
    // Checks membership in the tag cache's current blacklist set.
    return _tagCache.TradeBlackSet.Contains(typeId);
  }

  internal bool AlreadyWhitelisted(int typeId)
  {
    return _tagCache.TradeWhiteSet.Contains(typeId);
  }

  internal async Task BlacklistType(StationTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    // Null models and non-positive type ids are ignored, as in the other list edits.
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.AddToList(ItemTypeTags.StationTraderBlacklist, model.TypeId);
  }

  internal async Task UnBlacklistType(StationTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.RemoveFromList(ItemTypeTags.StationTraderBlacklist, model.TypeId);
  }

  internal async Task WhitelistType(StationTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.AddToList(ItemTypeTags.StationTraderWhitelist, model.TypeId);
  }

  internal async Task UnWhitelistType(StationTraderTreeNode model)
  {
    await Task.Delay(1).ConfigureAwait(false);
    if (model == null || model.TypeId <= 0)
      return;

    _tagCache.RemoveFromList(ItemTypeTags.StationTraderWhitelist, model.TypeId);
  }

  /// <summary>
  /// Shared empty set used when the whitelist or blacklist option is off, so the scan can test
  /// membership without null checks.
  /// </summary>
  private static readonly HashSet<int> s_emptySet = [];
}
