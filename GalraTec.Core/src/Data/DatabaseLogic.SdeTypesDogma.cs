/*
 * Loads parsed static-data YAML models into a SQL Server Compact database through updatable
 * table-direct result sets, with each import method opening its own connection. Types, traits,
 * masteries and per-type dogma attributes and effects are merged in place: each entry is sought on
 * the table's index and then either overwritten or inserted, so stored rows missing from the input
 * stay. Dogma effects, their modifier rows and dogma attributes are instead replaced wholesale by
 * deleting the tables first and then inserting every entry. Column values are written by ordinal,
 * so each method relies on the table's column order matching the indices it uses. ImportTrait is
 * the shared upsert step that ImportTypeTraits calls for every bonus.
 */
using GalraTec.Core.Sde.YamlModels;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{

    /// <summary>
    /// Upserts one Types row per dictionary entry, using the dictionary key as the type ID. An
    /// existing row is edited in place, and on that path a null optional property leaves the stored
    /// column unchanged rather than clearing it. A new row gets only its non-null optional columns
    /// set.
    /// </summary>
    internal void ImportTypes(Dictionary<int, TypeYaml> types)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        // The result set is declared inside the try block, so its using scope ends and it is
        // disposed before the finally closes the connection.
        try
        {
            conn.Open();

            // TableDirect opens the Types table itself through the PK_TypeId index, which is what
            // lets Seek below find a row by type ID without a SQL query.
            SqlCeCommand tableDirectCmd = conn.CreateCommand();
            tableDirectCmd.CommandType = CommandType.TableDirect;
            tableDirectCmd.CommandText = "Types";
            tableDirectCmd.IndexName = "PK_TypeId";
            using SqlCeResultSet rsTypes = tableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (KeyValuePair<int, TypeYaml> item in types)
            {
                int typeId = item.Key;
                TypeYaml type = item.Value;

                // Seek positions on the first index entry equal to the type ID, and Read is then
                // needed to load that row before the Set calls and Update can apply to it. If
                // either returns false, the entry is treated as new. Example: an ID already
                // stored, such as 587, takes the update branch, and an ID not stored takes the
                // insert branch.
                if (rsTypes.Seek(DbSeekOptions.FirstEqual, new object[] { typeId }) && rsTypes.Read())
                {
                    // Ordinals follow the Types column order: 0 type ID, 1 group, 2 name, 3
                    // description, 4 published, then 5 to 17 optional numeric columns. Changing
                    // the table layout means changing every ordinal both here and in the insert
                    // branch.
                    rsTypes.SetInt32(1, type.groupID);
                    if (type.name != null)
                    {
                        rsTypes.SetString(2, type.name.en);
                    }

                    if (type.description != null)
                    {
                        // Inside this guard description is non-null, so the ?? only covers a
                        // missing English text, which is then stored as an empty string.
                        rsTypes.SetString(3, type.description?.en ?? string.Empty);
                    }

                    rsTypes.SetBoolean(4, type.published);
                    if (type.marketGroupID != null)
                    {
                        rsTypes.SetInt32(5, type.marketGroupID.Value);
                    }

                    if (type.graphicID != null)
                    {
                        rsTypes.SetInt32(6, type.graphicID.Value);
                    }

                    if (type.iconID != null)
                    {
                        rsTypes.SetInt32(7, type.iconID.Value);
                    }

                    if (type.capacity != null)
                    {
                        rsTypes.SetFloat(8, type.capacity.Value);
                    }

                    if (type.mass != null)
                    {
                        rsTypes.SetFloat(9, type.mass.Value);
                    }

                    if (type.packagedVolume != null)
                    {
                        rsTypes.SetFloat(10, type.packagedVolume.Value);
                    }

                    if (type.portionSize != null)
                    {
                        rsTypes.SetInt32(11, type.portionSize.Value);
                    }

                    if (type.radius != null)
                    {
                        rsTypes.SetFloat(12, type.radius.Value);
                    }

                    if (type.volume != null)
                    {
                        rsTypes.SetFloat(13, type.volume.Value);
                    }

                    if (type.raceID != null)
                    {
                        rsTypes.SetByte(14, type.raceID.Value);
                    }

                    if (type.factionID != null)
                    {
                        rsTypes.SetInt32(15, type.factionID.Value);
                    }

                    if (type.metaGroupID != null)
                    {
                        // The explicit byte cast requires the meta group ID to fit in 0 to 255 for
                        // the column to receive the same number.
                        rsTypes.SetByte(16, (byte) type.metaGroupID.Value);
                    }

                    if (type.variationParentTypeID != null)
                    {
                        rsTypes.SetInt32(17, type.variationParentTypeID.Value);
                    }

                    // Update commits the edits to the current row; the Set calls above only take
                    // effect in the table once this runs.
                    rsTypes.Update();
                }
                else
                {
                    // CreateRecord gives a blank record with the table's schema. Name and
                    // description are always written here and fall back to empty strings, while
                    // optional columns whose value is null are simply not set.
                    SqlCeUpdatableRecord rec = rsTypes.CreateRecord();
                    rec.SetInt32(0, typeId);
                    rec.SetInt32(1, type.groupID);
                    rec.SetString(2, type.name?.en ?? string.Empty);
                    rec.SetString(3, type.description?.en ?? string.Empty);
                    rec.SetBoolean(4, type.published);
                    if (type.marketGroupID != null)
                    {
                        rec.SetInt32(5, type.marketGroupID.Value);
                    }

                    if (type.graphicID != null)
                    {
                        rec.SetInt32(6, type.graphicID.Value);
                    }

                    if (type.iconID != null)
                    {
                        rec.SetInt32(7, type.iconID.Value);
                    }

                    if (type.capacity != null)
                    {
                        rec.SetFloat(8, type.capacity.Value);
                    }

                    if (type.mass != null)
                    {
                        rec.SetFloat(9, type.mass.Value);
                    }

                    if (type.packagedVolume != null)
                    {
                        rec.SetFloat(10, type.packagedVolume.Value);
                    }

                    if (type.portionSize != null)
                    {
                        rec.SetInt32(11, type.portionSize.Value);
                    }

                    if (type.radius != null)
                    {
                        rec.SetFloat(12, type.radius.Value);
                    }

                    if (type.volume != null)
                    {
                        rec.SetFloat(13, type.volume.Value);
                    }

                    if (type.raceID != null)
                    {
                        rec.SetByte(14, type.raceID.Value);
                    }

                    if (type.factionID != null)
                    {
                        rec.SetInt32(15, type.factionID.Value);
                    }

                    if (type.metaGroupID != null)
                    {
                        rec.SetByte(16, (byte) type.metaGroupID.Value);
                    }

                    if (type.variationParentTypeID != null)
                    {
                        rec.SetInt32(17, type.variationParentTypeID.Value);
                    }

                    // Duplicate type IDs cannot reach this insert within one call, because
                    // dictionary keys are unique.
                    rsTypes.Insert(rec);
                }
            }
        }
        finally
        {
            // Close also runs when a row throws, but rows inserted or updated before the failure
            // stay written, because no transaction is opened.
            conn.Close();
        }
    }

    /// <summary>
    /// Flattens each type's traits into TypeTraits rows keyed by type ID, skill-type ID and
    /// importance, and hands every bonus to ImportTrait for the upsert. Bonus lists that are null
    /// are skipped.
    /// </summary>
    internal void ImportTypeTraits(Dictionary<int, TraitsYaml> traits)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            SqlCeCommand tableDirectCmd = conn.CreateCommand();
            tableDirectCmd.CommandType = CommandType.TableDirect;
            tableDirectCmd.CommandText = "TypeTraits";
            tableDirectCmd.IndexName = "PK_TypeTraits";
            using SqlCeResultSet rsTraits = tableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (KeyValuePair<int, TraitsYaml> item in traits)
            {
                int typeId = item.Key;
                TraitsYaml trait = item.Value;

                if (trait.miscBonuses != null)
                {
                    foreach (BonusYaml misc in trait.miscBonuses)
                    {
                        // Miscellaneous bonuses are stored under skill-type ID -2 and role bonuses
                        // under -1. Those values share the key column with the real skill type IDs
                        // taken from the dictionary keys below.
                        ImportTrait(rsTraits, typeId, -2, misc);
                    }
                }

                if (trait.roleBonuses != null)
                {
                    foreach (BonusYaml role in trait.roleBonuses)
                    {
                        ImportTrait(rsTraits, typeId, -1, role);
                    }
                }

                if (trait.types != null)
                {
                    // Each key here is the skill whose bonuses follow, and every bonus under it is
                    // keyed by that skill's type ID. The bonus array is iterated without a null
                    // check, so it must be present.
                    foreach (KeyValuePair<int, BonusYaml[]> typeTrait in trait.types)
                    {
                        int skillTypeId = typeTrait.Key;

                        foreach (BonusYaml mod in typeTrait.Value)
                        {
                            ImportTrait(rsTraits, typeId, skillTypeId, mod);
                        }
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Adds mastery rows (type ID, level, certificate ID) for every certificate listed under each
    /// level of each type. Rows are only inserted, never updated, because all three columns form
    /// the lookup key; a combination that is already stored is skipped.
    /// </summary>
    internal void ImportMasteries(Dictionary<int, Dictionary<byte, short[]>> masteries)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            SqlCeCommand tableDirectCmd = conn.CreateCommand();
            tableDirectCmd.CommandType = CommandType.TableDirect;
            tableDirectCmd.CommandText = "Masteries";
            tableDirectCmd.IndexName = "PK_Masteries";
            using SqlCeResultSet rsMasteries = tableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (KeyValuePair<int, Dictionary<byte, short[]>> mastery in masteries)
            {
                int typeId = mastery.Key;
                foreach (KeyValuePair<byte, short[]> level in mastery.Value)
                {
                    // Input levels are shifted up by one before storage, so key 0 is stored as
                    // level 1 and key 4 as level 5.
                    byte masteryLevel = (byte) (level.Key + 1);
                    foreach (short certificateId in level.Value)
                    {
                        // No Read is needed here because nothing is changed on a match; Seek's
                        // result alone decides whether to insert.
                        if (!rsMasteries.Seek(DbSeekOptions.FirstEqual, typeId, masteryLevel, certificateId))
                        {
                            SqlCeUpdatableRecord rec = rsMasteries.CreateRecord();
                            rec.SetInt32(0, typeId);
                            rec.SetByte(1, masteryLevel);
                            rec.SetInt16(2, certificateId);
                            rsMasteries.Insert(rec);
                        }
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Upserts one TypeTraits row for a bonus under the given type and skill-type key, using the
    /// result set that ImportTypeTraits opened. importance is part of the key and is read with
    /// .Value, so a bonus without an importance throws InvalidOperationException and ends the whole
    /// import.
    /// </summary>
    private static void ImportTrait(SqlCeResultSet rsTraits, int typeId, int skillTypeId, BonusYaml trait)
    {
        if (rsTraits.Seek(DbSeekOptions.FirstEqual, new object[] { typeId, skillTypeId, trait.importance.Value }) && rsTraits.Read())
        {
            // On the update path each optional column is set only when the bonus carries a value,
            // so absent fields keep the stored text, amount, unit and sign.
            if (trait.bonusText?.en != null)
            {
                rsTraits.SetString(3, trait.bonusText.en);
            }

            if (trait.bonus != null)
            {
                rsTraits.SetFloat(4, trait.bonus.Value);
            }

            if (trait.unitID != null)
            {
                rsTraits.SetByte(5, trait.unitID.Value);
            }

            if (trait.isPositive != null)
            {
                rsTraits.SetBoolean(6, trait.isPositive.Value);
            }

            rsTraits.Update();
        }
        else
        {
            SqlCeUpdatableRecord rec = rsTraits.CreateRecord();
            rec.SetInt32(0, typeId);
            rec.SetInt32(1, skillTypeId);
            // Columns 0 to 2 hold the same three values the Seek above uses, so a later run finds
            // this row again.
            rec.SetByte(2, trait.importance.Value);
            if (trait.bonusText?.en != null)
            {
                rec.SetString(3, trait.bonusText.en);
            }

            if (trait.bonus != null)
            {
                rec.SetFloat(4, trait.bonus.Value);
            }

            if (trait.unitID != null)
            {
                rec.SetByte(5, trait.unitID.Value);
            }

            if (trait.isPositive != null)
            {
                rec.SetBoolean(6, trait.isPositive.Value);
            }

            rsTraits.Insert(rec);
        }
    }

    /// <summary>
    /// Upserts per-type dogma attribute values and effect flags into two tables over one
    /// connection, handling attributes first and then effects for each type. Rows are keyed by
    /// (type ID, attribute ID) and (type ID, effect ID). Existing rows have their value column
    /// overwritten, and stored rows absent from the input are left in place.
    /// </summary>
    internal void ImportTypeDogmas(Dictionary<int, TypeDogmaYaml> typeDogmas)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            SqlCeCommand attributeCmd = conn.CreateCommand();
            attributeCmd.CommandType = CommandType.TableDirect;
            attributeCmd.CommandText = "DogmaTypeAttributes";
            attributeCmd.IndexName = "PK_DogmaTypeAttributes";
            using SqlCeResultSet rsAttributes = attributeCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // Both result sets stay open together on the same connection for the whole loop.
            SqlCeCommand effectCmd = conn.CreateCommand();
            effectCmd.CommandType = CommandType.TableDirect;
            effectCmd.CommandText = "DogmaTypeEffects";
            effectCmd.IndexName = "PK_DogmaTypeEffects";
            using SqlCeResultSet rsEffects = effectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (KeyValuePair<int, TypeDogmaYaml> item in typeDogmas)
            {
                int typeId = item.Key;

                // dogmaAttributes and dogmaEffects are read for Length without a null check, so
                // both arrays must be present even when empty. An empty array just skips its loop.
                if (item.Value.dogmaAttributes.Length != 0)
                {
                    foreach (TypeDogmaAttributeYaml dogmaAttribute in item.Value.dogmaAttributes)
                    {
                        // A match needs both Seek and Read before SetFloat and Update can change
                        // the stored value. Only column 2 is rewritten, since columns 0 and 1 are
                        // the key.
                        if (rsAttributes.Seek(DbSeekOptions.FirstEqual, typeId, dogmaAttribute.attributeID) && rsAttributes.Read())
                        {
                            rsAttributes.SetFloat(2, dogmaAttribute.value);
                            rsAttributes.Update();
                        }
                        else
                        {
                            SqlCeUpdatableRecord rec = rsAttributes.CreateRecord();
                            rec.SetInt32(0, typeId);
                            rec.SetInt16(1, dogmaAttribute.attributeID);
                            rec.SetFloat(2, dogmaAttribute.value);
                            rsAttributes.Insert(rec);
                        }
                    }
                }

                if (item.Value.dogmaEffects.Length != 0)
                {
                    foreach (TypeDogmaEffectYaml dogmaEffect in item.Value.dogmaEffects)
                    {
                        if (rsEffects.Seek(DbSeekOptions.FirstEqual, typeId, dogmaEffect.effectID) && rsEffects.Read())
                        {
                            rsEffects.SetBoolean(2, dogmaEffect.isDefault);
                            rsEffects.Update();
                        }
                        else
                        {
                            SqlCeUpdatableRecord rec = rsEffects.CreateRecord();
                            rec.SetInt32(0, typeId);
                            rec.SetInt16(1, dogmaEffect.effectID);
                            rec.SetBoolean(2, dogmaEffect.isDefault);
                            rsEffects.Insert(rec);
                        }
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Performs the same upsert as ImportTypeDogmas for the TypeDogmaYaml_New shape, writing to the
    /// same two tables. Only the effects array may be null here; dogmaAttributes is still read
    /// without a null check.
    /// </summary>
    internal void ImportTypeDogmas_New(Dictionary<int, TypeDogmaYaml_New> typeDogmas)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            SqlCeCommand attributeCmd = conn.CreateCommand();
            attributeCmd.CommandType = CommandType.TableDirect;
            attributeCmd.CommandText = "DogmaTypeAttributes";
            attributeCmd.IndexName = "PK_DogmaTypeAttributes";
            using SqlCeResultSet rsAttributes = attributeCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            SqlCeCommand effectCmd = conn.CreateCommand();
            effectCmd.CommandType = CommandType.TableDirect;
            effectCmd.CommandText = "DogmaTypeEffects";
            effectCmd.IndexName = "PK_DogmaTypeEffects";
            using SqlCeResultSet rsEffects = effectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (KeyValuePair<int, TypeDogmaYaml_New> item in typeDogmas)
            {
                int typeId = item.Key;

                if (item.Value.dogmaAttributes.Length != 0)
                {
                    foreach (TypeDogmaAttributeYaml dogmaAttribute in item.Value.dogmaAttributes)
                    {
                        if (rsAttributes.Seek(DbSeekOptions.FirstEqual, typeId, dogmaAttribute.attributeID) && rsAttributes.Read())
                        {
                            rsAttributes.SetFloat(2, dogmaAttribute.value);
                            rsAttributes.Update();
                        }
                        else
                        {
                            SqlCeUpdatableRecord rec = rsAttributes.CreateRecord();
                            rec.SetInt32(0, typeId);
                            rec.SetInt16(1, dogmaAttribute.attributeID);
                            rec.SetFloat(2, dogmaAttribute.value);
                            rsAttributes.Insert(rec);
                        }
                    }
                }

                TypeDogmaEffectYaml[] typedogmaEffects = item.Value.dogmaEffects;
                // A null or empty effects array writes no effect rows for this type and leaves its
                // stored ones untouched.
                if (typedogmaEffects != null && typedogmaEffects.Length != 0)
                {
                    foreach (TypeDogmaEffectYaml dogmaEffect in typedogmaEffects)
                    {
                        if (rsEffects.Seek(DbSeekOptions.FirstEqual, typeId, dogmaEffect.effectID) && rsEffects.Read())
                        {
                            rsEffects.SetBoolean(2, dogmaEffect.isDefault);
                            rsEffects.Update();
                        }
                        else
                        {
                            SqlCeUpdatableRecord rec = rsEffects.CreateRecord();
                            rec.SetInt32(0, typeId);
                            rec.SetInt16(1, dogmaEffect.effectID);
                            rec.SetBoolean(2, dogmaEffect.isDefault);
                            rsEffects.Insert(rec);
                        }
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Replaces the DogmaEffects and DogmaModifierInfo tables with the given effects. Both tables
    /// are emptied first, and then every effect and its modifier entries are inserted without any
    /// lookup, so the delete is what keeps stale rows out.
    /// </summary>
    internal void ImportDogmaEffects(Dictionary<int, DogmaEffectYaml> effects)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // Delete all effects
            SqlCeCommand sqlDeleteEffects = conn.CreateCommand();
            // The delete runs before the result set on DogmaEffects is opened, so the inserts
            // below start from an empty table. No transaction wraps the delete and the inserts, so
            // a failure partway through leaves the table partly refilled.
            sqlDeleteEffects.CommandText = "DELETE FROM DogmaEffects";
            sqlDeleteEffects.ExecuteReader();
            
            SqlCeCommand effectTableDirectCmd = conn.CreateCommand();
            effectTableDirectCmd.CommandType = CommandType.TableDirect;
            effectTableDirectCmd.CommandText = "DogmaEffects";
            effectTableDirectCmd.IndexName = "PK_DogmaEffects";
            using SqlCeResultSet rsEffects = effectTableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // Delete all modifiersInfo
            SqlCeCommand sqlDeleteModifiersInfo = conn.CreateCommand();
            sqlDeleteModifiersInfo.CommandText = "DELETE FROM DogmaModifierInfo";
            sqlDeleteModifiersInfo.ExecuteReader();

            SqlCeCommand modifierInfoTableDirectCmd = conn.CreateCommand();
            modifierInfoTableDirectCmd.CommandType = CommandType.TableDirect;
            modifierInfoTableDirectCmd.CommandText = "DogmaModifierInfo";
            modifierInfoTableDirectCmd.IndexName = "IDX_DogmaModifierInfo_EffectId";            
            using SqlCeResultSet rsModifiersInfo = modifierInfoTableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // The dictionary keys are not used here. Each row's ID comes from effect.effectID, so
            // that value inside each entry decides the stored key.
            foreach (DogmaEffectYaml effect in effects.Values)
            {
                SqlCeUpdatableRecord rec = rsEffects.CreateRecord();
                rec.SetInt16(0, effect.effectID);
                rec.SetString(1, effect.effectName);
                // Required columns use typed setters, while optional ones go through OrDbNull and
                // are written with SetValue.
                rec.SetValue(2, effect.guid.OrDbNull());
                rec.SetBoolean(3, effect.published);
                rec.SetByte(4, effect.effectCategory);
                rec.SetInt16(5, effect.dischargeAttributeID);
                rec.SetInt16(6, effect.durationAttributeID);
                rec.SetBoolean(7, effect.disallowAutoRepeat);
                rec.SetBoolean(8, effect.isAssistance);
                rec.SetBoolean(9, effect.isOffensive);
                rec.SetBoolean(10, effect.isWarpSafe);
                rec.SetBoolean(11, effect.electronicChance);
                rec.SetBoolean(12, effect.propulsionChance);
                rec.SetBoolean(13, effect.rangeChance);
                rec.SetValue(14, effect.distribution.OrDbNull());
                // The ?. yields null when the whole localized object is missing, and only the
                // English string is stored.
                rec.SetValue(15, (effect.descriptionID?.en).OrDbNull());
                rec.SetValue(16, (effect.displayNameID?.en).OrDbNull());
                rec.SetValue(17, effect.iconID.OrDbNull());
                rec.SetValue(18, effect.falloffAttributeID.OrDbNull());
                rec.SetValue(19, effect.rangeAttributeID.OrDbNull());
                rec.SetValue(20, effect.trackingSpeedAttributeID.OrDbNull());
                rec.SetValue(21, effect.npcUsageChanceAttributeID.OrDbNull());
                rec.SetValue(22, effect.npcActivationChanceAttributeID.OrDbNull());
                rec.SetValue(23, effect.fittingUsageChanceAttributeID.OrDbNull());
                rec.SetValue(24, effect.resistanceAttributeID.OrDbNull());
                rec.SetValue(25, effect.sfxName.OrDbNull());
                // The effect row is inserted before its modifier rows, which refer back to it
                // through the same effect ID in column 0.
                rsEffects.Insert(rec);

                if (effect.modifierInfo != null)
                {
                    // Appends one DogmaModifierInfo row per modifier entry, in input order. The
                    // result set is opened on the effect-ID index, but no Seek is done because the
                    // table was emptied above.
                    foreach (DogmaEffectModifierInfoYaml modifierInfo in effect.modifierInfo)
                    {
                        SqlCeUpdatableRecord rec2 = rsModifiersInfo.CreateRecord();
                        rec2.SetInt16(0, effect.effectID);
                        // domain and func are stored as bytes through explicit casts, so their
                        // numeric values must fit in 0 to 255.
                        rec2.SetByte(1, (byte) modifierInfo.domain);
                        rec2.SetByte(2, (byte) modifierInfo.func);
                        rec2.SetInt16(3, modifierInfo.modifiedAttributeID);
                        rec2.SetInt16(4, modifierInfo.modifyingAttributeID);
                        rec2.SetInt16(5, modifierInfo.operation);
                        rec2.SetValue(6, modifierInfo.groupID.OrDbNull());
                        rec2.SetValue(7, modifierInfo.skillTypeID.OrDbNull());
                        rec2.SetValue(8, modifierInfo.effectID.OrDbNull());
                        rsModifiersInfo.Insert(rec2);
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Performs the same full replace as ImportDogmaEffects for the DogmaEffectYaml_New shape. Here
    /// the effect ID comes from the dictionary key, and column 25 is never written, so new rows get
    /// no value set for it.
    /// </summary>
    internal void ImportDogmaEffects_New(Dictionary<short, DogmaEffectYaml_New> effects)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // Delete all effects
            SqlCeCommand sqlDeleteEffects = conn.CreateCommand();
            sqlDeleteEffects.CommandText = "DELETE FROM DogmaEffects";
            sqlDeleteEffects.ExecuteReader();
            
            SqlCeCommand effectTableDirectCmd = conn.CreateCommand();
            effectTableDirectCmd.CommandType = CommandType.TableDirect;
            effectTableDirectCmd.CommandText = "DogmaEffects";
            effectTableDirectCmd.IndexName = "PK_DogmaEffects";
            using SqlCeResultSet rsEffects = effectTableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // Delete all modifiersInfo
            SqlCeCommand sqlDeleteModifiersInfo = conn.CreateCommand();
            sqlDeleteModifiersInfo.CommandText = "DELETE FROM DogmaModifierInfo";
            sqlDeleteModifiersInfo.ExecuteReader();

            SqlCeCommand modifierInfoTableDirectCmd = conn.CreateCommand();
            modifierInfoTableDirectCmd.CommandType = CommandType.TableDirect;
            modifierInfoTableDirectCmd.CommandText = "DogmaModifierInfo";
            modifierInfoTableDirectCmd.IndexName = "IDX_DogmaModifierInfo_EffectId";            
            using SqlCeResultSet rsModifiersInfo = modifierInfoTableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (var effectItem in effects)
            {
                short effectId = effectItem.Key;
                DogmaEffectYaml_New effect = effectItem.Value;
                SqlCeUpdatableRecord rec = rsEffects.CreateRecord();
                // Because the ID is taken from the key, effect IDs cannot repeat within one call,
                // since dictionary keys are unique.
                rec.SetInt16(0, effectId);
                rec.SetString(1, effect.name);
                rec.SetValue(2, effect.guid.OrDbNull());
                rec.SetBoolean(3, effect.published);
                rec.SetByte(4, effect.effectCategoryID);
                rec.SetInt16(5, effect.dischargeAttributeID);
                rec.SetInt16(6, effect.durationAttributeID);
                rec.SetBoolean(7, effect.disallowAutoRepeat);
                rec.SetBoolean(8, effect.isAssistance);
                rec.SetBoolean(9, effect.isOffensive);
                rec.SetBoolean(10, effect.isWarpSafe);
                rec.SetBoolean(11, effect.electronicChance);
                rec.SetBoolean(12, effect.propulsionChance);
                rec.SetBoolean(13, effect.rangeChance);
                rec.SetValue(14, effect.distribution.OrDbNull());
                rec.SetValue(15, (effect.description?.en).OrDbNull());
                rec.SetValue(16, (effect.displayName?.en).OrDbNull());
                rec.SetValue(17, effect.iconID.OrDbNull());
                rec.SetValue(18, effect.falloffAttributeID.OrDbNull());
                rec.SetValue(19, effect.rangeAttributeID.OrDbNull());
                rec.SetValue(20, effect.trackingSpeedAttributeID.OrDbNull());
                rec.SetValue(21, effect.npcUsageChanceAttributeID.OrDbNull());
                rec.SetValue(22, effect.npcActivationChanceAttributeID.OrDbNull());
                rec.SetValue(23, effect.fittingUsageChanceAttributeID.OrDbNull());
                rec.SetValue(24, effect.resistanceAttributeID.OrDbNull());
                rsEffects.Insert(rec);

                if (effect.modifierInfo != null)
                {
                    foreach (DogmaEffectModifierInfoYaml modifierInfo in effect.modifierInfo)
                    {
                        SqlCeUpdatableRecord rec2 = rsModifiersInfo.CreateRecord();
                        rec2.SetInt16(0, effectId);
                        rec2.SetByte(1, (byte) modifierInfo.domain);
                        rec2.SetByte(2, (byte) modifierInfo.func);
                        rec2.SetInt16(3, modifierInfo.modifiedAttributeID);
                        rec2.SetInt16(4, modifierInfo.modifyingAttributeID);
                        rec2.SetInt16(5, modifierInfo.operation);
                        rec2.SetValue(6, modifierInfo.groupID.OrDbNull());
                        rec2.SetValue(7, modifierInfo.skillTypeID.OrDbNull());
                        rec2.SetValue(8, modifierInfo.effectID.OrDbNull());
                        rsModifiersInfo.Insert(rec2);
                    }
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Replaces the DogmaAttributes table: every row is deleted, then one row per input attribute
    /// is inserted without lookups. As in ImportDogmaEffects, the ID comes from attributeID in each
    /// value, not from the dictionary key.
    /// </summary>
    internal void ImportDogmaAttributes(Dictionary<int, DogmaAttributeYaml> attributes)
    {
        using SqlCeConnection conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // Delete all attributes 
            SqlCeCommand attributeDeleteCmd = conn.CreateCommand();
            attributeDeleteCmd.CommandText = "DELETE FROM DogmaAttributes";
            // Deleting before opening the table-direct result set means the blind inserts below
            // cannot meet rows left from an earlier import.
            attributeDeleteCmd.ExecuteReader();

            SqlCeCommand attributeTableDirectCmd = conn.CreateCommand();
            attributeTableDirectCmd.CommandType = CommandType.TableDirect;
            attributeTableDirectCmd.CommandText = "DogmaAttributes";
            attributeTableDirectCmd.IndexName = "PK_DogmaAttributes";
            using SqlCeResultSet rsAttributes = attributeTableDirectCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (DogmaAttributeYaml dogmaAttribute in attributes.Values)
            {
                SqlCeUpdatableRecord rec = rsAttributes.CreateRecord();
                rec.SetInt16(0, dogmaAttribute.attributeID);
                rec.SetString(1, dogmaAttribute.name);
                // Columns 0, 1 and 3 to 8 are set with typed setters. Columns 2 and 9 to 15 pass
                // through OrDbNull, and the display name takes only the English text.
                rec.SetValue(2, dogmaAttribute.description.OrDbNull());
                rec.SetByte(3, dogmaAttribute.categoryID);
                rec.SetByte(4, dogmaAttribute.dataType);
                rec.SetFloat(5, dogmaAttribute.defaultValue);
                rec.SetBoolean(6, dogmaAttribute.published);
                rec.SetBoolean(7, dogmaAttribute.stackable);
                rec.SetBoolean(8, dogmaAttribute.highIsGood);
                rec.SetValue(9, (dogmaAttribute.displayNameID?.en).OrDbNull());
                rec.SetValue(10, dogmaAttribute.iconID.OrDbNull());
                rec.SetValue(11, dogmaAttribute.unitID.OrDbNull());
                rec.SetValue(12, dogmaAttribute.maxAttributeID.OrDbNull());
                rec.SetValue(13, dogmaAttribute.chargeRechargeTimeID.OrDbNull());
                rec.SetValue(14, dogmaAttribute.displayWhenZero.OrDbNull());
                rec.SetValue(15, dogmaAttribute.minAttributeID.OrDbNull());
                rsAttributes.Insert(rec);
            }
        }
        finally
        {
            // This close also runs if an insert throws, after the table has already been emptied.
            conn.Close();
        }
    }
}
