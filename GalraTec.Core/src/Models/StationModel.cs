/*
 * Describes a station with its system, region, owner and type, looking up security colour and
 * group in SystemSecurityCache; NpcMarketModel adds a last-update time and a lock flag.
 */
using System.Drawing;
using GalraTec.Core.Cache;

namespace GalraTec.Core.Models;

public class StationModel
{
    public int StationId;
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

    public override string ToString()
    {
        // The null-forgiving operator only silences the compiler, so a null Name is returned as
        // null.
        return Name!;
    }
}

public class NpcMarketModel : StationModel
{
    public DateTime? LastUpdated;
    internal bool Locked;
}
