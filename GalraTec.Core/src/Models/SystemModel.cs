/*
 * Holds a system's name, region, constellation and security value.
 */
namespace GalraTec.Core.Models;

public class SystemModel
{
    public string? Name;
    public int RegionId;
    public string? RegionName;
    public int ConstellationId;
    public float Security;
}
