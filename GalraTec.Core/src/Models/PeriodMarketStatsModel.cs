/*
 * Summarises a period's market with average volume, average price, and highest and lowest price.
 */
namespace GalraTec.Core.Models;

internal class PeriodMarketStatsModel
{
    public double AvgVolume { get; set; }
    public double AvgPrice { get; set; }
    public double Highest { get; set; }
    public double Lowest { get; set; }
}
