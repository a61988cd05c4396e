/*
 * Shows a tree list of WarehouseTreeNode objects under a header row that holds a refresh countdown
 * label and a scope combo. Callers load data by assigning WarehouseRoots, which clears and reloads
 * the tree, then sorts it by Quantity, or by Need in production ledger mode. A one-minute timer
 * compares DateTime.UtcNow with Deadline to update the label and the _syncNow flag, and that flag
 * decides whether clicking the label raises RefreshButtonClicked. ScopeChanged fires only after
 * EnableScopeCommittedEvent has been called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BrightIdeasSoftware;

using GalraTec.Core.UI.Style;

namespace GalraTec.Core.UI.Workspace.Shared {

    public partial class WarehousePanel2 : UserControl {

        /// <summary>
        /// Compared against DateTime.UtcNow, so callers should supply UTC; DateTime.MaxValue means
        /// no deadline. At MinValue, any tick reports that a refresh is due.
        /// </summary>
        private DateTime _deadline = DateTime.MinValue;
        private System.Timers.Timer _timer = new System.Timers.Timer(TimeSpan.FromMinutes(1).TotalMilliseconds);
        private bool _useCountDown;
        /// <summary>
        /// Set only by Timer_Elapsed; true once the deadline has passed, and it gates the age
        /// label's click.
        /// </summary>
        private bool _syncNow;
        private bool _prodLedger;

        /// <summary>
        /// Joins the tree only when ConfigureForProductionLedger runs; DisplayIndex 2 places it
        /// after Location and Quantity.
        /// </summary>
        private readonly OLVColumn warehouseNeedColumn = new() { AspectName = "Need", AspectToStringFormat = "{0:#,0}", Text = "Needed", TextAlign = HorizontalAlignment.Right, MinimumWidth = 100, DisplayIndex = 2 };

        public event Action RefreshButtonClicked;

        public WarehousePanel2() {
            InitializeComponent();

            // Only WarehouseTreeNode rows with HasChildren can expand; any other model object is
            // treated as a leaf.
            warehouseTreeView.CanExpandGetter = delegate (object x) {
                return (x is WarehouseTreeNode node) && node.HasChildren;
            };

            warehouseTreeView.ChildrenGetter = delegate (object x) {
                return (x is WarehouseTreeNode node) ? node.Children.Values : null;
            };
            // Runs after InitializeComponent because it styles the designer-created controls.
            SetStyle(StyleManager.Get.CurrentStyleTable);

            warehouseTreeView.CellClick += WarehouseListView_CellClick;
            // Once the deadline has passed, clicking the age label asks for a new ESI sync.
            ageLabel.Click += (s, e) => { if (_syncNow) RefreshButtonClicked?.Invoke(); };
            warehouseTreeView.Collapsed += WarehouseTreeView_Collapsed;
            warehouseTreeView.Expanded += WarehouseTreeView_Expanded;

            _timer.Elapsed += Timer_Elapsed;
            // Marshals Elapsed onto this control's UI thread, so Timer_Elapsed can write to
            // ageLabel directly.
            _timer.SynchronizingObject = this;
        }

        /// <summary>
        /// Expanding or collapsing changes which rows are visible, so column widths are recomputed.
        /// </summary>
        private void WarehouseTreeView_Expanded(object sender, TreeBranchExpandedEventArgs e) => warehouseTreeView.AutoResizeColumns();
        private void WarehouseTreeView_Collapsed(object sender, TreeBranchCollapsedEventArgs e) => warehouseTreeView.AutoResizeColumns();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime Deadline {
            get { return _deadline; }
            // Acts only on a real change. Setting now+30 min refreshes the label at once to
            // "Refresh in 30 m", but the timer starts only when UseCountDown is on.
            set {
                if (_deadline != value) {
                    _deadline = value;

                    if (_deadline == DateTime.MaxValue) {
                        _timer.Stop();
                        ageLabel.Text = null;
                    }
                    else {
                        Timer_Elapsed(null, null);
                        if (!_timer.Enabled && _useCountDown)
                            _timer.Start();
                    }

                }
            }
        }

        [DefaultValue(false)]
        public bool UseCountDown {
            get { return _useCountDown; }
            // Turning this off stops the timer and blanks the label; turning it on updates the
            // label immediately instead of waiting a full minute.
            set {
                if (_useCountDown != value) {
                    _useCountDown = value;

                    if (!_useCountDown) {
                        _timer.Stop();
                        ageLabel.Text = null;
                    }
                    else {
                        Timer_Elapsed(null, null);
                        _timer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Also called directly with null arguments, which it never reads. Example: with 20.6
        /// minutes left, the "0" format rounds and shows "Refresh in 21 m".
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            DateTime now = DateTime.UtcNow;

            if (now > _deadline) {
                _syncNow = true;
                ageLabel.ForeColor = System.Drawing.Color.Yellow;
                ageLabel.Text = "Refresh Esi!";
            }
            else {
                _syncNow = false;
                TimeSpan span = _deadline - now;
                ageLabel.ForeColor = StyleManager.CurrentStyle.PositiveNumber;
                ageLabel.Text = $"Refresh in {span.TotalMinutes:0} m";
            }
        }

        /// <summary>
        /// Exposed so callers can fill the combo and read its selection.
        /// </summary>
        public ComboBox ScopeCombo {
            get { return ownerCombo; }
        }

        [DefaultValue(false)]
        public bool AutoExpand { get; set; }

        [DefaultValue(false)]
        public bool ProdLedger {
            get { return _prodLedger; }
            // The column change happens only on a false-to-true transition.
            set {
                if (_prodLedger != value) {
                    _prodLedger = value;
                    if (_prodLedger)
                        ConfigureForProductionLedger();
                }
            }
        }

        /// <summary>
        /// Renames columns, registers the Need column, rebuilds the visible Columns without Region,
        /// and hooks row colouring.
        /// </summary>
        private void ConfigureForProductionLedger() {
            warehouseLocationColumn.Text = "Item Type";
            warehouseQuantityColumn.Text = "Available";
            warehouseTreeView.AllColumns.Add(warehouseNeedColumn);

            warehouseRegionColumn.IsVisible = false;
            warehouseTreeView.Columns.Clear();
            warehouseTreeView.Columns.AddRange(new[] { warehouseLocationColumn, warehouseQuantityColumn, warehouseNeedColumn, fillColumn });
            warehouseTreeView.ForeColor = System.Drawing.Color.LightGray;

            warehouseTreeView.FormatRow += WarehouseTreeView_FormatRow;
        }

        /// <summary>
        /// Colours root rows only. Quantity 0 gives salmon. Quantity 5 with Need 8 gives -3, so
        /// yellow. If Need is null, the difference is null, the comparison is false, and the row is
        /// green.
        /// </summary>
        private void WarehouseTreeView_FormatRow(object sender, FormatRowEventArgs e) {
            if (e.Model is not WarehouseTreeNode node)
                return;
            if (!node.IsRoot)
                return;
            if (node.Quantity <= 0)
                e.Item.ForeColor = Color.LightSalmon;
            else if ((node.Quantity - node.Need) < 0)
                e.Item.ForeColor = Color.Yellow;
            else
                e.Item.ForeColor = Color.LightGreen;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<WarehouseTreeNode> WarehouseRoots {
            get { return _warehouseRoots; }
            set {
                // Deselects, scrolls to the top and collapses old rows before clearing them.
                // BeginUpdate and EndUpdate bracket the whole reload so it redraws once.
                warehouseTreeView.BeginUpdate();

                if (warehouseTreeView.Items.Count > 0) {
                    warehouseTreeView.SelectedIndex = -1;
                    warehouseTreeView.EnsureVisible(0);
                    warehouseTreeView.CollapseAll();
                }

                warehouseTreeView.ClearObjects();
                _warehouseRoots = value;
               
                // Clears filters left from the previous data so the new rows are not hidden.
                warehouseTreeView.ResetColumnFiltering();
                warehouseTreeView.SetObjects(value);
                // Ties on the primary column fall back to Quantity, descending.
                warehouseTreeView.Sort(ProdLedger ? warehouseNeedColumn : warehouseQuantityColumn, SortOrder.Descending);
                warehouseTreeView.SecondarySortOrder = SortOrder.Descending;
                warehouseTreeView.SecondarySortColumn = warehouseQuantityColumn;

                if (AutoExpand)
                    warehouseTreeView.ExpandAll();
                     
                warehouseTreeView.AutoResizeColumns();
                warehouseTreeView.EndUpdate();
            }

        }

        /// <summary>
        /// Forwards to the tree; the default matches the text set in the designer.
        /// </summary>
        [DefaultValue("no items found")]
        public string EmptyListMessage {
            get { return warehouseTreeView.EmptyListMsg; }
            set { warehouseTreeView.EmptyListMsg = value; }
        }


        private void SetStyle(StyleTable style) {
            BackColor = style.PaneBackColor;

            style.TreeListViewStyle(warehouseTreeView, false);
            // A fixed row height is set after the shared tree style is applied.
            warehouseTreeView.RowHeight = 28;

            style.Section(warehouseSectionLabel);
            style.Label(warehouseMessage);

            style.Label(scopeLabel);
            style.SmallCombo(ownerCombo);
            style.Label(ageLabel);
        }

        #region List Selection/Action
        /// <summary>
        /// A click on any cell toggles that row's expansion; Handled stops the list's own click
        /// handling.
        /// </summary>
        private void WarehouseListView_CellClick(object sender, CellClickEventArgs e) {
            if (warehouseTreeView.IsExpanded(e.Model))
                warehouseTreeView.Collapse(e.Model);
            else
                warehouseTreeView.Expand(e.Model);

            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Each call adds another subscription, so calling it twice raises ScopeChanged twice per
        /// commit.
        /// </summary>
        public void EnableScopeCommittedEvent() => ownerCombo.SelectionChangeCommitted += ScopeCombo_SelectionChangeCommitted;

        private void ScopeCombo_SelectionChangeCommitted(object sender, EventArgs e) {
            ScopeChanged?.Invoke(this, e);
        }
        public event EventHandler ScopeChanged;

        private List<WarehouseTreeNode> _warehouseRoots;
    }

    /// <summary>
    /// Plain data node whose field names match the column AspectNames; IsRoot controls row
    /// colouring in ledger mode.
    /// </summary>
    public sealed class WarehouseTreeNode {
        public string Location;
        public string Region;
        public long Quantity;
        public long? Need;
        internal bool IsRoot;

        private Dictionary<int, WarehouseTreeNode> _children;

        /// <summary>
        /// Keeps HasChildren in step: any non-null dictionary, even an empty one, makes the node
        /// expandable.
        /// </summary>
        public Dictionary<int, WarehouseTreeNode> Children {
            get { return _children; }
            set {
                _children = value;
                HasChildren = _children != null;
            }
        }

        public bool HasChildren;
    }
}
