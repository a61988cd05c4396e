namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class WarehousePanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.warehouseMessage = new System.Windows.Forms.Label();
            this.warehouseLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.rangeCombo = new System.Windows.Forms.ComboBox();
            this.rangeLabel = new System.Windows.Forms.Label();
            this.ownerCombo = new System.Windows.Forms.ComboBox();
            this.scopeLabel = new System.Windows.Forms.Label();
            this.warehouseSectionLabel = new System.Windows.Forms.Label();
            this.warehouseTreeView = new BrightIdeasSoftware.TreeListView();
            this.warehouseLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.warehouseRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.warehouseQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.fillColumn = new BrightIdeasSoftware.OLVColumn();
            this.warehouseLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseTreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // warehouseMessage
            // 
            this.warehouseMessage.AutoSize = true;
            this.warehouseMessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.warehouseMessage.Location = new System.Drawing.Point(113, 0);
            this.warehouseMessage.Margin = new System.Windows.Forms.Padding(0);
            this.warehouseMessage.Name = "warehouseMessage";
            this.warehouseMessage.Size = new System.Drawing.Size(0, 23);
            this.warehouseMessage.TabIndex = 35;
            this.warehouseMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // warehouseLayoutPanel
            // 
            this.warehouseLayoutPanel.AutoSize = true;
            this.warehouseLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.warehouseLayoutPanel.ColumnCount = 8;
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.warehouseLayoutPanel.Controls.Add(this.rangeCombo, 6, 0);
            this.warehouseLayoutPanel.Controls.Add(this.rangeLabel, 5, 0);
            this.warehouseLayoutPanel.Controls.Add(this.ownerCombo, 4, 0);
            this.warehouseLayoutPanel.Controls.Add(this.scopeLabel, 3, 0);
            this.warehouseLayoutPanel.Controls.Add(this.warehouseSectionLabel, 1, 0);
            this.warehouseLayoutPanel.Controls.Add(this.warehouseMessage, 2, 0);
            this.warehouseLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.warehouseLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.warehouseLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.warehouseLayoutPanel.Name = "warehouseLayoutPanel";
            this.warehouseLayoutPanel.RowCount = 2;
            this.warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.warehouseLayoutPanel.Size = new System.Drawing.Size(388, 25);
            this.warehouseLayoutPanel.TabIndex = 6;
            // 
            // rangeCombo
            // 
            this.rangeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.rangeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.rangeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rangeCombo.DropDownWidth = 80;
            this.rangeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rangeCombo.FormattingEnabled = true;
            this.rangeCombo.Location = new System.Drawing.Point(303, 0);
            this.rangeCombo.Margin = new System.Windows.Forms.Padding(0);
            this.rangeCombo.Name = "rangeCombo";
            this.rangeCombo.Size = new System.Drawing.Size(80, 23);
            this.rangeCombo.TabIndex = 56;
            // 
            // rangeLabel
            // 
            this.rangeLabel.AutoSize = true;
            this.rangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rangeLabel.Location = new System.Drawing.Point(263, 0);
            this.rangeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 4);
            this.rangeLabel.Name = "rangeLabel";
            this.rangeLabel.Size = new System.Drawing.Size(40, 19);
            this.rangeLabel.TabIndex = 57;
            this.rangeLabel.Text = "Range";
            this.rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ownerCombo
            // 
            this.ownerCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ownerCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ownerCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ownerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ownerCombo.DropDownWidth = 80;
            this.ownerCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ownerCombo.FormattingEnabled = true;
            this.ownerCombo.Location = new System.Drawing.Point(178, 0);
            this.ownerCombo.Margin = new System.Windows.Forms.Padding(0);
            this.ownerCombo.Name = "ownerCombo";
            this.ownerCombo.Size = new System.Drawing.Size(80, 23);
            this.ownerCombo.TabIndex = 54;
            // 
            // scopeLabel
            // 
            this.scopeLabel.AutoSize = true;
            this.scopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scopeLabel.Location = new System.Drawing.Point(139, 0);
            this.scopeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.scopeLabel.Name = "ownerLabel";
            this.scopeLabel.Size = new System.Drawing.Size(39, 19);
            this.scopeLabel.TabIndex = 55;
            this.scopeLabel.Text = "Scope";
            this.scopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // warehouseSectionLabel
            // 
            this.warehouseSectionLabel.AutoSize = true;
            this.warehouseSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.warehouseSectionLabel.Location = new System.Drawing.Point(5, 0);
            this.warehouseSectionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.warehouseSectionLabel.Name = "warehouseSectionLabel";
            this.warehouseSectionLabel.Size = new System.Drawing.Size(108, 23);
            this.warehouseSectionLabel.TabIndex = 38;
            this.warehouseSectionLabel.Text = "W A R E H O U S E ";
            this.warehouseSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // warehouseTreeView
            // 
            this.warehouseTreeView.AllColumns.Add(this.warehouseLocationColumn);
            this.warehouseTreeView.AllColumns.Add(this.warehouseRegionColumn);
            this.warehouseTreeView.AllColumns.Add(this.warehouseQuantityColumn);
            this.warehouseTreeView.AllColumns.Add(this.fillColumn);
            this.warehouseTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.warehouseTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.warehouseLocationColumn,
            this.warehouseRegionColumn,
            this.warehouseQuantityColumn,
            this.fillColumn});
            this.warehouseTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseTreeView.FullRowSelect = true;
            this.warehouseTreeView.Location = new System.Drawing.Point(0, 25);
            this.warehouseTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.warehouseTreeView.Name = "warehouseListView";
            this.warehouseTreeView.ShowCommandMenuOnRightClick = true;
            this.warehouseTreeView.ShowGroups = false;
            this.warehouseTreeView.ShowItemCountOnGroups = true;
            this.warehouseTreeView.Size = new System.Drawing.Size(388, 196);
            this.warehouseTreeView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.warehouseTreeView.TabIndex = 7;
            this.warehouseTreeView.UseFilterIndicator = true;
            this.warehouseTreeView.UseFiltering = true;
            this.warehouseTreeView.View = System.Windows.Forms.View.Details;
            this.warehouseTreeView.VirtualMode = true;
            // 
            // warehouseLocationColumn
            // 
            this.warehouseLocationColumn.AspectName = "Location";
            this.warehouseLocationColumn.MinimumWidth = 100;
            this.warehouseLocationColumn.Text = "Location";
            this.warehouseLocationColumn.Width = 100;
            // 
            // warehouseRegionColumn
            // 
            this.warehouseRegionColumn.AspectName = "Region";
            this.warehouseRegionColumn.MinimumWidth = 100;
            this.warehouseRegionColumn.Text = "Region";
            this.warehouseRegionColumn.Width = 100;
            // 
            // warehouseQuantityColumn
            // 
            this.warehouseQuantityColumn.AspectName = "Quantity";
            this.warehouseQuantityColumn.AspectToStringFormat = "{0:#,0}";
            this.warehouseQuantityColumn.Text = "Quantity";
            this.warehouseQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.warehouseQuantityColumn.MinimumWidth = 100;
            // 
            // fillColumn
            // 
            this.fillColumn.FillsFreeSpace = true;
            this.fillColumn.Groupable = false;
            this.fillColumn.Hideable = false;
            this.fillColumn.Searchable = false;
            this.fillColumn.ShowTextInHeader = false;
            this.fillColumn.Text = "Fill Column";
            this.fillColumn.UseFiltering = false;
            this.fillColumn.Sortable = false;
            // 
            // WarehousePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.warehouseTreeView);
            this.Controls.Add(this.warehouseLayoutPanel);
            this.Name = "WarehousePanel";
            this.Size = new System.Drawing.Size(388, 221);
            this.warehouseLayoutPanel.ResumeLayout(false);
            this.warehouseLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseTreeView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private BrightIdeasSoftware.TreeListView warehouseTreeView;
        private System.Windows.Forms.TableLayoutPanel warehouseLayoutPanel;
        private System.Windows.Forms.ComboBox ownerCombo;
        private System.Windows.Forms.Label scopeLabel;
        private System.Windows.Forms.Label warehouseSectionLabel;
        private System.Windows.Forms.Label warehouseMessage;
        private BrightIdeasSoftware.OLVColumn warehouseRegionColumn;
        private BrightIdeasSoftware.OLVColumn warehouseLocationColumn;
        private BrightIdeasSoftware.OLVColumn warehouseQuantityColumn;
        private BrightIdeasSoftware.OLVColumn fillColumn;
        private System.Windows.Forms.ComboBox rangeCombo;
        private System.Windows.Forms.Label rangeLabel;
    }
}
