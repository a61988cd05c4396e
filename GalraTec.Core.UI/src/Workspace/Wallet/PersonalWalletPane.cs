/*
 * Runs a docked pane with a wallet summary header and tabs for market transactions, journal,
 * loyalty points and loyalty offers. Each area is bound to a view model taken from the presenter.
 * Construction applies styling and attaches handlers. Shown binds the header and the transactions
 * tab, and the other tabs are bound only the first time they are selected. The list-typed
 * properties are binding targets: each assignment reloads its list view, clears filters and
 * re-sorts. Buttons and row-limit combos call async presenter methods and disable themselves while
 * waiting, and the buttons offer a retry on ESI errors.
 */
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using BrightIdeasSoftware;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    public partial class PersonalWalletPane : DockContent
    {
        /// <summary>
        /// Set only by the presenter constructor. The parameterless constructor leaves it unset, so
        /// every handler that reads it depends on that constructor having been used.
        /// </summary>
        private WalletPresenter _presenter = null!;

        /// <summary>
        /// Only builds the designer controls. The presenter constructor chains to it through this()
        /// before doing its own wiring.
        /// </summary>
        private PersonalWalletPane()
        {
            InitializeComponent();
        }

        internal PersonalWalletPane(WalletPresenter presenter) : this()
        {
            _presenter = presenter;

            transactionsListView.RowHeight = 32;
            // ObjectListView raises FormatCell only when UseCellFormatEvents is true, so the
            // colour handlers attached below depend on this flag.
            transactionsListView.UseCellFormatEvents = true;
            journalListView.RowHeight = 32;
            journalListView.UseCellFormatEvents = true;

            // Styling is applied once from whatever style table is current when the pane is built.
            SetStyle(StyleManager.Get.CurrentStyleTable);

            // Binding waits until the pane is first shown, not construction time.
            Shown += Pane_Shown;

            transactionsListView.FormatCell += TransactionsListView_FormatCell;
            journalListView.FormatCell += JournalListView_FormatCell;

            // In these two editions the loyalty tab is removed, so it can never be selected and
            // BindLpPage never runs.
            if (AppState.Get.IsEdition(GalraTecEditions.Eden) || AppState.Get.IsEdition(GalraTecEditions.Travel))
            {
                tabHost.TabPages.Remove(lpPage);
            }

            tabHost.Selected += TabHost_Selected;

            // Replaces the default grouping this column uses when its filter values are listed.
            transSecurityColumn.ClusteringStrategy = new SystemSecurityClusteringStrategy();
        }

        private void Pane_Shown(object? sender, EventArgs e)
        {
            BindModel(_presenter.WalletViewModel);
            // The first page is already selected before the Selected handler is attached, so the
            // transactions tab is bound by calling the handler directly with page index 0.
            TabHost_Selected(null, new TabControlEventArgs(transPage, 0, TabControlAction.Selected));
        }

        /// <summary>
        /// Pages whose bindings and event subscriptions are already made. Without this guard,
        /// reselecting a tab would add duplicate bindings and handlers.
        /// </summary>
        private readonly HashSet<TabPage> _tabInitialized = new();

        private void TabHost_Selected(object? sender, TabControlEventArgs e)
        {
            if (_tabInitialized.Contains(e.TabPage))
            {
                return;
            }

            // The page is marked before binding, so if a bind call throws, that tab is not bound
            // again on a later selection.
            _tabInitialized.Add(e.TabPage);

            if (e.TabPage == transPage)
            {
                BindTransPage(_presenter.TransactionsViewModel);
            }

            if (e.TabPage == journalPage)
            {
                BindJournalPage(_presenter.JournalViewModel);
            }

            if (e.TabPage == lpPage)
            {
                BindLpPage(_presenter.LpViewModel);
            }
        }

        private void BindLpPage(LpInventoryViewModel vm)
        {
            lpListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
            // Binds the pane's own LP property to the view model, so each new LoyaltyPoints list
            // flows through the LP setter and reloads the list view.
            this.Bind(nameof(LP), vm, nameof(vm.LoyaltyPoints), true);
            // Single-row changes refresh only that object's row rather than reloading the whole
            // list.
            vm.ModelUpdated += Vm_ModelUpdated;
            lpExpires.Bind(nameof(lpExpires.Text), vm, nameof(vm.EsiExpires));
            // Search handlers are attached only here, so a search box has no effect until its tab
            // has been opened once.
            lpSearchBox.TextChanged += SearchBox_TextChanged;
            lpSearchBox.KeyDown += SearchBox_KeyDown;

            offersListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.OffersListMessage));
            this.Bind(nameof(Offers), vm, nameof(vm.Offers), true);
            vm.OfferUpdated += Vm_OfferUpdated;
            offersCorpLabel.Bind(nameof(offersCorpLabel.Text), vm, nameof(vm.LoyaltyCorporation));
            offersCorpImage.Bind(nameof(offersCorpImage.Image), vm, nameof(vm.LoyaltyCorpImage), true);
            offersSearchBox.TextChanged += SearchBox_TextChanged;
            offersSearchBox.KeyDown += SearchBox_KeyDown;
            offersUpdated.Bind(nameof(offersUpdated.Text), vm, nameof(vm.OfferLastUpdated));
            offersExpires.Bind(nameof(offersExpires.Text), vm, nameof(vm.OfferExpires));
        }

        private void Vm_OfferUpdated(LoyaltyOfferModel model)
        {
            offersListView.RefreshObject(model);
        }

        private void Vm_ModelUpdated(LoyaltyPointModel model)
        {
            lpListView.RefreshObject(model);
        }

        private void BindJournalPage(WalletJournalViewModel vm)
        {
            journalListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
            this.Bind(nameof(Journal), vm, nameof(vm.Journal), true);
            journalExpires.Bind(nameof(journalExpires.Text), vm, nameof(vm.EsiExpires));

            // The option items are shown by their Name and yield their Key as the selected value.
            // These members are set before DataSource is bound, and the data source is bound
            // before SelectedValue so the combo has items to select from.
            journalRowsCombo.DisplayMember = "Name";
            journalRowsCombo.ValueMember = "Key";
            journalRowsCombo.Bind(nameof(journalRowsCombo.DataSource), vm, nameof(vm.RowsOptions));
            journalRowsCombo.BindCombo(nameof(journalRowsCombo.SelectedValue), vm, nameof(vm.RowsLimit), false, null, null, true);

            journalSearchBox.TextChanged += SearchBox_TextChanged;
            journalSearchBox.KeyDown += SearchBox_KeyDown;
        }

        private void BindTransPage(MarketTransactionsViewModel vm)
        {
            transactionsListView.Bind(nameof(ObjectListView.EmptyListMsg), vm, nameof(vm.EmptyListMessage));
            this.Bind(nameof(MarketTransactions), vm, nameof(vm.MarketTransactions), true);
            transExpires.Bind(nameof(transExpires.Text), vm, nameof(vm.EsiExpires));

            transRowsCombo.DisplayMember = "Name";
            transRowsCombo.ValueMember = "Key";
            transRowsCombo.Bind(nameof(transRowsCombo.DataSource), vm, nameof(vm.RowsOptions));
            transRowsCombo.BindCombo(nameof(transRowsCombo.SelectedValue), vm, nameof(vm.RowsLimit), false, null, null, true);

            transSearchBox.TextChanged += SearchBox_TextChanged;
            transSearchBox.KeyDown += SearchBox_KeyDown;
        }

        private void SearchBox_KeyDown(object? sender, KeyEventArgs e)
        {
            // Escape empties the box and drops the text filter on that box's list. Setting Text
            // also raises TextChanged, which installs a filter for the empty text before it is
            // cleared to null here.
            if (e.KeyCode == Keys.Escape)
            {
                ((sender as TextBox)!).Text = null;
                // Suppressing the key press keeps Escape from being passed on to the text box as a
                // KeyPress.
                e.SuppressKeyPress = true;
                e.Handled = true;
                // Only the four search boxes may use this handler. The switch has no fallback arm,
                // so any other sender throws, and a new search box must be added to both switches.
                var curList = sender switch
                {
                    _ when sender == transSearchBox => transactionsListView,
                    _ when sender == journalSearchBox => journalListView,
                    _ when sender == lpSearchBox => lpListView,
                    _ when sender == offersSearchBox => offersListView
                };
                curList.AdditionalFilter = null;
            }
        }

        private void SearchBox_TextChanged(object? sender, EventArgs e)
        {
            // Handler shared by all four search boxes. A non-TextBox sender is ignored.
            if (sender is not TextBox sBox)
                return;

            var curList = sender switch
            {
                _ when sender == transSearchBox => transactionsListView,
                _ when sender == journalSearchBox => journalListView,
                _ when sender == lpSearchBox => lpListView,
                _ when sender == offersSearchBox => offersListView
            };

            curList.SuspendLayout();
            // Replaces the previous text filter rather than combining with it, while column
            // filters chosen from the header stay separate.
            curList.AdditionalFilter = TextMatchFilter.Contains(curList, sBox.Text);
            curList.ResumeLayout();
        }

        private void SetStyle(StyleTable style)
        {
            BackColor = style.PaneBackColor;
            style.ObjectListViewStyle(transactionsListView);
            style.ObjectListViewStyle(journalListView);
            style.ObjectListViewStyle(lpListView);
            style.ObjectListViewStyle(offersListView);

            //wallet pane
            style.Label(walletBalanceLabel);
            style.Field(walletBalanceValue);
            style.Label(lpTotalLabel);
            style.Field(lpTotalValue);
            style.Label(walletLastUpdatedLabel);
            style.Field(walletLastUpdated);
            style.Label(walletExpiresLabel);
            style.Field(walletExpires);
            style.Button(walletUpdateButton);

            //wallet diff panel
            style.SmallRegionTitle(walletChangeLabel);
            style.Label(journal24hChangeLabel);
            style.Field(journal24hChangeValue);
            style.Label(journal7dChangeLabel);
            style.Field(journal7dChangeValue);
            style.Label(journal30dChangeLabel);
            style.Field(journal30dChangeValue);

            //buy expense panel
            style.SmallRegionTitle(marketSpendingLabel);
            style.Label(buyExpense24hLabel);
            style.Field(buyExpense24h);
            style.Label(buyExpense7dLabel);
            style.Field(buyExpense7d);
            style.Label(buyExpenses30dLabel);
            style.Field(buyExpense30d);
            // Expense totals always use the negative colour and revenue totals always use the
            // positive colour, whatever their value. The net-change fields instead are recoloured
            // by sign in their TextChanged handlers.
            buyExpense24h.ForeColor = style.NegativeeNumber;
            buyExpense7d.ForeColor = style.NegativeeNumber;
            buyExpense30d.ForeColor = style.NegativeeNumber;

            //sell revenue panel
            style.SmallRegionTitle(marketRevenueLabel);
            style.Label(sellIncome24hLabel);
            style.Field(sellIncome24h);
            style.Label(sellIncome7dLabel);
            style.Field(sellIncome7d);
            style.Label(sellIncome30dLabel);
            style.Field(sellIncome30d);
            sellIncome24h.ForeColor = style.PositiveNumber;
            sellIncome7d.ForeColor = style.PositiveNumber;
            sellIncome30d.ForeColor = style.PositiveNumber;

            //tabs
            style.TabHost(tabHost);

            //transactions
            style.Label(transExpiresLabel);
            style.Field(transExpires);
            style.InputField(transSearchBox);

            //journal
            style.Label(journalExpiresLabel);
            style.Field(journalExpires);
            style.InputField(journalSearchBox);

            //lp
            style.InputField(lpSearchBox);
            style.Label(lpExpiresLabel);
            style.Field(lpExpires);
            style.Splitter(lpOffersSplitter);
            style.ObjectListViewStyle(lpListView);

            //offers
            style.InputField(offersSearchBox);
            style.Section(offersCorpLabel);
            style.Label(offersUpdatedLabel);
            style.Field(offersUpdated);
            style.Label(offersExpiresLabel);
            style.Field(offersExpires);
            style.Button(offersUpdateButton);

            style.Label(transRowsLabel);
            style.Combo(transRowsCombo);
            style.Label(journalRowsLabel);
            style.Combo(journalRowsCombo);
        }

        private void BindModel(WalletViewModel vm)
        {
            walletLastUpdated.Bind(nameof(walletLastUpdated.Text), vm, nameof(vm.EsiLastUpdated));
            walletExpires.Bind(nameof(walletExpires.Text), vm, nameof(vm.EsiExpires));
            // The format leaves two spaces after the number in these right-aligned boxes, so
            // 1234567.5 shows as "1,234,567.50  " with a gap before the border.
            walletBalanceValue.Bind(nameof(walletBalanceValue.Text), vm, nameof(vm.Balance), true, "#,0.00  ");
            // Loyalty points show without decimals, so 125000 becomes "125,000  ".
            lpTotalValue.Bind(nameof(lpTotalValue.Text), vm, nameof(vm.TotalLoyaltyPoints), true, "#,0  ");

            journal24hChangeValue.Bind(nameof(journal24hChangeValue.Text), vm, nameof(vm.Net24h), true, "#,0.00  ");
            journal7dChangeValue.Bind(nameof(journal7dChangeValue.Text), vm, nameof(vm.Net7d), true, "#,0.00  ");
            journal30dChangeValue.Bind(nameof(journal30dChangeValue.Text), vm, nameof(vm.Net30d), true, "#,0.00  ");

            buyExpense24h.Bind(nameof(buyExpense24h.Text), vm, nameof(vm.BuyExpense24h), true, "#,0.00  ");
            buyExpense7d.Bind(nameof(buyExpense7d.Text), vm, nameof(vm.BuyExpense7d), true, "#,0.00  ");
            buyExpense30d.Bind(nameof(buyExpense30d.Text), vm, nameof(vm.BuyExpense30d), true, "#,0.00  ");

            sellIncome24h.Bind(nameof(sellIncome24h.Text), vm, nameof(vm.SellIncome24h), true, "#,0.00  ");
            sellIncome7d.Bind(nameof(sellIncome7d.Text), vm, nameof(vm.SellIncome7d), true, "#,0.00  ");
            sellIncome30d.Bind(nameof(sellIncome30d.Text), vm, nameof(vm.SellIncome30d), true, "#,0.00  ");
        }

        private void TransactionsListView_FormatCell(object? sender, FormatCellEventArgs e)
        {
            // Rows of any other model type keep their default colours.
            if (e.Model is not MarketTransactionModel dataModel)
            {
                return;
            }

            if (e.Column == transTotalColumn)
            {
                // Only a negative total gets the negative colour. Zero counts as positive, so -500
                // is shown as negative and 0 as positive.
                e.SubItem!.ForeColor = dataModel.Total < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
            }
            else if (e.Column == transSecurityColumn)
            {
                e.SubItem!.ForeColor = dataModel.SecurityColor;
            }
        }

        private void JournalListView_FormatCell(object? sender, FormatCellEventArgs e)
        {
            // Only the amount column is coloured. A null amount leaves the cell at its default
            // colour.
            if (e.Column != journalAmountColumn || e.Model is not JournalEntryModel jModel || jModel.Amount == null)
            {
                return;
            }
            e.SubItem!.ForeColor = jModel.Amount < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
        }

        /// <summary>
        /// Backing lists for the bound properties below. Each getter returns exactly the list last
        /// assigned, which may be null.
        /// </summary>
        private List<MarketTransactionModel>? _trans;
        private List<JournalEntryModel>? _journal;
        private List<LoyaltyPointModel>? _lp;
        private List<LoyaltyOfferModel>? _offers;

        /// <summary>
        /// Hidden from designer serialization, so the forms designer never writes a value for this
        /// runtime-only property into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MarketTransactionModel>? MarketTransactions
        {
            get
            {
                return _trans;
            }

            set
            {
                transactionsListView.SuspendLayout();
                _trans = value;
                //Clear and rebild columns to be filtered.
                transactionsListView.ResetColumnFiltering();
                // The selection is cleared before the old objects are replaced, so no selected
                // index points into the previous list.
                transactionsListView.SelectedIndex = -1;

                transactionsListView.SetObjects(_trans);
                // Each reload sorts newest first by date, discarding any sort the user picked on
                // the previous list.
                transactionsListView.Sort(transDateColumn, SortOrder.Descending);
                transactionsListView.AutoResizeColumns();
                transactionsListView.RowHeight = 32;
                transactionsListView.ResumeLayout();
            }

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<JournalEntryModel>? Journal
        {
            get
            {
                return _journal;
            }

            set
            {
                journalListView.SuspendLayout();
                _journal = value;
                //Clear and rebild columns to be filtered.
                journalListView.ResetColumnFiltering();
                journalListView.SelectedIndex = -1;

                journalListView.SetObjects(_journal);
                journalListView.Sort(journalDateColumn, SortOrder.Descending);
                journalListView.AutoResizeColumns();
                journalListView.RowHeight = 32;
                journalListView.ResumeLayout();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<LoyaltyPointModel>? LP
        {
            get { return _lp; }
            set
            {
                _lp = value;
                // The model is stored before the update block. The list is then rebuilt between
                // BeginUpdate and EndUpdate so it repaints once.
                lpListView.BeginUpdate();
                //Clear and rebild columns to be filtered.
                lpListView.ResetColumnFiltering();
                lpListView.SelectedIndex = -1;

                lpListView.SetObjects(_lp);
                // Corporations with the most loyalty points come first.
                lpListView.Sort(lpLpColumn, SortOrder.Descending);
                lpListView.AutoResizeColumns();
                lpListView.EndUpdate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<LoyaltyOfferModel>? Offers
        {
            get { return _offers; }
            set
            {
                _offers = value;
                offersListView.BeginUpdate();
                //Clear and rebild columns to be filtered.
                offersListView.ResetColumnFiltering();
                offersListView.SelectedIndex = -1;

                offersListView.SetObjects(_offers);
                // Offers are ordered cheapest first by LP cost.
                offersListView.Sort(offerLpCostColumn, SortOrder.Ascending);
                offersListView.AutoResizeColumns();
                offersListView.EndUpdate();
            }
        }

        /// <summary>
        /// Repeats the update until it succeeds or the user declines a retry. The button stays
        /// disabled while the modal retry box is open, because the catch block runs before finally.
        /// It is then re-enabled and disabled again on the next pass. Exceptions other than
        /// EsiException are not caught here and leave the handler once finally has re-enabled the
        /// button.
        /// </summary>
        private async void WalletUpdateButton_Click(object? sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    walletUpdateButton.Enabled = false;
                    await _presenter.UpdateWallet();
                    break;
                }
                catch (EsiSharp.EsiException esiEx)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, esiEx) != DialogResult.Retry)
                    {
                        break;
                    }
                }
                finally
                {
                    walletUpdateButton.Enabled = true;
                }
            }
        }

        private async void OffersUpdateButton_Click(object? sender, EventArgs e)
        {
            while (true)
            {
                try
                {
                    offersUpdateButton.Enabled = false;
                    // Sends the selected loyalty row, which is null when nothing is selected or
                    // the selection is not a LoyaltyPointModel.
                    await _presenter.UpdateLoyaltyOffers(lpListView.SelectedObject as LoyaltyPointModel);
                    break;
                }
                catch (EsiSharp.EsiException esiEx)
                {
                    if (EsiErrorUiHelper.RetryMessageBox(this, esiEx) != DialogResult.Retry)
                    {
                        break;
                    }
                }
                finally
                {
                    offersUpdateButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Last selection passed to the presenter, used to skip SelectionChanged events that do not
        /// change the selected object.
        /// </summary>
        private LoyaltyPointModel? selectedLpModel;

        private async void lpListView_SelectionChanged(object? sender, EventArgs e)
        {
            // Compared by reference. A repeated event for the same object, or for no selection
            // twice, returns without calling the presenter.
            if (lpListView.SelectedObject == selectedLpModel)
            {
                return;
            }

            selectedLpModel = lpListView.SelectedObject as LoyaltyPointModel;

            // The next selection can arrive while this call is still awaiting, because nothing
            // here blocks re-entry.
            await _presenter.LpModelSelected(selectedLpModel);
        }

        private void journal24hChangeValue_TextChanged(object? sender, EventArgs e)
        {
            // Runs whenever the binding pushes new text. The colour comes from the view model's
            // number, not from the formatted text, and zero counts as positive.
            journal24hChangeValue.ForeColor = _presenter.WalletViewModel.Net24h < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
        }

        private void journal7dChangeValue_TextChanged(object? sender, EventArgs e)
        {
            journal7dChangeValue.ForeColor = _presenter.WalletViewModel.Net7d < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
        }

        private void journal30dChangeValue_TextChanged(object? sender, EventArgs e)
        {
            journal30dChangeValue.ForeColor = _presenter.WalletViewModel.Net30d < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
        }

        /// <summary>
        /// The presenter gets no argument. The limit lives in the view model's RowsLimit, which the
        /// combo's SelectedValue is bound to in BindTransPage. The combo stays disabled until the
        /// reload finishes, and finally re-enables it even if the call throws.
        /// </summary>
        private async void transRowsCombo_SelectionChangeCommitted(object? sender, EventArgs e)
        {
            try
            {
                transRowsCombo.Enabled = false;
                await _presenter.TransRowLimitChanged();
            }
            finally
            {
                transRowsCombo.Enabled = true;
            }
        }

        /// <summary>
        /// Same pattern as the transactions combo, using the journal's RowsLimit binding from
        /// BindJournalPage.
        /// </summary>
        private async void journalRowsCombo_SelectionChangeCommitted(object? sender, EventArgs e)
        {
            try
            {
                journalRowsCombo.Enabled = false;
                await _presenter.JournalRowLimitChanged();
            }
            finally
            {
                journalRowsCombo.Enabled = true;
            }
        }
    }
}
