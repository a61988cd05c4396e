using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.Market
{
    partial class MarketSearchPane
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

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mainSplitter = new SplitContainer();
            browserTabHost = new GalraTec.Controls.TabControlPlus();
            browserPage = new TabPage();
            marketBrowser = new GalraTec.Core.UI.Workspace.Shared.MarketGroupBrowser();
            quickbarPage = new TabPage();
            quickbarTreeView = new GalraTec.Core.UI.Utils.MyTreeView();
            olvQuickbarNameColumn = new OLVColumn();
            ordersTabHost = new GalraTec.Controls.TabControlPlus();
            ordersPage = new TabPage();
            ordersSplitter = new SplitContainer();
            sellersSection = new Label();
            buyersSection = new Label();
            historyPage = new TabPage();
            sellOrdersListView = new GalraTec.Core.UI.Utils.MyFastListView();
            olvSellRegionColumn = new OLVColumn();
            olvSellLocationColumn = new OLVColumn();
            olvSellSecurityColumn = new OLVColumn();
            olvSellPriceColumn = new OLVColumn();
            olvSellQuantityColumn = new OLVColumn();
            olvSellExpiresInColumn = new OLVColumn();
            olvSellIssuedColumn = new OLVColumn();
            olvSellUpdatedColumn = new OLVColumn();
            olvSellFillColumn = new OLVColumn();
            buyOrdersListView = new GalraTec.Core.UI.Utils.MyFastListView();
            olvBuyRegionColumn = new OLVColumn();
            olvBuyLocationColumn = new OLVColumn();
            olvBuySecurityColumn = new OLVColumn();
            olvBuyPriceColumn = new OLVColumn();
            olvBuyQuantityColumn = new OLVColumn();
            olvBuyRangeColumn = new OLVColumn();
            olvBuyMinVolumeColumn = new OLVColumn();
            olvBuyExpiresInColumn = new OLVColumn();
            olvBuyIssuedColumn = new OLVColumn();
            olvBuyUpdatedColumn = new OLVColumn();
            olvBuyFillColumn = new OLVColumn();
            historyListView = new GalraTec.Core.UI.Utils.MyFastListView();
            olvDateColumn = new OLVColumn();
            olvAverageColumn = new OLVColumn();
            olvHighestColumn = new OLVColumn();
            olvLowestColumn = new OLVColumn();
            olvVolumeColumn = new OLVColumn();
            olvOrderCountColumn = new OLVColumn();
            olvHistoryFillColumn = new OLVColumn();
            headerPanel = new TableLayoutPanel();
            typePicture = new PictureBox();
            typeNameLabel = new Label();
            groupPathLabel = new Label();
            regionLabel = new Label();
            regionCombo = new ComboBox();
            bestPriceCheck = new CheckBox();
            browserContextMenu = new ContextMenuStrip(components);
            addToQuickbarMenuItem = new ToolStripMenuItem();
            quickbarContextMenu = new ContextMenuStrip(components);
            newFolderMenuItem = new ToolStripMenuItem();
            renameFolderMenuItem = new ToolStripMenuItem();
            moveToRootMenuItem = new ToolStripMenuItem();
            removeMenuItem = new ToolStripMenuItem();
            importQuickbarMenuItem = new ToolStripMenuItem();
            ordersContextMenu = new ContextMenuStrip(components);
            openInGameMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)mainSplitter).BeginInit();
            mainSplitter.Panel1.SuspendLayout();
            mainSplitter.Panel2.SuspendLayout();
            mainSplitter.SuspendLayout();
            browserTabHost.SuspendLayout();
            browserPage.SuspendLayout();
            quickbarPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)quickbarTreeView).BeginInit();
            ordersTabHost.SuspendLayout();
            ordersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ordersSplitter).BeginInit();
            ordersSplitter.Panel1.SuspendLayout();
            ordersSplitter.Panel2.SuspendLayout();
            ordersSplitter.SuspendLayout();
            historyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sellOrdersListView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buyOrdersListView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)historyListView).BeginInit();
            headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)typePicture).BeginInit();
            browserContextMenu.SuspendLayout();
            quickbarContextMenu.SuspendLayout();
            ordersContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // mainSplitter
            // 
            mainSplitter.Dock = DockStyle.Fill;
            mainSplitter.FixedPanel = FixedPanel.Panel1;
            mainSplitter.Location = new Point(0, 0);
            mainSplitter.Margin = new Padding(0);
            mainSplitter.Name = "mainSplitter";
            mainSplitter.Panel1.Controls.Add(browserTabHost);
            mainSplitter.Panel2.Controls.Add(ordersTabHost);
            mainSplitter.Panel2.Controls.Add(headerPanel);
            mainSplitter.Size = new Size(1391, 713);
            mainSplitter.SplitterDistance = 320;
            mainSplitter.SplitterWidth = 3;
            mainSplitter.TabIndex = 0;
            // 
            // browserTabHost
            // 
            browserTabHost.Controls.Add(browserPage);
            browserTabHost.Controls.Add(quickbarPage);
            browserTabHost.Dock = DockStyle.Fill;
            browserTabHost.Location = new Point(0, 0);
            browserTabHost.Margin = new Padding(0);
            browserTabHost.Name = "browserTabHost";
            browserTabHost.SelectedIndex = 0;
            browserTabHost.Size = new Size(320, 713);
            browserTabHost.TabIndex = 0;
            // 
            // browserPage
            // 
            browserPage.Controls.Add(marketBrowser);
            browserPage.Location = new Point(4, 24);
            browserPage.Margin = new Padding(0);
            browserPage.Name = "browserPage";
            browserPage.Size = new Size(312, 685);
            browserPage.TabIndex = 0;
            browserPage.Text = "Market";
            // 
            // marketBrowser
            // 
            marketBrowser.AutoExpand = false;
            marketBrowser.Dock = DockStyle.Fill;
            marketBrowser.EmptyListMessage = "loading...";
            marketBrowser.Location = new Point(0, 0);
            marketBrowser.Margin = new Padding(0);
            marketBrowser.Name = "marketBrowser";
            marketBrowser.Size = new Size(312, 685);
            marketBrowser.TabIndex = 0;
            // 
            // quickbarPage
            // 
            quickbarPage.Controls.Add(quickbarTreeView);
            quickbarPage.Location = new Point(4, 24);
            quickbarPage.Margin = new Padding(0);
            quickbarPage.Name = "quickbarPage";
            quickbarPage.Size = new Size(312, 685);
            quickbarPage.TabIndex = 1;
            quickbarPage.Text = "Quickbar";
            // 
            // quickbarTreeView
            // 
            quickbarTreeView.AllColumns.Add(olvQuickbarNameColumn);
            quickbarTreeView.BorderStyle = BorderStyle.None;
            quickbarTreeView.Columns.AddRange(new ColumnHeader[] { olvQuickbarNameColumn });
            quickbarTreeView.Dock = DockStyle.Fill;
            quickbarTreeView.EmptyListMsg = "right-click to add a folder";
            quickbarTreeView.FullRowSelect = true;
            quickbarTreeView.HeaderStyle = ColumnHeaderStyle.None;
            quickbarTreeView.Location = new Point(0, 0);
            quickbarTreeView.Margin = new Padding(0);
            quickbarTreeView.Name = "quickbarTreeView";
            quickbarTreeView.ShowGroups = false;
            quickbarTreeView.Size = new Size(312, 685);
            quickbarTreeView.TabIndex = 0;
            quickbarTreeView.View = View.Details;
            quickbarTreeView.VirtualMode = true;
            // 
            // olvQuickbarNameColumn
            // 
            olvQuickbarNameColumn.AspectName = "Name";
            olvQuickbarNameColumn.FillsFreeSpace = true;
            olvQuickbarNameColumn.Hideable = false;
            olvQuickbarNameColumn.Text = "Name";
            // 
            // ordersTabHost
            // 
            ordersTabHost.Controls.Add(ordersPage);
            ordersTabHost.Controls.Add(historyPage);
            ordersTabHost.Dock = DockStyle.Fill;
            ordersTabHost.Location = new Point(0, 80);
            ordersTabHost.Margin = new Padding(0);
            ordersTabHost.Name = "ordersTabHost";
            ordersTabHost.SelectedIndex = 0;
            ordersTabHost.Size = new Size(1068, 633);
            ordersTabHost.TabIndex = 1;
            // 
            // ordersPage
            // 
            ordersPage.Controls.Add(ordersSplitter);
            ordersPage.Location = new Point(4, 24);
            ordersPage.Margin = new Padding(0);
            ordersPage.Name = "ordersPage";
            ordersPage.Size = new Size(1060, 605);
            ordersPage.TabIndex = 0;
            ordersPage.Text = "Orders";
            // 
            // ordersSplitter
            // 
            ordersSplitter.Dock = DockStyle.Fill;
            ordersSplitter.Location = new Point(0, 0);
            ordersSplitter.Margin = new Padding(0);
            ordersSplitter.Name = "ordersSplitter";
            ordersSplitter.Orientation = Orientation.Horizontal;
            ordersSplitter.Panel1.Controls.Add(sellOrdersListView);
            ordersSplitter.Panel1.Controls.Add(sellersSection);
            ordersSplitter.Panel2.Controls.Add(buyOrdersListView);
            ordersSplitter.Panel2.Controls.Add(buyersSection);
            ordersSplitter.Size = new Size(1060, 605);
            ordersSplitter.SplitterDistance = 300;
            ordersSplitter.SplitterWidth = 3;
            ordersSplitter.TabIndex = 0;
            // 
            // sellersSection
            // 
            sellersSection.Dock = DockStyle.Top;
            sellersSection.Location = new Point(0, 0);
            sellersSection.Margin = new Padding(0);
            sellersSection.Name = "sellersSection";
            sellersSection.Size = new Size(1060, 25);
            sellersSection.TabIndex = 0;
            sellersSection.Text = "S E L L E R S";
            sellersSection.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // buyersSection
            // 
            buyersSection.Dock = DockStyle.Top;
            buyersSection.Location = new Point(0, 0);
            buyersSection.Margin = new Padding(0);
            buyersSection.Name = "buyersSection";
            buyersSection.Size = new Size(1060, 25);
            buyersSection.TabIndex = 0;
            buyersSection.Text = "B U Y E R S";
            buyersSection.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // historyPage
            // 
            historyPage.Controls.Add(historyListView);
            historyPage.Location = new Point(4, 24);
            historyPage.Margin = new Padding(0);
            historyPage.Name = "historyPage";
            historyPage.Size = new Size(1060, 605);
            historyPage.TabIndex = 1;
            historyPage.Text = "Price History";
            // 
            // sellOrdersListView
            // 
            sellOrdersListView.AllColumns.Add(olvSellRegionColumn);
            sellOrdersListView.AllColumns.Add(olvSellLocationColumn);
            sellOrdersListView.AllColumns.Add(olvSellSecurityColumn);
            sellOrdersListView.AllColumns.Add(olvSellPriceColumn);
            sellOrdersListView.AllColumns.Add(olvSellQuantityColumn);
            sellOrdersListView.AllColumns.Add(olvSellExpiresInColumn);
            sellOrdersListView.AllColumns.Add(olvSellIssuedColumn);
            sellOrdersListView.AllColumns.Add(olvSellUpdatedColumn);
            sellOrdersListView.AllColumns.Add(olvSellFillColumn);
            sellOrdersListView.Columns.AddRange(new ColumnHeader[] { olvSellRegionColumn, olvSellLocationColumn, olvSellSecurityColumn, olvSellPriceColumn, olvSellQuantityColumn, olvSellExpiresInColumn, olvSellUpdatedColumn, olvSellFillColumn });
            sellOrdersListView.BorderStyle = BorderStyle.None;
            sellOrdersListView.Dock = DockStyle.Fill;
            sellOrdersListView.EmptyListMsg = "no orders found";
            sellOrdersListView.FullRowSelect = true;
            sellOrdersListView.IncludeColumnHeadersInCopy = true;
            sellOrdersListView.Location = new Point(0, 25);
            sellOrdersListView.Margin = new Padding(0);
            sellOrdersListView.Name = "sellOrdersListView";
            sellOrdersListView.ShowCommandMenuOnRightClick = true;
            sellOrdersListView.ShowGroups = false;
            sellOrdersListView.Size = new Size(1060, 275);
            sellOrdersListView.TabIndex = 1;
            sellOrdersListView.UseFilterIndicator = true;
            sellOrdersListView.UseFiltering = true;
            sellOrdersListView.View = View.Details;
            sellOrdersListView.VirtualMode = true;
            // 
            // olvSellRegionColumn
            // 
            olvSellRegionColumn.AspectName = "Region";
            olvSellRegionColumn.MinimumWidth = 60;
            olvSellRegionColumn.Text = "Region";
            // 
            // olvSellLocationColumn
            // 
            olvSellLocationColumn.AspectName = "Location";
            olvSellLocationColumn.MinimumWidth = 60;
            olvSellLocationColumn.Text = "Location";
            // 
            // olvSellSecurityColumn
            // 
            olvSellSecurityColumn.AspectName = "SecurityGroup";
            olvSellSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSellSecurityColumn.MinimumWidth = 60;
            olvSellSecurityColumn.Text = "Sec";
            olvSellSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvSellPriceColumn
            // 
            olvSellPriceColumn.AspectName = "Price";
            olvSellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvSellPriceColumn.MinimumWidth = 60;
            olvSellPriceColumn.Text = "Price";
            olvSellPriceColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvSellQuantityColumn
            // 
            olvSellQuantityColumn.AspectName = "Quantity";
            olvSellQuantityColumn.MinimumWidth = 60;
            olvSellQuantityColumn.Text = "Quantity";
            olvSellQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvSellExpiresInColumn
            // 
            olvSellExpiresInColumn.AspectName = "ExpiresIn";
            olvSellExpiresInColumn.MinimumWidth = 60;
            olvSellExpiresInColumn.Text = "Expires In";
            // 
            // olvSellIssuedColumn
            // 
            olvSellIssuedColumn.AspectName = "Issued";
            olvSellIssuedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvSellIssuedColumn.IsVisible = false;
            olvSellIssuedColumn.MinimumWidth = 60;
            olvSellIssuedColumn.Text = "Issued On";
            // 
            // olvSellUpdatedColumn
            // 
            olvSellUpdatedColumn.AspectName = "LastUpdated";
            olvSellUpdatedColumn.MinimumWidth = 60;
            olvSellUpdatedColumn.Text = "Updated";
            // 
            // olvSellFillColumn
            // 
            olvSellFillColumn.FillsFreeSpace = true;
            olvSellFillColumn.Groupable = false;
            olvSellFillColumn.Hideable = false;
            olvSellFillColumn.Searchable = false;
            olvSellFillColumn.ShowTextInHeader = false;
            olvSellFillColumn.Sortable = false;
            olvSellFillColumn.Text = "Fill column";
            olvSellFillColumn.UseFiltering = false;
            // 
            // buyOrdersListView
            // 
            buyOrdersListView.AllColumns.Add(olvBuyRegionColumn);
            buyOrdersListView.AllColumns.Add(olvBuyLocationColumn);
            buyOrdersListView.AllColumns.Add(olvBuySecurityColumn);
            buyOrdersListView.AllColumns.Add(olvBuyPriceColumn);
            buyOrdersListView.AllColumns.Add(olvBuyQuantityColumn);
            buyOrdersListView.AllColumns.Add(olvBuyRangeColumn);
            buyOrdersListView.AllColumns.Add(olvBuyMinVolumeColumn);
            buyOrdersListView.AllColumns.Add(olvBuyExpiresInColumn);
            buyOrdersListView.AllColumns.Add(olvBuyIssuedColumn);
            buyOrdersListView.AllColumns.Add(olvBuyUpdatedColumn);
            buyOrdersListView.AllColumns.Add(olvBuyFillColumn);
            buyOrdersListView.Columns.AddRange(new ColumnHeader[] { olvBuyRegionColumn, olvBuyLocationColumn, olvBuySecurityColumn, olvBuyPriceColumn, olvBuyQuantityColumn, olvBuyRangeColumn, olvBuyExpiresInColumn, olvBuyUpdatedColumn, olvBuyFillColumn });
            buyOrdersListView.BorderStyle = BorderStyle.None;
            buyOrdersListView.Dock = DockStyle.Fill;
            buyOrdersListView.EmptyListMsg = "no orders found";
            buyOrdersListView.FullRowSelect = true;
            buyOrdersListView.IncludeColumnHeadersInCopy = true;
            buyOrdersListView.Location = new Point(0, 25);
            buyOrdersListView.Margin = new Padding(0);
            buyOrdersListView.Name = "buyOrdersListView";
            buyOrdersListView.ShowCommandMenuOnRightClick = true;
            buyOrdersListView.ShowGroups = false;
            buyOrdersListView.Size = new Size(1060, 275);
            buyOrdersListView.TabIndex = 1;
            buyOrdersListView.UseFilterIndicator = true;
            buyOrdersListView.UseFiltering = true;
            buyOrdersListView.View = View.Details;
            buyOrdersListView.VirtualMode = true;
            // 
            // olvBuyRegionColumn
            // 
            olvBuyRegionColumn.AspectName = "Region";
            olvBuyRegionColumn.MinimumWidth = 60;
            olvBuyRegionColumn.Text = "Region";
            // 
            // olvBuyLocationColumn
            // 
            olvBuyLocationColumn.AspectName = "Location";
            olvBuyLocationColumn.MinimumWidth = 60;
            olvBuyLocationColumn.Text = "Location";
            // 
            // olvBuySecurityColumn
            // 
            olvBuySecurityColumn.AspectName = "SecurityGroup";
            olvBuySecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvBuySecurityColumn.MinimumWidth = 60;
            olvBuySecurityColumn.Text = "Sec";
            olvBuySecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvBuyPriceColumn
            // 
            olvBuyPriceColumn.AspectName = "Price";
            olvBuyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            olvBuyPriceColumn.MinimumWidth = 60;
            olvBuyPriceColumn.Text = "Price";
            olvBuyPriceColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvBuyQuantityColumn
            // 
            olvBuyQuantityColumn.AspectName = "Quantity";
            olvBuyQuantityColumn.MinimumWidth = 60;
            olvBuyQuantityColumn.Text = "Quantity";
            olvBuyQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvBuyRangeColumn
            // 
            olvBuyRangeColumn.AspectName = "Range";
            olvBuyRangeColumn.MinimumWidth = 60;
            olvBuyRangeColumn.Text = "Range";
            // 
            // olvBuyMinVolumeColumn
            // 
            olvBuyMinVolumeColumn.AspectName = "MinVolume";
            olvBuyMinVolumeColumn.AspectToStringFormat = "{0:#,0}";
            olvBuyMinVolumeColumn.IsVisible = false;
            olvBuyMinVolumeColumn.MinimumWidth = 60;
            olvBuyMinVolumeColumn.Text = "Min Volume";
            olvBuyMinVolumeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvBuyExpiresInColumn
            // 
            olvBuyExpiresInColumn.AspectName = "ExpiresIn";
            olvBuyExpiresInColumn.MinimumWidth = 60;
            olvBuyExpiresInColumn.Text = "Expires In";
            // 
            // olvBuyIssuedColumn
            // 
            olvBuyIssuedColumn.AspectName = "Issued";
            olvBuyIssuedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            olvBuyIssuedColumn.IsVisible = false;
            olvBuyIssuedColumn.MinimumWidth = 60;
            olvBuyIssuedColumn.Text = "Issued On";
            // 
            // olvBuyUpdatedColumn
            // 
            olvBuyUpdatedColumn.AspectName = "LastUpdated";
            olvBuyUpdatedColumn.MinimumWidth = 60;
            olvBuyUpdatedColumn.Text = "Updated";
            // 
            // olvBuyFillColumn
            // 
            olvBuyFillColumn.FillsFreeSpace = true;
            olvBuyFillColumn.Groupable = false;
            olvBuyFillColumn.Hideable = false;
            olvBuyFillColumn.Searchable = false;
            olvBuyFillColumn.ShowTextInHeader = false;
            olvBuyFillColumn.Sortable = false;
            olvBuyFillColumn.Text = "Fill column";
            olvBuyFillColumn.UseFiltering = false;
            // 
            // historyListView
            // 
            historyListView.AllColumns.Add(olvDateColumn);
            historyListView.AllColumns.Add(olvAverageColumn);
            historyListView.AllColumns.Add(olvHighestColumn);
            historyListView.AllColumns.Add(olvLowestColumn);
            historyListView.AllColumns.Add(olvVolumeColumn);
            historyListView.AllColumns.Add(olvOrderCountColumn);
            historyListView.AllColumns.Add(olvHistoryFillColumn);
            historyListView.Columns.AddRange(new ColumnHeader[] { olvDateColumn, olvAverageColumn, olvHighestColumn, olvLowestColumn, olvVolumeColumn, olvOrderCountColumn, olvHistoryFillColumn });
            historyListView.BorderStyle = BorderStyle.None;
            historyListView.Dock = DockStyle.Fill;
            historyListView.EmptyListMsg = "no price history";
            historyListView.FullRowSelect = true;
            historyListView.IncludeColumnHeadersInCopy = true;
            historyListView.Location = new Point(0, 25);
            historyListView.Margin = new Padding(0);
            historyListView.Name = "historyListView";
            historyListView.ShowCommandMenuOnRightClick = true;
            historyListView.ShowGroups = false;
            historyListView.Size = new Size(1060, 275);
            historyListView.TabIndex = 1;
            historyListView.UseFilterIndicator = true;
            historyListView.UseFiltering = true;
            historyListView.View = View.Details;
            historyListView.VirtualMode = true;
            // 
            // olvDateColumn
            // 
            olvDateColumn.AspectName = "Date";
            olvDateColumn.AspectToStringFormat = "{0:yyyy.MM.dd}";
            olvDateColumn.MinimumWidth = 60;
            olvDateColumn.Text = "Date";
            // 
            // olvAverageColumn
            // 
            olvAverageColumn.AspectName = "Average";
            olvAverageColumn.AspectToStringFormat = "{0:#,0.00}";
            olvAverageColumn.MinimumWidth = 60;
            olvAverageColumn.Text = "Average";
            olvAverageColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvHighestColumn
            // 
            olvHighestColumn.AspectName = "Highest";
            olvHighestColumn.AspectToStringFormat = "{0:#,0.00}";
            olvHighestColumn.MinimumWidth = 60;
            olvHighestColumn.Text = "Highest";
            olvHighestColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvLowestColumn
            // 
            olvLowestColumn.AspectName = "Lowest";
            olvLowestColumn.AspectToStringFormat = "{0:#,0.00}";
            olvLowestColumn.MinimumWidth = 60;
            olvLowestColumn.Text = "Lowest";
            olvLowestColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvVolumeColumn
            // 
            olvVolumeColumn.AspectName = "Volume";
            olvVolumeColumn.AspectToStringFormat = "{0:#,0}";
            olvVolumeColumn.MinimumWidth = 60;
            olvVolumeColumn.Text = "Volume";
            olvVolumeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvOrderCountColumn
            // 
            olvOrderCountColumn.AspectName = "OrderCount";
            olvOrderCountColumn.AspectToStringFormat = "{0:#,0}";
            olvOrderCountColumn.MinimumWidth = 60;
            olvOrderCountColumn.Text = "Orders";
            olvOrderCountColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvHistoryFillColumn
            // 
            olvHistoryFillColumn.FillsFreeSpace = true;
            olvHistoryFillColumn.Groupable = false;
            olvHistoryFillColumn.Hideable = false;
            olvHistoryFillColumn.Searchable = false;
            olvHistoryFillColumn.ShowTextInHeader = false;
            olvHistoryFillColumn.Sortable = false;
            olvHistoryFillColumn.Text = "Fill column";
            olvHistoryFillColumn.UseFiltering = false;
            // 
            // headerPanel
            // 
            headerPanel.ColumnCount = 5;
            headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            headerPanel.ColumnStyles.Add(new ColumnStyle());
            headerPanel.ColumnStyles.Add(new ColumnStyle());
            headerPanel.ColumnStyles.Add(new ColumnStyle());
            headerPanel.Controls.Add(typePicture, 0, 0);
            headerPanel.Controls.Add(typeNameLabel, 1, 0);
            headerPanel.Controls.Add(groupPathLabel, 1, 1);
            headerPanel.Controls.Add(regionLabel, 2, 0);
            headerPanel.Controls.Add(regionCombo, 3, 0);
            headerPanel.Controls.Add(bestPriceCheck, 3, 1);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Location = new Point(0, 0);
            headerPanel.Margin = new Padding(0);
            headerPanel.Name = "headerPanel";
            headerPanel.RowCount = 2;
            headerPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            headerPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            headerPanel.Size = new Size(1068, 80);
            headerPanel.TabIndex = 0;
            headerPanel.SetRowSpan(typePicture, 2);
            // 
            // typePicture
            // 
            typePicture.Dock = DockStyle.Fill;
            typePicture.Location = new Point(5, 5);
            typePicture.Margin = new Padding(5);
            typePicture.Name = "typePicture";
            typePicture.Size = new Size(64, 64);
            typePicture.SizeMode = PictureBoxSizeMode.Zoom;
            typePicture.TabIndex = 0;
            typePicture.TabStop = false;
            // 
            // typeNameLabel
            // 
            typeNameLabel.AutoSize = true;
            typeNameLabel.Dock = DockStyle.Fill;
            typeNameLabel.Location = new Point(77, 0);
            typeNameLabel.Name = "typeNameLabel";
            typeNameLabel.Size = new Size(700, 40);
            typeNameLabel.TabIndex = 1;
            typeNameLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // groupPathLabel
            // 
            groupPathLabel.AutoSize = true;
            groupPathLabel.Dock = DockStyle.Fill;
            groupPathLabel.Location = new Point(77, 40);
            groupPathLabel.Name = "groupPathLabel";
            groupPathLabel.Size = new Size(700, 40);
            groupPathLabel.TabIndex = 2;
            groupPathLabel.TextAlign = ContentAlignment.TopLeft;
            // 
            // regionLabel
            // 
            regionLabel.AutoSize = true;
            regionLabel.Dock = DockStyle.Fill;
            regionLabel.Location = new Point(783, 0);
            regionLabel.Name = "regionLabel";
            regionLabel.Size = new Size(50, 40);
            regionLabel.TabIndex = 3;
            regionLabel.Text = "Region";
            regionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // regionCombo
            // 
            regionCombo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            regionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            regionCombo.FlatStyle = FlatStyle.Flat;
            regionCombo.FormattingEnabled = true;
            regionCombo.Location = new Point(839, 8);
            regionCombo.Name = "regionCombo";
            regionCombo.Size = new Size(220, 23);
            regionCombo.TabIndex = 4;
            // 
            // bestPriceCheck
            // 
            bestPriceCheck.AutoSize = true;
            bestPriceCheck.FlatStyle = FlatStyle.Flat;
            bestPriceCheck.Location = new Point(839, 48);
            bestPriceCheck.Name = "bestPriceCheck";
            bestPriceCheck.Size = new Size(200, 19);
            bestPriceCheck.TabIndex = 5;
            bestPriceCheck.Text = "Best price per region only";
            bestPriceCheck.UseVisualStyleBackColor = true;
            // 
            // browserContextMenu
            // 
            browserContextMenu.Items.AddRange(new ToolStripItem[] { addToQuickbarMenuItem });
            browserContextMenu.Name = "browserContextMenu";
            browserContextMenu.Size = new Size(190, 26);
            // 
            // addToQuickbarMenuItem
            // 
            addToQuickbarMenuItem.Name = "addToQuickbarMenuItem";
            addToQuickbarMenuItem.Size = new Size(189, 22);
            addToQuickbarMenuItem.Text = "Add To Quickbar";
            addToQuickbarMenuItem.Click += AddToQuickbarMenuItem_Click;
            // 
            // quickbarContextMenu
            // 
            quickbarContextMenu.Items.AddRange(new ToolStripItem[] { newFolderMenuItem, renameFolderMenuItem, moveToRootMenuItem, removeMenuItem, importQuickbarMenuItem });
            quickbarContextMenu.Name = "quickbarContextMenu";
            quickbarContextMenu.Size = new Size(190, 26);
            // 
            // newFolderMenuItem
            // 
            newFolderMenuItem.Name = "newFolderMenuItem";
            newFolderMenuItem.Size = new Size(189, 22);
            newFolderMenuItem.Text = "New Folder";
            newFolderMenuItem.Click += NewFolderMenuItem_Click;
            // 
            // renameFolderMenuItem
            // 
            renameFolderMenuItem.Name = "renameFolderMenuItem";
            renameFolderMenuItem.Size = new Size(189, 22);
            renameFolderMenuItem.Text = "Rename Folder";
            renameFolderMenuItem.Click += RenameFolderMenuItem_Click;
            // 
            // moveToRootMenuItem
            // 
            moveToRootMenuItem.Name = "moveToRootMenuItem";
            moveToRootMenuItem.Size = new Size(189, 22);
            moveToRootMenuItem.Text = "Move To Top Level";
            moveToRootMenuItem.Click += MoveToRootMenuItem_Click;
            // 
            // removeMenuItem
            // 
            removeMenuItem.Name = "removeMenuItem";
            removeMenuItem.Size = new Size(189, 22);
            removeMenuItem.Text = "Remove";
            removeMenuItem.Click += RemoveMenuItem_Click;
            // 
            // importQuickbarMenuItem
            // 
            importQuickbarMenuItem.Name = "importQuickbarMenuItem";
            importQuickbarMenuItem.Size = new Size(189, 22);
            importQuickbarMenuItem.Text = "Import From Clipboard";
            importQuickbarMenuItem.Click += ImportQuickbarMenuItem_Click;
            // 
            // ordersContextMenu
            // 
            ordersContextMenu.Items.AddRange(new ToolStripItem[] { openInGameMenuItem });
            ordersContextMenu.Name = "ordersContextMenu";
            ordersContextMenu.Size = new Size(190, 26);
            // 
            // openInGameMenuItem
            // 
            openInGameMenuItem.Name = "openInGameMenuItem";
            openInGameMenuItem.Size = new Size(189, 22);
            openInGameMenuItem.Text = "Open In-Game Market";
            openInGameMenuItem.Click += OpenInGameMenuItem_Click;
            // 
            // MarketSearchPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1391, 713);
            Controls.Add(mainSplitter);
            DoubleBuffered = true;
            Name = "MarketSearchPane";
            Text = "Market Search";
            mainSplitter.Panel1.ResumeLayout(false);
            mainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)mainSplitter).EndInit();
            mainSplitter.ResumeLayout(false);
            browserTabHost.ResumeLayout(false);
            browserPage.ResumeLayout(false);
            quickbarPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)quickbarTreeView).EndInit();
            ordersTabHost.ResumeLayout(false);
            ordersPage.ResumeLayout(false);
            ordersSplitter.Panel1.ResumeLayout(false);
            ordersSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ordersSplitter).EndInit();
            ordersSplitter.ResumeLayout(false);
            historyPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sellOrdersListView).EndInit();
            ((System.ComponentModel.ISupportInitialize)buyOrdersListView).EndInit();
            ((System.ComponentModel.ISupportInitialize)historyListView).EndInit();
            headerPanel.ResumeLayout(false);
            headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)typePicture).EndInit();
            browserContextMenu.ResumeLayout(false);
            quickbarContextMenu.ResumeLayout(false);
            ordersContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        private SplitContainer mainSplitter;
        private GalraTec.Controls.TabControlPlus browserTabHost;
        private TabPage browserPage;
        private GalraTec.Core.UI.Workspace.Shared.MarketGroupBrowser marketBrowser;
        private TabPage quickbarPage;
        private GalraTec.Core.UI.Utils.MyTreeView quickbarTreeView;
        private OLVColumn olvQuickbarNameColumn;
        private GalraTec.Controls.TabControlPlus ordersTabHost;
        private TabPage ordersPage;
        private SplitContainer ordersSplitter;
        private Label sellersSection;
        private Label buyersSection;
        private TabPage historyPage;
        private GalraTec.Core.UI.Utils.MyFastListView sellOrdersListView;
        private OLVColumn olvSellRegionColumn;
        private OLVColumn olvSellLocationColumn;
        private OLVColumn olvSellSecurityColumn;
        private OLVColumn olvSellPriceColumn;
        private OLVColumn olvSellQuantityColumn;
        private OLVColumn olvSellExpiresInColumn;
        private OLVColumn olvSellIssuedColumn;
        private OLVColumn olvSellUpdatedColumn;
        private OLVColumn olvSellFillColumn;
        private GalraTec.Core.UI.Utils.MyFastListView buyOrdersListView;
        private OLVColumn olvBuyRegionColumn;
        private OLVColumn olvBuyLocationColumn;
        private OLVColumn olvBuySecurityColumn;
        private OLVColumn olvBuyPriceColumn;
        private OLVColumn olvBuyQuantityColumn;
        private OLVColumn olvBuyRangeColumn;
        private OLVColumn olvBuyMinVolumeColumn;
        private OLVColumn olvBuyExpiresInColumn;
        private OLVColumn olvBuyIssuedColumn;
        private OLVColumn olvBuyUpdatedColumn;
        private OLVColumn olvBuyFillColumn;
        private GalraTec.Core.UI.Utils.MyFastListView historyListView;
        private OLVColumn olvDateColumn;
        private OLVColumn olvAverageColumn;
        private OLVColumn olvHighestColumn;
        private OLVColumn olvLowestColumn;
        private OLVColumn olvVolumeColumn;
        private OLVColumn olvOrderCountColumn;
        private OLVColumn olvHistoryFillColumn;
        private TableLayoutPanel headerPanel;
        private PictureBox typePicture;
        private Label typeNameLabel;
        private Label groupPathLabel;
        private Label regionLabel;
        private ComboBox regionCombo;
        private CheckBox bestPriceCheck;
        private ContextMenuStrip browserContextMenu;
        private ToolStripMenuItem addToQuickbarMenuItem;
        private ContextMenuStrip quickbarContextMenu;
        private ToolStripMenuItem newFolderMenuItem;
        private ToolStripMenuItem renameFolderMenuItem;
        private ToolStripMenuItem moveToRootMenuItem;
        private ToolStripMenuItem removeMenuItem;
        private ToolStripMenuItem importQuickbarMenuItem;
        private ContextMenuStrip ordersContextMenu;
        private ToolStripMenuItem openInGameMenuItem;

        #endregion
    }
}
