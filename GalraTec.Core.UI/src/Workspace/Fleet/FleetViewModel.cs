/*
 * Holds the bindable state for the fleet view. Every setter compares the new value with the stored
 * one and raises NotifyPropertyChanged only when they differ, so assigning the same value again
 * causes no refresh. FleetPresenter writes the fleet fields from its refresh stages. Only
 * EmptyListMessage has a public setter; the rest can be set only from inside the assembly.
 */
using System;
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.Fleet;
internal class FleetViewModel : ViewModelBase
{

    /// <summary>
    /// Backing field for EmptyListMessage.
    /// </summary>
    string _listMessage;

    DateTime? _esiLastUpdated;
    DateTime? _esiExpires;

    List<object> _journal;
    double? _corpBalance;

    public string EmptyListMessage
    {
        get => _listMessage;
        // This is the only setter here that code outside the assembly can call.
        set
        {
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
        internal set
        {
            // Comparing nullable values treats null and a set time as different, so clearing a
            // timestamp to null still notifies.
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


    public List<object> Journal
    {
        get => _journal;
        internal set
        {
            // This is a reference comparison: adding items to the same list raises nothing, and
            // only assigning a new list instance notifies.
            if (value != _journal)
            {
                _journal = value;
                NotifyPropertyChanged(nameof(Journal));
            }
        }
    }

    public double? CorpBalance
    {
        get => _corpBalance;
        internal set
        {
            // NaN never equals itself, so assigning NaN raises the notification every time, even
            // when it was already stored.
            if (value != _corpBalance)
            {
                _corpBalance = value;
                NotifyPropertyChanged(nameof(CorpBalance));
            }
        }
    }

    long _fleetId;
    string _role;
    string _wing;
    string _squad;

    bool _freeMove;
    bool _ad;
    bool _voice;

    string _motd;
    string _boss;

    /// <summary>
    /// Stays 0 until the first successful association lookup.
    /// </summary>
    public long FleetId
    {
        get => _fleetId;
        internal set
        {
            if (value != _fleetId)
            {
                _fleetId = value;
                NotifyPropertyChanged(nameof(FleetId));
            }
        }
    }

    /// <summary>
    /// Holds either the role enum's text or the literal "Not in fleet" set by the presenter.
    /// </summary>
    public string MyRole
    {
        get => _role;
        internal set
        {
            if (value != _role)
            {
                _role = value;
                NotifyPropertyChanged(nameof(MyRole));
            }
        }
    }
    /// <summary>
    /// Holds the wing id as text, not the wing's name.
    /// </summary>
    public string MyWing
    {
        get => _wing;
        internal set
        {
            if (value != _wing)
            {
                _wing = value;
                NotifyPropertyChanged(nameof(MyWing));
            }
        }
    }
    public string MySquad
    {
        get => _squad;
        internal set
        {
            if (value != _squad)
            {
                _squad = value;
                NotifyPropertyChanged(nameof(MySquad));
            }
        }
    }
    public bool FreeMove
    {
        get => _freeMove;
        internal set
        {
            if (value != _freeMove)
            {
                _freeMove = value;
                NotifyPropertyChanged(nameof(FreeMove));
            }
        }
    }
    /// <summary>
    /// Filled from the response's IsRegistered flag.
    /// </summary>
    public bool Advertised
    {
        get => _ad;
        internal set
        {
            if (value != _ad)
            {
                _ad = value;
                NotifyPropertyChanged(nameof(Advertised));
            }
        }
    }
    public bool VoiceEnabled
    {
        get => _voice;
        internal set
        {
            if (value != _voice)
            {
                _voice = value;
                NotifyPropertyChanged(nameof(VoiceEnabled));
            }
        }
    }

    /// <summary>
    /// May hold the presenter's no-access message instead of the fleet's own message of the day.
    /// </summary>
    public string Motd
    {
        get => _motd;
        internal set
        {
            if (value != _motd)
            {
                _motd = value;
                NotifyPropertyChanged(nameof(Motd));
            }
        }
    }

    /// <summary>
    /// Holds the boss's resolved name, not the id.
    /// </summary>
    public string FleetBoss
    {
        get => _boss;
        internal set
        {
            if (value != _boss)
            {
                _boss = value;
                NotifyPropertyChanged(nameof(FleetBoss));
            }
        }
    }
}
