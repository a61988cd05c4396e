using System;
using System.Runtime.Serialization;

namespace EsiSharp;

// Most of these enums are stored in the database as numbers (byte, short or long) and some are
// compared by number in SQL, so a member's value must not change once data exists. ESI sends the
// values as strings; EsiEnumConverter reads them by member name or by [EnumMember].

/// <summary>
/// Where an asset or blueprint sits inside its location. Stored as a byte.
/// </summary>
public enum LocationFlag : byte
{
    AssetSafety, AutoFit, Bonus, Booster, BoosterBay, Capsule, CapsuleerDeliveries, Cargo,
    CorpDeliveries,
    [EnumMember(Value = "CorpSAG1")] CorpSag1,
    [EnumMember(Value = "CorpSAG2")] CorpSag2,
    [EnumMember(Value = "CorpSAG3")] CorpSag3,
    [EnumMember(Value = "CorpSAG4")] CorpSag4,
    [EnumMember(Value = "CorpSAG5")] CorpSag5,
    [EnumMember(Value = "CorpSAG6")] CorpSag6,
    [EnumMember(Value = "CorpSAG7")] CorpSag7,
    CorporationGoalDeliveries, CrateLoot, Deliveries, DroneBay, DustBattle, DustDatabank, ExpeditionHold, FighterBay,
    FighterTube0, FighterTube1, FighterTube2, FighterTube3, FighterTube4,
    FleetHangar, FrigateEscapeBay, Hangar, HangarAll,
    HiSlot0, HiSlot1, HiSlot2, HiSlot3, HiSlot4, HiSlot5, HiSlot6, HiSlot7,
    HiddenModifiers, Implant, Impounded, InfrastructureHangar, JunkyardReprocessed, JunkyardTrashed,
    LoSlot0, LoSlot1, LoSlot2, LoSlot3, LoSlot4, LoSlot5, LoSlot6, LoSlot7,
    Locked,
    MedSlot0, MedSlot1, MedSlot2, MedSlot3, MedSlot4, MedSlot5, MedSlot6, MedSlot7,
    MobileDepotHold, MoonMaterialBay,
    [EnumMember(Value = "OfficeFolder")] CorpOffice,
    Pilot, PlanetSurface, QuafeBay, QuantumCoreRoom, Reward,
    RigSlot0, RigSlot1, RigSlot2, RigSlot3, RigSlot4, RigSlot5, RigSlot6, RigSlot7,
    SecondaryStorage,
    ServiceSlot0, ServiceSlot1, ServiceSlot2, ServiceSlot3, ServiceSlot4, ServiceSlot5, ServiceSlot6, ServiceSlot7,
    ShipHangar, ShipOffline, Skill, SkillInTraining,
    SpecializedAmmoHold, SpecializedAsteroidHold, SpecializedCommandCenterHold, SpecializedFuelBay, SpecializedGasHold,
    SpecializedIceHold, SpecializedIndustrialShipHold, SpecializedLargeShipHold, SpecializedMaterialBay,
    SpecializedMediumShipHold, SpecializedMineralHold, SpecializedOreHold, SpecializedPlanetaryCommoditiesHold,
    SpecializedSalvageHold, SpecializedShipHold, SpecializedSmallShipHold,
    StructureActive, StructureDeedBay, StructureFuel, StructureInactive, StructureOffline, SubSystemBay,
    SubSystemSlot0, SubSystemSlot1, SubSystemSlot2, SubSystemSlot3, SubSystemSlot4, SubSystemSlot5, SubSystemSlot6, SubSystemSlot7,
    Unlocked, Wallet, Wardrobe
}

/// <summary>
/// Kind of an asset's location. ESI's "item" (inside a structure or container) is OtherStructure;
/// SQL compares it as 2.
/// </summary>
public enum LocationType : byte
{
    Station = 0,
    SolarSystem = 1,
    [EnumMember(Value = "item")] OtherStructure = 2,
    Other = 3
}

/// <summary>
/// Side of a market order. BuyOrder(s) and SellOrder(s) are other names for Buy and Sell.
/// </summary>
public enum OrderType
{
    Buy,
    Sell,
    All,
    BuyOrder = Buy,
    BuyOrders = Buy,
    SellOrder = Sell,
    SellOrders = Sell
}

