using System;
using System.Collections;
using BrightIdeasSoftware;
using GalraTec.Core.Models;


namespace GalraTec.Core.UI.Utils;

public class JobTimeClusteringStrategy : IClusteringStrategy
{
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
        // Only int keys get a label; the null key given to non-job models gets none.
        if (cluster.ClusterKey is int groupId)
        {
            // Any int that is not one of the three named states is shown as Running.
            var groupText = groupId switch
            {
                (int)JobState.ReadyForDelivery => "Ready For Delivery",
                (int)JobState.Finished => "Finished",
                (int)JobState.Cancelled => "Cancelled",
                _ => "Running",
            };

            // A Finished group of 7 jobs reads "Finished (7)".
            return $"{groupText} ({cluster.Count})";
        }
        return null;
    }

    /// <summary>
    /// Return the cluster key that the given object belongs to within
    /// the given column. The cluster key can be any object that obeys
    /// standard rules about equality i.e. it must override Equals() and
    /// GetHashCode() etc.
    /// </summary>
    /// <param name="model"></param>
    /// <returns></returns>
    public object GetClusterKey(object data)
    {
        // Keys are the enum values cast to int, so the labels above can switch on them.
        if (data is not IndustryJobModel job) return null;

        // Checked in order and the first match wins. Any negative time counts as ready for
        // delivery before the Finished and Cancelled markers are compared.
        if (job.CompletesIn < TimeSpan.Zero) return (int)JobState.ReadyForDelivery;
        if (job.CompletesIn == IndustryJobModel.Finished) return (int)JobState.Finished;
        if (job.CompletesIn == IndustryJobModel.Cancelled) return (int)JobState.Cancelled;

        return (int)JobState.Running;
    }

    #region private
    public enum JobState
    {
        Running,
        ReadyForDelivery,
        Finished,
        Cancelled
    }
    #endregion
}
