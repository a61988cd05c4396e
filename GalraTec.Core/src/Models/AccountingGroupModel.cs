/*
 * Data holders for wallet entries, claims, accounting and asset groups, assets, blueprints,
 * contracts, industry cost indices, facilities and groups, mostly plain fields plus read-only
 * properties computed on every read. The computed properties turn raw values into display values:
 * they test flag bits, fall back from a resolved name to the raw id as text, and look up security
 * colour and group through SystemSecurityCache by system id. Many setters are internal, so these
 * objects are filled inside this assembly and read-only to callers outside it. EGKey.Parse is the
 * only method with real logic; it turns a colon-separated key string into a typed record.
 */
using System.Collections.Generic;

namespace GalraTec.Core.Models;
#pragma warning disable

/// <summary>
/// Wallet/account journal transaction type
/// 
/// Official SSO data for transaction types can be found here:
/// <a href="https://esi.evetech.net/latest/#/Wallet/get_characters_character_id_wallet_journal">Character Wallet</a>
/// and
/// <a href="https://esi.evetech.net/latest/#/Wallet/get_corporations_corporation_id_wallet_journal">Corporate Wallet</a>
/// 
/// Official API data for transaction types can be found here:
/// <a href="https://wiki.eveonline.com/wiki/AccountBalance_Ref_Codes">AccountBalance Ref Codes</a>
/// 
/// </summary>
public class AccountEntryModel
{
    public int Id;
    public System.DateTime Date;
    /// <summary>
    /// Typed form of the transaction kind; TransactionType holds the text form separately, and
    /// nothing here keeps the two in step.
    /// </summary>
    public AccountTransactionType TransactionTypeId;
    public double Amount;
    public double Balance;
    public string TransactionType;
    public string Description;
    /// <summary>
    /// Both nullable, so entries without a context or an expiry carry null rather than a
    /// placeholder value.
    /// </summary>
    public System.Nullable<int> ContextId;
    public System.Nullable<System.DateTime> ValidUntil;
}

/// <summary>
/// Claim record; Id, CharacterId and Amount start at zero, so an object that was never filled reads
/// as zero rather than as missing.
/// </summary>
public class ClaimEntryModel
{
    public int Id = 0;
    public System.DateTime Date;
    public int CharacterId = 0;
    public double Amount = 0;
    public string KeyText;
    public string CharacterName;
}

public class AccountingGroupModel
{
    public int Id;
    public string Name;
    public AccountingGroupFlags GroupFlags;
    /// <summary>
    /// HasFlag is true when the SystemGroup bit is set, whatever other bits GroupFlags also
    /// carries, so a group can be both system and industry.
    /// </summary>
    public bool IsSystem => ((AccountingGroupFlags) GroupFlags).HasFlag((AccountingGroupFlags.SystemGroup));


    public bool IsIndustry => ((AccountingGroupFlags) GroupFlags).HasFlag((AccountingGroupFlags.Industry));


    /// <summary>
    /// Starts empty and is never null after construction; each key can appear once, so adding an
    /// existing key with Add throws while the indexer overwrites.
    /// </summary>
    public Dictionary<int, AccountingGroupMemberModel> Members = new Dictionary<int, AccountingGroupMemberModel>();
}
public class AccountingGroupMemberModel
{
    /// <summary>
    /// Internal, unlike the other members, so code outside the assembly can read a member's id,
    /// name and type but not its group id.
    /// </summary>
    internal int GroupId;
    public int MemberId;
    public string Name;
    public AccountingGroupMemberType MemberType;

}
internal class AssetLocationModel
{
    internal string Name;
}

public class AssetModel
{
    /// <summary>
    /// Internal and false by default, so only code in this assembly can mark an asset as a copy.
    /// </summary>
    internal bool IsBPC = false;

    /// <summary>
    /// item's id
    /// </summary>
    public long ItemId { get; internal set; }

    /// <summary>
    /// parent container id
    /// </summary>
    public long LocationId { get; internal set; }

    /// <summary>
    /// positional category name: Hangar or asset safety
    /// </summary>
    public string Name { get; internal set; }

    /// <summary>
    /// type of container location
    /// </summary>
    public EsiSharp.LocationType LocationType { get; internal set; }

    /// <summary>
    /// sub owner location like hangar number, slot etc
    /// </summary>
    public EsiSharp.LocationFlag LocationFlag { get; internal set; }

    /// <summary>
    /// type for item
    /// </summary>
    public int TypeId { get; internal set; }

