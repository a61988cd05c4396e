using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Workspace.Industry
{
    partial class BlueprintsPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            blueprintsTreeView = new GalraTec.Core.UI.Utils.MyTreeView();
            olvNameColumn = new OLVColumn();
            olvKindColumn = new OLVColumn();
            olvQuantityColumn = new OLVColumn();
            olvRunsColumn = new OLVColumn();
            olvMeColumn = new OLVColumn();
            olvTeColumn = new OLVColumn();
            olvGroupColumn = new OLVColumn();
            olvCategoryColumn = new OLVColumn();
            olvLocationColumn = new OLVColumn();
            olvSecurityColumn = new OLVColumn();
            olvFillColumn = new OLVColumn();
            topPanel = new Panel();
            topLayoutPanel = new TableLayoutPanel();
            totalBlueprintsLabel = new Label();
            totalBlueprintsValue = new TextBox();
            distinctTypesLabel = new Label();
            distinctTypesValue = new TextBox();
            originalsLabel = new Label();
            originalsValue = new TextBox();
            copiesLabel = new Label();
            copiesValue = new TextBox();
            lastModifiedLabel = new Label();
            lastModified = new TextBox();
            expiresLabel = new Label();
            expires = new TextBox();
            groupByProductCheck = new CheckBox();
            groupByLocationCheck = new CheckBox();
            showBpoCheck = new CheckBox();
            stackIdenticalCheck = new CheckBox();
            ignoreVariationsCheck = new CheckBox();
            showBpcCheck = new CheckBox();
            forceEsiCheck = new CheckBox();
            searchBox = new TextBox();
            exportButton = new Button();
            importButton = new Button();
            refreshButton = new Button();
            ((System.ComponentModel.ISupportInitialize)blueprintsTreeView).BeginInit();
            topPanel.SuspendLayout();
            topLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // blueprintsTreeView
            // 
            blueprintsTreeView.AllColumns.Add(olvNameColumn);
            blueprintsTreeView.AllColumns.Add(olvKindColumn);
            blueprintsTreeView.AllColumns.Add(olvQuantityColumn);
            blueprintsTreeView.AllColumns.Add(olvRunsColumn);
            blueprintsTreeView.AllColumns.Add(olvMeColumn);
            blueprintsTreeView.AllColumns.Add(olvTeColumn);
            blueprintsTreeView.AllColumns.Add(olvGroupColumn);
            blueprintsTreeView.AllColumns.Add(olvCategoryColumn);
            blueprintsTreeView.AllColumns.Add(olvLocationColumn);
            blueprintsTreeView.AllColumns.Add(olvSecurityColumn);
            blueprintsTreeView.AllColumns.Add(olvFillColumn);
            blueprintsTreeView.AllowColumnReorder = true;
            blueprintsTreeView.BorderStyle = BorderStyle.None;
            blueprintsTreeView.Columns.AddRange(new ColumnHeader[] { olvNameColumn, olvKindColumn, olvQuantityColumn, olvRunsColumn, olvMeColumn, olvTeColumn, olvGroupColumn, olvCategoryColumn, olvLocationColumn, olvSecurityColumn, olvFillColumn });
            blueprintsTreeView.Dock = DockStyle.Fill;
            blueprintsTreeView.EmptyListMsg = "no blueprints found";
            blueprintsTreeView.FullRowSelect = true;
            blueprintsTreeView.IncludeColumnHeadersInCopy = true;
            blueprintsTreeView.Location = new Point(0, 87);
            blueprintsTreeView.Margin = new Padding(2);
            blueprintsTreeView.Name = "blueprintsTreeView";
            blueprintsTreeView.RowHeight = 40;
            blueprintsTreeView.ShowCommandMenuOnRightClick = true;
            blueprintsTreeView.ShowGroups = false;
            blueprintsTreeView.Size = new Size(1391, 626);
            blueprintsTreeView.TabIndex = 0;
            blueprintsTreeView.UseFilterIndicator = true;
            blueprintsTreeView.UseFiltering = true;
            blueprintsTreeView.View = View.Details;
            blueprintsTreeView.VirtualMode = true;
            // 
            // olvNameColumn
            // 
            olvNameColumn.AspectName = "Name";
            olvNameColumn.Hideable = false;
            olvNameColumn.MinimumWidth = 250;
            olvNameColumn.Text = "Name";
            olvNameColumn.Width = 300;
            // 
            // olvKindColumn
            // 
            olvKindColumn.AspectName = "Kind";
            olvKindColumn.Text = "Kind";
            // 
            // olvQuantityColumn
            // 
            olvQuantityColumn.AspectName = "Quantity";
            olvQuantityColumn.AspectToStringFormat = "{0:#,#}";
            olvQuantityColumn.Text = "Quantity";
            olvQuantityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvRunsColumn
            // 
            olvRunsColumn.AspectName = "Runs";
            olvRunsColumn.AspectToStringFormat = "{0:#,#}";
            olvRunsColumn.Text = "Runs";
            olvRunsColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvMeColumn
            // 
            olvMeColumn.AspectName = "ME";
            olvMeColumn.Text = "ME";
            olvMeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvTeColumn
            // 
            olvTeColumn.AspectName = "TE";
            olvTeColumn.Text = "TE";
            olvTeColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvGroupColumn
            // 
            olvGroupColumn.AspectName = "Group";
            olvGroupColumn.Text = "Group";
            // 
            // olvCategoryColumn
            // 
            olvCategoryColumn.AspectName = "Category";
            olvCategoryColumn.Text = "Category";
            // 
            // olvLocationColumn
            // 
            olvLocationColumn.AspectName = "Location";
            olvLocationColumn.Text = "Location";
            // 
            // olvSecurityColumn
            // 
            olvSecurityColumn.AspectName = "SecurityGroup";
            olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
            olvSecurityColumn.MinimumWidth = 60;
            olvSecurityColumn.Text = "Sec";
            olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.Groupable = false;
            olvFillColumn.Hideable = false;
            olvFillColumn.Searchable = false;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Sortable = false;
            olvFillColumn.Text = "Fill column";
            olvFillColumn.UseFiltering = false;
            // 
            // topPanel
            // 
            topPanel.Controls.Add(topLayoutPanel);
            topPanel.Dock = DockStyle.Top;
            topPanel.Location = new Point(0, 0);
            topPanel.Margin = new Padding(2);
            topPanel.Name = "topPanel";
            topPanel.Size = new Size(1391, 87);
            topPanel.TabIndex = 2;
            // 
            // topLayoutPanel
            // 
            topLayoutPanel.AutoSize = true;
            topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            topLayoutPanel.ColumnCount = 12;
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 100F));
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 5F));
            topLayoutPanel.Controls.Add(totalBlueprintsLabel, 1, 0);
            topLayoutPanel.Controls.Add(totalBlueprintsValue, 2, 0);
            topLayoutPanel.Controls.Add(distinctTypesLabel, 1, 1);
            topLayoutPanel.Controls.Add(distinctTypesValue, 2, 1);
            topLayoutPanel.Controls.Add(originalsLabel, 3, 0);
            topLayoutPanel.Controls.Add(originalsValue, 4, 0);
            topLayoutPanel.Controls.Add(copiesLabel, 3, 1);
            topLayoutPanel.Controls.Add(copiesValue, 4, 1);
            topLayoutPanel.Controls.Add(lastModifiedLabel, 9, 0);
            topLayoutPanel.Controls.Add(lastModified, 10, 0);
            topLayoutPanel.Controls.Add(expiresLabel, 9, 1);
            topLayoutPanel.Controls.Add(expires, 10, 1);
            topLayoutPanel.Controls.Add(groupByProductCheck, 5, 0);
            topLayoutPanel.Controls.Add(groupByLocationCheck, 6, 0);
            topLayoutPanel.Controls.Add(showBpoCheck, 7, 0);
            topLayoutPanel.Controls.Add(stackIdenticalCheck, 5, 1);
            topLayoutPanel.Controls.Add(ignoreVariationsCheck, 6, 1);
            topLayoutPanel.Controls.Add(showBpcCheck, 7, 1);
            topLayoutPanel.Controls.Add(forceEsiCheck, 9, 2);
            topLayoutPanel.Controls.Add(searchBox, 1, 2);
            topLayoutPanel.Controls.Add(exportButton, 5, 2);
            topLayoutPanel.Controls.Add(importButton, 6, 2);
            topLayoutPanel.Controls.Add(refreshButton, 10, 2);
            topLayoutPanel.Dock = DockStyle.Fill;
            topLayoutPanel.Location = new Point(0, 0);
            topLayoutPanel.Margin = new Padding(2);
            topLayoutPanel.Name = "topLayoutPanel";
            topLayoutPanel.RowCount = 4;
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle());
            topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2F));
            topLayoutPanel.Size = new Size(1391, 87);
            topLayoutPanel.TabIndex = 1;
            // 
            // totalBlueprintsLabel
            // 
            totalBlueprintsLabel.AutoSize = true;
            totalBlueprintsLabel.Dock = DockStyle.Fill;
            totalBlueprintsLabel.Margin = new Padding(2, 0, 2, 0);
            totalBlueprintsLabel.Name = "totalBlueprintsLabel";
            totalBlueprintsLabel.TabIndex = 10;
            totalBlueprintsLabel.Text = "Blueprints";
            totalBlueprintsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // totalBlueprintsValue
            // 
            totalBlueprintsValue.BorderStyle = BorderStyle.FixedSingle;
            totalBlueprintsValue.Dock = DockStyle.Fill;
            totalBlueprintsValue.Margin = new Padding(1, 2, 1, 1);
            totalBlueprintsValue.MaximumSize = new Size(135, 35);
            totalBlueprintsValue.Name = "totalBlueprintsValue";
            totalBlueprintsValue.ReadOnly = true;
            totalBlueprintsValue.Size = new Size(125, 23);
            totalBlueprintsValue.TabIndex = 11;
            totalBlueprintsValue.TextAlign = HorizontalAlignment.Right;
            // 
            // distinctTypesLabel
            // 
            distinctTypesLabel.AutoSize = true;
            distinctTypesLabel.Dock = DockStyle.Fill;
            distinctTypesLabel.Margin = new Padding(2, 0, 2, 0);
            distinctTypesLabel.Name = "distinctTypesLabel";
            distinctTypesLabel.TabIndex = 12;
            distinctTypesLabel.Text = "Distinct Types";
            distinctTypesLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // distinctTypesValue
            // 
            distinctTypesValue.BorderStyle = BorderStyle.FixedSingle;
            distinctTypesValue.Dock = DockStyle.Fill;
            distinctTypesValue.Margin = new Padding(1, 2, 1, 1);
            distinctTypesValue.MaximumSize = new Size(135, 35);
            distinctTypesValue.Name = "distinctTypesValue";
            distinctTypesValue.ReadOnly = true;
            distinctTypesValue.Size = new Size(125, 23);
            distinctTypesValue.TabIndex = 13;
            distinctTypesValue.TextAlign = HorizontalAlignment.Right;
            // 
            // originalsLabel
            // 
            originalsLabel.AutoSize = true;
            originalsLabel.Dock = DockStyle.Fill;
            originalsLabel.Margin = new Padding(2, 0, 2, 0);
            originalsLabel.Name = "originalsLabel";
            originalsLabel.TabIndex = 14;
            originalsLabel.Text = "Originals";
            originalsLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // originalsValue
            // 
            originalsValue.BorderStyle = BorderStyle.FixedSingle;
            originalsValue.Dock = DockStyle.Fill;
            originalsValue.Margin = new Padding(1, 2, 1, 1);
            originalsValue.MaximumSize = new Size(135, 35);
            originalsValue.Name = "originalsValue";
            originalsValue.ReadOnly = true;
            originalsValue.Size = new Size(125, 23);
            originalsValue.TabIndex = 15;
            originalsValue.TextAlign = HorizontalAlignment.Right;
            // 
            // copiesLabel
            // 
            copiesLabel.AutoSize = true;
            copiesLabel.Dock = DockStyle.Fill;
            copiesLabel.Margin = new Padding(2, 0, 2, 0);
            copiesLabel.Name = "copiesLabel";
            copiesLabel.TabIndex = 16;
            copiesLabel.Text = "Copies";
            copiesLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // copiesValue
            // 
            copiesValue.BorderStyle = BorderStyle.FixedSingle;
            copiesValue.Dock = DockStyle.Fill;
            copiesValue.Margin = new Padding(1, 2, 1, 1);
            copiesValue.MaximumSize = new Size(135, 35);
            copiesValue.Name = "copiesValue";
            copiesValue.ReadOnly = true;
            copiesValue.Size = new Size(125, 23);
            copiesValue.TabIndex = 17;
            copiesValue.TextAlign = HorizontalAlignment.Right;
            // 
            // lastModifiedLabel
            // 
            lastModifiedLabel.AutoSize = true;
            lastModifiedLabel.Dock = DockStyle.Fill;
            lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
            lastModifiedLabel.Name = "lastModifiedLabel";
            lastModifiedLabel.TabIndex = 18;
            lastModifiedLabel.Text = "Last Updated";
            lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lastModified
            // 
            lastModified.BorderStyle = BorderStyle.FixedSingle;
            lastModified.Dock = DockStyle.Fill;
            lastModified.Margin = new Padding(1, 2, 1, 1);
            lastModified.MaximumSize = new Size(135, 35);
            lastModified.Name = "lastModified";
            lastModified.ReadOnly = true;
            lastModified.Size = new Size(125, 23);
            lastModified.TabIndex = 19;
            lastModified.TextAlign = HorizontalAlignment.Center;
            // 
            // expiresLabel
            // 
            expiresLabel.AutoSize = true;
            expiresLabel.Dock = DockStyle.Fill;
            expiresLabel.Margin = new Padding(2, 0, 2, 0);
            expiresLabel.Name = "expiresLabel";
            expiresLabel.TabIndex = 20;
            expiresLabel.Text = "Expires";
            expiresLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // expires
            // 
            expires.BorderStyle = BorderStyle.FixedSingle;
            expires.Dock = DockStyle.Fill;
            expires.Margin = new Padding(1, 2, 1, 1);
            expires.MaximumSize = new Size(135, 35);
            expires.Name = "expires";
            expires.ReadOnly = true;
            expires.Size = new Size(125, 23);
            expires.TabIndex = 21;
            expires.TextAlign = HorizontalAlignment.Center;
            // 
            // groupByProductCheck
            // 
            groupByProductCheck.AutoSize = true;
            groupByProductCheck.Dock = DockStyle.Fill;
            groupByProductCheck.FlatStyle = FlatStyle.Flat;
            groupByProductCheck.Margin = new Padding(7, 0, 5, 0);
            groupByProductCheck.Name = "groupByProductCheck";
            groupByProductCheck.TabIndex = 22;
            groupByProductCheck.Text = "Group by Product";
            groupByProductCheck.UseVisualStyleBackColor = true;
            // 
            // groupByLocationCheck
            // 
            groupByLocationCheck.AutoSize = true;
            groupByLocationCheck.Dock = DockStyle.Fill;
            groupByLocationCheck.FlatStyle = FlatStyle.Flat;
            groupByLocationCheck.Margin = new Padding(7, 0, 5, 0);
            groupByLocationCheck.Name = "groupByLocationCheck";
            groupByLocationCheck.TabIndex = 23;
            groupByLocationCheck.Text = "Group by Location";
            groupByLocationCheck.UseVisualStyleBackColor = true;
            // 
            // showBpoCheck
            // 
            showBpoCheck.AutoSize = true;
            showBpoCheck.Dock = DockStyle.Fill;
            showBpoCheck.FlatStyle = FlatStyle.Flat;
            showBpoCheck.Margin = new Padding(7, 0, 5, 0);
            showBpoCheck.Name = "showBpoCheck";
            showBpoCheck.TabIndex = 24;
            showBpoCheck.Text = "Show Originals";
            showBpoCheck.UseVisualStyleBackColor = true;
            // 
            // stackIdenticalCheck
            // 
            stackIdenticalCheck.AutoSize = true;
            stackIdenticalCheck.Dock = DockStyle.Fill;
            stackIdenticalCheck.FlatStyle = FlatStyle.Flat;
            stackIdenticalCheck.Margin = new Padding(7, 0, 5, 0);
            stackIdenticalCheck.Name = "stackIdenticalCheck";
            stackIdenticalCheck.TabIndex = 25;
            stackIdenticalCheck.Text = "Stack Identical";
            stackIdenticalCheck.UseVisualStyleBackColor = true;
            // 
            // ignoreVariationsCheck
            // 
            ignoreVariationsCheck.AutoSize = true;
            ignoreVariationsCheck.Dock = DockStyle.Fill;
            ignoreVariationsCheck.FlatStyle = FlatStyle.Flat;
            ignoreVariationsCheck.Margin = new Padding(7, 0, 5, 0);
            ignoreVariationsCheck.Name = "ignoreVariationsCheck";
            ignoreVariationsCheck.TabIndex = 26;
            ignoreVariationsCheck.Text = "Ignore Variations";
            ignoreVariationsCheck.UseVisualStyleBackColor = true;
            // 
            // showBpcCheck
            // 
            showBpcCheck.AutoSize = true;
            showBpcCheck.Dock = DockStyle.Fill;
            showBpcCheck.FlatStyle = FlatStyle.Flat;
            showBpcCheck.Margin = new Padding(7, 0, 5, 0);
            showBpcCheck.Name = "showBpcCheck";
            showBpcCheck.TabIndex = 27;
            showBpcCheck.Text = "Show Copies";
            showBpcCheck.UseVisualStyleBackColor = true;
            // 
            // forceEsiCheck
            // 
            forceEsiCheck.AutoSize = true;
            forceEsiCheck.Dock = DockStyle.Fill;
            forceEsiCheck.FlatStyle = FlatStyle.Flat;
            forceEsiCheck.Margin = new Padding(7, 0, 5, 0);
            forceEsiCheck.Name = "forceEsiCheck";
            forceEsiCheck.TabIndex = 28;
            forceEsiCheck.Text = "Force Esi Sync";
            forceEsiCheck.UseVisualStyleBackColor = true;
            forceEsiCheck.CheckAlign = ContentAlignment.MiddleRight;
            forceEsiCheck.TextAlign = ContentAlignment.MiddleRight;
            forceEsiCheck.Visible = false;
            // 
            // searchBox
            // 
            searchBox.AutoSize = true;
            searchBox.BorderStyle = BorderStyle.FixedSingle;
            topLayoutPanel.SetColumnSpan(searchBox, 4);
            searchBox.Dock = DockStyle.Fill;
            searchBox.Margin = new Padding(7, 2, 1, 1);
            searchBox.Name = "searchBox";
            searchBox.PlaceholderText = "search blueprints";
            searchBox.Size = new Size(250, 23);
            searchBox.TabIndex = 29;
            // 
            // exportButton
            // 
            exportButton.AutoSize = true;
            exportButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            exportButton.Dock = DockStyle.Fill;
            exportButton.Margin = new Padding(1);
            exportButton.Name = "exportButton";
            exportButton.TabIndex = 30;
            exportButton.Text = "Export Library";
            exportButton.UseVisualStyleBackColor = true;
            exportButton.Click += ExportButton_Click;
            // 
            // importButton
            // 
            importButton.AutoSize = true;
            importButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            importButton.Dock = DockStyle.Fill;
            importButton.Margin = new Padding(1);
            importButton.Name = "importButton";
            importButton.TabIndex = 31;
            importButton.Text = "Import Library";
            importButton.UseVisualStyleBackColor = true;
            importButton.Click += ImportButton_Click;
            // 
            // refreshButton
            // 
            refreshButton.AutoSize = true;
            refreshButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            refreshButton.Dock = DockStyle.Fill;
            refreshButton.Margin = new Padding(1);
            refreshButton.Name = "refreshButton";
            refreshButton.TabIndex = 32;
            refreshButton.Text = "Update Blueprints";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Click += RefreshButton_Click;
            // 
            // BlueprintsPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1391, 713);
            Controls.Add(blueprintsTreeView);
            Controls.Add(topPanel);
            DoubleBuffered = true;
            Margin = new Padding(2);
            Name = "BlueprintsPane";
            Text = "Blueprint Library";
            ((System.ComponentModel.ISupportInitialize)blueprintsTreeView).EndInit();
            topPanel.ResumeLayout(false);
            topPanel.PerformLayout();
            topLayoutPanel.ResumeLayout(false);
            topLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }

        private GalraTec.Core.UI.Utils.MyTreeView blueprintsTreeView;
        private OLVColumn olvNameColumn;
        private OLVColumn olvKindColumn;
        private OLVColumn olvQuantityColumn;
        private OLVColumn olvRunsColumn;
        private OLVColumn olvMeColumn;
        private OLVColumn olvTeColumn;
        private OLVColumn olvGroupColumn;
        private OLVColumn olvCategoryColumn;
        private OLVColumn olvLocationColumn;
        private OLVColumn olvSecurityColumn;
        private OLVColumn olvFillColumn;
        private Panel topPanel;
        private TableLayoutPanel topLayoutPanel;
        private Label totalBlueprintsLabel;
        private TextBox totalBlueprintsValue;
        private Label distinctTypesLabel;
        private TextBox distinctTypesValue;
        private Label originalsLabel;
        private TextBox originalsValue;
        private Label copiesLabel;
        private TextBox copiesValue;
        private Label lastModifiedLabel;
        private TextBox lastModified;
        private Label expiresLabel;
        private TextBox expires;
        private CheckBox groupByProductCheck;
        private CheckBox groupByLocationCheck;
        private CheckBox showBpoCheck;
        private CheckBox stackIdenticalCheck;
        private CheckBox ignoreVariationsCheck;
        private CheckBox showBpcCheck;
        private CheckBox forceEsiCheck;
        private TextBox searchBox;
        private Button exportButton;
        private Button importButton;
        private Button refreshButton;

        #endregion
    }
}
