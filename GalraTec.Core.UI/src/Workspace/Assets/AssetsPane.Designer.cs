namespace GalraTec.Core.UI.Workspace.Assets
{
    partial class AssetsPane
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
            this.topPanel = new System.Windows.Forms.Panel();
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.jitaSellValueLabel = new System.Windows.Forms.Label();
            this.jitaSellValue = new System.Windows.Forms.TextBox();
            this.locationCountLabel = new System.Windows.Forms.Label();
            this.locationCount = new System.Windows.Forms.TextBox();
            this.hangarItemsLabel = new System.Windows.Forms.Label();
            this.hangarItems = new System.Windows.Forms.TextBox();
            this.lowJitaSellValueLabel = new System.Windows.Forms.Label();
            this.lowJitaSellValue = new System.Windows.Forms.TextBox();
            this.lowLocationCountLabel = new System.Windows.Forms.Label();
            this.lowLocationCount = new System.Windows.Forms.TextBox();
            this.lowHangarItemsLabel = new System.Windows.Forms.Label();
            this.lowHangarItems = new System.Windows.Forms.TextBox();
            this.lastModifiedLabel = new System.Windows.Forms.Label();
            this.lastModified = new System.Windows.Forms.TextBox();
            this.expiresLabel = new System.Windows.Forms.Label();
            this.expires = new System.Windows.Forms.TextBox();
            this.factionLabel = new System.Windows.Forms.Label();
            this.factionCombo = new System.Windows.Forms.ComboBox();
            this.sellLocationLabel = new System.Windows.Forms.Label();
            this.sellLocationCombo = new System.Windows.Forms.ComboBox();
            this.whereToSellButton = new System.Windows.Forms.Button();
            this.importButton = new System.Windows.Forms.Button();
            this.refreshAssetsButton = new System.Windows.Forms.Button();
            this.fetchVolumesButton = new System.Windows.Forms.Button();
            this.forceEsiCheck = new System.Windows.Forms.CheckBox();
            this.searchBox = new System.Windows.Forms.TextBox();
            this.assetsTreeView = new BrightIdeasSoftware.TreeListView();
            this.olvNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvOpenInGameColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvValueColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvWhereToSellColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvOrderCountColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvGroupColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvFlagColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvAmarrPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvDodixiePriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvHekPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvRensPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.assetDetailsSplitter = new System.Windows.Forms.Splitter();
            this.assetDetailsPanel = new System.Windows.Forms.Panel();
            this.orderDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.assetTypeImage = new System.Windows.Forms.PictureBox();
            this.typeNameLabel = new System.Windows.Forms.Label();
            this.statisticsDaysLabel = new System.Windows.Forms.Label();
            this.statisticsDays = new System.Windows.Forms.TextBox();
            this.buyVolume30dLabel = new System.Windows.Forms.Label();
            this.buyVolume30d = new System.Windows.Forms.TextBox();
            this.sellVolume30dLabel = new System.Windows.Forms.Label();
            this.sellVolume30d = new System.Windows.Forms.TextBox();
            this.currentStockLabel = new System.Windows.Forms.Label();
            this.currentStock = new System.Windows.Forms.TextBox();
            this.stockChange30dLabel = new System.Windows.Forms.Label();
            this.stockChange30d = new System.Windows.Forms.TextBox();
            this.buyPrice30dLabel = new System.Windows.Forms.Label();
            this.buyPrice30d = new System.Windows.Forms.TextBox();
            this.sellPrice30dLabel = new System.Windows.Forms.Label();
            this.sellPrice30d = new System.Windows.Forms.TextBox();
            this.unitProfit30dLabel = new System.Windows.Forms.Label();
            this.unitProfit30d = new System.Windows.Forms.TextBox();
            this.unitRoi30dLabel = new System.Windows.Forms.Label();
            this.unitRoi30d = new System.Windows.Forms.TextBox();
            this.undercutScopeLabel = new System.Windows.Forms.Label();
            this.undercutScopeCombo = new System.Windows.Forms.ComboBox();
            this.undercutAmountLabel = new System.Windows.Forms.Label();
            this.undercutAmount = new System.Windows.Forms.NumericUpDown();
            this.tradeOptionsPanel = new GalraTec.Core.UI.Workspace.Shared.TradeOptionsPanel();
            this.warehouseSplitter = new System.Windows.Forms.Splitter();
            this.warehousePanel = new GalraTec.Core.UI.Workspace.Shared.WarehousePanel();
            this.topPanel.SuspendLayout();
            this.topLayoutPanel.SuspendLayout();
            this.assetDetailsPanel.SuspendLayout();
            this.orderDetailsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetsTreeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.undercutAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.AutoSize = true;
            this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1345, 81);
            this.topPanel.TabIndex = 1;
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 10;
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.topLayoutPanel.Controls.Add(this.jitaSellValueLabel, 0, 0);
            this.topLayoutPanel.Controls.Add(this.jitaSellValue, 1, 0);
            this.topLayoutPanel.Controls.Add(this.locationCountLabel, 0, 1);
            this.topLayoutPanel.Controls.Add(this.locationCount, 1, 1);
            this.topLayoutPanel.Controls.Add(this.hangarItemsLabel, 0, 2);
            this.topLayoutPanel.Controls.Add(this.hangarItems, 1, 2);
            this.topLayoutPanel.Controls.Add(this.lowJitaSellValueLabel, 2, 0);
            this.topLayoutPanel.Controls.Add(this.lowJitaSellValue, 3, 0);
            this.topLayoutPanel.Controls.Add(this.lowLocationCountLabel, 2, 1);
            this.topLayoutPanel.Controls.Add(this.lowLocationCount, 3, 1);
            this.topLayoutPanel.Controls.Add(this.lowHangarItemsLabel, 2, 2);
            this.topLayoutPanel.Controls.Add(this.lowHangarItems, 3, 2);
            this.topLayoutPanel.Controls.Add(this.lastModifiedLabel, 7, 0);
            this.topLayoutPanel.Controls.Add(this.lastModified, 8, 0);
            this.topLayoutPanel.Controls.Add(this.expiresLabel, 7, 1);
            this.topLayoutPanel.Controls.Add(this.expires, 8, 1);
            this.topLayoutPanel.Controls.Add(this.factionLabel, 4, 0);
            this.topLayoutPanel.Controls.Add(this.factionCombo, 5, 0);
            this.topLayoutPanel.Controls.Add(this.sellLocationLabel, 4, 1);
            this.topLayoutPanel.Controls.Add(this.sellLocationCombo, 5, 1);
            this.topLayoutPanel.Controls.Add(this.whereToSellButton, 4, 2);
            this.topLayoutPanel.Controls.Add(this.importButton, 7, 2);
            this.topLayoutPanel.Controls.Add(this.refreshAssetsButton, 8, 2);
            this.topLayoutPanel.Controls.Add(this.fetchVolumesButton, 7, 3);
            this.topLayoutPanel.Controls.Add(this.forceEsiCheck, 8, 3);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.Size = new System.Drawing.Size(1345, 81);
            this.topLayoutPanel.TabIndex = 2;
            // 
            // jitaSellValueLabel
            // 
            this.jitaSellValueLabel.AutoSize = true;
            this.jitaSellValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jitaSellValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.jitaSellValueLabel.Name = "jitaSellValueLabel";
            this.jitaSellValueLabel.TabIndex = 3;
            this.jitaSellValueLabel.Text = "Jita Sell Value";
            this.jitaSellValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jitaSellValue
            // 
            this.jitaSellValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jitaSellValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jitaSellValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.jitaSellValue.Name = "jitaSellValue";
            this.jitaSellValue.ReadOnly = true;
            this.jitaSellValue.Size = new System.Drawing.Size(120, 23);
            this.jitaSellValue.TabIndex = 4;
            this.jitaSellValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // locationCountLabel
            // 
            this.locationCountLabel.AutoSize = true;
            this.locationCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.locationCountLabel.Name = "locationCountLabel";
            this.locationCountLabel.TabIndex = 5;
            this.locationCountLabel.Text = "Locations";
            this.locationCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // locationCount
            // 
            this.locationCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.locationCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationCount.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.locationCount.Name = "locationCount";
            this.locationCount.ReadOnly = true;
            this.locationCount.Size = new System.Drawing.Size(120, 23);
            this.locationCount.TabIndex = 6;
            this.locationCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // hangarItemsLabel
            // 
            this.hangarItemsLabel.AutoSize = true;
            this.hangarItemsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hangarItemsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hangarItemsLabel.Name = "hangarItemsLabel";
            this.hangarItemsLabel.TabIndex = 7;
            this.hangarItemsLabel.Text = "Items";
            this.hangarItemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hangarItems
            // 
            this.hangarItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hangarItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hangarItems.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.hangarItems.Name = "hangarItems";
            this.hangarItems.ReadOnly = true;
            this.hangarItems.Size = new System.Drawing.Size(120, 23);
            this.hangarItems.TabIndex = 8;
            this.hangarItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lowJitaSellValueLabel
            // 
            this.lowJitaSellValueLabel.AutoSize = true;
            this.lowJitaSellValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowJitaSellValueLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lowJitaSellValueLabel.Name = "lowJitaSellValueLabel";
            this.lowJitaSellValueLabel.TabIndex = 9;
            this.lowJitaSellValueLabel.Text = "Low/Null Value";
            this.lowJitaSellValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lowJitaSellValue
            // 
            this.lowJitaSellValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lowJitaSellValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowJitaSellValue.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.lowJitaSellValue.Name = "lowJitaSellValue";
            this.lowJitaSellValue.ReadOnly = true;
            this.lowJitaSellValue.Size = new System.Drawing.Size(120, 23);
            this.lowJitaSellValue.TabIndex = 10;
            this.lowJitaSellValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lowLocationCountLabel
            // 
            this.lowLocationCountLabel.AutoSize = true;
            this.lowLocationCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowLocationCountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lowLocationCountLabel.Name = "lowLocationCountLabel";
            this.lowLocationCountLabel.TabIndex = 11;
            this.lowLocationCountLabel.Text = "Low/Null Locations";
            this.lowLocationCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lowLocationCount
            // 
            this.lowLocationCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lowLocationCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowLocationCount.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.lowLocationCount.Name = "lowLocationCount";
            this.lowLocationCount.ReadOnly = true;
            this.lowLocationCount.Size = new System.Drawing.Size(120, 23);
            this.lowLocationCount.TabIndex = 12;
            this.lowLocationCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lowHangarItemsLabel
            // 
            this.lowHangarItemsLabel.AutoSize = true;
            this.lowHangarItemsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowHangarItemsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lowHangarItemsLabel.Name = "lowHangarItemsLabel";
            this.lowHangarItemsLabel.TabIndex = 13;
            this.lowHangarItemsLabel.Text = "Low/Null Items";
            this.lowHangarItemsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lowHangarItems
            // 
            this.lowHangarItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lowHangarItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowHangarItems.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.lowHangarItems.Name = "lowHangarItems";
            this.lowHangarItems.ReadOnly = true;
            this.lowHangarItems.Size = new System.Drawing.Size(120, 23);
            this.lowHangarItems.TabIndex = 14;
            this.lowHangarItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lastModifiedLabel
            // 
            this.lastModifiedLabel.AutoSize = true;
            this.lastModifiedLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModifiedLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lastModifiedLabel.Name = "lastModifiedLabel";
            this.lastModifiedLabel.TabIndex = 15;
            this.lastModifiedLabel.Text = "Last Updated";
            this.lastModifiedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            this.lastModified.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lastModified.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lastModified.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.lastModified.Name = "lastModified";
            this.lastModified.ReadOnly = true;
            this.lastModified.Size = new System.Drawing.Size(120, 23);
            this.lastModified.TabIndex = 16;
            this.lastModified.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // expiresLabel
            // 
            this.expiresLabel.AutoSize = true;
            this.expiresLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expiresLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.expiresLabel.Name = "expiresLabel";
            this.expiresLabel.TabIndex = 17;
            this.expiresLabel.Text = "Cache Expires";
            this.expiresLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // expires
            // 
            this.expires.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.expires.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expires.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.expires.Name = "expires";
            this.expires.ReadOnly = true;
            this.expires.Size = new System.Drawing.Size(120, 23);
            this.expires.TabIndex = 18;
            this.expires.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // factionLabel
            // 
            this.factionLabel.AutoSize = true;
            this.factionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.factionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.factionLabel.Name = "factionLabel";
            this.factionLabel.TabIndex = 19;
            this.factionLabel.Text = "Schools Of";
            this.factionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // factionCombo
            // 
            this.factionCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.factionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.factionCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.factionCombo.Name = "factionCombo";
            this.factionCombo.Size = new System.Drawing.Size(160, 23);
            this.factionCombo.TabIndex = 20;
            // 
            // sellLocationLabel
            // 
            this.sellLocationLabel.AutoSize = true;
            this.sellLocationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellLocationLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellLocationLabel.Name = "sellLocationLabel";
            this.sellLocationLabel.TabIndex = 21;
            this.sellLocationLabel.Text = "Orders At";
            this.sellLocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellLocationCombo
            // 
            this.sellLocationCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellLocationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sellLocationCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sellLocationCombo.Name = "sellLocationCombo";
            this.sellLocationCombo.Size = new System.Drawing.Size(160, 23);
            this.sellLocationCombo.TabIndex = 22;
            this.sellLocationLabel.Visible = false;
            this.sellLocationCombo.Visible = false;
            // 
            // whereToSellButton
            // 
            this.whereToSellButton.AutoSize = true;
            this.whereToSellButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whereToSellButton.Margin = new System.Windows.Forms.Padding(1);
            this.whereToSellButton.Name = "whereToSellButton";
            this.whereToSellButton.Size = new System.Drawing.Size(135, 25);
            this.whereToSellButton.TabIndex = 23;
            this.whereToSellButton.Text = "Where To Sell";
            this.whereToSellButton.UseVisualStyleBackColor = true;
            this.whereToSellButton.Click += new System.EventHandler(this.WhereToSellButton_Click);
            this.topLayoutPanel.SetColumnSpan(this.whereToSellButton, 2);
            // 
            // importButton
            // 
            this.importButton.AutoSize = true;
            this.importButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importButton.Margin = new System.Windows.Forms.Padding(1);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(135, 25);
            this.importButton.TabIndex = 24;
            this.importButton.Text = "Import from Clipboard";
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // refreshAssetsButton
            // 
            this.refreshAssetsButton.AutoSize = true;
            this.refreshAssetsButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshAssetsButton.Margin = new System.Windows.Forms.Padding(1);
            this.refreshAssetsButton.Name = "refreshAssetsButton";
            this.refreshAssetsButton.Size = new System.Drawing.Size(135, 25);
            this.refreshAssetsButton.TabIndex = 25;
            this.refreshAssetsButton.Text = "Update Assets";
            this.refreshAssetsButton.UseVisualStyleBackColor = true;
            this.refreshAssetsButton.Click += new System.EventHandler(this.RefreshAssetsButton_Click);
            // 
            // fetchVolumesButton
            // 
            this.fetchVolumesButton.AutoSize = true;
            this.fetchVolumesButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fetchVolumesButton.Margin = new System.Windows.Forms.Padding(1);
            this.fetchVolumesButton.Name = "fetchVolumesButton";
            this.fetchVolumesButton.Size = new System.Drawing.Size(135, 25);
            this.fetchVolumesButton.TabIndex = 26;
            this.fetchVolumesButton.Text = "Fetch Volumes";
            this.fetchVolumesButton.UseVisualStyleBackColor = true;
            this.fetchVolumesButton.Click += new System.EventHandler(this.FetchVolumesButton_Click);
            // 
            // forceEsiCheck
            // 
            this.forceEsiCheck.AutoSize = true;
            this.forceEsiCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.forceEsiCheck.Name = "forceEsiCheck";
            this.forceEsiCheck.TabIndex = 27;
            this.forceEsiCheck.Text = "Force ESI Sync";
            this.forceEsiCheck.UseVisualStyleBackColor = true;
            this.forceEsiCheck.Visible = false;
            // 
            // searchBox
            // 
            this.searchBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchBox.Margin = new System.Windows.Forms.Padding(5);
            this.searchBox.Name = "searchBox";
            this.searchBox.PlaceholderText = "search";
            this.searchBox.Size = new System.Drawing.Size(1345, 23);
            this.searchBox.TabIndex = 28;
            // 
            // assetsTreeView
            // 
            this.assetsTreeView.AllColumns.Add(this.olvNameColumn);
            this.assetsTreeView.AllColumns.Add(this.olvOpenInGameColumn);
            this.assetsTreeView.AllColumns.Add(this.olvQuantityColumn);
            this.assetsTreeView.AllColumns.Add(this.olvValueColumn);
            this.assetsTreeView.AllColumns.Add(this.olvPriceColumn);
            this.assetsTreeView.AllColumns.Add(this.olvWhereToSellColumn);
            this.assetsTreeView.AllColumns.Add(this.olvOrderCountColumn);
            this.assetsTreeView.AllColumns.Add(this.olvVolumeColumn);
            this.assetsTreeView.AllColumns.Add(this.olvSecurityColumn);
            this.assetsTreeView.AllColumns.Add(this.olvGroupColumn);
            this.assetsTreeView.AllColumns.Add(this.olvCategoryColumn);
            this.assetsTreeView.AllColumns.Add(this.olvFlagColumn);
            this.assetsTreeView.AllColumns.Add(this.olvAmarrPriceColumn);
            this.assetsTreeView.AllColumns.Add(this.olvDodixiePriceColumn);
            this.assetsTreeView.AllColumns.Add(this.olvHekPriceColumn);
            this.assetsTreeView.AllColumns.Add(this.olvRensPriceColumn);
            this.assetsTreeView.AllColumns.Add(this.olvFillColumn);
            this.assetsTreeView.AllowColumnReorder = true;
            this.assetsTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.assetsTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvNameColumn,
            this.olvOpenInGameColumn,
            this.olvQuantityColumn,
            this.olvValueColumn,
            this.olvPriceColumn,
            this.olvWhereToSellColumn,
            this.olvVolumeColumn,
            this.olvSecurityColumn,
            this.olvGroupColumn,
            this.olvCategoryColumn,
            this.olvFillColumn});
            this.assetsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assetsTreeView.EmptyListMsg = "no assets found";
            this.assetsTreeView.FullRowSelect = true;
            this.assetsTreeView.IncludeColumnHeadersInCopy = true;
            this.assetsTreeView.Name = "assetsTreeView";
            this.assetsTreeView.ShowCommandMenuOnRightClick = true;
            this.assetsTreeView.ShowGroups = false;
            this.assetsTreeView.Size = new System.Drawing.Size(1345, 430);
            this.assetsTreeView.TabIndex = 29;
            this.assetsTreeView.UseFilterIndicator = true;
            this.assetsTreeView.UseFiltering = true;
            this.assetsTreeView.UseHyperlinks = true;
            this.assetsTreeView.View = System.Windows.Forms.View.Details;
            this.assetsTreeView.VirtualMode = true;
            this.assetsTreeView.SelectionChanged += new System.EventHandler(this.AssetsTreeView_SelectionChanged);
            this.assetsTreeView.ItemActivate += new System.EventHandler(this.AssetsTreeView_ItemActivate);
            // 
            // olvNameColumn
            // 
            this.olvNameColumn.AspectName = "Name";
            this.olvNameColumn.MinimumWidth = 250;
            this.olvNameColumn.Text = "Asset";
            // 
            // olvOpenInGameColumn
            // 
            this.olvOpenInGameColumn.AspectName = "OpenInGame";
            this.olvOpenInGameColumn.Hyperlink = true;
            this.olvOpenInGameColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOpenInGameColumn.Text = "Market";
            // 
            // olvQuantityColumn
            // 
            this.olvQuantityColumn.AspectName = "Quantity";
            this.olvQuantityColumn.AspectToStringFormat = "{0:#,0}";
            this.olvQuantityColumn.Text = "Quantity";
            this.olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvValueColumn
            // 
            this.olvValueColumn.AspectName = "ValueJitaSell";
            this.olvValueColumn.AspectToStringFormat = "{0:#,0}";
            this.olvValueColumn.Text = "Jita Sell Value";
            this.olvValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvPriceColumn
            // 
            this.olvPriceColumn.AspectName = "PriceJitaSell";
            this.olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvPriceColumn.Text = "Jita Sell Price";
            this.olvPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvWhereToSellColumn
            // 
            this.olvWhereToSellColumn.AspectName = "WhereToSell";
            this.olvWhereToSellColumn.Text = "Where To Sell";
            // 
            // olvOrderCountColumn
            // 
            this.olvOrderCountColumn.AspectName = "OrderCount";
            this.olvOrderCountColumn.AspectToStringFormat = "{0:#,0}";
            this.olvOrderCountColumn.IsVisible = false;
            this.olvOrderCountColumn.Text = "Active Orders";
            this.olvOrderCountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvVolumeColumn
            // 
            this.olvVolumeColumn.AspectName = "TotalVolume";
            this.olvVolumeColumn.AspectToStringFormat = "{0:#,0.##}";
            this.olvVolumeColumn.Text = "Volume m³";
            this.olvVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvSecurityColumn
            // 
            this.olvSecurityColumn.AspectName = "SecurityGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.Text = "Security";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvGroupColumn
            // 
            this.olvGroupColumn.AspectName = "Group";
            this.olvGroupColumn.Text = "Group";
            // 
            // olvCategoryColumn
            // 
            this.olvCategoryColumn.AspectName = "Category";
            this.olvCategoryColumn.Text = "Category";
            // 
            // olvFlagColumn
            // 
            this.olvFlagColumn.AspectName = "LocationFlag";
            this.olvFlagColumn.IsVisible = false;
            this.olvFlagColumn.Text = "Location Flag";
            // 
            // olvAmarrPriceColumn
            // 
            this.olvAmarrPriceColumn.AspectName = "PriceAmarrSell";
            this.olvAmarrPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvAmarrPriceColumn.IsVisible = false;
            this.olvAmarrPriceColumn.Text = "Amarr Sell Price";
            this.olvAmarrPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvDodixiePriceColumn
            // 
            this.olvDodixiePriceColumn.AspectName = "PriceDodixieSell";
            this.olvDodixiePriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvDodixiePriceColumn.IsVisible = false;
            this.olvDodixiePriceColumn.Text = "Dodixie Sell Price";
            this.olvDodixiePriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvHekPriceColumn
            // 
            this.olvHekPriceColumn.AspectName = "PriceHekSell";
            this.olvHekPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvHekPriceColumn.IsVisible = false;
            this.olvHekPriceColumn.Text = "Hek Sell Price";
            this.olvHekPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvRensPriceColumn
            // 
            this.olvRensPriceColumn.AspectName = "PriceRensSell";
            this.olvRensPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvRensPriceColumn.IsVisible = false;
            this.olvRensPriceColumn.Text = "Rens Sell Price";
            this.olvRensPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvFillColumn
            // 
            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.Sortable = false;
            this.olvFillColumn.UseFiltering = false;
            this.olvFillColumn.Text = "";
            // 
            // assetDetailsSplitter
            // 
            this.assetDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.assetDetailsSplitter.Name = "assetDetailsSplitter";
            this.assetDetailsSplitter.Size = new System.Drawing.Size(1345, 4);
            this.assetDetailsSplitter.TabIndex = 30;
            this.assetDetailsSplitter.TabStop = false;
            // 
            // assetDetailsPanel
            // 
            this.assetDetailsPanel.Controls.Add(this.tradeOptionsPanel);
            this.assetDetailsPanel.Controls.Add(this.warehouseSplitter);
            this.assetDetailsPanel.Controls.Add(this.warehousePanel);
            this.assetDetailsPanel.Controls.Add(this.orderDetailsLayoutPanel);
            this.assetDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.assetDetailsPanel.Name = "assetDetailsPanel";
            this.assetDetailsPanel.Size = new System.Drawing.Size(1345, 260);
            this.assetDetailsPanel.TabIndex = 31;
            // 
            // orderDetailsLayoutPanel
            // 
            this.orderDetailsLayoutPanel.AutoSize = true;
            this.orderDetailsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.orderDetailsLayoutPanel.ColumnCount = 5;
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.orderDetailsLayoutPanel.Controls.Add(this.assetTypeImage, 0, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.typeNameLabel, 1, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.statisticsDaysLabel, 1, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.statisticsDays, 2, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30dLabel, 1, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30d, 2, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30dLabel, 1, 3);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30d, 2, 3);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStockLabel, 1, 4);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStock, 2, 4);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30dLabel, 1, 5);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30d, 2, 5);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30dLabel, 3, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30d, 4, 2);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30dLabel, 3, 3);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30d, 4, 3);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30dLabel, 3, 4);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30d, 4, 4);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30dLabel, 3, 5);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30d, 4, 5);
            this.orderDetailsLayoutPanel.Controls.Add(this.undercutScopeLabel, 1, 7);
            this.orderDetailsLayoutPanel.Controls.Add(this.undercutScopeCombo, 2, 7);
            this.orderDetailsLayoutPanel.Controls.Add(this.undercutAmountLabel, 3, 7);
            this.orderDetailsLayoutPanel.Controls.Add(this.undercutAmount, 4, 7);
            this.orderDetailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.orderDetailsLayoutPanel.Name = "orderDetailsLayoutPanel";
            this.orderDetailsLayoutPanel.RowCount = 9;
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.orderDetailsLayoutPanel.Size = new System.Drawing.Size(470, 260);
            this.orderDetailsLayoutPanel.TabIndex = 32;
            // 
            // assetTypeImage
            // 
            this.assetTypeImage.Margin = new System.Windows.Forms.Padding(2);
            this.assetTypeImage.Name = "assetTypeImage";
            this.orderDetailsLayoutPanel.SetRowSpan(this.assetTypeImage, 3);
            this.assetTypeImage.Size = new System.Drawing.Size(60, 60);
            this.assetTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.assetTypeImage.TabIndex = 33;
            this.assetTypeImage.TabStop = false;
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.AutoSize = true;
            this.typeNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.typeNameLabel.TabIndex = 34;
            this.typeNameLabel.Text = "(select an asset)";
            this.typeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.orderDetailsLayoutPanel.SetColumnSpan(this.typeNameLabel, 4);
            // 
            // statisticsDaysLabel
            // 
            this.statisticsDaysLabel.AutoSize = true;
            this.statisticsDaysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statisticsDaysLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.statisticsDaysLabel.Name = "statisticsDaysLabel";
            this.statisticsDaysLabel.TabIndex = 35;
            this.statisticsDaysLabel.Text = "Days";
            this.statisticsDaysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statisticsDays
            // 
            this.statisticsDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.statisticsDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statisticsDays.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.statisticsDays.Name = "statisticsDays";
            this.statisticsDays.ReadOnly = true;
            this.statisticsDays.Size = new System.Drawing.Size(110, 23);
            this.statisticsDays.TabIndex = 36;
            this.statisticsDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buyVolume30dLabel
            // 
            this.buyVolume30dLabel.AutoSize = true;
            this.buyVolume30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyVolume30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyVolume30dLabel.Name = "buyVolume30dLabel";
            this.buyVolume30dLabel.TabIndex = 37;
            this.buyVolume30dLabel.Text = "Bought";
            this.buyVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyVolume30d
            // 
            this.buyVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyVolume30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyVolume30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.buyVolume30d.Name = "buyVolume30d";
            this.buyVolume30d.ReadOnly = true;
            this.buyVolume30d.Size = new System.Drawing.Size(110, 23);
            this.buyVolume30d.TabIndex = 38;
            this.buyVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // sellVolume30dLabel
            // 
            this.sellVolume30dLabel.AutoSize = true;
            this.sellVolume30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume30dLabel.Name = "sellVolume30dLabel";
            this.sellVolume30dLabel.TabIndex = 39;
            this.sellVolume30dLabel.Text = "Sold";
            this.sellVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume30d
            // 
            this.sellVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sellVolume30d.Name = "sellVolume30d";
            this.sellVolume30d.ReadOnly = true;
            this.sellVolume30d.Size = new System.Drawing.Size(110, 23);
            this.sellVolume30d.TabIndex = 40;
            this.sellVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // currentStockLabel
            // 
            this.currentStockLabel.AutoSize = true;
            this.currentStockLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentStockLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.currentStockLabel.Name = "currentStockLabel";
            this.currentStockLabel.TabIndex = 41;
            this.currentStockLabel.Text = "Stock";
            this.currentStockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currentStock
            // 
            this.currentStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentStock.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.currentStock.Name = "currentStock";
            this.currentStock.ReadOnly = true;
            this.currentStock.Size = new System.Drawing.Size(110, 23);
            this.currentStock.TabIndex = 42;
            this.currentStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // stockChange30dLabel
            // 
            this.stockChange30dLabel.AutoSize = true;
            this.stockChange30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stockChange30dLabel.Name = "stockChange30dLabel";
            this.stockChange30dLabel.TabIndex = 43;
            this.stockChange30dLabel.Text = "Stock Change";
            this.stockChange30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stockChange30d
            // 
            this.stockChange30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stockChange30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.stockChange30d.Name = "stockChange30d";
            this.stockChange30d.ReadOnly = true;
            this.stockChange30d.Size = new System.Drawing.Size(110, 23);
            this.stockChange30d.TabIndex = 44;
            this.stockChange30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buyPrice30dLabel
            // 
            this.buyPrice30dLabel.AutoSize = true;
            this.buyPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyPrice30dLabel.Name = "buyPrice30dLabel";
            this.buyPrice30dLabel.TabIndex = 45;
            this.buyPrice30dLabel.Text = "Avg Buy Price";
            this.buyPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyPrice30d
            // 
            this.buyPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyPrice30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.buyPrice30d.Name = "buyPrice30d";
            this.buyPrice30d.ReadOnly = true;
            this.buyPrice30d.Size = new System.Drawing.Size(110, 23);
            this.buyPrice30d.TabIndex = 46;
            this.buyPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // sellPrice30dLabel
            // 
            this.sellPrice30dLabel.AutoSize = true;
            this.sellPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellPrice30dLabel.Name = "sellPrice30dLabel";
            this.sellPrice30dLabel.TabIndex = 47;
            this.sellPrice30dLabel.Text = "Avg Sell Price";
            this.sellPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellPrice30d
            // 
            this.sellPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPrice30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.sellPrice30d.Name = "sellPrice30d";
            this.sellPrice30d.ReadOnly = true;
            this.sellPrice30d.Size = new System.Drawing.Size(110, 23);
            this.sellPrice30d.TabIndex = 48;
            this.sellPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // unitProfit30dLabel
            // 
            this.unitProfit30dLabel.AutoSize = true;
            this.unitProfit30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitProfit30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.unitProfit30dLabel.Name = "unitProfit30dLabel";
            this.unitProfit30dLabel.TabIndex = 49;
            this.unitProfit30dLabel.Text = "Unit Profit";
            this.unitProfit30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitProfit30d
            // 
            this.unitProfit30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitProfit30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitProfit30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.unitProfit30d.Name = "unitProfit30d";
            this.unitProfit30d.ReadOnly = true;
            this.unitProfit30d.Size = new System.Drawing.Size(110, 23);
            this.unitProfit30d.TabIndex = 50;
            this.unitProfit30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // unitRoi30dLabel
            // 
            this.unitRoi30dLabel.AutoSize = true;
            this.unitRoi30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitRoi30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.unitRoi30dLabel.Name = "unitRoi30dLabel";
            this.unitRoi30dLabel.TabIndex = 51;
            this.unitRoi30dLabel.Text = "Unit ROI";
            this.unitRoi30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitRoi30d
            // 
            this.unitRoi30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitRoi30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitRoi30d.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.unitRoi30d.Name = "unitRoi30d";
            this.unitRoi30d.ReadOnly = true;
            this.unitRoi30d.Size = new System.Drawing.Size(110, 23);
            this.unitRoi30d.TabIndex = 52;
            this.unitRoi30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // undercutScopeLabel
            // 
            this.undercutScopeLabel.AutoSize = true;
            this.undercutScopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.undercutScopeLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.undercutScopeLabel.Name = "undercutScopeLabel";
            this.undercutScopeLabel.TabIndex = 53;
            this.undercutScopeLabel.Text = "Undercut In";
            this.undercutScopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // undercutScopeCombo
            // 
            this.undercutScopeCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.undercutScopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.undercutScopeCombo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.undercutScopeCombo.Name = "undercutScopeCombo";
            this.undercutScopeCombo.Size = new System.Drawing.Size(90, 23);
            this.undercutScopeCombo.TabIndex = 54;
            // 
            // undercutAmountLabel
            // 
            this.undercutAmountLabel.AutoSize = true;
            this.undercutAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.undercutAmountLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.undercutAmountLabel.Name = "undercutAmountLabel";
            this.undercutAmountLabel.TabIndex = 55;
            this.undercutAmountLabel.Text = "Undercut By";
            this.undercutAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // undercutAmount
            // 
            this.undercutAmount.DecimalPlaces = 2;
            this.undercutAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.undercutAmount.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.undercutAmount.Margin = new System.Windows.Forms.Padding(1, 2, 1, 1);
            this.undercutAmount.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.undercutAmount.Name = "undercutAmount";
            this.undercutAmount.Size = new System.Drawing.Size(110, 23);
            this.undercutAmount.TabIndex = 56;
            this.undercutAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tradeOptionsPanel
            // 
            this.tradeOptionsPanel.BuyOrderPageName = "Buy Options";
            this.tradeOptionsPanel.BuyOrdersFirst = false;
            this.tradeOptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeOptionsPanel.EmptyListMessage = "select an asset to view trade options";
            this.tradeOptionsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tradeOptionsPanel.Name = "tradeOptionsPanel";
            this.tradeOptionsPanel.SellOrderPageName = "Sell Options";
            this.tradeOptionsPanel.Size = new System.Drawing.Size(447, 260);
            this.tradeOptionsPanel.SortBuyOrdersByPrice = true;
            this.tradeOptionsPanel.SortSellOrdersByPrice = true;
            this.tradeOptionsPanel.TabIndex = 57;
            // 
            // warehouseSplitter
            // 
            this.warehouseSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.warehouseSplitter.Name = "warehouseSplitter";
            this.warehouseSplitter.Size = new System.Drawing.Size(4, 260);
            this.warehouseSplitter.TabIndex = 58;
            this.warehouseSplitter.TabStop = false;
            // 
            // warehousePanel
            // 
            this.warehousePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.warehousePanel.EmptyListMessage = "select an asset to view warehouse status";
            this.warehousePanel.Margin = new System.Windows.Forms.Padding(0);
            this.warehousePanel.Name = "warehousePanel";
            this.warehousePanel.Size = new System.Drawing.Size(420, 260);
            this.warehousePanel.TabIndex = 59;
            // 
            // AssetsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1345, 795);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.assetsTreeView);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.assetDetailsSplitter);
            this.Controls.Add(this.assetDetailsPanel);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Name = "AssetsPane";
            this.TabText = "Personal Assets";
            this.Text = "Assets";
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.assetDetailsPanel.ResumeLayout(false);
            this.assetDetailsPanel.PerformLayout();
            this.orderDetailsLayoutPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.assetsTreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.undercutAmount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Label jitaSellValueLabel;
        private System.Windows.Forms.TextBox jitaSellValue;
        private System.Windows.Forms.Label locationCountLabel;
        private System.Windows.Forms.TextBox locationCount;
        private System.Windows.Forms.Label hangarItemsLabel;
        private System.Windows.Forms.TextBox hangarItems;
        private System.Windows.Forms.Label lowJitaSellValueLabel;
        private System.Windows.Forms.TextBox lowJitaSellValue;
        private System.Windows.Forms.Label lowLocationCountLabel;
        private System.Windows.Forms.TextBox lowLocationCount;
        private System.Windows.Forms.Label lowHangarItemsLabel;
        private System.Windows.Forms.TextBox lowHangarItems;
        private System.Windows.Forms.Label lastModifiedLabel;
        private System.Windows.Forms.TextBox lastModified;
        private System.Windows.Forms.Label expiresLabel;
        private System.Windows.Forms.TextBox expires;
        private System.Windows.Forms.Label factionLabel;
        private System.Windows.Forms.ComboBox factionCombo;
        private System.Windows.Forms.Label sellLocationLabel;
        private System.Windows.Forms.ComboBox sellLocationCombo;
        private System.Windows.Forms.Button whereToSellButton;
        private System.Windows.Forms.Button importButton;
        private System.Windows.Forms.Button refreshAssetsButton;
        private System.Windows.Forms.Button fetchVolumesButton;
        private System.Windows.Forms.CheckBox forceEsiCheck;
        private System.Windows.Forms.TextBox searchBox;
        private BrightIdeasSoftware.TreeListView assetsTreeView;
        private BrightIdeasSoftware.OLVColumn olvNameColumn;
        private BrightIdeasSoftware.OLVColumn olvOpenInGameColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvValueColumn;
        private BrightIdeasSoftware.OLVColumn olvPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvWhereToSellColumn;
        private BrightIdeasSoftware.OLVColumn olvOrderCountColumn;
        private BrightIdeasSoftware.OLVColumn olvVolumeColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvGroupColumn;
        private BrightIdeasSoftware.OLVColumn olvCategoryColumn;
        private BrightIdeasSoftware.OLVColumn olvFlagColumn;
        private BrightIdeasSoftware.OLVColumn olvAmarrPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvDodixiePriceColumn;
        private BrightIdeasSoftware.OLVColumn olvHekPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvRensPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
        private System.Windows.Forms.Splitter assetDetailsSplitter;
        private System.Windows.Forms.Panel assetDetailsPanel;
        private System.Windows.Forms.TableLayoutPanel orderDetailsLayoutPanel;
        private System.Windows.Forms.PictureBox assetTypeImage;
        private System.Windows.Forms.Label typeNameLabel;
        private System.Windows.Forms.Label statisticsDaysLabel;
        private System.Windows.Forms.TextBox statisticsDays;
        private System.Windows.Forms.Label buyVolume30dLabel;
        private System.Windows.Forms.TextBox buyVolume30d;
        private System.Windows.Forms.Label sellVolume30dLabel;
        private System.Windows.Forms.TextBox sellVolume30d;
        private System.Windows.Forms.Label currentStockLabel;
        private System.Windows.Forms.TextBox currentStock;
        private System.Windows.Forms.Label stockChange30dLabel;
        private System.Windows.Forms.TextBox stockChange30d;
        private System.Windows.Forms.Label buyPrice30dLabel;
        private System.Windows.Forms.TextBox buyPrice30d;
        private System.Windows.Forms.Label sellPrice30dLabel;
        private System.Windows.Forms.TextBox sellPrice30d;
        private System.Windows.Forms.Label unitProfit30dLabel;
        private System.Windows.Forms.TextBox unitProfit30d;
        private System.Windows.Forms.Label unitRoi30dLabel;
        private System.Windows.Forms.TextBox unitRoi30d;
        private System.Windows.Forms.Label undercutScopeLabel;
        private System.Windows.Forms.ComboBox undercutScopeCombo;
        private System.Windows.Forms.Label undercutAmountLabel;
        private System.Windows.Forms.NumericUpDown undercutAmount;
        private GalraTec.Core.UI.Workspace.Shared.TradeOptionsPanel tradeOptionsPanel;
        private System.Windows.Forms.Splitter warehouseSplitter;
        private GalraTec.Core.UI.Workspace.Shared.WarehousePanel warehousePanel;
    }
}
