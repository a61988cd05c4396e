/*
 * Models an industry project as plain records: a ProductionProject owns tasks, jobs and a material
 * map, and ProductionTask and ProductionJob each carry blueprint and output details plus their own
 * materials. ProductionJob.MakeTask turns a job into a completed task with fresh material entries
 * that point at it. Both classes pack an output blueprint's type, runs, ME and TE into one long
 * with the same bit layout, and ProductionJob packs its input blueprint the same way, so keys from
 * either side can be compared directly.
 */
namespace GalraTec.Core.Models;

public class ProductionProject
{
    internal ProductionItemStatus Status;

    public int ProjectId;
    public string? Name;
    public DateTime Created;
    public DateTime? CompletedOn;
    public Dictionary<int, ProductionTask> Tasks = new();
    public Dictionary<int, ProductionJob> Jobs = new();
    public Dictionary<long, ProjectMaterial> MaterialMap = new();
}

public class ProjectMaterial
{
    public int TypeId;
    public string? Name;
    public bool IsBlueprint;
    public int? BlueprintRuns;
    public sbyte? BlueprintME;
    public sbyte? BlueprintTE;
    public long QuantityNeed;
    public int QuantityToBeProduced;
    internal int QuantityProduced;
    internal long Inventory;
    internal long TotalDemand;
    internal long Consumed;
    internal int? PendingTaskId;
    /// <summary>
    /// New materials start as Consumed, while new tasks start as Ready.
    /// </summary>
    internal ProductionItemStatus Status = ProductionItemStatus.Consumed;
    internal double UnitCost;
    internal double UnitVolume;
    internal bool IsRelic;
    internal bool IsReaction;
}

public class ProductionTask
{
    internal string? BlueprintName;
    internal string? OutputType;
    internal long FacilityId;
    internal ProductionItemStatus Status = ProductionItemStatus.Ready;

    public int ProjectId;
    public int TaskId;
    public int BlueprintId;
    public IndustryActivityType ActivityId;
    public int JobRuns;
    public int SystemId;
    public int OutputTypeId;
    public int OutputQuantity;
    public DateTime Created;
    public DateTime? ClosedOn;

    internal sbyte BlueprintME;
    internal sbyte BlueprintTE;
    internal int? OutputExcess;
    internal int EstimatedDuration;
    internal int JobDuration;
    internal double EstimatedCost;
    internal int? BlueprintPendingTaskId;
    internal int BlueprintRuns;
    internal int JobQuantity;
    internal int? OutputRuns;
    internal sbyte? OutputME;
    internal sbyte? OutputTE;
    internal byte Step;
    internal float OutputTypeVol;
    internal int? BlueprintGroupId;
    internal int? OutputGroupId;
    internal int TotalRunsNeeded;
    internal int CompletedDuration;
    public Dictionary<int, ProductionJob> Jobs = new();
    public Dictionary<int, ProductionTaskMaterial> Materials = new();

    /// <summary>
    /// This is double division by the int count, so a cost of 900 over 3 units gives 300; an
    /// OutputQuantity of zero yields infinity or NaN rather than an exception.
    /// </summary>
    internal double UnitCost => EstimatedCost / OutputQuantity;
    /// <summary>
    /// The float cast avoids integer division, so 1800 of 3600 gives 0.5; an EstimatedDuration of
    /// zero gives infinity or NaN.
    /// </summary>
    internal float Progress => (float)CompletedDuration / EstimatedDuration;

    public override string ToString()
    {
        return $"{ActivityId} {BlueprintName} ({Status})";
    }

    /// <summary>
    /// Packs the type id's low 24 bits, ME as a byte at bits 24-31, runs from bit 32 up, and TE
    /// XORed in at bits 56-63. OutputRuns, OutputME and OutputTE must all have values, or .Value
    /// throws. For example, type 1000 with 10 runs, ME 10 and TE 0 gives 1000 + (10&lt;&lt;24) +
    /// (10&lt;&lt;32) = 43117446120.
    /// </summary>
    internal long GetOutputBlueprintKey()
    {
        long k1 = OutputTypeId & 0x00FFFFFF; // 24 bits
        long r1 = OutputRuns!.Value; // 32 bits
        // The byte cast keeps a negative ME within one byte, so -1 becomes 255 instead of
        // sign-extending across the whole key.
        long m1 = (byte)OutputME!.Value; // 8 bits
        long t1 = (byte)OutputTE!.Value; // 8 bits

        return (k1 | (r1 << 32)) ^ (m1 << 24) ^ (t1 << 56);
    }
}

public class ProductionJob
{
    internal string? BlueprintName;
    internal string? OutputType;
    internal long FacilityId;
    internal ProductionItemStatus Status;
    internal float Progress;
    internal sbyte BlueprintME;
    internal sbyte BlueprintTE;
    internal int? OutputExcess;
    internal int EstimatedDuration;
    internal double EstimatedCost;
    internal int? BlueprintPendingTaskId;
    internal int BlueprintRuns;
    internal int JobQuantity;
    internal int? OutputRuns;
    internal sbyte? OutputME;
    internal sbyte? OutputTE;
    internal byte Step;
    internal float? BlueprintVol;
    internal float? OutputUnitVol;
    internal int? BlueprintGroupId;
    internal int? OutputGroupId;
    internal int BpInventory;
    internal int TotalBlueprintsNeeded;
    internal long? OutputBpInventory;
    internal ProductionItemStatus BpStatus;
    internal bool IsRelic;
    internal bool IsReaction;

