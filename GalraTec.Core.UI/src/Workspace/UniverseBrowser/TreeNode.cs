/*
 * One row of the item tree: TypeId holds a category, group or type id, Children exists only for
 * branches, and iconIndex -1 means the icon is not yet resolved.
 */
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    public sealed class TreeNode
    {
        public int TypeId;
        public string Name;
        public List<TreeNode> Children;
        public bool HasIcon;
        public string IconFile;
        public int iconIndex = -1;
        public TreeNode(int typeId, string name, bool branch = false)
        {
            TypeId = typeId;
            Name = name;
            if (branch)
            {
                this.Children = new List<TreeNode>();
            }
        }
    }
}
