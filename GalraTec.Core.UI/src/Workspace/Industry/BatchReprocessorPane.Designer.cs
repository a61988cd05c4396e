using BrightIdeasSoftware;

using GalraTec.Controls;
using WeifenLuo.WinFormsUI.Docking;
namespace GalraTec.Core.UI.Workspace.Industry;

partial class BatchReprocessorPane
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
        topPanel = new Panel();
        tableLayoutPanel1 = new TableLayoutPanel();
        topPanelTabHost = new TabControlPlus();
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
        skillsProfileCombo = new ComboBox();
        skillProfileLabel = new Label();
        procurementCombo = new ComboBox();
        marketplaceLabel = new Label();
        facilityProfileCombo = new ComboBox();
        facilityProfileLabel = new Label();
        recycleImage = new PictureBox();
        applyButton = new Button();
        reprocessOutputTreeView = new Utils.MyTreeView();
        matTypeColumn = new OLVColumn();
        matQuantityColumn = new OLVColumn();
        matInputlValueColumn = new OLVColumn();
        matInputlVolumeColumn = new OLVColumn();
        matEfficiencyColumn = new OLVColumn();
        matYieldColumn = new OLVColumn();
        matAdjustedlValueColumn = new OLVColumn();
        matJobCostColumn = new OLVColumn();
        matOutputValueColumn = new OLVColumn();
        matOutputVolumeColumn = new OLVColumn();
        matReprocessRoiColumn = new OLVColumn();
        matReprocessProfitColumn = new OLVColumn();
        matSkillColumn = new OLVColumn();
        matSkillLevelColumn = new OLVColumn();
        matFillColumn = new OLVColumn();
        toolTip1 = new ToolTipEx(components);
        reprocessPasteBox = new TextBox();
        tabHost = new TabControlPlus();
        batchProcessPage = new TabPage();
        reprocessSplitter = new Splitter();
        tableLayoutPanel2 = new TableLayoutPanel();
        reprocessClearButton = new Button();
        reprocessPasteButton = new Button();
        oreUnitPriceColumn = new OLVColumn();
        orePrimarySortColumn = new OLVColumn();
        topPanel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        topPanelTabHost.SuspendLayout();
        facilityPage.SuspendLayout();
        generalLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)facilityTaxValue).BeginInit();
        implantPage.SuspendLayout();
        implantLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)recycleImage).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reprocessOutputTreeView).BeginInit();
        tabHost.SuspendLayout();
        batchProcessPage.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        SuspendLayout();
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topPanel.Controls.Add(tableLayoutPanel1);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new System.Drawing.Size(1345, 85);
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
        tableLayoutPanel1.Controls.Add(topPanelTabHost, 4, 0);
        tableLayoutPanel1.Controls.Add(skillsProfileCombo, 3, 2);
        tableLayoutPanel1.Controls.Add(skillProfileLabel, 2, 2);
        tableLayoutPanel1.Controls.Add(procurementCombo, 3, 1);
        tableLayoutPanel1.Controls.Add(marketplaceLabel, 2, 1);
        tableLayoutPanel1.Controls.Add(facilityProfileCombo, 3, 0);
        tableLayoutPanel1.Controls.Add(facilityProfileLabel, 2, 0);
        tableLayoutPanel1.Controls.Add(recycleImage, 1, 0);
        tableLayoutPanel1.Controls.Add(applyButton, 9, 2);
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.Margin = new Padding(2);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 4;
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.RowStyles.Add(new RowStyle());
        tableLayoutPanel1.Size = new System.Drawing.Size(1345, 85);
        tableLayoutPanel1.TabIndex = 18;
        // 
        // topPanelTabHost
        // 
        topPanelTabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        topPanelTabHost.BackTabColor = System.Drawing.Color.Empty;
        topPanelTabHost.BorderColor = System.Drawing.Color.Empty;
        topPanelTabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        topPanelTabHost.ClosingMessage = null;
        topPanelTabHost.Controls.Add(facilityPage);
        topPanelTabHost.Controls.Add(implantPage);
        topPanelTabHost.Dock = DockStyle.Top;
        topPanelTabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        topPanelTabHost.HorizontalLineColor = System.Drawing.SystemColors.ActiveBorder;
        topPanelTabHost.HotColor = System.Drawing.Color.Empty;
        topPanelTabHost.Location = new System.Drawing.Point(332, 0);
        topPanelTabHost.Margin = new Padding(8, 0, 0, 0);
        topPanelTabHost.MinimumSize = new System.Drawing.Size(520, 85);
        topPanelTabHost.Name = "topPanelTabHost";
        topPanelTabHost.Padding = new System.Drawing.Point(0, 0);
        tableLayoutPanel1.SetRowSpan(topPanelTabHost, 4);
        topPanelTabHost.SelectedIndex = 0;
        topPanelTabHost.SelectedTextColor = System.Drawing.Color.White;
        topPanelTabHost.ShowClosingButton = false;
        topPanelTabHost.ShowClosingMessage = false;
        topPanelTabHost.Size = new System.Drawing.Size(520, 85);
        topPanelTabHost.TabIndex = 148;
        topPanelTabHost.TextColor = System.Drawing.Color.White;
        // 
        // facilityPage
        // 
        facilityPage.Controls.Add(generalLayoutPanel);
        facilityPage.Location = new System.Drawing.Point(4, 25);
        facilityPage.Margin = new Padding(0);
        facilityPage.Name = "facilityPage";
        facilityPage.Size = new System.Drawing.Size(512, 56);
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
        generalLayoutPanel.Location = new System.Drawing.Point(0, 0);
        generalLayoutPanel.Margin = new Padding(0);
        generalLayoutPanel.Name = "generalLayoutPanel";
        generalLayoutPanel.RowCount = 6;
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle());
        generalLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        generalLayoutPanel.Size = new System.Drawing.Size(512, 56);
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
        secCombo.Location = new System.Drawing.Point(301, 2);
        secCombo.Margin = new Padding(1, 2, 1, 1);
        secCombo.Name = "secCombo";
        secCombo.Size = new System.Drawing.Size(150, 23);
        secCombo.TabIndex = 64;
        // 
        // secLabel
        // 
        secLabel.AutoSize = true;
        secLabel.Dock = DockStyle.Fill;
        secLabel.Location = new System.Drawing.Point(202, 1);
        secLabel.Margin = new Padding(1, 1, 1, 3);
        secLabel.Name = "secLabel";
        secLabel.Size = new System.Drawing.Size(97, 22);
        secLabel.TabIndex = 65;
        secLabel.Text = "Security Modifier";
        secLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // rigCombo
        // 
        rigCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        rigCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        rigCombo.Dock = DockStyle.Fill;
        rigCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        rigCombo.FlatStyle = FlatStyle.Flat;
        rigCombo.FormattingEnabled = true;
        rigCombo.Location = new System.Drawing.Point(301, 28);
        rigCombo.Margin = new Padding(1, 2, 1, 1);
        rigCombo.Name = "rigCombo";
        rigCombo.Size = new System.Drawing.Size(150, 23);
        rigCombo.TabIndex = 62;
        // 
        // rigLabel
        // 
        rigLabel.AutoSize = true;
        rigLabel.Dock = DockStyle.Fill;
        rigLabel.Location = new System.Drawing.Point(202, 26);
        rigLabel.Margin = new Padding(1, 0, 1, 0);
        rigLabel.Name = "rigLabel";
        rigLabel.Size = new System.Drawing.Size(97, 26);
        rigLabel.TabIndex = 63;
        rigLabel.Text = "Rig Modifier";
        rigLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // facilityTaxLabel
        // 
        facilityTaxLabel.AutoSize = true;
        facilityTaxLabel.Dock = DockStyle.Fill;
        facilityTaxLabel.Location = new System.Drawing.Point(1, 27);
        facilityTaxLabel.Margin = new Padding(1, 1, 1, 3);
        facilityTaxLabel.Name = "facilityTaxLabel";
        facilityTaxLabel.Size = new System.Drawing.Size(97, 22);
        facilityTaxLabel.TabIndex = 60;
        facilityTaxLabel.Text = "Reprocessing Tax";
        facilityTaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // facilityTaxValue
        // 
        facilityTaxValue.DecimalPlaces = 1;
        facilityTaxValue.Dock = DockStyle.Fill;
        facilityTaxValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
        facilityTaxValue.Location = new System.Drawing.Point(100, 27);
        facilityTaxValue.Margin = new Padding(1);
        facilityTaxValue.Name = "facilityTaxValue";
        facilityTaxValue.ShowSymbol = true;
        facilityTaxValue.Size = new System.Drawing.Size(100, 23);
        facilityTaxValue.Symbol = "%";
        facilityTaxValue.SymbolAlign = LeftRightAlignment.Right;
        facilityTaxValue.TabIndex = 61;
        facilityTaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
        facilityCombo.Location = new System.Drawing.Point(100, 2);
        facilityCombo.Margin = new Padding(1, 2, 1, 1);
        facilityCombo.Name = "facilityCombo";
        facilityCombo.Size = new System.Drawing.Size(100, 23);
        facilityCombo.TabIndex = 58;
        // 
        // facilityLabel
        // 
        facilityLabel.AutoSize = true;
        facilityLabel.Dock = DockStyle.Fill;
        facilityLabel.Location = new System.Drawing.Point(1, 0);
        facilityLabel.Margin = new Padding(1, 0, 1, 0);
        facilityLabel.Name = "facilityLabel";
        facilityLabel.Size = new System.Drawing.Size(97, 26);
        facilityLabel.TabIndex = 59;
        facilityLabel.Text = "Facility Type";
        facilityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // implantPage
        // 
        implantPage.Controls.Add(implantLayoutPanel);
        implantPage.Location = new System.Drawing.Point(4, 25);
        implantPage.Margin = new Padding(0);
        implantPage.Name = "implantPage";
        implantPage.Size = new System.Drawing.Size(512, 56);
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
        implantLayoutPanel.Location = new System.Drawing.Point(0, 0);
        implantLayoutPanel.Margin = new Padding(0);
        implantLayoutPanel.Name = "implantLayoutPanel";
        implantLayoutPanel.RowCount = 6;
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle());
        implantLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        implantLayoutPanel.Size = new System.Drawing.Size(512, 56);
        implantLayoutPanel.TabIndex = 0;
        // 
        // implantLabel
        // 
        implantLabel.AutoSize = true;
        implantLabel.Dock = DockStyle.Fill;
        implantLabel.Location = new System.Drawing.Point(1, 0);
        implantLabel.Margin = new Padding(1, 0, 1, 0);
        implantLabel.Name = "implantLabel";
        implantLabel.Size = new System.Drawing.Size(48, 26);
        implantLabel.TabIndex = 75;
        implantLabel.Text = "Implant";
        implantLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // implantCombo
        // 
        implantCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        implantCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        implantCombo.Dock = DockStyle.Fill;
        implantCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        implantCombo.FlatStyle = FlatStyle.Flat;
        implantCombo.FormattingEnabled = true;
        implantCombo.Location = new System.Drawing.Point(51, 2);
        implantCombo.Margin = new Padding(1, 2, 1, 1);
        implantCombo.Name = "implantCombo";
        implantCombo.Size = new System.Drawing.Size(150, 23);
        implantCombo.TabIndex = 76;
        // 
        // skillsProfileCombo
        // 
        skillsProfileCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        skillsProfileCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        skillsProfileCombo.Dock = DockStyle.Fill;
        skillsProfileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        skillsProfileCombo.FlatStyle = FlatStyle.Flat;
        skillsProfileCombo.FormattingEnabled = true;
        skillsProfileCombo.Location = new System.Drawing.Point(163, 53);
        skillsProfileCombo.Margin = new Padding(1, 2, 1, 1);
        skillsProfileCombo.Name = "skillsProfileCombo";
        skillsProfileCombo.Size = new System.Drawing.Size(160, 23);
        skillsProfileCombo.TabIndex = 146;
        // 
        // skillProfileLabel
        // 
        skillProfileLabel.AutoSize = true;
        skillProfileLabel.Dock = DockStyle.Fill;
        skillProfileLabel.Location = new System.Drawing.Point(66, 51);
        skillProfileLabel.Margin = new Padding(1, 0, 1, 0);
        skillProfileLabel.Name = "skillProfileLabel";
        skillProfileLabel.Size = new System.Drawing.Size(95, 26);
        skillProfileLabel.TabIndex = 147;
        skillProfileLabel.Text = "Skills";
        skillProfileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
        procurementCombo.Location = new System.Drawing.Point(163, 27);
        procurementCombo.Margin = new Padding(1);
        procurementCombo.Name = "procurementCombo";
        procurementCombo.Size = new System.Drawing.Size(160, 23);
        procurementCombo.TabIndex = 144;
        // 
        // marketplaceLabel
        // 
        marketplaceLabel.AutoSize = true;
        marketplaceLabel.Dock = DockStyle.Fill;
        marketplaceLabel.Location = new System.Drawing.Point(75, 26);
        marketplaceLabel.Margin = new Padding(10, 0, 2, 0);
        marketplaceLabel.Name = "marketplaceLabel";
        marketplaceLabel.Size = new System.Drawing.Size(85, 25);
        marketplaceLabel.TabIndex = 145;
        marketplaceLabel.Text = "Appraisal Price";
        marketplaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // facilityProfileCombo
        // 
        facilityProfileCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        facilityProfileCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        facilityProfileCombo.Dock = DockStyle.Fill;
        facilityProfileCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        facilityProfileCombo.FlatStyle = FlatStyle.Flat;
        facilityProfileCombo.FormattingEnabled = true;
        facilityProfileCombo.Location = new System.Drawing.Point(163, 2);
        facilityProfileCombo.Margin = new Padding(1, 2, 1, 1);
        facilityProfileCombo.Name = "facilityProfileCombo";
        facilityProfileCombo.Size = new System.Drawing.Size(160, 23);
        facilityProfileCombo.TabIndex = 142;
        // 
        // facilityProfileLabel
        // 
        facilityProfileLabel.AutoSize = true;
        facilityProfileLabel.Dock = DockStyle.Fill;
        facilityProfileLabel.Location = new System.Drawing.Point(66, 0);
        facilityProfileLabel.Margin = new Padding(1, 0, 1, 0);
        facilityProfileLabel.Name = "facilityProfileLabel";
        facilityProfileLabel.Size = new System.Drawing.Size(95, 26);
        facilityProfileLabel.TabIndex = 143;
        facilityProfileLabel.Text = "Facility Profile";
        facilityProfileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // recycleImage
        // 
        recycleImage.Image = Properties.Resources.Reprocess;
        recycleImage.Location = new System.Drawing.Point(5, 0);
        recycleImage.Margin = new Padding(0);
        recycleImage.Name = "recycleImage";
        tableLayoutPanel1.SetRowSpan(recycleImage, 3);
        recycleImage.Size = new System.Drawing.Size(60, 60);
        recycleImage.SizeMode = PictureBoxSizeMode.Zoom;
        recycleImage.TabIndex = 73;
        recycleImage.TabStop = false;
        // 
        // applyButton
        // 
        applyButton.AutoSize = true;
        applyButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        applyButton.Dock = DockStyle.Fill;
        applyButton.Location = new System.Drawing.Point(1242, 51);
        applyButton.Margin = new Padding(1, 0, 1, 0);
        applyButton.Name = "applyButton";
        applyButton.Size = new System.Drawing.Size(97, 26);
        applyButton.TabIndex = 18;
        applyButton.Text = "Apply Changes";
        applyButton.UseVisualStyleBackColor = true;
        applyButton.Click += ApplyButton_Click;
        // 
        // reprocessOutputTreeView
        // 
        reprocessOutputTreeView.AllColumns.Add(matTypeColumn);
        reprocessOutputTreeView.AllColumns.Add(matQuantityColumn);
        reprocessOutputTreeView.AllColumns.Add(matInputlValueColumn);
        reprocessOutputTreeView.AllColumns.Add(matInputlVolumeColumn);
        reprocessOutputTreeView.AllColumns.Add(matEfficiencyColumn);
        reprocessOutputTreeView.AllColumns.Add(matYieldColumn);
        reprocessOutputTreeView.AllColumns.Add(matAdjustedlValueColumn);
        reprocessOutputTreeView.AllColumns.Add(matJobCostColumn);
        reprocessOutputTreeView.AllColumns.Add(matOutputValueColumn);
        reprocessOutputTreeView.AllColumns.Add(matOutputVolumeColumn);
        reprocessOutputTreeView.AllColumns.Add(matReprocessRoiColumn);
        reprocessOutputTreeView.AllColumns.Add(matReprocessProfitColumn);
        reprocessOutputTreeView.AllColumns.Add(matSkillColumn);
        reprocessOutputTreeView.AllColumns.Add(matSkillLevelColumn);
        reprocessOutputTreeView.AllColumns.Add(matFillColumn);
        reprocessOutputTreeView.BorderStyle = BorderStyle.None;
        reprocessOutputTreeView.Columns.AddRange(new ColumnHeader[] { matTypeColumn, matQuantityColumn, matInputlValueColumn, matReprocessRoiColumn, matEfficiencyColumn, matYieldColumn, matJobCostColumn, matOutputValueColumn, matReprocessProfitColumn, matFillColumn });
        reprocessOutputTreeView.Dock = DockStyle.Fill;
        reprocessOutputTreeView.EmptyListMsg = "empty list";
        reprocessOutputTreeView.FullRowSelect = true;
        reprocessOutputTreeView.IncludeColumnHeadersInCopy = true;
        reprocessOutputTreeView.Location = new System.Drawing.Point(0, 244);
        reprocessOutputTreeView.Margin = new Padding(2);
        reprocessOutputTreeView.Name = "reprocessOutputTreeView";
        reprocessOutputTreeView.SearchRootPlusOne = false;
        reprocessOutputTreeView.SearchRootsOnly = false;
        reprocessOutputTreeView.ShowCommandMenuOnRightClick = true;
        reprocessOutputTreeView.ShowGroups = false;
        reprocessOutputTreeView.ShowItemCountOnGroups = true;
        reprocessOutputTreeView.Size = new System.Drawing.Size(1337, 437);
        reprocessOutputTreeView.Sorting = SortOrder.Ascending;
        reprocessOutputTreeView.TabIndex = 1;
        reprocessOutputTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        reprocessOutputTreeView.UseFilterIndicator = true;
        reprocessOutputTreeView.UseFiltering = true;
        reprocessOutputTreeView.View = System.Windows.Forms.View.Details;
        reprocessOutputTreeView.VirtualMode = true;
        // 
        // matTypeColumn
        // 
        matTypeColumn.AspectName = "Type";
        matTypeColumn.MinimumWidth = 250;
        matTypeColumn.Text = "Reprocessed Materials";
        matTypeColumn.Width = 250;
        // 
        // matQuantityColumn
        // 
        matQuantityColumn.AspectName = "QuantityAdjusted";
        matQuantityColumn.AspectToStringFormat = "{0:#,#}";
        matQuantityColumn.MinimumWidth = 100;
        matQuantityColumn.Text = "Quantity";
        matQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matQuantityColumn.Width = 100;
        // 
        // matInputlValueColumn
        // 
        matInputlValueColumn.AspectName = "InputValue";
        matInputlValueColumn.AspectToStringFormat = "{0:#,#.00}";
        matInputlValueColumn.MinimumWidth = 150;
        matInputlValueColumn.Text = "Input Value";
        matInputlValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matInputlValueColumn.Width = 150;
        // 
        // matInputlVolumeColumn
        // 
        matInputlVolumeColumn.AspectName = "InputVolume";
        matInputlVolumeColumn.AspectToStringFormat = "{0:#,#.00}";
        matInputlVolumeColumn.IsVisible = false;
        matInputlVolumeColumn.Text = "Input m3";
        matInputlVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // matEfficiencyColumn
        // 
        matEfficiencyColumn.AspectName = "Efficiency";        
        matEfficiencyColumn.AspectToStringFormat = "{0:P2}";
        matEfficiencyColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        matEfficiencyColumn.MinimumWidth = 100;
        matEfficiencyColumn.Text = "Efficiency";
        matEfficiencyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matEfficiencyColumn.Width = 100;
        // 
        // matYieldColumn
        // 
        matYieldColumn.AspectName = "Yield";
        matYieldColumn.AspectToStringFormat = "{0:#,#}";
        matYieldColumn.MinimumWidth = 130;
        matYieldColumn.Text = "Process Yield";
        matYieldColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matYieldColumn.Width = 130;
        // 
        // matAdjustedlValueColumn
        // 
        matAdjustedlValueColumn.AspectName = "AdjustedValue";
        matAdjustedlValueColumn.AspectToStringFormat = "{0:#,#.00}";
        matAdjustedlValueColumn.IsVisible = false;
        matAdjustedlValueColumn.MinimumWidth = 150;
        matAdjustedlValueColumn.Text = "Adjusted Value";
        matAdjustedlValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matAdjustedlValueColumn.Width = 150;
        // 
        // matJobCostColumn
        // 
        matJobCostColumn.AspectName = "JobCost";
        matJobCostColumn.AspectToStringFormat = "{0:#,#.00}";
        matJobCostColumn.MinimumWidth = 150;
        matJobCostColumn.Text = "Reprocess Cost";
        matJobCostColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matJobCostColumn.Width = 150;
        // 
        // matOutputValueColumn
        // 
        matOutputValueColumn.AspectName = "OutputValue";
        matOutputValueColumn.AspectToStringFormat = "{0:#,#.00}";
        matOutputValueColumn.MinimumWidth = 150;
        matOutputValueColumn.Text = "Output Value";
        matOutputValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matOutputValueColumn.Width = 150;
        // 
        // matOutputVolumeColumn
        // 
        matOutputVolumeColumn.AspectName = "OutputVolume";
        matOutputVolumeColumn.AspectToStringFormat = "{0:#,#.00}";
        matOutputVolumeColumn.IsVisible = false;
        matOutputVolumeColumn.Text = "Output m3";
        matOutputVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // matReprocessRoiColumn
        // 
        matReprocessRoiColumn.AspectName = "ReprocessROI";
        matReprocessRoiColumn.AspectToStringFormat = "{0:P2}";
        matReprocessRoiColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        matReprocessRoiColumn.MinimumWidth = 80;
        matReprocessRoiColumn.Text = "ROI";
        matReprocessRoiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matReprocessRoiColumn.Width = 80;
        // 
        // matReprocessProfitColumn
        // 
        matReprocessProfitColumn.AspectName = "ReprocessProfit";
        matReprocessProfitColumn.AspectToStringFormat = "{0:#,#.00}";
        matReprocessProfitColumn.MinimumWidth = 150;
        matReprocessProfitColumn.Text = "Net Profit";
        matReprocessProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        matReprocessProfitColumn.Width = 150;
        // 
        // matSkillColumn
        // 
        matSkillColumn.AspectName = "OreSkill";
        matSkillColumn.IsVisible = false;
        matSkillColumn.Text = "Key Skill";
        // 
        // matSkillLevelColumn
        // 
        matSkillLevelColumn.AspectName = "OreSkillLevel";
        matSkillLevelColumn.IsVisible = false;
        matSkillLevelColumn.Text = "Skill Level";
        matSkillLevelColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // matFillColumn
        // 
        matFillColumn.FillsFreeSpace = true;
        matFillColumn.Groupable = false;
        matFillColumn.Hideable = false;
        matFillColumn.ShowTextInHeader = false;
        matFillColumn.Sortable = false;
        matFillColumn.Text = "(filler)";
        matFillColumn.UseFiltering = false;
        // 
        // toolTip1
        // 
        toolTip1.BackColor = System.Drawing.Color.Black;
        toolTip1.ForeColor = System.Drawing.Color.LightYellow;
        toolTip1.OwnerDraw = true;
        toolTip1.ShowAlways = true;
        // 
        // reprocessPasteBox
        // 
        tableLayoutPanel2.SetColumnSpan(reprocessPasteBox, 3);
        reprocessPasteBox.Dock = DockStyle.Fill;
        reprocessPasteBox.Location = new System.Drawing.Point(1, 28);
        reprocessPasteBox.Margin = new Padding(1);
        reprocessPasteBox.MaxLength = 1000000;
        reprocessPasteBox.Multiline = true;
        reprocessPasteBox.Name = "reprocessPasteBox";
        reprocessPasteBox.PlaceholderText = "Type or paste items to reprocess here";
        reprocessPasteBox.ScrollBars = ScrollBars.Vertical;
        reprocessPasteBox.Size = new System.Drawing.Size(1335, 210);
        reprocessPasteBox.TabIndex = 11;
        toolTip1.SetToolTip(reprocessPasteBox, "Type or paste your items here\r\nFormat: <Item Type> <white space> <Quantity>");
        reprocessPasteBox.WordWrap = false;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = System.Drawing.Color.Empty;
        tabHost.BorderColor = System.Drawing.Color.Empty;
        tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(batchProcessPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
        tabHost.HotColor = System.Drawing.Color.Empty;
        tabHost.Location = new System.Drawing.Point(0, 85);
        tabHost.Margin = new Padding(0);
        tabHost.MinimumSize = new System.Drawing.Size(550, 110);
        tabHost.Name = "tabHost";
        tabHost.Padding = new System.Drawing.Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new System.Drawing.Size(1345, 710);
        tabHost.SizeMode = TabSizeMode.FillToRight;
        tabHost.TabIndex = 87;
        tabHost.TextColor = System.Drawing.Color.FromArgb(255, 255, 255);
        // 
        // batchProcessPage
        // 
        batchProcessPage.Controls.Add(reprocessOutputTreeView);
        batchProcessPage.Controls.Add(reprocessSplitter);
        batchProcessPage.Controls.Add(tableLayoutPanel2);
        batchProcessPage.Location = new System.Drawing.Point(4, 25);
        batchProcessPage.Margin = new Padding(0);
        batchProcessPage.Name = "batchProcessPage";
        batchProcessPage.Size = new System.Drawing.Size(1337, 681);
        batchProcessPage.TabIndex = 0;
        batchProcessPage.Text = "Batch Reprocessor";
        // 
        // reprocessSplitter
        // 
        reprocessSplitter.Dock = DockStyle.Top;
        reprocessSplitter.Location = new System.Drawing.Point(0, 239);
        reprocessSplitter.Margin = new Padding(2);
        reprocessSplitter.Name = "reprocessSplitter";
        reprocessSplitter.Size = new System.Drawing.Size(1337, 5);
        reprocessSplitter.TabIndex = 18;
        reprocessSplitter.TabStop = false;
        // 
        // tableLayoutPanel2
        // 
        tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel2.ColumnCount = 3;
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel2.Controls.Add(reprocessClearButton, 1, 0);
        tableLayoutPanel2.Controls.Add(reprocessPasteButton, 0, 0);
        tableLayoutPanel2.Controls.Add(reprocessPasteBox, 0, 1);
        tableLayoutPanel2.Dock = DockStyle.Top;
        tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel2.Margin = new Padding(0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 2;
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.RowStyles.Add(new RowStyle());
        tableLayoutPanel2.Size = new System.Drawing.Size(1337, 239);
        tableLayoutPanel2.TabIndex = 17;
        // 
        // reprocessClearButton
        // 
        reprocessClearButton.AutoSize = true;
        reprocessClearButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        reprocessClearButton.Dock = DockStyle.Fill;
        reprocessClearButton.Location = new System.Drawing.Point(132, 1);
        reprocessClearButton.Margin = new Padding(1);
        reprocessClearButton.Name = "reprocessClearButton";
        reprocessClearButton.Size = new System.Drawing.Size(44, 25);
        reprocessClearButton.TabIndex = 15;
        reprocessClearButton.Text = "Clear";
        reprocessClearButton.UseVisualStyleBackColor = true;
        reprocessClearButton.Click += ReprocessClearButton_Click;
        // 
        // reprocessPasteButton
        // 
        reprocessPasteButton.AutoSize = true;
        reprocessPasteButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        reprocessPasteButton.Dock = DockStyle.Fill;
        reprocessPasteButton.Location = new System.Drawing.Point(1, 1);
        reprocessPasteButton.Margin = new Padding(1);
        reprocessPasteButton.Name = "reprocessPasteButton";
        reprocessPasteButton.Size = new System.Drawing.Size(129, 25);
        reprocessPasteButton.TabIndex = 13;
        reprocessPasteButton.Text = "Paste from Clipboard";
        reprocessPasteButton.UseVisualStyleBackColor = true;
        reprocessPasteButton.Click += ReprocessPasteButton_Click;
        // 
        // oreUnitPriceColumn
        // 
        oreUnitPriceColumn.AspectName = "UnitCost";
        oreUnitPriceColumn.AspectToStringFormat = "{0:#,#.00}";
        oreUnitPriceColumn.IsVisible = false;
        oreUnitPriceColumn.MinimumWidth = 150;
        oreUnitPriceColumn.Text = "Unit Cost";
        oreUnitPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        oreUnitPriceColumn.Width = 150;
        // 
        // orePrimarySortColumn
        // 
        orePrimarySortColumn.AspectName = "PrimarySort";
        orePrimarySortColumn.Text = "PS";
        // 
        // BatchReprocessorPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new System.Drawing.Size(1345, 795);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "BatchReprocessorPane";
        Text = "Reprocess Calculator";
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        topPanelTabHost.ResumeLayout(false);
        facilityPage.ResumeLayout(false);
        facilityPage.PerformLayout();
        generalLayoutPanel.ResumeLayout(false);
        generalLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)facilityTaxValue).EndInit();
        implantPage.ResumeLayout(false);
        implantPage.PerformLayout();
        implantLayoutPanel.ResumeLayout(false);
        implantLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)recycleImage).EndInit();
        ((System.ComponentModel.ISupportInitialize)reprocessOutputTreeView).EndInit();
        tabHost.ResumeLayout(false);
        batchProcessPage.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }



    #endregion

    private Panel topPanel;
    private Utils.MyTreeView reprocessOutputTreeView;
    private OLVColumn matTypeColumn;
    private OLVColumn matQuantityColumn;
    private OLVColumn matInputlValueColumn;
    private OLVColumn matInputlVolumeColumn;
    private OLVColumn matYieldColumn;
    private OLVColumn matEfficiencyColumn;
    private OLVColumn matAdjustedlValueColumn;
    private OLVColumn matJobCostColumn;
    private OLVColumn matOutputValueColumn;
    private OLVColumn matOutputVolumeColumn;
    private OLVColumn matReprocessRoiColumn;
    private OLVColumn matReprocessProfitColumn;
    private OLVColumn matSkillColumn;
    private OLVColumn matSkillLevelColumn;
    private OLVColumn matFillColumn;
    private ToolTipEx toolTip1;
    private TableLayoutPanel tableLayoutPanel1;
    private Button applyButton;
    private TabControlPlus tabHost;
    private TabPage batchProcessPage;
    private OLVColumn oreUnitPriceColumn;
    private OLVColumn orePrimarySortColumn;
    private PictureBox recycleImage;
    private TableLayoutPanel tableLayoutPanel2;
    private Button reprocessPasteButton;
    private TextBox reprocessPasteBox;
    private Splitter reprocessSplitter;
    private Button reprocessClearButton;
    private ComboBox skillsProfileCombo;
    private Label skillProfileLabel;
    private ComboBox procurementCombo;
    private Label marketplaceLabel;
    private ComboBox facilityProfileCombo;
    private Label facilityProfileLabel;
    private TabControlPlus topPanelTabHost;
    private TabPage facilityPage;
    private TableLayoutPanel generalLayoutPanel;
    private ComboBox secCombo;
    private Label secLabel;
    private ComboBox rigCombo;
    private Label rigLabel;
    private Label facilityTaxLabel;
    private CurrencyUpDown facilityTaxValue;
    private ComboBox facilityCombo;
    private Label facilityLabel;
    private TabPage implantPage;
    private TableLayoutPanel implantLayoutPanel;
    private Label implantLabel;
    private ComboBox implantCombo;

    private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
}
