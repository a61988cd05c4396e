/*
 * Shows a character's standings as an expandable tree whose nodes supply their own children, with
 * effective, base and skill-bonus values. The constructor builds the controls, applies the tree
 * style, and binds the empty message and Standings to the view model. It then installs the getters
 * that tell the tree which nodes expand and where their children come from. A click on any cell
 * toggles that row open or closed, and each toggle or expand resizes the columns to fit the newly
 * visible rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    internal partial class StandingsUC : UserControl {
        #region Constructore

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm"></param>
        public StandingsUC(StandingsViewModel vm) {
            InitializeComponent();
            BindStyle(StyleManager.Get.CurrentStyleTable);
            Bind(vm);

            // Setup specific TreeListView stuff
            this.standingsTreeView.CanExpandGetter = (x) => (x as StandingTreeNode).HasChildren;
            // Both getters cast the row object to StandingTreeNode, so Standings must hold such
            // nodes at every level.
            this.standingsTreeView.ChildrenGetter = (x) => (x as StandingTreeNode).Children;
            this.standingsTreeView.Expanded += new System.EventHandler<BrightIdeasSoftware.TreeBranchExpandedEventArgs>(StandingsTreeView_Expanded);
            this.standingsTreeView.CellClick += new System.EventHandler<BrightIdeasSoftware.CellClickEventArgs>(StandingsTreeView_CellClick);
        }

        /// <summary>
        /// Toggles the clicked row's expansion from a click on any of its cells, and marks the
        /// event handled so the view skips its own default click behaviour.
        /// </summary>
        private void StandingsTreeView_CellClick(object sender, BrightIdeasSoftware.CellClickEventArgs e) {

            // Check what state the row is in, and then change state
            if (standingsTreeView.IsExpanded(e.Model)) {
                this.standingsTreeView.Collapse(e.Model);
            } else {
                this.standingsTreeView.Expand(e.Model);
            }

            standingsTreeView.AutoResizeColumns();

            // Tell the TreeListView not to do the default processing from this event
            e.Handled = true;
        }

        /// <summary>
        /// Expanding a branch adds rows whose text may be wider than the current columns, so the
        /// columns are resized to fit.
        /// </summary>
        private void StandingsTreeView_Expanded(object sender, BrightIdeasSoftware.TreeBranchExpandedEventArgs e) {
            standingsTreeView.AutoResizeColumns();
        }

        #endregion

        #region Bindings

        /// <summary>
        /// Binds the style
        /// </summary>
        /// <param name="style"></param>
        private void BindStyle(StyleTable style) {
            style.TreeListViewStyle(standingsTreeView, false);
        }

        /// <summary>
        /// Binds the view model
        /// </summary>
        /// <param name="vm"></param>
        private void Bind(StandingsViewModel vm) {
            this.standingsTreeView.Bind(nameof(standingsTreeView.EmptyListMsg), vm, nameof(vm.ListMessage), false);
            this.Bind(nameof(Standings), vm, nameof(vm.Standings), true);
        }

        #endregion

        #region Public properties

        private List<StandingTreeNode> _models = null;

        /// <summary>
        /// Gets or sets the standings tree.
        /// </summary>
        /// <value>The standings tree nodes.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<StandingTreeNode> Standings {
            get {
                return _models;
            }
            set {
                standingsTreeView.SuspendLayout();

                // Reset everything Encase we do an update
                if (standingsTreeView.Items.Count > 0) {
                    standingsTreeView.SelectedIndex = -1;
                    standingsTreeView.CollapseAll();
                }

                _models = value;
                this.standingsTreeView.ResetColumnFiltering();
                this.standingsTreeView.Items.Clear();
                this.standingsTreeView.SetObjects(_models, false);
                // Sorts the highest effective standing first, overriding the ascending order set
                // in the designer.
                this.standingsTreeView.Sort(this.olvEffectiveStandingColumn, SortOrder.Descending);
                this.standingsTreeView.AutoResizeColumns();
                standingsTreeView.ResumeLayout();
                standingsTreeView.ResumeLayout();
            }
        }

        #endregion
    }
}
