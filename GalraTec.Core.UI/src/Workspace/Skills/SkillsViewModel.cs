/*
 * Holds the state of a skills screen as bindable properties. Each property is backed by a private
 * field and calls NotifyPropertyChanged only when the assigned value differs from the stored one.
 * Most setters are internal, so code in this assembly fills the skill lists, queue, skillpoint
 * counts, progress values and timestamps. Icons, the two empty-state messages and SkillFilter have
 * public setters. No value is computed here, and each property returns exactly what was last
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Skills;

internal class SkillsViewModel : ViewModelBase
{
    /// <summary>
    /// Pairs each filter value with its display label, in display order. Each view model gets its
    /// own array, and the property cannot be reassigned, though its elements could still be
    /// replaced by index.
    /// </summary>
    public KeyValuePair<SkillFilterOption, string>[] SkillFilterOptions { get; } =
    {
        new(SkillFilterOption.All, "All Skills"),
        new(SkillFilterOption.My, "My Skills")
    };

    /// <summary>
    /// The field initializer has already created the ImageList when this body runs. Images added to
    /// it later are scaled to 40 by 40 pixels with 32-bit colour.
    /// </summary>
    public SkillsViewModel()
    {
        _icons.ImageSize = new Size(40, 40);
        _icons.ColorDepth = ColorDepth.Depth32Bit;
    }


    public ImageList Icons
    {
        get => _icons;
        // The check compares references, so assigning a different ImageList replaces the one set
        // up by the constructor without carrying over its size or colour depth.
        set
        {
            if (value == _icons) return;
            _icons = value;
            NotifyPropertyChanged();
        }
    }
    private ImageList _icons = new ImageList();

    public string? EmptyListMessage
    {
        get => _listMessage;
        set
        {
            // String equality compares content, so reassigning an identical message raises no
            // notification, and null to null is also treated as unchanged.
            if (value == _listMessage) return;
            _listMessage = value;
            NotifyPropertyChanged();
        }
    }
    private string? _listMessage;

    public string? EmptyQueueMessage
    {
        get => _queueMessage;
        set
        {
            if (value == _queueMessage) return;
            _queueMessage = value;
            NotifyPropertyChanged();
        }
    }
    private string? _queueMessage;

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        internal set
        {
            if (value == _esiLastUpdated) return;
            _esiLastUpdated = value;
            NotifyPropertyChanged();
        }
    }
    private DateTime? _esiLastUpdated;

    public DateTime? EsiExpires
    {
        get => _esiExpires;
        internal set
        {
            if (value == _esiExpires) return;
            _esiExpires = value;
            NotifyPropertyChanged();
        }
    }
    private DateTime? _esiExpires;


    /// <summary>
    /// The check compares list references. Assigning a new list with the same items still notifies,
    /// while adding or removing items on the current list in place raises nothing, so a new list
    /// must be assigned for bindings to refresh.
    /// </summary>
    public List<SkillTreeNode>? Skills
    {
        get => _skills;
        internal set
        {
            if (value == _skills) return;
            _skills = value;
            NotifyPropertyChanged();
        }
    }
    private List<SkillTreeNode>? _skills;

    public List<SkillQueueNode>? SkillQueue
    {
        get => _queue;
        internal set
        {
            if (value == _queue) return;
            _queue = value;
            NotifyPropertyChanged();
        }
    }
    private List<SkillQueueNode>? _queue;

    public long? TotalSkillpoints
    {
        get => _totalSp;
        internal set
        {
            if (value == _totalSp) return;
            _totalSp = value;
            NotifyPropertyChanged();
        }
    }
    private long? _totalSp;

    public int? UnassignedSkillpoints
    {
        get => _unassignedSp;
        internal set
        {
            if (value == _unassignedSp) return;
            _unassignedSp = value;
            NotifyPropertyChanged();
        }
    }
    private int? _unassignedSp;

    public long? AssignedSkillpoints
    {
        get => _assigned;
        internal set
        {
            if (value == _assigned) return;
            _assigned = value;
            NotifyPropertyChanged();
        }
    }
    private long? _assigned;

    public long? MaxSkillpoints
    {
        get => _maxSkillpoints;
        internal set
        {
            if (value == _maxSkillpoints) return;
            _maxSkillpoints = value;
            NotifyPropertyChanged();
        }
    }
    private long? _maxSkillpoints;


    /// <summary>
    /// A nullable comparison treats null as equal only to null, so clearing an already-null value
    /// is silent. A float NaN never equals itself, so assigning NaN notifies every time.
    /// </summary>
    public float? TrainingProgress
    {
        get => _spProgress;
        internal set
        {
            if (value == _spProgress) return;
            _spProgress = value;
            NotifyPropertyChanged();
        }
    }
    private float? _spProgress;


    public int? MaxLevels
    {
        get => _maxLevels;
        internal set
        {
            if (value == _maxLevels) return;
            _maxLevels = value;
            NotifyPropertyChanged();
        }
    }
    private int? _maxLevels;

    public int? LevelsTrained
    {
        get => _lvlTrained;
        internal set
        {
            if (value == _lvlTrained) return;
            _lvlTrained = value;
            NotifyPropertyChanged();
        }
    }
    private int? _lvlTrained;

    public float? LevelProgress
    {
        get => _lvlProgress;
        internal set
        {
            if (value == _lvlProgress) return;
            _lvlProgress = value;
            NotifyPropertyChanged();
        }
    }
    private float? _lvlProgress;


    public int? MaxSkills
    {
        get => _maxSkills;
        internal set
        {
            if (value == _maxSkills) return;
            _maxSkills = value;
            NotifyPropertyChanged();
        }
    }
    private int? _maxSkills;

    public int? SkillsOwned
    {
        get => _ownedSkills;
        internal set
        {
            if (value == _ownedSkills) return;
            _ownedSkills = value;
            NotifyPropertyChanged();
        }
    }
    private int? _ownedSkills;

    public float? SkillsProgress
    {
        get => _skillsProgress;
        internal set
        {
            if (value == _skillsProgress) return;
            _skillsProgress = value;
            NotifyPropertyChanged();
        }
    }
    private float? _skillsProgress;


    public int? QueueSize
    {
        get => _qSize;
        internal set
        {
            if (value == _qSize) return;
            _qSize = value;
            NotifyPropertyChanged();
        }
    }
    private int? _qSize;

    public TimeSpan? QueueLength
    {
        get => _qLength;
        internal set
        {
            if (value == _qLength) return;
            _qLength = value;
            NotifyPropertyChanged();
        }
    }
    private TimeSpan? _qLength;

    public float? QueueSpeed
    {
        get => _qSpeed;
        internal set
        {
            if (value == _qSpeed) return;
            _qSpeed = value;
            NotifyPropertyChanged();
        }
    }
    private float? _qSpeed;

    /// <summary>
    /// The filter has a public setter, unlike the data properties, so UI controls can change it.
    /// Before any assignment it holds the enum's default value.
    /// </summary>
    public SkillFilterOption SkillFilter
    {
        get => _skillFilter;
        set
        {
            if (value == _skillFilter) return;
            _skillFilter = value;
            NotifyPropertyChanged();
        }
    }
    private SkillFilterOption _skillFilter;
}
