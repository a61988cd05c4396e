/*
 * Defines the fixed numeric codes the rest of the program compares, combines and switches on.
 * These cover dogma effect and attribute ids, skill and group constants, and bit-flag sets for
 * scopes, accounting groups, item tags, manufacturing groups, subscriptions and market variations.
 * Plain code lists cover sync schedules, groups, modules and tasks, and production and tracker
 * states. The file holds no state and no logic. Many enums give one number several names, and such
 * aliases compare equal; when a value has several names, .NET does not define which one ToString
 * or Enum.GetName returns. The using static directive makes DogmaAttributesEnum's members nameable
 * without their type prefix throughout the file.
 */
using static GalraTec.Core.Models.DogmaAttributesEnum;

namespace GalraTec.Core.Models;

/// <summary>
/// Backed by int, so Invalid can hold -1. Every number is written out, so the order of the lines
/// has no effect, but changing a number changes what any value compared against it means. The
/// numbering runs 1 to 17 and then jumps to 20 and 21, so 18 and 19 name no member and ToString
/// prints them as digits.
/// </summary>
public enum AccountTransactionType
{
    Invalid = -1,
    RedeemDepositToken = 1,
    BuyTrial = 2,
    BuyStandard = 3,
    BuyIndustry30Day = 4,
    MigrateFromV1 = 5,
    AutoBuyStandard = 6,
    AutoBuyIndustry30Day = 7,
    UpgradePro = 8,
    RedeemGiftVoucher = 9,
    BuyDiscountedIndustry30Day = 10,
    RedeemIncentiveKickBack = 11,
    BuyStationTrader30Day = 12,
    AutoBuyStationTrader30Day = 13,
    BuyDiscountedStationTrader30Day = 14,
    BuyRegionDayTrader30Day = 15,
    AutoBuyRegionDayTrader30Day = 16,
    BuyDiscountedRegionDayTrader30Day = 17,
    Deposit = 20,
    Refund = 21,

    // The same transactions under the names of the account pane
    FreeTrial = BuyTrial,
    /// <summary>
    /// Each alias is the very same constant as its target, so DepositClaim == RedeemDepositToken is
    /// true. A switch cannot list both as separate case labels, because duplicate case values do
    /// not compile.
    /// </summary>
    DepositClaim = RedeemDepositToken,
    DirectDeposit = Deposit,
    GiftVoucher = RedeemGiftVoucher,
    Recruitment = RedeemIncentiveKickBack,
    MigratedSubscription = MigrateFromV1,
    PurchasedIndustry = BuyIndustry30Day,
    PurchasedIndustryDiscount = BuyDiscountedIndustry30Day,
    PurchasedStationTrader = BuyStationTrader30Day,
    PurchasedStationTraderDiscount = BuyDiscountedStationTrader30Day,
    PurchasedRegionalDayTrader = BuyRegionDayTrader30Day,
    PurchasedRegionalDayTraderDiscount = BuyDiscountedRegionDayTrader30Day,
    AutoRenewedIndustry = AutoBuyIndustry30Day,
    AutoRenewedStationTrader = AutoBuyStationTrader30Day,
    /// <summary>
    /// AutorenewedRegionalDayTrader is spelled with a lowercase r, unlike AutoRenewedIndustry, so a
    /// case-sensitive Enum.Parse of AutoRenewedRegionalDayTrader fails while the ignoreCase
    /// overload finds it.
    /// </summary>
    AutorenewedRegionalDayTrader = AutoBuyRegionDayTrader30Day
}

/// <summary>
/// Defines the persisted-scope focus. This determine the initial-scope to focus on.
/// </summary>
[Flags]
public enum AssetScopeFlags : Int64
{
    /// <summary>
    /// Zero sets no bit, so value.HasFlag(None) is true for every value; test for no flags with
    /// value == None instead. The bits 1, 2 and 4 combine freely, for example Industry | Trade is
    /// 6.
    /// </summary>
    None = 0,
    SystemScope = 1,
    Industry = 1 << 1,
    Trade = 1 << 2,

    /// <summary>
    /// CanAssetOwner and IsShareAssset add no bits of their own but reuse 2 and 4, so a value of 6
    /// answers true to HasFlag for Industry, Trade, CanAssetOwner and IsShareAssset alike.
    /// </summary>
    CanAssetOwner = Industry,
    IsShareAssset = Trade
}

/// <summary>
/// Default GURU-defined location hierarchy from bigger to smaller footprint in EvE Online
/// </summary>
public enum AssetScopeLocationType : byte
{
    /// <summary>
    /// Backed by byte, and None is 0, which is also what an unset field of this type holds. Because
    /// the numbers rise as the footprint shrinks, a &lt; b holds when a is the wider level: Region
    /// (1) &lt; System (3) &lt; Container (6).
    /// </summary>
    None = 0,
    Region = 1,

    Constellation = 2,

    System = 3,

    NpcStation = 4,
    /// <summary>
    /// Station is NpcStation under a second name, value 4. Structure (5) is a separate member, so a
    /// test for Station does not match structures.
    /// </summary>
    Station = NpcStation,

    Structure = 5,
    Container = 6,
}

/// <summary>
/// Defines the persisted categories to depict the nature of the record.
/// </summary>
[Flags]
public enum AccountingGroupFlags : Int64
{
    /// <summary>
    /// Each bit is shifted as a long (1L) to match the Int64 base type. None is 0, so HasFlag(None)
    /// is true for every value.
    /// </summary>
    None = 0,
    SystemGroup = 1L,
    Industry = 1L << 1,
    Trade = 1L << 2,

    // The same flags under the names the industry, trade and profit panes use
    IsDefault = SystemGroup,
    /// <summary>
    /// IsDefault, IsAssetEntity, IsOwn and Military all equal SystemGroup (1), so no value can tell
    /// them apart. For example, SystemGroup | Trade is 5, and HasFlag reports true for all four of
    /// those names.
    /// </summary>
    IsAssetEntity = SystemGroup,
    IsOwn = SystemGroup,
    Military = SystemGroup,
    /// <summary>
    /// CanAssetOwner is Industry (2) and IsShareAsset is Trade (4). AssetScopeFlags uses the same
    /// bit numbers with the spelling IsShareAssset, but the two enums are distinct types and need a
    /// cast to exchange values.
    /// </summary>
    CanAssetOwner = Industry,
    IsShareAsset = Trade
}

/// <summary>
/// Backed by byte. Unknown is 0, the default, so a field of this type that is never assigned reads
/// as Unknown rather than Character or Corporation.
/// </summary>
public enum AccountingGroupMemberType : byte
{
    Unknown = 0,
    Character = 1,
    Corporation = 2
}

/// <summary>
/// Industry tags occupy bits 0 to 2 and trade tags bits 8 to 10, so one UInt64 holds both sets
/// without overlap. For example, Industry_Favorite | Trade_NeverTrade is 1 + 512 = 513. Bits 3 to 7
/// and everything above bit 10 carry no member.
/// </summary>
[Flags]
internal enum ItemTypeTags : UInt64
{
    None = 0,
    Industry_Favorite = 1 << 0,
    Industry_NeverBuild = 1 << 1,
    Industry_AlwaysBuild = 1 << 2,
    Trade_Favorite = 1 << 8,
    Trade_NeverTrade = 1 << 9,
    Trade_AlwaysTrade = 1 << 10,

    // The same tags under the names of the industry and trade lists
    Favourite = Industry_Favorite,
    /// <summary>
    /// Every alias lands on one of the six bits. Favourite, Favorite, Blacklist, WhiteList and the
    /// SystemCostIndex names reach bits 0 to 2, while the Trade and StationTrader names reach bits
    /// 8 to 10, so StationTraderFavorite and TradeFavorite are one and the same bit.
    /// </summary>
    SystemCostIndexBlacklisted = Industry_NeverBuild,
    SystemCostIndexWhitelisted = Industry_AlwaysBuild,
    TradeFavorite = Trade_Favorite,
    TradeBlacklist = Trade_NeverTrade,
    TradeWhitelist = Trade_AlwaysTrade,
    StationTraderFavorite = Trade_Favorite,
    StationTraderBlacklist = Trade_NeverTrade,
    StationTraderWhitelist = Trade_AlwaysTrade,
    Favorite = Industry_Favorite,
    Blacklist = Industry_NeverBuild,
    WhiteList = Industry_AlwaysBuild
}

/// <summary>
/// A top-level enum without an access modifier is internal. Numbering starts at None = 1, so
/// default(AgentTypes) is 0, which no member names; ToString on it gives "0" and Enum.IsDefined
/// returns false.
/// </summary>
enum AgentTypes : byte
{
    None = 1,
    Basic = 2,
    Tutorial = 3,
    Research = 4,
    Concord = 5,
    Generic_Storyline = 6,
    Storyline = 7,
    Event = 8,
    Factional_Warefare = 9,
    Epic_Arc = 10,
    Aura = 11,
    Career = 12,
    Heraldry = 13
}

