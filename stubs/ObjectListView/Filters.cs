// Stand-in for the ObjectListView library (BrightIdeasSoftware): model filters, clusters and the header filter menu.
using System.Collections;

namespace BrightIdeasSoftware;

/// <summary>Decides whether a model is shown.</summary>
public interface IModelFilter
{
    bool Filter(object modelObject);
}

/// <summary>Shows the models whose text in a searchable column contains one of the given texts.</summary>
public class TextMatchFilter : IModelFilter
{
    readonly ObjectListView listView;
    readonly string[] texts;

    TextMatchFilter(ObjectListView listView, string[] texts)
    {
        this.listView = listView;
        this.texts = texts.Where(t => !string.IsNullOrEmpty(t)).ToArray();
    }

    /// <summary>
    /// Only the Contains form exists here. The library also builds prefix and regex filters with
    /// TextMatchFilter.Prefix and TextMatchFilter.Regex.
    /// </summary>
    public static TextMatchFilter Contains(ObjectListView olv, params string[] texts) => new(olv, texts ?? new string[0]);

    public bool Filter(object modelObject)
    {
        if (texts.Length == 0) return true;
        foreach (var column in listView.Columns.OfType<OLVColumn>())
        {
            if (!column.Searchable) continue;
            var cell = column.GetStringValue(modelObject);
            if (texts.Any(t => cell.IndexOf(t, StringComparison.CurrentCultureIgnoreCase) >= 0)) return true;
        }
        return false;
    }
}

/// <summary>A filter made of other filters.</summary>
public abstract class CompositeFilter : IModelFilter
{
    protected CompositeFilter(List<IModelFilter> filters) => Filters = filters ?? new List<IModelFilter>();

    public IList<IModelFilter> Filters { get; }

    public bool Filter(object modelObject) => FilterObject(modelObject);

    public abstract bool FilterObject(object modelObject);
}

/// <summary>Shows a model only when every one of its filters does.</summary>
public class CompositeAllFilter : CompositeFilter
{
    public CompositeAllFilter(List<IModelFilter> filters) : base(filters) { }

    public override bool FilterObject(object modelObject) => Filters.All(f => f == null || f.Filter(modelObject));
}

/// <summary>Shows the models whose value (given by the getter) is one of the chosen values.</summary>
public class OneOfFilter : IModelFilter
{
    readonly AspectGetterDelegate valueGetter;
    readonly ArrayList possibleValues;

    public OneOfFilter(AspectGetterDelegate valueGetter, ICollection possibleValues)
    {
        this.valueGetter = valueGetter;
        this.possibleValues = new ArrayList(possibleValues ?? new object[0]);
    }

    public bool Filter(object modelObject) => possibleValues.Contains(valueGetter(modelObject));
}

public interface ICluster
{
    object ClusterKey { get; }
    int Count { get; set; }
}

public class Cluster : ICluster
{
    public Cluster(object key) => ClusterKey = key;

    public object ClusterKey { get; }
    public int Count { get; set; }
}

/// <summary>Groups the models of a column for its filter menu.</summary>
public interface IClusteringStrategy
{
    OLVColumn Column { get; set; }
    object GetClusterKey(object model);
    ICluster CreateCluster(object clusterKey);
    string GetClusterDisplayLabel(ICluster cluster);
    IModelFilter CreateFilter(IList valuesChosenForFiltering);
}

/// <summary>Clusters a column by its cell values; used where a column names no strategy.</summary>
class ValueClusteringStrategy : IClusteringStrategy
{
    public OLVColumn Column { get; set; }
    public object GetClusterKey(object model) => Column.GetValue(model);
    public ICluster CreateCluster(object clusterKey) => new Cluster(clusterKey);
    public string GetClusterDisplayLabel(ICluster cluster) => $"{Column.ValueToString(cluster.ClusterKey)} ({cluster.Count})";
    public IModelFilter CreateFilter(IList valuesChosenForFiltering) => new OneOfFilter(GetClusterKey, valuesChosenForFiltering);
}

