/*
 * Tree node base with filter flags and a child enumeration. The generic subclass keeps a typed
 * list, and assigning it sets HasChildren to true for any non-null list, even an empty one.
 */
using System.Collections.Generic;

namespace GalraTec.Core.UI.Utils;

public abstract class PreserveTreeNode
{
    public bool FilterHit;
    public bool HasChildren;
    public bool IsRoot;

    public abstract IEnumerable<PreserveTreeNode> GetChildren();
}

public class FilterPreserveTreeNodeBase<T> : PreserveTreeNode
        where T : PreserveTreeNode
{
    private List<T> _children;

    public List<T> Children
    {
        get => _children;
        set
        {
            _children = value;
            HasChildren = (_children != null);
        }
    }

    // override base method to get the children
    public override IEnumerable<PreserveTreeNode> GetChildren()
    {
        return _children;
    }
}
