// Mono's System.Configuration has no public ConfigurationElement.CurrentConfiguration: it keeps the
// configuration in a non-public Configuration property, set on a section but not handed on to the
// collections and elements below it. These hand it on, so an element's setter can save its file.
using System.Configuration;
using System.Reflection;

namespace GalraTec.Core.Config;

internal static class ConfigurationCompat
{
    private static readonly PropertyInfo s_public = typeof(ConfigurationElement).GetProperty("CurrentConfiguration");
    private static readonly PropertyInfo s_mono = typeof(ConfigurationElement).GetProperty("Configuration", BindingFlags.NonPublic | BindingFlags.Instance);

    internal static Configuration ConfigurationOf(ConfigurationElement element) => (Configuration)(s_public ?? s_mono).GetValue(element);

    internal static T WithConfigurationOf<T>(this T child, ConfigurationElement parent) where T : ConfigurationElement
    {
        if (s_public == null && child != null && s_mono.GetValue(child) == null)
        {
            s_mono.SetValue(child, s_mono.GetValue(parent));
        }
        return child;
    }
}
