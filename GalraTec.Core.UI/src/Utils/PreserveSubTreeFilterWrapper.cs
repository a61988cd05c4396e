/*
 * Wraps filters in an all-must-match composite. Once a node passes, all of its descendants are
 * stored in _filtered and later pass without being tested; when a node fails, its descendants are
 * removed again. The result depends on call order, so a child is let through only if its ancestor
 * was checked and hit before it.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using BrightIdeasSoftware;


namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Filter wrapper that updates all first level children as a hit when parent has a hit.
/// </summary>
public class PreserveSubTreeFilterWrapper : CompositeAllFilter
{
    private TreeListView _treeView;
    /// <summary>
    /// Only the presence of a key matters; the stored value is always false.
    /// </summary>
    private ConcurrentDictionary<object, bool> _filtered = new ConcurrentDictionary<object, bool>();

    public PreserveSubTreeFilterWrapper(TreeListView treeview, CompositeFilter compositeFilter)
        : base(new List<IModelFilter>(compositeFilter.Filters))
    {
        _treeView = treeview;
    }

    public PreserveSubTreeFilterWrapper(TreeListView treeview, IModelFilter modelFilter)
        : base(new List<IModelFilter>() { modelFilter })
    {
        _treeView = treeview;
    }

    public override bool FilterObject(object modelObject)
    {
        // Checked first, so a recorded descendant passes even if the wrapped filters would reject
        // it.
        if (_filtered.ContainsKey(modelObject)) return true;

        var isHit = base.FilterObject(modelObject);
        if (isHit)
        {
            AddChildren(modelObject);
            return isHit;
        }
        else
        {
            RemoveChildren(modelObject);
            return isHit;
        }

    }

    private bool IsRoot(object model)
    {
        return _treeView.GetParent(model) == null;
    }

    private void AddChildren(object model)
    {
        var children = _treeView.GetChildren(model);
        foreach (var child in children)
        {
            _ = _filtered.TryAdd(child, false);
            // The recursion goes as deep as the subtree.
            AddChildren(child);
        }
    }

    private void RemoveChildren(object model)
    {
        var children = _treeView.GetChildren(model);
        foreach (var child in children)
        {
            _ = _filtered.TryRemove(child, out var _);
            RemoveChildren(child);
        }
    }
}
