using BrightIdeasSoftware;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Root-plus-one search: a root is shown if it or any direct child matches. Grandchildren are never
/// tested themselves.
/// </summary>
public class MyRooPlusOneFilterWrapper : CompositeAllFilter
{
    public MyRooPlusOneFilterWrapper(CompositeFilter compositeFilter) : base(new List<IModelFilter>(compositeFilter.Filters))
    { }

    public MyRooPlusOneFilterWrapper(IModelFilter modelFilter) : base(new List<IModelFilter>() { modelFilter })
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

        if (model.IsRoot)
        {
            var result = base.FilterObject(modelObject);

            SetChildren(model, result);

            // Here comes the plus one logic, if there's room (None false return result) iterate through the childen
            // looking for hits.
            if (!result && model.HasChildren)
            {
                foreach (var child in model.GetChildren())
                {
                    // Children are tested with the wrapped filters directly rather than this
                    // override. The loop does not stop at the first hit, so every matching child
                    // is marked.
                    if (base.FilterObject(child))
                    {
                        result = true;
                        child.FilterHit = true;
                        SetChildren(child, result);
                    }
                }
            }

            return result;
        }

        // A non-root returns the FilterHit written when its root was evaluated, so roots must be
        // filtered first.
        return model.FilterHit;
    }
}
