// Stand-in for the ESI web API. A route answers from the JSON file at the same path under data/esi
// (the version segment dropped): GET /v6/characters/90000001/wallet/journal/?page=2 reads
// data/esi/characters/90000001/wallet/journal.json. Arrays are filtered by the query (type_id,
// order_type, include_completed, from_id) and paged when a page is asked for (X-Pages). Every answer
// carries Last-Modified, Expires, ETag and the error-limit headers. The data are written as of
// DataDate; their dates, and the files' times as Last-Modified (at most now), are moved by the days
// since then, so they stay current.
// A region's market orders, market history and public contracts with no file answer an empty list
// when the region is one of data/esi/universe/regions.json, else 404. universe/names answers 404
// when it is sent an id it doesn't know.
// route/{from}/{to} is found over the jumps in data/esi/route.json, characters/{id}/search over
// data/esi/universe/names.json.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace EveServer;

public sealed class Esi
{
    private const int PageSize = 25;
    private const int CacheSeconds = 300;
    private static readonly DateTime DataDate = new(2026, 12, 13);
    private static readonly Regex IsoDate = new(@"""(\d{4}-\d{2}-\d{2})(T\d{2}:\d{2}:\d{2}Z)?""");
    private static readonly Regex RouteRoute = new(@"^route/(\d+)/(\d+)$");
    private static readonly Regex SearchRoute = new(@"^characters/\d+/search$");
    private static readonly Regex RegionListRoute = new(@"^(contracts/public/(?<region>\d+)|markets/(?<region>\d+)/(orders|history))$");
    private static readonly Regex Versioned = new(@"^/(v\d+|latest)/(.+?)/?$");
    // Sub-resources of a character or corporation are private (need a token) except these.
    private static readonly Regex PublicRoute = new(@"^(characters|corporations)/\d+(/(corporationhistory|alliancehistory|portrait|icons))?$");
    private static readonly Regex PrivateRoute = new(@"^((characters|corporations)/\d+/.+|fleets/.+|markets/structures/.+|universe/structures/.+|ui/.+)$");

    private readonly string _dir;
    private readonly Sso _sso;

    public Esi(string esiDir, Sso sso)
    {
        _dir = esiDir;
        _sso = sso;
    }

    public bool Handle(Exchange x)
    {
        Match m = Versioned.Match(x.Path);
        if (!m.Success)
            return false;
        string route = m.Groups[2].Value;

        if (x.BearerToken != null)
        {
            if (_sso.ReadAccessToken(x.BearerToken) == null)
            {
                x.Json(401, "{\"error\":\"authentication failure: token is invalid or expired\"}");
                return true;
            }
        }
        else if (PrivateRoute.IsMatch(route) && !PublicRoute.IsMatch(route))
        {
            x.Json(401, "{\"error\":\"authentication required\"}");
            return true;
        }

        if (x.Method == "POST")
        {
            Post(x, route);
            return true;
        }

        string file = FileOf(route);
        JsonNode node;
        if (x.Method != "GET")
            node = null;
        else if (RouteRoute.Match(route) is { Success: true } r)
            node = Route(long.Parse(r.Groups[1].Value), long.Parse(r.Groups[2].Value));
        else if (SearchRoute.IsMatch(route))
            node = Search(x.Query["categories"] ?? "", x.Query["search"] ?? "", x.Query["strict"] == "true");
        else
            node = Read(route) ?? (RegionListRoute.Match(route) is { Success: true } l && Read("universe/regions").AsArray().Any(r => r.ToString() == l.Groups["region"].Value) ? new JsonArray() : null);
        if (node == null)
        {
            x.Json(404, "{\"error\":\"Not found\"}");
            return true;
        }
        // A market history file holds one list per type id.
        if (node is JsonObject byType && route.EndsWith("/history") && x.Query["type_id"] != null)
            node = byType[x.Query["type_id"]]?.DeepClone() ?? new JsonArray();

        int pages = 0;
        if (node is JsonArray items)
        {
            items = Filter(items, x.Query);
            if (x.Query["page"] != null)
            {
                int page = int.TryParse(x.Query["page"], out int p) ? p : 0;
                pages = Math.Max(1, (items.Count + PageSize - 1) / PageSize);
                if (page < 1 || page > pages)
                {
                    x.Json(404, "{\"error\":\"Requested page does not exist!\"}");
                    return true;
                }
                items = new JsonArray(items.Skip((page - 1) * PageSize).Take(PageSize).Select(i => i?.DeepClone()).ToArray());
            }
            node = items;
        }

        string body = node.ToJsonString();
        var headers = x.Response.Headers;
        DateTime modified = File.Exists(file) ? File.GetLastWriteTimeUtc(file).AddDays((DateTime.UtcNow.Date - DataDate).Days) : DateTime.UtcNow;
        headers["Last-Modified"] = (modified < DateTime.UtcNow ? modified : DateTime.UtcNow).ToString("R");
        headers["Expires"] = DateTime.UtcNow.AddSeconds(CacheSeconds).ToString("R");
        headers["Cache-Control"] = $"public, max-age={CacheSeconds}";
        headers["ETag"] = "\"" + Hex(body) + "\"";
        if (pages > 0)
            headers["X-Pages"] = pages.ToString();
        headers["X-ESI-Error-Limit-Remain"] = "100";
        headers["X-ESI-Error-Limit-Reset"] = "60";
        headers["X-ESI-Request-ID"] = Guid.NewGuid().ToString();
        x.Json(200, body);
        return true;
    }

