using System.ComponentModel;
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Shared; 
public partial class TypeListUC : UserControl
{
    #region Private Fields

    /// <summary>
    /// The presenter.
    /// </summary>
    private TypeListPresenterBase _presenter;

        /// <summary>
        /// The _produts.
        /// </summary>
        private List<TaggedTypeModel> _produts;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeListUC"/> class.
        /// </summary>
        public TypeListUC()
        {
            InitializeComponent();
            // Needed so the remove column's hyperlink cells act as links and raise
            // HyperlinkClicked.
            _ = (listView.UseHyperlinks = true);
            listView.HyperlinkClicked += ListView_HyperlinkClicked;
            listView.CellRightClick += ListView_CellRightClick;
            groupBrowserTreeView.CellRightClick += GroupBrowser_CellRightClick;
            listRemoveSelectedMenuItem.Click += RemoveSelectedItemsToolStripMenuItem_Click;
            browserAddGroupItemsMenuItem.Click += BrowserMenuItem_Click;
            browserRemoveGroupItemsMenuItem.Click += BrowserMenuItem_Click;
            SetStyle(StyleManager.Get.CurrentStyleTable);
            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;
            searchBoxTimer.Tick += SearchBoxTimer_Tick;

            // The remove column has no AspectName, so this getter gives every row the same link
            // text.
            removeActionColumn.AspectGetter = (rowObject) => "remove";
        }

