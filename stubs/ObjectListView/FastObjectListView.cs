// Stand-in for the ObjectListView library (BrightIdeasSoftware): the fast (virtual) list of models.
namespace BrightIdeasSoftware;

/// <summary>A list of models; here it behaves as ObjectListView.</summary>
public class FastObjectListView : ObjectListView
{
}

/// <summary>Orders the rows of a FastObjectListView; subclasses may sort otherwise.</summary>
public class FastObjectListDataSource
{
    protected readonly FastObjectListView listView;

    public FastObjectListDataSource(FastObjectListView listView) => this.listView = listView;

    public virtual void Sort(OLVColumn column, SortOrder sortOrder)
    {
        listView.PrimarySortColumn = column;
        listView.PrimarySortOrder = sortOrder;
        listView.BuildList();
    }

    /// <summary>Maps each shown model to its row again.</summary>
    protected void RebuildIndexMap() => listView.IndexRows();
}
