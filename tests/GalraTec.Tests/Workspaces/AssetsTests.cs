using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Assets;
using Xunit;
using static GalraTec.Tests.Workspaces.SeededProgram;

namespace GalraTec.Tests.Workspaces;

[Collection("CoreState")]
public class AssetsTests : SeededTests
{
    [Fact]
    public void WhereToSellPicksTheDearestHubAndKeepsTheFirstOnATie()
    {
        var node = new AssetTreeNode(1, "Tritanium", "Tritanium", 1, LocationFlag.Hangar, null, null, 34, 0, false)
        {
            PriceJitaSell = 100, PriceAmarrSell = 120, PriceDodixieSell = 120
        };
        Assert.Equal("Amarr", node.WhereToSell);
        Assert.Equal("Jita", new AssetTreeNode(2, "Pyerite", "Pyerite", 1, LocationFlag.Hangar, null, null, 35, 0, false).WhereToSell);
    }

    /// <summary>
    /// A list pasted into the corporation's Jita deliverables leaves the pilot's ship cargo (an
    /// item inside another item) in the personal assets.
    /// </summary>
    [Fact]
    public async Task CorporationPasteKeepsThePilotsShipCargo()
    {
        var character = await StartSeeded();
        var presenter = Presenter<AssetsPresenter>(Open(dock => new AssetsWorkspace(dock)));
        Until(() => presenter.CharacterAssetsViewModel.RootNodes != null && presenter.CorpAssetsViewModel.RootNodes != null);

        // What Import from Clipboard stores for "Zydrine<TAB>300" at Jita's corporation deliverables.
        var business = AppState.Get.Business;
        business.UpdatePastedAssets(60003760, presenter.CurrentCorporationId, [new Asset { ItemId = business.GetNextPastedItemId(), TypeId = 39,
            LocationId = 60003760, LocationFlag = LocationFlag.CorpDeliveries, LocationType = LocationType.Station, Quantity = 300 }]);
        Wait(presenter.CharacterSelected(character));

        static IEnumerable<AssetTreeNode> All(IEnumerable<AssetTreeNode> nodes) => nodes.SelectMany(n => All(n.Children ?? []).Prepend(n));
        Assert.Equal(8000, All(presenter.CharacterAssetsViewModel.RootNodes).Single(n => n.ItemId == 1040000009).Quantity);
        Assert.Equal(300, All(presenter.CorpAssetsViewModel.RootNodes).Single(n => n.TypeId == 39).Quantity);
    }

    /// <summary>
    /// A2: with an item picked in the personal assets, changing the statistics range of the
    /// corporation's assets, which show no trade options yet, leaves them empty.
    /// </summary>
    [Fact]
    public async Task StatisticsRangeOfTheOtherAssetsLeavesTheirEmptyTradeOptions()
    {
        await StartSeeded();
        var presenter = Presenter<AssetsPresenter>(Open(dock => new AssetsWorkspace(dock)));
        Until(() => presenter.CharacterAssetsViewModel.RootNodes != null && presenter.CorpAssetsViewModel.RootNodes != null);

        static IEnumerable<AssetTreeNode> All(IEnumerable<AssetTreeNode> nodes) => nodes.SelectMany(n => All(n.Children ?? []).Prepend(n));
        Wait(presenter.AssetSelected(All(presenter.CharacterAssetsViewModel.RootNodes).First(n => n.TypeId == 34), presenter.CharacterAssetsViewModel));
        Wait(presenter.StatisticsRangeChanged(presenter.CorpAssetsViewModel));

        Assert.NotNull(presenter.CharacterAssetsViewModel.SellOptions);
        Assert.Null(presenter.CorpAssetsViewModel.SellOptions);
    }
}
