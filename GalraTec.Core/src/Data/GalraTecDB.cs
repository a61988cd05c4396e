/*
 * Holds the database names used by the core data layer. Each nested static class covers one table:
 * it gives the table's name string, its primary key name and sometimes index names, plus int
 * constants that number the table's columns from 0 in declaration order. Because every member is
 * const, C# copies each value into every expression that uses it at compile time. A change here
 * therefore reaches only code that is rebuilt against it. The outer class is internal, so only
 * this assembly, and any assembly it grants internal access to, can refer to these names.
 */
namespace GalraTec.Core.Data;

/// <summary>
/// Nested classes are grouped roughly alphabetically by class name. Nothing in this file depends on
/// the order in which the classes are declared. Some class names end in "Table" and some do not,
/// and that suffix has no bearing on the TableName string each one holds.
/// </summary>
internal static class GalraTecDB
{
    /// <summary>
    /// The positions run from Id at 0 to ValidUntil at 6, so this table has seven columns. Amount
    /// at 3 comes directly before Balance at 4.
    /// </summary>
    public static class AccountBalanceTable
    {
        /// <summary>
        /// TableName holds the exact table name, and it does not always match the C# class name.
        /// For example, ResearchAgentsTable holds "AgentsResearch" and PublicStructuresTable holds
        /// "StructuresPublic". Any table name used in a statement has to come from this constant,
        /// not be built from the class name.
        /// </summary>
        public const string TableName = "AccountBalance";
        /// <summary>
        /// PK strings follow no single pattern across the classes. Compare "PK_AccountBalance",
        /// "Bloodlines_PK", "PK_CategoryId" and "PK_Order_OrderId". A key name cannot be derived
        /// from TableName, so it must be read from the class that declares it.
        /// </summary>
        public const string PK = "PK_AccountBalance";

        /// <summary>
        /// In every class here the ordinals start at 0 and rise by one with no gaps. If the table
        /// gains a column in the middle, every constant after it shifts. For example, a new column
        /// at 3 would move Amount, Balance, ContextId and ValidUntil to 4, 5, 6 and 7.
        /// </summary>
        public const int Id = 0;
        public const int Date = 1;
        public const int TransactionType = 2;
        public const int Amount = 3;
        public const int Balance = 4;
        public const int ContextId = 5;
        public const int ValidUntil = 6;
    }

    /// <summary>
    /// AccountingGroupId sits at position 0 here, with the same name and position as
    /// AccountingGroupsTable.AccountingGroupId. MemberId and MemberType follow at 1 and 2, giving
    /// three columns.
    /// </summary>
    public static class AccountingGroupMembersTable
    {
        public const string TableName = "AccountingGroupMembers";
        public const string PK = "PK_AccountingGroupMembers";

        public const int AccountingGroupId = 0;
        public const int MemberId = 1;
        public const int MemberType = 2;
    }

    public static class AccountingGroupsTable
    {
        public const string TableName = "AccountingGroups";
        public const string PK = "PK_AccountingGroups";

        /// <summary>
        /// This table has three columns: the group id at 0, Name at 1 and GroupFlags at 2.
        /// </summary>
        public const int AccountingGroupId = 0;
        public const int Name = 1;
        public const int GroupFlags = 2;
    }

    /// <summary>
    /// The layout matches TradeJournalTable position by position from 1 through 9: OwnerId, Date,
    /// TypeId, Quantity, a unit amount at 5, UnitTax, ContextId, ContextType and Exclude. Position
    /// 0 holds AcquisitionId here and TradeId there. Position 5 holds UnitCost here and UnitPrice
    /// there. Remains at 10 appears only in this class, so this table has 11 columns against
    /// TradeJournalTable's 10.
    /// </summary>
    public static class AcquisitionJournalTable
    {
        public const string TableName = "AcquisitionJournal";
        public const string PK = "PK_AcquisitionJournal";

        public const int AcquisitionId = 0;
        public const int OwnerId = 1;
        public const int Date = 2;
        public const int TypeId = 3;
        public const int Quantity = 4;
        public const int UnitCost = 5;
        public const int UnitTax = 6;
        public const int ContextId = 7;
        public const int ContextType = 8;
        public const int Exclude = 9;
        public const int Remains = 10;
    }

    /// <summary>
    /// The agent columns end with Name at 7, so they span positions 0 through 7.
    /// </summary>
    public static class AgentsTable
    {
        public const string TableName = "Agents";
        public const string PK = "PK_Agents";

        public const int AgentId = 0;
        public const int AgentType = 1;
        public const int CorporationId = 2;
        public const int DivisionId = 3;
        public const int IsLocator = 4;
        public const int Level = 5;
        public const int LocationId = 6;
        public const int Name = 7;
    }

    /// <summary>
    /// ScopeId at 0 has the same name and position as AssetScopesTable.ScopeId. The location id and
    /// its type id follow at 1 and 2.
    /// </summary>
    public static class AssetScopeLocationsTable
    {
        public const string TableName = "AssetScopeLocations";
        public const string PK = "PK_AssetScopeLocations";

        public const int ScopeId = 0;
        public const int LocationId = 1;
        public const int LocationTypeId = 2;
    }

    public static class AssetScopesTable
    {
        public const string TableName = "AssetScopes";
        public const string PK = "PK_AssetScopes";

        /// <summary>
        /// Four columns: ScopeId 0, Name 1, ScopeFlags 2 and AccountingGrupId 3. The last member's
        /// name must be used exactly as written here when referring to position 3.
        /// </summary>
        public const int ScopeId = 0;
        public const int Name = 1;
        public const int ScopeFlags = 2;
        public const int AccountingGrupId = 3;

    }

    /// <summary>
    /// The first five positions match BlueprintsTable: ItemId 0, OwnerId 1, TypeId 2, LocationId 3
    /// and LocationFlag 4. After that the two tables differ. Here LocationType takes 5, which
    /// pushes Quantity to 6, while in BlueprintsTable Quantity is 5. Reading an Assets row with the
    /// Blueprints ordinals would therefore pick up the wrong column from position 5 on.
    /// </summary>
    public static class AssetsTable
    {
        public const string TableName = "Assets";
        public const string PK = "PK_Assets";
        /// <summary>
        /// The member name IDX_Owner appears in six classes: this one, BlueprintsTable,
        /// MarketTransactions, MiningLedger, WalletBalanceTable and WalletJournal. Each holds a
        /// different string, so the member has to be qualified by its class. Here it resolves to
        /// "IDX_Assets_Owner".
        /// </summary>
        public const string IDX_Owner = "IDX_Assets_Owner";

        public const int ItemId = 0;
        public const int OwnerId = 1;
        public const int TypeId = 2;
        public const int LocationId = 3;
        public const int LocationFlag = 4;
        public const int LocationType = 5;
        public const int Quantity = 6;
        public const int IsSingleton = 7;
        public const int IsBlueprintCopy = 8;
        public const int Name = 9;
    }

    /// <summary>
    /// This PK string puts "_PK" at the end rather than "PK_" at the start. Positions 4 to 8 hold
    /// the five attributes in the same order as CharacterAttributes positions 1 to 5, offset by 3.
    /// For example, Willpower is 8 here and 5 there.
    /// </summary>
    public static class Bloodlines
    {
        public const string TableName = "Bloodlines";
        public const string PK = "Bloodlines_PK";

