/*
 * Holds an SSO token, its expiration, and a character id and name, settable only within the
 * assembly.
 */
using System.Security.Claims;

namespace EsiSharp;

public class AuthorizationCookie
{
    public SsoToken Token { get; internal set; }
    public DateTime Expiration { get; internal set; }
    public int CharacterId { get; internal set; }
    public string CharacterName { get; internal set; }
}
