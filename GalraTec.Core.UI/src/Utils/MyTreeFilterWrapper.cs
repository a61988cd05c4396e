using BrightIdeasSoftware;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Roots-only search: only roots are tested, and every descendant inherits its root's result
/// through FilterHit.
/// </summary>
public class MyTreeFilterWrapper : CompositeAllFilter
{
    public MyTreeFilterWrapper(CompositeFilter compositeFilter) : base(new List<IModelFilter>(compositeFilter.Filters))
    { }

    public MyTreeFilterWrapper(IModelFilter modelFilter) : base(new List<IModelFilter>() { modelFilter })
    { }

    /// <summary>
    /// Recursion depth equals the depth of the subtree.
    /// </summary>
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

        if (model.IsRoot)
        {
            var result = base.FilterObject(modelObject);

            SetChildren(model, result);

            return result;
        }

        // A non-root returns the FilterHit written when its root was evaluated. Roots must
        // therefore be filtered before their descendants, or an older result is used.
        return model.FilterHit;
    }
}
