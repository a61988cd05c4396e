using BrightIdeasSoftware;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Search-all: every node is tested, and a match makes its whole subtree visible.
/// </summary>
public class MySearchAllTreeFilterWrapper : CompositeAllFilter
{
    public MySearchAllTreeFilterWrapper(CompositeFilter compositeFilter) : base(new List<IModelFilter>(compositeFilter.Filters))
    { }

    public MySearchAllTreeFilterWrapper(IModelFilter modelFilter) : base(new List<IModelFilter>() { modelFilter })
    { }

    private static void SetChildren(MyTreeNode model, bool result)
    {
        if (!model.HasChildren)
            return;

        foreach (var child in model.GetChildren())
        {
            child.FilterHit = result;
            SetChildren(child, result);
        }
    }

    /// <summary>
    /// Check if Model is visible. Needs to check two modes. First is when no existing FilterHit is set,
    /// old-school mode simply rendering all models that fit and it's recursive Parents.
    /// Second mode is when FilterHit has been set, show item + Parents.
    /// </summary>
    /// <param name="modelObject"></param>
    /// <returns></returns>
    public override bool FilterObject(object modelObject)
    {
        if (modelObject is not MyTreeNode model)
            return base.FilterObject(modelObject);

        // If already hit, return true
        if (model.FilterHit)
            return true;
        
        // Reached only when no ancestor matched. Each node is tested on its own.
        var result = base.FilterObject(modelObject);
        
        // A failing node sets its descendants to false so they are tested when reached, and a
        // matching node sets them to true. This relies on parents being filtered before children.
        SetChildren(model, result);

        return result;
    }
}