    private static JsonArray Filter(JsonArray items, System.Collections.Specialized.NameValueCollection query)
    {
        IEnumerable<JsonNode> result = items;
        if (int.TryParse(query["type_id"], out int typeId))
            result = result.Where(i => i["type_id"] == null || (int)i["type_id"] == typeId);
        string orderType = query["order_type"]?.ToLowerInvariant();
        if (orderType == "buy" || orderType == "sell")
            result = result.Where(i => ((bool?)i["is_buy_order"] ?? false) == (orderType == "buy"));
        if (string.Equals(query["include_completed"], "false", StringComparison.OrdinalIgnoreCase))
            result = result.Where(i => (string)i["status"] is "active" or "paused" or "ready");
        if (long.TryParse(query["from_id"], out long fromId))
            result = result.Where(i => (long)i["transaction_id"] < fromId);
        return new JsonArray(result.Select(i => i?.DeepClone()).ToArray());
    }

    private string FileOf(string route) => Path.Combine(_dir, route.Replace('/', Path.DirectorySeparatorChar) + ".json");

    /// <summary>
    /// The file of a route, its dates moved to today; null when there is none.
    /// </summary>
    private JsonNode Read(string route)
    {
        string file = FileOf(route);
        if (!File.Exists(file))
            return null;
        string text = IsoDate.Replace(File.ReadAllText(file), m => "\"" + MoveDate(m.Groups[1].Value) + m.Groups[2].Value + "\"");
        return JsonNode.Parse(text);
    }

    /// <summary>
    /// A yyyy-MM-dd date of the data moved by the days since DataDate.
    /// </summary>
    internal static string MoveDate(string date) =>
        DateTime.ParseExact(date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture).AddDays((DateTime.UtcNow.Date - DataDate).Days).ToString("yyyy-MM-dd");

    /// <summary>
    /// The fewest jumps from one system to another (both ends included), or null when there is no way.
    /// </summary>
    private JsonNode Route(long from, long to)
    {
        var jumps = Read("route").AsObject();
        var previous = new Dictionary<long, long> { [from] = from };
        var queue = new Queue<long>(new[] { from });
        while (queue.Count > 0 && !previous.ContainsKey(to))
        {
            long system = queue.Dequeue();
            foreach (JsonNode next in jumps[system.ToString()]?.AsArray() ?? new JsonArray())
                if (!previous.ContainsKey((long)next))
                {
                    previous[(long)next] = system;
                    queue.Enqueue((long)next);
                }
        }
        if (!previous.ContainsKey(to))
            return null;
        var path = new List<long> { to };
        while (path[0] != from)
            path.Insert(0, previous[path[0]]);
        return new JsonArray(path.Select(id => (JsonNode)id).ToArray());
    }

    /// <summary>
    /// Ids of the names that hold the text (or equal it, when strict), by category.
    /// </summary>
    private JsonNode Search(string categories, string text, bool strict)
    {
        var result = new JsonObject();
        foreach (JsonNode entry in Read("universe/names").AsArray())
        {
            string category = (string)entry["category"], name = (string)entry["name"];
            bool match = strict ? name.Equals(text, StringComparison.OrdinalIgnoreCase) : name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            if (match && text.Length > 0 && categories.Split(',').Contains(category))
                ((JsonArray)(result[category] ??= new JsonArray())).Add((long)entry["id"]);
        }
        return result;
    }

    /// <summary>
    /// A POST sends ids (or, to universe/ids, names) and gets the entries of the route's file that
    /// have them; the UI routes (open a window in the game client) have nothing to do here and answer 204.
    /// </summary>
    private void Post(Exchange x, string route)
    {
        if (route.StartsWith("ui/"))
        {
            x.Send(204, null, null);
            return;
        }
        JsonArray body = JsonNode.Parse(x.Body)?.AsArray() ?? new JsonArray();
        if (route == "universe/ids")
        {
            var wanted = new HashSet<string>(body.Select(i => (string)i), StringComparer.OrdinalIgnoreCase);
            var result = new JsonObject();
            foreach (var group in Read("universe/names").AsArray().Where(n => wanted.Contains((string)n["name"])).GroupBy(n => (string)n["category"]))
            {
                string key = group.Key switch { "solar_system" => "systems", "inventory_type" => "inventory_types", _ => group.Key + "s" };
                result[key] = new JsonArray(group.Select(n => (JsonNode)new JsonObject { ["id"] = (long)n["id"], ["name"] = (string)n["name"] }).ToArray());
            }
            x.Json(200, result.ToJsonString());
            return;
        }
        if (Read(route) is not JsonArray entries)
        {
            x.Json(404, "{\"error\":\"Not found\"}");
            return;
        }
        var ids = new HashSet<long>(body.Select(i => (long)i));
        var found = entries.Where(n => ids.Contains((long)(n["id"] ?? n["item_id"]))).ToList();
        if (route == "universe/names" && found.Count < ids.Count)
        {
            x.Json(404, "{\"error\":\"Ensure all IDs are valid before resolving.\"}");
            return;
        }
        x.Json(200, new JsonArray(found.Select(n => n.DeepClone()).ToArray()).ToJsonString());
    }

    private static string Hex(string text)
    {
        using var sha = SHA1.Create();
        return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
    }
}