        public const int BloodLinesId = 0;
        public const int Name = 1;
        public const int RaceId = 2;
        public const int CorporationId = 3;
        public const int Charisma = 4;
        public const int Intelligence = 5;
        public const int Memory = 6;
        public const int Perception = 7;
        public const int Willpower = 8;
        public const int Description = 9;
        public const int ShipTypeId = 10;
        public const int IconId = 11;
    }

    /// <summary>
    /// Blueprints have no LocationType column, so Quantity sits at 5. Runs, ME and TE follow at 6,
    /// 7 and 8, which makes nine columns.
    /// </summary>
    public static class BlueprintsTable
    {
        public const string TableName = "Blueprints";
        public const string PK = "PK_Blueprints";
        public const string IDX_Owner = "IDX_Blueprints_Owner";

        public const int ItemId = 0;
        public const int OwnerId = 1;
        public const int TypeId = 2;
        public const int LocationId = 3;
        public const int LocationFlag = 4;
        public const int Quantity = 5;
        public const int Runs = 6;
        public const int ME = 7;
        public const int TE = 8;
    }

    /// <summary>
    /// The PK is named after the key column ("PK_CategoryId") rather than the table. Groups, Types,
    /// Regions, Characters, Corporations, Contracts and MarketGroups follow the same pattern.
    /// IconID ends in a capital D here and in GroupsTable, while other classes use IconId. Because
    /// C# is case-sensitive, the exact spelling must be used.
    /// </summary>
    public static class Categories
    {
        public const string TableName = "Categories";
        public const string PK = "PK_CategoryId";

        public const int CategoryId = 0;
        public const int CategoryName = 1;
        public const int Published = 2;
        public const int IconID = 3;
    }

    /// <summary>
    /// Seven columns, from CelestialId 0 to OrbitIndex 6. OrbitId at 4 and OrbitIndex at 6 are
    /// separate columns, with CelestialIndex between them at 5.
    /// </summary>
    public static class CelestialsTable
    {
        public const string TableName = "Celestials";
        public const string PK = "PK_Celestials";

        public const int CelestialId = 0;
        public const int TypeId = 1;
        public const int Name = 2;
        public const int SystemId = 3;
        public const int OrbitId = 4;
        public const int CelestialIndex = 5;
        public const int OrbitIndex = 6;
    }

    /// <summary>
    /// This table has two columns. Its CertificateId at 0 has the same name and position as
    /// CertificateId in Certificates and CertificateSkills.
    /// </summary>
    public static class CertificateRecommendedTypes
    {
        public const string TableName = "CertificateRecommendedTypes";
        public const string PK = "PK_CertificateRecommendedTypes";

        public const int CertificateId = 0;
        public const int TypeId = 1;
    }

    /// <summary>
    /// The five level columns sit at consecutive positions 2 to 6. Level k, counting Basic as 0, is
    /// therefore at Basic + k. For example, Improved is at 2 + 2 = 4 and Elite is at 2 + 4 = 6.
    /// </summary>
    public static class CertificateSkills
    {
        public const string TableName = "CertificateSkills";
        public const string PK = "PK_CertificateSkills";

        public const int CertificateId = 0;
        public const int SkillTypeId = 1;
        public const int Basic = 2;
        public const int Standard = 3;
        public const int Improved = 4;
        public const int Advanced = 5;
        public const int Elite = 6;
    }

    public static class Certificates
    {
        public const string TableName = "Certificates";
        public const string PK = "PK_Certificates";

        public const int CertificateId = 0;
        public const int GroupID = 1;
        public const int Name = 2;
        public const int Description = 3;
    }

    /// <summary>
    /// CharacterId takes 0, so the five attributes sit at 1 to 5 in the same order as Bloodlines
    /// positions 4 to 8. The remap columns follow at 6, 7 and 8, giving nine columns in all.
    /// </summary>
    public static class CharacterAttributes
    {
        public const string TableName = "CharacterAttributes";
        public const string PK = "PK_CharacterAttributes";

	    public const int CharacterId = 0;
	    public const int Charisma = 1;
	    public const int Intelligence = 2;
	    public const int Memory = 3;
	    public const int Perception = 4;
	    public const int Willpower = 5;
	    public const int LastRemapDate = 6;
	    public const int RemapCooldownDate = 7;
        public const int BonuesRemaps = 8;
    }

    /// <summary>
    /// Six columns: the character id and agent id at 0 and 1, then the point, skill and start
    /// columns at 2 to 5.
    /// </summary>
    public static class CharacterResearchTable
    {
        public const string TableName = "CharacterResearch";
        public const string PK = "PK_CharacterResearch";

        public const int CharacterId = 0;
        public const int AgentId = 1;
        public const int PointsPerDay = 2;
        public const int RemainderPoints = 3;
        public const int SkillTypeId = 4;
        public const int StartedAt = 5;
    }

    /// <summary>
    /// QueuePosition at 1 follows CharacterId at 0. The skill-point columns are not all adjacent:
    /// TrainingStartSp is at 5, FinishDate sits between at 6, and LevelStartSp and LevelEndSp take
    /// 7 and 8.
    /// </summary>
    public static class CharacterSkillQueue
    {
        public const string TableName = "CharacterSkillQueue";
        public const string PK = "PK_CharacterSkillQueue";

        public const int CharacterId = 0;
        public const int QueuePosition = 1;
        public const int SkillId = 2;
        public const int FinishedLevel = 3;
        public const int StartDate = 4;
        public const int TrainingStartSp = 5;
        public const int FinishDate = 6;
        public const int LevelStartSp = 7;
        public const int LevelEndSp = 8;
    }

    /// <summary>
    /// Three columns. Both skill-point totals follow CharacterId, at 1 and 2.
    /// </summary>
    public static class CharacterSkillpoints
    {
        public const string TableName = "CharacterSkillpoints";
        public const string PK = "PK_CharacterSkillpoints";

        public const int CharacterId = 0;
        public const int TotalSkillpoints = 1;
        public const int UnallocatedSkillpoints = 2;
    }

    /// <summary>
    /// TrainedSkillLevel at 3 and ActiveSkillLevel at 4 are separate columns read from separate
    /// positions. SkillPoints sits before them at 2.
    /// </summary>
    public static class CharacterSkillsTable
    {
        public const string TableName = "CharacterSkills";
        public const string PK = "PK_CharacterSkills";

        public const int CharacterId = 0;
        public const int SkillId = 1;
        public const int SkillPoints = 2;
        public const int TrainedSkillLevel = 3;
        public const int ActiveSkillLevel = 4;
    }

    /// <summary>
    /// The PK string ("PK_CharacterTokenId") names neither the table nor the column at 0.
    /// OwnerCharacterId at 0 has the same name and position as UserCharacters.OwnerCharacterId.
    /// </summary>
    public static class CharacterTokens
    {
        public const string TableName = "CharacterTokens";
        public const string PK = "PK_CharacterTokenId";

        public const int OwnerCharacterId = 0;
        public const int RefreshToken = 1;
        public const int Scopes = 2;
    }

    /// <summary>
    /// Twelve columns, from CharacterId 0 to Description 11. The id columns RaceId, BloodlineId,
    /// CorporationId, AllianceId and FactionId run without a break from 4 to 8.
    /// </summary>
    public static class Characters
    {
        public const string TableName = "Characters";
        public const string PK = "PK_CharacterId";

        public const int CharacterId = 0;
        public const int Name = 1;
        public const int Birthday = 2;
        public const int Gender = 3;
        public const int RaceId = 4;
        public const int BloodlineId = 5;
        public const int CorporationId = 6;
        public const int AllianceId = 7;
        public const int FactionId = 8;
        public const int SecurityStatus = 9;
        public const int Title = 10;
        public const int Description = 11;
    }

