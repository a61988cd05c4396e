/*
 * Drives an account management screen: it fills a view model with the account balance,
 * subscription state, active subscriptions, a purchase list, transaction history, registered
 * characters and incentive program status, and it runs the user's actions against the account
 * manager. RefreshView is the central path. It reads the transaction list once and passes it to
 * the private Refresh methods, then awaits the character and incentive refreshes in turn. The
 * action methods (purchase, discount validation, program application, auto-renew and cart toggles)
 * change the same ViewModel and then refresh all or part of it. All state goes through the
 * ViewModel property and the shared AppState singleton.
 */
using System.ComponentModel;

using GalraTec.Core.Config;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Server;
using GalraTec.Core.UI.Workspace.Shared;

using EsiSharp;

using GalraTec.Core.Subscription;

using Microsoft.VisualBasic.Logging;
using System.Net;
using GalraTec.Core;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

internal class AccountMgmtPresenter
{
	private const int GalraTecCorpId = 98779245;

	internal AccountMgmtViewModel ViewModel { get; set; } = new AccountMgmtViewModel();

	/// <summary>
	/// Reads the "accountMgmt" pane settings, optionally presets the auto-renew flags, and then
	/// starts a refresh that is not awaited. RefreshView later reassigns AutoRenewIndustry from the
	/// account cookie.
	/// </summary>
	public AccountMgmtPresenter()
	{
		GalraTecConfigSection paneSettings = ConfigManager.GetPaneSettings("accountMgmt");
		if (paneSettings.Settings["autoRenew"].GetValueOrDefault(false))
		{
			ViewModel.AutomaticRenewal = false;
			ViewModel.AutoRenewIndustry = true;
		}

		// Fire-and-forget, so the constructor returns at once and the view model fills in
		// asynchronously.
		RefreshView().FireAndForget();
	}

	/// <summary>
	/// Rebuilds every section of the view. The three awaited steps at the end run in order, because
	/// RefreshCharacterLastUpdated walks the CharacterList that RefreshCharacterPage assigns.
	/// </summary>
	public async Task RefreshView()
	{
		// Awaiting a real delay with ConfigureAwait(false) makes the rest of the method run on a
		// thread-pool thread instead of the caller's context.
		await Task.Delay(1).ConfigureAwait(false);
		ViewModel.EmptyCharListMsg = "loading...";
		AccountMgr accountMgr = AppState.Get.AccountMgr;
		
		AccountMgmtViewModel viewModel = ViewModel;
		viewModel.AccountCreated = accountMgr.AccountInfo?.Account.CreatedAt;
		viewModel.LastModified = accountMgr.AccountInfo?.Account.ModifiedAt;
		// The auto-renew flags must be set before the loop below, which reads them back through
		// ViewModel to build each subscription row.
		viewModel.AutoRenewIndustry = accountMgr.Cookie.IsAutoRenew(SubscriptionTypes.Industry);
		viewModel.AutoRenewStationTrader = accountMgr.Cookie.IsAutoRenew(SubscriptionTypes.StationTrader);
		viewModel.AutoRenewRegionalDayTrader = accountMgr.Cookie.IsAutoRenew(SubscriptionTypes.RegionalDayTrader);

		List<AccountEntryModel> transactions = accountMgr.GetAccountTransactions();
		RefreshAccountHeader(transactions);

		DateTime utcNow = DateTime.UtcNow;
		// Keeps only entries whose ValidUntil is still in the future. An entry with a null
		// ValidUntil compares false and is dropped, so ValidUntil.Value below always has a value.
		List<AccountEntryModel> source = transactions.FindAll((AccountEntryModel x) => x.ValidUntil > utcNow);
		List<SubscriptionModel> list = new List<SubscriptionModel>();
		foreach (AccountEntryModel subEntry in source)
		{
			PurchasableSubscriptionType purchasableSubscriptionType = subEntry.TransactionTypeId.AsPurchasableSubscription();
			if (purchasableSubscriptionType == PurchasableSubscriptionType.None)
			{
				continue;
			}

			string subName = purchasableSubscriptionType switch
			{
				PurchasableSubscriptionType.FreeTrial => "Free Trial (30-days)",
				PurchasableSubscriptionType.Industry => "Industry (30-days)",
				PurchasableSubscriptionType.StationTrader => "Station Trader (30-days)",
				PurchasableSubscriptionType.RegionalDayTrader => "Regional Day-Trader (30-days)",
			};

			// Free trials have no auto-renew, so their Check stays null.
			bool? isAutoRenewer = purchasableSubscriptionType switch
			{
				PurchasableSubscriptionType.Industry => ViewModel.AutoRenewIndustry,
				PurchasableSubscriptionType.StationTrader => ViewModel.AutoRenewStationTrader,
				PurchasableSubscriptionType.RegionalDayTrader => ViewModel.AutoRenewRegionalDayTrader,
				_ => null
			};
			SubscriptionModel model = new SubscriptionModel
			{
				SubscriptionType = purchasableSubscriptionType,
				Name = subName,
				Expires = subEntry.ValidUntil.Value,
				Check = isAutoRenewer
			};

			// The price switch has no default arm, but it is reached only when isAutoRenewer is
			// true, which happens only for the three paid types. Industry and Station Trader cost
			// 200,000,000 and Regional Day-Trader costs 1,000,000,000.
			if (isAutoRenewer == true)
			{
				model.NextBilling = model.Expires;
				model.Amount = (model.SubscriptionType switch
				{
					PurchasableSubscriptionType.Industry
					or PurchasableSubscriptionType.StationTrader => 200000000,
					PurchasableSubscriptionType.RegionalDayTrader => 1000000000,
				});
			}
			list.Add(model);
		}
		ViewModel.ActiveSubscriptions = list;

		RefreshPurchasePage(transactions);

		RefreshTransactionHistory(transactions);

		await RefreshCharacterPage().ConfigureAwait(false);

		await RefreshIncentiveProgramAsync().ConfigureAwait(false);

		await RefreshCharacterLastUpdated().ConfigureAwait(false);
	}

