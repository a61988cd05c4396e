/*
 * Root element of one named settings block, holding a single collection under the settings key.
 * Each read of Settings links that collection to this section's configuration, so elements taken
 * from it can save.
 */
using System.Configuration;
namespace GalraTec.Core.Config{public class GalraTecConfigSection : ConfigurationSection{private static readonly ConfigurationProperty s_settings = new ("settings", typeof(GalraTecConfigCollection), null, ConfigurationPropertyOptions.None);

 private static readonly ConfigurationPropertyCollection s_properties = new ConfigurationPropertyCollection(){s_settings};

 protected override ConfigurationPropertyCollection Properties => s_properties; public GalraTecConfigCollection Settings => ((GalraTecConfigCollection)base[s_settings]).WithConfigurationOf(this);}}
