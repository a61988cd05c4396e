/*
 * Kinds of notification, with None as zero for no kind.
 */
namespace GalraTec.Core.UI
{
	public enum NotificationType
	{
		None = 0,
		AppUpdate,
		SdeUpdate,
		DepositClaimRedeemed
	}
}
