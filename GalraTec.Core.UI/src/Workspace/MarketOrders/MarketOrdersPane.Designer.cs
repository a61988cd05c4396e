using System.Runtime.InteropServices;
using BrightIdeasSoftware;

using GalraTec.Controls;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders
{
    public partial class MarketOrdersPane : DockContent
    {
        /// <summary>
        /// Columns listed in AllColumns but not in Columns start hidden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.analyzeButton = new System.Windows.Forms.Button();
            this.showExpiredLabel = new System.Windows.Forms.Label();
            this.showExpiredCheck = new System.Windows.Forms.CheckBox();
            this.showMyCorpOrdersLabel = new System.Windows.Forms.Label();
            this.showMyCorpOrdersCheckbox = new System.Windows.Forms.CheckBox();
            this.remainSellAmountLabel = new System.Windows.Forms.Label();
            this.remainSellAmount = new System.Windows.Forms.TextBox();
            this.totalSellAmountLabel = new System.Windows.Forms.Label();
            this.totalSellAmount = new System.Windows.Forms.TextBox();
            this.remainSellVolLabel = new System.Windows.Forms.Label();
            this.remainSellVol = new System.Windows.Forms.TextBox();
            this.totalSellVolLabel = new System.Windows.Forms.Label();
            this.totalSellVol = new System.Windows.Forms.TextBox();
            this.totalSellOrdersLabel = new System.Windows.Forms.Label();
            this.totalSellOrders = new System.Windows.Forms.TextBox();
            this.totalBuyOrdersLabel = new System.Windows.Forms.Label();
            this.totalBuyOrders = new System.Windows.Forms.TextBox();
            this.remainBuyAmountLabel = new System.Windows.Forms.Label();
            this.remainBuyAmount = new System.Windows.Forms.TextBox();
            this.totalBuyAmountLabel = new System.Windows.Forms.Label();
            this.totalBuyAmount = new System.Windows.Forms.TextBox();
            this.remainBuyVolLabel = new System.Windows.Forms.Label();
            this.remainBuyVol = new System.Windows.Forms.TextBox();
            this.totalBuyVolLabel = new System.Windows.Forms.Label();
            this.totalBuyVol = new System.Windows.Forms.TextBox();
            this.topRightLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.refreshOrdersButton = new System.Windows.Forms.Button();
            this.expiresLabel = new System.Windows.Forms.Label();
            this.expires = new System.Windows.Forms.TextBox();
            this.lastModifiedLabel = new System.Windows.Forms.Label();
            this.lastModified = new System.Windows.Forms.TextBox();
            this.tabHost = new GalraTec.Controls.TabControlPlus();
            this.buyOrdersPage = new System.Windows.Forms.TabPage();
            this.buyOrdersListView = new BrightIdeasSoftware.FastObjectListView();
            this.typeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.openInGameMarketColumn = new BrightIdeasSoftware.OLVColumn();
            this.quantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.priceColumn = new BrightIdeasSoftware.OLVColumn();
            this.securityColumn = new BrightIdeasSoftware.OLVColumn();
            this.locationColumn = new BrightIdeasSoftware.OLVColumn();
            this.regionColumn = new BrightIdeasSoftware.OLVColumn();
            this.rangeColumn = new BrightIdeasSoftware.OLVColumn();
            this.minVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.expiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.jitaBuyColumn = new BrightIdeasSoftware.OLVColumn();
            this.jitaSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.stateColumn = new BrightIdeasSoftware.OLVColumn();
            this.lastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.buyOrdersHeader = new System.Windows.Forms.TableLayoutPanel();
            this.buyUndercutAmountLabel = new System.Windows.Forms.Label();
            this.buyUndercutAmountUpDown = new GalraTec.Controls.CurrencyUpDown();
            this.buyUndercutScopeCombo = new System.Windows.Forms.ComboBox();
            this.buyUnderCutScopeLabel = new System.Windows.Forms.Label();
            this.buySearchBox = new System.Windows.Forms.TextBox();
            this.orderDetailsSplitter = new System.Windows.Forms.Splitter();
            this.buyOrderDetailsPanel = new System.Windows.Forms.Panel();
            this.buyMarketPanel = new System.Windows.Forms.Panel();
            this.buyTradeOptionsPanel = new GalraTec.Core.UI.Workspace.Shared.TradeOptionsPanel();
            this.buyProfitSplitter = new System.Windows.Forms.Splitter();
            this.buyRegionalMarketPanel = new System.Windows.Forms.Panel();
            this.buyOrdersMarketLV = new BrightIdeasSoftware.FastObjectListView();
            this.allBuyQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuySecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyRangeColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyMinVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.buyMarketLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buyMarketRegion = new System.Windows.Forms.Label();
            this.buyMarketSectionLabel = new System.Windows.Forms.Label();
            this.buyMarketLastUpdatedLabel = new System.Windows.Forms.Label();
            this.buyMarketLastUpdated = new System.Windows.Forms.TextBox();
            this.buyMarketRefreshButton = new System.Windows.Forms.Button();
            this.buyOrderSplitter = new System.Windows.Forms.Splitter();
            this.orderDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.roi30dLabel = new System.Windows.Forms.Label();
            this.roi30d = new System.Windows.Forms.TextBox();
            this.allCharactersLabel = new System.Windows.Forms.Label();
            this.currentOrderLabel = new System.Windows.Forms.Label();
            this.avgUnitProfit30dLabel = new System.Windows.Forms.Label();
            this.avgUnitProfit30d = new System.Windows.Forms.TextBox();
            this.avgSellPrice30dLabel = new System.Windows.Forms.Label();
            this.avgSellPrice30d = new System.Windows.Forms.TextBox();
            this.avgBuyPrice30dLabel = new System.Windows.Forms.Label();
            this.avgBuyPrice30d = new System.Windows.Forms.TextBox();
            this.stockChange30dLabel = new System.Windows.Forms.Label();
            this.stockChange30d = new System.Windows.Forms.TextBox();
            this.inStockLabel = new System.Windows.Forms.Label();
            this.inStock = new System.Windows.Forms.TextBox();
            this.volume90daysLabel = new System.Windows.Forms.Label();
            this.volume90days = new System.Windows.Forms.TextBox();
            this.volume30daysLabel = new System.Windows.Forms.Label();
            this.volume30days = new System.Windows.Forms.TextBox();
            this.volume7daysLabel = new System.Windows.Forms.Label();
            this.volume7days = new System.Windows.Forms.TextBox();
            this.volume24hLabel = new System.Windows.Forms.Label();
            this.volume24h = new System.Windows.Forms.TextBox();
            this.itemTypeImage = new System.Windows.Forms.PictureBox();
            this.typeNameLabel = new System.Windows.Forms.Label();
            this.sellOrderPage = new System.Windows.Forms.TabPage();
            this.sellOrdersListView = new BrightIdeasSoftware.FastObjectListView();
            this.sellTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOpenInGameMarketColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellJitaSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellDodiSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellHekSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellAmarrSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellStateColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOrdersHeader = new System.Windows.Forms.TableLayoutPanel();
            this.sellUndercutAmountLabel = new System.Windows.Forms.Label();
            this.sellUndercutAmountUpDown = new GalraTec.Controls.CurrencyUpDown();
            this.sellUndercutScopeCombo = new System.Windows.Forms.ComboBox();
            this.sellUndercutScopeLabel = new System.Windows.Forms.Label();
            this.sellSearchBox = new System.Windows.Forms.TextBox();
            this.sellOrderDetailsSplitter = new System.Windows.Forms.Splitter();
            this.sellOrderDetailsPanel = new System.Windows.Forms.Panel();
            this.sellMarketPanel = new System.Windows.Forms.Panel();
            this.sellTradeOptionsPanel = new GalraTec.Core.UI.Workspace.Shared.TradeOptionsPanel();
            this.sellProfitSplitter = new System.Windows.Forms.Splitter();
            this.sellRegionalMarketPanel = new System.Windows.Forms.Panel();
            this.sellOrdersMarketLV = new BrightIdeasSoftware.FastObjectListView();
            this.allSellRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.allSellLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellMarketLayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.sellMarketRegion = new System.Windows.Forms.Label();
            this.sellMarketSectionLabel = new System.Windows.Forms.Label();
            this.sellMarketLastUpdatedLabel = new System.Windows.Forms.Label();
            this.sellMarketLastUpdated = new System.Windows.Forms.TextBox();
            this.sellMarketRefreshButton = new System.Windows.Forms.Button();
            this.sellOrderSplitter = new System.Windows.Forms.Splitter();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.sellAvgBuyPrice30dLabel = new System.Windows.Forms.Label();
            this.sellAvgBuyPrice30d = new System.Windows.Forms.TextBox();
            this.sellRoi30dLabel = new System.Windows.Forms.Label();
            this.sellRoi30d = new System.Windows.Forms.TextBox();
            this.sellAllCharactersLabel = new System.Windows.Forms.Label();
            this.sellCurrentOrderLabel = new System.Windows.Forms.Label();
            this.sellAvgUnitProfit30dLabel = new System.Windows.Forms.Label();
            this.sellAvgUnitProfit30d = new System.Windows.Forms.TextBox();
            this.sellAvgSellPrice30dLabel = new System.Windows.Forms.Label();
            this.sellAvgSellPrice30d = new System.Windows.Forms.TextBox();
            this.sellStockChange30dLabel = new System.Windows.Forms.Label();
            this.sellStockChange30d = new System.Windows.Forms.TextBox();
            this.sellInStockLabel = new System.Windows.Forms.Label();
            this.sellInStock = new System.Windows.Forms.TextBox();
            this.sellVolume90daysLabel = new System.Windows.Forms.Label();
            this.sellVolume90days = new System.Windows.Forms.TextBox();
            this.sellVolume30daysLabel = new System.Windows.Forms.Label();
            this.sellVolume30days = new System.Windows.Forms.TextBox();
            this.sellVolume7daysLabel = new System.Windows.Forms.Label();
            this.sellVolume7days = new System.Windows.Forms.TextBox();
            this.sellVolume24hLabel = new System.Windows.Forms.Label();
            this.sellVolume24h = new System.Windows.Forms.TextBox();
            this.sellItemTypeImage = new System.Windows.Forms.PictureBox();
            this.sellTypeNameLabel = new System.Windows.Forms.Label();
            this.historicBuyOrdersPage = new System.Windows.Forms.TabPage();
            this.historicBuyListView = new BrightIdeasSoftware.FastObjectListView();
            this.oldBuyTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyRangeColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyMinVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyIssuedDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyDurationColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyStateColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.histBuyHeader = new System.Windows.Forms.TableLayoutPanel();
            this.histBuySearchBox = new System.Windows.Forms.TextBox();
            this.historicSellOrdesPage = new System.Windows.Forms.TabPage();
            this.historicSellListView = new BrightIdeasSoftware.FastObjectListView();
            this.oldSellTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellIssuedDateColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellDurationColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellStateColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.histSellHeader = new System.Windows.Forms.TableLayoutPanel();
            this.histSellSearchBox = new System.Windows.Forms.TextBox();
            this.sellRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldBuyRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.oldSellRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.allBuyRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.remainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.topPanel = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.topLayoutPanel.SuspendLayout();
            this.topRightLayoutPanel.SuspendLayout();
            this.tabHost.SuspendLayout();
            this.buyOrdersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyOrdersListView)).BeginInit();
            this.buyOrdersHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyUndercutAmountUpDown)).BeginInit();
            this.buyOrderDetailsPanel.SuspendLayout();
            this.buyMarketPanel.SuspendLayout();
            this.buyRegionalMarketPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyOrdersMarketLV)).BeginInit();
            this.buyMarketLayoutPanel.SuspendLayout();
            this.orderDetailsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemTypeImage)).BeginInit();
            this.sellOrderPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellOrdersListView)).BeginInit();
            this.sellOrdersHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellUndercutAmountUpDown)).BeginInit();
            this.sellOrderDetailsPanel.SuspendLayout();
            this.sellMarketPanel.SuspendLayout();
            this.sellRegionalMarketPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellOrdersMarketLV)).BeginInit();
            this.sellMarketLayoutTable.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellItemTypeImage)).BeginInit();
            this.historicBuyOrdersPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicBuyListView)).BeginInit();
            this.histBuyHeader.SuspendLayout();
            this.historicSellOrdesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicSellListView)).BeginInit();
            this.histSellHeader.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 10;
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
            this.topLayoutPanel.Controls.Add(this.analyzeButton, 9, 2);
            this.topLayoutPanel.Controls.Add(this.showExpiredLabel, 7, 0);
            this.topLayoutPanel.Controls.Add(this.showExpiredCheck, 8, 0);
            this.topLayoutPanel.Controls.Add(this.showMyCorpOrdersLabel, 3, 0);
            this.topLayoutPanel.Controls.Add(this.showMyCorpOrdersCheckbox, 4, 0);
            this.topLayoutPanel.Controls.Add(this.remainSellAmountLabel, 7, 2);
            this.topLayoutPanel.Controls.Add(this.remainSellAmount, 8, 2);
            this.topLayoutPanel.Controls.Add(this.totalSellAmountLabel, 7, 1);
            this.topLayoutPanel.Controls.Add(this.totalSellAmount, 8, 1);
            this.topLayoutPanel.Controls.Add(this.remainSellVolLabel, 5, 2);
            this.topLayoutPanel.Controls.Add(this.remainSellVol, 6, 2);
            this.topLayoutPanel.Controls.Add(this.totalSellVolLabel, 5, 1);
            this.topLayoutPanel.Controls.Add(this.totalSellVol, 6, 1);
            this.topLayoutPanel.Controls.Add(this.totalSellOrdersLabel, 5, 0);
            this.topLayoutPanel.Controls.Add(this.totalSellOrders, 6, 0);
            this.topLayoutPanel.Controls.Add(this.totalBuyOrdersLabel, 1, 0);
            this.topLayoutPanel.Controls.Add(this.totalBuyOrders, 2, 0);
            this.topLayoutPanel.Controls.Add(this.remainBuyAmountLabel, 3, 2);
            this.topLayoutPanel.Controls.Add(this.remainBuyAmount, 4, 2);
            this.topLayoutPanel.Controls.Add(this.totalBuyAmountLabel, 3, 1);
            this.topLayoutPanel.Controls.Add(this.totalBuyAmount, 4, 1);
            this.topLayoutPanel.Controls.Add(this.remainBuyVolLabel, 1, 2);
            this.topLayoutPanel.Controls.Add(this.remainBuyVol, 2, 2);
            this.topLayoutPanel.Controls.Add(this.totalBuyVolLabel, 1, 1);
            this.topLayoutPanel.Controls.Add(this.totalBuyVol, 2, 1);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.topLayoutPanel.Size = new System.Drawing.Size(959, 83);
            this.topLayoutPanel.TabIndex = 1;
            // 
            // analyzeButton
            // 
            this.analyzeButton.AutoSize = true;
            this.analyzeButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.analyzeButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analyzeButton.Location = new System.Drawing.Point(853, 55);
            this.analyzeButton.Margin = new System.Windows.Forms.Padding(1);
            this.analyzeButton.MaximumSize = new System.Drawing.Size(125, 30);
            this.analyzeButton.Name = "analyzeButton";
            this.analyzeButton.Size = new System.Drawing.Size(105, 25);
            this.analyzeButton.TabIndex = 40;
            this.analyzeButton.Text = "Analyze Orders...";
            this.analyzeButton.UseVisualStyleBackColor = true;
            this.analyzeButton.Click += new System.EventHandler(this.analyzeButton_Click);
            // 
            // showExpiredLabel
            // 
            this.showExpiredLabel.AutoSize = true;
            this.showExpiredLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showExpiredLabel.Location = new System.Drawing.Point(612, 0);
            this.showExpiredLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.showExpiredLabel.Name = "showExpiredLabel";
            this.showExpiredLabel.Size = new System.Drawing.Size(116, 27);
            this.showExpiredLabel.TabIndex = 40;
            this.showExpiredLabel.Text = "Show Expired Orders";
            this.showExpiredLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // showExpiredCheck
            // 
            this.showExpiredCheck.AutoSize = true;
            this.showExpiredCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showExpiredCheck.Location = new System.Drawing.Point(730, 2);
            this.showExpiredCheck.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.showExpiredCheck.Name = "showExpiredCheck";
            this.showExpiredCheck.Size = new System.Drawing.Size(122, 25);
            this.showExpiredCheck.TabIndex = 41;
            this.toolTip.SetToolTip(this.showExpiredCheck, "Show/hide historic orders");
            this.showExpiredCheck.UseVisualStyleBackColor = true;
            // 
            // showMyCorpOrdersLabel
            // 
            this.showMyCorpOrdersLabel.AutoSize = true;
            this.showMyCorpOrdersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showMyCorpOrdersLabel.Location = new System.Drawing.Point(196, 0);
            this.showMyCorpOrdersLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.showMyCorpOrdersLabel.Name = "showMyCorpOrdersLabel";
            this.showMyCorpOrdersLabel.Size = new System.Drawing.Size(103, 27);
            this.showMyCorpOrdersLabel.TabIndex = 38;
            this.showMyCorpOrdersLabel.Text = "Show Corp Orders";
            this.showMyCorpOrdersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // showMyCorpOrdersCheckbox
            // 
            this.showMyCorpOrdersCheckbox.AutoSize = true;
            this.showMyCorpOrdersCheckbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showMyCorpOrdersCheckbox.Location = new System.Drawing.Point(301, 2);
            this.showMyCorpOrdersCheckbox.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.showMyCorpOrdersCheckbox.Name = "showMyCorpOrdersCheckbox";
            this.showMyCorpOrdersCheckbox.Size = new System.Drawing.Size(122, 25);
            this.showMyCorpOrdersCheckbox.TabIndex = 39;
            this.toolTip.SetToolTip(this.showMyCorpOrdersCheckbox, "Show or hide corporate orders issued by this character");
            this.showMyCorpOrdersCheckbox.UseVisualStyleBackColor = true;
            // 
            // remainSellAmountLabel
            // 
            this.remainSellAmountLabel.AutoSize = true;
            this.remainSellAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainSellAmountLabel.Location = new System.Drawing.Point(612, 54);
            this.remainSellAmountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.remainSellAmountLabel.Name = "remainSellAmountLabel";
            this.remainSellAmountLabel.Size = new System.Drawing.Size(116, 27);
            this.remainSellAmountLabel.TabIndex = 30;
            this.remainSellAmountLabel.Text = "Current Sell Value";
            this.remainSellAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.remainSellAmountLabel, "Isk");
            // 
            // remainSellAmount
            // 
            this.remainSellAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remainSellAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainSellAmount.Location = new System.Drawing.Point(731, 57);
            this.remainSellAmount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.remainSellAmount.Name = "remainSellAmount";
            this.remainSellAmount.ReadOnly = true;
            this.remainSellAmount.Size = new System.Drawing.Size(120, 23);
            this.remainSellAmount.TabIndex = 31;
            this.remainSellAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.remainSellAmount, "Isk");
            // 
            // totalSellAmountLabel
            // 
            this.totalSellAmountLabel.AutoSize = true;
            this.totalSellAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellAmountLabel.Location = new System.Drawing.Point(612, 27);
            this.totalSellAmountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalSellAmountLabel.Name = "totalSellAmountLabel";
            this.totalSellAmountLabel.Size = new System.Drawing.Size(116, 27);
            this.totalSellAmountLabel.TabIndex = 28;
            this.totalSellAmountLabel.Text = "Original Sell Value";
            this.totalSellAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.totalSellAmountLabel, "Isk");
            // 
            // totalSellAmount
            // 
            this.totalSellAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSellAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellAmount.Location = new System.Drawing.Point(731, 30);
            this.totalSellAmount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalSellAmount.Name = "totalSellAmount";
            this.totalSellAmount.ReadOnly = true;
            this.totalSellAmount.Size = new System.Drawing.Size(120, 23);
            this.totalSellAmount.TabIndex = 29;
            this.totalSellAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.totalSellAmount, "Isk");
            // 
            // remainSellVolLabel
            // 
            this.remainSellVolLabel.AutoSize = true;
            this.remainSellVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainSellVolLabel.Location = new System.Drawing.Point(425, 54);
            this.remainSellVolLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.remainSellVolLabel.Name = "remainSellVolLabel";
            this.remainSellVolLabel.Size = new System.Drawing.Size(100, 27);
            this.remainSellVolLabel.TabIndex = 26;
            this.remainSellVolLabel.Text = "Current Sell Units";
            this.remainSellVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.remainSellVolLabel, "Number of Items");
            // 
            // remainSellVol
            // 
            this.remainSellVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remainSellVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainSellVol.Location = new System.Drawing.Point(528, 57);
            this.remainSellVol.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.remainSellVol.Name = "remainSellVol";
            this.remainSellVol.ReadOnly = true;
            this.remainSellVol.Size = new System.Drawing.Size(81, 23);
            this.remainSellVol.TabIndex = 27;
            this.remainSellVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.remainSellVol, "Number of Items");
            // 
            // totalSellVolLabel
            // 
            this.totalSellVolLabel.AutoSize = true;
            this.totalSellVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellVolLabel.Location = new System.Drawing.Point(425, 27);
            this.totalSellVolLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalSellVolLabel.Name = "totalSellVolLabel";
            this.totalSellVolLabel.Size = new System.Drawing.Size(100, 27);
            this.totalSellVolLabel.TabIndex = 24;
            this.totalSellVolLabel.Text = "Original Sell Units";
            this.totalSellVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.totalSellVolLabel, "Number of Items");
            // 
            // totalSellVol
            // 
            this.totalSellVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSellVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellVol.Location = new System.Drawing.Point(528, 30);
            this.totalSellVol.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalSellVol.Name = "totalSellVol";
            this.totalSellVol.ReadOnly = true;
            this.totalSellVol.Size = new System.Drawing.Size(81, 23);
            this.totalSellVol.TabIndex = 25;
            this.totalSellVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.totalSellVol, "Number of Items");
            // 
            // totalSellOrdersLabel
            // 
            this.totalSellOrdersLabel.AutoSize = true;
            this.totalSellOrdersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellOrdersLabel.Location = new System.Drawing.Point(425, 0);
            this.totalSellOrdersLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalSellOrdersLabel.Name = "totalSellOrdersLabel";
            this.totalSellOrdersLabel.Size = new System.Drawing.Size(100, 27);
            this.totalSellOrdersLabel.TabIndex = 22;
            this.totalSellOrdersLabel.Text = "Sell Orders";
            this.totalSellOrdersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalSellOrders
            // 
            this.totalSellOrders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalSellOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalSellOrders.Location = new System.Drawing.Point(528, 3);
            this.totalSellOrders.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalSellOrders.Name = "totalSellOrders";
            this.totalSellOrders.ReadOnly = true;
            this.totalSellOrders.Size = new System.Drawing.Size(81, 23);
            this.totalSellOrders.TabIndex = 23;
            this.totalSellOrders.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // totalBuyOrdersLabel
            // 
            this.totalBuyOrdersLabel.AutoSize = true;
            this.totalBuyOrdersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyOrdersLabel.Location = new System.Drawing.Point(7, 0);
            this.totalBuyOrdersLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalBuyOrdersLabel.Name = "totalBuyOrdersLabel";
            this.totalBuyOrdersLabel.Size = new System.Drawing.Size(102, 27);
            this.totalBuyOrdersLabel.TabIndex = 20;
            this.totalBuyOrdersLabel.Text = "Buy Orders";
            this.totalBuyOrdersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalBuyOrders
            // 
            this.totalBuyOrders.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalBuyOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyOrders.Location = new System.Drawing.Point(112, 3);
            this.totalBuyOrders.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalBuyOrders.Name = "totalBuyOrders";
            this.totalBuyOrders.ReadOnly = true;
            this.totalBuyOrders.Size = new System.Drawing.Size(81, 23);
            this.totalBuyOrders.TabIndex = 21;
            this.totalBuyOrders.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // remainBuyAmountLabel
            // 
            this.remainBuyAmountLabel.AutoSize = true;
            this.remainBuyAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainBuyAmountLabel.Location = new System.Drawing.Point(196, 54);
            this.remainBuyAmountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.remainBuyAmountLabel.Name = "remainBuyAmountLabel";
            this.remainBuyAmountLabel.Size = new System.Drawing.Size(103, 27);
            this.remainBuyAmountLabel.TabIndex = 16;
            this.remainBuyAmountLabel.Text = "Current Buy Value";
            this.remainBuyAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.remainBuyAmountLabel, "Isk");
            // 
            // remainBuyAmount
            // 
            this.remainBuyAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remainBuyAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainBuyAmount.Location = new System.Drawing.Point(302, 57);
            this.remainBuyAmount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.remainBuyAmount.Name = "remainBuyAmount";
            this.remainBuyAmount.ReadOnly = true;
            this.remainBuyAmount.Size = new System.Drawing.Size(120, 23);
            this.remainBuyAmount.TabIndex = 17;
            this.remainBuyAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.remainBuyAmount, "Isk");
            // 
            // totalBuyAmountLabel
            // 
            this.totalBuyAmountLabel.AutoSize = true;
            this.totalBuyAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyAmountLabel.Location = new System.Drawing.Point(196, 27);
            this.totalBuyAmountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalBuyAmountLabel.Name = "totalBuyAmountLabel";
            this.totalBuyAmountLabel.Size = new System.Drawing.Size(103, 27);
            this.totalBuyAmountLabel.TabIndex = 14;
            this.totalBuyAmountLabel.Text = "Original Buy Value";
            this.totalBuyAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.totalBuyAmountLabel, "Isk");
            // 
            // totalBuyAmount
            // 
            this.totalBuyAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalBuyAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyAmount.Location = new System.Drawing.Point(302, 30);
            this.totalBuyAmount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalBuyAmount.Name = "totalBuyAmount";
            this.totalBuyAmount.ReadOnly = true;
            this.totalBuyAmount.Size = new System.Drawing.Size(120, 23);
            this.totalBuyAmount.TabIndex = 15;
            this.totalBuyAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.totalBuyAmount, "Isk");
            // 
            // remainBuyVolLabel
            // 
            this.remainBuyVolLabel.AutoSize = true;
            this.remainBuyVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainBuyVolLabel.Location = new System.Drawing.Point(7, 54);
            this.remainBuyVolLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.remainBuyVolLabel.Name = "remainBuyVolLabel";
            this.remainBuyVolLabel.Size = new System.Drawing.Size(102, 27);
            this.remainBuyVolLabel.TabIndex = 12;
            this.remainBuyVolLabel.Text = "Current Buy Units";
            this.remainBuyVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.remainBuyVolLabel, "Number of Items");
            // 
            // remainBuyVol
            // 
            this.remainBuyVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.remainBuyVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remainBuyVol.Location = new System.Drawing.Point(112, 57);
            this.remainBuyVol.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.remainBuyVol.Name = "remainBuyVol";
            this.remainBuyVol.ReadOnly = true;
            this.remainBuyVol.Size = new System.Drawing.Size(81, 23);
            this.remainBuyVol.TabIndex = 13;
            this.remainBuyVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.remainBuyVol, "Number of Items");
            // 
            // totalBuyVolLabel
            // 
            this.totalBuyVolLabel.AutoSize = true;
            this.totalBuyVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyVolLabel.Location = new System.Drawing.Point(7, 27);
            this.totalBuyVolLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.totalBuyVolLabel.Name = "totalBuyVolLabel";
            this.totalBuyVolLabel.Size = new System.Drawing.Size(102, 27);
            this.totalBuyVolLabel.TabIndex = 10;
            this.totalBuyVolLabel.Text = "Original Buy Units";
            this.totalBuyVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.totalBuyVolLabel, "Number of Items");
            // 
            // totalBuyVol
            // 
            this.totalBuyVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalBuyVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.totalBuyVol.Location = new System.Drawing.Point(112, 30);
            this.totalBuyVol.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.totalBuyVol.Name = "totalBuyVol";
            this.totalBuyVol.ReadOnly = true;
            this.totalBuyVol.Size = new System.Drawing.Size(81, 23);
            this.totalBuyVol.TabIndex = 11;
            this.totalBuyVol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.totalBuyVol, "Number of Items");
            // 
            // topRightLayoutPanel
            // 
            this.topRightLayoutPanel.AutoSize = true;
            this.topRightLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topRightLayoutPanel.ColumnCount = 3;
            this.topRightLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topRightLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topRightLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.topRightLayoutPanel.Controls.Add(this.refreshOrdersButton, 1, 2);
            this.topRightLayoutPanel.Controls.Add(this.expiresLabel, 0, 1);
            this.topRightLayoutPanel.Controls.Add(this.expires, 1, 1);
            this.topRightLayoutPanel.Controls.Add(this.lastModifiedLabel, 0, 0);
            this.topRightLayoutPanel.Controls.Add(this.lastModified, 1, 0);
            this.topRightLayoutPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topRightLayoutPanel.Location = new System.Drawing.Point(1098, 0);
            this.topRightLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.topRightLayoutPanel.Name = "topRightLayoutPanel";
            this.topRightLayoutPanel.RowCount = 4;
            this.topRightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topRightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topRightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topRightLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.topRightLayoutPanel.Size = new System.Drawing.Size(214, 83);
            this.topRightLayoutPanel.TabIndex = 40;
            // 
            // refreshOrdersButton
            // 
            this.refreshOrdersButton.AutoSize = true;
            this.refreshOrdersButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.refreshOrdersButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshOrdersButton.Location = new System.Drawing.Point(81, 55);
            this.refreshOrdersButton.Margin = new System.Windows.Forms.Padding(1);
            this.refreshOrdersButton.Name = "refreshOrdersButton";
            this.refreshOrdersButton.Size = new System.Drawing.Size(127, 25);
            this.refreshOrdersButton.TabIndex = 39;
            this.refreshOrdersButton.Text = "Update Orders";
            this.refreshOrdersButton.UseVisualStyleBackColor = true;
            this.refreshOrdersButton.Click += new System.EventHandler(this.RefreshOrdersButton_Click);
            // 
            // expiresLabel
            // 
            this.expiresLabel.AutoSize = true;
            this.expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expiresLabel.Location = new System.Drawing.Point(2, 27);
            this.expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.expiresLabel.Name = "expiresLabel";
            this.expiresLabel.Size = new System.Drawing.Size(76, 27);
            this.expiresLabel.TabIndex = 37;
            this.expiresLabel.Text = "Expires";
            this.expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // expires
            // 
            this.expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expires.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expires.Location = new System.Drawing.Point(81, 30);
            this.expires.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.expires.Name = "expires";
            this.expires.ReadOnly = true;
            this.expires.Size = new System.Drawing.Size(127, 23);
            this.expires.TabIndex = 38;
            this.expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lastModifiedLabel
            // 
            this.lastModifiedLabel.AutoSize = true;
            this.lastModifiedLabel.CausesValidation = false;
            this.lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModifiedLabel.Location = new System.Drawing.Point(2, 0);
            this.lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lastModifiedLabel.Name = "lastModifiedLabel";
            this.lastModifiedLabel.Size = new System.Drawing.Size(76, 27);
            this.lastModifiedLabel.TabIndex = 35;
            this.lastModifiedLabel.Text = "Last Updated";
            this.lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            this.lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModified.Location = new System.Drawing.Point(81, 3);
            this.lastModified.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.lastModified.Name = "lastModified";
            this.lastModified.ReadOnly = true;
            this.lastModified.Size = new System.Drawing.Size(127, 23);
            this.lastModified.TabIndex = 36;
            this.lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabHost
            // 
            this.tabHost.ActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.tabHost.BackTabColor = System.Drawing.Color.Empty;
            this.tabHost.BorderColor = System.Drawing.Color.Empty;
            this.tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            this.tabHost.ClosingMessage = null;
            this.tabHost.Controls.Add(this.buyOrdersPage);
            this.tabHost.Controls.Add(this.sellOrderPage);
            this.tabHost.Controls.Add(this.historicBuyOrdersPage);
            this.tabHost.Controls.Add(this.historicSellOrdesPage);
            this.tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHost.HeaderColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.tabHost.HotColor = System.Drawing.Color.Empty;
            this.tabHost.Location = new System.Drawing.Point(0, 83);
            this.tabHost.Margin = new System.Windows.Forms.Padding(2);
            this.tabHost.Name = "tabHost";
            this.tabHost.Padding = new System.Drawing.Point(0, 0);
            this.tabHost.SelectedIndex = 0;
            this.tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabHost.ShowClosingButton = false;
            this.tabHost.ShowClosingMessage = false;
            this.tabHost.Size = new System.Drawing.Size(1312, 665);
            this.tabHost.TabIndex = 1;
            this.tabHost.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // buyOrdersPage
            // 
            this.buyOrdersPage.Controls.Add(this.buyOrdersListView);
            this.buyOrdersPage.Controls.Add(this.buyOrdersHeader);
            this.buyOrdersPage.Controls.Add(this.orderDetailsSplitter);
            this.buyOrdersPage.Controls.Add(this.buyOrderDetailsPanel);
            this.buyOrdersPage.Location = new System.Drawing.Point(4, 25);
            this.buyOrdersPage.Margin = new System.Windows.Forms.Padding(0);
            this.buyOrdersPage.Name = "buyOrdersPage";
            this.buyOrdersPage.Size = new System.Drawing.Size(1304, 636);
            this.buyOrdersPage.TabIndex = 0;
            this.buyOrdersPage.Text = "Buy orders";
            // 
            // buyOrdersListView
            // 
            this.buyOrdersListView.AllColumns.Add(this.typeNameColumn);
            this.buyOrdersListView.AllColumns.Add(this.openInGameMarketColumn);
            this.buyOrdersListView.AllColumns.Add(this.quantityColumn);
            this.buyOrdersListView.AllColumns.Add(this.priceColumn);
            this.buyOrdersListView.AllColumns.Add(this.securityColumn);
            this.buyOrdersListView.AllColumns.Add(this.locationColumn);
            this.buyOrdersListView.AllColumns.Add(this.regionColumn);
            this.buyOrdersListView.AllColumns.Add(this.rangeColumn);
            this.buyOrdersListView.AllColumns.Add(this.minVolColumn);
            this.buyOrdersListView.AllColumns.Add(this.expiresInColumn);
            this.buyOrdersListView.AllColumns.Add(this.jitaBuyColumn);
            this.buyOrdersListView.AllColumns.Add(this.jitaSellColumn);
            this.buyOrdersListView.AllColumns.Add(this.stateColumn);
            this.buyOrdersListView.AllColumns.Add(this.lastUpdatedColumn);
            this.buyOrdersListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buyOrdersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.typeNameColumn,
            this.openInGameMarketColumn,
            this.quantityColumn,
            this.priceColumn,
            this.securityColumn,
            this.locationColumn,
            this.regionColumn,
            this.rangeColumn,
            this.expiresInColumn,
            this.stateColumn,
            this.lastUpdatedColumn});
            this.buyOrdersListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyOrdersListView.EmptyListMsg = "no orders found";
            this.buyOrdersListView.FullRowSelect = true;
            this.buyOrdersListView.IncludeColumnHeadersInCopy = true;
            this.buyOrdersListView.Location = new System.Drawing.Point(0, 33);
            this.buyOrdersListView.Margin = new System.Windows.Forms.Padding(2);
            this.buyOrdersListView.Name = "buyOrdersListView";
            this.buyOrdersListView.ShowCommandMenuOnRightClick = true;
            this.buyOrdersListView.ShowGroups = false;
            this.buyOrdersListView.ShowItemCountOnGroups = true;
            this.buyOrdersListView.Size = new System.Drawing.Size(1304, 266);
            this.buyOrdersListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.buyOrdersListView.TabIndex = 0;
            this.buyOrdersListView.TriggerCellOverEventsWhenOverHeader = false;
            this.buyOrdersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.buyOrdersListView.UseFilterIndicator = true;
            this.buyOrdersListView.UseFiltering = true;
            this.buyOrdersListView.View = System.Windows.Forms.View.Details;
            this.buyOrdersListView.VirtualMode = true;
            // 
            // typeNameColumn
            // 
            this.typeNameColumn.AspectName = "TypeName";
            this.typeNameColumn.MinimumWidth = 70;
            this.typeNameColumn.Text = "Type";
            this.typeNameColumn.Width = 70;
            // 
            // openInGameMarketColumn
            // 
            this.openInGameMarketColumn.AspectName = "OpenInGame";
            this.openInGameMarketColumn.Groupable = false;
            this.openInGameMarketColumn.MinimumWidth = 90;
            this.openInGameMarketColumn.Sortable = false;
            this.openInGameMarketColumn.Text = "In-Game";
            this.openInGameMarketColumn.UseFiltering = false;
            this.openInGameMarketColumn.Width = 90;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AspectName = "Quantity";
            this.quantityColumn.MinimumWidth = 50;
            this.quantityColumn.Text = "Quantity";
            this.quantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // priceColumn
            // 
            this.priceColumn.AspectName = "Price";
            this.priceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.priceColumn.MinimumWidth = 50;
            this.priceColumn.Text = "Price (isk)";
            this.priceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // securityColumn
            // 
            this.securityColumn.AspectName = "SecurityGroup";
            this.securityColumn.AspectToStringFormat = "{0:0.0}";
            this.securityColumn.MinimumWidth = 45;
            this.securityColumn.Text = "Sec";
            this.securityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.securityColumn.Width = 45;
            // 
            // locationColumn
            // 
            this.locationColumn.AspectName = "Location";
            this.locationColumn.Text = "Location";
            this.locationColumn.Width = 200;
            // 
            // regionColumn
            // 
            this.regionColumn.AspectName = "Region";
            this.regionColumn.MinimumWidth = 50;
            this.regionColumn.Text = "Region";
            // 
            // rangeColumn
            // 
            this.rangeColumn.AspectName = "Range";
            this.rangeColumn.MinimumWidth = 50;
            this.rangeColumn.Text = "Range";
            // 
            // minVolColumn
            // 
            this.minVolColumn.AspectName = "MinVolume";
            this.minVolColumn.IsVisible = false;
            this.minVolColumn.MinimumWidth = 50;
            this.minVolColumn.Text = "Min volume";
            this.minVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // expiresInColumn
            // 
            this.expiresInColumn.AspectName = "ExpiresIn";
            this.expiresInColumn.MinimumWidth = 50;
            this.expiresInColumn.Text = "Expires in";
            this.expiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // jitaBuyColumn
            // 
            this.jitaBuyColumn.AspectName = "JitaBuy";
            this.jitaBuyColumn.AspectToStringFormat = "{0:#,0.00}";
            this.jitaBuyColumn.IsVisible = false;
            this.jitaBuyColumn.MinimumWidth = 50;
            this.jitaBuyColumn.Text = "95% Jita Buy";
            this.jitaBuyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // jitaSellColumn
            // 
            this.jitaSellColumn.AspectName = "JitaSell";
            this.jitaSellColumn.AspectToStringFormat = "{0:#,0.00}";
            this.jitaSellColumn.IsVisible = false;
            this.jitaSellColumn.MinimumWidth = 50;
            this.jitaSellColumn.Text = "Jita Sell";
            this.jitaSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stateColumn
            // 
            this.stateColumn.AspectName = "Status";
            this.stateColumn.MinimumWidth = 60;
            this.stateColumn.Text = "State";
            this.stateColumn.Width = 100;
            // 
            // lastUpdatedColumn
            // 
            this.lastUpdatedColumn.AspectName = "LastUpdated";
            this.lastUpdatedColumn.FillsFreeSpace = true;
            this.lastUpdatedColumn.MinimumWidth = 90;
            this.lastUpdatedColumn.Text = "Updated";
            this.lastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lastUpdatedColumn.Width = 90;
            // 
            // buyOrdersHeader
            // 
            this.buyOrdersHeader.AutoSize = true;
            this.buyOrdersHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buyOrdersHeader.ColumnCount = 11;
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.buyOrdersHeader.Controls.Add(this.buyUndercutAmountLabel, 8, 1);
            this.buyOrdersHeader.Controls.Add(this.buyUndercutAmountUpDown, 9, 1);
            this.buyOrdersHeader.Controls.Add(this.buyUndercutScopeCombo, 7, 1);
            this.buyOrdersHeader.Controls.Add(this.buyUnderCutScopeLabel, 6, 1);
            this.buyOrdersHeader.Controls.Add(this.buySearchBox, 1, 1);
            this.buyOrdersHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.buyOrdersHeader.Location = new System.Drawing.Point(0, 0);
            this.buyOrdersHeader.Name = "buyOrdersHeader";
            this.buyOrdersHeader.RowCount = 3;
            this.buyOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.buyOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buyOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.buyOrdersHeader.Size = new System.Drawing.Size(1304, 33);
            this.buyOrdersHeader.TabIndex = 8;
            // 
            // buyUndercutAmountLabel
            // 
            this.buyUndercutAmountLabel.AutoSize = true;
            this.buyUndercutAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyUndercutAmountLabel.Location = new System.Drawing.Point(1146, 2);
            this.buyUndercutAmountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.buyUndercutAmountLabel.Name = "buyUndercutAmountLabel";
            this.buyUndercutAmountLabel.Size = new System.Drawing.Size(51, 29);
            this.buyUndercutAmountLabel.TabIndex = 110;
            this.buyUndercutAmountLabel.Text = "Amount";
            this.buyUndercutAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.buyUndercutAmountLabel, "Undercut Amount\r\nAuto-scales the selected value up to the actual order amount.\r\nO" +
        "nly the top 4 digits of an order amount can be changed.");
            // 
            // buyUndercutAmountUpDown
            // 
            this.buyUndercutAmountUpDown.AutoSize = true;
            this.buyUndercutAmountUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyUndercutAmountUpDown.DecimalPlaces = 2;
            this.buyUndercutAmountUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyUndercutAmountUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.buyUndercutAmountUpDown.Location = new System.Drawing.Point(1198, 3);
            this.buyUndercutAmountUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.buyUndercutAmountUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.buyUndercutAmountUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            this.buyUndercutAmountUpDown.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.buyUndercutAmountUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this.buyUndercutAmountUpDown.Name = "buyUndercutAmountUpDown";
            this.buyUndercutAmountUpDown.ShowPlusSign = false;
            this.buyUndercutAmountUpDown.ShowSymbol = true;
            this.buyUndercutAmountUpDown.Size = new System.Drawing.Size(100, 23);
            this.buyUndercutAmountUpDown.Symbol = "Ƶ";
            this.buyUndercutAmountUpDown.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.buyUndercutAmountUpDown.TabIndex = 109;
            this.buyUndercutAmountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.buyUndercutAmountUpDown.ThousandsSeparator = true;
            this.toolTip.SetToolTip(this.buyUndercutAmountUpDown, "Filters production lines that don\'t meet the minimum profit level.");
            this.buyUndercutAmountUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // buyUndercutScopeCombo
            // 
            this.buyUndercutScopeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.buyUndercutScopeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.buyUndercutScopeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyUndercutScopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buyUndercutScopeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buyUndercutScopeCombo.FormattingEnabled = true;
            this.buyUndercutScopeCombo.Location = new System.Drawing.Point(1046, 5);
            this.buyUndercutScopeCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.buyUndercutScopeCombo.Name = "buyUndercutScopeCombo";
            this.buyUndercutScopeCombo.Size = new System.Drawing.Size(100, 23);
            this.buyUndercutScopeCombo.TabIndex = 56;
            this.toolTip.SetToolTip(this.buyUndercutScopeCombo, "The scope of the undercut.\r\nStation undercuts orders in the same station.\r\nRegion" +
        " underscuts any order within the region.");
            // 
            // buyUnderCutScopeLabel
            // 
            this.buyUnderCutScopeLabel.AutoSize = true;
            this.buyUnderCutScopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyUnderCutScopeLabel.Location = new System.Drawing.Point(954, 2);
            this.buyUnderCutScopeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyUnderCutScopeLabel.Name = "buyUnderCutScopeLabel";
            this.buyUnderCutScopeLabel.Size = new System.Drawing.Size(90, 29);
            this.buyUnderCutScopeLabel.TabIndex = 57;
            this.buyUnderCutScopeLabel.Text = "Undercut scope";
            this.buyUnderCutScopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buySearchBox
            // 
            this.buySearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buySearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buySearchBox.Location = new System.Drawing.Point(6, 4);
            this.buySearchBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.buySearchBox.Name = "buySearchBox";
            this.buySearchBox.PlaceholderText = "search buy orders";
            this.buySearchBox.Size = new System.Drawing.Size(386, 23);
            this.buySearchBox.TabIndex = 37;
            // 
            // orderDetailsSplitter
            // 
            this.orderDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.orderDetailsSplitter.Location = new System.Drawing.Point(0, 299);
            this.orderDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.orderDetailsSplitter.Name = "orderDetailsSplitter";
            this.orderDetailsSplitter.Size = new System.Drawing.Size(1304, 4);
            this.orderDetailsSplitter.TabIndex = 6;
            this.orderDetailsSplitter.TabStop = false;
            // 
            // buyOrderDetailsPanel
            // 
            this.buyOrderDetailsPanel.Controls.Add(this.buyMarketPanel);
            this.buyOrderDetailsPanel.Controls.Add(this.buyOrderSplitter);
            this.buyOrderDetailsPanel.Controls.Add(this.orderDetailsLayoutPanel);
            this.buyOrderDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buyOrderDetailsPanel.Location = new System.Drawing.Point(0, 303);
            this.buyOrderDetailsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buyOrderDetailsPanel.Name = "buyOrderDetailsPanel";
            this.buyOrderDetailsPanel.Size = new System.Drawing.Size(1304, 333);
            this.buyOrderDetailsPanel.TabIndex = 7;
            // 
            // buyMarketPanel
            // 
            this.buyMarketPanel.Controls.Add(this.buyTradeOptionsPanel);
            this.buyMarketPanel.Controls.Add(this.buyProfitSplitter);
            this.buyMarketPanel.Controls.Add(this.buyRegionalMarketPanel);
            this.buyMarketPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketPanel.Location = new System.Drawing.Point(0, 79);
            this.buyMarketPanel.Margin = new System.Windows.Forms.Padding(2);
            this.buyMarketPanel.Name = "buyMarketPanel";
            this.buyMarketPanel.Size = new System.Drawing.Size(1304, 254);
            this.buyMarketPanel.TabIndex = 4;
            // 
            // buyTradeOptionsPanel
            // 
            this.buyTradeOptionsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.buyTradeOptionsPanel.BuyOrderPageName = "Similar Buy Orders";
            this.buyTradeOptionsPanel.BuyOrdersFirst = false;
            this.buyTradeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyTradeOptionsPanel.EmptyListMessage = "select an item to view trade options";
            this.buyTradeOptionsPanel.HistoryRange = GalraTec.Core.UI.Workspace.Shared.MarketStatisticsRange.None;
            this.buyTradeOptionsPanel.Location = new System.Drawing.Point(654, 0);
            this.buyTradeOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buyTradeOptionsPanel.Name = "buyTradeOptionsPanel";
            this.buyTradeOptionsPanel.SellOrderPageName = "Sell Order Profit Calculator";
            this.buyTradeOptionsPanel.Size = new System.Drawing.Size(650, 254);
            this.buyTradeOptionsPanel.SortBuyOrdersByPrice = true;
            this.buyTradeOptionsPanel.SortSellOrdersByPrice = false;
            this.buyTradeOptionsPanel.TabIndex = 40;
            this.buyTradeOptionsPanel.HistoryRangeChanged += new System.EventHandler(this.buyTradeOptionsPanel_HistoryRangeChanged);
            // 
            // buyProfitSplitter
            // 
            this.buyProfitSplitter.Location = new System.Drawing.Point(650, 0);
            this.buyProfitSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.buyProfitSplitter.Name = "buyProfitSplitter";
            this.buyProfitSplitter.Size = new System.Drawing.Size(4, 254);
            this.buyProfitSplitter.TabIndex = 6;
            this.buyProfitSplitter.TabStop = false;
            // 
            // buyRegionalMarketPanel
            // 
            this.buyRegionalMarketPanel.Controls.Add(this.buyOrdersMarketLV);
            this.buyRegionalMarketPanel.Controls.Add(this.buyMarketLayoutPanel);
            this.buyRegionalMarketPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.buyRegionalMarketPanel.Location = new System.Drawing.Point(0, 0);
            this.buyRegionalMarketPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buyRegionalMarketPanel.Name = "buyRegionalMarketPanel";
            this.buyRegionalMarketPanel.Size = new System.Drawing.Size(650, 254);
            this.buyRegionalMarketPanel.TabIndex = 41;
            // 
            // buyOrdersMarketLV
            // 
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyQuantityColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyPriceColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuySecurityColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyLocationColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyRangeColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyMinVolColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyExpiresInColumn);
            this.buyOrdersMarketLV.AllColumns.Add(this.allBuyLastUpdatedColumn);
            this.buyOrdersMarketLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.buyOrdersMarketLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.allBuyQuantityColumn,
            this.allBuyPriceColumn,
            this.allBuySecurityColumn,
            this.allBuyLocationColumn,
            this.allBuyRangeColumn,
            this.allBuyExpiresInColumn,
            this.allBuyLastUpdatedColumn});
            this.buyOrdersMarketLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyOrdersMarketLV.EmptyListMsg = "select an order to show regional market";
            this.buyOrdersMarketLV.FullRowSelect = true;
            this.buyOrdersMarketLV.Location = new System.Drawing.Point(0, 29);
            this.buyOrdersMarketLV.Margin = new System.Windows.Forms.Padding(2);
            this.buyOrdersMarketLV.Name = "buyOrdersMarketLV";
            this.buyOrdersMarketLV.ShowCommandMenuOnRightClick = true;
            this.buyOrdersMarketLV.ShowGroups = false;
            this.buyOrdersMarketLV.ShowItemCountOnGroups = true;
            this.buyOrdersMarketLV.Size = new System.Drawing.Size(650, 225);
            this.buyOrdersMarketLV.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.buyOrdersMarketLV.TabIndex = 2;
            this.buyOrdersMarketLV.UseFilterIndicator = true;
            this.buyOrdersMarketLV.UseFiltering = true;
            this.buyOrdersMarketLV.View = System.Windows.Forms.View.Details;
            this.buyOrdersMarketLV.VirtualMode = true;
            // 
            // allBuyQuantityColumn
            // 
            this.allBuyQuantityColumn.AspectName = "Quantity";
            this.allBuyQuantityColumn.MinimumWidth = 50;
            this.allBuyQuantityColumn.Text = "Quantity";
            this.allBuyQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allBuyPriceColumn
            // 
            this.allBuyPriceColumn.AspectName = "Price";
            this.allBuyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.allBuyPriceColumn.MinimumWidth = 50;
            this.allBuyPriceColumn.Text = "Price";
            this.allBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allBuySecurityColumn
            // 
            this.allBuySecurityColumn.AspectName = "SecurityGroup";
            this.allBuySecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.allBuySecurityColumn.MinimumWidth = 45;
            this.allBuySecurityColumn.Text = "Sec";
            this.allBuySecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.allBuySecurityColumn.Width = 45;
            // 
            // allBuyLocationColumn
            // 
            this.allBuyLocationColumn.AspectName = "Location";
            this.allBuyLocationColumn.FillsFreeSpace = true;
            this.allBuyLocationColumn.MinimumWidth = 200;
            this.allBuyLocationColumn.Text = "Location";
            this.allBuyLocationColumn.Width = 200;
            // 
            // allBuyRangeColumn
            // 
            this.allBuyRangeColumn.AspectName = "Range";
            this.allBuyRangeColumn.MinimumWidth = 50;
            this.allBuyRangeColumn.Text = "Range";
            // 
            // allBuyMinVolColumn
            // 
            this.allBuyMinVolColumn.AspectName = "MinVolume";
            this.allBuyMinVolColumn.IsVisible = false;
            this.allBuyMinVolColumn.MinimumWidth = 50;
            this.allBuyMinVolColumn.Text = "Min volume";
            this.allBuyMinVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allBuyExpiresInColumn
            // 
            this.allBuyExpiresInColumn.AspectName = "ExpiresIn";
            this.allBuyExpiresInColumn.MinimumWidth = 50;
            this.allBuyExpiresInColumn.Text = "Expires in";
            this.allBuyExpiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allBuyLastUpdatedColumn
            // 
            this.allBuyLastUpdatedColumn.AspectName = "LastUpdated";
            this.allBuyLastUpdatedColumn.Text = "Updated";
            this.allBuyLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyMarketLayoutPanel
            // 
            this.buyMarketLayoutPanel.AutoSize = true;
            this.buyMarketLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buyMarketLayoutPanel.ColumnCount = 8;
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.buyMarketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.buyMarketLayoutPanel.Controls.Add(this.buyMarketRegion, 2, 0);
            this.buyMarketLayoutPanel.Controls.Add(this.buyMarketSectionLabel, 1, 0);
            this.buyMarketLayoutPanel.Controls.Add(this.buyMarketLastUpdatedLabel, 3, 0);
            this.buyMarketLayoutPanel.Controls.Add(this.buyMarketLastUpdated, 4, 0);
            this.buyMarketLayoutPanel.Controls.Add(this.buyMarketRefreshButton, 6, 0);
            this.buyMarketLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buyMarketLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.buyMarketLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.buyMarketLayoutPanel.Name = "buyMarketLayoutPanel";
            this.buyMarketLayoutPanel.RowCount = 2;
            this.buyMarketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.buyMarketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.buyMarketLayoutPanel.Size = new System.Drawing.Size(650, 29);
            this.buyMarketLayoutPanel.TabIndex = 3;
            // 
            // buyMarketRegion
            // 
            this.buyMarketRegion.AutoSize = true;
            this.buyMarketRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketRegion.Location = new System.Drawing.Point(168, 0);
            this.buyMarketRegion.Margin = new System.Windows.Forms.Padding(13, 0, 2, 0);
            this.buyMarketRegion.Name = "buyMarketRegion";
            this.buyMarketRegion.Size = new System.Drawing.Size(1, 27);
            this.buyMarketRegion.TabIndex = 39;
            this.buyMarketRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buyMarketSectionLabel
            // 
            this.buyMarketSectionLabel.AutoSize = true;
            this.buyMarketSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.buyMarketSectionLabel.Location = new System.Drawing.Point(5, 0);
            this.buyMarketSectionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyMarketSectionLabel.Name = "buyMarketSectionLabel";
            this.buyMarketSectionLabel.Size = new System.Drawing.Size(148, 27);
            this.buyMarketSectionLabel.TabIndex = 38;
            this.buyMarketSectionLabel.Text = "R E G I O N A L   M A R E T";
            this.buyMarketSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyMarketLastUpdatedLabel
            // 
            this.buyMarketLastUpdatedLabel.AutoEllipsis = true;
            this.buyMarketLastUpdatedLabel.AutoSize = true;
            this.buyMarketLastUpdatedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketLastUpdatedLabel.Location = new System.Drawing.Point(172, 5);
            this.buyMarketLastUpdatedLabel.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.buyMarketLastUpdatedLabel.Name = "buyMarketLastUpdatedLabel";
            this.buyMarketLastUpdatedLabel.Size = new System.Drawing.Size(286, 17);
            this.buyMarketLastUpdatedLabel.TabIndex = 35;
            this.buyMarketLastUpdatedLabel.Text = "Last Updated";
            this.buyMarketLastUpdatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyMarketLastUpdated
            // 
            this.buyMarketLastUpdated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyMarketLastUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketLastUpdated.Location = new System.Drawing.Point(461, 3);
            this.buyMarketLastUpdated.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.buyMarketLastUpdated.Name = "buyMarketLastUpdated";
            this.buyMarketLastUpdated.ReadOnly = true;
            this.buyMarketLastUpdated.Size = new System.Drawing.Size(127, 23);
            this.buyMarketLastUpdated.TabIndex = 36;
            this.buyMarketLastUpdated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buyMarketRefreshButton
            // 
            this.buyMarketRefreshButton.AutoSize = true;
            this.buyMarketRefreshButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buyMarketRefreshButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyMarketRefreshButton.Location = new System.Drawing.Point(590, 1);
            this.buyMarketRefreshButton.Margin = new System.Windows.Forms.Padding(1);
            this.buyMarketRefreshButton.Name = "buyMarketRefreshButton";
            this.buyMarketRefreshButton.Size = new System.Drawing.Size(56, 25);
            this.buyMarketRefreshButton.TabIndex = 1;
            this.buyMarketRefreshButton.Text = "Refresh";
            this.buyMarketRefreshButton.UseVisualStyleBackColor = true;
            this.buyMarketRefreshButton.Click += new System.EventHandler(this.buyMarketRefreshButton_Click);
            // 
            // buyOrderSplitter
            // 
            this.buyOrderSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.buyOrderSplitter.Enabled = false;
            this.buyOrderSplitter.Location = new System.Drawing.Point(0, 75);
            this.buyOrderSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.buyOrderSplitter.Name = "buyOrderSplitter";
            this.buyOrderSplitter.Size = new System.Drawing.Size(1304, 4);
            this.buyOrderSplitter.TabIndex = 3;
            this.buyOrderSplitter.TabStop = false;
            // 
            // orderDetailsLayoutPanel
            // 
            this.orderDetailsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.orderDetailsLayoutPanel.ColumnCount = 13;
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.orderDetailsLayoutPanel.Controls.Add(this.roi30dLabel, 8, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.roi30d, 9, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.allCharactersLabel, 6, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentOrderLabel, 2, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgUnitProfit30dLabel, 8, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgUnitProfit30d, 9, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgSellPrice30dLabel, 6, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgSellPrice30d, 7, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgBuyPrice30dLabel, 6, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.avgBuyPrice30d, 7, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30dLabel, 10, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30d, 11, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.inStockLabel, 10, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.inStock, 11, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume90daysLabel, 4, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume90days, 5, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume30daysLabel, 4, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume30days, 5, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume7daysLabel, 2, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume7days, 3, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume24hLabel, 2, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.volume24h, 3, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.itemTypeImage, 0, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.typeNameLabel, 1, 0);
            this.orderDetailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.orderDetailsLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.orderDetailsLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.orderDetailsLayoutPanel.Name = "orderDetailsLayoutPanel";
            this.orderDetailsLayoutPanel.RowCount = 4;
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.orderDetailsLayoutPanel.Size = new System.Drawing.Size(1304, 75);
            this.orderDetailsLayoutPanel.TabIndex = 0;
            // 
            // roi30dLabel
            // 
            this.roi30dLabel.AutoSize = true;
            this.roi30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roi30dLabel.Location = new System.Drawing.Point(926, 19);
            this.roi30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.roi30dLabel.Name = "roi30dLabel";
            this.roi30dLabel.Size = new System.Drawing.Size(82, 27);
            this.roi30dLabel.TabIndex = 48;
            this.roi30dLabel.Text = "Unit ROI";
            this.roi30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // roi30d
            // 
            this.roi30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.roi30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roi30d.Location = new System.Drawing.Point(1011, 22);
            this.roi30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.roi30d.Name = "roi30d";
            this.roi30d.ReadOnly = true;
            this.roi30d.Size = new System.Drawing.Size(120, 23);
            this.roi30d.TabIndex = 49;
            this.roi30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allCharactersLabel
            // 
            this.allCharactersLabel.AutoSize = true;
            this.orderDetailsLayoutPanel.SetColumnSpan(this.allCharactersLabel, 6);
            this.allCharactersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allCharactersLabel.Location = new System.Drawing.Point(720, 2);
            this.allCharactersLabel.Margin = new System.Windows.Forms.Padding(2);
            this.allCharactersLabel.Name = "allCharactersLabel";
            this.allCharactersLabel.Size = new System.Drawing.Size(577, 15);
            this.allCharactersLabel.TabIndex = 47;
            this.allCharactersLabel.Text = "All Characters - past 30 days";
            this.allCharactersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // currentOrderLabel
            // 
            this.currentOrderLabel.AutoSize = true;
            this.orderDetailsLayoutPanel.SetColumnSpan(this.currentOrderLabel, 4);
            this.currentOrderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentOrderLabel.Location = new System.Drawing.Point(494, 2);
            this.currentOrderLabel.Margin = new System.Windows.Forms.Padding(2);
            this.currentOrderLabel.Name = "currentOrderLabel";
            this.currentOrderLabel.Size = new System.Drawing.Size(222, 15);
            this.currentOrderLabel.TabIndex = 46;
            this.currentOrderLabel.Text = "Current Region Buy Volume";
            this.currentOrderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // avgUnitProfit30dLabel
            // 
            this.avgUnitProfit30dLabel.AutoSize = true;
            this.avgUnitProfit30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgUnitProfit30dLabel.Location = new System.Drawing.Point(926, 46);
            this.avgUnitProfit30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.avgUnitProfit30dLabel.Name = "avgUnitProfit30dLabel";
            this.avgUnitProfit30dLabel.Size = new System.Drawing.Size(82, 27);
            this.avgUnitProfit30dLabel.TabIndex = 42;
            this.avgUnitProfit30dLabel.Text = "Avg Unit Proft";
            this.avgUnitProfit30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avgUnitProfit30d
            // 
            this.avgUnitProfit30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avgUnitProfit30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgUnitProfit30d.Location = new System.Drawing.Point(1011, 49);
            this.avgUnitProfit30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.avgUnitProfit30d.Name = "avgUnitProfit30d";
            this.avgUnitProfit30d.ReadOnly = true;
            this.avgUnitProfit30d.Size = new System.Drawing.Size(120, 23);
            this.avgUnitProfit30d.TabIndex = 43;
            this.avgUnitProfit30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // avgSellPrice30dLabel
            // 
            this.avgSellPrice30dLabel.AutoSize = true;
            this.avgSellPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgSellPrice30dLabel.Location = new System.Drawing.Point(720, 46);
            this.avgSellPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.avgSellPrice30dLabel.Name = "avgSellPrice30dLabel";
            this.avgSellPrice30dLabel.Size = new System.Drawing.Size(80, 27);
            this.avgSellPrice30dLabel.TabIndex = 50;
            this.avgSellPrice30dLabel.Text = "Avg Sell Price";
            this.avgSellPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avgSellPrice30d
            // 
            this.avgSellPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avgSellPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgSellPrice30d.Location = new System.Drawing.Point(803, 49);
            this.avgSellPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.avgSellPrice30d.Name = "avgSellPrice30d";
            this.avgSellPrice30d.ReadOnly = true;
            this.avgSellPrice30d.Size = new System.Drawing.Size(120, 23);
            this.avgSellPrice30d.TabIndex = 51;
            this.avgSellPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // avgBuyPrice30dLabel
            // 
            this.avgBuyPrice30dLabel.AutoSize = true;
            this.avgBuyPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgBuyPrice30dLabel.Location = new System.Drawing.Point(720, 19);
            this.avgBuyPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.avgBuyPrice30dLabel.Name = "avgBuyPrice30dLabel";
            this.avgBuyPrice30dLabel.Size = new System.Drawing.Size(80, 27);
            this.avgBuyPrice30dLabel.TabIndex = 40;
            this.avgBuyPrice30dLabel.Text = "Avg Buy Price";
            this.avgBuyPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // avgBuyPrice30d
            // 
            this.avgBuyPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.avgBuyPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avgBuyPrice30d.Location = new System.Drawing.Point(803, 22);
            this.avgBuyPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.avgBuyPrice30d.Name = "avgBuyPrice30d";
            this.avgBuyPrice30d.ReadOnly = true;
            this.avgBuyPrice30d.Size = new System.Drawing.Size(120, 23);
            this.avgBuyPrice30d.TabIndex = 41;
            this.avgBuyPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // stockChange30dLabel
            // 
            this.stockChange30dLabel.AutoSize = true;
            this.stockChange30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30dLabel.Location = new System.Drawing.Point(1134, 46);
            this.stockChange30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stockChange30dLabel.Name = "stockChange30dLabel";
            this.stockChange30dLabel.Size = new System.Drawing.Size(80, 27);
            this.stockChange30dLabel.TabIndex = 44;
            this.stockChange30dLabel.Text = "Stock Change";
            this.stockChange30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stockChange30d
            // 
            this.stockChange30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stockChange30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30d.Location = new System.Drawing.Point(1217, 49);
            this.stockChange30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.stockChange30d.Name = "stockChange30d";
            this.stockChange30d.ReadOnly = true;
            this.stockChange30d.Size = new System.Drawing.Size(81, 23);
            this.stockChange30d.TabIndex = 45;
            this.stockChange30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // inStockLabel
            // 
            this.inStockLabel.AutoSize = true;
            this.inStockLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inStockLabel.Location = new System.Drawing.Point(1134, 19);
            this.inStockLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.inStockLabel.Name = "inStockLabel";
            this.inStockLabel.Size = new System.Drawing.Size(80, 27);
            this.inStockLabel.TabIndex = 38;
            this.inStockLabel.Text = "Current Stock";
            this.inStockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inStock
            // 
            this.inStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.inStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inStock.Location = new System.Drawing.Point(1217, 22);
            this.inStock.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.inStock.Name = "inStock";
            this.inStock.ReadOnly = true;
            this.inStock.Size = new System.Drawing.Size(81, 23);
            this.inStock.TabIndex = 39;
            this.inStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // volume90daysLabel
            // 
            this.volume90daysLabel.AutoSize = true;
            this.volume90daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume90daysLabel.Location = new System.Drawing.Point(607, 46);
            this.volume90daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volume90daysLabel.Name = "volume90daysLabel";
            this.volume90daysLabel.Size = new System.Drawing.Size(26, 27);
            this.volume90daysLabel.TabIndex = 36;
            this.volume90daysLabel.Text = "90d";
            this.volume90daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volume90days
            // 
            this.volume90days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volume90days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume90days.Location = new System.Drawing.Point(636, 49);
            this.volume90days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.volume90days.Name = "volume90days";
            this.volume90days.ReadOnly = true;
            this.volume90days.Size = new System.Drawing.Size(81, 23);
            this.volume90days.TabIndex = 37;
            this.volume90days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // volume30daysLabel
            // 
            this.volume30daysLabel.AutoSize = true;
            this.volume30daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume30daysLabel.Location = new System.Drawing.Point(607, 19);
            this.volume30daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volume30daysLabel.Name = "volume30daysLabel";
            this.volume30daysLabel.Size = new System.Drawing.Size(26, 27);
            this.volume30daysLabel.TabIndex = 34;
            this.volume30daysLabel.Text = "30d";
            this.volume30daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volume30days
            // 
            this.volume30days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volume30days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume30days.Location = new System.Drawing.Point(636, 22);
            this.volume30days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.volume30days.Name = "volume30days";
            this.volume30days.ReadOnly = true;
            this.volume30days.Size = new System.Drawing.Size(81, 23);
            this.volume30days.TabIndex = 35;
            this.volume30days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // volume7daysLabel
            // 
            this.volume7daysLabel.AutoSize = true;
            this.volume7daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume7daysLabel.Location = new System.Drawing.Point(494, 46);
            this.volume7daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volume7daysLabel.Name = "volume7daysLabel";
            this.volume7daysLabel.Size = new System.Drawing.Size(26, 27);
            this.volume7daysLabel.TabIndex = 32;
            this.volume7daysLabel.Text = "7d";
            this.volume7daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volume7days
            // 
            this.volume7days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volume7days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume7days.Location = new System.Drawing.Point(523, 49);
            this.volume7days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.volume7days.Name = "volume7days";
            this.volume7days.ReadOnly = true;
            this.volume7days.Size = new System.Drawing.Size(81, 23);
            this.volume7days.TabIndex = 33;
            this.volume7days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // volume24hLabel
            // 
            this.volume24hLabel.AutoSize = true;
            this.volume24hLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume24hLabel.Location = new System.Drawing.Point(494, 19);
            this.volume24hLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volume24hLabel.Name = "volume24hLabel";
            this.volume24hLabel.Size = new System.Drawing.Size(26, 27);
            this.volume24hLabel.TabIndex = 30;
            this.volume24hLabel.Text = "24h";
            this.volume24hLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // volume24h
            // 
            this.volume24h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volume24h.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume24h.Location = new System.Drawing.Point(523, 22);
            this.volume24h.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.volume24h.Name = "volume24h";
            this.volume24h.ReadOnly = true;
            this.volume24h.Size = new System.Drawing.Size(81, 23);
            this.volume24h.TabIndex = 31;
            this.volume24h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // itemTypeImage
            // 
            this.itemTypeImage.Location = new System.Drawing.Point(2, 2);
            this.itemTypeImage.Margin = new System.Windows.Forms.Padding(2);
            this.itemTypeImage.Name = "itemTypeImage";
            this.orderDetailsLayoutPanel.SetRowSpan(this.itemTypeImage, 4);
            this.itemTypeImage.Size = new System.Drawing.Size(64, 64);
            this.itemTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.itemTypeImage.TabIndex = 0;
            this.itemTypeImage.TabStop = false;
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.AutoSize = true;
            this.typeNameLabel.Location = new System.Drawing.Point(70, 0);
            this.typeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.orderDetailsLayoutPanel.SetRowSpan(this.typeNameLabel, 4);
            this.typeNameLabel.Size = new System.Drawing.Size(0, 15);
            this.typeNameLabel.TabIndex = 1;
            // 
            // sellOrderPage
            // 
            this.sellOrderPage.Controls.Add(this.sellOrdersListView);
            this.sellOrderPage.Controls.Add(this.sellOrdersHeader);
            this.sellOrderPage.Controls.Add(this.sellOrderDetailsSplitter);
            this.sellOrderPage.Controls.Add(this.sellOrderDetailsPanel);
            this.sellOrderPage.Location = new System.Drawing.Point(4, 25);
            this.sellOrderPage.Margin = new System.Windows.Forms.Padding(0);
            this.sellOrderPage.Name = "sellOrderPage";
            this.sellOrderPage.Size = new System.Drawing.Size(1304, 636);
            this.sellOrderPage.TabIndex = 1;
            this.sellOrderPage.Text = "Sell orders";
            // 
            // sellOrdersListView
            // 
            this.sellOrdersListView.AllColumns.Add(this.sellTypeNameColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellOpenInGameMarketColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellQuantityColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellPriceColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellSecurityColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellLocationColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellRegionColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellExpiresInColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellJitaSellColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellDodiSellColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellHekSellColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellAmarrSellColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellStateColumn);
            this.sellOrdersListView.AllColumns.Add(this.sellLastUpdatedColumn);
            this.sellOrdersListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sellOrdersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sellTypeNameColumn,
            this.sellOpenInGameMarketColumn,
            this.sellQuantityColumn,
            this.sellPriceColumn,
            this.sellSecurityColumn,
            this.sellLocationColumn,
            this.sellRegionColumn,
            this.sellExpiresInColumn,
            this.sellJitaSellColumn,
            this.sellStateColumn,
            this.sellLastUpdatedColumn});
            this.sellOrdersListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellOrdersListView.FullRowSelect = true;
            this.sellOrdersListView.IncludeColumnHeadersInCopy = true;
            this.sellOrdersListView.Location = new System.Drawing.Point(0, 33);
            this.sellOrdersListView.Margin = new System.Windows.Forms.Padding(2);
            this.sellOrdersListView.Name = "sellOrdersListView";
            this.sellOrdersListView.ShowCommandMenuOnRightClick = true;
            this.sellOrdersListView.ShowGroups = false;
            this.sellOrdersListView.ShowItemCountOnGroups = true;
            this.sellOrdersListView.Size = new System.Drawing.Size(1304, 266);
            this.sellOrdersListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.sellOrdersListView.TabIndex = 1;
            this.sellOrdersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.sellOrdersListView.UseFilterIndicator = true;
            this.sellOrdersListView.UseFiltering = true;
            this.sellOrdersListView.View = System.Windows.Forms.View.Details;
            this.sellOrdersListView.VirtualMode = true;
            // 
            // sellTypeNameColumn
            // 
            this.sellTypeNameColumn.AspectName = "TypeName";
            this.sellTypeNameColumn.MinimumWidth = 50;
            this.sellTypeNameColumn.Text = "Type";
            // 
            // sellOpenInGameMarketColumn
            // 
            this.sellOpenInGameMarketColumn.AspectName = "OpenInGame";
            this.sellOpenInGameMarketColumn.MinimumWidth = 90;
            this.sellOpenInGameMarketColumn.Sortable = false;
            this.sellOpenInGameMarketColumn.Text = "In-Game";
            this.sellOpenInGameMarketColumn.UseFiltering = false;
            this.sellOpenInGameMarketColumn.Width = 90;
            // 
            // sellQuantityColumn
            // 
            this.sellQuantityColumn.AspectName = "Quantity";
            this.sellQuantityColumn.MinimumWidth = 50;
            this.sellQuantityColumn.Text = "Quantity";
            this.sellQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellPriceColumn
            // 
            this.sellPriceColumn.AspectName = "Price";
            this.sellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellPriceColumn.MinimumWidth = 50;
            this.sellPriceColumn.Text = "Price (isk)";
            this.sellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellSecurityColumn
            // 
            this.sellSecurityColumn.AspectName = "SecurityGroup";
            this.sellSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.sellSecurityColumn.MinimumWidth = 45;
            this.sellSecurityColumn.Text = "Sec";
            this.sellSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellSecurityColumn.Width = 45;
            // 
            // sellLocationColumn
            // 
            this.sellLocationColumn.AspectName = "Location";
            this.sellLocationColumn.MinimumWidth = 50;
            this.sellLocationColumn.Text = "Location";
            // 
            // sellRegionColumn
            // 
            this.sellRegionColumn.AspectName = "Region";
            this.sellRegionColumn.MinimumWidth = 50;
            this.sellRegionColumn.Text = "Region";
            // 
            // sellExpiresInColumn
            // 
            this.sellExpiresInColumn.AspectName = "ExpiresIn";
            this.sellExpiresInColumn.AspectToStringFormat = "{0:d\'d \'h\'h \'m\'m \'s\'s\'}";
            this.sellExpiresInColumn.MinimumWidth = 50;
            this.sellExpiresInColumn.Text = "Expires in";
            // 
            // sellJitaSellColumn
            // 
            this.sellJitaSellColumn.AspectName = "JitaSell";
            this.sellJitaSellColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellJitaSellColumn.MinimumWidth = 50;
            this.sellJitaSellColumn.Text = "Jita Sell";
            this.sellJitaSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellDodiSellColumn
            // 
            this.sellDodiSellColumn.AspectName = "DodiSell";
            this.sellDodiSellColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellDodiSellColumn.IsVisible = false;
            this.sellDodiSellColumn.MinimumWidth = 50;
            this.sellDodiSellColumn.Text = "Dodi Sell";
            this.sellDodiSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellHekSellColumn
            // 
            this.sellHekSellColumn.AspectName = "HekSell";
            this.sellHekSellColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellHekSellColumn.IsVisible = false;
            this.sellHekSellColumn.MinimumWidth = 50;
            this.sellHekSellColumn.Text = "Hek Sell";
            this.sellHekSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellAmarrSellColumn
            // 
            this.sellAmarrSellColumn.AspectName = "AmarrSell";
            this.sellAmarrSellColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellAmarrSellColumn.IsVisible = false;
            this.sellAmarrSellColumn.MinimumWidth = 50;
            this.sellAmarrSellColumn.Text = "Amarr Sell";
            this.sellAmarrSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellStateColumn
            // 
            this.sellStateColumn.AspectName = "Status";
            this.sellStateColumn.MinimumWidth = 100;
            this.sellStateColumn.Text = "State";
            this.sellStateColumn.Width = 100;
            // 
            // sellLastUpdatedColumn
            // 
            this.sellLastUpdatedColumn.AspectName = "LastUpdated";
            this.sellLastUpdatedColumn.FillsFreeSpace = true;
            this.sellLastUpdatedColumn.MinimumWidth = 90;
            this.sellLastUpdatedColumn.Text = "Updated";
            this.sellLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sellLastUpdatedColumn.Width = 90;
            // 
            // sellOrdersHeader
            // 
            this.sellOrdersHeader.AutoSize = true;
            this.sellOrdersHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sellOrdersHeader.ColumnCount = 11;
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellOrdersHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.sellOrdersHeader.Controls.Add(this.sellUndercutAmountLabel, 8, 1);
            this.sellOrdersHeader.Controls.Add(this.sellUndercutAmountUpDown, 9, 1);
            this.sellOrdersHeader.Controls.Add(this.sellUndercutScopeCombo, 7, 1);
            this.sellOrdersHeader.Controls.Add(this.sellUndercutScopeLabel, 6, 1);
            this.sellOrdersHeader.Controls.Add(this.sellSearchBox, 1, 1);
            this.sellOrdersHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.sellOrdersHeader.Location = new System.Drawing.Point(0, 0);
            this.sellOrdersHeader.Name = "sellOrdersHeader";
            this.sellOrdersHeader.RowCount = 3;
            this.sellOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.sellOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sellOrdersHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.sellOrdersHeader.Size = new System.Drawing.Size(1304, 33);
            this.sellOrdersHeader.TabIndex = 9;
            // 
            // sellUndercutAmountLabel
            // 
            this.sellUndercutAmountLabel.AutoSize = true;
            this.sellUndercutAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellUndercutAmountLabel.Location = new System.Drawing.Point(1146, 2);
            this.sellUndercutAmountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sellUndercutAmountLabel.Name = "sellUndercutAmountLabel";
            this.sellUndercutAmountLabel.Size = new System.Drawing.Size(51, 29);
            this.sellUndercutAmountLabel.TabIndex = 110;
            this.sellUndercutAmountLabel.Text = "Amount";
            this.sellUndercutAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.sellUndercutAmountLabel, "Undercut Amount\r\nAuto-scales the selected value up to the actual order amount.\r\nO" +
        "nly the top 4 digits of an order amount can be changed.");
            // 
            // sellUndercutAmountUpDown
            // 
            this.sellUndercutAmountUpDown.AutoSize = true;
            this.sellUndercutAmountUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellUndercutAmountUpDown.DecimalPlaces = 2;
            this.sellUndercutAmountUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellUndercutAmountUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.sellUndercutAmountUpDown.Location = new System.Drawing.Point(1198, 3);
            this.sellUndercutAmountUpDown.Margin = new System.Windows.Forms.Padding(1);
            this.sellUndercutAmountUpDown.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.sellUndercutAmountUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            this.sellUndercutAmountUpDown.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.sellUndercutAmountUpDown.MinimumSize = new System.Drawing.Size(100, 0);
            this.sellUndercutAmountUpDown.Name = "sellUndercutAmountUpDown";
            this.sellUndercutAmountUpDown.ShowPlusSign = false;
            this.sellUndercutAmountUpDown.ShowSymbol = true;
            this.sellUndercutAmountUpDown.Size = new System.Drawing.Size(100, 23);
            this.sellUndercutAmountUpDown.Symbol = "Ƶ";
            this.sellUndercutAmountUpDown.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.sellUndercutAmountUpDown.TabIndex = 109;
            this.sellUndercutAmountUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sellUndercutAmountUpDown.ThousandsSeparator = true;
            this.toolTip.SetToolTip(this.sellUndercutAmountUpDown, "Filters production lines that don\'t meet the minimum profit level.");
            this.sellUndercutAmountUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // sellUndercutScopeCombo
            // 
            this.sellUndercutScopeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.sellUndercutScopeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.sellUndercutScopeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellUndercutScopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sellUndercutScopeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sellUndercutScopeCombo.FormattingEnabled = true;
            this.sellUndercutScopeCombo.Location = new System.Drawing.Point(1046, 5);
            this.sellUndercutScopeCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.sellUndercutScopeCombo.Name = "sellUndercutScopeCombo";
            this.sellUndercutScopeCombo.Size = new System.Drawing.Size(100, 23);
            this.sellUndercutScopeCombo.TabIndex = 56;
            this.toolTip.SetToolTip(this.sellUndercutScopeCombo, "The scope of the undercut.\r\nStation undercuts orders in the same station.\r\nRegion" +
        " underscuts any order within the region.");
            // 
            // sellUndercutScopeLabel
            // 
            this.sellUndercutScopeLabel.AutoSize = true;
            this.sellUndercutScopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellUndercutScopeLabel.Location = new System.Drawing.Point(954, 2);
            this.sellUndercutScopeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellUndercutScopeLabel.Name = "sellUndercutScopeLabel";
            this.sellUndercutScopeLabel.Size = new System.Drawing.Size(90, 29);
            this.sellUndercutScopeLabel.TabIndex = 57;
            this.sellUndercutScopeLabel.Text = "Undercut scope";
            this.sellUndercutScopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellSearchBox
            // 
            this.sellSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellSearchBox.Location = new System.Drawing.Point(6, 4);
            this.sellSearchBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sellSearchBox.Name = "sellSearchBox";
            this.sellSearchBox.PlaceholderText = "search sell orders";
            this.sellSearchBox.Size = new System.Drawing.Size(386, 23);
            this.sellSearchBox.TabIndex = 37;
            // 
            // sellOrderDetailsSplitter
            // 
            this.sellOrderDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sellOrderDetailsSplitter.Location = new System.Drawing.Point(0, 299);
            this.sellOrderDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.sellOrderDetailsSplitter.Name = "sellOrderDetailsSplitter";
            this.sellOrderDetailsSplitter.Size = new System.Drawing.Size(1304, 4);
            this.sellOrderDetailsSplitter.TabIndex = 7;
            this.sellOrderDetailsSplitter.TabStop = false;
            // 
            // sellOrderDetailsPanel
            // 
            this.sellOrderDetailsPanel.Controls.Add(this.sellMarketPanel);
            this.sellOrderDetailsPanel.Controls.Add(this.sellOrderSplitter);
            this.sellOrderDetailsPanel.Controls.Add(this.tableLayoutPanel2);
            this.sellOrderDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sellOrderDetailsPanel.Location = new System.Drawing.Point(0, 303);
            this.sellOrderDetailsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sellOrderDetailsPanel.Name = "sellOrderDetailsPanel";
            this.sellOrderDetailsPanel.Size = new System.Drawing.Size(1304, 333);
            this.sellOrderDetailsPanel.TabIndex = 6;
            // 
            // sellMarketPanel
            // 
            this.sellMarketPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.sellMarketPanel.Controls.Add(this.sellTradeOptionsPanel);
            this.sellMarketPanel.Controls.Add(this.sellProfitSplitter);
            this.sellMarketPanel.Controls.Add(this.sellRegionalMarketPanel);
            this.sellMarketPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketPanel.Location = new System.Drawing.Point(0, 77);
            this.sellMarketPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sellMarketPanel.Name = "sellMarketPanel";
            this.sellMarketPanel.Size = new System.Drawing.Size(1304, 256);
            this.sellMarketPanel.TabIndex = 4;
            // 
            // sellTradeOptionsPanel
            // 
            this.sellTradeOptionsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.sellTradeOptionsPanel.BuyOrderPageName = "Buy Order Profit Calculator";
            this.sellTradeOptionsPanel.BuyOrdersFirst = true;
            this.sellTradeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellTradeOptionsPanel.EmptyListMessage = "select a market order to view trade options";
            this.sellTradeOptionsPanel.HistoryRange = GalraTec.Core.UI.Workspace.Shared.MarketStatisticsRange.None;
            this.sellTradeOptionsPanel.Location = new System.Drawing.Point(654, 0);
            this.sellTradeOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sellTradeOptionsPanel.Name = "sellTradeOptionsPanel";
            this.sellTradeOptionsPanel.SellOrderPageName = "Similar Sell Orders";
            this.sellTradeOptionsPanel.Size = new System.Drawing.Size(650, 256);
            this.sellTradeOptionsPanel.SortBuyOrdersByPrice = false;
            this.sellTradeOptionsPanel.SortSellOrdersByPrice = true;
            this.sellTradeOptionsPanel.TabIndex = 40;
            this.sellTradeOptionsPanel.HistoryRangeChanged += new System.EventHandler(this.sellTradeOptionsPanel_HistoryRangeChanged);
            // 
            // sellProfitSplitter
            // 
            this.sellProfitSplitter.Location = new System.Drawing.Point(650, 0);
            this.sellProfitSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.sellProfitSplitter.Name = "sellProfitSplitter";
            this.sellProfitSplitter.Size = new System.Drawing.Size(4, 256);
            this.sellProfitSplitter.TabIndex = 6;
            this.sellProfitSplitter.TabStop = false;
            // 
            // sellRegionalMarketPanel
            // 
            this.sellRegionalMarketPanel.Controls.Add(this.sellOrdersMarketLV);
            this.sellRegionalMarketPanel.Controls.Add(this.sellMarketLayoutTable);
            this.sellRegionalMarketPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sellRegionalMarketPanel.Location = new System.Drawing.Point(0, 0);
            this.sellRegionalMarketPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sellRegionalMarketPanel.Name = "sellRegionalMarketPanel";
            this.sellRegionalMarketPanel.Size = new System.Drawing.Size(650, 256);
            this.sellRegionalMarketPanel.TabIndex = 41;
            // 
            // sellOrdersMarketLV
            // 
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellRemainVolColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellQuantityColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellPriceColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellSecurityColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellLocationColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellExpiresInColumn);
            this.sellOrdersMarketLV.AllColumns.Add(this.allSellLastUpdatedColumn);
            this.sellOrdersMarketLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sellOrdersMarketLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.allSellQuantityColumn,
            this.allSellPriceColumn,
            this.allSellSecurityColumn,
            this.allSellLocationColumn,
            this.allSellExpiresInColumn,
            this.allSellLastUpdatedColumn});
            this.sellOrdersMarketLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellOrdersMarketLV.EmptyListMsg = "select an order to show regional market";
            this.sellOrdersMarketLV.FullRowSelect = true;
            this.sellOrdersMarketLV.IncludeColumnHeadersInCopy = true;
            this.sellOrdersMarketLV.Location = new System.Drawing.Point(0, 32);
            this.sellOrdersMarketLV.Margin = new System.Windows.Forms.Padding(2);
            this.sellOrdersMarketLV.Name = "sellOrdersMarketLV";
            this.sellOrdersMarketLV.ShowCommandMenuOnRightClick = true;
            this.sellOrdersMarketLV.ShowGroups = false;
            this.sellOrdersMarketLV.Size = new System.Drawing.Size(650, 224);
            this.sellOrdersMarketLV.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.sellOrdersMarketLV.TabIndex = 7;
            this.sellOrdersMarketLV.UseFilterIndicator = true;
            this.sellOrdersMarketLV.UseFiltering = true;
            this.sellOrdersMarketLV.View = System.Windows.Forms.View.Details;
            this.sellOrdersMarketLV.VirtualMode = true;
            // 
            // allSellRemainVolColumn
            // 
            this.allSellRemainVolColumn.AspectName = "VolumeRemain";
            this.allSellRemainVolColumn.IsVisible = false;
            this.allSellRemainVolColumn.MinimumWidth = 50;
            this.allSellRemainVolColumn.Text = "Remaining";
            this.allSellRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allSellQuantityColumn
            // 
            this.allSellQuantityColumn.AspectName = "Quantity";
            this.allSellQuantityColumn.MinimumWidth = 50;
            this.allSellQuantityColumn.Text = "Quantity";
            this.allSellQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allSellPriceColumn
            // 
            this.allSellPriceColumn.AspectName = "Price";
            this.allSellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.allSellPriceColumn.MinimumWidth = 50;
            this.allSellPriceColumn.Text = "Price (isk)";
            this.allSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allSellSecurityColumn
            // 
            this.allSellSecurityColumn.AspectName = "SecurityGroup";
            this.allSellSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.allSellSecurityColumn.Hideable = false;
            this.allSellSecurityColumn.MinimumWidth = 60;
            this.allSellSecurityColumn.Text = "Sec";
            this.allSellSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allSellLocationColumn
            // 
            this.allSellLocationColumn.AspectName = "Location";
            this.allSellLocationColumn.FillsFreeSpace = true;
            this.allSellLocationColumn.MinimumWidth = 50;
            this.allSellLocationColumn.Text = "Location";
            // 
            // allSellExpiresInColumn
            // 
            this.allSellExpiresInColumn.AspectName = "ExpiresIn";
            this.allSellExpiresInColumn.AspectToStringFormat = "{0:d\'d \'h\'h \'m\'m \'s\'s\'}";
            this.allSellExpiresInColumn.MinimumWidth = 50;
            this.allSellExpiresInColumn.Text = "Expires in";
            // 
            // allSellLastUpdatedColumn
            // 
            this.allSellLastUpdatedColumn.AspectName = "LastUpdated";
            this.allSellLastUpdatedColumn.Text = "Updated";
            this.allSellLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellMarketLayoutTable
            // 
            this.sellMarketLayoutTable.ColumnCount = 8;
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellMarketLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.sellMarketLayoutTable.Controls.Add(this.sellMarketRegion, 2, 0);
            this.sellMarketLayoutTable.Controls.Add(this.sellMarketSectionLabel, 1, 0);
            this.sellMarketLayoutTable.Controls.Add(this.sellMarketLastUpdatedLabel, 3, 0);
            this.sellMarketLayoutTable.Controls.Add(this.sellMarketLastUpdated, 4, 0);
            this.sellMarketLayoutTable.Controls.Add(this.sellMarketRefreshButton, 6, 0);
            this.sellMarketLayoutTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.sellMarketLayoutTable.Location = new System.Drawing.Point(0, 0);
            this.sellMarketLayoutTable.Margin = new System.Windows.Forms.Padding(2);
            this.sellMarketLayoutTable.Name = "sellMarketLayoutTable";
            this.sellMarketLayoutTable.RowCount = 2;
            this.sellMarketLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.sellMarketLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.sellMarketLayoutTable.Size = new System.Drawing.Size(650, 32);
            this.sellMarketLayoutTable.TabIndex = 0;
            // 
            // sellMarketRegion
            // 
            this.sellMarketRegion.AutoSize = true;
            this.sellMarketRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketRegion.Location = new System.Drawing.Point(168, 0);
            this.sellMarketRegion.Margin = new System.Windows.Forms.Padding(13, 0, 2, 0);
            this.sellMarketRegion.Name = "sellMarketRegion";
            this.sellMarketRegion.Size = new System.Drawing.Size(1, 27);
            this.sellMarketRegion.TabIndex = 40;
            this.sellMarketRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sellMarketSectionLabel
            // 
            this.sellMarketSectionLabel.AutoSize = true;
            this.sellMarketSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.sellMarketSectionLabel.Location = new System.Drawing.Point(5, 0);
            this.sellMarketSectionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellMarketSectionLabel.Name = "sellMarketSectionLabel";
            this.sellMarketSectionLabel.Size = new System.Drawing.Size(148, 27);
            this.sellMarketSectionLabel.TabIndex = 38;
            this.sellMarketSectionLabel.Text = "R E G I O N A L   M A R E T";
            this.sellMarketSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellMarketLastUpdatedLabel
            // 
            this.sellMarketLastUpdatedLabel.AutoEllipsis = true;
            this.sellMarketLastUpdatedLabel.AutoSize = true;
            this.sellMarketLastUpdatedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketLastUpdatedLabel.Location = new System.Drawing.Point(172, 5);
            this.sellMarketLastUpdatedLabel.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.sellMarketLastUpdatedLabel.Name = "sellMarketLastUpdatedLabel";
            this.sellMarketLastUpdatedLabel.Size = new System.Drawing.Size(249, 17);
            this.sellMarketLastUpdatedLabel.TabIndex = 35;
            this.sellMarketLastUpdatedLabel.Text = "Last Updated";
            this.sellMarketLastUpdatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellMarketLastUpdated
            // 
            this.sellMarketLastUpdated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellMarketLastUpdated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketLastUpdated.Location = new System.Drawing.Point(424, 3);
            this.sellMarketLastUpdated.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellMarketLastUpdated.Name = "sellMarketLastUpdated";
            this.sellMarketLastUpdated.ReadOnly = true;
            this.sellMarketLastUpdated.Size = new System.Drawing.Size(121, 23);
            this.sellMarketLastUpdated.TabIndex = 36;
            this.sellMarketLastUpdated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellMarketRefreshButton
            // 
            this.sellMarketRefreshButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellMarketRefreshButton.Location = new System.Drawing.Point(548, 2);
            this.sellMarketRefreshButton.Margin = new System.Windows.Forms.Padding(2);
            this.sellMarketRefreshButton.Name = "sellMarketRefreshButton";
            this.sellMarketRefreshButton.Size = new System.Drawing.Size(97, 23);
            this.sellMarketRefreshButton.TabIndex = 1;
            this.sellMarketRefreshButton.Text = "Refresh";
            this.sellMarketRefreshButton.UseVisualStyleBackColor = true;
            this.sellMarketRefreshButton.Click += new System.EventHandler(this.sellMarketRefreshButton_Click);
            // 
            // sellOrderSplitter
            // 
            this.sellOrderSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.sellOrderSplitter.Enabled = false;
            this.sellOrderSplitter.Location = new System.Drawing.Point(0, 73);
            this.sellOrderSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.sellOrderSplitter.Name = "sellOrderSplitter";
            this.sellOrderSplitter.Size = new System.Drawing.Size(1304, 4);
            this.sellOrderSplitter.TabIndex = 5;
            this.sellOrderSplitter.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 13;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel2.Controls.Add(this.sellAvgBuyPrice30dLabel, 6, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellAvgBuyPrice30d, 7, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellRoi30dLabel, 8, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellRoi30d, 9, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellAllCharactersLabel, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.sellCurrentOrderLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.sellAvgUnitProfit30dLabel, 8, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellAvgUnitProfit30d, 9, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellAvgSellPrice30dLabel, 6, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellAvgSellPrice30d, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellStockChange30dLabel, 10, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellStockChange30d, 11, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellInStockLabel, 10, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellInStock, 11, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume90daysLabel, 4, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume90days, 5, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume30daysLabel, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume30days, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume7daysLabel, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume7days, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume24hLabel, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellVolume24h, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.sellItemTypeImage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.sellTypeNameLabel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1304, 73);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // sellAvgBuyPrice30dLabel
            // 
            this.sellAvgBuyPrice30dLabel.AutoSize = true;
            this.sellAvgBuyPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgBuyPrice30dLabel.Location = new System.Drawing.Point(722, 19);
            this.sellAvgBuyPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellAvgBuyPrice30dLabel.Name = "sellAvgBuyPrice30dLabel";
            this.sellAvgBuyPrice30dLabel.Size = new System.Drawing.Size(80, 27);
            this.sellAvgBuyPrice30dLabel.TabIndex = 53;
            this.sellAvgBuyPrice30dLabel.Text = "Avg Buy Price";
            this.sellAvgBuyPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellAvgBuyPrice30d
            // 
            this.sellAvgBuyPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellAvgBuyPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgBuyPrice30d.Location = new System.Drawing.Point(805, 22);
            this.sellAvgBuyPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellAvgBuyPrice30d.Name = "sellAvgBuyPrice30d";
            this.sellAvgBuyPrice30d.ReadOnly = true;
            this.sellAvgBuyPrice30d.Size = new System.Drawing.Size(120, 23);
            this.sellAvgBuyPrice30d.TabIndex = 52;
            this.sellAvgBuyPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellRoi30dLabel
            // 
            this.sellRoi30dLabel.AutoSize = true;
            this.sellRoi30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellRoi30dLabel.Location = new System.Drawing.Point(928, 19);
            this.sellRoi30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellRoi30dLabel.Name = "sellRoi30dLabel";
            this.sellRoi30dLabel.Size = new System.Drawing.Size(82, 27);
            this.sellRoi30dLabel.TabIndex = 48;
            this.sellRoi30dLabel.Text = "Unit ROI";
            this.sellRoi30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellRoi30d
            // 
            this.sellRoi30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellRoi30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellRoi30d.Location = new System.Drawing.Point(1013, 22);
            this.sellRoi30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellRoi30d.Name = "sellRoi30d";
            this.sellRoi30d.ReadOnly = true;
            this.sellRoi30d.Size = new System.Drawing.Size(120, 23);
            this.sellRoi30d.TabIndex = 49;
            this.sellRoi30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellAllCharactersLabel
            // 
            this.sellAllCharactersLabel.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.sellAllCharactersLabel, 6);
            this.sellAllCharactersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAllCharactersLabel.Location = new System.Drawing.Point(722, 2);
            this.sellAllCharactersLabel.Margin = new System.Windows.Forms.Padding(2);
            this.sellAllCharactersLabel.Name = "sellAllCharactersLabel";
            this.sellAllCharactersLabel.Size = new System.Drawing.Size(577, 15);
            this.sellAllCharactersLabel.TabIndex = 47;
            this.sellAllCharactersLabel.Text = "All Characters - past 30 days";
            this.sellAllCharactersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sellCurrentOrderLabel
            // 
            this.sellCurrentOrderLabel.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.sellCurrentOrderLabel, 4);
            this.sellCurrentOrderLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellCurrentOrderLabel.Location = new System.Drawing.Point(496, 2);
            this.sellCurrentOrderLabel.Margin = new System.Windows.Forms.Padding(2);
            this.sellCurrentOrderLabel.Name = "sellCurrentOrderLabel";
            this.sellCurrentOrderLabel.Size = new System.Drawing.Size(222, 15);
            this.sellCurrentOrderLabel.TabIndex = 46;
            this.sellCurrentOrderLabel.Text = "Current Location Buy Volume";
            this.sellCurrentOrderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sellAvgUnitProfit30dLabel
            // 
            this.sellAvgUnitProfit30dLabel.AutoSize = true;
            this.sellAvgUnitProfit30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgUnitProfit30dLabel.Location = new System.Drawing.Point(928, 46);
            this.sellAvgUnitProfit30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellAvgUnitProfit30dLabel.Name = "sellAvgUnitProfit30dLabel";
            this.sellAvgUnitProfit30dLabel.Size = new System.Drawing.Size(82, 27);
            this.sellAvgUnitProfit30dLabel.TabIndex = 42;
            this.sellAvgUnitProfit30dLabel.Text = "Avg Unit Proft";
            this.sellAvgUnitProfit30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellAvgUnitProfit30d
            // 
            this.sellAvgUnitProfit30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellAvgUnitProfit30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgUnitProfit30d.Location = new System.Drawing.Point(1013, 49);
            this.sellAvgUnitProfit30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellAvgUnitProfit30d.Name = "sellAvgUnitProfit30d";
            this.sellAvgUnitProfit30d.ReadOnly = true;
            this.sellAvgUnitProfit30d.Size = new System.Drawing.Size(120, 23);
            this.sellAvgUnitProfit30d.TabIndex = 43;
            this.sellAvgUnitProfit30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellAvgSellPrice30dLabel
            // 
            this.sellAvgSellPrice30dLabel.AutoSize = true;
            this.sellAvgSellPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgSellPrice30dLabel.Location = new System.Drawing.Point(722, 46);
            this.sellAvgSellPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellAvgSellPrice30dLabel.Name = "sellAvgSellPrice30dLabel";
            this.sellAvgSellPrice30dLabel.Size = new System.Drawing.Size(80, 27);
            this.sellAvgSellPrice30dLabel.TabIndex = 40;
            this.sellAvgSellPrice30dLabel.Text = "Avg Sell Price";
            this.sellAvgSellPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellAvgSellPrice30d
            // 
            this.sellAvgSellPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellAvgSellPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellAvgSellPrice30d.Location = new System.Drawing.Point(805, 49);
            this.sellAvgSellPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellAvgSellPrice30d.Name = "sellAvgSellPrice30d";
            this.sellAvgSellPrice30d.ReadOnly = true;
            this.sellAvgSellPrice30d.Size = new System.Drawing.Size(120, 23);
            this.sellAvgSellPrice30d.TabIndex = 41;
            this.sellAvgSellPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellStockChange30dLabel
            // 
            this.sellStockChange30dLabel.AutoSize = true;
            this.sellStockChange30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellStockChange30dLabel.Location = new System.Drawing.Point(1136, 46);
            this.sellStockChange30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellStockChange30dLabel.Name = "sellStockChange30dLabel";
            this.sellStockChange30dLabel.Size = new System.Drawing.Size(80, 27);
            this.sellStockChange30dLabel.TabIndex = 44;
            this.sellStockChange30dLabel.Text = "Stock Change";
            this.sellStockChange30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellStockChange30d
            // 
            this.sellStockChange30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellStockChange30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellStockChange30d.Location = new System.Drawing.Point(1219, 49);
            this.sellStockChange30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellStockChange30d.Name = "sellStockChange30d";
            this.sellStockChange30d.ReadOnly = true;
            this.sellStockChange30d.Size = new System.Drawing.Size(81, 23);
            this.sellStockChange30d.TabIndex = 45;
            this.sellStockChange30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellInStockLabel
            // 
            this.sellInStockLabel.AutoSize = true;
            this.sellInStockLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellInStockLabel.Location = new System.Drawing.Point(1136, 19);
            this.sellInStockLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellInStockLabel.Name = "sellInStockLabel";
            this.sellInStockLabel.Size = new System.Drawing.Size(80, 27);
            this.sellInStockLabel.TabIndex = 38;
            this.sellInStockLabel.Text = "Current Stock";
            this.sellInStockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellInStock
            // 
            this.sellInStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellInStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellInStock.Location = new System.Drawing.Point(1219, 22);
            this.sellInStock.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellInStock.Name = "sellInStock";
            this.sellInStock.ReadOnly = true;
            this.sellInStock.Size = new System.Drawing.Size(81, 23);
            this.sellInStock.TabIndex = 39;
            this.sellInStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellVolume90daysLabel
            // 
            this.sellVolume90daysLabel.AutoSize = true;
            this.sellVolume90daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume90daysLabel.Location = new System.Drawing.Point(609, 46);
            this.sellVolume90daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume90daysLabel.Name = "sellVolume90daysLabel";
            this.sellVolume90daysLabel.Size = new System.Drawing.Size(26, 27);
            this.sellVolume90daysLabel.TabIndex = 36;
            this.sellVolume90daysLabel.Text = "90d";
            this.sellVolume90daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume90days
            // 
            this.sellVolume90days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume90days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume90days.Location = new System.Drawing.Point(638, 49);
            this.sellVolume90days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellVolume90days.Name = "sellVolume90days";
            this.sellVolume90days.ReadOnly = true;
            this.sellVolume90days.Size = new System.Drawing.Size(81, 23);
            this.sellVolume90days.TabIndex = 37;
            this.sellVolume90days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellVolume30daysLabel
            // 
            this.sellVolume30daysLabel.AutoSize = true;
            this.sellVolume30daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30daysLabel.Location = new System.Drawing.Point(609, 19);
            this.sellVolume30daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume30daysLabel.Name = "sellVolume30daysLabel";
            this.sellVolume30daysLabel.Size = new System.Drawing.Size(26, 27);
            this.sellVolume30daysLabel.TabIndex = 34;
            this.sellVolume30daysLabel.Text = "30d";
            this.sellVolume30daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume30days
            // 
            this.sellVolume30days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume30days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30days.Location = new System.Drawing.Point(638, 22);
            this.sellVolume30days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellVolume30days.Name = "sellVolume30days";
            this.sellVolume30days.ReadOnly = true;
            this.sellVolume30days.Size = new System.Drawing.Size(81, 23);
            this.sellVolume30days.TabIndex = 35;
            this.sellVolume30days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellVolume7daysLabel
            // 
            this.sellVolume7daysLabel.AutoSize = true;
            this.sellVolume7daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume7daysLabel.Location = new System.Drawing.Point(496, 46);
            this.sellVolume7daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume7daysLabel.Name = "sellVolume7daysLabel";
            this.sellVolume7daysLabel.Size = new System.Drawing.Size(26, 27);
            this.sellVolume7daysLabel.TabIndex = 32;
            this.sellVolume7daysLabel.Text = "7d";
            this.sellVolume7daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume7days
            // 
            this.sellVolume7days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume7days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume7days.Location = new System.Drawing.Point(525, 49);
            this.sellVolume7days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellVolume7days.Name = "sellVolume7days";
            this.sellVolume7days.ReadOnly = true;
            this.sellVolume7days.Size = new System.Drawing.Size(81, 23);
            this.sellVolume7days.TabIndex = 33;
            this.sellVolume7days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellVolume24hLabel
            // 
            this.sellVolume24hLabel.AutoSize = true;
            this.sellVolume24hLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume24hLabel.Location = new System.Drawing.Point(496, 19);
            this.sellVolume24hLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume24hLabel.Name = "sellVolume24hLabel";
            this.sellVolume24hLabel.Size = new System.Drawing.Size(26, 27);
            this.sellVolume24hLabel.TabIndex = 30;
            this.sellVolume24hLabel.Text = "24h";
            this.sellVolume24hLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume24h
            // 
            this.sellVolume24h.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume24h.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume24h.Location = new System.Drawing.Point(525, 22);
            this.sellVolume24h.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellVolume24h.Name = "sellVolume24h";
            this.sellVolume24h.ReadOnly = true;
            this.sellVolume24h.Size = new System.Drawing.Size(81, 23);
            this.sellVolume24h.TabIndex = 31;
            this.sellVolume24h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellItemTypeImage
            // 
            this.sellItemTypeImage.Location = new System.Drawing.Point(2, 2);
            this.sellItemTypeImage.Margin = new System.Windows.Forms.Padding(2);
            this.sellItemTypeImage.Name = "sellItemTypeImage";
            this.tableLayoutPanel2.SetRowSpan(this.sellItemTypeImage, 4);
            this.sellItemTypeImage.Size = new System.Drawing.Size(64, 64);
            this.sellItemTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.sellItemTypeImage.TabIndex = 0;
            this.sellItemTypeImage.TabStop = false;
            // 
            // sellTypeNameLabel
            // 
            this.sellTypeNameLabel.AutoEllipsis = true;
            this.sellTypeNameLabel.AutoSize = true;
            this.sellTypeNameLabel.Location = new System.Drawing.Point(70, 0);
            this.sellTypeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellTypeNameLabel.Name = "sellTypeNameLabel";
            this.tableLayoutPanel2.SetRowSpan(this.sellTypeNameLabel, 4);
            this.sellTypeNameLabel.Size = new System.Drawing.Size(0, 15);
            this.sellTypeNameLabel.TabIndex = 1;
            // 
            // historicBuyOrdersPage
            // 
            this.historicBuyOrdersPage.Controls.Add(this.historicBuyListView);
            this.historicBuyOrdersPage.Controls.Add(this.histBuyHeader);
            this.historicBuyOrdersPage.Location = new System.Drawing.Point(4, 25);
            this.historicBuyOrdersPage.Margin = new System.Windows.Forms.Padding(2);
            this.historicBuyOrdersPage.Name = "historicBuyOrdersPage";
            this.historicBuyOrdersPage.Size = new System.Drawing.Size(1304, 636);
            this.historicBuyOrdersPage.TabIndex = 2;
            this.historicBuyOrdersPage.Text = "Historic Buy orders";
            // 
            // historicBuyListView
            // 
            this.historicBuyListView.AllColumns.Add(this.oldBuyTypeNameColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyQuantityColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyPriceColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyLocationColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyRegionColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyRangeColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyMinVolColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyIssuedDateColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyDurationColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyExpiresInColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyStateColumn);
            this.historicBuyListView.AllColumns.Add(this.oldBuyLastUpdatedColumn);
            this.historicBuyListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.historicBuyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.oldBuyTypeNameColumn,
            this.oldBuyQuantityColumn,
            this.oldBuyPriceColumn,
            this.oldBuyLocationColumn,
            this.oldBuyRegionColumn,
            this.oldBuyRangeColumn,
            this.oldBuyIssuedDateColumn,
            this.oldBuyDurationColumn,
            this.oldBuyExpiresInColumn,
            this.oldBuyStateColumn,
            this.oldBuyLastUpdatedColumn});
            this.historicBuyListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historicBuyListView.EmptyListMsg = "No Character Orders Found";
            this.historicBuyListView.FullRowSelect = true;
            this.historicBuyListView.IncludeColumnHeadersInCopy = true;
            this.historicBuyListView.Location = new System.Drawing.Point(0, 30);
            this.historicBuyListView.Margin = new System.Windows.Forms.Padding(2);
            this.historicBuyListView.MultiSelect = false;
            this.historicBuyListView.Name = "historicBuyListView";
            this.historicBuyListView.SelectColumnsMenuStaysOpen = false;
            this.historicBuyListView.ShowCommandMenuOnRightClick = true;
            this.historicBuyListView.ShowGroups = false;
            this.historicBuyListView.ShowItemCountOnGroups = true;
            this.historicBuyListView.Size = new System.Drawing.Size(1304, 606);
            this.historicBuyListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.historicBuyListView.TabIndex = 1;
            this.historicBuyListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.historicBuyListView.UseFilterIndicator = true;
            this.historicBuyListView.UseFiltering = true;
            this.historicBuyListView.View = System.Windows.Forms.View.Details;
            this.historicBuyListView.VirtualMode = true;
            // 
            // oldBuyTypeNameColumn
            // 
            this.oldBuyTypeNameColumn.AspectName = "TypeName";
            this.oldBuyTypeNameColumn.MinimumWidth = 50;
            this.oldBuyTypeNameColumn.Text = "Type";
            // 
            // oldBuyQuantityColumn
            // 
            this.oldBuyQuantityColumn.AspectName = "Quantity";
            this.oldBuyQuantityColumn.MinimumWidth = 50;
            this.oldBuyQuantityColumn.Text = "Quantity";
            this.oldBuyQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldBuyPriceColumn
            // 
            this.oldBuyPriceColumn.AspectName = "Price";
            this.oldBuyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.oldBuyPriceColumn.MinimumWidth = 50;
            this.oldBuyPriceColumn.Text = "Price (isk)";
            this.oldBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldBuyLocationColumn
            // 
            this.oldBuyLocationColumn.AspectName = "Location";
            this.oldBuyLocationColumn.MinimumWidth = 50;
            this.oldBuyLocationColumn.Text = "Location";
            // 
            // oldBuyRegionColumn
            // 
            this.oldBuyRegionColumn.AspectName = "Region";
            this.oldBuyRegionColumn.MinimumWidth = 50;
            this.oldBuyRegionColumn.Text = "Region";
            // 
            // oldBuyRangeColumn
            // 
            this.oldBuyRangeColumn.AspectName = "Range";
            this.oldBuyRangeColumn.MinimumWidth = 50;
            this.oldBuyRangeColumn.Text = "Range";
            // 
            // oldBuyMinVolColumn
            // 
            this.oldBuyMinVolColumn.AspectName = "MinVolume";
            this.oldBuyMinVolColumn.IsVisible = false;
            this.oldBuyMinVolColumn.MinimumWidth = 50;
            this.oldBuyMinVolColumn.Text = "Min volume";
            this.oldBuyMinVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldBuyIssuedDateColumn
            // 
            this.oldBuyIssuedDateColumn.AspectName = "Issued";
            this.oldBuyIssuedDateColumn.Text = "Issued On";
            // 
            // oldBuyDurationColumn
            // 
            this.oldBuyDurationColumn.AspectName = "Duration";
            this.oldBuyDurationColumn.Text = "Duration";
            this.oldBuyDurationColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // oldBuyExpiresInColumn
            // 
            this.oldBuyExpiresInColumn.AspectName = "ExpiresIn";
            this.oldBuyExpiresInColumn.MinimumWidth = 50;
            this.oldBuyExpiresInColumn.Text = "Expires in";
            this.oldBuyExpiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldBuyStateColumn
            // 
            this.oldBuyStateColumn.AspectName = "Status";
            this.oldBuyStateColumn.MinimumWidth = 50;
            this.oldBuyStateColumn.Text = "State";
            // 
            // oldBuyLastUpdatedColumn
            // 
            this.oldBuyLastUpdatedColumn.AspectName = "LastUpdated";
            this.oldBuyLastUpdatedColumn.FillsFreeSpace = true;
            this.oldBuyLastUpdatedColumn.MinimumWidth = 90;
            this.oldBuyLastUpdatedColumn.Text = "Last Updated";
            this.oldBuyLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oldBuyLastUpdatedColumn.Width = 90;
            // 
            // histBuyHeader
            // 
            this.histBuyHeader.AutoSize = true;
            this.histBuyHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.histBuyHeader.ColumnCount = 11;
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histBuyHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.histBuyHeader.Controls.Add(this.histBuySearchBox, 1, 1);
            this.histBuyHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.histBuyHeader.Location = new System.Drawing.Point(0, 0);
            this.histBuyHeader.Name = "histBuyHeader";
            this.histBuyHeader.RowCount = 3;
            this.histBuyHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.histBuyHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.histBuyHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.histBuyHeader.Size = new System.Drawing.Size(1304, 30);
            this.histBuyHeader.TabIndex = 10;
            // 
            // histBuySearchBox
            // 
            this.histBuySearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.histBuySearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histBuySearchBox.Location = new System.Drawing.Point(6, 4);
            this.histBuySearchBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.histBuySearchBox.Name = "histBuySearchBox";
            this.histBuySearchBox.PlaceholderText = "search historic buy orders";
            this.histBuySearchBox.Size = new System.Drawing.Size(386, 23);
            this.histBuySearchBox.TabIndex = 37;
            // 
            // historicSellOrdesPage
            // 
            this.historicSellOrdesPage.Controls.Add(this.historicSellListView);
            this.historicSellOrdesPage.Controls.Add(this.histSellHeader);
            this.historicSellOrdesPage.Location = new System.Drawing.Point(4, 25);
            this.historicSellOrdesPage.Margin = new System.Windows.Forms.Padding(2);
            this.historicSellOrdesPage.Name = "historicSellOrdesPage";
            this.historicSellOrdesPage.Size = new System.Drawing.Size(1304, 636);
            this.historicSellOrdesPage.TabIndex = 3;
            this.historicSellOrdesPage.Text = "Historic Sell orders";
            // 
            // historicSellListView
            // 
            this.historicSellListView.AllColumns.Add(this.oldSellTypeNameColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellQuantityColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellPriceColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellLocationColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellRegionColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellIssuedDateColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellDurationColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellExpiresInColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellStateColumn);
            this.historicSellListView.AllColumns.Add(this.oldSellLastUpdatedColumn);
            this.historicSellListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.historicSellListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.oldSellTypeNameColumn,
            this.oldSellQuantityColumn,
            this.oldSellPriceColumn,
            this.oldSellLocationColumn,
            this.oldSellRegionColumn,
            this.oldSellIssuedDateColumn,
            this.oldSellDurationColumn,
            this.oldSellExpiresInColumn,
            this.oldSellStateColumn,
            this.oldSellLastUpdatedColumn});
            this.historicSellListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historicSellListView.FullRowSelect = true;
            this.historicSellListView.IncludeColumnHeadersInCopy = true;
            this.historicSellListView.Location = new System.Drawing.Point(0, 30);
            this.historicSellListView.Margin = new System.Windows.Forms.Padding(2);
            this.historicSellListView.Name = "historicSellListView";
            this.historicSellListView.SelectColumnsMenuStaysOpen = false;
            this.historicSellListView.ShowCommandMenuOnRightClick = true;
            this.historicSellListView.ShowGroups = false;
            this.historicSellListView.Size = new System.Drawing.Size(1304, 606);
            this.historicSellListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.historicSellListView.TabIndex = 2;
            this.historicSellListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.historicSellListView.UseFilterIndicator = true;
            this.historicSellListView.UseFiltering = true;
            this.historicSellListView.View = System.Windows.Forms.View.Details;
            this.historicSellListView.VirtualMode = true;
            // 
            // oldSellTypeNameColumn
            // 
            this.oldSellTypeNameColumn.AspectName = "TypeName";
            this.oldSellTypeNameColumn.MinimumWidth = 50;
            this.oldSellTypeNameColumn.Text = "Type";
            // 
            // oldSellQuantityColumn
            // 
            this.oldSellQuantityColumn.AspectName = "Quantity";
            this.oldSellQuantityColumn.MinimumWidth = 50;
            this.oldSellQuantityColumn.Text = "Quantity";
            this.oldSellQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldSellPriceColumn
            // 
            this.oldSellPriceColumn.AspectName = "Price";
            this.oldSellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.oldSellPriceColumn.MinimumWidth = 50;
            this.oldSellPriceColumn.Text = "Price (isk)";
            this.oldSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldSellLocationColumn
            // 
            this.oldSellLocationColumn.AspectName = "Location";
            this.oldSellLocationColumn.MinimumWidth = 50;
            this.oldSellLocationColumn.Text = "Location";
            // 
            // oldSellRegionColumn
            // 
            this.oldSellRegionColumn.AspectName = "Region";
            this.oldSellRegionColumn.MinimumWidth = 50;
            this.oldSellRegionColumn.Text = "Region";
            // 
            // oldSellIssuedDateColumn
            // 
            this.oldSellIssuedDateColumn.AspectName = "Issued";
            this.oldSellIssuedDateColumn.Text = "Issued On";
            // 
            // oldSellDurationColumn
            // 
            this.oldSellDurationColumn.AspectName = "Duration";
            this.oldSellDurationColumn.Text = "Duration";
            this.oldSellDurationColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // oldSellExpiresInColumn
            // 
            this.oldSellExpiresInColumn.AspectName = "ExpiresIn";
            this.oldSellExpiresInColumn.MinimumWidth = 50;
            this.oldSellExpiresInColumn.Text = "Expires in";
            this.oldSellExpiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldSellStateColumn
            // 
            this.oldSellStateColumn.AspectName = "Status";
            this.oldSellStateColumn.MinimumWidth = 50;
            this.oldSellStateColumn.Text = "State";
            // 
            // oldSellLastUpdatedColumn
            // 
            this.oldSellLastUpdatedColumn.AspectName = "LastUpdated";
            this.oldSellLastUpdatedColumn.FillsFreeSpace = true;
            this.oldSellLastUpdatedColumn.MinimumWidth = 90;
            this.oldSellLastUpdatedColumn.Text = "Last Updated";
            this.oldSellLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.oldSellLastUpdatedColumn.Width = 90;
            // 
            // histSellHeader
            // 
            this.histSellHeader.AutoSize = true;
            this.histSellHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.histSellHeader.ColumnCount = 11;
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.histSellHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.histSellHeader.Controls.Add(this.histSellSearchBox, 1, 1);
            this.histSellHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.histSellHeader.Location = new System.Drawing.Point(0, 0);
            this.histSellHeader.Name = "histSellHeader";
            this.histSellHeader.RowCount = 3;
            this.histSellHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.histSellHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.histSellHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.histSellHeader.Size = new System.Drawing.Size(1304, 30);
            this.histSellHeader.TabIndex = 10;
            // 
            // histSellSearchBox
            // 
            this.histSellSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.histSellSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histSellSearchBox.Location = new System.Drawing.Point(6, 4);
            this.histSellSearchBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.histSellSearchBox.Name = "histSellSearchBox";
            this.histSellSearchBox.PlaceholderText = "search historic sell orders";
            this.histSellSearchBox.Size = new System.Drawing.Size(386, 23);
            this.histSellSearchBox.TabIndex = 37;
            // 
            // sellRemainVolColumn
            // 
            this.sellRemainVolColumn.AspectName = "VolumeRemain";
            this.sellRemainVolColumn.IsVisible = false;
            this.sellRemainVolColumn.MinimumWidth = 50;
            this.sellRemainVolColumn.Text = "Remaining";
            this.sellRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldBuyRemainVolColumn
            // 
            this.oldBuyRemainVolColumn.AspectName = "VolumeRemain";
            this.oldBuyRemainVolColumn.IsVisible = false;
            this.oldBuyRemainVolColumn.MinimumWidth = 50;
            this.oldBuyRemainVolColumn.Text = "Remaining";
            this.oldBuyRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // oldSellRemainVolColumn
            // 
            this.oldSellRemainVolColumn.AspectName = "VolumeRemain";
            this.oldSellRemainVolColumn.IsVisible = false;
            this.oldSellRemainVolColumn.MinimumWidth = 50;
            this.oldSellRemainVolColumn.Text = "Remaining";
            this.oldSellRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // allBuyRemainVolColumn
            // 
            this.allBuyRemainVolColumn.AspectName = "VolumeRemain";
            this.allBuyRemainVolColumn.IsVisible = false;
            this.allBuyRemainVolColumn.MinimumWidth = 50;
            this.allBuyRemainVolColumn.Text = "Remaining";
            this.allBuyRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // remainVolColumn
            // 
            this.remainVolColumn.AspectName = "VolumeRemain";
            this.remainVolColumn.IsVisible = false;
            this.remainVolColumn.MinimumWidth = 50;
            this.remainVolColumn.Text = "Remaining";
            this.remainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topPanel.ColumnCount = 2;
            this.topPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topPanel.Controls.Add(this.topRightLayoutPanel, 1, 0);
            this.topPanel.Controls.Add(this.topLayoutPanel, 0, 0);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.RowCount = 1;
            this.topPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.topPanel.Size = new System.Drawing.Size(1312, 83);
            this.topPanel.TabIndex = 40;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.BackColor = System.Drawing.Color.Black;
            this.toolTip.ForeColor = System.Drawing.Color.LightYellow;
            this.toolTip.InitialDelay = 500;
            this.toolTip.OwnerDraw = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip_Draw);
            // 
            // MarketOrdersPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1312, 748);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.tabHost);
            this.Controls.Add(this.topPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MarketOrdersPane";
            this.Text = "Character Orders";
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topRightLayoutPanel.ResumeLayout(false);
            this.topRightLayoutPanel.PerformLayout();
            this.tabHost.ResumeLayout(false);
            this.buyOrdersPage.ResumeLayout(false);
            this.buyOrdersPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyOrdersListView)).EndInit();
            this.buyOrdersHeader.ResumeLayout(false);
            this.buyOrdersHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyUndercutAmountUpDown)).EndInit();
            this.buyOrderDetailsPanel.ResumeLayout(false);
            this.buyMarketPanel.ResumeLayout(false);
            this.buyRegionalMarketPanel.ResumeLayout(false);
            this.buyRegionalMarketPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buyOrdersMarketLV)).EndInit();
            this.buyMarketLayoutPanel.ResumeLayout(false);
            this.buyMarketLayoutPanel.PerformLayout();
            this.orderDetailsLayoutPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemTypeImage)).EndInit();
            this.sellOrderPage.ResumeLayout(false);
            this.sellOrderPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellOrdersListView)).EndInit();
            this.sellOrdersHeader.ResumeLayout(false);
            this.sellOrdersHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellUndercutAmountUpDown)).EndInit();
            this.sellOrderDetailsPanel.ResumeLayout(false);
            this.sellMarketPanel.ResumeLayout(false);
            this.sellRegionalMarketPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sellOrdersMarketLV)).EndInit();
            this.sellMarketLayoutTable.ResumeLayout(false);
            this.sellMarketLayoutTable.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellItemTypeImage)).EndInit();
            this.historicBuyOrdersPage.ResumeLayout(false);
            this.historicBuyOrdersPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicBuyListView)).EndInit();
            this.histBuyHeader.ResumeLayout(false);
            this.histBuyHeader.PerformLayout();
            this.historicSellOrdesPage.ResumeLayout(false);
            this.historicSellOrdesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historicSellListView)).EndInit();
            this.histSellHeader.ResumeLayout(false);
            this.histSellHeader.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
