/*
 * JSON records for asset data. AssetName pairs an item ID with its name, and Asset holds one
 * item's location, flag, type and quantity. Each JsonPropertyName attribute maps a snake_case key
 * to its property.
 */
using System.Text.Json.Serialization;

namespace EsiSharp;

public class AssetName
{
    /// <summary>
    /// Unique ID for the item.
    /// </summary>
    [JsonPropertyName("item_id")]
    public long ItemId { get; set; }

    /// <summary>
    /// Name of the item.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }
}

public class Asset
{
    /// <summary>
    /// This flag is nullable, so a missing key leaves it null rather than false.
    /// </summary>
    [JsonPropertyName("is_blueprint_copy")]
    public bool? IsBlueprintCopy { get; set; }
    [JsonPropertyName("is_singleton")]
    public bool IsSingleton { get; set; }
    [JsonPropertyName("item_id")]
    public long ItemId { get; set; }
    [JsonPropertyName("location_flag")]
    public LocationFlag LocationFlag { get; set; }
    /// <summary>
    /// A long ID, like ItemId, so values beyond the int range fit.
    /// </summary>
    [JsonPropertyName("location_id")]
    public long LocationId { get; set; }
    [JsonPropertyName("location_type")]
    public LocationType LocationType { get; set; }
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
}
