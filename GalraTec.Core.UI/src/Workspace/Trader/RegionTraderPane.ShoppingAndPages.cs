/*
 * Builds and feeds the docked trader pane's shopping-list tree, handles the context menus and
 * hyperlinks of the opportunities tree, copies shopping entries to the clipboard, owner-draws
 * combo items and two column headers, and binds each tab page to the view model. OnShown binds the
 * model and then runs the tab handler for the first page. From then on, TabHost_Selected sets up
 * each other page the first time it is shown, using _tabInitialized to remember what is done. The
 * context-menu handlers share one node through canvasContextMenu.Tag. The shopping menu reads
 * _shoppingList2, which the ShoppingList2 setter replaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using System.Drawing;

using WeifenLuo.WinFormsUI.Docking;
using BrightIdeasSoftware;

using System.Runtime.CompilerServices;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using OLVTreeNode = BrightIdeasSoftware.TreeListView.TreeNode;
using OLVIListTreeAdapter = BrightIdeasSoftware.DefaultTreeDataSource;


namespace GalraTec.Core.UI.Workspace.Trader
{
   public partial class RegionTraderPane : DockContent
	{

      #region Shooping Tab

      /// <summary>
      /// Creates the virtual-mode shopping tree view with seven columns. Columns.AddRange sets the
      /// shown order (name, quantity, unit price, total cost, unit size, total volume, filler),
      /// which differs from the AllColumns order. The name and cost columns are kept in fields
      /// because the ShoppingList2 setter sorts by them.
      /// </summary>
      private TreeListView BuildShoppingListControl()
      {
         TreeListView list = new TreeListView();
         _shoppingNameColumn = new OLVColumn();
         OLVColumn quantityColumn = new OLVColumn();
         OLVColumn unitSizeColumn = new OLVColumn();
         OLVColumn totalVolumeColumn = new OLVColumn();
         OLVColumn unitPriceColumn = new OLVColumn();
         _shoppingValueColumn = new OLVColumn();
         OLVColumn fillerColumn = new OLVColumn();
         list.AllColumns.Add(_shoppingNameColumn);
         list.AllColumns.Add(quantityColumn);
         list.AllColumns.Add(unitSizeColumn);
         list.AllColumns.Add(totalVolumeColumn);
         list.AllColumns.Add(unitPriceColumn);
         list.AllColumns.Add(_shoppingValueColumn);
         list.AllColumns.Add(fillerColumn);
         list.BorderStyle = System.Windows.Forms.BorderStyle.None;
         list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            _shoppingNameColumn,
            quantityColumn,
            unitPriceColumn,
            _shoppingValueColumn,
            unitSizeColumn,
            totalVolumeColumn,
            fillerColumn});
         list.Dock = System.Windows.Forms.DockStyle.Fill;
         list.EmptyListMsg = "no item selected";
         list.FullRowSelect = true;
         list.IncludeColumnHeadersInCopy = true;
         list.Location = new System.Drawing.Point(0, 0);
         list.Margin = new System.Windows.Forms.Padding(1);
         list.Name = "shoppingTreeView";
         list.ShowCommandMenuOnRightClick = true;
         list.ShowGroups = false;
         list.ShowItemCountOnGroups = true;
         list.ShowItemToolTips = true;
         list.Size = new System.Drawing.Size(739, 121);
         list.Sorting = System.Windows.Forms.SortOrder.Descending;
         list.TabIndex = 5;
         list.UseFilterIndicator = true;
         list.UseFiltering = true;
         list.View = System.Windows.Forms.View.Details;
         list.VirtualMode = true;
         //
         //_shoppingNameColumn
         //
         this._shoppingNameColumn.AspectName = nameof(ShoppingItem.Name);
         this._shoppingNameColumn.Hideable = false;
         this._shoppingNameColumn.MinimumWidth = 200;
         this._shoppingNameColumn.Text = "Name";
         this._shoppingNameColumn.Width = 200;
         // 
         // quantityColumn
         // 
         quantityColumn.AspectName = nameof(ShoppingItem.Quantity);
         // With '#' placeholders a zero quantity renders as an empty cell, and 1234.56 renders as
         // "1,234.6".
         quantityColumn.AspectToStringFormat = "{0:#,#.#}";
         quantityColumn.MinimumWidth = 100;
         quantityColumn.Text = "Quantity";
         quantityColumn.TextAlign = HorizontalAlignment.Right;
         quantityColumn.Width = 100;
         // 
         // unitSizeColumn
         // 
         unitSizeColumn.AspectName = nameof(ShoppingItem.UnitSize);
         // Up to two decimals with no forced leading digit, so 0.5 shows as ".5" and 12.345 shows
         // as "12.35".
         unitSizeColumn.AspectToStringFormat = "{0:#,#.##}";
         unitSizeColumn.MinimumWidth = 100;
         unitSizeColumn.Text = "Unit Size";
         unitSizeColumn.TextAlign = HorizontalAlignment.Right;
         unitSizeColumn.Width = 100;
         // 
         // totalVolumeColumn
         // 
         totalVolumeColumn.AspectName = nameof(ShoppingItem.TotalVolume);
         totalVolumeColumn.AspectToStringFormat = "{0:#,#.#}";
         totalVolumeColumn.MinimumWidth = 100;
         totalVolumeColumn.Text = "Total m3";
         totalVolumeColumn.TextAlign = HorizontalAlignment.Right;
         totalVolumeColumn.Width = 100;
         // 
         // unitPriceColumn
         // 
         unitPriceColumn.AspectName = nameof(ShoppingItem.UnitPrice);
         // The "0" placeholder keeps a digit before the point, so 0 shows as "0.00" and 1234.5 as
         // "1,234.50".
         unitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
         unitPriceColumn.Hideable = false;
         unitPriceColumn.MinimumWidth = 100;
         unitPriceColumn.Text = "Unit Price";
         unitPriceColumn.TextAlign = HorizontalAlignment.Right;
         unitPriceColumn.Width = 100;
         // 
         // _shoppingValueColumn
         // 
         this._shoppingValueColumn.AspectName = nameof(ShoppingItem.Value);
         this._shoppingValueColumn.AspectToStringFormat = "{0:#,0.00}";
         this._shoppingValueColumn.Hideable = false;
         this._shoppingValueColumn.MinimumWidth = 60;
         this._shoppingValueColumn.Text = "Total Cost";
         this._shoppingValueColumn.TextAlign = HorizontalAlignment.Right;
         // 
         // fillerColumn
         // 
         fillerColumn.FillsFreeSpace = true;
         fillerColumn.IsVisible = false;
         fillerColumn.Text = "";
         //
         // States Nodes
         //
         list.CanExpandGetter = delegate (object x) { return (x as ShoppingItem).HasChildren; };
         list.ChildrenGetter = delegate (object x)
         {
            var node = x as ShoppingItem;
            // Any model that is not a ShoppingItem gets null children.
            return node == null ? null : node.Children;
         };

         //
         // Databind 
         //
         list.Bind("EmptyListMsg", _vm, nameof(RegionTraderViewModel.ShoppingListsMsg), true, null, null, false);
         list.Bind("SmallImageList", _vm, nameof(RegionTraderViewModel.SmallIcons), true, null, null, false);

         // Right-click builds the multibuy submenu from the current _shoppingList2 (see
         // ShoppingTreeView_CellRightClick).
         list.CellRightClick += ShoppingTreeView_CellRightClick;
         return list;
      }

      /// <summary>
      /// Hidden from designer serialization so the designer never writes the list into generated
      /// code. The setter replaces the tree's whole content and re-sorts it inside
      /// BeginUpdate/EndUpdate, so there is a single redraw.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public List<ShoppingItem> ShoppingList2
      {
         get { return _shoppingList2; }
         set
         {
            this._shoppingTreeView2.BeginUpdate();
            // Only when rows exist: clear the selection, scroll to the top and collapse the old
            // branches before the objects are swapped.
            if (this._shoppingTreeView2.Items.Count > 0)
            {
               this._shoppingTreeView2.SelectedIndex = -1;
               this._shoppingTreeView2.EnsureVisible(0);
               this._shoppingTreeView2.CollapseAll();
            }
            _shoppingList2 = value;
            // Clears column filters so the new list is not hidden by filters chosen for the
            // previous one.
            this._shoppingTreeView2.ResetColumnFiltering();
            this._shoppingTreeView2.SelectedIndex = -1;
            this._shoppingTreeView2.SetObjects(value);
            // Primary order is Total Cost, highest first. The secondary column and order are
            // assigned after this Sort call, so they apply to sorts from then on. Any sort this
            // call makes uses whatever secondary settings the view already held.
            this._shoppingTreeView2.Sort(_shoppingValueColumn, SortOrder.Descending);
            this._shoppingTreeView2.SecondarySortOrder = SortOrder.Ascending;
            this._shoppingTreeView2.SecondarySortColumn = _shoppingNameColumn;
            this._shoppingTreeView2.AutoResizeColumns();

            this._shoppingTreeView2.EndUpdate();
         }
      }


      #endregion

      #region Opertunities Events
      /// <summary>
      /// Gives a tooltip only for the target sell price column. It adds one line for each price
      /// flag set on the node, so a node with neither flag gets an empty string.
      /// </summary>
      private void OpportunitiesTreeView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
      {
         var node = e.Model as RegionTraderTreeNode;
         if (node == null)
            return;

         if (e.Column == olvTargetSellPriceColumn)
         {
            StringBuilder sb = new StringBuilder();

            if (node.LowPriceFlag)
               sb.AppendLine("Current Sell Price is lower then period lowest trade price");
            if (node.HiPriceFlag)
               sb.AppendLine("Current Sell Price is higher then period highest trade price");

            e.Text = sb.ToString();
         }
      }

      /// <summary>
      /// Prepares the shared canvas menu for the clicked opportunity row. Non-node models and
      /// content-less roots (no children, TypeId &lt;= 0) get no menu.
      /// </summary>
      private void OpportunitiesTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
      {
         var node = e.Model as RegionTraderTreeNode;
         if (node == null)
            return;

         if (node.IsRoot && node.HasChildren == false && node.TypeId <= 0)
            return;//root node without content

         // blacklist stuff
         bool blacklisted = _presenter.AlreadyBlacklisted(node.TypeId);
         this.addToBlacklistMenuItem.Visible = !blacklisted;
         this.removeFromBlacklistMenuItem.Visible = blacklisted;

         bool whitelisted = _presenter.AlreadyWhitelisted(node.TypeId);
         this.addToWhitelistMenuItem.Visible = !whitelisted;
         this.removeFromWhitelistMenuItem.Visible = whitelisted;

         // treeviews rows arent good to provide the tag for the click event
         this.canvasContextMenu.Tag = node;

         // do it
         e.MenuStrip = this.canvasContextMenu;
      }

      /// <summary>
      /// Handlers are async void so the awaited presenter call runs without blocking the menu
      /// click. Each acts on the node stored in the menu Tag.
      /// </summary>
      private async void AddToBlacklistMenuItem_Click(object sender, EventArgs e)
      {
         await _presenter.BlacklistType((RegionTraderTreeNode)this.canvasContextMenu.Tag);
      }

      private async void RemoveFromBlacklistMenuItem_Click(object sender, EventArgs e)
      {
         await _presenter.UnBlacklistType((RegionTraderTreeNode)this.canvasContextMenu.Tag);
      }

      private async void AddToWhitelistMenuItem_Click(object sender, EventArgs e)
      {
         await _presenter.WhitelistType((RegionTraderTreeNode)this.canvasContextMenu.Tag);
      }

      private async void RemoveFromWhitelistMenuItem_Click(object sender, EventArgs e)
      {
         await _presenter.UnWhitelistType((RegionTraderTreeNode)this.canvasContextMenu.Tag);
      }

      private async void OpenInGameMarketMenuItem_Click(object sender, EventArgs e)
      {
         await _presenter.OpenInGameMarket((RegionTraderTreeNode)this.canvasContextMenu.Tag);
      }

      private async void OpportunitiesTreeView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
      {
         e.Handled = true; // dont do default browser
         // The model is passed through "as", so a row whose model is not a RegionTraderTreeNode
         // reaches the presenter as null.
         await _presenter.OpenInGameMarket(e.Model as RegionTraderTreeNode);
      }

      /// <summary>
      /// For the six numeric columns, the first click on a column that is not already the primary
      /// sort starts with Descending. Clicking the current primary column again keeps the order the
      /// list proposed, so the toggle still works. For example, clicking Assets while sorted by
      /// name sorts Assets high-to-low, and a second click on Assets flips it.
      /// </summary>
      private void OpportunitiesTreeView_BeforeSorting(object sender, BeforeSortingEventArgs e)
      {
         //if sort column is new/different, then set sorting to descending (desc) primary, desc secondary
         if (e.ColumnToSort == olvAssetsColumn || e.ColumnToSort == olvActiveOrdersColumn || e.ColumnToSort == olvTargetNowProfitColumn || e.ColumnToSort == olvTargetPeriodProfitColumn || e.ColumnToSort == olvRoiNowColumn || e.ColumnToSort == olvRoiPeriodColumn)
         {
            if (e.ColumnToSort != this.opportunitiesTreeView.PrimarySortColumn)
               e.SortOrder = SortOrder.Descending;
         }
      }

      #endregion

      #region Shopping Events

      /// <summary>
      /// Rebuilds the "copy for multibuy" submenu on every right-click, with one entry per
      /// top-level shopping item and that item's Children stored in the entry Tag. A null or empty
      /// list leaves e.MenuStrip unset, so no menu appears.
      /// </summary>
      private void ShoppingTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
      {

         if (_shoppingList2 != null)
         {
            if (_shoppingList2.Count == 0)
               return;

            this.shopCopyForMultiBuyMenuItem.DropDownItems.Clear();
            foreach (var item in _shoppingList2)
            {
               var toolStripItem = new ToolStripMenuItem
               {
                  Text = item.Name,
                  Tag = item.Children
               };
               toolStripItem.Click += StationMenu_Click;
               this.shopCopyForMultiBuyMenuItem.DropDownItems.Add(toolStripItem);
            }

            e.MenuStrip = this.shoppingContextMenu;
         }
      }

      /// <summary>
      /// Copies the child items stored in the clicked entry's Tag as one "Name&lt;TAB&gt;Quantity"
      /// line each. A child named "Tritanium" with quantity 500 yields "Tritanium\t500". Children
      /// with zero or negative quantity are left out.
      /// </summary>
      private void StationMenu_Click(object sender, EventArgs e)
      {
         var item = sender as ToolStripMenuItem;
         if (item == null)
            return;

         var srcList = item.Tag as List<ShoppingItem>;

         StringBuilder sb = new StringBuilder();
         foreach (var defaultItem in srcList)
         {
            if (defaultItem.Quantity <= 0)
               continue;
            sb.AppendLine($"{defaultItem.Name}\t{defaultItem.Quantity}");
         }

         Clipboard.SetText(sb.ToString());
      }


      #endregion



      /// <summary>
      /// BindModel runs before any page binding so the view model is in place when the first page
      /// is bound.
      /// </summary>
      protected override void OnShown(EventArgs e)
      {
         base.OnShown(e);

         BindModel(_vm);

         //
         // Bind current page data
         //
         this.TabHost_Selected(null, new TabControlEventArgs(this.purchaseVolumePage, 0, TabControlAction.Selected)); //bind first page :)
      }

      /// <summary>
      /// Owner-draws one row of the assets scope combo. e.Index is -1 when there is no item to
      /// draw. The index is used directly into AssetsScopeOptions, which works because that same
      /// list is the combo's DataSource (see BindAssetsOrdersPage).
      /// </summary>
      private void AssetsScopeCombo_DrawItem(object sender, DrawItemEventArgs e)
      {
         if (e.Index < 0)
            return;

         // Draw the background of the ListBox control for each item.
         e.DrawBackground();
         // Draw the current item text
         if (e.State == DrawItemState.Focus)
            e.DrawFocusRectangle();

         var item = _presenter.ViewModel.AssetsScopeOptions[e.Index];

         // Determine the forecolor based on the scope type of the item.
         Color color;
         // Row options are drawn aqua and Region options yellow. Any other scope type uses the
         // default fore colour for its state.
         switch (item.ScopeType)
         {
            case Models.ScopeTypeEnum.Row:
               color = Color.Aqua;
               break;
            case Models.ScopeTypeEnum.Region:
               color = Color.Yellow;
               break;
            default:
               color = e.ForeColor;
               break;
         }

         // Draw the text with the correct format.
         using (var brush = new SolidBrush(color))
         {
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            e.Graphics.DrawString(item.Name, e.Font, brush, e.Bounds);
         }

         // A light grey line along the item's top edge separates the option marked First from the
         // entries above it.
         if (item.First)
         {
            e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
         }
      }

      /// <summary>
      /// Same drawing rules as the assets combo, but it indexes OrdersGroupOptions, the DataSource
      /// bound to this combo.
      /// </summary>
      private void OrdersGroupCombo_DrawItem(object sender, DrawItemEventArgs e)
      {
         if (e.Index < 0)
            return;

         // Draw the background of the ListBox control for each item.
         e.DrawBackground();
         // Draw the current item text
         if (e.State == DrawItemState.Focus)
            e.DrawFocusRectangle();

         var item = _presenter.ViewModel.OrdersGroupOptions[e.Index];

         // Determine the forecolor based on the scope type of the item.
         Color color;
         switch (item.ScopeType)
         {
            case Models.ScopeTypeEnum.Row:
               color = Color.Aqua;
               break;
            case Models.ScopeTypeEnum.Region:
               color = Color.Yellow;
               break;
            default:
               color = e.ForeColor;
               break;
         }

         // Draw the text with the correct format.
         using (var brush = new SolidBrush(color))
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
      /// Redraws only the changed node's row instead of rebuilding the whole opportunities tree.
      /// </summary>
      private void Ledger_TreeNodeUpdated(RegionTraderTreeNode model)
      {
         this.opportunitiesTreeView.RefreshObject(model);
      }

      //
      // events - custom draw
      //
      private bool MyCheckedHeaderDrawer(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
      {
         Image theImage;
         if (columnIndex == olvCheckColumn.Index)
            theImage = _headerChecked;
         else if (columnIndex == olvFavColumn.Index)
            theImage = _headerStar;
         else
            return true; //default rendering

         // draw default background
         using (var backBrush = new SolidBrush(stateStyle.BackColor))
         {
            g.FillRectangle(backBrush, r);

            // draw image:
            int imgWt = r.Width;
            // Centres the image vertically and draws it as an r.Width square. For a 20-wide,
            // 24-high header and a 16-high image, yOff is (24-16)/2 = 4 and the image is drawn
            // 20x20 at r.Y+4.
            int yOff = (r.Height - theImage.Height) / 2;
            g.DrawImage(theImage, r.X, r.Y + yOff, imgWt, imgWt);
         }
         return false; // we handled
      }

      #region Save and Restore Open Nodes

      /// <summary>
      /// Depth-first capture of expanded nodes as index paths from the root list. If child 2 is
      /// expanded and its child 0 is too, starting with empty parents yields [2] and then [2,0].
      /// Collapsed nodes are not descended into, so their expanded descendants are not recorded.
      /// </summary>
      private void CaptureChildren(List<RegionTraderTreeNode> children, List<int> parents, List<List<int>> mainList)
      {
         if (children == null)
            return;

         for (int i = 0; i < children.Count; ++i)
         {
            var child = children[i];
            if (this.opportunitiesTreeView.IsExpanded(child))
            {
               // copy the original list, in order to keep one array list for each child
               var list = new List<int>(parents);
               list.Add(i);

               // add that little list to the big list
               mainList.Add(list);

               // recurse down this node to expand its childrens
               CaptureChildren(child.Children, list, mainList);
            }
         }
      }

      #endregion Save Open Nodes

      private async void OpportunitiesTreeView_SelectionChanged(object sender, EventArgs e)
      {
         //if nothing changed, then return
         if (this.opportunitiesTreeView.SelectedObject == selectedItem)
            return;

         // A selection that is not a RegionTraderTreeNode, or no selection at all, is stored and
         // forwarded as null.
         selectedItem = this.opportunitiesTreeView.SelectedObject as RegionTraderTreeNode;
         await _presenter.ItemSelected(selectedItem);
      }

      //
      // Data bind on Tab Page so a late binding approach
      private void TabHost_Selected(object sender, TabControlEventArgs e)
      {
         // Each page is bound at most once. The page is added to the set before the branches run,
         // so even pages with no branch below are marked done. sender is not read, which is why
         // OnShown can pass null.
         if (_tabInitialized.Contains(e.TabPage))
            return;

         _tabInitialized.Add(e.TabPage);

         if (e.TabPage == this.purchaseVolumePage)
         {
            this.BindPurchaseVolPage(_vm);
         }
         else if (e.TabPage == this.inTransitPage)
         {
            this.BindInTransitPage(_vm);
         }
         else if (e.TabPage == this.filtersPage)
         {
            this.BindProfitFiltersPage(_vm);
         }
         else if (e.TabPage == this.riskPage)
         {
            this.BindRiskPage(_vm);
         }
         else if (e.TabPage == this.assetsOrdersPage)
         {
            this.BindAssetsOrdersPage(_vm);
         }
         else if (e.TabPage == this.haulingPage)
         {
            this.BindShippingPage(_vm);
         }
         else if (e.TabPage == this.blackListPage)
         {
            // The blacklist, whitelist and favourites pages each get a new TypeListUC filled into
            // the page and wired to that list's presenter from its Get member.
            var ctrl = new TypeListUC();
            this.blackListPage.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
            ctrl.SetPresenter(TradeBlacklistPresenter.Get);
         }
         else if (e.TabPage == this.whiteListPage)
         {
            var ctrl = new TypeListUC();
            this.whiteListPage.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
            ctrl.SetPresenter(TradeWhitelistPresenter.Get);
         }
         else if (e.TabPage == this.favoritesPage)
         {
            var ctrl = new TypeListUC();
            this.favoritesPage.Controls.Add(ctrl);
            ctrl.Dock = DockStyle.Fill;
            ctrl.SetPresenter(TradeFavoritesPresenter.Get);
         }
      }

      /// <summary>
      /// The CheckedChanged handlers are attached here rather than in the constructor, so they are
      /// added once, when the page is first bound.
      /// </summary>
      private void BindPurchaseVolPage(RegionTraderViewModel vm)
      {
         this.purchaseVolValue.Bind("Value", vm, nameof(RegionTraderViewModel.PurchaseVolume), true, null, null, true);
         this.maxCapitalCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.maxCapitalCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MaxCapitalEnabled), true, null, null, false);
         this.maxCapitalValue.Bind("Value", vm, nameof(RegionTraderViewModel.MaxCapital), true, null, null, true);
         this.publishedOnlyCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.PublishedOnly), true, null, null, false);
         this.useRegionStatsCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.UseRegionStatsForPrivateMarkets), true, null, null, false);
         this.useBlacklistCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.UseBlacklist), true, null, null, false);
         this.useWhitelistCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.UseWhitelist), true, null, null, false);
      }

      private void BindInTransitPage(RegionTraderViewModel vm)
      {
         this.pasteBox.Bind("Text", vm, nameof(RegionTraderViewModel.InTransitPastedText), true, null, null, false);
         this.inTransitListView.Bind("EmptyListMsg", vm, nameof(RegionTraderViewModel.InTransitListMessage), true, null, null, false);
         this.inTransitListView.Bind("SmallImageList", vm, nameof(RegionTraderViewModel.SmallIcons), true, null, null, false);
         // Binds this pane's own InTransitItems property, so a change in the view model runs the
         // setter below and refills the list.
         this.Bind(nameof(InTransitItems), vm, nameof(RegionTraderViewModel.InTransitItems), true, null, null, false);
      }

      /// <summary>
      /// The setter skips a reassignment of the same list instance, so changes made inside that
      /// list do not refresh the view.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public List<InTransitItemModel> InTransitItems
      {
         get
         {
            return _inTransitItems;
         }
         set
         {
            if (value == _inTransitItems)
               return;

            _inTransitItems = value;
            inTransitListView.BeginUpdate();
            if (inTransitListView.Items.Count > 0)
            {
               inTransitListView.SelectedIndex = -1;
               inTransitListView.EnsureVisible(0);
            }
            // The old objects are cleared and the filters reset before the new list is set. The
            // list is then ordered by volume, largest first, with the name column set as the
            // ascending secondary order.
            inTransitListView.ClearObjects(); //reset
            inTransitListView.ResetColumnFiltering();
            inTransitListView.SetObjects(_inTransitItems);
            inTransitListView.Sort(inTransitM3Column, SortOrder.Descending);
            inTransitListView.SecondarySortColumn = inTransitNameColumn;
            inTransitListView.SecondarySortOrder = SortOrder.Ascending;
            inTransitListView.AutoResizeColumns();
            inTransitListView.EndUpdate();
         }
      }

      /// <summary>
      /// The haul checkbox shares EnableFilter_CheckedChanged with the other optional filter
      /// checkboxes. Its rate value is bound to ShippingRate.
      /// </summary>
      private void BindShippingPage(RegionTraderViewModel vm)
      {
         this.haulM3Check.CheckedChanged += EnableFilter_CheckedChanged;
         this.haulM3Check.Bind("Checked", vm, nameof(RegionTraderViewModel.EnableShippingRate), true, null, null, false);
         this.haulM3Value.Bind("Value", vm, nameof(RegionTraderViewModel.ShippingRate), true, null, null, true);
      }

      /// <summary>
      /// Display and value members are set before the DataSource binding, so items show
      /// ScopeOption.Name and SelectedValue carries ScopeOption.Key. BindCombo then ties that key
      /// to the view model's selected scope or group.
      /// </summary>
      private void BindAssetsOrdersPage(RegionTraderViewModel vm)
      {
         this.assetsScopeCombo.DisplayMember = nameof(ScopeOption.Name);
         this.assetsScopeCombo.ValueMember = nameof(ScopeOption.Key);
         this.assetsScopeCombo.Bind("DataSource", vm, nameof(RegionTraderViewModel.AssetsScopeOptions), false, null, null, false);
         this.assetsScopeCombo.BindCombo("SelectedValue", vm, nameof(RegionTraderViewModel.SelectedAssetsScope), false, null, null, false);

         this.ordersGroupCombo.DisplayMember = nameof(ScopeOption.Name);
         this.ordersGroupCombo.ValueMember = nameof(ScopeOption.Key);
         this.ordersGroupCombo.Bind("DataSource", vm, nameof(RegionTraderViewModel.OrdersGroupOptions), false, null, null, false);
         this.ordersGroupCombo.BindCombo("SelectedValue", vm, nameof(RegionTraderViewModel.SelectedOrdersGroup), false, null, null, false);
      }

      /// <summary>
      /// The risk page has two checkboxes with the shared filter handler. Their values and the
      /// price history and extreme-price settings are bound to the view model.
      /// </summary>
      private void BindRiskPage(RegionTraderViewModel vm)
      {
         this.minPeriodRoiCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.limitSellPriceCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.priceHistoryValue.Bind("Value", vm, nameof(RegionTraderViewModel.PriceHistoryDays), true, null, null, true);
         this.minPeriodRoiCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MinPeriodRoiEnabled), true, null, null, false);
         this.minPeriodRoiValue.Bind("Value", vm, nameof(RegionTraderViewModel.MinPeriodRoi), true, null, null, true);
         this.limitSellPriceCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.LimitSellPriceEnable), true, null, null, false);
         this.limitSellPriceValue.Bind("Value", vm, nameof(RegionTraderViewModel.LimitSellPriceAdjustment), true, null, null, true);
         this.flagExtremePriceCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.FlagExtremePrices), true, null, null, false);
      }

      /// <summary>
      /// The four optional profit filters each pair a checkbox with a value control. Every checkbox
      /// gets the shared handler before its checkbox and value are bound to the view model's
      /// enabled flag and threshold.
      /// </summary>
      private void BindProfitFiltersPage(RegionTraderViewModel vm)
      {
         this.itemProfitFilterCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.orderMarginCutoffCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.minDemandCheck.CheckedChanged += EnableFilter_CheckedChanged;
         this.minIskPerVolCheck.CheckedChanged += EnableFilter_CheckedChanged;

         this.itemProfitFilterCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MinimumItemProfitEnabled), true, null, null, false);
         this.itemProfitFilterValue.Bind("Value", vm, nameof(RegionTraderViewModel.MinimumItemProfit), true, null, null, true);
         this.orderMarginCutoffCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MinimumOrderMarginEnabled), true, null, null, false);
         this.orderMarginCutoffValue.Bind("Value", vm, nameof(RegionTraderViewModel.MinimumOrderMargin), true, null, null, true);
         this.minDemandCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MinimumDailyDemandEnabled), true, null, null, false);
         this.minDemandValue.Bind("Value", vm, nameof(RegionTraderViewModel.MinimumDailyDemand), true, null, null, true);
         this.minIskPerVolCheck.Bind("Checked", vm, nameof(RegionTraderViewModel.MinimumIskPerM3Enabled), true, null, null, false);
         this.minIskPerVolValue.Bind("Value", vm, nameof(RegionTraderViewModel.MinimumIskPerM3), true, null, null, true);
      }

   }

}
