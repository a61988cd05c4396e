/*
 * Market view choices for grouping, cached or fresh prices, trade hub and period. Unlike the
 * accounting enums, PrimaryEnum has no None and TimelineEnum has no AllTime.
 */
namespace GalraTec.Core.UI.Workspace.Market
{
	internal enum PrimaryEnum
	{
		Location,
		Client,
		ItemType,
		Trader,
		Destination
	}

	internal enum PriceEnum
	{
		Cached,
		Fresh
	}

	internal enum TradeHubEnum
	{
		Best = 0,
		Jita = 1,
		Amarr = 2,
		Hek = 3,
		Rens = 4,
		Dodixie = 5
	}

	internal enum TimelineEnum
	{
		Past24Hours,
		Past7Days,
		Past30Days,
		Past90Days,
		Past120Days,
		CurrentMonth,
		PreviousMonth,
		TwoMonthsAgo,
		ThreeMonthsAgo,
		FourMonthsAgo,
		FiveMonthsAgo,
		SixMonthsAgo,
		Past150Days,
		Past180Days,
	}

}
