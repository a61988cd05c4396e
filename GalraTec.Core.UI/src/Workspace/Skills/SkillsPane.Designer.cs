namespace GalraTec.Core.UI.Workspace.Skills
{
	partial class SkillsPane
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

		#region Windows Form Designer générated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.topPanel = new System.Windows.Forms.Panel();
			this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.queueSpeedLabel = new System.Windows.Forms.Label();
			this.queueSpeedValue = new System.Windows.Forms.TextBox();
			this.queueLengthLabel = new System.Windows.Forms.Label();
			this.queueLengthValue = new System.Windows.Forms.TextBox();
			this.queueSizeLabel = new System.Windows.Forms.Label();
			this.queueSizeValue = new System.Windows.Forms.TextBox();
			this.assignedValue = new System.Windows.Forms.TextBox();
			this.expiresLabel = new System.Windows.Forms.Label();
			this.expires = new System.Windows.Forms.TextBox();
			this.lastModifiedLabel = new System.Windows.Forms.Label();
			this.lastModified = new System.Windows.Forms.TextBox();
			this.skillsOwnedLabel = new System.Windows.Forms.Label();
			this.skillsOwnedValue = new System.Windows.Forms.TextBox();
			this.skillsTotalLabel = new System.Windows.Forms.Label();
			this.skillsTotalValue = new System.Windows.Forms.TextBox();
			this.levelProgressLabel = new System.Windows.Forms.Label();
			this.levelProgressValue = new System.Windows.Forms.TextBox();
			this.levelsTrainedLabel = new System.Windows.Forms.Label();
			this.levelsTrainedValue = new System.Windows.Forms.TextBox();
			this.maxLevelsLabel = new System.Windows.Forms.Label();
			this.levelsMaxValue = new System.Windows.Forms.TextBox();
			this.assignedLabel = new System.Windows.Forms.Label();
			this.totalSpLabel = new System.Windows.Forms.Label();
			this.totalSpValue = new System.Windows.Forms.TextBox();
			this.spProgressLabel = new System.Windows.Forms.Label();
			this.spProgressValue = new System.Windows.Forms.TextBox();
			this.maxSpLabel = new System.Windows.Forms.Label();
			this.maxSpValue = new System.Windows.Forms.TextBox();
			this.skillsProgressLabel = new System.Windows.Forms.Label();
			this.skillsProgressValue = new System.Windows.Forms.TextBox();
			this.unassignedSpLabel = new System.Windows.Forms.Label();
			this.unassignedSpValue = new System.Windows.Forms.TextBox();
			this.updateButton = new System.Windows.Forms.Button();
			this.tabHost = new GalraTec.Controls.TabControlPlus();
			this.skillsPage = new System.Windows.Forms.TabPage();
			this.skillsTreeView = new BrightIdeasSoftware.TreeListView();
			this.skillsNameColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsActiveLevelColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsLevelsTrainedColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsSkillpointsColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsTotalSkillpointsColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsPrimaryAttrColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsSecondaryAttrColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsCertificatesColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsFillColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.journalTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.skillFilterCombo = new System.Windows.Forms.ComboBox();
			this.collapseButton = new System.Windows.Forms.Button();
			this.expandButton = new System.Windows.Forms.Button();
			this.skillsSearchBox = new System.Windows.Forms.TextBox();
			this.skillQueuePage = new System.Windows.Forms.TabPage();
			this.skillqueueListView = new BrightIdeasSoftware.FastObjectListView();
			this.sqPositionColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqNameColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqLevelColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqCurrentSpColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqProgressColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqSpTargetColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqStartDateColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqEndDateColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqTrainingSpeedColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqFillColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqPrimaryAttrColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sqSecondaryAttrColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sellAmarrSellColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.sellLastUpdatedColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.skillsTrainedLevelColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
			this.topPanel.SuspendLayout();
			this.topLayoutPanel.SuspendLayout();
			this.tabHost.SuspendLayout();
			this.skillsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.skillsTreeView)).BeginInit();
			this.journalTopLayoutPanel.SuspendLayout();
			this.skillQueuePage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.skillqueueListView)).BeginInit();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.AutoSize = true;
			this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.topPanel.Controls.Add(this.topLayoutPanel);
			this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Margin = new System.Windows.Forms.Padding(0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1413, 83);
			this.topPanel.TabIndex = 0;
			// 
			// topLayoutPanel
			// 
			this.topLayoutPanel.AutoSize = true;
			this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.topLayoutPanel.ColumnCount = 15;
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.topLayoutPanel.Controls.Add(this.queueSpeedLabel, 9, 2);
			this.topLayoutPanel.Controls.Add(this.queueSpeedValue, 10, 2);
			this.topLayoutPanel.Controls.Add(this.queueLengthLabel, 9, 1);
			this.topLayoutPanel.Controls.Add(this.queueLengthValue, 10, 1);
			this.topLayoutPanel.Controls.Add(this.queueSizeLabel, 9, 0);
			this.topLayoutPanel.Controls.Add(this.queueSizeValue, 10, 0);
			this.topLayoutPanel.Controls.Add(this.assignedValue, 2, 1);
			this.topLayoutPanel.Controls.Add(this.expiresLabel, 12, 1);
			this.topLayoutPanel.Controls.Add(this.expires, 13, 1);
			this.topLayoutPanel.Controls.Add(this.lastModifiedLabel, 12, 0);
			this.topLayoutPanel.Controls.Add(this.lastModified, 13, 0);
			this.topLayoutPanel.Controls.Add(this.skillsOwnedLabel, 7, 1);
			this.topLayoutPanel.Controls.Add(this.skillsOwnedValue, 8, 1);
			this.topLayoutPanel.Controls.Add(this.skillsTotalLabel, 7, 0);
			this.topLayoutPanel.Controls.Add(this.skillsTotalValue, 8, 0);
			this.topLayoutPanel.Controls.Add(this.levelProgressLabel, 5, 2);
			this.topLayoutPanel.Controls.Add(this.levelProgressValue, 6, 2);
			this.topLayoutPanel.Controls.Add(this.levelsTrainedLabel, 5, 1);
			this.topLayoutPanel.Controls.Add(this.levelsTrainedValue, 6, 1);
			this.topLayoutPanel.Controls.Add(this.maxLevelsLabel, 5, 0);
			this.topLayoutPanel.Controls.Add(this.levelsMaxValue, 6, 0);
			this.topLayoutPanel.Controls.Add(this.assignedLabel, 1, 1);
			this.topLayoutPanel.Controls.Add(this.totalSpLabel, 1, 0);
			this.topLayoutPanel.Controls.Add(this.totalSpValue, 2, 0);
			this.topLayoutPanel.Controls.Add(this.spProgressLabel, 3, 1);
			this.topLayoutPanel.Controls.Add(this.spProgressValue, 4, 1);
			this.topLayoutPanel.Controls.Add(this.maxSpLabel, 3, 0);
			this.topLayoutPanel.Controls.Add(this.maxSpValue, 4, 0);
			this.topLayoutPanel.Controls.Add(this.skillsProgressLabel, 7, 2);
			this.topLayoutPanel.Controls.Add(this.skillsProgressValue, 8, 2);
			this.topLayoutPanel.Controls.Add(this.unassignedSpLabel, 1, 2);
			this.topLayoutPanel.Controls.Add(this.unassignedSpValue, 2, 2);
			this.topLayoutPanel.Controls.Add(this.updateButton, 13, 2);
			this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			this.topLayoutPanel.Name = "topLayoutPanel";
			this.topLayoutPanel.RowCount = 4;
			this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.topLayoutPanel.Size = new System.Drawing.Size(1413, 83);
			this.topLayoutPanel.TabIndex = 1;
			// 
			// queueSpeedLabel
			// 
			this.queueSpeedLabel.AutoSize = true;
			this.queueSpeedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueSpeedLabel.Location = new System.Drawing.Point(656, 54);
			this.queueSpeedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.queueSpeedLabel.Name = "queueSpeedLabel";
			this.queueSpeedLabel.Size = new System.Drawing.Size(82, 27);
			this.queueSpeedLabel.TabIndex = 44;
			this.queueSpeedLabel.Text = "Avg SP/min";
			this.queueSpeedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// queueSpeedValue
			// 
			this.queueSpeedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.queueSpeedValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueSpeedValue.Location = new System.Drawing.Point(741, 57);
			this.queueSpeedValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.queueSpeedValue.Name = "queueSpeedValue";
			this.queueSpeedValue.ReadOnly = true;
			this.queueSpeedValue.Size = new System.Drawing.Size(100, 23);
			this.queueSpeedValue.TabIndex = 45;
			this.queueSpeedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// queueLengthLabel
			// 
			this.queueLengthLabel.AutoSize = true;
			this.queueLengthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueLengthLabel.Location = new System.Drawing.Point(656, 27);
			this.queueLengthLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.queueLengthLabel.Name = "queueLengthLabel";
			this.queueLengthLabel.Size = new System.Drawing.Size(82, 27);
			this.queueLengthLabel.TabIndex = 42;
			this.queueLengthLabel.Text = "Queue Length";
			this.queueLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// queueLengthValue
			// 
			this.queueLengthValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.queueLengthValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueLengthValue.Location = new System.Drawing.Point(741, 30);
			this.queueLengthValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.queueLengthValue.Name = "queueLengthValue";
			this.queueLengthValue.ReadOnly = true;
			this.queueLengthValue.Size = new System.Drawing.Size(100, 23);
			this.queueLengthValue.TabIndex = 43;
			this.queueLengthValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// queueSizeLabel
			// 
			this.queueSizeLabel.AutoSize = true;
			this.queueSizeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueSizeLabel.Location = new System.Drawing.Point(656, 0);
			this.queueSizeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.queueSizeLabel.Name = "queueSizeLabel";
			this.queueSizeLabel.Size = new System.Drawing.Size(82, 27);
			this.queueSizeLabel.TabIndex = 40;
			this.queueSizeLabel.Text = "Queue Size";
			this.queueSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// queueSizeValue
			// 
			this.queueSizeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.queueSizeValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.queueSizeValue.Location = new System.Drawing.Point(741, 3);
			this.queueSizeValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.queueSizeValue.Name = "queueSizeValue";
			this.queueSizeValue.ReadOnly = true;
			this.queueSizeValue.Size = new System.Drawing.Size(100, 23);
			this.queueSizeValue.TabIndex = 41;
			this.queueSizeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// assignedValue
			// 
			this.assignedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.assignedValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.assignedValue.Location = new System.Drawing.Point(91, 30);
			this.assignedValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.assignedValue.Name = "assignedValue";
			this.assignedValue.ReadOnly = true;
			this.assignedValue.Size = new System.Drawing.Size(90, 23);
			this.assignedValue.TabIndex = 39;
			this.assignedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// expiresLabel
			// 
			this.expiresLabel.AutoSize = true;
			this.expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expiresLabel.Location = new System.Drawing.Point(1185, 27);
			this.expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.expiresLabel.Name = "expiresLabel";
			this.expiresLabel.Size = new System.Drawing.Size(76, 27);
			this.expiresLabel.TabIndex = 35;
			this.expiresLabel.Text = "Expires";
			this.expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// expires
			// 
			this.expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.expires.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expires.Location = new System.Drawing.Point(1264, 30);
			this.expires.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.expires.Name = "expires";
			this.expires.ReadOnly = true;
			this.expires.Size = new System.Drawing.Size(143, 23);
			this.expires.TabIndex = 36;
			this.expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lastModifiedLabel
			// 
			this.lastModifiedLabel.AutoSize = true;
			this.lastModifiedLabel.CausesValidation = false;
			this.lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastModifiedLabel.Location = new System.Drawing.Point(1185, 0);
			this.lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lastModifiedLabel.Name = "lastModifiedLabel";
			this.lastModifiedLabel.Size = new System.Drawing.Size(76, 27);
			this.lastModifiedLabel.TabIndex = 33;
			this.lastModifiedLabel.Text = "Last Updated";
			this.lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lastModified
			// 
			this.lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastModified.Location = new System.Drawing.Point(1264, 3);
			this.lastModified.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.lastModified.Name = "lastModified";
			this.lastModified.ReadOnly = true;
			this.lastModified.Size = new System.Drawing.Size(143, 23);
			this.lastModified.TabIndex = 34;
			this.lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// skillsOwnedLabel
			// 
			this.skillsOwnedLabel.AutoSize = true;
			this.skillsOwnedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsOwnedLabel.Location = new System.Drawing.Point(511, 27);
			this.skillsOwnedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.skillsOwnedLabel.Name = "skillsOwnedLabel";
			this.skillsOwnedLabel.Size = new System.Drawing.Size(74, 27);
			this.skillsOwnedLabel.TabIndex = 30;
			this.skillsOwnedLabel.Text = "Owned Skills";
			this.skillsOwnedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// skillsOwnedValue
			// 
			this.skillsOwnedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.skillsOwnedValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsOwnedValue.Location = new System.Drawing.Point(588, 30);
			this.skillsOwnedValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.skillsOwnedValue.Name = "skillsOwnedValue";
			this.skillsOwnedValue.ReadOnly = true;
			this.skillsOwnedValue.Size = new System.Drawing.Size(65, 23);
			this.skillsOwnedValue.TabIndex = 31;
			this.skillsOwnedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// skillsTotalLabel
			// 
			this.skillsTotalLabel.AutoSize = true;
			this.skillsTotalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsTotalLabel.Location = new System.Drawing.Point(511, 0);
			this.skillsTotalLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.skillsTotalLabel.Name = "skillsTotalLabel";
			this.skillsTotalLabel.Size = new System.Drawing.Size(74, 27);
			this.skillsTotalLabel.TabIndex = 28;
			this.skillsTotalLabel.Text = "Max Skills";
			this.skillsTotalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// skillsTotalValue
			// 
			this.skillsTotalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.skillsTotalValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsTotalValue.Location = new System.Drawing.Point(588, 3);
			this.skillsTotalValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.skillsTotalValue.Name = "skillsTotalValue";
			this.skillsTotalValue.ReadOnly = true;
			this.skillsTotalValue.Size = new System.Drawing.Size(65, 23);
			this.skillsTotalValue.TabIndex = 29;
			this.skillsTotalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// levelProgressLabel
			// 
			this.levelProgressLabel.AutoSize = true;
			this.levelProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelProgressLabel.Location = new System.Drawing.Point(360, 54);
			this.levelProgressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.levelProgressLabel.Name = "levelProgressLabel";
			this.levelProgressLabel.Size = new System.Drawing.Size(80, 27);
			this.levelProgressLabel.TabIndex = 26;
			this.levelProgressLabel.Text = "Progress";
			this.levelProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// levelProgressValue
			// 
			this.levelProgressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.levelProgressValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelProgressValue.Location = new System.Drawing.Point(443, 57);
			this.levelProgressValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.levelProgressValue.Name = "levelProgressValue";
			this.levelProgressValue.ReadOnly = true;
			this.levelProgressValue.Size = new System.Drawing.Size(65, 23);
			this.levelProgressValue.TabIndex = 27;
			this.levelProgressValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// levelsTrainedLabel
			// 
			this.levelsTrainedLabel.AutoSize = true;
			this.levelsTrainedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelsTrainedLabel.Location = new System.Drawing.Point(360, 27);
			this.levelsTrainedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.levelsTrainedLabel.Name = "levelsTrainedLabel";
			this.levelsTrainedLabel.Size = new System.Drawing.Size(80, 27);
			this.levelsTrainedLabel.TabIndex = 24;
			this.levelsTrainedLabel.Text = "Trained Levels";
			this.levelsTrainedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// levelsTrainedValue
			// 
			this.levelsTrainedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.levelsTrainedValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelsTrainedValue.Location = new System.Drawing.Point(443, 30);
			this.levelsTrainedValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.levelsTrainedValue.Name = "levelsTrainedValue";
			this.levelsTrainedValue.ReadOnly = true;
			this.levelsTrainedValue.Size = new System.Drawing.Size(65, 23);
			this.levelsTrainedValue.TabIndex = 25;
			this.levelsTrainedValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// maxLevelsLabel
			// 
			this.maxLevelsLabel.AutoSize = true;
			this.maxLevelsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maxLevelsLabel.Location = new System.Drawing.Point(360, 0);
			this.maxLevelsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.maxLevelsLabel.Name = "maxLevelsLabel";
			this.maxLevelsLabel.Size = new System.Drawing.Size(80, 27);
			this.maxLevelsLabel.TabIndex = 22;
			this.maxLevelsLabel.Text = "Max Levels";
			this.maxLevelsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// levelsMaxValue
			// 
			this.levelsMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.levelsMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelsMaxValue.Location = new System.Drawing.Point(443, 3);
			this.levelsMaxValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.levelsMaxValue.Name = "levelsMaxValue";
			this.levelsMaxValue.ReadOnly = true;
			this.levelsMaxValue.Size = new System.Drawing.Size(65, 23);
			this.levelsMaxValue.TabIndex = 23;
			this.levelsMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// assignedLabel
			// 
			this.assignedLabel.AutoSize = true;
			this.assignedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.assignedLabel.Location = new System.Drawing.Point(7, 27);
			this.assignedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.assignedLabel.Name = "assignedLabel";
			this.assignedLabel.Size = new System.Drawing.Size(81, 27);
			this.assignedLabel.TabIndex = 38;
			this.assignedLabel.Text = "Assigned";
			this.assignedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalSpLabel
			// 
			this.totalSpLabel.AutoSize = true;
			this.totalSpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalSpLabel.Location = new System.Drawing.Point(7, 0);
			this.totalSpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.totalSpLabel.Name = "totalSpLabel";
			this.totalSpLabel.Size = new System.Drawing.Size(81, 27);
			this.totalSpLabel.TabIndex = 20;
			this.totalSpLabel.Text = "My Skillpoints";
			this.totalSpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// totalSpValue
			// 
			this.totalSpValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totalSpValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.totalSpValue.Location = new System.Drawing.Point(91, 3);
			this.totalSpValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.totalSpValue.Name = "totalSpValue";
			this.totalSpValue.ReadOnly = true;
			this.totalSpValue.Size = new System.Drawing.Size(90, 23);
			this.totalSpValue.TabIndex = 21;
			this.totalSpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// spProgressLabel
			// 
			this.spProgressLabel.AutoSize = true;
			this.spProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spProgressLabel.Location = new System.Drawing.Point(184, 27);
			this.spProgressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.spProgressLabel.Name = "spProgressLabel";
			this.spProgressLabel.Size = new System.Drawing.Size(80, 27);
			this.spProgressLabel.TabIndex = 16;
			this.spProgressLabel.Text = "Progress";
			this.spProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// spProgressValue
			// 
			this.spProgressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.spProgressValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spProgressValue.Location = new System.Drawing.Point(267, 30);
			this.spProgressValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.spProgressValue.Name = "spProgressValue";
			this.spProgressValue.ReadOnly = true;
			this.spProgressValue.Size = new System.Drawing.Size(90, 23);
			this.spProgressValue.TabIndex = 17;
			this.spProgressValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// maxSpLabel
			// 
			this.maxSpLabel.AutoSize = true;
			this.maxSpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maxSpLabel.Location = new System.Drawing.Point(184, 0);
			this.maxSpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.maxSpLabel.Name = "maxSpLabel";
			this.maxSpLabel.Size = new System.Drawing.Size(80, 27);
			this.maxSpLabel.TabIndex = 14;
			this.maxSpLabel.Text = "Max Trainable";
			this.maxSpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// maxSpValue
			// 
			this.maxSpValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.maxSpValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maxSpValue.Location = new System.Drawing.Point(267, 3);
			this.maxSpValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.maxSpValue.Name = "maxSpValue";
			this.maxSpValue.ReadOnly = true;
			this.maxSpValue.Size = new System.Drawing.Size(90, 23);
			this.maxSpValue.TabIndex = 15;
			this.maxSpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// skillsProgressLabel
			// 
			this.skillsProgressLabel.AutoSize = true;
			this.skillsProgressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsProgressLabel.Location = new System.Drawing.Point(511, 54);
			this.skillsProgressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.skillsProgressLabel.Name = "skillsProgressLabel";
			this.skillsProgressLabel.Size = new System.Drawing.Size(74, 27);
			this.skillsProgressLabel.TabIndex = 12;
			this.skillsProgressLabel.Text = "Progress";
			this.skillsProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// skillsProgressValue
			// 
			this.skillsProgressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.skillsProgressValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsProgressValue.Location = new System.Drawing.Point(588, 57);
			this.skillsProgressValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.skillsProgressValue.Name = "skillsProgressValue";
			this.skillsProgressValue.ReadOnly = true;
			this.skillsProgressValue.Size = new System.Drawing.Size(65, 23);
			this.skillsProgressValue.TabIndex = 13;
			this.skillsProgressValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// unassignedSpLabel
			// 
			this.unassignedSpLabel.AutoSize = true;
			this.unassignedSpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.unassignedSpLabel.Location = new System.Drawing.Point(7, 54);
			this.unassignedSpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.unassignedSpLabel.Name = "unassignedSpLabel";
			this.unassignedSpLabel.Size = new System.Drawing.Size(81, 27);
			this.unassignedSpLabel.TabIndex = 10;
			this.unassignedSpLabel.Text = "Unassigned";
			this.unassignedSpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// unassignedSpValue
			// 
			this.unassignedSpValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.unassignedSpValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.unassignedSpValue.Location = new System.Drawing.Point(91, 57);
			this.unassignedSpValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.unassignedSpValue.Name = "unassignedSpValue";
			this.unassignedSpValue.ReadOnly = true;
			this.unassignedSpValue.Size = new System.Drawing.Size(90, 23);
			this.unassignedSpValue.TabIndex = 11;
			this.unassignedSpValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// updateButton
			// 
			this.updateButton.AutoSize = true;
			this.updateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.updateButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.updateButton.Location = new System.Drawing.Point(1264, 55);
			this.updateButton.Margin = new System.Windows.Forms.Padding(1);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(143, 25);
			this.updateButton.TabIndex = 0;
			this.updateButton.Text = "Update Skills";
			this.updateButton.UseVisualStyleBackColor = true;
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// tabHost
			// 
			this.tabHost.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
			this.tabHost.BackTabColor = System.Drawing.Color.Empty;
			this.tabHost.BorderColor = System.Drawing.Color.Empty;
			this.tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
			this.tabHost.ClosingMessage = null;
			this.tabHost.Controls.Add(this.skillsPage);
			this.tabHost.Controls.Add(this.skillQueuePage);
			this.tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabHost.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
			this.tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
			this.tabHost.HotColor = System.Drawing.Color.Empty;
			this.tabHost.Location = new System.Drawing.Point(0, 83);
			this.tabHost.Margin = new System.Windows.Forms.Padding(2);
			this.tabHost.Name = "tabHost";
			this.tabHost.Padding = new System.Drawing.Point(0, 0);
			this.tabHost.SelectedIndex = 0;
			this.tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.tabHost.ShowClosingButton = false;
			this.tabHost.ShowClosingMessage = false;
			this.tabHost.Size = new System.Drawing.Size(1413, 632);
			this.tabHost.TabIndex = 1;
			this.tabHost.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			// 
			// skillsPage
			// 
			this.skillsPage.Controls.Add(this.skillsTreeView);
			this.skillsPage.Controls.Add(this.journalTopLayoutPanel);
			this.skillsPage.Location = new System.Drawing.Point(4, 25);
			this.skillsPage.Margin = new System.Windows.Forms.Padding(0);
			this.skillsPage.Name = "skillsPage";
			this.skillsPage.Size = new System.Drawing.Size(1405, 603);
			this.skillsPage.TabIndex = 0;
			this.skillsPage.Text = "Skill List";
			// 
			// skillsTreeView
			// 
			this.skillsTreeView.AllColumns.Add(this.skillsNameColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsActiveLevelColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsLevelsTrainedColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsSkillpointsColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsTotalSkillpointsColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsPrimaryAttrColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsSecondaryAttrColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsCertificatesColumn);
			this.skillsTreeView.AllColumns.Add(this.skillsFillColumn);
			this.skillsTreeView.AllowColumnReorder = true;
			this.skillsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.skillsTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.skillsNameColumn,
            this.skillsActiveLevelColumn,
            this.skillsLevelsTrainedColumn,
            this.skillsSkillpointsColumn,
            this.skillsTotalSkillpointsColumn,
            this.skillsPrimaryAttrColumn,
            this.skillsSecondaryAttrColumn,
            this.skillsCertificatesColumn,
            this.skillsFillColumn});
			this.skillsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsTreeView.EmptyListMsg = "no skills found";
			this.skillsTreeView.FullRowSelect = true;
			this.skillsTreeView.IncludeColumnHeadersInCopy = true;
			this.skillsTreeView.Location = new System.Drawing.Point(0, 39);
			this.skillsTreeView.Margin = new System.Windows.Forms.Padding(2);
			this.skillsTreeView.Name = "skillsTreeView";
			this.skillsTreeView.ShowCommandMenuOnRightClick = true;
			this.skillsTreeView.ShowGroups = false;
			this.skillsTreeView.Size = new System.Drawing.Size(1405, 564);
			this.skillsTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.skillsTreeView.TabIndex = 0;
			this.skillsTreeView.TriggerCellOverEventsWhenOverHeader = false;
			this.skillsTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
			this.skillsTreeView.UseFilterIndicator = true;
			this.skillsTreeView.UseFiltering = true;
			this.skillsTreeView.UseOverlays = false;
			this.skillsTreeView.View = System.Windows.Forms.View.Details;
			this.skillsTreeView.VirtualMode = true;
			// 
			// skillsNameColumn
			// 
			this.skillsNameColumn.AspectName = "Name";
			this.skillsNameColumn.Text = "Name";
			// 
			// skillsActiveLevelColumn
			// 
			this.skillsActiveLevelColumn.AspectName = "Active";
			this.skillsActiveLevelColumn.MinimumWidth = 70;
			this.skillsActiveLevelColumn.Text = "Active";
			this.skillsActiveLevelColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.skillsActiveLevelColumn.Width = 70;
			// 
			// skillsLevelsTrainedColumn
			// 
			this.skillsLevelsTrainedColumn.AspectName = "Trained";
			this.skillsLevelsTrainedColumn.MinimumWidth = 70;
			this.skillsLevelsTrainedColumn.Text = "Trained";
			this.skillsLevelsTrainedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.skillsLevelsTrainedColumn.Width = 70;
			// 
			// skillsSkillpointsColumn
			// 
			this.skillsSkillpointsColumn.AspectName = "Skillpoints";
			this.skillsSkillpointsColumn.AspectToStringFormat = "{0:#,#}";
			this.skillsSkillpointsColumn.MinimumWidth = 120;
			this.skillsSkillpointsColumn.Text = "Skillpoints";
			this.skillsSkillpointsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.skillsSkillpointsColumn.Width = 120;
			// 
			// skillsTotalSkillpointsColumn
			// 
			this.skillsTotalSkillpointsColumn.AspectName = "TotalSP";
			this.skillsTotalSkillpointsColumn.AspectToStringFormat = "{0:#,#}";
			this.skillsTotalSkillpointsColumn.MinimumWidth = 120;
			this.skillsTotalSkillpointsColumn.Text = "Total SP";
			this.skillsTotalSkillpointsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.skillsTotalSkillpointsColumn.Width = 120;
			// 
			// skillsPrimaryAttrColumn
			// 
			this.skillsPrimaryAttrColumn.AspectName = "Primary";
			this.skillsPrimaryAttrColumn.MinimumWidth = 120;
			this.skillsPrimaryAttrColumn.Text = "Primary";
			this.skillsPrimaryAttrColumn.Width = 120;
			// 
			// skillsSecondaryAttrColumn
			// 
			this.skillsSecondaryAttrColumn.AspectName = "Secondary";
			this.skillsSecondaryAttrColumn.MinimumWidth = 120;
			this.skillsSecondaryAttrColumn.Text = "Secondary";
			this.skillsSecondaryAttrColumn.Width = 120;
			// 
			// skillsCertificatesColumn
			// 
			this.skillsCertificatesColumn.AspectName = "Certificates";
			this.skillsCertificatesColumn.Text = "Certificates";
			// 
			// skillsFillColumn
			// 
			this.skillsFillColumn.FillsFreeSpace = true;
			this.skillsFillColumn.Groupable = false;
			this.skillsFillColumn.Hideable = false;
			this.skillsFillColumn.ShowTextInHeader = false;
			this.skillsFillColumn.Sortable = false;
			this.skillsFillColumn.Text = "Fill";
			// 
			// journalTopLayoutPanel
			// 
			this.journalTopLayoutPanel.AutoSize = true;
			this.journalTopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.journalTopLayoutPanel.ColumnCount = 14;
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.journalTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
			this.journalTopLayoutPanel.Controls.Add(this.skillFilterCombo, 4, 1);
			this.journalTopLayoutPanel.Controls.Add(this.collapseButton, 3, 1);
			this.journalTopLayoutPanel.Controls.Add(this.expandButton, 2, 1);
			this.journalTopLayoutPanel.Controls.Add(this.skillsSearchBox, 1, 1);
			this.journalTopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.journalTopLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.journalTopLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			this.journalTopLayoutPanel.Name = "journalTopLayoutPanel";
			this.journalTopLayoutPanel.RowCount = 3;
			this.journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
			this.journalTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.journalTopLayoutPanel.Size = new System.Drawing.Size(1405, 39);
			this.journalTopLayoutPanel.TabIndex = 3;
			// 
			// skillFilterCombo
			// 
			this.skillFilterCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.skillFilterCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.skillFilterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.skillFilterCombo.FormattingEnabled = true;
			this.skillFilterCombo.Location = new System.Drawing.Point(545, 11);
			this.skillFilterCombo.Margin = new System.Windows.Forms.Padding(20, 1, 1, 1);
			this.skillFilterCombo.Name = "skillFilterCombo";
			this.skillFilterCombo.Size = new System.Drawing.Size(120, 23);
			this.skillFilterCombo.TabIndex = 41;
			this.skillFilterCombo.SelectionChangeCommitted += new System.EventHandler(this.skillFilterCombo_SelectionChangeCommitted);
			// 
			// collapseButton
			// 
			this.collapseButton.AutoSize = true;
			this.collapseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.collapseButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collapseButton.Location = new System.Drawing.Point(445, 11);
			this.collapseButton.Margin = new System.Windows.Forms.Padding(1);
			this.collapseButton.Name = "collapseButton";
			this.collapseButton.Size = new System.Drawing.Size(79, 25);
			this.collapseButton.TabIndex = 40;
			this.collapseButton.Text = "Collapse All";
			this.collapseButton.UseVisualStyleBackColor = true;
			this.collapseButton.Click += new System.EventHandler(this.collapseButton_Click);
			// 
			// expandButton
			// 
			this.expandButton.AutoSize = true;
			this.expandButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.expandButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expandButton.Location = new System.Drawing.Point(370, 11);
			this.expandButton.Margin = new System.Windows.Forms.Padding(1);
			this.expandButton.Name = "expandButton";
			this.expandButton.Size = new System.Drawing.Size(73, 25);
			this.expandButton.TabIndex = 39;
			this.expandButton.Text = "Expand All";
			this.expandButton.UseVisualStyleBackColor = true;
			this.expandButton.Click += new System.EventHandler(this.expandButton_Click);
			// 
			// skillsSearchBox
			// 
			this.skillsSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillsSearchBox.Location = new System.Drawing.Point(18, 12);
			this.skillsSearchBox.Margin = new System.Windows.Forms.Padding(13, 2, 1, 1);
			this.skillsSearchBox.MaximumSize = new System.Drawing.Size(350, 30);
			this.skillsSearchBox.Name = "skillsSearchBox";
			this.skillsSearchBox.PlaceholderText = "search skills";
			this.skillsSearchBox.Size = new System.Drawing.Size(350, 23);
			this.skillsSearchBox.TabIndex = 36;
			// 
			// skillQueuePage
			// 
			this.skillQueuePage.Controls.Add(this.skillqueueListView);
			this.skillQueuePage.Location = new System.Drawing.Point(4, 25);
			this.skillQueuePage.Margin = new System.Windows.Forms.Padding(2);
			this.skillQueuePage.Name = "skillQueuePage";
			this.skillQueuePage.Padding = new System.Windows.Forms.Padding(2);
			this.skillQueuePage.Size = new System.Drawing.Size(1405, 603);
			this.skillQueuePage.TabIndex = 1;
			this.skillQueuePage.Text = "Training Queue";
			// 
			// skillqueueListView
			// 
			this.skillqueueListView.AllColumns.Add(this.sqPositionColumn);
			this.skillqueueListView.AllColumns.Add(this.sqNameColumn);
			this.skillqueueListView.AllColumns.Add(this.sqLevelColumn);
			this.skillqueueListView.AllColumns.Add(this.sqCurrentSpColumn);
			this.skillqueueListView.AllColumns.Add(this.sqProgressColumn);
			this.skillqueueListView.AllColumns.Add(this.sqSpTargetColumn);
			this.skillqueueListView.AllColumns.Add(this.sqStartDateColumn);
			this.skillqueueListView.AllColumns.Add(this.sqEndDateColumn);
			this.skillqueueListView.AllColumns.Add(this.sqTrainingSpeedColumn);
			this.skillqueueListView.AllColumns.Add(this.sqPrimaryAttrColumn);
			this.skillqueueListView.AllColumns.Add(this.sqSecondaryAttrColumn);
			this.skillqueueListView.AllColumns.Add(this.sqFillColumn);
			this.skillqueueListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.skillqueueListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sqPositionColumn,
            this.sqNameColumn,
            this.sqLevelColumn,
            this.sqCurrentSpColumn,
            this.sqSpTargetColumn,
            this.sqProgressColumn,
            this.sqStartDateColumn,
            this.sqEndDateColumn,
            this.sqTrainingSpeedColumn,
            this.sqPrimaryAttrColumn,
            this.sqSecondaryAttrColumn,
            this.sqFillColumn});
			this.skillqueueListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.skillqueueListView.FullRowSelect = true;
			this.skillqueueListView.IncludeColumnHeadersInCopy = true;
			this.skillqueueListView.Location = new System.Drawing.Point(2, 2);
			this.skillqueueListView.Margin = new System.Windows.Forms.Padding(2);
			this.skillqueueListView.Name = "skillqueueListView";
			this.skillqueueListView.ShowCommandMenuOnRightClick = true;
			this.skillqueueListView.ShowGroups = false;
			this.skillqueueListView.ShowItemCountOnGroups = true;
			this.skillqueueListView.Size = new System.Drawing.Size(1401, 599);
			this.skillqueueListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.skillqueueListView.TabIndex = 1;
			this.skillqueueListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
			this.skillqueueListView.UseFilterIndicator = true;
			this.skillqueueListView.UseFiltering = true;
			this.skillqueueListView.View = System.Windows.Forms.View.Details;
			this.skillqueueListView.VirtualMode = true;
			// 
			// sqPositionColumn
			// 
			this.sqPositionColumn.AspectName = "Position";
			this.sqPositionColumn.MaximumWidth = 90;
			this.sqPositionColumn.MinimumWidth = 80;
			this.sqPositionColumn.Text = "Pos";
			this.sqPositionColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqPositionColumn.UseFiltering = false;
			this.sqPositionColumn.Width = 80;
			// 
			// sqNameColumn
			// 
			this.sqNameColumn.AspectName = "Name";
			this.sqNameColumn.Text = "Name";
			// 
			// sqLevelColumn
			// 
			this.sqLevelColumn.AspectName = "Level";
			this.sqLevelColumn.MinimumWidth = 80;
			this.sqLevelColumn.Text = "Level";
			this.sqLevelColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.sqLevelColumn.Width = 80;
			// 
			// sqCurrentSpColumn
			// 
			this.sqCurrentSpColumn.AspectName = "CurrentSp";
			this.sqCurrentSpColumn.AspectToStringFormat = "{0:#,#}";
			this.sqCurrentSpColumn.MinimumWidth = 120;
			this.sqCurrentSpColumn.Text = "Current SP";
			this.sqCurrentSpColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqCurrentSpColumn.Width = 120;
			// 
			// sqProgressColumn
			// 
			this.sqProgressColumn.AspectName = "LevelProgrss";
			this.sqProgressColumn.AspectToStringFormat = "{0:P1}";
			this.sqProgressColumn.MinimumWidth = 140;
			this.sqProgressColumn.Text = "Level Progrss";
			this.sqProgressColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.sqProgressColumn.Width = 140;
			// 
			// sqSpTargetColumn
			// 
			this.sqSpTargetColumn.AspectName = "FinishSp";
			this.sqSpTargetColumn.AspectToStringFormat = "{0:#,#}";
			this.sqSpTargetColumn.MinimumWidth = 120;
			this.sqSpTargetColumn.Text = "Target SP";
			this.sqSpTargetColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqSpTargetColumn.Width = 120;
			// 
			// sqStartDateColumn
			// 
			this.sqStartDateColumn.AspectName = "StartDuration";
			this.sqStartDateColumn.MinimumWidth = 100;
			this.sqStartDateColumn.Text = "Starts In";
			this.sqStartDateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqStartDateColumn.Width = 100;
			// 
			// sqEndDateColumn
			// 
			this.sqEndDateColumn.AspectName = "EndDuration";
			this.sqEndDateColumn.MinimumWidth = 110;
			this.sqEndDateColumn.Text = "Duration";
			this.sqEndDateColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.sqEndDateColumn.Width = 110;
			// 
			// sqTrainingSpeedColumn
			// 
			this.sqTrainingSpeedColumn.AspectName = "TrainingSpeed";
			this.sqTrainingSpeedColumn.AspectToStringFormat = "{0:#,#.#}";
			this.sqTrainingSpeedColumn.MinimumWidth = 100;
			this.sqTrainingSpeedColumn.Text = "SP / min";
			this.sqTrainingSpeedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.sqTrainingSpeedColumn.Width = 100;
			// 
			// sqPrimaryAttrColumn
			// 
			this.sqPrimaryAttrColumn.AspectName = "Primary";
			this.sqPrimaryAttrColumn.MinimumWidth = 120;
			this.sqPrimaryAttrColumn.Text = "Primary";
			this.sqPrimaryAttrColumn.Width = 120;
			// 
			// sqSecondaryAttrColumn
			// 
			this.sqSecondaryAttrColumn.AspectName = "Secondary";
			this.sqSecondaryAttrColumn.MinimumWidth = 120;
			this.sqSecondaryAttrColumn.Text = "Secondary";
			this.sqSecondaryAttrColumn.Width = 120;
			// 
			// sqFillColumn
			// 
			this.sqFillColumn.FillsFreeSpace = true;
			this.sqFillColumn.Groupable = false;
			this.sqFillColumn.Hideable = false;
			this.sqFillColumn.Searchable = false;
			this.sqFillColumn.ShowTextInHeader = false;
			this.sqFillColumn.Sortable = false;
			this.sqFillColumn.Text = "Fill";
			// 
			// skillsTrainedLevelColumn
			// 
			this.skillsTrainedLevelColumn.AspectName = "Level";
			this.skillsTrainedLevelColumn.Groupable = false;
			this.skillsTrainedLevelColumn.IsVisible = false;
			this.skillsTrainedLevelColumn.Searchable = false;
			this.skillsTrainedLevelColumn.Text = "Level";
			// 
			// SkillsPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(1413, 715);
			this.CloseButton = false;
			this.CloseButtonVisible = false;
			this.Controls.Add(this.tabHost);
			this.Controls.Add(this.topPanel);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "SkillsPane";
			this.Text = "Skills";
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.topLayoutPanel.ResumeLayout(false);
			this.topLayoutPanel.PerformLayout();
			this.tabHost.ResumeLayout(false);
			this.skillsPage.ResumeLayout(false);
			this.skillsPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.skillsTreeView)).EndInit();
			this.journalTopLayoutPanel.ResumeLayout(false);
			this.journalTopLayoutPanel.PerformLayout();
			this.skillQueuePage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.skillqueueListView)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel topPanel;
		private GalraTec.Controls.TabControlPlus tabHost;
		private System.Windows.Forms.TabPage skillsPage;
		private System.Windows.Forms.TabPage skillQueuePage;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
		private System.Windows.Forms.Label unassignedSpLabel;
		private System.Windows.Forms.TextBox unassignedSpValue;
		private System.Windows.Forms.Label spProgressLabel;
		private System.Windows.Forms.TextBox spProgressValue;
		private System.Windows.Forms.Label maxSpLabel;
		private System.Windows.Forms.TextBox maxSpValue;
		private System.Windows.Forms.Label skillsProgressLabel;
		private System.Windows.Forms.TextBox skillsProgressValue;
		private BrightIdeasSoftware.FastObjectListView skillqueueListView;
		private BrightIdeasSoftware.OLVColumn sqPositionColumn;
		private BrightIdeasSoftware.OLVColumn sqNameColumn;
		private BrightIdeasSoftware.OLVColumn sqCurrentSpColumn;
		private BrightIdeasSoftware.OLVColumn sqLevelColumn;
		private BrightIdeasSoftware.OLVColumn sqProgressColumn;
		private BrightIdeasSoftware.OLVColumn sqSpTargetColumn;
		private BrightIdeasSoftware.OLVColumn sqStartDateColumn;
		private BrightIdeasSoftware.OLVColumn sqEndDateColumn;
		private BrightIdeasSoftware.OLVColumn sqTrainingSpeedColumn;
		private BrightIdeasSoftware.OLVColumn sqPrimaryAttrColumn;
		private BrightIdeasSoftware.OLVColumn sqSecondaryAttrColumn;
		private BrightIdeasSoftware.OLVColumn sellAmarrSellColumn;
		private BrightIdeasSoftware.OLVColumn sqFillColumn;
		private BrightIdeasSoftware.OLVColumn sellLastUpdatedColumn;
		private System.Windows.Forms.Label levelProgressLabel;
		private System.Windows.Forms.TextBox levelProgressValue;
		private System.Windows.Forms.Label levelsTrainedLabel;
		private System.Windows.Forms.TextBox levelsTrainedValue;
		private System.Windows.Forms.Label maxLevelsLabel;
		private System.Windows.Forms.TextBox levelsMaxValue;
		private System.Windows.Forms.Label totalSpLabel;
		private System.Windows.Forms.TextBox totalSpValue;
		private System.Windows.Forms.Label skillsOwnedLabel;
		private System.Windows.Forms.TextBox skillsOwnedValue;
		private System.Windows.Forms.Label skillsTotalLabel;
		private System.Windows.Forms.TextBox skillsTotalValue;
		private System.Windows.Forms.Label lastModifiedLabel;
		private System.Windows.Forms.TextBox lastModified;
		private System.Windows.Forms.Label expiresLabel;
		private System.Windows.Forms.TextBox expires;
		private BrightIdeasSoftware.TreeListView skillsTreeView;
		private BrightIdeasSoftware.OLVColumn skillsNameColumn;
		private BrightIdeasSoftware.OLVColumn skillsActiveLevelColumn;
		private BrightIdeasSoftware.OLVColumn skillsTrainedLevelColumn;
		private BrightIdeasSoftware.OLVColumn skillsLevelsTrainedColumn;
		private BrightIdeasSoftware.OLVColumn skillsSkillpointsColumn;
		private BrightIdeasSoftware.OLVColumn skillsTotalSkillpointsColumn;
		private BrightIdeasSoftware.OLVColumn skillsPrimaryAttrColumn;
		private BrightIdeasSoftware.OLVColumn skillsSecondaryAttrColumn;
		private BrightIdeasSoftware.OLVColumn skillsCertificatesColumn;
		private BrightIdeasSoftware.OLVColumn skillsFillColumn;
		private System.Windows.Forms.TableLayoutPanel journalTopLayoutPanel;
		private System.Windows.Forms.TextBox skillsSearchBox;
		private System.Windows.Forms.TextBox assignedValue;
		private System.Windows.Forms.Label assignedLabel;
		private System.Windows.Forms.Label queueLengthLabel;
		private System.Windows.Forms.TextBox queueLengthValue;
		private System.Windows.Forms.Label queueSizeLabel;
		private System.Windows.Forms.TextBox queueSizeValue;
		private System.Windows.Forms.Label queueSpeedLabel;
		private System.Windows.Forms.TextBox queueSpeedValue;
		private System.Windows.Forms.Button collapseButton;
		private System.Windows.Forms.Button expandButton;
		private System.Windows.Forms.ComboBox skillFilterCombo;
	}
}