/// <summary>
/// Backed by short, so every value must lie between -32768 and 32767. The largest here is 30038,
/// and a member above 32767 would not compile. Values are explicit, so listing 6887 to 6890 after
/// 6976 changes nothing.
/// </summary>
public enum DogmaEffectsEnum : short
{
    LoPowerSlot = 11,
    HiPowerSlot = 12,
    MedPowerSlot = 13,
    Online = 16,
    LauncherFitted = 40,
    UseMissiles = 101,
    RigSlot = 2663,
    ServiceSlot = 6306,
    EquipmentManufactureMaterialBonus = 6805,
    EquipmentManufactureTimeBonus = 6806,
    AmmoManufactureMaterialBonus = 6808,
    AmmoManufactureTimeBonus = 6809,
    DroneManufactureMaterialBonus = 6810,
    DroneManufactureTimeBonus = 6811,
    SmallShipManufactureMaterialBonus = 6812,
    SmallShipManufactureTimeBonus = 6813,
    MediumShipManufactureMaterialBonus = 6814,
    MediumShipManufactureTimeBonus = 6815,
    LargeShipManufactureMaterialBonus = 6816,
    LargeShipManufactureTimeBonus = 6817,
    AdvSmallShipManufactureMaterialBonus = 6818,
    AdvSmallShipManufactureTimeBonus = 6819,
    AdvMedShipManufactureMaterialBonus = 6820,
    AdvMedShipManufactureTimeBonus = 6821,
    AdvLargeShipManufactureMaterialBonus = 6822,
    AdvLargeShipManufactureTimeBonus = 6823,
    AdvComponentsShipManufactureMaterialBonus = 6824,
    AdvComponentsShipManufactureTimeBonus = 6825,
    BasicCapCompManufactureMaterialBonus = 6826,
    BasicCapCompManufactureTimeBonus = 6827,
    StructureManufactureMaterialBonus = 6828,
    StructureManufactureTimeBonus = 6829,
    InventionCostBonus = 6830,
    InventionTimeBonus = 6831,
    MeResearchCostBonus = 6832,
    MeResearchTimeBonus = 6833,
    TeResearchCostBonus = 6834,
    TeResearchTimeBonus = 6835,
    CopyCostBonus = 6836,
    CopyTimeBonus = 6837,
    CapShipManufactureMaterialBonus = 6838,
    CapShipManufactureTimeBonus = 6839,
    AllShipManufactureMaterialBonus = 6840,
    AllShipManufactureTimeBonus = 6841,
    EngRigSecModification = 6842,
    ReactionHybridTimeBonus = 6969,
    ReactionHybridMatBonus = 6970,
    ReactionCompTimeBonus = 6971,
    ReactionCompMatBonus = 6973,
    ReactionBioTimeBonus = 6974,
    ReactionBioMaterialBonus = 6975,
    ReactionRigSecModification = 6976,
    ThukkerBasicCapitalCompManufactureMaterialBonus = 6887,
    AdvCapitalCompManufactureMaterialBonus = 6888,
    AdvCapitalCompManufactureTimeBonus = 6889,
    ThukkerAdvCapitalCompManufactureMaterialBonus = 6890,
    serviceModuleFullPowerHitpointPostAssign = 7009,

    /// <summary>
    /// These lowercase names are separate identifiers with the same numbers as RigSlot, ServiceSlot
    /// and the three power slots. C# tells names apart by case, and an ignoreCase Enum.Parse of
    /// "rigslot" yields the same value whichever name it matches.
    /// </summary>
    rigSlot = RigSlot,
    serviceSlot = ServiceSlot,
    hiPower = HiPowerSlot,
    medPower = MedPowerSlot,
    loPower = LoPowerSlot,

    // Rig effects under the names of the industry profiles
    rigSecurityMultiplierLow = EngRigSecModification,
    rigSecurityMultiplierHigh = ReactionRigSecModification,
    /// <summary>
    /// Each profile name is only a second name for an effect id. Looking up rigShipsCategoryBonusME
    /// reads effect 6840, the same as AllShipManufactureMaterialBonus, and rigPropulsionMEBoosters
    /// reads 6975, the bio reaction material bonus.
    /// </summary>
    rigShipsCategoryBonusME = AllShipManufactureMaterialBonus,
    rigShipsCategoryBonusTE = AllShipManufactureTimeBonus,
    rigCategoryBonusChargesME = AmmoManufactureMaterialBonus,
    rigCategoryBonusChargesTE = AmmoManufactureTimeBonus,
    rigCategoryBonusDronesME = DroneManufactureMaterialBonus,
    rigCategoryBonusDronesTE = DroneManufactureTimeBonus,
    rigPropulsionMEBoosters = ReactionBioMaterialBonus,
    rigPropulsionTEBoosters = ReactionBioTimeBonus,

    // Rig effects the industry profiles name whose game ids no file here holds: distinct values
    // outside the game's range, so these rigs give no bonus until their ids are known.
    rigAggressionWindow = 30001,
    rigAggressionWindowTETesselatedSolidStateOpticFiber = 30002,
    rigBonusComputeMEAnthologyRigs = 30003,
    rigBonusComputeTEAnthologyRigs = 30004,
    rigBonusComputeTurretMEAnthologyRigs = 30005,
    rigBonusComputeTurretTEAnthologyRigs = 30006,
    rigBonusLargeCPUMEAdvancedReprocessing = 30007,
    rigBonusLargeCPUTEAdvancedReprocessing = 30008,
    rigBonusLargeDroneMEAdvancedPIProcessing = 30009,
    rigBonusLargeDroneMETacticalRefittingRig = 30010,
    rigBonusLargeDroneTEAdvancedPIProcessing = 30011,
    rigBonusLargeDroneTETacticalRefittingRig = 30012,
    rigBonusLargeModPartMETesselatedAncillaryShieldBooster = 30013,
    rigBonusLargeModPartTETesselatedAncillaryShieldBooster = 30014,
    rigBonusLargePropulsionMETesselatedAncillaryShieldBooster = 30015,
    rigBonusLargePropulsionTETesselatedAncillaryShieldBooster = 30016,
    rigBonusLargeShieldMELargeRemoteCapacitorTransmitter = 30017,
    rigBonusLargeShieldMETesselatedAncillaryShieldBooster = 30018,
    rigBonusLargeShieldTELargeRemoteCapacitorTransmitter = 30019,
    rigBonusLargeShieldTETesselatedAncillaryShieldBooster = 30020,
    rigBonusLargeStarshipMETesselatedAncillaryShieldBooster = 30021,
    rigBonusLargeStarshipTETesselatedAncillaryShieldBooster = 30022,
    rigBonusMediumPropulsionMEFocusedMedium = 30023,
    rigBonusMediumPropulsionTEFocusedMedium = 30024,
    rigBonusMediumTurretTEFocusedMedium = 30025,
    rigBonusMediumWeaponMEFocusedMedium = 30026,
    rigBonusShieldMETesselatedAncillaryShieldBooster = 30027,
    rigBonusShieldTETesselatedAncillaryShieldBooster = 30028,
    rigCategoryBonusImplantsME = 30029,
    rigCategoryBonusImplantsTE = 30030,
    rigComputationFunctionMEAdvancedMaterialProcessing = 30031,
    rigComputationFunctionMESimpleMaterialProcessing = 30032,
    rigComputationFunctionTEAdvancedMaterialProcessing = 30033,
    rigComputationFunctionTESimpleMaterialProcessing = 30034,
    rigLargeArmorMECapital = 30035,
    rigLargeCPUMECapital = 30036,
    rigMECovetorDugout = 30037,
    /// <summary>
    /// The block runs from 30001 to 30038 without a gap, so the next such entry would take 30039.
    /// There is room up to the short limit of 32767.
    /// </summary>
    rigTECovetorDugout = 30038
}

