using System.Collections.Concurrent;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using WinFormsApp = System.Windows.Forms.Application;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class FacilitiesPresenter : PresenterBase
{
    internal FacilitiesViewModel ViewModel { get; } = new();

    private readonly ConcurrentQueue<FacilityModel> _missingIconQueue = new();
    private Task _missingIconsTask = Task.CompletedTask;

    internal FacilitiesPresenter(IndustryWorkspace workspace)
        : base(workspace)
    {
    }

    internal override Task CharacterSelected(CharacterItem characterItem)
        => LoadFacilities();

    /// <summary>
    /// Once this delay completes, ConfigureAwait(false) moves the rest of the load off the UI
    /// thread, so every view-model notification below is raised on a pool thread.
    /// </summary>
    private async Task LoadFacilities()
    {
        // Delay to let the UI draw before anything else.
        await Task.Delay(1).ConfigureAwait(false);

        var vm = ViewModel;
        var business = AppState.Get.Business;

        vm.EmptyListMessage = "loading facilities...";

        var facilities = business.GetNpcFacilities();
        vm.FacilityList = facilities;
        // This message is only seen when the list just assigned is empty.
        vm.EmptyListMessage = "no facilities found";

        var stamp = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Industry_Facility);
        vm.EsiLastUpdated = stamp.LastModified;
        vm.EsiExpires = stamp.Expires;

        foreach (var facility in facilities)
        {
            // Tracks whether either name was filled in, so a facility raises only one row refresh
            // even when both resolve.
            bool isRefreshed = false;

            // Cached owners, we updated the owner column while its loading, but we're
            // not reloading the list until its done. So we'll get the name and refresh 
            // that specific model in the list to update the display.
            if (facility.Owner == null)
            {
                facility.Owner = await business.GetNameAsync(facility.OwnerId).ConfigureAwait(false);              
                isRefreshed = true;
            }

            // Cached system and planet names. Presenter will walk this list, check the model's
            // name and resolve it with ESI and refresh the list item. Will only happen once when 
            // cached are empty.
            if (facility.FacilityName == null)
            {
                var location = await business.ResolveLocation(facility.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                // A null location leaves the name null, so it is tried again on the next load.
                facility.FacilityName = location?.Name;
                isRefreshed = true;
            }

            if (isRefreshed)
            {
                vm.ItemRefreshed(facility);
            }
        }
    }

    /// <summary>
    /// Invokes the business logic to load the facilities from ESI.
    /// </summary>
    internal async Task UpdateFacilities()
    {
        var vm = ViewModel;

        // Restored in the finally block, so the message comes back even when the update throws.
        var previousMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "updating facilities...";

        try
        {
            await AppState.Get.Business.UpdateIndustryFacilities().ConfigureAwait(false);
            await LoadFacilities().ConfigureAwait(false);
        }
        finally
        {
            vm.EmptyListMessage = previousMessage;
        }
    }

    private async Task FetchMissingIcons()
    {
        var viewModel = ViewModel;
        // Drains the queue on a pool thread; FacilityUpdated subscribers must marshal to the UI
        // thread themselves.
        while (_missingIconQueue.TryDequeue(out var node))
        {
            if (await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false))
            {
                // Only successful downloads mark the icon; a failed one is dropped from the queue
                // and not retried here.
                node.HasIcon = true;
                viewModel.ItemRefreshed(node);
            }
        }
    }

    internal void SignalMissingIcon(FacilityModel node)
    {
        // Enqueue before checking the worker, so a loop that is still running can pick this node
        // up.
        _missingIconQueue.Enqueue(node);

        if (_missingIconsTask.IsCompleted)
        {
            _missingIconsTask = Task.Run(FetchMissingIcons);
        }
    }
}
