namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a group definition from a groups.yaml file.
/// </summary>
internal class GroupYaml
{
    public int categoryID { get; set; }
    public LanguageTextYaml? name { get; set; }
    public bool published { get; set; }
    
    /// <summary>
    /// These flags are nullable, so an absent key stays apart from false.
    /// </summary>
    public bool? anchorable { get; set; }
    public bool? anchored { get; set; }
    public bool? fittableNonSingleton { get; set; }
    public bool? useBasePrice { get; set; }
    public int? iconID { get; set; }
}
