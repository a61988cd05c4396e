using System.Collections.Generic;

namespace GalraTec.Core.Sde.YamlModels;
#pragma warning disable

/// <summary>
/// Member names here match the keys of the YAML dump files letter for letter, which is why they are
/// lower camel case; a renamed member no longer receives its value.
/// </summary>
internal class PlanetAttributesYaml
{
    /// <summary>
    /// Nullable members stay null when the key is missing from an entry, so null means "not given"
    /// rather than zero or false.
    /// </summary>
    public int ? heightMap1 { get; set; }
    public int ? heightMap2 { get; set; }
    public bool ? population { get; set; }
    public int ? shaderPreset { get; set; }
}
/// <summary>
/// Older dump layout; AsteroidBeltYaml_New reads the newer one, which adds orbit data, a radius and
/// a solar system id.
/// </summary>
internal class AsteroidBeltYaml
{
    public int ? asteroidBeltNameID { get; set; }
    public double [] position { get; set; }
    public StatisticsYaml statistics { get; set; }
    public int ? typeID { get; set; }

}
/// <summary>
/// These members are not nullable, so a key missing from an entry leaves zero, which cannot be told
/// apart from a real zero.
/// </summary>
internal class AsteroidBeltYaml_New
{
    public byte celestialIndex;
    public int orbitID;
    public byte orbitIndex;
    public PositionYaml_New position;
    public float radius;
    public int solarSystemID;
    /// <summary>
    /// Shares StatisticsYaml with the older layout, so a change there affects both formats.
    /// </summary>
    public StatisticsYaml statistics;
    public int typeID;
    public LanguageTextYaml uniqueName;
}
internal class StatisticsYaml
{
    public float ? density { get; set; }
    public float ? eccentricity { get; set; }
    public float ? escapeVelocity { get; set; }
    public bool ? fragmented { get; set; }
    public float ? life { get; set; }
    public bool ? locked { get; set; }
    public float ? massDust { get; set; }
    public float ? massGas { get; set; }
    public float ? orbitPeriod { get; set; }
    public float ? orbitRadius { get; set; }
    public float ? pressure { get; set; }
    public float ? radius { get; set; }
    public float ? rotationRate { get; set; }
    public string spectralClass { get; set; }
    public float ? surfaceGravity { get; set; }
    public float ? temperature { get; set; }
}
internal class StationOperationsYaml
{
    public byte activityID;
    public float border;

    public float corridor;
    public float fringe;
    public float hub;
    public float manufacturingFactor;
    public LanguageTextYaml descriptionID;
    public LanguageTextYaml operationNameID;
    public float ratio;
    public float researchFactor;
    public List<byte> services;
    public Dictionary<byte, int> stationTypes;
}
internal class StationOperationsYaml_New
{
    public byte activityID;
    public float border;
    public float corridor;
    public LanguageTextYaml description;

    public float fringe;
    public float hub;

    public float manufacturingFactor;
    public LanguageTextYaml operationName;

    public float ratio;
    public float researchFactor;
    public List<byte> services;
    public Dictionary<byte, int> stationTypes;
}
internal class StationYaml
{
    public int stationID;

    public int constellationID;

    public int corporationID;
    public float dockingCostPerVolume;

    public float maxShipVolumeDockable;

    public float officeRentalCost;
    public byte operationID;

    public int regionID;

    public float reprocessingEfficiency;
    public byte reprocessingHangarFlag;

    public float reprocessingStationsTake;

    public float security;

    public int solarSystemID;

    public string stationName;

    public int stationTypeID;

    /// <summary>
    /// The older layout stores coordinates as flat x, y and z; StationYaml_New nests them in
    /// PositionYaml_New.
    /// </summary>
    public double x;
    public double y;
    public double z;
}
internal class StationYaml_New
{
    public byte celestialIndex;
    public byte operationID;
    public int orbitID;
    public byte orbitIndex;
    public int ownerID;
    public PositionYaml_New position;
    public float reprocessingEfficiency;
    public byte reprocessingHangarFlag;
    public float reprocessingStationsTake;

