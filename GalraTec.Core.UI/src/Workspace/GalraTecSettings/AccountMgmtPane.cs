/*
 * Account management dock pane. At construction it binds the presenter's view model to the status
 * header and the incentive program flags. Each tab's controls are bound only the first time that
 * tab is selected. The view model pushes lists and flags into the pane's public properties, which
 * reload the object list views or show and hide controls. User actions call async presenter
 * methods. Most button handlers disable their button, await the presenter, and on an EsiException
 * show a retry dialog, looping while the user picks Retry.
 */
using BrightIdeasSoftware;

using GalraTec.Core.Models;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;

using EsiSharp;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

public partial class AccountMgmtPane : DockContent {
	/// <summary>
	/// Set only by the internal constructor. Every handler and every lazy tab binding calls through
	/// it, so it stays null when only the private constructor runs.
	/// </summary>
	private AccountMgmtPresenter _presenter;
	/// <summary>
	/// Backing list for ShoppingList, assigned through the view model binding on the purchase tab.
	/// </summary>
	private List<SubscriptionModel> _shoppingList;
	private List<SubscriptionModel> _activeSubs;
	private List<AccountEntryModel> _history;
	private List<CharacterItem> _characters;
	private bool _enableDiscount;
	private bool _codeValid;
	private bool _enableIncentiveProgram;
	private bool _programLocked;
	/// <summary>
	/// Tabs whose bindings are already made. TabHost_Selected adds each page here so that no page
	/// is bound twice.
	/// </summary>
	private HashSet<TabPage> _tabInitialized = new();

	/// <summary>
	/// Builds the designer controls only. The presenter constructor chains to it with this().
	/// </summary>
	private AccountMgmtPane() {
		InitializeComponent();
	}
	internal AccountMgmtPane(AccountMgmtPresenter presenter) : this() {
		_presenter = presenter;

		// Returns an index into the list's SmallImageList: 1 when Check is true, 0 when false, and
		// null (no image) when Check has no value. For example, a row with Check = false shows
		// image 0.
		activeAutoRenewColumn.ImageGetter = rowObject => rowObject is SubscriptionModel subscription && subscription.Check.HasValue
			? (object)(subscription.Check.Value ? 1 : 0)
			: null;

		// The add-to-cart cells reuse the same checked and unchecked images as auto-renew.
		purchaseAddToCartColumn.ImageGetter = activeAutoRenewColumn.ImageGetter;

		// Maps the subscription type to an image key. Types not listed, and rows that are not a
		// SubscriptionModel, get no image.
		activeSubNameColumn.ImageGetter = rowObject => rowObject is SubscriptionModel subscription
			? subscription.SubscriptionType switch {
				PurchasableSubscriptionType.TrialTier => "trial",
				PurchasableSubscriptionType.IndustryTier => "industry",
				PurchasableSubscriptionType.StationTrader => "stationtrader",
				PurchasableSubscriptionType.DayTrader => "daytrader",
				PurchasableSubscriptionType.Total => "total",
				_ => null
			}
			: null;

		purchaseSubNameColumn.ImageGetter = activeSubNameColumn.ImageGetter;

		// Styling is applied before any binding, so bound values are drawn on controls that are
		// already styled.
		SetStyle(StyleManager.Get.CurrentStyleTable);

		// Only the header is bound here. Tab pages are bound later in TabHost_Selected.
		BindModel(presenter.ViewModel);

		historyListView.FormatCell += HistoryListView_FormatCell;
		// FormatCell is raised only once UseCellFormatEvents is true.
		historyListView.UseCellFormatEvents = true;
		tabHost.Selected += TabHost_Selected;

		// The designer already selects index 0, which is managePage. Clearing the selection first
		// makes the next assignment a real change, so Selected fires and the manage page gets
		// bound. This only works because the handler was attached above.
		tabHost.SelectedTab = null;
		tabHost.SelectedTab = managePage;
		activeSubsListView.CellClick += ActiveSubsListView_CellClick;
		purchaseListView.CellClick += PurchaseListView_CellClick;

		purchaseListView.FormatRow += PurchaseListView_FormatRow;
	}

