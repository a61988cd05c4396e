using System;
using System.Net.Http.Headers;

namespace EsiSharp;

/// <summary>
/// ESI response.
/// </summary>
/// <typeparam name="T">Json serializable type of the response's data.</typeparam>
public class EsiResponse<T>
{
    /// <summary>
    /// Data parsed from the result body.
    /// </summary>
    public readonly T Data;

    /// <summary>
    /// Last time the resource was modified (as reported by ESI).
    /// </summary>
    /// <remarks>
    /// May not be precise (missing/wrong milliseconds, for example in status service).
    /// </remarks>
    public readonly DateTimeOffset LastModified;
    /// <summary>
    /// Time when the cached data expires.
    /// </summary>
    public readonly DateTimeOffset Expires;
    /// <summary>
    /// Entity tag used for caching.
    /// </summary>
    public readonly EntityTagHeaderValue ETag;
    /// <summary>
    /// Number of errors the current token owner can make before a block will kick in.
    /// </summary>
    public int ErrorLimitRemain;
    /// <summary>
    /// This header is the number of seconds until the error limit is reset.
    /// </summary>
    public int ErrorLimitReset;
    /// <summary>
    /// Warning if the endpoint is the target of a legacy API call.
    /// </summary>
    public string LegacyWarning;
    /// <summary>
    /// Unique ID for the request.
    /// </summary>
    public Guid RequestId;
    /// <summary>
    /// Number of pages for paginated responses.
    /// </summary>
    public int Pages;
    /// <summary>
    /// Alternate versions (etags) for this resource.
    /// </summary>
    public string AlternateVersions;
    /// <summary>
    /// Seconds this response will be valid for.
    /// </summary>
    public int? CachedSeconds;

    /// <summary>
    /// Only these four values are fixed at construction. The remaining fields are public and filled
    /// in afterwards. Until then Pages reads 0 and CachedSeconds null.
    /// </summary>
    public EsiResponse(T data, DateTimeOffset lastModified, DateTimeOffset expires, EntityTagHeaderValue eTag)
    {
        Data = data;
        LastModified = lastModified;
        Expires = expires;
        ETag = eTag;
    }
}
