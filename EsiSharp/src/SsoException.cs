/*
 * SSO exception that forwards either an EsiError or a plain message, with status code, host and
 * request URI, to the matching EsiException constructor.
 */
using System;
using System.Net;
using EsiSharp;

namespace EsiSharp;

/// <summary>
/// Single Sign-On exception.
/// </summary>
public class SsoException : EsiException
{
    public SsoException(EsiError error, HttpStatusCode statusCode, string host, Uri requestUri) : base(error, statusCode, host, requestUri)
    {
    }
    public SsoException(string message, HttpStatusCode statusCode, string host, Uri requestUri) : base(message, statusCode, host, requestUri)
    {
    }
}
