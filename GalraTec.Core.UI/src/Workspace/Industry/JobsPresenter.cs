/*
 * Loads the industry jobs of one owner into a view model and keeps that view model up to date. The
 * owner is the selected character or their corporation, depending on the data source. A refresh
 * clears the list and tallies active, pending and completed jobs and their costs. It then
 * publishes the list and fills in missing installer names and facility locations one job at a
 * time, announcing each changed job through JobRefreshed. Jobs whose icons are missing are queued
 * and handled by one background task at a time. UpdateJobs reuses the owner id stored by
 * CharacterSelected, so a character must have been selected first.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Workspace.Wallet;
using System.Collections.Concurrent;

namespace GalraTec.Core.UI.Workspace.Industry;

/// <summary>
/// Corp industry jobs is essentially the same as character industry jobs,
/// so we use a single class with optional corp jobs functionality.
/// </summary>
internal class JobsPresenter : PresenterBase
{
    internal JobsViewModel ViewModel { get; } = new();
    /// <summary>
    /// Jobs waiting for an icon download. The queue is concurrent because callers enqueue while the
    /// background task dequeues.
    /// </summary>
    private readonly ConcurrentQueue<IndustryJobModel> _missingIconQueue = [];
    internal readonly DataSourceEnum _dataSource;
    private int _ownerId;
    /// <summary>
    /// The running icon-download loop, or a completed task when none is running. SignalMissingIcon
    /// checks it so that only one loop is started at a time.
    /// </summary>
    private Task _missingIconsTask = Task.CompletedTask;

    internal JobsPresenter(IndustryWorkspace workspace, DataSourceEnum dataSource) : base(workspace)
    {
        _dataSource = dataSource;
    }

    /// <summary>
    /// this is used to return unique persistant data suffix for this control
    /// this suffix us validb for toolstip persistence
    /// </summary>
    internal string GetPersistSuffix() => $";{_dataSource}";

    internal override Task CharacterSelected(CharacterItem characterItem)
    {
        // Stored so that later UpdateJobs calls reload the same owner without a new selection.
        _ownerId = _dataSource == DataSourceEnum.Personal ? CurrentCharacterId : CurrentCorporationId;
        return RefreshViewModel(_ownerId);
    }

    internal void SignalMissingIcon(IndustryJobModel node)
    {
        _missingIconQueue.Enqueue(node);
        // If a loop is still draining the queue, the new node is left for that loop to pick up.
        if (_missingIconsTask.IsCompleted)
        {
            _missingIconsTask = Task.Run(FetchMissingIcons); // start missing icon task on background thread
        }
    }

    public async Task FetchMissingIcons()
    {
        var vm = ViewModel;
        while (_missingIconQueue.TryDequeue(out IndustryJobModel? node)) // keep going while we have nodes in the list
        {
            // A job with product type 0 is dropped from the queue without any download.
            if (node.ProductTypeId != 0)
            {
                // These four activities are treated as producing blueprints, so their icon comes
                // from the blueprint icon download. Every other activity uses the asset icon
                // download.
                if (node.ActivityId == IndustryActivityType.Copying
                    || node.ActivityId == IndustryActivityType.Invention
                    || node.ActivityId == IndustryActivityType.ResearchingTimeEfficiency
                    || node.ActivityId == IndustryActivityType.ResearchingMaterialEfficiency)
                {
                    if (await AppState.Get.Business.DownloadMissingBlueprintIcons(node.ProductTypeId).ConfigureAwait(false))
                    {
                        // Set only when the download reports success. JobRefreshed then runs on
                        // this pool thread, not the caller's.
                        node.HasIcon = true;
                        vm.JobRefreshed(node);
                    }
                }
                else
                {
                    if (await AppState.Get.Business.DownloadMissingAssetIcon(node.ProductTypeId).ConfigureAwait(false))
                    {
                        node.HasIcon = true;
                        vm.JobRefreshed(node);
                    }
                }
            }
        }
    }

    private async Task RefreshViewModel(int ownerId)
    {
        var vm = ViewModel;
        vm.EmptyListMessage = "loading jobs...";
        // Setting the list to null first means the later assignment of the loaded list is always a
        // change, so JobList raises its notification.
        vm.JobList = null;
        // Yields so that the loading work continues after the caller has resumed; with
        // ConfigureAwait(false) it can continue on a pool thread.
        await Task.Delay(1).ConfigureAwait(false);
        var business = AppState.Get.Business;
        var jobs = business.GetIndustryJobModels(ownerId);

        int activeJobs = 0;
        int pendingDelivery = 0;
        int completed7Days = 0;
        int completed30Days = 0;
        double jobCosts7days = 0;
        double jobCosts30days = 0;

        var now = DateTime.UtcNow;
        var past7Days = now.AddDays(-7);
        var past30Days = now.AddDays(-30);

        foreach (var job in jobs)
        {
            if (job.Status == IndustryJobStatus.Active)
            {
                activeJobs++;
                // An active job whose end date has passed counts both as active and as pending
                // delivery. For example, one that ended an hour ago adds 1 to each.
                if (job.EndDate <= now)
                {
                    pendingDelivery++;
                }
            }
            else
            {
                // The 7-day window lies inside the 30-day window, so a job completed 3 days ago is
                // counted and costed in both. A null cost adds 0.
                if (job.CompletedDate > past7Days)
                {
                    completed7Days++;
                    jobCosts7days += job.Cost ?? 0;
                }
                if (job.CompletedDate > past30Days)
                {
                    completed30Days++;
                    jobCosts30days += job.Cost ?? 0;
                }
            }
        }

        vm.JobList = jobs;
        vm.EmptyListMessage = "no jobs found";
        // Looks up the sync timestamps with the CharactersIndustryJobs group for this owner id,
        // whichever data source is in use.
        var lastmodified = business.GetLastModifiedRecord(SyncGroup.CharactersIndustryJobs, ownerId, 0);
        vm.EsiLastUpdated = lastmodified.LastModified;
        vm.EsiExpires = lastmodified.Expires;
        vm.ActiveJobs = activeJobs;
        vm.PendingDelivery = pendingDelivery;
        vm.JobsCompleted7Days = completed7Days;
        vm.JobsCompleted30Days = completed30Days;
        vm.JobCosts7Days = jobCosts7days;
        vm.JobCosts30Days = jobCosts30days;

        AppState.Get.MainViewModel.StatusText = $"{jobs.Count} jobs in list";

        await Task.Delay(1).ConfigureAwait(false);
        // Second pass, run after the list is already shown. Each job waits for its own lookups,
        // and a job gets one JobRefreshed however many of its fields were filled.
        foreach (var job in jobs)
        {
            bool updated = false;
            if (job.Installer == null)
            {
                job.Installer = await business.GetNameAsync(job.InstallerId).ConfigureAwait(false);
                updated = true;
            }

            if (job.Facility == null)
            {
                var location = await business.ResolveLocation(job.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                job.Facility = location?.Name;
                // When the location does not resolve, Facility stays null and SystemId becomes 0.
                // The job is therefore tried again on the next refresh.
                job.SystemId = location?.SystemId ?? 0;
                updated = true;
            }

            if (updated)
            {
                vm.JobRefreshed(job);
            }
        }
    }


    internal async Task UpdateJobs()
    {
        var vm = ViewModel;
        try
        {
            // Kept so that it can be put back after a successful update. On failure the message is
            // replaced with the failure text and the exception is rethrown to the caller.
            var oldMessage = vm.EmptyListMessage;
            vm.EmptyListMessage = $"updating jobs...";
            vm.JobList = null;
            if (_dataSource == DataSourceEnum.Personal)
                await AppState.Get.Business.UpdateIndustryJobs(CurrentUserCharacter, vm.ForceEsiSync).ConfigureAwait(false);
            else
                await AppState.Get.Business.UpdateCorpIndustryJobs(CurrentCorporationId, CurrentUserCharacter, vm.ForceEsiSync).ConfigureAwait(false);

            // Uses the owner from the last CharacterSelected. The update calls above take the
            // current character or corporation instead.
            await RefreshViewModel(_ownerId).ConfigureAwait(false);
            vm.EmptyListMessage = oldMessage;
        }
        catch
        {
            vm.EmptyListMessage = $"failed to update jobs";
            throw;
        }
    }
}
