/*
 * Loads stored market trade statistics and turns them into a tree of regions, locations, item
 * types and one leaf per row, which the view model exposes. It also runs the import, export and
 * migration jobs of the stats databases. Location names and item names with packaged volumes are
 * read once into dictionaries, then grown with each lookup that misses, so later loads reuse them.
 * Loads are chained through one task, so a refresh waits for the load before it. Nodes without an
 * icon are queued, and a background worker downloads the icons one by one and reports each node
 * that got one.
 */
using EsiSharp;
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Tools;

internal class MarketAnalyzerPresenter : PresenterBase
{
    /// <summary>
    /// Nodes waiting for an icon download. SignalMissingIcon fills it from any thread and
    /// FetchMissingIcons drains it.
    /// </summary>
    private readonly ConcurrentQueue<MarketAnalyzerTreeNode> _missingIconQueue = new();
    /// <summary>
    /// The current icon worker. A new one is started only when this one has completed.
    /// </summary>
    private Task _missingIconsTask = Task.CompletedTask;

    internal MarketAnalyzerViewModel ViewModel { get; } = new MarketAnalyzerViewModel();

    /// <summary>
    /// Maps an item type id to its (name, packaged volume). The volume is null when the type is not
    /// found in the database.
    /// </summary>
    Dictionary<int, ValueTuple<string, float?>> _packagedVolumes;
    /// <summary>
    /// Maps a location id to its display name, including placeholder names for forbidden locations.
    /// </summary>
    Dictionary<long, string> _locNames;
    /// <summary>
    /// Rows of the last load. SetEsiLastUpdated reads them.
    /// </summary>
    List<MarketTradesModel> _models;

    internal MarketAnalyzerPresenter(WorkspaceSelectorBase workspace) : base(workspace)
    {
    }

