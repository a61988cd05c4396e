/*
 * Builds the detail view for one asset. It looks up the asset by item id and fills in its
 * location, then gathers hub prices and the user's own buy and sell orders for the asset's type.
 * These become rows of price, profit and ROI on the view model. SetAssetModel drives the three
 * builders: SetBuyOrderList writes straight into AssetDetailsViewModel, while the other two return
 * lists that SetAssetModel assigns. Every row compares one order or hub price against one of the
 * best prices worked out first.
 */
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Assets;

public class AssetDetailsPresenter
{
    /// <summary>
    /// Single view model instance for the presenter's lifetime, updated in place by each
    /// SetAssetModel call.
    /// </summary>
    internal AssetDetailsViewModel AssetDetailsViewModel { get; } = new();

    private AssetModel _assetModel;

    internal async Task SetAssetModel(long itemId)
    {
        // Yields at once, and ConfigureAwait(false) lets everything below continue without
        // returning to the caller's synchronization context.
        await Task.Delay(1).ConfigureAwait(false);

        _assetModel = AppState.Get.Business.GetAssetModel(itemId);

        // Unknown item id: stop before touching the view model, so it keeps what it showed before
        // even though _assetModel is now null.
        if (_assetModel is null)
        {
            return;
        }

        AssetDetailsViewModel.SetAssetModel(_assetModel);

        var business = AppState.Get.Business;
        var location = business.GetAssetLocation(_assetModel.LocationId);

        if (location is not null)
        {
            AssetDetailsViewModel.Location = location.Name;
        }

        var hubPrices = business.GetHubPricesForType(_assetModel.TypeId);
        // Highest sell price over the six hubs, starting from Jita's, or 0 if Jita has none.
        var bestHubBuyPrice = hubPrices.JitaSell.GetValueOrDefault();

        // Each line takes a hub's sell price only when it is present and strictly higher. The
        // HasValue test keeps a missing price, read as 0, from counting. For example, Jita 100,
        // Dodi missing and Hek 120 give 120.
        bestHubBuyPrice = hubPrices.DodiSell.GetValueOrDefault() > bestHubBuyPrice && hubPrices.DodiSell.HasValue ? hubPrices.DodiSell.GetValueOrDefault() : bestHubBuyPrice;
        bestHubBuyPrice = hubPrices.HekSell.GetValueOrDefault() > bestHubBuyPrice && hubPrices.HekSell.HasValue ? hubPrices.HekSell.GetValueOrDefault() : bestHubBuyPrice;
        bestHubBuyPrice = hubPrices.AmarrSell.GetValueOrDefault() > bestHubBuyPrice && hubPrices.AmarrSell.HasValue ? hubPrices.AmarrSell.GetValueOrDefault() : bestHubBuyPrice;
        bestHubBuyPrice = hubPrices.RensSell.GetValueOrDefault() > bestHubBuyPrice && hubPrices.RensSell.HasValue ? hubPrices.RensSell.GetValueOrDefault() : bestHubBuyPrice;
        bestHubBuyPrice = hubPrices.TashICUSell.GetValueOrDefault() > bestHubBuyPrice && hubPrices.TashICUSell.HasValue ? hubPrices.TashICUSell.GetValueOrDefault() : bestHubBuyPrice;

        // Highest price among the user's sell orders of this type, whatever their state; stays 0
        // when there are none.
        List<MarketOrdersModel> mySellOrders = business.GetUserOrdersForType(_assetModel.TypeId, OrderType.Sell);
        var bestSellPrice = 0.0;

        foreach (var sellOrder in mySellOrders)
        {
            if (sellOrder.Price > bestSellPrice)
            {
                bestSellPrice = sellOrder.Price;
            }
        }

        List<MarketOrdersModel> myBuyOrders = business.GetUserOrdersForType(_assetModel.TypeId, OrderType.Buy);
        var bestBuyPrice = 0.0;

        foreach (var buyOrder in myBuyOrders)
        {
            if (buyOrder.Price > bestBuyPrice)
            {
                // Orders with any State set are skipped, so bestBuyPrice is the highest price
                // among buy orders whose State is null, or 0 when none qualify.
                if (buyOrder.State.HasValue)
                {
                    continue;
                }

                bestBuyPrice = buyOrder.Price;
            }
        }

        // Buy orders are rated against every exit price: own best sell, Jita buy, Jita sell and
        // the best hub sell.
        SetBuyOrderList(myBuyOrders, hubPrices.JitaBuy.GetValueOrDefault(), hubPrices.JitaSell.GetValueOrDefault(), bestSellPrice, bestHubBuyPrice);
        List<RoiModel> sellOrderList = BuildSellOrderList(mySellOrders, bestBuyPrice);
        List<RoiModel> hubPrice = BuildHubPriceList(hubPrices, bestBuyPrice);

        // HubSellPrices lists the seven hub rows first, then the same RoiModel objects that
        // SellOrders holds, so a change to one sell row shows in both lists.
        hubPrice.AddRange(sellOrderList);
        AssetDetailsViewModel.HubSellPrices = hubPrice;

        AssetDetailsViewModel.SellOrders = sellOrderList;
    }

