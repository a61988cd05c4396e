/*
 * Loads market price models into its view model, together with the price data's last-modified and
 * expiry times. It also runs a full price download followed by a reload, and downloads icons that
 * the view reports missing. Loading starts whenever a character is selected and runs off the
 * caller's thread. Missing icons go through a concurrent queue that one background task drains,
 * notifying the view model for each icon it gets.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Shared;
using System.Collections.Concurrent;

namespace GalraTec.Core.UI.Workspace.Industry
{
    internal class AdjustedPricesPresenter : PresenterBase
    {

        internal AdjustedPricesViewModel ViewModel { get; } = new AdjustedPricesViewModel();

        private readonly ConcurrentQueue<MarketPriceModel> _missingIconQueue = new();
        private Task _missingIconsTask = Task.CompletedTask;

        internal AdjustedPricesPresenter(IndustryWorkspace workspace) : base(workspace)
        {
        }

        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return LoadViewModel();
        }

        private async Task LoadViewModel()
        {
            // Task.Delay always completes later, and with ConfigureAwait(false) the rest of the
            // method resumes on a thread-pool thread, so the data queries below don't run on the
            // caller's thread.
            await Task.Delay(1).ConfigureAwait(false);
            var vm = ViewModel;

            BusinessLogic logic = AppState.Get.Business;

            vm.EmptyListMessage = "loading adjusted prices...";
            var offers = logic.GetMarketPriceModels();
            vm.ModelList = offers;

            vm.EmptyListMessage = "no adjusted prices found";

            var esiWalletJournalLastUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Industry_Symbol_Cost, 0);
            vm.EsiLastUpdated = esiWalletJournalLastUpdated.LastModified;
            vm.EsiExpires = esiWalletJournalLastUpdated.Expires;
        }

        internal async Task UpdateCostIndex()
        {
            var vm = ViewModel;
            // The previous message is restored in finally even when the update throws, so the
            // exception reaches the caller, such as the pane's retry loop, with the message put
            // back.
            string oldMessage = vm.EmptyListMessage;
            vm.EmptyListMessage = "updating adjusted prices...";
            try
            {
                await AppState.Get.Business.UpdateMarketPrices().ConfigureAwait(false);
                await LoadViewModel().ConfigureAwait(false);
            }
            finally
            {
                vm.EmptyListMessage = oldMessage;
            }
        }

        public async Task FetchMissingIcons()
        {
            AdjustedPricesViewModel vm = ViewModel;

            // Keeps dequeuing until the queue is empty; a failed download leaves HasIcon false and
            // sends no notification.
            while (_missingIconQueue.TryDequeue(out MarketPriceModel? node))
            {
                if (await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
                {
                    node.HasIcon = true;
                    vm.ItemRefreshed(node);
                }
            }
        }

        internal void SignalMissingIcon(MarketPriceModel node)
        {
            _missingIconQueue.Enqueue(node);
            // Starts a drain task only when none is running; a task that is still running picks
            // the new entry up from the queue.
            if (_missingIconsTask.IsCompleted)
            {
                _missingIconsTask = Task.Run(FetchMissingIcons);
            }
        }
    }
}
