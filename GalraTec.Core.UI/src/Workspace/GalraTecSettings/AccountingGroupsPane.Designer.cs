namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class AccountingGroupsPane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkUpdatesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.accountingGroupsTitle = new System.Windows.Forms.Label();
            this.paneIcon = new System.Windows.Forms.PictureBox();
            this.tabHost = new GalraTec.Controls.TabControlPlus();
            this.allPage = new System.Windows.Forms.TabPage();
            this.groupPanel = new System.Windows.Forms.Panel();
            this.allGroupMembersTreeView = new GalraTec.Core.UI.Utils.MySearchAllTreeView();
            this.allGroupNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.allGroupHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.allMemberSearchBox = new System.Windows.Forms.TextBox();
            this.allGroupsSplitter = new System.Windows.Forms.Splitter();
            this.allUnselectedPanel = new System.Windows.Forms.Panel();
            this.allUnselectedTreeView = new GalraTec.Core.UI.Utils.MySearchAllTreeView();
            this.allUnselectedNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.allUnselectedHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.allUnselectedSearchBox = new System.Windows.Forms.TextBox();
            this.groupDetailsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupTitle = new System.Windows.Forms.Label();
            this.groupDetailsSplitter = new System.Windows.Forms.Splitter();
            this.groupsListView = new BrightIdeasSoftware.FastObjectListView();
            this.groupsNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.groupsIsSystemColumn = new BrightIdeasSoftware.OLVColumn();
            this.groupsIsIndustryColumn = new BrightIdeasSoftware.OLVColumn();
            this.groupstFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.allHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            this.resetBuiltInGroupsButton = new System.Windows.Forms.Button();
            this.allRenameGroupButton = new System.Windows.Forms.Button();
            this.allDeleteGroupButton = new System.Windows.Forms.Button();
            this.allNewGroupButton = new System.Windows.Forms.Button();
            this.unassignedSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.assignedSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.checkUpdatesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneIcon)).BeginInit();
            this.tabHost.SuspendLayout();
            this.allPage.SuspendLayout();
            this.groupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allGroupMembersTreeView)).BeginInit();
            this.allGroupHeaderPanel.SuspendLayout();
            this.allUnselectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allUnselectedTreeView)).BeginInit();
            this.allUnselectedHeaderPanel.SuspendLayout();
            this.groupDetailsHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsListView)).BeginInit();
            this.allHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.label1.Location = new System.Drawing.Point(24, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 85);
            this.label1.TabIndex = 4;
            this.label1.Text = "Solar System Table";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(23, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 60);
            this.label2.TabIndex = 8;
            this.label2.Text = "Last Sync Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkUpdatesPanel
            // 
            this.checkUpdatesPanel.AutoSize = true;
            this.checkUpdatesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.checkUpdatesPanel.ColumnCount = 9;
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.checkUpdatesPanel.Controls.Add(this.accountingGroupsTitle, 2, 0);
            this.checkUpdatesPanel.Controls.Add(this.paneIcon, 1, 0);
            this.checkUpdatesPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkUpdatesPanel.Location = new System.Drawing.Point(0, 0);
            this.checkUpdatesPanel.Name = "checkUpdatesPanel";
            this.checkUpdatesPanel.RowCount = 5;
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.checkUpdatesPanel.Size = new System.Drawing.Size(963, 81);
            this.checkUpdatesPanel.TabIndex = 0;
            this.checkUpdatesPanel.TabStop = true;
            // 
            // accountingGroupsTitle
            // 
            this.accountingGroupsTitle.AutoSize = true;
            this.accountingGroupsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accountingGroupsTitle.Location = new System.Drawing.Point(86, 10);
            this.accountingGroupsTitle.Margin = new System.Windows.Forms.Padding(2, 10, 2, 0);
            this.accountingGroupsTitle.Name = "accountingGroupsTitle";
            this.accountingGroupsTitle.Size = new System.Drawing.Size(110, 15);
            this.accountingGroupsTitle.TabIndex = 53;
            this.accountingGroupsTitle.Text = "Accounting Groups";
            this.accountingGroupsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // paneIcon
            // 
            this.paneIcon.Image = global::GalraTec.Core.UI.Properties.Resources.directorySocial;
            this.paneIcon.Location = new System.Drawing.Point(8, 3);
            this.paneIcon.Name = "paneIcon";
            this.checkUpdatesPanel.SetRowSpan(this.paneIcon, 4);
            this.paneIcon.Size = new System.Drawing.Size(73, 73);
            this.paneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.paneIcon.TabIndex = 51;
            this.paneIcon.TabStop = false;
            // 
            // tabHost
            // 
            this.tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.tabHost.BackTabColor = System.Drawing.Color.Empty;
            this.tabHost.BorderColor = System.Drawing.Color.Empty;
            this.tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            this.tabHost.ClosingMessage = null;
            this.tabHost.Controls.Add(this.allPage);
            this.tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
            this.tabHost.HotColor = System.Drawing.Color.Empty;
            this.tabHost.Location = new System.Drawing.Point(0, 81);
            this.tabHost.Margin = new System.Windows.Forms.Padding(0);
            this.tabHost.Name = "tabHost";
            this.tabHost.Padding = new System.Drawing.Point(0, 0);
            this.tabHost.SelectedIndex = 0;
            this.tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.tabHost.ShowClosingButton = false;
            this.tabHost.ShowClosingMessage = false;
            this.tabHost.Size = new System.Drawing.Size(963, 581);
            this.tabHost.TabIndex = 108;
            this.tabHost.TextColor = System.Drawing.Color.White;
            // 
            // allPage
            // 
            this.allPage.AutoScroll = true;
            this.allPage.Controls.Add(this.groupPanel);
            this.allPage.Controls.Add(this.groupDetailsSplitter);
            this.allPage.Controls.Add(this.groupsListView);
            this.allPage.Controls.Add(this.allHeaderPanel);
            this.allPage.Location = new System.Drawing.Point(4, 25);
            this.allPage.Margin = new System.Windows.Forms.Padding(0);
            this.allPage.Name = "allPage";
            this.allPage.Size = new System.Drawing.Size(955, 552);
            this.allPage.TabIndex = 2;
            this.allPage.Text = "All Groups";
            // 
            // groupPanel
            // 
            this.groupPanel.Controls.Add(this.allGroupMembersTreeView);
            this.groupPanel.Controls.Add(this.allGroupHeaderPanel);
            this.groupPanel.Controls.Add(this.allGroupsSplitter);
            this.groupPanel.Controls.Add(this.allUnselectedPanel);
            this.groupPanel.Controls.Add(this.groupDetailsHeaderPanel);
            this.groupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel.Location = new System.Drawing.Point(0, 209);
            this.groupPanel.Name = "groupPanel";
            this.groupPanel.Size = new System.Drawing.Size(955, 343);
            this.groupPanel.TabIndex = 7;
            // 
            // allGroupMembersTreeView
            // 
            this.allGroupMembersTreeView.AllColumns.Add(this.allGroupNameColumn);
            this.allGroupMembersTreeView.AllowColumnReorder = true;
            this.allGroupMembersTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.allGroupMembersTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.allGroupMembersTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.allGroupNameColumn});
            this.allGroupMembersTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allGroupMembersTreeView.EmptyListMsg = "no group members found";
            this.allGroupMembersTreeView.FullRowSelect = true;
            this.allGroupMembersTreeView.IncludeColumnHeadersInCopy = true;
            this.allGroupMembersTreeView.Location = new System.Drawing.Point(271, 51);
            this.allGroupMembersTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.allGroupMembersTreeView.Name = "allGroupMembersTreeView";
            this.allGroupMembersTreeView.SearchRootPlusOne = false;
            this.allGroupMembersTreeView.SearchRootsOnly = false;
            this.allGroupMembersTreeView.ShowCommandMenuOnRightClick = true;
            this.allGroupMembersTreeView.ShowGroups = false;
            this.allGroupMembersTreeView.ShowImagesOnSubItems = true;
            this.allGroupMembersTreeView.Size = new System.Drawing.Size(684, 292);
            this.allGroupMembersTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.allGroupMembersTreeView.TabIndex = 5;
            this.allGroupMembersTreeView.TriggerCellOverEventsWhenOverHeader = false;
            this.allGroupMembersTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.allGroupMembersTreeView.UseFilterIndicator = true;
            this.allGroupMembersTreeView.UseFiltering = true;
            this.allGroupMembersTreeView.UseOverlays = false;
            this.allGroupMembersTreeView.View = System.Windows.Forms.View.Details;
            this.allGroupMembersTreeView.VirtualMode = true;
            // 
            // allGroupNameColumn
            // 
            this.allGroupNameColumn.AspectName = "Name";
            this.allGroupNameColumn.FillsFreeSpace = true;
            this.allGroupNameColumn.Text = "Group Members";
            // 
            // allGroupHeaderPanel
            // 
            this.allGroupHeaderPanel.AutoSize = true;
            this.allGroupHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allGroupHeaderPanel.ColumnCount = 7;
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allGroupHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allGroupHeaderPanel.Controls.Add(this.allMemberSearchBox, 1, 1);
            this.allGroupHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.allGroupHeaderPanel.Location = new System.Drawing.Point(271, 19);
            this.allGroupHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.allGroupHeaderPanel.Name = "allGroupHeaderPanel";
            this.allGroupHeaderPanel.RowCount = 3;
            this.allGroupHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allGroupHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.allGroupHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.allGroupHeaderPanel.Size = new System.Drawing.Size(684, 32);
            this.allGroupHeaderPanel.TabIndex = 2;
            // 
            // allMemberSearchBox
            // 
            this.allMemberSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allMemberSearchBox.Location = new System.Drawing.Point(6, 6);
            this.allMemberSearchBox.Margin = new System.Windows.Forms.Padding(1);
            this.allMemberSearchBox.Name = "allMemberSearchBox";
            this.allMemberSearchBox.PlaceholderText = "search group members";
            this.allMemberSearchBox.Size = new System.Drawing.Size(672, 23);
            this.allMemberSearchBox.TabIndex = 38;
            // 
            // allGroupsSplitter
            // 
            this.allGroupsSplitter.Location = new System.Drawing.Point(267, 19);
            this.allGroupsSplitter.Name = "allGroupsSplitter";
            this.allGroupsSplitter.Size = new System.Drawing.Size(4, 324);
            this.allGroupsSplitter.TabIndex = 4;
            this.allGroupsSplitter.TabStop = false;
            // 
            // allUnselectedPanel
            // 
            this.allUnselectedPanel.Controls.Add(this.allUnselectedTreeView);
            this.allUnselectedPanel.Controls.Add(this.allUnselectedHeaderPanel);
            this.allUnselectedPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.allUnselectedPanel.Location = new System.Drawing.Point(0, 19);
            this.allUnselectedPanel.Margin = new System.Windows.Forms.Padding(0);
            this.allUnselectedPanel.Name = "allUnselectedPanel";
            this.allUnselectedPanel.Size = new System.Drawing.Size(267, 324);
            this.allUnselectedPanel.TabIndex = 4;
            // 
            // allUnselectedTreeView
            // 
            this.allUnselectedTreeView.AllColumns.Add(this.allUnselectedNameColumn);
            this.allUnselectedTreeView.AllowColumnReorder = true;
            this.allUnselectedTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            this.allUnselectedTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.allUnselectedTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.allUnselectedNameColumn});
            this.allUnselectedTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allUnselectedTreeView.EmptyListMsg = "loading...";
            this.allUnselectedTreeView.FullRowSelect = true;
            this.allUnselectedTreeView.IncludeColumnHeadersInCopy = true;
            this.allUnselectedTreeView.Location = new System.Drawing.Point(0, 32);
            this.allUnselectedTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.allUnselectedTreeView.Name = "allUnselectedTreeView";
            this.allUnselectedTreeView.SearchRootPlusOne = false;
            this.allUnselectedTreeView.SearchRootsOnly = false;
            this.allUnselectedTreeView.ShowCommandMenuOnRightClick = true;
            this.allUnselectedTreeView.ShowGroups = false;
            this.allUnselectedTreeView.ShowImagesOnSubItems = true;
            this.allUnselectedTreeView.Size = new System.Drawing.Size(267, 292);
            this.allUnselectedTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.allUnselectedTreeView.TabIndex = 6;
            this.allUnselectedTreeView.TriggerCellOverEventsWhenOverHeader = false;
            this.allUnselectedTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.allUnselectedTreeView.UseFilterIndicator = true;
            this.allUnselectedTreeView.UseFiltering = true;
            this.allUnselectedTreeView.UseOverlays = false;
            this.allUnselectedTreeView.View = System.Windows.Forms.View.Details;
            this.allUnselectedTreeView.VirtualMode = true;
            // 
            // allUnselectedNameColumn
            // 
            this.allUnselectedNameColumn.AspectName = "Name";
            this.allUnselectedNameColumn.FillsFreeSpace = true;
            this.allUnselectedNameColumn.Text = "Unassigned";
            // 
            // allUnselectedHeaderPanel
            // 
            this.allUnselectedHeaderPanel.AutoSize = true;
            this.allUnselectedHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allUnselectedHeaderPanel.ColumnCount = 7;
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allUnselectedHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allUnselectedHeaderPanel.Controls.Add(this.allUnselectedSearchBox, 1, 1);
            this.allUnselectedHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.allUnselectedHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.allUnselectedHeaderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.allUnselectedHeaderPanel.Name = "allUnselectedHeaderPanel";
            this.allUnselectedHeaderPanel.RowCount = 3;
            this.allUnselectedHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allUnselectedHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.allUnselectedHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.allUnselectedHeaderPanel.Size = new System.Drawing.Size(267, 32);
            this.allUnselectedHeaderPanel.TabIndex = 3;
            // 
            // allUnselectedSearchBox
            // 
            this.allUnselectedSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allUnselectedSearchBox.Location = new System.Drawing.Point(6, 6);
            this.allUnselectedSearchBox.Margin = new System.Windows.Forms.Padding(1);
            this.allUnselectedSearchBox.Name = "allUnselectedSearchBox";
            this.allUnselectedSearchBox.PlaceholderText = "search unassigned";
            this.allUnselectedSearchBox.Size = new System.Drawing.Size(255, 23);
            this.allUnselectedSearchBox.TabIndex = 38;
            // 
            // groupDetailsHeaderPanel
            // 
            this.groupDetailsHeaderPanel.AutoSize = true;
            this.groupDetailsHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupDetailsHeaderPanel.ColumnCount = 12;
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.groupDetailsHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.groupDetailsHeaderPanel.Controls.Add(this.groupTitle, 1, 1);
            this.groupDetailsHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupDetailsHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.groupDetailsHeaderPanel.Name = "groupDetailsHeaderPanel";
            this.groupDetailsHeaderPanel.RowCount = 3;
            this.groupDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.groupDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.groupDetailsHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.groupDetailsHeaderPanel.Size = new System.Drawing.Size(955, 19);
            this.groupDetailsHeaderPanel.TabIndex = 7;
            // 
            // groupTitle
            // 
            this.groupTitle.AutoSize = true;
            this.groupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupTitle.Location = new System.Drawing.Point(5, 2);
            this.groupTitle.Margin = new System.Windows.Forms.Padding(0);
            this.groupTitle.Name = "groupTitle";
            this.groupTitle.Size = new System.Drawing.Size(110, 15);
            this.groupTitle.TabIndex = 66;
            this.groupTitle.Text = "(no group selected)";
            this.groupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupDetailsSplitter
            // 
            this.groupDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupDetailsSplitter.Location = new System.Drawing.Point(0, 205);
            this.groupDetailsSplitter.Name = "groupDetailsSplitter";
            this.groupDetailsSplitter.Size = new System.Drawing.Size(955, 4);
            this.groupDetailsSplitter.TabIndex = 8;
            this.groupDetailsSplitter.TabStop = false;
            // 
            // groupsListView
            // 
            this.groupsListView.AllColumns.Add(this.groupsNameColumn);
            this.groupsListView.AllColumns.Add(this.groupsIsSystemColumn);
            this.groupsListView.AllColumns.Add(this.groupsIsIndustryColumn);
            this.groupsListView.AllColumns.Add(this.groupstFillColumn);
            this.groupsListView.AllowColumnReorder = true;
            this.groupsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.groupsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.groupsNameColumn,
            this.groupsIsSystemColumn,
            this.groupsIsIndustryColumn,
            this.groupstFillColumn});
            this.groupsListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupsListView.EmptyListMsg = "no groups found";
            this.groupsListView.FullRowSelect = true;
            this.groupsListView.IncludeColumnHeadersInCopy = true;
            this.groupsListView.Location = new System.Drawing.Point(0, 34);
            this.groupsListView.Margin = new System.Windows.Forms.Padding(2);
            this.groupsListView.Name = "groupsListView";
            this.groupsListView.ShowCommandMenuOnRightClick = true;
            this.groupsListView.ShowGroups = false;
            this.groupsListView.Size = new System.Drawing.Size(955, 171);
            this.groupsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.groupsListView.TabIndex = 15;
            this.groupsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.groupsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.groupsListView.UseFilterIndicator = true;
            this.groupsListView.UseFiltering = true;
            this.groupsListView.UseOverlays = false;
            this.groupsListView.View = System.Windows.Forms.View.Details;
            this.groupsListView.VirtualMode = true;
            // 
            // groupsNameColumn
            // 
            this.groupsNameColumn.AspectName = "Name";
            this.groupsNameColumn.MinimumWidth = 200;
            this.groupsNameColumn.Text = "Group";
            this.groupsNameColumn.Width = 200;
            // 
            // groupsIsSystemColumn
            // 
            this.groupsIsSystemColumn.AspectName = "IsSystem";
            this.groupsIsSystemColumn.AspectToStringFormat = "{0:#,0.00}";
            this.groupsIsSystemColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.groupsIsSystemColumn.MinimumWidth = 130;
            this.groupsIsSystemColumn.Text = "Built-In";
            this.groupsIsSystemColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.groupsIsSystemColumn.Width = 130;
            // 
            // groupsIsIndustryColumn
            // 
            this.groupsIsIndustryColumn.AspectName = "IsIndustry";
            this.groupsIsIndustryColumn.AspectToStringFormat = "{0:#,0.00}";
            this.groupsIsIndustryColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.groupsIsIndustryColumn.MinimumWidth = 200;
            this.groupsIsIndustryColumn.Text = "Show in Industry";
            this.groupsIsIndustryColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.groupsIsIndustryColumn.Width = 200;
            // 
            // groupstFillColumn
            // 
            this.groupstFillColumn.FillsFreeSpace = true;
            this.groupstFillColumn.Groupable = false;
            this.groupstFillColumn.Hideable = false;
            this.groupstFillColumn.Searchable = false;
            this.groupstFillColumn.ShowTextInHeader = false;
            this.groupstFillColumn.Sortable = false;
            this.groupstFillColumn.Text = "Fill column";
            this.groupstFillColumn.UseFiltering = false;
            // 
            // allHeaderPanel
            // 
            this.allHeaderPanel.AutoSize = true;
            this.allHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allHeaderPanel.ColumnCount = 12;
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.allHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allHeaderPanel.Controls.Add(this.resetBuiltInGroupsButton, 10, 1);
            this.allHeaderPanel.Controls.Add(this.allRenameGroupButton, 4, 1);
            this.allHeaderPanel.Controls.Add(this.allDeleteGroupButton, 5, 1);
            this.allHeaderPanel.Controls.Add(this.allNewGroupButton, 3, 1);
            this.allHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.allHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.allHeaderPanel.Name = "allHeaderPanel";
            this.allHeaderPanel.RowCount = 3;
            this.allHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.allHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.allHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.allHeaderPanel.Size = new System.Drawing.Size(955, 34);
            this.allHeaderPanel.TabIndex = 6;
            // 
            // resetBuiltInGroupsButton
            // 
            this.resetBuiltInGroupsButton.AutoSize = true;
            this.resetBuiltInGroupsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.resetBuiltInGroupsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resetBuiltInGroupsButton.Location = new System.Drawing.Point(821, 6);
            this.resetBuiltInGroupsButton.Margin = new System.Windows.Forms.Padding(1);
            this.resetBuiltInGroupsButton.Name = "resetBuiltInGroupsButton";
            this.resetBuiltInGroupsButton.Size = new System.Drawing.Size(128, 25);
            this.resetBuiltInGroupsButton.TabIndex = 71;
            this.resetBuiltInGroupsButton.Text = "Reset Built-In Groups";
            this.resetBuiltInGroupsButton.UseVisualStyleBackColor = true;
            this.resetBuiltInGroupsButton.Click += new System.EventHandler(this.resetBuiltInGroupsButton_Click);
            // 
            // allRenameGroupButton
            // 
            this.allRenameGroupButton.AutoSize = true;
            this.allRenameGroupButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allRenameGroupButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allRenameGroupButton.Enabled = false;
            this.allRenameGroupButton.Location = new System.Drawing.Point(94, 6);
            this.allRenameGroupButton.Margin = new System.Windows.Forms.Padding(1);
            this.allRenameGroupButton.Name = "allRenameGroupButton";
            this.allRenameGroupButton.Size = new System.Drawing.Size(105, 25);
            this.allRenameGroupButton.TabIndex = 69;
            this.allRenameGroupButton.Text = "Rename Group...";
            this.allRenameGroupButton.UseVisualStyleBackColor = true;
            this.allRenameGroupButton.Click += new System.EventHandler(this.AllRenameGroupButton_Click);
            // 
            // allDeleteGroupButton
            // 
            this.allDeleteGroupButton.AutoSize = true;
            this.allDeleteGroupButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allDeleteGroupButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allDeleteGroupButton.Enabled = false;
            this.allDeleteGroupButton.Location = new System.Drawing.Point(201, 6);
            this.allDeleteGroupButton.Margin = new System.Windows.Forms.Padding(1);
            this.allDeleteGroupButton.Name = "allDeleteGroupButton";
            this.allDeleteGroupButton.Size = new System.Drawing.Size(86, 25);
            this.allDeleteGroupButton.TabIndex = 70;
            this.allDeleteGroupButton.Text = "Delete Group";
            this.allDeleteGroupButton.UseVisualStyleBackColor = true;
            this.allDeleteGroupButton.Click += new System.EventHandler(this.AllDeleteGroupButton_Click);
            // 
            // allNewGroupButton
            // 
            this.allNewGroupButton.AutoSize = true;
            this.allNewGroupButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.allNewGroupButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allNewGroupButton.Location = new System.Drawing.Point(6, 6);
            this.allNewGroupButton.Margin = new System.Windows.Forms.Padding(1);
            this.allNewGroupButton.Name = "allNewGroupButton";
            this.allNewGroupButton.Size = new System.Drawing.Size(86, 25);
            this.allNewGroupButton.TabIndex = 67;
            this.allNewGroupButton.Text = "New Group...";
            this.allNewGroupButton.UseVisualStyleBackColor = true;
            this.allNewGroupButton.Click += new System.EventHandler(this.AllNewGroupButton_Click);
            // 
            // unassignedSearchTimer
            // 
            this.unassignedSearchTimer.Interval = 200;
            // 
            // assignedSearchTimer
            // 
            this.assignedSearchTimer.Interval = 200;
            // 
            // AccountingGroupsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(963, 662);
            this.Controls.Add(this.tabHost);
            this.Controls.Add(this.checkUpdatesPanel);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AccountingGroupsPane";
            this.Text = "Accounting Groups";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.checkUpdatesPanel.ResumeLayout(false);
            this.checkUpdatesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paneIcon)).EndInit();
            this.tabHost.ResumeLayout(false);
            this.allPage.ResumeLayout(false);
            this.allPage.PerformLayout();
            this.groupPanel.ResumeLayout(false);
            this.groupPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allGroupMembersTreeView)).EndInit();
            this.allGroupHeaderPanel.ResumeLayout(false);
            this.allGroupHeaderPanel.PerformLayout();
            this.allUnselectedPanel.ResumeLayout(false);
            this.allUnselectedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allUnselectedTreeView)).EndInit();
            this.allUnselectedHeaderPanel.ResumeLayout(false);
            this.allUnselectedHeaderPanel.PerformLayout();
            this.groupDetailsHeaderPanel.ResumeLayout(false);
            this.groupDetailsHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupsListView)).EndInit();
            this.allHeaderPanel.ResumeLayout(false);
            this.allHeaderPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel checkUpdatesPanel;
        private System.Windows.Forms.Label accountingGroupsTitle;
        private System.Windows.Forms.PictureBox paneIcon;
        private GalraTec.Controls.TabControlPlus tabHost;
        private System.Windows.Forms.TabPage allPage;
        private System.Windows.Forms.TableLayoutPanel allGroupHeaderPanel;
        private System.Windows.Forms.TextBox allMemberSearchBox;
        private System.Windows.Forms.Panel allUnselectedPanel;
        private System.Windows.Forms.TableLayoutPanel allUnselectedHeaderPanel;
        private System.Windows.Forms.TextBox allUnselectedSearchBox;
        private GalraTec.Core.UI.Utils.MySearchAllTreeView allGroupMembersTreeView;
        private BrightIdeasSoftware.OLVColumn allGroupNameColumn;
        private System.Windows.Forms.Splitter allGroupsSplitter;
        private GalraTec.Core.UI.Utils.MySearchAllTreeView allUnselectedTreeView;
        private BrightIdeasSoftware.OLVColumn allUnselectedNameColumn;
        private System.Windows.Forms.TableLayoutPanel allHeaderPanel;
        private System.Windows.Forms.Button allRenameGroupButton;
        private System.Windows.Forms.Button allDeleteGroupButton;
        private System.Windows.Forms.Button allNewGroupButton;
        private System.Windows.Forms.Panel groupPanel;
        private System.Windows.Forms.Splitter groupDetailsSplitter;
        private BrightIdeasSoftware.FastObjectListView groupsListView;
        private BrightIdeasSoftware.OLVColumn groupsNameColumn;
        private BrightIdeasSoftware.OLVColumn groupsIsSystemColumn;
        private BrightIdeasSoftware.OLVColumn groupsIsIndustryColumn;
        private BrightIdeasSoftware.OLVColumn groupstFillColumn;
        private System.Windows.Forms.TableLayoutPanel groupDetailsHeaderPanel;
        private System.Windows.Forms.Label groupTitle;
        private System.Windows.Forms.Button resetBuiltInGroupsButton;
        private System.Windows.Forms.Timer unassignedSearchTimer;
        private System.Windows.Forms.Timer assignedSearchTimer;
    }
}
