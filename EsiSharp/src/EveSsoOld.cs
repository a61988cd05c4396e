/*
 * Performs the same PKCE login against the SSO service through a synchronous Func handler, then
 * offers static ESI GET calls, all built on HttpWebRequest and System.Text.Json. LoginAsync makes
 * a verifier, GetAuthCode builds the authorize URL, calls the handler and checks the returned
 * state, and RequestTokensAsync exchanges the code, validates the access token's signature, issuer
 * and audience, and returns the raw token. The static getters form URLs under EsiEndpoint; paged
 * lists read the x-pages header from page 1 and then fetch the remaining pages one at a time.
 * Requests funnel into ExecuteRequest or ExecutePagedGetRequest, which turn HTTP error responses
 * into exceptions carrying the status and response body.
 */
using System.Net;
using System.Text.Json;
using System.Web;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;

namespace EsiSharp;

public class EveSsoOld
{
    private const string UnitJsonFile = "d:\\dev\\EveTest\\dogmaunits.json";

    private const string
        JSON_KEY =
            "{\"alg\":\"RS256\",\"e\":\"AQAB\",\"kid\":\"JWT-Signature-Key\",\"kty\":\"RSA\",\"n\":\"nehPQ7FQ1YK-leKyIg-aACZaT-DbTL5V1XpXghtLX_bEC-fwxhdE_4yQKDF6cA-V4c-5kh8wMZbfYw5xxgM9DynhMkVrmQFyYB3QMZwydr922UWs3kLz-nO6vi0ldCn-ffM9odUPRHv9UbhM5bB4SZtCrpr9hWQgJ3FjzWO2KosGQ8acLxLtDQfU_lq0OGzoj_oWwUKaN_OVfu80zGTH7mxVeGMJqWXABKd52ByvYZn3wL_hG60DfDWGV_xfLlHMt_WoKZmrXT4V3BCBmbitJ6lda3oNdNeHUh486iqaL43bMR2K4TzrspGMRUYXcudUQ9TycBQBrUlT85NRY9TeOw\",\"use\":\"sig\"}";

    /// <summary>
    /// Computed from EsiEndpoints on each access, so these follow its base URLs.
    /// </summary>
    private static string AuthorizationEndpoint => EsiEndpoints.SsoBaseUrl + "v2/oauth/authorize/";
    private static string TokenRequestEndpoint => EsiEndpoints.SsoBaseUrl + "v2/oauth/token";
    private static string TokenVerifyEndpoint => EsiEndpoints.SsoBaseUrl + "oauth/verify";

    private static string EsiEndpoint => EsiEndpoints.EsiBaseUrl + "latest";
    /// <summary>
    /// Key parsed from EsiEndpoints.SsoSigningKey; RequestTokensAsync checks access-token
    /// signatures against it.
    /// </summary>
    private readonly SecurityKey _key = new JsonWebKey(EsiEndpoints.SsoSigningKey);
    private readonly string _redirectUri;
    private readonly string _clientId;
    /// <summary>
    /// Takes the authorize URL and redirect URI and must return the callback URL with its query; it
    /// is called synchronously, so LoginAsync blocks until it returns.
    /// </summary>
    private readonly Func<string,string,string> _authorizationHandler;

    public EveSsoOld(string clientId,string redirectUri, Func<string, string, string> authorizationHandler)
    {
        _redirectUri = redirectUri;
        _clientId = clientId;
        _authorizationHandler = authorizationHandler;
    }

    public Task<SsoToken> LoginAsync(string scope)
    {
        // The verifier stays here and is sent only with the token exchange; GetAuthCode puts just
        // its hash in the URL.
        var codeVerifier = GenerateRandomDataBase64url(32);
        // Runs synchronously; LoginAsync only becomes asynchronous at the token request.
        var code = GetAuthCode(scope, codeVerifier, _authorizationHandler);
        return RequestTokensAsync(code, codeVerifier, _clientId);
    }

