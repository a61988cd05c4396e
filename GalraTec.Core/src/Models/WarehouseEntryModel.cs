/*
 * Holds one warehouse entry as region and location text plus a 64-bit quantity.
 */
namespace GalraTec.Core.Models;

public class WarehouseEntryModel
{
    public string Region;
    public string Location;
    public long Quantity;
}
