namespace GalraTec.Core.UI.Workspace.Trader;

public partial class RegionTraderPane : WeifenLuo.WinFormsUI.Docking.DockContent
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(RegionTraderPane));
        opportunitiesTreeView = new Utils.MyTreeView();
        olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvCheckColumn = new BrightIdeasSoftware.OLVColumn();
        olvFavColumn = new BrightIdeasSoftware.OLVColumn();
        olvOpenInGameColumn = new BrightIdeasSoftware.OLVColumn();
        olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        olvRegionColumn = new BrightIdeasSoftware.OLVColumn();
        olvPurchaseDemandColumn = new BrightIdeasSoftware.OLVColumn();
        olvSourceUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetDailyTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetSupplyUnitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvTargetDaysOfSupplyColumn = new BrightIdeasSoftware.OLVColumn();
        olvInTransitColumn = new BrightIdeasSoftware.OLVColumn();
        olvAssetsColumn = new BrightIdeasSoftware.OLVColumn();
        olvActiveOrdersColumn = new BrightIdeasSoftware.OLVColumn();
        olvSourceAvgPriceColumn = new BrightIdeasSoftware.OLVColumn();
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
        olvIskPerM3Column = new BrightIdeasSoftware.OLVColumn();
        olvShippingCostColumn = new BrightIdeasSoftware.OLVColumn();
        olvItemCountColumn = new BrightIdeasSoftware.OLVColumn();
        olvGroupColumn = new BrightIdeasSoftware.OLVColumn();
        olvCategoryColumn = new BrightIdeasSoftware.OLVColumn();
        olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        topPanel = new System.Windows.Forms.Panel();
        topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        topPanelTabHost = new Controls.TabControlPlus();
        purchaseVolumePage = new System.Windows.Forms.TabPage();
        generalLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        useBlacklistCheck = new System.Windows.Forms.CheckBox();
        useWhitelistCheck = new System.Windows.Forms.CheckBox();
        publishedOnlyCheck = new System.Windows.Forms.CheckBox();
        maxCapitalValue = new Controls.CurrencyUpDown();
        maxCapitalCheck = new System.Windows.Forms.CheckBox();
        maxCapitalLabel = new System.Windows.Forms.Label();
        useRegionStatsCheck = new System.Windows.Forms.CheckBox();
        purchaseVolValue = new Controls.CurrencyUpDown();
        purchaseVolLabel = new System.Windows.Forms.Label();
        filtersPage = new System.Windows.Forms.TabPage();
        simpleLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        minIskPerVolValue = new Controls.CurrencyUpDown();
        minIskPerVolCheck = new System.Windows.Forms.CheckBox();
        minIskPerVolLabel = new System.Windows.Forms.Label();
        minDemandValue = new Controls.CurrencyUpDown();
        minDemandCheck = new System.Windows.Forms.CheckBox();
        minDemandLabel = new System.Windows.Forms.Label();
        orderMarginCutoffValue = new Controls.CurrencyUpDown();
        orderMarginCutoffCheck = new System.Windows.Forms.CheckBox();
        orderMarginCutoffLabel = new System.Windows.Forms.Label();
        itemProfitFilterValue = new Controls.CurrencyUpDown();
        itemProfitFilterCheck = new System.Windows.Forms.CheckBox();
        itemProfitFilterLabel = new System.Windows.Forms.Label();
        riskPage = new System.Windows.Forms.TabPage();
        riskLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        flagExtremePricesLabel = new System.Windows.Forms.Label();
        flagExtremePriceCheck = new System.Windows.Forms.CheckBox();
        limitSellPriceCheck = new System.Windows.Forms.CheckBox();
        limitSellPriceValue = new Controls.CurrencyUpDown();
        limitSellPriceLabel = new System.Windows.Forms.Label();
        minPeriodRoiValue = new Controls.CurrencyUpDown();
        minPeriodRoiCheck = new System.Windows.Forms.CheckBox();
        minPeriodRoiLabel = new System.Windows.Forms.Label();
        priceHistoryValue = new Controls.CurrencyUpDown();
        priceHistoryLabel = new System.Windows.Forms.Label();
        assetsOrdersPage = new System.Windows.Forms.TabPage();
        marketLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        ordersGroupLabel = new System.Windows.Forms.Label();
        ordersGroupCombo = new System.Windows.Forms.ComboBox();
        assetsScopeLabel = new System.Windows.Forms.Label();
        assetsScopeCombo = new System.Windows.Forms.ComboBox();
        haulingPage = new System.Windows.Forms.TabPage();
        haulingLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        haulM3Value = new Controls.CurrencyUpDown();
        haulM3Check = new System.Windows.Forms.CheckBox();
        haulM3Label = new System.Windows.Forms.Label();
        favoritesCheck = new System.Windows.Forms.CheckBox();
        expiresLabel = new System.Windows.Forms.Label();
        expires = new System.Windows.Forms.TextBox();
        lastModifiedLabel = new System.Windows.Forms.Label();
        lastModified = new System.Windows.Forms.TextBox();
        sourceRegionLabel = new System.Windows.Forms.Label();
        sourceRegionCombo = new System.Windows.Forms.ComboBox();
        securityCombo = new System.Windows.Forms.ComboBox();
        securityLabel = new System.Windows.Forms.Label();
        paneIcon = new System.Windows.Forms.PictureBox();
        updateMarketsButton = new System.Windows.Forms.Button();
        marketplaceCombo = new System.Windows.Forms.ComboBox();
        marketplaceLabel = new System.Windows.Forms.Label();
        collapseActiveButton = new System.Windows.Forms.Button();
        searchActiveBox = new System.Windows.Forms.TextBox();
        refreshActiveButton = new System.Windows.Forms.Button();
        tabHost = new Controls.TabControlPlus();
        opportunitiesPage = new System.Windows.Forms.TabPage();
        activeTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        detailsSplitter = new System.Windows.Forms.Splitter();
        detailsBottomPanel = new System.Windows.Forms.Panel();
        tradeOptionsPanel = new Workspace.Shared.TradeOptionsPanel();
        detailsVerticalSplitter = new System.Windows.Forms.Splitter();
        regionalMarketsPanel = new Workspace.Shared.RegionalMarketsPanel();
        inTransitPage = new System.Windows.Forms.TabPage();
        inTransitMainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        inTransitListView = new BrightIdeasSoftware.FastObjectListView();
        inTransitNameColumn = new BrightIdeasSoftware.OLVColumn();
        inTransitQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        inTransitM3Column = new BrightIdeasSoftware.OLVColumn();
        inTransitFillColumn = new BrightIdeasSoftware.OLVColumn();
        inTransitListSection = new System.Windows.Forms.Label();
        inTransitClearButton = new System.Windows.Forms.Button();
        inTransitAddButton = new System.Windows.Forms.Button();
        inTransitSplitter = new System.Windows.Forms.Splitter();
        inTransitImportPanel = new System.Windows.Forms.TableLayoutPanel();
        pasteButton = new System.Windows.Forms.Button();
        pasteBox = new System.Windows.Forms.TextBox();
        blackListPage = new System.Windows.Forms.TabPage();
        whiteListPage = new System.Windows.Forms.TabPage();
        favoritesPage = new System.Windows.Forms.TabPage();
        toolTip = new System.Windows.Forms.ToolTip(this.components);
        searchActiveTimer = new System.Windows.Forms.Timer(this.components);
        shoppingContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        shopCopyForMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        canvasContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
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
        simpleLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)minIskPerVolValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minDemandValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)orderMarginCutoffValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemProfitFilterValue).BeginInit();
        riskPage.SuspendLayout();
        riskLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)limitSellPriceValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minPeriodRoiValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)priceHistoryValue).BeginInit();
        assetsOrdersPage.SuspendLayout();
        marketLayoutPanel.SuspendLayout();
        haulingPage.SuspendLayout();
        haulingLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)haulM3Value).BeginInit();
        ((System.ComponentModel.ISupportInitialize)paneIcon).BeginInit();
        tabHost.SuspendLayout();
        opportunitiesPage.SuspendLayout();
        activeTopLayoutPanel.SuspendLayout();
        detailsBottomPanel.SuspendLayout();
        inTransitPage.SuspendLayout();
        inTransitMainLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)inTransitListView).BeginInit();
        inTransitImportPanel.SuspendLayout();
        shoppingContextMenu.SuspendLayout();
        canvasContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // opportunitiesTreeView
        // 
        opportunitiesTreeView.AllColumns.Add(olvItemNameColumn);
        opportunitiesTreeView.AllColumns.Add(olvCheckColumn);
        opportunitiesTreeView.AllColumns.Add(olvFavColumn);
        opportunitiesTreeView.AllColumns.Add(olvOpenInGameColumn);
        opportunitiesTreeView.AllColumns.Add(olvSecurityColumn);
        opportunitiesTreeView.AllColumns.Add(olvRegionColumn);
        opportunitiesTreeView.AllColumns.Add(olvPurchaseDemandColumn);
        opportunitiesTreeView.AllColumns.Add(olvSourceUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetDailyTradeVolColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetSupplyUnitsColumn);
        opportunitiesTreeView.AllColumns.Add(olvTargetDaysOfSupplyColumn);
        opportunitiesTreeView.AllColumns.Add(olvInTransitColumn);
        opportunitiesTreeView.AllColumns.Add(olvAssetsColumn);
        opportunitiesTreeView.AllColumns.Add(olvActiveOrdersColumn);
        opportunitiesTreeView.AllColumns.Add(olvSourceAvgPriceColumn);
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
        opportunitiesTreeView.AllColumns.Add(olvIskPerM3Column);
        opportunitiesTreeView.AllColumns.Add(olvShippingCostColumn);
        opportunitiesTreeView.AllColumns.Add(olvItemCountColumn);
        opportunitiesTreeView.AllColumns.Add(olvGroupColumn);
        opportunitiesTreeView.AllColumns.Add(olvCategoryColumn);
        opportunitiesTreeView.AllColumns.Add(olvFillColumn);
        opportunitiesTreeView.AllowColumnReorder = true;
        opportunitiesTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
        opportunitiesTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        opportunitiesTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvItemNameColumn, olvCheckColumn, olvFavColumn, olvOpenInGameColumn, olvSecurityColumn, olvPurchaseDemandColumn, olvSourceUnitsColumn, olvTargetDailyTradeVolColumn, olvTargetSupplyUnitsColumn, olvTargetDaysOfSupplyColumn, olvInTransitColumn, olvAssetsColumn, olvActiveOrdersColumn, olvSourceAvgPriceColumn, olvTargetSellPriceColumn, olvTargetPeriodPriceColumn, olvTargetNowProfitColumn, olvTargetPeriodProfitColumn, olvCapitalReqColumn, olvRoiNowColumn, olvRoiPeriodColumn, olvIskPerM3Column, olvM3Column, olvShippingCostColumn, olvItemCountColumn, olvGroupColumn, olvCategoryColumn, olvFillColumn });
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
        opportunitiesTreeView.Size = new System.Drawing.Size(1255, 356);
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
        olvOpenInGameColumn.Hyperlink = true;
        olvOpenInGameColumn.MinimumWidth = 90;
        olvOpenInGameColumn.Sortable = false;
        olvOpenInGameColumn.Text = "Open In-Game";
        olvOpenInGameColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvOpenInGameColumn.UseFiltering = false;
        olvOpenInGameColumn.Width = 90;
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.MinimumWidth = 60;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvRegionColumn
        // 
        olvRegionColumn.AspectName = "Region";
        olvRegionColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRegionColumn.IsVisible = false;
        olvRegionColumn.Text = "Region";
        // 
        // olvPurchaseDemandColumn
        // 
        olvPurchaseDemandColumn.AspectName = "PurchaseDemand";
        olvPurchaseDemandColumn.AspectToStringFormat = "{0:#,#.#}";
        olvPurchaseDemandColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvPurchaseDemandColumn.MinimumWidth = 90;
        olvPurchaseDemandColumn.Text = "Purchase Units";
        olvPurchaseDemandColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvPurchaseDemandColumn.Width = 90;
        // 
        // olvSourceUnitsColumn
        // 
        olvSourceUnitsColumn.AspectName = "SourceUnits";
        olvSourceUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvSourceUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvSourceUnitsColumn.MinimumWidth = 80;
        olvSourceUnitsColumn.Text = "Source Units Available";
        olvSourceUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvSourceUnitsColumn.Width = 80;
        // 
        // olvTargetDailyTradeVolColumn
        // 
        olvTargetDailyTradeVolColumn.AspectName = "DailyDemand";
        olvTargetDailyTradeVolColumn.AspectToStringFormat = "{0:#,#.#}";
        olvTargetDailyTradeVolColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetDailyTradeVolColumn.MinimumWidth = 100;
        olvTargetDailyTradeVolColumn.Text = "Target Demand /Day";
        olvTargetDailyTradeVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetDailyTradeVolColumn.Width = 100;
        // 
        // olvTargetSupplyUnitsColumn
        // 
        olvTargetSupplyUnitsColumn.AspectName = "TargetSupplyUnits";
        olvTargetSupplyUnitsColumn.AspectToStringFormat = "{0:#,#}";
        olvTargetSupplyUnitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetSupplyUnitsColumn.MinimumWidth = 80;
        olvTargetSupplyUnitsColumn.Text = "Target Supply Units";
        olvTargetSupplyUnitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetSupplyUnitsColumn.Width = 80;
        // 
        // olvTargetDaysOfSupplyColumn
        // 
        olvTargetDaysOfSupplyColumn.AspectName = "TargetDaysOfSupply";
        olvTargetDaysOfSupplyColumn.AspectToStringFormat = "{0:#,#.#}";
        olvTargetDaysOfSupplyColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetDaysOfSupplyColumn.MinimumWidth = 80;
        olvTargetDaysOfSupplyColumn.Text = "Target D.O.S.";
        olvTargetDaysOfSupplyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetDaysOfSupplyColumn.Width = 80;
        // 
        // olvInTransitColumn
        // 
        olvInTransitColumn.AspectName = "InTransit";
        olvInTransitColumn.AspectToStringFormat = "{0:#,#}";
        olvInTransitColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvInTransitColumn.MinimumWidth = 70;
        olvInTransitColumn.Text = "In Transit";
        olvInTransitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvInTransitColumn.Width = 70;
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
        // olvActiveOrdersColumn
        // 
        olvActiveOrdersColumn.AspectName = "ActiveOrders";
        olvActiveOrdersColumn.AspectToStringFormat = "{0:#,#}";
        olvActiveOrdersColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvActiveOrdersColumn.MinimumWidth = 80;
        olvActiveOrdersColumn.Text = "Active Sell Orders";
        olvActiveOrdersColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvActiveOrdersColumn.Width = 80;
        // 
        // olvSourceAvgPriceColumn
        // 
        olvSourceAvgPriceColumn.AspectName = "SourceAvgPrice";
        olvSourceAvgPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        olvSourceAvgPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvSourceAvgPriceColumn.MinimumWidth = 80;
        olvSourceAvgPriceColumn.Text = "Source Avg Price";
        olvSourceAvgPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvSourceAvgPriceColumn.Width = 80;
        // 
        // olvTargetSellPriceColumn
        // 
        olvTargetSellPriceColumn.AspectName = "TargetNowPrice";
        olvTargetSellPriceColumn.AspectToStringFormat = "{0:#,#.##}";
        olvTargetSellPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetSellPriceColumn.MinimumWidth = 70;
        olvTargetSellPriceColumn.Text = "Target Now Price";
        olvTargetSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetSellPriceColumn.Width = 70;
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
        olvTargetPeriodPriceColumn.Text = "Target Period Avg Price";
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
        olvTargetNowProfitColumn.Text = "Target Now Profit";
        olvTargetNowProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvTargetNowProfitColumn.Width = 80;
        // 
        // olvTargetPeriodProfitColumn
        // 
        olvTargetPeriodProfitColumn.AspectName = "TargetPeriodProfit";
        olvTargetPeriodProfitColumn.AspectToStringFormat = "{0:#,#}";
        olvTargetPeriodProfitColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTargetPeriodProfitColumn.MinimumWidth = 80;
        olvTargetPeriodProfitColumn.Text = "Target Period Profit";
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
        olvRoiNowColumn.Text = "ROI Now";
        olvRoiNowColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRoiNowColumn.Width = 70;
        // 
        // olvRoiPeriodColumn
        // 
        olvRoiPeriodColumn.AspectName = "RoiPeriod";
        olvRoiPeriodColumn.AspectToStringFormat = "{0:#,0.#%;; }";
        olvRoiPeriodColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRoiPeriodColumn.MinimumWidth = 70;
        olvRoiPeriodColumn.Text = "ROI Period";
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
        // olvIskPerM3Column
        // 
        olvIskPerM3Column.AspectName = "IskPerM3";
        olvIskPerM3Column.AspectToStringFormat = "{0:#,#,##}";
        olvIskPerM3Column.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvIskPerM3Column.MinimumWidth = 80;
        olvIskPerM3Column.Text = "Proft /m3";
        olvIskPerM3Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvIskPerM3Column.ToolTipText = "Profit per m3";
        olvIskPerM3Column.Width = 80;
        // 
        // olvShippingCostColumn
        // 
        olvShippingCostColumn.AspectName = "ShippingCost";
        olvShippingCostColumn.AspectToStringFormat = "{0:#,#}";
        olvShippingCostColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvShippingCostColumn.MinimumWidth = 90;
        olvShippingCostColumn.Text = "Shipping Cost";
        olvShippingCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvShippingCostColumn.Width = 90;
        // 
        // olvItemCountColumn
        // 
        olvItemCountColumn.AspectName = "ItemCount";
        olvItemCountColumn.AspectToStringFormat = "{0:#,#}";
        olvItemCountColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvItemCountColumn.MinimumWidth = 70;
        olvItemCountColumn.Text = "Item Count";
        olvItemCountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvItemCountColumn.Width = 70;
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
        topPanel.Size = new System.Drawing.Size(1263, 87);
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
        topLayoutPanel.Controls.Add(topPanelTabHost, 4, 0);
        topLayoutPanel.Controls.Add(favoritesCheck, 4, 2);
        topLayoutPanel.Controls.Add(expiresLabel, 9, 1);
        topLayoutPanel.Controls.Add(expires, 10, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 9, 0);
        topLayoutPanel.Controls.Add(lastModified, 10, 0);
        topLayoutPanel.Controls.Add(sourceRegionLabel, 2, 1);
        topLayoutPanel.Controls.Add(sourceRegionCombo, 3, 1);
        topLayoutPanel.Controls.Add(securityCombo, 3, 2);
        topLayoutPanel.Controls.Add(securityLabel, 2, 2);
        topLayoutPanel.Controls.Add(paneIcon, 1, 0);
        topLayoutPanel.Controls.Add(updateMarketsButton, 10, 2);
        topLayoutPanel.Controls.Add(marketplaceCombo, 3, 0);
        topLayoutPanel.Controls.Add(marketplaceLabel, 2, 0);
        topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        topLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        topLayoutPanel.MinimumSize = new System.Drawing.Size(1160, 0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 5;
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        topLayoutPanel.Size = new System.Drawing.Size(1263, 87);
        topLayoutPanel.TabIndex = 1;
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
        topPanelTabHost.Controls.Add(assetsOrdersPage);
        topPanelTabHost.Controls.Add(haulingPage);
        topPanelTabHost.Dock = System.Windows.Forms.DockStyle.Top;
        topPanelTabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        topPanelTabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        topPanelTabHost.HotColor = System.Drawing.Color.Empty;
        topPanelTabHost.Location = new System.Drawing.Point(480, 0);
        topPanelTabHost.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        topPanelTabHost.MinimumSize = new System.Drawing.Size(400, 85);
        topPanelTabHost.Name = "topPanelTabHost";
        topPanelTabHost.Padding = new System.Drawing.Point(0, 0);
        topLayoutPanel.SetRowSpan(topPanelTabHost, 4);
        topPanelTabHost.SelectedIndex = 0;
        topPanelTabHost.SelectedTextColor = System.Drawing.Color.White;
        topPanelTabHost.ShowClosingButton = false;
        topPanelTabHost.ShowClosingMessage = false;
        topPanelTabHost.Size = new System.Drawing.Size(550, 85);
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
        purchaseVolumePage.Size = new System.Drawing.Size(542, 56);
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
        generalLayoutPanel.Controls.Add(useBlacklistCheck, 4, 1);
        generalLayoutPanel.Controls.Add(useWhitelistCheck, 4, 0);
        generalLayoutPanel.Controls.Add(publishedOnlyCheck, 3, 1);
        generalLayoutPanel.Controls.Add(maxCapitalValue, 2, 1);
        generalLayoutPanel.Controls.Add(maxCapitalCheck, 1, 1);
        generalLayoutPanel.Controls.Add(maxCapitalLabel, 0, 1);
        generalLayoutPanel.Controls.Add(useRegionStatsCheck, 3, 0);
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
        generalLayoutPanel.Size = new System.Drawing.Size(537, 56);
        generalLayoutPanel.TabIndex = 2;
        // 
        // useBlacklistCheck
        // 
        useBlacklistCheck.AutoSize = true;
        useBlacklistCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        useBlacklistCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        useBlacklistCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        useBlacklistCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        useBlacklistCheck.Location = new System.Drawing.Point(430, 25);
        useBlacklistCheck.Margin = new System.Windows.Forms.Padding(1, 0, 2, 0);
        useBlacklistCheck.Name = "useBlacklistCheck";
        useBlacklistCheck.Size = new System.Drawing.Size(96, 25);
        useBlacklistCheck.TabIndex = 128;
        useBlacklistCheck.Text = "Use Blacklist";
        useBlacklistCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(useBlacklistCheck, "Use Blacklist to filter opportunities");
        useBlacklistCheck.UseVisualStyleBackColor = true;
        // 
        // useWhitelistCheck
        // 
        useWhitelistCheck.AutoSize = true;
        useWhitelistCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        useWhitelistCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        useWhitelistCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        useWhitelistCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        useWhitelistCheck.Location = new System.Drawing.Point(430, 0);
        useWhitelistCheck.Margin = new System.Windows.Forms.Padding(1, 0, 2, 0);
        useWhitelistCheck.Name = "useWhitelistCheck";
        useWhitelistCheck.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        useWhitelistCheck.Size = new System.Drawing.Size(96, 25);
        useWhitelistCheck.TabIndex = 130;
        useWhitelistCheck.Text = "Use Whitelist";
        useWhitelistCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(useWhitelistCheck, "Use Whitelist to filter opportunities");
        useWhitelistCheck.UseVisualStyleBackColor = true;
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
        publishedOnlyCheck.Size = new System.Drawing.Size(192, 21);
        publishedOnlyCheck.TabIndex = 138;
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
        maxCapitalValue.Increment = new decimal(new int[] { 1000000, 0, 0, 0 });
        maxCapitalValue.Location = new System.Drawing.Point(123, 26);
        maxCapitalValue.Margin = new System.Windows.Forms.Padding(1);
        maxCapitalValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
        maxCapitalValue.MaximumSize = new System.Drawing.Size(120, 0);
        maxCapitalValue.Minimum = new decimal(new int[] { 1000000000, 0, 0, int.MinValue });
        maxCapitalValue.MinimumSize = new System.Drawing.Size(110, 0);
        maxCapitalValue.Name = "maxCapitalValue";
        maxCapitalValue.ShowPlusSign = false;
        maxCapitalValue.ShowSymbol = true;
        maxCapitalValue.Size = new System.Drawing.Size(110, 23);
        maxCapitalValue.Symbol = "Ƶ";
        maxCapitalValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
        maxCapitalValue.TabIndex = 136;
        maxCapitalValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        maxCapitalValue.ThousandsSeparator = true;
        toolTip.SetToolTip(maxCapitalValue, "The maximum capital you are willing to spend on an item.\r\nIf possible the number of purchase units will be reduced to match this value.");
        maxCapitalValue.Value = new decimal(new int[] { 15000000, 0, 0, 0 });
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
        maxCapitalCheck.TabIndex = 137;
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
        maxCapitalLabel.TabIndex = 135;
        maxCapitalLabel.Text = "Max Capital Cutoff";
        maxCapitalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(maxCapitalLabel, "The maximum capital you are willing to spend on an item.\r\nIf possible the number of purchase units will be reduced to match this value.");
        // 
        // useRegionStatsCheck
        // 
        useRegionStatsCheck.AutoSize = true;
        useRegionStatsCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        useRegionStatsCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        useRegionStatsCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        useRegionStatsCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        useRegionStatsCheck.Location = new System.Drawing.Point(235, 0);
        useRegionStatsCheck.Margin = new System.Windows.Forms.Padding(1, 0, 2, 0);
        useRegionStatsCheck.Name = "useRegionStatsCheck";
        useRegionStatsCheck.Size = new System.Drawing.Size(192, 25);
        useRegionStatsCheck.TabIndex = 132;
        useRegionStatsCheck.Text = "Region Stats For Private Markets";
        useRegionStatsCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(useRegionStatsCheck, resources.GetString("useRegionStatsCheck.ToolTip"));
        useRegionStatsCheck.UseVisualStyleBackColor = true;
        // 
        // purchaseVolValue
        // 
        purchaseVolValue.AutoSize = true;
        purchaseVolValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        purchaseVolValue.DecimalPlaces = 1;
        purchaseVolValue.Dock = System.Windows.Forms.DockStyle.Fill;
        purchaseVolValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        purchaseVolValue.Location = new System.Drawing.Point(123, 1);
        purchaseVolValue.Margin = new System.Windows.Forms.Padding(1);
        purchaseVolValue.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
        purchaseVolValue.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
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
        toolTip.SetToolTip(purchaseVolValue, "Purchsae volume in days of trade");
        purchaseVolValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // purchaseVolLabel
        // 
        purchaseVolLabel.AutoSize = true;
        purchaseVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        purchaseVolLabel.Location = new System.Drawing.Point(0, 0);
        purchaseVolLabel.Margin = new System.Windows.Forms.Padding(0);
        purchaseVolLabel.Name = "purchaseVolLabel";
        purchaseVolLabel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        purchaseVolLabel.Size = new System.Drawing.Size(107, 25);
        purchaseVolLabel.TabIndex = 118;
        purchaseVolLabel.Text = "Days of Trade";
        purchaseVolLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
        toolTip.SetToolTip(purchaseVolLabel, "Purchsae volume in days of trade");
        // 
        // filtersPage
        // 
        filtersPage.Controls.Add(simpleLayoutPanel);
        filtersPage.Location = new System.Drawing.Point(4, 25);
        filtersPage.Margin = new System.Windows.Forms.Padding(0);
        filtersPage.Name = "filtersPage";
        filtersPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        filtersPage.Size = new System.Drawing.Size(542, 56);
        filtersPage.TabIndex = 3;
        filtersPage.Text = "Profit Filters  ";
        // 
        // simpleLayoutPanel
        // 
        simpleLayoutPanel.AutoSize = true;
        simpleLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        simpleLayoutPanel.ColumnCount = 10;
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        simpleLayoutPanel.Controls.Add(minIskPerVolValue, 5, 1);
        simpleLayoutPanel.Controls.Add(minIskPerVolCheck, 4, 1);
        simpleLayoutPanel.Controls.Add(minIskPerVolLabel, 3, 1);
        simpleLayoutPanel.Controls.Add(minDemandValue, 5, 0);
        simpleLayoutPanel.Controls.Add(minDemandCheck, 4, 0);
        simpleLayoutPanel.Controls.Add(minDemandLabel, 3, 0);
        simpleLayoutPanel.Controls.Add(orderMarginCutoffValue, 2, 1);
        simpleLayoutPanel.Controls.Add(orderMarginCutoffCheck, 1, 1);
        simpleLayoutPanel.Controls.Add(orderMarginCutoffLabel, 0, 1);
        simpleLayoutPanel.Controls.Add(itemProfitFilterValue, 2, 0);
        simpleLayoutPanel.Controls.Add(itemProfitFilterCheck, 1, 0);
        simpleLayoutPanel.Controls.Add(itemProfitFilterLabel, 0, 0);
        simpleLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        simpleLayoutPanel.Location = new System.Drawing.Point(5, 0);
        simpleLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        simpleLayoutPanel.Name = "simpleLayoutPanel";
        simpleLayoutPanel.RowCount = 6;
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        simpleLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        simpleLayoutPanel.Size = new System.Drawing.Size(537, 56);
        simpleLayoutPanel.TabIndex = 0;
        // 
        // minIskPerVolValue
        // 
        minIskPerVolValue.AutoSize = true;
        minIskPerVolValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minIskPerVolValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minIskPerVolValue.Enabled = false;
        minIskPerVolValue.Increment = new decimal(new int[] { 1000000, 0, 0, 0 });
        minIskPerVolValue.Location = new System.Drawing.Point(357, 26);
        minIskPerVolValue.Margin = new System.Windows.Forms.Padding(1);
        minIskPerVolValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
        minIskPerVolValue.MaximumSize = new System.Drawing.Size(120, 0);
        minIskPerVolValue.Minimum = new decimal(new int[] { 1000000000, 0, 0, int.MinValue });
        minIskPerVolValue.MinimumSize = new System.Drawing.Size(110, 0);
        minIskPerVolValue.Name = "minIskPerVolValue";
        minIskPerVolValue.ShowPlusSign = false;
        minIskPerVolValue.ShowSymbol = true;
        minIskPerVolValue.Size = new System.Drawing.Size(110, 23);
        minIskPerVolValue.Symbol = "Ƶ";
        minIskPerVolValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Left;
        minIskPerVolValue.TabIndex = 129;
        minIskPerVolValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        minIskPerVolValue.ThousandsSeparator = true;
        toolTip.SetToolTip(minIskPerVolValue, "Minimum Profit Per Item");
        minIskPerVolValue.Value = new decimal(new int[] { 15000000, 0, 0, 0 });
        // 
        // minIskPerVolCheck
        // 
        minIskPerVolCheck.AutoSize = true;
        minIskPerVolCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        minIskPerVolCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        minIskPerVolCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minIskPerVolCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        minIskPerVolCheck.Location = new System.Drawing.Point(342, 27);
        minIskPerVolCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        minIskPerVolCheck.Name = "minIskPerVolCheck";
        minIskPerVolCheck.Size = new System.Drawing.Size(12, 21);
        minIskPerVolCheck.TabIndex = 130;
        minIskPerVolCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minIskPerVolCheck, "Enables the Min item profit filter");
        minIskPerVolCheck.UseVisualStyleBackColor = true;
        // 
        // minIskPerVolLabel
        // 
        minIskPerVolLabel.AutoSize = true;
        minIskPerVolLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        minIskPerVolLabel.Location = new System.Drawing.Point(232, 25);
        minIskPerVolLabel.Margin = new System.Windows.Forms.Padding(0);
        minIskPerVolLabel.Name = "minIskPerVolLabel";
        minIskPerVolLabel.Size = new System.Drawing.Size(109, 25);
        minIskPerVolLabel.TabIndex = 128;
        minIskPerVolLabel.Text = "Min. Profit/m3";
        minIskPerVolLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minIskPerVolLabel, "Minimum Profit Per m3 (volume)");
        // 
        // minDemandValue
        // 
        minDemandValue.AutoSize = true;
        minDemandValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minDemandValue.DecimalPlaces = 1;
        minDemandValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandValue.Enabled = false;
        minDemandValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        minDemandValue.Location = new System.Drawing.Point(357, 1);
        minDemandValue.Margin = new System.Windows.Forms.Padding(1);
        minDemandValue.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        minDemandValue.MinimumSize = new System.Drawing.Size(85, 0);
        minDemandValue.Name = "minDemandValue";
        minDemandValue.ShowPlusSign = false;
        minDemandValue.ShowSymbol = false;
        minDemandValue.Size = new System.Drawing.Size(110, 23);
        minDemandValue.Symbol = "units";
        minDemandValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        minDemandValue.TabIndex = 121;
        minDemandValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        minDemandValue.ThousandsSeparator = true;
        toolTip.SetToolTip(minDemandValue, "Minimum demand per day");
        // 
        // minDemandCheck
        // 
        minDemandCheck.AutoSize = true;
        minDemandCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        minDemandCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        minDemandCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        minDemandCheck.Location = new System.Drawing.Point(342, 2);
        minDemandCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        minDemandCheck.Name = "minDemandCheck";
        minDemandCheck.Size = new System.Drawing.Size(12, 21);
        minDemandCheck.TabIndex = 127;
        minDemandCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minDemandCheck, "Enables the Min Demand/Day filter");
        minDemandCheck.UseVisualStyleBackColor = true;
        // 
        // minDemandLabel
        // 
        minDemandLabel.AutoSize = true;
        minDemandLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        minDemandLabel.Location = new System.Drawing.Point(237, 0);
        minDemandLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        minDemandLabel.Name = "minDemandLabel";
        minDemandLabel.Size = new System.Drawing.Size(104, 25);
        minDemandLabel.TabIndex = 120;
        minDemandLabel.Text = "Min. Demand/Day";
        minDemandLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minDemandLabel, "Minimum Demand Per Day");
        // 
        // orderMarginCutoffValue
        // 
        orderMarginCutoffValue.AutoSize = true;
        orderMarginCutoffValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        orderMarginCutoffValue.Dock = System.Windows.Forms.DockStyle.Fill;
        orderMarginCutoffValue.Enabled = false;
        orderMarginCutoffValue.Location = new System.Drawing.Point(121, 26);
        orderMarginCutoffValue.Margin = new System.Windows.Forms.Padding(1);
        orderMarginCutoffValue.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
        orderMarginCutoffValue.Name = "orderMarginCutoffValue";
        orderMarginCutoffValue.ShowPlusSign = false;
        orderMarginCutoffValue.ShowSymbol = true;
        orderMarginCutoffValue.Size = new System.Drawing.Size(110, 23);
        orderMarginCutoffValue.Symbol = "%";
        orderMarginCutoffValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        orderMarginCutoffValue.TabIndex = 119;
        orderMarginCutoffValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        orderMarginCutoffValue.ThousandsSeparator = true;
        toolTip.SetToolTip(orderMarginCutoffValue, "Minimum Sell Order Profit Margin");
        orderMarginCutoffValue.Value = new decimal(new int[] { 20, 0, 0, 0 });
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
        orderMarginCutoffCheck.TabIndex = 126;
        orderMarginCutoffCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(orderMarginCutoffCheck, "Enables the Min order margin filter");
        orderMarginCutoffCheck.UseVisualStyleBackColor = true;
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
        toolTip.SetToolTip(orderMarginCutoffLabel, "Minimum Sell Order Profit Margin");
        // 
        // itemProfitFilterValue
        // 
        itemProfitFilterValue.AutoSize = true;
        itemProfitFilterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        itemProfitFilterValue.Dock = System.Windows.Forms.DockStyle.Fill;
        itemProfitFilterValue.Enabled = false;
        itemProfitFilterValue.Increment = new decimal(new int[] { 1000000, 0, 0, 0 });
        itemProfitFilterValue.Location = new System.Drawing.Point(121, 1);
        itemProfitFilterValue.Margin = new System.Windows.Forms.Padding(1);
        itemProfitFilterValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
        itemProfitFilterValue.MaximumSize = new System.Drawing.Size(120, 0);
        itemProfitFilterValue.Minimum = new decimal(new int[] { 1000000000, 0, 0, int.MinValue });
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
        toolTip.SetToolTip(itemProfitFilterValue, "Minimum Profit Per Item");
        itemProfitFilterValue.Value = new decimal(new int[] { 15000000, 0, 0, 0 });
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
        itemProfitFilterCheck.TabIndex = 125;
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
        toolTip.SetToolTip(itemProfitFilterLabel, "Minimum Profit Per Item");
        // 
        // riskPage
        // 
        riskPage.Controls.Add(riskLayoutPanel);
        riskPage.Location = new System.Drawing.Point(4, 25);
        riskPage.Margin = new System.Windows.Forms.Padding(0);
        riskPage.Name = "riskPage";
        riskPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        riskPage.Size = new System.Drawing.Size(542, 56);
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
        riskLayoutPanel.Controls.Add(flagExtremePricesLabel, 3, 1);
        riskLayoutPanel.Controls.Add(flagExtremePriceCheck, 4, 1);
        riskLayoutPanel.Controls.Add(limitSellPriceCheck, 4, 0);
        riskLayoutPanel.Controls.Add(limitSellPriceValue, 5, 0);
        riskLayoutPanel.Controls.Add(limitSellPriceLabel, 3, 0);
        riskLayoutPanel.Controls.Add(minPeriodRoiValue, 2, 1);
        riskLayoutPanel.Controls.Add(minPeriodRoiCheck, 1, 1);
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
        riskLayoutPanel.Size = new System.Drawing.Size(537, 56);
        riskLayoutPanel.TabIndex = 2;
        // 
        // flagExtremePricesLabel
        // 
        flagExtremePricesLabel.AutoSize = true;
        flagExtremePricesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        flagExtremePricesLabel.Location = new System.Drawing.Point(191, 25);
        flagExtremePricesLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        flagExtremePricesLabel.Name = "flagExtremePricesLabel";
        flagExtremePricesLabel.Size = new System.Drawing.Size(133, 25);
        flagExtremePricesLabel.TabIndex = 155;
        flagExtremePricesLabel.Text = "Flag Period Hi/Lo Prices";
        flagExtremePricesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(flagExtremePricesLabel, "Flag when current Sell Price is lower than period low,\r\nor higher than period high.\r\n\r\nThe time period is set in the Risk Profile.");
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
        flagExtremePriceCheck.Location = new System.Drawing.Point(325, 27);
        flagExtremePriceCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        flagExtremePriceCheck.Name = "flagExtremePriceCheck";
        flagExtremePriceCheck.Size = new System.Drawing.Size(12, 21);
        flagExtremePriceCheck.TabIndex = 154;
        flagExtremePriceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(flagExtremePriceCheck, "Flag when current Sell Price is lower than period low,\r\nor higher than period high.\r\n\r\nThe time period is set in the Risk Profile.");
        flagExtremePriceCheck.UseVisualStyleBackColor = true;
        // 
        // limitSellPriceCheck
        // 
        limitSellPriceCheck.AutoSize = true;
        limitSellPriceCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        limitSellPriceCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        limitSellPriceCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        limitSellPriceCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        limitSellPriceCheck.Location = new System.Drawing.Point(325, 2);
        limitSellPriceCheck.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        limitSellPriceCheck.Name = "limitSellPriceCheck";
        limitSellPriceCheck.Size = new System.Drawing.Size(12, 21);
        limitSellPriceCheck.TabIndex = 152;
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
        limitSellPriceValue.Location = new System.Drawing.Point(340, 1);
        limitSellPriceValue.Margin = new System.Windows.Forms.Padding(1);
        limitSellPriceValue.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
        limitSellPriceValue.MinimumSize = new System.Drawing.Size(60, 0);
        limitSellPriceValue.Name = "limitSellPriceValue";
        limitSellPriceValue.ShowPlusSign = true;
        limitSellPriceValue.ShowSymbol = true;
        limitSellPriceValue.Size = new System.Drawing.Size(60, 23);
        limitSellPriceValue.Symbol = "%";
        limitSellPriceValue.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        limitSellPriceValue.TabIndex = 151;
        limitSellPriceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        limitSellPriceValue.ThousandsSeparator = true;
        toolTip.SetToolTip(limitSellPriceValue, "Limit Sell Price to Period High");
        // 
        // limitSellPriceLabel
        // 
        limitSellPriceLabel.AutoSize = true;
        limitSellPriceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        limitSellPriceLabel.Location = new System.Drawing.Point(191, 0);
        limitSellPriceLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        limitSellPriceLabel.Name = "limitSellPriceLabel";
        limitSellPriceLabel.Size = new System.Drawing.Size(133, 25);
        limitSellPriceLabel.TabIndex = 150;
        limitSellPriceLabel.Text = "Limit Sell to P.High";
        limitSellPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(limitSellPriceLabel, resources.GetString("limitSellPriceLabel.ToolTip"));
        // 
        // minPeriodRoiValue
        // 
        minPeriodRoiValue.AutoSize = true;
        minPeriodRoiValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        minPeriodRoiValue.Dock = System.Windows.Forms.DockStyle.Fill;
        minPeriodRoiValue.Enabled = false;
        minPeriodRoiValue.Location = new System.Drawing.Point(110, 26);
        minPeriodRoiValue.Margin = new System.Windows.Forms.Padding(1);
        minPeriodRoiValue.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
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
        minPeriodRoiValue.Value = new decimal(new int[] { 10, 0, 0, int.MinValue });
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
        minPeriodRoiCheck.TabIndex = 136;
        minPeriodRoiCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(minPeriodRoiCheck, "Enables the Min Period ROI filter");
        minPeriodRoiCheck.UseVisualStyleBackColor = true;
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
        priceHistoryValue.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
        priceHistoryValue.Minimum = new decimal(new int[] { 7, 0, 0, 0 });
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
        priceHistoryValue.Value = new decimal(new int[] { 14, 0, 0, 0 });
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
        // assetsOrdersPage
        // 
        assetsOrdersPage.Controls.Add(marketLayoutPanel);
        assetsOrdersPage.Location = new System.Drawing.Point(4, 25);
        assetsOrdersPage.Margin = new System.Windows.Forms.Padding(0);
        assetsOrdersPage.Name = "assetsOrdersPage";
        assetsOrdersPage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        assetsOrdersPage.Size = new System.Drawing.Size(542, 56);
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
        marketLayoutPanel.Size = new System.Drawing.Size(537, 56);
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
        // haulingPage
        // 
        haulingPage.Controls.Add(haulingLayoutPanel);
        haulingPage.Location = new System.Drawing.Point(4, 25);
        haulingPage.Margin = new System.Windows.Forms.Padding(0);
        haulingPage.Name = "haulingPage";
        haulingPage.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
        haulingPage.Size = new System.Drawing.Size(542, 56);
        haulingPage.TabIndex = 9;
        haulingPage.Text = "Shipping  ";
        haulingPage.UseVisualStyleBackColor = true;
        // 
        // haulingLayoutPanel
        // 
        haulingLayoutPanel.AutoSize = true;
        haulingLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        haulingLayoutPanel.ColumnCount = 10;
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        haulingLayoutPanel.Controls.Add(haulM3Value, 2, 1);
        haulingLayoutPanel.Controls.Add(haulM3Check, 1, 1);
        haulingLayoutPanel.Controls.Add(haulM3Label, 0, 1);
        haulingLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        haulingLayoutPanel.Location = new System.Drawing.Point(5, 5);
        haulingLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        haulingLayoutPanel.Name = "haulingLayoutPanel";
        haulingLayoutPanel.RowCount = 5;
        haulingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        haulingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        haulingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        haulingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        haulingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        haulingLayoutPanel.Size = new System.Drawing.Size(537, 51);
        haulingLayoutPanel.TabIndex = 2;
        // 
        // haulM3Value
        // 
        haulM3Value.AutoSize = true;
        haulM3Value.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        haulM3Value.DecimalPlaces = 2;
        haulM3Value.Dock = System.Windows.Forms.DockStyle.Fill;
        haulM3Value.Enabled = false;
        haulM3Value.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        haulM3Value.Location = new System.Drawing.Point(86, 1);
        haulM3Value.Margin = new System.Windows.Forms.Padding(1);
        haulM3Value.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        haulM3Value.MaximumSize = new System.Drawing.Size(120, 0);
        haulM3Value.MinimumSize = new System.Drawing.Size(120, 0);
        haulM3Value.Name = "haulM3Value";
        haulM3Value.ShowPlusSign = false;
        haulM3Value.ShowSymbol = true;
        haulM3Value.Size = new System.Drawing.Size(120, 23);
        haulM3Value.Symbol = "Ƶ/m3";
        haulM3Value.SymbolAlign = System.Windows.Forms.LeftRightAlignment.Right;
        haulM3Value.TabIndex = 113;
        haulM3Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        toolTip.SetToolTip(haulM3Value, "The isk/m3 rate of hauling goods");
        // 
        // haulM3Check
        // 
        haulM3Check.AutoSize = true;
        haulM3Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        haulM3Check.Dock = System.Windows.Forms.DockStyle.Fill;
        haulM3Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        haulM3Check.Font = new System.Drawing.Font("Segoe UI", 9F);
        haulM3Check.Location = new System.Drawing.Point(71, 2);
        haulM3Check.Margin = new System.Windows.Forms.Padding(1, 2, 2, 2);
        haulM3Check.Name = "haulM3Check";
        haulM3Check.Size = new System.Drawing.Size(12, 21);
        haulM3Check.TabIndex = 112;
        haulM3Check.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(haulM3Check, "Enables the shipping rate");
        haulM3Check.UseVisualStyleBackColor = true;
        // 
        // haulM3Label
        // 
        haulM3Label.AutoSize = true;
        haulM3Label.Dock = System.Windows.Forms.DockStyle.Fill;
        haulM3Label.Location = new System.Drawing.Point(0, 0);
        haulM3Label.Margin = new System.Windows.Forms.Padding(0);
        haulM3Label.Name = "haulM3Label";
        haulM3Label.Size = new System.Drawing.Size(70, 25);
        haulM3Label.TabIndex = 111;
        haulM3Label.Text = "Freight Rate";
        haulM3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(haulM3Label, "The isk/m3 rate of hauling goods");
        // 
        // favoritesCheck
        // 
        favoritesCheck.AutoSize = true;
        favoritesCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        favoritesCheck.Dock = System.Windows.Forms.DockStyle.Fill;
        favoritesCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        favoritesCheck.Font = new System.Drawing.Font("Segoe UI", 9F);
        favoritesCheck.Location = new System.Drawing.Point(297, 52);
        favoritesCheck.Margin = new System.Windows.Forms.Padding(1, 0, 2, 0);
        favoritesCheck.Name = "favoritesCheck";
        favoritesCheck.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
        favoritesCheck.Size = new System.Drawing.Size(173, 25);
        favoritesCheck.TabIndex = 131;
        favoritesCheck.Text = "Only show Favorites";
        favoritesCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        toolTip.SetToolTip(favoritesCheck, "Only show favorite items in the opportunity list");
        favoritesCheck.UseVisualStyleBackColor = true;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        expiresLabel.Location = new System.Drawing.Point(1046, 26);
        expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new System.Drawing.Size(76, 26);
        expiresLabel.TabIndex = 124;
        expiresLabel.Text = "Expires";
        expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        expires.Dock = System.Windows.Forms.DockStyle.Fill;
        expires.Location = new System.Drawing.Point(1125, 28);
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
        lastModifiedLabel.Location = new System.Drawing.Point(1046, 0);
        lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new System.Drawing.Size(76, 26);
        lastModifiedLabel.TabIndex = 122;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModified.Location = new System.Drawing.Point(1125, 2);
        lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new System.Drawing.Size(135, 23);
        lastModified.TabIndex = 123;
        lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // sourceRegionLabel
        // 
        sourceRegionLabel.AutoSize = true;
        sourceRegionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        sourceRegionLabel.Location = new System.Drawing.Point(85, 26);
        sourceRegionLabel.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
        sourceRegionLabel.Name = "sourceRegionLabel";
        sourceRegionLabel.Size = new System.Drawing.Size(109, 26);
        sourceRegionLabel.TabIndex = 121;
        sourceRegionLabel.Text = "Source Region(s)";
        sourceRegionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // sourceRegionCombo
        // 
        sourceRegionCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        sourceRegionCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        topLayoutPanel.SetColumnSpan(sourceRegionCombo, 2);
        sourceRegionCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        sourceRegionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        sourceRegionCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        sourceRegionCombo.Location = new System.Drawing.Point(195, 27);
        sourceRegionCombo.Margin = new System.Windows.Forms.Padding(1);
        sourceRegionCombo.Name = "sourceRegionCombo";
        sourceRegionCombo.Size = new System.Drawing.Size(276, 23);
        sourceRegionCombo.TabIndex = 120;
        // 
        // securityCombo
        // 
        securityCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        securityCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        securityCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        securityCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        securityCombo.DropDownWidth = 100;
        securityCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        securityCombo.ItemHeight = 15;
        securityCombo.Location = new System.Drawing.Point(195, 53);
        securityCombo.Margin = new System.Windows.Forms.Padding(1);
        securityCombo.MaximumSize = new System.Drawing.Size(100, 0);
        securityCombo.Name = "securityCombo";
        securityCombo.Size = new System.Drawing.Size(100, 23);
        securityCombo.TabIndex = 68;
        toolTip.SetToolTip(securityCombo, "Select the station where you are trading");
        // 
        // securityLabel
        // 
        securityLabel.AutoSize = true;
        securityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        securityLabel.Location = new System.Drawing.Point(85, 52);
        securityLabel.Margin = new System.Windows.Forms.Padding(10, 0, 2, 0);
        securityLabel.Name = "securityLabel";
        securityLabel.Size = new System.Drawing.Size(107, 25);
        securityLabel.TabIndex = 69;
        securityLabel.Text = "Source Security";
        securityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // paneIcon
        // 
        paneIcon.Image = Properties.Resources.regionTrade;
        paneIcon.Location = new System.Drawing.Point(2, 2);
        paneIcon.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
        paneIcon.Name = "paneIcon";
        topLayoutPanel.SetRowSpan(paneIcon, 3);
        paneIcon.Size = new System.Drawing.Size(73, 73);
        paneIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        paneIcon.TabIndex = 67;
        paneIcon.TabStop = false;
        // 
        // updateMarketsButton
        // 
        updateMarketsButton.AutoSize = true;
        updateMarketsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        updateMarketsButton.Dock = System.Windows.Forms.DockStyle.Fill;
        updateMarketsButton.Location = new System.Drawing.Point(1124, 52);
        updateMarketsButton.Margin = new System.Windows.Forms.Padding(0);
        updateMarketsButton.Name = "updateMarketsButton";
        updateMarketsButton.Size = new System.Drawing.Size(137, 25);
        updateMarketsButton.TabIndex = 59;
        updateMarketsButton.Text = "Update Order Books";
        updateMarketsButton.UseVisualStyleBackColor = true;
        updateMarketsButton.Click += UpdateMarketsButton_Click;
        // 
        // marketplaceCombo
        // 
        marketplaceCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        marketplaceCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        topLayoutPanel.SetColumnSpan(marketplaceCombo, 2);
        marketplaceCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        marketplaceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        marketplaceCombo.DropDownWidth = 550;
        marketplaceCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        marketplaceCombo.ItemHeight = 15;
        marketplaceCombo.Location = new System.Drawing.Point(195, 1);
        marketplaceCombo.Margin = new System.Windows.Forms.Padding(1);
        marketplaceCombo.Name = "marketplaceCombo";
        marketplaceCombo.Size = new System.Drawing.Size(276, 23);
        marketplaceCombo.TabIndex = 55;
        toolTip.SetToolTip(marketplaceCombo, "Select the station where you are trading");
        marketplaceCombo.SelectedValueChanged += procurementCombo_SelectedValueChanged;
        // 
        // marketplaceLabel
        // 
        marketplaceLabel.AutoSize = true;
        marketplaceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        marketplaceLabel.Location = new System.Drawing.Point(85, 0);
        marketplaceLabel.Margin = new System.Windows.Forms.Padding(10, 0, 2, 0);
        marketplaceLabel.Name = "marketplaceLabel";
        marketplaceLabel.Size = new System.Drawing.Size(107, 26);
        marketplaceLabel.TabIndex = 56;
        marketplaceLabel.Text = "Target Marketplace";
        marketplaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
        tabHost.Controls.Add(inTransitPage);
        tabHost.Controls.Add(blackListPage);
        tabHost.Controls.Add(whiteListPage);
        tabHost.Controls.Add(favoritesPage);
        tabHost.Dock = System.Windows.Forms.DockStyle.Fill;
        tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.HotColor = System.Drawing.Color.Empty;
        tabHost.Location = new System.Drawing.Point(0, 87);
        tabHost.Margin = new System.Windows.Forms.Padding(0);
        tabHost.MinimumSize = new System.Drawing.Size(550, 110);
        tabHost.Name = "tabHost";
        tabHost.Padding = new System.Drawing.Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new System.Drawing.Size(1263, 574);
        tabHost.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
        tabHost.TabIndex = 86;
        tabHost.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        // 
        // opportunitiesPage
        // 
        opportunitiesPage.Controls.Add(opportunitiesTreeView);
        opportunitiesPage.Controls.Add(activeTopLayoutPanel);
        opportunitiesPage.Controls.Add(detailsSplitter);
        opportunitiesPage.Controls.Add(detailsBottomPanel);
        opportunitiesPage.Location = new System.Drawing.Point(4, 25);
        opportunitiesPage.Margin = new System.Windows.Forms.Padding(0);
        opportunitiesPage.Name = "opportunitiesPage";
        opportunitiesPage.Size = new System.Drawing.Size(1255, 545);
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
        activeTopLayoutPanel.Size = new System.Drawing.Size(1255, 34);
        activeTopLayoutPanel.TabIndex = 4;
        // 
        // detailsSplitter
        // 
        detailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        detailsSplitter.Location = new System.Drawing.Point(0, 390);
        detailsSplitter.Margin = new System.Windows.Forms.Padding(0);
        detailsSplitter.Name = "detailsSplitter";
        detailsSplitter.Size = new System.Drawing.Size(1255, 5);
        detailsSplitter.TabIndex = 7;
        detailsSplitter.TabStop = false;
        detailsSplitter.SplitterMoved += CalcBottomSplitter_SplitterMoved;
        // 
        // detailsBottomPanel
        // 
        detailsBottomPanel.Controls.Add(tradeOptionsPanel);
        detailsBottomPanel.Controls.Add(detailsVerticalSplitter);
        detailsBottomPanel.Controls.Add(regionalMarketsPanel);
        detailsBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        detailsBottomPanel.Location = new System.Drawing.Point(0, 395);
        detailsBottomPanel.Margin = new System.Windows.Forms.Padding(0);
        detailsBottomPanel.Name = "detailsBottomPanel";
        detailsBottomPanel.Size = new System.Drawing.Size(1255, 150);
        detailsBottomPanel.TabIndex = 8;
        // 
        // tradeOptionsPanel
        // 
        tradeOptionsPanel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
        tradeOptionsPanel.BuyOrderPageName = "Buy Orders";
        tradeOptionsPanel.BuyOrdersFirst = false;
        tradeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        tradeOptionsPanel.EmptyListMessage = "select an item to view orders";
        tradeOptionsPanel.HistoryRange = Workspace.Shared.MarketStatisticsRange.Days_180;
        tradeOptionsPanel.Location = new System.Drawing.Point(508, 0);
        tradeOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
        tradeOptionsPanel.Name = "tradeOptionsPanel";
        tradeOptionsPanel.SellOrderPageName = "Sell Orders";
        tradeOptionsPanel.Size = new System.Drawing.Size(747, 150);
        tradeOptionsPanel.SortBuyOrdersByPrice = true;
        tradeOptionsPanel.SortSellOrdersByPrice = false;
        tradeOptionsPanel.TabIndex = 44;
        // 
        // detailsVerticalSplitter
        // 
        detailsVerticalSplitter.Location = new System.Drawing.Point(503, 0);
        detailsVerticalSplitter.Margin = new System.Windows.Forms.Padding(0);
        detailsVerticalSplitter.Name = "detailsVerticalSplitter";
        detailsVerticalSplitter.Size = new System.Drawing.Size(5, 150);
        detailsVerticalSplitter.TabIndex = 7;
        detailsVerticalSplitter.TabStop = false;
        // 
        // regionalMarketsPanel
        // 
        regionalMarketsPanel.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
        regionalMarketsPanel.Dock = System.Windows.Forms.DockStyle.Left;
        regionalMarketsPanel.FirstMarketName = "Target Market";
        regionalMarketsPanel.Location = new System.Drawing.Point(0, 0);
        regionalMarketsPanel.Margin = new System.Windows.Forms.Padding(0);
        regionalMarketsPanel.Name = "regionalMarketsPanel";
        regionalMarketsPanel.SecondMarketName = "Source Market";
        regionalMarketsPanel.Size = new System.Drawing.Size(503, 150);
        regionalMarketsPanel.TabIndex = 9;
        // 
        // inTransitPage
        // 
        inTransitPage.Controls.Add(inTransitMainLayoutPanel);
        inTransitPage.Controls.Add(inTransitSplitter);
        inTransitPage.Controls.Add(inTransitImportPanel);
        inTransitPage.Location = new System.Drawing.Point(4, 25);
        inTransitPage.Margin = new System.Windows.Forms.Padding(0);
        inTransitPage.Name = "inTransitPage";
        inTransitPage.Size = new System.Drawing.Size(1255, 545);
        inTransitPage.TabIndex = 2;
        inTransitPage.Text = "In Transit";
        inTransitPage.UseVisualStyleBackColor = true;
        // 
        // inTransitMainLayoutPanel
        // 
        inTransitMainLayoutPanel.AutoSize = true;
        inTransitMainLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        inTransitMainLayoutPanel.ColumnCount = 3;
        inTransitMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        inTransitMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        inTransitMainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        inTransitMainLayoutPanel.Controls.Add(inTransitListView, 0, 2);
        inTransitMainLayoutPanel.Controls.Add(inTransitListSection, 0, 0);
        inTransitMainLayoutPanel.Controls.Add(inTransitClearButton, 1, 1);
        inTransitMainLayoutPanel.Controls.Add(inTransitAddButton, 0, 1);
        inTransitMainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        inTransitMainLayoutPanel.Location = new System.Drawing.Point(0, 104);
        inTransitMainLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        inTransitMainLayoutPanel.Name = "inTransitMainLayoutPanel";
        inTransitMainLayoutPanel.RowCount = 3;
        inTransitMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        inTransitMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        inTransitMainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        inTransitMainLayoutPanel.Size = new System.Drawing.Size(1255, 441);
        inTransitMainLayoutPanel.TabIndex = 15;
        // 
        // inTransitListView
        // 
        inTransitListView.AllColumns.Add(inTransitNameColumn);
        inTransitListView.AllColumns.Add(inTransitQuantityColumn);
        inTransitListView.AllColumns.Add(inTransitM3Column);
        inTransitListView.AllColumns.Add(inTransitFillColumn);
        inTransitListView.AllowColumnReorder = true;
        inTransitListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        inTransitListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { inTransitNameColumn, inTransitQuantityColumn, inTransitM3Column, inTransitFillColumn });
        inTransitMainLayoutPanel.SetColumnSpan(inTransitListView, 3);
        inTransitListView.Dock = System.Windows.Forms.DockStyle.Fill;
        inTransitListView.EmptyListMsg = "no items found";
        inTransitListView.FullRowSelect = true;
        inTransitListView.IncludeColumnHeadersInCopy = true;
        inTransitListView.Location = new System.Drawing.Point(2, 49);
        inTransitListView.Margin = new System.Windows.Forms.Padding(2);
        inTransitListView.Name = "inTransitListView";
        inTransitListView.ShowCommandMenuOnRightClick = true;
        inTransitListView.ShowGroups = false;
        inTransitListView.Size = new System.Drawing.Size(1251, 398);
        inTransitListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        inTransitListView.TabIndex = 39;
        inTransitListView.TriggerCellOverEventsWhenOverHeader = false;
        inTransitListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        inTransitListView.UseFilterIndicator = true;
        inTransitListView.UseFiltering = true;
        inTransitListView.UseOverlays = false;
        inTransitListView.View = System.Windows.Forms.View.Details;
        inTransitListView.VirtualMode = true;
        // 
        // inTransitNameColumn
        // 
        inTransitNameColumn.AspectName = "Name";
        inTransitNameColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        inTransitNameColumn.Hideable = false;
        inTransitNameColumn.MinimumWidth = 100;
        inTransitNameColumn.Text = "Name";
        inTransitNameColumn.Width = 100;
        // 
        // inTransitQuantityColumn
        // 
        inTransitQuantityColumn.AspectName = "Quantity";
        inTransitQuantityColumn.AspectToStringFormat = "{0:#,#}";
        inTransitQuantityColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        inTransitQuantityColumn.MinimumWidth = 70;
        inTransitQuantityColumn.Text = "Quantity";
        inTransitQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        inTransitQuantityColumn.Width = 70;
        // 
        // inTransitM3Column
        // 
        inTransitM3Column.AspectName = "Volume";
        inTransitM3Column.AspectToStringFormat = "{0:#,#}";
        inTransitM3Column.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        inTransitM3Column.MinimumWidth = 80;
        inTransitM3Column.Text = "Volume (m3)";
        inTransitM3Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        inTransitM3Column.Width = 80;
        // 
        // inTransitFillColumn
        // 
        inTransitFillColumn.FillsFreeSpace = true;
        inTransitFillColumn.Groupable = false;
        inTransitFillColumn.Hideable = false;
        inTransitFillColumn.ShowTextInHeader = false;
        inTransitFillColumn.Sortable = false;
        inTransitFillColumn.Text = "Fill column";
        inTransitFillColumn.UseFiltering = false;
        // 
        // inTransitListSection
        // 
        inTransitListSection.AutoSize = true;
        inTransitMainLayoutPanel.SetColumnSpan(inTransitListSection, 2);
        inTransitListSection.Dock = System.Windows.Forms.DockStyle.Fill;
        inTransitListSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        inTransitListSection.Location = new System.Drawing.Point(3, 5);
        inTransitListSection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
        inTransitListSection.Name = "inTransitListSection";
        inTransitListSection.Size = new System.Drawing.Size(242, 15);
        inTransitListSection.TabIndex = 16;
        inTransitListSection.Text = "I N - T R A N S I T   L I S T";
        inTransitListSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // inTransitClearButton
        // 
        inTransitClearButton.AutoSize = true;
        inTransitClearButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        inTransitClearButton.Dock = System.Windows.Forms.DockStyle.Fill;
        inTransitClearButton.Location = new System.Drawing.Point(130, 21);
        inTransitClearButton.Margin = new System.Windows.Forms.Padding(1);
        inTransitClearButton.Name = "inTransitClearButton";
        inTransitClearButton.Size = new System.Drawing.Size(117, 25);
        inTransitClearButton.TabIndex = 15;
        inTransitClearButton.Text = "Clear In-Transit List";
        inTransitClearButton.UseVisualStyleBackColor = true;
        inTransitClearButton.Click += InTransitClearButton_Click;
        // 
        // inTransitAddButton
        // 
        inTransitAddButton.AutoSize = true;
        inTransitAddButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        inTransitAddButton.Dock = System.Windows.Forms.DockStyle.Fill;
        inTransitAddButton.Location = new System.Drawing.Point(1, 21);
        inTransitAddButton.Margin = new System.Windows.Forms.Padding(1);
        inTransitAddButton.Name = "inTransitAddButton";
        inTransitAddButton.Size = new System.Drawing.Size(127, 25);
        inTransitAddButton.TabIndex = 14;
        inTransitAddButton.Text = "Add To In-Transit List";
        inTransitAddButton.UseVisualStyleBackColor = true;
        inTransitAddButton.Click += InTransitAddButton_Click;
        // 
        // inTransitSplitter
        // 
        inTransitSplitter.Dock = System.Windows.Forms.DockStyle.Top;
        inTransitSplitter.Location = new System.Drawing.Point(0, 100);
        inTransitSplitter.Margin = new System.Windows.Forms.Padding(2);
        inTransitSplitter.Name = "inTransitSplitter";
        inTransitSplitter.Size = new System.Drawing.Size(1255, 4);
        inTransitSplitter.TabIndex = 14;
        inTransitSplitter.TabStop = false;
        // 
        // inTransitImportPanel
        // 
        inTransitImportPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        inTransitImportPanel.ColumnCount = 3;
        inTransitImportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        inTransitImportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        inTransitImportPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        inTransitImportPanel.Controls.Add(pasteButton, 0, 0);
        inTransitImportPanel.Controls.Add(pasteBox, 0, 1);
        inTransitImportPanel.Dock = System.Windows.Forms.DockStyle.Top;
        inTransitImportPanel.Location = new System.Drawing.Point(0, 0);
        inTransitImportPanel.Margin = new System.Windows.Forms.Padding(0);
        inTransitImportPanel.Name = "inTransitImportPanel";
        inTransitImportPanel.RowCount = 2;
        inTransitImportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        inTransitImportPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        inTransitImportPanel.Size = new System.Drawing.Size(1255, 100);
        inTransitImportPanel.TabIndex = 13;
        // 
        // pasteButton
        // 
        pasteButton.AutoSize = true;
        pasteButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        pasteButton.Dock = System.Windows.Forms.DockStyle.Fill;
        pasteButton.Location = new System.Drawing.Point(1, 1);
        pasteButton.Margin = new System.Windows.Forms.Padding(1);
        pasteButton.Name = "pasteButton";
        pasteButton.Size = new System.Drawing.Size(129, 25);
        pasteButton.TabIndex = 13;
        pasteButton.Text = "Paste from Clipboard";
        pasteButton.UseVisualStyleBackColor = true;
        pasteButton.Click += PasteButton_Click;
        // 
        // pasteBox
        // 
        inTransitImportPanel.SetColumnSpan(pasteBox, 3);
        pasteBox.Dock = System.Windows.Forms.DockStyle.Fill;
        pasteBox.Location = new System.Drawing.Point(1, 28);
        pasteBox.Margin = new System.Windows.Forms.Padding(1);
        pasteBox.Multiline = true;
        pasteBox.Name = "pasteBox";
        pasteBox.PlaceholderText = "paste in-transit items here";
        pasteBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        pasteBox.Size = new System.Drawing.Size(1253, 71);
        pasteBox.TabIndex = 11;
        pasteBox.WordWrap = false;
        // 
        // blackListPage
        // 
        blackListPage.Location = new System.Drawing.Point(4, 25);
        blackListPage.Margin = new System.Windows.Forms.Padding(0);
        blackListPage.Name = "blackListPage";
        blackListPage.Size = new System.Drawing.Size(1255, 545);
        blackListPage.TabIndex = 3;
        blackListPage.Text = "Blacklist";
        blackListPage.UseVisualStyleBackColor = true;
        // 
        // whiteListPage
        // 
        whiteListPage.Location = new System.Drawing.Point(4, 25);
        whiteListPage.Margin = new System.Windows.Forms.Padding(0);
        whiteListPage.Name = "whiteListPage";
        whiteListPage.Size = new System.Drawing.Size(1255, 545);
        whiteListPage.TabIndex = 4;
        whiteListPage.Text = "Whitelist";
        whiteListPage.UseVisualStyleBackColor = true;
        // 
        // favoritesPage
        // 
        favoritesPage.Location = new System.Drawing.Point(4, 25);
        favoritesPage.Margin = new System.Windows.Forms.Padding(0);
        favoritesPage.Name = "favoritesPage";
        favoritesPage.Size = new System.Drawing.Size(1255, 545);
        favoritesPage.TabIndex = 5;
        favoritesPage.Text = "Favorites";
        favoritesPage.UseVisualStyleBackColor = true;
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
        // shoppingContextMenu
        // 
        shoppingContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { shopCopyForMultiBuyMenuItem });
        shoppingContextMenu.Name = "shoppingContextMenu";
        shoppingContextMenu.Size = new System.Drawing.Size(172, 26);
        // 
        // shopCopyForMultiBuyMenuItem
        // 
        shopCopyForMultiBuyMenuItem.Name = "shopCopyForMultiBuyMenuItem";
        shopCopyForMultiBuyMenuItem.Size = new System.Drawing.Size(171, 22);
        shopCopyForMultiBuyMenuItem.Text = "Copy for MultiBuy";
        // 
        // canvasContextMenu
        // 
        canvasContextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
        canvasContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { openInGameMarketMenuItem, blacklistMenuSeparator, addToBlacklistMenuItem, removeFromBlacklistMenuItem, toolStripSeparator2, addToWhitelistMenuItem, removeFromWhitelistMenuItem });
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
        // RegionTraderPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(1263, 661);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new System.Windows.Forms.Padding(2);
        Name = "RegionTraderPane";
        Text = "Regional Day-Trader";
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
        simpleLayoutPanel.ResumeLayout(false);
        simpleLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)minIskPerVolValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)minDemandValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)orderMarginCutoffValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemProfitFilterValue).EndInit();
        riskPage.ResumeLayout(false);
        riskPage.PerformLayout();
        riskLayoutPanel.ResumeLayout(false);
        riskLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)limitSellPriceValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)minPeriodRoiValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)priceHistoryValue).EndInit();
        assetsOrdersPage.ResumeLayout(false);
        assetsOrdersPage.PerformLayout();
        marketLayoutPanel.ResumeLayout(false);
        marketLayoutPanel.PerformLayout();
        haulingPage.ResumeLayout(false);
        haulingPage.PerformLayout();
        haulingLayoutPanel.ResumeLayout(false);
        haulingLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)haulM3Value).EndInit();
        ((System.ComponentModel.ISupportInitialize)paneIcon).EndInit();
        tabHost.ResumeLayout(false);
        opportunitiesPage.ResumeLayout(false);
        opportunitiesPage.PerformLayout();
        activeTopLayoutPanel.ResumeLayout(false);
        activeTopLayoutPanel.PerformLayout();
        detailsBottomPanel.ResumeLayout(false);
        inTransitPage.ResumeLayout(false);
        inTransitPage.PerformLayout();
        inTransitMainLayoutPanel.ResumeLayout(false);
        inTransitMainLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)inTransitListView).EndInit();
        inTransitImportPanel.ResumeLayout(false);
        inTransitImportPanel.PerformLayout();
        shoppingContextMenu.ResumeLayout(false);
        canvasContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
    private System.Windows.Forms.PictureBox paneIcon;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.Button refreshActiveButton;
    private BrightIdeasSoftware.OLVColumn olvFillColumn;
    private BrightIdeasSoftware.OLVColumn olvM3Column;
    private Controls.TabControlPlus tabHost;
    private System.Windows.Forms.TabPage opportunitiesPage;
    private System.Windows.Forms.Button collapseActiveButton;
    private System.Windows.Forms.Splitter detailsSplitter;
    private System.Windows.Forms.Panel detailsBottomPanel;
    private Workspace.Shared.TradeOptionsPanel tradeOptionsPanel;
    private System.Windows.Forms.Splitter detailsVerticalSplitter;
    private BrightIdeasSoftware.OLVColumn olvNowMarginColumn;
    private BrightIdeasSoftware.OLVColumn olvNowSpreadColumn;
    private Workspace.Shared.RegionalMarketsPanel regionalMarketsPanel;
    private Utils.MyTreeView opportunitiesTreeView;
    private System.Windows.Forms.TextBox searchActiveBox;
    private System.Windows.Forms.Timer searchActiveTimer;
    private BrightIdeasSoftware.OLVColumn olvCheckColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetDaysOfSupplyColumn;
    private System.Windows.Forms.TabPage filtersPage;
    private Controls.TabControlPlus topPanelTabHost;
    private Controls.CurrencyUpDown minDemandValue;
    private System.Windows.Forms.Label minDemandLabel;
    private Controls.CurrencyUpDown orderMarginCutoffValue;
    private System.Windows.Forms.Label orderMarginCutoffLabel;
    private Controls.CurrencyUpDown itemProfitFilterValue;
    private System.Windows.Forms.Label itemProfitFilterLabel;
    private System.Windows.Forms.CheckBox publishedOnlyCheck;
    private Controls.CurrencyUpDown purchaseVolValue;
    private System.Windows.Forms.Label purchaseVolLabel;
    private System.Windows.Forms.CheckBox useRegionStatsCheck;
    private System.Windows.Forms.ComboBox marketplaceCombo;
    private System.Windows.Forms.Label marketplaceLabel;
    private System.Windows.Forms.TableLayoutPanel simpleLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel generalLayoutPanel;
    private System.Windows.Forms.Button updateMarketsButton;
    private Controls.CurrencyUpDown maxCapitalValue;
    private System.Windows.Forms.CheckBox maxCapitalCheck;
    private System.Windows.Forms.Label maxCapitalLabel;
    private System.Windows.Forms.TabPage purchaseVolumePage;
    private System.Windows.Forms.TabPage assetsOrdersPage;
    private System.Windows.Forms.TableLayoutPanel marketLayoutPanel;
    private System.Windows.Forms.CheckBox itemProfitFilterCheck;
    private System.Windows.Forms.CheckBox minDemandCheck;
    private System.Windows.Forms.CheckBox orderMarginCutoffCheck;
    private BrightIdeasSoftware.OLVColumn olvCapitalReqColumn;
    private System.Windows.Forms.Label ordersGroupLabel;
    private System.Windows.Forms.ComboBox ordersGroupCombo;
    private System.Windows.Forms.Label assetsScopeLabel;
    private System.Windows.Forms.ComboBox assetsScopeCombo;
    private System.Windows.Forms.ComboBox sourceRegionCombo;
    private System.Windows.Forms.Label sourceRegionLabel;
    private System.Windows.Forms.ComboBox securityCombo;
    private System.Windows.Forms.Label securityLabel;
    private System.Windows.Forms.CheckBox useBlacklistCheck;
    private System.Windows.Forms.CheckBox useWhitelistCheck;
    private System.Windows.Forms.TextBox expires;
    private System.Windows.Forms.Label expiresLabel;
    private System.Windows.Forms.TextBox lastModified;
    private System.Windows.Forms.Label lastModifiedLabel;
    private BrightIdeasSoftware.OLVColumn olvAssetsColumn;
    private System.Windows.Forms.CheckBox favoritesCheck;
    private BrightIdeasSoftware.OLVColumn olvTargetSellPriceColumn;
    private BrightIdeasSoftware.OLVColumn olvSourceAvgPriceColumn;
    private System.Windows.Forms.TabPage haulingPage;
    private System.Windows.Forms.TableLayoutPanel haulingLayoutPanel;
    private Controls.CurrencyUpDown haulM3Value;
    private System.Windows.Forms.CheckBox haulM3Check;
    private System.Windows.Forms.Label haulM3Label;
    private BrightIdeasSoftware.OLVColumn olvActiveOrdersColumn;
    private BrightIdeasSoftware.OLVColumn olvOpenInGameColumn;
    private BrightIdeasSoftware.OLVColumn olvIskPerM3Column;
    private BrightIdeasSoftware.OLVColumn olvRoiNowColumn;
    private System.Windows.Forms.TabPage riskPage;
    private System.Windows.Forms.TableLayoutPanel riskLayoutPanel;
    private Controls.CurrencyUpDown minPeriodRoiValue;
    private System.Windows.Forms.CheckBox minPeriodRoiCheck;
    private System.Windows.Forms.Label minPeriodRoiLabel;
    private Controls.CurrencyUpDown priceHistoryValue;
    private System.Windows.Forms.Label priceHistoryLabel;
    private BrightIdeasSoftware.OLVColumn olvRoiPeriodColumn;
    private BrightIdeasSoftware.OLVColumn olvPurchaseDemandColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetDailyTradeVolColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetSupplyUnitsColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetNowProfitColumn;
    private BrightIdeasSoftware.OLVColumn olvSourceUnitsColumn;
    private BrightIdeasSoftware.OLVColumn olvRegionColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetPeriodPriceColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetPeriodLowColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetPeriodHiColumn;
    private BrightIdeasSoftware.OLVColumn olvTargetPeriodProfitColumn;
    private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
    private Controls.CurrencyUpDown minIskPerVolValue;
    private System.Windows.Forms.CheckBox minIskPerVolCheck;
    private System.Windows.Forms.Label minIskPerVolLabel;
    private BrightIdeasSoftware.OLVColumn olvItemCountColumn;
    private BrightIdeasSoftware.OLVColumn olvShippingCostColumn;
    private BrightIdeasSoftware.OLVColumn olvGroupColumn;
    private BrightIdeasSoftware.OLVColumn olvCategoryColumn;
    private System.Windows.Forms.TabPage whiteListPage;
    private System.Windows.Forms.TabPage blackListPage;
    private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
    private System.Windows.Forms.TabPage inTransitPage;
    private System.Windows.Forms.TableLayoutPanel inTransitImportPanel;
    private System.Windows.Forms.Button pasteButton;
    public System.Windows.Forms.TextBox pasteBox;
    private BrightIdeasSoftware.FastObjectListView inTransitListView;
    private BrightIdeasSoftware.OLVColumn inTransitNameColumn;
    private BrightIdeasSoftware.OLVColumn inTransitQuantityColumn;
    private BrightIdeasSoftware.OLVColumn inTransitM3Column;
    private BrightIdeasSoftware.OLVColumn inTransitFillColumn;
    private System.Windows.Forms.TableLayoutPanel inTransitMainLayoutPanel;
    private System.Windows.Forms.Button inTransitClearButton;
    private System.Windows.Forms.Button inTransitAddButton;
    private System.Windows.Forms.Label inTransitListSection;
    private System.Windows.Forms.Splitter inTransitSplitter;
    private System.Windows.Forms.TableLayoutPanel activeTopLayoutPanel;
    private System.Windows.Forms.CheckBox flagExtremePriceCheck;
    private BrightIdeasSoftware.OLVColumn olvInTransitColumn;
    private System.Windows.Forms.TabPage favoritesPage;
    private System.Windows.Forms.Label flagExtremePricesLabel;
    private System.Windows.Forms.Label limitSellPriceLabel;
    private Controls.CurrencyUpDown limitSellPriceValue;
    private System.Windows.Forms.CheckBox limitSellPriceCheck;
    private BrightIdeasSoftware.OLVColumn olvFavColumn;
    private System.Windows.Forms.ContextMenuStrip shoppingContextMenu;
    private System.Windows.Forms.ToolStripMenuItem shopCopyForMultiBuyMenuItem;
    private System.Windows.Forms.ContextMenuStrip canvasContextMenu;
    private System.Windows.Forms.ToolStripMenuItem openInGameMarketMenuItem;
    private System.Windows.Forms.ToolStripSeparator blacklistMenuSeparator;
    private System.Windows.Forms.ToolStripMenuItem addToBlacklistMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeFromBlacklistMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem addToWhitelistMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeFromWhitelistMenuItem;
}
