/*
 * A dockable pane that shows a transaction pivot report as an expandable tree. The internal
 * constructor wires the tree's events and child getters, applies the current style, then binds the
 * pane's properties and six option combos to the presenter's view model. When bound roots arrive
 * through the RootNodes setter, the old tree state is cleared, the new nodes are sorted by the
 * percent column in descending order, and the columns are auto-sized. The build button runs the
 * presenter's BuildReport. After an EsiException it loops again each time the user chooses Retry.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    public partial class TransactionsPivotPane : DockContent
    {
        /// <summary>
        /// Supplies the view model that BindModel binds, and the BuildReport call that the build
        /// button awaits.
        /// </summary>
        private readonly TransactionsPivotPresenter _presenter;
        /// <summary>
        /// Holds the last list given to RootNodes, so the setter can skip a reassignment of the
        /// same instance. It stays null until the first assignment.
        /// </summary>
        private List<TransactionsTreeNode> _rootNodes;

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, so the dark theme can
        /// be applied right after designer setup.
        /// </summary>
        private TransactionsPivotPane()
        {
            this.InitializeComponent();
            reportTreeListView.Handle.SetDarkModeExplorer();
        }

        internal TransactionsPivotPane(TransactionsPivotPresenter presenter) : this()
        {
            this._presenter = presenter;

            // ObjectListView raises FormatCell only while this flag is true.
            reportTreeListView.UseCellFormatEvents = true;
            reportTreeListView.FormatCell += (ReportTreeListView_FormatCell);
            reportTreeListView.CellClick += (ReportTreeListView_CellClick);
            reportTreeListView.Expanded += ReportTreeListView_Expanded;
            this.olvSecurityColumn.DisplayIndex = 0;
            // Every model is assumed to be a TransactionsTreeNode; any other object type would throw
            // here.
            reportTreeListView.CanExpandGetter = (x) => (x as TransactionsTreeNode)!.HasChildren;
            reportTreeListView.ChildrenGetter = (x) => (x as TransactionsTreeNode)!.Children;

            // The tree getters and event handlers are set before BindModel, so they are already in
            // place when roots arrive through binding.
            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_presenter.ReportViewModel);
        }

        private void ReportTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            // Resizes after each expand so that cells of newly shown children fit their columns.
            reportTreeListView.AutoResizeColumns();
        }

        /// <summary>
        /// A click on any cell of a row toggles that row's expansion.
        /// </summary>
        private void ReportTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            var tree = (sender as TreeListView)!;
            if (tree.IsExpanded(e.Model))
                tree.Collapse(e.Model);
            else
                tree.Expand(e.Model);
        }

        private void ReportTreeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Models that are not TransactionsTreeNode keep the default formatting.
            if (e.Model is not TransactionsTreeNode model)
                return;

            if (e.Column == olvSecurityColumn)
            {
                e.SubItem!.ForeColor = model.SecurityColor;
            }
            else if (e.Column == olvAmountColumn)
            {
                // Zero counts as non-negative, so an Isk of 0 is drawn LawnGreen and an Isk of -5
                // is drawn Red.
                e.SubItem!.ForeColor = model.Isk < 0 ? System.Drawing.Color.Red : System.Drawing.Color.LawnGreen;
            }
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;

            style.Button(this.buildReportButton);

            style.TreeListViewStyle(reportTreeListView, false);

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
        /// Each combo lists key/value pairs, showing Key and storing Value. DataSource is bound
        /// before SelectedValue, so the option list exists when a selected value is applied.
        /// </summary>
        private void BindModel(TransactionsPivotViewModel vm)
        {
            this.Bind("EmptyListMessage", vm, "EmptyListMessage", true, null, null, false);
            this.reportTreeListView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
            this.Bind("RootNodes", vm, "RootNodes", true, null, null, false);

            this.subjectCombo.DisplayMember = "Key";
            this.subjectCombo.ValueMember = "Value";
            this.subjectCombo.Bind("DataSource", vm, "SubjectOptions", false, null, null, false);
            this.subjectCombo.BindCombo("SelectedValue", vm, "Subject", false, null, null, false);

            this.buySellCombo.DisplayMember = "Key";
            this.buySellCombo.ValueMember = "Value";
            this.buySellCombo.Bind("DataSource", vm, "TradeOptions", false, null, null, false);
            this.buySellCombo.BindCombo("SelectedValue", vm, "TradeOption", false, null, null, false);

            this.timelineCombo.DisplayMember = "Key";
            this.timelineCombo.ValueMember = "Value";
            this.timelineCombo.Bind("DataSource", vm, "TimeOptions", false, null, null, false);
            this.timelineCombo.BindCombo("SelectedValue", vm, "Timeline", false, null, null, false);

            this.primaryCombo.DisplayMember = "Key";
            this.primaryCombo.ValueMember = "Value";
            this.primaryCombo.Bind("DataSource", vm, "PrimaryOptions", false, null, null, false);
            this.primaryCombo.BindCombo("SelectedValue", vm, "Primary", false, null, null, false);

            this.secondaryCombo.DisplayMember = "Key";
            this.secondaryCombo.ValueMember = "Value";
            this.secondaryCombo.Bind("DataSource", vm, "AlternateOptions", false, null, null, false);
            this.secondaryCombo.BindCombo("SelectedValue", vm, "Secondary", false, null, null, false);

            this.tertiaryCombo.DisplayMember = "Key";
            this.tertiaryCombo.ValueMember = "Value";
            this.tertiaryCombo.Bind("DataSource", vm, "TertiaryOptions", false, null, null, false);
            this.tertiaryCombo.BindCombo("SelectedValue", vm, "Tertiary", false, null, null, false);
        }

        /// <summary>
        /// Hidden stops the designer from writing this runtime-only value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get => reportTreeListView.EmptyListMsg;
            set => reportTreeListView.EmptyListMsg = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TransactionsTreeNode> RootNodes
        {
            get => _rootNodes!;
            set
            {
                // This is a reference comparison. Assigning the same list instance again does
                // nothing, even if its contents changed.
                if (value == _rootNodes)
                    return;

                reportTreeListView.SuspendLayout();
                // Selection and expansion of the old rows are cleared only when there are rows to
                // clear.
                if (reportTreeListView.Items.Count > 0)
                {
                    reportTreeListView.SelectedIndex = -1;
                    reportTreeListView.CollapseAll();
                }
                _rootNodes = value;

                // Column filters are reset so that filters from the previous report cannot hide
                // the new rows.
                reportTreeListView.ResetColumnFiltering();
                reportTreeListView.Roots = value;
                // Every replacement ends with rows sorted by percent, largest first.
                reportTreeListView.Sort(olvPercentColumn, SortOrder.Descending);
                reportTreeListView.AutoResizeColumns();

                reportTreeListView.ResumeLayout();
            }
        }

        /// <summary>
        /// Each attempt disables the button, and the finally block re-enables it, including before
        /// a retry. Only EsiException is caught here: Retry loops, and any other answer ends the
        /// loop.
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
                catch(EsiException ex)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    buildReportButton.Enabled = true;
                }
            }
        }
    }
}