    /// <summary>
    /// name for type if quantity is 1 and it's singleton
    /// </summary>
    public string TypeName { get; internal set; }

    public int Quantity { get; internal set; }

    public System.Nullable<int> GroupId { get; internal set; }

    /// <summary>
    /// Auto-property default is false until the assembly sets it.
    /// </summary>
    public bool Unpacked { get; internal set; }


    /// <summary>
    /// item volume per item
    /// </summary>
    public System.Nullable<float> TypeVolume { get; internal set; }

    /// <summary>
    /// packaged volume per item
    /// </summary>
    public System.Nullable<float> TypePackagedVolume { get; internal set; }
    public int OwnerId { get; internal set; }
    public string CharacterName { get; internal set; }
}
public class AssetScopeModel
{
    public int ScopeId;
    public string Name;
    public int GroupId;
    public AssetScopeFlags ScopeFlags;
    /// <summary>
    /// Same flag test as the accounting group: true whenever the SystemScope bit is present among
    /// any others.
    /// </summary>
    public bool IsSystem => ((AssetScopeFlags) ScopeFlags).HasFlag((AssetScopeFlags.SystemScope));


    public bool IsIndustry => ((AssetScopeFlags) ScopeFlags).HasFlag((AssetScopeFlags.Industry));


    /// <summary>
    /// Keyed by location id, so each location appears in a scope at most once.
    /// </summary>
    public Dictionary<long, AssetScopeLocationModel> Locations = new Dictionary<long, AssetScopeLocationModel>(); // locationId and model
}
public class AssetScopeLocationModel
{
    internal int ScopeId;
    public long LocationId;
    public string Name;
    public AssetScopeLocationType LocationType;

}
/// <summary>
/// Pairs one owner id with the raw blueprint list from the EsiSharp library; the list is not
/// created here, so it stays null until assigned.
/// </summary>
public class BlueprintExport
{
    public int OwnerId { get; set; }

    public List<EsiSharp.Blueprint> Blueprints { get; set; }
}
public class BlueprintModel
{
    internal int OwnerId;
    public long ItemId { get; internal set; }
    public long LocationId { get; internal set; }
    /// <summary>
    /// for all ships
    /// </summary>
    public string Location { get; internal set; }
    public EsiSharp.LocationFlag LocationFlag { get; internal set; }
    public int TypeId { get; internal set; }
    public string TypeName { get; internal set; }
    /// <summary>
    /// Quantity and Runs are doubles here although assets use an int quantity.
    /// </summary>
    public double Quantity { get; internal set; }
    public double Runs { get; internal set; }
    /// <summary>
    /// Signed bytes hold the efficiency levels.
    /// </summary>
    public sbyte MaterialEfficiency { get; internal set; }
    public sbyte TimeEfficiency { get; internal set; }

}
public class CategoryModel
{
    public int CategoryId { get; set; }
    public string Name { get; set; }
    public bool Published { get; set; }

    public int? IconId { get; set; }
}
internal class CharacterAttributesModel
{
    internal byte Charisma;
    internal byte Intelligence;
    internal byte Memory;
    internal byte Perception;
    internal byte Willpower;
    /// <summary>
    /// Nullable so that an unknown remap count, or a missing last-remap or cooldown date, stays
    /// distinct from zero or a default date.
    /// </summary>
    internal System.Nullable<byte> BonuesRemaps;
    internal System.Nullable<System.DateTime> LastRemapDate;
    internal System.Nullable<System.DateTime> RemapCooldownDate;
}
public class ContractItemModel
{
    public bool IsIncluded { get; set; }
    public bool IsSingleton { get; set; }
    public int Quantity { get; set; }
    /// <summary>
    /// IsIncluded, Quantity and the nullable RawQuantity are stored as set; RawQuantity is null
    /// when not supplied.
    /// </summary>
    public int? RawQuantity { get; set; }
    public long RecordId { get; set; }
    public int TypeId { get; set; }
    public string TypeName { get; internal set; }

