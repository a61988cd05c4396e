namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    partial class EsiSyncSettingsPane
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
            topLayoutPanel = new TableLayoutPanel();
            profileLabel = new Label();
            profileCombo = new ComboBox();
            newProfileButton = new Button();
            renameProfileButton = new Button();
            deleteProfileButton = new Button();
            resetProfilesButton = new Button();
            esiSyncOnStartupCheck = new CheckBox();
            esiSyncRestTimeLabel = new Label();
            esiSyncRestTimeValue = new NumericUpDown();
            modulesTreeView = new BrightIdeasSoftware.TreeListView();
            modulesNameColumn = new BrightIdeasSoftware.OLVColumn();
            modulesEnabledColumn = new BrightIdeasSoftware.OLVColumn();
            modulesFrequencyColumn = new BrightIdeasSoftware.OLVColumn();
            modulesNextSyncColumn = new BrightIdeasSoftware.OLVColumn();
            modulesLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            modulesEsiRateColumn = new BrightIdeasSoftware.OLVColumn();
            modulesDescriptionColumn = new BrightIdeasSoftware.OLVColumn();
            modulesSortColumn = new BrightIdeasSoftware.OLVColumn();
            topLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)esiSyncRestTimeValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)modulesTreeView).BeginInit();
            SuspendLayout();
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.ColumnCount = 8;
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.Controls.Add(profileLabel, 0, 0);
            topLayoutPanel.Controls.Add(profileCombo, 1, 0);
            topLayoutPanel.Controls.Add(newProfileButton, 2, 0);
            topLayoutPanel.Controls.Add(renameProfileButton, 3, 0);
            topLayoutPanel.Controls.Add(deleteProfileButton, 4, 0);
            topLayoutPanel.Controls.Add(resetProfilesButton, 7, 0);
            topLayoutPanel.Controls.Add(esiSyncOnStartupCheck, 1, 1);
            topLayoutPanel.Controls.Add(esiSyncRestTimeLabel, 2, 1);
            topLayoutPanel.Controls.Add(esiSyncRestTimeValue, 3, 1);
            topLayoutPanel.SetColumnSpan(esiSyncRestTimeLabel, 1);
            topLayoutPanel.Dock = DockStyle.Top;
            topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.Padding = new Padding(4);
            topLayoutPanel.RowCount = 2;
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.Size = new System.Drawing.Size(1000, 70);
            topLayoutPanel.TabIndex = 0;
            // 
            // profileLabel
            // 
            profileLabel.AutoSize = true;
            profileLabel.Dock = DockStyle.Fill;
            profileLabel.Name = "profileLabel";
            profileLabel.Text = "Sync Profile";
            profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // profileCombo
            // 
            profileCombo.Dock = DockStyle.Fill;
            profileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            profileCombo.FlatStyle = FlatStyle.Flat;
            profileCombo.FormattingEnabled = true;
            profileCombo.Name = "profileCombo";
            profileCombo.TabIndex = 0;
            // 
            // newProfileButton
            // 
            newProfileButton.AutoSize = true;
            newProfileButton.Name = "newProfileButton";
            newProfileButton.TabIndex = 1;
            newProfileButton.Text = "New...";
            newProfileButton.UseVisualStyleBackColor = true;
            newProfileButton.Click += NewProfileButton_Click;
            // 
            // renameProfileButton
            // 
            renameProfileButton.AutoSize = true;
            renameProfileButton.Name = "renameProfileButton";
            renameProfileButton.TabIndex = 2;
            renameProfileButton.Text = "Rename...";
            renameProfileButton.UseVisualStyleBackColor = true;
            renameProfileButton.Click += RenameProfileButton_Click;
            // 
            // deleteProfileButton
            // 
            deleteProfileButton.AutoSize = true;
            deleteProfileButton.Name = "deleteProfileButton";
            deleteProfileButton.TabIndex = 3;
            deleteProfileButton.Text = "Delete";
            deleteProfileButton.UseVisualStyleBackColor = true;
            deleteProfileButton.Click += DeleteProfileButton_Click;
            // 
            // resetProfilesButton
            // 
            resetProfilesButton.AutoSize = true;
            resetProfilesButton.Name = "resetProfilesButton";
            resetProfilesButton.TabIndex = 4;
            resetProfilesButton.Text = "Reset Profiles...";
            resetProfilesButton.UseVisualStyleBackColor = true;
            resetProfilesButton.Click += ResetProfilesButton_Click;
            // 
            // esiSyncOnStartupCheck
            // 
            esiSyncOnStartupCheck.AutoSize = true;
            esiSyncOnStartupCheck.Name = "esiSyncOnStartupCheck";
            esiSyncOnStartupCheck.TabIndex = 5;
            esiSyncOnStartupCheck.Text = "Esi sync on startup";
            // 
            // esiSyncRestTimeLabel
            // 
            esiSyncRestTimeLabel.AutoSize = true;
            esiSyncRestTimeLabel.Dock = DockStyle.Fill;
            esiSyncRestTimeLabel.Name = "esiSyncRestTimeLabel";
            esiSyncRestTimeLabel.Text = "Rest time (hours)";
            esiSyncRestTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // esiSyncRestTimeValue
            // 
            esiSyncRestTimeValue.Maximum = new decimal(new int[] { 168, 0, 0, 0 });
            esiSyncRestTimeValue.Name = "esiSyncRestTimeValue";
            esiSyncRestTimeValue.Size = new System.Drawing.Size(60, 23);
            esiSyncRestTimeValue.TabIndex = 6;
            // 
            // modulesTreeView
            //
            modulesTreeView.AllColumns.Add(modulesNameColumn);
            modulesTreeView.AllColumns.Add(modulesEnabledColumn);
            modulesTreeView.AllColumns.Add(modulesFrequencyColumn);
            modulesTreeView.AllColumns.Add(modulesNextSyncColumn);
            modulesTreeView.AllColumns.Add(modulesLastUpdatedColumn);
            modulesTreeView.AllColumns.Add(modulesEsiRateColumn);
            modulesTreeView.AllColumns.Add(modulesDescriptionColumn);
            modulesTreeView.AllColumns.Add(modulesSortColumn);
            modulesTreeView.BorderStyle = BorderStyle.None;
            modulesTreeView.Columns.AddRange(new ColumnHeader[] { modulesNameColumn, modulesEnabledColumn, modulesFrequencyColumn, modulesNextSyncColumn, modulesLastUpdatedColumn, modulesEsiRateColumn, modulesDescriptionColumn });
            modulesTreeView.Dock = DockStyle.Fill;
            modulesTreeView.EmptyListMsg = "loading...";
            modulesTreeView.FullRowSelect = true;
            modulesTreeView.Name = "modulesTreeView";
            modulesTreeView.ShowGroups = false;
            modulesTreeView.TabIndex = 7;
            modulesTreeView.View = View.Details;
            modulesTreeView.VirtualMode = true;
            // 
            // modulesNameColumn
            // 
            modulesNameColumn.AspectName = "Name";
            modulesNameColumn.IsEditable = false;
            modulesNameColumn.Text = "Module";
            modulesNameColumn.Width = 220;
            // 
            // modulesEnabledColumn
            // 
            modulesEnabledColumn.AspectName = "Enabled";
            modulesEnabledColumn.IsEditable = false;
            modulesEnabledColumn.Text = "Enabled";
            modulesEnabledColumn.Width = 60;
            // 
            // modulesFrequencyColumn
            // 
            modulesFrequencyColumn.AspectName = "Frequency";
            modulesFrequencyColumn.IsEditable = true;
            modulesFrequencyColumn.Text = "Frequency";
            modulesFrequencyColumn.Width = 130;
            // 
            // modulesNextSyncColumn
            // 
            modulesNextSyncColumn.AspectName = "NextSync";
            modulesNextSyncColumn.IsEditable = false;
            modulesNextSyncColumn.Text = "Next Sync";
            modulesNextSyncColumn.Width = 90;
            // 
            // modulesLastUpdatedColumn
            // 
            modulesLastUpdatedColumn.AspectName = "LastUpdated";
            modulesLastUpdatedColumn.AspectToStringFormat = "{0:yyyy-MM-dd HH:mm}";
            modulesLastUpdatedColumn.IsEditable = false;
            modulesLastUpdatedColumn.Text = "Last Updated";
            modulesLastUpdatedColumn.Width = 120;
            // 
            // modulesEsiRateColumn
            // 
            modulesEsiRateColumn.AspectName = "EsiRate";
            modulesEsiRateColumn.IsEditable = false;
            modulesEsiRateColumn.Text = "Esi Cache";
            modulesEsiRateColumn.Width = 80;
            // 
            // modulesDescriptionColumn
            // 
            modulesDescriptionColumn.AspectName = "Description";
            modulesDescriptionColumn.IsEditable = false;
            modulesDescriptionColumn.Text = "Description";
            modulesDescriptionColumn.Width = 250;
            // 
            // modulesSortColumn
            // 
            modulesSortColumn.AspectName = "SortOrder";
            modulesSortColumn.IsEditable = false;
            modulesSortColumn.IsVisible = false;
            modulesSortColumn.Text = "Order";
            // 
            // EsiSyncSettingsPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(modulesTreeView);
            Controls.Add(topLayoutPanel);
            Name = "EsiSyncSettingsPane";
            Text = "Esi Sync Settings";
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)esiSyncRestTimeValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)modulesTreeView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private TableLayoutPanel topLayoutPanel;
        private Label profileLabel;
        private ComboBox profileCombo;
        private Button newProfileButton;
        private Button renameProfileButton;
        private Button deleteProfileButton;
        private Button resetProfilesButton;
        private CheckBox esiSyncOnStartupCheck;
        private Label esiSyncRestTimeLabel;
        private NumericUpDown esiSyncRestTimeValue;
        private BrightIdeasSoftware.TreeListView modulesTreeView;
        private BrightIdeasSoftware.OLVColumn modulesNameColumn;
        private BrightIdeasSoftware.OLVColumn modulesEnabledColumn;
        private BrightIdeasSoftware.OLVColumn modulesFrequencyColumn;
        private BrightIdeasSoftware.OLVColumn modulesNextSyncColumn;
        private BrightIdeasSoftware.OLVColumn modulesLastUpdatedColumn;
        private BrightIdeasSoftware.OLVColumn modulesEsiRateColumn;
        private BrightIdeasSoftware.OLVColumn modulesDescriptionColumn;
        private BrightIdeasSoftware.OLVColumn modulesSortColumn;
    }
}
