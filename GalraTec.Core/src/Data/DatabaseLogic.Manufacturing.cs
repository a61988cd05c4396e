/*
 * Loads manufacturing profiles from the SQL Server Compact database into model graphs: each
 * profile with its facilities, per-facility usage groups, rig bonuses and structure fittings. Both
 * methods open one connection and reuse a single command. They first read ManProfiles through a
 * TableDirect index, then switch the command to text queries whose rows are attached to profiles
 * by facility id. Facilities must be loaded before bonuses and fittings, because those later
 * passes look facilities up in each profile's Facilites dictionary. GetManufacturingProfile does
 * this for one id with a parameterised filter, while GetManufacturingProfiles loads every profile
 * at once and routes rows by ProfileId.
 */
using System.Data.SqlServerCe;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        // Manufacturing profiles
        internal ManufacturingProfileModel GetManufacturingProfile(int profileId)
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                // The profile row is found by seeking the primary-key index directly instead of
                // running SQL; Seek only positions the reader, so Read is still needed to load the
                // row.
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ManProfiles";
                cmd.IndexName = "PK_ManProfiles";
                ManufacturingProfileModel? profile;
                using (var dr = cmd.ExecuteReader())
                {
                    // When no row matches, the method returns null before any facility query runs.
                    if(dr.Seek(DbSeekOptions.FirstEqual, profileId) && dr.Read())
                    {
                        profile = new ManufacturingProfileModel()
                        {
                            ProfileId = dr.GetInt32(0),
                            Name = dr.GetString(1),
                            FacilityUsageList = [],
                            Facilites = []
                        };
                    }
                    else
                        return null;
                }

                // The same command is switched from TableDirect to a text query, and IndexName is
                // cleared because it belongs to the TableDirect mode.
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.IndexName = null;
                // The LEFT JOINs keep a profile's facility rows even when the facility, owner
                // name, region, system, type or location is missing; those lookups then come back
                // NULL and are mapped to 0, false or null below.
                cmd.CommandText = @"SELECT PF.*,
F.*,
N.Name, R.Name, S.Name, T.TypeName, L.Name
FROM ManProfileFacilities PF
LEFT JOIN IndustryFacilities F on F.FacilityId = PF.FacilityId
LEFT JOIN ResolvedNames N on N.Id = F.OwnerId
LEFT JOIN Regions R on R.RegionId = F.RegionId
LEFT JOIN Systems S on S.SystemId = F.SolarSystemId
LEFT JOIN Types T on T.TypeId = F.TypeId
LEFT JOIN Locations L on L.LocationId = F.FacilityId
WHERE PF.ProfileId = @profileId";
                // This parameter is added once and stays on the command, so the bonus and fitting
                // queries below can use the same @profileId without adding it again.
                cmd.Parameters.AddWithValue("@profileId", profileId);
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // The ordinals assume ManProfileFacilities contributes three columns
                        // (ProfileId, FacilityId, groups), so F.* starts at index 3. Index 3 is
                        // F's own FacilityId and is skipped. FacilityId is taken from PF at index
                        // 1 because that column is still filled when the LEFT JOIN finds no
                        // facility.
                        var f = new FacilityModel()
                        {
                            FacilityId = dr.GetInt64(1),
                            OwnerId = dr.IsDBNull(4) ? 0 : dr.GetInt32(4),
                            RegionId = dr.IsDBNull(5) ? 0 : dr.GetInt32(5),
                            SystemId = dr.IsDBNull(6) ? 0 : dr.GetInt32(6),
                            TypeId = dr.IsDBNull(7) ? 0 : dr.GetInt32(7),
                            Tax = dr.GetNullableFloat(8),
                            Gone = !dr.IsDBNull(9) && dr.GetBoolean(9),
                            Owner = dr.GetNullableString(10),
                            Region = dr.GetNullableString(11),
                            SystemName = dr.GetNullableString(12),
                            TypeName = dr.GetNullableString(13),
                            FacilityName = dr.GetNullableString(14),
                            StructureFitting = [],
                            BonusGroups = []
                        };
                        // Dictionary.Add throws if this profile has a second row with the same
                        // FacilityId.
                        profile.Facilites.Add(f.FacilityId, f);

                        // The usage entry carries the per-profile manufacturing groups from PF
                        // column 2, read as a 64-bit value and cast to the enum.
                        FacilityUsageModel fu = new()
                        {
                            FacilityId = f.FacilityId,
                            Facility = f.FacilityName,
                            SystemId = f.SystemId,
                            ManufacturingGroups = (ManufacturingGroupsEnum)dr.GetInt64(2),
                        };
                        profile.FacilityUsageList.Add(fu.FacilityId, fu);
                    }
                }

                // B.* gives FacilityId at 0, the group at 1, and ME, TE and cost bonus at 2 to 4;
                // the floats are widened to decimal.
                cmd.CommandText = @"SELECT B.* FROM ManProfileFacilities PF
