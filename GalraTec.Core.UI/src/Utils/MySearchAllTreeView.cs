using BrightIdeasSoftware;
using System.Collections;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Always searches every node, whatever SearchRootsOnly and SearchRootPlusOne are set to.
/// </summary>
public class MySearchAllTreeView : MyTreeView
{
    /// <summary>
    /// Resets only the top level. Descendants are overwritten when their root is evaluated.
    /// </summary>
    private static void ClearSearchHit(IEnumerable? roots)
    {
        if (roots == null)
            return;

        foreach (MyTreeNode model in roots)
        {
            model.FilterHit = false;
        }
    }

    /// <summary>
    /// Gets and sets the nodes that will be filtered. If it is null, the filter is turned off. To further
    /// confuse things, the what this returns, is not what it was set to, if SearchSubItem has been set.
    /// </summary>
    /// <remarks>
    /// <para>Setting a new filter clears any bound data in the tree view and rebinds it.</para>
    /// <para>This filter is not remembered when the <c>ShowGroups</c> property is toggled.</para>
    /// </remarks>
    public override IModelFilter? ModelFilter
    {
        get => base.ModelFilter;
        set
        {
            if (value == null)
            {
                base.ModelFilter = null;
                return;
            }

            // Hits are reset before wrapping, because the wrapper accepts any node already marked
            // FilterHit.
            if (value is CompositeFilter cf)
            {
                ClearSearchHit(Roots);
                base.ModelFilter = new MySearchAllTreeFilterWrapper(cf);
                return;
            }

            ClearSearchHit(Roots);
            base.ModelFilter = new MySearchAllTreeFilterWrapper(value);
        }
    }
}
