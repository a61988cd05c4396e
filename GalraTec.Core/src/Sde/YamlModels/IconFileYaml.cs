namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents an icon file definition from an iconids.yaml file.
/// </summary>
public class IconFileYaml
{
    public string? description { get; set; }
    public string? iconFile { get; set; }
    /// <summary>
    /// Not nullable, so a missing obsolete key reads as false.
    /// </summary>
    public bool obsolete { get; set; }
}
