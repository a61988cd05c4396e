/*
 * Turns a pasted list of mineral and gas needs into a priced plan: which ores to buy and refine,
 * what to buy directly as minerals, and what surplus is left over. Text changes and the apply
 * button queue ProcessMinerals runs one after another. Each run parses the text and prices the
 * needs from sell orders or a procurement price. CompressedOreEvaluator then takes from
 * BuildOreQueue a priority queue of ores ranked by mineral value per cost and buys whole refining
 * portions greedily until the needs are met. Prices, skills, trade statistics, ranged buy orders
 * and jump counts are kept in fields and reset when the hub, region, skill source or statistics
 * period changes. The result is a node tree for the view model, and its shopping list can be
 * copied in multibuy form.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static EsiSharp.RoutesApi;
using GalraTec.Core.Cache;
using GalraTec.Core.Config;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Industry
{
    class MineralsToOrePresenter : PresenterBase
    {
        /// <summary>
        /// Only items whose group id is in this set count as mineral needs. ProcessMinerals prices
        /// them and converts them to ore, and every other parsed item is left for the pass-through
        /// part of the shopping list.
        /// </summary>
        private static readonly HashSet<int> s_mineralGroups = [18, 423, 427, 711];
        /// <summary>
        /// ParseClipboardText searches for these digits to find where the quantity starts on a
        /// pasted line.
        /// </summary>
        private static readonly char[] s_digits = ['0', '1', '2', '3', '4', '5', '6', '7', '8', '9'];

        /// <summary>
        /// Hub key that the contents of _mineralValueCache were priced for. ProcessMinerals clears
        /// the cache when the selected hub differs from it.
        /// </summary>
        private long _cachedMineralValueMarketplace = 0;
        /// <summary>
        /// Evaluation price per mineral type id. UnitEvaluationPrice fills it, and the
        /// excess-minerals report reads it back. Entries priced at 0 are stored too, so the lookup
        /// chain is not retried for them until the cache is cleared.
        /// </summary>
        private readonly ConcurrentDictionary<int, decimal> _mineralValueCache = new();

        /// <summary>
        /// Skill source that _skills was loaded for, where 0 selects the perfect-skill set.
        /// CompressedOreEvaluator reloads _skills only when the selected source differs from this
        /// value.
        /// </summary>
        private int _loadedSkillSource = 0;
        private Dictionary<int, SkillModel> _skills = null;

        /// <summary>
        /// Per-ore trade units at the station and in the region, keyed by ore type id.
        /// BuildOreQueue uses them to scale region trade volume down to the selected station. They
        /// are reset when the hub or the statistics period changes.
        /// </summary>
        private Dictionary<int, (long Station,long Region)> _stationSplitUnits = null;
        private Dictionary<int, (long Station,long Region)> _regionSplitUnits = null;
        /// <summary>
        /// Ranged buy orders in the hub's region, keyed by type id. In buy-order mode they are
        /// loaded once per hub and can raise an ore's procurement price.
        /// </summary>
        private Dictionary<int, List<MarketOrdersModel>> _rangedBuyOrders = null;

        /// <summary>
        /// Average region trade volume per ore type id over the statistics period. It is cleared
        /// when the region or the period changes.
        /// </summary>
        private ConcurrentDictionary<int,double> _regionMarketStats = new();

        /// <summary>
        /// Shortest-route jump count from the hub's system to another system id. Entries are kept
        /// until the hub changes.
        /// </summary>
        private ConcurrentDictionary<int,int> _jumps = new();

        /// <summary>
        /// Hub, region and statistics period that the buy-order caches above were built for.
        /// BuildOreQueue compares each of them on every run to decide which caches to drop.
        /// </summary>
        private long _cachedMarketPlace = 0;
        private int _cachedRegion = 0;
        private int _statisticsPeriod = 0;

        public MineralsToOreViewModel ViewModel { get; } = new MineralsToOreViewModel();

        /// <summary>
        /// Restores the saved pane settings and builds the three option lists. Where a saved value
        /// is no longer among the options, the first option is selected instead.
        /// </summary>
        public MineralsToOrePresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            var settings = ConfigManager.GetPaneSettings("mineralConverter").Settings;
            var profile = settings["facilityProfile"].GetValueOrDefault(0);
            // Only the Simple profile with key 0 is offered, so any other saved profile falls back
            // to it.
            List<OptionItem> profileOptions = [new(0,"Simple")];
            if (profileOptions.Find(x => x.Key == profile) == null)
            {
                profile = profileOptions.First().Key;
            }
            ViewModel.ProfileOptions = profileOptions;
            ViewModel.SelectedProfile = profile;

            // A negative hub key selects buy-order pricing elsewhere in this class, with the
            // absolute value used as the market id. The option keys are taken directly from
            // MarketId.
            var procurementHub = settings["procurementPrice"].GetValueOrDefault(60003760L);
            var refiningHubsTable = AppState.Get.DB.GetMarketOptions();
            List<OptionItem<long>> procurementOptions = [];
            // Each MarketId is kept once, and the first entry wins. A market is kept only if it is
            // shown for buying or selling.
            foreach (var option in refiningHubsTable)
            {
                if (!procurementOptions.Exists(x => x.Key == option.MarketId))
                {
                    if (option.ShowInBuy || option.ShowInSell)
                    {
                        procurementOptions.Add(new(option.MarketId, option.DisplayName));
                    }
                }
            }
            if (procurementOptions.Find(x => x.Key == procurementHub) == null)
            {
                procurementHub = procurementOptions.First().Key;
            }
            ViewModel.ProcurementOptions = procurementOptions;
            ViewModel.ProcurementHub = procurementHub;

            var skillSource = settings["skillSource"].GetValueOrDefault(0);
            var characters = AppState.Get.UserManager.CharacterListViewModel.Characters;
            // Key 0 stands for the perfect-skill set. Every other key is a character id, which
            // CompressedOreEvaluator later passes to GetCharacterSkills.
            List<OptionItem> skillSources = [new(0,"Perfect Omega")];
            foreach (var character in characters) {
                skillSources.Add(new(character.CharacterId, character.Name));
            }
            if (skillSources.Find(x => x.Key == skillSource) == null)
            {
                skillSource = skillSources.First().Key;
            }
            ViewModel.SkillSources = skillSources;
            ViewModel.SelectedSkillSource = skillSource;

            // Every change to the pasted text queues a full recalculation.
            ViewModel.MineralsTextChanged += ReprocessViewModel_MineralsTextChanged;
        }

        // Each run waits for the one asked for before it, so no two runs share the caches above at
        // once and the last one asked for is shown last; a failed run does not stop the next.
        private readonly object _runLock = new();
        /// <summary>
        /// Tail of the run chain. Each new run is appended to it with ContinueWith while _runLock
        /// is held.
        /// </summary>
        private Task _lastRun = Task.CompletedTask;

        private void ReprocessViewModel_MineralsTextChanged()
        {
            // Evaluation prices are partly drawn from the needs' own unit costs, so new text has
            // to drop them, once the run before has ended.
            lock (_runLock)
            {
                // ContinueWith with an async lambda yields a task of a task. Unwrap makes _lastRun
                // complete when ProcessMinerals itself finishes, not when it merely starts, so the
                // next queued run really waits for it.
                _lastRun = _lastRun.ContinueWith(_ => { _mineralValueCache.Clear(); return ProcessMinerals(); }, TaskScheduler.Default).Unwrap();
                _lastRun.FireAndForget();
            }
        }

        /// <summary>
        /// Nodes whose icons are missing, drained by FetchOreIcons. _missingOreIconsTask holds the
        /// worker that was last started to drain it.
        /// </summary>
        readonly ConcurrentQueue<MineralNode> _missingOreIconQueue = [];
        Task _missingOreIconsTask = Task.CompletedTask;

        /// <summary>
        /// Selecting a character starts no run. Later runs read CurrentCharacterId when they price
        /// items.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Queues a run without clearing _mineralValueCache, unlike a text change, so cached
        /// evaluation prices are reused. The method returns when that run ends.
        /// </summary>
        internal async Task TopApplyButtonClicked()
        {
            Task run;
            lock (_runLock)
            {
                // Setting run and _lastRun together inside the lock makes the awaited task the
                // same task that later runs chain onto.
                run = _lastRun = _lastRun.ContinueWith(_ => ProcessMinerals(), TaskScheduler.Default).Unwrap();
            }
            // Awaiting the run lets the caller observe its failure. Task.WhenAll over a single
            // task behaves like awaiting that task.
            await Task.WhenAll(run);
        }

        /// <summary>
        /// Clears the shown result and copies the clipboard text into MineralsPastedText, which
        /// ProcessMinerals parses.
        /// </summary>
        internal async Task PasteMineralsClicked()
        {
            var vm = ViewModel;
            vm.MineralsListMessage = "no items in list";
            vm.OreList = null;
            string data = null;
            try
            {
                // The clipboard is read before the first await, so the read happens on the calling
                // thread. The delay with ConfigureAwait(false) then lets the rest continue off
                // that thread.
                if (Clipboard.ContainsText()) {
                    data = Clipboard.GetText();
                    await Task.Delay(1).ConfigureAwait(false);
                    // Line breaks are normalised to Environment.NewLine because ParseClipboardText
                    // splits on exactly that string. For example, "a\r\nb\nc" first becomes
                    // "a\nb\nc", and each \n is then replaced by the platform break.
                    data = data.Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Trim();
                    vm.MineralsPastedText = data;
                }
            }
            catch (Exception exc)
            {
                // A clipboard failure is logged together with any text already read. It is
                // reported through a message box that is not awaited.
                AppState.Get.Logger?.Error("Error retrieving text from clipboard", exc, new { data });
                _ = AppState.Get.App.ShowMessagebox("Mineral Converter", "Failed retrieving data from clipboard.", GalraTecMessageBox.IconType.Error, DialogResult.OK);
            }
        }

        /// <summary>
        /// Runs one full evaluation: parse the text, price the needs, convert them to ore, then
        /// build the shopping list. Callers queue it through _lastRun instead of starting it
        /// directly, because it writes shared cache fields.
        /// </summary>
        internal async Task ProcessMinerals()
        {
            await Task.Delay(1).ConfigureAwait(false); // release the call initiator
            var vm = ViewModel;
            vm.MineralsListMessage = "processing mineral needs...";
            vm.OreList = null;
            // Evaluation prices depend on the hub, so switching hubs drops them before anything is
            // priced.
            if (_cachedMineralValueMarketplace != vm.ProcurementHub)
            {
                _mineralValueCache.Clear();
                _cachedMineralValueMarketplace = vm.ProcurementHub;
            }
            var marketplaceId = long.Abs(vm.ProcurementHub);
            var useBuyOrders = (vm.ProcurementHub < 0);
            var text = ViewModel.MineralsPastedText ?? string.Empty;
            var parsedItems = await ParseClipboardText(text).ConfigureAwait(false);
            // Parsing returns null when the user aborts at a prompt. Both that and an empty result
            // end the run here, with a message.
            if (parsedItems == null || parsedItems.Count == 0)
            {
                vm.MineralsListMessage = "no minerals to process";
                return;
            }
            var metaCache = ItemTypeCache.Get;
            // Root of the needs branch. PrimarySort -10 places it among the top-level nodes, and
            // its totals are summed from each mineral child below.
            var mineralNeedsNode = new MineralNode
            {
                PrimarySort = -10,
                Name = "Mineral & Gas Needs",
                IconFile = "mineral",
                HasIcon = true,
                MaterialCost = 0,
                Volume = 0,
                ShippingCost = 0,
                FullMineralValue = 0,
                Children = [],
            };
            // Shipping rate per cubic metre. It is 0 when the market-rate option is off, so every
            // shipping cost then comes out as 0.
            var costPerM3 = (vm.EnableFromMarketRate) ? (float)vm.FromMarketRate : 0.0f;
            foreach (var item in parsedItems)
            {
                var (typeId, quantity) = item;
                var typeMeta = metaCache.GetItemType(typeId);
                // Non-mineral items are skipped here. They only reappear in the pass-through part
                // of the shopping list.
                if (s_mineralGroups.Contains(typeMeta.GroupId))
                {
                    var node = new MineralNode
                    {
                        TypeId = typeId,
                        Name = typeMeta.Name,
                        Quantity = quantity,
                        Volume = typeMeta.PackagedVolume * quantity,
                        FullMineralValue = 0,
                        Children = (useBuyOrders) ? null : [],
                        HasIcon = true
                    };
                    // Buy-order mode prices the whole need at one procurement price and creates no
                    // per-order children.
                    if (useBuyOrders)
                    {
                        // The procurement price is nullable. When it is null, the unit cost,
                        // material cost and value of this node stay null, and the parent sums
                        // built from them become null as well.
                        var procPrice = MarketPriceCache.Get.GetProcurementPrice(typeId, vm.ProcurementHub, CurrentCharacterId);
                        node.UnitCost = procPrice;
                        node.MaterialCost = procPrice * quantity;
                        node.ShippingCost = (typeMeta.PackagedVolume * quantity) * costPerM3;
                        node.Volume = typeMeta.PackagedVolume * quantity;
                        node.FullMineralValue = procPrice * quantity;
                    }
                    else
                    {
                        // Sell-order mode fills the need from the cheapest orders upward. Example:
                        // a need of 1,000 with orders of 600 at 5 and 800 at 6 takes 600 and then
                        // 400. That gives a value of 5,400, two order children and a unit cost of
                        // 5.4.
                        var orders = MarketOrdersCache.Get.GetSellOrders(typeId, marketplaceId);
                        var supply = orders.Sum(x => x.VolumeRemain);
                        node.Supply = supply;
                        orders.Sort((x, y) => x.Price.CompareTo(y.Price));
                        var value = 0.0;
                        var accQty = 0L;
                        var toFill = quantity;
                        foreach (var order in orders)
                        {
                            if (order.VolumeRemain <= 0)
                            {
                                continue;
                            }
                            var orderCount = long.Min(toFill, order.VolumeRemain);
                            value += orderCount * order.Price;
                            toFill -= orderCount;
                            accQty += orderCount;
                            var orderNode = new MineralNode
                            {
                                Name = node.Name,
                                Quantity = orderCount,
                                Supply = order.VolumeRemain,
                                UnitCost = order.Price,
                                MaterialCost = order.Price * orderCount,
                                ShippingCost = (typeMeta.PackagedVolume * orderCount) * costPerM3,
                                Volume = (typeMeta.PackagedVolume * orderCount),
                                FullMineralValue = order.Price * orderCount
                            };
                            node.Children.Add(orderNode);
                            // FullMineralValue starts at 0 and adds price times units for each
                            // order taken, so for a filled need it equals MaterialCost.
                            node.FullMineralValue = (node.FullMineralValue + (order.Price * orderCount));
                            if (toFill <= 0)
                            {
                                break;
                            }
                        }
                        // If the orders run out before the need is filled, material and shipping
                        // cost become null instead of a partial sum. FullMineralValue and the
                        // children still show what was found.
                        node.MaterialCost = (toFill <= 0) ? value : null;
                        node.ShippingCost = (toFill <= 0) ? (double?)(accQty * typeMeta.PackagedVolume * costPerM3) : null;
                        // UnitCost is null both when nothing was taken and when the fill was only
                        // partial, because MaterialCost is null in that case.
                        node.UnitCost = (accQty <= 0) ? null : node.MaterialCost / accQty;
                    }
                    mineralNeedsNode.Children.Add(node);
                    mineralNeedsNode.Quantity += node.Quantity;
                    // These are nullable sums, so one unfilled mineral makes the parent's cost
                    // null as well.
                    mineralNeedsNode.MaterialCost = mineralNeedsNode.MaterialCost + node.MaterialCost;
                    mineralNeedsNode.ShippingCost = mineralNeedsNode.ShippingCost + node.ShippingCost;
                    mineralNeedsNode.Volume = mineralNeedsNode.Volume + node.Volume;
                    mineralNeedsNode.FullMineralValue = mineralNeedsNode.FullMineralValue + node.FullMineralValue;
                }
            }
            // The evaluator returns a one-element list holding the Converted node. Its Children[0]
            // is the ore purchases and its Children[1] is the mineral backfill, and the lines
            // below rely on that order.
            var result = await CompressedOreEvaluator(mineralNeedsNode.Children).ConfigureAwait(false);
            var oreBuy = result[0];
            var compressedOreBuy = result[0].Children[0];
            // Each ROI here is (full value minus total cost) divided by total cost. The ore rows
            // store their ROI minus the ROI of buying the needed minerals directly, so a positive
            // FullRoi means the ore route returns more than the direct purchase.
            var needsRoi = (mineralNeedsNode.FullMineralValue - mineralNeedsNode.TotalCost) / mineralNeedsNode.TotalCost;
            var oreBuyRoi = (oreBuy.FullMineralValue - oreBuy.TotalCost) / oreBuy.TotalCost;
            var compressedOreBuyRoi = (compressedOreBuy.FullMineralValue - compressedOreBuy.TotalCost) / compressedOreBuy.TotalCost;
            oreBuy.FullRoi = oreBuyRoi - needsRoi;
            compressedOreBuy.FullRoi = compressedOreBuyRoi - needsRoi;
            // Top-level order: Converted first, then the needs node, then the shopping list
            // appended below.
            result.Add(mineralNeedsNode);
            // CopyForMultiBuyClicked finds this node again by its PrimarySort of -1.
            var shoppingListNode = new MineralNode
            {
                PrimarySort = -1,
                IconFile = "shop",
                Name = "Resulting Shopping List",
                Quantity = 0,
                Volume = 0,
                MaterialCost = 0,
                ShippingCost = 0,
                JobCost = 0,
                Children = [],
                HasIcon = true
            };
            result.Add(shoppingListNode);
            var compressedOreNode = result[0].Children[0];
            var mineralNode = result[0].Children[1];
            // Ore rows and backfill rows are added as DeepCopy results, and their figures are
            // rolled into the shopping-list totals. JobCost counts null as 0 here, while a null
            // material or shipping cost makes that total null.
            foreach (var ore in compressedOreNode.Children)
            {
                var node = ore.DeepCopy();
                shoppingListNode.Children.Add(node);
                shoppingListNode.Volume += node.Volume;
                shoppingListNode.Quantity += node.Quantity;
                shoppingListNode.MaterialCost += node.MaterialCost;
                shoppingListNode.ShippingCost += node.ShippingCost;
                shoppingListNode.JobCost += node.JobCost.GetValueOrDefault();
            }
            foreach (var ore in mineralNode.Children)
            {
                var node = ore.DeepCopy();
                shoppingListNode.Children.Add(node);
                shoppingListNode.Volume += node.Volume;
                shoppingListNode.Quantity += node.Quantity;
                shoppingListNode.MaterialCost += node.MaterialCost;
                shoppingListNode.ShippingCost += node.ShippingCost;
                shoppingListNode.JobCost += node.JobCost.GetValueOrDefault();
            }
            // With pass-through on, every parsed item outside s_mineralGroups is priced the same
            // way as the needs above and added straight to the shopping list.
            if (ViewModel.PassthroughShoppingList)
            {
                foreach (var passthroughItem in parsedItems)
                {
                    var (typeId, quantity) = passthroughItem;
                    var typeMeta = metaCache.GetItemType(typeId);
                    if (s_mineralGroups.Contains(typeMeta.GroupId))
                    {
                        continue;
                    }
                    var node = new MineralNode
                    {
                        TypeId = typeId,
                        Name = typeMeta.Name,
                        Quantity = quantity,
                        Volume = typeMeta.PackagedVolume * quantity,
                        Children = [],
                        HasIcon = true
                    };
                    if (useBuyOrders)
                    {
                        var procPrice = MarketPriceCache.Get.GetProcurementPrice(typeId, vm.ProcurementHub, CurrentCharacterId);
                        node.UnitCost = procPrice;
                        node.MaterialCost = procPrice * quantity;
                        node.ShippingCost = (typeMeta.PackagedVolume * quantity) * costPerM3;
                        node.Volume = typeMeta.PackagedVolume * quantity;
                        node.FullMineralValue = procPrice * quantity;
                    }
                    else
                    {
                        var orders = MarketOrdersCache.Get.GetSellOrders(typeId, marketplaceId);
                        orders.Sort((x, y) => x.Price.CompareTo(y.Price));
                        var supply = orders.Sum(x => x.VolumeRemain);
                        node.Supply = supply;
                        var value = 0.0;
                        var accQty = 0L;
                        var toFill = quantity;
                        foreach (var order in orders)
                        {
                            if (order.VolumeRemain <= 0)
                            {
                                continue;
                            }
                            var orderCount = long.Min(toFill, order.VolumeRemain);
                            value += orderCount * order.Price;
                            toFill -= orderCount;
                            accQty += orderCount;
                            var orderNode = new MineralNode
                            {
                                Name = node.Name,
                                Quantity = orderCount,
                                Supply = order.VolumeRemain,
                                UnitCost = order.Price,
                                MaterialCost = order.Price * orderCount,
                                ShippingCost = (typeMeta.PackagedVolume * orderCount) * costPerM3,
                                Volume = (typeMeta.PackagedVolume * orderCount)
                            };
                            node.Children.Add(orderNode);
                            node.FullMineralValue = (node.FullMineralValue + (order.Price * orderCount));
                            if (toFill <= 0)
                            {
                                break;
                            }
                        }
                        node.MaterialCost = (toFill <= 0) ? value : null;
                        node.ShippingCost = (toFill <= 0) ? (double?)(accQty * typeMeta.PackagedVolume * costPerM3) : null;
                        node.UnitCost = (accQty <= 0) ? null : node.MaterialCost / accQty;
                    }
                    shoppingListNode.Children.Add(node);
                    shoppingListNode.Quantity += node.Quantity;
                    shoppingListNode.MaterialCost += node.MaterialCost;
                    shoppingListNode.ShippingCost += node.ShippingCost;
                    shoppingListNode.Volume += node.Volume;
                }
            }
            ViewModel.OreList = result;
            vm.MineralsListMessage = "no items found";
        }

        /// <summary>
        /// Contains evaluated result and a shopping list of compressed ores to acquire before refining
        /// <param name="mineralNeedNodes">The list of mineral needs we want to obtain</param>
        /// </summary>
        private async Task<List<MineralNode>> CompressedOreEvaluator(List<MineralNode> mineralNeedNodes)
        {
            // Skills are loaded lazily, and only again when the selected source changes. Key 0
            // loads the perfect-skill set, and any other key loads that character's skills.
            var vm = ViewModel;
            if (_skills == null || _loadedSkillSource != vm.SelectedSkillSource)
            {
                _loadedSkillSource = vm.SelectedSkillSource;
                _skills = vm.SelectedSkillSource == 0
                    ? AppState.Get.DB.GetPerfectIndustrySkills()
                    : AppState.Get.DB.GetCharacterSkills(_loadedSkillSource, false);
            }
            // ToDictionary would throw on a repeated TypeId. ParseClipboardText sums duplicate
            // names into one key, so each need appears here once.
            var mineralNodeLookup = mineralNeedNodes.ToDictionary(x => x.TypeId);
            var mineralNeeds = mineralNeedNodes.ToDictionary(x => x.TypeId, x => x.Quantity);
            // Running total of mineral units expected from the ore bought so far, and later also
            // from the backfill. It is compared with mineralNeeds to decide what is still short.
            var acquiredOreMinerals = new Dictionary<int, long>();
            vm.MineralsListMessage = "fetching relevant ore prices...";
            await Task.Delay(1).ConfigureAwait(false); // release the call initiator
            var marketId = long.Abs(vm.ProcurementHub);
            var useBuyOrders = (vm.ProcurementHub < 0);
            var priceCache = MarketPriceCache.Get;
            var oreQueue = await BuildOreQueue(vm.ProcurementHub, mineralNeeds, mineralNodeLookup).ConfigureAwait(false);
            vm.MineralsListMessage = "converting minerals to ore...";
            var metaCache = ItemTypeCache.Get;
            var purchases = new List<OrePurchase>();
            var costPerM3 = (vm.EnableFromMarketRate) ? (float)vm.FromMarketRate : 0.0f;
            // A ratio threshold. An OreMarginCutoff of 5 gives 1.05, so an ore portion must return
            // at least 105% of its cost in credited value to be used.
            var profitabilityThreshold = (float)(decimal.One + (vm.OreMarginCutoff / 100M));
            // Share of full value still credited for a mineral that is already covered or not
            // needed. ExcessTolerance must be 0, 1 or 2, giving 0, 50% or 75%, because no other
            // arm exists.
            var excessAcceptFactor = vm.ExcessTolerance switch {
                0 => 0M,
                1 => 0.5M,
                2 => 0.75M,
            };
            var orders = new List<OrePurchase>();
            // Greedy loop. The ore with the highest value-to-cost ratio is taken and bought in
            // whole portions until a need is met or its price ratio falls below the next ore's
            // ratio. It is put back with its updated ratio if margin and supply remain. Each pass
            // raises acquiredOreMinerals and lowers the credited value of covered minerals, so
            // later ores are valued mainly for what is still missing.
            while (oreQueue.Count > 0)
            {
                var ore = oreQueue.Dequeue();
                // The bar this ore's orders must clear: the next ore's ratio, or the profitability
                // threshold when the queue is empty.
                var nextBestValueFactor = (oreQueue.Count > 0) ? oreQueue.Peek()?.ValueCostRatio : profitabilityThreshold;
                var oreMeta = metaCache.GetItemType(ore.OreId);
                // Ore is refined in portions of this many units. batchesToOrder and the purchase
                // quantities below count ore units, not portions, rounded to whole portions.
                var reprocessBatchSize = oreMeta.PortionSize.Value;
                if (ore.RemainingSupply < reprocessBatchSize)
                {
                    // Our order has been consumed elsewhere in the queue
                    continue;
                }
                var batchesToOrder = long.MaxValue;
                var batchMaterialValueAvg = 0M;
                var batchValue = 0M;
                foreach (var (oreMineralId,ore_data) in ore.Minerals)
                {
                    // batchValue counts every mineral at full value, while batchMaterialValueAvg
                    // adds only the possibly reduced YieldValue. The two differ once some minerals
                    // are covered.
                    batchValue += ore_data.FullYieldValue;
                    if (ore_data.YieldValue <= 0)
                    {
                        continue;
                    }
                    _ = mineralNeeds.TryGetValue(oreMineralId, out var mineralQuantityForRefining);
                    _ = acquiredOreMinerals.TryGetValue(oreMineralId, out var mineralQuantityAlreadyAcquired);
                    // Units of this mineral still short. Both lookups give 0 when the key is
                    // absent, so a mineral that is not needed gives 0 or less and is demoted.
                    var mineralNeedForBatchSizeIncr = mineralQuantityForRefining - mineralQuantityAlreadyAcquired;
                    if (mineralNeedForBatchSizeIncr <= 0)
                    {
                        // The demotion is written to this ore's shared yield object, so the ore
                        // keeps the lower value when it comes back through the queue.
                        ore_data.YieldValue = ore_data.FullYieldValue * excessAcceptFactor;
                    }
                    else
                    {
                        var yield = ore_data.Yield;
                        // Ore units needed to cover the shortfall. Example: 1,000 units short with
                        // a yield of 415 per portion of 100 gives 1000 / 415 × 100 = 240.96,
                        // rounded up to 241 and then raised to 300 below. A shortfall of 200 gives
                        // 49, which becomes one portion of 100.
                        var yieldFromAvailableMineralBatch = (long)Math.Ceiling(((decimal)mineralNeedForBatchSizeIncr / yield) * reprocessBatchSize);
                        //  Since minerals are purchased in re-process batches of the corresponding ore, that is the minimum acceptable purchase size
                        if (yieldFromAvailableMineralBatch < reprocessBatchSize)
                        {
                            //  We overflow with a batch if needed
                            batchesToOrder = Math.Min(batchesToOrder, reprocessBatchSize);
                        }
                        else
                        {
                            //  Round up to nearest batch size - re-processing batch size can be considered the minimum order size.
                            //  This way we ensure we don't end up with several half filled orders of the same ore type
                            var addition = yieldFromAvailableMineralBatch % reprocessBatchSize;
                            if (addition > 0)
                            {
                                yieldFromAvailableMineralBatch = yieldFromAvailableMineralBatch - addition + reprocessBatchSize;
                            }
                            // batchesToOrder ends as the smallest amount that any still-short
                            // mineral asks for. Buying therefore stops when the first need is met,
                            // not the last.
                            batchesToOrder = Math.Min(batchesToOrder, yieldFromAvailableMineralBatch);
                        }
                    }
                    batchMaterialValueAvg += ore_data.YieldValue;
                }
                // A value still at MaxValue means no mineral of this ore is short.
                if (batchesToOrder == long.MaxValue)
                {
                    //  An ore that refines into useless materials produces nothing
                    continue;
                }
                // Only whole portions of the remaining supply can be bought. For example, 250
                // units with a portion of 100 allow 200.
                var batchCount = ore.RemainingSupply / reprocessBatchSize;
                if (batchCount <= 0)
                {
                    continue;
                }
                var batches = batchCount * reprocessBatchSize;
                // Never buys more than the whole portions left. For example, a supply of 200 caps
                // a request for 300 at 200.
                batchesToOrder = long.Min(batches, batchesToOrder);
                var oreVolume = oreMeta.PackagedVolume.Value;
                var acquiredOreCost = 0M;
                orders.Clear();
                var batchesAquired = 0L;
                // Orders are walked in list order. BuildOreQueue sorted sell orders by ascending
                // price, and in buy-order mode there is a single order.
                foreach (var orderLink in ore.Orders)
                {
                    if (orderLink.UnitsAvailable <= 0)
                    {
                        continue;
                    }
                    var unitCost = orderLink.UnitPrice;
                    // Each order is judged by the portion's credited value against the cost of one
                    // portion at this order's price plus the per-portion shipping and job cost.
                    // That ratio becomes the ore's new ValueCostRatio.
                    var batchCostWithShippingAndJobs = unitCost * reprocessBatchSize + (double) ore.BatchShippingAndJobCost;
                    var factor = (float)((double)batchMaterialValueAvg / batchCostWithShippingAndJobs);
                    ore.ValueCostRatio = factor;
                    // Stops once this order makes the ore worse than the next candidate, leaving
                    // the rest of the supply for a later turn.
                    if (nextBestValueFactor.HasValue && factor < nextBestValueFactor.Value)
                    {
                        break;
                    }
                    // The order and the ore supply are reduced at once, so both a requeued ore and
                    // the fraction step below see what is left.
                    var orderUnitsSold = long.Min(batchesToOrder, orderLink.UnitsAvailable);
                    acquiredOreCost += (decimal)orderUnitsSold * (decimal)orderLink.UnitPrice;
                    batchesAquired += orderUnitsSold;
                    // Share of one portion's value that this purchase carries. For example, 300
                    // units of a 100-unit portion give a factor of 3.
                    var usedMineralsFactor = (double)orderUnitsSold / reprocessBatchSize;
                    var oreLink = new OrePurchase
                    {
                        OreId = ore.OreId,
                        Order = orderLink,
                        Quantity = orderUnitsSold,
                        UnitPrice = orderLink.UnitPrice,
                        OriginalSupply = ore.OriginalSupply,
                        UnitsAvailable = orderLink.UnitsAvailable,
                        AdjustedMineralValue = 0,
                        EvaluatedMineralValue = (double)(batchMaterialValueAvg) * usedMineralsFactor,
                        FullMineralValue = (double)batchValue * usedMineralsFactor,
                    };
                    orderLink.UnitsAvailable -= orderUnitsSold;
                    ore.RemainingSupply -= orderUnitsSold;
                    orders.Add(oreLink);
                    var materialValue = 0.0;
                    foreach (var (_, data) in ore.Minerals)
                    {
                        materialValue += data.AdjustedValue * usedMineralsFactor;
                    }
                    oreLink.AdjustedMineralValue += materialValue;
                    batchesToOrder -= orderUnitsSold;
                    if (batchesToOrder <= 0)
                    {
                        break;
                    }
                }
                // Partial portions are returned to the orders starting from the last purchase.
                // Example: 60 units from one order and 80 from the next make 140, so 40 go back to
                // the second order and 100 remain. A purchase cut to 0 is dropped, and a reduced
                // one has its values recomputed for its new quantity.
                var fractions = batchesAquired % reprocessBatchSize;
                while (fractions > 0)
                {
                    var order = orders.Last();
                    var fraction = (order.Quantity < fractions) ? order.Quantity : fractions;
                    order.Order.UnitsAvailable += fraction;
                    order.Quantity -= fraction;
                    order.UnitsAvailable += fraction;
                    ore.RemainingSupply += fraction;
                    batchesAquired -= fraction;
                    fractions -= fraction;
                    if (order.Quantity <= 0)
                    {
                        orders.Remove(order);
                    }
                    else
                    {
                        var usedMineralsFactor = (double)order.Quantity / reprocessBatchSize;
                        order.FullMineralValue = (double)(batchValue) * usedMineralsFactor;
                        order.EvaluatedMineralValue = (double)(batchMaterialValueAvg) * usedMineralsFactor;
                        order.AdjustedMineralValue = 0;
                        foreach (var (_, data) in ore.Minerals)
                        {
                            order.AdjustedMineralValue += data.AdjustedValue * usedMineralsFactor;
                        }
                    }
                }
                purchases.AddRange(orders);
                // Number of whole portions bought. Each portion yields data.Yield units of every
                // mineral in the ore, truncated to a whole number when added.
                var produced = batchesAquired / reprocessBatchSize;
                foreach (var (oreMineral, data) in ore.Minerals)
                {
                    if (!acquiredOreMinerals.ContainsKey(oreMineral))
                    {
                        acquiredOreMinerals.Add(oreMineral, 0);
                    }
                    acquiredOreMinerals[oreMineral] += (long)(data.Yield * produced);
                    if (data.YieldValue <= 0)
                    {
                        continue;
                    }

                    _ = mineralNeeds.TryGetValue(oreMineral, out var required);
                    var needed = required - acquiredOreMinerals[oreMineral];
                    // A mineral that is now covered is credited at the reduced rate the next time
                    // this ore is dequeued.
                    if (needed <= 0)
                    {
                        data.YieldValue = data.FullYieldValue * excessAcceptFactor;
                    }
                }
                // An ore is put back only while its last computed ratio stays at or above the
                // threshold and at least one portion of supply remains across its orders. Its
                // priority is that updated ratio.
                if (ore.ValueCostRatio < profitabilityThreshold)
                {
                    continue;
                }
                // In sell-order mode this is what is left on each order. In buy-order mode it is
                // the single order's estimated supply minus what was taken.
                batches = ore.Orders.Sum(x => x.UnitsAvailable);
                if (batches < reprocessBatchSize)
                {
                    continue;
                }
                ore.RemainingSupply = batches;
                oreQueue.Enqueue(ore, ore.ValueCostRatio);

            }
            // Report: purchases are grouped into one node per ore, with one child per order slice.
            vm.MineralsListMessage = "building report...";
            var excessOres = new Dictionary<int, MineralNode>();
            foreach (var element in purchases)
            {
                var meta = metaCache.GetItemType(element.OreId);
                // Ores in group 4168 get a null tax, and therefore a null JobCost, and show skill
                // 62452. All other ores take their skill id from the reprocessingSkillType
                // attribute.
                var tax = (meta.GroupId == 4168) ? null : (double?)vm.FacilityTax / 100;
                var oreSkillId = (meta.GroupId == 4168) ? 62452 : (int)meta.DogmaAttributes[DogmaAttributesEnum.reprocessingSkillType];
                var oreSkill = metaCache.GetItemType(oreSkillId).Name;
                // Skill level shown with the ore. It is 0 when the loaded skills do not contain
                // that skill.
                var oreSkillLevel = _skills.TryGetValue(oreSkillId, out var skill) ? skill.ActiveLevel : (byte)0;
                var packageVolume = (double)element.Quantity * meta.PackagedVolume.Value;
                if (!excessOres.TryGetValue(element.OreId, out var oreNode))
                {
                    oreNode = new MineralNode
                    {
                        TypeId = element.OreId,
                        Name = meta.Name,
                        Quantity = 0,
                        Volume = 0,
                        MaterialCost = 0,
                        ShippingCost = 0,
                        Supply = element.OriginalSupply,
                        Children = [],
                        HasIcon = true,
                        JobCost = 0,
                        EvaluatedMineralValue = 0,
                        FullMineralValue = 0,
                        OreSkill = oreSkill,
                        OreSkillLevel = oreSkillLevel,
                    };
                    excessOres.Add(element.OreId, oreNode);
                }
                var purchaseNode = new MineralNode
                {
                    Name = oreNode.Name,
                    Quantity = element.Quantity,
                };
                purchaseNode.Supply = (useBuyOrders) ? null : element.UnitsAvailable;
                purchaseNode.UnitCost = element.UnitPrice;
                purchaseNode.MaterialCost = element.UnitPrice * element.Quantity;
                purchaseNode.ShippingCost = (double)(packageVolume * costPerM3);
                purchaseNode.Volume = (double)(packageVolume);
                // Job cost is the purchase's adjusted mineral value times the facility tax share.
                // It is null for the tax-free group.
                purchaseNode.JobCost = element.AdjustedMineralValue * tax;
                purchaseNode.EvaluatedMineralValue = element.EvaluatedMineralValue;
                purchaseNode.FullMineralValue = element.FullMineralValue;
                double? totalCost = purchaseNode.TotalCost;
                // These ROIs divide by material cost only. Example: a value of 3,900, a total cost
                // of 3,240 and a material cost of 3,000 give (3900 − 3240) / 3000 = 0.22.
                purchaseNode.EvaluatedRoi = (element.EvaluatedMineralValue - totalCost) / purchaseNode.MaterialCost;
                purchaseNode.FullRoi = (element.FullMineralValue - totalCost) / purchaseNode.MaterialCost;
                oreNode.Children.Add(purchaseNode);
                oreNode.Volume += purchaseNode.Volume;
                oreNode.Quantity += purchaseNode.Quantity;
                oreNode.MaterialCost += purchaseNode.MaterialCost;
                oreNode.ShippingCost += purchaseNode.ShippingCost;
                // The ore-level unit cost and ROIs are recomputed from the running totals after
                // each purchase, so the last purchase leaves the final figures.
                oreNode.UnitCost = oreNode.MaterialCost / oreNode.Quantity;
                oreNode.JobCost += purchaseNode.JobCost;
                oreNode.EvaluatedMineralValue += purchaseNode.EvaluatedMineralValue;
                oreNode.FullMineralValue += purchaseNode.FullMineralValue;
                var oreTotalCost = oreNode.TotalCost;
                oreNode.EvaluatedRoi = (oreNode.EvaluatedMineralValue - oreTotalCost) / oreNode.MaterialCost;
                oreNode.FullRoi = (oreNode.FullMineralValue - oreTotalCost) / oreNode.MaterialCost;
            }
            // PrimarySort values -5, -4 and -3 order the three branches built here under the
            // Converted node.
            var excessOresNeedsList = new MineralNode
            {
                PrimarySort = -5,
                Name = "Buy Ore and Compressed Gas",
                Quantity = excessOres.Values.Sum(x => x.Quantity),
                Volume = excessOres.Values.Sum(x => x.Volume),
                MaterialCost = excessOres.Values.Sum(x => x.MaterialCost),
                ShippingCost = excessOres.Values.Sum(x => x.ShippingCost),
                JobCost = excessOres.Values.Sum(x => x.JobCost),
                EvaluatedMineralValue = excessOres.Values.Sum(x => x.EvaluatedMineralValue),
                FullMineralValue = excessOres.Values.Sum(x => x.FullMineralValue),
                Children = [.. excessOres.Values]
            };
            excessOresNeedsList.FullRoi = (excessOresNeedsList.FullMineralValue - excessOresNeedsList.TotalCost) / excessOresNeedsList.MaterialCost;
            excessOresNeedsList.EvaluatedRoi = (excessOresNeedsList.EvaluatedMineralValue - excessOresNeedsList.TotalCost) / excessOresNeedsList.MaterialCost;
            var singleNeedsList = new MineralNode
            {
                PrimarySort = -4,
                Name = "Buy Mineral and Gas (backfill)",
                Quantity = 0,
                MaterialCost = 0,
                ShippingCost = 0,
                Volume = 0,
                FullMineralValue = 0,
                Children = []
            };
            var marketOrders = MarketOrdersCache.Get;
            // Backfill: whatever the ore did not cover is bought as the mineral itself from the
            // hub's sell orders. This happens in buy-order mode too, where only the per-order
            // supply is hidden.
            foreach (var needEntry in mineralNeeds)
            {
                var (typeId, quantity)  = needEntry;
                var acquired = acquiredOreMinerals.TryGetValue(typeId, out var amount) ? amount : 0;
                var stillNeeded = quantity - acquired;
                if (stillNeeded <= 0)
                {
                    continue;
                }
                var typeMeta = metaCache.GetItemType(typeId);
                var orders2 = marketOrders.GetSellOrders(typeId, marketId);
                var supply = orders2.Sum(x => x.VolumeRemain);
                var neededNode = new MineralNode
                {
                    TypeId = typeId,
                    Name = typeMeta.Name,
                    Quantity = stillNeeded
                };
                neededNode.Supply = useBuyOrders ? null : supply;
                neededNode.Volume = typeMeta.PackagedVolume * stillNeeded;
                neededNode.FullMineralValue = 0;
                neededNode.Children = [];
                neededNode.HasIcon = true;
                var needsNode = neededNode;
                if (!acquiredOreMinerals.ContainsKey(typeId))
                {
                    acquiredOreMinerals.Add(typeId, 0);
                }
                // The backfilled amount is counted as acquired, so the excess-minerals pass below
                // treats the need as met and reports only what the ore overproduced.
                acquiredOreMinerals[typeId] += stillNeeded;
                orders2.Sort((x, y) => x.Price.CompareTo(y.Price));

                var value = 0.0;
                var accQty = 0L;
                var toFill = stillNeeded;
                foreach (var order in orders2)
                {
                    if (order.VolumeRemain <= 0)
                    {
                        continue;
                    }
                    var orderCount = long.Min(toFill, order.VolumeRemain);
                    value += orderCount * order.Price;
                    toFill -= orderCount;
                    accQty += orderCount;
                    var orderNode = new MineralNode
                    {
                        Name = needsNode.Name,
                        Quantity = orderCount,
                        Supply = useBuyOrders ? null : order.VolumeRemain,
                        UnitCost = order.Price,
                        MaterialCost = order.Price * orderCount,
                        ShippingCost = (typeMeta.PackagedVolume * orderCount) * costPerM3,
                        Volume = (typeMeta.PackagedVolume * orderCount)
                    };
                    orderNode.FullMineralValue = orderNode.MaterialCost;
                    needsNode.FullMineralValue = needsNode.FullMineralValue + orderNode.MaterialCost;
                    needsNode.Children.Add(orderNode);
                    if (toFill <= 0)
                    {
                        break;
                    }
                }
                // The same partial-fill rule as for the needs applies: an unfilled need has null
                // material and shipping cost.
                needsNode.MaterialCost = (toFill <= 0) ? value : null;
                needsNode.ShippingCost = (toFill <= 0) ? (double?)(accQty * typeMeta.PackagedVolume * costPerM3) : null;
                // Unlike on the needs node, this unit cost includes shipping. It is null when the
                // need is not fully filled.
                needsNode.UnitCost = (accQty <= 0) ? null : (needsNode.MaterialCost + needsNode.ShippingCost) / accQty;
                singleNeedsList.Children.Add(needsNode);
                singleNeedsList.Quantity += needsNode.Quantity;
                // These are nullable sums, so one unfilled backfill row makes the branch's
                // material cost, shipping cost and value null.
                singleNeedsList.MaterialCost += needsNode.MaterialCost;
                singleNeedsList.ShippingCost += needsNode.ShippingCost;
                singleNeedsList.Volume += needsNode.Volume;
                singleNeedsList.FullMineralValue += needsNode.MaterialCost;
            }
            var backfillNode = new MineralNode
            {
                PrimarySort = -3,
                Name = "Excess Minerals",
                Quantity = 0,
                Volume = 0,
                Children = [],
                FullMineralValue = 0
            };
            // Excess is the acquired amount above the need, valued at the cached evaluation price
            // or at 0 when none was cached. Example: 1,240 acquired against a need of 1,000 shows
            // 240.
            foreach (var (typeId, value) in acquiredOreMinerals)
            {
                if (value == 0)
                {
                    continue;
                }
                var typeMeta = metaCache.GetItemType(typeId);
                _ = _mineralValueCache.TryGetValue(typeId, out decimal valuePerUnit);
                _ = mineralNeeds.TryGetValue(typeId, out long neededAmount);
                var amount = value - neededAmount;
                if (amount > 0)
                {
                    var batchMineralNeed = new MineralNode
                    {
                        TypeId = typeId,
                        Name = typeMeta.Name,
                        Quantity = amount,
                        Volume = typeMeta.PackagedVolume * amount,
                        HasIcon = true,
                        FullMineralValue = (double)valuePerUnit * amount
                    };
                    backfillNode.Children.Add(batchMineralNeed);
                    backfillNode.Quantity += batchMineralNeed.Quantity;
                    backfillNode.Volume += batchMineralNeed.Volume;
                    backfillNode.FullMineralValue += batchMineralNeed.FullMineralValue;
                }
            }
            // The Converted totals add the ore and backfill branches. The excess branch carries no
            // cost, and its value is not added here.
            var resultsNodeList = new MineralNode
            {
                PrimarySort = -9,
                Name = "Converted",
                IconFile = "ore",
                HasIcon = true,
                Quantity = excessOresNeedsList.Quantity + singleNeedsList.Quantity
            };
            resultsNodeList.Volume = excessOresNeedsList.Volume + singleNeedsList.Volume;
            resultsNodeList.MaterialCost = excessOresNeedsList.MaterialCost + singleNeedsList.MaterialCost;
            resultsNodeList.ShippingCost = excessOresNeedsList.ShippingCost + singleNeedsList.ShippingCost;
            resultsNodeList.JobCost = excessOresNeedsList.JobCost;
            resultsNodeList.FullMineralValue = excessOresNeedsList.FullMineralValue + singleNeedsList.FullMineralValue;
            resultsNodeList.Children = [excessOresNeedsList, singleNeedsList, backfillNode];
            // This FullRoi divides by MaterialCost, as the ore rows do, while ProcessMinerals
            // divides its ROIs by TotalCost.
            resultsNodeList.FullRoi = (resultsNodeList.FullMineralValue - resultsNodeList.TotalCost) / resultsNodeList.MaterialCost;
            return [resultsNodeList];
        }

        private async Task<PriorityQueue<OreElement,float>> BuildOreQueue(long marketplaceId, Dictionary<int, long> mineralNeeds, Dictionary<int, MineralNode> mineralNodeLookup) 
        {
            // The comparer is reversed, so Dequeue returns the ore with the highest value-to-cost
            // ratio first.
            var oreQueue = new PriorityQueue<OreElement, float>(Comparer<float>.Create((x,y) => y.CompareTo(x)));
            var regionDb = AppState.Get.RegionStatsDB;
            var metaCache = ItemTypeCache.Get;
            var priceCache = MarketPriceCache.Get;
            var adjPriceCache = AdjustedPricesCache.Get;
            var marketOrdersCache = MarketOrdersCache.Get;
            var materialsCache = TypeMaterialCache.Get;
            var past30Days = DateTime.Now.AddDays(-30);
            var marketId = long.Abs(marketplaceId);
            var useBuyOrders = (marketplaceId < 0);
            // The hub's system and region drive the route lookups and the region statistics below.
            var systemId = AppState.Get.Business.LookupSystemForLocation(marketId);
            var system = AppState.Get.Business.LookupSystemModel(systemId);
            var regionId = system.RegionId;
            var oreSet = new HashSet<int>();
            var vm = ViewModel;
            var business = AppState.Get.Business;
            var costPerM3 = (vm.EnableFromMarketRate) ? (float)vm.FromMarketRate : 0.0f;
            var profitabilityThreshold = (float)(decimal.One + (vm.OreMarginCutoff / 100M));
            var excessAcceptFactor = vm.ExcessTolerance switch {
                0 => 0M,
                1 => 0.5M,
                2 => 0.75M,
            };

            // Evaluation price per mineral unit, tried in this order: the cached value, the need's
            // own unit cost, the procurement price for published types only, the 30-day region
            // average, and that average again after refreshing statistics that are missing or
            // older than 30 days. A 404 from the refresh leaves 0. Whatever comes out, 0 included,
            // is cached.
            async Task<decimal> UnitEvaluationPrice(int mineralId) 
            {
                if (!_mineralValueCache.TryGetValue(mineralId, out decimal value))
                {
                    if (mineralNodeLookup.TryGetValue(mineralId, out var node))
                    {
                        value = (decimal)(node?.UnitCost ?? 0);
                    }
                    if (value == 0 && (metaCache.GetItemType(mineralId)?.IsPublished ?? false))
                    {
                        value = (decimal) priceCache.GetProcurementPrice(mineralId, marketplaceId, CurrentCharacterId).GetValueOrDefault();
                        if (value == 0)
                        {
                            var monthAverage = regionDb.GetHistoricRegionAvgTradePrice(regionId, mineralId, past30Days);
                            if (monthAverage == null)
                            {
                                var lastUpdated = regionDb.GetLastModifiedDateFor(SyncGroup.MarketStatisticsImportAllGroups, regionId, mineralId);
                                if (!lastUpdated.HasValue || lastUpdated.Value < past30Days)
                                {
                                    try
                                    {
                                        _ = await AppState.Get.Business.UpdateMarketStatistics(regionId, mineralId).ConfigureAwait(false);
                                        monthAverage = regionDb.GetHistoricRegionAvgTradePrice(regionId, mineralId, past30Days);
                                    }
                                    catch (EsiSharp.EsiException exc) when (exc.StatusCode == HttpStatusCode.NotFound)
                                    {

                                    }
                                }
                            }
                            value = (decimal)monthAverage.GetValueOrDefault();
                        }
                    }
                    _ = _mineralValueCache.TryAdd(mineralId, value);
                }
                return value;
            }

            // minSupply stays 0 unless buy-order mode has a minimum supply enabled.
            // inclRangedBuyOrders is fixed to true.
            var minSupply = 0L;
            var inclRangedBuyOrders = true;
            // Multiplier applied to each reachable ranged buy price before it competes with the
            // procurement price.
            var buyWithBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(CurrentCharacterId, marketId);
            
            // Statistics older than a tenth of the period, rounded up, are refreshed. Example: a
            // 25-day period gives 2.5, rounded up to 3 days, and a 30-day period gives exactly 3.
            var days = (int)(Math.Round(vm.BuyOrderStatisticsPeriod * 0.1M, 0, MidpointRounding.ToPositiveInfinity));
            var maxStatisticsAge = DateTime.UtcNow.AddDays(-days);
            // Trade volumes are averaged over the full statistics period back from now.
            var tradeVolFrom = DateTime.UtcNow.AddDays(-vm.BuyOrderStatisticsPeriod);
            // Buy-order mode needs supply estimates from trade history, so its caches are first
            // checked against the hub, region and period.
            if (useBuyOrders)
            {
                var previousStatus = vm.MineralsListMessage;
                // A new hub drops every hub-specific cache: split units, ranged orders and jump
                // counts.
                if (_cachedMarketPlace != marketId)
                {
                    _stationSplitUnits = null;
                    _regionSplitUnits = null;
                    _rangedBuyOrders = null;
                    _jumps.Clear();
                    _cachedMarketPlace = marketId;
                }
                if (_cachedRegion != regionId)
                {
                    _regionMarketStats.Clear();
                    _cachedRegion = regionId;
                }
                // A new statistics period invalidates everything averaged over it.
                if (_statisticsPeriod != vm.BuyOrderStatisticsPeriod)
                {
                    _stationSplitUnits = null;
                    _regionSplitUnits = null;
                    _regionMarketStats.Clear();
                    _statisticsPeriod = vm.BuyOrderStatisticsPeriod;
                }
                // Ranged orders are loaded once per hub, and the load time is logged with the
                // region.
                if (inclRangedBuyOrders && _rangedBuyOrders == null)
                {
                    vm.MineralsListMessage = "loading region ranged buy orders...";
                    var sw = Stopwatch.StartNew();
                    _rangedBuyOrders = AppState.Get.DB.GetRangedRegionBuyOrders(regionId, marketId);
                    sw.Stop();
                    var dur = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
                    AppState.Get.Logger?.Info("Ore Converter: Load Ranged BuyOrders", new {dur, system.RegionName, regionId, _rangedBuyOrders.Count});
                }
                vm.MineralsListMessage = "loading trade statistics...";
                // ??= loads only what was reset above or never loaded. The useBuyOrders test
                // always passes inside this block.
                _stationSplitUnits ??= (useBuyOrders)?AppState.Get.StationStatsDB.GetStationTotalTradeUnits(marketId, tradeVolFrom):null;
                _regionSplitUnits ??= (useBuyOrders) ? AppState.Get.StationStatsDB.GetRegionTotalTradeUnits(regionId, tradeVolFrom):null;
                if (vm.MinBuySupplyEnabled) {
                    minSupply = vm.MinBuySupply;
                }
                // The status text from before the loading messages is restored.
                vm.MineralsListMessage = previousStatus;
            }
            var maxBuyRoi = vm.MaxBuyRoi / 100;
            var excludeBatchOre = vm.ExcludeBatchOre;
            // Each ore is evaluated once, even if it yields several needed minerals. oreSet also
            // records ores that were filtered out.
            foreach (var mineralId in mineralNeeds.Keys)
            {
                var oreTypes = materialsCache.GetRelevantOres(mineralId);
                foreach (var (oreId, minerals) in oreTypes)
                {
                    if (oreSet.Contains(oreId))
                    {
                        continue;
                    }
                    _ = oreSet.Add(oreId);
                    var oreMeta = metaCache.GetItemType(oreId);
                    // The compressed-only filter and the batch exclusion match their words
                    // case-insensitively anywhere in the name.
                    if (vm.OnlyCompressedOre && !oreMeta.Name.Contains("compressed", StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }
                    if (excludeBatchOre && oreMeta.Name.Contains("Batch", StringComparison.InvariantCultureIgnoreCase))
                    {
                        continue;
                    }
                    var reprocessBatchSize = oreMeta.PortionSize.Value;
                    var yield_factor = GetOreYieldFactor(oreMeta, _skills);
                    var mineralYields = new Dictionary<int, OreMineralYield>();
                    var batchYieldMineralValue = 0M;
                    var batchYieldAdjustedMineralValue = 0.0;
                    var batchFullYieldValue = 0M;
                    foreach (var (oreMineralId, rawMineralQuantity) in minerals)
                    {
                        // For one portion, each mineral's yield is the raw quantity times the
                        // yield factor. Example: 400 raw at a factor of 0.69575 gives 278.3 units,
                        // and its full value is that amount times the evaluation price.
                        var unitEvaluationPrice = await UnitEvaluationPrice(oreMineralId).ConfigureAwait(false);
                        _ = mineralNeeds.TryGetValue(oreMineralId, out var mineralQuantityForRefining);
                        var oreYield = (decimal)rawMineralQuantity * yield_factor;
                        var mineralMeta = metaCache.GetItemType(oreMineralId);
                        var adjustedPrice = adjPriceCache.GetAdjustedPrice(oreMineralId).GetValueOrDefault() * (double)oreYield;
                        var fullYieldValue = oreYield * unitEvaluationPrice;
                        var yieldValue = fullYieldValue;

                        // Minerals outside the needs are credited only at the excess factor, and
                        // needed ones at full value. The adjusted value feeds the job cost.
                        yieldValue = (mineralNeeds.ContainsKey(oreMineralId)) ? fullYieldValue : fullYieldValue * excessAcceptFactor;
                        var mineralYield = new OreMineralYield
                        {
                            OreId = oreId,
                            Yield = oreYield,
                            YieldVolume = oreYield * (decimal)mineralMeta.PackagedVolume.Value,
                            YieldValue = yieldValue,
                            FullYieldValue = fullYieldValue,
                            AdjustedValue = adjustedPrice
                        };
                        mineralYields.Add(oreMineralId, mineralYield);
                        batchYieldMineralValue += mineralYield.YieldValue;
                        batchYieldAdjustedMineralValue += mineralYield.AdjustedValue;
                        batchFullYieldValue += mineralYield.FullYieldValue;
                    }
                    var eaten = 0L;
                    var orders = new List<OreOrder>();
                    var batchOreCost = 0M;
                    var oreSupply = 0L;
                    if (useBuyOrders)
                    {
                        // Buy-order mode uses one order priced at the best of the procurement
                        // price and any reachable ranged buy scaled by buyWithBuyFactor.
                        var procPrice = priceCache.GetProcurementPrice(oreId, vm.ProcurementHub, CurrentCharacterId).GetValueOrDefault();
                        if (inclRangedBuyOrders && _rangedBuyOrders.TryGetValue(oreId, out var rangedBuys))
                        {
                            foreach (var rangedBuy in rangedBuys)
                            {
                                if (!_jumps.TryGetValue(rangedBuy.SystemId, out var jumps))
                                {
                                    var route = await business.GetRoute(systemId, rangedBuy.SystemId, RoutePreference.Shortest).ConfigureAwait(false);
                                    // jumps is the route's count minus 1. A ranged order counts
                                    // only when its Range, read as an int, is at least that jump
                                    // count.
                                    jumps = route.Count - 1;
                                    _ = _jumps.TryAdd(rangedBuy.SystemId, jumps);
                                }
                                if ((int)rangedBuy.Range >= jumps)
                                {
                                    var value = rangedBuy.Price * buyWithBuyFactor;
                                    procPrice = Double.Max(procPrice, value);
                                }
                            }
                        }
                        // Without any price the ore is dropped.
                        if (procPrice == 0)
                        {
                            continue;
                        }
                        orders.Add(new OreOrder
                        {
                            UnitPrice = procPrice
                        });
                        // The per-portion cost is one whole portion at that single price.
                        eaten = reprocessBatchSize;
                        batchOreCost = (decimal)procPrice * reprocessBatchSize;
                    }
                    else
                    {
                        // Sell-order mode needs at least one portion of supply, and the
                        // per-portion cost is what the cheapest portion would cost. Example: a
                        // portion of 100 with 60 units at 10 and 80 at 12 costs 600 + 480 = 1,080.
                        var items = marketOrdersCache.GetSellOrders(oreId, marketId);
                        if (items.Count == 0)
                        {
                            continue;
                        }
                        //  For orders we have a supply
                        oreSupply = items.Sum(x => x.VolumeRemain);
                        if (oreSupply < reprocessBatchSize)
                        {
                            continue;
                        }
                        foreach (var item in items)
                        {
                            orders.Add(new OreOrder
                            {
                                UnitPrice = item.Price,
                                UnitsAvailable = item.VolumeRemain,
                            });
                        }
                        // This sort gives the ascending price order that the evaluator's order
                        // walk relies on.
                        orders = [.. orders.OrderBy(x => x.UnitPrice) ];
                        var left = (long)reprocessBatchSize;
                        foreach (var order in orders)
                        {
                            var qty = long.Min(left, order.UnitsAvailable);
                            batchOreCost += (decimal)qty * (decimal)order.UnitPrice;
                            left -= qty;
                            eaten += qty;
                            if (left <= 0)
                            {
                                break;
                            }
                        }
                    }
                    // A missing packaged volume is fetched from ESI and stored before any volume
                    // is computed.
                    if (!oreMeta.PackagedVolume.HasValue)
                    {
                        var itemType = (await AppState.Get.EsiClient.Universe.GetItemType(oreMeta.TypeId)).Data;
                        AppState.Get.DB.StoreItemType(itemType);
                        oreMeta.PackagedVolume = itemType.PackagedVolume;
                    }
                    // eaten is the number of units that went into the per-portion cost, and
                    // shipping is that volume at the per-cubic-metre rate.
                    var batchOreVolumeInM3 = eaten * (decimal)oreMeta.PackagedVolume.Value;
                    var batchShippingCost = (decimal)costPerM3 * batchOreVolumeInM3;
                    // Group 4168 ores carry no job cost. For all others, the facility tax
                    // percentage is applied to the portion's adjusted value.
                    var tax = (oreMeta.GroupId == 4168) ? 0 : vm.FacilityTax / 100;
                    var batchJobCost = (decimal)batchYieldAdjustedMineralValue * tax;
                    var totalCost = batchOreCost + batchShippingCost + batchJobCost;
                    // In buy-order mode with the limit enabled, ores whose full-value ROI exceeds
                    // the maximum are skipped.
                    if (useBuyOrders 
                        && vm.MaxBuyRoiEnabled 
                        && (batchFullYieldValue - totalCost) / totalCost > maxBuyRoi)
                    {
                        continue;
                    }
                    // The queue priority is credited value per unit of total cost. Example: a
                    // value of 1,300 against a cost of 1,200 gives 1.083, which is kept under a 5%
                    // cutoff of 1.05.
                    var valueCostRatio = (float)(batchYieldMineralValue / totalCost);
                    var valueSizeRatio = valueCostRatio / (float)batchOreVolumeInM3;
                    if (valueCostRatio < profitabilityThreshold)
                    {
                        continue;
                    }
                    if (useBuyOrders)
                    {
                        //  For buy orders, we need to determine supply through an estimate
                        if (!_regionMarketStats.TryGetValue(oreId, out var outAvgGSupply))
                        {
                            var statisticsTimestamp = AppState.Get.RegionStatsDB.GetLastModifiedDateFor(SyncGroup.MarketStatisticsImportAllGroups, regionId, oreId);
                            // Statistics that are missing or older than maxStatisticsAge are
                            // refreshed first.
                            if (statisticsTimestamp==null || statisticsTimestamp< maxStatisticsAge)
                            {
                                //  Update RegionStats
                                _ = await business.UpdateMarketStatistics(regionId, oreId).ConfigureAwait(false);
                            }
                            // Missing statistics give a supply of 0.
                            outAvgGSupply = AppState.Get.RegionStatsDB.GetHistoricRegionAvgTradeVolume(regionId, oreId, tradeVolFrom) ?? 0;
                            _ = _regionMarketStats.TryAdd(oreId, outAvgGSupply);
                        }
                        // Region volume is scaled by the station's share of region trade and then
                        // by DaysOfTrade. Example: an average of 10,000 with a station share of
                        // 300 out of 1,000 gives 3,000 per day, and 7 days give 21,000.
                        _stationSplitUnits.TryGetValue(oreId, out (long StationSupply, long RegionSupply) split);
                        _regionSplitUnits.TryGetValue(oreId, out (long StationSupply, long RegionSupply) totalRegionSupply);
                        var regionSupply = totalRegionSupply.StationSupply + totalRegionSupply.RegionSupply;
                        var factor = (double)split.StationSupply / regionSupply;
                        var result = (outAvgGSupply * factor);
                        oreSupply = ((long)result) * vm.DaysOfTrade;
                        if (oreSupply < reprocessBatchSize)
                        {
                            continue;
                        }
                        // Below minSupply the supply is set to 0 instead of being skipped. The
                        // evaluator then passes over this ore, because its supply is less than one
                        // portion.
                        if (oreSupply < minSupply)
                        {
                            oreSupply = 0;
                        }
                        orders[0].UnitsAvailable = oreSupply;
                    }
                    // BatchShippingAndJobCost is stored per portion and added to each order's
                    // portion price when the evaluator reprices the ore.
                    var oreElement = new OreElement
                    {
                        OreId = oreId,
                        Name = oreMeta.Name,
                        Orders = orders,
                        RemainingSupply = oreSupply,
                        OriginalSupply = oreSupply,
                        Minerals = mineralYields,
                        BatchShippingAndJobCost = batchJobCost + batchShippingCost,
                        ValueCostRatio = valueCostRatio,
                        ValueSizeRatio = valueSizeRatio
                    };
                    oreQueue.Enqueue(oreElement, valueCostRatio);
                }
            }
            return oreQueue;
        }

        /// <summary>
        /// Returns the share of raw materials that one portion yields. Group 4168 ores use a flat
        /// facility rate plus 1% per level of skill 62452, or 0 with no facility. Other ores start
        /// at 50, add the rig bonus and apply the facility and security multipliers, then divide by
        /// 100 and apply the skill and implant bonuses. Example: no facility, three skills at level
        /// 5 and no implant give 0.5 × 1.15 × 1.10 × 1.10 = 0.69575.
        /// </summary>
        private decimal GetOreYieldFactor(TypeMetaModel oreMeta, Dictionary<int, SkillModel> skills)
        {
            var vm = ViewModel;
            var yield_factor = 0M;
            if (oreMeta.GroupId == 4168)
            {
                if (vm.SelectedFacility > 0)
                {
                    var engineeringLevel = skills.TryGetValue(62452, out var refiningLevel) ? refiningLevel.ActiveLevel : 0;
                    yield_factor = (vm.SelectedFacility switch { 1 => 0.84M, 2 => 0.9M, _ => 0M })
                        + 0.01M * engineeringLevel;
                }
            }
            else
            {
                var procLevel = skills.TryGetValue(3385, out var skill) ? skill.ActiveLevel : 0;
                var refiniLevel = skills.TryGetValue(3389, out var skill2) ? skill2.ActiveLevel : 0;
                var oreSkillId =  (int)oreMeta.DogmaAttributes[DogmaAttributesEnum.reprocessingSkillType];
                var specLevel = skills.TryGetValue(oreSkillId, out var skill3) ? skill3.ActiveLevel : 0;
                yield_factor = 50.0M;
                if (vm.SelectedFacility > 0)
                {
                    // Example with rig 2, facility 2 and security 2: (50 + 3) × 1.055 × 1.12 =
                    // 62.6248, which is 0.626248 before the skills are applied.
                    yield_factor += vm.SelectedRig switch { 1 => 1M, 2 => 3M, _ => 0 };
                    yield_factor *= (vm.SelectedFacility switch { 1 => 1.02M, 2 => 1.055M, _ => 1M })
                        * (vm.SelectedSecurity switch { 1 => 1.06M, 2 => 1.12M, _ => 1M });
                }
                yield_factor = yield_factor / 100.0M
                    * (1M + (0.03M * procLevel))
                    * (1M + (0.02M * refiniLevel))
                    * (1M + (0.02M * specLevel))
                    * (1M + ((decimal)vm.Implant / 100.0M));
            }
            return yield_factor;
        }

        /// <summary>
        /// Turns pasted lines into summed quantities per type id. Names are resolved from the local
        /// cache first, then by joining words, then through the business lookup. An unknown name or
        /// an unreadable quantity prompts to continue or abort, and abort returns null. An
        /// exception part-way is logged and shown, and the items read so far are returned.
        /// </summary>
        private async Task<Dictionary<int, long>> ParseClipboardText(string text)
        {
            var lines = text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            if (lines == null)
            {
                return null;
            }
            var items = new Dictionary<int, long>();
            var lineNum = 0;
            var business = AppState.Get.Business;
            var db = AppState.Get.DB;
            var app = AppState.Get.App;
            var metaCache = ItemTypeCache.Get;
            try
            {
                foreach (var line in lines)
                {
                    lineNum++;
                    // The quantity starts at the first digit that follows whitespace. Example: in
                    // "Item2 5" the 2 is skipped and the quantity starts at the 5. A digit at
                    // position 0 is never used.
                    var digitIndex = line.IndexOfAny(s_digits);
                    while (digitIndex == 0 || (digitIndex > 0 && !char.IsWhiteSpace(line[digitIndex - 1])))
                    {
                        digitIndex = line.IndexOfAny(s_digits, digitIndex + 1);
                    }
                    // The name is the trimmed text before the quantity, or the whole trimmed line
                    // when no such digit exists.
                    var typeName = (digitIndex > -1) ? line.Substring(0, digitIndex).Trim() : line.Trim();
                    var typeMeta = metaCache.LookupTypeName(typeName);
                    // A line with no quantity counts as 1.
                    var quantity = 1L;
                    if (typeMeta == null)
                    {
                        // Fallback for lines whose leading text is not a known name. Words are
                        // joined until an empty part, which comes from two whitespace characters
                        // in a row, or until a word that parses as a number. That number becomes
                        // the quantity, and digitIndex -1 then keeps it.
                        var parts = line.Split();
                        var nameBuilder = new StringBuilder();
                        _ = nameBuilder.Append(parts[0]);
                        foreach (var part in parts.Skip(1))
                        {
                            if (string.IsNullOrWhiteSpace(part))
                            {
                                break;
                            }
                            if (long.TryParse(part.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty), out var result))
                            {
                                quantity = result;
                                break;
                            }
                            _ = nameBuilder.Append(' ');
                            _ = nameBuilder.Append(part);
                        }
                        typeName = nameBuilder.ToString();
                        typeMeta = metaCache.LookupTypeName(typeName);
                        digitIndex = -1;
                    }
                    if (typeMeta == null)
                    {
                        // Last resort: the name is looked up through the business layer, awaited
                        // once for each such line.
                        var esiTypeInfo = await AppState.Get.Business.GetItemType(typeName).ConfigureAwait(false);
                        if (esiTypeInfo != null)
                        {
                            // Only the type id is filled in, which is all the rest of this method
                            // uses.
                            typeMeta = new() { TypeId = esiTypeInfo.TypeId };
                        }
                    }
                    if (typeMeta == null)
                    {
                        // Continue skips the line, and Abort returns null so the caller ends the
                        // run.
                        var choice = app.ShowMessagebox("Unrecognized item name", $"Unable to resolve the type of item with name '{typeName}'.\nPress Continue to ignore the error or Abort to cancel the operation", GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort);
                        if (choice == DialogResult.Continue)
                        {
                            continue;
                        }
                        return null;
                    }
                    // Repeated names add up into one entry.
                    if (!items.ContainsKey(typeMeta.TypeId))
                    {
                        items.Add(typeMeta.TypeId, 0);
                    }
                    // Dots, commas and spaces are treated as separators and removed, so "1.5"
                    // reads as 15. If the rest still does not parse, only its leading digits are
                    // kept. Example: "12,500\tMineral" becomes "12500\tMineral" and then 12500.
                    var quantString = (digitIndex < 0) ? string.Empty : line.Substring(digitIndex);
                    if (!string.IsNullOrWhiteSpace(quantString))
                    {
                        quantString = quantString.Replace(".", string.Empty).Replace(",", string.Empty).Replace(" ", string.Empty);
                        if (!long.TryParse(quantString, out quantity))
                        {
                            var maxLength = 0;
                            for (; maxLength < quantString.Length; maxLength++)
                            {
                                if (!char.IsDigit(quantString[maxLength]))
                                {
                                    break;
                                }
                            }
                            quantString = quantString.Substring(0, maxLength);
                        }
                        if (!long.TryParse(quantString, out quantity))
                        {
                            // Continue counts the line as 1, while Abort discards the whole list.
                            if (app.ShowMessagebox("Unrecognized quantity", $"Unable to read quantity for item with name '{typeName}'.\nPress Continue to ignore the error or Abort to cancel the operation", GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort) == DialogResult.Continue)
                            {
                                quantity = 1;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    items[typeMeta.TypeId] += quantity;
                }
            }
            catch (Exception exc)
            {
                // lineNum has already been incremented for the failing line, so lineNum − 1
                // indexes that line.
                var line = lines[lineNum - 1];
                AppState.Get.Logger.Error("Error parsing item list", exc, new { lineNum, line });
                _ = app.ShowMessagebox("Error parsing pasted items", $"Error parsing line {lineNum}:\n" + $"'{line}'", GalraTecMessageBox.IconType.Error, DialogResult.OK);
            }
            return items;
        }

        /// <summary>
        /// Queues the node and starts FetchOreIcons on the thread pool if the worker last started
        /// has completed.
        /// </summary>
        internal void SignalMissingOreIcon(MineralNode node)
        {
            _missingOreIconQueue.Enqueue(node);
            if (_missingOreIconsTask.IsCompleted)
            {
                _missingOreIconsTask = Task.Run(FetchOreIcons);
            }
        }

        /// <summary>
        /// Drains the queue. A node whose icon downloads is marked as having an icon and refreshed
        /// in the view model, and one whose download fails is dropped.
        /// </summary>
        private async Task FetchOreIcons()
        {
            _ = ViewModel;
            while (_missingOreIconQueue.TryDequeue(out var node))
            {
                var downloaded = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);
                if (downloaded)
                {
                    node.HasIcon = true;
                    ViewModel.RefreshOreNode(node);
                }
            }
        }

        /// <summary>
        /// Writes one "name&lt;TAB&gt;quantity" line for each grandchild of the shopping list, so a
        /// row without children adds no line.
        /// </summary>
        internal void CopyForMultiBuyClicked()
        {
            var oreList = ViewModel.OreList;
            if (oreList == null)
            {
                return;
            }
            var shoppingList = oreList.Find(x => x.PrimarySort == -1);
            if (shoppingList == null)
            {
                return;
            }
            var multiBuyText = new StringBuilder();
            foreach (var item in shoppingList.Children)
            {
                foreach (var purchase in item.Children)
                {
                    multiBuyText.AppendLine($"{purchase.Name}\t{purchase.Quantity}");
                }
            }
            Clipboard.SetText(multiBuyText.ToString());
        }

        /// <summary>
        /// Per-portion yield of one mineral from one ore. YieldValue is the credited value and is
        /// lowered during evaluation as needs are met. FullYieldValue stays at full value, and
        /// AdjustedValue feeds the job cost.
        /// </summary>
        private class OreMineralYield
        {
            internal required int OreId;
            internal required decimal Yield;
            internal required decimal YieldValue;
            internal required decimal YieldVolume;
            internal required double AdjustedValue;
            internal required decimal FullYieldValue;
        }

        /// <summary>
        /// One price level an ore can be bought at. UnitsAvailable is reduced by purchases and
        /// raised again when partial portions are returned.
        /// </summary>
        private class OreOrder
        {
            internal double UnitPrice;
            internal long UnitsAvailable;
        }

        /// <summary>
        /// A queue entry for one ore. RemainingSupply is reset from its orders before the ore is
        /// requeued, and ValueCostRatio holds the ratio from the latest priced order.
        /// </summary>
        private class OreElement
        {
            internal required int OreId;
            internal required List<OreOrder> Orders;
            internal required Dictionary<int, OreMineralYield> Minerals;
            internal required long RemainingSupply;
            internal required float ValueCostRatio;
            internal required float ValueSizeRatio;
            internal required string Name;
            internal required long OriginalSupply;
            internal required decimal BatchShippingAndJobCost;

            public override string ToString()
            {
                return $"{Name}: {ValueCostRatio:#,0.00#}";
            }
        }

        /// <summary>
        /// One slice of an order bought for an ore. Quantity and UnitsAvailable change when partial
        /// portions are returned, and Order refers to the OreOrder the slice was taken from.
        /// </summary>
        private class OrePurchase
        {
            public int OreId;
            public long OrderId;
            public long Quantity;
            public double UnitPrice;
            internal long OriginalSupply;
            internal double AdjustedMineralValue;
            internal double FullMineralValue;
            internal double EvaluatedMineralValue;
            internal OreOrder Order;
            internal long UnitsAvailable;
        }
    }
}
