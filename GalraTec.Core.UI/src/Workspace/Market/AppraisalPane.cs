/*
 * Hosts an appraisal view: a tree list of report rows, trade hub and price source pickers, a paste
 * box and an Appraise button. The presenter's view model is bound to the controls, so pasted text
 * and combo choices flow into it and its RootNodes and EmptyListMessage flow back through this
 * pane's properties. Assigning RootNodes replaces the tree roots and re-sorts by total value.
 * Appraise asks the presenter to build the report and offers a retry on ESI errors.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using EsiSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Market
{
    public partial class AppraisalPane : DockContent
    {
        private readonly AppraisalPresenter _presenter;
        /// <summary>
        /// Backing field for RootNodes, compared by reference to skip a rebind when the same list
        /// is assigned again.
        /// </summary>
        private List<AppraisalTreeNode> _rootNodes;

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so the dark theme can
        /// be applied straight after InitializeComponent.
        /// </summary>
        private AppraisalPane()
        {
            InitializeComponent();
            this.reportTreeListView.Handle.SetDarkModeExplorer();
            this.pasteBox.Handle.SetDarkModeExplorer();
        }

        /// <summary>
        /// Chains to the private constructor so all controls exist before events, getters and
        /// bindings are attached.
        /// </summary>
        internal AppraisalPane(AppraisalPresenter presenter) : this()
        {
            _presenter = presenter;

            // FormatCell is raised only while this flag is true.
            this.reportTreeListView.UseCellFormatEvents = true;
            this.reportTreeListView.FormatCell += ReportTreeListView_FormatCell;
            this.reportTreeListView.CellClick += ReportTreeListView_CellClick;
            this.reportTreeListView.Expanded += ReportTreeListView_Expanded;
            // Shows the security column first even though the designer lists the name column
            // before it.
            this.olvSecurityColumn.DisplayIndex = 0;

            // The tree asks each row model whether to draw an expand glyph.
            this.reportTreeListView.CanExpandGetter = delegate (object x)
            {
                var node = (x as AppraisalTreeNode);
                return node.HasChildren;
            };

            this.reportTreeListView.ChildrenGetter = delegate (object x)
            {
                var node = (x as AppraisalTreeNode);
                return node.Children;
            };

            // Styling runs before binding, so bound values arrive on already styled controls.
            this.SetStyle(StyleManager.Get.CurrentStyleTable);
            this.BindModel(_presenter.ReportViewModel);
        }

        private void ReportTreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            // Resizes columns so the newly shown child rows fit.
            this.reportTreeListView.AutoResizeColumns();
        }

        private void ReportTreeListView_CellClick(object? sender, CellClickEventArgs e)
        {
            // A click anywhere on a row toggles its expansion, not only a click on the glyph.
            var o = sender as TreeListView;

            if (o.IsExpanded(e.Model))
            {
                o.Collapse(e.Model);
            }
            else
            {
                o.Expand(e.Model);
            }
        }

        private void ReportTreeListView_FormatCell(object? sender, FormatCellEventArgs e)
        {
            if (e.Column != this.olvSecurityColumn || e.Model == null) return;

            var item = e.Model as AppraisalTreeNode;
            // Only the security cell gets its text colour from the node.
            e.SubItem.ForeColor = item.SecurityColor;
        }

        private void SetStyle(StyleTable style)
        {
            this.BackColor = style.PaneBackColor;

            style.Button(this.appraiseButton);
            style.TreeListViewStyle(this.reportTreeListView, false);

            style.Label(this.tradeHubLabel);
            style.Combo(this.tradeHubCombo);

            style.Label(this.priceLabel);
            style.Combo(this.priceCombo);

            style.Label(this.timelineLabel);
            style.Combo(this.timelineCombo);

            style.Label(this.primaryLabel);
            style.Combo(this.primaryCombo);

            style.Label(this.secondaryLabel);
            style.Combo(this.secondaryCombo);

            style.Label(this.tertiaryLabel);
            style.Combo(this.tertiaryCombo);

            style.Splitter(this.assetDetailsSplitter);
            style.Button(this.pasteButton);
            style.InputField(this.pasteBox);
        }

        private void BindModel(AppraisalViewModel vm)
        {
            // Bind Controls
            this.Bind("EmptyListMessage", vm, "EmptyListMessage");
            // Pane properties are bound rather than controls, so view model changes go through the
            // EmptyListMessage and RootNodes setters.
            this.reportTreeListView.Bind("SmallImageList", vm, "SmallIcons");
            this.Bind("RootNodes", vm, "RootNodes");

            // The option lists are key/value pairs: the key is shown and the value is what
            // SelectedValue reads and writes.
            this.tradeHubCombo.DisplayMember = "Key";
            this.tradeHubCombo.ValueMember = "Value";
            // DataSource is bound before SelectedValue so the list exists when a selection is
            // applied.
            this.tradeHubCombo.Bind("DataSource", vm, "HubOptions", false);
            this.tradeHubCombo.BindCombo("SelectedValue", vm, "TradeHub", false);

            this.priceCombo.DisplayMember = "Key";
            this.priceCombo.ValueMember = "Value";
            this.priceCombo.Bind("DataSource", vm, "PriceSources", false);
            this.priceCombo.BindCombo("SelectedValue", vm, "PriceSource", false);

            this.pasteBox.Bind("Text", vm, "PastedItems");
        }

        /// <summary>
        /// Hidden keeps the designer from writing this runtime value into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EmptyListMessage
        {
            get { return reportTreeListView.EmptyListMsg; }
            set { this.reportTreeListView.EmptyListMsg = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<AppraisalTreeNode> RootNodes
        {
            get { return _rootNodes; }
            set
            {
                if (value == _rootNodes) return;

                reportTreeListView.SuspendLayout();

                // Clears selection and collapses open branches so no expanded state lingers once
                // the roots are swapped.
                if (this.reportTreeListView.Items.Count > 0)
                {
                    this.reportTreeListView.SelectedIndex = -1;
                    this.reportTreeListView.CollapseAll();
                }

                _rootNodes = value;

                // Clears column filters so filters from the previous report cannot hide rows of
                // the new one.
                this.reportTreeListView.ResetColumnFiltering();
                reportTreeListView.Roots = value;

                // Highest total value comes first.
                this.reportTreeListView.Sort(olvTotalValueColumn, SortOrder.Descending);

                this.reportTreeListView.AutoResizeColumns();
                reportTreeListView.ResumeLayout();
            }
        }

        /// <summary>
        /// The button is disabled during each attempt; finally re-enables it after every pass, and
        /// the next retry disables it again at the top of the loop.
        /// </summary>
        private async void BuildReportButton_Click(object? sender, EventArgs e)
        {
            // Loop on retry so the user need not press
            // "Appraise" again.
            while (true)
            {
                try
                {
                    this.appraiseButton.Enabled = false;
                    await _presenter.BuildReport();
                    break;
                }
                catch (EsiException esiEx)
                {
                    // Retry runs the build again; any other answer ends the loop.
                    var dr = EsiErrorUiHelper.RetryMessageBox(this, esiEx);

                    if (dr == DialogResult.Retry)
                    {
                        continue;
                    }

                    break;
                }
                finally
                {
                    this.appraiseButton.Enabled = true;
                }
            }
        }

        private void pasteBox_TextChanged(object sender, EventArgs e)
        {
            // On Windows "a\nb" becomes "a\r\nb", and "a\r\nb" first becomes "a\nb", then "a\r\nb"
            // again, so mixed line endings come out uniform.
            this.pasteBox.Text = this.pasteBox.Text
                    ?.Replace("\r\n", "\n")          // normalize all to \n
                    .Replace("\n", Environment.NewLine);
        }
    }
}
