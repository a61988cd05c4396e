/*
 * Holds a character's five attribute values, the last remap time, the remap cooldown time and a
 * bonus remap count, plus a free-text message, for a view to bind to. Each property stores into a
 * private nullable field and raises a change notification through the base class only when the new
 * value differs from the stored one, so setting the same value twice raises one notification.
 * Clear resets the attribute and remap values to null in one pass.
 */
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Character;

/// <summary>
/// viewmodel for character attributes
/// </summary>
public class AttributesViewModel : ViewModelBase
{

    private string? _msg;
    /// <summary>
    /// Attributes are nullable bytes so that null can stand for the cleared state that Clear
    /// produces, apart from any real value such as 0.
    /// </summary>
    private byte? _charisma, _intelligence, _memory, _perception, _willpower;
    private DateTime? _last, _next;
    private byte? _remaps;
    public string? Message
    {
        get => _msg; set
        {
            if (value != _msg)
            {
                _msg = value;
                NotifyPropertyChanged(nameof(Message));
            }
        }
    }
    public byte? Charisma
    {
        get => _charisma; set
        {
            if (value != _charisma)
            {
                _charisma = value;
                NotifyPropertyChanged(nameof(Charisma));
            }
        }
    }
    public byte? Intelligence
    {
        get => _intelligence; set
        {
            if (value != _intelligence)
            {
                _intelligence = value;
                NotifyPropertyChanged(nameof(Intelligence));
            }
        }
    }
    public byte? Memory
    {
        get => _memory; set
        {
            if (value != _memory)
            {
                _memory = value;
                NotifyPropertyChanged(nameof(Memory));
            }
        }
    }
    public byte? Perception
    {
        get => _perception; set
        {
            if (value != _perception)
            {
                _perception = value;
                NotifyPropertyChanged(nameof(Perception));
            }
        }
    }
    public byte? Willpower
    {
        get => _willpower; set
        {
            if (value != _willpower)
            {
                _willpower = value;
                NotifyPropertyChanged(nameof(Willpower));
            }
        }
    }
    public DateTime? LastRemapDate
    {
        get => _last; set
        {
            if (value != _last)
            {
                _last = value;
                NotifyPropertyChanged(nameof(LastRemapDate));
            }
        }
    }
    public DateTime? RemapCooldownDate
    {
        get => _next; set
        {
            if (value != _next)
            {
                _next = value;
                NotifyPropertyChanged(nameof(RemapCooldownDate));
            }
        }
    }
    public byte? BonuesRemaps
    {
        get => _remaps; set
        {
            if (value != _remaps)
            {
                _remaps = value;
                NotifyPropertyChanged(nameof(BonuesRemaps));
            }
        }
    }
    /// <summary>
    /// Sets each attribute, both remap dates and BonuesRemaps to null, raising one notification for
    /// each property that was not already null; Message is not touched, so any text in it stays.
    /// </summary>
    internal void Clear()
    {
        Charisma = null;
        Intelligence = null;
        Memory = null;
        Perception = null;
        Willpower = null;
        LastRemapDate = null;
        RemapCooldownDate = null;
        BonuesRemaps = null;
    }
}
