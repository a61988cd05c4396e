/*
 * Builds a market transactions pivot report as a tree of TransactionsTreeNode rows and exposes it
 * through TransactionsPivotViewModel. BuildReport reads the view model's trade, subject, timeline
 * and grouping choices and turns the timeline into a UTC from/to window. It then queries the
 * business layer for location, trader and item-type pivots, plus broker fee and sales tax totals,
 * and hangs the results under fixed Total, Sales Revenue and Trading Costs rows. Selecting a
 * character clears the tree, and the finished tree replaces RootNodes in a single assignment at
 * the end.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Assets;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using EsiSharp;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    class TransactionsPivotPresenter : PresenterBase
    {
        public TransactionsPivotPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
        }

        public TransactionsPivotViewModel ReportViewModel { get; } = new TransactionsPivotViewModel();

        /// <summary>
        /// Clears the tree; nothing is rebuilt until BuildReport is called again.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            ReportViewModel.RootNodes = null;
            return Task.CompletedTask;
        }

        internal async Task BuildReport()
        {
            // Yields at once and resumes without the captured context, so the rest of the build,
            // including the awaited lookups, runs off the calling thread.
            await Task.Delay(1).ConfigureAwait(false);
            var vm = ReportViewModel;
            var business = AppState.Get.Business;

            vm.EmptyListMessage = "building report...";
            vm.RootNodes = null;

            var trading = vm.TradeOption == TradeEnum.Buy;
            var corporate = vm.Subject == SubjectEnum.Corporation;
            var subjectId = corporate ? CurrentCorporationId : CurrentCharacterId;
            var to = DateTime.UtcNow;
            // When no timeline case matches, from equals to and the heading stays Total, which
            // gives an empty window.
            var from = to;
            var heading = "Total";

            switch (vm.Timeline)
            {
                case TimelineEnum.Past24Hours:
                    from = to.AddDays(-1);
                    heading = "Net results past 24 hours";
                    break;
                case TimelineEnum.Past7Days:
                    from = to.AddDays(-7);
                    heading = "Net results past 7 days";
                    break;
                case TimelineEnum.Past30Days:
                    from = to.AddDays(-30);
                    heading = "Net results past 30 days";
                    break;
                case TimelineEnum.Past90Days:
                    from = to.AddDays(-90);
                    heading = "Net results past 90 days";
                    break;
                case TimelineEnum.Past120Days:
                    from = to.AddDays(-120);
                    heading = "Net results past 120 days";
                    break;
                case TimelineEnum.CurrentMonth:
                    // The month cases snap to midnight UTC on the first of the month; CurrentMonth
                    // then runs from there up to now.
                    from = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    heading = "Net results current month to date";
                    break;
                case TimelineEnum.PreviousMonth:
                    // The window ends at the start of the current month and starts one month
                    // earlier, so on any day of a month it covers the whole previous calendar
                    // month.
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    from = to.AddMonths(-1);
                    heading = "Net results previous month";
                    break;
                case TimelineEnum.TwoMonthsAgo:
                    // Each N-months-ago case moves the end back N-1 months from the first of this
                    // month and starts one month before that; for TwoMonthsAgo run in month M, the
                    // window runs from the first of M-2 up to the first of M-1.
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    to = to.AddMonths(-1);
                    from = to.AddMonths(-1);
                    heading = "Market results two months ago";
                    break;
                case TimelineEnum.ThreeMonthsAgo:
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    to = to.AddMonths(-2);
                    from = to.AddMonths(-1);
                    heading = "Market results three months ago";
                    break;
                case TimelineEnum.FourMonthsAgo:
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    to = to.AddMonths(-3);
                    from = to.AddMonths(-1);
                    heading = "Market results four months ago";
                    break;
                case TimelineEnum.FiveMonthsAgo:
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    to = to.AddMonths(-4);
                    from = to.AddMonths(-1);
                    heading = "Market results five months ago";
                    break;
                case TimelineEnum.SixMonthsAgo:
                    to = new DateTime(to.Year, to.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    to = to.AddMonths(-5);
                    from = to.AddMonths(-1);
                    heading = "Market results six months ago";
                    break;
            }

            // A bool as third argument binds to the overload without a system id, so header rows
            // get no security lookup; Sales Tax and Brokers Fees share id 3.
            var totalRow = new TransactionsTreeNode(0, heading, true);
            var salesRow = new TransactionsTreeNode(1, "Sales Revenue", true);
            totalRow.Children.Add(salesRow);

            var tradingCosts = new TransactionsTreeNode(2, "Trading Costs", true);
            totalRow.Children.Add(tradingCosts);

            var salesTaxRoot = new TransactionsTreeNode(3, "Sales Tax", true);
            tradingCosts.Children.Add(salesTaxRoot);
            var brokersFeeRoot = new TransactionsTreeNode(3, "Brokers Fees", true);
            tradingCosts.Children.Add(brokersFeeRoot);

            // Holds location rows keyed by location id; Add throws if the pivot returns the same
            // id twice, and later passes find their parents here by id.
            var treeRoots = new Dictionary<long, TransactionsTreeNode>();

            if (vm.Primary == PrimaryEnum.Location)
            {
                var pivots = business.GetMarketTransPivotLocation(corporate, subjectId, trading, from, to);

                foreach (var item in pivots)
                {
                    var location = await business.ResolveLocation(item.Id, CurrentUserCharacter).ConfigureAwait(false);
                    // This overload takes the system id and looks up its security group and
                    // colour; location rows become branches only when a secondary grouping is
                    // chosen, because leaves have no Children list.
                    var child = new TransactionsTreeNode(item.Id, location.Name, location.SystemId, vm.Secondary != AlternateEnum.None);
                    treeRoots.Add(child.Id, child);
                    child.Isk = item.Amount;
                    child.Quantity = item.Quantity;
                    child.Trans = item.Transactions;

                    salesRow.Isk += item.Amount;
                    salesRow.Quantity += item.Quantity;
                    salesRow.Trans += item.Transactions;
                }

                foreach (var node in treeRoots.Values)
                {
                    // Shares are computed only after all rows are summed, and decimal division
                    // throws if that sum is zero; for example, 250 of 1,000 gives 0.25.
                    node.Percent = node.Isk / salesRow.Isk;
                }

                if (vm.Secondary == AlternateEnum.Trader)
                {
                    pivots = business.GetMarketTransPivotLocationTrader(corporate, trading, subjectId, from, to);

                    foreach (var item in pivots)
                    {
                        // The indexer throws if a trader row names a location that is missing from
                        // the first pivot.
                        var parent = treeRoots[item.Id];
                        var name = await business.GetNameAsync(item.SecondaryId).ConfigureAwait(false);
                        var child = new TransactionsTreeNode(item.SecondaryId, name, vm.Tertiary != AlternateEnum.None);
                        parent.Children.Add(child);
                        child.Isk = item.Amount;
                        child.Quantity = item.Quantity;
                        child.Trans = item.Transactions;
                        child.Percent = item.Amount / salesRow.Isk;

                        // The per-trader fee and tax nodes first add up the trader's traded amount
                        // across all locations; the loops below swap that sum for the actual fee
                        // or tax.
                        var brokersFee = brokersFeeRoot.Children.Find(t => t.Id == item.SecondaryId);
                        if (brokersFee == null)
                        {
                            brokersFee = new TransactionsTreeNode(item.SecondaryId, name, vm.Tertiary != AlternateEnum.None);
                            brokersFeeRoot.Children.Add(brokersFee);
                        }
                        brokersFee.Isk += item.Amount;

                        var salesTax = salesTaxRoot.Children.Find(t => t.Id == item.SecondaryId);
                        if (salesTax == null)
                        {
                            salesTax = new TransactionsTreeNode(item.SecondaryId, name, vm.Tertiary != AlternateEnum.None);
                            salesTaxRoot.Children.Add(salesTax);
                        }
                        salesTax.Isk += item.Amount;
                    }

                    var brokersfeeTotal = business.GetTransTypePivotFirstParty(subjectId, from, to, TransactionType.BrokersFee);
                    foreach (var traderNode in brokersFeeRoot.Children)
                    {
                        // Fee records are matched by affected party id; a trader with no record
                        // gets Isk 0 and keeps a null Percent.
                        var brokersFee = brokersfeeTotal.Find(t => t.AffectedPartyId == traderNode.Id);
                        if (brokersFee == null)
                        {
                            traderNode.Isk = 0;
                            continue;
                        }
                        var trades = traderNode.Isk;
                        traderNode.Isk = brokersFee.Amount;
                        brokersFeeRoot.Isk += brokersFee.Amount;
                        tradingCosts.Isk += brokersFee.Amount;
                        // Percent is the negated fee over the trader's traded sum, so 30,000
                        // against 1,000,000 gives -0.03; a zero traded sum with a fee record
                        // throws.
                        traderNode.Percent = -(brokersFee.Amount / trades);
                    }

                    var salesTaxTotal = business.GetTransTypePivotFirstParty(subjectId, from, to, TransactionType.SalesTax);
                    foreach (var traderNode in salesTaxRoot.Children)
                    {
                        var salesTax = salesTaxTotal.Find(t => t.AffectedPartyId == traderNode.Id);
                        if (salesTax == null)
                        {
                            traderNode.Isk = 0;
                            continue;
                        }
                        var trades = traderNode.Isk;
                        traderNode.Isk = salesTax.Amount;
                        salesTaxRoot.Isk += salesTax.Amount;
                        tradingCosts.Isk += salesTax.Amount;
                        traderNode.Percent = -(salesTax.Amount / trades);
                    }

                    salesTaxRoot.Percent = salesRow.Isk != 0 ? -(salesTaxRoot.Isk / salesRow.Isk) : null;
                    brokersFeeRoot.Percent = salesRow.Isk != 0 ? -(brokersFeeRoot.Isk / salesRow.Isk) : null;

                    if (vm.Tertiary == AlternateEnum.ItemType)
                    {
                        pivots = business.GetMarketTransPivotLocationTraderItemType(corporate, trading, subjectId, from, to);
                        foreach (var item in pivots)
                        {
                            // The parent is the trader row under the location; both levels are
                            // branches here, because Secondary is Trader and Tertiary is ItemType.
                            var parent = treeRoots[item.Id].Children.Find(p => p.Id == item.SecondaryId);
                            // A missing name is fetched by type id and written back onto the pivot
                            // item; TertiaryId must be non-null, or Value throws.
                            if (item.Name == null)
                            {
                                var it = await business.GetItemType((int)item.TertiaryId.Value).ConfigureAwait(false);
                                item.Name = it.Name;
                            }
                            var child = new TransactionsTreeNode(item.TertiaryId.Value, item.Name, false);
                            parent.Children.Add(child);
                            child.Isk = item.Amount;
                            child.Quantity = item.Quantity;
                            child.Trans = item.Transactions;
                        }
                    }
                }
            }

            // Trading costs hold only the fee and tax sums added above; with no sales, its share
            // is null.
            tradingCosts.Percent = salesRow.Isk != 0 ? -(tradingCosts.Isk / salesRow.Isk) : null;
            // Location rows are attached only now, once they and their shares are complete.
            salesRow.Children.AddRange(treeRoots.Values);
            // Fees and taxes are added, not subtracted, so the net total depends on the sign that
            // the fee records carry.
            totalRow.Isk = salesRow.Isk + salesTaxRoot.Isk + brokersFeeRoot.Isk;

            var roots = new List<TransactionsTreeNode>() { totalRow };

            // A new list on each build means the setter's reference check always raises the change
            // notification.
            vm.RootNodes = roots;
            vm.EmptyListMessage = "no report data found";
        }
    }

    /// <summary>
    /// A report row; the same type serves the header, location, trader, fee and item-type levels,
    /// which differ only by where the row sits in the tree.
    /// </summary>
    public sealed class TransactionsTreeNode
    {
        public string Name;
        public long Id;
        public System.Drawing.Color SecurityColor;
        public float? SecurityGroup;
        public int SystemId;

        public decimal Isk;
        public long Quantity;
        private List<TransactionsTreeNode> _children;
        public bool HasChildren;
        public bool HasIcon;
        public string IconFile;
        public System.Drawing.Image Icon;
        public int? iconIndex;

        public int Trans;
        /// <summary>
        /// Share of the relevant sales figure; null where none was computed.
        /// </summary>
        public decimal? Percent;

        /// <summary>
        /// Setting Children also sets HasChildren from whether the list is non-null; leaf nodes
        /// keep a null list, so adding to one throws.
        /// </summary>
        public List<TransactionsTreeNode> Children
        {
            get => _children;
            set
            {
                _children = value;
                HasChildren = _children != null;
            }
        }

        public TransactionsTreeNode(long id, string name, int systemId = 0, bool branch = false)
        {
            HasIcon = false;
            SystemId = systemId;
            SecurityGroup = Cache.SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
            SecurityColor = Cache.SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
            Id = id;
            Name = name;

            if (branch)
            {
                Children = new();
                HasChildren = true;
            }
        }

        /// <summary>
        /// Leaves SystemId at 0, SecurityGroup null and SecurityColor at its default, because no
        /// system is looked up.
        /// </summary>
        public TransactionsTreeNode(long id, string name, bool branch = false)
        {
            HasIcon = false;
            Id = id;
            Name = name;

            if (branch)
            {
                Children = new();
                HasChildren = true;
            }
        }
    }
}
