/*
 * Holds region records in two layouts. RegionYaml keeps its bounds as center, min and max arrays,
 * with numeric name and description IDs. RegionYaml_New uses a PositionYaml_New and localized
 * text, and lists its constellation IDs.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a region definition from a regions.yaml file.
/// </summary>
internal class RegionYaml
{
    public double[]? center { get; set; }
    public int? descriptionID { get; set; }
    public int? factionID { get; set; }
    public double[]? max { get; set; }
    public double[]? min { get; set; }
    public int? nameID { get; set; }
    public int? nebula { get; set; }
    public int regionID { get; set; }
    public int? wormholeClassID { get; set; }
}

internal class RegionYaml_New
{
    public List<int>? constellationIDs;
    public LanguageTextYaml? description;
    public LanguageTextYaml? name;
    public int factionID;
    public PositionYaml_New? position;
    public int? wormholeClassID;
    /// <summary>
    /// Non-nullable, unlike the nullable nebula in RegionYaml, so a region with no nebula reads as
    /// 0.
    /// </summary>
    public int nebulaID;
}
