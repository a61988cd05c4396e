/*
 * Shows a docked market search pane. Picking an item type in the market browser, its drop-down or
 * the quickbar goes to the presenter, which fills the shared view model. Data bindings then push
 * the region list, item header, orders, history and quickbar back into this pane, and the property
 * setters here reload and sort the list views. The best-price toggle, the region choice and the
 * context-menu and drag-drop actions are handed to the presenter. Each context menu carries its
 * target in Tag, set on right-click and read by that menu's click handlers.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Market
{
    public partial class MarketSearchPane : DockContent
    {
        /// <summary>
        /// Receives every user action; the pane changes no market data itself.
        /// </summary>
        private readonly MarketSearchPresenter _presenter;
        /// <summary>
        /// Comes from the presenter, so the bindings and the BestPriceOption write reach the same
        /// instance the presenter reads.
        /// </summary>
        private readonly MarketSearchViewModel _vm;
        /// <summary>
        /// Backing fields for the bound properties hold the last list each binding pushed in.
        /// </summary>
        private List<MarketOrdersModel> _sellOrders;
        private List<MarketOrdersModel> _buyOrders;
        private List<MarketStatisticsModel> _history;
        /// <summary>
        /// Besides backing Quickbar, this list is the top level of the tree, and the quickbar
        /// right-click handler checks membership in it.
        /// </summary>
        private List<MarketGroupModel> _quickbar;

        /// <summary>
        /// In the shown code this is reached only through the internal constructor's this() chain.
        /// </summary>
        private MarketSearchPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the private constructor so the designer controls exist before they are
        /// configured here.
        /// </summary>
        internal MarketSearchPane(MarketSearchPresenter presenter) : this()
        {
            _presenter = presenter;
            _vm = presenter.MarketViewModel;

            // Only a null Children list marks a leaf, so a folder with an empty list still counts
            // as expandable.
            quickbarTreeView.CanExpandGetter = x => (x as MarketGroupModel)?.Children != null;
            quickbarTreeView.ChildrenGetter = x => (x as MarketGroupModel)?.Children;
            // Items are dragged within the quickbar, onto a folder or onto the background (the
            // top level).
            quickbarTreeView.IsSimpleDragSource = true;
            quickbarTreeView.IsSimpleDropSink = true;
            // ModelCanDrop decides whether a drag may land; ModelDropped acts on it.
            quickbarTreeView.ModelCanDrop += QuickbarTreeView_ModelCanDrop;
            quickbarTreeView.ModelDropped += QuickbarTreeView_ModelDropped;
            quickbarTreeView.SelectionChanged += QuickbarTreeView_SelectionChanged;
            quickbarTreeView.CellRightClick += QuickbarTreeView_CellRightClick;

            // Selecting in the browser tree and in its drop-down both end in the same presenter
            // call.
            marketBrowser.BrowserItemSelected += MarketBrowser_ItemSelected;
            marketBrowser.DropDownItemSelected += MarketBrowser_ItemSelected;
            marketBrowser.CellRightClick += MarketBrowser_CellRightClick;

            // The converters come from the market orders workspace, so expiry, update time and
            // range read the same in both places.
            foreach (var column in new[] { olvSellExpiresInColumn, olvBuyExpiresInColumn })
                column.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
            foreach (var column in new[] { olvSellUpdatedColumn, olvBuyUpdatedColumn })
                column.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
            olvBuyRangeColumn.AspectToStringConverter = MarketOrdersUtil.RangeAspectConverter;

            foreach (var list in new[] { sellOrdersListView, buyOrdersListView })
            {
                // ObjectListView raises FormatCell only when UseCellFormatEvents is true, so the
                // security colouring depends on this line.
                list.UseCellFormatEvents = true;
                list.FormatCell += OrdersListView_FormatCell;
                list.CellRightClick += OrdersListView_CellRightClick;
            }

            SetStyle(StyleManager.Get.CurrentStyleTable);
            // Bindings come after styling, and the view model events are subscribed only once the
            // lists are bound.
            BindModel(_vm);

            regionCombo.SelectionChangeCommitted += RegionCombo_SelectionChangeCommitted;
            bestPriceCheck.CheckedChanged += BestPriceCheck_CheckedChanged;
            _vm.SellOrderUpdated += Vm_SellOrderUpdated;
            _vm.BuyOrderUpdated += Vm_BuyOrderUpdated;
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.TabHost(browserTabHost);
            style.TabHost(ordersTabHost);
            style.TreeListViewStyle(quickbarTreeView, false);
            style.ObjectListViewStyle(sellOrdersListView, false);
            style.ObjectListViewStyle(buyOrdersListView, false);
            style.ObjectListViewStyle(historyListView, false);
            style.Title(typeNameLabel);
            style.SubTitle(groupPathLabel);
            style.Label(regionLabel);
            style.Combo(regionCombo);
            style.Checkbox(bestPriceCheck, false);
            style.RegionTitle(sellersSection);
            style.RegionTitle(buyersSection);
            style.SetToolStripStyle(browserContextMenu);
            style.SetToolStripStyle(quickbarContextMenu);
            style.SetToolStripStyle(ordersContextMenu);
        }

        private void BindModel(MarketSearchViewModel vm)
        {
            marketBrowser.Bind(nameof(MarketGroupBrowser.BrowserRoots), vm, nameof(vm.BrowserRoots), true, null, null, false);
            marketBrowser.Bind(nameof(MarketGroupBrowser.DropDownItems), vm, nameof(vm.ItemTypes), true, null, null, false);
            // Binds this pane's own Quickbar property, so each change in the view model runs the
            // setter below.
            this.Bind(nameof(Quickbar), vm, nameof(vm.Quickbar), true, null, null, false);

            // Display and value members are set before DataSource so the regions show by name, and
            // SelectedValue is bound last so there are keys to match against.
            regionCombo.DisplayMember = nameof(RegionModel.RegionName);
            regionCombo.ValueMember = nameof(RegionModel.RegionId);
            regionCombo.Bind(nameof(ComboBox.DataSource), vm, nameof(vm.RegionList), false, null, null, false);
            // The selected region uses BindCombo rather than Bind.
            regionCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(vm.SelectedRegion), false, null, null, false);

            typePicture.Bind(nameof(PictureBox.Image), vm, nameof(vm.TypeImage), true, null, null, false);
            typeNameLabel.Bind(nameof(Label.Text), vm, nameof(vm.TypeName), true, null, null, false);
            groupPathLabel.Bind(nameof(Label.Text), vm, nameof(vm.GroupPath), true, null, null, false);

            // Both order lists show the same empty-list text from the view model.
            sellOrdersListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage), true, null, null, false);
            buyOrdersListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage), true, null, null, false);
            // The three list properties below are set only through these bindings, and each push
            // reloads its list view.
            this.Bind(nameof(SellOrders), vm, nameof(vm.SellOrders), true, null, null, false);
            this.Bind(nameof(BuyOrders), vm, nameof(vm.BuyOrders), true, null, null, false);
            this.Bind(nameof(MarketHistory), vm, nameof(vm.MarketHistory), true, null, null, false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketGroupModel> Quickbar
        {
            get => _quickbar;
            set
            {
                // Only a different list instance rebuilds the tree. Items added to or removed from
                // the current list in place are not redrawn by this setter.
                if (value == _quickbar)
                    return;

                _quickbar = value;
                // The rebuild runs between BeginUpdate and EndUpdate, and ExpandAll opens every
                // folder each time a new list arrives.
                quickbarTreeView.BeginUpdate();
                quickbarTreeView.SetObjects(value);
                quickbarTreeView.ExpandAll();
                quickbarTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Sellers show the lowest price first, ties broken by the newest order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> SellOrders
        {
            get => _sellOrders;
            set
            {
                // Unlike Quickbar, there is no equality check, so even the same list instance is
                // reloaded and sorted again.
                _sellOrders = value;
                SetOrders(sellOrdersListView, value, olvSellPriceColumn, SortOrder.Ascending, olvSellIssuedColumn);
            }
        }

        /// <summary>
        /// Buyers show the highest price first, ties broken by the newest order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel> BuyOrders
        {
            get => _buyOrders;
            set
            {
                _buyOrders = value;
                SetOrders(buyOrdersListView, value, olvBuyPriceColumn, SortOrder.Descending, olvBuyIssuedColumn);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketStatisticsModel> MarketHistory
        {
            get => _history;
            set
            {
                _history = value;
                historyListView.BeginUpdate();
                // The history always shows the newest date first, and columns are resized to the
                // new rows.
                historyListView.ClearObjects();
                historyListView.SetObjects(value);
                historyListView.Sort(olvDateColumn, SortOrder.Descending);
                historyListView.AutoResizeColumns();
                historyListView.EndUpdate();
            }
        }

        /// <summary>
        /// Shared by the sell and buy lists, which differ only in their columns and primary
        /// direction. The steps are: clear the selection, empty the list, drop any filters, load
        /// the orders, sort by price, record the issued column with descending order as the
        /// secondary sort, then resize the columns.
        /// </summary>
        private static void SetOrders(ObjectListView list, List<MarketOrdersModel> orders, OLVColumn sortColumn, SortOrder sortOrder, OLVColumn secondaryColumn)
        {
            list.BeginUpdate();
            // Deselecting and scrolling to the top happen only when rows exist, since
            // EnsureVisible(0) needs a row at index 0.
            if (list.Items.Count > 0)
            {
                list.SelectedIndex = -1;
                list.EnsureVisible(0);
            }
            list.ClearObjects();
            // Column filters from the previous item are dropped before the new orders load.
            list.ResetColumnFiltering();
            list.SetObjects(orders);
            list.Sort(sortColumn, sortOrder);
            // The secondary column and its order are stored on the list after the primary Sort
            // call.
            list.SecondarySortColumn = secondaryColumn;
            list.SecondarySortOrder = SortOrder.Descending;
            list.AutoResizeColumns();
            list.EndUpdate();
        }

        /// <summary>
        /// The view model raises these from a pool thread, so the redraw is moved to the UI thread.
        /// </summary>
        private void Vm_SellOrderUpdated(MarketOrdersModel order)
        {
            // BeginInvoke needs a window handle, so updates that arrive before the handle exists
            // or after it is gone are dropped. Only the one changed row is redrawn, not the whole
            // list.
            if (IsHandleCreated)
                BeginInvoke(new Action(() => sellOrdersListView.RefreshObject(order)));
        }

        private void Vm_BuyOrderUpdated(MarketOrdersModel order)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(() => buyOrdersListView.RefreshObject(order)));
        }

        private void OrdersListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the security column of either list gets a colour; every other cell keeps the
            // style's default.
            if (e.Model is not MarketOrdersModel order)
                return;

            if (e.Column == olvSellSecurityColumn || e.Column == olvBuySecurityColumn)
                e.SubItem.ForeColor = order.SecurityColor;
        }

        /// <summary>
        /// Awaiting inside async void lets exceptions from the presenter surface on the UI thread's
        /// context instead of going unobserved.
        /// </summary>
        private async void MarketBrowser_ItemSelected(MarketGroupModel model)
        {
            await _presenter.ItemTypeSelected(model);
        }

        private async void QuickbarTreeView_SelectionChanged(object sender, EventArgs e)
        {
            // Folders are passed too; the presenter clears the panes for them.
            if (quickbarTreeView.SelectedObject is MarketGroupModel model)
                await _presenter.ItemTypeSelected(model);
        }

        private async void RegionCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // BindCombo's own handler has already written the region to the view model.
            await _presenter.SelectedRegionChanged();
        }

        private async void BestPriceCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox is not data-bound, so its state is copied into the view model before
            // the presenter reads it.
            _vm.BestPriceOption = bestPriceCheck.Checked;
            await _presenter.BestPriceOptionChanged();
        }

        #region Quickbar

        private void MarketBrowser_CellRightClick(CellRightClickEventArgs e)
        {
            // Only item types can go on the quickbar; groups get no menu.
            if (e.Model is not MarketGroupModel { TypeId: > 0 } model)
                return;

            // The menu item's click handler reads this Tag back, so the model must be stored
            // before the menu opens.
            browserContextMenu.Tag = model;
            e.MenuStrip = browserContextMenu;
        }

        private void AddToQuickbarMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.AddToQuickbar(browserContextMenu.Tag as MarketGroupModel);
        }

        private void QuickbarTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // Right-clicking the background gives a null model, which hides rename, move and
            // remove. The menu's other items stay as set.
            var model = e.Model as MarketGroupModel;
            // TypeId 0 marks a folder; any non-zero id, even a negative one, counts as an item
            // here.
            var isFolder = model != null && model.TypeId == 0;
            var isItem = model != null && model.TypeId != 0;
            renameFolderMenuItem.Visible = isFolder;
            // Contains checks only the top-level list, so "move to root" appears only for items
            // inside a folder.
            moveToRootMenuItem.Visible = isItem && _quickbar != null && !_quickbar.Contains(model);
            removeMenuItem.Visible = model != null;
            quickbarContextMenu.Tag = model;
            e.MenuStrip = quickbarContextMenu;
        }

        private void NewFolderMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.NewQuickbarFolder();
        }

        private void RenameFolderMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.QuickbarRenameFolder(quickbarContextMenu.Tag as MarketGroupModel);
            // Only the renamed folder's row is redrawn, using the same Tag the presenter received.
            quickbarTreeView.RefreshObject(quickbarContextMenu.Tag);
        }

        private void MoveToRootMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.QuickbarMoveToRoot(quickbarContextMenu.Tag as MarketGroupModel);
        }

        private void RemoveMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.QuickbarRemoveItem(quickbarContextMenu.Tag as MarketGroupModel);
        }

        private void ImportQuickbarMenuItem_Click(object sender, EventArgs e)
        {
            _presenter.ImportQuickbarRequest();
        }

        /// <summary>
        /// Items may be dropped on a folder or on the background; folders themselves stay at the
        /// top level.
        /// </summary>
        private void QuickbarTreeView_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            // Starting at None means every early return below rejects the drop.
            e.Effect = DragDropEffects.None;
            // Drags from other controls, and drags with no models, are refused.
            if (e.SourceListView != quickbarTreeView || e.SourceModels == null || e.SourceModels.Count == 0)
                return;
            // Only the first dragged model is checked. Folders have TypeId 0, so they fail this
            // test and cannot be dragged.
            if (e.SourceModels[0] is not MarketGroupModel { TypeId: > 0 } source)
                return;
            // A null target (the background) passes. A target that is an item fails: for example,
            // dropping an item with TypeId 34 onto one with TypeId 35 is refused. Dropping a model
            // onto itself is refused as well.
            if (e.TargetModel is MarketGroupModel target && (target.TypeId != 0 || target == source))
                return;

            e.Effect = DragDropEffects.Move;
        }

        private void QuickbarTreeView_ModelDropped(object sender, ModelDropEventArgs e)
        {
            // For a background drop the target is null, which the presenter receives as the top
            // level.
            if (e.SourceModels[0] is MarketGroupModel source)
                _presenter.MoveQuickbarItem(source, e.TargetModel as MarketGroupModel);
        }

        #endregion

        private void OrdersListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is not MarketOrdersModel order)
                return;

            // Holds the order until the "open in game" click handler reads it.
            ordersContextMenu.Tag = order;
            e.MenuStrip = ordersContextMenu;
        }

        private async void OpenInGameMenuItem_Click(object sender, EventArgs e)
        {
            await _presenter.OpenInGameMarket(ordersContextMenu.Tag as MarketOrdersModel);
        }
    }
}
