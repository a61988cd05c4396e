using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.UI.Workspace.Assets;
using GalraTec.Core.UI.Workspace.Contracts;
using GalraTec.Core.UI.Workspace.LpStoreBrowser;
using GalraTec.Core.UI.Workspace.PublicContracts;
using Xunit;
using static GalraTec.Tests.Workspaces.SeededProgram;

namespace GalraTec.Tests.Workspaces;

[Collection("CoreState")]
public class ContractsTests : SeededTests
{
    /// <summary>
    /// A1: the personal and corporation asset trees load side by side, priced, and a selected
    /// item shows where its type is stored; a location row has no trade data.
    /// </summary>
    [Fact]
    public async Task AssetsShowPricedTreesAndTheSelectedItemsWarehouse()
    {
        await StartSeeded();
        var presenter = Presenter<AssetsPresenter>(Open(dock => new AssetsWorkspace(dock)));
        var vm = presenter.CharacterAssetsViewModel;
        Until(() => vm.EsiExpires != null && presenter.CorpAssetsViewModel.EsiExpires != null);

        Assert.Equal((12, 3), (vm.ItemsInHangars, vm.LocationCount));
        Assert.Equal(36670000, vm.JitaSellValue);
        var jita = vm.RootNodes.Single(n => n.Name.StartsWith("Jita"));
        var tritanium = jita.Children.Single(n => n.TypeName == "Tritanium");
        Assert.NotEmpty(presenter.CorpAssetsViewModel.RootNodes);

        Wait(presenter.AssetSelected(tritanium, vm));
        Assert.NotEmpty(vm.WarehouseRoots);
        Wait(presenter.AssetSelected(jita, vm));
        Assert.Null(vm.WarehouseRoots);
    }

    /// <summary>K1: the pilot's and its corporation's contracts, and a contract's items.</summary>
    [Fact]
    public async Task ContractsListThePilotsAndCorporationsContracts()
    {
        await StartSeeded();
        var presenter = Presenter<ContractsPresenter>(Open(dock => new ContractsWorkspace(dock)));
        var mine = presenter.MyContractsViewModel;
        Until(() => mine.Contracts != null && presenter.CorpContractsViewModel.Contracts != null);

        Assert.Equal(4, mine.Contracts.Count);
        Assert.NotEmpty(presenter.CorpContractsViewModel.Contracts);
        Wait(presenter.ContractSelected(mine.Contracts.First(c => c.ContractId == 191000002), mine));
        Assert.NotEmpty(mine.ItemsOffered);
    }

    /// <summary>
    /// K2: public item-exchange contracts, refreshed from the server, with the items valued at Jita
    /// and each contract's profit and ROI over its price.
    /// </summary>
    [Fact]
    public async Task PublicContractsAreValuedAtJita()
    {
        await StartSeeded();
        var presenter = Presenter<PublicContractsPresenter>(Open(dock => new PublicContractsWorkspace(dock)));
        var vm = presenter.PublicContractsViewModel;
        Until(() => vm.Contracts != null);
        Wait(presenter.RefreshContracts());

        var rifter = vm.Contracts.Single(c => c.ContractId == 192000002);
        Wait(presenter.ContractSelected(rifter));
        var offered = Assert.Single(vm.ItemsOffered);
        Assert.True(offered.JitaSellValue > 0);

        Wait(presenter.CalculateProfits());
        Assert.Equal(rifter.JitaSellProfit / rifter.Price.Value, rifter.JitaSellRoi, 6);
        Assert.True(rifter.JitaSellProfit != 0);
    }

    /// <summary>K3: a store's offers with their Jita profit and ISK per LP.</summary>
    [Fact]
    public async Task LpStoreOffersShowJitaProfitAndIskPerLp()
    {
        await StartSeeded();
        var presenter = new LpStoresPresenter();
        Until(() => presenter.StoresViewModel.LpStores != null);
        Wait(presenter.ModelSelected(presenter.StoresViewModel.LpStores.Single()));

        var rifter = presenter.StoresViewModel.Offers.Single(o => o.Name == "Rifter");
        Assert.True(rifter.JitaSellProfit != 0);
        Assert.Equal(rifter.JitaSellProfit / rifter.LpCost, rifter.LpValueSell);
    }
}
