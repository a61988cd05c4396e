/*
 * Holds race records in two layouts that differ only in text key names, nameID and descriptionID
 * versus name and description. skills maps one int to another and is null when the race lists
 * none.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a race definition from a races.yaml file.
/// </summary>
internal class RaceYaml
{
    public LanguageTextYaml? nameID { get; set; }
    public LanguageTextYaml? descriptionID { get; set; }
    public int? iconID { get; set; }
    public int? shipTypeID { get; set; }
    public Dictionary<int, int>? skills { get; set; }
}

internal class RaceYaml_New
{
    public LanguageTextYaml? name { get; set; }
    public LanguageTextYaml? description { get; set; }
    public int? iconID { get; set; }
    public int? shipTypeID { get; set; }
    public Dictionary<int, int>? skills { get; set; }
}
