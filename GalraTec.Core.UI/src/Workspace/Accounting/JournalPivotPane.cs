/*
 * Hosts a dockable pane that shows a journal report as an expandable tree, with combo boxes for
 * subject, timeline and three pivot levels, plus a button that asks the presenter to build the
 * report. The public constructor takes a JournalPivotPresenter, wires tree events and child
 * getters, applies the current style table and then binds every control to the presenter's
 * ReportViewModel. New report data reaches the tree through the RootNodes property, which
 * BindModel ties to the view model. That setter collapses, refilters, sorts and resizes the tree.
 * The button handler awaits BuildReport and offers a retry dialog whenever it throws an
 * EsiException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using EsiSharp;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    public class JournalPivotPane : DockContent
    {
        /// <summary>
        /// Set once by the internal constructor; the button handler and BindModel both depend on
        /// it, so panes built only through the private constructor have no presenter.
        /// </summary>
        private readonly JournalPivotPresenter _presenter;
        /// <summary>
        /// Holds the last list handed to RootNodes and is compared by reference, so assigning the
        /// same list instance again skips the refresh.
        /// </summary>
        private List<JournalTreeNode> _rootNodes;

        private IContainer components;
        private PictureBox assetTypeImage;
        private TableLayoutPanel orderDetailsLayoutPanel;
        private Label unitProfit30dLabel;
        private TextBox unitProfit30d;
        private Label unitRoi30dLabel;
        private TextBox unitRoi30d;
        private Label stockChange30dLabel;
        private TextBox stockChange30d;
        private Label currentStockLabel;
        private TextBox currentStock;
        private Label sellPrice30dLabel;
        private TextBox sellPrice30d;
        private Label buyPrice30dLabel;
        private TextBox buyPrice30d;
        private Label sellVolume30dLabel;
        private TextBox sellVolume30d;
        private Label buyVolume30dLabel;
        private TextBox buyVolume30d;
        private Label typeNameLabel;
        private Splitter assetDetailsSplitter;
        private Label sellPricesSection;
        private TableLayoutPanel sellPricesLayoutTable;
        private OLVColumn sellOptionsFillColumn;
        private OLVColumn sellOptionsQuantityColumn;
        private OLVColumn sellOptionsRemainVolColumn;
        private OLVColumn sellOptionsPriceColumn;
        private OLVColumn sellOptionsOwnerColumn;
        private OLVColumn sellOptionsRegionColumn;
        private FastObjectListView sellPricesListView;
        private Label warehouseSectionLabel;
        private Label warehouseMessage;
        private OLVColumn warehouseQuantityColumn;
        private OLVColumn warehouseLocationColumn;
        private OLVColumn warehouseRegionColumn;
        private Panel assetDetailsPanel;
        private Panel whereToSellPanel;
        private FastObjectListView warehouseListView;
        private TableLayoutPanel warehouseLayoutPanel;
        private Splitter sellPricesSplitter;
        private Panel sellPricesPanel;
        private Splitter lowerDetailsSplitter;
        private TableLayoutPanel topLayoutPanel;
        private Button buildReportButton;
        private Panel topPanel;
        private OLVColumn olvFillColumn;
        private OLVColumn olvTaxColumn;
        private OLVColumn olvAmountColumn;
        private OLVColumn olvTransColumn;
        private OLVColumn olvVolumeColumn;
        private OLVColumn olvItemVolumeColumn;
        private OLVColumn olvItemTypeColumn;
        private OLVColumn olvQuantityColumn;
        private OLVColumn olvSecurityColumn;
        private OLVColumn olvItemNameColumn;
        private OLVColumn olvItemCategoryColumn;
        private TreeListView reportTreeListView;
        private Label secondaryLabel;
        private ComboBox secondaryCombo;
        private Label primaryLabel;
        private ComboBox primaryCombo;
        private Label timelineLabel;
        private ComboBox timelineCombo;
        private Label tertiaryLabel;
        private ComboBox tertiaryCombo;
        private Label subjectLabel;
        private ComboBox subjectCombo;

        /// <summary>
        /// Kept private so the control tree is always built before the internal constructor wires
        /// events, getters, style and bindings onto it.
        /// </summary>
        private JournalPivotPane()
        {
            InitializeComponent();
            // Reading Handle forces each list's native window to exist now, so the dark explorer
            // theme is applied to a real handle before the pane is shown.
            this.reportTreeListView.Handle.SetDarkModeExplorer();
            this.warehouseListView.Handle.SetDarkModeExplorer();
            this.sellPricesListView.Handle.SetDarkModeExplorer();
        }

        /// <summary>
        /// Order matters: events and getters are attached first, style is applied before BindModel,
        /// and binding comes last because it pushes view-model values such as RootNodes into
        /// controls that must already be configured.
        /// </summary>
        internal JournalPivotPane(JournalPivotPresenter presenter) : this()
        {
            _presenter = presenter;
            this.reportTreeListView.UseCellFormatEvents = true;
            this.reportTreeListView.FormatCell += ReportTreeListView_FormatCell;
            this.reportTreeListView.CellClick += ReportTreeListView_CellClick;
            this.reportTreeListView.Expanded += ReportTreeListView_Expanded;

            this.olvSecurityColumn.DisplayIndex = 0;
            // Both getters cast with 'as', so every model in the tree is expected to be a
            // JournalTreeNode; any other object gives null here.
            this.reportTreeListView.CanExpandGetter = x => (x as JournalTreeNode).HasChildren;
            this.reportTreeListView.ChildrenGetter = x => (x as JournalTreeNode).Children;


            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_presenter.ReportViewModel);
        }

        /// <summary>
        /// Expanding a branch adds child rows whose text may be wider than what is already shown,
        /// so columns are resized after each expansion.
        /// </summary>
        private void ReportTreeListView_Expanded(
            object sender, TreeBranchExpandedEventArgs e)
        {
            this.reportTreeListView.AutoResizeColumns();
        }

        /// <summary>
        /// Any click on a row toggles that node, so users do not have to hit the small expand
        /// glyph.
        /// </summary>
        private void ReportTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            var tree = sender as TreeListView;
            if (tree.IsExpanded(e.Model))
            {
                tree.Collapse(e.Model);
            }
            else
            {
                tree.Expand(e.Model);
            }
        }

        /// <summary>
        /// Only the Amount column is recolored; the node's Expense flag chooses the negative style
        /// color, and anything else gets the positive one.
        /// </summary>
        private void ReportTreeListView_FormatCell(object sender,
            FormatCellEventArgs e)
        {
            if (e.Column != this.olvAmountColumn)
            {
                return;
            }

            if (!(e.Model is JournalTreeNode item))
            {
                return;
            }

            e.SubItem.ForeColor = item.Expense
                ? StyleManager.CurrentStyle.NegativeeNumber
                : StyleManager.CurrentStyle.PositiveNumber;
        }


        /// <summary>
        /// Styles every control, including the asset-detail, warehouse and sell-price sections that
        /// the designer leaves hidden.
        /// </summary>
        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.Button(buildReportButton);

            style.TreeListViewStyle(reportTreeListView, false);

            style.Label(subjectLabel);
            style.Combo(subjectCombo);
            style.Label(timelineLabel);
            style.Combo(timelineCombo);
            style.Label(primaryLabel);
            style.Combo(primaryCombo);
            style.Label(secondaryLabel);
            style.Combo(secondaryCombo);
            style.Label(tertiaryLabel);
            style.Combo(tertiaryCombo);
            style.Splitter(this.assetDetailsSplitter);
            style.SubTitle(typeNameLabel);
            style.Label(buyPrice30dLabel);
            style.Field(buyPrice30d);
            style.Label(sellPrice30dLabel);
            style.Field(sellPrice30d);
            style.Label(stockChange30dLabel);
            style.Field(stockChange30d);
            style.Label(currentStockLabel);
            style.Field(currentStock);
            style.Label(unitProfit30dLabel);
            style.Field(unitProfit30d);
            style.Label(unitRoi30dLabel);
            style.Field(unitRoi30d);
            style.Label(buyVolume30dLabel);
            style.Field(buyVolume30d);
            style.Label(sellVolume30dLabel);
            style.Field(sellVolume30d);

            style.Splitter(this.lowerDetailsSplitter);
            this.whereToSellPanel.BackColor = style.TabPageBackColor;
            style.Section(warehouseSectionLabel);
            style.Label(warehouseMessage);
            style.ObjectListViewStyle(warehouseListView, false);
            style.Splitter(sellPricesSplitter);
            style.Section(sellPricesSection);
            style.ObjectListViewStyle(sellPricesListView, false);
        }

        /// <summary>
        /// Control properties are linked to view-model properties by name strings, so renaming a
        /// view-model property without updating the string here breaks that link silently at
        /// runtime.
        /// </summary>
        private void BindModel(JournalPivotViewModel vm)
        {
            this.Bind("EmptyListMessage", vm, "EmptyListMessage");
            reportTreeListView.Bind("SmallImageList", vm, "SmallIcons");
            this.Bind("RootNodes", vm, "RootNodes");

            // Combo items are read through their Key and Value properties, as a KeyValuePair would
            // provide: Key is shown, Value goes to the bound view-model property. These members
            // are set before the DataSource binding so the first list shown already uses them.
            this.subjectCombo.DisplayMember = "Key";
            this.subjectCombo.ValueMember = "Value";
            subjectCombo.Bind("DataSource", vm, "SubjectOptions", false);
            subjectCombo.BindCombo("SelectedValue", vm, "Subject", false);

            this.timelineCombo.DisplayMember = "Key";
            this.timelineCombo.ValueMember = "Value";
            timelineCombo.Bind("DataSource", vm, "TimeOptions", false);
            timelineCombo.BindCombo("SelectedValue", vm, "Timeline", false);

            this.primaryCombo.DisplayMember = "Key";
            this.primaryCombo.ValueMember = "Value";
            primaryCombo.Bind("DataSource", vm,
                "PrimaryOptions", false);
            primaryCombo.BindCombo("SelectedValue", vm, "Primary", false);

            this.secondaryCombo.DisplayMember = "Key";
            this.secondaryCombo.ValueMember = "Value";
            // The secondary combo takes its list from the view model's AlternateOptions while its
            // selection goes to Secondary.
            secondaryCombo.Bind("DataSource", vm,
                "AlternateOptions", false);
            secondaryCombo.BindCombo("SelectedValue", vm, "Secondary", false);

            this.tertiaryCombo.DisplayMember = "Key";
            this.tertiaryCombo.ValueMember = "Value";
            tertiaryCombo.Bind("DataSource", vm,
                "TertiaryOptions", false);
            tertiaryCombo.BindCombo("SelectedValue", vm, "Tertiary", false);
        }

        /// <summary>
        /// Hidden from designer serialization so the message is driven only by binding and never
        /// written into designer code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get => reportTreeListView.EmptyListMsg;
            set => reportTreeListView.EmptyListMsg = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<JournalTreeNode> RootNodes
        {
            get => _rootNodes;
            // Layout is suspended for the whole swap and resumed at the end, so collapse, filter
            // reset, root replacement, sort and resize all show up as one relayout.
            set
            {
                if (value == _rootNodes)
                {
                    return;
                }

                reportTreeListView.SuspendLayout();
                // The ObjectListView control will crash if we modify the root nodes
                // while one of the nodes is expanded when all rows are hidden with some filter.
                // Workaround: collapse all before the modification.
                if (reportTreeListView.Items.Count > 0)
                {
                    // Clearing the selection before CollapseAll means no selected row still points
                    // into the branches about to be replaced.
                    reportTreeListView.SelectedIndex = -1;
                    reportTreeListView.CollapseAll();
                }

                _rootNodes = value;
                // Column filters are cleared before the new roots go in, so filters set on the old
                // report cannot hide rows of the new one.
                reportTreeListView.ResetColumnFiltering();
                reportTreeListView.Roots = value;

                // Each new report starts sorted by Amount, largest first, regardless of the sort
                // the user picked on the previous report.
                reportTreeListView.Sort(this.olvAmountColumn, SortOrder.Descending);
                reportTreeListView.AutoResizeColumns();

                reportTreeListView.ResumeLayout();
            }
        }

        /// <summary>
        /// Loops only to allow retries: a successful build or a declined retry leaves through
        /// break. The finally block re-enables the button on every pass, including just before a
        /// retry, and the next pass disables it again.
        /// </summary>
        private async void BuildReportButton_Click(object sender, EventArgs e)
        {
            do
            {
                try
                {
                    buildReportButton.Enabled = false;
                    // Only EsiException is caught; any other exception passes out of this handler
                    // after the finally block has re-enabled the button.
                    await _presenter.BuildReport();
                    break;
                }
                catch (EsiException exc)
                {
                    // Retry starts another pass of the loop and calls BuildReport again; any other
                    // dialog result ends the loop.
                    DialogResult result = this.RetryMessageBox(exc);
                    if (result == DialogResult.Retry)
                        continue;

                    break;
                }
                finally
                {
                    buildReportButton.Enabled = true;
                }
            } while (true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer, and is checked for null before use.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.assetTypeImage = new PictureBox();
            this.assetDetailsSplitter = new Splitter();
            this.sellPricesSection = new Label();
            this.sellPricesLayoutTable = new TableLayoutPanel();
            this.sellOptionsFillColumn = new OLVColumn();
            this.sellOptionsQuantityColumn = new OLVColumn();
            this.sellOptionsRemainVolColumn = new OLVColumn();
            this.sellOptionsPriceColumn = new OLVColumn();
            this.sellOptionsOwnerColumn = new OLVColumn();
            this.sellOptionsRegionColumn = new OLVColumn();
            this.sellPricesListView = new FastObjectListView();
            this.warehouseSectionLabel = new Label();
            this.warehouseMessage = new Label();
            this.warehouseQuantityColumn = new OLVColumn();
            this.warehouseLocationColumn = new OLVColumn();
            this.warehouseRegionColumn = new OLVColumn();
            this.assetDetailsPanel = new Panel();
            this.whereToSellPanel = new Panel();
            this.warehouseListView = new FastObjectListView();
            this.warehouseLayoutPanel = new TableLayoutPanel();
            this.sellPricesSplitter = new Splitter();
            this.sellPricesPanel = new Panel();
            this.lowerDetailsSplitter = new Splitter();
            this.orderDetailsLayoutPanel = new TableLayoutPanel();
            this.unitProfit30dLabel = new Label();
            this.unitProfit30d = new TextBox();
            this.unitRoi30dLabel = new Label();
            this.unitRoi30d = new TextBox();
            this.stockChange30dLabel = new Label();
            this.stockChange30d = new TextBox();
            this.currentStockLabel = new Label();
            this.currentStock = new TextBox();
            this.sellPrice30dLabel = new Label();
            this.sellPrice30d = new TextBox();
            this.buyPrice30dLabel = new Label();
            this.buyPrice30d = new TextBox();
            this.sellVolume30dLabel = new Label();
            this.sellVolume30d = new TextBox();
            this.buyVolume30dLabel = new Label();
            this.buyVolume30d = new TextBox();
            this.typeNameLabel = new Label();
            this.topLayoutPanel = new TableLayoutPanel();
            this.subjectLabel = new Label();
            this.subjectCombo = new ComboBox();
            this.timelineLabel = new Label();
            this.timelineCombo = new ComboBox();
            this.tertiaryLabel = new Label();
            this.tertiaryCombo = new ComboBox();
            this.secondaryLabel = new Label();
            this.secondaryCombo = new ComboBox();
            this.primaryLabel = new Label();
            this.primaryCombo = new ComboBox();
            this.buildReportButton = new Button();
            this.topPanel = new Panel();
            this.olvFillColumn = new OLVColumn();
            this.olvTaxColumn = new OLVColumn();
            this.olvAmountColumn = new OLVColumn();
            this.olvTransColumn = new OLVColumn();
            this.olvVolumeColumn = new OLVColumn();
            this.olvItemVolumeColumn = new OLVColumn();
            this.olvItemTypeColumn = new OLVColumn();
            this.olvQuantityColumn = new OLVColumn();
            this.olvSecurityColumn = new OLVColumn();
            this.olvItemNameColumn = new OLVColumn();
            this.olvItemCategoryColumn = new OLVColumn();
            this.reportTreeListView = new TreeListView();
            ((System.ComponentModel.ISupportInitialize) (this.assetTypeImage))
                .BeginInit();
            this.sellPricesLayoutTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.sellPricesListView))
                .BeginInit();
            this.assetDetailsPanel.SuspendLayout();
            this.whereToSellPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.warehouseListView))
                .BeginInit();
            this.warehouseLayoutPanel.SuspendLayout();
            this.sellPricesPanel.SuspendLayout();
            this.orderDetailsLayoutPanel.SuspendLayout();
            this.topLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.reportTreeListView))
                .BeginInit();
            this.SuspendLayout();
            // 
            // assetTypeImage
            // 
            this.assetTypeImage.Location = new System.Drawing.Point(2, 2);
            this.assetTypeImage.Margin = new Padding(2);
            this.assetTypeImage.Name = "assetTypeImage";
            this.orderDetailsLayoutPanel.SetRowSpan(this.assetTypeImage, 3);
            this.assetTypeImage.Size = new System.Drawing.Size(60, 60);
            this.assetTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.assetTypeImage.TabIndex = 0;
            this.assetTypeImage.TabStop = false;
            // 
            // assetDetailsSplitter
            // 
            this.assetDetailsSplitter.Dock = DockStyle.Bottom;
            this.assetDetailsSplitter.Location = new System.Drawing.Point(0, 417);
            this.assetDetailsSplitter.Margin = new Padding(2);
            this.assetDetailsSplitter.Name = "assetDetailsSplitter";
            this.assetDetailsSplitter.Size = new System.Drawing.Size(1038, 4);
            this.assetDetailsSplitter.TabIndex = 10;
            this.assetDetailsSplitter.TabStop = false;
            this.assetDetailsSplitter.Visible = false;
            // 
            // sellPricesSection
            // 
            this.sellPricesSection.AutoSize = true;
            this.sellPricesSection.Dock = DockStyle.Fill;
            this.sellPricesSection.Font = new System.Drawing.Font("Segoe UI",
                9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point);
            this.sellPricesSection.Location = new System.Drawing.Point(13, 0);
            this.sellPricesSection.Margin = new Padding(0);
            this.sellPricesSection.Name = "sellPricesSection";
            this.sellPricesSection.Size = new System.Drawing.Size(131, 27);
            this.sellPricesSection.TabIndex = 38;
            this.sellPricesSection.Text = "W H E R E   T O   S E L L";
            this.sellPricesSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sellPricesLayoutTable
            // 
            this.sellPricesLayoutTable.ColumnCount = 8;
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.sellPricesLayoutTable.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.Controls.Add(this.sellPricesSection,
                1, 0);
            this.sellPricesLayoutTable.Dock = DockStyle.Top;
            this.sellPricesLayoutTable.Location = new System.Drawing.Point(0, 0);
            this.sellPricesLayoutTable.Margin = new Padding(2);
            this.sellPricesLayoutTable.Name = "sellPricesLayoutTable";
            this.sellPricesLayoutTable.RowCount = 1;
            this.sellPricesLayoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute,
                27F));
            this.sellPricesLayoutTable.Size = new System.Drawing.Size(534, 27);
            this.sellPricesLayoutTable.TabIndex = 39;
            // 
            // sellOptionsFillColumn
            // 
            this.sellOptionsFillColumn.FillsFreeSpace = true;
            this.sellOptionsFillColumn.IsVisible = false;
            this.sellOptionsFillColumn.Text = "";
            // 
            // sellOptionsQuantityColumn
            // 
            this.sellOptionsQuantityColumn.AspectName = "Quantity";
            this.sellOptionsQuantityColumn.MinimumWidth = 50;
            this.sellOptionsQuantityColumn.Text = "Quantity";
            this.sellOptionsQuantityColumn.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellOptionsRemainVolColumn
            // 
            this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.sellOptionsRemainVolColumn.IsVisible = false;
            this.sellOptionsRemainVolColumn.MinimumWidth = 50;
            this.sellOptionsRemainVolColumn.Text = "Remaining";
            this.sellOptionsRemainVolColumn.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellOptionsPriceColumn
            // 
            this.sellOptionsPriceColumn.AspectName = "Price";
            this.sellOptionsPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellOptionsPriceColumn.Text = "Sell Price";
            this.sellOptionsPriceColumn.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellOptionsOwnerColumn
            // 
            this.sellOptionsOwnerColumn.AspectName = "Owner";
            this.sellOptionsOwnerColumn.IsVisible = false;
            this.sellOptionsOwnerColumn.Text = "Owner";
            // 
            // sellOptionsRegionColumn
            // 
            this.sellOptionsRegionColumn.AspectName = "Region";
            this.sellOptionsRegionColumn.MinimumWidth = 50;
            this.sellOptionsRegionColumn.Text = "Region";
            // 
            // sellPricesListView
            // 
            this.sellPricesListView.AllColumns.Add(
                this.sellOptionsRegionColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsOwnerColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceColumn);
            this.sellPricesListView.AllColumns.Add(
                this.sellOptionsRemainVolColumn);
            this.sellPricesListView.AllColumns.Add(
                this.sellOptionsQuantityColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsFillColumn);
            this.sellPricesListView.BorderStyle =
                System.Windows.Forms.BorderStyle.None;
            this.sellPricesListView.Columns.AddRange(
                new ColumnHeader[] {
                    this.sellOptionsRegionColumn,
                    this.sellOptionsOwnerColumn,
                    this.sellOptionsPriceColumn,
                    this.sellOptionsQuantityColumn,
                    this.sellOptionsFillColumn});
            this.sellPricesListView.Dock = DockStyle.Fill;
            this.sellPricesListView.EmptyListMsg = "no sell options found";
            this.sellPricesListView.FullRowSelect = true;
            this.sellPricesListView.Location = new System.Drawing.Point(0, 27);
            this.sellPricesListView.Margin = new Padding(2);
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
            // 
            // warehouseSectionLabel
            // 
            this.warehouseSectionLabel.AutoSize = true;
            this.warehouseSectionLabel.Dock = DockStyle.Fill;
            this.warehouseSectionLabel.Font = new System.Drawing.Font("Segoe UI",
                9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point);
            this.warehouseSectionLabel.Location = new System.Drawing.Point(13, 0);
            this.warehouseSectionLabel.Margin = new Padding(0);
            this.warehouseSectionLabel.Name = "warehouseSectionLabel";
            this.warehouseSectionLabel.Size = new System.Drawing.Size(171, 27);
            this.warehouseSectionLabel.TabIndex = 38;
            this.warehouseSectionLabel.Text = "W A R E H O U S E  S T A T U S";
            this.warehouseSectionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // warehouseMessage
            // 
            this.warehouseMessage.AutoEllipsis = true;
            this.warehouseMessage.AutoSize = true;
            this.warehouseMessage.Dock = DockStyle.Fill;
            this.warehouseMessage.Location = new System.Drawing.Point(186, 5);
            this.warehouseMessage.Margin = new Padding(2, 5, 2, 5);
            this.warehouseMessage.Name = "warehouseMessage";
            this.warehouseMessage.Size = new System.Drawing.Size(299, 17);
            this.warehouseMessage.TabIndex = 35;
            this.warehouseMessage.Text = "(work in progress)";
            this.warehouseMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // warehouseQuantityColumn
            // 
            this.warehouseQuantityColumn.AspectName = "Quantity";
            this.warehouseQuantityColumn.AspectToStringFormat = "{0:#,0}";
            this.warehouseQuantityColumn.FillsFreeSpace = true;
            this.warehouseQuantityColumn.Text = "Quantity";
            // 
            // warehouseLocationColumn
            // 
            this.warehouseLocationColumn.AspectName = "Location";
            this.warehouseLocationColumn.Text = "Location";
            // 
            // warehouseRegionColumn
            // 
            this.warehouseRegionColumn.AspectName = "Region";
            this.warehouseRegionColumn.Text = "Region";
            // 
            // assetDetailsPanel
            // 
            this.assetDetailsPanel.Controls.Add(this.whereToSellPanel);
            this.assetDetailsPanel.Controls.Add(this.lowerDetailsSplitter);
            this.assetDetailsPanel.Controls.Add(this.orderDetailsLayoutPanel);
            this.assetDetailsPanel.Dock = DockStyle.Bottom;
            this.assetDetailsPanel.Location = new System.Drawing.Point(0, 421);
            this.assetDetailsPanel.Margin = new Padding(2);
            this.assetDetailsPanel.Name = "assetDetailsPanel";
            this.assetDetailsPanel.Size = new System.Drawing.Size(1038, 245);
            this.assetDetailsPanel.TabIndex = 11;
            this.assetDetailsPanel.Visible = false;
            // 
            // whereToSellPanel
            // 
            this.whereToSellPanel.Controls.Add(this.warehouseListView);
            this.whereToSellPanel.Controls.Add(this.warehouseLayoutPanel);
            this.whereToSellPanel.Controls.Add(this.sellPricesSplitter);
            this.whereToSellPanel.Controls.Add(this.sellPricesPanel);
            this.whereToSellPanel.Dock = DockStyle.Fill;
            this.whereToSellPanel.Location = new System.Drawing.Point(0, 68);
            this.whereToSellPanel.Margin = new Padding(2);
            this.whereToSellPanel.Name = "whereToSellPanel";
            this.whereToSellPanel.Size = new System.Drawing.Size(1038, 177);
            this.whereToSellPanel.TabIndex = 5;
            // 
            // warehouseListView
            // 
            this.warehouseListView.AllColumns.Add(this.warehouseRegionColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseLocationColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseQuantityColumn);
            this.warehouseListView.BorderStyle =
                System.Windows.Forms.BorderStyle.None;
            this.warehouseListView.Columns.AddRange(
                new ColumnHeader[] {
                    this.warehouseRegionColumn,
                    this.warehouseLocationColumn,
                    this.warehouseQuantityColumn});
            this.warehouseListView.Dock = DockStyle.Fill;
            this.warehouseListView.FullRowSelect = true;
            this.warehouseListView.Location = new System.Drawing.Point(0, 27);
            this.warehouseListView.Margin = new Padding(2);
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
            // 
            // warehouseLayoutPanel
            // 
            this.warehouseLayoutPanel.ColumnCount = 8;
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.warehouseLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.Controls.Add(this.warehouseSectionLabel, 1,
                0);
            this.warehouseLayoutPanel.Controls.Add(this.warehouseMessage, 3, 0);
            this.warehouseLayoutPanel.Dock = DockStyle.Top;
            this.warehouseLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.warehouseLayoutPanel.Margin = new Padding(2);
            this.warehouseLayoutPanel.Name = "warehouseLayoutPanel";
            this.warehouseLayoutPanel.RowCount = 1;
            this.warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,
                27F));
            this.warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,
                27F));
            this.warehouseLayoutPanel.Size = new System.Drawing.Size(500, 27);
            this.warehouseLayoutPanel.TabIndex = 3;
            // 
            // sellPricesSplitter
            // 
            this.sellPricesSplitter.Dock = DockStyle.Right;
            this.sellPricesSplitter.Location = new System.Drawing.Point(500, 0);
            this.sellPricesSplitter.Margin = new Padding(2);
            this.sellPricesSplitter.Name = "sellPricesSplitter";
            this.sellPricesSplitter.Size = new System.Drawing.Size(4, 177);
            this.sellPricesSplitter.TabIndex = 6;
            this.sellPricesSplitter.TabStop = false;
            // 
            // sellPricesPanel
            // 
            this.sellPricesPanel.Controls.Add(this.sellPricesListView);
            this.sellPricesPanel.Controls.Add(this.sellPricesLayoutTable);
            this.sellPricesPanel.Dock = DockStyle.Right;
            this.sellPricesPanel.Location = new System.Drawing.Point(504, 0);
            this.sellPricesPanel.Margin = new Padding(2);
            this.sellPricesPanel.Name = "sellPricesPanel";
            this.sellPricesPanel.Size = new System.Drawing.Size(534, 177);
            this.sellPricesPanel.TabIndex = 5;
            // 
            // lowerDetailsSplitter
            // 
            this.lowerDetailsSplitter.Dock = DockStyle.Top;
            this.lowerDetailsSplitter.Enabled = false;
            this.lowerDetailsSplitter.Location = new System.Drawing.Point(0, 65);
            this.lowerDetailsSplitter.Margin = new Padding(2);
            this.lowerDetailsSplitter.Name = "lowerDetailsSplitter";
            this.lowerDetailsSplitter.Size = new System.Drawing.Size(1038, 3);
            this.lowerDetailsSplitter.TabIndex = 46;
            this.lowerDetailsSplitter.TabStop = false;
            // 
            // orderDetailsLayoutPanel
            // 
            this.orderDetailsLayoutPanel.ColumnCount = 13;
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 3F));
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30dLabel, 6,
                1);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitProfit30d, 7, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30dLabel, 6, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.unitRoi30d, 7, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30dLabel,
                10, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.stockChange30d, 11, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStockLabel, 10,
                0);
            this.orderDetailsLayoutPanel.Controls.Add(this.currentStock, 11, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30dLabel, 4,
                1);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellPrice30d, 5, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30dLabel, 4,
                0);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyPrice30d, 5, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30dLabel, 2,
                1);
            this.orderDetailsLayoutPanel.Controls.Add(this.sellVolume30d, 3, 1);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30dLabel, 2,
                0);
            this.orderDetailsLayoutPanel.Controls.Add(this.buyVolume30d, 3, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.assetTypeImage, 0, 0);
            this.orderDetailsLayoutPanel.Controls.Add(this.typeNameLabel, 1, 0);
            this.orderDetailsLayoutPanel.Dock = DockStyle.Top;
            this.orderDetailsLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.orderDetailsLayoutPanel.Margin = new Padding(2);
            this.orderDetailsLayoutPanel.Name = "orderDetailsLayoutPanel";
            this.orderDetailsLayoutPanel.RowCount = 3;
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,
                13F));
            this.orderDetailsLayoutPanel.Size = new System.Drawing.Size(1038, 65);
            this.orderDetailsLayoutPanel.TabIndex = 0;
            // 
            // unitProfit30dLabel
            // 
            this.unitProfit30dLabel.AutoSize = true;
            this.unitProfit30dLabel.Dock = DockStyle.Fill;
            this.unitProfit30dLabel.Location = new System.Drawing.Point(630, 27);
            this.unitProfit30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.unitProfit30dLabel.Name = "unitProfit30dLabel";
            this.unitProfit30dLabel.Size = new System.Drawing.Size(81, 27);
            this.unitProfit30dLabel.TabIndex = 42;
            this.unitProfit30dLabel.Text = "30d proft/unit";
            this.unitProfit30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitProfit30d
            // 
            this.unitProfit30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitProfit30d.Dock = DockStyle.Fill;
            this.unitProfit30d.Location = new System.Drawing.Point(714, 30);
            this.unitProfit30d.Margin = new Padding(1, 3, 1, 1);
            this.unitProfit30d.Name = "unitProfit30d";
            this.unitProfit30d.ReadOnly = true;
            this.unitProfit30d.Size = new System.Drawing.Size(134, 23);
            this.unitProfit30d.TabIndex = 43;
            this.unitProfit30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // unitRoi30dLabel
            // 
            this.unitRoi30dLabel.AutoSize = true;
            this.unitRoi30dLabel.Dock = DockStyle.Fill;
            this.unitRoi30dLabel.Location = new System.Drawing.Point(630, 0);
            this.unitRoi30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.unitRoi30dLabel.Name = "unitRoi30dLabel";
            this.unitRoi30dLabel.Size = new System.Drawing.Size(81, 27);
            this.unitRoi30dLabel.TabIndex = 40;
            this.unitRoi30dLabel.Text = "30d roi/unit";
            this.unitRoi30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitRoi30d
            // 
            this.unitRoi30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitRoi30d.Dock = DockStyle.Fill;
            this.unitRoi30d.Location = new System.Drawing.Point(714, 3);
            this.unitRoi30d.Margin = new Padding(1, 3, 1, 1);
            this.unitRoi30d.Name = "unitRoi30d";
            this.unitRoi30d.ReadOnly = true;
            this.unitRoi30d.Size = new System.Drawing.Size(134, 23);
            this.unitRoi30d.TabIndex = 41;
            this.unitRoi30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // stockChange30dLabel
            // 
            this.stockChange30dLabel.AutoSize = true;
            this.stockChange30dLabel.Dock = DockStyle.Fill;
            this.stockChange30dLabel.Location = new System.Drawing.Point(851, 27);
            this.stockChange30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.stockChange30dLabel.Name = "stockChange30dLabel";
            this.stockChange30dLabel.Size = new System.Drawing.Size(99, 27);
            this.stockChange30dLabel.TabIndex = 44;
            this.stockChange30dLabel.Text = "30d stock change";
            this.stockChange30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stockChange30d
            // 
            this.stockChange30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stockChange30d.Dock = DockStyle.Fill;
            this.stockChange30d.Location = new System.Drawing.Point(953, 30);
            this.stockChange30d.Margin = new Padding(1, 3, 1, 1);
            this.stockChange30d.Name = "stockChange30d";
            this.stockChange30d.ReadOnly = true;
            this.stockChange30d.Size = new System.Drawing.Size(81, 23);
            this.stockChange30d.TabIndex = 45;
            this.stockChange30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // currentStockLabel
            // 
            this.currentStockLabel.AutoSize = true;
            this.currentStockLabel.Dock = DockStyle.Fill;
            this.currentStockLabel.Location = new System.Drawing.Point(851, 0);
            this.currentStockLabel.Margin = new Padding(2, 0, 2, 0);
            this.currentStockLabel.Name = "currentStockLabel";
            this.currentStockLabel.Size = new System.Drawing.Size(99, 27);
            this.currentStockLabel.TabIndex = 38;
            this.currentStockLabel.Text = "Current stock";
            this.currentStockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // currentStock
            // 
            this.currentStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentStock.Dock = DockStyle.Fill;
            this.currentStock.Location = new System.Drawing.Point(953, 3);
            this.currentStock.Margin = new Padding(1, 3, 1, 1);
            this.currentStock.Name = "currentStock";
            this.currentStock.ReadOnly = true;
            this.currentStock.Size = new System.Drawing.Size(81, 23);
            this.currentStock.TabIndex = 39;
            this.currentStock.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // sellPrice30dLabel
            // 
            this.sellPrice30dLabel.AutoSize = true;
            this.sellPrice30dLabel.Dock = DockStyle.Fill;
            this.sellPrice30dLabel.Location = new System.Drawing.Point(412, 27);
            this.sellPrice30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.sellPrice30dLabel.Name = "sellPrice30dLabel";
            this.sellPrice30dLabel.Size = new System.Drawing.Size(78, 27);
            this.sellPrice30dLabel.TabIndex = 36;
            this.sellPrice30dLabel.Text = "30d sell price";
            this.sellPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellPrice30d
            // 
            this.sellPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellPrice30d.Dock = DockStyle.Fill;
            this.sellPrice30d.Location = new System.Drawing.Point(493, 30);
            this.sellPrice30d.Margin = new Padding(1, 3, 1, 1);
            this.sellPrice30d.Name = "sellPrice30d";
            this.sellPrice30d.ReadOnly = true;
            this.sellPrice30d.Size = new System.Drawing.Size(134, 23);
            this.sellPrice30d.TabIndex = 37;
            this.sellPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buyPrice30dLabel
            // 
            this.buyPrice30dLabel.AutoSize = true;
            this.buyPrice30dLabel.Dock = DockStyle.Fill;
            this.buyPrice30dLabel.Location = new System.Drawing.Point(412, 0);
            this.buyPrice30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.buyPrice30dLabel.Name = "buyPrice30dLabel";
            this.buyPrice30dLabel.Size = new System.Drawing.Size(78, 27);
            this.buyPrice30dLabel.TabIndex = 34;
            this.buyPrice30dLabel.Text = "30d buy price";
            this.buyPrice30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyPrice30d
            // 
            this.buyPrice30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyPrice30d.Dock = DockStyle.Fill;
            this.buyPrice30d.Location = new System.Drawing.Point(493, 3);
            this.buyPrice30d.Margin = new Padding(1, 3, 1, 1);
            this.buyPrice30d.Name = "buyPrice30d";
            this.buyPrice30d.ReadOnly = true;
            this.buyPrice30d.Size = new System.Drawing.Size(134, 23);
            this.buyPrice30d.TabIndex = 35;
            this.buyPrice30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // sellVolume30dLabel
            // 
            this.sellVolume30dLabel.AutoSize = true;
            this.sellVolume30dLabel.Dock = DockStyle.Fill;
            this.sellVolume30dLabel.Location = new System.Drawing.Point(233, 27);
            this.sellVolume30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.sellVolume30dLabel.Name = "sellVolume30dLabel";
            this.sellVolume30dLabel.Size = new System.Drawing.Size(92, 27);
            this.sellVolume30dLabel.TabIndex = 32;
            this.sellVolume30dLabel.Text = "30d sell volume";
            this.sellVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellVolume30d
            // 
            this.sellVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sellVolume30d.Dock = DockStyle.Fill;
            this.sellVolume30d.Location = new System.Drawing.Point(328, 30);
            this.sellVolume30d.Margin = new Padding(1, 3, 1, 1);
            this.sellVolume30d.Name = "sellVolume30d";
            this.sellVolume30d.ReadOnly = true;
            this.sellVolume30d.Size = new System.Drawing.Size(81, 23);
            this.sellVolume30d.TabIndex = 33;
            this.sellVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buyVolume30dLabel
            // 
            this.buyVolume30dLabel.AutoSize = true;
            this.buyVolume30dLabel.Dock = DockStyle.Fill;
            this.buyVolume30dLabel.Location = new System.Drawing.Point(233, 0);
            this.buyVolume30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.buyVolume30dLabel.Name = "buyVolume30dLabel";
            this.buyVolume30dLabel.Size = new System.Drawing.Size(92, 27);
            this.buyVolume30dLabel.TabIndex = 30;
            this.buyVolume30dLabel.Text = "30d buy volume";
            this.buyVolume30dLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buyVolume30d
            // 
            this.buyVolume30d.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.buyVolume30d.Dock = DockStyle.Fill;
            this.buyVolume30d.Location = new System.Drawing.Point(328, 3);
            this.buyVolume30d.Margin = new Padding(1, 3, 1, 1);
            this.buyVolume30d.Name = "buyVolume30d";
            this.buyVolume30d.ReadOnly = true;
            this.buyVolume30d.Size = new System.Drawing.Size(81, 23);
            this.buyVolume30d.TabIndex = 31;
            this.buyVolume30d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.AutoSize = true;
            this.typeNameLabel.Location = new System.Drawing.Point(66, 0);
            this.typeNameLabel.Margin = new Padding(2, 0, 2, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.orderDetailsLayoutPanel.SetRowSpan(this.typeNameLabel, 3);
            this.typeNameLabel.Size = new System.Drawing.Size(0, 15);
            this.typeNameLabel.TabIndex = 1;
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 14;
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 5F));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.AutoSize));
            this.topLayoutPanel.ColumnStyles.Add(
                new ColumnStyle(SizeType.Absolute, 5F));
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
            this.topLayoutPanel.Controls.Add(this.buildReportButton, 12, 2);
            this.topLayoutPanel.Dock = DockStyle.Fill;
            this.topLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.topLayoutPanel.Margin = new Padding(2);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,
                2F));
            this.topLayoutPanel.Size = new System.Drawing.Size(1038, 84);
            this.topLayoutPanel.TabIndex = 1;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Dock = DockStyle.Fill;
            this.subjectLabel.Location = new System.Drawing.Point(7, 0);
            this.subjectLabel.Margin = new Padding(2, 0, 2, 0);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(52, 27);
            this.subjectLabel.TabIndex = 27;
            this.subjectLabel.Text = "Subject";
            this.subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // subjectCombo
            // 
            this.subjectCombo.AutoCompleteMode =
                AutoCompleteMode.Suggest;
            this.subjectCombo.AutoCompleteSource =
                AutoCompleteSource.ListItems;
            this.subjectCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.subjectCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.subjectCombo.FormattingEnabled = true;
            this.subjectCombo.Location = new System.Drawing.Point(63, 2);
            this.subjectCombo.Margin = new Padding(2);
            this.subjectCombo.Name = "subjectCombo";
            this.subjectCombo.Size = new System.Drawing.Size(137, 23);
            this.subjectCombo.TabIndex = 26;
            // 
            // timelineLabel
            // 
            this.timelineLabel.AutoSize = true;
            this.timelineLabel.Dock = DockStyle.Fill;
            this.timelineLabel.Location = new System.Drawing.Point(7, 54);
            this.timelineLabel.Margin = new Padding(2, 0, 2, 0);
            this.timelineLabel.Name = "timelineLabel";
            this.timelineLabel.Size = new System.Drawing.Size(52, 29);
            this.timelineLabel.TabIndex = 25;
            this.timelineLabel.Text = "Timeline";
            this.timelineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timelineCombo
            // 
            this.timelineCombo.AutoCompleteMode =
                AutoCompleteMode.Suggest;
            this.timelineCombo.AutoCompleteSource =
                AutoCompleteSource.ListItems;
            this.timelineCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timelineCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.timelineCombo.FormattingEnabled = true;
            this.timelineCombo.Location = new System.Drawing.Point(63, 56);
            this.timelineCombo.Margin = new Padding(2);
            this.timelineCombo.Name = "timelineCombo";
            this.timelineCombo.Size = new System.Drawing.Size(137, 23);
            this.timelineCombo.TabIndex = 24;
            // 
            // tertiaryLabel
            // 
            this.tertiaryLabel.AutoSize = true;
            this.tertiaryLabel.Dock = DockStyle.Fill;
            this.tertiaryLabel.Location = new System.Drawing.Point(204, 54);
            this.tertiaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.tertiaryLabel.Name = "tertiaryLabel";
            this.tertiaryLabel.Size = new System.Drawing.Size(92, 29);
            this.tertiaryLabel.TabIndex = 23;
            this.tertiaryLabel.Text = "Tertiary Pivot";
            this.tertiaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tertiaryCombo
            // 
            this.tertiaryCombo.AutoCompleteMode =
                AutoCompleteMode.Suggest;
            this.tertiaryCombo.AutoCompleteSource =
                AutoCompleteSource.ListItems;
            this.tertiaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tertiaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tertiaryCombo.FormattingEnabled = true;
            this.tertiaryCombo.Location = new System.Drawing.Point(300, 56);
            this.tertiaryCombo.Margin = new Padding(2);
            this.tertiaryCombo.Name = "tertiaryCombo";
            this.tertiaryCombo.Size = new System.Drawing.Size(137, 23);
            this.tertiaryCombo.TabIndex = 22;
            // 
            // secondaryLabel
            // 
            this.secondaryLabel.AutoSize = true;
            this.secondaryLabel.Dock = DockStyle.Fill;
            this.secondaryLabel.Location = new System.Drawing.Point(204, 27);
            this.secondaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.Size = new System.Drawing.Size(92, 27);
            this.secondaryLabel.TabIndex = 21;
            this.secondaryLabel.Text = "Secondary Pivot";
            this.secondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // secondaryCombo
            // 
            this.secondaryCombo.AutoCompleteMode =
                AutoCompleteMode.Suggest;
            this.secondaryCombo.AutoCompleteSource =
                AutoCompleteSource.ListItems;
            this.secondaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.secondaryCombo.FormattingEnabled = true;
            this.secondaryCombo.Location = new System.Drawing.Point(300, 29);
            this.secondaryCombo.Margin = new Padding(2);
            this.secondaryCombo.Name = "secondaryCombo";
            this.secondaryCombo.Size = new System.Drawing.Size(137, 23);
            this.secondaryCombo.TabIndex = 20;
            // 
            // primaryLabel
            // 
            this.primaryLabel.AutoSize = true;
            this.primaryLabel.Dock = DockStyle.Fill;
            this.primaryLabel.Location = new System.Drawing.Point(204, 0);
            this.primaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.Size = new System.Drawing.Size(92, 27);
            this.primaryLabel.TabIndex = 19;
            this.primaryLabel.Text = "Primary Pivot";
            this.primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // primaryCombo
            // 
            this.primaryCombo.AutoCompleteMode =
                AutoCompleteMode.Suggest;
            this.primaryCombo.AutoCompleteSource =
                AutoCompleteSource.ListItems;
            this.primaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.primaryCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.primaryCombo.FormattingEnabled = true;
            this.primaryCombo.Location = new System.Drawing.Point(300, 2);
            this.primaryCombo.Margin = new Padding(2);
            this.primaryCombo.Name = "primaryCombo";
            this.primaryCombo.Size = new System.Drawing.Size(137, 23);
            this.primaryCombo.TabIndex = 18;
            // 
            // buildReportButton
            // 
            this.buildReportButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buildReportButton.AutoSize = true;
            this.buildReportButton.Dock = DockStyle.Fill;
            this.buildReportButton.Location = new System.Drawing.Point(949, 56);
            this.buildReportButton.Margin = new Padding(2);
            this.buildReportButton.Name = "buildReportButton";
            this.buildReportButton.Size = new System.Drawing.Size(82, 25);
            this.buildReportButton.TabIndex = 0;
            this.buildReportButton.Text = "Build Report";
            this.buildReportButton.UseVisualStyleBackColor = true;
            this.buildReportButton.Click += BuildReportButton_Click;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new Padding(2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1038, 84);
            this.topPanel.TabIndex = 9;
            // 
            // olvFillColumn
            // 
            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.ShowTextInHeader = false;
            this.olvFillColumn.Text = "";
            this.olvFillColumn.Width = 100;
            // 
            // olvTaxColumn
            // 
            this.olvTaxColumn.AspectName = "Tax";
            this.olvTaxColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvTaxColumn.MinimumWidth = 100;
            this.olvTaxColumn.Text = "Tax";
            this.olvTaxColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvTaxColumn.Width = 100;
            // 
            // olvAmountColumn
            // 
            this.olvAmountColumn.AspectName = "Amount";
            this.olvAmountColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvAmountColumn.IsVisible = false;
            this.olvAmountColumn.MinimumWidth = 100;
            this.olvAmountColumn.Text = "Amount";
            this.olvAmountColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvAmountColumn.Width = 100;
            // 
            // olvTransColumn
            // 
            this.olvTransColumn.AspectName = "Trans";
            this.olvTransColumn.MinimumWidth = 100;
            this.olvTransColumn.Text = "Transactions";
            this.olvTransColumn.Width = 100;
            // 
            // olvVolumeColumn
            // 
            this.olvVolumeColumn.AspectName = "Volume";
            this.olvVolumeColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvVolumeColumn.MinimumWidth = 100;
            this.olvVolumeColumn.Text = "Volume (m3)";
            this.olvVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvVolumeColumn.Width = 100;
            // 
            // olvItemVolumeColumn
            // 
            this.olvItemVolumeColumn.AspectName = "ItemVolume";
            this.olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;' '}";
            this.olvItemVolumeColumn.IsVisible = false;
            this.olvItemVolumeColumn.MinimumWidth = 100;
            this.olvItemVolumeColumn.Text = "Item Volume (m3)";
            this.olvItemVolumeColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvItemVolumeColumn.Width = 100;
            // 
            // olvItemTypeColumn
            // 
            this.olvItemTypeColumn.AspectName = "TypeName";
            this.olvItemTypeColumn.MinimumWidth = 100;
            this.olvItemTypeColumn.Text = "Type";
            this.olvItemTypeColumn.Width = 100;
            // 
            // olvQuantityColumn
            // 
            this.olvQuantityColumn.AspectName = "Quantity";
            this.olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            this.olvQuantityColumn.MinimumWidth = 88;
            this.olvQuantityColumn.Text = "Quantity";
            this.olvQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvQuantityColumn.Width = 88;
            // 
            // olvSecurityColumn
            // 
            this.olvSecurityColumn.AspectName = "SecurityGroup";
            this.olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            this.olvSecurityColumn.Hideable = false;
            this.olvSecurityColumn.MaximumWidth = 60;
            this.olvSecurityColumn.MinimumWidth = 60;
            this.olvSecurityColumn.Text = "Sec";
            this.olvSecurityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvItemNameColumn
            // 
            this.olvItemNameColumn.AspectName = "Name";
            this.olvItemNameColumn.Hideable = false;
            this.olvItemNameColumn.Text = "Name";
            // 
            // olvItemCategoryColumn
            // 
            this.olvItemCategoryColumn.AspectName = "Category";
            this.olvItemCategoryColumn.MinimumWidth = 100;
            this.olvItemCategoryColumn.Text = "Category";
            this.olvItemCategoryColumn.Width = 100;
            // 
            // reportTreeListView
            // 
            this.reportTreeListView.AllColumns.Add(this.olvItemNameColumn);
            this.reportTreeListView.AllColumns.Add(this.olvAmountColumn);
            this.reportTreeListView.AllColumns.Add(this.olvTaxColumn);
            this.reportTreeListView.AllColumns.Add(this.olvTransColumn);
            this.reportTreeListView.AllColumns.Add(this.olvFillColumn);
            this.reportTreeListView.AllowColumnReorder = true;
            this.reportTreeListView.BorderStyle =
                System.Windows.Forms.BorderStyle.None;
            this.reportTreeListView.Columns.AddRange(
                new ColumnHeader[] {
                    this.olvItemNameColumn,
                    this.olvAmountColumn,
                    this.olvTaxColumn,
                    this.olvTransColumn,
                    this.olvFillColumn});
            this.reportTreeListView.Dock = DockStyle.Fill;
            this.reportTreeListView.EmptyListMsg = "no report data";
            this.reportTreeListView.FullRowSelect = true;
            this.reportTreeListView.IncludeColumnHeadersInCopy = true;
            this.reportTreeListView.Location = new System.Drawing.Point(0, 84);
            this.reportTreeListView.Margin = new Padding(2);
            this.reportTreeListView.Name = "reportTreeListView";
            this.reportTreeListView.ShowCommandMenuOnRightClick = true;
            this.reportTreeListView.ShowGroups = false;
            this.reportTreeListView.Size = new System.Drawing.Size(1038, 333);
            this.reportTreeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.reportTreeListView.TabIndex = 8;
            this.reportTreeListView.TriggerCellOverEventsWhenOverHeader =
                false;
            this.reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider =
                false;
            this.reportTreeListView.UseFilterIndicator = true;
            this.reportTreeListView.UseFiltering = true;
            this.reportTreeListView.UseOverlays = false;
            this.reportTreeListView.View = System.Windows.Forms.View.Details;
            this.reportTreeListView.VirtualMode = true;
            // 
            // JournalPivotPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1038, 666);
            this.Controls.Add(this.reportTreeListView);
            this.Controls.Add(this.assetDetailsSplitter);
            this.Controls.Add(this.assetDetailsPanel);
            this.Controls.Add(this.topPanel);
            this.Margin = new Padding(2);
            this.Name = "JournalPivotPane";
            this.Text = "Journal Report";
            ((System.ComponentModel.ISupportInitialize) (this.assetTypeImage))
                .EndInit();
            this.sellPricesLayoutTable.ResumeLayout(false);
            this.sellPricesLayoutTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.sellPricesListView))
                .EndInit();
            this.assetDetailsPanel.ResumeLayout(false);
            this.whereToSellPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.warehouseListView))
                .EndInit();
            this.warehouseLayoutPanel.ResumeLayout(false);
            this.warehouseLayoutPanel.PerformLayout();
            this.sellPricesPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.PerformLayout();
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.reportTreeListView))
                .EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
