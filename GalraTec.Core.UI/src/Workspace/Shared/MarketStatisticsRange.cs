namespace GalraTec.Core.UI.Workspace.Shared
{
	/// <summary>
	/// MarketStatisticsRange represents a range history available through GetMarketHistory ESI endpoint
	/// </summary>
	public enum MarketStatisticsRange
	{
		/// <summary>
		/// None is a not set value
		/// </summary>
		None = 0,
		/// <summary>
		/// Get market history for 30 days
		/// </summary>
		Days_30 = 30,
		/// <summary>
		/// Get market history for 90 days
		/// </summary>
		Days_90 = 90,
		/// <summary>
		/// Get market history for 180 days
		/// </summary>
		Days_180 = 180,
		/// <summary>
		/// Get market history for 360 days
		/// </summary>
		Days_360 = 360
	}
}