/// <summary>A checked list box that sits in a menu.</summary>
public class ToolStripCheckedListBox : ToolStripControlHost
{
    public ToolStripCheckedListBox() : base(new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Height = 160, Width = 220 }) { }

    public CheckedListBox CheckedListBoxControl => (CheckedListBox)Control;
}

/// <summary>Builds the filter part of a column's header menu from the column's clusters.</summary>
public class FilterMenuBuilder
{
    public int MaxObjectsToConsider { get; set; } = 10000;
    public bool TreatNullAsDataValue { get; set; } = true;

    public virtual ToolStripDropDown MakeFilterMenu(ToolStripDropDown strip, ObjectListView listView, OLVColumn column)
    {
        if (!listView.UseFiltering || !column.UseFiltering) return strip;
        var strategy = column.ClusteringStrategy ?? new ValueClusteringStrategy { Column = column };
        var clusters = new Dictionary<object, ICluster>();
        ICluster nullCluster = null;
        foreach (var model in listView.ObjectsForClustering().Take(MaxObjectsToConsider))
        {
            var key = strategy.GetClusterKey(model);
            if (key == null && !TreatNullAsDataValue) continue;
            ICluster cluster;
            if (key == null) cluster = nullCluster ??= strategy.CreateCluster(null);
            else if (!clusters.TryGetValue(key, out cluster)) clusters[key] = cluster = strategy.CreateCluster(key);
            cluster.Count++;
        }
        var list = clusters.Values.ToList();
        list.Sort((a, b) => ObjectListView.CompareValues(a.ClusterKey, b.ClusterKey));
        if (nullCluster != null) list.Insert(0, nullCluster);
        if (list.Count > 0)
        {
            if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
            strip.Items.Add(CreateFilteringMenuItem(column, list));
        }
        if (column.ValuesChosenForFiltering.Count > 0)
            strip.Items.Add(new ToolStripMenuItem("Clear filtering", null, (s, e) => listView.SetColumnFilter(column, null)));
        return strip;
    }

    /// <summary>The "Filter" item: [0] select all, [1] separator, [2] the checked clusters, [3] separator, [4] apply.</summary>
    protected virtual ToolStripMenuItem CreateFilteringMenuItem(OLVColumn column, List<ICluster> clusters)
    {
        var strategy = column.ClusteringStrategy ?? new ValueClusteringStrategy { Column = column };
        var box = new ToolStripCheckedListBox();
        var clb = box.CheckedListBoxControl;
        foreach (var cluster in clusters)
        {
            var label = strategy.GetClusterDisplayLabel(cluster) ?? $"[none] ({cluster.Count})";
            clb.Items.Add(new ClusterItem(cluster, label), column.ValuesChosenForFiltering.Contains(cluster.ClusterKey));
        }
        var menu = new ToolStripMenuItem("Filter");
        menu.DropDown.Items.Add(new ToolStripMenuItem("Select all", null, (s, e) =>
        {
            bool check = clb.CheckedItems.Count < clb.Items.Count;
            for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, check);
        }));
        menu.DropDown.Items.Add(new ToolStripSeparator());
        menu.DropDown.Items.Add(box);
        menu.DropDown.Items.Add(new ToolStripSeparator());
        menu.DropDown.Items.Add(new ToolStripMenuItem("Apply", null, (s, e) =>
        {
            var chosen = clb.CheckedItems.Cast<ClusterItem>().Select(c => c.Cluster.ClusterKey).ToList();
            (column.Owner)?.SetColumnFilter(column, chosen);
        }));
        return menu;
    }

    sealed class ClusterItem
    {
        public ClusterItem(ICluster cluster, string label) { Cluster = cluster; Label = label; }
        public ICluster Cluster { get; }
        public string Label { get; }
        public override string ToString() => Label;
    }
}
