/*
 * Runs a docking pane that lists regional trade opportunities in a tree, applies a style table to
 * its controls and binds them to a RegionTraderViewModel. New opportunity lists reach the tree
 * through the RootNodes property, whose setter clears and refills the tree. Button handlers
 * disable their button, await a presenter call and re-enable the button; an EsiException asks the
 * user whether to retry, and a retry starts the call again. Searching is debounced by a timer. The
 * _expanded flag is shared by the search, clear and collapse paths so that all rows are expanded
 * only once per search.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Trader;

public partial class RegionTraderPane : DockContent
{
	/// <summary>
	/// Applies the style table's pane color and per-control styling to every label, combo,
	/// checkbox, up-down, splitter, tab host and context menu in the pane.
	/// </summary>
	private void SetStyle(GalraTec.Core.UI.Style.StyleTable style)
	{
		BackColor = style.PaneBackColor;

		style.TreeListViewStyle(this.opportunitiesTreeView, false);
		// Keeps null cell values out of the data values offered when the tree's column filter menu
		// is built.
		this.opportunitiesTreeView.FilterMenuBuildStrategy.TreatNullAsDataValue = false;
		style.Button(this.refreshActiveButton);
		style.Button(this.collapseActiveButton);
		style.Button(this.updateMarketsButton);
		style.Label(this.marketplaceLabel);
		style.Combo(this.marketplaceCombo);

		style.Label(this.sourceRegionLabel);
		style.Combo(this.sourceRegionCombo);

		style.Label(this.securityLabel);
		style.Combo(this.securityCombo);
		style.Checkbox(this.favoritesCheck, false);
		style.Label(this.purchaseVolLabel);
		style.UpDown(this.purchaseVolValue);
		style.Label(this.maxCapitalLabel);
		style.Checkbox(this.maxCapitalCheck, false);
		style.UpDown(this.maxCapitalValue);
		style.Checkbox(this.useRegionStatsCheck, false);
		style.Checkbox(this.publishedOnlyCheck, false);
		style.Checkbox(this.useBlacklistCheck, false);
		style.Checkbox(this.useWhitelistCheck, false);
		style.Label(this.itemProfitFilterLabel);
		style.Checkbox(this.itemProfitFilterCheck, false);
		style.UpDown(this.itemProfitFilterValue);
		style.Label(this.orderMarginCutoffLabel);
		style.Checkbox(this.orderMarginCutoffCheck, false);
		style.UpDown(this.orderMarginCutoffValue);
		style.Label(this.minDemandLabel);
		style.Checkbox(this.minDemandCheck, false);
		style.UpDown(this.minDemandValue);
		style.Label(this.minIskPerVolLabel);
		style.Checkbox(this.minIskPerVolCheck, false);
		style.UpDown(this.minIskPerVolValue);
		style.Label(this.priceHistoryLabel);
		style.UpDown(this.priceHistoryValue);
		style.Label(this.minPeriodRoiLabel);
		style.Checkbox(this.minPeriodRoiCheck, false);
		style.UpDown(this.minPeriodRoiValue);
		style.Label(this.flagExtremePricesLabel);
		style.Checkbox(this.flagExtremePriceCheck, false);
		style.Label(this.limitSellPriceLabel);
		style.Checkbox(this.limitSellPriceCheck, false);
		style.UpDown(this.limitSellPriceValue);

		style.Label(this.assetsScopeLabel);
		style.Combo(this.assetsScopeCombo);

		style.Label(this.ordersGroupLabel);
		style.Combo(this.ordersGroupCombo);

		style.Label(this.haulM3Label);
		style.Checkbox(this.haulM3Check, false);
		style.UpDown(this.haulM3Value);
		style.Label(this.lastModifiedLabel);
		style.Field(this.lastModified);
		style.Label(this.expiresLabel);
		style.Field(this.expires);

		style.InputField(this.searchActiveBox);
		style.Splitter(this.detailsSplitter);
		style.Splitter(this.detailsVerticalSplitter);

		style.RegionTitle(this.inTransitListSection);
		style.Button(this.pasteButton);
		style.InputField(this.pasteBox);
		this.pasteBox.AutoSize = true;
		style.Splitter(inTransitSplitter);
		style.Button(this.inTransitAddButton);
		style.Button(this.inTransitClearButton);
		style.ObjectListViewStyle(this.inTransitListView, false);
		style.SetToolStripStyle(this.canvasContextMenu);
		style.SetToolStripStyle(this.shoppingContextMenu);

		style.TabHost(this.tabHost);
		style.TabHost(this.topPanelTabHost);
	}

	/// <summary>
	/// Wires each control to its view model property by name, so renaming a view model property
	/// means changing it here too.
	/// </summary>
	private void BindModel(RegionTraderViewModel vm)
	{
		this.favoritesCheck.Bind(nameof(CheckBox.Checked), vm, nameof(RegionTraderViewModel.OnlyShowFavorites), true);

		this.opportunitiesTreeView.Bind(nameof(MyTreeView.EmptyListMsg), vm, nameof(RegionTraderViewModel.EmptyListMessage), true);
		this.opportunitiesTreeView.Bind(nameof(MyTreeView.SmallImageList), vm, nameof(RegionTraderViewModel.SmallIcons), true);
		// Binds the pane's own RootNodes property, so each new Opportunities list is applied
		// through SetRoots.
		this.Bind(nameof(RootNodes), vm, nameof(RegionTraderViewModel.Opportunities), true);

		// DisplayMember and ValueMember are set before the DataSource is bound, so the combo knows
		// which properties to show and to return as SelectedValue once the options arrive.
		this.marketplaceCombo.DisplayMember = "Name";
		this.marketplaceCombo.ValueMember = "Key";
		this.marketplaceCombo.Bind(nameof(ComboBox.DataSource), vm, nameof(RegionTraderViewModel.MarketplaceOptions));
		this.marketplaceCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(RegionTraderViewModel.SelectedMarketplace));

		this.securityCombo.DisplayMember = "Name";
		this.securityCombo.ValueMember = "Key";
		this.securityCombo.Bind(nameof(ComboBox.DataSource), vm, nameof(RegionTraderViewModel.SecurityOptions));
		this.securityCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(RegionTraderViewModel.SelectedSecurity));

		this.sourceRegionCombo.DisplayMember = nameof(Models.RegionModel.RegionName);
		this.sourceRegionCombo.ValueMember = nameof(Models.RegionModel.RegionId);
		this.sourceRegionCombo.Bind(nameof(ComboBox.DataSource), vm, nameof(RegionTraderViewModel.RegionList));
		this.sourceRegionCombo.BindCombo(nameof(ComboBox.SelectedValue), vm, nameof(RegionTraderViewModel.SelectedRegion));

		this.lastModified.Bind(nameof(TextBox.Text), vm, nameof(RegionTraderViewModel.EsiLastUpdated));
		this.expires.Bind(nameof(TextBox.Text), vm, nameof(RegionTraderViewModel.EsiExpires));

		// The target market fills the panel's first slot and the source market fills the second.
		this.regionalMarketsPanel.Bind(nameof(RegionalMarketsPanel.FirstMarketName), vm, nameof(RegionTraderViewModel.TargetMarketName));
		this.regionalMarketsPanel.Bind(nameof(RegionalMarketsPanel.FirstMarketOrders), vm, nameof(RegionTraderViewModel.TargetMarketOrders), true);
		this.regionalMarketsPanel.Bind(nameof(RegionalMarketsPanel.SecondMarketName), vm, nameof(RegionTraderViewModel.SourceMarketName));
		this.regionalMarketsPanel.Bind(nameof(RegionalMarketsPanel.SecondMarketOrders), vm, nameof(RegionTraderViewModel.SourceMarketOrders), true);

		this.tradeOptionsPanel.Bind(nameof(TradeOptionsPanel.HistoryRange), vm, nameof(RegionTraderViewModel.TradeStatisticsRange));
		this.tradeOptionsPanel.Bind(nameof(TradeOptionsPanel.EmptyListMessage), vm, nameof(RegionTraderViewModel.PriceOptionsMsg), true);
		this.tradeOptionsPanel.Bind(nameof(TradeOptionsPanel.SellOrders), vm, nameof(RegionTraderViewModel.SellOptions), true);
		this.tradeOptionsPanel.Bind(nameof(TradeOptionsPanel.BuyOrders), vm, nameof(RegionTraderViewModel.BuyOptions), true);
	}

	/// <summary>
	/// Hidden so the designer does not serialize the node list into the form's generated code.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<RegionTraderTreeNode> RootNodes
	{
		get => _rootNodes;
		set => SetRoots(value);
	}
	/// <summary>
	/// Replaces the tree's contents with a new root list. The equality check compares references,
	/// so assigning the same list instance again does nothing even if its contents changed.
	/// </summary>
	private void SetRoots(List<RegionTraderTreeNode> roots)
	{
		if (roots == _rootNodes)
			return;

		this.opportunitiesTreeView.BeginUpdate();

		// Clears the selection, scrolls to the top and collapses the tree before clearing it, only
		// when there are rows, because EnsureVisible(0) needs a row at index 0.
		if (this.opportunitiesTreeView.Items.Count > 0)
		{
			this.opportunitiesTreeView.SelectedIndex = -1;
			this.opportunitiesTreeView.EnsureVisible(0);
			this.opportunitiesTreeView.CollapseAll();
		}
		this.opportunitiesTreeView.ClearObjects();
		_rootNodes = roots;
		// Drops column filters left over from the previous data so they cannot hide rows of the
		// new set.
		this.opportunitiesTreeView.ResetColumnFiltering();
		this.opportunitiesTreeView.SetObjects(roots);
		// Orders by current target profit, highest first, and breaks ties by the lowest source
		// average price.
		this.opportunitiesTreeView.Sort(this.olvTargetNowProfitColumn, SortOrder.Descending);
		this.opportunitiesTreeView.SecondarySortColumn = this.olvSourceAvgPriceColumn;
		this.opportunitiesTreeView.SecondarySortOrder = SortOrder.Ascending;
		this.opportunitiesTreeView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		this.opportunitiesTreeView.EndUpdate();
	}

	/// <summary>
	/// Each retry goes back through finally, so the button is briefly re-enabled and then disabled
	/// again. Exceptions other than EsiException are not caught here.
	/// </summary>
	private async void RefreshButton_Click(object sender, EventArgs e)
	{
		while (true)
		{
			try
			{
				this.refreshActiveButton.Enabled = false;

				await this._presenter.ScanForOpportunties();
				break;
			}
			catch (EsiException err)
			{
				if (this.RetryMessageBox(err) == global::System.Windows.Forms.DialogResult.Retry)
					continue;
				break;
			}
			finally
			{
				this.refreshActiveButton.Enabled = true;
			}
		}
	}

	private void OpportunitiesTreeView_FormatRow(object sender, FormatRowEventArgs e)
	{
	}

	/// <summary>
	/// Colors single cells by column. Other columns keep the row's default color.
	/// </summary>
	private void OpportunitiesTreeView_FormatCell(object sender, FormatCellEventArgs e)
	{
		RegionTraderTreeNode node = e.Model as RegionTraderTreeNode;
		if (node == null)
			return;
		if (e.Column == olvSecurityColumn)
		{
			e.SubItem.ForeColor = node.SecurityColor;
		}
		else if (e.Column == olvTargetNowProfitColumn)
		{
			// A profit of exactly 0 counts as positive, so it is shown in the positive color.
			e.SubItem.ForeColor = node.TargetNowProfit >= 0 ? StyleManager.CurrentStyle.PositiveNumber : StyleManager.CurrentStyle.NegativeeNumber;
		}
		else if (e.Column == olvCapitalReqColumn)
		{
			e.SubItem.ForeColor = StyleManager.CurrentStyle.NegativeeNumber;
		}
		else if (e.Column == olvSourceAvgPriceColumn || e.Column == olvPurchaseDemandColumn)
		{
			e.SubItem.ForeColor = Color.Turquoise;
		}
	}

	/// <summary>
	/// Escape stops any pending search tick so that it cannot reapply the filter after the filter
	/// is cleared. Clearing the text also raises TextChanged, which collapses the tree and resets
	/// _expanded.
	/// </summary>
	private void SearchBox_KeyDown(object sender, KeyEventArgs e)
	{
		if (sender == this.searchActiveBox && e.KeyCode == Keys.Escape)
		{
			searchActiveTimer.Stop();
			this.searchActiveBox.Text = null;
			// Keeps the Escape key press from reaching the box as input.
			e.SuppressKeyPress = true;
			e.Handled = true;
			this.opportunitiesTreeView.AdditionalFilter = null;
			return;
		}
	}

	/// <summary>
	/// Debounces the search. Each keystroke restarts the timer, so the filter is applied only once
	/// typing pauses. Empty or whitespace text removes the filter at once and collapses the tree.
	/// </summary>
	private void SearchBox_TextChanged(object sender, EventArgs e)
	{
		if (sender == searchActiveBox)
		{
			if (string.IsNullOrWhiteSpace(searchActiveBox.Text))
			{
				this.searchActiveTimer.Stop();
				this.opportunitiesTreeView.BeginUpdate();
				this.opportunitiesTreeView.AdditionalFilter = null;
				this.opportunitiesTreeView.CollapseAll();
				this._expanded = false;
				this.opportunitiesTreeView.EndUpdate();
				return;
			}
			this.searchActiveTimer.Stop();
			this.searchActiveTimer.Start();
		}
	}

	/// <summary>
	/// Stopping the timer first makes each tick run once per restart.
	/// </summary>
	private void SearchBoxTimer_Tick(object sender, EventArgs e)
	{
		searchActiveTimer.Stop();
		opportunitiesTreeView.SuspendLayout();
		opportunitiesTreeView.BeginUpdate();
		// Expands every branch the first time a search is applied so nested rows can be shown.
		// _expanded stays set until the search is cleared or the collapse button is used.
		if (!_expanded)
		{
			this._expanded = true;
			this.opportunitiesTreeView.ExpandAll();
		}
		this.opportunitiesTreeView.AdditionalFilter = TextMatchFilter.Contains(this.opportunitiesTreeView, this.searchActiveBox.Text);
		opportunitiesTreeView.EndUpdate();
		opportunitiesTreeView.ResumeLayout();
	}

	private async void TreeView_CellClick(object sender, CellClickEventArgs e)
	{
		// Only single clicks are handled here. Later clicks in a double click are ignored, and
		// activation is handled by ItemActivate.
		if (e.ClickCount > 1)
			return;
		var lv = sender as TreeListView;
		if (lv == null)
			return;
		// do not handle this here.
		if (e.Column == olvOpenInGameColumn)
			return;
		// In the check column, the node, its parent and its grandparent are passed to the
		// presenter. The row is refreshed only after the presenter finishes, so it shows the new
		// state.
		if (e.Column == olvCheckColumn)
		{
			var node = e.Model as RegionTraderTreeNode;
			if (node != null)
			{
				this.opportunitiesTreeView.SelectedObject = null;
				var parent = opportunitiesTreeView.GetParent(node) as RegionTraderTreeNode;
				var grandParent = opportunitiesTreeView.GetParent(parent) as RegionTraderTreeNode;
				await _presenter.CheckedChanged(node, parent, grandParent);
				this.opportunitiesTreeView.RefreshObject(node);
			}
			e.Handled = true;
			return;
		}
		if (e.Column == olvFavColumn)
		{
			var node = e.Model as RegionTraderTreeNode;
			if (node != null)
			{
				this.opportunitiesTreeView.SelectedObject = null;
				// Membership in the view model's Favorites decides whether this click removes or
				// adds the favorite.
				if (_vm.Favorites.Contains(node.TypeId))
				{
					await _presenter.FavoriteRemoved(node.TypeId);
				}
				else
				{
					await _presenter.FavoriteAdded(node.TypeId);
				}
				this.opportunitiesTreeView.RefreshObject(node);
			}
			e.Handled = true;
			return;
		}

		// While _first is set, one plain cell click is consumed without toggling the row, and the
		// flag is cleared. Later clicks toggle the clicked row between expanded and collapsed.
		if (_first)
		{
			_first = false;
			return;
		}
		lv.BeginUpdate();
		if (lv.IsExpanded(e.Model))
			lv.Collapse(e.Model);
		else
			lv.Expand(e.Model);
		lv.EndUpdate();
		e.Handled = true;
	}

	/// <summary>
	/// Only the collapse button for the opportunities tree has an effect. Resetting _expanded lets
	/// the next search expand all rows again.
	/// </summary>
	private void CollapseButton_Click(object sender, EventArgs e)
	{
		var button = sender as Button;
		if (button == null)
			return;
		MyTreeView tree;
		if (button == this.collapseActiveButton)
			tree = this.opportunitiesTreeView;
		else
			tree = null;
		if (tree == null)
			return;
		tree.BeginUpdate();
		tree.CollapseAll();
		this._expanded = false;
		tree.EndUpdate();
	}

	/// <summary>
	/// Activating a row expands the selected node.
	/// </summary>
	private void OpportunitiesTreeView_ItemActivate(object sender, EventArgs e)
	{
		var node = this.opportunitiesTreeView.SelectedObject as RegionTraderTreeNode;
		if (node != null)
		{
			this.opportunitiesTreeView.BeginUpdate();
			this.opportunitiesTreeView.Expand(node);
			if (node.HasChildren)
				ExpandJobs(node.Children);
			this.opportunitiesTreeView.EndUpdate();
		}
	}

	private void ExpandJobs(List<RegionTraderTreeNode> nodes)
	{
	}

	/// <summary>
	/// Expanding a branch changes which rows are visible, so columns are resized to their headers
	/// and the fill column is resized to its content.
	/// </summary>
	private void TreeListView_Expanded(object sender, TreeBranchExpandedEventArgs e)
	{
		var lv = sender as TreeListView;
		if (lv == null)
			return;
		lv.BeginUpdate();
		lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
		lv.EndUpdate();
	}

	/// <summary>
	/// The same resize as after an expand, so column widths follow the rows that are still visible.
	/// </summary>
	private void OpportunitiesTreeView_Collapsed(object sender, TreeBranchCollapsedEventArgs e)
	{
		var lv = sender as TreeListView;
		if (lv == null)
			return;
		lv.BeginUpdate();
		lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		olvFillColumn.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
		lv.EndUpdate();
	}

	private void CalcBottomSplitter_SplitterMoved(object sender, SplitterEventArgs e)
	{
	}

    /// <summary>
    /// Draws the tooltip itself so that long text wraps at word boundaries.
    /// </summary>
    private void ToolTip_Draw(object sender, DrawToolTipEventArgs e)
    {
        e.DrawBackground();
        e.DrawBorder();
        e.DrawText(TextFormatFlags.WordBreak);
    }

    /// <summary>
    /// Uses the same disable, await, retry-on-EsiException and re-enable loop as the refresh
    /// button, for the order book update.
    /// </summary>
    private async void UpdateMarketsButton_Click(object sender, EventArgs e)
    {
		while (true)
		{
			try
			{
				this.updateMarketsButton.Enabled = false;
				await this._presenter.UpdateOrderBooks();
				break;
			}
			catch (EsiException err)
			{
				if (this.RetryMessageBox(err) == global::System.Windows.Forms.DialogResult.Retry)
					continue;
				break;
			}
			finally
			{
				this.updateMarketsButton.Enabled = true;
			}
		}
    }

	private void procurementCombo_SelectedValueChanged(object sender, EventArgs e)
	{

	}

	/// <summary>
	/// Enables each filter's value control only while its checkbox is checked. A checkbox that is
	/// not in the list makes the switch expression throw a SwitchExpressionException.
	/// </summary>
	private void EnableFilter_CheckedChanged(object sender, EventArgs e)
	{
		var check = sender as CheckBox;
		if (check == null)
			return;
		CurrencyUpDown value = check switch
		{
			var c when c == this.haulM3Check => this.haulM3Value,
			var c when c == this.itemProfitFilterCheck => this.itemProfitFilterValue,
			var c when c == this.minDemandCheck => this.minDemandValue,
			var c when c == this.minPeriodRoiCheck => this.minPeriodRoiValue,
			var c when c == this.orderMarginCutoffCheck => this.orderMarginCutoffValue,
			var c when c == this.minIskPerVolCheck => this.minIskPerVolValue,
			var c when c == this.maxCapitalCheck => this.maxCapitalValue,
			var c when c == this.limitSellPriceCheck => this.limitSellPriceValue,
		};
		value.Enabled = check.Checked;
	}

	/// <summary>
	/// Uses the same retry loop around pasting from the clipboard.
	/// </summary>
	private async void PasteButton_Click(object sender, EventArgs e)
	{
		while (true)
		{
			try
			{
				this.pasteButton.Enabled = false;
				await this._presenter.PasteFromClipboard();
				break;
			}
			catch (EsiException err)
			{
				if (this.RetryMessageBox(err) == global::System.Windows.Forms.DialogResult.Retry)
					continue;
				break;
			}
			finally
			{
				this.pasteButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Uses the same retry loop around adding to the in-transit list.
	/// </summary>
	private async void InTransitAddButton_Click(object sender, EventArgs e)
	{
		while (true)
		{
			try
			{
				this.inTransitAddButton.Enabled = false;
				await this._presenter.AppendToInTransitList();
				break;
			}
			catch (EsiException err)
			{
				if (this.RetryMessageBox(err) == global::System.Windows.Forms.DialogResult.Retry)
					continue;
				break;
			}
			finally
			{
				this.inTransitAddButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Uses the same retry loop around clearing the in-transit list.
	/// </summary>
	private async void InTransitClearButton_Click(object sender, EventArgs e)
	{
		while (true)
		{
			try
			{
				this.inTransitClearButton.Enabled = false;
				await this._presenter.ClearInTransitList();
				break;
			}
			catch (EsiException err)
			{
				if (this.RetryMessageBox(err) == global::System.Windows.Forms.DialogResult.Retry)
					continue;
				break;
			}
			finally
			{
				this.inTransitClearButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Normalizes line endings. "\r\n" is turned into "\n" first so existing pairs do not become
	/// "\r\r\n". For example, "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc" on Windows.
	/// </summary>
	private void PasteBox_TextChanged(object sender, EventArgs e)
	{
		pasteBox.Text = pasteBox.Text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
	}

	/// <summary>
	/// Releases the designer's component container when disposing, then lets the docking base class
	/// release the rest.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
