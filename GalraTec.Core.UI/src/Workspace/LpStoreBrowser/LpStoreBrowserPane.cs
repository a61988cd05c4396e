/*
 * Fills a docked WinForms pane from two presenter view models and sends user actions back to the
 * presenter. Data reaches the lists through bindings onto the pane's list properties, whose
 * setters reload, sort and resize one ObjectListView each. Presenter events that report changed
 * stores or offers are marshalled to the UI thread before rows are redrawn. Update buttons, list
 * selections and price edits call async presenter methods, and the update and item-selection paths
 * offer a retry when an EsiException is raised. One handler filters whichever list belongs to the
 * search box being typed in.
 */
using System.ComponentModel;

using BrightIdeasSoftware;

using EsiSharp;

using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Tools;

using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.LpStoreBrowser;

/// <summary>
/// Docked pane with three tabs: LP stores and their offers, item search with the stores that sell
/// each item, and user-entered LP prices. The stores tab is bound when the pane is shown, and the
/// other tabs on first selection.
/// </summary>
public partial class LpStoreBrowserPane : DockContent
{
    /// <summary>
    /// Source of both view models and target of every update, selection and price change made in
    /// the pane.
    /// </summary>
    private readonly LpStoresPresenter _presenter;
    /// <summary>
    /// Backing lists for the bound properties below; each getter returns the list its setter was
    /// last given.
    /// </summary>
    private List<LoyaltyPointModel> _lp;
    private List<LoyaltyOfferModel> _offers;
    private List<LoyaltyOfferModel> _allItems;
    private List<LoyaltyPointModel> _providers;
    private List<LpPriceModel> _prices;
    /// <summary>
    /// Last store passed to the presenter, compared by reference to skip repeat selection events.
    /// </summary>
    private LoyaltyPointModel selectedModel;
    /// <summary>
    /// Last item passed to the presenter, used the same way for the item search list.
    /// </summary>
    private LoyaltyOfferModel itemModel;

    /// <summary>
    /// Pages whose bindings and handlers are already attached; the stores page is bound in OnShown
    /// instead and is never checked here.
    /// </summary>
    private readonly HashSet<TabPage> _tabInitialized = new();

    /// <summary>
    /// Chained by the internal constructor so the designer controls exist before styling and event
    /// wiring touch them.
    /// </summary>
    private LpStoreBrowserPane() => InitializeComponent();

    internal LpStoreBrowserPane(LpStoresPresenter presenter)
        : this()
    {
        _presenter = presenter;
        // Styles controls on every tab once, including those whose data is bound only later.
        SetStyle(StyleManager.Get.CurrentStyleTable);
        tabHost.Selected += TabHost_Selected;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Assigning the bound LpStores list runs the LP setter, which fills the stores list.
        BindModel(_presenter.StoresViewModel);
    }

    private void TabHost_Selected(object sender, TabControlEventArgs e)
    {
        // HashSet.Add returns false for a page already present, so handlers are attached once; a
        // second pass would attach duplicate handlers and run each edit twice.
        if (!_tabInitialized.Add(e.TabPage))
            return;

        if (e.TabPage == itemSearchPage)
            BindItemSearchPage(_presenter.StoresViewModel);

        if (e.TabPage == lpPricesPage)
            BindLpPricesPage(_presenter.PricesViewModel);
    }

    private void BindItemSearchPage(LpStoresViewModel vm)
    {
        // The AllItems setter reloads the items list each time the view model's list changes.
        this.Bind(nameof(this.AllItems), vm, nameof(vm.AllItems), true);
        itemTypeLabel.Bind("Text", vm, nameof(vm.ItemName));
        itemTypeImage.Bind("Image", vm, nameof(vm.ItemTypeImage), true);
        this.Bind(nameof(this.ItemProviders), vm, nameof(vm.ItemProviders), true);

        itemSearchBox.TextChanged += SearchBox_TextChanged;
        itemSearchBox.KeyDown += SearchBox_KeyDown;
    }

    private void BindLpPricesPage(LpPricesViewModel vm)
    {
        this.Bind(nameof(this.LpPrices), vm, nameof(vm.LpPrices), true);

        pricesSearchBox.TextChanged += SearchBox_TextChanged;
        pricesSearchBox.KeyDown += SearchBox_KeyDown;

        pricesListView.CellEditStarting += PricesListView_CellEditStarting;
        pricesListView.CellEditFinished += PricesListView_CellEditFinished;
        pricesListView.CellClick += PricesListView_CellClick;
    }

    private void PricesListView_CellClick(object sender, CellClickEventArgs e)
    {
        // The price and quantity columns are marked non-editable in the designer, so editing is
        // started here on a single click.
        if (e.Column == pricesPriceColumn || e.Column == pricesQuantityColumn)
        {
            if (e.Model is LpPriceModel)
            {
                // Raises CellEditStarting, which builds the numeric editor for this cell.
                pricesListView.StartCellEdit(e.Item, e.ColumnIndex);
                e.Handled = true;
            }
        }
    }

