/*
 * Docked pane that shows a courier contract report as an expandable tree, with report options
 * picked in combo boxes bound to the presenter's view model. The presenter constructor chains to
 * the private one, which builds the designer layout and applies dark mode to the three lists. It
 * then wires the tree events and child getters, applies the current style and binds the model. The
 * view model's RootNodes reach this pane's RootNodes property through binding, and that property
 * reloads the tree. The button asks the presenter to build the report, offering a retry dialog
 * when an EsiException is thrown.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    public partial class CourierPivotPane : DockContent
    {
        private readonly CourierPivotPresenter _presenter;
        /// <summary>
        /// Last list given to RootNodes; the setter compares against it by reference to skip
        /// repeated assignments.
        /// </summary>
        private List<CourierTreeNode> _rootNodes;

        private CourierPivotPane()
        {
            InitializeComponent();

            // Reading Handle creates each list's native window if it does not exist yet, so this
            // must run after InitializeComponent has created the controls.
            DarkModeSupport.SetDarkModeExplorer(reportTreeListView.Handle);
            DarkModeSupport.SetDarkModeExplorer(warehouseListView.Handle);
            DarkModeSupport.SetDarkModeExplorer(sellPricesListView.Handle);
        }

        internal CourierPivotPane(CourierPivotPresenter presenter) : this()
        {
            _presenter = presenter;

            // ObjectListView raises FormatCell only when UseCellFormatEvents is true, so the
            // security colouring depends on this line.
            reportTreeListView.UseCellFormatEvents = true;
            reportTreeListView.FormatCell  += ReportTreeListView_FormatCell;
            reportTreeListView.CellClick   += ReportTreeListView_CellClick;
            reportTreeListView.Expanded    += ReportTreeListView_Expanded;

            // Shows the security column first on screen, although the designer adds the name
            // column before it.
            olvSecurityColumn.DisplayIndex = 0;

            // Both getters cast every model to CourierTreeNode, so every root and child given to
            // the tree must be of that type or the cast throws.
            reportTreeListView.CanExpandGetter = (x) => ((CourierTreeNode)x).HasChildren;
            reportTreeListView.ChildrenGetter = (x) => ((CourierTreeNode)x).Children;

            SetStyle(StyleManager.Get.CurrentStyleTable);
            BindModel(_presenter.ReportViewModel);
        }


        private void ReportTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            // Refits column widths so text in the newly shown child rows is not cut off.
            reportTreeListView.AutoResizeColumns();
        }

        private void ReportTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicking any cell toggles that row, so a branch opens or closes without using the
            // expand glyph.
            TreeListView x = (TreeListView)sender;

            if (x.IsExpanded(e.Model))
            {
                x.Collapse(e.Model);
            }
            else
            {
                x.Expand(e.Model);
            }
        }

        private void ReportTreeListView_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the security column gets a per-node colour; rows without a model keep the
            // default.
            if (e.Column != olvSecurityColumn || e.Model == null) return;
            e.SubItem.ForeColor = ((CourierTreeNode)e.Model).SecurityColor;
        }


        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.Button(buildReportButton);
            style.TreeListViewStyle(reportTreeListView, false);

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
            whereToSellPanel.BackColor = style.TabPageBackColor;
            style.Section(warehouseSectionLabel);
            style.Label(warehouseMessage);
            style.ObjectListViewStyle(warehouseListView, false);

            style.Splitter(sellPricesSplitter);
            style.Section(sellPricesSection);
            style.ObjectListViewStyle(sellPricesListView, false);
        }

        private void BindModel(CourierPivotViewModel vm)
        {
            // The string names refer to this pane's own properties below, so renaming those
            // properties means changing these strings too.
            this.Bind("EmptyListMessage", vm, nameof(vm.EmptyListMessage), true);
            reportTreeListView.Bind("SmallImageList", vm, nameof(vm.SmallIcons), true);
            this.Bind("RootNodes", vm, nameof(vm.RootNodes), true);

            // Each option list is read as key/value pairs: Key is the text shown and Value becomes
            // SelectedValue, which is bound to the matching view model field.
            subjectCombo.DisplayMember = "Key";
            subjectCombo.ValueMember = "Value";
            subjectCombo.Bind("DataSource", vm, nameof(vm.SubjectOptions), false);
            subjectCombo.BindCombo("SelectedValue", vm, nameof(vm.Subject), false);

            buySellCombo.DisplayMember = "Key";
            buySellCombo.ValueMember = "Value";
            buySellCombo.Bind("DataSource", vm, nameof(vm.TradeOptions), false);
            buySellCombo.BindCombo("SelectedValue", vm, nameof(vm.TradeOption), false);

            timelineCombo.DisplayMember = "Key";
            timelineCombo.ValueMember = "Value";
            timelineCombo.Bind("DataSource", vm, nameof(vm.TimeOptions), false);
            timelineCombo.BindCombo("SelectedValue", vm, nameof(vm.Timeline), false);

            primaryCombo.DisplayMember = "Key";
            primaryCombo.ValueMember = "Value";
            primaryCombo.Bind("DataSource", vm, nameof(vm.PrimaryOptions), false);
            primaryCombo.BindCombo("SelectedValue", vm, nameof(vm.Primary), false);

            secondaryCombo.DisplayMember = "Key";
            secondaryCombo.ValueMember = "Value";
            // The secondary combo takes its choices from AlternateOptions, not from a list named
            // after it.
            secondaryCombo.Bind("DataSource", vm, nameof(vm.AlternateOptions), false);
            secondaryCombo.BindCombo("SelectedValue", vm, nameof(vm.Secondary), false);

            tertiaryCombo.DisplayMember = "Key";
            tertiaryCombo.ValueMember = "Value";
            tertiaryCombo.Bind("DataSource", vm, nameof(vm.TertiaryOptions), false);
            tertiaryCombo.BindCombo("SelectedValue", vm, nameof(vm.Tertiary), false);
        }


        /// <summary>
        /// Hidden keeps the designer from writing these runtime values into the generated layout
        /// code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get => reportTreeListView.EmptyListMsg;
            set => reportTreeListView.EmptyListMsg = value;
        }
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<CourierTreeNode> RootNodes
        {
            get => _rootNodes;
            set
            {
                // Assigning the same list instance again returns early, so the tree is not
                // collapsed or re-sorted; a different list with equal contents still reloads it.
                if (value == _rootNodes) return;

                reportTreeListView.SuspendLayout();

                // Selection is cleared and branches collapsed before the roots are swapped, but
                // only when the tree has items.
                if (reportTreeListView.Items.Count > 0)
                {
                    reportTreeListView.SelectedIndex = -1;
                    reportTreeListView.CollapseAll();
                }

                _rootNodes = value;
                // Column filters are cleared so filters set on the old report cannot hide rows of
                // the new one.
                reportTreeListView.ResetColumnFiltering();
                reportTreeListView.Roots = value;
                // Sorts by the reward column, highest first, even though that column starts
                // hidden.
                reportTreeListView.Sort(olvPriceColumn, SortOrder.Descending);
                reportTreeListView.AutoResizeColumns();

                reportTreeListView.ResumeLayout();
            }
        }


        /// <summary>
        /// The button is disabled for each attempt. On an EsiException the retry dialog appears
        /// before the finally block re-enables the button. Choosing Retry loops back and disables
        /// the button again; any other choice ends the loop. Exceptions of other types are not
        /// caught here.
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
                catch (EsiException exception)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, exception) == DialogResult.Retry)
                    {
                        continue;
                    }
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
