/*
 * Drives the calculation pane's context menus, buttons and option checkboxes. The tree's
 * right-click handler decides which canvas menu items are enabled and stores either the clicked
 * node or its type id in each item's Tag. The matching click handlers later read those Tags back
 * and pass them to the presenter, through the instance for blank blueprints and through static
 * calls for the blacklist and whitelist. The shopping menu items copy tab-separated name and
 * amount lines, built from the children of the first shopping list entry, to the clipboard. The
 * check and clear buttons change the view model's Checked collection, redraw the root rows, and
 * start a presenter update without awaiting it.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Data;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    public partial class IndustryCalcPane : DockContent
    {
        /// <summary>
        /// Runs before the menu opens. If the model is not a node, or its TypeId is zero or
        /// negative, e.MenuStrip is left unset and no canvas menu appears. Disabled items keep
        /// whatever Tag an earlier right-click gave them, but they cannot be clicked.
        /// </summary>
        private void CalcTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is not IndustryCalcTreeNode rootItem) return;
            if (rootItem.TypeId <= 0) return;

            // Add blank BP
            if (rootItem.IsBlueprint)
            {
                addBlankBpToCanvasMenuItem.Enabled = true;
                // The node itself is stored here, not its type id, because the click handler needs
                // the node to walk up to its root.
                addBlankBpToCanvasMenuItem.Tag = rootItem;
            }
            else
            {
                addBlankBpToCanvasMenuItem.Enabled = false;
            }

            // Blacklist
            if (_presenter.CanBlacklist(rootItem.TypeId, out bool isBlackListed))
            {
                // When blacklisting is allowed, the out flag leaves exactly one of add or remove
                // enabled. When it is not allowed, both stay disabled.
                if (isBlackListed)
                {
                    addToBlacklistMenuItem.Enabled = false;
                    removeFromBlacklistMenuItem.Enabled = true;
                    removeFromBlacklistMenuItem.Tag = rootItem.TypeId;
                }
                else
                {
                    removeFromBlacklistMenuItem.Enabled = false;
                    addToBlacklistMenuItem.Enabled = true;
                    addToBlacklistMenuItem.Tag = rootItem.TypeId;
                }
            }
            else
            {
                addToBlacklistMenuItem.Enabled = false;
                removeFromBlacklistMenuItem.Enabled = false;
            }

            // Whitelist
            if (_presenter.CanWhitelist(rootItem.TypeId, out bool isWhiteListed))
            {
                // Follows the same one-of-two rule as the blacklist items, using the whitelist
                // check.
                if (isWhiteListed)
                {
                    addToWhitelistMenuItem.Enabled = false;
                    removeFromWhitelistMenuItem.Enabled = true;
                    removeFromWhitelistMenuItem.Tag = rootItem.TypeId;
                }
                else
                {
                    removeFromWhitelistMenuItem.Enabled = false;
                    addToWhitelistMenuItem.Enabled = true;
                    addToWhitelistMenuItem.Tag = rootItem.TypeId;
                }
            }
            else
            {
                addToWhitelistMenuItem.Enabled = false;
                removeFromWhitelistMenuItem.Enabled = false;
            }

            // Open context menu
            e.MenuStrip = canvasContextMenu;
        }

        private async void AddBlankBpToCanvasMenuItem_Click(object sender, EventArgs e)
        {
            // Reads back the node that the right-click handler stored in the Tag.
            if (addBlankBpToCanvasMenuItem.Tag is not IndustryCalcTreeNode addBpItem) return;

            // Find root as only roots have blueprint characteristics
            object parent = calcTreeView.GetParent(addBpItem);
            // ret always sits one step above parent, so when ret reaches null, parent holds the
            // top-level ancestor. A node two levels deep takes two steps. For a node with no
            // parent the loop never runs, and parent stays null.
            object ret = parent;
            while (ret != null)
            {
                parent = ret;
                ret = calcTreeView.GetParent(ret);
            }
            await _presenter.AddBlankBlueprint(addBpItem, (IndustryCalcTreeNode)parent);
        }

        /// <summary>
        /// Uses the current selection, not a Tag set at right-click time.
        /// </summary>
        private async void OpenInGameMarketMenuItem_Click(object sender, EventArgs e)
        {
            if (calcTreeView.SelectedObject is IndustryCalcTreeNode item)
            {
                await _presenter.OpenMarket(item);
            }
        }

        private async void AddToBlacklistMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag is the boxed int TypeId set by the right-click handler. The remove and
            // whitelist handlers below read their own items' Tags in the same way.
            await IndustryCalcPresenter.AddToBlacklist((int)addToBlacklistMenuItem.Tag);
        }

        private async void RemoveFromBlacklistMenuItem_Click(object sender, EventArgs e)
        {
            await IndustryCalcPresenter.RemoveFromBlacklist((int)removeFromBlacklistMenuItem.Tag);
        }

        private async void AddToWhitelistMenuItem_Click(object sender, EventArgs e)
        {
            await IndustryCalcPresenter.AddToWhitelist((int)addToWhitelistMenuItem.Tag);
        }

        private async void RemoveFromWhitelistMenuItem_Click(object sender, EventArgs e)
        {
            await IndustryCalcPresenter.RemoveFromWhitelist((int)removeFromWhitelistMenuItem.Tag);
        }

        private void CalcBottomSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Stores the bottom panel's height, not the splitter distance, in the view model.
            _presenter.ViewModel.ItemDetailsPanelHeight = calcBottomPanel.Height;
        }

        private void BuildMaterialsCheck_CheckedChanged(object sender, EventArgs e)
        {
            // With AutoCheck off, clicking a dependent checkbox no longer toggles it. Its current
            // Checked value is kept, and only its colour dims.
            buildMaterialsIfSkilled.AutoCheck = buildMaterialsCheck.Checked;
            buildMaterialsIfSkilled.ForeColor = buildMaterialsIfSkilled.AutoCheck ? Color.Silver : Color.DimGray;
            buildMaterialsIfProfitableCheck.AutoCheck = buildMaterialsCheck.Checked;
            buildMaterialsIfProfitableCheck.ForeColor = buildMaterialsIfProfitableCheck.AutoCheck ? Color.Silver : Color.DimGray;
        }

        private void PropagateTimeCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern: the copy-time and invention-time options can only be toggled while
            // time propagation is on.
            propagateCopyTimeCheck.AutoCheck = propagateTimeCheck.Checked;
            propagateInventionTimeCheck.AutoCheck = propagateTimeCheck.Checked;
            propagateCopyTimeCheck.ForeColor = propagateCopyTimeCheck.AutoCheck ? Color.Silver : Color.DimGray;
            propagateInventionTimeCheck.ForeColor = propagateInventionTimeCheck.AutoCheck ? Color.Silver : Color.DimGray;
        }

        /// <summary>
        /// Hidden stops the designer from writing this runtime-only value into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableReactions
        {
            get => _enableReactions;
            set
            {
                // The setter applies the same AutoCheck and colour gating to the reactions
                // checkbox.
                _enableReactions = value;
                reactionsCheck.AutoCheck = _enableReactions;
                reactionsCheck.ForeColor = _enableReactions ? Color.PeachPuff : Color.DimGray;
            }
        }

        private async void WarehousePanel_ScopeChanged(object sender, EventArgs e)
        {
            await _presenter.WarehouseScopeChanged();
        }

        private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // Owner-drawn tooltip. WordBreak wraps long text instead of letting it run on one
            // line.
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText(TextFormatFlags.WordBreak);
        }

        private void ShopTotalMultiBuyMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first entry's children are exported. Each becomes one "name<TAB>quantity"
            // line, so an item with Quantity 1000 gives "name\t1000".
            if (_shoppingList != null && _shoppingList[0].HasChildren)
            {
                var copyText = new StringBuilder();
                foreach (var item in _shoppingList[0].Children)
                {
                    var line = $"{item.Name}\t{item.Quantity}";
                    copyText.AppendLine(line);
                }
                Clipboard.SetText(copyText.ToString());
            }
        }

        private void ShopDeltaMultiBuyMenuItem_Click(object sender, EventArgs e)
        {
            if (_shoppingList != null && _shoppingList[0].HasChildren)
            {
                var copyText = new StringBuilder();
                foreach (var item in _shoppingList[0].Children)
                {
                    // The delta export uses Buy instead of Quantity and skips items whose Buy is
                    // zero or negative.
                    if (item.Buy <= 0) continue;
                    var line = $"{item.Name}\t{item.Buy}";
                    copyText.AppendLine(line);
                }

                // An empty builder means every item was skipped. The user is told, and the
                // clipboard is left unchanged.
                if (copyText.Length == 0)
                {
                    AppState.Get.App.ShowMessagebox("Copy for MultiBuy", "There is nothing to buy.\nYour warehouse contains all the required materials.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
                    return;
                }

                Clipboard.SetText(copyText.ToString());
            }
        }

        private void ShoppingTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // The shopping menu is only attached when there is at least one item to copy.
            if (_shoppingList != null && _shoppingList[0].HasChildren)
            {
                e.MenuStrip = shoppingContextMenu;
            }
        }

        private void CheckAllButton_Click(object sender, EventArgs e)
        {
            if (_rootNodes != null)
            {
                // Replaces Checked with a new collection holding every root node. UpdateObjects
                // then redraws those rows so their check states show the change.
                this._vm.Checked = [.. _rootNodes];
                calcTreeView.UpdateObjects(_rootNodes);
                // FireAndForget lets the handler return without awaiting the recalculation.
                _presenter.UpdateCheckedProductionLines().FireAndForget();
            }
        }

        private void ClearCheckedButton_Click(object sender, EventArgs e)
        {
            // Does nothing when nothing is checked, which avoids a pointless redraw and presenter
            // update.
            if (_vm.Checked.Count > 0 && _rootNodes != null)
            {
                _vm.Checked.Clear();
                calcTreeView.UpdateObjects(_rootNodes);
                _presenter.UpdateCheckedProductionLines().FireAndForget();
            }
        }

        private async void AddToLedgerButton_Click(object sender, EventArgs e)
        {
            if (_vm.Checked.Count > 0 && _rootNodes != null)
            {
                try
                {
                    // The button stays disabled while the batch is added, so repeated clicks
                    // cannot start another batch. The finally block re-enables it even if the call
                    // throws.
                    addToLedgerButton.Enabled = false;
                    await _presenter.AddBatchToLedger();
                }
                finally
                {
                    addToLedgerButton.Enabled = true;
                }
            }
        }

        private void AdvEnableFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is not CheckBox enableCheck) return;
            // Maps each filter checkbox to its numeric input. The switch has no default arm, so a
            // checkbox not listed here throws SwitchExpressionException.
            NumericUpDown numValue = enableCheck switch
            {
                _ when enableCheck == advMinTradeVolCheck => advTradeVolValue,
                _ when enableCheck == advDoSupplyCheck => advDoSupplyValue,
                _ when enableCheck == advMinRoiCheck => advMinRoiValue,
                _ when enableCheck == advMinProfitCheck => advMinProfitValue,
                _ when enableCheck == advMinIskHourCheck => advMinIskHourValue,
                _ when enableCheck == stratDemandBuildRatioCheck => stratDemandBuildRatioValue,
                _ when enableCheck == stratMaxDurationCheck => stratMaxDurationValue,
                _ when enableCheck == stratMinDurationCheck => stratMinDurationValue,
                _ when enableCheck == haulFromMarketCheck => haulFromMarketValue,
                _ when enableCheck == haulToMarketCheck => haulToMarketValue,
            };
            numValue.Enabled = enableCheck.Checked;
        }

        private void CalcTreeView_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Turns the hovered row index back into its model. Rows that are not calculation nodes
            // are ignored.
            if (calcTreeView.GetModelObject(e.Item.Index) is not IndustryCalcTreeNode item)
                return;

            // The tooltip is only shown for blacklisted items.
            if (!item.Blacklisted)
                return;

            var rect = e.Item.Bounds;
            var pos = Cursor.Position;
            pos = calcTreeView.PointToClient(pos);
            // Placed 20 pixels right of the cursor and level with the row's bottom edge, in
            // tree-client coordinates. It disappears after 2000 ms.
            toolTip.Show("Blacklisted", calcTreeView, pos.X + 20, rect.Bottom, 2000);
        }

        private void CalcTreeView_MouseLeave(object sender, EventArgs e)
        {
            // Hides a tooltip that may still be showing when the pointer leaves the tree before
            // the timeout ends.
            toolTip.Hide(calcTreeView);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true. The base class runs
            // its own disposal in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
