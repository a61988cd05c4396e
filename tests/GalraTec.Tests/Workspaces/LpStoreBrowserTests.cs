using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.LpStoreBrowser;
using GalraTec.Tests.Seed;
using Xunit;

namespace GalraTec.Tests.Workspaces;

[Collection("CoreState")]
public class LpStoreBrowserTests
{
    /// <summary>
    /// The program's UI state over a fresh data folder and database, as the program starts
    /// (TRIAL edition, no licence).
    /// </summary>
    static EveServer.StandInServer s_server;

    internal static BusinessLogic Start()
    {
        if (AppState.Get == null)
            AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, "GalraTec", "galratec.sdf", "GalraTec!", LicenseTypes.None, DateTime.MinValue));
        AppState.Get.UiContext ??= new WindowsFormsSynchronizationContext();
        AppState.Get.DataFolder = Core.TestCoreState.NewDataFolder();
        AppState.Get.ConfigFolder = AppState.Get.DataFolder;
        // SdeLoader keeps the database of the first state it saw; each test has its own.
        Core.TestCoreState.UseDatabaseOf(AppState.Get.DataFolder + AppState.Get.DbFile);
        // ESI and pictures come from the stand-in, as the program's settings point them there.
        s_server ??= StandIn.Start();
        EsiEndpoints.EsiBaseUrl = EsiEndpoints.ImageBaseUrl = s_server.BaseUrl;
        AppState.Get.EsiClient = new EsiClient("YOUR_ESI_CLIENT_ID", "http://localhost:8635/callback", (authUrl, callbackUrl) => Task.FromResult<string>(null));
        var business = new BusinessLogic(AppState.Get.EsiClient, AppState.Get.DataFolder);
        // As the program starts: the licence check against the account server's stand-in, which
        // refuses.
        CoreEndpoints.AccountServerUrl = s_server.BaseUrl.TrimEnd('/');
        if (AppState.Get.AccountMgr == null)
            AppState.Get.Events.OnRun();
        AppState.Get.Business = business;
        return business;
    }

    [Fact]
    public async Task BrowserShowsStoredOffersAndKeepsEditedLpPrice()
    {
        Start();
        await AppState.Get.DB.UpdateLoyaltyStoreOffers(
        [
            new LoyaltyOffer { OfferId = 1, TypeId = 34, Quantity = 10, LpCost = 100, IskCost = 5000, RequiredItems = [] },
            new LoyaltyOffer { OfferId = 2, TypeId = 35, Quantity = 1, LpCost = 250, IskCost = 0, RequiredItems = [] },
        ], 1000035);

        // LpStoreBrowserWorkspace makes the presenter, which loads its view models at once.
        var presenter = new LpStoresPresenter();
        var vm = presenter.StoresViewModel;
        for (int i = 0; i < 100 && (vm.AllItems == null || presenter.PricesViewModel.LpPrices == null); i++)
            await Task.Delay(50);

        var store = Assert.Single(vm.LpStores);
        Assert.Equal(1000035, store.CorporationId);
        Assert.Equal(2, vm.AllItems.Count);

        await presenter.ModelSelected(store);
        Assert.Equal(new[] { 100, 250 }, vm.Offers.ConvertAll(o => o.LpCost).ToArray().OrderBy(x => x));

        // An LP price edited in the prices tab is stored and read back on the next load.
        var price = new LpPriceModel { CorporationId = 1000035, Price = 1234.5, Quantity = 1000 };
        await presenter.LpPriceModelChanged(price);
        var stored = Assert.Single(AppState.Get.Business.GetLpPrices(), p => p.CorporationId == 1000035);
        Assert.Equal(1234.5, stored.Price);
    }

    [Fact]
    public async Task NoStoreSelectedClearsTheOffers()
    {
        Start();
        var presenter = new LpStoresPresenter();
        await presenter.ModelSelected(null);
        Assert.Null(presenter.StoresViewModel.Offers);
        Assert.Equal("select loyalty point store to view offers", presenter.StoresViewModel.OffersListMessage);
        // Updating the offers of no store does nothing.
        await presenter.UpdateLoyaltyOffers(null);
    }
}
