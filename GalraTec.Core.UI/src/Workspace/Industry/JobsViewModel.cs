/*
 * Holds the state behind the industry jobs view: the job list, the empty-list message, the sync
 * timestamps, the job counts and costs, and the force-sync flag. Every setter raises a change
 * notification only when the new value differs from the stored one. Changes to a single job are
 * passed on through the JobUpdated event instead of replacing the list.
 */
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry;

internal class JobsViewModel : ViewModelBase
{
    /// <summary>
    /// Static, so every instance shares one image list. Each constructor call sets its size to
    /// 40x40 and its depth to 32-bit again, and replacing it through SmallIcons replaces it for all
    /// instances.
    /// </summary>
    private static ImageList _icons = new();
    private DateTime? _esiLastUpdated, _esiExpires;
    private int _activeJobs, _completed7days, _completed30days, _lowLocationCount;
    private double _jobCosts7days, _jobCosts30days;
    private bool _forceEsi = false;
    private string? _listMessage;
    private List<IndustryJobModel>? _rootItems;
    /// <summary>
    /// Raised through JobRefreshed when one job's fields or icon change while the list itself stays
    /// the same.
    /// </summary>
    public event Action<IndustryJobModel>? JobUpdated;

    public JobsViewModel()
    {
        _icons.ImageSize = new(40, 40);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
    }

    public List<IndustryJobModel>? JobList
    {
        get => _rootItems;
        set
        {
            // Compares references, so assigning the same list object again raises nothing even if
            // its contents changed.
            if (value != _rootItems)
            {
                _rootItems = value;
                NotifyPropertyChanged(nameof(JobList));
            }
        }
    }

    public ImageList SmallIcons
    {
        get => _icons;
        set {
            if (value != _icons)
            {
                _icons = value;
                NotifyPropertyChanged(nameof(SmallIcons));
            }
        }
    }

    public string? EmptyListMessage
    {
        get => _listMessage;
        set
        {
            // Strings compare by value, so setting the same text twice notifies only once.
            if (value != _listMessage)
            {
                _listMessage = value;
                NotifyPropertyChanged(nameof(EmptyListMessage));
            }
        }
    }

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        // Internal, so only code in this assembly, such as the presenter's refresh, can set the
        // timestamps.
        internal set
        {
            if (value != _esiLastUpdated)
            {
                _esiLastUpdated = value;
                NotifyPropertyChanged(nameof(EsiLastUpdated));
            }
        }
    }

    public DateTime? EsiExpires
    {
        get => _esiExpires;
        internal set
        {
            if (value != _esiExpires)
            {
                _esiExpires = value;
                NotifyPropertyChanged(nameof(EsiExpires));
            }
        }
    }

    public int ActiveJobs
    {
        get => _activeJobs;
        set
        {
            if (value != _activeJobs)
            {
                _activeJobs = value;
                NotifyPropertyChanged(nameof(ActiveJobs));
            }
        }
    }

    public int JobsCompleted7Days
    {
        get => _completed7days;
        set
        {
            if (value != _completed7days)
            {
                _completed7days = value;
                NotifyPropertyChanged(nameof(JobsCompleted7Days));
            }
        }
    }

    public int JobsCompleted30Days
    {
        get => _completed30days;
        set
        {
            if (value != _completed30days)
            {
                _completed30days = value;
                NotifyPropertyChanged(nameof(JobsCompleted30Days));
            }
        }
    }

    public int PendingDelivery
    {
        get => _lowLocationCount;
        set
        {
            // Stores the number of active jobs whose end date has passed, as the presenter counts
            // them.
            if (value != _lowLocationCount)
            {
                _lowLocationCount = value;
                NotifyPropertyChanged(nameof(PendingDelivery));
            }
        }
    }

    public double JobCosts7Days
    {
        get => _jobCosts7days;
        set
        {
            // Uses exact double equality, so any difference in the recomputed cost raises a
            // notification.
            if (value != _jobCosts7days)
            {
                _jobCosts7days = value;
                NotifyPropertyChanged(nameof(JobCosts7Days));
            }
        }
    }

    public double JobCosts30Days
    {
        get => _jobCosts30days;
        set
        {
            if (value != _jobCosts30days)
            {
                _jobCosts30days = value;
                NotifyPropertyChanged(nameof(JobCosts30Days));
            }
        }
    }

    /// <summary>
    /// Read by the presenter's UpdateJobs and passed to both the personal and the corporation
    /// update calls.
    /// </summary>
    public bool ForceEsiSync
    {
        get => _forceEsi; 
        set
        {
            if (value != _forceEsi)
            {
                _forceEsi = value;
                NotifyPropertyChanged(nameof(ForceEsiSync));
            }
        }
    }

    /// <summary>
    /// Called by the presenter after filling in names, locations or icons. It may run on a pool
    /// thread, and subscribers receive the event on the calling thread.
    /// </summary>
    internal void JobRefreshed(IndustryJobModel model)
    {
        RaiseEvent(JobUpdated, model);
    }
}
