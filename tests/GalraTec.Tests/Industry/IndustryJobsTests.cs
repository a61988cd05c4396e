using System;
using System.Linq;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.Cache;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Tests.Core;
using GalraTec.Tests.Trading;
using Xunit;

namespace GalraTec.Tests.Industry;

/// <summary>
/// The industry tools as the Industry workspace opens them for the stand-in pilot, whose
/// blueprints, jobs, mining and research, and the game's cost indices, facilities and prices, come
/// from the stand-in's ESI through the program's sync steps.
/// </summary>
[Collection("CoreState")]
public class IndustryJobsTests
{
    static Task<IndustryWorkspace> Open() => SeededPilot.Open(dock => new IndustryWorkspace(dock));

    /// <summary>
    /// Without a licence the menu offers the libraries, ledgers and indices; each opens, the
    /// blueprints and jobs with a personal and a corporation tab.
    /// </summary>
    [Fact]
    public async Task EveryToolOfTheMenuOpensItsPane()
    {
        var panes = await SeededPilot.ClickEveryTool(dock => new IndustryWorkspace(dock));
        Assert.Equal(new[] { "AdjustedPricesPane", "BlueprintsPane", "BlueprintsPane", "CharacterListPane", "CostIndexPane", "FacilitiesPane", "JobsPane", "JobsPane", "MiningLedgerPane", "UtilitySelectorPane" }, panes);
    }

    [Fact]
    public async Task BlueprintLibraryListsThePilotsRifterOriginalAndCopy()
    {
        var workspace = await Open();
        var presenter = new BlueprintsPresenter(workspace, DataSourceEnum.Personal);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        var vm = presenter.ViewModel;
        Assert.Equal((2, 1, 1), (vm.Totalblueprints, vm.OriginalsCount, vm.CopiesCount));
        Assert.StartsWith("Rifter", Assert.Single(vm.RootNodes).Name);
    }

    [Fact]
    public async Task IndustryJobsCountTheActiveBuild()
    {
        var workspace = await Open();
        var presenter = new JobsPresenter(workspace, DataSourceEnum.Personal);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal(2, presenter.ViewModel.JobList.Count);
        Assert.Equal(1, presenter.ViewModel.ActiveJobs);
    }

    [Fact]
    public async Task MiningLedgerListsTheDaysMined()
    {
        var workspace = await Open();
        var presenter = new MiningLedgerPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal(10, presenter.ViewModel.Ledger.Count);
        Assert.Equal(172650, presenter.ViewModel.Ledger.Sum(r => r.Quantity));
    }

    [Fact]
    public async Task CostIndexFacilitiesAndAdjustedPricesShowTheGamesFigures()
    {
        var workspace = await Open();
        var costs = new CostIndexPresenter(workspace);
        await costs.CharacterSelected(workspace.SelectedCharacter);
        var facilities = new FacilitiesPresenter(workspace);
        await facilities.CharacterSelected(workspace.SelectedCharacter);
        var prices = new AdjustedPricesPresenter(workspace);
        await prices.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal(3, costs.ViewModel.FacilityList.Count);
        Assert.Equal(new long[] { 60003760, 60005686, 60008494 }, facilities.ViewModel.FacilityList.Select(f => f.FacilityId).OrderBy(i => i));
        Assert.Equal(4.12, prices.ViewModel.ModelList.Single(p => p.TypeId == 34).AdjustedPrice!.Value, 2);
    }

    [Fact]
    public async Task ResearchAgentsShowThePilotsAgent()
    {
        var workspace = await Open();
        var presenter = new ResearchAgentsPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal(1, presenter.ViewModel.ActiveAgents);
        Assert.Equal(68.5, presenter.ViewModel.PointsPerDay, 1);
    }

    [Fact]
    public async Task SlotsOverviewCountsUsedSlots()
    {
        var workspace = await Open();
        var presenter = new IndustrySlotsPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        // The pilot's delivered build takes no slot.
        Assert.Equal("1 / 4", presenter.ViewModel.ManufacturingSlots);
        Assert.Equal("1 / 1", presenter.ViewModel.ScienceSlots);
    }

    [Fact]
    public async Task BatchReprocessorWithNothingPastedListsNothing()
    {
        var workspace = await Open();
        var presenter = new BatchReprocessorPresenter(workspace);
        presenter.ViewModel.ReprocessPastedText = "";

        await presenter.ReprocessItems();

        Assert.Null(presenter.ViewModel.ReprocessList);
        Assert.Equal("no reprocessed items", presenter.ViewModel.ReprocessListMessage);
    }

