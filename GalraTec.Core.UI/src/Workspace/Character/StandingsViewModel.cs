/*
 * Defines the two-level tree the standings pane shows and its binding model. The presenter builds
 * group nodes with a Children list and leaf nodes that leave Children null; HasChildren is
 * recomputed in the Children setter so it tells the two kinds apart. Clear sets Standings to null
 * so a new load starts without the old tree.
 */
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.Character;

public class StandingTreeNode
{
    private List<StandingTreeNode>? _children;

    internal List<StandingTreeNode>? Children
    {
        get => _children;
        set
        {
            _children    = value;
            // Kept in step on every assignment: an empty list still counts as having children,
            // only null does not.
            HasChildren  = _children != null;
        }
    }

    internal bool HasChildren;

    public string Name;
    public float? Standing;
    public string? Skill;
    public float? Modifier;
    public float? EffectiveStanding;
}

internal class StandingsViewModel : ViewModelBase
{
    private List<StandingTreeNode>? _standings;
    private string                  _msg = "no standings found";

    public List<StandingTreeNode>? Standings
    {
        get => _standings;
        set
        {
            if (!ReferenceEquals(value, _standings))
            {
                _standings = value;
                NotifyPropertyChanged(nameof(Standings));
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

    internal void Clear()
    {
        Standings = null;
    }
}
