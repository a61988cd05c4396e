using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Tests.Seed;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Tests.Trading;

/// <summary>
/// The program started on a data folder that holds the stand-in pilot and its synced data (as
/// Seed/SeedDataFolder makes it, once a run; each test gets its own copy), with the pilot picked in
/// the workspace under test. The licence stays refused.
/// </summary>
static class SeededPilot
{
    static string s_seed;
    static EveServer.StandInServer s_server;

    internal static async Task<T> Open<T>(Func<DockPanel, T> workspace) where T : WorkspaceSelectorBase
    {
        if (s_seed == null)
        {
            await new SeedDataFolder().SeedsTheStandInCharacterAndItsData();
            s_seed = CoreState.Get.DataFolder;
            s_server = StandIn.Start();
        }
        string folder = Core.TestCoreState.NewDataFolder();
        foreach (var file in Directory.GetFiles(s_seed, "*.sdf"))
            File.Copy(file, folder + Path.GetFileName(file));

        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, "GalraTec", "galratec.sdf", "GalraTec!", LicenseTypes.None, DateTime.MinValue));
        var state = AppState.Get;
        state.DataFolder = state.ConfigFolder = folder;
        state.UiContext = new WindowsFormsSynchronizationContext();
        state.MainViewModel = new MainFormViewModel();
        state.Logger = new Logger(new FileStream(folder + "test.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
        EsiEndpoints.EsiBaseUrl = EsiEndpoints.SsoBaseUrl = EsiEndpoints.ImageBaseUrl = s_server.BaseUrl;
        EsiEndpoints.SsoSigningKey = s_server.SigningKey;
        CoreEndpoints.AccountServerUrl = s_server.BaseUrl.TrimEnd('/');
        state.EsiClient = new EsiClient("YOUR_ESI_CLIENT_ID", "http://localhost:8635/callback", (authUrl, callbackUrl) => Task.FromResult<string>(null), state.Logger);
        state.Business = new BusinessLogic(state.EsiClient, folder, state.Logger);
        // As the program starts: the licence check, which the account server's stand-in refuses.
        state.Events.OnRun();
        await state.AccountMgr.InitializeAsync();
        // The character list shows this portrait for characters without one.
        Core.TestCoreState.PutDefaultPortrait();
        state.UserManager = new UserCharacterManager(_ => Task.FromResult(false));
        state.UserManager.Init();
        // As the seed's sync steps, the test's own steps run past the refused licence.
        EsiClient.LicenseException = null;

        var ws = workspace(new DockPanel { Dock = DockStyle.Fill, Theme = StyleManager.Get.CurrentStyleTable.DockTheme });
        await ((ICharacterPresenter)ws).CharacterSelected(state.UserManager.CharacterListViewModel.Characters.Single());
        return ws;
    }

    /// <summary>
    /// Opens the workspace in a window on the screen, as the navigation bar does, and clicks each
    /// entry of its tools menu; gives the kinds of the panes then docked, in alphabetical order.
    /// As in the program, the window lives on a UI thread of its own with a message loop, and an
    /// exception in a message handler reaches a ThreadException handler: here it fails the test.
    /// The window is disposed and its thread ended before the next test opens its own.
    /// </summary>
    internal static async Task<List<string>> ClickEveryTool<T>(Func<DockPanel, T> workspace) where T : WorkspaceSelectorBase
    {
        var result = new TaskCompletionSource<List<string>>(TaskCreationOptions.RunContinuationsAsynchronously);
        var thread = new Thread(() =>
        {
            var restoreInvokeControl = PostUiCallbacksToThisThread();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using var form = new Form { Size = new Size(1400, 850) };
            ThreadExceptionEventHandler failed = (_, e) => result.TrySetException(e.Exception);
            Application.ThreadException += failed;
            SynchronizationContext.Current.Post(async _ =>
            {
                try
                {
                    result.TrySetResult(await Walk(form, workspace));
                }
                catch (Exception e)
                {
                    result.TrySetException(e);
                }
                // Not Close: Mono validates every child on closing, and panes whose bindings show
                // formatted values that don't parse back keep the window open.
                Application.ExitThread();
            }, null);
            Application.Run(form);
            Application.ThreadException -= failed;
            restoreInvokeControl();
            result.TrySetException(new InvalidOperationException("the window's message loop ended before the walk"));
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        if (!await Task.Run(() => thread.Join(TimeSpan.FromMinutes(2))))
            throw new TimeoutException("the window's thread did not end");
        return await result.Task;
    }

    /// <summary>
    /// Mono's WinForms posts every UI-context callback to one control, made on the first thread
    /// that used it (see Start/StartTests); this gives the calling thread its own such control and
    /// returns the step that puts the earlier one back.
    /// </summary>
    internal static Action PostUiCallbacksToThisThread()
    {
        var invokeControlField = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
        var earlierInvokeControl = invokeControlField?.GetValue(null);
        var invokeControl = new Control();
        invokeControl.CreateControl();
        invokeControlField?.SetValue(null, invokeControl);
        return () =>
        {
            invokeControlField?.SetValue(null, earlierInvokeControl);
            invokeControl.Dispose();
        };
    }

    static async Task<List<string>> Walk<T>(Form form, Func<DockPanel, T> workspace) where T : WorkspaceSelectorBase
    {
        DockPanel dock = null;
        var ws = await Open(d => workspace(dock = d));
        form.Controls.Add(dock);
        ws.BuildDefaultLayout();
        ws.Activate();
        var menu = dock.Contents.OfType<UtilitySelectorPane>().Single();
        foreach (var button in menu.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>())
        {
            button.PerformClick();
            Application.DoEvents();
        }
        return dock.Contents.Select(c => c.GetType().Name).OrderBy(t => t).ToList();
    }
}
