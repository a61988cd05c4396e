/*
 * Defines the flat role row, a scope plus a role name, and the binding model for the roles list,
 * which pairs a nullable list with its status message. The list setter compares by reference, so
 * rows changed inside the same list are not announced.
 */
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.Character;

public class RoleModel
{
    public string Scope;
    public string Role;
}

internal class CorpRolesViewModel : ViewModelBase
{
    private List<RoleModel>? _roles;
    private string           _msg = "no corporation roles found";

    public List<RoleModel>? RoleModels
    {
        get => _roles;
        set
        {
            if (!ReferenceEquals(value, _roles))
            {
                _roles = value;
                NotifyPropertyChanged(nameof(RoleModels));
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
