/*
 * Builds a trader pivot report as a tree of TraderTreeNode rows for the view model's current trade
 * side, subject and timeline. BuildReport works out a UTC window and lays out fixed summary rows.
 * It then adds one child per trader under each section from the market transaction pivot, and
 * fills or overwrites those children from separate business queries. The sections share state:
 * later ones look up children made by earlier ones by trader id, so their order matters.
 * CharacterSelected clears the published tree so a report built for one character is not left in
 * view.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Accounting;

/// <summary>
/// Holds one view model for the life of the presenter; the view binds to it while BuildReport
/// mutates it.
/// </summary>
internal class TraderPivotPresenter : PresenterBase
{
	public TraderPivotViewModel ReportViewModel { get; } = new TraderPivotViewModel();

	public TraderPivotPresenter(WorkspaceSelectorBase workspace)
		: base(workspace)
	{
	}

	/// <summary>
	/// Drops the current tree when the character changes; the options are left untouched and
	/// nothing is rebuilt here.
	/// </summary>
	internal override Task CharacterSelected(CharacterItem characterItem)
	{
		ReportViewModel.RootNodes = null;
		return Task.CompletedTask;
	}

	/// <summary>
	/// Rebuilds the whole tree on each call from newly created nodes, so nothing from a previous
	/// run is reused. The empty-list message serves as progress text and is switched to the no-data
	/// text only after every section has run.
	/// </summary>
	internal async Task BuildReport()
	{
		// Task.Delay(1) does not complete synchronously, so with ConfigureAwait(false) everything
		// after this line runs on a thread-pool thread instead of the caller's context.
		await Task.Delay(1).ConfigureAwait(continueOnCapturedContext: false);
		TraderPivotViewModel vm = ReportViewModel;
		BusinessLogic business = AppState.Get.Business;
		vm.EmptyListMessage = "building report...";
		// Clearing RootNodes first leaves the view with only the building message while the report
		// is computed.
		vm.RootNodes = null;
		bool buy = vm.TradeOption == TradeEnum.Buy;
		bool corporate = vm.Subject == SubjectEnum.Corporation;
		// The corporation or character id chosen here is passed to every query below.
		int subjectId = (corporate ? CurrentCorporationId : CurrentCharacterId);
		// One UtcNow snapshot keeps every boundary consistent; to stays at now for the rolling
		// windows and moves only in the calendar-month cases.
		DateTime utcNow = DateTime.UtcNow;
		DateTime from = utcNow;
		DateTime to = utcNow;
		string title = "Total";
		// A Timeline value not listed below leaves from and to both at now, giving an empty
		// window, and the title stays Total.
		switch (vm.Timeline)
		{
			case TimelineEnum.Past24Hours:
				from = utcNow.AddDays(-1.0);
				title = "Market results past 24 hours";
				break;
			case TimelineEnum.Past7Days:
				from = utcNow.AddDays(-7.0);
				title = "Market results past 7 days";
				break;
			case TimelineEnum.Past30Days:
				from = utcNow.AddDays(-30.0);
				title = "Market results past 30 days";
				break;
			case TimelineEnum.Past90Days:
				from = utcNow.AddDays(-90.0);
				title = "Market results past 90 days";
				break;
			case TimelineEnum.CurrentMonth:
				// From is midnight UTC on the first of the current month, so the window runs month
				// to date.
				from = new DateTime(utcNow.Year, utcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				title = "Market results current month to date";
				break;
			case TimelineEnum.PreviousMonth:
				// In a current month M, to is midnight on the first of M and from steps back whole
				// months: PreviousMonth spans M-1 to M, TwoMonthsAgo M-2 to M-1 and ThreeMonthsAgo
				// M-3 to M-2. AddMonths rolls over the year, so from January the previous month is
				// December of the year before.
				to = new DateTime(utcNow.Year, utcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				from = to.AddMonths(-1);
				title = "Market results previous month";
				break;
			case TimelineEnum.TwoMonthsAgo:
				to = new DateTime(utcNow.Year, utcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				to = to.AddMonths(-1);
				from = to.AddMonths(-1);
				title = "Market results two months ago";
				break;
			case TimelineEnum.ThreeMonthsAgo:
				to = new DateTime(utcNow.Year, utcNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				to = to.AddMonths(-2);
				from = to.AddMonths(-1);
				title = "Market results three months ago";
				break;
		}
		// Fixed skeleton: Total holds Sales Revenue, Trading Costs (Sales Tax, Brokers Fees) and
		// Trading Statistics with seven per-trader sections. These row ids are not trader ids, and
		// several rows share the same value.
		TraderTreeNode totalRow = new TraderTreeNode(0L, title, branch: true);
		TraderTreeNode salesRow = new TraderTreeNode(1L, "Sales Revenue", branch: true);
		totalRow.Children.Add(salesRow);
		TraderTreeNode tradingCosts = new TraderTreeNode(2L, "Trading Costs", branch: true);
		totalRow.Children.Add(tradingCosts);
		TraderTreeNode salesTaxRoot = new TraderTreeNode(3L, "Sales Tax", branch: true);
		tradingCosts.Children.Add(salesTaxRoot);
		TraderTreeNode brokersFeeRoot = new TraderTreeNode(3L, "Brokers Fees", branch: true);
		tradingCosts.Children.Add(brokersFeeRoot);
		TraderTreeNode secondaryNode = new TraderTreeNode(2L, "Trading Statistics", branch: true);
		totalRow.Children.Add(secondaryNode);
		TraderTreeNode expiredOrdersRow = new TraderTreeNode(3L, "Broker Fees lost to Expired Orders", branch: true);
		secondaryNode.Children.Add(expiredOrdersRow);
		TraderTreeNode cancelledOrdersRow = new TraderTreeNode(3L, "Broker Fees lost to Cancelled Orders", branch: true);
		secondaryNode.Children.Add(cancelledOrdersRow);
		TraderTreeNode createdOrdersRow = new TraderTreeNode(3L, "Orders Created in period", branch: true);
		secondaryNode.Children.Add(createdOrdersRow);
		TraderTreeNode sellBuyOrdersRow = new TraderTreeNode(3L, "Sales to Buy Orders in period", branch: true);
		secondaryNode.Children.Add(sellBuyOrdersRow);
		TraderTreeNode npcSalesRow = new TraderTreeNode(3L, "Sales to Npc Buy Orders", branch: true);
		secondaryNode.Children.Add(npcSalesRow);
		TraderTreeNode feeRateRow = new TraderTreeNode(3L, "Brokers Fee ratio of Orders Created", branch: true);
		secondaryNode.Children.Add(feeRateRow);
		TraderTreeNode investmentsRow = new TraderTreeNode(3L, "Sell Orders Completed in period", branch: true);
		secondaryNode.Children.Add(investmentsRow);
		// Trader rows for Sales Revenue, keyed by trader id; Dictionary.Add throws if the pivot
		// lists the same id twice.
		var treeRoots = new Dictionary<long, TraderTreeNode>();

		// build main node rows
		// ----------------------------------------------------------------------------------------
		List<MarketTransPivotModel> traders = business.GetMarketTransPivotTrader(corporate, buy, subjectId, from, to);
		// Each pass adds the trader's sales row and sums it into Sales Revenue. It then ensures
		// that one child for this trader exists under every cost and statistics section, so later
		// sections can find it by id.
		foreach (MarketTransPivotModel traderPivot in traders)
		{
			// Names are resolved one trader at a time, and each await finishes before the next
			// lookup starts.
			string name = await business.GetNameAsync((int)traderPivot.Id).ConfigureAwait(continueOnCapturedContext: false);
			// Trader rows become expandable branches only when a tertiary breakdown is selected.
			TraderTreeNode item = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
			treeRoots.Add(item.Id, item);
			item.Isk = traderPivot.Amount;
			item.Quantity = traderPivot.Quantity;
			item.Trans = traderPivot.Transactions;
			salesRow.Isk += traderPivot.Amount;
			salesRow.Quantity += traderPivot.Quantity;
			salesRow.Trans += traderPivot.Transactions;

			// broker fees
			TraderTreeNode traderItem = brokersFeeRoot.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				brokersFeeRoot.Children.Add(traderItem);
			}
			// Seeds the fee child with the trader's sales amount; the broker fee pass below
			// replaces it with the fee or with zero.
			traderItem.Isk += traderPivot.Amount;

			// sales taxes
			traderItem = salesTaxRoot.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				salesTaxRoot.Children.Add(traderItem);
			}
			// Same seeding for sales tax; the tax pass reads this sales amount back as the base of
			// the trader's tax percent before overwriting it.
			traderItem.Isk += traderPivot.Amount;

			// created orders fees - don't count
			traderItem = createdOrdersRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				createdOrdersRow.Children.Add(traderItem);
			}

			// expired orders fees - don't count
			traderItem = expiredOrdersRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				expiredOrdersRow.Children.Add(traderItem);
			}

			// cancelled orders fees - don't count
			traderItem = cancelledOrdersRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				cancelledOrdersRow.Children.Add(traderItem);
			}

			// sell buy orders fees - don't count
			traderItem = sellBuyOrdersRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				sellBuyOrdersRow.Children.Add(traderItem);
			}

			// sell npc orders fees - don't count
			traderItem = npcSalesRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				// NPC sales children start as leaves and gain a child list later only if
				// per-transaction rows are found.
				traderItem = new TraderTreeNode(traderPivot.Id, name, branch: false);
				npcSalesRow.Children.Add(traderItem);
			}

			// rate of fee per created orders - don't count
			traderItem = feeRateRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				feeRateRow.Children.Add(traderItem);
			}

			// sell orders completed - don't count
			traderItem = investmentsRow.Children.Find((TraderTreeNode t) => t.Id == traderPivot.Id);
			if (traderItem == null)
			{
				traderItem = new TraderTreeNode(traderPivot.Id, name, vm.Tertiary != AlternateEnum.None);
				investmentsRow.Children.Add(traderItem);
			}
		}
		foreach (TraderTreeNode traderNode in treeRoots.Values)
		{
			// Each trader's share of total sales, e.g. 250 ISK of 1000 ISK gives 0.25.
			traderNode.Percent = traderNode.Isk / salesRow.Isk;
		}

		// build alternate details rows - broker fees
		// ----------------------------------------------------------------------------------------
		List<TraderBrokerFeeModel> traderBrokerFees = business.GetTransTypePivotFirstParty(subjectId, from, to, TransactionType.BrokerFee);
		// Replaces each seeded fee child with that trader's broker fee row. A trader with no fee
		// row is reset to 0, so the seeded sales amount never shows as a fee. Matched fees also
		// add into Brokers Fees and Trading Costs.
		foreach (TraderTreeNode child in brokersFeeRoot.Children)
		{
			TraderBrokerFeeModel traderFee = traderBrokerFees.Find((TraderBrokerFeeModel t) => t.AffectedPartyId == child.Id);
			if (traderFee == null)
			{
				child.Isk = 0m;
				continue;
			}
			_ = child.Isk;
			child.Isk = traderFee.Amount;
			child.Trans = traderFee.Trans;
			brokersFeeRoot.Isk += traderFee.Amount;
			tradingCosts.Isk += traderFee.Amount;
		}
		foreach (TraderTreeNode feeNode in brokersFeeRoot.Children)
		{
			if (salesRow.Isk != 0m)
			{
				// Math.Abs keeps the fee share positive whatever sign the fee amount carries, e.g.
				// a fee of -30 against 1000 ISK of sales gives 0.03.
				feeNode.Percent = Math.Abs(feeNode.Isk) / salesRow.Isk;
			}
		}

		// build alternate details rows - sales tax
		// ----------------------------------------------------------------------------------------
		List<TraderBrokerFeeModel> traderSalesTaxes = business.GetTransTypePivotFirstParty(subjectId, from, to, TransactionType.TransactionTax);
		// Same replacement for sales tax; a trader without a tax row is reset to 0 and adds
		// nothing to the totals.
		foreach (TraderTreeNode taxChild in salesTaxRoot.Children)
		{
			TraderBrokerFeeModel taxFee = traderSalesTaxes.Find((TraderBrokerFeeModel t) => t.AffectedPartyId == taxChild.Id);
			if (taxFee == null)
			{
				taxChild.Isk = 0m;
				continue;
			}
			// OriginalIsk still holds the seeded sales amount, so the percent is the tax over that
			// trader's own sales, negated: a tax of -20 on 1000 ISK gives 0.02.
			decimal originalIsk = taxChild.Isk;
			taxChild.Isk = taxFee.Amount;
			taxChild.Trans = taxFee.Trans;
			salesTaxRoot.Isk += taxFee.Amount;
			tradingCosts.Isk += taxFee.Amount;
			taxChild.Percent = -(taxFee.Amount / originalIsk);
		}
		// Section shares are negated ratios of the section total to sales, e.g. sales of 1000 and
		// broker fees of -30 give Brokers Fees 0.03; with zero sales they are skipped and stay
		// null.
		salesRow.Percent = 1m;
		if (salesRow.Isk != 0m)
		{
			salesTaxRoot.Percent = -(salesTaxRoot.Isk / salesRow.Isk);
			brokersFeeRoot.Percent = -(brokersFeeRoot.Isk / salesRow.Isk);
			tradingCosts.Percent = -(tradingCosts.Isk / salesRow.Isk);
		}
		// Trader rows are attached to Sales Revenue only after their percents are set.
		salesRow.Children.AddRange(treeRoots.Values);
		// The total is sales plus both cost sections, whose sum is also what Trading Costs holds.
		totalRow.Isk = salesRow.Isk + salesTaxRoot.Isk + brokersFeeRoot.Isk;

		// add rows to model
		// ----------------------------------------------------------------------------------------
		vm.RootNodes = new List<TraderTreeNode> { totalRow };

		// build alternate details rows - created orders
		// ----------------------------------------------------------------------------------------
		List<MarketTransPivotModel> tradersInner = business.GetOrdersCreatedPivotTrader(corporate, buy, subjectId, from, to);
		// The tree is already published here, and the sections below fill nodes that RootNodes
		// already references without a new assignment or notification. Created-order values are
		// added only for traders that already have a child, so traders missing from the sales
		// pivot are ignored.
		foreach (MarketTransPivotModel createdTrader in tradersInner)
		{
			TraderTreeNode createdNode = createdOrdersRow.Children.Find((TraderTreeNode t) => t.Id == createdTrader.Id);
			if (createdNode != null)
			{
				createdNode.Isk += createdTrader.Amount;
				createdNode.Quantity += createdTrader.Quantity;
				createdNode.Trans += createdTrader.Transactions;
				createdOrdersRow.Isk += createdTrader.Amount;
				createdOrdersRow.Quantity += createdTrader.Quantity;
				createdOrdersRow.Trans += createdTrader.Transactions;
			}
		}
		foreach (TraderTreeNode createdChild in createdOrdersRow.Children)
		{
			if (createdOrdersRow.Trans != 0)
			{
				// Share of created-order transactions, e.g. 5 of 20 gives 0.25.
				createdChild.Percent = (decimal)createdChild.Trans / (decimal)createdOrdersRow.Trans;
			}
		}

		// build alternate details rows - expired orders
		// ----------------------------------------------------------------------------------------
		tradersInner = business.GetOrdersExpiredPivotTrader(corporate, buy, subjectId, from, to);
		foreach (TraderTreeNode expiredChild in expiredOrdersRow.Children)
		{
			MarketTransPivotModel expiredTrader = tradersInner.Find((MarketTransPivotModel t) => t.Id == expiredChild.Id);
			if (expiredTrader != null)
			{
				// Expired order values are scaled by -0.015, e.g. 1,000,000 ISK becomes -15,000.
				// Traders without an expired entry keep zero values, and their percent becomes 0
				// whenever the row has transactions.
				expiredChild.Isk = expiredTrader.Amount * -0.015m;
				expiredChild.Quantity = expiredTrader.Quantity;
				expiredChild.Trans = expiredTrader.Transactions;
				expiredOrdersRow.Isk += expiredChild.Isk;
				expiredOrdersRow.Quantity += expiredTrader.Quantity;
				expiredOrdersRow.Trans += expiredTrader.Transactions;
			}
		}
		foreach (TraderTreeNode expiredNode in expiredOrdersRow.Children)
		{
			if (expiredOrdersRow.Trans != 0)
			{
				expiredNode.Percent = (decimal)expiredNode.Trans / (decimal)expiredOrdersRow.Trans;
			}
		}

		// build alternate details rows - cancelled orders
		// ----------------------------------------------------------------------------------------
		tradersInner = business.GetOrdersCancelledPivotTrader(corporate, buy, subjectId, from, to);
		foreach (TraderTreeNode cancelledChild in cancelledOrdersRow.Children)
		{
			MarketTransPivotModel cancelledTrader = tradersInner.Find((MarketTransPivotModel t) => t.Id == cancelledChild.Id);
			if (cancelledTrader != null)
			{
				// Cancelled orders use the same -0.015 scaling and transaction share as expired
				// orders.
				cancelledChild.Isk = cancelledTrader.Amount * -0.015m;
				cancelledChild.Quantity = cancelledTrader.Quantity;
				cancelledChild.Trans = cancelledTrader.Transactions;
				cancelledOrdersRow.Isk += cancelledChild.Isk;
				cancelledOrdersRow.Quantity += cancelledTrader.Quantity;
				cancelledOrdersRow.Trans += cancelledTrader.Transactions;
			}
		}
		foreach (TraderTreeNode cancelledNode in cancelledOrdersRow.Children)
		{
			if (cancelledOrdersRow.Trans != 0)
			{
				cancelledNode.Percent = (decimal)cancelledNode.Trans / (decimal)cancelledOrdersRow.Trans;
			}
		}

		// build alternate details rows - sell to npc
		// ----------------------------------------------------------------------------------------
		tradersInner = business.GetSellToNpcPivotTrader(corporate, buy, subjectId, from, to);
		foreach (TraderTreeNode npcChild in npcSalesRow.Children)
		{
			// For each matched trader, GetSellToNpcTransactions runs once, adding one leaf per
			// returned row, each with id 0 and named from that row. The trader becomes a branch
			// only when that list is not empty.
			MarketTransPivotModel trader = tradersInner.Find((MarketTransPivotModel t) => t.Id == npcChild.Id);
			if (trader != null)
			{
				npcChild.Isk = trader.Amount;
				npcChild.Quantity = trader.Quantity;
				npcChild.Trans = trader.Transactions;
				npcSalesRow.Isk += npcChild.Isk;
				npcSalesRow.Quantity += trader.Quantity;
				npcSalesRow.Trans += trader.Transactions;

				List<MarketTransPivotModel> moreTraders = business.GetSellToNpcTransactions(corporate, buy, (int)trader.Id, from, to);
				if (moreTraders.Count > 0)
				{
					npcChild.Children = new List<TraderTreeNode>();
					npcChild.HasChildren = true;
					foreach (MarketTransPivotModel npcTrans in moreTraders)
					{
						TraderTreeNode transNode = new TraderTreeNode(0L, npcTrans.Name, branch: false)
						{
							Isk = npcTrans.Amount,
							Quantity = npcTrans.Quantity,
							Trans = npcTrans.Transactions
						};
						npcChild.Children.Add(transNode);
					}
				}
			}
		}
		foreach (TraderTreeNode npcNode in npcSalesRow.Children)
		{
			if (npcSalesRow.Trans != 0)
			{
				npcNode.Percent = (decimal)npcNode.Trans / (decimal)npcSalesRow.Trans;
			}
		}

		// build alternate details rows - sell to buy
		// ----------------------------------------------------------------------------------------
		tradersInner = business.GetSellToBuyPivotTrader(corporate, buy, subjectId, from, to);
		foreach (TraderTreeNode sellBuyChild in sellBuyOrdersRow.Children)
		{
			MarketTransPivotModel sellBuyTrader = tradersInner.Find((MarketTransPivotModel t) => t.Id == sellBuyChild.Id);
			// Sales to buy orders are the trader's sell-to-buy totals minus its NPC sales found
			// above, e.g. 500 ISK less 200 ISK to NPCs gives 300. This relies on the NPC section
			// having run first and on every trader having an NPC child, which the first loop
			// creates.
			TraderTreeNode npcTrader = npcSalesRow.Children.Find((TraderTreeNode t) => t.Id == sellBuyChild.Id);
			if (sellBuyTrader != null)
			{
				sellBuyChild.Isk = sellBuyTrader.Amount - npcTrader.Isk;
				sellBuyChild.Quantity = sellBuyTrader.Quantity - npcTrader.Quantity;
				sellBuyChild.Trans = sellBuyTrader.Transactions - npcTrader.Trans;
				sellBuyOrdersRow.Isk += sellBuyChild.Isk;
				sellBuyOrdersRow.Quantity += sellBuyChild.Quantity;
				sellBuyOrdersRow.Trans += sellBuyChild.Trans;
			}
		}
		foreach (TraderTreeNode sellBuyNode in sellBuyOrdersRow.Children)
		{
			if (sellBuyOrdersRow.Trans != 0)
			{
				sellBuyNode.Percent = (decimal)sellBuyNode.Trans / (decimal)sellBuyOrdersRow.Trans;
			}
		}

		// build alternate details rows - rate of fee per created orders
		// ----------------------------------------------------------------------------------------
		foreach (TraderTreeNode feeRateChild in feeRateRow.Children)
		{
			// Copies the trader's broker fee child and sets Percent to the absolute fee over the
			// trader's created-order value, e.g. -30 over 1000 gives 0.03. Both the broker fee and
			// created-order sections must already be filled. A trader with no created-order value
			// keeps zero values and a null percent.
			TraderTreeNode brokerFee = brokersFeeRoot.Children.Find((TraderTreeNode t) => t.Id == feeRateChild.Id);
			TraderTreeNode createdOrders = createdOrdersRow.Children.Find((TraderTreeNode t) => t.Id == feeRateChild.Id);
			if (brokerFee != null && createdOrders != null && !(createdOrders.Isk == 0m))
			{
				feeRateChild.Isk = brokerFee.Isk;
				feeRateChild.Quantity = brokerFee.Quantity;
				feeRateChild.Trans = brokerFee.Trans;
				feeRateChild.Percent = Math.Abs(brokerFee.Isk) / createdOrders.Isk;
				feeRateRow.Isk += feeRateChild.Isk;
				feeRateRow.Quantity += feeRateChild.Quantity;
				feeRateRow.Trans += feeRateChild.Trans;
			}
		}

		// build alternate details rows - sell orders completed
		// ----------------------------------------------------------------------------------------
		tradersInner = business.GetOrdersCompletedPivotTrader(corporate, buy, subjectId, from, to);
		foreach (TraderTreeNode investment in investmentsRow.Children)
		{
			// Completed sell orders per trader, followed by each child's share of the row's
			// transactions.
			MarketTransPivotModel completedTrader = tradersInner.Find((MarketTransPivotModel t) => t.Id == investment.Id);
			if (completedTrader != null)
			{
				investment.Isk = completedTrader.Amount;
				investment.Quantity = completedTrader.Quantity;
				investment.Trans = completedTrader.Transactions;
				investmentsRow.Isk += investment.Isk;
				investmentsRow.Quantity += completedTrader.Quantity;
				investmentsRow.Trans += completedTrader.Transactions;
			}
		}
		foreach (TraderTreeNode completedNode in investmentsRow.Children)
		{
			if (investmentsRow.Trans != 0)
			{
				completedNode.Percent = (decimal)completedNode.Trans / (decimal)investmentsRow.Trans;
			}
		}

		// rate of fee per created orders calculate total
		if (createdOrdersRow.Isk != 0m)
		{
			// The overall rate divides the whole Brokers Fees total by the whole created-order
			// value, so it also counts fees of traders whose own rate was skipped.
			feeRateRow.Percent = Math.Abs(brokersFeeRoot.Isk) / createdOrdersRow.Isk;
		}

		// With no traders, the tree still holds the skeleton rows, all at zero.
		vm.EmptyListMessage = "no report data found";
	}
}
