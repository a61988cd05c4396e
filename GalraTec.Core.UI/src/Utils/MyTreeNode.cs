/*
 * Node flags used by the tree filter wrappers: IsRoot selects root handling, FilterHit carries
 * matches to descendants, and setting Children makes HasChildren true for any non-null list, even
 * an empty one.
 */
namespace GalraTec.Core.UI.Utils;

public abstract class MyTreeNode<T> : MyTreeNode 
    where T : MyTreeNode
{
    private List<T> _children;

    public List<T>? Children
    {
        get => _children;
        set
        {
            _children = value;
            HasChildren = _children != null;
        }
    }

    public override IEnumerable<MyTreeNode>? GetChildren() => _children;
}

public abstract class MyTreeNode
{
    public bool FilterHit;
    public bool HasChildren;
    public bool IsRoot;

    public abstract IEnumerable<MyTreeNode>? GetChildren();
}
