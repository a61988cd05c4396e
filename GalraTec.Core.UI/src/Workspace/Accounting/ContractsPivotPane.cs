/*
 * A dockable WinForms pane that shows a pivot report as an expandable tree and collects report
 * criteria from six combo boxes. The presenter-taking constructor wires the tree's child callbacks
 * and cell events, applies the current style table, and binds pane properties and combos to the
 * presenter's view model. When the bound RootNodes value changes, the tree drops its old state,
 * takes the new roots, sorts and resizes. The Build Report button awaits the presenter's
 * BuildReport and offers a retry dialog on EsiException, keeping the button disabled while an
 * attempt or its dialog is pending.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    public class ContractsPivotPane : DockContent
    {
        /// <summary>
        /// Set once by the public-facing constructor; supplies the view model bound in BindModel
        /// and runs BuildReport.
        /// </summary>
        readonly ContractsPivotPresenter _presenter;

        /// <summary>
        /// The list last handed to the tree as Roots; the RootNodes setter compares against it by
        /// reference to skip redundant reloads.
        /// </summary>
        List<BuybackLocTreeNode> _rootNodes;
        /// <summary>
        /// Builds the controls only; reading each list view's Handle creates the native window, so
        /// the dark explorer theme has to come after InitializeComponent.
        /// </summary>
        private ContractsPivotPane()
        {
            InitializeComponent();
            DarkModeSupport.SetDarkModeExplorer(reportTreeListView.Handle);
            DarkModeSupport.SetDarkModeExplorer(warehouseListView.Handle);
            DarkModeSupport.SetDarkModeExplorer(sellPricesListView.Handle);
        }

        internal ContractsPivotPane(ContractsPivotPresenter presenter)
            : this()
        {
            _presenter = presenter;
            // ObjectListView raises FormatCell only when UseCellFormatEvents is true, so the
            // security colouring below depends on this flag.
            reportTreeListView.UseCellFormatEvents = true;
            reportTreeListView.FormatCell += ReportTreeListView_FormatCell;
            reportTreeListView.CellClick += ReportTreeListView_CellClick;
            reportTreeListView.Expanded += ReportTreeListView_Expanded;
            // Security is second in the Columns list after Name; this moves it to the first
            // display position.
            olvSecurityColumn.DisplayIndex = 0;


            // Every root and child must be a BuybackLocTreeNode, because the `as` cast result is
            // dereferenced directly in both callbacks.
            reportTreeListView.CanExpandGetter = (object x) => { return (x as BuybackLocTreeNode).HasChildren; };
            reportTreeListView.ChildrenGetter = (object x) => { return (x as BuybackLocTreeNode).Children; };

            SetStyle(StyleManager.Get.CurrentStyleTable);
            // The view model is read once here, so the pane stays bound to that instance for its
            // lifetime.
            BindModel(_presenter.ReportViewModel);

        }

        /// <summary>
        /// Expanding a branch adds rows whose text can be wider than what is already shown, so
        /// column widths are recomputed after each expansion.
        /// </summary>
        private void ReportTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            reportTreeListView.AutoResizeColumns();
        }

        /// <summary>
        /// A click in any cell of a row toggles that row's branch: an expanded node collapses, any
        /// other expands.
        /// </summary>
        private void ReportTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            var lv = sender as TreeListView;
            if (lv.IsExpanded(e.Model))
                lv.Collapse(e.Model);
            else
                lv.Expand(e.Model);
        }

        /// <summary>
        /// Only the security column is recoloured, using the node's own SecurityColor; every other
        /// cell keeps the style set by SetStyle.
        /// </summary>
        private void ReportTreeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            if (e.Column != olvSecurityColumn || e.Model == null)
                return;

            e.SubItem.ForeColor = (e.Model as BuybackLocTreeNode).SecurityColor;
        }

        /// <summary>
        /// Applies the style table's helpers control by control, including the detail panel
        /// controls even though assetDetailsPanel starts hidden.
        /// </summary>
        void SetStyle(StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            style.Button(buildReportButton);
            style.TreeListViewStyle(this.reportTreeListView, false);

            #region Criteria panel
            style.Label(subjectLabel);
            style.Combo(subjectCombo);
            style.Label(buySellLabel);
            style.Combo(buySellCombo);
            style.Label(timelineLabel);
            style.Combo(timelineCombo);
            style.Label(primaryLabel);
            style.Combo(primaryCombo);
            style.Label(secondaryLabel);
            style.Combo(secondaryCombo);
            style.Label(tertiaryLabel);
            style.Combo(tertiaryCombo);
            #endregion

            #region Detail Panel
            style.Splitter(assetDetailsSplitter);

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

            style.Splitter(lowerDetailsSplitter);

            // The where-to-sell area takes the tab page colour instead of the pane colour set
            // above.
            whereToSellPanel.BackColor = style.TabPageBackColor;

            style.Section(warehouseSectionLabel);
            style.Label(warehouseMessage);
            style.ObjectListViewStyle(warehouseListView, false);

            style.Splitter(sellPricesSplitter);
            style.Section(sellPricesSection);
            style.ObjectListViewStyle(sellPricesListView, false);
            #endregion
        }

        /// <summary>
        /// Pane-level properties are bound with a final argument of true, the combos with false.
        /// Each combo shows an item's Key and stores its Value, so every option collection must
        /// hold items exposing Key and Value properties, such as KeyValuePair entries.
        /// </summary>
        void BindModel(ContractsPivotViewModel vm)
        {
            this.Bind(nameof(EmptyListMessage), vm, nameof(vm.EmptyListMessage), true);
            reportTreeListView.Bind(nameof(reportTreeListView.SmallImageList), vm, nameof(vm.SmallIcons), true);
            this.Bind(nameof(RootNodes), vm, nameof(vm.RootNodes), true);

            subjectCombo.DisplayMember = "Key";
            subjectCombo.ValueMember = "Value";
            // DataSource is bound before SelectedValue so a value pushed from the view model can
            // be matched against items already loaded.
            subjectCombo.Bind(nameof(subjectCombo.DataSource), vm, nameof(vm.SubjectOptions), false);
            subjectCombo.BindCombo(nameof(subjectCombo.SelectedValue), vm, nameof(vm.Subject), false);

            buySellCombo.DisplayMember = "Key";
            buySellCombo.ValueMember = "Value";
            buySellCombo.Bind(nameof(buySellCombo.DataSource), vm, nameof(vm.TradeOptions), false);
            buySellCombo.BindCombo(nameof(buySellCombo.SelectedValue), vm, nameof(vm.TradeOption), false);

            timelineCombo.DisplayMember = "Key";
            timelineCombo.ValueMember = "Value";
            timelineCombo.Bind(nameof(timelineCombo.DataSource), vm, nameof(vm.TimeOptions), false);
            timelineCombo.BindCombo(nameof(timelineCombo.SelectedValue), vm, nameof(vm.Timeline), false);

            primaryCombo.DisplayMember = "Key";
            primaryCombo.ValueMember = "Value";
            primaryCombo.Bind(nameof(primaryCombo.DataSource), vm, nameof(vm.PrimaryOptions), false);
            primaryCombo.BindCombo(nameof(primaryCombo.SelectedValue), vm, nameof(vm.Primary), false);


            secondaryCombo.DisplayMember = "Key";
            secondaryCombo.ValueMember = "Value";
            // The secondary combo lists AlternateOptions while its selection goes to Secondary.
            secondaryCombo.Bind(nameof(secondaryCombo.DataSource), vm, nameof(vm.AlternateOptions), false);
            secondaryCombo.BindCombo(nameof(secondaryCombo.SelectedValue), vm, nameof(vm.Secondary), false);

            tertiaryCombo.DisplayMember = "Key";
            tertiaryCombo.ValueMember = "Value";
            tertiaryCombo.Bind(nameof(tertiaryCombo.DataSource), vm, nameof(vm.TertiaryOptions), false);
            tertiaryCombo.BindCombo(nameof(tertiaryCombo.SelectedValue), vm, nameof(vm.Tertiary), false);


        }
        #region Ordinary Properties
        /// <summary>
        /// Forwards to the tree's EmptyListMsg, so text from the view model replaces the default
        /// message set in InitializeComponent; hidden from designer serialization so the runtime
        /// value is not written into the form code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get { return reportTreeListView.EmptyListMsg; }
            set { reportTreeListView.EmptyListMsg = value; }
        }
        #endregion

        #region Aspects
        /// <summary>
        /// Binding target for the view model's RootNodes; the setter is the single place the tree's
        /// roots change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<BuybackLocTreeNode> RootNodes
        {
            get { return _rootNodes; }
            set
            {
                // Reference comparison only: mutating the same list in place and raising the
                // change again does not refresh the tree.
                if (value == _rootNodes)
                    return;


                reportTreeListView.SuspendLayout();
                // Clears the selection and collapses the old nodes' branches before they are
                // replaced; skipped when the tree has no rows.
                if (reportTreeListView.Items.Count > 0)
                {
                    reportTreeListView.SelectedIndex = -1;
                    reportTreeListView.CollapseAll();
                }

                _rootNodes = value;
                // Column filters set on the previous report are reset so they do not hide rows of
                // the new one.
                reportTreeListView.ResetColumnFiltering();
                reportTreeListView.Roots = value;
                // Overrides the designer's ascending order: roots are ranked by the Isk aspect of
                // the price column, highest first, even though that column starts hidden.
                reportTreeListView.Sort(olvPriceColumn, SortOrder.Descending);
                reportTreeListView.AutoResizeColumns();
                reportTreeListView.ResumeLayout();
            }
        }
        #endregion
        /// <summary>
        /// Each pass disables the button and awaits BuildReport; success ends the loop. On
        /// EsiException the retry box is shown, and Retry starts another pass while any other
        /// answer stops. Exceptions of other types are not caught here.
        /// </summary>
        private async void BuildReportButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    buildReportButton.Enabled = false;
                    await _presenter.BuildReport();
                    break;
                }
                catch (EsiSharp.EsiException ex)
                {
                    var result = Utils.EsiErrorUiHelper.RetryMessageBox(this, ex);
                    if (result == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    // Runs after the catch block, so the button stays disabled while the retry
                    // dialog is open and is re-enabled on every exit from the try, including
                    // before a retry.
                    buildReportButton.Enabled = true;
                }
            }
        }

        #region Designer
        /// <summary>
        /// Holds designer-created components and is disposed with the pane.
        /// </summary>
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
        private OLVColumn olvJitaSellValueColumn;
        private OLVColumn olvPriceColumn;
        private OLVColumn olvItemGroupColumn;
        private OLVColumn olvVolumeColumn;
        private OLVColumn olvItemVolumeColumn;
        private OLVColumn olvItemTypeColumn;
        private OLVColumn olvQuantityColumn;
        private OLVColumn olvSecurityColumn;
        private OLVColumn olvItemNameColumn;
        private OLVColumn olvItemCategoryColumn;
        /// <summary>
        /// The report tree shared by the constructor's callbacks, FormatCell, CellClick, Expanded
        /// and the RootNodes setter.
        /// </summary>
        private TreeListView reportTreeListView;
        private Label buySellLabel;
        private ComboBox buySellCombo;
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

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, not during
            // finalization, then lets the base class clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. Controls are added to the pane with the fill-docked
        /// tree first, then the bottom splitter, the bottom detail panel and the top criteria
        /// panel; WinForms docks in reverse z-order, so the top and bottom panels claim their space
        /// before the tree fills what remains. The detail panel and its splitter start invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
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
            this.buySellLabel = new Label();
            this.buySellCombo = new ComboBox();
            this.buildReportButton = new Button();
            this.topPanel = new Panel();
            this.olvFillColumn = new OLVColumn();
            this.olvJitaSellValueColumn = new OLVColumn();
            this.olvPriceColumn = new OLVColumn();
            this.olvItemGroupColumn = new OLVColumn();
            this.olvVolumeColumn = new OLVColumn();
            this.olvItemVolumeColumn = new OLVColumn();
            this.olvItemTypeColumn = new OLVColumn();
            this.olvQuantityColumn = new OLVColumn();
            this.olvSecurityColumn = new OLVColumn();
            this.olvItemNameColumn = new OLVColumn();
            this.olvItemCategoryColumn = new OLVColumn();
            this.reportTreeListView = new TreeListView();
            ((ISupportInitialize)(this.assetTypeImage)).BeginInit();
            this.sellPricesLayoutTable.SuspendLayout();
            ((ISupportInitialize)(this.sellPricesListView)).BeginInit();
            this.assetDetailsPanel.SuspendLayout();
            this.whereToSellPanel.SuspendLayout();
            ((ISupportInitialize)(this.warehouseListView)).BeginInit();
            this.warehouseLayoutPanel.SuspendLayout();
            this.sellPricesPanel.SuspendLayout();
            this.orderDetailsLayoutPanel.SuspendLayout();
            this.topLayoutPanel.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((ISupportInitialize)(this.reportTreeListView)).BeginInit();
            this.SuspendLayout();
            // 
            // assetTypeImage
            // 
            this.assetTypeImage.Location = new Point(2, 2);
            this.assetTypeImage.Margin = new Padding(2);
            this.assetTypeImage.Name = "assetTypeImage";
            this.orderDetailsLayoutPanel.SetRowSpan(this.assetTypeImage, 3);
            this.assetTypeImage.Size = new Size(60, 60);
            this.assetTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.assetTypeImage.TabIndex = 0;
            this.assetTypeImage.TabStop = false;
            // 
            // assetDetailsSplitter
            // 
            this.assetDetailsSplitter.Dock = DockStyle.Bottom;
            this.assetDetailsSplitter.Location = new Point(0, 417);
            this.assetDetailsSplitter.Margin = new Padding(2);
            this.assetDetailsSplitter.Name = "assetDetailsSplitter";
            this.assetDetailsSplitter.Size = new Size(1038, 4);
            this.assetDetailsSplitter.TabIndex = 10;
            this.assetDetailsSplitter.TabStop = false;
            this.assetDetailsSplitter.Visible = false;
            // 
            // sellPricesSection
            // 
            this.sellPricesSection.AutoSize = true;
            this.sellPricesSection.Dock = DockStyle.Fill;
            this.sellPricesSection.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.sellPricesSection.Location = new Point(13, 0);
            this.sellPricesSection.Margin = new Padding(0);
            this.sellPricesSection.Name = "sellPricesSection";
            this.sellPricesSection.Size = new Size(131, 27);
            this.sellPricesSection.TabIndex = 38;
            this.sellPricesSection.Text = "W H E R E   T O   S E L L";
            this.sellPricesSection.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sellPricesLayoutTable
            // 
            this.sellPricesLayoutTable.ColumnCount = 8;
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle());
            this.sellPricesLayoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.sellPricesLayoutTable.Controls.Add(this.sellPricesSection, 1, 0);
            this.sellPricesLayoutTable.Dock = DockStyle.Top;
            this.sellPricesLayoutTable.Location = new Point(0, 0);
            this.sellPricesLayoutTable.Margin = new Padding(2);
            this.sellPricesLayoutTable.Name = "sellPricesLayoutTable";
            this.sellPricesLayoutTable.RowCount = 1;
            this.sellPricesLayoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.sellPricesLayoutTable.Size = new Size(534, 27);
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
            this.sellOptionsQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // sellOptionsRemainVolColumn
            // 
            this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
            this.sellOptionsRemainVolColumn.IsVisible = false;
            this.sellOptionsRemainVolColumn.MinimumWidth = 50;
            this.sellOptionsRemainVolColumn.Text = "Remaining";
            this.sellOptionsRemainVolColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // sellOptionsPriceColumn
            // 
            this.sellOptionsPriceColumn.AspectName = "Price";
            this.sellOptionsPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.sellOptionsPriceColumn.Text = "Sell Price";
            this.sellOptionsPriceColumn.TextAlign = HorizontalAlignment.Right;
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
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRegionColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsOwnerColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsPriceColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsRemainVolColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsQuantityColumn);
            this.sellPricesListView.AllColumns.Add(this.sellOptionsFillColumn);
            this.sellPricesListView.BorderStyle = BorderStyle.None;
            this.sellPricesListView.Columns.AddRange(new ColumnHeader[] {
            this.sellOptionsRegionColumn,
            this.sellOptionsOwnerColumn,
            this.sellOptionsPriceColumn,
            this.sellOptionsQuantityColumn,
            this.sellOptionsFillColumn});
            this.sellPricesListView.Dock = DockStyle.Fill;
            this.sellPricesListView.EmptyListMsg = "no sell options found";
            this.sellPricesListView.FullRowSelect = true;
            this.sellPricesListView.Location = new Point(0, 27);
            this.sellPricesListView.Margin = new Padding(2);
            this.sellPricesListView.Name = "sellPricesListView";
            this.sellPricesListView.ShowCommandMenuOnRightClick = true;
            this.sellPricesListView.ShowGroups = false;
            this.sellPricesListView.ShowItemCountOnGroups = true;
            this.sellPricesListView.Size = new Size(534, 150);
            this.sellPricesListView.Sorting = SortOrder.Descending;
            this.sellPricesListView.TabIndex = 4;
            this.sellPricesListView.UseFilterIndicator = true;
            this.sellPricesListView.UseFiltering = true;
            this.sellPricesListView.View = View.Details;
            this.sellPricesListView.VirtualMode = true;
            // 
            // warehouseSectionLabel
            // 
            this.warehouseSectionLabel.AutoSize = true;
            this.warehouseSectionLabel.Dock = DockStyle.Fill;
            this.warehouseSectionLabel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point);
            this.warehouseSectionLabel.Location = new Point(13, 0);
            this.warehouseSectionLabel.Margin = new Padding(0);
            this.warehouseSectionLabel.Name = "warehouseSectionLabel";
            this.warehouseSectionLabel.Size = new Size(171, 27);
            this.warehouseSectionLabel.TabIndex = 38;
            this.warehouseSectionLabel.Text = "W A R E H O U S E  S T A T U S";
            this.warehouseSectionLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // warehouseMessage
            // 
            this.warehouseMessage.AutoEllipsis = true;
            this.warehouseMessage.AutoSize = true;
            this.warehouseMessage.Dock = DockStyle.Fill;
            this.warehouseMessage.Location = new Point(186, 5);
            this.warehouseMessage.Margin = new Padding(2, 5, 2, 5);
            this.warehouseMessage.Name = "warehouseMessage";
            this.warehouseMessage.Size = new Size(299, 17);
            this.warehouseMessage.TabIndex = 35;
            this.warehouseMessage.Text = "(work in progress)";
            this.warehouseMessage.TextAlign = ContentAlignment.MiddleCenter;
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
            this.assetDetailsPanel.Location = new Point(0, 421);
            this.assetDetailsPanel.Margin = new Padding(2);
            this.assetDetailsPanel.Name = "assetDetailsPanel";
            this.assetDetailsPanel.Size = new Size(1038, 245);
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
            this.whereToSellPanel.Location = new Point(0, 68);
            this.whereToSellPanel.Margin = new Padding(2);
            this.whereToSellPanel.Name = "whereToSellPanel";
            this.whereToSellPanel.Size = new Size(1038, 177);
            this.whereToSellPanel.TabIndex = 5;
            // 
            // warehouseListView
            // 
            this.warehouseListView.AllColumns.Add(this.warehouseRegionColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseLocationColumn);
            this.warehouseListView.AllColumns.Add(this.warehouseQuantityColumn);
            this.warehouseListView.BorderStyle = BorderStyle.None;
            this.warehouseListView.Columns.AddRange(new ColumnHeader[] {
            this.warehouseRegionColumn,
            this.warehouseLocationColumn,
            this.warehouseQuantityColumn});
            this.warehouseListView.Dock = DockStyle.Fill;
            this.warehouseListView.FullRowSelect = true;
            this.warehouseListView.Location = new Point(0, 27);
            this.warehouseListView.Margin = new Padding(2);
            this.warehouseListView.Name = "warehouseListView";
            this.warehouseListView.ShowCommandMenuOnRightClick = true;
            this.warehouseListView.ShowGroups = false;
            this.warehouseListView.ShowItemCountOnGroups = true;
            this.warehouseListView.Size = new Size(500, 150);
            this.warehouseListView.Sorting = SortOrder.Descending;
            this.warehouseListView.TabIndex = 2;
            this.warehouseListView.UseFilterIndicator = true;
            this.warehouseListView.UseFiltering = true;
            this.warehouseListView.View = View.Details;
            this.warehouseListView.VirtualMode = true;
            // 
            // warehouseLayoutPanel
            // 
            this.warehouseLayoutPanel.ColumnCount = 8;
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13F));
            this.warehouseLayoutPanel.Controls.Add(this.warehouseSectionLabel, 1, 0);
            this.warehouseLayoutPanel.Controls.Add(this.warehouseMessage, 3, 0);
            this.warehouseLayoutPanel.Dock = DockStyle.Top;
            this.warehouseLayoutPanel.Location = new Point(0, 0);
            this.warehouseLayoutPanel.Margin = new Padding(2);
            this.warehouseLayoutPanel.Name = "warehouseLayoutPanel";
            this.warehouseLayoutPanel.RowCount = 1;
            this.warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.warehouseLayoutPanel.Size = new Size(500, 27);
            this.warehouseLayoutPanel.TabIndex = 3;
            // 
            // sellPricesSplitter
            // 
            this.sellPricesSplitter.Dock = DockStyle.Right;
            this.sellPricesSplitter.Location = new Point(500, 0);
            this.sellPricesSplitter.Margin = new Padding(2);
            this.sellPricesSplitter.Name = "sellPricesSplitter";
            this.sellPricesSplitter.Size = new Size(4, 177);
            this.sellPricesSplitter.TabIndex = 6;
            this.sellPricesSplitter.TabStop = false;
            // 
            // sellPricesPanel
            // 
            this.sellPricesPanel.Controls.Add(this.sellPricesListView);
            this.sellPricesPanel.Controls.Add(this.sellPricesLayoutTable);
            this.sellPricesPanel.Dock = DockStyle.Right;
            this.sellPricesPanel.Location = new Point(504, 0);
            this.sellPricesPanel.Margin = new Padding(2);
            this.sellPricesPanel.Name = "sellPricesPanel";
            this.sellPricesPanel.Size = new Size(534, 177);
            this.sellPricesPanel.TabIndex = 5;
            // 
            // lowerDetailsSplitter
            // 
            this.lowerDetailsSplitter.Dock = DockStyle.Top;
            this.lowerDetailsSplitter.Enabled = false;
            this.lowerDetailsSplitter.Location = new Point(0, 65);
            this.lowerDetailsSplitter.Margin = new Padding(2);
            this.lowerDetailsSplitter.Name = "lowerDetailsSplitter";
            this.lowerDetailsSplitter.Size = new Size(1038, 3);
            this.lowerDetailsSplitter.TabIndex = 46;
            this.lowerDetailsSplitter.TabStop = false;
            // 
            // orderDetailsLayoutPanel
            // 
            this.orderDetailsLayoutPanel.ColumnCount = 13;
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.orderDetailsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3F));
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
            this.orderDetailsLayoutPanel.Dock = DockStyle.Top;
            this.orderDetailsLayoutPanel.Location = new Point(0, 0);
            this.orderDetailsLayoutPanel.Margin = new Padding(2);
            this.orderDetailsLayoutPanel.Name = "orderDetailsLayoutPanel";
            this.orderDetailsLayoutPanel.RowCount = 3;
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle());
            this.orderDetailsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.orderDetailsLayoutPanel.Size = new Size(1038, 65);
            this.orderDetailsLayoutPanel.TabIndex = 0;
            // 
            // unitProfit30dLabel
            // 
            this.unitProfit30dLabel.AutoSize = true;
            this.unitProfit30dLabel.Dock = DockStyle.Fill;
            this.unitProfit30dLabel.Location = new Point(630, 27);
            this.unitProfit30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.unitProfit30dLabel.Name = "unitProfit30dLabel";
            this.unitProfit30dLabel.Size = new Size(81, 27);
            this.unitProfit30dLabel.TabIndex = 42;
            this.unitProfit30dLabel.Text = "30d proft/unit";
            this.unitProfit30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // unitProfit30d
            // 
            this.unitProfit30d.BorderStyle = BorderStyle.FixedSingle;
            this.unitProfit30d.Dock = DockStyle.Fill;
            this.unitProfit30d.Location = new Point(714, 30);
            this.unitProfit30d.Margin = new Padding(1, 3, 1, 1);
            this.unitProfit30d.Name = "unitProfit30d";
            this.unitProfit30d.ReadOnly = true;
            this.unitProfit30d.Size = new Size(134, 23);
            this.unitProfit30d.TabIndex = 43;
            this.unitProfit30d.TextAlign = HorizontalAlignment.Center;
            // 
            // unitRoi30dLabel
            // 
            this.unitRoi30dLabel.AutoSize = true;
            this.unitRoi30dLabel.Dock = DockStyle.Fill;
            this.unitRoi30dLabel.Location = new Point(630, 0);
            this.unitRoi30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.unitRoi30dLabel.Name = "unitRoi30dLabel";
            this.unitRoi30dLabel.Size = new Size(81, 27);
            this.unitRoi30dLabel.TabIndex = 40;
            this.unitRoi30dLabel.Text = "30d roi/unit";
            this.unitRoi30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // unitRoi30d
            // 
            this.unitRoi30d.BorderStyle = BorderStyle.FixedSingle;
            this.unitRoi30d.Dock = DockStyle.Fill;
            this.unitRoi30d.Location = new Point(714, 3);
            this.unitRoi30d.Margin = new Padding(1, 3, 1, 1);
            this.unitRoi30d.Name = "unitRoi30d";
            this.unitRoi30d.ReadOnly = true;
            this.unitRoi30d.Size = new Size(134, 23);
            this.unitRoi30d.TabIndex = 41;
            this.unitRoi30d.TextAlign = HorizontalAlignment.Center;
            // 
            // stockChange30dLabel
            // 
            this.stockChange30dLabel.AutoSize = true;
            this.stockChange30dLabel.Dock = DockStyle.Fill;
            this.stockChange30dLabel.Location = new Point(851, 27);
            this.stockChange30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.stockChange30dLabel.Name = "stockChange30dLabel";
            this.stockChange30dLabel.Size = new Size(99, 27);
            this.stockChange30dLabel.TabIndex = 44;
            this.stockChange30dLabel.Text = "30d stock change";
            this.stockChange30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // stockChange30d
            // 
            this.stockChange30d.BorderStyle = BorderStyle.FixedSingle;
            this.stockChange30d.Dock = DockStyle.Fill;
            this.stockChange30d.Location = new Point(953, 30);
            this.stockChange30d.Margin = new Padding(1, 3, 1, 1);
            this.stockChange30d.Name = "stockChange30d";
            this.stockChange30d.ReadOnly = true;
            this.stockChange30d.Size = new Size(81, 23);
            this.stockChange30d.TabIndex = 45;
            this.stockChange30d.TextAlign = HorizontalAlignment.Center;
            // 
            // currentStockLabel
            // 
            this.currentStockLabel.AutoSize = true;
            this.currentStockLabel.Dock = DockStyle.Fill;
            this.currentStockLabel.Location = new Point(851, 0);
            this.currentStockLabel.Margin = new Padding(2, 0, 2, 0);
            this.currentStockLabel.Name = "currentStockLabel";
            this.currentStockLabel.Size = new Size(99, 27);
            this.currentStockLabel.TabIndex = 38;
            this.currentStockLabel.Text = "Current stock";
            this.currentStockLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // currentStock
            // 
            this.currentStock.BorderStyle = BorderStyle.FixedSingle;
            this.currentStock.Dock = DockStyle.Fill;
            this.currentStock.Location = new Point(953, 3);
            this.currentStock.Margin = new Padding(1, 3, 1, 1);
            this.currentStock.Name = "currentStock";
            this.currentStock.ReadOnly = true;
            this.currentStock.Size = new Size(81, 23);
            this.currentStock.TabIndex = 39;
            this.currentStock.TextAlign = HorizontalAlignment.Center;
            // 
            // sellPrice30dLabel
            // 
            this.sellPrice30dLabel.AutoSize = true;
            this.sellPrice30dLabel.Dock = DockStyle.Fill;
            this.sellPrice30dLabel.Location = new Point(412, 27);
            this.sellPrice30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.sellPrice30dLabel.Name = "sellPrice30dLabel";
            this.sellPrice30dLabel.Size = new Size(78, 27);
            this.sellPrice30dLabel.TabIndex = 36;
            this.sellPrice30dLabel.Text = "30d sell price";
            this.sellPrice30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sellPrice30d
            // 
            this.sellPrice30d.BorderStyle = BorderStyle.FixedSingle;
            this.sellPrice30d.Dock = DockStyle.Fill;
            this.sellPrice30d.Location = new Point(493, 30);
            this.sellPrice30d.Margin = new Padding(1, 3, 1, 1);
            this.sellPrice30d.Name = "sellPrice30d";
            this.sellPrice30d.ReadOnly = true;
            this.sellPrice30d.Size = new Size(134, 23);
            this.sellPrice30d.TabIndex = 37;
            this.sellPrice30d.TextAlign = HorizontalAlignment.Right;
            // 
            // buyPrice30dLabel
            // 
            this.buyPrice30dLabel.AutoSize = true;
            this.buyPrice30dLabel.Dock = DockStyle.Fill;
            this.buyPrice30dLabel.Location = new Point(412, 0);
            this.buyPrice30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.buyPrice30dLabel.Name = "buyPrice30dLabel";
            this.buyPrice30dLabel.Size = new Size(78, 27);
            this.buyPrice30dLabel.TabIndex = 34;
            this.buyPrice30dLabel.Text = "30d buy price";
            this.buyPrice30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buyPrice30d
            // 
            this.buyPrice30d.BorderStyle = BorderStyle.FixedSingle;
            this.buyPrice30d.Dock = DockStyle.Fill;
            this.buyPrice30d.Location = new Point(493, 3);
            this.buyPrice30d.Margin = new Padding(1, 3, 1, 1);
            this.buyPrice30d.Name = "buyPrice30d";
            this.buyPrice30d.ReadOnly = true;
            this.buyPrice30d.Size = new Size(134, 23);
            this.buyPrice30d.TabIndex = 35;
            this.buyPrice30d.TextAlign = HorizontalAlignment.Right;
            // 
            // sellVolume30dLabel
            // 
            this.sellVolume30dLabel.AutoSize = true;
            this.sellVolume30dLabel.Dock = DockStyle.Fill;
            this.sellVolume30dLabel.Location = new Point(233, 27);
            this.sellVolume30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.sellVolume30dLabel.Name = "sellVolume30dLabel";
            this.sellVolume30dLabel.Size = new Size(92, 27);
            this.sellVolume30dLabel.TabIndex = 32;
            this.sellVolume30dLabel.Text = "30d sell volume";
            this.sellVolume30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sellVolume30d
            // 
            this.sellVolume30d.BorderStyle = BorderStyle.FixedSingle;
            this.sellVolume30d.Dock = DockStyle.Fill;
            this.sellVolume30d.Location = new Point(328, 30);
            this.sellVolume30d.Margin = new Padding(1, 3, 1, 1);
            this.sellVolume30d.Name = "sellVolume30d";
            this.sellVolume30d.ReadOnly = true;
            this.sellVolume30d.Size = new Size(81, 23);
            this.sellVolume30d.TabIndex = 33;
            this.sellVolume30d.TextAlign = HorizontalAlignment.Center;
            // 
            // buyVolume30dLabel
            // 
            this.buyVolume30dLabel.AutoSize = true;
            this.buyVolume30dLabel.Dock = DockStyle.Fill;
            this.buyVolume30dLabel.Location = new Point(233, 0);
            this.buyVolume30dLabel.Margin = new Padding(2, 0, 2, 0);
            this.buyVolume30dLabel.Name = "buyVolume30dLabel";
            this.buyVolume30dLabel.Size = new Size(92, 27);
            this.buyVolume30dLabel.TabIndex = 30;
            this.buyVolume30dLabel.Text = "30d buy volume";
            this.buyVolume30dLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buyVolume30d
            // 
            this.buyVolume30d.BorderStyle = BorderStyle.FixedSingle;
            this.buyVolume30d.Dock = DockStyle.Fill;
            this.buyVolume30d.Location = new Point(328, 3);
            this.buyVolume30d.Margin = new Padding(1, 3, 1, 1);
            this.buyVolume30d.Name = "buyVolume30d";
            this.buyVolume30d.ReadOnly = true;
            this.buyVolume30d.Size = new Size(81, 23);
            this.buyVolume30d.TabIndex = 31;
            this.buyVolume30d.TextAlign = HorizontalAlignment.Center;
            // 
            // typeNameLabel
            // 
            this.typeNameLabel.AutoSize = true;
            this.typeNameLabel.Location = new Point(66, 0);
            this.typeNameLabel.Margin = new Padding(2, 0, 2, 0);
            this.typeNameLabel.Name = "typeNameLabel";
            this.orderDetailsLayoutPanel.SetRowSpan(this.typeNameLabel, 3);
            this.typeNameLabel.Size = new Size(0, 15);
            this.typeNameLabel.TabIndex = 1;
            // 
            // topLayoutPanel
            // 
            this.topLayoutPanel.AutoSize = true;
            this.topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.topLayoutPanel.ColumnCount = 14;
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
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
            this.topLayoutPanel.Dock = DockStyle.Fill;
            this.topLayoutPanel.Location = new Point(0, 0);
            this.topLayoutPanel.Margin = new Padding(2);
            this.topLayoutPanel.Name = "topLayoutPanel";
            this.topLayoutPanel.RowCount = 4;
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle());
            this.topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
            this.topLayoutPanel.Size = new Size(1038, 84);
            this.topLayoutPanel.TabIndex = 1;
            // 
            // subjectLabel
            // 
            this.subjectLabel.AutoSize = true;
            this.subjectLabel.Dock = DockStyle.Fill;
            this.subjectLabel.Location = new Point(7, 0);
            this.subjectLabel.Margin = new Padding(2, 0, 2, 0);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new Size(86, 27);
            this.subjectLabel.TabIndex = 27;
            this.subjectLabel.Text = "Subject";
            this.subjectLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // subjectCombo
            // 
            this.subjectCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.subjectCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.subjectCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.subjectCombo.FlatStyle = FlatStyle.Flat;
            this.subjectCombo.FormattingEnabled = true;
            this.subjectCombo.Location = new Point(97, 2);
            this.subjectCombo.Margin = new Padding(2);
            this.subjectCombo.Name = "subjectCombo";
            this.subjectCombo.Size = new Size(137, 23);
            this.subjectCombo.TabIndex = 26;
            // 
            // timelineLabel
            // 
            this.timelineLabel.AutoSize = true;
            this.timelineLabel.Dock = DockStyle.Fill;
            this.timelineLabel.Location = new Point(7, 54);
            this.timelineLabel.Margin = new Padding(2, 0, 2, 0);
            this.timelineLabel.Name = "timelineLabel";
            this.timelineLabel.Size = new Size(86, 29);
            this.timelineLabel.TabIndex = 25;
            this.timelineLabel.Text = "Timeline";
            this.timelineLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // timelineCombo
            // 
            this.timelineCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.timelineCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.timelineCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.timelineCombo.FlatStyle = FlatStyle.Flat;
            this.timelineCombo.FormattingEnabled = true;
            this.timelineCombo.Location = new Point(97, 56);
            this.timelineCombo.Margin = new Padding(2);
            this.timelineCombo.Name = "timelineCombo";
            this.timelineCombo.Size = new Size(137, 23);
            this.timelineCombo.TabIndex = 24;
            // 
            // tertiaryLabel
            // 
            this.tertiaryLabel.AutoSize = true;
            this.tertiaryLabel.Dock = DockStyle.Fill;
            this.tertiaryLabel.Location = new Point(238, 54);
            this.tertiaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.tertiaryLabel.Name = "tertiaryLabel";
            this.tertiaryLabel.Size = new Size(92, 29);
            this.tertiaryLabel.TabIndex = 23;
            this.tertiaryLabel.Text = "Tertiary Pivot";
            this.tertiaryLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tertiaryCombo
            // 
            this.tertiaryCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.tertiaryCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.tertiaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tertiaryCombo.FlatStyle = FlatStyle.Flat;
            this.tertiaryCombo.FormattingEnabled = true;
            this.tertiaryCombo.Location = new Point(334, 56);
            this.tertiaryCombo.Margin = new Padding(2);
            this.tertiaryCombo.Name = "tertiaryCombo";
            this.tertiaryCombo.Size = new Size(137, 23);
            this.tertiaryCombo.TabIndex = 22;
            // 
            // secondaryLabel
            // 
            this.secondaryLabel.AutoSize = true;
            this.secondaryLabel.Dock = DockStyle.Fill;
            this.secondaryLabel.Location = new Point(238, 27);
            this.secondaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.secondaryLabel.Name = "secondaryLabel";
            this.secondaryLabel.Size = new Size(92, 27);
            this.secondaryLabel.TabIndex = 21;
            this.secondaryLabel.Text = "Secondary Pivot";
            this.secondaryLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // secondaryCombo
            // 
            this.secondaryCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.secondaryCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.secondaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.secondaryCombo.FlatStyle = FlatStyle.Flat;
            this.secondaryCombo.FormattingEnabled = true;
            this.secondaryCombo.Location = new Point(334, 29);
            this.secondaryCombo.Margin = new Padding(2);
            this.secondaryCombo.Name = "secondaryCombo";
            this.secondaryCombo.Size = new Size(137, 23);
            this.secondaryCombo.TabIndex = 20;
            // 
            // primaryLabel
            // 
            this.primaryLabel.AutoSize = true;
            this.primaryLabel.Dock = DockStyle.Fill;
            this.primaryLabel.Location = new Point(238, 0);
            this.primaryLabel.Margin = new Padding(2, 0, 2, 0);
            this.primaryLabel.Name = "primaryLabel";
            this.primaryLabel.Size = new Size(92, 27);
            this.primaryLabel.TabIndex = 19;
            this.primaryLabel.Text = "Primary Pivot";
            this.primaryLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // primaryCombo
            // 
            this.primaryCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.primaryCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.primaryCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.primaryCombo.FlatStyle = FlatStyle.Flat;
            this.primaryCombo.FormattingEnabled = true;
            this.primaryCombo.Location = new Point(334, 2);
            this.primaryCombo.Margin = new Padding(2);
            this.primaryCombo.Name = "primaryCombo";
            this.primaryCombo.Size = new Size(137, 23);
            this.primaryCombo.TabIndex = 18;
            // 
            // buySellLabel
            // 
            this.buySellLabel.AutoSize = true;
            this.buySellLabel.Dock = DockStyle.Fill;
            this.buySellLabel.Location = new Point(7, 27);
            this.buySellLabel.Margin = new Padding(2, 0, 2, 0);
            this.buySellLabel.Name = "buySellLabel";
            this.buySellLabel.Size = new Size(86, 27);
            this.buySellLabel.TabIndex = 17;
            this.buySellLabel.Text = "Trade Direction";
            this.buySellLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buySellCombo
            // 
            this.buySellCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.buySellCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.buySellCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.buySellCombo.FlatStyle = FlatStyle.Flat;
            this.buySellCombo.FormattingEnabled = true;
            this.buySellCombo.Location = new Point(97, 29);
            this.buySellCombo.Margin = new Padding(2);
            this.buySellCombo.Name = "buySellCombo";
            this.buySellCombo.Size = new Size(137, 23);
            this.buySellCombo.TabIndex = 16;
            // 
            // buildReportButton
            // 
            this.buildReportButton.AutoSize = true;
            this.buildReportButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buildReportButton.Dock = DockStyle.Fill;
            this.buildReportButton.Location = new Point(949, 56);
            this.buildReportButton.Margin = new Padding(2);
            this.buildReportButton.Name = "buildReportButton";
            this.buildReportButton.Size = new Size(82, 25);
            this.buildReportButton.TabIndex = 0;
            this.buildReportButton.Text = "Build Report";
            this.buildReportButton.UseVisualStyleBackColor = true;
            this.buildReportButton.Click += new EventHandler(this.BuildReportButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.topLayoutPanel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Margin = new Padding(2);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(1038, 84);
            this.topPanel.TabIndex = 9;
            // 
            // olvFillColumn
            // 
            this.olvFillColumn.FillsFreeSpace = true;
            this.olvFillColumn.ShowTextInHeader = false;
            this.olvFillColumn.Text = "";
            this.olvFillColumn.Width = 100;
            // 
            // olvJitaSellValueColumn
            // 
            this.olvJitaSellValueColumn.AspectName = "ValueJitaSell";
            this.olvJitaSellValueColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvJitaSellValueColumn.MinimumWidth = 100;
            this.olvJitaSellValueColumn.Text = "Jita Sell Value (isk)";
            this.olvJitaSellValueColumn.TextAlign = HorizontalAlignment.Right;
            this.olvJitaSellValueColumn.Width = 100;
            // 
            // olvPriceColumn
            // 
            this.olvPriceColumn.AspectName = "Isk";
            this.olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
            this.olvPriceColumn.IsVisible = false;
            this.olvPriceColumn.MinimumWidth = 100;
            this.olvPriceColumn.Text = "Price";
            this.olvPriceColumn.TextAlign = HorizontalAlignment.Right;
            this.olvPriceColumn.Width = 100;
            // 
            // olvItemGroupColumn
            // 
            this.olvItemGroupColumn.AspectName = "Group";
            this.olvItemGroupColumn.MinimumWidth = 100;
            this.olvItemGroupColumn.Text = "Group";
            this.olvItemGroupColumn.Width = 100;
            // 
            // olvVolumeColumn
            // 
            this.olvVolumeColumn.AspectName = "Volume";
            this.olvVolumeColumn.AspectToStringFormat = "{0:#,0.00;;' '}";
            this.olvVolumeColumn.MinimumWidth = 100;
            this.olvVolumeColumn.Text = "Volume (m3)";
            this.olvVolumeColumn.TextAlign = HorizontalAlignment.Right;
            this.olvVolumeColumn.Width = 100;
            // 
            // olvItemVolumeColumn
            // 
            this.olvItemVolumeColumn.AspectName = "ItemVolume";
            this.olvItemVolumeColumn.AspectToStringFormat = "{0:#,0.##;;' '}";
            this.olvItemVolumeColumn.IsVisible = false;
            this.olvItemVolumeColumn.MinimumWidth = 100;
            this.olvItemVolumeColumn.Text = "Item Volume (m3)";
            this.olvItemVolumeColumn.TextAlign = HorizontalAlignment.Right;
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
            this.olvQuantityColumn.TextAlign = HorizontalAlignment.Right;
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
            this.olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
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
            this.reportTreeListView.AllColumns.Add(this.olvSecurityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvPriceColumn);
            this.reportTreeListView.AllColumns.Add(this.olvQuantityColumn);
            this.reportTreeListView.AllColumns.Add(this.olvVolumeColumn);
            this.reportTreeListView.AllColumns.Add(this.olvItemCategoryColumn);
            this.reportTreeListView.AllColumns.Add(this.olvItemGroupColumn);
            this.reportTreeListView.AllColumns.Add(this.olvFillColumn);
            this.reportTreeListView.AllowColumnReorder = true;
            this.reportTreeListView.BorderStyle = BorderStyle.None;
            this.reportTreeListView.Columns.AddRange(new ColumnHeader[] {
            this.olvItemNameColumn,
            this.olvSecurityColumn,
            this.olvPriceColumn,
            this.olvQuantityColumn,
            this.olvVolumeColumn,
            this.olvItemCategoryColumn,
            this.olvItemGroupColumn,
            this.olvFillColumn});
            this.reportTreeListView.Dock = DockStyle.Fill;
            this.reportTreeListView.EmptyListMsg = "no report data";
            this.reportTreeListView.FullRowSelect = true;
            this.reportTreeListView.IncludeColumnHeadersInCopy = true;
            this.reportTreeListView.Location = new Point(0, 84);
            this.reportTreeListView.Margin = new Padding(2);
            this.reportTreeListView.Name = "reportTreeListView";
            this.reportTreeListView.ShowCommandMenuOnRightClick = true;
            this.reportTreeListView.ShowGroups = false;
            this.reportTreeListView.Size = new Size(1038, 333);
            this.reportTreeListView.Sorting = SortOrder.Ascending;
            this.reportTreeListView.TabIndex = 8;
            this.reportTreeListView.TriggerCellOverEventsWhenOverHeader = false;
            this.reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            this.reportTreeListView.UseFilterIndicator = true;
            this.reportTreeListView.UseFiltering = true;
            this.reportTreeListView.UseOverlays = false;
            this.reportTreeListView.View = View.Details;
            this.reportTreeListView.VirtualMode = true;
            // 
            // ContractsPivotPane
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(1038, 666);
            this.Controls.Add(this.reportTreeListView);
            this.Controls.Add(this.assetDetailsSplitter);
            this.Controls.Add(this.assetDetailsPanel);
            this.Controls.Add(this.topPanel);
            this.Margin = new Padding(2);
            this.Name = "ContractsPivotPane";
            this.Text = "Exchange Contracts Report";
            ((ISupportInitialize)(this.assetTypeImage)).EndInit();
            this.sellPricesLayoutTable.ResumeLayout(false);
            this.sellPricesLayoutTable.PerformLayout();
            ((ISupportInitialize)(this.sellPricesListView)).EndInit();
            this.assetDetailsPanel.ResumeLayout(false);
            this.whereToSellPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.warehouseListView)).EndInit();
            this.warehouseLayoutPanel.ResumeLayout(false);
            this.warehouseLayoutPanel.PerformLayout();
            this.sellPricesPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.ResumeLayout(false);
            this.orderDetailsLayoutPanel.PerformLayout();
            this.topLayoutPanel.ResumeLayout(false);
            this.topLayoutPanel.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((ISupportInitialize)(this.reportTreeListView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