    /// <summary>
    /// Returns seven rows in fixed order: the Jita buy price first, then the sell price at each of
    /// the six hubs. Every row uses bestBuyPrice as its cost, and a missing hub price becomes 0.
    /// </summary>
    private List<RoiModel> BuildHubPriceList(HubPriceModel hubPrices, double bestBuyPrice)
    {
        List<RoiModel> hubPrice = [];
        var jitaBuyRoi = new RoiModel
        {
            Region = "The Forge",
            Location = "Jita - Caldari Navy Assembly Plant",
            Owner = "Buy Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.JitaBuy.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(jitaBuyRoi);

        var JitaRoi = new RoiModel
        {
            Region = "The Forge",
            Location = "Jita - Caldari Navy Assembly Plant",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.JitaSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(JitaRoi);

        var DodiRoi = new RoiModel
        {
            Region = "Sinq Laison",
            Location = "Dodixie - Federation Navy Assembly Plant",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.DodiSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(DodiRoi);

        var HekRoi = new RoiModel
        {
            Region = "Metropolis",
            Location = "Hek - Boundless Creation Factory",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.HekSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(HekRoi);

        var AmarrRoi = new RoiModel
        {
            Region = "Domain",
            Location = "Amarr - Emperor Family Academy",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.AmarrSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(AmarrRoi);

        var RensRoi = new RoiModel
        {
            Region = "Heimatar",
            Location = "Rens - Brutor Tribe Treasury",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.RensSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(RensRoi);

        var TashRoi = new RoiModel
        {
            Region = "Tash-Murkon",
            Location = "Tash-Murkon Prime - IChooseYou Market and Industry",
            Owner = "Sell Order",
            BuyPrice = bestBuyPrice,
            SellPrice = hubPrices.TashICUSell.GetValueOrDefault(),
            Hub = true
        };
        hubPrice.Add(TashRoi);

        return hubPrice;
    }

    /// <summary>
    /// Makes one row per buy order in input order, including orders with a State that were skipped
    /// when picking bestBuyPrice. Each row's cost is the order's own price, and its sale price is
    /// bestSellPrice, which is 0 when the user has no sell orders.
    /// </summary>
    private void SetBuyOrderList(List<MarketOrdersModel> buyOrders, double jitaBuyPrice, double jitaSellPrice, double bestSellPrice, double bestHubPrice)
    {
        List<RoiModel> buyPriceList = [];

        foreach (var buyOrder in buyOrders)
        {
            RoiModel roi = new()
            {
                Region = buyOrder.Region,
                Location = buyOrder.Location,
                Owner = buyOrder.Owner,
                BuyPrice = buyOrder.Price,
                SellPrice = bestSellPrice,
                ExpiresIn = buyOrder.ExpiresIn,
                State = buyOrder.State,
                VolumeRemain = buyOrder.VolumeRemain,
                JitaSellPrice = jitaSellPrice,
                JitaBuyPrice = jitaBuyPrice,
                BestHubPrice = bestHubPrice
            };

            buyPriceList.Add(roi);
        }

        AssetDetailsViewModel.BuyOrders = buyPriceList;
    }

    /// <summary>
    /// Makes one row per sell order, each costed at bestBuyPrice, so Profit is the order price
    /// minus the best buy price among orders without a State.
    /// </summary>
    private List<RoiModel> BuildSellOrderList(List<MarketOrdersModel> sellOrders, double bestBuyPrice)
    {
        List<RoiModel> sellPriceList = [];

        foreach (var sellOrder in sellOrders)
        {
            RoiModel roi = new()
            {
                Region = sellOrder.Region,
                Location = sellOrder.Location,
                Owner = sellOrder.Owner,
                BuyPrice = bestBuyPrice,
                SellPrice = sellOrder.Price,
                State = sellOrder.State,
                VolumeRemain = sellOrder.VolumeRemain
            };

            sellPriceList.Add(roi);
        }

        return sellPriceList;
    }
}
