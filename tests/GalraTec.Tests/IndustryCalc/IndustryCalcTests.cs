using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Http;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Sde;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using WeifenLuo.WinFormsUI.Docking;
using EveServer;
using GalraTec.Tests.Core;
using GalraTec.Tests.Seed;
using Xunit;

namespace GalraTec.Tests.IndustryCalc;

[Collection("CoreState")]
public class IndustryCalcTests
{
    static StandInServer s_standIn;

    /// <summary>
    /// The program's state over a new data folder whose database holds the tests' static data
    /// (a Rifter blueprint: 32000 Tritanium and 6000 Pyerite make one Rifter), and the industry
    /// workspace the calculator and the ledger live in.
    /// </summary>
    internal static async Task<IndustryWorkspace> StartIndustry()
    {
        // As the program starts: its state over the data folder, the servers' settings pointed at
        // the stand-ins, the ESI client and the business logic, then the licence check, which the
        // account server's stand-in refuses.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, "GalraTec", "galratec.sdf", "GalraTec!", LicenseTypes.None, DateTime.MinValue));
        var state = AppState.Get;
        state.DataFolder = state.ConfigFolder = TestCoreState.NewDataFolder();
        // The data folder gets the program's default portrait, shown for characters without one.
        var portrait = (string)typeof(CharacterListViewModel).GetField("Default_Portrait", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        Directory.CreateDirectory(Path.GetDirectoryName(portrait));
        using (var blank = new Bitmap(8, 8))
            blank.Save(portrait, ImageFormat.Png);
        state.Logger = new Logger(new FileStream(state.DataFolder + "test.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
        state.UiContext = new WindowsFormsSynchronizationContext();
        s_standIn ??= StandIn.Start();
        EsiEndpoints.EsiBaseUrl = EsiEndpoints.SsoBaseUrl = EsiEndpoints.ImageBaseUrl = s_standIn.BaseUrl;
        EsiEndpoints.SsoSigningKey = s_standIn.SigningKey;
        CoreEndpoints.AccountServerUrl = s_standIn.BaseUrl.TrimEnd('/');
        var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        state.EsiClient = new EsiClient("YOUR_ESI_CLIENT_ID", "http://localhost:8635/callback",
            async (authUrl, callbackUrl) => (await browser.GetAsync(authUrl)).Headers.Location.ToString(), state.Logger);
        var business = state.Business = new BusinessLogic(state.EsiClient, state.DataFolder, state.Logger);
        state.Events.OnRun();
        state.UserManager = new UserCharacterManager(_ => Task.FromResult(false));
        state.MainViewModel = new MainFormViewModel();

        // The setup wizard's static data import, into this database.
        typeof(SdeLoader).GetField("connectionString", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, "Data Source=" + state.DataFolder + state.DbFile);
        await SeedDataFolder.ImportStaticData(AppDomain.CurrentDomain.BaseDirectory + "/Core/Data/sde/");
        // Industry: 4 % less manufacturing time a level; Science: 5 % less copying time a level.
        await SdeLoader.LoadTypeDogma_New(AppDomain.CurrentDomain.BaseDirectory + "/IndustryCalc/Data/typeDogma.yaml");
        // The data enters behind the refused licence through the program's sync steps.
        EsiClient.LicenseException = null;
        // The stand-in's pilot, added through SSO and synced as "Update All" does: a Rifter BPO
        // (ME 10, TE 20) and a copy, Industry V, minerals in Jita, and Jita's orders.
        var uc = await business.AddUserCharacter();
        await business.UpdateCorporation(AppState.Get.DB.GetCharacter(uc.CharacterId).CorporationId);
        await business.UpdateBlueprints(uc);
        await business.UpdateCharacterSkills(uc);
        await business.UpdateAssets(uc);
        await business.UpdateRegionOrders(10000002);
        await business.BatchUpdateMarketStatisticsForProductSet(10000002, 10, [587]);
        // The markets to buy from and sell to: Jita, the only hub of the tests' static data.
        state.DB.AddMarketOption(new MarketOptionModel { MarketId = -60003760, DisplayName = "Jita Buy", SystemId = 30000142, RegionId = 10000002, BuyOrders = true, ShowInBuy = true, ShowInSell = true });
        state.DB.AddMarketOption(new MarketOptionModel { MarketId = 60003760, DisplayName = "Jita Sell", SystemId = 30000142, RegionId = 10000002, ShowInBuy = true, ShowInSell = true });
        // The account server refuses every licence; the pilot is listed all the same.
        state.UserManager.Init();
        return new IndustryWorkspace(new DockPanel());
    }

    /// <summary>
    /// The pilot owns a Rifter BPO (ME 10); the calculator, working in Jita with custom prices,
    /// lists it with what its materials cost and what the ship sells for.
    /// </summary>
    [Fact]
    public async Task CalculatorPricesTheOwnedRifterBlueprint()
    {
        var workspace = await StartIndustry();
        var pilot = AppState.Get.UserManager.CharacterListViewModel.Characters.Single();
        var prices = IndustryCustomPriceCache.Get;
        await prices.SetProductPrice(34, 5, null);
        await prices.SetProductPrice(35, 10, null);
        await prices.SetProductPrice(587, null, 1000000);
        await ((ICharacterPresenter)workspace).CharacterSelected(pilot);
        // The calculator works in Jita, the only system of the static data.
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;

        // As the workspace opens a calculator tab.
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        presenter.ViewModel.UsePriceOverrides = true;
        await presenter.UpdateCanvas();

        // Built from the BPO at ME 10: 28800 Tritanium at 5 and 5400 Pyerite at 10; sold at 1 000 000
        // less the market's taxes.
        var rifter = Assert.Single(presenter.ViewModel.RootNodes);
        Assert.Equal("Rifter", rifter.Name);
        Assert.Equal(198000, rifter.Cost);
        Assert.Equal(1000000, rifter.SellValue);
        Assert.InRange(rifter.Profits.Value, 700000, 1000000 - 198000 - 1);
    }
}