        /// <summary>
        /// Escape clears the search at once. Stopping the timer keeps a pending tick from putting
        /// the old filter back. SuppressKeyPress keeps the key from reaching the text box.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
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
        /// Each keystroke restarts the timer, so the filter is built only once typing pauses for
        /// the timer's interval. Blank or whitespace text clears the filter straight away.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(searchBox.Text))
            {
                searchBoxTimer.Stop();
                if (listView.AdditionalFilter != null)
                {
                    listView.AdditionalFilter = null;
                }
                return;
            }
            searchBoxTimer.Stop();
            searchBoxTimer.Start();
        }

        private void SearchBoxTimer_Tick(object sender, EventArgs e)
        {
            // Stopped so the same text is filtered once per pause, not on every interval.
            searchBoxTimer.Stop();

            listView.BeginUpdate();
            // Matches the text anywhere in the searchable columns; the fill column is marked not
            // searchable.
            listView.AdditionalFilter = TextMatchFilter.Contains(listView, searchBox.Text);
            listView.EndUpdate();
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="presenter">The presenter.</param>
        internal void SetPresenter(TypeListPresenterBase presenter)
        {
            _presenter = presenter;
            // Must run before the user can reach the list or browser menus, since their handlers
            // call _presenter.
            Bind(presenter.ViewModel);
        }

        #endregion

        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="style">The style.</param>
        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;


            style.Splitter(listBrowserSplitter);
            style.ObjectListViewStyle(listView, false);
            style.InputField(searchBox);
            style.RegionTitle(titleLabel);
            style.SetToolStripStyle(browserContextMenu);
            style.SetToolStripStyle(listContextMenu);
        }

        #region Private Methods

        /// <summary>
        /// Binds the specified model.
        /// </summary>
        /// <param name="vm">The model.</param>
        private void Bind(TypeListViewModel vm)
        {
            // list of product to display
            BindingExtensions.Bind(this, "ListedProducts", vm, "ListedProducts", true, null, null, false);


            // bind treeview
            BindingExtensions.Bind(groupBrowserTreeView, "BrowserRoots", vm, "BrowserRoots", true, null, null, false);
            BindingExtensions.Bind(groupBrowserTreeView, "DropDownItems", vm, "DropDownItems", true, null, null, false);

            BindingExtensions.Bind(listView, "EmptyListMsg", vm, "EmptyListMsg", true, null, null, false);
            // The placeholder shows SearchText, which the presenter sets once; what the user types is
            // never written back.
            searchBox.PlaceholderText = vm.SearchText;

            // Copied once here, so later changes to these texts do not reach the menu.
            browserAddGroupItemsMenuItem.Text = vm.BrowserAddText;
            browserRemoveGroupItemsMenuItem.Text = vm.BrowserRemoveText;

            // Adds and removes arrive as deltas through these events. The ListedProducts binding
            // only covers replacing the whole list.
            vm.ProductsAdded += ProductsAdded;
            vm.ProductsRemoved += ProductsRemoved;
        }
        #endregion

        #region Private Properties

        /// <summary>
        /// Gets or sets the products.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TaggedTypeModel> ListedProducts
        {
            get => _produts;
            set
            {
                listView.BeginUpdate();
                // Scrolls back to the top before the swap; EnsureVisible(0) needs an existing row,
                // hence the count check.
                if (listView.Items.Count > 0)
                {
                    listView.SelectedIndex = -1;
                    listView.EnsureVisible(0);
                }

                _produts = value;

                // Drops column filters set on the old list. The search filter is kept and applies
                // to the new rows.
                listView.ResetColumnFiltering();

                listView.SelectedIndex = -1;

                listView.SetObjects(value);
                // Every replacement sorts by name ascending, whatever sort the user had chosen.
                listView.Sort(nameColumn, SortOrder.Ascending);
                listView.AutoResizeColumns();
                listView.EndUpdate();
            }
        }

        private void ProductsAdded(List<TaggedTypeModel> models)
        {
            // The view model may raise this off the UI thread. Invoke reruns the method on the UI
            // thread and blocks until it is done.
            if (InvokeRequired)
            {
                Invoke(new Action<List<TaggedTypeModel>>(ProductsAdded), models);
                return;
            }

            listView.AddObjects(models);

        }

        private void ProductsRemoved(List<TaggedTypeModel> models)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<List<TaggedTypeModel>>(ProductsRemoved), models);
                return;
            }
            listView.RemoveObjects(models);
        }


        # endregion Private Properties

        #region Browser Methods

        /// <summary>
        /// Handles a right click on a cell of the group browser.
        /// </summary>
        /// <param name="e">The <see cref="CellRightClickEventArgs"/> instance containing the event data.</param>
        private void GroupBrowser_CellRightClick(CellRightClickEventArgs e)
        {
            // Only market-group nodes get a menu. The node rides in each item's Tag for the shared
            // click handler.
            if (e.Model is MarketGroupModel node)
            {
                browserAddGroupItemsMenuItem.Enabled = true;
                browserAddGroupItemsMenuItem.Tag = node;

                browserRemoveGroupItemsMenuItem.Enabled = true;
                browserRemoveGroupItemsMenuItem.Tag = node;
                e.MenuStrip = browserContextMenu;
            }
        }

        #endregion

        #region List Methods

        /// <summary>
        /// Removes the product whose hyperlink was clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="HyperlinkClickedEventArgs"/> instance containing the event data.</param>
        private async void ListView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
        {
            // Marked handled so the list view does no handling of its own for the link.
            e.Handled = true;

            if (e.Model is not TaggedTypeModel item)
            {
                return;
            }

            await _presenter.RemoveProduct(item.TypeId);

        } // end ListView_HyperlinkClicked

        /// <summary>
        /// Handles the view cell right click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CellRightClickEventArgs"/> instance containing the event data.</param>
        private void ListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // Shown on any cell, even with nothing selected; in that case an empty id list reaches
            // RemoveProducts.
            e.MenuStrip = listContextMenu;
        }

        /// <summary>
        /// Removes the selected items tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private async void RemoveSelectedItemsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedItems = listView.SelectedObjects;
            List<int> typeIds = [];

            // Each selected object is cast to TaggedTypeModel; any other type throws
            // InvalidCastException.
            foreach (TaggedTypeModel o in selectedItems)
            {
                typeIds.Add(o.TypeId);
            }

            await _presenter.RemoveProducts(typeIds);

            // The selection is cleared only after the presenter call completes.
            listView.SelectedIndex = -1;
        }


        #endregion

        #region Context Menu Methods



        /// <summary>
        /// Handles the Click event of one of the menu items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BrowserMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem item)
            {
                return;
            }


            // return if the menu item holds no market group
            if (item.Tag is not MarketGroupModel marketGroup)
            {
                return;
            }

            // Add/Remove the products that are in this market group
            if (item == browserAddGroupItemsMenuItem)
            {
                await _presenter.AddMarketGroupProducts(marketGroup);
            }
            else
            {
                // Any sender other than the add item is treated as remove.
                await _presenter.RemoveMarketGroupProducts(marketGroup);
            }

        } // end BrowserMenuItem_Click

        #endregion
}
