// Stand-in for GalraTec's account, licence and update server. It refuses every sign-in, token,
// licence, account and store call with 401 and an error body {"errorCode","message"}, and answers
// the public update catalogue from data/account/updateinfo.json, whose "{server}" stands for this
// server's base URL. The SDE download it names is a zip of the YAML static data, made at start.
// It also stands for the station-trade statistics packages: a Drive-style file list of the CSV files
// in data/account/stationtrades, each served as a zip holding that file. Their dates, in the names
// and in the rows, are moved as the ESI data's are.
using System.IO.Compression;
using System.Text.RegularExpressions;

namespace EveServer;

public sealed class Account
{
    private const string SdeZipPath = "/files/sde.zip";
    private const string StationTradesPath = "/files/stationtrades";
    private static readonly Regex Date = new(@"\d{4}-\d{2}-\d{2}");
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
        if ((path == StationTradesPath || path.StartsWith(StationTradesPath + "/")) && x.Method == "GET")
            return StationTrades(x, path.Substring(StationTradesPath.Length).TrimStart('/'));
        if (path.StartsWith("/auth/") || path.StartsWith("/app/api/"))
        {
            x.Json(401, "{\"errorCode\":401,\"message\":\"Refused: this server grants no account, licence or subscription.\"}");
            return true;
        }
        return false;
    }

    /// <summary>
    /// The list names each package "<file>.zip" under the id "<file>"; the id answers with the zip.
    /// </summary>
    private bool StationTrades(Exchange x, string id)
    {
        string dir = Path.Combine(_accountDir, "stationtrades");
        var files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.csv").OrderBy(f => f).ToList() : new List<string>();
        string Moved(string text) => Date.Replace(text, m => Esi.MoveDate(m.Value));
        if (id.Length == 0)
        {
            var entries = files.Select(f => Moved(Path.GetFileNameWithoutExtension(f))).Select(n =>
                $"{{\"kind\":\"drive#file\",\"mimeType\":\"application/zip\",\"id\":\"{n}\",\"name\":\"{n}.zip\"}}");
            x.Json(200, "{\"kind\":\"drive#fileList\",\"incompleteSearch\":false,\"files\":[" + string.Join(",", entries) + "]}");
            return true;
        }
        string file = files.FirstOrDefault(f => Moved(Path.GetFileNameWithoutExtension(f)) == id);
        if (file == null)
            return false;
        using var zip = new MemoryStream();
        using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (var writer = new StreamWriter(archive.CreateEntry(Moved(Path.GetFileName(file))).Open()))
            writer.Write(Moved(File.ReadAllText(file)));
        x.Send(200, "application/zip", zip.ToArray());
        return true;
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
