/*
 * Posts to the UI open-window routes with the target ID in the query string and an access token.
 * The result is typed as object, since no specific shape is read.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace EsiSharp;

sealed class UserInterfaceApi : ApiBase
{
    internal UserInterfaceApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    public Task<EsiResponse<object>> OpenMarketDetails(int typeId, string accessToken) => Post<object>($"v1/ui/openwindow/marketdetails/?type_id={typeId}", accessToken);
    public Task<EsiResponse<object>> OpenContract(int contractId, string accessToken) => Post<object>($"v1/ui/openwindow/contract/?contract_id={contractId}", accessToken);
    public Task<EsiResponse<object>> OpenInformationWindow(int targetId, string accessToken) => Post<object>($"v1/ui/openwindow/information/?target_id={targetId}", accessToken);
}
