/*
 * Whether a skill list shows All skills or only My skills.
 */
namespace GalraTec.Core.UI.Workspace.Skills
{
	public enum SkillFilterOption
	{
		All,
		My
	}
}
