namespace EsiSharp;

/// <summary>
/// The token endpoint's answer, named after its JSON keys.
/// </summary>
public class SsoToken
{
    public string access_token { get; set; }
    public int expires_in { get; set; }
    public string token_type { get; set; }
    public string refresh_token { get; set; }
}
