/*
 * Runs the OAuth authorization-code flow with PKCE against the SSO service and turns the returned
 * JWT into character data. FullUserLoginAsync drives the steps in order: make a random code
 * verifier and state, build the authorize URL carrying the verifier's SHA-256 challenge, let the
 * injected AuthHandler do the browser round trip and return the callback URL, exchange code plus
 * verifier for tokens, then validate the access token and read its claims. RefreshTokenAsync posts
 * a refresh grant to the same token endpoint. Both token posts go through ApiBase's
 * ExecuteSsoRequest with the shared HttpClient. The same verifier and state must be used across
 * the authorize URL, the callback check and the code exchange.
 */
using EsiSharp;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace EsiSharp;

/// <summary>
/// Single Sign-On
/// </summary>
internal sealed class EveSso : ApiBase
{
    internal const string
        JSON_KEY =
            "{\"alg\":\"RS256\",\"e\":\"AQAB\",\"kid\":\"JWT-Signature-Key\",\"kty\":\"RSA\",\"n\":\"nehPQ7FQ1YK-leKyIg-aACZaT-DbTL5V1XpXghtLX_bEC-fwxhdE_4yQKDF6cA-V4c-5kh8wMZbfYw5xxgM9DynhMkVrmQFyYB3QMZwydr922UWs3kLz-nO6vi0ldCn-ffM9odUPRHv9UbhM5bB4SZtCrpr9hWQgJ3FjzWO2KosGQ8acLxLtDQfU_lq0OGzoj_oWwUKaN_OVfu80zGTH7mxVeGMJqWXABKd52ByvYZn3wL_hG60DfDWGV_xfLlHMt_WoKZmrXT4V3BCBmbitJ6lda3oNdNeHUh486iqaL43bMR2K4TzrspGMRUYXcudUQ9TycBQBrUlT85NRY9TeOw\",\"use\":\"sig\"}";

    /// <summary>
    /// Computed properties, so they use EsiEndpoints.SsoBaseUrl as it reads at each access.
    /// </summary>
    private static string AuthorizationEndpoint => EsiEndpoints.SsoBaseUrl + "v2/oauth/authorize/";
    private static string TokenRequestEndpoint => EsiEndpoints.SsoBaseUrl + "v2/oauth/token";
    private const string TokenVerifyEndpoint = "https://login.eveonline.com/oauth/verify";

    private const string EsiEndpoint = "https://esi.evetech.net/latest";
    /// <summary>
    /// Signing key parsed once per instance from the JWK JSON in EsiEndpoints.SsoSigningKey;
    /// VerifyToken checks the access token's signature against it.
    /// </summary>
    private readonly SecurityKey _key = new JsonWebKey(EsiEndpoints.SsoSigningKey);

    private readonly string _clientId;
    private readonly string _authCallbackUrl;
    private readonly AuthHandler _authHandler;

    /// <summary>
    /// The same client is handed to ApiBase; both token requests are sent through it.
    /// </summary>
    private readonly HttpClient _httpClient;

    /// <summary>
    /// Single Sign-On
    /// </summary>
    /// <param name="clientId">application client id</param>
    /// <param name="authCallbackUrl">login callback URL</param>
    /// <param name="authHandler">implementing authentication callback</param>
    /// <param name="httpClient">http client to size for reusing connections</param>
    /// <param name="logger">optional error logger</param>
    internal EveSso(HttpClient httpClient, string clientId, string authCallbackUrl, AuthHandler authHandler, IEsiLogger logger)
        : base(httpClient, logger)
    {
        _httpClient = httpClient;
        _clientId = clientId;
        _authCallbackUrl = authCallbackUrl;
        _authHandler = authHandler;
    }

    /// <summary>
    /// Workaround Crossover signature validation not working
    /// </summary>
    public bool IsMac_Crossover { get; set; }

    /// <summary>
    /// Start authentication process
    /// </summary>
    /// <param name="scopes"></param>
    /// <returns>authentication token with some character data</returns>
    /// <exception cref="Exception"></exception>
    public async Task<SsoTokenData> FullUserLoginAsync(string scopes)
    {
        // The verifier itself only leaves in the token exchange; the authorize URL carries just
        // its hash, so this exact string must reach RequestTokensAsync.
        var codeVerifier = GenerateCodeVerifier();
        // The callback echoes this state back, and RequestAuthCode rejects a response whose state
        // differs.
        var state = GenerateUniqueState();
        var authUrl = GetAuthorizationUrl(scopes, codeVerifier, state);

        var code = await RequestAuthCode(authUrl, state).ConfigureAwait(false);
        var token = await RequestTokensAsync(code, codeVerifier).ConfigureAwait(true);
        // VerifyToken both checks the token and extracts the character data that is returned.
        var tokenData = VerifyToken(token);

        return tokenData;
    }


