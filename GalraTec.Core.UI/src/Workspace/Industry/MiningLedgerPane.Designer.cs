namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class MiningLedgerPane : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Label lastModifiedLabel;
        private System.Windows.Forms.TextBox lastModified;
        private System.Windows.Forms.Label dayUnitsLabel;
        private System.Windows.Forms.TextBox dayUnits;
        private System.Windows.Forms.Label weekUnitsLabel;
        private System.Windows.Forms.TextBox weekUnits;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.TextBox searchBox;
        private System.Windows.Forms.Label expiresLabel;
        private System.Windows.Forms.TextBox expires;
        private System.Windows.Forms.Label weekValueLabel;
        private System.Windows.Forms.TextBox weekValue;
        private System.Windows.Forms.Label dayValueLabel;
        private System.Windows.Forms.TextBox dayValue;
        private System.Windows.Forms.Label monthValueLabel;
        private System.Windows.Forms.TextBox monthValue;
        private System.Windows.Forms.Label monthUnitsLabel;
        private System.Windows.Forms.TextBox monthUnits;

        private BrightIdeasSoftware.FastObjectListView ledgerListView;
        private BrightIdeasSoftware.OLVColumn olvDateColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvLocationColumn;
        private BrightIdeasSoftware.OLVColumn olvTypeNameColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvTotalColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;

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
            topPanel = new System.Windows.Forms.Panel();
            topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            monthValueLabel = new System.Windows.Forms.Label();
            monthValue = new System.Windows.Forms.TextBox();
            monthUnitsLabel = new System.Windows.Forms.Label();
            monthUnits = new System.Windows.Forms.TextBox();
            weekValueLabel = new System.Windows.Forms.Label();
            weekValue = new System.Windows.Forms.TextBox();
            dayValueLabel = new System.Windows.Forms.Label();
            dayValue = new System.Windows.Forms.TextBox();
            expiresLabel = new System.Windows.Forms.Label();
            expires = new System.Windows.Forms.TextBox();
            searchBox = new System.Windows.Forms.TextBox();
            lastModifiedLabel = new System.Windows.Forms.Label();
            lastModified = new System.Windows.Forms.TextBox();
            dayUnitsLabel = new System.Windows.Forms.Label();
            dayUnits = new System.Windows.Forms.TextBox();
            weekUnitsLabel = new System.Windows.Forms.Label();
            weekUnits = new System.Windows.Forms.TextBox();
            refreshButton = new System.Windows.Forms.Button();
            ledgerListView = new BrightIdeasSoftware.FastObjectListView();
            olvDateColumn = new BrightIdeasSoftware.OLVColumn();
            olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            olvLocationColumn = new BrightIdeasSoftware.OLVColumn();
            olvTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            olvPriceColumn = new BrightIdeasSoftware.OLVColumn();
            olvTotalColumn = new BrightIdeasSoftware.OLVColumn();
            olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ledgerListView).BeginInit();
            SuspendLayout();
            // 
            // topPanel
            // 
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            topPanel.Location = new System.Drawing.Point(0, 0);
            topPanel.Margin = new System.Windows.Forms.Padding(2);
            topPanel.Name = "topPanel";
            topPanel.Size = new System.Drawing.Size(1391, 87);
            topPanel.TabIndex = 2;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 14;
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            topLayoutPanel.Controls.Add(monthValueLabel, 3, 2);
            topLayoutPanel.Controls.Add(monthValue, 4, 2);
            topLayoutPanel.Controls.Add(monthUnitsLabel, 1, 2);
            topLayoutPanel.Controls.Add(monthUnits, 2, 2);
            topLayoutPanel.Controls.Add(weekValueLabel, 3, 1);
            topLayoutPanel.Controls.Add(weekValue, 4, 1);
            topLayoutPanel.Controls.Add(dayValueLabel, 3, 0);
            topLayoutPanel.Controls.Add(dayValue, 4, 0);
            topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
            topLayoutPanel.Controls.Add(expires, 12, 1);
            topLayoutPanel.Controls.Add(searchBox, 5, 2);
            topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
            topLayoutPanel.Controls.Add(lastModified, 12, 0);
            topLayoutPanel.Controls.Add(dayUnitsLabel, 1, 0);
            topLayoutPanel.Controls.Add(dayUnits, 2, 0);
            topLayoutPanel.Controls.Add(weekUnitsLabel, 1, 1);
            topLayoutPanel.Controls.Add(weekUnits, 2, 1);
            topLayoutPanel.Controls.Add(refreshButton, 12, 2);
            topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            topLayoutPanel.Size = new System.Drawing.Size(1391, 87);
            topLayoutPanel.TabIndex = 1;
            // 
            // monthValueLabel
            // 
            monthValueLabel.AutoSize = true;
            monthValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            monthValueLabel.Location = new System.Drawing.Point(240, 52);
            monthValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            monthValueLabel.Name = "monthValueLabel";
            monthValueLabel.Size = new System.Drawing.Size(94, 27);
            monthValueLabel.TabIndex = 48;
            monthValueLabel.Text = "30d Value Mined";
            monthValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // monthValue
            // 
            monthValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            monthValue.Dock = System.Windows.Forms.DockStyle.Fill;
            monthValue.Location = new System.Drawing.Point(337, 54);
            monthValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            monthValue.Name = "monthValue";
            monthValue.ReadOnly = true;
            monthValue.Size = new System.Drawing.Size(134, 23);
            monthValue.TabIndex = 49;
            monthValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // monthUnitsLabel
            // 
            monthUnitsLabel.AutoSize = true;
            monthUnitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            monthUnitsLabel.Location = new System.Drawing.Point(7, 52);
            monthUnitsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            monthUnitsLabel.Name = "monthUnitsLabel";
            monthUnitsLabel.Size = new System.Drawing.Size(93, 27);
            monthUnitsLabel.TabIndex = 46;
            monthUnitsLabel.Text = "30d Units Mined";
            monthUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // monthUnits
            // 
            monthUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            monthUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            monthUnits.Location = new System.Drawing.Point(103, 54);
            monthUnits.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            monthUnits.Name = "monthUnits";
            monthUnits.ReadOnly = true;
            monthUnits.Size = new System.Drawing.Size(134, 23);
            monthUnits.TabIndex = 47;
            monthUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // weekValueLabel
            // 
            weekValueLabel.AutoSize = true;
            weekValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            weekValueLabel.Location = new System.Drawing.Point(240, 26);
            weekValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            weekValueLabel.Name = "weekValueLabel";
            weekValueLabel.Size = new System.Drawing.Size(94, 26);
            weekValueLabel.TabIndex = 44;
            weekValueLabel.Text = "7d Value Mined";
            weekValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // weekValue
            // 
            weekValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            weekValue.Dock = System.Windows.Forms.DockStyle.Fill;
            weekValue.Location = new System.Drawing.Point(337, 28);
            weekValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            weekValue.Name = "weekValue";
            weekValue.ReadOnly = true;
            weekValue.Size = new System.Drawing.Size(134, 23);
            weekValue.TabIndex = 45;
            weekValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dayValueLabel
            // 
            dayValueLabel.AutoSize = true;
            dayValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            dayValueLabel.Location = new System.Drawing.Point(240, 0);
            dayValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dayValueLabel.Name = "dayValueLabel";
            dayValueLabel.Size = new System.Drawing.Size(94, 26);
            dayValueLabel.TabIndex = 42;
            dayValueLabel.Text = "24h Value Mined";
            dayValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dayValue
            // 
            dayValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dayValue.Dock = System.Windows.Forms.DockStyle.Fill;
            dayValue.Location = new System.Drawing.Point(337, 2);
            dayValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            dayValue.Name = "dayValue";
            dayValue.ReadOnly = true;
            dayValue.Size = new System.Drawing.Size(134, 23);
            dayValue.TabIndex = 43;
            dayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = true;
            expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            expiresLabel.Location = new System.Drawing.Point(1171, 26);
            expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            expiresLabel.Name = "expiresLabel";
            expiresLabel.Size = new System.Drawing.Size(76, 26);
            expiresLabel.TabIndex = 40;
            expiresLabel.Text = "Expires";
            expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // expires
            // 
            expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            expires.Dock = System.Windows.Forms.DockStyle.Fill;
            expires.Location = new System.Drawing.Point(1250, 28);
            expires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            expires.Name = "expires";
            expires.ReadOnly = true;
            expires.Size = new System.Drawing.Size(135, 23);
            expires.TabIndex = 41;
            expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // searchBox
            // 
            searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            topLayoutPanel.SetColumnSpan(searchBox, 3);
            searchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            searchBox.Location = new System.Drawing.Point(479, 54);
            searchBox.Margin = new System.Windows.Forms.Padding(7, 2, 1, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search mining ledger";
            searchBox.Size = new System.Drawing.Size(401, 23);
            searchBox.TabIndex = 36;
            // 
            // lastModifiedLabel
            // 
            lastModifiedLabel.AutoSize = true;
            lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            lastModifiedLabel.Location = new System.Drawing.Point(1171, 0);
            lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lastModifiedLabel.Name = "lastModifiedLabel";
            lastModifiedLabel.Size = new System.Drawing.Size(76, 26);
            lastModifiedLabel.TabIndex = 33;
            lastModifiedLabel.Text = "Last Updated";
            lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
            lastModified.Location = new System.Drawing.Point(1250, 2);
            lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            lastModified.Name = "lastModified";
            lastModified.ReadOnly = true;
            lastModified.Size = new System.Drawing.Size(135, 23);
            lastModified.TabIndex = 34;
            lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dayUnitsLabel
            // 
            dayUnitsLabel.AutoSize = true;
            dayUnitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            dayUnitsLabel.Location = new System.Drawing.Point(7, 0);
            dayUnitsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dayUnitsLabel.Name = "dayUnitsLabel";
            dayUnitsLabel.Size = new System.Drawing.Size(93, 26);
            dayUnitsLabel.TabIndex = 20;
            dayUnitsLabel.Text = "24h Units Mined";
            dayUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dayUnits
            // 
            dayUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            dayUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            dayUnits.Location = new System.Drawing.Point(103, 2);
            dayUnits.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            dayUnits.Name = "dayUnits";
            dayUnits.ReadOnly = true;
            dayUnits.Size = new System.Drawing.Size(134, 23);
            dayUnits.TabIndex = 21;
            dayUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // weekUnitsLabel
            // 
            weekUnitsLabel.AutoSize = true;
            weekUnitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            weekUnitsLabel.Location = new System.Drawing.Point(7, 26);
            weekUnitsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            weekUnitsLabel.Name = "weekUnitsLabel";
            weekUnitsLabel.Size = new System.Drawing.Size(93, 26);
            weekUnitsLabel.TabIndex = 10;
            weekUnitsLabel.Text = "7d Units Mined";
            weekUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // weekUnits
            // 
            weekUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            weekUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            weekUnits.Location = new System.Drawing.Point(103, 28);
            weekUnits.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            weekUnits.Name = "weekUnits";
            weekUnits.ReadOnly = true;
            weekUnits.Size = new System.Drawing.Size(134, 23);
            weekUnits.TabIndex = 11;
            weekUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // refreshButton
            // 
            refreshButton.AutoSize = true;
            refreshButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            refreshButton.Dock = System.Windows.Forms.DockStyle.Fill;
            refreshButton.Location = new System.Drawing.Point(1250, 53);
            refreshButton.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new System.Drawing.Size(135, 25);
            refreshButton.TabIndex = 0;
            refreshButton.Text = "Update Ledger";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += RefreshButton_Click;
            // 
            // ledgerListView
            // 
            ledgerListView.AllColumns.Add(olvDateColumn);
            ledgerListView.AllColumns.Add(olvSecurityColumn);
            ledgerListView.AllColumns.Add(olvLocationColumn);
            ledgerListView.AllColumns.Add(olvTypeNameColumn);
            ledgerListView.AllColumns.Add(olvQuantityColumn);
            ledgerListView.AllColumns.Add(olvPriceColumn);
            ledgerListView.AllColumns.Add(olvTotalColumn);
            ledgerListView.AllowColumnReorder = true;
            ledgerListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ledgerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvDateColumn, olvSecurityColumn, olvLocationColumn, olvTypeNameColumn, olvQuantityColumn, olvPriceColumn, olvTotalColumn, olvFillColumn });
            ledgerListView.Dock = System.Windows.Forms.DockStyle.Fill;
            ledgerListView.EmptyListMsg = "mining ledger empty";
            ledgerListView.FullRowSelect = true;
            ledgerListView.IncludeColumnHeadersInCopy = true;
            ledgerListView.Location = new System.Drawing.Point(0, 87);
            ledgerListView.Margin = new System.Windows.Forms.Padding(2);
            ledgerListView.Name = "ledgerListView";
            ledgerListView.ShowCommandMenuOnRightClick = true;
            ledgerListView.ShowGroups = false;
            ledgerListView.Size = new System.Drawing.Size(1391, 626);
            ledgerListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            ledgerListView.TabIndex = 3;
            ledgerListView.TriggerCellOverEventsWhenOverHeader = false;
            ledgerListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            ledgerListView.UseFilterIndicator = true;
            ledgerListView.UseFiltering = true;
            ledgerListView.UseOverlays = false;
            ledgerListView.View = System.Windows.Forms.View.Details;
            ledgerListView.VirtualMode = true;
            // 
            // olvDateColumn
            // 
            olvDateColumn.AspectName = "Date";
            olvDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd}";
            olvDateColumn.Text = "Date";
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.Hideable = false;
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvLocationColumn
            // 
            olvLocationColumn.AspectName = "SystemName";
            olvLocationColumn.Text = "Location";
            // 
            // olvTypeNameColumn
            // 
            olvTypeNameColumn.AspectName = "TypeName";
            olvTypeNameColumn.MinimumWidth = 50;
            olvTypeNameColumn.Text = "Name";
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.AspectToStringFormat = "{0:#,0}";
            olvQuantityColumn.MinimumWidth = 50;
            olvQuantityColumn.Text = "Quantity";
            olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvPriceColumn
            // 
            olvPriceColumn.AspectName = "UnitPrice";
            olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvPriceColumn.Text = "Unit Price";
            olvPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvTotalColumn
            // 
            olvTotalColumn.AspectName = "Total";
            olvTotalColumn.AspectToStringFormat = "{0:#,0.00}";
            olvTotalColumn.Text = "Total";
            olvTotalColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // MiningLedgerPane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(1391, 713);
            Controls.Add(ledgerListView);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new System.Windows.Forms.Padding(2);
            Name = "MiningLedgerPane";
            Text = "Mining Ledger";
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ledgerListView).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
