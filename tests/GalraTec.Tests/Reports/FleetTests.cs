using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.UI.Workspace.Fleet;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace GalraTec.Tests.Reports;

[Collection("CoreState")]
public class FleetTests
{
    /// <summary>
    /// Find My Fleet for the picked pilot: the stand-in's fleet with its wings, squads and members.
    /// </summary>
    [Fact]
    public async Task FindMyFleetShowsTheFleetItsWingsAndMembers()
    {
        var uc = await SeededState.Start();
        // The workspace's controls give this thread the forms' synchronization context, which no
        // message loop runs here.
        var workspace = new FleetWorkspace(new DockPanel());
        await ((ICharacterPresenter)workspace).CharacterSelected(new CharacterItem(uc.CharacterId, uc.Name, 0)).ConfigureAwait(false);
        var presenter = new FleetPresenter(workspace);

        await presenter.FindMyFleet().ConfigureAwait(false);

        Assert.Equal(1700000000123, presenter.FleetInfo.FleetId);
        Assert.Equal("Tavi Ostrava", presenter.FleetInfo.FleetBoss);
        var command = Assert.Single(presenter.LayoutViewModel.Roots);
        Assert.NotEmpty(command.Children.SelectMany(w => w.Children));
        Assert.Equal(3, presenter.MembersViewModel.Members.Count);
    }
}