    /// <summary>
    /// Five columns, with KeyText last at 4.
    /// </summary>
    public static class ClaimsTable
    {
        public const string TableName = "Claims";
        public const string PK = "PK_Claims";

        public const int Id = 0;
        public const int Date = 1;
        public const int CharacterId = 2;
        public const int Amount = 3;
        public const int KeyText = 4;
    }

    public static class ConstellationsTable
    {
        public const string TableName = "Constellations";
        public const string PK = "PK_Constellations";

        public const int ConstellationId = 0;
        public const int Name = 1;
        public const int RegionId = 2;
    }

    /// <summary>
    /// Both this class and PublicContractItems put RecordId at 0, ContractId at 1, IsIncluded at 2
    /// and TypeId at 3. Here IsSingleton takes 4 and Quantity 5, while there Quantity is 4. The two
    /// classes' ordinals cannot be swapped past position 3.
    /// </summary>
    public static class ContractItems
    {
        public const string TableName = "ContractItems";
        public const string PK = "PK_ContractItems";
        /// <summary>
        /// PublicContractItems declares a member with this same name, but its string is
        /// "IDX_PublicContractId". Each name is distinct only through its class.
        /// </summary>
        public const string IDX_ContractId = "IDX_ContractId";

        public const int RecordId = 0;
        public const int ContractId = 1;
        public const int IsIncluded = 2;
        public const int TypeId = 3;
        public const int IsSingleton = 4;
        public const int Quantity = 5;
        public const int RawQuantity = 6;
        public const int EstimatedUnitPrice = 7;
    }

    /// <summary>
    /// Twenty-three columns, positions 0 to 22, with blank lines marking groups. Several positions
    /// differ from PublicContracts even where the names match. For example, ForCorporation is 2
    /// here and 7 there, Title is 11 here and 8 there, and LastUpdated is 22 here and 18 there.
    /// </summary>
    public static class Contracts
    {
        public const string TableName = "Contracts";
        public const string PK = "PK_ContractId";

        public const int ContractId = 0;
        public const int IssuerId = 1;
        public const int ForCorporation = 2;
        public const int IssuerCorporationId = 3;
        public const int DateIssued = 4;
        public const int DateExpired = 5;
        public const int Type = 6;
        public const int Availability = 7;

        public const int Status = 8;
        public const int AcceptorId = 9;
        public const int AssigneeId = 10;

        public const int Title = 11;
        public const int Price = 12;
        public const int Volume = 13;
        public const int Collateral = 14;
        public const int Reward = 15;
        public const int Buyout = 16;
        public const int DaysToComplete = 17;

        public const int StartLocationId = 18;
        public const int EndLocationId = 19;

        public const int DateAccepted = 20;
        public const int DateCompleted = 21;

        /// <summary>
        /// Inside this class the simple name LastUpdated refers to this int member. The nested
        /// GalraTecDB.LastUpdated class is hidden at that point. Outside, GalraTecDB.LastUpdated is
        /// the class and Contracts.LastUpdated is this ordinal.
        /// </summary>
        public const int LastUpdated = 22;
    }

    /// <summary>
    /// RecordId at 1 follows CharacterId at 0. IsDeleted is last at 4.
    /// </summary>
    public static class CorporationHistory
    {
        public const string TableName = "CorporationHistory";
        public const string PK = "PK_CorporationHistory";

        public const int CharacterId = 0;
        public const int RecordId = 1;
        public const int CorporationId = 2;
        public const int StartDate = 3;
        public const int IsDeleted = 4;
    }

    /// <summary>
    /// The four role columns take positions 1 to 4, after CharacterId at 0.
    /// </summary>
    public static class CorporationRoles
    {
        public const string TableName = "CorporationRoles";
        public const string PK = "PK_CorporationRoles";

        public const int CharacterId = 0;
        public const int Roles = 1;
        public const int RolesAtHQ = 2;
        public const int RolesAtBase = 3;
        public const int RolesAtOther = 4;
    }

    /// <summary>
    /// Fifteen columns, from CorporationId 0 to WarEligible 14.
    /// </summary>
    public static class Corporations
    {
        public const string TableName = "Corporations";
        public const string PK = "PK_CorporationId";

        public const int CorporationId = 0;
        public const int Name = 1;
        public const int CeoId = 2;
        public const int CreatorId = 3;
        public const int DateFounded = 4;
        public const int Description = 5;
        public const int FactionId = 6;
        public const int AllianceId = 7;
        public const int HomeStationId = 8;
        public const int MemberCount = 9;
        public const int Shares = 10;
        public const int TaxRate = 11;
        public const int Ticker = 12;
        public const int Url = 13;
        public const int WarEligible = 14;
    }

    /// <summary>
    /// Sixteen columns, positions 0 to 15. MaxAttributeId at 12 and MinAttributeId at 15 are not
    /// adjacent: ChargeTimeId and DisplayWhenZero lie between them.
    /// </summary>
    public static class DogmaAttributes
    {
        public const string TableName = "DogmaAttributes";
        public const string PK = "PK_DogmaAttributes";

        public const int AttributeId = 0;
        public const int Name = 1;
        public const int Description = 2;
        public const int CategoryId = 3;
        public const int DataType = 4;
        public const int DefaultValue = 5;
        public const int Published = 6;
        public const int Stackable = 7;
        public const int HighIsGood = 8;
        public const int DisplayName = 9;
        public const int IconId = 10;
        public const int UnitId = 11;
        public const int MaxAttributeId = 12;
        public const int ChargeTimeId = 13;
        public const int DisplayWhenZero = 14;
        public const int MinAttributeId = 15;
    }

    /// <summary>
    /// Twenty-six columns, from EffectId 0 to SfxName 25. The attribute-id columns run from 18 to
    /// 24, with no other column between them.
    /// </summary>
    public static class DogmaEffects
    {
        public const string TableName = "DogmaEffects";
        public const string PK = "PK_DogmaEffects";

        public const int EffectId = 0;
        public const int EffectName = 1;
        public const int Guid = 2;
        public const int Published = 3;
        public const int EffectCategory = 4;
        public const int DischargeAttributeId = 5;
        public const int DurationAttributeId = 6;
        public const int DisallowAutoReapeat = 7;
        public const int IsAssistance = 8;
        public const int IsOffensive = 9;
        public const int IsWarpSafe = 10;
        public const int ElectronicChance = 11;
        public const int PropulsionChance = 12;
        public const int RangeChance = 13;
        public const int Distribution = 14;
        public const int Description = 15;
        public const int DisplayName = 16;
        public const int IconId = 17;
        public const int FalloffAttributeId = 18;
        public const int RangeAttributeId = 19;
        public const int TrackingSpeedAttributeId = 20;
        public const int NpcUsageChanceAttributeId = 21;
        public const int NpcActivationChanceAttributeId = 22;
        public const int FittingUsageChanceAttributeId = 23;
        public const int ResistanceAttributeId = 24;
        public const int SfxName = 25;
    }

    /// <summary>
    /// The index member's name includes the table name, unlike the plain IDX_ names in other
    /// classes. EffectId at 0 has the same name and position as DogmaEffects.EffectId.
    /// </summary>
    public static class DogmaModifierInfo
    {
        public const string TableName = "DogmaModifierInfo";
        public const string IDX_DogmaModifierInfo_EffectId = "IDX_DogmaModifierInfo_EffectId";

