/*
 * One market choice with owner, system and region names and buy or sell visibility flags. BuySell
 * turns the internal order-side flag into "Buy" or "Sell", and ToString shows DisplayName.
 */
namespace GalraTec.Core.Models
{
    public class MarketOptionModel
    {
        internal long MarketId;
        public string FullName;
        public string DisplayName;
        public int OwnerId;
        public string Owner;
        internal bool BuyOrders;
        internal int SystemId;
        public string System;
        internal int RegionId;
        public string Region;
        public bool ShowInBuy;
        public bool ShowInSell;
        internal bool Locked;
        public string BuySell => BuyOrders ? "Buy" : "Sell";
        /// <summary>
        /// Folds negative ids into non-negative sort keys: 7 stays 7, -1 becomes 0 and -5 becomes
        /// 4.
        /// </summary>
        public long SortOrder => MarketId >= 0 ? MarketId : -MarketId - 1;

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
