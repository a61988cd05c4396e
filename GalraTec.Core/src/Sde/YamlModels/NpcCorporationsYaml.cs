/*
 * Holds NPC corporation records in two layouts whose fields match one for one in name and type.
 * The only difference is that NpcCorporationYaml uses descriptionID and nameID, while
 * NpcCorporationYaml_New uses description and name. Links to other records are kept as IDs and
 * int-keyed dictionaries, and divisions map to NpcCorpDivision entries giving number, leader and
 * size. Scalar fields are non-nullable, so absent values read as 0 or false, while optional links
 * are nullable ints.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents an NPC corporation definition from a npcCorporations.yaml file.
/// </summary>
internal class NpcCorporationYaml
{
    public int ceoID { get; set; }
    public bool deleted { get; set; }
    public LanguageTextYaml? descriptionID { get; set; }
    public string? extent { get; set; }
    public bool hasPlayerPersonnelManager { get; set; }
    public int initialPrice { get; set; }
    public int memberLimit { get; set; }
    public double minSecurity { get; set; }
    public double minimumJoinStanding { get; set; }
    public LanguageTextYaml? nameID { get; set; }
    /// <summary>
    /// long, so share counts above the int limit of 2,147,483,647 still fit; shares uses the same
    /// width.
    /// </summary>
    public long publicShares { get; set; }
    public bool sendCharTerminationMessage { get; set; }
    public long shares { get; set; }
    public string? size { get; set; }
    public int stationID { get; set; }
    public float taxRate { get; set; }
    public string? tickerName { get; set; }
    public bool uniqueName { get; set; }
    public List<int>? allowedMemberRaces { get; set; }
    /// <summary>
    /// Keyed by int ID, so each key holds exactly one value; null means no entries at all, which is
    /// distinct from an empty map.
    /// </summary>
    public Dictionary<int, double>? corporationTrades { get; set; }
    /// <summary>
    /// Keyed by int, while each NpcCorpDivision also carries its own divisionNumber; nothing here
    /// ties the key to that number.
    /// </summary>
    public Dictionary<int, NpcCorpDivision>? divisions { get; set; }
    public int? factionID { get; set; }
    public int? enemyID { get; set; }
    public int? friendID { get; set; }
    public int? iconID { get; set; }
    public Dictionary<int, int>? investors { get; set; }
    public List<int>? lpOfferTables { get; set; }
    public int? mainActivityID { get; set; }
    public int? secondaryActivityID { get; set; }
    public int? raceID { get; set; }
    public double? sizeFactor { get; set; }
    public int? solarSystemID { get; set; }
    public string? url { get; set; }
    /// <summary>
    /// float values, so they have lower precision than the double values used in corporationTrades.
    /// </summary>
    public Dictionary<int, float>? exchangeRates { get; set; }
}

internal class NpcCorporationYaml_New
{
    public int ceoID { get; set; }
    public bool deleted { get; set; }
    public LanguageTextYaml? description { get; set; }
    public string? extent { get; set; }
    public bool hasPlayerPersonnelManager { get; set; }
    public int initialPrice { get; set; }
    public int memberLimit { get; set; }
    public double minSecurity { get; set; }
    public double minimumJoinStanding { get; set; }
    public LanguageTextYaml? name { get; set; }
    public long publicShares { get; set; }
    public bool sendCharTerminationMessage { get; set; }
    public long shares { get; set; }
    public string? size { get; set; }
    public int stationID { get; set; }
    public float taxRate { get; set; }
    public string? tickerName { get; set; }
    public bool uniqueName { get; set; }
    public List<int>? allowedMemberRaces { get; set; }
    /// <summary>
    /// Same int-to-double shape as in NpcCorporationYaml, so both layouts can be read the same way.
    /// </summary>
    public Dictionary<int, double>? corporationTrades { get; set; }
    public Dictionary<int, NpcCorpDivision>? divisions { get; set; }
    public int? factionID { get; set; }
    public int? enemyID { get; set; }
    public int? friendID { get; set; }
    public int? iconID { get; set; }
    public Dictionary<int, int>? investors { get; set; }
    public List<int>? lpOfferTables { get; set; }
    public int? mainActivityID { get; set; }
    public int? secondaryActivityID { get; set; }
    public int? raceID { get; set; }
    public double? sizeFactor { get; set; }
    public int? solarSystemID { get; set; }
    public string? url { get; set; }
    public Dictionary<int, float>? exchangeRates { get; set; }
}

/// <summary>
/// Shared by both corporation layouts through their divisions dictionaries; all three values are
/// non-nullable ints.
/// </summary>
internal class NpcCorpDivision
{
    public int divisionNumber { get; set; }
    public int leaderID { get; set; }
    public int size { get; set; }
}
