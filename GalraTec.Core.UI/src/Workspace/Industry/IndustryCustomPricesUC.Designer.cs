namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class IndustryCustomPricesUC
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
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            blacklistBrowserPanel = new System.Windows.Forms.TableLayoutPanel();
            groupBrowserTreeView = new Shared.MarketGroupBrowser();
            blacklistTitleLabel = new System.Windows.Forms.Label();
            blacklistBrowserSplitter = new System.Windows.Forms.Splitter();
            blackHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            searchBox = new System.Windows.Forms.TextBox();
            listView = new BrightIdeasSoftware.FastObjectListView();
            listProductColumn = new BrightIdeasSoftware.OLVColumn();
            listBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
            listSellPriceColumn = new BrightIdeasSoftware.OLVColumn();
            listGroupColumn = new BrightIdeasSoftware.OLVColumn();
            listCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            listMetaGroupColumn = new BrightIdeasSoftware.OLVColumn();
            listRemoveColumn = new BrightIdeasSoftware.OLVColumn();
            listFillColumn = new BrightIdeasSoftware.OLVColumn();
            browserContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            browserAddGroupItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            browserRemoveGroupItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            listContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            listRemoveSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            searchBoxTimer = new System.Windows.Forms.Timer(components);
            blacklistBrowserPanel.SuspendLayout();
            blackHeaderPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listView).BeginInit();
            browserContextMenu.SuspendLayout();
            listContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // blacklistBrowserPanel
            // 
            blacklistBrowserPanel.ColumnCount = 1;
            blacklistBrowserPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            blacklistBrowserPanel.Controls.Add(groupBrowserTreeView, 0, 3);
            blacklistBrowserPanel.Controls.Add(blacklistTitleLabel, 0, 1);
            blacklistBrowserPanel.Dock = System.Windows.Forms.DockStyle.Left;
            blacklistBrowserPanel.Location = new System.Drawing.Point(0, 0);
            blacklistBrowserPanel.Margin = new System.Windows.Forms.Padding(0);
            blacklistBrowserPanel.MinimumSize = new System.Drawing.Size(210, 0);
            blacklistBrowserPanel.Name = "blacklistBrowserPanel";
            blacklistBrowserPanel.RowCount = 4;
            blacklistBrowserPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            blacklistBrowserPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            blacklistBrowserPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            blacklistBrowserPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            blacklistBrowserPanel.Size = new System.Drawing.Size(250, 511);
            blacklistBrowserPanel.TabIndex = 10;
            // 
            // groupBrowserTreeView
            // 
            groupBrowserTreeView.AutoExpand = false;
            groupBrowserTreeView.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            groupBrowserTreeView.BrowserRoots = null;
            groupBrowserTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBrowserTreeView.DropDownItems = null;
            groupBrowserTreeView.EmptyListMessage = "loading...";
            groupBrowserTreeView.Location = new System.Drawing.Point(0, 25);
            groupBrowserTreeView.Margin = new System.Windows.Forms.Padding(0);
            groupBrowserTreeView.Name = "groupBrowserTreeView";
            groupBrowserTreeView.Size = new System.Drawing.Size(250, 486);
            groupBrowserTreeView.TabIndex = 3;
            // 
            // blacklistTitleLabel
            // 
            blacklistTitleLabel.AutoSize = true;
            blacklistTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            blacklistTitleLabel.Location = new System.Drawing.Point(3, 5);
            blacklistTitleLabel.Name = "blacklistTitleLabel";
            blacklistTitleLabel.Size = new System.Drawing.Size(244, 15);
            blacklistTitleLabel.TabIndex = 4;
            blacklistTitleLabel.Text = "Add/Remove Groups or Items";
            // 
            // blacklistBrowserSplitter
            // 
            blacklistBrowserSplitter.Location = new System.Drawing.Point(250, 0);
            blacklistBrowserSplitter.Margin = new System.Windows.Forms.Padding(0);
            blacklistBrowserSplitter.Name = "blacklistBrowserSplitter";
            blacklistBrowserSplitter.Size = new System.Drawing.Size(5, 511);
            blacklistBrowserSplitter.TabIndex = 11;
            blacklistBrowserSplitter.TabStop = false;
            // 
            // blackHeaderPanel
            // 
            blackHeaderPanel.AutoSize = true;
            blackHeaderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            blackHeaderPanel.ColumnCount = 9;
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            blackHeaderPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            blackHeaderPanel.Controls.Add(searchBox, 1, 1);
            blackHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            blackHeaderPanel.Location = new System.Drawing.Point(255, 0);
            blackHeaderPanel.Name = "blackHeaderPanel";
            blackHeaderPanel.RowCount = 3;
            blackHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            blackHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            blackHeaderPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            blackHeaderPanel.Size = new System.Drawing.Size(640, 33);
            blackHeaderPanel.TabIndex = 12;
            // 
            // searchBox
            // 
            searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            searchBox.Dock = System.Windows.Forms.DockStyle.Fill;
            searchBox.Location = new System.Drawing.Point(12, 7);
            searchBox.Margin = new System.Windows.Forms.Padding(7, 2, 5, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search custom prices";
            searchBox.Size = new System.Drawing.Size(300, 23);
            searchBox.TabIndex = 101;
            searchBox.TabStop = false;
            // 
            // listView
            // 
            listView.AllColumns.Add(listProductColumn);
            listView.AllColumns.Add(listBuyPriceColumn);
            listView.AllColumns.Add(listSellPriceColumn);
            listView.AllColumns.Add(listGroupColumn);
            listView.AllColumns.Add(listCategoryColumn);
            listView.AllColumns.Add(listMetaGroupColumn);
            listView.AllColumns.Add(listRemoveColumn);
            listView.AllColumns.Add(listFillColumn);
            listView.AllowColumnReorder = true;
            listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { listProductColumn, listBuyPriceColumn, listSellPriceColumn, listGroupColumn, listCategoryColumn, listMetaGroupColumn, listRemoveColumn, listFillColumn });
            listView.Dock = System.Windows.Forms.DockStyle.Fill;
            listView.EmptyListMsg = "no products found";
            listView.FullRowSelect = true;
            listView.IncludeColumnHeadersInCopy = true;
            listView.Location = new System.Drawing.Point(255, 33);
            listView.Margin = new System.Windows.Forms.Padding(2);
            listView.Name = "listView";
            listView.ShowCommandMenuOnRightClick = true;
            listView.ShowGroups = false;
            listView.Size = new System.Drawing.Size(640, 478);
            listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            listView.TabIndex = 13;
            listView.TriggerCellOverEventsWhenOverHeader = false;
            listView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            listView.UseFilterIndicator = true;
            listView.UseFiltering = true;
            listView.UseOverlays = false;
            listView.View = System.Windows.Forms.View.Details;
            listView.VirtualMode = true;
            // 
            // listProductColumn
            // 
            listProductColumn.AspectName = "Name";
            listProductColumn.MinimumWidth = 200;
            listProductColumn.Text = "Product";
            listProductColumn.Width = 200;
            // 
            // listBuyPriceColumn
            // 
            listBuyPriceColumn.AspectName = "BuyPrice";
            listBuyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            listBuyPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            listBuyPriceColumn.MinimumWidth = 130;
            listBuyPriceColumn.Text = "Buy Price";
            listBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listSellPriceColumn
            // 
            listSellPriceColumn.AspectName = "SellPrice";
            listSellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            listSellPriceColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            listSellPriceColumn.MinimumWidth = 130;
            listSellPriceColumn.Text = "Sell Price";
            listSellPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // listGroupColumn
            // 
            listGroupColumn.AspectName = "Group";
            listGroupColumn.MinimumWidth = 100;
            listGroupColumn.Text = "Group";
            listGroupColumn.Width = 100;
            // 
            // listCategoryColumn
            // 
            listCategoryColumn.AspectName = "Category";
            listCategoryColumn.MinimumWidth = 100;
            listCategoryColumn.Text = "Category";
            listCategoryColumn.Width = 100;
            // 
            // listMetaGroupColumn
            // 
            listMetaGroupColumn.AspectName = "MetaGroup";
            listMetaGroupColumn.MinimumWidth = 120;
            listMetaGroupColumn.Text = "Meta Group";
            listMetaGroupColumn.Width = 120;
            // 
            // listRemoveColumn
            // 
            listRemoveColumn.AspectName = "Remove";
            listRemoveColumn.Hideable = false;
            listRemoveColumn.Hyperlink = true;
            listRemoveColumn.MinimumWidth = 100;
            listRemoveColumn.Sortable = false;
            listRemoveColumn.Text = "Remove?";
            listRemoveColumn.UseFiltering = false;
            listRemoveColumn.Width = 100;
            // 
            // listFillColumn
            // 
            listFillColumn.FillsFreeSpace = true;
            listFillColumn.Groupable = false;
            listFillColumn.Hideable = false;
            listFillColumn.Searchable = false;
            listFillColumn.ShowTextInHeader = false;
            listFillColumn.Sortable = false;
            listFillColumn.Text = "Fill column";
            listFillColumn.UseFiltering = false;
            // 
            // browserContextMenu
            // 
            browserContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { browserAddGroupItemsMenuItem, browserRemoveGroupItemsMenuItem });
            browserContextMenu.Name = "blacklistContextMenu";
            browserContextMenu.Size = new System.Drawing.Size(199, 48);
            // 
            // browserAddGroupItemsMenuItem
            // 
            browserAddGroupItemsMenuItem.Name = "browserAddGroupItemsMenuItem";
            browserAddGroupItemsMenuItem.Size = new System.Drawing.Size(198, 22);
            browserAddGroupItemsMenuItem.Text = "Add To Price List";
            // 
            // browserRemoveGroupItemsMenuItem
            // 
            browserRemoveGroupItemsMenuItem.Name = "browserRemoveGroupItemsMenuItem";
            browserRemoveGroupItemsMenuItem.Size = new System.Drawing.Size(198, 22);
            browserRemoveGroupItemsMenuItem.Text = "Remove From Price List";
            // 
            // listContextMenu
            // 
            listContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { listRemoveSelectedMenuItem });
            listContextMenu.Name = "blacklistContextMenu";
            listContextMenu.Size = new System.Drawing.Size(197, 26);
            // 
            // listRemoveSelectedMenuItem
            // 
            listRemoveSelectedMenuItem.Name = "listRemoveSelectedMenuItem";
            listRemoveSelectedMenuItem.Size = new System.Drawing.Size(196, 22);
            listRemoveSelectedMenuItem.Text = "Remove Selected Items";
            // 
            // IndustryCustomPricesUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(listView);
            Controls.Add(blackHeaderPanel);
            Controls.Add(blacklistBrowserSplitter);
            Controls.Add(blacklistBrowserPanel);
            Name = "IndustryCustomPricesUC";
            Size = new System.Drawing.Size(895, 511);
            blacklistBrowserPanel.ResumeLayout(false);
            blacklistBrowserPanel.PerformLayout();
            blackHeaderPanel.ResumeLayout(false);
            blackHeaderPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)listView).EndInit();
            browserContextMenu.ResumeLayout(false);
            listContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel blacklistBrowserPanel;
        private Shared.MarketGroupBrowser groupBrowserTreeView;
        private System.Windows.Forms.Label blacklistTitleLabel;
        private System.Windows.Forms.Splitter blacklistBrowserSplitter;
        private System.Windows.Forms.TableLayoutPanel blackHeaderPanel;
        private System.Windows.Forms.TextBox searchBox;
        private BrightIdeasSoftware.FastObjectListView listView;
        private BrightIdeasSoftware.OLVColumn listProductColumn;
        private BrightIdeasSoftware.OLVColumn listGroupColumn;
        private BrightIdeasSoftware.OLVColumn listCategoryColumn;
        private BrightIdeasSoftware.OLVColumn listMetaGroupColumn;
        private BrightIdeasSoftware.OLVColumn listRemoveColumn;
        private BrightIdeasSoftware.OLVColumn listFillColumn;
        private System.Windows.Forms.ContextMenuStrip browserContextMenu;
        private System.Windows.Forms.ToolStripMenuItem browserAddGroupItemsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browserRemoveGroupItemsMenuItem;
        private System.Windows.Forms.ContextMenuStrip listContextMenu;
        private System.Windows.Forms.ToolStripMenuItem listRemoveSelectedMenuItem;
        private BrightIdeasSoftware.OLVColumn listBuyPriceColumn;
        private BrightIdeasSoftware.OLVColumn listSellPriceColumn;
        private System.Windows.Forms.Timer searchBoxTimer;
    }
}
