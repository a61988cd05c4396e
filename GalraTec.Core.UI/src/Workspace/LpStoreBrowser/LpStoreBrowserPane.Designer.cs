using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.LpStoreBrowser;

partial class LpStoreBrowserPane
{
    private System.ComponentModel.IContainer components = null;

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
        storesSplitter = new Splitter();
        warehouseLayoutPanel = new TableLayoutPanel();
        offersCorpLabel = new Label();
        offersSearchBox = new TextBox();
        offersExpiresLabel = new Label();
        offersUpdated = new TextBox();
        offersUpdatedLabel = new Label();
        offersExpires = new TextBox();
        updateOffersButton = new Button();
        corpImage = new PictureBox();
        lpCorpStorePanel = new Panel();
        offersListView = new FastObjectListView();
        offerTypeColumn = new OLVColumn();
        offerQuantityColumn = new OLVColumn();
        offerLpCostColumn = new OLVColumn();
        offerIskCostColumn = new OLVColumn();
        offerJitaBuyProfitColumn = new OLVColumn();
        offerJitaSellProfitColumn = new OLVColumn();
        offerLpValueSellColumn = new OLVColumn();
        offerRequiredColumn = new OLVColumn();
        offerAkCostColumn = new OLVColumn();
        storesCorporationColumn = new OLVColumn();
        storesFactionColumn = new OLVColumn();
        storesLpColumn = new OLVColumn();
        storesClosestStationColumn = new OLVColumn();
        storesRegionColumn = new OLVColumn();
        storesJumpsColumn = new OLVColumn();
        storesFillerColumn = new OLVColumn();
        storesListView = new FastObjectListView();
        expiresLabel = new Label();
        expires = new TextBox();
        searchBox = new TextBox();
        lastModifiedLabel = new Label();
        lastModified = new TextBox();
        updateButton = new Button();
        topLayoutPanel = new TableLayoutPanel();
        pictureBox1 = new PictureBox();
        lpBrowserLabel = new Label();
        topPanel = new Panel();
        tabHost = new GalraTec.Controls.TabControlPlus();
        storesSearchPage = new TabPage();
        itemSearchPage = new TabPage();
        itemsListView = new FastObjectListView();
        itemTypeColumn = new OLVColumn();
        itemQuantityColumn = new OLVColumn();
        itemGroupColumn = new OLVColumn();
        itemCategoryColumn = new OLVColumn();
        itemLpCostColumn = new OLVColumn();
        itemIskCostColumn = new OLVColumn();
        itemAkCostColumn = new OLVColumn();
        itemRequiredColumn = new OLVColumn();
        itemSearchBox = new TextBox();
        itemsDetailsSplitter = new Splitter();
        itemsDetailsPanel = new Panel();
        itemProvidersListView = new FastObjectListView();
        providerCorporationColumn = new OLVColumn();
        providerFactionColumn = new OLVColumn();
        providerLpColumn = new OLVColumn();
        providerFillerColumn = new OLVColumn();
        itemsLayoutPanel = new TableLayoutPanel();
        itemTypeLabel = new Label();
        itemTypeImage = new PictureBox();
        lpPricesPage = new TabPage();
        pricesListView = new FastObjectListView();
        pricesCorporationColumn = new OLVColumn();
        pricesFactionColumn = new OLVColumn();
        pricesPriceColumn = new OLVColumn();
        pricesQuantityColumn = new OLVColumn();
        pricesFillerColumn = new OLVColumn();
        pricesSearchBox = new TextBox();
        warehouseLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)corpImage).BeginInit();
        lpCorpStorePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)offersListView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)storesListView).BeginInit();
        topLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        topPanel.SuspendLayout();
        tabHost.SuspendLayout();
        storesSearchPage.SuspendLayout();
        itemSearchPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemsListView).BeginInit();
        itemsDetailsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemProvidersListView).BeginInit();
        itemsLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemTypeImage).BeginInit();
        lpPricesPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pricesListView).BeginInit();
        SuspendLayout();
        // 
        // storesSplitter
        // 
        storesSplitter.Dock = DockStyle.Bottom;
        storesSplitter.Location = new Point(0, 277);
        storesSplitter.Margin = new Padding(2);
        storesSplitter.Name = "storesSplitter";
        storesSplitter.Size = new Size(1135, 4);
        storesSplitter.TabIndex = 10;
        storesSplitter.TabStop = false;
        // 
        // warehouseLayoutPanel
        // 
        warehouseLayoutPanel.AutoSize = true;
        warehouseLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        warehouseLayoutPanel.ColumnCount = 12;
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        warehouseLayoutPanel.Controls.Add(offersCorpLabel, 1, 0);
        warehouseLayoutPanel.Controls.Add(offersSearchBox, 1, 2);
        warehouseLayoutPanel.Controls.Add(offersExpiresLabel, 9, 1);
        warehouseLayoutPanel.Controls.Add(offersUpdated, 10, 0);
        warehouseLayoutPanel.Controls.Add(offersUpdatedLabel, 9, 0);
        warehouseLayoutPanel.Controls.Add(offersExpires, 10, 1);
        warehouseLayoutPanel.Controls.Add(updateOffersButton, 10, 2);
        warehouseLayoutPanel.Controls.Add(corpImage, 0, 0);
        warehouseLayoutPanel.Dock = DockStyle.Top;
        warehouseLayoutPanel.Location = new Point(0, 0);
        warehouseLayoutPanel.Margin = new Padding(0);
        warehouseLayoutPanel.Name = "warehouseLayoutPanel";
        warehouseLayoutPanel.RowCount = 4;
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        warehouseLayoutPanel.Size = new Size(1135, 81);
        warehouseLayoutPanel.TabIndex = 3;
        // 
        // offersCorpLabel
        // 
        offersCorpLabel.AutoSize = true;
        offersCorpLabel.Dock = DockStyle.Fill;
        offersCorpLabel.Location = new Point(79, 0);
        offersCorpLabel.Margin = new Padding(2, 0, 2, 0);
        offersCorpLabel.Name = "offersCorpLabel";
        offersCorpLabel.Size = new Size(115, 26);
        offersCorpLabel.TabIndex = 48;
        offersCorpLabel.Text = "(loyalty corporation)";
        offersCorpLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersSearchBox
        // 
        warehouseLayoutPanel.SetColumnSpan(offersSearchBox, 2);
        offersSearchBox.Dock = DockStyle.Fill;
        offersSearchBox.Location = new Point(84, 54);
        offersSearchBox.Margin = new Padding(7, 2, 1, 1);
        offersSearchBox.Name = "offersSearchBox";
        offersSearchBox.PlaceholderText = "search";
        offersSearchBox.Size = new Size(401, 23);
        offersSearchBox.TabIndex = 47;
        // 
        // offersExpiresLabel
        // 
        offersExpiresLabel.AutoSize = true;
        offersExpiresLabel.Dock = DockStyle.Fill;
        offersExpiresLabel.Location = new Point(911, 26);
        offersExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        offersExpiresLabel.Name = "offersExpiresLabel";
        offersExpiresLabel.Size = new Size(80, 26);
        offersExpiresLabel.TabIndex = 45;
        offersExpiresLabel.Text = "Cache Expires";
        offersExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersUpdated
        // 
        offersUpdated.BorderStyle = BorderStyle.FixedSingle;
        offersUpdated.Dock = DockStyle.Fill;
        offersUpdated.Location = new Point(994, 2);
        offersUpdated.Margin = new Padding(1, 2, 1, 1);
        offersUpdated.Name = "offersUpdated";
        offersUpdated.ReadOnly = true;
        offersUpdated.Size = new Size(135, 23);
        offersUpdated.TabIndex = 46;
        offersUpdated.TextAlign = HorizontalAlignment.Center;
        offersUpdated.WordWrap = false;
        // 
        // offersUpdatedLabel
        // 
        offersUpdatedLabel.AutoSize = true;
        offersUpdatedLabel.Dock = DockStyle.Fill;
        offersUpdatedLabel.Location = new Point(911, 0);
        offersUpdatedLabel.Margin = new Padding(2, 0, 2, 0);
        offersUpdatedLabel.Name = "offersUpdatedLabel";
        offersUpdatedLabel.Size = new Size(80, 26);
        offersUpdatedLabel.TabIndex = 43;
        offersUpdatedLabel.Text = "Last Updated";
        offersUpdatedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersExpires
        // 
        offersExpires.BorderStyle = BorderStyle.FixedSingle;
        offersExpires.Dock = DockStyle.Fill;
        offersExpires.Location = new Point(994, 28);
        offersExpires.Margin = new Padding(1, 2, 1, 1);
        offersExpires.Name = "offersExpires";
        offersExpires.ReadOnly = true;
        offersExpires.Size = new Size(135, 23);
        offersExpires.TabIndex = 44;
        offersExpires.TextAlign = HorizontalAlignment.Center;
        offersExpires.WordWrap = false;
        // 
        // updateOffersButton
        // 
        updateOffersButton.AutoSize = true;
        updateOffersButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateOffersButton.Dock = DockStyle.Fill;
        updateOffersButton.Location = new Point(994, 53);
        updateOffersButton.Margin = new Padding(1);
        updateOffersButton.Name = "updateOffersButton";
        updateOffersButton.Size = new Size(135, 25);
        updateOffersButton.TabIndex = 42;
        updateOffersButton.Text = "Update LP Offers";
        updateOffersButton.UseVisualStyleBackColor = true;
        updateOffersButton.Click += UpdateOffersButton_Click;
        // 
        // corpImage
        // 
        corpImage.InitialImage = Properties.Resources.corporation;
        corpImage.Location = new Point(1, 1);
        corpImage.Margin = new Padding(1);
        corpImage.Name = "corpImage";
        warehouseLayoutPanel.SetRowSpan(corpImage, 3);
        corpImage.Size = new Size(75, 75);
        corpImage.SizeMode = PictureBoxSizeMode.Zoom;
        corpImage.TabIndex = 49;
        corpImage.TabStop = false;
        // 
        // lpCorpStorePanel
        // 
        lpCorpStorePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        lpCorpStorePanel.Controls.Add(offersListView);
        lpCorpStorePanel.Controls.Add(warehouseLayoutPanel);
        lpCorpStorePanel.Dock = DockStyle.Bottom;
        lpCorpStorePanel.Location = new Point(0, 281);
        lpCorpStorePanel.Margin = new Padding(2);
        lpCorpStorePanel.Name = "lpCorpStorePanel";
        lpCorpStorePanel.Size = new Size(1135, 300);
        lpCorpStorePanel.TabIndex = 9;
        // 
        // offersListView
        // 
        offersListView.AllColumns.Add(offerTypeColumn);
        offersListView.AllColumns.Add(offerQuantityColumn);
        offersListView.AllColumns.Add(offerLpCostColumn);
        offersListView.AllColumns.Add(offerIskCostColumn);
        offersListView.AllColumns.Add(offerJitaBuyProfitColumn);
        offersListView.AllColumns.Add(offerJitaSellProfitColumn);
        offersListView.AllColumns.Add(offerLpValueSellColumn);
        offersListView.AllColumns.Add(offerRequiredColumn);
        offersListView.AllowColumnReorder = true;
        offersListView.BorderStyle = BorderStyle.None;
        offersListView.Columns.AddRange(new ColumnHeader[] { offerTypeColumn, offerQuantityColumn, offerLpCostColumn, offerIskCostColumn, offerJitaBuyProfitColumn, offerJitaSellProfitColumn, offerLpValueSellColumn, offerRequiredColumn });
        offersListView.Dock = DockStyle.Fill;
        offersListView.EmptyListMsg = "no loyalty offers found";
        offersListView.FullRowSelect = true;
        offersListView.IncludeColumnHeadersInCopy = true;
        offersListView.Location = new Point(0, 81);
        offersListView.Margin = new Padding(0);
        offersListView.Name = "offersListView";
        offersListView.ShowCommandMenuOnRightClick = true;
        offersListView.ShowGroups = false;
        offersListView.Size = new Size(1135, 219);
        offersListView.Sorting = SortOrder.Ascending;
        offersListView.TabIndex = 8;
        offersListView.TriggerCellOverEventsWhenOverHeader = false;
        offersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        offersListView.UseFilterIndicator = true;
        offersListView.UseFiltering = true;
        offersListView.UseOverlays = false;
        offersListView.View = View.Details;
        offersListView.VirtualMode = true;
        // 
        // offerTypeColumn
        // 
        offerTypeColumn.AspectName = "Name";
        offerTypeColumn.MinimumWidth = 200;
        offerTypeColumn.Text = "Offered Item";
        offerTypeColumn.Width = 200;
        // 
        // offerQuantityColumn
        // 
        offerQuantityColumn.AspectName = "Quantity";
        offerQuantityColumn.AspectToStringFormat = "{0:#,0}";
        offerQuantityColumn.MinimumWidth = 100;
        offerQuantityColumn.Text = "Quantity";
        offerQuantityColumn.TextAlign = HorizontalAlignment.Right;
        offerQuantityColumn.Width = 100;
        // 
        // offerLpCostColumn
        // 
        offerLpCostColumn.AspectName = "LpCost";
        offerLpCostColumn.AspectToStringFormat = "{0:#,0}";
        offerLpCostColumn.MinimumWidth = 100;
        offerLpCostColumn.Text = "LP Units";
        offerLpCostColumn.TextAlign = HorizontalAlignment.Right;
        offerLpCostColumn.Width = 100;
        // 
        // offerIskCostColumn
        // 
        offerIskCostColumn.AspectName = "IskCost";
        offerIskCostColumn.AspectToStringFormat = "{0:#,0}";
        offerIskCostColumn.MinimumWidth = 150;
        offerIskCostColumn.Text = "ISK Cost";
        offerIskCostColumn.TextAlign = HorizontalAlignment.Right;
        offerIskCostColumn.Width = 150;
        // 
        // offerJitaBuyProfitColumn
        // 
        offerJitaBuyProfitColumn.AspectName = "JitaBuyProfit";
        offerJitaBuyProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaBuyProfitColumn.Text = "Jita Buy Profit";
        offerJitaBuyProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerJitaSellProfitColumn
        // 
        offerJitaSellProfitColumn.AspectName = "JitaSellProfit";
        offerJitaSellProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaSellProfitColumn.Text = "Jita Sell Profit";
        offerJitaSellProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerLpValueSellColumn
        // 
        offerLpValueSellColumn.AspectName = "LpValueSell";
        offerLpValueSellColumn.AspectToStringFormat = "{0:#,#}";
        offerLpValueSellColumn.Text = "Isk/LP";
        offerLpValueSellColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerRequiredColumn
        // 
        offerRequiredColumn.AspectName = "Required";
        offerRequiredColumn.FillsFreeSpace = true;
        offerRequiredColumn.Text = "Required Items";
        // 
        // offerAkCostColumn
        // 
        offerAkCostColumn.AspectName = "AkCost";
        offerAkCostColumn.AspectToStringFormat = "{0:#,#}";
        offerAkCostColumn.Text = "AK Cost";
        offerAkCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // storesCorporationColumn
        // 
        storesCorporationColumn.AspectName = "Corporation";
        storesCorporationColumn.MinimumWidth = 300;
        storesCorporationColumn.Text = "Corporation";
        storesCorporationColumn.Width = 300;
        // 
        // storesFactionColumn
        // 
        storesFactionColumn.AspectName = "Faction";
        storesFactionColumn.MinimumWidth = 200;
        storesFactionColumn.Text = "Faction";
        storesFactionColumn.Width = 200;
        // 
        // storesLpColumn
        // 
        storesLpColumn.AspectName = "Points";
        storesLpColumn.AspectToStringFormat = "{0:#,0}";
        storesLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        storesLpColumn.MinimumWidth = 150;
        storesLpColumn.Text = "Offers";
        storesLpColumn.TextAlign = HorizontalAlignment.Right;
        storesLpColumn.Width = 150;
        // 
        // storesClosestStationColumn
        // 
        storesClosestStationColumn.AspectName = "ClosestStation";
        storesClosestStationColumn.IsVisible = false;
        storesClosestStationColumn.Text = "Closest Station";
        // 
        // storesRegionColumn
        // 
        storesRegionColumn.AspectName = "Region";
        storesRegionColumn.IsVisible = false;
        storesRegionColumn.Text = "Region";
        // 
        // storesJumpsColumn
        // 
        storesJumpsColumn.AspectName = "Jumps";
        storesJumpsColumn.IsVisible = false;
        storesJumpsColumn.Text = "Jumps";
        // 
        // storesFillerColumn
        // 
        storesFillerColumn.FillsFreeSpace = true;
        storesFillerColumn.Text = "";
        // 
        // storesListView
        // 
        storesListView.AllColumns.Add(storesCorporationColumn);
        storesListView.AllColumns.Add(storesFactionColumn);
        storesListView.AllColumns.Add(storesLpColumn);
        storesListView.AllColumns.Add(storesClosestStationColumn);
        storesListView.AllColumns.Add(storesRegionColumn);
        storesListView.AllColumns.Add(storesJumpsColumn);
        storesListView.AllColumns.Add(storesFillerColumn);
        storesListView.AllowColumnReorder = true;
        storesListView.BorderStyle = BorderStyle.None;
        storesListView.Columns.AddRange(new ColumnHeader[] { storesCorporationColumn, storesFactionColumn, storesLpColumn, storesFillerColumn });
        storesListView.Dock = DockStyle.Fill;
        storesListView.EmptyListMsg = "no lp stores found";
        storesListView.FullRowSelect = true;
        storesListView.IncludeColumnHeadersInCopy = true;
        storesListView.Location = new Point(0, 23);
        storesListView.Margin = new Padding(2);
        storesListView.Name = "storesListView";
        storesListView.ShowCommandMenuOnRightClick = true;
        storesListView.ShowGroups = false;
        storesListView.Size = new Size(1135, 254);
        storesListView.Sorting = SortOrder.Ascending;
        storesListView.TabIndex = 7;
        storesListView.TriggerCellOverEventsWhenOverHeader = false;
        storesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        storesListView.UseFilterIndicator = true;
        storesListView.UseFiltering = true;
        storesListView.UseOverlays = false;
        storesListView.View = View.Details;
        storesListView.VirtualMode = true;
        storesListView.SelectionChanged += lpListView_SelectionChanged;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = DockStyle.Fill;
        expiresLabel.Location = new Point(919, 26);
        expiresLabel.Margin = new Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new Size(80, 26);
        expiresLabel.TabIndex = 40;
        expiresLabel.Text = "Cache Expires";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Dock = DockStyle.Fill;
        expires.Location = new Point(1002, 28);
        expires.Margin = new Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new Size(135, 23);
        expires.TabIndex = 41;
        expires.TextAlign = HorizontalAlignment.Center;
        // 
        // searchBox
        // 
        searchBox.Dock = DockStyle.Top;
        searchBox.Location = new Point(0, 0);
        searchBox.Margin = new Padding(5);
        searchBox.Name = "searchBox";
        searchBox.PlaceholderText = "search";
        searchBox.Size = new Size(1135, 23);
        searchBox.TabIndex = 36;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = DockStyle.Fill;
        lastModifiedLabel.Location = new Point(919, 0);
        lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new Size(80, 26);
        lastModifiedLabel.TabIndex = 33;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Dock = DockStyle.Fill;
        lastModified.Location = new Point(1002, 2);
        lastModified.Margin = new Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new Size(135, 23);
        lastModified.TabIndex = 34;
        lastModified.TextAlign = HorizontalAlignment.Center;
        // 
        // updateButton
        // 
        updateButton.AutoSize = true;
        updateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateButton.Dock = DockStyle.Fill;
        updateButton.Location = new Point(1002, 53);
        updateButton.Margin = new Padding(1);
        updateButton.Name = "updateButton";
        updateButton.Size = new Size(135, 25);
        updateButton.TabIndex = 0;
        updateButton.Text = "Update LP Stores";
        updateButton.UseVisualStyleBackColor = true;
        updateButton.Click += UpdateButton_Click;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 14;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.Controls.Add(pictureBox1, 1, 0);
        topLayoutPanel.Controls.Add(lpBrowserLabel, 2, 0);
        topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
        topLayoutPanel.Controls.Add(expires, 12, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
        topLayoutPanel.Controls.Add(lastModified, 12, 0);
        topLayoutPanel.Controls.Add(updateButton, 12, 2);
        topLayoutPanel.Dock = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin = new Padding(2);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        topLayoutPanel.Size = new Size(1143, 87);
        topLayoutPanel.TabIndex = 1;
        // 
        // pictureBox1
        // 
        pictureBox1.Image = Properties.Resources.lpstore;
        pictureBox1.Location = new Point(7, 2);
        pictureBox1.Margin = new Padding(2);
        pictureBox1.Name = "pictureBox1";
        topLayoutPanel.SetRowSpan(pictureBox1, 3);
        pictureBox1.Size = new Size(73, 73);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 50;
        pictureBox1.TabStop = false;
        // 
        // lpBrowserLabel
        // 
        lpBrowserLabel.AutoSize = true;
        lpBrowserLabel.Dock = DockStyle.Fill;
        lpBrowserLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point);
        lpBrowserLabel.Location = new Point(85, 0);
        lpBrowserLabel.Name = "lpBrowserLabel";
        topLayoutPanel.SetRowSpan(lpBrowserLabel, 2);
        lpBrowserLabel.Size = new Size(263, 52);
        lpBrowserLabel.TabIndex = 12;
        lpBrowserLabel.Text = "Loyalty Point Store Browser";
        lpBrowserLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // topPanel
        // 
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1143, 87);
        topPanel.TabIndex = 8;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = Color.Empty;
        tabHost.ClosingButtonColor = Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(storesSearchPage);
        tabHost.Controls.Add(itemSearchPage);
        tabHost.Controls.Add(lpPricesPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 87);
        tabHost.Margin = new Padding(2);
        tabHost.Name = "tabHost";
        tabHost.Padding = new Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(1143, 610);
        tabHost.TabIndex = 11;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // storesSearchPage
        // 
        storesSearchPage.Controls.Add(storesListView);
        storesSearchPage.Controls.Add(searchBox);
        storesSearchPage.Controls.Add(storesSplitter);
        storesSearchPage.Controls.Add(lpCorpStorePanel);
        storesSearchPage.Location = new Point(4, 25);
        storesSearchPage.Margin = new Padding(0);
        storesSearchPage.Name = "storesSearchPage";
        storesSearchPage.Size = new Size(1135, 581);
        storesSearchPage.TabIndex = 0;
        storesSearchPage.Text = "LP Stores";
        // 
        // itemSearchPage
        // 
        itemSearchPage.Controls.Add(itemsListView);
        itemSearchPage.Controls.Add(itemSearchBox);
        itemSearchPage.Controls.Add(itemsDetailsSplitter);
        itemSearchPage.Controls.Add(itemsDetailsPanel);
        itemSearchPage.Location = new Point(4, 25);
        itemSearchPage.Margin = new Padding(2);
        itemSearchPage.Name = "itemSearchPage";
        itemSearchPage.Padding = new Padding(2);
        itemSearchPage.Size = new Size(1135, 581);
        itemSearchPage.TabIndex = 1;
        itemSearchPage.Text = "Item Search";
        // 
        // itemsListView
        // 
        itemsListView.AllColumns.Add(itemTypeColumn);
        itemsListView.AllColumns.Add(itemQuantityColumn);
        itemsListView.AllColumns.Add(itemGroupColumn);
        itemsListView.AllColumns.Add(itemCategoryColumn);
        itemsListView.AllColumns.Add(itemLpCostColumn);
        itemsListView.AllColumns.Add(itemIskCostColumn);
        itemsListView.AllColumns.Add(itemAkCostColumn);
        itemsListView.AllColumns.Add(itemRequiredColumn);
        itemsListView.AllowColumnReorder = true;
        itemsListView.BorderStyle = BorderStyle.None;
        itemsListView.Columns.AddRange(new ColumnHeader[] { itemTypeColumn, itemQuantityColumn, itemGroupColumn, itemCategoryColumn, itemLpCostColumn, itemIskCostColumn, itemAkCostColumn, itemRequiredColumn });
        itemsListView.Dock = DockStyle.Fill;
        itemsListView.EmptyListMsg = "no items found";
        itemsListView.FullRowSelect = true;
        itemsListView.IncludeColumnHeadersInCopy = true;
        itemsListView.Location = new Point(2, 25);
        itemsListView.Margin = new Padding(2);
        itemsListView.Name = "itemsListView";
        itemsListView.ShowCommandMenuOnRightClick = true;
        itemsListView.ShowGroups = false;
        itemsListView.Size = new Size(1131, 250);
        itemsListView.Sorting = SortOrder.Ascending;
        itemsListView.TabIndex = 38;
        itemsListView.TriggerCellOverEventsWhenOverHeader = false;
        itemsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        itemsListView.UseFilterIndicator = true;
        itemsListView.UseFiltering = true;
        itemsListView.UseOverlays = false;
        itemsListView.View = View.Details;
        itemsListView.VirtualMode = true;
        itemsListView.SelectionChanged += lpItemsListView_SelectionChanged;
        // 
        // itemTypeColumn
        // 
        itemTypeColumn.AspectName = "Name";
        itemTypeColumn.MinimumWidth = 200;
        itemTypeColumn.Text = "Item";
        itemTypeColumn.Width = 200;
        // 
        // itemQuantityColumn
        // 
        itemQuantityColumn.AspectName = "Quantity";
        itemQuantityColumn.AspectToStringFormat = "{0:#,0}";
        itemQuantityColumn.MinimumWidth = 100;
        itemQuantityColumn.Text = "Quantity";
        itemQuantityColumn.TextAlign = HorizontalAlignment.Right;
        itemQuantityColumn.Width = 100;
        // 
        // itemGroupColumn
        // 
        itemGroupColumn.AspectName = "Group";
        itemGroupColumn.Text = "Group";
        // 
        // itemCategoryColumn
        // 
        itemCategoryColumn.AspectName = "Category";
        itemCategoryColumn.Text = "Category";
        // 
        // itemLpCostColumn
        // 
        itemLpCostColumn.AspectName = "LpCost";
        itemLpCostColumn.AspectToStringFormat = "{0:#,0}";
        itemLpCostColumn.MinimumWidth = 100;
        itemLpCostColumn.Text = "LP Cost";
        itemLpCostColumn.TextAlign = HorizontalAlignment.Right;
        itemLpCostColumn.Width = 100;
        // 
        // itemIskCostColumn
        // 
        itemIskCostColumn.AspectName = "IskCost";
        itemIskCostColumn.AspectToStringFormat = "{0:#,0}";
        itemIskCostColumn.MinimumWidth = 150;
        itemIskCostColumn.Text = "ISK Cost";
        itemIskCostColumn.TextAlign = HorizontalAlignment.Right;
        itemIskCostColumn.Width = 150;
        // 
        // itemAkCostColumn
        // 
        itemAkCostColumn.AspectName = "AkCost";
        itemAkCostColumn.AspectToStringFormat = "{0:#,#}";
        itemAkCostColumn.Text = "AK Cost";
        itemAkCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // itemRequiredColumn
        // 
        itemRequiredColumn.AspectName = "Required";
        itemRequiredColumn.FillsFreeSpace = true;
        itemRequiredColumn.Text = "Required Items";
        // 
        // itemSearchBox
        // 
        itemSearchBox.Dock = DockStyle.Top;
        itemSearchBox.Location = new Point(2, 2);
        itemSearchBox.Margin = new Padding(5);
        itemSearchBox.Name = "itemSearchBox";
        itemSearchBox.PlaceholderText = "search";
        itemSearchBox.Size = new Size(1131, 23);
        itemSearchBox.TabIndex = 40;
        // 
        // itemsDetailsSplitter
        // 
        itemsDetailsSplitter.Dock = DockStyle.Bottom;
        itemsDetailsSplitter.Location = new Point(2, 275);
        itemsDetailsSplitter.Margin = new Padding(2);
        itemsDetailsSplitter.Name = "itemsDetailsSplitter";
        itemsDetailsSplitter.Size = new Size(1131, 4);
        itemsDetailsSplitter.TabIndex = 42;
        itemsDetailsSplitter.TabStop = false;
        // 
        // itemsDetailsPanel
        // 
        itemsDetailsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsDetailsPanel.Controls.Add(itemProvidersListView);
        itemsDetailsPanel.Controls.Add(itemsLayoutPanel);
        itemsDetailsPanel.Dock = DockStyle.Bottom;
        itemsDetailsPanel.Location = new Point(2, 279);
        itemsDetailsPanel.Margin = new Padding(2);
        itemsDetailsPanel.Name = "itemsDetailsPanel";
        itemsDetailsPanel.Size = new Size(1131, 300);
        itemsDetailsPanel.TabIndex = 41;
        // 
        // itemProvidersListView
        // 
        itemProvidersListView.AllColumns.Add(providerCorporationColumn);
        itemProvidersListView.AllColumns.Add(providerFactionColumn);
        itemProvidersListView.AllColumns.Add(providerLpColumn);
        itemProvidersListView.AllColumns.Add(providerFillerColumn);
        itemProvidersListView.AllowColumnReorder = true;
        itemProvidersListView.BorderStyle = BorderStyle.None;
        itemProvidersListView.Columns.AddRange(new ColumnHeader[] { providerCorporationColumn, providerFactionColumn, providerLpColumn, providerFillerColumn });
        itemProvidersListView.Dock = DockStyle.Fill;
        itemProvidersListView.EmptyListMsg = "select item to see who offers it";
        itemProvidersListView.FullRowSelect = true;
        itemProvidersListView.IncludeColumnHeadersInCopy = true;
        itemProvidersListView.Location = new Point(0, 79);
        itemProvidersListView.Margin = new Padding(0);
        itemProvidersListView.Name = "itemProvidersListView";
        itemProvidersListView.ShowCommandMenuOnRightClick = true;
        itemProvidersListView.ShowGroups = false;
        itemProvidersListView.Size = new Size(1131, 221);
        itemProvidersListView.Sorting = SortOrder.Ascending;
        itemProvidersListView.TabIndex = 8;
        itemProvidersListView.TriggerCellOverEventsWhenOverHeader = false;
        itemProvidersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        itemProvidersListView.UseFilterIndicator = true;
        itemProvidersListView.UseFiltering = true;
        itemProvidersListView.UseOverlays = false;
        itemProvidersListView.View = View.Details;
        itemProvidersListView.VirtualMode = true;
        // 
        // providerCorporationColumn
        // 
        providerCorporationColumn.AspectName = "Corporation";
        providerCorporationColumn.MinimumWidth = 300;
        providerCorporationColumn.Text = "Corporation";
        providerCorporationColumn.Width = 300;
        // 
        // providerFactionColumn
        // 
        providerFactionColumn.AspectName = "Faction";
        providerFactionColumn.MinimumWidth = 200;
        providerFactionColumn.Text = "Faction";
        providerFactionColumn.Width = 200;
        // 
        // providerLpColumn
        // 
        providerLpColumn.AspectName = "Points";
        providerLpColumn.AspectToStringFormat = "{0:#,0}";
        providerLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        providerLpColumn.MinimumWidth = 150;
        providerLpColumn.Text = "Offers";
        providerLpColumn.TextAlign = HorizontalAlignment.Right;
        providerLpColumn.Width = 150;
        // 
        // providerFillerColumn
        // 
        providerFillerColumn.FillsFreeSpace = true;
        providerFillerColumn.Text = "";
        // 
        // itemsLayoutPanel
        // 
        itemsLayoutPanel.AutoSize = true;
        itemsLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsLayoutPanel.ColumnCount = 12;
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        itemsLayoutPanel.Controls.Add(itemTypeLabel, 1, 0);
        itemsLayoutPanel.Controls.Add(itemTypeImage, 0, 0);
        itemsLayoutPanel.Dock = DockStyle.Top;
        itemsLayoutPanel.Location = new Point(0, 0);
        itemsLayoutPanel.Margin = new Padding(0);
        itemsLayoutPanel.Name = "itemsLayoutPanel";
        itemsLayoutPanel.RowCount = 4;
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        itemsLayoutPanel.Size = new Size(1131, 79);
        itemsLayoutPanel.TabIndex = 3;
        // 
        // itemTypeLabel
        // 
        itemTypeLabel.AutoSize = true;
        itemTypeLabel.Dock = DockStyle.Fill;
        itemTypeLabel.Location = new Point(79, 0);
        itemTypeLabel.Margin = new Padding(2, 0, 2, 0);
        itemTypeLabel.Name = "itemTypeLabel";
        itemTypeLabel.Size = new Size(72, 15);
        itemTypeLabel.TabIndex = 48;
        itemTypeLabel.Text = "(item name)";
        itemTypeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // itemTypeImage
        // 
        itemTypeImage.InitialImage = Properties.Resources.corporation;
        itemTypeImage.Location = new Point(1, 1);
        itemTypeImage.Margin = new Padding(1);
        itemTypeImage.Name = "itemTypeImage";
        itemsLayoutPanel.SetRowSpan(itemTypeImage, 3);
        itemTypeImage.Size = new Size(75, 75);
        itemTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
        itemTypeImage.TabIndex = 49;
        itemTypeImage.TabStop = false;
        // 
        // lpPricesPage
        // 
        lpPricesPage.Controls.Add(pricesListView);
        lpPricesPage.Controls.Add(pricesSearchBox);
        lpPricesPage.Location = new Point(4, 25);
        lpPricesPage.Name = "lpPricesPage";
        lpPricesPage.Padding = new Padding(3);
        lpPricesPage.Size = new Size(1135, 581);
        lpPricesPage.TabIndex = 2;
        lpPricesPage.Text = "LP Prices";
        lpPricesPage.UseVisualStyleBackColor = true;
        // 
        // pricesListView
        // 
        pricesListView.AllColumns.Add(pricesCorporationColumn);
        pricesListView.AllColumns.Add(pricesFactionColumn);
        pricesListView.AllColumns.Add(pricesPriceColumn);
        pricesListView.AllColumns.Add(pricesQuantityColumn);
        pricesListView.AllColumns.Add(pricesFillerColumn);
        pricesListView.AllowColumnReorder = true;
        pricesListView.BorderStyle = BorderStyle.None;
        pricesListView.Columns.AddRange(new ColumnHeader[] { pricesCorporationColumn, pricesFactionColumn, pricesPriceColumn, pricesQuantityColumn, pricesFillerColumn });
        pricesListView.Dock = DockStyle.Fill;
        pricesListView.EmptyListMsg = "no lp prices found";
        pricesListView.FullRowSelect = true;
        pricesListView.IncludeColumnHeadersInCopy = true;
        pricesListView.Location = new Point(3, 26);
        pricesListView.Margin = new Padding(2);
        pricesListView.Name = "pricesListView";
        pricesListView.ShowCommandMenuOnRightClick = true;
        pricesListView.ShowGroups = false;
        pricesListView.Size = new Size(1129, 552);
        pricesListView.Sorting = SortOrder.Ascending;
        pricesListView.TabIndex = 8;
        pricesListView.TriggerCellOverEventsWhenOverHeader = false;
        pricesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        pricesListView.UseFilterIndicator = true;
        pricesListView.UseFiltering = true;
        pricesListView.UseOverlays = false;
        pricesListView.View = View.Details;
        pricesListView.VirtualMode = true;
        // 
        // pricesCorporationColumn
        // 
        pricesCorporationColumn.AspectName = "Corporation";
        pricesCorporationColumn.IsEditable = false;
        pricesCorporationColumn.MinimumWidth = 250;
        pricesCorporationColumn.Text = "LP Store";
        pricesCorporationColumn.Width = 250;
        // 
        // pricesFactionColumn
        // 
        pricesFactionColumn.AspectName = "Faction";
        pricesFactionColumn.IsEditable = false;
        pricesFactionColumn.MinimumWidth = 200;
        pricesFactionColumn.Text = "Faction";
        pricesFactionColumn.Width = 200;
        // 
        // pricesPriceColumn
        // 
        pricesPriceColumn.AspectName = "Price";
        pricesPriceColumn.AspectToStringFormat = "{0:#,0.00}";
        pricesPriceColumn.IsEditable = false;
        pricesPriceColumn.MinimumWidth = 150;
        pricesPriceColumn.Text = "Price";
        pricesPriceColumn.TextAlign = HorizontalAlignment.Right;
        pricesPriceColumn.Width = 150;
        // 
        // pricesQuantityColumn
        // 
        pricesQuantityColumn.AspectName = "Quantity";
        pricesQuantityColumn.AspectToStringFormat = "{0:#,0}";
        pricesQuantityColumn.IsEditable = false;
        pricesQuantityColumn.MinimumWidth = 150;
        pricesQuantityColumn.Text = "Quantity";
        pricesQuantityColumn.TextAlign = HorizontalAlignment.Right;
        pricesQuantityColumn.Width = 150;
        // 
        // pricesFillerColumn
        // 
        pricesFillerColumn.FillsFreeSpace = true;
        pricesFillerColumn.Groupable = false;
        pricesFillerColumn.Hideable = false;
        pricesFillerColumn.IsEditable = false;
        pricesFillerColumn.Searchable = false;
        pricesFillerColumn.ShowTextInHeader = false;
        pricesFillerColumn.Text = "Filler column";
        pricesFillerColumn.UseFiltering = false;
        // 
        // pricesSearchBox
        // 
        pricesSearchBox.Dock = DockStyle.Top;
        pricesSearchBox.Location = new Point(3, 3);
        pricesSearchBox.Margin = new Padding(5);
        pricesSearchBox.Name = "pricesSearchBox";
        pricesSearchBox.PlaceholderText = "search lp prices";
        pricesSearchBox.Size = new Size(1129, 23);
        pricesSearchBox.TabIndex = 37;
        // 
        // LpStoreBrowserPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1143, 697);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "LpStoreBrowserPane";
        Text = "LP Store Browser";
        warehouseLayoutPanel.ResumeLayout(false);
        warehouseLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)corpImage).EndInit();
        lpCorpStorePanel.ResumeLayout(false);
        lpCorpStorePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)offersListView).EndInit();
        ((System.ComponentModel.ISupportInitialize)storesListView).EndInit();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tabHost.ResumeLayout(false);
        storesSearchPage.ResumeLayout(false);
        storesSearchPage.PerformLayout();
        itemSearchPage.ResumeLayout(false);
        itemSearchPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemsListView).EndInit();
        itemsDetailsPanel.ResumeLayout(false);
        itemsDetailsPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemProvidersListView).EndInit();
        itemsLayoutPanel.ResumeLayout(false);
        itemsLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemTypeImage).EndInit();
        lpPricesPage.ResumeLayout(false);
        lpPricesPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pricesListView).EndInit();
        ResumeLayout(false);
    }

    private Splitter storesSplitter;
    private TableLayoutPanel warehouseLayoutPanel;
    private Panel lpCorpStorePanel;
    private FastObjectListView storesListView;
    private OLVColumn storesCorporationColumn;
    private OLVColumn storesFactionColumn;
    private OLVColumn storesLpColumn;
    private OLVColumn storesClosestStationColumn;
    private OLVColumn storesRegionColumn;
    private OLVColumn storesJumpsColumn;
    private OLVColumn storesFillerColumn;
    private Label expiresLabel;
    private TextBox expires;
    private TextBox searchBox;
    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Button updateButton;
    private Panel topPanel;
    private Label offersCorpLabel;
    private TextBox offersSearchBox;
    private Label offersExpiresLabel;
    private TextBox offersUpdated;
    private Label offersUpdatedLabel;
    private TextBox offersExpires;
    private Button updateOffersButton;
    private FastObjectListView offersListView;
    private OLVColumn offerTypeColumn;
    private OLVColumn offerQuantityColumn;
    private OLVColumn offerLpCostColumn;
    private OLVColumn offerIskCostColumn;
    private OLVColumn offerAkCostColumn;
    private OLVColumn offerJitaBuyProfitColumn;
    private OLVColumn offerJitaSellProfitColumn;
    private OLVColumn offerLpValueSellColumn;
    private OLVColumn offerRequiredColumn;
    private PictureBox corpImage;
    private PictureBox pictureBox1;
    private GalraTec.Controls.TabControlPlus tabHost;
    private TabPage storesSearchPage;
    private TabPage itemSearchPage;
    private TabPage lpPricesPage;
    private Label lpBrowserLabel;
    private FastObjectListView itemsListView;
    private OLVColumn itemTypeColumn;
    private OLVColumn itemQuantityColumn;
    private OLVColumn itemGroupColumn;
    private OLVColumn itemCategoryColumn;
    private OLVColumn itemLpCostColumn;
    private OLVColumn itemIskCostColumn;
    private OLVColumn itemAkCostColumn;
    private OLVColumn itemRequiredColumn;
    private TextBox itemSearchBox;
    private Panel itemsDetailsPanel;
    private FastObjectListView itemProvidersListView;
    private OLVColumn providerCorporationColumn;
    private OLVColumn providerFactionColumn;
    private OLVColumn providerLpColumn;
    private OLVColumn providerFillerColumn;
    private TableLayoutPanel itemsLayoutPanel;
    private Label itemTypeLabel;
    private PictureBox itemTypeImage;
    private Splitter itemsDetailsSplitter;
    private FastObjectListView pricesListView;
    private OLVColumn pricesCorporationColumn;
    private OLVColumn pricesFactionColumn;
    private OLVColumn pricesPriceColumn;
    private OLVColumn pricesQuantityColumn;
    private OLVColumn pricesFillerColumn;
    private TextBox pricesSearchBox;
}