/// <summary>
/// Backed by short like DogmaEffectsEnum, with 2722 as the largest value. Charisma through
/// WillPower are the consecutive ids 164 to 168, so a loop from Charisma to WillPower visits
/// exactly those five attributes.
/// </summary>
public enum DogmaAttributesEnum : short
{
    Mass = 4,
    HitPoints = 9,
    LowSlots = 12,
    MediumSlots = 13,
    HighSlots = 14,
    Capacity = 38,
    Volume = 161,
    Radius = 162,
    Charisma = 164,
    Intelligence = 165,
    Memory = 166,
    Perception = 167,
    WillPower = 168,
    PrimaryAttribute = 180,
    SecondaryAttribute = 181,
    /// <summary>
    /// RequiredSkill1 to RequiredSkill3 (182 to 184) sit 95 below their levels (277 to 279), but
    /// that spacing fails for skills 4 to 6. RequiredSkill5 is 1289 while RequiredSkill5Level is
    /// 1287, so pair each skill with its level by name, not by adding an offset.
    /// </summary>
    RequiredSkill1 = 182,
    RequiredSkill2 = 183,
    RequiredSkill3 = 184,
    AttributePoints = 185,
    SkillTimeConstant = 275,
    Skillpoints = 276,
    RequiredSkill1Level = 277,
    RequiredSkill2Level = 278,
    RequiredSkill3Level = 279,
    SkillLevel = 280,
    RefiningYieldMutator = 379,
    TechLevel = 422,
    ManufacturingTimeBonus = 440,
    ManufacturingSlotBonus = 450,
    CopySpeedBonus = 452,
    BlueprintManufactureTimeBonus = 453,
    MineralNeedResearchBonus = 468,
    LaboratorySlotBonus = 471,
    RefiningYieldMultiplier = 717,
    ReprocessingSkill = 790,
    Invention_PropabilityMultiplier = 1112,
    Invention_ME_Modifier = 1113,
    Invention_TE_Modifier = 1114,
    Invention_MaxRun_Modifier = 1124,
    RigSlots = 1137,
    CalibrationCost = 1153,
    RequiredSkill4 = 1285,
    RequiredSkill4Level = 1286,
    RequiredSkill5Level = 1287,
    RequiredSkill6Level = 1288,
    RequiredSkill5 = 1289,
    RequiredSkill6 = 1290,
    CanFitShipGroup01 = 1298,
    CanFitShipGroup02 = 1299,
    CanFitShipGroup03 = 1300,
    GroupMaxFitted = 1544,
    RigSize = 1547,
    Industry_Blueprint_Rank = 1955,
    AdvancedIndustrySkill_IndustryJob_TimeBonus = 1961,
    ManufactureTimePerLevel = 1982,
    ServiceSlots = 2056,
    StructureRigBonus1 = 2095,
    StructureRigBonus2 = 2096,
    HasStructureIcon = 2334,
    HiSecModifier = 2355,
    LowSecModifier = 2356,
    NullSecModifier = 2357,
    SecurityModifier = 2358,
    ExpiryDate = 2422,
    /// <summary>
    /// ExpiryDuration is ExpiryDate under a second name; both read attribute 2422.
    /// </summary>
    ExpiryDuration = ExpiryDate,
    /// <summary>
    /// Most multiplier ids pair material then time in steps of one, but the pattern breaks. 2553 is
    /// followed by 2555, and the all-ships pair lists time (2591) before material (2592), so never
    /// derive one id from another by arithmetic.
    /// </summary>
    EquipmentManufactureMaterialMultiplier = 2538,
    EquipmentManufactureTimeMultiplier = 2539,
    AmmoManufactureMaterialMultiplier = 2540,
    AmmoManufactureTimeMultiplier = 2541,
    DroneManufactureMaterialMultiplier = 2542,
    DroneManufactureTimeMultiplier = 2543,
    BasSmallShipManufactureMaterialMultiplier = 2544,
    BasSmallShipManufactureTimeMultiplier = 2545,
    BasMediumShipManufactureMaterialMultiplier = 2546,
    BasMediumShipManufactureTimeMultiplier = 2547,
    BasLargeShipManufactureMaterialMultiplier = 2548,
    BasLargeShipManufactureTimeMultiplier = 2549,
    AdvSmallShipManufactureMaterialMultiplier = 2550,
    AdvSmallShipManufactureTimeMultiplier = 2551,
    AdvMediumShipManufactureMaterialMultiplier = 2552,
    AdvMediumShipManufactureTimeMultiplier = 2553,
    AdvLargeShipManufactureMaterialMultiplier = 2555,
    AdvLargeShipManufactureTimeMultiplier = 2556,
    AdvCompManufactureMaterialMultiplier = 2557,
    AdvCompManufactureTimeMultiplier = 2558,
    BasCapCompManufactureMaterialMultiplier = 2559,
    BasCapCompManufactureTimeMultiplier = 2560,
    StructureManufactureMaterialMultiplier = 2561,
    StructureManufactureTimeMultiplier = 2562,
    CapShipManufactureMaterialMultiplier = 2575,
    CapShipManufactureTimeMultiplier = 2576,
    AllShipsManufactureTimeMultiplier = 2591,
    AllShipsManufactureMaterialMultiplier = 2592,
    AdvCapCompManufactureMaterialMultiplier = 2658,
    AdvCapCompManufactureTimeMultiplier = 2659,
    /// <summary>
    /// The engineering rig ids 2593 to 2595 are listed after 2659 yet are smaller; declaration
    /// order has no bearing on the values.
    /// </summary>
    EngRigTimeBonus = 2593,
    EngRigMatBonus = 2594,
    EngRigCostBonus = 2595,
    StructureEng_MatBonus = 2600,
    StructureEng_CostBonus = 2601,
    StructureEng_TimeBonus = 2602,
    ThukkerEngRigMatBonus = 2653,
    ReactionTimeBonus = 2660,
    ReactionSlotBonus = 2661,
    RefineryRigTimeBonus = 2713,
    RefineryRigMatBonus = 2714,
    ReactionTimeMultiplier = 2721,
    RefiningYieldBonus = 2722,

    /// <summary>
    /// Each alias carries the number of the member it names. Willpower and WillPower differ only in
    /// case and are both 168, and rigSize is RigSize (1547).
    /// </summary>
    InventionTeModifier = Invention_TE_Modifier,
    Willpower = WillPower,
    primaryAttribute = PrimaryAttribute,
    rigSize = RigSize,
    secondaryAttribute = SecondaryAttribute,

    // The same attributes under the names of the industry calculator, its profiles and slots
    BpCopySpeedBonus = CopySpeedBonus,
    BpMeResearchSpeedBonus = MineralNeedResearchBonus,
    BpTeResearchSpeedBonus = BlueprintManufactureTimeBonus,
    IndustryTimeBonus = AdvancedIndustrySkill_IndustryJob_TimeBonus,
    MaterialConsumptionMultiplierBonus = ManufacturingTimeBonus,
    TimeBonus = ReactionTimeBonus,
    DecryptorMaxRunBonus = Invention_MaxRun_Modifier,
    DecryptorMeModifier = Invention_ME_Modifier,
    DecryptorTeModifier = Invention_TE_Modifier,
    InventionME = Invention_ME_Modifier,
    InventionMaterialModifier = Invention_ME_Modifier,
    InventionMeModifierPercent = Invention_PropabilityMultiplier,
    InventionOutcomeMultiplier = Invention_PropabilityMultiplier,
    InventionRunModifier = Invention_MaxRun_Modifier,
    MaxRunBonus = Invention_MaxRun_Modifier,
    inventionMEProbabilityMultiplier = Invention_PropabilityMultiplier,
    inventionMaterialEfficiencyBonus = Invention_ME_Modifier,
    inventionMaxRunBonus = Invention_MaxRun_Modifier,
    inventionTimeEfficiencyBonus = Invention_TE_Modifier,
    /// <summary>
    /// The job-slot names point at the slot bonuses: 450 for manufacturing, 2661 for reactions and
    /// 471 for science.
    /// </summary>
    maxJobs_manufacturing = ManufacturingSlotBonus,
    maxJobs_reaction = ReactionSlotBonus,
    maxJobs_science = LaboratorySlotBonus,
    reprocessingSkillType = ReprocessingSkill,
    groupID = ReprocessingSkill,
    /// <summary>
    /// The three security-band names map to 2355, 2356 and 2357, the high, low and null security
    /// modifiers.
    /// </summary>
    RigHighSecBonusMultiplier = HiSecModifier,
    RigLowSecBonusMultiplier = LowSecModifier,
    RigZeroSecBonusMultiplier = NullSecModifier,
    IndustryItemMaterialCostBonus = EngRigMatBonus,
    IndustryItemTimeBonus = EngRigTimeBonus,
    RigManufacturingCostMaterialBonus = EngRigMatBonus,
    RigManufacturingMBBaseCostUnits = RefineryRigMatBonus,
    RigManufTimeBonus = RefineryRigTimeBonus,
    RigManufacturingCPP36Bonus = ThukkerEngRigMatBonus,
    StrEngMatBonus = StructureEng_MatBonus,
    StrEngCostBonus = StructureEng_CostBonus,
    StrEngTimeBonus = StructureEng_TimeBonus,
    StrReactionTimeMultiplier = ReactionTimeMultiplier,
    StructureManufacturingTimeBonus = StructureEng_MatBonus,
    StructureManufacturingCostBonus = StructureEng_CostBonus,
    StructureTeResearch = StructureEng_TimeBonus,
    StructureReactionTimeBonus = ReactionTimeMultiplier,
    StructureRefineOutputBonus = RefiningYieldBonus
}

/// <summary>
/// Backed by byte. The tens digit picks the rack (1 high, 2 medium, 3 low, 4 rig, 5 service) and
/// the units digit the position from 0 to 7. For example, Low_3 is 33: 33 / 10 gives 3 and 33 % 10
/// gives 3. No member is 0, so default(FittingSlot) matches no slot.
/// </summary>
public enum FittingSlot : byte
{
    High_0 = 10,
    High_1 = 11,
    High_2 = 12,
    High_3 = 13,
    High_4 = 14,
    High_5 = 15,
    High_6 = 16,
    High_7 = 17,
    Medium_0 = 20,
    Medium_1 = 21,
    Medium_2 = 22,
    Medium_3 = 23,
    Medium_4 = 24,
    Medium_5 = 25,
    Medium_6 = 26,
    Medium_7 = 27,
    Low_0 = 30,
    Low_1 = 31,
    Low_2 = 32,
    Low_3 = 33,
    Low_4 = 34,
    Low_5 = 35,
    Low_6 = 36,
    Low_7 = 37,
    Rig_0 = 40,
    Rig_1 = 41,
    Rig_2 = 42,
    Rig_3 = 43,
    Rig_4 = 44,
    Rig_5 = 45,
    Rig_6 = 46,
    Rig_7 = 47,
    Service_0 = 50,
    Service_1 = 51,
    Service_2 = 52,
    Service_3 = 53,
    Service_4 = 54,
    Service_5 = 55,
    Service_6 = 56,
    Service_7 = 57,

    /// <summary>
    /// High10, Mid20, Low30 and Rig40 to Rig47 carry their value in the name, whereas Rig1,
    /// ServiceSlot1 and ServiceSlot8 count from one. Rig1 is Rig_0 (40) and ServiceSlot8 is
    /// Service_7 (57).
    /// </summary>
    High10 = High_0,
    Mid20 = Medium_0,
    Low30 = Low_0,
    Rig40 = Rig_0,
    Rig41 = Rig_1,
    Rig42 = Rig_2,
    Rig47 = Rig_7,
    Service50 = Service_0,
    Rig1 = Rig_0,
    ServiceSlot1 = Service_0,
    ServiceSlot8 = Service_7
}

/// <summary>
/// Const values are copied into the code that references them at compile time, so a caller picks up
/// a changed number only after it is rebuilt. 448 also appears as
/// TypeGroupsEnum.AuditLog_Secure_Container, so keep the two in step.
/// </summary>
public static class GroupConst
{
    public const int AUDIT_LOG_SECURE_CONTAINER = 448;
    public const int GENERIC_DECRYPTOR_GROUP = 1304;
    public const int Engineering_Service_Module = 1415;
}

