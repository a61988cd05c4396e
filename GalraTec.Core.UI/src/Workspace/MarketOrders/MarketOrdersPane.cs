/*
 * Shows a character's market orders in a docked pane: current buy and sell orders, historic buy
 * and sell orders, and regional market buy and sell orders, each in its own FastObjectListView.
 * The private constructor builds the designer controls, turns on dark mode for the six list views
 * and forces window handles to exist. The internal constructor chains to it, stores the presenter
 * and then wires column text converters and the sorting, selection, formatting, hyperlink and
 * search handlers. Data is not bound until the pane is shown, when OnShown hands the presenter's
 * view model to BindModel. Typing in a search box filters the matching list, and clicking an
 * order's hyperlink asks the presenter to open that order in the game market.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.MarketOrders;

public partial class MarketOrdersPane : DockContent
{
   /// <summary>
   /// Assigned only by the internal constructor; OnShown and the hyperlink handler dereference it,
   /// so the pane must be built through that constructor before it is shown or clicked.
   /// </summary>
   private MarketOrdersPresenter _presenter;
   private int _currentCharId;
   private List<MarketOrdersModel> _historicSellOrders;
   private List<MarketOrdersModel> _historicBuyOrders;
   private List<MarketOrdersModel> _buyOrders;
   private List<MarketOrdersModel> _sellOrders;
   private List<MarketOrdersModel> _allBuyOrders;
   private List<MarketOrdersModel> _allSellOrders;
   private MarketOrdersModel _selectedBuyOrder;
   private MarketOrdersModel _selectedSellOrder;
   private object selectedMarketBuyOrder;
   private object selectedMarketSellOrder;
   private IContainer components;
   private GalraTec.Controls.TabControlPlus tabHost;
   private TabPage buyOrdersPage;
   private TabPage sellOrderPage;
   private FastObjectListView buyOrdersListView;
   private OLVColumn openInGameMarketColumn;
   private OLVColumn typeNameColumn;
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
   private OLVColumn sellRemainVolColumn;
   private OLVColumn sellQuantityColumn;
   private OLVColumn sellPriceColumn;
   private OLVColumn sellSecurityColumn;
   private OLVColumn sellLocationColumn;
   private OLVColumn sellRegionColumn;
   private OLVColumn sellExpiresInColumn;
   private OLVColumn sellJitaSellColumn;
   private OLVColumn sellDodiSellColumn;
   private OLVColumn sellHekSellColumn;
   private OLVColumn sellAmarrSellColumn;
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
   private Panel sellMarketPanel;
   private TableLayoutPanel buyMarketLayoutPanel;
   private Label buyMarketSectionLabel;
   private Label buyMarketLastUpdatedLabel;
   private TextBox buyMarketLastUpdated;
   private Button buyMarketRefreshButton;
   private Panel buyMarketPanel;
   private Splitter buyProfitSplitter;
   private Panel sellProfitPanel;
   private TableLayoutPanel buyOrdersHeader;
   private Label sellProfitSection;
   private Splitter sellOrderSplitter;
   private Splitter orderDetailsSplitter;
   private TableLayoutPanel orderDetailsLayoutPanel;
   private PictureBox itemTypeImage;
   private Label typeNameLabel;
   private Label buyMarketRegion;
   private Panel sellOrderDetailsPanel;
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
   private TableLayoutPanel tableLayoutPanel2;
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
   private Panel buyOrderDetailsPanel;
   private TextBox sellAvgBuyPrice30d;
   private Label sellAvgBuyPrice30dLabel;
   private Label showMyCorpOrdersLabel;
   private CheckBox showMyCorpOrdersCheckbox;
   private TradeOptionsPanel buyTradeOptionsPanel;
   private Panel buyRegionalMarketPanel;
   private TableLayoutPanel topRightLayoutPanel;
   private Label lastModifiedLabel;
   private TextBox lastModified;
   private Button refreshOrdersButton;
   private Label expiresLabel;
   private TextBox expires;
   private TableLayoutPanel topPanel;
   private Label avgSellPrice30dLabel;
   private TextBox avgSellPrice30d;
   private TradeOptionsPanel sellTradeOptionsPanel;
   private Panel sellRegionalMarketPanel;
   private ToolTip toolTip;
   private Label showExpiredLabel;
   private CheckBox showExpiredCheck;
   /// <summary>
   /// Six colors at indices 0 to 5; indices 1 and 2 hold the same color, so those two values look
   /// the same.
   /// </summary>
   private Color[] riskLevelColors = new[]
   {
      Color.White,
      Color.Moccasin,
      Color.Moccasin,
      Color.Orange,
      Color.Fuchsia,
      Color.Red
   };

   /// <summary>
   /// A HashSet, so adding the same tab page again leaves a single entry.
   /// </summary>
   private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
   private Button analyzeButton;
   private TextBox buySearchBox;
   private ComboBox buyUndercutScopeCombo;
   private Label buyUnderCutScopeLabel;
   private Label buyUndercutAmountLabel;
   private GalraTec.Controls.CurrencyUpDown buyUndercutAmountUpDown;
   private TableLayoutPanel sellOrdersHeader;
   private Label sellUndercutAmountLabel;
   private GalraTec.Controls.CurrencyUpDown sellUndercutAmountUpDown;
   private ComboBox sellUndercutScopeCombo;
   private Label sellUndercutScopeLabel;
   private TextBox sellSearchBox;
   private TableLayoutPanel histBuyHeader;
   private TextBox histBuySearchBox;
   private TableLayoutPanel histSellHeader;
   private TextBox histSellSearchBox;

   /// <summary>
   /// Reached only through the internal constructor's this() call, so every instance gets controls,
   /// dark mode and handles before any event wiring happens.
   /// </summary>
   private MarketOrdersPane()
   {
      // Must run first: every control field below is null until the designer code creates it.
      InitializeComponent();
      // Reading Handle creates the native list view window if it does not exist yet, so the
      // dark-mode call always receives a real handle.
      DarkModeSupport.SetDarkModeExplorer(buyOrdersListView.Handle);
      DarkModeSupport.SetDarkModeExplorer(sellOrdersListView.Handle);
      DarkModeSupport.SetDarkModeExplorer(buyOrdersMarketLV.Handle);
      DarkModeSupport.SetDarkModeExplorer(sellOrdersMarketLV.Handle);
      DarkModeSupport.SetDarkModeExplorer(historicBuyListView.Handle);
      DarkModeSupport.SetDarkModeExplorer(historicSellListView.Handle);

      // Invokes Control's non-public CreateControl(bool) with true so the pane and its children
      // get window handles even while the pane is not visible. The NonPublic flag leaves out the
      // public parameterless overload, so the lookup matches only the one-argument version. Mono's
      // WinForms has no CreateControl(bool); there the handle is made directly.
      var createControl = GetType().GetMethod("CreateControl", BindingFlags.Instance | BindingFlags.NonPublic);
      if (createControl != null) createControl.Invoke(this, new object[] { true }); else CreateHandle();
   }

   /// <summary>
   /// Chains to the private constructor so all controls and handles exist before the handlers and
   /// converters below are attached to them.
   /// </summary>
   internal MarketOrdersPane(MarketOrdersPresenter presenter): this()
   {
      _presenter = presenter;
      // The list views must allow hyperlinks for the columns marked Hyperlink below to draw as
      // links and raise HyperlinkClicked.
      sellOrdersListView.UseHyperlinks = true;
      buyOrdersListView.UseHyperlinks  = true;

      SetStyle(StyleManager.Get.CurrentStyleTable);

      // Lets the user drag columns into a new order on the two current-order lists. The other four
      // lists keep their designer setting.
      buyOrdersListView.AllowColumnReorder  = true;
      sellOrdersListView.AllowColumnReorder = true;
      // Puts the open-in-game column first on screen whatever its position in the designer's
      // column list; DisplayIndex changes only the visible order.
      openInGameMarketColumn.DisplayIndex    = 0;
      openInGameMarketColumn.Hyperlink   = true;
      openInGameMarketColumn.TextAlign   = HorizontalAlignment.Center;
      sellOpenInGameMarketColumn.DisplayIndex = 0;
      sellOpenInGameMarketColumn.Hyperlink = true;
      sellOpenInGameMarketColumn.TextAlign = HorizontalAlignment.Center;

      // Both current-order lists share one handler, which gets the clicked order from the event's
      // model rather than from which list raised it.
      buyOrdersListView.HyperlinkClicked += MyOrdersListView_HyperlinkClicked;
      sellOrdersListView.HyperlinkClicked += MyOrdersListView_HyperlinkClicked;

      // An AspectToStringConverter changes only the text shown in a cell, so range, expiry and
      // last-updated columns keep their underlying values for sorting while showing formatted
      // text. The same three converters are reused across every list that has such a column.
      rangeColumn.AspectToStringConverter        = MarketOrdersUtil.RangeAspectConverter;
      allBuyRangeColumn.AspectToStringConverter  = MarketOrdersUtil.RangeAspectConverter;
      expiresInColumn.AspectToStringConverter    = MarketOrdersUtil.ExpiresAspectConverter;
      sellExpiresInColumn.AspectToStringConverter                   = MarketOrdersUtil.ExpiresAspectConverter;
      allBuyExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
      allSellExpiresInColumn.AspectToStringConverter                = MarketOrdersUtil.ExpiresAspectConverter;
      oldBuyExpiresInColumn.AspectToStringConverter = MarketOrdersUtil.ExpiresAspectConverter;
      oldSellExpiresInColumn.AspectToStringConverter                = MarketOrdersUtil.ExpiresAspectConverter;
      lastUpdatedColumn.AspectToStringConverter  = MarketOrdersUtil.LastUpdatedAspectConverter;
      allBuyLastUpdatedColumn.AspectToStringConverter               = MarketOrdersUtil.LastUpdatedAspectConverter;
      sellLastUpdatedColumn.AspectToStringConverter                 = MarketOrdersUtil.LastUpdatedAspectConverter;
      allSellLastUpdatedColumn.AspectToStringConverter              = MarketOrdersUtil.LastUpdatedAspectConverter;
      oldBuyLastUpdatedColumn.AspectToStringConverter               = MarketOrdersUtil.LastUpdatedAspectConverter;
      oldSellLastUpdatedColumn.AspectToStringConverter              = MarketOrdersUtil.LastUpdatedAspectConverter;



      // Each list view gets its own BeforeSorting handler, so sorting one list does not touch how
      // the others sort.
      buyOrdersListView.BeforeSorting  += BuyOrdersListView_BeforeSorting;
      buyOrdersMarketLV.BeforeSorting  += BuyOrdersMarketLV_BeforeSorting;
      sellOrdersListView.BeforeSorting += SellOrdersListView_BeforeSorting;
      sellOrdersMarketLV.BeforeSorting += SellOrdersMarketLV_BeforeSorting;
      historicBuyListView.BeforeSorting += HistoricBuyListView_BeforeSorting;
      historicSellListView.BeforeSorting += HistoricSellListView_BeforeSorting;

      // The regional sell-market list uses SellOrdersListView_SelectionChanged1, which is a
      // separate handler from the one wired to the character's own sell list.
      buyOrdersListView.SelectionChanged  += BuyOrdersListView_SelectionChanged;
      sellOrdersListView.SelectionChanged += SellOrdersListView_SelectionChanged;
      buyOrdersMarketLV.SelectionChanged  += BuyOrdersMarketLV_SelectionChanged;
      sellOrdersMarketLV.SelectionChanged += SellOrdersListView_SelectionChanged1;
      // The four lists of the character's own orders share one row formatter; the two regional
      // market lists get RegionOrdersLV_FormatRow instead.
      buyOrdersListView.FormatRow         += MyOrdersListView_FormatRow;
      sellOrdersListView.FormatRow        += MyOrdersListView_FormatRow;
      historicBuyListView.FormatRow       += MyOrdersListView_FormatRow;
      historicSellListView.FormatRow      += MyOrdersListView_FormatRow;
      historicBuyListView.FormatCell      += OldBuyOrdersListView_FormatCell;
      historicSellListView.FormatCell     += OldSellOrdersListView_FormatCell;
      buyOrdersListView.FormatCell        += BuyOrdersListView_FormatCell;
      // ObjectListView raises FormatCell only when UseCellFormatEvents is true, so this flag goes
      // with the subscription above it.
      buyOrdersListView.UseCellFormatEvents = true;
      sellOrdersListView.FormatCell       += SellOrdersListView_FormatCell;
      sellOrdersListView.UseCellFormatEvents = true;

      buyOrdersMarketLV.FormatRow  += RegionOrdersLV_FormatRow;
      sellOrdersMarketLV.FormatRow += RegionOrdersLV_FormatRow;

      buyOrdersMarketLV.UseCellFormatEvents =  true;
      buyOrdersMarketLV.FormatCell          += BuyOrdersMarketLV_FormatCell;
      sellOrdersMarketLV.UseCellFormatEvents = true;
      sellOrdersMarketLV.FormatCell         += SellOrdersMarketLV_FormatCell;

      // A clustering strategy decides how values are grouped in the column's filter menu; here
      // only the security columns of the two current-order lists get one.
      securityColumn.ClusteringStrategy     = new SystemSecurityClusteringStrategy();
      sellSecurityColumn.ClusteringStrategy = new SystemSecurityClusteringStrategy();

      // All four search boxes share the same two handlers; the handlers tell the boxes apart by
      // comparing the sender's reference.
      buySearchBox.TextChanged  += SearchBox_TextChanged;
      buySearchBox.KeyDown      += SearchBox_KeyDown;
      sellSearchBox.TextChanged += SearchBox_TextChanged;
      sellSearchBox.KeyDown     += SearchBox_KeyDown;
      histBuySearchBox.TextChanged += SearchBox_TextChanged;
      histBuySearchBox.KeyDown     += SearchBox_KeyDown;
      histSellSearchBox.TextChanged += SearchBox_TextChanged;
      histSellSearchBox.KeyDown     += SearchBox_KeyDown;
   }

   /// <summary>
   /// Escape clears the box. Changing Text raises TextChanged, so the list's search filter is
   /// rebuilt from the empty text without any extra call here.
   /// </summary>
   private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
   {
      if (e.KeyCode == Keys.Escape)
      {
         (sender as TextBox).Text = null;
         // Setting SuppressKeyPress also marks the event handled and stops the KeyPress event, so
         // Escape goes no further as a keystroke.
         e.SuppressKeyPress      = true;
         e.Handled               = true;
      }
   }

   /// <summary>
   /// Runs on every change to the text, so the filter follows each keystroke. For example, typing
   /// "trit" into sellSearchBox sets sellOrdersListView's AdditionalFilter to a contains-match on
   /// "trit", replacing the filter set by the previous keystroke.
   /// </summary>
   private void SearchBox_TextChanged(object? sender, EventArgs e)
   {
      // The pattern test also covers a null sender, so the reference comparisons below always run
      // on a real text box.
      if (sender is not TextBox textBox) return ;
      // Maps each search box to the list it filters; a sender that is none of the four gives null.
      FastObjectListView? listView = sender == buySearchBox        ? buyOrdersListView :
                                      sender  == sellSearchBox       ? sellOrdersListView :
                                      sender == histBuySearchBox   ? historicBuyListView :
                                     sender == histSellSearchBox ? historicSellListView : null;

      // Leaves every list's filter unchanged when the sender is not a known search box.
      if (listView == null) return ;
      // AdditionalFilter is applied on top of any ModelFilter the list already has, so a text
      // search narrows a list rather than replacing its other filtering.
      listView.AdditionalFilter = TextMatchFilter.Contains(listView, textBox.Text);
   }

   /// <summary>
   /// Binding waits until the pane is first shown rather than happening in the constructor, and
   /// _presenter must already be set by then.
   /// </summary>
   protected override void OnShown(EventArgs e)
   {
      BindModel(_presenter.MarketOrdersViewModel);
   }

   /// <summary>
   /// Declared async void because it is an event handler; the list view does not wait for the
   /// awaited call to finish.
   /// </summary>
   private async void MyOrdersListView_HyperlinkClicked(object? sender, HyperlinkClickedEventArgs e)
   {
      // Set before the await: the handler returns to the list view at its first await, and the
      // list view reads Handled at that point to decide whether to run its own default link
      // action.
      e.Handled = true;
      // The as-cast passes null to the presenter when the clicked row's model is not a
      // MarketOrdersModel.
      await _presenter.OpenInGameMarket(e.Model as MarketOrdersModel);
   }
}
