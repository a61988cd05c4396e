/*
 * Shows a corporation's wallet summary above two tabs: one for market transactions and one for
 * journal entries. Each part is bound to a view model that the presenter supplies. The summary is
 * bound when the pane is first shown. Each tab is bound on its first selection, and a set of
 * initialized pages makes sure this happens only once. The bound list properties replace the
 * contents of the list views. The update button and the row-limit combos call async presenter
 * methods and keep their control disabled until the call finishes.
 */
using BrightIdeasSoftware;
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Wallet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
namespace GalraTec.Workspace.Wallet;

public class CorpWalletsPane : DockContent
{
    /// <summary>
    /// Supplies the three view models and the async update actions. Only the internal constructor
    /// sets it, so it stays null when the private constructor is used alone, and every handler
    /// below dereferences it.
    /// </summary>
    private CorpWalletsPresenter _presenter;
    /// <summary>
    /// Backing list for MarketTransactions. The bound view model assigns it through the property
    /// setter, which also reloads transactionsListView.
    /// </summary>
    private List<MarketTransactionModel> _trans;
    /// <summary>
    /// Backing list for Journal, filled the same way through its setter, which reloads
    /// journalListView.
    /// </summary>
    private List<JournalEntryModel> _journal;

    private IContainer components;
    private TabControlPlus tabHost;
    private TabPage transPage;
    private TabPage journalPage;
    private Panel transTopPanel;
    private TableLayoutPanel transTopLayoutPanel;
    private Label transExpiresLabel;
    private TextBox transExpires;
    private TextBox transSearchBox;
    private FastObjectListView transactionsListView;
    private OLVColumn olvTransDateColumn;
    private OLVColumn olvTransactionIdColumn;
    private OLVColumn olvQuantityColumn;
    private OLVColumn olvPriceColumn;
    private OLVColumn olvTypeNameColumn;
    private OLVColumn olvClientColumn;
    private OLVColumn olvTransWalletDivisionColumn;
    private OLVColumn olvItemVolumeColumn;
    private OLVColumn olvTotalColumn;
    private OLVColumn olvLocationColumn;
    private OLVColumn olvSecurityColumn;
    private Panel journalTopPanel;
    private TableLayoutPanel journalTopLayoutPanel;
    private Label journalExpiresLabel;
    private TextBox journalExpires;
    private TextBox journalSearchBox;
    private FastObjectListView journalListView;
    private OLVColumn olvJournalIdColumn;
    private OLVColumn olvJournalDateColumn;
    private OLVColumn olvTransactionTypeColumn;
    private OLVColumn olvDescriptionColumn;
    private OLVColumn olvAmountColumn;
    private OLVColumn olvBalanceColumn;
    private OLVColumn olvJournalWalletDivisionColumn;
    private OLVColumn olvReasonColumn;
    private OLVColumn olvContextIdColumn;
    private OLVColumn olvContextTypeColumn;
    private OLVColumn olvFirstPartyIdColumn;
    private OLVColumn olvSecondPartyIdColumn;
    private OLVColumn olvTaxColumn;
    private OLVColumn olvTaxReceiverIdColumn;
    private Panel topPanel;
    private TableLayoutPanel topLayoutPanel;
    private Label marketRevenueLabel;
    private Label marketSpendingLabel;
    private Label walletChangeLabel;
    private Label sellIncome30dLabel;
    private TextBox sellIncome30d;
    private Label sellIncome7dLabel;
    private TextBox sellIncome7d;
    private Label sellIncome24hLabel;
    private TextBox sellIncome24h;
    private Label buyExpense24hLabel;
    private TextBox buyExpense24h;
    private Label buyExpenses30dLabel;
    private TextBox buyExpense30d;
    private Label buyExpense7dLabel;
    private TextBox buyExpense7d;
    private Label journal30dChangeLabel;
    private TextBox journal30dChangeValue;
    private Label journal7dChangeLabel;
    private TextBox journal7dChangeValue;
    private Label journal24hChangeLabel;
    private TextBox journal24hChangeValue;
    private Label walletExpiresLabel;
    private TextBox walletExpires;
    private Label walletLastUpdatedLabel;
    private TextBox walletLastUpdated;
    private Button walletUpdateButton;
    private Label walletBalanceLabel;
    private TextBox walletBalanceValue;
    private Label walletSelectLabel;
    private ComboBox walletSelectCombo;
    private Label transRowsLabel;
    private ComboBox transRowsCombo;
    private Label journalRowsLabel;
    private ComboBox journalRowsCombo;
    private CheckBox forceEsiCheck;

    /// <summary>
    /// Builds the controls only. _presenter remains null until the chained constructor assigns it.
    /// </summary>
    private CorpWalletsPane()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Runs InitializeComponent through this() before styling, so every control field already
    /// exists here. Model binding is deferred to the Shown event.
    /// </summary>
    internal CorpWalletsPane(CorpWalletsPresenter presenter)
        : this()
    {
        _presenter = presenter;
        SetStyle(StyleManager.Get.CurrentStyleTable);

        Shown += Pane_Shown;

        transactionsListView.RowHeight = 32;
        // ObjectListView raises FormatCell only when UseCellFormatEvents is true. Without this
        // line, the Total and Security colouring in TransactionsListView_FormatCell would never
        // run.
        transactionsListView.UseCellFormatEvents = true;
        transactionsListView.FormatCell += TransactionsListView_FormatCell;

        journalListView.RowHeight = 32;
        journalListView.UseCellFormatEvents = true;
        journalListView.FormatCell += JournalListView_FormatCell;
        tabHost.Selected += TabHost_Selected;
    }

    /// <summary>
    /// Binds the summary fields first, then binds the transactions tab by calling the tab handler
    /// directly. The handler ignores its sender, so null is acceptable.
    /// </summary>
    private void Pane_Shown(object sender, EventArgs e)
    {
        BindModel(_presenter.WalletViewModel);

        // TabControl raises Selected only when the selection changes, and the transactions page
        // starts out selected, so it would otherwise never be bound.
        TabHost_Selected(null, new TabControlEventArgs(transPage, 0, TabControlAction.Selected));
    }

    /// <summary>
    /// Pages whose bindings are already in place. Binding a page again would add a second set of
    /// TextChanged and KeyDown handlers to its search box.
    /// </summary>
    private HashSet<TabPage> _tabInitialized = new HashSet<TabPage>();
    /// <summary>
    /// The first visit to journalPage adds it to the set and binds the journal view model. A later
    /// visit finds it in the set and returns at once. Pages other than the two list pages are
    /// recorded but bind nothing.
    /// </summary>
    private void TabHost_Selected(object sender, TabControlEventArgs e)
    {
        if (_tabInitialized.Contains(e.TabPage))
            return;

        _tabInitialized.Add(e.TabPage);

        if (e.TabPage == transPage)
        {
            BindTransPage(_presenter.TransactionsViewModel);
        }

        if (e.TabPage == journalPage)
        {
            BindJournalPage(_presenter.JournalViewModel);
        }
    }

