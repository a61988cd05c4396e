/*
 * Holds one skill's id, skill points, trained and active levels, and optional dogma attribute
 * values.
 */
namespace GalraTec.Core.Models;

public class SkillModel
{
    public int SkillId;
    public int Skillpoints;
    public byte TrainedLevel;
    public byte ActiveLevel;
        
    public Dictionary<DogmaAttributesEnum, float>? DogmaAttributes;
}
