/*
 * Holds one day's buy and sell units and transaction counts for a type at a location and region;
 * any count may be null.
 */
namespace GalraTec.Core.Models;

public class MarketTradesModel
{
    public long LocationId;
    public int TypeId;
    public DateTime Date;
    public int RegionId;
    public long? BuyUnits;
    public long? SellUnits;
    public int? BuyTransactions;
    public int? SellTransactions;
}
