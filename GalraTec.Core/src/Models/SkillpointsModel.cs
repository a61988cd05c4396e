/*
 * Holds a character's total skill points and unassigned skill points.
 */
namespace GalraTec.Core.Models;

public class SkillpointsModel
{
    public long TotalSkillpoints;
    public int UnassignedSkillpoints;
}
