/*
 * Picks personal or corporation data; Personal is the zero default.
 */
namespace GalraTec.Core.UI.Workspace
{
	internal enum DataSourceEnum
	{
		Personal,
		Corporation
	}
}
