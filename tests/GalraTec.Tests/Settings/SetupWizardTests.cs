using System.IO;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Tests.Reports;
using Xunit;

namespace GalraTec.Tests.Settings;

[Collection("CoreState")]
public class SetupWizardTests
{
    /// <summary>
    /// The wizard's first step on a fresh database: the static data named by the update catalogue is
    /// downloaded, unzipped and imported, and the station-trade packages are imported, all from the
    /// stand-in server.
    /// </summary>
    [Fact]
    public async Task FreshDatabaseImportsTheCataloguesStaticDataAndStationTrades()
    {
        SeededState.UiState();
        var appState = AppState.Get;
        CoreEndpoints.StationTradesListUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades";
        CoreEndpoints.StationTradesDownloadUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades/{0}";
        // As the main window's update check leaves it for the wizard.
        appState.MainViewModel = new MainFormViewModel { SdeUpdateInfo = (await appState.AccountMgr.GetUpdateInfoAsync()).LatestStable.Sde };
        appState.SetupStage = SetupState.FreshDatabase;

        var presenter = new SetupWizardPresenter();
        presenter.Init();
        await presenter.StartSetupJobs();

        var vm = presenter.ViewModel;
        Assert.Equal("static data complete", vm.SdeStatus);
        Assert.Equal("2026.12.01", appState.DB.GetEntityVersion(GuruVersionType.ICCPSDE));
        Assert.True(File.Exists(appState.DataFolder + "sde/types.yaml"));
        Assert.Equal("Tritanium", appState.DB.GetItemType(34).Name);
        Assert.Equal(new System.DateTime(2026, 11, 30), appState.StationStatsDB.GetLatesTradeStatsDate());
        Assert.Equal(SetupState.DatabaseReady, appState.SetupStage);
        Assert.Equal("Add First Character...", vm.ButtonText);
    }
}
