namespace GalraTec.Core.UI.Workspace.Accounting
{
    partial class CourierPivotPane
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.assetTypeImage = new System.Windows.Forms.PictureBox();
            this.assetDetailsSplitter = new System.Windows.Forms.Splitter();
            this.sellPricesSection = new System.Windows.Forms.Label();
            this.sellPricesLayoutTable = new System.Windows.Forms.TableLayoutPanel();
            this.sellOptionsFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOptionsQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOptionsPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOptionsOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellOptionsRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.sellPricesListView = new BrightIdeasSoftware.FastObjectListView();
            this.warehouseSectionLabel = new System.Windows.Forms.Label();
            this.warehouseMessage = new System.Windows.Forms.Label();
            this.warehouseQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.warehouseLocationColumn = new BrightIdeasSoftware.OLVColumn();
            this.warehouseRegionColumn = new BrightIdeasSoftware.OLVColumn();
            this.assetDetailsPanel = new System.Windows.Forms.Panel();
            this.whereToSellPanel = new System.Windows.Forms.Panel();
            this.warehouseListView = new BrightIdeasSoftware.FastObjectListView();
            this.warehouseLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sellPricesSplitter = new System.Windows.Forms.Splitter();
            this.sellPricesPanel = new System.Windows.Forms.Panel();
            this.lowerDetailsSplitter = new System.Windows.Forms.Splitter();
            this.orderDetailsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unitProfit30dLabel = new System.Windows.Forms.Label();
            this.unitProfit30d = new System.Windows.Forms.TextBox();
            this.unitRoi30dLabel = new System.Windows.Forms.Label();
            this.unitRoi30d = new System.Windows.Forms.TextBox();
            this.stockChange30dLabel = new System.Windows.Forms.Label();
            this.stockChange30d = new System.Windows.Forms.TextBox();
            this.currentStockLabel = new System.Windows.Forms.Label();
            this.currentStock = new System.Windows.Forms.TextBox();
            this.sellPrice30dLabel = new System.Windows.Forms.Label();
            this.sellPrice30d = new System.Windows.Forms.TextBox();
            this.buyPrice30dLabel = new System.Windows.Forms.Label();
            this.buyPrice30d = new System.Windows.Forms.TextBox();
            this.sellVolume30dLabel = new System.Windows.Forms.Label();
            this.sellVolume30d = new System.Windows.Forms.TextBox();
            this.buyVolume30dLabel = new System.Windows.Forms.Label();
            this.buyVolume30d = new System.Windows.Forms.TextBox();
            this.typeNameLabel = new System.Windows.Forms.Label();
            this.topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.subjectCombo = new System.Windows.Forms.ComboBox();
            this.timelineLabel = new System.Windows.Forms.Label();
            this.timelineCombo = new System.Windows.Forms.ComboBox();
            this.tertiaryLabel = new System.Windows.Forms.Label();
            this.tertiaryCombo = new System.Windows.Forms.ComboBox();
            this.secondaryLabel = new System.Windows.Forms.Label();
            this.secondaryCombo = new System.Windows.Forms.ComboBox();
            this.primaryLabel = new System.Windows.Forms.Label();
            this.primaryCombo = new System.Windows.Forms.ComboBox();
            this.buySellLabel = new System.Windows.Forms.Label();
            this.buySellCombo = new System.Windows.Forms.ComboBox();
            this.buildReportButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvJitaSellValueColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvPriceColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemGroupColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemTypeColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            this.olvItemCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            this.reportTreeListView = new BrightIdeasSoftware.TreeListView();
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeImage)).BeginInit();
            this.sellPricesLayoutTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellPricesListView)).BeginInit();
            this.assetDetailsPanel.SuspendLayout();
            this.whereToSellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseListView)).BeginInit();
            this.warehouseLayoutPanel.SuspendLayout();
            this.sellPricesPanel.SuspendLayout();
            this.orderDetailsLayoutPanel.SuspendLayout();
            this.topLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).BeginInit();
            this.SuspendLayout();

            this.assetTypeImage.Location = new System.Drawing.Point(2, 2);
            this.assetTypeImage.Margin = new System.Windows.Forms.Padding(2);
            this.assetTypeImage.Name = "assetTypeImage";
            this.orderDetailsLayoutPanel.SetRowSpan(this.assetTypeImage, 3);
            this.assetTypeImage.Size = new System.Drawing.Size(60, 60);
            this.assetTypeImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.assetTypeImage.TabIndex = 0;
            this.assetTypeImage.TabStop = false;

            this.assetDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.assetDetailsSplitter.Location = new System.Drawing.Point(0, 417);
            this.assetDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.assetDetailsSplitter.Name = "assetDetailsSplitter";
            this.assetDetailsSplitter.Size = new System.Drawing.Size(1038, 4);
            this.assetDetailsSplitter.TabIndex = 10;
            this.assetDetailsSplitter.TabStop = false;
            this.assetDetailsSplitter.Visible = false;

            this.sellPricesSection.AutoSize = true;
            this.sellPricesSection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPricesSection.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.sellPricesSection.Location = new System.Drawing.Point(13, 0);
            this.sellPricesSection.Margin = new System.Windows.Forms.Padding(0);
            this.sellPricesSection.Name = "sellPricesSection";
            this.sellPricesSection.Size = new System.Drawing.Size(131, 27);
            this.sellPricesSection.TabIndex = 38;
            this.sellPricesSection.Text = "W H E R E   T O   S E L L";
            this.sellPricesSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.sellPricesLayoutTable.ColumnCount = 8;
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.Controls.Add(this.sellPricesSection, 1, 0);
            this.sellPricesLayoutTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.sellPricesLayoutTable.Location = new System.Drawing.Point(0, 0);
            this.sellPricesLayoutTable.Margin = new System.Windows.Forms.Padding(2);
            this.sellPricesLayoutTable.Name = "sellPricesLayoutTable";
            this.sellPricesLayoutTable.RowCount = 1;
            this.sellPricesLayoutTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.sellPricesLayoutTable.Size = new System.Drawing.Size(534, 27);
            this.sellPricesLayoutTable.TabIndex = 39;

            this.sellOptionsFillColumn.FillsFreeSpace = true;
            this.sellOptionsFillColumn.IsVisible = false;
            this.sellOptionsFillColumn.Text = "";

            this.sellOptionsQuantityColumn.AspectName = "Quantity";
            this.sellOptionsQuantityColumn.MinimumWidth = 50;
            this.sellOptionsQuantityColumn.Text = "Quantity";
            this.sellOptionsQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.sellOptionsRemainVolColumn.IsVisible = false;
            this.sellOptionsRemainVolColumn.MinimumWidth = 50;
            this.sellOptionsRemainVolColumn.Text = "Remaining";
            this.sellOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.sellOptionsPriceColumn.AspectName = "Price";
            this.sellOptionsPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellOptionsPriceColumn.Text = "Sell Price";
            this.sellOptionsPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.sellOptionsOwnerColumn.AspectName = "Owner";
            this.sellOptionsOwnerColumn.IsVisible = false;
            this.sellOptionsOwnerColumn.Text = "Owner";

            this.sellOptionsRegionColumn.AspectName = "Region";
            this.sellOptionsRegionColumn.MinimumWidth = 50;
            this.sellOptionsRegionColumn.Text = "Region";

            this.sellPricesListView.AllColumns.Add(this.sellOptionsRegionColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsOwnerColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRemainVolColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsQuantityColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsFillColumn);
            this.sellPricesListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sellPricesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sellOptionsRegionColumn,
            this.sellOptionsOwnerColumn,
            this.sellOptionsPriceColumn,
            this.sellOptionsQuantityColumn,
            this.sellOptionsFillColumn});
            this.sellPricesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPricesListView.EmptyListMsg = "no sell options found";
            this.sellPricesListView.FullRowSelect = true;
            this.sellPricesListView.Location = new System.Drawing.Point(0, 27);
            this.sellPricesListView.Margin = new System.Windows.Forms.Padding(2);
            this.sellPricesListView.Name = "sellPricesListView";
            this.sellPricesListView.ShowCommandMenuOnRightClick = true;
            this.sellPricesListView.ShowGroups = false;
            this.sellPricesListView.ShowItemCountOnGroups = true;
            this.sellPricesListView.Size = new System.Drawing.Size(534, 150);
            this.sellPricesListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.sellPricesListView.TabIndex = 4;
            this.sellPricesListView.UseFilterIndicator = true;
            this.sellPricesListView.UseFiltering = true;
            this.sellPricesListView.View = System.Windows.Forms.View.Details;
            this.sellPricesListView.VirtualMode = true;

            this.warehouseSectionLabel.AutoSize = true;
            this.warehouseSectionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseSectionLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.warehouseSectionLabel.Location = new System.Drawing.Point(13, 0);
            this.warehouseSectionLabel.Margin = new System.Windows.Forms.Padding(0);
            this.warehouseSectionLabel.Name = "warehouseSectionLabel";
            this.warehouseSectionLabel.Size = new System.Drawing.Size(171, 27);
            this.warehouseSectionLabel.TabIndex = 38;
            this.warehouseSectionLabel.Text = "W A R E H O U S E  S T A T U S";
            this.warehouseSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.warehouseMessage.AutoEllipsis = true;
            this.warehouseMessage.AutoSize = true;
            this.warehouseMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseMessage.Location = new System.Drawing.Point(186, 5);
            this.warehouseMessage.Margin = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.warehouseMessage.Name = "warehouseMessage";
            this.warehouseMessage.Size = new System.Drawing.Size(299, 17);
            this.warehouseMessage.TabIndex = 35;
            this.warehouseMessage.Text = "(work in progress)";
            this.warehouseMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.warehouseQuantityColumn.AspectName = "Quantity";
            this.warehouseQuantityColumn.AspectToStringFormat = "{0:#,0}";
            this.warehouseQuantityColumn.FillsFreeSpace = true;
            this.warehouseQuantityColumn.Text = "Quantity";

            this.warehouseLocationColumn.AspectName = "Location";
            this.warehouseLocationColumn.Text = "Location";

            this.warehouseRegionColumn.AspectName = "Region";
            this.warehouseRegionColumn.Text = "Region";

            this.assetDetailsPanel.Controls.Add(this.whereToSellPanel);
            this.assetDetailsPanel.Controls.Add(this.lowerDetailsSplitter);
            this.assetDetailsPanel.Controls.Add(this.orderDetailsLayoutPanel);
            this.assetDetailsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.assetDetailsPanel.Location = new System.Drawing.Point(0, 421);
            this.assetDetailsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.assetDetailsPanel.Name = "assetDetailsPanel";
            this.assetDetailsPanel.Size = new System.Drawing.Size(1038, 245);
            this.assetDetailsPanel.TabIndex = 11;
            this.assetDetailsPanel.Visible = false;

            this.whereToSellPanel.Controls.Add(this.warehouseListView);
            this.whereToSellPanel.Controls.Add(this.warehouseLayoutPanel);
            this.whereToSellPanel.Controls.Add(this.sellPricesSplitter);
            this.whereToSellPanel.Controls.Add(this.sellPricesPanel);
            this.whereToSellPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whereToSellPanel.Location = new System.Drawing.Point(0, 68);
            this.whereToSellPanel.Margin = new System.Windows.Forms.Padding(2);
            this.whereToSellPanel.Name = "whereToSellPanel";
            this.whereToSellPanel.Size = new System.Drawing.Size(1038, 177);
            this.whereToSellPanel.TabIndex = 5;

            this.warehouseListView.AllColumns.Add(this.warehouseRegionColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseLocationColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseQuantityColumn);
            this.warehouseListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.warehouseListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.warehouseRegionColumn,
            this.warehouseLocationColumn,
            this.warehouseQuantityColumn});
            this.warehouseListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.warehouseListView.FullRowSelect = true;
            this.warehouseListView.Location = new System.Drawing.Point(0, 27);
            this.warehouseListView.Margin = new System.Windows.Forms.Padding(2);
            this.warehouseListView.Name = "warehouseListView";
            this.warehouseListView.ShowCommandMenuOnRightClick = true;
            this.warehouseListView.ShowGroups = false;
            this.warehouseListView.ShowItemCountOnGroups = true;
            this.warehouseListView.Size = new System.Drawing.Size(500, 150);
            this.warehouseListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.warehouseListView.TabIndex = 2;
            this.warehouseListView.UseFilterIndicator = true;
            this.warehouseListView.UseFiltering = true;
            this.warehouseListView.View = System.Windows.Forms.View.Details;
            this.warehouseListView.VirtualMode = true;

            this.warehouseLayoutPanel.ColumnCount = 8;
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.Controls.Add(this.warehouseSectionLabel, 1, 0);
            this.warehouseLayoutPanel.Controls.Add(this.warehouseMessage, 3, 0);
            this.warehouseLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.warehouseLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.warehouseLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.warehouseLayoutPanel.Name = "warehouseLayoutPanel";
            this.warehouseLayoutPanel.RowCount = 1;
            this.warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.warehouseLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.warehouseLayoutPanel.Size = new System.Drawing.Size(500, 27);
            this.warehouseLayoutPanel.TabIndex = 3;

            this.sellPricesSplitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.sellPricesSplitter.Location = new System.Drawing.Point(500, 0);
            this.sellPricesSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.sellPricesSplitter.Name = "sellPricesSplitter";
            this.sellPricesSplitter.Size = new System.Drawing.Size(4, 177);
            this.sellPricesSplitter.TabIndex = 6;
            this.sellPricesSplitter.TabStop = false;

            this.sellPricesPanel.Controls.Add(this.sellPricesListView);
            this.sellPricesPanel.Controls.Add(this.sellPricesLayoutTable);
            this.sellPricesPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.sellPricesPanel.Location = new System.Drawing.Point(504, 0);
            this.sellPricesPanel.Margin = new System.Windows.Forms.Padding(2);
            this.sellPricesPanel.Name = "sellPricesPanel";
            this.sellPricesPanel.Size = new System.Drawing.Size(534, 177);
            this.sellPricesPanel.TabIndex = 5;

            this.lowerDetailsSplitter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lowerDetailsSplitter.Enabled = false;
            this.lowerDetailsSplitter.Location = new System.Drawing.Point(0, 65);
            this.lowerDetailsSplitter.Margin = new System.Windows.Forms.Padding(2);
            this.lowerDetailsSplitter.Name = "lowerDetailsSplitter";
            this.lowerDetailsSplitter.Size = new System.Drawing.Size(1038, 3);
            this.lowerDetailsSplitter.TabIndex = 46;
            this.lowerDetailsSplitter.TabStop = false;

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
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30dLabel, 6, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30d, 7, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30dLabel, 6, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30d, 7, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30dLabel, 10, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30d, 11, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStockLabel, 10, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStock, 11, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30dLabel, 4, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30d, 5, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30dLabel, 4, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30d, 5, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30dLabel, 2, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30d, 3, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30dLabel, 2, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30d, 3, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.assetTypeImage, 0, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.typeNameLabel, 1, 0);
            this.orderDetailsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.orderDetailsLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.orderDetailsLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.orderDetailsLayoutPanel.Name = "orderDetailsLayoutPanel";
            this.orderDetailsLayoutPanel.RowCount = 3;
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.orderDetailsLayoutPanel.Size = new System.Drawing.Size(1038, 65);
            this.orderDetailsLayoutPanel.TabIndex = 0;

            this.unitProfit30dLabel.AutoSize = true;
            this.unitProfit30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitProfit30dLabel.Location = new System.Drawing.Point(630, 27);
            this.unitProfit30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.unitProfit30dLabel.Name = "unitProfit30dLabel";
            this.unitProfit30dLabel.Size = new System.Drawing.Size(81, 27);
            this.unitProfit30dLabel.TabIndex = 42;
            this.unitProfit30dLabel.Text = "30d proft/unit";
            this.unitProfit30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.unitProfit30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitProfit30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitProfit30d.Location = new System.Drawing.Point(714, 30);
            this.unitProfit30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.unitProfit30d.Name = "unitProfit30d";
            this.unitProfit30d.ReadOnly = true;
            this.unitProfit30d.Size = new System.Drawing.Size(134, 23);
            this.unitProfit30d.TabIndex = 43;
            this.unitProfit30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.unitRoi30dLabel.AutoSize = true;
            this.unitRoi30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitRoi30dLabel.Location = new System.Drawing.Point(630, 0);
            this.unitRoi30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.unitRoi30dLabel.Name = "unitRoi30dLabel";
            this.unitRoi30dLabel.Size = new System.Drawing.Size(81, 27);
            this.unitRoi30dLabel.TabIndex = 40;
            this.unitRoi30dLabel.Text = "30d roi/unit";
            this.unitRoi30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.unitRoi30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitRoi30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.unitRoi30d.Location = new System.Drawing.Point(714, 3);
            this.unitRoi30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.unitRoi30d.Name = "unitRoi30d";
            this.unitRoi30d.ReadOnly = true;
            this.unitRoi30d.Size = new System.Drawing.Size(134, 23);
            this.unitRoi30d.TabIndex = 41;
            this.unitRoi30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.stockChange30dLabel.AutoSize = true;
            this.stockChange30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30dLabel.Location = new System.Drawing.Point(851, 27);
            this.stockChange30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.stockChange30dLabel.Name = "stockChange30dLabel";
            this.stockChange30dLabel.Size = new System.Drawing.Size(99, 27);
            this.stockChange30dLabel.TabIndex = 44;
            this.stockChange30dLabel.Text = "30d stock change";
            this.stockChange30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.stockChange30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stockChange30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stockChange30d.Location = new System.Drawing.Point(953, 30);
            this.stockChange30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.stockChange30d.Name = "stockChange30d";
            this.stockChange30d.ReadOnly = true;
            this.stockChange30d.Size = new System.Drawing.Size(81, 23);
            this.stockChange30d.TabIndex = 45;
            this.stockChange30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.currentStockLabel.AutoSize = true;
            this.currentStockLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentStockLabel.Location = new System.Drawing.Point(851, 0);
            this.currentStockLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.currentStockLabel.Name = "currentStockLabel";
            this.currentStockLabel.Size = new System.Drawing.Size(99, 27);
            this.currentStockLabel.TabIndex = 38;
            this.currentStockLabel.Text = "Current stock";
            this.currentStockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.currentStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentStock.Location = new System.Drawing.Point(953, 3);
            this.currentStock.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.currentStock.Name = "currentStock";
            this.currentStock.ReadOnly = true;
            this.currentStock.Size = new System.Drawing.Size(81, 23);
            this.currentStock.TabIndex = 39;
            this.currentStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.sellPrice30dLabel.AutoSize = true;
            this.sellPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPrice30dLabel.Location = new System.Drawing.Point(412, 27);
            this.sellPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellPrice30dLabel.Name = "sellPrice30dLabel";
            this.sellPrice30dLabel.Size = new System.Drawing.Size(78, 27);
            this.sellPrice30dLabel.TabIndex = 36;
            this.sellPrice30dLabel.Text = "30d sell price";
            this.sellPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.sellPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellPrice30d.Location = new System.Drawing.Point(493, 30);
            this.sellPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellPrice30d.Name = "sellPrice30d";
            this.sellPrice30d.ReadOnly = true;
            this.sellPrice30d.Size = new System.Drawing.Size(134, 23);
            this.sellPrice30d.TabIndex = 37;
            this.sellPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.buyPrice30dLabel.AutoSize = true;
            this.buyPrice30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyPrice30dLabel.Location = new System.Drawing.Point(412, 0);
            this.buyPrice30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyPrice30dLabel.Name = "buyPrice30dLabel";
            this.buyPrice30dLabel.Size = new System.Drawing.Size(78, 27);
            this.buyPrice30dLabel.TabIndex = 34;
            this.buyPrice30dLabel.Text = "30d buy price";
            this.buyPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.buyPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyPrice30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyPrice30d.Location = new System.Drawing.Point(493, 3);
            this.buyPrice30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.buyPrice30d.Name = "buyPrice30d";
            this.buyPrice30d.ReadOnly = true;
            this.buyPrice30d.Size = new System.Drawing.Size(134, 23);
            this.buyPrice30d.TabIndex = 35;
            this.buyPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.sellVolume30dLabel.AutoSize = true;
            this.sellVolume30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30dLabel.Location = new System.Drawing.Point(233, 27);
            this.sellVolume30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sellVolume30dLabel.Name = "sellVolume30dLabel";
            this.sellVolume30dLabel.Size = new System.Drawing.Size(92, 27);
            this.sellVolume30dLabel.TabIndex = 32;
            this.sellVolume30dLabel.Text = "30d sell volume";
            this.sellVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.sellVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellVolume30d.Location = new System.Drawing.Point(328, 30);
            this.sellVolume30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.sellVolume30d.Name = "sellVolume30d";
            this.sellVolume30d.ReadOnly = true;
            this.sellVolume30d.Size = new System.Drawing.Size(81, 23);
            this.sellVolume30d.TabIndex = 33;
            this.sellVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.buyVolume30dLabel.AutoSize = true;
            this.buyVolume30dLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyVolume30dLabel.Location = new System.Drawing.Point(233, 0);
            this.buyVolume30dLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buyVolume30dLabel.Name = "buyVolume30dLabel";
            this.buyVolume30dLabel.Size = new System.Drawing.Size(92, 27);
            this.buyVolume30dLabel.TabIndex = 30;
            this.buyVolume30dLabel.Text = "30d buy volume";
            this.buyVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.buyVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyVolume30d.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyVolume30d.Location = new System.Drawing.Point(328, 3);
            this.buyVolume30d.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.buyVolume30d.Name = "buyVolume30d";
            this.buyVolume30d.ReadOnly = true;
            this.buyVolume30d.Size = new System.Drawing.Size(81, 23);
            this.buyVolume30d.TabIndex = 31;
            this.buyVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.typeNameLabel.AutoSize = true;
            this.typeNameLabel.Location = new System.Drawing.Point(66, 0);
            this.typeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.orderDetailsLayoutPanel.SetRowSpan(this.typeNameLabel, 3);
            this.typeNameLabel.Size = new System.Drawing.Size(0, 15);
            this.typeNameLabel.TabIndex = 1;

            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 14;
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
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.topLayoutPanel.Controls.Add(this.subjectLabel, 1, 0);
            this.topLayoutPanel.Controls.Add(this.subjectCombo, 2, 0);
            this.topLayoutPanel.Controls.Add(this.timelineLabel, 1, 2);
            this.topLayoutPanel.Controls.Add(this.timelineCombo, 2, 2);
            this.topLayoutPanel.Controls.Add(this.tertiaryLabel, 3, 2);
            this.topLayoutPanel.Controls.Add(this.tertiaryCombo, 4, 2);
            this.topLayoutPanel.Controls.Add(this.secondaryLabel, 3, 1);
            this.topLayoutPanel.Controls.Add(this.secondaryCombo, 4, 1);
            this.topLayoutPanel.Controls.Add(this.primaryLabel, 3, 0);
            this.topLayoutPanel.Controls.Add(this.primaryCombo, 4, 0);
            this.topLayoutPanel.Controls.Add(this.buySellLabel, 1, 1);
            this.topLayoutPanel.Controls.Add(this.buySellCombo, 2, 1);
            this.topLayoutPanel.Controls.Add(this.buildReportButton, 12, 2);
            this.topLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.topLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.topLayoutPanel.Size = new System.Drawing.Size(1038, 84);
            this.topLayoutPanel.TabIndex = 1;

            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectLabel.Location = new System.Drawing.Point(7, 0);
            this.subjectLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(86, 27);
            this.subjectLabel.TabIndex = 27;
            this.subjectLabel.Text = "Subject";
            this.subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.subjectCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.subjectCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.subjectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subjectCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subjectCombo.FormattingEnabled = true;
            this.subjectCombo.Location = new System.Drawing.Point(97, 2);
            this.subjectCombo.Margin = new System.Windows.Forms.Padding(2);
            this.subjectCombo.Name = "subjectCombo";
            this.subjectCombo.Size = new System.Drawing.Size(137, 23);
            this.subjectCombo.TabIndex = 26;

            this.timelineLabel.AutoSize = true;
            this.timelineLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timelineLabel.Location = new System.Drawing.Point(7, 54);
            this.timelineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.timelineLabel.Name = "timelineLabel";
            this.timelineLabel.Size = new System.Drawing.Size(86, 29);
            this.timelineLabel.TabIndex = 25;
            this.timelineLabel.Text = "Timeline";
            this.timelineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.timelineCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.timelineCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.timelineCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timelineCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.timelineCombo.FormattingEnabled = true;
            this.timelineCombo.Location = new System.Drawing.Point(97, 56);
            this.timelineCombo.Margin = new System.Windows.Forms.Padding(2);
            this.timelineCombo.Name = "timelineCombo";
            this.timelineCombo.Size = new System.Drawing.Size(137, 23);
            this.timelineCombo.TabIndex = 24;

            this.tertiaryLabel.AutoSize = true;
            this.tertiaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tertiaryLabel.Location = new System.Drawing.Point(238, 54);
            this.tertiaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tertiaryLabel.Name = "tertiaryLabel";
            this.tertiaryLabel.Size = new System.Drawing.Size(92, 29);
            this.tertiaryLabel.TabIndex = 23;
            this.tertiaryLabel.Text = "Tertiary Pivot";
            this.tertiaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tertiaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.tertiaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.tertiaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tertiaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tertiaryCombo.FormattingEnabled = true;
            this.tertiaryCombo.Location = new System.Drawing.Point(334, 56);
            this.tertiaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.tertiaryCombo.Name = "tertiaryCombo";
            this.tertiaryCombo.Size = new System.Drawing.Size(137, 23);
            this.tertiaryCombo.TabIndex = 22;

            this.secondaryLabel.AutoSize = true;
            this.secondaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondaryLabel.Location = new System.Drawing.Point(238, 27);
            this.secondaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.Size = new System.Drawing.Size(92, 27);
            this.secondaryLabel.TabIndex = 21;
            this.secondaryLabel.Text = "Secondary Pivot";
            this.secondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.secondaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.secondaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.secondaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.secondaryCombo.FormattingEnabled = true;
            this.secondaryCombo.Location = new System.Drawing.Point(334, 29);
            this.secondaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.secondaryCombo.Name = "secondaryCombo";
            this.secondaryCombo.Size = new System.Drawing.Size(137, 23);
            this.secondaryCombo.TabIndex = 20;

            this.primaryLabel.AutoSize = true;
            this.primaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.primaryLabel.Location = new System.Drawing.Point(238, 0);
            this.primaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.Size = new System.Drawing.Size(92, 27);
            this.primaryLabel.TabIndex = 19;
            this.primaryLabel.Text = "Primary Pivot";
            this.primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.primaryCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.primaryCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.primaryCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.primaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.primaryCombo.FormattingEnabled = true;
            this.primaryCombo.Location = new System.Drawing.Point(334, 2);
            this.primaryCombo.Margin = new System.Windows.Forms.Padding(2);
            this.primaryCombo.Name = "primaryCombo";
            this.primaryCombo.Size = new System.Drawing.Size(137, 23);
            this.primaryCombo.TabIndex = 18;

            this.buySellLabel.AutoSize = true;
            this.buySellLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buySellLabel.Location = new System.Drawing.Point(7, 27);
            this.buySellLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.buySellLabel.Name = "buySellLabel";
            this.buySellLabel.Size = new System.Drawing.Size(86, 27);
            this.buySellLabel.TabIndex = 17;
            this.buySellLabel.Text = "Trade Direction";
            this.buySellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.buySellCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.buySellCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.buySellCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.buySellCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buySellCombo.FormattingEnabled = true;
            this.buySellCombo.Location = new System.Drawing.Point(97, 29);
            this.buySellCombo.Margin = new System.Windows.Forms.Padding(2);
            this.buySellCombo.Name = "buySellCombo";
            this.buySellCombo.Size = new System.Drawing.Size(137, 23);
            this.buySellCombo.TabIndex = 16;

            this.buildReportButton.AutoSize = true;
            this.buildReportButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buildReportButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buildReportButton.Location = new System.Drawing.Point(949, 56);
            this.buildReportButton.Margin = new System.Windows.Forms.Padding(2);
            this.buildReportButton.Name = "buildReportButton";
            this.buildReportButton.Size = new System.Drawing.Size(82, 25);
            this.buildReportButton.TabIndex = 0;
            this.buildReportButton.Text = "Build Report";
            this.buildReportButton.UseVisualStyleBackColor = true;
            this.buildReportButton.Click += new System.EventHandler(this.BuildReportButton_Click);

            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1038, 84);
            this.topPanel.TabIndex = 9;

            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.ShowTextInHeader = false;
            this.olvFillColumn.Text = "";
            this.olvFillColumn.Width = 100;

            this.olvJitaSellValueColumn.AspectName = "ValueJitaSell";
            this.olvJitaSellValueColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvJitaSellValueColumn.MinimumWidth = 100;
            this.olvJitaSellValueColumn.Text = "Jita Sell Value (isk)";
            this.olvJitaSellValueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvJitaSellValueColumn.Width = 100;

            this.olvPriceColumn.AspectName = "Isk";
            this.olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvPriceColumn.IsVisible = false;
            this.olvPriceColumn.MinimumWidth = 100;
            this.olvPriceColumn.Text = "Reward";
            this.olvPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvPriceColumn.Width = 100;

            this.olvItemGroupColumn.AspectName = "Group";
            this.olvItemGroupColumn.MinimumWidth = 100;
            this.olvItemGroupColumn.Text = "Group";
            this.olvItemGroupColumn.Width = 100;

            this.olvVolumeColumn.AspectName = "Volume";
            this.olvVolumeColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvVolumeColumn.MinimumWidth = 100;
            this.olvVolumeColumn.Text = "Volume (m3)";
            this.olvVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvVolumeColumn.Width = 100;

            this.olvItemVolumeColumn.AspectName = "ItemVolume";
            this.olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;' '}";
            this.olvItemVolumeColumn.IsVisible = false;
            this.olvItemVolumeColumn.MinimumWidth = 100;
            this.olvItemVolumeColumn.Text = "Item Volume (m3)";
            this.olvItemVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvItemVolumeColumn.Width = 100;

            this.olvItemTypeColumn.AspectName = "TypeName";
            this.olvItemTypeColumn.MinimumWidth = 100;
            this.olvItemTypeColumn.Text = "Type";
            this.olvItemTypeColumn.Width = 100;

            this.olvQuantityColumn.AspectName = "Quantity";
            this.olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            this.olvQuantityColumn.MinimumWidth = 88;
            this.olvQuantityColumn.Text = "# Contract";
            this.olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvQuantityColumn.Width = 88;

            this.olvSecurityColumn.AspectName = "SecurityGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.Hideable = false;
            this.olvSecurityColumn.MaximumWidth = 60;
            this.olvSecurityColumn.MinimumWidth = 60;
            this.olvSecurityColumn.Text = "Sec";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.olvItemNameColumn.AspectName = "Name";
            this.olvItemNameColumn.Hideable = false;
            this.olvItemNameColumn.Text = "Name";

            this.olvItemCategoryColumn.AspectName = "Category";
            this.olvItemCategoryColumn.MinimumWidth = 100;
            this.olvItemCategoryColumn.Text = "Category";
            this.olvItemCategoryColumn.Width = 100;

            this.reportTreeListView.AllColumns.Add(this.olvItemNameColumn);
            this.reportTreeListView.AllColumns.Add(this.olvSecurityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvPriceColumn);
            this.reportTreeListView.AllColumns.Add(this.olvQuantityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvVolumeColumn);
            this.reportTreeListView.AllColumns.Add(this.olvFillColumn);
            this.reportTreeListView.AllowColumnReorder = true;
            this.reportTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reportTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvItemNameColumn,
            this.olvSecurityColumn,
            this.olvPriceColumn,
            this.olvQuantityColumn,
            this.olvVolumeColumn,
            this.olvFillColumn});
            this.reportTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTreeListView.EmptyListMsg = "no report data";
            this.reportTreeListView.FullRowSelect = true;
            this.reportTreeListView.IncludeColumnHeadersInCopy = true;
            this.reportTreeListView.Location = new System.Drawing.Point(0, 84);
            this.reportTreeListView.Margin = new System.Windows.Forms.Padding(2);
            this.reportTreeListView.Name = "reportTreeListView";
            this.reportTreeListView.ShowCommandMenuOnRightClick = true;
            this.reportTreeListView.ShowGroups = false;
            this.reportTreeListView.Size = new System.Drawing.Size(1038, 333);
            this.reportTreeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.reportTreeListView.TabIndex = 8;
            this.reportTreeListView.TriggerCellOverEventsWhenOverHeader = false;
            this.reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.reportTreeListView.UseFilterIndicator = true;
            this.reportTreeListView.UseFiltering = true;
            this.reportTreeListView.UseOverlays = false;
            this.reportTreeListView.View = System.Windows.Forms.View.Details;
            this.reportTreeListView.VirtualMode = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1038, 666);
            this.Controls.Add(this.reportTreeListView);
            this.Controls.Add(this.assetDetailsSplitter);
            this.Controls.Add(this.assetDetailsPanel);
            this.Controls.Add(this.topPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CourierPivotPane";
            this.Text = "Courier Contracts Report";
            ((System.ComponentModel.ISupportInitialize)(this.assetTypeImage)).EndInit();
            this.sellPricesLayoutTable.ResumeLayout(false);
            this.sellPricesLayoutTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sellPricesListView)).EndInit();
            this.assetDetailsPanel.ResumeLayout(false);
            this.whereToSellPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.warehouseListView)).EndInit();
            this.warehouseLayoutPanel.ResumeLayout(false);
            this.warehouseLayoutPanel.PerformLayout();
            this.sellPricesPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.PerformLayout();
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox assetTypeImage;
        private System.Windows.Forms.TableLayoutPanel orderDetailsLayoutPanel;
        private System.Windows.Forms.Label unitProfit30dLabel;
        private System.Windows.Forms.TextBox unitProfit30d;
        private System.Windows.Forms.Label unitRoi30dLabel;
        private System.Windows.Forms.TextBox unitRoi30d;
        private System.Windows.Forms.Label stockChange30dLabel;
        private System.Windows.Forms.TextBox stockChange30d;
        private System.Windows.Forms.Label currentStockLabel;
        private System.Windows.Forms.TextBox currentStock;
        private System.Windows.Forms.Label sellPrice30dLabel;
        private System.Windows.Forms.TextBox sellPrice30d;
        private System.Windows.Forms.Label buyPrice30dLabel;
        private System.Windows.Forms.TextBox buyPrice30d;
        private System.Windows.Forms.Label sellVolume30dLabel;
        private System.Windows.Forms.TextBox sellVolume30d;
        private System.Windows.Forms.Label buyVolume30dLabel;
        private System.Windows.Forms.TextBox buyVolume30d;
        private System.Windows.Forms.Label typeNameLabel;
        private System.Windows.Forms.Splitter assetDetailsSplitter;
        private System.Windows.Forms.Label sellPricesSection;
        private System.Windows.Forms.TableLayoutPanel sellPricesLayoutTable;
        private BrightIdeasSoftware.OLVColumn sellOptionsFillColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsQuantityColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsRemainVolColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsPriceColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsOwnerColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsRegionColumn;
        private BrightIdeasSoftware.FastObjectListView sellPricesListView;
        private System.Windows.Forms.Label warehouseSectionLabel;
        private System.Windows.Forms.Label warehouseMessage;
        private BrightIdeasSoftware.OLVColumn warehouseQuantityColumn;
        private BrightIdeasSoftware.OLVColumn warehouseLocationColumn;
        private BrightIdeasSoftware.OLVColumn warehouseRegionColumn;
        private System.Windows.Forms.Panel assetDetailsPanel;
        private System.Windows.Forms.Panel whereToSellPanel;
        private BrightIdeasSoftware.FastObjectListView warehouseListView;
        private System.Windows.Forms.TableLayoutPanel warehouseLayoutPanel;
        private System.Windows.Forms.Splitter sellPricesSplitter;
        private System.Windows.Forms.Panel sellPricesPanel;
        private System.Windows.Forms.Splitter lowerDetailsSplitter;
        private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
        private System.Windows.Forms.Button buildReportButton;
        private System.Windows.Forms.Panel topPanel;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
        private BrightIdeasSoftware.OLVColumn olvJitaSellValueColumn;
        private BrightIdeasSoftware.OLVColumn olvPriceColumn;
        private BrightIdeasSoftware.OLVColumn olvItemGroupColumn;
        private BrightIdeasSoftware.OLVColumn olvVolumeColumn;
        private BrightIdeasSoftware.OLVColumn olvItemVolumeColumn;
        private BrightIdeasSoftware.OLVColumn olvItemTypeColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
        private BrightIdeasSoftware.OLVColumn olvItemCategoryColumn;
        private BrightIdeasSoftware.TreeListView reportTreeListView;
        private System.Windows.Forms.Label buySellLabel;
        private System.Windows.Forms.ComboBox buySellCombo;
        private System.Windows.Forms.Label secondaryLabel;
        private System.Windows.Forms.ComboBox secondaryCombo;
        private System.Windows.Forms.Label primaryLabel;
        private System.Windows.Forms.ComboBox primaryCombo;
        private System.Windows.Forms.Label timelineLabel;
        private System.Windows.Forms.ComboBox timelineCombo;
        private System.Windows.Forms.Label tertiaryLabel;
        private System.Windows.Forms.ComboBox tertiaryCombo;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.ComboBox subjectCombo;
    }
}
