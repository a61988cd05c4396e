using System;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Sde;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using Xunit;

namespace GalraTec.Tests.IndustryCalc;

[Collection("CoreState")]
public class CustomPricesTests
{
    /// <summary>
    /// The custom price browser lists the market groups that hold something to build, and drops a
    /// branch with nothing in it (Structures > Upwell > Citadels) however its groups are ordered.
    /// </summary>
    [Fact]
    public async Task PriceBrowserDropsMarketBranchesWithoutProducts()
    {
        await IndustryCalcTests.StartIndustry();
        string dir = AppDomain.CurrentDomain.BaseDirectory + "/IndustryCalc/Data/";
        await SdeLoader.LoadIconIDs(dir + "iconIDs.yaml");
        await SdeLoader.LoadMarketGroups_New(dir + "marketGroups.yaml");

        var presenter = new IndustryCustomPricesPresenter();
        for (int i = 0; i < 100 && presenter.ViewModel.BrowserRoots == null; i++)
            await Task.Delay(100);

        Assert.Equal(["Frigates", "Minerals"], presenter.ViewModel.BrowserRoots.Select(x => x.Name).OrderBy(x => x));
    }
}
