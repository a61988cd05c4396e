/*
 * Holds bloodline records in two key layouts with identical field types: BloodlineYaml names its
 * localized text nameID and descriptionID, and BloodlineYaml_New names it name and description.
 * The five attributes are bytes, so each holds 0 to 255. shipTypeID and iconID are nullable, so an
 * absent value stays null rather than 0.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a bloodline definition from a bloodlines.yaml file.
/// </summary>
internal class BloodlineYaml
{
    public LanguageTextYaml? nameID { get; set; }
    public LanguageTextYaml? descriptionID { get; set; }
    public int raceID { get; set; }
    public int corporationID { get; set; }
    public byte charisma { get; set; }
    public byte intelligence { get; set; }
    public byte memory { get; set; }
    public byte perception { get; set; }
    public byte willpower { get; set; }
    public int? shipTypeID { get; set; }
    public int? iconID { get; set; }
}

internal class BloodlineYaml_New
{
    public LanguageTextYaml? name { get; set; }
    public LanguageTextYaml? description { get; set; }
    public int raceID { get; set; }
    public int corporationID { get; set; }
    public byte charisma { get; set; }
    public byte intelligence { get; set; }
    public byte memory { get; set; }
    public byte perception { get; set; }
    public byte willpower { get; set; }
    public int? shipTypeID { get; set; }
    public int? iconID { get; set; }
}