    /// <summary>
    /// Refresh a token after it has expired
    /// </summary>
    /// <param name="refreshToken"></param>
    /// <param name="characterId">character id, for logging only</param>
    /// <param name="characterName">character name, for logging only</param> 
    /// <returns></returns>
    public Task<SsoToken> RefreshTokenAsync(string refreshToken, int characterId, string characterName, string? subScope = null)
    {
        var url = TokenRequestEndpoint;
        // The refresh token is escaped with Uri.EscapeDataString; the client id is appended
        // unescaped.
        var postData = "grant_type=refresh_token&refresh_token=" + Uri.EscapeDataString(refreshToken) + "&client_id=" + _clientId;
        // Without a value no scope parameter is sent at all.
        if(subScope != null)
        {
            var scopesEncoded = Uri.EscapeDataString(subScope);
            postData += "&scope=" + scopesEncoded;
        }

        var request = new HttpRequestMessage(HttpMethod.Post, url);
        // Host header is the endpoint's authority: the host, plus the port when it is not the
        // scheme default.
        request.Headers.Host = new Uri(url).Authority;
        request.Content = new StringContent(postData, Encoding.UTF8, "application/x-www-form-urlencoded");
                
        // Character id and name go to ExecuteSsoRequest only, for its logging per the parameter
        // docs.
        return ExecuteSsoRequest<SsoToken>(_httpClient, request, characterId, characterName);
    }

    /// <summary>
    /// Compile authorization API request URL
    /// </summary>
    /// <param name="scope"></param>
    /// <param name="codeVerifier"></param>
    /// <param name="state"></param>
    /// <returns></returns>
    public string GetAuthorizationUrl(string scope, string codeVerifier, string state)
    {
        // S256 challenge: SHA-256 of the verifier's UTF-8 bytes, base64url-encoded without
        // padding, so the 32-byte hash becomes 43 characters.
        var codeChallenge = codeVerifier.GetSha256Hash().ToBase64UrlEncoding();
        var redirectUriEncoded = Uri.EscapeDataString(_authCallbackUrl);
        var scopesEncoded = Uri.EscapeDataString(scope);
        // State and challenge are inserted unescaped; as produced by GenerateUniqueState and the
        // line above they are base64url text (letters, digits, '-' and '_').
        return
            $"{AuthorizationEndpoint}?response_type=code&redirect_uri={redirectUriEncoded}&client_id={_clientId}&scope={scopesEncoded}&code_challenge={codeChallenge}&code_challenge_method=S256&state={state}";
    }

    /// <summary>
    /// Returns an authentication code, for which the caller is responsible
    /// for retrieving it from the callback response.
    /// </summary>
    /// <param name="authUrl"></param>
    /// <param name="state"></param>
    /// <exception cref="Exception"></exception>
    public async Task<string> RequestAuthCode(string authUrl, string state)
    {
        // The handler gets the authorize URL and the callback URL and must return the full
        // callback URL including its query string; null throws below.
        var authResponseUrl = await _authHandler(authUrl, _authCallbackUrl).ConfigureAwait(false);
        if (authResponseUrl == null) throw new Exception($"Authorization Request returned null.");

        var uri = new Uri(authResponseUrl);
        // ParseQueryString decodes the query; keys absent from it read as null.
        var paramsList = HttpUtility.ParseQueryString(uri.Query);
        var error = paramsList["error"];
        // An error parameter throws first, even when a code is also present.
        if (error != null)
            throw new Exception("EVE SSO authorization error: " + error + ".");

        var responseState = paramsList["state"];
        // Missing, empty or differing state all throw, e.g. expected 'abc' but received 'abd'.
        if (string.IsNullOrEmpty(responseState) || responseState != state)
        {
            var invalidState = responseState == null ? "(null)" : responseState;
            throw new Exception($"EVE SSO authorization code response has invalid state. State: '({invalidState})' expected '{state}'");
        }

        //=== Authorization success ===
        var identifyCode = paramsList["code"];
        // Whitespace-only codes count as missing.
        if (string.IsNullOrWhiteSpace(identifyCode))
        {
            var characterName = identifyCode == null ? "(null)" : identifyCode;
            throw new Exception("EVE SSO authorization code error. Auth code: '" + characterName + "' . " + uri.Query);
        }

        return identifyCode;
    }

