/*
 * Checks how MyTreeView filters a small expanded tree, and that the universe browser's tree
 * refuses to select a category row. NewTree builds two roots with one child each, and Shown reads
 * the names of the rows the filter leaves. With roots-only search, a matching root keeps its whole
 * subtree. With search over all nodes, a matching child keeps only its parent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BrightIdeasSoftware;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.UniverseBrowser;
using GalraTec.Tests.Reports;
using Xunit;

namespace GalraTec.Tests.UI;

/// <summary>
/// Tests in the same xUnit collection run one after another, so these never run alongside others
/// that change the shared core state.
/// </summary>
[Collection("CoreState")]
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
        // Expanded, the children count among the shown rows, so clearing the filter leaves all
        // four names.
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

        // The tree keeps a MyTreeFilterWrapper rather than the text filter that was set.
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

    /// <summary>
    /// Universe browser: category rows are disabled, so a click on one selects nothing and no
    /// category id reaches the presenter as an item type.
    /// </summary>
    [Fact]
    public async Task UniverseTreeDoesNotSelectACategoryRow()
    {
        await SeededState.Start();
        var presenter = new UniversePresenter();
        // Polls up to 200 times at 50 ms, about ten seconds in all, for the presenter to load its
        // root nodes.
        for (int i = 0; i < 200 && presenter.ItemTreeViewModel.RootNodes == null; i++)
            await Task.Delay(50);
        using var pane = new ItemTreeViewPane(presenter) { RootNodes = presenter.ItemTreeViewModel.RootNodes };
        // The pane's list is private, so reflection reads it in order to act on a row as a click
        // would.
        var tree = (TreeListView)typeof(ItemTreeViewPane).GetField("itemTreeListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);

        // As the list does on a click on the row.
        tree.Items.Cast<OLVListItem>().Single(i => ((TreeNode)i.RowObject).Name == "Material").Selected = true;

        Assert.Null(tree.SelectedObject);
    }
}