    /// <summary>
    /// Null means no estimate, which keeps it distinct from a price of zero.
    /// </summary>
    public double? EstimatedUnitPrice { get; internal set; }
}
public class ContractModel
{
    /// <summary>
    /// Statuses whose money is treated as not counting; MoneyColor checks this list before anything
    /// else, so such a contract is grey whoever issued or accepted it.
    /// </summary>
    private static readonly EsiSharp.ContractStatus [] ignore = { EsiSharp.ContractStatus.Canceled, EsiSharp.ContractStatus.Rejected, EsiSharp.ContractStatus.Deleted, EsiSharp.ContractStatus.Failed, EsiSharp.ContractStatus.Reversed };
    /// <summary>
    /// Constant text, the same in every instance, for an action cell.
    /// </summary>
    public readonly string OpenInGame = "Open";
    public int ContractId { get; set; }
    public int AcceptorId { get; set; }
    public int AssigneeId { get; set; }
    public EsiSharp.ContractAvailability Availability { get; set; }
    public double? Buyout { get; set; }
    public double? Collateral { get; set; }
    public System.DateTime? DateAccepted { get; set; }
    public System.DateTime? DateCompleted { get; set; }
    public System.DateTime DateExpired { get; set; }
    /// <summary>
    /// Computed from UtcNow on each read, so it changes over time and turns negative once
    /// DateExpired has passed; DateExpired is assumed to be UTC.
    /// </summary>
    public System.TimeSpan ExpiresIn => DateExpired.Subtract(System.DateTime.UtcNow);
    public System.DateTime DateIssued { get; set; }
    public int? DaysToComplete { get; set; }
    public long? EndLocationId { get; set; }
    public bool ForCorporation { get; set; }
    public int IssuerCorporationId { get; set; }
    public int IssuerId { get; set; }
    public double? Price { get; set; }
    public double? Reward { get; set; }
    public long? StartLocationId { get; set; }
    public EsiSharp.ContractStatus Status { get; set; }
    public string Title { get; set; }
    public EsiSharp.ContractType Type { get; set; }
    public double? Volume { get; set; }
    public System.DateTime LastUpdatedInternal { get; set; }
    /// <summary>
    /// Time since LastUpdatedInternal, also measured against UtcNow on every read.
    /// </summary>
    public System.TimeSpan UpdateAge => System.DateTime.UtcNow.Subtract(LastUpdatedInternal);
    /// <summary>
    /// A courier contract reports its Reward; every other type reports Price, and either can be
    /// null.
    /// </summary>
    public double? Amount => (Type == EsiSharp.ContractType.Courier) switch { true => Reward, false => Price };
    public string StartLocInternal { get; internal set; }
    /// <summary>
    /// Shows the resolved location name when one has been set, otherwise the raw location id as
    /// text; EndLoc, IssuerChar, IssuerCorp and Assignee follow the same pattern.
    /// </summary>
    public string StartLoc => StartLocInternal ?? StartLocationId.ToString();
    public int? StartSysId { get; internal set; }
    /// <summary>
    /// A missing start system is looked up as system 0; colour and group come from
    /// SystemSecurityCache and are fetched again on each read.
    /// </summary>
    public System.Drawing.Color StartColor => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(StartSysId ?? 0).SecColor;
    public float StartGroup => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(StartSysId ?? 0).SecGroup;
    public string EndLocInternal { get; internal set; }
    public string EndLoc => EndLocInternal ?? EndLocationId.ToString();
    public int? EndSysId { get; internal set; }
    public System.Drawing.Color EndColor => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(EndSysId ?? 0).SecColor;
    public float EndGroup => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(EndSysId ?? 0).SecGroup;
    /// <summary>
    /// Picks the corporation name or id when ForCorporation is true and the character name or id
    /// when it is false.
    /// </summary>
    public string Issuer => ForCorporation switch { false => this.IssuerCharInternal ?? IssuerId.ToString(), true => this.IssuerCorpInternal ?? IssuerCorporationId.ToString() };
    public string IssuerCharInternal { get; internal set; }
    public string IssuerChar => IssuerCharInternal ?? IssuerId.ToString();
    public string IssuerCorpInternal { get; internal set; }
    public string IssuerCorp => IssuerCorpInternal ?? IssuerCorporationId.ToString();
    public string AssigneeInternal { get; internal set; }
    public string Assignee => AssigneeInternal ?? AssigneeId.ToString();
    public string AcceptorInternal { get; internal set; }
    /// <summary>
    /// Unlike the other fallbacks, an unset acceptor id (zero or less) with no name gives null
    /// instead of "0".
    /// </summary>
    public string Acceptor => AcceptorInternal ?? (AcceptorId <= 0 ? null : AcceptorId.ToString());
    /// <summary>
    /// The issuing party that MoneyColor compares against AssociateId: the corporation id for
    /// corporation contracts, the character id otherwise.
    /// </summary>
    private int RealIssuerId => ForCorporation switch { false => IssuerId, true => IssuerCorporationId };
    public System.Drawing.Color MoneyColor
    {
        // Checks run in a fixed order and the first match wins. For example, with ForCorporation
        // true, IssuerCorporationId 98, AcceptorId 5, AssociateId 98 and Type ItemExchange, the
        // issuer side matches alone and the result is LawnGreen; the same with Type Courier gives
        // Red, because the issuer pays the reward. A contract where both sides equal AssociateId
        // is Brown, and a contract neither side belongs to is DarkGray.
        get
        {
            // Contract is invalid or cancelled (money doesn't count)
            if (System.Linq.Enumerable.Contains(ignore, Status))
                return System.Drawing.Color.DimGray;
            // unrelated to contract
            if (RealIssuerId != AssociateId && AcceptorId != AssociateId)
                return System.Drawing.Color.DarkGray;
            // Money LOST to self
            if (RealIssuerId == AssociateId && AcceptorId == AssociateId)
                return System.Drawing.Color.Brown;
            // Money GAIN from issuing contract
            if (RealIssuerId == AssociateId)
                return Type != EsiSharp.ContractType.Courier ? System.Drawing.Color.LawnGreen : System.Drawing.Color.Red;
            // Gain money by accepting contract
            if (AcceptorId == AssociateId)
                return Type != EsiSharp.ContractType.Courier ? System.Drawing.Color.Red : System.Drawing.Color.LawnGreen;
            return System.Drawing.Color.Blue;
        }
    }
    /// <summary>
    /// The id whose point of view MoneyColor takes; it has to be set before the colour means
    /// anything, and it starts at 0.
    /// </summary>
    public int AssociateId { get; internal set; }
}
public class ContractPivotModel
{
    internal long Id;
    public int SecondaryId;
    internal int TertiaryId;
    internal double Price;
    internal double Volume;
    internal long Quantity;
    internal decimal PriceX;
    internal string Name;
    internal int TypeGroupId;
}
public class CorpHistoryModel
{
    public int RecordId { get; internal set; }
    public int CorporationId { get; internal set; }
    public string Corporation { get; internal set; }
    public System.DateTime StartDate { get; internal set; }
    public System.Nullable<bool> IsDeleted { get; internal set; }
}
internal class CorporationRolesModel
{
    public EsiSharp.Roles Roles { get; set; }
    public EsiSharp.Roles RolesAtHQ { get; set; }
    public EsiSharp.Roles RolesAtBase { get; set; }
    public EsiSharp.Roles RolesAtOther { get; set; }
}
/// <summary>
/// Sorts by Region text, then by SystemName within the same region; a null other counts as smaller,
/// so it sorts first.
/// </summary>
public class CostIndexModel : System.IComparable<CostIndexModel>
{
    internal System.Drawing.Image Icon;
    internal bool HasIcon = true;
    /// <summary>
    /// Starts at -1 and HasIcon starts true, so a new row has no icon index assigned yet.
    /// </summary>
    internal int IconIndex = -1;
    public int SystemId { get; set; }
    public int RegionId;
    public System.Nullable<float> TaxManufacturing;
    public System.Nullable<float> TaxResearchTE;
    public System.Nullable<float> TaxResearchME;
    public System.Nullable<float> TaxCopying;
    public System.Nullable<float> TaxInvention;
    public System.Nullable<float> TaxReaction;
    public System.Nullable<byte> FwLevel;
    public string Region;
    /// <summary>
    /// Multiplies the level by 0.1, so level 3 gives about 0.3; a null level gives null, not zero.
    /// </summary>
    public System.Nullable<float> FWBonus => FwLevel switch { not null => FwLevel * 0.1f, null => null };
    public string SystemName { get; set; }
    public System.Drawing.Color SecurityColor => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
    /// <summary>
    /// Negative system ids return -1 without a cache lookup, while SecurityColor above looks up
    /// every id, negatives included.
    /// </summary>
    public float SecurityGroup => (SystemId < 0) switch { true => -1f, false => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup };
    /// <summary>
    /// Example: regions "A" and "B" compare by region alone; two rows in region "A" fall through to
    /// comparing their system names.
    /// </summary>
    public int CompareTo(CostIndexModel other) => (other == null) switch { true => 1, false => (!(Region.CompareTo(other.Region) == 0)) switch { true => Region.CompareTo(other.Region), false => SystemName.CompareTo(other.SystemName) } };
}
internal class EGKey
{
    public int Version;
    public int CharacterId = 0;
    public string TypeText;
    public GalraTec.Core.Subscription.LicenseTypes LicenseType;
    public System.DateTime Date;
    public double Amount = 0.0;
    public AccountTransactionType AccountTransType;

