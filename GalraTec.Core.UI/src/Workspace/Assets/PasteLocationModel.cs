/*
 * Holds a location's id, flag, type, container name and display name.
 */
using EsiSharp;

namespace GalraTec.Core.UI.Workspace.Assets
{
	public class PasteLocationModel
	{
		public long locationId;
		public LocationFlag LocationFlag;
		public LocationType locationType;
		public string ContainerName;

		public string DisplayName { get; set; }

	}
}
