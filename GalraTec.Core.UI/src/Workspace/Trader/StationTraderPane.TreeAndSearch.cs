/*
 * Drives the station trader pane's opportunity tree: a delayed text search that filters it, cell
 * clicks that toggle a check, a favorite or expansion, column resizing after expand or collapse,
 * the order-book update with retry, and enabling each filter's numeric input from its check box.
 * Typing restarts searchActiveTimer, and only its tick applies the filter, so filtering runs once
 * the user pauses. Check and favorite clicks hand the work to _presenter and then redraw just that
 * row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraTec.Core.UI.Utils;
using EsiSharp;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Trader;

public partial class StationTraderPane : DockContent
{
	/// <summary>
	/// Escape stops any pending search, clears the text and removes the filter, and marks the key
	/// handled so it goes no further; any other key expands every node so matches inside collapsed
	/// branches can be seen.
	/// </summary>
	private void SearchBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (sender == searchActiveBox)
		{
			if (e.KeyCode == Keys.Escape)
			{
				searchActiveTimer.Stop();
				searchActiveBox.Text = null;
				e.SuppressKeyPress = true;
				e.Handled = true;
				opportunitiesTreeView.AdditionalFilter = null;
			}
			else
			{
				opportunitiesTreeView.ExpandAll();
			}
		}
	}

	private void SearchBox_TextChanged(object sender, EventArgs e)
	{
		if (sender != searchActiveBox)
		{
			return;
		}
		if (string.IsNullOrWhiteSpace(searchActiveBox.Text))
		{
			searchActiveTimer.Stop();
			if (opportunitiesTreeView.AdditionalFilter != null)
			{
				opportunitiesTreeView.AdditionalFilter = null;
			}
		}
		else
		{
			// Stopping before starting resets the interval, so each keystroke pushes the search
			// back and only the last pause reaches the tick.
			searchActiveTimer.Stop();
			searchActiveTimer.Start();
		}
	}

	private void SearchBoxTimer_Tick(object sender, EventArgs e)
	{
		// Stopping first makes the timer one-shot: the filter is applied once per pause, not on
		// every interval.
		searchActiveTimer.Stop();
		opportunitiesTreeView.BeginUpdate();
		opportunitiesTreeView.AdditionalFilter =
			TextMatchFilter.Contains(opportunitiesTreeView, searchActiveBox.Text);

		opportunitiesTreeView.AutoResizeColumns(
			ColumnHeaderAutoResizeStyle.ColumnContent);
		
		opportunitiesTreeView.EndUpdate();
	}

	private async void TreeView_CellClick(object sender, CellClickEventArgs e)
	{
		// Only single clicks are handled here; double clicks return at once.
		if (e.ClickCount > 1)
		{
			return;
		}

		var treeView = sender as TreeListView;
		if (treeView is null)
			return;

		if (e.Column == olvCheckColumn)
		{
			if (e.Model is StationTraderTreeNode { } node)
			{
				// The selection is cleared before the await so the row redraws without a selection
				// highlight.
				opportunitiesTreeView.SelectedObject = null;

				// The node's parent and grandparent go to the presenter as well; the as casts give
				// null when either is not a StationTraderTreeNode.
				var jobNode = opportunitiesTreeView.GetParent(node) as StationTraderTreeNode;
				var jobItemNode = opportunitiesTreeView.GetParent(jobNode) as StationTraderTreeNode;

				await _presenter.CheckedChanged(node, jobNode, jobItemNode);

				opportunitiesTreeView.RefreshObject(node);
			}

			e.Handled = true;
		}
		else if (e.Column == olvFavColumn)
		{
			if (e.Model is StationTraderTreeNode { } node)
			{
				opportunitiesTreeView.SelectedObject = null;

				// Toggles on current membership: a type already in _vm.Favorites is removed,
				// otherwise it is added.
				if (_vm.Favorites.Contains(node.TypeId))
				{
					await _presenter.FavoriteRemoved(node.TypeId);
				}
				else
				{
					await _presenter.FavoriteAdded(node.TypeId);
				}

				opportunitiesTreeView.RefreshObject(node);
			}

			e.Handled = true;
		}
		else if (_first)
		{
			_first = false;
		}
		else
		{
			treeView.BeginUpdate();

			if (treeView.IsExpanded(e.Model))
				treeView.Collapse(e.Model);
			else
				treeView.Expand(e.Model);

			treeView.EndUpdate();
		}
	}

	private void CollapseButton_Click(object sender, EventArgs e)
	{
		var button = sender as Button;
		if (button is null)
			return;

		// Only collapseActiveButton maps to a tree; any other button leaves treeView null and
		// returns.
		MySearchAllTreeView treeView = null;
		if (button == collapseActiveButton)
			treeView = opportunitiesTreeView;

		if (treeView is null)
			return;

		treeView.BeginUpdate();
		treeView.CollapseAll();
		treeView.EndUpdate();
	}

	private void OpportunitiesTreeView_ItemActivate(object sender, EventArgs e)
	{
		if (opportunitiesTreeView.SelectedObject is StationTraderTreeNode job)
		{
			opportunitiesTreeView.BeginUpdate();
			opportunitiesTreeView.Expand(job);
			opportunitiesTreeView.EndUpdate();
		}
	}

	private void ExpandJobs(List<StationTraderTreeNode> nodes)
	{
	}

	private void TreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
	{
		var treeView = sender as TreeListView;
		if (treeView is null)
			return;

		treeView.BeginUpdate();
		// Columns fit their content first, then the fill column is sized to its header.
		treeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
		treeView.EndUpdate();
	}

	private void OpportunitiesTreeView_Collapsed(object sender, TreeBranchCollapsedEventArgs e)
	{
		var treeView = sender as TreeListView;
		if (treeView is null)
			return;

		treeView.BeginUpdate();
		treeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
		treeView.EndUpdate();
	}

	private void CalcBottomSplitter_SplitterMoved(object sender, SplitterEventArgs e)
	{
	}

	/// <summary>
	/// Draws the tooltip with word breaking so long text wraps.
	/// </summary>
	private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
	{
		e.DrawBackground();
		e.DrawBorder();
		e.DrawText(TextFormatFlags.WordBreak);
	}

	private async void UpdateMarketsButton_Click(object sender, EventArgs e)
	{
		while (true)
		{
			try
			{
				// The finally block re-enables the button after every attempt, and a retry
				// disables it again at the top of the loop.
				updateOrderBooksButton.Enabled = false;
				await _presenter.UpdateOrderBooks();
				break;
			}
			catch (EsiSharp.EsiException ex)
			{

				// The loop repeats only while the user picks Retry; any other answer or a success
				// ends it.
				var result = EsiErrorUiHelper.RetryMessageBox(this, ex);

				if (result == DialogResult.Retry)
				{
					continue;
				}

				break;
			}
			finally
			{
				updateOrderBooksButton.Enabled = true;
			}
		}
	}

	private async void ProcurementCombo_SelectedValueChanged(object sender, EventArgs e)
	{
	}

	private void EnableFilter_CheckedChanged(object sender, EventArgs e)
	{
		if (sender is not CheckBox checkBox)
			return;

		// Each check box maps to its own numeric input; a check box not listed makes the switch
		// expression throw.
		var numeric = checkBox switch
		{
			_ when checkBox == itemProfitFilterCheck => itemProfitFilterValue,
			_ when checkBox == minDemandCheck => minDemandValue,
			_ when checkBox == minPeriodRoiCheck => minPeriodRoiValue,
			_ when checkBox == orderMarginCutoffCheck => orderMarginCutoffValue,
			_ when checkBox == minBvSCheck => minBvSValue,
			_ when checkBox == maxBvSCheck => maxBvSValue,
			_ when checkBox == limitBuyPriceCheck => limitBuyPriceValue,
			_ when checkBox == limitSellPriceCheck => limitSellPriceValue,
			_ when checkBox == maxCapitalCheck => maxCapitalValue,
			_ when checkBox == distanceToPeakCheck => distanceToPeakValue,
			_ when checkBox == distanceToBottomCheck => distanceToBottomValue
		};

		numeric.Enabled = checkBox.Checked;
	}

	protected override void Dispose(bool disposing)
	{
		// Frees the designer components before the base DockContent disposes.
		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}
}
