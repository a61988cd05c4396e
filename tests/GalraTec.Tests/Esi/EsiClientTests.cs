/*
 * Runs EsiSharp's EsiClient against an EsiTestServer on loopback, whose handler lambda answers
 * every request a test makes. NewClient writes static EsiEndpoints settings, so ESI and SSO calls
 * both reach the same server. The tests cover paging by the X-Pages header, turning a 403 into
 * EsiForbiddenException, form-encoding of a refresh token, and a PKCE login whose JWTs are signed
 * by a fresh RSA key that is published through EsiEndpoints.SsoSigningKey.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using EsiSharp;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Xunit;

namespace GalraTec.Tests.Esi;

/// <summary>
/// EsiSharp against a local server: the base URLs and the SSO signing key are pointed at it.
/// </summary>
public class EsiClientTests
{
    private static EsiClient NewClient(string baseUrl, AuthHandler authHandler = null)
    {
        // These are static, so the most recently created client decides where every client sends
        // its requests.
        EsiEndpoints.EsiBaseUrl = baseUrl;
        EsiEndpoints.SsoBaseUrl = baseUrl;
        EsiClient.LicenseException = null;
        return new EsiClient("client-1", "http://localhost/callback", authHandler);
    }

    [Fact]
    public async Task RegionOrdersAreReadAcrossPages()
    {
        // Starts as null: string += null-safe concatenation treats it as empty, so three requests
        // give "allallall".
        string orderTypes = null;
        using var server = new EsiTestServer((request, body, response) =>
        {
            orderTypes += request.QueryString["order_type"];
            int page = int.Parse(request.QueryString["page"]);
            // Every page reports 3 pages, so the loop below asks for pages 2 and 3 after page 1.
            response.AddHeader("X-Pages", "3");
            response.AddHeader("Expires", "Mon, 01 Jan 2024 12:05:00 GMT");
            // order_id echoes the page number, so the assertion of 1, 2, 3 also proves the pages
            // were appended in order; range "region" on page 1 and "5" afterwards exercises two
            // enum mappings.
            return (200, $"[{{\"order_id\":{page},\"type_id\":34,\"location_id\":60003760,\"is_buy_order\":true,\"issued\":\"2024-01-01T10:00:00Z\",\"duration\":90,\"range\":\"{(page == 1 ? "region" : "5")}\",\"price\":4.5,\"min_volume\":1,\"volume_total\":100,\"volume_remain\":40}}]");
        });
        var esi = NewClient(server.BaseUrl);

        // As the sync reads it: page 1, then pages 2..Pages.
        var response = await esi.Market.GetRegionTypeOrders(10000002, 34, OrderType.All, 1);
        var orders = response.Data;
        // The page count comes only from the first response.
        for (int page = 2; page <= response.Pages; page++)
            orders.AddRange((await esi.Market.GetRegionTypeOrders(10000002, 34, OrderType.All, page)).Data);

        Assert.Equal(new long[] { 1, 2, 3 }, orders.ConvertAll(o => o.OrderId));
        Assert.Equal("allallall", orderTypes);
        Assert.Equal(RangeEnum.Region, orders[0].Range);
        Assert.Equal(RangeEnum.Jumps5, orders[1].Range);
        // Expires is taken from the header and compared in UTC: 12:05 GMT becomes 12:05 UTC.
        Assert.Equal(new DateTime(2024, 1, 1, 12, 5, 0, DateTimeKind.Utc), response.Expires.UtcDateTime);
    }

    [Fact]
    public async Task ForbiddenAnswerBecomesEsiForbiddenException()
    {
        // Every request gets this 403; sso_status must surface as ForbiddenError.SsoStatus and
        // error as the message.
        using var server = new EsiTestServer((request, body, response) =>
            (403, "{\"error\":\"Character does not have required role(s)\",\"sso_status\":3}"));
        var esi = NewClient(server.BaseUrl);

        var ex = await Assert.ThrowsAsync<EsiForbiddenException>(() => esi.Wallet.GetCorporationWallets(98000001, "token"));

        Assert.Equal(HttpStatusCode.Forbidden, ex.StatusCode);
        Assert.Equal("Character does not have required role(s)", ex.Message);
        Assert.Equal(3, ex.ForbiddenError.SsoStatus);
    }

    [Fact]
    public async Task RefreshTokenWithPlusSlashAndEqualsReachesSsoUnchanged()
    {
        // ParseQueryString decodes the form body, where a literal '+' would read as a space; the
        // token matches only if the client percent-encoded '+', '/' and '=', and otherwise the
        // server answers 400.
        using var server = new EsiTestServer((request, body, response) =>
            HttpUtility.ParseQueryString(body)["refresh_token"] == "ab+cd/ef=="
                ? (200, "{\"access_token\":\"access-1\",\"expires_in\":1199,\"token_type\":\"Bearer\",\"refresh_token\":\"ab+cd/ef==\"}")
                : (400, "{\"error\":\"invalid_grant\",\"error_description\":\"Invalid refresh token\"}"));
        var esi = NewClient(server.BaseUrl);

        SsoToken token = await esi.SSO.RefreshTokenAsync("ab+cd/ef==", 90000001, "First");

        Assert.Equal("access-1", token.access_token);
    }

    [Fact]
    public async Task SsoLoginWithPkceAndRefreshGiveVerifiedTokens()
    {
        using RSA rsa = RSA.Create(2048);
        RSAParameters p = rsa.ExportParameters(false);
        // The public modulus and exponent are base64url-encoded into a JWK whose kid matches the
        // KeyId below, so the client can verify tokens signed by this key.
        EsiEndpoints.SsoSigningKey = $"{{\"alg\":\"RS256\",\"e\":\"{Base64UrlEncoder.Encode(p.Exponent)}\",\"kid\":\"JWT-Signature-Key\",\"kty\":\"RSA\",\"n\":\"{Base64UrlEncoder.Encode(p.Modulus)}\",\"use\":\"sig\"}}";
        var signing = new SigningCredentials(new RsaSecurityKey(rsa) { KeyId = "JWT-Signature-Key" }, SecurityAlgorithms.RsaSha256);
        // Each token carries the subject holding character 90000001 and the given name, so login
        // and refresh can be told apart by name.
        string Jwt(string name) => new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
        {
            Issuer = "login.eveonline.com",
            Audience = "EVE Online",
            Expires = DateTime.UtcNow.AddMinutes(20),
            SigningCredentials = signing,
            Claims = new Dictionary<string, object> { ["sub"] = "CHARACTER:EVE:90000001", ["name"] = name, ["owner"] = "hash-1", ["scp"] = new[] { "publicData", "esi-assets.read_assets.v1" } }
        });

        // Filled by the browser handler during authorize and read by the server on the code
        // exchange, so the authorize step must run first.
        string challenge = null;
        var grants = new List<string>();
        using var server = new EsiTestServer((request, body, response) =>
        {
            var form = HttpUtility.ParseQueryString(body);
            grants.Add(form["grant_type"]);
            if (form["grant_type"] == "authorization_code")
            {
                // PKCE: the verifier sent now must hash to the challenge sent to authorize.
                if (form["code"] != "code-1" || form["code_verifier"].GetSha256Hash().ToBase64UrlEncoding() != challenge)
                    return (400, "{\"error\":\"invalid_grant\",\"error_description\":\"bad code\"}");
                return (200, $"{{\"access_token\":\"{Jwt("First")}\",\"expires_in\":1199,\"token_type\":\"Bearer\",\"refresh_token\":\"refresh-1\"}}");
            }
            // Any grant other than authorization_code is treated as a refresh and must present
            // refresh-1.
            if (form["refresh_token"] != "refresh-1")
                return (400, "{\"error\":\"invalid_grant\",\"error_description\":\"Invalid refresh token\"}");
            return (200, $"{{\"access_token\":\"{Jwt("Second")}\",\"expires_in\":1199,\"token_type\":\"Bearer\",\"refresh_token\":\"refresh-2\"}}");
        });
        // The handler plays the browser: SSO sends it back to the callback with code and state.
        var esi = NewClient(server.BaseUrl, (authUrl, callbackUrl) =>
        {
            Assert.StartsWith(server.BaseUrl + "v2/oauth/authorize/", authUrl);
            // The query's state is returned unchanged in the callback, along with the fixed code
            // the server expects.
            var query = HttpUtility.ParseQueryString(new Uri(authUrl).Query);
            challenge = query["code_challenge"];
            return Task.FromResult($"{callbackUrl}?code=code-1&state={query["state"]}");
        });

        SsoTokenData login = await esi.SSO.FullUserLoginAsync("publicData esi-assets.read_assets.v1");
        // The refresh response goes through VerifyToken, so its JWT must also verify against the
        // published key.
        SsoTokenData refreshed = esi.SSO.VerifyToken(await esi.SSO.RefreshTokenAsync(login.RefreshToken, login.CharacterID, login.CharacterName));
        // An unknown refresh token draws the server's 400 invalid_grant, which must become
        // SsoErrorException.
        var ex = await Assert.ThrowsAsync<SsoErrorException>(() => esi.SSO.RefreshTokenAsync("stale", login.CharacterID, login.CharacterName));

        Assert.Equal(90000001, login.CharacterID);
        Assert.Equal("First", login.CharacterName);
        Assert.Equal(new[] { "publicData", "esi-assets.read_assets.v1" }, login.Scopes);
        Assert.Equal("Second", refreshed.CharacterName);
        Assert.Equal("refresh-2", refreshed.RefreshToken);
        Assert.Equal("invalid_grant", ex.Error.Error);
        Assert.Equal("Invalid refresh token", ex.Description);
        // The failed refresh is still recorded: one code exchange, then two refresh grants.
        Assert.Equal(new[] { "authorization_code", "refresh_token", "refresh_token" }, grants);
    }
}
