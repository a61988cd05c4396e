/*
 * Tracks one agent's research in a skill, with points per day, remainder and current points,
 * location details and icon state, and looks up the system's security colour and group in
 * SystemSecurityCache.
 */
using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class ResearchModel
{
    public int AgentId { get; set; }
    public string? AgentName { get; set; }
    public DateTime StartedAt { get; set; }
    public float PointsPerDay { get; set; }
    public float RemainderPoints { get; set; }
    public double CurrentPoints { get; set; }
    public int SkillTypeId { get; set; }
    public string? SkillName { get; set; }
    public int? SystemId { get; set; }
    public int? LocationId { get; set; }
    public string? LocationName { get; set; }
    public byte? Level { get; set; }
    public string? Corporation { get; set; }
    public string? Region { get; set; }
    /// <summary>
    /// A null SystemId is looked up as system 0.
    /// </summary>
    public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId.GetValueOrDefault()).SecColor;
    public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId.GetValueOrDefault()).SecGroup;
    internal bool HasIcon = true;
    /// <summary>
    /// Starts at -1, which is outside any zero-based index, while HasIcon starts true.
    /// </summary>
    internal int IconIndex = -1;
    internal Image? Icon;
}