	/// <summary>
	/// Builds the purchase list in a fixed order: the three paid subscription rows, an empty spacer
	/// row, and then a total row. Other methods rely on that last row being the total.
	/// </summary>
	private void RefreshPurchasePage(List<AccountEntryModel> transactions)
	{
		int _1M = 200000000;
		int _10M = 1000000000;

		DateTime utcNow = DateTime.UtcNow;
		List<AccountEntryModel> validSubs = transactions.FindAll(x => x.ValidUntil > utcNow);

		// Collects the distinct subscription types that are currently valid. Duplicates collapse,
		// so two valid Industry entries count once.
		var current = new HashSet<PurchasableSubscriptionType>();
		foreach (AccountEntryModel add in validSubs)
		{
			current.Add(add.TransactionTypeId.AsPurchasableSubscription());
		}

		// The free trial is dropped only when another type is also present. An account with only a
		// trial keeps it in the set.
		if (current.Count > 1)
		{
			current.Remove(PurchasableSubscriptionType.FreeTrial);
		}

		List<SubscriptionModel> data = new();

		var active = current.Contains(PurchasableSubscriptionType.Industry);
		// An active row is locked and gets a null Check, so it cannot be toggled into the cart. An
		// inactive row starts unchecked (false).
		data.Add(new SubscriptionModel { SubscriptionType = PurchasableSubscriptionType.Industry, Name = "Industry" + (active ? " (active)" : string.Empty), Period = "30 days", Price = _1M, Check = active ? null : false, Discount = 0, Locked = active });

		active = current.Contains(PurchasableSubscriptionType.StationTrader);
		data.Add(new SubscriptionModel { SubscriptionType = PurchasableSubscriptionType.StationTrader, Name = "Station Trader" + (active ? " (active)" : string.Empty), Period = "30 days", Price = _1M, Check = active ? null : false, Discount = 0, Locked = active });

		active = current.Contains(PurchasableSubscriptionType.RegionalDayTrader);
		data.Add(new SubscriptionModel { SubscriptionType = PurchasableSubscriptionType.RegionalDayTrader, Name = "Regional Day-Trader" + (active ? " (active)" : string.Empty), Period = "30 days", Price = _10M, Check = active ? null : false, Discount = 0, Locked = active });

		data.Add(new SubscriptionModel());
		data.Add(new SubscriptionModel { SubscriptionType = PurchasableSubscriptionType.Total, Name = "Shopping Cart Total", Amount = 0 });

		ViewModel.ShoppingList = data;
	}

