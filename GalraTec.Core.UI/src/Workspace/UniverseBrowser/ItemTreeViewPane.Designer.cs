namespace GalraTec.Core.UI.Workspace.UniverseBrowser
{
    partial class ItemTreeViewPane
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            itemTreeListView = new BrightIdeasSoftware.TreeListView();
            olvItemNameColumn = new BrightIdeasSoftware.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)itemTreeListView).BeginInit();
            SuspendLayout();
            //
            // itemTreeListView
            //
            itemTreeListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            itemTreeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { olvItemNameColumn });
            itemTreeListView.Dock = System.Windows.Forms.DockStyle.Fill;
            itemTreeListView.EmptyListMsg = "No items to display";
            itemTreeListView.FullRowSelect = true;
            itemTreeListView.HeaderMaximumHeight = 0;
            itemTreeListView.Location = new System.Drawing.Point(0, 0);
            itemTreeListView.MultiSelect = false;
            itemTreeListView.Name = "itemTreeListView";
            itemTreeListView.ShowGroups = false;
            itemTreeListView.Size = new System.Drawing.Size(894, 515);
            itemTreeListView.TabIndex = 0;
            itemTreeListView.View = System.Windows.Forms.View.Details;
            itemTreeListView.VirtualMode = true;
            itemTreeListView.CellClick += itemTreeListView_CellClick;
            itemTreeListView.SelectionChanged += ItemTreeListView_SelectionChanged;
            //
            // olvItemNameColumn
            //
            olvItemNameColumn.AspectName = "Name";
            olvItemNameColumn.FillsFreeSpace = true;
            olvItemNameColumn.Text = "Item Name";
            //
            // ItemTreeViewPane
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(894, 515);
            CloseButton = false;
            CloseButtonVisible = false;
            Controls.Add(itemTreeListView);
            DoubleBuffered = true;
            Name = "ItemTreeViewPane";
            Text = "Eve Universe Item Browser";
            ((System.ComponentModel.ISupportInitialize)itemTreeListView).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private BrightIdeasSoftware.TreeListView itemTreeListView;
        private BrightIdeasSoftware.OLVColumn olvItemNameColumn;

    }
}
