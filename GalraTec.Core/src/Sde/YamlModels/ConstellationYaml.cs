/*
 * Holds constellation records in two layouts. ConstellationYaml keeps its bounds as center, min
 * and max arrays and uses a numeric nameID. ConstellationYaml_New uses a PositionYaml_New and
 * localized name, and lists its solar system IDs and parent regionID.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a constellation definition from a constellations.yaml file.
/// </summary>
internal class ConstellationYaml
{
    public double[]? center { get; set; }
    public int constellationID { get; set; }
    public int? factionID { get; set; }
    public double[]? max { get; set; }
    public double[]? min { get; set; }
    public int? nameID { get; set; }
    public float? radius { get; set; }
    public int? wormholeClassID { get; set; }
}

internal class ConstellationYaml_New
{
    public List<int>? solarSystemIDs;
    public LanguageTextYaml? name;
    /// <summary>
    /// Non-nullable here, unlike ConstellationYaml.factionID, so a constellation with no faction
    /// reads as 0.
    /// </summary>
    public int factionID;
    public PositionYaml_New? position;
    public int regionID;
    public int? wormholeClassID;
}
