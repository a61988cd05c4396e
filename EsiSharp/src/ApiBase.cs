using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace EsiSharp;

/// <summary>
/// Sends the requests of every API group over the shared HttpClient. Paths are relative to the
/// client's base address. A token, when given, goes in as a Bearer header; a body as JSON.
/// </summary>
abstract class ApiBase
{
    protected readonly HttpClient _http;
    protected readonly IEsiLogger _logger;

    /// <summary>
    /// ESI writes enum values as strings, which EsiEnumConverter maps onto the enums.
    /// </summary>
    internal static readonly JsonSerializerOptions JsonOptions = new() { Converters = { new EsiEnumConverter() } };

    protected ApiBase(HttpClient http, IEsiLogger logger)
    {
        _http = http;
        _logger = logger;
    }

    protected Task<EsiResponse<T>> Get<T>(string relativeUri, string accessToken = null, int maxRetries = 3) => Send<T>(HttpMethod.Get, relativeUri, accessToken, null, maxRetries);

    protected Task<EsiResponse<T>> Post<T>(string relativeUri, string accessToken = null, object body = null, int maxRetries = 3) => Send<T>(HttpMethod.Post, relativeUri, accessToken, body, maxRetries);

    /// <summary>
    /// 502, 503 and 504 are retried up to maxRetries times, waiting 1, 2, 3... seconds. Any other
    /// failure, or the last one, throws the matching EsiException. NoContent or an empty body leaves
    /// Data at default.
    /// </summary>
    private async Task<EsiResponse<T>> Send<T>(HttpMethod method, string relativeUri, string accessToken, object body, int maxRetries)
    {
        if (EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        for (int i = 0; ; i++)
        {
            // A request message can be sent only once, so it is rebuilt on every pass.
            using var request = new HttpRequestMessage(method, relativeUri);
            if (accessToken != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            if (body != null)
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

            using var response = await _http.SendAsync(request, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);
            string content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                EsiException ex = CreateException(response, content);
                bool retry = response.StatusCode is HttpStatusCode.BadGateway or HttpStatusCode.ServiceUnavailable or HttpStatusCode.GatewayTimeout;
                _logger?.Error(ex, new { relativeUri, response.StatusCode, ex.Error?.Error });
                if (retry && i < maxRetries)
                {
                    await Task.Delay(1000 * (i + 1)).ConfigureAwait(false);
                    _logger?.Info("Retrying failed request", new { retry = i + 1, relativeUri });
                    continue;
                }
                throw ex;
            }

            T data = default;
            if (response.StatusCode != HttpStatusCode.NoContent && !string.IsNullOrEmpty(content))
                data = JsonSerializer.Deserialize<T>(content, JsonOptions);

            var result = new EsiResponse<T>(data, response.Content?.Headers.LastModified ?? default, response.Content?.Headers.Expires ?? default, response.Headers.ETag);
            if (int.TryParse(Header(response, "X-Pages"), out int pages))
                result.Pages = pages;
            if (int.TryParse(Header(response, "X-ESI-Error-Limit-Remain"), out int remain))
                result.ErrorLimitRemain = remain;
            if (int.TryParse(Header(response, "X-ESI-Error-Limit-Reset"), out int reset))
                result.ErrorLimitReset = reset;
            result.LegacyWarning = Header(response, "Warning");
            if (Guid.TryParse(Header(response, "X-ESI-Request-ID"), out Guid requestId))
                result.RequestId = requestId;
            if (response.Headers.CacheControl?.MaxAge is TimeSpan maxAge)
                result.CachedSeconds = (int)maxAge.TotalSeconds;
            return result;
        }
    }

    /// <summary>
    /// Sends an SSO token request and reads the token from the answer. An error answer throws
    /// SsoErrorException carrying the SSO's error and description.
    /// </summary>
    protected async Task<T> ExecuteSsoRequest<T>(HttpClient http, HttpRequestMessage request, int characterId, string characterName)
    {
        using var response = await http.SendAsync(request).ConfigureAwait(false);
        string content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        if (!response.IsSuccessStatusCode)
        {
            SsoError error = TryParse<SsoError>(content) ?? new SsoError { Error = response.StatusCode.ToString() };
            throw new SsoErrorException(error, response.StatusCode, request.Headers.Host ?? request.RequestUri?.Host, request.RequestUri, characterName, characterId);
        }
        return JsonSerializer.Deserialize<T>(content, JsonOptions);
    }

    /// <summary>
    /// 403 and 504 carry their own error bodies and exceptions; every other status becomes a plain
    /// EsiException.
    /// </summary>
    private static EsiException CreateException(HttpResponseMessage response, string content)
    {
        Uri uri = response.RequestMessage?.RequestUri;
        string host = uri?.Host;
        return response.StatusCode switch
        {
            HttpStatusCode.Forbidden => new EsiForbiddenException(TryParse<EsiForbiddenError>(content), host, uri),
            HttpStatusCode.GatewayTimeout => new EsiGatewayTimeoutException(TryParse<EsiGatewayTimeoutError>(content), host, uri),
            _ => new EsiException(TryParse<EsiError>(content), response.StatusCode, host, uri)
        };
    }

    private static T TryParse<T>(string content) where T : class
    {
        if (string.IsNullOrEmpty(content))
            return null;
        try { return JsonSerializer.Deserialize<T>(content, JsonOptions); }
        catch (JsonException) { return null; }
    }

    private static string Header(HttpResponseMessage response, string name) =>
        response.Headers.TryGetValues(name, out var values) ? values.FirstOrDefault() : null;
}
