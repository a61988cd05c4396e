/*
 * Whether contracts come from the personal or the corporation source.
 */
namespace GalraTec.Core.UI.Workspace.Contracts
{
	internal enum ContractSourceEnum
	{
		Personal,
		Corporation
	}
}
