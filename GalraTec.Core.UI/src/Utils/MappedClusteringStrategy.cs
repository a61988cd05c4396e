using System;
using System.Collections;
using System.Collections.Generic;
using BrightIdeasSoftware;


namespace GalraTec.Core.UI.Utils;


/// <summary>
/// Clusters based on pre-defined map
/// </summary>
public class MappedClusteringStrategy : IClusteringStrategy
{
    /// <summary>
    /// Keys are matched with object Equals, so a boxed int 3 does not match a boxed long 3.
    /// </summary>
    private Dictionary<object, String> _map;

    public MappedClusteringStrategy(Dictionary<object, String> map)
    {
        _map = map;
    }

    /// <summary>
    /// Gets or sets the column whose values will be used
    /// for clustering
    /// </summary>
    public OLVColumn Column { get; set; }
    /// <summary>
    /// Create a new cluster for the given cluster key
    /// </summary>
    /// <param name="clusterKey"></param>
    /// <returns></returns>
    public ICluster CreateCluster(object clusterKey)
    {
        return new Cluster(clusterKey);
    }
    /// <summary>
    /// Create a filter that will match the user's choices when
    /// displaying data from the given columns
    /// </summary>
    /// <param name="valuesChosenForFiltering"></param>
    /// <returns></returns>
    public IModelFilter CreateFilter(IList valuesChosenForFiltering)
    {
        return new OneOfFilter(GetClusterKey, valuesChosenForFiltering);
    }
    /// <summary>
    /// Return a label that is suitable to be used when describing
    /// the given cluster.
    /// </summary>
    /// <param name="cluster"></param>
    /// <returns></returns>
    public string GetClusterDisplayLabel(ICluster cluster)
    {
        // Keys missing from the map get no label. With a map entry "Sold" and 4 items, the label
        // is "Sold (4)".
        if (cluster.ClusterKey == null || !_map.TryGetValue(cluster.ClusterKey, out var groupText))
        {
            return null;
        }

        return $"{groupText} ({cluster.Count})";
    }

    /// <summary>
    /// Return the cluster key that the given object belongs to within
    /// the given column. The cluster key can be any object that obeys
    /// standard rules about equality i.e. it must override Equals() and
    /// GetHashCode() etc.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public object GetClusterKey(object model)
    {
        // Column must be set before clustering, because it is dereferenced here.
        var value = Column.GetValue(model);
        // Null values and values not in the map both fall into the null cluster.
        if (value == null || !_map.ContainsKey(value))
        {
            return null;
        }
        return value;
    }
}
