namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class AdjustedPricesPane
    {
        private System.ComponentModel.IContainer components = null!;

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
            topPanel = new Panel();
            topLayoutPanel = new TableLayoutPanel();
            expiresLabel = new Label();
            expires = new TextBox();
            searchBox = new TextBox();
            lastModifiedLabel = new Label();
            lastModified = new TextBox();
            refreshButton = new Button();
            modelListView = new BrightIdeasSoftware.FastObjectListView();
            olvTypeColumn = new BrightIdeasSoftware.OLVColumn();
            olvAvgPriceColumn = new BrightIdeasSoftware.OLVColumn();
            olvAdjPriceColumn = new BrightIdeasSoftware.OLVColumn();
            olvGroupColumn = new BrightIdeasSoftware.OLVColumn();
            olvCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)modelListView).BeginInit();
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
            topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
            topLayoutPanel.Controls.Add(expires, 12, 1);
            topLayoutPanel.Controls.Add(searchBox, 5, 2);
            topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
            topLayoutPanel.Controls.Add(lastModified, 12, 0);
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
            searchBox.Location = new Point(12, 54);
            searchBox.Margin = new Padding(7, 2, 1, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search cost index";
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
            refreshButton.Text = "Update Prices";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += RefreshButton_Click;
            // 
            // modelListView
            // 
            modelListView.AllColumns.Add(olvTypeColumn);
            modelListView.AllColumns.Add(olvAvgPriceColumn);
            modelListView.AllColumns.Add(olvAdjPriceColumn);
            modelListView.AllColumns.Add(olvGroupColumn);
            modelListView.AllColumns.Add(olvCategoryColumn);
            modelListView.AllowColumnReorder = true;
            modelListView.BorderStyle = BorderStyle.None;
            modelListView.Columns.AddRange(new ColumnHeader[] { olvTypeColumn, olvAvgPriceColumn, olvAdjPriceColumn, olvGroupColumn, olvCategoryColumn, olvFillColumn });
            modelListView.Dock = DockStyle.Fill;
            modelListView.EmptyListMsg = "no adjusted prices  found";
            modelListView.FullRowSelect = true;
            modelListView.IncludeColumnHeadersInCopy = true;
            modelListView.Location = new Point(0, 87);
            modelListView.Margin = new Padding(2);
            modelListView.Name = "modelListView";
            modelListView.ShowCommandMenuOnRightClick = true;
            modelListView.ShowGroups = false;
            modelListView.Size = new Size(1391, 626);
            modelListView.Sorting = SortOrder.Ascending;
            modelListView.TabIndex = 3;
            modelListView.TriggerCellOverEventsWhenOverHeader = false;
            modelListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            modelListView.UseFilterIndicator = true;
            modelListView.UseFiltering = true;
            modelListView.UseOverlays = false;
            modelListView.View = View.Details;
            modelListView.VirtualMode = true;
            // 
            // olvTypeColumn
            // 
            olvTypeColumn.AspectName = "TypeName";
            olvTypeColumn.Text = "Type";
            // 
            // olvAvgPriceColumn
            // 
            olvAvgPriceColumn.AspectName = "AveragePrice";
            olvAvgPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvAvgPriceColumn.Text = "Avg Price";
            olvAvgPriceColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvAdjPriceColumn
            // 
            olvAdjPriceColumn.AspectName = "AdjustedPrice";
            olvAdjPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvAdjPriceColumn.Text = "Adjusted Price";
            olvAdjPriceColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvGroupColumn
            // 
            olvGroupColumn.AspectName = "Group";
            olvGroupColumn.Text = "Group";
            // 
            // olvCategoryColumn
            // 
            olvCategoryColumn.AspectName = "Category";
            olvCategoryColumn.Text = "Category";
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
            // AdjustedPricesPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1391, 713);
            Controls.Add(modelListView);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new Padding(2);
            Name = "AdjustedPricesPane";
            Text = "Adjusted Prices";
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)modelListView).EndInit();
            ResumeLayout(false);
        }

        private Panel topPanel;
        private TableLayoutPanel topLayoutPanel;
        private Label lastModifiedLabel;
        private TextBox lastModified;
        private Button refreshButton;
        private TextBox searchBox;
        private Label expiresLabel;
        private TextBox expires;
        private BrightIdeasSoftware.FastObjectListView modelListView;
        private BrightIdeasSoftware.OLVColumn olvGroupColumn;
        private BrightIdeasSoftware.OLVColumn olvAvgPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvAdjPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvCategoryColumn;
        private BrightIdeasSoftware.OLVColumn olvTypeColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
    }
}
