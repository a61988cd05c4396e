/*
 * Caches stock quantities per type id for one scope and answers level queries from that cache. The
 * constructor starts the abstract GetWarehouseLevelsAsync on the thread pool as LoadTask, and
 * Reload replaces that task. Until the task has completed successfully, GetWarehouseLevel throws
 * and GetWarehouseLevelLocked returns 0. Reserved quantities are subtracted unless the caller asks
 * to ignore them, and GetWarehouseTree groups the scope's records into total, owner and system
 * levels.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// This holds the "scoped" warehouse, the scoped level.
/// The user can change the scope between asset and industry scope
/// </summary>
internal abstract class WarehouseBase
{
    public int ScopeId { get; private set; }

    public ScopeTypeEnum ScopeType { get; private set; }

    public Task LoadTask { get; private set; }

    /// <summary>
    /// Maps type id to quantity. The load replaces it, and GetWarehouseLevel adds to it on a cache
    /// miss.
    /// </summary>
    protected Dictionary<int, long> _warehouse = new();
    private readonly SemaphoreSlim _preloadLock = new(1);
    private Dictionary<int, long> _warehouseReserved = new();

    protected WarehouseBase(int scopeId, ScopeTypeEnum scopeType)
    {
        ScopeId = scopeId;
        ScopeType = scopeType;

        LoadTask = Task.Run(GetWarehouseLevelsAsync);
    }

    public void LoadReservedAssets()
    {
        _warehouseReserved = LoadReservedWarehouseAssets();
    }

    public long GetWarehouseLevel(int typeId, bool ignoreReserved = false)
    {
        if (!LoadTask.IsCompletedSuccessfully)
            throw new InvalidOperationException("Warehouse is not ready");

        // On a miss, the database is queried only when ScopeType is past AssetsScope or ScopeId is
        // positive; otherwise the miss is cached as 0. Example: ScopeId -1 with AssetsScope gives
        // 0 without a query.
        if (!_warehouse.TryGetValue(typeId, out var lvl0))
        {
            // With ScopeId == 0 and ScopeType == HybridScope we consider the entire database
            lvl0 = ScopeType > ScopeTypeEnum.AssetsScope || ScopeId > 0 ?
                AppState.Get.DB.GetScopedAssetStockLevel(typeId, ScopeId, ScopeType) : 0;

            _warehouse.TryAdd(typeId, lvl0);
        }

        if (ignoreReserved)
            return lvl0;

        _warehouseReserved.TryGetValue(typeId, out var reserved);

        // Clamped so over-reservation reads as 0: stock 10 with 15 reserved returns 0, not -5.
        return Math.Max(0, lvl0 - reserved);
    }

    /// <summary>
    /// Use this for UI bindings. They don't have exception handlers and will crash the app (OLV) 
    /// if an exception is thrown and the task hasn't completed
    /// </summary>
    /// <param name="typeId"></param>
    public long GetWarehouseLevelLocked(int typeId)
    {
        // No database fallback and no reserved subtraction here, so a type absent from the loaded
        // cache reads as 0.
        if (!LoadTask.IsCompletedSuccessfully)
            return 0;

        _warehouse.TryGetValue(typeId, out var lvl0);

        return lvl0;
    }

    public long GetReservedQuantity(int typeId)
    {
        _warehouseReserved.TryGetValue(typeId, out var reserved);

        return reserved;
    }

    private void ReserveWarehouseLevel(int typeId, long levelToReserve)
    {
        if (!LoadTask.IsCompletedSuccessfully)
            throw new InvalidOperationException("Warehouse is not ready");

        var lvl0 = GetWarehouseLevel(typeId);

        // GetWarehouseLevel already subtracts reservations, so the total reserved never exceeds
        // the stock: stock 10 with 4 reserved leaves 6, and a request for 8 adds only 6.
        if (lvl0 < levelToReserve)
            levelToReserve = lvl0;

        if (!_warehouseReserved.TryGetValue(typeId, out var reserved))
        {
            // Add to reserved as well
            _warehouseReserved.Add(typeId, 0);
        }

        _warehouseReserved[typeId] += levelToReserve;
    }

    protected abstract Dictionary<int, long> LoadReservedWarehouseAssets();
    protected abstract Task GetWarehouseLevelsAsync();

    public async Task<WarehouseTreeNode> GetWarehouseTree(int typeId)
    {
        var warehouses = AppState.Get.DB.GetScopedWarehouseRecords(typeId, ScopeId, ScopeType);

        var warehouseRoot = new WarehouseTreeNode
        {
            Location = "Total",
            Children = []
        };

        var business = AppState.Get.Business;

        foreach (var record in warehouses)
        {
            // Owners are keyed by OwnerId and systems by SystemId within their owner, so each
            // owner's name is awaited once. Each record's quantity is added to its system, its
            // owner and the total.
            if (!warehouseRoot.Children.TryGetValue(record.OwnerId, out var warehouseLvl0))
            {
                var ownerName = await business.GetNameAsync(record.OwnerId).ConfigureAwait(false);

                warehouseLvl0 = new WarehouseTreeNode
                {
                    Location = ownerName,
                    Children = []
                };

                warehouseRoot.Children.Add(record.OwnerId, warehouseLvl0);
            }

            var system = business.LookupSystemModel(record.SystemId);
            if (system == null)
            {
                system = new SystemModel
                {
                    Name = "*** Asset Safety ***"
                };
            }

            if (!warehouseLvl0.Children.TryGetValue(record.SystemId, out var warehouseLvl1))
            {
                warehouseLvl1 = new WarehouseTreeNode
                {
                    Location = system.Name,
                    Region = system.RegionName
                };

                warehouseLvl0.Children.Add(record.SystemId, warehouseLvl1);
            }

            warehouseLvl1.Quantity += record.Quantity;
            warehouseLvl0.Quantity += record.Quantity;
            warehouseRoot.Quantity += record.Quantity;
        }

        return warehouseRoot;
    }

    public Task Reload()
    {
        // Readers see the new, unfinished task at once, so levels throw or read 0 until this load
        // ends.
        LoadTask = Task.Run(GetWarehouseLevelsAsync);
        
        return LoadTask;
    }
}

internal class AssetsWarehouse : WarehouseBase
{
    // The fixed scopes offered ahead of the asset scopes and accounting groups.
    internal const int NoScope = -1;
    internal const int CharacterScope = -2;
    internal const int CorporationScope = -3;

    public AssetsWarehouse(int scopeId, ScopeTypeEnum scopeType) : base(scopeId, scopeType)
    { }

    /// <summary>
    /// Runs synchronously inside the Task.Run started by the constructor or Reload. It replaces the
    /// whole cache, which drops entries added by earlier misses.
    /// </summary>
    protected override Task GetWarehouseLevelsAsync()
    {
        var logger = AppState.Get.Logger;

        var stopWatch = System.Diagnostics.Stopwatch.StartNew();

        _warehouse = AppState.Get.DB.GetScopedAssetLevels(ScopeId, ScopeType);

        stopWatch.Stop();

        var ts = TimeSpan.FromMilliseconds(stopWatch.ElapsedMilliseconds);
        logger.Info(
            "AssetsWarehouse: GetScopedAssetsLevels",
            new { elapsedTime = ts }
        );

        return Task.CompletedTask;
    }

    protected override Dictionary<int, long> LoadReservedWarehouseAssets()
    {
        // No reservations, so reserved-aware levels equal the raw stock here.
        return new Dictionary<int, long>();
    }
}
