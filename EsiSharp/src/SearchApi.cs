using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class SearchApi : ApiBase
{
    internal SearchApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// Spaces are stripped, so a combined name like "a, b" goes out as "a,b", and the names are written
    /// in ESI's snake case (InventoryType as inventory_type). A null searchText is sent as an empty
    /// search. strict is written in lowercase.
    /// </summary>
    internal Task<EsiResponse<SearchResult>> Search(int characterId, string searchText, SearchCategories categories, string accessToken, bool strict = false) => Get<SearchResult>($"v3/characters/{characterId}/search/?categories={Regex.Replace(categories.ToString().Replace(" ", string.Empty), "(?<=[a-z])(?=[A-Z])", "_").ToLowerInvariant()}&search={Uri.EscapeDataString(searchText ?? string.Empty)}&strict={(strict ? "true" : "false")}", accessToken);
}
