namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class IndustryProfilesAddFactilityDialog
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
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.systemLabel = new System.Windows.Forms.Label();
            this.systemCombo = new System.Windows.Forms.ComboBox();
            this.stationLabel = new System.Windows.Forms.Label();
            this.stationCombo = new System.Windows.Forms.ComboBox();
            this.structureLabel = new System.Windows.Forms.Label();
            this.structureCombo = new System.Windows.Forms.ComboBox();
            this.structureSearchBox = new System.Windows.Forms.TextBox();
            this.structureSearchButton = new System.Windows.Forms.Button();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeValue = new System.Windows.Forms.TextBox();
            this.ownerLabel = new System.Windows.Forms.Label();
            this.ownerValue = new System.Windows.Forms.TextBox();
            this.servicesLabel = new System.Windows.Forms.Label();
            this.servicesValue = new System.Windows.Forms.TextBox();
            this.taxLabel = new System.Windows.Forms.Label();
            this.taxValue = new GalraTec.Controls.CurrencyUpDown();
            this.effectsListView = new BrightIdeasSoftware.FastObjectListView();
            this.effectsNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.effectsValueColumn = new BrightIdeasSoftware.OLVColumn();
            this.fittingImportButton = new System.Windows.Forms.Button();
            this.fittingListView = new BrightIdeasSoftware.FastObjectListView();
            this.fittingSlotColumn = new BrightIdeasSoftware.OLVColumn();
            this.fittingModuleColumn = new BrightIdeasSoftware.OLVColumn();
            this.rigEffectsListView = new BrightIdeasSoftware.FastObjectListView();
            this.rigGroupColumn = new BrightIdeasSoftware.OLVColumn();
            this.rigMeColumn = new BrightIdeasSoftware.OLVColumn();
            this.rigTeColumn = new BrightIdeasSoftware.OLVColumn();
            this.rigCostColumn = new BrightIdeasSoftware.OLVColumn();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.layoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectsListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fittingListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rigEffectsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 4;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.Controls.Add(this.systemLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.systemCombo, 1, 0);
            this.layoutPanel.Controls.Add(this.stationLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.stationCombo, 1, 1);
            this.layoutPanel.Controls.Add(this.structureLabel, 0, 2);
            this.layoutPanel.Controls.Add(this.structureCombo, 1, 2);
            this.layoutPanel.Controls.Add(this.structureSearchBox, 2, 2);
            this.layoutPanel.Controls.Add(this.structureSearchButton, 3, 2);
            this.layoutPanel.Controls.Add(this.typeLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.typeValue, 1, 3);
            this.layoutPanel.Controls.Add(this.ownerLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.ownerValue, 1, 4);
            this.layoutPanel.Controls.Add(this.servicesLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.servicesValue, 1, 5);
            this.layoutPanel.Controls.Add(this.taxLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.taxValue, 1, 6);
            this.layoutPanel.Controls.Add(this.effectsListView, 0, 7);
            this.layoutPanel.Controls.Add(this.fittingImportButton, 3, 7);
            this.layoutPanel.Controls.Add(this.fittingListView, 0, 8);
            this.layoutPanel.Controls.Add(this.rigEffectsListView, 2, 8);
            this.layoutPanel.Controls.Add(this.okButton, 2, 9);
            this.layoutPanel.Controls.Add(this.cancelButton, 3, 9);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new System.Windows.Forms.Padding(10);
            this.layoutPanel.Size = new System.Drawing.Size(860, 560);
            this.layoutPanel.RowCount = 10;
            for (int i = 0; i < 7; i++)
                this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.TabIndex = 0;
            // 
            // systemLabel
            // 
            this.systemLabel.AutoSize = true;
            this.systemLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemLabel.Name = "systemLabel";
            this.systemLabel.Text = "System";
            this.systemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // systemCombo
            // 
            this.systemCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.systemCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.systemCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.systemCombo.FormattingEnabled = true;
            this.systemCombo.Name = "systemCombo";
            this.systemCombo.TabIndex = 1;
            // 
            // stationLabel
            // 
            this.stationLabel.AutoSize = true;
            this.stationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stationLabel.Name = "stationLabel";
            this.stationLabel.Text = "NPC Station";
            this.stationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stationCombo
            // 
            this.stationCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stationCombo.FormattingEnabled = true;
            this.stationCombo.Name = "stationCombo";
            this.stationCombo.TabIndex = 2;
            // 
            // structureLabel
            // 
            this.structureLabel.AutoSize = true;
            this.structureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.structureLabel.Name = "structureLabel";
            this.structureLabel.Text = "Structure";
            this.structureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // structureCombo
            // 
            this.structureCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.structureCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.structureCombo.FormattingEnabled = true;
            this.structureCombo.Name = "structureCombo";
            this.structureCombo.TabIndex = 3;
            // 
            // structureSearchBox
            // 
            this.structureSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.structureSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.structureSearchBox.Name = "structureSearchBox";
            this.structureSearchBox.PlaceholderText = "structure name...";
            this.structureSearchBox.TabIndex = 4;
            // 
            // structureSearchButton
            // 
            this.structureSearchButton.AutoSize = true;
            this.structureSearchButton.Enabled = false;
            this.structureSearchButton.Name = "structureSearchButton";
            this.structureSearchButton.TabIndex = 5;
            this.structureSearchButton.Text = "Structure Search...";
            this.structureSearchButton.UseVisualStyleBackColor = false;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "Type";
            this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // typeValue
            // 
            this.typeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.layoutPanel.SetColumnSpan(this.typeValue, 2);
            this.typeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeValue.Name = "typeValue";
            this.typeValue.ReadOnly = true;
            this.typeValue.TabStop = false;
            // 
            // ownerLabel
            // 
            this.ownerLabel.AutoSize = true;
            this.ownerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Text = "Owner";
            this.ownerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ownerValue
            // 
            this.ownerValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.layoutPanel.SetColumnSpan(this.ownerValue, 2);
            this.ownerValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ownerValue.Name = "ownerValue";
            this.ownerValue.ReadOnly = true;
            this.ownerValue.TabStop = false;
            // 
            // servicesLabel
            // 
            this.servicesLabel.AutoSize = true;
            this.servicesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicesLabel.Name = "servicesLabel";
            this.servicesLabel.Text = "Services";
            this.servicesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // servicesValue
            // 
            this.servicesValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.layoutPanel.SetColumnSpan(this.servicesValue, 2);
            this.servicesValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicesValue.Name = "servicesValue";
            this.servicesValue.ReadOnly = true;
            this.servicesValue.TabStop = false;
            // 
            // taxLabel
            // 
            this.taxLabel.AutoSize = true;
            this.taxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taxLabel.Name = "taxLabel";
            this.taxLabel.Text = "Tax %";
            this.taxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // taxValue
            // 
            this.taxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.taxValue.DecimalPlaces = 2;
            this.taxValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.taxValue.Name = "taxValue";
            this.taxValue.TabIndex = 6;
            // 
            // effectsListView
            // 
            this.effectsListView.AllColumns.Add(this.effectsNameColumn);
            this.effectsListView.AllColumns.Add(this.effectsValueColumn);
            this.effectsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.effectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.effectsNameColumn,
            this.effectsValueColumn});
            this.layoutPanel.SetColumnSpan(this.effectsListView, 3);
            this.effectsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effectsListView.EmptyListMsg = "no structure effects";
            this.effectsListView.FullRowSelect = true;
            this.effectsListView.Name = "effectsListView";
            this.effectsListView.ShowGroups = false;
            this.effectsListView.View = System.Windows.Forms.View.Details;
            this.effectsListView.VirtualMode = true;
            // 
            // effectsNameColumn
            // 
            this.effectsNameColumn.AspectName = "Effect";
            this.effectsNameColumn.Text = "Effect";
            this.effectsNameColumn.Width = 195;
            // 
            // effectsValueColumn
            // 
            this.effectsValueColumn.AspectName = "Value";
            this.effectsValueColumn.AspectToStringFormat = "{0:#,#.# %}";
            this.effectsValueColumn.Text = "Value";
            this.effectsValueColumn.Width = 100;
            // 
            // fittingImportButton
            // 
            this.fittingImportButton.AutoSize = true;
            this.fittingImportButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.fittingImportButton.Enabled = false;
            this.fittingImportButton.Name = "fittingImportButton";
            this.fittingImportButton.TabIndex = 7;
            this.fittingImportButton.Text = "Import Fitting...";
            this.fittingImportButton.UseVisualStyleBackColor = false;
            // 
            // fittingListView
            // 
            this.fittingListView.AllColumns.Add(this.fittingSlotColumn);
            this.fittingListView.AllColumns.Add(this.fittingModuleColumn);
            this.fittingListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fittingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fittingSlotColumn,
            this.fittingModuleColumn});
            this.layoutPanel.SetColumnSpan(this.fittingListView, 2);
            this.fittingListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fittingListView.EmptyListMsg = "no fitting";
            this.fittingListView.FullRowSelect = true;
            this.fittingListView.Name = "fittingListView";
            this.fittingListView.ShowGroups = false;
            this.fittingListView.View = System.Windows.Forms.View.Details;
            this.fittingListView.VirtualMode = true;
            // 
            // fittingSlotColumn
            // 
            this.fittingSlotColumn.AspectName = "Slot";
            this.fittingSlotColumn.Text = "Slot";
            this.fittingSlotColumn.Width = 130;
            // 
            // fittingModuleColumn
            // 
            this.fittingModuleColumn.AspectName = "Module";
            this.fittingModuleColumn.Text = "Module";
            this.fittingModuleColumn.Width = 300;
            // 
            // rigEffectsListView
            // 
            this.rigEffectsListView.AllColumns.Add(this.rigGroupColumn);
            this.rigEffectsListView.AllColumns.Add(this.rigMeColumn);
            this.rigEffectsListView.AllColumns.Add(this.rigTeColumn);
            this.rigEffectsListView.AllColumns.Add(this.rigCostColumn);
            this.rigEffectsListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rigEffectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.rigGroupColumn,
            this.rigMeColumn,
            this.rigTeColumn,
            this.rigCostColumn});
            this.layoutPanel.SetColumnSpan(this.rigEffectsListView, 2);
            this.rigEffectsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rigEffectsListView.EmptyListMsg = "no rig effects found";
            this.rigEffectsListView.FullRowSelect = true;
            this.rigEffectsListView.Name = "rigEffectsListView";
            this.rigEffectsListView.ShowGroups = false;
            this.rigEffectsListView.View = System.Windows.Forms.View.Details;
            this.rigEffectsListView.VirtualMode = true;
            // 
            // rigGroupColumn
            // 
            this.rigGroupColumn.AspectName = "Group";
            this.rigGroupColumn.Text = "Manufacturing Group";
            this.rigGroupColumn.Width = 180;
            // 
            // rigMeColumn
            // 
            this.rigMeColumn.AspectName = "ME";
            this.rigMeColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.rigMeColumn.Text = "ME";
            this.rigMeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rigMeColumn.Width = 70;
            // 
            // rigTeColumn
            // 
            this.rigTeColumn.AspectName = "TE";
            this.rigTeColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.rigTeColumn.Text = "TE";
            this.rigTeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rigTeColumn.Width = 70;
            // 
            // rigCostColumn
            // 
            this.rigCostColumn.AspectName = "CostBonus";
            this.rigCostColumn.AspectToStringFormat = "{0:#,0.# %; -#;\'-\'}";
            this.rigCostColumn.Text = "Cost";
            this.rigCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rigCostColumn.Width = 70;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 8;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = false;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            // 
            // IndustryProfilesAddFactilityDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Controls.Add(this.layoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "IndustryProfilesAddFactilityDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Facility";
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.taxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.effectsListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fittingListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rigEffectsListView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label systemLabel;
        private System.Windows.Forms.ComboBox systemCombo;
        private System.Windows.Forms.Label stationLabel;
        private System.Windows.Forms.ComboBox stationCombo;
        private System.Windows.Forms.Label structureLabel;
        private System.Windows.Forms.ComboBox structureCombo;
        private System.Windows.Forms.TextBox structureSearchBox;
        private System.Windows.Forms.Button structureSearchButton;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.TextBox typeValue;
        private System.Windows.Forms.Label ownerLabel;
        private System.Windows.Forms.TextBox ownerValue;
        private System.Windows.Forms.Label servicesLabel;
        private System.Windows.Forms.TextBox servicesValue;
        private System.Windows.Forms.Label taxLabel;
        private GalraTec.Controls.CurrencyUpDown taxValue;
        private BrightIdeasSoftware.FastObjectListView effectsListView;
        private BrightIdeasSoftware.OLVColumn effectsNameColumn;
        private BrightIdeasSoftware.OLVColumn effectsValueColumn;
        private System.Windows.Forms.Button fittingImportButton;
        private BrightIdeasSoftware.FastObjectListView fittingListView;
        private BrightIdeasSoftware.OLVColumn fittingSlotColumn;
        private BrightIdeasSoftware.OLVColumn fittingModuleColumn;
        private BrightIdeasSoftware.FastObjectListView rigEffectsListView;
        private BrightIdeasSoftware.OLVColumn rigGroupColumn;
        private BrightIdeasSoftware.OLVColumn rigMeColumn;
        private BrightIdeasSoftware.OLVColumn rigTeColumn;
        private BrightIdeasSoftware.OLVColumn rigCostColumn;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
