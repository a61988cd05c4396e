/*
 * Choices for grouping, time range, subject and trade side in accounting views. The aliases share
 * values: Character equals Personal, and BuyOrders and Courier both equal Buy, so these names
 * cannot be told apart.
 */
namespace GalraTec.Core.UI.Workspace.Accounting
{
	internal enum PrimaryEnum
	{
		None,
		Location,
		Client,
		ItemType,
		Trader,
		Destination,
		Division
	}

	internal enum AlternateEnum
	{
		None,
		Client,
		Contract,
		ItemType,
		Trader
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
		AllTime
	}

	internal enum SubjectEnum
	{
		Personal,
		Corporation,
		Character = Personal
	}

	internal enum TradeEnum
	{
		Buy,
		Sell,
		BuyOrders = Buy,
		Courier = Buy
	}
}
