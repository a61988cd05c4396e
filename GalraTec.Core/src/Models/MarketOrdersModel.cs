/*
 * One market order with display helpers. Expiry and age are computed when Issued, Duration or
 * LastUpdated is set, not when they are read, so they reflect the clock at that moment. Status,
 * Quantity and the hub price columns are derived on each read from State, volumes and HubPrices.
 * Update copies the changing fields from a newer copy of the same order, and the security values
 * come from SystemSecurityCache.
 */
using EsiSharp;

using GalraTec.Core.Cache;

using System.Drawing;


namespace GalraTec.Core.Models
{
    public class MarketOrdersModel
    {
        /// <summary>
        /// Backing fields for Issued and Duration; Expires reads both of them directly.
        /// </summary>
        private DateTime _issued;
        private int _duration;
        private DateTime? _lastUpdated;
        public double? HistoricMax;
        public float? PriceRatio;
        public double? AvgVol;
        public double? AvgPrice;
        public string TypeName { get; internal set; }
        public string Location { get; internal set; }
        public string Region { get; internal set; }
        public long OrderId { get; internal set; }
        public long LocationId { get; internal set; }
        public int SystemId { get; internal set; }
        public int RegionId { get; internal set; }
        public bool IsBuyOrder { get; internal set; }
        public int TypeId { get; internal set; }

        public DateTime Issued
        {
            get => _issued;
            set
            {
                _issued = value;
                // Recomputed whenever Issued or Duration is assigned. The value is only right
                // after both are set, and it does not count down afterwards.
                ExpiresIn = Expires.Subtract(DateTime.UtcNow);
            }
        }
        public int Duration
        {
            get => _duration;
            set
            {
                _duration = value;
                ExpiresIn = Expires.Subtract(DateTime.UtcNow);
            }
        }
        public RangeEnum Range { get; internal set; }
        public double Price { get; internal set; }
        public int MinVolume { get; internal set; }
        public int VolumeTotal { get; internal set; }
        public int VolumeRemain { get; internal set; }
        public double? Escrow { get; internal set; }
        public bool? IsCorporation { get; internal set; }
        public int? IssuedBy { get; internal set; }
        public int? CorporationId { get; internal set; }
        public int? WalletDivision { get; internal set; }
        public OrderState? State { get; internal set; }
        public string Warnings { get; internal set; }
        public readonly string OpenInGame = "Open";

        /// <summary>
        /// Null when VolumeTotal is 0; otherwise, for example, "1,500/2,000" with grouped
        /// thousands.
        /// </summary>
        public string Quantity => VolumeTotal == 0 ? null : $"{VolumeRemain:#,0}/{VolumeTotal:#,0}";
        public string RangeText => MarketOrder.RangeValueToString[Range];
        /// <summary>
        /// Duration counts days, so an order issued at noon on day 1 with 90 days expires at noon
        /// on day 91.
        /// </summary>
        public DateTime Expires => _issued.AddDays(_duration);
        public TimeSpan ExpiresIn { get; private set; }
        public string Status
        {
            get
            {
                // An expired order with nothing left reports "Completed". Unlisted states use
                // their enum name, and a null State falls back to Warnings.
                return State switch
                {
                    OrderState.Expired => VolumeRemain > 0 ? "Expired" : "Completed",
                    OrderState.Cancelled => "Cancelled",
                    _ => State?.ToString() ?? Warnings,
                };
            }
        }
        public HubPriceModel HubPrices { get; internal set; }
        /// <summary>
        /// Only the Jita buy price is scaled, so 100 becomes 95. Every hub column is null when
        /// HubPrices is null.
        /// </summary>
        public double? JitaBuy => HubPrices?.JitaBuy * 0.95;
        public double? SinqBuy => HubPrices?.SinqRegionBuy;
        public double? MetroBuy => HubPrices?.MetroRegionBuy;
        public double? DomainBuy => HubPrices?.DomianRegionBuy;
        public double? HeimBuy => HubPrices?.HeimRegionBuy;
        public double? TashBuy => HubPrices?.TashRegionBuy;
        public double? JitaSell => HubPrices?.JitaSell;
        public double? DodiSell => HubPrices?.DodiSell;
        public double? HekSell => HubPrices?.HekSell;
        public double? AmarrSell => HubPrices?.AmarrSell;
        public double? RensSell => HubPrices?.RensSell;
        public double? TashSell => HubPrices?.TashICUSell;
        public string Owner { get; internal set; }
        public double Profit { get; internal set; }
        public double Roi { get; internal set; }
        public int RiskLevel { get; internal set; }

        public DateTime? LastUpdated
        {
            get => _lastUpdated;
            set
            {
                _lastUpdated = value;

                // A null value leaves UpdateAge and UpdateAgeString as they were.
                if (value is not null)
                {
                    UpdateAge = DateTime.UtcNow.Subtract(value.Value);
                    TimeSpan age = UpdateAge.Value;

                    // Picks the largest unit. Whole days are rounded, so 1.6 days reads "2d ago".
                    // Below a day only the hours, minutes or seconds part is shown, so 90 minutes
                    // reads "1h ago" and 45 seconds reads "45s ago".
                    if (age.TotalDays >= 1)
                    {
                        UpdateAgeString = $"{age.TotalDays:0}d ago";
                    }
                    else if (age.Hours > 0)
                    {
                        UpdateAgeString = $"{age.Hours}h ago";
                    }
                    else if (age.Minutes > 0)
                    {
                        UpdateAgeString = $"{age.Minutes}m ago";
                    }
                    else
                    {
                        UpdateAgeString = $"{age.Seconds}s ago";
                    }
                }
            }
        }
        public TimeSpan? UpdateAge { get; private set; }
        public string UpdateAgeString { get; private set; }

        internal bool Update(MarketOrdersModel ourOrder)
        {
            // A comparison with a null on either side is false, so a missing timestamp never
            // blocks the copy. An equal or newer local timestamp returns false with nothing
            // changed.
            if (LastUpdated >= ourOrder.LastUpdated)
                return false;

            // Issued and Duration go through their setters, so ExpiresIn is recomputed.
            // LastUpdated is set last so that UpdateAge reflects the incoming time.
            Issued = ourOrder.Issued;
            Duration = ourOrder.Duration;
            Price = ourOrder.Price;
            VolumeRemain = ourOrder.VolumeRemain;
            Escrow = ourOrder.Escrow;
            LastUpdated = ourOrder.LastUpdated;

            return true;
        }

        /// <summary>
        /// Looked up on each read from the current SystemId.
        /// </summary>
        public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
        public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
        public string IssuedByName { get; internal set; }
    }
}
