/*
 * Pairs one type and location with an optional sell price and buy price.
 */
namespace GalraTec.Core.Models;

public class PriceModel
{
    public int TypeId;
    public long LocationId;
    public double? SellPrice;
    public double? BuyPrice;
}
