/*
 * Holds a region's name and id, and sorts regions by name.
 */
namespace GalraTec.Core.Models;

public class RegionModel : IComparable<RegionModel>
{
    public string? RegionName { get; set; }
    public int RegionId { get; set; }

    /// <summary>
    /// A null other sorts before this region, and a null RegionName on this instance throws.
    /// </summary>
    public int CompareTo(RegionModel? other)
    {
        if (other == null) return 1;
        return RegionName!.CompareTo(other.RegionName);
    }
}
