/*
 * Reads and writes the item data tables of a SQL Server Compact database: dogma attributes, type
 * materials, types, groups and market groups. Each method opens its own connection from
 * _connectionString, and the using declaration disposes it on return, so no connection, command or
 * reader is shared between calls. Where parent rows need their child rows, a SQL query picks the
 * parents and a TableDirect reader on the child table's primary-key index is Seeked to each
 * parent's key, then read forward until the type id changes. The import and update methods write
 * through updatable result sets instead of INSERT or UPDATE statements.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Sde.YamlModels;
using EsiSharp;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    
    /// <summary>
    /// Replaces the whole DogmaAttributes table with the given dictionary, keyed by attribute id.
    /// The same command first runs the DELETE and is then switched to TableDirect mode to open the
    /// table for inserts.
    /// </summary>
    internal void ImportDogmaAttributes_New(Dictionary<short, DogmaAttributeYaml_New> attributes)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cm = cn.CreateCommand();
        // Emptying the table first means it ends up holding exactly the input entries, with
        // nothing left over from an earlier import.
        cm.CommandText = "DELETE FROM DogmaAttributes";
        cm.ExecuteReader();
        // CommandType and IndexName are changed only after the DELETE has run, because from here
        // on the command names a table rather than holding SQL text.
        cm.CommandType = CommandType.TableDirect;
        cm.CommandText = "DogmaAttributes";
        cm.IndexName = "PK_DogmaAttributes";
        // An updatable result set opened on the table through its primary-key index; CreateRecord
        // and Insert add rows without any SQL text.
        using var rslt = cm.ExecuteResultSet(ResultSetOptions.Updatable);
        foreach (var pair in attributes)
        {
            var attributeId = pair.Key;
            var attribute = pair.Value;

            var record = rslt.CreateRecord();

            // Ordinals 0 to 15 must follow the table's column order. Required fields use typed
            // setters, while optional fields go through OrDbNull and SetValue.
            record.SetInt16(0, attributeId);
            record.SetString(1, attribute.name);
            record.SetValue(2, attribute.description.OrDbNull());
            record.SetByte(3, attribute.attributeCategoryID);
            record.SetByte(4, attribute.dataType);
            record.SetFloat(5, attribute.defaultValue);
            record.SetBoolean(6, attribute.published);
            record.SetBoolean(7, attribute.stackable);
            record.SetBoolean(8, attribute.highIsGood);
            // The null-conditional yields null when displayName is missing. Only the English
            // display text is stored.
            record.SetValue(9, (attribute.displayName?.en).OrDbNull());
            record.SetValue(10, attribute.iconID.OrDbNull());
            record.SetValue(11, attribute.unitID.OrDbNull());
            record.SetValue(12, attribute.maxAttributeID.OrDbNull());
            record.SetValue(13, attribute.chargeRechargeTimeID.OrDbNull());
            record.SetValue(14, attribute.displayWhenZero.OrDbNull());
            record.SetValue(15, attribute.minAttributeID.OrDbNull());

            rslt.Insert(record);
        }
    }

    /// <summary>
    /// Synchronises TypeMaterials with the input in one pass over the existing rows. A row whose
    /// type and material are both in the input gets its quantity updated. Any other row is deleted.
    /// Input entries never matched are inserted afterwards. For example, with stored rows
    /// (34,35,100) and (34,36,50) and input 34 → [35:120, 37:10], the first row becomes 120, the
    /// second is deleted and (34,37,10) is inserted. The caller's material lists are changed:
    /// matched entries are removed from them.
    /// </summary>
    internal void UpdateTypeMaterials(Dictionary<int, TypeMaterialsYaml> types)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cm = cn.CreateCommand();
        cm.CommandType = CommandType.TableDirect;
        cm.CommandText = "TypeMaterials";
        cm.IndexName = "PK_TypeMaterials";
        using var rslt = cm.ExecuteResultSet(ResultSetOptions.Updatable);
        if (rslt.HasRows)
        {
            while(rslt.Read())
            {
                var typeId = rslt.GetInt32(0);
                // A type missing from the input loses all of its stored rows through the else
                // branch below.
                if(types.TryGetValue(typeId, out var typeMaterial))
                {
                    var materialId = rslt.GetInt32(1);
                    // If a type's materials list is null, Find is skipped and material is null, so
                    // every stored row of that type is deleted.
                    var material = typeMaterial.materials?.Find(x => x.materialTypeID == materialId);
                    if (material != null)
                    {
                        rslt.SetInt32(2, material.quantity);
                        rslt.Update();
                        // Removing the matched entry keeps the insert loop below from adding the
                        // same pair a second time.
                        typeMaterial.materials.Remove(material);
                    }
                    else
                    {
                        rslt.Delete();
                    }
                }
                else
                {
                    rslt.Delete();
                }
            }
        }

        // Only the entries left in each list reach this loop, that is, materials with no stored
        // row. They are added to the same result set.
        foreach (var typeId in types.Keys)
        {
            var materialList = types[typeId].materials;
            if(materialList != null)
            {
                foreach (var material in materialList)
                {
                    var record = rslt.CreateRecord();
                    record.SetInt32(0, typeId);
                    record.SetInt32(1, material.materialTypeID);
                    record.SetInt32(2, material.quantity);
                    rslt.Insert(record);
                }
            }
        }
    }

    /// <summary>
    /// Lists the materials of one type together with each material's name. The left join keeps
    /// materials that have no Types row, and their Type comes back null. Column 1 (the material's
    /// type id) goes into TypeId, so TypeId describes the material, not the queried type. An
    /// unknown typeId gives an empty list.
    /// </summary>
    internal List<TypeMaterialModel> GetTypeMaterials(int typeId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cm = cn.CreateCommand();
        cm.CommandText = "select t1.*, t2.TypeName as TypeName from TypeMaterials t1 left join Types t2 on t2.TypeId = t1.MaterialTypeId where t1.TypeId=@id";
        cm.Parameters.AddWithValue("@id", typeId);
        var result = new List<TypeMaterialModel>();
        using (var reader = cm.ExecuteReader())
        {
            while (reader.Read())
            {
                var metatype = new TypeMaterialModel()
                {
                    TypeId = reader.GetInt32(1),
                    Quantity = reader.GetInt32(2),
                    Type = reader.GetNullableString(3)
                };
                result.Add(metatype);
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the whole TypeMaterials table as type id → (material id → quantity), reading it in
    /// primary-key index order. The inner map for a type is created the first time that type is
    /// seen.
    /// </summary>
    internal Dictionary<int, Dictionary<int, int>> GetTypeMaterials()
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cm = cn.CreateCommand();
        cm.CommandType = CommandType.TableDirect;
        cm.CommandText = "TypeMaterials";
        cm.IndexName = "PK_TypeMaterials";
        var result = new Dictionary<int, Dictionary<int, int>>();
        using (var reader = cm.ExecuteReader())
        {
            while (reader.Read())
            {
                var typeId = reader.GetInt32(0);
                if(!result.TryGetValue(typeId, out var materialList))
                {
                    materialList = new Dictionary<int, int>();
                    result.Add(typeId, materialList);
                }
                var materialId = reader.GetInt32(1);
                var quantity = reader.GetInt32(2);
                // Dictionary.Add throws if the same type and material pair is read twice.
                materialList.Add(materialId, quantity);
            }
        }
        return result;
    }

    /// <summary>
    /// For one mineral, finds every type that yields it and passes the type filters in the query.
    /// It returns each such type's complete material map, not only the quantity of that mineral.
    /// </summary>
    internal Dictionary<int, Dictionary<int, int>> GetRelevantOres(int mineralId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        try
        {
            cn.Open();
            using(var cmOres = cn.CreateCommand())
            {
                // Filters on T and G columns in the WHERE clause drop rows where the left joins
                // found no match, so only types with a market group and a group in category 25
                // remain.
                cmOres.CommandText = "select M.TypeId from TypeMaterials M left join Types T on T.TypeId = M.TypeId left join Groups G on G.GroupId = T.GroupId where M.MaterialTypeId = @mineralId and T.MarketGroupId is not null and G.CategoryId = 25";
                cmOres.Parameters.AddWithValue("@mineralId", mineralId);
                using(var cmMaterials = cn.CreateCommand())
                {
                    cmMaterials.CommandType = CommandType.TableDirect;
                    cmMaterials.CommandText = "TypeMaterials";
                    cmMaterials.IndexName = "PK_TypeMaterials";
                    var result = new Dictionary<int, Dictionary<int, int>>();
                    using (var oresReader = cmOres.ExecuteReader())
                    {
                        // The ores reader and the index reader stay open together on one
                        // connection. The materials reader is repositioned by Seek for every ore
                        // instead of being queried again.
                        using (var materialsReader = cmMaterials.ExecuteReader())
                        {
                            while (oresReader.Read())
                            {
                                var typeId = oresReader.GetInt32(0);
                                // Seeking to (typeId, 0) with AfterEqual positions the reader at
                                // the first index entry of that type, assuming material ids above
                                // zero. If Seek finds nothing, valid is false and the type gets an
                                // empty map.
                                var valid = materialsReader.Seek(DbSeekOptions.AfterEqual, typeId, 0);
                                var materialList = new Dictionary<int, int>();
                                while (valid && materialsReader.Read())
                                {
                                    // The index is ordered by type id, so the first row of another
                                    // type marks the end of this type's materials.
                                    if (materialsReader.GetInt32(0) != typeId)
                                    {
                                        break;
                                    }

                                    var materialId = materialsReader.GetInt32(1);
                                    var quantity = materialsReader.GetInt32(2);
                                    materialList.Add(materialId, quantity);
                                }
                                // result.Add throws if the ore query returns the same type id
                                // twice.
                                result.Add(typeId, materialList);
                            }
                            return result;
                        }
                    }
                }
            }
        }
        finally
        {
            cn.Close();
        }
    }
    
    /// <summary>
    /// Returns the ids of published types that have a market group and are either in a category-25
    /// group or in group 4168. Because the second condition tests T.GroupId, a type with no
    /// matching Groups row can still qualify through group 4168.
    /// </summary>
    internal HashSet<int> GetOreTypes()
    {
        using var cn = new SqlCeConnection(_connectionString);
        try
        {
            cn.Open();
            using(var cmOres = cn.CreateCommand())
            {
                cmOres.CommandText = "select T.TypeId from Types T left join Groups G on G.GroupId = T.GroupId where T.Published = 1 and T.MarketGroupId is not null and (G.CategoryId = 25 or T.GroupId = 4168)";
                var result = new HashSet<int>();
                using (var reader = cmOres.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var typeId = reader.GetInt32(0);
                        result.Add(typeId);
                    }
                }
                return result;
            }
        }
        finally
        {
            cn.Close();
        }
    }

    /// <summary>
    /// Reads attribute 1941 of one type. ExecuteScalar returns null when no row matches, so the
    /// cast gives null. The unboxing cast expects Value to be stored as a 4-byte real.
    /// </summary>
    internal float? GetCompressQuantityDogmaAttribute(int typeId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cmOres = cn.CreateCommand();
        cmOres.CommandText = "select Value from DogmaTypeAttributes where TypeId=@id and AttributeId=1941";
        cmOres.Parameters.AddWithValue("@id", typeId);
        return (float?)cmOres.ExecuteScalar();
    }

    /// <summary>
    /// Scans Types in PK_TypeId order and keeps only rows whose market group (column 5) is set. The
    /// remaining columns are mapped by ordinal, so the table's column order must match this
    /// mapping.
    /// </summary>
    internal List<ItemType> GetMarketTypes()
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        var cm = cn.CreateCommand();
        cm.CommandType = CommandType.TableDirect;
        cm.CommandText = "Types";
        cm.IndexName = "PK_TypeId";
        var result = new List<ItemType>();
        using (var reader = cm.ExecuteReader())
        {
            while (reader.Read())
            {
                var marketGroupId = reader.GetNullableInt(5);
                if (marketGroupId != null)
                {
                    var itemType = new ItemType
                    {
                        TypeId = reader.GetInt32(0),
                        GroupId = reader.GetInt32(1),
                        Name = reader.GetString(2),
                        Description = reader.GetString(3),
                        Published = reader.GetBoolean(4),
                        MarketGroupId = reader.GetNullableInt(5),
                        GraphicId = reader.GetNullableInt(6),
                        IconId = reader.GetNullableInt(7),
                        Capacity = reader.GetNullableFloat(8),
                        Mass = reader.GetNullableFloat(9),
                        PackagedVolume = reader.GetNullableFloat(10),
                        PortionSize = reader.GetNullableInt(11),
                        Radius = reader.GetNullableFloat(12),
                        Volume = reader.GetNullableFloat(13)
                    };
                    result.Add(itemType);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Selects types that appear as a parent in TypeMaterials, plus every type in group 4932. Both
    /// kinds then pass the same market-group check, so a type from group 4932 without a market
    /// group is still left out.
    /// </summary>
    internal List<ItemType> GetReprocessingTypes()
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();

        var cm = cn.CreateCommand();
        // EXISTS returns each type once, however many material rows it has.
        cm.CommandText = "select t1.* from Types t1 where exists (select 1 from TypeMaterials t2 where t1.TypeId = t2.TypeId)  or t1.GroupId = 4932";

        var result = new List<ItemType>();
        using (var reader = cm.ExecuteReader())
        {
            while (reader.Read())
            {
                var marketGroupId = reader.GetNullableInt(5);
                if (marketGroupId != null)
                {
                    var itemType = new ItemType
                    {
                        TypeId = reader.GetInt32(0),
                        GroupId = reader.GetInt32(1),
                        Name = reader.GetString(2),
                        Description = reader.GetString(3),
                        Published = reader.GetBoolean(4),
                        MarketGroupId = reader.GetNullableInt(5),
                        GraphicId = reader.GetNullableInt(6),
                        IconId = reader.GetNullableInt(7),
                        Capacity = reader.GetNullableFloat(8),
                        Mass = reader.GetNullableFloat(9),
                        PackagedVolume = reader.GetNullableFloat(10),
                        PortionSize = reader.GetNullableInt(11),
                        Radius = reader.GetNullableFloat(12),
                        Volume = reader.GetNullableFloat(13)
                    };
                    result.Add(itemType);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns every type whose group belongs to the given category, keyed by type id, each with
    /// its dogma attributes. The attributes come from a seek into DogmaTypeAttributes for each
    /// type.
    /// </summary>
    internal Dictionary<int, ItemTypeModel> GetCategoryTypes(int categoryId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        
        var cm1 = cn.CreateCommand();
        cm1.CommandText = "select T.* from Types T where T.GroupId in (select G.GroupId from Groups G where G.CategoryId = @categoryId)";
        cm1.Parameters.AddWithValue("@categoryId", categoryId);
        
        var cm2 = cn.CreateCommand();
        cm2.CommandType = CommandType.TableDirect;
        cm2.CommandText = "DogmaTypeAttributes";
        cm2.IndexName = "PK_DogmaTypeAttributes";

        var result = new Dictionary<int, ItemTypeModel>();
        using (var reader1 = cm1.ExecuteReader())
        {
            using (var reader2 = cm2.ExecuteReader())
            {
                while (reader1.Read())
                {
                    var itemType = new ItemTypeModel
                    {
                        TypeId = reader1.GetInt32(0),
                        GroupId = reader1.GetInt32(1),
                        Name = reader1.GetString(2),
                        Description = reader1.GetString(3),
                        Published = reader1.GetBoolean(4)
                    };
                    result.Add(itemType.TypeId, itemType);
                    // Seeks to the first attribute row of this type. The Read below then returns
                    // rows in index order until another type id shows up.
                    reader2.Seek(DbSeekOptions.AfterEqual, itemType.TypeId, 0);
                    while (reader2.Read())
                    {
                        if (reader2.GetInt32(0) != itemType.TypeId)
                        {
                            break;
                        }

                        // Attribute ids are stored as 16-bit values and cast straight to
                        // DogmaAttributesEnum, so ids without a named member pass through
                        // unchanged. DogmaAttributes.Add throws if an attribute appears twice for
                        // one type.
                        var attribute = (DogmaAttributesEnum)reader2.GetInt16(1);
                        var value = reader2.GetFloat(2);
                        itemType.DogmaAttributes.Add(attribute, value);
                    }
                }
                return result;
            }
        }
    }

    /// <summary>
    /// Returns column 0 of each Groups row in the given category, converting the enum to its int
    /// value for the parameter. The list is empty when no group matches.
    /// </summary>
    internal List<int> GetCategoryGroups(TypeCategoriesEnum category)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();

        var cm = cn.CreateCommand();
        cm.CommandText = "select * from Groups where CategoryId = @categoryId";
        cm.Parameters.AddWithValue("@categoryId", (int)category);

        var result = new List<int>();
        using (var reader = cm.ExecuteReader())
        {
            while (reader.Read())
            {
                var typeId = reader.GetInt32(0);
                result.Add(typeId);
            }
            return result;
        }
    }

    /// <summary>
    /// Does the same work as GetCategoryTypes, but for the types of a single group, each with its
    /// dogma attributes read through the DogmaTypeAttributes primary-key index.
    /// </summary>
    internal Dictionary<int, ItemTypeModel> GetGroupTypes(int groupId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        
        var cm1 = cn.CreateCommand();
        cm1.CommandText = "select T.* from Types T where T.GroupId = @groupId";
        cm1.Parameters.AddWithValue("@groupId", groupId);
        
        var cm2 = cn.CreateCommand();
        cm2.CommandType = CommandType.TableDirect;
        cm2.CommandText = "DogmaTypeAttributes";
        cm2.IndexName = "PK_DogmaTypeAttributes";

        var result = new Dictionary<int, ItemTypeModel>();
        using (var reader1 = cm1.ExecuteReader())
        {
            using (var reader2 = cm2.ExecuteReader())
            {
                while (reader1.Read())
                {
                    var itemType = new ItemTypeModel
                    {
                        TypeId = reader1.GetInt32(0),
                        GroupId = reader1.GetInt32(1),
                        Name = reader1.GetString(2),
                        Description = reader1.GetString(3),
                        Published = reader1.GetBoolean(4)
                    };
                    result.Add(itemType.TypeId, itemType);
                    reader2.Seek(DbSeekOptions.AfterEqual, itemType.TypeId, 0);
                    while (reader2.Read())
                    {
                        if (reader2.GetInt32(0) != itemType.TypeId)
                        {
                            break;
                        }

                        var attribute = (DogmaAttributesEnum)reader2.GetInt16(1);
                        var value = reader2.GetFloat(2);
                        itemType.DogmaAttributes.Add(attribute, value);
                    }
                }
                return result;
            }
        }
    }

    internal Dictionary<int, ItemTypeModel> GetMarketGroupTypes(int marketGroupId)
    {
        using var cn = new SqlCeConnection(_connectionString);
        cn.Open();
        
        var cm1 = cn.CreateCommand();
        cm1.CommandText = "select T.* from Types T where T.MarketGroupId = @groupId";
        cm1.Parameters.AddWithValue("@groupId", marketGroupId);
        
        var cm2 = cn.CreateCommand();
        cm2.CommandType = CommandType.TableDirect;
        cm2.CommandText = "DogmaTypeAttributes";
        cm2.IndexName = "PK_DogmaTypeAttributes";

        var result = new Dictionary<int, ItemTypeModel>();
        using (var reader1 = cm1.ExecuteReader())
        {
            using (var reader2 = cm2.ExecuteReader())
            {
                while (reader1.Read())
                {
                    var itemType = new ItemTypeModel
                    {
                        TypeId = reader1.GetInt32(0),
                        GroupId = reader1.GetInt32(1),
                        Name = reader1.GetString(2),
                        Description = reader1.GetString(3),
                        Published = reader1.GetBoolean(4)
                    };
                    result.Add(itemType.TypeId, itemType);
                    reader2.Seek(DbSeekOptions.AfterEqual, itemType.TypeId, 0);
                    while (reader2.Read())
                    {
                        if (reader2.GetInt32(0) != itemType.TypeId)
                        {
                            break;
                        }

                        var attribute = (DogmaAttributesEnum)reader2.GetInt16(1);
                        var value = reader2.GetFloat(2);
                        itemType.DogmaAttributes.Add(attribute, value);
                    }
                }
                return result;
            }
        }
    }
    
    /// <summary>
    /// Sorts published type ids into four size sets, keyed 1 to 4. A type is added from two
    /// sources: the value of dogma attribute 128, and the prefix of its market group's name. Each
    /// source adds on its own, so one type can end up in more than one set.
    /// </summary>
    internal Dictionary<byte,   HashSet<int>> GetMarketGroupSizeSets()
    {
        using var cn = new SqlCeConnection(_connectionString);
        var result = new Dictionary<byte, HashSet<int>> {
            { 1, new HashSet<int>() },
            { 2, new HashSet<int>() },
            { 3, new HashSet<int>() },
            { 4, new HashSet<int>() }
        };
        cn.Open();

        var cm = cn.CreateCommand();
        cm.Parameters.Clear();

        // prepare set by sizes from DogmaTypeAttributes
        cm.CommandText = "select T.TypeId, D1.Value from Types T left join DogmaTypeAttributes D1 on D1.TypeId = T.TypeId where T.Published = 1 and D1.AttributeId = 128";
        // Key 0 temporarily points to the same set as key 1, so an attribute value of 0 lands in
        // set 1. The alias is removed once the loop ends.
        result[0] = result[1];
        using (var rd = cm.ExecuteReader())
        {
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                // The float is truncated to a byte, so 2.0 and 2.7 both select set 2. A value with
                // no key (above 4) makes the indexer throw KeyNotFoundException.
                var value = (byte)rd.GetFloat(1);
                result[value].Add(typeId);
            }
        }
        result.Remove(0);
        
        // prepare set by sizes from marketgroup
        cm.CommandText = "select T.TypeId from Types T left join MarketGroups M on M.MarketGroupId = T.MarketGroupId where T.Published=1 and M.Name Like @pattern";
        // The parameter is added once, and each later query only changes Parameters[0].Value, then
        // runs the same command text again.
        cm.Parameters.AddWithValue("@pattern", "Small%");
        using (var rd = cm.ExecuteReader())
        {
            var set = result[1];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        // The "Micro" groups join set 1 with the "Small" groups.
        cm.Parameters[0].Value = "Micro%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[1];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        cm.Parameters[0].Value = "Medium%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[2];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        // LIKE matches only a prefix, so "Large%" does not take the "X-Large" groups; those go to
        // set 4 below.
        cm.Parameters[0].Value = "Large%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[3];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        // The "Heavy" groups are put in set 3 together with the "Large" groups.
        cm.Parameters[0].Value = "Heavy%";
            using (var rd = cm.ExecuteReader())
        {
            var set = result[3];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        cm.Parameters[0].Value = "X-Large%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[4];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        // Set 4 takes the "X-Large", "Extra Large" and "Capital" prefixes.
        cm.Parameters[0].Value = "Extra Large%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[4];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        cm.Parameters[0].Value = "Capital%";
        using (var rd = cm.ExecuteReader())
        {
            var set = result[4];
            while (rd.Read())
            {
                var typeId = rd.GetInt32(0);
                set.Add(typeId);
            }
        }
        
        // The returned map holds only keys 1 to 4, because key 0 was removed after the attribute
        // pass.
        return result;
    }
}
