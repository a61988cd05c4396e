/*
 * Data classes for the public corporation sheet and the wallet division balances, filled by
 * System.Text.Json through JsonPropertyName; the fields an answer may omit are nullable.
 */
using System;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// Public corporation sheet. CorporationId is not in the answer; GalraTec fills it in.
/// </summary>
public class Corporation
{
    /// <summary>
    /// Not mapped to any field, so it stays 0 after deserialization.
    /// </summary>
    public int CorporationId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("ticker")]
    public string Ticker { get; set; }
    [JsonPropertyName("ceo_id")]
    public int CeoId { get; set; }
    [JsonPropertyName("creator_id")]
    public int CreatorId { get; set; }
    /// <summary>
    /// Reads as null when date_founded is missing.
    /// </summary>
    [JsonPropertyName("date_founded")]
    public DateTime? DateFounded { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; }
    [JsonPropertyName("faction_id")]
    public int? FactionId { get; set; }
    [JsonPropertyName("alliance_id")]
    public int? AllianceId { get; set; }
    [JsonPropertyName("home_station_id")]
    public int? HomeStationId { get; set; }
    /// <summary>
    /// MemberCount and TaxRate are not nullable, so when absent they read as 0, the same as a real
    /// zero.
    /// </summary>
    [JsonPropertyName("member_count")]
    public int MemberCount { get; set; }
    [JsonPropertyName("shares")]
    public long? Shares { get; set; }
    [JsonPropertyName("tax_rate")]
    public float TaxRate { get; set; }
    [JsonPropertyName("url")]
    public string Url { get; set; }
    [JsonPropertyName("war_eligible")]
    public bool? WarEligible { get; set; }
}

/// <summary>
/// Balance of one corporation wallet division (1 to 7).
/// </summary>
public class CorporationWallet
{
    /// <summary>
    /// A division number outside the byte range makes the whole deserialization throw.
    /// </summary>
    [JsonPropertyName("division")]
    public byte Division { get; set; }
    [JsonPropertyName("balance")]
    public double Balance { get; set; }
}
