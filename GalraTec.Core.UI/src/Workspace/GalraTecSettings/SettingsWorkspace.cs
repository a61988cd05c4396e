/*
 * Builds the Settings workspace. A selector pane docked on the left lists the settings utilities.
 * Choosing one creates that utility's presenter and pane the first time, docks the pane as a
 * document and brings it to the front. Each utility keeps one presenter/pane pair in fields. The
 * pair is cleared when the dock panel removes that pane, so the next selection builds a new one.
 * OnActivate hooks the dock panel events that track removal and keep the workspace title in step
 * with the active pane, and OnDeactivate unhooks them and detaches the panes, so the two are meant
 * to be called in pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

/// <summary>
/// Workspace whose panes are created on demand from the selector and tracked until the dock panel
/// removes them.
/// </summary>
internal class SettingsWorkspace : WorkspaceBase
{
    /// <summary>
    /// Created once in the constructor and reused for every layout build and layout restore.
    /// </summary>
    private readonly UtilitySelectorPane _toolSelectPane;

    /// <summary>
    /// Each presenter/pane pair below is null until its utility is first selected, and is set back
    /// to null when the dock panel removes the pane.
    /// </summary>
    private YamlLoaderPresenter? _sdeLoaderPresenter;
    private YamlLoaderPane? _sdeLoaderPane;
    private EsiLoaderPresenter? _esiLoaderPresenter;
    private EsiLoaderPane? _esiLoaderPane;
    private AccountMgmtPresenter? _accountPresenter;
    private AccountMgmtPane? _accountPane;
    private AppUpdatePresenter? _appUpdatePresenter;
    private AppUpdatePane? _appUpdatePane;
    private MarketSettingsPresenter? _taxesPresenter;
    private MarketSettingsPane? _taxesPane;
    private WarehouseScopesPresenter? _scopesPresenter;
    private WarehouseScopePane? _scopesPane;
    private AccountingGroupsPresenter? _groupsPresenter;
    private AccountingGroupsPane? _groupsPane;
    private GeneralPresenter? _generalPresenter;
    private GeneralPane? _generalPane;
    private EsiSyncSettingsPresenter? _esiSyncSettingsPresenter;
    private EsiSyncSettingsPane? _esiSyncSettingsPane;

    /// <summary>
    /// Keyed by the UtilityType value. Because it is a SortedDictionary, Values come out in
    /// ascending key order, so the selector's order follows the enum values and not the order
    /// written here. Each Text is also used as the title suffix.
    /// </summary>
    private readonly SortedDictionary<int, UtilityMenuItem> _menuList = new()
    {
        {
            (int)UtilityType.AccountManager, new UtilityMenuItem
            {
                Image = Resources.personalstandings,
                Text = "Account Management",
                Key = (int)UtilityType.AccountManager
            }
        },
        {
            (int)UtilityType.AppUpdate, new UtilityMenuItem
            {
                Image = Resources.app_update,
                Text = "Application Update",
                Key = (int)UtilityType.AppUpdate
            }
        },
        {
            (int)UtilityType.EsiSync, new UtilityMenuItem
            {
                Image = Resources.undockIcon,
                Text = "Esi Sync Settings",
                Key = (int)UtilityType.EsiSync
            }
        },
        {
            (int)UtilityType.MarketSettings, new UtilityMenuItem
            {
                Image = Resources.marketdeliveries,
                Text = "Market Settings",
                Key = (int)UtilityType.MarketSettings
            }
        },
        {
            (int)UtilityType.AccountingGroups, new UtilityMenuItem
            {
                Image = Resources.directorySocial,
                Text = "Accounting Groups",
                Key = (int)UtilityType.AccountingGroups
            }
        },
        {
            (int)UtilityType.WarehouseScopes, new UtilityMenuItem
            {
                Image = Resources.directoryInventory,
                Text = "Warehouse Scopes",
                Key = (int)UtilityType.WarehouseScopes
            }
        },
        {
            (int)UtilityType.GeneralSettings, new UtilityMenuItem
            {
                Image = Resources.subSystems,
                Text = "Miscellaneous",
                Key = (int)UtilityType.GeneralSettings
            }
        }
    };

    public SettingsWorkspace(DockPanel dockPanel) : base(dockPanel, "Settings")
    {
        // The preview-only entries must be added before the Values snapshot below, or they would
        // not appear in the selector. Add throws if a key is already present.
        if (AppState.Get.Preview)
        {
            _menuList.Add((int)UtilityType.SdeLoader, new UtilityMenuItem
            {
                Image = Resources.sde,
                Text = "Static Data Loader",
                Key = (int)UtilityType.SdeLoader
            });
            _menuList.Add((int)UtilityType.EsiLoader, new UtilityMenuItem
            {
                Image = Resources.esi,
                Text = "Esi Loader",
                Key = (int)UtilityType.EsiLoader
            });
        }
        // ToList copies the menu items at this point, so later changes to _menuList do not reach
        // the selector.
        _toolSelectPane = new UtilitySelectorPane(_menuList.Values.ToList())
        {
            Text = "Settings"
        };
        // The selector reports the Key of the chosen UtilityMenuItem, which ToolSelected switches
        // on.
        _toolSelectPane.UtilitySelected += ToolSelected;
    }

    public override void OnBuildDefaultLayout()
    {
        // Sets the left dock area to the selector's current width before docking it there.
        dockPanel.DockLeftPortion = _toolSelectPane.Width;
        _toolSelectPane.Show(dockPanel, DockState.DockLeft);
    }

    /// <summary>
    /// Maps a persisted type name back to the live instance when a saved layout is restored. A pane
    /// that is not open has a null field, so it comes back as null, the same as an unrecognised
    /// string.
    /// </summary>
    public override IDockContent? OnGetContentFromPersistString(string persistString)
    {
        if (persistString == typeof(UtilitySelectorPane).ToString())
            return _toolSelectPane;
        if (persistString == typeof(AccountMgmtPane).ToString())
            return _accountPane;
        if (persistString == typeof(AppUpdatePane).ToString())
            return _appUpdatePane;
        if (persistString == typeof(MarketSettingsPane).ToString())
            return _taxesPane;
        if (persistString == typeof(GeneralPane).ToString())
            return _generalPane;
        if (persistString == typeof(EsiSyncSettingsPane).ToString())
            return _esiSyncSettingsPane;
        if (persistString == typeof(WarehouseScopePane).ToString())
            return _scopesPane;
        if (persistString == typeof(AccountingGroupsPane).ToString())
            return _groupsPane;

        return null;
    }

    internal override void OnActivate()
    {
        // Hook events.
        dockPanel.ContentRemoved += DockPanel_ContentRemoved;
        dockPanel.ActiveDocumentChanged += DockPanel_ActiveDocumentChanged;
        // Only refreshes when the account pane already exists. The task is started without being
        // awaited.
        _accountPresenter?.RefreshView().FireAndForget();
    }

    internal override void OnDeactivate()
    {
        // Unhook events.
        dockPanel.ContentRemoved -= DockPanel_ContentRemoved;
        dockPanel.ActiveDocumentChanged -= DockPanel_ActiveDocumentChanged;

        // Release references so they don't hold onto closing dock panel.
        _toolSelectPane.DockHandler.DockPanel = null;
        // Only panes that are currently open are detached, because closed ones have null fields.
        if (_sdeLoaderPane != null)
            _sdeLoaderPane.DockHandler.DockPanel = null;
        if (_esiLoaderPane != null)
            _esiLoaderPane.DockHandler.DockPanel = null;
        if (_accountPane != null)
            _accountPane.DockHandler.DockPanel = null;
        if (_appUpdatePane != null)
            _appUpdatePane.DockHandler.DockPanel = null;
        if (_taxesPane != null)
            _taxesPane.DockHandler.DockPanel = null;
        if (_generalPane != null)
            _generalPane.DockHandler.DockPanel = null;
        if (_esiSyncSettingsPane != null)
            _esiSyncSettingsPane.DockHandler.DockPanel = null;
        if (_scopesPane != null)
            _scopesPane.DockHandler.DockPanel = null;
        if (_groupsPane != null)
            _groupsPane.DockHandler.DockPanel = null;
    }

    /// <summary>
    /// Compares the removed content by reference with each tracked pane. Clearing both fields makes
    /// ToolSelected build a new presenter and pane next time instead of reusing one that was
    /// closed.
    /// </summary>
    private void DockPanel_ContentRemoved(object? sender, DockContentEventArgs e)
    {
        if (e.Content == _sdeLoaderPane)
        {
            _sdeLoaderPane = null;
            _sdeLoaderPresenter = null;
        }
        if (e.Content == _esiLoaderPane)
        {
            _esiLoaderPane = null;
            _esiLoaderPresenter = null;
        }
        if (e.Content == _appUpdatePane)
        {
            _appUpdatePane = null;
            _appUpdatePresenter = null;
        }
        if (e.Content == _accountPane)
        {
            _accountPane = null;
            _accountPresenter = null;
        }
        if (e.Content == _taxesPane)
        {
            _taxesPane = null;
            _taxesPresenter = null;
        }
        if (e.Content == _generalPane)
        {
            _generalPane = null;
            _generalPresenter = null;
        }
        if (e.Content == _esiSyncSettingsPane)
        {
            _esiSyncSettingsPane = null;
            _esiSyncSettingsPresenter = null;
        }
        if (e.Content == _scopesPane)
        {
            _scopesPane = null;
            _scopesPresenter = null;
        }
        if (e.Content == _groupsPane)
        {
            _groupsPane = null;
            _groupsPresenter = null;
        }
    }

    private void DockPanel_ActiveDocumentChanged(object? sender, EventArgs e)
    {
        // Reads ActiveContent, which can be the selector pane or something that is not a
        // DockContent. In both cases the switch below yields null and the title falls back to
        // "Settings".
        var content = dockPanel.ActiveContent as DockContent;

        // Type patterns pick the menu text for the active pane. For example, a WarehouseScopePane
        // gives "Warehouse Scopes", so the title becomes "Settings - Warehouse Scopes".
        var suffix = content switch
        {
            AccountMgmtPane => _menuList[(int)UtilityType.AccountManager].Text,
            AppUpdatePane => _menuList[(int)UtilityType.AppUpdate].Text,
            EsiSyncSettingsPane => _menuList[(int)UtilityType.EsiSync].Text,
            MarketSettingsPane => _menuList[(int)UtilityType.MarketSettings].Text,
            WarehouseScopePane => _menuList[(int)UtilityType.WarehouseScopes].Text,
            AccountingGroupsPane => _menuList[(int)UtilityType.AccountingGroups].Text,
            GeneralPane => _menuList[(int)UtilityType.GeneralSettings].Text,
            YamlLoaderPane => _menuList[(int)UtilityType.SdeLoader].Text,
            EsiLoaderPane => _menuList[(int)UtilityType.EsiLoader].Text,
            _ => null
        };

        SetName(suffix != null ? $"Settings - {suffix}" : "Settings");
    }

    internal void OpenAccountManager()
    {
        // When called from a thread other than the one that owns the dock panel, Invoke marshals
        // the selection onto that thread and waits for it to finish.
        if (dockPanel.InvokeRequired)
            dockPanel.Invoke(ToolSelected, (int)UtilityType.AccountManager);
        else
            ToolSelected((int)UtilityType.AccountManager);
    }

    /// <summary>
    /// Same thread handling as OpenAccountManager, but for the Esi sync settings key.
    /// </summary>
    internal void OpenEsiSyncSettings()
    {
        if (dockPanel.InvokeRequired)
            dockPanel.Invoke(ToolSelected, (int)UtilityType.EsiSync);
        else
            ToolSelected((int)UtilityType.EsiSync);
    }
    
    /// <summary>
    /// Only "AccountManager" and "EsiSync" are recognised. Any other name does nothing.
    /// </summary>
    internal override void SelectPane(string name)
    {
        if (name == "AccountManager")
        {
            OpenAccountManager();
            return;
        }

        if (name == "EsiSync")
        {
            OpenEsiSyncSettings();
            return;
        }
    }

    /// <summary>
    /// Central handler for opening a utility, used by the selector and by the Open methods.
    /// </summary>
    private void ToolSelected(int key)
    {
        // Layout is suspended on the parent first and then on the dock panel, and resumed in the
        // reverse order at the end. This batches the layout work of showing and activating a pane.
        // The ! assumes the dock panel has a parent.
        dockPanel.Parent!.SuspendLayout();
        dockPanel.SuspendLayout();

        // Stays null if the key matches no case, so nothing is activated.
        DockContent? pane = null;
        switch (key)
        {
            case (int)UtilityType.AccountManager:
                // First use: the presenter is created first because the pane is built around it,
                // and the new pane is then shown as a document tab. Later selections skip this
                // block and reuse the existing pane.
                if (_accountPane == null)
                {
                    _accountPresenter = new AccountMgmtPresenter();
                    _accountPane = new AccountMgmtPane(_accountPresenter);
                    _accountPane.Show(dockPanel, DockState.Document);
                }

                pane = _accountPane;
                break;

            // Each case below follows the same create-once-then-reuse pattern with its own
            // presenter/pane pair.
            case (int)UtilityType.AppUpdate:
                if (_appUpdatePane == null)
                {
                    _appUpdatePresenter = new AppUpdatePresenter();
                    _appUpdatePane = new AppUpdatePane(_appUpdatePresenter);
                    _appUpdatePane.Show(dockPanel, DockState.Document);
                }

                pane = _appUpdatePane;
                break;
            case (int)UtilityType.EsiSync:
                if (_esiSyncSettingsPane == null)
                {
                    _esiSyncSettingsPresenter = new EsiSyncSettingsPresenter();
                    _esiSyncSettingsPane = new EsiSyncSettingsPane(_esiSyncSettingsPresenter);
                    _esiSyncSettingsPane.Show(dockPanel, DockState.Document);
                }

                pane = _esiSyncSettingsPane;
                break;

            case (int)UtilityType.MarketSettings:
                if (_taxesPane == null)
                {
                    _taxesPresenter = new MarketSettingsPresenter();
                    _taxesPane = new MarketSettingsPane(_taxesPresenter);
                    _taxesPane.Show(dockPanel, DockState.Document);
                }

                pane = _taxesPane;
                break;

            case (int)UtilityType.WarehouseScopes:
                if (_scopesPane == null)
                {
                    _scopesPresenter = new WarehouseScopesPresenter();
                    _scopesPane = new WarehouseScopePane(_scopesPresenter);
                    _scopesPane.Show(dockPanel, DockState.Document);
                }

                pane = _scopesPane;
                break;

            case (int)UtilityType.AccountingGroups:
                if (_groupsPane == null)
                {
                    _groupsPresenter = new AccountingGroupsPresenter();
                    _groupsPane = new AccountingGroupsPane(_groupsPresenter);
                    _groupsPane.Show(dockPanel, DockState.Document);
                }

                pane = _groupsPane;
                break;

            case (int)UtilityType.GeneralSettings:
                if (_generalPane == null)
                {
                    _generalPresenter = new GeneralPresenter();
                    _generalPane = new GeneralPane(_generalPresenter);
                    _generalPane.Show(dockPanel, DockState.Document);
                }

                pane = _generalPane;
                break;

            // The loader cases can only be reached when the preview entries were added to the
            // menu.
            case (int)UtilityType.SdeLoader:
                if (_sdeLoaderPane == null)
                {
                    _sdeLoaderPresenter = new YamlLoaderPresenter();
                    _sdeLoaderPane = new YamlLoaderPane(_sdeLoaderPresenter);
                    _sdeLoaderPane.Show(dockPanel, DockState.Document);
                }

                pane = _sdeLoaderPane;
                break;

            case (int)UtilityType.EsiLoader:
                if (_esiLoaderPane == null)
                {
                    _esiLoaderPresenter = new EsiLoaderPresenter();
                    _esiLoaderPane = new EsiLoaderPane(_esiLoaderPresenter);
                    _esiLoaderPane.Show(dockPanel, DockState.Document);
                }

                pane = _esiLoaderPane;
                break;
        }

        // Activation brings an existing pane's tab to the front. A newly shown pane is activated
        // again, which does no harm.
        pane?.Activate();
        
        // Sets the title right away from the selected key. For example, AppUpdate gives "Settings
        // - Application Update". The key must be present in _menuList for this lookup to succeed.
        SetName($"Settings - {_menuList[key].Text}");

        dockPanel.ResumeLayout();
        dockPanel.Parent.ResumeLayout();
    }
}