    /// <summary>
    /// Binds the empty-list message, the expiry text, the row-limit options and the pane's
    /// MarketTransactions property to the view model. Changes to the list then arrive through the
    /// MarketTransactions setter.
    /// </summary>
    private void BindTransPage(MarketTransactionsViewModel vm)
    {
        transactionsListView.Bind("EmptyListMsg", vm, "EmptyListMessage", false, null, null, false);
        this.Bind("MarketTransactions", vm, "MarketTransactions", true, null, null, false);

        transExpires.Bind("Text", vm, "EsiExpires", false, null, null, false);

        // Set before the DataSource binding, so the combo lists each option's Name and its
        // SelectedValue carries the option's Key into RowsLimit.
        transRowsCombo.DisplayMember = "Name";
        transRowsCombo.ValueMember = "Key";
        transRowsCombo.Bind("DataSource", vm, "RowsOptions", false, null, null, false);
        transRowsCombo.BindCombo("SelectedValue", vm, "RowsLimit", false, null, null, true);

        // Both search boxes share these handlers, which tell the boxes apart by sender.
        transSearchBox.TextChanged += SearchBox_TextChanged;
        transSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Mirrors BindTransPage for the journal tab, routing list changes through the Journal setter.
    /// </summary>
    private void BindJournalPage(WalletJournalViewModel vm)
    {
        journalListView.Bind("EmptyListMsg", vm, "EmptyListMessage", false, null, null, false);
        this.Bind("Journal", vm, "Journal", true, null, null, false);

        journalExpires.Bind("Text", vm, "EsiExpires", false, null, null, false);

        journalRowsCombo.DisplayMember = "Name";
        journalRowsCombo.ValueMember = "Key";
        journalRowsCombo.Bind("DataSource", vm, "RowsOptions", false, null, null, false);
        journalRowsCombo.BindCombo("SelectedValue", vm, "RowsLimit", false, null, null, true);

        journalSearchBox.TextChanged += SearchBox_TextChanged;
        journalSearchBox.KeyDown += SearchBox_KeyDown;
    }

    /// <summary>
    /// Applies the style table to every visible control. The fixed colours for the buy and sell
    /// fields are assigned after style.Field, so they are the last ForeColor those boxes receive.
    /// </summary>
    private void SetStyle(StyleTable style)
    {
        BackColor = style.PaneBackColor;

        style.Checkbox(forceEsiCheck, false);

        // Wallet Settings
        style.Label(walletLastUpdatedLabel);
        style.Field(walletLastUpdated);
        style.Label(walletExpiresLabel);
        style.Field(walletExpires);
        style.Button(walletUpdateButton);
        style.Label(walletSelectLabel);
        style.Combo(walletSelectCombo);
        style.Label(walletBalanceLabel);
        style.Field(walletBalanceValue);

        // Wallet journal stats
        style.SmallRegionTitle(walletChangeLabel);
        style.Label(journal24hChangeLabel);
        style.Field(journal24hChangeValue);
        style.Label(journal7dChangeLabel);
        style.Field(journal7dChangeValue);
        style.Label(journal30dChangeLabel);
        style.Field(journal30dChangeValue);

        // Market buy spending
        style.SmallRegionTitle(marketSpendingLabel);
        style.Label(buyExpense24hLabel);
        style.Field(buyExpense24h);
        style.Label(buyExpense7dLabel);
        style.Field(buyExpense7d);
        style.Label(buyExpenses30dLabel);
        style.Field(buyExpense30d);
        // Buy expenses always use the negative colour, whatever the sign of the bound value.
        buyExpense24h.ForeColor = style.NegativeeNumber;
        buyExpense7d.ForeColor = style.NegativeeNumber;
        buyExpense30d.ForeColor = style.NegativeeNumber;

        // Market sell revenue
        style.SmallRegionTitle(marketRevenueLabel);
        style.Label(sellIncome24hLabel);
        style.Field(sellIncome24h);
        style.Label(sellIncome7dLabel);
        style.Field(sellIncome7d);
        style.Label(sellIncome30dLabel);
        style.Field(sellIncome30d);
        // Sell income always uses the positive colour. Only the net-movement boxes change colour
        // with their value.
        sellIncome24h.ForeColor = style.PositiveNumber;
        sellIncome7d.ForeColor = style.PositiveNumber;
        sellIncome30d.ForeColor = style.PositiveNumber;

        // Transaction List
        style.InputField(transSearchBox);
        style.Label(transExpiresLabel);
        style.Field(transExpires);
        style.ObjectListViewStyle(transactionsListView, false);

        // Journal List
        style.InputField(journalSearchBox);
        style.Label(journalExpiresLabel);
        style.Field(journalExpires);
        style.ObjectListViewStyle(journalListView, false);

        style.TabHost(tabHost);
        style.Label(transRowsLabel);
        style.Combo(transRowsCombo);

        style.Label(journalRowsLabel);
        style.Combo(journalRowsCombo);
    }

    /// <summary>
    /// Binds the summary fields to the wallet view model. The numeric fields use "#,0.00  " as the
    /// format string, so 1234567.891 shows as "1,234,567.89" followed by two spaces.
    /// </summary>
    private void BindModel(WalletViewModel vm)
    {
        // Wallet settings
        walletLastUpdated.Bind("Text", vm, "EsiLastUpdated", false, null, null, false);
        walletExpires.Bind("Text", vm, "EsiExpires", false, null, null, false);
        forceEsiCheck.Bind("Checked", vm, "ForceEsiSync", false, null, null, true);
        
        walletSelectCombo.DisplayMember = "Name";
        walletSelectCombo.ValueMember = "Key";
        walletSelectCombo.Bind("DataSource", vm, "WalletOptions", false, null, null, false);
        // SelectedValue maps to the option's Key because ValueMember was set above.
        walletSelectCombo.BindCombo("SelectedValue", vm, "SelectedWallet", false, null, null, true);
        walletBalanceValue.Bind("Text", vm, "Balance", true, "#,0.00  ", null, false);

        //wallet journal stats
        journal24hChangeValue.Bind("Text", vm, "Net24h", true, "#,0.00  ", null, false);
        journal7dChangeValue.Bind("Text", vm, "Net7d", true, "#,0.00  ", null, false);
        journal30dChangeValue.Bind("Text", vm, "Net30d", true, "#,0.00  ", null, false);

        //market buy spending
        buyExpense24h.Bind("Text", vm, "BuyExpense24h", true, "#,0.00  ", null, false);
        buyExpense7d.Bind("Text", vm, "BuyExpense7d", true, "#,0.00  ", null, false);
        buyExpense30d.Bind("Text", vm, "BuyExpense30d", true, "#,0.00  ", null, false);

        //market sell revenue
        sellIncome24h.Bind("Text", vm, "SellIncome24h", true, "#,0.00  ", null, false);
        sellIncome7d.Bind("Text", vm, "SellIncome7d", true, "#,0.00  ", null, false);
        sellIncome30d.Bind("Text", vm, "SellIncome30d", true, "#,0.00  ", null, false);
    }

    /// <summary>
    /// Colours only the Amount column. The handler returns early for a null model, and for an
    /// Amount that is not a double, such as a null value. For example, -500 turns OrangeRed, while
    /// 0 and positive amounts turn LawnGreen.
    /// </summary>
    private void JournalListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Column != olvAmountColumn || e.Model == null)
            return;

        if ((e.Model as JournalEntryModel).Amount is not double amount)
            return;