        public const int EffectId = 0;
        public const int Domain = 1;
        public const int Func = 2;
        public const int ModifiedAttributeId = 3;
        public const int ModifyingAttributeId = 4;
        public const int Operation = 5;
        public const int GroupId = 6;
        public const int SkillTypeId = 7;
        public const int SecondaryEffectId = 8;
    }

    /// <summary>
    /// Three columns: TypeId 0, AttributeId 1 and Value 2.
    /// </summary>
    public static class DogmaTypeAttributesTable
    {
        public const string TableName = "DogmaTypeAttributes";
        public const string PK = "PK_DogmaTypeAttributes";

        public const int TypeId = 0;
        public const int AttributeId = 1;
        public const int Value = 2;
    }

    /// <summary>
    /// Three columns. IsDefault at 2 follows the type and effect ids.
    /// </summary>
    public static class DogmaTypeEffects
    {
        public const string TableName = "DogmaTypeEffects";
        public const string PK = "PK_DogmaTypeEffects";

        public const int TypeId = 0;
        public const int EffectId = 1;
        public const int IsDefault = 2;
    }

    /// <summary>
    /// Ten columns, from FactionId 0 to MilitiaCorporationId 9. CorporationId at 7 and
    /// MilitiaCorporationId at 9 are separate columns.
    /// </summary>
    public static class FactionsTable
    {
        public const string TableName = "Factions";
        public const string PK = "PK_Factions";

        public const int FactionId = 0;
        public const int Name = 1;
        public const int Description = 2;
        public const int IsUnique = 3;
        public const int SizeFactor = 4;
        public const int StationCount = 5;
        public const int StationSystemCount = 6;
        public const int CorporationId = 7;
        public const int SolarSystemId = 8;
        public const int MilitiaCorporationId = 9;
    }

    /// <summary>
    /// CategoryId at 1 has the same name as Categories.CategoryId, which is at 0 in that class.
    /// Equal names across classes do not mean equal positions.
    /// </summary>
    public static class GroupsTable
    {
        public const string TableName = "Groups";
        public const string PK = "PK_GroupId";

        public const int GroupId = 0;
        public const int CategoryId = 1;
        public const int GroupName = 2;
        public const int Published = 3;
        public const int Anchorable = 4;
        public const int Anchored = 5;
        public const int FittableNonSingleton = 6;
        public const int UseBasePrice = 7;
        public const int IconID = 8;
    }

    /// <summary>
    /// BlueprintId at 0 and ActivityId at 1 open this class and the three IndustryActivity classes
    /// that follow it. Only the columns from 2 onward differ between them.
    /// </summary>
    public static class IndustryActivities
    {
        public const string TableName = "IndustryActivities";
        public const string PK = "PK_IndustryActivities";

        public const int BlueprintId = 0;
        public const int ActivityId = 1;
        public const int Time = 2;
    }

    public static class IndustryActivityMaterials
    {
        public const string TableName = "IndustryActivityMaterials";
        public const string PK = "PK_IndustryActivityMaterials";
        /// <summary>
        /// IndustryActivityProducts and IndustryActivitySkills declare a member with this same
        /// name, each holding its own string.
        /// </summary>
        public const string IDX_BlueprintActivity = "IDX_IndustryActivityMaterials_BlueprintActivity";

        public const int BlueprintId = 0;
        public const int ActivityId = 1;
        public const int MaterialId = 2;
        public const int Quantity = 3;
    }

    public static class IndustryActivityProducts
    {
        public const string TableName = "IndustryActivityProducts";
        public const string PK = "PK_IndustryActivityProducts";
        public const string IDX_BlueprintActivity = "IDX_IndustryActivityProducts_BlueprintActivity";

        /// <summary>
        /// Five columns. Probability at 4 appears only in this activity class, after ProductId 2
        /// and Quantity 3.
        /// </summary>
        public const int BlueprintId = 0;
        public const int ActivityId = 1;
        public const int ProductId = 2;
        public const int Quantity = 3;
        public const int Probability = 4;
    }

    public static class IndustryActivitySkills
    {
        public const string TableName = "IndustryActivitySkills";
        public const string PK = "PK_IndustryActivitySkills";
        public const string IDX_BlueprintActivity = "IDX_IndustryActivitySkills_BlueprintActivity";

        public const int BlueprintId = 0;
        public const int ActivityId = 1;
        public const int SkillId = 2;
        public const int Level = 3;
    }

    /// <summary>
    /// This is the first class with a ColumnCount. The table has one declared column, ProductId at
    /// 0.
    /// </summary>
    public static class IndustryBlacklistTable
    {
        public const string TableName = "IndustryBlacklist";
        public const string PK = "PK_IndustryBlacklist";

        public const int ProductId = 0;

        /// <summary>
        /// ColumnCount is one more than the highest ordinal, here 0 + 1 = 1. If a column is added,
        /// both the new ordinal and this count must change together.
        /// </summary>
        public const int ColumnCount = 1;
    }

    public static class IndustryBlueprints
    {
        public const string TableName = "IndustryBlueprints";
        public const string PK = "PK_IndustryBlueprints";

        public const int BlueprintId = 0;
        /// <summary>
        /// Two columns: BlueprintId 0 and ProductionLimit 1.
        /// </summary>
        public const int ProductionLimit = 1;
    }

    public static class IndustryCustomPricesTable
    {
        public const string TableName = "IndustryCustomPrices";
        public const string PK = "PK_IndustryCustomPrices";

        public const int ProductId = 0;

        public const int BuyPrice = 1;
        public const int SellPrice = 2;

        /// <summary>
        /// Three columns, so this is 3: ProductId 0, BuyPrice 1 and SellPrice 2.
        /// </summary>
        public const int ColumnCount = 3;
    }

    /// <summary>
    /// Seven columns, ending with Tax at 5 and Gone at 6.
    /// </summary>
    public static class IndustryFacilities
    {
        public const string TableName = "IndustryFacilities";
        public const string PK = "PK_IndustryFacilities";

        public const int FacilityId = 0;
        public const int OwnerId = 1;
        public const int RegionId = 2;
        public const int SolarSystemId = 3;
        public const int TypeId = 4;
        public const int Tax = 5;
        public const int Gone = 6;
    }

    public static class IndustryFacilityBonusesTable
    {
        public const string TableName = "IndustryFacilityBonuses";
        public const string PK = "PK_IndustryFacilityBonuses";

        /// <summary>
        /// FacilityId at 0 has the same name and position as IndustryFacilities.FacilityId. ME, TE
        /// and Cost follow ManufacturingGroup at 2, 3 and 4.
        /// </summary>
        public const int FacilityId = 0;
        public const int ManufacturingGroup = 1;
        public const int ME = 2;
        public const int TE = 3;
        public const int Cost = 4;
    }

    public static class IndustryFavoritesTable
    {
        public const string TableName = "IndustryFavorites";
        public const string PK = "PK_IndustryFavorites";

        public const int CharacterId = 0;

        /// <summary>
        /// Position 1 is named TypeIdId here and must be referred to by that exact member name.
        /// </summary>
        public const int TypeIdId = 1;
    }

    /// <summary>
    /// Besides the PK, this class names a separate index on JobId, which is at 1 after OwnerId at
    /// 0. There are twenty-three columns, positions 0 to 22.
    /// </summary>
    public static class IndustryJobsTable
    {
        public const string TableName = "IndustryJobs";
        public const string PK = "PK_IndustryJobs";
        public const string IDX_JobId = "IDX_IndustryJobs_JobId";

