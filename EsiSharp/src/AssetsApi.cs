/*
 * Turns the character and corporation asset endpoints into one-line calls on ApiBase's Get and
 * Post. Those helpers attach the Bearer token, deserialize the JSON list and retry 502, 503 and
 * 504 answers. The page number rides in the query string, and the response's Pages holds the
 * X-Pages count that a caller loops up to.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class AssetsApi : ApiBase
{
    internal AssetsApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// An empty body or a NoContent answer leaves Data null, not an empty list.
    /// </summary>
    public Task<EsiResponse<List<Asset>>> GetCharacterAssets(int characterId, string accessToken, int page = 1) => Get<List<Asset>>($"v5/characters/{characterId}/assets/?page={page}", accessToken);
    /// <summary>
    /// The item ids travel in the POST body; ESI takes up to 1000 at a time.
    /// </summary>
    public Task<EsiResponse<List<AssetName>>> GetCharacterAssetNames(int characterId, List<long> itemIds, string accessToken) => Post<List<AssetName>>($"v1/characters/{characterId}/assets/names/", accessToken, itemIds);
    public Task<EsiResponse<List<Asset>>> GetCorporationAssets(int corporationId, string accessToken, int page = 1) => Get<List<Asset>>($"v5/corporations/{corporationId}/assets/?page={page}", accessToken);
}
