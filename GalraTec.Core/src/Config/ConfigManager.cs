using System; using System.Configuration; using System.Diagnostics; using System.IO;
namespace GalraTec.Core.Config{internal static class ConfigManager{private static readonly string ConfigFile;internal static readonly object FileLock = new();static ConfigManager(){var assemblyName = Process.GetCurrentProcess().ProcessName;ConfigFile = CoreState.Get.DataFolder + assemblyName + ".config";}static Configuration s_config;static Configuration GetConfigObject(){return s_config ??= ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = ConfigFile }, ConfigurationUserLevel.None); }

/// <summary>
/// The backup takes the first free name in .old, .old_1, .old_2 and so on, so no earlier backup is
/// overwritten.
/// </summary>
static void DeleteConfigFile(Configuration config){var configFileOld = ConfigFile + ".old";var i = 1;while(File.Exists(configFileOld))configFileOld = $"{ConfigFile}.old_{i++}";config.SaveAs(configFileOld);if(File.Exists(ConfigFile))File.Delete(ConfigFile);}

 /// <summary>
 /// Backs up the file the same way as DeleteConfigFile. It then rewrites the file with the old pane
 /// section type renamed to GalraTecConfigSection, so older files load again.
 /// </summary>
 static void MigrateConfigFile(Configuration config){var configFileOld = ConfigFile + ".old";var i = 1;while(File.Exists(configFileOld))configFileOld = $"{ConfigFile}.old_{i++}";config.SaveAs(configFileOld);if(File.Exists(ConfigFile))File.Delete(ConfigFile);using var reader = File.OpenText(configFileOld); var correctString = reader.ReadToEnd().Replace("GalraTec.Core.UI.Config.PaneSection, GalraTec.Core.UI","GalraTec.Core.Config.GalraTecConfigSection, GalraTec.Core");File.WriteAllText(ConfigFile, correctString);}

 /// <summary>
 /// The retry loop handles load failures. The first failure migrates the file and tries again. A
 /// second failure backs the file up, deletes it and returns a new empty section. Each failure drops
 /// the shared configuration object, so the next try reads the file anew. Saving when the
 /// section is not present writes it into the file. Panes ask from any thread, so one thread at a
 /// time reads or writes the file (FileLock, which the settings' own saves take as well).
 /// </summary>
 static GalraTecConfigSection GetConfigSection(string sectionName){lock(FileLock){GalraTecConfigSection section = null; var configMigrated = false; while(true){var config = GetConfigObject();try{section = config.GetSection(sectionName) as GalraTecConfigSection;if(section == null){section = new GalraTecConfigSection();config.Sections.Add(sectionName, section);config.Save();}if(!section.ElementInformation.IsPresent)config.Save();}catch(Exception){ s_config = null; if(!configMigrated){MigrateConfigFile(config);configMigrated = true;continue;}DeleteConfigFile(config);config = GetConfigObject();section = new GalraTecConfigSection();config.Sections.Add(sectionName, section);config.Save();}break;}return section;}}

 internal static GalraTecConfigCollection GetSetupSettings(){return GetConfigSection("setupSettings").Settings;}

 internal static GalraTecConfigSection GetPaneSettings(string sectionName){return GetConfigSection(sectionName);}

 internal static GalraTecConfigSection GetPaneSettings(Configuration config, string sectionName){var section = config.GetSection(sectionName) as GalraTecConfigSection;if(section == null){section = new GalraTecConfigSection();config.Sections.Add(sectionName, section);}return section;}}}
