namespace GalraTec.Core.UI;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using EsiSharp;
using Models;
using Navigation;
using UserManager;
using Utils;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
/// Base of the GalraTec application: picks the data folder, builds the ESI client, the business
/// logic and the main form with its navigation bar, and lets the derived app decide on licences
/// and workspaces.
/// </summary>
internal abstract class GalraTecAppBase : AppBase
{
    #region Field Members

    /// <summary>
    /// The EVE SSO sends the sign-in result here; the external browser sign-in listens on it.
    /// </summary>
    private const string SsoCallbackUrl = "http://localhost:8635/callback";

    /// <summary>
    /// How long the external browser sign-in waits for the callback before giving up.
    /// </summary>
    private static readonly TimeSpan SsoCallbackTimeout = TimeSpan.FromMinutes(5);

    /// <summary>
    /// The navigation buttons, top to bottom. Derived apps may add to it up to OnCreateMainForm.
    /// </summary>
    protected List<NavSetting> _navSettings;

    private readonly string _esiClientId;
    private readonly ProductInfoHeaderValue[] _userAgents;
    private MainForm _mainForm;

    private bool _repairDb;
    private bool _defaultPosition;
    private bool _extBrowser;
    private bool _intBrowser;
    private bool _linux;
    private bool _macCrossover;

    #endregion

    #region CCTOR

    /// <summary>
    /// AppState is set by the derived constructor after this one returns, so nothing here reads it.
    /// </summary>
    protected GalraTecAppBase(List<NavSetting> navSettings, string esiClientId, ProductInfoHeaderValue[] userAgents)
    {
        _navSettings = new List<NavSetting>(navSettings);
        _esiClientId = esiClientId;
        _userAgents = userAgents;
    }

    #endregion

    #region Properties

    /// <summary>
    /// The main form's dock panel, which every workspace docks its panes into.
    /// </summary>
    protected DockPanel DockPanel => _mainForm?.DockPanel;

    /// <summary>
    /// Owner of the app's dialogs.
    /// </summary>
    internal Form AppMainForm => MainForm;

