using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Workspace.Trader;
using GalraTec.Tests.Core;
using Xunit;

namespace GalraTec.Tests.Trading;

/// <summary>
/// The market tools as the Market &amp; Trading workspace opens them for the stand-in pilot: Jita's
/// orders and the pilot's own orders come from the stand-in's ESI through the program's sync steps.
/// </summary>
[Collection("CoreState")]
public class TradingJobsTests
{
    static Task<TraderWorkspace> Open() => SeededPilot.Open(dock => new TraderWorkspace(dock));

    /// <summary>
    /// Without a licence the menu offers the orders, search and appraisal tools; each opens.
    /// </summary>
    [Fact]
    public async Task EveryToolOfTheMenuOpensItsPane()
    {
        var panes = await SeededPilot.ClickEveryTool(dock => new TraderWorkspace(dock));
        Assert.Equal(new[] { "AppraisalPane", "CharacterListPane", "CorpOrdersPane", "MarketOrdersPane", "MarketSearchPane", "UtilitySelectorPane" }, panes);
    }

    [Fact]
    public async Task StationTraderFindsSpreadsInJita()
    {
        var workspace = await Open();
        var presenter = new StationTraderPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        var vm = presenter.ViewModel;
        Assert.Equal(60003760, vm.SelectedMarketplace);
        // At Jita only whitelisted products pass the filters.
        await presenter.WhitelistType(new StationTraderTreeNode { TypeId = 34 });
        vm.UseWhitelist = true;
        // The station trade statistics give the daily demand; the pilot's buy order in Perimeter,
        // as the order sync stores it, reaches Jita 4-4 one jump away.
        await TestCoreState.ImportStationTrades();
        AppState.Get.DB.UpdateCharacterOrders([new() { OrderId = 6700000010, TypeId = 34, LocationId = 60003757, SystemId = 30000144, RegionId = 10000002, IsBuyOrder = true, Range = RangeEnum.Jumps1, Price = 4.0, MinVolume = 1, VolumeTotal = 20000, VolumeRemain = 12000, IsCorporation = false }], workspace.SelectedCharacter.CharacterId, DateTime.UtcNow);

        await presenter.ScanForOpportunties();

        var tritanium = Assert.Single(vm.Opportunities);
        Assert.Equal(34, tritanium.TypeId);
        Assert.Equal(4.20, tritanium.TargetNowSellPrice, 2);
        Assert.Equal(4.12, tritanium.SourceNowBuyPrice, 2);
        // "Ranged Buy Orders" starts ticked: the ranged order counts as an active buy order and is
        // taken off the units to purchase. Unticked it is left out, ticked again it is back.
        Assert.Equal(12000, tritanium.ActiveBuyUnits);
        vm.IncludeRangedBuyOrders = false;
        await presenter.ScanForOpportunties();
        var unticked = Assert.Single(vm.Opportunities);
        Assert.Equal((0, tritanium.PurchaseDemand + 12000), (unticked.ActiveBuyUnits, unticked.PurchaseDemand));
        vm.IncludeRangedBuyOrders = true;
        await presenter.ScanForOpportunties();
        var ticked = Assert.Single(vm.Opportunities);
        Assert.Equal((12000, tritanium.PurchaseDemand), (ticked.ActiveBuyUnits, ticked.PurchaseDemand));

        // A blacklisted product is left out even when whitelisted.
        await presenter.BlacklistType(tritanium);
        vm.UseBlacklist = true;
        await presenter.ScanForOpportunties();
        Assert.Empty(vm.Opportunities);
    }

    [Fact]
    public async Task MarketSearchListsTheRegionsOrdersAtTheirStation()
    {
        var workspace = await Open();
        var presenter = new MarketSearchPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        var vm = presenter.MarketViewModel;
        vm.SelectedRegion = 10000002;
        for (int i = 0; i < 100 && vm.ItemTypes == null; i++)
            await Task.Delay(50);

        await presenter.ItemTypeSelected(vm.ItemTypes.Single(t => t.Name == "Tritanium"));

        Assert.Equal(new[] { 4.20, 4.28, 4.41 }, vm.SellOrders.Select(o => o.Price).OrderBy(p => p));
        Assert.Equal(new[] { 4.03, 4.12 }, vm.BuyOrders.Select(o => o.Price).OrderBy(p => p));
        Assert.All(vm.SellOrders, o => Assert.EndsWith("Caldari Navy Assembly Plant", o.Location));

        // "Best price per region only" keeps the region's lowest sell and highest buy.
        vm.BestPriceOption = true;
        await presenter.BestPriceOptionChanged();
        Assert.Equal(4.20, Assert.Single(vm.SellOrders).Price);
        Assert.Equal(4.12, Assert.Single(vm.BuyOrders).Price);
    }

