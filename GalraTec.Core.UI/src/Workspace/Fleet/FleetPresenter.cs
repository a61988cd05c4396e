/*
 * Fills the fleet view for the current character in four awaited stages: its fleet association and
 * boss name, the fleet's settings, the wing and squad layout, then the member list. Each stage
 * catches EsiException, and on NotFound it writes a message into FleetInfo and stops the whole
 * refresh, while other status codes are rethrown. The stages must run in this order because later
 * ones use the fleet id from the first stage and the id-to-name map built by the layout stage.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Fleet;

internal class FleetPresenter : PresenterBase
{
    internal FleetViewModel FleetInfo { get; } = new();
    internal FleetLayoutViewModel LayoutViewModel { get; } = new();
    public FleetMembersViewModel MembersViewModel { get; } = new();

    /// <summary>
    /// Maps each wing id and squad id to its name. The layout stage clears and refills it, and the
    /// member stage reads it. Because Add is used, an id that appears twice throws
    /// ArgumentException.
    /// </summary>
    private readonly Dictionary<long, string> _fleetGroup = [];

    public FleetPresenter(WorkspaceSelectorBase workspace) : base(workspace)
    {
    }
    /// <summary>
    /// Completes at once without loading anything, so picking a character does not reload the fleet
    /// until FindMyFleet is called.
    /// </summary>
    internal override Task CharacterSelected(CharacterItem characterItem)
    {

        return Task.CompletedTask;
    }

    internal Task FindMyFleet()
    {
        return Refresh();
    }

    private async Task Refresh()
    {
        var business = AppState.Get.Business;
        var vm = FleetInfo;

        try
        {
            // A NotFound from this call is taken to mean the character is in no fleet. Fields from
            // an earlier refresh are kept, because nothing is cleared first.
            var response = await business.GetMyFleetAssociation(CurrentUserCharacter).ConfigureAwait(false);
            vm.FleetId = response.FleetId;
            vm.MyRole = response.Role.ToString();
            vm.MyWing = response.WingId.ToString();
            vm.MySquad = response.SquadId.ToString();

            // The boss is returned only as an id, so a second call resolves it to a name.
            var boss = await business.GetNameAsync(response.FleetBossId).ConfigureAwait(false);
            vm.FleetBoss = boss;
        }
        catch (EsiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                FleetInfo.MyRole = "Not in fleet";
                return;
            }
            else
            {
                throw;
            }
        }

        try
        {
            // Uses the FleetId just set from the association, so this stage cannot run before the
            // first one.
            var response = await business.GetFleetInfo(vm.FleetId, CurrentUserCharacter).ConfigureAwait(false);
            vm.Advertised = response.IsRegistered;
            vm.FreeMove = response.IsFreeMove;
            vm.VoiceEnabled = response.IsVoiceEnabled;
            vm.Motd = response.Motd;
        }
        catch (EsiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                // Here NotFound is reported as no access, and the layout and members are left as
                // they were.
                this.FleetInfo.Motd = $"You do not have access to fleet information";
                return;
            }
            else
            {
                throw;
            }
        }

        try
        {
            var response = await business.GetFleetWings(vm.FleetId, CurrentUserCharacter).ConfigureAwait(false);
            // Clearing first keeps ids from a previous fleet out of the wing and squad lookups
            // used below.
            _fleetGroup.Clear();

            List<FleetNode> roots = [];
            // An extra root with id 1 holds every wing, so the tree always has exactly one top
            // node.
            var fleetCommand = new FleetNode(1, "Fleet Command", "Fleet Command", true);
            roots.Add(fleetCommand);
            var _ = fleetCommand.Children;
            foreach (var item in response)
            {
                _fleetGroup.Add(item.Id, item.Name);

                var wing = new FleetNode(item.Id, item.Name, "Wing", true);
                fleetCommand.Children.Add(wing);
                foreach (var sub in item.Squads)
                {
                    _fleetGroup.Add(sub.Id, sub.Name);
                    wing.Children.Add(new FleetNode(sub.Id, sub.Name, "Squad", false));
                }
            }
            // Roots is assigned once the whole tree is built, so the view never sees a half-filled
            // layout.
            LayoutViewModel.Roots = roots;
        }
        catch (EsiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                this.FleetInfo.Motd = $"You do not have access to fleet information";
                return;
            }
            else
            {
                throw;
            }
        }

        try
        {
            var memberList = await business.GetFleetMembers(vm.FleetId, CurrentUserCharacter).ConfigureAwait(false);
            var roots = new List<MemberNode>();
            foreach (var member in memberList)
            {
                // Each member costs three or four sequential awaits, so a fleet of 40 means about
                // 120 to 160 round trips.
                var name = await business.GetNameAsync(member.CharacterId).ConfigureAwait(false);
                var shipType = await business.GetItemType(member.ShipTypeId).ConfigureAwait(false);
                var system = await business.GetNameAsync(member.SolarSystemId).ConfigureAwait(false);
                // A member with no StationId gets a null station, and station?.Name then passes
                // null to the node.
                var station = member.StationId.HasValue ? await business.ResolveLocation(member.StationId.Value, CurrentUserCharacter).ConfigureAwait(false) : null;
                // An id of -1 or less becomes null. Any other id must be in _fleetGroup, or
                // KeyNotFoundException escapes the EsiException handler.
                var wing = member.WingId > -1 ? _fleetGroup[member.WingId] : null;
                var squad = member.SquadId > -1 ? _fleetGroup[member.SquadId] : null;
                roots.Add(new MemberNode(name, member.JoinTime, member.RoleName, wing, squad, member.TakesFleetWarp, shipType.Name, system, station?.Name));

            }
            MembersViewModel.Members = roots;
        }
        catch (EsiException ex)
        {
            if (ex.StatusCode == HttpStatusCode.NotFound)
            {
                this.FleetInfo.Motd = $"You do not have access to fleet information";
                return;
            }
            else
            {
                throw;
            }
        }

    }
}
