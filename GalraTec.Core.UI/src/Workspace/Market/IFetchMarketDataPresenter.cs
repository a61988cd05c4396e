/*
 * Supplies the fetch view model and fetches orders for one region id, yielding an int.
 */
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Market
{
	internal interface IFetchMarketDataPresenter
	{
		FetchMarketDataViewModel FetchMarketDataViewModel { get; }

		Task<int> FetchRegionOrders(int region);
	}
}
