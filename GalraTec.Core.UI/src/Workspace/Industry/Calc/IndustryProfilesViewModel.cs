/*
 * Backs an industry profiles view: a list of profiles to choose from, the facilities of the
 * selected profile, an empty-list message, a rig-slot filter flag, and an image list holding
 * checked and unchecked icons. Setters notify only on a real change. SelectedProfile and
 * OnlyRigSlots also raise their own events after notifying, so listeners can reload.
 */
#nullable disable warnings
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal class IndustryProfilesViewModel : ViewModelBase
	{
		#region fields

		private ImageList _icons = new();
		/// <summary>
		/// A placeholder with Key 0 shows "loading..." until the real profile list replaces it.
		/// </summary>
		private List<OptionItem> _profileList = [new(){Key = 0, Name = "loading..."}];
		private List<FacilityUsageModel> _profileItems;
		private int _selectedProfile;
		private string _listMessage = "loading...";
		/// <summary>
		/// Starts true, so the filter is on before the user touches the checkbox.
		/// </summary>
		private bool _onlyRigsAndServices = true;
		#endregion

		#region Ctor
		public IndustryProfilesViewModel()
		{
			// Images are held at 32 by 32 pixels with 32-bit color and looked up by the keys
			// "unchecked" and "checked".
			_icons.ImageSize = new Size(32,32);
			_icons.ColorDepth = ColorDepth.Depth32Bit;
			_icons.Images.Add("unchecked", Resources.Unchecked);
			_icons.Images.Add("checked", Resources.Checked);
		}
		#endregion

		#region Properties
		public ImageList SmallIcons
		{
			get => _icons;
			set
			{
				if (value != _icons)
				{
					_icons = value;
					NotifyPropertyChanged(nameof(SmallIcons));
				}
			}
		}
		public List<FacilityUsageModel> ProfileFacilities
		{
			get => _profileItems;
			set
			{
				if (value != _profileItems)
				{
					_profileItems = value;
					NotifyPropertyChanged(nameof(ProfileFacilities));
				}
			}
		}

		public List<OptionItem> ProfileList {
			get => _profileList;
			set
			{
				if (value != _profileList)
				{
					_profileList = value;
					NotifyPropertyChanged(nameof(ProfileList));
				}
			}
		}
		public int SelectedProfile
		{
			get => _selectedProfile;
			set
			{
				if (value != _selectedProfile)
				{
					_selectedProfile = value;
					NotifyPropertyChanged(nameof(SelectedProfile));
					// Passes the new key to listeners after the property notification. Assigning
					// the current key again raises nothing.
					SelectedProfileChanged?.Invoke(value);
				}
			}
		}

		public event Action<int> SelectedProfileChanged;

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
		public bool OnlyRigSlots
		{
			get => _onlyRigsAndServices;
			set
			{
				if (value != _onlyRigsAndServices)
				{
					_onlyRigsAndServices = value;
					NotifyPropertyChanged(nameof(OnlyRigSlots));
					// Carries no argument, so handlers must read OnlyRigSlots to learn the new
					// state.
					CheckboxChanged?.Invoke();
				}
			}
		}
		internal event Action CheckboxChanged;
		#endregion
	}
}
