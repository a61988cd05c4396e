/*
 * Drives the market browser: on construction it loads regions, the market group tree and a saved
 * quickbar in the background, and it then answers view actions by updating MarketSearchViewModel.
 * The group tree built by LoadMarketGroups is what the quickbar parser and GetPathString look
 * names and ids up in, so it must be loaded before either runs. Quickbar edits replace or
 * re-assign the view model's list and then write the whole list to a text file. Search first shows
 * stored orders, then refreshes them region by region, showing the results again after each step.
 * After every await it drops the work if the user has picked a different region or type since it
 * started.
 */
using System.Diagnostics;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System.Text;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Market
{
    internal class MarketSearchPresenter : PresenterBase
    {
        /// <summary>
        /// Synthetic region ids placed at the top of the region list; both are negative so they
        /// cannot match a region id returned by the business layer, and Search treats either one as
        /// a request for orders across several regions.
        /// </summary>
        private const int EMPIRE_REGIONS_ID = -1;
        private const int ALL_REGIONS_ID = -2;

        /// <summary>
        /// Group id to group model, filled by LoadMarketGroups and read later by GetPathString to
        /// build a group's breadcrumb.
        /// </summary>
        private Dictionary<int, MarketGroupModel> _marketGroups;
        /// <summary>
        /// Quickbar text file, read once by LoadQuickbar and fully rewritten by SaveQuickbar after
        /// each quickbar change.
        /// </summary>
        private static readonly string QuickbarFile = AppState.Get.DataFolder + "quickbar.txt";
        /// <summary>
        /// Region ids below 11000000, used as the region set when the "All K-Space Regions" entry
        /// is selected.
        /// </summary>
        private List<int> _kRegions;
        public MarketSearchViewModel MarketViewModel { get; } = new();

        public MarketSearchPresenter( WorkspaceSelectorBase workspace )
            : base( workspace )
        {
            // Loading runs on a thread-pool thread, so the constructor returns before the region
            // list, tree and quickbar are in the view model.
            Task.Run(Init).FireAndForget();
        }

        /// <summary>
        /// Builds the region list, then the market tree, then the quickbar; the quickbar must come
        /// last because its parser resolves names against ItemTypes set by LoadMarketGroups.
        /// </summary>
        private Task Init()
        {
            var regions = AppState.Get.Business.GetRegionModels();
            _kRegions = regions.ConvertAll(x => x.RegionId).FindAll(x => x < 11000000);
            // Regions whose name contains any digit are split off so they are listed after all
            // other regions.
            var specialRegions = regions.FindAll(x => x.RegionName.Any(char.IsDigit));
            var normalRegions = new List<RegionModel>(regions.Except(specialRegions));

            var regionList = new List<RegionModel>
            {
                new()
                {
                    RegionId = EMPIRE_REGIONS_ID,
                    RegionName = "Empire Regions"
                },
                new()
                {
                    RegionId = ALL_REGIONS_ID,
                    RegionName = "All K-Space Regions"
                }
            };

            // Each part is sorted by RegionModel's own ordering, giving: the two synthetic
            // entries, the sorted normal regions, then the sorted digit-named regions.
            normalRegions.Sort();
            regionList.AddRange( normalRegions );
            specialRegions.Sort();
            regionList.AddRange( specialRegions );

            MarketViewModel.RegionList = regionList;
            LoadMarketGroups();
            LoadQuickbar();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Nothing here depends on the selected character; Search and OpenInGameMarket read
        /// CurrentCharacterId when they run.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem selectedCharacter)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Turns the flat group dictionary into a tree and hangs each market type under its group
        /// as a leaf node whose TypeId is set; groups with no parent become the browser roots.
        /// </summary>
        private void LoadMarketGroups()
        {
            _marketGroups = AppState.Get.Business.GetMarketGroups();
            var types = AppState.Get.Business.GetMarketTypes();
            var roots = new List<MarketGroupModel>();
            foreach( var group in _marketGroups.Values )
            {
                if( !group.ParentId.HasValue )
                {
                    roots.Add( group );
                }
                else
                {
                    // A group's parent id must be a key in the dictionary, otherwise the indexer
                    // throws.
                    var parent = _marketGroups[group.ParentId.Value];
                    parent.Children ??= new List<MarketGroupModel>();
                    parent.Children.Add( group );
                }
            }

            var itemTypes = new List<MarketGroupModel>();
            foreach( var item in types )
            {
                // Types whose group id is not in the dictionary are skipped, so they appear
                // neither in the tree nor in ItemTypes.
                if( _marketGroups.ContainsKey( item.MarketGroupId!.Value ) )
                {
                    var parent = _marketGroups[item.MarketGroupId.Value];
                    parent.Children ??= new List<MarketGroupModel>();
                    var itemGroup = new MarketGroupModel
                    {
                        Name = item.Name,
                        TypeId = item.TypeId,
                        ParentId = item.MarketGroupId
                    };
                    parent.Children.Add( itemGroup );
                    // The same leaf instance goes into the tree and into ItemTypes, so quickbar
                    // entries found by name share it with the browser.
                    itemTypes.Add( itemGroup );
                }
            }
            
            MarketViewModel.BrowserRoots = roots;
            MarketViewModel.ItemTypes = itemTypes;
        }

        internal void ImportQuickbarRequest()
        {
            // Imported text is appended to the current quickbar, not swapped in for it, and the
            // combined list is then saved.
            if( Clipboard.ContainsText() )
            {
                var data = Clipboard.GetText();
                QuickbarParseText( data );
                SaveQuickbar();
            }
        }

        /// <summary>
        /// Parses quickbar text: "+ name" starts a folder, "- name" adds an item to the latest
        /// folder, and any other line is an item at the root. For example "+ Ores", "- Veldspar",
        /// "Tritanium" gives a folder holding Veldspar plus a root Tritanium, when both names exist
        /// in ItemTypes.
        /// </summary>
        private void QuickbarParseText(string data)
        {
            // Lines are split on CRLF or LF, and blank lines are dropped.
            var lines = data.Split( new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries );
            var quickbar = new List<MarketGroupModel>();
            MarketGroupModel? folder = null;
            foreach( var line in lines )
            {
                // Lines are never empty here because empty entries were removed by the split, so
                // line[0] exists.
                switch( line[0] )
                {
                    case '+':
                        folder = new MarketGroupModel
                        {
                            Name = line[Math.Min( 2, line.Length )..]
                        };
                        quickbar.Add( folder );
                        continue;
                    case '-':
                    {
                        var typeName = line[Math.Min( 2, line.Length )..];
                        // Item names must match ItemTypes exactly; any line with no match is
                        // silently dropped.
                        var item = MarketViewModel.ItemTypes.Find( x => x.Name == typeName );
                        if( item == null )
                        {
                            continue;
                        }

                        // A "-" line seen before any "+" line has no folder to go into, so it is
                        // added at the root.
                        if( folder == null )
                        {
                            quickbar.Add( item );
                            continue;
                        }

                        folder.Children ??= new List<MarketGroupModel>();
                        folder.Children.Add( item );
                        continue;
                    }
                }

                // Reached only by lines that start with neither marker; the whole line is taken as
                // the item name.
                var quickItem = MarketViewModel.ItemTypes.Find( x => x.Name == line );
                if( quickItem != null )
                {
                    quickbar.Add( quickItem );
                }
            }

            // A new list is assigned so the view model's reference check sees a change and raises
            // its notification; text that yields nothing leaves the quickbar untouched.
            if( quickbar.Count > 0 )
            {
                var newQuickbar = new List<MarketGroupModel>();
                if( MarketViewModel.Quickbar != null )
                    newQuickbar.AddRange( MarketViewModel.Quickbar );
                newQuickbar.AddRange( quickbar );
                MarketViewModel.Quickbar = newQuickbar;
            }
        }

        /// <summary>
        /// Writes the format that QuickbarParseText reads: a TypeId of 0 marks a folder, written as
        /// "+ name" followed by one "- name" line per child, while items are written by name alone.
        /// </summary>
        private void SaveQuickbar()
        {
            if( MarketViewModel.Quickbar == null )
                return;

            var sb = new StringBuilder();
            foreach( var item in MarketViewModel.Quickbar )
            {
                if( item.TypeId == 0 )
                {
                    sb.Append( "+ " );
                    sb.AppendLine( item.Name );
                    if( item.Children != null )
                    {
                        foreach( var child in item.Children )
                        {
                            sb.Append( "- " );
                            sb.AppendLine( child.Name );
                        }
                    }
                }
                else
                {
                    sb.AppendLine( item.Name );
                }
            }
            using( var sr = File.CreateText( QuickbarFile ) )
            {
                sr.Write( sb );
            }
        }

        private void LoadQuickbar()
        {
            if( !File.Exists( QuickbarFile ) )
            {
                return;
            }

            using( var sr = File.OpenText( QuickbarFile ) )
            {
                var text = sr.ReadToEnd();
                QuickbarParseText( text );
            }
        }

        internal void MoveQuickbarItem(MarketGroupModel source, MarketGroupModel? dest)
        {
            var newquickbar = MarketViewModel.Quickbar;
            // A move is refused when the target is an item, or when a folder would be put inside a
            // folder, so folders only ever hold items.
            if( dest != null && ( dest.TypeId != 0 || source.TypeId == 0 ) )
                return;
            // Cleared first so that re-assigning a list afterwards always counts as a change and
            // raises the notification.
            MarketViewModel.Quickbar = null;
            // The source is removed from the root if it is there, else from the first folder
            // holding it, before it is added at the destination.
            if( newquickbar.Contains( source ) )
            {
                newquickbar.Remove( source );
            }
            else
            {
                // source may be within folder
                foreach( var item in newquickbar )
                {
                    if( item.Children != null && item.Children.Contains( source ) )
                    {
                        item.Children.Remove( source );
                        break;
                    }
                }
            }

            // A null destination means the root, where the source is appended at the end.
            if( dest == null )
            {
                newquickbar.Add( source );
            }
            else if( dest.TypeId == 0 )
            {
                // destination is folder
                dest.Children ??= new List<MarketGroupModel>();
                dest.Children.Add( source );
            }
            else
            {
                // destination is item
                return;
            }

            // The edited list is copied into a new one so the setter sees a different reference.
            var newQuickbar = new List<MarketGroupModel>();
            newQuickbar.AddRange( newquickbar );
            MarketViewModel.Quickbar = newQuickbar;
            SaveQuickbar();
        }

        internal void AddToQuickbar(MarketGroupModel? model)
        {
            // Only items with a TypeId can be added; folders and null are ignored.
            if( model == null || model.TypeId == 0 )
                return;
            var newQuickbar = MarketViewModel.Quickbar;
            if( newQuickbar == null )
                newQuickbar = new List<MarketGroupModel>();

            newQuickbar.Add( model );
            // The list is the same instance, so it is set to null and back to force the
            // notification.
            MarketViewModel.Quickbar = null;
            MarketViewModel.Quickbar = newQuickbar;
            SaveQuickbar();
        }

        /// <summary>
        /// Moves an item out of its folder to the end of the root list; folders and items that are
        /// already at the root are left alone.
        /// </summary>
        internal void QuickbarMoveToRoot(MarketGroupModel? model)
        {
            if( model == null || model.TypeId == 0 )
                return;
            var newquickbar = MarketViewModel.Quickbar;
            if( newquickbar.Contains( model ) )
                return;
            MarketViewModel.Quickbar = null;
            foreach( var item in newquickbar )
            {
                if( item.Children != null && item.Children.Contains( model ) )
                {
                    item.Children.Remove( model );
                    break;
                }
            }

            newquickbar.Add( model );
            var newQuickbar = new List<MarketGroupModel>();
            newQuickbar.AddRange( newquickbar );
            MarketViewModel.Quickbar = newQuickbar;
            SaveQuickbar();
        }

        /// <summary>
        /// Removing a folder also removes its children, since they exist only in its Children list.
        /// </summary>
        internal void QuickbarRemoveItem(MarketGroupModel? model)
        {
            if( model == null )
                return;
            var newquickbar = MarketViewModel.Quickbar;
            // Cleared and then re-assigned with the same list so that listeners are told the list
            // changed.
            MarketViewModel.Quickbar = null;
            if( newquickbar.Contains( model ) )
            {
                newquickbar.Remove( model );
            }
            else
            {
                // source may be within folder
                foreach( var item in newquickbar )
                {
                    if( item.Children != null && item.Children.Contains( model ) )
                    {
                        item.Children.Remove( model );
                        break;
                    }
                }
            }

            MarketViewModel.Quickbar = newquickbar;
            SaveQuickbar();
        }

        /// <summary>
        /// A folder is a model with no TypeId; it is appended at the root only after the dialog is
        /// confirmed with a non-blank name.
        /// </summary>
        internal void NewQuickbarFolder()
        {
            var dialog = new QuickbarFolderNameDialog();
            if( dialog.ShowDialog() != DialogResult.OK )
            { return; }

            var folderName = dialog.FolderName;
            if( string.IsNullOrWhiteSpace( folderName ) )
                return;

            var folder = new MarketGroupModel
            {
                Name = folderName
            };

            var newQuickbar = new List<MarketGroupModel>();
            if( MarketViewModel.Quickbar != null )
                newQuickbar.AddRange( MarketViewModel.Quickbar );
            newQuickbar.Add( folder );
            MarketViewModel.Quickbar = newQuickbar;
            SaveQuickbar();
        }

        /// <summary>
        /// Only folders can be renamed; the model's name is changed in place on the existing object
        /// and then saved.
        /// </summary>
        internal void QuickbarRenameFolder(MarketGroupModel? model)
        {
            if( model == null || model.TypeId != 0 )
                return;

            var dialog = new QuickbarFolderNameDialog();
            dialog.FolderName = model.Name;
            if( dialog.ShowDialog() != DialogResult.OK )
            { return; }

            if( string.IsNullOrWhiteSpace( dialog.FolderName ) )
                return;

            model.Name = dialog.FolderName;

            SaveQuickbar();
        }

        /// <summary>
        /// Selecting a type stores it and starts a new search; a folder or group selection clears
        /// the results and stops there.
        /// </summary>
        internal Task ItemTypeSelected(MarketGroupModel? selectedType)
        {
            MarketViewModel.SelectedType = selectedType;
            return Search();
        }

        internal Task SelectedRegionChanged()
        {
            return Search();
        }

        internal Task BestPriceOptionChanged()
        {
            return Search();
        }

        /// <summary>
        /// Searches one type across the selected region or region set in stages: stored orders and
        /// history first, then refreshed type orders, refreshed structure orders, refreshed
        /// history, and last the names of order locations. regionId and typeId are captured up
        /// front, and after each await they are compared with the current selection so that an
        /// older search stops once the user moves on.
        /// </summary>
        private async Task Search()
        {
            // Yields with ConfigureAwait(false) so that the rest of the search runs off the
            // calling thread.
            await Task.Delay( 1 ).ConfigureAwait( false );
            var vm = MarketViewModel;
            // Old results are cleared at once so the previous type's orders never show under a new
            // selection.
            vm.SellOrders = null;
            vm.BuyOrders = null;
            vm.MarketHistory = null;
            vm.TypeImage = null;
            vm.TypeName = null;

            try
            {

                var regionId = vm.SelectedRegion;
                var selectedType = vm.SelectedType;
                // Group and folder nodes carry a TypeId of 0 and have no orders to search.
                if( selectedType == null || selectedType.TypeId == 0 )
                    return;
                vm.EmptyListMessage = "searching...";
                var sw = Stopwatch.StartNew();

                AppState.Get.MainViewModel.StatusText = "Updating prices for '" + selectedType.Name + "'...";
                vm.TypeName = selectedType.Name;
                // Every item node reaching this point was made by LoadMarketGroups with a
                // ParentId, which is why the value is read straight off the nullable.
                vm.GroupPath = GetPathString( selectedType.ParentId!.Value );
                var business = AppState.Get.Business;
                var typeId = selectedType.TypeId;
                var image = await business.GetTypeIcon( typeId ).ConfigureAwait( false );
                vm.TypeImage = image;
                var uc = AppState.Get.UserManager.GetUserCharacter( CurrentCharacterId );
                List<MarketStatisticsModel>? history = null;
                List<MarketOrdersModel>? sellOrders;
                List<MarketOrdersModel>? buyOrders;
                // The two synthetic selections read orders from every region at once; history is
                // only loaded for a single real region.
                if( vm.SelectedRegion == EMPIRE_REGIONS_ID || vm.SelectedRegion == ALL_REGIONS_ID )
                {
                    sellOrders = business.GetAllMarketOrdersForType( typeId, OrderType.Sell );
                    buyOrders = business.GetAllMarketOrdersForType( typeId, OrderType.Buy );
                }
                else
                {
                    sellOrders = business.GetRegionMarketOrdersForType( regionId, typeId, OrderType.Sell );
                    buyOrders = business.GetRegionMarketOrdersForType( regionId, typeId, OrderType.Buy );
                    history = business.GetMarketStatistics( regionId, typeId );
                }

                // Stops without touching the view if the selection changed during the icon fetch.
                if( regionId != vm.SelectedRegion || typeId != vm.SelectedType?.TypeId )
                    return;
                // With the best-price option on, each list is reduced to one order per region: the
                // cheapest sell and the highest buy.
                if( vm.BestPriceOption )
                {
                    sellOrders = FilterLowestPrice( sellOrders );
                    buyOrders = FilterHighestPrice( buyOrders );
                }
                vm.SellOrders = sellOrders;
                vm.BuyOrders = buyOrders;
                vm.MarketHistory = history;
                var regionUpdates = new List<Task<int>>();
                var count = 0;
                // Refreshes type orders for every region in the chosen set in parallel; each loop
                // checks the selection again before queuing the next region.
                if( vm.SelectedRegion == EMPIRE_REGIONS_ID )
                {
                    foreach (var region in RegionLists.EmpireRegions)
                    {
                        if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                            return;
                        regionUpdates.Add( business.UpdateRegionTypeOrders( region, typeId ) );
                    }
                }
                else if( vm.SelectedRegion == ALL_REGIONS_ID )
                {
                    foreach (var region in _kRegions)
                    {
                        if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                            return;
                        regionUpdates.Add( business.UpdateRegionTypeOrders( region, typeId ) );
                    }
                }
                else
                {
                    regionUpdates.Add( business.UpdateRegionTypeOrders( regionId, typeId ) );
                }

                foreach( var c in await Task.WhenAll( regionUpdates ).ConfigureAwait( false ) )
                    count += c;

                count = 0;
                regionUpdates.Clear();
                // A second parallel pass refreshes structure orders for the same regions using the
                // current character, and the orders are then read again so they include both
                // refreshes.
                if( vm.SelectedRegion == EMPIRE_REGIONS_ID )
                {
                    foreach (var region in RegionLists.EmpireRegions)
                    {
                        if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                            return;
                        regionUpdates.Add( business.UpdateRegionStructureOrders( region, uc, false ) );
                    }
                }
                else if( vm.SelectedRegion == ALL_REGIONS_ID )
                {
                    foreach (var region in _kRegions)
                    {
                        if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                            return;
                        regionUpdates.Add( business.UpdateRegionStructureOrders( region, uc, false ) );
                    }
                }
                else
                {
                    regionUpdates.Add( business.UpdateRegionStructureOrders( regionId, uc, false ) );
                }

                foreach( var c in await Task.WhenAll( regionUpdates ).ConfigureAwait( false ) )
                    count += c;
                if( vm.SelectedRegion == EMPIRE_REGIONS_ID || vm.SelectedRegion == ALL_REGIONS_ID )
                {
                    sellOrders = business.GetAllMarketOrdersForType( typeId, OrderType.Sell );
                    buyOrders = business.GetAllMarketOrdersForType( typeId, OrderType.Buy );
                }
                else
                {
                    sellOrders = business.GetRegionMarketOrdersForType( regionId, typeId, OrderType.Sell );
                    buyOrders = business.GetRegionMarketOrdersForType( regionId, typeId, OrderType.Buy );
                }
                if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                    return;
                if( vm.BestPriceOption )
                {
                    sellOrders = FilterLowestPrice( sellOrders );
                    buyOrders = FilterHighestPrice( buyOrders );
                }
                vm.SellOrders = sellOrders;
                vm.BuyOrders = buyOrders;
                count = 0;
                regionUpdates.Clear();
                // Statistics are refreshed only for a single real region, matching the history
                // that was loaded before.
                if( vm.SelectedRegion != EMPIRE_REGIONS_ID && vm.SelectedRegion != ALL_REGIONS_ID )
                {
                    regionUpdates.Add( business.UpdateMarketStatistics( regionId, typeId ) );
                }

                foreach( var c in await Task.WhenAll( regionUpdates ).ConfigureAwait( false ) )
                    count += c;

                if( vm.SelectedRegion != EMPIRE_REGIONS_ID && vm.SelectedRegion != ALL_REGIONS_ID )
                {
                    history = business.GetMarketStatistics( regionId, typeId );
                }
                if( regionId != vm.SelectedRegion || typeId != vm.SelectedType.TypeId )
                    return;

                vm.MarketHistory = history;
                // Only set after all refreshes are done, so an empty list shows "searching..."
                // until then.
                vm.EmptyListMessage = "no orders found";

                sw.Stop();
                AppState.Get.MainViewModel.StatusText =
                    $"Price updates for '{selectedType.Name}' took {sw.ElapsedMilliseconds} ms";

                // Orders still missing a location name are resolved one at a time, and each
                // filled-in order is passed to the view model's event so the view can update just
                // that row.
                foreach( var orders in sellOrders! )
                {
                    var order = orders;
                    if( order.Location == null )
                    {
                        var location = await AppState.Get.Business.ResolveLocation( order.LocationId, uc ).ConfigureAwait( false );
                        order.Location = location.Name;
                        vm.SellOrderRefreshed( order );
                    }
                }

                foreach( var orders in buyOrders! )
                {
                    var order = orders;
                    if( order.Location == null )
                    {
                        var location = await AppState.Get.Business.ResolveLocation( order.LocationId, uc ).ConfigureAwait( false );
                        order.Location = location.Name;
                        vm.BuyOrderRefreshed( order );
                    }
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Keeps the highest-priced buy order per RegionId, and on equal prices the one with the
        /// earlier Issued. For example, region A orders at 100 issued later, 100 issued earlier and
        /// 90 leave the earlier 100.
        /// </summary>
        private List<MarketOrdersModel> FilterHighestPrice(List<MarketOrdersModel>? buyOrders)
        {
            var topBuyers = new Dictionary<int, MarketOrdersModel>();
            foreach( var order in buyOrders )
            {
                if( !topBuyers.ContainsKey( order.RegionId ) )
                    topBuyers.Add( order.RegionId, order );
                else
                {
                    var top = topBuyers[order.RegionId];
                    // Lower bids can never replace the current best, so they are skipped before
                    // the tie check.
                    if( order.Price < top.Price )
                        continue;
                    if( order.Price > top.Price )
                        topBuyers[order.RegionId] = order;
                    else if(order.Issued < top.Issued)
                        topBuyers[order.RegionId] = order;
                }
            }

            return new List<MarketOrdersModel>(topBuyers.Values);
        }

        /// <summary>
        /// Mirror of FilterHighestPrice for sell orders: keeps the lowest price per RegionId, with
        /// ties going to the earlier Issued.
        /// </summary>
        private List<MarketOrdersModel> FilterLowestPrice( List<MarketOrdersModel>? sellOrders )
        {
            var topSellers = new Dictionary<int, MarketOrdersModel>();
            foreach( var order in sellOrders )
            {
                if( !topSellers.ContainsKey( order.RegionId ) )
                    topSellers.Add( order.RegionId, order );
                else
                {
                    var top = topSellers[order.RegionId];
                    if( order.Price > top.Price )
                        continue;
                    if( order.Price < top.Price )
                        topSellers[order.RegionId] = order;
                    else if( order.Issued < top.Issued )
                        topSellers[order.RegionId] = order;
                }
            }

            return new List<MarketOrdersModel>( topSellers.Values );
        }

        /// <summary>
        /// Builds the breadcrumb by walking up through parents, root first, joined with " / ". For
        /// example a group "Ore" under "Materials" gives "Materials / Ore"; every id on the way
        /// must exist in _marketGroups.
        /// </summary>
        private string GetPathString( int groupId )
        {
            var group = _marketGroups[groupId];
            if( !group.ParentId.HasValue )
                return group.Name;
            return GetPathString( group.ParentId.Value ) + " / " + group.Name;
        }

        internal Task OpenInGameMarket( MarketOrdersModel? model )
        {
            // Null or TypeId 0 (a folder or group) has nothing to open, so a finished task is
            // returned.
            if( model == null || model.TypeId == 0 )
            {
                return Task.CompletedTask;
            }
            var uc = AppState.Get.UserManager.GetUserCharacter( CurrentCharacterId );
            return AppState.Get.Business.OpenInGameMarket( model.TypeId, uc );
        }
    }
}
