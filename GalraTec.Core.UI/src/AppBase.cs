namespace GalraTec.Core.UI;

using Microsoft.VisualBasic.ApplicationServices;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Utils;

using UnhandledExceptionEventArgs = System.UnhandledExceptionEventArgs;

/// <summary>
/// Class to base applications on.
/// </summary>
internal class AppBase
{
    #region Field Members

    /// <summary>
    /// The command line
    /// </summary>
    protected string[] CommandLine;
    /// <summary>
    /// The force first time run
    /// </summary>
    protected bool ForceFirst;

    private Thread _splashThread;

    #endregion

    #region Events

    /// <summary>
    /// Occurs when the application starts execution.
    /// </summary>
    public event Action<StartupEventArgs> Startup;

    /// <summary>
    /// Occurs when the new main form is shown
    /// </summary>
    public event Action MainFormShown;

    /// <summary>
    /// Occurs when the application is shutting down.
    /// </summary>
    public event Action Shutdown;

    /// <summary>
    /// Occurs when the unhandled domain exception.
    /// </summary>
    public event Action<UnhandledExceptionEventArgs> UnhandledDomainException;

    /// <summary>
    /// Occurs when the unhandled UI thread exception.
    /// </summary>
    public event Action<UnhandledUiThreadExceptionEventArgs> UnhandledUiThreadException;

    #endregion

    #region Protected Properties

    /// <summary>
    /// Gets or sets the splash screen.
    /// </summary>
    /// <value>
    /// The splash screen.
    /// </value>
    protected Form SplashScreen { get; set; }

    /// <summary>
    /// Gets or sets the main form.
    /// </summary>
    /// <value>
    /// The main form.
    /// </value>
    protected Form MainForm { get; set; }

    #endregion

    #region CCTOR

    /// <summary>
    /// Initializes the <see cref="AppBase"/> class.
    /// </summary>
    public AppBase()
    {
        // This only reports exceptions from any thread that nothing caught. It cannot keep the
        // process alive.
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

        Application.ThreadException += Application_ThreadException;
        // With CatchException, UI-thread exceptions go to ThreadException instead of ending the
        // process. WinForms rejects this call once a window has been created, so AppBase must be
        // constructed before any form.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

        Application.ApplicationExit += Application_ApplicationExit;
    }

