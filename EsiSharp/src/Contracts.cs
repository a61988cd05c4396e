/*
 * Data classes that System.Text.Json fills from ESI contract answers, through JsonPropertyName for
 * the field names and ApiBase.JsonOptions for the enums. Contract and ContractItem serve the
 * character and corporation lists, and ContractPublic and ContractRecordPublic serve the public
 * ones. The public ones carry fewer fields: no status, availability, acceptor, assignee or
 * accepted and completed dates. Their items lack is_singleton and raw_quantity but add blueprint
 * details. A non-nullable enum falls to its 0 member when its field is missing.
 */
using System;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// A character's or corporation's contract.
/// </summary>
public class Contract
{
    [JsonPropertyName("contract_id")]
    public int ContractId { get; set; }
    [JsonPropertyName("issuer_id")]
    public int IssuerId { get; set; }
    [JsonPropertyName("issuer_corporation_id")]
    public int IssuerCorporationId { get; set; }
    [JsonPropertyName("for_corporation")]
    public bool ForCorporation { get; set; }
    /// <summary>
    /// Timestamps ending in Z deserialize with DateTimeKind.Utc.
    /// </summary>
    [JsonPropertyName("date_issued")]
    public DateTime DateIssued { get; set; }
    [JsonPropertyName("date_expired")]
    public DateTime DateExpired { get; set; }
    /// <summary>
    /// A missing type reads as Unknown (0), a missing availability as Public and a missing status
    /// as Outstanding, the 0 member of each.
    /// </summary>
    [JsonPropertyName("type")]
    public ContractType Type { get; set; }
    [JsonPropertyName("availability")]
    public ContractAvailability Availability { get; set; }
    /// <summary>
    /// The string cancelled maps to Canceled through its EnumMember value.
    /// </summary>
    [JsonPropertyName("status")]
    public ContractStatus Status { get; set; }
    /// <summary>
    /// These are int, not nullable, so an absent acceptor or assignee reads as 0.
    /// </summary>
    [JsonPropertyName("acceptor_id")]
    public int AcceptorId { get; set; }
    [JsonPropertyName("assignee_id")]
    public int AssigneeId { get; set; }
    [JsonPropertyName("title")]
    public string Title { get; set; }
    /// <summary>
    /// The money and volume fields are nullable doubles and read as null when the answer leaves
    /// them out.
    /// </summary>
    [JsonPropertyName("price")]
    public double? Price { get; set; }
    [JsonPropertyName("volume")]
    public double? Volume { get; set; }
    [JsonPropertyName("collateral")]
    public double? Collateral { get; set; }
    [JsonPropertyName("reward")]
    public double? Reward { get; set; }
    [JsonPropertyName("buyout")]
    public double? Buyout { get; set; }
    [JsonPropertyName("days_to_complete")]
    public int? DaysToComplete { get; set; }
    /// <summary>
    /// Location ids are longs, nullable for answers that lack them.
    /// </summary>
    [JsonPropertyName("start_location_id")]
    public long? StartLocationId { get; set; }
    [JsonPropertyName("end_location_id")]
    public long? EndLocationId { get; set; }
    [JsonPropertyName("date_accepted")]
    public DateTime? DateAccepted { get; set; }
    [JsonPropertyName("date_completed")]
    public DateTime? DateCompleted { get; set; }
}

/// <summary>
/// A public contract of a region.
/// </summary>
public class ContractPublic
{
    /// <summary>
    /// Uses the same field names as Contract, so a JSON field maps to the same property in both
    /// classes.
    /// </summary>
    [JsonPropertyName("contract_id")]
    public int ContractId { get; set; }
    [JsonPropertyName("issuer_id")]
    public int IssuerId { get; set; }
    [JsonPropertyName("issuer_corporation_id")]
    public int IssuerCorporationId { get; set; }
    [JsonPropertyName("for_corporation")]
    public bool ForCorporation { get; set; }
    [JsonPropertyName("date_issued")]
    public DateTime DateIssued { get; set; }
    [JsonPropertyName("date_expired")]
    public DateTime DateExpired { get; set; }
    [JsonPropertyName("type")]
    public ContractType Type { get; set; }
    [JsonPropertyName("title")]
    public string Title { get; set; }
    [JsonPropertyName("price")]
    public double? Price { get; set; }
    [JsonPropertyName("volume")]
    public double? Volume { get; set; }
    [JsonPropertyName("collateral")]
    public double? Collateral { get; set; }
    [JsonPropertyName("reward")]
    public double? Reward { get; set; }
    [JsonPropertyName("buyout")]
    public double? Buyout { get; set; }
    [JsonPropertyName("days_to_complete")]
    public int? DaysToComplete { get; set; }
    [JsonPropertyName("start_location_id")]
    public long? StartLocationId { get; set; }
    [JsonPropertyName("end_location_id")]
    public long? EndLocationId { get; set; }
}

/// <summary>
/// An item of a character's or corporation's contract.
/// </summary>
public class ContractItem
{
    [JsonPropertyName("record_id")]
    public long RecordId { get; set; }
    [JsonPropertyName("is_included")]
    public bool IsIncluded { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("is_singleton")]
    public bool IsSingleton { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    /// <summary>
    /// Quantity always gets a value (0 if absent), while RawQuantity is null when the answer omits
    /// raw_quantity.
    /// </summary>
    [JsonPropertyName("raw_quantity")]
    public int? RawQuantity { get; set; }
}

/// <summary>
/// An item of a public contract.
/// </summary>
public class ContractRecordPublic
{
    [JsonPropertyName("record_id")]
    public long RecordId { get; set; }
    [JsonPropertyName("is_included")]
    public bool IsIncluded { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    [JsonPropertyName("item_id")]
    public long? ItemId { get; set; }
    /// <summary>
    /// The blueprint fields are nullable, so an item given without them keeps null in each.
    /// </summary>
    [JsonPropertyName("is_blueprint_copy")]
    public bool? IsBlueprintCopy { get; set; }
    [JsonPropertyName("runs")]
    public int? Runs { get; set; }
    [JsonPropertyName("material_efficiency")]
    public int? MaterialEfficiency { get; set; }
    [JsonPropertyName("time_efficiency")]
    public int? TimeEfficiency { get; set; }
}
