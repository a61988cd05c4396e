/*
 * Holds the state a mining ledger view binds to: the record list, an icon list, the message shown
 * when the list is empty, unit and value totals for three time windows, and the ESI last-modified
 * and expiry times. Every property setter returns early when the new value equals the stored one
 * and otherwise raises NotifyPropertyChanged with the property's name, so bound controls only
 * update on real changes. ItemUpdated lets a single record be redrawn without replacing the whole
 * list.
 */
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry;

class MiningLedgerViewModel : ViewModelBase
{
    #region Construction

    public MiningLedgerViewModel()
    {
        // Every image added to this list is scaled to 32 by 32 pixels with 32-bit colour depth.
        SmallIcons = new() { ImageSize = new(32, 32), ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit };
    }

    #endregion


    #region Public Properties

    private List<MiningRecordModel>? _ledger;

    public List<MiningRecordModel>? Ledger
    {
        get => _ledger;
        set
        {
            // List equality is by reference, so assigning the same list instance again raises no
            // notification even if its contents changed; a new list is needed for the view to
            // reload.
            if (value == _ledger)
                return;

            _ledger = value;
            NotifyPropertyChanged(nameof(Ledger));
        }
    }


    private ImageList? _icons;

    public ImageList? SmallIcons
    {
        get => _icons;
        set
        {
            if (value == _icons)
                return;

            _icons = value;
            NotifyPropertyChanged(nameof(SmallIcons));
        }
    }


    private string? _listMessage;

    public string? EmptyListMessage
    {
        get => _listMessage;
        set
        {
            if (value == _listMessage)
                return;

            _listMessage = value;
            NotifyPropertyChanged(nameof(EmptyListMessage));
        }
    }


    private decimal _units24h;
    private decimal _units7d;
    private decimal _units30d;
    private decimal _value24h;
    private decimal _value7d;
    private decimal _value30d;

    public decimal Units24h
    {
        get => _units24h;
        set
        {
            if (value == _units24h)
                return;

            _units24h = value;
            NotifyPropertyChanged(nameof(Units24h));
        }
    }

    public decimal Units7d
    {
        get => _units7d;
        set
        {
            if (value == _units7d)
                return;

            _units7d = value;
            NotifyPropertyChanged(nameof(Units7d));
        }
    }

    public decimal Units30d
    {
        get => _units30d;
        set
        {
            if (value == _units30d)
                return;

            _units30d = value;
            NotifyPropertyChanged(nameof(Units30d));
        }
    }

    public decimal Value24h
    {
        get => _value24h;
        set
        {
            if (value == _value24h)
                return;

            _value24h = value;
            NotifyPropertyChanged(nameof(Value24h));
        }
    }

    public decimal Value7d
    {
        get => _value7d;
        set
        {
            if (value == _value7d)
                return;

            _value7d = value;
            NotifyPropertyChanged(nameof(Value7d));
        }
    }

    public decimal Value30d
    {
        get => _value30d;
        set
        {
            if (value == _value30d)
                return;

            _value30d = value;
            NotifyPropertyChanged(nameof(Value30d));
        }
    }


    private DateTime? _esiLastUpdated;

    public DateTime? EsiLastUpdated
    {
        get => _esiLastUpdated;
        // The setter is internal, so only code in this assembly, such as the presenter, sets the
        // ESI times; a null value compared with a stored null counts as equal and raises nothing.
        internal set
        {
            if (value == _esiLastUpdated)
                return;

            _esiLastUpdated = value;
            NotifyPropertyChanged(nameof(EsiLastUpdated));
        }
    }


    private DateTime? _esiExpires;

    public DateTime? EsiExpires
    {
        get => _esiExpires;
        internal set
        {
            if (value == _esiExpires)
                return;

            _esiExpires = value;
            NotifyPropertyChanged(nameof(EsiExpires));
        }
    }

    #endregion

    public event Action<MiningRecordModel>? ItemUpdated;
    /// <summary>
    /// Raises ItemUpdated for one record; with no subscribers the null-conditional call does
    /// nothing.
    /// </summary>
    internal void RefreshItem(MiningRecordModel node)
    {
        ItemUpdated?.Invoke(node);
    }
}
