/*
 * Holds dogma attribute definitions in two layouts that mirror each other field for field apart
 * from naming. DogmaAttributeYaml carries its own attributeID and uses categoryID and ID-suffixed
 * text keys. DogmaAttributeYaml_New has no ID field and uses attributeCategoryID and plain text
 * keys.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a dogma attribute definition from a dogmaattributes.yaml file.
/// </summary>
internal class DogmaAttributeYaml
{
    /// <summary>
    /// short, so IDs must fit in the range -32768 to 32767; chargeRechargeTimeID, minAttributeID
    /// and maxAttributeID use the same width.
    /// </summary>
    public short attributeID { get; set; }
    public byte categoryID { get; set; }
    public byte dataType { get; set; }
    public float defaultValue { get; set; }
    public string? description { get; set; }
    public bool highIsGood { get; set; }
    public string? name { get; set; }

    public bool published { get; set; }
    public bool stackable { get; set; }

    public LanguageTextYaml? displayNameID { get; set; }
    public int? iconID { get; set; }
    public LanguageTextYaml? tooltipDescriptionID { get; set; }
    public LanguageTextYaml? tooltipTitleID { get; set; }
    public byte? unitID { get; set; }
    public short? chargeRechargeTimeID { get; set; }
    public short? minAttributeID { get; set; }
    public short? maxAttributeID { get; set; }
    /// <summary>
    /// Nullable bool, so it has three states: unset, true or false.
    /// </summary>
    public bool? displayWhenZero { get; set; }
}

internal class DogmaAttributeYaml_New
{
    public byte attributeCategoryID { get; set; }
    public byte dataType { get; set; }
    public float defaultValue { get; set; }
    public string? description { get; set; }
    public bool highIsGood { get; set; }
    public string? name { get; set; }

    public bool published { get; set; }
    public bool stackable { get; set; }

    public LanguageTextYaml? displayName { get; set; }
    public int? iconID { get; set; }
    public LanguageTextYaml? tooltipDescription { get; set; }
    public LanguageTextYaml? tooltipTitle { get; set; }
    public byte? unitID { get; set; }
    public short? chargeRechargeTimeID { get; set; }
    public short? minAttributeID { get; set; }
    public short? maxAttributeID { get; set; }
    public bool? displayWhenZero { get; set; }
}
