/*
 * Binds the character endpoints to ApiBase.Get, and each call builds its versioned relative path
 * from the character id. Where a token is passed, Get sends it as a Bearer header. Every call
 * returns the EsiResponse wrapper, so the cache, page and error-limit headers come back with the
 * data.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class CharacterApi : ApiBase
{
    internal CharacterApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// Public; the sheet and the corporation history need no token.
    /// </summary>
    public Task<EsiResponse<Character>> GetCharacter(int characterId) => Get<Character>($"v5/characters/{characterId}/");
    public Task<EsiResponse<List<CorpHistoryRecord>>> GetCorporationHistory(int characterId) => Get<List<CorpHistoryRecord>>($"v2/characters/{characterId}/corporationhistory/");
    /// <summary>
    /// A null token sends the request with no Authorization header.
    /// </summary>
    public Task<EsiResponse<CorporationRoles>> GetCorporationRoles(int characterId, string accessToken) => Get<CorporationRoles>($"v3/characters/{characterId}/roles/", accessToken);
    public Task<EsiResponse<List<StandingRecord>>> GetStandings(int characterId, string accessToken) => Get<List<StandingRecord>>($"v2/characters/{characterId}/standings/", accessToken);
    public Task<EsiResponse<List<ResearchAgent>>> GetResearchAgents(int characterId, string accessToken) => Get<List<ResearchAgent>>($"v2/characters/{characterId}/agents_research/", accessToken);
    /// <summary>
    /// Paged: page goes into the query string, and the response's Pages holds the X-Pages value
    /// that bounds it.
    /// </summary>
    public Task<EsiResponse<List<Blueprint>>> GetBlueprints(int characterId, string accessToken, int page = 1) => Get<List<Blueprint>>($"v3/characters/{characterId}/blueprints/?page={page}", accessToken);
}
