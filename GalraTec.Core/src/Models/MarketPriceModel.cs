/*
 * One item type's average and adjusted prices with type, group and category names and ids. The
 * icon fields are internal, and HasIcon and IconIndex start at true and -1.
 */
using EsiSharp;

using GalraTec.Core.Cache;

using System.Drawing;

namespace GalraTec.Core.Models
{
    public class MarketPriceModel
    {
        internal Image Icon;
        public int TypeId;
        public double? AveragePrice;
        public double? AdjustedPrice;
        public string TypeName;
        public int? GroupId;
        public string Group;
        public int? CategoryId;
        public string Category;
        internal bool HasIcon = true;
        internal int IconIndex = -1;
    }
}
