namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class ProdLedgerPane : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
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
            components = new System.ComponentModel.Container();
            ledgerTreeView = new Utils.MySearchAllTreeView();
            olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            olvCheckColumn = new BrightIdeasSoftware.OLVColumn();
            olvActivityColumn = new BrightIdeasSoftware.OLVColumn();
            olvBaseValueColumn = new BrightIdeasSoftware.OLVColumn();
            olvStepColumn = new BrightIdeasSoftware.OLVColumn();
            olvStatusColumn = new BrightIdeasSoftware.OLVColumn();
            olvJobDurationColumn = new BrightIdeasSoftware.OLVColumn();
            olvTotalDurationColumn = new BrightIdeasSoftware.OLVColumn();
            olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            olvJobsColumn = new BrightIdeasSoftware.OLVColumn();
            olvJobRunsColumn = new BrightIdeasSoftware.OLVColumn();
            olvM3Column = new BrightIdeasSoftware.OLVColumn();
            olvProgresColumn = new BrightIdeasSoftware.OLVColumn();
            olvExcessQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            olvBatchSizeColumn = new BrightIdeasSoftware.OLVColumn();
            olvRunsColumn = new BrightIdeasSoftware.OLVColumn();
            olvMeColumn = new BrightIdeasSoftware.OLVColumn();
            olvCostColumn = new BrightIdeasSoftware.OLVColumn();
            olvUnitCostColumn = new BrightIdeasSoftware.OLVColumn();
            olvTeColumn = new BrightIdeasSoftware.OLVColumn();
            olvPendingTaskColumn = new BrightIdeasSoftware.OLVColumn();
            olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            olvLocationColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemGroupColumn = new BrightIdeasSoftware.OLVColumn();
            olvItemCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            topPanel = new System.Windows.Forms.Panel();
            topLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            addBlueprintsCheck = new System.Windows.Forms.CheckBox();
            tasksBlockedLabel = new System.Windows.Forms.Label();
            tasksBlockedValue = new System.Windows.Forms.TextBox();
            tasksConstrainedLabel = new System.Windows.Forms.Label();
            tasksConstrainedValue = new System.Windows.Forms.TextBox();
            tasksReadyLabel = new System.Windows.Forms.Label();
            tasksReadyValue = new System.Windows.Forms.TextBox();
            resetButton = new System.Windows.Forms.Button();
            procurementCombo = new System.Windows.Forms.ComboBox();
            procurementLabel = new System.Windows.Forms.Label();
            collapseActiveButton = new System.Windows.Forms.Button();
            searchActiveBox = new System.Windows.Forms.TextBox();
            refreshActiveButton = new System.Windows.Forms.Button();
            tabHost = new GalraTec.Controls.TabControlPlus();
            activePage = new System.Windows.Forms.TabPage();
            activeTopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            uncheckAllButton = new System.Windows.Forms.Button();
            checkAllButton = new System.Windows.Forms.Button();
            calcBottomSplitter = new System.Windows.Forms.Splitter();
            calcBottomPanel = new System.Windows.Forms.Panel();
            ledgerDetailsTabHost = new GalraTec.Controls.TabControlPlus();
            sellPage = new System.Windows.Forms.TabPage();
            sellPricesListView = new BrightIdeasSoftware.FastObjectListView();
            sellOptionsRegionColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsPriceColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsPriceRatioColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsPriceMaxColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsProfitColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsRoiColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsAvgTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsAvgTradePriceColumn = new BrightIdeasSoftware.OLVColumn();
            sellOptionsFillColumn = new BrightIdeasSoftware.OLVColumn();
            buyPage = new System.Windows.Forms.TabPage();
            buyPricesListView = new BrightIdeasSoftware.FastObjectListView();
            buyOptionsRegionColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsOwnerColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsPriceColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsPriceRatioColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsPriceMinColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsProfitColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsRoiColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsAvgTradeVolColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsAvgTradePriceColumn = new BrightIdeasSoftware.OLVColumn();
            buyOptionsFillColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingPage = new System.Windows.Forms.TabPage();
            shoppingTreeView = new BrightIdeasSoftware.TreeListView();
            shoppingNameColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingUnitSizeColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingTotalVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingValueColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingHaveColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingBuyColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingCostColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingBuyVolumeColumn = new BrightIdeasSoftware.OLVColumn();
            shoppingFillColumn = new BrightIdeasSoftware.OLVColumn();
            warehouseSplitter = new System.Windows.Forms.Splitter();
            warehousePanel = new Shared.WarehousePanel2();
            historyPage = new System.Windows.Forms.TabPage();
            completedTreeView = new Utils.MySearchAllTreeView();
            completedItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            completedActivityColumn = new BrightIdeasSoftware.OLVColumn();
            completedBaseValueColumn = new BrightIdeasSoftware.OLVColumn();
            completedStepColumn = new BrightIdeasSoftware.OLVColumn();
            completedStatusColumn = new BrightIdeasSoftware.OLVColumn();
            completedDurationColumn = new BrightIdeasSoftware.OLVColumn();
            completedQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            completedM3Column = new BrightIdeasSoftware.OLVColumn();
            completedProgresColumn = new BrightIdeasSoftware.OLVColumn();
            completedExcessQuantityColumn = new BrightIdeasSoftware.OLVColumn();
            completedBatchSizeColumn = new BrightIdeasSoftware.OLVColumn();
            completedRunsColumn = new BrightIdeasSoftware.OLVColumn();
            completedMeColumn = new BrightIdeasSoftware.OLVColumn();
            completedCostColumn = new BrightIdeasSoftware.OLVColumn();
            completedUnitCostColumn = new BrightIdeasSoftware.OLVColumn();
            completedTeColumn = new BrightIdeasSoftware.OLVColumn();
            completedPendingTaskColumn = new BrightIdeasSoftware.OLVColumn();
            completedSecurityColumn = new BrightIdeasSoftware.OLVColumn();
            completedLocationColumn = new BrightIdeasSoftware.OLVColumn();
            completedItemGroupColumn = new BrightIdeasSoftware.OLVColumn();
            completedItemCategoryColumn = new BrightIdeasSoftware.OLVColumn();
            completedFillColumn = new BrightIdeasSoftware.OLVColumn();
            historyTopPanel = new System.Windows.Forms.TableLayoutPanel();
            searchHistoryBox = new System.Windows.Forms.TextBox();
            collapseHistoryButton = new System.Windows.Forms.Button();
            toolTip = new System.Windows.Forms.ToolTip(components);
            searchActiveTimer = new System.Windows.Forms.Timer(components);
            activeProjectsContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            renameProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            archiveProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            deleteProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            projectSeparatorMenuItem = new System.Windows.Forms.ToolStripSeparator();
            setStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setInProgressMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setCompletedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            resetSeparatorMenuItem = new System.Windows.Forms.ToolStripSeparator();
            resetStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openInGameSeparatorMenuItem = new System.Windows.Forms.ToolStripSeparator();
            openInGameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shoppingContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            shopCopyForMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shopTotalMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            shopDeltaMultiBuyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            searchCompletedTimer = new System.Windows.Forms.Timer(components);
            archiveContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
            completedRestoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            completedDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)ledgerTreeView).BeginInit();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            tabHost.SuspendLayout();
            activePage.SuspendLayout();
            activeTopLayoutPanel.SuspendLayout();
            calcBottomPanel.SuspendLayout();
            ledgerDetailsTabHost.SuspendLayout();
            sellPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)sellPricesListView).BeginInit();
            buyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)buyPricesListView).BeginInit();
            shoppingPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)shoppingTreeView).BeginInit();
            historyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)completedTreeView).BeginInit();
            historyTopPanel.SuspendLayout();
            activeProjectsContextMenu.SuspendLayout();
            shoppingContextMenu.SuspendLayout();
            archiveContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // ledgerTreeView
            // 
            ledgerTreeView.AllColumns.Add(olvItemNameColumn);
            ledgerTreeView.AllColumns.Add(olvCheckColumn);
            ledgerTreeView.AllColumns.Add(olvActivityColumn);
            ledgerTreeView.AllColumns.Add(olvBaseValueColumn);
            ledgerTreeView.AllColumns.Add(olvStepColumn);
            ledgerTreeView.AllColumns.Add(olvStatusColumn);
            ledgerTreeView.AllColumns.Add(olvJobDurationColumn);
            ledgerTreeView.AllColumns.Add(olvTotalDurationColumn);
            ledgerTreeView.AllColumns.Add(olvQuantityColumn);
            ledgerTreeView.AllColumns.Add(olvJobsColumn);
            ledgerTreeView.AllColumns.Add(olvJobRunsColumn);
            ledgerTreeView.AllColumns.Add(olvM3Column);
            ledgerTreeView.AllColumns.Add(olvProgresColumn);
            ledgerTreeView.AllColumns.Add(olvExcessQuantityColumn);
            ledgerTreeView.AllColumns.Add(olvBatchSizeColumn);
            ledgerTreeView.AllColumns.Add(olvRunsColumn);
            ledgerTreeView.AllColumns.Add(olvMeColumn);
            ledgerTreeView.AllColumns.Add(olvCostColumn);
            ledgerTreeView.AllColumns.Add(olvUnitCostColumn);
            ledgerTreeView.AllColumns.Add(olvTeColumn);
            ledgerTreeView.AllColumns.Add(olvPendingTaskColumn);
            ledgerTreeView.AllColumns.Add(olvSecurityColumn);
            ledgerTreeView.AllColumns.Add(olvLocationColumn);
            ledgerTreeView.AllColumns.Add(olvItemGroupColumn);
            ledgerTreeView.AllColumns.Add(olvItemCategoryColumn);
            ledgerTreeView.AllColumns.Add(olvFillColumn);
            ledgerTreeView.AllowColumnReorder = true;
            ledgerTreeView.AlternateRowBackColor = Color.FromArgb(16, 16, 16);
            ledgerTreeView.BorderStyle = BorderStyle.None;
            ledgerTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvItemNameColumn, olvCheckColumn, olvActivityColumn, olvBaseValueColumn, olvStepColumn, olvProgresColumn, olvStatusColumn, olvQuantityColumn, olvM3Column, olvJobsColumn, olvRunsColumn, olvMeColumn, olvTeColumn, olvPendingTaskColumn, olvTotalDurationColumn, olvCostColumn, olvSecurityColumn, olvLocationColumn, olvItemGroupColumn, olvFillColumn });
            ledgerTreeView.Dock = DockStyle.Fill;
            ledgerTreeView.EmptyListMsg = "ledger is empty";
            ledgerTreeView.FullRowSelect = true;
            ledgerTreeView.HeaderWordWrap = true;
            ledgerTreeView.IncludeColumnHeadersInCopy = true;
            ledgerTreeView.Location = new Point(0, 34);
            ledgerTreeView.Margin = new Padding(0);
            ledgerTreeView.Name = "ledgerTreeView";
            ledgerTreeView.SearchRootPlusOne = false;
            ledgerTreeView.SearchRootsOnly = false;
            ledgerTreeView.ShowCommandMenuOnRightClick = true;
            ledgerTreeView.ShowGroups = false;
            ledgerTreeView.ShowImagesOnSubItems = true;
            ledgerTreeView.Size = new Size(1294, 444);
            ledgerTreeView.Sorting = SortOrder.Ascending;
            ledgerTreeView.TabIndex = 0;
            ledgerTreeView.TriggerCellOverEventsWhenOverHeader = false;
            ledgerTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            ledgerTreeView.UseFilterIndicator = true;
            ledgerTreeView.UseFiltering = true;
            ledgerTreeView.UseOverlays = false;
            ledgerTreeView.View = View.Details;
            ledgerTreeView.VirtualMode = true;
            // 
            // olvItemNameColumn
            // 
            olvItemNameColumn.AspectName = "Name";
            olvItemNameColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvItemNameColumn.Hideable = false;
            olvItemNameColumn.Text = "Name";
            // 
            // olvCheckColumn
            // 
            olvCheckColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvCheckColumn.Hideable = false;
            olvCheckColumn.MaximumWidth = 36;
            olvCheckColumn.MinimumWidth = 36;
            olvCheckColumn.ShowTextInHeader = false;
            olvCheckColumn.Text = "Shopping List";
            olvCheckColumn.ToolTipText = "Add to Shopping List";
            olvCheckColumn.Width = 36;
            // 
            // olvActivityColumn
            // 
            olvActivityColumn.AspectName = "Activity";
            olvActivityColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvActivityColumn.Hideable = false;
            olvActivityColumn.MinimumWidth = 70;
            olvActivityColumn.Text = "Task";
            olvActivityColumn.Width = 70;
            // 
            // olvBaseValueColumn
            // 
            olvBaseValueColumn.AspectName = "Base";
            olvBaseValueColumn.AspectToStringFormat = "{0:#,#.####}";
            olvBaseValueColumn.Groupable = false;
            olvBaseValueColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvBaseValueColumn.IsEditable = false;
            olvBaseValueColumn.Searchable = false;
            olvBaseValueColumn.Sortable = false;
            olvBaseValueColumn.Text = "Meta data";
            olvBaseValueColumn.TextAlign = HorizontalAlignment.Right;
            olvBaseValueColumn.UseFiltering = false;
            // 
            // olvStepColumn
            // 
            olvStepColumn.AspectName = "Step";
            olvStepColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvStepColumn.Hideable = false;
            olvStepColumn.MinimumWidth = 70;
            olvStepColumn.Text = "Step";
            olvStepColumn.TextAlign = HorizontalAlignment.Center;
            olvStepColumn.Width = 70;
            // 
            // olvStatusColumn
            // 
            olvStatusColumn.AspectName = "Status";
            olvStatusColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvStatusColumn.Hideable = false;
            olvStatusColumn.MinimumWidth = 130;
            olvStatusColumn.Text = "Status";
            olvStatusColumn.TextAlign = HorizontalAlignment.Center;
            olvStatusColumn.Width = 130;
            // 
            // olvJobDurationColumn
            // 
            olvJobDurationColumn.AspectName = "JobDuration";
            olvJobDurationColumn.IsVisible = false;
            olvJobDurationColumn.MinimumWidth = 88;
            olvJobDurationColumn.Text = "Job Duration";
            olvJobDurationColumn.TextAlign = HorizontalAlignment.Center;
            olvJobDurationColumn.Width = 88;
            // 
            // olvTotalDurationColumn
            // 
            olvTotalDurationColumn.AspectName = "EstDuration";
            olvTotalDurationColumn.MinimumWidth = 88;
            olvTotalDurationColumn.Text = "Total Duration";
            olvTotalDurationColumn.TextAlign = HorizontalAlignment.Center;
            olvTotalDurationColumn.Width = 88;
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.AspectToStringFormat = "{0:#,#.##}";
            olvQuantityColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvQuantityColumn.MinimumWidth = 130;
            olvQuantityColumn.Text = "Quantity";
            olvQuantityColumn.TextAlign = HorizontalAlignment.Right;
            olvQuantityColumn.Width = 130;
            // 
            // olvJobsColumn
            // 
            olvJobsColumn.AspectName = "JobCount";
            olvJobsColumn.AspectToStringFormat = "{0:#,#}";
            olvJobsColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvJobsColumn.MinimumWidth = 60;
            olvJobsColumn.Text = "Jobs";
            olvJobsColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvJobRunsColumn
            // 
            olvJobRunsColumn.AspectName = "JobRuns";
            olvJobRunsColumn.AspectToStringFormat = "{0:#,#}";
            olvJobRunsColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvJobRunsColumn.IsVisible = false;
            olvJobRunsColumn.MinimumWidth = 60;
            olvJobRunsColumn.Text = "Job Runs";
            olvJobRunsColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvM3Column
            // 
            olvM3Column.AspectName = "Volume";
            olvM3Column.AspectToStringFormat = "{0:#,#.##}";
            olvM3Column.HeaderTextAlign = HorizontalAlignment.Center;
            olvM3Column.Text = "Total m3";
            olvM3Column.TextAlign = HorizontalAlignment.Right;
            // 
            // olvProgresColumn
            // 
            olvProgresColumn.AspectName = "ProjectProgress";
            olvProgresColumn.AspectToStringFormat = "{0:P0}";
            olvProgresColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvProgresColumn.Text = "% Complete";
            olvProgresColumn.TextAlign = HorizontalAlignment.Center;
            // 
            // olvExcessQuantityColumn
            // 
            olvExcessQuantityColumn.AspectName = "Excess";
            olvExcessQuantityColumn.AspectToStringFormat = "{0:#,#}";
            olvExcessQuantityColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvExcessQuantityColumn.IsVisible = false;
            olvExcessQuantityColumn.Text = "Excess";
            olvExcessQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvBatchSizeColumn
            // 
            olvBatchSizeColumn.AspectName = "BatchSize";
            olvBatchSizeColumn.AspectToStringFormat = "{0:#,#}";
            olvBatchSizeColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvBatchSizeColumn.IsVisible = false;
            olvBatchSizeColumn.Text = "Batch size";
            olvBatchSizeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvRunsColumn
            // 
            olvRunsColumn.AspectName = "Runs";
            olvRunsColumn.AspectToStringFormat = "{0:#,#.#}";
            olvRunsColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvRunsColumn.MinimumWidth = 100;
            olvRunsColumn.Text = "Total Runs";
            olvRunsColumn.TextAlign = HorizontalAlignment.Right;
            olvRunsColumn.Width = 100;
            // 
            // olvMeColumn
            // 
            olvMeColumn.AspectName = "ME";
            olvMeColumn.AspectToStringFormat = "{0:0.#\\%}";
            olvMeColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvMeColumn.MinimumWidth = 40;
            olvMeColumn.Text = "ME";
            olvMeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvCostColumn
            // 
            olvCostColumn.AspectName = "EstCost";
            olvCostColumn.AspectToStringFormat = "{0:#,0.00}";
            olvCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvCostColumn.Text = "Estimated Cost";
            olvCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvUnitCostColumn
            // 
            olvUnitCostColumn.AspectName = "UnitCost";
            olvUnitCostColumn.AspectToStringFormat = "{0:#,0.00}";
            olvUnitCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvUnitCostColumn.IsVisible = false;
            olvUnitCostColumn.Text = "Unit Cost";
            olvUnitCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvTeColumn
            // 
            olvTeColumn.AspectName = "TE";
            olvTeColumn.AspectToStringFormat = "{0:0.#\\%}";
            olvTeColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvTeColumn.MinimumWidth = 40;
            olvTeColumn.Text = "TE";
            olvTeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvPendingTaskColumn
            // 
            olvPendingTaskColumn.AspectName = "PendingTask";
            olvPendingTaskColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvPendingTaskColumn.Text = "Dependency";
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvLocationColumn
            // 
            olvLocationColumn.AspectName = "Location";
            olvLocationColumn.HeaderTextAlign = HorizontalAlignment.Left;
            olvLocationColumn.Text = "Location";
            // 
            // olvItemGroupColumn
            // 
            olvItemGroupColumn.AspectName = "Group";
            olvItemGroupColumn.HeaderTextAlign = HorizontalAlignment.Left;
            olvItemGroupColumn.MinimumWidth = 100;
            olvItemGroupColumn.Text = "Group";
            olvItemGroupColumn.Width = 100;
            // 
            // olvItemCategoryColumn
            // 
            olvItemCategoryColumn.AspectName = "Category";
            olvItemCategoryColumn.HeaderTextAlign = HorizontalAlignment.Left;
            olvItemCategoryColumn.IsVisible = false;
            olvItemCategoryColumn.MinimumWidth = 100;
            olvItemCategoryColumn.Text = "Category";
            olvItemCategoryColumn.Width = 100;
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.Groupable = false;
            olvFillColumn.Hideable = false;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Sortable = false;
            olvFillColumn.Text = "Fill column";
            olvFillColumn.UseFiltering = false;
            // 
            // topPanel
            // 
            topPanel.AutoSize = true;
            topPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Margin = new Padding(0);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(1302, 81);
            topPanel.TabIndex = 2;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 10;
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            topLayoutPanel.Controls.Add(addBlueprintsCheck, 5, 1);
            topLayoutPanel.Controls.Add(tasksBlockedLabel, 1, 2);
            topLayoutPanel.Controls.Add(tasksBlockedValue, 2, 2);
            topLayoutPanel.Controls.Add(tasksConstrainedLabel, 1, 1);
            topLayoutPanel.Controls.Add(tasksConstrainedValue, 2, 1);
            topLayoutPanel.Controls.Add(tasksReadyLabel, 1, 0);
            topLayoutPanel.Controls.Add(tasksReadyValue, 2, 0);
            topLayoutPanel.Controls.Add(resetButton, 8, 2);
            topLayoutPanel.Controls.Add(procurementCombo, 6, 0);
            topLayoutPanel.Controls.Add(procurementLabel, 5, 0);
            topLayoutPanel.Dock = DockStyle.Fill;
            topLayoutPanel.Location = new Point(0, 0);
            topLayoutPanel.Margin = new Padding(0);
            topLayoutPanel.MinimumSize = new Size(1160, 0);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            topLayoutPanel.Size = new Size(1302, 81);
            topLayoutPanel.TabIndex = 1;
            // 
            // addBlueprintsCheck
            // 
            addBlueprintsCheck.AutoSize = true;
            addBlueprintsCheck.CheckAlign = ContentAlignment.MiddleRight;
            topLayoutPanel.SetColumnSpan(addBlueprintsCheck, 2);
            addBlueprintsCheck.Dock = DockStyle.Fill;
            addBlueprintsCheck.FlatStyle = FlatStyle.Flat;
            addBlueprintsCheck.Location = new Point(197, 26);
            addBlueprintsCheck.Margin = new Padding(10, 0, 0, 0);
            addBlueprintsCheck.Name = "addBlueprintsCheck";
            addBlueprintsCheck.Size = new Size(190, 26);
            addBlueprintsCheck.TabIndex = 66;
            addBlueprintsCheck.Text = "Add Blueprints to Shopping List";
            addBlueprintsCheck.TextAlign = ContentAlignment.MiddleRight;
            addBlueprintsCheck.UseVisualStyleBackColor = true;
            // 
            // tasksBlockedLabel
            // 
            tasksBlockedLabel.AutoSize = true;
            tasksBlockedLabel.Dock = DockStyle.Fill;
            tasksBlockedLabel.Location = new Point(7, 52);
            tasksBlockedLabel.Margin = new Padding(2, 0, 2, 0);
            tasksBlockedLabel.Name = "tasksBlockedLabel";
            tasksBlockedLabel.Size = new Size(101, 27);
            tasksBlockedLabel.TabIndex = 64;
            tasksBlockedLabel.Text = "Blocked Tasks";
            tasksBlockedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tasksBlockedValue
            // 
            tasksBlockedValue.BorderStyle = BorderStyle.FixedSingle;
            tasksBlockedValue.Dock = DockStyle.Fill;
            tasksBlockedValue.Location = new Point(111, 54);
            tasksBlockedValue.Margin = new Padding(1, 2, 1, 1);
            tasksBlockedValue.MaximumSize = new Size(125, 35);
            tasksBlockedValue.Name = "tasksBlockedValue";
            tasksBlockedValue.ReadOnly = true;
            tasksBlockedValue.Size = new Size(75, 23);
            tasksBlockedValue.TabIndex = 65;
            tasksBlockedValue.TextAlign = HorizontalAlignment.Right;
            // 
            // tasksConstrainedLabel
            // 
            tasksConstrainedLabel.AutoSize = true;
            tasksConstrainedLabel.Dock = DockStyle.Fill;
            tasksConstrainedLabel.Location = new Point(7, 26);
            tasksConstrainedLabel.Margin = new Padding(2, 0, 2, 0);
            tasksConstrainedLabel.Name = "tasksConstrainedLabel";
            tasksConstrainedLabel.Size = new Size(101, 26);
            tasksConstrainedLabel.TabIndex = 62;
            tasksConstrainedLabel.Text = "Constrained Tasks";
            tasksConstrainedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tasksConstrainedValue
            // 
            tasksConstrainedValue.BorderStyle = BorderStyle.FixedSingle;
            tasksConstrainedValue.Dock = DockStyle.Fill;
            tasksConstrainedValue.Location = new Point(111, 28);
            tasksConstrainedValue.Margin = new Padding(1, 2, 1, 1);
            tasksConstrainedValue.MaximumSize = new Size(125, 35);
            tasksConstrainedValue.Name = "tasksConstrainedValue";
            tasksConstrainedValue.ReadOnly = true;
            tasksConstrainedValue.Size = new Size(75, 23);
            tasksConstrainedValue.TabIndex = 63;
            tasksConstrainedValue.TextAlign = HorizontalAlignment.Right;
            // 
            // tasksReadyLabel
            // 
            tasksReadyLabel.AutoSize = true;
            tasksReadyLabel.Dock = DockStyle.Fill;
            tasksReadyLabel.Location = new Point(7, 0);
            tasksReadyLabel.Margin = new Padding(2, 0, 2, 0);
            tasksReadyLabel.Name = "tasksReadyLabel";
            tasksReadyLabel.Size = new Size(101, 26);
            tasksReadyLabel.TabIndex = 60;
            tasksReadyLabel.Text = "Tasks Ready";
            tasksReadyLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tasksReadyValue
            // 
            tasksReadyValue.BorderStyle = BorderStyle.FixedSingle;
            tasksReadyValue.Dock = DockStyle.Fill;
            tasksReadyValue.Location = new Point(111, 2);
            tasksReadyValue.Margin = new Padding(1, 2, 1, 1);
            tasksReadyValue.MaximumSize = new Size(125, 35);
            tasksReadyValue.Name = "tasksReadyValue";
            tasksReadyValue.ReadOnly = true;
            tasksReadyValue.Size = new Size(75, 23);
            tasksReadyValue.TabIndex = 61;
            tasksReadyValue.TextAlign = HorizontalAlignment.Right;
            // 
            // resetButton
            // 
            resetButton.AutoSize = true;
            resetButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            resetButton.Dock = DockStyle.Fill;
            resetButton.Location = new Point(1212, 53);
            resetButton.Margin = new Padding(1);
            resetButton.Name = "resetButton";
            resetButton.Size = new Size(84, 25);
            resetButton.TabIndex = 59;
            resetButton.Text = "Reset Ledger";
            resetButton.UseVisualStyleBackColor = true;
            resetButton.Click += ResetButton_Click;
            // 
            // procurementCombo
            // 
            procurementCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            procurementCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            topLayoutPanel.SetColumnSpan(procurementCombo, 3);
            procurementCombo.Dock = DockStyle.Fill;
            procurementCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            procurementCombo.FlatStyle = FlatStyle.Flat;
            procurementCombo.FormattingEnabled = true;
            procurementCombo.ItemHeight = 15;
            procurementCombo.Location = new Point(304, 0);
            procurementCombo.Margin = new Padding(0);
            procurementCombo.MaximumSize = new Size(137, 0);
            procurementCombo.Name = "procurementCombo";
            procurementCombo.Size = new Size(137, 23);
            procurementCombo.TabIndex = 55;
            toolTip.SetToolTip(procurementCombo, "Sets the pricing source for procuring materials.\r\n\r\nThe options listed are trade hubs, not system.");
            procurementCombo.SelectedValueChanged += ProcurementCombo_SelectedValueChanged;
            // 
            // procurementLabel
            // 
            procurementLabel.AutoSize = true;
            procurementLabel.Dock = DockStyle.Fill;
            procurementLabel.Location = new Point(197, 0);
            procurementLabel.Margin = new Padding(10, 0, 2, 0);
            procurementLabel.Name = "procurementLabel";
            procurementLabel.Size = new Size(105, 26);
            procurementLabel.TabIndex = 56;
            procurementLabel.Text = "Procurement price";
            procurementLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // collapseActiveButton
            // 
            collapseActiveButton.AutoSize = true;
            collapseActiveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            collapseActiveButton.Dock = DockStyle.Fill;
            collapseActiveButton.Location = new Point(414, 6);
            collapseActiveButton.Margin = new Padding(1);
            collapseActiveButton.Name = "collapseActiveButton";
            collapseActiveButton.Size = new Size(79, 25);
            collapseActiveButton.TabIndex = 38;
            collapseActiveButton.Text = "Collapse All";
            collapseActiveButton.UseVisualStyleBackColor = true;
            collapseActiveButton.Click += CollapseButton_Click;
            // 
            // searchActiveBox
            // 
            searchActiveBox.BorderStyle = BorderStyle.FixedSingle;
            searchActiveBox.Dock = DockStyle.Fill;
            searchActiveBox.Location = new Point(108, 7);
            searchActiveBox.Margin = new Padding(7, 2, 5, 1);
            searchActiveBox.Name = "searchActiveBox";
            searchActiveBox.PlaceholderText = "search";
            searchActiveBox.Size = new Size(300, 23);
            searchActiveBox.TabIndex = 100;
            searchActiveBox.TabStop = false;
            // 
            // refreshActiveButton
            // 
            refreshActiveButton.AutoSize = true;
            refreshActiveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            refreshActiveButton.Dock = DockStyle.Fill;
            refreshActiveButton.Location = new Point(6, 6);
            refreshActiveButton.Margin = new Padding(1);
            refreshActiveButton.Name = "refreshActiveButton";
            refreshActiveButton.Size = new Size(94, 25);
            refreshActiveButton.TabIndex = 0;
            refreshActiveButton.Text = "Update Ledger";
            refreshActiveButton.UseVisualStyleBackColor = true;
            refreshActiveButton.Click += RefreshButton_Click;
            // 
            // tabHost
            // 
            tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            tabHost.BackTabColor = Color.Empty;
            tabHost.BorderColor = Color.Empty;
            tabHost.ClosingButtonColor = Color.WhiteSmoke;
            tabHost.ClosingMessage = null;
            tabHost.Controls.Add(activePage);
            tabHost.Controls.Add(historyPage);
            tabHost.Dock = DockStyle.Fill;
            tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
            tabHost.HotColor = Color.Empty;
            tabHost.Location = new Point(0, 81);
            tabHost.Margin = new Padding(0);
            tabHost.MinimumSize = new Size(550, 110);
            tabHost.Name = "tabHost";
            tabHost.Padding = new Point(0, 0);
            tabHost.SelectedIndex = 0;
            tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
            tabHost.ShowClosingButton = false;
            tabHost.ShowClosingMessage = false;
            tabHost.Size = new Size(1302, 660);
            tabHost.SizeMode = TabSizeMode.FillToRight;
            tabHost.TabIndex = 86;
            tabHost.TextColor = Color.FromArgb(255, 255, 255);
            // 
            // activePage
            // 
            activePage.Controls.Add(ledgerTreeView);
            activePage.Controls.Add(activeTopLayoutPanel);
            activePage.Controls.Add(calcBottomSplitter);
            activePage.Controls.Add(calcBottomPanel);
            activePage.Location = new Point(4, 25);
            activePage.Margin = new Padding(0);
            activePage.Name = "activePage";
            activePage.Size = new Size(1294, 631);
            activePage.TabIndex = 0;
            activePage.Text = "Active Projects";
            // 
            // activeTopLayoutPanel
            // 
            activeTopLayoutPanel.AutoSize = true;
            activeTopLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            activeTopLayoutPanel.ColumnCount = 13;
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            activeTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            activeTopLayoutPanel.Controls.Add(uncheckAllButton, 7, 1);
            activeTopLayoutPanel.Controls.Add(checkAllButton, 6, 1);
            activeTopLayoutPanel.Controls.Add(refreshActiveButton, 2, 1);
            activeTopLayoutPanel.Controls.Add(searchActiveBox, 3, 1);
            activeTopLayoutPanel.Controls.Add(collapseActiveButton, 5, 1);
            activeTopLayoutPanel.Dock = DockStyle.Top;
            activeTopLayoutPanel.Location = new Point(0, 0);
            activeTopLayoutPanel.Margin = new Padding(0);
            activeTopLayoutPanel.Name = "activeTopLayoutPanel";
            activeTopLayoutPanel.RowCount = 3;
            activeTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            activeTopLayoutPanel.RowStyles.Add(new RowStyle());
            activeTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            activeTopLayoutPanel.Size = new Size(1294, 34);
            activeTopLayoutPanel.TabIndex = 4;
            // 
            // uncheckAllButton
            // 
            uncheckAllButton.AutoSize = true;
            uncheckAllButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            uncheckAllButton.Dock = DockStyle.Fill;
            uncheckAllButton.Location = new Point(573, 6);
            uncheckAllButton.Margin = new Padding(1);
            uncheckAllButton.Name = "uncheckAllButton";
            uncheckAllButton.Size = new Size(80, 25);
            uncheckAllButton.TabIndex = 102;
            uncheckAllButton.Text = "Uncheck All";
            uncheckAllButton.UseVisualStyleBackColor = true;
            uncheckAllButton.Click += UncheckAllButton_Click;
            // 
            // checkAllButton
            // 
            checkAllButton.AutoSize = true;
            checkAllButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            checkAllButton.Dock = DockStyle.Fill;
            checkAllButton.Location = new Point(504, 6);
            checkAllButton.Margin = new Padding(10, 1, 1, 1);
            checkAllButton.Name = "checkAllButton";
            checkAllButton.Size = new Size(67, 25);
            checkAllButton.TabIndex = 101;
            checkAllButton.Text = "Check All";
            checkAllButton.UseVisualStyleBackColor = true;
            checkAllButton.Click += CheckAllButton_Click;
            // 
            // calcBottomSplitter
            // 
            calcBottomSplitter.Dock = DockStyle.Bottom;
            calcBottomSplitter.Location = new Point(0, 478);
            calcBottomSplitter.Margin = new Padding(0);
            calcBottomSplitter.Name = "calcBottomSplitter";
            calcBottomSplitter.Size = new Size(1294, 3);
            calcBottomSplitter.TabIndex = 7;
            calcBottomSplitter.TabStop = false;
            calcBottomSplitter.SplitterMoved += CalcBottomSplitter_SplitterMoved;
            // 
            // calcBottomPanel
            // 
            calcBottomPanel.Controls.Add(ledgerDetailsTabHost);
            calcBottomPanel.Controls.Add(warehouseSplitter);
            calcBottomPanel.Controls.Add(warehousePanel);
            calcBottomPanel.Dock = DockStyle.Bottom;
            calcBottomPanel.Location = new Point(0, 481);
            calcBottomPanel.Margin = new Padding(0);
            calcBottomPanel.Name = "calcBottomPanel";
            calcBottomPanel.Size = new Size(1294, 150);
            calcBottomPanel.TabIndex = 8;
            // 
            // ledgerDetailsTabHost
            // 
            ledgerDetailsTabHost.ActiveColor = Color.FromArgb(0, 122, 204);
            ledgerDetailsTabHost.BackTabColor = Color.Empty;
            ledgerDetailsTabHost.BorderColor = Color.Empty;
            ledgerDetailsTabHost.ClosingButtonColor = Color.WhiteSmoke;
            ledgerDetailsTabHost.ClosingMessage = null;
            ledgerDetailsTabHost.Controls.Add(sellPage);
            ledgerDetailsTabHost.Controls.Add(buyPage);
            ledgerDetailsTabHost.Controls.Add(shoppingPage);
            ledgerDetailsTabHost.Dock = DockStyle.Fill;
            ledgerDetailsTabHost.HeaderColor = Color.FromArgb(45, 45, 48);
            ledgerDetailsTabHost.HorizontalLineColor = SystemColors.ActiveBorder;
            ledgerDetailsTabHost.HotColor = Color.Empty;
            ledgerDetailsTabHost.Location = new Point(460, 0);
            ledgerDetailsTabHost.Name = "ledgerDetailsTabHost";
            ledgerDetailsTabHost.SelectedIndex = 0;
            ledgerDetailsTabHost.SelectedTextColor = Color.White;
            ledgerDetailsTabHost.ShowClosingButton = false;
            ledgerDetailsTabHost.ShowClosingMessage = false;
            ledgerDetailsTabHost.Size = new Size(834, 150);
            ledgerDetailsTabHost.TabIndex = 8;
            ledgerDetailsTabHost.TextColor = Color.White;
            // 
            // sellPage
            // 
            sellPage.Controls.Add(sellPricesListView);
            sellPage.Location = new Point(4, 25);
            sellPage.Margin = new Padding(0);
            sellPage.Name = "sellPage";
            sellPage.Size = new Size(826, 121);
            sellPage.TabIndex = 0;
            sellPage.Text = "Sell Orders";
            // 
            // sellPricesListView
            // 
            sellPricesListView.AllColumns.Add(sellOptionsRegionColumn);
            sellPricesListView.AllColumns.Add(sellOptionsOwnerColumn);
            sellPricesListView.AllColumns.Add(sellOptionsPriceColumn);
            sellPricesListView.AllColumns.Add(sellOptionsPriceRatioColumn);
            sellPricesListView.AllColumns.Add(sellOptionsPriceMaxColumn);
            sellPricesListView.AllColumns.Add(sellOptionsRemainVolColumn);
            sellPricesListView.AllColumns.Add(sellOptionsQuantityColumn);
            sellPricesListView.AllColumns.Add(sellOptionsProfitColumn);
            sellPricesListView.AllColumns.Add(sellOptionsRoiColumn);
            sellPricesListView.AllColumns.Add(sellOptionsAvgTradeVolColumn);
            sellPricesListView.AllColumns.Add(sellOptionsAvgTradePriceColumn);
            sellPricesListView.AllColumns.Add(sellOptionsFillColumn);
            sellPricesListView.BorderStyle = BorderStyle.None;
            sellPricesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { sellOptionsRegionColumn, sellOptionsOwnerColumn, sellOptionsPriceColumn, sellOptionsQuantityColumn, sellOptionsProfitColumn, sellOptionsRoiColumn, sellOptionsPriceRatioColumn, sellOptionsPriceMaxColumn, sellOptionsAvgTradeVolColumn, sellOptionsAvgTradePriceColumn, sellOptionsFillColumn });
            sellPricesListView.Dock = DockStyle.Fill;
            sellPricesListView.EmptyListMsg = "select a product to view price options";
            sellPricesListView.FullRowSelect = true;
            sellPricesListView.Location = new Point(0, 0);
            sellPricesListView.Margin = new Padding(1);
            sellPricesListView.Name = "sellPricesListView";
            sellPricesListView.ShowCommandMenuOnRightClick = true;
            sellPricesListView.ShowGroups = false;
            sellPricesListView.ShowItemCountOnGroups = true;
            sellPricesListView.ShowItemToolTips = true;
            sellPricesListView.Size = new Size(826, 121);
            sellPricesListView.Sorting = SortOrder.Descending;
            sellPricesListView.TabIndex = 5;
            sellPricesListView.UseFilterIndicator = true;
            sellPricesListView.UseFiltering = true;
            sellPricesListView.View = View.Details;
            sellPricesListView.VirtualMode = true;
            // 
            // sellOptionsRegionColumn
            // 
            sellOptionsRegionColumn.AspectName = "Region";
            sellOptionsRegionColumn.MinimumWidth = 110;
            sellOptionsRegionColumn.Text = "Region";
            sellOptionsRegionColumn.Width = 110;
            // 
            // sellOptionsOwnerColumn
            // 
            sellOptionsOwnerColumn.AspectName = "Owner";
            sellOptionsOwnerColumn.IsVisible = false;
            sellOptionsOwnerColumn.MinimumWidth = 100;
            sellOptionsOwnerColumn.Text = "Owner";
            sellOptionsOwnerColumn.Width = 100;
            // 
            // sellOptionsPriceColumn
            // 
            sellOptionsPriceColumn.AspectName = "Price";
            sellOptionsPriceColumn.AspectToStringFormat = "{0:#,0.##}";
            sellOptionsPriceColumn.MinimumWidth = 100;
            sellOptionsPriceColumn.Text = "Sell Price";
            sellOptionsPriceColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsPriceColumn.Width = 100;
            // 
            // sellOptionsPriceRatioColumn
            // 
            sellOptionsPriceRatioColumn.AspectName = "PriceRatio";
            sellOptionsPriceRatioColumn.AspectToStringFormat = "{0:p1}";
            sellOptionsPriceRatioColumn.HeaderTextAlign = HorizontalAlignment.Center;
            sellOptionsPriceRatioColumn.MinimumWidth = 80;
            sellOptionsPriceRatioColumn.Text = "Above";
            sellOptionsPriceRatioColumn.TextAlign = HorizontalAlignment.Center;
            sellOptionsPriceRatioColumn.Width = 80;
            // 
            // sellOptionsPriceMaxColumn
            // 
            sellOptionsPriceMaxColumn.AspectName = "HistoricMax";
            sellOptionsPriceMaxColumn.AspectToStringFormat = "{0:#,0.##}";
            sellOptionsPriceMaxColumn.MinimumWidth = 100;
            sellOptionsPriceMaxColumn.Text = "180d Max";
            sellOptionsPriceMaxColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsPriceMaxColumn.Width = 100;
            // 
            // sellOptionsRemainVolColumn
            // 
            sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            sellOptionsRemainVolColumn.IsVisible = false;
            sellOptionsRemainVolColumn.Text = "Remaining";
            sellOptionsRemainVolColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // sellOptionsQuantityColumn
            // 
            sellOptionsQuantityColumn.AspectName = "Quantity";
            sellOptionsQuantityColumn.MinimumWidth = 90;
            sellOptionsQuantityColumn.Text = "Quantity";
            sellOptionsQuantityColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsQuantityColumn.Width = 90;
            // 
            // sellOptionsProfitColumn
            // 
            sellOptionsProfitColumn.AspectName = "Profit";
            sellOptionsProfitColumn.AspectToStringFormat = "{0:#,0.##}";
            sellOptionsProfitColumn.MinimumWidth = 80;
            sellOptionsProfitColumn.Text = "Profit";
            sellOptionsProfitColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsProfitColumn.Width = 80;
            // 
            // sellOptionsRoiColumn
            // 
            sellOptionsRoiColumn.AspectName = "Roi";
            sellOptionsRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            sellOptionsRoiColumn.MinimumWidth = 80;
            sellOptionsRoiColumn.Text = "ROI";
            sellOptionsRoiColumn.TextAlign = HorizontalAlignment.Center;
            sellOptionsRoiColumn.Width = 80;
            // 
            // sellOptionsAvgTradeVolColumn
            // 
            sellOptionsAvgTradeVolColumn.AspectName = "AvgVol";
            sellOptionsAvgTradeVolColumn.AspectToStringFormat = "{0:#,0.#}";
            sellOptionsAvgTradeVolColumn.MinimumWidth = 120;
            sellOptionsAvgTradeVolColumn.Text = "B+S vol/day";
            sellOptionsAvgTradeVolColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsAvgTradeVolColumn.Width = 120;
            // 
            // sellOptionsAvgTradePriceColumn
            // 
            sellOptionsAvgTradePriceColumn.AspectName = "AvgPrice";
            sellOptionsAvgTradePriceColumn.AspectToStringFormat = "{0:#,0.00}";
            sellOptionsAvgTradePriceColumn.MinimumWidth = 100;
            sellOptionsAvgTradePriceColumn.Text = "Avg price";
            sellOptionsAvgTradePriceColumn.TextAlign = HorizontalAlignment.Right;
            sellOptionsAvgTradePriceColumn.Width = 100;
            // 
            // sellOptionsFillColumn
            // 
            sellOptionsFillColumn.FillsFreeSpace = true;
            sellOptionsFillColumn.IsVisible = false;
            sellOptionsFillColumn.Text = "";
            // 
            // buyPage
            // 
            buyPage.Controls.Add(buyPricesListView);
            buyPage.Location = new Point(4, 25);
            buyPage.Margin = new Padding(0);
            buyPage.Name = "buyPage";
            buyPage.Size = new Size(826, 121);
            buyPage.TabIndex = 1;
            buyPage.Text = "Buy Orders";
            // 
            // buyPricesListView
            // 
            buyPricesListView.AllColumns.Add(buyOptionsRegionColumn);
            buyPricesListView.AllColumns.Add(buyOptionsOwnerColumn);
            buyPricesListView.AllColumns.Add(buyOptionsPriceColumn);
            buyPricesListView.AllColumns.Add(buyOptionsPriceRatioColumn);
            buyPricesListView.AllColumns.Add(buyOptionsPriceMinColumn);
            buyPricesListView.AllColumns.Add(buyOptionsRemainVolColumn);
            buyPricesListView.AllColumns.Add(buyOptionsQuantityColumn);
            buyPricesListView.AllColumns.Add(buyOptionsProfitColumn);
            buyPricesListView.AllColumns.Add(buyOptionsRoiColumn);
            buyPricesListView.AllColumns.Add(buyOptionsAvgTradeVolColumn);
            buyPricesListView.AllColumns.Add(buyOptionsAvgTradePriceColumn);
            buyPricesListView.AllColumns.Add(buyOptionsFillColumn);
            buyPricesListView.BorderStyle = BorderStyle.None;
            buyPricesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { buyOptionsRegionColumn, buyOptionsOwnerColumn, buyOptionsPriceColumn, buyOptionsQuantityColumn, buyOptionsProfitColumn, buyOptionsRoiColumn, buyOptionsPriceRatioColumn, buyOptionsPriceMinColumn, buyOptionsAvgTradeVolColumn, buyOptionsAvgTradePriceColumn, buyOptionsFillColumn });
            buyPricesListView.Dock = DockStyle.Fill;
            buyPricesListView.EmptyListMsg = "select a product to view price options";
            buyPricesListView.FullRowSelect = true;
            buyPricesListView.Location = new Point(0, 0);
            buyPricesListView.Margin = new Padding(1);
            buyPricesListView.Name = "buyPricesListView";
            buyPricesListView.ShowCommandMenuOnRightClick = true;
            buyPricesListView.ShowGroups = false;
            buyPricesListView.ShowItemCountOnGroups = true;
            buyPricesListView.ShowItemToolTips = true;
            buyPricesListView.Size = new Size(826, 121);
            buyPricesListView.Sorting = SortOrder.Descending;
            buyPricesListView.TabIndex = 5;
            buyPricesListView.UseFilterIndicator = true;
            buyPricesListView.UseFiltering = true;
            buyPricesListView.View = View.Details;
            buyPricesListView.VirtualMode = true;
            // 
            // buyOptionsRegionColumn
            // 
            buyOptionsRegionColumn.AspectName = "Region";
            buyOptionsRegionColumn.MinimumWidth = 110;
            buyOptionsRegionColumn.Text = "Region";
            buyOptionsRegionColumn.Width = 110;
            // 
            // buyOptionsOwnerColumn
            // 
            buyOptionsOwnerColumn.AspectName = "Owner";
            buyOptionsOwnerColumn.IsVisible = false;
            buyOptionsOwnerColumn.MinimumWidth = 100;
            buyOptionsOwnerColumn.Text = "Owner";
            buyOptionsOwnerColumn.Width = 100;
            // 
            // buyOptionsPriceColumn
            // 
            buyOptionsPriceColumn.AspectName = "Price";
            buyOptionsPriceColumn.AspectToStringFormat = "{0:#,0.##}";
            buyOptionsPriceColumn.MinimumWidth = 100;
            buyOptionsPriceColumn.Text = "Buy Price";
            buyOptionsPriceColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsPriceColumn.Width = 100;
            // 
            // buyOptionsPriceRatioColumn
            // 
            buyOptionsPriceRatioColumn.AspectName = "PriceRatio";
            buyOptionsPriceRatioColumn.AspectToStringFormat = "{0:p1}";
            buyOptionsPriceRatioColumn.HeaderTextAlign = HorizontalAlignment.Center;
            buyOptionsPriceRatioColumn.MinimumWidth = 80;
            buyOptionsPriceRatioColumn.Text = "Below";
            buyOptionsPriceRatioColumn.TextAlign = HorizontalAlignment.Center;
            buyOptionsPriceRatioColumn.Width = 80;
            // 
            // buyOptionsPriceMinColumn
            // 
            buyOptionsPriceMinColumn.AspectName = "HistoricMax";
            buyOptionsPriceMinColumn.AspectToStringFormat = "{0:#,0.##}";
            buyOptionsPriceMinColumn.MinimumWidth = 100;
            buyOptionsPriceMinColumn.Text = "180d Min";
            buyOptionsPriceMinColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsPriceMinColumn.Width = 100;
            // 
            // buyOptionsRemainVolColumn
            // 
            buyOptionsRemainVolColumn.AspectName = "VolumeRemain";
            buyOptionsRemainVolColumn.IsVisible = false;
            buyOptionsRemainVolColumn.Text = "Remaining";
            buyOptionsRemainVolColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // buyOptionsQuantityColumn
            // 
            buyOptionsQuantityColumn.AspectName = "Quantity";
            buyOptionsQuantityColumn.MinimumWidth = 90;
            buyOptionsQuantityColumn.Text = "Quantity";
            buyOptionsQuantityColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsQuantityColumn.Width = 90;
            // 
            // buyOptionsProfitColumn
            // 
            buyOptionsProfitColumn.AspectName = "Profit";
            buyOptionsProfitColumn.AspectToStringFormat = "{0:#,0.##}";
            buyOptionsProfitColumn.MinimumWidth = 80;
            buyOptionsProfitColumn.Text = "Savings";
            buyOptionsProfitColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsProfitColumn.Width = 80;
            // 
            // buyOptionsRoiColumn
            // 
            buyOptionsRoiColumn.AspectName = "Roi";
            buyOptionsRoiColumn.AspectToStringFormat = "{0:#,0.00}";
            buyOptionsRoiColumn.MinimumWidth = 80;
            buyOptionsRoiColumn.Text = "ROI";
            buyOptionsRoiColumn.TextAlign = HorizontalAlignment.Center;
            buyOptionsRoiColumn.Width = 80;
            // 
            // buyOptionsAvgTradeVolColumn
            // 
            buyOptionsAvgTradeVolColumn.AspectName = "AvgVol";
            buyOptionsAvgTradeVolColumn.AspectToStringFormat = "{0:#,0.#}";
            buyOptionsAvgTradeVolColumn.MinimumWidth = 120;
            buyOptionsAvgTradeVolColumn.Text = "B+S vol/day";
            buyOptionsAvgTradeVolColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsAvgTradeVolColumn.Width = 120;
            // 
            // buyOptionsAvgTradePriceColumn
            // 
            buyOptionsAvgTradePriceColumn.AspectName = "AvgPrice";
            buyOptionsAvgTradePriceColumn.AspectToStringFormat = "{0:#,0.00}";
            buyOptionsAvgTradePriceColumn.MinimumWidth = 100;
            buyOptionsAvgTradePriceColumn.Text = "Avg price";
            buyOptionsAvgTradePriceColumn.TextAlign = HorizontalAlignment.Right;
            buyOptionsAvgTradePriceColumn.Width = 100;
            // 
            // buyOptionsFillColumn
            // 
            buyOptionsFillColumn.FillsFreeSpace = true;
            buyOptionsFillColumn.IsVisible = false;
            buyOptionsFillColumn.Text = "";
            // 
            // shoppingPage
            // 
            shoppingPage.Controls.Add(shoppingTreeView);
            shoppingPage.Location = new Point(4, 25);
            shoppingPage.Margin = new Padding(0);
            shoppingPage.Name = "shoppingPage";
            shoppingPage.Size = new Size(826, 121);
            shoppingPage.TabIndex = 2;
            shoppingPage.Text = "Shopping List";
            shoppingPage.UseVisualStyleBackColor = true;
            // 
            // shoppingTreeView
            // 
            shoppingTreeView.AllColumns.Add(shoppingNameColumn);
            shoppingTreeView.AllColumns.Add(shoppingQuantityColumn);
            shoppingTreeView.AllColumns.Add(shoppingUnitSizeColumn);
            shoppingTreeView.AllColumns.Add(shoppingTotalVolumeColumn);
            shoppingTreeView.AllColumns.Add(shoppingUnitPriceColumn);
            shoppingTreeView.AllColumns.Add(shoppingValueColumn);
            shoppingTreeView.AllColumns.Add(shoppingHaveColumn);
            shoppingTreeView.AllColumns.Add(shoppingBuyColumn);
            shoppingTreeView.AllColumns.Add(shoppingCostColumn);
            shoppingTreeView.AllColumns.Add(shoppingBuyVolumeColumn);
            shoppingTreeView.AllColumns.Add(shoppingFillColumn);
            shoppingTreeView.BorderStyle = BorderStyle.None;
            shoppingTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { shoppingNameColumn, shoppingQuantityColumn, shoppingUnitSizeColumn, shoppingTotalVolumeColumn, shoppingUnitPriceColumn, shoppingValueColumn, shoppingHaveColumn, shoppingBuyColumn, shoppingCostColumn, shoppingBuyVolumeColumn, shoppingFillColumn });
            shoppingTreeView.Dock = DockStyle.Fill;
            shoppingTreeView.EmptyListMsg = "no item selected";
            shoppingTreeView.FullRowSelect = true;
            shoppingTreeView.IncludeColumnHeadersInCopy = true;
            shoppingTreeView.Location = new Point(0, 0);
            shoppingTreeView.Margin = new Padding(1);
            shoppingTreeView.Name = "shoppingTreeView";
            shoppingTreeView.ShowCommandMenuOnRightClick = true;
            shoppingTreeView.ShowGroups = false;
            shoppingTreeView.ShowItemCountOnGroups = true;
            shoppingTreeView.ShowItemToolTips = true;
            shoppingTreeView.Size = new Size(826, 121);
            shoppingTreeView.Sorting = SortOrder.Descending;
            shoppingTreeView.TabIndex = 5;
            shoppingTreeView.UseFilterIndicator = true;
            shoppingTreeView.UseFiltering = true;
            shoppingTreeView.View = View.Details;
            shoppingTreeView.VirtualMode = true;
            shoppingTreeView.CellRightClick += ShoppingTreeView_CellRightClick;
            // 
            // shoppingNameColumn
            // 
            shoppingNameColumn.AspectName = "Name";
            shoppingNameColumn.Hideable = false;
            shoppingNameColumn.MinimumWidth = 200;
            shoppingNameColumn.Text = "Item Name";
            shoppingNameColumn.Width = 200;
            // 
            // shoppingQuantityColumn
            // 
            shoppingQuantityColumn.AspectName = "Quantity";
            shoppingQuantityColumn.AspectToStringFormat = "{0:#,#.#}";
            shoppingQuantityColumn.MinimumWidth = 100;
            shoppingQuantityColumn.Text = "Req. Quantity";
            shoppingQuantityColumn.TextAlign = HorizontalAlignment.Right;
            shoppingQuantityColumn.Width = 100;
            // 
            // shoppingUnitSizeColumn
            // 
            shoppingUnitSizeColumn.AspectName = "UnitSize";
            shoppingUnitSizeColumn.AspectToStringFormat = "{0:#,#.##}";
            shoppingUnitSizeColumn.MinimumWidth = 100;
            shoppingUnitSizeColumn.Text = "Unit Size";
            shoppingUnitSizeColumn.TextAlign = HorizontalAlignment.Right;
            shoppingUnitSizeColumn.Width = 100;
            // 
            // shoppingTotalVolumeColumn
            // 
            shoppingTotalVolumeColumn.AspectName = "TotalVolume";
            shoppingTotalVolumeColumn.AspectToStringFormat = "{0:#,#.#}";
            shoppingTotalVolumeColumn.MinimumWidth = 100;
            shoppingTotalVolumeColumn.Text = "Total m3";
            shoppingTotalVolumeColumn.TextAlign = HorizontalAlignment.Right;
            shoppingTotalVolumeColumn.Width = 100;
            // 
            // shoppingUnitPriceColumn
            // 
            shoppingUnitPriceColumn.AspectName = "UnitPrice";
            shoppingUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            shoppingUnitPriceColumn.Hideable = false;
            shoppingUnitPriceColumn.MinimumWidth = 100;
            shoppingUnitPriceColumn.Text = "Unit Price";
            shoppingUnitPriceColumn.TextAlign = HorizontalAlignment.Right;
            shoppingUnitPriceColumn.Width = 100;
            // 
            // shoppingValueColumn
            // 
            shoppingValueColumn.AspectName = "Value";
            shoppingValueColumn.AspectToStringFormat = "{0:#,0.00}";
            shoppingValueColumn.Hideable = false;
            shoppingValueColumn.MinimumWidth = 60;
            shoppingValueColumn.Text = "Total Cost";
            shoppingValueColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // shoppingHaveColumn
            // 
            shoppingHaveColumn.AspectName = "Have";
            shoppingHaveColumn.AspectToStringFormat = "{0:#,#}";
            shoppingHaveColumn.MinimumWidth = 100;
            shoppingHaveColumn.Text = "Warehouse";
            shoppingHaveColumn.TextAlign = HorizontalAlignment.Right;
            shoppingHaveColumn.Width = 100;
            // 
            // shoppingBuyColumn
            // 
            shoppingBuyColumn.AspectName = "Buy";
            shoppingBuyColumn.AspectToStringFormat = "{0:#,#.#}";
            shoppingBuyColumn.MinimumWidth = 100;
            shoppingBuyColumn.Text = "Delta Quantity";
            shoppingBuyColumn.TextAlign = HorizontalAlignment.Right;
            shoppingBuyColumn.Width = 100;
            // 
            // shoppingCostColumn
            // 
            shoppingCostColumn.AspectName = "Cost";
            shoppingCostColumn.AspectToStringFormat = "{0:#,0.00}";
            shoppingCostColumn.Hideable = false;
            shoppingCostColumn.MinimumWidth = 80;
            shoppingCostColumn.Text = "Delta Cost";
            shoppingCostColumn.TextAlign = HorizontalAlignment.Right;
            shoppingCostColumn.Width = 80;
            // 
            // shoppingBuyVolumeColumn
            // 
            shoppingBuyVolumeColumn.AspectName = "BuyVolume";
            shoppingBuyVolumeColumn.AspectToStringFormat = "{0:#,0.00}";
            shoppingBuyVolumeColumn.Hideable = false;
            shoppingBuyVolumeColumn.MinimumWidth = 60;
            shoppingBuyVolumeColumn.Text = "Delta m3";
            shoppingBuyVolumeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // shoppingFillColumn
            // 
            shoppingFillColumn.FillsFreeSpace = true;
            shoppingFillColumn.IsVisible = false;
            shoppingFillColumn.Text = "";
            // 
            // warehouseSplitter
            // 
            warehouseSplitter.Location = new Point(457, 0);
            warehouseSplitter.Margin = new Padding(0);
            warehouseSplitter.Name = "warehouseSplitter";
            warehouseSplitter.Size = new Size(3, 150);
            warehouseSplitter.TabIndex = 7;
            warehouseSplitter.TabStop = false;
            // 
            // warehousePanel
            // 
            warehousePanel.BackColor = Color.FromArgb(32, 32, 32);
            warehousePanel.Dock = DockStyle.Left;
            warehousePanel.Location = new Point(0, 0);
            warehousePanel.Margin = new Padding(0);
            warehousePanel.Name = "warehousePanel";
            warehousePanel.ProdLedger = true;
            warehousePanel.Size = new Size(457, 150);
            warehousePanel.TabIndex = 6;
            // 
            // historyPage
            // 
            historyPage.Controls.Add(completedTreeView);
            historyPage.Controls.Add(historyTopPanel);
            historyPage.Location = new Point(4, 25);
            historyPage.Margin = new Padding(0);
            historyPage.Name = "historyPage";
            historyPage.Size = new Size(1294, 631);
            historyPage.TabIndex = 2;
            historyPage.Text = "Archived Projects";
            historyPage.UseVisualStyleBackColor = true;
            // 
            // completedTreeView
            // 
            completedTreeView.AllColumns.Add(completedItemNameColumn);
            completedTreeView.AllColumns.Add(completedActivityColumn);
            completedTreeView.AllColumns.Add(completedBaseValueColumn);
            completedTreeView.AllColumns.Add(completedStepColumn);
            completedTreeView.AllColumns.Add(completedStatusColumn);
            completedTreeView.AllColumns.Add(completedDurationColumn);
            completedTreeView.AllColumns.Add(completedQuantityColumn);
            completedTreeView.AllColumns.Add(completedM3Column);
            completedTreeView.AllColumns.Add(completedProgresColumn);
            completedTreeView.AllColumns.Add(completedExcessQuantityColumn);
            completedTreeView.AllColumns.Add(completedBatchSizeColumn);
            completedTreeView.AllColumns.Add(completedRunsColumn);
            completedTreeView.AllColumns.Add(completedMeColumn);
            completedTreeView.AllColumns.Add(completedCostColumn);
            completedTreeView.AllColumns.Add(completedUnitCostColumn);
            completedTreeView.AllColumns.Add(completedTeColumn);
            completedTreeView.AllColumns.Add(completedPendingTaskColumn);
            completedTreeView.AllColumns.Add(completedSecurityColumn);
            completedTreeView.AllColumns.Add(completedLocationColumn);
            completedTreeView.AllColumns.Add(completedItemGroupColumn);
            completedTreeView.AllColumns.Add(completedItemCategoryColumn);
            completedTreeView.AllColumns.Add(completedFillColumn);
            completedTreeView.AllowColumnReorder = true;
            completedTreeView.AlternateRowBackColor = Color.FromArgb(16, 16, 16);
            completedTreeView.BorderStyle = BorderStyle.None;
            completedTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { completedItemNameColumn, completedActivityColumn, completedBaseValueColumn, completedStepColumn, completedProgresColumn, completedStatusColumn, completedQuantityColumn, completedM3Column, completedRunsColumn, completedMeColumn, completedTeColumn, completedPendingTaskColumn, completedDurationColumn, completedCostColumn, completedSecurityColumn, completedLocationColumn, completedItemGroupColumn, completedFillColumn });
            completedTreeView.Dock = DockStyle.Fill;
            completedTreeView.EmptyListMsg = "no completed projects found";
            completedTreeView.FullRowSelect = true;
            completedTreeView.IncludeColumnHeadersInCopy = true;
            completedTreeView.Location = new Point(0, 34);
            completedTreeView.Margin = new Padding(0);
            completedTreeView.Name = "completedTreeView";
            completedTreeView.SearchRootPlusOne = false;
            completedTreeView.SearchRootsOnly = false;
            completedTreeView.ShowCommandMenuOnRightClick = true;
            completedTreeView.ShowGroups = false;
            completedTreeView.ShowImagesOnSubItems = true;
            completedTreeView.Size = new Size(1294, 597);
            completedTreeView.Sorting = SortOrder.Ascending;
            completedTreeView.TabIndex = 5;
            completedTreeView.TriggerCellOverEventsWhenOverHeader = false;
            completedTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            completedTreeView.UseFilterIndicator = true;
            completedTreeView.UseFiltering = true;
            completedTreeView.UseOverlays = false;
            completedTreeView.View = View.Details;
            completedTreeView.VirtualMode = true;
            // 
            // completedItemNameColumn
            // 
            completedItemNameColumn.AspectName = "Name";
            completedItemNameColumn.Hideable = false;
            completedItemNameColumn.Text = "Name";
            // 
            // completedActivityColumn
            // 
            completedActivityColumn.AspectName = "Activity";
            completedActivityColumn.Hideable = false;
            completedActivityColumn.MinimumWidth = 70;
            completedActivityColumn.Text = "Task";
            completedActivityColumn.Width = 70;
            // 
            // completedBaseValueColumn
            // 
            completedBaseValueColumn.AspectName = "Base";
            completedBaseValueColumn.AspectToStringFormat = "{0:#,#.####}";
            completedBaseValueColumn.Groupable = false;
            completedBaseValueColumn.IsEditable = false;
            completedBaseValueColumn.Searchable = false;
            completedBaseValueColumn.ShowTextInHeader = false;
            completedBaseValueColumn.Sortable = false;
            completedBaseValueColumn.Text = "Metadata";
            completedBaseValueColumn.TextAlign = HorizontalAlignment.Right;
            completedBaseValueColumn.UseFiltering = false;
            // 
            // completedStepColumn
            // 
            completedStepColumn.AspectName = "Step";
            completedStepColumn.Hideable = false;
            completedStepColumn.MinimumWidth = 70;
            completedStepColumn.Text = "Step";
            completedStepColumn.TextAlign = HorizontalAlignment.Center;
            completedStepColumn.Width = 70;
            // 
            // completedStatusColumn
            // 
            completedStatusColumn.AspectName = "Status";
            completedStatusColumn.Hideable = false;
            completedStatusColumn.MinimumWidth = 130;
            completedStatusColumn.Text = "Status";
            completedStatusColumn.TextAlign = HorizontalAlignment.Center;
            completedStatusColumn.Width = 130;
            // 
            // completedDurationColumn
            // 
            completedDurationColumn.AspectName = "EstDuration";
            completedDurationColumn.MinimumWidth = 88;
            completedDurationColumn.Text = "Est Duration";
            completedDurationColumn.TextAlign = HorizontalAlignment.Right;
            completedDurationColumn.Width = 88;
            // 
            // completedQuantityColumn
            // 
            completedQuantityColumn.AspectName = "Quantity";
            completedQuantityColumn.AspectToStringFormat = "{0:#,#.##}";
            completedQuantityColumn.MinimumWidth = 130;
            completedQuantityColumn.Text = "Quantity";
            completedQuantityColumn.TextAlign = HorizontalAlignment.Right;
            completedQuantityColumn.Width = 130;
            // 
            // completedM3Column
            // 
            completedM3Column.AspectName = "Volume";
            completedM3Column.AspectToStringFormat = "{0:#,#.##}";
            completedM3Column.Text = "Total m3";
            completedM3Column.TextAlign = HorizontalAlignment.Right;
            // 
            // completedProgresColumn
            // 
            completedProgresColumn.AspectName = "ProjectProgress";
            completedProgresColumn.AspectToStringFormat = "{0:P0}";
            completedProgresColumn.Text = "% Complete";
            completedProgresColumn.TextAlign = HorizontalAlignment.Center;
            // 
            // completedExcessQuantityColumn
            // 
            completedExcessQuantityColumn.AspectName = "Excess";
            completedExcessQuantityColumn.AspectToStringFormat = "{0:#,#}";
            completedExcessQuantityColumn.IsVisible = false;
            completedExcessQuantityColumn.Text = "Excess";
            completedExcessQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedBatchSizeColumn
            // 
            completedBatchSizeColumn.AspectName = "BatchSize";
            completedBatchSizeColumn.AspectToStringFormat = "{0:#,#}";
            completedBatchSizeColumn.IsVisible = false;
            completedBatchSizeColumn.Text = "Batch size";
            completedBatchSizeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedRunsColumn
            // 
            completedRunsColumn.AspectName = "Runs";
            completedRunsColumn.AspectToStringFormat = "{0:#,#.#}";
            completedRunsColumn.MinimumWidth = 100;
            completedRunsColumn.Text = "Runs";
            completedRunsColumn.TextAlign = HorizontalAlignment.Right;
            completedRunsColumn.Width = 100;
            // 
            // completedMeColumn
            // 
            completedMeColumn.AspectName = "ME";
            completedMeColumn.AspectToStringFormat = "{0:0.#\\%}";
            completedMeColumn.HeaderTextAlign = HorizontalAlignment.Center;
            completedMeColumn.MinimumWidth = 40;
            completedMeColumn.Text = "ME";
            completedMeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedCostColumn
            // 
            completedCostColumn.AspectName = "EstCost";
            completedCostColumn.AspectToStringFormat = "{0:#,0.00}";
            completedCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
            completedCostColumn.Text = "Original Cost";
            completedCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedUnitCostColumn
            // 
            completedUnitCostColumn.AspectName = "UnitCost";
            completedUnitCostColumn.AspectToStringFormat = "{0:#,0.00}";
            completedUnitCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
            completedUnitCostColumn.IsVisible = false;
            completedUnitCostColumn.Text = "Unit Cost";
            completedUnitCostColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedTeColumn
            // 
            completedTeColumn.AspectName = "TE";
            completedTeColumn.AspectToStringFormat = "{0:0.#\\%}";
            completedTeColumn.HeaderTextAlign = HorizontalAlignment.Center;
            completedTeColumn.MinimumWidth = 40;
            completedTeColumn.Text = "TE";
            completedTeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedPendingTaskColumn
            // 
            completedPendingTaskColumn.AspectName = "PendingTask";
            completedPendingTaskColumn.Text = "Dependency";
            // 
            // completedSecurityColumn
            // 
            completedSecurityColumn.AspectName = "SecurityGroup";
            completedSecurityColumn.AspectToStringFormat = "{0:0.0}";
            completedSecurityColumn.MaximumWidth = 60;
            completedSecurityColumn.MinimumWidth = 60;
            completedSecurityColumn.Text = "Sec";
            completedSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // completedLocationColumn
            // 
            completedLocationColumn.AspectName = "Location";
            completedLocationColumn.Text = "Location";
            // 
            // completedItemGroupColumn
            // 
            completedItemGroupColumn.AspectName = "Group";
            completedItemGroupColumn.MinimumWidth = 100;
            completedItemGroupColumn.Text = "Group";
            completedItemGroupColumn.Width = 100;
            // 
            // completedItemCategoryColumn
            // 
            completedItemCategoryColumn.AspectName = "Category";
            completedItemCategoryColumn.IsVisible = false;
            completedItemCategoryColumn.MinimumWidth = 100;
            completedItemCategoryColumn.Text = "Category";
            completedItemCategoryColumn.Width = 100;
            // 
            // completedFillColumn
            // 
            completedFillColumn.FillsFreeSpace = true;
            completedFillColumn.Groupable = false;
            completedFillColumn.Hideable = false;
            completedFillColumn.ShowTextInHeader = false;
            completedFillColumn.Sortable = false;
            completedFillColumn.Text = "Fill column";
            completedFillColumn.UseFiltering = false;
            // 
            // historyTopPanel
            // 
            historyTopPanel.AutoSize = true;
            historyTopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            historyTopPanel.ColumnCount = 13;
            historyTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            historyTopPanel.ColumnStyles.Add(new ColumnStyle());
            historyTopPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            historyTopPanel.Controls.Add(searchHistoryBox, 3, 1);
            historyTopPanel.Controls.Add(collapseHistoryButton, 5, 1);
            historyTopPanel.Dock = DockStyle.Top;
            historyTopPanel.Location = new Point(0, 0);
            historyTopPanel.Margin = new Padding(0);
            historyTopPanel.Name = "historyTopPanel";
            historyTopPanel.RowCount = 3;
            historyTopPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
            historyTopPanel.RowStyles.Add(new RowStyle());
            historyTopPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            historyTopPanel.Size = new Size(1294, 34);
            historyTopPanel.TabIndex = 6;
            // 
            // searchHistoryBox
            // 
            searchHistoryBox.BorderStyle = BorderStyle.FixedSingle;
            searchHistoryBox.Dock = DockStyle.Fill;
            searchHistoryBox.Location = new Point(12, 7);
            searchHistoryBox.Margin = new Padding(7, 2, 5, 1);
            searchHistoryBox.Name = "searchHistoryBox";
            searchHistoryBox.PlaceholderText = "search";
            searchHistoryBox.Size = new Size(300, 23);
            searchHistoryBox.TabIndex = 100;
            searchHistoryBox.TabStop = false;
            // 
            // collapseHistoryButton
            // 
            collapseHistoryButton.AutoSize = true;
            collapseHistoryButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            collapseHistoryButton.Dock = DockStyle.Fill;
            collapseHistoryButton.Location = new Point(318, 6);
            collapseHistoryButton.Margin = new Padding(1);
            collapseHistoryButton.Name = "collapseHistoryButton";
            collapseHistoryButton.Size = new Size(79, 25);
            collapseHistoryButton.TabIndex = 38;
            collapseHistoryButton.Text = "Collapse All";
            collapseHistoryButton.UseVisualStyleBackColor = true;
            collapseHistoryButton.Click += CollapseButton_Click;
            // 
            // toolTip
            // 
            toolTip.AutoPopDelay = 30000;
            toolTip.BackColor = Color.Black;
            toolTip.ForeColor = Color.LightYellow;
            toolTip.InitialDelay = 500;
            toolTip.OwnerDraw = true;
            toolTip.ReshowDelay = 100;
            toolTip.ShowAlways = true;
            toolTip.Draw += ToolTip_Draw;
            // 
            // searchActiveTimer
            // 
            searchActiveTimer.Interval = 200;
            searchActiveTimer.Tick += SearchBoxTimer_Tick;
            // 
            // activeProjectsContextMenu
            // 
            activeProjectsContextMenu.ImageScalingSize = new Size(24, 24);
            activeProjectsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { renameProjectMenuItem, archiveProjectMenuItem, deleteProjectMenuItem, projectSeparatorMenuItem, setStatusMenuItem, openInGameSeparatorMenuItem, openInGameMenuItem, toolStripSeparator1, copyNameToolStripMenuItem });
            activeProjectsContextMenu.Name = "browserContextMenu";
            activeProjectsContextMenu.Size = new Size(193, 154);
            // 
            // renameProjectMenuItem
            // 
            renameProjectMenuItem.Name = "renameProjectMenuItem";
            renameProjectMenuItem.Size = new Size(192, 22);
            renameProjectMenuItem.Text = "Rename Project";
            renameProjectMenuItem.Visible = false;
            renameProjectMenuItem.Click += RenameProjectMenuItem_Click;
            // 
            // archiveProjectMenuItem
            // 
            archiveProjectMenuItem.Name = "archiveProjectMenuItem";
            archiveProjectMenuItem.Size = new Size(192, 22);
            archiveProjectMenuItem.Text = "Archive Project";
            archiveProjectMenuItem.ToolTipText = "Moves the project to the archived projects list";
            archiveProjectMenuItem.Click += ArchiveProjectMenuItem_Click;
            // 
            // deleteProjectMenuItem
            // 
            deleteProjectMenuItem.Name = "deleteProjectMenuItem";
            deleteProjectMenuItem.Size = new Size(192, 22);
            deleteProjectMenuItem.Text = "Delete Project";
            deleteProjectMenuItem.ToolTipText = "Permanently deletes the project";
            deleteProjectMenuItem.Visible = false;
            deleteProjectMenuItem.Click += DeleteProjectMenuItem_Click;
            // 
            // projectSeparatorMenuItem
            // 
            projectSeparatorMenuItem.Name = "projectSeparatorMenuItem";
            projectSeparatorMenuItem.Size = new Size(189, 6);
            projectSeparatorMenuItem.Visible = false;
            // 
            // setStatusMenuItem
            // 
            setStatusMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { setInProgressMenuItem, setCompletedMenuItem, resetSeparatorMenuItem, resetStatusMenuItem });
            setStatusMenuItem.Name = "setStatusMenuItem";
            setStatusMenuItem.Size = new Size(192, 22);
            setStatusMenuItem.Text = "Set Status";
            setStatusMenuItem.Visible = false;
            // 
            // setInProgressMenuItem
            // 
            setInProgressMenuItem.Name = "setInProgressMenuItem";
            setInProgressMenuItem.Size = new Size(133, 22);
            setInProgressMenuItem.Text = "In Progress";
            setInProgressMenuItem.Click += SetInProgressMenuItem_Click;
            // 
            // setCompletedMenuItem
            // 
            setCompletedMenuItem.Name = "setCompletedMenuItem";
            setCompletedMenuItem.Size = new Size(133, 22);
            setCompletedMenuItem.Text = "Completed";
            setCompletedMenuItem.Click += SetCompletedMenuItem_Click;
            // 
            // resetSeparatorMenuItem
            // 
            resetSeparatorMenuItem.Name = "resetSeparatorMenuItem";
            resetSeparatorMenuItem.Size = new Size(130, 6);
            // 
            // resetStatusMenuItem
            // 
            resetStatusMenuItem.Name = "resetStatusMenuItem";
            resetStatusMenuItem.Size = new Size(133, 22);
            resetStatusMenuItem.Text = "Reset";
            resetStatusMenuItem.Click += ResetStatusMenuItem_Click;
            // 
            // openInGameSeparatorMenuItem
            // 
            openInGameSeparatorMenuItem.Name = "openInGameSeparatorMenuItem";
            openInGameSeparatorMenuItem.Size = new Size(189, 6);
            openInGameSeparatorMenuItem.Visible = false;
            // 
            // openInGameMenuItem
            // 
            openInGameMenuItem.Name = "openInGameMenuItem";
            openInGameMenuItem.Size = new Size(192, 22);
            openInGameMenuItem.Text = "Open In-Game Market";
            openInGameMenuItem.Visible = false;
            openInGameMenuItem.Click += OpenInGameMarketMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(189, 6);
            // 
            // copyNameToolStripMenuItem
            // 
            copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
            copyNameToolStripMenuItem.Size = new Size(192, 22);
            copyNameToolStripMenuItem.Text = "Copy Name";
            copyNameToolStripMenuItem.Click += CopyNameToolStripMenuItem_Click;
            // 
            // shoppingContextMenu
            // 
            shoppingContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { shopCopyForMultiBuyMenuItem });
            shoppingContextMenu.Name = "shoppingContextMenu";
            shoppingContextMenu.Size = new Size(172, 26);
            // 
            // shopCopyForMultiBuyMenuItem
            // 
            shopCopyForMultiBuyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { shopTotalMultiBuyMenuItem, shopDeltaMultiBuyMenuItem });
            shopCopyForMultiBuyMenuItem.Name = "shopCopyForMultiBuyMenuItem";
            shopCopyForMultiBuyMenuItem.Size = new Size(171, 22);
            shopCopyForMultiBuyMenuItem.Text = "Copy for MultiBuy";
            // 
            // shopTotalMultiBuyMenuItem
            // 
            shopTotalMultiBuyMenuItem.Name = "shopTotalMultiBuyMenuItem";
            shopTotalMultiBuyMenuItem.Size = new Size(170, 22);
            shopTotalMultiBuyMenuItem.Text = "Required Quantity";
            shopTotalMultiBuyMenuItem.Click += ShopTotalMultiBuyMenuItem_Click;
            // 
            // shopDeltaMultiBuyMenuItem
            // 
            shopDeltaMultiBuyMenuItem.Name = "shopDeltaMultiBuyMenuItem";
            shopDeltaMultiBuyMenuItem.Size = new Size(170, 22);
            shopDeltaMultiBuyMenuItem.Text = "Delta Quantity";
            shopDeltaMultiBuyMenuItem.Click += ShopDeltaMultiBuyMenuItem_Click;
            // 
            // searchCompletedTimer
            // 
            searchCompletedTimer.Interval = 200;
            // 
            // archiveContextMenu
            // 
            archiveContextMenu.ImageScalingSize = new Size(24, 24);
            archiveContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { completedRestoreMenuItem, completedDeleteMenuItem });
            archiveContextMenu.Name = "browserContextMenu";
            archiveContextMenu.Size = new Size(154, 48);
            // 
            // completedRestoreMenuItem
            // 
            completedRestoreMenuItem.Name = "completedRestoreMenuItem";
            completedRestoreMenuItem.Size = new Size(153, 22);
            completedRestoreMenuItem.Text = "Restore Project";
            completedRestoreMenuItem.ToolTipText = "Moves the project to active projects list.";
            completedRestoreMenuItem.Click += CompletedRestoreMenuItem_Click;
            // 
            // completedDeleteMenuItem
            // 
            completedDeleteMenuItem.Name = "completedDeleteMenuItem";
            completedDeleteMenuItem.Size = new Size(153, 22);
            completedDeleteMenuItem.Text = "Delete Project";
            completedDeleteMenuItem.ToolTipText = "Permanently deletes the project";
            completedDeleteMenuItem.Visible = false;
            completedDeleteMenuItem.Click += DeleteProjectMenuItem_Click;
            // 
            // ProdLedgerPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoSize = false;
            ClientSize = new Size(1302, 741);
            Controls.Add(tabHost);
            Controls.Add(topPanel);
            Margin = new Padding(2);
            Name = "ProdLedgerPane";
            Text = "Production Ledger";
            ((System.ComponentModel.ISupportInitialize)ledgerTreeView).EndInit();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            tabHost.ResumeLayout(false);
            activePage.ResumeLayout(false);
            activePage.PerformLayout();
            activeTopLayoutPanel.ResumeLayout(false);
            activeTopLayoutPanel.PerformLayout();
            calcBottomPanel.ResumeLayout(false);
            ledgerDetailsTabHost.ResumeLayout(false);
            sellPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)sellPricesListView).EndInit();
            buyPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)buyPricesListView).EndInit();
            shoppingPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)shoppingTreeView).EndInit();
            historyPage.ResumeLayout(false);
            historyPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)completedTreeView).EndInit();
            historyTopPanel.ResumeLayout(false);
            historyTopPanel.PerformLayout();
            activeProjectsContextMenu.ResumeLayout(false);
            shoppingContextMenu.ResumeLayout(false);
            archiveContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Panel topPanel;
        private TableLayoutPanel activeTopLayoutPanel;
        private Button refreshActiveButton;
        private TableLayoutPanel topLayoutPanel;
        private GalraTec.Controls.TabControlPlus tabHost;
        private TabPage activePage;
        private Button collapseActiveButton;
        private TextBox searchActiveBox;
        private Splitter calcBottomSplitter;
        private Panel calcBottomPanel;
        private TabPage sellPage;
        private TabPage buyPage;
        private TabPage historyPage;
        private TableLayoutPanel historyTopPanel;
        private TextBox searchHistoryBox;
        private Button collapseHistoryButton;
        private Button resetButton;
        private ComboBox procurementCombo;
        private ToolTip toolTip;
        private System.Windows.Forms.Timer searchActiveTimer;
        private ContextMenuStrip activeProjectsContextMenu;
        private ToolStripMenuItem renameProjectMenuItem;
        private ToolStripMenuItem archiveProjectMenuItem;
        private ToolStripMenuItem deleteProjectMenuItem;
        private ToolStripSeparator projectSeparatorMenuItem;
        private ToolStripMenuItem setStatusMenuItem;
        private ToolStripMenuItem setInProgressMenuItem;
        private ToolStripMenuItem setCompletedMenuItem;
        private ToolStripSeparator resetSeparatorMenuItem;
        private ToolStripMenuItem resetStatusMenuItem;
        private ToolStripSeparator openInGameSeparatorMenuItem;
        private ToolStripMenuItem openInGameMenuItem;
        private TabPage shoppingPage;
        private ContextMenuStrip shoppingContextMenu;
        private ToolStripMenuItem shopCopyForMultiBuyMenuItem;
        private System.Windows.Forms.Timer searchCompletedTimer;
        private GalraTec.Controls.TabControlPlus ledgerDetailsTabHost;
        private CheckBox addBlueprintsCheck;
        private Label tasksBlockedLabel;
        private TextBox tasksBlockedValue;
        private Label tasksConstrainedLabel;
        private TextBox tasksConstrainedValue;
        private Label tasksReadyLabel;
        private TextBox tasksReadyValue;
        private ToolStripMenuItem shopTotalMultiBuyMenuItem;
        private ToolStripMenuItem shopDeltaMultiBuyMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem copyNameToolStripMenuItem;
        private ContextMenuStrip archiveContextMenu;
        private ToolStripMenuItem completedRestoreMenuItem;
        private ToolStripMenuItem completedDeleteMenuItem;
        private Button checkAllButton;
        private Button uncheckAllButton;
        private Label procurementLabel;
        private Splitter warehouseSplitter;
        private Shared.WarehousePanel2 warehousePanel;
        private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
        private BrightIdeasSoftware.OLVColumn olvActivityColumn;
        private BrightIdeasSoftware.OLVColumn olvStepColumn;
        private BrightIdeasSoftware.OLVColumn olvStatusColumn;
        private BrightIdeasSoftware.OLVColumn olvJobDurationColumn;
        private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvM3Column;
        private BrightIdeasSoftware.OLVColumn olvProgresColumn;
        private BrightIdeasSoftware.OLVColumn olvRunsColumn;
        private BrightIdeasSoftware.OLVColumn olvSecurityColumn;
        private BrightIdeasSoftware.OLVColumn olvItemGroupColumn;
        private BrightIdeasSoftware.OLVColumn olvItemCategoryColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
        private Utils.MySearchAllTreeView ledgerTreeView;
        private BrightIdeasSoftware.OLVColumn olvCheckColumn;
        private BrightIdeasSoftware.OLVColumn olvJobsColumn;
        private BrightIdeasSoftware.OLVColumn olvJobRunsColumn;
        private BrightIdeasSoftware.OLVColumn olvExcessQuantityColumn;
        private BrightIdeasSoftware.OLVColumn olvBatchSizeColumn;
        private BrightIdeasSoftware.OLVColumn olvMeColumn;
        private BrightIdeasSoftware.OLVColumn olvTeColumn;
        private BrightIdeasSoftware.OLVColumn olvBaseValueColumn;
        private BrightIdeasSoftware.OLVColumn olvTotalDurationColumn;
        private BrightIdeasSoftware.OLVColumn olvCostColumn;
        private BrightIdeasSoftware.OLVColumn olvUnitCostColumn;
        private BrightIdeasSoftware.OLVColumn olvLocationColumn;
        private BrightIdeasSoftware.OLVColumn olvPendingTaskColumn;
        private BrightIdeasSoftware.FastObjectListView sellPricesListView;
        private BrightIdeasSoftware.OLVColumn sellOptionsRegionColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsOwnerColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsPriceColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsPriceRatioColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsPriceMaxColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsRemainVolColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsQuantityColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsProfitColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsRoiColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsAvgTradeVolColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsAvgTradePriceColumn;
        private BrightIdeasSoftware.OLVColumn sellOptionsFillColumn;
        private BrightIdeasSoftware.FastObjectListView buyPricesListView;
        private BrightIdeasSoftware.OLVColumn buyOptionsRegionColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsOwnerColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsPriceColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsPriceRatioColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsPriceMinColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsRemainVolColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsQuantityColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsProfitColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsRoiColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsAvgTradeVolColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsAvgTradePriceColumn;
        private BrightIdeasSoftware.OLVColumn buyOptionsFillColumn;
        private BrightIdeasSoftware.TreeListView shoppingTreeView;
        private BrightIdeasSoftware.OLVColumn shoppingNameColumn;
        private BrightIdeasSoftware.OLVColumn shoppingQuantityColumn;
        private BrightIdeasSoftware.OLVColumn shoppingUnitPriceColumn;
        private BrightIdeasSoftware.OLVColumn shoppingValueColumn;
        private BrightIdeasSoftware.OLVColumn shoppingHaveColumn;
        private BrightIdeasSoftware.OLVColumn shoppingBuyColumn;
        private BrightIdeasSoftware.OLVColumn shoppingCostColumn;
        private BrightIdeasSoftware.OLVColumn shoppingBuyVolumeColumn;
        private BrightIdeasSoftware.OLVColumn shoppingFillColumn;
        private BrightIdeasSoftware.OLVColumn shoppingUnitSizeColumn;
        private BrightIdeasSoftware.OLVColumn shoppingTotalVolumeColumn;
        private Utils.MySearchAllTreeView completedTreeView;
        private BrightIdeasSoftware.OLVColumn completedItemNameColumn;
        private BrightIdeasSoftware.OLVColumn completedActivityColumn;
        private BrightIdeasSoftware.OLVColumn completedBaseValueColumn;
        private BrightIdeasSoftware.OLVColumn completedStepColumn;
        private BrightIdeasSoftware.OLVColumn completedStatusColumn;
        private BrightIdeasSoftware.OLVColumn completedDurationColumn;
        private BrightIdeasSoftware.OLVColumn completedQuantityColumn;
        private BrightIdeasSoftware.OLVColumn completedM3Column;
        private BrightIdeasSoftware.OLVColumn completedProgresColumn;
        private BrightIdeasSoftware.OLVColumn completedExcessQuantityColumn;
        private BrightIdeasSoftware.OLVColumn completedBatchSizeColumn;
        private BrightIdeasSoftware.OLVColumn completedRunsColumn;
        private BrightIdeasSoftware.OLVColumn completedMeColumn;
        private BrightIdeasSoftware.OLVColumn completedCostColumn;
        private BrightIdeasSoftware.OLVColumn completedUnitCostColumn;
        private BrightIdeasSoftware.OLVColumn completedTeColumn;
        private BrightIdeasSoftware.OLVColumn completedPendingTaskColumn;
        private BrightIdeasSoftware.OLVColumn completedSecurityColumn;
        private BrightIdeasSoftware.OLVColumn completedLocationColumn;
        private BrightIdeasSoftware.OLVColumn completedItemGroupColumn;
        private BrightIdeasSoftware.OLVColumn completedItemCategoryColumn;
        private BrightIdeasSoftware.OLVColumn completedFillColumn;
    }
}