        public const int OwnerId = 0;
        public const int JobId = 1;
        public const int BlueprintId = 2;
        public const int ActivityId = 3;
        public const int BlueprintTypeId = 4;
        public const int StationId = 5;
        public const int FacilityId = 6;
        public const int StartDate = 7;
        public const int EndDate = 8;
        public const int Runs = 9;
        public const int Duration = 10;
        public const int Status = 11;
        public const int BlueprintLocationId = 12;
        public const int OutputLocationId = 13;
        public const int InstallerId = 14;
        public const int CompletedCharacterId = 15;
        public const int CompletedDate = 16;
        public const int Cost = 17;
        public const int LicensedRuns = 18;
        public const int PauseDate = 19;
        public const int Probability = 20;
        public const int ProductTypeId = 21;
        public const int SuccessfulRuns = 22;
    }

    /// <summary>
    /// Four columns, so ColumnCount is 4. Favorite, Blacklisted and Whitelisted take positions 1 to
    /// 3, after ProductId 0.
    /// </summary>
    public static class IndustryProductsTable
    {
        public const string TableName = "IndustryProducts";
        public const string PK = "PK_IndustryProducts";

        public const int ProductId = 0;
        public const int Favorite = 1;
        public const int Blacklisted = 2;
        public const int Whitelisted = 3;

        public const int ColumnCount = 4;
    }

    /// <summary>
    /// This class shares its name with the LastUpdated int members of Contracts, MarketOrdersTable,
    /// OrdersHistory and PublicContracts. Inside those classes the simple name means their own int
    /// member. Outside, this class has to be reached as GalraTecDB.LastUpdated.
    /// </summary>
    public static class LastUpdated
    {
        public const string TableName = "LastUpdated";
        public const string PK = "PK_LastUpdated";

        /// <summary>
        /// Five columns: SyncGroup, SyncSet and SubSet at 0 to 2, then LastModified at 3 and
        /// Expires at 4.
        /// </summary>
        public const int SyncGroup = 0;
        public const int SyncSet = 1;
        public const int SubSet = 2;
        public const int LastModified = 3;
        public const int Expires = 4;
    }

    public static class Locations
    {
        public const string TableName = "Locations";
        public const string PK = "PK_Locations";

        /// <summary>
        /// Four columns, with SystemId last at 3.
        /// </summary>
        public const int LocationId = 0;
        public const int Name = 1;
        public const int LocationType = 2;
        public const int SystemId = 3;
    }

    public static class LoyaltyOffers
    {
        public const string TableName = "LoyaltyOffers";
        public const string PK = "PK_LoyaltyOffers";
        public const string IDX_Corporation = "IDX_Loyalty_Corporation";

        /// <summary>
        /// Seven columns. The three cost columns LpCost, IskCost and AkCost sit at 4, 5 and 6.
        /// </summary>
        public const int OfferId = 0;
        public const int CorporationId = 1;
        public const int TypeId = 2;
        public const int Quantity = 3;
        public const int LpCost = 4;
        public const int IskCost = 5;
        public const int AkCost = 6;
    }

    /// <summary>
    /// The table name string is "LoyaltyRequiredItems", not the class name. OfferId at 0 has the
    /// same name and position as LoyaltyOffers.OfferId.
    /// </summary>
    public static class LoyaltyOffersRequiredItems
    {
        public const string TableName = "LoyaltyRequiredItems";
        public const string PK = "PK_LoyaltyRequiredItems";
        public const string IDX_Offer = "IDX_LoyaltyRequiredItem_Offer";

        public const int OfferId = 0;
        public const int TypeId = 1;
        public const int Quantity = 2;
    }

    /// <summary>
    /// Three columns. The index name refers to the character, which is at position 0.
    /// </summary>
    public static class LoyaltyPoints
    {
        public const string TableName = "LoyaltyPoints";
        public const string PK = "PK_LoyaltyPoints";
        public const string IDX_Character = "IDX_Loyalty_Character";

        public const int CharacterId = 0;
        public const int CorporationId = 1;
        public const int Points = 2;
    }

    /// <summary>
    /// Three columns: CorporationId 0, Price 1 and Quantity 2.
    /// </summary>
    public static class LpPricesTable
    {
        public const string TableName = "LpPrices";
        public const string PK = "PK_LpPrices";

        public const int CorporationId = 0;
        public const int Price = 1;
        public const int Quantity = 2;
    }

    /// <summary>
    /// ProfileId at 0 has the same name and position as ManProfilesTable.ProfileId. SyncModules and
    /// SyncProfiles also declare a ProfileId at 0.
    /// </summary>
    public static class ManProfileFacilitiesTable
    {
        public const string TableName = "ManProfileFacilities";
        public const string PK = "PK_ManProfileFacilities";

        public const int ProfileId = 0;
        public const int FacilityId = 1;
        public const int GroupApplication = 2;
    }

    public static class ManProfilesTable
    {
        public const string TableName = "ManProfiles";
        public const string PK = "PK_ManProfiles";

        public const int ProfileId = 0;
        public const int Name = 1;
        public const int ProfileFlags = 2;
    }

    public static class MarketGroups
    {
        public const string TableName = "MarketGroups";
        public const string PK = "PK_MarketGroupId";

        /// <summary>
        /// Six columns. ParentGroupId at 3 comes between Description and HasTypes.
        /// </summary>
        public const int MarketGroupId = 0;
        public const int Name = 1;
        public const int Description = 2;
        public const int ParentGroupId = 3;
        public const int HasTypes = 4;
        public const int IconId = 5;
    }

    public static class MarketOptionsTable
    {
        public const string TableName = "MarketOptions";
        public const string PK = "PK_MarketOptions";

        /// <summary>
        /// Seven columns. The three flag-like columns BuyOrders, ShowInBuy and ShowInSell take
        /// positions 4 to 6.
        /// </summary>
        public const int MarketId = 0;
        public const int DisplayName = 1;
        public const int SystemId = 2;
        public const int RegionId = 3;
        public const int BuyOrders = 4;
        public const int ShowInBuy = 5;
        public const int ShowInSell = 6;
    }

    /// <summary>
    /// This class names seven indexes as well as the PK. Its nineteen columns run from OrderId 0 to
    /// LastUpdated 18.
    /// </summary>
    public static class MarketOrdersTable
    {
        public const string TableName = "MarketOrders";
        public const string PK = "PK_Order_OrderId";
        public const string IDX_LocationId = "IDX_Orders_LocationId";
        public const string IDX_RegionId = "IDX_Orders_RegionId";
        public const string IDX_IssuedBy = "IDX_Orders_IssuedBy";
        public const string IDX_CorpId = "IDX_Orders_CorporationId";
        public const string IDX_ScanId = "IDX_Orders_ScanId";
        public const string IDX_RegionType = "IDX_Orders_RegionType";
        public const string IDX_TypeLocBuy = "IDX_Orders_TypeLocationBuyOrder";

        /// <summary>
        /// Positions 0 to 17 match OrdersHistory name for name and number for number, from OrderId
        /// through CorporationId. Only the tail differs.
        /// </summary>
        public const int OrderId = 0;
        public const int LocationId = 1;
        public const int SystemId = 2;
        public const int RegionId = 3;
        public const int TypeId = 4;
        public const int IsBuyOrder = 5;
        public const int Issued = 6;
        public const int Duration = 7;
        public const int Range = 8;
        public const int Price = 9;
        public const int MinVolume = 10;
        public const int VolumeTotal = 11;
        public const int VolumeRemain = 12;
        public const int Escrow = 13;
        public const int IsCorporation = 14;
        public const int IssuedBy = 15;
        public const int WalletDivision = 16;
        public const int CorporationId = 17;
        public const int LastUpdated = 18;
    }

