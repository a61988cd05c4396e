namespace GalraTec.Core.UI.Workspace.Shared;

partial class CharacterListPane
{
    private System.ComponentModel.IContainer components = null!;
    private System.Windows.Forms.Panel bottomPanel = null!;
    private BrightIdeasSoftware.FastObjectListView charList = null!;
    private System.Windows.Forms.Button addCharacterButton = null!;
    private BrightIdeasSoftware.OLVColumn nameColumn = null!;
    private BrightIdeasSoftware.OLVColumn sortColumn = null!;
    private System.Windows.Forms.ContextMenuStrip contextMenu = null!;
    private System.Windows.Forms.ToolStripMenuItem removeCharacterToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem = null!;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1 = null!;

    /// <summary> 
    /// Clean up any resources being used.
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

    #region Windows Form Designer generated code

    /// <summary> !!! DO NOT EDIT !!! 
    ///	Required method for Designer support: 
    ///	the contents of this method may be modified by the code editor. 
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.bottomPanel = new System.Windows.Forms.Panel();
        this.addCharacterButton = new System.Windows.Forms.Button();
        this.charList = new BrightIdeasSoftware.FastObjectListView();
        this.nameColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
        this.sortColumn = ((BrightIdeasSoftware.OLVColumn)(new BrightIdeasSoftware.OLVColumn()));
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.removeCharacterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.bottomPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.charList)).BeginInit();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // bottomPanel
        // 
        this.bottomPanel.Controls.Add(this.addCharacterButton);
        this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.bottomPanel.Location = new System.Drawing.Point(0, 437);
        this.bottomPanel.Margin = new System.Windows.Forms.Padding(2);
        this.bottomPanel.Name = "bottomPanel";
        this.bottomPanel.Padding = new System.Windows.Forms.Padding(3);
        this.bottomPanel.Size = new System.Drawing.Size(230, 39);
        this.bottomPanel.TabIndex = 1;
        // 
        // addCharacterButton
        // 
        this.addCharacterButton.AutoSize = true;
        this.addCharacterButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.addCharacterButton.Dock = System.Windows.Forms.DockStyle.Fill;
        this.addCharacterButton.Location = new System.Drawing.Point(3, 3);
        this.addCharacterButton.Margin = new System.Windows.Forms.Padding(2);
        this.addCharacterButton.Name = "addCharacterButton";
        this.addCharacterButton.Size = new System.Drawing.Size(224, 33);
        this.addCharacterButton.TabIndex = 0;
        this.addCharacterButton.Text = "Add Character...";
        this.addCharacterButton.UseVisualStyleBackColor = true;
        this.addCharacterButton.Click += new System.EventHandler(this.AddCharacterButton_Click);
        // 
        // charList
        // 
        this.charList.AllColumns.Add(this.sortColumn);
        this.charList.SelectColumnsOnRightClick = false;
        this.charList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.charList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn});
        this.charList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.charList.FullRowSelect = true;
        this.charList.Location = new System.Drawing.Point(0, 0);
        this.charList.Margin = new System.Windows.Forms.Padding(2);
        this.charList.MultiSelect = false;
        this.charList.Name = "charList";
        this.charList.RowHeight = 100;
        this.charList.ShowCommandMenuOnRightClick = true;
        this.charList.ShowGroups = false;
        this.charList.Size = new System.Drawing.Size(230, 437);
        this.charList.TabIndex = 2;
        this.charList.UnfocusedSelectedForeColor = System.Drawing.Color.White;
        this.charList.UseHotItem = true;
        this.charList.UseNotifyPropertyChanged = true;
        this.charList.View = System.Windows.Forms.View.Details;
        this.charList.VirtualMode = true;
        this.charList.CellRightClick += new System.EventHandler<BrightIdeasSoftware.CellRightClickEventArgs>(this.CharList_CellRightClick);
        this.charList.SelectionChanged += new System.EventHandler(this.CharList_SelectionChanged);
        // 
        // nameColumn
        // 
        this.nameColumn.AspectName = "Name";
        this.nameColumn.FillsFreeSpace = true;
        this.nameColumn.Hideable = false;
        this.nameColumn.ImageAspectName = "Portrait";
        this.nameColumn.MinimumWidth = 275;
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 275;
        this.nameColumn.Sortable = false;
        this.nameColumn.Groupable = false;
        // 
        // sortColumn
        // 
        this.sortColumn.AspectName = "DisplayOrder";
        this.sortColumn.IsVisible = false;
        this.sortColumn.Sortable = true;
        this.sortColumn.Text = "Sort Order";
        // 
        // contextMenu
        // 
        this.contextMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
        this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator1,
            this.removeCharacterToolStripMenuItem});
        this.contextMenu.Name = "contextMenu";
        this.contextMenu.Size = new System.Drawing.Size(181, 98);
        // 
        // moveUpToolStripMenuItem
        // 
        this.moveUpToolStripMenuItem.Enabled = false;
        this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
        this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
        this.moveUpToolStripMenuItem.Text = "Move Up";
        this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
        // 
        // moveDownToolStripMenuItem
        // 
        this.moveDownToolStripMenuItem.Enabled = false;
        this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
        this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
        this.moveDownToolStripMenuItem.Text = "Move Down";
        this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
        // 
        // removeCharacterToolStripMenuItem
        // 
        this.removeCharacterToolStripMenuItem.Enabled = false;
        this.removeCharacterToolStripMenuItem.Name = "removeCharacterToolStripMenuItem";
        this.removeCharacterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
        this.removeCharacterToolStripMenuItem.Text = "Remove Character";
        this.removeCharacterToolStripMenuItem.Click += new System.EventHandler(this.removeCharacterToolStripMenuItem_Click);
        // 
        // CharacterListPane
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(230, 476);
        this.CloseButton = false;
        this.CloseButtonVisible = false;
        this.Controls.Add(this.charList);
        this.Controls.Add(this.bottomPanel);
        this.Margin = new System.Windows.Forms.Padding(2);
        this.Name = "CharacterListPane";
        this.Text = "Character List";
        this.bottomPanel.ResumeLayout(false);
        this.bottomPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.charList)).EndInit();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);

	}

    #endregion
}
