/*
 * Holds solar system records in two shapes. SolarSystemYaml nests its planets, star, stargates and
 * secondary sun, and marks most values nullable. SolarSystemYaml_New refers to planets, star and
 * stargates by ID, adds constellationID and regionID, and carries a 2D position alongside the 3D
 * one. In the flat shape most flags are plain bools, so an absent flag reads as false.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a solar system definition from a solarSystems.yaml file.
/// </summary>
internal class SolarSystemYaml
{
    public bool? border { get; set; }
    public double[]? center { get; set; }
    public bool? corridor { get; set; }
    public int? descriptionID { get; set; }
    public int[]? disallowedAnchorCategories { get; set; }
    public int[]? disallowedAnchorGroups { get; set; }
    public int? factionID { get; set; }
    public bool? fringe { get; set; }
    public bool? hub { get; set; }
    public bool? international { get; set; }

    public float? luminosity { get; set; }

    public double[]? max { get; set; }
    public double[]? min { get; set; }
    /// <summary>
    /// Planets are keyed by ID. Each PlanetYaml holds its own moons and stations, so the whole body
    /// tree of the system lives under this map.
    /// </summary>
    public Dictionary<int, PlanetYaml>? planets { get; set; }
    public float? radius { get; set; }
    public bool? regional { get; set; }
    public SecondarySunYaml? secondarySun { get; set; }
    /// <summary>
    /// Non-nullable; SolarSystemYaml_New holds the same value as securityStatus.
    /// </summary>
    public float security { get; set; }
    public string? securityClass { get; set; }
    public int solarSystemID { get; set; }
    public int? solarSystemNameID { get; set; }
    public StarYaml? star { get; set; }
    public Dictionary<int, StarGateYaml>? stargates { get; set; }
    public int? sunTypeID { get; set; }

    public string? visualEffect { get; set; }
    public int? wormholeClassID { get; set; }
}

internal class SolarSystemYaml_New
{
    public bool border;
    public int constellationID;
    public bool hub;
    public bool international;
    public bool? corridor;
    public bool? fringe;
    public float luminosity;
    public LanguageTextYaml? name;
    public List<int>? planetIDs;
    public PositionYaml_New? position;
    public Position2dYaml_New? position2D;
    public float radius;
    public int regionID;
    public bool regional;
    public string? securityClass;
    public float securityStatus;
    public int starID;
    public List<int>? stargateIDs;
    public int? wormholeClassID;
    public string? visualEffect;
    public int[]? disallowedAnchorCategories;
    public int[]? disallowedAnchorGroups;
    public int? factionID;
}

/// <summary>
/// Holds plain x and y floats with no range check.
/// </summary>
public class Position2dYaml_New
{
    public float x;
    public float y;
}
