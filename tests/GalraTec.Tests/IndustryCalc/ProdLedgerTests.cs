using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Shared;
using Xunit;

namespace GalraTec.Tests.IndustryCalc;

[Collection("CoreState")]
public class ProdLedgerTests
{
    /// <summary>
    /// A project of one Rifter job, as the calculator saves it: the corporation's BPO (ME 6, TE 12;
    /// the pilot's own is busy in a job) and the minerals it takes.
    /// </summary>
    static ProductionProject RifterProject(string name, int tritanium) => new()
    {
        Name = name,
        Jobs =
        {
            [0] = new ProductionJob
            {
                ActivityId = IndustryActivityType.Manufacturing, BlueprintId = 691, BlueprintName = "Rifter Blueprint",
                BlueprintRuns = -1, BlueprintME = 6, BlueprintTE = 12, JobRuns = 1, JobQuantity = 1, Step = 1,
                OutputTypeId = 587, OutputType = "Rifter", OutputQuantity = 1, SystemId = 30000142,
                Materials = { new ProductionTaskMaterial { MaterialId = 34, Quantity = tritanium }, new ProductionTaskMaterial { MaterialId = 35, Quantity = 5640 } },
            },
        },
    };

    /// <summary>
    /// The ledger lists the pilot's project with its task ready (BPO and minerals in the hangars),
    /// and an archived project moves to the completed ones.
    /// </summary>
    [Fact]
    public async Task LedgerListsAReadyProjectAndArchivesIt()
    {
        var workspace = await IndustryCalcTests.StartIndustry();
        AppState.Get.Business.SaveNewProductionProject(RifterProject("Rifters", 30080));

        // As the workspace opens the Production Ledger.
        var presenter = new ProdLedgerPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        var vm = presenter.ViewModel;
        var project = Assert.Single(vm.ActiveProjects);
        Assert.StartsWith("Rifters [", project.Name);
        Assert.Equal((1, 0, 0), (vm.TasksReady, vm.TasksConstrained, vm.TasksBlocked));
        Assert.Empty(vm.CompletedProjects);

        await presenter.ArchiveProject(project);

        Assert.Empty(vm.ActiveProjects);
        Assert.StartsWith("Rifters [", Assert.Single(vm.CompletedProjects).Name);
    }

    /// <summary>
    /// A project whose second Rifter job takes a BPO of ME 10 and TE 0, which no hangar holds: the
    /// job on the corporation's BPO (ME 6, TE 12) is ready, the other one is not, and neither
    /// counts as sharing the one BPO.
    /// </summary>
    [Fact]
    public async Task LedgerKeepsBlueprintsOfOtherEfficienciesApart()
    {
        var workspace = await IndustryCalcTests.StartIndustry();
        var project = RifterProject("Two Rifters", 30080);
        project.Jobs[1] = RifterProject("", 30080).Jobs[0];
        project.Jobs[1].BlueprintME = 10;
        project.Jobs[1].BlueprintTE = 0;
        AppState.Get.Business.SaveNewProductionProject(project);
        var presenter = new ProdLedgerPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal((1, 0, 0), (presenter.ViewModel.TasksReady, presenter.ViewModel.TasksConstrained, presenter.ViewModel.TasksBlocked));
    }

    /// <summary>
    /// Two projects that each fit in the warehouse's 3 750 000 Tritanium (the pilot's and the
    /// corporation's hangars) but not together are both constrained; a third that needs more than
    /// the warehouse holds is neither ready nor constrained.
    /// </summary>
    [Fact]
    public async Task LedgerTellsSharedShortagesFromMissingMaterials()
    {
        var workspace = await IndustryCalcTests.StartIndustry();
        AppState.Get.Business.SaveNewProductionProject(RifterProject("One", 30080));
        AppState.Get.Business.SaveNewProductionProject(RifterProject("Two", 3740000));
        var presenter = new ProdLedgerPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        Assert.Equal((0, 2, 0), (presenter.ViewModel.TasksReady, presenter.ViewModel.TasksConstrained, presenter.ViewModel.TasksBlocked));

        AppState.Get.Business.SaveNewProductionProject(RifterProject("Three", 5000000));
        await presenter.UpdateLedger();

        Assert.Equal(3, presenter.ViewModel.ActiveProjects.Count);
        Assert.Equal((0, 2, 0), (presenter.ViewModel.TasksReady, presenter.ViewModel.TasksConstrained, presenter.ViewModel.TasksBlocked));
    }
}
