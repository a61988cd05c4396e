/*
 * Handles the production pane's UI events: colouring of market-order rows, debounced text search
 * over the active and completed project trees, expanding and collapsing, cell clicks that toggle a
 * project's check mark or start a status edit, and context menus and buttons whose work is handed
 * to _presenter. The collapsed and histCollapsed flags record whether each tree was last fully
 * collapsed, so the next keystroke in its search box expands it once before filtering. _vm.Checked
 * holds the ids of checked root projects, and each change to it is followed by an unawaited
 * shopping-list and warehouse refresh. The right-click handlers store the clicked node in menu
 * item Tags and the menu's Tag, and the click handlers read it back from there, so a menu action
 * only works after its right-click handler has run.
 */
#nullable disable
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// Production pane – presenter-driven. Manages docked sub-panels
    /// (recipe tree, shopping list, active projects, completed projects, warehouse),
    /// wires up toolbar controls (procurement price, search, checkboxes),
    /// and provides context-menu actions for project management and clipboard operations.
    /// </summary>
    public partial class ProdLedgerPane : DockContent
    {
        // -------------------------------------------------------------- //
        // UI events – formatting
        // -------------------------------------------------------------- //

        private void PricesListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            // Rows whose model is not a MarketOrdersModel keep their default colours.
            var m = e.Model as MarketOrdersModel;
            if (m is not null)
            {
                // A non-null State takes precedence and greys the row whatever its profit.
                if (m.State != null)
                {
                    e.Item.ForeColor = Color.Gray;
                }
                else if (m.TypeName is null)
                {
                    // Only rows without a TypeName get profit colouring, and the sign of TypeId
                    // picks the palette: zero uses the style's number colours, positive uses
                    // violet or aqua, and negative uses brown or green. For example, TypeId 0 with
                    // Profit -5 gives st.NegativeeNumber, and TypeId 3 with Profit 2 gives Aqua.
                    var st = StyleManager.CurrentStyle;
                    if (m.TypeId == 0)
                        e.Item.ForeColor = m.Profit < 0 ? st.NegativeeNumber : st.PositiveNumber;
                    else if (m.TypeId > 0)
                        e.Item.ForeColor = m.Profit < 0 ? Color.Violet       : Color.Aqua;
                    else
                        e.Item.ForeColor = m.Profit < 0 ? Color.SaddleBrown  : Color.ForestGreen;
                }
            }
        }

        #region Search

        /// <summary>
        /// Shared by both search boxes; the sender decides which tree, timer and collapse flag are
        /// used.
        /// </summary>
        private void SearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == searchActiveBox)
            {
                // Escape stops any pending debounce tick, clears the text and removes the filter;
                // SuppressKeyPress keeps the key from reaching the text box.
                if (e.KeyCode == Keys.Escape)
                {
                    searchActiveTimer.Stop();
                    searchActiveBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled          = true;
                    ledgerTreeView.AdditionalFilter = null;
                    return;
                }

                // Any other key expands a collapsed tree first, so rows matched deep in the tree
                // are visible; the flag stops this from repeating on every keystroke.
                if (collapsed)
                {
                    ledgerTreeView.BeginUpdate();
                    ledgerTreeView.ExpandAll();
                    ledgerTreeView.EndUpdate();
                    collapsed = false;
                }
            }
            else if (sender == searchHistoryBox)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    searchCompletedTimer.Stop();
                    searchHistoryBox.Text = null;
                    e.SuppressKeyPress = true;
                    e.Handled          = true;
                    completedTreeView.AdditionalFilter = null;
                    return;
                }

                if (histCollapsed)
                {
                    completedTreeView.BeginUpdate();
                    completedTreeView.ExpandAll();
                    completedTreeView.EndUpdate();
                    histCollapsed = false;
                }
            }
        }

        private void SearchBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == searchActiveBox)
            {
                // Empty text: collapse the whole tree.
                if (string.IsNullOrWhiteSpace(searchActiveBox.Text))
                {
                    // Stopping the timer keeps a tick that is already pending from reapplying a
                    // filter built from older text.
                    searchActiveTimer.Stop();

                    // The filter is only reset when one is set, which avoids a needless refilter.
                    if (ledgerTreeView.AdditionalFilter is not null)
                        ledgerTreeView.AdditionalFilter = null;

                    ledgerTreeView.BeginUpdate();
                    ledgerTreeView.CollapseAll();
                    ledgerTreeView.EndUpdate();

                    collapsed = true;
                    return;
                }

                // Debounce: restart the timer so the filter only fires after a pause in typing.
                searchActiveTimer.Stop();
                searchActiveTimer.Start();
            }
            else if (sender == searchHistoryBox)
            {
                if (string.IsNullOrWhiteSpace(searchHistoryBox.Text))
                {
                    searchCompletedTimer.Stop();
                    if (completedTreeView.AdditionalFilter is not null)
                        completedTreeView.AdditionalFilter = null;

                    completedTreeView.BeginUpdate();
                    completedTreeView.CollapseAll();
                    completedTreeView.EndUpdate();

                    histCollapsed = true;
                    return;
                }

                // Debounce: restart the timer so the filter only fires after a pause in typing.
                searchCompletedTimer.Stop();
                searchCompletedTimer.Start();
            }
        }

        /// <summary>
        /// Stopping the timer makes each debounce a single tick, and the filter is built from the
        /// box's text at tick time, so only the latest text is applied.
        /// </summary>
        private void SearchBoxTimer_Tick(object sender, EventArgs e)
        {
            searchActiveTimer.Stop();

            ledgerTreeView.BeginUpdate();
            // TextMatchFilter.Contains keeps rows whose cell text contains the typed string.
            ledgerTreeView.AdditionalFilter = TextMatchFilter.Contains(ledgerTreeView, searchActiveBox.Text);
            ledgerTreeView.EndUpdate();
        }

        private void SearchCompletedTimer_Tick(object sender, EventArgs e)
        {
            searchCompletedTimer.Stop();

            completedTreeView.BeginUpdate();
            completedTreeView.AdditionalFilter = TextMatchFilter.Contains(completedTreeView, searchHistoryBox.Text);
            completedTreeView.EndUpdate();
        }

        #endregion

        #region TreeView

        /// <summary>
        /// Only single clicks are handled; double clicks and other senders fall through untouched.
        /// </summary>
        private async void Ledger_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ClickCount > 1)
                return;

            if (sender is not TreeListView)
                return;

            // Check column – toggle selection and recalculate.
            if (e.Column == olvCheckColumn)
            {
                // Only root nodes have a working check mark: its id is added to or removed from
                // _vm.Checked, the row is redrawn, and the shopping list and warehouse are
                // recomputed without awaiting.
                if (e.Model is ProdLedgerTreeNode rootCheck && rootCheck.IsRoot)
                {
                    ledgerTreeView.SelectedObject = null;

                    if (_vm.Checked.Contains(rootCheck.Id))
                        _vm.Checked.Remove(rootCheck.Id);
                    else
                        _vm.Checked.Add(rootCheck.Id);

                    ledgerTreeView.RefreshObject(rootCheck);
                    _presenter.UpdateShoppingListAndWarehouse().FireAndForget();
                }

                // Check-column clicks are marked handled even on non-root rows, so they never
                // reach the default click handling.
                e.Handled = true;
                return;
            }

            // Status column editing.
            if (e.Column == olvStatusColumn)
            {
                // While _editing is set, status clicks are swallowed so a second edit cannot
                // start.
                if (_editing)
                {
                    e.Handled = true;
                    return;
                }

                // Only task nodes start an edit of the status cell; other kinds fall through to
                // the handling below.
                if (e.Model is ProdLedgerTreeNode taskNode && taskNode.IsTask)
                {
                    ledgerTreeView.StartCellEdit(e.Item, e.ColumnIndex);
                    return;
                }
            }

            // The initial click selects the row without triggering startcelledit.
            if (_first)
            {
                // _first is cleared only here, so just one click in the pane's life skips the
                // handled mark below.
                _first = false;
                return;
            }

            // After that first click, every remaining click is marked handled and gets no default
            // processing.
            e.Handled = true;
        }

        private void CollapseButton_Click(object sender, EventArgs e)
        {
            if (sender is not Button btn)
                return;

            // Buttons other than the two collapse buttons map to null and are ignored.
            var tree = (btn == collapseActiveButton)  ? ledgerTreeView :
                       (btn == collapseHistoryButton) ? completedTreeView : null;

            if (tree is null)
                return;

            tree.BeginUpdate();
            tree.CollapseAll();
            tree.EndUpdate();

            // Setting the flag makes the next keystroke in that tree's search box expand
            // everything again.
            if (tree == completedTreeView)
                histCollapsed = true;
            else
                collapsed = true;
        }

        /// <summary>
        /// Activating a row expands it and then, through ExpandJobs, every task and blueprint node
        /// below it, all in one update.
        /// </summary>
        private void CalcTreeListView_ItemActivate(object sender, EventArgs e)
        {
            if (ledgerTreeView.SelectedObject is ProdLedgerTreeNode node)
            {
                ledgerTreeView.BeginUpdate();
                ledgerTreeView.Expand(node);

                if (node.HasChildren)
                    ExpandJobs(node.Children);

                // Columns are resized while updates are suspended so they fit the rows just made
                // visible.
                ledgerTreeView.AutoResizeColumns();
                ledgerTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Recurses into every child, not only into expanded ones, so task and blueprint nodes
        /// under other kinds of nodes are expanded too; recursion depth equals tree depth.
        /// </summary>
        private void ExpandJobs(List<ProdLedgerTreeNode> nodes)
        {
            foreach (var n in nodes)
            {
                if (n.IsTask || n.IsBlueprint)
                    ledgerTreeView.Expand(n);

                if (n.HasChildren)
                    ExpandJobs(n.Children);
            }
        }

        private void TreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
        {
            if (sender is not TreeListView listView)
                return;

            listView.AutoResizeColumns();
        }

        /// <summary>
        /// Both items start hidden and are only shown for a single selected root; in every other
        /// case no MenuStrip is assigned and no menu opens.
        /// </summary>
        private void CompletedTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is not ProdLedgerTreeNode select)
                return;

            completedDeleteMenuItem.Visible  = false;
            completedRestoreMenuItem.Visible = false;

            bool add = false;

            // The clicked node is stored in each item's Tag for the restore and delete handlers.
            if (select.IsRoot && completedTreeView.SelectedObjects.Count == 1)
            {
                completedDeleteMenuItem.Visible  = true;
                completedDeleteMenuItem.Tag      = select;
                completedRestoreMenuItem.Visible = true;
                completedRestoreMenuItem.Tag     = select;
                add = true;
            }

            if (add)
                e.MenuStrip = archiveContextMenu;
        }

        /// <summary>
        /// Builds the active-projects menu from three groups: project actions, status setting and
        /// open-in-game market, with separators only between groups that are shown.
        /// </summary>
        private void LedgerTreeListView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is not ProdLedgerTreeNode select)
                return;

            renameProjectMenuItem.Visible  = false;
            deleteProjectMenuItem.Visible  = false;
            archiveProjectMenuItem.Visible = false;
            projectSeparatorMenuItem.Visible   = false;
            setStatusMenuItem.Visible          = false;
            openInGameSeparatorMenuItem.Visible = false;
            openInGameMenuItem.Visible          = false;

            bool projectMenu     = false;
            bool canSetStatus    = false;
            bool showOpenMarket  = false;

            // Remember the clicked node for the clipboard actions.
            activeProjectsContextMenu.Tag = select;

            // The status can be set when any selected node is a task or a job.
            foreach (ProdLedgerTreeNode selectionItem in ledgerTreeView.SelectedObjects)
            {
                // Kind is nullable; a null Kind counts as the enum's default value here.
                if (selectionItem.Kind.GetValueOrDefault() == ProdLedgerTreeNode.ProdLedgerNodeKind.Task)
                {
                    canSetStatus = true;
                }
                else if (selectionItem.Kind.GetValueOrDefault() == ProdLedgerTreeNode.ProdLedgerNodeKind.Job)
                {
                    canSetStatus = true;
                }
            }

            // Rename, delete and archive are only offered when exactly one root is selected.
            if (select.IsRoot && ledgerTreeView.SelectedObjects.Count == 1)
            {
                renameProjectMenuItem.Visible  = true;
                renameProjectMenuItem.Tag      = select;
                deleteProjectMenuItem.Visible  = true;
                deleteProjectMenuItem.Tag      = select;
                archiveProjectMenuItem.Visible = true;
                archiveProjectMenuItem.Tag     = select;
                projectMenu = true;
            }

            if (canSetStatus)
            {
                // The separator appears only when the project group above it is visible.
                if (projectMenu)
                    projectSeparatorMenuItem.Visible = true;

                setStatusMenuItem.Visible = true;
            }

            // Nodes with a non-zero TypeId get the market entry, and its Tag carries the node.
            if (select.TypeId != 0)
            {
                if (projectMenu || canSetStatus)
                    openInGameSeparatorMenuItem.Visible = true;

                openInGameMenuItem.Visible = true;
                openInGameMenuItem.Tag     = select;
                showOpenMarket             = true;
            }

            // When no group applies, MenuStrip stays unset and no menu opens.
            if (projectMenu || canSetStatus || showOpenMarket)
                e.MenuStrip = activeProjectsContextMenu;
        }

        private void RenameProjectMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem mi)
                return;

            if (mi.Tag is not ProdLedgerTreeNode item)
                return;

            // The tree row is only refreshed when RenameProject returns true.
            if (_presenter.RenameProject(item))
            {
                ledgerTreeView.RefreshObject(item);
                return;
            }
        }

        #endregion

        #region Context menu actions

        /// <summary>
        /// The node comes from the Tag set by the right-click handler.
        /// </summary>
        private async void ArchiveProjectMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem mi)
                return;

            if (mi.Tag is not ProdLedgerTreeNode item)
                return;

            await _presenter.ArchiveProject(item);
        }

        private async void CompletedRestoreMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem mi)
                return;

            if (mi.Tag is not ProdLedgerTreeNode item)
                return;

            await _presenter.RestoreProject(item);
        }

        private async void DeleteProjectMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem mi)
                return;

            if (mi.Tag is not ProdLedgerTreeNode item)
                return;

            // Deleting passes only the project id, not the node.
            await _presenter.DeleteProject(item.Id);
        }

        private void CopyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender is not ToolStripMenuItem mi)
                return;

            // Reads the menu's own Tag, so the name of any clicked node can be copied, not only
            // roots.
            if (activeProjectsContextMenu.Tag is not ProdLedgerTreeNode idNode)
                return;

            Clipboard.SetText(idNode.Name);
        }

        private async void OpenInGameMarketMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when the Tag holds no node.
            if (openInGameMenuItem.Tag is ProdLedgerTreeNode idNode)
                await _presenter.OpenMarket(idNode);
        }
        #endregion

        private void CalcBottomSplitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        private async void WarehousePanel_ScopeChanged(object sender, EventArgs e)
            => await _presenter.WarehouseScopeChanged();

        /// <summary>
        /// Draws the background, the border and word-wrapped text, so long tooltip text breaks
        /// across lines; the Draw event is only raised for owner-drawn tooltips.
        /// </summary>
        private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            e.DrawText(TextFormatFlags.WordBreak);
        }

        #region Shopping list actions

        /// <summary>
        /// Needs a shopping list whose first node has children; each child becomes a
        /// "Name&lt;tab&gt;Quantity" line for multibuy pasting.
        /// </summary>
        private void ShopTotalMultiBuyMenuItem_Click(object sender, EventArgs e)
        {
            if (_shoppingList is null || !_shoppingList[0].HasChildren)
                return;

            var sb = new StringBuilder();

            foreach (var root in _shoppingList[0].Children)
                sb.AppendLine($"{root.Name}\t{root.Quantity}");

            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Copies only what still has to be bought: a child with Buy 0 is skipped, one with Buy 250
        /// gives "Name&lt;tab&gt;250".
        /// </summary>
        private void ShopDeltaMultiBuyMenuItem_Click(object sender, EventArgs e)
        {
            if (_shoppingList is null || !_shoppingList[0].HasChildren)
                return;

            var sb = new StringBuilder();

            foreach (var root in _shoppingList[0].Children)
            {
                if (root.Buy <= 0)
                    continue;

                sb.AppendLine($"{root.Name}\t{root.Buy}");
            }

            // An empty builder means every child had Buy of zero or less, so the user is told
            // instead of the clipboard being set to nothing.
            if (sb.Length == 0)
            {
                AppState.Get.App.ShowMessagebox("Copy for MultiBuy",
                                                "There is nothing to buy.\n" +
                                                "Your warehouse contains all the required materials.",
                                                GalraTecMessageBox.IconType.Information,
                                                new[] { DialogResult.OK });
                return;
            }

            Clipboard.SetText(sb.ToString());
        }

        private void ShoppingTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            // The menu only opens when the list has entries to copy.
            if (_shoppingList is not null && _shoppingList[0].HasChildren)
                e.MenuStrip = shoppingContextMenu;
        }

        #endregion

        /// <summary>
        /// Repeats ResetLedger for as long as an EsiException occurs and the user chooses Retry;
        /// any other choice ends the loop.
        /// </summary>
        private async void ResetButton_Click(object sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    // The button is disabled during each attempt; the finally block re-enables it
                    // before a retry, and the next pass disables it again.
                    resetButton.Enabled = false;

                    await _presenter.ResetLedger();
                    break;
                }
                catch (EsiException esi)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, esi) == DialogResult.Retry)
                        continue;
                    break;
                }
                finally
                {
                    resetButton.Enabled = true;
                }
            }
        }

        private async void ProcurementCombo_SelectedValueChanged(object sender, EventArgs e)
            => await _presenter.ProcurementPriceChanged();

        /// <summary>
        /// Does nothing when no project is checked; otherwise clears all checks, redraws every root
        /// row and recomputes the shopping list without awaiting.
        /// </summary>
        private void UncheckAllButton_Click(object sender, EventArgs e)
        {
            if (_vm.Checked.Count > 0 && _rootNodes is not null)
            {
                _vm.Checked.Clear();
                ledgerTreeView.UpdateObjects(_rootNodes);
                _presenter.UpdateShoppingListAndWarehouse().FireAndForget();
            }
        }

        private void CheckAllButton_Click(object sender, EventArgs e)
        {
            // Adds each root id to _vm.Checked, then redraws the roots and starts the same
            // background recomputation as a single check.
            if (_rootNodes is not null)
            {
                foreach (var root in _rootNodes)
                    _vm.Checked.Add(root.Id);

                ledgerTreeView.UpdateObjects(_rootNodes);
                _presenter.UpdateShoppingListAndWarehouse().FireAndForget();
            }
        }
    }
}
