/*
 * Records one date's average, highest and lowest price, order count and traded volume for a
 * market.
 */
namespace GalraTec.Core.Models;

public class MarketStatisticsModel
{
    public DateTime Date { get; set; }
    public double Average { get; set; }
    public double Highest { get; set; }
    public double Lowest { get; set; }
    public long OrderCount { get; set; }
    public long Volume { get; set; }
}
