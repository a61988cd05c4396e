/*
 * Reads and creates sections of one XML settings file in the data folder, where each section holds
 * a keyed list of option entries. ConfigManager2 opens the file once and caches it. Its Get
 * methods fetch a section by name, and add and save an empty section when it is missing. Each
 * section holds one collection, the collection creates an entry on first lookup of a name, and
 * each entry stores a flag, an integer and a decimal, saving the file whenever one of them is set.
 */
using System;
using System.Configuration;
using System.Diagnostics;

namespace GalraTec.Core.UI.Config
{
	internal static class ConfigManager2
	{
		#region config contols
		/// <summary>
		/// Null until the first GetConfigObject call and reused afterwards, so the path built there
		/// only matters the first time.
		/// </summary>
		private static System.Configuration.Configuration s_config;

		/// <summary>
		///  opens the configuration file named after the process in the data folder
		/// </summary>
		internal static System.Configuration.Configuration GetConfigObject()
		{
			string processName = Process.GetCurrentProcess().ProcessName;
			// Folder and file name are joined by plain concatenation, so DataFolder must end with
			// a separator: "Data\" and process "App" give "Data\App.config".
			string path = CoreState.Get.DataFolder + processName + ".config";
			var fileMap = new ExeConfigurationFileMap() { ExeConfigFilename = path };

			// With ConfigurationUserLevel.None no per-user file is merged in. The file is opened
			// once and every call shares that Configuration object, so a save through one section
			// keeps the edits made through another.
			return s_config ??= ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
		}

		/// <summary>
		///	returns setup settings, if setup doesn't exits, then will create a new one
		/// </summary>
		internal static PaneConfigCollection2 GetSetupSettings()
		{
			string sectionName = "setupSettings";
			var config = GetConfigObject();
			var mysetting = config.GetSection(sectionName) as PaneConfigSection2;

			if (mysetting == null)
			{
				mysetting = new PaneConfigSection2();
				// Registering the new section before the save makes the save write an empty
				// setupSettings element into the file.
				config.Sections.Add(sectionName, mysetting);
				config.Save();
			}
			// A section that is known but not marked present in the file also triggers a save.
			if (!mysetting.ElementInformation.IsPresent)
				config.Save();

			return mysetting.Settings;
		}

		/// <summary>
		/// Same lookup and create-on-missing steps as GetSetupSettings for any section name on the
		/// cached file, but it returns the whole section rather than its collection.
		/// </summary>
		internal static PaneConfigSection2 GetPaneSettings(string sectionName)
		{
			var config = GetConfigObject();
			var setting = config.GetSection(sectionName) as PaneConfigSection2;

			if (setting == null)
			{
				setting = new PaneConfigSection2();
				config.Sections.Add(sectionName, setting);
				config.Save();
			}

			if (!setting.ElementInformation.IsPresent)
				config.Save();

			return setting;
		}

		/// <summary>
		/// Uses the Configuration passed in rather than the cached one, so the added section and
		/// its saves go to that object's file.
		/// </summary>
		internal static PaneConfigSection2 GetPaneSettings(System.Configuration.Configuration config, string sectionName)
		{
			var setting = config.GetSection(sectionName) as PaneConfigSection2;

			if (setting == null)
			{
				setting = new PaneConfigSection2();
				config.Sections.Add(sectionName, setting);
				config.Save();
			}

			if (!setting.ElementInformation.IsPresent)
				config.Save();

			return setting;
		}

		#endregion config controls
	}

	/// <summary>
	/// Section with one child, settings, holding the option collection; its property list is built
	/// once in the static constructor and returned by Properties.
	/// </summary>
	public class PaneConfigSection2 : ConfigurationSection
	{
		private static ConfigurationProperty s_settings;
		private static ConfigurationPropertyCollection s_properties;

		static PaneConfigSection2()
		{
			//
			// Create new ConfigurationProperty objects and add
			// them to the static properties collection
			//
			s_settings = new ConfigurationProperty("settings", typeof(PaneConfigCollection2),
				null, ConfigurationPropertyOptions.None);
			var temp = new ConfigurationPropertyCollection();
			temp.Add(s_settings);
			s_properties = temp;
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return s_properties; }
		}

