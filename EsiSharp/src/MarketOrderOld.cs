/*
 * Data holder for one market order; System.Text.Json fills these snake_case properties from
 * matching JSON field names when GetRegionOrders deserializes each page.
 */
namespace EsiSharp;

public class MarketOrderOld
{
    public int duration { get; set; }
    public bool is_buy_order { get; set; }
    public string issued { get; set; }
    public long location_id { get; set; }
    public int min_volume { get; set; }
    public long order_id { get; set; }
    public double price { get; set; }
    public string range { get; set; }
    public int system_id { get; set; }
    public int type_id { get; set; }
    public int volume_remain { get; set; }
    public int volume_total { get; set; }
}
