/*
 * Wraps the corporation endpoints in ApiBase.Get; only the blueprint call takes a token and a
 * page.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class CorporationApi : ApiBase
{
    internal CorporationApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<Corporation>> GetCorporation(int corporationId) => Get<Corporation>($"v5/corporations/{corporationId}/");
    /// <summary>
    /// Page goes into the query string, and the response's Pages holds the X-Pages value that
    /// bounds it.
    /// </summary>
    public Task<EsiResponse<List<Blueprint>>> GetBlueprints(int corporationId, string accessToken, int page = 1) => Get<List<Blueprint>>($"v3/corporations/{corporationId}/blueprints/?page={page}", accessToken);
    /// <summary>
    /// Ids of the NPC corporations; public.
    /// </summary>
    public Task<EsiResponse<List<int>>> GetNpcCorporations() => Get<List<int>>("v2/corporations/npccorps/");
}
