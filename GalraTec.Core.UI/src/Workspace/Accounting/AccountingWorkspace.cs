/*
 * Hosts a set of report panes in a docking layout and opens each one only when it is first picked
 * from a selector pane. Each report is held as a presenter and pane pair of fields. Picking an
 * entry creates the pair if needed, docks the pane as a document, activates it and renames the
 * workspace after the menu entry. While the workspace is active, dock panel events clear a pair
 * once its pane is removed and keep the name in step with the active content. Character changes go
 * to whichever presenters exist, and deactivation takes every pane off the dock panel.
 */
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Workspace.Tools;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Accounting;

internal class AccountingWorkspace : WorkspaceSelectorBase
{
    const string WORKSPACE_NAME = "Accounting";

    private readonly UtilitySelectorPane _toolSelectPane;

    /// <summary>
    /// Order matters: ToolSelected uses the selector's key as an index into this list, and
    /// DockPanel_ActiveDocumentChanged maps each pane type to a fixed index, so entries 0 to 5 must
    /// stay aligned with both switches.
    /// </summary>
    private readonly List<UtilityMenuItem> _menuList = new List<UtilityMenuItem>()
    {
        new UtilityMenuItem()
        {
            Image = Properties.Resources.contractitemexchange,
            Text = "Exchange Contracts Report (deprecated)"
        },
        new UtilityMenuItem()
        {
            Image = Properties.Resources.journal,
            Text = "Wallet Journal Report (deprecated)"
        },
        new UtilityMenuItem()
        {
            Image = Properties.Resources.marketdeliveries,
            Text = "Market Transactions Report (deprecated)"
        },
        new UtilityMenuItem()
        {
            Image = Properties.Resources.contractcourier,
            Text = "Courier Contracts Report (deprecated)"
        },
        new UtilityMenuItem()
        {
            Image = Properties.Resources.marketorders,
            Text = "Trader Performance Report (deprecated)"
        },
        new UtilityMenuItem()
        {
            Image = Properties.Resources.market,
            Text = "Item Sales Report"
        },
    };

    public AccountingWorkspace(DockPanel dockPanel) : base(dockPanel, WORKSPACE_NAME, false)
    {
        // The selector pane is built once here and lives as long as the workspace; only the report
        // panes come and go. The doubled ampersand shows one literal ampersand, because a single
        // one marks a mnemonic in a WinForms caption.
        _toolSelectPane = new UtilitySelectorPane(_menuList)
        {
            Text = "Accounting && Reports"
        };

        // The handler receives the index of the chosen menu entry.
        _toolSelectPane.UtilitySelected += ToolSelected;
    }

    /// <summary>
    /// Each pair is null until its report is first opened and becomes null again when its pane
    /// leaves the dock panel; the presenter is passed to the pane's constructor.
    /// </summary>
    private ContractsPivotPresenter _buybackLocPresenter;
    private ContractsPivotPane _buybackLocPane;
    private JournalPivotPresenter _journalPresenter;
    private JournalPivotPane _journalPane;
    private TransactionsPivotPresenter _marketSalesPresenter;
    private TransactionsPivotPane _marketSalesPane;
    private CourierPivotPresenter _courierPresenter;
    private CourierPivotPane _courierPane;
    private TraderPivotPresenter _traderPresenter;
    private TraderPivotPane _traderPane;
    private ItemSalesReportPresenter _itemsPresenter;
    private ItemSalesReportPane _itemsPane;

    protected override Task CharacterSelected(CharacterItem characterItem)
    {
        // Presenters whose report was never opened, or was closed, are null and get a completed
        // task instead, so the array always holds six tasks.
        var taskList = new Task[]
        {
            _buybackLocPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _journalPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _marketSalesPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _courierPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _traderPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            _itemsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
        };

        // The returned task finishes once every open report has handled the new character, and it
        // faults if any of them faults.
        return Task.WhenAll(taskList);
    }

    public override void OnBuildDefaultLayout()
    {
        // The left dock area is widened to fit both the character picker and the selector, because
        // the selector is placed beside the picker inside that area.
        dockPanel.DockLeftPortion = characterPicker.Width + _toolSelectPane.Width;

        // Docks the selector to the right of the picker's pane, taking half of that pane's space.
        _toolSelectPane.Show(characterPicker.Pane, DockAlignment.Right, 0.5);
    }

    /// <summary>
    /// Maps a saved layout entry back to a live pane by comparing it with full type names. Report
    /// panes that are not open give null, and so do unknown strings.
    /// </summary>
    public override IDockContent OnGetContentFromPersistString(string persistString)
    {
        if (persistString == typeof(UtilitySelectorPane).ToString())
        {
            return _toolSelectPane;
        }
        else if (persistString == typeof(ContractsPivotPane).ToString())
        {
            return _buybackLocPane;
        }
        else if (persistString == typeof(JournalPivotPane).ToString())
        {
            return _journalPane;
        }
        else if (persistString == typeof(TransactionsPivotPane).ToString())
        {
            return _marketSalesPane;
        }
        else if (persistString == typeof(CourierPivotPane).ToString())
        {
            return _courierPane;
        }
        else if (persistString == typeof(TraderPivotPane).ToString())
        {
            return _traderPane;
        }
        else if (persistString == typeof(ItemSalesReportPane).ToString())
        {
            return _itemsPane;
        }

        return null;
    }

