namespace GalraTec.Core.UI.Workspace.Industry.Calc;

public partial class IndustryCalcPane
{
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        calcTreeView = new Utils.MyTreeView();
        olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
        olvCheckColumn = new BrightIdeasSoftware.OLVColumn();
        olvFavColumn = new BrightIdeasSoftware.OLVColumn();
        olvTaskColumn = new BrightIdeasSoftware.OLVColumn();
        olvBpOwner = new BrightIdeasSoftware.OLVColumn();
        olvDurationColumn = new BrightIdeasSoftware.OLVColumn();
        olvBaseValueColumn = new BrightIdeasSoftware.OLVColumn();
        olvManuGroupColumn = new BrightIdeasSoftware.OLVColumn();
        olvDemandColumn = new BrightIdeasSoftware.OLVColumn();
        olvDaysOfSupplyColumn = new BrightIdeasSoftware.OLVColumn();
        olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        olvCostColumn = new BrightIdeasSoftware.OLVColumn();
        olvShippingColumn = new BrightIdeasSoftware.OLVColumn();
        olvCostPerItemColumn = new BrightIdeasSoftware.OLVColumn();
        olvCostPerRunColumn = new BrightIdeasSoftware.OLVColumn();
        olvRevenuePerItemColumn = new BrightIdeasSoftware.OLVColumn();
        olvRevenuePerRunColumn = new BrightIdeasSoftware.OLVColumn();
        olvRevenueColumn = new BrightIdeasSoftware.OLVColumn();
        olvProfitsPerItemColumn = new BrightIdeasSoftware.OLVColumn();
        olvProfitsPerRunColumn = new BrightIdeasSoftware.OLVColumn();
        olvProfitsPerLPColumn = new BrightIdeasSoftware.OLVColumn();
        olvProfitsColumn = new BrightIdeasSoftware.OLVColumn();
        olvTaxColumn = new BrightIdeasSoftware.OLVColumn();
        olvROIColumn = new BrightIdeasSoftware.OLVColumn();
        olvMarginColumn = new BrightIdeasSoftware.OLVColumn();
        olvIskHourColumn = new BrightIdeasSoftware.OLVColumn();
        olvM3Column = new BrightIdeasSoftware.OLVColumn();
        olvIskM3Column = new BrightIdeasSoftware.OLVColumn();
        olvRunsColumn = new BrightIdeasSoftware.OLVColumn();
        olvMeColumn = new BrightIdeasSoftware.OLVColumn();
        olvItemGroupColumn = new BrightIdeasSoftware.OLVColumn();
        olvItemCategoryColumn = new BrightIdeasSoftware.OLVColumn();
        olvTeColumn = new BrightIdeasSoftware.OLVColumn();
        olvMetaGroupColumn = new BrightIdeasSoftware.OLVColumn();
        olvFillColumn = new BrightIdeasSoftware.OLVColumn();
        topPanel = new System.Windows.Forms.Panel();
        topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        relicCombo = new System.Windows.Forms.ComboBox();
        relicLabel = new System.Windows.Forms.Label();
        decryptorCombo = new System.Windows.Forms.ComboBox();
        decryptorLabel = new System.Windows.Forms.Label();
        skillsCombo = new System.Windows.Forms.ComboBox();
        skillsLabel = new System.Windows.Forms.Label();
        profileCombo = new System.Windows.Forms.ComboBox();
        profileLabel = new System.Windows.Forms.Label();
        topPanelTabHost = new GalraTec.Controls.TabControlPlus();
        simplePage = new System.Windows.Forms.TabPage();
        simpleLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        sciLabel = new System.Windows.Forms.Label();
        sciResTeLabel = new System.Windows.Forms.Label();
        sciResTeValue = new GalraTec.Controls.CurrencyUpDown();
        sciResMeLabel = new System.Windows.Forms.Label();
        sciResMeValue = new GalraTec.Controls.CurrencyUpDown();
        sciInventLabel = new System.Windows.Forms.Label();
        sciInventValue = new GalraTec.Controls.CurrencyUpDown();
        sciReactLabel = new System.Windows.Forms.Label();
        sciReactValue = new GalraTec.Controls.CurrencyUpDown();
        sciCopyValue = new GalraTec.Controls.CurrencyUpDown();
        sciCopyLabel = new System.Windows.Forms.Label();
        sciManuLabel = new System.Windows.Forms.Label();
        sciManuValue = new GalraTec.Controls.CurrencyUpDown();
        simpleTaxValue = new GalraTec.Controls.CurrencyUpDown();
        simpleTaxLabel = new System.Windows.Forms.Label();
        simpleCostBonusValue = new GalraTec.Controls.CurrencyUpDown();
        simpleCostBonusLabel = new System.Windows.Forms.Label();
        simpleTeLabel = new System.Windows.Forms.Label();
        simpleTeValue = new GalraTec.Controls.CurrencyUpDown();
        simpleMeLabel = new System.Windows.Forms.Label();
        simpleMeValue = new GalraTec.Controls.CurrencyUpDown();
        simpleFacilityLabel = new System.Windows.Forms.Label();
        simpleSystemLabel = new System.Windows.Forms.Label();
        simpleFacilityCombo = new System.Windows.Forms.ComboBox();
        simpleSystemCombo = new System.Windows.Forms.ComboBox();
        alphaTaxCheck = new System.Windows.Forms.CheckBox();
        marketPage = new System.Windows.Forms.TabPage();
        marketLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        priceOverridesCheck = new System.Windows.Forms.CheckBox();
        salesCombo = new System.Windows.Forms.ComboBox();
        salesLabel = new System.Windows.Forms.Label();
        procurementCombo = new System.Windows.Forms.ComboBox();
        procurementLabel = new System.Windows.Forms.Label();
        settingsPage = new System.Windows.Forms.TabPage();
        settingsPanel = new System.Windows.Forms.TableLayoutPanel();
        propagateInventionTimeCheck = new System.Windows.Forms.CheckBox();
        whitelistCheck = new System.Windows.Forms.CheckBox();
        blacklistCheck = new System.Windows.Forms.CheckBox();
        buildMaterialsIfProfitableCheck = new System.Windows.Forms.CheckBox();
        propagateCopyTimeCheck = new System.Windows.Forms.CheckBox();
        propagateTimeCheck = new System.Windows.Forms.CheckBox();
        rankDecryptorsCheck = new System.Windows.Forms.CheckBox();
        inventCheck = new System.Windows.Forms.CheckBox();
        buildMaterialsIfSkilled = new System.Windows.Forms.CheckBox();
        buildMaterialsCheck = new System.Windows.Forms.CheckBox();
        copyCostCheck = new System.Windows.Forms.CheckBox();
        hideInUseCheck = new System.Windows.Forms.CheckBox();
        stackCheck = new System.Windows.Forms.CheckBox();
        advFiltersPage = new System.Windows.Forms.TabPage();
        advFiltersPanel = new System.Windows.Forms.TableLayoutPanel();
        advDoSupplyValue = new System.Windows.Forms.NumericUpDown();
        advDoSupplyCheck = new System.Windows.Forms.CheckBox();
        advDoSupplyLabel = new System.Windows.Forms.Label();
        advMinIskHourCheck = new System.Windows.Forms.CheckBox();
        advMinIskHourLabel = new System.Windows.Forms.Label();
        advMinIskHourValue = new System.Windows.Forms.NumericUpDown();
        advMinProfitCheck = new System.Windows.Forms.CheckBox();
        advMinProfitLabel = new System.Windows.Forms.Label();
        advMinProfitValue = new System.Windows.Forms.NumericUpDown();
        advMinRoiCheck = new System.Windows.Forms.CheckBox();
        advMinTradeVolCheck = new System.Windows.Forms.CheckBox();
        advMinRoiValue = new GalraTec.Controls.CurrencyUpDown();
        advMinRoiLabel = new System.Windows.Forms.Label();
        advCanBuildLabel = new System.Windows.Forms.Label();
        advCanBuildMaterialsCheck = new System.Windows.Forms.CheckBox();
        advCanBuildSkillsCheck = new System.Windows.Forms.CheckBox();
        advTradeVolLabel = new System.Windows.Forms.Label();
        advTradeVolValue = new System.Windows.Forms.NumericUpDown();
        advBpLocPanel = new System.Windows.Forms.TableLayoutPanel();
        bpLocationLabel = new System.Windows.Forms.Label();
        bpLocationCombo = new System.Windows.Forms.ComboBox();
        researchPage = new System.Windows.Forms.TabPage();
        customSciPanel = new System.Windows.Forms.TableLayoutPanel();
        includeResearchCheck = new System.Windows.Forms.CheckBox();
        teValue = new GalraTec.Controls.CurrencyUpDown();
        teLabel = new System.Windows.Forms.Label();
        meValue = new GalraTec.Controls.CurrencyUpDown();
        meLabel = new System.Windows.Forms.Label();
        blueprintDefaultLabel = new System.Windows.Forms.Label();
        strategyPage = new System.Windows.Forms.TabPage();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        stratOnlySplitSubJobsCheck = new System.Windows.Forms.CheckBox();
        stratJobTimeSlackValue = new GalraTec.Controls.CurrencyUpDown();
        stratJobTimeSlackLabel = new System.Windows.Forms.Label();
        stratExcessOptimizeSection = new System.Windows.Forms.Label();
        stratJobDurationSection = new System.Windows.Forms.Label();
        stratMinDurationValue = new GalraTec.Controls.CurrencyUpDown();
        stratMinDurationCheck = new System.Windows.Forms.CheckBox();
        stratMinDurationLabel = new System.Windows.Forms.Label();
        stratMaxDurationValue = new GalraTec.Controls.CurrencyUpDown();
        stratMaxDurationCheck = new System.Windows.Forms.CheckBox();
        stratMaxDurationLabel = new System.Windows.Forms.Label();
        stratVolumeSection = new System.Windows.Forms.Label();
        stratMaxRunsCheck = new System.Windows.Forms.CheckBox();
        stratDemandBuildRatioValue = new GalraTec.Controls.CurrencyUpDown();
        stratDemandBuildRatioCheck = new System.Windows.Forms.CheckBox();
        stratDemandBuildRatioLabel = new System.Windows.Forms.Label();
        haulingPage = new System.Windows.Forms.TabPage();
        haulingLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        haulToMarketValue = new GalraTec.Controls.CurrencyUpDown();
        haulToMarketCheck = new System.Windows.Forms.CheckBox();
        haulToMarketLabel = new System.Windows.Forms.Label();
        haulToMarketSection = new System.Windows.Forms.Label();
        haulFromMarketSection = new System.Windows.Forms.Label();
        haulFromMarketValue = new GalraTec.Controls.CurrencyUpDown();
        haulFromMarketCheck = new System.Windows.Forms.CheckBox();
        haulFromMarketLabel = new System.Windows.Forms.Label();
        filterPanel = new System.Windows.Forms.TableLayoutPanel();
        structuresCheck = new System.Windows.Forms.CheckBox();
        implantsCheck = new System.Windows.Forms.CheckBox();
        boosterCheck = new System.Windows.Forms.CheckBox();
        deployableCheck = new System.Windows.Forms.CheckBox();
        componentCheck = new System.Windows.Forms.CheckBox();
        chargesCheck = new System.Windows.Forms.CheckBox();
        reactionsCheck = new System.Windows.Forms.CheckBox();
        shipsCheck = new System.Windows.Forms.CheckBox();
        modulesCheck = new System.Windows.Forms.CheckBox();
        rigsCheck = new System.Windows.Forms.CheckBox();
        dronesCheck = new System.Windows.Forms.CheckBox();
        tech1Check = new System.Windows.Forms.CheckBox();
        tech2Check = new System.Windows.Forms.CheckBox();
        tech3Check = new System.Windows.Forms.CheckBox();
        storylineCheck = new System.Windows.Forms.CheckBox();
        factionCheck = new System.Windows.Forms.CheckBox();
        miscCheck = new System.Windows.Forms.CheckBox();
        smallCheck = new System.Windows.Forms.CheckBox();
        mediumCheck = new System.Windows.Forms.CheckBox();
        largeCheck = new System.Windows.Forms.CheckBox();
        xlargeCheck = new System.Windows.Forms.CheckBox();
        unisizeCheck = new System.Windows.Forms.CheckBox();
        otherCheck = new System.Windows.Forms.CheckBox();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        ownedLabel = new System.Windows.Forms.Label();
        ownedOptionsCombo = new System.Windows.Forms.ComboBox();
        allCheckButton = new System.Windows.Forms.Button();
        bpcCheck = new System.Windows.Forms.CheckBox();
        originalsCheck = new System.Windows.Forms.CheckBox();
        includeFavoritesCheck = new System.Windows.Forms.CheckBox();
        lpStoreCheck = new System.Windows.Forms.CheckBox();
        includeUnownedCheck = new System.Windows.Forms.CheckBox();
        collapseButton = new System.Windows.Forms.Button();
        searchBox = new System.Windows.Forms.TextBox();
        refreshCanvasButton = new System.Windows.Forms.Button();
        tabHost = new GalraTec.Controls.TabControlPlus();
        canvasPage = new System.Windows.Forms.TabPage();
        calcTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        addToLedgerButton = new System.Windows.Forms.Button();
        checkAllButton = new System.Windows.Forms.Button();
        clearCheckedButton = new System.Windows.Forms.Button();
        clearFiltersButton = new System.Windows.Forms.Button();
        calcBottomSplitter = new System.Windows.Forms.Splitter();
        calcBottomPanel = new System.Windows.Forms.Panel();
        calcDetailsTabHost = new GalraTec.Controls.TabControlPlus();
        sellPage = new System.Windows.Forms.TabPage();
        sellPricesListView = new BrightIdeasSoftware.FastObjectListView();
        sellOptionsRegionColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsOwnerColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsPriceColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsPriceRatioColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsPriceMaxColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsProfitColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsRoiColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsAvgTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsAvgTradePriceColumn = new BrightIdeasSoftware.OLVColumn();
        sellOptionsFillColumn = new BrightIdeasSoftware.OLVColumn();
        buyPage = new System.Windows.Forms.TabPage();
        buyPricesListView = new BrightIdeasSoftware.FastObjectListView();
        buyOptionsRegionColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsOwnerColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsPriceColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsPriceRatioColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsPriceMinColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsProfitColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsRoiColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsAvgTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsAvgTradePriceColumn = new BrightIdeasSoftware.OLVColumn();
        buyOptionsFillColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingPage = new System.Windows.Forms.TabPage();
        shoppingTreeView = new BrightIdeasSoftware.TreeListView();
        shoppingNameColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingUnitSizeColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingTotalVolumeColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingValueColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingHaveColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingBuyColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingCostColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingBuyVolumeColumn = new BrightIdeasSoftware.OLVColumn();
        shoppingFillColumn = new BrightIdeasSoftware.OLVColumn();
        warehouseSplitter = new System.Windows.Forms.Splitter();
        warehousePanel = new Shared.WarehousePanel2();
        profilesPage = new System.Windows.Forms.TabPage();
        blacklistPage = new System.Windows.Forms.TabPage();
        whitelistPage = new System.Windows.Forms.TabPage();
        favoritesPage = new System.Windows.Forms.TabPage();
        priceOverridesPage = new System.Windows.Forms.TabPage();
        canvasContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        openInGameMarketMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        blacklistMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
        addBlankBpToCanvasMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        addToBlacklistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        removeFromBlacklistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        addToWhitelistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        removeFromWhitelistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        toolTip = new System.Windows.Forms.ToolTip(components);
        searchBoxTimer = new System.Windows.Forms.Timer(components);
        shoppingContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
        shopCopyForMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        shopTotalMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        shopDeltaMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)calcTreeView).BeginInit();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        topPanelTabHost.SuspendLayout();
        simplePage.SuspendLayout();
        simpleLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sciResTeValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sciResMeValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sciInventValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sciReactValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sciCopyValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)sciManuValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)simpleTaxValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)simpleCostBonusValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)simpleTeValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)simpleMeValue).BeginInit();
        marketPage.SuspendLayout();
        marketLayoutPanel.SuspendLayout();
        settingsPage.SuspendLayout();
        settingsPanel.SuspendLayout();
        advFiltersPage.SuspendLayout();
        advFiltersPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)advDoSupplyValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)advMinIskHourValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)advMinProfitValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)advMinRoiValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)advTradeVolValue).BeginInit();
        advBpLocPanel.SuspendLayout();
        researchPage.SuspendLayout();
        customSciPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)teValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)meValue).BeginInit();
        strategyPage.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)stratJobTimeSlackValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stratMinDurationValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stratMaxDurationValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)stratDemandBuildRatioValue).BeginInit();
        haulingPage.SuspendLayout();
        haulingLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)haulToMarketValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)haulFromMarketValue).BeginInit();
        filterPanel.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        tabHost.SuspendLayout();
        canvasPage.SuspendLayout();
        calcTopLayoutPanel.SuspendLayout();
        calcBottomPanel.SuspendLayout();
        calcDetailsTabHost.SuspendLayout();
        sellPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)sellPricesListView).BeginInit();
        buyPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)buyPricesListView).BeginInit();
        shoppingPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)shoppingTreeView).BeginInit();
        canvasContextMenu.SuspendLayout();
        shoppingContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // calcTreeView
        // 
        calcTreeView.AllColumns.Add(olvItemNameColumn);
        calcTreeView.AllColumns.Add(olvCheckColumn);
        calcTreeView.AllColumns.Add(olvFavColumn);
        calcTreeView.AllColumns.Add(olvTaskColumn);
        calcTreeView.AllColumns.Add(olvBpOwner);
        calcTreeView.AllColumns.Add(olvDurationColumn);
        calcTreeView.AllColumns.Add(olvBaseValueColumn);
        calcTreeView.AllColumns.Add(olvManuGroupColumn);
        calcTreeView.AllColumns.Add(olvDemandColumn);
        calcTreeView.AllColumns.Add(olvDaysOfSupplyColumn);
        calcTreeView.AllColumns.Add(olvQuantityColumn);
        calcTreeView.AllColumns.Add(olvCostColumn);
        calcTreeView.AllColumns.Add(olvShippingColumn);
        calcTreeView.AllColumns.Add(olvCostPerItemColumn);
        calcTreeView.AllColumns.Add(olvCostPerRunColumn);
        calcTreeView.AllColumns.Add(olvRevenuePerItemColumn);
        calcTreeView.AllColumns.Add(olvRevenuePerRunColumn);
        calcTreeView.AllColumns.Add(olvRevenueColumn);
        calcTreeView.AllColumns.Add(olvProfitsPerItemColumn);
        calcTreeView.AllColumns.Add(olvProfitsPerRunColumn);
        calcTreeView.AllColumns.Add(olvProfitsPerLPColumn);
        calcTreeView.AllColumns.Add(olvProfitsColumn);
        calcTreeView.AllColumns.Add(olvTaxColumn);
        calcTreeView.AllColumns.Add(olvROIColumn);
        calcTreeView.AllColumns.Add(olvMarginColumn);
        calcTreeView.AllColumns.Add(olvIskHourColumn);
        calcTreeView.AllColumns.Add(olvM3Column);
        calcTreeView.AllColumns.Add(olvIskM3Column);
        calcTreeView.AllColumns.Add(olvRunsColumn);
        calcTreeView.AllColumns.Add(olvMeColumn);
        calcTreeView.AllColumns.Add(olvItemGroupColumn);
        calcTreeView.AllColumns.Add(olvItemCategoryColumn);
        calcTreeView.AllColumns.Add(olvTeColumn);
        calcTreeView.AllColumns.Add(olvMetaGroupColumn);
        calcTreeView.AllColumns.Add(olvFillColumn);
        calcTreeView.AllowColumnReorder = true;
        calcTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
        calcTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        calcTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvItemNameColumn, olvCheckColumn, olvFavColumn, olvTaskColumn, olvBaseValueColumn, olvDurationColumn, olvDemandColumn, olvDaysOfSupplyColumn, olvQuantityColumn, olvRunsColumn, olvROIColumn, olvCostColumn, olvShippingColumn, olvRevenueColumn, olvTaxColumn, olvProfitsColumn, olvIskHourColumn, olvIskM3Column, olvMeColumn, olvTeColumn, olvItemGroupColumn, olvItemCategoryColumn, olvMetaGroupColumn, olvFillColumn });
        calcTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
        calcTreeView.EmptyListMsg = "select blueprints to analyze";
        calcTreeView.FullRowSelect = true;
        calcTreeView.IncludeColumnHeadersInCopy = true;
        calcTreeView.Location = new System.Drawing.Point(0, 34);
        calcTreeView.Margin = new System.Windows.Forms.Padding(0);
        calcTreeView.Name = "calcTreeView";
        calcTreeView.SearchRootPlusOne = false;
        calcTreeView.SearchRootsOnly = false;
        calcTreeView.ShowCommandMenuOnRightClick = true;
        calcTreeView.ShowGroups = false;
        calcTreeView.ShowImagesOnSubItems = true;
        calcTreeView.Size = new System.Drawing.Size(1294, 393);
        calcTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        calcTreeView.TabIndex = 0;
        calcTreeView.TriggerCellOverEventsWhenOverHeader = false;
        calcTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        calcTreeView.UseFilterIndicator = true;
        calcTreeView.UseFiltering = true;
        calcTreeView.UseOverlays = false;
        calcTreeView.View = System.Windows.Forms.View.Details;
        calcTreeView.VirtualMode = true;
        // 
        // olvItemNameColumn
        // 
        olvItemNameColumn.AspectName = "Name";
        olvItemNameColumn.Hideable = false;
        olvItemNameColumn.MinimumWidth = 200;
        olvItemNameColumn.Text = "Name";
        olvItemNameColumn.Width = 200;
        // 
        // olvCheckColumn
        // 
        olvCheckColumn.Hideable = false;
        olvCheckColumn.MaximumWidth = 36;
        olvCheckColumn.MinimumWidth = 36;
        olvCheckColumn.ShowTextInHeader = false;
        olvCheckColumn.Text = "Shopping List";
        olvCheckColumn.ToolTipText = "Add to Shopping List";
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
        // olvTaskColumn
        // 
        olvTaskColumn.AspectName = "Kind";
        olvTaskColumn.Hideable = false;
        olvTaskColumn.MinimumWidth = 50;
        olvTaskColumn.Text = "Task";
        // 
        // olvBpOwner
        // 
        olvBpOwner.AspectName = "Owner";
        olvBpOwner.IsVisible = false;
        olvBpOwner.MinimumWidth = 95;
        olvBpOwner.Text = "BP Owner";
        olvBpOwner.Width = 95;
        // 
        // olvDurationColumn
        // 
        olvDurationColumn.AspectName = "Duration";
        olvDurationColumn.MinimumWidth = 88;
        olvDurationColumn.Text = "Duration";
        olvDurationColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvDurationColumn.ToolTipText = "Total slot hours";
        olvDurationColumn.Width = 88;
        // 
        // olvBaseValueColumn
        // 
        olvBaseValueColumn.AspectName = "Base";
        olvBaseValueColumn.AspectToStringFormat = "{0:#,#.####}";
        olvBaseValueColumn.Groupable = false;
        olvBaseValueColumn.ShowTextInHeader = false;
        olvBaseValueColumn.Sortable = false;
        olvBaseValueColumn.Text = "Metadata";
        olvBaseValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvBaseValueColumn.UseFiltering = false;
        olvBaseValueColumn.Width = 50;
        // 
        // olvManuGroupColumn
        // 
        olvManuGroupColumn.AspectName = "ManufacturingGroup";
        olvManuGroupColumn.Groupable = false;
        olvManuGroupColumn.IsVisible = false;
        olvManuGroupColumn.Text = "Manufacturing Group";
        olvManuGroupColumn.Width = 50;
        // 
        // olvDemandColumn
        // 
        olvDemandColumn.AspectName = "Demand";
        olvDemandColumn.AspectToStringFormat = "{0:#,#.#}";
        olvDemandColumn.MinimumWidth = 88;
        olvDemandColumn.Text = "Demand/Day";
        olvDemandColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvDemandColumn.ToolTipText = "Avg daily trade volume from the last 180 days.\nBased on the selected Sell Price region.";
        olvDemandColumn.Width = 88;
        // 
        // olvDaysOfSupplyColumn
        // 
        olvDaysOfSupplyColumn.AspectName = "DaysOfSupply";
        olvDaysOfSupplyColumn.AspectToStringFormat = "{0:#.#}";
        olvDaysOfSupplyColumn.MinimumWidth = 88;
        olvDaysOfSupplyColumn.Text = "D.O.S.";
        olvDaysOfSupplyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvDaysOfSupplyColumn.ToolTipText = "Days of Supply";
        olvDaysOfSupplyColumn.Width = 88;
        // 
        // olvQuantityColumn
        // 
        olvQuantityColumn.AspectName = "Quantity";
        olvQuantityColumn.AspectToStringFormat = "{0:#,#.##}";
        olvQuantityColumn.HeaderImageKey = "editor";
        olvQuantityColumn.MinimumWidth = 130;
        olvQuantityColumn.Text = "Quantity";
        olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvQuantityColumn.Width = 130;
        // 
        // olvCostColumn
        // 
        olvCostColumn.AspectName = "Cost";
        olvCostColumn.AspectToStringFormat = "{0:#,0.00}";
        olvCostColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvCostColumn.Text = "Cost";
        olvCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvShippingColumn
        // 
        olvShippingColumn.AspectName = "Shipping";
        olvShippingColumn.AspectToStringFormat = "{0:#,0.00}";
        olvShippingColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvShippingColumn.Text = "Shipping";
        olvShippingColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvCostPerItemColumn
        // 
        olvCostPerItemColumn.AspectName = "CostPerItem";
        olvCostPerItemColumn.AspectToStringFormat = "{0:#,0.00}";
        olvCostPerItemColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvCostPerItemColumn.IsVisible = false;
        olvCostPerItemColumn.Text = "Cost/Item";
        olvCostPerItemColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvCostPerRunColumn
        // 
        olvCostPerRunColumn.AspectName = "CostPerRun";
        olvCostPerRunColumn.AspectToStringFormat = "{0:#,0.00}";
        olvCostPerRunColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvCostPerRunColumn.IsVisible = false;
        olvCostPerRunColumn.Text = "Cost/Run";
        olvCostPerRunColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvRevenuePerItemColumn
        // 
        olvRevenuePerItemColumn.AspectName = "RevenuePerItem";
        olvRevenuePerItemColumn.AspectToStringFormat = "{0:#,0.00}";
        olvRevenuePerItemColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRevenuePerItemColumn.IsVisible = false;
        olvRevenuePerItemColumn.Text = "Revenue/Item";
        olvRevenuePerItemColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvRevenuePerRunColumn
        // 
        olvRevenuePerRunColumn.AspectName = "RevenuePerRun";
        olvRevenuePerRunColumn.AspectToStringFormat = "{0:#,0.00}";
        olvRevenuePerRunColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRevenuePerRunColumn.IsVisible = false;
        olvRevenuePerRunColumn.Text = "Revenue/Run";
        olvRevenuePerRunColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvRevenueColumn
        // 
        olvRevenueColumn.AspectName = "SellValue";
        olvRevenueColumn.AspectToStringFormat = "{0:#,0.00}";
        olvRevenueColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvRevenueColumn.Text = "Revenue";
        olvRevenueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvProfitsPerItemColumn
        // 
        olvProfitsPerItemColumn.AspectName = "ProfitPerItem";
        olvProfitsPerItemColumn.AspectToStringFormat = "{0:#,0.00}";
        olvProfitsPerItemColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvProfitsPerItemColumn.IsVisible = false;
        olvProfitsPerItemColumn.Text = "Profit/Item";
        olvProfitsPerItemColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvProfitsPerRunColumn
        // 
        olvProfitsPerRunColumn.AspectName = "ProfitPerRun";
        olvProfitsPerRunColumn.AspectToStringFormat = "{0:#,0.00}";
        olvProfitsPerRunColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvProfitsPerRunColumn.IsVisible = false;
        olvProfitsPerRunColumn.Text = "Profit/Run";
        olvProfitsPerRunColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvProfitsPerLPColumn
        // 
        olvProfitsPerLPColumn.AspectName = "ProfitPerLP";
        olvProfitsPerLPColumn.AspectToStringFormat = "{0:#,0.00}";
        olvProfitsPerLPColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvProfitsPerLPColumn.IsVisible = false;
        olvProfitsPerLPColumn.Text = "Profit/LP";
        olvProfitsPerLPColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvProfitsColumn
        // 
        olvProfitsColumn.AspectName = "Profits";
        olvProfitsColumn.AspectToStringFormat = "{0:#,0.00}";
        olvProfitsColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvProfitsColumn.Text = "Profit";
        olvProfitsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvTaxColumn
        // 
        olvTaxColumn.AspectName = "Tax";
        olvTaxColumn.AspectToStringFormat = "{0:#,0.00}";
        olvTaxColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTaxColumn.Text = "Sales Tax";
        olvTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvROIColumn
        // 
        olvROIColumn.AspectName = "Roi";
        olvROIColumn.AspectToStringFormat = "{0:p1}";
        olvROIColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvROIColumn.MinimumWidth = 65;
        olvROIColumn.Text = "ROI";
        olvROIColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvROIColumn.ToolTipText = "Return On Investment.\nNet profit / total manufacturing cost.";
        olvROIColumn.Width = 65;
        // 
        // olvMarginColumn
        // 
        olvMarginColumn.AspectName = "Margin";
        olvMarginColumn.AspectToStringFormat = "{0:p1}";
        olvMarginColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvMarginColumn.IsVisible = false;
        olvMarginColumn.MinimumWidth = 65;
        olvMarginColumn.Text = "Margin";
        olvMarginColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvMarginColumn.ToolTipText = "Margin = net profit / revenue";
        olvMarginColumn.Width = 65;
        // 
        // olvIskHourColumn
        // 
        olvIskHourColumn.AspectName = "IskHour";
        olvIskHourColumn.AspectToStringFormat = "{0:#,0.00}";
        olvIskHourColumn.Text = "Isk/hour";
        olvIskHourColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvIskHourColumn.ToolTipText = "Profit per slot hour";
        // 
        // olvM3Column
        // 
        olvM3Column.AspectName = "PackagedVolume";
        olvM3Column.AspectToStringFormat = "{0:#,0.00}";
        olvM3Column.IsVisible = false;
        olvM3Column.Text = "m3";
        olvM3Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvIskM3Column
        // 
        olvIskM3Column.AspectName = "IskM3";
        olvIskM3Column.AspectToStringFormat = "{0:#,0.00}";
        olvIskM3Column.Text = "Isk/m3";
        olvIskM3Column.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvRunsColumn
        // 
        olvRunsColumn.AspectName = "Runs";
        olvRunsColumn.AspectToStringFormat = "{0:#,#.#}";
        olvRunsColumn.HeaderImageKey = "editor";
        olvRunsColumn.MinimumWidth = 100;
        olvRunsColumn.Text = "Runs";
        olvRunsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        olvRunsColumn.Width = 100;
        // 
        // olvMeColumn
        // 
        olvMeColumn.AspectName = "ME";
        olvMeColumn.AspectToStringFormat = "{0:0.#\\%}";
        olvMeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvMeColumn.MinimumWidth = 40;
        olvMeColumn.Text = "ME";
        olvMeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvItemGroupColumn
        // 
        olvItemGroupColumn.AspectName = "Group";
        olvItemGroupColumn.MinimumWidth = 100;
        olvItemGroupColumn.Text = "Group";
        olvItemGroupColumn.Width = 100;
        // 
        // olvItemCategoryColumn
        // 
        olvItemCategoryColumn.AspectName = "Category";
        olvItemCategoryColumn.MinimumWidth = 100;
        olvItemCategoryColumn.Text = "Category";
        olvItemCategoryColumn.Width = 100;
        // 
        // olvTeColumn
        // 
        olvTeColumn.AspectName = "TE";
        olvTeColumn.AspectToStringFormat = "{0:0.#\\%}";
        olvTeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvTeColumn.MinimumWidth = 40;
        olvTeColumn.Text = "TE";
        olvTeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvMetaGroupColumn
        // 
        olvMetaGroupColumn.AspectName = "MetaGroup";
        olvMetaGroupColumn.Text = "Meta Group";
        // 
        // olvFillColumn
        // 
        olvFillColumn.AspectName = "Location";
        olvFillColumn.FillsFreeSpace = true;
        olvFillColumn.MinimumWidth = 120;
        olvFillColumn.Text = "Location";
        olvFillColumn.Width = 120;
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
        topPanel.Size = new System.Drawing.Size(1302, 132);
        topPanel.TabIndex = 2;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 9;
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
        topLayoutPanel.Controls.Add(relicCombo, 3, 3);
        topLayoutPanel.Controls.Add(relicLabel, 2, 3);
        topLayoutPanel.Controls.Add(decryptorCombo, 3, 2);
        topLayoutPanel.Controls.Add(decryptorLabel, 2, 2);
        topLayoutPanel.Controls.Add(skillsCombo, 3, 1);
        topLayoutPanel.Controls.Add(skillsLabel, 2, 1);
        topLayoutPanel.Controls.Add(profileCombo, 3, 0);
        topLayoutPanel.Controls.Add(profileLabel, 2, 0);
        topLayoutPanel.Controls.Add(topPanelTabHost, 4, 0);
        topLayoutPanel.Controls.Add(filterPanel, 1, 0);
        topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        topLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
        topLayoutPanel.MinimumSize = new System.Drawing.Size(1160, 0);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 6;
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
        topLayoutPanel.Size = new System.Drawing.Size(1302, 132);
        topLayoutPanel.TabIndex = 1;
        // 
        // relicCombo
        // 
        relicCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        relicCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        relicCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        relicCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        relicCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        relicCombo.FormattingEnabled = true;
        relicCombo.Location = new System.Drawing.Point(521, 95);
        relicCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
        relicCombo.Name = "relicCombo";
        relicCombo.Size = new System.Drawing.Size(160, 23);
        relicCombo.TabIndex = 58;
        // 
        // relicLabel
        // 
        relicLabel.AutoSize = true;
        relicLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        relicLabel.Location = new System.Drawing.Point(457, 92);
        relicLabel.Margin = new System.Windows.Forms.Padding(0);
        relicLabel.Name = "relicLabel";
        relicLabel.Size = new System.Drawing.Size(64, 26);
        relicLabel.TabIndex = 59;
        relicLabel.Text = "Relic";
        relicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // decryptorCombo
        // 
        decryptorCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        decryptorCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        decryptorCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        decryptorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        decryptorCombo.DropDownWidth = 550;
        decryptorCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        decryptorCombo.Items.AddRange(new object[] { "loading..." });
        decryptorCombo.Location = new System.Drawing.Point(521, 66);
        decryptorCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        decryptorCombo.Name = "decryptorCombo";
        decryptorCombo.Size = new System.Drawing.Size(160, 23);
        decryptorCombo.TabIndex = 56;
        toolTip.SetToolTip(decryptorCombo, "Set your preferred decryptor to be used in Inventions.\r\n\r\nYou can also tell the calculator to automatically use the most efficient\r\ndecryptor to with the \"Maximize...\" options.");
        // 
        // decryptorLabel
        // 
        decryptorLabel.AutoSize = true;
        decryptorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        decryptorLabel.Location = new System.Drawing.Point(462, 63);
        decryptorLabel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
        decryptorLabel.Name = "decryptorLabel";
        decryptorLabel.Size = new System.Drawing.Size(59, 29);
        decryptorLabel.TabIndex = 57;
        decryptorLabel.Text = "Decryptor";
        decryptorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // skillsCombo
        // 
        skillsCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        skillsCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        skillsCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        skillsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        skillsCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        skillsCombo.FormattingEnabled = true;
        skillsCombo.Location = new System.Drawing.Point(521, 37);
        skillsCombo.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        skillsCombo.Name = "skillsCombo";
        skillsCombo.Size = new System.Drawing.Size(160, 23);
        skillsCombo.TabIndex = 54;
        // 
        // skillsLabel
        // 
        skillsLabel.AutoSize = true;
        skillsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        skillsLabel.Location = new System.Drawing.Point(459, 34);
        skillsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        skillsLabel.Name = "skillsLabel";
        skillsLabel.Size = new System.Drawing.Size(60, 29);
        skillsLabel.TabIndex = 55;
        skillsLabel.Text = "Skills";
        skillsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // profileCombo
        // 
        profileCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        profileCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        profileCombo.Dock = System.Windows.Forms.DockStyle.Fill;
        profileCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        profileCombo.DropDownWidth = 137;
        profileCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        profileCombo.FormattingEnabled = true;
        profileCombo.Location = new System.Drawing.Point(521, 8);
        profileCombo.Margin = new System.Windows.Forms.Padding(0, 8, 0, 3);
        profileCombo.Name = "profileCombo";
        profileCombo.Size = new System.Drawing.Size(160, 23);
        profileCombo.TabIndex = 52;
        // 
        // profileLabel
        // 
        profileLabel.AutoSize = true;
        profileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        profileLabel.Location = new System.Drawing.Point(459, 7);
        profileLabel.Margin = new System.Windows.Forms.Padding(2, 7, 2, 0);
        profileLabel.Name = "profileLabel";
        profileLabel.Size = new System.Drawing.Size(60, 27);
        profileLabel.TabIndex = 53;
        profileLabel.Text = "Profile";
        profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // topPanelTabHost
        // 
        topPanelTabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        topPanelTabHost.BackTabColor = System.Drawing.Color.Empty;
        topPanelTabHost.BorderColor = System.Drawing.Color.Empty;
        topPanelTabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        topPanelTabHost.ClosingMessage = null;
        topPanelTabHost.Controls.Add(simplePage);
        topPanelTabHost.Controls.Add(marketPage);
        topPanelTabHost.Controls.Add(settingsPage);
        topPanelTabHost.Controls.Add(advFiltersPage);
        topPanelTabHost.Controls.Add(researchPage);
        topPanelTabHost.Controls.Add(strategyPage);
        topPanelTabHost.Controls.Add(haulingPage);
        topPanelTabHost.Dock = System.Windows.Forms.DockStyle.Top;
        topPanelTabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        topPanelTabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        topPanelTabHost.HotColor = System.Drawing.Color.Empty;
        topPanelTabHost.Location = new System.Drawing.Point(689, 0);
        topPanelTabHost.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
        topPanelTabHost.MinimumSize = new System.Drawing.Size(520, 125);
        topPanelTabHost.Name = "topPanelTabHost";
        topPanelTabHost.Padding = new System.Drawing.Point(0, 0);
        topLayoutPanel.SetRowSpan(topPanelTabHost, 5);
        topPanelTabHost.SelectedIndex = 0;
        topPanelTabHost.SelectedTextColor = System.Drawing.Color.White;
        topPanelTabHost.ShowClosingButton = false;
        topPanelTabHost.ShowClosingMessage = false;
        topPanelTabHost.Size = new System.Drawing.Size(600, 130);
        topPanelTabHost.TabIndex = 82;
        topPanelTabHost.TextColor = System.Drawing.Color.White;
        // 
        // simplePage
        // 
        simplePage.Controls.Add(simpleLayoutPanel);
        simplePage.Location = new System.Drawing.Point(4, 25);
        simplePage.Margin = new System.Windows.Forms.Padding(0);
        simplePage.Name = "simplePage";
        simplePage.Size = new System.Drawing.Size(592, 101);
        simplePage.TabIndex = 3;
        simplePage.Text = "Simple Profile";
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
        simpleLayoutPanel.Controls.Add(sciLabel, 4, 0);
        simpleLayoutPanel.Controls.Add(sciResTeLabel, 5, 2);
        simpleLayoutPanel.Controls.Add(sciResTeValue, 6, 2);
        simpleLayoutPanel.Controls.Add(sciResMeLabel, 5, 1);
        simpleLayoutPanel.Controls.Add(sciResMeValue, 6, 1);
        simpleLayoutPanel.Controls.Add(sciInventLabel, 7, 2);
        simpleLayoutPanel.Controls.Add(sciInventValue, 8, 2);
        simpleLayoutPanel.Controls.Add(sciReactLabel, 7, 0);
        simpleLayoutPanel.Controls.Add(sciReactValue, 8, 0);
        simpleLayoutPanel.Controls.Add(sciCopyValue, 8, 1);
        simpleLayoutPanel.Controls.Add(sciCopyLabel, 7, 1);
        simpleLayoutPanel.Controls.Add(sciManuLabel, 5, 0);
        simpleLayoutPanel.Controls.Add(sciManuValue, 6, 0);
        simpleLayoutPanel.Controls.Add(simpleTaxValue, 3, 3);
        InitializeComponentPart2();
        InitializeComponentPart3();
        InitializeComponentPart4();
        InitializeComponentPart5();
        InitializeComponentPart6();
    }
}
