/*
 * Holds star data in two shapes. StarYaml has an id and all-nullable values, with its statistics
 * in StarStatisticsYaml. StarYaml_New points back through solarSystemID and uses
 * StarStatisticsYaml_New, whose numeric values are non-nullable.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a star definition from a solarSystems.yaml file.
/// </summary>
internal class StarYaml
{
    /// <summary>
    /// The identifier of the star.
    /// </summary>
    public int id { get; set; }
    public float? radius { get; set; }
    public StarStatisticsYaml? statistics { get; set; }
    public int? typeID { get; set; }
}

internal class StarYaml_New
{
    public float radius;
    public int solarSystemID;
    public StarStatisticsYaml_New? statistics;
    public int typeID;
}

internal class StarStatisticsYaml_New
{
    public float age;
    public float life;
    public float luminosity;
    public string? spectralClass;
    public float temperature;
}

internal class StarStatisticsYaml
{
    public float? age { get; set; }
    public float? life { get; set; }
    /// <summary>
    /// locked and radius appear only in these nullable statistics, not in StarStatisticsYaml_New.
    /// </summary>
    public bool? locked { get; set; }
    public float? luminosity { get; set; }
    public float? radius { get; set; }
    public string? spectralClass { get; set; }
    public float? temperature { get; set; }
}