	/// <summary>
	/// Locked subscriptions are drawn gray. Other rows keep the default colour.
	/// </summary>
	private void PurchaseListView_FormatRow(object sender, FormatRowEventArgs e) {
		if (e.Model is not SubscriptionModel subscription) return;

		if (subscription.Locked) {
			e.Item.ForeColor = Color.Gray;
		}
	}

	private async void PurchaseListView_CellClick(object sender, CellClickEventArgs e) {
		// A second click of a double click is ignored, so a fast double click does not toggle the
		// row back.
		if (e.ClickCount > 1) return;

		if (e.Model is not SubscriptionModel model) return;

		if (e.Column == purchaseAddToCartColumn) {
			// Rows with no Check value show no checkbox image and cannot be toggled. The method
			// returns here without setting Handled.
			if (!model.Check.HasValue) return;

			// Redraw is suspended across the await, so the list is not repainted until the whole
			// cart list has been refreshed.
			purchaseListView.BeginUpdate();
			await _presenter.ToggleAddToCart(model);

			// Refreshes every object in the shopping list, not only the clicked row.
			purchaseListView.RefreshObjects(_shoppingList);

			purchaseListView.EndUpdate();
		}
		// Any single click on a subscription row is marked handled, whichever column was clicked.
		e.Handled = true;
	}

	private async void ActiveSubsListView_CellClick(object sender, CellClickEventArgs e) {
		if (e.ClickCount > 1) return;

		if (e.Model is not SubscriptionModel model) return;

		if (e.Column == activeAutoRenewColumn) {
			if (!model.Check.HasValue) return;

			activeSubsListView.BeginUpdate();
			await _presenter.ToggleAutoRenew(model);

			// Only the clicked row is redrawn, because the toggle is per subscription.
			activeSubsListView.RefreshObject(model);

			activeSubsListView.EndUpdate();
		}
		e.Handled = true;
	}

	private void HistoryListView_FormatCell(object sender, FormatCellEventArgs e) {
		// Only the amount column is coloured. A negative amount such as -500 gets NegativeeNumber;
		// zero and positive amounts get PositiveNumber.
		if (e.Column != histAmountColumn || e.Model is not AccountEntryModel entry) return;
		e.SubItem.ForeColor = entry.Amount < 0 ? StyleManager.CurrentStyle.NegativeeNumber : StyleManager.CurrentStyle.PositiveNumber;
	}

	private void TabHost_Selected(object sender, TabControlEventArgs e) {
		// Only the first selection of a page binds it. Later selections return here.
		if (_tabInitialized.Contains(e.TabPage)) {
			return;
		}
		_tabInitialized.Add(e.TabPage);

		if (e.TabPage == managePage) {
			BindManagementPage(_presenter.ViewModel);
		}

		if (e.TabPage == topupPage) {
			BindTopUpPage(_presenter.ViewModel);
		}

		if (e.TabPage == purchasePage) {
			BindPurchasePage(_presenter.ViewModel);
		}

		if (e.TabPage == charactersPage) {
			BindCharactersPage(_presenter.ViewModel);
		}

		if (e.TabPage == accountHistoryPage) {
			BindAccountHistoryPage(_presenter.ViewModel);
		}

		if (e.TabPage == programPage) {
			BindIncentiveProgramPage(_presenter.ViewModel);
		}
	}

