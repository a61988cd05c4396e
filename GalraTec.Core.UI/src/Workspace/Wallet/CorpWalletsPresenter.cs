/*
 * Loads a corporation's wallet balance, journal and market transactions into three view models. It
 * keeps the summary figures in step with the selected wallet: balance, net flow, and buy and sell
 * totals over 24 hours, 7 days and 30 days. CharacterSelected clears everything and starts three
 * refreshes at once. Each Update method first has the business layer sync one group from ESI, then
 * re-reads it through the matching refresh. Changing the selected wallet only re-sums the lists
 * the view models already hold, apart from a fresh balance lookup.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    internal class CorpWalletsPresenter : PresenterBase
    {
        #region ViewModels: Properties

        /// <summary>
        /// Get-only, so each view model stays the same instance for the presenter's lifetime, and
        /// bindings made to it stay valid across refreshes.
        /// </summary>
        internal MarketTransactionsViewModel TransactionsViewModel { get; } = new MarketTransactionsViewModel();
        internal WalletJournalViewModel JournalViewModel { get; } = new WalletJournalViewModel();
        internal WalletViewModel WalletViewModel { get; } = new WalletViewModel();

        #endregion

        public CorpWalletsPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            // Subscribed in the constructor, so every wallet change re-sums the figures from
            // whatever lists are loaded at that moment.
            WalletViewModel.SelectedWalletChanged += WalletViewModel_SelectedWalletChanged;
        }

        /// <summary>
        /// The int argument is not used; RefreshWalletSummary reads SelectedWallet itself.
        /// </summary>
        private async void WalletViewModel_SelectedWalletChanged(int obj)
        {
            await RefreshWalletSummary().ConfigureAwait(false);
        }

        #region Workspace Events

        /// <summary>
        /// Clears every view model first, so no figures from the previous corporation remain while
        /// the new data loads. The three refreshes are all started before any is awaited, so they
        /// run concurrently, and the returned task completes when all three have.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            // clear all workspace data
            WalletViewModel wvm = WalletViewModel;
            TransactionsViewModel.EmptyListMessage = $"loading market transactions for {characterItem.Corporation}...";
            TransactionsViewModel.MarketTransactions = null;
            TransactionsViewModel.EsiExpires = null;

            JournalViewModel.EmptyListMessage = $"loading wallet journal for {characterItem.Corporation}...";
            JournalViewModel.Journal = null;
            JournalViewModel.EsiExpires = null;

            // Nullable figures go back to null, and the buy, sell and loyalty totals go back to 0.
            wvm.EsiLastUpdated = null;
            wvm.EsiExpires = null;
            wvm.Balance = null;
            wvm.Net24h = null;
            wvm.Net7d = null;
            wvm.Net30d = null;
            wvm.BuyExpense24h = 0;
            wvm.BuyExpense7d = 0;
            wvm.BuyExpense30d = 0;
            wvm.SellIncome24h = 0;
            wvm.SellIncome7d = 0;
            wvm.SellIncome30d = 0;
            wvm.TotalLoyaltyPoints = 0;

            // start refresh
            Task wt = RefreshWalletViewModel();
            // start refresh of journal, market order & transactions
            Task tt = RefreshTransactionsViewModel();
            Task jt = RefreshJournalViewModel();

            return Task.WhenAll([ tt, jt, wt ]);
        }

        /// <summary>
        /// Re-reads the selected wallet's balance and the merged sync dates. Its Delay(1) is
        /// awaited without ConfigureAwait(false), unlike the other refreshes, so the rest resumes
        /// on the captured context if there is one.
        /// </summary>
        private async Task RefreshWalletViewModel()
        {
            await Task.Delay(1); // make async

            WalletViewModel vm = WalletViewModel;
            // Balance shows as empty until the lookup below assigns the new value.
            vm.Balance = null;

            BusinessLogic logic = AppState.Get.Business;
            // update balance
            byte walletId = (byte)WalletViewModel.SelectedWallet;
            // Wallet 0 stands for all wallets and reads the corporation total; any other number
            // reads that one wallet's balance.
            double? balance = walletId == 0
                ? logic.GetCorporationTotalBalance(CurrentCorporationId)
                : logic.GetWalletBalance(CurrentCorporationId, walletId);
            WalletViewModel.Balance = balance;
            UpdateWalletLastModified(vm);
        }

        /// <summary>
        /// Merges the sync records of the three groups into one status: the newest LastModified and
        /// the earliest Expires. Example: balance modified 10:00 and expiring 11:00, journal 10:30
        /// and 10:45, transactions 09:00 and 12:00. These give last updated 10:30 and expires
        /// 10:45, so the status expires as soon as any one group does.
        /// </summary>
        private void UpdateWalletLastModified(WalletViewModel vm)
        {
            // get wallet sync records
            LastUpdatedModel lmWalletBalance = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletBalance, CurrentCorporationId);
            LastUpdatedModel lmWalletJournal = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletJournal, CurrentCorporationId);
            LastUpdatedModel lmMarketTrans = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MarketTransactions, CurrentCorporationId);

            // sync dates to workspace view model
            DateTime[] modifies = [
                    lmWalletBalance.LastModified,
                    lmWalletJournal.LastModified,
                    lmMarketTrans.LastModified,
                ];
            DateTime[] expires = [
                    lmWalletBalance.Expires,
                    lmWalletJournal.Expires,
                    lmMarketTrans.Expires,
                ];
            vm.EsiLastUpdated = modifies.Max();
            vm.EsiExpires = expires.Min();
        }

        private async Task RefreshTransactionsViewModel()
        {
            await Task.Delay(1).ConfigureAwait(false); // make async

            MarketTransactionsViewModel vm = TransactionsViewModel;
            // RowsLimit counts days back: 90 gives a start date 90 days before now in UTC, and -1
            // gives null, which is passed on as no start date.
            DateTime? startDate = vm.RowsLimit == -1 ? null : DateTime.UtcNow.AddDays(-vm.RowsLimit);

            List<MarketTransactionModel> transactions = AppState.Get.Business.GetCorpMarketTransactions(CurrentCorporationId, startDate);
            vm.MarketTransactions = transactions;
            // Set only after the list is assigned, so this text appears once loading has finished
            // and the list turns out empty.
            vm.EmptyListMessage = "no market transactions found";

            // get sync records
            LastUpdatedModel lm = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MarketTransactions, CurrentCorporationId);
            vm.EsiExpires = lm.Expires;

            // summarize data
            double buy24h = 0;
            double buy7d = 0;
            double buy30d = 0;
            double sell24h = 0;
            double sell7d = 0;
            double sell30d = 0;

            // The cut-offs are now minus 1, 7 and 30 days: d7 is d1 less 6 days, and d30 is d7
            // less 23 days.
            DateTime d1 = DateTime.UtcNow.AddDays(-1);
            DateTime d7 = d1.AddDays(-6);
            DateTime d30 = d7.AddDays(-23);

            // Wallet 0 sums every division; any other value sums only transactions whose Division
            // matches it.
            int walletId = WalletViewModel.SelectedWallet;

            // calculate
            foreach (MarketTransactionModel tran in transactions)
            {
                // The loop stops at the first transaction older than 30 days and never looks at
                // the entries after it, so the sums are complete only when the list is ordered
                // newest first.
                if (tran.Date < d30)
                    break;

                // filter selected wallet
                if (walletId != 0 && tran.Division != walletId)
                    continue;

                // The windows nest: each transaction adds to the 30-day total, then to the 7-day
                // and 24-hour totals if it is recent enough. Example: a buy with Total 100 from 3
                // days ago adds 100 to buy30d and buy7d but not to buy24h.
                double value = tran.Total;
                if (tran.IsBuy)
                    buy30d += value;
                else
                    sell30d += value;

                if (tran.Date < d7)
                    continue;

                if (tran.IsBuy)
                    buy7d += value;
                else
                    sell7d += value;

                if (tran.Date < d1)
                    continue;

                if (tran.IsBuy)
                    buy24h += value;
                else
                    sell24h += value;
            }

            // apply to wvm
            WalletViewModel.BuyExpense24h = buy24h;
            WalletViewModel.BuyExpense7d = buy7d;
            WalletViewModel.BuyExpense30d = buy30d;
            WalletViewModel.SellIncome24h = sell24h;
            WalletViewModel.SellIncome7d = sell7d;
            WalletViewModel.SellIncome30d = sell30d;
        }

        /// <summary>
        /// Syncs market transactions through the business layer, honouring ForceEsiSync, then
        /// reloads them with RefreshTransactionsViewModel, which also recomputes the buy and sell
        /// totals. A progress text replaces the list message during the sync, and the saved message
        /// is put back at the end.
        /// </summary>
        internal async Task UpdateMarketTransactions()
        {
            string oldMessage = TransactionsViewModel.EmptyListMessage;
            TransactionsViewModel.EmptyListMessage = "updating market transactions...";

            await AppState.Get.Business.UpdateCorpMarketTransactions(
                    CurrentCorporationId,
                    CurrentUserCharacter,
                    WalletViewModel.ForceEsiSync)
                    .ConfigureAwait(false);
            await RefreshTransactionsViewModel().ConfigureAwait(false);

            TransactionsViewModel.EmptyListMessage = oldMessage;
        }

        /// <summary>
        /// Follows the same flow as RefreshTransactionsViewModel but for journal entries, which are
        /// split by the sign of the amount instead of by buy or sell.
        /// </summary>
        private async Task RefreshJournalViewModel()
        {
            await Task.Delay(1).ConfigureAwait(false); // make async
            WalletJournalViewModel vm = JournalViewModel;
            DateTime? startDate = vm.RowsLimit == -1 ? null : DateTime.UtcNow.AddDays(-vm.RowsLimit);

            List<JournalEntryModel> journal = AppState.Get.Business.GetWalletJournal(CurrentCorporationId, startDate);
            vm.Journal = journal;
            vm.EmptyListMessage = $"no journal entries found";

            // get sync records
            LastUpdatedModel lm = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletJournal, CurrentCorporationId);
            vm.EsiExpires = lm.Expires;

            // summarize data
            double cost24h = 0;
            double cost7d = 0;
            double cost30d = 0;
            double income24h = 0;
            double income7d = 0;
            double income30d = 0;

            DateTime d1 = DateTime.UtcNow.AddDays(-1);
            DateTime d7 = d1.AddDays(-6);
            DateTime d30 = d7.AddDays(-23);

            int walletId = WalletViewModel.SelectedWallet;

            // calculate
            if (journal.Count > 0)
            {
                foreach (JournalEntryModel entry in journal)
                {
                    // Same newest-first rule: the first entry older than 30 days ends the loop.
                    if (entry.Date < d30)
                        break;

                    // filter selected wallet
                    if (walletId != 0 && entry.Division != walletId)
                        continue;

                    // A missing Amount counts as 0 and goes to income, adding nothing. Negative
                    // amounts are costs, so the cost sums stay negative.
                    double value = entry.Amount.GetValueOrDefault();
                    if (value < 0) // expense
                        cost30d += value;
                    else
                        income30d += value;

                    if (entry.Date < d7)
                        continue;

                    if (value < 0) // expense
                        cost7d += value;
                    else
                        income7d += value;

                    if (entry.Date < d1)
                        continue;

                    if (value < 0) // expense
                        cost24h += value;
                    else
                        income24h += value;
                }

                // apply to wvm
                WalletViewModel.Net24h = income24h + cost24h;
                // Costs are negative, so adding gives the net: income 500 and costs -200 give 300.
                // These are written only when the journal has entries; an empty journal keeps the
                // previous Net values, which CharacterSelected had set to null.
                WalletViewModel.Net7d = income7d + cost7d;
                WalletViewModel.Net30d = income30d + cost30d;
            }
        }
        
        /// <summary>
        /// Runs after a wallet change. It re-reads the balance for the new selection and re-sums
        /// the transaction and journal lists the view models already hold, without reloading them.
        /// A list that is still null leaves its figures as they were.
        /// </summary>
        private async Task RefreshWalletSummary()
        {
            await Task.Delay(1).ConfigureAwait(false); // make async

            BusinessLogic logic = AppState.Get.Business;
            byte walletId = (byte)WalletViewModel.SelectedWallet;
            double? balance = walletId == 0
                ? logic.GetCorporationTotalBalance(CurrentCorporationId)
                : logic.GetWalletBalance(CurrentCorporationId, walletId);
            WalletViewModel.Balance = balance;

            // summarize market transaction data
            DateTime d1 = DateTime.UtcNow.AddDays(-1);
            DateTime d7 = d1.AddDays(-6);
            DateTime d30 = d7.AddDays(-23);
            {
                List<MarketTransactionModel>? transactions = TransactionsViewModel.MarketTransactions;
                if (transactions != null)
                {

                    // summarize data
                    double buy24h = 0;
                    double buy7d = 0;
                    double buy30d = 0;
                    double sell24h = 0;
                    double sell7d = 0;
                    double sell30d = 0;

                    // calculate
                    foreach (MarketTransactionModel tran in transactions)
                    {
                        if (tran.Date < d30)
                            break;

                        // filter selected wallet
                        if (walletId != 0 && tran.Division != walletId)
                            continue;

                        double value = tran.Total;
                        if (tran.IsBuy)
                            buy30d += value;
                        else
                            sell30d += value;

                        if (tran.Date < d7)
                            continue;

                        if (tran.IsBuy)
                            buy7d += value;
                        else
                            sell7d += value;

                        if (tran.Date < d1)
                            continue;

                        if (tran.IsBuy)
                            buy24h += value;
                        else
                            sell24h += value;
                    }

                    // apply to wvm
                    WalletViewModel.BuyExpense24h = buy24h;
                    WalletViewModel.BuyExpense7d = buy7d;
                    WalletViewModel.BuyExpense30d = buy30d;
                    WalletViewModel.SellIncome24h = sell24h;
                    WalletViewModel.SellIncome7d = sell7d;
                    WalletViewModel.SellIncome30d = sell30d;
                }
            }

            // summarize journal data
            {
                List<JournalEntryModel>? journal = JournalViewModel.Journal;
                if (journal != null)
                {
                    // summarize data
                    double cost24h = 0;
                    double cost7d = 0;
                    double cost30d = 0;
                    double income24h = 0;
                    double income7d = 0;
                    double income30d = 0;

                    // calculate
                    if (journal.Count > 0)
                    {
                        foreach (JournalEntryModel entry in journal)
                        {
                            // filter selected wallet
                            if (walletId != 0 && entry.Division != walletId)
                                continue;

                            if (entry.Date < d30) 
                                break;

                            double value = entry.Amount.GetValueOrDefault();
                            if (value < 0) // expense
                                cost30d += value;
                            else
                                income30d += value;

                            if (entry.Date < d7)
                                continue;

                            if (value < 0) // expense
                                cost7d += value;
                            else
                                income7d += value;

                            if (entry.Date < d1)
                                continue;

                            if (value < 0) // expense
                                cost24h += value;
                            else
                                income24h += value;
                        }

                        // apply to wvm
                        WalletViewModel.Net24h = income24h + cost24h;
                        WalletViewModel.Net7d = income7d + cost7d;
                        WalletViewModel.Net30d = income30d + cost30d;
                    }
                }
            }
        }

        /// <summary>
        /// Journal counterpart of UpdateMarketTransactions, with the same message swap and
        /// ForceEsiSync handling.
        /// </summary>
        internal async Task UpdateJournal()
        {
            string oldMessage = JournalViewModel.EmptyListMessage;
            JournalViewModel.EmptyListMessage = "updating journal...";

            await AppState.Get.Business.UpdateCorpWalletJournal(
                    CurrentCorporationId,
                    CurrentUserCharacter,
                    WalletViewModel.ForceEsiSync)
                    .ConfigureAwait(false);
            await RefreshJournalViewModel().ConfigureAwait(false);

            JournalViewModel.EmptyListMessage = oldMessage;
        }

        /// <summary>
        /// Syncs the corporate wallet balances, then re-reads the selected one and the merged sync
        /// dates through RefreshWalletViewModel.
        /// </summary>
        private async Task UpdateWalletBalance()
        {
            await AppState.Get.Business.UpdateCorporateWalletsBalance(
                    CurrentCorporationId,
                    CurrentUserCharacter,
                    WalletViewModel.ForceEsiSync)
                    .ConfigureAwait(false);
            await RefreshWalletViewModel().ConfigureAwait(false);
        }

        /// <summary>
        /// Starts the three syncs together and waits for all of them. UpdateWalletBalance already
        /// merges the sync dates, but it may do so before the journal and transaction syncs finish,
        /// so they are merged again here. If any task throws, WhenAll faults once all have ended,
        /// and the final merge is skipped.
        /// </summary>
        internal async Task UpdateWallet()
        {
            List<Task> allTasks = [
                UpdateMarketTransactions(),
                UpdateJournal(),
                UpdateWalletBalance(),
            ];
            await Task.WhenAll(allTasks).ConfigureAwait(false);

            UpdateWalletLastModified(WalletViewModel);
        }

        #endregion Workspace Events

        /// <summary>
        /// Reloads the transaction list for the new RowsLimit and re-sums the totals; nothing is
        /// synced from ESI.
        /// </summary>
        internal Task TransRowLimitChanged()
        {
            // refresh while faking delay
            return RefreshTransactionsViewModel();
        }

        /// <summary>
        /// Reloads the journal for the new RowsLimit and recomputes the net figures, without
        /// syncing.
        /// </summary>
        internal Task JournalRowLimitChanged()
        {
            // refresh while faking delay
            return RefreshJournalViewModel();
        }
    }
}
