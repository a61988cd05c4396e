/*
 * Holds one row of an industry product list with its names, meta and market group and internal ids
 * and flags. Remove is a fixed "Remove" text on every row.
 */
namespace GalraTec.Core.Models
{
    public class IndustryListProductModel
    {
        public readonly string Remove = "Remove";
        internal int ProductId;
        public string Name;
        public string Group;
        public string Category;
        public MetaGroupEnum? MetaGroup;
        public int? MarketGroupId;
        internal bool Favorite;
        internal bool Blacklisted;
        internal bool Whitelisted;
        internal int? GroupId;
        internal int CategoryId;
    }
}
