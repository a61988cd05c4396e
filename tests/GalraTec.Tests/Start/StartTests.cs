using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Tests.Esi;
using Xunit;

namespace GalraTec.Tests.Start;

public class StartTests
{
    static readonly string[] NavigationButtons =
    [
        "Characters", "Skills", "Assets", "Wallet", "Public Contracts Search", "Contracts", "LP Store Browser",
        "Accounting && Reports", "Fleet Support", "Utilities", "Universe Browser", "Settings", "Industry", "Market && Trading",
    ];

    /// <summary>
    /// GalraTecApp started on a remembered data folder with a fresh database: the main window
    /// shows the setup wizard and the navigation buttons, and each button opens its workspace;
    /// an error while opening one is shown.
    /// </summary>
    [Fact]
    public void MainWindowOpensEachWorkspaceOfItsNavigationButtons()
    {
        bool setupWizardShown = false;
        bool errorShown = false;
        string wizardButtonText = null;
        List<string> buttonTexts = null;
        var opened = new List<string>();

        // Servers on this machine that aren't there: every call fails at once.
        string dataFolder = RunApp("http://localhost:9/", async mainForm =>
        {
            // The fresh database opens the setup wizard; the account check runs beside it.
            await WaitFor(() => AppState.Get.AccountMgr.InitializeTask?.IsCompleted == true
                && AppState.Get.WorkspaceMgr.ActiveWorkspace is SetupWorkspace);
            setupWizardShown = true;
            // The wizard is made once the account check has told a fresh database.
            wizardButtonText = Application.OpenForms.OfType<SetupWizardPane>().Single().Controls.Find("setupButton", true).Single().Text;

            var buttons = mainForm.NavigationBar.Controls.OfType<Button>().ToList();
            buttonTexts = buttons.Select(b => b.Text).ToList();
            foreach (var button in buttons)
            {
                await mainForm.NavigationBar.SelectWorkspace(((NavSetting)button.Tag).Workspace);
                opened.Add(AppState.Get.WorkspaceMgr.ActiveWorkspace.Name);
            }

            // An error while opening a workspace reaches the program's error box; Retry
            // goes on.
            mainForm.NavigationBar.NavigationChange += async key => { await Task.Yield(); throw new InvalidOperationException("no workspace"); };
            _ = mainForm.NavigationBar.SelectWorkspace(WorkspaceKey.Characters);
            await CloseMessageBox(DialogResult.Retry);
            errorShown = true;
        });

        Assert.True(setupWizardShown);
        Assert.NotEmpty(wizardButtonText);
        Assert.Equal(NavigationButtons, buttonTexts);
        Assert.Equal(NavigationButtons.Length, opened.Count);
        Assert.True(errorShown);
        Assert.True(File.Exists(Path.Combine(dataFolder, "galratec.sdf")));
    }

    /// <summary>
    /// Main window, unlicensed (the account server refuses all but its update catalogue): the
    /// subscription label says so; Update All stops at the licence check and the error box says so;
    /// clicking the version label checks the catalogue, whose newer version shows in the status bar
    /// and the notification panel.
    /// </summary>
    [Fact]
    public void MainWindowUpdateAllStopsAtTheLicenceAndTheUpdateCheckShowsTheNewVersion()
    {
        using var accountServer = new EsiTestServer((request, body, response) => request.Url.AbsolutePath == "/app/api/updateinfo"
            ? (200, "{\"latestStable\":{\"app\":{\"version\":\"2.1.300\"},\"sde\":{\"version\":\"1\"}},\"latestTest\":{\"app\":{\"version\":\"2.1.300\"}}}")
            : (401, "{\"message\":\"refused\"}"));
        string licenceMessage = null, versionText = null, panelText = null;
        bool panelShown = false;

        RunApp(accountServer.BaseUrl, async mainForm =>
        {
            // The subscription label tells the account server's answer.
            var statusStrip = (StatusStrip)mainForm.Controls.Find("statusStrip", true).Single();
            await WaitFor(() => statusStrip.Items["statusSubscriptionLabel"].Text == "No Account");
            // The toolbar opens once the setup wizard has the database ready.
            AppState.Get.MainViewModel.FreshDatabase = false;
            var toolStrip = (ToolStrip)mainForm.Controls.Find("mainToolStrip", true).Single();
            // Clicked from the message loop, as a user's click: the error box is modal.
            mainForm.BeginInvoke(new Action(((ToolStripSplitButton)toolStrip.Items["updateAllButton"]).PerformButtonClick));
            licenceMessage = await CloseMessageBox(DialogResult.OK);

            var versionLabel = statusStrip.Items["statusVersionLabel"];
            versionLabel.PerformClick();
            var panel = mainForm.Controls.Find("appUpdateUserControl", true).Single();
            await WaitFor(() => versionLabel.Text == "New version available..." && panel.Visible);
            versionText = versionLabel.Text;
            panelShown = panel.Visible;
            panelText = panel.Controls.Find("msgLabel", true).Single().Text;
        });

        Assert.Contains("license terms are exceeded", licenceMessage);
        Assert.Equal("New version available...", versionText);
        Assert.True(panelShown);
        Assert.Equal("An Application Update (2.1.300) is available", panelText);
    }

