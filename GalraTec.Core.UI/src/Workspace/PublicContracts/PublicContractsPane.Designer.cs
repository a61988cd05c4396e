namespace GalraTec.Core.UI.Workspace.PublicContracts;

partial class PublicContractsPane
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        contractDetailsPanel = new System.Windows.Forms.Panel();
        itemsPanel = new System.Windows.Forms.Panel();
        requiredListView = new BrightIdeasSoftware.FastObjectListView();
        requiredRecordIdColumn = new BrightIdeasSoftware.OLVColumn();
        requiredTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
        requiredQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        requiredBpTypeColumn = new BrightIdeasSoftware.OLVColumn();
        requiredBpMeColumn = new BrightIdeasSoftware.OLVColumn();
        requiredBpTeColumn = new BrightIdeasSoftware.OLVColumn();
        requiredBpRunsColumn = new BrightIdeasSoftware.OLVColumn();
        requiredJitaBuyColumn = new BrightIdeasSoftware.OLVColumn();
        requiredJitaSellColumn = new BrightIdeasSoftware.OLVColumn();
        requiredFillColumn = new BrightIdeasSoftware.OLVColumn();
        requiredItemsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        requiredItemsSectionLabel = new System.Windows.Forms.Label();
        itemsSplitter = new System.Windows.Forms.Splitter();
        offeredItemsPanel = new System.Windows.Forms.Panel();
        offeredListView = new BrightIdeasSoftware.FastObjectListView();
        offeredRecordIdColumn = new BrightIdeasSoftware.OLVColumn();
        offeredTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
        offeredQuantityColumn = new BrightIdeasSoftware.OLVColumn();
        offeredBpTypeColumn = new BrightIdeasSoftware.OLVColumn();
        offeredBpMeColumn = new BrightIdeasSoftware.OLVColumn();
        offeredBpTeColumn = new BrightIdeasSoftware.OLVColumn();
        offeredBpRunsColumn = new BrightIdeasSoftware.OLVColumn();
        offeredJitaBuyColumn = new BrightIdeasSoftware.OLVColumn();
        offeredJitaSellColumn = new BrightIdeasSoftware.OLVColumn();
        offeredFillColumn = new BrightIdeasSoftware.OLVColumn();
        offeredItemsLayoutTable = new System.Windows.Forms.TableLayoutPanel();
        offeredItemsSection = new System.Windows.Forms.Label();
        contractDetailsLowerSplitter = new System.Windows.Forms.Splitter();
        contractDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        toLabel = new System.Windows.Forms.Label();
        to = new System.Windows.Forms.TextBox();
        fromLabel = new System.Windows.Forms.Label();
        from = new System.Windows.Forms.TextBox();
        issuerDelegationLabel = new System.Windows.Forms.Label();
        collateralLabel = new System.Windows.Forms.Label();
        collateral = new System.Windows.Forms.TextBox();
        buyoutLabel = new System.Windows.Forms.Label();
        buyout = new System.Windows.Forms.TextBox();
        volumeLabel = new System.Windows.Forms.Label();
        volume = new System.Windows.Forms.TextBox();
        daysLabel = new System.Windows.Forms.Label();
        days = new System.Windows.Forms.TextBox();
        rewardLabel = new System.Windows.Forms.Label();
        reward = new System.Windows.Forms.TextBox();
        priceLabel = new System.Windows.Forms.Label();
        price = new System.Windows.Forms.TextBox();
        issuerCorpLabel = new System.Windows.Forms.Label();
        issuerChar = new System.Windows.Forms.TextBox();
        issuerCharLabel = new System.Windows.Forms.Label();
        issuingCorp = new System.Windows.Forms.TextBox();
        contractTypeImage = new System.Windows.Forms.PictureBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        contractTitleLabel = new System.Windows.Forms.Label();
        subTitleLabel = new System.Windows.Forms.Label();
        expiresLabel = new System.Windows.Forms.Label();
        expires = new System.Windows.Forms.TextBox();
        olvJitaSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
        olvItemVolumeColumn = new BrightIdeasSoftware.OLVColumn();
        searchBox = new System.Windows.Forms.TextBox();
        topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        calcProfitsButton = new System.Windows.Forms.Button();
        resolveLocationsButton = new System.Windows.Forms.Button();
        lastModifiedLabel = new System.Windows.Forms.Label();
        lastModified = new System.Windows.Forms.TextBox();
        locationCountLabel = new System.Windows.Forms.Label();
        locationCount = new System.Windows.Forms.TextBox();
        jitaSellValueLabel = new System.Windows.Forms.Label();
        jitaSellValue = new System.Windows.Forms.TextBox();
        hangerItemsLabel = new System.Windows.Forms.Label();
        hangarItems = new System.Windows.Forms.TextBox();
        refreshContractsButton = new System.Windows.Forms.Button();
        topPanel = new System.Windows.Forms.Panel();
        contractsListView = new BrightIdeasSoftware.FastObjectListView();
        olvContractIdColumn = new BrightIdeasSoftware.OLVColumn();
        olvOpenInGameContractColumn = new BrightIdeasSoftware.OLVColumn();
        olvDateIssuedColumn = new BrightIdeasSoftware.OLVColumn();
        olvIssuerColumn = new BrightIdeasSoftware.OLVColumn();
        olvTitleColumn = new BrightIdeasSoftware.OLVColumn();
        olvAmountColumn = new BrightIdeasSoftware.OLVColumn();
        olvExpires = new BrightIdeasSoftware.OLVColumn();
        olvContractTypeColumn = new BrightIdeasSoftware.OLVColumn();
        olvJitaBuyColumn = new BrightIdeasSoftware.OLVColumn();
        olvJitaBuyRoiColumn = new BrightIdeasSoftware.OLVColumn();
        olvJitaSellColumn = new BrightIdeasSoftware.OLVColumn();
        olvJitaSellRoiColumn = new BrightIdeasSoftware.OLVColumn();
        olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
        olvLocationColumn = new BrightIdeasSoftware.OLVColumn();
        olvRoiColumn = new BrightIdeasSoftware.OLVColumn();
        olvCommentColumn = new BrightIdeasSoftware.OLVColumn();
        olvLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
        contractDetailsSplitter = new System.Windows.Forms.Splitter();
        contractDetailsPanel.SuspendLayout();
        itemsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)requiredListView).BeginInit();
        requiredItemsLayoutPanel.SuspendLayout();
        offeredItemsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)offeredListView).BeginInit();
        offeredItemsLayoutTable.SuspendLayout();
        contractDetailsLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contractTypeImage).BeginInit();
        tableLayoutPanel1.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        topPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)contractsListView).BeginInit();
        SuspendLayout();
        // 
        // contractDetailsPanel
        // 
        contractDetailsPanel.Controls.Add(itemsPanel);
        contractDetailsPanel.Controls.Add(contractDetailsLowerSplitter);
        contractDetailsPanel.Controls.Add(contractDetailsLayoutPanel);
        contractDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        contractDetailsPanel.Location = new System.Drawing.Point(0, 508);
        contractDetailsPanel.Margin = new System.Windows.Forms.Padding(2);
        contractDetailsPanel.Name = "contractDetailsPanel";
        contractDetailsPanel.Size = new System.Drawing.Size(1345, 287);
        contractDetailsPanel.TabIndex = 11;
        // 
        // itemsPanel
        // 
        itemsPanel.Controls.Add(requiredListView);
        itemsPanel.Controls.Add(requiredItemsLayoutPanel);
        itemsPanel.Controls.Add(itemsSplitter);
        itemsPanel.Controls.Add(offeredItemsPanel);
        itemsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        itemsPanel.Location = new System.Drawing.Point(0, 73);
        itemsPanel.Margin = new System.Windows.Forms.Padding(2);
        itemsPanel.Name = "itemsPanel";
        itemsPanel.Size = new System.Drawing.Size(1345, 214);
        itemsPanel.TabIndex = 5;
        // 
        // requiredListView
        // 
        requiredListView.AllColumns.Add(requiredRecordIdColumn);
        requiredListView.AllColumns.Add(requiredTypeNameColumn);
        requiredListView.AllColumns.Add(requiredQuantityColumn);
        requiredListView.AllColumns.Add(requiredBpTypeColumn);
        requiredListView.AllColumns.Add(requiredBpMeColumn);
        requiredListView.AllColumns.Add(requiredBpTeColumn);
        requiredListView.AllColumns.Add(requiredBpRunsColumn);
        requiredListView.AllColumns.Add(requiredJitaBuyColumn);
        requiredListView.AllColumns.Add(requiredJitaSellColumn);
        requiredListView.AllColumns.Add(requiredFillColumn);
        requiredListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        requiredListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { requiredRecordIdColumn, requiredTypeNameColumn, requiredQuantityColumn, requiredBpTypeColumn, requiredBpMeColumn, requiredBpTeColumn, requiredBpRunsColumn, requiredJitaBuyColumn, requiredJitaSellColumn, requiredFillColumn });
        requiredListView.Dock = System.Windows.Forms.DockStyle.Left;
        requiredListView.EmptyListMsg = "no items found";
        requiredListView.FullRowSelect = true;
        requiredListView.Location = new System.Drawing.Point(0, 27);
        requiredListView.Margin = new System.Windows.Forms.Padding(2);
        requiredListView.Name = "requiredListView";
        requiredListView.ShowCommandMenuOnRightClick = true;
        requiredListView.ShowGroups = false;
        requiredListView.ShowItemCountOnGroups = true;
        requiredListView.Size = new System.Drawing.Size(674, 187);
        requiredListView.Sorting = System.Windows.Forms.SortOrder.Descending;
        requiredListView.TabIndex = 2;
        requiredListView.UseFilterIndicator = true;
        requiredListView.UseFiltering = true;
        requiredListView.View = System.Windows.Forms.View.Details;
        requiredListView.VirtualMode = true;
        // 
        // requiredRecordIdColumn
        // 
        requiredRecordIdColumn.AspectName = "RecordId";
        requiredRecordIdColumn.MinimumWidth = 50;
        requiredRecordIdColumn.Text = "Record Id";
        // 
        // requiredTypeNameColumn
        // 
        requiredTypeNameColumn.AspectName = "TypeName";
        requiredTypeNameColumn.IsVisible = false;
        requiredTypeNameColumn.Text = "Item";
        // 
        // requiredQuantityColumn
        // 
        requiredQuantityColumn.AspectName = "Quantity";
        requiredQuantityColumn.Text = "Quantity";
        // 
        // requiredBpTypeColumn
        // 
        requiredBpTypeColumn.AspectName = "BPC";
        requiredBpTypeColumn.Text = "BPC?";
        // 
        // requiredBpMeColumn
        // 
        requiredBpMeColumn.AspectName = "MaterialEfficiency";
        requiredBpMeColumn.Text = "ME";
        // 
        // requiredBpTeColumn
        // 
        requiredBpTeColumn.AspectName = "TimeEfficiency";
        requiredBpTeColumn.Text = "TE";
        // 
        // requiredBpRunsColumn
        // 
        requiredBpRunsColumn.AspectName = "Runs";
        requiredBpRunsColumn.Text = "Runs";
        // 
        // requiredJitaBuyColumn
        // 
        requiredJitaBuyColumn.AspectName = "JitaBuyValue";
        requiredJitaBuyColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
        requiredJitaBuyColumn.Text = "Jita Buy Value";
        // 
        // requiredJitaSellColumn
        // 
        requiredJitaSellColumn.AspectName = "JitaSellValue";
        requiredJitaSellColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
        requiredJitaSellColumn.Text = "Jita Sell Value";
        // 
        // requiredFillColumn
        // 
        requiredFillColumn.FillsFreeSpace = true;
        requiredFillColumn.IsVisible = false;
        requiredFillColumn.Text = "";
        // 
        // requiredItemsLayoutPanel
        // 
        requiredItemsLayoutPanel.ColumnCount = 8;
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
        requiredItemsLayoutPanel.Controls.Add(requiredItemsSectionLabel, 1, 0);
        requiredItemsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        requiredItemsLayoutPanel.Location = new System.Drawing.Point(0, 0);
        requiredItemsLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
        requiredItemsLayoutPanel.Name = "requiredItemsLayoutPanel";
        requiredItemsLayoutPanel.RowCount = 1;
        requiredItemsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
        requiredItemsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
        requiredItemsLayoutPanel.Size = new System.Drawing.Size(674, 27);
        requiredItemsLayoutPanel.TabIndex = 3;
        // 
        // requiredItemsSectionLabel
        // 
        requiredItemsSectionLabel.AutoSize = true;
        requiredItemsSectionLabel.Dock = System.Windows.Forms.DockStyle.Left;
        requiredItemsSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        requiredItemsSectionLabel.Location = new System.Drawing.Point(13, 0);
        requiredItemsSectionLabel.Margin = new System.Windows.Forms.Padding(0);
        requiredItemsSectionLabel.Name = "requiredItemsSectionLabel";
        requiredItemsSectionLabel.Size = new System.Drawing.Size(93, 27);
        requiredItemsSectionLabel.TabIndex = 38;
        requiredItemsSectionLabel.Text = "Required Items";
        requiredItemsSectionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // itemsSplitter
        // 
        itemsSplitter.Dock = System.Windows.Forms.DockStyle.Right;
        itemsSplitter.Location = new System.Drawing.Point(674, 0);
        itemsSplitter.Margin = new System.Windows.Forms.Padding(2);
        itemsSplitter.Name = "itemsSplitter";
        itemsSplitter.Size = new System.Drawing.Size(4, 214);
        itemsSplitter.TabIndex = 6;
        itemsSplitter.TabStop = false;
        // 
        // offeredItemsPanel
        // 
        offeredItemsPanel.Controls.Add(offeredListView);
        offeredItemsPanel.Controls.Add(offeredItemsLayoutTable);
        offeredItemsPanel.Dock = System.Windows.Forms.DockStyle.Right;
        offeredItemsPanel.Location = new System.Drawing.Point(678, 0);
        offeredItemsPanel.Margin = new System.Windows.Forms.Padding(2);
        offeredItemsPanel.Name = "offeredItemsPanel";
        offeredItemsPanel.Size = new System.Drawing.Size(667, 214);
        offeredItemsPanel.TabIndex = 5;
        // 
        // offeredListView
        // 
        offeredListView.AllColumns.Add(offeredRecordIdColumn);
        offeredListView.AllColumns.Add(offeredTypeNameColumn);
        offeredListView.AllColumns.Add(offeredQuantityColumn);
        offeredListView.AllColumns.Add(offeredBpTypeColumn);
        offeredListView.AllColumns.Add(offeredBpMeColumn);
        offeredListView.AllColumns.Add(offeredBpTeColumn);
        offeredListView.AllColumns.Add(offeredBpRunsColumn);
        offeredListView.AllColumns.Add(offeredJitaBuyColumn);
        offeredListView.AllColumns.Add(offeredJitaSellColumn);
        offeredListView.AllColumns.Add(offeredFillColumn);
        offeredListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        offeredListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { offeredRecordIdColumn, offeredTypeNameColumn, offeredQuantityColumn, offeredBpTypeColumn, offeredBpMeColumn, offeredBpTeColumn, offeredBpRunsColumn, offeredJitaBuyColumn, offeredJitaSellColumn, offeredFillColumn });
        offeredListView.Dock = System.Windows.Forms.DockStyle.Left;
        offeredListView.EmptyListMsg = "no items found";
        offeredListView.FullRowSelect = true;
        offeredListView.Location = new System.Drawing.Point(0, 27);
        offeredListView.Margin = new System.Windows.Forms.Padding(2);
        offeredListView.Name = "offeredListView";
        offeredListView.ShowCommandMenuOnRightClick = true;
        offeredListView.ShowGroups = false;
        offeredListView.ShowItemCountOnGroups = true;
        offeredListView.Size = new System.Drawing.Size(667, 187);
        offeredListView.Sorting = System.Windows.Forms.SortOrder.Descending;
        offeredListView.TabIndex = 4;
        offeredListView.UseFilterIndicator = true;
        offeredListView.UseFiltering = true;
        offeredListView.View = System.Windows.Forms.View.Details;
        offeredListView.VirtualMode = true;
        // 
        // offeredRecordIdColumn
        // 
        offeredRecordIdColumn.AspectName = "RecordId";
        offeredRecordIdColumn.MinimumWidth = 50;
        offeredRecordIdColumn.Text = "Record Id";
        // 
        // offeredTypeNameColumn
        // 
        offeredTypeNameColumn.AspectName = "TypeName";
        offeredTypeNameColumn.IsVisible = false;
        offeredTypeNameColumn.Text = "Item";
        // 
        // offeredQuantityColumn
        // 
        offeredQuantityColumn.AspectName = "Quantity";
        offeredQuantityColumn.Text = "Quantity";
        // 
        // offeredBpTypeColumn
        // 
        offeredBpTypeColumn.AspectName = "BPC";
        offeredBpTypeColumn.Text = "BPC?";
        // 
        // offeredBpMeColumn
        // 
        offeredBpMeColumn.AspectName = "MaterialEfficiency";
        offeredBpMeColumn.Text = "ME";
        // 
        // offeredBpTeColumn
        // 
        offeredBpTeColumn.AspectName = "TimeEfficiency";
        offeredBpTeColumn.Text = "TE";
        // 
        // offeredBpRunsColumn
        // 
        offeredBpRunsColumn.AspectName = "Runs";
        offeredBpRunsColumn.Text = "Runs";
        // 
        // offeredJitaBuyColumn
        // 
        offeredJitaBuyColumn.AspectName = "JitaBuyValue";
        offeredJitaBuyColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
        offeredJitaBuyColumn.Text = "Jita Buy Value";
        // 
        // offeredJitaSellColumn
        // 
        offeredJitaSellColumn.AspectName = "JitaSellValue";
        offeredJitaSellColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
        offeredJitaSellColumn.Text = "Jita Sell Value";
        // 
        // offeredFillColumn
        // 
        offeredFillColumn.FillsFreeSpace = true;
        offeredFillColumn.IsVisible = false;
        offeredFillColumn.Text = "";
        // 
        // offeredItemsLayoutTable
        // 
        offeredItemsLayoutTable.ColumnCount = 8;
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
        offeredItemsLayoutTable.Controls.Add(offeredItemsSection, 1, 0);
        offeredItemsLayoutTable.Dock = System.Windows.Forms.DockStyle.Top;
        offeredItemsLayoutTable.Location = new System.Drawing.Point(0, 0);
        offeredItemsLayoutTable.Margin = new System.Windows.Forms.Padding(2);
        offeredItemsLayoutTable.Name = "offeredItemsLayoutTable";
        offeredItemsLayoutTable.RowCount = 1;
        offeredItemsLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
        offeredItemsLayoutTable.Size = new System.Drawing.Size(667, 27);
        offeredItemsLayoutTable.TabIndex = 39;
        // 
        // offeredItemsSection
        // 
        offeredItemsSection.AutoSize = true;
        offeredItemsSection.Dock = System.Windows.Forms.DockStyle.Left;
        offeredItemsSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        offeredItemsSection.Location = new System.Drawing.Point(13, 0);
        offeredItemsSection.Margin = new System.Windows.Forms.Padding(0);
        offeredItemsSection.Name = "offeredItemsSection";
        offeredItemsSection.Size = new System.Drawing.Size(87, 27);
        offeredItemsSection.TabIndex = 38;
        offeredItemsSection.Text = "Items Offered";
        offeredItemsSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // contractDetailsLowerSplitter
        // 
        contractDetailsLowerSplitter.Dock = System.Windows.Forms.DockStyle.Top;
        contractDetailsLowerSplitter.Enabled = false;
        contractDetailsLowerSplitter.Location = new System.Drawing.Point(0, 70);
        contractDetailsLowerSplitter.Margin = new System.Windows.Forms.Padding(2);
        contractDetailsLowerSplitter.Name = "contractDetailsLowerSplitter";
        contractDetailsLowerSplitter.Size = new System.Drawing.Size(1345, 3);
        contractDetailsLowerSplitter.TabIndex = 10;
        contractDetailsLowerSplitter.TabStop = false;
        // 
        // contractDetailsLayoutPanel
        // 
        contractDetailsLayoutPanel.ColumnCount = 15;
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3F));
        contractDetailsLayoutPanel.Controls.Add(toLabel, 12, 1);
        contractDetailsLayoutPanel.Controls.Add(to, 13, 1);
        contractDetailsLayoutPanel.Controls.Add(fromLabel, 12, 0);
        contractDetailsLayoutPanel.Controls.Add(from, 13, 0);
        contractDetailsLayoutPanel.Controls.Add(issuerDelegationLabel, 4, 2);
        contractDetailsLayoutPanel.Controls.Add(collateralLabel, 6, 1);
        contractDetailsLayoutPanel.Controls.Add(collateral, 7, 1);
        contractDetailsLayoutPanel.Controls.Add(buyoutLabel, 6, 0);
        contractDetailsLayoutPanel.Controls.Add(buyout, 7, 0);
        contractDetailsLayoutPanel.Controls.Add(volumeLabel, 10, 1);
        contractDetailsLayoutPanel.Controls.Add(volume, 11, 1);
        contractDetailsLayoutPanel.Controls.Add(daysLabel, 10, 0);
        contractDetailsLayoutPanel.Controls.Add(days, 11, 0);
        contractDetailsLayoutPanel.Controls.Add(rewardLabel, 4, 1);
        contractDetailsLayoutPanel.Controls.Add(reward, 5, 1);
        contractDetailsLayoutPanel.Controls.Add(priceLabel, 4, 0);
        contractDetailsLayoutPanel.Controls.Add(price, 5, 0);
        contractDetailsLayoutPanel.Controls.Add(issuerCorpLabel, 2, 1);
        contractDetailsLayoutPanel.Controls.Add(issuerChar, 3, 1);
        contractDetailsLayoutPanel.Controls.Add(issuerCharLabel, 2, 0);
        contractDetailsLayoutPanel.Controls.Add(issuingCorp, 3, 0);
        contractDetailsLayoutPanel.Controls.Add(contractTypeImage, 0, 0);
        contractDetailsLayoutPanel.Controls.Add(tableLayoutPanel1, 0, 0);
        contractDetailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        contractDetailsLayoutPanel.Location = new System.Drawing.Point(0, 0);
        contractDetailsLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
        contractDetailsLayoutPanel.Name = "contractDetailsLayoutPanel";
        contractDetailsLayoutPanel.RowCount = 4;
        contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        contractDetailsLayoutPanel.Size = new System.Drawing.Size(1345, 70);
        contractDetailsLayoutPanel.TabIndex = 0;
        // 
        // toLabel
        // 
        toLabel.AutoSize = true;
        toLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        toLabel.Location = new System.Drawing.Point(1122, 27);
        toLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        toLabel.Name = "toLabel";
        toLabel.Size = new System.Drawing.Size(35, 27);
        toLabel.TabIndex = 51;
        toLabel.Text = "To";
        toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // to
        // 
        to.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        to.Dock = System.Windows.Forms.DockStyle.Fill;
        to.Location = new System.Drawing.Point(1160, 30);
        to.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        to.Name = "to";
        to.ReadOnly = true;
        to.Size = new System.Drawing.Size(181, 23);
        to.TabIndex = 52;
        // 
        // fromLabel
        // 
        fromLabel.AutoSize = true;
        fromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        fromLabel.Location = new System.Drawing.Point(1122, 0);
        fromLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        fromLabel.Name = "fromLabel";
        fromLabel.Size = new System.Drawing.Size(35, 27);
        fromLabel.TabIndex = 49;
        fromLabel.Text = "From";
        fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // from
        // 
        from.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        from.Dock = System.Windows.Forms.DockStyle.Fill;
        from.Location = new System.Drawing.Point(1160, 3);
        from.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        from.Name = "from";
        from.ReadOnly = true;
        from.Size = new System.Drawing.Size(181, 23);
        from.TabIndex = 50;
        // 
        // issuerDelegationLabel
        // 
        issuerDelegationLabel.AutoSize = true;
        issuerDelegationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        issuerDelegationLabel.Location = new System.Drawing.Point(460, 54);
        issuerDelegationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        issuerDelegationLabel.Name = "issuerDelegationLabel";
        issuerDelegationLabel.Size = new System.Drawing.Size(179, 15);
        issuerDelegationLabel.TabIndex = 48;
        issuerDelegationLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // collateralLabel
        // 
        collateralLabel.AutoSize = true;
        collateralLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        collateralLabel.Location = new System.Drawing.Point(796, 27);
        collateralLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        collateralLabel.Name = "collateralLabel";
        collateralLabel.Size = new System.Drawing.Size(57, 27);
        collateralLabel.TabIndex = 42;
        collateralLabel.Text = "Collateral";
        collateralLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // collateral
        // 
        collateral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        collateral.Dock = System.Windows.Forms.DockStyle.Fill;
        collateral.Location = new System.Drawing.Point(856, 30);
        collateral.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        collateral.Name = "collateral";
        collateral.ReadOnly = true;
        collateral.Size = new System.Drawing.Size(97, 23);
        collateral.TabIndex = 43;
        collateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // buyoutLabel
        // 
        buyoutLabel.AutoSize = true;
        buyoutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        buyoutLabel.Location = new System.Drawing.Point(796, 0);
        buyoutLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        buyoutLabel.Name = "buyoutLabel";
        buyoutLabel.Size = new System.Drawing.Size(57, 27);
        buyoutLabel.TabIndex = 40;
        buyoutLabel.Text = "Buyout";
        buyoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // buyout
        // 
        buyout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        buyout.Dock = System.Windows.Forms.DockStyle.Fill;
        buyout.Location = new System.Drawing.Point(856, 3);
        buyout.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        buyout.Name = "buyout";
        buyout.ReadOnly = true;
        buyout.Size = new System.Drawing.Size(97, 23);
        buyout.TabIndex = 41;
        buyout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // volumeLabel
        // 
        volumeLabel.AutoSize = true;
        volumeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        volumeLabel.Location = new System.Drawing.Point(956, 27);
        volumeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        volumeLabel.Name = "volumeLabel";
        volumeLabel.Size = new System.Drawing.Size(99, 27);
        volumeLabel.TabIndex = 44;
        volumeLabel.Text = "Volume";
        volumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // volume
        // 
        volume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        volume.Dock = System.Windows.Forms.DockStyle.Fill;
        volume.Location = new System.Drawing.Point(1058, 30);
        volume.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        volume.Name = "volume";
        volume.ReadOnly = true;
        volume.Size = new System.Drawing.Size(61, 23);
        volume.TabIndex = 45;
        volume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // daysLabel
        // 
        daysLabel.AutoSize = true;
        daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        daysLabel.Location = new System.Drawing.Point(956, 0);
        daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        daysLabel.Name = "daysLabel";
        daysLabel.Size = new System.Drawing.Size(99, 27);
        daysLabel.TabIndex = 38;
        daysLabel.Text = "Days to complete";
        daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // days
        // 
        days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        days.Dock = System.Windows.Forms.DockStyle.Fill;
        days.Location = new System.Drawing.Point(1058, 3);
        days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        days.Name = "days";
        days.ReadOnly = true;
        days.Size = new System.Drawing.Size(61, 23);
        days.TabIndex = 39;
        days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // rewardLabel
        // 
        rewardLabel.AutoSize = true;
        rewardLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        rewardLabel.Location = new System.Drawing.Point(643, 27);
        rewardLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        rewardLabel.Name = "rewardLabel";
        rewardLabel.Size = new System.Drawing.Size(46, 27);
        rewardLabel.TabIndex = 36;
        rewardLabel.Text = "Reward";
        rewardLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // reward
        // 
        reward.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        reward.Dock = System.Windows.Forms.DockStyle.Fill;
        reward.Location = new System.Drawing.Point(692, 30);
        reward.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        reward.Name = "reward";
        reward.ReadOnly = true;
        reward.Size = new System.Drawing.Size(101, 23);
        reward.TabIndex = 37;
        reward.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // priceLabel
        // 
        priceLabel.AutoSize = true;
        priceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        priceLabel.Location = new System.Drawing.Point(643, 0);
        priceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        priceLabel.Name = "priceLabel";
        priceLabel.Size = new System.Drawing.Size(46, 27);
        priceLabel.TabIndex = 34;
        priceLabel.Text = "Price";
        priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // price
        // 
        price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        price.Dock = System.Windows.Forms.DockStyle.Fill;
        price.Location = new System.Drawing.Point(692, 3);
        price.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        price.Name = "price";
        price.ReadOnly = true;
        price.Size = new System.Drawing.Size(101, 23);
        price.TabIndex = 35;
        price.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // issuerCorpLabel
        // 
        issuerCorpLabel.AutoSize = true;
        issuerCorpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        issuerCorpLabel.Location = new System.Drawing.Point(352, 27);
        issuerCorpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        issuerCorpLabel.Name = "issuerCorpLabel";
        issuerCorpLabel.Size = new System.Drawing.Size(104, 27);
        issuerCorpLabel.TabIndex = 32;
        issuerCorpLabel.Text = "Issuing Character";
        issuerCorpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // issuerChar
        // 
        issuerChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        issuerChar.Dock = System.Windows.Forms.DockStyle.Fill;
        issuerChar.Location = new System.Drawing.Point(459, 30);
        issuerChar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        issuerChar.Name = "issuerChar";
        issuerChar.ReadOnly = true;
        issuerChar.Size = new System.Drawing.Size(181, 23);
        issuerChar.TabIndex = 33;
        // 
        // issuerCharLabel
        // 
        issuerCharLabel.AutoSize = true;
        issuerCharLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        issuerCharLabel.Location = new System.Drawing.Point(352, 0);
        issuerCharLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        issuerCharLabel.Name = "issuerCharLabel";
        issuerCharLabel.Size = new System.Drawing.Size(104, 27);
        issuerCharLabel.TabIndex = 30;
        issuerCharLabel.Text = "Issuer Corporation";
        issuerCharLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // issuingCorp
        // 
        issuingCorp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        issuingCorp.Dock = System.Windows.Forms.DockStyle.Fill;
        issuingCorp.Location = new System.Drawing.Point(459, 3);
        issuingCorp.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        issuingCorp.Name = "issuingCorp";
        issuingCorp.ReadOnly = true;
        issuingCorp.Size = new System.Drawing.Size(181, 23);
        issuingCorp.TabIndex = 31;
        // 
        // contractTypeImage
        // 
        contractTypeImage.Location = new System.Drawing.Point(2, 2);
        contractTypeImage.Margin = new System.Windows.Forms.Padding(2);
        contractTypeImage.Name = "contractTypeImage";
        contractDetailsLayoutPanel.SetRowSpan(contractTypeImage, 3);
        contractTypeImage.Size = new System.Drawing.Size(60, 60);
        contractTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        contractTypeImage.TabIndex = 0;
        contractTypeImage.TabStop = false;
        // 
        // tableLayoutPanel1
        // 
        tableLayoutPanel1.ColumnCount = 1;
        contractDetailsLayoutPanel.SetColumnSpan(tableLayoutPanel1, 2);
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(contractTitleLabel, 0, 1);
        tableLayoutPanel1.Controls.Add(subTitleLabel, 0, 2);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(64, 0);
        tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 3;
        contractDetailsLayoutPanel.SetRowSpan(tableLayoutPanel1, 3);
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13F));
        tableLayoutPanel1.Size = new System.Drawing.Size(286, 69);
        tableLayoutPanel1.TabIndex = 47;
        // 
        // contractTitleLabel
        // 
        contractTitleLabel.AutoSize = true;
        contractTitleLabel.Location = new System.Drawing.Point(2, 0);
        contractTitleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        contractTitleLabel.Name = "contractTitleLabel";
        tableLayoutPanel1.SetRowSpan(contractTitleLabel, 2);
        contractTitleLabel.Size = new System.Drawing.Size(35, 15);
        contractTitleLabel.TabIndex = 1;
        contractTitleLabel.Text = "(title)";
        // 
        // subTitleLabel
        // 
        subTitleLabel.AutoSize = true;
        subTitleLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        subTitleLabel.Location = new System.Drawing.Point(2, 15);
        subTitleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        subTitleLabel.Name = "subTitleLabel";
        subTitleLabel.Size = new System.Drawing.Size(59, 15);
        subTitleLabel.TabIndex = 46;
        subTitleLabel.Text = "(subTitle)";
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        expiresLabel.Location = new System.Drawing.Point(1117, 27);
        expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new System.Drawing.Size(76, 27);
        expiresLabel.TabIndex = 40;
        expiresLabel.Text = "Expires";
        expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        expires.Dock = System.Windows.Forms.DockStyle.Fill;
        expires.Location = new System.Drawing.Point(1196, 30);
        expires.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new System.Drawing.Size(135, 23);
        expires.TabIndex = 41;
        expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // olvJitaSellPriceColumn
        // 
        olvJitaSellPriceColumn.AspectName = "PriceJitaSell";
        olvJitaSellPriceColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
        olvJitaSellPriceColumn.IsVisible = false;
        olvJitaSellPriceColumn.MinimumWidth = 100;
        olvJitaSellPriceColumn.Text = "Jita Sell Price (isk)";
        olvJitaSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvJitaSellPriceColumn.Width = 100;
        // 
        // olvItemVolumeColumn
        // 
        olvItemVolumeColumn.AspectName = "ItemVolume";
        olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;' '}";
        olvItemVolumeColumn.IsVisible = false;
        olvItemVolumeColumn.MinimumWidth = 100;
        olvItemVolumeColumn.Text = "Item Volume (m3)";
        olvItemVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvItemVolumeColumn.Width = 100;
        // 
        // searchBox
        // 
        searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        topLayoutPanel.SetColumnSpan(searchBox, 3);
        searchBox.Dock = System.Windows.Forms.DockStyle.Fill;
        searchBox.Location = new System.Drawing.Point(272, 57);
        searchBox.Margin = new System.Windows.Forms.Padding(13, 3, 1, 1);
        searchBox.Name = "searchBox";
        searchBox.Size = new System.Drawing.Size(401, 23);
        searchBox.TabIndex = 36;
        searchBox.Text = "search";
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.ColumnCount = 14;
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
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
        topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
        topLayoutPanel.Controls.Add(calcProfitsButton, 6, 0);
        topLayoutPanel.Controls.Add(resolveLocationsButton, 5, 0);
        topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
        topLayoutPanel.Controls.Add(expires, 12, 1);
        topLayoutPanel.Controls.Add(searchBox, 5, 2);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
        topLayoutPanel.Controls.Add(lastModified, 12, 0);
        topLayoutPanel.Controls.Add(locationCountLabel, 1, 0);
        topLayoutPanel.Controls.Add(locationCount, 2, 0);
        topLayoutPanel.Controls.Add(jitaSellValueLabel, 1, 2);
        topLayoutPanel.Controls.Add(jitaSellValue, 2, 2);
        topLayoutPanel.Controls.Add(hangerItemsLabel, 1, 1);
        topLayoutPanel.Controls.Add(hangarItems, 2, 1);
        topLayoutPanel.Controls.Add(refreshContractsButton, 12, 2);
        topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topLayoutPanel.Location = new System.Drawing.Point(0, 0);
        topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        topLayoutPanel.Size = new System.Drawing.Size(1345, 87);
        topLayoutPanel.TabIndex = 1;
        // 
        // calcProfitsButton
        // 
        calcProfitsButton.AutoSize = true;
        calcProfitsButton.Dock = System.Windows.Forms.DockStyle.Fill;
        calcProfitsButton.Location = new System.Drawing.Point(409, 2);
        calcProfitsButton.Margin = new System.Windows.Forms.Padding(2);
        calcProfitsButton.Name = "calcProfitsButton";
        calcProfitsButton.Size = new System.Drawing.Size(133, 23);
        calcProfitsButton.TabIndex = 43;
        calcProfitsButton.Text = "Calculate Profits";
        calcProfitsButton.UseVisualStyleBackColor = true;
        calcProfitsButton.Click += calcProfitsButton_Click;
        // 
        // resolveLocationsButton
        // 
        resolveLocationsButton.AutoSize = true;
        resolveLocationsButton.Dock = System.Windows.Forms.DockStyle.Fill;
        resolveLocationsButton.Location = new System.Drawing.Point(272, 2);
        resolveLocationsButton.Margin = new System.Windows.Forms.Padding(13, 2, 2, 2);
        resolveLocationsButton.Name = "resolveLocationsButton";
        resolveLocationsButton.Size = new System.Drawing.Size(133, 23);
        resolveLocationsButton.TabIndex = 42;
        resolveLocationsButton.Text = "Resolve Locations";
        resolveLocationsButton.UseVisualStyleBackColor = true;
        resolveLocationsButton.Click += resolveLocationsButton_Click;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModifiedLabel.Location = new System.Drawing.Point(1117, 0);
        lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new System.Drawing.Size(76, 27);
        lastModifiedLabel.TabIndex = 33;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
        lastModified.Location = new System.Drawing.Point(1196, 3);
        lastModified.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new System.Drawing.Size(135, 23);
        lastModified.TabIndex = 34;
        lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        // 
        // locationCountLabel
        // 
        locationCountLabel.AutoSize = true;
        locationCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        locationCountLabel.Location = new System.Drawing.Point(15, 0);
        locationCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        locationCountLabel.Name = "locationCountLabel";
        locationCountLabel.Size = new System.Drawing.Size(106, 27);
        locationCountLabel.TabIndex = 20;
        locationCountLabel.Text = "Total Locations";
        locationCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        locationCountLabel.Visible = false;
        // 
        // locationCount
        // 
        locationCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        locationCount.Dock = System.Windows.Forms.DockStyle.Fill;
        locationCount.Location = new System.Drawing.Point(124, 3);
        locationCount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        locationCount.Name = "locationCount";
        locationCount.ReadOnly = true;
        locationCount.Size = new System.Drawing.Size(134, 23);
        locationCount.TabIndex = 21;
        locationCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        locationCount.Visible = false;
        // 
        // jitaSellValueLabel
        // 
        jitaSellValueLabel.AutoSize = true;
        jitaSellValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        jitaSellValueLabel.Location = new System.Drawing.Point(15, 54);
        jitaSellValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        jitaSellValueLabel.Name = "jitaSellValueLabel";
        jitaSellValueLabel.Size = new System.Drawing.Size(106, 27);
        jitaSellValueLabel.TabIndex = 12;
        jitaSellValueLabel.Text = "Total Jita Sell Value";
        jitaSellValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        jitaSellValueLabel.Visible = false;
        // 
        // jitaSellValue
        // 
        jitaSellValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        jitaSellValue.Dock = System.Windows.Forms.DockStyle.Fill;
        jitaSellValue.Location = new System.Drawing.Point(124, 57);
        jitaSellValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        jitaSellValue.Name = "jitaSellValue";
        jitaSellValue.ReadOnly = true;
        jitaSellValue.Size = new System.Drawing.Size(134, 23);
        jitaSellValue.TabIndex = 13;
        jitaSellValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        jitaSellValue.Visible = false;
        // 
        // hangerItemsLabel
        // 
        hangerItemsLabel.AutoSize = true;
        hangerItemsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        hangerItemsLabel.Location = new System.Drawing.Point(15, 27);
        hangerItemsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
        hangerItemsLabel.Name = "hangerItemsLabel";
        hangerItemsLabel.Size = new System.Drawing.Size(106, 27);
        hangerItemsLabel.TabIndex = 10;
        hangerItemsLabel.Text = "Total Hangar Items";
        hangerItemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        hangerItemsLabel.Visible = false;
        // 
        // hangarItems
        // 
        hangarItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        hangarItems.Dock = System.Windows.Forms.DockStyle.Fill;
        hangarItems.Location = new System.Drawing.Point(124, 30);
        hangarItems.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
        hangarItems.Name = "hangarItems";
        hangarItems.ReadOnly = true;
        hangarItems.Size = new System.Drawing.Size(134, 23);
        hangarItems.TabIndex = 11;
        hangarItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        hangarItems.Visible = false;
        // 
        // refreshContractsButton
        // 
        refreshContractsButton.AutoSize = true;
        refreshContractsButton.Dock = System.Windows.Forms.DockStyle.Fill;
        refreshContractsButton.Location = new System.Drawing.Point(1197, 56);
        refreshContractsButton.Margin = new System.Windows.Forms.Padding(2);
        refreshContractsButton.Name = "refreshContractsButton";
        refreshContractsButton.Size = new System.Drawing.Size(133, 23);
        refreshContractsButton.TabIndex = 0;
        refreshContractsButton.Text = "Refresh Contracts";
        refreshContractsButton.UseVisualStyleBackColor = true;
        refreshContractsButton.Click += RefreshContractsButton_Click;
        // 
        // topPanel
        // 
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = System.Windows.Forms.DockStyle.Top;
        topPanel.Location = new System.Drawing.Point(0, 0);
        topPanel.Margin = new System.Windows.Forms.Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new System.Drawing.Size(1345, 87);
        topPanel.TabIndex = 9;
        // 
        // contractsListView
        // 
        contractsListView.AllColumns.Add(olvContractIdColumn);
        contractsListView.AllColumns.Add(olvOpenInGameContractColumn);
        contractsListView.AllColumns.Add(olvDateIssuedColumn);
        contractsListView.AllColumns.Add(olvIssuerColumn);
        contractsListView.AllColumns.Add(olvTitleColumn);
        contractsListView.AllColumns.Add(olvAmountColumn);
        contractsListView.AllColumns.Add(olvExpires);
        contractsListView.AllColumns.Add(olvContractTypeColumn);
        contractsListView.AllColumns.Add(olvJitaBuyColumn);
        contractsListView.AllColumns.Add(olvJitaBuyRoiColumn);
        contractsListView.AllColumns.Add(olvJitaSellColumn);
        contractsListView.AllColumns.Add(olvJitaSellRoiColumn);
        contractsListView.AllColumns.Add(olvSecurityColumn);
        contractsListView.AllColumns.Add(olvLocationColumn);
        contractsListView.AllColumns.Add(olvRoiColumn);
        contractsListView.AllColumns.Add(olvCommentColumn);
        contractsListView.AllColumns.Add(olvLastUpdatedColumn);
        contractsListView.AllowColumnReorder = true;
        contractsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
        contractsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvContractIdColumn, olvOpenInGameContractColumn, olvIssuerColumn, olvTitleColumn, olvAmountColumn, olvExpires, olvContractTypeColumn, olvSecurityColumn, olvLocationColumn, olvJitaBuyColumn, olvJitaBuyRoiColumn, olvJitaSellColumn, olvJitaSellRoiColumn, olvCommentColumn, olvLastUpdatedColumn });
        contractsListView.Dock = System.Windows.Forms.DockStyle.Fill;
        contractsListView.EmptyListMsg = "no contracts found";
        contractsListView.FullRowSelect = true;
        contractsListView.IncludeColumnHeadersInCopy = true;
        contractsListView.Location = new System.Drawing.Point(0, 87);
        contractsListView.Margin = new System.Windows.Forms.Padding(2);
        contractsListView.Name = "contractsListView";
        contractsListView.ShowCommandMenuOnRightClick = true;
        contractsListView.ShowGroups = false;
        contractsListView.Size = new System.Drawing.Size(1345, 417);
        contractsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
        contractsListView.TabIndex = 12;
        contractsListView.TriggerCellOverEventsWhenOverHeader = false;
        contractsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        contractsListView.UseFilterIndicator = true;
        contractsListView.UseFiltering = true;
        contractsListView.UseOverlays = false;
        contractsListView.View = System.Windows.Forms.View.Details;
        contractsListView.VirtualMode = true;
        contractsListView.SelectionChanged += contractsListView_SelectionChanged;
        // 
        // olvContractIdColumn
        // 
        olvContractIdColumn.AspectName = "ContractId";
        olvContractIdColumn.MinimumWidth = 50;
        olvContractIdColumn.Text = "ContractId";
        // 
        // olvOpenInGameContractColumn
        // 
        olvOpenInGameContractColumn.AspectName = "OpenInGame";
        olvOpenInGameContractColumn.Hyperlink = true;
        olvOpenInGameContractColumn.MinimumWidth = 90;
        olvOpenInGameContractColumn.Sortable = false;
        olvOpenInGameContractColumn.Text = "In-Game";
        olvOpenInGameContractColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        olvOpenInGameContractColumn.UseFiltering = false;
        olvOpenInGameContractColumn.Width = 90;
        // 
        // olvDateIssuedColumn
        // 
        olvDateIssuedColumn.AspectName = "DateIssued";
        olvDateIssuedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
        olvDateIssuedColumn.Text = "Issued";
        // 
        // olvIssuerColumn
        // 
        olvIssuerColumn.AspectName = "Issuer";
        olvIssuerColumn.MinimumWidth = 50;
        olvIssuerColumn.Text = "Issuer";
        // 
        // olvTitleColumn
        // 
        olvTitleColumn.AspectName = "Title";
        olvTitleColumn.MinimumWidth = 50;
        olvTitleColumn.Text = "Title";
        // 
        // olvAmountColumn
        // 
        olvAmountColumn.AspectName = "Amount";
        olvAmountColumn.AspectToStringFormat = "{0:#,0.00}";
        olvAmountColumn.Text = "Amount";
        olvAmountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvExpires
        // 
        olvExpires.AspectName = "ExpiresIn";
        olvExpires.Text = "Expires In";
        // 
        // olvContractTypeColumn
        // 
        olvContractTypeColumn.AspectName = "Type";
        olvContractTypeColumn.Text = "Contract Type";
        // 
        // olvJitaBuyColumn
        // 
        olvJitaBuyColumn.AspectName = "JitaBuyProfit";
        olvJitaBuyColumn.AspectToStringFormat = "{0:#,#.00}";
        olvJitaBuyColumn.Text = "Jita Buy Profit";
        olvJitaBuyColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvJitaBuyRoiColumn
        // 
        olvJitaBuyRoiColumn.AspectName = "JitaBuyRoi";
        olvJitaBuyRoiColumn.AspectToStringFormat = "{0:#,#.00}";
        olvJitaBuyRoiColumn.Text = "Jita Buy ROI";
        olvJitaBuyRoiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvJitaSellColumn
        // 
        olvJitaSellColumn.AspectName = "JitaSellProfit";
        olvJitaSellColumn.AspectToStringFormat = "{0:#,#.00}";
        olvJitaSellColumn.Text = "Jita Sell Profit";
        olvJitaSellColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvJitaSellRoiColumn
        // 
        olvJitaSellRoiColumn.AspectName = "JitaSellRoi";
        olvJitaSellRoiColumn.AspectToStringFormat = "{0:#,#.00}";
        olvJitaSellRoiColumn.Text = "Jita Sell ROI";
        olvJitaSellRoiColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "StartGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.Hideable = false;
        olvSecurityColumn.MinimumWidth = 60;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // olvLocationColumn
        // 
        olvLocationColumn.AspectName = "StartLoc";
        olvLocationColumn.Text = "Location";
        // 
        // olvRoiColumn
        // 
        olvRoiColumn.AspectName = "SellRoi";
        olvRoiColumn.AspectToStringFormat = "{0:0.#;-0.#;' '}";
        olvRoiColumn.Text = "Jite Sell Roi";
        // 
        // olvCommentColumn
        // 
        olvCommentColumn.AspectName = "Comment";
        olvCommentColumn.Text = "Comment";
        // 
        // olvLastUpdatedColumn
        // 
        olvLastUpdatedColumn.AspectName = "UpdateAge";
        olvLastUpdatedColumn.FillsFreeSpace = true;
        olvLastUpdatedColumn.Text = "Updated";
        olvLastUpdatedColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // contractDetailsSplitter
        // 
        contractDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        contractDetailsSplitter.Location = new System.Drawing.Point(0, 504);
        contractDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
        contractDetailsSplitter.Name = "contractDetailsSplitter";
        contractDetailsSplitter.Size = new System.Drawing.Size(1345, 4);
        contractDetailsSplitter.TabIndex = 13;
        contractDetailsSplitter.TabStop = false;
        // 
        // PublicContractsPane
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(1345, 795);
        CloseButton = false;
        CloseButtonVisible = false;
        Controls.Add(contractsListView);
        Controls.Add(contractDetailsSplitter);
        Controls.Add(contractDetailsPanel);
        Controls.Add(topPanel);
        Margin = new System.Windows.Forms.Padding(2);
        Name = "PublicContractsPane";
        Text = "Public Contracts Search";
        contractDetailsPanel.ResumeLayout(false);
        itemsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)requiredListView).EndInit();
        requiredItemsLayoutPanel.ResumeLayout(false);
        requiredItemsLayoutPanel.PerformLayout();
        offeredItemsPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)offeredListView).EndInit();
        offeredItemsLayoutTable.ResumeLayout(false);
        offeredItemsLayoutTable.PerformLayout();
        contractDetailsLayoutPanel.ResumeLayout(false);
        contractDetailsLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)contractTypeImage).EndInit();
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        topPanel.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)contractsListView).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel contractDetailsPanel;
    private System.Windows.Forms.Panel itemsPanel;
    private System.Windows.Forms.TableLayoutPanel requiredItemsLayoutPanel;
    private System.Windows.Forms.Label requiredItemsSectionLabel;
    private System.Windows.Forms.Splitter itemsSplitter;
    private System.Windows.Forms.Panel offeredItemsPanel;
    private BrightIdeasSoftware.FastObjectListView offeredListView;
    private BrightIdeasSoftware.OLVColumn offeredRecordIdColumn;
    private BrightIdeasSoftware.OLVColumn offeredTypeNameColumn;
    private BrightIdeasSoftware.OLVColumn offeredQuantityColumn;
    private BrightIdeasSoftware.OLVColumn offeredBpTypeColumn;
    private BrightIdeasSoftware.OLVColumn offeredBpMeColumn;
    private BrightIdeasSoftware.OLVColumn offeredFillColumn;
    private System.Windows.Forms.TableLayoutPanel offeredItemsLayoutTable;
    private System.Windows.Forms.Label offeredItemsSection;
    private System.Windows.Forms.TableLayoutPanel contractDetailsLayoutPanel;
    private System.Windows.Forms.Label collateralLabel;
    private System.Windows.Forms.TextBox collateral;
    private System.Windows.Forms.Label buyoutLabel;
    private System.Windows.Forms.TextBox buyout;
    private System.Windows.Forms.Label volumeLabel;
    private System.Windows.Forms.TextBox volume;
    private System.Windows.Forms.Label daysLabel;
    private System.Windows.Forms.TextBox days;
    private System.Windows.Forms.Label rewardLabel;
    private System.Windows.Forms.TextBox reward;
    private System.Windows.Forms.Label priceLabel;
    private System.Windows.Forms.TextBox price;
    private System.Windows.Forms.Label issuerCorpLabel;
    private System.Windows.Forms.TextBox issuerChar;
    private System.Windows.Forms.Label issuerCharLabel;
    private System.Windows.Forms.TextBox issuingCorp;
    private System.Windows.Forms.PictureBox contractTypeImage;
    private System.Windows.Forms.Label contractTitleLabel;
    private System.Windows.Forms.Label expiresLabel;
    private System.Windows.Forms.TextBox expires;
    private BrightIdeasSoftware.OLVColumn olvJitaSellPriceColumn;
    private BrightIdeasSoftware.OLVColumn olvItemVolumeColumn;
    private System.Windows.Forms.TextBox searchBox;
    private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
    private System.Windows.Forms.Label lastModifiedLabel;
    private System.Windows.Forms.TextBox lastModified;
    private System.Windows.Forms.Label locationCountLabel;
    private System.Windows.Forms.TextBox locationCount;
    private System.Windows.Forms.Label jitaSellValueLabel;
    private System.Windows.Forms.TextBox jitaSellValue;
    private System.Windows.Forms.Label hangerItemsLabel;
    private System.Windows.Forms.TextBox hangarItems;
    private System.Windows.Forms.Button refreshContractsButton;
    private System.Windows.Forms.Panel topPanel;
    private BrightIdeasSoftware.FastObjectListView contractsListView;
    private BrightIdeasSoftware.OLVColumn olvContractIdColumn;
    private BrightIdeasSoftware.OLVColumn olvDateIssuedColumn;
    private BrightIdeasSoftware.OLVColumn olvIssuerColumn;
    private BrightIdeasSoftware.OLVColumn olvTitleColumn;
    private BrightIdeasSoftware.OLVColumn olvAmountColumn;
    private BrightIdeasSoftware.OLVColumn olvExpires;
    private BrightIdeasSoftware.OLVColumn olvContractTypeColumn;
    private BrightIdeasSoftware.OLVColumn olvJitaBuyColumn;
    private BrightIdeasSoftware.OLVColumn olvJitaBuyRoiColumn;
    private BrightIdeasSoftware.OLVColumn olvJitaSellColumn;
    private BrightIdeasSoftware.OLVColumn olvJitaSellRoiColumn;
    private BrightIdeasSoftware.OLVColumn olvLocationColumn;
    private BrightIdeasSoftware.OLVColumn olvRoiColumn;
    private BrightIdeasSoftware.OLVColumn olvCommentColumn;
    private BrightIdeasSoftware.OLVColumn olvLastUpdatedColumn;
    private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
    private BrightIdeasSoftware.FastObjectListView requiredListView;
    private BrightIdeasSoftware.OLVColumn requiredRecordIdColumn;
    private BrightIdeasSoftware.OLVColumn requiredTypeNameColumn;
    private BrightIdeasSoftware.OLVColumn requiredQuantityColumn;
    private BrightIdeasSoftware.OLVColumn requiredBpTypeColumn;
    private BrightIdeasSoftware.OLVColumn requiredBpMeColumn;
    private BrightIdeasSoftware.OLVColumn requiredFillColumn;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label subTitleLabel;
    private System.Windows.Forms.Splitter contractDetailsSplitter;
    private System.Windows.Forms.Label issuerDelegationLabel;
    private System.Windows.Forms.Label toLabel;
    private System.Windows.Forms.TextBox to;
    private System.Windows.Forms.Label fromLabel;
    private System.Windows.Forms.TextBox from;
    private System.Windows.Forms.Splitter contractDetailsLowerSplitter;
    private System.Windows.Forms.Button resolveLocationsButton;
    private BrightIdeasSoftware.OLVColumn offeredBpTeColumn;
    private BrightIdeasSoftware.OLVColumn offeredBpRunsColumn;
    private BrightIdeasSoftware.OLVColumn offeredJitaBuyColumn;
    private BrightIdeasSoftware.OLVColumn offeredJitaSellColumn;
    private BrightIdeasSoftware.OLVColumn requiredBpTeColumn;
    private BrightIdeasSoftware.OLVColumn requiredBpRunsColumn;
    private BrightIdeasSoftware.OLVColumn requiredJitaBuyColumn;
    private BrightIdeasSoftware.OLVColumn requiredJitaSellColumn;
    private BrightIdeasSoftware.OLVColumn olvOpenInGameContractColumn;
    private System.Windows.Forms.Button calcProfitsButton;
}