	/// <summary>
	/// Shows the incentive program only when the account cookie has the recruitment feature. It
	/// then asks the account manager for the current application status.
	/// </summary>
	private async Task RefreshIncentiveProgramAsync()
	{
		ViewModel.EnableIncentiveProgram = AppState.Get.AccountMgr.Cookie.HasFeature(FeatureSet.RecruitmentFeature);
		if (ViewModel.EnableIncentiveProgram)
		{
			DatabaseLogic databaseLogic = AppState.Get.DB;
			try
			{
				var incentiveprgStatus = await AppState.Get.AccountMgr.GetIncentiveProgramStatusAsync().ConfigureAwait(false);
				ViewModel.ProgramStatus = incentiveprgStatus.Status switch
				{
					IncentiveCodeStatus.PENDING => "Application Submitted.",
					IncentiveCodeStatus.CHAR_NO_DEPOSIT => "No Deposits Registered from the Associated Character",
					IncentiveCodeStatus.ACTIVE => "Application approved. Discount Code activated.",
					IncentiveCodeStatus.SUSPENDED => "Account suspended",
					_ => $"Unknown status '{incentiveprgStatus}'. Please contact application administrator.",
				};
				// Only a pending or active application locks the program inputs. Every other
				// status leaves them editable.
				ViewModel.ProgramLocked = incentiveprgStatus.Status switch
				{
					IncentiveCodeStatus.PENDING => true,
					IncentiveCodeStatus.ACTIVE => true,
					_ => false,
				};

				ViewModel.ProgramCharacter = incentiveprgStatus.AssociatedCharId;
				ViewModel.ProgramCode = incentiveprgStatus.Code;
			}
			catch (ApiException ae) when (ae.StatusCode == HttpStatusCode.NotFound)
			{
				// A 404 means no application exists yet. The fields are reset so that the user can
				// register.
				ViewModel.ProgramStatus = "Open for registration";
				ViewModel.ProgramLocked = false;
				ViewModel.ProgramCharacter = 0;
			}
			catch (Exception)
			{
				// Any other failure changes only the status text. Lock, character and code keep
				// their previous values.
				ViewModel.ProgramStatus = "Error retrieving program status";
			}
		}
	}

	/// <summary>
	/// Works out the program state from locally stored entity versions instead of the server. It is
	/// enabled once any transaction has an amount of -200,000,000 or lower.
	/// </summary>
	private void RefreshIncentiveProgram(List<AccountEntryModel> transactions)
	{
		foreach (AccountEntryModel subEntry in transactions)
		{
			if (subEntry.Amount <= -2e8)
			{
				ViewModel.EnableIncentiveProgram = true;
				break;
			}
		}
		if (ViewModel.EnableIncentiveProgram)
		{
			DatabaseLogic databaseLogic = AppState.Get.DB;
			string progStatusStr = databaseLogic.GetEntityVersion(GuruVersionType.AccountIncentiveProgram);
			// Null or whitespace becomes an empty string, so it maps to "Application Not
			// Submitted".
			if (string.IsNullOrWhiteSpace(progStatusStr))
			{
				progStatusStr = string.Empty;
			}
			ViewModel.ProgramStatus = progStatusStr switch
			{
				"" => "Application Not Submitted",
				"SUBMITTED" => "Application Submitted.",
				"CODE_TAKEN" => "Discount Code taken by another user",
				"CHAR_NO_DEPOSIT" => "No Deposits Registered from the Associated Character",
				"ACTIVE" => "Application approved. Discount Code activated.",
				_ => "Unknown status '" + progStatusStr + "'. Please contact application administrator.",
			};
			ViewModel.ProgramLocked = progStatusStr switch
			{
				"ACTIVE" => true,
				"SUBMITTED" => true,
				_ => false,
			};
			string text = databaseLogic.GetEntityVersion(GuruVersionType.AccountAssociatedCharId);
			// The associated character is set only when the stored text parses as an int.
			// Otherwise the previous ProgramCharacter stays.
			if (!string.IsNullOrWhiteSpace(text) && int.TryParse(text, out var result))
			{
				ViewModel.ProgramCharacter = result;
			}
			string entityVersion = databaseLogic.GetEntityVersion(GuruVersionType.AccountProgramCode);
			ViewModel.ProgramCode = entityVersion;
		}
	}

