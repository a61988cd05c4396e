using BrightIdeasSoftware;
using GalraTec.Controls;

namespace GalraTec.Core.UI.Workspace.Shared
{
    partial class MarketGroupBrowser
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            browserTreeView = new TreeListView();
            browserNameColumn = new OLVColumn();
            searchBox = new AutoSuggestTextBox();
            ((System.ComponentModel.ISupportInitialize)browserTreeView).BeginInit();
            SuspendLayout();
            // 
            // browserTreeView
            // 
            browserTreeView.AllColumns.Add(browserNameColumn);
            browserTreeView.AllowColumnReorder = true;
            browserTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            browserTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { browserNameColumn });
            browserTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            browserTreeView.EmptyListMsg = "loading...";
            browserTreeView.FullRowSelect = true;
            browserTreeView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            browserTreeView.IncludeColumnHeadersInCopy = true;
            browserTreeView.Location = new System.Drawing.Point(0, 23);
            browserTreeView.Margin = new System.Windows.Forms.Padding(0);
            browserTreeView.Name = "browserTreeView";
            browserTreeView.ShowCommandMenuOnRightClick = true;
            browserTreeView.ShowGroups = false;
            browserTreeView.ShowHeaderInAllViews = false;
            browserTreeView.Size = new System.Drawing.Size(229, 387);
            browserTreeView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            browserTreeView.TabIndex = 10;
            browserTreeView.TriggerCellOverEventsWhenOverHeader = false;
            browserTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            browserTreeView.UseFilterIndicator = true;
            browserTreeView.UseFiltering = true;
            browserTreeView.UseOverlays = false;
            browserTreeView.View = System.Windows.Forms.View.Details;
            browserTreeView.VirtualMode = true;
            // 
            // browserNameColumn
            // 
            browserNameColumn.AspectName = "Name";
            browserNameColumn.FillsFreeSpace = true;
            browserNameColumn.Hideable = false;
            browserNameColumn.MinimumWidth = 50;
            browserNameColumn.Text = "Name";
            // 
            // searchBox
            // 
            searchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            searchBox.Dock = System.Windows.Forms.DockStyle.Top;
            searchBox.Location = new System.Drawing.Point(0, 0);
            searchBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 6);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "type to find product...";
            searchBox.Size = new System.Drawing.Size(229, 23);
            searchBox.TabIndex = 38;
            searchBox.Values = null;
            // 
            // MarketGroupBrowser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.Black;
            Controls.Add(browserTreeView);
            Controls.Add(searchBox);
            Name = "MarketGroupBrowser";
            Size = new System.Drawing.Size(229, 410);
            ((System.ComponentModel.ISupportInitialize)browserTreeView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private TreeListView browserTreeView;
        private OLVColumn browserNameColumn;
        private AutoSuggestTextBox searchBox;
    }
}
