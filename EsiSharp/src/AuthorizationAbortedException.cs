/*
 * SSO exception carrying an empty message, OK status, and null host and URI.
 */
using System.Net;

namespace EsiSharp;

public class AuthorizationAbortedException : SsoException
{
    public AuthorizationAbortedException() : base(string.Empty, HttpStatusCode.OK, null, null)
    {
    }
}
