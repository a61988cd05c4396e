/*
 * Provides a docked pane for managing warehouse scopes: a list of scopes at the top, and below it
 * two tree lists, one of the locations not yet in the scope and one of the scope's own locations,
 * with drag and drop between the trees to move locations in or out. The pane is a thin view over a
 * WarehouseScopesPresenter. Button clicks, industry toggles and drops are awaited calls to the
 * presenter, and view model data comes back through bindings made once, when the scopes tab is
 * first selected. The bound ScopeList, ScopeLocations and Unselected setters reload their lists
 * only when a new list instance arrives. Search boxes filter each tree after a 200 ms pause in
 * typing, and location icons are resolved lazily and cached in the view model's shared image list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    public partial class WarehouseScopePane : DockContent
    {
        /// <summary>
        /// Set only by the internal constructor; OnShown and every handler dereference it, so a
        /// pane built through the parameterless constructor alone has nothing to talk to.
        /// </summary>
        private WarehouseScopesPresenter _presenter;

        /// <summary>
        /// Image collection of the view model's ImageList, the same list the trees and the scope
        /// list are bound to; the ImageGetters add images here by key so later lookups find them.
        /// </summary>
        private readonly ImageList.ImageCollection _icons;
        /// <summary>
        /// Backing fields for the bound list properties; the drop handlers re-read _scopeLocations
        /// and _unselected to refresh the trees after the presenter call.
        /// </summary>
        private List<AssetScopeModel> _scopes;
        private List<ScopeLocationTreeNode> _scopeLocations;
        private List<ScopeLocationTreeNode> _unselected;
        /// <summary>
        /// Built once when the type initializes, by plain concatenation, so DataFolder must already
        /// end with a separator; the ImageGetters append the icon key plus "_64.png", e.g. key
        /// "abc" gives DataFolder + "Media/Types/abc_64.png".
        /// </summary>
        private static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";
        /// <summary>
        /// Tab pages whose bindings are already set up; TabHost_Selected adds a page before binding
        /// it, so each page binds at most once.
        /// </summary>
        private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();

        /// <summary>
        /// Runs InitializeComponent so that every designer field exists before the presenter
        /// constructor body, which chains here through this(), starts wiring them.
        /// </summary>
        private WarehouseScopePane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wiring happens in this order: designer controls, presenter and icon collection, styling,
        /// column delegates, then event subscriptions; data bindings are deferred to OnShown and
        /// the tab selection.
        /// </summary>
        internal WarehouseScopePane(WarehouseScopesPresenter presenter)
            : this()
        {
            _presenter = presenter;
            _icons = presenter.ScopesViewModel.ImageList.Images;

            SetStyle(StyleManager.Get.CurrentStyleTable);

            // Returns an index into the list's SmallImageList (bound to the view model's
            // ImageList): 1 when IsIndustry is true, 0 when false, and no image for rows that are
            // not AssetScopeModel.
            scopesIsIndustryColumn.ImageGetter = (rowObject) =>
            {
                var row = rowObject as AssetScopeModel;
                if (row == null)
                    return null;

                return row.IsIndustry ? 1 : 0;
            };

            scopesIsIndustryColumn.AspectToStringConverter = (rowObject) =>
            {
                // Remove default empty string when column contain null or boolean.
                // Boolean values are not visible because display style is set to Image
                return null;
            };

            // Because the column shows no text, filtering on it groups rows through this map, so
            // the filter menu lists the true and false values as "Checked" and "Unchecked".
            scopesIsIndustryColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>
            {
                { false, "Unchecked" },
                { true, "Checked" },
            });

            // CellClick performs the industry toggle; SelectionChanged enables or disables the
            // rename and delete buttons.
            scopesListView.CellClick += ScopesListView_CellClick;
            scopesListView.SelectionChanged += ScopesListView_SelectionChanged;

            // Only ScopeLocationTreeNode rows with HasChildren get an expand glyph; ChildrenGetter
            // below applies the same test, so any other row is a leaf.
            scopeLocationBrowserTreeView.CanExpandGetter = (node) =>
            {
                var obj = node as ScopeLocationTreeNode;
                if (obj == null)
                    return false;

                return obj.HasChildren;
            };

            scopeLocationBrowserTreeView.ChildrenGetter = (node) =>
            {
                if (node is ScopeLocationTreeNode obj)
                {
                    if (obj.HasChildren)
                        return obj.Children;
                    return null;
                }
                return null;
            };

            // Resolves a node's icon in stages: skip nodes flagged without an icon, reuse the
            // index cached on the node, look the key up in the shared collection, load the
            // 64-pixel file from IconTypesPath, and finally report the node as missing.
            scopeOptionNameColumn.ImageGetter = (rowObject) =>
            {
                var row = rowObject as ScopeLocationTreeNode;
                if (row == null)
                    return null;

                if (!row.HasIcon)
                    return null;

                // After the first successful lookup the index lives on the node, so later repaints
                // stop here.
                if (row.IconIndex >= 0)
                    return row.IconIndex;

                var idx = _icons.IndexOfKey(row.IconKey);
                if (idx >= 0)
                {
                    row.IconIndex = idx;
                    return idx;
                }

                var path = IconTypesPath + row.IconKey + "_64.png";
                if (File.Exists(path))
                {
                    // The image is added under its key and the index is read back from the
                    // collection, so other nodes with the same key take the cheaper IndexOfKey
                    // path next time.
                    _icons.Add(row.IconKey, Image.FromFile(path));
                    row.IconIndex = _icons.IndexOfKey(row.IconKey);
                    return row.IconIndex;
                }

                // HasIcon is cleared right after this, so a node is reported at most once per flag
                // reset, and later paints return at the HasIcon check.
                _presenter.SignalMissingIcon(row);

                row.HasIcon = false;
                return null;
            };

            // Uses the same resolution stages as the browser tree's name column, but reports
            // missing icons through SignalMissingLocIcon.
            scopeLocNameColumn.ImageGetter = (rowObject) =>
            {
                var row = rowObject as ScopeLocationTreeNode;
                if (row == null)
                    return null;

                if (!row.HasIcon)
                    return null;

                if (row.IconIndex >= 0)
                    return row.IconIndex;

                var idx = _icons.IndexOfKey(row.IconKey);
                if (idx >= 0)
                {
                    row.IconIndex = idx;
                    return idx;
                }

                var path = IconTypesPath + row.IconKey + "_64.png";
                if (File.Exists(path))
                {
                    _icons.Add(row.IconKey, Image.FromFile(path));
                    row.IconIndex = _icons.IndexOfKey(row.IconKey);
                    return row.IconIndex;
                }

                _presenter.SignalMissingLocIcon(row);

                row.HasIcon = false;
                return null;
            };

            // Both trees act as drag source and drop sink; each ModelCanDrop/ModelDropped pair
            // rejects drops that start in the same tree, so only moves across trees reach the
            // presenter.
            scopeLocationBrowserTreeView.Expanded += ScopeLocationBrowserTreeView_Expanded;
            scopeLocationBrowserTreeView.IsSimpleDragSource = true;
            scopeLocationBrowserTreeView.IsSimpleDropSink = true;
            scopeLocationBrowserTreeView.ModelCanDrop += ScopeLocationBrowserTreeView_ModelCanDrop;
            scopeLocationBrowserTreeView.ModelDropped += ScopeLocationBrowserTreeView_ModelDropped;

            scopeLocationsTreeView.IsSimpleDragSource = true;
            scopeLocationsTreeView.IsSimpleDropSink = true;
            scopeLocationsTreeView.ModelCanDrop += ScopeLocationsTreeView_ModelCanDrop;
            scopeLocationsTreeView.ModelDropped += ScopeLocationsTreeView_ModelDropped;

            // The view model can ask for a single node to be redrawn in either tree without the
            // whole list being reloaded.
            _presenter.ScopesViewModel.LocationOptionNodeUpdated += ScopesViewModel_LocationOptionNodeUpdated;
            _presenter.ScopesViewModel.LocationNodeUpdated += ScopesViewModel_LocationNodeUpdated;

            // Bindings for a tab page are made on its first selection, not in the constructor.
            tabHost.Selected += TabHost_Selected;

            // Both search boxes share the TextChanged and KeyDown handlers, which branch on
            // sender; each box has its own debounce timer.
            scopeLocationBrowserSearchBox.TextChanged += SearchBox_TextChanged;
            scopeLocationBrowserSearchBox.KeyDown += SearchBox_KeyDown;
            browserSearchTimer.Tick += BrowserSearchTimer_Tick;

            scopeLocationsSearchBox.TextChanged += SearchBox_TextChanged;
            scopeLocationsSearchBox.KeyDown += SearchBox_KeyDown;
            scopesSearchTimer.Tick += ScopesSearchTimer_Tick;

        }

        /// <summary>
        /// Escape cancels any pending search, clears the text and drops the filter;
        /// SuppressKeyPress keeps the key from reaching the text box. Clearing Text also raises
        /// TextChanged, which takes its blank-text branch.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == scopeLocationBrowserSearchBox)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    browserSearchTimer.Stop();
                    scopeLocationBrowserSearchBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    scopeLocationBrowserTreeView.AdditionalFilter = null;
                }
            }
            else if (sender == scopeLocationsSearchBox)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    scopesSearchTimer.Stop();
                    scopeLocationsSearchBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    scopeLocationsTreeView.AdditionalFilter = null;
                }
            }
        }

        /// <summary>
        /// Debounces typing: non-blank text restarts the timer, since Stop then Start resets the
        /// interval, so the filter runs only 200 ms after the last keystroke. Blank text clears the
        /// filter at once; only the browser tree also collapses, because the scope tree is kept
        /// fully expanded.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == scopeLocationBrowserSearchBox)
            {
                if (string.IsNullOrWhiteSpace(scopeLocationBrowserSearchBox.Text))
                {
                    browserSearchTimer.Stop();

                    if (scopeLocationBrowserTreeView.AdditionalFilter != null)
                        scopeLocationBrowserTreeView.AdditionalFilter = null;

                    scopeLocationBrowserTreeView.BeginUpdate();
                    scopeLocationBrowserTreeView.CollapseAll();
                    scopeLocationBrowserTreeView.EndUpdate();
                }
                else
                {
                    browserSearchTimer.Stop();
                    browserSearchTimer.Start();
                }
            }
            else if (sender == scopeLocationsSearchBox)
            {
                if (string.IsNullOrWhiteSpace(scopeLocationsSearchBox.Text))
                {
                    scopesSearchTimer.Stop();

                    if (scopeLocationsTreeView.AdditionalFilter != null)
                        scopeLocationsTreeView.AdditionalFilter = null;
                }
                else
                {
                    scopesSearchTimer.Stop();
                    scopesSearchTimer.Start();
                }
            }
        }

        /// <summary>
        /// Stopping first makes the timer fire once per pause. The tree is expanded before the
        /// filter is applied so matches inside collapsed branches become visible, and the update
        /// bracket avoids repaints in between.
        /// </summary>
        private void BrowserSearchTimer_Tick(object sender, EventArgs e)
        {
            browserSearchTimer.Stop();
            scopeLocationBrowserTreeView.BeginUpdate();
            scopeLocationBrowserTreeView.ExpandAll();
            scopeLocationBrowserTreeView.AdditionalFilter = TextMatchFilter.Contains(scopeLocationBrowserTreeView, scopeLocationBrowserSearchBox.Text);
            scopeLocationBrowserTreeView.EndUpdate();
        }

        /// <summary>
        /// Mirrors the browser timer for the scope locations tree, matching on the scope search
        /// box's current text.
        /// </summary>
        private void ScopesSearchTimer_Tick(object sender, EventArgs e)
        {
            scopesSearchTimer.Stop();
            scopeLocationsTreeView.BeginUpdate();
            scopeLocationsTreeView.ExpandAll();
            scopeLocationsTreeView.AdditionalFilter = TextMatchFilter.Contains(scopeLocationsTreeView, scopeLocationsSearchBox.Text);
            scopeLocationsTreeView.EndUpdate();
        }


        /// <summary>
        /// The scopes page is already selected at start, so no selection change occurs for it and
        /// tabHost.Selected does not fire; the handler is called directly so its bindings are made
        /// once the pane is shown.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            BindModel(_presenter.ScopesViewModel);

            TabHost_Selected(this, new TabControlEventArgs(this.scopesPage, 0, TabControlAction.Selected));
        }

        private void BindModel(WarehouseScopesViewModel vm)
        {
        }

        /// <summary>
        /// Adds dropped locations to the scope. Drops from this same tree, a first model that is
        /// not a ScopeLocationTreeNode, or a node whose LocationType is None are rejected; only the
        /// first model is checked, but every source model goes to the presenter. Both trees are
        /// then refreshed from the backing lists and their selections cleared.
        /// </summary>
        private async void ScopeLocationsTreeView_ModelDropped(object sender, ModelDropEventArgs e)
        {
            if (e.SourceListView == scopeLocationsTreeView ||
                e.SourceModels?[0] is not ScopeLocationTreeNode node ||
                node.LocationType == AssetScopeLocationType.None)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            await _presenter.AddScopeLocations(e.SourceModels);

            scopeLocationsTreeView.UpdateObjects(_scopeLocations);
            scopeLocationsTreeView.SelectedObject = null;
            scopeLocationsTreeView.AutoResizeColumns();

            scopeLocationBrowserTreeView.UpdateObjects(_unselected);
            scopeLocationBrowserTreeView.SelectedObject = null;
            scopeLocationBrowserTreeView.AutoResizeColumns();
        }

        /// <summary>
        /// Uses the same acceptance rules as the drop handler, and accepts only Background as the
        /// target, so items are dropped onto the tree as a whole, not onto a particular row.
        /// </summary>
        private void ScopeLocationsTreeView_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            if (e.SourceListView == scopeLocationsTreeView ||
                e.SourceModels?[0] is not ScopeLocationTreeNode node ||
                node.LocationType == AssetScopeLocationType.None)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.DropSink.AcceptableLocations = DropTargetLocation.Background;
            e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
        }

        /// <summary>
        /// Rename and delete are enabled only while the selected object is an AssetScopeModel; no
        /// selection, or another type, disables both.
        /// </summary>
        private void ScopesListView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.scopesListView.SelectedObject == null ||
                !(this.scopesListView.SelectedObject is AssetScopeModel))
            {
                scopesRenameScopeButton.Enabled = false;
                scopesDeleteScopeButton.Enabled = false;
                return;
            }

            scopesRenameScopeButton.Enabled = true;
            scopesDeleteScopeButton.Enabled = true;
        }

        /// <summary>
        /// Ignoring ClickCount above one keeps the second click of a double click from toggling the
        /// flag back. The selection is cleared and the list stays inside BeginUpdate until the
        /// presenter's toggle finishes, then RefreshObject redraws the row with its new image. Any
        /// click in this column is marked handled, whether or not the row is a scope.
        /// </summary>
        private async void ScopesListView_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ClickCount > 1)
                return;

            if (e.Column == this.scopesIsIndustryColumn)
            {
                var m = e.Model;
                if (m is AssetScopeModel model)
                {
                    scopesListView.BeginUpdate();
                    scopesListView.SelectedObject = null;
                    await _presenter.ScopeIndustryToggled(model);
                    scopesListView.RefreshObject(model);
                    scopesListView.EndUpdate();
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Redraws just the given node in the unused-locations tree.
        /// </summary>
        private void ScopesViewModel_LocationOptionNodeUpdated(ScopeLocationTreeNode obj)
        {
            scopeLocationBrowserTreeView.RefreshObject(obj);
        }

        /// <summary>
        /// Redraws just the given node in the scope locations tree.
        /// </summary>
        private void ScopesViewModel_LocationNodeUpdated(ScopeLocationTreeNode obj)
        {
            scopeLocationsTreeView.RefreshObject(obj);
        }

        /// <summary>
        /// Dropping onto the browser removes locations from the scope. Unlike adding, there is no
        /// LocationType check. The dropped models are removed from the scope tree directly, while
        /// the browser is refreshed from _unselected.
        /// </summary>
        private async void ScopeLocationBrowserTreeView_ModelDropped(object sender, ModelDropEventArgs e)
        {
            if (e.SourceListView == scopeLocationBrowserTreeView ||
                e.SourceModels?[0] is not ScopeLocationTreeNode)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            await _presenter.RemoveScopeLocations(e.SourceModels);

            scopeLocationsTreeView.RemoveObjects(e.SourceModels);
            scopeLocationsTreeView.SelectedObject = null;
            scopeLocationsTreeView.AutoResizeColumns();

            scopeLocationBrowserTreeView.UpdateObjects(_unselected);
            scopeLocationBrowserTreeView.SelectedObject = null;
            scopeLocationBrowserTreeView.AutoResizeColumns();
        }

        /// <summary>
        /// Mirrors the scope tree's acceptance test, without the LocationType rule, and likewise
        /// accepts only background drops.
        /// </summary>
        private void ScopeLocationBrowserTreeView_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            if (e.SourceListView == scopeLocationBrowserTreeView ||
                e.SourceModels?[0] is not ScopeLocationTreeNode)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.DropSink.AcceptableLocations = DropTargetLocation.Background;
            e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
        }

        /// <summary>
        /// Resizes the columns after a branch opens so that the newly visible child names fit.
        /// </summary>
        private void ScopeLocationBrowserTreeView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            scopeLocationBrowserTreeView.AutoResizeColumns();
        }

        /// <summary>
        /// Records the page before binding, so a page that throws while binding is not bound again
        /// on a later selection.
        /// </summary>
        private void TabHost_Selected(object sender, TabControlEventArgs e)
        {
            if (_tabInitialized.Contains(e.TabPage))
                return;

            _tabInitialized.Add(e.TabPage);

            if (e.TabPage == scopesPage)
            {
                BindScopesPage(_presenter.ScopesViewModel);
            }
        }

        /// <summary>
        /// The ScopeList, ScopeLocations and Unselected bindings target this pane's own properties,
        /// whose setters reload the matching list views.
        /// </summary>
        private void BindScopesPage(WarehouseScopesViewModel vm)
        {
            scopesListView.Bind("SmallImageList", vm, "ImageList", true, null, null, false);
            this.Bind("ScopeList", vm, "ScopeList", true, null, null, false);
            scopesListView.BindList("SelectedObject", vm, "SelectedScope", true, null, null, true);
            scopeTitle.Bind("Text", vm, "ScopeTitle", false, null, null, false);

            // DisplayMember and ValueMember are set before DataSource, so the combo shows Name and
            // its SelectedValue is Key as soon as items arrive.
            scopeAssetOwnerGroupCombo.DisplayMember = "Name";
            scopeAssetOwnerGroupCombo.ValueMember = "Key";
            scopeAssetOwnerGroupCombo.Bind("DataSource", vm, "GroupList", true, null, null, false);
            // cannot use .Bind() because currently set style does not allow.
            scopeAssetOwnerGroupCombo.BindCombo("SelectedValue", vm, "SelectedGroup", false, null, null, false);

            scopeLocationBrowserTreeView.Bind("EmptyListMsg", vm, "BrowserListMessage", false, null, null, false);
            scopeLocationBrowserTreeView.Bind("SmallImageList", vm, "ImageList", false, null, null, false);

            scopeLocationsTreeView.Bind("EmptyListMsg", vm, "LocationsListMessage", false, null, null, false);
            scopeLocationsTreeView.Bind("SmallImageList", vm, "ImageList", false, null, null, false);

            this.Bind("ScopeLocations", vm, "ScopeLocations", true, null, null, false);
            this.Bind("Unselected", vm, "Unselected", true, null, null, false);
        }

        #region [Public Properties]

        /// <summary>
        /// Reloads the scope list only when a different list instance is assigned; changes made in
        /// place to the current list do not pass through this setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AssetScopeModel> ScopeList
        {
            get => _scopes;
            set
            {
                if (value == _scopes)
                    return;

                _scopes = value;
                this.scopesListView.BeginUpdate();
                // Before the reload, the view is scrolled to the top and the selection cleared;
                // column filters are reset so none hides rows of the new list, and the rows are
                // sorted by name.
                if (this.scopesListView.Items.Count > 0)
                {
                    this.scopesListView.SelectedIndex = -1;
                    this.scopesListView.EnsureVisible(0);
                }

                this.scopesListView.ResetColumnFiltering();
                this.scopesListView.SelectedIndex = -1;
                this.scopesListView.SetObjects(value);
                this.scopesListView.Sort(scopesNameColumn, SortOrder.Ascending);
                this.scopesListView.AutoResizeColumns();
                this.scopesListView.EndUpdate();
            }
        }

        /// <summary>
        /// Works like ScopeList, but collapses the old tree first and expands all nodes after
        /// loading, so the scope's whole hierarchy is shown at once.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ScopeLocationTreeNode> ScopeLocations
        {
            get => _scopeLocations;
            set
            {
                if (value == _scopeLocations)
                    return;

                _scopeLocations = value;
                scopeLocationsTreeView.BeginUpdate();
                if (scopeLocationsTreeView.Items.Count > 0)
                {
                    scopeLocationsTreeView.SelectedIndex = -1;
                    scopeLocationsTreeView.EnsureVisible(0);
                    scopeLocationsTreeView.CollapseAll();
                }

                scopeLocationsTreeView.ClearObjects();
                scopeLocationsTreeView.ResetColumnFiltering();
                scopeLocationsTreeView.SetObjects(value);
                scopeLocationsTreeView.Sort(scopeLocNameColumn, SortOrder.Ascending);
                scopeLocationsTreeView.ExpandAll();
                scopeLocationsTreeView.AutoResizeColumns();
                scopeLocationsTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Works like ScopeLocations, except that the unused-locations tree is left collapsed after
        /// loading and only opens on user expansion or a search.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<ScopeLocationTreeNode> Unselected
        {
            get => _unselected;
            set
            {
                if (value == _unselected)
                    return;

                _unselected = value;
                scopeLocationBrowserTreeView.BeginUpdate();
                if (scopeLocationBrowserTreeView.Items.Count > 0)
                {
                    scopeLocationBrowserTreeView.SelectedIndex = -1;
                    scopeLocationBrowserTreeView.EnsureVisible(0);
                    scopeLocationBrowserTreeView.CollapseAll();
                }

                scopeLocationBrowserTreeView.ClearObjects();
                scopeLocationBrowserTreeView.ResetColumnFiltering();
                scopeLocationBrowserTreeView.SetObjects(value);
                scopeLocationBrowserTreeView.Sort(scopeOptionNameColumn, SortOrder.Ascending);
                scopeLocationBrowserTreeView.AutoResizeColumns();
                scopeLocationBrowserTreeView.EndUpdate();
            }
        }


        #endregion

        #region [Initialization]

        /// <summary>
        /// Called once from the constructor with the style current at that time. The industry
        /// column header gets the "pencil" image key to mark it as editable by clicking.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            // Panels.
            this.BackColor = style.PaneBackColor;

            style.RegionTitle(this.industrySettingsSection);

            // Scopes
            style.Button(scopesNewScopeButton);
            style.Button(scopesRenameScopeButton);
            style.Button(scopesDeleteScopeButton);

            style.ObjectListViewStyle(scopesListView, false);
            scopesIsIndustryColumn.HeaderImageKey = "pencil";

            style.RegionTitle(scopeTitle);
            style.Label(scopeAssetOwnerGroupLabel);
            style.Combo(scopeAssetOwnerGroupCombo);

            style.InputField(scopeLocationBrowserSearchBox);
            style.TreeListViewStyle(this.scopeLocationBrowserTreeView, false);

            style.Splitter(scopeSplitter);

            style.InputField(scopeLocationsSearchBox);
            style.TreeListViewStyle(this.scopeLocationsTreeView, false);

            style.TabHost(this.tabHost);
        }

        #endregion

        /// <summary>
        /// The button is disabled while NewScope runs and always re-enabled in finally; an
        /// exception still propagates out of this async void handler.
        /// </summary>
        private async void ScopesNewScopeButton_Click(object sender, EventArgs e)
        {
            try
            {
                scopesNewScopeButton.Enabled = false;
                await _presenter.NewScope();
            }
            finally
            {
                scopesNewScopeButton.Enabled = true;
            }
        }

        /// <summary>
        /// On completion the button is re-enabled only if the view model still has a selected
        /// scope.
        /// </summary>
        private async void ScopesRenameScopeButton_Click(object sender, EventArgs e)
        {
            try
            {
                scopesRenameScopeButton.Enabled = false;
                await _presenter.RenameScope();
            }
            finally
            {
                scopesRenameScopeButton.Enabled = _presenter.ScopesViewModel.SelectedScope != null;
            }
        }

        /// <summary>
        /// Like rename, the button stays disabled afterwards when no scope is selected, for example
        /// when the deleted scope is no longer the selection.
        /// </summary>
        private async void ScopesDeleteScopeButton_Click(object sender, EventArgs e)
        {
            try
            {
                scopesDeleteScopeButton.Enabled = false;
                await _presenter.DeleteScope();
            }
            finally
            {
                scopesDeleteScopeButton.Enabled = _presenter.ScopesViewModel.SelectedScope != null;
            }
        }
    }
}
