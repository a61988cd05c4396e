using System;

namespace EsiSharp;

/// <summary>
/// What a verified access token says: the character, its owner hash, lifetime and granted scopes.
/// Scopes is null when the token carries none.
/// </summary>
public class SsoTokenData
{
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
    public int CharacterID { get; set; }
    public string CharacterOwnerHash { get; set; }
    public string CharacterName { get; set; }
    public DateTime ExpiresOnUtc { get; set; }
    public DateTime IssuedAtUtc { get; set; }
    public string[] Scopes { get; set; }
    public string TokenType { get; set; }
}
