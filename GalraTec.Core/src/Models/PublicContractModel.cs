/*
 * Describes one public contract and derives its display values on each read: time to expiry, net
 * amount, location and issuer names that fall back to ids, and the start and end security colour
 * and group from SystemSecurityCache. Setting LastUpdatedInternal also records how old that update
 * was at that moment.
 */
using System.Drawing;
using EsiSharp;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class PublicContractModel
{
    public readonly string OpenInGame = "Open";
    private DateTime _lastUpdated;

    public double JitaBuyRoi;
    public double JitaSellRoi;
    public int ContractId { get; set; }
    public double? Buyout { get; set; }
    public double? Collateral { get; set; }
    public DateTime DateExpired { get; set; }
    /// <summary>
    /// Recomputed from DateTime.UtcNow on every read, and negative once DateExpired has passed.
    /// </summary>
    public TimeSpan ExpiresIn => DateExpired.Subtract(DateTime.UtcNow);
    public DateTime DateIssued { get; set; }
    public int? DaysToComplete { get; set; }
    public long? EndLocationId { get; set; }
    public bool? ForCorporation { get; set; }
    public int IssuerCorporationId { get; set; }
    public int IssuerId { get; set; }
    public double? Price { get; set; }
    public double? Reward { get; set; }
    public long? StartLocationId { get; set; }
    public string? Title { get; set; }
    public ContractType Type { get; set; }
    public double? Volume { get; set; }
    /// <summary>
    /// UpdateAge is taken once, when this setter runs, and does not grow afterwards; assigning a
    /// time two hours in the past gives an age of two hours until the property is set again.
    /// </summary>
    public DateTime LastUpdatedInternal { get => _lastUpdated; set { _lastUpdated = value; UpdateAge = DateTime.UtcNow.Subtract(value); } }
    public TimeSpan UpdateAge { get; private set; }
    /// <summary>
    /// A null Reward or Price counts as 0: a Reward of 500000 with no Price gives 500000, and a
    /// Price of 200000 with no Reward gives -200000, so the result is never null despite its type.
    /// </summary>
    public double? Amount => Reward.GetValueOrDefault() - Price.GetValueOrDefault();
    public string? StartLocInternal { get; internal set; }
    /// <summary>
    /// Uses the resolved name when one is set, and otherwise shows the raw location id as text.
    /// </summary>
    public string StartLoc => StartLocInternal ?? StartLocationId.ToString()!;
    public int? StartSysId { get; internal set; }
    /// <summary>
    /// A missing system id is looked up as system 0.
    /// </summary>
    public Color StartColor => SystemSecurityCache.GetSecurityGroup(StartSysId.GetValueOrDefault()).SecColor;
    public float StartGroup => SystemSecurityCache.GetSecurityGroup(StartSysId.GetValueOrDefault()).SecGroup;
    public string? EndLocInternal { get; internal set; }
    public string EndLoc => EndLocInternal ?? EndLocationId.ToString()!;
    public int? EndSysId { get; internal set; }
    public Color EndColor => SystemSecurityCache.GetSecurityGroup(EndSysId.GetValueOrDefault()).SecColor;
    public float EndGroup => SystemSecurityCache.GetSecurityGroup(EndSysId.GetValueOrDefault()).SecGroup;

    /// <summary>
    /// A null ForCorporation counts as a corporation contract, as in RealIssuerId; only an explicit
    /// false shows the character, and either choice falls back to its numeric id.
    /// </summary>
    public string Issuer => ForCorporation == null || ForCorporation.Value
        ? IssuerCorpInternal ?? IssuerCorporationId.ToString()
        : IssuerCharInternal ?? IssuerId.ToString();

    public string? IssuerCharInternal { get; internal set; }
    public string IssuerChar => IssuerCharInternal ?? IssuerId.ToString();
    public string? IssuerCorpInternal { get; internal set; }
    public string IssuerCorp => IssuerCorpInternal ?? IssuerCorporationId.ToString();
    public int RegionId { get; internal set; }
    public bool Available { get; internal set; }
    private int RealIssuerId => ForCorporation == null || ForCorporation.Value ? IssuerCorporationId : IssuerId;
    public double JitaBuyProfit { get ; internal set; }
    public double JitaSellProfit { get ; internal set; }
    public double? SellRoi { get; internal set; }
}
