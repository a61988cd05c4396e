/*
 * Builds and maintains the industry slot tree for every user character. RefreshViewModel reads
 * skills and installed jobs from the local database and works out each character's manufacturing,
 * reaction and science slot limits. It then fills three root nodes with job leaves, free-slot
 * leaves and used/total counts. UpdateSlots first pulls fresh skills and jobs for all characters
 * in parallel, then rebuilds the tree; ForceSetJobStatus writes a status into the database and
 * then rebuilds. Nodes that lack icons are queued through SignalMissingIcon and drained on a
 * background task, which reports each icon it finds back through the view model.
 */
using System.Collections;
using System.Collections.Concurrent;
using EsiSharp;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;
using List = System.Collections.Generic.List<GalraTec.Core.UI.Workspace.Industry.SlotTreeNode>;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class IndustrySlotsPresenter : PresenterBase
{
    /// <summary>
    /// Nodes waiting for an icon download; a concurrent queue because the UI can enqueue while the
    /// background drain loop dequeues.
    /// </summary>
    private readonly ConcurrentQueue<SlotTreeNode> _missingIconQueue = new ConcurrentQueue<SlotTreeNode>();

    /// <summary>
    /// Starts as an already completed task, so the first SignalMissingIcon call starts a drain
    /// loop.
    /// </summary>
    private Task _missingIconsTask = Task.CompletedTask;

    /// <summary>
    /// Character id captured at the last CharacterSelected and passed to every later rebuild.
    /// </summary>
    private int _ownerId;

    internal IndustrySlotsViewModel ViewModel { get; } = new IndustrySlotsViewModel();

    internal IndustrySlotsPresenter(IndustryWorkspace workspace) : base(workspace)
    {
        // Any persisted option toggle on the view model triggers a full rebuild of the tree.
        ViewModel.CheckboxChanged += ViewModel_CheckboxChanged;
    }

    private async void ViewModel_CheckboxChanged()
    {
        await RefreshViewModel(_ownerId).ConfigureAwait(continueOnCapturedContext: false);
    }

    internal override Task CharacterSelected(CharacterItem? characterItem)
    {
        // Stores the id so that later rebuilds from checkbox changes, updates and forced statuses
        // use the same owner.
        _ownerId = CurrentCharacterId;
        return RefreshViewModel(_ownerId);
    }

    private async Task RefreshViewModel(int ownerId)
    {
        // Yields at once, so the caller gets a pending task back and the rest of the rebuild runs
        // on a thread-pool thread.
        await Task.Delay(1).ConfigureAwait(continueOnCapturedContext: false);
        IndustrySlotsViewModel vm = ViewModel;
        BusinessLogic business = AppState.Get.Business;
        vm.EmptyListMessage = "loading slot data...";
        // Clearing the roots lets the view show the loading message while the tree is rebuilt.
        vm.RootNodes = null;
        // Skills are keyed by character id; characters with no entry keep only the base single
        // slot of each kind.
        Dictionary<int, List<SkillModel>> skills = AppState.Get.DB.GetCharacterIndustrySlotSkills();
        List<UserCharacter> chars = business.GetUserCharacters();
        var manRoot = new SlotTreeNode
        {
            Name = "Manufacturing Slots",
            SecondarySortOrder = 0,
            Children = new List()
        };
        var reactRoot = new SlotTreeNode
        {
            Name = "Reaction Slots",
            SecondarySortOrder = 1,
            Children = new List()
        };
        var scienceRoot = new SlotTreeNode
        {
            Name = "Science Slots",
            SecondarySortOrder = 2,
            Children = new List()
        };
        // Running sums across all characters, used for the root captions and the summary strings.
        int totalMan = 0, usedMan = 0, totalReact = 0, usedReact = 0, totalScience = 0, usedScience = 0;
        foreach (UserCharacter c in chars)
        {
            // Each kind starts at one slot before any skill bonus is added.
            var manSlots = 1;
            var reactSlots = 1;
            var sciSlots = 1;
            if (skills.TryGetValue(c.CharacterId, out List<SkillModel>? value))
            {
                foreach (SkillModel skill in value)
                {
                    if (skill.DogmaAttributes.TryGetValue(DogmaAttributesEnum.maxJobs_manufacturing, out float val))
                    {
                        // The bonus is the trained level times the attribute value, summed over
                        // all skills; for example, one skill at level 5 with an attribute of 1
                        // gives 1 + 5 = 6 manufacturing slots.
                        manSlots += skill.ActiveLevel * (int)val;
                    }

                    if (skill.DogmaAttributes.TryGetValue(DogmaAttributesEnum.maxJobs_reaction, out val))
                    {
                        reactSlots += skill.ActiveLevel * (int)val;
                    }

                    if (skill.DogmaAttributes.TryGetValue(DogmaAttributesEnum.maxJobs_science, out val))
                    {
                        sciSlots += skill.ActiveLevel * (int)val;
                    }
                }
            }

            List<IndustryJobModel> jobs = AppState.Get.DB.GetInstallerIndustryJobs(c.CharacterId);
            var usedMSlots = 0;
            var usedRSlots = 0;
            var usedSSlots = 0;
            foreach (IndustryJobModel job in jobs)
            {
                // Jobs whose status value is above 3 are left out of the tree and take no slot.
                if ((int)job.Status > 3)
                {
                    continue;
                }

                var newNode = new SlotTreeNode
                {
                    JobId = job.JobId,
                    Name = job.Product,
                    Character = c.Name,
                    SecondarySortOrder = c.CharacterId,
                    Activity = job.Activity,
                    FacilityId = job.FacilityId,
                    Facility = job.Facility,
                    SystemId = job.SystemId,
                    TypeId = job.ProductTypeId,
                    SlotStatus = job.Status == IndustryJobStatus.ready
                        ? SlotStatusEnum.Ready_For_Delivery
                        : SlotStatusEnum.Active,
                    RemainingTime = job.Status == IndustryJobStatus.active
                        ? job.EndDate - DateTime.UtcNow
                        : null
                };
                // A null RemainingTime compares as false here, so only active jobs whose end date
                // has already passed are switched to ready for delivery.
                if (newNode.RemainingTime < TimeSpan.Zero)
                {
                    newNode.SlotStatus = SlotStatusEnum.Ready_For_Delivery;
                }

                // Reactions and manufacturing each have their own root; every other activity is
                // counted against science slots.
                switch (job.ActivityId)
                {
                    case IndustryActivityType.Manufacturing:
                        // Once a character's limit is reached, further jobs of that kind are
                        // neither shown nor counted, so the used count never exceeds the total.
                        if (usedMSlots < manSlots)
                        {
                            manRoot.Children.Add(newNode);
                            usedMSlots++;
                        }

                        continue;
                    case IndustryActivityType.Reactions:
                        if (usedRSlots < reactSlots)
                        {
                            reactRoot.Children.Add(newNode);
                            usedRSlots++;
                        }

                        continue;
                    default:
                        if (usedSSlots < sciSlots)
                        {
                            scienceRoot.Children.Add(newNode);
                            usedSSlots++;
                        }

                        continue;
                }
            }

            // Pads the rest of the character's limit with free-slot leaves, numbered from one;
            // with 6 slots and 2 jobs these are slots 3 to 6. Free slots carry the largest
            // possible remaining time.
            for (var i = usedMSlots; i < manSlots; i++)
            {
                manRoot.Children.Add(new SlotTreeNode
                {
                    Name = $"(slot {i + 1})",
                    SlotStatus = SlotStatusEnum.Free,
                    Character = c.Name,
                    SecondarySortOrder = c.CharacterId + i,
                    RemainingTime = TimeSpan.MaxValue
                });
            }

            for (var i = usedRSlots; i < reactSlots; i++)
            {
                reactRoot.Children.Add(new SlotTreeNode
                {
                    Name = $"(slot {i + 1})",
                    SlotStatus = SlotStatusEnum.Free,
                    Character = c.Name,
                    SecondarySortOrder = c.CharacterId + i,
                    RemainingTime = TimeSpan.MaxValue
                });
            }

            for (var i = usedSSlots; i < sciSlots; i++)
            {
                scienceRoot.Children.Add(new SlotTreeNode
                {
                    Name = $"(slot {i + 1})",
                    SlotStatus = SlotStatusEnum.Free,
                    Character = c.Name,
                    SecondarySortOrder = c.CharacterId + i,
                    RemainingTime = TimeSpan.MaxValue
                });
            }

            totalMan += manSlots;
            usedMan += usedMSlots;
            totalReact += reactSlots;
            usedReact += usedRSlots;
            totalScience += sciSlots;
            usedScience += usedSSlots;
        }

        // Totals go into the root captions, for example "Manufacturing Slots  (4 / 6)".
        manRoot.Name += $"  ({usedMan} / {totalMan})";
        reactRoot.Name += $"  ({usedReact} / {totalReact})";
        scienceRoot.Name += $"  ({usedScience} / {totalScience})";
        // The list order is science, reaction, manufacturing, while SecondarySortOrder on the
        // roots is 0 for manufacturing, 1 for reaction and 2 for science.
        vm.RootNodes = new List
        {
            scienceRoot,
            reactRoot,
            manRoot
        };
        // Set only after the roots are assigned, so the view shows this message only when the
        // finished tree has nothing to display.
        vm.EmptyListMessage = "no slots found";
        vm.ManufacturingSlots = $"{usedMan} / {totalMan}";
        vm.ReactionSlots = $"{usedReact} / {totalReact}";
        vm.ScienceSlots = $"{usedScience} / {totalScience}";
    }

    internal async Task UpdateSlots()
    {
        IndustrySlotsViewModel vm = ViewModel;
        BusinessLogic business = AppState.Get.Business;
        // Keeps the current message so that it can be put back once the update and rebuild have
        // finished.
        var oldMessage = vm.EmptyListMessage!;
        vm.RootNodes = null;
        vm.EmptyListMessage = "updating slot data...";
        List<UserCharacter> chars = business.GetUserCharacters();
        var tasks = new List<Task>();
        // All characters are updated concurrently; UpdateCharacterData swallows its own
        // exceptions, so WhenAll does not fault because of one character.
        foreach (UserCharacter uc in chars)
        {
            tasks.Add(UpdateCharacterData(uc));
        }

        await Task.WhenAll(tasks).ConfigureAwait(continueOnCapturedContext: false);
        await RefreshViewModel(_ownerId).ConfigureAwait(continueOnCapturedContext: false);
        // Replaces the message that the rebuild set with the one that was shown before the update.
        vm.EmptyListMessage = oldMessage;
    }

    /// <summary>
    /// Refreshes skills, then industry jobs, for one character. Each step has its own try block, so
    /// a failed skill refresh still lets the job refresh run, and neither failure reaches the
    /// caller.
    /// </summary>
    internal static async Task UpdateCharacterData(UserCharacter uc)
    {
        try
        {
            await AppState.Get.Business.UpdateCharacterSkills(uc).ConfigureAwait(false);
        }
        catch
        {
            // ignored
        }

        try
        {
            await AppState.Get.Business.UpdateIndustryJobs(uc).ConfigureAwait(false);
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// Queues a node for an icon fetch and starts a drain task only when the previous one has
    /// completed; a loop that is still running picks the node up, because it keeps dequeuing until
    /// the queue is empty.
    /// </summary>
    internal void SignalMissingIcon(SlotTreeNode node)
    {
        _missingIconQueue.Enqueue(node);
        if (_missingIconsTask.IsCompleted)
        {
            _missingIconsTask = Task.Run(FetchMissingIcons);
        }
    }

    /// <summary>
    /// Drains the icon queue one node at a time. For each node it tries the blueprint icons for its
    /// TypeId and then the structure icon for its facility. If either call reports success, the
    /// node is marked HasIcon and the view is told to redraw only that item.
    /// </summary>
    private async Task FetchMissingIcons()
    {
        IndustrySlotsViewModel vm = ViewModel;
        while (_missingIconQueue.TryDequeue(out SlotTreeNode? node))
        {
            bool downloaded = false, icons = false;
            try
            {
                long facilityId = node.FacilityId;
                // If this call throws, the structure icon fetch below is skipped for this node,
                // and the node is updated only if an earlier flag was set.
                downloaded = await AppState.Get.Business.DownloadMissingBlueprintIcons(node.TypeId)
                    .ConfigureAwait(continueOnCapturedContext: false);
                icons = await IndustryResultsPresenter.TryFetchStructureIcon(facilityId).ConfigureAwait(false);
            }
            catch
            {
                // ignored
            }

            if (downloaded || icons)
            {
                node.HasIcon = true;
                vm.RefreshItem(node);
            }
        }
    }

    /// <summary>
    /// Applies a status to the selected jobs in the database, then rebuilds the tree so that the
    /// new statuses are shown.
    /// </summary>
    internal async Task ForceSetJobStatus(ArrayList nodeList, IndustryJobStatus newJobStatus)
    {
        // Give the UI a chance to respond before the method returns anything synchronous...
        await Task.Delay(1).ConfigureAwait(continueOnCapturedContext: false);
        foreach (var item in nodeList)
        {
            // Only leaf, non-root nodes with a product type are changed; root nodes and free-slot
            // nodes never set TypeId, so they keep 0 and are skipped.
            if (item is SlotTreeNode { IsRoot: false, HasChildren: false, TypeId: > 0 } n)
            {
                AppState.Get.DB.ForceSetJobStatus(n.JobId, newJobStatus);
            }
        }

        await RefreshViewModel(_ownerId).ConfigureAwait(continueOnCapturedContext: false);
    }
}
