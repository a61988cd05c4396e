namespace GalraTec.Core.UI;

using Subscription;
using System;
using System.Threading.Tasks;
using Config;
using Navigation;
using UserManager;

/// <summary>
/// AppState Presenter for the GalraTec application.
/// </summary>
internal sealed class AppState: CoreState
{
    #region Singelton Base

    /// <summary>
    /// Gets the singleton instance.
    /// </summary>
    /// <value>
    /// The singleton instance.
    /// </value>
    internal static AppState Get => (AppState)s_state!;

    /// <summary>
    /// Sets the singleton instance.
    /// </summary>
    /// <param name="appBase">The application base.</param>
    internal static void SetSingleton(AppState appBase)
    {
        // SetSingleton may be called only once; a second call throws. Until then, Get returns
        // null.
        if (s_state != null)
        {
            throw new InvalidOperationException("AppState is already initialized");
        }
        s_state = appBase;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AppState"/> class.
    /// </summary>
    /// <param name="edition">The edition.</param>
    /// <param name="uniqueName">Name of the unique.</param>
    /// <param name="dbFile"></param>
    /// <param name="appTitle"></param>
    /// <param name="licType"></param>
    /// <param name="expires"></param>
    internal AppState(GalraTecEditions edition, string uniqueName, string dbFile, string appTitle, LicenseTypes licType, DateTime expires) : base(edition, uniqueName, dbFile, licType, expires)
    {
        AppTitle = appTitle;
    }

    /// <summary>
    /// Inits some settings from the configuration...
    /// </summary>
    internal void InitSetupSettings()
    {
        // Missing keys fall back to stage -1 cast to SetupState, external browser on, Linux off
        // and Mac off. Fields are set directly so that loading does not write the values back to
        // config.
        _setupStage = (SetupState)(ConfigManager.GetSetupSettings()["stage"].GetValueOrDefault(-1));
        _useExternalBrowser = ConfigManager.GetPaneSettings("generalSettings").Settings["externalBrowser"].GetValueOrDefault(true);
        _isLinux = ConfigManager.GetPaneSettings("generalSettings").Settings["isLinux"].GetValueOrDefault(false);
        // Unlike the lines above, this goes through the setter. When the stored value is true, it
        // writes config again and updates the SSO client through Get, so SetSingleton must run
        // first.
        IsMacCrossover = ConfigManager.GetPaneSettings("generalSettings").Settings["isMacCrossover"].GetValueOrDefault(false);
    }
    #endregion
    #region Global Access Properties
    /// <summary>
    /// Name of the actual app!
    /// </summary>
    public string AppTitle { get; }

    /// <summary>
    /// The UI synchronization context.
    /// </summary>
    public SynchronizationContext UiContext
    { get; internal set; }

    /// <summary>
    /// Main ViewModel to share data between MainForm and other Controls.
    /// </summary>
    public MainFormViewModel MainViewModel
    { get; internal set; }

    /// <summary>
    /// Presenter that enables running Background Tasks.
    /// </summary>
    public MainFormPresenter MainPresenter
    { get; internal set; }

    /// <summary>
    /// Workspace useful for serialization
    /// </summary>
    public WorkspaceManager WorkspaceMgr
    { get; internal set; }

    /// <summary>
    /// User accounts and characters
    /// </summary>
    public UserCharacterManager UserManager
    { get; internal set; }

    /// <summary>
    /// Access the main application.
    /// </summary>
    public GalraTecAppBase App
    { get; internal set; }

    /// <summary>
    /// Gets or sets the setup stage; changes are saved to the configuration.
    /// </summary>
    /// <value>The state of the setup.</value>
    private SetupState _setupStage;
    public SetupState SetupStage
    {
        get { return _setupStage; }
        // Unchanged values return early, so config is written only when the stage really changes.
        set { if (_setupStage == value) { return; }
            _setupStage = value;
            ConfigManager.GetSetupSettings()["stage"].Value = (int)value;
        }
    }

    /// <summary>
    /// Should we try to open browsers in an external browser
    /// </summary>
    private bool _useExternalBrowser;
    public bool UseExternalBrowser
    {
        get { return _useExternalBrowser; }
        set { if (_useExternalBrowser == value) { return; }
            _useExternalBrowser = value;
            ConfigManager.GetPaneSettings("generalSettings").Settings["externalBrowser"].Checked = value;
        }
    }

    /// <summary>
    /// Should we use linux browser commands
    /// </summary>
    private bool _isLinux;
    public bool IsLinux
    {
        get { return _isLinux; }
        set { if (_isLinux == value) { return; }
            _isLinux = value;
            ConfigManager.GetPaneSettings("generalSettings").Settings["isLinux"].Checked = value;
        }
    }

    /// <summary>
    /// Are we running on a Mac under CrossOver
    /// </summary>
    private bool _isMacCrossover;
    public bool IsMacCrossover
    {
        get { return _isMacCrossover; }
        set { if (_isMacCrossover == value) { return; }
            _isMacCrossover = value;
            ConfigManager.GetPaneSettings("generalSettings").Settings["isMacCrossover"].Checked = value;
            // This goes through the singleton, not this instance, to reach the ESI client.
            Get.EsiClient.SSO.IsMac_Crossover = value;
        }
    }

    protected override async Task OnHourly()
    {
        // Runs are skipped while the setup wizard is open or an earlier run has not finished, so
        // hourly work never overlaps.
        if (SetupWizardRunning || BackgroundProcessRunning) { return; }
        BackgroundProcessRunning = true;
        try
        {
            await base.OnHourly().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            // Failures are logged and not rethrown, so one bad run does not stop the timer. The
            // finally block clears the flag so the next hour can run.
            Logger.Error("Failed executing timed background tasks", e);
        }
        finally
        {
            BackgroundProcessRunning = false;
        }

    }

    #endregion
}
