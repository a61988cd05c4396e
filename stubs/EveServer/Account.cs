// Stand-in for GalraTec's account, licence and update server. It refuses every sign-in, token,
// licence, account and store call with 401 and an error body {"errorCode","message"}, and answers
// the public update catalogue from data/account/updateinfo.json, whose "{server}" stands for this
// server's base URL. The SDE download it names is a zip of the YAML static data, made at start.
using System.IO.Compression;

namespace EveServer;

public sealed class Account
{
    private const string SdeZipPath = "/files/sde.zip";
    private readonly string _accountDir;
    private readonly string _baseUrl;
    private readonly byte[] _sdeZip;

    public Account(string accountDir, string sdeDir, string baseUrl)
    {
        _accountDir = accountDir;
        _baseUrl = baseUrl;
        if (Directory.Exists(sdeDir))
            _sdeZip = ZipFolder(sdeDir);
        else
            Console.Error.WriteLine($"No static data at {sdeDir}: {SdeZipPath} is not served.");
    }

    public bool Handle(Exchange x)
    {
        string path = x.Path.TrimEnd('/');
        if (path == "/app/api/updateinfo" && x.Method == "GET")
        {
            x.Json(200, File.ReadAllText(Path.Combine(_accountDir, "updateinfo.json")).Replace("{server}", _baseUrl));
            return true;
        }
        if (path == SdeZipPath && x.Method == "GET" && _sdeZip != null)
        {
            x.Send(200, "application/zip", _sdeZip);
            return true;
        }
        if (path.StartsWith("/auth/") || path.StartsWith("/app/api/"))
        {
            x.Json(401, "{\"errorCode\":401,\"message\":\"Refused: this server grants no account, licence or subscription.\"}");
            return true;
        }
        return false;
    }

    /// <summary>
    /// The YAML files sit at the top of the zip, as the setup wizard unzips them into its sde folder.
    /// </summary>
    private static byte[] ZipFolder(string dir)
    {
        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        {
            foreach (string file in Directory.GetFiles(dir, "*.yaml").OrderBy(f => f))
                archive.CreateEntryFromFile(file, Path.GetFileName(file));
        }
        return zip.ToArray();
    }
}