/// <summary>
/// Each rig family takes three consecutive ids in size order, medium, large and extra large: 2341
/// to 2343 for resource processing and 2347 to 2349 for engineering.
/// </summary>
public static class MarketGroupConst
{
    // https://www.fuzzwork.co.uk/market/marketgroups.php

    public const int Medium_Structure_Resource_Processing_Rigs = 2341;

    public const int Large_Structure_Resource_Processing_Rigs = 2342;

    public const int XLarge_Structure_Resource_Processing_Rigs = 2343;

    public const int Medium_Structure_Engineering_Rigs = 2347;

    public const int Large_Structure_Engineering_Rigs = 2348;

    public const int XLarge_Structure_Engineering_Rigs = 2349;
}

/// <summary>
/// Internal, so these ids are visible only within this assembly, and as const ints they are
/// substituted at compile time. The list is not sorted by value, so search for an existing number
/// before adding a skill.
/// </summary>
internal static class SkillIDs
{
    public const int Diplomacy = 3357;
    public const int Connections = 3359;

    public const int CriminalConnections = 3361;
    public const int SCIENCE = 3402;
    public const int ADVANCED_INDUSTRY = 3388;
    public const int INDUSTRY = 3380;
    public const int RESEARCH = 3403;
    public const int METALLURGY = 3409;
    public const int REACTIONS = 45746;
    public const int AMARR_STARSHIP_ENGINEERING = 11444;
    public const int CALDARI_STARSHIP_ENGINEERING = 11454;
    public const int GALLENTE_STARSHIP_ENGINEERING = 11450;
    public const int MINMATAR_STARSHIP_ENGINEERING = 11445;
    public const int ADVANCED_SMALL_SHIP_CONSTRUCTION = 3395;
    public const int ADVANCED_MEDIUM_SHIP_CONSTRUCTION = 3397;
    public const int ADVANCED_LARGE_SHIP_CONSTRUCTION = 3398;
    public const int ADVANCED_INDUSTRIAL_SHIP_CONSTRUCTION = 3396;
    public const int ELECTROMAGNETIC_PHYSICS = 11448;
    public const int ELECTRONIC_ENGINEERING = 11453;
    public const int GRAVITON_PHYSICS = 11446;
    public const int HIGH_ENERGY_PHYSICS = 11433;
    public const int HYDROMAGNETIC_PHYSICS = 11443;
    public const int LASER_PHYSICS = 11447;
    public const int MECHANICAL_ENGINEERING = 11452;
    public const int MOLECULAR_ENGINEERING = 11529;
    public const int NANITE_ENGINEERING = 11442;
    public const int NUCLEAR_PHYSICS = 11451;
    public const int PLASMA_PHYSICS = 11441;
    public const int QUANTUM_PHYSICS = 11455;
    public const int ROCKET_SCIENCE = 11449;
    public const int ASTRONAUTIC_ENGINEERING = 11487;
    public const int CALDARI_ENCRYPTION_METHODS = 21790;
    public const int AMARR_ENCRYPTION_METHODS = 23087;
    public const int GALLENTE_ENCRYPTION_METHODS = 23121;
    public const int MINMATAR_ENCRYPTION_METHODS = 21791;
    public const int TRIGLAVIAN_ENCRYPTION_METHODS = 52308;
    public const int UPWELL_ENCRYPTION_METHODS = 55025;
    public const int SLEEPER_ENCRYPTION_METHODS = 3408;
    public const int CAPITAL_SHIP_CONSTRUCTION = 22242;
    public const int JURY_RIGGING = 26252;
    public const int HYBRID_WEAPON_RIGGING = 26259;
    public const int ASTRONAUTICS_RIGGING = 26254;
    public const int ELECTRONIC_SUPERIORITY_RIGGING = 26256;
    public const int ARMOR_RIGGING = 26253;
    public const int TRIGLAVIAN_QUANTUM_ENGINEERING = 52307;
    public const int YAN_JUNG_TECHNOLOGY = 23124;
    public const int DRUG_MANUFACTURING = 26224;
    public const int TALOCAN_TECHNOLOGY = 20433;
    public const int FACTORY_MANAGEMENT = 3366;
    public const int SLEEPER_TECHNOLOGY = 21789;
    public const int STARBASE_MANAGEMENT = 3365;
    public const int DRONES = 3436;
    public const int TAKMAHL_TECHNOLOGY = 23123;
    public const int OUTPOST_CONSTRUCTION = 3400;
    public const int DRONES_RIGGING = 26255;
    public const int ENERGY_WEAPON_RIGGING = 26258;
    public const int SHIELD_RIGGING = 26261;
    public const int REFINERY_MANAGEMENT = 3367;
    public const int PROJECTILE_WEAPON_RIGGING = 26257;
    public const int LAUNCHER_RIGGING = 26260;
    public const int NEUROTOXIN_CONTROL = 25538;
    public const int MUTAGENIC_STABILIZATION = 81896;
    public const int CHIEF_SCIENCE_OFFICER = 3370;
    public const int UPWELL_STARSHIP_ENGINEERING = 81050;
    public const int ASTROGEOLOGY = 3410;
    public const int GAS_CLOUD_HARVESTING = 25544;
    public const int CORE_SUBSYSTEM_TECHNOLOGY = 30325;
    public const int DEFENSIVE_SUBSYSTEM_TECHNOLOGY = 30324;
    public const int PROPULSION_SUBSYSTEM_TECHNOLOGY = 30788;
    public const int OFFENSIVE_SUBSYSTEM_TECHNOLOGY = 30327;
    public const int ACCOUNTING = 16622;
    public const int BROKER_RELATIONS = 3446;
    public const int ADV_BROKER_RELATIONS = 16597;

    #region Refining Efficience (RefiningYieldMultiplier)

    public const int REPROCESSING = 3385;
    public const int REPROCESSING_EFFICIENCY = 3389;

    public const int MERCOXIT_ORE_PROCESSING = 12189;
    public const int SCRAPMETAL_PROCESSING = 12196;
    public const int ICE_PROCESSING = 18025;
    public const int UBIQUITOUS_MOON_ORE_PROCESSING = 46152;
    public const int COMMON_MOON_ORE_PROCESSING = 46153;
    public const int UNCOMMON_MOON_ORE_PROCESSING = 46154;
    public const int RARE_MOON_ORE_PROCESSING = 46155;
    public const int EXCEPTIONAL_MOON_ORE_PROCESSING = 46156;
    public const int SIMPLE_ORE_PROCESSING = 60377;
    public const int COHERENT_ORE_PROCESSING = 60378;
    public const int VARIEGATED_ORE_PROCESSING = 60379;
    public const int COMPLEX_ORE_PROCESSING = 60380;
    public const int ABYSSAL_ORE_PROCESSING = 60381;
    public const int GAS_DECOMPRESSIOM_EFFICENCY = 62452;
    public const int ERRATIC_ORE_PROCESSING = 90040;
    public const int UNREFINED_MINERALS_PROCESSING = 90398;
    #endregion
}

/// <summary>
/// Backed by byte with members 1 to 20. Zero, the default, names no activity, and ToString prints
/// it as "0".
/// </summary>
enum CorporationActivities : byte
{
    Agriculture = 1,
    Construction = 2,
    Mining = 3,
    Chemical = 4,
    Military = 5,
    Biotech = 6,
    HiTech = 7,
    Entertainment = 8,
    Shipyard = 9,
    Warehouse = 10,
    Retail = 11,
    Trading = 12,
    Bureaucratic = 13,
    Political = 14,
    Legal = 15,
    Security = 16,
    Financial = 17,
    Education = 18,
    Manufacture = 19,
    Disputed = 20
}

/// <summary>
/// Backed by byte, and each member is one key. DbKey is 0, so an unset field reads as DbKey.
/// Aliases share their target's number: SDE, Sde, ICCPSDE and SdeVersion all address key 2, and
/// AccountAssociatedCharId, AccountProgramCode and AccountIncentiveProgram address keys 9, 10 and
/// 11.
/// </summary>
public enum GuruVersionType : byte
{
    DbKey = 0,

    AppVersion = 1,

    SdeVersion = 2,

    DeploymentKey = 3,

    NextEnlistDate = 4,

    DbVersion = 5,

    PackagedVolumes = 6,

    MorariCharDate = 7,

    MorariDepDate = 8,

    IncentivePrg_AssociatedToon = 9,

    IncentivePrg_ProgramCode = 10,

    IncentivePrg_ProgramStatus = 11,

    GuruToken = 12,

    GuruPublicKeySet = 13,

    GuruRefreshToken = 14,

    SDE = SdeVersion,
    Sde = SdeVersion,
    ICCPSDE = SdeVersion,
    AccountAssociatedCharId = IncentivePrg_AssociatedToon,
    AccountProgramCode = IncentivePrg_ProgramCode,
    AccountIncentiveProgram = IncentivePrg_ProgramStatus
}

/// <summary>
/// Not a flags enum, so a value holds one tag. The numbers 1, 2 and 3 overlap as bits, so WhiteList
/// | BlackList gives 3, which reads as Favorites; ItemTypeTags is the bitwise way to hold several
/// tags at once. Zero, the default, names no tag.
/// </summary>
enum IndustryProductTag : byte
{
    WhiteList = 1,
    BlackList = 2,
    Favorites = 3
}

/// <summary>
/// Defines the location nature. By default undefined.
/// </summary>
enum LocationModelType : byte
{
    /// <summary>
    /// Undefined is 0, so a field of this type left unassigned reads as Undefined until a type is
    /// set.
    /// </summary>
    Undefined = 0,
    AssetSafety = 1,
    Station = 2,
    Structure = 3,
    SolarSystem = 4,
    /// <summary>
    /// A location that could not be resolved; such a model is never stored.
    /// </summary>
    Other = 5
}

