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
