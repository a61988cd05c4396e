using EsiSharp;
using GalraTec.Core.UI.Workspace.Assets;
using Xunit;

namespace GalraTec.Tests.Workspaces;

public class AssetsTests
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
}
