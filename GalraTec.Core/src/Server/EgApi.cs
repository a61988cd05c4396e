/*
 * Wraps an HttpClient that exchanges JSON with the account server. Each endpoint method maps to a
 * relative URI, an optional bearer token and an optional body, and passes through the
 * Get/Post/Put/Delete helpers into one Send loop. Send rebuilds the request on each attempt,
 * retries gateway and unavailability errors with growing delays, and throws ApiException.Parse's
 * typed exception for other failures. On success it deserializes the body into an EgApiResponse.
 * Default headers are fixed once in the constructor and shared by every call, including the JWKS
 * download, which uses the HttpClient directly.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Server;

internal class EgApiClient
{
    /// <summary>
    /// Read only when the constructor builds the HttpClient, so BaseAddress stays fixed for the
    /// client's life.
    /// </summary>
    private static string ServerEndpoint => CoreEndpoints.AccountServerUrl;
    private readonly HttpClient _http;
    private readonly Logger _logger;
    /// <summary>
    /// Takes the user agent and client signature from HostDetector and leaves all setup to the main
    /// constructor.
    /// </summary>
    internal EgApiClient(Logger logger = null) :
        this(HostDetector.ClientUserAgentDetailed(), HostDetector.ClientSignatureHash(), logger)
    {
    }

    internal EgApiClient(string userAgent, string clientSignature, Logger logger = null)
    {
        _logger = logger;

        // Decompression is switched on only where the handler supports it, so the handler requests
        // and decodes gzip, deflate and Brotli.
        var handler = new HttpClientHandler();
        if (handler.SupportsAutomaticDecompression)
        {
            handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate |
                                             DecompressionMethods.Brotli;
        }

        // Endpoint paths start with '/', so under standard URI resolution they replace any path in
        // the base address: a base path of /api/ plus /auth/login resolves to /auth/login on the
        // same host.
        _http = new HttpClient(handler)
        {
            BaseAddress = new Uri(ServerEndpoint)
        };
        _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        var appVersion = new ProductInfoHeaderValue("GalraTecApp", "2.1.253");
        // The single-string constructor takes a comment, so the parentheses are required. A user
        // agent with unbalanced parentheses makes this throw FormatException. The header reads
        // "GalraTecApp/2.1.253 (…)".
        var clientVersion = new ProductInfoHeaderValue($"({userAgent})");

        _http.DefaultRequestHeaders.UserAgent.Add(appVersion);
        _http.DefaultRequestHeaders.UserAgent.Add(clientVersion);
        _http.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        // Every request from this client sends the signature, including requests that carry no
        // bearer token.
        _http.DefaultRequestHeaders.Add("X-ClientSignature", clientSignature);
    }


    /// <summary>
    /// Bypasses Send, so there is no retry, no bearer token and no ApiException mapping. A failing
    /// status surfaces as the HttpRequestException from EnsureSuccessStatusCode, which is logged
    /// and rethrown unchanged.
    /// </summary>
    internal async Task<string> GetJwksAsync(string jwksUri = "/auth/.well-known/jwks.json")
    {
        try
        {
            var response = await _http.GetAsync(jwksUri);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }
        catch (HttpRequestException e)
        {
            _logger?.Error("Error downloading GalraTec JWKS", e);
            throw;
        }
    }


    /// <summary>
    /// Sends no bearer token. The anonymous object is serialized with default System.Text.Json
    /// settings, so the JSON key is the member name exactly, eveOnlineToken. The same rule names
    /// the keys of the refresh and purchase bodies.
    /// </summary>
    internal Task<EgApiResponse<EgToken>> LoginAsync(string eveOnlineToken)
    {
        return Post<EgToken>("/auth/login", null, new 
        {
            eveOnlineToken
        });
    }

    internal Task<EgApiResponse<EgToken>> RefreshTokenAsync(string refreshToken)
    {
        return Post<EgToken>("/auth/refreshtoken", null, new
        {
            refreshToken
        });
    }

    internal async Task<EgApiResponse<Guid>> CreateAccountAsync(UserRequest requestBody)
    {
        return await Post<Guid>("/app/api/accounts/create", null, requestBody);
    }

    internal async Task<EgApiResponse<Guid>> MigrateDeploymentAsync(MigrateDeploymentRequest requestBody)
    {
        return await Post<Guid>("/app/api/accounts/migrate", null, requestBody);
    }

    internal async Task<EgApiResponse<AccountInfoModel>> GetAccountInfo(Guid accountKey, string accessToken)
    {
        return await Get<AccountInfoModel>($"/app/api/accounts/{accountKey}/accountinfo", accessToken);
    }

    internal async Task<EgApiResponse<object>> UpdateAutoRenewAsync(Guid accountKey, PurchasableSubscriptionType subscriptions,
        string accessToken)
    {
        return await Put<object>($"/app/api/accounts/{accountKey}/subscriptions/autorenew", accessToken, subscriptions);
    }

    /// <summary>
    /// The code travels as the body of a GET, serialized as a bare JSON string: ABC goes out as
    /// "ABC" in quotes, with no wrapping object.
    /// </summary>
    internal async Task<EgApiResponse<bool>> ValidateDiscountCodeAsync(string discountCode, string accessToken)
    {
        return await Get<bool>("/app/api/store/iscodevalid", accessToken, discountCode);
    }

    internal async Task<EgApiResponse<object>> PurchaseSubscriptionsAsync(List<PurchasableSubscriptionType> subsToBuy, string discountCode, string accessToken)
    {
        return await Post<object>("/app/api/store/purchase", accessToken, new
        {
            subsToBuy,
            discountCode
        });
    }

    internal Task<EgApiResponse<NewAppUpdateInfo>> GetAppUpdateInfoAsync()
    {
        return Get<NewAppUpdateInfo>("/app/api/updateinfo");
    }

    internal Task<EgApiResponse<IncentiveProgramStatus>> GetIncentiveProgramStatusAsync(Guid accountKey,
        string accessToken)
    {
        return Get<IncentiveProgramStatus>($"/app/api/accounts/{accountKey}/incentiveprg/", accessToken);
    }

    internal Task<EgApiResponse<object>> SubmitIncentivePrgApplicationAsync(Guid accountKey,
        IncentivePrgApplication application,
        string accessToken)
    {
        return Post<object>($"/app/api/accounts/{accountKey}/incentiveprg/application", accessToken, application);
    }

    internal Task<EgApiResponse<object>> AddUserToAccountAsync(Guid accountKey, int characterId, UserRequest userRequest, string accessToken) 
    {
        return Post<object>($"/app/api/accounts/{accountKey}/users/{characterId}", accessToken, userRequest);
    }

    /// <summary>
    /// Send still builds an EgApiResponse, but the returned Task discards it, so callers see only
    /// completion or an exception.
    /// </summary>
    internal Task DeleteUserFromAccountAsync(Guid accountKey, int characterId, string accessToken)
    {
        return Delete<object>($"/app/api/accounts/{accountKey}/users/{characterId}", accessToken);
    }

    private Task<EgApiResponse<T>> Get<T>(string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, HttpMethod.Get, uri, accessToken, body);
    }

    private Task<EgApiResponse<T>> Post<T>(string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, HttpMethod.Post, uri, accessToken, body);
    }

    private Task<EgApiResponse<T>> Put<T>(string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, HttpMethod.Put, uri, accessToken, body);
    }

    private Task<EgApiResponse<T>> Delete<T>(string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, HttpMethod.Delete, uri, accessToken, body);
    }

    private Task<EgApiResponse<T>> Patch<T>(string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, HttpMethod.Patch, uri, accessToken, body);
    }

    private Task<EgApiResponse<T>> Send<T>(HttpMethod method, string uri, string accessToken = null, object body = null)
    {
        return Send<T>(_http, method, uri, accessToken, body);
    }

    /// <summary>
    /// Each pass of the loop is one attempt. For 502, 503 and 504, i keeps counting: attempts at i
    /// = 0, 1 and 2 wait 1, 2 and 3 seconds before retrying, and the fourth failure throws, for
    /// four sends in all. Any other failing status sets i to -1, which skips the retry test and
    /// throws the parsed exception after the first send.
    /// </summary>
    private async Task<EgApiResponse<T>> Send<T>(HttpClient http, HttpMethod method, string uri, string accessToken = null, object body = null)
    {
        for (int i = 0;;i++)
        {
            // A fresh message and content are built on every attempt because HttpClient will not
            // send the same HttpRequestMessage twice.
            var request = new HttpRequestMessage(method, uri);
            if (accessToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            }

            if (body != null)
            {
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8,
                    "application/json");
            }

            // ResponseHeadersRead returns once the headers arrive, so the success path streams the
            // body into the deserializer instead of buffering it.
            var response = await http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                ApiException ex = await ApiException.Parse(response).ConfigureAwait(false);
                switch (response.StatusCode)
                {
                    case HttpStatusCode.BadGateway:
                    case HttpStatusCode.ServiceUnavailable:
                    case HttpStatusCode.GatewayTimeout:
                        break;
                    default:
                        i = -1;
                        break;
                }

                this._logger?.Error(ex, new
                {
                    uri,
                    response.StatusCode,
                    ex.Error
                });

                if (i >= 0 && i < 3)
                {
                    var retry = i + 1;
                    await Task.Delay(1000 * retry).ConfigureAwait(false);
                    this._logger?.Info("Retrying failed request", new
                    {
                        retry,
                        uri
                    });
                    continue;
                }

                if (ex != null) { throw ex; }
                response.EnsureSuccessStatusCode();
            }

            T data = default;
            // A missing Content-Length is null, not 0, so chunked bodies are still read. A 204 or
            // an explicit zero length leaves Data at default(T), e.g. null for object or false for
            // bool.
            if (response.StatusCode != HttpStatusCode.NoContent && response.Content.Headers.ContentLength != 0)
            {
                using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                try
                {
                    data = await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);
                }
                catch (JsonException ex)
                {
                    _logger?.Error(ex, new
                    {
                        uri
                    });
                    // After a failed streamed parse, the request is sent a second time with the
                    // body fully buffered. The text is then parsed with
                    // StringConverterForUtf8EscapedCharValues registered. If that second response
                    // is not a success, Data stays default(T) and nothing is thrown. If it throws,
                    // the raw text is logged and the exception rethrown.
                    string data2 = null;
                    try
                    {
                        var request2 = new HttpRequestMessage(method, uri);
                        if (accessToken != null)
                        {
                            request2.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                        }

                        if (body != null)
                        {
                            request2.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8,
                                "application/json");
                        }

                        response = await http.SendAsync(request2, HttpCompletionOption.ResponseContentRead)
                            .ConfigureAwait(false);
                        if (response.IsSuccessStatusCode)
                        {
                            data2 = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            var options = new JsonSerializerOptions
                            {
                                Converters = { new StringConverterForUtf8EscapedCharValues(this._logger) }
                            };
                            data = JsonSerializer.Deserialize<T>(data2, options);
                        }
                    }
                    catch (Exception ex2)
                    {
                        this._logger?.Error("Attempt to handle problematic JSON failed", ex2, new
                        {
                            uri,
                            data2
                        });
                        throw;
                    }
                }
                catch (Exception ex)
                {
                    // Another read or parse failure is swallowed only when Content-Length is
                    // exactly 0, which leaves Data at default; otherwise it is logged with the
                    // content and rethrown. Exceptions thrown inside the JsonException handler
                    // above do not reach this catch.
                    if (response.Content.Headers.ContentLength == 0)
                    {
                        this._logger?.Info("Empty response from esi api", new
                        {
                            uri
                        });
                    }
                    else
                    {
                        this._logger?.Error(ex, new
                        {
                            uri,
                            response.Content
                        });
                        throw;
                    }
                }
            }

            var result = new EgApiResponse<T>(data);

            // Pages stays 0 without this header. Only the first X-Pages value is used, and
            // int.Parse throws FormatException if it is not an integer.
            if (response.Headers.Contains("X-Pages"))
                result.Pages = int.Parse(response.Headers.GetValues("X-Pages").First());

            return result;
        }
    }
}

internal class EgApiResponse<T>(T data)
{
    public readonly T Data = data;
    public int Pages;
    public string AlternateVersions;
    public int? CachedSeconds;
}

/// <summary>
/// Lower camel case names let the default case-sensitive System.Text.Json binding match the
/// accessToken and refreshToken keys.
/// </summary>
internal class EgToken
{
    public string accessToken { get; set; }

    public string refreshToken { get; set; }
}
