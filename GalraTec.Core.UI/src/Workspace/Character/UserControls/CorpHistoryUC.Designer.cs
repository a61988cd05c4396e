namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    partial class CorpHistoryUC {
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
            historyListView = new BrightIdeasSoftware.FastObjectListView();
            olvStartDateColumn = new BrightIdeasSoftware.OLVColumn();
            olvCorporationColumn = new BrightIdeasSoftware.OLVColumn();
            olvIsDeletedColumn = new BrightIdeasSoftware.OLVColumn();
            historyListView.BeginInit();
            SuspendLayout();
            // 
            // historyListView
            // 
            historyListView.AllColumns.Add(olvStartDateColumn);
            historyListView.AllColumns.Add(olvCorporationColumn);
            historyListView.AllColumns.Add(olvIsDeletedColumn);
            historyListView.BorderStyle = BorderStyle.None;
            historyListView.Columns.AddRange(new ColumnHeader[] { olvStartDateColumn, olvCorporationColumn, olvIsDeletedColumn });
            historyListView.Dock = DockStyle.Fill;
            historyListView.EmptyListMsg = "no employment history found";
            historyListView.FullRowSelect = true;
            historyListView.IncludeColumnHeadersInCopy = true;
            historyListView.Location = new Point(0, 0);
            historyListView.MinimumSize = new Size(420, 240);
            historyListView.Name = "historyListView";
            historyListView.ShowCommandMenuOnRightClick = true;
            historyListView.ShowGroups = false;
            historyListView.ShowItemCountOnGroups = true;
            historyListView.Size = new Size(420, 240);
            historyListView.Sorting = SortOrder.Ascending;
            historyListView.TabIndex = 2;
            historyListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            historyListView.UseFilterIndicator = true;
            historyListView.UseFiltering = true;
            historyListView.View = View.Details;
            historyListView.VirtualMode = true;
            // 
            // olvStartDateColumn
            // 
            olvStartDateColumn.AspectName = "StartDate";
            olvStartDateColumn.Text = "Start Date";
            // 
            // olvCorporationColumn
            // 
            olvCorporationColumn.AspectName = "Corporation";
            olvCorporationColumn.Text = "Corporation";
            // 
            // olvIsDeletedColumn
            // 
            olvIsDeletedColumn.AspectName = "IsDeleted";
            olvIsDeletedColumn.FillsFreeSpace = true;
            olvIsDeletedColumn.Text = "Deleted?";
            // 
            // CorpHistoryUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Controls.Add(historyListView);
            MinimumSize = new Size(420, 240);
            Name = "CorpHistoryUC";
            Size = new Size(420, 240);
            historyListView.EndInit();
            ResumeLayout(false);
        }

        #endregion

        private BrightIdeasSoftware.FastObjectListView historyListView;
        private BrightIdeasSoftware.OLVColumn olvStartDateColumn;
        private BrightIdeasSoftware.OLVColumn olvCorporationColumn;
        private BrightIdeasSoftware.OLVColumn olvIsDeletedColumn;
    }
}
