/*
 * Hosts the market order panes of one workspace in a shared dock panel. The character orders pane
 * and its presenter are always created, while the corporation orders pair exists only outside the
 * Lite edition. Character selections go to every existing presenter at once. Panes are shown on
 * default layout or activation and detached from the dock panel on deactivation.
 */
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

internal class MarketOrdersWorkspace : WorkspaceSelectorBase
{
    private MarketOrdersPresenter? _charOrdersPresenter;
    private MarketOrdersPane? _charOrdersPane;
    private CorpOrdersPresenter? _corpOrdersPresenter;
    private CorpOrdersPane? _corpOrdersPane;
    private bool _firstTime = true;

    public MarketOrdersWorkspace(DockPanel dockPanel)
        : base(dockPanel, "Market Orders", false)
    {
        _charOrdersPresenter = new MarketOrdersPresenter(this);
        _charOrdersPane = new MarketOrdersPane(_charOrdersPresenter);

        // In the Lite edition the corporation presenter and pane stay null, so every later use
        // checks for null.
        if (!AppState.Get.IsEdition(GalraTecEditions.Lite))
        {
            _corpOrdersPresenter = new CorpOrdersPresenter(this);
            _corpOrdersPane = new CorpOrdersPane(_corpOrdersPresenter);
        }
    }

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        // A missing presenter becomes a completed task, so WhenAll waits only on the presenters
        // that exist.
        var tasks = new[]
        {
            _charOrdersPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _corpOrdersPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask
        };

        return Task.WhenAll(tasks);

    }

    public override void OnBuildDefaultLayout()
    {
        _charOrdersPane?.Show(dockPanel, DockState.Document);
        _corpOrdersPane?.Show(dockPanel, DockState.Document);
        _charOrdersPane?.Activate();
    }

    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        if (persistString == typeof(MarketOrdersPane).ToString())
        {
            return _charOrdersPane!;
        }
        if (persistString == typeof(CorpOrdersPane).ToString())
        {
            // In the Lite edition this returns null, so a saved corporation pane is not restored.
            return _corpOrdersPane;
        }
        return null;
    }


    internal override void OnActivate()
    {
        if (_corpOrdersPane != null && !dockPanel.Contents.Contains(_corpOrdersPane))
        {
            _corpOrdersPane.Show(dockPanel, DockState.Document);
        }
        if (!dockPanel.Documents.Contains(_charOrdersPane))
        {
            _charOrdersPane?.Show(dockPanel, DockState.Document);
            // The corporation pane may already have been shown above, so this moves the character
            // pane back to the first tab.
            _charOrdersPane?.Pane.SetContentIndex(_charOrdersPane!, 0);
        }
    }

    internal override void OnDeactivate()
    {
        if (_charOrdersPane != null)
        {
            // Detaching here makes the checks in OnActivate find the pane missing and show it
            // again.
            _charOrdersPane.DockHandler.DockPanel = null;
        }
        if (_corpOrdersPane != null)
        {
            _corpOrdersPane.DockHandler.DockPanel = null;
        }
    }
}