	/// <summary>
	/// Labels each transaction in place and then hands the same list to the view. A positive amount
	/// is a deposit; zero or negative is a purchase.
	/// </summary>
	private void RefreshTransactionHistory(List<AccountEntryModel> transactions)
	{
		foreach (AccountEntryModel transaction in transactions)
		{
			transaction.TransactionType = ((!(transaction.Amount > 0.0)) ? "Purchase" : "Deposit");
			// A transaction type without a case gets a null description.
			transaction.Description = transaction.TransactionTypeId switch
			{
				AccountTransactionType.FreeTrial => "30 day Free Trial",
				AccountTransactionType.MigratedSubscription => "Migrated from v1 subscription key",
				AccountTransactionType.DepositClaim => "Deposit claim redeemed",
				AccountTransactionType.GiftVoucher => "Gift Voucher redeemed",
				AccountTransactionType.Recruitment => "Recruitment bonus",
				AccountTransactionType.PurchasedIndustry => "Purchased a 30-day Industry Subscription",
				AccountTransactionType.AutoRenewedIndustry => "Automatic 30-day Industry Subscription renewal",
				AccountTransactionType.PurchasedIndustryDiscount => "Purchased a 30-day Industry Subscription (20% discount)",
				AccountTransactionType.PurchasedStationTrader => "Purchased a 30-day Station Trader Subscription",
				AccountTransactionType.AutoRenewedStationTrader => "Automatic 30-day Station Trader Subscription renewal",
				AccountTransactionType.PurchasedStationTraderDiscount => "Purchased a 30-day Station Trader Subscription (20% discount)",
				AccountTransactionType.PurchasedRegionalDayTrader => "Purchased a 30-day Regional Day-Trader Subscription",
				AccountTransactionType.AutorenewedRegionalDayTrader => "Automatic 30-day Regional Day-Trader Subscription renewal",
				AccountTransactionType.PurchasedRegionalDayTraderDiscount => "Purchased a 30-day Regional Day-Trader Subscription (20% discount)",
				AccountTransactionType.DirectDeposit => "Direct Deposit",
				AccountTransactionType.Refund => "Player Refund",
				_ => null,
			};
		}
		ViewModel.AccountEntries = transactions;
	}

	/// <summary>
	/// Sets the balance, subscription status, pending billing text and expiry text in the header.
	/// It can mark the whole app as expired.
	/// </summary>
	private void RefreshAccountHeader(List<AccountEntryModel> transactions)
	{
		AccountMgr accountMgr = AppState.Get.AccountMgr;
		ViewModel.EnableDiscountSection = accountMgr.Cookie.HasFeature(FeatureSet.Discounts);

		DateTime utcNow = DateTime.UtcNow;
		if (accountMgr.Status == AccountStatus.OfflineMode)
		{
			var remaining = accountMgr.Cookie.SubscriptionExpiresAt - utcNow;
			ViewModel.SubscriptionStatus = remaining.TotalDays > 0d ? "Offline Mode" : "Expired";
			ViewModel.AccountBalance = null;
		}
		// The balance starts from the account info and is replaced by the first transaction's
		// running balance when that is higher or when account info has none. If both are null, it
		// stays null.
		ViewModel.AccountBalance = (double?)accountMgr.AccountInfo?.Account.Balance;
		double? value2 = transactions.FirstOrDefault()?.Balance;
		if (!ViewModel.AccountBalance.HasValue || ViewModel.AccountBalance < value2)
		{
			ViewModel.AccountBalance = value2;
		}

		if (accountMgr.Cookie.HasSub(SubscriptionTypes.Expired))
		{
			ViewModel.SubscriptionStatus = "Expired";
			ViewModel.SubscriptionExpires = null;
			// Besides the view text, this switches the app-wide state to expired.
			AppState.Get.SetExpired();
		}
		else
		{
			// Expiry is projected as now plus the remaining days reported by the account manager.
			var remainingDays = accountMgr.GetDaysUntilSubExpires();
			var subExpDate = utcNow.AddDays(remainingDays);
			List<AccountEntryModel> list = transactions.FindAll(x => x.ValidUntil > utcNow).OrderBy(x => x.ValidUntil).ToList();
			// Takes the first non-positive entry in list order. The header shows trial text only
			// if that entry is the free trial.
			AccountEntryModel accountEntryModel = transactions.Find(x => x.Amount <= 0);
			if (accountEntryModel != null && accountEntryModel.TransactionTypeId == AccountTransactionType.FreeTrial)
			{
				ViewModel.SubscriptionStatus = ((accountEntryModel.ValidUntil > utcNow) ? "Free Trial" : " Trial Expired");
			}
			else if (list.Count > 0)
			{
				DateTime value = list.First().ValidUntil.Value;
				// Counts calendar days between the earliest valid expiry and today. For example,
				// expiry on the 10th at 23:00 and now on the 8th at 01:00 gives 2.
				int value3 = (value.Date - utcNow.Date).Days;
				ViewModel.PendingBilling = $"next automatic renewal billing in {value3} days";
				ViewModel.SubscriptionStatus = "Active";
			}

			var subExpiresDays = -1;
			if (subExpDate > utcNow)
			{
				// Rounds whole days with midpoints away from zero, so 2.5 days left shows as 3.
				// When no time is left, subExpiresDays stays -1 and the expiry text becomes null.
				subExpiresDays = (int)Math.Round((subExpDate - utcNow).TotalDays, 0, MidpointRounding.AwayFromZero);
			}
			else
			{
				AppState.Get.SetExpired();
			}
			ViewModel.SubscriptionExpires = subExpiresDays < 0 ? null : $"expires in {subExpiresDays} days";
		}
	}