    /// <summary>
    /// The latest load. RefreshView chains onto it so that loads run one after another.
    /// </summary>
    Task _loadCacheTask = Task.CompletedTask;
    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        // Starts a load at once, without waiting for a load already running, and records it as the
        // latest.
        return _loadCacheTask = LoadCache();
    }

    /// <summary>
    /// Rows are grouped by location first. A location's region is taken from the first row seen for
    /// that location. Each row becomes its own leaf under its location's item type node, so two
    /// rows for the same type and location give two leaves.
    /// </summary>
    private async Task LoadCache()
    {
        var vm = ViewModel;
        vm.EmptyListMessage = "loading metadata...";
        vm.MarketTrades = null;
        // The list and message are cleared first. Because of ConfigureAwait(false), this await
        // resumes on a thread pool thread, so the database reads and tree building below run off
        // the caller's thread.
        await Task.Delay(1).ConfigureAwait(false);

        // The name and volume caches are read only on the first load. Later loads reuse and extend
        // them.
        if (_locNames == null)
        {
            await GetLocationNamesAsync().ConfigureAwait(false);
        }

        if (_packagedVolumes == null)
        {
            await GetPackagedVolumesAsync().ConfigureAwait(false);
        }

        _models = AppState.Get.StationStatsDB.GetAllMarketStats();
        AppState.Get.MainViewModel.StatusText = $"{_models.Count:#,#} trade items in list";

        var regions = new Dictionary<int, MarketAnalyzerTreeNode>();
        var locations = new Dictionary<long, MarketAnalyzerTreeNode>();
        // Holds each location's item type nodes, keyed by type id. An entry is added together with
        // each new location node, so the lookup further down always finds it.
        var locTypes = new Dictionary<long, Dictionary<int, MarketAnalyzerTreeNode>>();
        var business = AppState.Get.Business;

        foreach (MarketTradesModel item in _models)
        {
            if (!locations.TryGetValue(item.LocationId, out MarketAnalyzerTreeNode locNode))
            {
                if (!_locNames.TryGetValue(item.LocationId, out string locName))
                {
                    // If a forbidden record has not expired, the location is not resolved again
                    // and gets a placeholder with its id; for example, id 123 gives "Forbidden
                    // location (123)". Otherwise the name is resolved for the current character.
                    // In both cases the name is cached.
                    var options = AppState.Get.DB.GetLastModifiedRecord(SyncGroup.Forbidden, item.LocationId);
                    if (options.Expires > DateTime.UtcNow)
                    {
                        locName = $"Forbidden location ({item.LocationId})";
                        _locNames.Add(item.LocationId, locName);
                    }
                    else
                    {
                        var location = await business.ResolveLocation(item.LocationId, CurrentUserCharacter).ConfigureAwait(false);
                        locName = location.Name;
                        _locNames.Add(item.LocationId, locName);
                    }                   
                }
                int systemId = business.LookupSystemForLocation(item.LocationId);

                if (!regions.TryGetValue(item.RegionId, out MarketAnalyzerTreeNode regionNode))
                {
                    var region = AppState.Get.DB.GetRegionModel(item.RegionId);
                    regionNode = new MarketAnalyzerTreeNode
                    {
                        Name = region.RegionName,
                        Children = new List<MarketAnalyzerTreeNode>()
                    };
                    regions.Add(item.RegionId, regionNode);
                }

                // The security colour and group come from the system that holds the location.
                var security = SystemSecurityCache.GetSecurityGroup(systemId);

                locNode = new MarketAnalyzerTreeNode
                {
                    LocationId = item.LocationId,
                    Name = locName,
                    SecurityColor = security.SecColor,
                    SecurityGroup = security.SecGroup,
                    Children = new List<MarketAnalyzerTreeNode>()
                };
                locations.Add(item.LocationId, locNode);
                regionNode.Children.Add(locNode);

                var typeDict = new Dictionary<int, MarketAnalyzerTreeNode>();
                locTypes.Add(item.LocationId, typeDict);
            }

            // Types missing from the preloaded table are looked up one at a time and cached. When
            // the database has no such type, a fallback name and a null volume are used.
            if (!_packagedVolumes.TryGetValue(item.TypeId, out var itemType))
            {
                var stx = AppState.Get.DB.GetItemType(item.TypeId);

                if (stx != null)
                {
                    itemType.Item2 = stx.PackagedVolume;
                    itemType.Item1 = stx.Name;
                }
                else
                {
                    itemType.Item2 = null;
                    itemType.Item1 = "unknown item type";
                } 

                _packagedVolumes.Add(item.TypeId, itemType);
            }

            var types = locTypes[item.LocationId];


            if (!types.TryGetValue(item.TypeId, out MarketAnalyzerTreeNode tyNode))
            {
                tyNode = new MarketAnalyzerTreeNode
                {
                    TypeId = item.TypeId,
                    Name = itemType.Item1,
                    Children = new List<MarketAnalyzerTreeNode>()                    
                };

                locNode.Children.Add(tyNode);
                types.Add(item.TypeId, tyNode);
            }

            var child = new MarketAnalyzerTreeNode
            {
                TypeId = item.TypeId,
                Name = itemType.Item1,
                Date = item.Date,
                BuyUnits = item.BuyUnits,
                BuyTransactions = item.BuyTransactions,
                SellUnits = item.SellUnits,
                SellTransactions = item.SellTransactions,
            };
            tyNode.Children.Add(child);
        }

        // Only region nodes are top level. Assigning a new list always raises the change
        // notification, because the view model compares by reference.
        vm.MarketTrades = regions.Values.ToList();

        SetEsiLastUpdated();
        // This is set after the tree is built, so the message now applies only when the data
        // really has no rows.
        vm.EmptyListMessage = "no trade items found";
    }

    private void SetEsiLastUpdated()
    {
        // With no rows, the last-updated time is DateTime.MinValue. Otherwise it is the newest row
        // date, and the expiry is one day later; for example, a newest row at 10:00 gives an
        // expiry at 10:00 the next day.
        var lastUpdated = _models == null || _models.Count == 0
            ? DateTime.MinValue
            : _models.Max(x => x.Date);

        ViewModel.EsiLastUpdated = lastUpdated;
        ViewModel.EsiExpires = lastUpdated.AddDays(1);
    }

    /// <summary>
    /// Synchronous despite its name: it reads all location names in one call, logs the elapsed time
    /// and returns a completed task.
    /// </summary>
    private Task GetLocationNamesAsync()
    {
        var logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();

        _locNames = AppState.Get.DB.GetLocationNames();

        sw.Stop();
        var ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("MarketTradesImport: GetLocationNames", new { ts });

        return Task.CompletedTask;
    }

    /// <summary>
    /// Synchronous like GetLocationNamesAsync: it loads the whole type table in one call and logs
    /// how long it took.
    /// </summary>
    private Task GetPackagedVolumesAsync()
    {
        var logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();

        _packagedVolumes = AppState.Get.DB.GetAllPackagedVolumesTrader2();

        sw.Stop();
        var ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("MarketTradesImport: GetPackagedVolumesForMarketItems", new {ts});

        return Task.CompletedTask;
    }

    /// <summary>
    /// The file dialog is shown before the await, so it opens on the caller's thread. Cancelling
    /// returns with nothing imported. Progress text from the import replaces the list's empty
    /// message.
    /// </summary>
    internal async Task ImportA4EStatsFiles()
    {
        string[] fileNames;

        using (var f = new OpenFileDialog())
        {
            f.DefaultExt = "csv";
            f.Filter = "Adam4Eve MarketOrdersTrades|*.csv";
            f.AddExtension = true;
            f.Multiselect = true;
            f.AddToRecent = true;
            f.Title = "Import Adam4Eve MarketOrdersTrades";

            if (f.ShowDialog() != DialogResult.OK)
                return;

            fileNames = f.FileNames;
        }

        await Task.Delay(1).ConfigureAwait(false);

        var progressHandler = new Progress<string>();
        progressHandler.ProgressChanged += (sender, e) => 
        {
            ViewModel.EmptyListMessage = e;
        };

        AppState.Get.StationStatsDB.ImportA4EMarketTrades(fileNames, progressHandler);
    }

    /// <summary>
    /// Exports the rows between the date parts of the view model's start and end dates. The list is
    /// cleared first and a running item count is shown.
    /// </summary>
    internal async Task ExportStationTrades()
    {
        ViewModel.EmptyListMessage = "exporting station trades...";
        ViewModel.MarketTrades = null;
        await Task.Delay(1).ConfigureAwait(false);

        var progressHandler = new Progress<int>();
        progressHandler.ProgressChanged += (object sender, int e) =>
        {
            var msg = $"exporting market trades...\n\nitems exported: {e:#,#}";
            ViewModel.EmptyListMessage = msg;
        };

        DateTime start = ViewModel.ExportStartDate;
        DateTime end = ViewModel.ExportEndDate;

        AppState.Get.StationStatsDB.ExportMarketTrades(start.Date, end.Date, progressHandler);
    }

    internal async Task ImportStationTrades()
    {
        ViewModel.EmptyListMessage = "importing station trades...";
        ViewModel.MarketTrades = null;

        string fileName;

        using (var f = new OpenFileDialog())
        {
            f.DefaultExt = "zip";
            f.Filter = "GalraTec StationTrades|*.zip";
            f.AddExtension = true;
            f.AddToRecent = true;
            f.Title = "Import GalraTec StationTrades";

            if (f.ShowDialog() != DialogResult.OK)
                return;

            fileName = f.FileName;
        }

        await Task.Delay(1).ConfigureAwait(false);

        var progressHandler = new Progress<int>();
        progressHandler.ProgressChanged += (object sender, int e) =>
        {
            var msg = $"importing station trades...\n\nitems imported: {e:#,#}";
            ViewModel.EmptyListMessage = msg;
        };

        // The region index is dropped before the import and rebuilt after it. The rebuild note is
        // appended to the last progress text, then replaced by the success message.
        AppState.Get.StationStatsDB.DropRegionIndex();

        AppState.Get.StationStatsDB.ImportMarketTrades(fileName, progressHandler);

        ViewModel.EmptyListMessage += "\nbuilding station trade statistics index...";
        AppState.Get.StationStatsDB.CreateRegionIndex();

        ViewModel.EmptyListMessage = "market station imported successfully";
        // The list stays cleared, so the imported data shows only after the next load.
        ViewModel.MarketTrades = null;
    }

    internal async Task MigrateRegionStats()
    {
        ViewModel.EmptyListMessage = "migrating market statistics table to new database...";
        ViewModel.MarketTrades = null;

        // Pumps pending window messages so the message set above can show before the migration
        // starts.
        Application.DoEvents();
        await Task.Delay(1).ConfigureAwait(false);

        var progressHandler = new Progress<int>();
        progressHandler.ProgressChanged += (object sender, int e) =>
        {
            // A negative progress value marks the index build phase, so its note is appended
            // instead of replacing the count.
            if (e >= 0)
            {
                var msg = $"migrating region market statistics...\n\nitems migrated: {e:#,#}";
                ViewModel.EmptyListMessage = msg;
            }
            else
            {
                ViewModel.EmptyListMessage += "\nbuilding region market statistics index...";
            }

        };

        AppState.Get.RegionStatsDB.MigrateRegionStatistics(progressHandler);

        ViewModel.EmptyListMessage += "\n\ndata migration completed successfully!";
    }

    /// <summary>
    /// Queues a load behind the latest one and makes it the new latest.
    /// </summary>
    internal Task RefreshView()
    {
        return _loadCacheTask = LoadAfter(_loadCacheTask);
    }

    private async Task LoadAfter(Task previous)
    {
        // The empty continuation completes whether the earlier task succeeded, failed or was
        // cancelled. A failed load therefore does not stop the next one, and its exception is not
        // rethrown here.
        await previous.ContinueWith(_ => { }, TaskScheduler.Default);
        await LoadCache();
    }

    internal void SignalMissingIcon(MarketAnalyzerTreeNode node)
    {
        _missingIconQueue.Enqueue(node);

        // A worker is started only if the previous one has finished. A worker that is still
        // running keeps draining the queue and will pick up this node.
        if (_missingIconsTask.IsCompleted)
        {
            _missingIconsTask = Task.Run(FetchMissingIcons);
        }
    }

    private async Task FetchMissingIcons()
    {
        var vm = ViewModel;

        // Runs on a thread pool thread until the queue is empty. When a download fails, the node
        // is left unchanged.
        while (_missingIconQueue.TryDequeue(out var node))
        {
            var op = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);

            if (!op)
                continue;

            node.HasIcon = true;
            // RefreshItem raises TreeNodeUpdated from this worker thread, not from the UI thread.
            vm.RefreshItem(node);
        }
    }
}

/// <summary>
/// One node type serves every tree level. Region nodes carry a name and children, location nodes
/// add the location id and security, type nodes add the type id, and leaves carry one row's date,
/// units and transaction counts.
/// </summary>
public sealed class MarketAnalyzerTreeNode : MyTreeNode<MarketAnalyzerTreeNode>
{
    /// <summary>
    /// Set to true once an icon download for the node has succeeded.
    /// </summary>
    internal bool HasIcon;
    internal int RegionId;
    internal int SystemId;
    internal long LocationId;
    internal int TypeId;

    public Color SecurityColor;
    public float? SecurityGroup;
    public string Name;
    public DateTime? Date;
    public long? BuyUnits;
    public long? SellUnits;
    public int? BuyTransactions;
    public int? SellTransactions;

    internal int IconIndex = -1;
}
