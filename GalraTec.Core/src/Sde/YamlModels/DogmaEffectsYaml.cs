/*
 * Holds dogma effect definitions in two layouts, plus the modifier entries that both layouts
 * share. DogmaEffectYaml carries effectID, effectName, effectCategory, ID-suffixed text keys and
 * sfxName. DogmaEffectYaml_New drops the ID and sfxName and renames the rest to name,
 * effectCategoryID, description and displayName. Each effect may list DogmaEffectModifierInfoYaml
 * entries, which refer to attributes by short ID.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a dogma effect definition from a dogmaeffects.yaml file.
/// </summary>
internal class DogmaEffectYaml
{
    /// <summary>
    /// short ID in the range -32768 to 32767, the same width as the attribute references this
    /// effect holds.
    /// </summary>
    public short effectID { get; set; }
    public string? effectName { get; set; }
    public string? guid { get; set; }
    public bool published { get; set; }

    /// <summary>
    /// Non-nullable, so an effect without a discharge or duration attribute carries 0 in these two
    /// fields, unlike the nullable attribute references further down.
    /// </summary>
    public short dischargeAttributeID { get; set; }
    public short durationAttributeID { get; set; }
    public bool electronicChance { get; set; }
    public bool disallowAutoRepeat { get; set; }
    public byte effectCategory { get; set; }
    public bool isAssistance { get; set; }
    public bool isOffensive { get; set; }
    public bool isWarpSafe { get; set; }
    public bool propulsionChance { get; set; }
    public bool rangeChance { get; set; }

    public byte? distribution { get; set; }

    public LanguageTextYaml? descriptionID { get; set; }
    public LanguageTextYaml? displayNameID { get; set; }
    public int? iconID { get; set; }
    /// <summary>
    /// Null when the effect lists no modifiers; an empty array and null are distinct states here.
    /// </summary>
    public DogmaEffectModifierInfoYaml[]? modifierInfo { get; set; }
    public short? falloffAttributeID { get; set; }
    public short? rangeAttributeID { get; set; }
    public short? trackingSpeedAttributeID { get; set; }
    public short? npcUsageChanceAttributeID { get; set; }
    public short? npcActivationChanceAttributeID { get; set; }
    public short? fittingUsageChanceAttributeID { get; set; }
    public short? resistanceAttributeID { get; set; }
    public DogmaEffectSfxEnumYaml? sfxName { get; set; }
}

internal class DogmaEffectYaml_New
{
    public string? name { get; set; }
    public string? guid { get; set; }
    public bool published { get; set; }

    public short dischargeAttributeID { get; set; }
    public short durationAttributeID { get; set; }
    public bool electronicChance { get; set; }
    public bool disallowAutoRepeat { get; set; }
    public byte effectCategoryID { get; set; }
    public bool isAssistance { get; set; }
    public bool isOffensive { get; set; }
    public bool isWarpSafe { get; set; }
    public bool propulsionChance { get; set; }
    public bool rangeChance { get; set; }

    public byte? distribution { get; set; }

    public LanguageTextYaml? description { get; set; }
    public LanguageTextYaml? displayName { get; set; }
    public int? iconID { get; set; }
    /// <summary>
    /// Uses the same modifier type as DogmaEffectYaml, so both layouts share one modifier shape.
    /// </summary>
    public DogmaEffectModifierInfoYaml[]? modifierInfo { get; set; }
    public short? falloffAttributeID { get; set; }
    public short? rangeAttributeID { get; set; }
    public short? trackingSpeedAttributeID { get; set; }
    public short? npcUsageChanceAttributeID { get; set; }
    public short? npcActivationChanceAttributeID { get; set; }
    public short? fittingUsageChanceAttributeID { get; set; }
    public short? resistanceAttributeID { get; set; }
}

internal class DogmaEffectModifierInfoYaml
{
    /// <summary>
    /// domain and func are typed as enums rather than strings, unlike the rest of the modifier
    /// fields.
    /// </summary>
    public ModifierDomainEnumYaml domain { get; set; }
    public ModifierFuncEnumYaml func { get; set; }
    public short modifiedAttributeID { get; set; }
    public short modifyingAttributeID { get; set; }
    public short operation { get; set; }

    /// <summary>
    /// Optional targets. This class does not enforce which of groupID, skillTypeID or effectID is
    /// set, and all three may be null.
    /// </summary>
    public int? groupID { get; set; }
    public int? skillTypeID { get; set; }
    public short? effectID { get; set; }
}