/// <summary>
/// Range of a market order, stored as a short with the game's numbers: Station is -1, SolarSystem 0,
/// a jump range its number of jumps and Region 32767, so "Range &gt; 0" selects the orders that
/// reach beyond their own system, and a range reaches a market when it is at least the jumps to it.
/// </summary>
public enum RangeEnum : short
{
    Station = -1,
    SolarSystem = 0,
    [EnumMember(Value = "1")] Jumps1 = 1,
    [EnumMember(Value = "2")] Jumps2 = 2,
    [EnumMember(Value = "3")] Jumps3 = 3,
    [EnumMember(Value = "4")] Jumps4 = 4,
    [EnumMember(Value = "5")] Jumps5 = 5,
    [EnumMember(Value = "10")] Jumps10 = 10,
    [EnumMember(Value = "20")] Jumps20 = 20,
    [EnumMember(Value = "30")] Jumps30 = 30,
    [EnumMember(Value = "40")] Jumps40 = 40,
    Region = 32767
}

/// <summary>
/// State of a market order, stored as a byte; SQL reads 2 as expired and 3 as cancelled. Missing
/// marks an order that vanished from ESI without a closing state.
/// </summary>
public enum OrderState : byte
{
    Open = 0,
    Closed = 1,
    Expired = 2,
    Cancelled = 3,
    Pending = 4,
    CharacterDeleted = 5,
    Missing = 6
}

/// <summary>
/// Wallet journal ref_type, stored as a byte. The values are the game's reference type numbers
/// (SQL treats 37, corporation_account_withdrawal, apart). BrokersFee/BrokerFee and
/// SalesTax/TransactionTax are other names for brokers_fee and transaction_tax.
/// </summary>
public enum TransactionType : byte
{
    undefined = 0,
    player_trading = 1,
    market_transaction = 2,
    gm_cash_transfer = 3,
    mission_reward = 7,
    clone_activation = 8,
    inheritance = 9,
    player_donation = 10,
    corporation_payment = 11,
    docking_fee = 12,
    office_rental_fee = 13,
    factory_slot_rental_fee = 14,
    repair_bill = 15,
    bounty = 16,
    bounty_prize = 17,
    insurance = 19,
    mission_expiration = 20,
    mission_completion = 21,
    shares = 22,
    courier_mission_escrow = 23,
    mission_cost = 24,
    agent_miscellaneous = 25,
    lp_store = 26,
    agent_location_services = 27,
    agent_donation = 28,
    agent_security_services = 29,
    agent_mission_collateral_paid = 30,
    agent_mission_collateral_refunded = 31,
    agents_preward = 32,
    agent_mission_reward = 33,
    agent_mission_time_bonus_reward = 34,
    cspa = 35,
    cspaofflinerefund = 36,
    corporation_account_withdrawal = 37,
    corporation_dividend_payment = 38,
    corporation_registration_fee = 39,
    corporation_logo_change_cost = 40,
    release_of_impounded_property = 41,
    market_escrow = 42,
    agent_services_rendered = 43,
    market_fine_paid = 44,
    corporation_liquidation = 45,
    brokers_fee = 46,
    corporation_bulk_payment = 47,
    alliance_registration_fee = 48,
    war_fee = 49,
    alliance_maintainance_fee = 50,
    contraband_fine = 51,
    clone_transfer = 52,
    acceleration_gate_fee = 53,
    transaction_tax = 54,
    jump_clone_installation_fee = 55,
    manufacturing = 56,
    researching_technology = 57,
    researching_time_productivity = 58,
    researching_material_productivity = 59,
    copying = 60,
    reverse_engineering = 62,
    contract_auction_bid = 63,
    contract_auction_bid_refund = 64,
    contract_collateral = 65,
    contract_reward_refund = 66,
    contract_auction_sold = 67,
    contract_reward = 68,
    contract_collateral_refund = 69,
    contract_collateral_payout = 70,
    contract_price = 71,
    contract_brokers_fee = 72,
    contract_sales_tax = 73,
    contract_deposit = 74,
    contract_deposit_sales_tax = 75,
    contract_auction_bid_corp = 77,
    contract_collateral_deposited_corp = 78,
    contract_price_payment_corp = 79,
    contract_brokers_fee_corp = 80,
    contract_deposit_corp = 81,
    contract_deposit_refund = 82,
    contract_reward_deposited = 83,
    contract_reward_deposited_corp = 84,
    bounty_prizes = 85,
    advertisement_listing_fee = 86,
    medal_creation = 87,
    medal_issued = 88,
    dna_modification_fee = 90,
    sovereignity_bill = 91,
    bounty_prize_corporation_tax = 92,
    agent_mission_reward_corporation_tax = 93,
    agent_mission_time_bonus_reward_corporation_tax = 94,
    upkeep_adjustment_fee = 95,
    planetary_import_tax = 96,
    planetary_export_tax = 97,
    planetary_construction = 98,
    corporate_reward_payout = 99,
    bounty_surcharge = 101,
    contract_reversal = 102,
    corporate_reward_tax = 103,
    store_purchase = 106,
    store_purchase_refund = 107,
    datacore_fee = 112,
    war_fee_surrender = 113,
    war_ally_contract = 114,
    bounty_reimbursement = 115,
    kill_right_fee = 116,
    security_processing_fee = 117,
    industry_job_tax = 120,
    infrastructure_hub_maintenance = 122,
    asset_safety_recovery_tax = 123,
    opportunity_reward = 124,
    project_discovery_reward = 125,
    project_discovery_tax = 126,
    reprocessing_tax = 127,
    jump_clone_activation_fee = 128,
    operation_bonus = 129,
    resource_wars_reward = 131,
    duel_wager_escrow = 132,
    duel_wager_payment = 133,
    duel_wager_refund = 134,
    reaction = 135,
    external_trade_freeze = 136,
    external_trade_thaw = 137,
    external_trade_deposit = 138,
    structure_gate_jump = 141,
    skill_purchase = 142,
    item_trader_payment = 143,
    flux_ticket_sale = 145,
    flux_payout = 146,
    flux_tax = 147,
    flux_ticket_repayment = 148,
    redeemed_isk_token = 149,
    daily_challenge_reward = 150,
    market_provider_tax = 151,
    ess_escrow_transfer = 155,
    milestone_reward_payment = 156,
    BrokersFee = brokers_fee,
    BrokerFee = brokers_fee,
    SalesTax = transaction_tax,
    TransactionTax = transaction_tax
}

