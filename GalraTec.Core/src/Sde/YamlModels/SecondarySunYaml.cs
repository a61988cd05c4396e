/*
 * Holds an optional secondary sun of a solar system; every field is nullable.
 */
namespace GalraTec.Core.Sde.YamlModels;

internal class SecondarySunYaml
{
    public int? effectBeaconTypeID { get; set; }

    public int? itemID { get; set; }
    public double[]? position { get; set; }

    public int? typeID { get; set; }
}
