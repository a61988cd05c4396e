using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.UI.Workspace.Market
{
    /// <summary>
    /// Appraisal tree node
    /// </summary>
    public sealed class AppraisalTreeNode
    {
        /// <summary>
        /// One row of the appraisal tree: a root, a hub or an item. The backing list is null for
        /// leaf nodes and an empty list for branches.
        /// </summary>
        private List<AppraisalTreeNode>? _children;

        #region Appraisal Fields

        /// <summary>
        /// item / location name
        /// </summary>
        public string Name;

        /// <summary>
        /// the items id
        /// </summary>
        public long Id;

        /// <summary>
        /// node's security color
        /// </summary>
        public Color SecurityColor;

        /// <summary>
        /// node's security group
        /// </summary>
        public float? SecurityGroup;

        /// <summary>
        /// the solar system id
        /// </summary>
        public int SystemId;

        /// <summary>
        /// item / contract unit price
        /// </summary>
        public double? UnitPrice;

        /// <summary>
        /// The quantity of items
        /// </summary>
        public long Quantity;
        /// <summary>
        /// the value of the items
        /// </summary>
        public double Value;

        /// <summary>
        /// the item category
        /// </summary>
        public string Category;

        /// <summary>
        /// the item group
        /// </summary>
        public string Group;

        /// <summary>
        /// Indicates whether the item has children
        /// </summary>
        public bool HasChildren;

        /// <summary>
        /// indicates whether the is an icon associated to the item
        /// </summary>
        public bool HasIcon;

        /// <summary>
        /// the filename for the icon associated to the item
        /// </summary>
        public string IconFile;

        /// <summary>
        /// the icon associated to the item
        /// </summary>
        public Image? Icon;

        /// <summary>
        /// the index of the icon associated to the item
        /// </summary>
        public int? iconIndex;

        /// <summary>
        /// the volume of a single item
        /// </summary>
        public float UnitVolume;

        /// <summary>
        /// the volume of the items
        /// </summary>
        internal float Volume;

        /// <summary>
        /// the child nodes collection
        /// </summary>
        public List<AppraisalTreeNode>? Children
        {
            get { return _children; }
            // Keeps HasChildren in step with whether a list exists, not with whether it has
            // entries. An empty branch still reports true.
            set
            {
                _children = value;
                HasChildren = (_children != null);
            }
        }
        #endregion

        #region Ctors
        /// <summary>
        /// Ctor. SolarSystem - initializes a new instance of the class with a location reference
        /// </summary>
        /// <param name="id">The location reference value</param>
        /// <param name="name">The node display name</param>
        /// <param name="systemId">the solar system to determine node's information</param>
        /// <param name="branch">whether the node is to be branch node, true is yes, false is no. optional, default is false</param>
        public AppraisalTreeNode(long id, string name, int systemId, bool branch = false)
        {
            // Solar-system constructor. Security group and colour come from SystemSecurityCache
            // for systemId, and no icon is flagged.
            HasIcon = false;
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
            SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
            Id = id;
            Name = name;
            if (branch)
            {
                Children = new List<AppraisalTreeNode>();
                HasChildren = true;
            }
        }

        /// <summary>
        /// Ctor. Location - initializes a new instance of the class with a location reference
        /// </summary>
        /// <param name="id">The location reference value</param>
        /// <param name="name">The node display name</param>
        /// <param name="branch">whether the node is to be branch node, true is yes, false is no. optional, default is false</param>
        public AppraisalTreeNode(long id, string name, bool branch = false)
        {
            // Location constructor. HasIcon is set and the security fields keep their defaults.
            // The presenter builds every node, root, hub and item, through this overload.
            HasIcon = true;
            Id = id;
            Name = name;
            if (branch)
            {
                Children = new List<AppraisalTreeNode>();
                HasChildren = true;
            }
        }
        #endregion
    }
}
