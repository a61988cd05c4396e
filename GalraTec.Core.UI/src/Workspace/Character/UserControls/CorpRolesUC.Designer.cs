namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    partial class CorpRolesUC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            rolesListView = new BrightIdeasSoftware.FastObjectListView();
            olvRoleScopeColumn = new BrightIdeasSoftware.OLVColumn();
            olvRoleNameColumn = new BrightIdeasSoftware.OLVColumn();
            rolesListView.BeginInit();
            SuspendLayout();
            // 
            // rolesListView
            // 
            rolesListView.AllColumns.Add(olvRoleScopeColumn);
            rolesListView.AllColumns.Add(olvRoleNameColumn);
            rolesListView.BorderStyle = BorderStyle.None;
            rolesListView.Columns.AddRange(new ColumnHeader[] { olvRoleScopeColumn, olvRoleNameColumn });
            rolesListView.Dock = DockStyle.Fill;
            rolesListView.EmptyListMsg = "no roles found";
            rolesListView.FullRowSelect = true;
            rolesListView.IncludeColumnHeadersInCopy = true;
            rolesListView.Location = new Point(0, 0);
            rolesListView.Name = "rolesListView";
            rolesListView.ShowCommandMenuOnRightClick = true;
            rolesListView.ShowGroups = false;
            rolesListView.ShowItemCountOnGroups = true;
            rolesListView.Size = new Size(420, 240);
            rolesListView.Sorting = SortOrder.Ascending;
            rolesListView.TabIndex = 2;
            rolesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            rolesListView.UseFilterIndicator = true;
            rolesListView.UseFiltering = true;
            rolesListView.View = View.Details;
            rolesListView.VirtualMode = true;
            // 
            // olvRoleScopeColumn
            // 
            olvRoleScopeColumn.AspectName = "Scope";
            olvRoleScopeColumn.Text = "Role Scope";
            // 
            // olvRoleNameColumn
            // 
            olvRoleNameColumn.AspectName = "Role";
            olvRoleNameColumn.FillsFreeSpace = true;
            olvRoleNameColumn.Text = "Corporation Role";
            // 
            // CorpRolesUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(rolesListView);
            MinimumSize = new Size(420, 240);
            Name = "CorpRolesUC";
            Size = new Size(420, 240);
            rolesListView.EndInit();
            ResumeLayout(false);
        }

        #endregion

        private BrightIdeasSoftware.FastObjectListView rolesListView;
        private BrightIdeasSoftware.OLVColumn olvRoleScopeColumn;
        private BrightIdeasSoftware.OLVColumn olvRoleNameColumn;
    }
}