    public int solarSystemID;
    public int typeID;
    public bool useOperationName;
}
internal class PositionYaml_New
{
    public double x;
    public double y;
    public double z;
}
internal class TypeDogmaYaml
{
    public TypeDogmaAttributeYaml[] dogmaAttributes { get; set; }
    public TypeDogmaEffectYaml[] dogmaEffects { get; set; }
}
internal class TypeDogmaAttributeYaml
{
    public short attributeID { get; set; }
    public float value { get; set; }
}
internal class TypeDogmaEffectYaml
{
    public short effectID { get; set; }
    public bool isDefault { get; set; }
}

/// <summary>
/// Same shape as TypeDogmaYaml and built from the same attribute and effect classes, so editing
/// those classes changes both formats.
/// </summary>
internal class TypeDogmaYaml_New
{
    public TypeDogmaAttributeYaml[] dogmaAttributes { get; set; }
    public TypeDogmaEffectYaml[] dogmaEffects { get; set; }
}

public class TypeMaterialsYaml
{
    public List<TypeMaterialYaml> materials;
    public List<RandomizedTypeMaterialYaml> randomizedMaterials;
}

public class TypeMaterialYaml
{
    public int materialTypeID;
    public int quantity;
}
/// <summary>
/// Holds a range from quantityMin to quantityMax instead of the single quantity of
/// TypeMaterialYaml.
/// </summary>
public class RandomizedTypeMaterialYaml
{
    public int materialTypeID;
    public int quantityMax;
    public int quantityMin;
}


internal class TypeYaml
{
    public int groupID { get; set; }
    public LanguageTextYaml name { get; set; }
    public LanguageTextYaml description { get; set; }
    public bool published { get; set; }
    public int ? marketGroupID { get; set; }

    // Graphic file which contain SOFDNA for spaceships, actual image for faction
    // aligned skills: Production Efficiency, Material Consumption rate, Industry Focus
    public int ? graphicID { get; set; }

    // Image for the skill
    // aligned skills: Production Efficiency, Material Consumption rate, Industry Focus
    public int ? iconID { get; set; }

    // units of cargo that this type can hold
    public float ? capacity { get; set; }

    // Mass in kgs
    public float ? mass { get; set; }

    // Type of these can be sold in portions of this size
    public int ? portionSize { get; set; }

    // Size, used for planets and stars
    public float ? radius { get; set; }

    // Volume per item in cubic meters
    public float ? volume { get; set; }

    public byte ? raceID { get; set; }

    /// Set's the default faction of an item.
    public int ? factionID { get; set; }
    public float ? metaGroupID { get; set; }

    /// Original ammo this type variation is based upon
    public int ? variationParentTypeID { get; set; }

    /// Masteries for given level (1..5)
    public Dictionary<byte, short []> masteries { get; set; }
    public TraitsYaml traits { get; set; }
    // SOF
    public int ? sofMaterialSetID { get; set; }
    public int ? soundID { get; set; }

    /// SOF faction name
    public string sofFactionName { get; set; }

    /// Used by Industry activitys like jobs to base its price on (usually used for BPC)
    public double ? basePrice { get; set; }
    public byte ? metaLevel { get; set; }

    /// Tech level indicator (e.g. for T2 type will be 2, for T3 type will be 3)
    public byte ? techLevel { get; set; }

    /// In what tree is the type located in the InvShipTree table
    public short ? shipTreeGroupID { get; set; }

    /// Used by repackable items to know the volume of the packaged item  
    public float ? packagedVolume { get; set; }

    /// Repackable at an NPC station
    public bool ? isRepackable { get; set; }

    public bool ? isDynamicType { get; set; }
}
internal class TraitsYaml
{
    public int? iconID { get; set; }

    public BonusYaml[] miscBonuses { get; set; }

    public BonusYaml[] roleBonuses { get; set; }

    public Dictionary<int, BonusYaml[]> types { get; set; }
}
internal class BonusYaml
{
    public float? bonus { get; set; }

    public LanguageTextYaml bonusText {get; set; }

    public byte? importance { get; set; }

    public byte? unitID { get; set; }

    public bool? isPositive { get; set; }
}
internal class UniqueNamesYaml
{
    public int groupID { get; set; }
    public int itemID { get; set; }
    public string itemName { get; set; }
}
internal class NamesYaml
{
    public int itemID { get; set; }
    public string itemName { get; set; }
}
#pragma warning restore
