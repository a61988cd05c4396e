using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.Contracts;

/// <summary>
/// workspace selector containing the contract panes
/// </summary>
internal class ContractsWorkspace : WorkspaceSelectorBase
{
    private ContractsPresenter _presenter;
    private ContractsPane? _myContractsPane;
    private ContractsPane? _corpContractsPane;
    private bool _firstTime = true;

    public ContractsWorkspace(DockPanel dockPanel) : base(dockPanel, "Contracts", false)
    {
        _presenter = new ContractsPresenter(this);
        // Professional gets both panes, Character only the personal pane, and any other edition
        // only the corporation pane; either field may stay null, hence the null-conditional calls
        // below.
        if (AppState.Get.IsEdition(GalraTecEditions.Character) || AppState.Get.IsEdition(GalraTecEditions.Professional))
            _myContractsPane = new ContractsPane(_presenter, _presenter.MyContractsViewModel, ContractSourceEnum.Personal);
        // don't allow corp contracts for character only edition
        if (!AppState.Get.IsEdition(GalraTecEditions.Character))
            _corpContractsPane = new ContractsPane(_presenter, _presenter.CorpContractsViewModel, ContractSourceEnum.Corporation);
    }

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        // constructor won't fire event
        return _presenter.CharacterSelected(characterItem);
    }

    public override void OnBuildDefaultLayout()
    {
        _myContractsPane?.Show(dockPanel, DockState.Document);
        _corpContractsPane?.Show(dockPanel, DockState.Document);

        // Activated last so the personal pane is the front tab; when it is absent no pane is
        // activated.
        _myContractsPane?.Activate();
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        // A bare type name with no suffix loads as the personal pane.
        if (persistString == typeof(ContractsPane).ToString())
            return _myContractsPane;
        string[] parts = persistString.Split(';');
        // my contracts and corp contracts both use same pane type, the suffix of the persist string tells which one to load when reloading the UI layout
        if (parts[0] == typeof(ContractsPane).ToString())
        {
            if (parts.Length < 2)
                return _myContractsPane;
            // Any other suffix or pane type returns null, and a pane excluded by the edition also
            // comes back null.
            switch (parts[1])
            {
                case "Personal":
                    return _myContractsPane;
                case "Corporation":
                    return _corpContractsPane;
            }
        }
        return null;
    }


    /// <summary>
    /// called when a workspace is made current
    /// </summary>
    internal override void OnActivate()
    {
    }

    /// <summary>
    /// called when a workspace is deselected
    /// </summary>
    internal override void OnDeactivate()
    {
        // can only reparent when closed
        if (_myContractsPane is not null)
            _myContractsPane.DockHandler.DockPanel = null;
        if (_corpContractsPane is not null)
            _corpContractsPane.DockHandler.DockPanel = null;
    }
}
