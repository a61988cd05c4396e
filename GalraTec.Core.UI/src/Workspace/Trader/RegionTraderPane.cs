/*
 * Builds the docked region trader view around a tree list of opportunities whose rows are
 * RegionTraderTreeNode objects. The constructor supplies the aspect, image, children and expansion
 * callbacks, and subscribes the pane to tree, search box, tab and view model events. The presenter
 * passed in supplies the view model, and that view model's SmallIcons list also serves as a
 * growing icon cache. Icons not yet in that list are loaded from disk the first time a row is
 * drawn, or reported to the presenter as missing. A shopping list tab is built when the trade
 * options panel asks for it, and history range changes go to the presenter before the panel
 * repaints.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.UI.Style;
using System;
using System.IO;
using System.Linq;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.Trader
{
    public partial class RegionTraderPane : DockContent
    {
        private readonly RegionTraderPresenter _presenter;
        private readonly RegionTraderViewModel _vm;
        /// <summary>
        /// This is the view model's SmallIcons collection itself, so icons added by the item name
        /// image getter below are stored in that list under their type id string.
        /// </summary>
        private readonly System.Windows.Forms.ImageList.ImageCollection _icons;
        private TreeListView _shoppingTreeView2;
        private OLVColumn _shoppingNameColumn;
        private OLVColumn _shoppingValueColumn;
        private List<ShoppingItem> _shoppingList2;
        private readonly Image _headerStar;
        private readonly Image _headerChecked;
        private RegionTraderTreeNode selectedItem;
        private readonly HashSet<TabPage> _tabInitialized = new();
        private List<InTransitItemModel> _inTransitItems;
        private List<RegionTraderTreeNode> _rootNodes;

        private RowBorderDecoration _rootExpandedBorder = new RowBorderDecoration()
        {
            BorderPen = new Pen(Color.Teal),
            BoundsPadding = Size.Empty,
            CornerRounding = 0f,
            FillBrush = null,
        };

        private RowBorderDecoration _rootBorder = new RowBorderDecoration()
        {
            BorderPen = new Pen(Color.FromArgb(42, 52, 42)),
            BoundsPadding = Size.Empty,
            CornerRounding = 0f,
            FillBrush = null,
        };

        private RowBorderDecoration _rowBorder = new RowBorderDecoration()
        {
            BorderPen = new Pen(Color.FromArgb(32, 32, 32)),
            BoundsPadding = new Size(-1, 0),
            CornerRounding = 0f,
            FillBrush = null,
        };

        private bool _expanded;
        private bool _first = true;

        /// <summary>
        /// The public constructor chains to this one, so the designer controls exist before the
        /// setup code below touches them.
        /// </summary>
        private RegionTraderPane()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The presenter must carry a non-null ViewModel, because its SmallIcons, Favorites and
        /// events are all used during construction.
        /// </summary>
        internal RegionTraderPane(RegionTraderPresenter presenter) : this()
        {
            _presenter = presenter;
            _vm = presenter.ViewModel;
            _icons = _vm.SmallIcons.Images;
            opportunitiesTreeView.SearchRootPlusOne = true;

            // These five columns are placed first, in this order.
            olvCheckColumn.DisplayIndex = 0;
            olvFavColumn.DisplayIndex = 1;
            olvOpenInGameColumn.DisplayIndex = 2;
            olvSecurityColumn.DisplayIndex = 3;
            olvItemNameColumn.DisplayIndex = 4;
            // Each of these columns is given the display position currently held by the column
            // named on the right.
            olvRegionColumn.DisplayIndex = olvItemNameColumn.DisplayIndex;
            olvNowSpreadColumn.DisplayIndex = olvTargetSellPriceColumn.DisplayIndex;
            olvNowMarginColumn.DisplayIndex = olvTargetSellPriceColumn.DisplayIndex;
            olvTargetPeriodLowColumn.DisplayIndex = olvTargetPeriodPriceColumn.DisplayIndex;
            olvTargetPeriodHiColumn.DisplayIndex = olvTargetPeriodPriceColumn.DisplayIndex;
            // Only tree nodes have a check state; any other row object yields null.
            olvCheckColumn.AspectGetter = (rowObject) =>
            {
                if (rowObject is not RegionTraderTreeNode tn)
                    return null;

                return tn.CheckState;
            };
            // Returning null here leaves the cell without text, so only the image from the getter
            // below is shown.
            olvCheckColumn.AspectToStringConverter = x =>
            {
                return null;
            };
            // Maps each check state to an image index: Unchecked is 0, Checked is 1 and
            // Indeterminate is 2.
            olvCheckColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not RegionTraderTreeNode tn)
                    return null;

                return tn.CheckState switch
                {
                    CheckState.Unchecked => 0,
                    CheckState.Checked => 1,
                    CheckState.Indeterminate => 2,
                    _ => null,
                };
            };
            // The aspect is true when the node's type id is in the view model's Favorites set, and
            // root rows get null; the grouping labels set further down key on these true and false
            // values.
            olvFavColumn.AspectGetter = (rowObject) =>
            {
                if (rowObject is not RegionTraderTreeNode tn || tn.IsRoot)
                    return null;

                return _vm.Favorites.Contains(tn.TypeId);
            };
            olvFavColumn.AspectToStringConverter = (x) =>
            {
                return null;
            };
            // A star image is shown only on non-root nodes that have children, so leaf rows get no
            // image even when their type id is a favorite.
            olvFavColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not RegionTraderTreeNode tn)
                {
                    return null;
                }
                if (tn.IsRoot)
                {
                    return null;
                }
                if (!tn.HasChildren)
                {
                    return null;
                }

                if (_vm.Favorites.Contains(tn.TypeId))
                {
                    return "favor";
                }
                return "nonfavor";
            };
            // The "Open" link text appears on the same non-root, parent rows; hyperlinks are
            // enabled further down, and clicks go to the HyperlinkClicked handler subscribed at
            // the end.
            olvOpenInGameColumn.AspectGetter = (x) =>
            {
                if (x is not RegionTraderTreeNode tn || tn.IsRoot || !tn.HasChildren)
                {
                    return null;
                }
                return "Open";
            };
            // A row can expand only when its node reports children, and those children come
            // straight from the node's Children list.
            opportunitiesTreeView.CanExpandGetter = (x) =>
            {
                return x is RegionTraderTreeNode tn && tn.HasChildren;
            };
            opportunitiesTreeView.ChildrenGetter = (x) =>
            {
                if (x is not RegionTraderTreeNode tn)
                {
                    return null;
                }
                return tn.Children;
            };
            // The icon is looked up in order: the index cached on the node, then the shared image
            // list by type id key, then a PNG file on disk. For type id 34 the key is "34" and the
            // file is IconTypesPath followed by "34_64.png".
            olvItemNameColumn.ImageGetter = (rowObject) =>
            {
                if (rowObject is not RegionTraderTreeNode tn)
                {
                    return null;
                }
                if (!tn.HasIcon)
                {
                    return null;
                }

                // A non-negative IconIndex means an earlier call already resolved this node's
                // icon.
                if (tn.IconIndex >= 0)
                {
                    return tn.IconIndex;
                }

                var index = _icons.IndexOfKey(tn.TypeId.ToString());

                if (index >= 0)
                {
                    tn.IconIndex = index;
                    return index;
                }

                var iconFile = IconTypesPath + tn.TypeId + "_64.png";        //read from file if exists
                if (File.Exists(iconFile))
                {
                    try
                    {
                        _icons.Add(tn.TypeId.ToString(), Image.FromFile(iconFile));
                        // The index is read back by key after the add, and it is cached on the
                        // node so later draws skip the lookup.
                        tn.IconIndex = _icons.IndexOfKey(tn.TypeId.ToString());
                        return tn.IconIndex;
                    }
                    catch (Exception ex)
                    {
                        AppState.Get.Logger?.Error("Error loading icon file", ex, new { iconFile });
                        // The unreadable file is deleted, and execution falls through to report
                        // the icon as missing.
                        File.Delete(iconFile);
                    }
                }

                _presenter.SignalMissingIcon(tn);
                // Clearing HasIcon makes every later call for this node return at the HasIcon
                // check without looking anything up.
                tn.HasIcon = false;

                return null;
            };

            olvTargetSellPriceColumn.Renderer = new WrnRenderer();
            opportunitiesTreeView.UseHyperlinks = true;
            olvOpenInGameColumn.Hyperlink = true;
            SetStyle(StyleManager.Get.CurrentStyleTable);

            opportunitiesTreeView.Expanded += TreeListView_Expanded;
            opportunitiesTreeView.Collapsed += OpportunitiesTreeView_Collapsed;
            searchActiveBox.TextChanged += SearchBox_TextChanged;
            searchActiveBox.KeyDown += SearchBox_KeyDown;
            opportunitiesTreeView.CellClick += TreeView_CellClick;
            opportunitiesTreeView.ItemActivate += OpportunitiesTreeView_ItemActivate;
            opportunitiesTreeView.FormatRow += OpportunitiesTreeView_FormatRow;
            opportunitiesTreeView.FormatCell += OpportunitiesTreeView_FormatCell;
            // FormatCell is raised only when this flag is true, so the FormatCell handler
            // subscribed above depends on it.
            opportunitiesTreeView.UseCellFormatEvents = true;
            opportunitiesTreeView.CellToolTipShowing += OpportunitiesTreeView_CellToolTipShowing;
            olvTargetNowProfitColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderGreenStyle;
            olvCapitalReqColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderRedStyle;
            olvPurchaseDemandColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderTurquoiseStyle;
            olvSourceAvgPriceColumn.HeaderFormatStyle = StyleManager.CurrentStyle.ListViewHeaderTurquoiseStyle;
            opportunitiesTreeView.SelectionChanged += OpportunitiesTreeView_SelectionChanged;
            tabHost.Selected += TabHost_Selected;
            topPanelTabHost.Selected += TabHost_Selected;
            // All columns are made read-only first and then the two price columns are re-enabled;
            // reversing these steps would leave every column locked.
            foreach (var column in opportunitiesTreeView.AllColumns)
            {
                column.IsEditable = false;
            }
            olvTargetSellPriceColumn.IsEditable = true;
            olvTargetPeriodPriceColumn.IsEditable = true;

            olvFavColumn.HeaderDrawing = MyCheckedHeaderDrawer;
            olvCheckColumn.HeaderDrawing = MyCheckedHeaderDrawer;
            _headerChecked = _vm.SmallIcons.Images["checked"];
            _headerStar = _vm.SmallIcons.Images["favor"];
            // These labels are used when rows are grouped by the check column.
            olvCheckColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>()
            {
                { CheckState.Unchecked, "Unchecked"},
                { CheckState.Checked, "Checked" },
                { CheckState.Indeterminate, "Indetermindate"}
            });
            olvFavColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>()
            {
                { false, "Unmarked"},
                { true, "Favorite" }
            });

            // The hidden button becomes the form's AcceptButton, so Enter presses go to a button
            // that has no Click handler attached here.
            var defaultButton = new Button()
            {
                Visible = false,
                TabStop = false,
            };
            AcceptButton = defaultButton;
            _vm.TreeNodeUpdated += Ledger_TreeNodeUpdated;

            opportunitiesTreeView.SetPrimaryTreeColumn(olvItemNameColumn);
            // Column state for the tree is stored in regionalTraderTree.json in the application
            // config folder.
            opportunitiesTreeView.SetColumnStateConfigFile(AppState.Get.ConfigFolder + "regionalTraderTree.json");

            // Assets Orders UX
            assetsScopeCombo.DrawMode = DrawMode.OwnerDrawFixed;
            // Owner-drawn fixed mode leaves the painting of each combo item to the DrawItem
            // handler.
            assetsScopeCombo.DrawItem += AssetsScopeCombo_DrawItem;

            // Sell Orders UX
            ordersGroupCombo.DrawMode = DrawMode.OwnerDrawFixed;
            // As with the assets combo, every item of this combo is painted by its DrawItem
            // handler.
            ordersGroupCombo.DrawItem += OrdersGroupCombo_DrawItem;

            pasteBox.TextChanged += PasteBox_TextChanged;
            opportunitiesTreeView.BeforeSorting += OpportunitiesTreeView_BeforeSorting;
            opportunitiesTreeView.CellRightClick += OpportunitiesTreeView_CellRightClick;
            // This registers the tab, but its content is built only when the panel raises
            // ExtraTabContentNeeded.
            tradeOptionsPanel.AddExtraTabPage("Shopping List");
            tradeOptionsPanel.HistoryRangeChanged += TradeOptionsPanel_HistoryRangeChanged;
            tradeOptionsPanel.ExtraTabContentNeeded += TradeOptionsPanel_ExtraTabContentNeeded;
            tradeOptionsPanel.StyleExtraTabContent += TradeOptionsPanel_StyleExtraTabContent;
            opportunitiesTreeView.HyperlinkClicked += OpportunitiesTreeView_HyperlinkClicked;
        }

        /// <summary>
        /// Only TreeListView content receives the tree style; any other control passes through
        /// unchanged.
        /// </summary>
        private void TradeOptionsPanel_StyleExtraTabContent(Control obj)
        {
            if (obj is TreeListView tl)
            {
                StyleManager.CurrentStyle.TreeListViewStyle(tl, false);
            }
        }

        /// <summary>
        /// Each call builds a new shopping tree, replaces the stored control and binds
        /// ShoppingList2 to the view model's ShoppingListRoot; the tab name argument is not used.
        /// </summary>
        private Control TradeOptionsPanel_ExtraTabContentNeeded(string arg)
        {
            _shoppingTreeView2 = BuildShoppingListControl();
            this.Bind(nameof(ShoppingList2), _vm, nameof(_vm.ShoppingListRoot), true);
            return _shoppingTreeView2;
        }

        /// <summary>
        /// The panel is refreshed only after the presenter has finished handling the new range, so
        /// the repaint shows the updated data.
        /// </summary>
        private async void TradeOptionsPanel_HistoryRangeChanged(object sender, EventArgs e)
        {
            await _presenter.OrdersPanelRangeChanged();
            tradeOptionsPanel.Refresh();
        }
    }

}
