using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace EsiSharp;

/// <summary>
/// Image URIs are absolute, under EsiEndpoints.ImageBaseUrl, so the client's base address is ignored. Every method returns false on
/// any failure: network error, non-success status, or a file that can't be written. The one
/// exception is LicenseException, which is thrown.
/// </summary>
sealed class ImageApi : ApiBase
{
    internal ImageApi(HttpClient http, IEsiLogger logger) : base(http, logger) { }

    /// <summary>
    /// Gets a portrait for a character.
    /// </summary>
    /// <param name="characterId">An EVE character ID</param>
    /// <param name="profilePath">The path to save the image to.</param>
    public async Task<bool> GetPortrait(int characterId, string profilePath)
    {
        // The license check sits outside the try, so it reaches the caller instead of being
        // swallowed into false.
        if(EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        string uri = $"{EsiEndpoints.ImageBaseUrl}characters/{characterId}/portrait?size=128";
        try
        {
            using HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            // Throws on a non-success status before the file is created, so a failed download
            // leaves no empty file behind.
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync(), stream = File.Create(profilePath);
            // The body is streamed straight to disk, because ResponseHeadersRead returns before
            // the body is buffered. File.Create overwrites any existing file at the path.
            await contentStream.CopyToAsync(stream);
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Gets an icon for an inventory type.
    /// </summary>
    /// <param name="typeId">An EVE inventory type ID</param>
    /// <param name="filePath">The path to save the image to.</param>
    public async Task<bool> GetTypeIcon(int typeId, string filePath)
    {
        if(EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        string uri = $"{EsiEndpoints.ImageBaseUrl}types/{typeId}/icon/?size=64";
        try
        {
            using HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync(), stream = File.Create(filePath);
            await contentStream.CopyToAsync(stream);
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Gets the relic icon for an inventory type.
    /// </summary>
    /// <param name="typeId">An EVE inventory type ID</param>
    /// <param name="filePath">The path to save the image to.</param>
    public async Task<bool> GetRelicIcon(int typeId, string filePath)
    {
        if(EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        string uri = $"{EsiEndpoints.ImageBaseUrl}types/{typeId}/relic/?size=64";
        try
        {
            using HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync(), stream = File.Create(filePath);
            await contentStream.CopyToAsync(stream);
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Gets the BP and BPC icons of a given blueprint type.
    /// </summary>
    /// <param name="typeId">An EVE inventory type ID</param>
    /// <param name="bpFile">The path to save the blueprint image to.</param>
    /// <param name="bpcFile">The path to save the blueprint copy image to.</param>
    public async Task<bool> GetBlueprintIcons(int typeId, string bpFile, string bpcFile)
    {
        if(EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        try
        {
            // The blueprint image is saved before the copy image is requested. If the second
            // download fails, bpFile stays written while the method returns false.
            string uri = $"{EsiEndpoints.ImageBaseUrl}types/{typeId}/bp/?size=64";
            using (HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                using Stream contentStream = await response.Content.ReadAsStreamAsync(), stream = File.Create(bpFile);
                await contentStream.CopyToAsync(stream);
            }
            uri = $"{EsiEndpoints.ImageBaseUrl}types/{typeId}/bpc/?size=64";
            using (HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                using Stream contentStream = await response.Content.ReadAsStreamAsync(), stream = File.Create(bpcFile);
                await contentStream.CopyToAsync(stream);
            }
            return true;
        }
        catch { return false; }
    }

    /// <summary>
    /// Gets a logo for a corporation.
    /// </summary>
    /// <param name="corporationId">An EVE corporation ID</param>
    /// <param name="filePath">The path to save the image to.</param>
    public async Task<bool> GetCorporationLogo(int corporationId, string filePath)
    {
        if(EsiClient.LicenseException != null)
            throw EsiClient.LicenseException;
        string uri = $"{EsiEndpoints.ImageBaseUrl}corporations/{corporationId}/logo?size=128";
        try
        {
            using HttpResponseMessage response = await _http.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            using Stream contentStream = await response.Content.ReadAsStreamAsync();
            // Only the logo download creates missing folders. The other methods return false when
            // the target folder does not exist.
            string directory = Path.GetDirectoryName(filePath);
            if(!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            using Stream stream = File.Create(filePath);
            await contentStream.CopyToAsync(stream);
            return true;
        }
        catch { return false; }
    }
}
