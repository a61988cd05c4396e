using System;
using System.Linq;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Accounting;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Tests.Trading;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace GalraTec.Tests.Reports;

[Collection("CoreState")]
public class AccountingTests
{
    /// <summary>
    /// Market Transactions report of the picked pilot: sales (not purchases) by location, then by the pilot who traded.
    /// </summary>
    [Fact]
    public async Task TransactionsReportSumsThePilotsSalesByLocationAndTrader()
    {
        var uc = await SeededState.Start();
        AppState.Get.DB.UpdateCharacterMarketTransactions(
        [
            new MarketTransaction { TransactionId = 1, Date = DateTime.UtcNow.AddDays(-2), LocationId = 60003760, TypeId = 34, Quantity = 1000, UnitPrice = 5, ClientId = 2118000002, IsPersonal = true },
            new MarketTransaction { TransactionId = 2, Date = DateTime.UtcNow.AddDays(-3), LocationId = 60003760, TypeId = 35, Quantity = 100, UnitPrice = 10, ClientId = 2118000003, IsPersonal = true },
            new MarketTransaction { TransactionId = 3, Date = DateTime.UtcNow.AddDays(-4), LocationId = 60003760, TypeId = 35, Quantity = 50, UnitPrice = 10, ClientId = 2118000003, IsBuy = true, IsPersonal = true },
        ], uc.CharacterId);
        // The workspace's controls give this thread the forms' synchronization context, which no
        // message loop runs here.
        var workspace = new AccountingWorkspace(new DockPanel());
        await ((ICharacterPresenter)workspace).CharacterSelected(new CharacterItem(uc.CharacterId, uc.Name, 0)).ConfigureAwait(false);

        var presenter = new TransactionsPivotPresenter(workspace);
        var vm = presenter.ReportViewModel;
        vm.Subject = SubjectEnum.Personal;
        vm.Secondary = AlternateEnum.Trader;
        await presenter.BuildReport().ConfigureAwait(false);

        var sales = Assert.Single(vm.RootNodes).Children.Single(n => n.Name == "Sales Revenue");
        Assert.Equal(6000m, sales.Isk);
        var location = Assert.Single(sales.Children);
        Assert.Equal(60003760, location.Id);
        var trader = Assert.Single(location.Children);
        Assert.Equal(uc.CharacterId, trader.Id);
        Assert.Equal(6000m, trader.Isk);
    }

    /// <summary>
    /// Courier Contracts report of the pilot's corporation: the finished courier contract's reward by its start location.
    /// </summary>
    [Fact]
    public async Task CourierReportShowsTheContractsReward()
    {
        var workspace = await SeededPilot.Open(dock => new AccountingWorkspace(dock));
        var presenter = new CourierPivotPresenter(workspace);
        await presenter.BuildReport();

        var location = Assert.Single(Assert.Single(presenter.ReportViewModel.RootNodes).Children);
        Assert.Equal((60003760L, 4500000d), (location.Id, location.Isk));
    }

    /// <summary>
    /// Courier Contracts report by start location, then item type: the location and the total still count the one courier contract, not the items bought there.
    /// </summary>
    [Fact]
    public async Task CourierReportCountsTheContractsOnceUnderItemTypes()
    {
        var workspace = await SeededPilot.Open(dock => new AccountingWorkspace(dock));
        AppState.Get.DB.UpdateContracts(
        [
            new Contract { ContractId = 191000201, IssuerId = 2118000002, IssuerCorporationId = 98000002, DateIssued = DateTime.UtcNow.AddDays(-3), DateExpired = DateTime.UtcNow.AddDays(11), Type = ContractType.ItemExchange, Status = ContractStatus.Finished, AcceptorId = 98000001, Price = 5000, Volume = 10, StartLocationId = 60003760, EndLocationId = 60003760, DateCompleted = DateTime.UtcNow.AddDays(-2) },
        ], DateTime.UtcNow);
        AppState.Get.DB.StoreContractItems([new ContractItem { RecordId = 910201, IsIncluded = true, TypeId = 34, Quantity = 1000 }], 191000201);
        var presenter = new CourierPivotPresenter(workspace);
        presenter.ReportViewModel.Secondary = AlternateEnum.ItemType;
        await presenter.BuildReport();

        var root = Assert.Single(presenter.ReportViewModel.RootNodes);
        var location = Assert.Single(root.Children);
        Assert.Equal((1L, 1L), (root.Quantity, location.Quantity));
        var item = Assert.Single(location.Children);
        Assert.Equal((34L, 1000L), (item.Id, item.Quantity));
    }

    /// <summary>
    /// Courier Contracts report by item type: each type shows the volume of its items (packaged, an assembled ship at its own volume), and the total sums them.
    /// </summary>
    [Fact]
    public async Task CourierReportByItemTypeShowsTheItemsVolume()
    {
        var workspace = await SeededPilot.Open(dock => new AccountingWorkspace(dock));
        AppState.Get.DB.UpdateContracts(
        [
            new Contract { ContractId = 191000202, IssuerId = 2118000002, IssuerCorporationId = 98000002, DateIssued = DateTime.UtcNow.AddDays(-3), DateExpired = DateTime.UtcNow.AddDays(11), Type = ContractType.ItemExchange, Status = ContractStatus.Finished, AcceptorId = 98000001, Price = 5000, Volume = 27299, StartLocationId = 60003760, EndLocationId = 60003760, DateCompleted = DateTime.UtcNow.AddDays(-2) },
        ], DateTime.UtcNow);
        AppState.Get.DB.StoreContractItems([new ContractItem { RecordId = 910202, IsIncluded = true, TypeId = 34, Quantity = 1000 }, new ContractItem { RecordId = 910203, IsIncluded = true, TypeId = 587, Quantity = 1, IsSingleton = true }], 191000202);
        AppState.Get.DB.SetPackagedVolumes(new() { [34] = 0.01f });
        var presenter = new CourierPivotPresenter(workspace);
        presenter.ReportViewModel.Primary = PrimaryEnum.ItemType;
        await presenter.BuildReport();

        var root = Assert.Single(presenter.ReportViewModel.RootNodes);
        Assert.Equal(10, root.Children.Single(n => n.Id == 34).Volume, 3);
        Assert.Equal(27289, root.Children.Single(n => n.Id == 587).Volume, 3);
        Assert.Equal(27299, root.Volume, 3);
    }

    /// <summary>
    /// Trader Performance of the pilot itself: its sale of three Rifters to the Caldari Navy's buy order shows among the sales to NPCs.
    /// </summary>
    [Fact]
    public async Task TraderReportShowsThePilotsSalesToNpcs()
    {
        var workspace = await SeededPilot.Open(dock => new AccountingWorkspace(dock));
        var presenter = new TraderPivotPresenter(workspace);
        presenter.ReportViewModel.Subject = SubjectEnum.Personal;
        await presenter.BuildReport();

        var npcSales = Assert.Single(presenter.ReportViewModel.RootNodes).Children.Single(n => n.Name == "Trading Statistics").Children.Single(n => n.Name == "Sales to Npc Buy Orders");
        var trader = Assert.Single(npcSales.Children);
        Assert.Equal((2118000001L, 1050000m, 3L, 1), (trader.Id, trader.Isk, trader.Quantity, trader.Trans));
        var item = Assert.Single(trader.Children);
        Assert.Equal(("Rifter", 1050000m, 3L), (item.Name, item.Isk, item.Quantity));
    }
}
