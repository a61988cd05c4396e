/*
 * A tree node for one slot row: a root category, an industry job or a free slot, holding display
 * data, sort order and icon state. Setting SystemId also looks up the security colour and group
 * from the system security cache.
 */
using GalraTec.Core.Cache;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Industry;

public sealed class SlotTreeNode : MyTreeNode<SlotTreeNode>
{
    public int TypeId;
    public int ProductId;

    public string? Name;
    public string? Character;
    private int _systemId;

    public int? SystemId
    {
        // Never returns null; a null assigned to the setter is stored as 0.
        get => _systemId;
        set
        {
            _systemId = value ?? 0;
            SecurityColor = SystemSecurityCache.GetSecurityGroup(_systemId).SecColor;
            SecurityGroup = SystemSecurityCache.GetSecurityGroup(_systemId).SecGroup;
        }
    }

    public Color SecurityColor;
    public float? SecurityGroup;

    public long FacilityId;
    public string? Facility;

    public SlotStatusEnum? SlotStatus;
    public string? Activity;
    public TimeSpan? RemainingTime;

    public bool HasIcon;
    public string? IconFile;
    public Image? Icon;
    public int? IconIndex;

    public int SecondarySortOrder;

    /// <summary>
    /// Only job nodes set this; ForceSetJobStatus uses it to find the row to update.
    /// </summary>
    internal int JobId;
}
