/*
 * Holds one row of reprocessing output in a tree: the item type, input and adjusted quantities,
 * yield, values, profit, volumes, ore skill and icon lookup data.
 */
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Industry;

public class ReprocessOutputNode : MyTreeNode<ReprocessOutputNode>
{
    internal bool HasIcon;
    /// <summary>
    /// -1 means no icon index has been assigned yet.
    /// </summary>
    internal int IconIndex = -1;
    internal string IconFile;

    public string Type;
    public int TypeId;
    public long Quantity;
    public long Yield;
    public double? OutputValue;
    public long QuantityAdjusted;
    public double? Efficiency;
    public double? AdjustedValue;
    public double? JobCost;
    public double? InputValue;
    public double? ReprocessROI;
    public double? ReprocessProfit;
    public float? InputVolume;
    public float? OutputVolume;
    public string OreSkill;
    public byte? OreSkillLevel;
}