/// <summary>
/// Bits are shifted as long (1L) although the base type is UInt64. That works only up to bit 62,
/// because 1L &lt;&lt; 63 is negative and will not convert to an unsigned constant;
/// PurchasableSubscriptionType writes its top bit as 1UL &lt;&lt; 63 for that reason. The named
/// bits run from 0 to 60 without a gap.
/// </summary>
[Flags]
public enum ManufacturingGroupsEnum : UInt64
{
    None = 0,
    Equipment = 1L << 0,
    Ammo = 1L << 1,
    Drones = 1L << 2,
    BasicSmallShips = 1L << 3,
    BasicMediumShips = 1L << 4,
    BasicLargeShips = 1L << 5,
    AdvComponents = 1L << 6,
    AdvSmallShips = 1L << 7,
    AdvMediumShips = 1L << 8,
    AdvLargeShips = 1L << 9,
    CapComponents = 1L << 10,
    CapitalShips = 1L << 11,
    AdvCapComp = 1L << 12,
    Structure = 1L << 13,
    BioReactions = 1L << 14,
    CompositeReactions = 1L << 15,
    HybridReactions = 1L << 16,
    Invention = 1L << 17,
    Copy = 1L << 18,
    ResearchME = 1L << 19,
    ResearchTE = 1L << 20,
    Reprocessing = 1L << 21,
    /// <summary>
    /// Capitals (bit 22) and SuperCapitals (bit 23) are bits of their own, separate from
    /// CapitalShips (bit 11) and CapComponents (bit 10); no alias joins them.
    /// </summary>
    Capitals = 1L << 22,
    SuperCapitals = 1L << 23,

    // The same groups under the names of the industry calculator and its profiles
    Modules = Equipment,
    EquipmentGroup = Equipment,
    AmmoGroup = Ammo,
    AmmoCharges = Ammo,
    DroneGroup = Drones,
    BasicSmallShip = BasicSmallShips,
    BasSmallShipsGroup = BasicSmallShips,
    BasicMediumShip = BasicMediumShips,
    BasMedShipsGroup = BasicMediumShips,
    BasicLargeShip = BasicLargeShips,
    BasLargeShipsGroup = BasicLargeShips,
    AdvCompGroup = AdvComponents,
    AdvSmallShip = AdvSmallShips,
    AdvSmallShipsGroup = AdvSmallShips,
    AdvMediumShip = AdvMediumShips,
    AdvMedShipsGroup = AdvMediumShips,
    AdvLargeShip = AdvLargeShips,
    AdvLargeShipsGroup = AdvLargeShips,
    CapitalComponents = CapComponents,
    CapCompGroup = CapComponents,
    CapShipsGroup = CapitalShips,
    AdvCapitalComponents = AdvCapComp,
    AdvCapCompGroup = AdvCapComp,
    Structures = Structure,
    StructureGroup = Structure,
    BioChemicalReactions = BioReactions,
    BioReactionsGroup = BioReactions,
    Composite = CompositeReactions,
    CompositeReactionsGroup = CompositeReactions,
    HybridReactionGroup = HybridReactions,
    /// <summary>
    /// Invent, InventionGroup, ResearchT2 and ResearchT2BPO are all bit 17, and BLUEPRINT_COPY and
    /// CopyJobGroup are bit 18. Setting any one of these names sets the shared bit.
    /// </summary>
    Invent = Invention,
    InventionGroup = Invention,
    ResearchT2 = Invention,
    ResearchT2BPO = Invention,
    BLUEPRINT_COPY = Copy,
    CopyJobGroup = Copy,
    ResearchMe = ResearchME,
    ResearchBPME = ResearchME,
    ResearchMeGroup = ResearchME,
    ResearchTe = ResearchTE,
    ResearchBPTE = ResearchTE,
    ResearchTeGroup = ResearchTE,

    // Rig and facility groups of the industry profiles
    AdvFacility = 1L << 24,
    AncientReliquaryComponents = 1L << 25,
    Antimatter = 1L << 26,
    Armor = 1L << 27,
    BattleshipsFacility = 1L << 28,
    BioChemEnzymeFacility = 1L << 29,
    BoosterReactions = 1L << 30,
    Charges = 1L << 31,
    ComplexReactions = 1L << 32,
    ComponentsFacility = 1L << 33,
    Compute = 1L << 34,
    ComputeTurrets = 1L << 35,
    CruiserFacility = 1L << 36,
    DreadnoughtsFacility = 1L << 37,
    EquipmentFacility = 1L << 38,
    FGBPostProcess = 1L << 39,
    FighterFacility = 1L << 40,
    FrigateFacility = 1L << 41,
    Horizontal = 1L << 42,
    HybridPolymers = 1L << 43,
    Implants = 1L << 44,
    Nanowire = 1L << 45,
    OrbitalInfrastructureFacility = 1L << 46,
    PlanetaryCommoditiesFacility = 1L << 47,
    Propulsion = 1L << 48,
    RigsFacility = 1L << 49,
    Shields = 1L << 50,
    ShipModificationYield = 1L << 51,
    ShuttleFacility = 1L << 52,
    SimpleReactions = 1L << 53,
    Starship = 1L << 54,
    SupercarriersFacility = 1L << 55,
    SyntheticOilGasFacility = 1L << 56,
    /// <summary>
    /// T2 here is bit 57 and has no relation to MetaGroupEnum.T2, which is 2. The two enums share a
    /// name but not a value.
    /// </summary>
    T2 = 1L << 57,
    T2Facility = 1L << 58,
    TacticalFacility = 1L << 59,
    Weapon = 1L << 60,
    /// <summary>
    /// EnableAll is (1L &lt;&lt; 61) - 1, hex 1FFFFFFFFFFFFFFF, with bits 0 to 60 all set, which
    /// covers every named bit. A bit added at 61 or 62 would fall outside EnableAll unless
    /// EnableAll is widened too.
    /// </summary>
    EnableAll = (1L << 61) - 1
}

/// <summary>
/// This matches 'industryActivities' table
/// </summary>
public enum IndustryActivityType : byte
{
    /// <summary>
    /// The named values are 0, 1, 3, 4, 5, 8 and 9. Casting 2, 6 or 7 gives a value that
    /// Enum.IsDefined rejects. Time research is 3 and material research 4, the reverse of the
    /// ME-then-TE order in many names.
    /// </summary>
    None = 0,
    Manufacturing = 1,
    ResearchTimeEfficiency = 3,
    ResearchMaterialEfficiency = 4,
    Copying = 5,
    Invention = 8,
    Reactions = 9,

    /// <summary>
    /// Every alias lands on an existing number, so ResearchME, ResearchMaterial,
    /// ResearchingMaterialEfficiency and Research_ME are 4, and their TE forms are 3. ResearchME
    /// here is an activity number, not the ManufacturingGroupsEnum bit of the same name (bit 19).
    /// </summary>
    Reaction = Reactions,
    Manufacture = Manufacturing,
    Copy = Copying,
    ResearchME = ResearchMaterialEfficiency,
    ResearchMaterial = ResearchMaterialEfficiency,
    ResearchingMaterialEfficiency = ResearchMaterialEfficiency,
    ResearchTE = ResearchTimeEfficiency,
    ResearchTime = ResearchTimeEfficiency,
    ResearchingTimeEfficiency = ResearchTimeEfficiency,
    Research_ME = ResearchMaterialEfficiency,
    Research_TE = ResearchTimeEfficiency
}

/// <summary>
/// Defines the status of the production item.
/// </summary>
public enum ProductionItemStatus : Byte
{
    /// <summary>
    /// The ledger compares statuses by number and keeps the lowest: states that need nothing come
    /// first, then the blocked ones, Ready, the running ones, and the finished ones last.
    /// </summary>
    None = 0,
    /// <summary>
    /// As a worked example of the lowest-wins rule, combining Blocked (3) with InProgress (15)
    /// keeps Blocked. The members run from 0 to 22 without a gap, so a new status that must rank
    /// between two others means renumbering, which shifts every later rank.
    /// </summary>
    NotApplicable = 1,
    Off = 2,
    Blocked = 3,
    BlockedByPrecursor = 4,
    BlockedFitting = 5,
    BlockedValid = 6,
    Waiting = 7,
    Missing = 8,
    BlockedMaterial = 9,
    Constrained = 10,
    BlockedMaterialShared = 11,
    NotPlanned = 12,
    Available = 13,
    Ready = 14,
    InProgress = 15,
    PendingApproval = 16,
    ThreeRunsRemain = 17,
    TwoRunsRemain = 18,
    LastRun = 19,
    Ignored = 20,
    Completed = 21,
    Consumed = 22,
    /// <summary>
    /// Done is Completed (21), so it ranks with the finished states.
    /// </summary>
    Done = Completed
}

/// <summary>
/// The subscription bits are 0, 4, 6 and 7, plus bit 63, which is written as 1UL because 1L
/// &lt;&lt; 63 is negative. A value holding Industrialist30Day and Trader30Day is 16 + 64 = 80.
/// </summary>
[Flags]
public enum PurchasableSubscriptionType : UInt64
{
    None = 0,
    Trial30Day = 1L << 0,
    Industrialist30Day = 1L << 4,
    Trader30Day = 1L << 6,
    EliteTrader30Day = 1L << 7,
    /// <summary>
    /// ShoppingCartTotalDummy, also reachable as Total, takes the top bit, so it stays clear of
    /// every subscription bit. Its value is 9223372036854775808.
    /// </summary>
    ShoppingCartTotalDummy = 1UL << 63,

