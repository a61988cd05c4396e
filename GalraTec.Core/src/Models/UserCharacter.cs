/*
 * Identifies a user's character and both compares and orders characters by DisplayOrder alone;
 * HasRoleAny reads the character's corporation roles from the core database.
 */
using EsiSharp;

namespace GalraTec.Core.Models;

public class UserCharacter : IEquatable<UserCharacter>, IComparable<UserCharacter>
{
    public string? CharacterOwnerHash { get; set; }
    public int CharacterId { get; set; }
    public string? Name { get; set; }
    public byte DisplayOrder;

    /// <summary>
    /// Two characters with the same DisplayOrder are equal even if their ids differ.
    /// </summary>
    public bool Equals(UserCharacter? other)
    {
        if (other == null) return false;
        return DisplayOrder == other.DisplayOrder;
    }

    public int CompareTo(UserCharacter? other)
    {
        if (other == null) return 1;
        // The bytes widen to int before subtracting, so 3 minus 7 gives -4 without overflow.
        return DisplayOrder - other.DisplayOrder;
    }

    /// <summary>
    /// Fetches the roles again on each call; a missing record or an empty role list gives false,
    /// and otherwise the result is true as soon as all flags of one role are set.
    /// </summary>
    internal bool HasRoleAny(params Roles[] roles)
    {
        CorporationRolesModel? model = CoreState.Get.DB.GetCorporationRoles(CharacterId);
        if (model == null)
            return false;

        foreach (Roles role in roles)
            if (model.Roles.HasFlag(role))
                return true;

        return false;
    }
}
