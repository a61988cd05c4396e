/*
 * Binding model for the employment-history list: the records plus the message shown when there are
 * none, each notifying only on change; the list compares by reference, so reassigning the same
 * instance raises nothing.
 */
using System.Collections.Generic;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI.Workspace.Character;

internal class CorpHistoryViewModel : ViewModelBase
{
    private List<CorpHistoryModel>? _history;
    private string                  _msg = "no corporation history found";

    public List<CorpHistoryModel>? HistoryModels
    {
        get => _history;
        set
        {
            if (!ReferenceEquals(value, _history))
            {
                _history = value;
                NotifyPropertyChanged(nameof(HistoryModels));
            }
        }
    }

    public string ListMessage
    {
        get => _msg;
        set
        {
            if (value != _msg)
            {
                _msg = value;
                NotifyPropertyChanged(nameof(ListMessage));
            }
        }
    }
}
