/*
 * Holds one scan of buy or sell orders for a type at a location: units, high, low and average
 * price, order count and ISK value.
 */
namespace GalraTec.Core.Models;

internal class TradeStatsImportModel
{
    internal long LocationId;
    internal int RegionId;
    internal int TypeId;
    internal bool IsBuyOrder;
    internal bool HasGone;
    internal DateTime ScanDate;

    internal long Units;
    internal double High;
    internal double Low;
    internal double Avg;
    internal int OrderNum;
    internal double IskValue;
}
