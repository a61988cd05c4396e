/*
 * Builds a pivot report of contracts as a tree of CourierTreeNode objects for the view model to
 * display. BuildReport reads the subject, timeline, trade option and primary, secondary and
 * tertiary groupings from ReportViewModel and turns the timeline into a UTC date range. It then
 * fetches grouped rows from the business layer one level at a time. First-level rows become nodes
 * kept in a dictionary by Id, and each deeper level attaches children to those nodes by looking up
 * that Id, awaiting name lookups as rows are read. The finished tree sits under one total node and
 * replaces RootNodes; selecting a character clears it.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Accounting
{
  /// <summary>
  /// Its only state is ReportViewModel: the view sets the grouping options there and then calls
  /// BuildReport, which writes the result back into the same object.
  /// </summary>
  internal class CourierPivotPresenter : PresenterBase
  {
    public CourierPivotViewModel ReportViewModel { get; } = new CourierPivotViewModel();

    public CourierPivotPresenter(WorkspaceSelectorBase workspace)
      : base(workspace)
    {

    }

    #region view event handling

    /// <summary>
    /// The tree is dropped on a character change because BuildReport takes its owner id from the
    /// current character or corporation, so an old tree would belong to the wrong owner.
    /// </summary>
    internal override Task CharacterSelected(CharacterItem characterItem)
    {
      ReportViewModel.RootNodes = null;
      return Task.CompletedTask;
    }

    #endregion

    #region view event delegates

    internal async Task BuildReport()
    {
      // Awaiting a short delay with ConfigureAwait(false) hands control back to the caller at once
      // and runs the rest of the build off the caller's context.
      await Task.Delay(1).ConfigureAwait(false);
      var vm = ReportViewModel;
      var business = AppState.Get.Business;
      // The old tree is cleared and a progress message is set before any data is fetched, so
      // nothing stale is shown while the build runs.
      vm.EmptyListMessage = $"building report...";
      vm.RootNodes = null;
      int ownerId = (vm.Subject == SubjectEnum.Character) ? CurrentCharacterId : CurrentCorporationId;
      DateTime dtNow = DateTime.UtcNow;
      // Both ends start at now, so the rolling and current-month cases only move the start. A
      // timeline value not listed below leaves an empty range labelled "Total".
      DateTime dtStart = dtNow;
      DateTime dtEnd = dtNow;
      string rootNodeLabel = "Total";
      switch (vm.Timeline)
      {
        case TimelineEnum.Past24Hours:
          dtStart = dtNow.AddDays(-1);
          rootNodeLabel = "Total past day";
          break;
        case TimelineEnum.Past7Days:
          dtStart = dtNow.AddDays(-7);
          rootNodeLabel = "Total past 7 days";
          break;
        case TimelineEnum.Past30Days:
          dtStart = dtNow.AddDays(-30);
          rootNodeLabel = "Total past 30 days";
          break;
        case TimelineEnum.Past90Days:
          dtStart = dtNow.AddDays(-90);
          rootNodeLabel = "Total past 90 days";
          break;
        case TimelineEnum.CurrentMonth:
          // Current month runs from midnight UTC on the 1st of this month up to now.
          dtStart = new DateTime(dtNow.Year, dtNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
          rootNodeLabel = $"Total current month to date";
          break;
        case TimelineEnum.PreviousMonth:
          // Previous month ends at the 1st of this month and starts one month earlier; run
          // mid-month, it covers the whole of the month before.
          dtEnd = new DateTime(dtNow.Year, dtNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
          dtStart = dtEnd.AddMonths(-1);
          rootNodeLabel = $"Total previous month";
          break;
        case TimelineEnum.TwoMonthsAgo:
          // Two steps back from the 1st of this month: the end becomes the 1st of last month and
          // the start is one month before that, covering the month before last as one whole month.
          dtEnd = new DateTime(dtNow.Year, dtNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
          dtEnd = dtEnd.AddMonths(-1);
          dtStart = dtEnd.AddMonths(-1);
          rootNodeLabel = $"Market results two months ago";
          break;
        case TimelineEnum.ThreeMonthsAgo:
          dtEnd = new DateTime(dtNow.Year, dtNow.Month, 1, 0, 0, 0, DateTimeKind.Utc);
          dtEnd = dtEnd.AddMonths(-2);
          dtStart = dtEnd.AddMonths(-1);
          rootNodeLabel = $"Market results three months ago";
          break;
      }
      // A bool third argument selects the overload without a system id, so the total node is a
      // branch and has no security data.
      var rootNode = new CourierTreeNode(0, rootNodeLabel, true);
      // First-level nodes by Id; Add throws if a first-level query returns the same Id twice, and
      // the lookups below throw KeyNotFoundException if a deeper row names an Id that is not here.
      var nodes = new Dictionary<long, CourierTreeNode>();
      if (vm.TradeOption == TradeEnum.Courier)
      {
        if (vm.Primary == PrimaryEnum.Location)
        {
          var items = business.GetCourierContractsPivotSource(ownerId, dtStart, dtEnd);
          foreach (var item in items)
          {
            var location = await business.ResolveLocation(item.Id, CurrentUserCharacter).ConfigureAwait(false);
            // Location nodes use the overload that takes a system id, so they get security group
            // and colour; they are branches only when a secondary grouping is chosen.
            var node = new CourierTreeNode(item.Id, location.Name, location.SystemId, vm.Secondary != AlternateEnum.None);
            nodes.Add(node.Id, node);
            node.Isk = item.Price;
            node.Quantity = item.Quantity;
            node.Volume = item.Volume;
            // The total sums Isk, quantity and volume over every location row.
            rootNode.Isk += node.Isk;
            rootNode.Quantity += node.Quantity;
            rootNode.Volume += node.Volume;
          }
          if (vm.Secondary == AlternateEnum.Client)
          {
            var items1 = business.GetBuyContractsPivotLocationClient(ownerId, dtStart, dtEnd);
            foreach (var item in items1)
            {
              var node = nodes[item.Id];
              var name = await business.GetNameAsync(item.SecondaryId).ConfigureAwait(false);
              var node1 = new CourierTreeNode(item.SecondaryId, name, vm.Tertiary != AlternateEnum.None);
              node.Children.Add(node1);
              node1.Isk = item.Price;
              node1.Quantity = item.Quantity;
              node1.Volume = item.Volume;
            }
            if (vm.Tertiary == AlternateEnum.ItemType)
            {
              var items2 = business.GetBuyContractsPivotLocationClientItemType(ownerId, dtStart, dtEnd);
              foreach (var item in items2)
              {
                var node = nodes[item.Id];
                // Find returns null when no client child with that id was added above, and the Add
                // below would then throw.
                var node1 = node.Children.Find(p => p.Id == item.SecondaryId);
                // The row's own name is used when present; otherwise it is looked up by item type
                // id and written back onto the row.
                if (item.Name == null)
                {
                  var name = await business.GetItemType(item.TertiaryId).ConfigureAwait(false);
                  item.Name = name.Name;
                }
                var node2 = new CourierTreeNode(item.TertiaryId, item.Name, false);
                node1.Children.Add(node2);
                node2.Isk = item.Price;
                node2.Quantity = item.Quantity;
                node2.Volume = item.Volume;
                node1.Quantity += item.Quantity;
              }
            }
          }
          if (vm.Secondary == AlternateEnum.ItemType)
          {
            var items1 = business.GetBuyContractsPivotLocationItemType(ownerId, dtStart, dtEnd);
            foreach (var item in items1)
            {
              var node = nodes[item.Id];
              if (item.Name == null)
              {
                var name = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
                item.Name = name.Name;
              }
              var node1 = new CourierTreeNode(item.SecondaryId, item.Name, false);
              node.Children.Add(node1);
              node1.Isk = item.Price;
              node1.Quantity = item.Quantity;
              node1.Volume = item.Volume;
            }
          }
        }
        else if (vm.Primary == PrimaryEnum.Client)
        {
          var items = business.GetBuyContractsPivotClient(ownerId, dtStart, dtEnd);
          foreach (var item in items)
          {
            // The first-level id is a long and is cast to int for the name lookup.
            var name = await business.GetNameAsync((int)item.Id).ConfigureAwait(false);
            var node = new CourierTreeNode(item.Id, name, vm.Secondary != AlternateEnum.None);
            nodes.Add(node.Id, node);
            node.Isk = item.Price;
            node.Quantity = item.Quantity;
            node.Volume = item.Volume;
            rootNode.Isk += node.Isk;
            rootNode.Volume += node.Volume;
          }
          if (vm.Secondary == AlternateEnum.ItemType)
          {
            var items1 = business.GetBuyContractsPivotClientItemType(ownerId, dtStart, dtEnd);
            foreach (var item in items1)
            {
              var node = nodes[item.Id];
              if (item.Name == null)
              {
                var name = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
                item.Name = name.Name;
              }
              var node1 = new CourierTreeNode(item.SecondaryId, item.Name, false);
              node.Children.Add(node1);
              node1.Isk = item.Price;
              node1.Quantity = item.Quantity;
              node1.Volume = item.Volume;
              // In this branch the total's quantity grows only from the item-type rows, so without
              // an ItemType secondary grouping it stays zero.
              rootNode.Quantity += item.Quantity;
              node.Quantity += item.Quantity;
            }
          }
        }
        else if (vm.Primary == PrimaryEnum.ItemType)
        {
          var items = business.GetBuyContractsPivotItemType(ownerId, dtStart, dtEnd);
          foreach (var item in items)
          {
            if (item.Name == null)
            {
              var name = await business.GetItemType((int)item.Id).ConfigureAwait(false);
              item.Name = name.Name;
            }
            var node = new CourierTreeNode(item.Id, item.Name, vm.Secondary != AlternateEnum.None);
            nodes.Add(node.Id, node);
            node.Isk = item.Price;
            node.Quantity = item.Quantity;
            node.Volume = item.Volume;
            rootNode.Isk += node.Isk;
            rootNode.Quantity += item.Quantity;
            rootNode.Volume += node.Volume;
          }
          if (vm.Secondary == AlternateEnum.Client)
          {
            var items1 = business.GetBuyContractsPivotItemTypeClient(ownerId, dtStart, dtEnd);
            foreach (var item in items1)
            {
              var node = nodes[item.Id];
              var name = await business.GetNameAsync(item.SecondaryId).ConfigureAwait(false);
              var node1 = new CourierTreeNode(item.SecondaryId, name, vm.Tertiary != AlternateEnum.None);
              node.Children.Add(node1);
              node1.Isk = item.Price;
              node1.Quantity = item.Quantity;
            }
          }
        }
      }
      else
      // vm.TradeOption == TradeEnum.Market
      {
        // For market trades only a Client primary grouping is built; any other primary leaves just
        // the empty total node.
        if (vm.Primary == PrimaryEnum.Client)
        {
          var items = business.GetSellContractsPivotClient(ownerId, dtStart, dtEnd);
          foreach (var item in items)
          {
            var name = await business.GetNameAsync((int)item.Id).ConfigureAwait(false);
            var node = new CourierTreeNode(item.Id, name, vm.Secondary != AlternateEnum.None);
            nodes.Add(node.Id, node);
            node.Isk = item.Price;
            node.Quantity = item.Quantity;
            node.Volume = item.Volume;
            rootNode.Isk += node.Isk;
            rootNode.Volume += node.Volume;
          }
          if (vm.Secondary == AlternateEnum.ItemType)
          {
            var items1 = business.GetSellContractsPivotClientItemType(ownerId, dtStart, dtEnd);
            foreach (var item in items1)
            {
              var node = nodes[item.Id];
              if (item.Name == null)
              {
                var name = await business.GetItemType(item.SecondaryId).ConfigureAwait(false);
                item.Name = name.Name;
              }
              var node1 = new CourierTreeNode(item.SecondaryId, item.Name, false);
              node.Children.Add(node1);
              node1.Isk = item.Price;
              node1.Quantity = item.Quantity;
              node1.Volume = item.Volume;
              // As in the courier client branch, quantities reach the total only through the
              // item-type rows.
              rootNode.Quantity += item.Quantity;
              node.Quantity += item.Quantity;
            }
          }
        }
      }
      // First-level nodes are attached to the total only after every deeper level has been filled
      // in.
      rootNode.Children.AddRange(nodes.Values);
      // RootNodes gets a new one-element list in a single assignment, so it goes from null
      // straight to the finished tree.
      vm.RootNodes = new List<CourierTreeNode> { rootNode };
      // Set after the tree is in place; the message only matters when the tree has no rows.
      vm.EmptyListMessage = "no report data found";
    }

    #endregion

  }


  /// <summary>
  /// One row of the pivot tree: a label, totals for Isk, quantity and volume, optional system
  /// security data and an optional list of child rows.
  /// </summary>
  public sealed class CourierTreeNode
  {
    public string Name;
    public long Id;
    public Color SecurityColor;
    public float? SecurityGroup;
    public int SystemId;
    public double Isk;
    public long Quantity;
    public double Volume;
    private List<CourierTreeNode> _children;

    /// <summary>
    /// The setter keeps HasChildren in step with Children, true whenever a list is assigned and
    /// false when it is set to null.
    /// </summary>
    public List<CourierTreeNode> Children { get => _children; set { _children = value; HasChildren = (_children != null); } }
    public bool HasChildren;
    public bool HasIcon;
    public string IconFile;
    public Image Icon;
    public int? iconIndex;

    /// <summary>
    /// Reads the security group and colour for the given system from Cache.SystemSecurityCache; a
    /// branch node gets an empty child list, a leaf keeps Children null.
    /// </summary>
    public CourierTreeNode(long id, string name, int systemId = 0, bool branch = false)
    {
      HasIcon = false;
      SystemId = systemId;
      SecurityGroup = Cache.SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
      SecurityColor = Cache.SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
      Id = id;
      Name = name;
      if (branch)
      {
        Children = new List<CourierTreeNode>();
        HasChildren = true;
      }
    }

    /// <summary>
    /// Sets no system id or security data, so SystemId stays 0, SecurityGroup null and
    /// SecurityColor the default Color. Any call whose third argument is a bool chooses this
    /// overload.
    /// </summary>
    public CourierTreeNode(long id, string name, bool branch = false)
    {
      HasIcon = false;
      Id = id;
      Name = name;
      if (branch)
      {
        Children = new List<CourierTreeNode>();
        HasChildren = true;
      }
    }
  }
}