    /// <summary>
    /// Three columns, with both price columns after TypeId at 0.
    /// </summary>
    public static class MarketPrices
    {
        public const string TableName = "MarketPrices";
        public const string PK = "PK_MarketPrices";

        public const int TypeId = 0;
        public const int AveragePrice = 1;
        public const int AdjustedPrice = 2;
    }

    /// <summary>
    /// Eight columns. RegionId 0 and TypeId 1 come before Date 2, and the figures run from 3 to 7.
    /// </summary>
    public static class MarketStatistics
    {
        public const string TableName = "MarketStatistics";
        public const string PK = "PK_MarketStatistics";

        public const int RegionId = 0;
        public const int TypeId = 1;
        public const int Date = 2;
        public const int Average = 3;
        public const int Highest = 4;
        public const int Lowest = 5;
        public const int OrderCount = 6;
        public const int Volume = 7;
    }

    /// <summary>
    /// Thirteen columns, positions 0 to 12. Division at 11 here is at 14 in WalletJournal and at 1
    /// in WalletBalanceTable.
    /// </summary>
    public static class MarketTransactions
    {
        public const string TableName = "MarketTransactions";
        public const string PK = "PK_MarketTransactions_TransactionId";
        public const string IDX_Owner = "IDX_MarketTransactions_Owner";

        public const int TransactionId = 0;
        public const int OwnerId = 1;
        public const int Date = 2;
        public const int LocationId = 3;
        public const int TypeId = 4;
        public const int Quantity = 5;
        public const int UnitPrice = 6;
        public const int ClientId = 7;
        public const int IsBuy = 8;
        public const int IsPersonal = 9;
        public const int JournalRefId = 10;
        public const int Division = 11;
        public const int CorporationId = 12;
    }

    /// <summary>
    /// Three columns: TypeId 0, MasteryLevel 1 and CertificateId 2.
    /// </summary>
    public static class Masteries
    {
        public const string TableName = "Masteries";
        public const string PK = "PK_Masteries";

        public const int TypeId = 0;
        public const int MasteryLevel = 1;
        public const int CertificateId = 2;
    }

    /// <summary>
    /// Five columns, with IconId 2 and IconSuffix 3 next to each other.
    /// </summary>
    public static class MetaGroups
    {
        public const string TableName = "MetaGroups";
        public const string PK = "PK_MetaGroups";

        public const int MetaGroupId = 0;
        public const int Name = 1;
        public const int IconId = 2;
        public const int IconSuffix = 3;
        public const int Description = 4;
    }

    /// <summary>
    /// Five columns, starting with OwnerId at 0. That is the column the index name refers to.
    /// </summary>
    public static class MiningLedger
    {
        public const string TableName = "MiningLedger";
        public const string PK = "PK_MiningLedger";
        public const string IDX_Owner = "IDX_MiningLedger_Owner";

        public const int OwnerId = 0;
        public const int Date = 1;
        public const int SystemId = 2;
        public const int TypeId = 3;
        public const int Quantity = 4;
    }

    /// <summary>
    /// One column is declared here, Id at 0.
    /// </summary>
    public static class MorariCharTable
    {
        public const string TableName = "MorariChar";
        public const string PK = "PK_MorariChar";

        public const int Id = 0;
    }

    /// <summary>
    /// One column is declared here, Key at 0.
    /// </summary>
    public static class MorariDepTable
    {
        public const string TableName = "MorariDep";
        public const string PK = "PK_MorariDep";

        public const int Key = 0;
    }

    /// <summary>
    /// The table name string is "MarketOrdersHistory". State is inserted at 18, which pushes
    /// LastUpdated to 19, where MarketOrdersTable has it at 18. A row read with the wrong class's
    /// LastUpdated would pick up the wrong column.
    /// </summary>
    public static class OrdersHistory
    {
        public const string TableName = "MarketOrdersHistory";
        public const string PK = "PK_OrderHistory_OrderId";
        public const string IDX_IssuedBy = "IDX_OrderHistory_IssuedBy";
        public const string IDX_CorpId = "IDX_OrderHistory_CorporationId";

        /// <summary>
        /// Positions 0 to 17 here equal the MarketOrdersTable positions, so the two classes can
        /// share ordinals for those columns only.
        /// </summary>
        public const int OrderId = 0;
        public const int LocationId = 1;
        public const int SystemId = 2;
        public const int RegionId = 3;
        public const int TypeId = 4;
        public const int IsBuyOrder = 5;
        public const int Issued = 6;
        public const int Duration = 7;
        public const int Range = 8;
        public const int Price = 9;
        public const int MinVolume = 10;
        public const int VolumeTotal = 11;
        public const int VolumeRemain = 12;
        public const int Escrow = 13;
        public const int IsCorporation = 14;
        public const int IssuedBy = 15;
        public const int WalletDivision = 16;
        public const int CorporationId = 17;
        public const int State = 18;
        public const int LastUpdated = 19;
    }

    public static class ProdLedgerProjectsTable
    {
        public const string TableName = "ProdLedgerProjects";
        public const string PK = "PK_ProdLedgerProjects";

        /// <summary>
        /// Four columns: ProjectId 0, Name 1, Created 2 and ClosedOn 3.
        /// </summary>
        public const int ProjectId = 0;
        public const int Name = 1;
        public const int Created = 2;
        public const int ClosedOn = 3;
    }

    public static class ProdLedgerTaskMaterialsTable
    {
        public const string TableName = "ProdLedgerTaskMaterials";
        public const string PK = "PK_ProdLedgerTaskMaterials";

        /// <summary>
        /// ProjectId at 0 and TaskId at 1 have the same names and positions as in
        /// ProdLedgerTasksTable.
        /// </summary>
        public const int ProjectId = 0;
        public const int TaskId = 1;
        public const int MaterialId = 2;
        public const int Quantity = 3;
        public const int PendingTaskId = 4;
        public const int EstimatedCost = 5;

        /// <summary>
        /// The highest ordinal is EstimatedCost at 5, so this is 5 + 1 = 6.
        /// </summary>
        public const int ColumnCount = 6;
    }

    public static class ProdLedgerTasksTable
    {
        public const string TableName = "ProdLedgerTasks";
        public const string PK = "PK_ProdLedgerTasks";

        /// <summary>
        /// Blank lines split the columns into groups: task state at 0–8, job setup at 9–14, job
        /// totals at 15–18 and output at 19–24.
        /// </summary>
        public const int ProjectId = 0;
        public const int TaskId = 1;
        public const int Created = 2;
        public const int ClosedOn = 3;
        public const int Facility = 4;
        public const int SystemId = 5;
        public const int StatusId = 6;
        public const int Progress = 7;
        public const int Step = 8;

        public const int ActivityId = 9;
        public const int BlueprintId = 10;
        public const int Runs = 11;
        public const int ME = 12;
        public const int TE = 13;
        public const int BlueprintPendingTaskId = 14;

        public const int JobQuantity = 15;
        public const int JobRuns = 16;
        public const int EstimatedDuration = 17;
        public const int EstimatedCost = 18;

        public const int OutputTypeId = 19;
        public const int OutputQuantity = 20;
        public const int OutputExcess = 21;
        public const int OutputRuns = 22;
        public const int OutputME = 23;
        public const int OutputTE = 24;