    private string GetAuthCode(string scope, string codeVerifier, Func<string, string, string> loginHandler)
    {
        var state = GenerateRandomDataBase64url(32);
        // Challenge is SHA-256 of the verifier's ASCII bytes, base64url without padding; the
        // verifier is base64url text, so ASCII and UTF-8 bytes are the same.
        var codeChallenge = Base64UrlEncodeNoPadding(Sha256Ascii(codeVerifier));
        var redirectUriEncoded = Uri.EscapeDataString(_redirectUri);
        var scopesEncoded = Uri.EscapeDataString(scope);
        var responseType = "code";
        // Only redirect URI and scope are escaped; client id, challenge and state are inserted as
        // they are.
        var authUrl = $"{AuthorizationEndpoint}" +
                      $"?response_type={responseType}" +
                      $"&redirect_uri={redirectUriEncoded}" +
                      $"&client_id={_clientId}" +
                      $"&scope={scopesEncoded}" +
                      $"&code_challenge={codeChallenge}" +
                      $"&code_challenge_method=S256" +
                      $"&state={state}";

        var responseUri = loginHandler(authUrl, _redirectUri);
        if (responseUri == null) throw new Exception("Authorization Request returned null.");

        var uri = new Uri(responseUri);
        var paramsList = HttpUtility.ParseQueryString(uri.Query);
        var error = paramsList["error"];
        // An error parameter throws before code and state are looked at.
        if (error != null)
            throw new Exception("OAuth authorization error: " + error + ".");

        var code = paramsList["code"];
        var state2 = paramsList["state"];
        // A missing code or state throws, with the raw query in the message.
        if (code == null || state2 == null)
            throw new Exception("Malformed authorization response. " + uri.Query);

        // State must equal the one generated above, so a response from another login attempt fails
        // here.
        if (state2 != state) throw new Exception("Received request with invalid state (" + state2 + ")");

        return code;
    }

    private async Task<SsoToken> RequestTokensAsync(string code, string codeVerifier, string clientId)
    {
        
        var tokenRequestUrl = TokenRequestEndpoint;
        // Form body is built without escaping; code and verifier go in verbatim.
        var tokenPostData = $"grant_type=authorization_code&code={code}&client_id={clientId}&code_verifier={codeVerifier}";

        var tokenRequest = (HttpWebRequest)WebRequest.Create(tokenRequestUrl);
        tokenRequest.Method = "POST";
        tokenRequest.ContentType = "application/x-www-form-urlencoded";
        tokenRequest.Host = new Uri(tokenRequestUrl).Authority;

        // ContentLength is set before GetRequestStream, because HttpWebRequest no longer accepts
        // it once the stream is open.
        var tokenPostBuf = System.Text.Encoding.ASCII.GetBytes(tokenPostData);
        tokenRequest.ContentLength = tokenPostBuf.Length;

        // Disposing the stream completes the body before the response is requested.
        using(var requestStream = tokenRequest.GetRequestStream())
            await requestStream.WriteAsync(tokenPostBuf, 0, tokenPostBuf.Length);
        
        var token = await ExecuteRequest<SsoToken>(tokenRequest);

        var cookie = new AuthorizationCookie();
        cookie.Token = token;

        var jwtHandler = new JsonWebTokenHandler();
        // Signature, issuer with or without scheme, and audience are checked; no lifetime setting
        // is given here.
        var remoteValidationParameters = new TokenValidationParameters
        {
            ValidateIssuerSigningKey = true,
            IssuerSigningKey = _key,
            ValidateIssuer = true,
            ValidIssuers = new[] {"login.eveonline.com", "https://login.eveonline.com"},
            ValidateAudience = true,
            ValidAudience = "EVE Online"
        };
        var remoteValidationResult =
            jwtHandler.ValidateToken(token.access_token, remoteValidationParameters);
        // Rethrows the validator's own exception when present, otherwise a generic one.
        if (!remoteValidationResult.IsValid)
        {
            if (remoteValidationResult.Exception != null)
                throw remoteValidationResult.Exception;
            throw new Exception("EveOnline Json Web Token is invalid.");
        }

        // Returns the token as received; its claims are not read here.
        return token;
    }
    

    public static Task<TokenVerify> VerifyTokenAsync(string accessToken)
    {
        // Sends the access token as a bearer header to the verify endpoint and maps the JSON reply
        // to TokenVerify.
        var verifyRequest = (HttpWebRequest)WebRequest.Create(TokenVerifyEndpoint);
        verifyRequest.Method = "GET";
        verifyRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
        verifyRequest.Host = new Uri(TokenVerifyEndpoint).Authority;

        return ExecuteRequest<TokenVerify>(verifyRequest);
    }

    public static Task<Character> GetCharacterAsync(int characterId, string accessToken)
    {
        // Authenticated lookup; ExecuteRequest deserializes the reply or throws on an HTTP error.
        var characterRequest = (HttpWebRequest)WebRequest.Create($"{EsiEndpoint}/characters/{characterId}/");
        characterRequest.Method = "GET";
        characterRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
        return ExecuteRequest<Character>(characterRequest);
    }