	/// <summary>
	/// Loads each registered character and awaits its character, corporation and portrait lookups
	/// one after another. It then sorts the items with CharacterItem's own ordering.
	/// </summary>
	private async Task RefreshCharacterPage()
	{
		BusinessLogic businessLogic = AppState.Get.Business;
		List<GalraTec.Core.Models.UserCharacter> userCharacters = businessLogic.GetUserCharacters();
		List<CharacterItem> characters = new List<CharacterItem>();
		ImageList portraitList = ViewModel.PortraitList;
		
		foreach (GalraTec.Core.Models.UserCharacter uc in userCharacters)
		{
			EsiSharp.Character resChar = await businessLogic.GetCharacter(uc.CharacterId).ConfigureAwait(false);
			Corporation corp = await businessLogic.GetCorporation(resChar.CorporationId).ConfigureAwait(false);
			Image charPortrait = await businessLogic.GetPortrait(uc.CharacterId).ConfigureAwait(false);
			// Portraits are keyed by character name, and CharacterItem.Portrait stores that same
			// name so the view can find the image.
			ViewModel.PortraitList.Images.Add(uc.Name, charPortrait);
			ViewModel.PortraitList.Images.IndexOfKey(uc.CharacterId.ToString());
			CharacterItem characterItem = new CharacterItem
			{
				CharacterId = uc.CharacterId,
				Name = uc.Name,
				Corporation = corp.Name,
				CorporationId = resChar.CorporationId,
				DisplayOrder = uc.DisplayOrder,
				Portrait = uc.Name,
				UserCharacter = uc
			};
			characters.Add(characterItem);
		}
		characters.Sort();
		ViewModel.CharacterList = characters;
		// Replaces the "loading..." text set at the start of RefreshView once the list has been
		// assigned.
		ViewModel.EmptyCharListMsg = "no characters found";
	}

	/// <summary>
	/// Fills in the last-modified dates for each character and its corporation from the database,
	/// then asks the view model to redraw that row.
	/// </summary>
	private async Task RefreshCharacterLastUpdated()
	{
		await Task.Delay(1).ConfigureAwait(false);
		foreach (CharacterItem character in ViewModel.CharacterList)
		{

			character.CharacterUpdated = AppState.Get.DB.GetLastModifiedDateFor(character.CharacterId);
			character.CorpUpdated = AppState.Get.DB.GetLastModifiedDateFor(character.CorporationId);
			ViewModel.RefreshCharacter(character);
		}
	}

	internal async Task LookupClaims()
	{
	}

	/// <summary>
	/// Clears the static EsiClient.LicenseException around the call that opens the in-game window
	/// for the corporation, then puts the previous value back afterwards.
	/// </summary>
	internal async Task OpenGalraTecCorpWindow(GalraTec.Core.Models.UserCharacter uc)
	{
		BusinessLogic businessLogic = AppState.Get.Business;
		Exception licenceException = EsiClient.LicenseException;
		EsiClient.LicenseException = null;
		await businessLogic.OpenInGameInformationWindow(98779245, uc).ConfigureAwait(false);
		EsiClient.LicenseException = licenceException;
	}

