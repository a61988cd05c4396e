using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.Industry;

partial class ResearchAgentsPane
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) { components.Dispose(); }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            topPanel = new Panel();
            topLayoutPanel = new TableLayoutPanel();
            monthValueLabel = new Label();
            monthValue = new TextBox();
            rpPerDayLabel = new Label();
            rpPerDayValue = new TextBox();
            weekValueLabel = new Label();
            weekValue = new TextBox();
            dayValueLabel = new Label();
            dayValue = new TextBox();
            expiresLabel = new Label();
            expires = new TextBox();
            searchBox = new TextBox();
            lastModifiedLabel = new Label();
            lastModified = new TextBox();
            activeAgentsLabel = new Label();
            activeAgentsValue = new TextBox();
            totalRpLabel = new Label();
            totalRpValue = new TextBox();
            refreshButton = new Button();
            currentResearchListView = new FastObjectListView();
            olvAgentColumn = new OLVColumn();
            olvLevelColumn = new OLVColumn();
            olvCorporationColumn = new OLVColumn();
            olvSkillNameColumn = new OLVColumn();
            olvCurrentPoints = new OLVColumn();
            olvDateColumn = new OLVColumn();
            olvPointsPerDay = new OLVColumn();
            olvSecurityColumn = new OLVColumn();
            olvLocationColumn = new OLVColumn();
            olvRegionColumn = new OLVColumn();
            olvFillColumn = new OLVColumn();
            tabHost = new Controls.TabControlPlus();
            currentResearchTab = new TabPage();
            allAgentsTab = new TabPage();
            researchAgentsTreetView = new TreeListView();
            allAgentColumn = new OLVColumn();
            allLevelColumn = new OLVColumn();
            allCorporationColumn = new OLVColumn();
            allSecurityColumn = new OLVColumn();
            allLocationColumn = new OLVColumn();
            allRegionColumn = new OLVColumn();
            allFillColumn = new OLVColumn();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)currentResearchListView).BeginInit();
            tabHost.SuspendLayout();
            currentResearchTab.SuspendLayout();
            allAgentsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)researchAgentsTreetView).BeginInit();
            SuspendLayout();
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
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topLayoutPanel.Controls.Add(monthValueLabel, 3, 2);
            topLayoutPanel.Controls.Add(monthValue, 4, 2);
            topLayoutPanel.Controls.Add(rpPerDayLabel, 1, 2);
            topLayoutPanel.Controls.Add(rpPerDayValue, 2, 2);
            topLayoutPanel.Controls.Add(weekValueLabel, 3, 1);
            topLayoutPanel.Controls.Add(weekValue, 4, 1);
            topLayoutPanel.Controls.Add(dayValueLabel, 3, 0);
            topLayoutPanel.Controls.Add(dayValue, 4, 0);
            topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
            topLayoutPanel.Controls.Add(expires, 12, 1);
            topLayoutPanel.Controls.Add(searchBox, 5, 2);
            topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
            topLayoutPanel.Controls.Add(lastModified, 12, 0);
            topLayoutPanel.Controls.Add(activeAgentsLabel, 1, 0);
            topLayoutPanel.Controls.Add(activeAgentsValue, 2, 0);
            topLayoutPanel.Controls.Add(totalRpLabel, 1, 1);
            topLayoutPanel.Controls.Add(totalRpValue, 2, 1);
            topLayoutPanel.Controls.Add(refreshButton, 12, 2);
            topLayoutPanel.Dock = DockStyle.Fill;
            topLayoutPanel.Location = new Point(0, 0);
            topLayoutPanel.Margin = new Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            topLayoutPanel.Size = new Size(1391, 87);
            topLayoutPanel.TabIndex = 1;
            // 
            // monthValueLabel
            // 
            monthValueLabel.AutoSize = true;
            monthValueLabel.Dock = DockStyle.Fill;
            monthValueLabel.Location = new Point(163, 52);
            monthValueLabel.Margin = new Padding(2, 0, 2, 0);
            monthValueLabel.Name = "monthValueLabel";
            monthValueLabel.Size = new Size(94, 27);
            monthValueLabel.TabIndex = 48;
            monthValueLabel.Text = "30d Value Mined";
            monthValueLabel.TextAlign = ContentAlignment.MiddleRight;
            monthValueLabel.Visible = false;
            // 
            // monthValue
            // 
            monthValue.BorderStyle = BorderStyle.FixedSingle;
            monthValue.Dock = DockStyle.Fill;
            monthValue.Location = new Point(260, 54);
            monthValue.Margin = new Padding(1, 2, 1, 1);
            monthValue.Name = "monthValue";
            monthValue.ReadOnly = true;
            monthValue.Size = new Size(134, 23);
            monthValue.TabIndex = 49;
            monthValue.TextAlign = HorizontalAlignment.Right;
            monthValue.Visible = false;
            // 
            // rpPerDayLabel
            // 
            rpPerDayLabel.AutoSize = true;
            rpPerDayLabel.Dock = DockStyle.Fill;
            rpPerDayLabel.Location = new Point(7, 52);
            rpPerDayLabel.Margin = new Padding(2, 0, 2, 0);
            rpPerDayLabel.Name = "rpPerDayLabel";
            rpPerDayLabel.Size = new Size(80, 27);
            rpPerDayLabel.TabIndex = 46;
            rpPerDayLabel.Text = "Points / Day";
            rpPerDayLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // rpPerDayValue
            // 
            rpPerDayValue.BorderStyle = BorderStyle.FixedSingle;
            rpPerDayValue.Dock = DockStyle.Fill;
            rpPerDayValue.Location = new Point(90, 54);
            rpPerDayValue.Margin = new Padding(1, 2, 1, 1);
            rpPerDayValue.Name = "rpPerDayValue";
            rpPerDayValue.ReadOnly = true;
            rpPerDayValue.Size = new Size(70, 23);
            rpPerDayValue.TabIndex = 47;
            rpPerDayValue.TextAlign = HorizontalAlignment.Right;
            // 
            // weekValueLabel
            // 
            weekValueLabel.AutoSize = true;
            weekValueLabel.Dock = DockStyle.Fill;
            weekValueLabel.Location = new Point(163, 26);
            weekValueLabel.Margin = new Padding(2, 0, 2, 0);
            weekValueLabel.Name = "weekValueLabel";
            weekValueLabel.Size = new Size(94, 26);
            weekValueLabel.TabIndex = 44;
            weekValueLabel.Text = "7d Value Mined";
            weekValueLabel.TextAlign = ContentAlignment.MiddleRight;
            weekValueLabel.Visible = false;
            // 
            // weekValue
            // 
            weekValue.BorderStyle = BorderStyle.FixedSingle;
            weekValue.Dock = DockStyle.Fill;
            weekValue.Location = new Point(260, 28);
            weekValue.Margin = new Padding(1, 2, 1, 1);
            weekValue.Name = "weekValue";
            weekValue.ReadOnly = true;
            weekValue.Size = new Size(134, 23);
            weekValue.TabIndex = 45;
            weekValue.TextAlign = HorizontalAlignment.Right;
            weekValue.Visible = false;
            // 
            // dayValueLabel
            // 
            dayValueLabel.AutoSize = true;
            dayValueLabel.Dock = DockStyle.Fill;
            dayValueLabel.Location = new Point(163, 0);
            dayValueLabel.Margin = new Padding(2, 0, 2, 0);
            dayValueLabel.Name = "dayValueLabel";
            dayValueLabel.Size = new Size(94, 26);
            dayValueLabel.TabIndex = 42;
            dayValueLabel.Text = "24h Value Mined";
            dayValueLabel.TextAlign = ContentAlignment.MiddleRight;
            dayValueLabel.Visible = false;
            // 
            // dayValue
            // 
            dayValue.BorderStyle = BorderStyle.FixedSingle;
            dayValue.Dock = DockStyle.Fill;
            dayValue.Location = new Point(260, 2);
            dayValue.Margin = new Padding(1, 2, 1, 1);
            dayValue.Name = "dayValue";
            dayValue.ReadOnly = true;
            dayValue.Size = new Size(134, 23);
            dayValue.TabIndex = 43;
            dayValue.TextAlign = HorizontalAlignment.Right;
            dayValue.Visible = false;
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = true;
            expiresLabel.Dock = DockStyle.Fill;
            expiresLabel.Location = new Point(1171, 26);
            expiresLabel.Margin = new Padding(2, 0, 2, 0);
            expiresLabel.Name = "expiresLabel";
            expiresLabel.Size = new Size(76, 26);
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
            topLayoutPanel.SetColumnSpan(searchBox, 3);
            searchBox.Dock = DockStyle.Fill;
            searchBox.Location = new Point(402, 54);
            searchBox.Margin = new Padding(7, 2, 1, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search research agents";
            searchBox.Size = new Size(401, 23);
            searchBox.TabIndex = 36;
            // 
            // lastModifiedLabel
            // 
            lastModifiedLabel.AutoSize = true;
            lastModifiedLabel.Dock = DockStyle.Fill;
            lastModifiedLabel.Location = new Point(1171, 0);
            lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
            lastModifiedLabel.Name = "lastModifiedLabel";
            lastModifiedLabel.Size = new Size(76, 26);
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
            // activeAgentsLabel
            // 
            activeAgentsLabel.AutoSize = true;
            activeAgentsLabel.Dock = DockStyle.Fill;
            activeAgentsLabel.Location = new Point(7, 0);
            activeAgentsLabel.Margin = new Padding(2, 0, 2, 0);
            activeAgentsLabel.Name = "activeAgentsLabel";
            activeAgentsLabel.Size = new Size(80, 26);
            activeAgentsLabel.TabIndex = 20;
            activeAgentsLabel.Text = "Active Agents";
            activeAgentsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // activeAgentsValue
            // 
            activeAgentsValue.BorderStyle = BorderStyle.FixedSingle;
            activeAgentsValue.Dock = DockStyle.Fill;
            activeAgentsValue.Location = new Point(90, 2);
            activeAgentsValue.Margin = new Padding(1, 2, 1, 1);
            activeAgentsValue.Name = "activeAgentsValue";
            activeAgentsValue.ReadOnly = true;
            activeAgentsValue.Size = new Size(70, 23);
            activeAgentsValue.TabIndex = 21;
            activeAgentsValue.TextAlign = HorizontalAlignment.Right;
            // 
            // totalRpLabel
            // 
            totalRpLabel.AutoSize = true;
            totalRpLabel.Dock = DockStyle.Fill;
            totalRpLabel.Location = new Point(7, 26);
            totalRpLabel.Margin = new Padding(2, 0, 2, 0);
            totalRpLabel.Name = "totalRpLabel";
            totalRpLabel.Size = new Size(80, 26);
            totalRpLabel.TabIndex = 10;
            totalRpLabel.Text = "Total Points";
            totalRpLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // totalRpValue
            // 
            totalRpValue.BorderStyle = BorderStyle.FixedSingle;
            totalRpValue.Dock = DockStyle.Fill;
            totalRpValue.Location = new Point(90, 28);
            totalRpValue.Margin = new Padding(1, 2, 1, 1);
            totalRpValue.Name = "totalRpValue";
            totalRpValue.ReadOnly = true;
            totalRpValue.Size = new Size(70, 23);
            totalRpValue.TabIndex = 11;
            totalRpValue.TextAlign = HorizontalAlignment.Right;
            // 
            // refreshButton
            // 
            refreshButton.AutoSize = true;
            refreshButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            refreshButton.Dock = DockStyle.Fill;
            refreshButton.Location = new Point(1250, 53);
            refreshButton.Margin = new Padding(1);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(135, 25);
            refreshButton.TabIndex = 0;
            refreshButton.Text = "Update Research";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += RefreshButton_Click;
            // 
            // currentResearchListView
            // 
            currentResearchListView.AllColumns.Add(olvAgentColumn);
            currentResearchListView.AllColumns.Add(olvLevelColumn);
            currentResearchListView.AllColumns.Add(olvCorporationColumn);
            currentResearchListView.AllColumns.Add(olvSkillNameColumn);
            currentResearchListView.AllColumns.Add(olvCurrentPoints);
            currentResearchListView.AllColumns.Add(olvDateColumn);
            currentResearchListView.AllColumns.Add(olvPointsPerDay);
            currentResearchListView.AllColumns.Add(olvSecurityColumn);
            currentResearchListView.AllColumns.Add(olvLocationColumn);
            currentResearchListView.AllColumns.Add(olvRegionColumn);
            currentResearchListView.AllowColumnReorder = true;
            currentResearchListView.BorderStyle = BorderStyle.None;
            currentResearchListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvAgentColumn, olvLevelColumn, olvCorporationColumn, olvSkillNameColumn, olvCurrentPoints, olvDateColumn, olvPointsPerDay, olvSecurityColumn, olvLocationColumn, olvRegionColumn, olvFillColumn });
            currentResearchListView.Dock = DockStyle.Fill;
            currentResearchListView.EmptyListMsg = "no research agents found";
            currentResearchListView.FullRowSelect = true;
            currentResearchListView.IncludeColumnHeadersInCopy = true;
            currentResearchListView.Location = new Point(0, 0);
            currentResearchListView.Margin = new Padding(2);
            currentResearchListView.Name = "currentResearchListView";
            currentResearchListView.ShowCommandMenuOnRightClick = true;
            currentResearchListView.ShowGroups = false;
            currentResearchListView.Size = new Size(1383, 597);
            currentResearchListView.Sorting = SortOrder.Ascending;
            currentResearchListView.TabIndex = 3;
            currentResearchListView.TriggerCellOverEventsWhenOverHeader = false;
            currentResearchListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            currentResearchListView.UseFilterIndicator = true;
            currentResearchListView.UseFiltering = true;
            currentResearchListView.UseOverlays = false;
            currentResearchListView.View = View.Details;
            currentResearchListView.VirtualMode = true;
            // 
            // olvAgentColumn
            // 
            olvAgentColumn.AspectName = "AgentName";
            olvAgentColumn.ImageAspectName = "AgentId";
            olvAgentColumn.Text = "Agent";
            // 
            // olvLevelColumn
            // 
            olvLevelColumn.AspectName = "Level";
            olvLevelColumn.MinimumWidth = 70;
            olvLevelColumn.Text = "Level";
            olvLevelColumn.TextAlign = HorizontalAlignment.Center;
            olvLevelColumn.Width = 70;
            // 
            // olvCorporationColumn
            // 
            olvCorporationColumn.AspectName = "Corporation";
            olvCorporationColumn.Text = "Corporation";
            // 
            // olvSkillNameColumn
            // 
            olvSkillNameColumn.AspectName = "SkillName";
            olvSkillNameColumn.MinimumWidth = 50;
            olvSkillNameColumn.Text = "Research Topic";
            // 
            // olvCurrentPoints
            // 
            olvCurrentPoints.AspectName = "CurrentPoints";
            olvCurrentPoints.AspectToStringFormat = "{0:#,0.##}  ";
            olvCurrentPoints.MinimumWidth = 160;
            olvCurrentPoints.Text = "Research Points";
            olvCurrentPoints.TextAlign = HorizontalAlignment.Right;
            olvCurrentPoints.Width = 160;
            // 
            // olvDateColumn
            // 
            olvDateColumn.AspectName = "StartedAt";
            olvDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd}";
            olvDateColumn.MinimumWidth = 110;
            olvDateColumn.Text = "Started On";
            olvDateColumn.TextAlign = HorizontalAlignment.Center;
            olvDateColumn.Width = 110;
            // 
            // olvPointsPerDay
            // 
            olvPointsPerDay.AspectName = "PointsPerDay";
            olvPointsPerDay.AspectToStringFormat = "{0:#,0.##}";
            olvPointsPerDay.HeaderTextAlign = HorizontalAlignment.Left;
            olvPointsPerDay.MinimumWidth = 90;
            olvPointsPerDay.Text = "Points/d";
            olvPointsPerDay.TextAlign = HorizontalAlignment.Center;
            olvPointsPerDay.Width = 90;
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.Hideable = false;
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvLocationColumn
            // 
            olvLocationColumn.AspectName = "LocationName";
            olvLocationColumn.Text = "Location";
            // 
            // olvRegionColumn
            // 
            olvRegionColumn.AspectName = "Region";
            olvRegionColumn.Text = "Region";
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.Groupable = false;
            olvFillColumn.Hideable = false;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Sortable = false;
            olvFillColumn.Text = "";
            olvFillColumn.UseFiltering = false;
            // 
            // tabHost
            // 
            tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = Color.Empty;
            tabHost.BorderColor = Color.Empty;
            tabHost.ClosingButtonColor = Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(currentResearchTab);
            tabHost.Controls.Add(allAgentsTab);
            tabHost.Dock = DockStyle.Fill;
            tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
            tabHost.HotColor = Color.Empty;
            tabHost.Location = new Point(0, 87);
            tabHost.Margin = new Padding(2);
            tabHost.Name = "tabHost";
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = Color.White;
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new Size(1391, 626);
            tabHost.TabIndex = 4;
            tabHost.TextColor = Color.White;
            // 
            // currentResearchTab
            // 
            currentResearchTab.Controls.Add(currentResearchListView);
            currentResearchTab.Location = new Point(4, 25);
            currentResearchTab.Margin = new Padding(2);
            currentResearchTab.Name = "currentResearchTab";
            currentResearchTab.Size = new Size(1383, 597);
            currentResearchTab.TabIndex = 3;
            currentResearchTab.Text = "Current Resarch";
            // 
            // allAgentsTab
            // 
            allAgentsTab.Controls.Add(researchAgentsTreetView);
            allAgentsTab.Location = new Point(4, 25);
            allAgentsTab.Margin = new Padding(2);
            allAgentsTab.Name = "allAgentsTab";
            allAgentsTab.Size = new Size(1383, 597);
            allAgentsTab.TabIndex = 4;
            allAgentsTab.Text = "All Research Agents";
            // 
            // researchAgentsTreetView
            // 
            researchAgentsTreetView.AllColumns.Add(allAgentColumn);
            researchAgentsTreetView.AllColumns.Add(allLevelColumn);
            researchAgentsTreetView.AllColumns.Add(allCorporationColumn);
            researchAgentsTreetView.AllColumns.Add(allSecurityColumn);
            researchAgentsTreetView.AllColumns.Add(allLocationColumn);
            researchAgentsTreetView.AllColumns.Add(allRegionColumn);
            researchAgentsTreetView.AllowColumnReorder = true;
            researchAgentsTreetView.BorderStyle = BorderStyle.None;
            researchAgentsTreetView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { allAgentColumn, allLevelColumn, allCorporationColumn, allSecurityColumn, allLocationColumn, allRegionColumn, allFillColumn });
            researchAgentsTreetView.Dock = DockStyle.Fill;
            researchAgentsTreetView.EmptyListMsg = "no research agents found";
            researchAgentsTreetView.FullRowSelect = true;
            researchAgentsTreetView.IncludeColumnHeadersInCopy = true;
            researchAgentsTreetView.Location = new Point(0, 0);
            researchAgentsTreetView.Margin = new Padding(2);
            researchAgentsTreetView.Name = "researchAgentsTreetView";
            researchAgentsTreetView.ShowCommandMenuOnRightClick = true;
            researchAgentsTreetView.ShowGroups = false;
            researchAgentsTreetView.Size = new Size(1383, 597);
            researchAgentsTreetView.Sorting = SortOrder.Ascending;
            researchAgentsTreetView.TabIndex = 4;
            researchAgentsTreetView.TriggerCellOverEventsWhenOverHeader = false;
            researchAgentsTreetView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            researchAgentsTreetView.UseFilterIndicator = true;
            researchAgentsTreetView.UseFiltering = true;
            researchAgentsTreetView.UseOverlays = false;
            researchAgentsTreetView.View = View.Details;
            researchAgentsTreetView.VirtualMode = true;
            // 
            // allAgentColumn
            // 
            allAgentColumn.AspectName = "AgentName";
            allAgentColumn.ImageAspectName = "AgentId";
            allAgentColumn.Text = "Agent";
            // 
            // allLevelColumn
            // 
            allLevelColumn.AspectName = "Level";
            allLevelColumn.MinimumWidth = 70;
            allLevelColumn.Text = "Level";
            allLevelColumn.TextAlign = HorizontalAlignment.Center;
            allLevelColumn.Width = 70;
            // 
            // allCorporationColumn
            // 
            allCorporationColumn.AspectName = "Corporation";
            allCorporationColumn.Text = "Corporation";
            // 
            // allSecurityColumn
            // 
            allSecurityColumn.AspectName = "SecurityGroup";
            allSecurityColumn.AspectToStringFormat = "{0:0.0}";
            allSecurityColumn.Hideable = false;
            allSecurityColumn.MinimumWidth = 60;
            allSecurityColumn.Text = "Sec";
            allSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // allLocationColumn
            // 
            allLocationColumn.AspectName = "LocationName";
            allLocationColumn.Text = "Location";
            // 
            // allRegionColumn
            // 
            allRegionColumn.AspectName = "Region";
            allRegionColumn.Text = "Region";
            // 
            // allFillColumn
            // 
            allFillColumn.FillsFreeSpace = true;
            allFillColumn.Groupable = false;
            allFillColumn.Hideable = false;
            allFillColumn.ShowTextInHeader = false;
            allFillColumn.Sortable = false;
            allFillColumn.Text = "";
            allFillColumn.UseFiltering = false;
            // 
            // ResearchAgentsPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1391, 713);
            Controls.Add(tabHost);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new Padding(2);
            Name = "ResearchAgentsPane";
            Text = "Research Agents";
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)currentResearchListView).EndInit();
            tabHost.ResumeLayout(false);
            currentResearchTab.ResumeLayout(false);
            allAgentsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)researchAgentsTreetView).EndInit();
            ResumeLayout(false);
    }
    #endregion

    private Panel topPanel;
    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Label activeAgentsLabel;
    private TextBox activeAgentsValue;
    private Label totalRpLabel;
    private TextBox totalRpValue;
    private Button refreshButton;
    private TextBox searchBox;
    private Label expiresLabel;
    private TextBox expires;
    private Label weekValueLabel;
    private TextBox weekValue;
    private Label dayValueLabel;
    private TextBox dayValue;
    private Label monthValueLabel;
    private TextBox monthValue;
    private Label rpPerDayLabel;
    private TextBox rpPerDayValue;
    
    private FastObjectListView currentResearchListView;
    private OLVColumn olvDateColumn;
    private OLVColumn olvSecurityColumn;
    private OLVColumn olvLocationColumn;
    private OLVColumn olvSkillNameColumn;
    private OLVColumn olvCurrentPoints;
    private OLVColumn olvPointsPerDay;
    private OLVColumn olvAgentColumn;
    private OLVColumn olvLevelColumn;
    private OLVColumn olvCorporationColumn;
    private OLVColumn olvRegionColumn;
    private OLVColumn olvFillColumn;
    private Controls.TabControlPlus tabHost;
    private TabPage currentResearchTab;
    private TabPage allAgentsTab;
    private TreeListView researchAgentsTreetView;
    private OLVColumn allAgentColumn;
    private OLVColumn allLevelColumn;
    private OLVColumn allCorporationColumn;
    private OLVColumn allSecurityColumn;
    private OLVColumn allLocationColumn;
    private OLVColumn allRegionColumn;
    private OLVColumn allFillColumn;
}
