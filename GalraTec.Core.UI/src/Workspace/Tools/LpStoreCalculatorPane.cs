/*
 * Shows loyalty-point stores, their offers, an item lookup, user-edited LP prices and a profit
 * table in one docked pane, and hands all data work to a presenter. User actions flow into async
 * presenter calls: UpdateLpStores, UpdateLoyaltyOffers, ModelSelected, ItemSelected,
 * CalculateProfits and LpPriceModelChanged. Results come back two ways. Bound view-model
 * properties pass whole lists to the pane's list setters, and view-model events redraw single
 * rows. The stores tab is wired from OnShown and each other tab on its first selection, tracked in
 * a shared set so handlers attach once. All five search boxes share one filter handler that picks
 * its list by sender.
 */
using System.ComponentModel;

using BrightIdeasSoftware;

using EsiSharp;

using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;

using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Tools;

/// <summary>
/// Docked pane with four tabs: LP stores and their offers, item search with the stores that sell
/// each item, user-entered LP prices, and the profit calculator. The stores tab is bound when the
/// pane is shown, and the other tabs on first selection.
/// </summary>
public class LpStoreCalculatorPane : DockContent
{
    /// <summary>
    /// Source of every view model and target of every async command. Only the internal constructor
    /// sets it, and all binding methods and click handlers dereference it.
    /// </summary>
    private readonly LpStoreCalculatorPresenter _presenter;
    /// <summary>
    /// Backing fields for the list properties below. Each holds the last list given to its setter,
    /// and the getter returns that same reference.
    /// </summary>
    private List<LoyaltyPointModel> _lp;
    private List<LoyaltyOfferModel> _offers;
    private List<LoyaltyOfferModel> _allItems;
    private List<LoyaltyPointModel> _providers;
    private List<LoyaltyOfferModel> _calcItems;
    private List<LpPriceModel> _prices;
    /// <summary>
    /// Last store passed to ModelSelected, or null when nothing is selected.
    /// lpListView_SelectionChanged compares it by reference to skip repeat calls.
    /// </summary>
    private LoyaltyPointModel selectedModel;
    /// <summary>
    /// Last item passed to ItemSelected, compared by reference the same way in
    /// lpItemsListView_SelectionChanged.
    /// </summary>
    private LoyaltyOfferModel itemModel;
    private IContainer components;
    /// <summary>
    /// The controls from here down are created and laid out by InitializeComponent. The columns
    /// reach model properties through their AspectName strings set there.
    /// </summary>
    private Splitter storesSplitter;
    private TableLayoutPanel warehouseLayoutPanel;
    private Panel lpCorpStorePanel;
    private FastObjectListView storesListView;
    private OLVColumn storesCorporationColumn;
    private OLVColumn storesFactionColumn;
    private OLVColumn storesLpColumn;
    private OLVColumn storesClosestStationColumn;
    private OLVColumn storesRegionColumn;
    private OLVColumn storesJumpsColumn;
    private OLVColumn storesFillerColumn;
    private Label expiresLabel;
    private TextBox expires;
    private TextBox searchBox;
    private TableLayoutPanel topLayoutPanel;
    private Label lastModifiedLabel;
    private TextBox lastModified;
    private Button updateButton;
    private Panel topPanel;
    private Label offersCorpLabel;
    private TextBox offersSearchBox;
    private Label offersExpiresLabel;
    private TextBox offersUpdated;
    private Label offersUpdatedLabel;
    private TextBox offersExpires;
    private Button updateOffersButton;
    private FastObjectListView offersListView;
    private OLVColumn offerTypeColumn;
    private OLVColumn offerQuantityColumn;
    private OLVColumn offerLpCostColumn;
    private OLVColumn offerIskCostColumn;
    private OLVColumn offerAkCostColumn;
    private OLVColumn offerJitaBuyProfitColumn;
    private OLVColumn offerJitaSellProfitColumn;
    private OLVColumn offerLpValueSellColumn;
    private OLVColumn offerRequiredColumn;
    private PictureBox corpImage;
    private Button calcProfitsButton;
    private PictureBox pictureBox1;
    private Controls.TabControlPlus tabHost;
    private TabPage storesSearchPage;
    private TabPage itemSearchPage;
    private TabPage lpPricesPage;
    private Label lpBrowserLabel;
    private FastObjectListView itemsListView;
    private OLVColumn itemTypeColumn;
    private OLVColumn itemQuantityColumn;
    private OLVColumn itemGroupColumn;
    private OLVColumn itemCategoryColumn;
    private OLVColumn itemLpCostColumn;
    private OLVColumn itemIskCostColumn;
    private OLVColumn itemAkCostColumn;
    private OLVColumn itemRequiredColumn;
    private TextBox itemSearchBox;
    private Panel itemsDetailsPanel;
    private FastObjectListView itemProvidersListView;
    private OLVColumn providerCorporationColumn;
    private OLVColumn providerFactionColumn;
    private OLVColumn providerLpColumn;
    private OLVColumn providerFillerColumn;
    private TableLayoutPanel itemsLayoutPanel;
    private Label itemTypeLabel;
    private PictureBox itemTypeImage;
    private Splitter itemsDetailsSplitter;
    private TabPage profitCalcPage;
    private FastObjectListView pricesListView;
    private OLVColumn pricesCorporationColumn;
    private OLVColumn pricesFactionColumn;
    private OLVColumn pricesPriceColumn;
    private OLVColumn pricesQuantityColumn;
    private OLVColumn pricesFillerColumn;
    private TextBox pricesSearchBox;
    private FastObjectListView calcListView;
    private OLVColumn calcCorporationColumn;
    private OLVColumn calcItemNameColumn;
    private OLVColumn calcDemandColumn;
    private OLVColumn calcQuantityColumn;
    private OLVColumn calcLpCostColumn;
    private OLVColumn calcCostColumn;
    private OLVColumn calcSellPriceColumn;
    private OLVColumn calcProfitsColumn;
    private OLVColumn calcProfitsPerLpColumn;
    private OLVColumn calcTaxColumn;
    private OLVColumn calcROIColumn;
    private OLVColumn calcM3Column;
    private OLVColumn calcIskM3Column;
    private OLVColumn calcItemGroupColumn;
    private OLVColumn calcItemCategoryColumn;
    private OLVColumn calcFillColumn;
    private TextBox calcSearchBox;

    /// <summary>
    /// Tab pages whose bindings and handlers are already attached. Binding a page twice would
    /// subscribe every handler twice.
    /// </summary>
    private readonly HashSet<TabPage> _tabInitialized = new();

    /// <summary>
    /// Parameterless constructor used only to build the controls. The presenter is supplied by the
    /// internal constructor.
    /// </summary>
    private LpStoreCalculatorPane() => InitializeComponent();

    /// <summary>
    /// The call to this() runs InitializeComponent first, so every control exists before SetStyle
    /// styles it and before Selected is subscribed.
    /// </summary>
    internal LpStoreCalculatorPane(LpStoreCalculatorPresenter presenter)
        : this()
    {
        _presenter = presenter;
        SetStyle(StyleManager.Get.CurrentStyleTable);
        // Subscribed once here. TabHost_Selected itself decides which page, if any, to bind.
        tabHost.Selected += TabHost_Selected;
    }

