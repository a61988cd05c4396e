namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class AppUpdatePane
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppUpdatePane));
			this.previewUpdatesPanel = new System.Windows.Forms.TableLayoutPanel();
			this.enablePreviewsCheck = new System.Windows.Forms.CheckBox();
			this.previewSection = new System.Windows.Forms.Label();
			this.previewLabel = new System.Windows.Forms.Label();
			this.previewWarningBox = new System.Windows.Forms.TextBox();
			this.fillerLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.installedVersionPanel = new System.Windows.Forms.TableLayoutPanel();
			this.forceAppUpdateButton = new System.Windows.Forms.Button();
			this.forceSdeUpdateButton = new System.Windows.Forms.Button();
			this.newAppVersionLabel = new System.Windows.Forms.Label();
			this.newSdeVersionLabel = new System.Windows.Forms.Label();
			this.installedVersionSection = new System.Windows.Forms.Label();
			this.appVersionLabel = new System.Windows.Forms.Label();
			this.sdeVersionValue = new System.Windows.Forms.TextBox();
			this.sdeVersionLabel = new System.Windows.Forms.Label();
			this.appVersionValue = new System.Windows.Forms.TextBox();
			this.checkUpdatesPanel = new System.Windows.Forms.TableLayoutPanel();
			this.checkUpdatesButton = new System.Windows.Forms.Button();
			this.scrollPanel = new System.Windows.Forms.Panel();
			this.dataExportPanel = new System.Windows.Forms.TableLayoutPanel();
			this.dataExportButton = new System.Windows.Forms.Button();
			this.dataExportSection = new System.Windows.Forms.Label();
			this.dataExportMessage = new System.Windows.Forms.TextBox();
			this.previewUpdatesPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.installedVersionPanel.SuspendLayout();
			this.checkUpdatesPanel.SuspendLayout();
			this.scrollPanel.SuspendLayout();
			this.dataExportPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewUpdatesPanel
			// 
			this.previewUpdatesPanel.AutoSize = true;
			this.previewUpdatesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.previewUpdatesPanel.ColumnCount = 6;
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.previewUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.previewUpdatesPanel.Controls.Add(this.enablePreviewsCheck, 2, 1);
			this.previewUpdatesPanel.Controls.Add(this.previewSection, 1, 0);
			this.previewUpdatesPanel.Controls.Add(this.previewLabel, 1, 1);
			this.previewUpdatesPanel.Controls.Add(this.previewWarningBox, 1, 2);
			this.previewUpdatesPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.previewUpdatesPanel.Location = new System.Drawing.Point(0, 128);
			this.previewUpdatesPanel.Margin = new System.Windows.Forms.Padding(2);
			this.previewUpdatesPanel.Name = "previewUpdatesPanel";
			this.previewUpdatesPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.previewUpdatesPanel.RowCount = 8;
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.previewUpdatesPanel.Size = new System.Drawing.Size(650, 185);
			this.previewUpdatesPanel.TabIndex = 17;
			// 
			// enablePreviewsCheck
			// 
			this.enablePreviewsCheck.AutoSize = true;
			this.enablePreviewsCheck.Dock = System.Windows.Forms.DockStyle.Fill;
			this.enablePreviewsCheck.Location = new System.Drawing.Point(61, 32);
			this.enablePreviewsCheck.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
			this.enablePreviewsCheck.Name = "enablePreviewsCheck";
			this.enablePreviewsCheck.Size = new System.Drawing.Size(550, 19);
			this.enablePreviewsCheck.TabIndex = 3;
			this.enablePreviewsCheck.UseVisualStyleBackColor = true;
			this.enablePreviewsCheck.CheckedChanged += new System.EventHandler(this.enablePreviewsCheck_CheckedChanged);
			// 
			// previewSection
			// 
			this.previewSection.AutoSize = true;
			this.previewUpdatesPanel.SetColumnSpan(this.previewSection, 2);
			this.previewSection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.previewSection.Location = new System.Drawing.Point(16, 15);
			this.previewSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
			this.previewSection.Name = "previewSection";
			this.previewSection.Size = new System.Drawing.Size(592, 15);
			this.previewSection.TabIndex = 4;
			this.previewSection.Text = "Preview Updates";
			this.previewSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// previewLabel
			// 
			this.previewLabel.AutoSize = true;
			this.previewLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewLabel.Location = new System.Drawing.Point(16, 33);
			this.previewLabel.Margin = new System.Windows.Forms.Padding(3);
			this.previewLabel.Name = "previewLabel";
			this.previewLabel.Size = new System.Drawing.Size(42, 15);
			this.previewLabel.TabIndex = 8;
			this.previewLabel.Text = "Enable";
			this.previewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// previewWarningBox
			// 
			this.previewWarningBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.previewUpdatesPanel.SetColumnSpan(this.previewWarningBox, 2);
			this.previewWarningBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewWarningBox.Location = new System.Drawing.Point(14, 54);
			this.previewWarningBox.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.previewWarningBox.Multiline = true;
			this.previewWarningBox.Name = "previewWarningBox";
			this.previewWarningBox.ReadOnly = true;
			this.previewWarningBox.Size = new System.Drawing.Size(596, 130);
			this.previewWarningBox.TabIndex = 99;
			this.previewWarningBox.TabStop = false;
			this.previewWarningBox.Text = resources.GetString("previewWarningBox.Text");
			this.previewWarningBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// fillerLayoutPanel
			// 
			this.fillerLayoutPanel.AutoSize = true;
			this.fillerLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fillerLayoutPanel.ColumnCount = 1;
			this.fillerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.fillerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillerLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.fillerLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
			this.fillerLayoutPanel.Name = "fillerLayoutPanel";
			this.fillerLayoutPanel.RowCount = 1;
			this.fillerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fillerLayoutPanel.Size = new System.Drawing.Size(650, 459);
			this.fillerLayoutPanel.TabIndex = 27;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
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
			// installedVersionPanel
			// 
			this.installedVersionPanel.AutoSize = true;
			this.installedVersionPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.installedVersionPanel.ColumnCount = 6;
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.installedVersionPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.installedVersionPanel.Controls.Add(this.forceAppUpdateButton, 4, 1);
			this.installedVersionPanel.Controls.Add(this.forceSdeUpdateButton, 4, 2);
			this.installedVersionPanel.Controls.Add(this.newAppVersionLabel, 2, 1);
			this.installedVersionPanel.Controls.Add(this.newSdeVersionLabel, 3, 2);
			this.installedVersionPanel.Controls.Add(this.installedVersionSection, 1, 0);
			this.installedVersionPanel.Controls.Add(this.appVersionLabel, 1, 1);
			this.installedVersionPanel.Controls.Add(this.sdeVersionValue, 2, 2);
			this.installedVersionPanel.Controls.Add(this.sdeVersionLabel, 1, 2);
			this.installedVersionPanel.Controls.Add(this.appVersionValue, 2, 1);
			this.installedVersionPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.installedVersionPanel.Location = new System.Drawing.Point(0, 44);
			this.installedVersionPanel.Margin = new System.Windows.Forms.Padding(2);
			this.installedVersionPanel.Name = "installedVersionPanel";
			this.installedVersionPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.installedVersionPanel.RowCount = 8;
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.installedVersionPanel.Size = new System.Drawing.Size(650, 84);
			this.installedVersionPanel.TabIndex = 18;
			// 
			// forceAppUpdateButton
			// 
			this.forceAppUpdateButton.AutoSize = true;
			this.forceAppUpdateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.forceAppUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.forceAppUpdateButton.Location = new System.Drawing.Point(425, 31);
			this.forceAppUpdateButton.Margin = new System.Windows.Forms.Padding(1);
			this.forceAppUpdateButton.Name = "forceAppUpdateButton";
			this.forceAppUpdateButton.Size = new System.Drawing.Size(112, 25);
			this.forceAppUpdateButton.TabIndex = 50;
			this.forceAppUpdateButton.Text = "Force App Update";
			this.forceAppUpdateButton.UseVisualStyleBackColor = true;
			this.forceAppUpdateButton.Click += new System.EventHandler(this.forceAppUpdateButton_Click);
			// 
			// forceSdeUpdateButton
			// 
			this.forceSdeUpdateButton.AutoSize = true;
			this.forceSdeUpdateButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.forceSdeUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.forceSdeUpdateButton.Location = new System.Drawing.Point(425, 58);
			this.forceSdeUpdateButton.Margin = new System.Windows.Forms.Padding(1);
			this.forceSdeUpdateButton.Name = "forceSdeUpdateButton";
			this.forceSdeUpdateButton.Size = new System.Drawing.Size(112, 25);
			this.forceSdeUpdateButton.TabIndex = 49;
			this.forceSdeUpdateButton.Text = "Force Sde Update";
			this.forceSdeUpdateButton.UseVisualStyleBackColor = true;
			this.forceSdeUpdateButton.Click += new System.EventHandler(this.forceSdeUpdateButton_Click);
			// 
			// newAppVersionLabel
			// 
			this.newAppVersionLabel.AutoSize = true;
			this.newAppVersionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.newAppVersionLabel.Location = new System.Drawing.Point(422, 30);
			this.newAppVersionLabel.Margin = new System.Windows.Forms.Padding(10, 0, 2, 0);
			this.newAppVersionLabel.Name = "newAppVersionLabel";
			this.newAppVersionLabel.Size = new System.Drawing.Size(1, 27);
			this.newAppVersionLabel.TabIndex = 10;
			this.newAppVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// newSdeVersionLabel
			// 
			this.newSdeVersionLabel.AutoSize = true;
			this.newSdeVersionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.newSdeVersionLabel.Location = new System.Drawing.Point(422, 57);
			this.newSdeVersionLabel.Margin = new System.Windows.Forms.Padding(10, 0, 2, 0);
			this.newSdeVersionLabel.Name = "newSdeVersionLabel";
			this.newSdeVersionLabel.Size = new System.Drawing.Size(1, 27);
			this.newSdeVersionLabel.TabIndex = 11;
			this.newSdeVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// installedVersionSection
			// 
			this.installedVersionSection.AutoSize = true;
			this.installedVersionPanel.SetColumnSpan(this.installedVersionSection, 2);
			this.installedVersionSection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.installedVersionSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.installedVersionSection.Location = new System.Drawing.Point(16, 15);
			this.installedVersionSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
			this.installedVersionSection.Name = "installedVersionSection";
			this.installedVersionSection.Size = new System.Drawing.Size(393, 15);
			this.installedVersionSection.TabIndex = 4;
			this.installedVersionSection.Text = "Installed Version";
			this.installedVersionSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// appVersionLabel
			// 
			this.appVersionLabel.AutoSize = true;
			this.appVersionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appVersionLabel.Location = new System.Drawing.Point(15, 30);
			this.appVersionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.appVersionLabel.Name = "appVersionLabel";
			this.appVersionLabel.Size = new System.Drawing.Size(70, 27);
			this.appVersionLabel.TabIndex = 8;
			this.appVersionLabel.Text = "App Version";
			this.appVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sdeVersionValue
			// 
			this.sdeVersionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sdeVersionValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sdeVersionValue.Location = new System.Drawing.Point(88, 60);
			this.sdeVersionValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.sdeVersionValue.Name = "sdeVersionValue";
			this.sdeVersionValue.ReadOnly = true;
			this.sdeVersionValue.Size = new System.Drawing.Size(323, 23);
			this.sdeVersionValue.TabIndex = 2;
			// 
			// sdeVersionLabel
			// 
			this.sdeVersionLabel.AutoSize = true;
			this.sdeVersionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sdeVersionLabel.Location = new System.Drawing.Point(15, 57);
			this.sdeVersionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.sdeVersionLabel.Name = "sdeVersionLabel";
			this.sdeVersionLabel.Size = new System.Drawing.Size(70, 27);
			this.sdeVersionLabel.TabIndex = 0;
			this.sdeVersionLabel.Text = "Sde Version";
			this.sdeVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// appVersionValue
			// 
			this.appVersionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.appVersionValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appVersionValue.Location = new System.Drawing.Point(88, 33);
			this.appVersionValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.appVersionValue.Name = "appVersionValue";
			this.appVersionValue.ReadOnly = true;
			this.appVersionValue.Size = new System.Drawing.Size(323, 23);
			this.appVersionValue.TabIndex = 1;
			// 
			// checkUpdatesPanel
			// 
			this.checkUpdatesPanel.AutoSize = true;
			this.checkUpdatesPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.checkUpdatesPanel.ColumnCount = 6;
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkUpdatesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.checkUpdatesPanel.Controls.Add(this.checkUpdatesButton, 1, 0);
			this.checkUpdatesPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkUpdatesPanel.Location = new System.Drawing.Point(0, 0);
			this.checkUpdatesPanel.Name = "checkUpdatesPanel";
			this.checkUpdatesPanel.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
			this.checkUpdatesPanel.RowCount = 8;
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.checkUpdatesPanel.Size = new System.Drawing.Size(650, 44);
			this.checkUpdatesPanel.TabIndex = 0;
			this.checkUpdatesPanel.TabStop = true;
			// 
			// checkUpdatesButton
			// 
			this.checkUpdatesButton.AutoSize = true;
			this.checkUpdatesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.checkUpdatesButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkUpdatesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.checkUpdatesButton.Location = new System.Drawing.Point(19, 11);
			this.checkUpdatesButton.Margin = new System.Windows.Forms.Padding(1);
			this.checkUpdatesButton.Name = "checkUpdatesButton";
			this.checkUpdatesButton.Size = new System.Drawing.Size(124, 27);
			this.checkUpdatesButton.TabIndex = 0;
			this.checkUpdatesButton.Text = "Check for updates...";
			this.checkUpdatesButton.UseVisualStyleBackColor = false;
			this.checkUpdatesButton.Click += new System.EventHandler(this.checkUpdatesButton_Click);
			// 
			// scrollPanel
			// 
			this.scrollPanel.AutoScroll = true;
			this.scrollPanel.AutoSize = true;
			this.scrollPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.scrollPanel.Controls.Add(this.dataExportPanel);
			this.scrollPanel.Controls.Add(this.previewUpdatesPanel);
			this.scrollPanel.Controls.Add(this.installedVersionPanel);
			this.scrollPanel.Controls.Add(this.checkUpdatesPanel);
			this.scrollPanel.Controls.Add(this.fillerLayoutPanel);
			this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollPanel.Location = new System.Drawing.Point(0, 0);
			this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
			this.scrollPanel.Name = "scrollPanel";
			this.scrollPanel.Size = new System.Drawing.Size(650, 459);
			this.scrollPanel.TabIndex = 0;
			// 
			// dataExportPanel
			// 
			this.dataExportPanel.AutoSize = true;
			this.dataExportPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dataExportPanel.ColumnCount = 6;
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dataExportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.dataExportPanel.Controls.Add(this.dataExportButton, 1, 2);
			this.dataExportPanel.Controls.Add(this.dataExportSection, 1, 0);
			this.dataExportPanel.Controls.Add(this.dataExportMessage, 1, 1);
			this.dataExportPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.dataExportPanel.Location = new System.Drawing.Point(0, 313);
			this.dataExportPanel.Margin = new System.Windows.Forms.Padding(2);
			this.dataExportPanel.Name = "dataExportPanel";
			this.dataExportPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			this.dataExportPanel.RowCount = 8;
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.dataExportPanel.Size = new System.Drawing.Size(650, 104);
			this.dataExportPanel.TabIndex = 100;
			// 
			// dataExportButton
			// 
			this.dataExportButton.AutoSize = true;
			this.dataExportButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.dataExportButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataExportButton.Location = new System.Drawing.Point(14, 78);
			this.dataExportButton.Margin = new System.Windows.Forms.Padding(1);
			this.dataExportButton.Name = "dataExportButton";
			this.dataExportButton.Size = new System.Drawing.Size(87, 25);
			this.dataExportButton.TabIndex = 100;
			this.dataExportButton.Text = "Export Data...";
			this.dataExportButton.UseVisualStyleBackColor = true;
			this.dataExportButton.Click += new System.EventHandler(this.dataExportButton_Click);
			// 
			// dataExportSection
			// 
			this.dataExportSection.AutoSize = true;
			this.dataExportPanel.SetColumnSpan(this.dataExportSection, 2);
			this.dataExportSection.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataExportSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.dataExportSection.Location = new System.Drawing.Point(16, 15);
			this.dataExportSection.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
			this.dataExportSection.Name = "dataExportSection";
			this.dataExportSection.Size = new System.Drawing.Size(592, 15);
			this.dataExportSection.TabIndex = 4;
			this.dataExportSection.Text = "Data Export";
			this.dataExportSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataExportMessage
			// 
			this.dataExportMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataExportPanel.SetColumnSpan(this.dataExportMessage, 2);
			this.dataExportMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataExportMessage.Location = new System.Drawing.Point(14, 33);
			this.dataExportMessage.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
			this.dataExportMessage.Multiline = true;
			this.dataExportMessage.Name = "dataExportMessage";
			this.dataExportMessage.ReadOnly = true;
			this.dataExportMessage.Size = new System.Drawing.Size(596, 43);
			this.dataExportMessage.TabIndex = 99;
			this.dataExportMessage.TabStop = false;
			this.dataExportMessage.Text = "\r\nExport data for import to GalraTec3\r\n";
			this.dataExportMessage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// AppUpdatePane
			// 
			this.AcceptButton = this.checkUpdatesButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(650, 459);
			this.Controls.Add(this.scrollPanel);
			this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "AppUpdatePane";
			this.Text = "Updates Settings";
			this.previewUpdatesPanel.ResumeLayout(false);
			this.previewUpdatesPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.installedVersionPanel.ResumeLayout(false);
			this.installedVersionPanel.PerformLayout();
			this.checkUpdatesPanel.ResumeLayout(false);
			this.checkUpdatesPanel.PerformLayout();
			this.scrollPanel.ResumeLayout(false);
			this.scrollPanel.PerformLayout();
			this.dataExportPanel.ResumeLayout(false);
			this.dataExportPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel previewUpdatesPanel;
		private System.Windows.Forms.Label previewSection;
		private System.Windows.Forms.Label previewLabel;
		private System.Windows.Forms.TableLayoutPanel fillerLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TableLayoutPanel installedVersionPanel;
		private System.Windows.Forms.Label installedVersionSection;
		private System.Windows.Forms.Label appVersionLabel;
		private System.Windows.Forms.TextBox sdeVersionValue;
		private System.Windows.Forms.Label sdeVersionLabel;
		private System.Windows.Forms.TextBox appVersionValue;
		private System.Windows.Forms.TableLayoutPanel checkUpdatesPanel;
		private System.Windows.Forms.Button checkUpdatesButton;
		private System.Windows.Forms.CheckBox enablePreviewsCheck;
		private System.Windows.Forms.TextBox previewWarningBox;
		private System.Windows.Forms.Label newAppVersionLabel;
		private System.Windows.Forms.Label newSdeVersionLabel;
		private System.Windows.Forms.Button forceSdeUpdateButton;
		private System.Windows.Forms.Button forceAppUpdateButton;
		private System.Windows.Forms.Panel scrollPanel;
		private System.Windows.Forms.TableLayoutPanel dataExportPanel;
		private System.Windows.Forms.Label dataExportSection;
		private System.Windows.Forms.TextBox dataExportMessage;
		private System.Windows.Forms.Button dataExportButton;
	}
}
