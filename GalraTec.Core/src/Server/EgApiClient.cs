/*
 * Turns failed HTTP responses into typed exceptions. Parse picks an ApiException subclass by
 * status code and reads the body as an ApiError when it is declared as JSON. Otherwise the message
 * is the raw text or the status name. The subclasses add no members, so callers tell cases apart
 * only by type, with StatusCode, Host, RequestUri and Error on the shared base.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using EsiSharp;

namespace GalraTec.Core.Server;

public class ApiError
{
    [JsonPropertyName("errorCode")]
    public int? ErrorCode { get; set; }

    /// <summary>
    /// Message is required, so System.Text.Json rejects an error body that lacks it; the parsers
    /// below swallow that failure.
    /// </summary>
    [JsonPropertyName("message")]
    public required string Message { get; set; }
}

public class UnathorizedException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
    : ApiException(error, statusCode, host, requestUri);

public class AccountSuspendedException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
    : ApiException(error, statusCode, host, requestUri);

public class PendingMigrationException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
    : ApiException(error, statusCode, host, requestUri);

public class InternalServerException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
    : ApiException(error, statusCode, host, requestUri);

public class ServerUnavailableException : ApiException
{
    public ServerUnavailableException(string msg, HttpStatusCode statusCode, string host, Uri requestUri)
        : base(msg, statusCode, host, requestUri){}
    public ServerUnavailableException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
        : base(error, statusCode, host, requestUri) { }
}


public class ApiException : Exception
{
    public HttpStatusCode StatusCode { get; }

    public string Host { get; }

    public Uri RequestUri { get; }

    public ApiError Error { get; }

    public ApiException(string message, HttpStatusCode statusCode, string host, Uri requestUri) : base(message)
    {
        StatusCode = statusCode;
        Host = host;
        RequestUri = requestUri;
    }

    /// <summary>
    /// With no parsed error, the message falls back to the status name: a 500 with no ApiError
    /// becomes InternalServerError.
    /// </summary>
    public ApiException(ApiError error, HttpStatusCode statusCode, string host, Uri requestUri)
        : this(error?.Message ?? statusCode.ToString(), statusCode, host, requestUri)
    {
        Error = error;
    }

    public static async Task<ApiException> Parse(HttpResponseMessage response)
    {
        var statusCode = response.StatusCode;
        // Host comes from the request's Host header, not from RequestUri. Both are null when the
        // response has no request message.
        var host = response.RequestMessage?.Headers.Host;
        var uri = response.RequestMessage?.RequestUri;
        // Codes 423, 424, 401 and 500 get their own types. 502 keeps the raw body text as its
        // message, while 503 parses an ApiError. Every other code, including 504, goes to
        // TryParseErrorAsync.
        switch (statusCode)
        {
            case (HttpStatusCode)423: // Locked
                return new AccountSuspendedException(await ParseErrorAsync(response).ConfigureAwait(false), statusCode, host, uri);
            case (HttpStatusCode)424: // FailedDependency
                return new PendingMigrationException(await ParseErrorAsync(response).ConfigureAwait(false), statusCode, host, uri);
            case HttpStatusCode.Unauthorized:
                return new UnathorizedException(await ParseErrorAsync(response).ConfigureAwait(false), statusCode, host, uri);
            case HttpStatusCode.BadGateway:
                return new ServerUnavailableException(await response.Content.ReadAsStringAsync().ConfigureAwait(false), statusCode, host, uri);
            case HttpStatusCode.ServiceUnavailable:
                return new ServerUnavailableException(await ParseErrorAsync(response).ConfigureAwait(false), statusCode, host, uri);
            case HttpStatusCode.InternalServerError:
                return new InternalServerException(await ParseErrorAsync(response).ConfigureAwait(false), statusCode, host, uri);
            default:
                return await TryParseErrorAsync(response, host, uri).ConfigureAwait(false);
        }
    }

    private static async Task<ApiError> ParseErrorAsync(HttpResponseMessage response)
    {
        ApiError error = null;
        // The media type must equal application/json exactly, so an application/problem+json body
        // is not parsed and a 401 gets the message Unauthorized.
        if (response.Content.Headers.ContentType?.MediaType == "application/json")
        {
            using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            try
            {
                error = await JsonSerializer.DeserializeAsync<ApiError>(stream).ConfigureAwait(false);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception) { }
        }

        return error;
    }

    private static async Task<ApiException> TryParseErrorAsync(HttpResponseMessage response, string host, Uri requestUri)
    {
        // The body is read as text first so it can become the message when the content is not JSON
        // or fails to parse.
        var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        if (response.Content.Headers.ContentType?.MediaType == "application/json")
        {
            try
            {
                // A body of JSON null gives a null ApiError and the status-name message.
                return new ApiException(JsonSerializer.Deserialize<ApiError>(body), response.StatusCode, host, requestUri);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
        }

        return new ApiException(body, response.StatusCode, host, requestUri);
    }
}
