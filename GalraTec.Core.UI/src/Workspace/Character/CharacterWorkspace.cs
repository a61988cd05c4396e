/*
 * Docking workspace for the character view: it owns one presenter and one details pane bound to
 * the presenter's character view model, forwards character selection to the presenter, and docks
 * the pane as a document in the default layout. When a saved layout is restored, only the details
 * pane's type name is recognised and any other persisted string yields null.
 */
using System.Threading.Tasks;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Character;

internal class CharacterWorkspace : WorkspaceSelectorBase
{
    private CharacterPresenter     _presenter;

    private CharacterDetailsPane   _itemPane;

    public CharacterWorkspace(DockPanel dockPanel) : base(dockPanel, "Character", false)
    {
        _presenter = new CharacterPresenter(this);
        _itemPane  = new CharacterDetailsPane(_presenter, _presenter.CurrentCharacterViewModel)
                   {
                       Text = "Selected Character"
                   };
    }

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        return _presenter.CharacterSelected(characterItem);
    }

    public override void OnBuildDefaultLayout()
    {
        _itemPane.Show(dockPanel, DockState.Document);
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        if (persistString == typeof(CharacterDetailsPane).ToString())
            return _itemPane;
        return null;
    }

    internal override void OnActivate()
    {
    }

    internal override void OnDeactivate()
    {
        // Deactivation detaches the pane from its dock panel without disposing it, so the same
        // pane instance remains in the field.
        _itemPane.DockHandler.DockPanel = null;
    }
}
