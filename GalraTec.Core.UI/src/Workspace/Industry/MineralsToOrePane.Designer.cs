using System.ComponentModel;
using BrightIdeasSoftware;
using GalraTec.Controls;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry;

public partial class MineralsToOrePane : DockContent
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";
    private HashSet<TabPage> _tabInitialized = new();
    private List<MineralNode> _ores;
    private readonly ImageList.ImageCollection _icons;
    private MineralsToOrePresenter _presenter;
    private IContainer components;
    private Panel topPanel;
    private OLVColumn matAdjustedlValueColumn;
    private ToolTipEx toolTip1;
    private TableLayoutPanel tableLayoutPanel1;
    private Button applyButton;
    private TabControlPlus tabHost;
    private TabPage mineralsPage;
    private OLVColumn oreNameColumn;
    private OLVColumn oreQuantityColumn;
    private OLVColumn oreSupplyColumn;
    private OLVColumn oreUnitPriceColumn;
    private OLVColumn orePurchaseCostColumn;
    private OLVColumn oreShippingColumn;
    private OLVColumn oreJobCostColumn;
    private OLVColumn oreTotalCostColumn;
    private OLVColumn oreVolumeColumn;
    private OLVColumn oreIskDensityColumn;
    private OLVColumn oreEvalMineralValueColumn;
    private OLVColumn oreEvaluatedRoiColumn;
    private OLVColumn oreFullMineralValueColumn;
    private OLVColumn oreFullRoiColumn;
    private OLVColumn oreSkillColumn;
    private OLVColumn oreSkillLevelColumn;
    private OLVColumn oreFillColumn;
    private OLVColumn orePrimarySortColumn;
    private Splitter mineralsSplitter;
    private TableLayoutPanel mineralsPastePanel;
    private Button mineralsPasteButton;
    private TextBox mineralsPasteBox;
    private Utils.MySearchAllTreeView oreTreeView;
    private Button oreClearButton;
    private TabControlPlus topPanelTabHost;
    private TabPage facilityPage;
    private TableLayoutPanel generalLayoutPanel;
    private CheckBox useRegionStatsCheck;
    private CheckBox favoritesCheck;
    private CheckBox useWhitelistCheck;
    private Label purchaseVolSection;
    private CheckBox useBlacklistCheck;
    private CurrencyUpDown purchaseVolValue;
    private Label purchaseVolLabel;
    private TabPage implantPage;
    private TableLayoutPanel implantLayoutPanel;
    private TabPage haulingPage;
    private TableLayoutPanel haulingLayoutPanel;
    private CurrencyUpDown haulM3Value;
    private CheckBox haulM3Check;
    private Label haulM3Label;
    private ComboBox facilityCombo;
    private Label facilityLabel;
    private Label facilityTaxLabel;
    private CurrencyUpDown facilityTaxValue;
    private Label implantLabel;
    private ComboBox implantCombo;
    private ComboBox facilityProfileCombo;
    private Label facilityProfileLabel;
    private ComboBox secCombo;
    private Label secLabel;
    private ComboBox rigCombo;
    private Label rigLabel;
    private ComboBox procurementCombo;
    private Label marketplaceLabel;
    private ComboBox skillsProfileCombo;
    private Label skillProfileLabel;
    private TabPage analyzerPage;
    private TableLayoutPanel tableLayoutPanel2;
    private CheckBox onlyCompressedCheck;
    private Label onlyCompressedLabel;
    private Label marginCutoffLabel;
    private CurrencyUpDown marginCutoffValue;
    private PictureBox recycleImage;
    private ComboBox excessCombo;
    private Label excessLabel;
    private CheckBox passthroughShoppingCheck;
    private Label passthroughShoppingLabel;
    private ContextMenuStrip shoppingContextMenu;
    private ToolStripMenuItem shoppingListMenuItem;
    private ToolStripMenuItem copyForMultiBuyMenuItem;
    private TabPage buyConfigPage;
    private TableLayoutPanel riskLayoutPanel;
    private CheckBox limitSellPriceCheck;
    private CurrencyUpDown limitSellPriceValue;
    private Label limitSellPriceLabel;
    private CheckBox limitBuyPriceCheck;
    private CurrencyUpDown limitBuyPriceValue;
    private Label limitBuyPriceLabel;
    private CheckBox minTradeVolCheck;
    private CurrencyUpDown minTradeVolValue;
    private Label minTradeVolLabel;
    private CheckBox minPeriodRoiCheck;
    private CurrencyUpDown buyStatsPeriodValue;
    private Label buyStatsPeriodLabel;
    private CurrencyUpDown daysOfTradeValue;
    private Label daysOfTradeLabel;
    private CheckBox maxBuyRoiCheck;
    private CurrencyUpDown maxBuyRoiValue;
    private Label maxBuyRoiLabel;
    private CheckBox excludeBatchOreCheck;

    private void InitializeComponent()
    {
        components = new Container();
        topPanel = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        recycleImage = new PictureBox();
        skillsProfileCombo = new ComboBox();
        skillProfileLabel = new Label();
        procurementCombo = new ComboBox();
        marketplaceLabel = new Label();
        facilityProfileCombo = new ComboBox();
        facilityProfileLabel = new Label();
        topPanelTabHost = new TabControlPlus();
        analyzerPage = new TabPage();
        tableLayoutPanel2 = new TableLayoutPanel();
        passthroughShoppingCheck = new CheckBox();
        passthroughShoppingLabel = new Label();
        excessCombo = new ComboBox();
        excessLabel = new Label();
        onlyCompressedCheck = new CheckBox();
        onlyCompressedLabel = new Label();
        marginCutoffLabel = new Label();
        marginCutoffValue = new CurrencyUpDown();
        buyConfigPage = new TabPage();
        riskLayoutPanel = new TableLayoutPanel();
        maxBuyRoiCheck = new CheckBox();
        maxBuyRoiValue = new CurrencyUpDown();
        maxBuyRoiLabel = new Label();
        minTradeVolCheck = new CheckBox();
        minTradeVolValue = new CurrencyUpDown();
        minTradeVolLabel = new Label();
        buyStatsPeriodValue = new CurrencyUpDown();
        buyStatsPeriodLabel = new Label();
        daysOfTradeValue = new CurrencyUpDown();
        daysOfTradeLabel = new Label();
        facilityPage = new TabPage();
        generalLayoutPanel = new TableLayoutPanel();
        secCombo = new ComboBox();
        secLabel = new Label();
        rigCombo = new ComboBox();
        rigLabel = new Label();
        facilityTaxLabel = new Label();
        facilityTaxValue = new CurrencyUpDown();
        facilityCombo = new ComboBox();
        facilityLabel = new Label();
        implantPage = new TabPage();
        implantLayoutPanel = new TableLayoutPanel();
        implantLabel = new Label();
        implantCombo = new ComboBox();
        haulingPage = new TabPage();
        haulingLayoutPanel = new TableLayoutPanel();
        haulM3Value = new CurrencyUpDown();
        haulM3Check = new CheckBox();
        haulM3Label = new Label();
        applyButton = new Button();
        matAdjustedlValueColumn = new OLVColumn();
        toolTip1 = new ToolTipEx(components);
        mineralsPasteBox = new TextBox();
        tabHost = new TabControlPlus();
        mineralsPage = new TabPage();
        oreTreeView = new Utils.MySearchAllTreeView();
        oreNameColumn = new OLVColumn();
        oreQuantityColumn = new OLVColumn();
        oreSupplyColumn = new OLVColumn();
        oreUnitPriceColumn = new OLVColumn();
        orePurchaseCostColumn = new OLVColumn();
        oreShippingColumn = new OLVColumn();
        oreJobCostColumn = new OLVColumn();
        oreTotalCostColumn = new OLVColumn();
        oreVolumeColumn = new OLVColumn();
        oreIskDensityColumn = new OLVColumn();
        oreFullMineralValueColumn = new OLVColumn();
        oreFullRoiColumn = new OLVColumn();
        oreSkillColumn = new OLVColumn();
        oreSkillLevelColumn = new OLVColumn();
        oreEvalMineralValueColumn = new OLVColumn();
        oreEvaluatedRoiColumn = new OLVColumn();
        oreFillColumn = new OLVColumn();
        mineralsSplitter = new Splitter();
        mineralsPastePanel = new TableLayoutPanel();
        oreClearButton = new Button();
        mineralsPasteButton = new Button();
        orePrimarySortColumn = new OLVColumn();
        shoppingContextMenu = new ContextMenuStrip(components);
        shoppingListMenuItem = new ToolStripMenuItem();
        copyForMultiBuyMenuItem = new ToolStripMenuItem();
        excludeBatchOreCheck = new CheckBox();
        topPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)recycleImage).BeginInit();
        topPanelTabHost.SuspendLayout();
        analyzerPage.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)marginCutoffValue).BeginInit();
        buyConfigPage.SuspendLayout();
        riskLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)maxBuyRoiValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minTradeVolValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)buyStatsPeriodValue).BeginInit();
        ((System.ComponentModel.ISupportInitialize)daysOfTradeValue).BeginInit();
        facilityPage.SuspendLayout();
        generalLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)facilityTaxValue).BeginInit();
        implantPage.SuspendLayout();
        implantLayoutPanel.SuspendLayout();
        haulingPage.SuspendLayout();
        haulingLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)haulM3Value).BeginInit();
        tabHost.SuspendLayout();
        mineralsPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)oreTreeView).BeginInit();
        mineralsPastePanel.SuspendLayout();
        shoppingContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topPanel.Controls.Add(tableLayoutPanel1);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1345, 85);
        topPanel.TabIndex = 0;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.AutoSize = true;
        tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel1.ColumnCount = 11;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        tableLayoutPanel1.Controls.Add(recycleImage, 1, 0);
        tableLayoutPanel1.Controls.Add(skillsProfileCombo, 3, 2);
        tableLayoutPanel1.Controls.Add(skillProfileLabel, 2, 2);
        tableLayoutPanel1.Controls.Add(procurementCombo, 3, 1);
        tableLayoutPanel1.Controls.Add(marketplaceLabel, 2, 1);
        tableLayoutPanel1.Controls.Add(facilityProfileCombo, 3, 0);
        tableLayoutPanel1.Controls.Add(facilityProfileLabel, 2, 0);
        tableLayoutPanel1.Controls.Add(topPanelTabHost, 6, 0);
        tableLayoutPanel1.Controls.Add(applyButton, 9, 2);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(2);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new Size(1345, 85);
        tableLayoutPanel1.TabIndex = 18;
        // 
        // recycleImage
        // 
        recycleImage.Image = Properties.Resources.orehold;
        recycleImage.Location = new Point(5, 0);
        recycleImage.Margin = new Padding(0);
        recycleImage.Name = "recycleImage";
        tableLayoutPanel1.SetRowSpan(recycleImage, 3);
        recycleImage.Size = new Size(60, 60);
        recycleImage.SizeMode = PictureBoxSizeMode.Zoom;
        recycleImage.TabIndex = 142;
        recycleImage.TabStop = false;
        // 
        // skillsProfileCombo
        // 
        skillsProfileCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        skillsProfileCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        skillsProfileCombo.Dock = DockStyle.Fill;
        skillsProfileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        skillsProfileCombo.FlatStyle = FlatStyle.Flat;
        skillsProfileCombo.FormattingEnabled = true;
        skillsProfileCombo.Location = new Point(183, 53);
        skillsProfileCombo.Margin = new Padding(1, 2, 1, 1);
        skillsProfileCombo.Name = "skillsProfileCombo";
        skillsProfileCombo.Size = new Size(160, 23);
        skillsProfileCombo.TabIndex = 140;
        // 
        // skillProfileLabel
        // 
        skillProfileLabel.AutoSize = true;
        skillProfileLabel.Dock = DockStyle.Fill;
        skillProfileLabel.Location = new Point(66, 51);
        skillProfileLabel.Margin = new Padding(1, 0, 1, 0);
        skillProfileLabel.Name = "skillProfileLabel";
        skillProfileLabel.Size = new Size(115, 26);
        skillProfileLabel.TabIndex = 141;
        skillProfileLabel.Text = "Skills";
        skillProfileLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // procurementCombo
        // 
        procurementCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        procurementCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        procurementCombo.Dock = DockStyle.Fill;
        procurementCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        procurementCombo.DropDownWidth = 550;
        procurementCombo.FlatStyle = FlatStyle.Flat;
        procurementCombo.ItemHeight = 15;
        procurementCombo.Location = new Point(183, 27);
        procurementCombo.Margin = new Padding(1);
        procurementCombo.Name = "procurementCombo";
        procurementCombo.Size = new Size(160, 23);
        procurementCombo.TabIndex = 136;
        // 
        // marketplaceLabel
        // 
        marketplaceLabel.AutoSize = true;
        marketplaceLabel.Dock = DockStyle.Fill;
        marketplaceLabel.Location = new Point(75, 26);
        marketplaceLabel.Margin = new Padding(10, 0, 2, 0);
        marketplaceLabel.Name = "marketplaceLabel";
        marketplaceLabel.Size = new Size(105, 25);
        marketplaceLabel.TabIndex = 137;
        marketplaceLabel.Text = "Procurement Price";
        marketplaceLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // facilityProfileCombo
        // 
        facilityProfileCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        facilityProfileCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        facilityProfileCombo.Dock = DockStyle.Fill;
        facilityProfileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        facilityProfileCombo.FlatStyle = FlatStyle.Flat;
        facilityProfileCombo.FormattingEnabled = true;
        facilityProfileCombo.Location = new Point(183, 2);
        facilityProfileCombo.Margin = new Padding(1, 2, 1, 1);
        facilityProfileCombo.Name = "facilityProfileCombo";
        facilityProfileCombo.Size = new Size(160, 23);
        facilityProfileCombo.TabIndex = 132;
        // 
        // facilityProfileLabel
        // 
        facilityProfileLabel.AutoSize = true;
        facilityProfileLabel.Dock = DockStyle.Fill;
        facilityProfileLabel.Location = new Point(66, 0);
        facilityProfileLabel.Margin = new Padding(1, 0, 1, 0);
        facilityProfileLabel.Name = "facilityProfileLabel";
        facilityProfileLabel.Size = new Size(115, 26);
        facilityProfileLabel.TabIndex = 133;
        facilityProfileLabel.Text = "Facility Profile";
        facilityProfileLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // topPanelTabHost
        // 
        topPanelTabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        topPanelTabHost.BackTabColor = Color.Empty;
        topPanelTabHost.BorderColor = Color.Empty;
        topPanelTabHost.ClosingButtonColor = Color.WhiteSmoke;
        topPanelTabHost.ClosingMessage = null;
        topPanelTabHost.Controls.Add(analyzerPage);
        topPanelTabHost.Controls.Add(buyConfigPage);
        topPanelTabHost.Controls.Add(facilityPage);
        topPanelTabHost.Controls.Add(implantPage);
        topPanelTabHost.Controls.Add(haulingPage);
        topPanelTabHost.Dock = DockStyle.Top;
        topPanelTabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        topPanelTabHost.HorizontalLineColor = SystemColors.ActiveBorder;
        topPanelTabHost.HotColor = Color.Empty;
        topPanelTabHost.Location = new Point(352, 0);
        topPanelTabHost.Margin = new Padding(8, 0, 0, 0);
        topPanelTabHost.MinimumSize = new Size(520, 85);
        topPanelTabHost.Name = "topPanelTabHost";
        topPanelTabHost.Padding = new Point(0, 0);
        tableLayoutPanel1.SetRowSpan(topPanelTabHost, 4);
        topPanelTabHost.SelectedIndex = 0;
        topPanelTabHost.SelectedTextColor = Color.White;
        topPanelTabHost.ShowClosingButton = false;
        topPanelTabHost.ShowClosingMessage = false;
        topPanelTabHost.Size = new Size(520, 85);
        topPanelTabHost.TabIndex = 131;
        topPanelTabHost.TextColor = Color.White;
        // 
        // analyzerPage
        // 
        analyzerPage.Controls.Add(tableLayoutPanel2);
        analyzerPage.Location = new Point(4, 25);
        analyzerPage.Margin = new Padding(0);
        analyzerPage.Name = "analyzerPage";
        analyzerPage.Size = new Size(512, 56);
        analyzerPage.TabIndex = 12;
        analyzerPage.Text = "Analyzer";
        analyzerPage.UseVisualStyleBackColor = true;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.AutoSize = true;
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 10;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.Controls.Add(excludeBatchOreCheck, 4, 0);
        tableLayoutPanel2.Controls.Add(passthroughShoppingCheck, 3, 1);
        tableLayoutPanel2.Controls.Add(passthroughShoppingLabel, 2, 1);
        tableLayoutPanel2.Controls.Add(excessCombo, 1, 1);
        tableLayoutPanel2.Controls.Add(excessLabel, 0, 1);
        tableLayoutPanel2.Controls.Add(onlyCompressedCheck, 3, 0);
        tableLayoutPanel2.Controls.Add(onlyCompressedLabel, 2, 0);
        tableLayoutPanel2.Controls.Add(marginCutoffLabel, 0, 0);
        tableLayoutPanel2.Controls.Add(marginCutoffValue, 1, 0);
        tableLayoutPanel2.Dock = DockStyle.Fill;
        tableLayoutPanel2.Location = new Point(0, 0);
        tableLayoutPanel2.Margin = new Padding(0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 6;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel2.Size = new Size(512, 56);
        tableLayoutPanel2.TabIndex = 1;
        // 
        // passthroughShoppingCheck
        // 
        passthroughShoppingCheck.AutoSize = true;
        passthroughShoppingCheck.CheckAlign = ContentAlignment.MiddleRight;
        passthroughShoppingCheck.Dock = DockStyle.Left;
        passthroughShoppingCheck.FlatStyle = FlatStyle.Flat;
        passthroughShoppingCheck.Font = new Font("Segoe UI", 9F);
        passthroughShoppingCheck.Location = new Point(338, 27);
        passthroughShoppingCheck.Margin = new Padding(1, 2, 2, 2);
        passthroughShoppingCheck.Name = "passthroughShoppingCheck";
        passthroughShoppingCheck.Size = new Size(12, 22);
        passthroughShoppingCheck.TabIndex = 145;
        passthroughShoppingCheck.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(passthroughShoppingCheck, "Forward non-minerals from pasted items to the final shopping list.");
        passthroughShoppingCheck.UseVisualStyleBackColor = true;
        // 
        // passthroughShoppingLabel
        // 
        passthroughShoppingLabel.AutoSize = true;
        passthroughShoppingLabel.Dock = DockStyle.Fill;
        passthroughShoppingLabel.Location = new Point(188, 25);
        passthroughShoppingLabel.Margin = new Padding(0);
        passthroughShoppingLabel.Name = "passthroughShoppingLabel";
        passthroughShoppingLabel.Size = new Size(149, 26);
        passthroughShoppingLabel.TabIndex = 144;
        passthroughShoppingLabel.Text = "Pass-through shopping list";
        passthroughShoppingLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(passthroughShoppingLabel, "Forward non-minerals from pasted items to the final shopping list.");
        // 
        // excessCombo
        // 
        excessCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        excessCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        excessCombo.Dock = DockStyle.Fill;
        excessCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        excessCombo.FlatStyle = FlatStyle.Flat;
        excessCombo.FormattingEnabled = true;
        excessCombo.Location = new Point(107, 27);
        excessCombo.Margin = new Padding(1, 2, 1, 1);
        excessCombo.Name = "excessCombo";
        excessCombo.Size = new Size(80, 23);
        excessCombo.TabIndex = 142;
        // 
        // excessLabel
        // 
        excessLabel.AutoSize = true;
        excessLabel.Dock = DockStyle.Fill;
        excessLabel.Location = new Point(1, 25);
        excessLabel.Margin = new Padding(1, 0, 1, 0);
        excessLabel.Name = "excessLabel";
        excessLabel.Size = new Size(104, 26);
        excessLabel.TabIndex = 143;
        excessLabel.Text = "Excess Tolerance";
        excessLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // onlyCompressedCheck
        // 
        onlyCompressedCheck.AutoSize = true;
        onlyCompressedCheck.CheckAlign = ContentAlignment.MiddleRight;
        onlyCompressedCheck.Dock = DockStyle.Left;
        onlyCompressedCheck.FlatStyle = FlatStyle.Flat;
        onlyCompressedCheck.Font = new Font("Segoe UI", 9F);
        onlyCompressedCheck.Location = new Point(338, 2);
        onlyCompressedCheck.Margin = new Padding(1, 2, 2, 2);
        onlyCompressedCheck.Name = "onlyCompressedCheck";
        onlyCompressedCheck.Size = new Size(12, 21);
        onlyCompressedCheck.TabIndex = 141;
        onlyCompressedCheck.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(onlyCompressedCheck, "Only analyze compressed Ore and Gasses");
        onlyCompressedCheck.UseVisualStyleBackColor = true;
        // 
        // onlyCompressedLabel
        // 
        onlyCompressedLabel.AutoSize = true;
        onlyCompressedLabel.Dock = DockStyle.Fill;
        onlyCompressedLabel.Location = new Point(188, 0);
        onlyCompressedLabel.Margin = new Padding(0);
        onlyCompressedLabel.Name = "onlyCompressedLabel";
        onlyCompressedLabel.Size = new Size(149, 25);
        onlyCompressedLabel.TabIndex = 140;
        onlyCompressedLabel.Text = "Only Compressed";
        onlyCompressedLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(onlyCompressedLabel, "Only analyze compressed Ore and Gasses");
        // 
        // marginCutoffLabel
        // 
        marginCutoffLabel.AutoSize = true;
        marginCutoffLabel.Dock = DockStyle.Fill;
        marginCutoffLabel.Location = new Point(1, 1);
        marginCutoffLabel.Margin = new Padding(1, 1, 1, 3);
        marginCutoffLabel.Name = "marginCutoffLabel";
        marginCutoffLabel.Size = new Size(104, 21);
        marginCutoffLabel.TabIndex = 136;
        marginCutoffLabel.Text = "Ore Margin Cutoff";
        marginCutoffLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // marginCutoffValue
        // 
        marginCutoffValue.Dock = DockStyle.Fill;
        marginCutoffValue.Location = new Point(107, 1);
        marginCutoffValue.Margin = new Padding(1);
        marginCutoffValue.Minimum = new decimal(new int[] { 100, 0, 0, int.MinValue });
        marginCutoffValue.Name = "marginCutoffValue";
        marginCutoffValue.ShowPlusSign = false;
        marginCutoffValue.ShowSymbol = true;
        marginCutoffValue.Size = new Size(80, 23);
        marginCutoffValue.Symbol = "%";
        marginCutoffValue.SymbolAlign = LeftRightAlignment.Right;
        marginCutoffValue.TabIndex = 137;
        marginCutoffValue.TextAlign = HorizontalAlignment.Center;
        toolTip1.SetToolTip(marginCutoffValue, "The profit margin where we stop buying ore");
        marginCutoffValue.Value = new decimal(new int[] { 30, 0, 0, int.MinValue });
        // 
        // buyConfigPage
        // 
        buyConfigPage.Controls.Add(riskLayoutPanel);
        buyConfigPage.Location = new Point(4, 25);
        buyConfigPage.Margin = new Padding(0);
        buyConfigPage.Name = "buyConfigPage";
        buyConfigPage.Size = new Size(512, 56);
        buyConfigPage.TabIndex = 13;
        buyConfigPage.Text = "Buy Order Filters";
        buyConfigPage.UseVisualStyleBackColor = true;
        // 
        // riskLayoutPanel
        // 
        riskLayoutPanel.AutoSize = true;
        riskLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        riskLayoutPanel.ColumnCount = 10;
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        riskLayoutPanel.Controls.Add(maxBuyRoiCheck, 4, 1);
        riskLayoutPanel.Controls.Add(maxBuyRoiValue, 5, 1);
        riskLayoutPanel.Controls.Add(maxBuyRoiLabel, 3, 1);
        riskLayoutPanel.Controls.Add(minTradeVolCheck, 4, 0);
        riskLayoutPanel.Controls.Add(minTradeVolValue, 5, 0);
        riskLayoutPanel.Controls.Add(minTradeVolLabel, 3, 0);
        riskLayoutPanel.Controls.Add(buyStatsPeriodValue, 1, 0);
        riskLayoutPanel.Controls.Add(buyStatsPeriodLabel, 0, 0);
        riskLayoutPanel.Controls.Add(daysOfTradeValue, 1, 1);
        riskLayoutPanel.Controls.Add(daysOfTradeLabel, 0, 1);
        riskLayoutPanel.Dock = DockStyle.Fill;
        riskLayoutPanel.Location = new Point(0, 0);
        riskLayoutPanel.Margin = new Padding(0);
        riskLayoutPanel.Name = "riskLayoutPanel";
        riskLayoutPanel.RowCount = 5;
        riskLayoutPanel.RowStyles.Add(new RowStyle());
        riskLayoutPanel.RowStyles.Add(new RowStyle());
        riskLayoutPanel.RowStyles.Add(new RowStyle());
        riskLayoutPanel.RowStyles.Add(new RowStyle());
        riskLayoutPanel.RowStyles.Add(new RowStyle());
        riskLayoutPanel.Size = new Size(512, 56);
        riskLayoutPanel.TabIndex = 3;
        // 
        // maxBuyRoiCheck
        // 
        maxBuyRoiCheck.AutoSize = true;
        maxBuyRoiCheck.CheckAlign = ContentAlignment.MiddleRight;
        maxBuyRoiCheck.Dock = DockStyle.Fill;
        maxBuyRoiCheck.FlatStyle = FlatStyle.Flat;
        maxBuyRoiCheck.Font = new Font("Segoe UI", 9F);
        maxBuyRoiCheck.Location = new Point(306, 27);
        maxBuyRoiCheck.Margin = new Padding(1, 2, 2, 2);
        maxBuyRoiCheck.Name = "maxBuyRoiCheck";
        maxBuyRoiCheck.Size = new Size(12, 21);
        maxBuyRoiCheck.TabIndex = 143;
        maxBuyRoiCheck.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(maxBuyRoiCheck, "Enables the Max Roi Cutoff filter");
        maxBuyRoiCheck.UseVisualStyleBackColor = true;
        // 
        // maxBuyRoiValue
        // 
        maxBuyRoiValue.AutoSize = true;
        maxBuyRoiValue.BorderStyle = BorderStyle.FixedSingle;
        maxBuyRoiValue.DecimalPlaces = 1;
        maxBuyRoiValue.Dock = DockStyle.Fill;
        maxBuyRoiValue.Enabled = false;
        maxBuyRoiValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        maxBuyRoiValue.Location = new Point(321, 26);
        maxBuyRoiValue.Margin = new Padding(1);
        maxBuyRoiValue.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
        maxBuyRoiValue.MinimumSize = new Size(75, 0);
        maxBuyRoiValue.Name = "maxBuyRoiValue";
        maxBuyRoiValue.ShowPlusSign = false;
        maxBuyRoiValue.ShowSymbol = true;
        maxBuyRoiValue.Size = new Size(77, 23);
        maxBuyRoiValue.Symbol = "%";
        maxBuyRoiValue.SymbolAlign = LeftRightAlignment.Right;
        maxBuyRoiValue.TabIndex = 142;
        maxBuyRoiValue.TextAlign = HorizontalAlignment.Center;
        maxBuyRoiValue.ThousandsSeparator = true;
        toolTip1.SetToolTip(maxBuyRoiValue, "The maximum ROI allowed with the current buy price for buy order candidates.\r\nIf ROI exceeds this number the ore will not be considered.\r\nThis allows removing unrealistically low priced ores.\r\n");
        maxBuyRoiValue.Value = new decimal(new int[] { 500, 0, 0, 0 });
        // 
        // maxBuyRoiLabel
        // 
        maxBuyRoiLabel.AutoSize = true;
        maxBuyRoiLabel.Dock = DockStyle.Fill;
        maxBuyRoiLabel.Location = new Point(203, 25);
        maxBuyRoiLabel.Margin = new Padding(5, 0, 0, 0);
        maxBuyRoiLabel.Name = "maxBuyRoiLabel";
        maxBuyRoiLabel.Size = new Size(102, 25);
        maxBuyRoiLabel.TabIndex = 141;
        maxBuyRoiLabel.Text = "Max Roi Cutoff";
        maxBuyRoiLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(maxBuyRoiLabel, "The maximum ROI allowed with the current buy price for buy order candidates.\r\nIf ROI exceeds this number the ore will not be considered.\r\nThis allows removing unrealistically low priced ores.");
        // 
        // minTradeVolCheck
        // 
        minTradeVolCheck.AutoSize = true;
        minTradeVolCheck.CheckAlign = ContentAlignment.MiddleRight;
        minTradeVolCheck.Dock = DockStyle.Fill;
        minTradeVolCheck.FlatStyle = FlatStyle.Flat;
        minTradeVolCheck.Font = new Font("Segoe UI", 9F);
        minTradeVolCheck.Location = new Point(306, 2);
        minTradeVolCheck.Margin = new Padding(1, 2, 2, 2);
        minTradeVolCheck.Name = "minTradeVolCheck";
        minTradeVolCheck.Size = new Size(12, 21);
        minTradeVolCheck.TabIndex = 140;
        minTradeVolCheck.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(minTradeVolCheck, "Enables the Min Trade Volume filter");
        minTradeVolCheck.UseVisualStyleBackColor = true;
        // 
        // minTradeVolValue
        // 
        minTradeVolValue.AutoSize = true;
        minTradeVolValue.BorderStyle = BorderStyle.FixedSingle;
        minTradeVolValue.Dock = DockStyle.Fill;
        minTradeVolValue.Enabled = false;
        minTradeVolValue.Increment = new decimal(new int[] { 100, 0, 0, 0 });
        minTradeVolValue.Location = new Point(321, 1);
        minTradeVolValue.Margin = new Padding(1);
        minTradeVolValue.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
        minTradeVolValue.MinimumSize = new Size(75, 0);
        minTradeVolValue.Name = "minTradeVolValue";
        minTradeVolValue.ShowPlusSign = false;
        minTradeVolValue.ShowSymbol = false;
        minTradeVolValue.Size = new Size(77, 23);
        minTradeVolValue.Symbol = "units";
        minTradeVolValue.SymbolAlign = LeftRightAlignment.Right;
        minTradeVolValue.TabIndex = 139;
        minTradeVolValue.TextAlign = HorizontalAlignment.Center;
        minTradeVolValue.ThousandsSeparator = true;
        toolTip1.SetToolTip(minTradeVolValue, "The minimum units of trade volume needed to consider an ore.\r\nIf less than this number of units is available in the Days of Trade period,\r\nthe ore will not be considered.\r\n");
        minTradeVolValue.Value = new decimal(new int[] { 1000, 0, 0, 0 });
        // 
        // minTradeVolLabel
        // 
        minTradeVolLabel.AutoSize = true;
        minTradeVolLabel.Dock = DockStyle.Fill;
        minTradeVolLabel.Location = new Point(203, 0);
        minTradeVolLabel.Margin = new Padding(5, 0, 0, 0);
        minTradeVolLabel.Name = "minTradeVolLabel";
        minTradeVolLabel.Size = new Size(102, 25);
        minTradeVolLabel.TabIndex = 138;
        minTradeVolLabel.Text = "Min Trade Volume";
        minTradeVolLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(minTradeVolLabel, "The minimum units of trade volume needed to consider an ore.\r\nIf less than this number of units is available in the Days of Trade period,\r\nthe ore will not be considered.\r\n\r\n");
        // 
        // buyStatsPeriodValue
        // 
        buyStatsPeriodValue.AutoSize = true;
        buyStatsPeriodValue.BorderStyle = BorderStyle.FixedSingle;
        buyStatsPeriodValue.Dock = DockStyle.Fill;
        buyStatsPeriodValue.Location = new Point(122, 1);
        buyStatsPeriodValue.Margin = new Padding(1);
        buyStatsPeriodValue.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
        buyStatsPeriodValue.Minimum = new decimal(new int[] { 7, 0, 0, 0 });
        buyStatsPeriodValue.Name = "buyStatsPeriodValue";
        buyStatsPeriodValue.ShowPlusSign = false;
        buyStatsPeriodValue.ShowSymbol = true;
        buyStatsPeriodValue.Size = new Size(75, 23);
        buyStatsPeriodValue.Symbol = "days";
        buyStatsPeriodValue.SymbolAlign = LeftRightAlignment.Right;
        buyStatsPeriodValue.TabIndex = 135;
        buyStatsPeriodValue.TextAlign = HorizontalAlignment.Center;
        buyStatsPeriodValue.ThousandsSeparator = true;
        toolTip1.SetToolTip(buyStatsPeriodValue, "The period of which daily trade volume to buy orders are calculated.");
        buyStatsPeriodValue.Value = new decimal(new int[] { 14, 0, 0, 0 });
        // 
        // buyStatsPeriodLabel
        // 
        buyStatsPeriodLabel.AutoSize = true;
        buyStatsPeriodLabel.Dock = DockStyle.Fill;
        buyStatsPeriodLabel.Location = new Point(0, 0);
        buyStatsPeriodLabel.Margin = new Padding(0);
        buyStatsPeriodLabel.Name = "buyStatsPeriodLabel";
        buyStatsPeriodLabel.Size = new Size(121, 25);
        buyStatsPeriodLabel.TabIndex = 134;
        buyStatsPeriodLabel.Text = "Trade Statistics Period";
        buyStatsPeriodLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(buyStatsPeriodLabel, "The period of which daily trade volume to buy orders are calculated.");
        // 
        // daysOfTradeValue
        // 
        daysOfTradeValue.AutoSize = true;
        daysOfTradeValue.BorderStyle = BorderStyle.FixedSingle;
        daysOfTradeValue.DecimalPlaces = 1;
        daysOfTradeValue.Dock = DockStyle.Fill;
        daysOfTradeValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        daysOfTradeValue.Location = new Point(122, 26);
        daysOfTradeValue.Margin = new Padding(1);
        daysOfTradeValue.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
        daysOfTradeValue.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
        daysOfTradeValue.MinimumSize = new Size(75, 0);
        daysOfTradeValue.Name = "daysOfTradeValue";
        daysOfTradeValue.ShowPlusSign = false;
        daysOfTradeValue.ShowSymbol = true;
        daysOfTradeValue.Size = new Size(75, 23);
        daysOfTradeValue.Symbol = "days";
        daysOfTradeValue.SymbolAlign = LeftRightAlignment.Right;
        daysOfTradeValue.TabIndex = 133;
        daysOfTradeValue.TextAlign = HorizontalAlignment.Center;
        daysOfTradeValue.ThousandsSeparator = true;
        toolTip1.SetToolTip(daysOfTradeValue, "How many days you would like to aggregate trade volume across.\r\nThis trade volume is in turn used as the available supply to your buy orders.\r\n");
        daysOfTradeValue.Value = new decimal(new int[] { 3, 0, 0, 0 });
        // 
        // daysOfTradeLabel
        // 
        daysOfTradeLabel.AutoSize = true;
        daysOfTradeLabel.Dock = DockStyle.Fill;
        daysOfTradeLabel.Location = new Point(0, 25);
        daysOfTradeLabel.Margin = new Padding(0);
        daysOfTradeLabel.Name = "daysOfTradeLabel";
        daysOfTradeLabel.Size = new Size(121, 25);
        daysOfTradeLabel.TabIndex = 132;
        daysOfTradeLabel.Text = "Days of Trade";
        daysOfTradeLabel.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(daysOfTradeLabel, "How many days you would like to aggregate trade volume across.\r\nThis trade volume is in turn used as the available supply to your buy orders.");
        // 
        // facilityPage
        // 
        facilityPage.Controls.Add(generalLayoutPanel);
        facilityPage.Location = new Point(4, 25);
        facilityPage.Margin = new Padding(0);
        facilityPage.Name = "facilityPage";
        facilityPage.Size = new Size(512, 56);
        facilityPage.TabIndex = 11;
        facilityPage.Text = "Facility";
        facilityPage.UseVisualStyleBackColor = true;
        // 
        // generalLayoutPanel
        // 
        generalLayoutPanel.AutoSize = true;
        generalLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        generalLayoutPanel.ColumnCount = 10;
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        generalLayoutPanel.Controls.Add(secCombo, 4, 0);
        generalLayoutPanel.Controls.Add(secLabel, 3, 0);
        generalLayoutPanel.Controls.Add(rigCombo, 4, 1);
        generalLayoutPanel.Controls.Add(rigLabel, 3, 1);
        generalLayoutPanel.Controls.Add(facilityTaxLabel, 0, 1);
        generalLayoutPanel.Controls.Add(facilityTaxValue, 1, 1);
        generalLayoutPanel.Controls.Add(facilityCombo, 1, 0);
        generalLayoutPanel.Controls.Add(facilityLabel, 0, 0);
        generalLayoutPanel.Dock = DockStyle.Fill;
        generalLayoutPanel.Location = new Point(0, 0);
        generalLayoutPanel.Margin = new Padding(0);
        generalLayoutPanel.Name = "generalLayoutPanel";
        generalLayoutPanel.RowCount = 6;
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        generalLayoutPanel.Size = new Size(512, 56);
        generalLayoutPanel.TabIndex = 2;
        // 
        // secCombo
        // 
        secCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        secCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        secCombo.Dock = DockStyle.Fill;
        secCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        secCombo.FlatStyle = FlatStyle.Flat;
        secCombo.FormattingEnabled = true;
        secCombo.Location = new Point(301, 2);
        secCombo.Margin = new Padding(1, 2, 1, 1);
        secCombo.Name = "secCombo";
        secCombo.Size = new Size(150, 23);
        secCombo.TabIndex = 64;
        // 
        // secLabel
        // 
        secLabel.AutoSize = true;
        secLabel.Dock = DockStyle.Fill;
        secLabel.Location = new Point(202, 1);
        secLabel.Margin = new Padding(1, 1, 1, 3);
        secLabel.Name = "secLabel";
        secLabel.Size = new Size(97, 22);
        secLabel.TabIndex = 65;
        secLabel.Text = "Security Modifier";
        secLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // rigCombo
        // 
        rigCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        rigCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        rigCombo.Dock = DockStyle.Fill;
        rigCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        rigCombo.FlatStyle = FlatStyle.Flat;
        rigCombo.FormattingEnabled = true;
        rigCombo.Location = new Point(301, 28);
        rigCombo.Margin = new Padding(1, 2, 1, 1);
        rigCombo.Name = "rigCombo";
        rigCombo.Size = new Size(150, 23);
        rigCombo.TabIndex = 62;
        // 
        // rigLabel
        // 
        rigLabel.AutoSize = true;
        rigLabel.Dock = DockStyle.Fill;
        rigLabel.Location = new Point(202, 26);
        rigLabel.Margin = new Padding(1, 0, 1, 0);
        rigLabel.Name = "rigLabel";
        rigLabel.Size = new Size(97, 26);
        rigLabel.TabIndex = 63;
        rigLabel.Text = "Rig Modifier";
        rigLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // facilityTaxLabel
        // 
        facilityTaxLabel.AutoSize = true;
        facilityTaxLabel.Dock = DockStyle.Fill;
        facilityTaxLabel.Location = new Point(1, 27);
        facilityTaxLabel.Margin = new Padding(1, 1, 1, 3);
        facilityTaxLabel.Name = "facilityTaxLabel";
        facilityTaxLabel.Size = new Size(97, 22);
        facilityTaxLabel.TabIndex = 60;
        facilityTaxLabel.Text = "Reprocessing Tax";
        facilityTaxLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // facilityTaxValue
        // 
        facilityTaxValue.DecimalPlaces = 1;
        facilityTaxValue.Dock = DockStyle.Fill;
        facilityTaxValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        facilityTaxValue.Location = new Point(100, 27);
        facilityTaxValue.Margin = new Padding(1);
        facilityTaxValue.Name = "facilityTaxValue";
        facilityTaxValue.ShowPlusSign = false;
        facilityTaxValue.ShowSymbol = true;
        facilityTaxValue.Size = new Size(100, 23);
        facilityTaxValue.Symbol = "%";
        facilityTaxValue.SymbolAlign = LeftRightAlignment.Right;
        facilityTaxValue.TabIndex = 61;
        facilityTaxValue.TextAlign = HorizontalAlignment.Center;
        toolTip1.SetToolTip(facilityTaxValue, "Reprocessing Facility Tax in %");
        facilityTaxValue.Value = new decimal(new int[] { 5, 0, 0, 0 });
        // 
        // facilityCombo
        // 
        facilityCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        facilityCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        facilityCombo.Dock = DockStyle.Fill;
        facilityCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        facilityCombo.FlatStyle = FlatStyle.Flat;
        facilityCombo.FormattingEnabled = true;
        facilityCombo.Location = new Point(100, 2);
        facilityCombo.Margin = new Padding(1, 2, 1, 1);
        facilityCombo.Name = "facilityCombo";
        facilityCombo.Size = new Size(100, 23);
        facilityCombo.TabIndex = 58;
        // 
        // facilityLabel
        // 
        facilityLabel.AutoSize = true;
        facilityLabel.Dock = DockStyle.Fill;
        facilityLabel.Location = new Point(1, 0);
        facilityLabel.Margin = new Padding(1, 0, 1, 0);
        facilityLabel.Name = "facilityLabel";
        facilityLabel.Size = new Size(97, 26);
        facilityLabel.TabIndex = 59;
        facilityLabel.Text = "Facility Type";
        facilityLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // implantPage
        // 
        implantPage.Controls.Add(implantLayoutPanel);
        implantPage.Location = new Point(4, 25);
        implantPage.Margin = new Padding(0);
        implantPage.Name = "implantPage";
        implantPage.Size = new Size(512, 56);
        implantPage.TabIndex = 3;
        implantPage.Text = "Implant";
        // 
        // implantLayoutPanel
        // 
        implantLayoutPanel.AutoSize = true;
        implantLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        implantLayoutPanel.ColumnCount = 10;
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        implantLayoutPanel.Controls.Add(implantLabel, 0, 0);
        implantLayoutPanel.Controls.Add(implantCombo, 1, 0);
        implantLayoutPanel.Dock = DockStyle.Fill;
        implantLayoutPanel.Location = new Point(0, 0);
        implantLayoutPanel.Margin = new Padding(0);
        implantLayoutPanel.Name = "implantLayoutPanel";
        implantLayoutPanel.RowCount = 6;
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        implantLayoutPanel.Size = new Size(512, 56);
        implantLayoutPanel.TabIndex = 0;
        // 
        // implantLabel
        // 
        implantLabel.AutoSize = true;
        implantLabel.Dock = DockStyle.Fill;
        implantLabel.Location = new Point(1, 0);
        implantLabel.Margin = new Padding(1, 0, 1, 0);
        implantLabel.Name = "implantLabel";
        implantLabel.Size = new Size(48, 26);
        implantLabel.TabIndex = 75;
        implantLabel.Text = "Implant";
        implantLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // implantCombo
        // 
        implantCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        implantCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        implantCombo.Dock = DockStyle.Fill;
        implantCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        implantCombo.FlatStyle = FlatStyle.Flat;
        implantCombo.FormattingEnabled = true;
        implantCombo.Location = new Point(51, 2);
        implantCombo.Margin = new Padding(1, 2, 1, 1);
        implantCombo.Name = "implantCombo";
        implantCombo.Size = new Size(150, 23);
        implantCombo.TabIndex = 76;
        // 
        // haulingPage
        // 
        haulingPage.Controls.Add(haulingLayoutPanel);
        haulingPage.Location = new Point(4, 25);
        haulingPage.Margin = new Padding(0);
        haulingPage.Name = "haulingPage";
        haulingPage.Padding = new Padding(0, 5, 0, 0);
        haulingPage.Size = new Size(512, 56);
        haulingPage.TabIndex = 9;
        haulingPage.Text = "Shipping  ";
        haulingPage.UseVisualStyleBackColor = true;
        // 
        // haulingLayoutPanel
        // 
        haulingLayoutPanel.AutoSize = true;
        haulingLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        haulingLayoutPanel.ColumnCount = 10;
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        haulingLayoutPanel.Controls.Add(haulM3Value, 2, 1);
        haulingLayoutPanel.Controls.Add(haulM3Check, 1, 1);
        haulingLayoutPanel.Controls.Add(haulM3Label, 0, 1);
        haulingLayoutPanel.Dock = DockStyle.Fill;
        haulingLayoutPanel.Location = new Point(0, 5);
        haulingLayoutPanel.Margin = new Padding(0);
        haulingLayoutPanel.Name = "haulingLayoutPanel";
        haulingLayoutPanel.RowCount = 5;
        haulingLayoutPanel.RowStyles.Add(new RowStyle());
        haulingLayoutPanel.RowStyles.Add(new RowStyle());
        haulingLayoutPanel.RowStyles.Add(new RowStyle());
        haulingLayoutPanel.RowStyles.Add(new RowStyle());
        haulingLayoutPanel.RowStyles.Add(new RowStyle());
        haulingLayoutPanel.Size = new Size(512, 51);
        haulingLayoutPanel.TabIndex = 2;
        // 
        // haulM3Value
        // 
        haulM3Value.AutoSize = true;
        haulM3Value.BorderStyle = BorderStyle.FixedSingle;
        haulM3Value.DecimalPlaces = 2;
        haulM3Value.Dock = DockStyle.Fill;
        haulM3Value.Enabled = false;
        haulM3Value.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
        haulM3Value.Location = new Point(86, 1);
        haulM3Value.Margin = new Padding(1);
        haulM3Value.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
        haulM3Value.MaximumSize = new Size(120, 0);
        haulM3Value.MinimumSize = new Size(120, 0);
        haulM3Value.Name = "haulM3Value";
        haulM3Value.ShowPlusSign = false;
        haulM3Value.ShowSymbol = true;
        haulM3Value.Size = new Size(120, 23);
        haulM3Value.Symbol = "Ƶ/m3";
        haulM3Value.SymbolAlign = LeftRightAlignment.Right;
        haulM3Value.TabIndex = 113;
        haulM3Value.TextAlign = HorizontalAlignment.Center;
        // 
        // haulM3Check
        // 
        haulM3Check.AutoSize = true;
        haulM3Check.CheckAlign = ContentAlignment.MiddleRight;
        haulM3Check.Dock = DockStyle.Fill;
        haulM3Check.FlatStyle = FlatStyle.Flat;
        haulM3Check.Font = new Font("Segoe UI", 9F);
        haulM3Check.Location = new Point(71, 2);
        haulM3Check.Margin = new Padding(1, 2, 2, 2);
        haulM3Check.Name = "haulM3Check";
        haulM3Check.Size = new Size(12, 21);
        haulM3Check.TabIndex = 112;
        haulM3Check.TextAlign = ContentAlignment.MiddleRight;
        haulM3Check.UseVisualStyleBackColor = true;
        // 
        // haulM3Label
        // 
        haulM3Label.AutoSize = true;
        haulM3Label.Dock = DockStyle.Fill;
        haulM3Label.Location = new Point(0, 0);
        haulM3Label.Margin = new Padding(0);
        haulM3Label.Name = "haulM3Label";
        haulM3Label.Size = new Size(70, 25);
        haulM3Label.TabIndex = 111;
        haulM3Label.Text = "Freight Rate";
        haulM3Label.TextAlign = ContentAlignment.MiddleRight;
        // 
        // applyButton
        // 
        applyButton.AutoSize = true;
        applyButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        applyButton.Dock = DockStyle.Fill;
        applyButton.Location = new Point(1242, 51);
        applyButton.Margin = new Padding(1, 0, 1, 0);
        applyButton.Name = "applyButton";
        applyButton.Size = new Size(97, 26);
        applyButton.TabIndex = 18;
        applyButton.Text = "Apply Changes";
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += ApplyButton_Click;
        // 
        // matAdjustedlValueColumn
        // 
        matAdjustedlValueColumn.AspectName = "AdjustedValue";
        matAdjustedlValueColumn.AspectToStringFormat = "{0:#,#.00}";
        matAdjustedlValueColumn.IsVisible = false;
        matAdjustedlValueColumn.MinimumWidth = 150;
        matAdjustedlValueColumn.Text = "Adjusted Value";
        matAdjustedlValueColumn.TextAlign = HorizontalAlignment.Right;
        matAdjustedlValueColumn.Width = 150;
        // 
        // toolTip1
        // 
        toolTip1.BackColor = Color.Black;
        toolTip1.ForeColor = Color.LightYellow;
        toolTip1.OwnerDraw = true;
        toolTip1.ShowAlways = true;
        // 
        // mineralsPasteBox
        // 
        mineralsPastePanel.SetColumnSpan(mineralsPasteBox, 3);
        mineralsPasteBox.Dock = DockStyle.Fill;
        mineralsPasteBox.Location = new Point(1, 28);
        mineralsPasteBox.Margin = new Padding(1);
        mineralsPasteBox.Multiline = true;
        mineralsPasteBox.Name = "mineralsPasteBox";
        mineralsPasteBox.PlaceholderText = "paste shopping list here";
        mineralsPasteBox.ScrollBars = ScrollBars.Vertical;
        mineralsPasteBox.Size = new Size(1335, 220);
        mineralsPasteBox.TabIndex = 11;
        toolTip1.SetToolTip(mineralsPasteBox, "Paste your item list here");
        mineralsPasteBox.WordWrap = false;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = Color.Empty;
        tabHost.ClosingButtonColor = Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(mineralsPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 85);
        tabHost.Margin = new Padding(0);
        tabHost.MinimumSize = new Size(550, 110);
        tabHost.Name = "tabHost";
        tabHost.Padding = new Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(1345, 710);
        tabHost.SizeMode = TabSizeMode.FillToRight;
        tabHost.TabIndex = 87;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // mineralsPage
        // 
        mineralsPage.Controls.Add(oreTreeView);
        mineralsPage.Controls.Add(mineralsSplitter);
        mineralsPage.Controls.Add(mineralsPastePanel);
        mineralsPage.Location = new Point(4, 25);
        mineralsPage.Margin = new Padding(0);
        mineralsPage.Name = "mineralsPage";
        mineralsPage.Size = new Size(1337, 681);
        mineralsPage.TabIndex = 2;
        mineralsPage.Text = "Mineral Converter";
        mineralsPage.UseVisualStyleBackColor = true;
        // 
        // oreTreeView
        // 
        oreTreeView.AllColumns.Add(oreNameColumn);
        oreTreeView.AllColumns.Add(oreQuantityColumn);
        oreTreeView.AllColumns.Add(oreSupplyColumn);
        oreTreeView.AllColumns.Add(oreUnitPriceColumn);
        oreTreeView.AllColumns.Add(orePurchaseCostColumn);
        oreTreeView.AllColumns.Add(oreShippingColumn);
        oreTreeView.AllColumns.Add(oreJobCostColumn);
        oreTreeView.AllColumns.Add(oreTotalCostColumn);
        oreTreeView.AllColumns.Add(oreVolumeColumn);
        oreTreeView.AllColumns.Add(oreIskDensityColumn);
        oreTreeView.AllColumns.Add(oreFullMineralValueColumn);
        oreTreeView.AllColumns.Add(oreFullRoiColumn);
        oreTreeView.AllColumns.Add(oreSkillColumn);
        oreTreeView.AllColumns.Add(oreSkillLevelColumn);
        oreTreeView.AllColumns.Add(oreEvalMineralValueColumn);
        oreTreeView.AllColumns.Add(oreEvaluatedRoiColumn);
        oreTreeView.AllColumns.Add(oreFillColumn);
        oreTreeView.AllowColumnReorder = true;
        oreTreeView.AlternateRowBackColor = Color.FromArgb(16, 16, 16);
        oreTreeView.BorderStyle = BorderStyle.None;
        oreTreeView.Columns.AddRange(new ColumnHeader[] { oreNameColumn, oreQuantityColumn, oreSupplyColumn, orePurchaseCostColumn, oreShippingColumn, oreJobCostColumn, oreTotalCostColumn, oreVolumeColumn, oreIskDensityColumn, oreFullMineralValueColumn, oreFullRoiColumn, oreFillColumn });
        oreTreeView.Dock = DockStyle.Fill;
        oreTreeView.EmptyListMsg = "item list empty";
        oreTreeView.FullRowSelect = true;
        oreTreeView.IncludeColumnHeadersInCopy = true;
        oreTreeView.Location = new Point(0, 254);
        oreTreeView.Margin = new Padding(0);
        oreTreeView.Name = "oreTreeView";
        oreTreeView.SearchRootPlusOne = false;
        oreTreeView.SearchRootsOnly = false;
        oreTreeView.ShowCommandMenuOnRightClick = true;
        oreTreeView.ShowGroups = false;
        oreTreeView.ShowImagesOnSubItems = true;
        oreTreeView.Size = new Size(1337, 427);
        oreTreeView.Sorting = SortOrder.Ascending;
        oreTreeView.TabIndex = 5;
        oreTreeView.TriggerCellOverEventsWhenOverHeader = false;
        oreTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        oreTreeView.UseFilterIndicator = true;
        oreTreeView.UseFiltering = true;
        oreTreeView.UseOverlays = false;
        oreTreeView.View = View.Details;
        oreTreeView.VirtualMode = true;
        // 
        // oreNameColumn
        // 
        oreNameColumn.AspectName = "Name";
        oreNameColumn.MinimumWidth = 250;
        oreNameColumn.Text = "Name";
        oreNameColumn.Width = 250;
        // 
        // oreQuantityColumn
        // 
        oreQuantityColumn.AspectName = "Quantity";
        oreQuantityColumn.AspectToStringFormat = "{0:#,0}";
        oreQuantityColumn.MinimumWidth = 100;
        oreQuantityColumn.Text = "Quantity";
        oreQuantityColumn.TextAlign = HorizontalAlignment.Right;
        oreQuantityColumn.Width = 100;
        // 
        // oreSupplyColumn
        // 
        oreSupplyColumn.AspectName = "Supply";
        oreSupplyColumn.AspectToStringFormat = "{0:#,0}";
        oreSupplyColumn.IsVisible = false;
        oreSupplyColumn.MinimumWidth = 150;
        oreSupplyColumn.Text = "Supply";
        oreSupplyColumn.TextAlign = HorizontalAlignment.Right;
        oreSupplyColumn.Width = 150;
        // 
        // oreUnitPriceColumn
        // 
        oreUnitPriceColumn.AspectName = "UnitCost";
        oreUnitPriceColumn.AspectToStringFormat = "{0:#,#.00}";
        oreUnitPriceColumn.IsVisible = false;
        oreUnitPriceColumn.MinimumWidth = 150;
        oreUnitPriceColumn.Text = "Unit Cost";
        oreUnitPriceColumn.TextAlign = HorizontalAlignment.Right;
        oreUnitPriceColumn.Width = 150;
        // 
        // orePurchaseCostColumn
        // 
        orePurchaseCostColumn.AspectName = "MaterialCost";
        orePurchaseCostColumn.AspectToStringFormat = "{0:#,#.00}";
        orePurchaseCostColumn.MinimumWidth = 150;
        orePurchaseCostColumn.Text = "Material Cost";
        orePurchaseCostColumn.TextAlign = HorizontalAlignment.Right;
        orePurchaseCostColumn.Width = 150;
        // 
        // oreShippingColumn
        // 
        oreShippingColumn.AspectName = "ShippingCost";
        oreShippingColumn.AspectToStringFormat = "{0:#,#.00}";
        oreShippingColumn.MinimumWidth = 150;
        oreShippingColumn.Text = "Shipping";
        oreShippingColumn.TextAlign = HorizontalAlignment.Right;
        oreShippingColumn.Width = 150;
        // 
        // oreJobCostColumn
        // 
        oreJobCostColumn.AspectName = "JobCost";
        oreJobCostColumn.AspectToStringFormat = "{0:#,#.00}";
        oreJobCostColumn.MinimumWidth = 150;
        oreJobCostColumn.Text = "Reprocess Cost";
        oreJobCostColumn.TextAlign = HorizontalAlignment.Right;
        oreJobCostColumn.Width = 150;
        // 
        // oreTotalCostColumn
        // 
        oreTotalCostColumn.AspectName = "TotalCost";
        oreTotalCostColumn.AspectToStringFormat = "{0:#,#.00}";
        oreTotalCostColumn.MinimumWidth = 150;
        oreTotalCostColumn.Text = "Total Cost";
        oreTotalCostColumn.TextAlign = HorizontalAlignment.Right;
        oreTotalCostColumn.Width = 150;
        // 
        // oreVolumeColumn
        // 
        oreVolumeColumn.AspectName = "Volume";
        oreVolumeColumn.AspectToStringFormat = "{0:#,#.00}";
        oreVolumeColumn.MinimumWidth = 150;
        oreVolumeColumn.Text = "Total m3";
        oreVolumeColumn.TextAlign = HorizontalAlignment.Right;
        oreVolumeColumn.Width = 150;
        // 
        // oreIskDensityColumn
        // 
        oreIskDensityColumn.AspectName = "IskDensity";
        oreIskDensityColumn.AspectToStringFormat = "{0:#,#.00}";
        oreIskDensityColumn.MinimumWidth = 80;
        oreIskDensityColumn.Text = "Isk/m3";
        oreIskDensityColumn.TextAlign = HorizontalAlignment.Right;
        oreIskDensityColumn.Width = 80;
        // 
        // oreFullMineralValueColumn
        // 
        oreFullMineralValueColumn.AspectName = "FullMineralValue";
        oreFullMineralValueColumn.AspectToStringFormat = "{0:#,#.00}";
        oreFullMineralValueColumn.MinimumWidth = 150;
        oreFullMineralValueColumn.Text = "Mineral Value";
        oreFullMineralValueColumn.TextAlign = HorizontalAlignment.Right;
        oreFullMineralValueColumn.Width = 150;
        // 
        // oreFullRoiColumn
        // 
        oreFullRoiColumn.AspectName = "FullRoi";
        oreFullRoiColumn.AspectToStringFormat = "{0:P2}";
        oreFullRoiColumn.MinimumWidth = 80;
        oreFullRoiColumn.Text = "Roi";
        oreFullRoiColumn.TextAlign = HorizontalAlignment.Right;
        oreFullRoiColumn.Width = 80;
        // 
        // oreSkillColumn
        // 
        oreSkillColumn.AspectName = "OreSkill";
        oreSkillColumn.IsVisible = false;
        oreSkillColumn.Text = "Key Skill";
        // 
        // oreSkillLevelColumn
        // 
        oreSkillLevelColumn.AspectName = "OreSkillLevel";
        oreSkillLevelColumn.IsVisible = false;
        oreSkillLevelColumn.Text = "Skill Level";
        oreSkillLevelColumn.TextAlign = HorizontalAlignment.Center;
        // 
        // oreEvalMineralValueColumn
        // 
        oreEvalMineralValueColumn.AspectName = "EvaluatedMineralValue";
        oreEvalMineralValueColumn.AspectToStringFormat = "{0:#,#.00}";
        oreEvalMineralValueColumn.IsVisible = false;
        oreEvalMineralValueColumn.MinimumWidth = 150;
        oreEvalMineralValueColumn.Text = "Eval Value";
        oreEvalMineralValueColumn.TextAlign = HorizontalAlignment.Right;
        oreEvalMineralValueColumn.Width = 150;
        // 
        // oreEvaluatedRoiColumn
        // 
        oreEvaluatedRoiColumn.AspectName = "EvaluatedRoi";
        oreEvaluatedRoiColumn.AspectToStringFormat = "{0:P2}";
        oreEvaluatedRoiColumn.IsVisible = false;
        oreEvaluatedRoiColumn.MinimumWidth = 80;
        oreEvaluatedRoiColumn.Text = "Eval Roi";
        oreEvaluatedRoiColumn.TextAlign = HorizontalAlignment.Right;
        oreEvaluatedRoiColumn.Width = 80;
        // 
        // oreFillColumn
        // 
        oreFillColumn.FillsFreeSpace = true;
        oreFillColumn.Groupable = false;
        oreFillColumn.Hideable = false;
        oreFillColumn.ShowTextInHeader = false;
        oreFillColumn.Sortable = false;
        oreFillColumn.Text = "(filler)";
        oreFillColumn.UseFiltering = false;
        // 
        // mineralsSplitter
        // 
        mineralsSplitter.Dock = DockStyle.Top;
        mineralsSplitter.Location = new Point(0, 249);
        mineralsSplitter.Margin = new Padding(2);
        mineralsSplitter.Name = "mineralsSplitter";
        mineralsSplitter.Size = new Size(1337, 5);
        mineralsSplitter.TabIndex = 15;
        mineralsSplitter.TabStop = false;
        // 
        // mineralsPastePanel
        // 
        mineralsPastePanel.AutoSize = true;
        mineralsPastePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        mineralsPastePanel.ColumnCount = 3;
        mineralsPastePanel.ColumnStyles.Add(new ColumnStyle());
        mineralsPastePanel.ColumnStyles.Add(new ColumnStyle());
        mineralsPastePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        mineralsPastePanel.Controls.Add(oreClearButton, 1, 0);
        mineralsPastePanel.Controls.Add(mineralsPasteButton, 0, 0);
        mineralsPastePanel.Controls.Add(mineralsPasteBox, 0, 1);
        mineralsPastePanel.Dock = DockStyle.Top;
        mineralsPastePanel.Location = new Point(0, 0);
        mineralsPastePanel.Margin = new Padding(0);
        mineralsPastePanel.Name = "mineralsPastePanel";
        mineralsPastePanel.RowCount = 2;
        mineralsPastePanel.RowStyles.Add(new RowStyle());
        mineralsPastePanel.RowStyles.Add(new RowStyle());
        mineralsPastePanel.Size = new Size(1337, 249);
        mineralsPastePanel.TabIndex = 16;
        // 
        // oreClearButton
        // 
        oreClearButton.AutoSize = true;
        oreClearButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        oreClearButton.Dock = DockStyle.Fill;
        oreClearButton.Location = new Point(132, 1);
        oreClearButton.Margin = new Padding(1);
        oreClearButton.Name = "oreClearButton";
        oreClearButton.Size = new Size(44, 25);
        oreClearButton.TabIndex = 14;
        oreClearButton.Text = "Clear";
        oreClearButton.UseVisualStyleBackColor = true;
        oreClearButton.Click += OreClearButton_Click;
        // 
        // mineralsPasteButton
        // 
        mineralsPasteButton.AutoSize = true;
        mineralsPasteButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        mineralsPasteButton.Dock = DockStyle.Fill;
        mineralsPasteButton.Location = new Point(1, 1);
        mineralsPasteButton.Margin = new Padding(1);
        mineralsPasteButton.Name = "mineralsPasteButton";
        mineralsPasteButton.Size = new Size(129, 25);
        mineralsPasteButton.TabIndex = 13;
        mineralsPasteButton.Text = "Paste from Clipboard";
        mineralsPasteButton.UseVisualStyleBackColor = true;
        mineralsPasteButton.Click += MineralsPasteButton_Click;
        // 
        // orePrimarySortColumn
        // 
        orePrimarySortColumn.AspectName = "PrimarySort";
        orePrimarySortColumn.Text = "PS";
        // 
        // shoppingContextMenu
        // 
        shoppingContextMenu.Items.AddRange(new ToolStripItem[] { shoppingListMenuItem });
        shoppingContextMenu.Name = "shoppingContextMenu";
        shoppingContextMenu.Size = new Size(147, 26);
        // 
        // shoppingListMenuItem
        // 
        shoppingListMenuItem.DropDownItems.AddRange(new ToolStripItem[] { copyForMultiBuyMenuItem });
        shoppingListMenuItem.Name = "shoppingListMenuItem";
        shoppingListMenuItem.Size = new Size(146, 22);
        shoppingListMenuItem.Text = "Shopping List";
        // 
        // copyForMultiBuyMenuItem
        // 
        copyForMultiBuyMenuItem.Name = "copyForMultiBuyMenuItem";
        copyForMultiBuyMenuItem.Size = new Size(173, 22);
        copyForMultiBuyMenuItem.Text = "Copy For MultiBuy";
        copyForMultiBuyMenuItem.Click += CopyForMultiBuyMenuItem_Click;
        // 
        // excludeBatchOreCheck
        // 
        excludeBatchOreCheck.AutoSize = true;
        excludeBatchOreCheck.CheckAlign = ContentAlignment.MiddleRight;
        excludeBatchOreCheck.Dock = DockStyle.Left;
        excludeBatchOreCheck.FlatStyle = FlatStyle.Flat;
        excludeBatchOreCheck.Font = new Font("Segoe UI", 9F);
        excludeBatchOreCheck.Location = new Point(353, 2);
        excludeBatchOreCheck.Margin = new Padding(1, 2, 2, 2);
        excludeBatchOreCheck.Name = "checkBox1";
        excludeBatchOreCheck.Size = new Size(136, 21);
        excludeBatchOreCheck.TabIndex = 146;
        excludeBatchOreCheck.Text = "Exclude Batch Comp.";
        excludeBatchOreCheck.TextAlign = ContentAlignment.MiddleRight;
        toolTip1.SetToolTip(excludeBatchOreCheck, "Exclude Batch Compressed Ores");
        excludeBatchOreCheck.UseVisualStyleBackColor = true;
        // 
        // MineralsToOrePane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1345, 795);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "MineralsToOrePane";
        Text = "Minerals To Ore";
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)recycleImage).EndInit();
        topPanelTabHost.ResumeLayout(false);
        analyzerPage.ResumeLayout(false);
        analyzerPage.PerformLayout();
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)marginCutoffValue).EndInit();
        buyConfigPage.ResumeLayout(false);
        buyConfigPage.PerformLayout();
        riskLayoutPanel.ResumeLayout(false);
        riskLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)maxBuyRoiValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)minTradeVolValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)buyStatsPeriodValue).EndInit();
        ((System.ComponentModel.ISupportInitialize)daysOfTradeValue).EndInit();
        facilityPage.ResumeLayout(false);
        facilityPage.PerformLayout();
        generalLayoutPanel.ResumeLayout(false);
        generalLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)facilityTaxValue).EndInit();
        implantPage.ResumeLayout(false);
        implantPage.PerformLayout();
        implantLayoutPanel.ResumeLayout(false);
        implantLayoutPanel.PerformLayout();
        haulingPage.ResumeLayout(false);
        haulingPage.PerformLayout();
        haulingLayoutPanel.ResumeLayout(false);
        haulingLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)haulM3Value).EndInit();
        tabHost.ResumeLayout(false);
        mineralsPage.ResumeLayout(false);
        mineralsPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)oreTreeView).EndInit();
        mineralsPastePanel.ResumeLayout(false);
        mineralsPastePanel.PerformLayout();
        shoppingContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
