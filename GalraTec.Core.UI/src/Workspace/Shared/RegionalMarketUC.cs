/*
 * Shows one item's regional market orders in a virtual, filterable list. The buy variant sorts
 * prices from high to low and gains Range and Min volume columns. The constructor that takes isBuy
 * wires every column's getter and converter, the styling, and the row, cell and sort handlers.
 * Assigning Orders replaces the list contents and re-sorts by price. Clicking the Units header
 * sorts on remaining volume instead.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Workspace.MarketOrders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared
{
    public partial class RegionalMarketUC : UserControl
    {
        private bool _isBuy;
        /// <summary>
        /// Initial price sort direction: ascending for sell orders, switched to descending for buy
        /// orders so the highest price is on top.
        /// </summary>
        private SortOrder _sortOrder = SortOrder.Ascending;
        private List<MarketOrdersModel>? _orders;

        /// <summary>
        /// Only builds the designer layout. A call to new RegionalMarketUC() binds here rather than
        /// to the isBuy overload, so getters, converters and event handlers stay unset.
        /// </summary>
        public RegionalMarketUC()
        {
            InitializeComponent();
        }

        public RegionalMarketUC(bool isBuy = false)
        : this()
        {
            this._isBuy = isBuy;

            // Puts Units first with the hidden Remain column beside it, and gives Issued the
            // display index Location has.
            olvQuantityColumn.DisplayIndex = 0;
            olvRemainVolColumn.DisplayIndex = 1;
            olvIssuedColumn.DisplayIndex = olvLocationColumn.DisplayIndex;

            // A row that is not a MarketOrdersModel yields null in every cell.
            olvRemainVolColumn.AspectGetter = x => (x as MarketOrdersModel)?.VolumeRemain;
            olvQuantityColumn.AspectGetter = x => (x as MarketOrdersModel)?.Quantity;
            olvPriceColumn.AspectGetter = x => (x as MarketOrdersModel)?.Price;
            olvSecurityColumn.AspectGetter = x => (x as MarketOrdersModel)?.SecurityGroup;
            olvLocationColumn.AspectGetter = x => (x as MarketOrdersModel)?.Location;
            olvExpiresInColumn.AspectGetter = x => (x as MarketOrdersModel)?.ExpiresIn;
            olvIssuedColumn.AspectGetter = x => (x as MarketOrdersModel)?.Issued;
            olvLastUpdatedColumn.AspectGetter = x => (x as MarketOrdersModel)?.LastUpdated;

            olvExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
            olvLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;

            if (isBuy)
            {
                _sortOrder = SortOrder.Descending;
                OLVColumn olvRangeColumn = new OLVColumn
                {
                    AspectName = "Range",
                    MinimumWidth = 50,
                    Text = "Range",
                    DisplayIndex = olvLocationColumn.DisplayIndex + 1,
                    AspectGetter = x => (x as MarketOrdersModel)?.Range,
                    AspectToStringConverter = MarketOrdersUtil.RangeAspectConverter
                };

                // Hidden by default and present only in the buy variant.
                OLVColumn olvMinVolumeColumn = new OLVColumn
                {
                    AspectName = "MinVolume",
                    IsVisible = false,
                    MinimumWidth = 50,
                    Text = "Min volume",
                    AspectGetter = x => (x as MarketOrdersModel)?.MinVolume,
                    TextAlign = HorizontalAlignment.Right
                };

                regionMarketListView.AllColumns.Add(olvRangeColumn);
                regionMarketListView.AllColumns.Add(olvMinVolumeColumn);
            }

            SetStyle(StyleManager.Get.CurrentStyleTable);

            // Cell format events must be on for FormatCell to fire, and the Sec cell colouring
            // depends on that handler.
            regionMarketListView.UseCellFormatEvents = true;
            regionMarketListView.FormatRow += RegionMarketListView_FormatRow;
            regionMarketListView.FormatCell += RegionMarketListView_FormatCell;
            regionMarketListView.BeforeSorting += RegionMarketListView_BeforeSorting;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketOrdersModel>? Orders
        {
            get => _orders;
            set
            {
                // Reference check: assigning the same list instance again, even after changing its
                // contents, leaves the view untouched.
                if (_orders == value)
                {
                    return;
                }

                _orders = value;
                regionMarketListView.SuspendLayout();
                regionMarketListView.ClearObjects();
                regionMarketListView.ResetColumnFiltering();          // clear away any filters that were left in place
                regionMarketListView.SetObjects(value);                             // "regionMarketListView" is FastOLV, this is required
                // Price order follows _sortOrder: sell orders at 5.00, 5.10 and 5.25 list top to
                // bottom in that order, and buy orders are reversed. Issued descending is then set
                // as the secondary sort for ties.
                regionMarketListView.Sort(olvPriceColumn, _sortOrder);
                regionMarketListView.SecondarySortColumn = olvIssuedColumn;
                regionMarketListView.SecondarySortOrder = SortOrder.Descending;
                regionMarketListView.AutoResizeColumns();
                regionMarketListView.ResumeLayout();
            }
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.ObjectListViewStyle(regionMarketListView, false);
        }

        private void RegionMarketListView_FormatRow(object? sender, FormatRowEventArgs e)
        {
            if (e.Model is not MarketOrdersModel order)
            {
                return;
            }

            // Only rows that carry an issuer or a corporation are recoloured, gray when State has
            // a value and aqua otherwise. Other rows keep the style colour.
            if (order.IssuedBy.HasValue || order.CorporationId.HasValue)
            {
                e.Item.ForeColor = order.State.HasValue ? Color.Gray : Color.Aqua;
            }
        }

        private void RegionMarketListView_FormatCell(object? sender, FormatCellEventArgs e)
        {
            // Only the Sec cell gets a per-order colour.
            if (e.Column != olvSecurityColumn)
            {
                return;
            }

            if (e.Model is not MarketOrdersModel order)
            {
                return;
            }

            e.SubItem.ForeColor = order.SecurityColor;
        }

        private void RegionMarketListView_BeforeSorting(object? sender, BeforeSortingEventArgs e)
        {
            if (e.ColumnToSort != olvQuantityColumn)
            {
                return;
            }

            // Sorts by remaining volume in the requested direction, and setting Handled stops the
            // library's own sort on Quantity.
            regionMarketListView.Sort(olvRemainVolColumn, e.SortOrder);
            e.Handled = true;
        }
    }
}
