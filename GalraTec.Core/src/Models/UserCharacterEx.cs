/*
 * Extends UserCharacter with a token string field and a list of SSO Scope values.
 */
using System.Collections.Generic;
using EsiSharp.SsoScopes;

namespace GalraTec.Core.Models;

public class UserCharacterEx : UserCharacter
{
    public string RefereshToken;

    public List<Scope> Scopes;
}
