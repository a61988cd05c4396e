namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a category definition from a categories.yaml file.
/// </summary>
internal class CategoryYaml
{
    public LanguageTextYaml? name { get; set; }
    public bool published { get; set; }
    /// <summary>
    /// Nullable, so an absent icon stays apart from icon 0.
    /// </summary>
    public int? iconID { get; set; }
}
