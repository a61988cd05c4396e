/*
 * Tree node for one region-trade row, nested through MyTreeNode of its own type. It carries
 * identifiers, display fields, icon and check state, and market figures such as demand, supply,
 * prices, profit, ROI and shipping cost. Base holds an untyped value that BaseInt reads and writes
 * as a nullable int.
 */
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Trader
{
    public sealed class RegionTraderTreeNode : MyTreeNode<RegionTraderTreeNode>
    {
        internal bool HasIcon;
        /// <summary>
        /// Starts at -1 until an index is assigned.
        /// </summary>
        internal int IconIndex = -1;
        internal CheckState CheckState;

        internal long OrderId;
        internal int SystemId;
        internal long LocationId;
        internal int TypeId;

        public Color SecurityColor;
        public float? SecurityGroup;
        public string Name;
        internal object Base;

        /// <summary>
        /// The getter's unboxing cast returns null for a null Base, but throws InvalidCastException
        /// if Base holds any non-int value.
        /// </summary>
        internal int? BaseInt
        {
            get
            {
                return (int?)Base;
            }
            set
            {
                Base = value;
            }
        }

        public double PurchaseDemand;
        public double SourceUnits;
        public double DailyDemand;
        public double TargetSupplyUnits;
        public double TargetDaysOfSupply;
        public long Assets;
        public long ActiveOrders;
        public long InTransit;
        public double SourceAvgPrice;
        public double TargetNowPrice;
        public double TargetPeriodPrice;
        public double TargetNowProfit;
        public double TargetPeriodProfit;
        public double CapitalRequired;
        public double RoiNow;
        public double RoiPeriod;
        /// <summary>
        /// Unlike the other figures this is nullable, so an absent value stays distinct from zero.
        /// </summary>
        public double? IskPerM3;
        public double Volume;
        public double ShippingCost;
        public double ItemCount;
        public string Group;
        public string Category;

        public double TargetLowPrice;
        public double TargetHiPrice;
        public bool LowPriceFlag;
        public bool HiPriceFlag;
        public double NowSpread;
        public float NowMargin;
        public string Region;
    }
}
