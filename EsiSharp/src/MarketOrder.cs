/*
 * Holds the shapes System.Text.Json fills from ESI's market, wallet and loyalty answers: orders,
 * daily history, prices, transactions, journal entries, loyalty point balances and loyalty store
 * offers with their required items. Each JSON key is mapped by JsonPropertyName, and several
 * properties carry names that differ from their key. MarketOrder also holds RangeValueToString, a
 * fixed table from each of the twelve RangeEnum values it lists to display text. Its indexer
 * throws KeyNotFoundException for a range not in the table, so TryGetValue is the form that can't
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// A market order of a character, corporation, region or structure. Fields a listing doesn't carry
/// stay null.
/// </summary>
public class MarketOrder
{
    /// <summary>
    /// Text shown for each order range.
    /// </summary>
    public static readonly Dictionary<RangeEnum, string> RangeValueToString = new()
    {
        { RangeEnum.Station, "Station" },
        { RangeEnum.SolarSystem, "Solar System" },
        { RangeEnum.Jumps1, "1 Jump" },
        { RangeEnum.Jumps2, "2 Jumps" },
        { RangeEnum.Jumps3, "3 Jumps" },
        { RangeEnum.Jumps4, "4 Jumps" },
        { RangeEnum.Jumps5, "5 Jumps" },
        { RangeEnum.Jumps10, "10 Jumps" },
        { RangeEnum.Jumps20, "20 Jumps" },
        { RangeEnum.Jumps30, "30 Jumps" },
        { RangeEnum.Jumps40, "40 Jumps" },
        { RangeEnum.Region, "Region" }
    };

    /// <summary>
    /// Long, as are LocationId and the transaction and journal ids, while TypeId stays int.
    /// </summary>
    [JsonPropertyName("order_id")]
    public long OrderId { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("location_id")]
    public long LocationId { get; set; }
    [JsonPropertyName("system_id")]
    public int? SystemId { get; set; }
    [JsonPropertyName("region_id")]
    public int? RegionId { get; set; }
    /// <summary>
    /// A nullable bool, so it has three states: true, false, or null when this listing does not
    /// give it.
    /// </summary>
    [JsonPropertyName("is_buy_order")]
    public bool? IsBuyOrder { get; set; }
    [JsonPropertyName("issued")]
    public DateTime Issued { get; set; }
    [JsonPropertyName("duration")]
    public int Duration { get; set; }
    /// <summary>
    /// Also the key into RangeValueToString: Jumps5 gives "5 Jumps" and Region gives "Region".
    /// </summary>
    [JsonPropertyName("range")]
    public RangeEnum Range { get; set; }
    [JsonPropertyName("price")]
    public double Price { get; set; }
    [JsonPropertyName("min_volume")]
    public int? MinVolume { get; set; }
    /// <summary>
    /// Both are int and not nullable, so a missing key reads as 0.
    /// </summary>
    [JsonPropertyName("volume_total")]
    public int VolumeTotal { get; set; }
    [JsonPropertyName("volume_remain")]
    public int VolumeRemain { get; set; }
    [JsonPropertyName("escrow")]
    public double? Escrow { get; set; }
    [JsonPropertyName("is_corporation")]
    public bool? IsCorporation { get; set; }
    [JsonPropertyName("issued_by")]
    public int? IssuedBy { get; set; }
    [JsonPropertyName("wallet_division")]
    public int? WalletDivision { get; set; }
    /// <summary>
    /// A nullable enum that is null when the listing has no state key, unlike Range, which falls
    /// back to its enum's default.
    /// </summary>
    [JsonPropertyName("state")]
    public OrderState? State { get; set; }
}

/// <summary>
/// One day of a type's market history in a region.
/// </summary>
public class MarketStatisticsEntry
{
    [JsonPropertyName("date")]
    public DateTime Date { get; set; }
    [JsonPropertyName("average")]
    public double Average { get; set; }
    [JsonPropertyName("highest")]
    public double Highest { get; set; }
    [JsonPropertyName("lowest")]
    public double Lowest { get; set; }
    /// <summary>
    /// Counts are long here, while MarketOrder's volumes are int.
    /// </summary>
    [JsonPropertyName("order_count")]
    public long OrderCount { get; set; }
    [JsonPropertyName("volume")]
    public long Volume { get; set; }
}

public class MarketPrice
{
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    /// <summary>
    /// Both prices may be absent for a type, and then they stay null.
    /// </summary>
    [JsonPropertyName("average_price")]
    public double? AveragePrice { get; set; }
    [JsonPropertyName("adjusted_price")]
    public double? AdjustedPrice { get; set; }
}

public class MarketTransaction
{
    [JsonPropertyName("transaction_id")]
    public long TransactionId { get; set; }
    [JsonPropertyName("date")]
    public DateTime Date { get; set; }
    [JsonPropertyName("location_id")]
    public long LocationId { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    [JsonPropertyName("unit_price")]
    public double UnitPrice { get; set; }
    [JsonPropertyName("client_id")]
    public int ClientId { get; set; }
    [JsonPropertyName("is_buy")]
    public bool IsBuy { get; set; }
    [JsonPropertyName("is_personal")]
    public bool? IsPersonal { get; set; }
    /// <summary>
    /// Long, the same type as JournalEntry.JournalId.
    /// </summary>
    [JsonPropertyName("journal_ref_id")]
    public long JournalRefId { get; set; }
}

/// <summary>
/// A wallet journal entry.
/// </summary>
public class JournalEntry
{
    /// <summary>
    /// The JSON key is id, but the property is JournalId.
    /// </summary>
    [JsonPropertyName("id")]
    public long JournalId { get; set; }
    [JsonPropertyName("date")]
    public DateTime Date { get; set; }
    /// <summary>
    /// Reads the ref_type key into the TransactionType enum.
    /// </summary>
    [JsonPropertyName("ref_type")]
    public TransactionType TransactionType { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; }
    [JsonPropertyName("amount")]
    public double? Amount { get; set; }
    [JsonPropertyName("balance")]
    public double? Balance { get; set; }
    [JsonPropertyName("reason")]
    public string Reason { get; set; }
    [JsonPropertyName("context_id")]
    public long? ContextId { get; set; }
    /// <summary>
    /// Reads the context_id_type key; being nullable, it stays null when the entry has no such key.
    /// </summary>
    [JsonPropertyName("context_id_type")]
    public JournalContextType? ContextType { get; set; }
    [JsonPropertyName("first_party_id")]
    public int? FirstPartyId { get; set; }
    [JsonPropertyName("second_party_id")]
    public int? SecondPartyId { get; set; }
    [JsonPropertyName("tax")]
    public double? Tax { get; set; }
    [JsonPropertyName("tax_receiver_id")]
    public int? TaxReceiverId { get; set; }
}

public class LoyaltyPoints
{
    [JsonPropertyName("corporation_id")]
    public int CorporationId { get; set; }
    /// <summary>
    /// Reads the loyalty_points key.
    /// </summary>
    [JsonPropertyName("loyalty_points")]
    public int Points { get; set; }
}

public class LoyaltyOffer
{
    [JsonPropertyName("offer_id")]
    public int OfferId { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    [JsonPropertyName("lp_cost")]
    public int LpCost { get; set; }
    /// <summary>
    /// IskCost is long, while LpCost and AkCost are int.
    /// </summary>
    [JsonPropertyName("isk_cost")]
    public long IskCost { get; set; }
    [JsonPropertyName("ak_cost")]
    public int? AkCost { get; set; }
    /// <summary>
    /// Each item is a LoyaltyOfferRequiredItem with its type and quantity, and the list is null
    /// when the key is absent.
    /// </summary>
    [JsonPropertyName("required_items")]
    public List<LoyaltyOfferRequiredItem> RequiredItems { get; set; }
}

public class LoyaltyOfferRequiredItem
{
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
}
