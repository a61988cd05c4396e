/*
 * Shows a character's corporation employment history in a virtual, filterable list styled by the
 * current style table. The constructor builds the designer controls, applies the style, then binds
 * the list's empty message and the HistoryModels property to the view model. Later history lists
 * from the view model reach the HistoryModels setter, which rebuilds the list contents.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Character.UserControls {
    internal partial class CorpHistoryUC : UserControl {
        #region Constructore

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vm"></param>
        public CorpHistoryUC(CorpHistoryViewModel vm) {
            // This must run first, because BindStyle and Bind both use historyListView, which is
            // only created here.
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
            style.ObjectListViewStyle(historyListView, false);
        }

        /// <summary>
        /// Binds the view model
        /// </summary>
        /// <param name="vm"></param>
        private void Bind(CorpHistoryViewModel vm) {
            this.historyListView.Bind(nameof(historyListView.EmptyListMsg), vm, nameof(vm.ListMessage), false);
            this.Bind(nameof(HistoryModels), vm, nameof(vm.HistoryModels), true);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Backing list returned by HistoryModels; the setter also pushes it into the list view.
        /// </summary>
        private List<CorpHistoryModel> _models;

        /// <summary>
        /// Gets or sets the corporation history entries.
        /// </summary>
        /// <value>The corporation history entries.</value>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<CorpHistoryModel> HistoryModels {
            get {
                return _models;
            }
            set {
                _models = value;

                // The update bracket keeps the view from redrawing at each reset step. Old column
                // filters are cleared so they cannot hide new rows, and the selection is dropped
                // before the objects are replaced.
                this.historyListView.BeginUpdate();
                this.historyListView.ResetColumnFiltering();
                this.historyListView.SelectedIndex = -1;
                this.historyListView.SetObjects(_models);
                this.historyListView.AutoResizeColumns();
                this.historyListView.EndUpdate();
            }
        }

        #endregion
    }
}
