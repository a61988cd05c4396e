/*
 * Holds one row of the asset price tables: a cost, a sale price and optional comparison prices,
 * with profit and ROI derived on each read, plus order state for display.
 */
using EsiSharp;

namespace GalraTec.Core.UI.Workspace.Assets;

public class RoiModel
{
    public string Region { get; set; }

    public string Location { get; set; }

    public string Owner { get; set; }

    public double BuyPrice { get; set; }

    public double SellPrice { get; set; }

    public double Profit => SellPrice - BuyPrice;

    /// <summary>
    /// ROI as a fraction of cost: buy 100 and sell 125 give Profit 25 and Roi 0.25. With BuyPrice
    /// 0, the double division gives infinity or NaN rather than throwing.
    /// </summary>
    public double Roi => Profit / BuyPrice;

    public double JitaSellPrice { get; set; }

    public double JitaSellProfit => JitaSellPrice - BuyPrice;

    public double JitaSellRoi => JitaSellProfit / BuyPrice;

    public double JitaBuyPrice { get; set; }

    public double JitaBuyProfit => JitaBuyPrice - BuyPrice;

    public double JitaBuyRoi => JitaBuyProfit / BuyPrice;

    public double BestHubPrice { get; set; }

    public double BestHubProfit => BestHubPrice - BuyPrice;

    public double BestHubRoi => BestHubProfit / BuyPrice;

    public TimeSpan ExpiresIn { get; internal set; }

    public OrderState? State { get; internal set; }

    public int VolumeRemain { get; internal set; }

    /// <summary>
    /// Null when State is null. An expired order with no volume left reads "Completed", and states
    /// other than Expired and Cancelled show their enum name.
    /// </summary>
    public string Status
    {
        get
        {
            string text = null;

            if (State.HasValue)
            {
                switch (State)
                {
                    case OrderState.Expired:
                        text = VolumeRemain <= 0 ? "Completed" : "Expired";

                        break;
                    case OrderState.Cancelled:
                        text = "Cancelled";

                        break;
                    default:
                        text = State.ToString();

                        break;
                }

                return text;
            }

            return text;
        }
    }

    public bool Hub { get; internal set; }
}
