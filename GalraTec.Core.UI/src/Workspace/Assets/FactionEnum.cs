/*
 * Bit flags for four factions, so any mix fits one byte; All is 15, with all four set.
 */
using System;

namespace GalraTec.Core.UI.Workspace.Assets
{
	[Flags]
	internal enum FactionEnum : byte
	{
		Gallente = 1,
		Caldari = 2,
		Minmatar = 4,
		Amarr = 8,
		All = Gallente + Caldari + Minmatar + Amarr
	}
}