JOIN IndustryFacilityBonuses B on B.FacilityId = PF.FacilityId
where PF.ProfileId = @profileId";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var id = dr.GetInt64(0);
                        RigBonusModel rb = new()
                        {
                            Group = (ManufacturingGroupsEnum)dr.GetInt64(1),
                            ME = (decimal?)dr.GetNullableFloat(2),
                            TE = (decimal?)dr.GetNullableFloat(3),
                            CostBonus = (decimal?)dr.GetNullableFloat(4)
                        };
                        // A bonus whose facility was not loaded for this profile is dropped
                        // instead of throwing.
                        if(profile.Facilites.TryGetValue(id, out FacilityModel? fm))
                        {
                            fm.BonusGroups.Add(rb);
                        }
                    }
                }

                // Column 1 is SF.StructureId, which matches the facility id. Column 2 is the slot,
                // 3 the module type id, and 4 the module's type name or null.
                cmd.CommandText = @"SELECT PF.ProfileId, SF.*, T.TypeName FROM ManProfileFacilities PF
JOIN StructureFitting SF on SF.StructureId = PF.FacilityId
LEFT JOIN Types T on T.TypeId = SF.ModuleId
where PF.ProfileId = @profileId";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        long id = dr.GetInt64(1);
                        var sfm = new StructureFittingModel()
                        {
                            Slot = (FittingSlot)dr.GetByte(2),
                            ModuleTypeId = dr.GetInt32(3),
                            Module = dr.GetNullableString(4)
                        };
                        // The indexer throws KeyNotFoundException when the structure is not in
                        // Facilites, and Add throws when two fittings of one structure share a
                        // slot.
                        profile.Facilites[id].StructureFitting.Add(sfm.Slot, sfm);
                    }
                }

                return profile;
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, and the finally block closes the connection
                // on both paths.
                throw;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Every profile is built with one query per table instead of one set of queries per
        /// profile.
        /// </summary>
        internal List<ManufacturingProfileModel> GetManufacturingProfiles()
        {
            using var cn = new SqlCeConnection(_connectionString);
            try
            {
                cn.Open();

                using var cmd = cn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ManProfiles";
                cmd.IndexName = "PK_ManProfiles";

                // The dictionary is keyed by ProfileId so that later rows, which carry their
                // profile id in column 0, can be routed to their profile.
                Dictionary<int, ManufacturingProfileModel> manufacturingProfiles = [];
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var mpm = new ManufacturingProfileModel()
                        {
                            ProfileId = dr.GetInt32(0),
                            Name = dr.GetString(1),
                            FacilityUsageList = [],
                            Facilites = []
                        };
                        manufacturingProfiles.Add(mpm.ProfileId, mpm);
                    }
                }

                cmd.CommandType = System.Data.CommandType.Text;
                cmd.IndexName = null;
                // Facilities with ids below 1000000000 get their owner from Corporations and their
                // name from Stations. The next query handles ids at or above that value through
                // ResolvedNames and Structures. The inner JOIN drops profile rows whose facility
                // is absent from IndustryFacilities.
                cmd.CommandText = @"SELECT PF.*,
F.*,
C.Name, R.Name, S.Name, T.TypeName, ST.Name
FROM ManProfileFacilities PF
JOIN IndustryFacilities F on F.FacilityId = PF.FacilityId
left join Corporations C on C.CorporationId = F.OwnerId
left join Regions R on R.RegionId = F.RegionId
left join Systems S on S.SystemId = F.SolarSystemId
left join Types T on T.TypeId = F.TypeId
left join Stations ST on ST.StationId = F.FacilityId
where F.FacilityId < 1000000000";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int key = dr.GetInt32(0);
                        // This throws KeyNotFoundException if a ManProfileFacilities row names a
                        // profile that is absent from ManProfiles.
                        var mpm = manufacturingProfiles[key];
                        // Columns 4 to 9 are read without NULL checks, so the ids and the Gone
                        // flag must be non-NULL for these rows, or the getter throws.
                        var f = new FacilityModel()
                        {
                            FacilityId = dr.GetInt64(1),
                            OwnerId = dr.GetInt32(4),
                            RegionId = dr.GetInt32(5),
                            SystemId = dr.GetInt32(6),
                            TypeId = dr.GetInt32(7),
                            Tax = dr.GetNullableFloat(8),
                            Gone = dr.GetBoolean(9),
                            Owner = dr.GetNullableString(10),
                            Region = dr.GetNullableString(11),
                            SystemName = dr.GetNullableString(12),
                            TypeName = dr.GetNullableString(13),
                            FacilityName = dr.GetNullableString(14),
                            StructureFitting = [],
                            BonusGroups = []
                        };
                        mpm.Facilites.Add(f.FacilityId, f);

                        FacilityUsageModel fu = new()
                        {
                            FacilityId = f.FacilityId,
                            Facility = f.FacilityName,
                            SystemId = f.SystemId,
                            ManufacturingGroups = (ManufacturingGroupsEnum)dr.GetInt64(2),
                        };
                        mpm.FacilityUsageList.Add(fu.FacilityId, fu);
                    }
                }

                cmd.CommandType = System.Data.CommandType.Text;
                cmd.IndexName = null;
                // This query has the same column layout as the previous one, so the same ordinals
                // and mapping apply.
                cmd.CommandText = @"SELECT PF.*,
