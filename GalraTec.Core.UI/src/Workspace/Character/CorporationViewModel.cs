/*
 * Binding model for the corporation panel, one notifying property per displayed value, with Clear
 * resetting all of them before a new character loads. Setters raise PropertyChanged only when the
 * value differs, using reference comparison for the logo image. Alliance, Faction, Ceo, Creator
 * and Home arrive from the presenter already formatted as name and id, and WarEligable holds
 * ready-made "Yes" or "No" text, so the view shows them as they are.
 */
using System;
using System.Drawing;

namespace GalraTec.Core.UI.Workspace.Character;

internal class CorporationViewModel : ViewModelBase
{
    private string?   _corp;
    private string?   _alliance;
    private Image?    _logo;
    /// <summary>
    /// _birthday backs Founded, _gender backs Faction and _secStatus backs TaxRate; the field names
    /// don't match their properties.
    /// </summary>
    private DateTime? _birthday;
    private string?   _gender;
    private float     _secStatus;
    private string?   _home;
    private long      _shares;
    private string?   _war;
    private string?   _url;
    private string?   _ticker;
    private int       _members;
    private string?   _ceo;
    private string?   _creator;

    public string? Corporation
    {
        get => _corp;
        set
        {
            if (value != _corp)
            {
                _corp = value;
                NotifyPropertyChanged(nameof(Corporation));
            }
        }
    }

    public string? Alliance
    {
        get => _alliance;
        set
        {
            if (value != _alliance)
            {
                _alliance = value;
                NotifyPropertyChanged(nameof(Alliance));
            }
        }
    }

    public Image? CorpLogo
    {
        get => _logo;
        set
        {
            // Reference comparison: a newly fetched logo always notifies, even if it shows the
            // same image.
            if (!ReferenceEquals(value, _logo))
            {
                _logo = value;
                NotifyPropertyChanged(nameof(CorpLogo));
            }
        }
    }

    public DateTime? Founded
    {
        get => _birthday;
        set
        {
            // Nullable comparison, so going from a date to null counts as a change and notifies.
            if (value != _birthday)
            {
                _birthday = value;
                NotifyPropertyChanged(nameof(Founded));
            }
        }
    }

    public string? Faction
    {
        get => _gender;
        set
        {
            if (value != _gender)
            {
                _gender = value;
                NotifyPropertyChanged(nameof(Faction));
            }
        }
    }

    public float TaxRate
    {
        get => _secStatus;
        set
        {
            if (value != _secStatus)
            {
                _secStatus = value;
                NotifyPropertyChanged(nameof(TaxRate));
            }
        }
    }

    public string? Home
    {
        get => _home;
        set
        {
            if (value != _home)
            {
                _home = value;
                NotifyPropertyChanged(nameof(Home));
            }
        }
    }

    public long Shares
    {
        get => _shares;
        set
        {
            if (value != _shares)
            {
                _shares = value;
                NotifyPropertyChanged(nameof(Shares));
            }
        }
    }

    public string? WarEligable
    {
        get => _war;
        set
        {
            if (value != _war)
            {
                _war = value;
                NotifyPropertyChanged(nameof(WarEligable));
            }
        }
    }

    public string? HomePage
    {
        get => _url;
        set
        {
            if (value != _url)
            {
                _url = value;
                NotifyPropertyChanged(nameof(HomePage));
            }
        }
    }

    public string? Ticker
    {
        get => _ticker;
        set
        {
            if (value != _ticker)
            {
                _ticker = value;
                NotifyPropertyChanged(nameof(Ticker));
            }
        }
    }

    public int Members
    {
        get => _members;
        set
        {
            if (value != _members)
            {
                _members = value;
                NotifyPropertyChanged(nameof(Members));
            }
        }
    }

    public string? Ceo
    {
        get => _ceo;
        set
        {
            if (value != _ceo)
            {
                _ceo = value;
                NotifyPropertyChanged(nameof(Ceo));
            }
        }
    }

    public string? Creator
    {
        get => _creator;
        set
        {
            if (value != _creator)
            {
                _creator = value;
                NotifyPropertyChanged(nameof(Creator));
            }
        }
    }

    /// <summary>
    /// Each reset goes through its setter, so only properties not already at their reset value
    /// notify; numbers go to 0 and every other field to null.
    /// </summary>
    internal void Clear()
    {
        Corporation = null;
        Alliance    = null;
        CorpLogo    = null;
        Founded     = null;
        Faction     = null;
        TaxRate     = 0;
        Home        = null;
        Shares      = 0;
        WarEligable = null;
        HomePage    = null;
        Ticker      = null;
        Members     = 0;
        Ceo         = null;
        Creator     = null;
    }
}
