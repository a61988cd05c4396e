using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Net.Http;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.Sde;
using GalraTec.Core.UI;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Tests.Seed;
using GalraTec.Tests.Workspaces;

namespace GalraTec.Tests.Reports;

/// <summary>
/// The program's state over a fresh data folder holding the static data (imported by the setup
/// wizard's loaders) and the stand-in's character and its corporation, synced past the licence check as
/// the seeding step does.
/// </summary>
static class SeededState
{
    static EveServer.StandInServer s_server;
    static readonly HttpClient s_browser = new(new HttpClientHandler { AllowAutoRedirect = false });

    /// <summary>
    /// The program's UI state (LpStoreBrowserTests.Start), after tests that left a core-only state.
    /// </summary>
    internal static void UiState()
    {
        if (CoreState.Get is not AppState)
            typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        LpStoreBrowserTests.Start();
    }

    internal static async Task<UserCharacter> Start()
    {
        UiState();
        var appState = AppState.Get;
        s_server ??= StandIn.Start();
        EsiEndpoints.EsiBaseUrl = EsiEndpoints.SsoBaseUrl = EsiEndpoints.ImageBaseUrl = s_server.BaseUrl;
        EsiEndpoints.SsoSigningKey = s_server.SigningKey;
        CoreEndpoints.AccountServerUrl = s_server.BaseUrl.TrimEnd('/');
        appState.MainViewModel ??= new MainFormViewModel();
        await new SetupWizardPresenter().LoadSdeAll(Path.Combine(StandIn.RepoRoot, "tests", "GalraTec.Tests", "Core", "Data", "sde"));

        appState.EsiClient = new EsiClient("YOUR_ESI_CLIENT_ID", "http://localhost:8635/callback",
            async (authUrl, callbackUrl) => (await s_browser.GetAsync(authUrl)).Headers.Location.ToString());
        var business = appState.Business = new BusinessLogic(appState.EsiClient, appState.DataFolder);
        EsiClient.LicenseException = null;
        // The image folders the downloads are written into; the program does not make them yet.
        Directory.CreateDirectory(appState.DataFolder + "Media/Portraits");
        Directory.CreateDirectory(appState.DataFolder + "Media/Corps");
        var uc = await business.AddUserCharacter();
        await business.UpdateCorporation(appState.DB.GetCharacter(uc.CharacterId).CorporationId);
        // The character list shows this portrait for characters without one; the licence handler
        // decides as the program's does unlicensed: only characters it already holds.
        Core.TestCoreState.PutDefaultPortrait();
        appState.UserManager = new UserCharacterManager(c => Task.FromResult(business.VerifyUserCharacterExists(c.CharacterId)));
        appState.UserManager.Init();
        return uc;
    }
}
