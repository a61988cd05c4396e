namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    partial class StandingsUC {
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
            standingsTreeView = new BrightIdeasSoftware.TreeListView();
            olvNameColumn = new BrightIdeasSoftware.OLVColumn();
            olvBaseStandingColumn = new BrightIdeasSoftware.OLVColumn();
            olvModifierColumn = new BrightIdeasSoftware.OLVColumn();
            olvSkillColumn = new BrightIdeasSoftware.OLVColumn();
            olvEffectiveStandingColumn = new BrightIdeasSoftware.OLVColumn();
            olvFillColumn = new BrightIdeasSoftware.OLVColumn();
            standingsTreeView.BeginInit();
            SuspendLayout();
            // 
            // standingsTreeView
            // 
            standingsTreeView.AllColumns.Add(olvNameColumn);
            standingsTreeView.AllColumns.Add(olvBaseStandingColumn);
            standingsTreeView.AllColumns.Add(olvModifierColumn);
            standingsTreeView.AllColumns.Add(olvSkillColumn);
            standingsTreeView.AllColumns.Add(olvEffectiveStandingColumn);
            standingsTreeView.BorderStyle = BorderStyle.None;
            standingsTreeView.Columns.AddRange(new ColumnHeader[] { olvNameColumn, olvEffectiveStandingColumn, olvBaseStandingColumn, olvModifierColumn, olvSkillColumn, olvFillColumn });
            standingsTreeView.Dock = DockStyle.Fill;
            standingsTreeView.EmptyListMsg = "no employment history found";
            standingsTreeView.FullRowSelect = true;
            standingsTreeView.IncludeColumnHeadersInCopy = true;
            standingsTreeView.Location = new Point(0, 0);
            standingsTreeView.MinimumSize = new Size(420, 240);
            standingsTreeView.Name = "historyListView";
            standingsTreeView.ShowCommandMenuOnRightClick = true;
            standingsTreeView.ShowGroups = false;
            standingsTreeView.ShowItemCountOnGroups = true;
            standingsTreeView.Size = new Size(420, 240);
            standingsTreeView.Sorting = SortOrder.Ascending;
            standingsTreeView.TabIndex = 2;
            standingsTreeView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
            standingsTreeView.UseFilterIndicator = true;
            standingsTreeView.UseFiltering = true;
            standingsTreeView.View = View.Details;
            standingsTreeView.VirtualMode = true;
            // 
            // olvNameColumn
            // 
            olvNameColumn.AspectName = "Name";
            olvNameColumn.Text = "Name";
            // 
            // olvBaseStandingColumn
            // 
            olvBaseStandingColumn.AspectName = "Standing";
            olvBaseStandingColumn.AspectToStringFormat = "{0:0.00}";
            olvBaseStandingColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvBaseStandingColumn.MinimumWidth = 150;
            olvBaseStandingColumn.Text = "Base Standing";
            olvBaseStandingColumn.TextAlign = HorizontalAlignment.Center;
            // 
            // olvModifierColumn
            // 
            olvModifierColumn.AspectName = "Modifier";
            olvModifierColumn.AspectToStringFormat = "{0:0.00}";
            olvModifierColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvModifierColumn.MinimumWidth = 130;
            olvModifierColumn.Text = "Skill Bonus";
            olvModifierColumn.TextAlign = HorizontalAlignment.Center;
            // 
            // olvSkillColumn
            // 
            olvSkillColumn.AspectName = "Skill";
            olvSkillColumn.Text = "Skill";
            // 
            // olvEffectiveStandingColumn
            // 
            olvEffectiveStandingColumn.AspectName = "EffectiveStanding";
            olvEffectiveStandingColumn.AspectToStringFormat = "{0:0.00}";
            olvEffectiveStandingColumn.HeaderTextAlign = HorizontalAlignment.Center;
            olvEffectiveStandingColumn.MinimumWidth = 180;
            olvEffectiveStandingColumn.Text = "Effective Standing";
            olvEffectiveStandingColumn.TextAlign = HorizontalAlignment.Center;
            // 
            // olvFillColumn
            // 
            olvFillColumn.FillsFreeSpace = true;
            olvFillColumn.Groupable = false;
            olvFillColumn.Hideable = false;
            olvFillColumn.ShowTextInHeader = false;
            olvFillColumn.Sortable = false;
            olvFillColumn.Text = "";
            olvFillColumn.UseFiltering = false;
            // 
            // StandingsUC
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoValidate = AutoValidate.EnableAllowFocusChange;
            Controls.Add(standingsTreeView);
            MinimumSize = new Size(420, 240);
            Name = "CorpHistoryUC";
            Size = new Size(420, 240);
            standingsTreeView.EndInit();
            ResumeLayout(false);
        }

        #endregion

        private BrightIdeasSoftware.TreeListView standingsTreeView;
        private BrightIdeasSoftware.OLVColumn olvNameColumn;
        private BrightIdeasSoftware.OLVColumn olvBaseStandingColumn;
        private BrightIdeasSoftware.OLVColumn olvModifierColumn;
        private BrightIdeasSoftware.OLVColumn olvSkillColumn;
        private BrightIdeasSoftware.OLVColumn olvEffectiveStandingColumn;
        private BrightIdeasSoftware.OLVColumn olvFillColumn;
    }
}
