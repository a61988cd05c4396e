/*
 * Holds one order's location, type, source price and unit count for a trade.
 */
namespace GalraTec.Core.Models;

public class TradeOpportunityModel
{
    internal int SystemId;
    internal long LocationId;
    internal long OrderId;
    internal int TypeId;
    internal double SourcePrice;
    internal int Units;
}
