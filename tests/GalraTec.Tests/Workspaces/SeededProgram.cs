using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Tests.Seed;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Tests.Workspaces;

/// <summary>
/// The program's UI state over a copy of a data folder seeded once by the seed test (the
/// stand-in's character and its synced data), with the stand-in servers answering and the
/// licence check refusing, as after "Update All" on an unlicensed start.
/// </summary>
static class SeededProgram
{
    static string s_seeded;
    static EveServer.StandInServer s_server;

    internal static async Task<CharacterItem> StartSeeded()
    {
        // A control made on the test's thread would make the UI context the thread's own, and the
        // program's blocking waits (the character list's) would then wait for this thread itself.
        // SeededTests puts it back after each test.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        SynchronizationContext.SetSynchronizationContext(null);
        if (s_seeded == null)
        {
            string folder = Path.Combine(Path.GetTempPath(), "galratec-seeded-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("GALRATEC_SEED_FOLDER", folder);
            try { await new SeedDataFolder().SeedsTheStandInCharacterAndItsData(); }
            finally { Environment.SetEnvironmentVariable("GALRATEC_SEED_FOLDER", null); }
            s_seeded = folder + "/";
        }
        string dataFolder = Core.TestCoreState.NewDataFolder();
        foreach (var file in Directory.GetFiles(s_seeded, "*.sdf"))
            File.Copy(file, dataFolder + Path.GetFileName(file));

        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, "GalraTec", "galratec.sdf", "GalraTec!", LicenseTypes.None, DateTime.MinValue));
        var state = AppState.Get;
        state.DataFolder = state.ConfigFolder = dataFolder;
        state.UiContext = new WindowsFormsSynchronizationContext();
        state.MainViewModel = new MainFormViewModel();
        state.Logger = new Logger(new FileStream(dataFolder + "test.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
        s_server ??= StandIn.Start();
        EsiEndpoints.EsiBaseUrl = EsiEndpoints.SsoBaseUrl = EsiEndpoints.ImageBaseUrl = s_server.BaseUrl;
        EsiEndpoints.SsoSigningKey = s_server.SigningKey;
        CoreEndpoints.AccountServerUrl = s_server.BaseUrl.TrimEnd('/');
        // The browser step of a sign-in: the stand-in's authorize answer redirects to the callback.
        var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        state.EsiClient = new EsiClient("YOUR_ESI_CLIENT_ID", "http://localhost:8635/callback",
            async (authUrl, callbackUrl) => (await browser.GetAsync(authUrl)).Headers.Location.ToString(), state.Logger);
        state.Business = new BusinessLogic(state.EsiClient, dataFolder, state.Logger);
        // As the program starts: the account server's stand-in refuses the licence, and without a
        // licence the program accepts the characters already in the database (GalraTecApp).
        state.Events.OnRun();
        // The character list shows this portrait for characters without one (the program puts it
        // into the data folder).
        Core.TestCoreState.PutDefaultPortrait();
        state.UserManager = new UserCharacterManager(uc => Task.FromResult(state.Business.VerifyUserCharacterExists(uc.CharacterId)));
        state.UserManager.Init();
        return state.UserManager.CharacterListViewModel.Characters[0];
    }

    /// <summary>
    /// Makes a workspace as the workspace manager does; its character list picks the first
    /// character, which starts the workspace's load.
    /// </summary>
    internal static T Open<T>(Func<DockPanel, T> create) where T : WorkspaceSelectorBase => create(new DockPanel());

    /// <summary>The presenter the workspace made and joined to its panes.</summary>
    internal static TP Presenter<TP>(object workspace) =>
        (TP)workspace.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).First(f => f.FieldType == typeof(TP)).GetValue(workspace);

    /// <summary>
    /// Runs the UI messages on the test's thread, as the program's message loop does, until the
    /// condition holds (the view models' notices reach the panes meanwhile).
    /// </summary>
    internal static void Until(Func<bool> done)
    {
        for (int i = 0; i < 3000 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Application.DoEvents();
        if (!done())
            throw new TimeoutException();
    }

    /// <summary>Waits for a task of a presenter the way <see cref="Until"/> waits.</summary>
    internal static void Wait(Task task)
    {
        Until(() => task.IsCompleted);
        task.GetAwaiter().GetResult();
    }
}

/// <summary>Tests over <see cref="SeededProgram"/>; each leaves the UI context's setting as it found it.</summary>
public abstract class SeededTests : IDisposable
{
    public void Dispose() => WindowsFormsSynchronizationContext.AutoInstall = true;
}
