/*
 * Holds meta group records in two layouts. Besides the text key names, they differ in color:
 * MetaGroupsYaml holds it as a double array, and MetaGroupsYaml_New holds it as a ColorYaml_New
 * with separate r, g and b.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a meta group definition from a metagroups.yaml file.
/// </summary>
internal class MetaGroupsYaml
{
    public LanguageTextYaml? nameID { get; set; }
    public int? iconID { get; set; }
    public string? iconSuffix { get; set; }
    public LanguageTextYaml? descriptionID { get; set; }
    public double[]? color { get; set; }
}

internal class MetaGroupsYaml_New
{
    public LanguageTextYaml? name { get; set; }
    public int? iconID { get; set; }
    public string? iconSuffix { get; set; }
    public LanguageTextYaml? description { get; set; }
    public ColorYaml_New? color { get; set; }
}

internal class ColorYaml_New
{
    /// <summary>
    /// decimal, so component values keep their written decimal digits without binary rounding.
    /// </summary>
    public decimal r { get; set; }
    public decimal g { get; set; }
    public decimal b { get; set; }
}