    public int ProjectId;
    public int JobId;
    public int BlueprintId;
    public IndustryActivityType ActivityId;
    public int JobRuns;
    public int SystemId;
    public int OutputTypeId;
    public int OutputQuantity;
    public DateTime Created;
    public DateTime? ClosedOn;
    public List<ProductionTaskMaterial> Materials = new();

    /// <summary>
    /// Uses the same division as ProductionTask.UnitCost, so an OutputQuantity of zero gives
    /// infinity or NaN.
    /// </summary>
    internal double UnitCost => EstimatedCost / OutputQuantity;

    public override string ToString()
    {
        return $"{ActivityId} {BlueprintName} ({Status})";
    }

    /// <summary>
    /// Builds the key of the blueprint the job consumes, using the same layout as
    /// GetOutputBlueprintKey, so it equals the output key of any job or task that made that exact
    /// blueprint. These fields are not nullable, so no value check can fail here.
    /// </summary>
    internal long GetInputBlueprintKey()
    {
        long k1 = BlueprintId & 0x00FFFFFF; // 24 bits
        long r1 = BlueprintRuns; // 32 bits
        long m1 = (byte)BlueprintME; // 8 bits
        long t1 = (byte)BlueprintTE; // 8 bits

        return (k1 | (r1 << 32)) ^ (m1 << 24) ^ (t1 << 56);
    }

    internal long GetOutputBlueprintKey()
    {
        long k1 = OutputTypeId & 0x00FFFFFF; // 24 bits
        long r1 = OutputRuns!.Value; // 32 bits
        long m1 = (byte)OutputME!.Value; // 8 bits
        long t1 = (byte)OutputTE!.Value; // 8 bits

        return (k1 | (r1 << 32)) ^ (m1 << 24) ^ (t1 << 56);
    }

    /// <summary>
    /// Copies the job's identity, blueprint and output fields into a new task marked Completed,
    /// using the job id as the task id and EstimatedDuration as JobDuration; a null OutputUnitVol
    /// becomes 0. The task's EstimatedDuration and EstimatedCost stay at their defaults.
    /// </summary>
    internal ProductionTask MakeTask()
    {
        ProductionTask task = new()
        {
            ProjectId = ProjectId,
            TaskId = JobId,
            BlueprintId = BlueprintId,
            ActivityId = ActivityId,
            JobRuns = JobRuns,
            SystemId = SystemId,
            OutputTypeId = OutputTypeId,
            Created = Created,
            JobDuration = EstimatedDuration,
            BlueprintName = BlueprintName,
            BlueprintGroupId = BlueprintGroupId,
            BlueprintME = BlueprintME,
            BlueprintPendingTaskId = BlueprintPendingTaskId,
            BlueprintRuns = BlueprintRuns,
            BlueprintTE = BlueprintTE,
            ClosedOn = ClosedOn,
            FacilityId = FacilityId,
            OutputGroupId = OutputGroupId,
            OutputME = OutputME,
            OutputRuns = OutputRuns,
            OutputTE = OutputTE,
            OutputType = OutputType,
            OutputTypeVol = OutputUnitVol!.GetValueOrDefault(),
            Step = Step,
            Status = ProductionItemStatus.Completed,
            OutputExcess = OutputExcess,
        };

        // Only invention jobs pass on their output quantity; for any other activity it stays 0.
        if (task.ActivityId == IndustryActivityType.Invention)
            task.OutputQuantity = OutputQuantity;

        // Each material becomes a new entry keyed by MaterialId and re-parented to the task, so
        // two materials with the same id make Add throw; Quantity, Inventory, costs and status are
        // not carried over.
        foreach (ProductionTaskMaterial material in Materials)
            task.Materials.Add(material.MaterialId, new ProductionTaskMaterial
            {
                ProjectId = material.ProjectId,
                MaterialId = material.MaterialId,
                ParentId = task.TaskId,
                PendingTaskId = material.PendingTaskId,
                GroupId = material.GroupId,
                MaterialName = material.MaterialName,
            });

        return task;
    }
}

public class ProductionTaskMaterial
{
    public int ProjectId;
    public int ParentId;
    public int MaterialId;
    public int Quantity;
    internal string? MaterialName;
    internal int? PendingTaskId;
    internal float? UnitVol;
    internal int? GroupId;
    internal long Inventory;
    internal int TotalNeeded;
    internal double EstCost;
    internal ProductionItemStatus Status;
    /// <summary>
    /// Divides EstCost by Quantity as a double, so a Quantity of 0 gives infinity or NaN.
    /// </summary>
    internal double UnitCost => EstCost / Quantity;
}
