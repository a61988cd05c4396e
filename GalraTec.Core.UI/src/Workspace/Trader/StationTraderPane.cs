/*
 * Shows station trading opportunities in a dockable pane, as a tree list of item rows, with buy
 * and sell order lists for the region and tabs of filter settings. The constructor fills in how
 * each column gets its value and image, then attaches every event handler. It hands user actions
 * to the presenter: blacklist and whitelist changes, history range changes and icons that could
 * not be found. It reads the favourites, the small icon list and node updates from the presenter's
 * view model. Right-clicking a row stores that node in the context menu's Tag, and the menu item
 * handlers read it back from there.
 */
namespace GalraTec.Core.UI.Workspace.Trader
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using BrightIdeasSoftware;
    using GalraTec.Controls;
    using GalraTec.Core;
    using GalraTec.Core.Models;
    using GalraTec.Core.UI.Style;
    using GalraTec.Core.UI.Utils;
    using GalraTec.Core.UI.Workspace.MarketOrders;
    using GalraTec.Core.UI.Workspace.Shared;

    using WeifenLuo.WinFormsUI.Docking;

    public partial class StationTraderPane : DockContent
    {
        /// <summary>
        /// Set once in the constructor, and the target of every user action this pane forwards,
        /// such as list changes, range changes and missing icons.
        /// </summary>
        private readonly StationTraderPresenter _presenter;
        /// <summary>
        /// Taken from the presenter, not passed in separately, so the pane and the presenter share
        /// one view model with its favourites, icons and update event.
        /// </summary>
        private readonly StationTraderViewModel _vm;
        /// <summary>
        /// The view model's own small icon collection, not a copy, so icons added here by the
        /// item-name column are also visible to every other user of that image list.
        /// </summary>
        private readonly System.Windows.Forms.ImageList.ImageCollection _icons;
        /// <summary>
        /// Read from the shared icon list under the key "favor" in the constructor, and kept next
        /// to the checked image taken under "checked".
        /// </summary>
        private readonly Image _headerStar;
        private readonly Image _headerChecked;
        private StationTraderTreeNode selectedItem;
        private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
        private List<MarketOrdersModel> _allBuyOrders = new List<MarketOrdersModel>();
        private List<MarketOrdersModel> _allSellOrders = new List<MarketOrdersModel>();

        private List<StationTraderTreeNode> _rootNodes = new List<StationTraderTreeNode>();

        /// <summary>
        /// No fill and no padding, so only a teal outline is drawn on the exact row bounds.
        /// </summary>
        private RowBorderDecoration _rootExpandedBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.Teal),
            BoundsPadding = Size.Empty,
            CornerRounding = 0,
            FillBrush = null,
        };

        private RowBorderDecoration _rootBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.FromArgb(42, 52, 42)),
            BoundsPadding = Size.Empty,
            CornerRounding = 0,
            FillBrush = null,
        };

        /// <summary>
        /// The negative horizontal padding pulls the border one pixel in at the sides compared with
        /// the two root borders, which use no padding.
        /// </summary>
        private RowBorderDecoration _rowBorder = new RowBorderDecoration
        {
            BorderPen = new Pen(Color.FromArgb(32, 32, 32)),
            BoundsPadding = new Size(-1, 0),
            CornerRounding = 0,
            FillBrush = null,
        };

        /// <summary>
        /// Only builds the designer controls. The presenter constructor chains to it so that every
        /// control exists before columns and events are wired.
        /// </summary>
        private StationTraderPane()
        {
            InitializeComponent();
        }

        internal StationTraderPane(StationTraderPresenter presenter)
            : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;
            // Kept as a field because the item-name image getter looks icons up and adds them here
            // on every paint.
            _icons = _vm.SmallIcons.Images;

            // The first four columns are pinned in order. The other assignments read a column's
            // current index at the moment they run, so each move counts the shift caused by the
            // one before it.
            olvCheckColumn.DisplayIndex = 0;
            olvFavColumn.DisplayIndex = 1;
            olvOpenInGameColumn.DisplayIndex = 2;
            olvItemNameColumn.DisplayIndex = 3;
            olvBvsRatioColumn.DisplayIndex = olvAvgSellUnitsColumn.DisplayIndex + 1;
            // Spread, margin, period low and period high are each given the index of an anchor
            // column, which moves them into the place next to that anchor instead of keeping their
            // designer position.
            olvNowSpreadColumn.DisplayIndex = olvTargetSellPriceColumn.DisplayIndex;
            olvNowMarginColumn.DisplayIndex = olvTargetSellPriceColumn.DisplayIndex;
            olvTargetPeriodLowColumn.DisplayIndex = olvTargetPeriodPriceColumn.DisplayIndex;
            olvTargetPeriodHiColumn.DisplayIndex = olvTargetPeriodPriceColumn.DisplayIndex;

            // All four are moved to index 0 one after another, so the last one moved ends up
            // first. In the buy list, remain volume goes to 0 and then quantity takes 0, which
            // gives quantity, then remain volume.
            allBuyRemainVolColumn.DisplayIndex = 0;
            allBuyQuantityColumn.DisplayIndex = 0;
            allSellRemainVolColumn.DisplayIndex = 0;
            allSellQuantityColumn.DisplayIndex = 0;

            // The raw value is the node's CheckState, which sorting and the check-state grouping
            // further down both use. Rows that are not tree nodes have no value.
            olvCheckColumn.AspectGetter = (rowObject) =>
            {
                if (rowObject is not StationTraderTreeNode node) return null;
                return node.CheckState;
            };

            // Returns no text, so the cell shows only the image picked by the image getter.
            olvCheckColumn.AspectToStringConverter = (_) => null;

            // Maps the state to image indexes 0, 1 and 2 for unchecked, checked and indeterminate.
            // Any other value draws no image.
            olvCheckColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not StationTraderTreeNode node) return null;
                return node.CheckState switch
                {
                    CheckState.Unchecked => 0,
                    CheckState.Checked => 1,
                    CheckState.Indeterminate => 2,
                    _ => null,
                };
            };

            // The value is true or false for whether the type id is in the favourites set, and the
            // favourite grouping below maps it to a label.
            olvFavColumn.AspectGetter = (rowObject) =>
            {
                if (rowObject is not StationTraderTreeNode node) return null;
                return _vm.Favorites.Contains(node.TypeId);
            };

            olvFavColumn.AspectToStringConverter = (_) => null;

            // Chooses the image by key rather than by index, which is "favor" or "nonfavor"
            // depending on the same favourites check as the value.
            olvFavColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not StationTraderTreeNode node) return null;
                return _vm.Favorites.Contains(node.TypeId) ? "favor" : "nonfavor";
            };

            // Resolves an icon in three steps: the index cached on the node, then the shared
            // collection by type-id key, then a 64-pixel PNG file on disk. When all three fail the
            // node is marked iconless, so later paints return at once.
            olvItemNameColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not StationTraderTreeNode node) return null;
                if (!node.HasIcon) return null;

                // A cached index of 0 or more is reused without looking it up again. A negative
                // value means the icon is not resolved yet.
                if (node.IconIndex >= 0) return node.IconIndex;

                // The key is the type id as text, so type 34 is looked up under "34". An icon
                // added earlier by another row with the same type is found here.
                int iconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                if (iconIndex >= 0)
                {
                    node.IconIndex = iconIndex;
                    return iconIndex;
                }

                // Type 34 gives IconTypesPath followed by "34_64.png".
                string path = IconTypesPath + node.TypeId + "_64.png";
                if (System.IO.File.Exists(path))
                {
                    try
                    {
                        // ImageCollection.Add with a key returns nothing, so the index is read
                        // back by key afterwards and cached on the node.
                        _icons.Add(node.TypeId.ToString(), Image.FromFile(path));
                        node.IconIndex = _icons.IndexOfKey(node.TypeId.ToString());
                        return node.IconIndex;
                    }
                    catch (Exception ex)
                    {
                        // A file that exists but fails to load is logged and then deleted, and any
                        // error from the delete is ignored. Control then falls through to the
                        // missing-icon path below, so the presenter is told about it.
                        AppState.Get.Logger?.Error("Error loading icon file", ex, path);
                        try { System.IO.File.Delete(path); } catch (Exception) { }
                    }
                }

                // Reached both when no file exists and when loading failed. HasIcon is cleared so
                // that this row is not checked again on each repaint.
                _presenter.SignalMissingIcon(node);
                node.HasIcon = false;
                return null;
            };

            // Both price columns get the same renderer type, with the flag set to true for the buy
            // price column and false for the sell price column.
            olvSourceBuyPriceColumn.Renderer = new WrnRenderer(true);
            olvTargetSellPriceColumn.Renderer = new WrnRenderer(false);
            // ObjectListView raises HyperlinkClicked only when the list enables hyperlinks and the
            // column is marked as one, so both are set.
            opportunitiesTreeView.UseHyperlinks = true;
            olvOpenInGameColumn.Hyperlink = true;
            olvOpenInGameColumn.TextAlign = HorizontalAlignment.Center;

            SetStyle(StyleManager.Get.CurrentStyleTable);

            opportunitiesTreeView.Expanded += TreeListView_Expanded;
            opportunitiesTreeView.Collapsed += OpportunitiesTreeView_Collapsed;

            searchActiveBox.TextChanged += SearchBox_TextChanged;
            searchActiveBox.KeyDown += SearchBox_KeyDown;

            opportunitiesTreeView.CellClick += TreeView_CellClick;

            opportunitiesTreeView.ItemActivate += OpportunitiesTreeView_ItemActivate;

            opportunitiesTreeView.FormatRow += OpportunitiesTreeView_FormatRow;
            opportunitiesTreeView.FormatCell += OpportunitiesTreeView_FormatCell;
            // FormatCell is raised only while UseCellFormatEvents is true. FormatRow fires either
            // way.
            opportunitiesTreeView.UseCellFormatEvents = true;
            opportunitiesTreeView.CellToolTipShowing += OpportunitiesTreeView_CellToolTipShowing;

            olvTargetNowProfitColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderGreenStyle;
            olvCapitalReqColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderRedStyle;
            olvPurchaseUnitsColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderTurquoiseStyle;
            olvSourceBuyPriceColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderTurquoiseStyle;

            opportunitiesTreeView.SelectionChanged += OpportunitiesTreeView_SelectionChanged;
            tabHost.Selected += TabHost_Selected;
            topPanelTabHost.Selected += TabHost_Selected;

            // Every column is locked first and then only the two editable price columns are
            // unlocked. Doing these steps the other way round would lock those two as well.
            foreach (var col in opportunitiesTreeView.AllColumns)
            {
                col.IsEditable = false;
            }

            olvTargetSellPriceColumn.IsEditable = true;
            olvTargetPeriodPriceColumn.IsEditable = true;

            olvFavColumn.HeaderDrawing = HeaderDrawer;
            olvCheckColumn.HeaderDrawing = HeaderDrawer;
            _headerChecked = _vm.SmallIcons.Images["checked"];
            _headerStar = _vm.SmallIcons.Images["favor"];

            // When rows are grouped by the check column, each CheckState value becomes a group
            // with the mapped label.
            olvCheckColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>
            {
                [CheckState.Unchecked] = "Unchecked",
                [CheckState.Checked] = "Checked",
                [CheckState.Indeterminate] = """Indetermindate""",
            });

            // Groups by favourite use the boolean value from the aspect getter as the key.
            olvFavColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>
            {
                [false] = "Unmarked",
                [true] = "Favorite",
            });

            var acceptButton = new Button() { Visible = false, TabStop = false };
            AcceptButton = acceptButton;

            // The pane subscribes to the view model here. No unsubscribe is shown in this file.
            _vm.TreeNodeUpdated += Ledger_TreeNodeUpdated;
            // Makes item name the column that carries the tree's expand glyphs and indentation.
            opportunitiesTreeView.SetPrimaryTreeColumn(olvItemNameColumn);
            // Column layout is saved to and restored from stationTraderTree.json in the
            // application's config folder.
            opportunitiesTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "stationTraderTree.json");

            // Owner-draw fixed mode means each combo item is painted by the DrawItem handler
            // attached next to it.
            assetsScopeCombo.DrawMode = DrawMode.OwnerDrawFixed;
            assetsScopeCombo.DrawItem += AssetsScopeCombo_DrawItem;
            ordersGroupCombo.DrawMode = DrawMode.OwnerDrawFixed;
            ordersGroupCombo.DrawItem += OrdersGroupCombo_DrawItem;

            // The order list columns use shared converters from MarketOrdersUtil for range, expiry
            // and last-updated text.
            allBuyRangeColumn.AspectToStringConverter = MarketOrdersUtil.RangeAspectConverter;
            allBuyExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
            allSellExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
            allBuyLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
            allSellLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;

            // The two region lists share one FormatRow handler but each has its own FormatCell and
            // BeforeSorting handlers.
            regionBuyMarketListView.UseCellFormatEvents = true;
            regionBuyMarketListView.FormatRow += RegionMarketListView_FormatRow;
            regionBuyMarketListView.FormatCell += RegionBuyMarketListView_FormatCell;
            regionBuyMarketListView.BeforeSorting += RegionBuyMarketListView_BeforeSorting;

            regionSellMarketListView.UseCellFormatEvents = true;
            regionSellMarketListView.FormatRow += RegionMarketListView_FormatRow;
            regionSellMarketListView.FormatCell += RegionSellMarketListView_FormatCell;
            regionSellMarketListView.BeforeSorting += RegionSellMarketListView_BeforeSorting;

            opportunitiesTreeView.HyperlinkClicked += OpportunitiesTreeView_HyperlinkClicked;
            opportunitiesTreeView.BeforeSorting += OpportunitiesTreeView_BeforeSorting;
            opportunitiesTreeView.CellRightClick += OpportunitiesTreeView_CellRightClick;

            tradeOptionsPanel.HistoryRangeChanged += TradeOptionsPanel_HistoryRangeChanged;

            // The advanced filters tab is taken out of the tab host, so its controls are created
            // but the tab is not shown.
            topPanelTabHost.TabPages.Remove(advFiltersPage);
        }

        /// <summary>
        /// The refresh runs after the presenter's await completes, so the options panel repaints
        /// with the state the range change produced.
        /// </summary>
        private async void TradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
        {
            await _presenter.OrdersPanelRangeChanged();
            tradeOptionsPanel.Refresh();
        }

        #region CellTooltips

        /// <summary>
        /// Sets tooltip text for only two columns: the buy price cell when LowPriceFlag is set and
        /// the sell price cell when HiPriceFlag is set. In every other case the text passed in is
        /// left unchanged.
        /// </summary>
        private void OpportunitiesTreeView_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.Model is not StationTraderTreeNode node) return;

            if (e.Column == olvSourceBuyPriceColumn)
            {
                if (node.LowPriceFlag)
                {
                    e.Text = $"""Current Buy Price is lower then period lowest trade price""";
                }
            }
            else if (e.Column == olvTargetSellPriceColumn)
            {
                if (node.HiPriceFlag)
                {
                    e.Text = $"""Current Sell Price is higher then period highest trade price""";
                }
            }
        }

        #endregion

        #region Context menu

        /// <summary>
        /// Returns early before assigning a menu strip, so no menu opens for a root row that has no
        /// children and a type id of zero or less.
        /// </summary>
        private void OpportunitiesTreeView_CellRightClick(object sender, CellRightClickEventArgs e)
        {
            if (e.Model is not StationTraderTreeNode node) return;
            if (node.IsRoot && !node.HasChildren && node.TypeId <= 0) return;


            // Only one item of each add and remove pair is visible, depending on whether the type
            // is already on that list.
            var blacklisted = _presenter.AlreadyBlacklisted(node.TypeId);
            addToBlacklistMenuItem.Visible = !blacklisted;
            removeFromBlacklistMenuItem.Visible = blacklisted;

            var whitelisted = _presenter.AlreadyWhitelisted(node.TypeId);
            addToWhitelistMenuItem.Visible = !whitelisted;
            removeFromWhitelistMenuItem.Visible = whitelisted;

            // The menu is shared by all rows, so the node right-clicked is stored in Tag for the
            // click handlers to read.
            canvasContextMenu.Tag = node;
            e.MenuStrip = canvasContextMenu;
        }

        /// <summary>
        /// Casts Tag back to a node. It depends on the right-click handler above having set Tag
        /// before the menu opened.
        /// </summary>
        private async void AddToBlacklistMenuItem_Click(object sender, EventArgs e)
        {
            await _presenter.BlacklistType((StationTraderTreeNode)canvasContextMenu.Tag);
        }

        private async void RemoveFromBlacklistMenuItem_Click(object sender, EventArgs e)
        {
            await _presenter.UnBlacklistType((StationTraderTreeNode)canvasContextMenu.Tag);
        }

        private async void AddToWhitelistMenuItem_Click(object sender, EventArgs e)
        {
            await _presenter.WhitelistType((StationTraderTreeNode)canvasContextMenu.Tag);
        }

        private async void RemoveFromWhitelistMenuItem_Click(object sender, EventArgs e)
        {
            await _presenter.UnWhitelistType((StationTraderTreeNode)canvasContextMenu.Tag);
        }

        #endregion

        #region Styling

        private bool _first = true;
        private bool _editing = false;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The main opportunities tree, with columns, formatting, sorting, hyperlinks and the
        /// context menu all wired in the constructor.
        /// </summary>
        private MySearchAllTreeView opportunitiesTreeView;
        private OLVColumn olvCheckColumn;
        private OLVColumn olvFavColumn;
        private OLVColumn olvOpenInGameColumn;
        private OLVColumn olvItemNameColumn;
        private OLVColumn olvPurchaseUnitsColumn;
        private OLVColumn olvDailyTradableColumn;
        private OLVColumn olvAvgBuyUnitsColumn;
        private OLVColumn olvAvgSellUnitsColumn;
        private OLVColumn olvBvsRatioColumn;
        private OLVColumn olvRegionAvgTradeVolColumn;
        private OLVColumn olvRegionShareColumn;
        private OLVColumn olvTargetSupplyUnitsColumn;
        private OLVColumn olvTargetDaysOfSupplyColumn;
        private OLVColumn olvAssetsColumn;
        private OLVColumn olvActiveBuyOrdersColumn;
        private OLVColumn olvActiveSellOrdersColumn;
        private OLVColumn olvSourceBuyPriceColumn;
        private OLVColumn olvTargetSellPriceColumn;
        private OLVColumn olvNowSpreadColumn;
        private OLVColumn olvNowMarginColumn;
        private OLVColumn olvTargetPeriodPriceColumn;
        private OLVColumn olvTargetPeriodLowColumn;
        private OLVColumn olvTargetPeriodHiColumn;
        private OLVColumn olvTargetNowProfitColumn;
        private OLVColumn olvTargetPeriodProfitColumn;
        private OLVColumn olvCapitalReqColumn;
        private OLVColumn olvRoiNowColumn;
        private OLVColumn olvRoiPeriodColumn;
        private OLVColumn olvM3Column;
        private OLVColumn olvGroupColumn;
        private OLVColumn olvCategoryColumn;
        private OLVColumn olvFillColumn;
        private Panel topPanel;
        private TableLayoutPanel topLayoutPanel;
        private Button refreshActiveButton;
        /// <summary>
        /// Attached to text-changed and key-down handlers in the constructor.
        /// </summary>
        private TextBox searchActiveBox;
        private Button collapseActiveButton;
        private Label marketplaceLabel;
        private ComboBox marketplaceCombo;
        private TabControlPlus tabHost;
        private TabPage opportunitiesPage;
        private Panel topSettingsPanel;
        private TableLayoutPanel activeTopLayoutPanel;
        private Splitter calcBottomSplitter;
        private Panel calcBottomPanel;
        private Splitter regionMarketSplitter;
        private OLVColumn sellOptionsRemainVolColumn;
        private OLVColumn buyOptionsRemainVolColumn;
        private ToolTip toolTip;
        private Timer searchActiveTimer;
        private Button updateOrderBooksButton;
        private PictureBox paneIcon;
        private Label expiresLabel;
        private TextBox expires;
        private Label lastModifiedLabel;
        private TextBox lastModified;
        private TabControlPlus topPanelTabHost;
        private TabPage filtersPage;
        private TableLayoutPanel filtersLayoutPanel;
        private TabPage assetsOrdersPage;
        private TableLayoutPanel marketLayoutPanel;
        private Label assetsScopeLabel;
        private ComboBox assetsScopeCombo;
        private CurrencyUpDown itemProfitFilterValue;
        private Label itemProfitFilterLabel;
        private CurrencyUpDown orderMarginCutoffValue;
        private Label orderMarginCutoffLabel;
        private TabPage riskPage;
        private TableLayoutPanel riskLayoutPanel;
        private CurrencyUpDown minPeriodRoiValue;
        private Label minPeriodRoiLabel;
        private CurrencyUpDown priceHistoryValue;
        private Label priceHistoryLabel;
        private Label ordersGroupLabel;
        private ComboBox ordersGroupCombo;
        private CurrencyUpDown minDemandValue;
        private Label minDemandLabel;
        private Panel regionalMarketPanel;
        private TabControlPlus regionMarketTabHost;
        private TabPage regionBuyPage;
        private TabPage regionSellPage;
        /// <summary>
        /// Regional buy orders. Its formatting and sorting handlers are kept separate from the sell
        /// list.
        /// </summary>
        private FastObjectListView regionBuyMarketListView;
        private OLVColumn allBuyRemainVolColumn;
        private OLVColumn allBuyQuantityColumn;
        private OLVColumn allBuyPriceColumn;
        private OLVColumn allBuySecurityColumn;
        private OLVColumn allBuyLocationColumn;
        private OLVColumn allBuyRangeColumn;
        private OLVColumn allBuyMinVolColumn;
        private OLVColumn allBuyExpiresInColumn;
        private OLVColumn allBuyLastUpdatedColumn;
        private FastObjectListView regionSellMarketListView;
        private OLVColumn allSellRemainVolColumn;
        private OLVColumn allSellQuantityColumn;
        private OLVColumn allSellPriceColumn;
        private OLVColumn allSellSecurityColumn;
        private OLVColumn allSellLocationColumn;
        private OLVColumn allSellExpiresInColumn;
        private OLVColumn allSellLastUpdatedColumn;
        private CheckBox includeRangedBuyCheck;
        private Label includeRangedBuyLabel1;
        private CheckBox itemProfitFilterCheck;
        private CheckBox orderMarginCutoffCheck;
        private CheckBox minDemandCheck;
        private CheckBox minPeriodRoiCheck;
        private TabPage blackListPage;
        private TabPage whiteListPage;
        private TabPage purchaseVolumePage;
        private TableLayoutPanel generalLayoutPanel;
        private Label includeRangedBuyLabel;
        private CurrencyUpDown purchaseVolValue;
        private Label purchaseVolLabel;
        private TabPage favoritesPage;
        /// <summary>
        /// A single menu instance used for every row of the opportunities tree.
        /// </summary>
        private ContextMenuStrip canvasContextMenu;
        private ToolStripMenuItem openInGameMarketMenuItem;
        private ToolStripSeparator blacklistMenuSeparator;
        private ToolStripMenuItem addToBlacklistMenuItem;
        private ToolStripMenuItem removeFromBlacklistMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem addToWhitelistMenuItem;
        private ToolStripMenuItem removeFromWhitelistMenuItem;
        private CheckBox maxBvSCheck;
        private CurrencyUpDown maxBvSValue;
        private Label maxBvSLabel;
        private CheckBox minBvSCheck;
        private CurrencyUpDown minBvSValue;
        private Label minBvSLabel;
        private CheckBox limitBuyPriceCheck;
        private CurrencyUpDown limitBuyPriceValue;
        private Label limitBuyPriceLabel;
        private CheckBox limitSellPriceCheck;
        private CurrencyUpDown limitSellPriceValue;
        private Label limitSellPriceLabel;
        /// <summary>
        /// Raises HistoryRangeChanged, which sends the change to the presenter and then refreshes
        /// this panel.
        /// </summary>
        private TradeOptionsPanel tradeOptionsPanel;
        private CheckBox useWhitelistCheck;
        private CheckBox useBlacklistCheck;
        private CheckBox favoritesCheck;
        private CurrencyUpDown maxCapitalValue;
        private CheckBox maxCapitalCheck;
        private Label maxCapitalLabel;
        private CheckBox publishedOnlyCheck;
        /// <summary>
        /// Removed from the top tab host at the end of the constructor.
        /// </summary>
        private TabPage advFiltersPage;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox distanceToBottomCheck;
        private CurrencyUpDown distanceToBottomValue;
        private Label distanceToBottomLabel;
        private CheckBox distanceToPeakCheck;
        private CurrencyUpDown distanceToPeakValue;
        private Label distanceToPeakLabel;
        private CurrencyUpDown longRangeValue;
        private Label longRangeLabel;
        private CheckBox flagExtremePriceCheck;

        #endregion
    }
}
