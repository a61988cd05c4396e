/*
 * Connects the industry calculator pane to its view model and drives the calculation tree, the buy
 * and sell price lists and the shopping list shown beside it. BindModel runs first: it binds
 * filter checkboxes, option combos and warehouse controls to view-model properties, and routes the
 * root, price and shopping lists into the property setters below. Those setters rebuild each
 * ObjectListView inside a BeginUpdate/EndUpdate pair and sort it descending. Mouse, keyboard and
 * timer handlers then work on that tree: they check roots for production, toggle favorites, edit
 * quantities, expand branches and apply a debounced text filter. Every change to checks or
 * favorites is forwarded to the presenter.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

public partial class IndustryCalcPane : DockContent
{
    /// <summary>
    /// Wires every control to the view model. Each combo gets DisplayMember and ValueMember before
    /// its DataSource binding, so entries show OptionItem.Name and SelectedValue carries
    /// OptionItem.Key. RootNodeAdded is subscribed so roots can arrive one at a time as well as
    /// through the RootNodes list binding.
    /// </summary>
    private void BindModel(IndustryCalcViewModel vm)
    {
        calcTreeView.Bind(nameof(calcTreeView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
        calcTreeView.Bind(nameof(calcTreeView.SmallImageList), vm, nameof(vm.SmallIcons));
        this.Bind(nameof(RootNodes), vm, nameof(vm.RootNodes));
        vm.RootNodeAdded += Vm_RootNodeAdded;
        ownedOptionsCombo.DisplayMember = nameof(OptionItem.Name);
        ownedOptionsCombo.ValueMember = nameof(OptionItem.Key);
        ownedOptionsCombo.Bind(
            nameof(ownedOptionsCombo.DataSource),
            vm,
            nameof(vm.BlueprintOwnerOptions),
            false
            );
        ownedOptionsCombo.BindCombo(
            nameof(ownedOptionsCombo.SelectedValue),
            vm,
            nameof(vm.SelectedBlueprintOwner)
            );
        includeUnownedCheck.Bind(nameof(includeUnownedCheck.Checked), vm, nameof(vm.IncludeUnowned));
        includeFavoritesCheck.Bind(nameof(includeFavoritesCheck.Checked), vm, nameof(vm.IncludeFavorites));
        originalsCheck.Bind(nameof(originalsCheck.Checked), vm, nameof(vm.ShowOriginals));
        bpcCheck.Bind(nameof(bpcCheck.Checked), vm, nameof(vm.ShowBpc));
        lpStoreCheck.Bind(nameof(lpStoreCheck.Checked), vm, nameof(vm.IncludeLpStore));
        tech1Check.Bind(nameof(tech1Check.Checked), vm, nameof(vm.ShowTech1));
        tech2Check.Bind(nameof(tech2Check.Checked), vm, nameof(vm.ShowTech2));
        tech3Check.Bind(nameof(tech3Check.Checked), vm, nameof(vm.ShowTech3));
        storylineCheck.Bind(nameof(storylineCheck.Checked), vm, nameof(vm.ShowStoryline));
        factionCheck.Bind(nameof(factionCheck.Checked), vm, nameof(vm.ShowFaction));
        miscCheck.Bind(nameof(miscCheck.Checked), vm, nameof(vm.ShowMisc));
        reactionsCheck.Bind(nameof(reactionsCheck.Checked), vm, nameof(vm.ShowReactions));
        this.Bind(nameof(EnableReactions), vm, nameof(vm.EnableReactions));
        shipsCheck.Bind(nameof(shipsCheck.Checked), vm, nameof(vm.ShowShips));
        modulesCheck.Bind(nameof(modulesCheck.Checked), vm, nameof(vm.ShowModules));
        rigsCheck.Bind(nameof(rigsCheck.Checked), vm, nameof(vm.ShowRigs));
        dronesCheck.Bind(nameof(dronesCheck.Checked), vm, nameof(vm.ShowDrones));
        chargesCheck.Bind(nameof(chargesCheck.Checked), vm, nameof(vm.ShowCharges));
        boosterCheck.Bind(nameof(boosterCheck.Checked), vm, nameof(vm.ShowBoosters));
        deployableCheck.Bind(nameof(deployableCheck.Checked), vm, nameof(vm.ShowDeployables));
        componentCheck.Bind(nameof(componentCheck.Checked), vm, nameof(vm.ShowComponents));
        implantsCheck.Bind(nameof(implantsCheck.Checked), vm, nameof(vm.ShowImplants));
        structuresCheck.Bind(nameof(structuresCheck.Checked), vm, nameof(vm.ShowStructures));
        otherCheck.Bind(nameof(otherCheck.Checked), vm, nameof(vm.ShowOther));
        smallCheck.Bind(nameof(smallCheck.Checked), vm, nameof(vm.ShowSmall));
        mediumCheck.Bind(nameof(mediumCheck.Checked), vm, nameof(vm.ShowMedium));
        largeCheck.Bind(nameof(largeCheck.Checked), vm, nameof(vm.ShowLarge));
        xlargeCheck.Bind(nameof(xlargeCheck.Checked), vm, nameof(vm.ShowXLarge));
        unisizeCheck.Bind(nameof(unisizeCheck.Checked), vm, nameof(vm.ShowUnisize));
        profileCombo.DisplayMember = nameof(OptionItem.Name);
        profileCombo.ValueMember = nameof(OptionItem.Key);
        profileCombo.Bind(
            nameof(profileCombo.DataSource),
            vm,
            nameof(vm.ProfileList),
            false
            );
        profileCombo.BindCombo(
            nameof(profileCombo.SelectedValue),
            vm,
            nameof(vm.SelectedProfile)
            );
        skillsCombo.DisplayMember = nameof(OptionItem.Name);
        skillsCombo.ValueMember = nameof(OptionItem.Key);
        skillsCombo.Bind(
            nameof(skillsCombo.DataSource),
            vm,
            nameof(vm.SkillSources),
            false
            );
        skillsCombo.BindCombo(
            nameof(skillsCombo.SelectedValue),
            vm,
            nameof(vm.SelectedSkillSource)
            );
        decryptorCombo.DisplayMember = nameof(OptionItem.Name);
        decryptorCombo.ValueMember = nameof(OptionItem.Key);
        decryptorCombo.Bind(
            nameof(decryptorCombo.DataSource),
            vm,
            nameof(vm.DecryptorList),
            false
            );
        decryptorCombo.BindCombo(
            nameof(decryptorCombo.SelectedValue),
            vm,
            nameof(vm.SelectedDecryptor)
            );
        relicCombo.DisplayMember = nameof(OptionItem.Name);
        relicCombo.ValueMember = nameof(OptionItem.Key);
        relicCombo.Bind(
            nameof(relicCombo.DataSource),
            vm,
            nameof(vm.RelicList),
            false
            );
        relicCombo.BindCombo(
            nameof(relicCombo.SelectedValue),
            vm,
            nameof(vm.SelectedRelic)
            );

        // The saved details-panel height is applied only when it is positive. A zero or negative
        // value keeps the height the panel already has.
        if (vm.ItemDetailsPanelHeight > 0)
            calcBottomPanel.Height = vm.ItemDetailsPanelHeight;

        warehousePanel.Bind(nameof(warehousePanel.WarehouseRoots), vm, nameof(vm.WarehouseRoots));
        warehousePanel.Bind(nameof(warehousePanel.EmptyListMessage), vm, nameof(vm.WarehouseMessage), false);

        warehousePanel.ScopeCombo.DisplayMember = nameof(OptionItem.Name);
        warehousePanel.ScopeCombo.ValueMember = nameof(OptionItem.Key);
        warehousePanel.ScopeCombo.Bind(nameof(warehousePanel.ScopeCombo.DataSource), vm, nameof(vm.WarehouseScopeOptions));
        warehousePanel.ScopeCombo.BindCombo(nameof(warehousePanel.ScopeCombo.SelectedValue), vm, nameof(vm.WarehouseScope));

        warehousePanel.EnableScopeCommittedEvent();

        warehousePanel.ScopeChanged += WarehousePanel_ScopeChanged;
        warehousePanel.Bind(nameof(warehousePanel.Deadline), vm, nameof(vm.WarehouseExpires));

        sellPricesListView.Bind(
            nameof(sellPricesListView.EmptyListMsg),
            vm,
            nameof(vm.PriceOptionsMsg)
            );
        // Binding SellOptions and BuyOptions to the pane's own properties means each change in the
        // view model runs the setters below, which reload, sort and resize the lists.
        this.Bind(
            nameof(SellOptions),
            vm,
            nameof(vm.SellOptions)
            );

        buyPricesListView.Bind(
            nameof(buyPricesListView.EmptyListMsg),
            vm,
            nameof(vm.PriceOptionsMsg)
            );
        this.Bind(
            nameof(BuyOptions),
            vm,
            nameof(vm.BuyOptions)
            );

    }

    /// <summary>
    /// Appends a single root to the tree with AddObject. The existing objects, selection and sort
    /// setup are left as they are, unlike a full reload through SetRoots.
    /// </summary>
    private void Vm_RootNodeAdded(IndustryCalcTreeNode node)
    {
        calcTreeView.AddObject(node);
    }

    /// <summary>
    /// Replaces the sell-order list. Column filters and the selection are reset before the new
    /// objects load, so no filter or selection from the old rows is applied to the new ones. The
    /// list is then sorted by profit, highest first, and the columns are resized to the new
    /// content.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> SellOptions
    {
        get => _sellOptions;
        set
        {
            sellPricesListView.BeginUpdate();
            _sellOptions = value;
            sellPricesListView.ResetColumnFiltering();
            sellPricesListView.SelectedIndex = -1;
            sellPricesListView.SetObjects(value);
            sellPricesListView.Sort(sellOptionsProfitColumn, SortOrder.Descending);
            sellPricesListView.AutoResizeColumns();
            sellPricesListView.EndUpdate();
        }
    }

    /// <summary>
    /// Same reload sequence as SellOptions, applied to the buy-order list and sorted by its own
    /// profit column.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketOrdersModel> BuyOptions
    {
        get => _buyOptions;
        set
        {
            buyPricesListView.BeginUpdate();
            _buyOptions = value;
            buyPricesListView.ResetColumnFiltering();
            buyPricesListView.SelectedIndex = -1;
            buyPricesListView.SetObjects(value);
            buyPricesListView.Sort(buyOptionsProfitColumn, SortOrder.Descending);
            buyPricesListView.AutoResizeColumns();
            buyPricesListView.EndUpdate();
        }
    }

    /// <summary>
    /// Replaces the shopping tree. The old content is first deselected, scrolled to the top and
    /// collapsed. The new items are then sorted by value, highest first, and every branch is
    /// expanded so all nested items show without clicking.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<ShoppingItem> ShoppingList
    {
        get => _shoppingList;
        set
        {
            shoppingTreeView.BeginUpdate();

            // These steps only touch existing rows. EnsureVisible(0) needs at least one item, so
            // they are skipped when the tree is empty.
            if (shoppingTreeView.Items.Count > 0)
            {
                shoppingTreeView.SelectedIndex = -1;
                shoppingTreeView.EnsureVisible(0);
                shoppingTreeView.CollapseAll();
            }

            _shoppingList = value;
            shoppingTreeView.ResetColumnFiltering();
            shoppingTreeView.SelectedIndex = -1;

            shoppingTreeView.SetObjects(value);
            shoppingTreeView.Sort(shoppingValueColumn, SortOrder.Descending);

            shoppingTreeView.ExpandAll();
            shoppingTreeView.AutoResizeColumns();
            shoppingTreeView.EndUpdate();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<IndustryCalcTreeNode> RootNodes
    {
        get => _rootNodes;
        set => SetRoots(value);
    }

    /// <summary>
    /// Rebuilds the calculation tree from a new list of roots. The old rows are collapsed and
    /// cleared before the new ones load. The view model's Checked set is emptied because it holds
    /// nodes from the replaced list. The add-to-ledger button is disabled at the end to match that
    /// empty set.
    /// </summary>
    private void SetRoots(List<IndustryCalcTreeNode> roots)
    {
        calcTreeView.BeginUpdate();

        if (calcTreeView.Items.Count > 0)
        {
            calcTreeView.SelectedIndex = -1;
            calcTreeView.EnsureVisible(0);
            calcTreeView.CollapseAll();            
        }

        calcTreeView.ClearObjects();

        _rootNodes = roots;
        _vm.Checked.Clear();
        calcTreeView.ResetColumnFiltering();

        calcTreeView.SetObjects(roots);
        OLVColumn sortCol;

        // The sort column comes from the view model's SelectedDecryptor value: 1 sorts by ROI, 2
        // by profits, 3 by ISK per hour and 4 by ISK per m3. Any other value, including 0, falls
        // back to ROI.
        switch (_presenter.ViewModel.SelectedDecryptor)
        {
            case 1:
                sortCol = olvROIColumn;
                break;
            case 2:
                sortCol = olvProfitsColumn;
                break;
            case 3:
                sortCol = olvIskHourColumn;
                break;
            case 4:
                sortCol = olvIskM3Column;
                break;
            default:
                sortCol = olvROIColumn;
                break;
        }

        calcTreeView.Sort(sortCol, SortOrder.Descending);
        calcTreeView.AutoResizeColumns();
        calcTreeView.EndUpdate();

        addToLedgerButton.Enabled = false;
    }

    /// <summary>
    /// Refreshes the canvas through the presenter. The button is disabled while the update is
    /// awaited. When an EsiException occurs, a retry dialog either loops back for another attempt
    /// or ends the loop. The finally block runs on every pass, including a retry, so the button is
    /// enabled again after each attempt and then disabled again at the start of the next one.
    /// Exceptions of any other type are not caught here.
    /// </summary>
    private async void RefreshButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                refreshCanvasButton.Enabled = false;
                await _presenter.UpdateCanvas();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                {
                    continue;
                }
                break;
            }
            finally
            {
                refreshCanvasButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Sets row-level styling. Turning on UseCellFormatEvents makes the list raise
    /// CalcTreeListView_FormatCell for this row's cells. Roots get one of two decorations depending
    /// on whether they are expanded, and are drawn white when owned and dark gray when not. Other
    /// rows get the plain row border, and only unowned rows change color, to gray.
    /// </summary>
    private void CalcTreeListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        if (e.Model is IndustryCalcTreeNode node)
        {
            e.UseCellFormatEvents = true;

            if (node.IsRoot)
            {
                if (calcTreeView.IsExpanded(node))
                    e.Item.Decoration = _rootExpandedBorder;
                else
                    e.Item.Decoration = _rootBorder;

                e.Item.ForeColor = node.Owned ?
                    System.Drawing.Color.White :
                    System.Drawing.Color.DarkGray;
            }
            else
            {
                e.Item.Decoration = _rowBorder;
                e.Item.ForeColor = node.Owned ?
                    e.Item.ForeColor :
                    System.Drawing.Color.Gray;
            }

        }
    }

    /// <summary>
    /// Colors single cells. The base-value column is always gray. In the name column, cells on
    /// non-job nodes are colored by node kind: original blueprints aqua, copies pale turquoise, and
    /// other nodes by ready state. On every node, the five metric columns are colored by profit.
    /// </summary>
    private void CalcTreeListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.ColumnIndex == olvBaseValueColumn.Index)
        {
            e.SubItem.ForeColor = System.Drawing.Color.Gray;
        }
        else if (
            e.ColumnIndex == olvItemNameColumn.Index ||
            e.ColumnIndex == olvIskHourColumn.Index ||
            e.ColumnIndex == olvIskM3Column.Index ||
            e.ColumnIndex == olvProfitsColumn.Index ||
            e.ColumnIndex == olvROIColumn.Index ||
            e.ColumnIndex == olvMarginColumn.Index
            )
        {
            if (e.Model is IndustryCalcTreeNode node)
            {
                if (e.ColumnIndex == olvItemNameColumn.Index && !node.IsJob)
                {
                    if (node.IsBlueprint)
                    {
                        e.SubItem.ForeColor = node.IsOriginal ?
                            System.Drawing.Color.Aqua :
                            System.Drawing.Color.PaleTurquoise;
                    }
                    else if (node.IsRoot)
                    {
                        // These checks run from the highest ReadyState down, so they depend on the
                        // enum order MissingSkill >= MissingResource >= Ready. Reordering them
                        // would let a lower test catch a higher state. A root below
                        // MissingResource is always green.
                        if (node.ReadyState >= JobReadyState.MissingSkill)
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.LightSalmon :
                                System.Drawing.Color.DarkSalmon;
                        }
                        else if (node.ReadyState >= JobReadyState.MissingResource)
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.Yellow :
                                System.Drawing.Color.Gold;
                        }
                        else
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.PaleGreen :
                                System.Drawing.Color.LightGreen;
                        }
                    }
                    else
                    {
                        // Unlike the root branch, a non-root below Ready matches no test here. It
                        // keeps the color set earlier in formatting, for example the gray that
                        // FormatRow gives unowned child rows.
                        if (node.ReadyState >= JobReadyState.MissingSkill)
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.LightSalmon :
                                System.Drawing.Color.DarkSalmon;
                        }
                        else if (
                            node.ReadyState >= JobReadyState.MissingResource)
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.Yellow :
                                System.Drawing.Color.Gold;
                        }
                        else if (node.ReadyState >= JobReadyState.Ready)
                        {
                            e.SubItem.ForeColor = node.Owned ?
                                System.Drawing.Color.PaleGreen :
                                System.Drawing.Color.LightGreen;
                        }
                        else
                            e.SubItem.ForeColor = e.SubItem.ForeColor;
                    }
                }
                else if (
                    e.ColumnIndex == olvIskHourColumn.Index ||
                    e.ColumnIndex == olvProfitsColumn.Index ||
                    e.ColumnIndex == olvROIColumn.Index ||
            e.ColumnIndex == olvIskM3Column.Index ||
                    e.ColumnIndex == olvMarginColumn.Index
                    )
                {
                    // Profit has to be present and strictly positive to get the positive style. A
                    // null profit or a profit of exactly 0 gets the negative style.
                    e.SubItem.ForeColor = (node.Profits.HasValue && node.Profits.Value > 0) ?
                        StyleManager.CurrentStyle.PositiveNumber :
                        StyleManager.CurrentStyle.NegativeeNumber;
                }
            }
        }
    }

    /// <summary>
    /// Colors order rows in both price lists. A row with a non-null State is grayed out. A row
    /// without a TypeName is colored by the sign of TypeId and by profit: TypeId 0 uses the style's
    /// number colors, a positive id uses violet or aqua, and a negative id uses brown or green. The
    /// test is Profit &lt; 0.0, so a profit of exactly 0 gets the non-negative color. Rows that
    /// have a TypeName and a null State keep their default color.
    /// </summary>
    private void PricesListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        if (e.Model is MarketOrdersModel order)
        {
            if (order.State != null)
            {
                e.Item.ForeColor = System.Drawing.Color.Gray;
            }
            else if (order.TypeName == null)
            {
                var t = StyleManager.CurrentStyle;
                if (order.TypeId == 0)
                {
                    e.Item.ForeColor = (order.Profit < 0.0) ? t.NegativeeNumber : t.PositiveNumber;
                }
                else if (order.TypeId > 0)
                {
                    e.Item.ForeColor = (order.Profit < 0.0) ? System.Drawing.Color.Violet : System.Drawing.Color.Aqua;
                }
                else
                {
                    e.Item.ForeColor = (order.Profit < 0.0) ? System.Drawing.Color.SaddleBrown : System.Drawing.Color.ForestGreen;
                }
            }
        }
    }

    /// <summary>
    /// Clears the per-column filters and empties the search box. The text-based filter itself is
    /// handled by the search box handlers below.
    /// </summary>
    private void ClearFiltersButton_Click(object sender, EventArgs e)
    {
        calcTreeView.ResetColumnFiltering();
        searchBox.Text = string.Empty;
    }

    /// <summary>
    /// Escape cancels a search. Any pending debounced filter is stopped, the text and the tree's
    /// additional filter are cleared, and the key is suppressed so the TextBox does not act on it.
    /// </summary>
    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Escape)
        {
            searchBoxTimer.Stop();
            searchBox.Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
            calcTreeView.AdditionalFilter = null;
        }
    }

    /// <summary>
    /// Debounces typing. Each non-blank change restarts the timer, so the filter is applied only
    /// after typing pauses for the timer's interval. Blank or whitespace text stops the timer and
    /// removes the filter right away, and the filter is reassigned only when one is currently set.
    /// </summary>
    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(searchBox.Text))
        {
            searchBoxTimer.Stop();
            if (calcTreeView.AdditionalFilter != null)
                calcTreeView.AdditionalFilter = null;
        }
        else
        {
            searchBoxTimer.Stop();
            searchBoxTimer.Start();
        }
    }
    /// <summary>
    /// Runs once per pause in typing. The timer is stopped first so the filter is not applied again
    /// on later ticks. The box text is then applied as a single case of the Contains text-match
    /// filter, over the whole tree.
    /// </summary>
    private void SearchBoxTimer_Tick(object sender, EventArgs e)
    {
        searchBoxTimer.Stop();
        calcTreeView.BeginUpdate();

        calcTreeView.AdditionalFilter = TextMatchFilter.Contains(
            calcTreeView,
            new[] { searchBox.Text }
            );

        calcTreeView.EndUpdate();
    }

    /// <summary>
    /// Handles single clicks only; a click with ClickCount above 1 returns straight away. The check
    /// and favorite columns act only on root nodes, and the check column also skips blueprints.
    /// Quantity and runs cells on a root open an inline editor. A click elsewhere toggles the
    /// expansion of the clicked row.
    /// </summary>
    private async void TreeView_CellClick(object sender, CellClickEventArgs e)
    {
        if (e.ClickCount > 1)
            return;

        if (e.Column == olvCheckColumn)
        {
            if (e.Model is IndustryCalcTreeNode node &&
                node.IsRoot &&
                !node.IsBlueprint
                )
            {
                calcTreeView.BeginUpdate();
                calcTreeView.SelectedObject = null;
                // Membership in _vm.Checked decides the toggle direction, and the presenter is
                // told the new state before the row is redrawn. The ledger button follows the set
                // size: it is enabled while at least one production is checked.
                // UpdateCheckedProductionLines is started without being awaited, so the handler
                // returns before it finishes.
                if (_vm.Checked.Contains(node))
                {
                    _vm.Checked.Remove(node);
                    await _presenter.ProductionChecked(node, false);
                }
                else
                {
                    _vm.Checked.Add(node);
                    await _presenter.ProductionChecked(node, true);
                }

                calcTreeView.UpdateObject(node);
                calcTreeView.EndUpdate();

                addToLedgerButton.Enabled = _vm.Checked.Count > 0;
                _presenter.UpdateCheckedProductionLines().FireAndForget();
            }

            e.Handled = true;
        }
        else if (e.Column == olvFavColumn)
        {
            // Favorites are tracked by TypeId, so toggling one root changes the favorite state of
            // its type. The decision uses the view model's Favorites set, and the change is made
            // through the presenter. RefreshObject then redraws the row.
            if (e.Model is IndustryCalcTreeNode node && node.IsRoot)
            {
                calcTreeView.SelectedObject = null;
                if (_vm.Favorites.Contains(node.TypeId))
                {
                    await _presenter.FavoriteRemoved(node.TypeId);
                }
                else
                {
                    await _presenter.FavoriteAdded(node.TypeId);
                }

                calcTreeView.RefreshObject(node);
            }

            e.Handled = true;
        }
        else if (e.Column == olvQuantityColumn || e.Column == olvRunsColumn)
        {
            // Only roots open the cell editor and return. A click on these columns of a non-root
            // node falls through to the expand/collapse toggle below.
            if (e.Model is IndustryCalcTreeNode node && node.IsRoot)
            {
                calcTreeView.StartCellEdit(e.Item, e.ColumnIndex);
                e.Handled = true;
                return;
            }
        }

        // Check and favorite clicks are finished at this point, and they must not also expand or
        // collapse the row.
        if (e.Column == olvCheckColumn || e.Column == olvFavColumn)
            return;

        // While _first is set, one click that reaches this point is ignored and the flag is
        // cleared. Every later click toggles expansion.
        if (_first)
        {
            _first = false;
            return;
        }

        calcTreeView.BeginUpdate();
        if (calcTreeView.IsExpanded(e.Model))
        {
            calcTreeView.Collapse(e.Model);
        }
        else
        {
            calcTreeView.Expand(e.Model);

        }

        calcTreeView.AutoResizeColumns();
        calcTreeView.EndUpdate();
        e.Handled = true;
    }

    private void CollapseButton_Click(object sender, EventArgs e)
    {
        calcTreeView.BeginUpdate();
          calcTreeView.CollapseAll();
        calcTreeView.EndUpdate();
    }

    /// <summary>
    /// Activating a row expands it and then walks its descendants. Every job or blueprint node at
    /// any depth is expanded, so the full production chain under the row opens in one action.
    /// </summary>
    private void CalcTreeListView_ItemActivate(object sender, EventArgs e)
    {
        if (calcTreeView.SelectedObject is IndustryCalcTreeNode node)
        {
            calcTreeView.BeginUpdate();
            calcTreeView.Expand(node);
            if (node.HasChildren)
                ExpandJobs(node.Children);

            calcTreeView.AutoResizeColumns();
            calcTreeView.EndUpdate();
        }
    }

    /// <summary>
    /// Recurses through every node that has children, including nodes that are neither jobs nor
    /// blueprints. For example, a job under a non-job child of the activated row is still expanded,
    /// even though its parent is not expanded by this method.
    /// </summary>
    private void ExpandJobs(List<IndustryCalcTreeNode> nodes)
    {
        foreach (var node in nodes)
        {
            if (node.IsJob || node.IsBlueprint)
                calcTreeView.Expand(node);

            if (node.HasChildren)
                ExpandJobs(node.Children);
        }
    }

    /// <summary>
    /// Resizes the calculation tree's columns after a branch opens, so newly shown rows fit their
    /// content.
    /// </summary>
    private void LocationsTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
    {
        calcTreeView.AutoResizeColumns();
    }
}
