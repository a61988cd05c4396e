/*
 * Holds the details of an industry facility for editing and display: identity, type, region,
 * owner, fitting, rig bonuses, service modules, system, image, tax and a set of cost indices. Each
 * setter stores the value and calls NotifyPropertyChanged only when it differs from the current
 * one. The six index setters and the faction warfare bonus also raise SciRecordChanged. The
 * manufacturing tax setter raises FacilityTaxChanged with the tax as a fraction. In both cases
 * listeners run after the property notification has gone out. AddFacilityViewModel builds on this
 * class.
 */
#nullable disable warnings
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ConvertExtensions = GalraTec.Core.Utils.ConvertExtensions;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal class FacilityDetailsViewModel : ViewModelBase
	{
		#region Fields
		private long _facilityId;
		private string _facilityName;
		private int _facilityTypeId;
		private string _facilityTypeName;
		private int _regionId;
		private string _region;
		private int _ownerId;
		private string _owner;
		private List<StructureFittingModel> _strFitting;
		private List<StructureEffectModel> _strEffects;
		private List<RigBonusModel> _groupBonusList;
		private List<OptionItem<int>> _mediumModules;
		private List<OptionItem<int>> _rigs;
		/// <summary>
		/// Backing fields for the editable index values. Each is read and written only through its
		/// property so that SciRecordChanged fires.
		/// </summary>
		private decimal sciManufacturing;
		private decimal _customSciResMe;
		private decimal _customSciResTe;
		private decimal _customSciReact;
		private decimal _customSciInvent;
		private decimal _customSciCopy;
		private List<string> _stationServices;
		private string _system;
		private Image _facilityImage;
		private decimal _manuTax;
		private decimal _fwBonus;
		private bool _enableSciEditing;
		/// <summary>
		/// The default system comes from WellKnownLocations.Perimeter converted to an int, so
		/// SelectedSystem has a value before any list of systems is loaded.
		/// </summary>
		private int _selectedSystem = ConvertExtensions.ToInt(WellKnownLocations.Perimeter);
		#endregion

		#region Properties
		/// <summary>
		/// Derived from the id, not stored. Ids under 1,000,000,000 count as NPC stations and
		/// anything at or above counts as a structure, so changing FacilityId also flips this
		/// without a notification of its own.
		/// </summary>
		internal bool IsNpcStation => FacilityId < 1000000000L;

		public long FacilityId
		{
			get => _facilityId;
			set
			{
				if (value != _facilityId)
				{
					_facilityId = value;
					NotifyPropertyChanged(nameof(FacilityId));
				}
			}
		}
		public string FacilityName
		{
			get => _facilityName;
			set
			{
				if (value != _facilityName)
				{
					_facilityName = value;
					NotifyPropertyChanged(nameof(FacilityName));
				}
			}
		}
		public int FacilityTypeId
		{
			get => _facilityTypeId;
			set
			{
				if (value != _facilityTypeId)
				{
					_facilityTypeId = value;
					NotifyPropertyChanged(nameof(FacilityTypeId));
				}
			}
		}
		public string FacilityTypeName
		{
			get => _facilityTypeName;
			set
			{
				if (value != _facilityTypeName)
				{
					_facilityTypeName = value;
					NotifyPropertyChanged(nameof(FacilityTypeName));
				}
			}
		}
		public int RegionId
		{
			get => _regionId;
			set
			{
				if (value != _regionId)
				{
					_regionId = value;
					NotifyPropertyChanged(nameof(RegionId));
				}
			}
		}
		public string Region
		{
			get => _region;
			set
			{
				if (value != _region)
				{
					_region = value;
					NotifyPropertyChanged(nameof(Region));
				}
			}
		}
		public int OwnerId
		{
			get => _ownerId;
			set
			{
				if (value != _ownerId)
				{
					_ownerId = value;
					NotifyPropertyChanged(nameof(OwnerId));
				}
			}
		}
		public string Owner
		{
			get => _owner;
			set
			{
				if (value != _owner)
				{
					_owner = value;
					NotifyPropertyChanged(nameof(Owner));
				}
			}
		}
		/// <summary>
		/// This and the other list properties use reference comparison, so changing the held list
		/// in place raises nothing. Assign a new list to refresh bindings.
		/// </summary>
		public List<StructureFittingModel> StructureFitting
		{
			get => _strFitting;
			internal set
			{
				if (value != _strFitting)
				{
					_strFitting = value;
					NotifyPropertyChanged(nameof(StructureFitting));
				}
			}
		}
		public List<StructureEffectModel> StructureEffects
		{
			get => _strEffects;
			internal set
			{
				if (value != _strEffects)
				{
					_strEffects = value;
					NotifyPropertyChanged(nameof(StructureEffects));
				}
			}
		}
		public List<RigBonusModel> RigEffects
		{
			get => _groupBonusList;
			internal set
			{
				if (value != _groupBonusList)
				{
					_groupBonusList = value;
					NotifyPropertyChanged(nameof(RigEffects));
				}
			}
		}
		public List<OptionItem<int>> ServiceModules
		{
			get => _mediumModules;
			internal set
			{
				if (value != _mediumModules)
				{
					_mediumModules = value;
					NotifyPropertyChanged(nameof(ServiceModules));
				}
			}
		}
		/// <summary>
		/// Rigs has a public setter, unlike ServiceModules and the other lists here, whose setters
		/// are internal.
		/// </summary>
		public List<OptionItem<int>> Rigs
		{
			get => _rigs;
			set
			{
				if (value != _rigs)
				{
					_rigs = value;
					NotifyPropertyChanged(nameof(Rigs));
				}
			}
		}
		public int SelectedSystem
		{
			get => _selectedSystem;
			set
			{
				if (value != _selectedSystem)
				{
					_selectedSystem = value;
					NotifyPropertyChanged(nameof(SelectedSystem));
				}
			}
		}
		/// <summary>
		/// Raises SciRecordChanged after the property notification, so a handler reading the
		/// property already sees the new value. Assigning the same value raises neither.
		/// </summary>
		public decimal ManufacturingIndex
		{
			get => sciManufacturing;
			set
			{
				if (value != sciManufacturing)
				{
					sciManufacturing = value;
					NotifyPropertyChanged(nameof(ManufacturingIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public decimal ResearchMeIndex
		{
			get => _customSciResMe;
			set
			{
				if (value != _customSciResMe)
				{
					_customSciResMe = value;
					NotifyPropertyChanged(nameof(ResearchMeIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public decimal ResearchTeIndex
		{
			get => _customSciResTe;
			set
			{
				if (value != _customSciResTe)
				{
					_customSciResTe = value;
					NotifyPropertyChanged(nameof(ResearchTeIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public decimal ReactionsIndex
		{
			get => _customSciReact;
			set
			{
				if (value != _customSciReact)
				{
					_customSciReact = value;
					NotifyPropertyChanged(nameof(ReactionsIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public decimal InventionsIndex
		{
			get => _customSciInvent;
			set
			{
				if (value != _customSciInvent)
				{
					_customSciInvent = value;
					NotifyPropertyChanged(nameof(InventionsIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public decimal CopyingIndex
		{
			get => _customSciCopy;
			set
			{
				if (value != _customSciCopy)
				{
					_customSciCopy = value;
					NotifyPropertyChanged(nameof(CopyingIndex));
					SciRecordChanged?.Invoke();
				}
			}
		}
		public List<string> NpcServices
		{
			get => _stationServices;
			set
			{
				if (value != _stationServices)
				{
					_stationServices = value;
					NotifyPropertyChanged(nameof(NpcServices));
				}
			}
		}
		public string SystemName
		{
			get => _system;
			set
			{
				if (value != _system)
				{
					_system = value;
					NotifyPropertyChanged(nameof(SystemName));
				}
			}
		}
		public Image FacilityImage
		{
			get => _facilityImage;
			set
			{
				if (value != _facilityImage)
				{
					_facilityImage = value;
					NotifyPropertyChanged(nameof(FacilityImage));
				}
			}
		}
		public decimal ManufacturingTax
		{
			get => _manuTax;
			set
			{
				if (value != _manuTax)
				{
					_manuTax = value;
					NotifyPropertyChanged(nameof(ManufacturingTax));
					// Converts percent to a fraction before raising: a value of 2.5 reaches
					// handlers as 0.025f. The decimal division happens first, then the cast to
					// float.
					FacilityTaxChanged?.Invoke((float)(value / 100));
				}
			}
		}
		/// <summary>
		/// Raised only from the ManufacturingTax setter, and only on an actual change.
		/// </summary>
		internal event Action<float> FacilityTaxChanged;

		public decimal FactionWarefareBonus
		{
			get => _fwBonus;
			set
			{
				if (value != _fwBonus)
				{
					_fwBonus = value;
					NotifyPropertyChanged(nameof(FactionWarefareBonus));
					// The faction warfare bonus shares SciRecordChanged with the indices, so
					// handlers cannot tell which of the seven values changed.
					SciRecordChanged?.Invoke();
				}
			}
		}
		/// <summary>
		/// Only stores the flag and notifies. Nothing in this class checks it before the index
		/// setters run.
		/// </summary>
		public bool EnableSciEditing
		{
			get => _enableSciEditing;
			set
			{
				if (value != _enableSciEditing)
				{
					_enableSciEditing = value;
					NotifyPropertyChanged(nameof(EnableSciEditing));
				}
			}
		}
		#endregion

		#region events
		/// <summary>
		/// Carries no argument. It is raised by the six index setters and by FactionWarefareBonus
		/// after each real change.
		/// </summary>
		internal event Action SciRecordChanged;
		#endregion
	}
}
