/*
 * Holds the tree's root nodes and its icon list for the item tree pane, raising a notification
 * only when either is replaced by a different instance; adding to the same list or image list
 * raises nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    class ItemTreeViewModel : ViewModelBase
    {
        List<TreeNode> _rootItems;
        ImageList _icons;
        public List<TreeNode> RootNodes
        {
            get => _rootItems;
            set
            {
                if (value != _rootItems)
                {
                    _rootItems = value;
                    NotifyPropertyChanged("RootNodes");
                }
            }
        }

        public ImageList Icons
        {
            get => _icons;
            set
            {
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged("Icons");
                }
            }
        }
    }
}
