using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// An inventory type with its dogma attributes and effects.
/// </summary>
public class ItemType
{
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; }
    [JsonPropertyName("group_id")]
    public int GroupId { get; set; }
    [JsonPropertyName("market_group_id")]
    public int? MarketGroupId { get; set; }
    [JsonPropertyName("published")]
    public bool Published { get; set; }
    [JsonPropertyName("graphic_id")]
    public int? GraphicId { get; set; }
    [JsonPropertyName("icon_id")]
    public int? IconId { get; set; }
    [JsonPropertyName("capacity")]
    public float? Capacity { get; set; }
    [JsonPropertyName("mass")]
    public float? Mass { get; set; }
    [JsonPropertyName("packaged_volume")]
    public float? PackagedVolume { get; set; }
    [JsonPropertyName("portion_size")]
    public int? PortionSize { get; set; }
    [JsonPropertyName("radius")]
    public float? Radius { get; set; }
    [JsonPropertyName("volume")]
    public float? Volume { get; set; }
    [JsonPropertyName("dogma_attributes")]
    public List<DogmaAttribute> DogmaAttributes { get; set; }
    [JsonPropertyName("dogma_effects")]
    public List<DogmaEffect> DogmaEffects { get; set; }
}

/// <summary>
/// Named after its JSON keys.
/// </summary>
public class DogmaAttribute
{
    public short attribute_id { get; set; }
    public float value { get; set; }
}

/// <summary>
/// Named after its JSON keys.
/// </summary>
public class DogmaEffect
{
    public short effect_id { get; set; }
    public bool is_default { get; set; }
}

/// <summary>
/// An NPC station. ConstellationId, RegionId and Security are not in the answer; GalraTec copies
/// them from the station's system.
/// </summary>
public class Station
{
    [JsonPropertyName("station_id")]
    public int StationId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    [JsonPropertyName("system_id")]
    public int SystemId { get; set; }
    public int ConstellationId { get; set; }
    public int RegionId { get; set; }
    public float Security { get; set; }
    [JsonPropertyName("office_rental_cost")]
    public float OfficeRentalCost { get; set; }
    [JsonPropertyName("reprocessing_efficiency")]
    public float ReprosessingEfficiency { get; set; }
    [JsonPropertyName("reprocessing_stations_take")]
    public float ReprosessingStationsTake { get; set; }
    [JsonPropertyName("owner")]
    public int? Owner { get; set; }
    [JsonPropertyName("race_id")]
    public int? RaceId { get; set; }
    [JsonPropertyName("services")]
    public List<StationServices> Servcies { get; set; }
}

/// <summary>
/// A player-owned structure. StructureId is not in the answer; the caller sets it.
/// </summary>
public class Structure
{
    public long StructureId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("owner_id")]
    public int OwnerId { get; set; }
    [JsonPropertyName("solar_system_id")]
    public int SystemId { get; set; }
    [JsonPropertyName("type_id")]
    public int? TypeId { get; set; }
    [JsonPropertyName("position")]
    public Position Position { get; set; }
}

public class Position
{
    [JsonPropertyName("x")]
    public double X { get; set; }
    [JsonPropertyName("y")]
    public double Y { get; set; }
    [JsonPropertyName("z")]
    public double Z { get; set; }
}

public class SolarSystem
{
    [JsonPropertyName("system_id")]
    public int SystemId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("constellation_id")]
    public int ConstellationId { get; set; }
    [JsonPropertyName("position")]
    public Position Position { get; set; }
    [JsonPropertyName("security_status")]
    public float SecurityStatus { get; set; }
    [JsonPropertyName("security_class")]
    public string SecurityClass { get; set; }
    [JsonPropertyName("star_id")]
    public int? StarId { get; set; }
}

public class Group
{
    [JsonPropertyName("group_id")]
    public int GroupId { get; set; }
    [JsonPropertyName("category_id")]
    public int CategoryId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("published")]
    public bool Published { get; set; }
}

public class Race
{
    [JsonPropertyName("race_id")]
    public int RaceId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; }
    [JsonPropertyName("alliance_id")]
    public int? AllianceId { get; set; }
}

/// <summary>
/// The universe/factions answer; GalraTec reads none of its fields.
/// </summary>
public class Faction
{
}

/// <summary>
/// An id with its name and category (universe/names).
/// </summary>
public class ResolvedId
{
    [JsonPropertyName("id")]
    public int Id { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("category")]
    public EntityCategory Category { get; set; }
}

/// <summary>
/// Names resolved to ids (universe/ids); only inventory types are read.
/// </summary>
public class ResolvedNames
{
    [JsonPropertyName("inventory_types")]
    public List<ResolvedId> ItemTypes { get; set; }
}

/// <summary>
/// Ids found by a search, per category; a category with no hits is null.
/// </summary>
public class SearchResult
{
    [JsonPropertyName("structure")]
    public List<long> Structure { get; set; }
    [JsonPropertyName("station")]
    public List<int> Station { get; set; }
    [JsonPropertyName("inventory_type")]
    public List<int> InventoryType { get; set; }
}
