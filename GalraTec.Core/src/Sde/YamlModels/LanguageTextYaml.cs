/*
 * Holds one piece of text in up to nine languages, with one nullable string per two-letter
 * language code; a code left null has no translation.
 */
namespace GalraTec.Core.Sde.YamlModels;

internal class LanguageTextYaml
{
    public string? en { get; set; }
    public string? de { get; set; }
    public string? fr { get; set; }
    public string? ja { get; set; }
    public string? ko { get; set; }
    public string? ru { get; set; }
    public string? zh { get; set; }
    public string? es { get; set; }
    public string? it { get; set; }
}
