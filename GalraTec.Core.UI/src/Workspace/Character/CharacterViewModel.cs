/*
 * Holds the selected character's identity and profile fields for binding, raising PropertyChanged
 * only when a setter receives a different value. Value-type and string properties compare with !=,
 * while PortraitImage compares by reference, so assigning a new Image object always notifies even
 * if it shows the same picture. The two ESI timestamps have internal setters; the presenter writes
 * them from the newest last-modified time and the earliest expiry of the synced groups.
 */
using System;
using System.Drawing;
using EsiSharp;

namespace GalraTec.Core.UI.Workspace.Character;

internal class CharacterViewModel : ViewModelBase
{
    /// <summary>
    /// Both timestamps stay null until the first load computes them.
    /// </summary>
    private DateTime?  _esiLastUpdated;
    private DateTime?  _esiExpires;

    private int        _characterId;
    private string?    _name;
    private Image?     _portrait;
    /// <summary>
    /// Not nullable, so it holds DateTime.MinValue until a character's birthday is set.
    /// </summary>
    private DateTime   _birthday;
    private Gender     _gender;
    private float?     _secStatus;
    private string?    _race;
    private string?    _bloodline;

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        // Internal so only code in this assembly, such as the presenter, can set the timestamp.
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

    public int CharacterId
    {
        get => _characterId;
        set
        {
            if (value != _characterId)
            {
                _characterId = value;
                NotifyPropertyChanged(nameof(CharacterId));
            }
        }
    }

    public string? Name
    {
        get => _name;
        set
        {
            if (value != _name)
            {
                _name = value;
                NotifyPropertyChanged(nameof(Name));
            }
        }
    }

    public Image? PortraitImage
    {
        get => _portrait;
        set
        {
            // Reference comparison: an equal but separate Image instance still counts as a change.
            if (!ReferenceEquals(value, _portrait))
            {
                _portrait = value;
                NotifyPropertyChanged(nameof(PortraitImage));
            }
        }
    }

    public DateTime Birthday
    {
        get => _birthday;
        set
        {
            if (value != _birthday)
            {
                _birthday = value;
                NotifyPropertyChanged(nameof(Birthday));
            }
        }
    }

    public Gender Gender
    {
        get => _gender;
        set
        {
            if (value != _gender)
            {
                _gender = value;
                NotifyPropertyChanged(nameof(Gender));
            }
        }
    }

    public float? SecurityStatus
    {
        get => _secStatus;
        set
        {
            if (value != _secStatus)
            {
                _secStatus = value;
                NotifyPropertyChanged(nameof(SecurityStatus));
            }
        }
    }

    public string? Race
    {
        get => _race;
        set
        {
            if (value != _race)
            {
                _race = value;
                NotifyPropertyChanged(nameof(Race));
            }
        }
    }

    public string? Bloodline
    {
        get => _bloodline;
        set
        {
            if (value != _bloodline)
            {
                _bloodline = value;
                NotifyPropertyChanged(nameof(Bloodline));
            }
        }
    }
}
