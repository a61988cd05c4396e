/*
 * Maps the option entries of one settings section by their name, as a basic map with no add or
 * remove tags.
 */
using System.Configuration;
namespace GalraTec.Core.Config{public class GalraTecConfigCollection : ConfigurationElementCollection{private static readonly ConfigurationPropertyCollection s_properties = new ConfigurationPropertyCollection();

 protected override string ElementName => "option";

 protected override ConfigurationElement CreateNewElement(){return new GalraTecConfigElement();}

 protected override object GetElementKey(ConfigurationElement element){return (element as GalraTecConfigElement).Name;}

 protected override ConfigurationPropertyCollection Properties => s_properties; public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

 /// <summary>
 /// Reading a missing name adds a new element under that name while holding FileLock, so lookups
 /// never return null. Each element returned is linked to this collection's configuration so that
 /// its setters can save.
 /// </summary>
 public GalraTecConfigElement this[string name]{get{lock(ConfigManager.FileLock){var element = (GalraTecConfigElement)BaseGet(name);if(element == null){element = new GalraTecConfigElement {Name = name};BaseAdd(element);}return element.WithConfigurationOf(this);}}}}}
