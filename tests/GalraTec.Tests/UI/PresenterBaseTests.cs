/*
 * Checks how a workspace hands the picked character to its presenter, and how a workspace's
 * default layout docks the character list. PilotWorkspace owns one PilotPresenter and forwards
 * each pick to it. The presenter copies the ids and name that its base exposes at that moment.
 * StartState clears the program's single state object and builds a new one over a new data folder,
 * so each test begins from its own state.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using GalraTec.Core;
using System.Windows.Forms;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace GalraTec.Tests.UI;

public class PresenterBaseTests
{
    /// <summary>
    /// Seen holds what CurrentCharacterId, CurrentCorporationId and CurrentCharacterItem return
    /// when CharacterSelected runs, which shows they are set before the presenter is told.
    /// </summary>
    private class PilotPresenter(WorkspaceSelectorBase workspace) : PresenterBase(workspace)
    {
        internal (int Character, int Corporation, string Name) Seen;

        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            Seen = (CurrentCharacterId, CurrentCorporationId, CurrentCharacterItem?.Name);
            return Task.CompletedTask;
        }
    }

    private class PilotWorkspace : WorkspaceSelectorBase
    {
        internal readonly PilotPresenter Presenter;

        /// <summary>
        /// The first test keeps the default of true; the second passes false to have the character
        /// list docked.
        /// </summary>
        internal PilotWorkspace(DockPanel dockPanel, bool supressCharacterPicker = true) : base(dockPanel, "Pilots", supressCharacterPicker)
        {
            Presenter = new PilotPresenter(this);
        }

        protected override Task CharacterSelected(CharacterItem characterItem) => Presenter.CharacterSelected(characterItem);
        /// <summary>
        /// These overrides do nothing, so the tests see only what the base workspace does.
        /// </summary>
        public override void OnBuildDefaultLayout() { }
        public override IDockContent OnGetContentFromPersistString(string persistString) => null;
        internal override void OnActivate() { }
        internal override void OnDeactivate() { }
    }

    /// <summary>The program's state as GalraTecApp sets it, over a new data folder.</summary>
    private static void StartState()
    {
        // Setting the private static field s_state to null drops the state an earlier test left
        // before SetSingleton installs a new one.
        typeof(CoreState).GetField("s_state", BindingFlags.NonPublic | BindingFlags.Static)!.SetValue(null, null);
        AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, "GalraTec", "galratec.sdf", "GalraTec!", LicenseTypes.None, DateTime.MinValue));
        // Each run gets a folder of its own under the temp path; it ends in "/" because file names
        // are appended to DataFolder directly.
        AppState.Get.DataFolder = Path.Combine(Path.GetTempPath(), "galratec-ui-" + Guid.NewGuid().ToString("N")) + "/";
        AppState.Get.UiContext = new WindowsFormsSynchronizationContext();
        // The character list shows this portrait for characters without one.
        Core.TestCoreState.PutDefaultPortrait();
        AppState.Get.UserManager = new UserCharacterManager(_ => Task.FromResult(false));
    }

    [Fact]
    public async Task PresenterSeesTheCharacterSelectedInItsWorkspace()
    {
        using var form = new Form();
        StartState();

        var workspace = new PilotWorkspace(new DockPanel());
        // Before any pick, the presenter's character id is 0.
        Assert.Equal(0, workspace.Presenter.CurrentCharacterId);

        var pilot = new CharacterItem(90000001, "Pilot One", 0) { CorporationId = 98000001 };
        await ((ICharacterPresenter)workspace).CharacterSelected(pilot);

        Assert.Equal((90000001, 98000001, "Pilot One"), workspace.Presenter.Seen);
        Assert.Same(pilot, workspace.Presenter.CurrentCharacterItem);

        // A null pick keeps the character chosen before.
        await ((ICharacterPresenter)workspace).CharacterSelected(null);
        Assert.Equal(90000001, workspace.Presenter.CurrentCharacterId);
    }

    /// <summary>
    /// A workspace's default layout docks the character list on the left of a dock panel dressed in
    /// the program's dark theme, in a window on the screen.
    /// </summary>
    [Fact]
    public void WorkspaceDocksItsCharacterListInTheThemedDockPanel()
    {
        StartState();
        using var form = new Form { Size = new Size(800, 600) };
        var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = StyleManager.Get.CurrentStyleTable.DockTheme };
        form.Controls.Add(dockPanel);
        form.Show();

        // OnBuildDefaultLayout adds nothing here, so the only content the panel gets is the
        // character list that the base docks.
        new PilotWorkspace(dockPanel, supressCharacterPicker: false).BuildDefaultLayout();
        // Pumping the window's pending messages lets the docking and showing finish before the
        // pane's state is read.
        Application.DoEvents();

        var pane = Assert.IsType<CharacterListPane>(Assert.Single(dockPanel.Contents));
        Assert.Equal(DockState.DockLeft, pane.DockState);
        Assert.True(pane.Visible);
    }
}