/// <summary>
/// What a journal entry's context_id names (context_id_type). Stored as a byte.
/// </summary>
public enum JournalContextType : byte
{
    structure_id, station_id, market_transaction_id, character_id, corporation_id, alliance_id, eve_system,
    industry_job_id, contract_id, planet_id, system_id, type_id
}

/// <summary>
/// Status of a contract, stored as a byte in ESI's order; SQL reads 4 as finished. Expired is
/// set by GalraTec for an outstanding contract past its expiry.
/// </summary>
public enum ContractStatus : byte
{
    Outstanding = 0,
    InProgress = 1,
    FinishedIssuer = 2,
    FinishedContractor = 3,
    Finished = 4,
    [EnumMember(Value = "cancelled")] Canceled = 5,
    Rejected = 6,
    Failed = 7,
    Deleted = 8,
    Reversed = 9,
    Expired = 10
}

/// <summary>
/// Type of a contract, stored as a byte in ESI's order; SQL reads 1 as item exchange and 3 as
/// courier.
/// </summary>
public enum ContractType : byte
{
    Unknown = 0,
    ItemExchange = 1,
    Auction = 2,
    Courier = 3,
    Loan = 4
}

/// <summary>
/// Who a contract is offered to. Stored as a byte.
/// </summary>
public enum ContractAvailability : byte
{
    Public, Personal, Corporation, Alliance
}

/// <summary>
/// Status of an industry job, stored as a byte, numbered as the game numbers it. Every status up to
/// ready (3) counts as a running job (SQL selects "Status &lt;= 3"), so those come first. Failed is
/// set by GalraTec. The capitalised names are other names for the same values.
/// </summary>
public enum IndustryJobStatus : byte
{
    active = 1,
    paused = 2,
    ready = 3,
    delivered = 101,
    cancelled = 102,
    reverted = 103,
    Failed = 104,
    Active = active,
    Ready = ready,
    Delivered = delivered,
    Cancelled = cancelled
}

/// <summary>
/// Industry activity, numbered as the static data's activity ids (stored as a byte). The
/// efficiency research activities go by three names each.
/// </summary>
public enum IndustryActivity : byte
{
    None = 0,
    Manufacturing = 1,
    [EnumMember(Value = "researching_time_efficiency")] ResearchTime = 3,
    [EnumMember(Value = "researching_material_efficiency")] ResearchMaterial = 4,
    Copying = 5,
    Invention = 8,
    Reaction = 9,
    TimeEfficiency = ResearchTime,
    ResearchTimeEfficiency = ResearchTime,
    MaterialEfficiency = ResearchMaterial,
    ResearchMaterialEfficiency = ResearchMaterial
}

