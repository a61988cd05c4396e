namespace GalraTec.Core.UI.Workspace.Shared;

partial class TypeListUC
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        listBrowserPanel = new TableLayoutPanel();
        groupBrowserTreeView = new MarketGroupBrowser();
        titleLabel = new Label();
        listBrowserSplitter = new Splitter();
        listHeaderPanel = new TableLayoutPanel();
        searchBox = new TextBox();
        listView = new BrightIdeasSoftware.FastObjectListView();
        nameColumn = new BrightIdeasSoftware.OLVColumn();
        groupColumn = new BrightIdeasSoftware.OLVColumn();
        categoryColumn = new BrightIdeasSoftware.OLVColumn();
        metaGroupColumn = new BrightIdeasSoftware.OLVColumn();
        removeActionColumn = new BrightIdeasSoftware.OLVColumn();
        fillColumn = new BrightIdeasSoftware.OLVColumn();
        browserContextMenu = new ContextMenuStrip(components);
        browserAddGroupItemsMenuItem = new ToolStripMenuItem();
        browserRemoveGroupItemsMenuItem = new ToolStripMenuItem();
        listContextMenu = new ContextMenuStrip(components);
        listRemoveSelectedMenuItem = new ToolStripMenuItem();
        searchBoxTimer = new System.Windows.Forms.Timer(components);
        listBrowserPanel.SuspendLayout();
        listHeaderPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)listView).BeginInit();
        browserContextMenu.SuspendLayout();
        listContextMenu.SuspendLayout();
        SuspendLayout();
        // 
        // listBrowserPanel
        // 
        listBrowserPanel.ColumnCount = 1;
        listBrowserPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        listBrowserPanel.Controls.Add(groupBrowserTreeView, 0, 3);
        listBrowserPanel.Controls.Add(titleLabel, 0, 1);
        listBrowserPanel.Dock = DockStyle.Left;
        listBrowserPanel.Location = new Point(0, 0);
        listBrowserPanel.Margin = new Padding(0);
        listBrowserPanel.MinimumSize = new Size(210, 0);
        listBrowserPanel.Name = "listBrowserPanel";
        listBrowserPanel.RowCount = 4;
        listBrowserPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        listBrowserPanel.RowStyles.Add(new RowStyle());
        listBrowserPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        listBrowserPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        listBrowserPanel.Size = new Size(250, 511);
        listBrowserPanel.TabIndex = 10;
        // 
        // groupBrowserTreeView
        // 
        groupBrowserTreeView.AutoExpand = false;
        groupBrowserTreeView.BackColor = Color.FromArgb(32, 32, 32);
        groupBrowserTreeView.Dock = DockStyle.Fill;
        groupBrowserTreeView.EmptyListMessage = "loading...";
        groupBrowserTreeView.Location = new Point(0, 25);
        groupBrowserTreeView.Margin = new Padding(0);
        groupBrowserTreeView.Name = "groupBrowserTreeView";
        groupBrowserTreeView.Size = new Size(250, 486);
        groupBrowserTreeView.TabIndex = 3;
        // 
        // titleLabel
        // 
        titleLabel.AutoSize = true;
        titleLabel.Dock = DockStyle.Fill;
        titleLabel.Location = new Point(3, 5);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new Size(244, 15);
        titleLabel.TabIndex = 4;
        titleLabel.Text = "Add/Remove Groups or Items";
        // 
        // listBrowserSplitter
        // 
        listBrowserSplitter.Location = new Point(250, 0);
        listBrowserSplitter.Margin = new Padding(0);
        listBrowserSplitter.Name = "listBrowserSplitter";
        listBrowserSplitter.Size = new Size(5, 511);
        listBrowserSplitter.TabIndex = 11;
        listBrowserSplitter.TabStop = false;
        // 
        // listHeaderPanel
        // 
        listHeaderPanel.AutoSize = true;
        listHeaderPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        listHeaderPanel.ColumnCount = 9;
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle());
        listHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        listHeaderPanel.Controls.Add(searchBox, 1, 1);
        listHeaderPanel.Dock = DockStyle.Top;
        listHeaderPanel.Location = new Point(255, 0);
        listHeaderPanel.Name = "listHeaderPanel";
        listHeaderPanel.RowCount = 3;
        listHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
        listHeaderPanel.RowStyles.Add(new RowStyle());
        listHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        listHeaderPanel.Size = new Size(640, 33);
        listHeaderPanel.TabIndex = 12;
        // 
        // searchBox
        // 
        searchBox.BorderStyle = BorderStyle.FixedSingle;
        searchBox.Dock = DockStyle.Fill;
        searchBox.Location = new Point(12, 7);
        searchBox.Margin = new Padding(7, 2, 5, 1);
        searchBox.Name = "searchBox";
        searchBox.PlaceholderText = "search list";
        searchBox.Size = new Size(300, 23);
        searchBox.TabIndex = 101;
        searchBox.TabStop = false;
        // 
        // listView
        // 
        listView.AllColumns.Add(nameColumn);
        listView.AllColumns.Add(groupColumn);
        listView.AllColumns.Add(categoryColumn);
        listView.AllColumns.Add(metaGroupColumn);
        listView.AllColumns.Add(removeActionColumn);
        listView.AllColumns.Add(fillColumn);
        listView.AllowColumnReorder = true;
        listView.BorderStyle = BorderStyle.None;
        listView.Columns.AddRange(new ColumnHeader[] { nameColumn, groupColumn, categoryColumn, metaGroupColumn, removeActionColumn, fillColumn });
        listView.Dock = DockStyle.Fill;
        listView.EmptyListMsg = "no products found";
        listView.FullRowSelect = true;
        listView.IncludeColumnHeadersInCopy = true;
        listView.Location = new Point(255, 33);
        listView.Margin = new Padding(2);
        listView.Name = "listView";
        listView.ShowCommandMenuOnRightClick = true;
        listView.ShowGroups = false;
        listView.Size = new Size(640, 478);
        listView.Sorting = SortOrder.Ascending;
        listView.TabIndex = 13;
        listView.TriggerCellOverEventsWhenOverHeader = false;
        listView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        listView.UseFilterIndicator = true;
        listView.UseFiltering = true;
        listView.UseOverlays = false;
        listView.View = View.Details;
        listView.VirtualMode = true;
        // 
        // nameColumn
        // 
        nameColumn.AspectName = "Name";
        nameColumn.Text = "Product";
        // 
        // groupColumn
        // 
        groupColumn.AspectName = "Group";
        groupColumn.MinimumWidth = 100;
        groupColumn.Text = "Group";
        groupColumn.Width = 100;
        // 
        // categoryColumn
        // 
        categoryColumn.AspectName = "Category";
        categoryColumn.MinimumWidth = 100;
        categoryColumn.Text = "Category";
        categoryColumn.Width = 100;
        // 
        // metaGroupColumn
        // 
        metaGroupColumn.AspectName = "MetaGroup";
        metaGroupColumn.Text = "Meta Group";
        // 
        // removeActionColumn
        // 
        removeActionColumn.Hideable = false;
        removeActionColumn.Hyperlink = true;
        removeActionColumn.MinimumWidth = 100;
        removeActionColumn.Sortable = false;
        removeActionColumn.Text = "Remove?";
        removeActionColumn.UseFiltering = false;
        removeActionColumn.Width = 100;
        // 
        // fillColumn
        // 
        fillColumn.FillsFreeSpace = true;
        fillColumn.Groupable = false;
        fillColumn.Hideable = false;
        fillColumn.Searchable = false;
        fillColumn.ShowTextInHeader = false;
        fillColumn.Sortable = false;
        fillColumn.Text = "Fill column";
        fillColumn.UseFiltering = false;
        // 
        // browserContextMenu
        // 
        browserContextMenu.Items.AddRange(new ToolStripItem[] { browserAddGroupItemsMenuItem, browserRemoveGroupItemsMenuItem });
        browserContextMenu.Name = "blacklistContextMenu";
        browserContextMenu.Size = new Size(195, 48);
        // 
        // browserAddGroupItemsMenuItem
        // 
        browserAddGroupItemsMenuItem.Name = "browserAddGroupItemsMenuItem";
        browserAddGroupItemsMenuItem.Size = new Size(194, 22);
        browserAddGroupItemsMenuItem.Text = "Add To Blacklist";
        // 
        // browserRemoveGroupItemsMenuItem
        // 
        browserRemoveGroupItemsMenuItem.Name = "browserRemoveGroupItemsMenuItem";
        browserRemoveGroupItemsMenuItem.Size = new Size(194, 22);
        browserRemoveGroupItemsMenuItem.Text = "Remove From Blacklist";
        // 
        // listContextMenu
        // 
        listContextMenu.Items.AddRange(new ToolStripItem[] { listRemoveSelectedMenuItem });
        listContextMenu.Name = "blacklistContextMenu";
        listContextMenu.Size = new Size(197, 26);
        // 
        // listRemoveSelectedMenuItem
        // 
        listRemoveSelectedMenuItem.Name = "listRemoveSelectedMenuItem";
        listRemoveSelectedMenuItem.Size = new Size(196, 22);
        listRemoveSelectedMenuItem.Text = "Remove Selected Items";
        // 
        // TypeListUC
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(listView);
        Controls.Add(listHeaderPanel);
        Controls.Add(listBrowserSplitter);
        Controls.Add(listBrowserPanel);
        Name = "TypeListUC";
        Size = new Size(895, 511);
        listBrowserPanel.ResumeLayout(false);
        listBrowserPanel.PerformLayout();
        listHeaderPanel.ResumeLayout(false);
        listHeaderPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)listView).EndInit();
        browserContextMenu.ResumeLayout(false);
        listContextMenu.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private TableLayoutPanel listBrowserPanel;
    private MarketGroupBrowser groupBrowserTreeView;
    private Label titleLabel;
    private Splitter listBrowserSplitter;
    private TableLayoutPanel listHeaderPanel;
    private TextBox searchBox;
    private BrightIdeasSoftware.FastObjectListView listView;
    private BrightIdeasSoftware.OLVColumn nameColumn;
    private BrightIdeasSoftware.OLVColumn groupColumn;
    private BrightIdeasSoftware.OLVColumn categoryColumn;
    private BrightIdeasSoftware.OLVColumn metaGroupColumn;
    private BrightIdeasSoftware.OLVColumn removeActionColumn;
    private BrightIdeasSoftware.OLVColumn fillColumn;
    private ContextMenuStrip browserContextMenu;
    private ToolStripMenuItem browserAddGroupItemsMenuItem;
    private ToolStripMenuItem browserRemoveGroupItemsMenuItem;
    private ContextMenuStrip listContextMenu;
    private ToolStripMenuItem listRemoveSelectedMenuItem;
    private System.Windows.Forms.Timer searchBoxTimer;
}
