/*
 * Describes one research agent with its location, corporation, division, level and an optional map
 * of research topics keyed by integer id; CorporationId can only be set inside the assembly.
 */
namespace GalraTec.Core.Models;

public class ResearchAgentModel
{
    public int AgentId { get; set; }
    public int LocationId { get; set; }
    public string? AgentName { get; set; }
    public string? Corporation { get; set; }
    public NpcCorpDivisions Division { get; set; }
    public byte Level { get; set; }
    public int? SystemId { get; set; }
    public string? LocationName { get; set; }
    public string? Region { get; set; }
    public Dictionary<int, string>? ResearchTopics;
    public int CorporationId { get; internal set; }
}
