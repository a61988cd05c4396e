
/*
 * Holds planets, moons and NPC stations from solar system data in two shapes. PlanetYaml and
 * MoonYaml nest their children as dictionaries keyed by ID, so a planet holds its moons and
 * stations directly. PlanetYaml_New and MoonYaml_New instead list child IDs and point back through
 * solarSystemID and orbitID. The nested shape is all nullable, while the flat shape makes typeID,
 * radius and indexes required, so absent values read as 0.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a planet definition from a solarSystems.yaml file.
/// </summary>
internal class PlanetYaml
{
    /// <summary>
    /// Keyed by ID; a planet with no belts can leave this null rather than empty.
    /// </summary>
    public Dictionary<int, AsteroidBeltYaml>? asteroidBelts { get; set; }
    public int? celestialIndex { get; set; }
    public Dictionary<int, NpcStationYaml>? npcStations { get; set; }
    public Dictionary<int, MoonYaml>? moons { get; set; }
    public PlanetAttributesYaml? planetAttributes { get; set; }
    public int? planetNameID { get; set; }
    /// <summary>
    /// Coordinates are stored as a raw double array; nothing here checks that it has three entries.
    /// </summary>
    public double[]? position { get; set; }
    public float? radius { get; set; }
    public StatisticsYaml? statistics { get; set; }
    public int? typeID { get; set; }
}

internal class PlanetYaml_New
{
    public List<int>? asteroidBeltIDs;
    public PlanetAttributesYaml? attributes;
    /// <summary>
    /// byte, so a celestial index runs 0 to 255.
    /// </summary>
    public byte celestialIndex;
    public List<int>? moonIDs;
    public List<int>? npcStationIDs;
    public int orbitID;
    public PositionYaml_New? position;
    public float radius;
    public int solarSystemID;
    public StatisticsYaml? statistics;
    public int typeID;
    public LanguageTextYaml? uniqueName;
}

internal class MoonYaml
{
    public int? moonNameID { get; set; }
    public Dictionary<int, NpcStationYaml>? npcStations { get; set; }
    public PlanetAttributesYaml? planetAttributes { get; set; }
    /// <summary>
    /// Same raw double array as the planet position, with no length check.
    /// </summary>
    public double[]? position { get; set; }
    public float? radius { get; set; }
    public StatisticsYaml? statistics { get; set; }
    public int? typeID { get; set; }
}

internal class MoonYaml_New
{
    public PlanetAttributesYaml? attributes;

    /// <summary>
    /// Index off of parent.
    /// </summary>
    public byte celestialIndex;

    public List<int>? npcStationIDs;
    public int orbitID;

    /// <summary>
    /// Index of orbit.
    /// </summary>
    public byte orbitIndex;

    public PositionYaml_New? position;
    public float radius;
    public int solarSystemID;
    public StatisticsYaml? statistics;
    public int typeID;
    public LanguageTextYaml? uniqueName;
}

/// <summary>
/// Every field is nullable, so a station entry can be empty. In this code it appears only nested in
/// the PlanetYaml and MoonYaml dictionaries.
/// </summary>
internal class NpcStationYaml
{
    public int? graphicID { get; set; }
    public bool? isConquerable { get; set; }
    public int? operationID { get; set; }
    public int? ownerID { get; set; }
    public double[]? position { get; set; }
    public float? reprocessingEfficiency { get; set; }
    public int? reprocessingHangarFlag { get; set; }
    public float? reprocessingStationsTake { get; set; }
    public int? typeID { get; set; }
    public bool? useOperationName { get; set; }
}
