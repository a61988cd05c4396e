/*
 * Carries one item type's optional hub sell prices and regional buy prices; only TypeId and
 * JitaSell are publicly settable, and the rest can be set only from inside this assembly.
 */
namespace GalraTec.Core.Models;

public class HubPriceModel
{
    public int TypeId { get; set; }
    public double? JitaSell { get; set; }
    /// <summary>
    /// Internal setters mean outside code can read these prices but never assign them.
    /// </summary>
    public double? JitaBuy { get; internal set; }
    public double? DodiSell { get; internal set; }
    public double? HekSell { get; internal set; }
    public double? AmarrSell { get; internal set; }
    public double? RensSell { get; internal set; }
    public double? TashICUSell { get; internal set; }
    public double? SinqRegionBuy { get; internal set; }
    public double? MetroRegionBuy { get; internal set; }    
    public double? DomianRegionBuy { get; internal set; }
    public double? HeimRegionBuy { get; internal set; }
    public double? TashRegionBuy { get; internal set; }
}
