/*
 * Builds a region → location → item type → daily record tree of stored market trade statistics for
 * display, and drives import, export and migration of those statistics from the UI. LoadCache runs
 * on every character selection and every RefreshView call. It fills the location-name and
 * item-type caches on first use, then groups each stored record into the tree it assigns to the
 * view model. RefreshView chains its reload after the last stored load task. Nodes lacking icons
 * are queued by SignalMissingIcon and drained by one background task that downloads icons and asks
 * the view model to redraw each node.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Tools
{
    class MarketTradesImportPresenter : GalraTec.Core.UI.Navigation.PresenterBase
    {
        /// <summary>
        /// Created once and shared by every operation here; its EmptyListMessage also serves as
        /// progress and status text while the tree is cleared.
        /// </summary>
        internal MarketTradesImportViewModel ViewModel { get; } = new MarketTradesImportViewModel();
        /// <summary>
        /// Type id to name and packaged volume. It stays null until the first LoadCache loads it,
        /// and ids missing from it are added after a per-type lookup so later loads skip that
        /// lookup.
        /// </summary>
        private Dictionary<int, (string Name, float? PackagedVolume)>? _packagedVolumes;
        /// <summary>
        /// Location id to display name. It is loaded on the first LoadCache, and names resolved
        /// later are added so each location is resolved at most once per presenter.
        /// </summary>
        private Dictionary<long, string>? _locNames;
        /// <summary>
        /// Records read by the last LoadCache; SetEsiLastUpdated takes their latest Date.
        /// </summary>
        private List<GalraTec.Core.Models.MarketTradesModel>? _models;

        internal MarketTradesImportPresenter(GalraTec.Core.UI.Navigation.WorkspaceSelectorBase workspace)
        : base(workspace)
        {
        }

        /// <summary>
        /// Concurrent because callers enqueue nodes while FetchMissingIcons dequeues them on a
        /// thread-pool task.
        /// </summary>
        private readonly ConcurrentQueue<MarketTradesTreeNode> _missingIconQueue = new();
        /// <summary>
        /// Starts completed so the first SignalMissingIcon call starts a drain.
        /// </summary>
        private Task _missingIconsTask = Task.CompletedTask;
        /// <summary>
        /// Last started load; RefreshView chains its reload onto this task.
        /// </summary>
        private Task _loadCacheTask = Task.CompletedTask;

        /// <summary>
        /// Stores the new load so a later RefreshView queues behind it.
        /// </summary>
        internal override Task CharacterSelected(Shared.CharacterItem characterItem)
        {
            return _loadCacheTask = LoadCache();
        }

        /// <summary>
        /// Clears the tree, shows a loading message, ensures both caches exist, then walks every
        /// record once. It creates the location node (and its region if new) on first sight, then a
        /// type node per location, then one leaf per record.
        /// </summary>
        private async Task LoadCache()
        {
            var vm = ViewModel;
            vm.EmptyListMessage = "loading metadata...";
            vm.MarketTrades = null;
            // Awaiting an incomplete delay with ConfigureAwait(false) lets the rest of the method,
            // including the database reads, continue off the caller's synchronization context.
            await Task.Delay(1).ConfigureAwait(false);
            if (_locNames == null)
                await GetLocationNamesAsync().ConfigureAwait(false);
            if (_packagedVolumes == null)
                await GetPackagedVolumesAsync().ConfigureAwait(false);
            _models = AppState.Get.StationStatsDB.GetAllMarketStats();
            // A count of 1234 shows as "1,234 trade items in list".
            AppState.Get.MainViewModel.StatusText = $"{_models.Count:#,#} trade items in list";
            var regions = new Dictionary<int, MarketTradesTreeNode>();
            var locations = new Dictionary<long, MarketTradesTreeNode>();
            // Per location, type id → type node, so records of the same type at the same location
            // share one node.
            var locTypes = new Dictionary<long, Dictionary<int, MarketTradesTreeNode>>();
            var business = AppState.Get.Business;
            foreach (var item in _models)
            {
                if (!locations.TryGetValue(item.LocationId, out MarketTradesTreeNode? location))
                {
                    // For an uncached name, the LocationCache sync record decides the path. If its
                    // expiry is still in the future, the location is labelled forbidden without a
                    // resolve call; otherwise ResolveLocation is awaited. For example, id 1000
                    // with an unexpired record becomes "Forbidden location (1000)". Both outcomes
                    // are cached in _locNames.
                    if (!_locNames.TryGetValue(item.LocationId, out string? locName))
                    {
                        if (AppState.Get.DB.GetLastModifiedRecord(GalraTec.Core.Models.SyncGroup.LocationCache, item.LocationId, 0).Expires > DateTime.UtcNow)
                        {
                            locName = $"Forbidden location ({item.LocationId})";
                            _locNames.Add(item.LocationId, locName);
                        }
                        else
                        {
                            locName = (await business.ResolveLocation(item.LocationId, CurrentUserCharacter).ConfigureAwait(false)).Name;
                            _locNames.Add(item.LocationId, locName);
                        }
                    }
                    // The system id is used only to pick the security colour and group below.
                    var systemId = business.LookupSystemForLocation(item.LocationId);
                    // Regions are created only when a new location appears. A region node carries
                    // just a name and its location children.
                    if (!regions.TryGetValue(item.RegionId, out MarketTradesTreeNode? region))
                    {
                        var regionModel = AppState.Get.DB.GetRegionModel(item.RegionId);
                        region = new MarketTradesTreeNode()
                        {
                            Name = regionModel.RegionName,
                            Children = new List<MarketTradesTreeNode>()
                        };
                        regions.Add(item.RegionId, region);
                    }
                    var sec = GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(systemId);
                    location = new MarketTradesTreeNode()
                    {
                        LocationId = item.LocationId,
                        Name = locName,
                        SecurityColor = sec.SecColor,
                        SecurityGroup = sec.SecGroup,
                        Children = new List<MarketTradesTreeNode>()
                    };
                    // locations, the region's children and locTypes are filled together, so the
                    // locTypes lookup further down always finds this location.
                    locations.Add(item.LocationId, location);
                    region.Children.Add(location);
                    locTypes.Add(item.LocationId, new Dictionary<int, MarketTradesTreeNode>());
                }
                // On a cache miss the tuple starts as default (null name, null volume). It is
                // filled from the item type, or labelled "unknown item type" when none exists,
                // then cached so the lookup happens once per id across loads.
                if (!_packagedVolumes.TryGetValue(item.TypeId, out var nameVol))
                {
                    var type = AppState.Get.DB.GetItemType(item.TypeId);
                    if (type != null)
                    {
                        nameVol.PackagedVolume = type.PackagedVolume;
                        nameVol.Name = type.Name;
                    }
                    else
                    {
                        nameVol.PackagedVolume = null;
                        nameVol.Name = "unknown item type";
                    }
                    _packagedVolumes.Add(item.TypeId, nameVol);
                }
                // Cannot throw: locTypes gets an entry whenever a location node is created above.
                var myLocTypes = locTypes[item.LocationId];
                if (!myLocTypes.TryGetValue(item.TypeId, out MarketTradesTreeNode? type2))
                {
                    type2 = new MarketTradesTreeNode()
                    {
                        TypeId = item.TypeId,
                        Name = nameVol.Name,
                        Children = new List<MarketTradesTreeNode>()
                    };
                    location.Children.Add(type2);
                    myLocTypes.Add(item.TypeId, type2);
                }
                // Each record becomes its own leaf holding one date's buy and sell units and
                // transaction counts.
                type2.Children.Add(new MarketTradesTreeNode()
                {
                    TypeId = item.TypeId,
                    Name = nameVol.Name,
                    Date = item.Date,
                    BuyUnits = item.BuyUnits,
                    BuyTransactions = item.BuyTransactions,
                    SellUnits = item.SellUnits,
                    SellTransactions = item.SellTransactions,

                });
            }
            // Only the region roots are handed to the view; locations, types and records are
            // reached through Children.
            vm.MarketTrades = regions.Values.ToList();
            SetEsiLastUpdated();
            // Set last so this text shows only if the finished tree is empty.
            vm.EmptyListMessage = "no trade items found";
        }

        private void SetEsiLastUpdated()
        {
            // Latest record date, or DateTime.MinValue when there are no records; expiry is always
            // one day after it.
            var date = _models == null || _models.Count == 0 ? DateTime.MinValue : _models.Max(x => x.Date);
            ViewModel.EsiLastUpdated = date;
            ViewModel.EsiExpires = date.AddDays(1);
        }

        /// <summary>
        /// Runs synchronously despite its name. It replaces _locNames with the database copy, logs
        /// the elapsed time, and returns an already completed task.
        /// </summary>
        private Task GetLocationNamesAsync()
        {
            var logger = AppState.Get.Logger;
            var watch = Stopwatch.StartNew();
            _locNames = AppState.Get.DB.GetLocationNames();
            watch.Stop();
            var message = TimeSpan.FromMilliseconds(watch.ElapsedMilliseconds);
            logger.Info("MarketTradesImport: GetLocationNames", new DataItem<TimeSpan>(message), nameof(GetLocationNamesAsync));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Same pattern as GetLocationNamesAsync, for item type names and packaged volumes.
        /// </summary>
        private Task GetPackagedVolumesAsync()
        {
            var logger = AppState.Get.Logger;
            var watch = Stopwatch.StartNew();
            _packagedVolumes = AppState.Get.DB.GetAllPackagedVolumesTrader2();
            watch.Stop();
            var message = TimeSpan.FromMilliseconds(watch.ElapsedMilliseconds);
            logger.Info("MarketTradesImport: GetPackagedVolumesForMarketItems", new DataItem<TimeSpan>(message), nameof(GetPackagedVolumesAsync));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Lets the user pick several CSV files and passes them all to a single import, with
        /// progress strings shown as the list message. The tree is not reloaded afterwards.
        /// </summary>
        internal async Task ImportA4EStatsFiles()
        {
            using var dlg = new System.Windows.Forms.OpenFileDialog()
            {
                DefaultExt = "csv",
                Filter = "Adam4Eve MarketOrdersTrades|*.csv",
                AddExtension = true,
                Multiselect = true,
                AddToRecent = true,
                Title = "Import Adam4Eve MarketOrdersTrades"
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var fileNames = dlg.FileNames;
                // Moves off the caller's context once the dialog has closed, so the import does
                // not run on it.
                await Task.Delay(1).ConfigureAwait(false);
                var statusProgress = new Progress<string>();
                statusProgress.ProgressChanged += (sender, e) =>
                {
                    ViewModel.EmptyListMessage = e;
                };
                AppState.Get.StationStatsDB.ImportA4EMarketTrades(fileNames, statusProgress);
            }
        }

        /// <summary>
        /// Clears the tree and exports only the date parts of the chosen range. Reported counts
        /// replace the message, so 12345 shows "items exported: 12,345".
        /// </summary>
        internal async Task ExportStationTrades()
        {
            ViewModel.EmptyListMessage = "exporting station trades...";
            ViewModel.MarketTrades = null;
            await Task.Delay(1).ConfigureAwait(false);
            var itemProgress = new Progress<int>();
            itemProgress.ProgressChanged += (sender, e) =>
            {
                var itemStatus = $"exporting market trades...";
                itemStatus += $"\n\nitems exported: {e:#,#}";
                ViewModel.EmptyListMessage = itemStatus;
            };
            var start = ViewModel.ExportStartDate;
            var end = ViewModel.ExportEndDate;
            AppState.Get.StationStatsDB.ExportMarketTrades(start.Date, end.Date, itemProgress);
        }

        /// <summary>
        /// The message is set and the tree cleared before the dialog opens, so both stay that way
        /// even if the user cancels.
        /// </summary>
        internal async Task ImportStationTrades()
        {
            ViewModel.EmptyListMessage = "importing station trades...";
            ViewModel.MarketTrades = null;
            using var dlg = new System.Windows.Forms.OpenFileDialog()
            {
                DefaultExt = "zip",
                Filter = "GalraTec StationTrades|*.zip",
                AddExtension = true,
                AddToRecent = true,
                Title = "Import GalraTec StationTrades"
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var fileName = dlg.FileName;
                await Task.Delay(1).ConfigureAwait(false);
                var itemProgress = new Progress<int>();
                itemProgress.ProgressChanged += (sender, e) =>
                {
                    var itemStatus = $"importing station trades...";
                    itemStatus += $"\n\nitems imported: {e:#,#}";
                    ViewModel.EmptyListMessage = itemStatus;
                };
                // The region index is dropped before the bulk import and rebuilt after it. The
                // rebuild note is appended first so it shows during CreateRegionIndex. The tree is
                // left empty until a RefreshView.
                AppState.Get.StationStatsDB.DropRegionIndex();
                AppState.Get.StationStatsDB.ImportMarketTrades(fileName, itemProgress, 0);
                ViewModel.EmptyListMessage += "\nbuilding station trade statistics index...";
                AppState.Get.StationStatsDB.CreateRegionIndex();
                ViewModel.EmptyListMessage = "market station imported successfully";
                ViewModel.MarketTrades = null;
            }
        }

        /// <summary>
        /// DoEvents pumps pending messages so the cleared list and message can repaint before the
        /// migration starts.
        /// </summary>
        internal async Task MigrateRegionStats()
        {
            ViewModel.EmptyListMessage = "migrating market statistics table to new database...";
            ViewModel.MarketTrades = null;
            System.Windows.Forms.Application.DoEvents();
            await Task.Delay(1).ConfigureAwait(false);
            var itemProgress = new Progress<int>();
            itemProgress.ProgressChanged += (sender, e) =>
            {
                // Non-negative values are migrated counts and replace the message. Any negative
                // value marks the index-building phase and appends a line instead.
                if (e >= 0)
                {
                    var itemStatus = $"migrating region market statistics...";
                    itemStatus += $"\n\nitems migrated: {e:#,#}";
                    ViewModel.EmptyListMessage = itemStatus;
                }
                else
                {
                    ViewModel.EmptyListMessage += "\nbuilding region market statistics index...";
                }
            };
            AppState.Get.RegionStatsDB.MigrateRegionStatistics(itemProgress);
            // Appended after MigrateRegionStatistics returns, keeping whatever progress text was
            // last shown.
            ViewModel.EmptyListMessage += $"\n\ndata migration completed successfully!";
        }

        internal Task RefreshView()
        {
            // ContinueWith runs whether the previous load finished, faulted or was cancelled.
            // Unwrap returns a task that completes when the new LoadCache itself finishes, not
            // when it is merely started.
            return _loadCacheTask = _loadCacheTask.ContinueWith(_ => LoadCache(), TaskScheduler.Default).Unwrap();
        }

        internal void SignalMissingIcon(MarketTradesTreeNode node)
        {
            _missingIconQueue.Enqueue(node);
            // A new drain starts only when none is running; otherwise the running drain picks up
            // this node.
            if (_missingIconsTask.IsCompleted)
            {
                _missingIconsTask = Task.Run(FetchMissingIcons);
            }
        }

        /// <summary>
        /// Drains the queue until it is empty. A node is marked HasIcon and redrawn only when the
        /// download reports true; otherwise it is left unchanged.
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
    }


    /// <summary>
    /// One node type serves every tree level. Regions set only Name; locations add LocationId and
    /// security; type nodes add TypeId; leaves add Date and the buy/sell counts.
    /// </summary>
    public sealed class MarketTradesTreeNode : GalraTec.Core.UI.Utils.MyTreeNode<MarketTradesTreeNode>
    {
        internal bool HasIcon;
        internal int RegionId;
        internal int SystemId;
        internal long LocationId;
        internal int TypeId;
        /// <summary>
        /// Starts at -1; nothing here changes it.
        /// </summary>
        internal int IconIndex = -1;

        public Color SecurityColor;
        public float? SecurityGroup;
        public string? Name;
        public DateTime? Date;
        public long? BuyUnits;
        public long? SellUnits;
        public int? BuyTransactions;
        public int? SellTransactions;
    }
}
