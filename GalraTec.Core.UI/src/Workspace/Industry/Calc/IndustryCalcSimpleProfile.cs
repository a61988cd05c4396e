/*
 * Supplies an industry cost calculation with one system's cost indices and one facility's bonuses,
 * ignoring the group or job type each query passes. Index queries read the stored CostIndexModel,
 * which SetSCI replaces together with the system id and cached system name. Facility, rig and tax
 * values are read from the view model on every call, so they follow the user's current selections.
 * Percentages from the view model become fractions, and rig bonuses are negated so that a
 * reduction comes out negative.
 */
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal class IndustryCalcSimpleProfile : ICalcProfile
	{
		CostIndexModel _sci;
		IndustryCalcViewModel _vm;
		int _systemId;
		string _systemName;
		public IndustryCalcSimpleProfile(int systemId, CostIndexModel sci, IndustryCalcViewModel vm)
		{
			_sci = sci;
			_vm = vm;
			_systemId = systemId;
			_systemName = GetSystemName(systemId);
		}

		/// <summary>
		/// Call this when the selected system changes so that the index and the location text built
		/// by SetFacility stay in step.
		/// </summary>
		internal void SetSCI(int systemId, CostIndexModel sci)
		{
			_sci = sci;
			_systemId = systemId;
			_systemName = GetSystemName(systemId);
		}

		private string GetSystemName(int systemId)
		{
			// System id -2 gets the fixed name Wormhole instead of a lookup by id.
			if (systemId == -2) return "Wormhole";
			return AppState.Get.Business.LookupSystemModel(systemId).Name;
		}

		public CostIndexModel GetCostIndex(IndustryItemModel productModel) => _sci;

		public CostIndexModel GetCostIndex(int? groupId) => _sci;

		public float? GetResearchMeIndex() => _sci.TaxResearchME;

		public float? GetResearchTeIndex() => _sci.TaxResearchTE;

		public float? GetInventionIndex() => _sci.TaxInvention;

		/// <summary>
		/// Unlike the other index getters this one unwraps the nullable, so a null copying tax
		/// throws InvalidOperationException.
		/// </summary>
		public float GetCopyIndex() => _sci.TaxCopying.Value;

		/// <summary>
		/// Reactions are refused whenever the system's security group is 0.5 or higher, for every
		/// group.
		/// </summary>
		public bool IsReactionDenied(int? groupId) => _sci.SecurityGroup >= 0.5;

		public bool IsReactionsDenied() => _sci.SecurityGroup >= 0.5;

		/// <summary>
		/// The view model holds a percentage, so 5 becomes 0.05.
		/// </summary>
		public double GetFacilityCostBonus(int? groupId) => (double)_vm.FacilityCostBonus / 100.0;

		public double GetFacilityCostBonus(JobTypeEnum jobType) => (double)_vm.FacilityCostBonus / 100.0;

		public double GetFacilityTax(int? groupId) => (double)_vm.FacilityTax / 100.00;

		public double GetFacilityTax(JobTypeEnum jobType) => (double)_vm.FacilityTax / 100.0;

		/// <summary>
		/// Only the three listed structures get a 1% material reduction, returned as -0.01; every
		/// other facility gets none.
		/// </summary>
		public double GetFacilityMeBonus(int? groupId)
		{
			return _vm.SelectedFacility switch
			{
				(int)IndustryStationEnum.Raitaru => -0.01,
				(int)IndustryStationEnum.Azbel => -0.01,
				(int)IndustryStationEnum.Sotiyo => -0.01,
				_ => 0.0
			};
		}

		/// <summary>
		/// Dividing by -100 turns a rig percentage into a negative fraction, so 2 becomes -0.02.
		/// </summary>
		public double GetRigMeBonus(int? groupId) => (double)_vm.FacilityRigsME / -100.0;

		public double GetFacilityTeBonus(int? groupId)
		{
			return _vm.SelectedFacility switch
			{
				(int)IndustryStationEnum.Raitaru => -0.15,
				(int)IndustryStationEnum.Azbel => -0.2,
				(int)IndustryStationEnum.Sotiyo => -0.3,
				_ => 0.0
			};
		}

		public double GetRigTeBonus(int? groupId) => (double)_vm.FacilityRigsTE / -100.0;

		/// <summary>
		/// Only a Tatara cuts reaction time, by 25%; an Athanor and everything else return 0.
		/// </summary>
		public double GetFacilityReactionTeBonus(int? typeGroup)
		{
			return _vm.SelectedFacility switch
			{
				(int)IndustryStationEnum.Upwell_Athanor => 0,
				(int)IndustryStationEnum.Upwell_Tatara => -0.25,
				_ => 0
			};
		}

		public double GetFacilityTeBonus(JobTypeEnum jobType)
		{
			return GetFacilityTeBonus(null);
		}

		public double GetRigTeBonus(JobTypeEnum jobType)
		{
			return GetRigTeBonus(null);
		}

		/// <summary>
		/// Writes the profile's system and the selected facility onto the job node; the location
		/// text uses the name cached at construction or SetSCI, and any facility outside the four
		/// listed gets a null location.
		/// </summary>
		public void SetFacility(IndustryCalcTreeNode jobNode, int? groupId)
		{
			jobNode.SystemId = _systemId;
			jobNode.LocationId = _vm.SelectedFacility;
			jobNode.Location = _vm.SelectedFacility switch
			{
				(int)IndustryStationEnum.Npc1 => $"NPC Station in {_systemName}",
				(int)IndustryStationEnum.Raitaru => $"Raitaru in {_systemName}",
				(int)IndustryStationEnum.Azbel => $"Azbel in {_systemName}",
				(int)IndustryStationEnum.Sotiyo => $"Sotiyo in {_systemName}",
				_ => null
			};
		}

		public void SetFacility(IndustryCalcTreeNode jobNode, JobTypeEnum jobType)
		{
			SetFacility(jobNode, null);
		}

		public int GetSystemId(int groupId)
		{
			return _vm.SelectedSystem;
		}

		public int GetSystemId(JobTypeEnum jobType)
		{
			return _vm.SelectedSystem;
		}

		public long GetFacilityId(int groupId)
		{
			return _vm.SelectedFacility;
		}

		public long GetFacilityId(JobTypeEnum jobType)
		{
			return _vm.SelectedFacility;
		}

		/// <summary>
		/// Rig cost and faction warfare bonuses are always zero in this profile.
		/// </summary>
		public double GetRigCostBonus(int? typeGroup)
		{
			return 0.0;
		}

		public double GetRigCostBonus(JobTypeEnum jobType)
		{
			return 0.0;
		}

		public double GetFactionWarefareBonus(int? typeGroup)
		{
			return 0.0;
		}

		public double GetFactionWarefareBonus(JobTypeEnum jobType)
		{
			return 0.0;
		}

		/// <summary>
		/// Delegates to the group table held by IndustryCalcCustomProfile.
		/// </summary>
		public ManufacturingGroupsEnum GetManufacturingGroup(int groupId) => IndustryCalcCustomProfile.s_groups[groupId];
	}
}
