/*
 * Holds the state of the warehouse scopes screen. Every setter stores and notifies only when the
 * new value differs, and lists are compared by reference, so a list edited in place raises no
 * notification. `SelectedScope` and `SelectedGroup` also raise events after notifying, which run
 * the presenter's handlers synchronously inside the setter. `ImageList` and the two node events
 * support icons for tree nodes.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class WarehouseScopesViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised with the new value, including null when the selection is cleared.
        /// </summary>
        public event Action<AssetScopeModel?>? SelectedScopeChanged;
        public event Action<int>? ScopeGroupChanged;

        public ImageList ImageList { get; } = new();

        private List<AssetScopeModel>? _scopeList;
        private AssetScopeModel? _selectedScope;
        private string _scopeTitle = "(no scope selected)";
        /// <summary>
        /// Starts with a single "None" option whose id is -1, the same value the presenter uses for
        /// "no group selected"; the presenter's refresh replaces this list with null.
        /// </summary>
        private List<OptionItem>? _groupList = new() { new OptionItem(-1, "None") };
        /// <summary>
        /// Starts at 0, so the presenter's first assignment of -1 counts as a change and raises
        /// `ScopeGroupChanged`.
        /// </summary>
        private int _selectedGroup;
        private string _browserListMsg = "no locations found";
        private string _locationsMsg = "no scope selected";
        /// <summary>
        /// Backing field of `ScopeLocations`: the locations assigned to the selected scope.
        /// </summary>
        private List<ScopeLocationTreeNode>? _groupMembers;
        /// <summary>
        /// Region nodes of the tree of group locations that are not yet in the scope.
        /// </summary>
        private List<ScopeLocationTreeNode>? _unselected;

        public WarehouseScopesViewModel()
        {
            // Every image is stored at 38×38 pixels with 32-bit colour; the presenter looks up the
            // "system" key by name.
            ImageList.ImageSize = new Size(38, 38);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add("unchecked", Resources.Unchecked);
            ImageList.Images.Add("checked", Resources.Checked);
            ImageList.Images.Add("checkedDim", Resources.CheckedDim);
            ImageList.Images.Add("pencil", Resources.pencil_38_32);
            ImageList.Images.Add("system", Resources.sun);
        }

        public List<AssetScopeModel>? ScopeList
        {
            get => _scopeList;
            internal set
            {
                if (value != _scopeList)
                {
                    _scopeList = value;
                    NotifyPropertyChanged(nameof(ScopeList));
                }
            }
        }
        public AssetScopeModel? SelectedScope
        {
            get => _selectedScope;
            set
            {
                // Assigning the same instance does nothing, which is why `RenameScope` first sets
                // null to force a reload.
                if (value != _selectedScope)
                {
                    _selectedScope = value;
                    NotifyPropertyChanged(nameof(SelectedScope));
                    // Handlers run after the notification, inside this setter, before it returns.
                    SelectedScopeChanged?.Invoke(value);
                }
            }
        }
        public string ScopeTitle
        {
            get => _scopeTitle;
            internal set
            {
                if (value != _scopeTitle)
                {
                    _scopeTitle = value;
                    NotifyPropertyChanged(nameof(ScopeTitle));
                }
            }
        }

        public List<OptionItem>? GroupList
        {
            get => _groupList;
            internal set
            {
                if (value != _groupList)
                {
                    _groupList = value;
                    NotifyPropertyChanged(nameof(GroupList));
                }
            }
        }
        public int SelectedGroup
        {
            get => _selectedGroup;
            set
            {
                if (value != _selectedGroup)
                {
                    _selectedGroup = value;
                    NotifyPropertyChanged(nameof(SelectedGroup));
                    // The presenter's handler rebuilds the unassigned tree for the selected scope
                    // and may also save the scope's new group.
                    ScopeGroupChanged?.Invoke(value);
                }
            }
        }
        public string BrowserListMessage
        {
            get => _browserListMsg;
            internal set
            {
                if (value != _browserListMsg)
                {
                    _browserListMsg = value;
                    NotifyPropertyChanged(nameof(BrowserListMessage));
                }
            }
        }
        public string LocationsListMessage
        {
            get => _locationsMsg;
            internal set
            {
                if (value != _locationsMsg)
                {
                    _locationsMsg = value;
                    NotifyPropertyChanged(nameof(LocationsListMessage));
                }
            }
        }
        public List<ScopeLocationTreeNode>? ScopeLocations
        {
            get => _groupMembers;
            internal set
            {
                if (value != _groupMembers)
                {
                    _groupMembers = value;
                    NotifyPropertyChanged(nameof(ScopeLocations));
                }
            }
        }
        public List<ScopeLocationTreeNode>? Unselected
        {
            get => _unselected;
            internal set
            {
                if (value != _unselected)
                {
                    _unselected = value;
                    NotifyPropertyChanged(nameof(Unselected));
                }
            }
        }

        /// <summary>
        /// Separate events let each list refresh only its own node; they are raised on the calling
        /// thread, which for the presenter is its background icon task.
        /// </summary>
        public event Action<ScopeLocationTreeNode>? LocationOptionNodeUpdated;
        public event Action<ScopeLocationTreeNode>? LocationNodeUpdated;

        internal void RefreshOptionLocationNode(ScopeLocationTreeNode node)
        {
            LocationOptionNodeUpdated?.Invoke(node);
        }

        internal void RefreshLocationNode(ScopeLocationTreeNode node)
        {
            LocationNodeUpdated?.Invoke(node);
        }
    }
}