    /// <summary>
    /// The file that remembers the data folder between starts.
    /// </summary>
    private static string DataFolderFile => Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppState.Get.UniqueName, "DataFolder.txt");

    #endregion

    #region Overridables

    /// <summary>
    /// Decides whether a user character may be used; handed to the UserCharacterManager.
    /// </summary>
    protected abstract Task<bool> OnVerifyLicense(UserCharacter userCharacter);

    /// <summary>
    /// Creates the workspace of a navigation key; handed to the WorkspaceManager.
    /// </summary>
    protected abstract WorkspaceBase OnCreateWorkspace(WorkspaceKey navKey);

    /// <summary>
    /// Where the version information of the app is found.
    /// </summary>
    protected abstract string GetVersionInfoUrl();

    #endregion

    #region Start

    /// <summary>
    /// Runs before the splash: the switches, the data folder, the log, and the -default and
    /// -repairdb work. False ends the app.
    /// </summary>
    protected override bool OnInitialize()
    {
        if (CommandLine != null)
        {
            foreach (var arg in CommandLine)
            {
                if (arg[0] is '-' or '/')
                {
                    switch (arg[1..])
                    {
                        case "extbrowser":
                            _extBrowser = true;
                            break;
                        case "intbrowser":
                            _intBrowser = true;
                            break;
                        case "linux":
                            _linux = true;
                            break;
                        case "macCrossover":
                            _macCrossover = true;
                            break;
                        case "repairdb":
                            _repairDb = true;
                            break;
                        case "default":
                            _defaultPosition = true;
                            break;
                    }
                }
            }
        }

        if (!InitDataFolder())
        {
            return false;
        }

        var appState = AppState.Get;
        var logsFolder = appState.DataFolder + "logs" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(logsFolder);
        appState.Logger = new Logger(new FileStream($"{logsFolder}{appState.UniqueName}_{DateTime.Now:yyyy-MM-dd}.log",
            FileMode.Append, FileAccess.Write, FileShare.ReadWrite));

        if (_defaultPosition)
        {
            // The defaults bring back the first-launch placement of the main window. Mono resets
            // only settings it has read, and reading one reads them all.
            _ = Properties.Settings.Default.FirstLaunch;
            Properties.Settings.Default.Reset();
        }

        if (_repairDb)
        {
            using var repairDbForm = new RepairDbForm(true);
            if (repairDbForm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
        }

        return base.OnInitialize();
    }

    /// <summary>
    /// Asks for the data folder on the first start, with -first, or when the remembered one is
    /// gone, and sets DataFolder and ConfigFolder. False when the user closed the dialog.
    /// </summary>
    private bool InitDataFolder()
    {
        string dataFolder = File.Exists(DataFolderFile) ? File.ReadAllText(DataFolderFile).Trim() : null;

        if (ForceFirst || string.IsNullOrEmpty(dataFolder) || !Directory.Exists(dataFolder))
        {
            var missing = !ForceFirst && !string.IsNullOrEmpty(dataFolder);
            using var firstTimeForm = new FirstTimeForm(missing, dataFolder);
            if (firstTimeForm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            dataFolder = firstTimeForm.DataFolderPath;
            Directory.CreateDirectory(Path.GetDirectoryName(DataFolderFile));
            File.WriteAllText(DataFolderFile, dataFolder);
        }

        var appState = AppState.Get;
        // Paths are joined to these by plain concatenation, so both end with a separator.
        appState.DataFolder = dataFolder.TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        appState.ConfigFolder = appState.DataFolder + "config" + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(appState.ConfigFolder);

        // The default images (portrait, question mark) come with the program into a new data folder.
        var media = Path.Combine(AppContext.BaseDirectory, "Media");
        if (Directory.Exists(media))
        {
            Directory.CreateDirectory(appState.DataFolder + "Media");
            // Portraits and corporation logos are downloaded into these.
            Directory.CreateDirectory(appState.DataFolder + "Media/Portraits");
            Directory.CreateDirectory(appState.DataFolder + "Media/Corps");
            foreach (var file in Directory.GetFiles(media))
            {
                var target = Path.Combine(appState.DataFolder + "Media", Path.GetFileName(file));
                if (!File.Exists(target))
                    File.Copy(file, target);
            }
        }
        return true;
    }

    /// <summary>
    /// Builds the ESI client and the business logic (which creates or upgrades the database) and
    /// reads the setup settings.
    /// </summary>
    protected override bool OnStartup()
    {
        var appState = AppState.Get;

        // View models capture this context when they are made, so it is set before the first one.
        // Controls made later leave it in place.
        WindowsFormsSynchronizationContext.AutoInstall = false;
        SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
        appState.UiContext = SynchronizationContext.Current;
        Application.AddMessageFilter(new WinFormsCompat.AcceptButtonFilter());

        // The start command may point the servers elsewhere, e.g. at stand-ins on this machine.
        EsiEndpoints.EsiBaseUrl = Environment.GetEnvironmentVariable("GALRATEC_ESI_URL") ?? EsiEndpoints.EsiBaseUrl;
        EsiEndpoints.SsoBaseUrl = Environment.GetEnvironmentVariable("GALRATEC_SSO_URL") ?? EsiEndpoints.SsoBaseUrl;
        EsiEndpoints.ImageBaseUrl = Environment.GetEnvironmentVariable("GALRATEC_IMAGE_URL") ?? EsiEndpoints.ImageBaseUrl;
        EsiEndpoints.SsoSigningKey = Environment.GetEnvironmentVariable("GALRATEC_SSO_KEY") ?? EsiEndpoints.SsoSigningKey;
        CoreEndpoints.AccountServerUrl = Environment.GetEnvironmentVariable("GALRATEC_ACCOUNT_URL") ?? CoreEndpoints.AccountServerUrl;
        CoreEndpoints.StationTradesListUrl = Environment.GetEnvironmentVariable("GALRATEC_STATIONTRADES_LIST_URL") ?? CoreEndpoints.StationTradesListUrl;
        CoreEndpoints.StationTradesDownloadUrl = Environment.GetEnvironmentVariable("GALRATEC_STATIONTRADES_DOWNLOAD_URL") ?? CoreEndpoints.StationTradesDownloadUrl;

        appState.EsiClient = new EsiClient(_esiClientId, SsoCallbackUrl, OnSsoAuthorize, appState.Logger, _userAgents);
        appState.Business = new BusinessLogic(appState.EsiClient, appState.DataFolder, appState.Logger);
        appState.App = this;
        appState.InitSetupSettings();

        // A switch overrides the saved setting and is saved in its place.
        if (_extBrowser)
            appState.UseExternalBrowser = true;
        if (_intBrowser)
            appState.UseExternalBrowser = false;
        if (_linux)
            appState.IsLinux = true;
        if (_macCrossover)
            appState.IsMacCrossover = true;

        return base.OnStartup();
    }

    /// <summary>
    /// Starts the subscription check and the clocks, and makes the user character manager.
    /// </summary>
    protected override void OnRun()
    {
        var appState = AppState.Get;

        // Invinire builds the account manager, which the main form presenter listens to.
        appState.Events.OnRun();
        appState.Events.StartClocks();
        appState.UserManager = new UserCharacterManager(OnVerifyLicense);

        base.OnRun();
    }

    /// <summary>
    /// Makes the main form, its presenter, the navigation bar and the workspace manager.
    /// </summary>
    protected override void OnCreateMainForm()
    {
        var appState = AppState.Get;

        _mainForm = new MainForm();
        MainForm = _mainForm;

        var presenter = new MainFormPresenter(this);
        appState.MainPresenter = presenter;
        appState.MainViewModel = presenter.ViewModel;
        _mainForm.SetPresenter(presenter);

        // Loading the characters writes refusals to the main view model, so it runs after it.
        appState.UserManager.Init();

        _mainForm.NavigationBar.SetNavSettings(_navSettings);
        appState.WorkspaceMgr = new WorkspaceManager(_mainForm.NavigationBar, _mainForm.DockPanel, OnCreateWorkspace);

        base.OnCreateMainForm();
    }

    #endregion

    #region SSO sign-in

    /// <summary>
    /// Gets the EVE SSO callback for a sign-in page: in the desktop's browser, or with -intbrowser
    /// in the app's own browser window. Null when the user gave up.
    /// </summary>
    private async Task<string> OnSsoAuthorize(string authUrl, string callbackUrl)
    {
        if (!AppState.Get.UseExternalBrowser)
        {
            return (string)_mainForm.Invoke(new Func<string>(() =>
            {
                using var loginForm = new EveSsoLoginForm(authUrl, callbackUrl);
                return loginForm.ShowDialog(AppMainForm) == DialogResult.OK ? loginForm.CallbackResult : null;
            }));
        }

        var callback = new Uri(callbackUrl);
        using var listener = new HttpListener();
        listener.Prefixes.Add($"{callback.Scheme}://{callback.Authority}/");
        listener.Start();

        OpenWithDesktop(authUrl);

        var deadline = Task.Delay(SsoCallbackTimeout);
        while (true)
        {
            var contextTask = listener.GetContextAsync();
            if (await Task.WhenAny(contextTask, deadline).ConfigureAwait(false) == deadline)
            {
                return null;
            }

            var context = await contextTask.ConfigureAwait(false);
            // Browsers also ask for other paths of the same host (e.g. the favicon).
            var isCallback = context.Request.Url.AbsolutePath == callback.AbsolutePath;
            var page = Encoding.UTF8.GetBytes(isCallback
                ? "<html><body>GalraTec! has received the sign-in. You can close this window.</body></html>"
                : string.Empty);
            context.Response.StatusCode = isCallback ? 200 : 404;
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = page.Length;
            context.Response.OutputStream.Write(page, 0, page.Length);
            context.Response.Close();

            if (isCallback)
            {
                return context.Request.Url.ToString();
            }
        }
    }

    /// <summary>
    /// Opens a URL or folder with the desktop's opener: shell-executed on Windows; Mono can't
    /// shell-execute either, so there it is handed to xdg-open.
    /// </summary>
    internal static void OpenWithDesktop(string target)
    {
        Process.Start(Environment.OSVersion.Platform == PlatformID.Unix
            ? new ProcessStartInfo("xdg-open", $"\"{target}\"")
            : new ProcessStartInfo(target) { UseShellExecute = true });
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Shows the app's message box over the main form, from any thread.
    /// </summary>
    internal DialogResult ShowMessagebox(string caption, string message, GalraTecMessageBox.IconType icon, params DialogResult[] buttons)
    {
        var owner = MainForm;
        if (owner != null && owner.InvokeRequired)
        {
            return (DialogResult)owner.Invoke(new Func<DialogResult>(() => GalraTecMessageBox.Show(owner, caption, message, icon, buttons)));
        }

        return GalraTecMessageBox.Show(owner, caption, message, icon, buttons);
    }

    /// <summary>
    /// Shows a plain message box over the main form, from any thread.
    /// </summary>
    internal DialogResult ShowModal(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        var owner = MainForm;
        if (owner != null && owner.InvokeRequired)
        {
            return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(owner, message, caption, buttons, icon)));
        }

        return MessageBox.Show(owner, message, caption, buttons, icon);
    }

    /// <summary>
    /// Opens the workspace of a key.
    /// </summary>
    internal Task Navigate(WorkspaceKey key)
    {
        return Navigate(key, null);
    }

    /// <summary>
    /// Opens the workspace of a key and in it the named pane. A pane named without a key
    /// ("AccountManager", "EsiSync") is one of the Settings panes.
    /// </summary>
    internal async Task Navigate(WorkspaceKey key, string paneName)
    {
        if (key == WorkspaceKey.None)
        {
            key = WorkspaceKey.Settings;
        }

        await _mainForm.NavigationBar.SelectWorkspace(key);

        if (paneName != null)
        {
            AppState.Get.WorkspaceMgr.ActiveWorkspace.SelectPane(paneName);
        }
    }

    #endregion

    #region Exceptions

    /// <summary>
    /// The UI thread's context. What a posted callback throws (e.g. an exception leaving an async
    /// void handler) goes to Application.ThreadException, as on .NET; Mono's own context keeps it
    /// in the callback's unread result.
    /// </summary>
    private sealed class UiSynchronizationContext : SynchronizationContext
    {
        private readonly WindowsFormsSynchronizationContext _context = new();

        public override void Post(SendOrPostCallback d, object state) => _context.Post(s =>
        {
            try { d(s); }
            catch (Exception ex) { Application.OnThreadException(ex); }
        }, state);

        public override void Send(SendOrPostCallback d, object state) => _context.Send(d, state);

        public override SynchronizationContext CreateCopy() => this;
    }

    /// <summary>
    /// Shows the error; Cancel closes the app, any other answer keeps it running.
    /// </summary>
    protected override bool OnUnhandledUiThreadException(UnhandledUiThreadExceptionEventArgs e)
    {
        AppState.Get?.Logger?.Error("Unhandled UI thread exception", e.Exception);
        e.ExitApplication = EsiErrorUiHelper.RetryMessageBox(AppMainForm, e.Exception) == DialogResult.Cancel;
        base.OnUnhandledUiThreadException(e);
        return true;
    }

    #endregion
}