    /// <summary>
    /// A quirky thing in .Net... You MUST call these before creating any splash screen or main form.
    /// Put this method as the first line of code in your Main()
    /// </summary>
    /// <param name="commandLine"></param>
    public static void DpiInit(string[] commandLine)
    {
        // SystemAware is used when no DPI switch is given. If several are given, the last one
        // wins.
        var hdMode = HighDpiMode.SystemAware;

        if (commandLine != null)
        {
            foreach (var arg in commandLine)
            {
                // A switch needs a leading '-' or '/' and is matched case-sensitively. For example
                // "/nodpi" and "-nodpi" both give DpiUnaware, while "/NoDpi" is ignored.
                if (arg[0] is '-' or '/')
                {
                    switch (arg[1..])
                    {
                        case "dpimonitorv2":
                            {
                                hdMode = HighDpiMode.PerMonitorV2;
                                break;
                            }

                        case "dpiaware":
                            {
                                hdMode = HighDpiMode.SystemAware;
                                break;
                            }

                        case "nodpi":
                            {
                                hdMode = HighDpiMode.DpiUnaware;
                                break;
                            }
                    }
                }
            }
        }

        // These settings only take effect before the first window exists. That is why DpiInit must
        // run before the splash screen or main form is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetHighDpiMode(hdMode);
        DarkModeSupport.SetDarkAppMode();
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Runs the GalraTec application.
    /// </summary>
    public void Run()
    {
        // A null command line skips switch handling, so ForceFirst keeps its current value.
        Run(null);
    }

    /// <summary>
    /// Runs the GalraTec application.
    /// </summary>
    /// <param name="commandLine">The command line.</param>
    public void Run (string[] commandLine)
    {
        CommandLine = commandLine;
        if (commandLine != null)
        {
            HandleCommandLine(commandLine);
        }

        // The steps run in order: initialize, splash, startup, run, main form, then the message
        // loop. The splash is shown before Startup so it is on screen during startup work.
        if (!OnInitialize())
        {
            return;
        }

        OnCreateSplashScreen();
        ShowSplashScreen();
        // If a Startup handler sets Cancel, Run returns without creating the main form or running
        // its loop.
        if (!OnStartup())
        {
            return;
        }

        OnRun();
        OnCreateMainForm();
        // This must come before Application.Run so the Shown handler is attached before the form
        // first appears.
        ScheduleHideSplashScreen();
        // This blocks until the main form closes and the loop ends.
        Application.Run(MainForm);
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Handles the command line.
    /// </summary>
    /// <param name="commandLine">The command line.</param>
    /// <returns></returns>
    private bool HandleCommandLine(string[] commandLine)
    {
        // Only "first" is recognised here; other switches are ignored. The result is always true.
        foreach (var arg in commandLine)
        {
            if (arg[0] is '-' or '/')
            {
                switch (arg[1..])
                {
                    case "first":
                    {
                        ForceFirst = true;
                        break;
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Called to initialize.
    /// </summary>
    /// <returns></returns>
    protected virtual bool OnInitialize()
    {
        return true;
    }

    /// <summary>
    /// Called to create the splash screen if you want one.
    /// </summary>
    protected virtual void OnCreateSplashScreen()
    {
    }

    /// <summary>
    /// Shows the splash screen.
    /// </summary>
    protected void ShowSplashScreen()
    {
        if (SplashScreen != null)
        {
            // The splash runs its own message loop on a separate thread so it keeps painting while
            // this thread does startup work. WinForms needs an STA thread for this.
            _splashThread = new Thread(() => Application.Run(SplashScreen));
            _splashThread.SetApartmentState(ApartmentState.STA);
            _splashThread.Start();
        }
    }

    /// <summary>
    /// Called when the application starts.
    /// </summary>
    /// <returns></returns>
    protected virtual bool OnStartup()
    {
        var ea = new StartupEventArgs(null);

        Startup?.Invoke(ea);

        return !ea.Cancel;
    }

    /// <summary>
    /// Called when running.
    /// </summary>
    protected virtual void OnRun()
    {
    }

    /// <summary>
    /// Called to create the application main form.
    /// </summary>
    protected virtual void OnCreateMainForm()
    {
    }

    /// <summary>
    /// Hides the splash screen.
    /// </summary>
    protected void HideSplashScreen()
    {
        // The splash belongs to the splash thread, so Close is marshalled there with Invoke.
        // Callers may run on other threads, such as the thread pool.
        SplashScreen?.Invoke(() =>
                             {
                                 SplashScreen.Close();
                             });
    }

    /// <summary>
    /// Schedules the hide splash screen.
    /// </summary>
    private void ScheduleHideSplashScreen()
    {
        if (SplashScreen != null)
        {
            // Without a main form no Shown event will come, so the splash is closed at once.
            if (MainForm == null)
            {
                HideSplashScreen();
            }
            else
            {
                MainForm.Shown += MainForm_Shown;
            }
        }
    }

    /// <summary>
    /// Called when the main form is shown.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        // This brings the main form to the front while the splash window is still open.
        MainForm?.Invoke(() =>
                         {
                             MainForm.Activate();
                         });
        // The splash closes, and its thread ends, before the main form goes on: on Mono all
        // windows share one X connection, and a splash thread still pumping messages takes the
        // events the main form waits for when it scrolls (the setup wizard's pane does), which
        // hangs the main form.
        HideSplashScreen();
        _splashThread.Join();

        // Raised before the messages waiting meanwhile run (the first workspace is built among
        // them), so the account check's first answer comes before it.
        MainFormShown?.Invoke();
        Application.DoEvents();
    }

    /// <summary>
    /// Called when the unhandled UI thread exception occurs.
    /// </summary>
    /// <param name="e">The <see cref="UnhandledUiThreadExceptionEventArgs"/> instance containing the event data.</param>
    /// <returns>True if we called the event, false otherwise.</returns>
    protected virtual bool OnUnhandledUiThreadException(UnhandledUiThreadExceptionEventArgs e)
    {
        if (UnhandledUiThreadException != null)
        {
            UnhandledUiThreadException(e);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Handles the ThreadException event of the Application control.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">The <see cref="ThreadExceptionEventArgs" /> instance containing the event data.</param>
    private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
        var ea = new UnhandledUiThreadExceptionEventArgs(e);

        // The app stays open only if a handler ran and left ExitApplication false. With no handler
        // attached, the app always exits.
        if (OnUnhandledUiThreadException(ea) && !ea.ExitApplication)
        {
            return;
        }

        Application.Exit();
    }

    /// <summary>
    /// Called when the unhandled domain exception occurs.
    /// </summary>
    /// <param name="e">The <see cref="UnhandledExceptionEventArgs"/> instance containing the event data.</param>
    protected virtual void OnUnhandledDomianException(UnhandledExceptionEventArgs e)
    {
        UnhandledDomainException?.Invoke(e);
    }

    /// <summary>
    /// Called when [unhandled domain exception].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="UnhandledExceptionEventArgs"/> instance containing the event data.</param>
    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        OnUnhandledDomianException(e);
    }

    /// <summary>
    /// Called on shutdown.
    /// </summary>
    protected virtual void OnShutdown()
    {
        Shutdown?.Invoke();
    }

    /// <summary>
    /// Handles the ApplicationExit event of the Application control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void Application_ApplicationExit(object sender, EventArgs e)
    {
        OnShutdown();
    }

    #endregion
}
