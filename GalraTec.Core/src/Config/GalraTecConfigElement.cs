/*
 * Represents one named setting with four optional typed slots: a flag, an int, a long and a
 * decimal. Each setter writes its slot and saves the whole configuration file at once under
 * FileLock, so a change persists without a separate save call. GetValueOrDefault and the implicit
 * conversions fall back to a given default when a slot reads null.
 */
using System.Configuration;
namespace GalraTec.Core.Config{public class GalraTecConfigElement : ConfigurationElement{private static readonly ConfigurationProperty s_name = new ("name", typeof(string), null, ConfigurationPropertyOptions.IsKey);

 private static readonly ConfigurationProperty s_checked = new ("check", typeof(bool), null, ConfigurationPropertyOptions.None);

 private static readonly ConfigurationProperty s_number = new ("value", typeof(int), null, ConfigurationPropertyOptions.None);

 private static readonly ConfigurationProperty s_longId = new ("longId", typeof(long), null, ConfigurationPropertyOptions.None);

 private static readonly ConfigurationProperty s_decimal = new ("decimal", typeof(decimal), null, ConfigurationPropertyOptions.None);

 private static readonly ConfigurationPropertyCollection s_properties = new ConfigurationPropertyCollection(){s_name, s_checked, s_number, s_longId, s_decimal};

 protected override ConfigurationPropertyCollection Properties => s_properties;

 /// <summary>
 /// Hides the base property and looks up the configuration through ConfigurationCompat, which the
 /// collection indexer links to each element it returns.
 /// </summary>
 private new Configuration CurrentConfiguration => ConfigurationCompat.ConfigurationOf(this);

 public string Name{get => (string)base[s_name];set => base[s_name] = value;}

 /// <summary>
 /// This setter and the three after it save even when the new value equals the stored one, so a
 /// batch of writes costs one file save per write.
 /// </summary>
 public bool Checked{get => (bool)base[s_checked];set {lock(ConfigManager.FileLock){base[s_checked] = value; CurrentConfiguration.Save();}}}

 public int Value{get => (int)base[s_number];set {lock(ConfigManager.FileLock){base[s_number] = value; CurrentConfiguration.Save();}}}

 public long LongId{get => (long)base[s_longId];set {lock(ConfigManager.FileLock){base[s_longId] = value; CurrentConfiguration.Save();}}}

 public decimal Decimal{get => (decimal)base[s_decimal];set {lock(ConfigManager.FileLock){base[s_decimal] = value; CurrentConfiguration.Save();}}}

 internal int GetValueOrDefault(int defaultValue){if(base[s_number] == null) return defaultValue; return Value;}

 internal long GetValueOrDefault(long defaultValue){if(base[s_longId] == null) return defaultValue; return LongId;}

 internal bool GetValueOrDefault(bool defaultValue){if(base[s_checked] == null) return defaultValue; return Checked;}

 internal decimal GetValueOrDefault(decimal defaultValue){if(base[s_decimal] == null) return defaultValue; return Decimal;}

 /// <summary>
 /// Read as a plain value (settings["x"] ?? 0): the stored value, or the type's default while none
 /// is stored. The element itself is never null, so the right side of ?? is not reached.
 /// </summary>
 public static implicit operator bool(GalraTecConfigElement e) => e.GetValueOrDefault(false);

 /// <summary>
 /// Only bool, int and long have implicit conversions, so decimal settings must be read through
 /// Decimal or GetValueOrDefault.
 /// </summary>
 public static implicit operator int(GalraTecConfigElement e) => e.GetValueOrDefault(0);

 public static implicit operator long(GalraTecConfigElement e) => e.GetValueOrDefault(0L);}}
