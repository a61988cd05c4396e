/*
 * Holds one standing with its source; EffectiveStanding adds Modifier to BaseStanding, so 2.5 plus
 * 1.5 gives 4.
 */
namespace GalraTec.Core.Models;

public class StandingModel
{
    public int FromId;
    public string? Name;
    public EsiSharp.StandingSourceType FromType;
    public float BaseStanding;
    public int SkillId;
    public string? Skill;
    public float Modifier;
    public float EffectiveStanding => BaseStanding + Modifier;
}
