using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// Quantity marks originals (-1) and copies (-2). Runs is a plain int, so when the field is absent
/// it reads 0 rather than null.
/// </summary>
public class Blueprint
{
    /// <summary>
    /// Unique ID for the blueprint.
    /// </summary>
    [JsonPropertyName("item_id")]
    public long ItemId { get; set; }
    /// <summary>
    /// Blueprint type_id
    /// </summary>
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    /// <summary>
    /// Reference to the location of the blueprint.
    /// </summary>
    [JsonPropertyName("location_id")]
    public long LocationId { get; set; }
    /// <summary>
    /// Type of the location_id
    /// </summary>
    [JsonPropertyName("location_flag")]
    public LocationFlag LocationFlag { get; set; }
    /// <summary>
    /// A range of numbers with a minimum of -2 and no maximum value where -1 is an original and -2 is a copy.
    /// </summary>
    [JsonPropertyName("quantity")]
    public int Quantity { get; set; }
    /// <summary>
    /// Only returned for blueprint copies
    /// </summary>
    [JsonPropertyName("runs")]
    public int Runs { get; set; }
    /// <summary>
    /// Material Efficiency Level of the blueprint.
    /// </summary>
    [JsonPropertyName("material_efficiency")]
    public byte MaterialEfficiency { get; set; }
    /// <summary>
    /// Time Efficiency Level of the blueprint
    /// </summary>
    [JsonPropertyName("time_efficiency")]
    public byte TimeEfficiency { get; set; }
}