    // The same subscriptions under the names of the account pane
    FreeTrial = Trial30Day,
    /// <summary>
    /// The aliases keep their tier bits: TrialTier is 1, IndustryTier and IndustryProfit are 16,
    /// StationTrading is 64, and DayTrader and RegionalTrading are 128.
    /// </summary>
    TrialTier = Trial30Day,
    Industry = Industrialist30Day,
    IndustryTier = Industrialist30Day,
    IndustryProfit = Industrialist30Day,
    StationTrader = Trader30Day,
    StationTrading = Trader30Day,
    RegionalDayTrader = EliteTrader30Day,
    RegionalTrading = EliteTrader30Day,
    DayTrader = EliteTrader30Day,
    Total = ShoppingCartTotalDummy
}

/// <summary>
/// <see cref="Models.MetaGroupModel.Id" />
/// </summary>
public enum MetaGroupEnum : Byte
{
    /// <summary>
    /// Backed by byte, and None is 0, the default. The ids are not consecutive (6 is followed by
    /// 14, and 19 by 52), so a loop from 1 to some count misses members; enumerate with
    /// Enum.GetValues instead.
    /// </summary>
    None = 0,
    Tech_I = 1,
    Tech_II = 2,
    Storyline = 3,
    Faction = 4,
    Officer = 5,
    Deadspace = 6,
    Tech_III = 14,
    Abyssal = 15,
    Premium = 17,
    Limited_Time = 19,
    Structure_Faction = 52,
    Structure_Tech_II = 53,
    Structure_Tech_I = 54,

    /// <summary>
    /// The spelling variants equal their Tech_ members, and Relic equals Tech_III (14).
    /// Enum.GetValues returns one entry per name, so the value 2 appears five times.
    /// </summary>
    Tech_1 = Tech_I,
    TechI = Tech_I,
    Tech_2 = Tech_II,
    TechII = Tech_II,
    Tech2 = Tech_II,
    T2 = Tech_II,
    Tech_3 = Tech_III,
    TechIII = Tech_III,
    Tech3 = Tech_III,
    Relic = Tech_III,
    Structure_Tech_2 = Structure_Tech_II
}

/// <summary>
/// Backed by byte and numbered from 18, with a jump from 29 to 37. Zero, the default, names no
/// division.
/// </summary>
public enum NpcCorpDivisions : Byte
{
    R_D = 18,
    Distribution = 22,
    Mining = 23,
    Security = 24,
    Industrialist_Entrepreneur = 25,
    Explorer = 26,
    Industrialist_Producer = 27,
    Enforcer = 28,
    Soldier_of_Fortune = 29,
    Interbus = 37
}

/// <summary>
/// Internal and backed by int. Default is 0, so an unset field of this type reads as Default.
/// </summary>
internal enum RoleCategory
{
    Default = 0,
    AtHeadQuarters = 1,
    AtBase = 2,
    AtOther = 3
}

/// <summary>
/// Backed by byte. Values 0 to 3 are the first four scopes, and each alias below points at one of
/// them. From CurrentSolarSystem on, 4 to 13 are new members, not aliases.
/// </summary>
public enum ScopeTypeEnum : Byte
{
    None = 0,
    Single = 1,
    Group = 2,
    Scope = 3,

    // The same scopes under the names of the industry and trade panes, and their further scopes
    NoScope = None,
    /// <summary>
    /// Character and Personal are both Single (1), and Asset, AssetScope and AssetsScope are all
    /// Scope (3). ToString on 3 may therefore return any of those four names.
    /// </summary>
    Character = Single,
    Personal = Single,
    Accounting = Group,
    Asset = Scope,
    AssetScope = Scope,
    AssetsScope = Scope,
    CurrentSolarSystem = 4,
    LP = 5,
    Location = 6,
    Manual = 7,
    Outpost = 8,
    RUNOUT = 9,
    Region = 10,
    System = 11,
    YourCorps = 12,
    Row = 13
}

/// <summary>
/// <see cref="Models.TypeCategoryModel.Id" />.
/// </summary>
public enum TypeCategoriesEnum
{
    /// <summary>
    /// Base type int, which Infantry needs: 350001 does not fit in short. System is 0, so a field
    /// of this type left unset reads as System, not as an unknown category.
    /// </summary>
    System = 0,
    Owner = 1,
    Celestial = 2,
    Station = 3,
    Material = 4,
    Accesssories = 5,
    Ship = 6,
    Module = 7,
    Charge = 8,
    Blueprint = 9,
    Trading = 10,
    Entity = 11,
    Bonus = 14,
    Skill = 16,
    Commodity = 17,
    Drone = 18,
    Implant = 20,
    Deployable = 22,
    Starbase = 23,
    Reaction = 24,
    Asteroid = 25,
    Worldspace = 26,
    Abstract = 29,
    Apparel = 30,
    Subsystem = 32,
    /// <summary>
    /// SubSystem, InfrastructureUpgrades, SovereigntyStructures and StructureModule are spelling
    /// variants with the same numbers as their underscored members.
    /// </summary>
    SubSystem = Subsystem,
    Ancient_Relics = 34,
    Decryptors = 35,
    Infrastructure_Upgrades = 39,
    InfrastructureUpgrades = Infrastructure_Upgrades,
    Sovereignty_Structures = 40,
    SovereigntyStructures = Sovereignty_Structures,
    Planetary_Industry = 41,
    Planetary_Resources = 42,
    Planetary_Commodities = 43,
    Orbitals = 46,
    Placeables = 49,
    Effects = 53,
    Lights = 54,
    Cells = 59,
    Special_Edition_Assets = 63,
    Structure = 65,
    Structure_Module = 66,
    StructureModule = Structure_Module,
    Fighter = 87,
    SKINs = 91,
    Expert_Systems = 2100,
    Mining = 2107,
    Personalization = 2118,
    Infantry = 350001
}

/// <see cref="Models.TypeGroupModel.Id" />
public enum TypeGroupsEnum
{
    /// <summary>
    /// No member is 0, so default(TypeGroupsEnum) matches no group. AuditLog_Secure_Container is
    /// 448, the same number as GroupConst.AUDIT_LOG_SECURE_CONTAINER, so keep the two in step.
    /// Members are not sorted by value.
    /// </summary>
    Cargo_Container = 12,
    Secure_Cargo_Container = 340,
    AuditLog_Secure_Container = 448,
    Freight_Container = 649,
    Frigate = 25,
    Shuttle = 31,
    Destroyer = 420,
    Cruiser = 26,
    Hauler = 28,
    CombatBattlecruiser = 419,
    Mining_Barge = 463,
    Attack_Battlecruiser = 1201,
    Battleship = 27,
    Freighter = 513,
    Industrial_Command_Ship = 941,
    Tool = 332,
    Construction_Components = 334,
    Data_Interfaces = 716,
    Hybrid_Tech_Components = 964,
    Assault_Frigate = 324,
    Interdictor = 541,
    Covert_Ops = 830,
    Interceptor = 831,
    Stealth_Bomber = 834,
    Electronic_Attack_Ship = 893,
    Expedition_Frigate = 1283,
    Tactical_Destroyer = 1305,
    Logistics_Frigate = 1527,
    Command_Destroyer = 1534,
    Heavy_Assault_Cruiser = 358,
    Deep_Space_Transport = 380,
    Command_Ship = 540,
    Exhumer = 543,
    Logistics = 832,
    Force_Recon_Ship = 833,
    Heavy_Interdiction_Cruiser = 894,
    Combat_Recon_Ship = 906,
    Strategic_Cruiser = 963,
    Blockade_Runner = 1202,
    Flag_Cruiser = 1972,
    Black_Ops = 898,
    Marauder = 900,
    Jump_Freighter = 902,
    Capital_Construction_Components = 873,
    Dreadnought = 485,
    Carrier = 547,
    Capital_Industrial_Ship = 883,
    Force_Auxiliary = 1538,
    Lancer_Dreadnought = 4594,
    Advanced_Capital_Construction_Components = 913,
    Structure_Components = 536,
    Fuel_Block = 1136,
    Skyhook = 4736,
    Biochemical_Material = 712,
    MolecularForged_Materials = 4096,
    Intermediate_Materials = 428,
    Composite = 429,
    Hybrid_Polymers = 974
}

[Flags]
public enum MarketsVariations
{
    /// <remarks>
    /// Ignore all.
    /// </remarks>
    None = 0,

    /// <remarks>
    /// Do not generate extra markets for structures based on the main-hub regional markets.
    /// </remarks>
    MainHubs = 1 << 0,
    /// <summary>
    /// MajorTradeHubs is MainHubs (bit 0) and ActiveOrders is Dynamic (bit 1), so either name of a
    /// pair switches the same step.
    /// </summary>
    MajorTradeHubs = MainHubs,

    /// <remarks>
    /// Do not generate extra markets for extra structures and jump-gates in the wild.
    /// </remarks>
    Dynamic = 1 << 1,
    ActiveOrders = Dynamic,

    /// <remarks>
    /// Do not generate custom markets. These represent more complex public destinations that are not present in the SDE.
    /// </remarks>
    Custom = 1 << 2,
    /// <summary>
    /// Public and Private sit at bits 8 and 9, leaving bits 3 to 7 free; for example, Custom |
    /// Public is 4 + 256 = 260. None is 0, so HasFlag(None) is true for every value.
    /// </summary>
    Public = 1 << 8,
    Private = 1 << 9
}

