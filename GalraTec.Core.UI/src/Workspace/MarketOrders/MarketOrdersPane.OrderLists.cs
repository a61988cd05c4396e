/*
 * Loads order lists into the pane's list views and passes user actions on to the presenter. Each
 * list property setter stores the list in its backing field and rebuilds the matching view inside
 * SuspendLayout/ResumeLayout: it clears filters, sets the objects, applies a fixed sort and
 * resizes the columns. The market-wide setters also reselect the row whose OrderId matches the
 * order chosen in the character's own lists. The selection handlers record that choice in
 * _selectedBuyOrder and _selectedSellOrder. The refresh buttons stay disabled while awaiting the
 * presenter and repeat the call after an EsiException for as long as the user picks Retry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders
{
	public partial class MarketOrdersPane : DockContent
	{
		/// <summary>
		/// Hidden stops the WinForms designer from serializing the list into designer code; the
		/// value is only set at runtime.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> HistoricSellOrders
		{
			get { return _historicSellOrders; }
			set { SetHistoricSellOrders(value); }
		}

		/// <summary>
		/// Replaces the historic sell list, clears any selection and filter, and shows the most
		/// recently updated orders first.
		/// </summary>
		private void SetHistoricSellOrders(List<MarketOrdersModel> historicBuyOrders)
		{
			historicSellListView.SuspendLayout();
			this._historicSellOrders = historicBuyOrders;
			historicSellListView.ResetColumnFiltering();
			historicSellListView.SelectedIndex = -1;
			historicSellListView.SetObjects(historicBuyOrders);
			historicSellListView.Sort(oldSellLastUpdatedColumn, SortOrder.Descending);
			historicSellListView.AutoResizeColumns();
			historicSellListView.ResumeLayout();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> HistoricBuyOrders
		{
			get { return _historicBuyOrders; }
			set { SetHistoricBuyOrders(value); }
		}

		/// <summary>
		/// Same steps as the historic sell setter, sorted by the buy view's last-updated column,
		/// newest first.
		/// </summary>
		private void SetHistoricBuyOrders(List<MarketOrdersModel> historicBuyOrders)
		{
			historicBuyListView.SuspendLayout();
			this._historicBuyOrders = historicBuyOrders;
			historicBuyListView.ResetColumnFiltering();
			historicBuyListView.SelectedIndex = -1;
			historicBuyListView.SetObjects(historicBuyOrders);
			historicBuyListView.Sort(oldBuyLastUpdatedColumn, SortOrder.Descending);
			historicBuyListView.AutoResizeColumns();
			historicBuyListView.ResumeLayout();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> BuyOrders
		{
			get { return _buyOrders; }
			set { SetBuyOrders(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> SellOrders
		{
			get { return _sellOrders; }
			set { SetSellOrders(value); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> AllBuyOrders
		{
			get { return _allBuyOrders; }
			set { SetAllBuyOrders(value); }
		}

		/// <summary>
		/// Rebuilds the market-wide buy list and keeps the character's selected buy order
		/// highlighted in it.
		/// </summary>
		private void SetAllBuyOrders(List<MarketOrdersModel> allBuyOrders)
		{
			// This is a reference comparison, so assigning the same list instance again skips the
			// rebuild even if its contents changed.
			if (_allBuyOrders == allBuyOrders)
				return;

			this.buyOrdersMarketLV.SuspendLayout();
			this._allBuyOrders = allBuyOrders;
			buyOrdersMarketLV.ResetColumnFiltering();
			buyOrdersMarketLV.SetObjects(allBuyOrders);
			// select current myOrder
			if (allBuyOrders == null || _selectedBuyOrder == null)
			{
				buyOrdersMarketLV.SelectedIndex = -1;
			}
			else
			{
				// The match is by OrderId, not by reference. If no order has that id, FindMyOrder
				// returns null and that null is passed to SelectObject.
				var selectedOrder = FindMyOrder(this.AllBuyOrders, this._selectedBuyOrder.OrderId);
				buyOrdersMarketLV.SelectObject(selectedOrder);
			}
			// Buy orders are sorted by price, highest first, so the top bid comes first; the sell
			// list below sorts lowest first for the same reason.
			this.buyOrdersMarketLV.Sort(allBuyPriceColumn, SortOrder.Descending);
			buyOrdersMarketLV.AutoResizeColumns();

			buyOrdersMarketLV.ResumeLayout();
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> AllSellOrders
		{
			get { return _allSellOrders; }
			set { SetAllSellOrders(value); }
		}

		private void SetAllSellOrders(List<MarketOrdersModel> allSellOrders)
		{
			if (_allSellOrders == allSellOrders)
				return;

			this.sellOrdersMarketLV.SuspendLayout();
			this._allSellOrders = allSellOrders;
			sellOrdersMarketLV.ResetColumnFiltering();
			sellOrdersMarketLV.SetObjects(allSellOrders);
			// select current myOrder
			if (allSellOrders == null || _selectedSellOrder == null)
			{
				sellOrdersMarketLV.SelectedIndex = -1;
			}
			else
			{
				var selectedOrder = FindMyOrder(this.AllSellOrders, this._selectedSellOrder.OrderId);
				sellOrdersMarketLV.SelectObject(selectedOrder);
			}
			this.sellOrdersMarketLV.Sort(allSellPriceColumn, SortOrder.Ascending);
			sellOrdersMarketLV.AutoResizeColumns();

			sellOrdersMarketLV.ResumeLayout();
		}

		/// <summary>
		/// Linear scan that returns the first order with the given id, or null when none matches.
		/// Callers check the list for null first, because a null list would throw in the foreach.
		/// </summary>
		MarketOrdersModel FindMyOrder(List<MarketOrdersModel> orderList, long orderId)
		{
			foreach (var marketOrder in orderList)
			{
				if (marketOrder.OrderId == orderId)
					return marketOrder;
			}
			return null;
		}

		private void SetBuyOrders(List<MarketOrdersModel> buyOrders)
		{
			// _currentCharId comes from the first order's issuer and is -1 for a null or empty
			// list. IssuedBy.Value throws if that first order has no issuer.
			if (buyOrders == null || buyOrders.Count == 0)
			{
				_currentCharId = -1;
			}
			else
			{
				_currentCharId = buyOrders[0].IssuedBy.Value;
			}
			buyOrdersListView.SuspendLayout();
			this._buyOrders = buyOrders;
			buyOrdersListView.ResetColumnFiltering();
			buyOrdersListView.SelectedIndex = -1;
			buyOrdersListView.SetObjects(buyOrders);
			buyOrdersListView.Sort(typeNameColumn, SortOrder.Ascending);
			buyOrdersListView.AutoResizeColumns();
			buyOrdersListView.ResumeLayout();
		}

		private void SetSellOrders(List<MarketOrdersModel> sellOrders)
		{
			this.sellOrdersListView.SuspendLayout();
			this._sellOrders = sellOrders;
			sellOrdersListView.ResetColumnFiltering();
			sellOrdersListView.SelectedIndex = -1;
			sellOrdersListView.SetObjects(sellOrders);
			sellOrdersListView.Sort(sellTypeNameColumn, SortOrder.Ascending);
			sellOrdersListView.AutoResizeColumns();
			sellOrdersListView.ResumeLayout();
		}

		/// <summary>
		/// The finally block runs on every pass, including the one that breaks, so the button is
		/// restored each time and disabled again on retry. Exceptions other than EsiException leave
		/// the async void handler unhandled.
		/// </summary>
		private async void RefreshOrdersButton_Click(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
                    refreshOrdersButton.Enabled = false;
					refreshOrdersButton.Text = "updating...";
					await _presenter.RefreshCharacterOrders();
					break;
				}
				catch (EsiSharp.EsiException esiError)
				{
					if (UI.Utils.EsiErrorUiHelper.RetryMessageBox(this, esiError) != DialogResult.Retry)
						break;
				}
				finally
				{
					refreshOrdersButton.Text = "Refresh Orders";
					refreshOrdersButton.Enabled = true;
				}
			}
		}

		private async void sellMarketRefreshButton_Click(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
					sellMarketRefreshButton.Enabled = false;
					sellMarketRefreshButton.Text = "updating...";

					// SelectedObject is null when no row is selected, and that null is passed to
					// the presenter unchanged.
					var selectedOrder = sellOrdersListView.SelectedObject as MarketOrdersModel;
					await _presenter.UpdateSellRegionalMarket(selectedOrder);
					break;
				}
				catch (EsiSharp.EsiException esiError)
				{
					if (UI.Utils.EsiErrorUiHelper.RetryMessageBox(this, esiError) != DialogResult.Retry)
						break;
				}
				finally
				{
					sellMarketRefreshButton.Text = "Refresh Market";
					sellMarketRefreshButton.Enabled = true;
				}
			}
		}

		private async void buyMarketRefreshButton_Click(object sender, EventArgs e)
		{
			while (true)
			{
				try
				{
					buyMarketRefreshButton.Enabled = false;
					buyMarketRefreshButton.Text = "updating...";
					var selectedOrder = buyOrdersListView.SelectedObject as MarketOrdersModel;
					await _presenter.UpdateBuyRegionalMarket(selectedOrder);
					break;
				}
				catch (EsiSharp.EsiException esiError)
				{
					if (UI.Utils.EsiErrorUiHelper.RetryMessageBox(this, esiError) != DialogResult.Retry)
						break;
				}
				finally
				{
					buyMarketRefreshButton.Text = "Refresh Market";
					buyMarketRefreshButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// This handler has no retry loop. The finally block resizes both order views and restores
		/// the button whether the analysis finished or threw.
		/// </summary>
		private async void analyzeButton_Click(object sender, EventArgs e)
		{
			analyzeButton.Enabled = false;
			analyzeButton.Text = "analyzing...";
			try
			{
				await _presenter.AnalyzeOrders();
			}
			finally
			{
				this.buyOrdersListView.AutoResizeColumns();
				this.sellOrdersListView.AutoResizeColumns();

				analyzeButton.Text = "Analyze Orders";
				analyzeButton.Enabled = true;
			}
		}

		#region Presenter Calls

		private async void BuyOrdersListView_SelectionChanged(object sender, EventArgs e)
		{
			// Repeated SelectionChanged events for the same object are ignored. The field is
			// updated before the await, so a list rebuild that happens during the presenter call
			// already sees the new choice for reselection.
			if (buyOrdersListView.SelectedObject == _selectedBuyOrder)
				return;
			_selectedBuyOrder = buyOrdersListView.SelectedObject as MarketOrdersModel;
			await _presenter.BuyOrderSelected(_selectedBuyOrder, false);
		}

		private async void SellOrdersListView_SelectionChanged(object sender, EventArgs e)
		{
			if (sellOrdersListView.SelectedObject == _selectedSellOrder)
				return;
			_selectedSellOrder = sellOrdersListView.SelectedObject as MarketOrdersModel;
			await _presenter.SellOrderSelected(_selectedSellOrder, false);
		}

		private async void BuyOrdersMarketLV_SelectionChanged(object sender, EventArgs e)
		{
			if (buyOrdersMarketLV.SelectedObject == selectedMarketBuyOrder)
				return;

			// The raw object is stored for the next duplicate check. The trade options panel is
			// refreshed only after the presenter has finished handling the selected market order.
			selectedMarketBuyOrder = buyOrdersMarketLV.SelectedObject;
			await _presenter.BuyMarketOrderSelected(buyOrdersMarketLV.SelectedObject as MarketOrdersModel);
			this.buyTradeOptionsPanel.RefreshTradeOptions();
		}

		/// <summary>
		/// Despite its name, this handler reads sellOrdersMarketLV, the market-wide sell view. It
		/// mirrors the buy market handler.
		/// </summary>
		private async void SellOrdersListView_SelectionChanged1(object sender, EventArgs e)
		{
			if (sellOrdersMarketLV.SelectedObject == selectedMarketSellOrder)
				return;
			selectedMarketSellOrder = sellOrdersMarketLV.SelectedObject;
			await _presenter.SellMarketOrderSelected(sellOrdersMarketLV.SelectedObject as MarketOrdersModel);
			this.sellTradeOptionsPanel.RefreshTradeOptions();
		}

		#endregion


		/// <summary>
		/// Forwards a change of the buy panel's history range so the presenter can recompute buy
		/// statistics.
		/// </summary>
		private async void buyTradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
		{
			await _presenter.BuyStatisticsRangeChanged();
		}

		private async void sellTradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
		{
			await _presenter.SellStatisticsRangeChanged();
		}

		/// <summary>
		/// Owner-drawn tooltip with the standard background and border, and text wrapped at word
		/// breaks.
		/// </summary>
		private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
		{
			e.DrawBackground();
			e.DrawBorder();
			e.DrawText(TextFormatFlags.WordBreak);
		}

		/// <summary>
		/// Components are disposed only on an explicit Dispose, not when called from a finalizer.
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
}