		public PaneConfigCollection2 Settings
		{
			get
			{
				return (PaneConfigCollection2)base[s_settings];
			}
		}
	}

	/// <summary>
	/// Map of entries written as option elements and keyed by Name; the collection has no
	/// attributes of its own, so its property list stays empty.
	/// </summary>
	public class PaneConfigCollection2 : ConfigurationElementCollection
	{
		private static ConfigurationPropertyCollection s_properties;

		static PaneConfigCollection2()
		{
			s_properties = new ConfigurationPropertyCollection();
		}

		protected override string ElementName
		{
			get { return "option"; }
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new PaneConfigElement2();
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			return ((PaneConfigElement2)element).Name;
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return s_properties; }
		}

		public override ConfigurationElementCollectionType CollectionType
		{
			get { return ConfigurationElementCollectionType.BasicMap; }
		}

		/// <summary>
		/// Get-or-add: reading an unknown name adds an entry with that name, so even a read changes
		/// the collection, while a known name returns the existing entry.
		/// </summary>
		public PaneConfigElement2 this[string name]
		{
			get
			{
				var element = (PaneConfigElement2)BaseGet(name);
				if (element == null)
				{
					element = new PaneConfigElement2 { Name = name };
					BaseAdd(element);
				}
				return element;
			}
		}
	}

	public class PaneConfigElement2 : ConfigurationElement
	{
		private static ConfigurationProperty s_name;
		private static ConfigurationProperty s_checked;
		private static ConfigurationProperty s_number;
		private static ConfigurationProperty s_decimal;
		private static ConfigurationPropertyCollection s_properties;

		static PaneConfigElement2()
		{
			// Walk through set of property name, default value, is key
			s_name = new ConfigurationProperty("name", typeof(string), null,
				ConfigurationPropertyOptions.IsKey);
			s_checked = new ConfigurationProperty("check", typeof(bool), null,
				ConfigurationPropertyOptions.None);
			s_number = new ConfigurationProperty("value", typeof(int), null,
				ConfigurationPropertyOptions.None);
			s_decimal = new ConfigurationProperty("decimal", typeof(decimal), null,
				ConfigurationPropertyOptions.None);

			// Define property collection
			var stemp = new ConfigurationPropertyCollection();
			stemp.Add(s_name);
			stemp.Add(s_checked);
			stemp.Add(s_number);
			stemp.Add(s_decimal);
			s_properties = stemp;
		}

		protected override ConfigurationPropertyCollection Properties
		{
			get { return s_properties; }
		}

		public string Name
		{
			get
			{
				return (string)base[s_name];
			}
			set
			{
				base[s_name] = value;
			}
		}

		public bool Checked
		{
			get
			{
				return (bool)base[s_checked];
			}
			set
			{
				base[s_checked] = value;
				// Each setter saves the whole file in Modified mode right after the assignment, so
				// every single change is written out.
				base.CurrentConfiguration.Save(ConfigurationSaveMode.Modified);
			}
		}

		public int Value
		{
			get
			{
				return (int)base[s_number];
			}
			set
			{
				base[s_number] = value;
				base.CurrentConfiguration.Save(ConfigurationSaveMode.Modified);
			}
		}

		public decimal Decimal
		{
			get
			{
				return (decimal)base[s_decimal];
			}
			set
			{
				base[s_decimal] = value;
				base.CurrentConfiguration.Save(ConfigurationSaveMode.Modified);
			}
		}

		/// <summary>
		/// The overloads are chosen by argument type and each reads a different attribute: (5)
		/// reads value, (5m) reads decimal and (true) reads check. When the indexer yields null,
		/// the argument comes back, so GetValueOrDefault(5) returns 5.
		/// </summary>
		internal int GetValueOrDefault(int defaultValue)
		{
			if (base[s_number] != null)
			{
				return Value;
			}
			return defaultValue;
		}

		internal bool GetValueOrDefault(bool defaultValue)
		{
			if (base[s_checked] != null)
			{
				return Checked;
			}
			return defaultValue;
		}

		internal decimal GetValueOrDefault(decimal defaultValue)
		{
			if (base[s_decimal] != null)
			{
				return Decimal;
			}
			return defaultValue;
		}
	}
}