/// <summary>
/// Backed by byte. Ids 1 to 55 run without a gap, and the next is 106. Zero, the default, names no
/// operation.
/// </summary>
enum StationOperations : byte
{
    Plantation = 1,
    Food_Packaging = 2,
    Storage_Depot = 3,
    Foundry = 4,
    Production_Plant = 5,
    Warehouse = 6,
    Mining_Outpost = 7,
    Refinery = 8,
    Mineral_Reserve = 9,
    Reprocessing_Facility = 10,
    Chemical_Refinery = 11,
    Chemical_Storage = 12,
    Testing_Facilities = 13,
    Assembly_Plant = 14,
    Logistic_Support = 15,
    Biotech_Research_Center = 16,
    Biotech_Production = 17,
    Biohazard_Containment_Facility = 18,
    Research_Center = 19,
    Factory = 20,
    Retail_Warehouse = 21,
    Development_Studio = 22,
    Publisher = 23,
    Shipyard = 24,
    Storage_Bay = 25,
    Storage = 26,
    Warehouse_Depot = 27,
    Retail_Center = 28,
    Trading_Warehouse = 29,
    Trading_Post = 30,
    Bureau_Offices = 31,
    Academy = 32,
    Bureau = 33,
    Treasury = 34,
    Depository = 35,
    Vault = 36,
    School = 37,
    Plant = 38,
    Plant_Warehouse = 39,
    Tribunal = 40,
    Accounting = 41,
    Law_School = 42,
    Archives = 43,
    Information_Center = 44,
    Manufacturing = 45,
    Refining = 46,
    Cloning = 47,
    Caldari_Research_Outpost = 48,
    Amarr_Factory_Outpost = 49,
    Gallente_Administrative_Outpost = 50,
    Minmatar_Service_Outpost = 51,
    Applied_Gravitation_Laboratory = 52,
    Institute_of_Paleocybernetics = 53,
    Surveillance_Observatory = 54,
    Fullerene_Loom = 55,
    Bioadaption_Chambers = 106,
    Extractive_Terminus = 109,
    Proving_Complex = 110,
    Semiosis_Theater = 111,
    Mutaplasmid_Farm = 112,
    Porevitium_Vault = 113,
    Halls_of_Liberation = 114,
    Anchorage = 118,
    Fulfillment_Center = 119,
    Damaged_Bureau = 120,
    The_Fulcrum = 121
}

/// <summary>
/// Keys of TaxSettings.TaxConfig that the market settings pane tells apart: 0 is the manually set
/// fixed taxes. LocationUpwell is none of the four keys the pane offers.
/// </summary>
public enum TaxesConfigData
{
    /// <summary>
    /// Only 0 and 4 are named, so a key of 1, 2 or 3 casts to an unnamed value and ToString prints
    /// it as a digit.
    /// </summary>
    LocationFixed = 0,
    LocationUpwell = 4
}

/// <summary>
/// Keys of TaxSettings.UpwellConfig: 0 is the manually set upwell broker fee.
/// </summary>
public enum UpwellConfigData
{
    /// <summary>
    /// Access is 0, the default, so a key field left unset already selects the manual entry.
    /// </summary>
    Access = 0
}

/// <summary>
/// Backed by byte. Never is 255, the largest byte, so no member can be numbered above it. By
/// number, Duplicate (5) and On_Login (6) sort between Monthly (4) and Once (254), even though they
/// are declared after Never.
/// </summary>
public enum SyncFrequencyEnum : byte
{
    Always = 0,
    Hourly = 1,
    Daily = 2,
    Weekly = 3,
    Monthly = 4,
    Once = 254,
    Never = 255,

    /// <summary>
    /// The module follows another module's schedule.
    /// </summary>
    Duplicate = 5,
    /// <summary>
    /// The module syncs at each start of the program.
    /// </summary>
    On_Login = 6,
    /// <summary>
    /// Each alias shares its target's number. Deactive is Never (255), Automatic is Once (254), and
    /// Match_expiry_time is Always (0), which is also the value of an unset field.
    /// </summary>
    OneHour = Hourly,
    Deactive = Never,
    Every_hour = Hourly,
    Every_day = Daily,
    Every_week = Weekly,
    Every_month = Monthly,
    Match_expiry_time = Always,
    Automatic = Once
}

/// <summary>
/// Base type int. Groups 0 to 33 run without a gap. Further on, 43, 45, 47 and 48 name nothing, so
/// casting those gives an undefined value.
/// </summary>
public enum SyncGroup
{
    CharacterOrders = 0,
    RegionOrders = 1,
    Assets = 2,
    MarketTransactions = 3,
    WalletJournal = 4,
    StructureOrders = 5,
    MarketHistory = 6,
    CharacterContracts = 7,
    AssociatedContracts = 8,
    CorporateContracts = 9,
    PublicContracts = 10,
    LoyaltyPoints = 11,
    LoyaltyStore = 12,
    CorporateOrders = 13,
    Blueprints = 14,
    CorporationRoles = 15,
    Character = 16,
    Corporation = 17,
    CorpHistory = 18,
    MiningLedger = 19,
    IndustryJobs = 20,
    IndustryFacilities = 21,
    SystemCostIndex = 22,
    AdjustedPrices = 23,
    CharacterAttributes = 24,
    CharacterSkills = 25,
    CharacterSkillQueue = 26,
    ItemTypes = 27,
    ResearchAgents = 28,
    Standings = 29,
    SyncAll = 30,
    WalletBalance = 31,
    PublicStructures = 32,
    Structure = 33,

    // The same groups under the names the user interface reads them by
    CharacterAttributes2 = CharacterAttributes,
    CharacterBlueprints = Blueprints,
    CharacterLoyaltyPoints = LoyaltyPoints,
    CharacterMarketOrders = CharacterOrders,
    CharacterResearch = ResearchAgents,
    CharacterSkillsQueue = CharacterSkillQueue,
    CharacterStanding = Standings,
    CharacterWalletBalance = WalletBalance,
    CharacterWallet = WalletBalance,
    WalletBalances = WalletBalance,
    CharacterWalletJournal = WalletJournal,
    Journal = WalletJournal,
    CharacterWalletTransactions = MarketTransactions,
    Transactions = MarketTransactions,
    /// <summary>
    /// CorpTransactions, CharacterWalletTransactions and Transactions all equal MarketTransactions
    /// (3), so corporation and character transactions resolve to one group number.
    /// </summary>
    CorpTransactions = MarketTransactions,
    CharactersIndustryJobs = IndustryJobs,
    Industry = IndustryJobs,
    ContractItems = AssociatedContracts,
    CorporationContractItems = AssociatedContracts,
    Contracts = CharacterContracts,
    /// <summary>
    /// CorpAssets is Assets (2), and ContractItems and CorporationContractItems are
    /// AssociatedContracts (8).
    /// </summary>
    CorpAssets = Assets,
    CorporationHistory = CorpHistory,
    CorporationOrders = CorporateOrders,
    CorporationRole = CorporationRoles,
    EsiLoyaltyStores = LoyaltyStore,
    LoyaltyStoreOffers = LoyaltyStore,
    StoreOffers = LoyaltyStore,
    CacheLoyaltyStoreOffers = LoyaltyStore,
    Industry_Facility = IndustryFacilities,
    Industry_Symbol_Cost = SystemCostIndex,
    MarketOrderRegion = RegionOrders,
    RegionMarketOrders = RegionOrders,
    MarketStructures = StructureOrders,
    OrderStructure = StructureOrders,
    Mining = MiningLedger,
    Structures = PublicStructures,
    Types = ItemTypes,
    TypeIDs = ItemTypes,
    /// <summary>
    /// Forbidden and LocationCache both resolve to Structure (33).
    /// </summary>
    Forbidden = Structure,
    LocationCache = Structure,
    LE = LoyaltyStore,
    Markets = RegionOrders,
    MarketStatisticsImportAllGroups = MarketHistory,

    // Further groups the user interface records
    CharacterClones = 34,
    CharacterContacts = 35,
    CharacterIndustrySlots = 36,
    CharacterLocation = 37,
    CharacterMail = 38,
    CharacterNotification = 39,
    CorpCorporationContainerLog = 40,
    CorpMembers = 41,
    FactionalWarfare = 42,
    Incursions = 44,
    ManualESILastUpdate = 46,
    Planets = 49,
    Wars = 50
}

/// <summary>
/// LastUpdated sync groups of the watch lists: a private market's orders are recorded under the
/// structure, an NPC market's under its region.
/// </summary>
public enum SyncRegionExtendedEnum
{
    /// <summary>
    /// Each member takes its number from a SyncGroup member: RegionOrders is 1 and StructureOrders
    /// is 5. Casting either value to SyncGroup yields that same group.
    /// </summary>
    WatchlistRegionsMarketsOrders = SyncGroup.RegionOrders,
    WatchlistImportExport = SyncGroup.StructureOrders
}

