/*
 * Carries fleet member rows for a list view. MemberNode holds one member's details, and
 * FleetMembersViewModel exposes the rows and an empty-list text, notifying only when a setter
 * receives a different value.
 */
#nullable disable warnings
using System;
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.Fleet
{
	public sealed class MemberNode
	{
		public string Name;
		public DateTime Joined;
		public string Role;
		public string Wing;
		public string Squad;
		public bool TakesWarp;
		public string Ship;
		public string System;
		public string StationName;
		public bool HasChildren;
		/// <summary>
		/// The constructor leaves this null and sets HasChildren to false.
		/// </summary>
		public readonly List<FleetNode> Children;
		public MemberNode(string name, DateTime joined, string role, string wing, string squad, bool takesWarp, string ship, string system, string station)
		{
			Name = name;
			Joined = joined;
			Role = role;
			TakesWarp = takesWarp;
			Wing = wing;
			Squad = squad;
			Ship = ship;
			System=system;
			StationName=station;
			HasChildren=false;
		}
	}
	internal class FleetMembersViewModel : ViewModelBase
	{
		private string _listMessage;
		private List<MemberNode> _members;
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
		public List<MemberNode> Members
		{
			get => _members;
			internal set
			{
				// Compares list references, so the view refreshes only when a new list instance is
				// assigned.
				if (value != _members)
				{
					_members = value;
					NotifyPropertyChanged(nameof(Members));
				}
			}
		}
	}
}
