/*
 * Maps one inventory category from JSON: its ID, name and published flag.
 */
using System.Text.Json.Serialization;

namespace EsiSharp;

public class Category
{
    [JsonPropertyName("category_id")]
    public int CategoryId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("published")]
    public bool Published { get; set; }
}
