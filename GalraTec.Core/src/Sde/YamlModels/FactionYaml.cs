/*
 * Holds faction records in two layouts with the same field types. FactionYaml names its localized
 * text nameID, descriptionID and shortDescriptionID, and FactionYaml_New names it name,
 * description and shortDescription. Every ID field is non-nullable, so a missing corporation,
 * militia corporation, icon or home system reads as 0.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a faction definition from a factions.yaml file.
/// </summary>
internal class FactionYaml
{
    public int corporationID { get; set; }
    public LanguageTextYaml? descriptionID { get; set; }
    public int iconID { get; set; }
    /// <summary>
    /// Null when no member races are listed; otherwise it is a list of race IDs, and nothing here
    /// filters out duplicates.
    /// </summary>
    public List<int>? memberRaces { get; set; }
    public int militiaCorporationID { get; set; }
    public LanguageTextYaml? nameID { get; set; }
    public LanguageTextYaml? shortDescriptionID { get; set; }
    public float sizeFactor { get; set; }
    public int solarSystemID { get; set; }
    public bool uniqueName { get; set; }
    public string? flatLogo { get; set; }
    public string? flatLogoWithName { get; set; }
}

internal class FactionYaml_New
{
    public int corporationID { get; set; }
    public LanguageTextYaml? description { get; set; }
    public int iconID { get; set; }
    public List<int>? memberRaces { get; set; }
    public int militiaCorporationID { get; set; }
    public LanguageTextYaml? name { get; set; }
    public LanguageTextYaml? shortDescription { get; set; }
    public float sizeFactor { get; set; }
    public int solarSystemID { get; set; }
    public bool uniqueName { get; set; }
    public string? flatLogo { get; set; }
    public string? flatLogoWithName { get; set; }
}
