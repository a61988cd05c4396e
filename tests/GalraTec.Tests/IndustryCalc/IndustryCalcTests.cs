using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Sde;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Tests.Trading;
using Xunit;

namespace GalraTec.Tests.IndustryCalc;

[Collection("CoreState")]
public class IndustryCalcTests
{
    /// <summary>
    /// The program started on the stand-in pilot's synced data (a Rifter BPO, ME 10 and TE 20, and
    /// a copy; Industry V; minerals in the pilot's and the corporation's Jita hangars; Jita's
    /// orders; the tests' static data: 32000 Tritanium and 6000 Pyerite make one Rifter), and the
    /// industry workspace the calculator and the ledger live in.
    /// </summary>
    internal static async Task<IndustryWorkspace> StartIndustry()
    {
        var workspace = await SeededPilot.Open(d => new IndustryWorkspace(d));
        // The static-data loader writes to this copy of the database.
        Core.TestCoreState.UseDatabaseOf(AppState.Get.DataFolder + AppState.Get.DbFile);
        // Industry: 4 % less manufacturing time a level; Science: 5 % less copying time a level.
        await SdeLoader.LoadTypeDogma_New(AppDomain.CurrentDomain.BaseDirectory + "/IndustryCalc/Data/typeDogma.yaml");
        return workspace;
    }

    /// <summary>
    /// The pilot owns a Rifter BPO (ME 10); the calculator, working in Jita with custom prices,
    /// lists it with what its materials cost and what the ship sells for.
    /// </summary>
    [Fact]
    public async Task CalculatorPricesTheOwnedRifterBlueprint()
    {
        var workspace = await StartIndustry();
        var prices = IndustryCustomPriceCache.Get;
        await prices.SetProductPrice(34, 5, null);
        await prices.SetProductPrice(35, 10, null);
        await prices.SetProductPrice(587, null, 1000000);
        // The calculator works in Jita.
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;

        // As the workspace opens a calculator tab.
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        presenter.ViewModel.UsePriceOverrides = true;
        await presenter.UpdateCanvas();

        // Built from the BPO at ME 10: 28800 Tritanium at 5 and 5400 Pyerite at 10, and the jobs'
        // fees in Jita; sold at 1 000 000 less the market's taxes.
        var rifter = Assert.Single(presenter.ViewModel.RootNodes);
        Assert.Equal("Rifter", rifter.Name);
        var job = Assert.Single(rifter.Children);
        Assert.Equal(198000, job.Children.Single(x => x.Name == "Required Materials").Cost);
        Assert.InRange(rifter.Cost.Value, 198000 + 1, 198000 + 20000);
        Assert.Equal(1000000, rifter.SellValue);
        Assert.InRange(rifter.Profits.Value, 700000, 1000000 - rifter.Cost.Value - 1);
    }

    /// <summary>
    /// 27 Rifters asked for, at most 10 runs in a job (the tests' static data) and the job count
    /// rounded down: the calculator plans 3 jobs of 9 runs, all 27, not 2 jobs of 10.
    /// </summary>
    [Fact]
    public async Task RoundedDownJobsStillBuildTheRequestedRuns()
    {
        var workspace = await StartIndustry();
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        await presenter.UpdateCanvas();
        presenter.ViewModel.EnableMinJobDuration = false;
        presenter.ViewModel.EnableRoundDownJobCount = true;

        await presenter.ModelRunsChanged(Assert.Single(presenter.ViewModel.RootNodes), 27);

        var rifter = Assert.Single(presenter.ViewModel.RootNodes);
        Assert.Equal(27, rifter.Runs);
        Assert.Equal(9, Assert.Single(rifter.Children).Runs);
    }

