/*
 * Shows market groups as a filterable, name-sorted tree beside a search box and reports selections
 * through events. Setting BrowserRoots reloads the tree and rebuilds an id-to-group index. Picking
 * a search suggestion uses that index to open the group's ancestors, then scrolls to and selects
 * it. The tree reaches children through the getters set in the constructor, so every node must be
 * a MarketGroupModel.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public partial class MarketGroupBrowser : UserControl
    {
        private List<MarketGroupModel> _browserRoots;
        private List<MarketGroupModel> _dropDownItems;
        /// <summary>
        /// Filled only by the BrowserRoots setter; ExpandTree follows ParentId links through it, so
        /// it must match the groups currently in the tree.
        /// </summary>
        private readonly Dictionary<int, MarketGroupModel> _groups = new();
        public MarketGroupBrowser()
        {
            InitializeComponent();
            SetStyle(StyleManager.Get.CurrentStyleTable);
            browserTreeView.ChildrenGetter = new TreeListView.ChildrenGetterDelegate(x => (x as MarketGroupModel).Children);
            // Any group whose Children is non-null gets an expander, even when the list is empty.
            browserTreeView.CanExpandGetter = new TreeListView.CanExpandGetterDelegate(x => (x as MarketGroupModel).Children != null);
            browserTreeView.SelectionChanged += BrowserTreeView_SelectionChanged;
            // A single click on any cell opens or closes that row.
            browserTreeView.CellClick += BrowserTreeView_ExpandCollapse;
            browserTreeView.CellRightClick += BrowserTreeView_CellRightClick;
            
            searchBox.KeyDown += SearchBox_KeyDown;
            searchBox.ItemSelected += SearchBox_ItemSelected;
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.InputField(searchBox);
            style.TreeListViewStyle(browserTreeView, false);
            // Set after the style table is applied, so it overrides any row height the style sets.
            browserTreeView.RowHeight = 25;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoExpand
        {
            get;
            set;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string EmptyListMessage
        {
            get => browserTreeView.EmptyListMsg;
            set => browserTreeView.EmptyListMsg = value;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketGroupModel> BrowserRoots
        {
            get => _browserRoots;
            set
            {
                // Clears the selection and collapses the old tree before the objects are swapped,
                // all inside one update batch.
                browserTreeView.BeginUpdate();
                if (browserTreeView.Items.Count > 0)
                {
                    browserTreeView.SelectedIndex = -1;
                    browserTreeView.EnsureVisible(0);
                    browserTreeView.CollapseAll();
                }
                browserTreeView.ClearObjects();

                _browserRoots = value;

                // Filters from the previous roots are dropped, and the new roots are sorted by
                // name in ascending order.
                browserTreeView.ResetColumnFiltering();
                browserTreeView.SetObjects(value);
                browserTreeView.Sort(browserNameColumn, SortOrder.Ascending);

                if (AutoExpand)
                {
                    browserTreeView.ExpandAll();
                }
                browserTreeView.EndUpdate();

                // Groups with an id of zero or less are left out of the index. A repeated id makes
                // Dictionary.Add throw, which aborts the rebuild partway.
                _groups.Clear();
                if (_browserRoots != null)
                {
                    foreach (var group in _browserRoots)
                        EnlistGroups(group);
                }

                void EnlistGroups(MarketGroupModel group)
                {
                    if (group.MarketGroupId > 0)
                    {
                        _groups.Add(group.MarketGroupId, group);
                    }
                    if(group.Children != null)
                    {
                        foreach(var child in group.Children)
                            EnlistGroups(child);
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketGroupModel> DropDownItems
        {
            get => _dropDownItems;
            set
            {
                _dropDownItems = value;
                // The search box gets an array copy of the list, so later changes to the list do
                // not reach the suggestions unless the property is set again.
                if (value is not null)
                    searchBox.Values = _dropDownItems.ToArray();
                else
                    searchBox.Values = null;
            }

        }

        public event Action<CellRightClickEventArgs> CellRightClick;
        public event Action<MarketGroupModel> BrowserItemSelected;
        public event Action<MarketGroupModel> DropDownItemSelected;

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape clears the search text and is marked handled, so the key goes no further.
                searchBox.Text = null;
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void SearchBox_ItemSelected(object item)
        {
            // Ignores suggestions that are not groups. Collapses everything, opens only the chosen
            // group's ancestors, then scrolls to and selects it before raising
            // DropDownItemSelected.
            if (item is not MarketGroupModel groupModel)
                return;
            browserTreeView.BeginUpdate();
            browserTreeView.CollapseAll();
            this.ExpandTree(groupModel);
            browserTreeView.EnsureModelVisible(groupModel);
            browserTreeView.SelectObject(groupModel);
            browserTreeView.EndUpdate();
            this.DropDownItemSelected?.Invoke(groupModel);
        }
        
        /// <summary>
        /// Recurses to the top ancestor first, so outer nodes open before inner ones. Example: a
        /// group with parent 12, whose parent 3 has no ParentId. The lookup of 12 recurses into 3,
        /// whose ParentId becomes 0. Id 0 is never indexed, so the recursion stops, then 3 is
        /// expanded and then 12.
        /// </summary>
        private void ExpandTree(MarketGroupModel model)
        {
            if (_groups.TryGetValue(model.ParentId.GetValueOrDefault(), out var parent))
            {
                this.ExpandTree(parent);
                browserTreeView.Expand(parent);
            }
        }

        private void BrowserTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // Right-clicks on rows that are not MarketGroupModel are not forwarded.
            if (e.Model is not MarketGroupModel model)
                return;

            CellRightClick?.Invoke(e);
        }
        
        private void BrowserTreeView_ExpandCollapse(object sender, CellClickEventArgs e)
        {
            if (browserTreeView.IsExpanded(e.Model))
                browserTreeView.Collapse(e.Model);
            else
                browserTreeView.Expand(e.Model);
        }

        private void BrowserTreeView_SelectionChanged(object sender, EventArgs e)
        {
            // Passes null when nothing is selected or the selection is not a MarketGroupModel.
            BrowserItemSelected?.Invoke(browserTreeView.SelectedObject as MarketGroupModel);
        }
    }
}