/// <summary>
/// Corporation roles as bit flags, so a character's role list folds into one long for the
/// database. Junior_Accountant is another name for JuniorAccountant.
/// </summary>
[Flags]
public enum Roles : long
{
    AccountTake1 = 1L << 0,
    AccountTake2 = 1L << 1,
    AccountTake3 = 1L << 2,
    AccountTake4 = 1L << 3,
    AccountTake5 = 1L << 4,
    AccountTake6 = 1L << 5,
    AccountTake7 = 1L << 6,
    Accountant = 1L << 7,
    Auditor = 1L << 8,
    BrandManager = 1L << 9,
    CommunicationsOfficer = 1L << 10,
    ConfigEquipment = 1L << 11,
    ConfigStarbaseEquipment = 1L << 12,
    ContainerTake1 = 1L << 13,
    ContainerTake2 = 1L << 14,
    ContainerTake3 = 1L << 15,
    ContainerTake4 = 1L << 16,
    ContainerTake5 = 1L << 17,
    ContainerTake6 = 1L << 18,
    ContainerTake7 = 1L << 19,
    ContractManager = 1L << 20,
    DeliveriesContainerTake = 1L << 21,
    DeliveriesQuery = 1L << 22,
    DeliveriesTake = 1L << 23,
    Diplomat = 1L << 24,
    Director = 1L << 25,
    FactoryManager = 1L << 26,
    FittingManager = 1L << 27,
    HangarQuery1 = 1L << 28,
    HangarQuery2 = 1L << 29,
    HangarQuery3 = 1L << 30,
    HangarQuery4 = 1L << 31,
    HangarQuery5 = 1L << 32,
    HangarQuery6 = 1L << 33,
    HangarQuery7 = 1L << 34,
    HangarTake1 = 1L << 35,
    HangarTake2 = 1L << 36,
    HangarTake3 = 1L << 37,
    HangarTake4 = 1L << 38,
    HangarTake5 = 1L << 39,
    HangarTake6 = 1L << 40,
    HangarTake7 = 1L << 41,
    JuniorAccountant = 1L << 42,
    PersonnelManager = 1L << 43,
    ProjectManager = 1L << 44,
    RentFactoryFacility = 1L << 45,
    RentOffice = 1L << 46,
    RentResearchFacility = 1L << 47,
    SecurityOfficer = 1L << 48,
    SkillPlanManager = 1L << 49,
    StarbaseDefenseOperator = 1L << 50,
    StarbaseFuelTechnician = 1L << 51,
    StationManager = 1L << 52,
    Trader = 1L << 53,
    Junior_Accountant = JuniorAccountant
}

/// <summary>
/// Who a standing comes from. Stored as a byte; SQL reads 1 agent, 2 corporation, 3 faction.
/// </summary>
public enum StandingSourceType : byte
{
    agent = 1,
    [EnumMember(Value = "npc_corp")] corporation = 2,
    faction = 3
}

/// <summary>
/// Categories a search looks in, combinable.
/// </summary>
[Flags]
public enum SearchCategories
{
    Agent = 1 << 0,
    Alliance = 1 << 1,
    Character = 1 << 2,
    Constellation = 1 << 3,
    Corporation = 1 << 4,
    Faction = 1 << 5,
    InventoryType = 1 << 6,
    Region = 1 << 7,
    SolarSystem = 1 << 8,
    Station = 1 << 9,
    Structure = 1 << 10
}

/// <summary>
/// Stored as a byte.
/// </summary>
public enum Gender : byte
{
    male, female
}

/// <summary>
/// Category of a resolved id (universe/names). Stored as a byte.
/// </summary>
public enum EntityCategory : byte
{
    alliance, character, constellation, corporation, inventory_type, region, solar_system, station, faction
}

/// <summary>
/// Services a station offers. Stored as a byte.
/// </summary>
public enum StationServices : byte
{
    BountyMissions, AssasinationMissions, CourierMissions, Interbus, ReprocessingPlant, Refinery, Market,
    BlackMarket, StockExchange, Cloning, Surgery, DnaTherapy, RepairFacilities, Factory,
    [EnumMember(Value = "labratory")] LaboratoryOperation,
    Gambling, Fitting, Paintshop, News, Storage, Insurance, Docking, OfficeRental, JumpCloneFacility,
    LoyaltyPointStore, NavyOffices, SecurityOffices
}

/// <summary>
/// A character's role in its fleet.
/// </summary>
public enum FleetRole
{
    fleet_commander, wing_commander, squad_commander, squad_member
}
