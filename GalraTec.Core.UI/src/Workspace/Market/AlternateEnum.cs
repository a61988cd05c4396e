/*
 * Alternate choices for market views; None is the zero default.
 */
namespace GalraTec.Core.UI.Workspace.Market
{
	internal enum AlternateEnum
	{
		None,
		Client,
		Contract,
		ItemType,
		Trader
	}

}
