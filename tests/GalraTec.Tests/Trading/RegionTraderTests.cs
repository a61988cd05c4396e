using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Trader;
using GalraTec.Tests.Core;
using Xunit;

namespace GalraTec.Tests.Trading;

[Collection("CoreState")]
public class RegionTraderTests
{
    /// <summary>
    /// The Regional Day-Trader as the Market &amp; Trading workspace opens it for the stand-in pilot.
    /// </summary>
    private static async Task<RegionTraderPresenter> NewPresenter()
    {
        var workspace = await SeededPilot.Open(dock => new TraderWorkspace(dock));
        var presenter = new RegionTraderPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        return presenter;
    }

    private static RegionTraderTreeNode Order(double units, double price) =>
        new() { TypeId = 34, Name = "Tritanium", PurchaseDemand = units, SourceAvgPrice = price };

    /// <summary>
    /// Checking a product at a source station checks its orders and puts them on the shopping list
    /// under that station; unchecking one order leaves the product and station half checked and
    /// the list with the other order only.
    /// </summary>
    [Fact]
    public async Task CheckedOrdersMakeTheShoppingListPerSourceStation()
    {
        var presenter = await NewPresenter();
        var vm = presenter.ViewModel;
        var first = Order(100, 4.0);
        var second = Order(300, 5.0);
        var product = new RegionTraderTreeNode { TypeId = 34, Name = "Tritanium", PurchaseDemand = 400, ItemCount = 400, Volume = 4, Children = [first, second] };
        var station = new RegionTraderTreeNode { IsRoot = true, Name = "Amarr VIII", Children = [product] };
        vm.Opportunities = [station];

        await presenter.CheckedChanged(product, station, null);

        Assert.Equal(CheckState.Checked, second.CheckState);
        Assert.Equal(CheckState.Checked, station.CheckState);
        var stop = Assert.Single(vm.ShoppingListRoot);
        Assert.Equal("Amarr VIII", stop.Name);
        var item = Assert.Single(stop.Children);
        Assert.Equal(400, item.Quantity);
        Assert.Equal(4.75, item.UnitPrice!.Value, 6);
        Assert.Equal(4.0, item.TotalVolume!.Value, 6);

        await presenter.CheckedChanged(second, product, station);

        Assert.Equal(CheckState.Indeterminate, product.CheckState);
        Assert.Equal(CheckState.Indeterminate, station.CheckState);
        item = Assert.Single(Assert.Single(vm.ShoppingListRoot).Children);
        Assert.Equal(100, item.Quantity);
        Assert.Equal(4.0, item.UnitPrice!.Value, 6);
    }

    /// <summary>
    /// Hauling from Domain to Jita: after "Update Order Books" the first scan brings Jita's market
    /// statistics up to date and buys Zydrine and Megacyte at Amarr, cheaper there than at Jita, up
    /// to Jita's daily demand: its share of the region's sell units (35,000 of 2,000,000 for
    /// Zydrine) times the region's average daily volume as the Station Trader takes it.
    /// </summary>
    [Fact]
    public async Task FirstScanFindsWhatToHaulFromDomainToJita()
    {
        var presenter = await NewPresenter();
        await TestCoreState.ImportStationTrades();
        var vm = presenter.ViewModel;
        vm.SelectedRegion = 10000043;
        await presenter.UpdateOrderBooks();

        await presenter.ScanForOpportunties();

        var amarr = Assert.Single(vm.Opportunities);
        Assert.Equal(60008494, amarr.LocationId);
        Assert.Equal(new[] { 39, 40 }, amarr.Children.Select(x => x.TypeId).OrderBy(x => x));
        var zydrine = amarr.Children.Single(x => x.TypeId == 39);
        var jitaStats = AppState.Get.RegionStatsDB.GetHistoricRegionMarketStatsEx(10000002, DateTime.UtcNow.AddDays(-14));
        Assert.Equal(jitaStats[39].AvgVolume * 0.0175, zydrine.DailyDemand, 6);
        Assert.Equal(Math.Round(zydrine.DailyDemand), zydrine.PurchaseDemand);
    }

    /// <summary>
    /// Lines copied from an inventory window (tab separated, with thousands separators) or typed
    /// as "name quantity"; a name with no quantity counts one unit.
    /// </summary>
    [Fact]
    public void InTransitLinesGiveNameAndQuantity()
    {
        Assert.Equal(("Tritanium", 12345L), RegionTraderPresenter.ParseInTransitLine("Tritanium\t12,345\tMineral\t\t123.45 m3"));
        Assert.Equal(("Large Skill Injector", 3L), RegionTraderPresenter.ParseInTransitLine("Large Skill Injector 3"));
        Assert.Equal(("Large Skill Injector", 1L), RegionTraderPresenter.ParseInTransitLine("Large Skill Injector"));
    }

    /// <summary>
    /// The source security choice is a risk limit: high sec only, down to low sec, or anywhere.
    /// </summary>
    [Fact]
    public void SourceSecurityAllowsOnlySaferSpace()
    {
        Assert.True(RegionTraderPresenter.IsAllowedSecurity(0.5f, 0));
        Assert.False(RegionTraderPresenter.IsAllowedSecurity(0.4f, 0));
        Assert.True(RegionTraderPresenter.IsAllowedSecurity(0.1f, 1));
        Assert.False(RegionTraderPresenter.IsAllowedSecurity(-0.2f, 1));
        Assert.True(RegionTraderPresenter.IsAllowedSecurity(-0.2f, 2));
    }
}
