namespace GalraTec.Core.UI.Workspace.Contracts
{
    partial class ContractsPane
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
            this.contractDetailsPanel = new System.Windows.Forms.Panel();
            this.itemsPanel = new System.Windows.Forms.Panel();
            this.requiredListView = new BrightIdeasSoftware.FastObjectListView();
            this.requiredRecordIdColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredIncludedColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredSingletonColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.requiredItemsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.requiredItemsSectionLabel = new System.Windows.Forms.Label();
            this.itemsSplitter = new System.Windows.Forms.Splitter();
            this.offeredItemsPanel = new System.Windows.Forms.Panel();
            this.offeredListView = new BrightIdeasSoftware.FastObjectListView();
            this.offeredRecordIdColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredTypeNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredIncludedColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredSingletonColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredEstUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.offeredItemsLayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.offeredItemsSection = new System.Windows.Forms.Label();
            this.contractDetailsLowerSplitter = new System.Windows.Forms.Splitter();
            this.contractDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.toLabel = new System.Windows.Forms.Label();
            this.to = new System.Windows.Forms.TextBox();
            this.fromLabel = new System.Windows.Forms.Label();
            this.from = new System.Windows.Forms.TextBox();
            this.issuerDelegationLabel = new System.Windows.Forms.Label();
            this.collateralLabel = new System.Windows.Forms.Label();
            this.collateral = new System.Windows.Forms.TextBox();
            this.buyoutLabel = new System.Windows.Forms.Label();
            this.buyout = new System.Windows.Forms.TextBox();
            this.volumeLabel = new System.Windows.Forms.Label();
            this.volume = new System.Windows.Forms.TextBox();
            this.daysLabel = new System.Windows.Forms.Label();
            this.days = new System.Windows.Forms.TextBox();
            this.rewardLabel = new System.Windows.Forms.Label();
            this.reward = new System.Windows.Forms.TextBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.price = new System.Windows.Forms.TextBox();
            this.issuerCorpLabel = new System.Windows.Forms.Label();
            this.issuerChar = new System.Windows.Forms.TextBox();
            this.issuerCharLabel = new System.Windows.Forms.Label();
            this.issuingCorp = new System.Windows.Forms.TextBox();
            this.contractTypeImage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contractTitleLabel = new System.Windows.Forms.Label();
            this.subTitleLabel = new System.Windows.Forms.Label();
            this.expiresLabel = new System.Windows.Forms.Label();
            this.expires = new System.Windows.Forms.TextBox();
            this.olvTitleColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAmountColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvExpires = new BrightIdeasSoftware.OLVColumn();
            this.olvContractTypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvJitaSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.forceEsiCheck = new System.Windows.Forms.CheckBox();
            this.estimateItemPricesButton = new System.Windows.Forms.Button();
            this.lastModifiedLabel = new System.Windows.Forms.Label();
            this.lastModified = new System.Windows.Forms.TextBox();
            this.locationCountLabel = new System.Windows.Forms.Label();
            this.locationCount = new System.Windows.Forms.TextBox();
            this.jitaSellValueLabel = new System.Windows.Forms.Label();
            this.jitaSellValue = new System.Windows.Forms.TextBox();
            this.hangerItemsLabel = new System.Windows.Forms.Label();
            this.hangarItems = new System.Windows.Forms.TextBox();
            this.refreshContractsButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.contractsListView = new BrightIdeasSoftware.FastObjectListView();
            this.olvContractIdColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvOpenInGameContractColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDateIssuedColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvIssuerColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAvailabilityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvContractStatusColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAssigneeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAcceptorColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDestinationColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCollateralColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDateAcceptedColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDateCompletedColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvLastUpdatedColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.contractDetailsSplitter = new System.Windows.Forms.Splitter();
            this.contractDetailsPanel.SuspendLayout();
            this.itemsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requiredListView)).BeginInit();
            this.requiredItemsLayoutPanel.SuspendLayout();
            this.offeredItemsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offeredListView)).BeginInit();
            this.offeredItemsLayoutTable.SuspendLayout();
            this.contractDetailsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractTypeImage)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.topLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractsListView)).BeginInit();
            this.SuspendLayout();
            // 
            // contractDetailsPanel
            // 
            this.contractDetailsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.contractDetailsPanel.Controls.Add(this.itemsPanel);
            this.contractDetailsPanel.Controls.Add(this.contractDetailsLowerSplitter);
            this.contractDetailsPanel.Controls.Add(this.contractDetailsLayoutPanel);
            this.contractDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contractDetailsPanel.Location = new System.Drawing.Point(0, 545);
            this.contractDetailsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractDetailsPanel.Name = "contractDetailsPanel";
            this.contractDetailsPanel.Size = new System.Drawing.Size(1345, 250);
            this.contractDetailsPanel.TabIndex = 11;
            // 
            // itemsPanel
            // 
            this.itemsPanel.AutoSize = true;
            this.itemsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.itemsPanel.Controls.Add(this.requiredListView);
            this.itemsPanel.Controls.Add(this.requiredItemsLayoutPanel);
            this.itemsPanel.Controls.Add(this.itemsSplitter);
            this.itemsPanel.Controls.Add(this.offeredItemsPanel);
            this.itemsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsPanel.Location = new System.Drawing.Point(0, 74);
            this.itemsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.itemsPanel.Name = "itemsPanel";
            this.itemsPanel.Size = new System.Drawing.Size(1345, 176);
            this.itemsPanel.TabIndex = 5;
            // 
            // requiredListView
            // 
            this.requiredListView.AllColumns.Add(this.requiredRecordIdColumn);
            this.requiredListView.AllColumns.Add(this.requiredTypeNameColumn);
            this.requiredListView.AllColumns.Add(this.requiredQuantityColumn);
            this.requiredListView.AllColumns.Add(this.requiredIncludedColumn);
            this.requiredListView.AllColumns.Add(this.requiredSingletonColumn);
            this.requiredListView.AllColumns.Add(this.requiredFillColumn);
            this.requiredListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.requiredListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.requiredRecordIdColumn,
            this.requiredTypeNameColumn,
            this.requiredQuantityColumn,
            this.requiredSingletonColumn,
            this.requiredFillColumn});
            this.requiredListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredListView.EmptyListMsg = "No items found";
            this.requiredListView.FullRowSelect = true;
            this.requiredListView.Location = new System.Drawing.Point(0, 27);
            this.requiredListView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.requiredListView.Name = "requiredListView";
            this.requiredListView.ShowCommandMenuOnRightClick = true;
            this.requiredListView.ShowGroups = false;
            this.requiredListView.ShowItemCountOnGroups = true;
            this.requiredListView.Size = new System.Drawing.Size(664, 149);
            this.requiredListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.requiredListView.TabIndex = 2;
            this.requiredListView.UseFilterIndicator = true;
            this.requiredListView.UseFiltering = true;
            this.requiredListView.View = System.Windows.Forms.View.Details;
            this.requiredListView.VirtualMode = true;
            // 
            // requiredRecordIdColumn
            // 
            this.requiredRecordIdColumn.AspectName = "RecordId";
            this.requiredRecordIdColumn.MinimumWidth = 50;
            this.requiredRecordIdColumn.Text = "Record Id";
            // 
            // requiredTypeNameColumn
            // 
            this.requiredTypeNameColumn.AspectName = "TypeName";
            this.requiredTypeNameColumn.IsVisible = false;
            this.requiredTypeNameColumn.Text = "Item";
            // 
            // requiredQuantityColumn
            // 
            this.requiredQuantityColumn.AspectName = "Quantity";
            this.requiredQuantityColumn.Text = "Quantity";
            // 
            // requiredIncludedColumn
            // 
            this.requiredIncludedColumn.AspectName = "IsIncluded";
            this.requiredIncludedColumn.Text = "Included";
            // 
            // requiredSingletonColumn
            // 
            this.requiredSingletonColumn.AspectName = "IsSingleton";
            this.requiredSingletonColumn.Text = "Singleton";
            // 
            // requiredFillColumn
            // 
            this.requiredFillColumn.FillsFreeSpace = true;
            this.requiredFillColumn.IsVisible = false;
            this.requiredFillColumn.Text = "";
            // 
            // requiredItemsLayoutPanel
            // 
            this.requiredItemsLayoutPanel.AutoSize = true;
            this.requiredItemsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.requiredItemsLayoutPanel.ColumnCount = 8;
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.requiredItemsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.requiredItemsLayoutPanel.Controls.Add(this.requiredItemsSectionLabel, 1, 0);
            this.requiredItemsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.requiredItemsLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.requiredItemsLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.requiredItemsLayoutPanel.Name = "requiredItemsLayoutPanel";
            this.requiredItemsLayoutPanel.RowCount = 1;
            this.requiredItemsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.40741F));
            this.requiredItemsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.40741F));
            this.requiredItemsLayoutPanel.Size = new System.Drawing.Size(664, 27);
            this.requiredItemsLayoutPanel.TabIndex = 3;
            // 
            // requiredItemsSectionLabel
            // 
            this.requiredItemsSectionLabel.AutoSize = true;
            this.requiredItemsSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requiredItemsSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.requiredItemsSectionLabel.Location = new System.Drawing.Point(13, 0);
            this.requiredItemsSectionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.requiredItemsSectionLabel.Name = "requiredItemsSectionLabel";
            this.requiredItemsSectionLabel.Size = new System.Drawing.Size(93, 27);
            this.requiredItemsSectionLabel.TabIndex = 38;
            this.requiredItemsSectionLabel.Text = "Required Items";
            this.requiredItemsSectionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // itemsSplitter
            // 
            this.itemsSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.itemsSplitter.Location = new System.Drawing.Point(664, 0);
            this.itemsSplitter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.itemsSplitter.Name = "itemsSplitter";
            this.itemsSplitter.Size = new System.Drawing.Size(4, 176);
            this.itemsSplitter.TabIndex = 6;
            this.itemsSplitter.TabStop = false;
            // 
            // offeredItemsPanel
            // 
            this.offeredItemsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.offeredItemsPanel.Controls.Add(this.offeredListView);
            this.offeredItemsPanel.Controls.Add(this.offeredItemsLayoutTable);
            this.offeredItemsPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.offeredItemsPanel.Location = new System.Drawing.Point(668, 0);
            this.offeredItemsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.offeredItemsPanel.Name = "offeredItemsPanel";
            this.offeredItemsPanel.Size = new System.Drawing.Size(677, 176);
            this.offeredItemsPanel.TabIndex = 5;
            // 
            // offeredListView
            // 
            this.offeredListView.AllColumns.Add(this.offeredRecordIdColumn);
            this.offeredListView.AllColumns.Add(this.offeredTypeNameColumn);
            this.offeredListView.AllColumns.Add(this.offeredQuantityColumn);
            this.offeredListView.AllColumns.Add(this.offeredIncludedColumn);
            this.offeredListView.AllColumns.Add(this.offeredSingletonColumn);
            this.offeredListView.AllColumns.Add(this.offeredEstUnitPriceColumn);
            this.offeredListView.AllColumns.Add(this.offeredFillColumn);
            this.offeredListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.offeredListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.offeredRecordIdColumn,
            this.offeredTypeNameColumn,
            this.offeredQuantityColumn,
            this.offeredSingletonColumn,
            this.offeredEstUnitPriceColumn,
            this.offeredFillColumn});
            this.offeredListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offeredListView.EmptyListMsg = "no items found";
            this.offeredListView.FullRowSelect = true;
            this.offeredListView.Location = new System.Drawing.Point(0, 27);
            this.offeredListView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.offeredListView.Name = "offeredListView";
            this.offeredListView.ShowCommandMenuOnRightClick = true;
            this.offeredListView.ShowGroups = false;
            this.offeredListView.ShowItemCountOnGroups = true;
            this.offeredListView.Size = new System.Drawing.Size(677, 149);
            this.offeredListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.offeredListView.TabIndex = 4;
            this.offeredListView.UseFilterIndicator = true;
            this.offeredListView.UseFiltering = true;
            this.offeredListView.View = System.Windows.Forms.View.Details;
            this.offeredListView.VirtualMode = true;
            // 
            // offeredRecordIdColumn
            // 
            this.offeredRecordIdColumn.AspectName = "RecordId";
            this.offeredRecordIdColumn.MinimumWidth = 50;
            this.offeredRecordIdColumn.Text = "Record Id";
            // 
            // offeredTypeNameColumn
            // 
            this.offeredTypeNameColumn.AspectName = "TypeName";
            this.offeredTypeNameColumn.IsVisible = false;
            this.offeredTypeNameColumn.Text = "Item";
            // 
            // offeredQuantityColumn
            // 
            this.offeredQuantityColumn.AspectName = "Quantity";
            this.offeredQuantityColumn.Text = "Quantity";
            // 
            // offeredIncludedColumn
            // 
            this.offeredIncludedColumn.AspectName = "IsIncluded";
            this.offeredIncludedColumn.Text = "Included";
            // 
            // offeredSingletonColumn
            // 
            this.offeredSingletonColumn.AspectName = "IsSingleton";
            this.offeredSingletonColumn.Text = "Singleton";
            // 
            // offeredEstUnitPriceColumn
            // 
            this.offeredEstUnitPriceColumn.AspectName = "EstimatedUnitPrice";
            this.offeredEstUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.offeredEstUnitPriceColumn.Text = "Est Unit Price";
            // 
            // offeredFillColumn
            // 
            this.offeredFillColumn.FillsFreeSpace = true;
            this.offeredFillColumn.IsVisible = false;
            this.offeredFillColumn.Text = "";
            // 
            // offeredItemsLayoutTable
            // 
            this.offeredItemsLayoutTable.AutoSize = true;
            this.offeredItemsLayoutTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.offeredItemsLayoutTable.ColumnCount = 8;
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.offeredItemsLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13F));
            this.offeredItemsLayoutTable.Controls.Add(this.offeredItemsSection, 1, 0);
            this.offeredItemsLayoutTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.offeredItemsLayoutTable.Location = new System.Drawing.Point(0, 0);
            this.offeredItemsLayoutTable.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.offeredItemsLayoutTable.Name = "offeredItemsLayoutTable";
            this.offeredItemsLayoutTable.RowCount = 1;
            this.offeredItemsLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27F));
            this.offeredItemsLayoutTable.Size = new System.Drawing.Size(677, 27);
            this.offeredItemsLayoutTable.TabIndex = 39;
            // 
            // offeredItemsSection
            // 
            this.offeredItemsSection.AutoSize = true;
            this.offeredItemsSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.offeredItemsSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.offeredItemsSection.Location = new System.Drawing.Point(13, 0);
            this.offeredItemsSection.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.offeredItemsSection.Name = "offeredItemsSection";
            this.offeredItemsSection.Size = new System.Drawing.Size(87, 27);
            this.offeredItemsSection.TabIndex = 38;
            this.offeredItemsSection.Text = "Items Offered";
            this.offeredItemsSection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // contractDetailsLowerSplitter
            // 
            this.contractDetailsLowerSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.contractDetailsLowerSplitter.Enabled = false;
            this.contractDetailsLowerSplitter.Location = new System.Drawing.Point(0, 71);
            this.contractDetailsLowerSplitter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractDetailsLowerSplitter.Name = "contractDetailsLowerSplitter";
            this.contractDetailsLowerSplitter.Size = new System.Drawing.Size(1345, 3);
            this.contractDetailsLowerSplitter.TabIndex = 10;
            this.contractDetailsLowerSplitter.TabStop = false;
            // 
            // contractDetailsLayoutPanel
            // 
            this.contractDetailsLayoutPanel.AutoSize = true;
            this.contractDetailsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.contractDetailsLayoutPanel.ColumnCount = 15;
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.contractDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contractDetailsLayoutPanel.Controls.Add(this.toLabel, 12, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.to, 13, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.fromLabel, 12, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.from, 13, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.issuerDelegationLabel, 4, 2);
            this.contractDetailsLayoutPanel.Controls.Add(this.collateralLabel, 6, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.collateral, 7, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.buyoutLabel, 6, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.buyout, 7, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.volumeLabel, 10, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.volume, 11, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.daysLabel, 10, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.days, 11, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.rewardLabel, 4, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.reward, 5, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.priceLabel, 4, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.price, 5, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.issuerCorpLabel, 2, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.issuerChar, 3, 1);
            this.contractDetailsLayoutPanel.Controls.Add(this.issuerCharLabel, 2, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.issuingCorp, 3, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.contractTypeImage, 0, 0);
            this.contractDetailsLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.contractDetailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.contractDetailsLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.contractDetailsLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractDetailsLayoutPanel.Name = "contractDetailsLayoutPanel";
            this.contractDetailsLayoutPanel.RowCount = 4;
            this.contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.contractDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.contractDetailsLayoutPanel.Size = new System.Drawing.Size(1345, 71);
            this.contractDetailsLayoutPanel.TabIndex = 0;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toLabel.Location = new System.Drawing.Point(1122, 27);
            this.toLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(35, 27);
            this.toLabel.TabIndex = 51;
            this.toLabel.Text = "To";
            this.toLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // to
            // 
            this.to.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.to.Dock = System.Windows.Forms.DockStyle.Fill;
            this.to.Location = new System.Drawing.Point(1160, 30);
            this.to.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.to.Name = "to";
            this.to.ReadOnly = true;
            this.to.Size = new System.Drawing.Size(181, 23);
            this.to.TabIndex = 52;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fromLabel.Location = new System.Drawing.Point(1122, 0);
            this.fromLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(35, 27);
            this.fromLabel.TabIndex = 49;
            this.fromLabel.Text = "From";
            this.fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // from
            // 
            this.from.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.from.Dock = System.Windows.Forms.DockStyle.Fill;
            this.from.Location = new System.Drawing.Point(1160, 3);
            this.from.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.from.Name = "from";
            this.from.ReadOnly = true;
            this.from.Size = new System.Drawing.Size(181, 23);
            this.from.TabIndex = 50;
            // 
            // issuerDelegationLabel
            // 
            this.issuerDelegationLabel.AutoSize = true;
            this.issuerDelegationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuerDelegationLabel.Location = new System.Drawing.Point(460, 54);
            this.issuerDelegationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.issuerDelegationLabel.Name = "issuerDelegationLabel";
            this.issuerDelegationLabel.Size = new System.Drawing.Size(179, 15);
            this.issuerDelegationLabel.TabIndex = 48;
            this.issuerDelegationLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // collateralLabel
            // 
            this.collateralLabel.AutoSize = true;
            this.collateralLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collateralLabel.Location = new System.Drawing.Point(796, 27);
            this.collateralLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.collateralLabel.Name = "collateralLabel";
            this.collateralLabel.Size = new System.Drawing.Size(57, 27);
            this.collateralLabel.TabIndex = 42;
            this.collateralLabel.Text = "Collateral";
            this.collateralLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // collateral
            // 
            this.collateral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.collateral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.collateral.Location = new System.Drawing.Point(856, 30);
            this.collateral.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.collateral.Name = "collateral";
            this.collateral.ReadOnly = true;
            this.collateral.Size = new System.Drawing.Size(97, 23);
            this.collateral.TabIndex = 43;
            this.collateral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buyoutLabel
            // 
            this.buyoutLabel.AutoSize = true;
            this.buyoutLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyoutLabel.Location = new System.Drawing.Point(796, 0);
            this.buyoutLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyoutLabel.Name = "buyoutLabel";
            this.buyoutLabel.Size = new System.Drawing.Size(57, 27);
            this.buyoutLabel.TabIndex = 40;
            this.buyoutLabel.Text = "Buyout";
            this.buyoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buyout
            // 
            this.buyout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyout.Location = new System.Drawing.Point(856, 3);
            this.buyout.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.buyout.Name = "buyout";
            this.buyout.ReadOnly = true;
            this.buyout.Size = new System.Drawing.Size(97, 23);
            this.buyout.TabIndex = 41;
            this.buyout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // volumeLabel
            // 
            this.volumeLabel.AutoSize = true;
            this.volumeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeLabel.Location = new System.Drawing.Point(956, 27);
            this.volumeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.volumeLabel.Name = "volumeLabel";
            this.volumeLabel.Size = new System.Drawing.Size(99, 27);
            this.volumeLabel.TabIndex = 44;
            this.volumeLabel.Text = "Volume";
            this.volumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // volume
            // 
            this.volume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.volume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volume.Location = new System.Drawing.Point(1058, 30);
            this.volume.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.volume.Name = "volume";
            this.volume.ReadOnly = true;
            this.volume.Size = new System.Drawing.Size(61, 23);
            this.volume.TabIndex = 45;
            this.volume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // daysLabel
            // 
            this.daysLabel.AutoSize = true;
            this.daysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysLabel.Location = new System.Drawing.Point(956, 0);
            this.daysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(99, 27);
            this.daysLabel.TabIndex = 38;
            this.daysLabel.Text = "Days to complete";
            this.daysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // days
            // 
            this.days.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.days.Dock = System.Windows.Forms.DockStyle.Fill;
            this.days.Location = new System.Drawing.Point(1058, 3);
            this.days.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.days.Name = "days";
            this.days.ReadOnly = true;
            this.days.Size = new System.Drawing.Size(61, 23);
            this.days.TabIndex = 39;
            this.days.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rewardLabel
            // 
            this.rewardLabel.AutoSize = true;
            this.rewardLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rewardLabel.Location = new System.Drawing.Point(643, 27);
            this.rewardLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.rewardLabel.Name = "rewardLabel";
            this.rewardLabel.Size = new System.Drawing.Size(46, 27);
            this.rewardLabel.TabIndex = 36;
            this.rewardLabel.Text = "Reward";
            this.rewardLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reward
            // 
            this.reward.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reward.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reward.Location = new System.Drawing.Point(692, 30);
            this.reward.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.reward.Name = "reward";
            this.reward.ReadOnly = true;
            this.reward.Size = new System.Drawing.Size(101, 23);
            this.reward.TabIndex = 37;
            this.reward.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // priceLabel
            // 
            this.priceLabel.AutoSize = true;
            this.priceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priceLabel.Location = new System.Drawing.Point(643, 0);
            this.priceLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Size = new System.Drawing.Size(46, 27);
            this.priceLabel.TabIndex = 34;
            this.priceLabel.Text = "Price";
            this.priceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // price
            // 
            this.price.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.price.Location = new System.Drawing.Point(692, 3);
            this.price.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.price.Name = "price";
            this.price.ReadOnly = true;
            this.price.Size = new System.Drawing.Size(101, 23);
            this.price.TabIndex = 35;
            this.price.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // issuerCorpLabel
            // 
            this.issuerCorpLabel.AutoSize = true;
            this.issuerCorpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuerCorpLabel.Location = new System.Drawing.Point(352, 27);
            this.issuerCorpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.issuerCorpLabel.Name = "issuerCorpLabel";
            this.issuerCorpLabel.Size = new System.Drawing.Size(104, 27);
            this.issuerCorpLabel.TabIndex = 32;
            this.issuerCorpLabel.Text = "Issuing Character";
            this.issuerCorpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // issuerChar
            // 
            this.issuerChar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.issuerChar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuerChar.Location = new System.Drawing.Point(459, 30);
            this.issuerChar.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.issuerChar.Name = "issuerChar";
            this.issuerChar.ReadOnly = true;
            this.issuerChar.Size = new System.Drawing.Size(181, 23);
            this.issuerChar.TabIndex = 33;
            // 
            // issuerCharLabel
            // 
            this.issuerCharLabel.AutoSize = true;
            this.issuerCharLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuerCharLabel.Location = new System.Drawing.Point(352, 0);
            this.issuerCharLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.issuerCharLabel.Name = "issuerCharLabel";
            this.issuerCharLabel.Size = new System.Drawing.Size(104, 27);
            this.issuerCharLabel.TabIndex = 30;
            this.issuerCharLabel.Text = "Issuer Corporation";
            this.issuerCharLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // issuingCorp
            // 
            this.issuingCorp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.issuingCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuingCorp.Location = new System.Drawing.Point(459, 3);
            this.issuingCorp.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.issuingCorp.Name = "issuingCorp";
            this.issuingCorp.ReadOnly = true;
            this.issuingCorp.Size = new System.Drawing.Size(181, 23);
            this.issuingCorp.TabIndex = 31;
            // 
            // contractTypeImage
            // 
            this.contractTypeImage.Location = new System.Drawing.Point(2, 2);
            this.contractTypeImage.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractTypeImage.Name = "contractTypeImage";
            this.contractDetailsLayoutPanel.SetRowSpan(this.contractTypeImage, 3);
            this.contractTypeImage.Size = new System.Drawing.Size(60, 60);
            this.contractTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.contractTypeImage.TabIndex = 0;
            this.contractTypeImage.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.contractDetailsLayoutPanel.SetColumnSpan(this.tableLayoutPanel1, 2);
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.contractTitleLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.subTitleLabel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(64, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.contractDetailsLayoutPanel.SetRowSpan(this.tableLayoutPanel1, 3);
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(286, 69);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // contractTitleLabel
            // 
            this.contractTitleLabel.AutoSize = true;
            this.contractTitleLabel.Location = new System.Drawing.Point(2, 0);
            this.contractTitleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.contractTitleLabel.Name = "contractTitleLabel";
            this.contractTitleLabel.Size = new System.Drawing.Size(35, 15);
            this.contractTitleLabel.TabIndex = 1;
            this.contractTitleLabel.Text = "(title)";
            // 
            // subTitleLabel
            // 
            this.subTitleLabel.AutoSize = true;
            this.subTitleLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.subTitleLabel.Location = new System.Drawing.Point(2, 15);
            this.subTitleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.subTitleLabel.Name = "subTitleLabel";
            this.subTitleLabel.Size = new System.Drawing.Size(59, 15);
            this.subTitleLabel.TabIndex = 46;
            this.subTitleLabel.Text = "(subTitle)";
            // 
            // expiresLabel
            // 
            this.expiresLabel.AutoSize = true;
            this.expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expiresLabel.Location = new System.Drawing.Point(1103, 29);
            this.expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.expiresLabel.Name = "expiresLabel";
            this.expiresLabel.Size = new System.Drawing.Size(98, 27);
            this.expiresLabel.TabIndex = 40;
            this.expiresLabel.Text = "Expires";
            this.expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // expires
            // 
            this.expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expires.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expires.Location = new System.Drawing.Point(1204, 32);
            this.expires.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.expires.Name = "expires";
            this.expires.ReadOnly = true;
            this.expires.Size = new System.Drawing.Size(135, 23);
            this.expires.TabIndex = 41;
            this.expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvTitleColumn
            // 
            this.olvTitleColumn.AspectName = "Title";
            this.olvTitleColumn.Hyperlink = true;
            this.olvTitleColumn.MinimumWidth = 50;
            this.olvTitleColumn.Text = "Title";
            // 
            // olvAmountColumn
            // 
            this.olvAmountColumn.AspectName = "Amount";
            this.olvAmountColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvAmountColumn.Text = "Amount";
            this.olvAmountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvExpires
            // 
            this.olvExpires.AspectName = "ExpiresIn";
            this.olvExpires.Text = "Expires In";
            // 
            // olvContractTypeColumn
            // 
            this.olvContractTypeColumn.AspectName = "Type";
            this.olvContractTypeColumn.Text = "Contract Type";
            // 
            // olvJitaSellPriceColumn
            // 
            this.olvJitaSellPriceColumn.AspectName = "PriceJitaSell";
            this.olvJitaSellPriceColumn.AspectToStringFormat = "{0:#,0.00;;\' \'}";
            this.olvJitaSellPriceColumn.IsVisible = false;
            this.olvJitaSellPriceColumn.MinimumWidth = 100;
            this.olvJitaSellPriceColumn.Text = "Jita Sell Price (isk)";
            this.olvJitaSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvJitaSellPriceColumn.Width = 100;
            // 
            // olvVolumeColumn
            // 
            this.olvVolumeColumn.AspectName = "Volume";
            this.olvVolumeColumn.AspectToStringFormat = "{0:#,#}";
            this.olvVolumeColumn.IsVisible = false;
            this.olvVolumeColumn.Text = "Volume";
            this.olvVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvItemVolumeColumn
            // 
            this.olvItemVolumeColumn.AspectName = "ItemVolume";
            this.olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;\' \'}";
            this.olvItemVolumeColumn.IsVisible = false;
            this.olvItemVolumeColumn.MinimumWidth = 100;
            this.olvItemVolumeColumn.Text = "Item Volume (m3)";
            this.olvItemVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvItemVolumeColumn.Width = 100;
            // 
            // searchBox
            // 
            this.searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.topLayoutPanel.SetColumnSpan(this.searchBox, 3);
            this.searchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchBox.Location = new System.Drawing.Point(264, 59);
            this.searchBox.Margin = new System.Windows.Forms.Padding(13, 3, 1, 1);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(401, 23);
            this.searchBox.TabIndex = 36;
            this.searchBox.Text = "search";
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 14;
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.topLayoutPanel.Controls.Add(this.forceEsiCheck, 11, 2);
            this.topLayoutPanel.Controls.Add(this.estimateItemPricesButton, 9, 0);
            this.topLayoutPanel.Controls.Add(this.expiresLabel, 11, 1);
            this.topLayoutPanel.Controls.Add(this.expires, 12, 1);
            this.topLayoutPanel.Controls.Add(this.searchBox, 5, 2);
            this.topLayoutPanel.Controls.Add(this.lastModifiedLabel, 11, 0);
            this.topLayoutPanel.Controls.Add(this.lastModified, 12, 0);
            this.topLayoutPanel.Controls.Add(this.locationCountLabel, 1, 0);
            this.topLayoutPanel.Controls.Add(this.locationCount, 2, 0);
            this.topLayoutPanel.Controls.Add(this.jitaSellValueLabel, 1, 2);
            this.topLayoutPanel.Controls.Add(this.jitaSellValue, 2, 2);
            this.topLayoutPanel.Controls.Add(this.hangerItemsLabel, 1, 1);
            this.topLayoutPanel.Controls.Add(this.hangarItems, 2, 1);
            this.topLayoutPanel.Controls.Add(this.refreshContractsButton, 12, 2);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.Size = new System.Drawing.Size(1345, 87);
            this.topLayoutPanel.TabIndex = 1;
            // 
            // forceEsiCheck
            // 
            this.forceEsiCheck.AutoSize = true;
            this.forceEsiCheck.CheckAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.forceEsiCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forceEsiCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forceEsiCheck.Location = new System.Drawing.Point(1101, 56);
            this.forceEsiCheck.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.forceEsiCheck.Name = "forceEsiCheck";
            this.forceEsiCheck.Size = new System.Drawing.Size(97, 29);
            this.forceEsiCheck.TabIndex = 54;
            this.forceEsiCheck.Text = "Force Esi Sync";
            this.forceEsiCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.forceEsiCheck.UseVisualStyleBackColor = true;
            this.forceEsiCheck.Visible = false;
            // 
            // estimateItemPricesButton
            // 
            this.estimateItemPricesButton.AutoSize = true;
            this.estimateItemPricesButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.estimateItemPricesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.estimateItemPricesButton.Location = new System.Drawing.Point(668, 2);
            this.estimateItemPricesButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.estimateItemPricesButton.Name = "estimateItemPricesButton";
            this.estimateItemPricesButton.Size = new System.Drawing.Size(123, 25);
            this.estimateItemPricesButton.TabIndex = 42;
            this.estimateItemPricesButton.Text = "Estimate Item Prices";
            this.estimateItemPricesButton.UseVisualStyleBackColor = true;
            this.estimateItemPricesButton.Click += new System.EventHandler(this.estimateItemPricesButton_Click);
            // 
            // lastModifiedLabel
            // 
            this.lastModifiedLabel.AutoSize = true;
            this.lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModifiedLabel.Location = new System.Drawing.Point(1103, 0);
            this.lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lastModifiedLabel.Name = "lastModifiedLabel";
            this.lastModifiedLabel.Size = new System.Drawing.Size(98, 29);
            this.lastModifiedLabel.TabIndex = 33;
            this.lastModifiedLabel.Text = "Last Updated";
            this.lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lastModified
            // 
            this.lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModified.Location = new System.Drawing.Point(1204, 3);
            this.lastModified.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.lastModified.Name = "lastModified";
            this.lastModified.ReadOnly = true;
            this.lastModified.Size = new System.Drawing.Size(135, 23);
            this.lastModified.TabIndex = 34;
            this.lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // locationCountLabel
            // 
            this.locationCountLabel.AutoSize = true;
            this.locationCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationCountLabel.Location = new System.Drawing.Point(7, 0);
            this.locationCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.locationCountLabel.Name = "locationCountLabel";
            this.locationCountLabel.Size = new System.Drawing.Size(106, 29);
            this.locationCountLabel.TabIndex = 20;
            this.locationCountLabel.Text = "Total Locations";
            this.locationCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.locationCountLabel.Visible = false;
            // 
            // locationCount
            // 
            this.locationCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.locationCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationCount.Location = new System.Drawing.Point(116, 3);
            this.locationCount.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.locationCount.Name = "locationCount";
            this.locationCount.ReadOnly = true;
            this.locationCount.Size = new System.Drawing.Size(134, 23);
            this.locationCount.TabIndex = 21;
            this.locationCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.locationCount.Visible = false;
            // 
            // jitaSellValueLabel
            // 
            this.jitaSellValueLabel.AutoSize = true;
            this.jitaSellValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jitaSellValueLabel.Location = new System.Drawing.Point(7, 56);
            this.jitaSellValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.jitaSellValueLabel.Name = "jitaSellValueLabel";
            this.jitaSellValueLabel.Size = new System.Drawing.Size(106, 29);
            this.jitaSellValueLabel.TabIndex = 12;
            this.jitaSellValueLabel.Text = "Total Jita Sell Value";
            this.jitaSellValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jitaSellValueLabel.Visible = false;
            // 
            // jitaSellValue
            // 
            this.jitaSellValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jitaSellValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jitaSellValue.Location = new System.Drawing.Point(116, 59);
            this.jitaSellValue.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.jitaSellValue.Name = "jitaSellValue";
            this.jitaSellValue.ReadOnly = true;
            this.jitaSellValue.Size = new System.Drawing.Size(134, 23);
            this.jitaSellValue.TabIndex = 13;
            this.jitaSellValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.jitaSellValue.Visible = false;
            // 
            // hangerItemsLabel
            // 
            this.hangerItemsLabel.AutoSize = true;
            this.hangerItemsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hangerItemsLabel.Location = new System.Drawing.Point(7, 29);
            this.hangerItemsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hangerItemsLabel.Name = "hangerItemsLabel";
            this.hangerItemsLabel.Size = new System.Drawing.Size(106, 27);
            this.hangerItemsLabel.TabIndex = 10;
            this.hangerItemsLabel.Text = "Total Hangar Items";
            this.hangerItemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hangerItemsLabel.Visible = false;
            // 
            // hangarItems
            // 
            this.hangarItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hangarItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hangarItems.Location = new System.Drawing.Point(116, 32);
            this.hangarItems.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.hangarItems.Name = "hangarItems";
            this.hangarItems.ReadOnly = true;
            this.hangarItems.Size = new System.Drawing.Size(134, 23);
            this.hangarItems.TabIndex = 11;
            this.hangarItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.hangarItems.Visible = false;
            // 
            // refreshContractsButton
            // 
            this.refreshContractsButton.AutoSize = true;
            this.refreshContractsButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.refreshContractsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshContractsButton.Location = new System.Drawing.Point(1205, 58);
            this.refreshContractsButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.refreshContractsButton.Name = "refreshContractsButton";
            this.refreshContractsButton.Size = new System.Drawing.Size(133, 25);
            this.refreshContractsButton.TabIndex = 0;
            this.refreshContractsButton.Text = "Refresh Contracts";
            this.refreshContractsButton.UseVisualStyleBackColor = true;
            this.refreshContractsButton.Click += new System.EventHandler(this.RefreshContractsButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1345, 87);
            this.topPanel.TabIndex = 9;
            // 
            // contractsListView
            // 
            this.contractsListView.AllColumns.Add(this.olvContractIdColumn);
            this.contractsListView.AllColumns.Add(this.olvOpenInGameContractColumn);
            this.contractsListView.AllColumns.Add(this.olvDateIssuedColumn);
            this.contractsListView.AllColumns.Add(this.olvIssuerColumn);
            this.contractsListView.AllColumns.Add(this.olvTitleColumn);
            this.contractsListView.AllColumns.Add(this.olvAmountColumn);
            this.contractsListView.AllColumns.Add(this.olvExpires);
            this.contractsListView.AllColumns.Add(this.olvContractTypeColumn);
            this.contractsListView.AllColumns.Add(this.olvVolumeColumn);
            this.contractsListView.AllColumns.Add(this.olvAvailabilityColumn);
            this.contractsListView.AllColumns.Add(this.olvContractStatusColumn);
            this.contractsListView.AllColumns.Add(this.olvSecurityColumn);
            this.contractsListView.AllColumns.Add(this.olvLocationColumn);
            this.contractsListView.AllColumns.Add(this.olvDestinationColumn);
            this.contractsListView.AllColumns.Add(this.olvCollateralColumn);
            this.contractsListView.AllColumns.Add(this.olvAssigneeColumn);
            this.contractsListView.AllColumns.Add(this.olvAcceptorColumn);
            this.contractsListView.AllColumns.Add(this.olvDateAcceptedColumn);
            this.contractsListView.AllColumns.Add(this.olvDateCompletedColumn);
            this.contractsListView.AllColumns.Add(this.olvLastUpdatedColumn);
            this.contractsListView.AllowColumnReorder = true;
            this.contractsListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contractsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvContractIdColumn,
            this.olvOpenInGameContractColumn,
            this.olvDateIssuedColumn,
            this.olvIssuerColumn,
            this.olvTitleColumn,
            this.olvAmountColumn,
            this.olvExpires,
            this.olvContractTypeColumn,
            this.olvAvailabilityColumn,
            this.olvContractStatusColumn,
            this.olvSecurityColumn,
            this.olvLocationColumn,
            this.olvAssigneeColumn,
            this.olvAcceptorColumn,
            this.olvDateCompletedColumn,
            this.olvLastUpdatedColumn});
            this.contractsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractsListView.EmptyListMsg = "no contracts found";
            this.contractsListView.FullRowSelect = true;
            this.contractsListView.IncludeColumnHeadersInCopy = true;
            this.contractsListView.Location = new System.Drawing.Point(0, 87);
            this.contractsListView.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractsListView.Name = "contractsListView";
            this.contractsListView.ShowCommandMenuOnRightClick = true;
            this.contractsListView.ShowGroups = false;
            this.contractsListView.Size = new System.Drawing.Size(1345, 454);
            this.contractsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.contractsListView.TabIndex = 12;
            this.contractsListView.TriggerCellOverEventsWhenOverHeader = false;
            this.contractsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.contractsListView.UseFilterIndicator = true;
            this.contractsListView.UseFiltering = true;
            this.contractsListView.UseHyperlinks = true;
            this.contractsListView.UseOverlays = false;
            this.contractsListView.View = System.Windows.Forms.View.Details;
            this.contractsListView.VirtualMode = true;
            this.contractsListView.SelectionChanged += new System.EventHandler(this.contractsListView_SelectionChanged);
            // 
            // olvContractIdColumn
            // 
            this.olvContractIdColumn.AspectName = "ContractId";
            this.olvContractIdColumn.MinimumWidth = 50;
            this.olvContractIdColumn.Text = "ContractId";
            // 
            // olvOpenInGameContractColumn
            // 
            this.olvOpenInGameContractColumn.AspectName = "OpenInGame";
            this.olvOpenInGameContractColumn.Hyperlink = true;
            this.olvOpenInGameContractColumn.MinimumWidth = 90;
            this.olvOpenInGameContractColumn.Sortable = false;
            this.olvOpenInGameContractColumn.Text = "In-Game";
            this.olvOpenInGameContractColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOpenInGameContractColumn.UseFiltering = false;
            this.olvOpenInGameContractColumn.Width = 90;
            // 
            // olvDateIssuedColumn
            // 
            this.olvDateIssuedColumn.AspectName = "DateIssued";
            this.olvDateIssuedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            this.olvDateIssuedColumn.Text = "Issued";
            // 
            // olvIssuerColumn
            // 
            this.olvIssuerColumn.AspectName = "Issuer";
            this.olvIssuerColumn.MinimumWidth = 50;
            this.olvIssuerColumn.Text = "Issuer";
            // 
            // olvAvailabilityColumn
            // 
            this.olvAvailabilityColumn.AspectName = "Availability";
            this.olvAvailabilityColumn.Text = "Availability";
            // 
            // olvContractStatusColumn
            // 
            this.olvContractStatusColumn.AspectName = "Status";
            this.olvContractStatusColumn.Text = "Status";
            // 
            // olvSecurityColumn
            // 
            this.olvSecurityColumn.AspectName = "StartGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.Hideable = false;
            this.olvSecurityColumn.MinimumWidth = 60;
            this.olvSecurityColumn.Text = "Sec";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvLocationColumn
            // 
            this.olvLocationColumn.AspectName = "StartLoc";
            this.olvLocationColumn.Text = "Location";
            // 
            // olvDestinationColumn
            // 
            this.olvDestinationColumn.AspectName = "EndLoc";
            this.olvDestinationColumn.IsVisible = false;
            this.olvDestinationColumn.Text = "Destination";
            // 
            // olvCollateralColumn
            // 
            this.olvCollateralColumn.AspectName = "Collateral";
            this.olvCollateralColumn.AspectToStringFormat = "{0:#,0.##}";
            this.olvCollateralColumn.IsVisible = false;
            this.olvCollateralColumn.MinimumWidth = 120;
            this.olvCollateralColumn.Text = "Collateral";
            this.olvCollateralColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCollateralColumn.Width = 120;
            // 
            // olvAssigneeColumn
            // 
            this.olvAssigneeColumn.AspectName = "Assignee";
            this.olvAssigneeColumn.Text = "Assigned To";
            // 
            // olvAcceptorColumn
            // 
            this.olvAcceptorColumn.AspectName = "Acceptor";
            this.olvAcceptorColumn.Text = "Acceptor";
            // 
            // olvDateAcceptedColumn
            // 
            this.olvDateAcceptedColumn.AspectName = "DateAccepted";
            this.olvDateAcceptedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            this.olvDateAcceptedColumn.IsVisible = false;
            this.olvDateAcceptedColumn.Text = "Accepted On";
            // 
            // olvDateCompletedColumn
            // 
            this.olvDateCompletedColumn.AspectName = "DateCompleted";
            this.olvDateCompletedColumn.AspectToStringFormat = "{0:yyyy.MM.dd HH:mm}";
            this.olvDateCompletedColumn.Text = "Completed On";
            // 
            // olvLastUpdatedColumn
            // 
            this.olvLastUpdatedColumn.AspectName = "UpdateAge";
            this.olvLastUpdatedColumn.FillsFreeSpace = true;
            this.olvLastUpdatedColumn.MinimumWidth = 90;
            this.olvLastUpdatedColumn.Text = "Updated";
            this.olvLastUpdatedColumn.Width = 90;
            // 
            // contractDetailsSplitter
            // 
            this.contractDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contractDetailsSplitter.Location = new System.Drawing.Point(0, 541);
            this.contractDetailsSplitter.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.contractDetailsSplitter.Name = "contractDetailsSplitter";
            this.contractDetailsSplitter.Size = new System.Drawing.Size(1345, 4);
            this.contractDetailsSplitter.TabIndex = 13;
            this.contractDetailsSplitter.TabStop = false;
            // 
            // ContractsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1345, 795);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.contractsListView);
            this.Controls.Add(this.contractDetailsSplitter);
            this.Controls.Add(this.contractDetailsPanel);
            this.Controls.Add(this.topPanel);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "ContractsPane";
            this.Text = "My Contracts";
            this.contractDetailsPanel.ResumeLayout(false);
            this.contractDetailsPanel.PerformLayout();
            this.itemsPanel.ResumeLayout(false);
            this.itemsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.requiredListView)).EndInit();
            this.requiredItemsLayoutPanel.ResumeLayout(false);
            this.requiredItemsLayoutPanel.PerformLayout();
            this.offeredItemsPanel.ResumeLayout(false);
            this.offeredItemsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offeredListView)).EndInit();
            this.offeredItemsLayoutTable.ResumeLayout(false);
            this.offeredItemsLayoutTable.PerformLayout();
            this.contractDetailsLayoutPanel.ResumeLayout(false);
            this.contractDetailsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractTypeImage)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contractsListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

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
        private BrightIdeasSoftware.OLVColumn offeredIncludedColumn;
        private BrightIdeasSoftware.OLVColumn offeredSingletonColumn;
        private BrightIdeasSoftware.OLVColumn offeredEstUnitPriceColumn;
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
        private BrightIdeasSoftware.OLVColumn olvTitleColumn;
        private BrightIdeasSoftware.OLVColumn olvAmountColumn;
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
        private BrightIdeasSoftware.OLVColumn olvOpenInGameContractColumn;
        private BrightIdeasSoftware.OLVColumn olvDateIssuedColumn;
        private BrightIdeasSoftware.OLVColumn olvIssuerColumn;
        private BrightIdeasSoftware.OLVColumn olvExpires;
        private BrightIdeasSoftware.OLVColumn olvContractTypeColumn;
        private BrightIdeasSoftware.OLVColumn olvAvailabilityColumn;
        private BrightIdeasSoftware.OLVColumn olvContractStatusColumn;
        private BrightIdeasSoftware.OLVColumn olvLocationColumn;
        private BrightIdeasSoftware.OLVColumn olvAssigneeColumn;
        private BrightIdeasSoftware.OLVColumn olvAcceptorColumn;
        private BrightIdeasSoftware.OLVColumn olvDestinationColumn;
        private BrightIdeasSoftware.OLVColumn olvCollateralColumn;
        private BrightIdeasSoftware.OLVColumn olvDateAcceptedColumn;
        private BrightIdeasSoftware.OLVColumn olvDateCompletedColumn;
        private BrightIdeasSoftware.OLVColumn olvLastUpdatedColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvVolumeColumn;
        private BrightIdeasSoftware.FastObjectListView requiredListView;
        private BrightIdeasSoftware.OLVColumn requiredRecordIdColumn;
        private BrightIdeasSoftware.OLVColumn requiredTypeNameColumn;
        private BrightIdeasSoftware.OLVColumn requiredQuantityColumn;
        private BrightIdeasSoftware.OLVColumn requiredIncludedColumn;
        private BrightIdeasSoftware.OLVColumn requiredSingletonColumn;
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
        private System.Windows.Forms.Button estimateItemPricesButton;
        private System.Windows.Forms.CheckBox forceEsiCheck;
    }
}
