/*
 * Lists one material of a type with its base and adjusted quantity, yield, efficiency and optional
 * Jita values.
 */
namespace GalraTec.Core.Models;

public class TypeMaterialModel
{
    public string? Type;
    public int Quantity;
    public int TypeId;
    public int QuantityAdjusted;
    public int Yield;
    public double Efficiency;
    public double? JitaBuyValue;
    public double? JitaSellValue;
}
