namespace EsiSharp;

/// <summary>
/// Where EsiSharp sends its requests and the key SSO access tokens are checked against. The
/// defaults are the live services; set them before an EsiClient is made to point EsiSharp at
/// another host. Each base URL ends with a slash, as relative paths are appended to it.
/// </summary>
public static class EsiEndpoints
{
    /// <summary>
    /// ESI web API.
    /// </summary>
    public static string EsiBaseUrl { get; set; } = "https://esi.evetech.net/";
    /// <summary>
    /// EVE Single Sign-On (authorize and token endpoints).
    /// </summary>
    public static string SsoBaseUrl { get; set; } = "https://login.eveonline.com/";
    /// <summary>
    /// Image server (portraits, icons, logos).
    /// </summary>
    public static string ImageBaseUrl { get; set; } = "https://images.evetech.net/";
    /// <summary>
    /// JSON Web Key (RS256) that signs SSO access tokens.
    /// </summary>
    public static string SsoSigningKey { get; set; } = EveSso.JSON_KEY;
}
