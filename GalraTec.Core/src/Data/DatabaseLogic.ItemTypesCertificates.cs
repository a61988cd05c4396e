/*
 * Reads and writes item types, their dogma attributes and effects, certificates and meta groups in
 * a SQL Server Compact database. Each method opens its own connection from _connectionString and
 * disposes it on return, so the methods share no state but the database itself. Five of the six
 * writers and readers open tables directly with a named index, Seek a row by key, then either
 * update it in place or insert a new record, which gives upsert behaviour without SQL.
 * StoreItemType instead uses parameterised SQL and only inserts a type that is absent. The _New
 * import variants take YAML models whose text fields carry per-language values, and store only the
 * en text.
 */
using System.Data;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Sde.YamlModels;
// ReSharper disable ParameterTypeCanBeEnumerable.Local
// ReSharper disable ParameterTypeCanBeEnumerable.Global

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Looks up a type by exact name through the IDX_Types_TypeName index and maps reader ordinals
    /// 0 to 13 onto ItemType, so those ordinals must follow the column order of the Types table.
    /// When no row matches, the method returns null even though its declared type is not nullable.
    /// The returned object holds only the Types columns; DogmaAttributes and DogmaEffects are not
    /// read here.
    /// </summary>
    internal ItemType GetItemType(string typeName)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();

        var cmd = connection.CreateCommand();
        // TableDirect opens the table by name, and IndexName picks the index that Seek searches,
        // so the seek value below must match that index's key, here a single name string.
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Types";
        cmd.IndexName = "IDX_Types_TypeName";

        ItemType? result = null;
        using var dr = cmd.ExecuteReader();
        // Seek only positions the reader at the first row equal to typeName; Read is still needed
        // to load that row, and when several rows share the name only the first one is mapped.
        if (dr.Seek(DbSeekOptions.FirstEqual, typeName) && dr.Read())
        {
            result = new ItemType
            {
                TypeId = dr.GetInt32(0),
                GroupId = dr.GetInt32(1),
                Name = dr.GetString(2),
                Description = dr.GetString(3),
                Published = dr.GetBoolean(4),
                MarketGroupId = dr.GetNullableInt(5),
                GraphicId = dr.GetNullableInt(6),
                IconId = dr.GetNullableInt(7),
                Capacity = dr.GetNullableFloat(8),
                Mass = dr.GetNullableFloat(9),
                PackagedVolume = dr.GetNullableFloat(10),
                PortionSize = dr.GetNullableInt(11),
                Radius = dr.GetNullableFloat(12),
                Volume = dr.GetNullableFloat(13)
            };
        }
        return result;
    }

    /// <summary>
    /// Writes the Types row keyed by TypeId, updating it if it exists or inserting it if not, then
    /// replaces all of the type's dogma rows: existing attribute and effect rows are deleted and
    /// the item's current lists are inserted. Afterwards the dogma tables hold exactly what the
    /// item carries, so a null or empty list leaves the type with no rows in that table.
    /// </summary>
    internal void UpdateItemType(ItemType itemType)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();

        var cmd = connection.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Types";
        cmd.IndexName = "PK_TypeId";
        
        // The updatable result set is scoped to this block, so it is disposed before the same
        // command object is reused for the DELETE statements below.
        using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
        {
            // Seeking on PK_TypeId with the id decides between the in-place update and the insert
            // branch; Read is required to make the found row current before its columns are set.
            if (rs.Seek(DbSeekOptions.FirstEqual, itemType.TypeId) && rs.Read())
            {
                // The update path starts at ordinal 1 because column 0 is the TypeId key the row
                // was found by and stays unchanged.
                rs.SetInt32(1, itemType.GroupId);
                rs.SetString(2, itemType.Name);
                rs.SetString(3, itemType.Description);
                rs.SetBoolean(4, itemType.Published);
                rs.SetValue(5, itemType.MarketGroupId.OrDbNull());
                rs.SetValue(6, itemType.GraphicId.OrDbNull());
                rs.SetValue(7, itemType.IconId.OrDbNull());
                rs.SetValue(8, itemType.Capacity.OrDbNull());
                rs.SetValue(9, itemType.Mass.OrDbNull());
                rs.SetValue(10, itemType.PackagedVolume.OrDbNull());
                rs.SetValue(11, itemType.PortionSize.OrDbNull());
                rs.SetValue(12, itemType.Radius.OrDbNull());
                rs.SetValue(13, itemType.Volume.OrDbNull());
                rs.Update();
            }
            else
            {
                // A new record must also set column 0, the TypeId, since no existing row supplies
                // it; the remaining ordinals match the update branch and GetItemType.
                var record = rs.CreateRecord();
                record.SetInt32(0, itemType.TypeId);
                record.SetInt32(1, itemType.GroupId);
                record.SetString(2, itemType.Name);
                record.SetString(3, itemType.Description);
                record.SetBoolean(4, itemType.Published);
                record.SetValue(5, itemType.MarketGroupId.OrDbNull());
                record.SetValue(6, itemType.GraphicId.OrDbNull());
                record.SetValue(7, itemType.IconId.OrDbNull());
                record.SetValue(8, itemType.Capacity.OrDbNull());
                record.SetValue(9, itemType.Mass.OrDbNull());
                record.SetValue(10, itemType.PackagedVolume.OrDbNull());
                record.SetValue(11, itemType.PortionSize.OrDbNull());
                record.SetValue(12, itemType.Radius.OrDbNull());
                record.SetValue(13, itemType.Volume.OrDbNull());
                rs.Insert(record);
            }
        }

        // The command is switched to text mode for SQL. The @typeId parameter added here serves
        // both DELETE statements, because parameters stay attached across a change of CommandText.
        cmd.CommandType = CommandType.Text;
        cmd.CommandText = "DELETE FROM DogmaTypeAttributes WHERE TypeId=@typeId";
        cmd.Parameters.AddWithValue("@typeId", itemType.TypeId);
        cmd.ExecuteNonQuery();
        
        cmd.CommandText = "DELETE FROM DogmaTypeEffects WHERE TypeId=@typeId";
        cmd.ExecuteNonQuery();
        // Parameters are cleared so that none stay attached when the command is switched back to
        // TableDirect for the inserts below.
        cmd.Parameters.Clear();
        
        cmd.CommandType = CommandType.TableDirect;
        
        // When DogmaAttributes is null this block is skipped, and the type keeps no attribute rows
        // because they were already deleted above.
        if (itemType.DogmaAttributes != null)
        {
            cmd.CommandText = "DogmaTypeAttributes";
            cmd.IndexName = "PK_DogmaTypeAttributes";
            
            // No Seek is done before each insert: the DELETE above already removed every attribute
            // row for this TypeId. attribute_id is written as a 16-bit value to column 1 and value
            // as a float to column 2.
            using var rs2 = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (var dta in itemType.DogmaAttributes)
            {
                var record = rs2.CreateRecord();
                record.SetInt32(0, itemType.TypeId);
                record.SetInt16(1, dta.attribute_id);
                record.SetFloat(2, dta.value);
                rs2.Insert(record);
            }
        }

        // Same pattern as the attributes: a null DogmaEffects list leaves the type with no effect
        // rows after the earlier delete.
        if (itemType.DogmaEffects != null)
        {
            cmd.CommandText = "DogmaTypeEffects";
            cmd.IndexName = "PK_DogmaTypeEffects";

            using var rs3 = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (var dte in itemType.DogmaEffects)
            {
                var record = rs3.CreateRecord();
                record.SetInt32(0, itemType.TypeId);
                record.SetInt16(1, dte.effect_id);
                record.SetBoolean(2, dte.is_default);
                rs3.Insert(record);
            }
        }
    }

    /// <summary>
    /// Inserts a type and its dogma rows only when the type is not yet stored. If Types already
    /// holds the TypeId (count 1), nothing at all is written, including the attribute and effect
    /// rows, so this method never updates existing data. All commands and typed parameters are
    /// prepared once up front, and only parameter values change per row.
    /// </summary>
    internal void StoreItemType(ItemType itemType)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();

        var typeCheckCmd = connection.CreateCommand();
        typeCheckCmd.CommandText = "SELECT Count(TypeId) FROM Types WHERE TypeId = @id";
        var typeCheckIdParam = typeCheckCmd.Parameters.Add("@id", SqlDbType.Int);
        
        var cmd = connection.CreateCommand();
        // The INSERT lists columns in a different order from the table ordinals used elsewhere in
        // this class; named parameters bind by name, so that order does not matter here.
        cmd.CommandText = "INSERT INTO Types (TypeId, GroupId, TypeName, Description, Published, Capacity, GraphicId, IconId, MarketGroupId, Mass, PackagedVolume, PortionSize, Radius, Volume) VALUES (@id, @groupId, @name, @desc, @pub, @capacity, @graphicId, @iconId, @marketGroupId, @mass, @packVol, @portionSize, @radius, @volume)";
        var postIdParam = cmd.Parameters.Add("@id", SqlDbType.Int);
        var groupIdParam = cmd.Parameters.Add("@groupId", SqlDbType.Int);
        // Name is sent as NVarChar with size 500 and Description with size 4000; these sizes are
        // declared on the parameters.
        var nameParam = cmd.Parameters.Add("@name", SqlDbType.NVarChar, 500);
        var descParam = cmd.Parameters.Add("@desc", SqlDbType.NVarChar, 4000);
        var pubParam = cmd.Parameters.Add("@pub", SqlDbType.Bit);
        
        var capacityParam = cmd.Parameters.Add("@capacity", SqlDbType.Real);
        var graphicIdParam = cmd.Parameters.Add("@graphicId", SqlDbType.Int);
        var iconIdParam = cmd.Parameters.Add("@iconId", SqlDbType.Int);
        var marketGroupIdParam = cmd.Parameters.Add("@marketGroupId", SqlDbType.Int);
        var massParam = cmd.Parameters.Add("@mass", SqlDbType.Real);
        var packVolParam = cmd.Parameters.Add("@packVol", SqlDbType.Real);
        var portionSizeParam = cmd.Parameters.Add("@portionSize", SqlDbType.Int);
        var radiusParam = cmd.Parameters.Add("@radius", SqlDbType.Real);
        var volumeParam = cmd.Parameters.Add("@volume", SqlDbType.Real);

        var attributeCheckCmd = connection.CreateCommand();
        attributeCheckCmd.CommandText =
            "SELECT Count(*) FROM DogmaTypeAttributes WHERE TypeId = @typeId AND AttributeId = @attrId";
        var attributeCheckTypeIdParam = attributeCheckCmd.Parameters.Add("@typeId", SqlDbType.Int);
        var attributeCheckAttrIdParam = attributeCheckCmd.Parameters.Add("@attrId", SqlDbType.SmallInt);
        
        var attributeCmd = connection.CreateCommand();
        attributeCmd.CommandText =
            "INSERT INTO DogmaTypeAttributes (TypeId, AttributeId, Value) VALUES (@typeId, @attrId, @value)";
        var postTypeIdParam = attributeCmd.Parameters.Add("@typeId", SqlDbType.Int);
        var postAttrIdParam = attributeCmd.Parameters.Add("@attrId", SqlDbType.SmallInt);
        var postValueParam = attributeCmd.Parameters.Add("@value", SqlDbType.Real);

        var effectCheckCmd = connection.CreateCommand();
        effectCheckCmd.CommandText =
            "SELECT Count(*) FROM DogmaTypeEffects WHERE TypeId = @typeId AND EffectId = @effectId";
        var effectCheckTypeIdParam = effectCheckCmd.Parameters.Add("@typeId", SqlDbType.Int);
        var effectCheckEffectIdParam = effectCheckCmd.Parameters.Add("@effectId", SqlDbType.SmallInt);

        var effectCmd = connection.CreateCommand();
        effectCmd.CommandText =
            "INSERT INTO DogmaTypeEffects (TypeId, EffectId, IsDefault) VALUES (@typeId, @effectId, @isDefault)";
        var postTypeIdParam2 = effectCmd.Parameters.Add("@typeId", SqlDbType.Int);
        var postEffectIdParam2 = effectCmd.Parameters.Add("@effectId", SqlDbType.SmallInt);
        var postIsDefaultParam2 = effectCmd.Parameters.Add("@isDefault", SqlDbType.Bit);

        typeCheckIdParam.Value = itemType.TypeId;
        // COUNT is cast to int from ExecuteScalar. Only a result of exactly 1 skips the insert:
        // for example, 0 means the type is absent and the whole insert path runs, and 1 means it
        // is already present and the method does nothing.
        if ((int)typeCheckCmd.ExecuteScalar() != 1)
        {
            postIdParam.Value = itemType.TypeId;
            groupIdParam.Value = itemType.GroupId;
            nameParam.Value = itemType.Name;
            descParam.Value = itemType.Description;
            pubParam.Value = itemType.Published;

            capacityParam.Value = itemType.Capacity.OrDbNull();
            graphicIdParam.Value = itemType.GraphicId.OrDbNull();
            iconIdParam.Value = itemType.IconId.OrDbNull();
            marketGroupIdParam.Value = itemType.MarketGroupId.OrDbNull();
            massParam.Value = itemType.Mass.OrDbNull();
            packVolParam.Value = itemType.PackagedVolume.OrDbNull();
            portionSizeParam.Value = itemType.PortionSize.OrDbNull();
            radiusParam.Value = itemType.Radius.OrDbNull();
            volumeParam.Value = itemType.Volume.OrDbNull();

            cmd.ExecuteNonQuery();

            // The property pattern passes only when the list is non-null and has at least one
            // element, so both null and empty lists skip attribute inserts.
            if (itemType.DogmaAttributes is {Count: > 0})
            {
                // The TypeId values for the check and insert commands stay the same for every
                // attribute, so they are set once before the loop; only the attribute id and value
                // change on each pass.
                postTypeIdParam.Value = itemType.TypeId;
                attributeCheckTypeIdParam.Value = itemType.TypeId;
                
                foreach (var dta in itemType.DogmaAttributes)
                {
                    attributeCheckAttrIdParam.Value = dta.attribute_id;
                    // Each attribute is checked before insertion, which also handles repeats
                    // within the list. For example, for [(5, 1.0), (5, 2.0)] the first entry finds
                    // count 0 and is inserted, then the second finds count 1 and is skipped, so
                    // the stored value stays 1.0.
                    if ((int) attributeCheckCmd.ExecuteScalar() != 1)
                    {
                        postAttrIdParam.Value = dta.attribute_id;
                        postValueParam.Value = dta.value;
                        attributeCmd.ExecuteNonQuery();
                    }
                }
            }

            // Effects follow the attribute logic: set the fixed TypeId parameters once, then check
            // and insert per effect id, skipping ids already stored for this type.
            if (itemType.DogmaEffects is {Count: > 0})
            {
                effectCheckTypeIdParam.Value = itemType.TypeId;
                postTypeIdParam2.Value = itemType.TypeId;

                foreach (var dte in itemType.DogmaEffects)
                {
                    effectCheckEffectIdParam.Value = dte.effect_id;
                    if ((int) effectCheckCmd.ExecuteScalar() != 1)
                    {
                        postEffectIdParam2.Value = dte.effect_id;
                        postIsDefaultParam2.Value = dte.is_default;
                        effectCmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Upserts each certificate row keyed by its short id, upserts one skill row per (certificate,
    /// skill type) pair with its five level bytes, and adds recommended-type pairs that are
    /// missing. Rows in the database that are absent from the input are never removed. The three
    /// updatable result sets are opened once, before the loop, and are reused for every Seek across
    /// all certificates.
    /// </summary>
    internal void ImportCertificates(Dictionary<short, CertificateYaml> certificates)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();
        
        var certificateCmd = connection.CreateCommand();
        certificateCmd.CommandType = CommandType.TableDirect;
        certificateCmd.CommandText = "Certificates";
        certificateCmd.IndexName = "PK_Certificates";
        
        var skillCmd = connection.CreateCommand();
        skillCmd.CommandType = CommandType.TableDirect;
        skillCmd.CommandText = "CertificateSkills";
        skillCmd.IndexName = "PK_CertificateSkills";
        
        var recTypesCmd = connection.CreateCommand();
        recTypesCmd.CommandType = CommandType.TableDirect;
        recTypesCmd.CommandText = "CertificateRecommendedTypes";
        recTypesCmd.IndexName = "PK_CertificateRecommendedTypes";
        
        var certRs = certificateCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        var skillRs = skillCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        var recTypesRs = recTypesCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        foreach (var kvp in certificates)
        {
            var certificateId = kvp.Key;
            var certificate = kvp.Value;
            // certificateId is a short, which matches the SetInt16 used for column 0 on insert; on
            // update, column 0 is the seek key and is left as it is.
            if (certRs.Seek(DbSeekOptions.FirstEqual, certificateId) && certRs.Read())
            {
                certRs.SetInt32(1, certificate.groupID);
                certRs.SetString(2, certificate.name);
                certRs.SetString(3, certificate.description);
                certRs.Update();
            }
            else
            {
                var record = certRs.CreateRecord();
                record.SetInt16(0, certificateId);
                record.SetInt32(1, certificate.groupID);
                record.SetString(2, certificate.name);
                record.SetString(3, certificate.description);
                certRs.Insert(record);
            }

            // Each skill entry is keyed by type id. The update branch rewrites the level columns 2
            // to 6, and the insert branch also writes the composite key in columns 0 and 1.
            foreach (var skillKvp in certificate.skillTypes)
            {
                var typeId = skillKvp.Key;
                var skill = skillKvp.Value;
                // The two seek values are given in the key order of PK_CertificateSkills as this
                // code uses it, certificate id first and then type id.
                if (skillRs.Seek(DbSeekOptions.FirstEqual, certificateId, typeId) && skillRs.Read())
                {
                    skillRs.SetByte(2, skill.basic);
                    skillRs.SetByte(3, skill.standard);
                    skillRs.SetByte(4, skill.improved);
                    skillRs.SetByte(5, skill.advanced);
                    skillRs.SetByte(6, skill.elite);
                    skillRs.Update();
                }
                else
                {
                    var record = skillRs.CreateRecord();
                    record.SetInt16(0, certificateId);
                    record.SetInt32(1, typeId);
                    record.SetByte(2, skill.basic);
                    record.SetByte(3, skill.standard);
                    record.SetByte(4, skill.improved);
                    record.SetByte(5, skill.advanced);
                    record.SetByte(6, skill.elite);
                    skillRs.Insert(record);
                }
            }

            // A null recommendedFor list means the certificate adds no recommended-type rows;
            // existing pairs for it are left untouched.
            if (certificate.recommendedFor != null)
            {
                foreach (var typeId in certificate.recommendedFor)
                {
                    // Only the Seek result is tested, with no Read, because an existing pair has
                    // no other columns to update; only a missing pair gets a new record.
                    if (!recTypesRs.Seek(DbSeekOptions.FirstEqual, certificateId, typeId))
                    {
                        var record = recTypesRs.CreateRecord();
                        record.SetInt16(0, certificateId);
                        record.SetInt32(1, typeId);
                        recTypesRs.Insert(record);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Follows the same upsert steps as ImportCertificates, but the certificate's name and
    /// description are localized objects, and only their en text is written to columns 2 and 3.
    /// </summary>
    internal void ImportCertificates_New(Dictionary<short, CertificateYaml_New> certificates)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();
        
        var certificateCmd = connection.CreateCommand();
        certificateCmd.CommandType = CommandType.TableDirect;
        certificateCmd.CommandText = "Certificates";
        certificateCmd.IndexName = "PK_Certificates";
        
        var skillCmd = connection.CreateCommand();
        skillCmd.CommandType = CommandType.TableDirect;
        skillCmd.CommandText = "CertificateSkills";
        skillCmd.IndexName = "PK_CertificateSkills";
        
        var recTypesCmd = connection.CreateCommand();
        recTypesCmd.CommandType = CommandType.TableDirect;
        recTypesCmd.CommandText = "CertificateRecommendedTypes";
        recTypesCmd.IndexName = "PK_CertificateRecommendedTypes";
        
        var certRs = certificateCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        var skillRs = skillCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        var recTypesRs = recTypesCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        foreach (var kvp in certificates)
        {
            var certificateId = kvp.Key;
            var certificate = kvp.Value;
            if (certRs.Seek(DbSeekOptions.FirstEqual, certificateId) && certRs.Read())
            {
                certRs.SetInt32(1, certificate.groupID);
                // Only the English value is kept; other languages in the localized name and
                // description are not stored.
                certRs.SetString(2, certificate.name.en);
                certRs.SetString(3, certificate.description.en);
                certRs.Update();
            }
            else
            {
                var record = certRs.CreateRecord();
                record.SetInt16(0, certificateId);
                record.SetInt32(1, certificate.groupID);
                record.SetString(2, certificate.name.en);
                record.SetString(3, certificate.description.en);
                certRs.Insert(record);
            }

            foreach (var skillKvp in certificate.skillTypes)
            {
                var typeId = skillKvp.Key;
                var skill = skillKvp.Value;
                if (skillRs.Seek(DbSeekOptions.FirstEqual, certificateId, typeId) && skillRs.Read())
                {
                    skillRs.SetByte(2, skill.basic);
                    skillRs.SetByte(3, skill.standard);
                    skillRs.SetByte(4, skill.improved);
                    skillRs.SetByte(5, skill.advanced);
                    skillRs.SetByte(6, skill.elite);
                    skillRs.Update();
                }
                else
                {
                    var record = skillRs.CreateRecord();
                    record.SetInt16(0, certificateId);
                    record.SetInt32(1, typeId);
                    record.SetByte(2, skill.basic);
                    record.SetByte(3, skill.standard);
                    record.SetByte(4, skill.improved);
                    record.SetByte(5, skill.advanced);
                    record.SetByte(6, skill.elite);
                    skillRs.Insert(record);
                }
            }

            if (certificate.recommendedFor != null)
            {
                foreach (var typeId in certificate.recommendedFor)
                {
                    if (!recTypesRs.Seek(DbSeekOptions.FirstEqual, certificateId, typeId))
                    {
                        var record = recTypesRs.CreateRecord();
                        record.SetInt16(0, certificateId);
                        record.SetInt32(1, typeId);
                        recTypesRs.Insert(record);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Upserts meta groups keyed by a byte id. The name in column 1 is always written. Icon id,
    /// icon suffix and description are written only when the source has them, so on update an
    /// absent value leaves the stored column unchanged rather than clearing it.
    /// </summary>
    internal void ImportMetaGroups(Dictionary<byte, MetaGroupsYaml> metaGroups)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();

        var metaGroupCmd = connection.CreateCommand();
        metaGroupCmd.CommandType = CommandType.TableDirect;
        metaGroupCmd.CommandText = "MetaGroups";
        metaGroupCmd.IndexName = "PK_MetaGroups";

        using var metaGroupRs = metaGroupCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        
        foreach (var kvp in metaGroups)
        {
            var metaGroup = kvp.Value;
            // kvp.Key is a byte, which matches the SetByte used for the key column in the insert
            // branch below.
            if (metaGroupRs.Seek(DbSeekOptions.FirstEqual, kvp.Key) && metaGroupRs.Read())
            {
                // nameID is dereferenced without a null check, so every input entry is expected to
                // carry a name with an en value.
                metaGroupRs.SetString(1, metaGroup.nameID.en);

                // iconID is nullable; the column is set only when it has a value, and otherwise
                // the existing stored icon id is kept.
                if (metaGroup.iconID.HasValue)
                    metaGroupRs.SetInt32(2, metaGroup.iconID.Value);

                if (metaGroup.iconSuffix != null)
                    metaGroupRs.SetString(3, metaGroup.iconSuffix);

                if (metaGroup.descriptionID != null)
                    metaGroupRs.SetString(4, metaGroup.descriptionID.en);
                
                metaGroupRs.Update();
            }
            else
            {
                // In a new record, optional columns that the input leaves absent are not set by
                // this code at all.
                var record = metaGroupRs.CreateRecord();
                record.SetByte(0, kvp.Key);
                record.SetString(1, metaGroup.nameID.en);

                if (metaGroup.iconID.HasValue)
                    record.SetInt32(2, metaGroup.iconID.Value);

                if (metaGroup.iconSuffix != null)
                    record.SetString(3, metaGroup.iconSuffix);

                if (metaGroup.descriptionID != null)
                    record.SetString(4, metaGroup.descriptionID.en);
                
                metaGroupRs.Insert(record);
            }
        }
    }

    /// <summary>
    /// Same upsert as ImportMetaGroups for the newer YAML model, where the localized fields are
    /// named name and description instead of nameID and descriptionID; again only the en text is
    /// stored.
    /// </summary>
    internal void ImportMetaGroups_New(Dictionary<byte, MetaGroupsYaml_New> metaGroups)
    {
        using var connection = new SqlCeConnection(_connectionString);
        connection.Open();

        var metaGroupCmd = connection.CreateCommand();
        metaGroupCmd.CommandType = CommandType.TableDirect;
        metaGroupCmd.CommandText = "MetaGroups";
        metaGroupCmd.IndexName = "PK_MetaGroups";

        using var metaGroupRs = metaGroupCmd.ExecuteResultSet(ResultSetOptions.Updatable);
        
        foreach (var kvp in metaGroups)
        {
            var metaGroup = kvp.Value;
            if (metaGroupRs.Seek(DbSeekOptions.FirstEqual, kvp.Key) && metaGroupRs.Read())
            {
                metaGroupRs.SetString(1, metaGroup.name.en);

                if (metaGroup.iconID.HasValue)
                    metaGroupRs.SetInt32(2, metaGroup.iconID.Value);

                if (metaGroup.iconSuffix != null)
                    metaGroupRs.SetString(3, metaGroup.iconSuffix);

                // A null description leaves column 4 as already stored on update, and unset on a
                // new record.
                if (metaGroup.description != null)
                    metaGroupRs.SetString(4, metaGroup.description.en);
                
                metaGroupRs.Update();
            }
            else
            {
                var record = metaGroupRs.CreateRecord();
                record.SetByte(0, kvp.Key);
                record.SetString(1, metaGroup.name.en);

                if (metaGroup.iconID.HasValue)
                    record.SetInt32(2, metaGroup.iconID.Value);

                if (metaGroup.iconSuffix != null)
                    record.SetString(3, metaGroup.iconSuffix);

                if (metaGroup.description != null)
                    record.SetString(4, metaGroup.description.en);
                
                metaGroupRs.Insert(record);
            }
        }
    }
}
