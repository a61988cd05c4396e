/*
 * Holds market group records in two layouts that differ only in text key names. parentGroupID
 * links groups to a parent, and null means no parent. iconID is non-nullable, so it reads 0 when
 * unset.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a market group definition from a marketGroups.yaml file.
/// </summary>
internal class MarketGroupYaml
{
    public LanguageTextYaml? descriptionID { get; set; }
    public bool hasTypes { get; set; }
    public int iconID { get; set; }
    public LanguageTextYaml? nameID { get; set; }
    public int? parentGroupID { get; set; }
}

internal class MarketGroupYaml_New
{
    public LanguageTextYaml? description { get; set; }
    public bool hasTypes { get; set; }
    public int iconID { get; set; }
    public LanguageTextYaml? name { get; set; }
    public int? parentGroupID { get; set; }
}
