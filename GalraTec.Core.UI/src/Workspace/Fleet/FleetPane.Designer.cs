namespace GalraTec.Core.UI.Workspace.Fleet;

partial class FleetPane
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

    private void InitializeComponent()
    {
        settingsLayoutPanel = new TableLayoutPanel();
        findMyFleetButton = new Button();
        myRoleLabel = new Label();
        myRoleValue = new TextBox();
        myWingLabel = new Label();
        myWingValue = new TextBox();
        mySquadLabel = new Label();
        mySquadValue = new TextBox();
        fleetBossLabel = new Label();
        fleetBossValue = new TextBox();
        freeMoveCheck = new CheckBox();
        advertisedCheck = new CheckBox();
        voiceEnabledCheck = new CheckBox();
        motdLabel = new Label();
        motdValue = new TextBox();
        listsSplitContainer = new SplitContainer();
        layoutSection = new Label();
        layoutTreeView = new BrightIdeasSoftware.TreeListView();
        olvLayoutNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvLayoutRankColumn = new BrightIdeasSoftware.OLVColumn();
        membersSection = new Label();
        membersListView = new BrightIdeasSoftware.ObjectListView();
        olvMemberNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberRoleColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberWingColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberSquadColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberShipColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberSystemColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberStationColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberWarpColumn = new BrightIdeasSoftware.OLVColumn();
        olvMemberJoinedColumn = new BrightIdeasSoftware.OLVColumn();
        settingsLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)listsSplitContainer).BeginInit();
        listsSplitContainer.Panel1.SuspendLayout();
        listsSplitContainer.Panel2.SuspendLayout();
        listsSplitContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutTreeView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)membersListView).BeginInit();
        SuspendLayout();
        // 
        // settingsLayoutPanel
        // 
        settingsLayoutPanel.AutoSize = true;
        settingsLayoutPanel.ColumnCount = 5;
        settingsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        settingsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
        settingsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        settingsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        settingsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        settingsLayoutPanel.Controls.Add(findMyFleetButton, 4, 0);
        settingsLayoutPanel.Controls.Add(myRoleLabel, 0, 0);
        settingsLayoutPanel.Controls.Add(myRoleValue, 1, 0);
        settingsLayoutPanel.Controls.Add(myWingLabel, 0, 1);
        settingsLayoutPanel.Controls.Add(myWingValue, 1, 1);
        settingsLayoutPanel.Controls.Add(mySquadLabel, 0, 2);
        settingsLayoutPanel.Controls.Add(mySquadValue, 1, 2);
        settingsLayoutPanel.Controls.Add(fleetBossLabel, 0, 3);
        settingsLayoutPanel.Controls.Add(fleetBossValue, 1, 3);
        settingsLayoutPanel.Controls.Add(freeMoveCheck, 2, 0);
        settingsLayoutPanel.Controls.Add(advertisedCheck, 2, 1);
        settingsLayoutPanel.Controls.Add(voiceEnabledCheck, 2, 2);
        settingsLayoutPanel.Controls.Add(motdLabel, 0, 4);
        settingsLayoutPanel.Controls.Add(motdValue, 1, 4);
        settingsLayoutPanel.SetColumnSpan(motdValue, 3);
        settingsLayoutPanel.Dock = DockStyle.Top;
        settingsLayoutPanel.Location = new Point(0, 0);
        settingsLayoutPanel.Name = "settingsLayoutPanel";
        settingsLayoutPanel.Padding = new Padding(4);
        settingsLayoutPanel.RowCount = 5;
        settingsLayoutPanel.RowStyles.Add(new RowStyle());
        settingsLayoutPanel.RowStyles.Add(new RowStyle());
        settingsLayoutPanel.RowStyles.Add(new RowStyle());
        settingsLayoutPanel.RowStyles.Add(new RowStyle());
        settingsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
        settingsLayoutPanel.Size = new Size(1000, 180);
        settingsLayoutPanel.TabIndex = 0;
        // 
        // findMyFleetButton
        // 
        findMyFleetButton.AutoSize = true;
        findMyFleetButton.Name = "findMyFleetButton";
        findMyFleetButton.TabIndex = 0;
        findMyFleetButton.Text = "Find My Fleet";
        findMyFleetButton.UseVisualStyleBackColor = true;
        findMyFleetButton.Click += FindMyFleetButton_Click;
        // 
        // myRoleLabel
        // 
        myRoleLabel.AutoSize = true;
        myRoleLabel.Dock = DockStyle.Fill;
        myRoleLabel.Name = "myRoleLabel";
        myRoleLabel.Text = "My Role";
        myRoleLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // myRoleValue
        // 
        myRoleValue.BorderStyle = BorderStyle.FixedSingle;
        myRoleValue.Dock = DockStyle.Fill;
        myRoleValue.Name = "myRoleValue";
        myRoleValue.ReadOnly = true;
        myRoleValue.TabStop = false;
        // 
        // myWingLabel
        // 
        myWingLabel.AutoSize = true;
        myWingLabel.Dock = DockStyle.Fill;
        myWingLabel.Name = "myWingLabel";
        myWingLabel.Text = "My Wing";
        myWingLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // myWingValue
        // 
        myWingValue.BorderStyle = BorderStyle.FixedSingle;
        myWingValue.Dock = DockStyle.Fill;
        myWingValue.Name = "myWingValue";
        myWingValue.ReadOnly = true;
        myWingValue.TabStop = false;
        // 
        // mySquadLabel
        // 
        mySquadLabel.AutoSize = true;
        mySquadLabel.Dock = DockStyle.Fill;
        mySquadLabel.Name = "mySquadLabel";
        mySquadLabel.Text = "My Squad";
        mySquadLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // mySquadValue
        // 
        mySquadValue.BorderStyle = BorderStyle.FixedSingle;
        mySquadValue.Dock = DockStyle.Fill;
        mySquadValue.Name = "mySquadValue";
        mySquadValue.ReadOnly = true;
        mySquadValue.TabStop = false;
        // 
        // fleetBossLabel
        // 
        fleetBossLabel.AutoSize = true;
        fleetBossLabel.Dock = DockStyle.Fill;
        fleetBossLabel.Name = "fleetBossLabel";
        fleetBossLabel.Text = "Fleet Boss";
        fleetBossLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // fleetBossValue
        // 
        fleetBossValue.BorderStyle = BorderStyle.FixedSingle;
        fleetBossValue.Dock = DockStyle.Fill;
        fleetBossValue.Name = "fleetBossValue";
        fleetBossValue.ReadOnly = true;
        fleetBossValue.TabStop = false;
        // 
        // freeMoveCheck
        // 
        freeMoveCheck.AutoCheck = false;
        freeMoveCheck.AutoSize = true;
        freeMoveCheck.Name = "freeMoveCheck";
        freeMoveCheck.TabStop = false;
        freeMoveCheck.Text = "Free Move";
        // 
        // advertisedCheck
        // 
        advertisedCheck.AutoCheck = false;
        advertisedCheck.AutoSize = true;
        advertisedCheck.Name = "advertisedCheck";
        advertisedCheck.TabStop = false;
        advertisedCheck.Text = "Advertised";
        // 
        // voiceEnabledCheck
        // 
        voiceEnabledCheck.AutoCheck = false;
        voiceEnabledCheck.AutoSize = true;
        voiceEnabledCheck.Name = "voiceEnabledCheck";
        voiceEnabledCheck.TabStop = false;
        voiceEnabledCheck.Text = "Voice Enabled";
        // 
        // motdLabel
        // 
        motdLabel.AutoSize = true;
        motdLabel.Dock = DockStyle.Fill;
        motdLabel.Name = "motdLabel";
        motdLabel.Text = "MOTD";
        motdLabel.TextAlign = ContentAlignment.TopRight;
        // 
        // motdValue
        // 
        motdValue.BorderStyle = BorderStyle.FixedSingle;
        motdValue.Dock = DockStyle.Fill;
        motdValue.Multiline = true;
        motdValue.Name = "motdValue";
        motdValue.ReadOnly = true;
        motdValue.ScrollBars = ScrollBars.Vertical;
        motdValue.TabStop = false;
        // 
        // listsSplitContainer
        // 
        listsSplitContainer.Dock = DockStyle.Fill;
        listsSplitContainer.Location = new Point(0, 180);
        listsSplitContainer.Name = "listsSplitContainer";
        listsSplitContainer.Panel1.Controls.Add(layoutTreeView);
        listsSplitContainer.Panel1.Controls.Add(layoutSection);
        listsSplitContainer.Panel2.Controls.Add(membersListView);
        listsSplitContainer.Panel2.Controls.Add(membersSection);
        listsSplitContainer.Size = new Size(1000, 420);
        listsSplitContainer.SplitterDistance = 300;
        listsSplitContainer.TabIndex = 1;
        // 
        // layoutSection
        // 
        layoutSection.Dock = DockStyle.Top;
        layoutSection.Name = "layoutSection";
        layoutSection.Size = new Size(300, 24);
        layoutSection.Text = "Wings and Squads";
        layoutSection.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // layoutTreeView
        //
        layoutTreeView.AllColumns.Add(olvLayoutNameColumn);
        layoutTreeView.AllColumns.Add(olvLayoutRankColumn);
        layoutTreeView.BorderStyle = BorderStyle.None;
        layoutTreeView.Columns.AddRange(new ColumnHeader[] { olvLayoutNameColumn, olvLayoutRankColumn });
        layoutTreeView.Dock = DockStyle.Fill;
        layoutTreeView.EmptyListMsg = "no data";
        layoutTreeView.FullRowSelect = true;
        layoutTreeView.Name = "layoutTreeView";
        layoutTreeView.ShowGroups = false;
        layoutTreeView.TabIndex = 0;
        layoutTreeView.View = View.Details;
        layoutTreeView.VirtualMode = true;
        // 
        // olvLayoutNameColumn
        // 
        olvLayoutNameColumn.AspectName = "Name";
        olvLayoutNameColumn.Text = "Name";
        olvLayoutNameColumn.Width = 120;
        // 
        // olvLayoutRankColumn
        // 
        olvLayoutRankColumn.AspectName = "Rank";
        olvLayoutRankColumn.Text = "Rank";
        olvLayoutRankColumn.Width = 120;
        // 
        // membersSection
        // 
        membersSection.Dock = DockStyle.Top;
        membersSection.Name = "membersSection";
        membersSection.Size = new Size(696, 24);
        membersSection.Text = "Members";
        membersSection.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // membersListView
        //
        membersListView.AllColumns.Add(olvMemberNameColumn);
        membersListView.AllColumns.Add(olvMemberRoleColumn);
        membersListView.AllColumns.Add(olvMemberWingColumn);
        membersListView.AllColumns.Add(olvMemberSquadColumn);
        membersListView.AllColumns.Add(olvMemberShipColumn);
        membersListView.AllColumns.Add(olvMemberSystemColumn);
        membersListView.AllColumns.Add(olvMemberStationColumn);
        membersListView.AllColumns.Add(olvMemberWarpColumn);
        membersListView.AllColumns.Add(olvMemberJoinedColumn);
        membersListView.AllowColumnReorder = true;
        membersListView.BorderStyle = BorderStyle.None;
        membersListView.Columns.AddRange(new ColumnHeader[] { olvMemberNameColumn, olvMemberRoleColumn, olvMemberWingColumn, olvMemberSquadColumn, olvMemberShipColumn, olvMemberSystemColumn, olvMemberStationColumn, olvMemberWarpColumn, olvMemberJoinedColumn });
        membersListView.Dock = DockStyle.Fill;
        membersListView.FullRowSelect = true;
        membersListView.IncludeColumnHeadersInCopy = true;
        membersListView.Name = "membersListView";
        membersListView.ShowGroups = false;
        membersListView.TabIndex = 0;
        membersListView.UseFiltering = true;
        membersListView.View = View.Details;
        // 
        // olvMemberNameColumn
        // 
        olvMemberNameColumn.AspectName = "Name";
        olvMemberNameColumn.Text = "Name";
        olvMemberNameColumn.Width = 100;
        // 
        // olvMemberRoleColumn
        // 
        olvMemberRoleColumn.AspectName = "Role";
        olvMemberRoleColumn.Text = "Role";
        olvMemberRoleColumn.Width = 100;
        // 
        // olvMemberWingColumn
        // 
        olvMemberWingColumn.AspectName = "Wing";
        olvMemberWingColumn.Text = "Wing";
        olvMemberWingColumn.Width = 100;
        // 
        // olvMemberSquadColumn
        // 
        olvMemberSquadColumn.AspectName = "Squad";
        olvMemberSquadColumn.Text = "Squad";
        olvMemberSquadColumn.Width = 100;
        // 
        // olvMemberShipColumn
        // 
        olvMemberShipColumn.AspectName = "Ship";
        olvMemberShipColumn.Text = "Ship";
        olvMemberShipColumn.Width = 100;
        // 
        // olvMemberSystemColumn
        // 
        olvMemberSystemColumn.AspectName = "System";
        olvMemberSystemColumn.Text = "System";
        olvMemberSystemColumn.Width = 100;
        // 
        // olvMemberStationColumn
        // 
        olvMemberStationColumn.AspectName = "StationName";
        olvMemberStationColumn.Text = "Station";
        olvMemberStationColumn.Width = 100;
        // 
        // olvMemberWarpColumn
        // 
        olvMemberWarpColumn.AspectName = "TakesWarp";
        olvMemberWarpColumn.Text = "Takes Warp";
        olvMemberWarpColumn.Width = 100;
        // 
        // olvMemberJoinedColumn
        // 
        olvMemberJoinedColumn.AspectName = "Joined";
        olvMemberJoinedColumn.AspectToStringFormat = "{0:yyyy-MM-dd HH:mm}";
        olvMemberJoinedColumn.Text = "Joined";
        olvMemberJoinedColumn.Width = 100;
        // 
        // FleetPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1000, 600);
        Controls.Add(listsSplitContainer);
        Controls.Add(settingsLayoutPanel);
        Name = "FleetPane";
        Text = "Fleet";
        settingsLayoutPanel.ResumeLayout(false);
        settingsLayoutPanel.PerformLayout();
        listsSplitContainer.Panel1.ResumeLayout(false);
        listsSplitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)listsSplitContainer).EndInit();
        listsSplitContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutTreeView).EndInit();
        ((System.ComponentModel.ISupportInitialize)membersListView).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private TableLayoutPanel settingsLayoutPanel;
    private Button findMyFleetButton;
    private Label myRoleLabel;
    private TextBox myRoleValue;
    private Label myWingLabel;
    private TextBox myWingValue;
    private Label mySquadLabel;
    private TextBox mySquadValue;
    private Label fleetBossLabel;
    private TextBox fleetBossValue;
    private CheckBox freeMoveCheck;
    private CheckBox advertisedCheck;
    private CheckBox voiceEnabledCheck;
    private Label motdLabel;
    private TextBox motdValue;
    private SplitContainer listsSplitContainer;
    private Label layoutSection;
    private BrightIdeasSoftware.TreeListView layoutTreeView;
    private BrightIdeasSoftware.OLVColumn olvLayoutNameColumn;
    private BrightIdeasSoftware.OLVColumn olvLayoutRankColumn;
    private Label membersSection;
    private BrightIdeasSoftware.ObjectListView membersListView;
    private BrightIdeasSoftware.OLVColumn olvMemberNameColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberRoleColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberWingColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberSquadColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberShipColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberSystemColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberStationColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberWarpColumn;
    private BrightIdeasSoftware.OLVColumn olvMemberJoinedColumn;
}
