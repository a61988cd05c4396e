/*
 * Hosts the market tool workspace. A tool selector pane docked beside the character picker lists
 * the tools, and picking one either creates that tool's presenter and pane as a document or
 * activates the existing pane. Pane and presenter fields stay null until a tool is first picked,
 * and they are set back to null when the dock panel removes the pane, so the next pick builds a
 * fresh pair. Character changes go to every presenter that exists, dock events are hooked only
 * between OnActivate and OnDeactivate, and the workspace title follows the active tool.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Trader
{
    internal class TraderWorkspace : WorkspaceSelectorBase
    {
        /// <summary>
        /// Default workspace title, and also the title used when the active content is not one of
        /// the tool panes.
        /// </summary>
        private const string WORKSPACE_NAME = "Market";

        private readonly UtilitySelectorPane _toolSelectPane;
        /// <summary>
        /// Each tool's presenter and pane are created together in ToolSelected and cleared together
        /// in DockPanel_ContentRemoved; a null field means that tool is not open.
        /// </summary>
        private RegionTraderPresenter _regionDayTraderPresenter = null!;
        private RegionTraderPane _regionDayTraderPane = null!;
        private StationTraderPresenter _stationTraderPresenter = null!;
        private StationTraderPane _stationTraderPane = null!;
        private MarketSearchPresenter _searchPresenter = null!;
        private MarketSearchPane _searchPane = null!;
        private AppraisalPresenter _appraisalPresenter = null!;
        private AppraisalPane _appraisalPane = null!;
        private MarketOrdersPresenter _personalOrdersPresenter = null!;
        private MarketOrdersPane _personalOrdersPane = null!;
        private CorpOrdersPresenter _corpOrdersPresenter = null!;
        private CorpOrdersPane _corpOrdersPane = null!;

        /// <summary>
        /// Keys match the cases in ToolSelected. List order is display order, so Character Orders
        /// (key 4) appears before Market Search (key 2).
        /// </summary>
        private readonly List<UtilityMenuItem> _menuList = new()
        {
            new UtilityMenuItem() { Image = Resources.characterOrders, Text = "Character Orders", Key = 4 },
            new UtilityMenuItem() { Image = Resources.corpOrders, Text = "Corporation Orders", Key = 5 },
            new UtilityMenuItem() { Image = Resources.searchmarket, Text = "Market Search", Key = 2 },
            new UtilityMenuItem() { Image = Resources.marketdeliveries, Text = "Appraisal", Key = 3 },
        };

        /// <summary>
        /// Only the menu and the selector pane are built here; no tool pane or presenter exists
        /// until a tool is picked.
        /// </summary>
        public TraderWorkspace(DockPanel dockPanel) : base(dockPanel, WORKSPACE_NAME, false)
        {
            // Each insert goes to index 0, so the last insert ends up first. With both features,
            // the menu reads Regional Day-Trader (key 0), Station Trader (key 1), then the four
            // base items. Station Trader is gated on the RegionTraderTrial feature.
            if (AppState.Get.HasFeature(FeatureSet.RegionTraderTrial))
            {
                _menuList.Insert(0, new UtilityMenuItem() { Image = Resources.stationTradeGreen, Text = "Station Trader", Key = 1 });
            }

            if (AppState.Get.HasFeature(FeatureSet.RegionTraderFull))
            {
                _menuList.Insert(0, new UtilityMenuItem() { Image = Resources.regionTradeGreen, Text = "Regional Day-Trader", Key = 0 });
            }

            _toolSelectPane = new UtilitySelectorPane(_menuList)
            {
                Text = "Market Tools"
            };
            // The selector reports only the chosen key; ToolSelected maps that key to a pane.
            _toolSelectPane.UtilitySelected += ToolSelected;
        }

        protected override Task CharacterSelected(CharacterItem characterItem)
        {
            // A presenter that has not been created contributes a completed task, so WhenAll
            // finishes once every open tool has handled the new character.
            var characterTasks = new List<Task>()
            {
                _regionDayTraderPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _stationTraderPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _searchPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _appraisalPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _personalOrdersPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
                _corpOrdersPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask,
            };

            return Task.WhenAll(characterTasks);
        }

        public override void OnBuildDefaultLayout()
        {
            // Widens the left dock area to fit both panes, then splits it so the tool selector
            // takes the right half next to the character picker.
            dockPanel.DockLeftPortion = characterPicker.Width + _toolSelectPane.Width;
            _toolSelectPane.Show(characterPicker.Pane, DockAlignment.Right, 0.50);
        }

        /// <summary>
        /// Maps a saved layout entry back to a live pane by its type name. A tool that has not been
        /// opened returns its null field, and an unknown string returns null. MarketOrdersPane maps
        /// to the character orders pane.
        /// </summary>
        public override IDockContent OnGetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(UtilitySelectorPane).ToString())
            {
                return _toolSelectPane;
            }
            else if (persistString == typeof(RegionTraderPane).ToString())
            {
                return _regionDayTraderPane;
            }
            else if (persistString == typeof(StationTraderPane).ToString())
            {
                return _stationTraderPane;
            }
            else if (persistString == typeof(MarketSearchPane).ToString())
            {
                return _searchPane;
            }
            else if (persistString == typeof(AppraisalPane).ToString())
            {
                return _appraisalPane;
            }
            else if (persistString == typeof(MarketOrdersPane).ToString())
            {
                return _personalOrdersPane;
            }
            else if (persistString == typeof(CorpOrdersPane).ToString())
            {
                return _corpOrdersPane;
            }
            else
            {
                return null;
            }
        }

        internal override void OnActivate()
        {
            // The character picker is re-docked on the left only when the panel no longer holds
            // it, and it is placed first in its pane.
            if (!dockPanel.Contents.Contains(characterPicker))
            {
                dockPanel.DockLeftPortion = characterPicker.Width;
                characterPicker?.Show(dockPanel, DockState.DockLeft);
                characterPicker?.Pane.SetContentIndex(characterPicker, 0);
            }

            // The selector is docked left, then moved beside the character picker; the left
            // portion is recomputed first so that both panes fit.
            if (!dockPanel.Contents.Contains(_toolSelectPane))
            {
                dockPanel.DockLeftPortion = characterPicker.Width + _toolSelectPane.Width;
                _toolSelectPane?.Show(dockPanel, DockState.DockLeft);
                _toolSelectPane.Show(characterPicker.Pane, DockAlignment.Right, 0.50);
            }

            // These handlers are removed in OnDeactivate. Without that pairing, each activation
            // would add another subscription and the handlers would run more than once per event.
            dockPanel.ContentRemoved += DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged += DockPanel_ActiveDocumentChanged;
        }

        /// <summary>
        /// Reverses OnActivate: the event handlers are unhooked first, then the selector and each
        /// existing tool pane are detached from the dock panel.
        /// </summary>
        internal override void OnDeactivate()
        {
            dockPanel.ContentRemoved -= DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged -= DockPanel_ActiveDocumentChanged;

            // The handlers are already unhooked, so detaching panes here cannot reach
            // DockPanel_ContentRemoved, and the fields keep their pane and presenter instances.
            _toolSelectPane.DockHandler.DockPanel = null;

            if (_regionDayTraderPane != null) _regionDayTraderPane.DockHandler.DockPanel = null;
            if (_stationTraderPane != null) _stationTraderPane.DockHandler.DockPanel = null;
            if (_searchPane != null) _searchPane.DockHandler.DockPanel = null;
            if (_appraisalPane != null) _appraisalPane.DockHandler.DockPanel = null;
            if (_personalOrdersPane != null) _personalOrdersPane.DockHandler.DockPanel = null;
            if (_corpOrdersPane != null) _corpOrdersPane.DockHandler.DockPanel = null;
        }

        private void DockPanel_ContentRemoved(object? sender, DockContentEventArgs e)
        {
            // Clearing both fields makes the next ToolSelected for this tool build a new presenter
            // and pane, and stops CharacterSelected from reaching the closed tool's presenter.
            if (e.Content == _regionDayTraderPane)
            {
                _regionDayTraderPane = null!;
                _regionDayTraderPresenter = null!;
            }
            else if (e.Content == _stationTraderPane)
            {
                _stationTraderPane = null!;
                _stationTraderPresenter = null!;
            }
            else if (e.Content == _searchPane)
            {
                _searchPane = null!;
                _searchPresenter = null!;
            }
            else if (e.Content == _appraisalPane)
            {
                _appraisalPane = null!;
                _appraisalPresenter = null!;
            }
            else if (e.Content == _personalOrdersPane)
            {
                _personalOrdersPane = null!;
                _personalOrdersPresenter = null!;
            }
            else if (e.Content == _corpOrdersPane)
            {
                _corpOrdersPane = null!;
                _corpOrdersPresenter = null!;
            }
        }

        private void DockPanel_ActiveDocumentChanged(object? sender, EventArgs e)
        {
            // ActiveContent can be any docked content, including the selector or the picker;
            // those, and null, leave the title at the workspace name.
            var activeDoc = dockPanel.ActiveContent as DockContent;

            string activeTool = WORKSPACE_NAME;

            if (activeDoc is RegionTraderPane)
            {
                activeTool = "Regional Day-Trader";
            }
            if (activeDoc is StationTraderPane)
            {
                activeTool = "Station Trader";
            }
            if (activeDoc is MarketSearchPane)
            {
                activeTool = "Market Search";
            }
            if (activeDoc is AppraisalPane)
            {
                activeTool = "Market Appraisal";
            }
            if (activeDoc is MarketOrdersPane)
            {
                activeTool = "Character Orders";
            }
            if (activeDoc is CorpOrdersPane)
            {
                activeTool = "Corporation Orders";
            }

            SetName(activeTool);
        }

        /// <summary>
        /// Takes the key from the tools menu and shows the corrisponding pane.
        /// </summary>
        /// <param name="key">Specific key that signifies which pane to return.</param>
        private void ToolSelected(int key)
        {
            // Layout is suspended while a pane may be created and shown, and is resumed at the end
            // of the method.
            dockPanel.SuspendLayout(true);

            DockContent pane = null!;

            switch (key)
            {
                // Regional and station trading open only in the Market edition. Otherwise pane
                // stays null and nothing is activated, though the title still changes to the menu
                // text.
                case 0:
                    if (AppState.Get.IsEdition(GalraTecEditions.Market))
                    {
                        if (_regionDayTraderPane is null)
                        {
                            _regionDayTraderPresenter = new RegionTraderPresenter(this);
                            // The presenter gets the current character before the pane is built
                            // around it; the returned task is not awaited.
                            _regionDayTraderPresenter.CharacterSelected(SelectedCharacter);
                            _regionDayTraderPane = new RegionTraderPane(_regionDayTraderPresenter);
                            _regionDayTraderPane.Show(dockPanel, DockState.Document);
                        }
                        pane = _regionDayTraderPane;
                    }
                    break;
                case 1:
                    if (AppState.Get.IsEdition(GalraTecEditions.Market))
                    {
                        if (_stationTraderPane is null)
                        {
                            _stationTraderPresenter = new StationTraderPresenter(this);
                            _stationTraderPresenter.CharacterSelected(SelectedCharacter);
                            _stationTraderPane = new StationTraderPane(_stationTraderPresenter);
                            _stationTraderPane.Show(dockPanel, DockState.Document);
                        }
                        pane = _stationTraderPane;
                    }
                    break;
                case 2:
                    // Example: the first pick of key 2 creates the search presenter and pane and
                    // shows them as a document. A later pick finds _searchPane set and only
                    // activates it.
                    if (_searchPane is null)
                    {
                        _searchPresenter = new MarketSearchPresenter(this);
                        _searchPresenter.CharacterSelected(SelectedCharacter);
                        _searchPane = new MarketSearchPane(_searchPresenter);
                        _searchPane.Show(dockPanel, DockState.Document);
                    }
                    pane = _searchPane;
                    break;
                case 3:
                    if (_appraisalPane is null)
                    {
                        _appraisalPresenter = new AppraisalPresenter(this);
                        _appraisalPresenter.CharacterSelected(SelectedCharacter);
                        _appraisalPane = new AppraisalPane(_appraisalPresenter);
                        _appraisalPane.Show(dockPanel, DockState.Document);
                    }
                    pane = _appraisalPane;
                    break;
                case 4:
                    if (_personalOrdersPane is null)
                    {
                        _personalOrdersPresenter = new MarketOrdersPresenter(this);
                        _personalOrdersPresenter.CharacterSelected(SelectedCharacter);
                        _personalOrdersPane = new MarketOrdersPane(_personalOrdersPresenter);
                        _personalOrdersPane.Show(dockPanel, DockState.Document);
                    }
                    pane = _personalOrdersPane;
                    break;
                case 5:
                    if (_corpOrdersPane is null)
                    {
                        _corpOrdersPresenter = new CorpOrdersPresenter(this);
                        _corpOrdersPresenter.CharacterSelected(SelectedCharacter);
                        _corpOrdersPane = new CorpOrdersPane(_corpOrdersPresenter);
                        _corpOrdersPane.Show(dockPanel, DockState.Document);
                    }
                    pane = _corpOrdersPane;
                    break;
            }

            // Pane is null only for keys 0 and 1 outside the Market edition, or for a key no case
            // handles.
            if (pane != null)
            {
                // The close button is enabled on every pick so the user can close the pane, which
                // leads to DockPanel_ContentRemoved clearing its fields.
                pane.CloseButton = true;
                pane.CloseButtonVisible = true;
                pane.Activate();
            }

            // The title comes from the menu text; a key with no menu entry leaves the title
            // unchanged.
            UtilityMenuItem? item = _menuList.Find(x => x.Key == key);
            if (item != null)
            {
                SetName(item.Text);
            }

            // Matches the SuspendLayout at the start, whichever branch was taken.
            dockPanel.ResumeLayout(true, true);
        }
    }
}