        /// <summary>
        /// OutputTE is the last ordinal at 24, so this is 24 + 1 = 25.
        /// </summary>
        public const int ColumnCount = 25;
    }

    public static class ProfitJournalTable
    {
        public const string TableName = "ProfitJournal";
        public const string PK = "PK_ProfitJournal";

        /// <summary>
        /// Eight columns. Positions 5 and 6 carry names matching the AcquisitionJournal and
        /// TradeJournal id columns. NetProfits comes last at 7.
        /// </summary>
        public const int ProfitId = 0;
        public const int OwnerId = 1;
        public const int Date = 2;
        public const int TypeId = 3;
        public const int Quantity = 4;
        public const int AcquisistionId = 5;
        public const int TradeId = 6;
        public const int NetProfits = 7;
    }

    public static class PublicContractItems
    {
        public const string TableName = "PublicContractItems";
        public const string PK = "PK_PublicContractItems";
        public const string IDX_ContractId = "IDX_PublicContractId";

        /// <summary>
        /// Ten columns. ItemId, IsBlueprintCopy, Runs and the two efficiency columns follow
        /// Quantity at 4. ContractItems uses different positions for Quantity onward.
        /// </summary>
        public const int RecordId = 0;
        public const int ContractId = 1;
        public const int IsIncluded = 2;
        public const int TypeId = 3;
        public const int Quantity = 4;
        public const int ItemId = 5;
        public const int IsBlueprintCopy = 6;
        public const int Runs = 7;
        public const int MaterialEfficiency = 8;
        public const int TimeEfficiency = 9;
    }

    /// <summary>
    /// RegionId sits at 1 here, and the IDX_Region index name refers to it. Because of that, most
    /// of the columns shared with Contracts have different positions. Available at 17 and
    /// LastUpdated at 18 end the row.
    /// </summary>
    public static class PublicContracts
    {
        public const string TableName = "PublicContracts";
        public const string PK = "PK_PublicContracts";
        public const string IDX_Region = "IDX_ContractRegion";

        public const int ContractId = 0;
        public const int RegionId = 1;
        public const int IssuerId = 2;
        public const int IssuerCorporationId = 3;
        public const int DateIssued = 4;
        public const int DateExpired = 5;
        public const int Type = 6;
        public const int ForCorporation = 7;
        public const int Title = 8;
        public const int Price = 9;
        public const int Volume = 10;
        public const int Collateral = 11;
        public const int Reward = 12;
        public const int Buyout = 13;
        public const int DaysToComplete = 14;
        public const int StartLocationId = 15;
        public const int EndLocationId = 16;
        public const int Available = 17;
        public const int LastUpdated = 18;
    }

    /// <summary>
    /// The table name string reverses the class name's word order ("StructuresPublic"). Three
    /// columns.
    /// </summary>
    public static class PublicStructuresTable
    {
        public const string TableName = "StructuresPublic";
        public const string PK = "PK_StructuresPublic";

        public const int StructureId = 0;
        public const int Market = 1;
        public const int ManufacturingBasic = 2;
    }

    public static class RegionsTable
    {
        public const string TableName = "Regions";
        public const string PK = "PK_RegionId";

        /// <summary>
        /// Three columns, keyed by RegionId at 0.
        /// </summary>
        public const int RegionId = 0;
        public const int Name = 1;
        public const int Description = 2;
    }

    /// <summary>
    /// The table name string is "AgentsResearch". There are two columns: AgentId 0 and SkillId 1.
    /// </summary>
    public static class ResearchAgentsTable
    {
        public const string TableName = "AgentsResearch";
        public const string PK = "PK_AgentsResearch";

        public const int AgentId = 0;
        public const int SkillId = 1;
    }

    public static class ResolvedNames
    {
        public const string TableName = "ResolvedNames";
        public const string PK = "PK_ResolvedNames";

        /// <summary>
        /// Three columns: Id 0, Name 1 and Category 2.
        /// </summary>
        public const int Id = 0;
        public const int Name = 1;
        public const int Category = 2;
    }

    public static class StandingsTable
    {
        public const string TableName = "Standings";
        public const string PK = "PK_Standings";

        /// <summary>
        /// Four columns. FromId and FromType at 1 and 2 come before Standing at 3.
        /// </summary>
        public const int OwnerId = 0;
        public const int FromId = 1;
        public const int FromType = 2;
        public const int Standing = 3;
    }

    public static class StarsTable
    {
        public const string TableName = "Stars";
        public const string PK = "PK_Stars";

        /// <summary>
        /// StarId at 0 has the same name as SystemsTable.StarId, which is at 8 in that class.
        /// </summary>
        public const int StarId = 0;
        public const int TypeId = 1;
        public const int Name = 2;
        public const int SystemId = 3;
    }

    public static class StationServiceList
    {
        public const string TableName = "StationServiceList";
        public const string PK = "PK_StationServiceList";

        /// <summary>
        /// Two columns: StationId 0 and ServiceId 1.
        /// </summary>
        public const int StationId = 0;
        public const int ServiceId = 1;

    }

    public static class StationsTable
    {
        public const string TableName = "Stations";
        public const string PK = "PK_Stations";

        public const int StationId = 0;
        public const int Name = 1;
        public const int TypeId = 2;
        public const int Owner = 3;
        public const int SystemId = 4;
        public const int ConstellationId = 5;
        public const int RegionId = 6;
        public const int Security = 7;
        public const int OfficeRentalCost = 8;
        /// <summary>
        /// ReprosessingEfficiency at 9 and ReprosessingStationsTake at 10 must be referred to by
        /// these exact member names.
        /// </summary>
        public const int ReprosessingEfficiency = 9;
        public const int ReprosessingStationsTake = 10;
        public const int MaxDockableShipVolume = 11;
        public const int RaceId = 12;
        public const int DockingCostPerVolume = 13;
        public const int OperationId = 14;

        /// <summary>
        /// OperationId is the last ordinal at 14, so this is 14 + 1 = 15.
        /// </summary>
        public const int ColumnCount = 15;
    }

    public static class StructureFittingTable
    {
        public const string TableName = "StructureFitting";
        public const string PK = "PK_StructureFitting";

        /// <summary>
        /// Three columns. Slot at 1 comes between StructureId and ModuleId.
        /// </summary>
        public const int StructureId = 0;
        public const int Slot = 1;
        public const int ModuleId = 2;
    }

    public static class StructuresTable
    {
        public const string TableName = "Structures";
        public const string PK = "PK_Structures";

        /// <summary>
        /// X, Y and Z sit at 4, 5 and 6, so they are adjacent, just as X, Y and Z are at 3, 4 and 5
        /// in SystemsTable.
        /// </summary>
        public const int StructureId = 0;
        public const int Name = 1;
        public const int OwnerId = 2;
        public const int SystemId = 3;
        public const int X = 4;
        public const int Y = 5;
        public const int Z = 6;
        public const int TypeId = 7;
        /// <summary>
        /// LastColumn holds the same value as TypeId: the last ordinal, not a count. The column
        /// count here is LastColumn + 1 = 8. Other classes use ColumnCount, which already includes
        /// that +1.
        /// </summary>
        public const int LastColumn = 7;
    }

    public static class SyncCustomMarkets
    {
        public const string TableName = "SyncCustomMarkets";
        public const string PK = "PK_SyncCustomMarkets";

        /// <summary>
        /// Four columns: StructureId 0, AuthCharacterId 1, SystemId 2 and RegionId 3.
        /// </summary>
        public const int StructureId = 0;
        public const int AuthCharacterId = 1;
        public const int SystemId = 2;
        public const int RegionId = 3;
    }

