/*
 * Holds certificate records in two layouts that differ only in how text is stored: CertificateYaml
 * keeps description and name as plain strings, and CertificateYaml_New keeps them as
 * LanguageTextYaml. Both map skill type IDs to a SkillTypeYaml, which gives the required level at
 * each of five grades.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a certificate definition from a certificates.yaml file.
/// </summary>
internal class CertificateYaml
{
    public string? description { get; set; }
    public int groupID { get; set; }
    public string? name { get; set; }
    public int[]? recommendedFor { get; set; }
    public Dictionary<int, SkillTypeYaml>? skillTypes { get; set; }
}

internal class CertificateYaml_New
{
    public LanguageTextYaml? description { get; set; }
    public int groupID { get; set; }
    public LanguageTextYaml? name { get; set; }
    public int[]? recommendedFor { get; set; }
    public Dictionary<int, SkillTypeYaml>? skillTypes { get; set; }
}

internal class SkillTypeYaml
{
    public byte basic { get; set; }
    public byte standard { get; set; }
    public byte improved { get; set; }
    public byte advanced { get; set; }
    public byte elite { get; set; }
}
