/*
 * Shows MarketOrders as rows of a details ListView. Each setter (SortByPrice, IsBuyOrders,
 * MarketOrders) calls RefreshList, which rebuilds every row. ShowStatisticsColumns adds or removes
 * four stored headers. RefreshList writes the four statistics cells only while those headers are
 * shown, so cells stay aligned with columns. A label laid over the list appears whenever there are
 * no rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GalraTec.Core.Models;

namespace GalraTec.Controls
{
	/// <summary>
	/// A list of the market orders one can trade against: location, price, quantity, range and
	/// expiry, plus the 180-day statistics columns when ShowStatisticsColumns(true) is called. Buy
	/// orders sort by price from the highest, sell orders from the lowest; with SortByPrice off both
	/// sort by remaining volume, largest first. EmptyListMessage stands in place of an empty list.
	/// </summary>
	public class TradeOptionsList : UserControl
	{
		private readonly ListView _listView;
		private readonly Label _emptyLabel;
		/// <summary>
		/// Kept as objects so they can be removed and added back. _historicColumn is the first of
		/// them, and index 1 is the days column that IsBuyOrders renames.
		/// </summary>
		private readonly ColumnHeader[] _statisticsColumns;
		private readonly ColumnHeader _historicColumn;
		private List<MarketOrdersModel> _orders;
		private bool _sortByPrice;
		private bool _isBuyOrders;
		private bool _showStatistics;

		public TradeOptionsList()
		{
			_listView = new ListView
			{
				Dock = DockStyle.Fill,
				View = View.Details,
				FullRowSelect = true,
				HideSelection = false,
				BorderStyle = BorderStyle.None,
				HeaderStyle = ColumnHeaderStyle.Nonclickable,
				BackColor = Color.Black,
				ForeColor = Color.WhiteSmoke
			};
			// RefreshList adds the sub-items of each row in this column order.
			_listView.Columns.Add("Location", 260);
			_listView.Columns.Add("Price", 110, HorizontalAlignment.Right);
			_listView.Columns.Add("Quantity", 110, HorizontalAlignment.Right);
			_listView.Columns.Add("Range", 80);
			_listView.Columns.Add("Expires In", 80, HorizontalAlignment.Right);
			_historicColumn = new ColumnHeader { Text = "Period High", Width = 100, TextAlign = HorizontalAlignment.Right };
			_statisticsColumns =
			[
				_historicColumn,
				new ColumnHeader { Text = "Days Above", Width = 80, TextAlign = HorizontalAlignment.Right },
				new ColumnHeader { Text = "Avg. Price", Width = 100, TextAlign = HorizontalAlignment.Right },
				new ColumnHeader { Text = "Avg. Volume", Width = 90, TextAlign = HorizontalAlignment.Right },
			];

			_emptyLabel = new Label
			{
				Dock = DockStyle.Fill,
				TextAlign = ContentAlignment.MiddleCenter,
				ForeColor = Color.Silver,
				BackColor = Color.Transparent
			};
			Controls.Add(_listView);
			Controls.Add(_emptyLabel);
			// The label is on top and covers the list while it is visible, so RefreshList hides it
			// whenever there are rows.
			_emptyLabel.BringToFront();
		}

		[DefaultValue(false)]
		public bool SortByPrice
		{
			get => _sortByPrice;
			set { _sortByPrice = value; RefreshList(); }
		}

		[DefaultValue(false)]
		public bool IsBuyOrders
		{
			get => _isBuyOrders;
			set
			{
				_isBuyOrders = value;
				_historicColumn.Text = value ? "Period Low" : "Period High";
				_statisticsColumns[1].Text = value ? "Days Below" : "Days Above";
				RefreshList();
			}
		}

		public string EmptyListMessage
		{
			get => _emptyLabel.Text;
			set => _emptyLabel.Text = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<MarketOrdersModel> MarketOrders
		{
			get => _orders;
			set { _orders = value; RefreshList(); }
		}

		public void ShowStatisticsColumns(bool show)
		{
			// A repeated call with the same value returns early, so the headers are added or
			// removed only once per change.
			if (show == _showStatistics)
				return;
			_showStatistics = show;
			_listView.BeginUpdate();
			foreach (var column in _statisticsColumns)
			{
				if (show)
					_listView.Columns.Add(column);
				else
					_listView.Columns.Remove(column);
			}
			_listView.EndUpdate();
			// Rebuilds the rows so they gain or lose their four statistics cells to match the new
			// columns.
			RefreshList();
		}

		/// <summary>
		/// Fills the list again from MarketOrders.
		/// </summary>
		public void RefreshList()
		{
			_listView.BeginUpdate();
			_listView.Items.Clear();
			if (_orders != null)
			{
				// The sort builds a new sequence and leaves _orders in its order. Example with
				// prices 5, 3 and 9: sell orders list 3, 5, 9, and buy orders list 9, 5, 3. With
				// SortByPrice off, both sort by VolumeRemain, largest first.
				IEnumerable<MarketOrdersModel> sorted = !_sortByPrice
					? _orders.OrderByDescending(o => o.VolumeRemain)
					: _isBuyOrders ? _orders.OrderByDescending(o => o.Price) : _orders.OrderBy(o => o.Price);
				foreach (var order in sorted)
				{
					// The location falls back to the region, then to empty text. Tag keeps the
					// order itself on the row.
					var item = new ListViewItem(order.Location ?? order.Region ?? string.Empty) { Tag = order };
					item.SubItems.Add(order.Price.ToString("N2"));
					// Shows the given Quantity text if there is one, otherwise VolumeRemain with
					// thousands separators.
					item.SubItems.Add(order.Quantity ?? order.VolumeRemain.ToString("N0"));
					item.SubItems.Add(order.RangeText);
					// One day or more shows whole days, cut down, so 2.7 days gives "2d". Less
					// than a day shows hours, clamped at 0, so half a day gives "12h" and a past
					// expiry gives "0h".
					item.SubItems.Add(order.ExpiresIn.TotalDays >= 1 ? $"{(int)order.ExpiresIn.TotalDays}d" : $"{Math.Max(0, (int)order.ExpiresIn.TotalHours)}h");
					if (_showStatistics)
					{
						item.SubItems.Add(order.HistoricMax?.ToString("N2") ?? string.Empty);
						// The ratio shows as a percentage with no decimals, so 0.85 shows as 85
						// percent in the current culture's format.
						item.SubItems.Add(order.PriceRatio.HasValue ? order.PriceRatio.Value.ToString("P0") : string.Empty);
						item.SubItems.Add(order.AvgPrice?.ToString("N2") ?? string.Empty);
						item.SubItems.Add(order.AvgVol?.ToString("N0") ?? string.Empty);
					}
					_listView.Items.Add(item);
				}
			}
			_listView.EndUpdate();
			// The message also shows when MarketOrders is null, since no rows were added.
			_emptyLabel.Visible = _listView.Items.Count == 0;
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			// Keeps the overlay label in the control's background colour.
			_emptyLabel.BackColor = BackColor;
		}
	}
}
