using System.Threading.Tasks;

namespace EsiSharp;

/// <summary>
/// Shows the SSO sign-in page at authorizationUrl and returns the full URL the browser was sent
/// back to, the one starting with callbackUrl and carrying code and state. Throws
/// AuthorizationAbortedException when the user closes the sign-in.
/// </summary>
public delegate Task<string> AuthHandler(string authorizationUrl, string callbackUrl);
