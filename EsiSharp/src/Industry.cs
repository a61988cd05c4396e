/*
 * Holds the shapes System.Text.Json fills from ESI's industry answers: jobs, daily mining records,
 * facilities and per-system cost indices, with each key mapped by JsonPropertyName. Nullable
 * properties stay null when their key is absent from the answer, while plain value types fall back
 * to zero or false. SystemCostIndex carries one ActivityCostIndex for each activity listed for
 * that system.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EsiSharp;

public class IndustryJob
{
    /// <summary>
    /// JobId is an int, but BlueprintId, StationId, FacilityId and the location ids are long, so
    /// keep those types when copying them elsewhere.
    /// </summary>
    [JsonPropertyName("job_id")]
    public int JobId { get; set; }
    [JsonPropertyName("blueprint_id")]
    public long BlueprintId { get; set; }
    [JsonPropertyName("activity_id")]
    public int ActivityId { get; set; }
    [JsonPropertyName("blueprint_type_id")]
    public int BlueprintTypeId { get; set; }
    [JsonPropertyName("station_id")]
    public long StationId { get; set; }
    [JsonPropertyName("facility_id")]
    public long FacilityId { get; set; }
    [JsonPropertyName("start_date")]
    public DateTime StartDate { get; set; }
    [JsonPropertyName("end_date")]
    public DateTime EndDate { get; set; }
    [JsonPropertyName("runs")]
    public int Runs { get; set; }
    [JsonPropertyName("duration")]
    public int Duration { get; set; }
    /// <summary>
    /// Read into the IndustryJobStatus enum rather than kept as text.
    /// </summary>
    [JsonPropertyName("status")]
    public IndustryJobStatus Status { get; set; }
    [JsonPropertyName("blueprint_location_id")]
    public long BlueprintLocationId { get; set; }
    [JsonPropertyName("output_location_id")]
    public long OutputLocationId { get; set; }
    [JsonPropertyName("installer_id")]
    public int InstallerId { get; set; }
    /// <summary>
    /// From here down every field is nullable and stays null when the job's answer leaves it out.
    /// </summary>
    [JsonPropertyName("completed_character_id")]
    public int? CompletedCharacterId { get; set; }
    [JsonPropertyName("completed_date")]
    public DateTime? CompletedDate { get; set; }
    [JsonPropertyName("cost")]
    public double? Cost { get; set; }
    [JsonPropertyName("licensed_runs")]
    public int? LicensedRuns { get; set; }
    [JsonPropertyName("pause_date")]
    public DateTime? PauseDate { get; set; }
    [JsonPropertyName("probability")]
    public float? Probability { get; set; }
    [JsonPropertyName("product_type_id")]
    public int? ProductTypeId { get; set; }
    [JsonPropertyName("successful_runs")]
    public int? SuccessfulRuns { get; set; }
}

/// <summary>
/// One day's mined quantity of a type in a solar system.
/// </summary>
public class MiningRecord
{
    [JsonPropertyName("date")]
    public DateTime Date { get; set; }
    [JsonPropertyName("solar_system_id")]
    public int SolarSystemId { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    /// <summary>
    /// Long, so a day's quantity beyond int range still reads.
    /// </summary>
    [JsonPropertyName("quantity")]
    public long Quantity { get; set; }
}

public class Facility
{
    [JsonPropertyName("facility_id")]
    public long FacilityId { get; set; }
    [JsonPropertyName("owner_id")]
    public int OwnerId { get; set; }
    [JsonPropertyName("region_id")]
    public int RegionId { get; set; }
    [JsonPropertyName("solar_system_id")]
    public int SolarSystemId { get; set; }
    [JsonPropertyName("type_id")]
    public int TypeId { get; set; }
    /// <summary>
    /// Nullable, so a facility whose answer has no tax key reads as null rather than 0.
    /// </summary>
    [JsonPropertyName("tax")]
    public float? Tax { get; set; }
}

public class SystemCostIndex
{
    [JsonPropertyName("solar_system_id")]
    public int SolarSystemId { get; set; }
    /// <summary>
    /// Holds one entry per activity; find an activity's index by matching
    /// ActivityCostIndex.Activity.
    /// </summary>
    [JsonPropertyName("cost_indices")]
    public List<ActivityCostIndex> CostIndices { get; set; }
}

public class ActivityCostIndex
{
    /// <summary>
    /// Read into the IndustryActivity enum.
    /// </summary>
    [JsonPropertyName("activity")]
    public IndustryActivity Activity { get; set; }
    [JsonPropertyName("cost_index")]
    public float CostIndex { get; set; }
}
