/*
 * Loads a character's mining ledger into a MiningLedgerViewModel, sums its quantities over the
 * last 24 hours, 7 days and 30 days, and fetches missing item icons in the background. Selecting a
 * character triggers LoadLedger, while UpdateLedger first syncs the ledger through the business
 * layer and then reloads it. SignalMissingIcon feeds a shared queue that one background task
 * drains, marking each record whose icon downloads and asking the view model to redraw that row.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;


namespace GalraTec.Core.UI.Workspace.Industry;

class MiningLedgerPresenter : PresenterBase
{
    #region Construction

    internal MiningLedgerViewModel ViewModel { get; } = new MiningLedgerViewModel();

    internal MiningLedgerPresenter(IndustryWorkspace workspace) : base(workspace) { }

    #endregion


    #region Characters

    /// <summary>
    /// Called as soon as the user selects a character
    /// </summary>
    internal override Task CharacterSelected(CharacterItem characterItem)
        => LoadLedger();

    #endregion

    /// <summary>
    /// Loads the mining ledger of the current character and calculates its unit totals.
    /// </summary>
    private async Task LoadLedger()
    {
        // free the UI thread
        await Task.Delay(1).ConfigureAwait(false);

        var vm = ViewModel;
        var bl = AppState.Get.Business;


        // display the load message
        vm.EmptyListMessage = "loading mining ledger...";

        // fetch the list
        var list = bl.GetMiningLedger(CurrentCharacterId);

        // apply the list
        vm.Ledger = list;

        // display the regular message
        vm.EmptyListMessage = $"mining ledger empty";


        var esiTimeModel = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.MiningLedger, CurrentCharacterId, 0L);
        vm.EsiLastUpdated = esiTimeModel.LastModified;
        vm.EsiExpires = esiTimeModel.Expires;

        // calulcate our statistics
        var nowUtc = DateTime.UtcNow;
        // The three windows are nested, so a record counted for 24 hours is also counted for 7 and
        // 30 days. A record 3 days old passes the 30-day check and is added to units30d, passes
        // the 7-day check and is added to units7d, then fails the 24-hour check and skips
        // units24h.
        var day = nowUtc.AddDays(-1);
        var week = nowUtc.AddDays(-7);
        var month = nowUtc.AddDays(-30);
        decimal units24h = 0, units7d = 0, units30d = 0;

        foreach (var node in vm.Ledger)
        {
            // Stopping at the first record older than 30 days relies on the ledger being ordered
            // newest first; no record after it is visited.
            if (node.Date < month)
                break;

            units30d += node.Quantity;

            if (node.Date < week)
                continue;

            units7d += node.Quantity;

            if (node.Date < day)
                continue;

            units24h += node.Quantity;
        }
        vm.Units24h = units24h;
        vm.Units7d = units7d;
        vm.Units30d = units30d;
    }

    internal async Task UpdateLedger()
    {
        var vm = ViewModel;

        // The previous message is kept so the finally block restores it whether the sync succeeds
        // or throws, replacing the text LoadLedger set.
        var lastMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = $"updating mining ledger...";
        try
        {
            // fetch and sync the ledger
            await AppState.Get.Business.UpdateMiningLedger(CurrentUserCharacter).ConfigureAwait(false);
            await LoadLedger().ConfigureAwait(false);
        }
        finally
        {
            // reset the message
            vm.EmptyListMessage = lastMessage;
        }
    }

    private async Task FetchMissingIcons()
    {
        var vm = ViewModel;
        while (_missingIconQueue.TryDequeue(out var node))
        {
            if(await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
            {
                node.HasIcon = true;
                vm.RefreshItem(node);
            }
        }
    }

    /// <summary>
    /// Holds records waiting for an icon download; SignalMissingIcon fills it and FetchMissingIcons
    /// empties it on a worker thread, hence the concurrent queue.
    /// </summary>
    private readonly ConcurrentQueue<MiningRecordModel> _missingIconQueue = new();
    private Task _missingIconsTask = Task.CompletedTask;

    internal void SignalMissingIcon(MiningRecordModel node)
    {
        _missingIconQueue.Enqueue(node);
        // A new drain task starts only when the previous one has completed; otherwise the running
        // loop picks up this record.
        if (_missingIconsTask.IsCompleted)
            _missingIconsTask = Task.Run(FetchMissingIcons);
    }
}
