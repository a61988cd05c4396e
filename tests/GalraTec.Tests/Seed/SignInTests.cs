/*
 * Signs a character in through EsiClient's SSO against a local StandIn server, then refreshes its
 * token twice: narrowed to publicData, which is granted, and asking for a scope the login never
 * held, which is refused with invalid_scope.
 */
using System.Net.Http;
using System.Threading.Tasks;
using EsiSharp;
using Xunit;

namespace GalraTec.Tests.Seed;

/// <summary>
/// A character signs in through EsiSharp's SSO classes against the stand-in SSO.
/// </summary>
public class SignInTests
{
    [Fact]
    public async Task CharacterSignsInWithPkceAndRefreshesWithinItsScopes()
    {
        using var server = StandIn.Start();
        // The SSO endpoint and signing key are static, so they are pointed at this server for its
        // tokens to verify.
        EsiEndpoints.SsoBaseUrl = server.BaseUrl;
        EsiEndpoints.SsoSigningKey = server.SigningKey;
        EsiClient.LicenseException = null;
        using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        // The browser step: the authorize answer redirects to the callback with code and state.
        var esi = new EsiClient("client-1", "http://localhost:8635/callback",
            async (authUrl, callbackUrl) => (await browser.GetAsync(authUrl)).Headers.Location.ToString());

        SsoTokenData login = await esi.SSO.FullUserLoginAsync("publicData esi-wallet.read_character_wallet.v1");
        // VerifyToken reads the scopes from the refreshed token, which hold only the requested
        // subset.
        SsoTokenData publicOnly = esi.SSO.VerifyToken(await esi.SSO.RefreshTokenAsync(login.RefreshToken, login.CharacterID, login.CharacterName, "publicData"));
        // esi-assets.read_assets.v1 was not part of the login's scopes, so the refresh throws.
        var missing = await Assert.ThrowsAsync<SsoErrorException>(() => esi.SSO.RefreshTokenAsync(login.RefreshToken, login.CharacterID, login.CharacterName, "esi-assets.read_assets.v1"));

        Assert.Equal(2118000001, login.CharacterID);
        Assert.Equal("Tavi Ostrava", login.CharacterName);
        Assert.Equal(new[] { "publicData", "esi-wallet.read_character_wallet.v1" }, login.Scopes);
        Assert.Equal(new[] { "publicData" }, publicOnly.Scopes);
        Assert.Equal("invalid_scope", missing.Error.Error);
    }
}
