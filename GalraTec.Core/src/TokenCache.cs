/*
 * Holds SSO tokens in memory in two levels, by character owner hash and then by scope, so one
 * token can be found under each scope it lists.
 */
using EsiSharp;

namespace GalraTec.Core;
class TokenCache
{
    private readonly Dictionary<string, Dictionary<string, SsoTokenData>> _cache = new ();

    public void Add(SsoTokenData tokenData)
    {
        if (!_cache.ContainsKey(tokenData.CharacterOwnerHash))
        {
            _cache.Add(tokenData.CharacterOwnerHash, new ());
        }


        Dictionary<string, SsoTokenData> scopeCache = _cache[tokenData.CharacterOwnerHash];
        // A token with no scope list is stored under string.Empty. Dictionary.Add throws
        // ArgumentException if that owner hash already holds the same scope.
        if (tokenData.Scopes == null)
        {
            scopeCache.Add(string.Empty, tokenData);
        }
        else
        {
            foreach (var scope in tokenData.Scopes)
            {
                scopeCache.Add(scope, tokenData);
            }
        }
    }

    public SsoTokenData? Get(string userCharacterId, string scope)
    {
        // The first argument is matched against the owner-hash keys that Add uses; an unknown hash
        // or scope returns null.
        if (!_cache.ContainsKey(userCharacterId))
        {
            return null;
        }

        var scopeCache = _cache[userCharacterId];
        if (!scopeCache.ContainsKey(scope))
        {
            return null;
        }

        return scopeCache[scope];

    }
}
