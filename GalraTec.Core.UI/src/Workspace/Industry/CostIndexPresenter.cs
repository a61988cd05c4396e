/*
 * Loads system cost index data into a view model when a character is selected, and refreshes it on
 * demand. UpdateCostIndex asks the business layer to update the indices and then reloads through
 * LoadViewModel. While that runs it shows an updating message, and it puts the earlier message
 * back afterwards.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class CostIndexPresenter(IndustryWorkspace workspace) : PresenterBase(workspace)
{
    internal CostIndexViewModel ViewModel { get; } = new CostIndexViewModel();

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        return LoadViewModel();
    }

    private async Task LoadViewModel()
    {
        // Yields first so the synchronous business-layer calls below run as a continuation off the
        // caller's context instead of blocking the caller.
        await Task.Delay(1).ConfigureAwait(false);
        var vm = ViewModel;
        var bl = AppState.Get.Business;
        vm.EmptyListMessage = "loading system cost indices...";
        var facilities = bl.GetSystemCostIndexModels();
        vm.FacilityList = facilities;
        vm.EmptyListMessage = "no cost indices found";
        // The ESI timestamps come from the last-modified record looked up for SyncGroup.Types.
        var lastUpdate = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.Types, 0, 0);
        vm.EsiLastUpdated = lastUpdate.LastModified;
        vm.EsiExpires = lastUpdate.Expires;
    }

    internal async Task UpdateCostIndex()
    {
        var vm = ViewModel;
        var oldMessage = vm.EmptyListMessage;
        vm.EmptyListMessage = "updating system cost indices...";
        try
        {
            await AppState.Get.Business.UpdateSystemCostIndex().ConfigureAwait(false);
            // Reloading after the update replaces FacilityList with a freshly fetched list and
            // refreshes the timestamps.
            await LoadViewModel().ConfigureAwait(false);
        }
        finally
        {
            // Runs even when the update or the reload throws, so the updating message never stays
            // on screen.
            vm.EmptyListMessage = oldMessage;
        }
    }
}
