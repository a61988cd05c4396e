/*
 * Holds agent and NPC character records read from YAML as plain data. AgentYaml is a standalone
 * agent record that carries its own corporation and location. AgentYaml_New carries only agent
 * traits and sits nested under NpcCharactersYaml_New, which supplies corporation and location
 * itself.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents an agent definition from an agents.yaml file.
/// </summary>
internal class AgentYaml
{
    public byte agentTypeID { get; set; }
    public int corporationID { get; set; }
    public byte divisionID { get; set; }
    public bool isLocator { get; set; }
    public byte level { get; set; }
    public int locationID { get; set; }
}

internal class NpcCharactersYaml_New
{
    public byte bloodlineID;
    public bool ceo;
    public int corporationID;
    public bool gender;
    public int locationID;
    public LanguageTextYaml? name;
    public byte raceID;
    public DateTime startDate;
    public bool uniqueName;
    public List<ResearchSkill>? skills;
    public byte? ancestryID;
    public byte? careerID;
    public byte? schoolID;
    public byte? specialityID;
    /// <summary>
    /// Null when the character is not an agent; otherwise it holds only the type, division, locator
    /// flag and level.
    /// </summary>
    public AgentYaml_New? agent;
    public string? description;
}

internal class AgentYaml_New
{
    public byte agentTypeID;
    public byte divisionID;
    public bool isLocator;
    public byte level;
}
