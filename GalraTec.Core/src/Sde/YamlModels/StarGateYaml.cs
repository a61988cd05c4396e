/*
 * Holds a stargate's destination, position and type ID, each of them nullable.
 */
namespace GalraTec.Core.Sde.YamlModels;

internal class StarGateYaml
{
    public int? destination { get; set; }
    public double[]? position { get; set; }
    public int? typeID { get; set; }
}
