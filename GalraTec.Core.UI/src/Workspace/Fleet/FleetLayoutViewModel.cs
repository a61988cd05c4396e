/*
 * Holds the state a fleet layout view binds to: a tree of FleetNode entries reached through Roots,
 * the text shown when the list is empty, and two nullable timestamps. Each setter stores the new
 * value and calls NotifyPropertyChanged only when it differs from the stored one, so assigning the
 * same value again raises nothing.
 */
#nullable disable warnings
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Fleet
{
	#region fleet node
	public sealed class FleetNode
	{
		public readonly string Rank;
		public readonly string Name;
		public readonly long Id;
		public readonly bool HasChildren;
		/// <summary>
		/// Null unless the node was built with hasChildren true, so callers must check HasChildren
		/// before adding to it.
		/// </summary>
		public readonly List<FleetNode> Children;
		public FleetNode(long id, string name, string rank, bool hasChildren = false)
		{
			Id = id;
			Rank = rank;
			Name = name;
			HasChildren = hasChildren;
			if (hasChildren)
			{
				Children = [];
			}
		}
	}
	#endregion

	internal class FleetLayoutViewModel : ViewModelBase
	{
		#region Fields
		private string _listMessage = "no data";
		private DateTime? _esiLastUpdated;
		private DateTime? _esiExpires;
		private List<FleetNode> _roots;
		#endregion

		#region properties
		public string EmptyListMessage
		{
			get => _listMessage;
			set
			{
				if (value != _listMessage)
				{
					_listMessage = value;
					NotifyPropertyChanged(nameof(EmptyListMessage));
				}
			}
		}
		public DateTime? EsiLastUpdated
		{
			get => _esiLastUpdated;
			internal set
			{
				if (value != _esiLastUpdated)
				{
					_esiLastUpdated = value;
					NotifyPropertyChanged(nameof(EsiLastUpdated));
				}
			}
		}
		public DateTime? EsiExpires
		{
			get => _esiExpires;
			internal set
			{
				if (value != _esiExpires)
				{
					_esiExpires = value;
					NotifyPropertyChanged(nameof(EsiExpires));
				}
			}
		}
		public List<FleetNode> Roots
		{
			get => _roots;
			internal set
			{
				// This is a reference comparison, so changing items inside the current list raises
				// no notification. A new list must be assigned to refresh bindings.
				if (value != _roots)
				{
					_roots = value;
					NotifyPropertyChanged(nameof(Roots));
				}
			}
		}
		#endregion
	}
}