    /// <summary>
    /// A custom profile whose one facility is an Amarr station (5 % tax), picked after an Update in
    /// Jita: the Rifter's job is charged Amarr's manufacturing index and that tax.
    /// </summary>
    [Fact]
    public async Task CustomProfileChargesItsFacilitysSystemIndexAndTax()
    {
        var workspace = await StartIndustry();
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;
        // As the profiles tab stores a new profile with its first facility, which takes every group.
        var db = AppState.Get.DB;
        var profile = new ManufacturingProfileModel { Name = "Amarr", FacilityUsageList = [], Facilites = [] };
        db.StoreNewManufacturingProfile(profile);
        db.AddManufacturingProfileFacility(profile.ProfileId,
            new FacilityModel { FacilityId = 60008494, OwnerId = 1000086, RegionId = 10000043, SystemId = 30002187, TypeId = 1932, Tax = 0.05f },
            new FacilityUsageModel { FacilityId = 60008494, SystemId = 30002187, ManufacturingGroups = ManufacturingGroupsEnum.EnableAll });
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        await presenter.UpdateCanvas();

        presenter.ViewModel.SelectedProfile = profile.ProfileId;
        await presenter.UpdateCanvas();

        // EIV 32000 x 4.12 + 6000 x 11.27 = 199460 (adjusted prices): Amarr's index 1.91 % of it
        // 3810, the tax 5 % 9973, the SCC surcharge 4 % 7978.
        var job = Assert.Single(Assert.Single(presenter.ViewModel.RootNodes).Children);
        var properties = job.Children.Single(x => x.Name == "Properties");
        Assert.Equal(3810 + 9973 + 7978, properties.Children.Single(x => x.Name == "Job cost").Cost);
    }

    /// <summary>
    /// The profiles tab binds the facility's cost indices, which start at 0, to fields whose least
    /// value is 0.14: the tab opens, as a refused value is reported instead of thrown.
    /// </summary>
    [Fact]
    public async Task ProfilesTabOpensOnCostIndicesBelowItsFields()
    {
        var presenter = new IndustryCalcPresenter(await StartIndustry());
        using var form = new Form();
        var profiles = new IndustryProfilesUC();
        form.Controls.Add(profiles);

        profiles.SetPresenter(presenter.ProfilesPresenter);
    }

    /// <summary>
    /// The pilot's Rifter BPO at ME 0 and TE 0, research on (targets ME 10, TE 20): each research
    /// job is charged on the process time value (ten levels of a rank 20 blueprint, 256000 x 0.02 /
    /// 105 of EIV 199460), and the ME job takes its full 5 120 000 s, as no Metallurgy is trained;
    /// Science's copying bonus does not shorten it.
    /// </summary>
    [Fact]
    public async Task ResearchJobsAreTimedAndChargedAsResearch()
    {
        var workspace = await StartIndustry();
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;
        var db = AppState.Get.DB;
        var owner = workspace.SelectedCharacter.CharacterId;
        var blueprints = db.GetBlueprintsForExport(owner);
        var bpo = blueprints.Single(b => b.Runs == -1);
        bpo.MaterialEfficiency = 0;
        bpo.TimeEfficiency = 0;
        db.UpdateBlueprints(owner, blueprints);
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);
        presenter.ViewModel.IncludeResearch = true;

        await presenter.UpdateCanvas();

        var jobs = presenter.ViewModel.RootNodes.Where(x => x.Kind == "Make").Select(x => Assert.Single(x.Children)).ToList();
        Assert.Equal(["Research ME Job", "Research TE Job"], jobs.Select(x => x.Name).OrderBy(x => x));
        foreach (var job in jobs)
        {
            var cost = job.Children.Single(x => x.Name == "Properties").Children.Single(x => x.Name == "Job cost");
            Assert.Equal(9726050, cost.Children.Single(x => x.Name == " Process Time Value [PTV]").BaseDecimal);
        }
        Assert.Equal(TimeSpan.FromSeconds(5120000), jobs.Single(x => x.Name == "Research ME Job").Duration);
    }

    /// <summary>
    /// Built from a copy of the BPO (the default): the one-run copy job takes the Rifter
    /// blueprint's 4800 s of copying, less Science III's 15 %.
    /// </summary>
    [Fact]
    public async Task CopyJobTakesItsRunsCopyingTime()
    {
        var workspace = await StartIndustry();
        ConfigManager.GetPaneSettings("industryCalculator").Settings["system"].Value = 30000142;
        var presenter = new IndustryCalcPresenter(workspace);
        await presenter.CharacterSelected(workspace.SelectedCharacter);

        await presenter.UpdateCanvas();

        var job = Assert.Single(Assert.Single(presenter.ViewModel.RootNodes).Children);
        var copyJob = job.Children.Single(x => x.Name.Trim() == "Rifter BPC").Children.Single(x => x.Name == "Copy Job");
        Assert.Equal(TimeSpan.FromSeconds(4080), copyJob.Duration);
    }
}
