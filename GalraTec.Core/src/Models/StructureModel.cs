/*
 * Describes a structure with its system, region, owner and type; security colour and group are
 * looked up in SystemSecurityCache by SystemId on each read, and ToString shows its Name.
 */
using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class StructureModel
{
    public long StructureId;
    public string? Name;
    public int SystemId;
    public string? System;
    public int RegionId;
    public string? Region;
    public int OwnerId;
    public string? Owner;
    public int TypeId;
    public string? TypeName;
    public Color SecurityColor => SystemSecurityCache.GetSecurityGroup(SystemId).SecColor;
    public float SecurityGroup => SystemSecurityCache.GetSecurityGroup(SystemId).SecGroup;
    public override string ToString() => Name!;
}
