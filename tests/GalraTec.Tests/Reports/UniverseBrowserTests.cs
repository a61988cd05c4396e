using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Core.UI.Workspace.UniverseBrowser;
using Xunit;

namespace GalraTec.Tests.Reports;

[Collection("CoreState")]
public class UniverseBrowserTests
{
    /// <summary>
    /// The item-type tree goes category, group, type; picking a type fills the details.
    /// </summary>
    [Fact]
    public async Task TreeListsTypesByCategoryAndGroupAndShowsThePickedType()
    {
        await SeededState.Start();
        var presenter = new UniversePresenter();
        for (int i = 0; i < 200 && presenter.ItemTreeViewModel.RootNodes == null; i++)
            await Task.Delay(50);

        var material = presenter.ItemTreeViewModel.RootNodes.Single(c => c.Name == "Material");
        var tritanium = material.Children.SelectMany(g => g.Children).Single(t => t.Name == "Tritanium");
        Assert.Null(tritanium.Children);

        presenter.ItemSelected(tritanium);
        Assert.Equal(34, presenter.ItemViewModel.TypeId);
        Assert.Equal("Tritanium", presenter.ItemViewModel.Name);
    }

    /// <summary>
    /// A tree built before the static data import (the workspace opened on a fresh database) is
    /// built again when the workspace is visited after the import.
    /// </summary>
    [Fact]
    public async Task TreeBuiltBeforeTheStaticDataImportIsBuiltAgainOnTheNextVisit()
    {
        SeededState.UiState();
        AppState.Get.MainViewModel ??= new MainFormViewModel();
        var presenter = new UniversePresenter();
        for (int i = 0; i < 200 && presenter.ItemTreeViewModel.RootNodes == null; i++)
            await Task.Delay(50);
        var empty = presenter.ItemTreeViewModel.RootNodes;
        Assert.Empty(empty);

        await new SetupWizardPresenter().LoadSdeAll(Path.Combine(Seed.StandIn.RepoRoot, "tests", "GalraTec.Tests", "Core", "Data", "sde"));
        presenter.ReloadIfEmpty();
        for (int i = 0; i < 200 && presenter.ItemTreeViewModel.RootNodes == empty; i++)
            await Task.Delay(50);

        // A new list, which is what makes the pane reload.
        Assert.NotSame(empty, presenter.ItemTreeViewModel.RootNodes);
        Assert.Contains(presenter.ItemTreeViewModel.RootNodes, c => c.Name == "Material");
    }
}
