/*
 * Hosts a single fleet pane and its presenter, which the constructor creates once and reuses on
 * every activation. The workspace forwards character picks to the presenter, shows the pane as a
 * document, and restores it from saved layouts by its type name.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Fleet;
internal class FleetWorkspace : WorkspaceSelectorBase
{
    private readonly FleetPane _fleetPane;
    private readonly FleetPresenter _fleetPresenter;

    public FleetWorkspace(DockPanel dockPanel) : base(dockPanel, "Fleet", supressCharacterPicker: false)
    {
        _fleetPresenter = new FleetPresenter(this);
        _fleetPane = new FleetPane(_fleetPresenter);
    }

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        return _fleetPresenter.CharacterSelected(characterItem);
    }

    public override void OnBuildDefaultLayout()
    {
        _fleetPane.Show(dockPanel, DockState.Document);
        _fleetPane.Activate();
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        // The persist string is matched against the pane's full type name, and any other string
        // returns null, so the layout loader skips that entry.
        if (persistString == typeof(FleetPane).ToString())
            return _fleetPane;
        else
            return null;
    }

    internal override void OnActivate()
    {
    }

    internal override void OnDeactivate()
    {
        // Detaches the pane from the dock panel without disposing it, so OnBuildDefaultLayout can
        // show the same pane again.
        _fleetPane.DockHandler.DockPanel = null;
    }
}
