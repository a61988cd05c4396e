/*
 * Gathers the choices made while adding an industry facility and turns them into a FacilityModel.
 * AddFacilityViewModel extends FacilityDetailsViewModel with lists of systems, structures and
 * stations, plus the chosen structure and station. ToFacilityModel copies the inherited details,
 * looks up the system name and scales the tax; for non-NPC facilities it also copies rig bonuses
 * and fitting. Setters raise a change notification only when the value differs.
 */
#nullable disable warnings
using System.Diagnostics;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Workspace.Fleet;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	/// <summary>
	/// Pairs an effect label with a value that may be null.
	/// </summary>
	public class StructureEffectModel
	{
		public string Effect;
		public float? Value;
	}
	 

	internal class AddFacilityViewModel : FacilityDetailsViewModel
	{
		#region fields
		/// <summary>
		/// A single placeholder entry shows "loading..." until the real system list is assigned.
		/// </summary>
		private List<SystemOptionItem> _systems = [new(){Key = 0, Name = "loading..."}];
		private List<FacilityModel> _structures;
		private List<FacilityModel> _stations;
		private long _structureId;
		private string _structure;
		private string _structureType;
		private int _stationId;
		private string _station;
		private string _stationType;

		/// <summary>
		/// These are plain fields, unlike the properties below, so writing them raises no change
		/// notification.
		/// </summary>
		internal int StationTypeId;
		internal int StructureTypeId;
		internal int StationOwnerId;
		internal string StationOwner;
		#endregion

		#region Ctor
		public AddFacilityViewModel()
		{
		}
		#endregion

		#region Properties
		public List<SystemOptionItem> SystemOptions
		{
			get => _systems;
			set
			{
				if (value != _systems)
				{
					_systems = value;
					NotifyPropertyChanged(nameof(SystemOptions));
				}
			}
		}
		public List<FacilityModel> StructureList
		{
			get => _structures;
			set
			{
				if (value != _structures)
				{
					_structures = value;
					NotifyPropertyChanged(nameof(StructureList));
				}
			}
		}
		public List<FacilityModel> StationList
		{
			get => _stations;
			set
			{
				if (value != _stations)
				{
					_stations = value;
					NotifyPropertyChanged(nameof(StationList));
				}
			}
		}
		public long StructureId
		{
			get => _structureId;
			set
			{
				if (value != _structureId)
				{
					_structureId = value;
					NotifyPropertyChanged(nameof(StructureId));
				}
			}
		}
		public string Structure
		{
			get => _structure;
			set
			{
				if (value != _structure)
				{
					_structure = value;
					NotifyPropertyChanged(nameof(Structure));
				}
			}
		}
		public string StructureType
		{
			get => _structureType;
			set
			{
				if (value != _structureType)
				{
					_structureType = value;
					NotifyPropertyChanged(nameof(StructureType));
				}
			}
		}
		public int StationId
		{
			get => _stationId;
			set
			{
				if (value != _stationId)
				{
					_stationId = value;
					NotifyPropertyChanged(nameof(StationId));
				}
			}
		}
		public string Station
		{
			get => _station;
			set
			{
				if (value != _station)
				{
					_station = value;
					NotifyPropertyChanged(nameof(Station));
				}
			}
		}
		public string StationType
		{
			get => _stationType;
			set
			{
				if (value != _stationType)
				{
					_stationType = value;
					NotifyPropertyChanged(nameof(StationType));
				}
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Builds a new FacilityModel from the current state. SystemOptions must hold an entry
		/// whose Key equals SelectedSystem, since its Name is read straight from the lookup result.
		/// Tax is stored as a fraction: a ManufacturingTax of 5 gives 0.05.
		/// </summary>
		public FacilityModel ToFacilityModel()
		{
			Debug.Assert(SystemOptions != null);
			var ret = new FacilityModel
			{
				FacilityId = FacilityId,
				FacilityName = FacilityName,
				SystemId = SelectedSystem,
				SystemName = SystemOptions.Find(x => x.Key == SelectedSystem).Name,
				RegionId = RegionId,
				Region = Region,
				OwnerId = OwnerId,
				Owner = Owner,
				Tax = (float)(ManufacturingTax / 100m),
				TypeId = FacilityTypeId,
				TypeName = FacilityTypeName
			};
			// NPC stations (ids below 1,000,000,000) get no rig bonuses or fitting, so BonusGroups
			// and StructureFitting are left unset here.
			if (!IsNpcStation)
			{
				ret.BonusGroups = RigEffects;
				// Keyed by slot, so two fitting entries with the same Slot make Dictionary.Add
				// throw an ArgumentException.
				ret.StructureFitting = new Dictionary<FittingSlot, StructureFittingModel>();
				foreach (var s in StructureFitting)
				{
					ret.StructureFitting.Add(s.Slot, s);
				}
			}
			return ret;
		}
		#endregion
	}
}
