using System.IO;
using System.Linq;
using System.Text.Json;
using EsiSharp;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.Character;
using GalraTec.Core.UI.Workspace.Skills;
using GalraTec.Tests.Seed;
using Xunit;
using static GalraTec.Tests.Workspaces.SeededProgram;

namespace GalraTec.Tests.Workspaces;

[Collection("CoreState")]
public class CharactersTests : SeededTests
{
    /// <summary>
    /// C1 and C2: the character list holds the database's pilot with its corporation and picks it
    /// for the workspace; the character sheet shows it tab by tab.
    /// </summary>
    [Fact]
    public async System.Threading.Tasks.Task CharacterSheetShowsThePilotPickedInTheList()
    {
        var pilot = await StartSeeded();
        var presenter = Presenter<CharacterPresenter>(Open(dock => new CharacterWorkspace(dock)));
        Until(() => presenter.CurrentCharacterViewModel.EsiExpires != null);

        Assert.Equal(("Tavi Ostrava", "Ostrava Logistics"), (pilot.Name, pilot.Corporation));
        Assert.Same(pilot, presenter.CurrentCharacterItem);

        Assert.Equal("Tavi Ostrava", presenter.CurrentCharacterViewModel.Name);
        Assert.Equal("Caldari", presenter.CurrentCharacterViewModel.Race);
        Assert.Equal("Ostrava Logistics (98000001)", presenter.CorporationViewModel.Corporation);
        Assert.Equal("Tavi Ostrava    (2118000001)", presenter.CorporationViewModel.Ceo);
        Assert.Contains(presenter.CorpRolesViewModel.RoleModels, r => r.Scope == "General" && r.Role == "Director");
        Assert.Equal(new[] { "Ostrava Logistics", "State War Academy" }, presenter.CorpHistoryViewModel.HistoryModels.Select(h => h.Corporation));
        Assert.Equal((byte)24, presenter.AttributesViewModel.Intelligence);
        Assert.Equal(new[] { "Factions", "Corporations", "Agents" }, presenter.StandingsViewModel.Standings.Select(s => s.Name));
    }

    /// <summary>C3: skills by group with totals, and the training queue.</summary>
    [Fact]
    public async System.Threading.Tasks.Task SkillsShowTheTreeTotalsAndQueue()
    {
        await StartSeeded();
        var vm = Presenter<SkillsPresenter>(Open(dock => new SkillsWorkspace(dock))).SkillsViewModel;
        Until(() => vm.EsiLastUpdated != null);

        Assert.Equal(999850, vm.TotalSkillpoints);
        Assert.Equal(12000, vm.UnassignedSkillpoints);
        Assert.Equal(new[] { "Production", "Resource Processing", "Science", "Spaceship Command", "Trade" }, vm.Skills.Select(s => s.Name).OrderBy(n => n));
        Assert.Equal(3, vm.QueueSize);
        Assert.Equal(new[] { "Retail", "Mass Production", "Minmatar Frigate" }, vm.SkillQueue.Select(q => q.Name));
    }

    /// <summary>
    /// C3: a pilot whose skills carry no unassigned skillpoints (the service leaves the figure out)
    /// shows its skills, the total being the assigned points.
    /// </summary>
    [Fact]
    public async System.Threading.Tasks.Task SkillsShowForAPilotWithoutUnassignedSkillpoints()
    {
        var pilot = await StartSeeded();
        var skills = JsonSerializer.Deserialize<CharacterSkills>(File.ReadAllText(Path.Combine(StandIn.RepoRoot, "stubs", "EveServer", "data", "esi", "characters", "2118000001", "skills.json")));
        skills.UnallocatedSp = null;
        AppState.Get.DB.UpdateCharacterSkills(pilot.CharacterId, skills);
        var vm = Presenter<SkillsPresenter>(Open(dock => new SkillsWorkspace(dock))).SkillsViewModel;
        Until(() => vm.EsiLastUpdated != null);

        Assert.Equal(987850, vm.TotalSkillpoints);
        Assert.Equal(0, vm.UnassignedSkillpoints);
    }

    /// <summary>
    /// C3: with "My Skills", a group whose first skill the pilot lacks (Spaceship Command without
    /// the skill of that name) still counts the levels of all its skills, and shows the owned one.
    /// </summary>
    [Fact]
    public async System.Threading.Tasks.Task MySkillsGroupCountsTheSkillsBeforeItsFirstOwnedOne()
    {
        var pilot = await StartSeeded();
        var skills = JsonSerializer.Deserialize<CharacterSkills>(File.ReadAllText(Path.Combine(StandIn.RepoRoot, "stubs", "EveServer", "data", "esi", "characters", "2118000001", "skills.json")));
        skills.Skills.RemoveAll(s => s.SkillId == 3327);
        AppState.Get.DB.UpdateCharacterSkills(pilot.CharacterId, skills);
        var presenter = Presenter<SkillsPresenter>(Open(dock => new SkillsWorkspace(dock)));
        Until(() => presenter.SkillsViewModel.EsiLastUpdated != null);
        presenter.SkillsViewModel.SkillFilter = SkillFilterOption.My;
        Wait(presenter.FilterSkillList());

        var group = presenter.SkillsViewModel.Skills.Single(s => s.Name == "Spaceship Command");
        Assert.Equal(new[] { "Minmatar Frigate" }, group.Children.Select(s => s.Name));
        Assert.Equal("3 / 10", group.Trained);
    }
}
