/*
 * Maps each contract endpoint to one ApiBase.Get call, building the path from the owner's id and
 * the API version. The character and corporation calls pass the token; the public calls pass none,
 * so no Authorization header goes out. The contract lists and the public item list take a page in
 * the query string.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class ContractsApi : ApiBase
{
    internal ContractsApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<List<Contract>>> GetCharacterContracts(int characterId, string accessToken, int page = 1) => Get<List<Contract>>($"v1/characters/{characterId}/contracts/?page={page}", accessToken);
    /// <summary>
    /// No page parameter is sent, so it takes one call per contract.
    /// </summary>
    public Task<EsiResponse<List<ContractItem>>> GetCharacterContractItems(int characterId, int contractId, string accessToken) => Get<List<ContractItem>>($"v1/characters/{characterId}/contracts/{contractId}/items/", accessToken);
    public Task<EsiResponse<List<Contract>>> GetCorporationContracts(int corporationId, string accessToken, int page = 1) => Get<List<Contract>>($"v1/corporations/{corporationId}/contracts/?page={page}", accessToken);
    public Task<EsiResponse<List<ContractItem>>> GetCorporationContractItems(int corporationId, int contractId, string accessToken) => Get<List<ContractItem>>($"v1/corporations/{corporationId}/contracts/{contractId}/items/", accessToken);
    /// <summary>
    /// Public contracts and their items need no token. A contract that is gone answers 404.
    /// </summary>
    public Task<EsiResponse<List<ContractPublic>>> GetPublicContracts(int regionId, int page = 1) => Get<List<ContractPublic>>($"v1/contracts/public/{regionId}/?page={page}");
    /// <summary>
    /// Pages through one public contract's items. A 404 here throws an EsiException at once,
    /// because Send retries only 502, 503 and 504.
    /// </summary>
    public Task<EsiResponse<List<ContractRecordPublic>>> GetPublicContractItems(int contractId, int page = 1) => Get<List<ContractRecordPublic>>($"v1/contracts/public/items/{contractId}/?page={page}");
}
