/*
 * Hosts the utilities workspace, where a selector pane lists four tools. Choosing a tool creates
 * its presenter and pane on first use, docks the pane as a document and activates it. Presenters
 * and panes sit in paired fields that stay null until first use and go back to null when the
 * docking panel removes the pane, so the next selection builds fresh instances. Character changes
 * go to whichever presenters exist. Dock panel events are subscribed on activation and removed on
 * deactivation, and deactivation also takes every pane out of the panel.
 */
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Tools
{
    internal class UtilitiesWorkspace : WorkspaceSelectorBase
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so OnDeactivate can use it without a
        /// null check.
        /// </summary>
        private readonly UtilitySelectorPane _toolSelectPane;
        private LpStoreCalculatorPresenter _lpStoresPresenter;
        private LpStoreCalculatorPane _lpStoresPane;
        private ProfitTrackerPresenter _profitPresenter;
        private ProfitTrackerPane _profitPane;
        private MarketTradesImportPresenter _statsPresenter;
        private MarketTradesImportPane _statsPane;
        private MarketAnalyzerPresenter _analyzerPresenter;
        private MarketAnalyzerPane _analyzerPane;

        /// <summary>
        /// Key is the value UtilitySelected switches on, and Text becomes the workspace name when
        /// that entry is chosen.
        /// </summary>
        private List<UtilityMenuItem> _menuList =
        [
            new() { Image = Properties.Resources.lpstore, Text = "LP Store Calculator", Key = 0 },
            new() { Image = Properties.Resources.activityTracker, Text = "Profit Tracker", Key = 1 },
            new() { Image = Properties.Resources.download, Text = "Market Statistics Import", Key = 99 },
            new() { Image = Properties.Resources.marketorders, Text = "Market Analyzer", Key = 100 },
        ];

        private const string WORKSPACE_NAME = "Utilities";

        /// <summary>
        /// Widens the left dock area to fit the character picker and the selector pane side by
        /// side.
        /// </summary>
        public UtilitiesWorkspace(WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel) : base(dockPanel, WORKSPACE_NAME, false)
        {
            _toolSelectPane = new(_menuList);
            dockPanel.DockLeftPortion = characterPicker.Width + _toolSelectPane.Width;

            _toolSelectPane.UtilitySelected += UtilitySelected;
        }

        /// <summary>
        /// A presenter that is still null adds a completed task, so the combined task waits only
        /// for tools that have been opened.
        /// </summary>
        protected override Task CharacterSelected(CharacterItem characterItem)
        {
            List<Task> tasks =
            [
                _lpStoresPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _profitPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _statsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _analyzerPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            ];
            
            return Task.WhenAll(tasks);
        }

        public override void OnBuildDefaultLayout()
        {
            // Docks the selector to the right of the character picker, with each taking half of
            // that area.
            _toolSelectPane.Show(characterPicker.Pane, WeifenLuo.WinFormsUI.Docking.DockAlignment.Right, 0.5);
        }

        /// <summary>
        /// Maps saved layout strings, which are the pane type names, back to the live instances. A
        /// pane not yet created gives null, as does any unrecognised string.
        /// </summary>
        public override WeifenLuo.WinFormsUI.Docking.IDockContent OnGetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(UtilitySelectorPane).ToString())
                return _toolSelectPane;

            if (persistString == typeof(LpStoreCalculatorPane).ToString())
                return _lpStoresPane;

            if (persistString == typeof(ProfitTrackerPane).ToString())
                return _profitPane;

            if (persistString == typeof(MarketTradesImportPane).ToString())
                return _statsPane;

            if (persistString == typeof(MarketAnalyzerPane).ToString())
                return _analyzerPane;

            return null;
        }

        /// <summary>
        /// Pairs with OnDeactivate, which removes these same two handlers.
        /// </summary>
        internal override void OnActivate()
        {
            dockPanel.ContentRemoved += DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged += DockPanel_ActiveDocumentChanged;
        }

        internal override void OnDeactivate()
        {
            dockPanel.ContentRemoved -= DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged -= DockPanel_ActiveDocumentChanged;

            // Setting DockPanel to null takes each existing pane out of the panel, the selector
            // included; panes never created are skipped.
            _toolSelectPane.DockHandler.DockPanel = null;
            if (_lpStoresPane != null) _lpStoresPane.DockHandler.DockPanel = null;
            if (_profitPane != null) _profitPane.DockHandler.DockPanel = null;
            if (_statsPane != null) _statsPane.DockHandler.DockPanel = null;
            if (_analyzerPane != null) _analyzerPane.DockHandler.DockPanel = null;
        }

        /// <summary>
        /// Layout stays suspended across all windows while a pane may be built and shown, and
        /// resumes at the end. For keys 0 and 1, a null presenter decides whether to build; for 99
        /// and 100, a null pane does. A new presenter is given the current character, without
        /// waiting, before its pane is built. A pane that is already open is only activated.
        /// </summary>
        private void UtilitySelected(int key)
        {
            dockPanel.SuspendLayout(allWindows: true);

            object content = null;

            switch (key)
            {
                case 0:
                    if (_lpStoresPresenter == null)
                    {
                        _lpStoresPresenter = new(this);
                        _lpStoresPresenter.CharacterSelected(SelectedCharacter);
                        _lpStoresPane = new(_lpStoresPresenter);
                        _lpStoresPane.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                    }

                    content = _lpStoresPane;
                    break;
                case 1:
                    if (_profitPresenter == null)
                    {
                        _profitPresenter = new(this);
                        _profitPresenter.CharacterSelected(SelectedCharacter);
                        _profitPane = new(_profitPresenter);
                        _profitPane.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                    }

                    content = _profitPane;
                    break;
                case 99:
                    if (_statsPane == null)
                    {
                        _statsPresenter = new(this);
                        _statsPresenter.CharacterSelected(SelectedCharacter);
                        _statsPane = new(_statsPresenter);
                        _statsPane.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                    }

                    content = _statsPane;
                    break;
                case 100:
                    if (_analyzerPane == null)
                    {
                        _analyzerPresenter = new(this);
                        _analyzerPresenter.CharacterSelected(SelectedCharacter);
                        _analyzerPane = new(_analyzerPresenter);
                        _analyzerPane.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
                    }

                    content = _analyzerPane;
                    break;
            }

            // A key with no case leaves content null, so nothing is activated.
            if (content != null)
                ((WeifenLuo.WinFormsUI.Docking.DockContent)content).Activate();

            // The workspace is renamed only when the key matches a menu entry.
            var wstitle = _menuList.Find(x => x.Key == key);
            if (wstitle != null)
                SetName(wstitle.Text);

            dockPanel.ResumeLayout(performLayout: true, allWindows: true);
        }

        /// <summary>
        /// Clears both fields of the removed pane so the next selection rebuilds that tool from
        /// scratch; at most one pair can match.
        /// </summary>
        private void DockPanel_ContentRemoved(object sender, WeifenLuo.WinFormsUI.Docking.DockContentEventArgs e)
        {
            if (e.Content == _lpStoresPane)
            {
                _lpStoresPane = null;
                _lpStoresPresenter = null;
                return;
            }

            if (e.Content == _profitPane)
            {
                _profitPane = null;
                _profitPresenter = null;
                return;
            }

            if (e.Content == _statsPane)
            {
                _statsPane = null;
                _statsPresenter = null;
                return;
            }

            if (e.Content == _analyzerPane)
            {
                _analyzerPane = null;
                _analyzerPresenter = null;
            }
        }

        /// <summary>
        /// Names the workspace after the active pane. The LP store and profit panes match by
        /// instance, the import and analyzer panes by type, and any other content leaves the
        /// default "Utilities".
        /// </summary>
        private void DockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            var dc = dockPanel.ActiveContent as WeifenLuo.WinFormsUI.Docking.DockContent;
            string title = WORKSPACE_NAME;

            if (dc == null)
                SetName("Tools");
            else if (dc == _lpStoresPane)
                title = "LP Store Browser";
            else if (dc == _profitPane)
                title = "Profit Tracker";
            else if (dc is MarketTradesImportPane)
                title = "Market Statistics Import";
            else if (dc is MarketAnalyzerPane)
                title = "Market Analyzer";

            SetName(title);
        }
    }
}