    /// <summary>
    /// Request the access and refresh tokens with  the authorization code and code verifier.
    /// </summary>
    /// <param name="code">Code returned from same session authorization request.</param>
    /// <param name="codeVerifier"></param>
    /// <returns>Returned in Response.</returns>
    public Task<SsoToken> RequestTokensAsync(string code, string codeVerifier)
    {
        var url = TokenRequestEndpoint;
        // The verifier must be the one whose hash went into the authorize URL, or the token
        // endpoint rejects the exchange.
        var postData = $"grant_type=authorization_code&code={code}&client_id={_clientId}&code_verifier={codeVerifier}";

        var request = new HttpRequestMessage(HttpMethod.Post, url);
        request.Headers.Host = new Uri(url).Authority;
        request.Content = new StringContent(postData, Encoding.UTF8, "application/x-www-form-urlencoded");

        // Id 0 and a null name are passed because no character is known before the token is read.
        return ExecuteSsoRequest<SsoToken>(_httpClient, request, 0, null);
    }

    /// <summary>
    /// Validates an eve json token
    /// </summary>
    /// <param name="token"></param>
    /// <returns>SSO token data</returns>
    /// <exception cref="Exception"></exception>
    public SsoTokenData VerifyToken(SsoToken token)
    {
        JsonWebTokenHandler jwtHandler = new();
        // Signature, issuer (with or without scheme), audience and lifetime are all checked, so an
        // expired access token fails here.
        var remoteValidationParameters = new TokenValidationParameters
        {
            ValidateIssuerSigningKey = true,
            IssuerSigningKey = _key,

            ValidateIssuer = true,
            ValidIssuers = ["login.eveonline.com", "https://login.eveonline.com"],

            ValidateAudience = true,
            ValidAudience = "EVE Online",
            ValidateLifetime =  true
        };
        // ValidateToken reports failure in the returned result instead of throwing.
        var remoteValidationResult = jwtHandler.ValidateToken(token.access_token, remoteValidationParameters);
        
        if (!remoteValidationResult.IsValid)
        {
            if (IsMac_Crossover)
            {
                var tokenException = remoteValidationResult.Exception ?? new Exception("EveOnline Json Web Token is invalid.");
                var tokenData2 = GetTokenData(token, jwtHandler);
                _logger?.Warning("EveOnline Json Web Token is invalid. Ignoring with adaptions for Mac w/Crossover, ", tokenException, new {tokenData2.CharacterName}, nameof(VerifyToken));
            }
            else
            {
                // Rethrows the validator's own exception when there is one, so callers see the
                // specific reason such as a bad signature or expiry.
                if (remoteValidationResult.Exception != null)
                    throw remoteValidationResult.Exception;
                throw new Exception("EveOnline Json Web Token is invalid.");
            }
        }

        var tokenData = GetTokenData(token, jwtHandler);
        return tokenData;
    }

    private SsoTokenData GetTokenData(SsoToken token, JsonWebTokenHandler jwtHandler)
    {
        // ReadJsonWebToken only parses the token; it performs no validation.
        var jwt = jwtHandler.ReadJsonWebToken(token.access_token);
        string[] scopes = null;
        // A string scp is stripped of brackets and split on commas and quotes with empties
        // dropped, e.g. '"a","b"' gives a and b, while a plain 'x' gives one entry.
        if (jwt.TryGetPayloadValue<string>("scp", out var jwtScope))
            scopes = jwtScope?.Trim('[', ']').Split([',', '"'], StringSplitOptions.RemoveEmptyEntries);
        else
        {
            // Falls back to reading scp as an array; if neither read succeeds Scopes stays null.
            if (jwt.TryGetPayloadValue<string[]>("scp", out var scopes2))
                scopes = scopes2;
        }

        var tokenData = new SsoTokenData
        {
            AccessToken = token.access_token,
            RefreshToken = token.refresh_token,
            CharacterID = int.Parse(jwt.Subject.Split(':')[2]),
            CharacterOwnerHash = jwt.GetPayloadValue<string>("owner"),
            CharacterName = jwt.GetPayloadValue<string>("name"),
            ExpiresOnUtc = jwt.ValidTo,
            IssuedAtUtc = jwt.IssuedAt,
            Scopes = scopes,
            TokenType = jwt.Typ
        };
        return tokenData;
    }

    /// <summary>
    /// generate random code verifier.
    /// </summary>
    /// <returns>key</returns>
    public string GenerateCodeVerifier()
    {
        // 32 random bytes encode to a 43-character verifier, the minimum length PKCE allows.
        return GenerateRandomNumber(32).ToBase64UrlEncoding();
    }

    /// <summary>
    /// Generate unique state.
    /// </summary>
    /// <returns>key</returns>
    public string GenerateUniqueState()
    {
        // Same recipe as the verifier but an independent value.
        return GenerateRandomNumber(32).ToBase64UrlEncoding();
    }

    private static byte[] GenerateRandomNumber(uint length)
    {
        var bytes = new byte[length];
        // Cryptographic RNG, so neither verifier nor state can be predicted from earlier values.
        RandomNumberGenerator.Create().GetBytes(bytes);
        return bytes;
    }
}
