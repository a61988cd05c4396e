/*
 * Contract a calculation profile fulfils for the industry calculator. Per item group or per job
 * type, it supplies cost indices, facility and rig bonuses, taxes, and the system and facility a
 * job runs in, and it can assign that facility to a job node. Many members come as two overloads,
 * one keyed by a nullable group id and one by JobTypeEnum.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Industry.Calc;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal interface ICalcProfile
	{
		ManufacturingGroupsEnum GetManufacturingGroup(int groupId);
		
		CostIndexModel GetCostIndex(IndustryItemModel productModel);

		CostIndexModel GetCostIndex(int? groupId);

		float? GetInventionIndex();

		float? GetResearchMeIndex();
		
		float? GetResearchTeIndex();

		float GetCopyIndex();
		bool IsReactionDenied(int? groupId);

		bool IsReactionsDenied();

		double GetFacilityCostBonus(int? groupId);

		double GetFacilityCostBonus(JobTypeEnum jobType);

		double GetFacilityTax(int? groupId);

		double GetFacilityTax(JobTypeEnum jobType);

		double GetFacilityMeBonus(int? groupId);

		double GetRigMeBonus(int? groupId);

		double GetFacilityTeBonus(int? typeGroup);

		double GetFacilityReactionTeBonus(int? typeGroup);

		double GetRigTeBonus(int? typeGroup);

		double GetFacilityTeBonus(JobTypeEnum jobType);

		double GetRigTeBonus(JobTypeEnum jobType);

		void SetFacility(IndustryCalcTreeNode jobNode, int? groupId);

		void SetFacility(IndustryCalcTreeNode jobNode, JobTypeEnum jobType);

		int GetSystemId(int groupId);

		long GetFacilityId(int groupId);

		int GetSystemId(JobTypeEnum jobType);

		long GetFacilityId(JobTypeEnum jobType);

		double GetRigCostBonus(int? typeGroup);

		double GetRigCostBonus(JobTypeEnum jobType);

		double GetFactionWarefareBonus(int? typeGroup);

		double GetFactionWarefareBonus(JobTypeEnum jobType);
	}
}
