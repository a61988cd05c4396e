/*
 * Reads a character's loyalty points with an access token, and a corporation's loyalty store
 * offers without one, each by a single Get.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class LoyaltyApi : ApiBase
{
    internal LoyaltyApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<List<LoyaltyPoints>>> GetCharacterLoyaltyPoints(int characterId, string accessToken) => Get<List<LoyaltyPoints>>($"v1/characters/{characterId}/loyalty/points/", accessToken);
    public Task<EsiResponse<List<LoyaltyOffer>>> GetCorporationLoyaltyOffers(int corporationId) => Get<List<LoyaltyOffer>>($"v1/loyalty/stores/{corporationId}/offers/");
}
