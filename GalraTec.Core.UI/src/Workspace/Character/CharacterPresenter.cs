/*
 * Loads everything the character workspace shows for one character and pushes it into six view
 * models that the panes bind to. CharacterSelected first resets the corporation, roles and
 * standings models to loading text, then awaits each business-layer lookup in turn and writes its
 * result, so the panes fill in stage by stage. An SsoErrorException from the roles or attributes
 * call is logged and turned into a message asking the user to re-register, and loading carries on.
 * UpdateCharacter starts six refresh tasks together, waits for all of them, then replays
 * CharacterSelected for the current character so the view models show the refreshed data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Character;

internal class CharacterPresenter(WorkspaceSelectorBase workspace) : PresenterBase(workspace)
{
    /// <summary>
    /// Each view model is created once with the presenter and reused for every selection, so panes
    /// can bind to the same instances for the presenter's lifetime.
    /// </summary>
    internal CharacterViewModel CurrentCharacterViewModel { get; } = new();
    internal CorporationViewModel CorporationViewModel { get; } = new();
    internal CorpRolesViewModel CorpRolesViewModel { get; } = new();
    internal CorpHistoryViewModel CorpHistoryViewModel { get; } = new();
    internal AttributesViewModel AttributesViewModel { get; } = new();
    internal StandingsViewModel StandingsViewModel { get; } = new();

    /// <summary>
    /// The resets run before the first await, so the panes stop showing the previous character's
    /// corporation, roles and standings while the new one loads; the character, history and
    /// attributes models are not cleared and are overwritten as results arrive.
    /// </summary>
    internal override async Task CharacterSelected(CharacterItem item)
    {
        CorporationViewModel.Clear();
        CorpRolesViewModel.RoleModels   = null;
        CorpRolesViewModel.ListMessage  = "loading corporation roles...";
        CorpHistoryViewModel.ListMessage = "loading employment history...";
        StandingsViewModel.Clear();
        StandingsViewModel.ListMessage  = "loading standings...";

        BusinessLogic business            = AppState.Get.Business;
        CharacterViewModel vm             = CurrentCharacterViewModel;
        vm.CharacterId                    = item.CharacterId;
        vm.Name                           = item.Name;
        vm.PortraitImage                  = item.PortraitImage;
        // Keeps the portrait the navigation item already holds and only fetches one from the
        // business layer when it is null.
        vm.PortraitImage ??= await business.GetPortrait(item.CharacterId).ConfigureAwait(false);

        EsiSharp.Character character      = await business.GetCharacter(item.CharacterId)       .ConfigureAwait(false);
        // PopulateCharacter is the local function at the end of this method; it captures business
        // for the race and bloodline lookups.
        await PopulateCharacter(vm, character).ConfigureAwait(false);

        Corporation corp                  = await business.GetCorporation(item.CorporationId)  .ConfigureAwait(false);
        CorporationViewModel cvm          = CorporationViewModel;
        // Formatted as name, a space, then the id in parentheses, e.g. "Example (42)".
        cvm.Corporation                   = $"{corp.Name} ({corp.CorporationId})";
        // ResolveName returns null when the id is null, so a corporation without an alliance or
        // faction gets a null field instead of a failed lookup.
        cvm.Alliance                      = await ResolveName(corp.AllianceId)                 .ConfigureAwait(false);
        cvm.Faction                       = await ResolveName(corp.FactionId)                  .ConfigureAwait(false);
        cvm.Ticker                        = corp.Ticker;
        cvm.Members                       = corp.MemberCount;
        cvm.TaxRate                       = corp.TaxRate;
        // A null share count is shown as 0.
        cvm.Shares                        = corp.Shares ?? 0;
        cvm.Creator                       = await ResolveName(corp.CreatorId)                  .ConfigureAwait(false);
        cvm.Ceo                           = await ResolveName(corp.CeoId)                      .ConfigureAwait(false);
        cvm.HomePage                      = corp.Url;
        // WarEligible is compared with true, so both null and false display "No".
        cvm.WarEligable                   = corp.WarEligible == true ? "Yes" : "No";
        cvm.CorpLogo                      = await business.GetCorporationImage(corp.CorporationId).ConfigureAwait(false);
        cvm.Founded                       = corp.DateFounded;
        cvm.Home                          = await ResolveName(corp.HomeStationId)              .ConfigureAwait(false);

        // The user character is passed to the roles and attributes calls, the two calls wrapped in
        // SsoErrorException handlers.
        UserCharacter uc = AppState.Get.UserManager.GetUserCharacter(CurrentCharacterId);

        try
        {
            CorporationRolesModel? roleModels = await business.GetCorporationRoles(uc).ConfigureAwait(false);

            List<RoleModel> roleList = [];

            // Each role value is rendered with ToString and split on commas, so a value rendering
            // as "A, B" gives rows "A" and "B" after Trim; Split always returns at least one
            // element, so each of the four scopes adds at least one row.
            foreach (string role in roleModels.Roles.ToString().Split(','))
                roleList.Add(new RoleModel { Scope = "General", Role = role.Trim() });
            foreach (string role in roleModels.RolesAtHQ.ToString().Split(','))
                roleList.Add(new RoleModel { Scope = "At Headquarter", Role = role.Trim() });
            foreach (string role in roleModels.RolesAtBase.ToString().Split(','))
                roleList.Add(new RoleModel { Scope = "At Base station", Role = role.Trim() });
            foreach (string role in roleModels.RolesAtOther.ToString().Split(','))
                roleList.Add(new RoleModel { Scope = "At Other stations", Role = role.Trim() });

            // The message switches from the loading text to the empty-list text once the list is
            // in place.
            CorpRolesViewModel.RoleModels = roleList;
            CorpRolesViewModel.ListMessage = "no corporation roles found";
        }
        catch (SsoErrorException err)
        {
            // Logs the error with the navigation item's identifiers; RoleModels stays null from
            // the reset at the top, so only the message is left to show.
            AppState.Get.Logger.Error(err, new { item.CharacterId, item.Name, item.Corporation, item.CorporationId });
            CorpRolesViewModel.ListMessage
                = "The character is missing the corporation-roles esi-scope\n" +
                "Please re-register the character to view corporation roles";
        }
        // This call takes no user character and has no handler, so any exception from it ends the
        // method here and the later sections are not filled.
        List<CorpHistoryModel> history = await business
                                              .GetCorporationHistory(item.CharacterId)
                                              .ConfigureAwait(false);
        foreach (CorpHistoryModel record in history)
        {
            // Looks up missing corporation names one record at a time; records that already carry
            // a name are not looked up again.
            record.Corporation ??= await business.GetNameAsync(record.CorporationId).ConfigureAwait(false);
        }
        CorpHistoryViewModel.HistoryModels = history;
        CorpHistoryViewModel.ListMessage   = "no employment history found";

        try
        {
            CharacterAttributesModel? attributes = await business.GetCharacterAttributes(uc).ConfigureAwait(false);
            // A null result clears any attributes left from an earlier character and shows the
            // empty message instead.
            if (attributes != null)
            {
                // Clearing the message removes an earlier error or empty text once real attributes
                // are present.
                AttributesViewModel.Message           = null;
                AttributesViewModel.Charisma          = attributes.Charisma;
                AttributesViewModel.Intelligence      = attributes.Intelligence;
                AttributesViewModel.Memory            = attributes.Memory;
                AttributesViewModel.Perception        = attributes.Perception;
                AttributesViewModel.Willpower         = attributes.Willpower;
                AttributesViewModel.LastRemapDate     = attributes.LastRemapDate;
                AttributesViewModel.RemapCooldownDate = attributes.RemapCooldownDate;
                AttributesViewModel.BonuesRemaps      = attributes.BonuesRemaps;
            }
            else
            {
                AttributesViewModel.Clear();
                AttributesViewModel.Message = "no attributes found";
            }
        }
        catch (SsoErrorException err)
        {
            AppState.Get.Logger.Error(err, new { item.CharacterId, item.Name, item.Corporation, item.CorporationId });
            AttributesViewModel.Clear();
            AttributesViewModel.Message
                = "The character is missing the esi-skills.read_skills.v1 esi-scope\n" +
                "Please re-register the character to view attributes";
        }
        // Read synchronously, with no await, unlike the other sections.
        List<StandingModel> standingList = business.GetCharacterStandings(CurrentCharacterId);
        // When the list is empty, Standings stays null from the Clear at the top and only the
        // message below remains.
        if (standingList.Count > 0)
        {
            // Three fixed top-level groups in the order Factions, Corporations, Agents; each gets
            // an empty Children list, so HasChildren is true even if no record lands in it.
            List<StandingTreeNode> list = [];
            StandingTreeNode factions   = new StandingTreeNode { Name = "Factions",   Children = [] };
            StandingTreeNode corps      = new StandingTreeNode { Name = "Corporations", Children = [] };
            StandingTreeNode agents     = new StandingTreeNode { Name = "Agents",     Children = [] };
            list.Add(factions);
            list.Add(corps);
            list.Add(agents);
            foreach (StandingModel record in standingList)
            {
                // Files each record under the group for its source type; a FromType outside these
                // three cases throws SwitchExpressionException.
                StandingTreeNode parent = record.FromType switch
                {
                    StandingSourceType.faction     => factions,
                    StandingSourceType.corporation => corps,
                    StandingSourceType.agent       => agents
                };
                // Leaf nodes leave Children null, so their HasChildren stays false; an unnamed
                // source falls back to its FromId as text.
                parent.Children.Add(new StandingTreeNode
                {
                    Name              = record.Name ?? record.FromId.ToString(),
                    Standing          = record.BaseStanding,
                    Skill             = record.Skill,
                    Modifier          = record.Modifier,
                    EffectiveStanding = record.EffectiveStanding
                });
            }
            StandingsViewModel.Standings = list;
        }
        // Set whether or not the tree was built, replacing the loading text.
        StandingsViewModel.ListMessage = "no standings found";

        // The corporation timestamp is keyed by the corporation id, the other five by the
        // character id.
        LastUpdatedModel characterTimestamp   = business.GetLastModifiedRecord(SyncGroup.Character,            CurrentCharacterId);
        LastUpdatedModel corporationTimestamp = business.GetLastModifiedRecord(SyncGroup.Corporation,          CurrentCorporationId);
        LastUpdatedModel rolesTimestamp       = business.GetLastModifiedRecord(SyncGroup.CorporationRoles,      CurrentCharacterId);
        LastUpdatedModel standingsTimestamp   = business.GetLastModifiedRecord(SyncGroup.Standings,    CurrentCharacterId);
        LastUpdatedModel attributesTimestamp  = business.GetLastModifiedRecord(SyncGroup.CharacterAttributes, CurrentCharacterId);
        LastUpdatedModel corpHistTimestamp    = business.GetLastModifiedRecord(SyncGroup.CorpHistory,   CurrentCharacterId);

        DateTime[] lastUpdated = new[]
        {
            characterTimestamp.LastModified,
            corporationTimestamp.LastModified,
            rolesTimestamp.LastModified,
            standingsTimestamp.LastModified,
            attributesTimestamp.LastModified,
            corpHistTimestamp.LastModified
        };
        DateTime[] expires     = new[]
        {
            characterTimestamp.Expires,
            corporationTimestamp.Expires,
            rolesTimestamp.Expires,
            standingsTimestamp.Expires,
            attributesTimestamp.Expires,
            corpHistTimestamp.Expires
        };
        // Shows the newest LastModified across the six groups and the earliest Expires, e.g.
        // expiries of 12:00 and 12:30 give 12:00, the time the first group goes stale.
        vm.EsiLastUpdated = lastUpdated.Max();
        vm.EsiExpires     = expires.Min();
        return;

        // Copies the plain profile fields, then resolves race and bloodline ids to names with two
        // more lookups.
        async Task PopulateCharacter(CharacterViewModel character, EsiSharp.Character data)
        {
            character.Birthday       = data.Birthday;
            character.Gender         = data.Gender;
            character.SecurityStatus = data.SecurityStatus;

            Race rc              = await business.GetRace(data.RaceId).ConfigureAwait(false);
            character.Race       = rc.Name;

            Bloodline bloodline  = await business.GetBloodline(data.BloodlineId).ConfigureAwait(false);
            character.Bloodline  = bloodline.Name;
        }
    }

    /// <summary>
    /// Returns null for a missing id; otherwise formats the name, four spaces, then the id in
    /// parentheses, e.g. "Example    (42)", which differs from the single-space corporation format
    /// above.
    /// </summary>
    private static async Task<string?> ResolveName(int? id)
    {
        if (id == null) return null;
        string name = await AppState.Get.Business.GetNameAsync(id.Value).ConfigureAwait(false);
        return $"{name}    ({id})";
    }

    /// <summary>
    /// All six updates are started before any is awaited, so they run at the same time; WhenAll
    /// waits for all of them and, if any fails, rethrows after they finish, so the reload below is
    /// skipped.
    /// </summary>
    internal async Task UpdateCharacter()
    {
        BusinessLogic   data = AppState.Get.Business;
        UserCharacter   uc   = CurrentUserCharacter;

        Task            ch   = data.UpdateCharacter(CurrentCharacterId);
        Task            crp  = data.UpdateCorporation(CurrentCorporationId);
        Task            hist = data.UpdateCorporationHistory(CurrentCharacterId);
        Task            cr   = data.UpdateCorporationRoles(uc);
        Task            cat  = data.UpdateCharacterAttributes(uc);
        Task            st   = data.UpdateCharacterStandings(uc);

        Task[]          group = [ch, crp, hist, cr, cat, st];
        await Task.WhenAll(group).ConfigureAwait(false);
        // Reloads every view model from the freshly updated data through the same path as a normal
        // selection.
        await CharacterSelected(CurrentCharacterItem).ConfigureAwait(false);
    }
}
