using System;
using System.Net;
using System.Text.Json.Serialization;

// ReSharper disable once CheckNamespace
namespace EsiSharp;

/// <summary>
/// When no message is given, the status code name becomes the message.
/// </summary>
public class EsiException : Exception
{
    public HttpStatusCode StatusCode { get; }
    public string Host { get; }
    public Uri RequestUri { get; }
    public EsiError Error { get; }

    public EsiException(string message, HttpStatusCode statusCode, string host, Uri requestUri)
        : base(message ?? statusCode.ToString())
    {
        StatusCode = statusCode;
        Host = host;
        RequestUri = requestUri;
    }

    /// <summary>
    /// error may be null. Then the message falls back to the status name and Error stays null.
    /// </summary>
    public EsiException(EsiError error, HttpStatusCode statusCode, string host, Uri requestUri)
        : this(error?.Error, statusCode, host, requestUri) => Error = error;

    public int ErrorLimitRemain { get; }

    public int ErrorLimitReset { get; }
}

public class EsiForbiddenException : EsiException
{
    public EsiForbiddenException(EsiForbiddenError error, string host, Uri requestUri)
        : base(error, HttpStatusCode.Forbidden, host, requestUri) { }

    /// <summary>
    /// The cast holds because the constructor only accepts an EsiForbiddenError. It yields null
    /// when that error was null.
    /// </summary>
    public EsiForbiddenError ForbiddenError => (EsiForbiddenError)Error;
}

public class EsiGatewayTimeoutException : EsiException
{
    public EsiGatewayTimeoutException(EsiGatewayTimeoutError error, string host, Uri requestUri)
        : base(error, HttpStatusCode.GatewayTimeout, host, requestUri) { }

    /// <summary>
    /// Same as ForbiddenError: the cast matches the constructor's parameter type and yields null
    /// for a null error.
    /// </summary>
    public EsiGatewayTimeoutError GatewayTimeoutError => (EsiGatewayTimeoutError)Error;
}

public class EsiError
{
    /// <summary>
    /// Error message.
    /// </summary>
    [JsonPropertyName("error")]
    public string Error { get; set; }
}

/// <summary>
/// sso_status is nullable, so a body without it leaves SsoStatus null rather than 0.
/// </summary>
public class EsiForbiddenError : EsiError
{
    /// <summary>
    /// SSO error code. Value is one of the following:
    /// 1 - Authentication is required. The access token was missing from either the header or the request's URI parameter.
    /// 2 - Authentication is invalid. The access token provided does not have a valid signature (might be expired).
    /// 3 - Forbidden. The access token provided is valid but the character assigned to it does not have a required role for accessing this endpoint or the corporation or alliance doesn't have CREST access.
    /// 4 - Character banned. The character the access token is assigned to has been banned from Eve online.
    /// 5 - IP Address banned. The IP address used by the user agent has been banned by the SSO service.
    /// </summary>
    /// <value>Value of the error.</value>
    [JsonPropertyName("sso_status")]
    public int? SsoStatus { get; set; }
}
/// <summary>
/// Nullable, so a missing timeout stays null instead of reading as zero seconds.
/// </summary>
public class EsiGatewayTimeoutError : EsiError
{
    /// <summary>
    /// Number of seconds before giving up.
    /// </summary>
    /// <value>Value of the error.</value>
    [JsonPropertyName("timeout")]
    public int? Timeout { get; set; }
}
