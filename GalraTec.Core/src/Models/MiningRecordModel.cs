/*
 * Describes one mining ledger entry, prices it when a unit price is known, and looks up its
 * system's security colour and group in SystemSecurityCache.
 */
using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class MiningRecordModel
{
    public DateTime Date { get; set; }
    public int SystemId { get; set; }
    public string? SystemName { get; set; }
    public int TypeId { get; set; }
    public string? TypeName { get; set; }
    public long Quantity { get; set; }
    public double? UnitPrice { get; set; }
    /// <summary>
    /// Lifted arithmetic makes Total null whenever UnitPrice is null; 1000 units at 2.5 give 2500.
    /// </summary>
    public double? Total => UnitPrice * Quantity;
    public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
    public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
        
    internal Image? Icon;
    internal bool HasIcon = true;
    /// <summary>
    /// Starts at -1, which is outside any zero-based index, while HasIcon starts true.
    /// </summary>
    internal int IconIndex = -1;
}
