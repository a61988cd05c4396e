/*
 * Sets up the industry calculator pane's tree editing, selection handling, lazily bound settings
 * tabs and visual style. The tab pages are bound to the view model `_vm` on their first selection
 * only, tracked through the `_tabInitialized` set. After that, each `Bind*` helper ties a control
 * property to a named view-model property. Selecting a tree node records it in `selectedItem`, can
 * switch the details tab, and then hands the node to `_presenter` asynchronously. `SetStyle`
 * applies one `StyleTable` to every control, and the category toggle button writes one shared
 * on/off state into all the category filter flags of the presenter's view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public partial class IndustryCalcPane : DockContent
    {
        //Gets list of indexes of all expanded nodes in the tree structure
        private void CaptureChildren(List<IndustryCalcTreeNode> children, List<int> parents, List<List<int>> mainList)
        {
            // A null child list ends the recursion, so leaf nodes and unloaded branches add
            // nothing.
            if (children == null) return;
            // `i` is the node's position among its siblings. A path is the list of these positions
            // from the top level down, with `parents` holding the prefix for the current level.
            // For example, if top-level node 2 is expanded and its first child is expanded too,
            // `mainList` gains [2] and then [2, 0].
            for (var i = 0; i < children.Count; i++)
            {
                var child = children[i];
                // Only expanded nodes are recorded and descended into, so anything under a
                // collapsed node is skipped even if it was expanded earlier.
                if (calcTreeView.IsExpanded(child))
                {
                    // The prefix is copied for each expanded child. Without the copy, every
                    // sibling would append to one shared list, and all stored paths would alias
                    // the same growing sequence.
                    var newParents = new List<int>(parents);
                    newParents.Add(i);
                    // Each path is stored before its descendants are visited. That gives
                    // pre-order, so replaying `mainList` in order reaches every parent before any
                    // of its children.
                    mainList.Add(newParents);
                    CaptureChildren(child.Children, newParents, mainList);
                }
            }
        }

        //Custom EDITING implementation for the numeric cells
        private void CalcTreeListView_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Only the quantity and runs columns can be edited. Starting an edit on any other
            // column is cancelled, and no editor control is created.
            if (e.Column != olvQuantityColumn && e.Column != olvRunsColumn)
            {
                e.Cancel = true;
            }
            else
            {
                var upDown = new NumericUpDown();
                // A null cell value starts the editor at 0. The cast to int drops any fraction, so
                // a cell holding 3.7 opens showing 3.
                var value = (int)((double?)e.Value ?? 0);

                // The shared up-down style is applied first, so the border, bounds and range set
                // below override whatever the style sets.
                GalraTec.Core.UI.Style.StyleManager.CurrentStyle.UpDown(upDown);
                upDown.BorderStyle = BorderStyle.FixedSingle;
                upDown.Bounds = e.CellBounds;
                // Centres the editor vertically in the cell, plus one pixel. For a 24-pixel cell
                // and a 20-pixel control, Top moves down by (24 - 20) / 2 + 1 = 3.
                upDown.Top += (e.CellBounds.Height - upDown.Height) / 2 + 1;

                // Moving left by 10 and widening by 20 grows the editor 10 pixels on each side, so
                // it stays centred over the cell.
                upDown.Left -= 10;
                upDown.Width += 20;

                upDown.TextAlign = HorizontalAlignment.Center;
                upDown.DecimalPlaces = 0;
                upDown.Increment = 1;
                // Minimum and Maximum are set before Value because `NumericUpDown` rejects a Value
                // outside its current range.
                upDown.Minimum = 0;
                upDown.Maximum = 1000000000;
                upDown.Value = value;
                // Selecting all the text means the first keystroke replaces the old number instead
                // of adding to it.
                upDown.Select(0, upDown.Text.Length);

                // Handing the control back through the event args makes the list view use it as
                // the cell editor instead of its default one.
                e.Control = upDown;
            }
        }

        private async void CalcTreeListView_SelectionChanged(object sender, EventArgs e)
        {
            // Repeated selection events for the same object return early, so the presenter is not
            // asked to reload an unchanged selection.
            if (calcTreeView.SelectedObject == selectedItem) return;

            // `selectedItem` is updated before the await below, so a selection event raised while
            // the presenter is busy compares against the new node. Anything that isn't an
            // `IndustryCalcTreeNode`, and an empty selection, becomes null here, and that null is
            // still passed on to the presenter.
            selectedItem = calcTreeView.SelectedObject as IndustryCalcTreeNode;

            // Auto-switch: root and blueprint nodes → first tab (0), other nodes → second tab (1)
            if (selectedItem != null && selectedItem.TypeId > 10)
            {
                // Root and blueprint nodes bring up tab 0, and every other qualifying node brings
                // up tab 1. Nodes that fail the check above leave the current tab alone.
                int targetTab = selectedItem.IsRoot || selectedItem.IsBlueprint ? 0 : 1;
                calcDetailsTabHost.SelectTab(targetTab);
            }

            // The handler is async void, so the UI thread is not blocked while the presenter
            // processes the selection.
            await _presenter.ItemSelected(selectedItem);
        }

        private void TabHost_Selected(object sender, TabControlEventArgs e)
        {
            // Each page is bound or populated only the first time it is shown. Later selections
            // return here, which avoids duplicate bindings and a second set of child controls.
            if (_tabInitialized.Contains(e.TabPage)) return;
            // The page is marked as set up before its binding runs.
            _tabInitialized.Add(e.TabPage);

            if (e.TabPage == simplePage)
            {
                BindSimpleSettingsPage(_vm);
            }
            else if (e.TabPage == marketPage)
            {
                BindMarketPage(_vm);
            }
            else if (e.TabPage == shoppingPage)
            {
                BindShoppingPage(_vm);
            }
            else if (e.TabPage == advFiltersPage)
            {
                BindAdvFiltersPage(_vm);
            }
            else if (e.TabPage == settingsPage)
            {
                // The settings tab page carries the cost tree options, so it is bound by
                // `BindCostTreePage`.
                BindCostTreePage(_vm);
            }
            else if (e.TabPage == researchPage)
            {
                BindResearchPage(_vm);
            }
            else if (e.TabPage == strategyPage)
            {
                BindStrategyPage(_vm);
            }
            else if (e.TabPage == haulingPage)
            {
                BindHaulingPage(_vm);
            }
            else if (e.TabPage == blacklistPage)
            {
                // The blacklist, whitelist and favourites pages each get a fresh `TypeListUC` that
                // fills the page. They differ only in the presenter taken from their presenter
                // class's static `Get`.
                var blacklist = new TypeListUC();
                blacklistPage.Controls.Add(blacklist);
                blacklist.Dock = DockStyle.Fill;
                blacklist.SetPresenter(IndustryBlacklistPresenter.Get);
            }
            else if (e.TabPage == whitelistPage)
            {
                var whitelist = new TypeListUC();
                whitelistPage.Controls.Add(whitelist);
                whitelist.Dock = DockStyle.Fill;
                whitelist.SetPresenter(IndustryWhitelistPresenter.Get);
            }
            else if (e.TabPage == favoritesPage)
            {
                var favorites = new TypeListUC();
                favoritesPage.Controls.Add(favorites);
                favorites.Dock = DockStyle.Fill;
                favorites.SetPresenter(IndustryFavoritesPresenter.Get);
            }
            else if (e.TabPage == profilesPage)
            {
                var profilesUC = new IndustryProfilesUC();
                profilesPage.Controls.Add(profilesUC);
                profilesUC.Dock = DockStyle.Fill;
                // The profiles control reuses the presenter that the pane's own presenter holds,
                // so both share one profiles presenter.
                profilesUC.SetPresenter(_presenter.ProfilesPresenter);
            }
            else if (e.TabPage == priceOverridesPage)
            {
                var customPricesUC = new IndustryCustomPricesUC();
                priceOverridesPage.Controls.Add(customPricesUC);
                customPricesUC.Dock = DockStyle.Fill;
                // Price overrides get a presenter built here. Because of the once-only check
                // above, this happens at most once per pane.
                customPricesUC.SetPresenter(new IndustryCustomPricesPresenter());
            }
        }

        /// <summary>
        /// Bind the strategy tab page.
        /// </summary>
        private void BindStrategyPage(IndustryCalcViewModel vm)
        {
            // Purchase volume
            stratMaxRunsCheck.Bind("Checked", vm, "MaxRuns", true, null, null, true);
            // Each strategy option is an enable checkbox bound alongside its value control. Here,
            // unlike the checkboxes on the other pages, the checkboxes pass true as the last
            // argument.
            stratDemandBuildRatioCheck.Bind("Checked", vm, "EnableDaysOfDemandRatio", true, null, null, true);
            stratDemandBuildRatioValue.Bind("Value", vm, "DaysOfDemandRatio", true, null, null, true);

            // Job duration, job count
            stratMaxDurationCheck.Bind("Checked", vm, "EnableMaxJobDuration", true, null, null, true);
            // The duration values pass false as the fourth argument, unlike the ratio value above,
            // the hauling rates and the research targets.
            stratMaxDurationValue.Bind("Value", vm, "MaxJobDuration", false, null, null, true);
            stratMinDurationCheck.Bind("Checked", vm, "EnableMinJobDuration", true, null, null, true);
            stratMinDurationValue.Bind("Value", vm, "MinJobDuration", false, null, null, true);
            stratOnlySplitSubJobsCheck.Bind("Checked", vm, "OnlySplitSubJobs", true, null, null, true);

            // Lazy job solver params
            stratJobTimeSlackValue.Bind("Value", vm, "JobTimeSlack", false, null, null, true);
        }

        /// <summary>
        /// Bind the hauling tab page.
        /// </summary>
        private void BindHaulingPage(IndustryCalcViewModel vm)
        {
            // On this page the enable checkboxes pass false as the last argument and the rate
            // values pass true, the same split used by the market, research and advanced filter
            // pages.
            haulFromMarketCheck.Bind("Checked", vm, "EnableFromMarketRate", true, null, null, false);
            haulFromMarketValue.Bind("Value", vm, "FromMarketRate", true, null, null, true);
            haulToMarketCheck.Bind("Checked", vm, "EnableToMarketRate", true, null, null, false);
            haulToMarketValue.Bind("Value", vm, "ToMarketRate", true, null, null, true);
        }

        /// <summary>
        /// Bind the market tab page.
        /// </summary>
        private void BindMarketPage(IndustryCalcViewModel vm)
        {
            // The display and value members are set before the data source is bound, so the
            // incoming list is shown by Name and matched by Key. The selected value is bound after
            // the list, so there are items to match it against.
            procurementCombo.DisplayMember = "Name";
            procurementCombo.ValueMember = "Key";
            procurementCombo.Bind("DataSource", vm, "ProcurementOptions", false, null, null, false);
            // The selected value is bound through `BindCombo`, not `Bind`, here and in every other
            // combo on these pages.
            procurementCombo.BindCombo("SelectedValue", vm, "Procurement", false, null, null, false);

            salesCombo.DisplayMember = "Name";
            salesCombo.ValueMember = "Key";
            salesCombo.Bind("DataSource", vm, "SalesOptions", false, null, null, false);
            salesCombo.BindCombo("SelectedValue", vm, "Sales", false, null, null, false);

            // Turns the price override list on or off in the view model. The list itself is edited
            // on the price overrides tab.
            priceOverridesCheck.Bind("Checked", vm, "UsePriceOverrides", true, null, null, false);
        }

        /// <summary>
        /// Bind the research tab page.
        /// </summary>
        private void BindResearchPage(IndustryCalcViewModel vm)
        {
            // The research checkbox is also styled with the category filter checkboxes in
            // `SetStyle`, although it is bound here with the research targets.
            includeResearchCheck.Bind("Checked", vm, "IncludeResearch", true, null, null, false);
            meValue.Bind("Value", vm, "MaterialEfficiencyTarget", true, null, null, true);
            teValue.Bind("Value", vm, "TimeEfficiencyTarget", true, null, null, true);
        }

        /// <summary>
        /// Bind the cost tree tab page.
        /// </summary>
        private void BindCostTreePage(IndustryCalcViewModel vm)
        {
            // Every cost tree option is a plain checkbox bound to a same-purpose view-model flag,
            // all with identical arguments.
            inventCheck.Bind("Checked", vm, "IncludeInventions", true, null, null, false);
            stackCheck.Bind("Checked", vm, "StackIdentical", true, null, null, false);
            hideInUseCheck.Bind("Checked", vm, "HideInUse", true, null, null, false);
            copyCostCheck.Bind("Checked", vm, "BuildFromCopy", true, null, null, false);

            buildMaterialsCheck.Bind("Checked", vm, "BuildMaterials", true, null, null, false);
            // The profitable and skilled variants are bound on their own, separately from
            // `BuildMaterials`, and `SetStyle` marks them differently from their parent option.
            buildMaterialsIfProfitableCheck.Bind("Checked", vm, "BuildMaterialsIfProfitable", true, null, null, false);
            buildMaterialsIfSkilled.Bind("Checked", vm, "BuildMaterialsIfSkilled", true, null, null, false);

            rankDecryptorsCheck.Bind("Checked", vm, "RankDecryptors", true, null, null, false);
            propagateTimeCheck.Bind("Checked", vm, "PropagateTime", true, null, null, false);
            propagateCopyTimeCheck.Bind("Checked", vm, "IncludeCopyTime", true, null, null, false);
            propagateInventionTimeCheck.Bind("Checked", vm, "IncludeInventionTime", true, null, null, false);

            blacklistCheck.Bind("Checked", vm, "UseBlacklist", true, null, null, false);
            whitelistCheck.Bind("Checked", vm, "UseWhitelist", true, null, null, false);
        }

        /// <summary>
        /// Bind the advanced filters tab page.
        /// </summary>
        private void BindAdvFiltersPage(IndustryCalcViewModel vm)
        {
            // Each filter pairs an enable checkbox with a threshold value, as on the strategy and
            // hauling pages.
            advMinTradeVolCheck.Bind("Checked", vm, "EnableTradeVolFilter", true, null, null, false);
            advTradeVolValue.Bind("Value", vm, "MinTradeVolume", true, null, null, true);
            advDoSupplyCheck.Bind("Checked", vm, "EnableDoSFilter", true, null, null, false);
            // The days-of-supply value passes false as the fourth argument, unlike the other
            // filter thresholds.
            advDoSupplyValue.Bind("Value", vm, "MaxDaysOfSupply", false, null, null, true);
            advMinRoiCheck.Bind("Checked", vm, "EnableRoiFilter", true, null, null, false);
            advMinRoiValue.Bind("Value", vm, "MinRoi", true, null, null, true);
            advMinProfitCheck.Bind("Checked", vm, "EnableProfitFilter", true, null, null, false);
            advMinProfitValue.Bind("Value", vm, "MinProfit", true, null, null, true);
            advMinIskHourCheck.Bind("Checked", vm, "EnableIskHourFilter", true, null, null, false);
            advMinIskHourValue.Bind("Value", vm, "MinIskHour", true, null, null, true);

            // Uses the same member order as the market combos: display and value members, then the
            // option list, then the selected value.
            bpLocationCombo.DisplayMember = "Name";
            bpLocationCombo.ValueMember = "Key";
            bpLocationCombo.Bind("DataSource", vm, "BlueprintLocationOptions", false, null, null, false);
            bpLocationCombo.BindCombo("SelectedValue", vm, "BlueprintLocation", false, null, null, false);

            // The two checkboxes at the end are the options grouped under `advCanBuildLabel`,
            // which `SetStyle` shows in bold and underlined.
            advCanBuildMaterialsCheck.Bind("Checked", vm, "FilterHaveMaterials", true, null, null, false);
            advCanBuildSkillsCheck.Bind("Checked", vm, "FilterHaveSkills", true, null, null, false);
        }

        /// <summary>
        /// Bind the shopping tab page.
        /// </summary>
        private void BindShoppingPage(IndustryCalcViewModel vm)
        {
            // The empty-list message and the icon list come from the view model, so the shopping
            // tree updates them without code here.
            shoppingTreeView.Bind("EmptyListMsg", vm, "ShoppingListsMsg", true, null, null, false);
            shoppingTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
            // The pane itself is a binding target. Its `ShoppingList` property is fed from the
            // view model's `ShoppingListRoot`.
            this.Bind("ShoppingList", vm, "ShoppingListRoot", true, null, null, false);
        }

        /// <summary>
        /// Bind the simple page.
        /// </summary>
        private void BindSimpleSettingsPage(IndustryCalcViewModel vm)
        {
            simpleSystemCombo.DisplayMember = "Name";
            simpleSystemCombo.ValueMember = "Key";
            // The system and facility combos use the same member order as the other combos:
            // display and value members, then the list, then the selected value.
            simpleSystemCombo.Bind("DataSource", vm, "SystemOptions", false, null, null, false);
            simpleSystemCombo.BindCombo("SelectedValue", vm, "SelectedSystem", false, null, null, false);

            simpleFacilityCombo.DisplayMember = "Name";
            simpleFacilityCombo.ValueMember = "Key";
            simpleFacilityCombo.Bind("DataSource", vm, "FacilityOptions", false, null, null, false);
            simpleFacilityCombo.BindCombo("SelectedValue", vm, "SelectedFacility", false, null, null, false);

            // The facility bonus and tax values are bound the same way as the index values below.
            simpleMeValue.Bind("Value", vm, "FacilityRigsME", true, null, null, true);
            simpleTeValue.Bind("Value", vm, "FacilityRigsTE", true, null, null, true);
            simpleCostBonusValue.Bind("Value", vm, "FacilityCostBonus", true, null, null, true);
            simpleTaxValue.Bind("Value", vm, "FacilityTax", true, null, null, true);

            // These six index values are the controls that `EnableSciEditing` turns on and off.
            sciManuValue.Bind("Value", vm, "CustomManufacturingIndex", true, null, null, true);
            sciResMeValue.Bind("Value", vm, "CustomResearchMeIndex", true, null, null, true);
            sciResTeValue.Bind("Value", vm, "CustomResearchTeIndex", true, null, null, true);
            sciReactValue.Bind("Value", vm, "CustomReactionsIndex", true, null, null, true);
            sciInventValue.Bind("Value", vm, "CustomInventionsIndex", true, null, null, true);
            sciCopyValue.Bind("Value", vm, "CustomCopyingIndex", true, null, null, true);

            alphaTaxCheck.Bind("Checked", vm, "AlphaClone", true, null, null, false);

            // Binds the pane's own `EnableSciEditing` property, defined just below, so the view
            // model decides whether the six index fields can be edited.
            this.Bind("EnableSciEditing", vm, "EnableSciEditing", false, null, null, false);
        }

        /// <summary>
        /// Kept out of designer serialization, so the form designer does not write this
        /// runtime-bound value into the generated layout code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableSciEditing
        {
            get => _enableSciEdit;
            set
            {
                // The backing field is stored first. Then all six index up-downs are enabled or
                // disabled together, while their labels stay as they are.
                _enableSciEdit = value;
                sciCopyValue.Enabled = value;
                sciInventValue.Enabled = value;
                sciManuValue.Enabled = value;
                sciReactValue.Enabled = value;
                sciResMeValue.Enabled = value;
                sciResTeValue.Enabled = value;
            }
        }

        /// <summary>
        /// Set the style for various ui properties.
        /// </summary>
        /// <param name="style"></param>
        private void SetStyle(GalraTec.Core.UI.Style.StyleTable style)
        {
            // The pane background is set first. The control-specific calls below then style each
            // child control on top of it.
            BackColor = style.PaneBackColor;

            // Style the tree list view
            style.TreeListViewStyle(calcTreeView, false);
            // Set after the tree style is applied. With this set to false, null cell values are
            // not offered as a value in the column filter menu.
            calcTreeView.FilterMenuBuildStrategy.TreatNullAsDataValue = false;

            // Style the owned dropdown
            style.Label(ownedLabel);
            // Each fixed `ForeColor` in this method comes after that control's style call, so it
            // overrides any colour the style sets.
            ownedLabel.ForeColor = Color.WhiteSmoke;
            style.Combo(ownedOptionsCombo);

            // Style the controls
            style.Button(refreshCanvasButton);
            style.Button(collapseButton);
            style.Button(clearFiltersButton);
            style.Button(checkAllButton);
            style.Button(clearCheckedButton);
            style.Button(addToLedgerButton);
            style.InputField(searchBox);

            // Category filter checkboxes
            style.Checkbox(includeUnownedCheck, false);
            style.Checkbox(lpStoreCheck, false);
            style.Checkbox(includeFavoritesCheck, false);
            style.Checkbox(inventCheck, false);
            style.Checkbox(includeResearchCheck, false);

            includeUnownedCheck.ForeColor = Color.WhiteSmoke;
            lpStoreCheck.ForeColor = Color.WhiteSmoke;
            includeFavoritesCheck.ForeColor = Color.WhiteSmoke;

            // Cost Tree Settings
            style.Checkbox(stackCheck, false);
            style.Checkbox(hideInUseCheck, false);
            style.Checkbox(copyCostCheck, false);
            style.Checkbox(buildMaterialsCheck, false);
            // The dependent options (if-profitable, if-skilled, copy time, invention time) pass
            // true as the second argument, while their parent options pass false.
            style.Checkbox(buildMaterialsIfProfitableCheck, true);
            style.Checkbox(buildMaterialsIfSkilled, true);
            style.Checkbox(rankDecryptorsCheck, false);
            style.Checkbox(propagateTimeCheck, false);
            style.Checkbox(propagateCopyTimeCheck, true);
            style.Checkbox(propagateInventionTimeCheck, true);
            style.Checkbox(blacklistCheck, false);
            style.Checkbox(whitelistCheck, false);

            // Category checkboxes
            style.Button(allCheckButton);
            style.Checkbox(originalsCheck, false);
            style.Checkbox(bpcCheck, false);
            // The filter checkboxes are coloured by group: blue for originals and copies, peach
            // for item categories, green for tech level and source, and yellow for size.
            originalsCheck.ForeColor = Color.SkyBlue;
            bpcCheck.ForeColor = Color.SkyBlue;

            style.Checkbox(reactionsCheck, false);
            style.Checkbox(shipsCheck, false);
            style.Checkbox(modulesCheck, false);
            style.Checkbox(rigsCheck, false);
            style.Checkbox(componentCheck, false);
            style.Checkbox(deployableCheck, false);
            style.Checkbox(dronesCheck, false);
            style.Checkbox(chargesCheck, false);
            style.Checkbox(boosterCheck, false);
            style.Checkbox(otherCheck, false);
            style.Checkbox(implantsCheck, false);
            style.Checkbox(structuresCheck, false);

            reactionsCheck.ForeColor = Color.PeachPuff;
            shipsCheck.ForeColor = Color.PeachPuff;
            modulesCheck.ForeColor = Color.PeachPuff;
            rigsCheck.ForeColor = Color.PeachPuff;
            deployableCheck.ForeColor = Color.PeachPuff;
            dronesCheck.ForeColor = Color.PeachPuff;
            chargesCheck.ForeColor = Color.PeachPuff;
            boosterCheck.ForeColor = Color.PeachPuff;
            otherCheck.ForeColor = Color.PeachPuff;
            componentCheck.ForeColor = Color.PeachPuff;
            implantsCheck.ForeColor = Color.PeachPuff;
            structuresCheck.ForeColor = Color.PeachPuff;

            style.Checkbox(tech1Check, false);
            style.Checkbox(tech2Check, false);
            style.Checkbox(tech3Check, false);
            style.Checkbox(storylineCheck, false);
            style.Checkbox(factionCheck, false);
            style.Checkbox(miscCheck, false);
            tech1Check.ForeColor = Color.DarkSeaGreen;
            tech2Check.ForeColor = Color.DarkSeaGreen;
            tech3Check.ForeColor = Color.DarkSeaGreen;
            storylineCheck.ForeColor = Color.DarkSeaGreen;
            factionCheck.ForeColor = Color.DarkSeaGreen;
            miscCheck.ForeColor = Color.DarkSeaGreen;

            style.Checkbox(smallCheck, false);
            style.Checkbox(mediumCheck, false);
            style.Checkbox(largeCheck, false);
            style.Checkbox(xlargeCheck, false);
            style.Checkbox(unisizeCheck, false);
            smallCheck.ForeColor = Color.Yellow;
            mediumCheck.ForeColor = Color.Yellow;
            largeCheck.ForeColor = Color.Yellow;
            xlargeCheck.ForeColor = Color.Yellow;
            unisizeCheck.ForeColor = Color.Yellow;

            // Style the settings tab page
            style.Label(profileLabel);
            style.Combo(profileCombo);
            style.Label(skillsLabel);
            style.Combo(skillsCombo);
            style.Label(decryptorLabel);
            style.Combo(decryptorCombo);
            style.Label(relicLabel);
            style.Combo(relicCombo);

            // Style the market tab
            style.Label(relicLabel);
            style.Combo(relicCombo);
            style.Label(procurementLabel);
            style.Combo(procurementCombo);
            style.Label(salesLabel);
            style.Combo(salesCombo);
            style.Checkbox(priceOverridesCheck, false);

            // Style the simple page
            style.Section(sciLabel);
            style.Checkbox(alphaTaxCheck, false);

            style.Label(simpleSystemLabel);
            style.Combo(simpleSystemCombo);
            style.Label(simpleFacilityLabel);
            style.Combo(simpleFacilityCombo);
            style.Label(simpleMeLabel);
            style.Label(simpleTeLabel);
            style.UpDown(simpleMeValue);
            style.UpDown(simpleTeValue);
            style.Label(simpleCostBonusLabel);
            style.UpDown(simpleCostBonusValue);
            style.Label(simpleTaxLabel);
            style.UpDown(simpleTaxValue);

            style.Label(sciManuLabel);
            style.UpDown(sciManuValue);
            style.Label(sciResMeLabel);
            style.UpDown(sciResMeValue);
            style.Label(sciResTeLabel);
            style.UpDown(sciResTeValue);
            style.Label(sciReactLabel);
            style.UpDown(sciReactValue);
            style.Label(sciInventLabel);
            style.UpDown(sciInventValue);
            style.Label(sciCopyLabel);
            style.UpDown(sciCopyValue);

            // Style the research page
            style.Label(blueprintDefaultLabel);
            style.Label(meLabel);
            style.Label(teLabel);
            style.UpDown(meValue);
            style.UpDown(teValue);

            // Style the splitters
            style.Splitter(calcBottomSplitter);
            style.Splitter(warehouseSplitter);

            // Style the price list views
            style.ObjectListViewStyle(sellPricesListView, false);
            style.ObjectListViewStyle(buyPricesListView, false);

            // Style shopping list
            style.TreeListViewStyle(shoppingTreeView, false);

            // Style context menus
            style.SetToolStripStyle(canvasContextMenu);
            style.SetToolStripStyle(shoppingContextMenu);

            //Style blueprint filters
            style.Label(advCanBuildLabel);
            // Builds a bold, underlined font from the label's current font after the label style
            // runs, so the style cannot replace it.
            advCanBuildLabel.Font = new Font(advCanBuildLabel.Font, FontStyle.Bold | FontStyle.Underline);
            style.Checkbox(advCanBuildSkillsCheck, false);
            style.Checkbox(advCanBuildMaterialsCheck, false);

            style.Label(advTradeVolLabel);
            style.UpDown(advTradeVolValue);
            style.Checkbox(advMinTradeVolCheck, false);

            style.Label(advDoSupplyLabel);
            style.UpDown(advDoSupplyValue);
            style.Checkbox(advDoSupplyCheck, false);

            style.Label(advMinRoiLabel);
            style.Checkbox(advMinRoiCheck, false);
            style.UpDown(advMinRoiValue);

            style.Label(advMinProfitLabel);
            style.Checkbox(advMinProfitCheck, false);
            style.UpDown(advMinProfitValue);

            style.Label(advMinIskHourLabel);
            style.Checkbox(advMinIskHourCheck, false);
            style.UpDown(advMinIskHourValue);

            style.Label(bpLocationLabel);
            style.Combo(bpLocationCombo);
            // `AutoSize` is turned off after the combo style is applied, so it takes effect
            // regardless of what the style sets.
            bpLocationCombo.AutoSize = false;

            // Strategy tab
            style.Section(stratVolumeSection);
            style.Checkbox(stratMaxRunsCheck, false);

            style.Label(stratDemandBuildRatioLabel);
            style.Checkbox(stratDemandBuildRatioCheck, false);
            style.UpDown(stratDemandBuildRatioValue);

            style.Section(stratJobDurationSection);
            style.Label(stratMaxDurationLabel);
            style.Checkbox(stratMaxDurationCheck, false);
            style.UpDown(stratMaxDurationValue);
            style.Label(stratMinDurationLabel);
            style.Checkbox(stratMinDurationCheck, false);
            style.UpDown(stratMinDurationValue);
            style.Checkbox(stratOnlySplitSubJobsCheck, false);

            style.Section(stratExcessOptimizeSection);
            style.Label(stratJobTimeSlackLabel);
            style.UpDown(stratJobTimeSlackValue);

            // Hauling section styling
            style.Section(haulFromMarketSection);
            style.Label(haulFromMarketLabel);
            style.Checkbox(haulFromMarketCheck, false);
            style.UpDown(haulFromMarketValue);
            style.Section(haulToMarketSection);
            style.Label(haulToMarketLabel);
            style.Checkbox(haulToMarketCheck, false);
            style.UpDown(haulToMarketValue);

            // Style tab hosts
            style.TabHost(topPanelTabHost);
            style.TabHost(tabHost);
            style.TabHost(calcDetailsTabHost);
        }

        /// <summary>
        /// Toggle all category show checkboxes.
        /// </summary>
        private void ToggleCheckButton_Click(object sender, EventArgs e)
        {
            // One shared flag flips on each click, and every category filter is set to it
            // regardless of its current state. If some filters are on and some off, and the flag
            // becomes true, all 25 end up on. The result of the first click depends on the
            // starting value of `_allToggle`.
            _allToggle = !_allToggle;
            // The flags are written to the presenter's view model, not to the `_vm` field used by
            // the page bindings above.
            var vm = _presenter.ViewModel;
            vm.ShowOriginals = _allToggle;
            vm.ShowBpc = _allToggle;
            vm.ShowReactions = _allToggle;
            vm.ShowShips = _allToggle;
            vm.ShowModules = _allToggle;
            vm.ShowRigs = _allToggle;
            vm.ShowDeployables = _allToggle;
            vm.ShowComponents = _allToggle;
            vm.ShowStructures = _allToggle;
            vm.ShowImplants = _allToggle;
            vm.ShowDrones = _allToggle;
            vm.ShowCharges = _allToggle;
            vm.ShowBoosters = _allToggle;
            vm.ShowOther = _allToggle;
            vm.ShowTech1 = _allToggle;
            vm.ShowTech2 = _allToggle;
            vm.ShowTech3 = _allToggle;
            vm.ShowStoryline = _allToggle;
            vm.ShowFaction = _allToggle;
            vm.ShowMisc = _allToggle;
            vm.ShowSmall = _allToggle;
            vm.ShowMedium = _allToggle;
            vm.ShowLarge = _allToggle;
            vm.ShowXLarge = _allToggle;
            vm.ShowUnisize = _allToggle;
        }
    }
}
