/*
 * Sets layout, text, tooltips, list columns and click handlers for the calculator pane's filter
 * box, toolbar, tab pages and price and shopping lists.
 */
using GalraTec.Controls;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using GalraTec.Core;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public partial class IndustryCalcPane : DockContent
    {
        #region Implementation of WinForm's Designer

        /// <summary>
        /// Every control used here must already be constructed, since this method only sets
        /// properties, places controls and attaches handlers.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            filterPanel.SetRowSpan(this.tableLayoutPanel2, 7);
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20.0F));
            this.tableLayoutPanel2.Size = new Size(165, 115);
            this.tableLayoutPanel2.TabIndex = 96;
            // 
            // ownedLabel
            // 
            this.ownedLabel.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(this.ownedLabel, 2);
            this.ownedLabel.Dock = DockStyle.Fill;
            this.ownedLabel.Location = new Point(2, 0);
            this.ownedLabel.Margin = new Padding(2, 0, 2, 2);
            this.ownedLabel.Name = "ownedLabel";
            this.ownedLabel.Size = new Size(161, 15);
            this.ownedLabel.TabIndex = 101;
            this.ownedLabel.Text = "Owned Blueprints";
            this.ownedLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ownedOptionsCombo
            // 
            this.ownedOptionsCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.ownedOptionsCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            tableLayoutPanel2.SetColumnSpan(this.ownedOptionsCombo, 2);
            this.ownedOptionsCombo.Dock = DockStyle.Fill;
            this.ownedOptionsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ownedOptionsCombo.DropDownWidth = 100;
            this.ownedOptionsCombo.FlatStyle = FlatStyle.Flat;
            this.ownedOptionsCombo.FormattingEnabled = true;
            this.ownedOptionsCombo.Items.AddRange(new object[] {
            "None",
            "Current Character",
            "Current Corporation",
            "All Owned Blueprints"});
            this.ownedOptionsCombo.Location = new Point(0, 17);
            this.ownedOptionsCombo.Margin = new Padding(0, 0, 0, 7);
            this.ownedOptionsCombo.MaximumSize = new Size(165, 0);
            this.ownedOptionsCombo.Name = "ownedOptionsCombo";
            this.ownedOptionsCombo.Size = new Size(165, 23);
            this.ownedOptionsCombo.TabIndex = 100;
            // 
            // allCheckButton
            // 
            this.allCheckButton.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.allCheckButton.AutoSize = true;
            this.allCheckButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.allCheckButton.Location = new Point(94, 90);
            this.allCheckButton.Margin = new Padding(10, 5, 0, 0);
            this.allCheckButton.Name = "allCheckButton";
            tableLayoutPanel2.SetRowSpan(this.allCheckButton, 2);
            this.allCheckButton.Size = new Size(71, 25);
            this.allCheckButton.TabIndex = 99;
            this.allCheckButton.Text = "Toggle";
            this.allCheckButton.UseVisualStyleBackColor = true;
            this.allCheckButton.Click += new EventHandler(ToggleCheckButton_Click);
            // 
            // bpcCheck
            // 
            this.bpcCheck.AutoSize = true;
            this.bpcCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.bpcCheck.Dock = DockStyle.Fill;
            this.bpcCheck.FlatStyle = FlatStyle.Flat;
            this.bpcCheck.Location = new Point(88, 66);
            this.bpcCheck.Margin = new Padding(4, 0, 0, 0);
            this.bpcCheck.Name = "bpcCheck";
            this.bpcCheck.Size = new Size(77, 19);
            this.bpcCheck.TabIndex = 98;
            this.bpcCheck.Text = "BPCs";
            this.bpcCheck.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.bpcCheck, "Shows production lines that can be built from\r\nblueprint copies.");
            this.bpcCheck.UseVisualStyleBackColor = true;
            // 
            // originalsCheck
            // 
            this.originalsCheck.AutoSize = true;
            this.originalsCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.originalsCheck.Dock = DockStyle.Fill;
            this.originalsCheck.FlatStyle = FlatStyle.Flat;
            this.originalsCheck.Location = new Point(104, 47);
            this.originalsCheck.Margin = new Padding(20, 0, 0, 0);
            this.originalsCheck.Name = "originalsCheck";
            this.originalsCheck.Size = new Size(61, 19);
            this.originalsCheck.TabIndex = 97;
            this.originalsCheck.Text = "BPOs";
            this.originalsCheck.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.originalsCheck, "Shows production lines that can be built from\r\nBlueprint Originals, Reaction Formulas, and Relics.");
            this.originalsCheck.UseVisualStyleBackColor = true;
            // 
            // includeFavoritesCheck
            // 
            this.includeFavoritesCheck.AutoSize = true;
            this.includeFavoritesCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.includeFavoritesCheck.Dock = DockStyle.Fill;
            this.includeFavoritesCheck.FlatStyle = FlatStyle.Flat;
            this.includeFavoritesCheck.Location = new Point(0, 96);
            this.includeFavoritesCheck.Margin = new Padding(0);
            this.includeFavoritesCheck.Name = "includeFavoritesCheck";
            this.includeFavoritesCheck.Size = new Size(84, 19);
            this.includeFavoritesCheck.TabIndex = 96;
            this.includeFavoritesCheck.Text = "Favorites";
            this.includeFavoritesCheck.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.includeFavoritesCheck, "Limits the calculator to only show your favorite products");
            this.includeFavoritesCheck.UseVisualStyleBackColor = true;
            // 
            // lpStoreCheck
            // 
            this.lpStoreCheck.AutoSize = true;
            this.lpStoreCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.lpStoreCheck.Dock = DockStyle.Fill;
            this.lpStoreCheck.FlatStyle = FlatStyle.Flat;
            this.lpStoreCheck.Location = new Point(0, 66);
            this.lpStoreCheck.Margin = new Padding(0);
            this.lpStoreCheck.Name = "lpStoreCheck";
            this.lpStoreCheck.Size = new Size(84, 19);
            this.lpStoreCheck.TabIndex = 93;
            this.lpStoreCheck.Text = "LP Store";
            this.lpStoreCheck.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.lpStoreCheck, "Adds blueprints that you can buy in LP Stores to the canvas");
            this.lpStoreCheck.UseVisualStyleBackColor = true;
            // 
            // includeUnownedCheck
            // 
            this.includeUnownedCheck.AutoSize = true;
            this.includeUnownedCheck.CheckAlign = ContentAlignment.MiddleRight;
            this.includeUnownedCheck.Dock = DockStyle.Fill;
            this.includeUnownedCheck.FlatStyle = FlatStyle.Flat;
            this.includeUnownedCheck.Location = new Point(0, 47);
            this.includeUnownedCheck.Margin = new Padding(0);
            this.includeUnownedCheck.Name = "includeUnownedCheck";
            this.includeUnownedCheck.Size = new Size(84, 19);
            this.includeUnownedCheck.TabIndex = 50;
            this.includeUnownedCheck.Text = "Not Owned";
            this.includeUnownedCheck.TextAlign = ContentAlignment.MiddleRight;
            this.toolTip.SetToolTip(this.includeUnownedCheck, "Adds production lines for all blueprints you don't own");
            this.includeUnownedCheck.UseVisualStyleBackColor = true;
            // 
            // collapseButton
            // 
            this.collapseButton.AutoSize = true;
            this.collapseButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.collapseButton.Dock = DockStyle.Fill;
            this.collapseButton.Location = new Point(375, 6);
            this.collapseButton.Margin = new Padding(1);
            this.collapseButton.Name = "collapseButton";
            this.collapseButton.Size = new Size(79, 25);
            this.collapseButton.TabIndex = 38;
            this.collapseButton.Text = "Collapse All";
            this.collapseButton.UseVisualStyleBackColor = true;
            this.collapseButton.Click += new EventHandler(CollapseButton_Click);
            // 
            // searchBox
            // 
            this.searchBox.BorderStyle = BorderStyle.FixedSingle;
            this.searchBox.Dock = DockStyle.Fill;
            this.searchBox.Location = new Point(69, 7);
            this.searchBox.Margin = new Padding(7, 2, 5, 1);
            this.searchBox.Name = "searchBox";
            this.searchBox.PlaceholderText = "search";
            this.searchBox.Size = new Size(300, 23);
            this.searchBox.TabIndex = 100;
            this.searchBox.TabStop = false;
            // 
            // refreshCanvasButton
            // 
            this.refreshCanvasButton.AutoSize = true;
            this.refreshCanvasButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.refreshCanvasButton.Dock = DockStyle.Fill;
            this.refreshCanvasButton.Location = new Point(6, 6);
            this.refreshCanvasButton.Margin = new Padding(1);
            this.refreshCanvasButton.Name = "refreshCanvasButton";
            this.refreshCanvasButton.Size = new Size(55, 25);
            this.refreshCanvasButton.TabIndex = 0;
            this.refreshCanvasButton.Text = "Update";
            this.refreshCanvasButton.UseVisualStyleBackColor = true;
            this.refreshCanvasButton.Click += new EventHandler(RefreshButton_Click);
            // 
            // tabHost
            // 
            this.tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            this.tabHost.BackTabColor = Color.Empty;
            this.tabHost.BorderColor = Color.Empty;
            this.tabHost.ClosingButtonColor = Color.WhiteSmoke;
            this.tabHost.ClosingMessage = null;
            this.tabHost.Controls.Add(this.canvasPage);
            this.tabHost.Controls.Add(this.profilesPage);
            this.tabHost.Controls.Add(this.blacklistPage);
            this.tabHost.Controls.Add(this.whitelistPage);
            this.tabHost.Controls.Add(this.favoritesPage);
            this.tabHost.Controls.Add(this.priceOverridesPage);
            this.tabHost.Dock = DockStyle.Fill;
            this.tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            this.tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
            this.tabHost.HotColor = Color.Empty;
            this.tabHost.Location = new Point(0, 132);
            this.tabHost.Margin = new Padding(0);
            this.tabHost.MinimumSize = new Size(550, 110);
            this.tabHost.Name = "tabHost";
            this.tabHost.Padding = new Point(0, 0);
            this.tabHost.SelectedIndex = 0;
            this.tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
            this.tabHost.ShowClosingButton = false;
            this.tabHost.ShowClosingMessage = false;
            this.tabHost.Size = new Size(1302, 609);
            this.tabHost.SizeMode = TabSizeMode.FillToRight;
            this.tabHost.TabIndex = 86;
            this.tabHost.TextColor = Color.FromArgb(255, 255, 255);
            // 
            // canvasPage
            // 
            this.canvasPage.Controls.Add(this.calcTreeView);
            this.canvasPage.Controls.Add(this.calcTopLayoutPanel);
            this.canvasPage.Controls.Add(this.calcBottomSplitter);
            this.canvasPage.Controls.Add(this.calcBottomPanel);
            this.canvasPage.Location = new Point(4, 25);
            this.canvasPage.Margin = new Padding(0);
            this.canvasPage.Name = "canvasPage";
            this.canvasPage.Size = new Size(1294, 580);
            this.canvasPage.TabIndex = 0;
            this.canvasPage.Text = "Canvas";
            // 
            // calcTopLayoutPanel
            // 
            this.calcTopLayoutPanel.AutoSize = true;
            this.calcTopLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.calcTopLayoutPanel.ColumnCount = 13;
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.calcTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));

            this.calcTopLayoutPanel.Controls.Add(this.addToLedgerButton, 6, 1);
            this.calcTopLayoutPanel.Controls.Add(this.checkAllButton, 4, 1);
            this.calcTopLayoutPanel.Controls.Add(this.clearCheckedButton, 5, 1);
            this.calcTopLayoutPanel.Controls.Add(this.clearFiltersButton, 7, 1);
            this.calcTopLayoutPanel.Controls.Add(this.refreshCanvasButton, 1, 1);
            this.calcTopLayoutPanel.Controls.Add(this.searchBox, 2, 1);
            this.calcTopLayoutPanel.Controls.Add(this.collapseButton, 3, 1);

            this.calcTopLayoutPanel.Dock = DockStyle.Top;
            this.calcTopLayoutPanel.Location = new Point(0, 0);
            this.calcTopLayoutPanel.Margin = new Padding(0);
            this.calcTopLayoutPanel.Name = "calcTopLayoutPanel";
            this.calcTopLayoutPanel.RowCount = 3;
            this.calcTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            this.calcTopLayoutPanel.RowStyles.Add(new RowStyle());
            this.calcTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.calcTopLayoutPanel.Size = new Size(1294, 34);
            this.calcTopLayoutPanel.TabIndex = 4;
            // 
            // addToLedgerButton
            // 
            this.addToLedgerButton.AutoSize = true;
            this.addToLedgerButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.addToLedgerButton.Dock = DockStyle.Fill;
            this.addToLedgerButton.Enabled = false;
            this.addToLedgerButton.Location = new Point(645, 6);
            this.addToLedgerButton.Margin = new Padding(20, 1, 1, 1);
            this.addToLedgerButton.Name = "addToLedgerButton";
            this.addToLedgerButton.Size = new Size(154, 25);
            this.addToLedgerButton.TabIndex = 103;
            this.addToLedgerButton.Text = "Add to Production Ledger";
            this.addToLedgerButton.UseVisualStyleBackColor = true;
            this.addToLedgerButton.Click += new EventHandler(AddToLedgerButton_Click);
            // 
            // checkAllButton
            // 
            this.checkAllButton.AutoSize = true;
            this.checkAllButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.checkAllButton.Dock = DockStyle.Fill;
            this.checkAllButton.Location = new Point(475, 6);
            this.checkAllButton.Margin = new Padding(20, 1, 1, 1);
            this.checkAllButton.Name = "checkAllButton";
            this.checkAllButton.Size = new Size(67, 25);
            this.checkAllButton.TabIndex = 104;
            this.checkAllButton.Text = "Check All";
            this.checkAllButton.UseVisualStyleBackColor = true;
            this.checkAllButton.Click += new EventHandler(CheckAllButton_Click);
            // 
            // clearCheckedButton
            // 
            this.clearCheckedButton.AutoSize = true;
            this.clearCheckedButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.clearCheckedButton.Dock = DockStyle.Fill;
            this.clearCheckedButton.Location = new Point(544, 6);
            this.clearCheckedButton.Margin = new Padding(1);
            this.clearCheckedButton.Name = "clearCheckedButton";
            this.clearCheckedButton.Size = new Size(80, 25);
            this.clearCheckedButton.TabIndex = 102;
            this.clearCheckedButton.Text = "Uncheck All";
            this.clearCheckedButton.UseVisualStyleBackColor = true;
            this.clearCheckedButton.Click += new EventHandler(ClearCheckedButton_Click);
            // 
            // clearFiltersButton
            // 
            this.clearFiltersButton.AutoSize = true;
            this.clearFiltersButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.clearFiltersButton.Dock = DockStyle.Fill;
            this.clearFiltersButton.Location = new Point(820, 6);
            this.clearFiltersButton.Margin = new Padding(20, 1, 1, 1);
            this.clearFiltersButton.Name = "clearFiltersButton";
            this.clearFiltersButton.Size = new Size(124, 25);
            this.clearFiltersButton.TabIndex = 101;
            this.clearFiltersButton.Text = "Clear Column Filters";
            this.clearFiltersButton.UseVisualStyleBackColor = true;
            this.clearFiltersButton.Click += new EventHandler(ClearFiltersButton_Click);
            // 
            // calcBottomSplitter
            // 
            this.calcBottomSplitter.Dock = DockStyle.Bottom;
            this.calcBottomSplitter.Location = new Point(0, 427);
            this.calcBottomSplitter.Margin = new Padding(0);
            this.calcBottomSplitter.Name = "calcBottomSplitter";
            this.calcBottomSplitter.Size = new Size(1294, 3);
            this.calcBottomSplitter.TabIndex = 7;
            this.calcBottomSplitter.TabStop = false;
            this.calcBottomSplitter.SplitterMoved += new SplitterEventHandler(CalcBottomSplitter_SplitterMoved);
            // 
            // calcBottomPanel
            // 
            this.calcBottomPanel.Controls.Add(this.calcDetailsTabHost);
            this.calcBottomPanel.Controls.Add(this.warehouseSplitter);
            this.calcBottomPanel.Controls.Add(this.warehousePanel);
            this.calcBottomPanel.Dock = DockStyle.Bottom;
            this.calcBottomPanel.Location = new Point(0, 430);
            this.calcBottomPanel.Margin = new Padding(0);
            this.calcBottomPanel.Name = "calcBottomPanel";
            this.calcBottomPanel.Size = new Size(1294, 150);
            this.calcBottomPanel.TabIndex = 8;
            // 
            // calcDetailsTabHost
            // 
            this.calcDetailsTabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            this.calcDetailsTabHost.BackTabColor = Color.Empty;
            this.calcDetailsTabHost.BorderColor = Color.Empty;
            this.calcDetailsTabHost.ClosingButtonColor = Color.WhiteSmoke;
            this.calcDetailsTabHost.ClosingMessage = null;
            this.calcDetailsTabHost.Controls.Add(this.sellPage);
            this.calcDetailsTabHost.Controls.Add(this.buyPage);
            this.calcDetailsTabHost.Controls.Add(this.shoppingPage);
            this.calcDetailsTabHost.Dock = DockStyle.Fill;
            this.calcDetailsTabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            this.calcDetailsTabHost.HorizontalLineColor = SystemColors.ActiveBorder;
            this.calcDetailsTabHost.HotColor = Color.Empty;
            this.calcDetailsTabHost.Location = new Point(397, 0);
            this.calcDetailsTabHost.Name = "calcDetailsTabHost";
            this.calcDetailsTabHost.SelectedIndex = 0;
            this.calcDetailsTabHost.SelectedTextColor = Color.White;
            this.calcDetailsTabHost.ShowClosingButton = false;
            this.calcDetailsTabHost.ShowClosingMessage = false;
            this.calcDetailsTabHost.Size = new Size(897, 150);
            this.calcDetailsTabHost.TabIndex = 8;
            this.calcDetailsTabHost.TextColor = Color.White;
            // 
            // sellPage
            // 
            this.sellPage.Controls.Add(this.sellPricesListView);
            this.sellPage.Location = new Point(4, 25);
            this.sellPage.Margin = new Padding(0);
            this.sellPage.Name = "sellPage";
            this.sellPage.Size = new Size(889, 121);
            this.sellPage.TabIndex = 0;
            this.sellPage.Text = "Sell Orders";
            // 
            // sellPricesListView
            // 
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRegionColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsOwnerColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceRatioColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceMaxColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRemainVolColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsQuantityColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsProfitColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRoiColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsAvgTradeVolColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsAvgTradePriceColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsFillColumn);
            this.sellPricesListView.BorderStyle = BorderStyle.None;
            this.sellPricesListView.Columns.AddRange(new ColumnHeader[] {
            this.sellOptionsRegionColumn,
            this.sellOptionsOwnerColumn,
            this.sellOptionsPriceColumn,
            this.sellOptionsQuantityColumn,
            this.sellOptionsProfitColumn,
            this.sellOptionsRoiColumn,
            this.sellOptionsPriceRatioColumn,
            this.sellOptionsPriceMaxColumn,
            this.sellOptionsAvgTradeVolColumn,
            this.sellOptionsAvgTradePriceColumn,
            this.sellOptionsFillColumn});
            this.sellPricesListView.Dock = DockStyle.Fill;
            this.sellPricesListView.EmptyListMsg = "select a product to view price options";
            this.sellPricesListView.FullRowSelect = true;
            this.sellPricesListView.Location = new Point(0, 0);
            this.sellPricesListView.Margin = new Padding(1);
            this.sellPricesListView.Name = "sellPricesListView";
            this.sellPricesListView.ShowCommandMenuOnRightClick = true;
            this.sellPricesListView.ShowGroups = false;
            this.sellPricesListView.ShowItemCountOnGroups = true;
            this.sellPricesListView.ShowItemToolTips = true;
            this.sellPricesListView.Size = new Size(889, 121);
            this.sellPricesListView.Sorting = SortOrder.Descending;
            this.sellPricesListView.TabIndex = 5;
            this.sellPricesListView.UseFilterIndicator = true;
            this.sellPricesListView.UseFiltering = true;
            this.sellPricesListView.View = View.Details;
            this.sellPricesListView.VirtualMode = true;
            // 
            // sellOptionsRegionColumn
            // 
            this.sellOptionsRegionColumn.AspectName = "Region";
            this.sellOptionsRegionColumn.MinimumWidth = 110;
            this.sellOptionsRegionColumn.Text = "Region";
            this.sellOptionsRegionColumn.Width = 110;
            // 
            // sellOptionsOwnerColumn
            // 
            this.sellOptionsOwnerColumn.AspectName = "Owner";
            this.sellOptionsOwnerColumn.IsVisible = false;
            this.sellOptionsOwnerColumn.MinimumWidth = 100;
            this.sellOptionsOwnerColumn.Text = "Owner";
            this.sellOptionsOwnerColumn.Width = 100;
            // 
            // sellOptionsPriceColumn
            // 
            this.sellOptionsPriceColumn.AspectName = "Price";
            this.sellOptionsPriceColumn.AspectToStringFormat = "{0:#,0.##}";
            this.sellOptionsPriceColumn.MinimumWidth = 100;
            this.sellOptionsPriceColumn.Text = "Sell Price";
            this.sellOptionsPriceColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsPriceColumn.Width = 100;
            // 
            // sellOptionsPriceRatioColumn
            // 
            this.sellOptionsPriceRatioColumn.AspectName = "PriceRatio";
            this.sellOptionsPriceRatioColumn.AspectToStringFormat = "{0:p1}";
            this.sellOptionsPriceRatioColumn.HeaderTextAlign = HorizontalAlignment.Center;
            this.sellOptionsPriceRatioColumn.MinimumWidth = 80;
            this.sellOptionsPriceRatioColumn.Text = "Above";
            this.sellOptionsPriceRatioColumn.TextAlign = HorizontalAlignment.Center;
            this.sellOptionsPriceRatioColumn.Width = 80;
            // 
            // sellOptionsPriceMaxColumn
            // 
            this.sellOptionsPriceMaxColumn.AspectName = "HistoricMax";
            this.sellOptionsPriceMaxColumn.AspectToStringFormat = "{0:#,0.##}";
            this.sellOptionsPriceMaxColumn.MinimumWidth = 100;
            this.sellOptionsPriceMaxColumn.Text = "180d Max";
            this.sellOptionsPriceMaxColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsPriceMaxColumn.Width = 100;
            // 
            // sellOptionsRemainVolColumn
            // 
            this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.sellOptionsRemainVolColumn.IsVisible = false;
            this.sellOptionsRemainVolColumn.Text = "Remaining";
            this.sellOptionsRemainVolColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // sellOptionsQuantityColumn
            // 
            this.sellOptionsQuantityColumn.AspectName = "Quantity";
            this.sellOptionsQuantityColumn.MinimumWidth = 90;
            this.sellOptionsQuantityColumn.Text = "Quantity";
            this.sellOptionsQuantityColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsQuantityColumn.Width = 90;
            // 
            // sellOptionsProfitColumn
            // 
            this.sellOptionsProfitColumn.AspectName = "Profit";
            this.sellOptionsProfitColumn.AspectToStringFormat = "{0:#,0.##}";
            this.sellOptionsProfitColumn.MinimumWidth = 80;
            this.sellOptionsProfitColumn.Text = "Profit";
            this.sellOptionsProfitColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsProfitColumn.Width = 80;
            // 
            // sellOptionsRoiColumn
            // 
            this.sellOptionsRoiColumn.AspectName = "Roi";
            this.sellOptionsRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellOptionsRoiColumn.MinimumWidth = 80;
            this.sellOptionsRoiColumn.Text = "ROI";
            this.sellOptionsRoiColumn.TextAlign = HorizontalAlignment.Center;
            this.sellOptionsRoiColumn.Width = 80;
            // 
            // sellOptionsAvgTradeVolColumn
            // 
            this.sellOptionsAvgTradeVolColumn.AspectName = "AvgVol";
            this.sellOptionsAvgTradeVolColumn.AspectToStringFormat = "{0:#,0.#}";
            this.sellOptionsAvgTradeVolColumn.MinimumWidth = 120;
            this.sellOptionsAvgTradeVolColumn.Text = "B+S vol/day";
            this.sellOptionsAvgTradeVolColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsAvgTradeVolColumn.Width = 120;
            // 
            // sellOptionsAvgTradePriceColumn
            // 
            this.sellOptionsAvgTradePriceColumn.AspectName = "AvgPrice";
            this.sellOptionsAvgTradePriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellOptionsAvgTradePriceColumn.MinimumWidth = 100;
            this.sellOptionsAvgTradePriceColumn.Text = "Avg price";
            this.sellOptionsAvgTradePriceColumn.TextAlign = HorizontalAlignment.Right;
            this.sellOptionsAvgTradePriceColumn.Width = 100;
            // 
            // sellOptionsFillColumn
            // 
            this.sellOptionsFillColumn.FillsFreeSpace = true;
            this.sellOptionsFillColumn.IsVisible = false;
            this.sellOptionsFillColumn.Text = "";
            // 
            // buyPage
            // 
            this.buyPage.Controls.Add(this.buyPricesListView);
            this.buyPage.Location = new Point(4, 25);
            this.buyPage.Margin = new Padding(0);
            this.buyPage.Name = "buyPage";
            this.buyPage.Size = new Size(889, 121);
            this.buyPage.TabIndex = 1;
            this.buyPage.Text = "Buy Orders";
            // 
            // buyPricesListView
            // 
            this.buyPricesListView.AllColumns.Add(this.buyOptionsRegionColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsOwnerColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsPriceColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsPriceRatioColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsPriceMinColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsRemainVolColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsQuantityColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsProfitColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsRoiColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsAvgTradeVolColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsAvgTradePriceColumn);
            this.buyPricesListView.AllColumns.Add(this.buyOptionsFillColumn);
            this.buyPricesListView.BorderStyle = BorderStyle.None;
            this.buyPricesListView.Columns.AddRange(new ColumnHeader[] {
            this.buyOptionsRegionColumn,
            this.buyOptionsOwnerColumn,
            this.buyOptionsPriceColumn,
            this.buyOptionsQuantityColumn,
            this.buyOptionsProfitColumn,
            this.buyOptionsRoiColumn,
            this.buyOptionsPriceRatioColumn,
            this.buyOptionsPriceMinColumn,
            this.buyOptionsAvgTradeVolColumn,
            this.buyOptionsAvgTradePriceColumn,
            this.buyOptionsFillColumn});
            this.buyPricesListView.Dock = DockStyle.Fill;
            this.buyPricesListView.EmptyListMsg = "select a product to view price options";
            this.buyPricesListView.FullRowSelect = true;
            this.buyPricesListView.Location = new Point(0, 0);
            this.buyPricesListView.Margin = new Padding(1);
            this.buyPricesListView.Name = "buyPricesListView";
            this.buyPricesListView.ShowCommandMenuOnRightClick = true;
            this.buyPricesListView.ShowGroups = false;
            this.buyPricesListView.ShowItemCountOnGroups = true;
            this.buyPricesListView.ShowItemToolTips = true;
            this.buyPricesListView.Size = new Size(889, 121);
            this.buyPricesListView.Sorting = SortOrder.Descending;
            this.buyPricesListView.TabIndex = 5;
            this.buyPricesListView.UseFilterIndicator = true;
            this.buyPricesListView.UseFiltering = true;
            this.buyPricesListView.View = View.Details;
            this.buyPricesListView.VirtualMode = true;
            // 
            // buyOptionsRegionColumn
            // 
            this.buyOptionsRegionColumn.AspectName = "Region";
            this.buyOptionsRegionColumn.MinimumWidth = 110;
            this.buyOptionsRegionColumn.Text = "Region";
            this.buyOptionsRegionColumn.Width = 110;
            // 
            // buyOptionsOwnerColumn
            // 
            this.buyOptionsOwnerColumn.AspectName = "Owner";
            this.buyOptionsOwnerColumn.IsVisible = false;
            this.buyOptionsOwnerColumn.MinimumWidth = 100;
            this.buyOptionsOwnerColumn.Text = "Owner";
            this.buyOptionsOwnerColumn.Width = 100;
            // 
            // buyOptionsPriceColumn
            // 
            this.buyOptionsPriceColumn.AspectName = "Price";
            this.buyOptionsPriceColumn.AspectToStringFormat = "{0:#,0.##}";
            this.buyOptionsPriceColumn.MinimumWidth = 100;
            this.buyOptionsPriceColumn.Text = "Buy Price";
            this.buyOptionsPriceColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsPriceColumn.Width = 100;
            // 
            // buyOptionsPriceRatioColumn
            // 
            this.buyOptionsPriceRatioColumn.AspectName = "PriceRatio";
            this.buyOptionsPriceRatioColumn.AspectToStringFormat = "{0:p1}";
            this.buyOptionsPriceRatioColumn.HeaderTextAlign = HorizontalAlignment.Center;
            this.buyOptionsPriceRatioColumn.MinimumWidth = 80;
            this.buyOptionsPriceRatioColumn.Text = "Below";
            this.buyOptionsPriceRatioColumn.TextAlign = HorizontalAlignment.Center;
            this.buyOptionsPriceRatioColumn.Width = 80;
            // 
            // buyOptionsPriceMinColumn
            // 
            this.buyOptionsPriceMinColumn.AspectName = "HistoricMax";
            this.buyOptionsPriceMinColumn.AspectToStringFormat = "{0:#,0.##}";
            this.buyOptionsPriceMinColumn.MinimumWidth = 100;
            this.buyOptionsPriceMinColumn.Text = "180d Min";
            this.buyOptionsPriceMinColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsPriceMinColumn.Width = 100;
            // 
            // buyOptionsRemainVolColumn
            // 
            this.buyOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.buyOptionsRemainVolColumn.IsVisible = false;
            this.buyOptionsRemainVolColumn.Text = "Remaining";
            this.buyOptionsRemainVolColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // buyOptionsQuantityColumn
            // 
            this.buyOptionsQuantityColumn.AspectName = "Quantity";
            this.buyOptionsQuantityColumn.MinimumWidth = 90;
            this.buyOptionsQuantityColumn.Text = "Quantity";
            this.buyOptionsQuantityColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsQuantityColumn.Width = 90;
            // 
            // buyOptionsProfitColumn
            // 
            this.buyOptionsProfitColumn.AspectName = "Profit";
            this.buyOptionsProfitColumn.AspectToStringFormat = "{0:#,0.##}";
            this.buyOptionsProfitColumn.MinimumWidth = 80;
            this.buyOptionsProfitColumn.Text = "Savings";
            this.buyOptionsProfitColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsProfitColumn.Width = 80;
            // 
            // buyOptionsRoiColumn
            // 
            this.buyOptionsRoiColumn.AspectName = "Roi";
            this.buyOptionsRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            this.buyOptionsRoiColumn.MinimumWidth = 80;
            this.buyOptionsRoiColumn.Text = "ROI";
            this.buyOptionsRoiColumn.TextAlign = HorizontalAlignment.Center;
            this.buyOptionsRoiColumn.Width = 80;
            // 
            // buyOptionsAvgTradeVolColumn
            // 
            this.buyOptionsAvgTradeVolColumn.AspectName = "AvgVol";
            this.buyOptionsAvgTradeVolColumn.AspectToStringFormat = "{0:#,0.#}";
            this.buyOptionsAvgTradeVolColumn.MinimumWidth = 120;
            this.buyOptionsAvgTradeVolColumn.Text = "B+S vol/day";
            this.buyOptionsAvgTradeVolColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsAvgTradeVolColumn.Width = 120;
            // 
            // buyOptionsAvgTradePriceColumn
            // 
            this.buyOptionsAvgTradePriceColumn.AspectName = "AvgPrice";
            this.buyOptionsAvgTradePriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.buyOptionsAvgTradePriceColumn.MinimumWidth = 100;
            this.buyOptionsAvgTradePriceColumn.Text = "Avg price";
            this.buyOptionsAvgTradePriceColumn.TextAlign = HorizontalAlignment.Right;
            this.buyOptionsAvgTradePriceColumn.Width = 100;
            // 
            // buyOptionsFillColumn
            // 
            this.buyOptionsFillColumn.FillsFreeSpace = true;
            this.buyOptionsFillColumn.IsVisible = false;
            this.buyOptionsFillColumn.Text = "";
            // 
            // shoppingPage
            // 
            this.shoppingPage.Controls.Add(this.shoppingTreeView);
            this.shoppingPage.Location = new Point(4, 25);
            this.shoppingPage.Margin = new Padding(0);
            this.shoppingPage.Name = "shoppingPage";
            this.shoppingPage.Size = new Size(889, 121);
            this.shoppingPage.TabIndex = 2;
            this.shoppingPage.Text = "Shopping List";
            this.shoppingPage.UseVisualStyleBackColor = true;
            // 
            // shoppingTreeView
            // 
            this.shoppingTreeView.AllColumns.Add(this.shoppingNameColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingQuantityColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingUnitSizeColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingTotalVolumeColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingUnitPriceColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingValueColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingHaveColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingBuyColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingCostColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingBuyVolumeColumn);
            this.shoppingTreeView.AllColumns.Add(this.shoppingFillColumn);
            this.shoppingTreeView.BorderStyle = BorderStyle.None;
            this.shoppingTreeView.Columns.AddRange(new ColumnHeader[] {
            this.shoppingNameColumn,
            this.shoppingQuantityColumn,
            this.shoppingUnitSizeColumn,
            this.shoppingTotalVolumeColumn,
            this.shoppingUnitPriceColumn,
            this.shoppingValueColumn,
            this.shoppingHaveColumn,
            this.shoppingBuyColumn,
            this.shoppingCostColumn,
            this.shoppingBuyVolumeColumn,
            this.shoppingFillColumn});
            this.shoppingTreeView.Dock = DockStyle.Fill;
            this.shoppingTreeView.EmptyListMsg = "no item selected";
            this.shoppingTreeView.FullRowSelect = true;
            this.shoppingTreeView.IncludeColumnHeadersInCopy = true;
            this.shoppingTreeView.Location = new Point(0, 0);
            this.shoppingTreeView.Margin = new Padding(1);
            this.shoppingTreeView.Name = "shoppingTreeView";
            this.shoppingTreeView.ShowCommandMenuOnRightClick = true;
            this.shoppingTreeView.ShowGroups = false;
            this.shoppingTreeView.ShowItemCountOnGroups = true;
            this.shoppingTreeView.ShowItemToolTips = true;
            this.shoppingTreeView.Size = new Size(889, 121);
            this.shoppingTreeView.Sorting = SortOrder.Descending;
            this.shoppingTreeView.TabIndex = 5;
            this.shoppingTreeView.UseFilterIndicator = true;
            this.shoppingTreeView.UseFiltering = true;
            this.shoppingTreeView.View = View.Details;
            this.shoppingTreeView.VirtualMode = true;
            this.shoppingTreeView.CellRightClick += new EventHandler<CellRightClickEventArgs>(ShoppingTreeView_CellRightClick);
            // 
            // shoppingNameColumn
            // 
            this.shoppingNameColumn.AspectName = "Name";
            this.shoppingNameColumn.Hideable = false;
            this.shoppingNameColumn.MinimumWidth = 300;
            this.shoppingNameColumn.Text = "Item Name";
            this.shoppingNameColumn.Width = 300;
            // 
            // shoppingQuantityColumn
            // 
            this.shoppingQuantityColumn.AspectName = "Quantity";
            this.shoppingQuantityColumn.AspectToStringFormat = "{0:#,#.#}";
            this.shoppingQuantityColumn.MinimumWidth = 100;
            this.shoppingQuantityColumn.Text = "Req. Quantity";
            this.shoppingQuantityColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingQuantityColumn.Width = 100;
            // 
            // shoppingUnitSizeColumn
            // 
            this.shoppingUnitSizeColumn.AspectName = "UnitSize";
            this.shoppingUnitSizeColumn.AspectToStringFormat = "{0:#,#.##}";
            this.shoppingUnitSizeColumn.MinimumWidth = 100;
            this.shoppingUnitSizeColumn.Text = "Unit Size";
            this.shoppingUnitSizeColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingUnitSizeColumn.Width = 100;
            // 
            // shoppingTotalVolumeColumn
            // 
            this.shoppingTotalVolumeColumn.AspectName = "TotalVolume";
            this.shoppingTotalVolumeColumn.AspectToStringFormat = "{0:#,#.#}";
            this.shoppingTotalVolumeColumn.MinimumWidth = 100;
            this.shoppingTotalVolumeColumn.Text = "Total m3";
            this.shoppingTotalVolumeColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingTotalVolumeColumn.Width = 100;
            // 
            // shoppingUnitPriceColumn
            // 
            this.shoppingUnitPriceColumn.AspectName = "UnitPrice";
            this.shoppingUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.shoppingUnitPriceColumn.Hideable = false;
            this.shoppingUnitPriceColumn.MinimumWidth = 100;
            this.shoppingUnitPriceColumn.Text = "Unit Price";
            this.shoppingUnitPriceColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingUnitPriceColumn.Width = 100;
            // 
            // shoppingValueColumn
            // 
            this.shoppingValueColumn.AspectName = "Value";
            this.shoppingValueColumn.AspectToStringFormat = "{0:#,0.00}";
            this.shoppingValueColumn.Hideable = false;
            this.shoppingValueColumn.Text = "Value";
            this.shoppingValueColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // shoppingHaveColumn
            // 
            this.shoppingHaveColumn.AspectName = "Have";
            this.shoppingHaveColumn.AspectToStringFormat = "{0:#,#.#}";
            this.shoppingHaveColumn.MinimumWidth = 200;
            this.shoppingHaveColumn.Text = "Warehouse";
            this.shoppingHaveColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingHaveColumn.Width = 200;
            // 
            // shoppingBuyColumn
            // 
            this.shoppingBuyColumn.AspectName = "Buy";
            this.shoppingBuyColumn.AspectToStringFormat = "{0:#,#.#}";
            this.shoppingBuyColumn.MinimumWidth = 100;
            this.shoppingBuyColumn.Text = "Delta Quantity";
            this.shoppingBuyColumn.TextAlign = HorizontalAlignment.Right;
            this.shoppingBuyColumn.Width = 100;
            // 
            // shoppingCostColumn
            // 
            this.shoppingCostColumn.AspectName = "Cost";
            this.shoppingCostColumn.AspectToStringFormat = "{0:#,0.00}";
            this.shoppingCostColumn.Hideable = false;
            this.shoppingCostColumn.Text = "Delta Cost";
            this.shoppingCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // shoppingBuyVolumeColumn
            // 
            this.shoppingBuyVolumeColumn.AspectName = "BuyVolume";
            this.shoppingBuyVolumeColumn.AspectToStringFormat = "{0:#,0.00}";
            this.shoppingBuyVolumeColumn.Hideable = false;
            this.shoppingBuyVolumeColumn.Text = "Delta m3";
            this.shoppingBuyVolumeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // shoppingFillColumn
            // 
            this.shoppingFillColumn.FillsFreeSpace = true;
            this.shoppingFillColumn.IsVisible = false;
            this.shoppingFillColumn.Text = "";
            // 
            // warehouseSplitter
            // 
            this.warehouseSplitter.Location = new Point(394, 0);
            this.warehouseSplitter.Margin = new Padding(0);
            this.warehouseSplitter.Name = "warehouseSplitter";
            this.warehouseSplitter.Size = new Size(3, 150);
            this.warehouseSplitter.TabIndex = 7;
            this.warehouseSplitter.TabStop = false;
            // 
            // warehousePanel
            // 
            this.warehousePanel.BackColor = Color.FromArgb(32, 32, 32);
            this.warehousePanel.Dock = DockStyle.Left;
            this.warehousePanel.Location = new Point(0, 0);
            this.warehousePanel.Margin = new Padding(0);
            this.warehousePanel.Name = "warehousePanel";
            this.warehousePanel.ProdLedger = true;
            this.warehousePanel.Size = new Size(394, 150);
            this.warehousePanel.TabIndex = 6;
            // 
            // profilesPage
            // 
            this.profilesPage.Location = new Point(4, 25);
            this.profilesPage.Margin = new Padding(0);
            this.profilesPage.Name = "profilesPage";
            this.profilesPage.Size = new Size(1294, 580);
            this.profilesPage.TabIndex = 2;
            this.profilesPage.Text = "Manufacturing Profiles";
            this.profilesPage.UseVisualStyleBackColor = true;
            // 
            // blacklistPage
            // 
            this.blacklistPage.Location = new Point(4, 25);
            this.blacklistPage.Margin = new Padding(0);
            this.blacklistPage.Name = "blacklistPage";
            this.blacklistPage.Size = new Size(1294, 580);
            this.blacklistPage.TabIndex = 5;
            this.blacklistPage.Text = "Blacklist";
            this.toolTip.SetToolTip(this.blacklistPage, "Always Buy");
            this.blacklistPage.UseVisualStyleBackColor = true;
            // 
            // whitelistPage
            // 
            this.whitelistPage.Location = new Point(4, 25);
            this.whitelistPage.Margin = new Padding(0);
            this.whitelistPage.Name = "whitelistPage";
            this.whitelistPage.Size = new Size(1294, 580);
            this.whitelistPage.TabIndex = 6;
            this.whitelistPage.Text = "Whitelist";
            this.toolTip.SetToolTip(this.whitelistPage, "Always Make or Never Buy");
            this.whitelistPage.UseVisualStyleBackColor = true;
            // 
            // favoritesPage
            // 
            this.favoritesPage.Location = new Point(4, 25);
            this.favoritesPage.Margin = new Padding(0);
            this.favoritesPage.Name = "favoritesPage";
            this.favoritesPage.Size = new Size(1294, 580);
            this.favoritesPage.TabIndex = 7;
            this.favoritesPage.Text = "Favorites";
            this.toolTip.SetToolTip(this.favoritesPage, "Favorites");
            this.favoritesPage.UseVisualStyleBackColor = true;
            // 
            // priceOverridesPage
            // 
            this.priceOverridesPage.Location = new Point(4, 25);
            this.priceOverridesPage.Margin = new Padding(0);
            this.priceOverridesPage.Name = "priceOverridesPage";
            this.priceOverridesPage.Size = new Size(1294, 580);
            this.priceOverridesPage.TabIndex = 8;
            this.priceOverridesPage.Text = "Price Overrides";
            this.toolTip.SetToolTip(this.priceOverridesPage, "Sets the price of an item you build or buy");
            this.priceOverridesPage.UseVisualStyleBackColor = true;
        }

        #endregion
    }
}
