/*
 * Fills historic market statistics on buy and sell order rows and supplies text converters for the
 * expiry, range and last-updated columns of ObjectListView lists. UpdateMarketStatistics turns the
 * chosen statistics range into a day window, asks the business layer to refresh each region's
 * history, then reads per-region aggregates back onto each row. The sell and buy passes share one
 * set of refreshed regions, so a region already refreshed for sell rows is not refreshed again for
 * buy rows. The converters are static delegates that return null for values of the wrong type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

/// <summary>
/// Util class that containes business logic shared accross multiple
/// modules.
/// </summary>
static class MarketOrdersUtil
{
    /// <summary>
    /// Sell rows get the regional maximum price and the share of days the history stayed above the
    /// row's price. Buy rows get the minimum and the share of days below. Both get average trade
    /// volume and price. A null list is skipped, and a window of zero or fewer days clears the four
    /// fields instead. Rows are changed in place.
    /// </summary>
    internal static async Task UpdateMarketStatistics(int typeId,
                                                      Shared.MarketStatisticsRange statisticsRange,
                                                      List<MarketOrdersModel> sellOptions,
                                                      List<MarketOrdersModel> buyOptions)
    {
        BusinessLogic business = AppState.Get.Business;
        // The range enum's numeric value is used directly as a day count; a value of 30 starts the
        // window 30 days before the current UTC time.
        int days = (int)statisticsRange;
        DateTime now = DateTime.UtcNow;
        DateTime pastDays = now.AddDays(-days);

        // hashset to record the regions we have already updated
        HashSet<int> updatedRegions = [];

        if (sellOptions != null)
        {
            if (days > 0)
            {
                foreach (MarketOrdersModel sellOption in sellOptions)
                {
                    // Rows with region 0 are skipped and keep whatever statistics they held
                    // before.
                    if (sellOption.RegionId != 0)
                    {
                        // A region is added only after its refresh succeeds. When the refresh
                        // throws EsiException, a later row in the same region tries again, and the
                        // reads below still run on whatever history is stored.
                        if (!updatedRegions.Contains(sellOption.RegionId))
                        {
                            try
                            {
                                // update historic market statistics
                                await business.UpdateMarketStatistics(sellOption.RegionId, typeId).ConfigureAwait(false);

                                // add region to list so we only update each region once
                                updatedRegions.Add(sellOption.RegionId);
                            }
                            catch (EsiException)
                            {
                                // do nothing, we just do not have data for this region
                            }
                        }

                        //gets the market highest price in this region
                        double? max = business.GetHistoricRegionMaxPrice(sellOption.RegionId, typeId, pastDays);
                        // The day count is cast to float? before dividing, so the result is
                        // fractional: 12 days above the price in a 30-day window gives 0.4.
                        // Because days is above zero here, the division cannot be by zero. The
                        // ratio is null when there is no historic maximum or the price is NaN.
                        float? ratio = max != null && !double.IsNaN(sellOption.Price)
                                     ? (float?)business.GetHistoricRegionDaysAbove(sellOption.RegionId, typeId, sellOption.Price, pastDays) / days
                                     : null;
                        sellOption.PriceRatio = ratio;
                        sellOption.HistoricMax = max;

                        //gets the region average order size
                        double? avgVol = business.GetHistoricRegionAvgTradeVolume(sellOption.RegionId, typeId, pastDays);
                        double? avgPrice = business.GetHistoricRegionAvgTradePrice(sellOption.RegionId, typeId, pastDays);
                        sellOption.AvgVol = avgVol;
                        sellOption.AvgPrice = avgPrice;
                    }
                }
            }
            else
            {
                foreach (MarketOrdersModel sellOption in sellOptions)
                {
                    sellOption.PriceRatio = null;
                    sellOption.HistoricMax = null;
                    sellOption.AvgVol = null;
                    sellOption.AvgPrice = null;
                }
            }
        }

        if (buyOptions != null)
        {
            if (days > 0)
            {
                foreach (MarketOrdersModel sellOption in buyOptions)
                {
                    if (sellOption.RegionId != 0)
                    {
                        if (!updatedRegions.Contains(sellOption.RegionId))
                        {
                            try
                            {
                                // update historic market statistics
                                await business.UpdateMarketStatistics(sellOption.RegionId, typeId).ConfigureAwait(false);

                                // add region to list so we only update each region once
                                updatedRegions.Add(sellOption.RegionId);
                            }
                            catch (EsiException)
                            {
                                // do nothing, we just do not have data for this region
                            }
                        }

                        // get min price in this region
                        double? max = business.GetHistoricRegionMinPrice(sellOption.RegionId, typeId, pastDays);
                        // Same ratio as the sell side but counting days below the buy price, e.g.
                        // 6 of 30 days gives 0.2.
                        float? ratio = max != null && !double.IsNaN(sellOption.Price)
                                     ? (float?)business.GetHistoricRegionDaysBelow(sellOption.RegionId, typeId, sellOption.Price, pastDays) / days
                                     : null;
                        sellOption.PriceRatio = ratio;
                        // For buy rows HistoricMax holds the regional minimum price.
                        sellOption.HistoricMax = max;

                        //gets the region average order size
                        sellOption.AvgVol = business.GetHistoricRegionAvgTradeVolume(sellOption.RegionId, typeId, pastDays);
                        sellOption.AvgPrice = business.GetHistoricRegionAvgTradePrice(sellOption.RegionId, typeId, pastDays);
                    }
                }
            }
            else
            {
                foreach (MarketOrdersModel sellOption in buyOptions)
                {
                    sellOption.PriceRatio = null;
                    sellOption.HistoricMax = null;
                    sellOption.AvgVol = null;
                    sellOption.AvgPrice = null;
                }
            }
        }
    }

    /// <summary>
    /// Negative spans get a "- " prefix and are then printed by magnitude. Whole days appear only
    /// when there is at least one, and seconds are dropped. Minus 1 day 2 hours 5 minutes becomes
    /// "- 1d 02:05", and 45 minutes becomes "00:45". TimeSpan.MaxValue returns null, the same as a
    /// non-TimeSpan value.
    /// </summary>
    internal static AspectToStringConverterDelegate ExpiresAspectConverter = data =>
    {
        if (data is not TimeSpan ts)
            return null;

        if (ts == TimeSpan.MaxValue)
            return null;

        StringBuilder sb = new();

        if (ts < TimeSpan.Zero)
            sb.Append("- ");

        ts = ts.Duration();
        if (ts.Days >= 1)
            sb.Append($"{ts.Days}d ");

        sb.Append($"{ts.Hours:00}:{ts.Minutes:00}");

        return sb.ToString();
    };

    internal static AspectToStringConverterDelegate RangeAspectConverter = data =>
    {
        if (data is not RangeEnum range)
            return null;

        // Non-RangeEnum values return null; otherwise the text comes from the library's lookup
        // table.
        return EsiSharp.MarketOrder.RangeValueToString[range];
    };

    /// <summary>
    /// Age is measured against the current UTC time. From one day up, TotalDays is rounded, so 1
    /// day 18 hours shows "2d ago". Below a day, the largest non-zero unit of hours, minutes or
    /// seconds is shown, so 3 hours 40 minutes gives "3h ago". A time in the future gives a
    /// negative span, which falls through to the seconds case.
    /// </summary>
    internal static AspectToStringConverterDelegate LastUpdatedAspectConverter = data =>
    {
        if (data is not DateTime dateTime)
            return null;

        TimeSpan s = DateTime.UtcNow.Subtract(dateTime);

        if (s.Days >= 1)
            return $"{s.TotalDays:0}d ago";

        if (s.Hours > 0)
            return $"{s.Hours}h ago";

        if (s.Minutes > 0)
            return $"{s.Minutes}m ago";

        return $"{s.Seconds}s ago";
    };
}