	/// <summary>
	/// Buys every row whose Check is true. Locked active rows (null Check) and unchecked rows are
	/// left out.
	/// </summary>
	internal async Task PurchaseSubscription()
	{

		List<SubscriptionModel> shoppingList = ViewModel.ShoppingList.FindAll((SubscriptionModel x) => x.Check == true);
		if (shoppingList.Count == 0)
		{
			AppState.Get.App.ShowMessagebox("Purchase Subscription", "Shopping Cart is empty", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}
		// The last list row is the total row built by RefreshPurchasePage, whose Amount
		// UpdateShoppingCart keeps current.
		SubscriptionModel subscriptionModel = ViewModel.ShoppingList.Last();
		double? accountBalance = ViewModel.AccountBalance;
		// If the balance is null the lifted comparison is false, so the purchase goes ahead.
		if (accountBalance < (double)subscriptionModel.Amount)
		{
			AppState.Get.App.ShowMessagebox("Not enough funds", "Your account do not have enough funds to cover the selected subscriptions\n\nPlease top up your account.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}

		var subsToBuy = shoppingList.Select(x => x.SubscriptionType).ToList();
		// The discount code is sent only after ValidateDiscountCode has marked it valid.
		var discountCode = ViewModel.DiscountCodeValid ? ViewModel.DiscountCode : null;

		try
		{
			await AppState.Get.AccountMgr.PurchaseSubscriptionsAsync(subsToBuy, discountCode).ConfigureAwait(false);
			// The view is refreshed before the success message, so it already shows the new
			// subscriptions.
			await RefreshView().ConfigureAwait(false);
			AppState.Get.Logger?.Info("Purchasing subscription(s)", new { SubsToBuy = subsToBuy, DiscountCode = discountCode });
			string text = string.Join(", ", subsToBuy);
			AppState.Get.App.ShowMessagebox("Subscription Purchase", "Successfully purchased the following subscription(s):\n" + text, GalraTecMessageBox.IconType.Information, DialogResult.OK);
		}
		catch (ApiException ex)
		{
			AppState.Get.Logger?.Error("Error purchasing discounted subscription", ex, new { SubsToBuy = subsToBuy, DiscountCode = discountCode });
			AppState.Get.App.ShowMessagebox("Subscription Purchase Error", ex.Message, GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
			return;
		}
		catch (Exception ex2)
		{
			AppState.Get.Logger?.Error("Error purchasing discounted subscription", ex2, new { SubsToBuy = subsToBuy, DiscountCode = discountCode });
			AppState.Get.App.ShowMessagebox("Subscription Service Unavailable", "The GalraTec Subscription Service is unavailable at the moment.\nPlease try again later", GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
			return;
		}

		// Reached only on success, because each catch returns. It clears the workspace and updates
		// the licence text for the new subscriptions.
		AppState.Get.WorkspaceMgr.Clear();
		AppState.Get.MainPresenter.SetLicenseText();
	}

	/// <summary>
	/// Checks run in order: discount feature, first non-positive transaction being the free trial,
	/// a non-blank code, then the server check. Only a server confirmation sets DiscountCodeValid.
	/// </summary>
	internal async Task ValidateDiscountCode()
	{
		await Task.Delay(1).ConfigureAwait(false);
		var code = ViewModel.DiscountCode;
		AccountEntryModel accountEntryModel = AppState.Get.AccountMgr.GetAccountTransactions().Find((AccountEntryModel x) => x.Amount <= 0);
		if (!AppState.Get.AccountMgr.Cookie.HasFeature(FeatureSet.Discounts))
		{
			AppState.Get.App.ShowMessagebox("Discount Code", "Can only utilize discount code for your first subscription purchase.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}
		if (accountEntryModel.TransactionTypeId.AsPurchasableSubscription() != PurchasableSubscriptionType.FreeTrial)
		{
			AppState.Get.App.ShowMessagebox("Discount Code", "Can only utilize first time discount code for your first subscription purchase.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}
		if (string.IsNullOrWhiteSpace(code))
		{
			AppState.Get.App.ShowMessagebox("Discount Code", "The Discont Code is not valid.", GalraTecMessageBox.IconType.Warning, DialogResult.OK);
			return;
		}
		try
		{
			if (!await AppState.Get.AccountMgr.ValidateDiscountCodeAsync(code).ConfigureAwait(false))
			{
				AppState.Get.App.ShowMessagebox("Discount Code", "The Discont Code is not valid.", GalraTecMessageBox.IconType.Warning, DialogResult.OK);
				return;
			}
			ViewModel.DiscountCodeValid = true;
			AppState.Get.App.ShowMessagebox("Discount Code", "The Discont Code is valid.\nYou can now purchase your first subscription at 20% discount.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
		}
		catch (ApiException ex) when (ex.StatusCode == HttpStatusCode.Forbidden)
		{
			CoreState.Get.Logger?.Info("Not eligable for discount", ex, new { Code = code });
			AppState.Get.App.ShowMessagebox("Discount Code", "Your account is not eligable for first time discount.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
		}
		catch (Exception ex2)
		{
			CoreState.Get.Logger.Error(ex2, new { Code = code });
			AppState.Get.App.ShowMessagebox("Subscription Service Unavailable", "The GalraTec Subscription Service is not available at the moment.\nPlease try again later.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
		}
	}

	/// <summary>
	/// Checks the code format and the chosen character, then submits the application. On success it
	/// stores the code, the character id and a SUBMITTED status locally before refreshing.
	/// </summary>
	internal async Task SubmitProgramApplication()
	{
		await Task.Delay(1).ConfigureAwait(false);

		var code = ViewModel.ProgramCode;
		if (!ValidateProgramCode(code))
		{
			AppState.Get.App.ShowMessagebox("Discount Code", "The Dicount Code must be minimum 6 and maximum 20 characters long\nValid characters are A-Z, 0-9, and '-'\nThe Dicount Code must not start with '-'", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}

		int charId = ViewModel.ProgramCharacter;
		if (charId <= 0)
		{
			AppState.Get.App.ShowMessagebox("Associated Character", "You must select a registered character that you have used to deposit isk to your GalraTec account.", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}

		try
		{
			// The inner try handles only a 409 conflict by showing the server's message. Any other
			// ApiException is rethrown to the outer catch and reported as the service being
			// unavailable.
			try
			{
				GalraTec.Core.Models.UserCharacter userCharacter = AppState.Get.UserManager.GetUserCharacter(ViewModel.ProgramCharacter);
				if (userCharacter is null)
				{
					AppState.Get.App.ShowMessagebox("Incentive Program", "The Associated Character is not registered with your account", GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
					return;
				}
				await AppState.Get.AccountMgr.SubmitIncentivePrgApplicationAsync(ViewModel.ProgramCode, userCharacter).ConfigureAwait(false);
				AppState.Get.DB.SetEntityVersion(GuruVersionType.AccountProgramCode, code);
				AppState.Get.DB.SetEntityVersion(GuruVersionType.AccountAssociatedCharId, charId.ToString());
			}
			catch (ApiException apiex) when (apiex.StatusCode == HttpStatusCode.Conflict)
			{
				AppState.Get.App.ShowMessagebox("Incentive Program", apiex.Message, GalraTecMessageBox.IconType.Warning, DialogResult.OK);
				return;
			}
			catch (ApiException)
			{
				throw;
			}

			// Runs only after a successful submit, because the conflict branch returns and every
			// other error leaves through the outer catch.
			AppState.Get.DB.SetEntityVersion(GuruVersionType.AccountIncentiveProgram, "SUBMITTED");
			ViewModel.ProgramLocked = true;
		}
		catch (Exception ex)
		{
			AppState.Get.Logger.Error("Could not submit incentive program application", ex);
			AppState.Get.App.ShowMessagebox("Subscription Service Unavailable", "The GalraTec Subscription Service is unavailable at the moment. Please try again later", GalraTecMessageBox.IconType.Information, DialogResult.OK);
			return;
		}

		RefreshAccountHeader(ViewModel.AccountEntries);

		await RefreshIncentiveProgramAsync();
	}

	/// <summary>
	/// Accepts 6 to 20 characters, an ASCII letter or digit first, and then only ASCII letters,
	/// digits or '-'. For example, "AB-123" passes, while "-ABCDE" and "ABC" fail.
	/// </summary>
	private static bool ValidateProgramCode(string code)
	{
		if (string.IsNullOrWhiteSpace(code))
		{
			return false;
		}
		if (code.Length < 6 || code.Length > 20)
		{
			return false;
		}
		if (!char.IsAsciiLetterOrDigit(code[0]))
		{
			return false;
		}
		string text = code;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (!char.IsAsciiLetterOrDigit(c) && c != '-')
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Asks the server again only while the program is locked, meaning a pending or active
	/// application.
	/// </summary>
	internal async Task UpdateApplicationStatus()
	{
		if (ViewModel.ProgramLocked)
		{
			RefreshAccountHeader(ViewModel.AccountEntries);
			await RefreshIncentiveProgramAsync().ConfigureAwait(false);
		}
	}

	/// <summary>
	/// Combines the three auto-renew flags with bitwise OR into one value. For example, Industry
	/// and Regional Day-Trader checked send Industry | RegionalDayTrader.
	/// </summary>
	internal async Task SaveAutorenewChanges()
	{
		PurchasableSubscriptionType autoRenewSubs = PurchasableSubscriptionType.None;
		if (ViewModel.AutoRenewIndustry)
		{
			autoRenewSubs |= PurchasableSubscriptionType.Industry;
		}
		if (ViewModel.AutoRenewStationTrader)
		{
			autoRenewSubs |= PurchasableSubscriptionType.StationTrader;
		}
		if (ViewModel.AutoRenewRegionalDayTrader)
		{
			autoRenewSubs |= PurchasableSubscriptionType.RegionalDayTrader;
		}
		if (! await AppState.Get.AccountMgr.SetAutoRenewAsync(autoRenewSubs).ConfigureAwait(false))
		{
			AppState.Get.App.ShowMessagebox("Operation failed", "Failed changing the autorenew setting", GalraTecMessageBox.IconType.Asterisk, DialogResult.OK);
		}
		// The save and cancel buttons are disabled whether or not the server accepted the change.
		ViewModel.EnableAutoRenewButtons = false;
	}

	/// <summary>
	/// Discards unsaved toggles by reloading everything, including the auto-renew flags read from
	/// the cookie.
	/// </summary>
	internal Task CancelAutorenewChanges()
	{
		ViewModel.EnableAutoRenewButtons = false;
		return RefreshView();
	}

	/// <summary>
	/// Flips a subscription's auto-renew check and mirrors it into the matching view model flag. It
	/// sets the renewal amount and next billing date, enables the save and cancel buttons, and then
	/// refreshes the header.
	/// </summary>
	internal async Task ToggleAutoRenew(SubscriptionModel model)
	{
		long _1M = 200000000;
		long _10M = 1000000000;

		ViewModel.EnableAutoRenewButtons = true;
		await Task.Delay(1).ConfigureAwait(false);
		model.Check = !model.Check;
		switch (model.SubscriptionType)
		{
			case PurchasableSubscriptionType.Industry:
				ViewModel.AutoRenewIndustry = model.Check.Value;
				// Prices match the ones used in RefreshView: 200,000,000 for Industry and Station
				// Trader, 1,000,000,000 for Regional Day-Trader.
				model.Amount = model.Check == true ? _1M : null;
				break;
			case PurchasableSubscriptionType.StationTrader:
				ViewModel.AutoRenewStationTrader = model.Check.Value;
				model.Amount = model.Check == true ? _1M : null;
				break;
			case PurchasableSubscriptionType.RegionalDayTrader:
				ViewModel.AutoRenewRegionalDayTrader = model.Check.Value;
				model.Amount = model.Check == true ? _10M : null;
				break;
		}

		model.NextBilling = model.Check == true ? model.Expires : null;
		if (ViewModel.AccountEntries != null)
		{
			RefreshAccountHeader(ViewModel.AccountEntries);
		}
		AppState.Get.MainPresenter.SetLicenseText();
	}

	/// <summary>
	/// Toggles a purchase row. A locked row's null Check stays null under the lifted negation. The
	/// purchase button is enabled when any row is checked.
	/// </summary>
	internal async Task ToggleAddToCart(SubscriptionModel model)
	{
		await Task.Delay(1).ConfigureAwait(false);
		model.Check = !model.Check;
		var allow = ViewModel.ShoppingList.Exists(x => x.Check == true);
		ViewModel.PurchaseButtonEnabled = allow;
		UpdateShoppingCart();
	}

	/// <summary>
	/// Recomputes the discount and amount for every row and writes the sum into the last (total)
	/// row.
	/// </summary>
	internal void UpdateShoppingCart()
	{
		List<SubscriptionModel> shoppingList = ViewModel.ShoppingList;
		if (ViewModel.DiscountCodeValid)
		{
			shoppingList.ForEach(delegate(SubscriptionModel model)
			{
				// This decimal is -0.2, a 20% reduction. Rows with a null Check get a null
				// discount.
				model.Discount = ((!model.Check.HasValue) ? ((decimal?)null) : new decimal(2, 0, 0, isNegative: true, 1));
			});
		}
		else
		{
			shoppingList.ForEach(delegate(SubscriptionModel model)
			{
				// Without a valid code, the discount is zero, so the amount equals the price.
				model.Discount = ((!model.Check.HasValue) ? ((decimal?)null) : new decimal(0, 0, 0, isNegative: true, 1));
			});
		}
		shoppingList.ForEach(delegate(SubscriptionModel model)
		{
			// Only checked rows get an amount. For example, with a valid code Industry gives
			// 200,000,000 + 200,000,000 × -0.2 = 160,000,000, and Regional Day-Trader gives
			// 800,000,000.
			model.Amount = ((!model.Check.HasValue || !model.Check.Value) ? null : (model.Price + model.Price * model.Discount));
		});
		// Sum skips null amounts, so unchecked rows add nothing. With the two rows above checked,
		// the total is 960,000,000.
		decimal? num = shoppingList.Where((SubscriptionModel x) => x.Check.HasValue).Sum((SubscriptionModel x) => x.Amount);
		ViewModel.ShoppingList.Last().Amount = num;
	}

	/// <summary>
	/// Reinitialises the account manager from its source before rebuilding the view from the fresh
	/// data.
	/// </summary>
	internal async Task UpdateAccountData()
	{
		await AppState.Get.AccountMgr.InitializeAsync().ConfigureAwait(false);
		await RefreshView().ConfigureAwait(false);
	}
}
