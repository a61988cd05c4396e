/*
 * Describes one market transaction, derives its signed value, and looks up its system's security
 * colour and group in SystemSecurityCache; MarketTransPivotModel is a separate internal row of
 * ids, amounts, volume and counts.
 */
using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class MarketTransactionModel
{
    public long TransactionId { get; set; }
    public int? Owner { get; set; }
    public DateTime Date { get; set; }
    public long LocationId { get; set; }
    public string? Location { get; set; }
    public int TypeId { get; set; }
    public string? TypeName { get; set; }
    public int Quantity { get; set; }
    public double UnitPrice { get; set; }
    public int ClientId { get; set; }
    public string? Client { get; set; }
    public bool IsBuy { get; set; }
    public bool IsPersonal { get; set; }
    public long JournalRefId { get; set; }
    public byte? Division { get; set; }
    /// <summary>
    /// Buys come out negative and sells positive: a buy of 5 units at 100 gives -500, and the same
    /// sale gives +500.
    /// </summary>
    public double Total => UnitPrice * Quantity * (IsBuy ? -1 : 1);
    public int? SystemId { get; set; }
    /// <summary>
    /// A null SystemId is looked up as system 0, and each read queries the cache again.
    /// </summary>
    public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId ?? 0).SecColor;
    public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId ?? 0).SecGroup;
    public int? CorporationId { get; internal set; }
}

internal class MarketTransPivotModel
{
    internal long Id;
    public int SecondaryId;
    internal int? TertiaryId;
    internal decimal Amount;
    internal double Volume;
    internal long Quantity;
    internal decimal PriceX;
    internal string? Name;
    internal int Transactions;
    internal int TypeGroupId;
}
