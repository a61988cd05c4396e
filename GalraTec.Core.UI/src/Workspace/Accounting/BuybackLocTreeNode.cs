namespace GalraTec.Core.UI.Workspace.Accounting
{
    using System.Collections.Generic;
    using System.Drawing;

    using GalraTec.Core.Cache;

    /// <summary>
    /// Location to place to contracts.
    /// </summary>
    public sealed class BuybackLocTreeNode
    {
        /// <summary>
        /// Location name.
        /// </summary>
        public string Name;

        // Region, Solar System or Station ID.
        public long Id;

        // The color of this location in terms of its security level.
        public Color SecurityColor;

        // The security group determines the matching security group image.
        public float? SecurityGroup;

        /// <summary>
        /// Id of the system.
        /// </summary>
        public int SystemId;

        // Buyback price for this loc.
        public double Isk;

        // Total quantity in this loc.
        public long Quantity;

        // Total volume in this loc.
        public double Volume;

        // Category of the item.
        public string Category;

        // Group of the item.
        public string Group;

        private List<BuybackLocTreeNode> _children;

        // True when this location has sub locs.
        public bool HasChildren;

        /// <summary>
        /// List of sub locs.
        /// </summary>
        public List<BuybackLocTreeNode> Children
        {
            get
            {
                return _children;
            }

            set
            {
                _children = value;
                // HasChildren follows only whether the list is null, so an empty list still counts
                // as having children and assigning null clears the flag.
                HasChildren = _children != null;
            }
        }

        // True when you can assign any icon to this node.
        public bool HasIcon;

        // The name of the file with the icon.
        public string IconFile;

        // Icon assigned to this node.
        public Image Icon;

        // The assigned index icon position in the treeview.
        public int? iconIndex;

        /// <summary>
        /// Creates a solar system location.
        /// </summary>
        public BuybackLocTreeNode(long id, string name, int systemId = 0, bool branch = false)
        {
            HasIcon = false;
            SystemId = systemId;
            // Both security fields come from the cache entry for systemId, which is looked up
            // twice, including for the default 0.
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
            SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
            Id = id;
            Name = name;

            // Leaf nodes keep Children null and HasChildren false.
            if (branch == true)
            {
                Children = new List<BuybackLocTreeNode>();
                HasChildren = true;
            }
        }

        /// <summary>
        /// Creates a region sublocation.
        /// </summary>
        public BuybackLocTreeNode(long id, string name, bool branch = false)
        {
            // No cache lookup is made here, so SystemId stays 0, SecurityGroup stays null and
            // SecurityColor stays Color.Empty.
            HasIcon = false;
            Id = id;
            Name = name;
            if (branch == true)
            {
                Children = new List<BuybackLocTreeNode>();
                HasChildren = true;
            }
        }
    }
}
