/*
 * Connects a production ledger tree view and its side tabs to a view model and a presenter. Status
 * changes come from an in-cell combo editor or from context-menu items. Each passes the affected
 * nodes to the presenter's TaskStatusChanged, then refreshes only the returned nodes that still
 * pass the current filter. Bound properties such as RootNodes, ShoppingList and the price lists
 * have setters that reload their list view, reset filtering and re-sort. The shopping and history
 * tabs bind lazily on first selection, and the row and cell handlers color rows by kind and
 * status.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using TabControl = System.Windows.Forms.TabControl;

namespace GalraTec.Core.UI.Workspace.Industry
{
	public partial class ProdLedgerPane : DockContent
	{
		/// <summary>
		/// Clears the _editing flag set in CalcTreeListView_CellEditStarting before any early
		/// return, so a cancelled or unchanged edit still ends the editing state. Only the status
		/// column reaches the presenter.
		/// </summary>
		private async void LedgerTreeView_CellEditFinished(object sender, CellEditEventArgs e)
		{
			_editing = false;
			if (e.Cancel)
			{
				return;
			}
			if (e.Column != olvStatusColumn)
			{
				return;
			}

			ProductionItemStatus newStatus = (ProductionItemStatus)e.NewValue;
			ProductionItemStatus oldStatus = (ProductionItemStatus)e.Value;

			if (newStatus == oldStatus)
			{
				return;
			}

			// Writes the new status into the cell text right away, so the row shows it while the
			// presenter call is still awaited.
			e.ListViewItem.GetSubItem(e.SubItemIndex).Text = newStatus.ToString();

			ProdLedgerTreeNode selectedNode = e.RowObject as ProdLedgerTreeNode;

			// The presenter returns the nodes its change touched. Intersecting them with
			// FilteredObjects limits the refresh to rows the current filter still shows.
			List<ProdLedgerTreeNode> expand = await _presenter.TaskStatusChanged(selectedNode, newStatus);
			List<ProdLedgerTreeNode> current = ledgerTreeView.FilteredObjects.OfType<ProdLedgerTreeNode>().ToList();
			expand = expand.Intersect(current).ToList();

			ledgerTreeView.BeginUpdate();
			ledgerTreeView.RefreshObjects(expand);
			// Reselects the edited node and scrolls it into view after the refresh.
			ledgerTreeView.SelectObject(selectedNode);
			ledgerTreeView.EnsureModelVisible(selectedNode);
			ledgerTreeView.AutoResizeColumns();
			ledgerTreeView.EndUpdate();
		}

		/// <summary>
		/// Applies PendingApproval, which the status combo labels "In Progress". Only selected
		/// tasks and jobs are passed, and other selected rows are ignored. An empty selection still
		/// calls the presenter with no nodes.
		/// </summary>
		private async void SetInProgressMenuItem_Click(object sender, EventArgs e)
		{
			var tasksAndJobs = ledgerTreeView.SelectedObjects.OfType<ProdLedgerTreeNode>().Where(x => x.IsTask || x.IsJob);
			List<ProdLedgerTreeNode> expand = await _presenter.TaskStatusChanged(tasksAndJobs, ProductionItemStatus.PendingApproval);
			var current = ledgerTreeView.FilteredObjects.OfType<ProdLedgerTreeNode>();
			expand = expand.Intersect(current).ToList();

			ledgerTreeView.BeginUpdate();
			ledgerTreeView.RefreshObjects(expand);
			ledgerTreeView.AutoResizeColumns();
			ledgerTreeView.EndUpdate();
		}

		/// <summary>
		/// Same flow as the In Progress item, but applies Completed to the selected tasks and jobs.
		/// </summary>
		private async void SetCompletedMenuItem_Click(object sender, EventArgs e)
		{
			var tasksAndJobs = ledgerTreeView.SelectedObjects.OfType<ProdLedgerTreeNode>().Where(x => x.IsTask || x.IsJob);
			List<ProdLedgerTreeNode> expand = await _presenter.TaskStatusChanged(tasksAndJobs, ProductionItemStatus.Completed);
			var current = ledgerTreeView.FilteredObjects.OfType<ProdLedgerTreeNode>();
			expand = expand.Intersect(current).ToList();

			ledgerTreeView.BeginUpdate();
			ledgerTreeView.RefreshObjects(expand);
			ledgerTreeView.AutoResizeColumns();
			ledgerTreeView.EndUpdate();
		}

		/// <summary>
		/// Applies NotPlanned, which the status combo labels "Reset", to the selected tasks and
		/// jobs.
		/// </summary>
		private async void ResetStatusMenuItem_Click(object sender, EventArgs e)
		{
			var tasksAndJobs = ledgerTreeView.SelectedObjects.OfType<ProdLedgerTreeNode>().Where(x => x.IsTask || x.IsJob);
			List<ProdLedgerTreeNode> expand = await _presenter.TaskStatusChanged(tasksAndJobs, ProductionItemStatus.NotPlanned);
			var current = ledgerTreeView.FilteredObjects.OfType<ProdLedgerTreeNode>();
			expand = expand.Intersect(current).ToList();

			ledgerTreeView.BeginUpdate();
			ledgerTreeView.RefreshObjects(expand);
			ledgerTreeView.AutoResizeColumns();
			ledgerTreeView.EndUpdate();
		}

		/// <summary>
		/// Replays the index paths produced by CaptureExpanded below node. For example, paths
		/// [[1],[1,0]] expand node, then child 1, then child 1 again and its child 0. A path stops
		/// quietly when an index is out of range or a node has no children, so a tree that changed
		/// since capture is only partly restored. A null list means node was collapsed, and nothing
		/// is expanded.
		/// </summary>
		private void RestoreExpanded(ProdLedgerTreeNode node, List<List<int>> expanded)
		{
			if (expanded == null)
			{
				return;
			}

			// The starting node is expanded first, then each path walks down from node.Children.
			ledgerTreeView.Expand(node);

			foreach (List<int> item in expanded)
			{
				List<ProdLedgerTreeNode> children = node.Children;
				foreach (int i in item)
				{
					if (children == null)
					{
						break;
					}
					if (i >= children.Count)
					{
						break;
					}

					ProdLedgerTreeNode current = children[i];
					ledgerTreeView.Expand(current);
					children = current.Children;
				}
			}
		}

		/// <summary>
		/// Returns null when node is collapsed, so RestoreExpanded leaves it alone. Otherwise it
		/// returns one index path per expanded descendant, in depth-first order with each parent's
		/// path before its children's. Expanded nodes under a collapsed ancestor are not recorded,
		/// because recursion only enters expanded nodes.
		/// </summary>
		private List<List<int>> CaptureExpanded(ProdLedgerTreeNode node)
		{
			if (!ledgerTreeView.IsExpanded(node))
			{
				return null;
			}
			List<List<int>> mainList = new List<List<int>>();
			CaptureChildren(node.Children, new List<int>(), mainList);
			return mainList;
		}

		private void CaptureChildren(List<ProdLedgerTreeNode> children, List<int> parents, List<List<int>> mainList)
		{
			if (children == null)
			{
				return;
			}
			for (int i = 0; i < children.Count; i++)
			{
				ProdLedgerTreeNode node = children[i];
				if (ledgerTreeView.IsExpanded(node))
				{
					// Copies the parent path before extending it, so each stored path stays
					// independent of its siblings and descendants.
					List<int> newParents = new List<int>(parents);
					newParents.Add(i);
					mainList.Add(newParents);
					CaptureChildren(node.Children, newParents, mainList);
				}
			}
		}

		/// <summary>
		/// Allows editing only in the status column and cancels it everywhere else. Sets _editing,
		/// which CellEditFinished clears. It builds a drop-down-only combo over the cell, widened
		/// by 10 pixels on each side and centered vertically.
		/// </summary>
		private void CalcTreeListView_CellEditStarting(object sender, CellEditEventArgs e)
		{
			if (e.Column != olvStatusColumn)
			{
				e.Cancel = true;
				return;
			}
			_editing = true;

			ProductionItemStatus status = (ProductionItemStatus)e.Value;
			ComboBox comboBox = new ComboBox();
			comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
			comboBox.FormattingEnabled = true;

			comboBox.Bounds = e.CellBounds;
			// Integer centering: a 24-pixel cell with a 21-pixel combo gives (3/2)+1 = 2 pixels
			// down.
			comboBox.Top += ((e.CellBounds.Height - comboBox.Height) / 2) + 1;
			comboBox.Left -= 10;
			comboBox.Width += 20;
			StyleManager.CurrentStyle.Combo(comboBox);


			// The current status is the first item, so the combo opens on it. PendingApproval is
			// shown as "In Progress".
			List<OptionItem<ProductionItemStatus>> col = new List<OptionItem<ProductionItemStatus>>
			{
				 new OptionItem<ProductionItemStatus>(status, status == ProductionItemStatus.PendingApproval ? "In Progress" : status.ToString())
			};
			// Relies on enum order. Statuses before PendingApproval offer In Progress and
			// Completed. PendingApproval offers Completed and Reset. Any status ordered after it
			// offers In Progress and Reset.
			if (status < ProductionItemStatus.PendingApproval)
			{
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.PendingApproval, "In Progress"));
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.Completed, "Completed"));
			}
			else if (status == ProductionItemStatus.PendingApproval)
			{
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.Completed, "Completed"));
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.NotPlanned, "Reset"));
			}
			else
			{
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.PendingApproval, "In Progress"));
				col.Add(new OptionItem<ProductionItemStatus>(ProductionItemStatus.NotPlanned, "Reset"));
			}


			// Name is the shown text and Key the status value of each OptionItem.
			comboBox.DisplayMember = "Name";
			comboBox.ValueMember = "Key";
			comboBox.DataSource = col;

			e.Control = comboBox;
			e.Cancel = false;
		}

		/// <summary>
		/// Does nothing when the selection is the same object as the cached selectedItem. Rows with
		/// TypeId above 10 open tab 0 for tasks and blueprints, or tab 1 otherwise. A null
		/// selection or a lower TypeId opens tab 2. The presenter is notified in every non-skipped
		/// case, including null.
		/// </summary>
		private async void CalcTreeListView_SelectionChanged(object sender, EventArgs e)
		{
			if (ledgerTreeView.SelectedObject == selectedItem)
			{
				return;
			}
			selectedItem = ledgerTreeView.SelectedObject as ProdLedgerTreeNode;

			if (selectedItem != null && selectedItem.TypeId > 10)
			{
				int index = ((selectedItem.IsTask || selectedItem.IsBlueprint) ? 0 : 1);
				ledgerDetailsTabHost.SelectTab(index);
			}
			else
			{
				ledgerDetailsTabHost.SelectTab(2);
			}
			await _presenter.ItemSelected(selectedItem);
		}

		/// <summary>
		/// Binds the shopping and history pages the first time each is selected. _tabInitialized
		/// records every selected page, so each page is bound at most once.
		/// </summary>
		private void TabHost_Selected(object sender, TabControlEventArgs e)
		{
			if (_tabInitialized.Contains(e.TabPage))
			{
				return;
			}
			_tabInitialized.Add(e.TabPage);

			if (e.TabPage == shoppingPage)
			{
				BindShoppingPage(_vm);
			}
			if (e.TabPage == historyPage)
			{
				BindHistoryPage(_vm);
			}
		}

		/// <summary>
		/// Binds the history tree's empty message and icons, and routes CompletedProjects into the
		/// CompletedRootNodes setter.
		/// </summary>
		private void BindHistoryPage(ProdLedgerViewModel vm)
		{
			completedTreeView.Bind("EmptyListMsg", vm, "CompletedEmptyListMessage", true, null, null, false);
			completedTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
			this.Bind("CompletedRootNodes", vm, "CompletedProjects", true, null, null, false);
		}

		/// <summary>
		/// Binds the shopping tree's empty message and icons, and routes ShoppingListRoot into the
		/// ShoppingList setter.
		/// </summary>
		private void BindShoppingPage(ProdLedgerViewModel vm)
		{
			shoppingTreeView.Bind("EmptyListMsg", vm, "ShoppingListsMsg", true, null, null, false);
			shoppingTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);
			this.Bind("ShoppingList", vm, "ShoppingListRoot", true, null, null, false);
		}

		/// <summary>
		/// Applies the given StyleTable to the pane and its controls, one call per control.
		/// </summary>
		private void SetStyle(StyleTable style)
		{
			BackColor = style.PaneBackColor;
			style.TreeListViewStyle(ledgerTreeView);
			style.TreeListViewStyle(completedTreeView);
			// Null cell values are not treated as a data value in the ledger's column filter
			// menus.
			ledgerTreeView.FilterMenuBuildStrategy.TreatNullAsDataValue = false;
			style.Label(tasksReadyLabel);
			style.Field(tasksReadyValue);
			style.Label(tasksConstrainedLabel);
			style.Field(tasksConstrainedValue);
			style.Label(tasksBlockedLabel);
			style.Field(tasksBlockedValue);

			style.Button(refreshActiveButton);
			style.Button(collapseActiveButton);
			style.Button(collapseHistoryButton);
			style.Button(resetButton);
			style.Button(checkAllButton);
			style.Button(uncheckAllButton);

			style.InputField(searchActiveBox);
			style.InputField(searchHistoryBox);

			style.Label(procurementLabel);
			style.Combo(procurementCombo);
			style.Checkbox(addBlueprintsCheck);

			style.Splitter(calcBottomSplitter);
			style.Splitter(warehouseSplitter);

			style.ObjectListViewStyle(sellPricesListView);
			style.ObjectListViewStyle(buyPricesListView);

			style.TreeListViewStyle(shoppingTreeView);

			style.SetToolStripStyle(activeProjectsContextMenu);
			style.SetToolStripStyle(shoppingContextMenu);
			style.SetToolStripStyle(archiveContextMenu);

			style.TabHost(tabHost);
			style.TabHost(ledgerDetailsTabHost);
		}

		/// <summary>
		/// Binds the active ledger, procurement options, warehouse panel, price lists and task
		/// counters to the view model. The history and shopping pages are bound later, in
		/// TabHost_Selected.
		/// </summary>
		private void BindModel(ProdLedgerViewModel vm)
		{
			ledgerTreeView.Bind("EmptyListMsg", vm, "EmptyListMessage", true, null, null, false);
			ledgerTreeView.Bind("SmallImageList", vm, "SmallIcons", true, null, null, false);

			// Show the "editor" image in the status column header
			vm.SmallIcons.Images.Add("editor", Properties.Resources.pencil_38_32);
			// Uses the "editor" key added to vm.SmallIcons just above, which the ledger also uses
			// as its image list.
			olvStatusColumn.HeaderImageKey = "editor";
			this.Bind("RootNodes", vm, "ActiveProjects", true, null, null, false);

			procurementCombo.DisplayMember = "Name";
			procurementCombo.ValueMember = "Key";
			// DataSource is bound before SelectedValue so the selected value has items to match
			// against.
			procurementCombo.Bind("DataSource", vm, "ProcurementOptions", false, null, null, false);
			procurementCombo.BindCombo("SelectedValue", vm, "Procurement", false, null, null, false);

			addBlueprintsCheck.Bind("Checked", vm, "AddBlueprints", false, null, null, true);

			warehousePanel.Bind("EmptyListMessage", vm, "WarehouseMessage", true, null, null, false);
			warehousePanel.Bind("WarehouseRoots", vm, "WarehouseRoots", true, null, null, false);

			warehousePanel.ScopeCombo.DisplayMember = "Name";
			warehousePanel.ScopeCombo.ValueMember = "Key";
			warehousePanel.ScopeCombo.Bind("DataSource", vm, "WarehouseScopeOptions", false, null, null, false);
			warehousePanel.ScopeCombo.BindCombo("SelectedValue", vm, "WarehouseScope", false, null, null, false);
			// The scope combo is bound first, then the committed event is enabled and the handler
			// attached.
			warehousePanel.EnableScopeCommittedEvent();
			warehousePanel.ScopeChanged += WarehousePanel_ScopeChanged;
			warehousePanel.Bind("Deadline", vm, "WarehouseExpires", true, null, null, false);

			sellPricesListView.Bind("EmptyListMsg", vm, "PriceOptionsMsg", true, null, null, false);
			this.Bind("SellOptions", vm, "SellOptions", true, null, null, false);

			buyPricesListView.Bind("EmptyListMsg", vm, "PriceOptionsMsg", true, null, null, false);
			this.Bind("BuyOptions", vm, "BuyOptions", true, null, null, false);

			// With the "#.#" format, 2.25 shows as 2.3 and zero shows as an empty string.
			tasksReadyValue.Bind("Text", vm, "TasksReady", true, "#.#", null, false);
			tasksConstrainedValue.Bind("Text", vm, "TasksConstrained", true, "#.#", null, false);
			tasksBlockedValue.Bind("Text", vm, "TasksBlocked", true, "#.#", null, false);
		}

		/// <summary>
		/// Hidden from designer serialization so the designer does not write the list into
		/// generated code. Every assignment reloads the sell list, because there is no equality
		/// check. The setter clears filters and selection, loads the list and sorts by profit,
		/// highest first.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> SellOptions
		{
			get
			{
				return _sellOptions;
			}
			set
			{
				sellPricesListView.BeginUpdate();
				_sellOptions = value;
				sellPricesListView.ResetColumnFiltering();
				sellPricesListView.SelectedIndex = -1;
				sellPricesListView.SetObjects(value);
				sellPricesListView.Sort(sellOptionsProfitColumn, SortOrder.Descending);
				sellPricesListView.AutoResizeColumns();
				sellPricesListView.EndUpdate();
			}
		}

		/// <summary>
		/// Same reload as SellOptions, applied to the buy list sorted by its profit column.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> BuyOptions
		{
			get
			{
				return _buyOptions;
			}
			set
			{
				buyPricesListView.BeginUpdate();
				_buyOptions = value;
				buyPricesListView.ResetColumnFiltering();
				buyPricesListView.SelectedIndex = -1;
				buyPricesListView.SetObjects(value);
				buyPricesListView.Sort(buyOptionsProfitColumn, SortOrder.Descending);
				buyPricesListView.AutoResizeColumns();
				buyPricesListView.EndUpdate();
			}
		}

		/// <summary>
		/// Replaces the shopping tree's contents, sorts them by value with the highest first, and
		/// expands every row.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<ShoppingItem> ShoppingList
		{
			get
			{
				return _shoppingList;
			}
			set
			{
				shoppingTreeView.BeginUpdate();
				// EnsureVisible(0) needs at least one row, so collapsing and scrolling to the top
				// only happen when rows exist.
				if (shoppingTreeView.Items.Count > 0)
				{
					shoppingTreeView.SelectedIndex = -1;
					shoppingTreeView.EnsureVisible(0);
					shoppingTreeView.CollapseAll();
				}

				_shoppingList = value;
				shoppingTreeView.ResetColumnFiltering();
				shoppingTreeView.SelectedIndex = -1;
				shoppingTreeView.SetObjects(value);
				shoppingTreeView.Sort(shoppingValueColumn, SortOrder.Descending);
				shoppingTreeView.ExpandAll();
				shoppingTreeView.AutoResizeColumns();
				shoppingTreeView.EndUpdate();
			}
		}

		/// <summary>
		/// Assignment goes through SetRoots, which skips reloading when the same list instance is
		/// set again.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<ProdLedgerTreeNode> RootNodes
		{
			get
			{
				return _rootNodes;
			}
			set
			{
				SetRoots(value);
			}
		}

		/// <summary>
		/// Ignores a list that is the same reference as the current roots. Otherwise it clears the
		/// view, the view model's Checked collection, the search text and the column filters, then
		/// loads the roots sorted by step in ascending order.
		/// </summary>
		private void SetRoots(List<ProdLedgerTreeNode> roots)
		{
			if (roots == _rootNodes)
			{
				return;
			}
			ledgerTreeView.BeginUpdate();
			if (ledgerTreeView.Items.Count > 0)
			{
				ledgerTreeView.SelectedIndex = -1;
				ledgerTreeView.EnsureVisible(0);
				ledgerTreeView.CollapseAll();
			}
			
			ledgerTreeView.ClearObjects();
			_rootNodes = roots;
			// Checked entries from the previous roots are cleared along with them.
			_vm.Checked.Clear();
			searchActiveBox.Text = String.Empty;
			ledgerTreeView.ResetColumnFiltering();
			ledgerTreeView.SetObjects(roots);
			ledgerTreeView.Sort(olvStepColumn, SortOrder.Ascending);
			ledgerTreeView.AutoResizeColumns();
			ledgerTreeView.EndUpdate();
		}

		/// <summary>
		/// Works like SetRoots for the history tree, but keeps checked items and search text and
		/// sorts by the step column without an explicit order.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<ProdLedgerTreeNode> CompletedRootNodes
		{
			get
			{
				return _completedRootNodes;
			}
			set
			{
				if (value == _completedRootNodes)
				{
					return;
				}
				completedTreeView.BeginUpdate();
				if (completedTreeView.Items.Count > 0)
				{
					completedTreeView.SelectedIndex = -1;
					completedTreeView.EnsureVisible(0);
					completedTreeView.CollapseAll();
				}
				completedTreeView.ClearObjects();
				_completedRootNodes = value;
				completedTreeView.ResetColumnFiltering();
				completedTreeView.SetObjects(value);
				completedTreeView.Sort(completedStepColumn);
				completedTreeView.AutoResizeColumns();
				completedTreeView.EndUpdate();
			}
		}

		/// <summary>
		/// Retries UpdateLedger for as long as the user answers Retry to an EsiException dialog,
		/// and stops on any other answer. The finally block re-enables the button after each
		/// attempt, and the next pass disables it again. Exceptions other than EsiException leave
		/// the handler.
		/// </summary>
		private async void RefreshButton_Click(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
					refreshActiveButton.Enabled = false;
					await _presenter.UpdateLedger();
					// After a successful update, syncs the scope combo with the presenter's
					// WarehouseScope.
					warehousePanel.ScopeCombo.SelectedValue = _presenter.ViewModel.WarehouseScope;
					break;
				}
				catch (EsiSharp.EsiException esiException)
				{
					if (EsiErrorUiHelper.RetryMessageBox(this, esiException) == DialogResult.Retry)
						continue;
					break;
				}
				finally
				{
					refreshActiveButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Jobs get the italic font. UseCellFormatEvents makes Ledger_FormatCell run for this row.
		/// Root rows get a different border when expanded than when collapsed, and every other row
		/// gets _rowBorder.
		/// </summary>
		private void Ledger_FormatRow(object sender, FormatRowEventArgs e)
		{
			if (e.Model is ProdLedgerTreeNode row)
			{
				if (row.IsJob)
				{
					e.Item.Font = s_StatusItalic;
				}
				e.UseCellFormatEvents = true;

				if (row.IsRoot)
				{
					if (ledgerTreeView.IsExpanded(row))
					{
						e.Item.Decoration = _rootExpandedBorder;
						return;
					}
					e.Item.Decoration = _rootBorder;
				}
				else
				{
					e.Item.Decoration = _rowBorder;
				}
			}
		}

		/// <summary>
		/// Base value cells are always gray, and the other columns take their color from the row's
		/// node. Any status not listed gets LightSalmon.
		/// </summary>
		private void Ledger_FormatCell(object sender, FormatCellEventArgs e)
		{
			if (e.ColumnIndex == olvBaseValueColumn.Index)
			{
				e.SubItem.ForeColor = Color.Gray;
			}
			else if (e.Column == olvStatusColumn)
			{
				if (((FormatRowEventArgs)e).Model is not ProdLedgerTreeNode node)
				{
					return;
				}

				OLVListSubItem subItem = e.SubItem;
				Color foreColor = (node.Status switch
				{
					ProductionItemStatus.InProgress => Color.LightGreen,
					ProductionItemStatus.ThreeRunsRemain => Color.LightGreen,
					ProductionItemStatus.TwoRunsRemain => Color.Yellow,
					ProductionItemStatus.PendingApproval => Color.Plum,
					ProductionItemStatus.LastRun => Color.PaleTurquoise,
					ProductionItemStatus.Completed => Color.Aqua,
					_ => Color.LightSalmon,
				});
				subItem.ForeColor = foreColor;
			}
			else if (e.Column == olvSecurityColumn)
			{
				if (((FormatRowEventArgs)e).Model is not ProdLedgerTreeNode node2)
				{
					return;
				}
				e.SubItem.ForeColor = node2.SecurityColor;
			}
			else if (e.ColumnIndex == olvItemNameColumn.Index)
			{
				// Item names are colored only for blueprints that are not tasks: relics orange,
				// reactions pale green, and the rest by run count.
				if (((FormatRowEventArgs)e).Model is ProdLedgerTreeNode node3 && e.ColumnIndex == olvItemNameColumn.Index && !node3.IsTask && node3.IsBlueprint)
				{
					if (node3.IsRelic)
					{
						e.SubItem.ForeColor = Color.Orange;
					}
					else if (node3.IsReaction)
					{
						e.SubItem.ForeColor = Color.PaleGreen;
					}
					else
					{
						// Infinite runs show in Aqua, any finite count in PaleTurquoise.
						e.SubItem.ForeColor = (node3.Runs == double.PositiveInfinity ? Color.Aqua : Color.PaleTurquoise);
					}
				}
			}
		}
	}
}