    /// <summary>
    /// Returns null rather than throwing for a wrong prefix, an unknown version, an unparsable
    /// date, or any exception inside the version switch, such as too few parts, a bad number or an
    /// unknown claim type. Those exceptions are logged before null is returned.
    /// </summary>
    public static EGKey? Parse(string licenseString)
    {
        // The split sits outside the try, so only the parsing below it is covered by the catch; an
        // empty string splits to one empty part and fails the prefix check.
        string [] parts = licenseString.Split(':');
        if (!parts [0].StartsWith ( 'v'))
            return null;
        // The text after the leading 'v' must be an integer: "v2" gives version 2, while a bare
        // "v" or "vx" returns null.
        if (!int.TryParse(parts [0].Substring(1), out int version))
            return null;
        // The version is stored before its fields are parsed, and the fields that follow depend on
        // it.
        EGKey key = new EGKey { Version = version };
        try
        {
            switch (version)
            {
                case 1:
                    // Version 1 layout: version, character id, license text, then a day-month-year
                    // date; parts beyond index 3 are ignored.
                    key.CharacterId = int.Parse(parts [1]);
                    key.TypeText = parts [2];
                    // Exact, case-sensitive match: "PRO" and "STD" map to license levels, and any
                    // other text gives None rather than failing.
                    key.LicenseType = key.TypeText switch { "PRO" => GalraTec.Core.Subscription.LicenseTypes.Industrialist, "STD" => GalraTec.Core.Subscription.LicenseTypes.Standard, _ => GalraTec.Core.Subscription.LicenseTypes.None };
                    // The date is read as UTC and kept in UTC; a date in the wrong format returns
                    // null without logging.
                    if (!System.DateTime.TryParseExact(parts [3], "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out System.DateTime asDT))
                        return null;
                    key.Date = asDT;
                    break;
                // Version 2 carries a claim, not a license, so LicenseType is always None and the
                // transaction type and amount are filled in instead.
                case 2:
                    key.LicenseType = GalraTec.Core.Subscription.LicenseTypes.None;
                    key.CharacterId = int.Parse(parts [1]);
                    key.TypeText = parts [2];
                    // An unknown claim text throws here; the catch below logs it and returns null,
                    // so callers see the same null as for any other bad key.
                    key.AccountTransType = key.TypeText switch { "DEPOSIT" => AccountTransactionType.RedeemDepositToken, "VOUCHER" => AccountTransactionType.RedeemGiftVoucher, "INCENTIVE_PRG" => AccountTransactionType.RedeemIncentiveKickBack, _ => throw new System.IO.InvalidDataException ("Unrecognized claim type '" + key.TypeText + "'") };
                    // The invariant culture makes the decimal point a period whatever the machine
                    // locale is.
                    key.Amount = double.Parse(parts [3], System.Globalization.CultureInfo.InvariantCulture);
                    // Timestamp parts are separated by hyphens, with a literal T between date and
                    // time, and are treated as UTC.
                    if (!System.DateTime.TryParseExact(parts [4], "yyyy-MM-ddTHH-mm-ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out System.DateTime asDT2))
                        return null;
                    key.Date = asDT2;
                    break;
                default:
                    return null;
            }
        }
        catch (System.Exception e) { CoreState.Get.Logger.Error("Unable to parse egkey", e); return null; }
        // Reached only when every field for the version parsed; each successful case leaves the
        // switch with break.
        return key;
    }
}
public class FacilityModel
{
    internal System.Drawing.Image Icon;
    internal bool HasIcon = true;
    internal int IconIndex = -1;
    public long FacilityId;
    public int OwnerId;
    public int SystemId;
    public int RegionId;
    public System.Nullable<float> Tax;
    public bool Gone;
    public string Owner;
    public string Region;
    public string SystemName;
    public System.Drawing.Color SecurityColor => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
    public float SecurityGroup => GalraTec.Core.Cache.SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
    public int TypeId;
    public string TypeName;
    public string FacilityName;
    /// <summary>
    /// Facility ids below this fixed threshold count as NPC facilities; the test uses the id alone.
    /// </summary>
    internal bool IsNpcFacility => FacilityId < 1000000000;
    public System.Collections.Generic.List<RigBonusModel> BonusGroups;
    /// <summary>
    /// One fitting entry per slot, since the dictionary key is the slot.
    /// </summary>
    public System.Collections.Generic.Dictionary<FittingSlot, StructureFittingModel> StructureFitting;
    public override string ToString() => FacilityName;
}
public class RigBonusModel
{
    public ManufacturingGroupsEnum Group;
    public decimal? TE;
    public decimal? ME;
    public decimal? CostBonus;
}
public class StructureFittingModel
{
    public FittingSlot Slot;
    public int? ModuleTypeId;
    private string _module;
    /// <summary>
    /// An unset module reads as "(empty)" for display; setting null brings that text back, and
    /// ModuleTypeId is not involved.
    /// </summary>
    public string Module { get => _module ?? "(empty)"; set => _module = value; }
}
/// <summary>
/// Fields start at 0 or null, so a lookup that finds nothing still returns an object that can be
/// read.
/// </summary>
public class GroupInfo
{
    public int GroupId = 0;
    public string GroupName = null;
    public int CategoryId = 0;
    public string CategoryName = null;
}
internal class GroupModel
{
    /// <summary>
    /// Primary key
    /// </summary>
    public int GroupId { get; set; }

    /// <summary>
    /// FK to <see cref="GalraTec.Core.Models.CategoryModel.CategoryId" />
    /// </summary>
    public int CategoryId { get; set; }

    /// <summary>
    /// Name has no default, so it is null until set.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// 1 = show in market
    /// </summary>
    public bool Published { get; set; }

    /// <summary>
    /// 1 = Can anchor such a structure in space
    /// </summary>
    public bool? Anchorable { get; set; }

    public bool? Anchored { get; set; }

    /// <summary>
    /// Probably <i>Anchorable</i> but not in single quantity,
    /// would mean <b>Non-singleton flag</b> in inventory
    /// </summary>

    public bool? FittableNonSingleton { get; set; }
    public bool? UseBasePrice { get; set; }
    public int? IconId { get; set; }
    /// <summary>
    /// Navigation reference to the group's category; it is not filled from CategoryId here, so it
    /// is null unless assigned.
    /// </summary>
    public CategoryModel Category { get; set; }
}

internal sealed class IndustryActivityName
{
    public readonly string Name;
    public readonly string Description;
    public IndustryActivityName(string name, string description)
    {
        Name = name;
        Description = description;
    }
}
internal static class Industry
{
    /// <summary>
    /// Fixed table built once per process with six activities; reading an activity type missing
    /// from it through the indexer throws KeyNotFoundException, so TryGetValue is the choice for
    /// unknown types.
    /// </summary>
    public static readonly System.Collections.Generic.Dictionary<IndustryActivityType, IndustryActivityName> ActivityNames = new System.Collections.Generic.Dictionary<IndustryActivityType, IndustryActivityName>
    {
        { IndustryActivityType.Manufacturing, new IndustryActivityName("Manufacturing", "Manufacturing of things") },
        { IndustryActivityType.Research_TE, new IndustryActivityName("Time Efficiency Research", "Researching time efficiency") },
        { IndustryActivityType.Research_ME, new IndustryActivityName("Material Efficiency Research", "Researching material efficiency") },
        { IndustryActivityType.Copying, new IndustryActivityName("Copying", "Making blueprint copies") },
        { IndustryActivityType.Invention, new IndustryActivityName("Invention", "Invent T2 blueprints") },
        { IndustryActivityType.Reaction, new IndustryActivityName("Reactions", "Combine ingredients to create advanced components") }
    };
}
public class IndustryCustomPriceModel
{
    public int ProductId;
    public System.Nullable<double> BuyPrice;
    public System.Nullable<double> SellPrice;
    public string Name;
    public string Group;
    public string Category;
    /// <summary>
    /// Constant text, the same in every instance, for an action cell, as with
    /// ContractModel.OpenInGame.
    /// </summary>
    public readonly string Remove = "Remove";
    public System.Nullable<MetaGroupEnum> MetaGroup;
    public System.Nullable<int> MarketGroupId;
    /// <summary>
    /// GroupId and CategoryId are internal, so only this assembly can read or set them, while the
    /// names and meta group stay public.
    /// </summary>
    internal System.Nullable<int> GroupId;
    internal int CategoryId;
}
#pragma warning restore
