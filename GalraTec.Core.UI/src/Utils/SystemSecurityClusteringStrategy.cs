using BrightIdeasSoftware;
using System.Collections;

namespace GalraTec.Core.UI.Utils;

public class SystemSecurityClusteringStrategy : IClusteringStrategy
{
    public OLVColumn Column { get; set; }

    /// <summary>
    /// The array index is the key from GetClusterKey, so the order must stay NullSec 0, LowSec 1,
    /// HiSec 2. {0} receives the cluster count.
    /// </summary>
    private static readonly string[] Clusters = 
    [
        "NullSec ({0})",
        "LowSec ({0})",
        "HiSec ({0})",
    ];

    public ICluster CreateCluster(object clusterKey)
    {
        return new Cluster(clusterKey);
    }

    public IModelFilter CreateFilter(IList valuesChosenForFiltering)
    {
        // Filters on the same key, so the chosen values must be the ints 0 to 2.
        return new OneOfFilter(GetClusterKey, valuesChosenForFiltering);
    }

    public string GetClusterDisplayLabel(ICluster cluster)
    {
        var temp = (int)cluster.ClusterKey!;
        return String.Format(Clusters[temp], cluster.Count);
    }

    /// <summary>Should return the Key that this item should be clustered under.</summary>
    /// <remarks>A null key indicates this item should not be clustered.</remarks>
    /// <param name="model">The model that needs to be examined</param>
    /// <returns>Some kind of key. Items that return the same key should be in the same group</returns>
    public object? GetClusterKey(object model)
    {
        // A null value leaves the row out of every cluster.
        var temp = Column.GetValue(model);
        if (temp == null)
            return null;

        const float f = 0.5f;

        // The value must be a boxed float; any other type throws on unboxing. Examples: -0.3 and
        // 0.0 give 0, 0.4 gives 1, 0.5 and 0.9 give 2.
        return (float)temp switch
        {
            // https://forums.eveonline.com/t/solar-system-security-status-deviations-between-proximity-based-formula-and-static-values/313515/2
            <= 0f => 0,
            < f => 1,
            _ => 2
        };
    }
}
