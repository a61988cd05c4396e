/*
 * Holds one row of a two-level agent tree: agent nodes carry agent and location data, and child
 * nodes carry only a topic in AgentName. Setting Children, even to an empty list, sets HasChildren
 * and HasIcon.
 */
using GalraTec.Core.Cache;

namespace GalraTec.Core.UI.Workspace.Industry
{
	public sealed class AgentTreeNode
	{
		public int AgentId;
		public int LocationId;
		public string? AgentName;
		public string? Corporation;
		public byte? Level;
		public int? SystemId;
		public string? LocationName;
		public string? Region;
		public int CorporationId;

		private List<AgentTreeNode>? _children;
		public List<AgentTreeNode>? Children
		{
			get { return _children; }
			set
			{
				_children = value;
				HasChildren = _children is not null;
				HasIcon = true;
			}
		}
		
		public bool HasChildren;
		public bool HasIcon = false;
		public string? IconFile;
		public Image? Icon;
		public int IconIndex = -1;

		/// <summary>
		/// A null SystemId is looked up as system 0 here, while SecurityGroup returns null for it.
		/// </summary>
		public Color SecurityColor { get { return SystemSecurityCache.GetSecurityGroup(SystemId ?? 0).SecColor; } }
		public float? SecurityGroup
		{
			get
			{
				if (SystemId is null) return null;
				return SystemSecurityCache.GetSecurityGroup(SystemId.Value).SecGroup;
			}
		}
	}
}
