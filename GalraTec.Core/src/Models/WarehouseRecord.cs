/*
 * Holds one item's quantity keyed by item, owner, location and system ids.
 */
namespace GalraTec.Core.Models;

public class WarehouseRecord
{
    public long ItemId;
    public int OwnerId;
    public long LocationId;
    public int SystemId;

    public long Quantity;
}
