/*
 * A docking pane that shows item sales as an expandable tree, with combo boxes for subject, trade
 * direction, timeline and three pivot levels. The constructor wires the tree's events, tells it
 * how to find each node's children, applies the current style and then binds the pane's properties
 * and combos to the presenter's view model. Build Report awaits the presenter's build. The view
 * model's RootNodes is bound to this pane's RootNodes, whose setter swaps the tree roots, sorts by
 * revenue and refits the columns. A per-cell handler colours the security and revenue cells from
 * each node.
 */
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Accounting
{
   public class ItemSalesReportPane : DockContent
   {
      /// <summary>
      /// Set only by the internal constructor; the private parameterless one leaves it null, so
      /// building a report needs the internal path.
      /// </summary>
      private readonly ItemSalesReportPresenter _presenter;

      /// <summary>
      /// Last list handed to the tree; the setter compares references against it to skip a repeat
      /// assignment.
      /// </summary>
      private List<ItemSalesTreeNode> _rootNodes;
      private IContainer components;

      #region Designer controls

      private OLVColumn sellOptionsRemainVolColumn;
      private TableLayoutPanel topLayoutPanel;
      private Label subjectLabel;
      private ComboBox subjectCombo;
      private Label timelineLabel;
      private ComboBox timelineCombo;
      private Label tertiaryLabel;
      private ComboBox tertiaryCombo;
      private Label secondaryLabel;
      private ComboBox secondaryCombo;
      private Label primaryLabel;
      private ComboBox primaryCombo;
      private Label buySellLabel;
      private ComboBox buySellCombo;
      private Button buildReportButton;
      private Panel topPanel;
      private TreeListView reportTreeListView;
      private OLVColumn olvSecurityColumn;
      private OLVColumn olvNameColumn;
      private OLVColumn olvGroupColumn;
      private OLVColumn olvCategoryColumn;
      private OLVColumn olvBuyPriceColumn;
      private OLVColumn olvProfitColumn;
      private OLVColumn olvROIColumn;
      private OLVColumn olvRevenueColumn;
      private OLVColumn olvTransactionsColumn;
      private OLVColumn olvQuantityColumn;
      private OLVColumn olvUnitPriceColumn;
      private OLVColumn olvSOShareColumn;
      private OLVColumn olvS2BShareColumn;
      private OLVColumn olvSORevenueColumn;
      private OLVColumn olvSOTransactionsColumn;
      private OLVColumn olvSOQuantityColumn;
      private OLVColumn olvSOUnitPriceColumn;
      private OLVColumn olvS2BRevenueColumn;
      private OLVColumn olvS2BTransactionsColumn;
      private OLVColumn olvS2BQuantityColumn;
      private OLVColumn olvS2BUnitPriceColumn;
      private OLVColumn olvFillColumn;

      #endregion


      #region Constructors and SetUp
      /// <summary>
      /// The dark-mode call reads reportTreeListView.Handle, so it must follow InitializeComponent,
      /// which creates the control.
      /// </summary>
      private ItemSalesReportPane()
      {
         InitializeComponent();
         DarkModeSupport.SetDarkModeExplorer(this.reportTreeListView.Handle);
      }
      /// <summary>
      /// Handlers and the expand and children getters are set before BindModel, so they are in
      /// place if the binding pushes RootNodes into the tree at once.
      /// </summary>
      internal ItemSalesReportPane(ItemSalesReportPresenter presenter) : this()
      {
         this._presenter = presenter;

         // cell formatting events
         this.reportTreeListView.UseCellFormatEvents = true;
         this.reportTreeListView.FormatCell += this.ReportTreeListView_FormatCell;
         reportTreeListView.CellClick += this.ReportTreeListView_CellClick;
         reportTreeListView.Expanded += this.ReportTreeListView_Expanded;

         // tree setup
         this.olvSecurityColumn.DisplayIndex = 0;  // set sec to appear just after the expand/collapse column
         // Every tree model must be an ItemSalesTreeNode; with any other object the as cast gives
         // null and the member access throws.
         this.reportTreeListView.CanExpandGetter = delegate (object x)
         {
            return (x as ItemSalesTreeNode).HasChildren;
         };
         this.reportTreeListView.ChildrenGetter = delegate (object x)
         {
            return (x as ItemSalesTreeNode).Children;
         };


         // appearance
         this.SetStyle(StyleManager.Get.CurrentStyleTable);

         // model
         this.BindModel(this._presenter.ReportViewModel);
      }

      /// <summary>
      /// Refits the columns after a branch opens, so the widths also allow for the child rows just
      /// shown.
      /// </summary>
      private void ReportTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
      {
         this.reportTreeListView.AutoResizeColumns();
      }

      /// <summary>
      /// A click on any cell of a row flips that row's branch, so expanding does not need the small
      /// toggle glyph.
      /// </summary>
      private void ReportTreeListView_CellClick(object sender, CellClickEventArgs e)
      {
         // toggle the clicked branch between expanded and collapsed
         var tl = sender as TreeListView;
         if (tl.IsExpanded(e.Model))
         {
            tl.Collapse(e.Model);
         }
         else
         {
            tl.Expand(e.Model);
         }
      }

      /// <summary>
      /// Runs once per cell because UseCellFormatEvents is on; models that are not
      /// ItemSalesTreeNode keep default colours.
      /// </summary>
      private void ReportTreeListView_FormatCell(object sender, FormatCellEventArgs e)
      {
         var node = e.Model as ItemSalesTreeNode;
         if (node == null) { return; }

         if (e.Column == this.olvSecurityColumn)
         {
            e.SubItem.ForeColor = node.SecurityColor;
         }
         else if (e.Column == this.olvRevenueColumn)
         {
            // Only a negative Isk turns red: -250.00 is red, while 0 and 1,000.00 both show
            // LawnGreen.
            e.SubItem.ForeColor = (node.Isk < 0) ? System.Drawing.Color.Red : System.Drawing.Color.LawnGreen;
         }
      }

      /// <summary>
      /// Called once, from the constructor, with the style table current at that moment.
      /// </summary>
      void SetStyle(StyleTable style)
      {
         this.BackColor = style.PaneBackColor;
         style.Button(this.buildReportButton);

         style.TreeListViewStyle(this.reportTreeListView, false);

         style.Label(this.subjectLabel);
         style.Combo(this.subjectCombo);
         style.Label(this.buySellLabel);
         style.Combo(this.buySellCombo);
         style.Label(this.timelineLabel);
         style.Combo(this.timelineCombo);
         style.Label(this.primaryLabel);
         style.Combo(this.primaryCombo);
         style.Label(this.secondaryLabel);
         style.Combo(this.secondaryCombo);
         style.Label(this.tertiaryLabel);
         style.Combo(this.tertiaryCombo);
      }

      /// <summary>
      /// Each combo gets Key as its display text and Value as its selected value from
      /// LabelValueSource&lt;int&gt;, then its item list is bound, then its selection is bound
      /// through BindCombo; the list is bound first so the selected value has items to match.
      /// </summary>
      private void BindModel(ItemSalesReportViewModel vm)
      {
         this.Bind(nameof(this.EmptyListMessage), vm, nameof(vm.EmptyListMessage), true, null, null, false);
         this.reportTreeListView.Bind(nameof(this.reportTreeListView.SmallImageList), vm, nameof(vm.SmallIcons), true, null, null, false);
         this.Bind(nameof(this.RootNodes), vm, nameof(vm.RootNodes), true, null, null, false);

         this.subjectCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.subjectCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         this.subjectCombo.Bind($"{nameof(subjectCombo.DataSource)}", vm, nameof(vm.SubjectOptions), false, null, null, false);
         this.subjectCombo.BindCombo($"{nameof(this.subjectCombo.SelectedValue)}", vm, nameof(vm.Subject), false, null, null, false);


         this.buySellCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.buySellCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         this.buySellCombo.Bind($"{nameof(this.buySellCombo.DataSource)}", vm, nameof(vm.TradeOptions), false, null, null, false);
         this.buySellCombo.BindCombo($"{nameof(this.buySellCombo.SelectedValue)}", vm, nameof(vm.TradeOption), false, null, null, false);

         this.timelineCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.timelineCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         this.timelineCombo.Bind($"{nameof(this.timelineCombo.DataSource)}", vm, nameof(vm.TimeOptions), false, null, null, false);
         this.timelineCombo.BindCombo($"{nameof(this.timelineCombo.SelectedValue)}", vm, nameof(vm.Timeline), false, null, null, false);

         this.primaryCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.primaryCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         this.primaryCombo.Bind($"{nameof(this.primaryCombo.DataSource)}", vm, nameof(vm.PrimaryOptions), false, null, null, false);
         this.primaryCombo.BindCombo($"{nameof(this.primaryCombo.SelectedValue)}", vm, nameof(vm.Primary), false, null, null, false);

         this.secondaryCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.secondaryCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         // The secondary pivot's items come from AlternateOptions, while its selection goes to
         // Secondary.
         this.secondaryCombo.Bind($"{nameof(this.secondaryCombo.DataSource)}", vm, nameof(vm.AlternateOptions), false, null, null, false);
         this.secondaryCombo.BindCombo($"{nameof(this.secondaryCombo.SelectedValue)}", vm, nameof(vm.Secondary), false, null, null, false);


         this.tertiaryCombo.DisplayMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Key);
         this.tertiaryCombo.ValueMember = nameof(GalraTec.Core.UI.Utils.LabelValueSource<int>.Value);
         this.tertiaryCombo.Bind($"{nameof(this.tertiaryCombo.DataSource)}", vm, nameof(vm.TertiaryOptions), false, null, null, false);
         this.tertiaryCombo.BindCombo($"{nameof(this.tertiaryCombo.SelectedValue)}", vm, nameof(vm.Tertiary), false, null, null, false);
      }

      #endregion

      #region publc methods and events

      // relays view model property EmptyListMessage for view access and binding
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] // don't serialise anything related to the contents for this view
      public string EmptyListMessage
      {
         // The text lives only in the tree's EmptyListMsg, which starts as "no report data".
         get { return this.reportTreeListView.EmptyListMsg; }
         set { this.reportTreeListView.EmptyListMsg = value; }
      }


      // relay vm prop to view access for binding
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] // don't serialise anything related to the contents for this view
      public List<ItemSalesTreeNode> RootNodes
      {
         get { return this._rootNodes; }
         set
         {
            // Reference check: assigning the same list instance again, even after changing its
            // contents, does nothing and the tree is not refreshed.
            if (value == this._rootNodes) { return; }

            // Layout stays suspended through the collapse, root swap, sort and resize, and resumes
            // at the end.
            this.reportTreeListView.SuspendLayout();

            // collapse existing branches before the roots are replaced
            if (this.reportTreeListView.Items.Count > 0)
            {
               // Selection is cleared before CollapseAll, and neither step runs when the tree
               // holds no rows.
               this.reportTreeListView.SelectedIndex = -1;
               this.reportTreeListView.CollapseAll();
            }

            // assign to table
            this._rootNodes = value;

            // Column filters from the last report are cleared, so they cannot hide rows of the new
            // one.
            this.reportTreeListView.ResetColumnFiltering();
            this.reportTreeListView.Roots = value;

            // sort by revenue, then fit the columns to the content
            this.reportTreeListView.Sort(this.olvRevenueColumn, System.Windows.Forms.SortOrder.Descending);
            // The sort is on the revenue column, which starts hidden (IsVisible is false).
            this.reportTreeListView.AutoResizeColumns();

            this.reportTreeListView.ResumeLayout();
         }
      }
      #endregion



      /// <summary>
      /// components holds the designer's non-control parts; the base call disposes the child
      /// controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Async void handler: the button is disabled while the build is awaited, so further clicks
      /// cannot start a second build. An EsiException shows a retry box while the button is still
      /// disabled, because finally runs only after the catch. Retry loops: finally re-enables the
      /// button, then the next pass disables it again. Any other answer ends the loop. Trace: the
      /// first build throws, the user picks Retry, the second build succeeds, break, and the button
      /// ends enabled. Other exception types skip the catch, run finally and leave the handler.
      /// </summary>
      async private void BuildReportButton_Click(object sender, EventArgs e)
      {
         while (true)
         {
            try
            {
               this.buildReportButton.Enabled = false;
               await this._presenter.BuildReport();
               break;
            }
            catch (EsiSharp.EsiException esiException)
            {
               if (EsiErrorUiHelper.RetryMessageBox(this, esiException) == System.Windows.Forms.DialogResult.Retry)
               {
                  continue;
               }
               break;
            }
            finally
            {
               this.buildReportButton.Enabled = true;
            }
         }
      }

      /// <summary>
      /// Designer layout: columns with IsVisible false stay in AllColumns but start hidden. The
      /// tree runs in VirtualMode with filtering on, and its initial ascending sort gives way to
      /// the revenue sort in the RootNodes setter.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.sellOptionsRemainVolColumn = new BrightIdeasSoftware.OLVColumn();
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
         this.olvRevenueColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvQuantityColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSecurityColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvNameColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvGroupColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvCategoryColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSOShareColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvS2BShareColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSORevenueColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSOTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSOQuantityColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvSOUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvS2BRevenueColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvS2BTransactionsColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvS2BQuantityColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvS2BUnitPriceColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvBuyPriceColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvProfitColumn = new BrightIdeasSoftware.OLVColumn();
         this.olvROIColumn = new BrightIdeasSoftware.OLVColumn();
         this.reportTreeListView = new BrightIdeasSoftware.TreeListView();
         this.topLayoutPanel.SuspendLayout();
         this.topPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).BeginInit();
         this.SuspendLayout();
         // 
         // sellOptionsRemainVolColumn
         // 
         this.sellOptionsRemainVolColumn.AspectName = "VolumeRemain";
         this.sellOptionsRemainVolColumn.IsVisible = false;
         this.sellOptionsRemainVolColumn.MinimumWidth = 50;
         this.sellOptionsRemainVolColumn.Text = "Remaining";
         this.sellOptionsRemainVolColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // topLayoutPanel
         // 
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
         // 
         // subjectLabel
         // 
         this.subjectLabel.AutoSize = true;
         this.subjectLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.subjectLabel.Location = new System.Drawing.Point(7, 0);
         this.subjectLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.subjectLabel.Name = "subjectLabel";
         this.subjectLabel.Size = new System.Drawing.Size(86, 27);
         this.subjectLabel.TabIndex = 27;
         this.subjectLabel.Text = "Subject";
         this.subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // subjectCombo
         // 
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
         // 
         // timelineLabel
         // 
         this.timelineLabel.AutoSize = true;
         this.timelineLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.timelineLabel.Location = new System.Drawing.Point(7, 54);
         this.timelineLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.timelineLabel.Name = "timelineLabel";
         this.timelineLabel.Size = new System.Drawing.Size(86, 29);
         this.timelineLabel.TabIndex = 25;
         this.timelineLabel.Text = "Timeline";
         this.timelineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // timelineCombo
         // 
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
         // 
         // tertiaryLabel
         // 
         this.tertiaryLabel.AutoSize = true;
         this.tertiaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tertiaryLabel.Location = new System.Drawing.Point(238, 54);
         this.tertiaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tertiaryLabel.Name = "tertiaryLabel";
         this.tertiaryLabel.Size = new System.Drawing.Size(92, 29);
         this.tertiaryLabel.TabIndex = 23;
         this.tertiaryLabel.Text = "Tertiary Pivot";
         this.tertiaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tertiaryCombo
         // 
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
         // 
         // secondaryLabel
         // 
         this.secondaryLabel.AutoSize = true;
         this.secondaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.secondaryLabel.Location = new System.Drawing.Point(238, 27);
         this.secondaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.secondaryLabel.Name = "secondaryLabel";
         this.secondaryLabel.Size = new System.Drawing.Size(92, 27);
         this.secondaryLabel.TabIndex = 21;
         this.secondaryLabel.Text = "Secondary Pivot";
         this.secondaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // secondaryCombo
         // 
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
         // 
         // primaryLabel
         // 
         this.primaryLabel.AutoSize = true;
         this.primaryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.primaryLabel.Location = new System.Drawing.Point(238, 0);
         this.primaryLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.primaryLabel.Name = "primaryLabel";
         this.primaryLabel.Size = new System.Drawing.Size(92, 27);
         this.primaryLabel.TabIndex = 19;
         this.primaryLabel.Text = "Primary Pivot";
         this.primaryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // primaryCombo
         // 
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
         // 
         // buySellLabel
         // 
         this.buySellLabel.AutoSize = true;
         this.buySellLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.buySellLabel.Location = new System.Drawing.Point(7, 27);
         this.buySellLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.buySellLabel.Name = "buySellLabel";
         this.buySellLabel.Size = new System.Drawing.Size(86, 27);
         this.buySellLabel.TabIndex = 17;
         this.buySellLabel.Text = "Trade Direction";
         this.buySellLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // buySellCombo
         // 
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
         // 
         // buildReportButton
         // 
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
         // 
         // topPanel
         // 
         this.topPanel.Controls.Add(this.topLayoutPanel);
         this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
         this.topPanel.Location = new System.Drawing.Point(0, 0);
         this.topPanel.Margin = new System.Windows.Forms.Padding(2);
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
         // olvRevenueColumn
         // 
         this.olvRevenueColumn.AspectName = "Isk";
         this.olvRevenueColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvRevenueColumn.IsVisible = false;
         this.olvRevenueColumn.MinimumWidth = 100;
         this.olvRevenueColumn.Text = "Revenue";
         this.olvRevenueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvRevenueColumn.Width = 100;
         // 
         // olvTransactionsColumn
         // 
         this.olvTransactionsColumn.AspectName = "Trans";
         this.olvTransactionsColumn.AspectToStringFormat = "{0:#,0}";
         this.olvTransactionsColumn.MinimumWidth = 100;
         this.olvTransactionsColumn.Text = "Transactions";
         this.olvTransactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvTransactionsColumn.Width = 100;
         // 
         // olvQuantityColumn
         // 
         this.olvQuantityColumn.AspectName = "Quantity";
         this.olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
         this.olvQuantityColumn.MinimumWidth = 88;
         this.olvQuantityColumn.Text = "Items Sold";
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
         // olvNameColumn
         // 
         this.olvNameColumn.AspectName = "Name";
         this.olvNameColumn.Hideable = false;
         this.olvNameColumn.Text = "Name";
         // 
         // olvGroupColumn
         // 
         this.olvGroupColumn.AspectName = "Group";
         this.olvGroupColumn.MinimumWidth = 100;
         this.olvGroupColumn.Text = "Group";
         this.olvGroupColumn.Width = 100;
         // 
         // olvCategoryColumn
         // 
         this.olvCategoryColumn.AspectName = "Category";
         this.olvCategoryColumn.MinimumWidth = 100;
         this.olvCategoryColumn.Text = "Category";
         this.olvCategoryColumn.Width = 100;
         // 
         // olvUnitPriceColumn
         // 
         this.olvUnitPriceColumn.AspectName = "UnitPrice";
         this.olvUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvUnitPriceColumn.IsVisible = false;
         this.olvUnitPriceColumn.MinimumWidth = 100;
         this.olvUnitPriceColumn.Text = "Sell Price";
         this.olvUnitPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvUnitPriceColumn.Width = 100;
         // 
         // olvSOShareColumn
         // 
         this.olvSOShareColumn.AspectName = "SOShare";
         this.olvSOShareColumn.AspectToStringFormat = "{0:P}";
         this.olvSOShareColumn.MinimumWidth = 100;
         this.olvSOShareColumn.Text = "SO Share";
         this.olvSOShareColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvSOShareColumn.Width = 100;
         // 
         // olvS2BShareColumn
         // 
         this.olvS2BShareColumn.AspectName = "S2BShare";
         this.olvS2BShareColumn.AspectToStringFormat = "{0:P}";
         this.olvS2BShareColumn.MinimumWidth = 100;
         this.olvS2BShareColumn.Text = "S2B Share";
         this.olvS2BShareColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvS2BShareColumn.Width = 100;
         // 
         // olvSORevenueColumn
         // 
         this.olvSORevenueColumn.AspectName = "SOIsk";
         this.olvSORevenueColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvSORevenueColumn.IsVisible = false;
         this.olvSORevenueColumn.MinimumWidth = 100;
         this.olvSORevenueColumn.Text = "SO Rev";
         this.olvSORevenueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvSORevenueColumn.Width = 100;
         // 
         // olvSOTransactionsColumn
         // 
         this.olvSOTransactionsColumn.AspectName = "SOTrans";
         this.olvSOTransactionsColumn.AspectToStringFormat = "{0:#,0}";
         this.olvSOTransactionsColumn.MinimumWidth = 100;
         this.olvSOTransactionsColumn.Text = "SO Trans";
         this.olvSOTransactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvSOTransactionsColumn.Width = 100;
         // 
         // olvSOQuantityColumn
         // 
         this.olvSOQuantityColumn.AspectName = "SOQuantity";
         this.olvSOQuantityColumn.AspectToStringFormat = "{0:#,#}";
         this.olvSOQuantityColumn.MinimumWidth = 88;
         this.olvSOQuantityColumn.Text = "SO Items";
         this.olvSOQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvSOQuantityColumn.Width = 88;
         // 
         // olvSOUnitPriceColumn
         // 
         this.olvSOUnitPriceColumn.AspectName = "SOUnitPrice";
         this.olvSOUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvSOUnitPriceColumn.IsVisible = false;
         this.olvSOUnitPriceColumn.MinimumWidth = 100;
         this.olvSOUnitPriceColumn.Text = "SO Price";
         this.olvSOUnitPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvSOUnitPriceColumn.Width = 100;
         // 
         // olvS2BRevenueColumn
         // 
         this.olvS2BRevenueColumn.AspectName = "S2BIsk";
         this.olvS2BRevenueColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvS2BRevenueColumn.IsVisible = false;
         this.olvS2BRevenueColumn.MinimumWidth = 100;
         this.olvS2BRevenueColumn.Text = "S2B Rev";
         this.olvS2BRevenueColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvS2BRevenueColumn.Width = 100;
         // 
         // olvS2BTransactionsColumn
         // 
         this.olvS2BTransactionsColumn.AspectName = "S2BTrans";
         this.olvS2BTransactionsColumn.AspectToStringFormat = "{0:#,0}";
         this.olvS2BTransactionsColumn.MinimumWidth = 100;
         this.olvS2BTransactionsColumn.Text = "S2B Trans";
         this.olvS2BTransactionsColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvS2BTransactionsColumn.Width = 100;
         // 
         // olvS2BQuantityColumn
         // 
         this.olvS2BQuantityColumn.AspectName = "S2BQuantity";
         this.olvS2BQuantityColumn.AspectToStringFormat = "{0:#,#}";
         this.olvS2BQuantityColumn.MinimumWidth = 88;
         this.olvS2BQuantityColumn.Text = "S2B Items";
         this.olvS2BQuantityColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvS2BQuantityColumn.Width = 88;
         // 
         // olvS2BUnitPriceColumn
         // 
         this.olvS2BUnitPriceColumn.AspectName = "S2BUnitPrice";
         this.olvS2BUnitPriceColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvS2BUnitPriceColumn.IsVisible = false;
         this.olvS2BUnitPriceColumn.MinimumWidth = 100;
         this.olvS2BUnitPriceColumn.Text = "S2B Price";
         this.olvS2BUnitPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvS2BUnitPriceColumn.Width = 100;
         // 
         // olvBuyPriceColumn
         // 
         this.olvBuyPriceColumn.AspectName = "BuyPrice";
         this.olvBuyPriceColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvBuyPriceColumn.IsVisible = false;
         this.olvBuyPriceColumn.MinimumWidth = 100;
         this.olvBuyPriceColumn.Text = "Buy Price";
         this.olvBuyPriceColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvBuyPriceColumn.Width = 100;
         // 
         // olvProfitColumn
         // 
         this.olvProfitColumn.AspectName = "Profit";
         this.olvProfitColumn.AspectToStringFormat = "{0:#,0.00}";
         this.olvProfitColumn.IsVisible = false;
         this.olvProfitColumn.MinimumWidth = 100;
         this.olvProfitColumn.Text = "Profit";
         this.olvProfitColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvProfitColumn.Width = 100;
         // 
         // olvROIColumn
         // 
         this.olvROIColumn.AspectName = "ROI";
         this.olvROIColumn.AspectToStringFormat = "{0:P}";
         this.olvROIColumn.MinimumWidth = 50;
         this.olvROIColumn.Text = "ROI";
         this.olvROIColumn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.olvROIColumn.Width = 100;
         // 
         // reportTreeListView
         // 
         this.reportTreeListView.AllColumns.Add(this.olvNameColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSecurityColumn);
         this.reportTreeListView.AllColumns.Add(this.olvGroupColumn);
         this.reportTreeListView.AllColumns.Add(this.olvCategoryColumn);
         this.reportTreeListView.AllColumns.Add(this.olvBuyPriceColumn);
         this.reportTreeListView.AllColumns.Add(this.olvProfitColumn);
         this.reportTreeListView.AllColumns.Add(this.olvROIColumn);
         this.reportTreeListView.AllColumns.Add(this.olvRevenueColumn);
         this.reportTreeListView.AllColumns.Add(this.olvTransactionsColumn);
         this.reportTreeListView.AllColumns.Add(this.olvQuantityColumn);
         this.reportTreeListView.AllColumns.Add(this.olvUnitPriceColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSOShareColumn);
         this.reportTreeListView.AllColumns.Add(this.olvS2BShareColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSORevenueColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSOTransactionsColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSOQuantityColumn);
         this.reportTreeListView.AllColumns.Add(this.olvSOUnitPriceColumn);
         this.reportTreeListView.AllColumns.Add(this.olvS2BRevenueColumn);
         this.reportTreeListView.AllColumns.Add(this.olvS2BTransactionsColumn);
         this.reportTreeListView.AllColumns.Add(this.olvS2BQuantityColumn);
         this.reportTreeListView.AllColumns.Add(this.olvS2BUnitPriceColumn);
         this.reportTreeListView.AllColumns.Add(this.olvFillColumn);
         this.reportTreeListView.AllowColumnReorder = true;
         this.reportTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.reportTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvNameColumn,
            this.olvSecurityColumn,
            this.olvGroupColumn,
            this.olvCategoryColumn,
            this.olvBuyPriceColumn,
            this.olvProfitColumn,
            this.olvROIColumn,
            this.olvRevenueColumn,
            this.olvTransactionsColumn,
            this.olvQuantityColumn,
            this.olvUnitPriceColumn,
            this.olvSOShareColumn,
            this.olvS2BShareColumn,
            this.olvSORevenueColumn,
            this.olvSOTransactionsColumn,
            this.olvSOQuantityColumn,
            this.olvSOUnitPriceColumn,
            this.olvS2BRevenueColumn,
            this.olvS2BTransactionsColumn,
            this.olvS2BQuantityColumn,
            this.olvS2BUnitPriceColumn,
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
         this.reportTreeListView.Size = new System.Drawing.Size(1038, 582);
         this.reportTreeListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.reportTreeListView.TabIndex = 8;
         this.reportTreeListView.TriggerCellOverEventsWhenOverHeader = false;
         this.reportTreeListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
         this.reportTreeListView.UseFilterIndicator = true;
         this.reportTreeListView.UseFiltering = true;
         this.reportTreeListView.UseOverlays = false;
         this.reportTreeListView.View = System.Windows.Forms.View.Details;
         this.reportTreeListView.VirtualMode = true;
         // 
         // ItemSalesReportPane
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.ClientSize = new System.Drawing.Size(1038, 666);
         this.Controls.Add(this.reportTreeListView);
         this.Controls.Add(this.topPanel);
         this.Margin = new System.Windows.Forms.Padding(2);
         this.Name = "ItemSalesReportPane";
         this.Text = "Item Sales Report";
         this.topLayoutPanel.ResumeLayout(false);
         this.topLayoutPanel.PerformLayout();
         this.topPanel.ResumeLayout(false);
         this.topPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.reportTreeListView)).EndInit();
         this.ResumeLayout(false);
      }
   }
}