        e.SubItem.ForeColor = amount < 0 ? Color.OrangeRed : Color.LawnGreen;
    }

    /// <summary>
    /// Escape empties the box. This raises TextChanged, which rebuilds that list's filter from the
    /// now-empty text. Handled and SuppressKeyPress keep the key from being processed any further.
    /// </summary>
    private void SearchBox_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (e.KeyCode == Keys.Escape)
        {
            textBox.Text = null;
            e.Handled = true;
            e.SuppressKeyPress = true;
        }
    }

    /// <summary>
    /// Every box other than transSearchBox is treated as the journal search box. The text filter
    /// goes into AdditionalFilter, which is separate from the column filters the list setters
    /// reset.
    /// </summary>
    private void SearchBox_TextChanged(object sender, EventArgs e)
    {
        TextBox textBox = sender as TextBox;
        if (sender == transSearchBox)
            transactionsListView.AdditionalFilter = TextMatchFilter.Contains(transactionsListView, textBox.Text);
        else
            journalListView.AdditionalFilter = TextMatchFilter.Contains(journalListView, textBox.Text);
    }

    /// <summary>
    /// A Total below zero turns OrangeRed, and zero or more turns LawnGreen. The Security column
    /// takes its colour straight from the model's SecurityColor. All other columns keep their
    /// default colour.
    /// </summary>
    private void TransactionsListView_FormatCell(object sender, FormatCellEventArgs e)
    {
        if (e.Model == null)
            return;

        if (e.Column == olvTotalColumn)
            e.SubItem.ForeColor = (e.Model as MarketTransactionModel).Total < 0 ? Color.OrangeRed : Color.LawnGreen;
        else if (e.Column == olvSecurityColumn)
            e.SubItem.ForeColor = (e.Model as MarketTransactionModel).SecurityColor;
    }

    /// <summary>
    /// Excluded from designer serialization, since the value is supplied at runtime by the binding.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<MarketTransactionModel> MarketTransactions
    {
        get => _trans;
        set
        {
            // Clears column filtering and selection before the new list is loaded. It then sorts
            // by Date with the newest first, and sizes the columns to the new rows.
            transactionsListView.SuspendLayout();
            _trans = value;
            transactionsListView.ResetColumnFiltering();
            transactionsListView.SelectedIndex = -1;
            transactionsListView.SetObjects(_trans);
            transactionsListView.Sort(olvTransDateColumn, SortOrder.Descending);
            transactionsListView.AutoResizeColumns();
            // RowHeight is reapplied after the reload so rows keep the 32 used in the constructor.
            transactionsListView.RowHeight = 32;
            transactionsListView.ResumeLayout();
        }
    }

    /// <summary>
    /// Retries until the update succeeds or the user declines. The finally block re-enables the
    /// button on both break and continue, and each new attempt disables it again. Only EsiException
    /// is caught, so any other exception leaves this async void handler.
    /// </summary>
    private async void walletUpdateButton_Click_1(object sender, EventArgs e)
    {
        while (true)
        {
            try
            {
                walletUpdateButton.Enabled = false;
                await _presenter.UpdateWallet();
                break;
            }
            catch (EsiException ee)
            {
                // Retry runs the loop again. Any other answer from the dialog ends it.
                if (EsiErrorUiHelper.RetryMessageBox(this, ee) == DialogResult.Retry)
                    continue;
                break;
            }
            finally
            {
                walletUpdateButton.Enabled = true;
            }
        }
    }

    /// <summary>
    /// SelectionChangeCommitted fires only on a user's choice. The combo stays disabled while the
    /// presenter reloads, and finally re-enables it even if the reload throws.
    /// </summary>
    private async void transRowsCombo_SelectionChangeCommitted(object sender, EventArgs e)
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
    /// Same pattern as the transactions combo, for the journal row limit.
    /// </summary>
    private async void journalRowsCombo_SelectionChangeCommitted(object sender, EventArgs e)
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

    /// <summary>
    /// Chooses the colour from the view model's Net24h rather than parsing the box's text. Zero
    /// counts as positive.
    /// </summary>
    private void journal24hChangeValue_TextChanged(object sender, EventArgs e)
    {
        journal24hChangeValue.ForeColor = _presenter.WalletViewModel.Net24h < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
    }

    private void journal7dChangeValue_TextChanged(object sender, EventArgs e)
    {
        journal7dChangeValue.ForeColor = _presenter.WalletViewModel.Net7d < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
    }

    private void journal30dChangeValue_TextChanged(object sender, EventArgs e)
    {
        journal30dChangeValue.ForeColor = _presenter.WalletViewModel.Net30d < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
    }

    /// <summary>
    /// Same reload sequence as MarketTransactions, sorted by the journal's Date column.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public List<JournalEntryModel> Journal
    {
        get => _journal;
        set
        {
            journalListView.SuspendLayout();
            _journal = value;
            journalListView.ResetColumnFiltering();
            journalListView.SelectedIndex = -1;
            journalListView.SetObjects(_journal);
            journalListView.Sort(olvJournalDateColumn, SortOrder.Descending);
            journalListView.AutoResizeColumns();
            journalListView.RowHeight = 32;
            journalListView.ResumeLayout();
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tabHost = new TabControlPlus();
        transPage = new TabPage();
        transactionsListView = new FastObjectListView();
        olvTransactionIdColumn = new OLVColumn();
        olvTransDateColumn = new OLVColumn();
        olvQuantityColumn = new OLVColumn();
        olvPriceColumn = new OLVColumn();
        olvItemVolumeColumn = new OLVColumn();
        olvTotalColumn = new OLVColumn();
        olvTypeNameColumn = new OLVColumn();
        olvClientColumn = new OLVColumn();
        olvSecurityColumn = new OLVColumn();
        olvLocationColumn = new OLVColumn();
        olvTransWalletDivisionColumn = new OLVColumn();
        transTopPanel = new Panel();
        transTopLayoutPanel = new TableLayoutPanel();
        transRowsLabel = new Label();
        transRowsCombo = new ComboBox();
        transExpiresLabel = new Label();
        transExpires = new TextBox();
        transSearchBox = new TextBox();
        journalPage = new TabPage();
        journalListView = new FastObjectListView();
        olvJournalIdColumn = new OLVColumn();
        olvJournalDateColumn = new OLVColumn();
        olvTransactionTypeColumn = new OLVColumn();
        olvDescriptionColumn = new OLVColumn();
        olvAmountColumn = new OLVColumn();
        olvBalanceColumn = new OLVColumn();
        olvJournalWalletDivisionColumn = new OLVColumn();
        olvReasonColumn = new OLVColumn();
        olvContextIdColumn = new OLVColumn();
        olvContextTypeColumn = new OLVColumn();
        olvFirstPartyIdColumn = new OLVColumn();
        olvSecondPartyIdColumn = new OLVColumn();
        olvTaxColumn = new OLVColumn();
        olvTaxReceiverIdColumn = new OLVColumn();
        journalTopPanel = new Panel();
        journalTopLayoutPanel = new TableLayoutPanel();
        journalRowsLabel = new Label();
        journalRowsCombo = new ComboBox();
        journalExpiresLabel = new Label();
        journalExpires = new TextBox();
        journalSearchBox = new TextBox();
        topPanel = new Panel();
        topLayoutPanel = new TableLayoutPanel();
        forceEsiCheck = new CheckBox();
        walletSelectLabel = new Label();
        walletSelectCombo = new ComboBox();
        marketRevenueLabel = new Label();
        marketSpendingLabel = new Label();
        walletChangeLabel = new Label();
        sellIncome30dLabel = new Label();
        sellIncome30d = new TextBox();
        sellIncome7dLabel = new Label();
        sellIncome7d = new TextBox();
        sellIncome24hLabel = new Label();
        sellIncome24h = new TextBox();
        buyExpense24hLabel = new Label();
        buyExpense24h = new TextBox();
        buyExpenses30dLabel = new Label();
        buyExpense30d = new TextBox();
        buyExpense7dLabel = new Label();
        buyExpense7d = new TextBox();
        journal30dChangeLabel = new Label();
        journal30dChangeValue = new TextBox();
        journal7dChangeLabel = new Label();
        journal7dChangeValue = new TextBox();
        journal24hChangeLabel = new Label();
        journal24hChangeValue = new TextBox();
        walletExpiresLabel = new Label();
        walletExpires = new TextBox();
        walletLastUpdatedLabel = new Label();
        walletLastUpdated = new TextBox();
        walletUpdateButton = new Button();
        walletBalanceLabel = new Label();
        walletBalanceValue = new TextBox();
        tabHost.SuspendLayout();
        transPage.SuspendLayout();
        ((ISupportInitialize)transactionsListView).BeginInit();
        transTopPanel.SuspendLayout();
        transTopLayoutPanel.SuspendLayout();
        journalPage.SuspendLayout();
        ((ISupportInitialize)journalListView).BeginInit();
        journalTopPanel.SuspendLayout();
        journalTopLayoutPanel.SuspendLayout();
        topPanel.SuspendLayout();
        topLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // tabHost
        // 
        tabHost.ActiveColor = Color.FromArgb(0, 122, 204);
        tabHost.BackTabColor = Color.Empty;
        tabHost.BorderColor = Color.Empty;
        tabHost.ClosingButtonColor = Color.WhiteSmoke;
        tabHost.ClosingMessage = null;
        tabHost.Controls.Add(transPage);
        tabHost.Controls.Add(journalPage);
        tabHost.Dock = DockStyle.Fill;
        tabHost.HeaderColor = Color.FromArgb(45, 45, 48);
        tabHost.HorizontalLineColor = Color.FromArgb(0, 122, 204);
        tabHost.HotColor = Color.Empty;
        tabHost.Location = new Point(0, 96);
        tabHost.Margin = new Padding(2);
        tabHost.Name = "tabHost";
        tabHost.SelectedIndex = 0;
        tabHost.SelectedTextColor = Color.FromArgb(255, 255, 255);
        tabHost.ShowClosingButton = false;
        tabHost.ShowClosingMessage = false;
        tabHost.Size = new Size(1195, 585);
        tabHost.TabIndex = 1;
        tabHost.TextColor = Color.FromArgb(255, 255, 255);
        // 
        // transPage
        // 
        transPage.Controls.Add(transactionsListView);
        transPage.Controls.Add(transTopPanel);
        transPage.Location = new Point(4, 25);
        transPage.Margin = new Padding(2);
        transPage.Name = "transPage";
        transPage.Size = new Size(1187, 556);
        transPage.TabIndex = 0;
        transPage.Text = "Market Transactions";
        // 
        // transactionsListView
        // 
        transactionsListView.AllColumns.Add(olvTransactionIdColumn);
        transactionsListView.AllColumns.Add(olvTransDateColumn);
        transactionsListView.AllColumns.Add(olvQuantityColumn);
        transactionsListView.AllColumns.Add(olvPriceColumn);
        transactionsListView.AllColumns.Add(olvItemVolumeColumn);
        transactionsListView.AllColumns.Add(olvTotalColumn);
        transactionsListView.AllColumns.Add(olvTypeNameColumn);
        transactionsListView.AllColumns.Add(olvClientColumn);
        transactionsListView.AllColumns.Add(olvSecurityColumn);
        transactionsListView.AllColumns.Add(olvLocationColumn);
        transactionsListView.AllColumns.Add(olvTransWalletDivisionColumn);
        transactionsListView.AllowColumnReorder = true;
        transactionsListView.BorderStyle = BorderStyle.None;
        transactionsListView.Columns.AddRange(new ColumnHeader[] { olvTransactionIdColumn, olvTransDateColumn, olvQuantityColumn, olvPriceColumn, olvTotalColumn, olvTypeNameColumn, olvClientColumn, olvSecurityColumn, olvLocationColumn, olvTransWalletDivisionColumn });
        transactionsListView.Dock = DockStyle.Fill;
        transactionsListView.EmptyListMsg = "no market transactions found";
        transactionsListView.FullRowSelect = true;
        transactionsListView.IncludeColumnHeadersInCopy = true;
        transactionsListView.Location = new Point(0, 38);
        transactionsListView.Margin = new Padding(2);
        transactionsListView.Name = "transactionsListView";
        transactionsListView.ShowCommandMenuOnRightClick = true;
        transactionsListView.ShowGroups = false;
        transactionsListView.Size = new Size(1187, 518);
        transactionsListView.Sorting = SortOrder.Ascending;
        transactionsListView.TabIndex = 48;
        transactionsListView.TriggerCellOverEventsWhenOverHeader = false;
        transactionsListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        transactionsListView.UseFilterIndicator = true;
        transactionsListView.UseFiltering = true;
        transactionsListView.UseOverlays = false;
        transactionsListView.View = View.Details;
        transactionsListView.VirtualMode = true;
        // 
        // olvTransactionIdColumn
        // 
        olvTransactionIdColumn.AspectName = "TransactionId";
        olvTransactionIdColumn.MinimumWidth = 50;
        olvTransactionIdColumn.Text = "TransactionId";
        // 
        // olvTransDateColumn
        // 
        olvTransDateColumn.AspectName = "Date";
        olvTransDateColumn.Text = "Date";
        // 
        // olvQuantityColumn
        // 
        olvQuantityColumn.AspectName = "Quantity";
        olvQuantityColumn.MinimumWidth = 50;
        olvQuantityColumn.Text = "Quantity";
        olvQuantityColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvPriceColumn
        // 
        olvPriceColumn.AspectName = "UnitPrice";
        olvPriceColumn.AspectToStringFormat = "{0:#,0.00}";
        olvPriceColumn.Text = "Unit Price";
        olvPriceColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvTotalColumn
        // 
        olvTotalColumn.AspectName = "Total";
        olvTotalColumn.AspectToStringFormat = "{0:#,0.00}";
        olvTotalColumn.Text = "Total";
        olvTotalColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvTypeNameColumn
        // 
        olvTypeNameColumn.AspectName = "TypeName";
        olvTypeNameColumn.MinimumWidth = 50;
        olvTypeNameColumn.Text = "Type";
        // 
        // olvClientColumn
        // 
        olvClientColumn.AspectName = "ClientId";
        olvClientColumn.MinimumWidth = 50;
        olvClientColumn.Text = "Client";
        // 
        // olvSecurityColumn
        // 
        olvSecurityColumn.AspectName = "SecurityGroup";
        olvSecurityColumn.AspectToStringFormat = "{0:0.0}";
        olvSecurityColumn.Hideable = false;
        olvSecurityColumn.MinimumWidth = 60;
        olvSecurityColumn.Text = "Sec";
        olvSecurityColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvLocationColumn
        // 
        olvLocationColumn.AspectName = "Location";
        olvLocationColumn.Text = "Location";
        // 
        // olvTransWalletDivisionColumn
        // 
        olvTransWalletDivisionColumn.AspectName = "Division";
        olvTransWalletDivisionColumn.FillsFreeSpace = true;
        olvTransWalletDivisionColumn.Text = "Wallet";
        // 
        // transTopPanel
        // 
        transTopPanel.AutoSize = true;
        transTopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        transTopPanel.Controls.Add(transTopLayoutPanel);
        transTopPanel.Dock = DockStyle.Top;
        transTopPanel.Location = new Point(0, 0);
        transTopPanel.Margin = new Padding(0);
        transTopPanel.Name = "transTopPanel";
        transTopPanel.Size = new Size(1187, 38);
        transTopPanel.TabIndex = 7;
        // 
        // transTopLayoutPanel
        // 
        transTopLayoutPanel.AutoSize = true;
        transTopLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        transTopLayoutPanel.ColumnCount = 14;
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        transTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        transTopLayoutPanel.Controls.Add(transRowsLabel, 9, 1);
        transTopLayoutPanel.Controls.Add(transRowsCombo, 10, 1);
        transTopLayoutPanel.Controls.Add(transExpiresLabel, 11, 1);
        transTopLayoutPanel.Controls.Add(transExpires, 12, 1);
        transTopLayoutPanel.Controls.Add(transSearchBox, 5, 1);
        transTopLayoutPanel.Dock = DockStyle.Fill;
        transTopLayoutPanel.Location = new Point(0, 0);
        transTopLayoutPanel.Margin = new Padding(2);
        transTopLayoutPanel.Name = "transTopLayoutPanel";
        transTopLayoutPanel.RowCount = 4;
        transTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
        transTopLayoutPanel.RowStyles.Add(new RowStyle());
        transTopLayoutPanel.RowStyles.Add(new RowStyle());
        transTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        transTopLayoutPanel.Size = new Size(1187, 38);
        transTopLayoutPanel.TabIndex = 2;
        // 
        // transRowsLabel
        // 
        transRowsLabel.AutoSize = true;
        transRowsLabel.Dock = DockStyle.Fill;
        transRowsLabel.Location = new Point(778, 10);
        transRowsLabel.Margin = new Padding(1, 0, 1, 0);
        transRowsLabel.Name = "transRowsLabel";
        transRowsLabel.Size = new Size(65, 26);
        transRowsLabel.TabIndex = 71;
        transRowsLabel.Text = "Limit Rows";
        transRowsLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // transRowsCombo
        // 
        transRowsCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        transRowsCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        transRowsCombo.Dock = DockStyle.Fill;
        transRowsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        transRowsCombo.FlatStyle = FlatStyle.Flat;
        transRowsCombo.FormattingEnabled = true;
        transRowsCombo.Location = new Point(845, 12);
        transRowsCombo.Margin = new Padding(1, 2, 1, 1);
        transRowsCombo.Name = "transRowsCombo";
        transRowsCombo.Size = new Size(134, 23);
        transRowsCombo.TabIndex = 72;
        transRowsCombo.SelectionChangeCommitted += transRowsCombo_SelectionChangeCommitted;
        // 
        // transExpiresLabel
        // 
        transExpiresLabel.AutoSize = true;
        transExpiresLabel.Dock = DockStyle.Fill;
        transExpiresLabel.Location = new Point(982, 10);
        transExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        transExpiresLabel.Name = "transExpiresLabel";
        transExpiresLabel.Size = new Size(61, 26);
        transExpiresLabel.TabIndex = 40;
        transExpiresLabel.Text = "Esi Expires";
        transExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // transExpires
        // 
        transExpires.BorderStyle = BorderStyle.FixedSingle;
        transExpires.Dock = DockStyle.Fill;
        transExpires.Location = new Point(1046, 12);
        transExpires.Margin = new Padding(1, 2, 1, 1);
        transExpires.Name = "transExpires";
        transExpires.ReadOnly = true;
        transExpires.Size = new Size(135, 23);
        transExpires.TabIndex = 41;
        transExpires.TextAlign = HorizontalAlignment.Center;
        // 
        // transSearchBox
        // 
        transTopLayoutPanel.SetColumnSpan(transSearchBox, 3);
        transSearchBox.Dock = DockStyle.Fill;
        transSearchBox.Location = new Point(18, 12);
        transSearchBox.Margin = new Padding(13, 2, 1, 1);
        transSearchBox.Name = "transSearchBox";
        transSearchBox.PlaceholderText = "search market transactions";
        transSearchBox.Size = new Size(401, 23);
        transSearchBox.TabIndex = 36;
        // 
        // journalPage
        // 
        journalPage.Controls.Add(journalListView);
        journalPage.Controls.Add(journalTopPanel);
        journalPage.Location = new Point(4, 25);
        journalPage.Margin = new Padding(2);
        journalPage.Name = "journalPage";
        journalPage.Size = new Size(1187, 556);
        journalPage.TabIndex = 1;
        journalPage.Text = "Wallet Journal";
        // 
        // journalListView
        // 
        journalListView.AllColumns.Add(olvJournalIdColumn);
        journalListView.AllColumns.Add(olvJournalDateColumn);
        journalListView.AllColumns.Add(olvTransactionTypeColumn);
        journalListView.AllColumns.Add(olvDescriptionColumn);
        journalListView.AllColumns.Add(olvAmountColumn);
        journalListView.AllColumns.Add(olvBalanceColumn);
        journalListView.AllColumns.Add(olvJournalWalletDivisionColumn);
        journalListView.AllColumns.Add(olvReasonColumn);
        journalListView.AllColumns.Add(olvContextIdColumn);
        journalListView.AllColumns.Add(olvContextTypeColumn);
        journalListView.AllColumns.Add(olvFirstPartyIdColumn);
        journalListView.AllColumns.Add(olvSecondPartyIdColumn);
        journalListView.AllColumns.Add(olvTaxColumn);
        journalListView.AllColumns.Add(olvTaxReceiverIdColumn);
        journalListView.AllowColumnReorder = true;
        journalListView.BorderStyle = BorderStyle.None;
        journalListView.Columns.AddRange(new ColumnHeader[] { olvJournalIdColumn, olvJournalDateColumn, olvTransactionTypeColumn, olvDescriptionColumn, olvAmountColumn, olvBalanceColumn, olvJournalWalletDivisionColumn, olvReasonColumn, olvContextIdColumn, olvContextTypeColumn, olvFirstPartyIdColumn, olvSecondPartyIdColumn, olvTaxColumn, olvTaxReceiverIdColumn });
        journalListView.Dock = DockStyle.Fill;
        journalListView.EmptyListMsg = "no journal entries found";
        journalListView.FullRowSelect = true;
        journalListView.IncludeColumnHeadersInCopy = true;
        journalListView.Location = new Point(0, 38);
        journalListView.Margin = new Padding(2);
        journalListView.Name = "journalListView";
        journalListView.ShowCommandMenuOnRightClick = true;
        journalListView.ShowGroups = false;
        journalListView.Size = new Size(1187, 518);
        journalListView.Sorting = SortOrder.Ascending;
        journalListView.TabIndex = 1;
        journalListView.TriggerCellOverEventsWhenOverHeader = false;
        journalListView.UpdateSpaceFillingColumnsWhenDraggingColumnDivider = false;
        journalListView.UseFilterIndicator = true;
        journalListView.UseFiltering = true;
        journalListView.UseOverlays = false;
        journalListView.View = View.Details;
        journalListView.VirtualMode = true;
        // 
        // olvJournalIdColumn
        // 
        olvJournalIdColumn.AspectName = "JournalId";
        olvJournalIdColumn.MinimumWidth = 50;
        olvJournalIdColumn.Text = "JournalId";
        // 
        // olvJournalDateColumn
        // 
        olvJournalDateColumn.AspectName = "Date";
        olvJournalDateColumn.Text = "Date";
        // 
        // olvTransactionTypeColumn
        // 
        olvTransactionTypeColumn.AspectName = "TransactionType";
        olvTransactionTypeColumn.MinimumWidth = 50;
        olvTransactionTypeColumn.Text = "TransactionType";
        // 
        // olvDescriptionColumn
        // 
        olvDescriptionColumn.AspectName = "Description";
        olvDescriptionColumn.MinimumWidth = 50;
        olvDescriptionColumn.Text = "Description";
        // 
        // olvAmountColumn
        // 
        olvAmountColumn.AspectName = "Amount";
        olvAmountColumn.AspectToStringFormat = "{0:#,0.00}";
        olvAmountColumn.Text = "Amount";
        olvAmountColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvBalanceColumn
        // 
        olvBalanceColumn.AspectName = "Balance";
        olvBalanceColumn.AspectToStringFormat = "{0:#,0.00}";
        olvBalanceColumn.Text = "Balance";
        olvBalanceColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvJournalWalletDivisionColumn
        // 
        olvJournalWalletDivisionColumn.AspectName = "Division";
        olvJournalWalletDivisionColumn.Text = "Wallet";
        // 
        // olvReasonColumn
        // 
        olvReasonColumn.AspectName = "Reason";
        olvReasonColumn.Text = "Reason";
        // 
        // olvContextIdColumn
        // 
        olvContextIdColumn.AspectName = "ContextId";
        olvContextIdColumn.Text = "ContextId";
        // 
        // olvContextTypeColumn
        // 
        olvContextTypeColumn.AspectName = "ContextType";
        olvContextTypeColumn.Text = "ContextType";
        // 
        // olvFirstPartyIdColumn
        // 
        olvFirstPartyIdColumn.AspectName = "FirstPartyId";
        olvFirstPartyIdColumn.Text = "FirstPartyId";
        // 
        // olvSecondPartyIdColumn
        // 
        olvSecondPartyIdColumn.AspectName = "SecondPartyId";
        olvSecondPartyIdColumn.Text = "SecondPartyId";
        // 
        // olvTaxColumn
        // 
        olvTaxColumn.AspectName = "Tax";
        olvTaxColumn.AspectToStringFormat = "{0:#,0.00}";
        olvTaxColumn.Text = "Tax";
        olvTaxColumn.TextAlign = HorizontalAlignment.Right;
        // 
        // olvTaxReceiverIdColumn
        // 
        olvTaxReceiverIdColumn.AspectName = "TaxReceiverId";
        olvTaxReceiverIdColumn.FillsFreeSpace = true;
        olvTaxReceiverIdColumn.Text = "TaxReceiverId";
        // 
        // journalTopPanel
        // 
        journalTopPanel.AutoSize = true;
        journalTopPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        journalTopPanel.Controls.Add(journalTopLayoutPanel);
        journalTopPanel.Dock = DockStyle.Top;
        journalTopPanel.Location = new Point(0, 0);
        journalTopPanel.Margin = new Padding(0);
        journalTopPanel.Name = "journalTopPanel";
        journalTopPanel.Size = new Size(1187, 38);
        journalTopPanel.TabIndex = 7;
        // 
        // journalTopLayoutPanel
        // 
        journalTopLayoutPanel.AutoSize = true;
        journalTopLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        journalTopLayoutPanel.ColumnCount = 14;
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        journalTopLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
        journalTopLayoutPanel.Controls.Add(journalRowsLabel, 9, 1);
        journalTopLayoutPanel.Controls.Add(journalRowsCombo, 10, 1);
        journalTopLayoutPanel.Controls.Add(journalExpiresLabel, 11, 1);
        journalTopLayoutPanel.Controls.Add(journalExpires, 12, 1);
        journalTopLayoutPanel.Controls.Add(journalSearchBox, 1, 1);
        journalTopLayoutPanel.Dock = DockStyle.Fill;
        journalTopLayoutPanel.Location = new Point(0, 0);
        journalTopLayoutPanel.Margin = new Padding(2);
        journalTopLayoutPanel.Name = "journalTopLayoutPanel";
        journalTopLayoutPanel.RowCount = 4;
        journalTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
        journalTopLayoutPanel.RowStyles.Add(new RowStyle());
        journalTopLayoutPanel.RowStyles.Add(new RowStyle());
        journalTopLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        journalTopLayoutPanel.Size = new Size(1187, 38);
        journalTopLayoutPanel.TabIndex = 2;
        // 
        // journalRowsLabel
        // 
        journalRowsLabel.AutoSize = true;
        journalRowsLabel.Dock = DockStyle.Fill;
        journalRowsLabel.Location = new Point(778, 10);
        journalRowsLabel.Margin = new Padding(1, 0, 1, 0);
        journalRowsLabel.Name = "journalRowsLabel";
        journalRowsLabel.Size = new Size(65, 26);
        journalRowsLabel.TabIndex = 73;
        journalRowsLabel.Text = "Limit Rows";
        journalRowsLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // journalRowsCombo
        // 
        journalRowsCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        journalRowsCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        journalRowsCombo.Dock = DockStyle.Fill;
        journalRowsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        journalRowsCombo.FlatStyle = FlatStyle.Flat;
        journalRowsCombo.FormattingEnabled = true;
        journalRowsCombo.Location = new Point(845, 12);
        journalRowsCombo.Margin = new Padding(1, 2, 1, 1);
        journalRowsCombo.Name = "journalRowsCombo";
        journalRowsCombo.Size = new Size(134, 23);
        journalRowsCombo.TabIndex = 74;
        journalRowsCombo.SelectionChangeCommitted += journalRowsCombo_SelectionChangeCommitted;
        // 
        // journalExpiresLabel
        // 
        journalExpiresLabel.AutoSize = true;
        journalExpiresLabel.Dock = DockStyle.Fill;
        journalExpiresLabel.Location = new Point(982, 10);
        journalExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        journalExpiresLabel.Name = "journalExpiresLabel";
        journalExpiresLabel.Size = new Size(61, 26);
        journalExpiresLabel.TabIndex = 40;
        journalExpiresLabel.Text = "Esi Expires";
        journalExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // journalExpires
        // 
        journalExpires.BorderStyle = BorderStyle.FixedSingle;
        journalExpires.Dock = DockStyle.Fill;
        journalExpires.Location = new Point(1046, 12);
        journalExpires.Margin = new Padding(1, 2, 1, 1);
        journalExpires.Name = "journalExpires";
        journalExpires.ReadOnly = true;
        journalExpires.Size = new Size(135, 23);
        journalExpires.TabIndex = 41;
        journalExpires.TextAlign = HorizontalAlignment.Center;
        // 
        // journalSearchBox
        // 
        journalTopLayoutPanel.SetColumnSpan(journalSearchBox, 4);
        journalSearchBox.Dock = DockStyle.Fill;
        journalSearchBox.Location = new Point(18, 12);
        journalSearchBox.Margin = new Padding(13, 2, 1, 1);
        journalSearchBox.MaximumSize = new Size(350, 30);
        journalSearchBox.Name = "journalSearchBox";
        journalSearchBox.PlaceholderText = "search journal";
        journalSearchBox.Size = new Size(350, 23);
        journalSearchBox.TabIndex = 36;
        // 
        // topPanel
        // 
        topPanel.AutoSize = true;
        topPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        topPanel.Controls.Add(topLayoutPanel);
        topPanel.Dock = DockStyle.Top;
        topPanel.Location = new Point(0, 0);
        topPanel.MinimumSize = new Size(0, 80);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(1195, 96);
        topPanel.TabIndex = 52;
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
        topLayoutPanel.Controls.Add(forceEsiCheck, 11, 3);
        topLayoutPanel.Controls.Add(walletSelectLabel, 1, 1);
        topLayoutPanel.Controls.Add(walletSelectCombo, 2, 1);
        topLayoutPanel.Controls.Add(marketRevenueLabel, 7, 0);
        topLayoutPanel.Controls.Add(marketSpendingLabel, 5, 0);
        topLayoutPanel.Controls.Add(walletChangeLabel, 3, 0);
        topLayoutPanel.Controls.Add(sellIncome30dLabel, 7, 3);
        topLayoutPanel.Controls.Add(sellIncome30d, 8, 3);
        topLayoutPanel.Controls.Add(sellIncome7dLabel, 7, 2);
        topLayoutPanel.Controls.Add(sellIncome7d, 8, 2);
        topLayoutPanel.Controls.Add(sellIncome24hLabel, 7, 1);
        topLayoutPanel.Controls.Add(sellIncome24h, 8, 1);
        topLayoutPanel.Controls.Add(buyExpense24hLabel, 5, 1);
        topLayoutPanel.Controls.Add(buyExpense24h, 6, 1);
        topLayoutPanel.Controls.Add(buyExpenses30dLabel, 5, 3);
        topLayoutPanel.Controls.Add(buyExpense30d, 6, 3);
        topLayoutPanel.Controls.Add(buyExpense7dLabel, 5, 2);
        topLayoutPanel.Controls.Add(buyExpense7d, 6, 2);
        topLayoutPanel.Controls.Add(journal30dChangeLabel, 3, 3);
        topLayoutPanel.Controls.Add(journal30dChangeValue, 4, 3);
        topLayoutPanel.Controls.Add(journal7dChangeLabel, 3, 2);
        topLayoutPanel.Controls.Add(journal7dChangeValue, 4, 2);
        topLayoutPanel.Controls.Add(journal24hChangeLabel, 3, 1);
        topLayoutPanel.Controls.Add(journal24hChangeValue, 4, 1);
        topLayoutPanel.Controls.Add(walletExpiresLabel, 11, 2);
        topLayoutPanel.Controls.Add(walletExpires, 12, 2);
        topLayoutPanel.Controls.Add(walletLastUpdatedLabel, 11, 1);
        topLayoutPanel.Controls.Add(walletLastUpdated, 12, 1);
        topLayoutPanel.Controls.Add(walletUpdateButton, 12, 3);
        topLayoutPanel.Controls.Add(walletBalanceLabel, 1, 2);
        topLayoutPanel.Controls.Add(walletBalanceValue, 2, 2);
        topLayoutPanel.Dock = DockStyle.Fill;
        topLayoutPanel.Location = new Point(0, 0);
        topLayoutPanel.Margin = new Padding(2);
        topLayoutPanel.Name = "topLayoutPanel";
        topLayoutPanel.RowCount = 5;
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle());
        topLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 2F));
        topLayoutPanel.Size = new Size(1195, 96);
        topLayoutPanel.TabIndex = 49;
        // 
        // forceEsiCheck
        // 
        forceEsiCheck.AutoSize = true;
        forceEsiCheck.CheckAlign = ContentAlignment.MiddleRight;
        forceEsiCheck.Dock = DockStyle.Fill;
        forceEsiCheck.FlatStyle = FlatStyle.Flat;
        forceEsiCheck.Location = new Point(951, 67);
        forceEsiCheck.Margin = new Padding(0, 0, 5, 0);
        forceEsiCheck.Name = "forceEsiCheck";
        forceEsiCheck.Size = new Size(97, 27);
        forceEsiCheck.TabIndex = 71;
        forceEsiCheck.Text = "Force Esi Sync";
        forceEsiCheck.TextAlign = ContentAlignment.MiddleRight;
        forceEsiCheck.UseVisualStyleBackColor = true;
        // 
        // walletSelectLabel
        // 
        walletSelectLabel.AutoSize = true;
        walletSelectLabel.Dock = DockStyle.Fill;
        walletSelectLabel.Location = new Point(6, 15);
        walletSelectLabel.Margin = new Padding(1, 0, 1, 0);
        walletSelectLabel.Name = "walletSelectLabel";
        walletSelectLabel.Size = new Size(58, 26);
        walletSelectLabel.TabIndex = 69;
        walletSelectLabel.Text = "Summary";
        walletSelectLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // walletSelectCombo
        // 
        walletSelectCombo.AutoCompleteMode = AutoCompleteMode.Suggest;
        walletSelectCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
        walletSelectCombo.Dock = DockStyle.Fill;
        walletSelectCombo.DropDownStyle = ComboBoxStyle.DropDownList;
        walletSelectCombo.FlatStyle = FlatStyle.Flat;
        walletSelectCombo.FormattingEnabled = true;
        walletSelectCombo.Location = new Point(66, 17);
        walletSelectCombo.Margin = new Padding(1, 2, 1, 1);
        walletSelectCombo.Name = "walletSelectCombo";
        walletSelectCombo.Size = new Size(134, 23);
        walletSelectCombo.TabIndex = 70;
        // 
        // marketRevenueLabel
        // 
        marketRevenueLabel.AutoSize = true;
        topLayoutPanel.SetColumnSpan(marketRevenueLabel, 2);
        marketRevenueLabel.Dock = DockStyle.Fill;
        marketRevenueLabel.Location = new Point(585, 0);
        marketRevenueLabel.Margin = new Padding(0);
        marketRevenueLabel.Name = "marketRevenueLabel";
        marketRevenueLabel.Size = new Size(192, 15);
        marketRevenueLabel.TabIndex = 68;
        marketRevenueLabel.Text = "Market Revenue";
        marketRevenueLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // marketSpendingLabel
        // 
        marketSpendingLabel.AutoSize = true;
        topLayoutPanel.SetColumnSpan(marketSpendingLabel, 2);
        marketSpendingLabel.Dock = DockStyle.Fill;
        marketSpendingLabel.Location = new Point(393, 0);
        marketSpendingLabel.Margin = new Padding(0);
        marketSpendingLabel.Name = "marketSpendingLabel";
        marketSpendingLabel.Size = new Size(192, 15);
        marketSpendingLabel.TabIndex = 67;
        marketSpendingLabel.Text = "Market Spending";
        marketSpendingLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // walletChangeLabel
        // 
        walletChangeLabel.AutoSize = true;
        topLayoutPanel.SetColumnSpan(walletChangeLabel, 2);
        walletChangeLabel.Dock = DockStyle.Fill;
        walletChangeLabel.Location = new Point(201, 0);
        walletChangeLabel.Margin = new Padding(0);
        walletChangeLabel.Name = "walletChangeLabel";
        walletChangeLabel.Size = new Size(192, 15);
        walletChangeLabel.TabIndex = 66;
        walletChangeLabel.Text = "Net Wallet Movements";
        walletChangeLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // sellIncome30dLabel
        // 
        sellIncome30dLabel.AutoSize = true;
        sellIncome30dLabel.Dock = DockStyle.Fill;
        sellIncome30dLabel.Location = new Point(587, 67);
        sellIncome30dLabel.Margin = new Padding(2, 0, 2, 0);
        sellIncome30dLabel.Name = "sellIncome30dLabel";
        sellIncome30dLabel.Size = new Size(52, 27);
        sellIncome30dLabel.TabIndex = 64;
        sellIncome30dLabel.Text = "30 days";
        sellIncome30dLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // sellIncome30d
        // 
        sellIncome30d.BorderStyle = BorderStyle.FixedSingle;
        sellIncome30d.Dock = DockStyle.Fill;
        sellIncome30d.Location = new Point(642, 69);
        sellIncome30d.Margin = new Padding(1, 2, 1, 1);
        sellIncome30d.Name = "sellIncome30d";
        sellIncome30d.ReadOnly = true;
        sellIncome30d.Size = new Size(134, 23);
        sellIncome30d.TabIndex = 65;
        sellIncome30d.TextAlign = HorizontalAlignment.Right;
        // 
        // sellIncome7dLabel
        // 
        sellIncome7dLabel.AutoSize = true;
        sellIncome7dLabel.Dock = DockStyle.Fill;
        sellIncome7dLabel.Location = new Point(587, 41);
        sellIncome7dLabel.Margin = new Padding(2, 0, 2, 0);
        sellIncome7dLabel.Name = "sellIncome7dLabel";
        sellIncome7dLabel.Size = new Size(52, 26);
        sellIncome7dLabel.TabIndex = 62;
        sellIncome7dLabel.Text = "7 days";
        sellIncome7dLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // sellIncome7d
        // 
        sellIncome7d.BorderStyle = BorderStyle.FixedSingle;
        sellIncome7d.Dock = DockStyle.Fill;
        sellIncome7d.Location = new Point(642, 43);
        sellIncome7d.Margin = new Padding(1, 2, 1, 1);
        sellIncome7d.Name = "sellIncome7d";
        sellIncome7d.ReadOnly = true;
        sellIncome7d.Size = new Size(134, 23);
        sellIncome7d.TabIndex = 63;
        sellIncome7d.TextAlign = HorizontalAlignment.Right;
        // 
        // sellIncome24hLabel
        // 
        sellIncome24hLabel.AutoSize = true;
        sellIncome24hLabel.Dock = DockStyle.Fill;
        sellIncome24hLabel.Location = new Point(587, 15);
        sellIncome24hLabel.Margin = new Padding(2, 0, 2, 0);
        sellIncome24hLabel.Name = "sellIncome24hLabel";
        sellIncome24hLabel.Size = new Size(52, 26);
        sellIncome24hLabel.TabIndex = 60;
        sellIncome24hLabel.Text = "24 hours";
        sellIncome24hLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // sellIncome24h
        // 
        sellIncome24h.BorderStyle = BorderStyle.FixedSingle;
        sellIncome24h.Dock = DockStyle.Fill;
        sellIncome24h.Location = new Point(642, 17);
        sellIncome24h.Margin = new Padding(1, 2, 1, 1);
        sellIncome24h.Name = "sellIncome24h";
        sellIncome24h.ReadOnly = true;
        sellIncome24h.Size = new Size(134, 23);
        sellIncome24h.TabIndex = 61;
        sellIncome24h.TextAlign = HorizontalAlignment.Right;
        // 
        // buyExpense24hLabel
        // 
        buyExpense24hLabel.AutoSize = true;
        buyExpense24hLabel.Dock = DockStyle.Fill;
        buyExpense24hLabel.Location = new Point(395, 15);
        buyExpense24hLabel.Margin = new Padding(2, 0, 2, 0);
        buyExpense24hLabel.Name = "buyExpense24hLabel";
        buyExpense24hLabel.Size = new Size(52, 26);
        buyExpense24hLabel.TabIndex = 58;
        buyExpense24hLabel.Text = "24 hours";
        buyExpense24hLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // buyExpense24h
        // 
        buyExpense24h.BorderStyle = BorderStyle.FixedSingle;
        buyExpense24h.Dock = DockStyle.Fill;
        buyExpense24h.Location = new Point(450, 17);
        buyExpense24h.Margin = new Padding(1, 2, 1, 1);
        buyExpense24h.Name = "buyExpense24h";
        buyExpense24h.ReadOnly = true;
        buyExpense24h.Size = new Size(134, 23);
        buyExpense24h.TabIndex = 59;
        buyExpense24h.TextAlign = HorizontalAlignment.Right;
        // 
        // buyExpenses30dLabel
        // 
        buyExpenses30dLabel.AutoSize = true;
        buyExpenses30dLabel.Dock = DockStyle.Fill;
        buyExpenses30dLabel.Location = new Point(395, 67);
        buyExpenses30dLabel.Margin = new Padding(2, 0, 2, 0);
        buyExpenses30dLabel.Name = "buyExpenses30dLabel";
        buyExpenses30dLabel.Size = new Size(52, 27);
        buyExpenses30dLabel.TabIndex = 56;
        buyExpenses30dLabel.Text = "30 days";
        buyExpenses30dLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // buyExpense30d
        // 
        buyExpense30d.BorderStyle = BorderStyle.FixedSingle;
        buyExpense30d.Dock = DockStyle.Fill;
        buyExpense30d.Location = new Point(450, 69);
        buyExpense30d.Margin = new Padding(1, 2, 1, 1);
        buyExpense30d.Name = "buyExpense30d";
        buyExpense30d.ReadOnly = true;
        buyExpense30d.Size = new Size(134, 23);
        buyExpense30d.TabIndex = 57;
        buyExpense30d.TextAlign = HorizontalAlignment.Right;
        // 
        // buyExpense7dLabel
        // 
        buyExpense7dLabel.AutoSize = true;
        buyExpense7dLabel.Dock = DockStyle.Fill;
        buyExpense7dLabel.Location = new Point(395, 41);
        buyExpense7dLabel.Margin = new Padding(2, 0, 2, 0);
        buyExpense7dLabel.Name = "buyExpense7dLabel";
        buyExpense7dLabel.Size = new Size(52, 26);
        buyExpense7dLabel.TabIndex = 54;
        buyExpense7dLabel.Text = "7 days";
        buyExpense7dLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // buyExpense7d
        // 
        buyExpense7d.BorderStyle = BorderStyle.FixedSingle;
        buyExpense7d.Dock = DockStyle.Fill;
        buyExpense7d.Location = new Point(450, 43);
        buyExpense7d.Margin = new Padding(1, 2, 1, 1);
        buyExpense7d.Name = "buyExpense7d";
        buyExpense7d.ReadOnly = true;
        buyExpense7d.Size = new Size(134, 23);
        buyExpense7d.TabIndex = 55;
        buyExpense7d.TextAlign = HorizontalAlignment.Right;
        // 
        // journal30dChangeLabel
        // 
        journal30dChangeLabel.AutoSize = true;
        journal30dChangeLabel.Dock = DockStyle.Fill;
        journal30dChangeLabel.Location = new Point(203, 67);
        journal30dChangeLabel.Margin = new Padding(2, 0, 2, 0);
        journal30dChangeLabel.Name = "journal30dChangeLabel";
        journal30dChangeLabel.Size = new Size(52, 27);
        journal30dChangeLabel.TabIndex = 52;
        journal30dChangeLabel.Text = "30 days";
        journal30dChangeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // journal30dChangeValue
        // 
        journal30dChangeValue.BorderStyle = BorderStyle.FixedSingle;
        journal30dChangeValue.Dock = DockStyle.Fill;
        journal30dChangeValue.Location = new Point(258, 69);
        journal30dChangeValue.Margin = new Padding(1, 2, 1, 1);
        journal30dChangeValue.Name = "journal30dChangeValue";
        journal30dChangeValue.ReadOnly = true;
        journal30dChangeValue.Size = new Size(134, 23);
        journal30dChangeValue.TabIndex = 53;
        journal30dChangeValue.TextAlign = HorizontalAlignment.Right;
        journal30dChangeValue.TextChanged += journal30dChangeValue_TextChanged;
        // 
        // journal7dChangeLabel
        // 
        journal7dChangeLabel.AutoSize = true;
        journal7dChangeLabel.Dock = DockStyle.Fill;
        journal7dChangeLabel.Location = new Point(203, 41);
        journal7dChangeLabel.Margin = new Padding(2, 0, 2, 0);
        journal7dChangeLabel.Name = "journal7dChangeLabel";
        journal7dChangeLabel.Size = new Size(52, 26);
        journal7dChangeLabel.TabIndex = 50;
        journal7dChangeLabel.Text = "7 days";
        journal7dChangeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // journal7dChangeValue
        // 
        journal7dChangeValue.BorderStyle = BorderStyle.FixedSingle;
        journal7dChangeValue.Dock = DockStyle.Fill;
        journal7dChangeValue.Location = new Point(258, 43);
        journal7dChangeValue.Margin = new Padding(1, 2, 1, 1);
        journal7dChangeValue.Name = "journal7dChangeValue";
        journal7dChangeValue.ReadOnly = true;
        journal7dChangeValue.Size = new Size(134, 23);
        journal7dChangeValue.TabIndex = 51;
        journal7dChangeValue.TextAlign = HorizontalAlignment.Right;
        journal7dChangeValue.TextChanged += journal7dChangeValue_TextChanged;
        // 
        // journal24hChangeLabel
        // 
        journal24hChangeLabel.AutoSize = true;
        journal24hChangeLabel.Dock = DockStyle.Fill;
        journal24hChangeLabel.Location = new Point(203, 15);
        journal24hChangeLabel.Margin = new Padding(2, 0, 2, 0);
        journal24hChangeLabel.Name = "journal24hChangeLabel";
        journal24hChangeLabel.Size = new Size(52, 26);
        journal24hChangeLabel.TabIndex = 48;
        journal24hChangeLabel.Text = "24 hours";
        journal24hChangeLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // journal24hChangeValue
        // 
        journal24hChangeValue.BorderStyle = BorderStyle.FixedSingle;
        journal24hChangeValue.Dock = DockStyle.Fill;
        journal24hChangeValue.Location = new Point(258, 17);
        journal24hChangeValue.Margin = new Padding(1, 2, 1, 1);
        journal24hChangeValue.Name = "journal24hChangeValue";
        journal24hChangeValue.ReadOnly = true;
        journal24hChangeValue.Size = new Size(134, 23);
        journal24hChangeValue.TabIndex = 49;
        journal24hChangeValue.TextAlign = HorizontalAlignment.Right;
        journal24hChangeValue.TextChanged += journal24hChangeValue_TextChanged;
        // 
        // walletExpiresLabel
        // 
        walletExpiresLabel.AutoSize = true;
        walletExpiresLabel.Dock = DockStyle.Fill;
        walletExpiresLabel.Location = new Point(953, 41);
        walletExpiresLabel.Margin = new Padding(2, 0, 2, 0);
        walletExpiresLabel.Name = "walletExpiresLabel";
        walletExpiresLabel.Size = new Size(98, 26);
        walletExpiresLabel.TabIndex = 45;
        walletExpiresLabel.Text = "Esi Expires";
        walletExpiresLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // walletExpires
        // 
        walletExpires.BorderStyle = BorderStyle.FixedSingle;
        walletExpires.Dock = DockStyle.Fill;
        walletExpires.Location = new Point(1054, 43);
        walletExpires.Margin = new Padding(1, 2, 1, 1);
        walletExpires.Name = "walletExpires";
        walletExpires.ReadOnly = true;
        walletExpires.Size = new Size(135, 23);
        walletExpires.TabIndex = 46;
        walletExpires.TextAlign = HorizontalAlignment.Center;
        // 
        // walletLastUpdatedLabel
        // 
        walletLastUpdatedLabel.AutoSize = true;
        walletLastUpdatedLabel.Dock = DockStyle.Fill;
        walletLastUpdatedLabel.Location = new Point(953, 15);
        walletLastUpdatedLabel.Margin = new Padding(2, 0, 2, 0);
        walletLastUpdatedLabel.Name = "walletLastUpdatedLabel";
        walletLastUpdatedLabel.Size = new Size(98, 26);
        walletLastUpdatedLabel.TabIndex = 43;
        walletLastUpdatedLabel.Text = "Last Updated";
        walletLastUpdatedLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // walletLastUpdated
        // 
        walletLastUpdated.BorderStyle = BorderStyle.FixedSingle;
        walletLastUpdated.Dock = DockStyle.Fill;
        walletLastUpdated.Location = new Point(1054, 17);
        walletLastUpdated.Margin = new Padding(1, 2, 1, 1);
        walletLastUpdated.Name = "walletLastUpdated";
        walletLastUpdated.ReadOnly = true;
        walletLastUpdated.Size = new Size(135, 23);
        walletLastUpdated.TabIndex = 44;
        walletLastUpdated.TextAlign = HorizontalAlignment.Center;
        // 
        // walletUpdateButton
        // 
        walletUpdateButton.AutoSize = true;
        walletUpdateButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        walletUpdateButton.Dock = DockStyle.Fill;
        walletUpdateButton.Location = new Point(1054, 68);
        walletUpdateButton.Margin = new Padding(1);
        walletUpdateButton.MaximumSize = new Size(140, 30);
        walletUpdateButton.Name = "walletUpdateButton";
        walletUpdateButton.Size = new Size(135, 25);
        walletUpdateButton.TabIndex = 42;
        walletUpdateButton.Text = "Update Wallet";
        walletUpdateButton.UseVisualStyleBackColor = true;
        walletUpdateButton.Click += walletUpdateButton_Click_1;
        // 
        // walletBalanceLabel
        // 
        walletBalanceLabel.AutoSize = true;
        walletBalanceLabel.Dock = DockStyle.Fill;
        walletBalanceLabel.Location = new Point(7, 41);
        walletBalanceLabel.Margin = new Padding(2, 0, 2, 0);
        walletBalanceLabel.Name = "walletBalanceLabel";
        walletBalanceLabel.Size = new Size(56, 26);
        walletBalanceLabel.TabIndex = 20;
        walletBalanceLabel.Text = "Balance";
        walletBalanceLabel.TextAlign = ContentAlignment.MiddleRight;
        // 
        // walletBalanceValue
        // 
        walletBalanceValue.BorderStyle = BorderStyle.FixedSingle;
        walletBalanceValue.Dock = DockStyle.Fill;
        walletBalanceValue.Location = new Point(66, 43);
        walletBalanceValue.Margin = new Padding(1, 2, 1, 1);
        walletBalanceValue.Name = "walletBalanceValue";
        walletBalanceValue.ReadOnly = true;
        walletBalanceValue.Size = new Size(134, 23);
        walletBalanceValue.TabIndex = 21;
        walletBalanceValue.TextAlign = HorizontalAlignment.Right;
        // 
        // CorpWalletsPane
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(1195, 681);
        CloseButton = false;
        CloseButtonVisible = false;
        Controls.Add(tabHost);
        Controls.Add(topPanel);
        Margin = new Padding(2);
        Name = "CorpWalletsPane";
        Text = "Corporate Wallets";
        tabHost.ResumeLayout(false);
        transPage.ResumeLayout(false);
        transPage.PerformLayout();
        ((ISupportInitialize)transactionsListView).EndInit();
        transTopPanel.ResumeLayout(false);
        transTopPanel.PerformLayout();
        transTopLayoutPanel.ResumeLayout(false);
        transTopLayoutPanel.PerformLayout();
        journalPage.ResumeLayout(false);
        journalPage.PerformLayout();
        ((ISupportInitialize)journalListView).EndInit();
        journalTopPanel.ResumeLayout(false);
        journalTopPanel.PerformLayout();
        journalTopLayoutPanel.ResumeLayout(false);
        journalTopLayoutPanel.PerformLayout();
        topPanel.ResumeLayout(false);
        topPanel.PerformLayout();
        topLayoutPanel.ResumeLayout(false);
        topLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
