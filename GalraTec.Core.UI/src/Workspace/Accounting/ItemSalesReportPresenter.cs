/*
 * Builds a one-level item sales report. BuildReport reads the options on ReportViewModel, turns
 * the timeline into a UTC start and end, and queries the business store for per-item-type totals
 * and for their sell-to-buy portion. Each item type becomes a child of one total row, with its
 * remainder split out as SO values and shares. For corporations, each row also gets an estimated
 * profit and ROI. The finished tree replaces RootNodes in one assignment, and CharacterSelected
 * clears it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
namespace GalraTec.Core.UI.Workspace.Accounting
{
    internal class ItemSalesReportPresenter : PresenterBase
    {
        #region Constructor

        public ItemSalesReportPresenter(WorkspaceSelectorBase workspace)
            : base(workspace)
        {
        }

        #endregion


        #region View Model

        /// <summary>
        /// Created once per presenter and never replaced, so the view stays bound to the same
        /// instance across builds.
        /// </summary>
        public ItemSalesReportViewModel ReportViewModel { get; } = new ItemSalesReportViewModel();

        #endregion


        #region Presenter Implementation

        /// <summary>
        /// Only drops the current tree; nothing is rebuilt until BuildReport is called again.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            // Clear existing data
            ReportViewModel.RootNodes = null;

            // Finished
            return Task.CompletedTask;
        }

        #endregion


        #region Presentation Logic

        /// <summary>
        /// The 1 ms delay with ConfigureAwait(false) returns control to the caller, and the rest
        /// runs without the caller's synchronization context, usually on a thread-pool thread,
        /// updating the view model from there.
        /// </summary>
        internal async Task BuildReport()
        {
            // Render threading
            await Task.Delay( 1 ).ConfigureAwait( false );

            // Declare locals
            List<MarketTransPivotModel>? models;

            // Access screen data
            var workspace = ReportViewModel;

            // Access data stores
            var coordinator = AppState.Get;
            var business = coordinator.Business;

            // Read options
            workspace.EmptyListMessage = "building report...";
            workspace.RootNodes = null;
            var buy = workspace.TradeOption == TradeEnum.Buy;
            var isCorporate = workspace.Subject == SubjectEnum.Corporation;
            var subjectId = isCorporate ? CurrentCorporationId : CurrentCharacterId;

            // Initialize range
            var end = DateTime.UtcNow;
            // start equals end until the switch sets it, so a Timeline value not handled below
            // gives an empty range labelled just Total.
            var start = end;
            var total = "Total";

            // Determine date range
            switch (workspace.Timeline)
            {
                case TimelineEnum.Past24Hours: start = end.AddDays(-1); total = "Total past day"; break;
                case TimelineEnum.Past7Days: start = end.AddDays(-7); total = "Total past 7 days"; break;
                case TimelineEnum.Past30Days: start = end.AddDays(-30); total = "Total past 30 days"; break;
                case TimelineEnum.Past90Days: start = end.AddDays(-90); total = "Total past 90 days"; break;
                case TimelineEnum.Past120Days: start = end.AddDays(-120); total = "Total past 120 days"; break;
                // Month-to-date starts at midnight UTC on the first of the current month and ends
                // now.
                case TimelineEnum.CurrentMonth: start = new DateTime(end.Year, end.Month, 1, 0, 0, 0, DateTimeKind.Utc); total = "Total current month to date"; break;
                // Calendar-month cases first move end to the first of the current month, M;
                // PreviousMonth spans M-1 month to M, TwoMonthsAgo spans M-2 to M-1, and each
                // further case shifts one month back.
                case TimelineEnum.PreviousMonth: end = new DateTime(end.Year, end.Month, 1, 0, 0, 0, DateTimeKind.Utc); start = end.AddMonths(-1); total = "Total previous month"; break;
                case TimelineEnum.TwoMonthsAgo: end = new DateTime(end.Year, end.Month, 1, 0, 0, 0, DateTimeKind.Utc); end = end.AddMonths(-1); start = end.AddMonths(-1); total = "Market results two months ago"; break;
                case TimelineEnum.ThreeMonthsAgo: end = new DateTime(end.Year, end.Month, 1, 0, 0, 0, DateTimeKind.Utc); end = end.AddMonths(-2); start = end.AddMonths(-1); total = "Market results three months ago"; break;
                case TimelineEnum.FourMonthsAgo: end = new DateTime(end.Year, end.Month, 1, 0, 0, 0, DateTimeKind.Utc); end = end.AddMonths(-3); start = end.AddMonths(-1); total = "Market results four months ago"; break;
            }


            // Create start of report
            var totalRow = new ItemSalesTreeNode(0L, total, true);
            // Keyed by item type id; Add throws if the pivot returns an id twice, and the
            // sell-to-buy loop looks rows up here.
            var rows = new Dictionary<long, ItemSalesTreeNode>();


            // Pull overall item types
            models = business.GetMarketTransPivotItemType(isCorporate, buy, subjectId, start, end);

            // Re-Map results into model view
            foreach (MarketTransPivotModel model in models)
            {
                // Resolve missing attributes
                if (model.Name is null)
                {
                    // Fills in a missing name from the item type store, narrowing the id to int
                    // for that call.
                    var name = await business.GetItemType((int)model.Id).ConfigureAwait(false);
                    model.Name = name.Name;
                }

                // Create row with item classification
                var row = new ItemSalesTreeNode(model.Id, model.Name, false);
                var group = business.LookupGroupModel(model.TypeGroupId);
                row.Group = group.Name;
                row.Category = group.Category.Name;
                rows.Add(row.Id, row);

                // Populate overall values
                row.Isk = model.Amount;
                row.Quantity = model.Quantity;
                row.Trans = model.Transactions;
                // Average price per unit, e.g. Amount 1000 over Quantity 40 gives 25.
                row.UnitPrice = model.Amount / model.Quantity;

                // Add to total row
                totalRow.Isk += row.Isk;
                totalRow.Quantity += model.Quantity;
                totalRow.Trans += model.Transactions;
            }
            // S2B totals are nullable, and null plus a number is null in C#, so they are seeded
            // with zero before the loop adds to them.
            totalRow.S2BIsk = 0.0M;
            totalRow.S2BQuantity = 0;
            totalRow.S2BTrans = 0;


            // Decorate tree with supplementary units
            foreach (MarketTransPivotModel model in business.GetSellToBuyPivotItemType(isCorporate, buy, subjectId, start, end))
            {
                // Every item returned here must already be a row from the first pivot; the indexer
                // throws otherwise.
                var item = rows[model.Id];

                // Populate supplemental values
                item.S2BIsk = model.Amount;
                // SO values are what remains after the sell-to-buy part, e.g. Isk 1000 with S2B
                // Amount 400 leaves SOIsk 600.
                item.SOIsk = item.Isk - model.Amount;
                item.S2BQuantity = model.Quantity;
                item.SOQuantity = item.Quantity - model.Quantity;
                item.S2BTrans = model.Transactions;
                item.SOTrans = item.Trans - model.Transactions;

                // Calculate average unit price
                if (item.S2BQuantity > 0)
                    item.S2BUnitPrice = item.S2BIsk / item.S2BQuantity;
                if (item.SOQuantity > 0)
                    item.SOUnitPrice = item.SOIsk / item.SOQuantity;

                // Calculate shares for item
                item.S2BShare = item.S2BIsk.Value / item.Isk;
                item.SOShare = item.SOIsk.Value / item.Isk;

                // Add to total row
                totalRow.S2BIsk = totalRow.S2BIsk + item.S2BIsk;
                totalRow.S2BQuantity = totalRow.S2BQuantity + item.S2BQuantity;
                totalRow.S2BTrans = totalRow.S2BTrans + item.S2BTrans;
            }

            // Rows with no sell-to-buy entry, or a zero S2B amount, still have S2BShare 0 and are
            // counted as entirely SO.
            foreach (ItemSalesTreeNode node in rows.Values)
            {
                if (node.S2BShare == 0M)
                    node.SOShare = 1M;
            }


            // Calculate profit margins
            var i = -1; var x = rows.Count;
            foreach (var row in rows.Values)
            {
                // Report progress
                i++;
                workspace.EmptyListMessage = $"processing row {i} of {x}";

                // Check unit price for models
                if (row.UnitPrice != null)
                {
                    // Access values as double
                    var unitPrice = (double)row.UnitPrice.Value;
                    // NaN means no buy estimate. Only corporate reports look one up, so personal
                    // rows keep BuyPrice null and Profit and ROI at zero.
                    var estBuyPrice = double.NaN;

                    // Find appropriate estimate for item price
                    if (isCorporate)
                        estBuyPrice = business.GetCorpTradeAvgUnitPrice2(subjectId, (int)row.Id, true, start);

                    // Calculate potential profit
                    if ((!double.IsNaN(estBuyPrice)))
                    {
                        // Calculate profit
                        var profit = 0.0;
                        // S2BUnitPrice is set only when the sell-to-buy loop saw a positive S2B
                        // quantity, which also means S2BQuantity has a value.
                        if (row.S2BUnitPrice != null)
                        {
                            var s2bUnitPrice = (double)row.S2BUnitPrice.Value;
                            // Margin is quantity times the scaled sale price minus the estimate
                            // times 1.015, e.g. 10 units at 100 with estimate 80 give 10 × (96.4 −
                            // 81.2) = 152.
                            var s2bMarginPrice = row.S2BQuantity.Value * (((s2bUnitPrice * 0.964) - (estBuyPrice * 1.015)));

                            var soMarginPrice = 0.0;
                            // A null SOUnitPrice compares false here, so the SO part then adds
                            // zero.
                            if (row.SOUnitPrice > 0.0M)
                            {
                                var soUnitPrice = (double)row.SOUnitPrice.Value;
                                soMarginPrice = row.SOQuantity.Value * (((soUnitPrice * 0.949) - (estBuyPrice * 1.015)));
                            }

                            profit = s2bMarginPrice + soMarginPrice;
                        }
                        else
                        {
                            // Without S2B data, the whole quantity is priced at the overall unit
                            // price with the SO factor.
                            profit = row.Quantity * (((unitPrice * 0.949) - (estBuyPrice * 1.015)));
                        }

                        // Assign estimate to properties
                        row.BuyPrice = estBuyPrice;
                        row.Profit = profit;

                        // Calculate Return On Investment
                        var profitea = profit / row.Quantity;
                        // Per-unit profit over the scaled estimate, e.g. 152 over 10 units against
                        // 80 × 1.015 = 81.2 gives about 0.187.
                        row.ROI = profitea / (estBuyPrice * 1.015);

                        // Add to total row
                        totalRow.Profit += row.Profit;
                    }
                }

            }


            // Calculate Return On Investment
            var divisor = (double)totalRow.Isk - totalRow.Profit;
            // The total uses turnover minus profit as its base instead, e.g. Isk 1000 and Profit
            // 200 give 200 / 800 = 0.25.
            totalRow.ROI = totalRow.Profit / divisor;


            // Calculate row Sell Order conversion values
            totalRow.SOIsk = totalRow.Isk - totalRow.S2BIsk;
            totalRow.SOQuantity = totalRow.Quantity - totalRow.S2BQuantity;
            totalRow.SOTrans = totalRow.Trans - totalRow.S2BTrans;

            // Calculate share by value
            if (totalRow.Isk > 0M)
                totalRow.SOShare = totalRow.SOIsk.GetValueOrDefault() / totalRow.Isk;
            // Both share checks leave the shares at zero when total Isk is not positive.
            if (totalRow.Isk > 0M)
                totalRow.S2BShare = totalRow.S2BIsk.GetValueOrDefault() / totalRow.Isk;


            // Publish report
            totalRow.Children.AddRange(rows.Values);
            // Assigning a new list is what makes RootNodes raise its change notification.
            workspace.RootNodes = [totalRow];
            workspace.EmptyListMessage = "no report data found";
        }

        #endregion
    }
}
