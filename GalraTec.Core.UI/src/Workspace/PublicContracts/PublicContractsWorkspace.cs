/*
 * Hosts the public contracts pane in a dock panel and wires it to a presenter created with this
 * workspace. Character changes are forwarded to the presenter, and deactivation detaches the pane
 * from its dock panel.
 */
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.PublicContracts;

internal class PublicContractsWorkspace : WorkspaceSelectorBase
{
    readonly PublicContractsPresenter _presenter;
    readonly PublicContractsPane _publicContractsPane;
    bool _firstTime = true;

    public PublicContractsWorkspace(DockPanel dockPanel) : 
        base(dockPanel, "Public Contracts", false)
    {
        _presenter = new PublicContractsPresenter(this);
        _publicContractsPane = new PublicContractsPane(_presenter);
    }

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        return _presenter.CharacterSelected(characterItem);
    }

    public override void OnBuildDefaultLayout()
    {
        _publicContractsPane.Show(dockPanel, DockState.Document);
        _publicContractsPane.Activate();
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        // Gives back the pane only for its own persist string, so a saved layout restores this
        // pane and ignores others.
        return persistString == typeof(PublicContractsPane).ToString() ? _publicContractsPane : null;
    }

    internal override void OnActivate()
    {
    }
    internal override void OnDeactivate()
    {
        // Removing the pane from its dock panel hides it while the workspace is inactive;
        // OnBuildDefaultLayout shows it again.
        _publicContractsPane.DockHandler.DockPanel = null;
    }
}
