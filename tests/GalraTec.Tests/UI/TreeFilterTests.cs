using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;
using GalraTec.Core.UI.Utils;
using Xunit;

namespace GalraTec.Tests.UI;

public class TreeFilterTests
{
    private sealed class Node : MyTreeNode<Node>
    {
        public string Name { get; set; }
    }

    private static (MyTreeView tree, Node tritanium) NewTree(bool rootsOnly)
    {
        var tree = new MyTreeView { SearchRootsOnly = rootsOnly, UseFiltering = true };
        var name = new OLVColumn { AspectName = "Name" };
        tree.AllColumns.Add(name);
        tree.Columns.Add(name);
        tree.CanExpandGetter = m => ((Node)m).HasChildren;
        tree.ChildrenGetter = m => ((Node)m).Children;
        var tritanium = new Node { Name = "Tritanium" };
        var minerals = new Node { Name = "Minerals", IsRoot = true, Children = [tritanium] };
        var ships = new Node { Name = "Ships", IsRoot = true, Children = [new Node { Name = "Rifter" }] };
        tree.Roots = new[] { minerals, ships };
        tree.ExpandAll();
        return (tree, tritanium);
    }

    private static List<string> Shown(MyTreeView tree) => tree.FilteredObjects.Cast<Node>().Select(n => n.Name).ToList();

    [Fact]
    public void RootsOnlySearchShowsAMatchingRootWithItsWholeSubtree()
    {
        var (tree, _) = NewTree(rootsOnly: true);
        using var _ = tree;

        tree.ModelFilter = TextMatchFilter.Contains(tree, "Miner");

        Assert.IsType<MyTreeFilterWrapper>(tree.ModelFilter);
        Assert.Equal(new[] { "Minerals", "Tritanium" }, Shown(tree));
    }

    [Fact]
    public void SearchAllShowsAMatchingChildWithItsParentOnly()
    {
        var (tree, _) = NewTree(rootsOnly: false);
        using var _ = tree;

        tree.ModelFilter = TextMatchFilter.Contains(tree, "Rift");

        Assert.Equal(new[] { "Ships", "Rifter" }, Shown(tree));

        tree.ModelFilter = null;
        Assert.Equal(4, Shown(tree).Count);
    }
}
