/*
 * Builds the panel, tells the tree list that a WarehouseTreeNode's children come from its
 * Children.Values, applies the current style, and relays combo selections to ScopeChanged and
 * RangeChanged once EnableScopeCommittedEvent is called.
 */
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public partial class WarehousePanel : UserControl
    {
        // Internal viewmodel - cleared on refresh, used to provide roots to the TreeListView
        private List<WarehouseTreeNode>? _warehouseRoots;

        public WarehousePanel()
        {
            InitializeComponent();

            // Objects that are not WarehouseTreeNode cannot expand and have no children.
            warehouseTreeView.CanExpandGetter = x => x is WarehouseTreeNode node && node.HasChildren;
            warehouseTreeView.ChildrenGetter = x => x is WarehouseTreeNode node ? node.Children.Values : null;
            SetStyle(GalraTec.Core.UI.Style.StyleManager.Get.CurrentStyleTable);

            warehouseTreeView.CellClick += WarehouseListView_CellClick;
        }

        # region Tree navigation
        /// <summary>
        /// Each call subscribes again, so two calls raise each event twice per selection.
        /// SelectionChangeCommitted fires on user picks, not when code sets the selection.
        /// </summary>
        public void EnableScopeCommittedEvent()
        {
            ownerCombo.SelectionChangeCommitted += ScopeCombo_SelectionChangeCommitted;
            rangeCombo.SelectionChangeCommitted += RangeCombo_SelectionChangeCommitted;
        }

        private void ScopeCombo_SelectionChangeCommitted(object? sender, EventArgs e) => ScopeChanged?.Invoke(this, e);
        public event EventHandler? ScopeChanged;

        private void RangeCombo_SelectionChangeCommitted(object? sender, EventArgs e) => RangeChanged?.Invoke(this, e);
        public event EventHandler? RangeChanged;
        # endregion
    }
}
