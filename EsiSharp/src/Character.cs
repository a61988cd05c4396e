/*
 * Plain data classes that System.Text.Json fills from ESI character answers. Each JsonPropertyName
 * ties a snake_case field to its property, and the enum properties go through the EsiEnumConverter
 * in ApiBase.JsonOptions. A nullable property reads as null when the answer leaves its field out.
 * A missing non-nullable field keeps its default, so 0, false or DateTime.MinValue can mean either
 * a real value or an absent one. Fields that the answer carries but the classes lack are skipped.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// Public character sheet. CharacterId is not in the answer; GalraTec fills it in.
/// </summary>
public class Character
{
    /// <summary>
    /// Has no JsonPropertyName, and the answer has no field of this name, so deserialization leaves
    /// it at 0.
    /// </summary>
    public int CharacterId { get; set; }
    [JsonPropertyName("name")]
    public string Name { get; set; }
    [JsonPropertyName("birthday")]
    public DateTime Birthday { get; set; }
    /// <summary>
    /// Parsed from ESI's string by EsiEnumConverter; a missing gender reads as male, the member at
    /// 0.
    /// </summary>
    [JsonPropertyName("gender")]
    public Gender Gender { get; set; }
    [JsonPropertyName("race_id")]
    public int RaceId { get; set; }
    [JsonPropertyName("bloodline_id")]
    public int BloodlineId { get; set; }
    [JsonPropertyName("corporation_id")]
    public int CorporationId { get; set; }
    [JsonPropertyName("alliance_id")]
    public int? AllianceId { get; set; }
    [JsonPropertyName("faction_id")]
    public int? FactionId { get; set; }
    [JsonPropertyName("security_status")]
    public float? SecurityStatus { get; set; }
    [JsonPropertyName("title")]
    public string Title { get; set; }
    [JsonPropertyName("description")]
    public string Description { get; set; }
}

/// <summary>
/// One employment in a character's corporation history.
/// </summary>
public class CorpHistoryRecord
{
    [JsonPropertyName("record_id")]
    public int RecordId { get; set; }
    [JsonPropertyName("corporation_id")]
    public int CorporationId { get; set; }
    [JsonPropertyName("start_date")]
    public DateTime StartDate { get; set; }
    [JsonPropertyName("is_deleted")]
    public bool? IsDeleted { get; set; }
}

/// <summary>
/// A character's corporation roles, overall and at headquarters, base and elsewhere.
/// </summary>
public class CorporationRoles
{
    /// <summary>
    /// Each string in the list parses to one Roles flag, and OR-ing a list gives the stored long:
    /// Accountant (1 &lt;&lt; 7 = 128) with Auditor (1 &lt;&lt; 8 = 256) gives 384. A list the
    /// answer omits stays null.
    /// </summary>
    [JsonPropertyName("roles")]
    public List<Roles> Roles { get; set; }
    [JsonPropertyName("roles_at_hq")]
    public List<Roles> RolesAtHq { get; set; }
    [JsonPropertyName("roles_at_base")]
    public List<Roles> RolesAtBase { get; set; }
    [JsonPropertyName("roles_at_other")]
    public List<Roles> RolesAtOther { get; set; }
}

public class StandingRecord
{
    [JsonPropertyName("from_id")]
    public int FromId { get; set; }
    /// <summary>
    /// ESI's npc_corp arrives here as corporation (2) through its EnumMember value.
    /// </summary>
    [JsonPropertyName("from_type")]
    public StandingSourceType FromType { get; set; }
    [JsonPropertyName("standing")]
    public float Standing { get; set; }
}

public class ResearchAgent
{
    [JsonPropertyName("agent_id")]
    public int AgentId { get; set; }
    [JsonPropertyName("skill_type_id")]
    public int SkillTypeId { get; set; }
    [JsonPropertyName("started_at")]
    public DateTime StartedAt { get; set; }
    [JsonPropertyName("points_per_day")]
    public float PointsPerDay { get; set; }
    [JsonPropertyName("remainder_points")]
    public float RemainderPoints { get; set; }
}

public class CharacterAttributes
{
    /// <summary>
    /// The attributes are bytes, so a value above 255 makes the whole Deserialize call throw a
    /// JsonException, which Send does not catch.
    /// </summary>
    [JsonPropertyName("charisma")]
    public byte Charisma { get; set; }
    [JsonPropertyName("intelligence")]
    public byte Intelligence { get; set; }
    [JsonPropertyName("memory")]
    public byte Memory { get; set; }
    [JsonPropertyName("perception")]
    public byte Perception { get; set; }
    [JsonPropertyName("willpower")]
    public byte Willpower { get; set; }
    /// <summary>
    /// Both remap dates are nullable and read as null when absent.
    /// </summary>
    [JsonPropertyName("last_remap_date")]
    public DateTime? LastRemapDate { get; set; }
    [JsonPropertyName("accrued_remap_cooldown_date")]
    public DateTime? RemapCooldownDate { get; set; }
    [JsonPropertyName("bonus_remaps")]
    public int? BonuesRemaps { get; set; }
}

public class CharacterSkills
{
    [JsonPropertyName("total_sp")]
    public long TotalSp { get; set; }
    [JsonPropertyName("unallocated_sp")]
    public int? UnallocatedSp { get; set; }
    [JsonPropertyName("skills")]
    public List<CharacterSkill> Skills { get; set; }
}

public class CharacterSkill
{
    [JsonPropertyName("skill_id")]
    public int SkillId { get; set; }
    [JsonPropertyName("skillpoints_in_skill")]
    public int SkillpointsInSkill { get; set; }
    [JsonPropertyName("trained_skill_level")]
    public byte TrainedSkillLevel { get; set; }
    [JsonPropertyName("active_skill_level")]
    public byte ActiveSkillLevel { get; set; }
}

public class CharacterSkillQueueEntry
{
    [JsonPropertyName("queue_position")]
    public byte QueuePosition { get; set; }
    [JsonPropertyName("skill_id")]
    public int SkillId { get; set; }
    [JsonPropertyName("finished_level")]
    public byte FinishedLevel { get; set; }
    /// <summary>
    /// The dates and the SP fields below are nullable, so an entry without them deserializes with
    /// nulls instead of failing.
    /// </summary>
    [JsonPropertyName("start_date")]
    public DateTime? StartDate { get; set; }
    [JsonPropertyName("finish_date")]
    public DateTime? FinishDate { get; set; }
    [JsonPropertyName("training_start_sp")]
    public int? TrainingStartSp { get; set; }
    [JsonPropertyName("level_start_sp")]
    public int? LevelStartSp { get; set; }
    [JsonPropertyName("level_end_sp")]
    public int? LevelEndSp { get; set; }
}
