/*
 * A dockable pane that presents production ledger rows in an active tree and a completed tree,
 * along with a shopping tree, sell and buy price lists and a warehouse panel. The constructor
 * configures column order, tree structure, icon and status rendering, editing and event handlers,
 * all on controls the designer has created. Binding to the view model is deferred until the pane
 * is shown. From then on, the view model's node-updated event refreshes single ledger rows. Item
 * icons are loaded lazily from disk into the view model's shared small-icon collection, which all
 * three trees draw from.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry
{
    public partial class ProdLedgerPane : DockContent
    {
        private readonly ProdLedgerPresenter _presenter;
        private readonly ProdLedgerViewModel _vm;
        /// <summary>
        /// Shared icon cache: the image getters add newly loaded files here and store the resulting
        /// index on each node, so each file is read from disk once per key.
        /// </summary>
        private readonly ImageList.ImageCollection _icons;
        private readonly Image _headerChecked = GalraTec.Core.UI.Properties.Resources.Checked;

        private ProdLedgerTreeNode selectedItem;
        private HashSet<TabPage>? _tabInitialized = new();
        private List<MarketOrdersModel>? _sellOptions;
        private List<MarketOrdersModel>? _buyOptions;
        private List<ShoppingItem>? _shoppingList;
        private List<ProdLedgerTreeNode>? _rootNodes;
        private List<ProdLedgerTreeNode>? _completedRootNodes;
        private RowBorderDecoration? _rootExpandedBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.Teal),
            BoundsPadding = Size.Empty,
            CornerRounding = 0.0f,
            FillBrush = null
        };
        private RowBorderDecoration? _rootBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.FromArgb(42, 52, 42)),
            BoundsPadding = Size.Empty,
            CornerRounding = 0.0f,
            FillBrush = null
        };
        private RowBorderDecoration? _rowBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.FromArgb(32, 32, 32)),
            BoundsPadding = new Size(-1, 0),
            CornerRounding = 0.0f,
            FillBrush = null
        };

        private bool collapsed = true;
        private bool histCollapsed = true;

        private bool _first = true;
        private bool _editing;

        private OLVColumn olvTaskDependencySortColumn;
        private Panel topSettingsPanel;
        private OLVColumn completedTaskDependencySortColumn;

        /// <summary>
        /// Runs the designer setup; the presenter constructor chains to this so every control
        /// exists before it is configured.
        /// </summary>
        private ProdLedgerPane()
        {
            InitializeComponent();
        }
        internal ProdLedgerPane(ProdLedgerPresenter presenter) : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;
            _icons = _vm.SmallIcons.Images;

            // Assignments that read another column's DisplayIndex take its value at that moment,
            // so the order of these lines decides the final layout; the item name column is placed
            // at 0 here and moved to 2 further down.
            olvItemNameColumn.DisplayIndex = 0;
            olvCheckColumn.DisplayIndex = 1;
            olvActivityColumn.DisplayIndex = 2;
            olvExcessQuantityColumn.DisplayIndex = olvQuantityColumn.DisplayIndex + 1;
            olvBatchSizeColumn.DisplayIndex = olvRunsColumn.DisplayIndex + 1;
            olvItemCategoryColumn.DisplayIndex = olvItemGroupColumn.DisplayIndex + 1;


            olvItemNameColumn.DisplayIndex = 2;
            // The job duration and unit cost columns take the current positions of the total
            // duration and cost columns.
            olvJobDurationColumn.DisplayIndex = olvTotalDurationColumn.DisplayIndex;
            olvUnitCostColumn.DisplayIndex = olvCostColumn.DisplayIndex;
            olvJobRunsColumn.DisplayIndex = olvJobsColumn.DisplayIndex + 1;

            completedItemNameColumn.DisplayIndex = 0;
            completedActivityColumn.DisplayIndex = 1;
            completedExcessQuantityColumn.DisplayIndex = completedQuantityColumn.DisplayIndex + 1;
            completedBatchSizeColumn.DisplayIndex = completedRunsColumn.DisplayIndex + 1;
            completedItemCategoryColumn.DisplayIndex = completedItemGroupColumn.DisplayIndex + 1;

            completedItemNameColumn.DisplayIndex = 1;


            // Tree shape comes entirely from the nodes' own HasChildren and Children; the
            // completed tree reuses the same delegates, so both trees expand identically.
            ledgerTreeView.CanExpandGetter = x => ((ProdLedgerTreeNode)x).HasChildren;
            completedTreeView.CanExpandGetter = ledgerTreeView.CanExpandGetter;
            ledgerTreeView.ChildrenGetter = x => ((ProdLedgerTreeNode)x).Children;
            completedTreeView.ChildrenGetter = ledgerTreeView.ChildrenGetter;
            ledgerTreeView.AllowColumnReorder = true;
            ledgerTreeView.TintSortColumn = true;
            ledgerTreeView.RowHeight = 40;
            shoppingTreeView.CanExpandGetter = x => ((ShoppingItem)x).HasChildren;
            shoppingTreeView.ChildrenGetter = x => ((ShoppingItem)x).Children;


            // Icon lookup has three steps: a non-negative index already cached on the node, then a
            // lookup by IconFile in the shared collection, then a load of IconTypesPath + IconFile
            // + "_64.png" from disk. If the file is absent, the presenter is told and HasIcon is
            // cleared, so later redraws stop at the HasIcon check without touching the disk again.
            olvItemNameColumn.ImageGetter = rowObject =>
            {
                if (rowObject is not ProdLedgerTreeNode node)
                    return null;
                if (!node.HasIcon)
                    return null;
                if (node.IconIndex is >= 0)
                    return node.IconIndex;

                var index = _icons.IndexOfKey(node.IconFile);

                if (index >= 0)
                {
                    node.IconIndex = index;
                    return index;
                }

                var filePath = IconTypesPath + node.IconFile + "_64.png";

                if (File.Exists(filePath))
                {
                    _icons.Add(node.IconFile, Image.FromFile(filePath));
                    // The index is read back by key after the add rather than assumed, and it is
                    // cached on the node for the next redraw.
                    node.IconIndex = _icons.IndexOfKey(node.IconFile);
                    return node.IconIndex;
                }
                else
                {
                    _presenter.SignalMissingIcon(node);
                    node.HasIcon = false;
                    return null;
                }
            };

            completedItemNameColumn.ImageGetter = olvItemNameColumn.ImageGetter;


            // Same three-step lookup as the ledger, keyed by IconKey, but a missing file only
            // clears HasIcon and is not reported to the presenter.
            shoppingNameColumn.ImageGetter = rowObject =>
            {
                if (rowObject is not ShoppingItem node)
                    return null;
                if (!node.HasIcon)
                    return null;
                // The cached test here is > 0, so an item cached at index 0 repeats the IndexOfKey
                // lookup on each call, which returns the same index.
                if (node.IconIndex > 0)
                    return node.IconIndex;

                var index = _icons.IndexOfKey(node.IconKey);

                if (index >= 0)
                {
                    node.IconIndex = index;
                    return index;
                }

                var filePath = IconTypesPath + node.IconKey + "_64.png";

                if (File.Exists(filePath))
                {
                    _icons.Add(node.IconKey, Image.FromFile(filePath));
                    node.IconIndex = _icons.IndexOfKey(node.IconKey);
                    return node.IconIndex;
                }
                else
                {
                    node.HasIcon = false;
                    return null;
                }
            };

            // Rows that are not root, task or job nodes and report Ready are displayed as
            // Constrained; for example, a Ready task row shows Ready, while a Ready row of any
            // other kind shows Constrained. All other rows show their own status.
            olvStatusColumn.AspectGetter = rowObject =>
            {
                if (rowObject is not ProdLedgerTreeNode node)
                    return null;

                if (!node.IsRoot && !node.IsTask && !node.IsJob && node.Status == ProductionItemStatus.Ready)
                    return ProductionItemStatus.Constrained;

                return node.Status;
            };
            // InProgress is the only value given a spaced label; other statuses use the enum name,
            // and aspects that are not statuses display nothing.
            olvStatusColumn.AspectToStringConverter = aspectData =>
            {
                if (aspectData is ProductionItemStatus status)
                {
                    if (status == ProductionItemStatus.InProgress)
                        return "In Progress";

                    return status.ToString();
                }
                else
                {
                    return null;
                }
            };

            // Only root rows have a check value, true when their Id is in the view model's Checked
            // set; other rows get null, so they carry no check state.
            olvCheckColumn.AspectGetter = rowObject =>
            {
                if (rowObject is not ProdLedgerTreeNode node)
                    return null;

                if (!node.IsRoot)
                    return null;

                return _vm.Checked.Contains(node.Id);
            };
            // Root rows get image index 1 when checked and 0 otherwise; other rows get no image.
            olvCheckColumn.ImageGetter = rowObject =>
            {
                if (rowObject is not ProdLedgerTreeNode node)
                    return null;

                if (!node.IsRoot)
                    return null;

                return _vm.Checked.Contains(node.Id) ? 1 : 0;
            };

            SetStyle(StyleManager.Get.CurrentStyleTable);

            ledgerTreeView.Expanded += TreeListView_Expanded;
            completedTreeView.Expanded += TreeListView_Expanded;

            searchActiveBox.TextChanged += SearchBox_TextChanged;
            searchActiveBox.KeyDown += SearchBox_KeyDown;
            searchCompletedTimer.Tick += SearchCompletedTimer_Tick;
            searchHistoryBox.TextChanged += SearchBox_TextChanged;
            searchHistoryBox.KeyDown += SearchBox_KeyDown;
            ledgerTreeView.CellClick += Ledger_CellClick;
            completedTreeView.CellClick += Ledger_CellClick;
            ledgerTreeView.ItemActivate += CalcTreeListView_ItemActivate;
            ledgerTreeView.FormatRow += Ledger_FormatRow;
            ledgerTreeView.FormatCell += Ledger_FormatCell;
            ledgerTreeView.SelectionChanged += CalcTreeListView_SelectionChanged;
            ledgerTreeView.CellRightClick += LedgerTreeListView_CellRightClick;
            completedTreeView.CellRightClick += CompletedTreeView_CellRightClick;
            tabHost.Selected += TabHost_Selected;
            ledgerDetailsTabHost.Selected += TabHost_Selected;
            sellPricesListView.FormatRow += PricesListView_FormatRow;
            buyPricesListView.FormatRow += PricesListView_FormatRow;

            // All ledger columns are locked first and only quantity and runs are re-enabled;
            // running these steps in the other order would leave those two columns locked as well.
            foreach (var column in ledgerTreeView.AllColumns)
                column.IsEditable = false;

            olvQuantityColumn.IsEditable = true;
            olvRunsColumn.IsEditable = true;
            ledgerTreeView.CellEditStarting += CalcTreeListView_CellEditStarting;
            ledgerTreeView.CellEditFinished += LedgerTreeView_CellEditFinished;


            olvBaseValueColumn.AspectToStringConverter = AspectConverters.BaseObjectConverter;
            olvJobDurationColumn.AspectToStringConverter = AspectConverters.TimespanToString;
            olvTotalDurationColumn.AspectToStringConverter = AspectConverters.TimespanToString;

            olvCheckColumn.HeaderDrawing = MyCheckedHeaderDrawer;


            // Grouping by the check column maps the boolean aspect to readable group names;
            // non-root rows have a null aspect and match neither entry.
            olvCheckColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>
            {
                { false, "Unchecked" },
                { true, "Checked" }
            });

            // Don't highlight any buttons by default
            Button defaultButton = new Button { Visible = false, TabStop = false };
            AcceptButton = defaultButton;

            // View model updates refresh just the affected row instead of rebuilding the tree.
            _vm.TreeNodeUpdated += Ledger_TreeNodeUpdated;

            ledgerTreeView.SetPrimaryTreeColumn(olvItemNameColumn);
            // Column layout state for the ledger tree is saved to and restored from this file in
            // the application config folder.
            ledgerTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "productionLedgerTree.json");

            warehousePanel.UseCountDown = true;
            warehousePanel.RefreshButtonClicked += WarehousePanel_RefreshButtonClicked;
            // Owner drawing hands each scope entry to ScopeCombo_DrawItem for colouring and
            // separators.
            warehousePanel.ScopeCombo.DrawMode = DrawMode.OwnerDrawFixed;
            warehousePanel.ScopeCombo.DrawItem += ScopeCombo_DrawItem;
        }

        /// <summary>
        /// Binding waits until the pane is first shown, after the base handler has raised Shown, so
        /// the controls have their final layout when data arrives.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            BindModel(_vm);
        }
        /// <summary>
        /// A warehouse refresh starts a full sync through the main presenter rather than reloading
        /// only this pane.
        /// </summary>
        private void WarehousePanel_RefreshButtonClicked()
        {
            AppState.Get.MainPresenter.EsiSync();
        }

        private void ScopeCombo_DrawItem(object? sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // The focus rectangle is drawn only when the state is exactly Focus; when Focus is
            // combined with other flags, such as Selected, it is not drawn.
            if (e.State == DrawItemState.Focus)
            {
                e.DrawFocusRectangle();
            }

            // An index of -1 is passed when there is no item to draw.
            if (e.Index < 0)
                return;
            // The combo's item index is used directly as an index into WarehouseScopeOptions, so
            // the combo items must stay in the same order as that list.
            var option = _presenter.ViewModel.WarehouseScopeOptions[e.Index];

            Color color;

            // Corporation scopes are drawn in aqua and current-solar-system scopes in yellow;
            // every other scope keeps the combo's normal text colour.
            switch (option.ScopeType)
            {
                case ScopeTypeEnum.YourCorps:
                    color = Color.Aqua;
                    break;
                case ScopeTypeEnum.CurrentSolarSystem:
                    color = Color.Yellow;
                    break;
                default:
                    color = e.ForeColor;
                    break;
            }
            using (SolidBrush brush = new SolidBrush(color))
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                e.Graphics.DrawString(option.Name, e.Font, brush, e.Bounds);
            }

            // An option marked First gets a light grey line across the top of its bounds,
            // separating it from the entries above.
            if (option.First)
            {
                e.Graphics.DrawLine(Pens.LightGray, e.Bounds.X, e.Bounds.Y, e.Bounds.Right, e.Bounds.Y);
            }
        }

        private void ShoppingList_ItemUpdated(ShoppingItem model)
        {
            shoppingTreeView.RefreshObject(model);
        }
        private void Ledger_TreeNodeUpdated(ProdLedgerTreeNode model)
        {
            ledgerTreeView.RefreshObject(model);
        }

        /// <summary>
        /// The header background is filled with the state's colour, and then the checked image is
        /// drawn at the left edge as a square the width of the column. It is centred vertically
        /// using the image's own height; for example, a header 24 high with a 16-high image gives y
        /// = 4, and a 20-wide column draws the image at 20 by 20.
        /// </summary>
        private bool MyCheckedHeaderDrawer(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle)
        {
            using var backgroundBrush = new SolidBrush(stateStyle.BackColor);
            g.FillRectangle(backgroundBrush, r);
            var circleDiameter = r.Width;
            var y = (r.Height - _headerChecked.Height) / 2;

            g.DrawImage(_headerChecked, 0, y, circleDiameter, circleDiameter);

            return false;
        }
    }
}
