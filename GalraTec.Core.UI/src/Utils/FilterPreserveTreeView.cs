using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Tree list that keeps the whole subtree of a matching parent visible when a filter is applied.
/// </summary>
public class FilterPreserveTreeView : TreeListView
{
    // when model filter is set override the filter and wrap it in a PreserveSubTreeFilterWrapper to include the subtree when a parent is a hit
    public override IModelFilter ModelFilter
    {
        // Returns the wrapper, not the filter that was assigned.
        get => base.ModelFilter;
        set
        {
            if (value == null)
            {
                base.ModelFilter = null;
                return;
            }

            // A composite's filters are copied into the wrapper, so later changes to the composite
            // are not seen. Each set starts with an empty cache.
            if (value is CompositeFilter cf)
            {
                base.ModelFilter = new PreserveSubTreeFilterWrapper(this, cf);
            }
            else
            {
                base.ModelFilter = new PreserveSubTreeFilterWrapper(this, value);
            }
        }
    }

    public FilterPreserveTreeView() { }

}
