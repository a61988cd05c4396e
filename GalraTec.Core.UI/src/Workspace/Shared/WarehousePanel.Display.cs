/*
 * Drives the warehouse tree at run time. Callers assign WarehouseRoots to replace the shown nodes;
 * each assignment resets selection, filtering and expansion, then sorts and sizes the columns.
 * Setting ProdLedger to true switches the view to a production mode that hides the range picker,
 * relabels the first column, adds a need column and colours root rows by stock against need.
 * AutoExpand is read on each root assignment.
 */
using BrightIdeasSoftware;
using GalraTec.Core.UI.Style;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public partial class WarehousePanel : UserControl
    {
        private bool _prodLedger = false;
        private OLVColumn warehouseNeedColumn;

        public ComboBox ScopeCombo => ownerCombo;
        public ComboBox RangeCombo => rangeCombo;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoExpand { get; set; } = false;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ProdLedger
        {
            get => _prodLedger;
            set
            {
                // Only a change from false to true reconfigures, so the FormatRow handler is
                // attached once; setting it back to false leaves the columns and row colouring as
                // they are.
                if (_prodLedger != value)
                {
                    _prodLedger = value;
                    if (_prodLedger) ConfigureForProductionLedger();
                }
            }
        }

        private void ConfigureForProductionLedger()
        {
            rangeLabel.Visible = false;
            rangeCombo.Visible = false;
            warehouseLocationColumn.Text = "Item Type";
            warehouseTreeView.AllColumns.Add(warehouseNeedColumn);
            // Columns is rebuilt in full so the need column sits after quantity and the fill
            // column stays last to take up free width.
            warehouseTreeView.Columns.Clear();
            warehouseTreeView.Columns.AddRange(new ColumnHeader[] { warehouseLocationColumn, warehouseRegionColumn, warehouseQuantityColumn, warehouseNeedColumn, fillColumn });
            warehouseTreeView.ForeColor = System.Drawing.Color.LightGray;
            warehouseTreeView.FormatRow += WarehouseTreeView_FormatRow;
        }

        private void WarehouseTreeView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Only root WarehouseTreeNode rows are coloured; children keep the light grey set on
            // the view.
            if (e.Model is not WarehouseTreeNode node || !node.IsRoot) return;

            // Zero stock is checked first, so Quantity 0 is salmon even when Need is 0; Quantity 3
            // with Need 5 gives -2 and yellow, while Quantity 5 with Need 5 gives 0 and green.
            if (node.Quantity == 0) e.Item.ForeColor = System.Drawing.Color.LightSalmon;
            else if (node.Quantity - node.Need < 0) e.Item.ForeColor = System.Drawing.Color.Yellow;
            else e.Item.ForeColor = System.Drawing.Color.LightGreen;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.List<WarehouseTreeNode>? WarehouseRoots
        {
            get => _warehouseRoots;
            set
            {
                // The steps are batched between BeginUpdate and EndUpdate so the list redraws
                // once.
                warehouseTreeView.BeginUpdate();
                if (warehouseTreeView.Items.Count > 0)
                {
                    // Selection, scroll position and expansion from the old roots are reset before
                    // the old roots are cleared.
                    warehouseTreeView.SelectedIndex = -1;
                    warehouseTreeView.EnsureVisible(0);
                    warehouseTreeView.CollapseAll();
                }
                warehouseTreeView.ClearObjects();
                _warehouseRoots = value;
                // Filters from the previous data are dropped so they cannot hide rows of the new
                // roots.
                warehouseTreeView.ResetColumnFiltering();
                warehouseTreeView.SetObjects(value!);
                // Sorts descending by need in production mode, otherwise by quantity.
                warehouseTreeView.Sort(ProdLedger ? warehouseNeedColumn : warehouseQuantityColumn, SortOrder.Descending);
                if (this.AutoExpand) warehouseTreeView.ExpandAll();
                warehouseTreeView.AutoResizeColumns();
                warehouseTreeView.EndUpdate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string EmptyListMessage
        {
            get => warehouseTreeView.EmptyListMsg;
            set => warehouseTreeView.EmptyListMsg = value;
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.TreeListViewStyle(warehouseTreeView);
            // Set after the style call so this height wins over anything the style applies.
            warehouseTreeView.RowHeight = 28;
            style.Section(warehouseSectionLabel);
            style.Label(warehouseMessage);
            style.Label(scopeLabel);
            style.SmallCombo(ownerCombo);
            style.Label(rangeLabel);
            style.SmallCombo(rangeCombo);
        }

        private void WarehouseListView_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicking any cell toggles that row's expansion, and the columns are resized for the
            // rows that appear; Handled stops the list's own click handling.
            if (warehouseTreeView.IsExpanded(e.Model))
            {
                warehouseTreeView.Collapse(e.Model);
            }
            else
            {
                warehouseTreeView.Expand(e.Model);
            }
            warehouseTreeView.AutoResizeColumns();
            e.Handled = true;
        }

    }
}
