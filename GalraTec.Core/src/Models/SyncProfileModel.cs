/*
 * Defines sync settings: SyncModule.NameLookup gives each sync module a display label, and
 * SyncProfileModel is a named profile that holds a list of per-module settings. SyncModuleModel
 * ties a module to a subject id, an optional enabled flag, an optional frequency and an optional
 * auth character id. SyncPrivateMarketModel keeps a private market's internal ids beside its
 * public display names and last update time.
 */
using System.Collections.Generic;

namespace GalraTec.Core.Models;

internal static class SyncModule
{
    /// <summary>
    /// Blank lines separate the entries into groups. Labels repeat across groups, such as Skills,
    /// Assets, Contracts and Market Orders, so a label cannot be mapped back to a single module. A
    /// duplicate key here would throw when the class is first used, and the indexer throws
    /// KeyNotFoundException for any module missing from the table.
    /// </summary>
    internal static readonly Dictionary<SyncModulesEnum, string> NameLookup = new()
    {
        { SyncModulesEnum.DataNpcItemTypes, "New Item Types" },
        { SyncModulesEnum.EsiAdjustedPrices, "Adjusted Prices" },
        { SyncModulesEnum.EsiCostIndices, "System Cost Index" },
        { SyncModulesEnum.EsiNpcStations, "NPC Facilities" },
        { SyncModulesEnum.EsiUniverseStructures, "Public Structures" },
        { SyncModulesEnum.EsiNpcLpSeller, "LP Stores" },

        { SyncModulesEnum.EsiRegionalMarket, "Regional Markets" },
        { SyncModulesEnum.EsiPublicMarketHistory, "Auto-detected Public Markets" },
        { SyncModulesEnum.EsiPrivateMarketHistory, "Private Markets" },
        { SyncModulesEnum.EsiNpcItemContracts, "Public Contracts" },
        { SyncModulesEnum.General_Credits, "Credits" },
        { SyncModulesEnum.General_Account, "Account" },
        { SyncModulesEnum.General_Skills, "Skills" },
        { SyncModulesEnum.General_Industry, "Industry" },
        { SyncModulesEnum.General_Industry_ContractOnCall, "Industry Contracts On Call" },
        { SyncModulesEnum.General_Industry_ContractCourier, "Industry Courier Contracts" },
        { SyncModulesEnum.Markets_Overview, "Markets Overview" },
        { SyncModulesEnum.Markets_History, "Market History" },
        { SyncModulesEnum.Markets_Patchnotes, "Patch Notes" },

        { SyncModulesEnum.EsiCharacterInfo, "Character Info" },
        { SyncModulesEnum.EsiCharacterCorporationsEmploymentHistory, "Employment History" },
        { SyncModulesEnum.EsiCharacterCorporationsMemberRoles, "Corporation Roles" },
        { SyncModulesEnum.EsiCharacterAttributes, "Character Attributes" },
        { SyncModulesEnum.EsiCharacterSkills, "Skills" },
        { SyncModulesEnum.EsiCharacterSkillQueue, "Skill Queue" },
        { SyncModulesEnum.EsiCharacterStandings, "Standings" },
        { SyncModulesEnum.EsiCharacterAssets, "Assets" },
        { SyncModulesEnum.EsiCharacterLoyaltyPoints, "Loyalty Points" },
        { SyncModulesEnum.EsiCharacterWalletBalance, "Wallet Balance" },
        { SyncModulesEnum.EsiCharacterWalletJournal, "Wallet Journal" },
        { SyncModulesEnum.EsiCharacterMarketTransactions, "Market Transactions" },
        { SyncModulesEnum.EsiCharacterContracts, "Contracts" },
        { SyncModulesEnum.EsiCharacterMarketOrders, "Market Orders" },
        { SyncModulesEnum.EsiCharacterMiningLedger, "Mining Ledger" },
        { SyncModulesEnum.EsiCharacterIndustryJobs, "Industry Jobs" },
        { SyncModulesEnum.EsiCharacterBlueprintLibrary, "Blueprint Library" },
        { SyncModulesEnum.EsiCharacterResearchAgents, "Active Reserach Agents" },
        { SyncModulesEnum.Character_Mail, "Mail" },
        { SyncModulesEnum.Character_Notifications, "Notifications" },
        { SyncModulesEnum.Character_Fittings, "Fittings" },
        { SyncModulesEnum.Character_Location, "Location" },
        { SyncModulesEnum.Character_Ship, "Ship" },
        { SyncModulesEnum.Character_WarInteligence, "War Intelligence" },
        { SyncModulesEnum.Character_Contacts, "Contacts" },

        { SyncModulesEnum.EsiCorporationInfo, "Corporation Info" },
        { SyncModulesEnum.EsiCorporationAssets, "Assets" },
        { SyncModulesEnum.EsiCorporationWalletsBalance, "Wallets Balance" },
        { SyncModulesEnum.EsiCorporationWalletsJournal, "Wallets Journal" },
        { SyncModulesEnum.EsiCorporationMarketTransactions, "Market Transactions" },
        { SyncModulesEnum.EsiCorporationContracts, "Contracts" },
        { SyncModulesEnum.EsiCorporationMarketOrders, "Market Orders" },
        { SyncModulesEnum.EsiCorporationIndustryJobs, "Industry Jobs" },
        { SyncModulesEnum.EsiCorporationBlueprintLibrary, "Blueprint Library" },
    };
}



public class SyncProfileModel
{
    internal short ProfileId;
    internal string? Name;
    internal bool Enabled;
    internal bool SystemProfile;
    internal bool IsDefault;

    /// <summary>
    /// Starts as an empty list, so a new profile has no module settings until some are added.
    /// </summary>
    internal List<SyncModuleModel> SyncModules = [];
}

public class SyncModuleModel
{
    internal SyncModulesEnum SyncModuleId;
    internal long SubjectId;
    /// <summary>
    /// Unlike the profile's Enabled flag, this one can be null, which is distinct from false.
    /// </summary>
    internal bool? Enabled;
    internal SyncFrequencyEnum? SyncFrequency;
    internal int? AuthCharacterId;
}

/// <summary>
/// Ids are internal while names and LastUpdated are public, so outside code sees only the display
/// values.
/// </summary>
public class SyncPrivateMarketModel
{
    internal long StructureId;
    internal int OwnerId;
    internal int SystemId;
    internal int RegionId;
    internal int AuthCharacterId;
    public string? Name;
    public string? Owner;
    public string? System;
    public string? Region;
    public string? AuthCharacter;
    public DateTime? LastUpdated;
}