    internal override void OnActivate()
    {
        // Handlers are added here and removed in OnDeactivate, so they run only while this
        // workspace is active.
        dockPanel.ContentRemoved += DockPanel_ContentRemoved;
        dockPanel.ActiveDocumentChanged += DockPanel_ActiveDocumentChanged;
    }

    internal override void OnDeactivate()
    {
        dockPanel.ContentRemoved -= DockPanel_ContentRemoved;
        dockPanel.ActiveDocumentChanged -= DockPanel_ActiveDocumentChanged;
        // Handlers are detached first, so any ContentRemoved raised by these assignments no longer
        // reaches DockPanel_ContentRemoved. The fields keep their panes, and
        // OnGetContentFromPersistString can return the same panes later. The selector always
        // exists, but each report pane is null-checked.
        _toolSelectPane.DockHandler.DockPanel = null;
        if (_buybackLocPane != null)
        {
            _buybackLocPane.DockHandler.DockPanel = null;
        }

        if (_journalPane != null)
        {
            _journalPane.DockHandler.DockPanel = null;
        }

        if (_marketSalesPane != null)
        {
            _marketSalesPane.DockHandler.DockPanel = null;
        }

        if (_courierPane != null)
        {
            _courierPane.DockHandler.DockPanel = null;
        }

        if (_traderPane != null)
        {
            _traderPane.DockHandler.DockPanel = null;
        }

        if (_itemsPane != null)
        {
            _itemsPane.DockHandler.DockPanel = null;
        }
    }

    /// <summary>
    /// Clearing both references means the next pick of that entry builds a fresh presenter and
    /// pane.
    /// </summary>
    private void DockPanel_ContentRemoved(object sender, DockContentEventArgs e)
    {
        if (e.Content == _buybackLocPane)
        {
            _buybackLocPane = null;
            _buybackLocPresenter = null;
        }

        if (e.Content == _journalPane)
        {
            _journalPane = null;
            _journalPresenter = null;
        }

        if (e.Content == _marketSalesPane)
        {
            _marketSalesPane = null;
            _marketSalesPresenter = null;
        }

        if (e.Content == _courierPane)
        {
            _courierPane = null;
            _courierPresenter = null;
        }

        if (e.Content == _traderPane)
        {
            _traderPane = null;
            _traderPresenter = null;
        }

        if (e.Content == _itemsPane)
        {
            _itemsPane = null;
            _itemsPresenter = null;
        }
    }

    private void DockPanel_ActiveDocumentChanged(object sender, EventArgs e)
    {
        // This reads ActiveContent rather than ActiveDocument. A null or non-DockContent value
        // matches no case, so focusing the selector pane, for example, resets the name to the
        // workspace name.
        var dockContent = dockPanel.ActiveContent as DockContent;

        var name = WORKSPACE_NAME;
        switch (dockContent)
        {
            case ContractsPivotPane:
                // Each index must match that pane's position in _menuList.
                name = _menuList[0].Text;
                break;
            case JournalPivotPane:
                name = _menuList[1].Text;
                break;
            case TransactionsPivotPane:
                name = _menuList[2].Text;
                break;
            case CourierPivotPane:
                name = _menuList[3].Text;
                break;
            case TraderPivotPane:
                name = _menuList[4].Text;
                break;
            case ItemSalesReportPane:
                name = _menuList[5].Text;
                break;
        }

        SetName(name);
    }

    private void ToolSelected(int key)
    {
        DockContent toBeActivated = null;
        // A key outside 0 to 5 matches no case, and _menuList[key] below then throws
        // ArgumentOutOfRangeException.
        switch (key)
        {
            case 0:
                // An open pane is reused. Otherwise the presenter is created first because the
                // pane takes it in its constructor, and the pane is then docked as a tabbed
                // document.
                if (_buybackLocPane == null)
                {
                    _buybackLocPresenter = new ContractsPivotPresenter(this);
                    _buybackLocPane = new ContractsPivotPane(_buybackLocPresenter);
                    _buybackLocPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _buybackLocPane;
                break;
            case 1:
                if (_journalPane == null)
                {
                    _journalPresenter = new JournalPivotPresenter(this);
                    _journalPane = new JournalPivotPane(_journalPresenter);
                    _journalPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _journalPane;
                break;
            case 2:
                if (_marketSalesPane == null)
                {
                    _marketSalesPresenter = new TransactionsPivotPresenter(this);
                    _marketSalesPane = new TransactionsPivotPane(_marketSalesPresenter);
                    _marketSalesPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _marketSalesPane;
                break;
            case 3:
                if (_courierPane == null)
                {
                    _courierPresenter = new CourierPivotPresenter(this);
                    _courierPane = new CourierPivotPane(_courierPresenter);
                    _courierPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _courierPane;
                break;
            case 4:
                if (_traderPane == null)
                {
                    _traderPresenter = new TraderPivotPresenter(this);
                    _traderPane = new TraderPivotPane(_traderPresenter);
                    _traderPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _traderPane;
                break;
            case 5:
                if (_itemsPane == null)
                {
                    _itemsPresenter = new ItemSalesReportPresenter(this);
                    _itemsPane = new ItemSalesReportPane(_itemsPresenter);
                    _itemsPane.Show(dockPanel, DockState.Document);
                }
                toBeActivated = _itemsPane;
                break;
        }

        // For a pane that was already open, this brings it to the front.
        toBeActivated?.Activate();
        // Example: key 5 renames the workspace to "Item Sales Report".
        SetName(_menuList[key].Text);
    }
}
