using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.UI.Workspace.Assets;
using GalraTec.Core.UI.Workspace.Wallet;
using Xunit;
using static GalraTec.Tests.Workspaces.SeededProgram;

namespace GalraTec.Tests.Workspaces;

[Collection("CoreState")]
public class WalletTests : SeededTests
{
    /// <summary>
    /// W1 and W2: the personal wallet (balance, transactions, loyalty points and a store's offers)
    /// and the corporation's wallets, as the wallet workspace loads them for the pilot.
    /// </summary>
    [Fact]
    public async Task WalletsShowBalancesTransactionsAndLoyaltyPoints()
    {
        await StartSeeded();
        var workspace = Open(dock => new WalletWorkspace(dock));
        var personal = Presenter<WalletPresenter>(workspace);
        var corp = Presenter<CorpWalletsPresenter>(workspace);
        Until(() => personal.WalletViewModel.EsiExpires != null && personal.LpViewModel.EsiExpires != null
            && personal.TransactionsViewModel.MarketTransactions != null && corp.TransactionsViewModel.MarketTransactions != null);

        Assert.Equal(184250310.55, personal.WalletViewModel.Balance);
        Assert.Contains(personal.TransactionsViewModel.MarketTransactions, t => t.TypeName == "Megacyte");
        var navy = Assert.Single(personal.LpViewModel.LoyaltyPoints);
        Assert.Equal((48250, 48250), (navy.Points, personal.WalletViewModel.TotalLoyaltyPoints));
        Wait(personal.LpModelSelected(navy));
        Assert.Equal(new[] { 900, 1500, 6000 }, personal.LpViewModel.Offers.Select(o => o.LpCost).OrderBy(c => c));

        Assert.Equal(538500450.2, corp.WalletViewModel.Balance);
        Assert.Equal(5, corp.TransactionsViewModel.MarketTransactions.Count);
    }

    /// <summary>
    /// A2: an asset's details and the hub prices it could sell at; an item that
    /// isn't in the assets leaves the details as they were.
    /// </summary>
    [Fact]
    public async Task AssetDetailsShowTheItemAndItsHubPrices()
    {
        await StartSeeded();
        var presenter = new AssetDetailsPresenter();
        Wait(presenter.SetAssetModel(1040000001));
        var vm = presenter.AssetDetailsViewModel;
        Assert.Equal("Tritanium", vm.AssetName);
        Assert.Equal(1250000, vm.Quantity);
        Assert.NotEmpty(vm.HubSellPrices);

        Wait(presenter.SetAssetModel(-1));
        Assert.Equal("Tritanium", vm.AssetName);
    }
}
