using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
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
        string root = Path.Combine(Path.GetTempPath(), "galratec-start-" + Guid.NewGuid().ToString("N"));
        string dataFolder = Path.Combine(root, "Data");
        Directory.CreateDirectory(dataFolder);
        // Where the program remembers its data folder, so the first-start dialog is not needed.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "share"));
        Directory.CreateDirectory(Path.Combine(root, "share", "GalraTec"));
        File.WriteAllText(Path.Combine(root, "share", "GalraTec", "DataFolder.txt"), dataFolder);
        // Servers on this machine that aren't there: every call fails at once.
        Environment.SetEnvironmentVariable("GALRATEC_ACCOUNT_URL", "http://localhost:9/");
        Environment.SetEnvironmentVariable("GALRATEC_ESI_URL", "http://localhost:9/");
        Environment.SetEnvironmentVariable("GALRATEC_SSO_URL", "http://localhost:9/");
        Environment.SetEnvironmentVariable("GALRATEC_IMAGE_URL", "http://localhost:9/");
        // Earlier tests may have set the program's state; the app sets its own.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);

        Exception failure = null;
        bool setupWizardShown = false;
        bool errorShown = false;
        List<string> buttonTexts = null;
        var opened = new List<string>();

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
                    // The fresh database opens the setup wizard; the account check runs beside it.
                    await WaitFor(() => AppState.Get.AccountMgr.InitializeTask?.IsCompleted == true
                        && AppState.Get.WorkspaceMgr.ActiveWorkspace is SetupWorkspace);
                    setupWizardShown = true;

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
                    await WaitFor(() => Application.OpenForms.OfType<GalraTecMessageBox>().Any());
                    var errorBox = Application.OpenForms.OfType<GalraTecMessageBox>().First();
                    errorBox.DialogResult = DialogResult.Retry;
                    await WaitFor(() => errorBox.IsDisposed);
                    errorShown = true;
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
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();

        bool closed = thread.Join(TimeSpan.FromMinutes(1));
        // Later tests set the program's state of their own.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        Assert.True(closed, "the main window did not close");
        Assert.Null(failure);
        Assert.True(setupWizardShown);
        Assert.Equal(NavigationButtons, buttonTexts);
        Assert.Equal(NavigationButtons.Length, opened.Count);
        Assert.True(errorShown);
        Assert.True(File.Exists(Path.Combine(dataFolder, "galratec.sdf")));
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