    public static class SyncModules
    {
        public const string TableName = "SyncModules";
        public const string PK = "PK_SyncModules";

        /// <summary>
        /// ProfileId at 0 has the same name and position as SyncProfiles.ProfileId. AuthCharacterId
        /// is last at 5.
        /// </summary>
        public const int ProfileId = 0;
        public const int SyncModuleId = 1;
        public const int SubjectId = 2;
        public const int Enabled = 3;
        public const int SyncFrequency = 4;
        public const int AuthCharacterId = 5;
    }

    public static class SyncProfiles
    {
        public const string TableName = "SyncProfiles";
        public const string PK = "PK_SyncProfiles";

        /// <summary>
        /// Five columns. The flag-like columns Enabled, System and IsDefault take 2 to 4.
        /// </summary>
        public const int ProfileId = 0;
        public const int Name = 1;
        public const int Enabled = 2;
        public const int System = 3;
        public const int IsDefault = 4;
    }

    public static class SystemCostIndexTable
    {
        public const string TableName = "SystemCostIndex";
        public const string PK = "PK_SystemCostIndex";

        /// <summary>
        /// Three columns. ActivityId at 1 comes between SystemId and CostIndex.
        /// </summary>
        public const int SystemId = 0;
        public const int ActivityId = 1;
        public const int CostIndex = 2;
    }

    public static class SystemsTable
    {
        public const string TableName = "Systems";
        public const string PK = "PK_Systems";

        /// <summary>
        /// Ten columns, from SystemId 0 to FWLevel 9. StarId at 8 has the same name as
        /// StarsTable.StarId, which is at 0 there.
        /// </summary>
        public const int SystemId = 0;
        public const int Name = 1;
        public const int ConstellationId = 2;
        public const int X = 3;
        public const int Y = 4;
        public const int Z = 5;
        public const int SecurityStatus = 6;
        public const int SecurityClass = 7;
        public const int StarId = 8;
        public const int FWLevel = 9;
    }

    public static class TaggedTypesTable
    {
        public const string TableName = "TaggedTypes";
        public const string PK = "PK_TaggedTypes";

        public const int TypeId = 0;
        public const int Tags = 1;

        /// <summary>
        /// The highest ordinal is Tags at 1, so this is 1 + 1 = 2.
        /// </summary>
        public const int ColumnCount = 2;
    }

    public static class TradeJournalTable
    {
        public const string TableName = "TradeJournal";
        public const string PK = "PK_TradeJournal";

        /// <summary>
        /// TradeId at 0 and UnitPrice at 5 stand where AcquisitionJournalTable has AcquisitionId
        /// and UnitCost. This table stops at Exclude 9 and has no Remains column.
        /// </summary>
        public const int TradeId = 0;
        public const int OwnerId = 1;
        public const int Date = 2;
        public const int TypeId = 3;
        public const int Quantity = 4;
        public const int UnitPrice = 5;
        public const int UnitTax = 6;
        public const int ContextId = 7;
        public const int ContextType = 8;
        public const int Exclude = 9;
    }

    public static class TypeMaterialsTable
    {
        public const string TableName = "TypeMaterials";
        public const string PK = "PK_TypeMaterials";

        /// <summary>
        /// Three columns: TypeId 0, MaterialTypeId 1 and Quantity 2.
        /// </summary>
        public const int TypeId = 0;
        public const int MaterialTypeId = 1;
        public const int Quantity = 2;
    }

    public static class TypeTraits
    {
        public const string TableName = "TypeTraits";
        public const string PK = "PK_TypeTraits";

        /// <summary>
        /// Seven columns. BonuesText at 3 and Bonues at 4 are separate columns and must be used by
        /// these exact member names.
        /// </summary>
        public const int TypeId = 0;
        public const int SkillTypeId = 1;
        public const int Importance = 2;
        public const int BonuesText = 3;
        public const int Bonues = 4;
        public const int UnitId = 5;
        public const int IsPositive = 6;
    }

    /// <summary>
    /// Besides the PK, this class names an index whose name refers to TypeName, which is at 2.
    /// Nineteen columns run from TypeId 0 to TraitIconId 18.
    /// </summary>
    public static class Types
    {
        public const string TableName = "Types";
        public const string PK = "PK_TypeId";
        public const string IDX_TypeName = "IDX_Types_TypeName";

        public const int TypeId = 0;
        public const int GroupId = 1;
        public const int TypeName = 2;
        public const int Description = 3;
        public const int Published = 4;
        public const int MarketGroupId = 5;
        public const int GraphicId = 6;
        public const int IconId = 7;
        public const int Capacity = 8;
        public const int Mass = 9;
        public const int PackagedVolume = 10;
        public const int PortionSize = 11;
        public const int Radius = 12;
        public const int Volume = 13;
        public const int RaceId = 14;
        public const int FactionId = 15;
        public const int MetaGroupId = 16;
        public const int VariationParentTypeId = 17;
        public const int TraitIconId = 18;
    }

    public static class UniqueNames
    {
        public const string TableName = "UniqueNames";
        public const string PK = "PK_UniqueNames";

        /// <summary>
        /// Three columns: ItemId 0, GroupId 1 and Name 2.
        /// </summary>
        public const int ItemId = 0;
        public const int GroupId = 1;
        public const int Name = 2;
    }

    public static class UserCharacters
    {
        public const string TableName = "UserCharacters";
        public const string PK = "PK_UserCharacterId";

        /// <summary>
        /// OwnerCharacterId at 0 has the same name and position as
        /// CharacterTokens.OwnerCharacterId. DisplayOrder is last at 3.
        /// </summary>
        public const int OwnerCharacterId = 0;
        public const int CharacterId = 1;
        public const int Name = 2;
        public const int DisplayOrder = 3;
    }

    public static class VersionInfo
    {
        public const string TableName = "VersionInfo";
        public const string PK = "PK_VersionInfo";

        /// <summary>
        /// Two columns: Entity 0 and Version 1.
        /// </summary>
        public const int Entity = 0;
        public const int Version = 1;
    }

    public static class WalletBalanceTable
    {
        public const string TableName = "WalletBalance";
        public const string PK = "PK_WalletBalance";
        public const string IDX_Owner = "IDX_WalletBalance_Owner";

        /// <summary>
        /// Three columns. Division is at 1 here, while WalletJournal has it at 14 and
        /// MarketTransactions at 11.
        /// </summary>
        public const int OwnerId = 0;
        public const int Division = 1;
        public const int Balance = 2;
    }

    public static class WalletJournal
    {
        public const string TableName = "WalletJournal";
        public const string PK = "PK_WalletJournal_JournalId";
        public const string IDX_Owner = "IDX_WalletJournal_Owner";

        /// <summary>
        /// Fifteen columns, from JournalId 0 to Division 14. Amount at 5 and Balance at 6 are
        /// adjacent, as in AccountBalanceTable, where they sit at 3 and 4.
        /// </summary>
        public const int JournalId = 0;
        public const int OwnerId = 1;
        public const int Date = 2;
        public const int TransactionType = 3;
        public const int Description = 4;
        public const int Amount = 5;
        public const int Balance = 6;
        public const int Reason = 7;
        public const int ContextId = 8;
        public const int ContextType = 9;
        public const int FirstPartyId = 10;
        public const int SecondPartyId = 11;
        public const int Tax = 12;
        public const int TaxReceiverId = 13;
        public const int Division = 14;
    }
}
