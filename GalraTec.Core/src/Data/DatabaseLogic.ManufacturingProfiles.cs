/*
 * Reads and writes manufacturing profiles in a SQL Server Compact database, together with their
 * facility links, facility records, rig bonuses and structure fittings, as one part of the
 * DatabaseLogic partial class. Every method opens its own connection from _connectionString,
 * rethrows any exception unchanged and closes the connection in finally, so calls share no state
 * beyond the database itself. Most writes open TableDirect result sets on a primary-key index and
 * Seek to a key, then update the row they find or insert a new one. Deletes and the fitting lookup
 * use parameterized SQL instead. StoreNewManufacturingProfile writes the profile row, its
 * ManProfileFacilities links, the IndustryFacilities rows and the IndustryFacilityBonuses rows in
 * that order; the smaller methods each touch one to four of these tables.
 */
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    #region Get

    /// <summary>
    /// Loads every custom buy/sell price row keyed by product id, with name, group, meta group and
    /// market group taken from the joined Types row.
    /// </summary>
    internal Dictionary<int, IndustryCustomPriceModel> GetCustomIndustryPrices()
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();
            SqlCeCommand cmd = conn.CreateCommand();

            // Columns are read by position, so P.* must yield ProductId, BuyPrice and SellPrice as
            // ordinals 0 to 2 for the Types columns to land at 3 to 6. The left join keeps price
            // rows that have no matching Types row, and their joined fields come back null, which
            // is why nullable getters are used for them.
            cmd.CommandText = "select P.*, T.TypeName, T.GroupId, T.MetaGroupId, T.MarketGroupId from IndustryCustomPrices P left join Types T on T.TypeId = P.ProductId";

            var items = new Dictionary<int, IndustryCustomPriceModel>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    IndustryCustomPriceModel item = new()
                    {
                        ProductId = reader.GetInt32(0),
                        BuyPrice = reader.GetNullableDouble(1),
                        SellPrice = reader.GetNullableDouble(2),
                        Name = reader.GetNullableString(3),
                        GroupId = reader.GetNullableInt(4),
                        MetaGroup = (MetaGroupEnum?)reader.GetNullableByte(5),
                        MarketGroupId = reader.GetNullableInt(6)
                    };

                    // Dictionary.Add throws ArgumentException if two rows share a ProductId, which
                    // would abort the whole load.
                    items.Add(item.ProductId, item);
                }
            }

            return items;
        }
        catch (Exception)
        {
            // Rethrows without wrapping, so the caller sees the original exception and stack
            // trace; the finally block still closes the connection.
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Get

    #region Store

    /// <summary>
    /// Inserts or updates a <see cref="ManufacturingProfileModel"/>
    /// </summary>
    /// <param name="profile"></param>
    internal void StoreNewManufacturingProfile(ManufacturingProfileModel profile)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();
            SqlCeCommand cmd = conn.CreateCommand();

            // Get max ProfileId and assing to profile
            if (profile.ProfileId >= 0)
            {
                // When ProfileId is zero or positive it is replaced by MAX(ProfileId)+1, while a
                // negative ProfileId is kept as given. Example: stored ids 1, 2 and 4 give 5.
                cmd.CommandText = "SELECT MAX(ProfileId) FROM ManProfiles";

                var obj = cmd.ExecuteScalar();
                // MAX over an empty table yields DBNull, so that case gives 1; otherwise the
                // scalar is cast to int and incremented.
                var newId = obj == DBNull.Value ? 1 : ((int)obj) + 1;
                profile.ProfileId = newId;
            }

            // Profiles
            cmd.CommandType = CommandType.TableDirect;
            // TableDirect opens the named table itself instead of running SQL, and IndexName must
            // be set before ExecuteResultSet so later Seek calls use the primary key. This
            // CommandType stays in force for every table the method opens afterwards.
            cmd.CommandText = "ManProfiles";

            cmd.IndexName = "PK_ManProfiles";

            // Each result set is disposed before CommandText changes, so only one table is open
            // for writing at a time.
            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord record = rs.CreateRecord();
                // The profile row is inserted without a Seek, so an id already present in
                // ManProfiles makes Insert fail on the primary key, and the exception propagates.
                record.SetInt32(0, profile.ProfileId);
                record.SetString(1, profile.Name);

                rs.Insert(record);
            }

            // Profile Facilities
            cmd.CommandText = "ManProfileFacilities";

            cmd.IndexName = "PK_ManProfileFacilities";

            using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Writes one link row per FacilityUsageList entry: the entry key becomes the
                // facility id column and the ManufacturingGroups flags are stored as their long
                // value.
                foreach (var kv in profile.FacilityUsageList)
                {
                    var structureId = kv.Key;
                    var usageModel = kv.Value;

                    SqlCeUpdatableRecord record = rs.CreateRecord();
                    record.SetInt32(0, profile.ProfileId);
                    record.SetInt64(1, structureId);
                    record.SetInt64(2, (long)usageModel.ManufacturingGroups);

                    rs.Insert(record);
                }
            }

            // Facilities
            cmd.CommandText = "IndustryFacilities";

            cmd.IndexName = "PK_IndustryFacilities";

            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Upsert by FacilityId: an existing row is updated in place, and a missing one is
                // inserted with all seven columns.
                foreach (FacilityModel facility in profile.Facilites.Values)
                {
                    if (reader.Seek(DbSeekOptions.FirstEqual, facility.FacilityId))
                    {
                        // Seek only positions the cursor; Read moves onto the found row so that
                        // the following SetValue and Update act on it.
                        reader.Read();

                        reader.SetValue(5, facility.Tax.OrDbNull());

                        // For an existing facility Tax is always refreshed, but region and owner
                        // are overwritten only when the id exceeds 100000000, and SystemId and
                        // TypeId are never changed on update. Example: id 60000001 keeps its
                        // stored owner and region, while id 1000000000001 gets both replaced.
                        if (facility.FacilityId > 100000000)
                        {
                            reader.SetInt32(2, facility.RegionId);
                            reader.SetInt32(1, facility.OwnerId);
                        }
                        reader.Update();
                    }
                    else
                    {
                        SqlCeUpdatableRecord record = reader.CreateRecord();
                        record.SetInt64(0, facility.FacilityId);
                        record.SetInt32(1, facility.OwnerId);
                        record.SetInt32(2, facility.RegionId);
                        record.SetInt32(3, facility.SystemId);
                        record.SetInt32(4, facility.TypeId);
                        record.SetValue(5, facility.Tax.OrDbNull());
                        // New facility rows always get false in column 6; updates never touch that
                        // column.
                        record.SetBoolean(6, false);

                        reader.Insert(record);
                    }
                }
            }

            // Facility Bonus
            cmd.CommandText = "IndustryFacilityBonuses";

            cmd.IndexName = "PK_IndustryFacilityBonuses";

            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // A second pass over the same facilities writes rig bonuses after all facility
                // rows exist. Facilities whose BonusGroups is null are skipped entirely.
                foreach (FacilityModel facility in profile.Facilites.Values)
                {
                    if (facility.BonusGroups != null)
                    {
                        foreach (RigBonusModel bonus in facility.BonusGroups)
                        {
                            // The bonus key is the pair (FacilityId, Group). A pair that already
                            // exists gets its ME, TE and CostBonus overwritten, and a new pair is
                            // inserted. Stored bonus rows for groups not in the list are left as
                            // they are.
                            if (reader.Seek(DbSeekOptions.FirstEqual, facility.FacilityId, bonus.Group))
                            {
                                // Update
                                reader.Read();
                                reader.SetValue(2, bonus.ME.OrDbNull());
                                reader.SetValue(3, bonus.TE.OrDbNull());
                                reader.SetValue(4, bonus.CostBonus.OrDbNull());
                                reader.Update();
                            }
                            else
                            {
                                SqlCeUpdatableRecord record = reader.CreateRecord();
                                record.SetInt64(0, facility.FacilityId);
                                record.SetInt64(1, (long)bonus.Group);
                                record.SetValue(2, bonus.ME.OrDbNull());
                                record.SetValue(3, bonus.TE.OrDbNull());
                                record.SetValue(4, bonus.CostBonus.OrDbNull());

                                reader.Insert(record);
                            }
                        }
                    }
                    
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Store

    #region Delete

    /// <summary>
    /// Deletes a industryprofile and usages
    /// </summary>
    /// <param name="profileId"></param>
    internal void DeleteManufacturingProfile(int profileId)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            // Link rows are removed first so that no ManProfileFacilities row is left pointing at
            // the deleted profile id. The facilities themselves, their bonuses and their fittings
            // are not touched.
            cmd.CommandText = "DELETE FROM ManProfileFacilities WHERE ProfileId = @profileId";
            cmd.Parameters.AddWithValue("@profileId", profileId);
            cmd.ExecuteNonQuery();
            // The @profileId parameter added above stays on the command, so the second statement
            // reuses it without adding it again.
            cmd.CommandText = "DELETE FROM ManProfiles WHERE ProfileId = @profileId";
            cmd.ExecuteNonQuery();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Delete

    #region Rename

    /// <summary>
    /// Renames a manufacturing profile
    /// </summary>
    /// <param name="profileId"></param>
    /// <param name="name"></param>
    internal void RenameManufacturingProfile(int profileId, string name)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ManProfiles";

            cmd.IndexName = "PK_ManProfiles";

            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // An unknown profileId matches no row, and the method returns without changing
                // anything or reporting it.
                if (reader.Seek(DbSeekOptions.FirstEqual, profileId) && reader.Read())
                {
                    reader.SetString(1, name);
                    reader.Update();
                }
            }

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion

    #region Update

    /// <summary>
    /// Updates a FacilityModel in IndustryFacilities
    /// </summary>
    /// <param name="facility"></param>
    internal void UpdateIndustryFacility(FacilityModel facility)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "IndustryFacilities";

            cmd.IndexName = "PK_IndustryFacilities";

            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Same upsert rules as in StoreNewManufacturingProfile: Tax is always written,
                // region and owner only when the id is above 100000000, and column 6 is set to
                // false when a row is inserted for an absent id.
                if (reader.Seek(DbSeekOptions.FirstEqual, facility.FacilityId))
                {
                    reader.Read();

                    reader.SetValue(5, facility.Tax.OrDbNull());

                    if (facility.FacilityId > 100000000)
                    {
                        reader.SetInt32(2, facility.RegionId);
                        reader.SetInt32(1, facility.OwnerId);
                    }
                    reader.Update();
                }
                else
                {
                    SqlCeUpdatableRecord record = reader.CreateRecord();
                    record.SetInt64(0, facility.FacilityId);
                    record.SetInt32(1, facility.OwnerId);
                    record.SetInt32(2, facility.RegionId);
                    record.SetInt32(3, facility.SystemId);
                    record.SetInt32(4, facility.TypeId);
                    record.SetValue(5, facility.Tax.OrDbNull());
                    record.SetBoolean(6, false);
                    
                    reader.Insert(record);
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Inserts or updates a FacilityUsageModel in ManProfileFacilities
    /// </summary>
    /// <param name="profileId"></param>
    /// <param name="usageModel"></param>
    internal void UpdateManufacturingFacilityUsage(int profileId, FacilityUsageModel usageModel)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ManProfileFacilities";

            cmd.IndexName = "PK_ManProfileFacilities";
            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Only expecting one row in these conditions
                if (reader.Seek(DbSeekOptions.FirstEqual, profileId, usageModel.FacilityId) && reader.Read())
                {
                    reader.SetInt64(2, (long)usageModel.ManufacturingGroups);
                    reader.Update();
                }
                else
                {
                    SqlCeUpdatableRecord record = reader.CreateRecord();
                    record.SetInt32(0, profileId);
                    record.SetInt64(1, usageModel.FacilityId);
                    record.SetInt64(2, (long)usageModel.ManufacturingGroups);
                    reader.Insert(record);
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Updates FacilityModel in IndustryFacilityBonuses and StructureFittings
    /// </summary>
    /// <param name="facility"></param>
    internal void UpdateManufacturingFacilityBonusAndFitting(FacilityModel facility)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            // Bonus
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "IndustryFacilityBonuses";

            cmd.IndexName = "PK_IndustryFacilityBonuses";
            // The range limits the result set to this facility's bonus rows over groups 0 through
            // long.MaxValue, and Seek then locates one group within it.
            cmd.SetRange(DbRangeOptions.MatchRange, facility.FacilityId, (long)0, facility.FacilityId, (long)long.MaxValue);
            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // A null BonusGroups leaves every stored bonus row unchanged, and rows for groups
                // missing from the list are never deleted here.
                if (facility.BonusGroups != null)
                {
                    foreach (var bonus in facility.BonusGroups)
                    {
                        if (reader.Seek(DbSeekOptions.FirstEqual, facility.FacilityId, bonus.Group))
                        {
                            // Update
                            reader.Read();
                            reader.SetValue(2, bonus.ME.OrDbNull());
                            reader.SetValue(3, bonus.TE.OrDbNull());
                            reader.SetValue(4, bonus.CostBonus.OrDbNull());
                            reader.Update();
                        }
                        else
                        {
                            SqlCeUpdatableRecord record = reader.CreateRecord();
                            record.SetInt64(0, facility.FacilityId);
                            record.SetInt64(1, (long)bonus.Group);
                            record.SetValue(2, bonus.ME.OrDbNull());
                            record.SetValue(3, bonus.TE.OrDbNull());
                            record.SetValue(4, bonus.CostBonus.OrDbNull());
                            reader.Insert(record);
                        }
                    }
                }
            }

            // CommandType is still TableDirect, so changing CommandText and IndexName reopens the
            // fitting table. The new range replaces the bonus range and covers slots 0 to 255 of
            // this structure.
            cmd.CommandText = "StructureFitting";
            cmd.IndexName = "PK_StructureFitting";
            cmd.SetRange(DbRangeOptions.MatchRange, facility.FacilityId, (byte)0, facility.FacilityId, (byte)255);

            // Holds the fittings that should be stored, keyed by slot number.
            Dictionary<byte, StructureFittingModel> fittings = [];

            if (facility.StructureFitting != null)
            {
                foreach (var fitting in facility.StructureFitting.Values)
                {
                    // Only fittings with a positive module type id are kept, so an emptied slot is
                    // deleted from the table below. Two fittings with the same slot would make Add
                    // throw.
                    if (fitting.ModuleTypeId.HasValue && fitting.ModuleTypeId > 0)
                        fittings.Add((byte)fitting.Slot, fitting);
                }
            }

            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Compares stored rows with the wanted set. A stored slot that is still wanted
                // gets its module id updated and is removed from the dictionary, and any other
                // stored slot is deleted. Whatever remains in the dictionary is inserted
                // afterwards. Example: stored slots 0 and 1 with wanted slots 1 and 2 gives slot 0
                // deleted, slot 1 updated and slot 2 inserted.
                while (reader.Read())
                {
                    byte slot = reader.GetByte(1);
                    // Does it exist in the first
                    if (fittings.TryGetValue(slot, out StructureFittingModel? value))
                    {
                        // Update
                        reader.SetInt32(2, value.ModuleTypeId!.Value);
                        reader.Update();
                        // Remove it from our dictionary
                        fittings.Remove(slot);
                    }
                    else
                    {
                        // Delete this row
                        reader.Delete();
                    }
                }
                // New items
                foreach (var fitting in fittings.Values)
                {
                    // Inserts run only after the scan has finished, so the rows added here are
                    // never revisited by the update-or-delete loop.
                    SqlCeUpdatableRecord record = reader.CreateRecord();

                    record.SetInt64(0, facility.FacilityId);
                    record.SetByte(1, (byte)fitting.Slot);
                    record.SetInt32(2, fitting.ModuleTypeId!.Value);

                    reader.Insert(record);
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Update

    #region Add

    /// <summary>
    /// Adds a new Industry Profile Facility
    /// </summary>
    /// <param name="profileId"></param>
    /// <param name="facility"></param>
    internal void AddManufacturingProfileFacility(int profileId, FacilityModel facility, FacilityUsageModel usageModel)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ManProfileFacilities";

            // Store the usage model
            cmd.IndexName = "PK_ManProfileFacilities";

            // Same (ProfileId, FacilityId) upsert as UpdateManufacturingFacilityUsage, done before
            // the facility row itself is written.
            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Only expecting one row in these conditions
                if (reader.Seek(DbSeekOptions.FirstEqual, profileId, facility.FacilityId) && reader.Read())
                {
                    reader.SetInt64(2, (long)usageModel.ManufacturingGroups);
                    reader.Update();
                }
                else
                {
                    SqlCeUpdatableRecord record = reader.CreateRecord();
                    record.SetInt32(0, profileId);
                    record.SetInt64(1, usageModel.FacilityId);
                    record.SetInt64(2, (long)usageModel.ManufacturingGroups);
                    reader.Insert(record);
                }
            }

            // Store the facility
            cmd.CommandText = "IndustryFacilities";
            cmd.IndexName = "PK_IndustryFacilities";
            // Facility upsert with the same rules as the other methods: Tax always, owner and
            // region only above 100000000, and column 6 false on insert.
            using (SqlCeResultSet reader = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (reader.Seek(DbSeekOptions.FirstEqual, facility.FacilityId))
                {
                    reader.Read();

                    reader.SetValue(5, facility.Tax.OrDbNull());

                    if (facility.FacilityId > 100000000)
                    {
                        reader.SetInt32(2, facility.RegionId);
                        reader.SetInt32(1, facility.OwnerId);
                    }

                    reader.Update();
                }
                else
                {
                    SqlCeUpdatableRecord record = reader.CreateRecord();
                    record.SetInt64(0, facility.FacilityId);
                    record.SetInt32(1, facility.OwnerId);
                    record.SetInt32(2, facility.RegionId);
                    record.SetInt32(3, facility.SystemId);
                    record.SetInt32(4, facility.TypeId);
                    record.SetValue(5, facility.Tax.OrDbNull());
                    record.SetBoolean(6, false);

                    reader.Insert(record);
                }
            }

            // NPC facilities skip both bonus and fitting handling. For other facilities the
            // database is read back, and the facility object passed in can be changed.
            if (facility.IsNpcFacility == false)
            {
                // Update bonus if no data
                cmd.CommandText = "IndustryFacilityBonuses";
                cmd.IndexName = "PK_IndustryFacilityBonuses";
                // The range restricts the reader to this facility's bonus rows across all groups.
                cmd.SetRange(DbRangeOptions.MatchRange, facility.FacilityId, 0, facility.FacilityId, long.MaxValue);

                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    List<RigBonusModel> bonusList = [];
                    while (reader.Read())
                    {
                        // Bonus values are read as nullable floats and cast to decimal?, so a null
                        // column stays null instead of becoming zero.
                        RigBonusModel bonus = new()
                        {
                            Group = (ManufacturingGroupsEnum)reader.GetInt64(1),
                            ME = (decimal?)reader.GetNullableFloat(2),
                            TE = (decimal?)reader.GetNullableFloat(3),
                            CostBonus = (decimal?)reader.GetNullableFloat(4)
                        };

                        bonusList.Add(bonus);
                    }

                    // Stored bonuses take precedence: if any exist they replace
                    // facility.BonusGroups, and the facility's own bonuses are written only when
                    // the table had none. Example: two stored rows replace a three-item list from
                    // the caller, and nothing is inserted.
                    if (bonusList.Count > 0)
                    {
                        facility.BonusGroups = bonusList;
                    }
                    else
                    {
                        // The same command and range are reused to open an updatable result set.
                        // When BonusGroups is null, nothing is inserted.
                        using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                        {
                            if (facility.BonusGroups != null)
                            {
                                foreach (var bonus in facility.BonusGroups)
                                {
                                    SqlCeUpdatableRecord record = resultSet.CreateRecord();
                                    record.SetInt64(0, facility.FacilityId);
                                    record.SetInt64(1, (long)bonus.Group);
                                    record.SetValue(2, bonus.ME.OrDbNull());
                                    record.SetValue(3, bonus.TE.OrDbNull());
                                    record.SetValue(4, bonus.CostBonus.OrDbNull());

                                    resultSet.Insert(record);
                                }
                            }
                        }
                    }
                }

                // Get the items
                cmd.CommandType = CommandType.Text;
                // The left join keeps fittings whose module has no Types row, and for those Module
                // is read as null.
                cmd.CommandText = "SELECT SF.*, T.TypeName FROM StructureFitting SF LEFT JOIN Types T on T.TypeId = SF.ModuleId WHERE SF.StructureId = @structureId";
                cmd.Parameters.AddWithValue("@structureId", facility.FacilityId);

                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    List<StructureFittingModel> fittingList = [];
                    while (reader.Read())
                    {
                        StructureFittingModel fm = 
                            new() 
                            { 
                                Slot = (FittingSlot)reader.GetByte(1), 
                                ModuleTypeId = reader.GetInt32(2),
                                Module = reader.GetNullableString(3)
                            };
                        
                        fittingList.Add(fm);
                    }

                    if (fittingList.Count > 0)
                    {
                        foreach (var fitting in fittingList)
                        {
                            // Only slots that already exist as keys in facility.StructureFitting
                            // are replaced by stored fittings, and stored slots absent from it are
                            // ignored. StructureFitting must be non-null whenever the structure
                            // has stored fittings, since ContainsKey is called on it.
                            if (facility.StructureFitting.ContainsKey(fitting.Slot))
                            {
                                facility.StructureFitting[fitting.Slot] = fitting;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Add

    #region Remove

    /// <summary>
    /// Removes the facility from the manufacturing profiles facilities
    /// </summary>
    /// <param name="profileId"></param>
    /// <param name="facilityId"></param>
    internal void DeleteManufacturingProfileFacility(int profileId, long facilityId)
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            // Removes only the link between this profile and this facility; the IndustryFacilities
            // row, its bonuses and its fittings remain.
            cmd.CommandText = "DELETE FROM ManProfileFacilities WHERE ProfileId = @profileId AND FacilityId = @facilityId";
            cmd.Parameters.AddWithValue("@profileId", profileId);
            cmd.Parameters.AddWithValue("@facilityId", facilityId);

            // If no row matches, nothing is deleted and no error is raised.
            cmd.ExecuteNonQuery();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    #endregion Remove

    #region Other

    /// <summary>
    /// Returns a dictionary of manufacturing profiles
    /// </summary>
    /// <returns></returns>
    internal Dictionary<int, string> GetManufacturingProfileNames()
    {
        SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();

            // Reads the whole ManProfiles table directly through its primary-key index rather than
            // with a SQL query.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ManProfiles";

            cmd.IndexName = "PK_ManProfiles";

            // The dictionary is keyed by ProfileId, so a repeated id would make Add throw.
            Dictionary<int, string> names = [];
            using (SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    int id = reader.GetInt32(0);
                    string name = reader.GetString(1);
                    names.Add(id, name);
                }
            }

            return names;

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }
    #endregion Other
}