    public static Task<CharacterClones> GetClonesAsync(int characterId, string accessToken)
    {
        var cloneRequest = (HttpWebRequest)WebRequest.Create($"{EsiEndpoint}/characters/{characterId}/clones/");
        cloneRequest.Method = "GET";
        cloneRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
        return ExecuteRequest<CharacterClones>(cloneRequest);
    }

    /// <summary>
    /// ExecuteGetRequest adds the bearer header because a token is passed here.
    /// </summary>
    public static Task<Structure> GetStructureAsync(long structureId, string accessToken)
    {
        var uri = $"{EsiEndpoint}/universe/structures/{structureId}/";
        return  ExecuteGetRequest<Structure>(uri, accessToken);
    }

    /// <summary>
    /// No token is passed, so ExecuteGetRequest sends the request without an Authorization header.
    /// </summary>
    public static Task<Portrait> GetCharacterPortraitsAsync(int characterId)
    {
        return ExecuteGetRequest<Portrait>($"{EsiEndpoint}/characters/{characterId}/portrait/");
    }

    public static Task<List<int>> GetRegions()
    {
        return ExecuteGetRequest<List<int>>($"{EsiEndpoint}/universe/regions/");
    }

    public static Task<Region> GetRegion(int regionId)
    {
        return ExecuteGetRequest<Region>($"{EsiEndpoint}/universe/regions/{regionId}/");
    }

    public static Task<List<int>> GetCategories()
    {
        return ExecuteGetRequest<List<int>>($"{EsiEndpoint}/universe/categories/");
    }

    public static Task<Category> GetCategory(int categoryId)
    {
        return ExecuteGetRequest<Category>($"{EsiEndpoint}/universe/categories/{categoryId}/");
    }

    public static async Task<List<MarketOrderOld>> GetRegionOrders(int region)
    {
        // Page 1 supplies the first orders and the x-pages total; pages 2 through that total are
        // then fetched in turn and appended, e.g. x-pages 3 means two more requests, and x-pages 1
        // skips the loop.
        var pagedList = await ExecutePagedGetRequest<List<MarketOrderOld>>( $"{EsiEndpoint}/markets/{region}/orders/?page=1");
        var result = pagedList.item;
        
        for (var i = 2; i <= pagedList.pages; i++)
        {
            var orders = await ExecuteGetRequest<List<MarketOrderOld>>($"{EsiEndpoint}/markets/{region}/orders/?page={i}");
            result.AddRange(orders);
        }
        return result;
    }

    public static async Task<List<int>> GetGroups()
    {
        // Same paging scheme as GetRegionOrders, over the group id list.
        var pagedList = await ExecutePagedGetRequest<List<int>>($"{EsiEndpoint}/universe/groups/?page=1");
        var result = pagedList.item;
        
        for (var i = 2; i <= pagedList.pages; i++)
        {
            var groups = await ExecuteGetRequest<List<int>>($"{EsiEndpoint}/universe/groups/?page={i}");
            result.AddRange(groups);
        }
        return result;
    }

    public static Task<Group> GetGroup(int groupsId)
    {
        return ExecuteGetRequest<Group>($"{EsiEndpoint}/universe/groups/{groupsId}/");
    }

    public static Task<List<int>> GetMarketGroups()
    {
        return ExecuteGetRequest<List<int>>($"{EsiEndpoint}/markets/groups/");
    }

    public static Task<MarketGroup> GetMarketGroup(int marketGroupsId)
    {
        return ExecuteGetRequest<MarketGroup>($"{EsiEndpoint}/markets/groups/{marketGroupsId}/");
    }

    public static async Task<List<int>> GetItemTypes()
    {
        // Same paging scheme again; all pages' type ids end up in the first page's list.
        var pagedList = await ExecutePagedGetRequest<List<int>>($"{EsiEndpoint}/universe/types/?page=1");
        var result = pagedList.item;
        for (var i = 2; i <= pagedList.pages; i++)
        {
            var longs = await ExecuteGetRequest<List<int>>($"{EsiEndpoint}/universe/types/?page={i}");
            result.AddRange(longs);
        }
        return result;
    }

    public static Task<ItemType> GetItemType(int typeId)
    {
        return ExecuteGetRequest<ItemType>($"{EsiEndpoint}/universe/types/{typeId}/");
    }
    
