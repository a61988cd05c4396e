namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    using System.Windows.Forms;
    using GalraTec.Core.UI.Style;
    using WeifenLuo.WinFormsUI.Docking;

    partial class WarehouseScopePane : DockContent
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel checkUpdatesPanel;
        private System.Windows.Forms.Label industrySettingsSection;
        private System.Windows.Forms.PictureBox paneIcon;
        private GalraTec.Controls.TabControlPlus tabHost;
        private System.Windows.Forms.TabPage scopesPage;
        private System.Windows.Forms.TableLayoutPanel warehouseHeaderPanel;
        private System.Windows.Forms.TextBox scopeLocationsSearchBox;
        private Core.UI.Utils.MySearchAllTreeView scopeLocationsTreeView;
        private BrightIdeasSoftware.OLVColumn scopeLocNameColumn;
        private BrightIdeasSoftware.OLVColumn scopeLocTypeColumn;
        private BrightIdeasSoftware.OLVColumn scopeLocOtherColumn;
        private BrightIdeasSoftware.OLVColumn scopeLocFillColumn;
        private System.Windows.Forms.Splitter scopeSplitter;
        private System.Windows.Forms.Panel whLocationsPanel;
        private Core.UI.Utils.MySearchAllTreeView scopeLocationBrowserTreeView;
        private BrightIdeasSoftware.OLVColumn scopeOptionNameColumn;
        private BrightIdeasSoftware.OLVColumn scopeOptionTypeColumn;
        private BrightIdeasSoftware.OLVColumn scopeOptionOtherColumn;
        private BrightIdeasSoftware.OLVColumn scopeOptionFillColumn;
        private System.Windows.Forms.TableLayoutPanel whLocationsHeaderPanel;
        private System.Windows.Forms.TextBox scopeLocationBrowserSearchBox;
        private System.Windows.Forms.TableLayoutPanel ScopesHeaderPanel;
        private System.Windows.Forms.Button scopesRenameScopeButton;
        private System.Windows.Forms.Button scopesDeleteScopeButton;
        private System.Windows.Forms.Button scopesNewScopeButton;
        private System.Windows.Forms.TableLayoutPanel currentScopeHeader;
        private System.Windows.Forms.ComboBox scopeAssetOwnerGroupCombo;
        private System.Windows.Forms.Label scopeAssetOwnerGroupLabel;
        private BrightIdeasSoftware.FastObjectListView scopesListView;
        private BrightIdeasSoftware.OLVColumn scopesNameColumn;
        private BrightIdeasSoftware.OLVColumn scopesIsIndustryColumn;
        private BrightIdeasSoftware.OLVColumn scopesFillColumn;
        private System.Windows.Forms.Panel scopePanel;
        private System.Windows.Forms.Splitter groupDetailsSplitter;
        private System.Windows.Forms.Label scopeTitle;
        private System.Windows.Forms.Timer browserSearchTimer;
        private System.Windows.Forms.Timer scopesSearchTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            checkUpdatesPanel = new System.Windows.Forms.TableLayoutPanel();
            industrySettingsSection = new System.Windows.Forms.Label();
            paneIcon = new System.Windows.Forms.PictureBox();
            tabHost = new Controls.TabControlPlus();
            scopesPage = new System.Windows.Forms.TabPage();
            scopePanel = new System.Windows.Forms.Panel();
            scopeLocationsTreeView = new UI.Utils.MySearchAllTreeView();
            scopeLocNameColumn = new BrightIdeasSoftware.OLVColumn();
            scopeLocTypeColumn = new BrightIdeasSoftware.OLVColumn();
            scopeLocFillColumn = new BrightIdeasSoftware.OLVColumn();
            scopeSplitter = new System.Windows.Forms.Splitter();
            warehouseHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            scopeLocationsSearchBox = new System.Windows.Forms.TextBox();
            whLocationsPanel = new System.Windows.Forms.Panel();
            scopeLocationBrowserTreeView = new UI.Utils.MySearchAllTreeView();
            scopeOptionNameColumn = new BrightIdeasSoftware.OLVColumn();
            scopeOptionFillColumn = new BrightIdeasSoftware.OLVColumn();
            whLocationsHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            scopeLocationBrowserSearchBox = new System.Windows.Forms.TextBox();
            currentScopeHeader = new System.Windows.Forms.TableLayoutPanel();
            scopeTitle = new System.Windows.Forms.Label();
            scopeAssetOwnerGroupCombo = new System.Windows.Forms.ComboBox();
            scopeAssetOwnerGroupLabel = new System.Windows.Forms.Label();
            groupDetailsSplitter = new System.Windows.Forms.Splitter();
            scopesListView = new BrightIdeasSoftware.FastObjectListView();
            scopesNameColumn = new BrightIdeasSoftware.OLVColumn();
            scopesIsIndustryColumn = new BrightIdeasSoftware.OLVColumn();
            scopesFillColumn = new BrightIdeasSoftware.OLVColumn();
            ScopesHeaderPanel = new System.Windows.Forms.TableLayoutPanel();
            scopesRenameScopeButton = new System.Windows.Forms.Button();
            scopesDeleteScopeButton = new System.Windows.Forms.Button();
            scopesNewScopeButton = new System.Windows.Forms.Button();
            scopeOptionTypeColumn = new BrightIdeasSoftware.OLVColumn();
            scopeLocOtherColumn = new BrightIdeasSoftware.OLVColumn();
            scopeOptionOtherColumn = new BrightIdeasSoftware.OLVColumn();
            browserSearchTimer = new System.Windows.Forms.Timer(components);
            scopesSearchTimer = new System.Windows.Forms.Timer(components);
            tableLayoutPanel1.SuspendLayout();
            checkUpdatesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)paneIcon).BeginInit();
            tabHost.SuspendLayout();
            scopesPage.SuspendLayout();
            scopePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scopeLocationsTreeView).BeginInit();
            warehouseHeaderPanel.SuspendLayout();
            whLocationsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scopeLocationBrowserTreeView).BeginInit();
            whLocationsHeaderPanel.SuspendLayout();
            currentScopeHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scopesListView).BeginInit();
            ScopesHeaderPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(label1, 1, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(label1, 2);
            label1.Dock = DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label1.Location = new System.Drawing.Point(24, 15);
            label1.Margin = new Padding(4, 15, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(111, 85);
            label1.TabIndex = 4;
            label1.Text = "Solar System Table";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new System.Drawing.Point(23, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(126, 60);
            label2.TabIndex = 8;
            label2.Text = "Last Sync Date";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkUpdatesPanel
            // 
            checkUpdatesPanel.AutoSize = true;
            checkUpdatesPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            checkUpdatesPanel.ColumnCount = 9;
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            checkUpdatesPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            checkUpdatesPanel.Controls.Add(industrySettingsSection, 2, 0);
            checkUpdatesPanel.Controls.Add(paneIcon, 1, 0);
            checkUpdatesPanel.Dock = DockStyle.Top;
            checkUpdatesPanel.Location = new System.Drawing.Point(0, 0);
            checkUpdatesPanel.Name = "checkUpdatesPanel";
            checkUpdatesPanel.RowCount = 5;
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            checkUpdatesPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            checkUpdatesPanel.Size = new System.Drawing.Size(963, 81);
            checkUpdatesPanel.TabIndex = 0;
            checkUpdatesPanel.TabStop = true;
            // 
            // industrySettingsSection
            // 
            industrySettingsSection.AutoSize = true;
            industrySettingsSection.Dock = DockStyle.Fill;
            industrySettingsSection.Location = new System.Drawing.Point(86, 10);
            industrySettingsSection.Margin = new Padding(2, 10, 2, 0);
            industrySettingsSection.Name = "industrySettingsSection";
            industrySettingsSection.Size = new System.Drawing.Size(106, 15);
            industrySettingsSection.TabIndex = 53;
            industrySettingsSection.Text = "Warehouse Scopes";
            industrySettingsSection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // paneIcon
            // 
            paneIcon.Image = global::GalraTec.Core.UI.Properties.Resources.directoryInventory;
            paneIcon.Location = new System.Drawing.Point(8, 3);
            paneIcon.Name = "paneIcon";
            checkUpdatesPanel.SetRowSpan(paneIcon, 4);
            paneIcon.Size = new System.Drawing.Size(73, 73);
            paneIcon.SizeMode = PictureBoxSizeMode.Zoom;
            paneIcon.TabIndex = 51;
            paneIcon.TabStop = false;
            // 
            // tabHost
            // 
            tabHost.ActiveColor = System.Drawing.Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = System.Drawing.Color.Empty;
            tabHost.BorderColor = System.Drawing.Color.Empty;
            tabHost.ClosingButtonColor = System.Drawing.Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(scopesPage);
            tabHost.Dock = DockStyle.Fill;
            tabHost.HeaderColor = System.Drawing.Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = System.Drawing.Color.FromArgb(0, 122, 204);
            tabHost.HotColor = System.Drawing.Color.Empty;
            tabHost.Location = new System.Drawing.Point(0, 81);
            tabHost.Margin = new Padding(0);
            tabHost.Name = "tabHost";
            tabHost.Padding = new System.Drawing.Point(0, 0);
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = System.Drawing.Color.FromArgb(255, 255, 255);
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new System.Drawing.Size(963, 581);
            tabHost.TabIndex = 108;
            tabHost.TextColor = System.Drawing.Color.White;
            // 
            // scopesPage
            // 
            scopesPage.Controls.Add(scopePanel);
            scopesPage.Controls.Add(groupDetailsSplitter);
            scopesPage.Controls.Add(scopesListView);
            scopesPage.Controls.Add(ScopesHeaderPanel);
            scopesPage.Location = new System.Drawing.Point(4, 25);
            scopesPage.Margin = new Padding(0);
            scopesPage.Name = "scopesPage";
            scopesPage.Size = new System.Drawing.Size(955, 552);
            scopesPage.TabIndex = 1;
            scopesPage.Text = "Custom Warehouse Scopes";
            // 
            // scopePanel
            // 
            scopePanel.Controls.Add(scopeLocationsTreeView);
            scopePanel.Controls.Add(scopeSplitter);
            scopePanel.Controls.Add(warehouseHeaderPanel);
            scopePanel.Controls.Add(whLocationsPanel);
            scopePanel.Controls.Add(currentScopeHeader);
            scopePanel.Dock = DockStyle.Fill;
            scopePanel.Location = new System.Drawing.Point(0, 209);
            scopePanel.Name = "scopePanel";
            scopePanel.Size = new System.Drawing.Size(955, 343);
            scopePanel.TabIndex = 73;
            // 
            // scopeLocationsTreeView
            // 
            scopeLocationsTreeView.AllColumns.Add(scopeLocNameColumn);
            scopeLocationsTreeView.AllColumns.Add(scopeLocTypeColumn);
            scopeLocationsTreeView.AllColumns.Add(scopeLocFillColumn);
            scopeLocationsTreeView.AllowColumnReorder = true;
            scopeLocationsTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            scopeLocationsTreeView.BorderStyle = BorderStyle.None;
            scopeLocationsTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { scopeLocNameColumn, scopeLocTypeColumn, scopeLocFillColumn });
            scopeLocationsTreeView.Dock = DockStyle.Fill;
            scopeLocationsTreeView.EmptyListMsg = "no locations found";
            scopeLocationsTreeView.FullRowSelect = true;
            scopeLocationsTreeView.IncludeColumnHeadersInCopy = true;
            scopeLocationsTreeView.Location = new System.Drawing.Point(369, 76);
            scopeLocationsTreeView.Margin = new Padding(0);
            scopeLocationsTreeView.Name = "scopeLocationsTreeView";
            scopeLocationsTreeView.SearchRootPlusOne = false;
            scopeLocationsTreeView.SearchRootsOnly = false;
            scopeLocationsTreeView.ShowCommandMenuOnRightClick = true;
            scopeLocationsTreeView.ShowGroups = false;
            scopeLocationsTreeView.ShowImagesOnSubItems = true;
            scopeLocationsTreeView.Size = new System.Drawing.Size(586, 267);
            scopeLocationsTreeView.Sorting = SortOrder.Ascending;
            scopeLocationsTreeView.TabIndex = 11;
            scopeLocationsTreeView.TriggerCellOverEventsWhenOverHeader = false;
            scopeLocationsTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            scopeLocationsTreeView.UseFilterIndicator = true;
            scopeLocationsTreeView.UseFiltering = true;
            scopeLocationsTreeView.UseOverlays = false;
            scopeLocationsTreeView.View = View.Details;
            scopeLocationsTreeView.VirtualMode = true;
            // 
            // scopeLocNameColumn
            // 
            scopeLocNameColumn.AspectName = "Name";
            scopeLocNameColumn.MinimumWidth = 200;
            scopeLocNameColumn.Text = "Scope Locations";
            scopeLocNameColumn.Width = 200;
            // 
            // scopeLocTypeColumn
            // 
            scopeLocTypeColumn.AspectName = "LocationType";
            scopeLocTypeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeLocTypeColumn.MinimumWidth = 130;
            scopeLocTypeColumn.Text = "What?";
            scopeLocTypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeLocTypeColumn.Width = 130;
            // 
            // scopeLocFillColumn
            // 
            scopeLocFillColumn.FillsFreeSpace = true;
            scopeLocFillColumn.Groupable = false;
            scopeLocFillColumn.Hideable = false;
            scopeLocFillColumn.Searchable = false;
            scopeLocFillColumn.ShowTextInHeader = false;
            scopeLocFillColumn.Sortable = false;
            scopeLocFillColumn.Text = "Fill column";
            scopeLocFillColumn.UseFiltering = false;
            // 
            // scopeSplitter
            // 
            scopeSplitter.Location = new System.Drawing.Point(365, 76);
            scopeSplitter.Name = "scopeSplitter";
            scopeSplitter.Size = new System.Drawing.Size(4, 267);
            scopeSplitter.TabIndex = 9;
            scopeSplitter.TabStop = false;
            // 
            // warehouseHeaderPanel
            // 
            warehouseHeaderPanel.AutoSize = true;
            warehouseHeaderPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            warehouseHeaderPanel.ColumnCount = 7;
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            warehouseHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            warehouseHeaderPanel.Controls.Add(scopeLocationsSearchBox, 1, 1);
            warehouseHeaderPanel.Dock = DockStyle.Top;
            warehouseHeaderPanel.Location = new System.Drawing.Point(365, 44);
            warehouseHeaderPanel.Margin = new Padding(0);
            warehouseHeaderPanel.Name = "warehouseHeaderPanel";
            warehouseHeaderPanel.RowCount = 3;
            warehouseHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            warehouseHeaderPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            warehouseHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            warehouseHeaderPanel.Size = new System.Drawing.Size(590, 32);
            warehouseHeaderPanel.TabIndex = 12;
            // 
            // scopeLocationsSearchBox
            // 
            scopeLocationsSearchBox.Dock = DockStyle.Fill;
            scopeLocationsSearchBox.Location = new System.Drawing.Point(6, 6);
            scopeLocationsSearchBox.Margin = new Padding(1);
            scopeLocationsSearchBox.Name = "scopeLocationsSearchBox";
            scopeLocationsSearchBox.PlaceholderText = "search scope locations";
            scopeLocationsSearchBox.Size = new System.Drawing.Size(578, 23);
            scopeLocationsSearchBox.TabIndex = 38;
            // 
            // whLocationsPanel
            // 
            whLocationsPanel.Controls.Add(scopeLocationBrowserTreeView);
            whLocationsPanel.Controls.Add(whLocationsHeaderPanel);
            whLocationsPanel.Dock = DockStyle.Left;
            whLocationsPanel.Location = new System.Drawing.Point(0, 44);
            whLocationsPanel.Margin = new Padding(0);
            whLocationsPanel.Name = "whLocationsPanel";
            whLocationsPanel.Size = new System.Drawing.Size(365, 299);
            whLocationsPanel.TabIndex = 10;
            // 
            // scopeLocationBrowserTreeView
            // 
            scopeLocationBrowserTreeView.AllColumns.Add(scopeOptionNameColumn);
            scopeLocationBrowserTreeView.AllColumns.Add(scopeOptionFillColumn);
            scopeLocationBrowserTreeView.AllowColumnReorder = true;
            scopeLocationBrowserTreeView.AlternateRowBackColor = System.Drawing.Color.FromArgb(16, 16, 16);
            scopeLocationBrowserTreeView.BorderStyle = BorderStyle.None;
            scopeLocationBrowserTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { scopeOptionNameColumn, scopeOptionFillColumn });
            scopeLocationBrowserTreeView.Dock = DockStyle.Fill;
            scopeLocationBrowserTreeView.EmptyListMsg = "loading...";
            scopeLocationBrowserTreeView.FullRowSelect = true;
            scopeLocationBrowserTreeView.IncludeColumnHeadersInCopy = true;
            scopeLocationBrowserTreeView.Location = new System.Drawing.Point(0, 32);
            scopeLocationBrowserTreeView.Margin = new Padding(0);
            scopeLocationBrowserTreeView.Name = "scopeLocationBrowserTreeView";
            scopeLocationBrowserTreeView.SearchRootPlusOne = false;
            scopeLocationBrowserTreeView.SearchRootsOnly = false;
            scopeLocationBrowserTreeView.ShowCommandMenuOnRightClick = true;
            scopeLocationBrowserTreeView.ShowGroups = false;
            scopeLocationBrowserTreeView.ShowImagesOnSubItems = true;
            scopeLocationBrowserTreeView.Size = new System.Drawing.Size(365, 267);
            scopeLocationBrowserTreeView.Sorting = SortOrder.Ascending;
            scopeLocationBrowserTreeView.TabIndex = 6;
            scopeLocationBrowserTreeView.TriggerCellOverEventsWhenOverHeader = false;
            scopeLocationBrowserTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            scopeLocationBrowserTreeView.UseFilterIndicator = true;
            scopeLocationBrowserTreeView.UseFiltering = true;
            scopeLocationBrowserTreeView.UseOverlays = false;
            scopeLocationBrowserTreeView.View = View.Details;
            scopeLocationBrowserTreeView.VirtualMode = true;
            // 
            // scopeOptionNameColumn
            // 
            scopeOptionNameColumn.AspectName = "Name";
            scopeOptionNameColumn.MinimumWidth = 200;
            scopeOptionNameColumn.Text = "Unused Locations";
            scopeOptionNameColumn.Width = 200;
            // 
            // scopeOptionFillColumn
            // 
            scopeOptionFillColumn.FillsFreeSpace = true;
            scopeOptionFillColumn.Groupable = false;
            scopeOptionFillColumn.Hideable = false;
            scopeOptionFillColumn.Searchable = false;
            scopeOptionFillColumn.ShowTextInHeader = false;
            scopeOptionFillColumn.Sortable = false;
            scopeOptionFillColumn.Text = "Fill column";
            scopeOptionFillColumn.UseFiltering = false;
            // 
            // whLocationsHeaderPanel
            // 
            whLocationsHeaderPanel.AutoSize = true;
            whLocationsHeaderPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            whLocationsHeaderPanel.ColumnCount = 7;
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            whLocationsHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            whLocationsHeaderPanel.Controls.Add(scopeLocationBrowserSearchBox, 1, 1);
            whLocationsHeaderPanel.Dock = DockStyle.Top;
            whLocationsHeaderPanel.Location = new System.Drawing.Point(0, 0);
            whLocationsHeaderPanel.Margin = new Padding(0);
            whLocationsHeaderPanel.Name = "whLocationsHeaderPanel";
            whLocationsHeaderPanel.RowCount = 3;
            whLocationsHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            whLocationsHeaderPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            whLocationsHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            whLocationsHeaderPanel.Size = new System.Drawing.Size(365, 32);
            whLocationsHeaderPanel.TabIndex = 3;
            // 
            // scopeLocationBrowserSearchBox
            // 
            scopeLocationBrowserSearchBox.Dock = DockStyle.Fill;
            scopeLocationBrowserSearchBox.Location = new System.Drawing.Point(6, 6);
            scopeLocationBrowserSearchBox.Margin = new Padding(1);
            scopeLocationBrowserSearchBox.Name = "scopeLocationBrowserSearchBox";
            scopeLocationBrowserSearchBox.PlaceholderText = "find...";
            scopeLocationBrowserSearchBox.Size = new System.Drawing.Size(353, 23);
            scopeLocationBrowserSearchBox.TabIndex = 38;
            // 
            // currentScopeHeader
            // 
            currentScopeHeader.AutoSize = true;
            currentScopeHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            currentScopeHeader.ColumnCount = 12;
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle());
            currentScopeHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            currentScopeHeader.Controls.Add(scopeTitle, 1, 1);
            currentScopeHeader.Controls.Add(scopeAssetOwnerGroupCombo, 2, 2);
            currentScopeHeader.Controls.Add(scopeAssetOwnerGroupLabel, 1, 2);
            currentScopeHeader.Dock = DockStyle.Top;
            currentScopeHeader.Location = new System.Drawing.Point(0, 0);
            currentScopeHeader.Margin = new Padding(0);
            currentScopeHeader.Name = "currentScopeHeader";
            currentScopeHeader.RowCount = 4;
            currentScopeHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            currentScopeHeader.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            currentScopeHeader.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            currentScopeHeader.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            currentScopeHeader.Size = new System.Drawing.Size(955, 44);
            currentScopeHeader.TabIndex = 71;
            // 
            // scopeTitle
            // 
            scopeTitle.AutoSize = true;
            currentScopeHeader.SetColumnSpan(scopeTitle, 2);
            scopeTitle.Dock = DockStyle.Fill;
            scopeTitle.Location = new System.Drawing.Point(5, 2);
            scopeTitle.Margin = new Padding(0);
            scopeTitle.Name = "scopeTitle";
            scopeTitle.Size = new System.Drawing.Size(361, 15);
            scopeTitle.TabIndex = 67;
            scopeTitle.Text = "(no group selected)";
            scopeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scopeAssetOwnerGroupCombo
            // 
            scopeAssetOwnerGroupCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            scopeAssetOwnerGroupCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            scopeAssetOwnerGroupCombo.Dock = DockStyle.Fill;
            scopeAssetOwnerGroupCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            scopeAssetOwnerGroupCombo.DropDownWidth = 120;
            scopeAssetOwnerGroupCombo.FlatStyle = FlatStyle.Flat;
            scopeAssetOwnerGroupCombo.FormattingEnabled = true;
            scopeAssetOwnerGroupCombo.Location = new System.Drawing.Point(115, 18);
            scopeAssetOwnerGroupCombo.Margin = new Padding(1);
            scopeAssetOwnerGroupCombo.Name = "scopeAssetOwnerGroupCombo";
            scopeAssetOwnerGroupCombo.Size = new System.Drawing.Size(250, 23);
            scopeAssetOwnerGroupCombo.TabIndex = 65;
            // 
            // scopeAssetOwnerGroupLabel
            // 
            scopeAssetOwnerGroupLabel.AutoSize = true;
            scopeAssetOwnerGroupLabel.Dock = DockStyle.Fill;
            scopeAssetOwnerGroupLabel.Location = new System.Drawing.Point(5, 17);
            scopeAssetOwnerGroupLabel.Margin = new Padding(0);
            scopeAssetOwnerGroupLabel.Name = "scopeAssetOwnerGroupLabel";
            scopeAssetOwnerGroupLabel.Size = new System.Drawing.Size(109, 25);
            scopeAssetOwnerGroupLabel.TabIndex = 66;
            scopeAssetOwnerGroupLabel.Text = "Asset Owner Group";
            scopeAssetOwnerGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupDetailsSplitter
            // 
            groupDetailsSplitter.Dock = DockStyle.Top;
            groupDetailsSplitter.Location = new System.Drawing.Point(0, 205);
            groupDetailsSplitter.Name = "groupDetailsSplitter";
            groupDetailsSplitter.Size = new System.Drawing.Size(955, 4);
            groupDetailsSplitter.TabIndex = 74;
            groupDetailsSplitter.TabStop = false;
            // 
            // scopesListView
            // 
            scopesListView.AllColumns.Add(scopesNameColumn);
            scopesListView.AllColumns.Add(scopesIsIndustryColumn);
            scopesListView.AllColumns.Add(scopesFillColumn);
            scopesListView.AllowColumnReorder = true;
            scopesListView.BorderStyle = BorderStyle.None;
            scopesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { scopesNameColumn, scopesIsIndustryColumn, scopesFillColumn });
            scopesListView.Dock = DockStyle.Top;
            scopesListView.EmptyListMsg = "no scopes found";
            scopesListView.FullRowSelect = true;
            scopesListView.IncludeColumnHeadersInCopy = true;
            scopesListView.Location = new System.Drawing.Point(0, 34);
            scopesListView.Margin = new Padding(2);
            scopesListView.Name = "scopesListView";
            scopesListView.ShowCommandMenuOnRightClick = true;
            scopesListView.ShowGroups = false;
            scopesListView.Size = new System.Drawing.Size(955, 171);
            scopesListView.Sorting = SortOrder.Ascending;
            scopesListView.TabIndex = 72;
            scopesListView.TriggerCellOverEventsWhenOverHeader = false;
            scopesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            scopesListView.UseFilterIndicator = true;
            scopesListView.UseFiltering = true;
            scopesListView.UseOverlays = false;
            scopesListView.View = View.Details;
            scopesListView.VirtualMode = true;
            // 
            // scopesNameColumn
            // 
            scopesNameColumn.AspectName = "Name";
            scopesNameColumn.MinimumWidth = 200;
            scopesNameColumn.Text = "Group";
            scopesNameColumn.Width = 200;
            // 
            // scopesIsIndustryColumn
            // 
            scopesIsIndustryColumn.AspectName = "IsIndustry";
            scopesIsIndustryColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopesIsIndustryColumn.MinimumWidth = 200;
            scopesIsIndustryColumn.Text = "Show in Industry";
            scopesIsIndustryColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopesIsIndustryColumn.Width = 200;
            // 
            // scopesFillColumn
            // 
            scopesFillColumn.FillsFreeSpace = true;
            scopesFillColumn.Groupable = false;
            scopesFillColumn.Hideable = false;
            scopesFillColumn.Searchable = false;
            scopesFillColumn.ShowTextInHeader = false;
            scopesFillColumn.Sortable = false;
            scopesFillColumn.Text = "Fill column";
            scopesFillColumn.UseFiltering = false;
            // 
            // ScopesHeaderPanel
            // 
            ScopesHeaderPanel.AutoSize = true;
            ScopesHeaderPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ScopesHeaderPanel.ColumnCount = 12;
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle());
            ScopesHeaderPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            ScopesHeaderPanel.Controls.Add(scopesRenameScopeButton, 4, 1);
            ScopesHeaderPanel.Controls.Add(scopesDeleteScopeButton, 5, 1);
            ScopesHeaderPanel.Controls.Add(scopesNewScopeButton, 3, 1);
            ScopesHeaderPanel.Dock = DockStyle.Top;
            ScopesHeaderPanel.Location = new System.Drawing.Point(0, 0);
            ScopesHeaderPanel.Name = "ScopesHeaderPanel";
            ScopesHeaderPanel.RowCount = 3;
            ScopesHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            ScopesHeaderPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            ScopesHeaderPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            ScopesHeaderPanel.Size = new System.Drawing.Size(955, 34);
            ScopesHeaderPanel.TabIndex = 13;
            // 
            // scopesRenameScopeButton
            // 
            scopesRenameScopeButton.AutoSize = true;
            scopesRenameScopeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            scopesRenameScopeButton.Dock = DockStyle.Fill;
            scopesRenameScopeButton.Enabled = false;
            scopesRenameScopeButton.Location = new System.Drawing.Point(93, 6);
            scopesRenameScopeButton.Margin = new Padding(1);
            scopesRenameScopeButton.Name = "scopesRenameScopeButton";
            scopesRenameScopeButton.Size = new System.Drawing.Size(94, 25);
            scopesRenameScopeButton.TabIndex = 69;
            scopesRenameScopeButton.Text = "Scope Group...";
            scopesRenameScopeButton.UseVisualStyleBackColor = true;
            scopesRenameScopeButton.Click += ScopesRenameScopeButton_Click;
            // 
            // scopesDeleteScopeButton
            // 
            scopesDeleteScopeButton.AutoSize = true;
            scopesDeleteScopeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            scopesDeleteScopeButton.Dock = DockStyle.Fill;
            scopesDeleteScopeButton.Enabled = false;
            scopesDeleteScopeButton.Location = new System.Drawing.Point(189, 6);
            scopesDeleteScopeButton.Margin = new Padding(1);
            scopesDeleteScopeButton.Name = "scopesDeleteScopeButton";
            scopesDeleteScopeButton.Size = new System.Drawing.Size(85, 25);
            scopesDeleteScopeButton.TabIndex = 70;
            scopesDeleteScopeButton.Text = "Delete Scope";
            scopesDeleteScopeButton.UseVisualStyleBackColor = true;
            scopesDeleteScopeButton.Click += ScopesDeleteScopeButton_Click;
            // 
            // scopesNewScopeButton
            // 
            scopesNewScopeButton.AutoSize = true;
            scopesNewScopeButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            scopesNewScopeButton.Dock = DockStyle.Fill;
            scopesNewScopeButton.Location = new System.Drawing.Point(6, 6);
            scopesNewScopeButton.Margin = new Padding(1);
            scopesNewScopeButton.Name = "scopesNewScopeButton";
            scopesNewScopeButton.Size = new System.Drawing.Size(85, 25);
            scopesNewScopeButton.TabIndex = 67;
            scopesNewScopeButton.Text = "New Scope...";
            scopesNewScopeButton.UseVisualStyleBackColor = true;
            scopesNewScopeButton.Click += ScopesNewScopeButton_Click;
            // 
            // scopeOptionTypeColumn
            // 
            scopeOptionTypeColumn.AspectName = "LocType";
            scopeOptionTypeColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeOptionTypeColumn.MinimumWidth = 130;
            scopeOptionTypeColumn.Text = "Type";
            scopeOptionTypeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeOptionTypeColumn.Width = 130;
            // 
            // scopeLocOtherColumn
            // 
            scopeLocOtherColumn.AspectName = "Other";
            scopeLocOtherColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeLocOtherColumn.MinimumWidth = 200;
            scopeLocOtherColumn.Text = "Other";
            scopeLocOtherColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeLocOtherColumn.Width = 200;
            // 
            // scopeOptionOtherColumn
            // 
            scopeOptionOtherColumn.AspectName = "Other";
            scopeOptionOtherColumn.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeOptionOtherColumn.MinimumWidth = 200;
            scopeOptionOtherColumn.Text = "Other";
            scopeOptionOtherColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            scopeOptionOtherColumn.Width = 200;
            // 
            // browserSearchTimer
            // 
            browserSearchTimer.Interval = 200;
            // 
            // scopesSearchTimer
            // 
            scopesSearchTimer.Interval = 200;
            // 
            // WarehouseScopePane
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(963, 662);
            Controls.Add(tabHost);
            Controls.Add(checkUpdatesPanel);
            DockAreas = DockAreas.Document;
            Margin = new Padding(2);
            Name = "WarehouseScopePane";
            Text = "Warehouse Scopes";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            checkUpdatesPanel.ResumeLayout(false);
            checkUpdatesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)paneIcon).EndInit();
            tabHost.ResumeLayout(false);
            scopesPage.ResumeLayout(false);
            scopesPage.PerformLayout();
            scopePanel.ResumeLayout(false);
            scopePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scopeLocationsTreeView).EndInit();
            warehouseHeaderPanel.ResumeLayout(false);
            warehouseHeaderPanel.PerformLayout();
            whLocationsPanel.ResumeLayout(false);
            whLocationsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scopeLocationBrowserTreeView).EndInit();
            whLocationsHeaderPanel.ResumeLayout(false);
            whLocationsHeaderPanel.PerformLayout();
            currentScopeHeader.ResumeLayout(false);
            currentScopeHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scopesListView).EndInit();
            ScopesHeaderPanel.ResumeLayout(false);
            ScopesHeaderPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
