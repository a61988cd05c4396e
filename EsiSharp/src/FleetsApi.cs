using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class FleetsApi : ApiBase
{
    internal FleetsApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// Answers 404 when the character is in no fleet.
    /// </summary>
    public Task<EsiResponse<FleetAssociation>> GetFleetAssociation(int characterId, string accessToken) => Get<FleetAssociation>($"v1/characters/{characterId}/fleet/", accessToken);
    /// <summary>
    /// Fleet ids are long. These answer 404 unless the token's character is the fleet boss.
    /// </summary>
    public Task<EsiResponse<FleetInfo>> GetFleetInformation(long fleetId, string accessToken) => Get<FleetInfo>($"v1/fleets/{fleetId}/", accessToken);
    public Task<EsiResponse<List<FleetWing>>> GetFleetWings(long fleetId, string accessToken) => Get<List<FleetWing>>($"v1/fleets/{fleetId}/wings/", accessToken);
    public Task<EsiResponse<List<FleetMember>>> GetFleetMembers(long fleetId, string accessToken) => Get<List<FleetMember>>($"v1/fleets/{fleetId}/members/", accessToken);
}
