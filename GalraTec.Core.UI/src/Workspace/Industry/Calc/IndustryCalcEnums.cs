using System;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal enum JobTypeEnum
	{
		Manufacture,
		Reaction,
		Copy,
		Invent,
		ResearchTE,
		ResearchME
	}

	/// <summary>
	/// The simple profile's facility choices: Npc1 to Sotiyo are the keys of
	/// IndustryCalcViewModel.FacilityOptions; the two refineries are not among its choices.
	/// </summary>
	internal enum IndustryStationEnum
	{
		Npc1 = 0,
		Raitaru = 1,
		Azbel = 2,
		Sotiyo = 3,
		Upwell_Athanor = 4,
		Upwell_Tatara = 5
	}

	/// <summary>
	/// A structure's rig size, as its rigSize attribute holds it.
	/// </summary>
	internal enum Sizes : byte
	{
		Medium = 2,
		Large = 3,
		XLarge = 4
	}

	[Flags]
	internal enum JobReadyState : byte
	{
		/// <summary>
		/// These are flags, so a job can miss both resources and skills at once (value 6).
		/// </summary>
		NotDefined = 0,
		Ready = 1,
		MissingResource = 2,
		MissingSkill = 4
	}
}