    [Fact]
    public async Task MineralsToOreConverterBackfillsMineralsNoOreYields()
    {
        var workspace = await Open();
        var presenter = new MineralsToOrePresenter(workspace);
        presenter.ViewModel.MineralsPastedText = "Tritanium 1000";

        await presenter.ProcessMinerals();

        // Jita's sell orders hold 19 Veldspar, less than one batch of 100: the mineral itself is
        // bought as backfill.
        var list = presenter.ViewModel.OreList.Single(n => n.Name == "Resulting Shopping List");
        var tritanium = Assert.Single(list.Children);
        Assert.Equal(("Tritanium", 1000L), (tritanium.Name, tritanium.Quantity));
    }

    /// <summary>
    /// Jita sells Tritanium at 4.01 and, a cent cheaper, at 4.00, 1,000 units each: both the
    /// priced need and the backfill buy the 1,000 Tritanium at 4.00.
    /// </summary>
    [Fact]
    public async Task MineralsToOreConverterBuysTheCheaperOfSellOrdersACentApart()
    {
        var workspace = await Open();
        MarketOrder Sell(long orderId, double price) => new() { OrderId = orderId, TypeId = 34, LocationId = 60003760, SystemId = 30000142, RegionId = 10000002, IsBuyOrder = false, Issued = DateTime.UtcNow, Duration = 90, Range = RangeEnum.Station, Price = price, MinVolume = 1, VolumeTotal = 1000, VolumeRemain = 1000 };
        AppState.Get.DB.UpdateRegionTypeOrders(10000002, 34, [Sell(1, 4.01), Sell(2, 4.00)], DateTime.UtcNow);
        MarketOrdersCache.Get.Clear();
        try
        {
            var presenter = new MineralsToOrePresenter(workspace);
            presenter.ViewModel.MineralsPastedText = "Tritanium 1000";

            await presenter.TopApplyButtonClicked();

            var needs = presenter.ViewModel.OreList.Single(n => n.Name == "Mineral & Gas Needs");
            var list = presenter.ViewModel.OreList.Single(n => n.Name == "Resulting Shopping List");
            Assert.Equal(4000, Assert.Single(needs.Children).MaterialCost!.Value, 2);
            Assert.Equal(4000, Assert.Single(list.Children).MaterialCost!.Value, 2);
        }
        finally
        {
            // The orders cache outlasts the test's data folder.
            MarketOrdersCache.Get.Clear();
        }
    }

    /// <summary>
    /// The pasted Tritanium is cleared while its run is still pricing the ores: the list ends
    /// empty, as the cleared text asks, and no earlier run brings the Tritanium back.
    /// </summary>
    [Fact]
    public async Task MineralsToOreConverterEndsWithTheRunOfTheLastText()
    {
        var workspace = await Open();
        var presenter = new MineralsToOrePresenter(workspace);
        var vm = presenter.ViewModel;

        vm.MineralsPastedText = "Tritanium 1000";
        while (vm.MineralsListMessage is "mineral list empty" or "processing mineral needs...")
            await Task.Delay(1);
        vm.MineralsPastedText = "";
        for (int i = 0; i < 100 && vm.MineralsListMessage != "no minerals to process"; i++)
            await Task.Delay(100);
        // Time enough for a run still going beside it to end.
        await Task.Delay(2000);

        Assert.Equal("no minerals to process", vm.MineralsListMessage);
        Assert.Null(vm.OreList);
    }

    /// <summary>
    /// Buying through Jita's buy orders on the seeded folder, which holds no region statistics for
    /// Veldspar: the converter fetches them for its supply estimate and offers Veldspar for the
    /// pasted Tritanium: four batches of 100, each reprocessed to 278 Tritanium.
    /// </summary>
    [Fact]
    public async Task MineralsToOreConverterBuysOreThroughBuyOrdersOnAFreshFolder()
    {
        var workspace = await Open();
        await TestCoreState.ImportStationTrades();
        var presenter = new MineralsToOrePresenter(workspace);
        presenter.ViewModel.ProcurementHub = -60003760;
        try
        {
            // As a paste does, the new text starts the conversion; the test waits for its result.
            presenter.ViewModel.MineralsPastedText = "Tritanium 1000";
            for (int i = 0; i < 600 && presenter.ViewModel.OreList == null; i++)
                await Task.Delay(100);

            var list = presenter.ViewModel.OreList.Single(n => n.Name == "Resulting Shopping List");
            var veldspar = Assert.Single(list.Children);
            Assert.Equal(("Veldspar", 400L), (veldspar.Name, veldspar.Quantity));
        }
        finally
        {
            // The pane's settings outlast the test's data folder.
            presenter.ViewModel.ProcurementHub = 60003760;
        }
    }
}
