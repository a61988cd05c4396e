/*
 * Builds the item tree and fills item details from AppState's database. The constructor creates
 * both view models and starts BuildTreeModel on the thread pool, which nests types under groups
 * under categories and then publishes the icon list and roots to ItemTreeViewModel. ItemSelected
 * copies one type's fields into ItemDetailsViewModel, and ReloadIfEmpty reruns the build when no
 * categories were found.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    public class UniversePresenter
    {
        static readonly string dbFile = AppState.Get.DataFolder + AppState.Get.DbFile;

        static string connectionString = @"Data Source=" + dbFile + "; Max Database Size = 4091";


        /// <summary>
        /// Lookups from id to node that attach groups to categories and types to groups; they are
        /// filled only during a build and never cleared.
        /// </summary>
        Dictionary<int, TreeNode> _categories = new Dictionary<int, TreeNode>();
        Dictionary<int, TreeNode> _groups = new Dictionary<int, TreeNode>();
        List<TreeNode> _roots = new List<TreeNode>();

        static readonly string DefaultImage = AppState.Get.DataFolder + @"Media/question.png";
        static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";


        public UniversePresenter()
        {
            
            ItemTreeViewModel = new ItemTreeViewModel();
            ItemViewModel = new ItemDetailsViewModel();

            _ = Task.Run(BuildTreeModel);

        }
        internal ItemTreeViewModel ItemTreeViewModel { get; private set; }
        internal ItemDetailsViewModel ItemViewModel { get; private set; }

        /// <summary>
        /// Categories hold their groups and groups their item types, each level sorted by name.
        /// Category and group rows are branches; only item types are leaves.
        /// </summary>
        async Task BuildTreeModel()
        {
            var db = AppState.Get.DB;
            // A new list, so a rebuild notifies the tree.
            _roots = new List<TreeNode>();

            foreach (var category in db.GetCategoryTable().Values.OrderBy(c => c.Name))
            {
                var node = new TreeNode(category.CategoryId, category.Name, true);
                _categories.Add(category.CategoryId, node);
                _roots.Add(node);
            }

            foreach (var group in db.GetGroupTable().Values.OrderBy(g => g.Name))
            {
                // Groups whose category is not in the table are left out of the tree, and so are
                // their types.
                if (!_categories.TryGetValue(group.CategoryId, out var categoryNode)) continue;
                var node = new TreeNode(group.GroupId, group.Name, true);
                _groups.Add(group.GroupId, node);
                categoryNode.Children.Add(node);
            }

            foreach (var categoryId in _categories.Keys)
            {
                // Types are fetched per category and placed by GroupId, so a type whose group was
                // skipped is dropped here.
                foreach (var type in db.GetCategoryTypes(categoryId).Values.OrderBy(t => t.Name))
                {
                    if (!_groups.TryGetValue(type.GroupId, out var groupNode)) continue;
                    // IconFile is appended to the pane's Media folder.
                    groupNode.Children.Add(new TreeNode(type.TypeId, type.Name) { HasIcon = true, IconFile = $"/Types/{type.TypeId}_64.png" });
                }
            }

            // Index 0 is the image of rows without an icon of their own.
            var icons = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
            // Without question.png a blank 32x32 bitmap still fills index 0, so the pane's
            // fallback index stays valid.
            icons.Images.Add(File.Exists(DefaultImage) ? Image.FromFile(DefaultImage) : new Bitmap(32, 32));
            // Icons is set before RootNodes so the pane already has its image list when the roots
            // arrive.
            ItemTreeViewModel.Icons = icons;
            ItemTreeViewModel.RootNodes = _roots;
        }

        /// <summary>
        /// Builds the tree again when the last build found no static data, as when the workspace was
        /// opened before the static data import.
        /// </summary>
        internal void ReloadIfEmpty()
        {
            // Null roots, while the first build is still running, compare false and start nothing.
            // Empty roots mean no category was found, so the dictionaries are still empty and the
            // rebuild adds no duplicate keys.
            if (ItemTreeViewModel.RootNodes?.Count == 0)
                _ = Task.Run(BuildTreeModel);
        }

        internal void ItemSelected(TreeNode treeNode)
        {
            var item = AppState.Get.DB.GetItemType(treeNode.TypeId);
            // An unknown id leaves the details showing the previous item.
            if (item == null) return;

            var vm = ItemViewModel;
            vm.TypeId = item.TypeId;
            vm.Name = item.Name;
            vm.Description = item.Description;
            vm.GroupId = item.GroupId;
            vm.Published = item.Published;
            vm.MarketGroupId = item.MarketGroupId;
            vm.GraphicId = item.GraphicId;
            vm.IconId = item.IconId;
            vm.Capacity = item.Capacity;
            vm.Mass = item.Mass;
            vm.PackagedVolume = item.PackagedVolume;
            vm.PortionSize = item.PortionSize;
            vm.Radius = item.Radius;
            vm.Volume = item.Volume;

            // Same file the tree uses: for type 587 this is DataFolder + "Media/Types/587_64.png";
            // when it is missing the header image is cleared to null.
            var iconPath = IconTypesPath + item.TypeId + "_64.png";
            vm.TypeImage = File.Exists(iconPath) ? Image.FromFile(iconPath) : null;
        }
    }
}
