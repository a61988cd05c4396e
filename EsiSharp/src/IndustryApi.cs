/*
 * Wraps the industry routes: a character's mining ledger and jobs, a corporation's jobs, and the
 * public facility and system cost index lists. The methods that take an access token pass it to
 * Get; the last two send none.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class IndustryApi : ApiBase
{
    internal IndustryApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// page defaults to 1; later pages must be requested one call at a time.
    /// </summary>
    public Task<EsiResponse<List<MiningRecord>>> GetCharacterMiningLedger(int characterId, string accessToken, int page = 1) => Get<List<MiningRecord>>($"v1/characters/{characterId}/mining/?page={page}", accessToken);
    /// <summary>
    /// The bool is interpolated with bool.ToString(), so it goes into the query as "True" or
    /// "False".
    /// </summary>
    public Task<EsiResponse<List<IndustryJob>>> GetCharacterJobs(int characterId, bool includeCompleted, string accessToken) => Get<List<IndustryJob>>($"v1/characters/{characterId}/industry/jobs/?include_completed={includeCompleted}", accessToken);
    public Task<EsiResponse<List<IndustryJob>>> GetCorporationJobs(int corporationId, bool includeCompleted, string accessToken, int page = 1) => Get<List<IndustryJob>>($"v1/corporations/{corporationId}/industry/jobs/?include_completed={includeCompleted}&page={page}", accessToken);
    public Task<EsiResponse<List<Facility>>> GetFacilities() => Get<List<Facility>>("v1/industry/facilities/");
    public Task<EsiResponse<List<SystemCostIndex>>> GetSystemCostIndices() => Get<List<SystemCostIndex>>("v1/industry/systems/");
}
