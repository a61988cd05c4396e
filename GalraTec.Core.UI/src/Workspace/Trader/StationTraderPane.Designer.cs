namespace GalraTec.Core.UI.Workspace.Trader;

partial class StationTraderPane
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StationTraderPane));
        opportunitiesTreeView = new GalraTec.Core.UI.Utils.MySearchAllTreeView();
        olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvCheckColumn = new BrightIdeasSoftware.OLVColumn();
        olvFavColumn = new BrightIdeasSoftware.OLVColumn();
        olvOpenInGameColumn = new BrightIdeasSoftware.OLVColumn();
        olvPurchaseUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvDailyTradableColumn = new BrightIdeasSoftware.OLVColumn();
        olvAvgBuyUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvAvgSellUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvBvsRatioColumn = new BrightIdeasSoftware.OLVColumn();
        olvRegionAvgTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
        olvRegionShareColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetSupplyUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetDaysOfSupplyColumn = new BrightIdeasSoftware.OLVColumn();
        olvAssetsColumn = new BrightIdeasSoftware.OLVColumn();
        olvActiveBuyOrdersColumn = new BrightIdeasSoftware.OLVColumn();
        olvActiveSellOrdersColumn = new BrightIdeasSoftware.OLVColumn();
        olvSourceBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
        olvNowSpreadColumn = new BrightIdeasSoftware.OLVColumn();
        olvNowMarginColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetPeriodPriceColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetPeriodLowColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetPeriodHiColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetNowProfitColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetPeriodProfitColumn = new BrightIdeasSoftware.OLVColumn();
        olvCapitalReqColumn = new BrightIdeasSoftware.OLVColumn();
        olvRoiNowColumn = new BrightIdeasSoftware.OLVColumn();
        olvRoiPeriodColumn = new BrightIdeasSoftware.OLVColumn();
        olvM3Column = new BrightIdeasSoftware.OLVColumn();
        olvGroupColumn = new BrightIdeasSoftware.OLVColumn();
        olvCategoryColumn = new BrightIdeasSoftware.OLVColumn();
        olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        topPanel = new System.Windows.Forms.Panel();
        topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        flagExtremePriceCheck = new System.Windows.Forms.CheckBox();
        useWhitelistCheck = new System.Windows.Forms.CheckBox();
        useBlacklistCheck = new System.Windows.Forms.CheckBox();
        favoritesCheck = new System.Windows.Forms.CheckBox();
        topPanelTabHost = new GalraTec.Controls.TabControlPlus();
        purchaseVolumePage = new System.Windows.Forms.TabPage();
        generalLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        publishedOnlyCheck = new System.Windows.Forms.CheckBox();
        maxCapitalValue = new GalraTec.Controls.CurrencyUpDown();
        maxCapitalCheck = new System.Windows.Forms.CheckBox();
        maxCapitalLabel = new System.Windows.Forms.Label();
        purchaseVolValue = new GalraTec.Controls.CurrencyUpDown();
        purchaseVolLabel = new System.Windows.Forms.Label();
        filtersPage = new System.Windows.Forms.TabPage();
        filtersLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        minDemandCheck = new System.Windows.Forms.CheckBox();
        orderMarginCutoffCheck = new System.Windows.Forms.CheckBox();
        includeRangedBuyCheck = new System.Windows.Forms.CheckBox();
        includeRangedBuyLabel1 = new System.Windows.Forms.Label();
        minDemandValue = new GalraTec.Controls.CurrencyUpDown();
        minDemandLabel = new System.Windows.Forms.Label();
        orderMarginCutoffValue = new GalraTec.Controls.CurrencyUpDown();
        orderMarginCutoffLabel = new System.Windows.Forms.Label();
        itemProfitFilterValue = new GalraTec.Controls.CurrencyUpDown();
        itemProfitFilterCheck = new System.Windows.Forms.CheckBox();
        itemProfitFilterLabel = new System.Windows.Forms.Label();
        riskPage = new System.Windows.Forms.TabPage();
        riskLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        limitSellPriceCheck = new System.Windows.Forms.CheckBox();
        limitSellPriceValue = new GalraTec.Controls.CurrencyUpDown();
        limitSellPriceLabel = new System.Windows.Forms.Label();
        limitBuyPriceCheck = new System.Windows.Forms.CheckBox();
        limitBuyPriceValue = new GalraTec.Controls.CurrencyUpDown();
        limitBuyPriceLabel = new System.Windows.Forms.Label();
        maxBvSCheck = new System.Windows.Forms.CheckBox();
        maxBvSValue = new GalraTec.Controls.CurrencyUpDown();
        maxBvSLabel = new System.Windows.Forms.Label();
        minBvSCheck = new System.Windows.Forms.CheckBox();
        minBvSValue = new GalraTec.Controls.CurrencyUpDown();
        minBvSLabel = new System.Windows.Forms.Label();
        minPeriodRoiCheck = new System.Windows.Forms.CheckBox();
        minPeriodRoiValue = new GalraTec.Controls.CurrencyUpDown();
        minPeriodRoiLabel = new System.Windows.Forms.Label();
        priceHistoryValue = new GalraTec.Controls.CurrencyUpDown();
        priceHistoryLabel = new System.Windows.Forms.Label();
        advFiltersPage = new System.Windows.Forms.TabPage();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        distanceToBottomCheck = new System.Windows.Forms.CheckBox();
        distanceToBottomValue = new GalraTec.Controls.CurrencyUpDown();
        distanceToBottomLabel = new System.Windows.Forms.Label();
        distanceToPeakCheck = new System.Windows.Forms.CheckBox();
        distanceToPeakValue = new GalraTec.Controls.CurrencyUpDown();
        distanceToPeakLabel = new System.Windows.Forms.Label();
        longRangeValue = new GalraTec.Controls.CurrencyUpDown();
        longRangeLabel = new System.Windows.Forms.Label();
        assetsOrdersPage = new System.Windows.Forms.TabPage();
        marketLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        ordersGroupLabel = new System.Windows.Forms.Label();
        ordersGroupCombo = new System.Windows.Forms.ComboBox();
        assetsScopeLabel = new System.Windows.Forms.Label();
        assetsScopeCombo = new System.Windows.Forms.ComboBox();
        expiresLabel = new System.Windows.Forms.Label();
        expires = new System.Windows.Forms.TextBox();
        lastModifiedLabel = new System.Windows.Forms.Label();
        lastModified = new System.Windows.Forms.TextBox();
        paneIcon = new System.Windows.Forms.PictureBox();
        updateOrderBooksButton = new System.Windows.Forms.Button();
        marketplaceCombo = new System.Windows.Forms.ComboBox();
        marketplaceLabel = new System.Windows.Forms.Label();
        collapseActiveButton = new System.Windows.Forms.Button();
        searchActiveBox = new System.Windows.Forms.TextBox();
        refreshActiveButton = new System.Windows.Forms.Button();
        tabHost = new GalraTec.Controls.TabControlPlus();
        opportunitiesPage = new System.Windows.Forms.TabPage();
        activeTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        calcBottomSplitter = new System.Windows.Forms.Splitter();
        calcBottomPanel = new System.Windows.Forms.Panel();
        tradeOptionsPanel = new Shared.TradeOptionsPanel();
        regionMarketSplitter = new System.Windows.Forms.Splitter();
        regionalMarketPanel = new System.Windows.Forms.Panel();
        regionMarketTabHost = new GalraTec.Controls.TabControlPlus();
        regionBuyPage = new System.Windows.Forms.TabPage();
        regionBuyMarketListView = new BrightIdeasSoftware.FastObjectListView();
        allBuyRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
        allBuySecurityColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyLocationColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyRangeColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyMinVolColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
        allBuyLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
        regionSellPage = new System.Windows.Forms.TabPage();
        regionSellMarketListView = new BrightIdeasSoftware.FastObjectListView();
        allSellRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        allSellQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        allSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
        allSellSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        allSellLocationColumn = new BrightIdeasSoftware.OLVColumn();
        allSellExpiresInColumn = new BrightIdeasSoftware.OLVColumn();
        allSellLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
        blackListPage = new System.Windows.Forms.TabPage();
        whiteListPage = new System.Windows.Forms.TabPage();
        favoritesPage = new System.Windows.Forms.TabPage();
        sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        toolTip = new System.Windows.Forms.ToolTip(components);
        searchActiveTimer = new System.Windows.Forms.Timer(components);
        canvasContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        openInGameMarketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        blacklistMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
        addToBlacklistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        removeFromBlacklistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        addToWhitelistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        removeFromWhitelistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)opportunitiesTreeView).BeginInit();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        topPanelTabHost.SuspendLayout();
        purchaseVolumePage.SuspendLayout();
        generalLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)maxCapitalValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)purchaseVolValue).BeginInit();
        filtersPage.SuspendLayout();
        filtersLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)minDemandValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)orderMarginCutoffValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemProfitFilterValue).BeginInit();
        riskPage.SuspendLayout();
        riskLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)limitSellPriceValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)limitBuyPriceValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)maxBvSValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minBvSValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minPeriodRoiValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)priceHistoryValue).BeginInit();
        advFiltersPage.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)distanceToBottomValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)distanceToPeakValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longRangeValue).BeginInit();
        assetsOrdersPage.SuspendLayout();
        marketLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)paneIcon).BeginInit();
        tabHost.SuspendLayout();
        opportunitiesPage.SuspendLayout();
        activeTopLayoutPanel.SuspendLayout();
        calcBottomPanel.SuspendLayout();
        regionalMarketPanel.SuspendLayout();
        regionMarketTabHost.SuspendLayout();
        regionBuyPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)regionBuyMarketListView).BeginInit();
        regionSellPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)regionSellMarketListView).BeginInit();
        canvasContextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // opportunitiesTreeView
        // 
        opportunitiesTreeView.AllColumns.Add(olvItemNameColumn);
        opportunitiesTreeView.AllColumns.Add(olvCheckColumn);
        opportunitiesTreeView.AllColumns.Add(olvFavColumn);
        opportunitiesTreeView.AllColumns.Add(olvOpenInGameColumn);
        opportunitiesTreeView.AllColumns.Add(olvPurchaseUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvDailyTradableColumn);
        opportunitiesTreeView.AllColumns.Add(olvAvgBuyUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvAvgSellUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvBvsRatioColumn);
        opportunitiesTreeView.AllColumns.Add(olvRegionAvgTradeVolColumn);
        opportunitiesTreeView.AllColumns.Add(olvRegionShareColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetSupplyUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetDaysOfSupplyColumn);
        opportunitiesTreeView.AllColumns.Add(olvAssetsColumn);
        opportunitiesTreeView.AllColumns.Add(olvActiveBuyOrdersColumn);
        opportunitiesTreeView.AllColumns.Add(olvActiveSellOrdersColumn);
        opportunitiesTreeView.AllColumns.Add(olvSourceBuyPriceColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetSellPriceColumn);
        opportunitiesTreeView.AllColumns.Add(olvNowSpreadColumn);
        opportunitiesTreeView.AllColumns.Add(olvNowMarginColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetPeriodPriceColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetPeriodLowColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetPeriodHiColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetNowProfitColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetPeriodProfitColumn);
        opportunitiesTreeView.AllColumns.Add(olvCapitalReqColumn);
        opportunitiesTreeView.AllColumns.Add(olvRoiNowColumn);
        opportunitiesTreeView.AllColumns.Add(olvRoiPeriodColumn);
        opportunitiesTreeView.AllColumns.Add(olvM3Column);
        opportunitiesTreeView.AllColumns.Add(olvGroupColumn);
        opportunitiesTreeView.AllColumns.Add(olvCategoryColumn);
        opportunitiesTreeView.AllColumns.Add(olvFillColumn);
        opportunitiesTreeView.AllowColumnReorder = true;
        opportunitiesTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
        opportunitiesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        opportunitiesTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            olvItemNameColumn,
            olvCheckColumn,
            olvFavColumn,
            olvOpenInGameColumn,
            olvPurchaseUnitsColumn,
            olvDailyTradableColumn,
            olvAvgBuyUnitsColumn,
            olvAvgSellUnitsColumn,
            olvBvsRatioColumn,
            olvTargetSupplyUnitsColumn,
            olvTargetDaysOfSupplyColumn,
            olvRegionAvgTradeVolColumn,
            olvRegionShareColumn,
            olvAssetsColumn,
            olvActiveBuyOrdersColumn,
            olvActiveSellOrdersColumn,
            olvSourceBuyPriceColumn,
            olvTargetSellPriceColumn,
            olvTargetPeriodPriceColumn,
            olvTargetNowProfitColumn,
            olvTargetPeriodProfitColumn,
            olvCapitalReqColumn,
            olvRoiNowColumn,
            olvRoiPeriodColumn,
            olvM3Column,
            olvGroupColumn,
            olvCategoryColumn,
            olvFillColumn});
        opportunitiesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        opportunitiesTreeView.EmptyListMsg = "no opportunities found";
        opportunitiesTreeView.FullRowSelect = true;
        opportunitiesTreeView.HeaderWordWrap = true;
        opportunitiesTreeView.IncludeColumnHeadersInCopy = true;
        opportunitiesTreeView.Location = new System.Drawing.Point(0, 34);
        opportunitiesTreeView.Margin = new System.Windows.Forms.Padding(0);
        opportunitiesTreeView.Name = "opportunitiesTreeView";
        opportunitiesTreeView.SearchRootPlusOne = false;
        opportunitiesTreeView.SearchRootsOnly = false;
        opportunitiesTreeView.ShowCommandMenuOnRightClick = true;
        opportunitiesTreeView.ShowGroups = false;
        opportunitiesTreeView.ShowImagesOnSubItems = true;
        opportunitiesTreeView.Size = new System.Drawing.Size(1241, 432);
        opportunitiesTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        opportunitiesTreeView.TabIndex = 0;
        opportunitiesTreeView.TriggerCellOverEventsWhenOverHeader = false;
        opportunitiesTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        opportunitiesTreeView.UseFilterIndicator = true;
        opportunitiesTreeView.UseFiltering = true;
        opportunitiesTreeView.UseOverlays = false;
        opportunitiesTreeView.View = System.Windows.Forms.View.Details;
        opportunitiesTreeView.VirtualMode = true;
        // 
        // olvItemNameColumn
        // 
        olvItemNameColumn.AspectName = "Name";
        olvItemNameColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvItemNameColumn.Hideable = false;
        olvItemNameColumn.MinimumWidth = 100;
        olvItemNameColumn.Text = "Name";
        olvItemNameColumn.Width = 100;
        // 
        // olvCheckColumn
        // 
        olvCheckColumn.Hideable = false;
        olvCheckColumn.MaximumWidth = 36;
        olvCheckColumn.MinimumWidth = 36;
        olvCheckColumn.ShowTextInHeader = false;
        olvCheckColumn.Text = "Checked";
        olvCheckColumn.ToolTipText = "Add to checked list";
        olvCheckColumn.Width = 36;
        // 
        // olvFavColumn
        // 
        olvFavColumn.Hideable = false;
        olvFavColumn.MaximumWidth = 36;
        olvFavColumn.MinimumWidth = 36;
        olvFavColumn.ShowTextInHeader = false;
        olvFavColumn.Text = "Favorites";
        olvFavColumn.ToolTipText = "Add to Favorites";
        olvFavColumn.Width = 36;
        // 
        // olvOpenInGameColumn
        // 
        olvOpenInGameColumn.AspectName = "OpenInGame";
        olvOpenInGameColumn.Hyperlink = true;
        olvOpenInGameColumn.MinimumWidth = 90;
        olvOpenInGameColumn.Sortable = false;
        olvOpenInGameColumn.Text = "Open In-Game";
        olvOpenInGameColumn.UseFiltering = false;
        olvOpenInGameColumn.Width = 90;
        // 
        // olvPurchaseUnitsColumn
        // 
        olvPurchaseUnitsColumn.AspectName = "PurchaseDemand";
        olvPurchaseUnitsColumn.AspectToStringFormat = "{0:#,#.#}";
        olvPurchaseUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvPurchaseUnitsColumn.MinimumWidth = 90;
        olvPurchaseUnitsColumn.Text = "Purchase Units";
        olvPurchaseUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvPurchaseUnitsColumn.ToolTipText = "Suggested units to trade based on your Purchase Volume setting";
        olvPurchaseUnitsColumn.Width = 90;
        // 
        // olvDailyTradableColumn
        // 
        olvDailyTradableColumn.AspectName = "DailyTradable";
        olvDailyTradableColumn.AspectToStringFormat = "{0:#,#.#}";
        olvDailyTradableColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvDailyTradableColumn.MinimumWidth = 90;
        olvDailyTradableColumn.Text = "Daily Tradable Units";
        olvDailyTradableColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvDailyTradableColumn.ToolTipText = "Daily tradable units is the lower value of Avg Buy Units and Avg Sell Units per day.\nIt indicates how many units can be traded with station trading per day.";
        olvDailyTradableColumn.Width = 90;
        // 
        // olvAvgBuyUnitsColumn
        // 
        olvAvgBuyUnitsColumn.AspectName = "DailyBuyUnits";
        olvAvgBuyUnitsColumn.AspectToStringFormat = "{0:#,#.#}";
        olvAvgBuyUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvAvgBuyUnitsColumn.MinimumWidth = 80;
        olvAvgBuyUnitsColumn.Text = "Buy Units /Day";
        olvAvgBuyUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvAvgBuyUnitsColumn.ToolTipText = "Avg. units bought with buy orders per day";
        olvAvgBuyUnitsColumn.Width = 80;
        // 
        // olvAvgSellUnitsColumn
        // 
        olvAvgSellUnitsColumn.AspectName = "DailySellUnits";
        olvAvgSellUnitsColumn.AspectToStringFormat = "{0:#,#.#}";
        olvAvgSellUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvAvgSellUnitsColumn.MinimumWidth = 100;
        olvAvgSellUnitsColumn.Text = "Sell Units /Day";
        olvAvgSellUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvAvgSellUnitsColumn.ToolTipText = "Avg. units sold with sell orders per day";
        olvAvgSellUnitsColumn.Width = 100;
        // 
        // olvBvsRatioColumn
        // 
        olvBvsRatioColumn.AspectName = "BuyvSellRatio";
        olvBvsRatioColumn.AspectToStringFormat = "{0:#,#.#}";
        olvBvsRatioColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvBvsRatioColumn.MinimumWidth = 100;
        olvBvsRatioColumn.Text = "B v S Ratio";
        olvBvsRatioColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvBvsRatioColumn.ToolTipText = "Avg units Bought vs avg. units Sold Ratio";
        olvBvsRatioColumn.Width = 100;
        // 
        // olvRegionAvgTradeVolColumn
        // 
        olvRegionAvgTradeVolColumn.AspectName = "RegionAvgTradeVol";
        olvRegionAvgTradeVolColumn.AspectToStringFormat = "{0:#,#.#}";
        olvRegionAvgTradeVolColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRegionAvgTradeVolColumn.MinimumWidth = 100;
        olvRegionAvgTradeVolColumn.Text = "Region Traded Units /Day";
        olvRegionAvgTradeVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRegionAvgTradeVolColumn.Width = 100;
        // 
        // olvRegionShareColumn
        // 
        olvRegionShareColumn.AspectName = "MarketRegionShare";
        olvRegionShareColumn.AspectToStringFormat = "{0:0.#%}";
        olvRegionShareColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRegionShareColumn.MinimumWidth = 100;
        olvRegionShareColumn.Text = "Share of Region Trade";
        olvRegionShareColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRegionShareColumn.Width = 100;
        // 
        // olvTargetSupplyUnitsColumn
        // 
        olvTargetSupplyUnitsColumn.AspectName = "TargetSupplyUnits";
        olvTargetSupplyUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvTargetSupplyUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetSupplyUnitsColumn.MinimumWidth = 80;
        olvTargetSupplyUnitsColumn.Text = "Supply Units";
        olvTargetSupplyUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetSupplyUnitsColumn.Width = 80;
        // 
        // olvTargetDaysOfSupplyColumn
        // 
        olvTargetDaysOfSupplyColumn.AspectName = "TargetDaysOfSupply";
        olvTargetDaysOfSupplyColumn.AspectToStringFormat = "{0:#,#.#}";
        olvTargetDaysOfSupplyColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetDaysOfSupplyColumn.MinimumWidth = 80;
        olvTargetDaysOfSupplyColumn.Text = "D.O.S.";
        olvTargetDaysOfSupplyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetDaysOfSupplyColumn.ToolTipText = "Days of Supply";
        olvTargetDaysOfSupplyColumn.Width = 80;
        // 
        // olvAssetsColumn
        // 
        olvAssetsColumn.AspectName = "Assets";
        olvAssetsColumn.AspectToStringFormat = "{0:#,#}";
        olvAssetsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvAssetsColumn.MinimumWidth = 70;
        olvAssetsColumn.Text = "Assets";
        olvAssetsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvAssetsColumn.Width = 70;
        // 
        // olvActiveBuyOrdersColumn
        // 
        olvActiveBuyOrdersColumn.AspectName = "ActiveBuyUnits";
        olvActiveBuyOrdersColumn.AspectToStringFormat = "{0:#,#}";
        olvActiveBuyOrdersColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvActiveBuyOrdersColumn.MinimumWidth = 80;
        olvActiveBuyOrdersColumn.Text = "Active Buy Orders";
        olvActiveBuyOrdersColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvActiveBuyOrdersColumn.Width = 80;
        // 
        // olvActiveSellOrdersColumn
        // 
        olvActiveSellOrdersColumn.AspectName = "ActiveSellUnits";
        olvActiveSellOrdersColumn.AspectToStringFormat = "{0:#,#}";
        olvActiveSellOrdersColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvActiveSellOrdersColumn.MinimumWidth = 80;
        olvActiveSellOrdersColumn.Text = "Active Sell Orders";
        olvActiveSellOrdersColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvActiveSellOrdersColumn.Width = 80;
        // 
        // olvSourceBuyPriceColumn
        // 
        olvSourceBuyPriceColumn.AspectName = "SourceNowBuyPrice";
        olvSourceBuyPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        olvSourceBuyPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvSourceBuyPriceColumn.MinimumWidth = 80;
        olvSourceBuyPriceColumn.Text = "Now Buy Price";
        olvSourceBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvSourceBuyPriceColumn.Width = 80;
        // 
        // olvTargetSellPriceColumn
        // 
        olvTargetSellPriceColumn.AspectName = "TargetNowSellPrice";
        olvTargetSellPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        olvTargetSellPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetSellPriceColumn.MinimumWidth = 80;
        olvTargetSellPriceColumn.Text = "Now Sell Price";
        olvTargetSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetSellPriceColumn.Width = 80;
        // 
        // olvNowSpreadColumn
        // 
        olvNowSpreadColumn.AspectName = "NowSpread";
        olvNowSpreadColumn.AspectToStringFormat = "{0:#,#.##}";
        olvNowSpreadColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvNowSpreadColumn.IsVisible = false;
        olvNowSpreadColumn.MinimumWidth = 80;
        olvNowSpreadColumn.Text = "Now Spread";
        olvNowSpreadColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvNowSpreadColumn.Width = 80;
        // 
        // olvNowMarginColumn
        // 
        olvNowMarginColumn.AspectName = "NowMargin";
        olvNowMarginColumn.AspectToStringFormat = "{0:#,0.#%;; }";
        olvNowMarginColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvNowMarginColumn.IsVisible = false;
        olvNowMarginColumn.MinimumWidth = 80;
        olvNowMarginColumn.Text = "Now Margin";
        olvNowMarginColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvNowMarginColumn.Width = 80;
        // 
        // olvTargetPeriodPriceColumn
        // 
        olvTargetPeriodPriceColumn.AspectName = "TargetPeriodPrice";
        olvTargetPeriodPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        olvTargetPeriodPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetPeriodPriceColumn.MinimumWidth = 80;
        olvTargetPeriodPriceColumn.Text = "Period Avg Price";
        olvTargetPeriodPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetPeriodPriceColumn.Width = 80;
        // 
        // olvTargetPeriodLowColumn
        // 
        olvTargetPeriodLowColumn.AspectName = "TargetLowPrice";
        olvTargetPeriodLowColumn.AspectToStringFormat = "{0:#,#.##}";
        olvTargetPeriodLowColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetPeriodLowColumn.IsVisible = false;
        olvTargetPeriodLowColumn.MinimumWidth = 70;
        olvTargetPeriodLowColumn.Text = "Period Low";
        olvTargetPeriodLowColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetPeriodLowColumn.Width = 70;
        // 
        // olvTargetPeriodHiColumn
        // 
        olvTargetPeriodHiColumn.AspectName = "TargetHiPrice";
        olvTargetPeriodHiColumn.AspectToStringFormat = "{0:#,#.##}";
        olvTargetPeriodHiColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetPeriodHiColumn.IsVisible = false;
        olvTargetPeriodHiColumn.MinimumWidth = 70;
        olvTargetPeriodHiColumn.Text = "Period High";
        olvTargetPeriodHiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetPeriodHiColumn.Width = 70;
        // 
        // olvTargetNowProfitColumn
        // 
        olvTargetNowProfitColumn.AspectName = "TargetNowProfit";
        olvTargetNowProfitColumn.AspectToStringFormat = "{0:#,#}";
        olvTargetNowProfitColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetNowProfitColumn.MinimumWidth = 80;
        olvTargetNowProfitColumn.Text = "Now Profit";
        olvTargetNowProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetNowProfitColumn.Width = 80;
        // 
        // olvTargetPeriodProfitColumn
        // 
        olvTargetPeriodProfitColumn.AspectName = "TargetPeriodProfit";
        olvTargetPeriodProfitColumn.AspectToStringFormat = "{0:#,#}";
        olvTargetPeriodProfitColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetPeriodProfitColumn.MinimumWidth = 80;
        olvTargetPeriodProfitColumn.Text = "Period Profit";
        olvTargetPeriodProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetPeriodProfitColumn.Width = 80;
        // 
        // olvCapitalReqColumn
        // 
        olvCapitalReqColumn.AspectName = "CapitalRequired";
        olvCapitalReqColumn.AspectToStringFormat = "{0:#,#}";
        olvCapitalReqColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvCapitalReqColumn.MinimumWidth = 90;
        olvCapitalReqColumn.Text = "Capital Required";
        olvCapitalReqColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvCapitalReqColumn.Width = 90;
        // 
        // olvRoiNowColumn
        // 
        olvRoiNowColumn.AspectName = "RoiNow";
        olvRoiNowColumn.AspectToStringFormat = "{0:#,0%;; }";
        olvRoiNowColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRoiNowColumn.MinimumWidth = 70;
        olvRoiNowColumn.Text = "Now ROI";
        olvRoiNowColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRoiNowColumn.Width = 70;
        // 
        // olvRoiPeriodColumn
        // 
        olvRoiPeriodColumn.AspectName = "RoiPeriod";
        olvRoiPeriodColumn.AspectToStringFormat = "{0:#,0.#%;; }";
        olvRoiPeriodColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRoiPeriodColumn.MinimumWidth = 70;
        olvRoiPeriodColumn.Text = "Period ROI";
        olvRoiPeriodColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRoiPeriodColumn.Width = 70;
        // 
        // olvM3Column
        // 
        olvM3Column.AspectName = "Volume";
        olvM3Column.AspectToStringFormat = "{0:#,#}";
        olvM3Column.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvM3Column.MinimumWidth = 80;
        olvM3Column.Text = "Item Volume";
        olvM3Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvM3Column.Width = 80;
        // 
        // olvGroupColumn
        // 
        olvGroupColumn.AspectName = "Group";
        olvGroupColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvGroupColumn.Text = "Group";
        // 
        // olvCategoryColumn
        // 
        olvCategoryColumn.AspectName = "Category";
        olvCategoryColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvCategoryColumn.Text = "Category";
        // 
        // olvFillColumn
        // 
        olvFillColumn.FillsFreeSpace = true;
        olvFillColumn.Groupable = false;
        olvFillColumn.Hideable = false;
        olvFillColumn.ShowTextInHeader = false;
        olvFillColumn.Sortable = false;
        olvFillColumn.Text = "Fill column";
        olvFillColumn.UseFiltering = false;
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Margin = new System.Windows.Forms.Padding(0);
        topPanel.Name = "topPanel";
        topPanel.Size = new System.Drawing.Size(1249, 84);
        topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 12;
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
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
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        topLayoutPanel.Controls.Add(flagExtremePriceCheck, 3, 1);
        topLayoutPanel.Controls.Add(useWhitelistCheck, 4, 1);
        topLayoutPanel.Controls.Add(useBlacklistCheck, 4, 2);
        topLayoutPanel.Controls.Add(favoritesCheck, 3, 2);
        topLayoutPanel.Controls.Add(topPanelTabHost, 6, 0);
        topLayoutPanel.Controls.Add(expiresLabel, 9, 1);
        topLayoutPanel.Controls.Add(expires, 10, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 9, 0);
        topLayoutPanel.Controls.Add(lastModified, 10, 0);
        topLayoutPanel.Controls.Add(paneIcon, 1, 0);
        topLayoutPanel.Controls.Add(updateOrderBooksButton, 10, 2);
        topLayoutPanel.Controls.Add(marketplaceCombo, 3, 0);
        topLayoutPanel.Controls.Add(marketplaceLabel, 2, 0);
        topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        topLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        topLayoutPanel.MinimumSize = new System.Drawing.Size(1160, 0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.Size = new System.Drawing.Size(1249, 84);
        topLayoutPanel.TabIndex = 1;
        // 
        // flagExtremePriceCheck
        // 
        flagExtremePriceCheck.AutoSize = true;
        flagExtremePriceCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        flagExtremePriceCheck.Checked = true;
        flagExtremePriceCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        flagExtremePriceCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        flagExtremePriceCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        flagExtremePriceCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        flagExtremePriceCheck.Location = new System.Drawing.Point(150, 28);
        flagExtremePriceCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        flagExtremePriceCheck.Name = "flagExtremePriceCheck";
        flagExtremePriceCheck.Size = new System.Drawing.Size(149, 22);
        flagExtremePriceCheck.TabIndex = 153;
        flagExtremePriceCheck.Text = "Flag Period Hi/Lo Prices";
        flagExtremePriceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(flagExtremePriceCheck, "Flag when current Buy Price is lower than period low,\r\nor when current Sell Price is higher than period high.\r\n\r\nThe time period is set in the Risk Profile.\r\n");
        flagExtremePriceCheck.UseVisualStyleBackColor = true;
        // 
        // useWhitelistCheck
        // 
        useWhitelistCheck.AutoSize = true;
        useWhitelistCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        useWhitelistCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        useWhitelistCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        useWhitelistCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        useWhitelistCheck.Location = new System.Drawing.Point(302, 28);
        useWhitelistCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        useWhitelistCheck.Name = "useWhitelistCheck";
        useWhitelistCheck.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        useWhitelistCheck.Size = new System.Drawing.Size(147, 22);
        useWhitelistCheck.TabIndex = 134;
        useWhitelistCheck.Text = "Use Whitelist";
        useWhitelistCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(useWhitelistCheck, "Use Whitelist to filter opportunities\r\n\r\nItems in whitelist (if enabled) overrides all filters.\r\nand is always shown in the opportunity list.");
        useWhitelistCheck.UseVisualStyleBackColor = true;
        // 
        // useBlacklistCheck
        // 
        useBlacklistCheck.AutoSize = true;
        useBlacklistCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        useBlacklistCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        useBlacklistCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        useBlacklistCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        useBlacklistCheck.Location = new System.Drawing.Point(302, 54);
        useBlacklistCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        useBlacklistCheck.Name = "useBlacklistCheck";
        useBlacklistCheck.Size = new System.Drawing.Size(147, 21);
        useBlacklistCheck.TabIndex = 133;
        useBlacklistCheck.Text = "Use Blacklist";
        useBlacklistCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(useBlacklistCheck, "Use Blacklist to filter opportunities\r\n\r\nItems in blacklist (if enabled) overrides all filters.\r\nand is never shown in the opportunity list.\r\n");
        useBlacklistCheck.UseVisualStyleBackColor = true;
        // 
        // favoritesCheck
        // 
        favoritesCheck.AutoSize = true;
        favoritesCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        favoritesCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        favoritesCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        favoritesCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        favoritesCheck.Location = new System.Drawing.Point(150, 54);
        favoritesCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        favoritesCheck.Name = "favoritesCheck";
        favoritesCheck.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        favoritesCheck.Size = new System.Drawing.Size(149, 21);
        favoritesCheck.TabIndex = 132;
        favoritesCheck.Text = "Only Show Favorites";
        favoritesCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(favoritesCheck, "Only show favorite items in the opportunity list");
        favoritesCheck.UseVisualStyleBackColor = true;
        // 
        // topPanelTabHost
        // 
        topPanelTabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        topPanelTabHost.BackTabColor = System.Drawing.Color.Empty;
        topPanelTabHost.BorderColor = System.Drawing.Color.Empty;
        topPanelTabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        topPanelTabHost.ClosingMessage = null;
        topPanelTabHost.Controls.Add(purchaseVolumePage);
        topPanelTabHost.Controls.Add(filtersPage);
        topPanelTabHost.Controls.Add(riskPage);
        topPanelTabHost.Controls.Add(advFiltersPage);
        topPanelTabHost.Controls.Add(assetsOrdersPage);
        topPanelTabHost.Dock = System.Windows.Forms.DockStyle.Top;
        topPanelTabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        topPanelTabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        topPanelTabHost.HotColor = System.Drawing.Color.Empty;
        topPanelTabHost.Location = new System.Drawing.Point(459, 0);
        topPanelTabHost.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        topPanelTabHost.MinimumSize = new System.Drawing.Size(400, 75);
        topPanelTabHost.Name = "topPanelTabHost";
        topPanelTabHost.Padding = new System.Drawing.Point(0, 0);
        topLayoutPanel.SetRowSpan(topPanelTabHost, 4);
        topPanelTabHost.SelectedIndex = 0;
        topPanelTabHost.SelectedTextColor = System.Drawing.Color.White;
        topPanelTabHost.ShowClosingButton = false;
        topPanelTabHost.ShowClosingMessage = false;
        topPanelTabHost.Size = new System.Drawing.Size(550, 84);
        topPanelTabHost.TabIndex = 130;
        topPanelTabHost.TextColor = System.Drawing.Color.White;
        // 
        // purchaseVolumePage
        // 
        purchaseVolumePage.Controls.Add(generalLayoutPanel);
        purchaseVolumePage.Location = new System.Drawing.Point(4, 25);
        purchaseVolumePage.Margin = new System.Windows.Forms.Padding(0);
        purchaseVolumePage.Name = "purchaseVolumePage";
        purchaseVolumePage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        purchaseVolumePage.Size = new System.Drawing.Size(542, 55);
        purchaseVolumePage.TabIndex = 11;
        purchaseVolumePage.Text = "Purchase Volume";
        purchaseVolumePage.UseVisualStyleBackColor = true;
        // 
        // generalLayoutPanel
        // 
        generalLayoutPanel.AutoSize = true;
        generalLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        generalLayoutPanel.ColumnCount = 10;
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        generalLayoutPanel.Controls.Add(publishedOnlyCheck, 3, 1);
        generalLayoutPanel.Controls.Add(maxCapitalValue, 2, 1);
        generalLayoutPanel.Controls.Add(maxCapitalCheck, 1, 1);
        generalLayoutPanel.Controls.Add(maxCapitalLabel, 0, 1);
        generalLayoutPanel.Controls.Add(purchaseVolValue, 2, 0);
        generalLayoutPanel.Controls.Add(purchaseVolLabel, 0, 0);
        generalLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        generalLayoutPanel.Location = new System.Drawing.Point(5, 0);
        generalLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        generalLayoutPanel.Name = "generalLayoutPanel";
        generalLayoutPanel.RowCount = 6;
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        generalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        generalLayoutPanel.Size = new System.Drawing.Size(537, 55);
        generalLayoutPanel.TabIndex = 1;
        // 
        // publishedOnlyCheck
        // 
        publishedOnlyCheck.AutoSize = true;
        publishedOnlyCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        publishedOnlyCheck.Checked = true;
        publishedOnlyCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        publishedOnlyCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        publishedOnlyCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        publishedOnlyCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        publishedOnlyCheck.Location = new System.Drawing.Point(235, 27);
        publishedOnlyCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        publishedOnlyCheck.Name = "publishedOnlyCheck";
        publishedOnlyCheck.Size = new System.Drawing.Size(157, 21);
        publishedOnlyCheck.TabIndex = 134;
        publishedOnlyCheck.Text = "Don't Trade Expired Items";
        publishedOnlyCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(publishedOnlyCheck, resources.GetString("publishedOnlyCheck.ToolTip"));
        publishedOnlyCheck.UseVisualStyleBackColor = true;
        // 
        // maxCapitalValue
        // 
        maxCapitalValue.AutoSize = true;
        maxCapitalValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        maxCapitalValue.Dock = System.Windows.Forms.DockStyle.Fill;
        maxCapitalValue.Enabled = false;
        maxCapitalValue.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
        maxCapitalValue.Location = new System.Drawing.Point(123, 26);
        maxCapitalValue.Margin = new System.Windows.Forms.Padding(1);
        maxCapitalValue.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
        maxCapitalValue.MaximumSize = new System.Drawing.Size(120, 0);
        maxCapitalValue.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
        maxCapitalValue.MinimumSize = new System.Drawing.Size(110, 0);
        maxCapitalValue.Name = "maxCapitalValue";
        maxCapitalValue.ShowPlusSign = false;
        maxCapitalValue.ShowSymbol = true;
        maxCapitalValue.Size = new System.Drawing.Size(110, 23);
        maxCapitalValue.Symbol = "Ƶ";
        maxCapitalValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
        maxCapitalValue.TabIndex = 126;
        maxCapitalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        maxCapitalValue.ThousandsSeparator = true;
        toolTip.SetToolTip(maxCapitalValue, "The maximum capital you are willing to spend on an item.\r\nIf possible the number of purchase units will be reduced to match this value.");
        maxCapitalValue.Value = new decimal(new int[] {
            15000000,
            0,
            0,
            0});
        // 
        // maxCapitalCheck
        // 
        maxCapitalCheck.AutoSize = true;
        maxCapitalCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        maxCapitalCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        maxCapitalCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        maxCapitalCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        maxCapitalCheck.Location = new System.Drawing.Point(108, 27);
        maxCapitalCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        maxCapitalCheck.Name = "maxCapitalCheck";
        maxCapitalCheck.Size = new System.Drawing.Size(12, 21);
        maxCapitalCheck.TabIndex = 127;
        maxCapitalCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(maxCapitalCheck, "Enables the Max Capital Cutoff");
        maxCapitalCheck.UseVisualStyleBackColor = true;
        // 
        // maxCapitalLabel
        // 
        maxCapitalLabel.AutoSize = true;
        maxCapitalLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        maxCapitalLabel.Location = new System.Drawing.Point(0, 25);
        maxCapitalLabel.Margin = new System.Windows.Forms.Padding(0);
        maxCapitalLabel.Name = "maxCapitalLabel";
        maxCapitalLabel.Size = new System.Drawing.Size(107, 25);
        maxCapitalLabel.TabIndex = 125;
        maxCapitalLabel.Text = "Max Capital Cutoff";
        maxCapitalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(maxCapitalLabel, "The maximum capital you are willing to spend on an item.\r\nIf possible the number of purchase units will be reduced to match this value.");
        // 
        // purchaseVolValue
        // 
        purchaseVolValue.AutoSize = true;
        purchaseVolValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        purchaseVolValue.DecimalPlaces = 2;
        purchaseVolValue.Dock = System.Windows.Forms.DockStyle.Fill;
        purchaseVolValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
        purchaseVolValue.Location = new System.Drawing.Point(123, 1);
        purchaseVolValue.Margin = new System.Windows.Forms.Padding(1);
        purchaseVolValue.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
        purchaseVolValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
        purchaseVolValue.MinimumSize = new System.Drawing.Size(55, 0);
        purchaseVolValue.Name = "purchaseVolValue";
        purchaseVolValue.ShowPlusSign = false;
        purchaseVolValue.ShowSymbol = false;
        purchaseVolValue.Size = new System.Drawing.Size(110, 23);
        purchaseVolValue.Symbol = "units";
        purchaseVolValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        purchaseVolValue.TabIndex = 121;
        purchaseVolValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        purchaseVolValue.ThousandsSeparator = true;
        toolTip.SetToolTip(purchaseVolValue, resources.GetString("purchaseVolValue.ToolTip"));
        purchaseVolValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        // 
        // purchaseVolLabel
        // 
        purchaseVolLabel.AutoSize = true;
        purchaseVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        purchaseVolLabel.Location = new System.Drawing.Point(0, 0);
        purchaseVolLabel.Margin = new System.Windows.Forms.Padding(0);
        purchaseVolLabel.Name = "purchaseVolLabel";
        purchaseVolLabel.Size = new System.Drawing.Size(107, 25);
        purchaseVolLabel.TabIndex = 118;
        purchaseVolLabel.Text = "Days of Trade";
        purchaseVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(purchaseVolLabel, resources.GetString("purchaseVolLabel.ToolTip"));
        // 
        // filtersPage
        // 
        filtersPage.Controls.Add(filtersLayoutPanel);
        filtersPage.Location = new System.Drawing.Point(4, 25);
        filtersPage.Margin = new System.Windows.Forms.Padding(0);
        filtersPage.Name = "filtersPage";
        filtersPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        filtersPage.Size = new System.Drawing.Size(542, 55);
        filtersPage.TabIndex = 3;
        filtersPage.Text = "Profit Filters  ";
        // 
        // filtersLayoutPanel
        // 
        filtersLayoutPanel.AutoSize = true;
        filtersLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        filtersLayoutPanel.ColumnCount = 10;
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        filtersLayoutPanel.Controls.Add(minDemandCheck, 4, 0);
        filtersLayoutPanel.Controls.Add(orderMarginCutoffCheck, 1, 1);
        filtersLayoutPanel.Controls.Add(includeRangedBuyCheck, 4, 1);
        filtersLayoutPanel.Controls.Add(includeRangedBuyLabel1, 3, 1);
        filtersLayoutPanel.Controls.Add(minDemandValue, 5, 0);
        filtersLayoutPanel.Controls.Add(minDemandLabel, 3, 0);
        filtersLayoutPanel.Controls.Add(orderMarginCutoffValue, 2, 1);
        filtersLayoutPanel.Controls.Add(orderMarginCutoffLabel, 0, 1);
        filtersLayoutPanel.Controls.Add(itemProfitFilterValue, 2, 0);
        filtersLayoutPanel.Controls.Add(itemProfitFilterCheck, 1, 0);
        filtersLayoutPanel.Controls.Add(itemProfitFilterLabel, 0, 0);
        filtersLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        filtersLayoutPanel.Location = new System.Drawing.Point(5, 0);
        filtersLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        filtersLayoutPanel.Name = "filtersLayoutPanel";
        filtersLayoutPanel.RowCount = 6;
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        filtersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        filtersLayoutPanel.Size = new System.Drawing.Size(537, 55);
        filtersLayoutPanel.TabIndex = 0;
        // 
        // minDemandCheck
        // 
        minDemandCheck.AutoSize = true;
        minDemandCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        minDemandCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minDemandCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        minDemandCheck.Location = new System.Drawing.Point(346, 2);
        minDemandCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        minDemandCheck.Name = "minDemandCheck";
        minDemandCheck.Size = new System.Drawing.Size(12, 21);
        minDemandCheck.TabIndex = 128;
        minDemandCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minDemandCheck, "Enables the Min. Daily Tradable filter\r\n\r\nMinimum tradable units per day\r\n\r\nTradable units is the min of units sold to buy orders\r\nand units bought from sell orders\r\n\r\n");
        minDemandCheck.UseVisualStyleBackColor = true;
        // 
        // orderMarginCutoffCheck
        // 
        orderMarginCutoffCheck.AutoSize = true;
        orderMarginCutoffCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        orderMarginCutoffCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        orderMarginCutoffCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        orderMarginCutoffCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        orderMarginCutoffCheck.Location = new System.Drawing.Point(106, 27);
        orderMarginCutoffCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        orderMarginCutoffCheck.Name = "orderMarginCutoffCheck";
        orderMarginCutoffCheck.Size = new System.Drawing.Size(12, 21);
        orderMarginCutoffCheck.TabIndex = 127;
        orderMarginCutoffCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(orderMarginCutoffCheck, "Enables the Min order margin filter");
        orderMarginCutoffCheck.UseVisualStyleBackColor = true;
        // 
        // includeRangedBuyCheck
        // 
        includeRangedBuyCheck.AutoSize = true;
        includeRangedBuyCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        includeRangedBuyCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        includeRangedBuyCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        includeRangedBuyCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        includeRangedBuyCheck.Location = new System.Drawing.Point(346, 27);
        includeRangedBuyCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        includeRangedBuyCheck.Name = "includeRangedBuyCheck";
        includeRangedBuyCheck.Size = new System.Drawing.Size(12, 21);
        includeRangedBuyCheck.TabIndex = 123;
        toolTip.SetToolTip(includeRangedBuyCheck, "Include Ranged Buy Orders in current Buy Prices");
        includeRangedBuyCheck.UseVisualStyleBackColor = true;
        // 
        // includeRangedBuyLabel1
        // 
        includeRangedBuyLabel1.AutoSize = true;
        includeRangedBuyLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
        includeRangedBuyLabel1.Location = new System.Drawing.Point(237, 25);
        includeRangedBuyLabel1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        includeRangedBuyLabel1.Name = "includeRangedBuyLabel1";
        includeRangedBuyLabel1.Size = new System.Drawing.Size(108, 25);
        includeRangedBuyLabel1.TabIndex = 122;
        includeRangedBuyLabel1.Text = "Ranged Buy Orders";
        includeRangedBuyLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(includeRangedBuyLabel1, "Include Ranged Buy Orders in current Buy Prices");
        // 
        // minDemandValue
        // 
        minDemandValue.AutoSize = true;
        minDemandValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minDemandValue.DecimalPlaces = 1;
        minDemandValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandValue.Enabled = false;
        minDemandValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
        minDemandValue.Location = new System.Drawing.Point(361, 1);
        minDemandValue.Margin = new System.Windows.Forms.Padding(1);
        minDemandValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        minDemandValue.MinimumSize = new System.Drawing.Size(85, 0);
        minDemandValue.Name = "minDemandValue";
        minDemandValue.ShowPlusSign = false;
        minDemandValue.ShowSymbol = false;
        minDemandValue.Size = new System.Drawing.Size(85, 23);
        minDemandValue.Symbol = "units";
        minDemandValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        minDemandValue.TabIndex = 121;
        minDemandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        minDemandValue.ThousandsSeparator = true;
        toolTip.SetToolTip(minDemandValue, "Minimum tradable units per day\r\n\r\nTradable units is the lowest value of \r\n - units sold to buy orders /day\r\n - units bought from sell orders /day\r\n");
        // 
        // minDemandLabel
        // 
        minDemandLabel.AutoSize = true;
        minDemandLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandLabel.Location = new System.Drawing.Point(237, 0);
        minDemandLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        minDemandLabel.Name = "minDemandLabel";
        minDemandLabel.Size = new System.Drawing.Size(108, 25);
        minDemandLabel.TabIndex = 120;
        minDemandLabel.Text = "Min. Daily Tradable";
        minDemandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minDemandLabel, "Minimum tradable units per day\r\n\r\nTradable units is the lowest value of \r\n - units sold to buy orders /day\r\n - units bought from sell orders /day");
        // 
        // orderMarginCutoffValue
        // 
        orderMarginCutoffValue.AutoSize = true;
        orderMarginCutoffValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        orderMarginCutoffValue.Dock = System.Windows.Forms.DockStyle.Fill;
        orderMarginCutoffValue.Enabled = false;
        orderMarginCutoffValue.Location = new System.Drawing.Point(121, 26);
        orderMarginCutoffValue.Margin = new System.Windows.Forms.Padding(1);
        orderMarginCutoffValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        orderMarginCutoffValue.Name = "orderMarginCutoffValue";
        orderMarginCutoffValue.ShowPlusSign = false;
        orderMarginCutoffValue.ShowSymbol = true;
        orderMarginCutoffValue.Size = new System.Drawing.Size(110, 23);
        orderMarginCutoffValue.Symbol = "%";
        orderMarginCutoffValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        orderMarginCutoffValue.TabIndex = 119;
        orderMarginCutoffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        orderMarginCutoffValue.ThousandsSeparator = true;
        toolTip.SetToolTip(orderMarginCutoffValue, "Minimum Profit Margin when buying and selling an item.");
        orderMarginCutoffValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
        // 
        // orderMarginCutoffLabel
        // 
        orderMarginCutoffLabel.AutoSize = true;
        orderMarginCutoffLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        orderMarginCutoffLabel.Location = new System.Drawing.Point(0, 25);
        orderMarginCutoffLabel.Margin = new System.Windows.Forms.Padding(0);
        orderMarginCutoffLabel.Name = "orderMarginCutoffLabel";
        orderMarginCutoffLabel.Size = new System.Drawing.Size(105, 25);
        orderMarginCutoffLabel.TabIndex = 118;
        orderMarginCutoffLabel.Text = "Min. Order Margin";
        orderMarginCutoffLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(orderMarginCutoffLabel, "Minimum Profit Margin when buying and selling an item.");
        // 
        // itemProfitFilterValue
        // 
        itemProfitFilterValue.AutoSize = true;
        itemProfitFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        itemProfitFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
        itemProfitFilterValue.Enabled = false;
        itemProfitFilterValue.Increment = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
        itemProfitFilterValue.Location = new System.Drawing.Point(121, 1);
        itemProfitFilterValue.Margin = new System.Windows.Forms.Padding(1);
        itemProfitFilterValue.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
        itemProfitFilterValue.MaximumSize = new System.Drawing.Size(120, 0);
        itemProfitFilterValue.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
        itemProfitFilterValue.MinimumSize = new System.Drawing.Size(110, 0);
        itemProfitFilterValue.Name = "itemProfitFilterValue";
        itemProfitFilterValue.ShowPlusSign = false;
        itemProfitFilterValue.ShowSymbol = true;
        itemProfitFilterValue.Size = new System.Drawing.Size(110, 23);
        itemProfitFilterValue.Symbol = "Ƶ";
        itemProfitFilterValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
        itemProfitFilterValue.TabIndex = 117;
        itemProfitFilterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        itemProfitFilterValue.ThousandsSeparator = true;
        toolTip.SetToolTip(itemProfitFilterValue, "Minimum Profit Per Item\r\n\r\nAn Item is an opportunity row in the table.\r\nThe Profit is the aggregated profit for the selected purchase volume.");
        itemProfitFilterValue.Value = new decimal(new int[] {
            15000000,
            0,
            0,
            0});
        // 
        // itemProfitFilterCheck
        // 
        itemProfitFilterCheck.AutoSize = true;
        itemProfitFilterCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        itemProfitFilterCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        itemProfitFilterCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        itemProfitFilterCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        itemProfitFilterCheck.Location = new System.Drawing.Point(106, 2);
        itemProfitFilterCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        itemProfitFilterCheck.Name = "itemProfitFilterCheck";
        itemProfitFilterCheck.Size = new System.Drawing.Size(12, 21);
        itemProfitFilterCheck.TabIndex = 124;
        itemProfitFilterCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(itemProfitFilterCheck, "Enables the Min item profit filter");
        itemProfitFilterCheck.UseVisualStyleBackColor = true;
        // 
        // itemProfitFilterLabel
        // 
        itemProfitFilterLabel.AutoSize = true;
        itemProfitFilterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        itemProfitFilterLabel.Location = new System.Drawing.Point(0, 0);
        itemProfitFilterLabel.Margin = new System.Windows.Forms.Padding(0);
        itemProfitFilterLabel.Name = "itemProfitFilterLabel";
        itemProfitFilterLabel.Size = new System.Drawing.Size(105, 25);
        itemProfitFilterLabel.TabIndex = 116;
        itemProfitFilterLabel.Text = "Min. Item Profit";
        itemProfitFilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(itemProfitFilterLabel, "Minimum Profit Per Item\r\n\r\nAn Item is an opportunity row in the table.\r\nThe Profit is the aggregated profit for the selected purchase volume.");
        // 
        // riskPage
        // 
        riskPage.Controls.Add(riskLayoutPanel);
        riskPage.Location = new System.Drawing.Point(4, 25);
        riskPage.Margin = new System.Windows.Forms.Padding(0);
        riskPage.Name = "riskPage";
        riskPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        riskPage.Size = new System.Drawing.Size(542, 55);
        riskPage.TabIndex = 10;
        riskPage.Text = "Risk Profile  ";
        riskPage.UseVisualStyleBackColor = true;
        // 
        // riskLayoutPanel
        // 
        riskLayoutPanel.AutoSize = true;
        riskLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        riskLayoutPanel.ColumnCount = 10;
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        riskLayoutPanel.Controls.Add(limitSellPriceCheck, 7, 1);
        riskLayoutPanel.Controls.Add(limitSellPriceValue, 8, 1);
        riskLayoutPanel.Controls.Add(limitSellPriceLabel, 6, 1);
        riskLayoutPanel.Controls.Add(limitBuyPriceCheck, 7, 0);
        riskLayoutPanel.Controls.Add(limitBuyPriceValue, 8, 0);
        riskLayoutPanel.Controls.Add(limitBuyPriceLabel, 6, 0);
        riskLayoutPanel.Controls.Add(maxBvSCheck, 4, 1);
        riskLayoutPanel.Controls.Add(maxBvSValue, 5, 1);
        riskLayoutPanel.Controls.Add(maxBvSLabel, 3, 1);
        riskLayoutPanel.Controls.Add(minBvSCheck, 4, 0);
        riskLayoutPanel.Controls.Add(minBvSValue, 5, 0);
        riskLayoutPanel.Controls.Add(minBvSLabel, 3, 0);
        riskLayoutPanel.Controls.Add(minPeriodRoiCheck, 1, 1);
        riskLayoutPanel.Controls.Add(minPeriodRoiValue, 2, 1);
        riskLayoutPanel.Controls.Add(minPeriodRoiLabel, 0, 1);
        riskLayoutPanel.Controls.Add(priceHistoryValue, 2, 0);
        riskLayoutPanel.Controls.Add(priceHistoryLabel, 0, 0);
        riskLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        riskLayoutPanel.Location = new System.Drawing.Point(5, 0);
        riskLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        riskLayoutPanel.Name = "riskLayoutPanel";
        riskLayoutPanel.RowCount = 5;
        riskLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        riskLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        riskLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        riskLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        riskLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        riskLayoutPanel.Size = new System.Drawing.Size(537, 55);
        riskLayoutPanel.TabIndex = 2;
        toolTip.SetToolTip(riskLayoutPanel, "Flag when current Buy Price is lower than period low,\r\nand when current Sell Price is higher than period high.");
        // 
        // limitSellPriceCheck
        // 
        limitSellPriceCheck.AutoSize = true;
        limitSellPriceCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        limitSellPriceCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        limitSellPriceCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        limitSellPriceCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        limitSellPriceCheck.Location = new System.Drawing.Point(431, 27);
        limitSellPriceCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        limitSellPriceCheck.Name = "limitSellPriceCheck";
        limitSellPriceCheck.Size = new System.Drawing.Size(12, 21);
        limitSellPriceCheck.TabIndex = 149;
        limitSellPriceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(limitSellPriceCheck, "Enable Limit Sell Price to Period High");
        limitSellPriceCheck.UseVisualStyleBackColor = true;
        // 
        // limitSellPriceValue
        // 
        limitSellPriceValue.AutoSize = true;
        limitSellPriceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        limitSellPriceValue.Dock = System.Windows.Forms.DockStyle.Fill;
        limitSellPriceValue.Enabled = false;
        limitSellPriceValue.Location = new System.Drawing.Point(446, 26);
        limitSellPriceValue.Margin = new System.Windows.Forms.Padding(1);
        limitSellPriceValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        limitSellPriceValue.Name = "limitSellPriceValue";
        limitSellPriceValue.ShowPlusSign = true;
        limitSellPriceValue.ShowSymbol = true;
        limitSellPriceValue.Size = new System.Drawing.Size(60, 23);
        limitSellPriceValue.Symbol = "%";
        limitSellPriceValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        limitSellPriceValue.TabIndex = 148;
        limitSellPriceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        limitSellPriceValue.ThousandsSeparator = true;
        toolTip.SetToolTip(limitSellPriceValue, "Limit Sell Price to Period High");
        // 
        // limitSellPriceLabel
        // 
        limitSellPriceLabel.AutoSize = true;
        limitSellPriceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        limitSellPriceLabel.Location = new System.Drawing.Point(322, 25);
        limitSellPriceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        limitSellPriceLabel.Name = "limitSellPriceLabel";
        limitSellPriceLabel.Size = new System.Drawing.Size(108, 25);
        limitSellPriceLabel.TabIndex = 147;
        limitSellPriceLabel.Text = "Limit Sell to P.High";
        limitSellPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(limitSellPriceLabel, resources.GetString("limitSellPriceLabel.ToolTip"));
        // 
        // limitBuyPriceCheck
        // 
        limitBuyPriceCheck.AutoSize = true;
        limitBuyPriceCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        limitBuyPriceCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        limitBuyPriceCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        limitBuyPriceCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        limitBuyPriceCheck.Location = new System.Drawing.Point(431, 2);
        limitBuyPriceCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        limitBuyPriceCheck.Name = "limitBuyPriceCheck";
        limitBuyPriceCheck.Size = new System.Drawing.Size(12, 21);
        limitBuyPriceCheck.TabIndex = 146;
        limitBuyPriceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(limitBuyPriceCheck, "Enable Limit Buy Price to Period Low");
        limitBuyPriceCheck.UseVisualStyleBackColor = true;
        // 
        // limitBuyPriceValue
        // 
        limitBuyPriceValue.AutoSize = true;
        limitBuyPriceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        limitBuyPriceValue.Dock = System.Windows.Forms.DockStyle.Fill;
        limitBuyPriceValue.Enabled = false;
        limitBuyPriceValue.Location = new System.Drawing.Point(446, 1);
        limitBuyPriceValue.Margin = new System.Windows.Forms.Padding(1);
        limitBuyPriceValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        limitBuyPriceValue.MinimumSize = new System.Drawing.Size(60, 0);
        limitBuyPriceValue.Name = "limitBuyPriceValue";
        limitBuyPriceValue.ShowPlusSign = true;
        limitBuyPriceValue.ShowSymbol = true;
        limitBuyPriceValue.Size = new System.Drawing.Size(60, 23);
        limitBuyPriceValue.Symbol = "%";
        limitBuyPriceValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        limitBuyPriceValue.TabIndex = 145;
        limitBuyPriceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        limitBuyPriceValue.ThousandsSeparator = true;
        toolTip.SetToolTip(limitBuyPriceValue, resources.GetString("limitBuyPriceValue.ToolTip"));
        // 
        // limitBuyPriceLabel
        // 
        limitBuyPriceLabel.AutoSize = true;
        limitBuyPriceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        limitBuyPriceLabel.Location = new System.Drawing.Point(322, 0);
        limitBuyPriceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        limitBuyPriceLabel.Name = "limitBuyPriceLabel";
        limitBuyPriceLabel.Size = new System.Drawing.Size(108, 25);
        limitBuyPriceLabel.TabIndex = 144;
        limitBuyPriceLabel.Text = "Limit Buy to P.Low";
        limitBuyPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(limitBuyPriceLabel, resources.GetString("limitBuyPriceLabel.ToolTip"));
        // 
        // maxBvSCheck
        // 
        maxBvSCheck.AutoSize = true;
        maxBvSCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        maxBvSCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        maxBvSCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        maxBvSCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        maxBvSCheck.Location = new System.Drawing.Point(253, 27);
        maxBvSCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        maxBvSCheck.Name = "maxBvSCheck";
        maxBvSCheck.Size = new System.Drawing.Size(12, 21);
        maxBvSCheck.TabIndex = 143;
        maxBvSCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(maxBvSCheck, "Enables the Maximum Buy vs Sell Ratio filter");
        maxBvSCheck.UseVisualStyleBackColor = true;
        // 
        // maxBvSValue
        // 
        maxBvSValue.AutoSize = true;
        maxBvSValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        maxBvSValue.DecimalPlaces = 1;
        maxBvSValue.Dock = System.Windows.Forms.DockStyle.Fill;
        maxBvSValue.Enabled = false;
        maxBvSValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
        maxBvSValue.Location = new System.Drawing.Point(268, 26);
        maxBvSValue.Margin = new System.Windows.Forms.Padding(1);
        maxBvSValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        maxBvSValue.MaximumSize = new System.Drawing.Size(48, 0);
        maxBvSValue.Name = "maxBvSValue";
        maxBvSValue.ShowPlusSign = false;
        maxBvSValue.ShowSymbol = false;
        maxBvSValue.Size = new System.Drawing.Size(48, 23);
        maxBvSValue.Symbol = "units";
        maxBvSValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        maxBvSValue.TabIndex = 142;
        maxBvSValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        maxBvSValue.ThousandsSeparator = true;
        toolTip.SetToolTip(maxBvSValue, "Maximum Buy vs Sell Ratio");
        // 
        // maxBvSLabel
        // 
        maxBvSLabel.AutoSize = true;
        maxBvSLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        maxBvSLabel.Location = new System.Drawing.Point(191, 25);
        maxBvSLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        maxBvSLabel.Name = "maxBvSLabel";
        maxBvSLabel.Size = new System.Drawing.Size(61, 25);
        maxBvSLabel.TabIndex = 141;
        maxBvSLabel.Text = "Max. B v S";
        maxBvSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(maxBvSLabel, "Maximum Buy vs Sell Ratio");
        // 
        // minBvSCheck
        // 
        minBvSCheck.AutoSize = true;
        minBvSCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        minBvSCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        minBvSCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minBvSCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        minBvSCheck.Location = new System.Drawing.Point(253, 2);
        minBvSCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        minBvSCheck.Name = "minBvSCheck";
        minBvSCheck.Size = new System.Drawing.Size(12, 21);
        minBvSCheck.TabIndex = 140;
        minBvSCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minBvSCheck, "Enables the Minimum Buy vs Sell Ratio filter");
        minBvSCheck.UseVisualStyleBackColor = true;
        // 
        // minBvSValue
        // 
        minBvSValue.AutoSize = true;
        minBvSValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minBvSValue.DecimalPlaces = 1;
        minBvSValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minBvSValue.Enabled = false;
        minBvSValue.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
        minBvSValue.Location = new System.Drawing.Point(268, 1);
        minBvSValue.Margin = new System.Windows.Forms.Padding(1);
        minBvSValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
        minBvSValue.MaximumSize = new System.Drawing.Size(48, 0);
        minBvSValue.Name = "minBvSValue";
        minBvSValue.ShowPlusSign = false;
        minBvSValue.ShowSymbol = false;
        minBvSValue.Size = new System.Drawing.Size(48, 23);
        minBvSValue.Symbol = "units";
        minBvSValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        minBvSValue.TabIndex = 139;
        minBvSValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        minBvSValue.ThousandsSeparator = true;
        toolTip.SetToolTip(minBvSValue, "Minimum Buy vs Sell Ratio");
        // 
        // minBvSLabel
        // 
        minBvSLabel.AutoSize = true;
        minBvSLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        minBvSLabel.Location = new System.Drawing.Point(191, 0);
        minBvSLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        minBvSLabel.Name = "minBvSLabel";
        minBvSLabel.Size = new System.Drawing.Size(61, 25);
        minBvSLabel.TabIndex = 138;
        minBvSLabel.Text = "Min. B v S";
        minBvSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minBvSLabel, "Minimum Buy vs Sell Ratio");
        // 
        // minPeriodRoiCheck
        // 
        minPeriodRoiCheck.AutoSize = true;
        minPeriodRoiCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        minPeriodRoiCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        minPeriodRoiCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minPeriodRoiCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        minPeriodRoiCheck.Location = new System.Drawing.Point(95, 27);
        minPeriodRoiCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        minPeriodRoiCheck.Name = "minPeriodRoiCheck";
        minPeriodRoiCheck.Size = new System.Drawing.Size(12, 21);
        minPeriodRoiCheck.TabIndex = 137;
        minPeriodRoiCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minPeriodRoiCheck, "Enables the Min Period ROI filter");
        minPeriodRoiCheck.UseVisualStyleBackColor = true;
        // 
        // minPeriodRoiValue
        // 
        minPeriodRoiValue.AutoSize = true;
        minPeriodRoiValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minPeriodRoiValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minPeriodRoiValue.Enabled = false;
        minPeriodRoiValue.Location = new System.Drawing.Point(110, 26);
        minPeriodRoiValue.Margin = new System.Windows.Forms.Padding(1);
        minPeriodRoiValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        minPeriodRoiValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        minPeriodRoiValue.Name = "minPeriodRoiValue";
        minPeriodRoiValue.ShowPlusSign = false;
        minPeriodRoiValue.ShowSymbol = true;
        minPeriodRoiValue.Size = new System.Drawing.Size(75, 23);
        minPeriodRoiValue.Symbol = "%";
        minPeriodRoiValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        minPeriodRoiValue.TabIndex = 135;
        minPeriodRoiValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        minPeriodRoiValue.ThousandsSeparator = true;
        toolTip.SetToolTip(minPeriodRoiValue, "Minimum Roi cutoff for the Period Profit (lower bound)");
        minPeriodRoiValue.Value = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
        // 
        // minPeriodRoiLabel
        // 
        minPeriodRoiLabel.AutoSize = true;
        minPeriodRoiLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        minPeriodRoiLabel.Location = new System.Drawing.Point(0, 25);
        minPeriodRoiLabel.Margin = new System.Windows.Forms.Padding(0);
        minPeriodRoiLabel.Name = "minPeriodRoiLabel";
        minPeriodRoiLabel.Size = new System.Drawing.Size(94, 25);
        minPeriodRoiLabel.TabIndex = 134;
        minPeriodRoiLabel.Text = "Min. Period ROI";
        minPeriodRoiLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minPeriodRoiLabel, "Minimum Sell Order Profit Margin");
        // 
        // priceHistoryValue
        // 
        priceHistoryValue.AutoSize = true;
        priceHistoryValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        priceHistoryValue.Dock = System.Windows.Forms.DockStyle.Fill;
        priceHistoryValue.Location = new System.Drawing.Point(110, 1);
        priceHistoryValue.Margin = new System.Windows.Forms.Padding(1);
        priceHistoryValue.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
        priceHistoryValue.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            0});
        priceHistoryValue.MinimumSize = new System.Drawing.Size(75, 0);
        priceHistoryValue.Name = "priceHistoryValue";
        priceHistoryValue.ShowPlusSign = false;
        priceHistoryValue.ShowSymbol = true;
        priceHistoryValue.Size = new System.Drawing.Size(75, 23);
        priceHistoryValue.Symbol = "days";
        priceHistoryValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        priceHistoryValue.TabIndex = 133;
        priceHistoryValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        priceHistoryValue.ThousandsSeparator = true;
        toolTip.SetToolTip(priceHistoryValue, "How many days should the avg price look back");
        priceHistoryValue.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
        // 
        // priceHistoryLabel
        // 
        priceHistoryLabel.AutoSize = true;
        priceHistoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        priceHistoryLabel.Location = new System.Drawing.Point(0, 0);
        priceHistoryLabel.Margin = new System.Windows.Forms.Padding(0);
        priceHistoryLabel.Name = "priceHistoryLabel";
        priceHistoryLabel.Size = new System.Drawing.Size(94, 25);
        priceHistoryLabel.TabIndex = 132;
        priceHistoryLabel.Text = "Avg Price Period";
        priceHistoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(priceHistoryLabel, "How many days should the avg price look back");
        // 
        // advFiltersPage
        // 
        advFiltersPage.Controls.Add(tableLayoutPanel1);
        advFiltersPage.Location = new System.Drawing.Point(4, 25);
        advFiltersPage.Margin = new System.Windows.Forms.Padding(0);
        advFiltersPage.Name = "advFiltersPage";
        advFiltersPage.Size = new System.Drawing.Size(542, 55);
        advFiltersPage.TabIndex = 12;
        advFiltersPage.Text = "Adv. Filters";
        advFiltersPage.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 10;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.Controls.Add(distanceToBottomCheck, 7, 1);
        tableLayoutPanel1.Controls.Add(distanceToBottomValue, 8, 1);
        tableLayoutPanel1.Controls.Add(distanceToBottomLabel, 6, 1);
        tableLayoutPanel1.Controls.Add(distanceToPeakCheck, 7, 0);
        tableLayoutPanel1.Controls.Add(distanceToPeakValue, 8, 0);
        tableLayoutPanel1.Controls.Add(distanceToPeakLabel, 6, 0);
        tableLayoutPanel1.Controls.Add(longRangeValue, 2, 0);
        tableLayoutPanel1.Controls.Add(longRangeLabel, 0, 0);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 5;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(542, 55);
        tableLayoutPanel1.TabIndex = 3;
        toolTip.SetToolTip(tableLayoutPanel1, "Flag when current Buy Price is lower than period low,\r\nand when current Sell Price is higher than period high.");
        // 
        // distanceToBottomCheck
        // 
        distanceToBottomCheck.AutoSize = true;
        distanceToBottomCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        distanceToBottomCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToBottomCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        distanceToBottomCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        distanceToBottomCheck.Location = new System.Drawing.Point(330, 27);
        distanceToBottomCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        distanceToBottomCheck.Name = "distanceToBottomCheck";
        distanceToBottomCheck.Size = new System.Drawing.Size(12, 21);
        distanceToBottomCheck.TabIndex = 149;
        distanceToBottomCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(distanceToBottomCheck, "Enable Distance To Bottom Cutoff Filter");
        distanceToBottomCheck.UseVisualStyleBackColor = true;
        // 
        // distanceToBottomValue
        // 
        distanceToBottomValue.AutoSize = true;
        distanceToBottomValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        distanceToBottomValue.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToBottomValue.Enabled = false;
        distanceToBottomValue.Location = new System.Drawing.Point(345, 26);
        distanceToBottomValue.Margin = new System.Windows.Forms.Padding(1);
        distanceToBottomValue.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        distanceToBottomValue.Name = "distanceToBottomValue";
        distanceToBottomValue.ShowPlusSign = false;
        distanceToBottomValue.ShowSymbol = true;
        distanceToBottomValue.Size = new System.Drawing.Size(60, 23);
        distanceToBottomValue.Symbol = "%";
        distanceToBottomValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        distanceToBottomValue.TabIndex = 148;
        distanceToBottomValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        distanceToBottomValue.ThousandsSeparator = true;
        toolTip.SetToolTip(distanceToBottomValue, "Filters out items based on distance to bottom trade price in the long range period\r\n\r\nDistance to bottom is frequency where the current buy price (or lower) has resulted in actual trade.\r\n\r\n");
        distanceToBottomValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
        // 
        // distanceToBottomLabel
        // 
        distanceToBottomLabel.AutoSize = true;
        distanceToBottomLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToBottomLabel.Location = new System.Drawing.Point(189, 25);
        distanceToBottomLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        distanceToBottomLabel.Name = "distanceToBottomLabel";
        distanceToBottomLabel.Size = new System.Drawing.Size(140, 25);
        distanceToBottomLabel.TabIndex = 147;
        distanceToBottomLabel.Text = "Distance To Bottm Cutoff";
        distanceToBottomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(distanceToBottomLabel, "Filters out items based on distance to bottom trade price in the long range period\r\n\r\nDistance to bottom is frequency where the current buy price (or lower) has resulted in actual trade.\r\n");
        // 
        // distanceToPeakCheck
        // 
        distanceToPeakCheck.AutoSize = true;
        distanceToPeakCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        distanceToPeakCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToPeakCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        distanceToPeakCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        distanceToPeakCheck.Location = new System.Drawing.Point(330, 2);
        distanceToPeakCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        distanceToPeakCheck.Name = "distanceToPeakCheck";
        distanceToPeakCheck.Size = new System.Drawing.Size(12, 21);
        distanceToPeakCheck.TabIndex = 146;
        distanceToPeakCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(distanceToPeakCheck, "Enable the Distance To Peak Cutoff Filter");
        distanceToPeakCheck.UseVisualStyleBackColor = true;
        // 
        // distanceToPeakValue
        // 
        distanceToPeakValue.AutoSize = true;
        distanceToPeakValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        distanceToPeakValue.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToPeakValue.Enabled = false;
        distanceToPeakValue.Location = new System.Drawing.Point(345, 1);
        distanceToPeakValue.Margin = new System.Windows.Forms.Padding(1);
        distanceToPeakValue.MinimumSize = new System.Drawing.Size(60, 0);
        distanceToPeakValue.Name = "distanceToPeakValue";
        distanceToPeakValue.ShowPlusSign = false;
        distanceToPeakValue.ShowSymbol = true;
        distanceToPeakValue.Size = new System.Drawing.Size(60, 23);
        distanceToPeakValue.Symbol = "%";
        distanceToPeakValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        distanceToPeakValue.TabIndex = 145;
        distanceToPeakValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        distanceToPeakValue.ThousandsSeparator = true;
        toolTip.SetToolTip(distanceToPeakValue, "Filters out items based on distance to peak trade price in the long range period\r\n\r\nDistance to peak is frequency where the current sell price (or higher) has resulted in actual trade\r\n");
        distanceToPeakValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
        // 
        // distanceToPeakLabel
        // 
        distanceToPeakLabel.AutoSize = true;
        distanceToPeakLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        distanceToPeakLabel.Location = new System.Drawing.Point(189, 0);
        distanceToPeakLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        distanceToPeakLabel.Name = "distanceToPeakLabel";
        distanceToPeakLabel.Size = new System.Drawing.Size(140, 25);
        distanceToPeakLabel.TabIndex = 144;
        distanceToPeakLabel.Text = "Distance To Peak Cutoff";
        distanceToPeakLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(distanceToPeakLabel, "Filters out items based on distance to peak trade price in the long range period\r\n\r\nDistance to peak is frequency where the current sell price (or higher) has resulted in actual trade");
        // 
        // longRangeValue
        // 
        longRangeValue.AutoSize = true;
        longRangeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        longRangeValue.Dock = System.Windows.Forms.DockStyle.Fill;
        longRangeValue.Location = new System.Drawing.Point(108, 1);
        longRangeValue.Margin = new System.Windows.Forms.Padding(1);
        longRangeValue.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
        longRangeValue.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
        longRangeValue.MinimumSize = new System.Drawing.Size(75, 0);
        longRangeValue.Name = "longRangeValue";
        longRangeValue.ShowPlusSign = false;
        longRangeValue.ShowSymbol = true;
        longRangeValue.Size = new System.Drawing.Size(75, 23);
        longRangeValue.Symbol = "days";
        longRangeValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        longRangeValue.TabIndex = 133;
        longRangeValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        longRangeValue.ThousandsSeparator = true;
        toolTip.SetToolTip(longRangeValue, "The long range period that the Distance To Peak/Bottm should be evaluated.");
        longRangeValue.Value = new decimal(new int[] {
            180,
            0,
            0,
            0});
        // 
        // longRangeLabel
        // 
        longRangeLabel.AutoSize = true;
        longRangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        longRangeLabel.Location = new System.Drawing.Point(0, 0);
        longRangeLabel.Margin = new System.Windows.Forms.Padding(0);
        longRangeLabel.Name = "longRangeLabel";
        longRangeLabel.Size = new System.Drawing.Size(107, 25);
        longRangeLabel.TabIndex = 132;
        longRangeLabel.Text = "Long Range Period";
        longRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(longRangeLabel, "The long range period that the Distance To Peak/Bottm should be evaluated.");
        // 
        // assetsOrdersPage
        // 
        assetsOrdersPage.Controls.Add(marketLayoutPanel);
        assetsOrdersPage.Location = new System.Drawing.Point(4, 25);
        assetsOrdersPage.Margin = new System.Windows.Forms.Padding(0);
        assetsOrdersPage.Name = "assetsOrdersPage";
        assetsOrdersPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        assetsOrdersPage.Size = new System.Drawing.Size(542, 55);
        assetsOrdersPage.TabIndex = 8;
        assetsOrdersPage.Text = "My Assets and Orders  ";
        assetsOrdersPage.UseVisualStyleBackColor = true;
        // 
        // marketLayoutPanel
        // 
        marketLayoutPanel.AutoSize = true;
        marketLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        marketLayoutPanel.ColumnCount = 10;
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        marketLayoutPanel.Controls.Add(ordersGroupLabel, 0, 1);
        marketLayoutPanel.Controls.Add(ordersGroupCombo, 1, 1);
        marketLayoutPanel.Controls.Add(assetsScopeLabel, 0, 0);
        marketLayoutPanel.Controls.Add(assetsScopeCombo, 1, 0);
        marketLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        marketLayoutPanel.Location = new System.Drawing.Point(5, 0);
        marketLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        marketLayoutPanel.Name = "marketLayoutPanel";
        marketLayoutPanel.RowCount = 5;
        marketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        marketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        marketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        marketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        marketLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        marketLayoutPanel.Size = new System.Drawing.Size(537, 55);
        marketLayoutPanel.TabIndex = 1;
        // 
        // ordersGroupLabel
        // 
        ordersGroupLabel.AutoSize = true;
        ordersGroupLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        ordersGroupLabel.Location = new System.Drawing.Point(0, 25);
        ordersGroupLabel.Margin = new System.Windows.Forms.Padding(0);
        ordersGroupLabel.Name = "ordersGroupLabel";
        ordersGroupLabel.Size = new System.Drawing.Size(98, 25);
        ordersGroupLabel.TabIndex = 131;
        ordersGroupLabel.Text = "My Active Orders";
        ordersGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // ordersGroupCombo
        // 
        ordersGroupCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        ordersGroupCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        ordersGroupCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        ordersGroupCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        ordersGroupCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        ordersGroupCombo.Location = new System.Drawing.Point(99, 26);
        ordersGroupCombo.Margin = new System.Windows.Forms.Padding(1);
        ordersGroupCombo.Name = "ordersGroupCombo";
        ordersGroupCombo.Size = new System.Drawing.Size(150, 23);
        ordersGroupCombo.TabIndex = 130;
        // 
        // assetsScopeLabel
        // 
        assetsScopeLabel.AutoSize = true;
        assetsScopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        assetsScopeLabel.Location = new System.Drawing.Point(0, 0);
        assetsScopeLabel.Margin = new System.Windows.Forms.Padding(0);
        assetsScopeLabel.Name = "assetsScopeLabel";
        assetsScopeLabel.Size = new System.Drawing.Size(98, 25);
        assetsScopeLabel.TabIndex = 129;
        assetsScopeLabel.Text = "My Assets Scope";
        assetsScopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // assetsScopeCombo
        // 
        assetsScopeCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        assetsScopeCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        assetsScopeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        assetsScopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        assetsScopeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        assetsScopeCombo.Location = new System.Drawing.Point(99, 1);
        assetsScopeCombo.Margin = new System.Windows.Forms.Padding(1);
        assetsScopeCombo.Name = "assetsScopeCombo";
        assetsScopeCombo.Size = new System.Drawing.Size(150, 23);
        assetsScopeCombo.TabIndex = 128;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        expiresLabel.Location = new System.Drawing.Point(1032, 26);
        expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        expiresLabel.Size = new System.Drawing.Size(76, 26);
        expiresLabel.TabIndex = 124;
        expiresLabel.Text = "Expires";
        // 
        // expires
        // 
        expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        expires.Dock = System.Windows.Forms.DockStyle.Fill;
        expires.Location = new System.Drawing.Point(1111, 28);
        expires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new System.Drawing.Size(135, 23);
        expires.TabIndex = 125;
        expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModifiedLabel.Location = new System.Drawing.Point(1032, 0);
        lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        lastModifiedLabel.Size = new System.Drawing.Size(76, 26);
        lastModifiedLabel.TabIndex = 122;
        lastModifiedLabel.Text = "Last Updated";
        // 
        // lastModified
        // 
        lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModified.Location = new System.Drawing.Point(1111, 2);
        lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new System.Drawing.Size(135, 23);
        lastModified.TabIndex = 123;
        lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // paneIcon
        // 
        paneIcon.Image = Properties.Resources.stationTrade;
        paneIcon.Location = new System.Drawing.Point(2, 2);
        paneIcon.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
        paneIcon.Name = "paneIcon";
        topLayoutPanel.SetRowSpan(paneIcon, 3);
        paneIcon.Size = new System.Drawing.Size(73, 73);
        paneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        paneIcon.TabIndex = 67;
        paneIcon.TabStop = false;
        // 
        // updateOrderBooksButton
        // 
        updateOrderBooksButton.AutoSize = true;
        updateOrderBooksButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        updateOrderBooksButton.Dock = System.Windows.Forms.DockStyle.Fill;
        updateOrderBooksButton.Location = new System.Drawing.Point(1110, 52);
        updateOrderBooksButton.Margin = new System.Windows.Forms.Padding(0);
        updateOrderBooksButton.Name = "updateOrderBooksButton";
        updateOrderBooksButton.Size = new System.Drawing.Size(137, 25);
        updateOrderBooksButton.TabIndex = 59;
        updateOrderBooksButton.Text = "Update Order Books";
        updateOrderBooksButton.UseVisualStyleBackColor = true;
        updateOrderBooksButton.Click += UpdateMarketsButton_Click;
        // 
        // marketplaceCombo
        // 
        marketplaceCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        marketplaceCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        topLayoutPanel.SetColumnSpan(marketplaceCombo, 2);
        marketplaceCombo.Dock = System.Windows.Forms.DockStyle.Left;
        marketplaceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        marketplaceCombo.DropDownWidth = 550;
        marketplaceCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        marketplaceCombo.ItemHeight = 15;
        marketplaceCombo.Location = new System.Drawing.Point(150, 1);
        marketplaceCombo.Margin = new System.Windows.Forms.Padding(1);
        marketplaceCombo.Name = "marketplaceCombo";
        marketplaceCombo.Size = new System.Drawing.Size(300, 23);
        marketplaceCombo.TabIndex = 55;
        toolTip.SetToolTip(marketplaceCombo, "Select the station where you are trading");
        marketplaceCombo.SelectedValueChanged += ProcurementCombo_SelectedValueChanged;
        // 
        // marketplaceLabel
        // 
        marketplaceLabel.AutoSize = true;
        marketplaceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        marketplaceLabel.Location = new System.Drawing.Point(75, 0);
        marketplaceLabel.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
        marketplaceLabel.Name = "marketplaceLabel";
        marketplaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        marketplaceLabel.Size = new System.Drawing.Size(72, 26);
        marketplaceLabel.TabIndex = 56;
        marketplaceLabel.Text = "Marketplace";
        // 
        // collapseActiveButton
        // 
        collapseActiveButton.AutoSize = true;
        collapseActiveButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        collapseActiveButton.Dock = System.Windows.Forms.DockStyle.Fill;
        collapseActiveButton.Location = new System.Drawing.Point(451, 6);
        collapseActiveButton.Margin = new System.Windows.Forms.Padding(1);
        collapseActiveButton.Name = "collapseActiveButton";
        collapseActiveButton.Size = new System.Drawing.Size(79, 25);
        collapseActiveButton.TabIndex = 38;
        collapseActiveButton.Text = "Collapse All";
        collapseActiveButton.UseVisualStyleBackColor = true;
        collapseActiveButton.Visible = false;
        collapseActiveButton.Click += CollapseButton_Click;
        // 
        // searchActiveBox
        // 
        searchActiveBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        searchActiveBox.Dock = System.Windows.Forms.DockStyle.Fill;
        searchActiveBox.Location = new System.Drawing.Point(145, 7);
        searchActiveBox.Margin = new System.Windows.Forms.Padding(7, 2, 5, 1);
        searchActiveBox.Name = "searchActiveBox";
        searchActiveBox.PlaceholderText = "search";
        searchActiveBox.Size = new System.Drawing.Size(300, 23);
        searchActiveBox.TabIndex = 100;
        searchActiveBox.TabStop = false;
        // 
        // refreshActiveButton
        // 
        refreshActiveButton.AutoSize = true;
        refreshActiveButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        refreshActiveButton.Dock = System.Windows.Forms.DockStyle.Fill;
        refreshActiveButton.Location = new System.Drawing.Point(6, 6);
        refreshActiveButton.Margin = new System.Windows.Forms.Padding(1);
        refreshActiveButton.Name = "refreshActiveButton";
        refreshActiveButton.Size = new System.Drawing.Size(131, 25);
        refreshActiveButton.TabIndex = 0;
        refreshActiveButton.Text = "Update Opportunities";
        refreshActiveButton.UseVisualStyleBackColor = true;
        refreshActiveButton.Click += RefreshButton_Click;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = System.Drawing.Color.Empty;
        tabHost.BorderColor = System.Drawing.Color.Empty;
        tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(opportunitiesPage);
        tabHost.Controls.Add(blackListPage);
        tabHost.Controls.Add(whiteListPage);
        tabHost.Controls.Add(favoritesPage);
        tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
        tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.HotColor = System.Drawing.Color.Empty;
        tabHost.Location = new System.Drawing.Point(0, 84);
        tabHost.Margin = new System.Windows.Forms.Padding(0);
        tabHost.MinimumSize = new System.Drawing.Size(550, 110);
        tabHost.Name = "tabHost";
        tabHost.Padding = new System.Drawing.Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new System.Drawing.Size(1249, 650);
        tabHost.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
        tabHost.TabIndex = 86;
        tabHost.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        // 
        // opportunitiesPage
        // 
        opportunitiesPage.Controls.Add(opportunitiesTreeView);
        opportunitiesPage.Controls.Add(activeTopLayoutPanel);
        opportunitiesPage.Controls.Add(calcBottomSplitter);
        opportunitiesPage.Controls.Add(calcBottomPanel);
        opportunitiesPage.Location = new System.Drawing.Point(4, 25);
        opportunitiesPage.Margin = new System.Windows.Forms.Padding(0);
        opportunitiesPage.Name = "opportunitiesPage";
        opportunitiesPage.Size = new System.Drawing.Size(1241, 621);
        opportunitiesPage.TabIndex = 0;
        opportunitiesPage.Text = "Opportunities";
        // 
        // activeTopLayoutPanel
        // 
        activeTopLayoutPanel.AutoSize = true;
        activeTopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        activeTopLayoutPanel.ColumnCount = 13;
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        activeTopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        activeTopLayoutPanel.Controls.Add(refreshActiveButton, 2, 1);
        activeTopLayoutPanel.Controls.Add(searchActiveBox, 3, 1);
        activeTopLayoutPanel.Controls.Add(collapseActiveButton, 5, 1);
        activeTopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        activeTopLayoutPanel.Location = new System.Drawing.Point(0, 0);
        activeTopLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        activeTopLayoutPanel.Name = "activeTopLayoutPanel";
        activeTopLayoutPanel.RowCount = 3;
        activeTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        activeTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        activeTopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        activeTopLayoutPanel.Size = new System.Drawing.Size(1241, 34);
        activeTopLayoutPanel.TabIndex = 4;
        // 
        // calcBottomSplitter
        // 
        calcBottomSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        calcBottomSplitter.Location = new System.Drawing.Point(0, 466);
        calcBottomSplitter.Margin = new System.Windows.Forms.Padding(0);
        calcBottomSplitter.Name = "calcBottomSplitter";
        calcBottomSplitter.Size = new System.Drawing.Size(1241, 5);
        calcBottomSplitter.TabIndex = 7;
        calcBottomSplitter.TabStop = false;
        calcBottomSplitter.SplitterMoved += CalcBottomSplitter_SplitterMoved;
        // 
        // calcBottomPanel
        // 
        calcBottomPanel.Controls.Add(tradeOptionsPanel);
        calcBottomPanel.Controls.Add(regionMarketSplitter);
        calcBottomPanel.Controls.Add(regionalMarketPanel);
        calcBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        calcBottomPanel.Location = new System.Drawing.Point(0, 471);
        calcBottomPanel.Margin = new System.Windows.Forms.Padding(0);
        calcBottomPanel.Name = "calcBottomPanel";
        calcBottomPanel.Size = new System.Drawing.Size(1241, 150);
        calcBottomPanel.TabIndex = 8;
        // 
        // tradeOptionsPanel
        // 
        tradeOptionsPanel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
        tradeOptionsPanel.BuyOrderPageName = "Buy Orders";
        tradeOptionsPanel.BuyOrdersFirst = false;
        tradeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tradeOptionsPanel.EmptyListMessage = "select an item to view orders";
        tradeOptionsPanel.HistoryRange = Shared.MarketStatisticsRange.Days_180;
        tradeOptionsPanel.Location = new System.Drawing.Point(557, 0);
        tradeOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
        tradeOptionsPanel.Name = "tradeOptionsPanel";
        tradeOptionsPanel.SellOrderPageName = "Sell Orders";
        tradeOptionsPanel.Size = new System.Drawing.Size(684, 150);
        tradeOptionsPanel.SortBuyOrdersByPrice = true;
        tradeOptionsPanel.SortSellOrdersByPrice = false;
        tradeOptionsPanel.TabIndex = 43;
        // 
        // regionMarketSplitter
        // 
        regionMarketSplitter.Location = new System.Drawing.Point(552, 0);
        regionMarketSplitter.Margin = new System.Windows.Forms.Padding(0);
        regionMarketSplitter.Name = "regionMarketSplitter";
        regionMarketSplitter.Size = new System.Drawing.Size(5, 150);
        regionMarketSplitter.TabIndex = 7;
        regionMarketSplitter.TabStop = false;
        // 
        // regionalMarketPanel
        // 
        regionalMarketPanel.Controls.Add(regionMarketTabHost);
        regionalMarketPanel.Dock = System.Windows.Forms.DockStyle.Left;
        regionalMarketPanel.Location = new System.Drawing.Point(0, 0);
        regionalMarketPanel.Margin = new System.Windows.Forms.Padding(0);
        regionalMarketPanel.Name = "regionalMarketPanel";
        regionalMarketPanel.Size = new System.Drawing.Size(552, 150);
        regionalMarketPanel.TabIndex = 42;
        // 
        // regionMarketTabHost
        // 
        regionMarketTabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        regionMarketTabHost.BackTabColor = System.Drawing.Color.Empty;
        regionMarketTabHost.BorderColor = System.Drawing.Color.Empty;
        regionMarketTabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        regionMarketTabHost.ClosingMessage = null;
        regionMarketTabHost.Controls.Add(regionBuyPage);
        regionMarketTabHost.Controls.Add(regionSellPage);
        regionMarketTabHost.Dock = System.Windows.Forms.DockStyle.Fill;
        regionMarketTabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        regionMarketTabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        regionMarketTabHost.HotColor = System.Drawing.Color.Empty;
        regionMarketTabHost.Location = new System.Drawing.Point(0, 0);
        regionMarketTabHost.Margin = new System.Windows.Forms.Padding(0);
        regionMarketTabHost.Name = "regionMarketTabHost";
        regionMarketTabHost.SelectedIndex = 0;
        regionMarketTabHost.SelectedTextColor = System.Drawing.Color.White;
        regionMarketTabHost.ShowClosingButton = false;
        regionMarketTabHost.ShowClosingMessage = false;
        regionMarketTabHost.Size = new System.Drawing.Size(552, 150);
        regionMarketTabHost.TabIndex = 9;
        regionMarketTabHost.TextColor = System.Drawing.Color.White;
        // 
        // regionBuyPage
        // 
        regionBuyPage.Controls.Add(regionBuyMarketListView);
        regionBuyPage.Location = new System.Drawing.Point(4, 25);
        regionBuyPage.Margin = new System.Windows.Forms.Padding(0);
        regionBuyPage.Name = "regionBuyPage";
        regionBuyPage.Size = new System.Drawing.Size(544, 121);
        regionBuyPage.TabIndex = 0;
        regionBuyPage.Text = "Region Buy Market";
        // 
        // regionBuyMarketListView
        // 
        regionBuyMarketListView.AllColumns.Add(allBuyRemainVolColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyQuantityColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyPriceColumn);
        regionBuyMarketListView.AllColumns.Add(allBuySecurityColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyLocationColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyRangeColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyMinVolColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyExpiresInColumn);
        regionBuyMarketListView.AllColumns.Add(allBuyLastUpdatedColumn);
        regionBuyMarketListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        regionBuyMarketListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            allBuyPriceColumn,
            allBuyQuantityColumn,
            allBuySecurityColumn,
            allBuyLocationColumn,
            allBuyRangeColumn,
            allBuyExpiresInColumn,
            allBuyLastUpdatedColumn});
        regionBuyMarketListView.Dock = System.Windows.Forms.DockStyle.Fill;
        regionBuyMarketListView.EmptyListMsg = "select an item to show regional market";
        regionBuyMarketListView.FullRowSelect = true;
        regionBuyMarketListView.Location = new System.Drawing.Point(0, 0);
        regionBuyMarketListView.Margin = new System.Windows.Forms.Padding(0);
        regionBuyMarketListView.Name = "regionBuyMarketListView";
        regionBuyMarketListView.ShowCommandMenuOnRightClick = true;
        regionBuyMarketListView.ShowGroups = false;
        regionBuyMarketListView.ShowItemCountOnGroups = true;
        regionBuyMarketListView.Size = new System.Drawing.Size(544, 121);
        regionBuyMarketListView.TabIndex = 2;
        regionBuyMarketListView.Sorting = System.Windows.Forms.SortOrder.Descending;
        regionBuyMarketListView.UseFilterIndicator = true;
        regionBuyMarketListView.UseFiltering = true;
        regionBuyMarketListView.View = System.Windows.Forms.View.Details;
        regionBuyMarketListView.VirtualMode = true;
        // 
        // allBuyRemainVolColumn
        // 
        allBuyRemainVolColumn.AspectName = "VolumeRemain";
        allBuyRemainVolColumn.AspectToStringFormat = "{0:#,#}";
        allBuyRemainVolColumn.IsVisible = false;
        allBuyRemainVolColumn.MinimumWidth = 50;
        allBuyRemainVolColumn.Text = "Remain";
        allBuyRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allBuyQuantityColumn
        // 
        allBuyQuantityColumn.AspectName = "Quantity";
        allBuyQuantityColumn.MinimumWidth = 50;
        allBuyQuantityColumn.Text = "Units";
        allBuyQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allBuyPriceColumn
        // 
        allBuyPriceColumn.AspectName = "Price";
        allBuyPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        allBuyPriceColumn.MinimumWidth = 50;
        allBuyPriceColumn.Text = "Price";
        allBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allBuySecurityColumn
        // 
        allBuySecurityColumn.AspectName = "SecurityGroup";
        allBuySecurityColumn.AspectToStringFormat = "{0:0.0}";
        allBuySecurityColumn.MinimumWidth = 45;
        allBuySecurityColumn.Text = "Sec";
        allBuySecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        allBuySecurityColumn.Width = 45;
        // 
        // allBuyLocationColumn
        // 
        allBuyLocationColumn.AspectName = "Location";
        allBuyLocationColumn.FillsFreeSpace = true;
        allBuyLocationColumn.MinimumWidth = 200;
        allBuyLocationColumn.Text = "Location";
        allBuyLocationColumn.Width = 200;
        // 
        // allBuyRangeColumn
        // 
        allBuyRangeColumn.AspectName = "Range";
        allBuyRangeColumn.MinimumWidth = 50;
        allBuyRangeColumn.Text = "Range";
        // 
        // allBuyMinVolColumn
        // 
        allBuyMinVolColumn.AspectName = "MinVolume";
        allBuyMinVolColumn.IsVisible = false;
        allBuyMinVolColumn.MinimumWidth = 50;
        allBuyMinVolColumn.Text = "Min volume";
        allBuyMinVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allBuyExpiresInColumn
        // 
        allBuyExpiresInColumn.AspectName = "ExpiresIn";
        allBuyExpiresInColumn.MinimumWidth = 50;
        allBuyExpiresInColumn.Text = "Expires in";
        allBuyExpiresInColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allBuyLastUpdatedColumn
        // 
        allBuyLastUpdatedColumn.AspectName = "LastUpdated";
        allBuyLastUpdatedColumn.Text = "Updated";
        allBuyLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // regionSellPage
        // 
        regionSellPage.Controls.Add(regionSellMarketListView);
        regionSellPage.Location = new System.Drawing.Point(4, 25);
        regionSellPage.Margin = new System.Windows.Forms.Padding(0);
        regionSellPage.Name = "regionSellPage";
        regionSellPage.Size = new System.Drawing.Size(544, 121);
        regionSellPage.TabIndex = 1;
        regionSellPage.Text = "Region Sell Market";
        // 
        // regionSellMarketListView
        // 
        regionSellMarketListView.AllColumns.Add(allSellRemainVolColumn);
        regionSellMarketListView.AllColumns.Add(allSellQuantityColumn);
        regionSellMarketListView.AllColumns.Add(allSellPriceColumn);
        regionSellMarketListView.AllColumns.Add(allSellSecurityColumn);
        regionSellMarketListView.AllColumns.Add(allSellLocationColumn);
        regionSellMarketListView.AllColumns.Add(allSellExpiresInColumn);
        regionSellMarketListView.AllColumns.Add(allSellLastUpdatedColumn);
        regionSellMarketListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        regionSellMarketListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            allSellPriceColumn,
            allSellQuantityColumn,
            allSellSecurityColumn,
            allSellLocationColumn,
            allSellExpiresInColumn,
            allSellLastUpdatedColumn});
        regionSellMarketListView.Dock = System.Windows.Forms.DockStyle.Fill;
        regionSellMarketListView.EmptyListMsg = "select an item to show regional market";
        regionSellMarketListView.FullRowSelect = true;
        regionSellMarketListView.Location = new System.Drawing.Point(0, 0);
        regionSellMarketListView.Margin = new System.Windows.Forms.Padding(0);
        regionSellMarketListView.Name = "regionSellMarketListView";
        regionSellMarketListView.ShowCommandMenuOnRightClick = true;
        regionSellMarketListView.ShowGroups = false;
        regionSellMarketListView.ShowItemCountOnGroups = true;
        regionSellMarketListView.Size = new System.Drawing.Size(544, 121);
        regionSellMarketListView.TabIndex = 3;
        regionSellMarketListView.Sorting = System.Windows.Forms.SortOrder.Descending;
        regionSellMarketListView.UseFilterIndicator = true;
        regionSellMarketListView.UseFiltering = true;
        regionSellMarketListView.View = System.Windows.Forms.View.Details;
        regionSellMarketListView.VirtualMode = true;
        // 
        // allSellRemainVolColumn
        // 
        allSellRemainVolColumn.AspectName = "VolumeRemain";
        allSellRemainVolColumn.AspectToStringFormat = "{0:#,#}";
        allSellRemainVolColumn.IsVisible = false;
        allSellRemainVolColumn.MinimumWidth = 50;
        allSellRemainVolColumn.Text = "Remain";
        allSellRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allSellQuantityColumn
        // 
        allSellQuantityColumn.AspectName = "Quantity";
        allSellQuantityColumn.MinimumWidth = 50;
        allSellQuantityColumn.Text = "Units";
        allSellQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allSellPriceColumn
        // 
        allSellPriceColumn.AspectName = "Price";
        allSellPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        allSellPriceColumn.MinimumWidth = 50;
        allSellPriceColumn.Text = "Price (isk)";
        allSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allSellSecurityColumn
        // 
        allSellSecurityColumn.AspectName = "SecurityGroup";
        allSellSecurityColumn.AspectToStringFormat = "{0:0.0}";
        allSellSecurityColumn.Hideable = false;
        allSellSecurityColumn.MinimumWidth = 60;
        allSellSecurityColumn.Text = "Sec";
        allSellSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // allSellLocationColumn
        // 
        allSellLocationColumn.AspectName = "Location";
        allSellLocationColumn.FillsFreeSpace = true;
        allSellLocationColumn.MinimumWidth = 50;
        allSellLocationColumn.Text = "Location";
        // 
        // allSellExpiresInColumn
        // 
        allSellExpiresInColumn.AspectName = "ExpiresIn";
        allSellExpiresInColumn.AspectToStringFormat = "{0:d'd 'h'h 'm'm 's's'}";
        allSellExpiresInColumn.MinimumWidth = 50;
        allSellExpiresInColumn.Text = "Expires in";
        // 
        // allSellLastUpdatedColumn
        // 
        allSellLastUpdatedColumn.AspectName = "LastUpdated";
        allSellLastUpdatedColumn.Text = "Updated";
        allSellLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // blackListPage
        // 
        blackListPage.Location = new System.Drawing.Point(4, 25);
        blackListPage.Margin = new System.Windows.Forms.Padding(0);
        blackListPage.Name = "blackListPage";
        blackListPage.Size = new System.Drawing.Size(1241, 621);
        blackListPage.TabIndex = 1;
        blackListPage.Text = "Blacklist";
        // 
        // whiteListPage
        // 
        whiteListPage.Location = new System.Drawing.Point(4, 25);
        whiteListPage.Margin = new System.Windows.Forms.Padding(0);
        whiteListPage.Name = "whiteListPage";
        whiteListPage.Size = new System.Drawing.Size(1241, 621);
        whiteListPage.TabIndex = 2;
        whiteListPage.Text = "Whitelist";
        // 
        // favoritesPage
        // 
        favoritesPage.Location = new System.Drawing.Point(4, 25);
        favoritesPage.Margin = new System.Windows.Forms.Padding(0);
        favoritesPage.Name = "favoritesPage";
        favoritesPage.Size = new System.Drawing.Size(1241, 621);
        favoritesPage.TabIndex = 3;
        favoritesPage.Text = "Favorites";
        favoritesPage.UseVisualStyleBackColor = true;
        // 
        // sellOptionsRemainVolColumn
        // 
        sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
        sellOptionsRemainVolColumn.IsVisible = false;
        sellOptionsRemainVolColumn.Text = "Remaining";
        sellOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // buyOptionsRemainVolColumn
        // 
        buyOptionsRemainVolColumn.AspectName = "VolumeRemain";
        buyOptionsRemainVolColumn.IsVisible = false;
        buyOptionsRemainVolColumn.Text = "Remaining";
        buyOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // toolTip
        // 
        toolTip.AutoPopDelay = 30000;
        toolTip.BackColor = System.Drawing.Color.Black;
        toolTip.ForeColor = System.Drawing.Color.LightYellow;
        toolTip.InitialDelay = 500;
        toolTip.OwnerDraw = true;
        toolTip.ReshowDelay = 100;
        toolTip.ShowAlways = true;
        toolTip.Draw += ToolTip_Draw;
        // 
        // searchActiveTimer
        // 
        searchActiveTimer.Interval = 500;
        searchActiveTimer.Tick += SearchBoxTimer_Tick;
        // 
        // canvasContextMenu
        // 
        canvasContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
        canvasContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            openInGameMarketMenuItem,
            blacklistMenuSeparator,
            addToBlacklistMenuItem,
            removeFromBlacklistMenuItem,
            toolStripSeparator2,
            addToWhitelistMenuItem,
            removeFromWhitelistMenuItem});
        canvasContextMenu.Name = "browserContextMenu";
        canvasContextMenu.Size = new System.Drawing.Size(198, 126);
        // 
        // openInGameMarketMenuItem
        // 
        openInGameMarketMenuItem.Name = "openInGameMarketMenuItem";
        openInGameMarketMenuItem.Size = new System.Drawing.Size(197, 22);
        openInGameMarketMenuItem.Text = "Open In-Game Market";
        openInGameMarketMenuItem.Click += OpenInGameMarketMenuItem_Click;
        // 
        // blacklistMenuSeparator
        // 
        blacklistMenuSeparator.Name = "blacklistMenuSeparator";
        blacklistMenuSeparator.Size = new System.Drawing.Size(194, 6);
        // 
        // addToBlacklistMenuItem
        // 
        addToBlacklistMenuItem.Name = "addToBlacklistMenuItem";
        addToBlacklistMenuItem.Size = new System.Drawing.Size(197, 22);
        addToBlacklistMenuItem.Text = "Add To Blacklist";
        addToBlacklistMenuItem.Visible = false;
        addToBlacklistMenuItem.Click += AddToBlacklistMenuItem_Click;
        // 
        // removeFromBlacklistMenuItem
        // 
        removeFromBlacklistMenuItem.Name = "removeFromBlacklistMenuItem";
        removeFromBlacklistMenuItem.Size = new System.Drawing.Size(197, 22);
        removeFromBlacklistMenuItem.Text = "Remove from Blacklist";
        removeFromBlacklistMenuItem.Visible = false;
        removeFromBlacklistMenuItem.Click += RemoveFromBlacklistMenuItem_Click;
        // 
        // toolStripSeparator2
        // 
        toolStripSeparator2.Name = "toolStripSeparator2";
        toolStripSeparator2.Size = new System.Drawing.Size(194, 6);
        // 
        // addToWhitelistMenuItem
        // 
        addToWhitelistMenuItem.Name = "addToWhitelistMenuItem";
        addToWhitelistMenuItem.Size = new System.Drawing.Size(197, 22);
        addToWhitelistMenuItem.Text = "Add To Whitelist";
        addToWhitelistMenuItem.Click += AddToWhitelistMenuItem_Click;
        // 
        // removeFromWhitelistMenuItem
        // 
        removeFromWhitelistMenuItem.Name = "removeFromWhitelistMenuItem";
        removeFromWhitelistMenuItem.Size = new System.Drawing.Size(197, 22);
        removeFromWhitelistMenuItem.Text = "Remove From Whitelist";
        removeFromWhitelistMenuItem.Click += RemoveFromWhitelistMenuItem_Click;
        // 
        // StationTraderPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(1249, 734);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new System.Windows.Forms.Padding(2);
        Name = "StationTraderPane";
        Text = "Station Trader";
        ((System.ComponentModel.ISupportInitialize)opportunitiesTreeView).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        topPanelTabHost.ResumeLayout(false);
        purchaseVolumePage.ResumeLayout(false);
        purchaseVolumePage.PerformLayout();
        generalLayoutPanel.ResumeLayout(false);
        generalLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)maxCapitalValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)purchaseVolValue).EndInit();
        filtersPage.ResumeLayout(false);
        filtersPage.PerformLayout();
        filtersLayoutPanel.ResumeLayout(false);
        filtersLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)minDemandValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)orderMarginCutoffValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemProfitFilterValue).EndInit();
        riskPage.ResumeLayout(false);
        riskPage.PerformLayout();
        riskLayoutPanel.ResumeLayout(false);
        riskLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)limitSellPriceValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)limitBuyPriceValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)maxBvSValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)minBvSValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)minPeriodRoiValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)priceHistoryValue).EndInit();
        advFiltersPage.ResumeLayout(false);
        advFiltersPage.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)distanceToBottomValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)distanceToPeakValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)longRangeValue).EndInit();
        assetsOrdersPage.ResumeLayout(false);
        assetsOrdersPage.PerformLayout();
        marketLayoutPanel.ResumeLayout(false);
        marketLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)paneIcon).EndInit();
        tabHost.ResumeLayout(false);
        opportunitiesPage.ResumeLayout(false);
        opportunitiesPage.PerformLayout();
        activeTopLayoutPanel.ResumeLayout(false);
        activeTopLayoutPanel.PerformLayout();
        calcBottomPanel.ResumeLayout(false);
        regionalMarketPanel.ResumeLayout(false);
        regionMarketTabHost.ResumeLayout(false);
        regionBuyPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)regionBuyMarketListView).EndInit();
        regionSellPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)regionSellMarketListView).EndInit();
        canvasContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
	}
}
