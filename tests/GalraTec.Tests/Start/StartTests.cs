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
        "Accounting && Reports", "Fleet Support", "Settings", "Industry", "Market && Trading",
    ];

    /// <summary>
    /// GalraTecApp started on a remembered data folder with a fresh database: the main window
    /// shows the setup wizard and the twelve navigation buttons, and each button opens its workspace;
    /// an error while opening one is shown.
    /// </summary>
    [Fact]
    public void MainWindowOpensEachWorkspaceOfItsTwelveButtons()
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

                    // An error while opening a workspace reaches the program's error box, whose
                    // Cancel closes the program.
                    mainForm.NavigationBar.NavigationChange += async key => { await Task.Yield(); throw new InvalidOperationException("no workspace"); };
                    _ = mainForm.NavigationBar.SelectWorkspace(WorkspaceKey.Characters);
                    await WaitFor(() => Application.OpenForms.OfType<GalraTecMessageBox>().Any());
                    errorShown = true;
                    Application.OpenForms.OfType<GalraTecMessageBox>().First().Close();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    if (!errorShown)
                        mainForm.Close();
                }
            };
            app.Run([]);
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();

        Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the main window did not close");
        Assert.Null(failure);
        Assert.True(setupWizardShown);
        Assert.Equal(NavigationButtons, buttonTexts);
        Assert.Equal(NavigationButtons.Length, opened.Count);
        Assert.True(errorShown);
        Assert.True(File.Exists(Path.Combine(dataFolder, "galratec.sdf")));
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
