/*
 * Docked pane that lists categories, groups and item types in a TreeListView with one name column.
 * The constructor wires ObjectListView delegates for expansion, children and lazily loaded row
 * icons. The image list and roots come from ItemTreeViewModel through bindings, and each new root
 * list is collapsed with its branch rows disabled. Selecting a row hands its TreeNode to
 * UniversePresenter.ItemSelected, and clicking a row toggles its expansion.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    public partial class ItemTreeViewPane : DockContent
    {
        UniversePresenter presenter;
        List<TreeNode> _rootNodes;
        /// <summary>
        /// IconFile values start with a slash, so for type 587 the file read is DataFolder +
        /// "Media/Types/587_64.png".
        /// </summary>
        static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media";

        private ItemTreeViewPane()
        {
            InitializeComponent();
            DarkModeSupport.SetDarkModeExplorer(itemTreeListView.Handle);
        }

        public ItemTreeViewPane(UniversePresenter presenter):this()
        {
            this.presenter = presenter;

            itemTreeListView.CanExpandGetter = delegate (object x) {
                var node = (TreeNode)x;
                // Lifted comparison: null Children gives false, so leaves and branches with no
                // children show no expander.
                return node.Children?.Count > 0;
            };

            itemTreeListView.ChildrenGetter = delegate (object x) { return ((TreeNode)x).Children; };
            itemTreeListView.RowHeight = 32;

            olvItemNameColumn.ImageGetter = delegate (object rowObject)
            {
                var node = (TreeNode)rowObject;
                if (!node.HasIcon)
                {
                    // Index 0 is the default image the presenter puts first in the icon list.
                    return 0;
                }
                // A cached index skips the lookup; iconIndex starts at -1, meaning not yet
                // resolved.
                if (node.iconIndex >= 0) return node.iconIndex;

                // Relies on SmallImageList having been set from the view model's Icons before rows
                // are drawn.
                ImageList treeIcons = itemTreeListView.SmallImageList;
                var index = treeIcons.Images.IndexOfKey(node.IconFile);
                if (index >= 0) // Already imaged
                {
                    node.iconIndex = index;
                    return index;
                }
                else // Not present, try loading it from the assets folder.
                {
                    var path = IconTypesPath + node.IconFile;
                    if (File.Exists(path)) // Found it
                    {
                        treeIcons.Images.Add(node.IconFile, Image.FromFile(path));
                        node.iconIndex = treeIcons.Images.IndexOfKey(node.IconFile);
                        return node.iconIndex;

                    }
                }

                // Marking the node iconless makes every later call return 0 at once instead of
                // checking the disk again.
                node.HasIcon = false;
                return 0; // No luck
            };

            SetStyle(Style.StyleManager.Get.CurrentStyleTable);
            BindModel(presenter.ItemTreeViewModel);
        }

        void SetStyle(Style.StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            itemTreeListView.BackColor = style.ListViewBackColor;
            itemTreeListView.ForeColor = style.ListViewForeColor;
            itemTreeListView.HeaderFormatStyle = style.ListViewHeaderFormatStyle;
            itemTreeListView.Font = style.ListViewFont;
            itemTreeListView.HotItemStyle = style.ListViewHotItemStyle;

            itemTreeListView.TreeColumnRenderer = new MyDarkTreeRenderer();
            itemTreeListView.TreeColumnRenderer.IsShowLines = false;
            itemTreeListView.TreeColumnRenderer.UseTriangles = true;
        }

        void BindModel(ItemTreeViewModel vm)
        {
            itemTreeListView.Bind("SmallImageList", vm, "Icons", true);
            // Binding the pane's own RootNodes property routes each replaced list in the view
            // model through SetRoots.
            this.Bind("RootNodes", vm, "RootNodes", true);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TreeNode> RootNodes
        {
            get => _rootNodes;
            set => SetRoots(value);
        }


        private void SetRoots(List<TreeNode> roots)
        {
            _rootNodes = roots;
            this.itemTreeListView.Roots = roots;
            this.itemTreeListView.CollapseAll();
            if (roots != null)
            {
                // Disabled rows cannot be selected in ObjectListView, so only item-type leaves
                // reach SelectionChanged.
                DisableDirectories(roots);
            }
        }

        private void ItemTreeListView_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; that case is skipped, so the
            // details keep the last item.
            if (itemTreeListView.SelectedIndex >= 0)
            {
                var t = (TreeNode)itemTreeListView.SelectedObject;
                presenter.ItemSelected(t);
            }
        }

        private void DisableDirectories(List<TreeNode> rootItems)
        {
            foreach (var rootT in rootItems)
            {
                // Only nodes with a Children list are branches; recursion stops at leaves, whose
                // Children is null.
                if (rootT.Children != null)
                {
                    this.itemTreeListView.DisableObject(rootT);
                    this.DisableDirectories(rootT.Children);
                }
            }
        }

        private void itemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on any cell, disabled branch rows included, toggle expansion, so one click
            // opens or closes a category or group.
            if (itemTreeListView.IsExpanded(e.Model))
                itemTreeListView.Collapse(e.Model);
            else
                itemTreeListView.Expand(e.Model);
        }

    }
}
