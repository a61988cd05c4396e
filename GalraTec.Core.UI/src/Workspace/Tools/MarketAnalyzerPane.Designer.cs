using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Tools;

partial class MarketAnalyzerPane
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
        components = new System.ComponentModel.Container();
        marketTradesTreeView = new MySearchAllTreeView();
        olvNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        olvDateColumn = new BrightIdeasSoftware.OLVColumn();
        olvBuyUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvBuyTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
        olvSellUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvSellTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
        olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        topLayoutPanel = new TableLayoutPanel();
        refreshButton = new Button();
        importA4EStatsButton = new Button();
        lastModifiedLabel = new Label();
        lastModified = new TextBox();
        expiresLabel = new Label();
        expires = new TextBox();
        searchBox = new TextBox();
        searchTimer = new System.Windows.Forms.Timer(components);
        ((System.ComponentModel.ISupportInitialize)marketTradesTreeView).BeginInit();
        topLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // marketTradesTreeView
        // 
        marketTradesTreeView.AllColumns.Add(olvNameColumn);
        marketTradesTreeView.AllColumns.Add(olvSecurityColumn);
        marketTradesTreeView.AllColumns.Add(olvDateColumn);
        marketTradesTreeView.AllColumns.Add(olvBuyUnitsColumn);
        marketTradesTreeView.AllColumns.Add(olvBuyTransactionsColumn);
        marketTradesTreeView.AllColumns.Add(olvSellUnitsColumn);
        marketTradesTreeView.AllColumns.Add(olvSellTransactionsColumn);
        marketTradesTreeView.AllColumns.Add(olvFillColumn);
        marketTradesTreeView.AllowColumnReorder = true;
        marketTradesTreeView.BorderStyle = BorderStyle.None;
        marketTradesTreeView.Columns.AddRange(new ColumnHeader[] { olvNameColumn, olvSecurityColumn, olvDateColumn, olvBuyUnitsColumn, olvBuyTransactionsColumn, olvSellUnitsColumn, olvSellTransactionsColumn, olvFillColumn });
        marketTradesTreeView.Dock = DockStyle.Fill;
        marketTradesTreeView.EmptyListMsg = "no trade items found";
        marketTradesTreeView.FullRowSelect = true;
        marketTradesTreeView.IncludeColumnHeadersInCopy = true;
        marketTradesTreeView.Location = new Point(0, 34);
        marketTradesTreeView.Margin = new Padding(0);
        marketTradesTreeView.Name = "marketTradesTreeView";
        marketTradesTreeView.SearchRootsOnly = false;
        marketTradesTreeView.ShowCommandMenuOnRightClick = true;
        marketTradesTreeView.ShowGroups = false;
        marketTradesTreeView.Size = new Size(905, 448);
        marketTradesTreeView.TabIndex = 0;
        marketTradesTreeView.UseFilterIndicator = true;
        marketTradesTreeView.UseFiltering = true;
        marketTradesTreeView.View = View.Details;
        marketTradesTreeView.VirtualMode = true;
        // 
        // olvNameColumn
        // 
        olvNameColumn.AspectName = "Name";
        olvNameColumn.Hideable = false;
        olvNameColumn.MinimumWidth = 150;
        olvNameColumn.Text = "Name";
        olvNameColumn.Width = 250;
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.MinimumWidth = 40;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvDateColumn
        // 
        olvDateColumn.AspectName = "Date";
        olvDateColumn.AspectToStringFormat = "{0:yyyy-MM-dd}";
        olvDateColumn.MinimumWidth = 80;
        olvDateColumn.Text = "Date";
        olvDateColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvBuyUnitsColumn
        // 
        olvBuyUnitsColumn.AspectName = "BuyUnits";
        olvBuyUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvBuyUnitsColumn.MinimumWidth = 80;
        olvBuyUnitsColumn.Text = "Buy Units";
        olvBuyUnitsColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvBuyTransactionsColumn
        // 
        olvBuyTransactionsColumn.AspectName = "BuyTransactions";
        olvBuyTransactionsColumn.AspectToStringFormat = "{0:#,#}";
        olvBuyTransactionsColumn.MinimumWidth = 80;
        olvBuyTransactionsColumn.Text = "Buy Transactions";
        olvBuyTransactionsColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvSellUnitsColumn
        // 
        olvSellUnitsColumn.AspectName = "SellUnits";
        olvSellUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvSellUnitsColumn.MinimumWidth = 80;
        olvSellUnitsColumn.Text = "Sell Units";
        olvSellUnitsColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvSellTransactionsColumn
        // 
        olvSellTransactionsColumn.AspectName = "SellTransactions";
        olvSellTransactionsColumn.AspectToStringFormat = "{0:#,#}";
        olvSellTransactionsColumn.MinimumWidth = 80;
        olvSellTransactionsColumn.Text = "Sell Transactions";
        olvSellTransactionsColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvFillColumn
        // 
        olvFillColumn.FillsFreeSpace = true;
        olvFillColumn.ShowTextInHeader = false;
        olvFillColumn.Text = "";
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.ColumnCount = 8;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.Controls.Add(searchBox, 0, 0);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 1, 0);
        topLayoutPanel.Controls.Add(lastModified, 2, 0);
        topLayoutPanel.Controls.Add(expiresLabel, 3, 0);
        topLayoutPanel.Controls.Add(expires, 4, 0);
        topLayoutPanel.Controls.Add(importA4EStatsButton, 5, 0);
        topLayoutPanel.Controls.Add(refreshButton, 7, 0);
        topLayoutPanel.Dock = DockStyle.Top;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 1;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.Size = new Size(905, 34);
        topLayoutPanel.TabIndex = 1;
        // 
        // searchBox
        // 
        searchBox.BorderStyle = BorderStyle.FixedSingle;
        searchBox.Margin = new Padding(4);
        searchBox.Name = "searchBox";
        searchBox.PlaceholderText = "search...";
        searchBox.Size = new Size(200, 23);
        searchBox.TabIndex = 0;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = DockStyle.Fill;
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Margin = new Padding(4);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new Size(130, 23);
        lastModified.TabStop = false;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = DockStyle.Fill;
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Text = "Expires";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Margin = new Padding(4);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new Size(130, 23);
        expires.TabStop = false;
        // 
        // importA4EStatsButton
        // 
        importA4EStatsButton.AutoSize = true;
        importA4EStatsButton.Name = "importA4EStatsButton";
        importA4EStatsButton.TabIndex = 1;
        importA4EStatsButton.Text = "Import Adam4Eve Stats...";
        importA4EStatsButton.UseVisualStyleBackColor = true;
        importA4EStatsButton.Click += ImportA4EStatsButton_Click;
        // 
        // refreshButton
        // 
        refreshButton.AutoSize = true;
        refreshButton.Name = "refreshButton";
        refreshButton.TabIndex = 2;
        refreshButton.Text = "Refresh";
        refreshButton.UseVisualStyleBackColor = true;
        refreshButton.Click += RefreshButton_Click;
        // 
        // searchTimer
        // 
        searchTimer.Interval = 300;
        // 
        // MarketAnalyzerPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(905, 482);
        Controls.Add(marketTradesTreeView);
        Controls.Add(topLayoutPanel);
        Name = "MarketAnalyzerPane";
        Text = "Market Analyzer";
        ((System.ComponentModel.ISupportInitialize)marketTradesTreeView).EndInit();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    private MySearchAllTreeView marketTradesTreeView;
    private BrightIdeasSoftware.OLVColumn olvNameColumn;
    private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
    private BrightIdeasSoftware.OLVColumn olvDateColumn;
    private BrightIdeasSoftware.OLVColumn olvBuyUnitsColumn;
    private BrightIdeasSoftware.OLVColumn olvBuyTransactionsColumn;
    private BrightIdeasSoftware.OLVColumn olvSellUnitsColumn;
    private BrightIdeasSoftware.OLVColumn olvSellTransactionsColumn;
    private BrightIdeasSoftware.OLVColumn olvFillColumn;
    private TableLayoutPanel topLayoutPanel;
    private Button refreshButton;
    private Button importA4EStatsButton;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Label expiresLabel;
    private TextBox expires;
    private TextBox searchBox;
    private System.Windows.Forms.Timer searchTimer;
}
