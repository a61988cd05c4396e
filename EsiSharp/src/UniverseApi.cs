/*
 * Reads static universe data (races, bloodlines, stations, types, systems, groups, categories and
 * factions) by Get. It also resolves IDs to names and names to IDs by Post. Only GetStructure
 * passes an access token.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

/// <summary>
/// Only turns off this style rule inside the class; it changes no behaviour.
/// </summary>
[SuppressMessage("Style", "IDE0090:Use 'new(...)'", Justification = "Because of .Post<T> calls")]
sealed class UniverseApi : ApiBase
{
    internal UniverseApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<List<Race>>> GetRaces() => Get<List<Race>>("v1/universe/races/");
    public Task<EsiResponse<List<Bloodline>>> GetBloodlines() => Get<List<Bloodline>>("v1/universe/bloodlines/");
    public Task<EsiResponse<Station>> GetStation(int stationId) => Get<Station>($"v2/universe/stations/{stationId}/");
    public Task<EsiResponse<Structure>> GetStructure(long structureId, string accessToken) => Get<Structure>($"v2/universe/structures/{structureId}/", accessToken);
    /// <summary>
    /// Paged, and returns type IDs only; GetItemType fetches the details for one ID.
    /// </summary>
    public Task<EsiResponse<List<int>>> GetItemTypes(int page = 1) => Get<List<int>>($"v1/universe/types/?page={page}");
    public Task<EsiResponse<ItemType>> GetItemType(int typeId) => Get<ItemType>($"v3/universe/types/{typeId}/");
    /// <summary>
    /// Takes no page, unlike the type ID list above.
    /// </summary>
    public Task<EsiResponse<List<int>>> GetSolarSystems() => Get<List<int>>("v1/universe/systems/");
    public Task<EsiResponse<SolarSystem>> GetSolarSystem(int systemId) => Get<SolarSystem>($"v4/universe/systems/{systemId}/");
    public Task<EsiResponse<Group>> GetGroup(int groupId) => Get<Group>($"v1/universe/groups/{groupId}/");
    public Task<EsiResponse<Category>> GetCategory(int categoryId) => Get<Category>($"v1/universe/categories/{categoryId}/");
    /// <summary>
    /// Passes a null token and the IDs as the body. Because of params, callers can list IDs
    /// directly, and with none the array is empty.
    /// </summary>
    public Task<EsiResponse<List<ResolvedId>>> GetNames(params int[] identifiers) => Post<List<ResolvedId>>("v3/universe/names/", null, identifiers);
    public Task<EsiResponse<ResolvedNames>> GetIDs(params string[] names) => Post<ResolvedNames>("v1/universe/ids/", null, names);
    public Task<EsiResponse<List<Faction>>> GetFactions() => Get<List<Faction>>("v2/universe/factions/");
}