    private async void PricesListView_CellEditFinished(object sender, CellEditEventArgs e)
    {
        if (e.Cancel || (e.Column != pricesPriceColumn && e.Column != pricesQuantityColumn))
        {
            return;
        }

        // Convert.ToDecimal turns a null object into 0, so a blank original compared with an
        // entered 0 counts as unchanged.
        decimal newValue = Convert.ToDecimal(e.NewValue);
        decimal originalValue = Convert.ToDecimal(e.Value);

        // Negative input is dropped, and an unchanged value is not stored again.
        if (newValue < 0 || newValue == originalValue)
        {
            return;
        }

        // Shows the new text at once, before the presenter call is awaited.
        e.ListViewItem.GetSubItem(e.SubItemIndex).Text = newValue.ToString();

        LpPriceModel model = e.RowObject as LpPriceModel;

        if (e.Column == pricesPriceColumn)
        {
            model.Price = (double)newValue;
        }
        else
        {
            // The quantity editor shows no decimal places, and the int cast truncates any
            // fraction, so 3.7 would become 3.
            model.Quantity = (int)newValue;
        }

        // The row is refreshed only after the presenter has handled the changed model.
        await _presenter.LpPriceModelChanged(model);

        pricesListView.SuspendLayout();
        // UpdateObject redraws the row from the model, then columns are resized to fit the new
        // text.
        pricesListView.UpdateObject(model);
        pricesListView.AutoResizeColumns();
        pricesListView.ResumeLayout();
    }

    private void PricesListView_CellEditStarting(object sender, CellEditEventArgs e)
    {
        if (e.Column != pricesPriceColumn && e.Column != pricesQuantityColumn)
        {
            // Cancelling here blocks editing of every other column.
            e.Cancel = true;
            return;
        }

        // A null cell starts the editor at 0, since NumericUpDown.Value cannot be null.
        decimal value = Convert.ToDecimal(e.Value ?? 0);

        var editbox = new NumericUpDown();

        StyleManager.CurrentStyle.Field(editbox);
        editbox.BorderStyle = BorderStyle.FixedSingle;

        editbox.Bounds = e.CellBounds;
        // Centres the editor vertically in the cell, one pixel lower: cell height 24 and editor
        // height 20 add 3 to Top.
        editbox.Top += (e.CellBounds.Height - editbox.Height) / 2 + 1;
        // Moving left 10 and widening by 20 makes the editor overhang each side of the cell by 10
        // pixels.
        editbox.Left -= 10;
        editbox.Width += 20;

        editbox.TextAlign = HorizontalAlignment.Center;

        // Two decimal places for prices and whole numbers for quantities.
        editbox.DecimalPlaces = e.Column == pricesPriceColumn ? 2 : 0;
        editbox.Increment = 1M;
        editbox.Minimum = 0;
        // Minimum and Maximum are set before Value because NumericUpDown rejects a value outside
        // its range.
        editbox.Maximum = 100000000;
        editbox.Value = value;

        // ObjectListView places this control over the cell and reads its value when the edit ends.
        e.Control = editbox;
    }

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

        style.InputField(itemSearchBox);
        style.ObjectListViewStyle(itemsListView);
        style.Splitter(itemsDetailsSplitter);
        style.SubTitle(itemTypeLabel);
        style.ObjectListViewStyle(itemProvidersListView);

        style.ObjectListViewStyle(pricesListView);
        style.InputField(pricesSearchBox);

