/*
 * Shows a dockable pane of corporation market orders on four tab pages (current buy, current sell,
 * historic buy, historic sell), with a regional market list beside each of the buy and sell order
 * lists. The private constructor builds the controls, applies dark-mode theming to the six list
 * views and forces the pane's handle to exist. The internal constructor chains to it, stores the
 * presenter, then wires column converters and the sorting, selection, formatting, search and
 * hyperlink events. Data arrives only when the pane is shown: OnShown passes the presenter's view
 * model to BindModel. Hyperlink clicks in the two current-order lists send the clicked row's model
 * back to the presenter's OpenInGameMarket.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

public partial class CorpOrdersPane : DockContent
{
    /// <summary>
    /// Set only by the presenter constructor. OnShown and the hyperlink handler both dereference
    /// it, so the pane must be built through that constructor and never through the private one
    /// alone.
    /// </summary>
    private CorpOrdersPresenter _presenter;
    private int _currentBuyCharId;
    private int _currentSellCharId;
    private List<MarketOrdersModel> _historicSellOrders;
    private List<MarketOrdersModel> _historicBuyOrders;
    private List<MarketOrdersModel> _buyOrders;
    private List<MarketOrdersModel> _sellOrders;
    private List<MarketOrdersModel> _allBuyOrders;
    private List<MarketOrdersModel> _allSellOrders;
    private MarketOrdersModel _selectedBuyOrder;
    private MarketOrdersModel _selectedSellOrder;

    /// <summary>
    /// Six colors indexed 0 to 5, with indexes 1 and 2 sharing Moccasin. Reading any index outside
    /// 0 to 5 throws IndexOutOfRangeException.
    /// </summary>
    Color[] riskLevelColors = new Color[] {
        Color.White,
        Color.Moccasin,
        Color.Moccasin,
        Color.Orange,
        Color.Fuchsia,
        Color.Red,
    };

    object selectedMarketBuyOrder = null;
    object selectedMarketSellOrder = null;

    // Track which tabs' ObjectListView controls have been initialized
    private HashSet<TabPage> _tabInitialized = new();

    /// <summary>
    /// This field and the control fields below it hold the pane's controls. The private constructor
    /// reads six of the list views right after InitializeComponent, so that call must assign them.
    /// </summary>
    private IContainer components;
    private TabControlPlus tabHost;
    private TabPage buyOrdersPage;
    private TabPage sellOrderPage;
    private Button refreshOrdersButton;
    private FastObjectListView buyOrdersListView;
    private OLVColumn openInGameMarketColumn;
    private OLVColumn typeNameColumn;
    private OLVColumn issuedByColumn;
    private OLVColumn walletDivisionColumn;
    private OLVColumn remainVolColumn;
    private OLVColumn quantityColumn;
    private OLVColumn priceColumn;
    private OLVColumn securityColumn;
    private OLVColumn locationColumn;
    private OLVColumn regionColumn;
    private OLVColumn rangeColumn;
    private OLVColumn minVolColumn;
    private OLVColumn expiresInColumn;
    private OLVColumn jitaBuyColumn;
    private OLVColumn jitaSellColumn;
    private OLVColumn stateColumn;
    private OLVColumn lastUpdatedColumn;
    private TableLayoutPanel topLayoutPanel;
    private Label totalBuyVolLabel;
    private TextBox totalBuyVol;
    private Label remainBuyAmountLabel;
    private TextBox remainBuyAmount;
    private Label totalBuyAmountLabel;
    private TextBox totalBuyAmount;
    private Label remainBuyVolLabel;
    private TextBox remainBuyVol;
    private FastObjectListView sellOrdersListView;
    private OLVColumn sellOpenInGameMarketColumn;
    private OLVColumn sellTypeNameColumn;
    private OLVColumn sellIssuedByColumn;
    private OLVColumn sellWalletDivisionColumn;
    private OLVColumn sellRemainVolColumn;
    private OLVColumn sellQuantityColumn;
    private OLVColumn sellPriceColumn;
    private OLVColumn sellSecurityColumn;
    private OLVColumn sellLocationColumn;
    private OLVColumn sellRegionColumn;
    private OLVColumn sellExpiresInColumn;
    private OLVColumn sellJitaSellColumn;
    private OLVColumn sellStateColumn;
    private OLVColumn sellLastUpdatedColumn;
    private Label remainSellVolLabel;
    private TextBox remainSellVol;
    private Label totalSellVolLabel;
    private TextBox totalSellVol;
    private Label totalSellOrdersLabel;
    private TextBox totalSellOrders;
    private Label totalBuyOrdersLabel;
    private TextBox totalBuyOrders;
    private Label remainSellAmountLabel;
    private TextBox remainSellAmount;
    private Label totalSellAmountLabel;
    private TextBox totalSellAmount;
    private Splitter buyOrderSplitter;
    private FastObjectListView buyOrdersMarketLV;
    private OLVColumn allBuyRemainVolColumn;
    private OLVColumn allBuyQuantityColumn;
    private OLVColumn allBuyPriceColumn;
    private OLVColumn allBuySecurityColumn;
    private OLVColumn allBuyLocationColumn;
    private OLVColumn allBuyRangeColumn;
    private OLVColumn allBuyMinVolColumn;
    private OLVColumn allBuyExpiresInColumn;
    private OLVColumn allBuyLastUpdatedColumn;
    private Splitter sellProfitSplitter;
    private FastObjectListView sellOrdersMarketLV;
    private OLVColumn allSellRemainVolColumn;
    private OLVColumn allSellQuantityColumn;
    private OLVColumn allSellPriceColumn;
    private OLVColumn allSellSecurityColumn;
    private OLVColumn allSellLocationColumn;
    private OLVColumn allSellExpiresInColumn;
    private OLVColumn allSellLastUpdatedColumn;
    private TabPage historicBuyOrdersPage;
    private FastObjectListView historicBuyListView;
    private OLVColumn oldBuyTypeNameColumn;
    private OLVColumn oldBuyIssuedByColumn;
    private OLVColumn oldBuyWalletDivisionColumn;
    private OLVColumn oldBuyRemainVolColumn;
    private OLVColumn oldBuyQuantityColumn;
    private OLVColumn oldBuyPriceColumn;
    private OLVColumn oldBuyLocationColumn;
    private OLVColumn oldBuyRegionColumn;
    private OLVColumn oldBuyRangeColumn;
    private OLVColumn oldBuyMinVolColumn;
    private OLVColumn oldBuyIssuedDateColumn;
    private OLVColumn oldBuyDurationColumn;
    private OLVColumn oldBuyExpiresInColumn;
    private OLVColumn oldBuyStateColumn;
    private OLVColumn oldBuyLastUpdatedColumn;
    private TabPage historicSellOrdesPage;
    private FastObjectListView historicSellListView;
    private OLVColumn oldSellTypeNameColumn;
    private OLVColumn oldSellIssuedByColumn;
    private OLVColumn oldSellWalletDivisionColumn;
    private OLVColumn oldSellRemainVolColumn;
    private OLVColumn oldSellQuantityColumn;
    private OLVColumn oldSellPriceColumn;
    private OLVColumn oldSellLocationColumn;
    private OLVColumn oldSellRegionColumn;
    private OLVColumn oldSellIssuedDateColumn;
    private OLVColumn oldSellDurationColumn;
    private OLVColumn oldSellExpiresInColumn;
    private OLVColumn oldSellStateColumn;
    private OLVColumn oldSellLastUpdatedColumn;
    private Label expiresLabel;
    private TextBox expires;
    private Panel sellMarketPanel;
    private TableLayoutPanel buyMarketLayoutPanel;
    private TextBox buyMarketLastUpdated;
    private Label buyMarketSectionLabel;
    private Label buyMarketLastUpdatedLabel;
    private Button buyMarketRefreshButton;
    private Panel buyMarketPanel;
    private Splitter buyProfitSplitter;
    private Splitter sellOrderSplitter;
    private Splitter orderDetailsSplitter;
    private TableLayoutPanel orderDetailsLayoutPanel;
    private PictureBox itemTypeImage;
    private Label typeNameLabel;
    private Label buyMarketRegion;
    private Splitter sellOrderDetailsSplitter;
    private Label volume30daysLabel;
    private TextBox volume30days;
    private Label volume7daysLabel;
    private TextBox volume7days;
    private Label volume24hLabel;
    private TextBox volume24h;
    private Label inStockLabel;
    private TextBox inStock;
    private Label volume90daysLabel;
    private TextBox volume90days;
    private Label avgUnitProfit30dLabel;
    private TextBox avgUnitProfit30d;
    private Label avgBuyPrice30dLabel;
    private TextBox avgBuyPrice30d;
    private Label stockChange30dLabel;
    private TextBox stockChange30d;
    private Label currentOrderLabel;
    private Label allCharactersLabel;
    private Label roi30dLabel;
    private TextBox roi30d;
    private TableLayoutPanel sellMarketLayoutTable;
    private Label sellMarketRegion;
    private Label sellMarketSectionLabel;
    private Label sellMarketLastUpdatedLabel;
    private TextBox sellMarketLastUpdated;
    private Button sellMarketRefreshButton;
    private TableLayoutPanel sellOrderDetailsLayoutPanel;
    private Label sellRoi30dLabel;
    private TextBox sellRoi30d;
    private Label sellAllCharactersLabel;
    private Label sellCurrentOrderLabel;
    private Label sellAvgUnitProfit30dLabel;
    private TextBox sellAvgUnitProfit30d;
    private Label sellAvgSellPrice30dLabel;
    private TextBox sellAvgSellPrice30d;
    private Label sellStockChange30dLabel;
    private TextBox sellStockChange30d;
    private Label sellInStockLabel;
    private TextBox sellInStock;
    private Label sellVolume90daysLabel;
    private TextBox sellVolume90days;
    private Label sellVolume30daysLabel;
    private TextBox sellVolume30days;
    private Label sellVolume7daysLabel;
    private TextBox sellVolume7days;
    private Label sellVolume24hLabel;
    private TextBox sellVolume24h;
    private PictureBox sellItemTypeImage;
    private Label sellTypeNameLabel;
    private Panel buyBottomPanel;
    private Panel sellBottomPanel;
    private TextBox sellAvgBuyPrice30d;
    private Label sellAvgBuyPrice30dLabel;
    private Label avgSellPrice30dLabel;
    private TextBox avgSellPrice30d;
    private Panel buyRegionalMarketPanel;
    private TradeOptionsPanel buyTradeOptionsPanel;
    private TableLayoutPanel topRightLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Panel sellRegionalMarketPanel;
    private TradeOptionsPanel sellTradeOptionsPanel;
    private TableLayoutPanel topPanel;
    private ToolTip toolTip;
    private Button analyzeButton;
    private Label showExpiredLabel;
    private CheckBox showExpiredCheck;
    private TableLayoutPanel buyOrdersHeader;
    private Label buyUndercutAmountLabel;
    private CurrencyUpDown buyUndercutAmountUpDown;
    private ComboBox buyUndercutScopeCombo;
    private Label buyUnderCutScopeLabel;
    private TextBox buySearchBox;
    private TableLayoutPanel sellOrdersHeader;
    private Label sellUndercutAmountLabel;
    private CurrencyUpDown sellUndercutAmountUpDown;
    private ComboBox sellUndercutScopeCombo;
    private Label sellUndercutScopeLabel;
    private TextBox sellSearchBox;
    private TableLayoutPanel histBuyHeader;
    private TextBox histBuySearchBox;
    private TableLayoutPanel histSellHeader;
    private TextBox histSellSearchBox;
    private CheckBox forceEsiCheck;

    /// <summary>
    /// Initializes a new instance of the <see cref="CorpOrdersPane" /> class.
    /// </summary>
    private CorpOrdersPane()
    {
        // Must run first: every following line dereferences controls that are null until this call
        // assigns them.
        InitializeComponent();
        // Reading Handle makes WinForms create the native window if it does not exist yet, so each
        // of the six list views has a real handle to theme. Each list view is themed separately
        // because the handles are distinct.
        Utils.DarkModeSupport.SetDarkModeExplorer(buyOrdersListView.Handle);
        Utils.DarkModeSupport.SetDarkModeExplorer(sellOrdersListView.Handle);
        Utils.DarkModeSupport.SetDarkModeExplorer(buyOrdersMarketLV.Handle);
        Utils.DarkModeSupport.SetDarkModeExplorer(sellOrdersMarketLV.Handle);
        Utils.DarkModeSupport.SetDarkModeExplorer(historicBuyListView.Handle);
        Utils.DarkModeSupport.SetDarkModeExplorer(historicSellListView.Handle);

        /* Work-around for very slow loading of the content panes at startup.
         * Forces the control to be created now through the non-public CreateControl(bool). */

        var method = GetType().GetMethod("CreateControl", BindingFlags.Instance | BindingFlags.NonPublic);
        // The true argument is passed to the CreateControl(bool) overload found by the lookup
        // above. The call runs before the presenter constructor body, so the handles exist before
        // any columns or events are set up there. Mono's WinForms has no CreateControl(bool); there
        // the handle is made directly.
        if (method != null) method.Invoke(this, new object[] { true }); else CreateHandle();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CorpOrdersPane" /> class.
    /// </summary>
    /// <param name="presenter">The presenter.</param>
    internal CorpOrdersPane(CorpOrdersPresenter presenter) : this()
    {
        // Stored before anything else, so the presenter is in place before any event wired below
        // can fire and before OnShown reads it.
        _presenter = presenter;
        SetStyle(StyleManager.Get.CurrentStyleTable);

        // --- Main Tab: Buy order list setup ---
        buyOrdersListView.AllowColumnReorder = true;
        // Enables hyperlink cells on this list. Normal and Visited are both set to Aqua, so a link
        // that has been clicked looks the same as one that has not.
        buyOrdersListView.UseHyperlinks = true;
        buyOrdersListView.HyperlinkStyle.Normal.ForeColor = Color.Aqua;
        buyOrdersListView.HyperlinkStyle.Visited.ForeColor = Color.Aqua;

        // --- Main Tab: Sell order list setup ---
        sellOrdersListView.AllowColumnReorder = true;
        // Same hyperlink setup as the buy list, so both current-order lists render their
        // open-in-market links identically.
        sellOrdersListView.UseHyperlinks = true;
        sellOrdersListView.HyperlinkStyle.Normal.ForeColor = Color.Aqua;
        sellOrdersListView.HyperlinkStyle.Visited.ForeColor = Color.Aqua;

        // DisplayIndex 0 puts this column first on screen whatever its position in the Columns
        // collection. AllowColumnReorder is on, so the user can still drag it elsewhere later.
        openInGameMarketColumn.DisplayIndex = 0;
        // Marks this column's cells as links, which makes clicks on them raise HyperlinkClicked on
        // buyOrdersListView.
        openInGameMarketColumn.Hyperlink = true;
        openInGameMarketColumn.TextAlign = HorizontalAlignment.Center;

        // Mirrors the buy column setup for the sell list, with the link column shown first and
        // centred.
        sellOpenInGameMarketColumn.DisplayIndex = 0;
        sellOpenInGameMarketColumn.Hyperlink = true;
        sellOpenInGameMarketColumn.TextAlign = HorizontalAlignment.Center;

        // setup events
        buyOrdersListView.HyperlinkClicked += MyOrdersListView_HyperlinkClicked;
        sellOrdersListView.HyperlinkClicked += MyOrdersListView_HyperlinkClicked;

        // setup columns
        rangeColumn.AspectToStringConverter = MarketOrdersUtil.RangeAspectConverter;
        // Only buy lists get the range converter. The sell lists declare no range column.
        allBuyRangeColumn.AspectToStringConverter = MarketOrdersUtil.RangeAspectConverter;
        // The same expiry converter is set on one column in each of the six list views, so expiry
        // text reads alike everywhere.
        expiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
        sellExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
        allBuyExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
        allSellExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
        oldBuyExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
        oldSellExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;

        // As with expiry, one last-updated column in each of the six lists shares a single
        // converter.
        lastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
        allBuyLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
        sellLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
        allSellLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
        oldBuyLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;
        oldSellLastUpdatedColumn.AspectToStringConverter = MarketOrdersUtil.LastUpdatedAspectConverter;

        // --- Sorting events ---
        buyOrdersListView.BeforeSorting += BuyOrdersListView_BeforeSorting;
        buyOrdersMarketLV.BeforeSorting += BuyOrdersMarketLV_BeforeSorting;
        sellOrdersListView.BeforeSorting += SellOrdersListView_BeforeSorting;
        sellOrdersMarketLV.BeforeSorting += SellOrdersMarketLV_BeforeSorting;
        historicBuyListView.BeforeSorting += HistoricBuyListView_BeforeSorting;
        historicSellListView.BeforeSorting += HistoricSellListView_BeforeSorting;

        // --- Selection changed events ---
        buyOrdersListView.SelectionChanged += BuyOrdersListView_SelectionChanged;
        sellOrdersListView.SelectionChanged += SellOrdersListView_SelectionChanged;
        buyOrdersMarketLV.SelectionChanged += BuyOrdersMarketLV_SelectionChanged;
        // The sell market list uses the separately named handler ending in 1, not the one already
        // attached to sellOrdersListView just above.
        sellOrdersMarketLV.SelectionChanged += SellOrdersListView_SelectionChanged1;

        // --- Format events ---
        buyOrdersListView.FormatRow += MyOrdersListView_FormatRow;
        sellOrdersListView.FormatRow += MyOrdersListView_FormatRow;
        historicBuyListView.FormatRow += MyOrdersListView_FormatRow;
        historicSellListView.FormatRow += MyOrdersListView_FormatRow;

        // --- Format events ---
        historicBuyListView.FormatCell += OldBuyOrdersListView_FormatCell;
        historicSellListView.FormatCell += OldSellOrdersListView_FormatCell;

        // Each current-order list gets its own cell formatter, unlike the shared row formatter
        // above.
        buyOrdersListView.FormatCell += BuyOrdersListView_FormatCell;
        // ObjectListView raises FormatCell only while UseCellFormatEvents is true, so this flag is
        // what makes the handler subscribed above run.
        buyOrdersListView.UseCellFormatEvents = true;

        sellOrdersListView.FormatCell += SellOrdersListView_FormatCell;
        sellOrdersListView.UseCellFormatEvents = true;

        buyOrdersMarketLV.FormatRow += RegionOrdersLV_FormatRow;
        sellOrdersMarketLV.FormatRow += RegionOrdersLV_FormatRow;

        // Setting the flag before or after subscribing makes no difference, as both happen before
        // the list shows any rows.
        buyOrdersMarketLV.UseCellFormatEvents = true;
        buyOrdersMarketLV.FormatCell += BuyOrdersMarketLV_FormatCell;

        sellOrdersMarketLV.UseCellFormatEvents = true;
        sellOrdersMarketLV.FormatCell += SellOrdersMarketLV_FormatCell;

        // Each security column gets its own strategy instance, which ObjectListView uses to group
        // that column's values, for example in its header filter menu.
        securityColumn.ClusteringStrategy = new GalraTec.Core.UI.Utils.SystemSecurityClusteringStrategy();
        sellSecurityColumn.ClusteringStrategy = new GalraTec.Core.UI.Utils.SystemSecurityClusteringStrategy();

        // --- Search box setup for all list views ---
        buySearchBox.TextChanged += SearchBox_TextChanged;
        buySearchBox.KeyDown += SearchBox_KeyDown;

        sellSearchBox.TextChanged += SearchBox_TextChanged;
        sellSearchBox.KeyDown += SearchBox_KeyDown;

        histBuySearchBox.TextChanged += SearchBox_TextChanged;
        histBuySearchBox.KeyDown += SearchBox_KeyDown;

        histSellSearchBox.TextChanged += SearchBox_TextChanged;
        histSellSearchBox.KeyDown += SearchBox_KeyDown;
    }

    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Escape clears the box. Setting Text raises TextChanged, so the target list's filter is
        // rebuilt from the cleared text without any separate reset.
        if (e.KeyCode == Keys.Escape)
        {
            (sender as TextBox).Text = null;
            // SuppressKeyPress stops the Escape keystroke from going on to the TextBox as a
            // KeyPress, and Handled marks the key as consumed.
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        // A sender that is not a TextBox gives null here, and the handler does nothing.
        TextBox searchBox = sender as TextBox;
        if (searchBox == null)
            return;

        // The box is matched by reference to its list view. A box outside these four leaves this
        // null, and the check below returns without touching any filter.
        FastObjectListView activeListView = null;
        if (searchBox == buySearchBox)
            activeListView = buyOrdersListView;
        else if (searchBox == sellSearchBox)
            activeListView = sellOrdersListView;
        else if (searchBox == histBuySearchBox)
            activeListView = historicBuyListView;
        else if (searchBox == histSellSearchBox)
            activeListView = historicSellListView;

        if (activeListView == null)
            return;

        // Each change replaces the list's AdditionalFilter instead of stacking a new one. For
        // example, typing "tri" and then "trit" leaves one filter for "trit", not two filters
        // combined.
        activeListView.AdditionalFilter = TextMatchFilter.Contains(activeListView, searchBox.Text);
    }

    /// <summary>
    /// Binding waits until the pane is shown, by which time the constructors have created all
    /// handles and wired every event.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        // The view model is read from the presenter at display time, so whatever the presenter
        // holds when the pane first shows is what gets bound.
        BindModel(_presenter.MarketOrdersViewModel);
    }

    private async void MyOrdersListView_HyperlinkClicked(object sender, HyperlinkClickedEventArgs e)
    {
        // Set before the await. An async void handler returns to ObjectListView at its first
        // await, so setting Handled after it would be too late to be seen.
        e.Handled = true;
        // e.Model is cast with as, so a row that is not a MarketOrdersModel reaches the presenter
        // as null. Any exception thrown here escapes the async void method instead of returning to
        // the caller.
        await _presenter.OpenInGameMarket(e.Model as MarketOrdersModel);
    }
}
