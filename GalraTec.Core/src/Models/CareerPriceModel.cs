/*
 * Holds twelve optional sell prices, one for each named career source, all publicly settable; each
 * stays null until a caller assigns it, so readers must handle a missing price.
 */
namespace GalraTec.Core.Models;

public class CareerPriceModel
{
    public double? HedionSell { get; set; }
    public double? AmarrInstituteSell { get; set; }
    public double? ImperialAcademySell { get; set; }
    public double? AppliedSell { get; set; }
    public double? StateWarSell { get; set; }
    public double? ScienceSell { get; set; }
    public double? AdvancedSell { get; set; }
    public double? FedNavySell { get; set; }
    public double? CailleSell { get; set; }
    public double? RepUniSell { get; set; }
    public double? RepMilitarySell { get; set; }
    public double? PatorSell { get; set; }
}
