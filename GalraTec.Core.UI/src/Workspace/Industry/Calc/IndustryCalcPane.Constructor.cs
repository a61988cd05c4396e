/*
 * Sets up the industry calculator pane, a dockable window whose main tree lists calculated
 * products and whose second tree lists shopping items, both fed from the presenter's view model.
 * The constructor fixes column order and attaches image, aspect and string getters to the tree
 * columns. It also wires control and view-model events to handlers, some of which are defined in
 * other parts of this partial class. Rows are loaded only when OnShown calls BindModel, not when
 * the pane is constructed. When a quantity or runs cell is edited, the presenter is asked to
 * recalculate, and the user's expanded branches are captured before that call and reopened
 * afterwards.
 */
#nullable disable warnings
namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    using BrightIdeasSoftware;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using GalraTec.Controls;
    using GalraTec.Core.Models;
    using GalraTec.Core.UI.Style;
    using GalraTec.Core.UI.Utils;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using GalraTec.Core.UI.Workspace.Shared;
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Industry Product Calc
    /// </summary>
    public partial class IndustryCalcPane : DockContent
    {

        #region Constructors

        /// <summary>
        /// Takes the presenter and a zero-based pane number. The chained parameterless constructor
        /// has to run first because every control used here is created there.
        /// </summary>
        internal IndustryCalcPane(IndustryCalcPresenter presenter, int paneNumber) : this()
        {
            
            _paneNumber = paneNumber;
            // The title is one-based, so pane number 0 is shown as "Industry Calc 1".
            Text = $"Industry Calc {_paneNumber + 1}";
            _presenter = presenter;
            _vm = presenter.ViewModel;

            // The icon list is shared with the view model, so icons loaded by the image getters
            // below stay available to later rows and to other users of that list.
            _icons = _vm.SmallIcons.Images;

            // Can't seem to get the column display indexes working correctly in the designer
            olvItemNameColumn.DisplayIndex = 0;
            // These assignments run in order, and several copy the current index of another
            // column, so each result depends on the lines before it. The name column is assigned
            // twice and keeps the later value, 3.
            olvCheckColumn.DisplayIndex = 1;
            olvFavColumn.DisplayIndex = 2;
            olvTaskColumn.DisplayIndex = 3;
            olvCostPerItemColumn.DisplayIndex = olvCostColumn.DisplayIndex;
            olvCostPerRunColumn.DisplayIndex = olvCostColumn.DisplayIndex;
            olvRevenuePerItemColumn.DisplayIndex = olvRevenueColumn.DisplayIndex + 1;
            olvRevenuePerRunColumn.DisplayIndex = olvRevenueColumn.DisplayIndex + 1;
            olvProfitsPerItemColumn.DisplayIndex = olvProfitsColumn.DisplayIndex + 1;
            olvProfitsPerRunColumn.DisplayIndex = olvProfitsColumn.DisplayIndex + 1;
            olvProfitsPerLPColumn.DisplayIndex = olvProfitsColumn.DisplayIndex + 1;
            olvMarginColumn.DisplayIndex = olvROIColumn.DisplayIndex;
            olvM3Column.DisplayIndex = olvIskM3Column.DisplayIndex;
            olvItemNameColumn.DisplayIndex = 3;
            olvBpOwner.DisplayIndex = olvBaseValueColumn.DisplayIndex + 1;
            olvManuGroupColumn.DisplayIndex = olvBpOwner.DisplayIndex + 1;
            
            // These casts assume every row object in this tree is an IndustryCalcTreeNode.
            calcTreeView.CanExpandGetter = x => (x as IndustryCalcTreeNode).HasChildren;
            calcTreeView.ChildrenGetter = x => (x as IndustryCalcTreeNode).Children;
            calcTreeView.UseHyperlinks = true;
            calcTreeView.AllowColumnReorder = true;
            calcTreeView.TintSortColumn = true;
            calcTreeView.RowHeight = 40;

            shoppingTreeView.CanExpandGetter = x => (x as ShoppingItem).HasChildren;
            shoppingTreeView.ChildrenGetter = x => (x as ShoppingItem).Children;

            // Need to use an ImageGetter so that the image list can change
            olvItemNameColumn.ImageGetter = delegate (object rowObject)
            {
                // Finds an icon by cheapest step first: the index already cached on the node, then
                // an existing key in the shared list, then a "_64.png" file under IconTypesPath.
                // If the file is missing, the presenter is told and the node stops searching. For
                // example, an IconFile of "abc" loads IconTypesPath + "abc_64.png" and caches its
                // new list index on the node.
                if (rowObject is not IndustryCalcTreeNode node)
                {
                    return null;
                }

                if(node.HasIcon == false)
                {
                    return null;
                }

                if(node.IconIndex >= 0)
                {
                    return node.IconIndex;
                }

                // Its possible for an icon to be in the list already from another 
                // type name so check first before it gets added again.
                var index = _icons.IndexOfKey(node.IconFile);
                // An existing key is reused and cached, so the same image is never added to the
                // list twice.
                if (index >= 0)
                {
                    node.IconIndex = index;
                    return index;
                }

                var file = IconTypesPath + node.IconFile + "_64.png";

                if (File.Exists(file))
                {
                    // The image is stored under its IconFile key, and its index is read back by
                    // that key rather than taken from the list count.
                    _icons.Add(node.IconFile, Image.FromFile(file));
                    node.IconIndex = _icons.IndexOfKey(node.IconFile);
                    return node.IconIndex;
                }
                
                // flag for collection
                _presenter.SignalMissingIcon(node);

                // Flag it so we don't keep looking for it when scrolling
                node.HasIcon = false;

                return null;
            };

            // Follows the same lookup order as the calculation tree's name column, but keyed by
            // IconKey, and reports missing icons through a separate presenter call.
            shoppingNameColumn.ImageGetter = delegate (object rowObject)
            {
                if (rowObject is not ShoppingItem node)
                {
                    return null;
                }

                if (node.HasIcon == false)
                {
                    return null;
                }

                if (node.IconIndex > 0)
                {
                    return node.IconIndex;
                }

                var index = _icons.IndexOfKey(node.IconKey);
                if (index >= 0)
                {
                    node.IconIndex = index;
                    return index;
                }

                var file = IconTypesPath + node.IconKey + "_64.png";

                if (File.Exists(file))
                {
                    _icons.Add(node.IconKey, Image.FromFile(file));
                    node.IconIndex = _icons.IndexOfKey(node.IconKey);
                    return node.IconIndex;
                }

                _presenter.SignalMissingShoppingIcon(node);
                node.HasIcon = false;

                return null;
            };

            // Blueprint checked column
            olvCheckColumn.AspectGetter = delegate (object rowObject)
            {
                // Only root rows that are not blueprints get a checkbox value. Any other row
                // returns null and shows no checkbox.
                if (rowObject is not IndustryCalcTreeNode node)
                {
                    return null;
                }

                if (node.IsRoot == false)
                {
                    return null;
                }

                if (node.IsBlueprint)
                {
                    return null;
                }

                return _vm.Checked.Contains(node);
            };

            olvCheckColumn.ImageGetter = delegate (object rowObject)
            {
                if (rowObject is not IndustryCalcTreeNode node)
                {
                    return null;
                }

                if(node.IsRoot == false)
                {
                    return null;
                }

                if (node.IsBlueprint)
                {
                    return null;
                }
                    
                // Indexes 0 and 1 into the small icon list draw the unchecked and checked images.
                return _vm.Checked.Contains(node) ? 1 : 0;
            };

            olvFavColumn.AspectGetter = delegate (object rowObject)
            {
                if (rowObject is not IndustryCalcTreeNode node)
                {
                    return null;
                }

                if (node.IsRoot == false)
                {
                    return null;
                }

                // Favorites are tracked by type id rather than by node, so every root node with
                // the same TypeId shows the same star.
                return _vm.Favorites.Contains(node.TypeId);
            };

            olvFavColumn.AspectToStringConverter = delegate (object rowObject)
            {
                return null; // updates speed of grouping.
            };

            olvFavColumn.ImageGetter = delegate (object rowObject)
            {
                if (rowObject is not IndustryCalcTreeNode node)
                {
                    return null;
                }

                if (node.IsRoot == false)
                {
                    return null;
                }

                                
                // Indexes 2 and 3 into the small icon list draw the unmarked and favorite star
                // images.
                return _vm.Favorites.Contains(node.TypeId) ? 3 : 2;
            };

            // Bill of Materials
            olvManuGroupColumn.AspectToStringConverter = delegate (object rowObject)
            {
                // Turns the group enum into its display label. A value that is not listed, or a
                // non-enum aspect, returns null.
                if (rowObject is not ManufacturingGroupsEnum count)
                {
                    return null;
                }

                switch (count)
                {
                    case ManufacturingGroupsEnum.Modules: return "Modules";
                    case ManufacturingGroupsEnum.AmmoCharges: return "Ammo/Charges";
                    case ManufacturingGroupsEnum.Drones: return "Drones";
                    case ManufacturingGroupsEnum.BasicSmallShip: return "Basic Small Ships";
                    case ManufacturingGroupsEnum.BasicMediumShip: return "Basic Medium Ships";
                    case ManufacturingGroupsEnum.BasicLargeShip: return "Basic Large Ships";
                    case ManufacturingGroupsEnum.AdvComponents: return "Adv Components";
                    case ManufacturingGroupsEnum.AdvSmallShip: return "Adv Small Ships";
                    case ManufacturingGroupsEnum.AdvMediumShip: return "Adv Medium Ships";
                    case ManufacturingGroupsEnum.AdvLargeShip: return "Adv Large Ships";
                    case ManufacturingGroupsEnum.CapitalComponents: return "Capital Comp.";
                    case ManufacturingGroupsEnum.CapitalShips: return "Capital Ships";
                    case ManufacturingGroupsEnum.AdvCapitalComponents: return "Adv Capital Comp.";


                    case ManufacturingGroupsEnum.Structures: return "Structures";
                    case ManufacturingGroupsEnum.BioChemicalReactions: return "BioChemical Reactions";
                    case ManufacturingGroupsEnum.CompositeReactions: return "Composite Reactions";
                    case ManufacturingGroupsEnum.HybridReactions: return "Hybrid Reactions";
                    case ManufacturingGroupsEnum.Invent: return "Invent";
                    case ManufacturingGroupsEnum.Copy: return "Copy";
                    case ManufacturingGroupsEnum.ResearchMe: return "Research ME";
                    case ManufacturingGroupsEnum.ResearchTe: return "Research TE";
                }

                return null;
            };

            // Bill of Materials
            olvDurationColumn.AspectToStringConverter = AspectConverters.TimespanToString;


            // The style is applied before the event handlers are attached.
            SetStyle(StyleManager.Get.CurrentStyleTable);

            calcTreeView.Expanded += LocationsTreeListView_Expanded;
            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;
            calcTreeView.CellClick += TreeView_CellClick;
            calcTreeView.ItemActivate += CalcTreeListView_ItemActivate;
            calcTreeView.FormatRow += CalcTreeListView_FormatRow;
            calcTreeView.FormatCell += CalcTreeListView_FormatCell;
            calcTreeView.SelectionChanged += CalcTreeListView_SelectionChanged;
            calcTreeView.CellRightClick += CalcTreeListView_CellRightClick;


            topPanelTabHost.Selected += TabHost_Selected;
            // All three tab hosts share one Selected handler.
            tabHost.Selected += TabHost_Selected;
            calcDetailsTabHost.Selected += TabHost_Selected;

            blacklistMenuSeparator.Visible = true;
            addToBlacklistMenuItem.Visible = true;
            removeFromBlacklistMenuItem.Visible = true;

            profileCombo.SelectedIndexChanged += ProfileCombo_SelectedIndexChanged;

            sellPricesListView.FormatRow += PricesListView_FormatRow;
            buyPricesListView.FormatRow += PricesListView_FormatRow;

            foreach(var col in calcTreeView.AllColumns)
            {
                // Every column is locked first, so that only the two columns unlocked below can be
                // edited.
                col.IsEditable = false;
            }
            
            olvQuantityColumn.IsEditable = true;
            olvRunsColumn.IsEditable = true;
            // Edits run in two steps: CellEditStarting is in another part of this class, and
            // CellEditFinished passes the committed value to the presenter.
            calcTreeView.CellEditStarting += CalcTreeListView_CellEditStarting;
            calcTreeView.CellEditFinished += CalcTreeListView_CellEditFinished;

            olvBaseValueColumn.AspectToStringConverter = AspectConverters.BaseObjectConverter;

            // Both icon-only columns share one header painter, which tells them apart by column
            // index.
            olvFavColumn.HeaderDrawing = HeaderDrawer;
            olvCheckColumn.HeaderDrawing = HeaderDrawer;

            // The header images are read by key from the small icon list once, before any header
            // is painted.
            this._headerChecked = _vm.SmallIcons.Images["checked"];
            this._headerStar = _vm.SmallIcons.Images["favor"];

            // Grouping by this column maps the boolean aspect to a readable group name. Rows whose
            // aspect is null do not match either key.
            olvFavColumn.ClusteringStrategy = 
                new MappedClusteringStrategy(new Dictionary<object,string>() {  
                    { false, "Unmarked" }, 
                    { true, "Favorite" } });

            olvCheckColumn.ClusteringStrategy = 
                new MappedClusteringStrategy(new Dictionary<object, string>() {
                    { false, "Unchecked" },
                    { true, "Checked" } });

            // Pressing Enter clicks the form's AcceptButton. This button is hidden and has no
            // click handler, so Enter does nothing at form level and controls such as the search
            // box can handle the key themselves.
            var dummyY = new Button() 
            { 
                Visible = false,
                TabStop = false
            };

            AcceptButton = dummyY;

            // These view-model events redraw one row each instead of rebuilding the tree.
            _vm.TreeNodeUpdated += CalcTree_TreeNodeUpdated;
            _vm.ShoppingItemUpdated += ShoppingList_ItemUpdated;

            calcTreeView.BeforeSorting += CalcTreeListView_BeforeSorting;

            calcTreeView.SetPrimaryTreeColumn(this.olvItemNameColumn);
            // Column widths, order and visibility for this tree are saved in and loaded from this
            // JSON file in the application's config folder.
            calcTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "industryCalcTree.json");

            // Hate the default typing search
            calcTreeView.SearchRootsOnly = true;

            calcTreeView.ItemMouseHover += CalcTreeView_ItemMouseHover;
            calcTreeView.MouseLeave += CalcTreeView_MouseLeave;

            this.ownedOptionsCombo.DrawItem += OwnedOptionsCombo_DrawItem;
            // OwnerDrawFixed is required, because without it the DrawItem handler is never raised.
            this.ownedOptionsCombo.DrawMode = DrawMode.OwnerDrawFixed;

            this.warehousePanel.ScopeCombo.DrawMode = DrawMode.OwnerDrawFixed;
            this.warehousePanel.ScopeCombo.DrawItem += ScopeCombo_DrawItem;
            // These settings configure the warehouse panel: its scope combo is owner-drawn by
            // ScopeCombo_DrawItem, and its countdown display is turned on.
            this.warehousePanel.UseCountDown = true;
        }

        #endregion

        #region Protected methods

        protected override void OnShown(EventArgs e)
        {
            // Binding happens after the form is shown rather than in the constructor. The call to
            // TabHost_Selected then runs the simple-page tab logic once, just as if the user had
            // picked that tab.
            base.OnShown(e);

            BindModel(_vm);
            TabHost_Selected(null, new TabControlEventArgs(simplePage, 0, TabControlAction.Selected));
        }

        #endregion

        #region Private methods
        private void ProfileCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Profile key 0 means the simple settings page, and any other key hides it. Each
            // branch returns early if the page is already in the wanted state, so the page is
            // never inserted twice and never bound twice.
            if (profileCombo.SelectedItem is not OptionItem item)
                return;

           
            if (item.Key == 0)
            {
                if (topPanelTabHost.TabPages.Contains(simplePage))
                    return;
                // Inserting the page at index 0 makes it the first tab. It is bound only after it
                // is back in the tab host.
                topPanelTabHost.TabPages.Insert(0, simplePage);
                simplePage.Show();
                topPanelTabHost.SelectedTab = simplePage;
                BindSimpleSettingsPage(_presenter.ViewModel);
            }
            else
            {
                if (topPanelTabHost.TabPages.Contains(simplePage) == false)
                    return;

                simplePage.Hide();

                // Bindings are cleared before the page is removed so that a later
                // BindSimpleSettingsPage call starts with unbound controls.
                simpleSystemCombo.DataBindings.Clear();
                simpleFacilityCombo.DataBindings.Clear();
                simpleMeValue.DataBindings.Clear();
                simpleTeValue.DataBindings.Clear();
                simpleCostBonusValue.DataBindings.Clear();
                simpleTaxValue.DataBindings.Clear();
                sciManuValue.DataBindings.Clear();
                sciResMeValue.DataBindings.Clear();
                sciResTeValue.DataBindings.Clear();
                sciReactValue.DataBindings.Clear();
                sciInventValue.DataBindings.Clear();
                sciCopyValue.DataBindings.Clear();
                alphaTaxCheck.DataBindings.Clear();

                // The form-level "EnableSciEditing" binding is looked up by property name and
                // removed only if it exists.
                var binding = this.DataBindings["EnableSciEditing"];
                if (binding is not null)
                {
                    this.DataBindings.Remove(binding);
                }



                topPanelTabHost.TabPages.Remove(simplePage);
                // After the simple page is removed, the market page takes the selection.
                topPanelTabHost.SelectedTab = marketPage;
            }
        }
        private void SimpleSystemCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Negative indexes are raised for an empty combo, and indexes past the item count are
            // skipped too, so neither case draws anything.
            if (e.Index < 0)
                return;

            if (simpleSystemCombo.Items.Count <= e.Index)
                return;

            e.DrawBackground();

            SystemOptionItem item = simpleSystemCombo.Items[e.Index] as SystemOptionItem;

            // The security value must equal a case exactly. For example, 0.45f matches no case and
            // falls to OrangeRed, like 0.0 and negative values, while anything above 1.0 is
            // WhiteSmoke.
            var brush = item.SecurityGroup > 1.0f
                ? Brushes.WhiteSmoke
                : item.SecurityGroup switch
                {
                    1.0f => Brushes.Aqua,                           // ice and haz regions
                    0.9f => Brushes.Aqua,                           // haz
                    0.8f => Brushes.Aqua,                           // haz
                    0.7f => Brushes.Chartreuse,                     // empire
                    0.6f => Brushes.Chartreuse,                     // empire
                    0.5f => Brushes.Yellow,
                    0.4f => Brushes.Orange,                         // faction
                    0.3f => Brushes.Orange,                         // faction
                    0.2f => Brushes.Orange,                         // faction
                    0.1f => Brushes.Orange,                         // faction
                    _ => Brushes.OrangeRed,                         // faction  -1.0
                };

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.DrawString(item.Name, simpleSystemCombo.Font, brush, e.Bounds.X, e.Bounds.Y);
        }
        private void ScopeCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The background and focus rectangle are drawn before the index check, so even an
            // empty draw request still paints the control.
            e.DrawBackground();
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            if (e.Index < 0)
                return;

            // The combo index is used directly as an index into WarehouseScopeOptions, so that
            // list must have the same order as the combo's items.
            ScopeOption item = _presenter.ViewModel.WarehouseScopeOptions[e.Index];

            Color color = item.ScopeType switch
            {
                ScopeTypeEnum.LP => Color.Aqua,                             // Lp capture scope
                ScopeTypeEnum.RUNOUT => Color.Yellow,                       // Runout capture scope
                _ => e.ForeColor,
            };

            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds);
            }

            // The First flag draws a light rule along the top edge of the item, which separates
            // one group of options from the next.
            if(item.First)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
            }
        }

        /// <summary>
        /// Works like ScopeCombo_DrawItem, but reads from BlueprintOwnerOptions, which must have
        /// the same order as this combo's items.
        /// </summary>
        private void OwnedOptionsCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            if (e.Index < 0)
                return;

            ScopeOption item = _presenter.ViewModel.BlueprintOwnerOptions[e.Index];

            Color color = item.ScopeType switch
            {
                ScopeTypeEnum.LP => Color.Aqua,                             // Lp capture scope
                ScopeTypeEnum.RUNOUT => Color.Yellow,                       // Runout capture scope
                _ => e.ForeColor,
            };

            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds);
            }

            if (item.First)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
            }
        }

        /// <summary>
        /// When the user first sorts by a profit-type column, the order is forced to descending so
        /// the best values come first. Clicking the column that is already the primary sort keeps
        /// the toggled order.
        /// </summary>
        private void CalcTreeListView_BeforeSorting(object sender, BeforeSortingEventArgs e)
        {
            OLVColumn sort = e.ColumnToSort;
            if (sort == olvROIColumn || sort == olvProfitsColumn || sort == olvIskHourColumn || sort == olvIskM3Column || sort == olvMarginColumn)
            {
                if (sort != calcTreeView.PrimarySortColumn)
                {
                    e.SortOrder = SortOrder.Descending;
                }
            }
        }
        /// <summary>
        /// Redraws only the shopping item named by the view model.
        /// </summary>
        private void ShoppingList_ItemUpdated(ShoppingItem model)
        {
            shoppingTreeView.RefreshObject(model);
        }

        private void CalcTree_TreeNodeUpdated(IndustryCalcTreeNode model)
        {
            calcTreeView.RefreshObject(model);
        }

        /// <summary>
        /// The return value tells the list view whether to do its own drawing: true keeps the
        /// default header for other columns, and false means the icon has already been painted
        /// here.
        /// </summary>
        private bool HeaderDrawer(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
        {
            Image icon;
            if (columnIndex == olvCheckColumn.Index)
            {
                icon = _headerChecked;
            }
            else if (columnIndex == olvFavColumn.Index)
            {
                icon = _headerStar;
            }
            else
            {
                return true;
            }

            using (SolidBrush sb = new SolidBrush(stateStyle.BackColor))
            {
                g.FillRectangle(sb, r);//fill up the entire header region with header background
                int s = r.Width;
                // The icon is drawn as a square as wide as the header and is centred using its own
                // height, not the drawn size. For example, a 20x24 header and a 16-pixel icon give
                // y = 4, and a 20x20 image is drawn 4 pixels down.
                int y = (r.Height - icon.Height) / 2;
                g.DrawImage(icon, r.X, r.Y + y, s, s);
                return false;
            }
        }

        /// <summary>
        /// This is an async void event handler. Its awaits resume on the UI thread through
        /// ConfigureAwait(true), so the tree updates after the presenter call run on that thread.
        /// </summary>
        private async void CalcTreeListView_CellEditFinished(object sender, CellEditEventArgs e)
        {
            if (e.Cancel)
                return;

            if (e.Column != olvQuantityColumn && e.Column != olvRunsColumn)
                return;

            // The editor's new value is read as a decimal and the old cell value as a double. Both
            // casts must match those runtime types, or an invalid cast exception is thrown.
            double value = (double)(decimal)e.NewValue;
            double original = (double)e.Value;

            // Values below 1 are raised to 1. For example, entering 0 on a row that already shows
            // 1 becomes 1 and exits without any recalculation.
            if (value < 1d)
                value = 1d;

            if (value == original)
                return;

            // The cast truncates, so 2.7 becomes 2. The cell text is set at once so the new number
            // shows while the presenter is still working.
            int iVal = (int)value;
            e.ListViewItem.GetSubItem(e.SubItemIndex).Text = iVal.ToString();

            IndustryCalcTreeNode model = e.RowObject as IndustryCalcTreeNode;

            // save expanded nodes
            var state = CaptureExpanded(model);

            // Quantity and runs go to separate presenter methods, and each receives the truncated
            // whole number.
            if (e.Column == olvQuantityColumn)
            {
                await _presenter.ModelQuantityChanged(node: model, requestedQuantity: iVal).ConfigureAwait(true);
            }
            else
            {
                await _presenter.ModelRunsChanged(node: model, requestedRuns: iVal).ConfigureAwait(true);
            }

            // The refresh, selection, re-expansion, scrolling and column resizing all happen
            // inside one BeginUpdate/EndUpdate pair, so the tree repaints only once.
            this.calcTreeView.BeginUpdate();
            this.calcTreeView.UpdateObject(model);
            this.calcTreeView.SelectObject(model);
            // restore expanded
            RestoreExpanded(model, state);
            calcTreeView.EnsureModelVisible(model);
            calcTreeView.AutoResizeColumns();
            this.calcTreeView.EndUpdate();
        }

        /// <summary>
        /// Each inner list is a path of child indexes from node downward. For example, [2, 0]
        /// expands node.Children[2] and then that child's Children[0]. A walk stops early when it
        /// meets a null child list or an index out of range, because the recalculated tree may have
        /// fewer children.
        /// </summary>
        private void RestoreExpanded(IndustryCalcTreeNode node, List<List<int>> expanded)
        {
            // A null state means the node was collapsed before the edit, so it is left as it is.
            if (expanded is null)
                return;

            this.calcTreeView.Expand(node);

            foreach (var item in expanded)
            {
                var kids = node.Children;

                foreach (var index in item)
                {
                    if (kids is null)
                        break;

                    if (index >= kids.Count)
                        break;

                    var kid = kids[index] as IndustryCalcTreeNode;

                    this.calcTreeView.Expand(kid);

                    kids = kid.Children;
                }
            }
        }

        private List<List<int>> CaptureExpanded(IndustryCalcTreeNode node)
        {
            // Returns null for a collapsed node, and RestoreExpanded treats null as nothing to
            // restore.
            if (calcTreeView.IsExpanded(node) == false)
            {
                return null;
            }

            var paths = new List<List<int>>();

            // CaptureChildren starts with an empty parent path and fills paths with the index
            // lists that RestoreExpanded walks.
            CaptureChildren(children: node.Children, parents: new List<int>(), mainList: paths);

            return paths;
        }

        #endregion
    }
}
