/*
 * Describes the JSON shape of update metadata: a stable and a test revision, each giving a version
 * and a download URL for the app package and for the sde package. Any property absent from the
 * JSON stays null.
 */
using System.Text.Json.Serialization;

namespace GalraTec.Core;

class NewAppUpdateInfo
{
    [JsonPropertyName("latestStable")]
    public AppUpdateRevision? LatestStable { get; set; }

    [JsonPropertyName("latestTest")]
    public AppUpdateRevision? LatestTest { get; set; }

    public class AppUpdateRevision
    {
        [JsonPropertyName("app")]
        public PackageUpdateInfo? App { get; set; }

        [JsonPropertyName("sde")]
        public PackageUpdateInfo? Sde { get; set; }
    }
}

class PackageUpdateInfo
{
    [JsonPropertyName("version")]
    public string? Version { get; set; }

    [JsonPropertyName("downloadUrl")]
    public string? DownloadUrl { get; set; }
}
