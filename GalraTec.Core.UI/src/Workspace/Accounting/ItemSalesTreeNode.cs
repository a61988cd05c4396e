/*
 * A mutable row of the item sales tree, exposing identity, classification, turnover split into S2B
 * and SO parts, profit estimates and icon data as public fields that the presenter fills directly.
 * Branch nodes carry a child list, and HasChildren follows whether that list exists.
 */
using System.Collections.Generic;
using System.Drawing;
using GalraTec.Core.Cache;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Accounting
{
    public sealed class ItemSalesTreeNode
    {
        #region Constructor

        /// <summary>
        /// Also looks up the security group and colour for systemId in SystemSecurityCache; the
        /// other constructor leaves them at default values.
        /// </summary>
        public ItemSalesTreeNode(long id, string name, int systemId = 0, bool branch = false)
        {
            HasIcon = false;

            // Core
            SystemId = systemId;
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
            SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
            Id = id;
            Name = name;

            // Children
            if (branch)
            {
                Children = [];
                HasChildren = true;
            }
        }

        /// <summary>
        /// The report uses this constructor for both the total row (branch true) and the item rows.
        /// </summary>
        public ItemSalesTreeNode(long id, string name, bool branch = false)
        {
            HasIcon = false;

            // Core
            Id = id;
            Name = name;

            // Children
            if (branch)
            {
                Children = [];
                HasChildren = true;
            }
        }

        #endregion


        #region Properties

        public string? Name;
        public long Id;
        public Color SecurityColor;
        public float? SecurityGroup;
        public int SystemId;
        public string? Category;
        public string? Group;
        public decimal Isk;
        public long Quantity;
        public int Trans;
        public decimal? UnitPrice;
        /// <summary>
        /// Shares are plain fractions of Isk, not percentages.
        /// </summary>
        public decimal S2BShare;
        public decimal SOShare;
        public decimal? S2BIsk;
        public decimal? SOIsk;
        public long? S2BQuantity;
        public long? SOQuantity;
        public int? S2BTrans;
        public int? SOTrans;
        public decimal? S2BUnitPrice;
        public decimal? SOUnitPrice;
        public double? BuyPrice;
        public double Profit;
        public double ROI;

        private List<ItemSalesTreeNode>? _children;

        /// <summary>
        /// Assigning any list, even an empty one, sets HasChildren true; assigning null sets it
        /// false.
        /// </summary>
        public List<ItemSalesTreeNode>? Children
        {
            get => _children;
            set
            {
                _children = value;
                HasChildren = _children != null;
            }
        }

        public bool HasChildren;
        public bool HasIcon;
        public string? IconFile;
        public Image? Icon;
        public int? iconIndex;

        #endregion
    }
}