    /// <summary>
    /// Starts GalraTecApp on a remembered, fresh data folder with the account server at the given
    /// address and the game's servers nowhere, runs the steps once the main window shows, then
    /// closes it. Returns the data folder.
    /// </summary>
    static string RunApp(string accountServer, Func<MainForm, Task> steps)
    {
        string root = Path.Combine(Path.GetTempPath(), "galratec-start-" + Guid.NewGuid().ToString("N"));
        string dataFolder = Path.Combine(root, "Data");
        Directory.CreateDirectory(dataFolder);
        // Where the program remembers its data folder, so the first-start dialog is not needed.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "share"));
        Directory.CreateDirectory(Path.Combine(root, "share", "GalraTec"));
        File.WriteAllText(Path.Combine(root, "share", "GalraTec", "DataFolder.txt"), dataFolder);
        Environment.SetEnvironmentVariable("GALRATEC_ACCOUNT_URL", accountServer);
        Environment.SetEnvironmentVariable("GALRATEC_ESI_URL", "http://localhost:9/");
        Environment.SetEnvironmentVariable("GALRATEC_SSO_URL", "http://localhost:9/");
        Environment.SetEnvironmentVariable("GALRATEC_IMAGE_URL", "http://localhost:9/");
        // Earlier tests may have set the program's state; the app sets its own.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        EsiClient.LicenseException = null;

        Exception failure = null;
        var thread = new Thread(() =>
        {
            // Mono's WinForms posts every UI-context callback to one control, made on the first
            // thread that used it; earlier UI tests made it on theirs. The program's UI thread is
            // this one.
            var invokeControlField = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            var earlierInvokeControl = invokeControlField?.GetValue(null);
            var invokeControl = new Control();
            invokeControl.CreateControl();
            invokeControlField?.SetValue(null, invokeControl);
            var app = new GalraTecApp();
            app.MainFormShown += async () =>
            {
                var mainForm = (MainForm)AppState.Get.App.AppMainForm;
                try
                {
                    await steps(mainForm);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    mainForm.Close();
                }
            };
            app.Run([]);
            invokeControlField?.SetValue(null, earlierInvokeControl);
            // Mono keeps the error handlers of the program for the whole process; a later start
            // brings its own.
            typeof(Application).GetField("ThreadException", BindingFlags.NonPublic | BindingFlags.Static)?.SetValue(null, null);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();

        bool closed = thread.Join(TimeSpan.FromMinutes(1));
        // Later tests set the program's state of their own.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        EsiClient.LicenseException = null;
        Assert.True(closed, "the main window did not close");
        Assert.Null(failure);
        return dataFolder;
    }

    /// <summary>
    /// Waits for the program's message box, closes it with the given answer and returns its message.
    /// </summary>
    static async Task<string> CloseMessageBox(DialogResult answer)
    {
        await WaitFor(() => Application.OpenForms.OfType<GalraTecMessageBox>().Any());
        var box = Application.OpenForms.OfType<GalraTecMessageBox>().First();
        string message = box.Controls.Find("messageLabel", true).Single().Text;
        box.DialogResult = answer;
        await WaitFor(() => box.IsDisposed);
        return message;
    }

    /// <summary>
    /// The first start suggests a data folder the form itself takes as legal: on Linux one in the
    /// user's home, joined with forward slashes.
    /// </summary>
    [Fact]
    public void FirstStartSuggestsADataFolderInTheHomeFolder()
    {
        using var form = new FirstTimeForm();
        Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/", form.DataFolderPath);
        Assert.DoesNotContain("\\", form.DataFolderPath);
    }

    static async Task WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 300; i++)
        {
            try
            {
                if (condition())
                    return;
            }
            catch (KeyNotFoundException)
            {
                // No workspace is active yet.
            }
            await Task.Delay(100);
        }
        throw new TimeoutException();
    }
}
