/*
 * Data classes for loyalty store offers, required items, point balances and point prices. Only the
 * offer does work: assigning RequiredItems rebuilds the readable Required summary text. Cost,
 * value, tax, profit and return figures are plain fields set from outside.
 */
using System.Text;

namespace GalraTec.Core.Models
{
    public class LoyaltyOfferModel
    {
        private List<LoyaltyOfferRequiredModel> _list;
        public string Group;
        public string Category;
        internal int? CategoryId;
        internal int CorporationId;
        public double? Cost;
        public double? SellValue;
        public double? Tax;
        public double? Profits;
        public double? Roi;
        public string Corporation;
        internal int MissingPrice;

        public int OfferId { get; set; }
        public int TypeId { get; set; }
        public int Quantity { get; set; }
        public int LpCost { get; set; }
        public long IskCost { get; set; }
        /// <summary>
        /// Required is built only when this setter runs, so adding to or changing the assigned list
        /// later does not update it.
        /// </summary>
        public List<LoyaltyOfferRequiredModel> RequiredItems
        {
            get => _list;
            set
            {
                _list = value;
                // Assigning null clears the list but keeps the previous Required text.
                if (_list is null) return;
                StringBuilder sb = new();
                foreach (LoyaltyOfferRequiredModel r in _list)
                {
                    // Each item adds "quantity x name; ", so 2 Tags and 1 Book give "2x Tags; 1x
                    // Book; " with a trailing separator.
                    sb.Append($"{r.Quantity}x {r.Name}; ");
                }
                Required = sb.ToString();
            }
        }

        public int? AkCost { get; set; }
        public string Name { get; internal set; }
        public string Required { get; private set; }
        public double? JitaBuyProfit { get; internal set; }
        public double? JitaSellProfit { get; internal set; }
        public double? LpValueSell { get; internal set; }
    }

    public class LoyaltyOfferRequiredModel
    {
        public int TypeId { get; set; }
        public int Quantity { get; set; }
        public string Name { get; internal set; }
        internal int? GroupId;
    }

    /// <summary>
    /// Points held by one character with one corporation, with the corporation and faction names
    /// and an offer count.
    /// </summary>
    public class LoyaltyPointModel
    {
        public int Offers;
        public int CharacterId { get; internal set; }
        public int CorporationId { get; internal set; }
        public int Points { get; internal set; }
        public string Corporation { get; internal set; }
        public string Faction { get; internal set; }

    }

    public class LpPriceModel
    {
        public int CorporationId;
        public string Corporation;
        public string Faction;
        public double Price;
        public int Quantity;
    }
}
