/*
 * Holds a research agent's skill list, where each entry is only a skill type ID.
 */
namespace GalraTec.Core.Sde.YamlModels;

internal class ResearchAgentYaml
{
    public List<ResearchSkill>? skills;
}

internal class ResearchSkill
{
    public int typeID;
}
