/*
 * A docking pane that shows a blueprint library as a tree and keeps it in step with a presenter
 * and its view model. The constructor wires the tree's child callbacks, the icon getter, styling
 * and search handlers. OnShown then binds the view model to the pane and its controls, so the view
 * model supplies the root nodes, icon list, counters, timestamps and toggle states. Assigning a
 * new root list rebuilds the whole tree through SetRoots, while ItemUpdated redraws single nodes.
 * The buttons hand refresh, export and import to the presenter, and a refresh can be retried on
 * ESI errors at the user's choice.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class BlueprintsPane : DockContent
    {
        /// <summary>
        /// The presenter does the loading and syncing; _vm is its ViewModel, captured once in the
        /// constructor and bound in OnShown.
        /// </summary>
        private readonly BlueprintsPresenter _presenter;
        private readonly BlueprintsViewModel _vm;
        /// <summary>
        /// Static, so it is computed once from the data folder when the class is first used; icon
        /// files are resolved against it.
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";
        /// <summary>
        /// Backing field for RootNodes; it is assigned only inside SetRoots.
        /// </summary>
        private List<BlueprintTreeNode> _rootNodes;

        /// <summary>
        /// Appends the presenter's suffix so the docking layout can tell the personal and
        /// corporation libraries apart.
        /// </summary>
        protected override string GetPersistString() => base.GetPersistString() + _presenter.GetPersistSuffix();

        /// <summary>
        /// The internal constructor chains here, so InitializeComponent has created every control
        /// before the presenter-specific setup touches them.
        /// </summary>
        private BlueprintsPane()
        {
            InitializeComponent();
        }

        internal BlueprintsPane(BlueprintsPresenter presenter, string title) : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;

            TabText = title;
            // The force-sync checkbox is shown only for corporation blueprints.
            if (_presenter._dataSource == DataSourceEnum.Corporation)
            {
                forceEsiCheck.Visible = true;
            }

            blueprintsTreeView.AllowColumnReorder = true;
            blueprintsTreeView.TintSortColumn = true;
            // Only nodes reporting HasChildren get an expander; ChildrenGetter yields null for any
            // row that is not a BlueprintTreeNode.
            blueprintsTreeView.CanExpandGetter = x => x is BlueprintTreeNode node && node.HasChildren;
            blueprintsTreeView.ChildrenGetter = x => (x as BlueprintTreeNode)?.Children;

            // Icons are looked up by IconFile: the index cached on the node, an image already in the
            // shared list, the node's own image, then "<IconFile>_64.png" on disk.
            olvNameColumn.ImageGetter = rowObject =>
            {
                // HasIcon is cleared after a failed lookup, so such nodes skip all further
                // searching on later repaints.
                if (rowObject is not BlueprintTreeNode node || !node.HasIcon || node.IconFile == null)
                    return null;
                if (node.iconIndex >= 0)
                    return node.iconIndex;

                // Until the SmallIcons binding supplies a list, no index is cached, so the lookup
                // runs again on the next paint.
                var il = blueprintsTreeView.SmallImageList;
                if (il == null)
                    return null;
                var index = il.Images.IndexOfKey(node.IconFile);
                if (index >= 0)
                {
                    node.iconIndex = index;
                    return index;
                }

                if (node.Icon != null)
                {
                    // The image is stored under IconFile, and the index is read back by key so
                    // other nodes with the same IconFile hit the IndexOfKey branch above.
                    il.Images.Add(node.IconFile, node.Icon);
                    node.iconIndex = il.Images.IndexOfKey(node.IconFile);
                    return node.iconIndex;
                }

                // For example, IconFile "587" resolves to IconTypesPath + "587_64.png".
                var iconFile = IconTypesPath + node.IconFile + "_64.png";
                if (File.Exists(iconFile))
                {
                    il.Images.Add(node.IconFile, Image.FromFile(iconFile));
                    node.iconIndex = il.Images.IndexOfKey(node.IconFile);
                    return node.iconIndex;
                }

                // The presenter is told about the miss, and HasIcon is set to false so this node
                // neither hits the disk nor signals again.
                _presenter.SignalMissingIcon(node);
                node.HasIcon = false;
                return null;
            };

            SetStyle(StyleManager.Get.CurrentStyleTable);

            searchBox.TextChanged += SearchBox_TextChanged;
            searchBox.KeyDown += SearchBox_KeyDown;
            // FormatCell is raised only while UseCellFormatEvents is true.
            blueprintsTreeView.UseCellFormatEvents = true;
            blueprintsTreeView.FormatCell += BlueprintsTreeView_FormatCell;
            blueprintsTreeView.Expanded += BlueprintsTreeView_Expanded;

            blueprintsTreeView.SetPrimaryTreeColumn(olvNameColumn);
            blueprintsTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "blueprintsTree.json");
        }

        /// <summary>
        /// Form.Shown fires only on first display, so bindings and the ItemUpdated handler are
        /// attached once.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            BindModel(_vm);
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.TreeListViewStyle(blueprintsTreeView, false);
            style.Button(refreshButton);
            style.Button(exportButton);
            style.Button(importButton);
            style.InputField(searchBox);
            style.Checkbox(groupByProductCheck, false);
            style.Checkbox(groupByLocationCheck, false);
            style.Checkbox(stackIdenticalCheck, false);
            style.Checkbox(ignoreVariationsCheck, false);
            style.Checkbox(showBpoCheck, false);
            style.Checkbox(showBpcCheck, false);
            style.Checkbox(forceEsiCheck, false);
            style.Label(totalBlueprintsLabel);
            style.Field(totalBlueprintsValue);
            style.Label(distinctTypesLabel);
            style.Field(distinctTypesValue);
            style.Label(originalsLabel);
            style.Field(originalsValue);
            style.Label(copiesLabel);
            style.Field(copiesValue);
            style.Label(lastModifiedLabel);
            style.Field(lastModified);
            style.Label(expiresLabel);
            style.Field(expires);
        }

        /// <summary>
        /// The counters use the "#,0" format, so 12345 shows as "12,345" and zero shows as "0".
        /// </summary>
        private void BindModel(BlueprintsViewModel vm)
        {
            this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage), true, null, null, false);
            blueprintsTreeView.Bind(nameof(blueprintsTreeView.SmallImageList), vm, nameof(vm.SmallIcons), true, null, null, false);
            // Goes through the RootNodes setter, so every new list rebuilds the view via SetRoots.
            this.Bind(nameof(RootNodes), vm, nameof(vm.RootNodes), true, null, null, false);
            // OnShown runs once, so this handler is attached only once.
            vm.ItemUpdated += Vm_ItemUpdated;

            groupByProductCheck.Bind("Checked", vm, nameof(vm.GroupByProduct), false, null, null, true);
            groupByLocationCheck.Bind("Checked", vm, nameof(vm.GroupByLocation), false, null, null, true);
            stackIdenticalCheck.Bind("Checked", vm, nameof(vm.StackIdentical), false, null, null, true);
            ignoreVariationsCheck.Bind("Checked", vm, nameof(vm.IgnoreVariations), false, null, null, true);
            showBpoCheck.Bind("Checked", vm, nameof(vm.ShowBPO), false, null, null, true);
            showBpcCheck.Bind("Checked", vm, nameof(vm.ShowBPC), false, null, null, true);
            forceEsiCheck.Bind("Checked", vm, nameof(vm.ForceEsiSync), false, null, null, true);

            totalBlueprintsValue.Bind("Text", vm, nameof(vm.Totalblueprints), true, "#,0", null, false);
            distinctTypesValue.Bind("Text", vm, nameof(vm.DistinctTypes), true, "#,0", null, false);
            originalsValue.Bind("Text", vm, nameof(vm.OriginalsCount), true, "#,0", null, false);
            copiesValue.Bind("Text", vm, nameof(vm.CopiesCount), true, "#,0", null, false);
            lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated), false, null, null, false);
            expires.Bind("Text", vm, nameof(vm.EsiExpires), false, null, null, false);
        }

        /// <summary>
        /// Only the changed node's row is redrawn; the tree is not rebuilt.
        /// </summary>
        private void Vm_ItemUpdated(BlueprintTreeNode node)
        {
            blueprintsTreeView.RefreshObject(node);
        }

        private void BlueprintsTreeView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Model is not BlueprintTreeNode node)
                return;

            // Only the Sec column takes the node's SecurityColor; other cells keep the style's
            // colours.
            if (e.Column == olvSecurityColumn)
                e.SubItem.ForeColor = node.SecurityColor;
        }

        private void BlueprintsTreeView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            // Columns are resized after each expansion so the newly visible children fit.
            blueprintsTreeView.AutoResizeColumns();
        }

        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Clearing the text raises TextChanged, which removes the search filter.
                // SuppressKeyPress stops the Escape key from reaching the text box.
                searchBox.Text = null;
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            // Empty or whitespace-only text clears the filter; otherwise a row is kept when the
            // TextMatchFilter finds the text in it. This is set as AdditionalFilter, next to the
            // column filters.
            blueprintsTreeView.AdditionalFilter = string.IsNullOrWhiteSpace(searchBox.Text)
                ? null
                : TextMatchFilter.Contains(blueprintsTreeView, searchBox.Text);
        }

        /// <summary>
        /// Hidden keeps the designer from serializing this runtime value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get => blueprintsTreeView.EmptyListMsg;
            set => blueprintsTreeView.EmptyListMsg = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<BlueprintTreeNode> RootNodes
        {
            get => _rootNodes;
            set => SetRoots(value);
        }

        /// <summary>
        /// The whole rebuild runs between BeginUpdate and EndUpdate, so the tree redraws once. When
        /// rows exist, the selection is cleared, the view is scrolled to the top and all branches
        /// are collapsed before the old objects are removed. Column filters from the previous list
        /// are reset. The new roots are always sorted by name ascending, so a sort the user chose
        /// earlier is lost on every new list.
        /// </summary>
        private void SetRoots(List<BlueprintTreeNode> roots)
        {
            blueprintsTreeView.BeginUpdate();
            if (blueprintsTreeView.Items.Count > 0)
            {
                blueprintsTreeView.SelectedIndex = -1;
                blueprintsTreeView.EnsureVisible(0);
                blueprintsTreeView.CollapseAll();
            }
            blueprintsTreeView.ClearObjects();

            _rootNodes = roots;

            blueprintsTreeView.ResetColumnFiltering();
            blueprintsTreeView.SetObjects(roots);
            blueprintsTreeView.Sort(olvNameColumn, SortOrder.Ascending);
            blueprintsTreeView.AutoResizeColumns();
            blueprintsTreeView.EndUpdate();
        }

        /// <summary>
        /// Each pass disables the button for one update attempt, and the finally block enables it
        /// again after that attempt. Only an EsiException is caught. For example, if the first
        /// attempt fails and the user picks Retry, continue runs the finally block first, then the
        /// next pass disables the button and calls UpdateBlueprints again. Any other answer ends
        /// the loop.
        /// </summary>
        private async void RefreshButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    refreshButton.Enabled = false;
                    await _presenter.UpdateBlueprints();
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
                    refreshButton.Enabled = true;
                }
            }
        }

        private async void ExportButton_Click(object sender, EventArgs e)
        {
            // Export and import are awaited on the presenter; the pane adds no handling of its
            // own.
            await _presenter.ExportLibrary();
        }

        private async void ImportButton_Click(object sender, EventArgs e)
        {
            await _presenter.ImportLibrary();
        }
    }
}
