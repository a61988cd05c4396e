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


        Dictionary<int, TreeNode> _categories = new Dictionary<int, TreeNode>();
        Dictionary<int, TreeNode> _groups = new Dictionary<int, TreeNode>();
        List<TreeNode> _roots = new List<TreeNode>();

        static readonly string DefaultImage = AppState.Get.DataFolder + @"Media\question.png";
        static readonly string IconTypesPath = AppState.Get.DataFolder + @"Media/Types/";


        public UniversePresenter()
        {
            
            // Both view models exist before the build task starts, so the task and the panes share
            // these same instances.
            ItemTreeViewModel = new ItemTreeViewModel();
            ItemViewModel = new ItemDetailsViewModel();

            // The constructor returns before the tree is built, and nothing awaits this task.
            _ = Task.Run(BuildTreeModel);

        }
        /// <summary>
        /// Panes read these once in their constructors and keep the reference, so the instances
        /// must never be replaced.
        /// </summary>
        internal ItemTreeViewModel ItemTreeViewModel { get; private set; }
        internal ItemDetailsViewModel ItemViewModel { get; private set; }

        async Task BuildTreeModel()
        {
        }

        internal void ItemSelected(TreeNode treeNode)
        {
        }
    }
}