    /// <summary>
    /// A Form raises Shown only on its first display, so BindModel runs once. base.OnShown goes
    /// first, so Shown subscribers run before the stores bindings are attached.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // The stores tab is never handled in TabHost_Selected, so its bindings come only from
        // here.
        BindModel(_presenter.StoresViewModel);
    }

    /// <summary>
    /// The stores page may be added to the set when it is selected, but it matches none of the
    /// branches below.
    /// </summary>
    private void TabHost_Selected(object sender, TabControlEventArgs e)
    {
        // HashSet.Add returns false for a page seen before, so each page is bound at most once
        // however often the user switches tabs.
        if (!_tabInitialized.Add(e.TabPage))
            return;

        // Each branch passes the view model for that page. The item search page shares
        // StoresViewModel with the stores tab.
        if (e.TabPage == itemSearchPage)
            BindItemSearchPage(_presenter.StoresViewModel);

        if (e.TabPage == lpPricesPage)
            BindLpPricesPage(_presenter.PricesViewModel);

        if (e.TabPage == profitCalcPage)
            BindProfitCalcPage(_presenter.ProfitCalcViewModel);
    }

    /// <summary>
    /// Binds the item list, the selected item's name and image, and the providers list. List
    /// changes reach the pane through the AllItems and ItemProviders setters.
    /// </summary>
    private void BindItemSearchPage(LpStoreCalculatorViewModel vm)
    {
        this.Bind(nameof(this.AllItems), vm, nameof(vm.AllItems), true);
        itemTypeLabel.Bind("Text", vm, nameof(vm.ItemName));
        itemTypeImage.Bind("Image", vm, nameof(vm.ItemTypeImage), true);
        this.Bind(nameof(this.ItemProviders), vm, nameof(vm.ItemProviders), true);

        // The search handlers attach only here, so this box filters nothing until the page has
        // been opened once.
        itemSearchBox.TextChanged += SearchBox_TextChanged;
        itemSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Links the three edit events. CellClick starts an edit, CellEditStarting supplies a
    /// NumericUpDown editor, and CellEditFinished writes the value back and notifies the presenter.
    /// </summary>
    private void BindLpPricesPage(LpPricesViewModel vm)
    {
        this.Bind(nameof(this.LpPrices), vm, nameof(vm.LpPrices), true);

        pricesSearchBox.TextChanged += SearchBox_TextChanged;
        pricesSearchBox.KeyDown += SearchBox_KeyDown;

        pricesListView.CellEditStarting += PricesListView_CellEditStarting;
        pricesListView.CellEditFinished += PricesListView_CellEditFinished;
        pricesListView.CellClick += PricesListView_CellClick;
    }

    /// <summary>
    /// The profit table gets its whole list from the Items binding and row-level changes from
    /// ModelsUpdated.
    /// </summary>
    private void BindProfitCalcPage(ProfitCalcViewModel vm)
    {
        calcSearchBox.TextChanged += SearchBox_TextChanged;
        calcSearchBox.KeyDown += SearchBox_KeyDown;

        // Lets the column filter menu look at up to 50,000 rows when it builds its value list.
        calcListView.FilterMenuBuildStrategy.MaxObjectsToConsider = 50000;

        calcListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyListMessage));
        this.Bind(nameof(this.CalcItems), vm, nameof(vm.Items), true);

        // ModelsUpdated redraws the changed rows in place. Unlike the CalcItems setter, it does
        // not reset filters or re-sort.
        vm.ModelsUpdated += CalcViewModel_ModelsUpdated;
        // FormatRow runs for each row as it is drawn, so the yellow rule is applied again after
        // every refresh.
        calcListView.FormatRow += CalcListView_FormatRow;
    }

    /// <summary>
    /// A row whose model is not a LoyaltyOfferModel, or whose MissingPrice is zero, keeps the
    /// list's default colour.
    /// </summary>
    private void CalcListView_FormatRow(object sender, FormatRowEventArgs e)
    {
        if (e.Model is not LoyaltyOfferModel model)
            return;

        // Rows with a MissingPrice count above zero are drawn yellow, so offers with incomplete
        // pricing stand out.
        if (model.MissingPrice > 0)
            e.Item.ForeColor = Color.Yellow;
    }

    /// <summary>
    /// Takes the whole batch of changed models and updates them in one call, on either thread.
    /// </summary>
    private void CalcViewModel_ModelsUpdated(List<LoyaltyOfferModel> models)
    {
        // ModelsUpdated can arrive off the UI thread, so the row update is marshalled through
        // Invoke before it touches the list view.
        if (calcListView.InvokeRequired)
            calcListView.Invoke((Action<FastObjectListView, List<LoyaltyOfferModel>>)((lv, models) => lv.UpdateObjects(models)), calcListView, models);
        else
            calcListView.UpdateObjects(models);
    }

    private void PricesListView_CellClick(object sender, CellClickEventArgs e)
    {
        // The price and quantity columns are marked non-editable in the designer, so editing is
        // started here on a single click. Handled stops the list's own click handling.
        if (e.Column == pricesPriceColumn || e.Column == pricesQuantityColumn)
        {
            // A row of any other type is ignored, and Handled stays false so the list handles the
            // click normally.
            if (e.Model is LpPriceModel)
            {
                pricesListView.StartCellEdit(e.Item, e.ColumnIndex);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// Runs after the editor closes. e.Value holds the cell's value before the edit and e.NewValue
    /// the editor's value. Steps are: validate, show the new text, write the model, await the
    /// presenter, then redraw the row.
    /// </summary>
    private async void PricesListView_CellEditFinished(object sender, CellEditEventArgs e)
    {
        // Covers a cancelled edit and any column other than price or quantity.
        if (e.Cancel || (e.Column != pricesPriceColumn && e.Column != pricesQuantityColumn))
        {
            return;
        }

        // Both values become decimal, so the double price and the int quantity compare as one
        // type. For example, an original price of 12.5 and an entry of 12.50 are equal, and the
        // method returns without calling the presenter.
        decimal newValue = Convert.ToDecimal(e.NewValue);
        decimal originalValue = Convert.ToDecimal(e.Value);

        // Negative input is dropped. The editor's minimum of 0 normally prevents it.
        if (newValue < 0)
        {
            return;
        }

        // An unchanged value returns here, so the presenter is called only on a real change.
        if (newValue == originalValue)
        {
            return;
        }

        // Writes the new text into the cell before the awaited save, so the grid shows the edit at
        // once.
        e.ListViewItem.GetSubItem(e.SubItemIndex).Text = newValue.ToString();

        // The model is changed in place and the same object stays in the list. UpdateObject below
        // therefore redraws the existing row instead of adding one.
        LpPriceModel model = e.RowObject as LpPriceModel;

        if (e.Column == pricesPriceColumn)
        {
            // The decimal is converted to the nearest double, so a two-decimal entry such as
            // 1234.56 is stored as a double value close to it.
            model.Price = (double)newValue;
        }
        else
        {
            // Quantity is edited with zero decimal places, so the cast to int only drops a zero
            // fraction. The editor maximum of 100,000,000 fits in an int.
            model.Quantity = (int)newValue;
        }

        // The row is refreshed only after the presenter has processed the change.
        await _presenter.LpPriceModelChanged(model);

        // SuspendLayout and ResumeLayout wrap the row update and the column resize so the list
        // lays out only once.
        pricesListView.SuspendLayout();

        pricesListView.UpdateObject((LpPriceModel)e.RowObject);

        // Columns are refit because a wider value needs more room. For example, 1,000,000.00
        // replacing 999.00 widens the price column.
        pricesListView.AutoResizeColumns();

        pricesListView.ResumeLayout();
    }

    /// <summary>
    /// Replaces the default editor with a styled NumericUpDown laid over the cell. Only the price
    /// and quantity columns get an editor, and every other column cancels the edit.
    /// </summary>
    private void PricesListView_CellEditStarting(object sender, CellEditEventArgs e)
    {
        if (e.Column != pricesPriceColumn && e.Column != pricesQuantityColumn)
        {
            e.Cancel = true;
            return;
        }

        // A null cell value opens the editor at 0.
        decimal value = Convert.ToDecimal(e.Value ?? 0);

        // A new editor is built for each edit and handed to the list through e.Control.
        var editbox = new NumericUpDown();

        StyleManager.CurrentStyle.Field(editbox);
        editbox.BorderStyle = BorderStyle.FixedSingle;

        editbox.Bounds = e.CellBounds;
        // Centres the editor vertically in the cell. With a 24 px cell and a 23 px editor: (24 -
        // 23) / 2 + 1 = 0 + 1, so the editor moves down 1 px.
        editbox.Top += (e.CellBounds.Height - editbox.Height) / 2 + 1;
        // Shifting left by 10 and widening by 20 keeps the editor centred on the cell while giving
        // it 20 px more room.
        editbox.Left -= 10;
        editbox.Width += 20;

        editbox.TextAlign = HorizontalAlignment.Center;

        // Prices take two decimals and quantities are whole numbers.
        editbox.DecimalPlaces = e.Column == pricesPriceColumn ? 2 : 0;
        // The step of 1 applies to both columns, so the arrow keys move a price by whole units,
        // for example from 12.50 to 13.50.
        editbox.Increment = 1M;
        editbox.Minimum = 0;
        editbox.Maximum = 100000000;
        // Value is set after Minimum and Maximum. NumericUpDown throws if Value falls outside 0 to
        // 100,000,000 when it is assigned.
        editbox.Value = value;

        e.Control = editbox;
    }

    /// <summary>
    /// In this class it is called only from the constructor. It styles every list and search box on
    /// all four tabs, including pages that are not bound yet.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        style.Title(lpBrowserLabel);

        style.Label(lastModifiedLabel);
        style.Field(lastModified);
        style.Label(expiresLabel);
        style.Field(expires);
        style.Button(updateButton);
        style.InputField(searchBox);

        style.ObjectListViewStyle(storesListView);

        style.Splitter(storesSplitter);

        style.ObjectListViewStyle(offersListView);

        style.InputField(offersSearchBox);
        style.Section(offersCorpLabel);
        style.Label(offersUpdatedLabel);
        style.Field(offersUpdated);
        style.Label(offersExpiresLabel);
        style.Field(offersExpires);
        style.Button(updateOffersButton);

        style.Button(calcProfitsButton);

        style.InputField(itemSearchBox);
        style.ObjectListViewStyle(itemsListView);
        style.Splitter(itemsDetailsSplitter);
        style.SubTitle(itemTypeLabel);
        style.ObjectListViewStyle(itemProvidersListView);

        style.ObjectListViewStyle(pricesListView);
        style.InputField(pricesSearchBox);

        style.ObjectListViewStyle(calcListView);
        style.InputField(calcSearchBox);

        style.TabHost(tabHost);
    }

    /// <summary>
    /// Wires the stores tab: the stores list and its header fields, the selected store's name,
    /// image and offers, and the events that redraw one store or one offer. It is called from
    /// OnShown.
    /// </summary>
    private void BindModel(LpStoreCalculatorViewModel vm)
    {
        this.Bind(nameof(this.LP), vm, nameof(vm.LpStores), true);

        // ModelUpdated and OfferUpdated redraw one object and keep the current sort and filter.
        // The LP and Offers setters, by contrast, replace the whole list.
        vm.ModelUpdated += Vm_ModelUpdated;

        storesListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyListMessage));

        lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated));
        expires.Bind("Text", vm, nameof(vm.EsiExpires));

        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;

        offersCorpLabel.Bind("Text", vm, nameof(vm.LoyaltyCorporation));
        offersListView.Bind("EmptyListMsg", vm, nameof(vm.OffersListMessage));
        corpImage.Bind("Image", vm, nameof(vm.LoyaltyCorpImage), true);

        this.Bind(nameof(this.Offers), vm, nameof(vm.Offers), true);

        vm.OfferUpdated += Vm_OfferUpdated;

        offersSearchBox.TextChanged += SearchBox_TextChanged;
        offersSearchBox.KeyDown += SearchBox_KeyDown;

        offersUpdated.Bind("Text", vm, nameof(vm.OfferLastUpdated));
        offersExpires.Bind("Text", vm, nameof(vm.OfferExpires));
    }

    /// <summary>
    /// Shared by all five search boxes. Keys other than Escape pass through untouched.
    /// </summary>
    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Clearing the text raises TextChanged, which resets the list filter. SuppressKeyPress
        // keeps the Escape key from reaching the text box.
        if (e.KeyCode == Keys.Escape)
        {
            (sender as TextBox).Text = null;
            e.SuppressKeyPress = true;
            e.Handled = true;
        }
    }

    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        if (sender is not TextBox textBox)
        {
            return;
        }

        // All five search boxes share this handler, and the sender decides which list is filtered.
        // An unknown sender leaves every list unchanged.
        FastObjectListView lv = textBox switch
        {
            _ when textBox == offersSearchBox => offersListView,
            _ when textBox == searchBox => storesListView,
            _ when textBox == itemSearchBox => itemsListView,
            _ when textBox == pricesSearchBox => pricesListView,
            _ when textBox == calcSearchBox => calcListView,
            _ => null
        };

        if (lv == null)
        {
            return;
        }

        // Setting AdditionalFilter replaces the previous text filter on that list. Column filters
        // chosen from the header menu stay as they are.
        lv.AdditionalFilter = TextMatchFilter.Contains(lv, textBox.Text);
    }

    /// <summary>
    /// RefreshObject redraws the single row of a model that is already in the list.
    /// </summary>
    private void Vm_OfferUpdated(LoyaltyOfferModel model)
    {
        offersListView.RefreshObject(model);
    }

    private void Vm_ModelUpdated(LoyaltyPointModel model)
    {
        storesListView.RefreshObject(model);
    }

    /// <summary>
    /// The stores header button refreshes the whole store list through the presenter.
    /// </summary>
    private async void UpdateButton_Click(object sender, EventArgs e)
    {
        // Loops only while the user picks Retry on an EsiException. Other exceptions are not
        // caught here. The finally block runs on every pass, including after continue and break,
        // so the button is enabled again between attempts.
        while (true)
        {
            try
            {
                // The button is disabled inside the try, so each retry disables it again after the
                // finally block re-enabled it.
                updateButton.Enabled = false;
                await _presenter.UpdateLpStores();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally { updateButton.Enabled = true; }
        }
    }

    /// <summary>
    /// Uses the same retry loop as UpdateButton_Click, but asks the presenter for the offers of the
    /// store selected in the stores list.
    /// </summary>
    private async void UpdateOffersButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                updateButton.Enabled = false;
                // Sends the current store selection, which is null when no store is selected.
                await _presenter.UpdateLoyaltyOffers(storesListView.SelectedObject as LoyaltyPointModel);
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally { updateButton.Enabled = true; }
        }
    }

    /// <summary>
    /// Hidden from designer serialisation, so the form designer never writes the bound list into
    /// InitializeComponent. The same attribute is on every list property below.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyPointModel> LP
    {
        set
        {
            _lp = value;

            // Every list setter follows the same order. It batches the redraw, drops column
            // filters left from the previous list, clears the selection, loads the new objects,
            // then applies the default sort.
            storesListView.BeginUpdate();

            storesListView.ResetColumnFiltering();

            storesListView.SelectedIndex = -1;

            storesListView.SetObjects(_lp);

            // The default order is corporation A to Z, and it replaces any column the user sorted
            // by before the reload.
            storesListView.Sort(storesCorporationColumn, SortOrder.Ascending);

            // Auto-resize columns to fit content
            storesListView.AutoResizeColumns();

            storesListView.EndUpdate();
        }
        get => _lp;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyOfferModel> Offers
    {
        set
        {
            _offers = value;

            offersListView.BeginUpdate();

            offersListView.ResetColumnFiltering();

            offersListView.SelectedIndex = -1;

            offersListView.SetObjects(_offers);

            // Offers default to the lowest LP cost first.
            offersListView.Sort(offerLpCostColumn, SortOrder.Ascending);

            // Auto-resize columns to fit content
            offersListView.AutoResizeColumns();

            offersListView.EndUpdate();
        }
        get => _offers;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyOfferModel> AllItems
    {
        set
        {
            _allItems = value;

            itemsListView.BeginUpdate();

            itemsListView.ResetColumnFiltering();

            itemsListView.SelectedIndex = -1;

            itemsListView.SetObjects(_allItems);

            // Items sort by name, A to Z.
            itemsListView.Sort(itemTypeColumn, SortOrder.Ascending);

            // Auto-resize columns to fit content
            itemsListView.AutoResizeColumns();

            itemsListView.EndUpdate();
        }
        get => _allItems;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyPointModel> ItemProviders
    {
        set
        {
            _providers = value;

            itemProvidersListView.BeginUpdate();

            itemProvidersListView.ResetColumnFiltering();

            itemProvidersListView.SelectedIndex = -1;

            itemProvidersListView.SetObjects(_providers);

            // Providers sort by corporation name, A to Z.
            itemProvidersListView.Sort(providerCorporationColumn, SortOrder.Ascending);

            // Auto-resize columns to fit content
            itemProvidersListView.AutoResizeColumns();

            itemProvidersListView.EndUpdate();
        }
        get => _providers;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyOfferModel> CalcItems
    {
        set
        {
            // This setter passes value to SetObjects rather than the field. At that point both
            // hold the same reference.
            _calcItems = value;

            calcListView.BeginUpdate();

            calcListView.ResetColumnFiltering();

            calcListView.SelectedIndex = -1;

            // Default order is highest ROI first.
            calcListView.SetObjects(value);

            calcListView.Sort(calcROIColumn, SortOrder.Descending);

            calcListView.AutoResizeColumns();

            calcListView.EndUpdate();
        }
        get => _calcItems;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LpPriceModel> LpPrices
    {
        set
        {
            _prices = value;

            pricesListView.BeginUpdate();

            pricesListView.ResetColumnFiltering();

            pricesListView.SelectedIndex = -1;

            pricesListView.SetObjects(_prices);

            // Default order is highest price first.
            pricesListView.Sort(pricesPriceColumn, SortOrder.Descending);

            pricesListView.AutoResizeColumns();

            pricesListView.EndUpdate();
        }
        get => _prices;
    }

    /// <summary>
    /// InitializeComponent hooks this handler, so it runs from the first selection whether or not
    /// any tab has been bound.
    /// </summary>
    private async void lpListView_SelectionChanged(object sender, EventArgs e)
    {
        // Selection can change without a different object being selected. Comparing references
        // skips a repeat presenter call for the same store.
        if (storesListView.SelectedObject == selectedModel)
        {
            return;
        }

        // The as cast gives null when no store is selected, and ModelSelected is then called with
        // null.
        selectedModel = storesListView.SelectedObject as LoyaltyPointModel;

        await _presenter.ModelSelected(selectedModel);

        // Profits can be calculated only while a store is selected. The button is updated after
        // the presenter has finished with the selection.
        calcProfitsButton.Enabled = selectedModel != null;
    }

    /// <summary>
    /// Uses the same retry loop as UpdateButton_Click. The designer creates the button disabled,
    /// and lpListView_SelectionChanged first enables it once a store is picked.
    /// </summary>
    private async void calcProfitsButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                calcProfitsButton.Enabled = false;
                await _presenter.CalculateProfits();
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally { calcProfitsButton.Enabled = true; }
        }
    }

    private async void lpItemsListView_SelectionChanged(object sender, EventArgs e)
    {
        // Uses the same reference check as for stores, so an unchanged selection makes no
        // presenter call.
        if (itemsListView.SelectedObject == itemModel)
        {
            return;
        }

        // The selection is read again on each pass, so a retry works on whatever item is selected
        // by then. Declining the retry or succeeding both end at the break.
        while (true)
        {
            // itemModel is updated before the await. A second SelectionChanged for the same item
            // that arrives during the call therefore returns early at the check above.
            itemModel = itemsListView.SelectedObject as LoyaltyOfferModel;

            try
            {
                await _presenter.ItemSelected(itemModel);
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
            }
            break;
        }
    }

    /// <summary>
    /// components is disposed only on an explicit Dispose and not from a finalizer. base.Dispose
    /// then disposes the form and its child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, suspends layout, sets sizes, docking and parent links, then resumes
    /// layout in nested order. Columns find model properties by AspectName strings, which the
    /// compiler does not check when a property is renamed. Columns with IsVisible false are in
    /// AllColumns but not in Columns, so users can show them from the header menu. Only the three
    /// button clicks and the two selection handlers are hooked here, and every other handler is
    /// attached by the binding methods.
    /// </summary>
    private void InitializeComponent()
    {
        storesSplitter = new Splitter();
        warehouseLayoutPanel = new TableLayoutPanel();
        calcProfitsButton = new Button();
        offersCorpLabel = new Label();
        offersSearchBox = new TextBox();
        offersExpiresLabel = new Label();
        offersUpdated = new TextBox();
        offersUpdatedLabel = new Label();
        offersExpires = new TextBox();
        updateOffersButton = new Button();
        corpImage = new PictureBox();
        lpCorpStorePanel = new Panel();
        offersListView = new FastObjectListView();
        offerTypeColumn = new OLVColumn();
        offerQuantityColumn = new OLVColumn();
        offerLpCostColumn = new OLVColumn();
        offerIskCostColumn = new OLVColumn();
        offerJitaBuyProfitColumn = new OLVColumn();
        offerJitaSellProfitColumn = new OLVColumn();
        offerLpValueSellColumn = new OLVColumn();
        offerRequiredColumn = new OLVColumn();
        offerAkCostColumn = new OLVColumn();
        storesCorporationColumn = new OLVColumn();
        storesFactionColumn = new OLVColumn();
        storesLpColumn = new OLVColumn();
        storesClosestStationColumn = new OLVColumn();
        storesRegionColumn = new OLVColumn();
        storesJumpsColumn = new OLVColumn();
        storesFillerColumn = new OLVColumn();
        storesListView = new FastObjectListView();
        expiresLabel = new Label();
        expires = new TextBox();
        searchBox = new TextBox();
        lastModifiedLabel = new Label();
        lastModified = new TextBox();
        updateButton = new Button();
        topLayoutPanel = new TableLayoutPanel();
        pictureBox1 = new PictureBox();
        lpBrowserLabel = new Label();
        topPanel = new Panel();
        tabHost = new Controls.TabControlPlus();
        storesSearchPage = new TabPage();
        itemSearchPage = new TabPage();
        itemsListView = new FastObjectListView();
        itemTypeColumn = new OLVColumn();
        itemQuantityColumn = new OLVColumn();
        itemGroupColumn = new OLVColumn();
        itemCategoryColumn = new OLVColumn();
        itemLpCostColumn = new OLVColumn();
        itemIskCostColumn = new OLVColumn();
        itemAkCostColumn = new OLVColumn();
        itemRequiredColumn = new OLVColumn();
        itemSearchBox = new TextBox();
        itemsDetailsSplitter = new Splitter();
        itemsDetailsPanel = new Panel();
        itemProvidersListView = new FastObjectListView();
        providerCorporationColumn = new OLVColumn();
        providerFactionColumn = new OLVColumn();
        providerLpColumn = new OLVColumn();
        providerFillerColumn = new OLVColumn();
        itemsLayoutPanel = new TableLayoutPanel();
        itemTypeLabel = new Label();
        itemTypeImage = new PictureBox();
        lpPricesPage = new TabPage();
        pricesListView = new FastObjectListView();
        pricesCorporationColumn = new OLVColumn();
        pricesFactionColumn = new OLVColumn();
        pricesPriceColumn = new OLVColumn();
        pricesQuantityColumn = new OLVColumn();
        pricesFillerColumn = new OLVColumn();
        pricesSearchBox = new TextBox();
        profitCalcPage = new TabPage();
        calcListView = new FastObjectListView();
        calcCorporationColumn = new OLVColumn();
        calcItemNameColumn = new OLVColumn();
        calcDemandColumn = new OLVColumn();
        calcQuantityColumn = new OLVColumn();
        calcLpCostColumn = new OLVColumn();
        calcCostColumn = new OLVColumn();
        calcSellPriceColumn = new OLVColumn();
        calcTaxColumn = new OLVColumn();
        calcProfitsColumn = new OLVColumn();
        calcProfitsPerLpColumn = new OLVColumn();
        calcROIColumn = new OLVColumn();
        calcM3Column = new OLVColumn();
        calcIskM3Column = new OLVColumn();
        calcItemGroupColumn = new OLVColumn();
        calcItemCategoryColumn = new OLVColumn();
        calcFillColumn = new OLVColumn();
        calcSearchBox = new TextBox();
        warehouseLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)corpImage).BeginInit();
        lpCorpStorePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)offersListView).BeginInit();
        ((System.ComponentModel.ISupportInitialize)storesListView).BeginInit();
        topLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        topPanel.SuspendLayout();
        tabHost.SuspendLayout();
        storesSearchPage.SuspendLayout();
        itemSearchPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemsListView).BeginInit();
        itemsDetailsPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemProvidersListView).BeginInit();
        itemsLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)itemTypeImage).BeginInit();
        lpPricesPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pricesListView).BeginInit();
        profitCalcPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)calcListView).BeginInit();
        SuspendLayout();
        // 
        // storesSplitter
        // 
        storesSplitter.Dock = DockStyle.Bottom;
        storesSplitter.Location = new Point(0, 277);
        storesSplitter.Margin = new Padding(2);
        storesSplitter.Name = "storesSplitter";
        storesSplitter.Size = new Size(1135, 4);
        storesSplitter.TabIndex = 10;
        storesSplitter.TabStop = false;
        // 
        // warehouseLayoutPanel
        // 
        warehouseLayoutPanel.AutoSize = true;
        warehouseLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        warehouseLayoutPanel.ColumnCount = 12;
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        warehouseLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        warehouseLayoutPanel.Controls.Add(calcProfitsButton, 7, 2);
        warehouseLayoutPanel.Controls.Add(offersCorpLabel, 1, 0);
        warehouseLayoutPanel.Controls.Add(offersSearchBox, 1, 2);
        warehouseLayoutPanel.Controls.Add(offersExpiresLabel, 9, 1);
        warehouseLayoutPanel.Controls.Add(offersUpdated, 10, 0);
        warehouseLayoutPanel.Controls.Add(offersUpdatedLabel, 9, 0);
        warehouseLayoutPanel.Controls.Add(offersExpires, 10, 1);
        warehouseLayoutPanel.Controls.Add(updateOffersButton, 10, 2);
        warehouseLayoutPanel.Controls.Add(corpImage, 0, 0);
        warehouseLayoutPanel.Dock = DockStyle.Top;
        warehouseLayoutPanel.Location = new Point(0, 0);
        warehouseLayoutPanel.Margin = new Padding(0);
        warehouseLayoutPanel.Name = "warehouseLayoutPanel";
        warehouseLayoutPanel.RowCount = 4;
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle());
        warehouseLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        warehouseLayoutPanel.Size = new Size(1135, 81);
        warehouseLayoutPanel.TabIndex = 3;
        // 
        // calcProfitsButton
        // 
        calcProfitsButton.AutoSize = true;
        calcProfitsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        calcProfitsButton.Dock = DockStyle.Fill;
        calcProfitsButton.Enabled = false;
        calcProfitsButton.Location = new Point(795, 53);
        calcProfitsButton.Margin = new Padding(1);
        calcProfitsButton.Name = "calcProfitsButton";
        calcProfitsButton.Size = new Size(103, 25);
        calcProfitsButton.TabIndex = 50;
        calcProfitsButton.Text = "Calculate Profits";
        calcProfitsButton.UseVisualStyleBackColor = true;
        calcProfitsButton.Click += calcProfitsButton_Click;
        // 
        // offersCorpLabel
        // 
        offersCorpLabel.AutoSize = true;
        offersCorpLabel.Dock = DockStyle.Fill;
        offersCorpLabel.Location = new Point(79, 0);
        offersCorpLabel.Margin = new Padding(2, 0, 2, 0);
        offersCorpLabel.Name = "offersCorpLabel";
        offersCorpLabel.Size = new Size(115, 26);
        offersCorpLabel.TabIndex = 48;
        offersCorpLabel.Text = "(loyalty corporation)";
        offersCorpLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersSearchBox
        // 
        warehouseLayoutPanel.SetColumnSpan(offersSearchBox, 2);
        offersSearchBox.Dock = DockStyle.Fill;
        offersSearchBox.Location = new Point(84, 54);
        offersSearchBox.Margin = new Padding(7, 2, 1, 1);
        offersSearchBox.Name = "offersSearchBox";
        offersSearchBox.PlaceholderText = "search";
        offersSearchBox.Size = new Size(401, 23);
        offersSearchBox.TabIndex = 47;
        // 
        // offersExpiresLabel
        // 
        offersExpiresLabel.AutoSize = true;
        offersExpiresLabel.Dock = DockStyle.Fill;
        offersExpiresLabel.Location = new Point(911, 26);
        offersExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        offersExpiresLabel.Name = "offersExpiresLabel";
        offersExpiresLabel.Size = new Size(80, 26);
        offersExpiresLabel.TabIndex = 45;
        offersExpiresLabel.Text = "Cache Expires";
        offersExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersUpdated
        // 
        offersUpdated.BorderStyle = BorderStyle.FixedSingle;
        offersUpdated.Dock = DockStyle.Fill;
        offersUpdated.Location = new Point(994, 2);
        offersUpdated.Margin = new Padding(1, 2, 1, 1);
        offersUpdated.Name = "offersUpdated";
        offersUpdated.ReadOnly = true;
        offersUpdated.Size = new Size(135, 23);
        offersUpdated.TabIndex = 46;
        offersUpdated.TextAlign = HorizontalAlignment.Center;
        offersUpdated.WordWrap = false;
        // 
        // offersUpdatedLabel
        // 
        offersUpdatedLabel.AutoSize = true;
        offersUpdatedLabel.Dock = DockStyle.Fill;
        offersUpdatedLabel.Location = new Point(911, 0);
        offersUpdatedLabel.Margin = new Padding(2, 0, 2, 0);
        offersUpdatedLabel.Name = "offersUpdatedLabel";
        offersUpdatedLabel.Size = new Size(80, 26);
        offersUpdatedLabel.TabIndex = 43;
        offersUpdatedLabel.Text = "Last Updated";
        offersUpdatedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // offersExpires
        // 
        offersExpires.BorderStyle = BorderStyle.FixedSingle;
        offersExpires.Dock = DockStyle.Fill;
        offersExpires.Location = new Point(994, 28);
        offersExpires.Margin = new Padding(1, 2, 1, 1);
        offersExpires.Name = "offersExpires";
        offersExpires.ReadOnly = true;
        offersExpires.Size = new Size(135, 23);
        offersExpires.TabIndex = 44;
        offersExpires.TextAlign = HorizontalAlignment.Center;
        offersExpires.WordWrap = false;
        // 
        // updateOffersButton
        // 
        updateOffersButton.AutoSize = true;
        updateOffersButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateOffersButton.Dock = DockStyle.Fill;
        updateOffersButton.Location = new Point(994, 53);
        updateOffersButton.Margin = new Padding(1);
        updateOffersButton.Name = "updateOffersButton";
        updateOffersButton.Size = new Size(135, 25);
        updateOffersButton.TabIndex = 42;
        updateOffersButton.Text = "Update LP Offers";
        updateOffersButton.UseVisualStyleBackColor = true;
        updateOffersButton.Click += UpdateOffersButton_Click;
        // 
        // corpImage
        // 
        corpImage.InitialImage = Properties.Resources.corporation;
        corpImage.Location = new Point(1, 1);
        corpImage.Margin = new Padding(1);
        corpImage.Name = "corpImage";
        warehouseLayoutPanel.SetRowSpan(corpImage, 3);
        corpImage.Size = new Size(75, 75);
        corpImage.SizeMode = PictureBoxSizeMode.Zoom;
        corpImage.TabIndex = 49;
        corpImage.TabStop = false;
        // 
        // lpCorpStorePanel
        // 
        lpCorpStorePanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        lpCorpStorePanel.Controls.Add(offersListView);
        lpCorpStorePanel.Controls.Add(warehouseLayoutPanel);
        lpCorpStorePanel.Dock = DockStyle.Bottom;
        lpCorpStorePanel.Location = new Point(0, 281);
        lpCorpStorePanel.Margin = new Padding(2);
        lpCorpStorePanel.Name = "lpCorpStorePanel";
        lpCorpStorePanel.Size = new Size(1135, 300);
        lpCorpStorePanel.TabIndex = 9;
        // 
        // offersListView
        // 
        offersListView.AllColumns.Add(offerTypeColumn);
        offersListView.AllColumns.Add(offerQuantityColumn);
        offersListView.AllColumns.Add(offerLpCostColumn);
        offersListView.AllColumns.Add(offerIskCostColumn);
        offersListView.AllColumns.Add(offerJitaBuyProfitColumn);
        offersListView.AllColumns.Add(offerJitaSellProfitColumn);
        offersListView.AllColumns.Add(offerLpValueSellColumn);
        offersListView.AllColumns.Add(offerRequiredColumn);
        offersListView.AllowColumnReorder = true;
        offersListView.BorderStyle = BorderStyle.None;
        offersListView.Columns.AddRange(new ColumnHeader[] { offerTypeColumn, offerQuantityColumn, offerLpCostColumn, offerIskCostColumn, offerJitaBuyProfitColumn, offerJitaSellProfitColumn, offerLpValueSellColumn, offerRequiredColumn });
        offersListView.Dock = DockStyle.Fill;
        offersListView.EmptyListMsg = "no loyalty offers found";
        offersListView.FullRowSelect = true;
        offersListView.IncludeColumnHeadersInCopy = true;
        offersListView.Location = new Point(0, 81);
        offersListView.Margin = new Padding(0);
        offersListView.Name = "offersListView";
        offersListView.ShowCommandMenuOnRightClick = true;
        offersListView.ShowGroups = false;
        offersListView.Size = new Size(1135, 219);
        offersListView.Sorting = SortOrder.Ascending;
        offersListView.TabIndex = 8;
        offersListView.TriggerCellOverEventsWhenOverHeader = false;
        offersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        offersListView.UseFilterIndicator = true;
        offersListView.UseFiltering = true;
        offersListView.UseOverlays = false;
        offersListView.View = View.Details;
        offersListView.VirtualMode = true;
        // 
        // offerTypeColumn
        // 
        offerTypeColumn.AspectName = "Name";
        offerTypeColumn.MinimumWidth = 200;
        offerTypeColumn.Text = "Offered Item";
        offerTypeColumn.Width = 200;
        // 
        // offerQuantityColumn
        // 
        offerQuantityColumn.AspectName = "Quantity";
        offerQuantityColumn.AspectToStringFormat = "{0:#,0}";
        offerQuantityColumn.MinimumWidth = 100;
        offerQuantityColumn.Text = "Quantity";
        offerQuantityColumn.TextAlign = HorizontalAlignment.Right;
        offerQuantityColumn.Width = 100;
        // 
        // offerLpCostColumn
        // 
        offerLpCostColumn.AspectName = "LpCost";
        offerLpCostColumn.AspectToStringFormat = "{0:#,0}";
        offerLpCostColumn.MinimumWidth = 100;
        offerLpCostColumn.Text = "LP Units";
        offerLpCostColumn.TextAlign = HorizontalAlignment.Right;
        offerLpCostColumn.Width = 100;
        // 
        // offerIskCostColumn
        // 
        offerIskCostColumn.AspectName = "IskCost";
        offerIskCostColumn.AspectToStringFormat = "{0:#,0}";
        offerIskCostColumn.MinimumWidth = 150;
        offerIskCostColumn.Text = "ISK Cost";
        offerIskCostColumn.TextAlign = HorizontalAlignment.Right;
        offerIskCostColumn.Width = 150;
        // 
        // offerJitaBuyProfitColumn
        // 
        offerJitaBuyProfitColumn.AspectName = "JitaBuyProfit";
        offerJitaBuyProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaBuyProfitColumn.Text = "Jita Buy Profit";
        offerJitaBuyProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerJitaSellProfitColumn
        // 
        offerJitaSellProfitColumn.AspectName = "JitaSellProfit";
        offerJitaSellProfitColumn.AspectToStringFormat = "{0:#,#}";
        offerJitaSellProfitColumn.Text = "Jita Sell Profit";
        offerJitaSellProfitColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerLpValueSellColumn
        // 
        offerLpValueSellColumn.AspectName = "LpValueSell";
        offerLpValueSellColumn.AspectToStringFormat = "{0:#,#}";
        offerLpValueSellColumn.Text = "Isk/LP";
        offerLpValueSellColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // offerRequiredColumn
        // 
        offerRequiredColumn.AspectName = "Required";
        offerRequiredColumn.FillsFreeSpace = true;
        offerRequiredColumn.Text = "Required Items";
        // 
        // offerAkCostColumn
        // 
        offerAkCostColumn.AspectName = "AkCost";
        offerAkCostColumn.AspectToStringFormat = "{0:#,#}";
        offerAkCostColumn.Text = "AK Cost";
        offerAkCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // storesCorporationColumn
        // 
        storesCorporationColumn.AspectName = "Corporation";
        storesCorporationColumn.MinimumWidth = 300;
        storesCorporationColumn.Text = "Corporation";
        storesCorporationColumn.Width = 300;
        // 
        // storesFactionColumn
        // 
        storesFactionColumn.AspectName = "Faction";
        storesFactionColumn.MinimumWidth = 200;
        storesFactionColumn.Text = "Faction";
        storesFactionColumn.Width = 200;
        // 
        // storesLpColumn
        // 
        storesLpColumn.AspectName = "Points";
        storesLpColumn.AspectToStringFormat = "{0:#,0}";
        storesLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        storesLpColumn.MinimumWidth = 150;
        storesLpColumn.Text = "Offers";
        storesLpColumn.TextAlign = HorizontalAlignment.Right;
        storesLpColumn.Width = 150;
        // 
        // storesClosestStationColumn
        // 
        storesClosestStationColumn.AspectName = "ClosestStation";
        storesClosestStationColumn.IsVisible = false;
        storesClosestStationColumn.Text = "Closest Station";
        // 
        // storesRegionColumn
        // 
        storesRegionColumn.AspectName = "Region";
        storesRegionColumn.IsVisible = false;
        storesRegionColumn.Text = "Region";
        // 
        // storesJumpsColumn
        // 
        storesJumpsColumn.AspectName = "Jumps";
        storesJumpsColumn.IsVisible = false;
        storesJumpsColumn.Text = "Jumps";
        // 
        // storesFillerColumn
        // 
        storesFillerColumn.FillsFreeSpace = true;
        storesFillerColumn.Text = "";
        // 
        // storesListView
        // 
        storesListView.AllColumns.Add(storesCorporationColumn);
        storesListView.AllColumns.Add(storesFactionColumn);
        storesListView.AllColumns.Add(storesLpColumn);
        storesListView.AllColumns.Add(storesClosestStationColumn);
        storesListView.AllColumns.Add(storesRegionColumn);
        storesListView.AllColumns.Add(storesJumpsColumn);
        storesListView.AllColumns.Add(storesFillerColumn);
        storesListView.AllowColumnReorder = true;
        storesListView.BorderStyle = BorderStyle.None;
        storesListView.Columns.AddRange(new ColumnHeader[] { storesCorporationColumn, storesFactionColumn, storesLpColumn, storesFillerColumn });
        storesListView.Dock = DockStyle.Fill;
        storesListView.EmptyListMsg = "no lp stores found";
        storesListView.FullRowSelect = true;
        storesListView.IncludeColumnHeadersInCopy = true;
        storesListView.Location = new Point(0, 23);
        storesListView.Margin = new Padding(2);
        storesListView.Name = "storesListView";
        storesListView.ShowCommandMenuOnRightClick = true;
        storesListView.ShowGroups = false;
        storesListView.Size = new Size(1135, 254);
        storesListView.Sorting = SortOrder.Ascending;
        storesListView.TabIndex = 7;
        storesListView.TriggerCellOverEventsWhenOverHeader = false;
        storesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        storesListView.UseFilterIndicator = true;
        storesListView.UseFiltering = true;
        storesListView.UseOverlays = false;
        storesListView.View = View.Details;
        storesListView.VirtualMode = true;
        storesListView.SelectionChanged += lpListView_SelectionChanged;
        // 
        // expiresLabel
        // 
        expiresLabel.AutoSize = true;
        expiresLabel.Dock = DockStyle.Fill;
        expiresLabel.Location = new Point(919, 26);
        expiresLabel.Margin = new Padding(2, 0, 2, 0);
        expiresLabel.Name = "expiresLabel";
        expiresLabel.Size = new Size(80, 26);
        expiresLabel.TabIndex = 40;
        expiresLabel.Text = "Cache Expires";
        expiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // expires
        // 
        expires.BorderStyle = BorderStyle.FixedSingle;
        expires.Dock = DockStyle.Fill;
        expires.Location = new Point(1002, 28);
        expires.Margin = new Padding(1, 2, 1, 1);
        expires.Name = "expires";
        expires.ReadOnly = true;
        expires.Size = new Size(135, 23);
        expires.TabIndex = 41;
        expires.TextAlign = HorizontalAlignment.Center;
        // 
        // searchBox
        // 
        searchBox.Dock = DockStyle.Top;
        searchBox.Location = new Point(0, 0);
        searchBox.Margin = new Padding(5);
        searchBox.Name = "searchBox";
        searchBox.PlaceholderText = "search";
        searchBox.Size = new Size(1135, 23);
        searchBox.TabIndex = 36;
        // 
        // lastModifiedLabel
        // 
        lastModifiedLabel.AutoSize = true;
        lastModifiedLabel.Dock = DockStyle.Fill;
        lastModifiedLabel.Location = new Point(919, 0);
        lastModifiedLabel.Margin = new Padding(2, 0, 2, 0);
        lastModifiedLabel.Name = "lastModifiedLabel";
        lastModifiedLabel.Size = new Size(80, 26);
        lastModifiedLabel.TabIndex = 33;
        lastModifiedLabel.Text = "Last Updated";
        lastModifiedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // lastModified
        // 
        lastModified.BorderStyle = BorderStyle.FixedSingle;
        lastModified.Dock = DockStyle.Fill;
        lastModified.Location = new Point(1002, 2);
        lastModified.Margin = new Padding(1, 2, 1, 1);
        lastModified.Name = "lastModified";
        lastModified.ReadOnly = true;
        lastModified.Size = new Size(135, 23);
        lastModified.TabIndex = 34;
        lastModified.TextAlign = HorizontalAlignment.Center;
        // 
        // updateButton
        // 
        updateButton.AutoSize = true;
        updateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        updateButton.Dock = DockStyle.Fill;
        updateButton.Location = new Point(1002, 53);
        updateButton.Margin = new Padding(1);
        updateButton.Name = "updateButton";
        updateButton.Size = new Size(135, 25);
        updateButton.TabIndex = 0;
        updateButton.Text = "Update LP Stores";
        updateButton.UseVisualStyleBackColor = true;
        updateButton.Click += UpdateButton_Click;
        // 
        // topLayoutPanel
        // 
        topLayoutPanel.AutoSize = true;
        topLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topLayoutPanel.ColumnCount = 14;
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        topLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        topLayoutPanel.Controls.Add(pictureBox1, 1, 0);
        topLayoutPanel.Controls.Add(lpBrowserLabel, 2, 0);
        topLayoutPanel.Controls.Add(expiresLabel, 11, 1);
        topLayoutPanel.Controls.Add(expires, 12, 1);
        topLayoutPanel.Controls.Add(lastModifiedLabel, 11, 0);
        topLayoutPanel.Controls.Add(lastModified, 12, 0);
        topLayoutPanel.Controls.Add(updateButton, 12, 2);
        topLayoutPanel.Dock = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin = new Padding(2);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 4;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        topLayoutPanel.Size = new Size(1143, 87);
        topLayoutPanel.TabIndex = 1;
        // 
        // pictureBox1
        // 
        pictureBox1.Image = Properties.Resources.lpstore;
        pictureBox1.Location = new Point(7, 2);
        pictureBox1.Margin = new Padding(2);
        pictureBox1.Name = "pictureBox1";
        topLayoutPanel.SetRowSpan(pictureBox1, 3);
        pictureBox1.Size = new Size(73, 73);
        pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox1.TabIndex = 50;
        pictureBox1.TabStop = false;
        // 
        // lpBrowserLabel
        // 
        lpBrowserLabel.AutoSize = true;
        lpBrowserLabel.Dock = DockStyle.Fill;
        lpBrowserLabel.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point);
        lpBrowserLabel.Location = new Point(85, 0);
        lpBrowserLabel.Name = "lpBrowserLabel";
        topLayoutPanel.SetRowSpan(lpBrowserLabel, 2);
        lpBrowserLabel.Size = new Size(263, 52);
        lpBrowserLabel.TabIndex = 12;
        lpBrowserLabel.Text = "Loyalty Point Store Browser";
        lpBrowserLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // topPanel
        // 
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.Margin = new Padding(2);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1143, 87);
        topPanel.TabIndex = 8;
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = Color.Empty;
        tabHost.ClosingButtonColor = Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(storesSearchPage);
        tabHost.Controls.Add(itemSearchPage);
        tabHost.Controls.Add(lpPricesPage);
        tabHost.Controls.Add(profitCalcPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 87);
        tabHost.Margin = new Padding(2);
        tabHost.Name = "tabHost";
        tabHost.Padding = new Point(0, 0);
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(1143, 610);
        tabHost.TabIndex = 11;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // storesSearchPage
        // 
        storesSearchPage.Controls.Add(storesListView);
        storesSearchPage.Controls.Add(searchBox);
        storesSearchPage.Controls.Add(storesSplitter);
        storesSearchPage.Controls.Add(lpCorpStorePanel);
        storesSearchPage.Location = new Point(4, 25);
        storesSearchPage.Margin = new Padding(0);
        storesSearchPage.Name = "storesSearchPage";
        storesSearchPage.Size = new Size(1135, 581);
        storesSearchPage.TabIndex = 0;
        storesSearchPage.Text = "LP Stores";
        // 
        // itemSearchPage
        // 
        itemSearchPage.Controls.Add(itemsListView);
        itemSearchPage.Controls.Add(itemSearchBox);
        itemSearchPage.Controls.Add(itemsDetailsSplitter);
        itemSearchPage.Controls.Add(itemsDetailsPanel);
        itemSearchPage.Location = new Point(4, 25);
        itemSearchPage.Margin = new Padding(2);
        itemSearchPage.Name = "itemSearchPage";
        itemSearchPage.Padding = new Padding(2);
        itemSearchPage.Size = new Size(1135, 581);
        itemSearchPage.TabIndex = 1;
        itemSearchPage.Text = "Item Search";
        // 
        // itemsListView
        // 
        itemsListView.AllColumns.Add(itemTypeColumn);
        itemsListView.AllColumns.Add(itemQuantityColumn);
        itemsListView.AllColumns.Add(itemGroupColumn);
        itemsListView.AllColumns.Add(itemCategoryColumn);
        itemsListView.AllColumns.Add(itemLpCostColumn);
        itemsListView.AllColumns.Add(itemIskCostColumn);
        itemsListView.AllColumns.Add(itemAkCostColumn);
        itemsListView.AllColumns.Add(itemRequiredColumn);
        itemsListView.AllowColumnReorder = true;
        itemsListView.BorderStyle = BorderStyle.None;
        itemsListView.Columns.AddRange(new ColumnHeader[] { itemTypeColumn, itemQuantityColumn, itemGroupColumn, itemCategoryColumn, itemLpCostColumn, itemIskCostColumn, itemAkCostColumn, itemRequiredColumn });
        itemsListView.Dock = DockStyle.Fill;
        itemsListView.EmptyListMsg = "no items found";
        itemsListView.FullRowSelect = true;
        itemsListView.IncludeColumnHeadersInCopy = true;
        itemsListView.Location = new Point(2, 25);
        itemsListView.Margin = new Padding(2);
        itemsListView.Name = "itemsListView";
        itemsListView.ShowCommandMenuOnRightClick = true;
        itemsListView.ShowGroups = false;
        itemsListView.Size = new Size(1131, 250);
        itemsListView.Sorting = SortOrder.Ascending;
        itemsListView.TabIndex = 38;
        itemsListView.TriggerCellOverEventsWhenOverHeader = false;
        itemsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        itemsListView.UseFilterIndicator = true;
        itemsListView.UseFiltering = true;
        itemsListView.UseOverlays = false;
        itemsListView.View = View.Details;
        itemsListView.VirtualMode = true;
        itemsListView.SelectionChanged += lpItemsListView_SelectionChanged;
        // 
        // itemTypeColumn
        // 
        itemTypeColumn.AspectName = "Name";
        itemTypeColumn.MinimumWidth = 200;
        itemTypeColumn.Text = "Item";
        itemTypeColumn.Width = 200;
        // 
        // itemQuantityColumn
        // 
        itemQuantityColumn.AspectName = "Quantity";
        itemQuantityColumn.AspectToStringFormat = "{0:#,0}";
        itemQuantityColumn.MinimumWidth = 100;
        itemQuantityColumn.Text = "Quantity";
        itemQuantityColumn.TextAlign = HorizontalAlignment.Right;
        itemQuantityColumn.Width = 100;
        // 
        // itemGroupColumn
        // 
        itemGroupColumn.AspectName = "Group";
        itemGroupColumn.Text = "Group";
        // 
        // itemCategoryColumn
        // 
        itemCategoryColumn.AspectName = "Category";
        itemCategoryColumn.Text = "Category";
        // 
        // itemLpCostColumn
        // 
        itemLpCostColumn.AspectName = "LpCost";
        itemLpCostColumn.AspectToStringFormat = "{0:#,0}";
        itemLpCostColumn.MinimumWidth = 100;
        itemLpCostColumn.Text = "LP Cost";
        itemLpCostColumn.TextAlign = HorizontalAlignment.Right;
        itemLpCostColumn.Width = 100;
        // 
        // itemIskCostColumn
        // 
        itemIskCostColumn.AspectName = "IskCost";
        itemIskCostColumn.AspectToStringFormat = "{0:#,0}";
        itemIskCostColumn.MinimumWidth = 150;
        itemIskCostColumn.Text = "ISK Cost";
        itemIskCostColumn.TextAlign = HorizontalAlignment.Right;
        itemIskCostColumn.Width = 150;
        // 
        // itemAkCostColumn
        // 
        itemAkCostColumn.AspectName = "AkCost";
        itemAkCostColumn.AspectToStringFormat = "{0:#,#}";
        itemAkCostColumn.Text = "AK Cost";
        itemAkCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // itemRequiredColumn
        // 
        itemRequiredColumn.AspectName = "Required";
        itemRequiredColumn.FillsFreeSpace = true;
        itemRequiredColumn.Text = "Required Items";
        // 
        // itemSearchBox
        // 
        itemSearchBox.Dock = DockStyle.Top;
        itemSearchBox.Location = new Point(2, 2);
        itemSearchBox.Margin = new Padding(5);
        itemSearchBox.Name = "itemSearchBox";
        itemSearchBox.PlaceholderText = "search";
        itemSearchBox.Size = new Size(1131, 23);
        itemSearchBox.TabIndex = 40;
        // 
        // itemsDetailsSplitter
        // 
        itemsDetailsSplitter.Dock = DockStyle.Bottom;
        itemsDetailsSplitter.Location = new Point(2, 275);
        itemsDetailsSplitter.Margin = new Padding(2);
        itemsDetailsSplitter.Name = "itemsDetailsSplitter";
        itemsDetailsSplitter.Size = new Size(1131, 4);
        itemsDetailsSplitter.TabIndex = 42;
        itemsDetailsSplitter.TabStop = false;
        // 
        // itemsDetailsPanel
        // 
        itemsDetailsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsDetailsPanel.Controls.Add(itemProvidersListView);
        itemsDetailsPanel.Controls.Add(itemsLayoutPanel);
        itemsDetailsPanel.Dock = DockStyle.Bottom;
        itemsDetailsPanel.Location = new Point(2, 279);
        itemsDetailsPanel.Margin = new Padding(2);
        itemsDetailsPanel.Name = "itemsDetailsPanel";
        itemsDetailsPanel.Size = new Size(1131, 300);
        itemsDetailsPanel.TabIndex = 41;
        // 
        // itemProvidersListView
        // 
        itemProvidersListView.AllColumns.Add(providerCorporationColumn);
        itemProvidersListView.AllColumns.Add(providerFactionColumn);
        itemProvidersListView.AllColumns.Add(providerLpColumn);
        itemProvidersListView.AllColumns.Add(providerFillerColumn);
        itemProvidersListView.AllowColumnReorder = true;
        itemProvidersListView.BorderStyle = BorderStyle.None;
        itemProvidersListView.Columns.AddRange(new ColumnHeader[] { providerCorporationColumn, providerFactionColumn, providerLpColumn, providerFillerColumn });
        itemProvidersListView.Dock = DockStyle.Fill;
        itemProvidersListView.EmptyListMsg = "select item to see who offers it";
        itemProvidersListView.FullRowSelect = true;
        itemProvidersListView.IncludeColumnHeadersInCopy = true;
        itemProvidersListView.Location = new Point(0, 79);
        itemProvidersListView.Margin = new Padding(0);
        itemProvidersListView.Name = "itemProvidersListView";
        itemProvidersListView.ShowCommandMenuOnRightClick = true;
        itemProvidersListView.ShowGroups = false;
        itemProvidersListView.Size = new Size(1131, 221);
        itemProvidersListView.Sorting = SortOrder.Ascending;
        itemProvidersListView.TabIndex = 8;
        itemProvidersListView.TriggerCellOverEventsWhenOverHeader = false;
        itemProvidersListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        itemProvidersListView.UseFilterIndicator = true;
        itemProvidersListView.UseFiltering = true;
        itemProvidersListView.UseOverlays = false;
        itemProvidersListView.View = View.Details;
        itemProvidersListView.VirtualMode = true;
        // 
        // providerCorporationColumn
        // 
        providerCorporationColumn.AspectName = "Corporation";
        providerCorporationColumn.MinimumWidth = 300;
        providerCorporationColumn.Text = "Corporation";
        providerCorporationColumn.Width = 300;
        // 
        // providerFactionColumn
        // 
        providerFactionColumn.AspectName = "Faction";
        providerFactionColumn.MinimumWidth = 200;
        providerFactionColumn.Text = "Faction";
        providerFactionColumn.Width = 200;
        // 
        // providerLpColumn
        // 
        providerLpColumn.AspectName = "Points";
        providerLpColumn.AspectToStringFormat = "{0:#,0}";
        providerLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        providerLpColumn.MinimumWidth = 150;
        providerLpColumn.Text = "Offers";
        providerLpColumn.TextAlign = HorizontalAlignment.Right;
        providerLpColumn.Width = 150;
        // 
        // providerFillerColumn
        // 
        providerFillerColumn.FillsFreeSpace = true;
        providerFillerColumn.Text = "";
        // 
        // itemsLayoutPanel
        // 
        itemsLayoutPanel.AutoSize = true;
        itemsLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        itemsLayoutPanel.ColumnCount = 12;
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        itemsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        itemsLayoutPanel.Controls.Add(itemTypeLabel, 1, 0);
        itemsLayoutPanel.Controls.Add(itemTypeImage, 0, 0);
        itemsLayoutPanel.Dock = DockStyle.Top;
        itemsLayoutPanel.Location = new Point(0, 0);
        itemsLayoutPanel.Margin = new Padding(0);
        itemsLayoutPanel.Name = "itemsLayoutPanel";
        itemsLayoutPanel.RowCount = 4;
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle());
        itemsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        itemsLayoutPanel.Size = new Size(1131, 79);
        itemsLayoutPanel.TabIndex = 3;
        // 
        // itemTypeLabel
        // 
        itemTypeLabel.AutoSize = true;
        itemTypeLabel.Dock = DockStyle.Fill;
        itemTypeLabel.Location = new Point(79, 0);
        itemTypeLabel.Margin = new Padding(2, 0, 2, 0);
        itemTypeLabel.Name = "itemTypeLabel";
        itemTypeLabel.Size = new Size(72, 15);
        itemTypeLabel.TabIndex = 48;
        itemTypeLabel.Text = "(item name)";
        itemTypeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // itemTypeImage
        // 
        itemTypeImage.InitialImage = Properties.Resources.corporation;
        itemTypeImage.Location = new Point(1, 1);
        itemTypeImage.Margin = new Padding(1);
        itemTypeImage.Name = "itemTypeImage";
        itemsLayoutPanel.SetRowSpan(itemTypeImage, 3);
        itemTypeImage.Size = new Size(75, 75);
        itemTypeImage.SizeMode = PictureBoxSizeMode.Zoom;
        itemTypeImage.TabIndex = 49;
        itemTypeImage.TabStop = false;
        // 
        // lpPricesPage
        // 
        lpPricesPage.Controls.Add(pricesListView);
        lpPricesPage.Controls.Add(pricesSearchBox);
        lpPricesPage.Location = new Point(4, 25);
        lpPricesPage.Name = "lpPricesPage";
        lpPricesPage.Padding = new Padding(3);
        lpPricesPage.Size = new Size(1135, 581);
        lpPricesPage.TabIndex = 2;
        lpPricesPage.Text = "LP Prices";
        lpPricesPage.UseVisualStyleBackColor = true;
        // 
        // pricesListView
        // 
        pricesListView.AllColumns.Add(pricesCorporationColumn);
        pricesListView.AllColumns.Add(pricesFactionColumn);
        pricesListView.AllColumns.Add(pricesPriceColumn);
        pricesListView.AllColumns.Add(pricesQuantityColumn);
        pricesListView.AllColumns.Add(pricesFillerColumn);
        pricesListView.AllowColumnReorder = true;
        pricesListView.BorderStyle = BorderStyle.None;
        pricesListView.Columns.AddRange(new ColumnHeader[] { pricesCorporationColumn, pricesFactionColumn, pricesPriceColumn, pricesQuantityColumn, pricesFillerColumn });
        pricesListView.Dock = DockStyle.Fill;
        pricesListView.EmptyListMsg = "no lp prices found";
        pricesListView.FullRowSelect = true;
        pricesListView.IncludeColumnHeadersInCopy = true;
        pricesListView.Location = new Point(3, 26);
        pricesListView.Margin = new Padding(2);
        pricesListView.Name = "pricesListView";
        pricesListView.ShowCommandMenuOnRightClick = true;
        pricesListView.ShowGroups = false;
        pricesListView.Size = new Size(1129, 552);
        pricesListView.Sorting = SortOrder.Ascending;
        pricesListView.TabIndex = 8;
        pricesListView.TriggerCellOverEventsWhenOverHeader = false;
        pricesListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        pricesListView.UseFilterIndicator = true;
        pricesListView.UseFiltering = true;
        pricesListView.UseOverlays = false;
        pricesListView.View = View.Details;
        pricesListView.VirtualMode = true;
        // 
        // pricesCorporationColumn
        // 
        pricesCorporationColumn.AspectName = "Corporation";
        pricesCorporationColumn.IsEditable = false;
        pricesCorporationColumn.MinimumWidth = 250;
        pricesCorporationColumn.Text = "LP Store";
        pricesCorporationColumn.Width = 250;
        // 
        // pricesFactionColumn
        // 
        pricesFactionColumn.AspectName = "Faction";
        pricesFactionColumn.IsEditable = false;
        pricesFactionColumn.MinimumWidth = 200;
        pricesFactionColumn.Text = "Faction";
        pricesFactionColumn.Width = 200;
        // 
        // pricesPriceColumn
        // 
        pricesPriceColumn.AspectName = "Price";
        pricesPriceColumn.AspectToStringFormat = "{0:#,0.00}";
        pricesPriceColumn.IsEditable = false;
        pricesPriceColumn.MinimumWidth = 150;
        pricesPriceColumn.Text = "Price";
        pricesPriceColumn.TextAlign = HorizontalAlignment.Right;
        pricesPriceColumn.Width = 150;
        // 
        // pricesQuantityColumn
        // 
        pricesQuantityColumn.AspectName = "Quantity";
        pricesQuantityColumn.AspectToStringFormat = "{0:#,0}";
        pricesQuantityColumn.IsEditable = false;
        pricesQuantityColumn.MinimumWidth = 150;
        pricesQuantityColumn.Text = "Quantity";
        pricesQuantityColumn.TextAlign = HorizontalAlignment.Right;
        pricesQuantityColumn.Width = 150;
        // 
        // pricesFillerColumn
        // 
        pricesFillerColumn.FillsFreeSpace = true;
        pricesFillerColumn.Groupable = false;
        pricesFillerColumn.Hideable = false;
        pricesFillerColumn.IsEditable = false;
        pricesFillerColumn.Searchable = false;
        pricesFillerColumn.ShowTextInHeader = false;
        pricesFillerColumn.Text = "Filler column";
        pricesFillerColumn.UseFiltering = false;
        // 
        // pricesSearchBox
        // 
        pricesSearchBox.Dock = DockStyle.Top;
        pricesSearchBox.Location = new Point(3, 3);
        pricesSearchBox.Margin = new Padding(5);
        pricesSearchBox.Name = "pricesSearchBox";
        pricesSearchBox.PlaceholderText = "search lp prices";
        pricesSearchBox.Size = new Size(1129, 23);
        pricesSearchBox.TabIndex = 37;
        // 
        // profitCalcPage
        // 
        profitCalcPage.Controls.Add(calcListView);
        profitCalcPage.Controls.Add(calcSearchBox);
        profitCalcPage.Location = new Point(4, 25);
        profitCalcPage.Name = "profitCalcPage";
        profitCalcPage.Padding = new Padding(3);
        profitCalcPage.Size = new Size(1135, 581);
        profitCalcPage.TabIndex = 3;
        profitCalcPage.Text = "Profit Calculator";
        profitCalcPage.UseVisualStyleBackColor = true;
        // 
        // calcListView
        // 
        calcListView.AllColumns.Add(calcCorporationColumn);
        calcListView.AllColumns.Add(calcItemNameColumn);
        calcListView.AllColumns.Add(calcDemandColumn);
        calcListView.AllColumns.Add(calcQuantityColumn);
        calcListView.AllColumns.Add(calcLpCostColumn);
        calcListView.AllColumns.Add(calcCostColumn);
        calcListView.AllColumns.Add(calcSellPriceColumn);
        calcListView.AllColumns.Add(calcTaxColumn);
        calcListView.AllColumns.Add(calcProfitsColumn);
        calcListView.AllColumns.Add(calcProfitsPerLpColumn);
        calcListView.AllColumns.Add(calcROIColumn);
        calcListView.AllColumns.Add(calcM3Column);
        calcListView.AllColumns.Add(calcIskM3Column);
        calcListView.AllColumns.Add(calcItemGroupColumn);
        calcListView.AllColumns.Add(calcItemCategoryColumn);
        calcListView.AllColumns.Add(calcFillColumn);
        calcListView.AllowColumnReorder = true;
        calcListView.BorderStyle = BorderStyle.None;
        calcListView.Columns.AddRange(new ColumnHeader[] { calcCorporationColumn, calcItemNameColumn, calcDemandColumn, calcQuantityColumn, calcLpCostColumn, calcCostColumn, calcSellPriceColumn, calcTaxColumn, calcProfitsColumn, calcProfitsPerLpColumn, calcROIColumn, calcM3Column, calcIskM3Column, calcItemGroupColumn, calcItemCategoryColumn, calcFillColumn });
        calcListView.Dock = DockStyle.Fill;
        calcListView.EmptyListMsg = "calculator canvas empty";
        calcListView.FullRowSelect = true;
        calcListView.IncludeColumnHeadersInCopy = true;
        calcListView.Location = new Point(3, 26);
        calcListView.Margin = new Padding(2);
        calcListView.Name = "calcListView";
        calcListView.ShowCommandMenuOnRightClick = true;
        calcListView.ShowGroups = false;
        calcListView.Size = new Size(1129, 552);
        calcListView.Sorting = SortOrder.Ascending;
        calcListView.TabIndex = 38;
        calcListView.TriggerCellOverEventsWhenOverHeader = false;
        calcListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        calcListView.UseFilterIndicator = true;
        calcListView.UseFiltering = true;
        calcListView.UseOverlays = false;
        calcListView.View = View.Details;
        calcListView.VirtualMode = true;
        // 
        // calcCorporationColumn
        // 
        calcCorporationColumn.AspectName = "Corporation";
        calcCorporationColumn.IsEditable = false;
        calcCorporationColumn.MinimumWidth = 200;
        calcCorporationColumn.Text = "LP Store";
        calcCorporationColumn.Width = 200;
        // 
        // calcItemNameColumn
        // 
        calcItemNameColumn.AspectName = "Name";
        calcItemNameColumn.Hideable = false;
        calcItemNameColumn.Text = "Name";
        // 
        // calcDemandColumn
        // 
        calcDemandColumn.AspectName = "Demand";
        calcDemandColumn.AspectToStringFormat = "{0:#,#}";
        calcDemandColumn.MinimumWidth = 88;
        calcDemandColumn.Text = "Demand";
        calcDemandColumn.TextAlign = HorizontalAlignment.Right;
        calcDemandColumn.Width = 88;
        // 
        // calcQuantityColumn
        // 
        calcQuantityColumn.AspectName = "Quantity";
        calcQuantityColumn.AspectToStringFormat = "{0:#,#.##}";
        calcQuantityColumn.MinimumWidth = 130;
        calcQuantityColumn.Text = "Quantity";
        calcQuantityColumn.TextAlign = HorizontalAlignment.Right;
        calcQuantityColumn.Width = 130;
        // 
        // calcLpCostColumn
        // 
        calcLpCostColumn.AspectName = "LpCost";
        calcLpCostColumn.AspectToStringFormat = "{0:#,0}";
        calcLpCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcLpCostColumn.Hideable = false;
        calcLpCostColumn.Text = "Lp Units";
        calcLpCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcCostColumn
        // 
        calcCostColumn.AspectName = "Cost";
        calcCostColumn.AspectToStringFormat = "{0:#,0.00}";
        calcCostColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcCostColumn.Hideable = false;
        calcCostColumn.Text = "Cost";
        calcCostColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcSellPriceColumn
        // 
        calcSellPriceColumn.AspectName = "SellValue";
        calcSellPriceColumn.AspectToStringFormat = "{0:#,0.00}";
        calcSellPriceColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcSellPriceColumn.Hideable = false;
        calcSellPriceColumn.Text = "Revenue";
        calcSellPriceColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcTaxColumn
        // 
        calcTaxColumn.AspectName = "Tax";
        calcTaxColumn.AspectToStringFormat = "{0:#,0.00}";
        calcTaxColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcTaxColumn.Text = "Tax";
        calcTaxColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcProfitsColumn
        // 
        calcProfitsColumn.AspectName = "Profits";
        calcProfitsColumn.AspectToStringFormat = "{0:#,0.00}";
        calcProfitsColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcProfitsColumn.Hideable = false;
        calcProfitsColumn.Text = "Profit";
        calcProfitsColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcProfitsPerLpColumn
        // 
        calcProfitsPerLpColumn.AspectName = "LpValueSell";
        calcProfitsPerLpColumn.AspectToStringFormat = "{0:#,0.00}";
        calcProfitsPerLpColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcProfitsPerLpColumn.Hideable = false;
        calcProfitsPerLpColumn.Text = "Profit/LP";
        calcProfitsPerLpColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // calcROIColumn
        // 
        calcROIColumn.AspectName = "Roi";
        calcROIColumn.AspectToStringFormat = "{0:p1}";
        calcROIColumn.HeaderTextAlign = HorizontalAlignment.Center;
        calcROIColumn.Hideable = false;
        calcROIColumn.MinimumWidth = 65;
        calcROIColumn.Text = "ROI";
        calcROIColumn.TextAlign = HorizontalAlignment.Right;
        calcROIColumn.Width = 65;
        // 
        // calcM3Column
        // 
        calcM3Column.AspectName = "PackagedVolume";
        calcM3Column.AspectToStringFormat = "{0:#,0.00}";
        calcM3Column.IsVisible = false;
        calcM3Column.Text = "m3";
        calcM3Column.TextAlign = HorizontalAlignment.Right;
        // 
        // calcIskM3Column
        // 
        calcIskM3Column.AspectName = "IskM3";
        calcIskM3Column.AspectToStringFormat = "{0:#,0.00}";
        calcIskM3Column.Hideable = false;
        calcIskM3Column.Text = "Isk/m3";
        calcIskM3Column.TextAlign = HorizontalAlignment.Right;
        // 
        // calcItemGroupColumn
        // 
        calcItemGroupColumn.AspectName = "Group";
        calcItemGroupColumn.MinimumWidth = 100;
        calcItemGroupColumn.Text = "Group";
        calcItemGroupColumn.Width = 100;
        // 
        // calcItemCategoryColumn
        // 
        calcItemCategoryColumn.AspectName = "Category";
        calcItemCategoryColumn.MinimumWidth = 100;
        calcItemCategoryColumn.Text = "Category";
        calcItemCategoryColumn.Width = 100;
        // 
        // calcFillColumn
        // 
        calcFillColumn.FillsFreeSpace = true;
        calcFillColumn.Groupable = false;
        calcFillColumn.Hideable = false;
        calcFillColumn.IsEditable = false;
        calcFillColumn.Searchable = false;
        calcFillColumn.ShowTextInHeader = false;
        calcFillColumn.Text = "Filler column";
        calcFillColumn.UseFiltering = false;
        // 
        // calcSearchBox
        // 
        calcSearchBox.Dock = DockStyle.Top;
        calcSearchBox.Location = new Point(3, 3);
        calcSearchBox.Margin = new Padding(5);
        calcSearchBox.Name = "calcSearchBox";
        calcSearchBox.PlaceholderText = "search profit calculator";
        calcSearchBox.Size = new Size(1129, 23);
        calcSearchBox.TabIndex = 39;
        // 
        // LpStoreCalculatorPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1143, 697);
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "LpStoreBrowserPane";
        Text = "LP Store Browser";
        warehouseLayoutPanel.ResumeLayout(false);
        warehouseLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)corpImage).EndInit();
        lpCorpStorePanel.ResumeLayout(false);
        lpCorpStorePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)offersListView).EndInit();
        ((System.ComponentModel.ISupportInitialize)storesListView).EndInit();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        tabHost.ResumeLayout(false);
        storesSearchPage.ResumeLayout(false);
        storesSearchPage.PerformLayout();
        itemSearchPage.ResumeLayout(false);
        itemSearchPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemsListView).EndInit();
        itemsDetailsPanel.ResumeLayout(false);
        itemsDetailsPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemProvidersListView).EndInit();
        itemsLayoutPanel.ResumeLayout(false);
        itemsLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)itemTypeImage).EndInit();
        lpPricesPage.ResumeLayout(false);
        lpPricesPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pricesListView).EndInit();
        profitCalcPage.ResumeLayout(false);
        profitCalcPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)calcListView).EndInit();
        ResumeLayout(false);
    }
}