F.*,
N.Name, R.Name, S.Name, T.TypeName, ST.Name
FROM ManProfileFacilities PF
JOIN IndustryFacilities F on F.FacilityId = PF.FacilityId
left join ResolvedNames N on N.Id = F.OwnerId
left join Regions R on R.RegionId = F.RegionId
left join Systems S on S.SystemId = F.SolarSystemId
left join Types T on T.TypeId = F.TypeId
left join Structures ST on ST.StructureId = F.FacilityId
where F.FacilityId >= 1000000000";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int key = dr.GetInt32(0);
                        var mpm = manufacturingProfiles[key];
                        var f = new FacilityModel()
                        {
                            FacilityId = dr.GetInt64(1),
                            OwnerId = dr.GetInt32(4),
                            RegionId = dr.GetInt32(5),
                            SystemId = dr.GetInt32(6),
                            TypeId = dr.GetInt32(7),
                            Tax = dr.GetNullableFloat(8),
                            Gone = dr.GetBoolean(9),
                            Owner = dr.GetNullableString(10),
                            Region = dr.GetNullableString(11),
                            SystemName = dr.GetNullableString(12),
                            TypeName = dr.GetNullableString(13),
                            FacilityName = dr.GetNullableString(14),
                            StructureFitting = [],
                            BonusGroups = []
                        };
                        mpm.Facilites.Add(f.FacilityId, f);

                        FacilityUsageModel fu = new()
                        {
                            FacilityId = f.FacilityId,
                            Facility = f.FacilityName,
                            SystemId = f.SystemId,
                            ManufacturingGroups = (ManufacturingGroupsEnum)dr.GetInt64(2),
                        };
                        mpm.FacilityUsageList.Add(fu.FacilityId, fu);
                    }
                }

                // Bonuses for every facility used by any profile are loaded in a single query.
                cmd.CommandText = @"SELECT B.* FROM IndustryFacilityBonuses B
WHERE B.FacilityId IN (SELECT DISTINCT FacilityId FROM ManProfileFacilities)";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var id = dr.GetInt64(0);
                        var rb = new RigBonusModel()
                        {
                            Group = (ManufacturingGroupsEnum)dr.GetInt64(1),
                            ME = (decimal?)dr.GetNullableFloat(2),
                            TE = (decimal?)dr.GetNullableFloat(3),
                            CostBonus = (decimal?)dr.GetNullableFloat(4)
                        };
                        // A facility can belong to several profiles, so the same RigBonusModel
                        // instance is added to each profile that holds it; changing it through one
                        // profile changes it in all of them.
                        foreach (var mpm in manufacturingProfiles.Values)
                        {
                            if (mpm.Facilites.TryGetValue(id, out var fm))
                            {
                                fm.BonusGroups.Add(rb);
                            }
                        }
                    }
                }

                // There is no profile filter here: ProfileId in column 0 routes each fitting, and
                // a structure used by two profiles yields one row per profile.
                cmd.CommandText = @"SELECT PF.ProfileId, SF.*, T.TypeName FROM ManProfileFacilities PF
JOIN StructureFitting SF on SF.StructureId = PF.FacilityId
LEFT JOIN Types T on T.TypeId = SF.ModuleId";
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int pid = dr.GetInt32(0);
                        long sid = dr.GetInt64(1);
                        var sfm = new StructureFittingModel()
                        {
                            Slot = (FittingSlot)dr.GetByte(2),
                            ModuleTypeId = dr.GetInt32(3),
                            Module = dr.GetNullableString(4)
                        };
                        // manufacturingProfiles[pid] throws for an unknown profile. A structure
                        // missing from that profile's facilities, such as one dropped by the inner
                        // join above, is skipped. A repeated slot on one structure makes Add
                        // throw.
                        if (manufacturingProfiles[pid].Facilites.TryGetValue(sid, out var fm))
                        {
                            fm.StructureFitting.Add(sfm.Slot, sfm);
                        }
                    }
                }

                return manufacturingProfiles.Values.ToList();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                cn.Close();
            }
        }
    }
}
