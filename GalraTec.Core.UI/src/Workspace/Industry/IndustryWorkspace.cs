/*
 * Gives the Industry workspace a tool selector and opens each industry tool as a docked document
 * on demand. The constructor builds the selector's menu, adding more entries and a tab context
 * menu when the IndustryCalculator feature is present. Picking an entry calls ToolSelected, which
 * creates the tool's presenter and pane the first time and then activates the pane. Open panes and
 * their presenters are kept in fields, or in _industryPanes for calculator tabs.
 * DockPanel_ContentRemoved clears those fields when a pane leaves the dock panel, and a null field
 * means that tool is not open. CharacterSelected and layout restoring both read the same fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.UI.Navigation;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// Workspace whose panes all share one dock panel; OnActivate and OnDeactivate attach and
    /// detach its event handlers and panes when the workspace is switched in or out.
    /// </summary>
    internal class IndustryWorkspace : WorkspaceSelectorBase
    {
        /// <summary>
        /// Passed to the base constructor, and also used as the title whenever no more specific
        /// name applies.
        /// </summary>
        private const string WORKSPACE_NAME = "Industry";

        /// <summary>
        /// Keeps a calculator presenter with the pane built for it, so either one can be found from
        /// the other in _industryPanes.
        /// </summary>
        private class IndustryEntry
        {
            public Calc.IndustryCalcPresenter presenter;
            public Calc.IndustryCalcPane pane;
        }

        /// <summary>
        /// Readonly and built once in the constructor, unlike the tool panes, which are created
        /// lazily and can be cleared.
        /// </summary>
        private readonly Shared.UtilitySelectorPane _toolSelectPane;
        /// <summary>
        /// Each pane field and its presenter field are set together in ToolSelected and set back to
        /// null together in DockPanel_ContentRemoved, so each pair is either both live or both
        /// null.
        /// </summary>
        private BlueprintsPresenter _personalBlueprintsPresenter;
        private BlueprintsPane _personalBlueprintsPane;
        private BlueprintsPresenter _corpBlueprintsPresenter;
        private BlueprintsPane _corpBlueprintsPane;
        private MiningLedgerPane _miningLedgerPane;
        private MiningLedgerPresenter _miningLedgerPresenter;
        private JobsPresenter _personalJobsPresenter;
        private JobsPane _personalJobsPane;
        private JobsPresenter _corpJobsPresenter;
        private JobsPane _corpJobsPane;
        private FacilitiesPane _facilitiesPane;
        private FacilitiesPresenter _facilitiesPresenter;
        private CostIndexPane _costIndexPane;
        private CostIndexPresenter _costIndexPresenter;
        private AdjustedPricesPane _adjustedPricesPane;
        private AdjustedPricesPresenter _adjustedPricesPresenter;
        /// <summary>
        /// Number handed to the next calculator pane, then incremented. Layout restoring matches
        /// panes by this number, and it drops back to 0 once the last calculator pane is removed.
        /// </summary>
        private int _indPaneCounter = 0;
        private ResearchAgentsPresenter _researchAgentsPresenter;
        private ResearchAgentsPane _researchAgentsPane;
        private ProdLedgerPresenter _prodLedgerPresenter;
        private ProdLedgerPane _prodLedgerPane;
        private IndustrySlotsPresenter _slotsPresenter;
        private IndustrySlotsPane _slotsPane;
        private BatchReprocessorPresenter _reprocessPresenter;
        private BatchReprocessorPane _reprocessPane;
        private MineralsToOrePresenter _minConverterPresenter;
        private MineralsToOrePane _minConverterPane;
        /// <summary>
        /// All open calculator tabs, in the order they were opened; ToolSelected reuses the first
        /// one.
        /// </summary>
        private List<IndustryEntry> _industryPanes = new List<IndustryEntry>();
        /// <summary>
        /// Only created when the IndustryCalculator feature is present, and stays null otherwise.
        /// </summary>
        private ContextMenuStrip _industryTabContextMenu;
        /// <summary>
        /// Base menu order, six entries. Keys are MenuKey values cast to int, and ToolSelected
        /// casts them back, so every Key must be a defined MenuKey. The constructor inserts further
        /// entries by index, so these positions matter.
        /// </summary>
        private readonly List<Shared.UtilityMenuItem> _menuList = new List<Shared.UtilityMenuItem>()
        {
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.blueprint,
                Text = "Blueprint Library",
                Key = (int)MenuKey.BlueprintLibrary,
            },
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.Industry,
                Text = "Industry Jobs",
                Key = (int)MenuKey.IndustryJobs,
            },
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.miningLedger,
                Text = "Mining Ledger",
                Key = (int)MenuKey.MiningLedger,
            },
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.systems,
                Text = "System Cost Index",
                Key = (int)MenuKey.CostIndex,
            },
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.structurebrowser,
                Text = "NPC Facilities",
                Key = (int)MenuKey.NPCFacilities,
            },
            new Shared.UtilityMenuItem()
            {
                Image = Properties.Resources.marketdeliveries,
                Text = "Adjusted Prices",
                Key = (int)MenuKey.AdjustedPrices,
            },
        };

        public IndustryWorkspace(DockPanel dockPanel) : base(dockPanel, WORKSPACE_NAME, false)
        {

            // Research Agents, the calculator tools and the tab context menu are added only when
            // this feature is present. Without it the menu keeps its six base entries.
            if (AppState.Get.HasFeature(Subscription.FeatureSet.IndustryCalculator))
            {
                // Placed before NPC Facilities, giving: Blueprint Library, Industry Jobs, Mining
                // Ledger, System Cost Index, Research Agents, NPC Facilities, Adjusted Prices.
                _menuList.Insert(4, new Shared.UtilityMenuItem()
                {
                    Image = Properties.Resources.research,
                    Text = "Research Agents",
                    Key = (int)MenuKey.ResearchAgents,
                });
                // GetValueOrDefault(true) makes a missing setting count as enabled, so the first
                // branch is the default.
                if (Config.ConfigManager.GetPaneSettings("generalSettings").Settings["industryPromo"].GetValueOrDefault(true))
                {
                    // These five inserts at indices 0 to 4 put the calculator tools, with green
                    // icons, at the top. The result is: Industry Calculator, Production Ledger,
                    // Manufacturing Slots Overview, Batch Reprocess Calculator, Minerals To Ore
                    // Converter, then the seven entries above.
                    _menuList.Insert(0, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.calculatorGreen,
                        Text = "Industry Calculator",
                        Key = (int)MenuKey.IndustryCalc,
                    });
                    _menuList.Insert(1, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.productionLedgerGreen,
                        Text = "Production Ledger",
                        Key = (int)MenuKey.ProdLedger,
                    });
                    _menuList.Insert(2, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.calendarGreen,
                        Text = "Manufacturing Slots Overview",
                        Key = (int)MenuKey.ManufactSlots,
                    });
                    _menuList.Insert(3, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.Reprocess,
                        Text = "Batch Reprocess Calculator",
                        Key = (int)MenuKey.BatchReprocess,
                    });
                    _menuList.Insert(4, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.orehold,
                        Text = "Minerals To Ore Converter",
                        Key = (int)MenuKey.MinConverter,
                    });
                }
                else
                {
                    // Each insert shifts the later entries down, so the order of these five calls
                    // decides the result. Traced: BL, IJ, BRC; then BL, IJ, BRC, MOC; then BL, IJ,
                    // IC, BRC, MOC; then BL, IJ, IC, PL, BRC, MOC; then BL, IJ, IC, PL, MSO, BRC,
                    // MOC, followed by Mining Ledger, System Cost Index, Research Agents, NPC
                    // Facilities, Adjusted Prices.
                    _menuList.Insert(2, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.Reprocess,
                        Text = "Batch Reprocess Calculator",
                        Key = (int)MenuKey.BatchReprocess,
                    });
                    _menuList.Insert(3, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.orehold,
                        Text = "Minerals To Ore Converter",
                        Key = (int)MenuKey.MinConverter,
                    });
                    _menuList.Insert(2, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.calculator,
                        Text = "Industry Calculator",
                        Key = (int)MenuKey.IndustryCalc,
                    });
                    _menuList.Insert(3, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.directoryIndustry,
                        Text = "Production Ledger",
                        Key = (int)MenuKey.ProdLedger,
                    });
                    _menuList.Insert(4, new Shared.UtilityMenuItem()
                    {
                        Image = Properties.Resources.calendar,
                        Text = "Manufacturing Slots Overview",
                        Key = (int)MenuKey.ManufactSlots,
                    });
                }

                // One shared menu is set as the tab menu of every calculator pane. Its handlers
                // act on whichever pane is active, not on the tab that was clicked.
                _industryTabContextMenu = new();
                var addItem = new ToolStripMenuItem("Open new tab");
                addItem.Click += OpenNewCalcTab_Click;
                _industryTabContextMenu.Items.Add(addItem);

                var closeItem = new ToolStripMenuItem("Close tab");
                closeItem.Click += CloseCalcTab_Click;
                _industryTabContextMenu.Items.Add(closeItem);

                // Applies the current style to the menu once, at construction.
                Style.StyleManager.CurrentStyle.SetToolStripStyle(_industryTabContextMenu);
            }
            // Built after every insertion, so the selector gets the final ordering of _menuList.
            _toolSelectPane = new Shared.UtilitySelectorPane(_menuList);
            _toolSelectPane.Text = "Industry Tools";
            // The selector reports the chosen entry's Key, which ToolSelected turns into the pane
            // to show.
            _toolSelectPane.UtilitySelected += ToolSelected;
        }

        private void CloseCalcTab_Click(object sender, EventArgs e)
        {
            // Does nothing unless the active content is a calculator pane, so "Close tab" cannot
            // close another kind of pane.
            if (dockPanel.ActiveContent is not Calc.IndustryCalcPane dc)
                return;

            // Only closes the pane here. The presenter cleanup, disposal and counter reset happen
            // in DockPanel_ContentRemoved, while the workspace is active and that handler is
            // subscribed.
            dc.Close();
        }

        private void OpenNewCalcTab_Click(object sender, EventArgs e)
        {
            // The presenter gets the currently selected character before the pane exists, so a new
            // tab starts with the same character as the rest of the workspace.
            var presenter = new Calc.IndustryCalcPresenter(this);
            presenter.CharacterSelected(SelectedCharacter);
            // Post-increment: with two tabs already opened as 0 and 1, this pane gets 1+1=2 and
            // the counter moves to 3. The number is what OnGetContentFromPersistString matches on.
            var pane = new Calc.IndustryCalcPane(presenter, _indPaneCounter++)
            {
                TabPageContextMenuStrip = _industryTabContextMenu
            };
            _industryPanes.Add(new IndustryEntry()
            {
                presenter = presenter,
                pane = pane
            });
            // Layout is suspended while the pane is docked as a document, so the pane lays itself
            // out once, after Show.
            pane.SuspendLayout();
            pane.Show(dockPanel, DockState.Document);
            pane.ResumeLayout();
        }

        protected override Task CharacterSelected(Shared.CharacterItem characterItem)
        {
            // Forwards a character change to every presenter that is currently open. Null
            // presenters, meaning closed tools, add an already-completed task, so the list always
            // has thirteen fixed items plus one per calculator tab.
            List<Task> taskList = new List<Task>();
            taskList.Add(_personalBlueprintsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_corpBlueprintsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_miningLedgerPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_prodLedgerPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_personalJobsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_corpJobsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_facilitiesPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_costIndexPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_adjustedPricesPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_researchAgentsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_slotsPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_reprocessPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            taskList.Add(_minConverterPresenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            // Calculator tabs are held in the list rather than in fields, so they are walked
            // separately.
            foreach (var p in _industryPanes)
            {
                taskList.Add(p.presenter?.CharacterSelected(characterItem) ?? Task.CompletedTask);
            }
            // All presenters run at the same time. The returned task finishes only when every one
            // has finished, and it faults if any of them faults.
            return Task.WhenAll(taskList);
        }

        public override void OnBuildDefaultLayout()
        {
            // Widens the left dock area to fit the character picker and the tool selector side by
            // side.
            dockPanel.DockLeftPortion = characterPicker.Width + _toolSelectPane.Width;
            // Docks the selector to the right of the character picker's pane, splitting that pane
            // in half.
            _toolSelectPane.Show(characterPicker.Pane, DockAlignment.Right, 0.5);
        }

        public override IDockContent OnGetContentFromPersistString(string persistString)
        {
            // Persist strings are split on ';'. The first part is compared with a pane type's full
            // name; the blueprint, jobs and calculator panes also use a second part.
            var items = persistString.Split(';');
            // Each match returns the pane the matching field currently holds. A pane that has not
            // been created yet gives back null.
            if (items[0] == typeof(Shared.UtilitySelectorPane).ToString())
            {
                return _toolSelectPane;
            }
            else if (items[0] == typeof(BlueprintsPane).ToString() && items.Length > 1)
            {
                // The second part tells the personal pane from the corporation pane. Any other
                // value falls through to the checks below, which do not match it, and null is
                // returned.
                switch (items[1])
                {
                    case "Personal":
                        return _personalBlueprintsPane;
                    case "Corporation":
                        return _corpBlueprintsPane;
                }
            }
            // These single-instance panes are matched against the whole persist string, so they
            // only match when it holds nothing after the type name.
            if (persistString == typeof(MiningLedgerPane).ToString())
                return _miningLedgerPane;
            if (persistString == typeof(FacilitiesPane).ToString())
                return _facilitiesPane;
            if (persistString == typeof(CostIndexPane).ToString())
                return _costIndexPane;
            if (persistString == typeof(AdjustedPricesPane).ToString())
                return _adjustedPricesPane;
            if (persistString == typeof(BatchReprocessorPane).ToString())
                return _reprocessPane;
            if (persistString == typeof(MineralsToOrePane).ToString())
                return _minConverterPane;
            if (items[0] == typeof(Calc.IndustryCalcPane).ToString())
            {
                // With no calculator tabs open there is nothing to match, so null is returned
                // before the pane number is read.
                if (_industryPanes.Count == 0)
                {
                    return null;
                }
                // Expects the second part to be the pane number given at creation. For example,
                // "…IndustryCalcPane;2" finds the tab that was created with number 2, or gives
                // null if that tab is gone.
                int paneNumber = int.Parse(items[1]);
                return _industryPanes.Find(x => x.pane.PaneNumber == paneNumber)?.pane;
            }
            else if (items[0] == typeof(JobsPane).ToString() && items.Length > 1)
            {
                switch (items[1])
                {
                    case "Personal":
                        return _personalJobsPane;
                    case "Corporation":
                        return _corpJobsPane;
                }
            }
            if (persistString == typeof(ResearchAgentsPane).ToString())
                return _researchAgentsPane;
            if (persistString == typeof(ProdLedgerPane).ToString())
                return _prodLedgerPane;
            if (persistString == typeof(IndustrySlotsPane).ToString())
                return _slotsPane;
            // Null for any string not recognised above.
            return null;
        }

        internal override void OnActivate()
        {
            // These must stay paired with the unsubscribes in OnDeactivate; subscribing again
            // without unsubscribing would run each handler twice.
            dockPanel.ContentRemoved += DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged += DockPanel_ActiveDocumentChanged;
        }

        internal override void OnDeactivate()
        {
            // Unsubscribing comes before the panes are detached below. Any removal events raised
            // by that detaching then never reach DockPanel_ContentRemoved, so the fields keep
            // their panes and presenters for the next activation.
            dockPanel.ContentRemoved -= DockPanel_ContentRemoved;
            dockPanel.ActiveDocumentChanged -= DockPanel_ActiveDocumentChanged;

            // Setting DockPanel to null takes each existing pane off the shared dock panel without
            // closing it; null pane fields are skipped.
            _toolSelectPane.DockHandler.DockPanel = null;
            if (_personalBlueprintsPane != null)
                _personalBlueprintsPane.DockHandler.DockPanel = null;
            if (_corpBlueprintsPane != null)
                _corpBlueprintsPane.DockHandler.DockPanel = null;
            if (_personalJobsPane != null)
                _personalJobsPane.DockHandler.DockPanel = null;
            if (_corpJobsPane != null)
                _corpJobsPane.DockHandler.DockPanel = null;
            if (_miningLedgerPane != null)
                _miningLedgerPane.DockHandler.DockPanel = null;
            if (_facilitiesPane != null)
                _facilitiesPane.DockHandler.DockPanel = null;
            if (_costIndexPane != null)
                _costIndexPane.DockHandler.DockPanel = null;
            if (_adjustedPricesPane != null)
                _adjustedPricesPane.DockHandler.DockPanel = null;
            if (_reprocessPane != null)
                _reprocessPane.DockHandler.DockPanel = null;
            if (_minConverterPane != null)
                _minConverterPane.DockHandler.DockPanel = null;
            if (_researchAgentsPane != null)
                _researchAgentsPane.DockHandler.DockPanel = null;
            if (_prodLedgerPane != null)
                _prodLedgerPane.DockHandler.DockPanel = null;
            if (_slotsPane != null)
                _slotsPane.DockHandler.DockPanel = null;
            // Calculator tabs are detached too, and they stay in _industryPanes.
            foreach (var p in _industryPanes)
            {
                p.pane.DockHandler.DockPanel = null;
            }
        }

        private void DockPanel_ContentRemoved(object sender, DockContentEventArgs e)
        {
            // Each branch clears a pane together with its presenter. The next ToolSelected then
            // builds both again, and CharacterSelected skips them meanwhile. A return after each
            // match, because a removed content is only one pane.
            if (e.Content == _personalBlueprintsPane)
            {
                _personalBlueprintsPane = null;
                _personalBlueprintsPresenter = null;
                return;
            }
            if (e.Content == _corpBlueprintsPane)
            {
                _corpBlueprintsPane = null;
                _corpBlueprintsPresenter = null;
                return;
            }
            if (e.Content == _miningLedgerPane)
            {
                _miningLedgerPane = null;
                _miningLedgerPresenter = null;
                return;
            }
            if (e.Content == _personalJobsPane)
            {
                _personalJobsPane = null;
                _personalJobsPresenter = null;
                return;
            }
            if (e.Content == _corpJobsPane)
            {
                _corpJobsPane = null;
                _corpJobsPresenter = null;
                return;
            }
            if (e.Content == _facilitiesPane)
            {
                _facilitiesPane = null;
                _facilitiesPresenter = null;
                return;
            }
            if (e.Content == _costIndexPane)
            {
                _costIndexPane = null;
                _costIndexPresenter = null;
                return;
            }
            if (e.Content == _adjustedPricesPane)
            {
                _adjustedPricesPane = null;
                _adjustedPricesPresenter = null;
                return;
            }
            if (e.Content == _researchAgentsPane)
            {
                _researchAgentsPane = null;
                _researchAgentsPresenter = null;
                return;
            }
            if (e.Content == _prodLedgerPane)
            {
                _prodLedgerPane = null;
                _prodLedgerPresenter = null;
                return;
            }
            if (e.Content == _slotsPane)
            {
                _slotsPane = null;
                _slotsPresenter = null;
                return;
            }
            if (e.Content == _reprocessPane)
            {
                _reprocessPane = null;
                _reprocessPresenter = null;
                return;
            }
            if (e.Content == _minConverterPane)
            {
                _minConverterPane = null;
                _minConverterPresenter = null;
                return;
            }
            // Calculator panes are matched by type and then looked up in the list, because several
            // can be open at once.
            if (e.Content is Calc.IndustryCalcPane pane)
            {
                var entry = _industryPanes.Find(x => x.pane == pane);
                if (entry != null)
                {
                    // Drops the presenter's tree before the pane is disposed and the entry is
                    // removed.
                    entry.presenter.ViewModel.RootNodes = null;
                    entry.pane.Dispose();
                    _industryPanes.Remove(entry);
                    // The counter is reset only when no calculator tab is left. With tabs 0 and 1
                    // open, closing tab 0 leaves the counter at 2, so the next tab is 2 and does
                    // not reuse a number still in use.
                    if (_industryPanes.Count == 0)
                        _indPaneCounter = 0;
                    // Runs a blocking, compacting collection across all generations right after a
                    // calculator tab is released.
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Aggressive, true, true);
                }
            }
        }

        private void DockPanel_ActiveDocumentChanged(object sender, EventArgs e)
        {
            // Sets the workspace title from the active pane, using WORKSPACE_NAME when nothing is
            // active or the pane is not one of this workspace's.
            var content = dockPanel.ActiveContent as DockContent;
            string name = WORKSPACE_NAME;
            if (content != null)
            {
                if (content == _personalBlueprintsPane)
                {
                    name = "Personal Blueprints";
                }
                else if (content == _corpBlueprintsPane)
                {
                    name = "Corporate Blueprints";
                }
                else if (content == _miningLedgerPane)
                {
                    name = "Mining Ledger";
                }
                else if (content == _personalJobsPane)
                {
                    name = "Personal Industry Jobs";
                }
                else if (content == _corpJobsPane)
                {
                    name = "Corporate Industry Jobs";
                }
                else if (content == _facilitiesPane)
                {
                    name = "NPC Facilities";
                }
                else if (content == _costIndexPane)
                {
                    name = "System Cost Index";
                }
                else if (content == _adjustedPricesPane)
                {
                    name = "Adjusted Prices";
                }
                else if (content is Calc.IndustryCalcPane)
                {
                    name = "Industry Calculator";
                }
                else if (content == _researchAgentsPane)
                {
                    name = "Research Agents";
                }
                else if (content == _prodLedgerPane)
                {
                    // This title differs from the menu text "Production Ledger" that ToolSelected
                    // uses for the same pane.
                    name = "Production Ledger (beta)";
                }
                else if (content == _slotsPane)
                {
                    name = "Manufacturing Slots Overview";
                }
                else if (content is BatchReprocessorPane)
                {
                    name = "Batch Reprocess Calculator";
                }
                else if (content is MineralsToOrePane)
                {
                    name = "Minerals To Ore Converter";
                }
            }
            // Called on every change of active document, including when no document is left.
            SetName(name);
        }

        private void ToolSelected(int key)
        {
            // Layout stays suspended while panes are created and shown, and is resumed only after
            // the chosen pane has been activated.
            dockPanel.SuspendLayout(true);
            DockContent content = null;
            // The key comes from the selector as an int. A value with no case here leaves content
            // null.
            switch ((MenuKey)key)
            {
                case MenuKey.BlueprintLibrary:
                    // Editions are checked in order: Corporate, then Premium, then FullAccess. The
                    // first match decides, and with none of them nothing is opened.
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Corporate))
                    {
                        if (_corpBlueprintsPane == null)
                        {
                            _corpBlueprintsPresenter = new BlueprintsPresenter(this, DataSourceEnum.Corporation);
                            // The returned task is not awaited, so the pane is shown while the
                            // presenter's loading may still be running.
                            _corpBlueprintsPresenter.CharacterSelected(SelectedCharacter);
                            _corpBlueprintsPane = new BlueprintsPane(_corpBlueprintsPresenter, "Corporation BPs");
                            _corpBlueprintsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _corpBlueprintsPane;
                    }
                    else if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Premium))
                    {
                        if (_personalBlueprintsPane == null)
                        {
                            _personalBlueprintsPresenter = new BlueprintsPresenter(this, DataSourceEnum.Personal);
                            _personalBlueprintsPresenter.CharacterSelected(SelectedCharacter);
                            _personalBlueprintsPane = new BlueprintsPane(_personalBlueprintsPresenter, "Personal BPs");
                            _personalBlueprintsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _personalBlueprintsPane;
                    }
                    else if (AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        // This edition opens both the personal and the corporation panes, creating
                        // whichever is missing, and then activates the personal one.
                        if (_personalBlueprintsPane == null)
                        {
                            _personalBlueprintsPresenter = new BlueprintsPresenter(this, DataSourceEnum.Personal);
                            _personalBlueprintsPresenter.CharacterSelected(SelectedCharacter);
                            _personalBlueprintsPane = new BlueprintsPane(_personalBlueprintsPresenter, "Personal BPs");
                            _personalBlueprintsPane.Show(dockPanel, DockState.Document);
                        }
                        if (_corpBlueprintsPane == null)
                        {
                            _corpBlueprintsPresenter = new BlueprintsPresenter(this, DataSourceEnum.Corporation);
                            _corpBlueprintsPresenter.CharacterSelected(SelectedCharacter);
                            _corpBlueprintsPane = new BlueprintsPane(_corpBlueprintsPresenter, "Corporation BPs");
                            _corpBlueprintsPane.Show(dockPanel, DockState.Document);
                        }
                        // The personal pane is activated even when both were just created.
                        content = _personalBlueprintsPane;
                    }
                    break;
                case MenuKey.IndustryJobs:
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Corporate))
                    {
                        if (_corpJobsPane == null)
                        {
                            _corpJobsPresenter = new JobsPresenter(this, DataSourceEnum.Corporation);
                            _corpJobsPresenter.CharacterSelected(SelectedCharacter);
                            _corpJobsPane = new JobsPane(_corpJobsPresenter, "Corporation Jobs");
                            _corpJobsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _corpJobsPane;
                    }
                    else if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Premium))
                    {
                        if (_personalJobsPane == null)
                        {
                            _personalJobsPresenter = new JobsPresenter(this, DataSourceEnum.Personal);
                            _personalJobsPresenter.CharacterSelected(SelectedCharacter);
                            _personalJobsPane = new JobsPane(_personalJobsPresenter, "Personal Jobs");
                            _personalJobsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _personalJobsPane;
                    }
                    else if (AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        if (_personalJobsPane == null)
                        {
                            _personalJobsPresenter = new JobsPresenter(this, DataSourceEnum.Personal);
                            _personalJobsPresenter.CharacterSelected(SelectedCharacter);
                            _personalJobsPane = new JobsPane(_personalJobsPresenter, "Personal Jobs");
                            _personalJobsPane.Show(dockPanel, DockState.Document);
                        }
                        if (_corpJobsPane == null)
                        {
                            _corpJobsPresenter = new JobsPresenter(this, DataSourceEnum.Corporation);
                            _corpJobsPresenter.CharacterSelected(SelectedCharacter);
                            _corpJobsPane = new JobsPane(_corpJobsPresenter, "Corporation Jobs");
                            _corpJobsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _personalJobsPane;
                    }

                    break;
                case MenuKey.NPCFacilities:
                    // Tests the presenter field rather than the pane; this is equivalent, since
                    // the two are set and cleared together.
                    if (_facilitiesPresenter == null)
                    {
                        _facilitiesPresenter = new FacilitiesPresenter(this);
                        _facilitiesPresenter.CharacterSelected(SelectedCharacter);
                        _facilitiesPane = new FacilitiesPane(_facilitiesPresenter);
                        _facilitiesPane.Show(dockPanel, DockState.Document);
                    }
                    content = _facilitiesPane;
                    break;
                case MenuKey.CostIndex:
                    if (_costIndexPresenter == null)
                    {
                        _costIndexPresenter = new CostIndexPresenter(this);
                        _costIndexPresenter.CharacterSelected(SelectedCharacter);
                        _costIndexPane = new CostIndexPane(_costIndexPresenter);
                        _costIndexPane.Show(dockPanel, DockState.Document);
                    }
                    content = _costIndexPane;
                    break;
                case MenuKey.AdjustedPrices:
                    if (_adjustedPricesPresenter == null)
                    {
                        _adjustedPricesPresenter = new AdjustedPricesPresenter(this);
                        _adjustedPricesPresenter.CharacterSelected(SelectedCharacter);
                        _adjustedPricesPane = new AdjustedPricesPane(_adjustedPricesPresenter);
                        _adjustedPricesPane.Show(dockPanel, DockState.Document);
                    }
                    content = _adjustedPricesPane;
                    break;
                case MenuKey.IndustryCalc:
                    // Reuses the first open calculator tab. A new one is created only when none is
                    // open; further tabs come from "Open new tab".
                    content = _industryPanes.FirstOrDefault()?.pane;
                    if (content == null)
                    {
                        var presenter = new Calc.IndustryCalcPresenter(this);
                        presenter.CharacterSelected(SelectedCharacter);
                        var pane = new Calc.IndustryCalcPane(presenter, _indPaneCounter++)
                        {
                            TabPageContextMenuStrip = _industryTabContextMenu
                        };
                        _industryPanes.Add(new IndustryEntry()
                        {
                            presenter = presenter,
                            pane = pane
                        });
                        content = pane;
                        content.SuspendLayout();
                        content.Show(dockPanel, DockState.Document);
                        content.ResumeLayout();
                    }
                    break;
                case MenuKey.MiningLedger:
                    // Only the Premium and FullAccess editions get this pane. For other editions
                    // content stays null, and only the title changes.
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Premium) ||
                        AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        if (_miningLedgerPresenter == null)
                        {
                            _miningLedgerPresenter = new MiningLedgerPresenter(this);
                            _miningLedgerPresenter.CharacterSelected(SelectedCharacter);
                            _miningLedgerPane = new MiningLedgerPane(_miningLedgerPresenter);
                            _miningLedgerPane.Show(dockPanel, DockState.Document);
                        }
                        content = _miningLedgerPane;
                    }
                    break;
                case MenuKey.ResearchAgents:
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.Premium) ||
                        AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        if (_researchAgentsPresenter == null)
                        {
                            _researchAgentsPresenter = new ResearchAgentsPresenter(this);
                            _researchAgentsPresenter.CharacterSelected(SelectedCharacter);
                            _researchAgentsPane = new ResearchAgentsPane(_researchAgentsPresenter);
                            _researchAgentsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _researchAgentsPane;
                    }
                    break;
                case MenuKey.ProdLedger:
                    // Restricted to the FullAccess edition.
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        if (_prodLedgerPresenter == null)
                        {
                            _prodLedgerPresenter = new ProdLedgerPresenter(this);
                            _prodLedgerPresenter.CharacterSelected(SelectedCharacter);
                            _prodLedgerPane = new ProdLedgerPane(_prodLedgerPresenter);
                            _prodLedgerPane.Show(dockPanel, DockState.Document);
                        }
                        content = _prodLedgerPane;
                    }
                    break;
                case MenuKey.ManufactSlots:
                    if (AppState.Get.IsEdition(Subscription.GalraTecEditions.FullAccess))
                    {
                        if (_slotsPresenter == null)
                        {
                            _slotsPresenter = new IndustrySlotsPresenter(this);
                            _slotsPresenter.CharacterSelected(SelectedCharacter);
                            _slotsPane = new IndustrySlotsPane(_slotsPresenter);
                            _slotsPane.Show(dockPanel, DockState.Document);
                        }
                        content = _slotsPane;
                    }
                    break;
                case MenuKey.BatchReprocess:
                    // Not gated by edition; opened for every edition.
                    if (_reprocessPane == null)
                    {
                        _reprocessPresenter = new BatchReprocessorPresenter(this);
                        _reprocessPresenter.CharacterSelected(SelectedCharacter);
                        _reprocessPane = new BatchReprocessorPane(_reprocessPresenter);
                        _reprocessPane.Show(dockPanel, DockState.Document);
                    }
                    content = _reprocessPane;
                    break;
                case MenuKey.MinConverter:
                    if (_minConverterPane == null)
                    {
                        _minConverterPresenter = new MineralsToOrePresenter(this);
                        _minConverterPresenter.CharacterSelected(SelectedCharacter);
                        _minConverterPane = new MineralsToOrePane(_minConverterPresenter);
                        _minConverterPane.Show(dockPanel, DockState.Document);
                    }
                    content = _minConverterPane;
                    break;

            }
            // Null when no case matched or the edition check failed, and then nothing is
            // activated.
            content?.Activate();
            // The title is taken from the menu entry with this key. It falls back to
            // WORKSPACE_NAME when the key is not in _menuList, for example Industry Calculator
            // without the feature.
            SetName(_menuList.Find(x => x.Key == key)?.Text ?? WORKSPACE_NAME);
            // Resumes the layout suspended at the start.
            dockPanel.ResumeLayout(true, true);
        }
    }
}
