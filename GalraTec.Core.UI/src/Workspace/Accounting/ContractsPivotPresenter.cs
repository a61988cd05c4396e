/*
 * Builds a contracts pivot report as a tree of nodes for the current character or corporation over
 * a chosen time window. The tree is grouped first by location, client or item type, with optional
 * second and third levels. CharacterSelected only clears the tree. BuildReport derives a date
 * range and heading from the timeline, fetches aggregated rows from the business layer one level
 * at a time, and hangs each level under the nodes of the level above, using an id index of the
 * top-level nodes. Totals collect on a root node, and the tree and a status message are written
 * back to ReportViewModel, which also supplies every report setting.
 */
using GalraTec.Core.UI.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Accounting
{
	internal class ContractsPivotPresenter : PresenterBase
	{
		public ContractsPivotPresenter(WorkspaceSelectorBase workspace) : base(workspace)
		{
		}

		/// <summary>
		/// Drops the previous tree so nothing is shown for the newly selected character until
		/// BuildReport runs again.
		/// </summary>
		internal override Task CharacterSelected(CharacterItem characterItem)
		{
			ReportViewModel.RootNodes = null;
			return Task.CompletedTask;
		}

		internal async Task BuildReport()
		{
			// Yields at once so the caller gets control back before the report is built; with
			// ConfigureAwait(false) the rest need not resume on the caller's context.
			await Task.Delay(1).ConfigureAwait(false);
			var contractsPivotViewModel = ReportViewModel;
			var business = AppState.Get.Business;
			contractsPivotViewModel.EmptyListMessage = "building report...";
			contractsPivotViewModel.RootNodes = null;
			// The report subject decides whether character or corporation data is queried.
			var contextId = contractsPivotViewModel.Subject == SubjectEnum.Character ? CurrentCharacterId : CurrentCorporationId;
			var contextIdVal = contextId;
			// A single UtcNow snapshot keeps both range bounds consistent; a timeline value not
			// listed below leaves fromDate equal to toDate and the heading "Total".
			var timeCurrent = DateTime.UtcNow;
			var toDate = timeCurrent;
			var fromDate = timeCurrent;
			var headString = "Total";
			switch (contractsPivotViewModel.Timeline)
			{
				case TimelineEnum.Past24Hours:
					fromDate = timeCurrent.AddDays(-1.0);
					headString = "Total past day";
					break;
				case TimelineEnum.Past7Days:
					fromDate = timeCurrent.AddDays(-7.0);
					headString = "Total past 7 days";
					break;
				case TimelineEnum.Past30Days:
					fromDate = timeCurrent.AddDays(-30.0);
					headString = "Total past 30 days";
					break;
				case TimelineEnum.Past90Days:
					fromDate = timeCurrent.AddDays(-90.0);
					headString = "Total past 90 days";
					break;
				case TimelineEnum.Past120Days:
					fromDate = timeCurrent.AddDays(-120.0);
					headString = "Total past 120 days";
					break;
				case TimelineEnum.Past150Days:
					fromDate = timeCurrent.AddDays(-150.0);
					headString = "Net results past 150 days";
					break;
				case TimelineEnum.Past180Days:
					fromDate = timeCurrent.AddDays(-180.0);
					headString = "Net results past 180 days";
					break;
				case TimelineEnum.CurrentMonth:
					// Month to date starts at midnight UTC on the 1st, so on the 17th at 10:00 the
					// range covers just over sixteen days.
					fromDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					headString = "Total current month to date";
					break;
				case TimelineEnum.PreviousMonth:
					// The range ends at the start of the current month and begins one month
					// earlier, so a run in March covers February 1 up to March 1.
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					fromDate = toDate.AddMonths(-1);
					headString = "Total previous month";
					break;
				case TimelineEnum.TwoMonthsAgo:
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					// Each "N months ago" case moves the end back N-1 months from the current
					// month's start and spans one month, so TwoMonthsAgo run in March covers
					// January 1 up to February 1.
					toDate = toDate.AddMonths(-1);
					fromDate = toDate.AddMonths(-1);
					headString = "Total two months ago";
					break;
				case TimelineEnum.ThreeMonthsAgo:
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					toDate = toDate.AddMonths(-2);
					fromDate = toDate.AddMonths(-1);
					headString = "Total three months ago";
					break;
				case TimelineEnum.FourMonthsAgo:
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					toDate = toDate.AddMonths(-3);
					fromDate = toDate.AddMonths(-1);
					headString = "Total four months ago";
					break;
				case TimelineEnum.FiveMonthsAgo:
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					toDate = toDate.AddMonths(-4);
					fromDate = toDate.AddMonths(-1);
					headString = "Total five months ago";
					break;
				case TimelineEnum.SixMonthsAgo:
					toDate = new DateTime(timeCurrent.Year, timeCurrent.Month, 1, 0, 0, 0, DateTimeKind.Utc);
					toDate = toDate.AddMonths(-5);
					fromDate = toDate.AddMonths(-1);
					headString = "Total six months ago";
					break;
			}
			// Root node with id 0 carrying the heading; across this method the last constructor
			// argument is true where a further level is configured and false for leaf item nodes.
			var nodeRoot = new BuybackLocTreeNode(0L, headString, true);
			// Top-level nodes by id, so second-level rows can find their parent; Add throws on a
			// repeated id and the indexer throws when a row names an id missing from the first
			// level.
			var treeIndex = new Dictionary<long, BuybackLocTreeNode>();
			// Location and item-type groupings exist only for buy orders; any other trade option
			// is handled only for a client primary, and other combinations give a root with no
			// children.
			if (contractsPivotViewModel.TradeOption == TradeEnum.BuyOrders)
			{
				if (contractsPivotViewModel.Primary == PrimaryEnum.Location)
				{
					var aggPivots = business.GetBuyContractsPivotLocation(contextIdVal, fromDate, toDate);
					foreach (var item in aggPivots)
					{
						// Each location is resolved one row at a time, awaiting each lookup before
						// the next.
						var location = await business.ResolveLocation(item.Id, CurrentUserCharacter).ConfigureAwait(false);
						var nodeNew = new BuybackLocTreeNode(item.Id, location.Name, location.SystemId, contractsPivotViewModel.Secondary != AlternateEnum.None);
						treeIndex.Add(nodeNew.Id, nodeNew);
						nodeNew.Isk = item.Price;
						nodeNew.Quantity = item.Quantity;
						nodeNew.Volume = item.Volume;
						// Root ISK and volume come from the first level; root quantity is added
						// later from item-type rows, so without that level it stays at zero.
						nodeRoot.Isk += nodeNew.Isk;
						nodeRoot.Volume += nodeNew.Volume;
					}
					if (contractsPivotViewModel.Secondary == AlternateEnum.Client)
					{
						aggPivots = business.GetBuyContractsPivotLocationClient(contextIdVal, fromDate, toDate);
						foreach (var item in aggPivots)
						{
							// Client rows attach under the location node whose id matches the
							// row's primary id.
							var locnode = treeIndex[item.Id];
							var clientname = await business.GetNameAsync(item.SecondaryId).ConfigureAwait(false);
							var nodeNew = new BuybackLocTreeNode(item.SecondaryId, clientname, contractsPivotViewModel.Tertiary != AlternateEnum.None);
							locnode.Children.Add(nodeNew);
							nodeNew.Isk = item.Price;
							nodeNew.Quantity = item.Quantity;
							nodeNew.Volume = item.Volume;
						}
						if (contractsPivotViewModel.Tertiary == AlternateEnum.ItemType)
						{
							aggPivots = business.GetBuyContractsPivotLocationClientItemType(contextIdVal, fromDate, toDate);
							foreach (var item in aggPivots)
							{
								var loc = treeIndex[item.Id];
								// The client node is found by a linear search of the location's
								// children, matching on the row's secondary id.
								var client = loc.Children.Find(n => n.Id == item.SecondaryId);
								// When the row carries no name, the item type is looked up and its
								// name is written back onto the row.
								if (item.Name == null)
								{
									var itemType = await business.GetItemType(item.TertiaryId).ConfigureAwait(false);
									item.Name = itemType.Name;
								}
								var nodeNew = new BuybackLocTreeNode(item.TertiaryId, item.Name, false);
								client.Children.Add(nodeNew);
								nodeNew.Isk = item.Price;
								nodeNew.Quantity = item.Quantity;
								nodeNew.Volume = item.Volume;
								// Item quantities are added to the root, location and client, on
								// top of the quantities already assigned from the location and
								// client rows.
								nodeRoot.Quantity += item.Quantity;
								loc.Quantity += item.Quantity;
								client.Quantity += item.Quantity;
							}
						}
					}
					else if (contractsPivotViewModel.Secondary == AlternateEnum.ItemType)
					{
						aggPivots = business.GetBuyContractsPivotLocationItemType(contextIdVal, fromDate, toDate);
						foreach (var item in aggPivots)
						{
							var locnode = treeIndex[item.Id];
							if (item.Name == null)
							{
								var ty = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
								item.Name = ty.Name;
							}
							var nodeNew = new BuybackLocTreeNode(item.SecondaryId, item.Name, false);
							// Group and category names come from the row's type group id; a
							// missing group or category would throw here.
							var group = business.LookupGroupModel(item.TypeGroupId);
							nodeNew.Group = group.Name;
							nodeNew.Category = group.Category.Name;
							locnode.Children.Add(nodeNew);
							nodeNew.Isk = item.Price;
							nodeNew.Quantity = item.Quantity;
							nodeNew.Volume = item.Volume;
							nodeRoot.Quantity += item.Quantity;
							locnode.Quantity += item.Quantity;
						}
					}
				}
				else if (contractsPivotViewModel.Primary == PrimaryEnum.Client)
				{
					var aggPivots = business.GetBuyContractsPivotClient(contextIdVal, fromDate, toDate);
					foreach (var item in aggPivots)
					{
						// The client id is cast to int for the name lookup.
						var clientname = await business.GetNameAsync((int)item.Id).ConfigureAwait(false);
						var nodeNew = new BuybackLocTreeNode(item.Id, clientname, contractsPivotViewModel.Secondary != AlternateEnum.None);
						treeIndex.Add(nodeNew.Id, nodeNew);
						nodeNew.Isk = item.Price;
						nodeNew.Quantity = item.Quantity;
						nodeNew.Volume = item.Volume;
						nodeRoot.Isk += nodeNew.Isk;
						nodeRoot.Volume += nodeNew.Volume;
					}
					if (contractsPivotViewModel.Secondary == AlternateEnum.ItemType)
					{
						aggPivots = business.GetBuyContractsPivotClientItemType(contextIdVal, fromDate, toDate);
						foreach (var item in aggPivots)
						{
							var locnode = treeIndex[item.Id];
							if (item.Name == null)
							{
								var ty = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
								item.Name = ty.Name;
							}
							var nodeNew = new BuybackLocTreeNode(item.SecondaryId, item.Name, false);
							locnode.Children.Add(nodeNew);
							nodeNew.Isk = item.Price;
							nodeNew.Quantity = item.Quantity;
							nodeNew.Volume = item.Volume;
							nodeRoot.Quantity += item.Quantity;
							locnode.Quantity += item.Quantity;
						}
					}
				}
				else if (contractsPivotViewModel.Primary == PrimaryEnum.ItemType)
				{
					var aggPivots = business.GetBuyContractsPivotItemType(contextIdVal, fromDate, toDate);
					foreach (var item in aggPivots)
					{
						if (item.Name == null)
						{
							var ty = await business.GetItemType((int)item.Id).ConfigureAwait(false);
							item.Name = ty.Name;
						}
						var nodeNew = new BuybackLocTreeNode(item.Id, item.Name, contractsPivotViewModel.Secondary != AlternateEnum.None);
						var group = business.LookupGroupModel(item.TypeGroupId);
						nodeNew.Group = group.Name;
						nodeNew.Category = group.Category.Name;
						treeIndex.Add(nodeNew.Id, nodeNew);
						nodeNew.Isk = item.Price;
						nodeNew.Quantity = item.Quantity;
						nodeNew.Volume = item.Volume;
						nodeRoot.Isk += nodeNew.Isk;
						nodeRoot.Volume += nodeNew.Volume;
						// With item type as the primary level, root quantity is summed here from
						// the first-level rows.
						nodeRoot.Quantity += item.Quantity;
					}
					if (contractsPivotViewModel.Secondary == AlternateEnum.Client)
					{
						aggPivots = business.GetBuyContractsPivotItemTypeClient(contextIdVal, fromDate, toDate);
						foreach (var item in aggPivots)
						{
							// Client rows under an item type get only ISK and quantity; no volume
							// is set and no totals are updated.
							var locnode = treeIndex[item.Id];
							var clientname = await business.GetNameAsync(item.SecondaryId).ConfigureAwait(false);
							var nodeNew = new BuybackLocTreeNode(item.SecondaryId, clientname, contractsPivotViewModel.Tertiary != AlternateEnum.None);
							locnode.Children.Add(nodeNew);
							nodeNew.Isk = item.Price;
							nodeNew.Quantity = item.Quantity;
						}
					}
				}
			}
			else if (contractsPivotViewModel.Primary == PrimaryEnum.Client)
			{
				// Sell contracts, just client -> item
				var aggPivots = business.GetSellContractsPivotClient(contextIdVal, fromDate, toDate);
				foreach (var item in aggPivots)
				{
					// Sell contracts support only client as the primary level, optionally broken
					// down by item type.
					var clientname = await business.GetNameAsync((int)item.Id).ConfigureAwait(false);
					var nodeNew = new BuybackLocTreeNode(item.Id, clientname, contractsPivotViewModel.Secondary != AlternateEnum.None);
					treeIndex.Add(nodeNew.Id, nodeNew);
					nodeNew.Isk = item.Price;
					nodeNew.Quantity = item.Quantity;
					nodeNew.Volume = item.Volume;
					nodeRoot.Isk += nodeNew.Isk;
					nodeRoot.Volume += nodeNew.Volume;
				}
				if (contractsPivotViewModel.Secondary == AlternateEnum.ItemType)
				{
					aggPivots = business.GetSellContractsPivotClientItemType(contextIdVal, fromDate, toDate);
					foreach (var item in aggPivots)
					{
						// Item rows attach under the client node whose id matches the row's
						// primary id.
						var loc = treeIndex[item.Id];
						if (item.Name == null)
						{
							var ty = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
							item.Name = ty.Name;
						}
						var nodeNew = new BuybackLocTreeNode(item.SecondaryId, item.Name, false);
						loc.Children.Add(nodeNew);
						nodeNew.Isk = item.Price;
						nodeNew.Quantity = item.Quantity;
						nodeNew.Volume = item.Volume;
						nodeRoot.Quantity += item.Quantity;
						// Quantity is added to the root and onto the client's own quantity
						// assigned from its row.
						loc.Quantity += item.Quantity;
					}
				}
			}
			// First-level nodes go under the root in the dictionary's enumeration order.
			nodeRoot.Children.AddRange(treeIndex.Values);
			// The finished tree is published as a single-root collection only after every level
			// has been built.
			contractsPivotViewModel.RootNodes = [nodeRoot];
			// Set after publishing, so this message applies when the tree shows no data.
			contractsPivotViewModel.EmptyListMessage = "no report data found";
		}

		/// <summary>
		/// Created once per presenter; it holds the report settings read by BuildReport and
		/// receives the built tree.
		/// </summary>
		public ContractsPivotViewModel ReportViewModel { get; } = new ContractsPivotViewModel();
	}
}
