/*
 * Builds a tree of journal income and expenses for the current character or its corporation over a
 * chosen time window, and publishes it to the view model as a single total root node. BuildReport
 * reads Subject, Timeline and Primary from ReportViewModel and turns Timeline into a UTC start/end
 * range. It then asks the business layer for per-transaction-type pivots and fills JournalTreeNode
 * objects from them. A corporation report grouped by Division gives Total → Division 1–7 →
 * Revenue/Expenses → transaction type → party, with transaction counts; every other choice gives
 * Total → Revenue/Expenses → transaction type → party.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Accounting;

/// <summary>
/// The view binds to the one ReportViewModel instance, which lives as long as the presenter; each
/// run of BuildReport replaces its RootNodes.
/// </summary>
class JournalPivotPresenter(WorkspaceSelectorBase workspace) : PresenterBase(workspace)
{
	public JournalPivotViewModel ReportViewModel { get; } = new();

	/// <summary>
	/// Clearing RootNodes leaves the tree empty until BuildReport runs again; EmptyListMessage
	/// keeps its current text.
	/// </summary>
	internal override Task CharacterSelected(CharacterItem characterItem)
	{
		ReportViewModel.RootNodes = null;
		return Task.CompletedTask;
	}

	internal async Task BuildReport()
	{
		// Because of ConfigureAwait(false), everything after this await, including the view model
		// setters that raise change notifications, runs on a thread-pool thread.
		await Task.Delay(1).ConfigureAwait(false); // allow starting UI thread time to render
		var reportVm = ReportViewModel;
		var business = AppState.Get.Business;

		// This text shows while RootNodes is null, and is replaced at the end once the new tree is
		// assigned.
		reportVm.EmptyListMessage = "building report...";
		reportVm.RootNodes = null;
		// Every business query below uses this one id, so Subject decides whose journal is
		// reported.
		int subjectId = reportVm.Subject == SubjectEnum.Personal
			? CurrentCharacterId
			: CurrentCorporationId;

		// Both ends start at now, so a Timeline value with no case below gives an empty range
		// labelled "Total".
		var reportEnd = DateTime.UtcNow;
		var reportStart = reportEnd;
		var reportTotal = "Total";

		// while some users might expect dates/times to be in their local timezone, CCP seems to base them
		// exclusively on EVE time (UTC). making the range safe for the database query is paramount but not
		// bothered about stale data being included, for timezones that trail EVE time.
		switch (reportVm.Timeline)
		{
			case TimelineEnum.Past24Hours:
				reportStart = reportEnd.AddDays(-1);
				reportTotal = "Net results past 24 hours";
				break;
			case TimelineEnum.Past7Days:
				reportStart = reportEnd.AddDays(-7);
				reportTotal = "Net results past 7 days";
				break;
			case TimelineEnum.Past30Days:
				reportStart = reportEnd.AddDays(-30);
				reportTotal = "Net results past 30 days";
				break;
			case TimelineEnum.Past90Days:
				reportStart = reportEnd.AddDays(-90);
				reportTotal = "Net results past 90 days";
				break;
			case TimelineEnum.Past120Days:
				reportStart = reportEnd.AddDays(-120);
				reportTotal = "Net results past 120 days";
				break;
			case TimelineEnum.Past150Days:
				reportStart = reportEnd.AddDays(-150);
				reportTotal = "Net results past 150 days";
				break;
			case TimelineEnum.Past180Days:
				reportStart = reportEnd.AddDays(-180);
				reportTotal = "Net results past 180 days";
				break;
			case TimelineEnum.AllTime:
				// All time is approximated as the last ten years.
				reportStart = reportEnd.AddYears(-10);
				reportTotal = "Net results - All time";
				break;
			case TimelineEnum.CurrentMonth:
				// The start is midnight UTC on the 1st of the current month, so the range runs
				// from there to now.
				reportStart = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportTotal = "Net results current month to date";
				break;
			case TimelineEnum.PreviousMonth:
				// The end snaps to the 1st of the current month and the start is one month
				// earlier, which covers the whole previous calendar month.
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Net results previous month";
				break;
			case TimelineEnum.TwoMonthsAgo:
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				// Each "N months ago" case steps the snapped end back N-1 months and starts one
				// month before it; for example, ThreeMonthsAgo run in month 6 covers the 1st of
				// month 3 up to the 1st of month 4.
				reportEnd = reportEnd.AddMonths(-1);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Market results two months ago";
				break;
			case TimelineEnum.ThreeMonthsAgo:
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportEnd = reportEnd.AddMonths(-2);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Market results three months ago";
				break;
			case TimelineEnum.FourMonthsAgo:
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportEnd = reportEnd.AddMonths(-3);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Market results four months ago";
				break;
			case TimelineEnum.FiveMonthsAgo:
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportEnd = reportEnd.AddMonths(-4);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Market results five months ago";
				break;
			case TimelineEnum.SixMonthsAgo:
				reportEnd = new DateTime(reportEnd.Year, reportEnd.Month, 1, 0, 0, 0, DateTimeKind.Utc);
				reportEnd = reportEnd.AddMonths(-5);
				reportStart = reportEnd.AddMonths(-1);
				reportTotal = "Market results six months ago";
				break;
		}

		// The root's Amount is the signed sum of all pivot Abount values, unlike every other node,
		// which holds an absolute amount.
		var totalRow = new JournalTreeNode(reportTotal, true);
		// segregated over division roots if primary filter is it

		if (reportVm.Subject == SubjectEnum.Corporation && reportVm.Primary == PrimaryEnum.Division)
		{
			// Slot d-1 holds Division d; these maps gather one type node per transaction type for
			// each division and side, and the nodes are attached only after all pivots are
			// processed.
			Dictionary<TransactionType, JournalTreeNode>[] revenueRoots = new Dictionary<TransactionType, JournalTreeNode>[7];
			Dictionary<TransactionType, JournalTreeNode>[] expenseRoots = new Dictionary<TransactionType, JournalTreeNode>[7];

			for (int d = 1; d <= 7; d++)
			{
				// Trans starts at 0 because it is a nullable long, and adding to null would keep
				// it null.
				var division = new JournalTreeNode($"Division {d}", true) { Trans = 0 };
				division.Children.Add(new JournalTreeNode("Revenue", true) { Trans = 0 });
				division.Children.Add(new JournalTreeNode("Expenses", true) { Trans = 0, Expense = true });
				totalRow.Children.Add(division);
				revenueRoots[d - 1] = [];
				expenseRoots[d - 1] = [];
			}

			var roots = business.GetTopJournalPivots(
				subjectId,
				reportStart,
				reportEnd);

			foreach (var pivot in roots)
			{
				JournalTreeNode divisionNode;
				JournalTreeNode node = null;
				JournalTreeNode parent;

				// The sign of the pivot total picks the side: negative goes under Expenses, zero
				// or positive under Revenue.
				bool isExpense = pivot.Abount < 0;
				// Division values 1 to 7 map to indices 0 to 6 of totalRow.Children and of the
				// root arrays.
				int sub = pivot.Division!.Value - 1;

				divisionNode = totalRow.Children[sub];

				Dictionary<TransactionType, JournalTreeNode> transTypeRoot = isExpense
					? expenseRoots[sub]
					: revenueRoots[sub];

				// Children[0] is Revenue and Children[1] is Expenses, in the order they were added
				// above.
				parent = isExpense
					? divisionNode.Children[1]
					: divisionNode.Children[0];

				if (!transTypeRoot.TryGetValue(pivot.TransType, out node))
				{
					node = new JournalTreeNode(pivot.TransType, false);
					transTypeRoot.Add(pivot.TransType, node);
				}

				// Assigning Children already sets HasChildren through its setter; the party list
				// is rebuilt from this pivot's own transactions.
				node.Children = [];
				node.HasChildren = true;

				var transactions = business.GetJournalTransactions(subjectId,
					reportStart, reportEnd, pivot.TransType, pivot.Division.Value);

				Dictionary<int, JournalTreeNode> partyNodes = [];

				foreach (var transaction in transactions)
				{
					// Only transactions whose sign matches the pivot's side are counted, so one
					// query can feed both sides without double counting.
					if ((transaction.Amount < 0) == isExpense)
					{
						int? partyId;
						string partyName;

						// Expenses credit the second party, except market_escrow, which uses the
						// first; revenue uses the second party for the listed fee, tax and
						// industry types and the first party otherwise.
						if (isExpense)
						{
							if (node.TransType == TransactionType.market_escrow)
							{
								partyId = transaction.FirstPartyId;
								partyName = transaction.FirstPartyName;
							}
							else
							{
								partyId = transaction.SecondPartyId;
								partyName = transaction.SecondPartyName;
							}
						}
						else
						{
							switch (node.TransType)
							{
								case TransactionType.brokers_fee:
								case TransactionType.transaction_tax:
								case TransactionType.manufacturing:
								case TransactionType.market_provider_tax:
								case TransactionType.reprocessing_tax:
								case TransactionType.industry_job_tax:
								case TransactionType.reaction:
									partyId = transaction.SecondPartyId;
									partyName = transaction.SecondPartyName;
									break;
								case TransactionType.market_transaction:
									partyId = transaction.FirstPartyId;
									partyName = transaction.FirstPartyName;
									break;
								default:
									partyId = transaction.FirstPartyId;
									partyName = transaction.FirstPartyName;
									break;
							}
						}

						// A name lookup happens only when the id is known but the stored name is
						// missing.
						if (partyName == null && partyId != null)
						{
							partyName = await business.GetNameAsync(partyId.Value).ConfigureAwait(false);
						}

						// For market sales, the label becomes "Corporation (Character)", found by
						// looking up the character and then its corporation.
						if (!isExpense && node.TransType == TransactionType.market_transaction)
						{
							var character = await AppState.Get.EsiClient.Character
								.GetCharacter(partyId!.Value).ConfigureAwait(false);

							var partyCorporation = await business
								.GetCorporation(character.Data.CorporationId).ConfigureAwait(false);

							partyName = $"{partyCorporation.Name} ({character.Data.Name})";
						}

						// Keying by party id merges all transactions with the same party into one
						// child of this type node.
						if (!partyNodes.TryGetValue(partyId!.Value, out JournalTreeNode party))
						{
							party = new JournalTreeNode(partyName, false);
							partyNodes.Add(partyId!.Value, party);
							party.Expense = isExpense;
							node.Children.Add(party);
							// Trans is set to 0 here so that the += steps below add up counts
							// instead of leaving them null.
							party.Trans ??= 0;
							node.Trans ??= 0;
						}

						// Party amounts are stored as absolute values; the Expense flag carries
						// the sign.
						party.Amount += Math.Abs(transaction.Amount);
						// The transaction count rolls up from party to type node, side and
						// division.
						party.Trans += transaction.Trans;
						node.Trans += transaction.Trans;
						parent.Trans += transaction.Trans;
						divisionNode.Trans += transaction.Trans;
					}
				}

				// Type and side nodes take their amounts from the pivot totals, not from the sum
				// of their party children.
				node.Expense = pivot.Abount < 0;
				node.Amount += Math.Abs(pivot.Abount);
				node.Tax += pivot.Tax ?? 0M;
				parent.Amount += Math.Abs(pivot.Abount);
				parent.Tax += pivot.Tax ?? 0M;
				totalRow.Amount += pivot.Abount;
			}

			// The division net is revenue minus expenses, stored as a positive amount with a flag;
			// for example, 100 revenue and 150 expenses give Amount 50 with Expense = true.
			for (int d = 0; d < 7; d++)
			{
				var division = totalRow.Children[d];
				division.Amount = division.Children[0].Amount - division.Children[1].Amount;

				if (division.Amount < 0)
				{
					division.Amount *= -1;
					division.Expense = true;
				}

				// Type nodes join their side only now, so each type appears once under each
				// division and side.
				division.Children[0].Children.AddRange(revenueRoots[d].Values);
				division.Children[1].Children.AddRange(expenseRoots[d].Values);
			}
		}
		else
		{
			// In this layout Trans is never set, so counts stay null and only amounts are shown.
			var revenueNode = new JournalTreeNode("Revenue", true);
			var expenseNode = new JournalTreeNode("Expenses", true) { Expense = true };
			totalRow.Children.Add(revenueNode);
			totalRow.Children.Add(expenseNode);

			var revenueRoots = new Dictionary<TransactionType, JournalTreeNode>();
			var expenseRoots = new Dictionary<TransactionType, JournalTreeNode>();
			var roots = business.GetTopJournalPivots(
				subjectId,
				reportStart,
				reportEnd);

			foreach (var pivot in roots)
			{
				bool isExpense = pivot.Abount < 0;
				Dictionary<TransactionType, JournalTreeNode> transTypeRoot = isExpense
					? expenseRoots
					: revenueRoots;

				JournalTreeNode divisionNode = isExpense
					? expenseNode
					: revenueNode;

				if (!transTypeRoot.TryGetValue(pivot.TransType, out JournalTreeNode node))
				{
					node = new JournalTreeNode(pivot.TransType, false);
					transTypeRoot.Add(pivot.TransType, node);
				}

				node.Children = [];
				node.HasChildren = true;

				List<TraderBrokerFeeModel> partySummaries;
				// Revenue brokers_fee uses the second-party summary; other types use the second
				// party for expenses and the first party for revenue.
				if (!isExpense && node.TransType == TransactionType.brokers_fee)
				{
					partySummaries = business.GetTransTypePivotSecondParty(
						subjectId, reportStart, reportEnd, TransactionType.brokers_fee);
				}
				else
				{
					partySummaries = isExpense
						? business.GetTransTypePivotSecondParty(subjectId,
							reportStart, reportEnd, node.TransType!.Value)
						: business.GetTransTypePivotFirstParty(subjectId,
							reportStart, reportEnd, node.TransType!.Value);
				}

				// The business layer has already grouped these summaries by party, so each one
				// becomes a single child node without merging.
				foreach (var pivotParty in partySummaries)
				{
					if ((pivotParty.Amount < 0) == isExpense)
					{
						string partyName = pivotParty.PartyName;

						// Market sales are labelled by corporation plus the stored party name;
						// bounty_prizes always resolves the name by id; expenses resolve it only
						// when it is missing.
						if (!isExpense && node.TransType == TransactionType.market_transaction)
						{
							var character = await AppState.Get.EsiClient.Character
								.GetCharacter(pivotParty.AffectedPartyId!.Value)
								.ConfigureAwait(false);

							var partyCorporation = await business
								.GetCorporation(character.Data.CorporationId)
								.ConfigureAwait(false);

							partyName = $"{partyCorporation.Name} ({pivotParty.PartyName})";
						}
						else if (node.TransType == TransactionType.bounty_prizes)
						{
							partyName = await business.GetNameAsync(pivotParty.AffectedPartyId!.Value).ConfigureAwait(false);
						}
						else if (isExpense && partyName == null)
						{
							partyName = await business.GetNameAsync(pivotParty.AffectedPartyId!.Value).ConfigureAwait(false);
						}

						JournalTreeNode party = new(partyName, false);
						party.Expense = isExpense;
						party.Amount += Math.Abs(pivotParty.Amount);
						node.Children.Add(party);
					}
				}

				node.Expense = pivot.Abount < 0;
				node.Amount += Math.Abs(pivot.Abount);
				node.Tax += pivot.Tax ?? 0M;
				divisionNode.Amount += Math.Abs(pivot.Abount);
				divisionNode.Tax += pivot.Tax ?? 0M;
				// As in the division layout, type and side amounts are absolute and only the root
				// total keeps its sign.
				totalRow.Amount += pivot.Abount;
			}

			// The collected type nodes are attached after the loop, once per transaction type per
			// side.
			revenueNode.Children.AddRange(revenueRoots.Values);
			expenseNode.Children.AddRange(expenseRoots.Values);
		}

		// The root's Amount stays negative, unlike division nodes, whose amounts are flipped;
		// Expense is only set as a flag here.
		if (totalRow.Amount < 0)
		{
			totalRow.Expense = true;
		}

		// Assigning a new list is what triggers the change notification, because RootNodes
		// compares by reference.
		reportVm.RootNodes = [totalRow];
		reportVm.EmptyListMessage = "no report data found";
	}
}

/// <summary>
/// A mutable row of the report tree; branch nodes have a child list and HasChildren set, while leaf
/// party rows keep Children null.
/// </summary>
public sealed class JournalTreeNode
{
	private List<JournalTreeNode> _children = null;
	public string Name;
	public TransactionType? TransType;
	public decimal Amount = 0;
	public decimal Tax = 0;
	/// <summary>
	/// HasChildren follows whether the list is non-null, not whether it has any items.
	/// </summary>
	public List<JournalTreeNode> Children
	{
		get => _children;
		set
		{
			_children = value;
			HasChildren = _children != null;
		}
	}
	public bool Expense = false;
	public bool HasChildren = false;
	public bool HasIcon = false;
	public string IconFile;
	public System.Drawing.Image Icon;
	/// <summary>
	/// Null unless a builder sets it; only the division layout fills counts.
	/// </summary>
	public long? Trans;
	public int? iconIndex;

	/// <summary>
	/// With branch set, the node starts with an empty child list; without it, Children stays null.
	/// </summary>
	public JournalTreeNode(string name, bool branch = false)
	{
		HasIcon = false;
		Name = name;

		if (branch)
		{
			Children = [];
			HasChildren = true;
		}
	}

	/// <summary>
	/// Named after the enum member, and TransType is kept so builders can branch on the type later.
	/// </summary>
	public JournalTreeNode(TransactionType tt, bool branch = false)
	{
		HasIcon = false;
		TransType = tt;
		Name = tt.ToString();

		if (branch)
		{
			Children = [];
			HasChildren = true;
		}
	}
}
