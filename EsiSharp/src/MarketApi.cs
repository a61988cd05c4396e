/*
 * Builds the market routes for character, region, structure and corporation orders, plus region
 * history and global prices, each through a single Get on ApiBase. Paged methods take a page that
 * defaults to 1, and the caller fetches each further page itself. Route versions differ from
 * method to method, so changing one version leaves the others untouched.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class MarketApi : ApiBase
{
    internal MarketApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<List<MarketOrder>>> GetCharacterOrders(int characterId, string accessToken) => Get<List<MarketOrder>>($"v2/characters/{characterId}/orders/", accessToken);
    public Task<EsiResponse<List<MarketOrder>>> GetCharacterHistoricOrders(int characterId, string accessToken, int page = 1) => Get<List<MarketOrder>>($"v1/characters/{characterId}/orders/history/?page={page}", accessToken);
    /// <summary>
    /// order_type is fixed to all and no type_id is given, so this returns orders of every type in
    /// the region.
    /// </summary>
    public Task<EsiResponse<List<MarketOrder>>> GetRegionOrders(int regionId, int page = 1) => Get<List<MarketOrder>>($"v1/markets/{regionId}/orders/?order_type=all&page={page}");
    /// <summary>
    /// orderType is written by its enum member name in lower case, which is the service's query
    /// value.
    /// </summary>
    public Task<EsiResponse<List<MarketOrder>>> GetRegionTypeOrders(int regionId, int typeId, OrderType orderType, int page = 1) => Get<List<MarketOrder>>($"v1/markets/{regionId}/orders/?order_type={orderType.ToString().ToLowerInvariant()}&page={page}&type_id={typeId}");
    /// <summary>
    /// Gives the history of one type in one region and takes no page argument.
    /// </summary>
    public Task<EsiResponse<List<MarketStatisticsEntry>>> GetMarketHistory(int regionId, int typeId) => Get<List<MarketStatisticsEntry>>($"v1/markets/{regionId}/history/?type_id={typeId}");
    public Task<EsiResponse<List<MarketPrice>>> GetMarketPrices() => Get<List<MarketPrice>>("v1/markets/prices/");
    /// <summary>
    /// Same route as GetStructureMarketOrders, but with no retry count passed to Get.
    /// </summary>
    public Task<EsiResponse<List<MarketOrder>>> GetStructureOrders(long structureId, string accessToken, int page = 1) => Get<List<MarketOrder>>($"v1/markets/structures/{structureId}/?page={page}", accessToken);
    /// <summary>
    /// The same route with the page first and the number of retries of a failing gateway given.
    /// </summary>
    public Task<EsiResponse<List<MarketOrder>>> GetStructureMarketOrders(long structureId, int page, string accessToken, int maxRetries = 3) => Get<List<MarketOrder>>($"v1/markets/structures/{structureId}/?page={page}", accessToken, maxRetries);
    /// <summary>
    /// Corporation orders use v3 and corporation history uses v2, while the character routes above
    /// use v2 and v1.
    /// </summary>
    public Task<EsiResponse<List<MarketOrder>>> GetCorporationOrders(int corporationId, string accessToken, int page = 1) => Get<List<MarketOrder>>($"v3/corporations/{corporationId}/orders/?page={page}", accessToken);
    public Task<EsiResponse<List<MarketOrder>>> GetCorporationHistoricOrders(int corporationId, string accessToken, int page = 1) => Get<List<MarketOrder>>($"v2/corporations/{corporationId}/orders/history/?page={page}", accessToken);
}
