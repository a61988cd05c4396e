/*
 * Shows a character's corporation roles, with scope and role name, in a filterable list.
 * Construction creates the designer controls, applies the current style table's list style, and
 * binds the empty-list message and RoleModels to the view model. Each new role list from the view
 * model therefore reaches the RoleModels setter.
 */
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    internal partial class CorpRolesUC : UserControl {
        #region Constructore

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm"></param>
        public CorpRolesUC(CorpRolesViewModel vm) {
            // The designer setup has to come before styling and binding, since both touch
            // rolesListView.
            InitializeComponent();
            BindStyle(StyleManager.Get.CurrentStyleTable);
            Bind(vm);
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Binds the style
        /// </summary>
        /// <param name="style"></param>
        private void BindStyle(StyleTable style) {
            style.ObjectListViewStyle(rolesListView, false);
        }

        /// <summary>
        /// Binds the view model
        /// </summary>
        /// <param name="vm"></param>
        private void Bind(CorpRolesViewModel vm) {
            this.rolesListView.Bind(nameof(rolesListView.EmptyListMsg), vm, nameof(vm.ListMessage), false);
            this.Bind(nameof(RoleModels), vm, nameof(vm.RoleModels), true);
        }

        #endregion

        #region Public properties

        private System.Collections.Generic.List<RoleModel> _models = null;

        /// <summary>
        /// Gets or sets the corporation roles.
        /// </summary>
        /// <value>The corporation roles.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public System.Collections.Generic.List<RoleModel> RoleModels {
            get {
                return _models;
            }
            set {
                _models = value;
                // Between BeginUpdate and EndUpdate, filters from the previous list are reset so
                // no new role is hidden, the selection is cleared, the new roles are loaded, and
                // the columns are resized to their content.
                this.rolesListView.BeginUpdate();
                this.rolesListView.ResetColumnFiltering();
                this.rolesListView.SelectedIndex = -1;
                this.rolesListView.SetObjects(_models);
                this.rolesListView.AutoResizeColumns();
                this.rolesListView.EndUpdate();
            }
        }

        #endregion
    }
}
