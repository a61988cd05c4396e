using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Workspace.Tools;
using GalraTec.Tests.Core;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace GalraTec.Tests.Reports;

[Collection("CoreState")]
public class UtilitiesTests
{
    /// <summary>
    /// LP Store Calculator: the pilot's LP stores, the offers of the picked store and the stores of a picked offer.
    /// </summary>
    [Fact]
    public async Task LpStoreCalculatorListsThePilotsStoresAndTheOffersOfThePickedOne()
    {
        var uc = await SeededState.Start();
        await AppState.Get.Business.UpdateLoyaltyPoints(uc);
        await AppState.Get.Business.UpdateLoyaltyStoreOffers(1000035);
        // The workspace's controls give this thread the forms' synchronization context, which no
        // message loop runs here.
        var workspace = new UtilitiesWorkspace(new DockPanel());
        await ((ICharacterPresenter)workspace).CharacterSelected(new CharacterItem(uc.CharacterId, uc.Name, 0)).ConfigureAwait(false);
        var presenter = new LpStoreCalculatorPresenter(workspace);

        await presenter.CharacterSelected(workspace.SelectedCharacter).ConfigureAwait(false);
        var store = Assert.Single(presenter.StoresViewModel.LpStores);
        Assert.Equal(1000035, store.CorporationId);
        await presenter.ModelSelected(store).ConfigureAwait(false);

        Assert.Equal(3, presenter.StoresViewModel.Offers.Count);
        // A picked offer lists the stores that offer it.
        await presenter.ItemSelected(presenter.StoresViewModel.Offers[0]).ConfigureAwait(false);
        Assert.Equal(1000035, Assert.Single(presenter.StoresViewModel.ItemProviders).CorporationId);

        // With no store picked the offers are cleared and the list asks for a store.
        await presenter.ModelSelected(null).ConfigureAwait(false);
        Assert.Null(presenter.StoresViewModel.Offers);
        Assert.Equal("select loyalty point store to view offers", presenter.StoresViewModel.OffersListMessage);
    }

    /// <summary>
    /// LP Store Calculator: selling an offer's ships to Jita's buy orders pays the sales tax, as for blueprints.
    /// </summary>
    [Fact]
    public async Task LpStoreCalculatorTakesTheSalesTaxOffTheJitaBuyProfit()
    {
        var uc = await SeededState.Start();
        await AppState.Get.Business.UpdateLoyaltyPoints(uc);
        await AppState.Get.Business.UpdateLoyaltyStoreOffers(1000035);
        // Jita's Rifter orders, as the market sync stores them.
        await AppState.Get.Business.UpdateRegionTypeOrders(10000002, 587);
        var workspace = new UtilitiesWorkspace(new DockPanel());
        await ((ICharacterPresenter)workspace).CharacterSelected(new CharacterItem(uc.CharacterId, uc.Name, 0)).ConfigureAwait(false);
        var presenter = new LpStoreCalculatorPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter).ConfigureAwait(false);
        await presenter.ModelSelected(Assert.Single(presenter.StoresViewModel.LpStores)).ConfigureAwait(false);

        await presenter.CalculateProfits().ConfigureAwait(false);

        // Two Rifters for 150,000 ISK and one Rifter, at Jita's best buy of 401,800.
        var rifters = presenter.StoresViewModel.Offers.Single(o => o.TypeId == 587);
        Assert.Equal(2 * 401800 * 0.964 - 150000 - 401800 * 1.015, rifters.JitaBuyProfit.Value, 2);
    }

    /// <summary>
    /// Market Statistics: a second export to the same file, over a shorter range, replaces the first.
    /// </summary>
    [Fact]
    public async Task SecondMarketTradesExportReplacesTheFile()
    {
        await SeededState.Start();
        var latest = await TestCoreState.ImportStationTrades();
        var presenter = new MarketTradesImportPresenter(new UtilitiesWorkspace(new DockPanel()));
        var vm = presenter.ViewModel;
        (vm.ExportStartDate, vm.ExportEndDate) = (latest.AddDays(-1), latest);
        await presenter.ExportStationTrades().ConfigureAwait(false);
        vm.ExportStartDate = latest;
        await presenter.ExportStationTrades().ConfigureAwait(false);

        // The header and the latest day's 6 rows.
        var lines = File.ReadAllLines(AppState.Get.DataFolder + $"Export/StationTrades_{latest:yyyy-MM-dd}.csv");
        Assert.Equal(7, lines.Length);
        Assert.Equal(6, lines.Count(line => line.Contains($";{latest:yyyy-MM-dd};")));
    }
}
