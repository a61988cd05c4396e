namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class WarehousePanel2 {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            warehouseLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ageLabel = new System.Windows.Forms.Label();
            ownerCombo = new System.Windows.Forms.ComboBox();
            scopeLabel = new System.Windows.Forms.Label();
            warehouseSectionLabel = new System.Windows.Forms.Label();
            warehouseMessage = new System.Windows.Forms.Label();
            warehouseTreeView = new BrightIdeasSoftware.TreeListView();
            warehouseLocationColumn = new BrightIdeasSoftware.OLVColumn();
            warehouseRegionColumn = new BrightIdeasSoftware.OLVColumn();
            warehouseQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            fillColumn = new BrightIdeasSoftware.OLVColumn();
            warehouseLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)warehouseTreeView).BeginInit();
            SuspendLayout();
            // 
            // warehouseLayoutPanel
            // 
            warehouseLayoutPanel.AutoSize = true;
            warehouseLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            warehouseLayoutPanel.ColumnCount = 8;
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            warehouseLayoutPanel.Controls.Add(ageLabel, 2, 0);
            warehouseLayoutPanel.Controls.Add(ownerCombo, 5, 0);
            warehouseLayoutPanel.Controls.Add(scopeLabel, 4, 0);
            warehouseLayoutPanel.Controls.Add(warehouseSectionLabel, 1, 0);
            warehouseLayoutPanel.Controls.Add(warehouseMessage, 2, 0);
            warehouseLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            warehouseLayoutPanel.Location = new System.Drawing.Point(0, 0);
            warehouseLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            warehouseLayoutPanel.Name = "warehouseLayoutPanel";
            warehouseLayoutPanel.RowCount = 2;
            warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            warehouseLayoutPanel.Size = new System.Drawing.Size(388, 25);
            warehouseLayoutPanel.TabIndex = 6;
            // 
            // ageLabel
            // 
            ageLabel.AutoSize = true;
            ageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            ageLabel.Location = new System.Drawing.Point(113, 0);
            ageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            ageLabel.MaximumSize = new System.Drawing.Size(0, 19);
            ageLabel.Name = "ageLabel";
            ageLabel.Size = new System.Drawing.Size(111, 19);
            ageLabel.TabIndex = 56;
            ageLabel.TabStop = true;
            ageLabel.Text = "Refresh Now!";
            ageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ownerCombo
            // 
            ownerCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            ownerCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            ownerCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            ownerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ownerCombo.DropDownWidth = 80;
            ownerCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ownerCombo.FormattingEnabled = true;
            ownerCombo.Location = new System.Drawing.Point(263, 0);
            ownerCombo.Margin = new System.Windows.Forms.Padding(0);
            ownerCombo.Name = "ownerCombo";
            ownerCombo.Size = new System.Drawing.Size(120, 23);
            ownerCombo.TabIndex = 54;
            // 
            // scopeLabel
            // 
            scopeLabel.AutoSize = true;
            scopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            scopeLabel.Location = new System.Drawing.Point(224, 0);
            scopeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            scopeLabel.Name = "scopeLabel";
            scopeLabel.Size = new System.Drawing.Size(39, 19);
            scopeLabel.TabIndex = 55;
            scopeLabel.Text = "Scope";
            scopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // warehouseSectionLabel
            // 
            warehouseSectionLabel.AutoSize = true;
            warehouseSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            warehouseSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            warehouseSectionLabel.Location = new System.Drawing.Point(5, 0);
            warehouseSectionLabel.Margin = new System.Windows.Forms.Padding(0);
            warehouseSectionLabel.Name = "warehouseSectionLabel";
            warehouseSectionLabel.Size = new System.Drawing.Size(108, 23);
            warehouseSectionLabel.TabIndex = 38;
            warehouseSectionLabel.Text = "W A R E H O U S E ";
            warehouseSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // warehouseMessage
            // 
            warehouseMessage.AutoSize = true;
            warehouseMessage.Dock = System.Windows.Forms.DockStyle.Left;
            warehouseMessage.Location = new System.Drawing.Point(113, 0);
            warehouseMessage.Margin = new System.Windows.Forms.Padding(0);
            warehouseMessage.Name = "warehouseMessage";
            warehouseMessage.Size = new System.Drawing.Size(0, 23);
            warehouseMessage.TabIndex = 35;
            warehouseMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // warehouseTreeView
            // 
            warehouseTreeView.AllColumns.Add(warehouseLocationColumn);
            warehouseTreeView.AllColumns.Add(warehouseRegionColumn);
            warehouseTreeView.AllColumns.Add(warehouseQuantityColumn);
            warehouseTreeView.AllColumns.Add(fillColumn);
            warehouseTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            warehouseTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { warehouseLocationColumn, warehouseRegionColumn, warehouseQuantityColumn, fillColumn });
            warehouseTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            warehouseTreeView.EmptyListMsg = "no items found";
            warehouseTreeView.FullRowSelect = true;
            warehouseTreeView.Location = new System.Drawing.Point(0, 25);
            warehouseTreeView.Margin = new System.Windows.Forms.Padding(0);
            warehouseTreeView.Name = "warehouseTreeView";
            warehouseTreeView.ShowCommandMenuOnRightClick = true;
            warehouseTreeView.ShowGroups = false;
            warehouseTreeView.ShowItemCountOnGroups = true;
            warehouseTreeView.Size = new System.Drawing.Size(388, 196);
            warehouseTreeView.Sorting = System.Windows.Forms.SortOrder.Descending;
            warehouseTreeView.TabIndex = 7;
            warehouseTreeView.UseFilterIndicator = true;
            warehouseTreeView.UseFiltering = true;
            warehouseTreeView.View = System.Windows.Forms.View.Details;
            warehouseTreeView.VirtualMode = true;
            // 
            // warehouseLocationColumn
            // 
            warehouseLocationColumn.AspectName = "Location";
            warehouseLocationColumn.MinimumWidth = 100;
            warehouseLocationColumn.Text = "Location";
            warehouseLocationColumn.Width = 100;
            // 
            // warehouseRegionColumn
            // 
            warehouseRegionColumn.AspectName = "Region";
            warehouseRegionColumn.MinimumWidth = 100;
            warehouseRegionColumn.Text = "Region";
            warehouseRegionColumn.Width = 100;
            // 
            // warehouseQuantityColumn
            // 
            warehouseQuantityColumn.AspectName = "Quantity";
            warehouseQuantityColumn.AspectToStringFormat = "{0:#,0}";
            warehouseQuantityColumn.MinimumWidth = 100;
            warehouseQuantityColumn.Text = "Quantity";
            warehouseQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            warehouseQuantityColumn.Width = 100;
            // 
            // fillColumn
            // 
            fillColumn.FillsFreeSpace = true;
            fillColumn.Groupable = false;
            fillColumn.Hideable = false;
            fillColumn.Searchable = false;
            fillColumn.ShowTextInHeader = false;
            fillColumn.Sortable = false;
            fillColumn.Text = "Fill Column";
            fillColumn.UseFiltering = false;
            // 
            // WarehousePanel2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(warehouseTreeView);
            Controls.Add(warehouseLayoutPanel);
            Name = "WarehousePanel2";
            Size = new System.Drawing.Size(388, 221);
            warehouseLayoutPanel.ResumeLayout(false);
            warehouseLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)warehouseTreeView).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel warehouseLayoutPanel;
        private System.Windows.Forms.ComboBox ownerCombo;
        private System.Windows.Forms.Label scopeLabel;
        private System.Windows.Forms.Label warehouseSectionLabel;
        private System.Windows.Forms.Label warehouseMessage;
        private BrightIdeasSoftware.TreeListView warehouseTreeView;
        private BrightIdeasSoftware.OLVColumn warehouseLocationColumn;
        private BrightIdeasSoftware.OLVColumn warehouseRegionColumn;
        private BrightIdeasSoftware.OLVColumn warehouseQuantityColumn;
        private BrightIdeasSoftware.OLVColumn fillColumn;
        private System.Windows.Forms.Label ageLabel;
    }
}
