using System;
using System.Collections.Generic;
using System.Linq;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Tests.Core;
using Xunit;

namespace GalraTec.Tests.Database;

[Collection("CoreState")]
public class MarketOrderMergeTests
{
    private const long StructureId = 1035466617946;

    private static MarketOrder Order(long orderId, double price) => new()
    {
        OrderId = orderId,
        TypeId = 34,
        LocationId = StructureId,
        IsBuyOrder = true,
        Issued = new DateTime(2026, 1, 1),
        Duration = 90,
        Range = RangeEnum.Station,
        Price = price,
        MinVolume = 1,
        VolumeTotal = 100,
        VolumeRemain = 40,
    };

    [Fact]
    public void StructureOrdersAreUpdatedPrunedAndAdded()
    {
        var state = new TestCoreState();
        _ = new BusinessLogic(null, state.DataFolder);
        var db = state.DB;

        db.UpdateStructureOrders(StructureId, 10000002, 30000142, [Order(1, 5.0), Order(2, 6.0)], new DateTime(2026, 1, 2));
        // The next download keeps order 1 at a new price, drops order 2 and brings order 3.
        db.UpdateStructureOrders(StructureId, 10000002, 30000142, [Order(1, 5.5), Order(3, 7.0)], new DateTime(2026, 1, 3));

        var orders = db.GetMarketOrdersForType(34, StructureId, OrderType.Buy).OrderBy(o => o.OrderId).ToList();
        Assert.Equal(new long[] { 1, 3 }, orders.Select(o => o.OrderId));
        Assert.Equal(5.5, orders[0].Price);
        Assert.Equal(new DateTime(2026, 1, 1), orders[1].Issued);
    }

    [Fact]
    public void StructureStationBuyOrderOutlivesRegionRefresh()
    {
        var state = new TestCoreState();
        _ = new BusinessLogic(null, state.DataFolder);
        var db = state.DB;

        db.UpdateStructureOrders(StructureId, 10000002, 30000142, [Order(1, 5.0)], new DateTime(2026, 1, 2));
        // The region's download never lists a structure's orders.
        db.UpdateRegionOrders(10000002, [], new DateTime(2026, 1, 3));

        Assert.Equal(new long[] { 1 }, db.GetMarketOrdersForType(34, StructureId, OrderType.Buy).Select(o => o.OrderId));
    }

    /// <summary>
    /// Jita 4-4's ranged buy orders, as the Station Trader and Minerals To Ore take them: of two
    /// buy orders at a structure elsewhere in Jita, the solar-system one reaches Jita 4-4, the
    /// station-range one doesn't.
    /// </summary>
    [Fact]
    public void SolarSystemBuyOrderReachesTheSystemsOtherStations()
    {
        var state = new TestCoreState();
        _ = new BusinessLogic(null, state.DataFolder);
        var db = state.DB;
        var solarSystem = Order(1, 5.0);
        solarSystem.Range = RangeEnum.SolarSystem;
        db.UpdateStructureOrders(StructureId, 10000002, 30000142, [solarSystem, Order(2, 6.0)], new DateTime(2026, 1, 2));

        Assert.Equal(5.0, Assert.Single(db.GetRangedRegionBuyOrders(10000002, 60003760)[34]).Price);
    }
}
