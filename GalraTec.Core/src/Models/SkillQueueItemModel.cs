/*
 * Holds one skill queue entry: its position, skill and target level, plus optional dates and skill
 * point bounds.
 */
namespace GalraTec.Core.Models;

public class SkillQueueItemModel
{
    public byte Position;
    public int SkillId;
    public byte Level;
    public DateTime? StartDate;
    public int? TrainingStartSp;
    public DateTime? FinishDate;
    public int? LevelStartSp;
    public int? LevelEndSp;
}