    [Fact]
    public async Task AppraisalValuesPastedItemsAtJita()
    {
        var workspace = await Open();
        var presenter = new AppraisalPresenter(workspace);
        var vm = presenter.ReportViewModel;
        vm.PastedItems = "Tritanium\t1,000\nPyerite\t10";

        await presenter.BuildReport();

        var sell = Assert.Single(vm.RootNodes, n => n.Name == "Jita Sell Appraisal");
        var buy = Assert.Single(vm.RootNodes, n => n.Name == "Jita Buy Appraisal");
        Assert.Equal(1000 * 4.20 + 10 * 11.50, sell.Value, 2);
        Assert.Equal(1000 * 4.12 + 10 * 11.27, buy.Value, 2);
    }

    [Fact]
    public async Task CharacterOrdersShowThePilotsOrderHistory()
    {
        var workspace = await Open();
        var presenter = new MarketOrdersPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        var vm = presenter.MarketOrdersViewModel;
        Assert.Equal(new[] { 34, 36 }, vm.HistoricBuyOrders.Select(o => o.TypeId).OrderBy(t => t));
        // "Show Corp Orders" starts checked: the order the pilot placed for the corporation is listed too.
        Assert.Equal(new[] { 6690000002, 6690000004, 6690000101 }, vm.HistoricSellOrders.Select(o => o.OrderId).OrderBy(t => t));
    }

    /// <summary>
    /// The orders list merges the active orders with the history: an old Pyerite order at one
    /// station stays listed beside an active Tritanium order at the next station.
    /// </summary>
    [Fact]
    public void CharacterOrdersKeepAnOldOrderOfAnotherStationAndType()
    {
        var active = new MarketOrdersModel { OrderId = 1, LocationId = 60003760, TypeId = 34, Issued = new DateTime(2026, 1, 2) };
        var old = new MarketOrdersModel { OrderId = 2, LocationId = 60003761, TypeId = 35, Issued = new DateTime(2026, 1, 1) };

        Assert.Equal(new long[] { 1, 2 }, UtilityFunctions.Merge([active], [old]).Select(o => o.OrderId));
    }

    [Fact]
    public async Task CorporationOrdersShowTheCorporationsOrderHistory()
    {
        var workspace = await Open();
        var presenter = new CorpOrdersPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        var vm = presenter.MarketOrdersViewModel;
        Assert.Empty(vm.HistoricBuyOrders);
        Assert.Equal(37, Assert.Single(vm.HistoricSellOrders).TypeId);
    }

    /// <summary>
    /// Analyze clicked before the corporation's orders are loaded: the analysis fails, and the
    /// button comes back for another try.
    /// </summary>
    [Fact]
    public async Task CorporationOrdersAnalyzeButtonComesBackWhenTheAnalysisFails()
    {
        var workspace = await Open();
        using var pane = new CorpOrdersPane(new CorpOrdersPresenter(workspace));
        pane.Show();
        var analyze = (Button)pane.Controls.Find("analyzeButton", true).Single();
        // As SeededPilot's window does: the UI context's callbacks run on this thread.
        var restoreInvokeControl = SeededPilot.PostUiCallbacksToThisThread();
        try
        {
            analyze.PerformClick();
            Workspaces.SeededProgram.Until(() => analyze.Enabled);
        }
        finally { restoreInvokeControl(); }

        Assert.Equal("Analyze Orders", analyze.Text);
    }

    /// <summary>
    /// A market row picked for the corporation's sell order of Isogen lists the corporation's sell
    /// orders, not the pilot's own, and prices them against Jita's buy price, as the corporation
    /// bought no Isogen in the last 30 days.
    /// </summary>
    [Fact]
    public async Task CorporationSellOrderComparesTheCorporationsOrdersAtJitaBuy()
    {
        var workspace = await Open();
        int pilot = workspace.SelectedCharacter.CharacterId;
        var presenter = new CorpOrdersPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        var vm = presenter.MarketOrdersViewModel;

        await presenter.SellOrderSelected(vm.SellOrders.Single(o => o.TypeId == 36));
        // Meanwhile the pilot puts up an Isogen sell order of his own, beside the corporation's.
        AppState.Get.DB.UpdateCharacterOrders([
            new() { OrderId = 6700000011, TypeId = 36, LocationId = 60003760, SystemId = 30000142, RegionId = 10000002, IsBuyOrder = false, Issued = DateTime.UtcNow.AddDays(-1), Duration = 90, Range = RangeEnum.Station, Price = 80.5, MinVolume = 1, VolumeTotal = 1000, VolumeRemain = 1000, IsCorporation = false },
            new() { OrderId = 6700000101, TypeId = 36, LocationId = 60003760, SystemId = 30000142, RegionId = 10000002, IsBuyOrder = false, Issued = new DateTime(2026, 12, 9, 12, 0, 0, DateTimeKind.Utc), Duration = 90, Range = RangeEnum.Station, Price = 81.9, MinVolume = 1, VolumeTotal = 50000, VolumeRemain = 25000, IsCorporation = true }], pilot, DateTime.UtcNow);
        await presenter.SellMarketOrderSelected(vm.AllSellOrders.First());

        var corpOrder = Assert.Single(vm.SellSimilarOrders, o => o.OrderId != 0);
        Assert.Equal(6700000101, corpOrder.OrderId);
        Assert.False(double.IsNaN(corpOrder.Profit), "the corporation's order has no profit");
    }
}
