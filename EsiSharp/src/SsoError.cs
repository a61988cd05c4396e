using EsiSharp;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// Adds the SSO error_description field to the fields inherited from EsiError.
/// </summary>
public class SsoError : EsiError
{
    /// <summary>
    /// ESI error description.
    /// </summary>
    [JsonPropertyName("error_description")]
    public string Description { get; set; }
}
