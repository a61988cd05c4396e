/*
 * Shows the list of accounting groups and, for the selected group, two trees: its members and the
 * entries not assigned to it, with entries moved between the trees by drag and drop. All data
 * comes from the presenter's AllGroupsViewModel. The first time the tab is selected, bindings are
 * set up, and from then on new lists from the view model arrive through the AccountingGroups,
 * GroupMembers and Unselected setters, which refill the controls. Button clicks, the industry
 * checkbox column and drops each await a presenter call and then refresh the affected rows. Each
 * search box filters its tree only after a 200 ms pause, using its own timer. The pane must be
 * built with the internal constructor, because OnShown and the bindings use the presenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    public partial class AccountingGroupsPane : DockContent
    {
        /// <summary>
        /// Set only by the internal constructor. It supplies both the view model that the bindings
        /// read and the async operations behind every user action.
        /// </summary>
        private AccountingGroupsPresenter _presenter;
        /// <summary>
        /// These three fields hold the last list instance pushed in by binding. The setters compare
        /// against them by reference, and the drop handlers pass them to UpdateObjects after the
        /// presenter has changed their contents.
        /// </summary>
        private List<AccountingGroupModel> _groups;
        private List<AccountingGroupMemberTreeNode> _groupMembers;
        private List<AccountingGroupMemberTreeNode> _unselected;

        // this is a trick to support lazy tabs
        private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();

        /// <summary>
        /// Runs only the designer layout. The internal constructor chains to it, so controls exist
        /// before any delegate or style is attached.
        /// </summary>
        private AccountingGroupsPane()
        {
            InitializeComponent();
        }

        internal AccountingGroupsPane(AccountingGroupsPresenter presenter) : this()
        {
            _presenter = presenter;

            // Styling must come after InitializeComponent, because it reads and changes the
            // designer-created controls.
            this.SetStyle(StyleManager.Get.CurrentStyleTable);

            // column image getters
            groupsIsIndustryColumn.ImageGetter = delegate(object rowObject)
            {
                // Cells that do not hold a group model get no image.
                AccountingGroupModel g = rowObject as AccountingGroupModel;
                if (g == null)
                    return null;

                // The result is an index into the list's SmallImageList, which is bound to the
                // view model's ImageList: 1 when IsIndustry is set, 0 otherwise.
                return g.IsIndustry ? 1 : 0;
            };
            
            // Built-in groups show image index 2, and custom groups show no image at all.
            groupsIsSystemColumn.ImageGetter = delegate (object rowObject)
            {
                AccountingGroupModel g = rowObject as AccountingGroupModel;
                if (g == null)
                    return null;

                if (!g.IsSystem)
                    return null;

                return 2;
            };

            // Returning null blanks the text of both boolean columns, so only their images show
            // and the "{0:#,0.00}" format set in the designer never appears.
            groupsIsSystemColumn.AspectToStringConverter = delegate
            {
                return null;
            };
            groupsIsIndustryColumn.AspectToStringConverter = groupsIsSystemColumn.AspectToStringConverter;

            // clustering

            groupsIsSystemColumn.ClusteringStrategy =
                new MappedClusteringStrategy(
                    new Dictionary<object, string>() { { false, "Custom" }, { true, "Built-In" } });

            // Maps the boolean aspect values to readable labels for the column's filter menu,
            // which is available because UseFiltering is on.
            groupsIsIndustryColumn.ClusteringStrategy =
                new MappedClusteringStrategy(
                    new Dictionary<object, string>() { { false, "Unchecked" }, { true, "Checked" } });




            // checkbox column events..
            groupsListView.CellClick += GroupsListView_CellClick;

            // tree view children getter

            allGroupMembersTreeView.CanExpandGetter = delegate (object node)
            {
                // Anything that is not a tree node is treated as a leaf.
                AccountingGroupMemberTreeNode group = node as AccountingGroupMemberTreeNode;

                if (group == null)
                    return false;

                return group.HasChildren;
            };
            allGroupMembersTreeView.ChildrenGetter = delegate (object node)
            {
                AccountingGroupMemberTreeNode group = node as AccountingGroupMemberTreeNode;

                if (group == null)
                    return null;

                // Children are returned only when HasChildren says so, which keeps the result
                // consistent with CanExpandGetter.
                return group.HasChildren
                    ? group.Children
                    : null;

            };
            // Nodes without an icon return null, so no image slot is drawn for them.
            allGroupNameColumn.ImageGetter = delegate(object rowObject)
            {
                AccountingGroupMemberTreeNode group = rowObject as AccountingGroupMemberTreeNode;

                if (group == null)
                    return null;

                return group.HasIcon
                    ? group.IconIndex
                    : null;
            };

            // Both trees share the same delegates, so a node looks and expands the same way
            // whichever tree it is in. This matters because drops move nodes between the two
            // trees.
            allUnselectedTreeView.ChildrenGetter = allGroupMembersTreeView.ChildrenGetter;
            allUnselectedTreeView.CanExpandGetter = allGroupMembersTreeView.CanExpandGetter;
            allUnselectedNameColumn.ImageGetter = allGroupNameColumn.ImageGetter;

            // bind events to tabs
            tabHost.Selected += TabHost_Selected;

            // bind events to accounting group
            groupsListView.SelectionChanged += GroupListView_SelectionChanged;
            
            // bind events to drag and drop
            allGroupMembersTreeView.IsSimpleDragSource = true;
            // Each tree is both a drag source and a drop sink. ModelCanDrop sets the cursor effect
            // while dragging, and ModelDropped does the move.
            allGroupMembersTreeView.IsSimpleDropSink = true;
            allGroupMembersTreeView.ModelCanDrop += AllGroupMembersTreeView_ModelCanDrop;
            allGroupMembersTreeView.ModelDropped += AllGroupMembersTreeView_ModelDropped;

            allUnselectedTreeView.IsSimpleDragSource = true;
            allUnselectedTreeView.IsSimpleDropSink = true;
            allUnselectedTreeView.ModelCanDrop += AllUnselectedTreeView_ModelCanDrop;
            allUnselectedTreeView.ModelDropped += AllUnselectedTreeView_ModelDropped;

            // bind events to search boxes
            allUnselectedSearchBox.TextChanged += SearchBox_TextChanged;
            // Both search boxes share these handlers, which tell the boxes apart by the sender.
            allUnselectedSearchBox.KeyDown += SearchBox_KeyDown;
            unassignedSearchTimer.Tick += UnassignedSearchTimer_Tick;

            allMemberSearchBox.TextChanged += SearchBox_TextChanged;
            allMemberSearchBox.KeyDown += SearchBox_KeyDown;
            assignedSearchTimer.Tick += AssignedSearchTimer_Tick;
        }

        /// <summary>
        /// Escape stops any pending search, removes the filter at once and suppresses the key so
        /// the textbox does not process it. Clearing Text also raises TextChanged, which clears the
        /// filter again and, for the unassigned tree, collapses it.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == allUnselectedSearchBox)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    unassignedSearchTimer.Stop();
                    allUnselectedSearchBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    allUnselectedTreeView.AdditionalFilter = null;
                }
            }
            else if (sender == allMemberSearchBox)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    assignedSearchTimer.Stop();
                    allMemberSearchBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    allGroupMembersTreeView.AdditionalFilter = null;
                }
            }
        }

        /// <summary>
        /// Every change stops the timer, and non-blank text starts it again, so filtering runs only
        /// 200 ms after the last keystroke. For example, typing three letters quickly causes one
        /// Tick. Blank or whitespace text clears the filter at once, but only the unassigned tree
        /// is also collapsed.
        /// </summary>
        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == allUnselectedSearchBox)
            {
                unassignedSearchTimer.Stop();

                if (string.IsNullOrWhiteSpace(allUnselectedSearchBox.Text)) {
                    allUnselectedTreeView.BeginUpdate();
                    if (allUnselectedTreeView.AdditionalFilter != null)
                    {
                        allUnselectedTreeView.AdditionalFilter = null;
                    }
                    allUnselectedTreeView.CollapseAll();
                    allUnselectedTreeView.EndUpdate();
                }
                else
                {
                    unassignedSearchTimer.Start();
                }
            }
            else if (sender == allMemberSearchBox)
            {
                assignedSearchTimer.Stop();

                if (string.IsNullOrWhiteSpace(allMemberSearchBox.Text))
                {
                    if (allGroupMembersTreeView.AdditionalFilter != null)
                    {
                        allGroupMembersTreeView.AdditionalFilter = null;
                    }
                }
                else
                {
                    assignedSearchTimer.Start();
                }
            }
        }

        /// <summary>
        /// The timer is stopped first, so each pause in typing filters once. The tree is expanded
        /// before the filter is applied so that matches inside child nodes are visible, and
        /// BeginUpdate/EndUpdate bundle this into one redraw.
        /// </summary>
        private void UnassignedSearchTimer_Tick(object sender, EventArgs e)
        {
            unassignedSearchTimer.Stop();
            allUnselectedTreeView.BeginUpdate();
            allUnselectedTreeView.ExpandAll();
            allUnselectedTreeView.AdditionalFilter =
                TextMatchFilter.Contains(allUnselectedTreeView, allUnselectedSearchBox.Text);
            allUnselectedTreeView.EndUpdate();
        }

        private void AssignedSearchTimer_Tick(object sender, EventArgs e)
        {
            assignedSearchTimer.Stop();
            allGroupMembersTreeView.BeginUpdate();
            allGroupMembersTreeView.ExpandAll();
            allGroupMembersTreeView.AdditionalFilter =
                TextMatchFilter.Contains(allGroupMembersTreeView, allMemberSearchBox.Text);
            allGroupMembersTreeView.EndUpdate();
        }




        /// <summary>
        /// The tab that is selected at start raises no Selected event, so the handler is called by
        /// hand for allPage to trigger its lazy binding.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.BindModel(_presenter.AllGroupsViewModel);
            TabHost_Selected(
                this,
                new TabControlEventArgs(allPage, 0, TabControlAction.Selected));
        }

        private void MarketOptionsListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            MarketOptionModel option = e.Model as MarketOptionModel;
            if (option == null)
                return;

            if (option.Locked)
                e.Item.ForeColor = Color.Gray;
        }

        /// <summary>
        /// The set makes each page bind only once. Selecting a page again returns early instead of
        /// adding a second set of bindings.
        /// </summary>
        private void TabHost_Selected(object sender, TabControlEventArgs e)
        {
            if (_tabInitialized.Contains(e.TabPage))
                return;
            _tabInitialized.Add(e.TabPage);
            if (e.TabPage == allPage)
                this.BindAllGroupPage(_presenter.AllGroupsViewModel);
        }
        /// <summary>
        /// Links controls and pane properties to view-model properties by name. From here on,
        /// changes to AccountingGroups, GroupMembers and Unselected in the view model go through
        /// the setters below.
        /// </summary>
        private void BindAllGroupPage(AccountingGroupsViewModel vm)
        {
            groupsListView.Bind("SmallImageList", vm, "ImageList", true, null, null, false);
            this.Bind("AccountingGroups", vm, "AccountingGroups", true, null, null, false);
            groupsListView.BindList("SelectedObject", vm, "SelectedGroup", true, null, null, true);
            groupTitle.Bind("Text", vm, "GroupTitle", false, null, null, false);

            allUnselectedTreeView.Bind("EmptyListMsg", vm, "UnselectedListMessage", false, null, null, false);
            allUnselectedTreeView.Bind("SmallImageList", vm, "ImageList", false, null, null, false);

            allGroupMembersTreeView.Bind("EmptyListMsg", vm, "GroupListMessage", false, null, null, false);
            allGroupMembersTreeView.Bind("SmallImageList", vm, "ImageList", false, null, null, false);

            this.Bind("GroupMembers", vm, "GroupMembers", true, null, null, false);
            this.Bind("Unselected", vm, "Unselected", true, null, null, false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AccountingGroupModel> AccountingGroups
        {
            get { return _groups; }
            set
            {
                // A reference check: assigning the same list instance again does nothing, even if
                // its contents changed. Such in-place changes are shown through RefreshObject or
                // UpdateObjects instead.
                if (value == _groups)
                    return;
                _groups = value;
                groupsListView.BeginUpdate();

                // Selection is cleared and the list scrolled to the top before the objects are
                // replaced. It is cleared again after resetting column filters, because the new
                // rows are then loaded and sorted by name.
                if (groupsListView.Items.Count > 0) {
                    groupsListView.SelectedIndex = -1;
                    groupsListView.EnsureVisible(0);
                }
                groupsListView.ResetColumnFiltering();
                groupsListView.SelectedIndex = -1;
                groupsListView.SetObjects(value);
                groupsListView.Sort(groupsNameColumn, SortOrder.Ascending);
                groupsListView.AutoResizeColumns();
                groupsListView.EndUpdate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AccountingGroupMemberTreeNode> GroupMembers
        {
            get { return _groupMembers; }
            set
            {
                if (value == _groupMembers)
                    return;
                _groupMembers = value;
                allGroupMembersTreeView.BeginUpdate();
                // Only a tree that already has rows needs its selection, scroll position and
                // expansion reset before being cleared.
                if (allGroupMembersTreeView.Items.Count > 0)
                {
                    allGroupMembersTreeView.SelectedIndex = -1;
                    allGroupMembersTreeView.EnsureVisible(0);
                    allGroupMembersTreeView.CollapseAll();
                }
                allGroupMembersTreeView.ClearObjects();
                allGroupMembersTreeView.ResetColumnFiltering();
                allGroupMembersTreeView.SetObjects(value);
                // The new member tree is fully expanded so all nested members show without
                // clicking.
                allGroupMembersTreeView.ExpandAll();
                allGroupMembersTreeView.AutoResizeColumns();
                allGroupMembersTreeView.EndUpdate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AccountingGroupMemberTreeNode> Unselected
        {
            get { return _unselected; }
            set
            {
                if (value == _unselected)
                    return;
                _unselected = value;
                allUnselectedTreeView.BeginUpdate();
                // Same refill sequence as GroupMembers, applied to the unassigned tree.
                if (allUnselectedTreeView.Items.Count > 0)
                {
                    allUnselectedTreeView.SelectedIndex = -1;
                    allUnselectedTreeView.EnsureVisible(0);
                    allUnselectedTreeView.CollapseAll();
                }
                allUnselectedTreeView.ClearObjects();
                allUnselectedTreeView.ResetColumnFiltering();
                allUnselectedTreeView.SetObjects(value);
                allUnselectedTreeView.ExpandAll();
                allUnselectedTreeView.AutoResizeColumns();
                allUnselectedTreeView.EndUpdate();
            }
        }


        private void BindCustomWarehousePage(MarketPrivateViewModel vm)
        {
        }


        private void SetStyle(StyleTable style)
        {
            // this window style
            this.BackColor = style.PaneBackColor;
            style.RegionTitle(accountingGroupsTitle);

            // data grid
            style.ObjectListViewStyle(groupsListView, header: false);
            // Gives the industry column a header image, as that column's cells can be clicked to
            // toggle.
            groupsIsIndustryColumn.HeaderImageKey = "pencil";

            //splitters
            style.Splitter(groupDetailsSplitter);

            // text info/filter panel
            style.RegionTitle(groupTitle);
            style.InputField(allUnselectedSearchBox);
            style.TreeListViewStyle(allUnselectedTreeView, false);

            // splitters
            style.Splitter(allGroupsSplitter);

            // text info/filter panel
            style.InputField(allMemberSearchBox);
            style.TreeListViewStyle(allGroupMembersTreeView, false);

            // buttons
            style.Button(allNewGroupButton);
            style.Button(allRenameGroupButton);
            style.Button(allDeleteGroupButton);
            style.Button(resetBuiltInGroupsButton);


            // tab area
            style.TabHost(tabHost);
        }

        private void BindModel(AccountingGroupsViewModel vm)
        {
        }

        /// <summary>
        /// Rename and Delete are enabled only for groups with Id above 100. For example, Id 100
        /// leaves them disabled and Id 101 enables them, and having no selection disables both.
        /// </summary>
        private void GroupListView_SelectionChanged(object sender, EventArgs e)
        {
            AccountingGroupModel group = groupsListView.SelectedObject as AccountingGroupModel;

            if (group == null)
            {
                allRenameGroupButton.Enabled = false;
                allDeleteGroupButton.Enabled = false;
            }
            else
            {
                bool isUserDefinedGroup = group.Id > 100;
                allRenameGroupButton.Enabled = isUserDefinedGroup;
                allDeleteGroupButton.Enabled = isUserDefinedGroup;
            }
        }

        /// <summary>
        /// Double clicks are ignored, and only clicks on the industry column do anything. Selection
        /// is cleared before the await, and the row is redrawn with RefreshObject after the
        /// presenter has toggled the flag. Setting Handled stops the list's default click handling
        /// for that cell.
        /// </summary>
        private async void GroupsListView_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                return;
            }

            if (e.Column == groupsIsIndustryColumn)
            {
                object m = e.Model;
                AccountingGroupModel model = m as AccountingGroupModel;
                if (model != null)
                {
                    groupsListView.BeginUpdate();
                    groupsListView.SelectedObject = null;
                    await _presenter.GroupIndustryToggled(model);
                    groupsListView.RefreshObject(model);
                    groupsListView.EndUpdate();
                }

                e.Handled = true;
            }

        }

        /// <summary>
        /// A drop onto the unassigned tree removes members from the group. It is refused while the
        /// group is locked, when the drag started in this same tree, or when the first dragged
        /// model is not a tree node; a null SourceModels also fails that test. Only the first
        /// model's type is checked.
        /// </summary>
        private async void AllUnselectedTreeView_ModelDropped(object sender, ModelDropEventArgs e)
        {
            if (_presenter.AllGroupsViewModel.GroupLocked
                || e.SourceListView == allUnselectedTreeView
                || !(e.SourceModels?[0] is AccountingGroupMemberTreeNode))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            await _presenter.RemoveGroupMembers(e.SourceModels);

            // The stored lists are passed to UpdateObjects after the presenter call, so both trees
            // show whatever the presenter changed, and both selections are cleared.
            allGroupMembersTreeView.UpdateObjects(_groupMembers);
            allGroupMembersTreeView.SelectedObject = null;

            allUnselectedTreeView.UpdateObjects(_unselected);
            allUnselectedTreeView.SelectedObject = null;

        }

        /// <summary>
        /// These conditions must match AllUnselectedTreeView_ModelDropped, or the cursor would show
        /// a move that the drop then refuses.
        /// </summary>
        private void AllUnselectedTreeView_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            if (_presenter.AllGroupsViewModel.GroupLocked
                || e.SourceListView == allUnselectedTreeView
                || !(e.SourceModels?[0] is AccountingGroupMemberTreeNode))
            {
                e.Effect = DragDropEffects.None;
                return;

            }
            e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
        }

        /// <summary>
        /// Mirror of the unassigned drop: here dragged nodes are added to the group, and drags that
        /// start in the member tree itself are refused.
        /// </summary>
        private async void AllGroupMembersTreeView_ModelDropped(object sender, ModelDropEventArgs e)
        {
            if (_presenter.AllGroupsViewModel.GroupLocked
                || e.SourceListView == allGroupMembersTreeView
                || !(e.SourceModels?[0] is AccountingGroupMemberTreeNode))
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            await _presenter.AddGroupMembers(e.SourceModels);

            allGroupMembersTreeView.UpdateObjects(_groupMembers);
            allGroupMembersTreeView.SelectedObject = null;

            allUnselectedTreeView.UpdateObjects(_unselected);
            allUnselectedTreeView.SelectedObject = null;

        }

        /// <summary>
        /// Must stay in step with AllGroupMembersTreeView_ModelDropped for the same reason as the
        /// unassigned tree's pair.
        /// </summary>
        private void AllGroupMembersTreeView_ModelCanDrop(object sender, ModelDropEventArgs e)
        {
            if (_presenter.AllGroupsViewModel.GroupLocked
                || e.SourceListView == allGroupMembersTreeView
                || !(e.SourceModels?[0] is AccountingGroupMemberTreeNode))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move | DragDropEffects.Scroll;
        }

        private async void AllNewGroupButton_Click(object sender, EventArgs e)
        {
            try {
                // The button stays disabled during the await so it cannot be clicked again
                // meanwhile. The finally block re-enables it even if NewGroup throws.
                allNewGroupButton.Enabled = false;
                await _presenter.NewGroup();
            }
            finally
            {
            allNewGroupButton.Enabled = true;

            }
        }

        private async void AllRenameGroupButton_Click(object sender, EventArgs e)
        {
            try
            {
                allRenameGroupButton.Enabled = false;
                await _presenter.RenameGroup();
            }
            finally
            {
            // The button is re-enabled from the selection as it is after the operation, using the
            // same Id above 100 rule as GroupListView_SelectionChanged. A null selection counts as
            // 0 and leaves the button disabled.
            AccountingGroupModel selectedItem = _presenter.AllGroupsViewModel.SelectedGroup;
            allRenameGroupButton.Enabled = (selectedItem?.Id ?? 0) > 100;
            }
        }

        private async void AllDeleteGroupButton_Click(object sender, EventArgs e)
        {
            try
            {
                allDeleteGroupButton.Enabled = false;
                await _presenter.DeleteGroup();
            }
            finally
            {
            // Same rule as Rename: after a delete the selection may be empty, which leaves Delete
            // disabled.
            AccountingGroupModel selectedItem = _presenter.AllGroupsViewModel.SelectedGroup;
            allDeleteGroupButton.Enabled = (selectedItem?.Id ?? 0) > 100;
            }
        }

        private async void resetBuiltInGroupsButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabled only while the presenter's reset is running, then always re-enabled.
                resetBuiltInGroupsButton.Enabled = false;
                await _presenter.ResetBuiltInGroups();
            } finally
            {
                resetBuiltInGroupsButton.Enabled = true;
            }
        }
    }
}
