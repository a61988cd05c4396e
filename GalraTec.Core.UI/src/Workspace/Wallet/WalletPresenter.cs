/*
 * Loads a character's wallet data into four view models (market transactions, wallet journal,
 * loyalty points and the wallet summary) and asks the business layer for fresh data on request.
 * Selecting a character first resets every view model to a loading state, then runs the four
 * refresh methods concurrently; each refresh reads stored data through AppState.Get.Business, and
 * the transaction and journal refreshes also write their 24h, 7d and 30d totals into
 * WalletViewModel. The Update methods have the business layer sync one group, then rerun the
 * matching refresh and put back the list message they replaced. The summary's last-updated and
 * expiry times combine the sync records of all four groups.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using EsiSharp;
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Wallet
{
    class WalletPresenter : PresenterBase
    {
        internal MarketTransactionsViewModel TransactionsViewModel { get; } = new();
        internal WalletJournalViewModel JournalViewModel { get; } = new();
        internal WalletViewModel WalletViewModel { get; } = new();
        internal LpInventoryViewModel LpViewModel { get; } = new();

        public WalletPresenter(WalletWorkspace workspace) : base(workspace)
        {
        }

        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            var mvm = TransactionsViewModel;
            // Clearing the data and setting a loading message right away keeps the previous
            // character's figures from staying visible while the new ones load.
            mvm.EmptyListMessage = "loading market transactions for " + characterItem.Name + "...";
            mvm.MarketTransactions = null;
            mvm.EsiExpires = null;

            var jvm = JournalViewModel;
            jvm.EmptyListMessage = "loading wallet journal for " + characterItem.Name + "...";
            jvm.Journal = null;
            jvm.EsiExpires = null;

            var lpvm = LpViewModel;
            lpvm.EmptyListMessage = "loading loyalty points for " + characterItem.Name + "...";
            lpvm.LoyaltyPoints = null;
            lpvm.Offers = null;
            lpvm.LoyaltyCorpImage = null;
            lpvm.LoyaltyCorporation = null;
            lpvm.EsiExpires = null;
            lpvm.OfferLastUpdated = null;
            lpvm.OfferExpires = null;

            var wvm = WalletViewModel;
            wvm.EsiLastUpdated = null;
            wvm.EsiExpires = null;
            wvm.Balance = null;
            wvm.Net24h = null;
            wvm.Net7d = null;
            wvm.Net30d = null;
            // These counters are non-nullable and go back to 0, while Balance and the Net values
            // are nullable and go to null until loaded.
            wvm.BuyExpense24h = 0;
            wvm.BuyExpense7d = 0;
            wvm.BuyExpense30d = 0;
            wvm.SellIncome24h = 0;
            wvm.SellIncome7d = 0;
            wvm.SellIncome30d = 0;
            wvm.TotalLoyaltyPoints = 0;

            // Each refresh awaits Task.Delay(1) before touching data, so each call returns at that
            // first await and all four are started before any of them queries the business layer;
            // the returned task completes once all four have finished.
            var t1 = RefreshWalletViewModel();
            var t2 = RefreshTransactionsViewModel();
            var t3 = RefreshJournalViewModel();
            var t4 = RefreshLpViewModel();

            return Task.WhenAll([t2, t3, t1, t4]);
        }

        private async Task RefreshWalletViewModel()
        {
            await Task.Delay(1);
            var vm = WalletViewModel;
            vm.Balance = null;
            // Setting null first makes the setter raise a notification even when the fetched
            // balance equals the one already shown.
            vm.Balance = AppState.Get.Business.GetWalletBalance(CurrentCharacterId);
            UpdateWalletLastModified(vm);
        }

        /// <summary>
        /// Combines the sync records of the balance, journal, transaction and loyalty point groups:
        /// the newest LastModified becomes the summary's last-updated time and the earliest Expires
        /// its expiry, e.g. expiries of 10:05, 10:20, 10:10 and 10:30 give 10:05.
        /// </summary>
        private void UpdateWalletLastModified(WalletViewModel vm)
        {
            var lm_account_balance = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletBalance, CurrentCharacterId);
            var lm_wallet_journal = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletJournal, CurrentCharacterId);
            var lm_market_transactions = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MarketTransactions, CurrentCharacterId);
            var lm_lp_balances = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.LoyaltyPoints, CurrentCharacterId);
            var aDates = new[] { lm_account_balance.LastModified, lm_wallet_journal.LastModified, lm_market_transactions.LastModified, lm_lp_balances.LastModified};
            var eDates = new[] { lm_account_balance.Expires, lm_wallet_journal.Expires, lm_market_transactions.Expires, lm_lp_balances.Expires};
            vm.EsiLastUpdated = aDates.Max();
            vm.EsiExpires = eDates.Min();
        }

        private async Task RefreshLpViewModel()
        {
            await Task.Delay(1);
            var logic = AppState.Get.Business;
            var vm = LpViewModel;
            var points = logic.GetLoyaltyPoints(CurrentUserCharacter.CharacterId);
            vm.LoyaltyPoints = points;

            // The summary's loyalty point total is the sum over every corporation entry loaded
            // here.
            WalletViewModel.TotalLoyaltyPoints = points.Sum(x => x.Points);

            var lastModifiedRecord = logic.GetLastModifiedRecord(SyncGroup.LoyaltyPoints, CurrentUserCharacter.CharacterId);
            vm.EsiExpires = lastModifiedRecord.Expires;
        }

        private async Task RefreshTransactionsViewModel()
        {
            await Task.Delay(1);
            var vm = TransactionsViewModel;

            // RowsLimit -1 (All) gives no cut-off; otherwise e.g. 30 gives UtcNow minus 30 days.
            DateTime? cutOff = vm.RowsLimit == -1 ? null : DateTime.UtcNow.AddDays(-vm.RowsLimit);
            var transactions = AppState.Get.Business.GetCharacterMarketTransactions(CurrentCharacterId, cutOff);
            vm.MarketTransactions = transactions;
            var lastModifiedRecord = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MarketTransactions, CurrentCharacterId);
            vm.EsiExpires = lastModifiedRecord.Expires;
            
            // Replaces the loading message; from here on it only shows if the loaded list is
            // empty.
            vm.EmptyListMessage = "no market transactions found";

            // The three windows are nested and measured from this one UtcNow reading: today is 24
            // hours back, cut7 is 7 days back (1 + 6) and cut30 is 30 days back (7 + 23).
            var today = DateTime.UtcNow.AddDays(-1);
            double buy24 = 0;
            double buy7 = 0;
            double buy30 = 0;
            double sell24 = 0;
            double sell7 = 0;
            double sell30 = 0;
            var cut7 = today.AddDays(-6);
            var cut30 = cut7.AddDays(-23);
            // Relies on the list being ordered newest first, since the first entry older than
            // cut30 ends the loop. Each entry adds to the 30-day total, then to the 7-day and
            // 24-hour totals only if it is new enough, so the windows are cumulative: a buy of 100
            // made three days ago adds to buy30 and buy7 but not to buy24.
            foreach(var item in transactions)
            {
                if (item.Date < cut30)
                {
                    break; //all after this is greater than 30 day cutoff, so no need to continue
                }
                var total = item.Total;
                if(item.IsBuy)
                {
                    buy30 += total;
                }
                else
                {
                    sell30 += total;
                }
                if (item.Date < cut7)
                {
                    continue;
                }
                if (item.IsBuy)
                {
                    buy7 += total;
                }
                else
                {
                    sell7 += total;
                }
                if (item.Date < today)
                {
                    continue;
                }
                if (item.IsBuy)
                {
                    buy24 += total;
                }
                else
                {
                    sell24 += total;
                }
            }
            // These totals go to the wallet summary, not to the transactions view model.
            WalletViewModel.BuyExpense24h = buy24;
            WalletViewModel.BuyExpense7d = buy7;
            WalletViewModel.BuyExpense30d = buy30;
            WalletViewModel.SellIncome24h = sell24;
            WalletViewModel.SellIncome7d = sell7;
            WalletViewModel.SellIncome30d = sell30;
        }

        private async Task RefreshJournalViewModel()
        {
            await Task.Delay(1);
            var vm = JournalViewModel;


            // Same cut-off rule as the transactions refresh, read from the journal's own
            // RowsLimit.
            DateTime? cutOff = vm.RowsLimit == -1 ? null : DateTime.UtcNow.AddDays(-vm.RowsLimit);
            var journal = AppState.Get.Business.GetWalletJournal(CurrentCharacterId, cutOff);
            vm.Journal = journal;
            var lastModifiedRecord = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.WalletJournal, CurrentCharacterId);
            vm.EsiExpires = lastModifiedRecord.Expires;
            
            vm.EmptyListMessage = "no journal entries found";

            var today = DateTime.UtcNow.AddDays(-1);
            double out24 = 0;
            double out7 = 0;
            double out30 = 0;
            double in24 = 0;
            double in7 = 0;
            double in30 = 0;
            var cut7 = today.AddDays(-6);
            var cut30 = cut7.AddDays(-23);
            // Same newest-first break and nested windows as the transaction totals, split by sign
            // instead of buy or sell: negative amounts count as outflow, zero and positive as
            // inflow, and a missing amount counts as 0.
            foreach (var item in journal)
            {
                if (item.Date < cut30)
                {
                    break; //all after this is greater than 30 day cutoff, so no need to continue
                }
                var amount = item.Amount ?? 0;
                if (amount < 0)
                {
                    out30 += amount;
                }
                else
                {
                    in30 += amount;
                }
                if (item.Date < cut7)
                {
                    continue;
                }
                if (amount < 0)
                {
                    out7 += amount;
                }
                else
                {
                    in7 += amount;
                }
                if (item.Date < today)
                {
                    continue;
                }
                if (amount < 0)
                {
                    out24 += amount;
                }
                else
                {
                    in24 += amount;
                }
            }
            // Outflows are already negative, so adding gives the net: inflows of 500 and outflows
            // of -200 within the last day give a Net24h of 300.
            WalletViewModel.Net24h = in24 + out24;
            WalletViewModel.Net7d = in7 + out7;
            WalletViewModel.Net30d = in30 + out30;
        }

        /// <summary>
        /// The list is cleared so the updating message shows; the refresh then sets the list and
        /// its "no ... found" message, and the last line overwrites that with the message that was
        /// shown before the update started.
        /// </summary>
        private async Task UpdateMarketTransactions()
        {
            var oldMessage = TransactionsViewModel.EmptyListMessage;
            TransactionsViewModel.EmptyListMessage = "updating market transactions...";
            TransactionsViewModel.MarketTransactions = null;
            await AppState.Get.Business.UpdateMarketTransactions(CurrentUserCharacter).ConfigureAwait(false);
            await RefreshTransactionsViewModel().ConfigureAwait(false);
            TransactionsViewModel.EmptyListMessage = oldMessage;
        }

        private async Task UpdateJournal()
        {
            var oldMessage = JournalViewModel.EmptyListMessage;
            JournalViewModel.EmptyListMessage = "updating journal...";
            JournalViewModel.Journal = null;
            await AppState.Get.Business.UpdateWalletJournal(CurrentUserCharacter).ConfigureAwait(false);
            await RefreshJournalViewModel().ConfigureAwait(false);
            JournalViewModel.EmptyListMessage = oldMessage;
        }

        private async Task UpdateWalletBalance()
        {
            await AppState.Get.Business.UpdateCharacterWalletBalance(CurrentUserCharacter).ConfigureAwait(false);
            await RefreshWalletViewModel().ConfigureAwait(false);
        }

        /// <summary>
        /// Syncs loyalty points, reloads them, then fills in each missing corporation name one
        /// entry at a time, awaiting every lookup in turn; a lookup that returns null leaves the
        /// name null, and only entries that were looked up raise ItemRefreshed.
        /// </summary>
        internal async Task UpdateLoyaltyPoints()
        {
            var vm = LpViewModel;

            var oldMessage = vm.EmptyListMessage;
            vm.EmptyListMessage = "updating loyalty points...";
            var logic = AppState.Get.Business;
            await logic.UpdateLoyaltyPoints(CurrentUserCharacter).ConfigureAwait(false);
            await RefreshLpViewModel();
            foreach (var item in vm.LoyaltyPoints!)
            {
                var refresh = false;
                if (item.Corporation == null)
                {
                    var corp = await logic.GetCorporation(item.CorporationId).ConfigureAwait(false);
                    item.Corporation = corp?.Name;
                    refresh = true;
                }
                if (refresh)
                {
                    vm.ItemRefreshed(item);
                }
            }
            vm.EmptyListMessage = oldMessage;
        }

        internal async Task UpdateWallet()
        {
            // The four updates run concurrently. RefreshWalletViewModel already recomputes the
            // summary times, but it can run before the other groups finish syncing, so they are
            // recomputed once all four are done.
            await Task.WhenAll([UpdateMarketTransactions(), UpdateJournal(), UpdateWalletBalance(), UpdateLoyaltyPoints()]).ConfigureAwait(false);
            UpdateWalletLastModified(WalletViewModel);
        }

        /// <summary>
        /// Shows the loyalty store of the selected corporation entry; a null model resets the
        /// offers side to its placeholder texts. The offer times come from the LoyaltyStore sync
        /// record keyed by corporation id rather than character id, and each offer without a name
        /// gets one from an item type lookup, one awaited call per offer, each followed by
        /// OfferRefreshed.
        /// </summary>
        internal async Task LpModelSelected(LoyaltyPointModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            var vm = LpViewModel;

            if (model == null)
            {
                vm.LoyaltyCorporation = "Loyalty Point Corporation";
                vm.OffersListMessage = "select loyalty point item to view offers";
                vm.LoyaltyCorpImage = null;
                vm.Offers = null;
                return;
            }
            var logic = AppState.Get.Business;

            vm.LoyaltyCorporation = model.Corporation;

            vm.LoyaltyCorpImage = await logic.GetCorporationImage(model.CorporationId).ConfigureAwait(false);
            var offers = logic.GetLoyaltyStoreOffers(model.CorporationId);
            vm.Offers = offers;
            
            var lastModifiedRecord = logic.GetLastModifiedRecord(SyncGroup.LoyaltyStore, model.CorporationId);
            vm.OfferLastUpdated = lastModifiedRecord.LastModified;
            vm.OfferExpires = lastModifiedRecord.Expires;

            foreach(var item in vm.Offers!)
            {
                if(string.IsNullOrWhiteSpace(item.Name))
                {
                    var type = await logic.GetItemType(item.TypeId).ConfigureAwait(false);
                    item.Name = type.Name;
                    vm.OfferRefreshed(item);
                }
            }
        }

        /// <summary>
        /// A null model does nothing; otherwise the offers are cleared, that corporation's store is
        /// synced and reloaded through LpModelSelected, and the earlier offers message is put back.
        /// </summary>
        internal async Task UpdateLoyaltyOffers(LoyaltyPointModel model)
        {
            if (model == null)
            {
                return;
            }
            var vm = LpViewModel;
            var oldMessage = vm.OffersListMessage;
            vm.OffersListMessage = "updating loyalty offers...";
            vm.Offers = null;
            var logic = AppState.Get.Business;
            await logic.UpdateLoyaltyStoreOffers(model.CorporationId).ConfigureAwait(false);
            await LpModelSelected(model);
            vm.OffersListMessage = oldMessage;
        }

        /// <summary>
        /// Reloading re-reads RowsLimit for the cut-off and also recomputes the summary's buy and
        /// sell totals.
        /// </summary>
        internal Task TransRowLimitChanged()
        {
            return RefreshTransactionsViewModel();
        }

        /// <summary>
        /// Also recomputes the summary's Net values from the reloaded journal.
        /// </summary>
        internal Task JournalRowLimitChanged()
        {
            return RefreshJournalViewModel();
        }
    }
}