/// <summary>
/// Backed by short and laid out in hundreds: SystemModules is 100, GeneralModules 200, Characters
/// 300 and Corporations 400, each followed by its modules. For example, Character_Assets is 309,
/// and 309 / 100 gives 3, the Characters block.
/// </summary>
public enum SyncModulesEnum : short
{
    None = 0,
    SystemModules = 100,
    System_ItemTypes = 101,
    System_AdjustedPrices = 102,
    System_SystemCostIndex = 103,
    System_NPC_Facilities = 104,
    System_PublicStructures = 105,
    System_LP_Stores = 106,
    GeneralModules = 200,
    General_RegionalMarkets = 201,
    General_RegionalMarket = 202,
    General_AutoPublicMarkets = 203,
    General_PrivateMarkets = 204,
    General_PlayerOwnedMarket = 205,
    General_PublicContracts = 206,
    General_PublicRegionContracts = 207,
    General_Credits = 208,
    General_Account = 209,
    General_Skills = 210,
    General_Industry = 211,
    General_Industry_ContractOnCall = 212,
    General_Industry_ContractCourier = 213,
    Markets_Overview = 214,
    Markets_History = 215,
    Markets_Patchnotes = 216,
    Global_PlayerOwnedMarkets = General_PrivateMarkets,
    Characters = 300,
    Character = 301,
    Character_Info = 302,
    Character_EmploymentHistory = 303,
    Character_CorpRoles = 304,
    Character_CharAttributes = 305,
    Character_Skills = 306,
    Character_SkillQueue = 307,
    Character_Standings = 308,
    Character_Assets = 309,
    Character_LoyaltyPoints = 310,
    Character_WalletBalance = 311,
    Character_WalletJournal = 312,
    Character_MarketTransactions = 313,
    Character_Contracts = 314,
    Character_MarketOrders = 315,
    Character_MiningLedger = 316,
    Character_IndustryJobs = 317,
    Character_BlueprintLibrary = 318,
    Character_ResearchAgents = 319,
    Character_Mail = 320,
    Character_Notifications = 321,
    Character_Fittings = 322,
    Character_Location = 323,
    Character_Ship = 324,
    Character_WarInteligence = 325,
    Character_Contacts = 326,
    Corporations = 400,
    Corporation = 401,
    Corporation_Info = 402,
    Corporation_Assets = 403,
    Corporation_WalletBalance = 404,
    Corporation_WalletJournal = 405,
    Corporation_MarketTransactions = 406,
    Corporation_Contracts = 407,
    Corporation_MarketOrders = 408,
    Corporation_IndustryJobs = 409,
    Corporation_BlueprintLibrary = 410,

    // The same modules under the names of the sync settings
    DataNpcItemTypes = System_ItemTypes,
    EsiAdjustedPrices = System_AdjustedPrices,
    EsiCostIndices = System_SystemCostIndex,
    EsiNpcStations = System_NPC_Facilities,
    EsiUniverseStructures = System_PublicStructures,
    EsiNpcLpSeller = System_LP_Stores,
    EsiRegionalMarket = General_RegionalMarkets,
    General_NpcMarketInRegion = General_RegionalMarket,
    EsiPublicMarketHistory = General_AutoPublicMarkets,
    EsiPrivateMarketHistory = General_PrivateMarkets,
    EsiNpcItemContracts = General_PublicContracts,
    /// <summary>
    /// Character_Account and Corporation_Account are the block headers 300 and 400, not single
    /// modules.
    /// </summary>
    Character_Account = Characters,
    Character_Orders = Character_MarketOrders,
    EsiCharacterInfo = Character_Info,
    EsiCharacterCorporationsEmploymentHistory = Character_EmploymentHistory,
    EsiCharacterCorporationsMemberRoles = Character_CorpRoles,
    EsiCharacterAttributes = Character_CharAttributes,
    EsiCharacterSkills = Character_Skills,
    EsiCharacterSkillQueue = Character_SkillQueue,
    EsiCharacterStandings = Character_Standings,
    EsiCharacterAssets = Character_Assets,
    EsiCharacterLoyaltyPoints = Character_LoyaltyPoints,
    EsiCharacterWalletBalance = Character_WalletBalance,
    EsiCharacterWalletJournal = Character_WalletJournal,
    EsiCharacterMarketTransactions = Character_MarketTransactions,
    EsiCharacterContracts = Character_Contracts,
    EsiCharacterMarketOrders = Character_MarketOrders,
    EsiCharacterMiningLedger = Character_MiningLedger,
    EsiCharacterIndustryJobs = Character_IndustryJobs,
    EsiCharacterBlueprintLibrary = Character_BlueprintLibrary,
    EsiCharacterResearchAgents = Character_ResearchAgents,
    Corporation_Account = Corporations,
    Corporation_Sheet = Corporation_Info,
    EsiCorporationInfo = Corporation_Info,
    EsiCorporationAssets = Corporation_Assets,
    EsiCorporationWalletsBalance = Corporation_WalletBalance,
    EsiCorporationWalletsJournal = Corporation_WalletJournal,
    EsiCorporationMarketTransactions = Corporation_MarketTransactions,
    EsiCorporationContracts = Corporation_Contracts,
    EsiCorporationMarketOrders = Corporation_MarketOrders,
    EsiCorporationIndustryJobs = Corporation_IndustryJobs,
    EsiCorporationBlueprintLibrary = Corporation_BlueprintLibrary,

    // The same modules under the names of the sync settings tree
    CharacterContacts = Character_Contacts,
    CharacterContracts = Character_Contracts,
    CharacterIndustryJobs = Character_IndustryJobs,
    CharacterLocation = Character_Location,
    CharacterLoyaltyPoints = Character_LoyaltyPoints,
    CharacterMail = Character_Mail,
    CharacterMarketOrders = Character_MarketOrders,
    CharacterMiningLedger = Character_MiningLedger,
    CharacterSkills = Character_Skills,
    CorporationAssets = Corporation_Assets,
    CorporationContracts = Corporation_Contracts,
    CorporationIndustryJobs = Corporation_IndustryJobs,
    Assets = Character_Assets,
    CharacterBlueprints = Character_BlueprintLibrary,
    CharacterJournal = Character_WalletJournal,
    CharacterStanding = Character_Standings,
    CharacterTransactions = Character_MarketTransactions,
    CharacterWallet = Character_WalletBalance,
    CharacterNotification = Character_Notifications,
    CorporationJournal = Corporation_WalletJournal,
    CorporationTransactions = Corporation_MarketTransactions,
    CorporationsMain = Corporations,
    PrivateMarkets = General_PrivateMarkets,
    PrivateMarket = General_PlayerOwnedMarket,
    RegionalMarkets = General_RegionalMarket,
    StructureMarkets = General_AutoPublicMarkets,
    /// <summary>
    /// Structures is System_PublicStructures (105), while System and General are the block headers
    /// 100 and 200.
    /// </summary>
    Structures = System_PublicStructures,
    System = SystemModules,
    General = GeneralModules,

    // Further modules the sync settings tree lists
    CrestFacWarSystems = 107,
    CrestIncursions = 108,
    CrestIndustrySystems = 109,
    CrestMarketMins = Markets_Overview,
    WarMutual = 111,
    WarTypes = 112,
    CharacterClones = 327,
    CharacterIndustrySlots = 328,
    CharacterPlanets = 329,
    CorporationContainerLog = 411,
    CorporationCustomsOffices = 412,
    CorporationMembers = 413,
    CorporationMiningObservers = 414
}

/// <summary>
/// Laid out in thousands. Tasks 1000 to 1002 cover cost indices, adjusted prices and NPC
/// facilities, 2000 to 2002 markets and contracts, the 3000s character tasks and the 4000s
/// corporation tasks; CorpAssets is 4004, and 4004 / 1000 gives 4. The numbers do not match
/// SyncModulesEnum: Assets here is 3007 while SyncModulesEnum.Character_Assets is 309, so a cast
/// between the two does not convert.
/// </summary>
public enum SyncTasks
{
    None = 0,
    SystemCostIndex = 1000,
    AdjustedPrices = 1001,
    NPC_Facilities = 1002,
    RegionalMarkets = 2000,
    PublicContracts = 2001,
    PrivateMarkets = 2002,
    CharacterInfo = 3000,
    EmploymentHistory = 3001,
    CorporateRoles = 3002,
    MarketOrders = 3003,
    MarketTransactions = 3004,
    WalletJournal = 3005,
    WalletBalance = 3006,
    Assets = 3007,
    CharacterAttributes = 3008,
    Skills = 3009,
    SkillQueue = 3010,
    MiningLedger = 3011,
    LoyaltyPoints = 3012,
    BlueprintLibrary = 3013,
    IndustryJobs = 3014,
    Standings = 3015,
    ResearchAgents = 3016,
    Contracts = 3017,
    CorporationInfo = 4000,
    CorpMarketOrders = 4001,
    CorpMarketTransactions = 4002,
    CorpWalletJournal = 4003,
    CorpAssets = 4004,
    CorpBlueprintLibrary = 4005,
    CorpIndustryJobs = 4006,
    CorpWalletBalance = 4007,
    CorpContracts = 4008
}

/// <summary>
/// Determines whether tracker object awaits input on several available investment steps.
/// </summary>
public enum TrackerStatus
{
    /// <summary>
    /// Brand new.
    /// </summary>
    New,

    /// <summary>
    /// Calculated once.
    /// </summary>
    FirstPass,

    /// <summary>
    /// Input is missing. Report is not usable.
    /// </summary>
    MissingIngress,

    /// <summary>
    /// Input is present, but item count is off.
    /// </summary>
    NeedUserInput,

    /// <summary>
    /// Input is present, but inventory is in excess.
    /// </summary>
    ExcessInventory,

    /// <summary>
    /// Everything is set.
    /// </summary>
    Ready
}

/// <summary>
/// Defines the context to hold the origin of the tracker.
/// </summary>
public enum TrackerContextTypes
{
    /// <summary>
    /// Unknown is 0, the default. The job kinds do not line up with IndustryActivityType:
    /// ManufacturingJob is 4 against Manufacturing 1, and ResearchTEJob is 6 against 3, though
    /// CopyJob and Copying are both 5. A cast between the two therefore maps most kinds to a
    /// different activity, so map them by name.
    /// </summary>
    Unknown = 0,
    MarketTransaction = 1,
    Contract = 2,
    IndustryJob = 3,
    ManufacturingJob = 4,
    CopyJob = 5,
    ResearchTEJob = 6,
    ResearchMEJob = 7,
    InventionJob = 8,
    ReactionJob = 9
}
