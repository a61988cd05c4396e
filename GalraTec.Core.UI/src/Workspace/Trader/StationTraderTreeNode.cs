/*
 * Holds one row of the station trading view as plain fields: an item's id and name, its security
 * and market figures, prices, profits, ratios and price flags, plus display state for its check
 * box and icon. The class computes nothing, so whoever builds a node sets every value.
 */
using GalraTec.Core;
using GalraTec.Core.UI.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Trader
{
    public sealed class StationTraderTreeNode : MyTreeNode<StationTraderTreeNode>
    {
        /// <summary>
        /// CheckState and TypeId are internal, unlike the data fields, so only code in this
        /// assembly can read or set a row's check state and item id.
        /// </summary>
        internal CheckState CheckState;
        internal int TypeId;
        public Color SecurityColor;
        public float? SecurityGroup;
        public string Name;
        public double PurchaseDemand;
        public double DailyBuyUnits;
        public double DailySellUnits;
        public double DailyTradable;
        public double BuyvSellRatio;
        public double RegionAvgTradeVol;
        public double MarketRegionShare;
        public double TargetSupplyUnits;
        public double TargetDaysOfSupply;
        public long Assets;
        public long ActiveBuyUnits;
        public long ActiveSellUnits;
        public double SourceNowBuyPrice;
        public double TargetNowSellPrice;
        public double TargetPeriodPrice;
        public double TargetNowProfit;
        public double TargetPeriodProfit;
        public double CapitalRequired;
        public double RoiNow;
        public double RoiPeriod;
        public double Volume;
        public string Group;
        public string Category;
        public double TargetLowPrice;
        public double TargetHiPrice;
        public bool LowPriceFlag;
        public bool HiPriceFlag;
        public double NowSpread;
        public float NowMargin;

        /// <summary>
        /// IconIndex starts at -1, which is outside any image list's valid index range, so a new
        /// node names no image until code assigns one.
        /// </summary>
        internal bool HasIcon = true;
        internal int IconIndex = -1; 
        /// <summary>
        /// Readonly and set here, so every node carries the same text "Open" and it cannot change
        /// after construction.
        /// </summary>
        public readonly string OpenInGame = "Open";
    }
}
