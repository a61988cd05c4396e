/*
 * Replaces the list's sort with an index rebuild, so rows stay in the order their objects were
 * supplied.
 */
using BrightIdeasSoftware;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Shared;

internal class MyCustomSortingDataSource : FastObjectListDataSource
{
    public MyCustomSortingDataSource(FastObjectListView listView) : base(listView) { }

    public override void Sort(OLVColumn column, SortOrder sortOrder)
    {
        // delete "base.Sort". So just RebuildIndexMap() runs
        RebuildIndexMap();
    }
}
