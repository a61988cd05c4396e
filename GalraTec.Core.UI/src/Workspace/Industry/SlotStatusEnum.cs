/*
 * State of an industry slot: free, active, or ready for delivery.
 */
namespace GalraTec.Core.UI.Workspace.Industry
{
	public enum SlotStatusEnum
	{
		Free = 0,
		Active = 1,
		Ready_For_Delivery = 2
	}
}
