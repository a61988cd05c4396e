/*
 * Holds one row of an asset tree: either a location node or an item node, built by the two
 * constructors. Location nodes take their security group and color from SystemSecurityCache. Item
 * nodes get an icon file name derived from the type id. Name and WhereToSell are computed when
 * read. WhereToSell also stores the winning price in _best as a side effect.
 */
using EsiSharp;
using GalraTec.Core.Cache;
using GalraTec.Core.UI.Utils;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.Assets
{
    public sealed class AssetTreeNode : MyTreeNode<AssetTreeNode>
    {
        public int TypeId = 0;
        public int SystemId = 0;
        public Color SecurityColor = default;
        public float? SecurityGroup = null;
        public long LocationId = 0;
        private string _name = null;
        public string TypeName = null;
        public int? Quantity = null;
        public LocationFlag? LocationFlag = null;
        public long ItemId = 0;
        public string Group = null;
        public string Category = null;
        public string OpenInGame
        {
            get
            {
                // Type id zero, the office item type and one further id get null instead of
                // "Open".
                return TypeId == 0 || TypeId == ItemTypeIds.OfficeItemTypeId || TypeId == 41567 ? null : "Open";
            }
        }
        public string Name
        {
            get
            {
                // The getter does not round-trip the setter. For a node that has children, setting
                // "Hangar" with ItemCount 3 reads back as "Hangar   -   (3 items)".
                return _name + (HasChildren ? $"   -   ({ItemCount} items)" : string.Empty);
            }
            set
            {
                _name = value;
            }
        }
        public bool HasIcon = false;
        public string IconFile = null;
        public Image? Icon = null;
        public int? iconIndex = null;
        public double PriceJitaSell = 0;
        public double ValueJitaSell = 0;
        public double ItemVolume = 0;
        public double TotalVolume = 0;
        public double PriceHekSell = 0;
        public double PriceAmarrSell = 0;
        public double PriceRensSell = 0;
        public double PriceDodixieSell = 0;
        public double PriceTashICUSell = 0;
        internal int ItemCount = 0;
        public int? OrderCount = null;
        /// <summary>
        /// Stays 0 until the WhereToSell getter first computes a result. After that it holds the
        /// chosen hub's sell price.
        /// </summary>
        internal double _best = 0;
        private string _where = null;
        internal double PriceJitaBuy = 0;
        internal bool IsBpc = false;
        public string WhereToSell
        {
            get
            {
                // The result is computed once and cached. Price fields changed afterwards are
                // ignored unless WhereToSell is first set back to null.
                if (_where == null)
                {
                    _where = "Jita";
                    _best = PriceJitaSell;
                    // Strict greater-than means earlier hubs win ties. With Jita 100, Hek 120 and
                    // Amarr 120, the result is Hek with _best 120. If every price is 0, the result
                    // is Jita with _best 0.
                    if (PriceHekSell > _best)
                    {
                        _best = PriceHekSell;
                        _where = "Hek";
                    }
                    if (PriceRensSell > _best)
                    {
                        _best = PriceRensSell;
                        _where = "Rens";
                    }
                    if (PriceTashICUSell > _best)
                    {
                        _best = PriceTashICUSell;
                        _where = "Tash ICU";
                    }
                    if (PriceAmarrSell > _best)
                    {
                        _best = PriceAmarrSell;
                        _where = "Amarr";
                    }
                    if (PriceDodixieSell > _best)
                    {
                        _best = PriceDodixieSell;
                        _where = "Dodixie";
                    }
                }
                return _where;
            }
            set
            {
                _where = value;
            }
        }
        /// <summary>
        /// Used for Location nodes
        /// </summary>
        /// <param name="locationId"></param>
        /// <param name="name"></param>
        public AssetTreeNode(long locationId, string name, int systemId = 0, bool branch = false)
        {
            this.IsRoot = true;
            this.HasIcon = false;
            this.SystemId = systemId;
            // The cache is queried twice, once for each value taken from its result.
            this.SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
            this.SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
            this.LocationId = locationId;
            this.Name = name;
            if (branch)
            {
                // A branch starts with an empty child list but already reports HasChildren. Its
                // Name therefore shows an item count from the start.
                this.Children = new System.Collections.Generic.List<AssetTreeNode>();
                this.HasChildren = true;
            }
        }
        public AssetTreeNode(long itemId, string name, string typeName, int quantity, LocationFlag locationFlag, string group, string category, int typeId, int systemId, bool isBpc, string iconFile = null, System.Drawing.Image icon = null)
        {
            this.IsRoot = true;
            this.HasIcon = true;
            this.IsBpc = isBpc;
            // An explicit iconFile wins. Otherwise type 34 gives "34", or "34_bpc" when it is a
            // copy.
            this.IconFile = iconFile ?? (isBpc ? $"{typeId}_bpc" : typeId.ToString());
            this.Icon = icon;
            this.ItemId = itemId;
            // The copy suffix becomes part of the stored name. Any child-count suffix is still
            // added after it when Name is read.
            this.Name = isBpc ? name + " (copy)" : name;
            this.TypeName = typeName;
            this.Quantity = quantity;
            this.LocationFlag = locationFlag;
            this.Group = group;
            this.Category = category;
            this.TypeId = typeId;
            this.SystemId = systemId;
        }
    }
}
