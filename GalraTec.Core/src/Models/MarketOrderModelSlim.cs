/*
 * A compact internal market order record with the location, type, side, timing, range, price and
 * volume fields. It has none of the owner, display or comparison members of MarketOrdersModel.
 */
using EsiSharp;

namespace GalraTec.Core.Models
{
    internal class MarketOrderModelSlim
    {
        internal long OrderId;
        internal long LocationId;
        internal int SystemId;
        internal int RegionId;
        internal int TypeId;
        internal bool IsBuyOrder;
        internal DateTime Issued;
        internal int Duration;
        internal RangeEnum Range;
        internal double Price;
        internal int MinVolume;
        internal int VolumeTotal;
        internal int VolumeRemain;
    }
}
