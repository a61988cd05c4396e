using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class JobsPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            jobsTreeListView = new GalraTec.Core.UI.Utils.MyFastListView();
            olvActivityColumn = new OLVColumn();
            olvJobIdColumn = new OLVColumn();
            olvItemNameColumn = new OLVColumn();
            olvLicensedRunsColumn = new OLVColumn();
            olvQuantityColumn = new OLVColumn();
            olvFinishesColumn = new OLVColumn();
            olvCostColumn = new OLVColumn();
            olvStatusColumn = new OLVColumn();
            olvBlueprintColumn = new OLVColumn();
            olvInstallerColumn = new OLVColumn();
            olvStartDateColumn = new OLVColumn();
            olvEndDateColumn = new OLVColumn();
            olvDurationColumn = new OLVColumn();
            olvRunsColumn = new OLVColumn();
            olvProbabilityColumn = new OLVColumn();
            olvSuccessfulRunsColumn = new OLVColumn();
            olvPauseDateColumn = new OLVColumn();
            olvCompletedDateColumn = new OLVColumn();
            olvCompletedByColumn = new OLVColumn();
            olvSecurityColumn = new OLVColumn();
            olvFacilityColumn = new OLVColumn();
            olvFillColumn = new OLVColumn();
            topPanel = new Panel();
            topLayoutPanel = new TableLayoutPanel();
            forceEsiCheck = new CheckBox();
            jobCost30dLabel = new Label();
            jobCost30dValue = new TextBox();
            completed7dLabel = new Label();
            completed7dValue = new TextBox();
            completed30dLabel = new Label();
            completed30dValue = new TextBox();
            pendingDeliveryLabel = new Label();
            pendingDeliveryValue = new TextBox();
            expiresLabel = new Label();
            expires = new TextBox();
            searchBox = new TextBox();
            lastModifiedLabel = new Label();
            lastModified = new TextBox();
            activeJobsLabel = new Label();
            activeJobsValue = new TextBox();
            jobCost7dLabel = new Label();
            jobCost7dValue = new TextBox();
            refreshJobsButton = new Button();
            ((System.ComponentModel.ISupportInitialize)jobsTreeListView).BeginInit();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // jobsTreeListView
            // 
            jobsTreeListView.AllColumns.Add(olvActivityColumn);
            jobsTreeListView.AllColumns.Add(olvJobIdColumn);
            jobsTreeListView.AllColumns.Add(olvItemNameColumn);
            jobsTreeListView.AllColumns.Add(olvLicensedRunsColumn);
            jobsTreeListView.AllColumns.Add(olvQuantityColumn);
            jobsTreeListView.AllColumns.Add(olvFinishesColumn);
            jobsTreeListView.AllColumns.Add(olvCostColumn);
            jobsTreeListView.AllColumns.Add(olvStatusColumn);
            jobsTreeListView.AllColumns.Add(olvBlueprintColumn);
            jobsTreeListView.AllColumns.Add(olvInstallerColumn);
            jobsTreeListView.AllColumns.Add(olvStartDateColumn);
            jobsTreeListView.AllColumns.Add(olvEndDateColumn);
            jobsTreeListView.AllColumns.Add(olvDurationColumn);
            jobsTreeListView.AllColumns.Add(olvRunsColumn);
            jobsTreeListView.AllColumns.Add(olvProbabilityColumn);
            jobsTreeListView.AllColumns.Add(olvSuccessfulRunsColumn);
            jobsTreeListView.AllColumns.Add(olvPauseDateColumn);
            jobsTreeListView.AllColumns.Add(olvCompletedDateColumn);
            jobsTreeListView.AllColumns.Add(olvCompletedByColumn);
            jobsTreeListView.AllColumns.Add(olvSecurityColumn);
            jobsTreeListView.AllColumns.Add(olvFacilityColumn);
            jobsTreeListView.AllColumns.Add(olvFillColumn);
            jobsTreeListView.AllowColumnReorder = true;
            jobsTreeListView.BorderStyle = BorderStyle.None;
            jobsTreeListView.Columns.AddRange(new ColumnHeader[] { olvActivityColumn, olvItemNameColumn, olvQuantityColumn, olvFinishesColumn, olvCostColumn, olvStatusColumn, olvBlueprintColumn, olvInstallerColumn, olvStartDateColumn, olvRunsColumn, olvSecurityColumn, olvFacilityColumn, olvFillColumn });
            jobsTreeListView.Dock = DockStyle.Fill;
            jobsTreeListView.EmptyListMsg = "no jobs found";
            jobsTreeListView.FullRowSelect = true;
            jobsTreeListView.IncludeColumnHeadersInCopy = true;
            jobsTreeListView.Location = new Point(0, 87);
            jobsTreeListView.Margin = new Padding(2);
            jobsTreeListView.Name = "jobsTreeListView";
            jobsTreeListView.ShowCommandMenuOnRightClick = true;
            jobsTreeListView.ShowGroups = false;
            jobsTreeListView.Size = new Size(1391, 626);
            jobsTreeListView.Sorting = SortOrder.Ascending;
            jobsTreeListView.TabIndex = 0;
            jobsTreeListView.TriggerCellOverEventsWhenOverHeader = false;
            jobsTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            jobsTreeListView.UseFilterIndicator = true;
            jobsTreeListView.UseFiltering = true;
            jobsTreeListView.UseOverlays = false;
            jobsTreeListView.View = View.Details;
            jobsTreeListView.VirtualMode = true;
            // 
            // olvActivityColumn
            // 
            olvActivityColumn.AspectName = "Activity";
            olvActivityColumn.Hideable = false;
            olvActivityColumn.Text = "Activity";
            // 
            // olvJobIdColumn
            // 
            olvJobIdColumn.AspectName = "JobId";
            olvJobIdColumn.IsVisible = false;
            olvJobIdColumn.Text = "Job Id";
            // 
            // olvItemNameColumn
            // 
            olvItemNameColumn.AspectName = "Product";
            olvItemNameColumn.Hideable = false;
            olvItemNameColumn.Text = "Product";
            // 
            // olvLicensedRunsColumn
            // 
            olvLicensedRunsColumn.AspectName = "LicensedRuns";
            olvLicensedRunsColumn.AspectToStringFormat = "{0:#,#}";
            olvLicensedRunsColumn.DisplayIndex = 2;
            olvLicensedRunsColumn.IsVisible = false;
            olvLicensedRunsColumn.MinimumWidth = 70;
            olvLicensedRunsColumn.Text = "Licensed Runs";
            olvLicensedRunsColumn.TextAlign = HorizontalAlignment.Right;
            olvLicensedRunsColumn.Width = 70;
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            olvQuantityColumn.MinimumWidth = 90;
            olvQuantityColumn.Text = "Quantity";
            olvQuantityColumn.TextAlign = HorizontalAlignment.Right;
            olvQuantityColumn.Width = 90;
            // 
            // olvFinishesColumn
            // 
            olvFinishesColumn.AspectName = "CompletesIn";
            olvFinishesColumn.MinimumWidth = 100;
            olvFinishesColumn.Text = "Completes In";
            olvFinishesColumn.TextAlign = HorizontalAlignment.Center;
            olvFinishesColumn.Width = 115;
            // 
            // olvCostColumn
            // 
            olvCostColumn.AspectName = "Cost";
            olvCostColumn.AspectToStringFormat = "{0:#,0.##}";
            olvCostColumn.Text = "Cost";
            olvCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvStatusColumn
            // 
            olvStatusColumn.AspectName = "Status";
            olvStatusColumn.Text = "Job Status";
            // 
            // olvBlueprintColumn
            // 
            olvBlueprintColumn.AspectName = "BlueprintName";
            olvBlueprintColumn.Text = "Blueprint";
            // 
            // olvInstallerColumn
            // 
            olvInstallerColumn.AspectName = "Installer";
            olvInstallerColumn.MinimumWidth = 100;
            olvInstallerColumn.Text = "Installed by";
            olvInstallerColumn.Width = 100;
            // 
            // olvStartDateColumn
            // 
            olvStartDateColumn.AspectName = "StartDate";
            olvStartDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvStartDateColumn.Text = "Install Date";
            // 
            // olvEndDateColumn
            // 
            olvEndDateColumn.AspectName = "EndDate";
            olvEndDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvEndDateColumn.DisplayIndex = 9;
            olvEndDateColumn.IsVisible = false;
            olvEndDateColumn.Text = "End Date";
            // 
            // olvDurationColumn
            // 
            olvDurationColumn.AspectName = "JobDuration";
            olvDurationColumn.DisplayIndex = 9;
            olvDurationColumn.IsVisible = false;
            olvDurationColumn.Text = "Duration";
            olvDurationColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvRunsColumn
            // 
            olvRunsColumn.AspectName = "Runs";
            olvRunsColumn.AspectToStringFormat = "{0:#,#}";
            olvRunsColumn.MinimumWidth = 70;
            olvRunsColumn.Text = "Runs";
            olvRunsColumn.TextAlign = HorizontalAlignment.Right;
            olvRunsColumn.Width = 70;
            // 
            // olvProbabilityColumn
            // 
            olvProbabilityColumn.AspectName = "Probability";
            olvProbabilityColumn.AspectToStringFormat = "{0:P1}";
            olvProbabilityColumn.DisplayIndex = 10;
            olvProbabilityColumn.IsVisible = false;
            olvProbabilityColumn.Text = "Probability";
            // 
            // olvSuccessfulRunsColumn
            // 
            olvSuccessfulRunsColumn.AspectName = "SuccessfulRuns";
            olvSuccessfulRunsColumn.AspectToStringFormat = "{0:#,#}";
            olvSuccessfulRunsColumn.DisplayIndex = 10;
            olvSuccessfulRunsColumn.IsVisible = false;
            olvSuccessfulRunsColumn.MinimumWidth = 70;
            olvSuccessfulRunsColumn.Text = "Successful Runs";
            olvSuccessfulRunsColumn.TextAlign = HorizontalAlignment.Right;
            olvSuccessfulRunsColumn.Width = 70;
            // 
            // olvPauseDateColumn
            // 
            olvPauseDateColumn.AspectName = "PauseDate";
            olvPauseDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvPauseDateColumn.DisplayIndex = 10;
            olvPauseDateColumn.IsVisible = false;
            olvPauseDateColumn.Text = "Pause Date";
            // 
            // olvCompletedDateColumn
            // 
            olvCompletedDateColumn.AspectName = "CompletedDate";
            olvCompletedDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvCompletedDateColumn.DisplayIndex = 10;
            olvCompletedDateColumn.IsVisible = false;
            olvCompletedDateColumn.Text = "Completed Date";
            // 
            // olvCompletedByColumn
            // 
            olvCompletedByColumn.AspectName = "CompletedBy";
            olvCompletedByColumn.DisplayIndex = 10;
            olvCompletedByColumn.IsVisible = false;
            olvCompletedByColumn.Text = "Completed by";
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvFacilityColumn
            // 
            olvFacilityColumn.AspectName = "Facility";
            olvFacilityColumn.Text = "Facility";
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.Groupable = false;
            olvFillColumn.Hideable = false;
            olvFillColumn.Searchable = false;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Sortable = false;
            olvFillColumn.Text = "Fill column";
            olvFillColumn.UseFiltering = false;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Margin = new Padding(2);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(1391, 87);
            topPanel.TabIndex = 2;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 14;
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 100F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            topLayoutPanel.Controls.Add(forceEsiCheck, 11, 2);
            topLayoutPanel.Controls.Add(jobCost30dLabel, 3, 1);
            topLayoutPanel.Controls.Add(jobCost30dValue, 4, 1);
            topLayoutPanel.Controls.Add(completed7dLabel, 1, 0);
            topLayoutPanel.Controls.Add(completed7dValue, 2, 0);
            topLayoutPanel.Controls.Add(completed30dLabel, 1, 1);
            topLayoutPanel.Controls.Add(completed30dValue, 2, 1);
            topLayoutPanel.Controls.Add(pendingDeliveryLabel, 3, 2);
            topLayoutPanel.Controls.Add(pendingDeliveryValue, 4, 2);
            topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
            topLayoutPanel.Controls.Add(expires, 12, 1);
            topLayoutPanel.Controls.Add(searchBox, 5, 2);
            topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
            topLayoutPanel.Controls.Add(lastModified, 12, 0);
            topLayoutPanel.Controls.Add(activeJobsLabel, 1, 2);
            topLayoutPanel.Controls.Add(activeJobsValue, 2, 2);
            topLayoutPanel.Controls.Add(jobCost7dLabel, 3, 0);
            topLayoutPanel.Controls.Add(jobCost7dValue, 4, 0);
            topLayoutPanel.Controls.Add(refreshJobsButton, 12, 2);
            topLayoutPanel.Dock = DockStyle.Fill;
            topLayoutPanel.Location = new Point(0, 0);
            topLayoutPanel.Margin = new Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            topLayoutPanel.Size = new Size(1391, 87);
            topLayoutPanel.TabIndex = 1;
            // 
            // forceEsiCheck
            // 
            forceEsiCheck.AutoSize = true;
            forceEsiCheck.CheckAlign = ContentAlignment.MiddleRight;
            forceEsiCheck.Dock = DockStyle.Fill;
            forceEsiCheck.FlatStyle = FlatStyle.Flat;
            forceEsiCheck.Location = new Point(1147, 52);
            forceEsiCheck.Margin = new Padding(0, 0, 5, 0);
            forceEsiCheck.Name = "forceEsiCheck";
            forceEsiCheck.Size = new Size(97, 27);
            forceEsiCheck.TabIndex = 54;
            forceEsiCheck.Text = "Force Esi Sync";
            forceEsiCheck.TextAlign = ContentAlignment.MiddleRight;
            forceEsiCheck.UseVisualStyleBackColor = true;
            forceEsiCheck.Visible = false;
            // 
            // jobCost30dLabel
            // 
            jobCost30dLabel.AutoSize = true;
            jobCost30dLabel.Dock = DockStyle.Fill;
            jobCost30dLabel.Location = new Point(221, 26);
            jobCost30dLabel.Margin = new Padding(2, 0, 2, 0);
            jobCost30dLabel.Name = "jobCost30dLabel";
            jobCost30dLabel.Size = new Size(96, 26);
            jobCost30dLabel.TabIndex = 48;
            jobCost30dLabel.Text = "30d Job Cost";
            jobCost30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // jobCost30dValue
            // 
            jobCost30dValue.BorderStyle = BorderStyle.FixedSingle;
            jobCost30dValue.Dock = DockStyle.Fill;
            jobCost30dValue.Location = new Point(320, 28);
            jobCost30dValue.Margin = new Padding(1, 2, 1, 1);
            jobCost30dValue.MaximumSize = new Size(125, 35);
            jobCost30dValue.Name = "jobCost30dValue";
            jobCost30dValue.ReadOnly = true;
            jobCost30dValue.Size = new Size(125, 23);
            jobCost30dValue.TabIndex = 49;
            jobCost30dValue.TextAlign = HorizontalAlignment.Right;
            // 
            // completed7dLabel
            // 
            completed7dLabel.AutoSize = true;
            completed7dLabel.Dock = DockStyle.Fill;
            completed7dLabel.Location = new Point(7, 0);
            completed7dLabel.Margin = new Padding(2, 0, 2, 0);
            completed7dLabel.Name = "completed7dLabel";
            completed7dLabel.Size = new Size(83, 26);
            completed7dLabel.TabIndex = 46;
            completed7dLabel.Text = "7d Jobs Done";
            completed7dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // completed7dValue
            // 
            completed7dValue.BorderStyle = BorderStyle.FixedSingle;
            completed7dValue.Dock = DockStyle.Fill;
            completed7dValue.Location = new Point(93, 2);
            completed7dValue.Margin = new Padding(1, 2, 1, 1);
            completed7dValue.MaximumSize = new Size(125, 35);
            completed7dValue.Name = "completed7dValue";
            completed7dValue.ReadOnly = true;
            completed7dValue.Size = new Size(125, 23);
            completed7dValue.TabIndex = 47;
            completed7dValue.TextAlign = HorizontalAlignment.Right;
            // 
            // completed30dLabel
            // 
            completed30dLabel.AutoSize = true;
            completed30dLabel.Dock = DockStyle.Fill;
            completed30dLabel.Location = new Point(7, 26);
            completed30dLabel.Margin = new Padding(2, 0, 2, 0);
            completed30dLabel.Name = "completed30dLabel";
            completed30dLabel.Size = new Size(83, 26);
            completed30dLabel.TabIndex = 44;
            completed30dLabel.Text = "30d Jobs Done";
            completed30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // completed30dValue
            // 
            completed30dValue.BorderStyle = BorderStyle.FixedSingle;
            completed30dValue.Dock = DockStyle.Fill;
            completed30dValue.Location = new Point(93, 28);
            completed30dValue.Margin = new Padding(1, 2, 1, 1);
            completed30dValue.MaximumSize = new Size(125, 35);
            completed30dValue.Name = "completed30dValue";
            completed30dValue.ReadOnly = true;
            completed30dValue.Size = new Size(125, 23);
            completed30dValue.TabIndex = 45;
            completed30dValue.TextAlign = HorizontalAlignment.Right;
            // 
            // pendingDeliveryLabel
            // 
            pendingDeliveryLabel.AutoSize = true;
            pendingDeliveryLabel.Dock = DockStyle.Fill;
            pendingDeliveryLabel.Location = new Point(221, 52);
            pendingDeliveryLabel.Margin = new Padding(2, 0, 2, 0);
            pendingDeliveryLabel.Name = "pendingDeliveryLabel";
            pendingDeliveryLabel.Size = new Size(96, 27);
            pendingDeliveryLabel.TabIndex = 42;
            pendingDeliveryLabel.Text = "Pending Delivery";
            pendingDeliveryLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pendingDeliveryValue
            // 
            pendingDeliveryValue.BorderStyle = BorderStyle.FixedSingle;
            pendingDeliveryValue.Dock = DockStyle.Fill;
            pendingDeliveryValue.Location = new Point(320, 54);
            pendingDeliveryValue.Margin = new Padding(1, 2, 1, 1);
            pendingDeliveryValue.MaximumSize = new Size(125, 35);
            pendingDeliveryValue.Name = "pendingDeliveryValue";
            pendingDeliveryValue.ReadOnly = true;
            pendingDeliveryValue.Size = new Size(125, 23);
            pendingDeliveryValue.TabIndex = 43;
            pendingDeliveryValue.TextAlign = HorizontalAlignment.Right;
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = true;
            expiresLabel.Dock = DockStyle.Fill;
            expiresLabel.Location = new Point(1149, 26);
            expiresLabel.Margin = new Padding(2, 0, 2, 0);
            expiresLabel.Name = "expiresLabel";
            expiresLabel.Size = new Size(98, 26);
            expiresLabel.TabIndex = 40;
            expiresLabel.Text = "Expires";
            expiresLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // expires
            // 
            expires.BorderStyle = BorderStyle.FixedSingle;
            expires.Dock = DockStyle.Fill;
            expires.Location = new Point(1250, 28);
            expires.Margin = new Padding(1, 2, 1, 1);
            expires.Name = "expires";
            expires.ReadOnly = true;
            expires.Size = new Size(135, 23);
            expires.TabIndex = 41;
            expires.TextAlign = HorizontalAlignment.Center;
            // 
            // searchBox
            // 
            searchBox.BorderStyle = BorderStyle.FixedSingle;
            topLayoutPanel.SetColumnSpan(searchBox, 2);
            searchBox.Dock = DockStyle.Fill;
            searchBox.Location = new Point(453, 54);
            searchBox.Margin = new Padding(7, 2, 1, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search jobs";
            searchBox.Size = new Size(250, 23);
            searchBox.TabIndex = 36;
            // 
            // lastModifiedLabel
            // 
            lastModifiedLabel.AutoSize = true;
            lastModifiedLabel.Dock = DockStyle.Fill;
            lastModifiedLabel.Location = new Point(1149, 0);
            lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
            lastModifiedLabel.Name = "lastModifiedLabel";
            lastModifiedLabel.Size = new Size(98, 26);
            lastModifiedLabel.TabIndex = 33;
            lastModifiedLabel.Text = "Last Updated";
            lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            lastModified.BorderStyle = BorderStyle.FixedSingle;
            lastModified.Dock = DockStyle.Fill;
            lastModified.Location = new Point(1250, 2);
            lastModified.Margin = new Padding(1, 2, 1, 1);
            lastModified.Name = "lastModified";
            lastModified.ReadOnly = true;
            lastModified.Size = new Size(135, 23);
            lastModified.TabIndex = 34;
            lastModified.TextAlign = HorizontalAlignment.Center;
            // 
            // activeJobsLabel
            // 
            activeJobsLabel.AutoSize = true;
            activeJobsLabel.Dock = DockStyle.Fill;
            activeJobsLabel.Location = new Point(7, 52);
            activeJobsLabel.Margin = new Padding(2, 0, 2, 0);
            activeJobsLabel.Name = "activeJobsLabel";
            activeJobsLabel.Size = new Size(83, 27);
            activeJobsLabel.TabIndex = 20;
            activeJobsLabel.Text = "Active Jobs";
            activeJobsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // activeJobsValue
            // 
            activeJobsValue.BorderStyle = BorderStyle.FixedSingle;
            activeJobsValue.Dock = DockStyle.Fill;
            activeJobsValue.Location = new Point(93, 54);
            activeJobsValue.Margin = new Padding(1, 2, 1, 1);
            activeJobsValue.MaximumSize = new Size(125, 35);
            activeJobsValue.Name = "activeJobsValue";
            activeJobsValue.ReadOnly = true;
            activeJobsValue.Size = new Size(125, 23);
            activeJobsValue.TabIndex = 21;
            activeJobsValue.TextAlign = HorizontalAlignment.Right;
            // 
            // jobCost7dLabel
            // 
            jobCost7dLabel.AutoSize = true;
            jobCost7dLabel.Dock = DockStyle.Fill;
            jobCost7dLabel.Location = new Point(221, 0);
            jobCost7dLabel.Margin = new Padding(2, 0, 2, 0);
            jobCost7dLabel.Name = "jobCost7dLabel";
            jobCost7dLabel.Size = new Size(96, 26);
            jobCost7dLabel.TabIndex = 10;
            jobCost7dLabel.Text = "7d Job Cost";
            jobCost7dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // jobCost7dValue
            // 
            jobCost7dValue.BorderStyle = BorderStyle.FixedSingle;
            jobCost7dValue.Dock = DockStyle.Fill;
            jobCost7dValue.Location = new Point(320, 2);
            jobCost7dValue.Margin = new Padding(1, 2, 1, 1);
            jobCost7dValue.MaximumSize = new Size(125, 35);
            jobCost7dValue.Name = "jobCost7dValue";
            jobCost7dValue.ReadOnly = true;
            jobCost7dValue.Size = new Size(125, 23);
            jobCost7dValue.TabIndex = 11;
            jobCost7dValue.TextAlign = HorizontalAlignment.Right;
            // 
            // refreshJobsButton
            // 
            refreshJobsButton.AutoSize = true;
            refreshJobsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            refreshJobsButton.Dock = DockStyle.Fill;
            refreshJobsButton.Location = new Point(1250, 53);
            refreshJobsButton.Margin = new Padding(1);
            refreshJobsButton.Name = "refreshJobsButton";
            refreshJobsButton.Size = new Size(135, 25);
            refreshJobsButton.TabIndex = 0;
            refreshJobsButton.Text = "Update Jobs";
            refreshJobsButton.UseVisualStyleBackColor = true;
            refreshJobsButton.Click += RefreshButton_Click;
            // 
            // JobsPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1391, 713);
            Controls.Add(jobsTreeListView);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new Padding(2);
            Name = "JobsPane";
            Text = "Industry Jobs";
            ((System.ComponentModel.ISupportInitialize)jobsTreeListView).EndInit();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private GalraTec.Core.UI.Utils.MyFastListView jobsTreeListView;
        private OLVColumn olvJobIdColumn;
        private OLVColumn olvItemNameColumn;
        private OLVColumn olvQuantityColumn;
        private OLVColumn olvFinishesColumn;
        private OLVColumn olvStatusColumn;
        private OLVColumn olvStartDateColumn;
        private OLVColumn olvEndDateColumn;
        private OLVColumn olvCostColumn;
        private OLVColumn olvActivityColumn;
        private OLVColumn olvBlueprintColumn;
        private OLVColumn olvInstallerColumn;
        private OLVColumn olvRunsColumn;
        private OLVColumn olvDurationColumn;
        private OLVColumn olvSecurityColumn;
        private OLVColumn olvFacilityColumn;
        private OLVColumn olvProbabilityColumn;
        private OLVColumn olvSuccessfulRunsColumn;
        private OLVColumn olvLicensedRunsColumn;
        private OLVColumn olvPauseDateColumn;
        private OLVColumn olvCompletedDateColumn;
        private OLVColumn olvCompletedByColumn;
        private OLVColumn olvFillColumn;
        private Panel topPanel;
        private TableLayoutPanel topLayoutPanel;
        private Label lastModifiedLabel;
        private TextBox lastModified;
        private Label activeJobsLabel;
        private TextBox activeJobsValue;
        private Label jobCost7dLabel;
        private TextBox jobCost7dValue;
        private Button refreshJobsButton;
        private TextBox searchBox;
        private Label expiresLabel;
        private TextBox expires;
        private Label completed30dLabel;
        private TextBox completed30dValue;
        private Label pendingDeliveryLabel;
        private TextBox pendingDeliveryValue;
        private Label completed7dLabel;
        private TextBox completed7dValue;
        private Label jobCost30dLabel;
        private TextBox jobCost30dValue;
        private CheckBox forceEsiCheck;

        #endregion
    }
}
