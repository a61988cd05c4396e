/*
 * Builds a docked settings pane with a fixed header of base tax values and four tabs: taxes,
 * market drop-down options, NPC markets and player-owned markets. The constructor binds the taxes
 * tab at once through BindModel. The three list tabs are bound only when their tab is first
 * selected, through TabHost_Selected, which binds the list properties MarketOptions, Npcarkets and
 * PrivateMarkets to presenter view models. Each of those setters reloads its ObjectListView. User
 * actions such as toggle clicks, display-name edits, add and delete buttons and selections are
 * passed to the presenter as awaited calls. The two taxes combos show, hide or enable dependent
 * controls, and OnShown replays both once.
 */
using BrightIdeasSoftware;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    public partial class MarketSettingsPane : DockContent
    {
        /// <summary>
        /// Set only by the internal constructor; every handler calls into it, so the parameterless
        /// constructor is only chained to, never used alone.
        /// </summary>
        private MarketSettingsPresenter _presenter;
        #region Private / Public Members
        #region ...
        /// <summary>
        /// Tab pages already bound. A page is added before it is bound, so each page binds at most
        /// once for the life of the pane.
        /// </summary>
        private HashSet<TabPage> _tabInitialized = new();
        #endregion

        #region Views
        /// <summary>
        /// Backing fields for the bound list properties; each setter compares against these by
        /// reference.
        /// </summary>
        List<MarketOptionModel> _marketOptions;
        List<NpcMarketModel> _npcMarkets;
        List<SyncPrivateMarketModel> _privateMarkets;
        #endregion
        #endregion

        /// <summary>
        /// Only creates the designer controls; the presenter-dependent setup lives in the internal
        /// constructor.
        /// </summary>
        private MarketSettingsPane()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Runs InitializeComponent first through this(), so every control exists before styling,
        /// formatters, bindings and event wiring touch it.
        /// </summary>
        internal MarketSettingsPane(MarketSettingsPresenter presenter) : this()
        {
            @_presenter = presenter;

            // Style the page
            this.SetStyle(StyleManager.Get.CurrentStyleTable);

            // Set special formatters
            this.marketShowInBuyColumn.ImageGetter = delegate (object rowObject)
            {
                // Returns an index into the list's SmallImageList, which BindMarketsOptionsPage
                // binds later: 2 for a locked row, 1 when shown, 0 when hidden. Any other row type
                // gets null, so no image is drawn.
                var info = rowObject as MarketOptionModel;
                if (info == null)
                    return null;
                else if(info.Locked)
                    return 2;
                else
                    return info.ShowInBuy ? 1 : 0;
            };
            this.marketShowInSellColumn.ImageGetter = delegate (object rowObject)
            {
                var info = rowObject as MarketOptionModel;
                if (info == null)
                    return null;

                else if (info.Locked)
                    return 2;
                else
                    return info.ShowInSell ? 1 : 0;
            };
            // Returning null makes these cells draw only the image rather than the boolean text.
            this.marketShowInBuyColumn.AspectToStringConverter = delegate { return null; };
            this.marketShowInSellColumn.AspectToStringConverter = delegate { return null; };

            // Sorting Options in Category View
            this.marketShowInBuyColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>()
            {
                { false, "Hide" },
                { true, "Show" }
            });
            // Maps the boolean aspect values to "Hide" and "Show", so grouping and the column
            // filter list those words instead of True and False.
            this.marketShowInSellColumn.ClusteringStrategy = new MappedClusteringStrategy(new Dictionary<object, string>()
            {
                { false, "Hide" },
                { true, "Show" }
            });
            // SelectionChangeCommitted fires only when the user commits a choice, not when binding
            // sets SelectedValue, which is why OnShown calls both handlers by hand.
            this.basedOnCombo.SelectionChangeCommitted += BasedOnCombo_SelectionChangeCommitted;
            this.upwellBasedOnCombo.SelectionChangeCommitted += UpwellBasedOnCombo_SelectionChangeCommitted;

            // Bind Properties
            BindModel(presenter.ViewModel);

            // Setup events:
            this.tabHost.Selected += TabHost_Selected;

            #region Market Options View
            // Display-name editing starts from CellClick, and the change is sent to the presenter
            // from CellEditFinished.
            this.marketOptionsListView.CellClick += MarketOptionsListView_CellClick;
            this.marketOptionsListView.CellEditStarting += MarketOptionsListView_CellEditStarting;
            this.marketOptionsListView.CellEditFinished += MarketOptionsListView_CellEditFinished;
            this.marketOptionsListView.FormatRow += MarketOptionsListView_FormatRow;
            #endregion
            #region Station Options View
            this.npcMarketsListView.SelectionChanged += NpcMarketsListView_SelectionChanged;
            this.npcMarketsListView.FormatRow += NpcMarketsListView_FormatRow;
            this.npcMarketsListView.FormatCell += NpcMarketsListView_FormatCell;
            #endregion
            #region Custom Options View
            this.privateMarketsListView.SelectionChanged += PrivateMarketsListView_SelectionChanged;
            this.privateMarketsListView.FormatCell += PrivateMarketsListView_FormatCell;
            #endregion
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Null arguments are harmless because both handlers read only their combo's
            // SelectedValue. By the time the pane is shown, the bound value is in place, so the
            // panels match the loaded configuration.
            this.BasedOnCombo_SelectionChangeCommitted(null, null);
            this.UpwellBasedOnCombo_SelectionChangeCommitted(null, null);
        }
        /// <summary>
        /// Grays out locked options so they read as fixed; the click handler also ignores them.
        /// </summary>
        private void MarketOptionsListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            var m = e.Model as MarketOptionModel;
            if (m == null)
            {
                // Ignore any none relevant model
                return;
            }
            if (m.Locked)
            {
                e.Item.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Acts only on a completed edit of the display-name column whose text actually changed.
        /// For example, editing "Jita" to "Jita " still counts, because the comparison is exact.
        /// </summary>
        private async void MarketOptionsListView_CellEditFinished(object sender, CellEditEventArgs e)
        {
            if (e.Cancel)
            {
                return;
            }

            if (e.Column != this.marketDisplayNameColumn)
            {
                return;
            }

            var newValue = (string)e.NewValue;
            var oldValue = (string)e.Value;

            if (newValue == oldValue)
            {
                return;
            }

            // Awaited before refreshing, so the redrawn row shows the name as the presenter stored
            // it.
            var node = e.RowObject as MarketOptionModel;
            await @_presenter.MarketOptionDisplayNameChanged(node, newValue);

            // Refresh, reselect, scroll and column resize run inside one BeginUpdate/EndUpdate
            // pair to avoid repeated redraws.
            this.marketOptionsListView.BeginUpdate();

            this.marketOptionsListView.RefreshObject(node);
            this.marketOptionsListView.SelectObject(node);
            this.marketOptionsListView.EnsureModelVisible(node);
            this.marketOptionsListView.AutoResizeColumns();

            this.marketOptionsListView.EndUpdate();
        }

        /// <summary>
        /// Intentionally empty; editing is started from CellClick.
        /// </summary>
        private void MarketOptionsListView_CellEditStarting(object sender, CellEditEventArgs e)
        {
        }

        /// <summary>
        /// Only single clicks on unlocked MarketOptionModel rows are handled. Returning on a click
        /// count above one stops the second click of a double-click from toggling the value back.
        /// </summary>
        private async void MarketOptionsListView_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.ClickCount > 1)
                return;

            object model = e.Model;
            var info = model as MarketOptionModel;

            if (info == null)
                return;

            if (info.Locked)
                return;

            if (e.Column == this.marketShowInBuyColumn)
            {
                this.marketOptionsListView.BeginUpdate();

                // Clears the selection so the toggled row is not drawn highlighted. Drawing stays
                // suspended until the presenter call and RefreshObject finish.
                this.marketOptionsListView.SelectedObject = null;

                await @_presenter.ToggleShowInBuy(info);

                this.marketOptionsListView.RefreshObject(info);
                this.marketOptionsListView.EndUpdate();

                e.Handled = true;
            }
            else if (e.Column == this.marketShowInSellColumn)
            {
                this.marketOptionsListView.BeginUpdate();
                this.marketOptionsListView.SelectedObject = null;

                await @_presenter.ToggleShowInSell(info);

                this.marketOptionsListView.RefreshObject(info);
                this.marketOptionsListView.EndUpdate();

                e.Handled = true;
            }
            else if (e.Column == this.marketDisplayNameColumn)
            {
                // The display name opens its editor on a single click; committing the edit raises
                // CellEditFinished.
                this.marketOptionsListView.StartCellEdit(e.Item, e.ColumnIndex);
                e.Handled = true;
            }
            else
            {
                // not a relevant column
                e.Handled = true;
                // Clicks on other columns are also marked handled, so they do not go on to default
                // processing.
                return;
            }
        }
        #region View Determined Binding
        /// <summary>
        /// Binds a list page the first time it is selected, so the presenter's view models for
        /// unvisited tabs are never bound.
        /// </summary>
        void TabHost_Selected(object sender, TabControlEventArgs e)
        {
            if (_tabInitialized.Contains(e.TabPage))
                return;

            _tabInitialized.Add(e.TabPage);

            if (e.TabPage == this.marketOptionsPage)
                this.BindMarketsOptionsPage(@_presenter.MarketOptionsViewModel);
            if (e.TabPage == this.npcMarketsPage)
                this.BindNpcMarketsPage(@_presenter.NpcMarketsViewModel);
            if (e.TabPage == this.playerMarketsPage)
                this.BindPrivateMarketsPage(@_presenter.PrivateMarketsViewModel);
        }
        #region Market Options
        /// <summary>
        /// Binds the image list first, so the ImageGetter indices 0, 1 and 2 and the "pencil"
        /// header key resolve against the view model's images.
        /// </summary>
        private void BindMarketsOptionsPage(MarketOptionsViewModel vm)
        {
            // Bind image list and empty message
            this.marketOptionsListView.Bind("SmallImageList", vm, "ImageList", true, null, null, false);
            this.marketOptionsListView.Bind("EmptyListMsg", vm, "EmptyListMsg", true, null, null, false);

            // Bind all options
            this.Bind("MarketOptions", vm, "MarketOptions", true, null, null, false);

            // Header icon marking the one column that the click handler makes editable.
            this.marketDisplayNameColumn.HeaderImageKey = "pencil";
        }

        /// <summary>
        /// Hidden from designer serialization so the designer never writes the list into
        /// InitializeComponent.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<MarketOptionModel> MarketOptions
        {
            get => _marketOptions;
            set
            {
                // Reference check: reassigning the same list instance is ignored, so changes made
                // inside an existing list do not trigger a reload.
                if (value == _marketOptions)
                    return;

                _marketOptions = value;
                this.marketOptionsListView.BeginUpdate();

                // Scroll list box to the top
                if (this.marketOptionsListView.Items.Count > 0)
                {
                    // Resets the selection and scrolls to the first row only when rows exist,
                    // since index 0 is invalid on an empty list.
                    this.marketOptionsListView.SelectedIndex = -1;
                    this.marketOptionsListView.EnsureVisible(0);
                }
                // Clears column filters before replacing objects, so a stale filter cannot hide
                // new rows.
                this.marketOptionsListView.ResetColumnFiltering();
                this.marketOptionsListView.ClearObjects();
                this.marketOptionsListView.SetObjects(value);
                // Sorts by marketSortColumn (the SortOrder aspect). That column is not in the
                // list's Columns, so users cannot pick it, but it fixes the order both as primary
                // and secondary key.
                this.marketOptionsListView.Sort(this.marketSortColumn, SortOrder.Ascending);
                this.marketOptionsListView.SecondarySortOrder = SortOrder.Ascending;
                this.marketOptionsListView.SecondarySortColumn = this.marketSortColumn;
                this.marketOptionsListView.AutoResizeColumns();
                this.marketOptionsListView.EndUpdate();
            }
        }
        #endregion
        #region Style Member
        /// <summary>
        /// Applies the current style table to every visible control on all four tabs and the header
        /// strip.
        /// </summary>
        void SetStyle(StyleTable style)
        {
            // Style the page
            this.BackColor = style.PaneBackColor;

            // Style Sample
            style.Label(baseSalesTaxLabel);
            style.Field(this.baseSalesTaxValue);
            style.Label(baseBrokerFeeLabel);
            style.Field(this.baseBrokerFeeValue);
            style.Label(baseRelistDiscLabel);
            style.Field(this.baseRelistDiscValue);
            style.Label(ccpSurchargeLabel);
            style.Field(this.ccpSurchargeValue);

            // Taxes Page
            style.RegionTitle(taxSection);
            style.Field(this.taxConfigInfoBox);
            style.Label(this.basedOnLabel);
            style.Combo(this.basedOnCombo);

            style.RegionTitle(this.fixedTaxSection);
            style.Label(this.salesTaxLabel);
            style.UpDown(this.salesTaxValue);
            style.Label(this.npcBrokerFeeLabel);
            style.UpDown(this.npcBrokerFeeValue);
            style.Label(this.relistDiscountLabel);
            style.UpDown(this.relistDiscountValue);

            style.RegionTitle(this.upwellSection);
            style.Label(this.upwellBasedOnLabel);
            style.Combo(this.upwellBasedOnCombo);
            style.Label(this.upwellBrokerFeeLabel);
            style.UpDown(this.upwellBrokerFeeValue);

            // Market Options Page
            style.Button(this.addMarketButton);
            style.Button(this.deleteMarketButton);
            style.ObjectListViewStyle(this.marketOptionsListView, false);

            // NPC Markets
            style.Button(this.addNpcMarketButton);
            style.Button(this.deleteNpcMarketButton);
            style.ObjectListViewStyle(this.npcMarketsListView, false);

            // Player-Owned Markets Page
            style.Button(this.addPrivateMarketButton);
            style.Button(this.deletePrivateMarketButton);
            style.ObjectListViewStyle(this.privateMarketsListView, false);

            // Other Controls
            style.TabHost(this.tabHost);
        }
        #endregion
        /// <summary>
        /// "p1" and "p0" format the bound fractions as percentages; for example, 0.03 shows as 3.0
        /// % with p1 and 0.5 shows as 50 % with p0, with spacing set by the current culture.
        /// </summary>
        private void BindModel(MarketTaxesViewModel vm)
        {
            this.baseSalesTaxValue.Bind("Text", vm, "BaseSalesTax", true, "p1", null, false);
            this.baseBrokerFeeValue.Bind("Text", vm, "BaseBrokerFee", true, "p1", null, false);
            this.baseRelistDiscValue.Bind("Text", vm, "BaseRelistDiscount", true, "p0", null, false);
            this.ccpSurchargeValue.Bind("Text", vm, "BaseCcpSurcharge", true, "p1", null, false);
            // DisplayMember and ValueMember are set before DataSource, so items show Name and
            // SelectedValue yields Key, which the SelectionChangeCommitted handlers expect as an
            // int.
            this.basedOnCombo.DisplayMember = "Name";
            this.basedOnCombo.ValueMember = "Key";
            this.basedOnCombo.Bind("DataSource", vm, "TaxConfigOptions", false, null, null, false);
            this.basedOnCombo.BindCombo("SelectedValue", vm, "TaxConfig", false, null, null, false);
            this.salesTaxValue.Bind("Text", vm, "SalesTax", false, null, null, false);
            this.npcBrokerFeeValue.Bind("Text", vm, "NpcBrokerFee", false, null, null, false);
            this.relistDiscountValue.Bind("Text", vm, "RelistDiscount", false, null, null, false);
            this.upwellBasedOnCombo.DisplayMember = "Name";
            this.upwellBasedOnCombo.ValueMember = "Key";
            this.upwellBasedOnCombo.Bind("DataSource", vm, "UpwellOptions", false, null, null, false);
            this.upwellBasedOnCombo.BindCombo("SelectedValue", vm, "UpwellConfig", false, null, null, false);
            this.upwellBrokerFeeValue.Bind("Text", vm, "UpwellBrokerFee", false, null, null, false);
        }
        private void BasedOnCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Does nothing unless SelectedValue is an int, for example while the combo has no data
            // source or no selection.
            if (this.basedOnCombo.SelectedValue is int val)
            {
                switch ((TaxesConfigData)val)
                {
                    // Fixed levels are shown and editable; Upwell hides the fixed panel entirely;
                    // every other choice shows the panel read-only.
                    case TaxesConfigData.LocationFixed:
                        this.fixedTaxLevelPanel.Visible = true;
                        this.salesTaxValue.Enabled = true;
                        this.npcBrokerFeeValue.Enabled = true;
                        this.relistDiscountValue.Enabled = true;
                        break;
                    case TaxesConfigData.LocationUpwell:
                        this.fixedTaxLevelPanel.Visible = false;
                        break;
                    default:
                        this.fixedTaxLevelPanel.Visible = true;
                        this.salesTaxValue.Enabled = false;
                        this.npcBrokerFeeValue.Enabled = false;
                        this.relistDiscountValue.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// The Upwell broker fee field and its label are visible only for Access; any other value
        /// hides both.
        /// </summary>
        private void UpwellBasedOnCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.upwellBasedOnCombo.SelectedValue is int val)
            {
                switch ((UpwellConfigData)val)
                {
                    case UpwellConfigData.Access:
                        this.upwellBrokerFeeValue.Visible = true;
                        this.upwellBrokerFeeLabel.Visible = true;
                        break;
                    default:
                        this.upwellBrokerFeeValue.Visible = false;
                        this.upwellBrokerFeeLabel.Visible = false;
                        break;
                }
            }
        }
        #endregion
        #region NPC Markets
        /// <summary>
        /// The property name string "Npcarkets" must match the property below exactly, or the
        /// binding finds nothing to set.
        /// </summary>
        private void BindNpcMarketsPage(MarketNpcStationViewModel vm)
        {
            this.npcMarketsListView.Bind("EmptyListMsg", vm, "ListsMsg", true, null, null, false);
            this.Bind("Npcarkets", vm, "NpcMarkets", true, null, null, false);
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<NpcMarketModel> Npcarkets
        {
            get => _npcMarkets;
            set
            {
                if (value == _npcMarkets)
                    return;

                _npcMarkets = value;
                // Reloads like MarketOptions but applies no explicit sort, so the list's own
                // Sorting setting decides the order.
                this.npcMarketsListView.BeginUpdate();
                // Scroll list box to the top
                if (this.npcMarketsListView.Items.Count > 0)
                {
                    this.npcMarketsListView.SelectedIndex = -1;
                    this.npcMarketsListView.EnsureVisible(0);
                }
                this.npcMarketsListView.ResetColumnFiltering();
                this.npcMarketsListView.ClearObjects();
                this.npcMarketsListView.SetObjects(value);

                this.npcMarketsListView.AutoResizeColumns();
                this.npcMarketsListView.EndUpdate();
            }
        }
        /// <summary>
        /// Disables the button while the presenter works to block repeat clicks; the finally block
        /// re-enables it even if the call throws.
        /// </summary>
        private async void AddNpcMarketButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.addNpcMarketButton.Enabled = false;
                await _presenter.AddNpcMarket();
            }
            finally
            {
                this.addNpcMarketButton.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes the market cached by NpcMarketsListView_SelectionChanged, not the list's live
        /// selection.
        /// </summary>
        private async void DeleteNpcMarketButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.deleteNpcMarketButton.Enabled = false;
                await _presenter.DeleteNpcMarket(@_selectedNpcMarket);
            }
            finally
            {
                this.deleteNpcMarketButton.Enabled = true;
            }
        }
        /// <summary>
        /// Last selection seen by the NPC list, shared by the selection and delete handlers.
        /// </summary>
        private NpcMarketModel _selectedNpcMarket;

        private async void NpcMarketsListView_SelectionChanged(object sender, EventArgs e)
        {
            // Skips repeated SelectionChanged events for the same object. Delete is enabled only
            // for a selected, unlocked market, for example disabled for a locked row.
            if (this.npcMarketsListView.SelectedObject == _selectedNpcMarket)
                return;

            _selectedNpcMarket = this.npcMarketsListView.SelectedObject as NpcMarketModel;
            this.deleteNpcMarketButton.Enabled = (_selectedNpcMarket != null && !_selectedNpcMarket.Locked);
            await @_presenter.NpcMarketSelected(@_selectedNpcMarket);
        }
        /// <summary>
        /// Same gray-out rule as the market options list, applied to locked NPC markets.
        /// </summary>
        private void NpcMarketsListView_FormatRow(object sender, FormatRowEventArgs e)
        {
            var m = e.Model as NpcMarketModel;
            if (m == null)
            {
                // Ignore any none relevant model
                return;
            }
            if (m.Locked)
            {
                e.Item.ForeColor = Color.Gray;
            }
        }
        /// <summary>
        /// Intentionally empty cell formatter.
        /// </summary>
        private void NpcMarketsListView_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        #endregion
        #region Private Markets
        /// <summary>
        /// Binds the empty-list message and the PrivateMarkets property to the private markets view
        /// model.
        /// </summary>
        void BindPrivateMarketsPage(MarketPrivateViewModel vm)
        {
            this.privateMarketsListView.Bind("EmptyListMsg", vm, "PrivateListsMsg", true, null, null, false);
            this.Bind("PrivateMarkets", vm, "PrivateMarkets", true, null, null, false);
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public List<SyncPrivateMarketModel> PrivateMarkets
        {
            get => _privateMarkets;
            set
            {
                // Same reference check and reload sequence as MarketOptions.
                if (value == _privateMarkets)
                    return;

                _privateMarkets = value;
                this.privateMarketsListView.BeginUpdate();

                // Scroll list box to the top
                if (this.privateMarketsListView.Items.Count > 0)
                {
                    this.privateMarketsListView.SelectedIndex = -1;
                    this.privateMarketsListView.EnsureVisible(0);
                }
                this.privateMarketsListView.ResetColumnFiltering();
                this.privateMarketsListView.ClearObjects();
                this.privateMarketsListView.SetObjects(value);
                // Orders rows by market structure name, which is used as both the primary and the
                // secondary sort key.
                this.privateMarketsListView.Sort(this.privateNameColumn, SortOrder.Ascending);
                this.privateMarketsListView.SecondarySortOrder = SortOrder.Ascending;
                this.privateMarketsListView.SecondarySortColumn = this.privateNameColumn;
                this.privateMarketsListView.AutoResizeColumns();
                this.privateMarketsListView.EndUpdate();
            }
        }
        /// <summary>
        /// Disabled while the presenter adds a market; the finally block restores it even if the
        /// call fails.
        /// </summary>
        private async void AddPrivateMarketButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.addPrivateMarketButton.Enabled = false;
                await _presenter.AddPrivateMarket();
            }
            finally
            {
                this.addPrivateMarketButton.Enabled = true;
            }
        }

        /// <summary>
        /// Passes the selection cached by PrivateMarketsListView_SelectionChanged to the presenter.
        /// </summary>
        private async void DeletePrivateMarketButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.deletePrivateMarketButton.Enabled = false;
                await _presenter.DeletePrivateMarket(@_selectedPrivateMarket);
            }
            finally
            {
                this.deletePrivateMarketButton.Enabled = true;
            }
        }
        /// <summary>
        /// Last selection seen by the player-owned list, shared by the selection and delete
        /// handlers.
        /// </summary>
        private SyncPrivateMarketModel _selectedPrivateMarket;

        private async void PrivateMarketsListView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.privateMarketsListView.SelectedObject == _selectedPrivateMarket)
                return;

            _selectedPrivateMarket = this.privateMarketsListView.SelectedObject as SyncPrivateMarketModel;
            // Unlike the NPC list, any non-null selection enables delete; no Locked check is made
            // here.
            this.deletePrivateMarketButton.Enabled = _selectedPrivateMarket != null;
            await @_presenter.PrivateMarketSelected(@_selectedPrivateMarket);
        }
        /// <summary>
        /// Intentionally empty cell formatter.
        /// </summary>
        private void PrivateMarketsListView_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        #endregion
    }
}
