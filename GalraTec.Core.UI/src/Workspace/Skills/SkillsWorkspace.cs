/*
 * Joins a skills presenter and its single docked pane into a workspace. Character selection is
 * forwarded to the presenter, and the pane is shown, restored from saved layout, or detached when
 * the workspace deactivates.
 */
using System.Threading.Tasks;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Skills;

internal class SkillsWorkspace : WorkspaceSelectorBase
{
    /// <summary>
    /// The presenter is built first because the pane's constructor takes it.
    /// </summary>
    public SkillsWorkspace(DockPanel dockPanel) : base(dockPanel, "Skills", false)
    {
        _skillsPresenter = new SkillsPresenter(this);

        _skillsPane = new(_skillsPresenter);
    }


    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        return _skillsPresenter.CharacterSelected(characterItem);
    }

    public override void OnBuildDefaultLayout()
    {
        _skillsPane.Show(dockPanel, DockState.Document);
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        if (persistString == typeof(SkillsPane).ToString()) return _skillsPane;

        return null;
    }

    internal override void OnActivate()
    {
    }

    /// <summary>
    /// This only detaches the pane from the dock panel. The same instance stays in the field and is
    /// reused by later layout calls.
    /// </summary>
    internal override void OnDeactivate()
    {
        _skillsPane.DockHandler.DockPanel = null;
    }


    private readonly SkillsPresenter _skillsPresenter;

    private readonly SkillsPane _skillsPane;
}