        style.TabHost(tabHost);
    }

    private void BindModel(LpStoresViewModel vm)
    {
        // Each new LpStores list from the view model runs the LP setter.
        this.Bind(nameof(this.LP), vm, nameof(vm.LpStores), true);

        // Redraws a single store row when the view model reports it changed.
        vm.ModelUpdated += Vm_ModelUpdated;

        storesListView.Bind("EmptyListMsg", vm, nameof(vm.EmptyListMessage));

        lastModified.Bind("Text", vm, nameof(vm.EsiLastUpdated));
        expires.Bind("Text", vm, nameof(vm.EsiExpires));

        searchBox.TextChanged += SearchBox_TextChanged;
        searchBox.KeyDown += SearchBox_KeyDown;

        // Offer controls follow the store the presenter treats as selected.
        offersCorpLabel.Bind("Text", vm, nameof(vm.LoyaltyCorporation));
        offersListView.Bind("EmptyListMsg", vm, nameof(vm.OffersListMessage));
        corpImage.Bind("Image", vm, nameof(vm.LoyaltyCorpImage), true);

        this.Bind(nameof(this.Offers), vm, nameof(vm.Offers), true);

        // Single-offer and whole-list refresh notices each have their own handler.
        vm.OfferUpdated += Vm_OfferUpdated;
        vm.OffersUpdated += Vm_OffersUpdated;

        offersSearchBox.TextChanged += SearchBox_TextChanged;
        offersSearchBox.KeyDown += SearchBox_KeyDown;

        offersUpdated.Bind("Text", vm, nameof(vm.OfferLastUpdated));
        offersExpires.Bind("Text", vm, nameof(vm.OfferExpires));
    }

    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        // Clearing the text raises TextChanged, which resets the list filter.
        if (e.KeyCode == Keys.Escape)
        {
            (sender as TextBox).Text = null;
            // Keeps the Escape key from being processed further once the box is cleared.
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

        // The four search boxes share this handler, and the sender decides which list is filtered.
        FastObjectListView lv = textBox switch
        {
            _ when textBox == offersSearchBox => offersListView,
            _ when textBox == searchBox => storesListView,
            _ when textBox == itemSearchBox => itemsListView,
            _ when textBox == pricesSearchBox => pricesListView,
            _ => null
        };

        if (lv == null)
        {
            return;
        }

        // Matches rows whose text contains the typed string; each keystroke replaces the previous
        // filter.
        lv.AdditionalFilter = TextMatchFilter.Contains(lv, textBox.Text);
    }

    /// <summary>
    /// Refresh notices can arrive off the UI thread, so they are marshalled before the list is
    /// touched.
    /// </summary>
    private void Vm_OfferUpdated(LoyaltyOfferModel model)
    {
        if (offersListView.InvokeRequired)
            offersListView.BeginInvoke((Action<LoyaltyOfferModel>)Vm_OfferUpdated, model);
        else
            offersListView.RefreshObject(model);
    }

    private void Vm_OffersUpdated(List<LoyaltyOfferModel> models)
    {
        if (offersListView.InvokeRequired)
            offersListView.BeginInvoke((Action<List<LoyaltyOfferModel>>)Vm_OffersUpdated, models);
        else
            offersListView.RefreshObjects(models);
    }

    private void Vm_ModelUpdated(LoyaltyPointModel model)
    {
        if (storesListView.InvokeRequired)
            storesListView.BeginInvoke((Action<LoyaltyPointModel>)Vm_ModelUpdated, model);
        else
            storesListView.RefreshObject(model);
    }

    /// <summary>
    /// Stores refresh; the button is disabled during each attempt so the update cannot start twice
    /// at once.
    /// </summary>
    private async void UpdateButton_Click(object sender, EventArgs e)
    {
        // Loops only while the user picks Retry on an EsiException.
        while (true)
        {
            try
            {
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

    private async void UpdateOffersButton_Click(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                updateOffersButton.Enabled = false;
                // With no store selected the cast yields null, and that null is passed on to the
                // presenter.
                await _presenter.UpdateLoyaltyOffers(storesListView.SelectedObject as LoyaltyPointModel);
                break;
            }
            catch (EsiException ex)
            {
                if (EsiErrorUiHelper.RetryMessageBox(this, ex) == DialogResult.Retry)
                    continue;
                break;
            }
            finally { updateOffersButton.Enabled = true; }
        }
    }

    /// <summary>
    /// Hidden from designer serialization so the runtime list is not written into designer code.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<LoyaltyPointModel> LP
    {
        set
        {
            _lp = value;

            // BeginUpdate and EndUpdate group the reload into a single redraw; column filters and
            // the selection are cleared before the new objects are set.
            storesListView.BeginUpdate();
            storesListView.ResetColumnFiltering();
            storesListView.SelectedIndex = -1;
            storesListView.SetObjects(_lp);
            // Stores are sorted by corporation, A to Z.
            storesListView.Sort(storesCorporationColumn, SortOrder.Ascending);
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
            // Offers are shown cheapest LP cost first.
            offersListView.Sort(offerLpCostColumn, SortOrder.Ascending);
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
            // Items are sorted by type, A to Z.
            itemsListView.Sort(itemTypeColumn, SortOrder.Ascending);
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
            // Stores selling the selected item are sorted by corporation.
            itemProvidersListView.Sort(providerCorporationColumn, SortOrder.Ascending);
            itemProvidersListView.AutoResizeColumns();
            itemProvidersListView.EndUpdate();
        }
        get => _providers;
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
            // Prices are shown highest first, unlike the ascending sorts of the other lists.
            pricesListView.Sort(pricesPriceColumn, SortOrder.Descending);
            pricesListView.AutoResizeColumns();
            pricesListView.EndUpdate();
        }
        get => _prices;
    }

    private async void lpListView_SelectionChanged(object sender, EventArgs e)
    {
        // Comparing references skips a repeat presenter call for the same store.
        if (storesListView.SelectedObject == selectedModel)
        {
            return;
        }

        // Null when the selection is cleared, and that null is still sent to the presenter.
        selectedModel = storesListView.SelectedObject as LoyaltyPointModel;

        // The store is recorded before the await, so a selection change raised during the call
        // compares against this store.
        await _presenter.ModelSelected(selectedModel);
    }

    private async void lpItemsListView_SelectionChanged(object sender, EventArgs e)
    {
        if (itemsListView.SelectedObject == itemModel)
        {
            return;
        }

        // The selection is read again on each pass, so a retry works on whatever item is selected
        // by then.
        while (true)
        {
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
            // Reached after a successful call or any answer other than Retry.
            break;
        }
    }
}
