using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// A bloodline belongs to one race through RaceId. ShipTypeId is nullable, so an absent default
/// ship reads as null.
/// </summary>
public class Bloodline
{
    /// <summary>
    /// Unique ID for the bloodline.
    /// </summary>
    [JsonPropertyName("bloodline_id")]
    public int BloodlineId { get; set; }

    /// <summary>
    /// Name of the bloodline.
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Description of the bloodline.
    /// </summary>
    [JsonPropertyName("description")]
    public string Description { get; set; }

    /// <summary>
    /// Race this bloodline is a part of.
    /// </summary>
    [JsonPropertyName("race_id")]
    public int RaceId { get; set; }

    /// <summary>
    /// The corporation ID that represents this bloodline.
    /// </summary>
    [JsonPropertyName("corporation_id")]
    public int CorporationId { get; set; }

    /// <summary>
    /// Modifier given to charisma attribute. Can be 1,2, or 3.
    /// </summary>
    [JsonPropertyName("charisma")]
    public byte Charisma { get; set; }

    /// <summary>
    /// Modifier given to Intelligence attribute. Can be 1,2, or 3.
    /// </summary>
    [JsonPropertyName("intelligence")]
    public byte Intelligence { get; set; }

    /// <summary>
    /// Modifier given to Memory attribute. Can be 1,2, or 3.
    /// </summary>
    [JsonPropertyName("memory")]
    public byte Memory { get; set; }

    /// <summary>
    /// Modifier given to Perception attribute. Can be 1,2, or 3.
    /// </summary>
    [JsonPropertyName("perception")]
    public byte Perception { get; set; }

    /// <summary>
    /// Modifier given to Willpower attribute. Can be 1,2, or 3.
    /// </summary>
    [JsonPropertyName("willpower")]
    public byte Willpower { get; set; }

    /// <summary>
    /// ID for the ship type this bloodline uses by default.
    /// </summary>
    [JsonPropertyName("ship_type_id")]
    public int? ShipTypeId { get; set; }
}
