/*
 * A user control that lists products with custom buy and sell prices, edits those prices in place,
 * removes entries, adds or removes whole market groups from a tree browser, and filters the list
 * by text. It has no data until SetPresenter stores the presenter and binds the list, empty-list
 * message, icons and browser roots to the view model, and subscribes to its add and remove events.
 * User actions go to the presenter's async methods. The list then changes through the bound
 * ListedProducts setter, the ProductAdded and ProductRemoved events, or a direct row refresh after
 * a price edit.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class IndustryCustomPricesUC : UserControl
    {
        /// <summary>
        /// Null until SetPresenter runs; every handler that awaits it expects it to be set.
        /// </summary>
        private IndustryCustomPricesPresenter _presenter;
        /// <summary>
        /// Set when a price editor opens and cleared when editing finishes, so a single click
        /// during an edit does not start a second one.
        /// </summary>
        private bool _editing;
        private List<IndustryCustomPriceModel> _products;

        /// <summary>
        /// Events are wired after InitializeComponent so the designer-created controls exist. Both
        /// browser menu items share one handler, which tells them apart by sender.
        /// </summary>
        public IndustryCustomPricesUC()
        {
            InitializeComponent();
            // The Remove column's hyperlink cells raise HyperlinkClicked only while this is on.
            listView.UseHyperlinks = true;
            listView.HyperlinkClicked += ListView_HyperlinkClicked;

            listView.CellRightClick += ListView_CellRightClick;
            groupBrowserTreeView.CellRightClick += ListGroupBrowser_CellRightClick;
            listRemoveSelectedMenuItem.Click += RemoveSelectedItemsToolStripMenuItem_Click;
            browserAddGroupItemsMenuItem.Click += ListBrowserMenuItem_Click;
            browserRemoveGroupItemsMenuItem.Click += ListBrowserMenuItem_Click;

            SetStyle(StyleManager.Get.CurrentStyleTable);

            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;
            searchBoxTimer.Tick += SearchBoxTimer_Tick;

            listView.CellEditStarting += ListView_CellEditStarting;
            listView.CellEditFinishing += ListView_CellEditFinishing;
            listView.CellEditFinished += ListView_CellEditFinished;

            listView.CellClick += ListView_CellClick;
        }

        /// <summary>
        /// Starts editing a price cell on a single click instead of a double click. Multi-clicks
        /// return early without setting Handled; every single click is marked handled, whatever the
        /// column.
        /// </summary>
        private void ListView_CellClick(object? sender, CellClickEventArgs e)
        {
            if (e.ClickCount > 1)
                return;

            if (_editing == false)
            {
                if (e.Column == listBuyPriceColumn || e.Column == listSellPriceColumn)
                {
                    if (e.Model is IndustryCustomPriceModel)
                    {
                        listView.StartCellEdit(e.Item, e.ColumnIndex);
                    }
                }
            }

            e.Handled = true;
        }

        /// <summary>
        /// Writes a changed price through the presenter. Zero means no custom price: entering 0
        /// over 12.50 becomes null and clears the price, while entering 0 in an empty cell gives
        /// null == null and saves nothing.
        /// </summary>
        private async void ListView_CellEditFinished(object? sender, CellEditEventArgs e)
        {
            double? newValue;
            double? oldValue;

            if (e.Cancel == true)
                return;

            if (e.Column != listBuyPriceColumn && e.Column != listSellPriceColumn)
                return;

            if (!(e.RowObject is IndustryCustomPriceModel model))
                return;

            oldValue = (double?)e.Value;

            // The editor yields a boxed decimal, so it is unboxed as decimal? first; a direct cast
            // of a boxed decimal to double? throws.
            newValue = (double?)(decimal?)e.NewValue;

            if (newValue == 0)
                newValue = null;

            if (newValue == oldValue)
                return;

            if (e.Column == listBuyPriceColumn)
            {
                await _presenter.SetBuyPrice(model, newValue);
            }
            else
            {
                await _presenter.SetSellPrice(model, newValue);
            }

            // After the awaited save, the row is refreshed, reselected and scrolled into view, and
            // columns are resized for the new text, all in one batched update.
            listView.BeginUpdate();
            listView.RefreshObject(model);
            listView.SelectObject(model);
            listView.EnsureModelVisible(model);
            listView.AutoResizeColumns();
            listView.EndUpdate();
        }

        /// <summary>
        /// Clears the flag before the awaited save in CellEditFinished runs.
        /// </summary>
        private void ListView_CellEditFinishing(object? sender, CellEditEventArgs e)
        {
            _editing = false;
        }

        /// <summary>
        /// Cancels editing outside the two price columns and puts a CurrencyUpDown over price
        /// cells. Rows that are not price models return without cancelling, leaving the list view's
        /// default behaviour.
        /// </summary>
        private void ListView_CellEditStarting(object? sender, CellEditEventArgs e)
        {
            if(e.Column != listBuyPriceColumn && e.Column != listSellPriceColumn)
            {
                e.Cancel = true;
                return;
            }

            if(!(e.RowObject is IndustryCustomPriceModel))
                return;

            _editing = true;

            var v = (double?)e.Value;

            // A null price opens the editor at 0, matching the rule that 0 means no price.
            var value = v == null ? null : (decimal?)v;

            var ctrl = new CurrencyUpDown();

            ctrl.Bounds = e.CellBounds;
            // Centred vertically in the cell plus one pixel, and widened by 20 px so it reaches 10
            // px past each edge.
            ctrl.Top += (e.CellBounds.Height - ctrl.Height) / 2 + 1;
            ctrl.Left -= 10;
            ctrl.Width += 20;

            ctrl.DecimalPlaces = 2;
            ctrl.Minimum = 0;
            // Range is 0 to long.MaxValue with two decimals, so negative prices cannot be entered.
            ctrl.Maximum = long.MaxValue;
            ctrl.Increment = 0.01M;

            ctrl.Value = value ?? 0;

            StyleManager.CurrentStyle.UpDown(ctrl);

            e.Control = ctrl;
            e.Cancel = false;
        }

        /// <summary>
        /// Escape stops the timer so no pending filter lands later, then empties the box and drops
        /// the filter at once.
        /// </summary>
        private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                searchBoxTimer.Stop();
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
                listView.AdditionalFilter = null;
            }
        }

        /// <summary>
        /// Each keystroke restarts the timer, so filtering waits until typing pauses for the
        /// timer's interval; blank text removes the filter immediately.
        /// </summary>
        private void SearchBox_TextChanged(object? sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(searchBox.Text))
            {
                searchBoxTimer.Stop();
                if (listView.AdditionalFilter != null)
                {
                    listView.AdditionalFilter = null;
                }
            }
            else
            {
                searchBoxTimer.Stop();
                searchBoxTimer.Start();
            }
        }

        /// <summary>
        /// Stopping first makes the filter apply once per pause; the match is a contains-search
        /// over the list's searchable columns.
        /// </summary>
        private void SearchBoxTimer_Tick(object? sender, EventArgs e)
        {
            searchBoxTimer.Stop();
            listView.BeginUpdate();
            listView.AdditionalFilter = TextMatchFilter.Contains(listView, searchBox.Text);
            listView.EndUpdate();
        }

        /// <summary>
        /// Each call adds the bindings again and subscribes ProductAdded and ProductRemoved again.
        /// </summary>
        internal void SetPresenter(IndustryCustomPricesPresenter presenter)
        {
            _presenter = presenter;
            Bind(presenter.ViewModel);
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.Splitter(blacklistBrowserSplitter);
            style.ObjectListViewStyle(listView, false);
            style.InputField(searchBox);
            style.RegionTitle(blacklistTitleLabel);
            style.SetToolStripStyle(browserContextMenu);
            style.SetToolStripStyle(listContextMenu);
        }

        private void Bind(IndustryCustomPricesViewModel vm)
        {
            // Binds this control's ListedProducts to the view model, so a new list from the view
            // model reaches the setter below.
            this.Bind(nameof(ListedProducts), vm, nameof(vm.ListedProducts), true, null, null, false);

            listView.Bind(nameof(listView.EmptyListMsg), vm, nameof(vm.EmptyListMsg), true, null, null, false);
            listView.Bind(nameof(listView.SmallImageList), vm, nameof(vm.SmallIcons), true, null, null, false);

            // These keys refer to the image list bound just above and mark the two editable
            // columns.
            listBuyPriceColumn.HeaderImageKey = "editor";
            listSellPriceColumn.HeaderImageKey = "editor";

            groupBrowserTreeView.Bind(nameof(groupBrowserTreeView.BrowserRoots), vm, nameof(vm.BrowserRoots), true, null, null, false);
            groupBrowserTreeView.Bind(nameof(groupBrowserTreeView.DropDownItems), vm, nameof(vm.DropDownItems), true, null, null, false);

            vm.ProductAdded += List_ProductAdded;
            vm.ProductRemoved += List_ProductRemoved;
        }

        /// <summary>
        /// Hidden from designer serialization. The setter scrolls to the top, clears selection and
        /// column filters, then loads the new objects and sorts by product name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<IndustryCustomPriceModel> ListedProducts
        { 
            get { return _products; }
            set
            {
                listView.BeginUpdate();

                // EnsureVisible(0) runs only when rows exist, since index 0 would be out of range
                // on an empty list.
                if (listView.Items.Count > 0)
                {
                    listView.SelectedIndex = -1;
                    listView.EnsureVisible(0);
                }

                _products = value;
                listView.ResetColumnFiltering();
                listView.SelectedIndex = -1;
                listView.SetObjects(value);
                listView.Sort(listProductColumn, SortOrder.Ascending);
                listView.AutoResizeColumns();
                listView.EndUpdate();
            }
        }

        /// <summary>
        /// Removes a single row on the view model's event instead of reloading the whole list.
        /// </summary>
        private void List_ProductRemoved(IndustryCustomPriceModel model)
        {
            listView.RemoveObject(model);
        }

        private void List_ProductAdded(IndustryCustomPriceModel model)
        {
            listView.AddObject(model);
        }

        /// <summary>
        /// Only market group rows get a menu; Tag carries the group to the shared click handler.
        /// </summary>
        private void ListGroupBrowser_CellRightClick(CellRightClickEventArgs e)
        {
            if (e.Model is MarketGroupModel group)
            {
                browserAddGroupItemsMenuItem.Enabled = true;
                browserAddGroupItemsMenuItem.Tag = group;
                browserRemoveGroupItemsMenuItem.Enabled = true;
                browserRemoveGroupItemsMenuItem.Tag = group;

                e.MenuStrip = browserContextMenu;
            }
        }

        private async void ListView_HyperlinkClicked(object? sender, HyperlinkClickedEventArgs e)
        {
            e.Handled = true;

            if (e.Model is not IndustryCustomPriceModel model)
                return;

            await _presenter.DeleteProduct(model.ProductId);
        }

        /// <summary>
        /// Every right-click gets the list menu, even with nothing selected, in which case an empty
        /// id list is sent.
        /// </summary>
        private void ListView_CellRightClick(object? sender, CellRightClickEventArgs e)
        {
            e.MenuStrip = listContextMenu;
        }

        private async void RemoveSelectedItemsToolStripMenuItem_Click(object? sender, EventArgs e)
        {
            var items = listView.SelectedObjects;

            var productIds = new List<int>();

            // Each selected object is cast to IndustryCustomPriceModel.
            foreach (IndustryCustomPriceModel item in items)
            {
                productIds.Add(item.ProductId);
            }

            await _presenter.DeleteProducts(productIds);

            listView.SelectedIndex = -1;
        }

        /// <summary>
        /// The Tag set on right-click supplies the group, and which item raised the click chooses
        /// add or delete.
        /// </summary>
        private async void ListBrowserMenuItem_Click(object? sender, EventArgs e)
        {
            if(!(sender is ToolStripMenuItem menuItem))
                return;

            if (!(menuItem.Tag is MarketGroupModel group))
                return;

            if(menuItem == browserAddGroupItemsMenuItem)
            {
                await _presenter.AddProducts(group);
            }
            else
            {
                await _presenter.DeleteProducts(group);
            }
        }
    }
}
