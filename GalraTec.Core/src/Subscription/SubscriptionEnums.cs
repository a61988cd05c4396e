using System.Text.Json.Serialization;

namespace GalraTec.Core.Subscription;

/// <summary>
/// The edition the account token names. Several names stand for the same edition: the workspaces
/// ask for FullAccess, OmegaPlus, Industrialist, Market and MultiCharacter where they mean the
/// edition that gets every pane, which is Professional.
/// </summary>
public enum GalraTecEditions
{
    TRIAL = 0,
    Professional = 1,
    Standard = 2,
    IvyTrader = 3,
    IvyExecutive = 4,
    Beta = 5,
    Character = 6,
    Corporate = 7,
    Premium = 8,
    Omega = 9,
    Lite = 10,
    Hauler = 11,
    Eden = 12,
    Travel = 13,
    Silver = 14,
    Gold = 15,
    TestingTal = 16,

    FullAccess = Professional,
    OmegaPlus = Professional,
    Industrialist = Professional,
    Market = Professional,
    MultiCharacter = Professional,
}

/// <summary>
/// Licence bits. CoreState.HasLicense casts these through a byte to SubscriptionTypes, so each
/// value matches the SubscriptionTypes member of the same meaning (and PurchasableSubscriptionType).
/// </summary>
[Flags]
public enum LicenseTypes : byte
{
    None = 0,
    Trial = 1 << 0,
    Standard = 1 << 1,
    Industrialist = 1 << 4,
    Trader = 1 << 6,
    EliteTrader = 1 << 7,

    Industry = Industrialist,
    Ambulatory = EliteTrader,
    /// <summary>Any of the three paid plans.</summary>
    Subscription = Industrialist | Trader | EliteTrader,
    /// <summary>
    /// The same value as None: the character list re-checks the licence terms after a removal
    /// only for a holder of a licence.
    /// </summary>
    AdFree1 = None,
}

/// <summary>
/// Subscription bits of the account token. None (also read as Expired) stands for "no
/// subscription at all".
/// </summary>
[Flags]
public enum SubscriptionTypes : byte
{
    None = 0,
    Trial = 1 << 0,
    Industrialist = 1 << 4,
    Trader = 1 << 6,
    EliteTrader = 1 << 7,

    Expired = None,
    Industry = Industrialist,
    IndustryHauler = Industrialist,
    StationTrader = Trader,
    RegionalDayTrader = EliteTrader,
}

[Flags]
public enum FeatureSet : ulong
{
    None = 0,
    CorporationData = 1UL << 0,
    Industry = 1UL << 1,
    StationTrader = 1UL << 2,
    RegionalDayTrader = 1UL << 3,
    IncentiveProgram = 1UL << 4,
    Discounts = 1UL << 5,

    IndustryCalculator = Industry,
    RegionTraderTrial = StationTrader,
    RegionTraderFull = RegionalDayTrader,
    RecruitmentFeature = IncentiveProgram,
}

/// <summary>
/// State of the session with the account server. The user interface names some states its own way:
/// Unauthenticated is NoAccount, ActiveSubscriber and Registered are Traditional, LegacyAccount is
/// PendingMigration and OfflineMode is ServiceUnavailable.
/// </summary>
public enum AccountStatus
{
    Disconnected,
    Connecting,
    NoAccount,
    InvalidToken,
    FailedLogin,
    Suspended,
    PendingMigration,
    ServiceUnavailable,
    SubscriptionExpired,
    Traditional,
    TrialSubscriber,

    Unauthenticated = NoAccount,
    ActiveSubscriber = Traditional,
    Registered = Traditional,
    LegacyAccount = PendingMigration,
    OfflineMode = ServiceUnavailable,
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum IncentiveCodeStatus
{
    PENDING,
    CHAR_NO_DEPOSIT,
    ACTIVE,
    SUSPENDED,
}
