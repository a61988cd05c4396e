namespace GalraTec.Core.UI.Workspace.Market
{
    partial class AppraisalPane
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
            components = new System.ComponentModel.Container();
            assetDetailsSplitter = new System.Windows.Forms.Splitter();
            sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            tradeHubLabel = new System.Windows.Forms.Label();
            tradeHubCombo = new System.Windows.Forms.ComboBox();
            timelineLabel = new System.Windows.Forms.Label();
            timelineCombo = new System.Windows.Forms.ComboBox();
            tertiaryLabel = new System.Windows.Forms.Label();
            tertiaryCombo = new System.Windows.Forms.ComboBox();
            secondaryLabel = new System.Windows.Forms.Label();
            secondaryCombo = new System.Windows.Forms.ComboBox();
            primaryLabel = new System.Windows.Forms.Label();
            primaryCombo = new System.Windows.Forms.ComboBox();
            priceLabel = new System.Windows.Forms.Label();
            priceCombo = new System.Windows.Forms.ComboBox();
            appraiseButton = new System.Windows.Forms.Button();
            topPanel = new System.Windows.Forms.Panel();
            olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            olvTotalValueColumn = new BrightIdeasSoftware.OLVColumn();
            olvPriceColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemGroupColumn = new BrightIdeasSoftware.OLVColumn();
            olvVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemTypeColumn = new BrightIdeasSoftware.OLVColumn();
            olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            reportTreeListView = new BrightIdeasSoftware.TreeListView();
            pasteBox = new System.Windows.Forms.TextBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pasteButton = new System.Windows.Forms.Button();

            topLayoutPanel.SuspendLayout();
            topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)reportTreeListView).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // assetDetailsSplitter
            // 
            assetDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            assetDetailsSplitter.Location = new System.Drawing.Point(0, 318);
            assetDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            assetDetailsSplitter.Name = "assetDetailsSplitter";
            assetDetailsSplitter.Size = new System.Drawing.Size(1038, 4);
            assetDetailsSplitter.TabIndex = 10;
            assetDetailsSplitter.TabStop = false;
            // 
            // sellOptionsRemainVolColumn
            // 
            sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            sellOptionsRemainVolColumn.IsVisible = false;
            sellOptionsRemainVolColumn.MinimumWidth = 50;
            sellOptionsRemainVolColumn.Text = "Remaining";
            sellOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 14;
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.Controls.Add(tradeHubLabel, 1, 0);
            topLayoutPanel.Controls.Add(tradeHubCombo, 2, 0);
            topLayoutPanel.Controls.Add(timelineLabel, 1, 2);
            topLayoutPanel.Controls.Add(timelineCombo, 2, 2);
            topLayoutPanel.Controls.Add(tertiaryLabel, 3, 2);
            topLayoutPanel.Controls.Add(tertiaryCombo, 4, 2);
            topLayoutPanel.Controls.Add(secondaryLabel, 3, 1);
            topLayoutPanel.Controls.Add(secondaryCombo, 4, 1);
            topLayoutPanel.Controls.Add(primaryLabel, 3, 0);
            topLayoutPanel.Controls.Add(primaryCombo, 4, 0);
            topLayoutPanel.Controls.Add(priceLabel, 1, 1);
            topLayoutPanel.Controls.Add(priceCombo, 2, 1);
            topLayoutPanel.Controls.Add(appraiseButton, 12, 2);
            topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            topLayoutPanel.Size = new System.Drawing.Size(1038, 85);
            topLayoutPanel.TabIndex = 1;
            // 
            // tradeHubLabel
            // 
            tradeHubLabel.AutoSize = true;
            tradeHubLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            tradeHubLabel.Location = new System.Drawing.Point(7, 0);
            tradeHubLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            tradeHubLabel.Name = "tradeHubLabel";
            tradeHubLabel.Size = new System.Drawing.Size(72, 27);
            tradeHubLabel.TabIndex = 27;
            tradeHubLabel.Text = "Trade Hub";
            tradeHubLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tradeHubCombo
            // 
            tradeHubCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            tradeHubCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            tradeHubCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tradeHubCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tradeHubCombo.FormattingEnabled = true;
            tradeHubCombo.Location = new System.Drawing.Point(83, 2);
            tradeHubCombo.Margin = new System.Windows.Forms.Padding(2);
            tradeHubCombo.Name = "tradeHubCombo";
            tradeHubCombo.Size = new System.Drawing.Size(137, 23);
            tradeHubCombo.TabIndex = 26;
            // 
            // timelineLabel
            // 
            timelineLabel.AutoSize = true;
            timelineLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            timelineLabel.Location = new System.Drawing.Point(7, 54);
            timelineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            timelineLabel.Name = "timelineLabel";
            timelineLabel.Size = new System.Drawing.Size(72, 29);
            timelineLabel.TabIndex = 25;
            timelineLabel.Text = "Timeline";
            timelineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            timelineLabel.Visible = false;
            // 
            // timelineCombo
            // 
            timelineCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            timelineCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            timelineCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            timelineCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            timelineCombo.FormattingEnabled = true;
            timelineCombo.Location = new System.Drawing.Point(83, 56);
            timelineCombo.Margin = new System.Windows.Forms.Padding(2);
            timelineCombo.Name = "timelineCombo";
            timelineCombo.Size = new System.Drawing.Size(137, 23);
            timelineCombo.TabIndex = 24;
            timelineCombo.Visible = false;
            // 
            // tertiaryLabel
            // 
            tertiaryLabel.AutoSize = true;
            tertiaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            tertiaryLabel.Location = new System.Drawing.Point(224, 54);
            tertiaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            tertiaryLabel.Name = "tertiaryLabel";
            tertiaryLabel.Size = new System.Drawing.Size(92, 29);
            tertiaryLabel.TabIndex = 23;
            tertiaryLabel.Text = "Tertiary Pivot";
            tertiaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            tertiaryLabel.Visible = false;
            // 
            // tertiaryCombo
            // 
            tertiaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            tertiaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            tertiaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tertiaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            tertiaryCombo.FormattingEnabled = true;
            tertiaryCombo.Location = new System.Drawing.Point(320, 56);
            tertiaryCombo.Margin = new System.Windows.Forms.Padding(2);
            tertiaryCombo.Name = "tertiaryCombo";
            tertiaryCombo.Size = new System.Drawing.Size(137, 23);
            tertiaryCombo.TabIndex = 22;
            tertiaryCombo.Visible = false;
            // 
            // secondaryLabel
            // 
            secondaryLabel.AutoSize = true;
            secondaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            secondaryLabel.Location = new System.Drawing.Point(224, 27);
            secondaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            secondaryLabel.Name = "secondaryLabel";
            secondaryLabel.Size = new System.Drawing.Size(92, 27);
            secondaryLabel.TabIndex = 21;
            secondaryLabel.Text = "Secondary Pivot";
            secondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            secondaryLabel.Visible = false;
            // 
            // secondaryCombo
            // 
            secondaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            secondaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            secondaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            secondaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            secondaryCombo.FormattingEnabled = true;
            secondaryCombo.Location = new System.Drawing.Point(320, 29);
            secondaryCombo.Margin = new System.Windows.Forms.Padding(2);
            secondaryCombo.Name = "secondaryCombo";
            secondaryCombo.Size = new System.Drawing.Size(137, 23);
            secondaryCombo.TabIndex = 20;
            secondaryCombo.Visible = false;
            // 
            // primaryLabel
            // 
            primaryLabel.AutoSize = true;
            primaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            primaryLabel.Location = new System.Drawing.Point(224, 0);
            primaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            primaryLabel.Name = "primaryLabel";
            primaryLabel.Size = new System.Drawing.Size(92, 27);
            primaryLabel.TabIndex = 19;
            primaryLabel.Text = "Primary Pivot";
            primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            primaryLabel.Visible = false;
            // 
            // primaryCombo
            // 
            primaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            primaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            primaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            primaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            primaryCombo.FormattingEnabled = true;
            primaryCombo.Location = new System.Drawing.Point(320, 2);
            primaryCombo.Margin = new System.Windows.Forms.Padding(2);
            primaryCombo.Name = "primaryCombo";
            primaryCombo.Size = new System.Drawing.Size(137, 23);
            primaryCombo.TabIndex = 18;
            primaryCombo.Visible = false;
            // 
            // priceLabel
            // 
            priceLabel.AutoSize = true;
            priceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            priceLabel.Location = new System.Drawing.Point(7, 27);
            priceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            priceLabel.Name = "priceLabel";
            priceLabel.Size = new System.Drawing.Size(72, 27);
            priceLabel.TabIndex = 17;
            priceLabel.Text = "Price Source";
            priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // priceCombo
            // 
            priceCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            priceCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            priceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            priceCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            priceCombo.FormattingEnabled = true;
            priceCombo.Location = new System.Drawing.Point(83, 29);
            priceCombo.Margin = new System.Windows.Forms.Padding(2);
            priceCombo.Name = "priceCombo";
            priceCombo.Size = new System.Drawing.Size(137, 23);
            priceCombo.TabIndex = 16;
            // 
            // appraiseButton
            // 
            appraiseButton.AutoSize = true;
            appraiseButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            appraiseButton.Dock = System.Windows.Forms.DockStyle.Fill;
            appraiseButton.Location = new System.Drawing.Point(968, 56);
            appraiseButton.Margin = new System.Windows.Forms.Padding(2);
            appraiseButton.Name = "appraiseButton";
            appraiseButton.Size = new System.Drawing.Size(63, 25);
            appraiseButton.TabIndex = 0;
            appraiseButton.Text = "Appraise";
            appraiseButton.UseVisualStyleBackColor = true;
            appraiseButton.Click += BuildReportButton_Click;
            // 
            // topPanel
            // 
            topPanel.AutoSize = true;
            topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.Margin = new System.Windows.Forms.Padding(2);
            topPanel.Name = "topPanel";
            topPanel.Size = new System.Drawing.Size(1038, 85);
            topPanel.TabIndex = 9;
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Text = "";
            olvFillColumn.Width = 100;
            // 
            // olvTotalValueColumn
            // 
            olvTotalValueColumn.AspectName = "Value";
            olvTotalValueColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            olvTotalValueColumn.MinimumWidth = 100;
            olvTotalValueColumn.Text = "Value (isk)";
            olvTotalValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvTotalValueColumn.Width = 100;
            // 
            // olvPriceColumn
            // 
            olvPriceColumn.AspectName = "UnitPrice";
            olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvPriceColumn.IsVisible = false;
            olvPriceColumn.MinimumWidth = 100;
            olvPriceColumn.Text = "Unit Price";
            olvPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvPriceColumn.Width = 100;
            // 
            // olvItemGroupColumn
            // 
            olvItemGroupColumn.AspectName = "Group";
            olvItemGroupColumn.MinimumWidth = 100;
            olvItemGroupColumn.Text = "Group";
            olvItemGroupColumn.Width = 100;
            // 
            // olvVolumeColumn
            // 
            olvVolumeColumn.AspectName = "Volume";
            olvVolumeColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            olvVolumeColumn.MinimumWidth = 100;
            olvVolumeColumn.Text = "Volume (m3)";
            olvVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvVolumeColumn.Width = 100;
            // 
            // olvItemVolumeColumn
            // 
            olvItemVolumeColumn.AspectName = "UnitVolume";
            olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;' '}";
            olvItemVolumeColumn.IsVisible = false;
            olvItemVolumeColumn.MinimumWidth = 100;
            olvItemVolumeColumn.Text = "Item Volume (m3)";
            olvItemVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvItemVolumeColumn.Width = 100;
            // 
            // olvItemTypeColumn
            // 
            olvItemTypeColumn.AspectName = "TypeName";
            olvItemTypeColumn.MinimumWidth = 100;
            olvItemTypeColumn.Text = "Type";
            olvItemTypeColumn.Width = 100;
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            olvQuantityColumn.MinimumWidth = 88;
            olvQuantityColumn.Text = "Quantity";
            olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            olvQuantityColumn.Width = 88;
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.Hideable = false;
            olvSecurityColumn.MaximumWidth = 60;
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvItemNameColumn
            // 
            olvItemNameColumn.AspectName = "Name";
            olvItemNameColumn.Hideable = false;
            olvItemNameColumn.Text = "Name";
            // 
            // olvItemCategoryColumn
            // 
            olvItemCategoryColumn.AspectName = "Category";
            olvItemCategoryColumn.MinimumWidth = 100;
            olvItemCategoryColumn.Text = "Category";
            olvItemCategoryColumn.Width = 100;
            // 
            // reportTreeListView
            // 
            reportTreeListView.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] { olvItemNameColumn, olvSecurityColumn, olvPriceColumn, olvQuantityColumn, olvTotalValueColumn, olvFillColumn });
            reportTreeListView.AllowColumnReorder = true;
            reportTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            reportTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvItemNameColumn, olvSecurityColumn, olvTotalValueColumn, olvPriceColumn, olvQuantityColumn, olvFillColumn });
            reportTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            reportTreeListView.EmptyListMsg = "no report data";
            reportTreeListView.FullRowSelect = true;
            reportTreeListView.IncludeColumnHeadersInCopy = true;
            reportTreeListView.Location = new System.Drawing.Point(0, 322);
            reportTreeListView.Margin = new System.Windows.Forms.Padding(2);
            reportTreeListView.Name = "reportTreeListView";
            reportTreeListView.ShowCommandMenuOnRightClick = true;
            reportTreeListView.ShowGroups = false;
            reportTreeListView.Size = new System.Drawing.Size(1038, 344);
            reportTreeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            reportTreeListView.TabIndex = 8;
            reportTreeListView.TriggerCellOverEventsWhenOverHeader = false;
            reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            reportTreeListView.UseFilterIndicator = true;
            reportTreeListView.UseFiltering = true;
            reportTreeListView.UseOverlays = false;
            reportTreeListView.View = System.Windows.Forms.View.Details;
            reportTreeListView.VirtualMode = true;
            // 
            // pasteBox
            // 
            tableLayoutPanel1.SetColumnSpan(pasteBox, 3);
            pasteBox.Dock = System.Windows.Forms.DockStyle.Fill;
            pasteBox.Location = new System.Drawing.Point(1, 26);
            pasteBox.Margin = new System.Windows.Forms.Padding(1);
            pasteBox.Multiline = true;
            pasteBox.Name = "pasteBox";
            pasteBox.PlaceholderText = "paste items to be appraised here";
            pasteBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            pasteBox.Size = new System.Drawing.Size(1036, 206);
            pasteBox.TabIndex = 11;
            pasteBox.WordWrap = false;
            pasteBox.TextChanged += pasteBox_TextChanged;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(pasteButton, 0, 0);
            tableLayoutPanel1.Controls.Add(pasteBox, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 85);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1038, 233);
            tableLayoutPanel1.TabIndex = 12;
            // 
            // pasteButton
            // 
            pasteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            pasteButton.Location = new System.Drawing.Point(1, 1);
            pasteButton.Margin = new System.Windows.Forms.Padding(1);
            pasteButton.Name = "pasteButton";
            pasteButton.Size = new System.Drawing.Size(75, 23);
            pasteButton.TabIndex = 13;
            pasteButton.Text = "Paste";
            pasteButton.UseVisualStyleBackColor = true;
            pasteButton.Visible = false;
            // 
            // AppraisalPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1038, 666);
            CloseButton = false;
            CloseButtonVisible = false;
            Controls.Add(reportTreeListView);
            Controls.Add(assetDetailsSplitter);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(topPanel);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "AppraisalPane";
            Text = "Appraisal";
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)reportTreeListView).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Splitter assetDetailsSplitter;
        private BrightIdeasSoftware.OLVColumn sellOptionsRemainVolColumn;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.ComboBox priceCombo;
        private System.Windows.Forms.Label timelineLabel;
        private System.Windows.Forms.ComboBox timelineCombo;
        private System.Windows.Forms.Label tertiaryLabel;
        private System.Windows.Forms.ComboBox tertiaryCombo;
        private System.Windows.Forms.Label secondaryLabel;
        private System.Windows.Forms.ComboBox secondaryCombo;
        private System.Windows.Forms.Label primaryLabel;
        private System.Windows.Forms.ComboBox primaryCombo;
        private System.Windows.Forms.Button appraiseButton;
        private System.Windows.Forms.Panel topPanel;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
        private BrightIdeasSoftware.OLVColumn olvTotalValueColumn;
        private BrightIdeasSoftware.OLVColumn olvPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvItemGroupColumn;
        private BrightIdeasSoftware.OLVColumn olvVolumeColumn;
        private BrightIdeasSoftware.OLVColumn olvItemVolumeColumn;
        private BrightIdeasSoftware.OLVColumn olvItemTypeColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
        private BrightIdeasSoftware.OLVColumn olvItemCategoryColumn;
        private BrightIdeasSoftware.TreeListView reportTreeListView;
        private System.Windows.Forms.Label tradeHubLabel;
        private System.Windows.Forms.ComboBox tradeHubCombo;
        private System.Windows.Forms.TextBox pasteBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button pasteButton;
    }
}
