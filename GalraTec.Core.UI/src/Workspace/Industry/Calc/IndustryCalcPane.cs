/*
 * Declares the state of a dockable industry calculator pane: a presenter and view model bound for
 * its lifetime, a pane number, cached market, shopping and tree-node lists, row border styles, and
 * the controls the designer builds. Because it derives from DockContent, DockPanel Suite can host
 * it and save it with the layout, and the persist string carries the pane number after a ';'. The
 * private parameterless constructor only runs InitializeComponent, and that call must come before
 * any use of the control fields.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Industry.Calc {
  public partial class IndustryCalcPane : DockContent {
    /// <summary>
    /// Readonly, so a pane stays bound to one presenter and one view model for its whole lifetime.
    /// </summary>
    private readonly IndustryCalcPresenter _presenter;
    private readonly IndustryCalcViewModel _vm;
    /// <summary>
    /// used for identification
    /// </summary>
    private readonly int _paneNumber;
    /// <summary>
    /// Readonly, like the two header images below, so only a field initializer or a constructor can
    /// set it. The private constructor shown only calls InitializeComponent, which is a method and
    /// cannot assign readonly fields, so all three stay null for a pane built that way.
    /// </summary>
    private readonly ImageList.ImageCollection _icons;
    private readonly Image _headerStar;
    private readonly Image _headerChecked;
    /// <summary>
    /// Declared nullable, unlike the lists below, so any code that reads it has to allow for null.
    /// </summary>
    private IndustryCalcTreeNode? selectedItem;
    /// <summary>
    /// Tab pages that have already been set up. Being a set, adding the same page twice leaves one
    /// entry, so a page counts as initialized at most once.
    /// </summary>
    private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
    /// <summary>
    /// Starts false, as do _allToggle and _enableReactions. Among this pane's bool fields, only
    /// _first is given an initial value.
    /// </summary>
    private bool _enableSciEdit;
    private bool _allToggle;

    /// <summary>
    /// None of these four lists has an initializer, so each is null until something assigns it.
    /// _tabInitialized above, by contrast, starts as an empty set.
    /// </summary>
    private List<MarketOrdersModel> _sellOptions;
    private List<MarketOrdersModel> _buyOptions;
    private List<ShoppingItem> _shoppingList;
    private List<IndustryCalcTreeNode> _rootNodes;
    /// <summary>
    /// Border for an expanded root row. It is teal so it stands out from the darker collapsed-root
    /// and ordinary row borders below.
    /// </summary>
    private readonly RowBorderDecoration _rootExpandedBorder =
      new RowBorderDecoration
      {
        BorderPen = new Pen(Color.Teal),
        BoundsPadding = Size.Empty,
        CornerRounding = 0.0f,
        FillBrush = null
      };
    /// <summary>
    /// Border for a collapsed root row. It is a dim green-grey, set a little apart from the plain
    /// grey used for child rows.
    /// </summary>
    private readonly RowBorderDecoration _rootBorder =
      new RowBorderDecoration
      {
        BorderPen = new Pen(Color.FromArgb(42, 52, 42)),
        BoundsPadding = Size.Empty,
        CornerRounding = 0.0f,
        FillBrush = null
      };
    /// <summary>
    /// Border for ordinary rows.
    /// </summary>
    private readonly RowBorderDecoration _rowBorder =
      new RowBorderDecoration
      {
        BorderPen = new Pen(Color.FromArgb(32, 32, 32)),
        BoundsPadding = new Size(-1, 0),
        CornerRounding = 0.0f,
        FillBrush = null
      };
    /// <summary>
    /// The only bool field here that starts true rather than false.
    /// </summary>
    private bool _first = true;
    private bool _enableReactions;

    /// <summary>
    /// Container the designer uses for non-visual components such as the tooltip, timer and context
    /// menus.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Controls from here down are declared for the designer and assigned in InitializeComponent.
    /// Renaming one means changing the designer code to match.
    /// </summary>
    private BrightIdeasSoftware.OLVColumn olvBaseValueColumn;
    private BrightIdeasSoftware.OLVColumn olvTaskColumn;
    private BrightIdeasSoftware.OLVColumn olvCheckColumn;
    private BrightIdeasSoftware.OLVColumn olvFavColumn;
    private BrightIdeasSoftware.OLVColumn olvItemNameColumn;
    private BrightIdeasSoftware.OLVColumn olvBpOwner;
    private BrightIdeasSoftware.OLVColumn olvManuGroupColumn;
    private BrightIdeasSoftware.OLVColumn olvDemandColumn;
    private BrightIdeasSoftware.OLVColumn olvDaysOfSupplyColumn;
    private BrightIdeasSoftware.OLVColumn olvQuantityColumn;
    private BrightIdeasSoftware.OLVColumn olvDurationColumn;
    private BrightIdeasSoftware.OLVColumn olvCostPerItemColumn;
    private BrightIdeasSoftware.OLVColumn olvCostPerRunColumn;
    private BrightIdeasSoftware.OLVColumn olvCostColumn;
    private BrightIdeasSoftware.OLVColumn olvShippingColumn;
    private BrightIdeasSoftware.OLVColumn olvRevenuePerItemColumn;
    private BrightIdeasSoftware.OLVColumn olvRevenuePerRunColumn;
    private BrightIdeasSoftware.OLVColumn olvRevenueColumn;
    private BrightIdeasSoftware.OLVColumn olvProfitsPerItemColumn;
    private BrightIdeasSoftware.OLVColumn olvProfitsPerRunColumn;
    private BrightIdeasSoftware.OLVColumn olvProfitsPerLPColumn;
    private BrightIdeasSoftware.OLVColumn olvProfitsColumn;
    private BrightIdeasSoftware.OLVColumn olvTaxColumn;
    private BrightIdeasSoftware.OLVColumn olvROIColumn;
    private BrightIdeasSoftware.OLVColumn olvMarginColumn;
    private BrightIdeasSoftware.OLVColumn olvIskHourColumn;
    private BrightIdeasSoftware.OLVColumn olvM3Column;
    private BrightIdeasSoftware.OLVColumn olvIskM3Column;
    private BrightIdeasSoftware.OLVColumn olvItemGroupColumn;
    private BrightIdeasSoftware.OLVColumn olvItemCategoryColumn;
    private BrightIdeasSoftware.OLVColumn olvFillColumn;
    private BrightIdeasSoftware.OLVColumn olvRunsColumn;
    private BrightIdeasSoftware.OLVColumn olvMeColumn;
    private BrightIdeasSoftware.OLVColumn olvTeColumn;
    private BrightIdeasSoftware.OLVColumn olvMetaGroupColumn;
    private System.Windows.Forms.Panel topPanel;
    private System.Windows.Forms.TableLayoutPanel topLayoutPanel;
    private System.Windows.Forms.Button refreshCanvasButton;
    private System.Windows.Forms.TextBox searchBox;
    private System.Windows.Forms.Button collapseButton;
    private System.Windows.Forms.CheckBox alphaTaxCheck;
    private System.Windows.Forms.CheckBox reactionsCheck;
    private System.Windows.Forms.CheckBox shipsCheck;
    private System.Windows.Forms.CheckBox largeCheck;
    private System.Windows.Forms.CheckBox mediumCheck;
    private System.Windows.Forms.CheckBox smallCheck;
    private System.Windows.Forms.CheckBox modulesCheck;
    private System.Windows.Forms.CheckBox dronesCheck;
    private System.Windows.Forms.CheckBox rigsCheck;
    private System.Windows.Forms.CheckBox otherCheck;
    private System.Windows.Forms.CheckBox xlargeCheck;
    private System.Windows.Forms.CheckBox storylineCheck;
    private System.Windows.Forms.CheckBox tech3Check;
    private System.Windows.Forms.CheckBox tech2Check;
    private System.Windows.Forms.CheckBox tech1Check;
    private System.Windows.Forms.CheckBox miscCheck;
    private System.Windows.Forms.CheckBox factionCheck;
    private System.Windows.Forms.TableLayoutPanel filterPanel;
    private System.Windows.Forms.CheckBox chargesCheck;
    private System.Windows.Forms.CheckBox componentCheck;
    private System.Windows.Forms.CheckBox deployableCheck;
    private System.Windows.Forms.CheckBox boosterCheck;
    private System.Windows.Forms.Label simpleMeLabel;
    /// <summary>
    /// CurrencyUpDown comes from GalraTec.Controls, which is already imported above, but the field
    /// still names its full namespace.
    /// </summary>
    private GalraTec.Controls.CurrencyUpDown simpleMeValue;
    private System.Windows.Forms.Label simpleTeLabel;
    private GalraTec.Controls.CurrencyUpDown simpleTeValue;
    /// <summary>
    /// tabHost, topPanelTabHost and calcDetailsTabHost all use TabControlPlus from
    /// GalraTec.Controls instead of the standard TabControl.
    /// </summary>
    private GalraTec.Controls.TabControlPlus tabHost;
    private System.Windows.Forms.TabPage canvasPage;
    private System.Windows.Forms.Panel topSettingsPanel;
    private System.Windows.Forms.TabPage profilesPage;
    private System.Windows.Forms.TabPage blacklistPage;
    private System.Windows.Forms.TableLayoutPanel simpleLayoutPanel;
    private System.Windows.Forms.Label profileLabel;
    private System.Windows.Forms.ComboBox profileCombo;
    private System.Windows.Forms.Label skillsLabel;
    private System.Windows.Forms.ComboBox skillsCombo;
    private System.Windows.Forms.TableLayoutPanel calcTopLayoutPanel;
    private GalraTec.Controls.TabControlPlus topPanelTabHost;
    private System.Windows.Forms.TabPage simplePage;
    private System.Windows.Forms.TabPage advFiltersPage;
    private System.Windows.Forms.TabPage settingsPage;
    private System.Windows.Forms.Label decryptorLabel;
    private System.Windows.Forms.ComboBox decryptorCombo;
    private System.Windows.Forms.Label relicLabel;
    private System.Windows.Forms.ComboBox relicCombo;
    private System.Windows.Forms.ComboBox simpleFacilityCombo;
    private System.Windows.Forms.ComboBox simpleSystemCombo;
    private System.Windows.Forms.Label simpleFacilityLabel;
    private System.Windows.Forms.Label simpleSystemLabel;
    private System.Windows.Forms.Label simpleCostBonusLabel;
    private GalraTec.Controls.CurrencyUpDown simpleCostBonusValue;
    private GalraTec.Controls.CurrencyUpDown simpleTaxValue;
    private System.Windows.Forms.Label simpleTaxLabel;
    private System.Windows.Forms.CheckBox unisizeCheck;
    private System.Windows.Forms.Splitter calcBottomSplitter;
    private System.Windows.Forms.Panel calcBottomPanel;
    private System.Windows.Forms.Splitter warehouseSplitter;
    private GalraTec.Core.UI.Workspace.Shared.WarehousePanel2 warehousePanel;
    private GalraTec.Controls.TabControlPlus calcDetailsTabHost;
    private System.Windows.Forms.TabPage sellPage;
    private System.Windows.Forms.TabPage buyPage;
    private System.Windows.Forms.TabPage shoppingPage;
    /// <summary>
    /// The sell and buy price lists are both FastObjectListView controls. Each one has twelve
    /// columns, declared right after it.
    /// </summary>
    private BrightIdeasSoftware.FastObjectListView sellPricesListView;
    private BrightIdeasSoftware.OLVColumn sellOptionsRegionColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsOwnerColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsPriceColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsPriceMaxColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsPriceRatioColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsRemainVolColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsQuantityColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsProfitColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsRoiColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsAvgTradeVolColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsAvgTradePriceColumn;
    private BrightIdeasSoftware.OLVColumn sellOptionsFillColumn;
    /// <summary>
    /// Has the same columns as the sell list, in the same order, except that it has a PriceMin
    /// column where the sell list has PriceMax.
    /// </summary>
    private BrightIdeasSoftware.FastObjectListView buyPricesListView;
    private BrightIdeasSoftware.OLVColumn buyOptionsRegionColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsOwnerColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsPriceColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsPriceMinColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsPriceRatioColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsRemainVolColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsQuantityColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsProfitColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsRoiColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsAvgTradeVolColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsAvgTradePriceColumn;
    private BrightIdeasSoftware.OLVColumn buyOptionsFillColumn;
    /// <summary>
    /// Unlike the two flat price lists, this is a TreeListView. It has eleven columns, declared
    /// right after it.
    /// </summary>
    private BrightIdeasSoftware.TreeListView shoppingTreeView;
    private BrightIdeasSoftware.OLVColumn shoppingNameColumn;
    private BrightIdeasSoftware.OLVColumn shoppingQuantityColumn;
    private BrightIdeasSoftware.OLVColumn shoppingUnitSizeColumn;
    private BrightIdeasSoftware.OLVColumn shoppingTotalVolumeColumn;
    private BrightIdeasSoftware.OLVColumn shoppingUnitPriceColumn;
    private BrightIdeasSoftware.OLVColumn shoppingValueColumn;
    private BrightIdeasSoftware.OLVColumn shoppingHaveColumn;
    private BrightIdeasSoftware.OLVColumn shoppingBuyColumn;
    private BrightIdeasSoftware.OLVColumn shoppingCostColumn;
    private BrightIdeasSoftware.OLVColumn shoppingBuyVolumeColumn;
    private BrightIdeasSoftware.OLVColumn shoppingFillColumn;
    private System.Windows.Forms.ContextMenuStrip canvasContextMenu;
    private System.Windows.Forms.ToolStripMenuItem openInGameMarketMenuItem;
    private System.Windows.Forms.TableLayoutPanel advFiltersPanel;
    private System.Windows.Forms.Label advTradeVolLabel;
    private System.Windows.Forms.NumericUpDown advTradeVolValue;
    private System.Windows.Forms.ComboBox bpLocationCombo;
    private System.Windows.Forms.Label bpLocationLabel;
    private System.Windows.Forms.TableLayoutPanel settingsPanel;
    private System.Windows.Forms.CheckBox buildMaterialsIfSkilled;
    private System.Windows.Forms.CheckBox buildMaterialsCheck;
    private System.Windows.Forms.CheckBox copyCostCheck;
    private System.Windows.Forms.CheckBox hideInUseCheck;
    private System.Windows.Forms.CheckBox stackCheck;
    private System.Windows.Forms.CheckBox inventCheck;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.CheckBox implantsCheck;
    private System.Windows.Forms.CheckBox structuresCheck;
    /// <summary>
    /// Timer tied to the search box, separate from the text box itself, so each change to the
    /// search text is not acted on straight away.
    /// </summary>
    private System.Windows.Forms.Timer searchBoxTimer;
    private System.Windows.Forms.Button clearFiltersButton;
    /// <summary>
    /// Its type is MyTreeView from GalraTec.Core.UI.Utils, imported above, not one of the
    /// ObjectListView types used by the other lists.
    /// </summary>
    private GalraTec.Core.UI.Utils.MyTreeView calcTreeView;
    private System.Windows.Forms.CheckBox rankDecryptorsCheck;
    private System.Windows.Forms.CheckBox propagateTimeCheck;
    private System.Windows.Forms.ContextMenuStrip shoppingContextMenu;
    /// <summary>
    /// Shopping-list menu entries for copying items in multibuy form, offered as total and as delta
    /// lists.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem shopCopyForMultiBuyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem shopTotalMultiBuyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem shopDeltaMultiBuyMenuItem;
    private System.Windows.Forms.Button clearCheckedButton;
    private System.Windows.Forms.CheckBox propagateCopyTimeCheck;
    private System.Windows.Forms.Button addToLedgerButton;
    private System.Windows.Forms.TabPage researchPage;
    private System.Windows.Forms.TableLayoutPanel customSciPanel;
    private System.Windows.Forms.CheckBox advCanBuildSkillsCheck;
    private System.Windows.Forms.CheckBox advCanBuildMaterialsCheck;
    private System.Windows.Forms.Label advCanBuildLabel;
    private System.Windows.Forms.Label advMinRoiLabel;
    private GalraTec.Controls.CurrencyUpDown advMinRoiValue;
    private System.Windows.Forms.CheckBox advMinTradeVolCheck;
    private System.Windows.Forms.CheckBox advMinRoiCheck;
    private System.Windows.Forms.CheckBox advMinProfitCheck;
    private System.Windows.Forms.Label advMinProfitLabel;
    private System.Windows.Forms.NumericUpDown advMinProfitValue;
    private System.Windows.Forms.CheckBox advMinIskHourCheck;
    private System.Windows.Forms.Label advMinIskHourLabel;
    private System.Windows.Forms.NumericUpDown advMinIskHourValue;
    private System.Windows.Forms.TableLayoutPanel advBpLocPanel;
    private System.Windows.Forms.CheckBox buildMaterialsIfProfitableCheck;
    private System.Windows.Forms.CheckBox blacklistCheck;
    private System.Windows.Forms.ToolStripSeparator blacklistMenuSeparator;
    private System.Windows.Forms.ToolStripMenuItem addToBlacklistMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeFromBlacklistMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem addBlankBpToCanvasMenuItem;
    private System.Windows.Forms.Button checkAllButton;
    private System.Windows.Forms.TabPage whitelistPage;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem addToWhitelistMenuItem;
    private System.Windows.Forms.ToolStripMenuItem removeFromWhitelistMenuItem;
    private System.Windows.Forms.CheckBox whitelistCheck;
    private System.Windows.Forms.NumericUpDown advDoSupplyValue;
    private System.Windows.Forms.CheckBox advDoSupplyCheck;
    private System.Windows.Forms.Label advDoSupplyLabel;
    private System.Windows.Forms.TabPage marketPage;
    private System.Windows.Forms.TabPage haulingPage;
    private System.Windows.Forms.TableLayoutPanel marketLayoutPanel;
    private System.Windows.Forms.ComboBox salesCombo;
    private System.Windows.Forms.Label salesLabel;
    private System.Windows.Forms.ComboBox procurementCombo;
    private System.Windows.Forms.Label procurementLabel;
    private System.Windows.Forms.TableLayoutPanel haulingLayoutPanel;
    private System.Windows.Forms.CheckBox priceOverridesCheck;
    private System.Windows.Forms.TabPage priceOverridesPage;
    /// <summary>
    /// Each of these CurrencyUpDown values is paired with a Label declared beside it, as teValue
    /// and meValue are paired with teLabel and meLabel below.
    /// </summary>
    private System.Windows.Forms.Label sciResTeLabel;
    private GalraTec.Controls.CurrencyUpDown sciResTeValue;
    private System.Windows.Forms.Label sciResMeLabel;
    private GalraTec.Controls.CurrencyUpDown sciResMeValue;
    private System.Windows.Forms.Label sciInventLabel;
    private GalraTec.Controls.CurrencyUpDown sciInventValue;
    private System.Windows.Forms.Label sciReactLabel;
    private GalraTec.Controls.CurrencyUpDown sciReactValue;
    private GalraTec.Controls.CurrencyUpDown sciCopyValue;
    private System.Windows.Forms.Label sciCopyLabel;
    private System.Windows.Forms.Label sciManuLabel;
    private GalraTec.Controls.CurrencyUpDown sciManuValue;
    private GalraTec.Controls.CurrencyUpDown teValue;
    private System.Windows.Forms.Label teLabel;
    private GalraTec.Controls.CurrencyUpDown meValue;
    private System.Windows.Forms.Label meLabel;
    private System.Windows.Forms.Label blueprintDefaultLabel;
    private System.Windows.Forms.Label sciLabel;
    private System.Windows.Forms.CheckBox includeResearchCheck;
    private System.Windows.Forms.TabPage strategyPage;
    private System.Windows.Forms.CheckBox haulFromMarketCheck;
    private System.Windows.Forms.Label haulFromMarketLabel;
    private GalraTec.Controls.CurrencyUpDown haulFromMarketValue;
    private System.Windows.Forms.Label haulFromMarketSection;
    private GalraTec.Controls.CurrencyUpDown haulToMarketValue;
    private System.Windows.Forms.CheckBox haulToMarketCheck;
    private System.Windows.Forms.Label haulToMarketLabel;
    private System.Windows.Forms.Label haulToMarketSection;
    /// <summary>
    /// tableLayoutPanel1 and tableLayoutPanel2 have generic names, so only InitializeComponent
    /// shows what they contain and where they sit.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private GalraTec.Controls.CurrencyUpDown stratDemandBuildRatioValue;
    private System.Windows.Forms.CheckBox stratDemandBuildRatioCheck;
    private System.Windows.Forms.Label stratDemandBuildRatioLabel;
    private System.Windows.Forms.Label stratVolumeSection;
    private System.Windows.Forms.CheckBox stratMaxRunsCheck;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.CheckBox lpStoreCheck;
    private System.Windows.Forms.CheckBox includeUnownedCheck;
    private System.Windows.Forms.CheckBox originalsCheck;
    private System.Windows.Forms.CheckBox includeFavoritesCheck;
    private System.Windows.Forms.Button allCheckButton;
    private System.Windows.Forms.CheckBox bpcCheck;
    private System.Windows.Forms.ComboBox ownedOptionsCombo;
    private System.Windows.Forms.Label ownedLabel;
    private System.Windows.Forms.Label stratMaxDurationLabel;
    private System.Windows.Forms.CheckBox stratMaxDurationCheck;
    private GalraTec.Controls.CurrencyUpDown stratMaxDurationValue;
    private GalraTec.Controls.CurrencyUpDown stratMinDurationValue;
    private System.Windows.Forms.CheckBox stratMinDurationCheck;
    private System.Windows.Forms.Label stratMinDurationLabel;
    private System.Windows.Forms.Label stratJobDurationSection;
    private System.Windows.Forms.CheckBox stratOnlySplitSubJobsCheck;
    private System.Windows.Forms.CheckBox propagateInventionTimeCheck;
    private System.Windows.Forms.TabPage favoritesPage;
    private GalraTec.Controls.CurrencyUpDown stratJobTimeSlackValue;
    private System.Windows.Forms.Label stratJobTimeSlackLabel;
    private System.Windows.Forms.Label stratExcessOptimizeSection;

    /// <summary>
    /// DockPanel Suite saves this string with the layout and hands it back when restoring, so the
    /// pane number must stay the last ';'-separated segment. The base returns the type's full name,
    /// so pane 3 saves as "GalraTec.Core.UI.Workspace.Industry.Calc.IndustryCalcPane;3". Code that
    /// rebuilds panes from the layout has to split on ';' and parse the number from the end to
    /// match this format.
    /// </summary>
    protected override string GetPersistString() {
      // The int is added with string interpolation, so a non-negative pane number becomes plain
      // digits. A negative number would add a minus sign that the parsing side would then have to
      // accept.
      return base.GetPersistString() + $";{_paneNumber}";
    }

    /// <summary>
    /// Read-only view of the number written into the persist string, so two panes of this type can
    /// be told apart after a layout is restored.
    /// </summary>
    public int PaneNumber { get => _paneNumber; }

    /// <summary>
    /// Only builds the controls. The presenter, view model and pane number keep their defaults
    /// (null and 0), so a pane made this way persists as "...;0".
    /// </summary>
    private IndustryCalcPane() {
      // Creates the designer controls declared below. Anything that touches those fields has to
      // run after this call.
      InitializeComponent();
    }
  }
}
