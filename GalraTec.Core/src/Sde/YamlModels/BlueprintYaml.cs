/*
 * Describes a blueprint as a production limit plus up to six optional activities, each with a time
 * and lists of materials, required skills and products. ActivitiesYaml is the hub, and a null
 * activity means the blueprint lacks it. Products carry an optional probability, while required
 * skill levels are bytes.
 */
namespace GalraTec.Core.Sde.YamlModels;

/// <summary>
/// Represents a blueprint definition from a blueprints.yaml file.
/// </summary>
internal class BlueprintYaml
{
    public int maxProductionLimit { get; set; }
    public ActivitiesYaml? activities { get; set; }
}

public class ActivitiesYaml
{
    public ActivityYaml? manufacturing { get; set; }
    public ActivityYaml? research_time { get; set; }
    public ActivityYaml? research_material { get; set; }
    public ActivityYaml? copying { get; set; }
    public ActivityYaml? invention { get; set; }
    public ActivityYaml? reaction { get; set; }
}

public class ActivityYaml
{
    public int time { get; set; }
    public List<ActivityItemTypeYaml>? materials { get; set; }
    public List<ActivitySkillYaml>? skills { get; set; }
    public List<ActivityItemTypeYaml>? products { get; set; }
}

public class ActivityItemTypeYaml
{
    public int typeID { get; set; }
    public int quantity { get; set; }
    /// <summary>
    /// Nullable, so a product with no chance given stays null instead of reading as 0.
    /// </summary>
    public float? probability { get; set; }
}

public class ActivitySkillYaml
{
    public int typeID { get; set; }
    public byte level { get; set; }
}
