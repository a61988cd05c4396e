namespace GalraTec.Core.UI.Workspace.Accounting
{
    partial class TraderPivotPane
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.subjectCombo = new System.Windows.Forms.ComboBox();
            this.timelineLabel = new System.Windows.Forms.Label();
            this.timelineCombo = new System.Windows.Forms.ComboBox();
            this.tertiaryLabel = new System.Windows.Forms.Label();
            this.tertiaryCombo = new System.Windows.Forms.ComboBox();
            this.secondaryLabel = new System.Windows.Forms.Label();
            this.secondaryCombo = new System.Windows.Forms.ComboBox();
            this.primaryLabel = new System.Windows.Forms.Label();
            this.primaryCombo = new System.Windows.Forms.ComboBox();
            this.buySellLabel = new System.Windows.Forms.Label();
            this.buySellCombo = new System.Windows.Forms.ComboBox();
            this.buildReportButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAmountColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemTypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvPercentColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.reportTreeListView = new BrightIdeasSoftware.TreeListView();
            this.topLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).BeginInit();
            this.SuspendLayout();
            // 
            // sellOptionsRemainVolColumn
            // 
            this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.sellOptionsRemainVolColumn.IsVisible = false;
            this.sellOptionsRemainVolColumn.MinimumWidth = 50;
            this.sellOptionsRemainVolColumn.Text = "Remaining";
            this.sellOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 14;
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
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.topLayoutPanel.Controls.Add(this.subjectLabel, 1, 0);
            this.topLayoutPanel.Controls.Add(this.subjectCombo, 2, 0);
            this.topLayoutPanel.Controls.Add(this.timelineLabel, 1, 2);
            this.topLayoutPanel.Controls.Add(this.timelineCombo, 2, 2);
            this.topLayoutPanel.Controls.Add(this.tertiaryLabel, 3, 2);
            this.topLayoutPanel.Controls.Add(this.tertiaryCombo, 4, 2);
            this.topLayoutPanel.Controls.Add(this.secondaryLabel, 3, 1);
            this.topLayoutPanel.Controls.Add(this.secondaryCombo, 4, 1);
            this.topLayoutPanel.Controls.Add(this.primaryLabel, 3, 0);
            this.topLayoutPanel.Controls.Add(this.primaryCombo, 4, 0);
            this.topLayoutPanel.Controls.Add(this.buySellLabel, 1, 1);
            this.topLayoutPanel.Controls.Add(this.buySellCombo, 2, 1);
            this.topLayoutPanel.Controls.Add(this.buildReportButton, 12, 2);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.topLayoutPanel.Size = new System.Drawing.Size(1038, 84);
            this.topLayoutPanel.TabIndex = 1;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectLabel.Location = new System.Drawing.Point(7, 0);
            this.subjectLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(86, 27);
            this.subjectLabel.TabIndex = 27;
            this.subjectLabel.Text = "Subject";
            this.subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // subjectCombo
            // 
            this.subjectCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.subjectCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.subjectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subjectCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subjectCombo.FormattingEnabled = true;
            this.subjectCombo.Location = new System.Drawing.Point(97, 2);
            this.subjectCombo.Margin = new System.Windows.Forms.Padding(2);
            this.subjectCombo.Name = "subjectCombo";
            this.subjectCombo.Size = new System.Drawing.Size(137, 23);
            this.subjectCombo.TabIndex = 26;
            // 
            // timelineLabel
            // 
            this.timelineLabel.AutoSize = true;
            this.timelineLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timelineLabel.Location = new System.Drawing.Point(7, 54);
            this.timelineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.timelineLabel.Name = "timelineLabel";
            this.timelineLabel.Size = new System.Drawing.Size(86, 29);
            this.timelineLabel.TabIndex = 25;
            this.timelineLabel.Text = "Timeline";
            this.timelineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timelineCombo
            // 
            this.timelineCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.timelineCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.timelineCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timelineCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.timelineCombo.FormattingEnabled = true;
            this.timelineCombo.Location = new System.Drawing.Point(97, 56);
            this.timelineCombo.Margin = new System.Windows.Forms.Padding(2);
            this.timelineCombo.Name = "timelineCombo";
            this.timelineCombo.Size = new System.Drawing.Size(137, 23);
            this.timelineCombo.TabIndex = 24;
            // 
            // tertiaryLabel
            // 
            this.tertiaryLabel.AutoSize = true;
            this.tertiaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tertiaryLabel.Location = new System.Drawing.Point(238, 54);
            this.tertiaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tertiaryLabel.Name = "tertiaryLabel";
            this.tertiaryLabel.Size = new System.Drawing.Size(92, 29);
            this.tertiaryLabel.TabIndex = 23;
            this.tertiaryLabel.Text = "Tertiary Pivot";
            this.tertiaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tertiaryCombo
            // 
            this.tertiaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tertiaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tertiaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tertiaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tertiaryCombo.FormattingEnabled = true;
            this.tertiaryCombo.Location = new System.Drawing.Point(334, 56);
            this.tertiaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.tertiaryCombo.Name = "tertiaryCombo";
            this.tertiaryCombo.Size = new System.Drawing.Size(137, 23);
            this.tertiaryCombo.TabIndex = 22;
            // 
            // secondaryLabel
            // 
            this.secondaryLabel.AutoSize = true;
            this.secondaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondaryLabel.Location = new System.Drawing.Point(238, 27);
            this.secondaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.Size = new System.Drawing.Size(92, 27);
            this.secondaryLabel.TabIndex = 21;
            this.secondaryLabel.Text = "Secondary Pivot";
            this.secondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // secondaryCombo
            // 
            this.secondaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.secondaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.secondaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.secondaryCombo.FormattingEnabled = true;
            this.secondaryCombo.Location = new System.Drawing.Point(334, 29);
            this.secondaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.secondaryCombo.Name = "secondaryCombo";
            this.secondaryCombo.Size = new System.Drawing.Size(137, 23);
            this.secondaryCombo.TabIndex = 20;
            // 
            // primaryLabel
            // 
            this.primaryLabel.AutoSize = true;
            this.primaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primaryLabel.Location = new System.Drawing.Point(238, 0);
            this.primaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.Size = new System.Drawing.Size(92, 27);
            this.primaryLabel.TabIndex = 19;
            this.primaryLabel.Text = "Primary Pivot";
            this.primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // primaryCombo
            // 
            this.primaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.primaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.primaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.primaryCombo.FormattingEnabled = true;
            this.primaryCombo.Location = new System.Drawing.Point(334, 2);
            this.primaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.primaryCombo.Name = "primaryCombo";
            this.primaryCombo.Size = new System.Drawing.Size(137, 23);
            this.primaryCombo.TabIndex = 18;
            // 
            // buySellLabel
            // 
            this.buySellLabel.AutoSize = true;
            this.buySellLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buySellLabel.Location = new System.Drawing.Point(7, 27);
            this.buySellLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buySellLabel.Name = "buySellLabel";
            this.buySellLabel.Size = new System.Drawing.Size(86, 27);
            this.buySellLabel.TabIndex = 17;
            this.buySellLabel.Text = "Trade Direction";
            this.buySellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buySellCombo
            // 
            this.buySellCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.buySellCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.buySellCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buySellCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buySellCombo.FormattingEnabled = true;
            this.buySellCombo.Location = new System.Drawing.Point(97, 29);
            this.buySellCombo.Margin = new System.Windows.Forms.Padding(2);
            this.buySellCombo.Name = "buySellCombo";
            this.buySellCombo.Size = new System.Drawing.Size(137, 23);
            this.buySellCombo.TabIndex = 16;
            // 
            // buildReportButton
            // 
            this.buildReportButton.AutoSize = true;
            this.buildReportButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buildReportButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildReportButton.Location = new System.Drawing.Point(949, 56);
            this.buildReportButton.Margin = new System.Windows.Forms.Padding(2);
            this.buildReportButton.Name = "buildReportButton";
            this.buildReportButton.Size = new System.Drawing.Size(82, 25);
            this.buildReportButton.TabIndex = 0;
            this.buildReportButton.Text = "Build Report";
            this.buildReportButton.UseVisualStyleBackColor = true;
            this.buildReportButton.Click += new System.EventHandler(this.BuildReportButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1038, 84);
            this.topPanel.TabIndex = 9;
            // 
            // olvFillColumn
            // 
            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.ShowTextInHeader = false;
            this.olvFillColumn.Text = "";
            this.olvFillColumn.Width = 100;
            // 
            // olvAmountColumn
            // 
            this.olvAmountColumn.AspectName = "Isk";
            this.olvAmountColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvAmountColumn.IsVisible = false;
            this.olvAmountColumn.MinimumWidth = 100;
            this.olvAmountColumn.Text = "Amount";
            this.olvAmountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvAmountColumn.Width = 100;
            // 
            // olvTransactionsColumn
            // 
            this.olvTransactionsColumn.AspectName = "Trans";
            this.olvTransactionsColumn.AspectToStringFormat = "{0:#,0}";
            this.olvTransactionsColumn.MinimumWidth = 100;
            this.olvTransactionsColumn.Text = "Transactions";
            this.olvTransactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvTransactionsColumn.Width = 100;
            // 
            // olvItemTypeColumn
            // 
            this.olvItemTypeColumn.AspectName = "TypeName";
            this.olvItemTypeColumn.MinimumWidth = 100;
            this.olvItemTypeColumn.Text = "Type";
            this.olvItemTypeColumn.Width = 100;
            // 
            // olvPercentColumn
            // 
            this.olvPercentColumn.AspectName = "Percent";
            this.olvPercentColumn.AspectToStringFormat = "{0:P}";
            this.olvPercentColumn.MinimumWidth = 100;
            this.olvPercentColumn.Text = "%";
            this.olvPercentColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvPercentColumn.Width = 100;
            // 
            // olvQuantityColumn
            // 
            this.olvQuantityColumn.AspectName = "Quantity";
            this.olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            this.olvQuantityColumn.MinimumWidth = 88;
            this.olvQuantityColumn.Text = "Items Sold";
            this.olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvQuantityColumn.Width = 88;
            // 
            // olvSecurityColumn
            // 
            this.olvSecurityColumn.AspectName = "SecurityGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.Hideable = false;
            this.olvSecurityColumn.MaximumWidth = 60;
            this.olvSecurityColumn.MinimumWidth = 60;
            this.olvSecurityColumn.Text = "Sec";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvItemNameColumn
            // 
            this.olvItemNameColumn.AspectName = "Name";
            this.olvItemNameColumn.Hideable = false;
            this.olvItemNameColumn.Text = "Name";
            // 
            // reportTreeListView
            // 
            this.reportTreeListView.AllColumns.Add(this.olvItemNameColumn);
            this.reportTreeListView.AllColumns.Add(this.olvSecurityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvAmountColumn);
            this.reportTreeListView.AllColumns.Add(this.olvPercentColumn);
            this.reportTreeListView.AllColumns.Add(this.olvQuantityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvTransactionsColumn);
            this.reportTreeListView.AllColumns.Add(this.olvFillColumn);
            this.reportTreeListView.AllowColumnReorder = true;
            this.reportTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvItemNameColumn,
            this.olvSecurityColumn,
            this.olvAmountColumn,
            this.olvPercentColumn,
            this.olvQuantityColumn,
            this.olvTransactionsColumn,
            this.olvFillColumn});
            this.reportTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTreeListView.EmptyListMsg = "no report data";
            this.reportTreeListView.FullRowSelect = true;
            this.reportTreeListView.IncludeColumnHeadersInCopy = true;
            this.reportTreeListView.Location = new System.Drawing.Point(0, 84);
            this.reportTreeListView.Margin = new System.Windows.Forms.Padding(2);
            this.reportTreeListView.Name = "reportTreeListView";
            this.reportTreeListView.ShowCommandMenuOnRightClick = true;
            this.reportTreeListView.ShowGroups = false;
            this.reportTreeListView.Size = new System.Drawing.Size(1038, 582);
            this.reportTreeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.reportTreeListView.TabIndex = 8;
            this.reportTreeListView.TriggerCellOverEventsWhenOverHeader = false;
            this.reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.reportTreeListView.UseFilterIndicator = true;
            this.reportTreeListView.UseFiltering = true;
            this.reportTreeListView.UseOverlays = false;
            this.reportTreeListView.View = System.Windows.Forms.View.Details;
            this.reportTreeListView.VirtualMode = true;
            // 
            // TraderPivotPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1038, 666);
            this.Controls.Add(this.reportTreeListView);
            this.Controls.Add(this.topPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TraderPivotPane";
            this.Text = "Trader Performance Report";
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).EndInit();
            this.ResumeLayout(false);
        }

        private BrightIdeasSoftware.OLVColumn sellOptionsRemainVolColumn;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Button buildReportButton;
        private System.Windows.Forms.Panel topPanel;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
        private BrightIdeasSoftware.OLVColumn olvAmountColumn;
        private BrightIdeasSoftware.OLVColumn olvTransactionsColumn;
        private BrightIdeasSoftware.OLVColumn olvItemTypeColumn;
        private BrightIdeasSoftware.OLVColumn olvPercentColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
        private BrightIdeasSoftware.TreeListView reportTreeListView;
        private System.Windows.Forms.Label buySellLabel;
        private System.Windows.Forms.ComboBox buySellCombo;
        private System.Windows.Forms.Label secondaryLabel;
        private System.Windows.Forms.ComboBox secondaryCombo;
        private System.Windows.Forms.Label primaryLabel;
        private System.Windows.Forms.ComboBox primaryCombo;
        private System.Windows.Forms.Label timelineLabel;
        private System.Windows.Forms.ComboBox timelineCombo;
        private System.Windows.Forms.Label tertiaryLabel;
        private System.Windows.Forms.ComboBox tertiaryCombo;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.ComboBox subjectCombo;
    }
}
