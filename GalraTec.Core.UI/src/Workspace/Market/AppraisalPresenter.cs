/*
 * Turns pasted item lines into a two-branch appraisal tree, one branch valued at buy prices and
 * one at sell prices, and publishes it through the view model. BuildReport reads PastedItems,
 * TradeHub and PriceSource from ReportViewModel. For each line it resolves the item type and
 * quantity through the shared business object, can refresh market orders, picks hub prices, and
 * files an item node under a per-hub node. Hub totals then roll up into the two roots. Status
 * reaches the view only through EmptyListMessage, RootNodes stays null until a build completes,
 * and CharacterSelected clears it.
 */
using System.Net.Http;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Market
{
    internal class AppraisalPresenter : PresenterBase
    {
        public AppraisalPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        { }

        /// <summary>
        /// Created once and never replaced, so bindings to it stay valid; BuildReport and
        /// CharacterSelected only change its properties.
        /// </summary>
        public AppraisalViewModel ReportViewModel { get; } = new AppraisalViewModel();

        /// <summary>
        /// Drops any built tree when the character changes; the setter notifies only if the list
        /// was not already null. Nothing here is asynchronous, so a completed task is returned.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem? characterItem)
        {
            ReportViewModel.RootNodes = null;
            return Task.CompletedTask;
        }

        internal async Task BuildReport()
        {
            // Awaiting a short delay without the captured context moves the rest of the build onto
            // a thread-pool thread, so the caller gets control back before any lookups run.
            await Task.Delay(1).ConfigureAwait(false);

            var vm = ReportViewModel;
            var business = AppState.Get.Business;
            vm.EmptyListMessage = "building appraisal...";
            // Clearing the roots first means an early return or a caught exception below leaves no
            // stale tree from an earlier build.
            vm.RootNodes = null;

            string title = vm.TradeHub switch
            {
                TradeHubEnum.Jita => "Jita Appraisal",
                TradeHubEnum.Hek => "Hek Appraisal",
                TradeHubEnum.Rens => "Rens Appraisal",
                TradeHubEnum.Amarr => "Amarr Appraisal",
                TradeHubEnum.Dodixie => "Dodixie Appraisal",
                TradeHubEnum.Best => "Best Trade Hub Appraisal",
                _ => "Appraisal"
            };

            // With Best, the buy root says Jita and the sell root says Best Hub, matching how
            // prices are chosen below; otherwise the hub enum name is used, e.g. Amarr gives
            // "Amarr Buy Appraisal".
            var buyAppraisal = new AppraisalTreeNode(0, $"{(vm.TradeHub == TradeHubEnum.Best ? "Jita" : vm.TradeHub)} Buy Appraisal", true);
            var sellAppraisal = new AppraisalTreeNode(0, $"{(vm.TradeHub == TradeHubEnum.Best ? "Best Hub" : vm.TradeHub)} Sell Appraisal", true);
            var buyHubs = new Dictionary<long, AppraisalTreeNode>();
            var sellHubs = new Dictionary<long, AppraisalTreeNode>();

            // Splits on the platform newline and drops empty lines. Null input stops with a
            // message, while an empty string gives no lines, so the loop is skipped and two
            // zero-valued roots are still published.
            var items = vm.PastedItems?.Split(global::System.Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            if (items == null)
            {
                vm.EmptyListMessage = "nothing to appraise";
                return;
            }

            try
            {
                int row = 0;
                foreach (var rawText in items)
                {
                    row++;
                    // Tab-separated columns: the first is the item name and the optional second is
                    // the quantity; any further columns are ignored.
                    var columns = rawText.Split('\t');
                    var typeName = columns[0];
                    var itemType = await business.GetItemType(typeName).ConfigureAwait(false);
                    if (itemType == null)
                    {
                        // cannot resolve item bail out
                        var msgRes = AppState.Get.MainPresenter.ShowMessagebox("Unrecognized item name",
                            $"Unable to resolve the type of item with name '{typeName}'.\nTo resolve the type of the items please reset any custom named items and ensure items are repackaged for selling\n\nPress Continue to ignore the error or Abort to cancel the operation",
                            GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort);

                        // Continue skips only this line; any other answer returns with RootNodes
                        // still null.
                        if (msgRes == DialogResult.Continue)
                            continue;
                        
                        vm.EmptyListMessage = "appraisal aborted";
                        return;
                    }

                    int quantity = 1;
                    // Quantity stays 1 when there is no second column or it is empty. Dots, commas
                    // and spaces are stripped before parsing, so "1,250", "1.250" and "1 250" all
                    // give 1250. A failed parse sets quantity to 0, and on Continue the item is
                    // still added with that 0.
                    if (columns.Length > 1 && columns[1] != string.Empty && !int.TryParse(columns[1].Replace(".", string.Empty)
                                                    .Replace(",", string.Empty).Replace(" ", string.Empty), out quantity))
                    {
                        // cannot resolve quantity bail out
                        var msgRes = AppState.Get.MainPresenter.ShowMessagebox("Missing quantity",
                            $"Unable to read quantity for item with name '{typeName}'.\nTo resolve the type of the items pleaes reset any custom named items and ensure items are repackaged for selling\n\nPress Continue to ignore the error or Abort to cancel the operation",
                            GalraTecMessageBox.IconType.Warning, DialogResult.Continue, DialogResult.Abort);

                        if (msgRes != DialogResult.Continue)
                        {
                            vm.EmptyListMessage = "appraisal aborted";
                            return;
                        }
                    }

                    // Each single hub maps to a fixed location id here and a region id below; Best
                    // maps both to 0, which selects the multi-hub branch.
                    var hubId = vm.TradeHub switch
                    {
                        TradeHubEnum.Jita => WellKnownLocations.Jita.ToInt(),
                        TradeHubEnum.Hek => WellKnownLocations.Hek.ToInt(),
                        TradeHubEnum.Rens => WellKnownLocations.Rens.ToInt(),
                        TradeHubEnum.Dodixie => WellKnownLocations.Dodixie.ToInt(),
                        TradeHubEnum.Amarr => WellKnownLocations.Amarr.ToInt(),
                        _ => 0
                    };
                    // Buy and sell start at the same location; only the Best branch moves them
                    // apart.
                    var sellHubId = hubId;
                    var region = vm.TradeHub switch
                    {
                        TradeHubEnum.Jita => 10000002,
                        TradeHubEnum.Hek => 10000042,
                        TradeHubEnum.Rens => 10000030,
                        TradeHubEnum.Dodixie => 10000032,
                        TradeHubEnum.Amarr => 10000043,
                        _ => 0
                    };

                    double buyPrice = 0;
                    double sellPrice = 0;
                    if (hubId != 0)
                    {
                        // With Fresh, this item's orders in the hub's region are refreshed before
                        // station prices are read; otherwise stored prices are used as they are.
                        // Missing prices count as 0.
                        if (vm.PriceSource == PriceEnum.Fresh)
                            await business.UpdateRegionTypeOrders(region, itemType.TypeId).ConfigureAwait(false);

                        var prices = business.GetStationPricesForType(hubId, itemType.TypeId);
                        buyPrice = prices.BuyPrice ?? 0;
                        sellPrice = prices.SellPrice ?? 0;
                    }
                    else
                    {
                        // For Best with Fresh, the five regions are refreshed at the same time,
                        // and all must finish before hub prices are read.
                        if (vm.PriceSource == PriceEnum.Fresh)
                        {
                            // update all region orders
                            Task[] updates =
                            [
                                business.UpdateRegionTypeOrders(10000002, itemType.TypeId),
                                business.UpdateRegionTypeOrders(10000042, itemType.TypeId),
                                business.UpdateRegionTypeOrders(10000030, itemType.TypeId),
                                business.UpdateRegionTypeOrders(10000032, itemType.TypeId),
                                business.UpdateRegionTypeOrders(10000043, itemType.TypeId)
                            ];
                            await Task.WhenAll(updates).ConfigureAwait(false);
                        }

                        // find best hub prices
                        var prices = business.GetHubPricesForType(itemType.TypeId);
                        // For Best, the buy side always uses Jita prices.
                        buyPrice = prices.JitaBuy ?? 0;
                        hubId = WellKnownLocations.Jita.ToInt();

                        sellPrice = prices.JitaSell ?? 0;
                        sellHubId = WellKnownLocations.Jita.ToInt();

                        // The sell hub is the highest sell price among Jita, Amarr, Hek, Rens and
                        // Dodixie, checked in that order. Comparisons are strict, so a tie keeps
                        // the earlier hub: Jita 100, Amarr 120, Hek 120 gives Amarr. When all
                        // prices are missing, Jita at 0 remains.
                        var compPrice = prices.AmarrSell ?? 0;
                        if (compPrice > sellPrice)
                        {
                            sellPrice = compPrice;
                            sellHubId = WellKnownLocations.Amarr.ToInt();
                        }
                        compPrice = prices.HekSell ?? 0;
                        if (compPrice > sellPrice)
                        {
                            sellPrice = compPrice;
                            sellHubId = WellKnownLocations.Hek.ToInt();
                        }
                        compPrice = prices.RensSell ?? 0;
                        if (compPrice > sellPrice)
                        {
                            sellPrice = compPrice;
                            sellHubId = WellKnownLocations.Rens.ToInt();
                        }
                        compPrice = prices.DodiSell ?? 0;
                        if (compPrice > sellPrice)
                        {
                            sellPrice = compPrice;
                            sellHubId = WellKnownLocations.Dodixie.ToInt();
                        }
                    }

                    // Hub nodes are cached by location id, so ResolveLocation runs once per hub
                    // per build and all items for a hub land under one node.
                    if (!buyHubs.ContainsKey(hubId))
                    {
                        var loc = await business.ResolveLocation(hubId, CurrentUserCharacter).ConfigureAwait(false);
                        var node = new AppraisalTreeNode(hubId, loc.Name, true);
                        buyHubs.Add(hubId, node);
                    }
                    var hubNode = buyHubs[hubId];
                    // Each pasted line gets its own item node, so the same item on two lines
                    // appears twice. Value is unit price times quantity, e.g. 3 at 1,500.5 gives
                    // 4,501.5. Volume uses the packaged volume, or 0 when unknown. Both values add
                    // to the hub totals.
                    var itemNode = new AppraisalTreeNode(itemType.TypeId, itemType.Name, false);
                    hubNode.Children.Add(itemNode);
                    itemNode.UnitPrice = buyPrice;
                    itemNode.Quantity = quantity;
                    itemNode.Value = itemNode.UnitPrice.Value * itemNode.Quantity;
                    itemNode.UnitVolume = itemType.PackagedVolume ?? 0;
                    itemNode.Volume = itemNode.UnitVolume * itemNode.Quantity;
                    hubNode.Value += itemNode.Value;
                    hubNode.Volume += itemNode.Volume;

                    // The sell branch repeats the same steps with the sell hub and sell price, in
                    // separate nodes, so the two branches never share children.
                    if (!sellHubs.ContainsKey(sellHubId))
                    {
                        var loc = await business.ResolveLocation(sellHubId, CurrentUserCharacter).ConfigureAwait(false);
                        var node = new AppraisalTreeNode(sellHubId, loc.Name, true);
                        sellHubs.Add(sellHubId, node);
                    }
                    hubNode = sellHubs[sellHubId];
                    itemNode = new AppraisalTreeNode(itemType.TypeId, itemType.Name, false);
                    hubNode.Children.Add(itemNode);
                    itemNode.UnitPrice = sellPrice;
                    itemNode.Quantity = quantity;
                    itemNode.Value = itemNode.UnitPrice.Value * itemNode.Quantity;
                    itemNode.UnitVolume = itemType.PackagedVolume ?? 0;
                    itemNode.Volume = itemNode.UnitVolume * itemNode.Quantity;
                    hubNode.Value += itemNode.Value;
                    hubNode.Volume += itemNode.Volume;
                }

                // Root totals are sums of hub totals, taken once every line has been processed.
                foreach (var hubNode in buyHubs.Values)
                {
                    buyAppraisal.Value += hubNode.Value;
                    buyAppraisal.Volume += hubNode.Volume;
                }

                foreach (var hubNode in sellHubs.Values)
                {
                    sellAppraisal.Value += hubNode.Value;
                    sellAppraisal.Volume += hubNode.Volume;
                }

                buyAppraisal.Children.AddRange(buyHubs.Values);
                sellAppraisal.Children.AddRange(sellHubs.Values);
                // A new list is assigned because the RootNodes setter only notifies when the
                // reference changes.
                vm.RootNodes = new List<AppraisalTreeNode> { buyAppraisal, sellAppraisal };
                // The status message returns to its idle prompt once the tree is published.
                vm.EmptyListMessage = "click Appraise button to generate appraisal";
            }
            catch (Exception)
            {
                // Any exception while resolving, pricing or building ends the build with RootNodes
                // still null from the start of the method.
                vm.EmptyListMessage = "error generating appraisal";
            }
        }
    }
}