	private void BindPurchasePage(AccountMgmtViewModel vm) {
		// Sets the header image key on the add-to-cart column.
		purchaseAddToCartColumn.HeaderImageKey = "pencil";

		purchaseListView.Bind("SmallImageList", vm, "ImageList", true);
		// Binding to the pane's own ShoppingList property routes the view model's list into the
		// setter, which reloads purchaseListView.
		this.Bind("ShoppingList", vm, "ShoppingList", true);

		this.Bind("EnableDiscountSection", vm, "EnableDiscountSection");
		this.Bind("DiscountCodeValid", vm, "DiscountCodeValid");
		purchaseButton.Bind("Enabled", vm, "PurchaseButtonEnabled");
		discountCodeValue.Bind("Text", vm, "DiscountCode", false, null, null, true);
	}

	/// <summary>
	/// On assignment the setter resets the list view: it scrolls to the top and clears the
	/// selection, then clears objects and filters, loads the new list and autosizes the columns.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<SubscriptionModel> ShoppingList {
		get {
			return _shoppingList;
		}
		set {
			if (ReferenceEquals(_activeSubs, value)) return;

			_shoppingList = value;

			purchaseListView.SuspendLayout();

			// EnsureVisible(0) needs at least one item, so this step is skipped for an empty list.
			if (purchaseListView.Items.Count > 0) {
				purchaseListView.SelectedIndex = -1;
				purchaseListView.EnsureVisible(0);
			}

			purchaseListView.ClearObjects();
			purchaseListView.ResetColumnFiltering();
			purchaseListView.SelectedIndex = -1;
			purchaseListView.SetObjects(value);

			purchaseListView.AutoResizeColumns();

			purchaseListView.ResumeLayout();
		}
	}

	private void BindManagementPage(AccountMgmtViewModel vm) {

		//	bind to the viewmodel

		activeAutoRenewColumn.HeaderImageKey = "pencil";
		activeSubsListView.Bind("EmptyListMsg", vm, "ActiveSubsListsMsg", true);
		activeSubsListView.Bind("SmallImageList", vm, "ImageList", true);
		this.Bind("ActiveSubs", vm, "ActiveSubscriptions", true);



		//	Notify of expiry reminders
		reminderEnableCheck.Bind("Checked", vm, "ExpiryNotification", false, null, null, true);
		// Keeps the days bar and its label enabled only while reminders are checked.
		reminderEnableCheck.CheckedChanged += ReminderEnableCheck_CheckedChanged;

		//	days ahead
		reminderDaysBar.Bind("Value", vm, "ExpiryDaysAhead");
		// Mirrors the bar's value into the label. The designer limits the bar to 1 through 30,
		// with 7 as the starting value.
		reminderDaysBar.ValueChanged += ReminderDaysBar_ValueChanged;

		// Save and Cancel are bound to the same view model flag, so they are always enabled
		// together.
		manageSaveButton.Bind("Enabled", vm, "EnableAutoRenewButtons");
		manageCancelButton.Bind("Enabled", vm, "EnableAutoRenewButtons");
	}

	private void ReminderDaysBar_ValueChanged(object sender, EventArgs e) {
		reminderDaysValue.Text = reminderDaysBar.Value.ToString();
	}

	private void ReminderEnableCheck_CheckedChanged(object sender, EventArgs e) {
		bool isEnabled = reminderEnableCheck.Checked;
		reminderDaysBar.Enabled = isEnabled;
		reminderDaysValue.Enabled = isEnabled;
	}

	/// <summary>
	/// Same reload steps as ShoppingList. The new list is also sorted by expiry date, earliest
	/// first.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<SubscriptionModel> ActiveSubs {
		get {
			return _activeSubs;
		}
		set {
			if (ReferenceEquals(_activeSubs, value)) return;

			_activeSubs = value;


			activeSubsListView.SuspendLayout();

			if (activeSubsListView.Items.Count > 0) {
				activeSubsListView.SelectedIndex = -1;
				activeSubsListView.EnsureVisible(0);
			}

			activeSubsListView.ClearObjects();
			activeSubsListView.ResetColumnFiltering();
			activeSubsListView.SelectedIndex = -1;
			activeSubsListView.SetObjects(value);

			activeSubsListView.Sort(activeExpiresColumn, SortOrder.Ascending);
			activeSubsListView.AutoResizeColumns();

			activeSubsListView.ResumeLayout();
		}
	}


	private void BindIncentiveProgramPage(AccountMgmtViewModel vm) {
		// Display and value members are set before the data source is bound. The combo then shows
		// character names, and SelectedValue holds the CharacterId.
		programCharCombo.DisplayMember = nameof(UserCharacter.Name);
		programCharCombo.ValueMember = nameof(UserCharacter.CharacterId);

		programCharCombo.Bind("DataSource", vm, "CharacterList");
		// SelectedValue is bound with BindCombo rather than Bind.
		programCharCombo.BindCombo("SelectedValue", vm, "ProgramCharacter");

		programCodeValue.Bind("Text", vm, "ProgramCode");
		programStatusValue.Bind("Text", vm, "ProgramStatus");
	}

	private void BindAccountHistoryPage(AccountMgmtViewModel vm) {
		historyListView.Bind("EmptyListMsg", vm, "AccountListsMsg", true);
		this.Bind("AccountHistory", vm, "AccountEntries", true);
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<AccountEntryModel> AccountHistory {
		get {
			return _history;
		}
		// Unlike ActiveSubs, there is no same-instance check, so every assignment reloads the
		// list.
		set {
			historyListView.SuspendLayout();

			_history = value;

			historyListView.ResetColumnFiltering();
			historyListView.SelectedIndex = -1;
			historyListView.SetObjects(value);

			// Sorts newest Id first. The Id column is not among the visible columns, but it still
			// supplies the sort key.
			historyListView.Sort(histIdColumn, SortOrder.Descending);
			historyListView.AutoResizeColumns();

			historyListView.ResumeLayout();
		}
	}

	private void BindCharactersPage(AccountMgmtViewModel vm) {
		// The name renderer is installed before any data arrives.
		SetupNameColumn();
		//Bind image
		toonsListView.Bind("SmallImageList", vm, "PortraitList", true);

		toonsListView.Bind("EmptyListMsg", vm, "EmptyCharListMsg");
		this.Bind("CharacterList", vm, "CharacterList", true);

		// Subscribed once, because tab binding runs only once per page.
		vm.CharacterChanged += Vm_CharacterChanged;
	}

	private void Vm_CharacterChanged(CharacterItem item) {
		// The event may be raised off the UI thread. In that case the call is marshalled through
		// Invoke and this invocation returns.
		if(toonsListView.InvokeRequired) {
			toonsListView.Invoke(Vm_CharacterChanged, [item]);
			return;
		}

		toonsListView.RefreshObject(item);
	}

	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public List<CharacterItem> CharacterList {
		get {
			return _characters;
		}
		set {
			toonsListView.SuspendLayout();

			_characters = value;

			toonsListView.ResetColumnFiltering();
			toonsListView.SelectedIndex = -1;
			toonsListView.SetObjects(value);

			// Ordered by the hidden DisplayOrder column rather than by any visible column.
			toonsListView.Sort(toonsSortColumn, SortOrder.Ascending);
			toonsListView.AutoResizeColumns();

			toonsListView.ResumeLayout();
		}
	}

	private void BindTopUpPage(AccountMgmtViewModel vm) {
		manRedeemStatusValue.Bind("Text", vm, "RedeemStatus");
	}

	/// <summary>
	/// Shows or hides all five discount controls together.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool EnableDiscountSection {
		get { return _enableDiscount; }
		set {
			_enableDiscount = value;
			discountSection.Visible = _enableDiscount;
			discountInfoBox.Visible = _enableDiscount;
			discountCodeLabel.Visible = _enableDiscount;
			discountCodeValue.Visible = _enableDiscount;
			discountCodeValidateButton.Visible = _enableDiscount;
		}
	}
	/// <summary>
	/// Acts only when the value changes. It asks the presenter to update the cart, then inserts the
	/// discount column when the code is valid and removes it otherwise.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool DiscountCodeValid {
		get { return _codeValid; }
		set {
			if (_codeValid != value) {
				_codeValid = value;
				_presenter.UpdateShoppingCart();
				if (_codeValid && !purchaseListView.Columns.Contains(purchaseDiscountColumn)) {
					// Index 3 places the discount column after Name, Period and Price, just before
					// Add To Cart.
					purchaseListView.Columns.Insert(3, purchaseDiscountColumn);
				}
				else {
					purchaseListView.Columns.Remove(purchaseDiscountColumn);
				}
				purchaseListView.AutoResizeColumns();
			}
		}
	}

	/// <summary>
	/// The name cell shows the character name as a bold title, with the Corporation aspect drawn
	/// beneath it in a smaller silver font.
	/// </summary>
	private void SetupNameColumn() {
		toonsNameColumn.CellPadding = new Rectangle(4, 2, 4, 2);

		MyOwnRenderer titleDescriptionRenderer = new() {
			DescriptionAspectName = "Corporation",
			TitleFont = new Font("Tahoma", 9.0f, FontStyle.Bold),
			TitleColor = Color.FromArgb(255, 0, 140, 255),
			CanWrap = false,
			DescriptionFont = new Font("Tahoma", 8f),
			DescriptionColor = Color.Silver,
			ImageTextSpace = 8,
			TitleDescriptionSpace = 1,
			UseGdiTextRendering = true,
			CellVerticalAlignment = StringAlignment.Center

		};

		toonsNameColumn.Renderer = titleDescriptionRenderer;
	}

	/// <summary>
	/// Styles are grouped by the area they belong to: header, then each tab.
	/// </summary>
	private void SetStyle(StyleTable style) {
		BackColor = style.PaneBackColor;
		//	status table
		style.Label(statusLabel);
		style.Field(statusValue);
		style.Label(balanceLabel);
		style.Field(balanceValue);
		style.Label(expiresLabel);
		style.Label(pendingLabel);

		style.Label(accountCreatedLabel);
		style.Field(accountCreated);

		style.Label(lastModifiedLabel);
		style.Field(lastModified);
		style.Button(refreshButton);

		//	manage table
		style.Panel(managePanel);
		style.RegionTitle(reminderSection);
		style.Field(reminderInfoBox);
		style.Label(reminderEnableLabel);
		style.Checkbox(reminderEnableCheck);
		style.Label(reminderDaysLabel);
		style.TrackBar(reminderDaysBar);
		style.Field(reminderDaysValue);

		style.Button(manageSaveButton);
		style.Button(manageCancelButton);

		style.RegionTitle(activeSubsSection);
		style.Field(activeSubsInfoBox);
		style.ObjectListViewStyle(activeSubsListView);

		//	topUp table
		style.Panel(topupTableLayoutPanel);
		style.RegionTitle(topUpSection);
		style.Field(topUpInfoBox);
		style.Button(openGalraTecCorpButton);
		style.RegionTitle(redeemSection);
		style.Field(redeemInfoBox);
		style.Button(manLookupClaimsButton);
		style.Label(manSearchStatus);
		style.Field(manRedeemStatusValue);

		//	purchase table
		style.Panel(purchasePanel);
		style.RegionTitle(discountSection);
		style.Field(discountInfoBox);
		style.Label(discountCodeLabel);
		style.Field(discountCodeValue);
		style.Button(discountCodeValidateButton);

		//	character purchases
		style.RegionTitle(purchaseSection);
		style.Field(purchaseInfoBox);
		style.ObjectListViewStyle(purchaseListView);
		style.Button(purchaseButton);

		//	account history
		style.ObjectListViewStyle(historyListView);
		//	character settings
		style.ObjectListViewStyle(toonsListView);
		style.SetToolStripStyle(selectCharacterContextMenu);

		style.Panel(programPanel);
		style.Field(programInfoBox);
		style.RegionTitle(programSection);
		style.Label(programStatusLabel);
		style.Field(programStatusValue);
		style.Button(programUpdateStatusButton);
		style.Label(programCodeLabel);
		style.InputField(programCodeValue);
		style.Label(programCharLabel);
		style.Combo(programCharCombo);
		style.Button(programSubmitButton);

		style.TabHost(tabHost);
	}

	/// <summary>
	/// The header and the incentive program flags are bound at construction, because they affect
	/// the pane before any tab is opened.
	/// </summary>
	private void BindModel(AccountMgmtViewModel vm) {
		//	subscription status
		statusValue.Bind("Text", vm, "SubscriptionStatus");
		balanceValue.Bind("Text", vm, "AccountBalance", true, "#,0");

		expiresLabel.Bind("Text", vm, "SubscriptionExpires");
		pendingLabel.Bind("Text", vm, "PendingBilling");
		accountCreated.Bind("Text", vm, "AccountCreated");
		lastModified.Bind("Text", vm, "LastModified");

		this.Bind("EnableIncentiveProgram", vm, "EnableIncentiveProgram");
		this.Bind("ProgramLocked", vm, "ProgramLocked");
	}

	/// <summary>
	/// The Contains check prevents adding the page twice. A page re-added this way goes to the end
	/// of the tab list.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool EnableIncentiveProgram {
		get => _enableIncentiveProgram;
		set {
			_enableIncentiveProgram = value;

			if (_enableIncentiveProgram) {
				if (!tabHost.TabPages.Contains(programPage)) {
					tabHost.TabPages.Add(programPage);
				}
			}
			else {
				tabHost.TabPages.Remove(programPage);
			}
		}
	}

	/// <summary>
	/// Locked shows the application as submitted: the character and code cannot be changed, Submit
	/// is hidden, and Update Status is shown. Unlocked reverses all of these.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool ProgramLocked {
		get => _programLocked;
		set {
			_programLocked = value;
			programCharCombo.Enabled = !_programLocked;
			programCodeValue.ReadOnly = _programLocked;
			programSubmitButton.Visible = !_programLocked;
			programSubmitButton.Enabled = !_programLocked;
			programUpdateStatusButton.Visible = _programLocked;
		}
	}
	/// <summary>
	/// The finally block runs on every pass, including before a retry, so the button is re-enabled
	/// and then disabled again at the top of the loop. Exceptions other than EsiException leave
	/// through the finally block.
	/// </summary>
	private async void manLookupClaimsButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				manLookupClaimsButton.Enabled = false;
				await _presenter.LookupClaims();
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				manLookupClaimsButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// The menu is rebuilt on every click from the current character list. Show does not wait for a
	/// choice, so the button is re-enabled right away.
	/// </summary>
	private void openGalraTecCorpButton_Click(object sender, EventArgs e) {
		openGalraTecCorpButton.Enabled = false;

		selectCharacterContextMenu.Items.Clear();

		// The label's spaces reserve width only. The Paint handler draws the heading text over
		// them.
		ToolStripLabel lbl = new("                ");
		selectCharacterContextMenu.Items.Add(lbl);
		lbl.Paint += (t, pe) => {

			Brush brush = Brushes.DeepSkyBlue;
			pe.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			pe.Graphics.DrawString("Open For", GalraTec.Core.UI.Style.StyleManager.CurrentStyle.LabelFont, brush, pe.ClipRectangle.Location);
		};
		ToolStripSeparator sep = new();
		lbl.Margin = new Padding(0, 10, 0, 10);
		selectCharacterContextMenu.Items.Add(sep);
		//	set char options
		foreach (CharacterItem i in _presenter.ViewModel.CharacterList) {
			// Each item carries its UserCharacter in Tag, which CharacterSelctorClick reads back.
			ToolStripMenuItem x = new(i.Name, null, CharacterSelctorClick) {
				Tag = i.UserCharacter
			};
			selectCharacterContextMenu.Items.Add(x);
		}
		//	show the ctx menu
		System.Drawing.Point mouse = Control.MousePosition;
		selectCharacterContextMenu.Show(mouse);

		openGalraTecCorpButton.Enabled = true;
	}

	private async void CharacterSelctorClick(object sender, EventArgs e) {
		while (true) {
			try {
				openGalraTecCorpButton.Enabled = false;
				// The sender is the menu item built in openGalraTecCorpButton_Click, whose Tag
				// holds the chosen character.
				UserCharacter c = (sender as ToolStripMenuItem).Tag as UserCharacter;

				await _presenter.OpenGalraTecCorpWindow(c);
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				openGalraTecCorpButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// There is no finally block. After a successful purchase the button stays disabled here. A
	/// declined retry or any other exception re-enables it, and non-ESI exceptions are swallowed.
	/// </summary>
	private async void PurachaseButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				purchaseButton.Enabled = false;
				await _presenter.PurchaseSubscription();
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				else {
					purchaseButton.Enabled = true;
				}
			}
			catch (Exception) {
				purchaseButton.Enabled = true;
			}
			// Reached after success or after re-enabling on failure. Only a Retry choice skips
			// this break.
			break;
		}
	}

	private async void DiscountCodeButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				discountCodeValidateButton.Enabled = false;
				await _presenter.ValidateDiscountCode();
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				discountCodeValidateButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Needed because the tooltip is owner drawn. WordBreak wraps multi-line tooltip text.
	/// </summary>
	private void toolTip_Draw(object sender, DrawToolTipEventArgs e) {
		e.DrawBackground();
		e.DrawBorder();
		e.DrawText(TextFormatFlags.WordBreak);
	}

	private async void ProgramSubmitButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				programSubmitButton.Enabled = false;
				await _presenter.SubmitProgramApplication();
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				//	don't re-enable button if the program is locked and application is submitted
				programSubmitButton.Enabled = !_presenter.ViewModel.ProgramLocked;
			}
		}
	}

	private async void ProgramUpdateStatusButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				programUpdateStatusButton.Enabled = false;
				await _presenter.UpdateApplicationStatus();
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				programUpdateStatusButton.Enabled = true;
			}
		}
	}

	private async void RefreshButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				refreshButton.Enabled = false;
				await _presenter.UpdateAccountData();
				break;
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				if (result == DialogResult.Retry) {
					continue;
				}
				break;
			}
			finally {
				refreshButton.Enabled = true;
			}
		}
	}

	/// <summary>
	/// After a successful save both buttons stay disabled here. An ESI error re-enables them before
	/// the retry choice is made.
	/// </summary>
	private async void ManageSaveButton_ClickAsync(object sender, EventArgs e) {
		while (true) {
			try {
				manageSaveButton.Enabled = false;
				manageCancelButton.Enabled = false;
				await _presenter.SaveAutorenewChanges();
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				manageSaveButton.Enabled = true;
				manageCancelButton.Enabled = true;
				if (result == DialogResult.Retry) {
					continue;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Same flow as the save handler, but it calls the presenter's cancel method.
	/// </summary>
	private async void ManageCancelButton_Click(object sender, EventArgs e) {
		while (true) {
			try {
				manageSaveButton.Enabled = false;
				manageCancelButton.Enabled = false;
				await _presenter.CancelAutorenewChanges();
			}
			catch (EsiException esiex) {
				DialogResult result = EsiErrorUiHelper.RetryMessageBox(this, esiex);
				manageSaveButton.Enabled = true;
				manageCancelButton.Enabled = true;
				if (result == DialogResult.Retry) {
					continue;
				}
			}
			break;
		}
	}
}
