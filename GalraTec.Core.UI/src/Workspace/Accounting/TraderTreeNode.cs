/*
 * A report tree row holding a name, an id, an ISK amount, a quantity, a transaction count, an
 * optional percent, icon data and child rows. The Children setter keeps HasChildren in step with
 * the child list.
 */
using GalraTec.Core.Cache;
using System.Collections.Generic;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.Accounting;

public sealed class TraderTreeNode
{
	public string Name;

	public long Id;

	public Color SecurityColor;

	public float? SecurityGroup;

	public int SystemId;

	public decimal Isk;

	public long Quantity;

	private List<TraderTreeNode> _children;

	public bool HasChildren;

	public bool HasIcon;

	public string IconFile;

	public Image Icon;

	public int? iconIndex;

	public int Trans;

	public decimal? Percent;

	public List<TraderTreeNode> Children
	{
		get
		{
			return _children;
		}
		set
		{
			_children = value;
			// Assigning null clears HasChildren, and any list sets it.
			HasChildren = _children != null;
		}
	}

	/// <summary>
	/// This overload also reads the security group and colour for systemId from
	/// SystemSecurityCache; the other leaves both at their defaults.
	/// </summary>
	public TraderTreeNode(long id, string name, int systemId = 0, bool branch = false)
	{
		HasIcon = false;
		SystemId = systemId;
		SecurityGroup = SystemSecurityCache.GetSecurityGroup(systemId).SecGroup;
		SecurityColor = SystemSecurityCache.GetSecurityGroup(systemId).SecColor;
		Id = id;
		Name = name;
		if (branch)
		{
			Children = new List<TraderTreeNode>();
			HasChildren = true;
		}
	}

	public TraderTreeNode(long id, string name, bool branch = false)
	{
		HasIcon = false;
		Id = id;
		Name = name;
		if (branch)
		{
			Children = new List<TraderTreeNode>();
			HasChildren = true;
		}
	}
}
