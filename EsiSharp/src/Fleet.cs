/*
 * Holds the shapes System.Text.Json fills from ESI's fleet answers, with each JSON key mapped to a
 * property by JsonPropertyName. FleetsApi returns a FleetAssociation for a character. Given its
 * FleetId, it also returns the FleetInfo, a list of FleetWing with each wing's FleetSquad list
 * nested inside, and a list of FleetMember.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// The fleet a character is in and its place there.
/// </summary>
public class FleetAssociation
{
    /// <summary>
    /// Long, the type FleetsApi's fleet calls take, so it can be passed to them as it is.
    /// </summary>
    [JsonPropertyName("fleet_id")]
    public long FleetId { get; set; }
    [JsonPropertyName("fleet_boss_id")]
    public int FleetBossId { get; set; }
    [JsonPropertyName("role")]
    public FleetRole Role { get; set; }
    [JsonPropertyName("wing_id")]
    public long WingId { get; set; }
    [JsonPropertyName("squad_id")]
    public long SquadId { get; set; }
}

public class FleetInfo
{
    [JsonPropertyName("is_registered")]
    public bool IsRegistered { get; set; }
    [JsonPropertyName("is_free_move")]
    public bool IsFreeMove { get; set; }
    [JsonPropertyName("is_voice_enabled")]
    public bool IsVoiceEnabled { get; set; }
    [JsonPropertyName("motd")]
    public string Motd { get; set; }
}

public class FleetWing
{
    [JsonPropertyName("id")]
    public long Id { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    /// <summary>
    /// Squads come nested in their wing, so one GetFleetWings call gives the whole wing and squad
    /// layout.
    /// </summary>
    [JsonPropertyName("squads")]
    public List<FleetSquad> Squads { get; set; }
}

public class FleetSquad
{
    [JsonPropertyName("id")]
    public long Id { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
}

/// <summary>
/// WingId and SquadId are -1 when the member is in none.
/// </summary>
public class FleetMember
{
    [JsonPropertyName("character_id")]
    public int CharacterId { get; set; }
    [JsonPropertyName("ship_type_id")]
    public int ShipTypeId { get; set; }
    [JsonPropertyName("solar_system_id")]
    public int SolarSystemId { get; set; }
    /// <summary>
    /// Nullable, unlike the other ids here, so it stays null when the answer has no station_id.
    /// </summary>
    [JsonPropertyName("station_id")]
    public long? StationId { get; set; }
    [JsonPropertyName("wing_id")]
    public long WingId { get; set; }
    [JsonPropertyName("squad_id")]
    public long SquadId { get; set; }
    [JsonPropertyName("join_time")]
    public DateTime JoinTime { get; set; }
    [JsonPropertyName("role_name")]
    public string RoleName { get; set; }
    [JsonPropertyName("takes_fleet_warp")]
    public bool TakesFleetWarp { get; set; }
}