    public static ValueTask<Dictionary<string, Unit>> GetUnits()
    {
        return JsonSerializer.DeserializeAsync<Dictionary<string, Unit>>(File.OpenRead(UnitJsonFile));
    }

    /// <summary>
    /// Adds a bearer header only when a token is given, then delegates to ExecuteRequest.
    /// </summary>
    private static Task<T> ExecuteGetRequest<T>(string uri, string accessToken = null)
    {
        var esiRequest = (HttpWebRequest)WebRequest.Create(uri);
        esiRequest.Method = "GET";
        if (accessToken != null)
            esiRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
        return ExecuteRequest<T>(esiRequest);
    }

    private static async Task<T> ExecuteRequest<T>(HttpWebRequest esiRequest)
    {
        var result = default(T); 
        try
        {
            // A non-success status surfaces as a WebException from GetResponseAsync, handled by
            // the catch below.
            var content =await esiRequest.GetResponseAsync();
            result = await JsonSerializer.DeserializeAsync<T>(content.GetResponseStream());
        }
        catch (WebException we)
        {
            // ProtocolError means the server answered, so its status and body are read into a new
            // exception; other failures, such as name resolution errors, rethrow unchanged.
            if (we.Status == WebExceptionStatus.ProtocolError)
            {
                var raw = we.Response;
                if (raw is HttpWebResponse response)
                {
                    using(var reader = new StreamReader(response.GetResponseStream()))
                    {
                        var errorRaw = await reader.ReadToEndAsync();
                        // Thrown inside the using, so the reader and response stream are disposed
                        // as it propagates.
                        throw new Exception($"ESI error. HTTP {response.StatusCode}. {errorRaw}.");
                    }
                }
            }
            throw;
        }
        catch (Exception)
        {
            throw;
        }
        return result;
    }

    private static async Task<PagedResult<T>> ExecutePagedGetRequest<T>(string uri, string accessToken = null)
    {
        var esiRequest = (HttpWebRequest)WebRequest.Create(uri);
        esiRequest.Method = "GET";
        if (accessToken != null)
            esiRequest.Headers.Add(HttpRequestHeader.Authorization, "Bearer " + accessToken);
        // PagedResult is a struct, so default gives pages 0 and a default item.
        var result = default(PagedResult<T>);
        try
        {
            var content =await esiRequest.GetResponseAsync();
            // The x-pages header must be present and numeric; otherwise int.Parse throws, and that
            // exception escapes unchanged because it is not a WebException.
            var pages = content.Headers["x-pages"];
            result.pages = int.Parse(pages);
            // Body is read from the same response after the header has been parsed.
            var t = await JsonSerializer.DeserializeAsync<T>(content.GetResponseStream());
            result.item = t;
        }
        catch (WebException we)
        {
            if (we.Status == WebExceptionStatus.ProtocolError)
            {
                var raw = we.Response;
                if (raw is HttpWebResponse response)
                {
                    using(var reader = new StreamReader(response.GetResponseStream()))
                    {
                        var errorRaw = await reader.ReadToEndAsync();
                        throw new Exception($"ESI error. HTTP {response.StatusCode}. {errorRaw}.");
                    }
                }
            }
            throw;
        }
        catch (Exception)
        {
            throw;
        }
        return result;
    }


    #region Helpers

    /// <summary>
    /// Pairs one decoded page with the total page count from x-pages.
    /// </summary>
    private struct PagedResult<T>
    {
        public int pages;
        public T item;
    }
    
    private static byte[] Sha256Ascii(string text)
    {
        var bytes = System.Text.Encoding.ASCII.GetBytes(text);
        // The hasher is disposed once the hash is computed.
        using (var sha256 = new System.Security.Cryptography.SHA256Managed())
        {
            return sha256.ComputeHash(bytes);
        }
    }

    private static string GenerateRandomDataBase64url(uint length)
    {
        // Cryptographic RNG; 32 bytes give 43 base64url characters once padding is stripped.
        var rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
        var bytes = new byte[length];
        rng.GetBytes(bytes);
        return Base64UrlEncodeNoPadding(bytes);
    }

    private static string Base64UrlEncodeNoPadding(byte[] buffer)
    {
        // Example: base64 'ab+/cd==' becomes 'ab-_cd' after the replacements and padding removal
        // below.
        var base64 = Convert.ToBase64String(buffer);

        // Converts base64 to base64url.
        base64 = base64.Replace("+", "-");
        base64 = base64.Replace("/", "_");
        // Strips padding.
        base64 = base64.Replace("=", "");

        return base64;
    }

    #endregion
}
