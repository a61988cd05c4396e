/*
 * Describes one item inside a public contract, with its blueprint details and Jita buy and sell
 * values; BPC turns the copy flag into display text.
 */
namespace GalraTec.Core.Models;

public class PublicContractItemModel
{
    public bool IsIncluded { get; set; }
    public int Quantity { get; set; }
    public long RecordId { get; set; }
    public int TypeId { get; set; }
    public bool? IsBlueprintCopy { get; internal set; }
    /// <summary>
    /// Shows "Copy" only when IsBlueprintCopy is true; both false and null give null.
    /// </summary>
    public string? BPC => IsBlueprintCopy.HasValue && IsBlueprintCopy.Value ? "Copy" : null;
    public long? ItemId { get; internal set; }
    public byte? MaterialEfficiency { get; internal set; }
    public int? Runs { get; internal set; }
    public byte? TimeEfficiency { get; internal set; }
    public string? TypeName { get; internal set; }
    public double JitaBuyValue { get; internal set; }
    public double JitaSellValue { get; internal set; }
}
