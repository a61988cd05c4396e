/*
 * Builds and refreshes a display tree for a production project. The root has a "Materials" branch
 * with aggregate Buy and Excess lists, and a "Tasks" branch that nests task, job, blueprint and
 * input-material nodes. The public project constructor builds the whole tree by calling the task,
 * job and material constructors in turn. UpdateProjectTree later walks the same nodes by Id and
 * name to refresh statuses and inventory without rebuilding the task structure. Both paths end in
 * BuildMaterialsBranch, which uses the TotalMaterials, BuyNode and ExcessNode references stored on
 * the root.
 */
using GalraTec.Core.Cache;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace GalraTec.Core.UI.Workspace.Industry;

/// <summary>
/// One node type serves project, task, job, material and plain label nodes, so most fields are
/// nullable and only some are filled for each kind.
/// </summary>
public sealed class ProdLedgerTreeNode : MyTreeNode<ProdLedgerTreeNode>
{
    /// <summary>
    /// Project is numbered 1 and the other kinds follow in order; label nodes leave Kind null.
    /// </summary>
    public enum ProdLedgerNodeKind { Project = 1, Task, Job, Material }

    /// <summary>
    /// Null for label nodes made by the name-only constructor without a kind, such as "Materials",
    /// "Tasks" and "Buy".
    /// </summary>
    public readonly ProdLedgerNodeKind? Kind;

    public string Activity;
    /// <summary>
    /// Holds ProjectId, TaskId or JobId depending on the kind, and the update methods use it as the
    /// key into project.Tasks or project.Jobs.
    /// </summary>
    public readonly int Id;
    public int TypeId;
    public readonly IndustryActivityType ActivityId;
    public string Name;
    public readonly int? SystemId;
    /// <summary>
    /// On job nodes this stays null when the job has a single instance.
    /// </summary>
    public int? JobCount;
    public int? JobRuns;
    /// <summary>
    /// Set to PositiveInfinity wherever a negative blueprint run count appears.
    /// </summary>
    public double? Runs;

    public readonly DateTime Created;
    public readonly DateTime? CompletedOn;
    public Color SecurityColor;
    public float? SecurityGroup;
    public long LocationId;

    public string Group;
    public string Category;
    public long? Quantity;
    /// <summary>
    /// Surplus units produced beyond what is needed, taken from the task's OutputExcess or computed
    /// in BuildMaterialsBranch.
    /// </summary>
    public int? Excess;

    public sbyte? ME;
    public sbyte? TE;

    internal bool IsBlueprint;
    public bool HasIcon;
    public string IconFile;
    public int? IconIndex;

    internal int ItemCount;
    public string Location;
    internal int ProductId;
    public string PendingTask;
    public ProductionTask DependencyTask;
    public double? EstCost;
    public double? UnitCost;
    public TimeSpan? EstDuration;
    public TimeSpan? JobDuration;

    /// <summary>
    /// Holds either a label string on header nodes ("Covered", "Inventory") or a boxed long count
    /// on item nodes, so BaseLong must only be read on nodes whose Base was set as a long.
    /// </summary>
    public object Base;
    public int? BatchSize;
    public ProductionItemStatus? Status;
    public int? Step;
    /// <summary>
    /// Pending tasks that feed this node; job nodes add up those of their blueprint and input
    /// materials, and CompletedDependencies counts the ones already Done.
    /// </summary>
    int DependencyCount;
    int CompletedDependencies;
    public double? Volume;

    /// <summary>
    /// On a project this is the completed share of total job duration; on a task it is copied from
    /// task.Progress.
    /// </summary>
    public float? ProjectProgress;
    /// <summary>
    /// These three references are set only on the root, and BuildMaterialsBranch clears and refills
    /// their children on every call.
    /// </summary>
    internal ProdLedgerTreeNode TotalMaterials;
    internal ProdLedgerTreeNode BuyNode;
    internal ProdLedgerTreeNode ExcessNode;
    internal bool IsRelic, IsReaction;

    /// <summary>
    /// The cast unboxes Base and fails if Base holds a label string.
    /// </summary>
    public long? BaseLong { get => (long?)Base; set => Base = value; }
    internal bool IsTask => Kind == ProdLedgerNodeKind.Task;
    internal bool IsJob => Kind == ProdLedgerNodeKind.Job;

    /// <summary>
    /// Recomputes project progress, makes one node per MaterialMap entry, then derives the Buy list
    /// (shortfalls) and the Excess list (surpluses) from those nodes.
    /// </summary>
    static void BuildMaterialsBranch(ProductionProject project, ProdLedgerTreeNode projectNode, bool addBlueprints)
    {
        // Progress is weighted by EstimatedDuration over project.Jobs; jobs of 100 and 300 with
        // only the first Done give 100 / 400 = 0.25.
        long duration = 0, doneDuration = 0;
        foreach (var task in project.Jobs.Values)
        {
            duration += task.EstimatedDuration;
            if (task.Status == ProductionItemStatus.Done) doneDuration += task.EstimatedDuration;
        }
        projectNode.ProjectProgress = (float)doneDuration / duration;

        // The project is marked Done only when no unfinished job duration remains.
        if (duration - doneDuration == 0) projectNode.Status = ProductionItemStatus.Done;

        // Material map contains information about all materials required for the project and if they are covered by inventory or not.
        // Node structure for storing data present in materialMap
        var doneBlueprints = new Dictionary<long, ProdLedgerTreeNode>();

        // Despite its name, doneBlueprints collects every material node, keyed the same way as
        // MaterialMap.
        foreach (var mat in project.MaterialMap)
        {
            var pmat = mat.Value;

            ProdLedgerTreeNode matNode;
            // For blueprints a negative BlueprintRuns is treated as unlimited: "BPO" in the name,
            // infinite Runs, and no "_bpc" icon suffix, which relics also omit.
            if (pmat.IsBlueprint)
            {
                var bpc = new ProdLedgerTreeNode(
                    " " + (pmat.Name.Replace("Blueprint", pmat.BlueprintRuns < 0 ? "BPO" : "BPC")) + $" ({pmat.BlueprintME}/{pmat.BlueprintTE})", ProdLedgerNodeKind.Material)
                { TypeId = pmat.TypeId, BaseLong = pmat.Inventory + pmat.QuantityToBeProduced, Quantity = pmat.QuantityNeed, UnitCost = pmat.UnitCost, EstCost = pmat.UnitCost * pmat.QuantityNeed, IsBlueprint = true, IsReaction = pmat.IsReaction, IsRelic = pmat.IsRelic, HasIcon = true }; matNode = bpc;
                bpc.IconFile = pmat.TypeId + (!pmat.IsRelic && pmat.BlueprintRuns >= 0 ? "_bpc" : string.Empty);
                bpc.Runs = (pmat.BlueprintRuns < 0 ? double.PositiveInfinity : pmat.BlueprintRuns);
                bpc.ME = pmat.BlueprintME;
                bpc.TE = pmat.BlueprintTE;
                bpc.Status = pmat.Status;
                bpc.Volume = pmat.UnitVolume * pmat.QuantityNeed;
                // Blueprint rows say "Make" when a task will produce them, while other materials
                // say "Build".
                bpc.Activity = pmat.PendingTaskId != null ? "Make" : "Buy";
                if (pmat.PendingTaskId != null)
                {
                    // Surplus example: 10 to be produced plus 2 produced, minus 8 needed and 1
                    // consumed, gives 3.
                    matNode.Excess = (int)(pmat.QuantityToBeProduced + pmat.QuantityProduced - pmat.QuantityNeed - pmat.Consumed);
                    var dtask = project.Tasks[pmat.PendingTaskId.Value];
                    // The same activity-to-text mapping appears in the constructors as well, so a
                    // change here must be made in every copy to keep labels consistent.
                    string desc = dtask.ActivityId == IndustryActivityType.Manufacture ? "Build" : dtask.ActivityId == IndustryActivityType.Reaction ? "React" : dtask.ActivityId == IndustryActivityType.Copy ? "Copy" : dtask.ActivityId == IndustryActivityType.Invention ? "Invent" : dtask.ActivityId == IndustryActivityType.ResearchTime ? "Research TE" : dtask.ActivityId == IndustryActivityType.ResearchMaterial ? "Research ME" : "Unknown";
                    matNode.PendingTask = dtask.OutputType + " " + desc + " Task";
                    matNode.DependencyTask = dtask;
                }
            }
            else
                { matNode = new ProdLedgerTreeNode(pmat.Name, ProdLedgerNodeKind.Material){ TypeId = pmat.TypeId, BaseLong = pmat.Inventory + pmat.QuantityToBeProduced, Quantity = pmat.QuantityNeed, HasIcon = true, IconFile = pmat.TypeId.ToString(), Status = pmat.Status, Volume = pmat.UnitVolume * pmat.QuantityNeed, UnitCost = pmat.UnitCost, EstCost = pmat.UnitCost * pmat.QuantityNeed, Activity = pmat.PendingTaskId != null ? "Build" : "Buy"};
                // Non-blueprint materials with a pending task get the same excess figure and
                // dependency text as the blueprint case.
                if (matNode.PendingTask == null && pmat.PendingTaskId != null)
                {
                    matNode.Excess = (int)(pmat.QuantityToBeProduced + pmat.QuantityProduced - pmat.QuantityNeed - pmat.Consumed); //over production from buffer size (or divisible job runs)
                    var dtask = project.Tasks[pmat.PendingTaskId.Value];
                    string desc = dtask.ActivityId == IndustryActivityType.Manufacture ? "Build" : dtask.ActivityId == IndustryActivityType.Reaction ? "React" : dtask.ActivityId == IndustryActivityType.Copy ? "Copy" : dtask.ActivityId == IndustryActivityType.Invention ? "Invent" : dtask.ActivityId == IndustryActivityType.ResearchTime ? "Research TE" : dtask.ActivityId == IndustryActivityType.ResearchMaterial ? "Research ME" : "Unknown";
                    matNode.PendingTask = dtask.OutputType + " " + desc + " Task"; matNode.DependencyTask = dtask;
                }
            }

            // Both the total list and the buy/excess passes below read from this one set of nodes.
            doneBlueprints.Add(mat.Key, matNode);
        }

        // Clearing before adding makes the method repeatable, which UpdateProjectTree relies on.
        var totalMaterials = projectNode.TotalMaterials; totalMaterials.Children.Clear();
        totalMaterials.Children.AddRange(doneBlueprints.Values);
        var aggregateBuyNode = projectNode.BuyNode; aggregateBuyNode.Children.Clear();
        // On the first call there is no ExcessNode yet, so a fresh one is made and attached
        // further down only if it gets children.
        var aggregateExcessNode = projectNode.ExcessNode ?? new ProdLedgerTreeNode("Excess") { HasIcon = false, Children = [] }; aggregateExcessNode.Children.Clear();

        long quantity = 0;
        double volume = 0, estCost = 0;

        foreach (var matNode in doneBlueprints.Values)
        {
            // Null Excess compares as not greater than zero, so materials without a pending task
            // never appear here.
            if (matNode.Excess > 0) { aggregateExcessNode.Children.Add(new ProdLedgerTreeNode(matNode, matNode.Excess)); }
            // Materials with status Off, and blueprints when addBlueprints is false, stay out of
            // the buy list but can still be listed as excess.
            if (matNode.Status != ProductionItemStatus.Off && (!matNode.IsBlueprint || addBlueprints))
            {
                // Shortfall is need minus (inventory plus planned output); needing 100 with 60
                // covered gives 40.
                var buy = matNode.Quantity.GetValueOrDefault() - matNode.BaseLong.GetValueOrDefault();
                // A blueprint with unlimited runs is left out only when a task is already going to
                // supply it.
                if (buy > 0 && (!matNode.IsBlueprint || matNode.Runs != double.PositiveInfinity || matNode.PendingTask == null))
                {
                    // uc is the share of the need that must be bought; 40 of 100 gives 0.4, which
                    // scales volume and cost.
                    var uc = (double)buy / matNode.Quantity.Value;
                    // Blueprint names that contain "BPC" are labeled "Get" and all others "Buy".
                    aggregateBuyNode.Children.Add(new ProdLedgerTreeNode(matNode, buy) { Activity = matNode.IsBlueprint && matNode.Name.Contains("BPC") ? "Get" : "Buy", Volume = matNode.Volume * uc, EstCost = matNode.UnitCost * buy, UnitCost = matNode.UnitCost, IsBlueprint = matNode.IsBlueprint, IsReaction = matNode.IsReaction, IsRelic = matNode.IsRelic });
                    quantity += buy;

                    volume += matNode.Volume.GetValueOrDefault() * uc;
                    estCost += matNode.EstCost.GetValueOrDefault() * uc;
                }
            }
        }
        // Totals shown on the Buy header are the sums of the rows added above.
        aggregateBuyNode.Quantity = quantity; aggregateBuyNode.Volume = volume; aggregateBuyNode.EstCost = estCost;

        // A placeholder row keeps the Buy branch from being empty when nothing is short.
        if (aggregateBuyNode.Children.Count == 0) { aggregateBuyNode.Children.Add(new ProdLedgerTreeNode("you have all required materials")); }
        // The Excess node is attached under "Materials" only once; later calls find ExcessNode set
        // and refill it in place.
        if (projectNode.ExcessNode == null && aggregateExcessNode.Children.Count > 0)
        {
            projectNode.Children.Find(x => x.Name == "Materials").Children.Add(aggregateExcessNode);
            projectNode.ExcessNode = aggregateExcessNode;
        }
    }
    /// <summary>
    /// Refreshes an existing project tree in place: task, job and material nodes get current status
    /// and inventory, then the names and materials branch are rebuilt.
    /// </summary>
    internal void UpdateProjectTree(ProductionProject project, bool addBlueprints = true)
    {
        this.Status = project.Status;
        int doneTasks = 0;
        // Matched by prefix because the node's name carries a progress suffix after the first
        // build.
        var taskNode = Children.Find(x => x.Name.StartsWith("Tasks"));
        foreach (var child in taskNode.Children)
        {
            child.UpdateTaskNode(project);
            if (child.Status == ProductionItemStatus.Done) doneTasks++;
        }

        // Counts the task nodes that are Done after their refresh, for example "Tasks (progress: 2
        // / 5)".
        taskNode.Name = $"Tasks (progress: {doneTasks} / {taskNode.Children.Count})";

        Name = $"{project.Name} [{project.Created.ToString("yyyy.MM.dd HH:mm")}] ({taskNode.Children.Count} tasks)";

        BuildMaterialsBranch(project, this, addBlueprints);
    }
    /// <summary>
    /// Looks the task up by this node's Id and then refreshes every job node under it.
    /// </summary>
    private void UpdateTaskNode(ProductionProject project)
    {
        var task = project.Tasks[Id];
        this.Status = task.Status;
        this.ProjectProgress = task.Progress;
        foreach (var child in Children) child.UpdateJobNode(project);
    }
    /// <summary>
    /// Relies on the layout made by the job constructor: the blueprint node is added first, and
    /// materials sit under a child named "Input Materials".
    /// </summary>
    private void UpdateJobNode(ProductionProject project)
    {
        var job = project.Jobs[Id];
        this.Status = job.Status;

        var bp = Children[0];
        bp.Status = job.BpStatus;
        bp.BaseLong = job.BpInventory;

        var mats = Children.Find(x => x.Name == "Input Materials");
        if (mats != null)
        {
            foreach(var matNode in mats.Children)
            {
                // Each material node is matched to the job's material by TypeId.
                var material = job.Materials.Find(x => x.MaterialId == matNode.TypeId);
                matNode.UpdateMaterialNode(material);
            }
        }
    }
    /// <summary>
    /// Only status and inventory change here; quantities and costs keep their values from
    /// construction.
    /// </summary>
    private void UpdateMaterialNode(ProductionTaskMaterial material)
    {
        this.Status = material.Status;
        this.BaseLong = material.Inventory;
    }
    /// <summary>
    /// Builds the full tree for a project: the "Materials" branch goes in first and "Tasks" second,
    /// and TotalMaterials and BuyNode are set before BuildMaterialsBranch, which needs both.
    /// </summary>
    public ProdLedgerTreeNode(ProductionProject project, bool addBlueprints = true)
    {
        IsRoot = true;
        Kind = ProdLedgerNodeKind.Project;

        Id = project.ProjectId;
        Created = project.Created;
        CompletedOn = project.CompletedOn;
        Status = project.Status;

        Children = [];

        var matsNode = new ProdLedgerTreeNode("Materials") { HasIcon = false, Children = [] };
        Children.Add(matsNode);

        // TotalMaterials is kept as a reference on the root rather than added to Children here;
        // "Covered" is its Base label.
        var totalMaterials = new ProdLedgerTreeNode("Total materials (debug)") { HasIcon = false, Children = [], Base = "Covered"}; TotalMaterials = totalMaterials;
        var aggregateBuyNode = new ProdLedgerTreeNode("Buy") { HasIcon = false, Children = [] }; BuyNode = aggregateBuyNode;
        matsNode.Children.Add(aggregateBuyNode);

        var tasksNode = new ProdLedgerTreeNode("Tasks") { HasIcon = false, Children = [] };
        Children.Add(tasksNode);

        // Duration is summed in seconds, matching the TimeSpan.FromSeconds conversion below.
        long duration = 0;
        int doneTasks = 0;

        foreach (var task in project.Tasks.Values)
        {
            var child = new ProdLedgerTreeNode(task, project);

            tasksNode.Children.Add(child);

            duration += task.EstimatedDuration;
            if (task.Status == ProductionItemStatus.Done) doneTasks++;
        }

        tasksNode.EstDuration = TimeSpan.FromSeconds(duration);
        tasksNode.Name += $" (progress: {doneTasks} / {tasksNode.Children.Count})";

        // Uses the same name format as UpdateProjectTree, so a refresh yields an identical title.
        Name = $"{project.Name} [{project.Created:yyyy.MM.dd HH:mm}] ({tasksNode.Children.Count} tasks)";

        BuildMaterialsBranch(project, this, addBlueprints);
    }

    /// <summary>
    /// Builds a task node from its task and adds one child node per job, passing itself so that
    /// jobs can copy its name, location and security values.
    /// </summary>
    private ProdLedgerTreeNode(ProductionTask task, ProductionProject project)
    {
        Id = task.TaskId;
        Kind = ProdLedgerNodeKind.Task;
        Step = task.Step;

        JobCount = task.JobQuantity;
        JobRuns = task.JobRuns;
        JobDuration = TimeSpan.FromSeconds(task.JobDuration);
        EstDuration = TimeSpan.FromSeconds(task.EstimatedDuration);
        // With no OutputRuns, runs are JobRuns times JobQuantity (10 runs × 3 jobs = 30); a
        // negative OutputRuns means unlimited.
        Runs = task.OutputRuns == null ? task.JobRuns * task.JobQuantity : (task.OutputRuns < 0 ? double.PositiveInfinity : task.OutputRuns);

        Quantity = task.OutputQuantity;
        Excess = task.OutputExcess;
        // Units per run only when runs came from the job count, for example 300 units over 30 runs
        // gives 10; otherwise it is null.
        BatchSize = (task.OutputRuns == null && Runs > 0) ? (int?)(Quantity / (int)Runs.Value) : null;

        ProjectProgress = task.Progress;
        // A task with status None is shown as Ready; job nodes do the same.
        Status = task.Status == ProductionItemStatus.None ? ProductionItemStatus.Ready : task.Status;
        EstCost = task.EstimatedCost;
        UnitCost = task.UnitCost;
        Step = task.Step;

        Volume = task.OutputTypeVol * task.OutputQuantity;
        // OutputGroupId must be set, since .Value is read without a check.
        GroupModel group = AppState.Get.Business.LookupGroupModel(task.OutputGroupId.Value);
        Group = group.Name;
        Category = group.Category.Name;

        // A SystemId of -2 gets a fixed label instead of a system lookup.
        string location = task.SystemId == -2 ? "Wormhole" : AppState.Get.Business.LookupSystemModel(task.SystemId).Name;

        // Facility ids 0 to 3 put a fixed label in front of the system name; any other id is
        // looked up, and that location's name replaces the system name entirely.
        switch (task.FacilityId)
        {
            case 0: location = "NPC Station in " + location; break;
            case 1: location = "Raitaru in " + location; break;
            case 2: location = "Azbel in " + location; break;
            case 3: location = "Sotiyo in " + location; break;
            default: location = AppState.Get.DB.GetLocation(task.FacilityId).Name; break;
        }

        Location = location;

        // Output values are preferred, falling back to the blueprint's own.
        ME = task.OutputME ?? task.BlueprintME;
        TE = task.OutputTE ?? task.BlueprintTE;

        TypeId = task.OutputTypeId;

        ActivityId = task.ActivityId;
        Activity = task.ActivityId == IndustryActivityType.Manufacture ? "Build" : task.ActivityId == IndustryActivityType.Reaction ? "React" : task.ActivityId == IndustryActivityType.Copy ? "Copy" : (task.ActivityId == IndustryActivityType.Invention ? "Invent" : (task.ActivityId == IndustryActivityType.ResearchTime ? "Research TE" : (task.ActivityId == IndustryActivityType.ResearchMaterial ? "Research ME" : "Unknown")));
        // Copy and invention outputs are renamed with "BPC", research outputs with "BPO", and
        // ME/TE is appended; other activities keep the plain output name.
        Name =
            task.ActivityId == IndustryActivityType.Copy ? task.OutputType.Replace("Blueprint", "BPC") + $" ({task.OutputME}/{task.OutputTE})" :
            task.ActivityId == IndustryActivityType.Invention ? task.OutputType.Replace("Blueprint", "BPC") + $" ({task.OutputME}/{task.OutputTE})" :
            task.ActivityId == IndustryActivityType.ResearchTime ? task.OutputType.Replace("Blueprint", "BPO") + $" ({task.OutputME}/{task.OutputTE})" :
            task.ActivityId == IndustryActivityType.ResearchMaterial ? task.OutputType.Replace("Blueprint", "BPO") + $" ({task.OutputME}/{task.OutputTE})" :
            task.OutputType;

        IsBlueprint = task.ActivityId != IndustryActivityType.Manufacture && task.ActivityId != IndustryActivityType.Reaction; //material mapping purposes

        HasIcon = true;
        IconFile =
            task.ActivityId == IndustryActivityType.Copy ? task.OutputTypeId.ToString() + "_bpc" :
            task.ActivityId == IndustryActivityType.Invention ? task.OutputTypeId.ToString() + "_bpc" :
            task.OutputTypeId.ToString();

        Created = task.Created;
        SystemId = task.SystemId;
        // Job nodes copy these two values from their parent task.
        SecurityGroup = SystemSecurityCache.GetSecurityGroup(task.SystemId).SecGroup;
        SecurityColor = SystemSecurityCache.GetSecurityGroup(task.SystemId).SecColor;

        Children = [];

        foreach (var job in task.Jobs.Values)
        {
            var child = new ProdLedgerTreeNode(job, this, project);
            Children.Add(child);
        }
    }
    /// <summary>
    /// Builds a job node with the blueprint node as its first child and, when there are materials,
    /// an "Input Materials" child; it then rolls up dependency counts into PendingTask.
    /// </summary>
    public ProdLedgerTreeNode(ProductionJob job, ProdLedgerTreeNode parentTaskNode, ProductionProject project)
    {
        Kind = ProdLedgerNodeKind.Job;

        Id = job.JobId;
        TypeId = job.OutputTypeId;

        this.IsBlueprint = parentTaskNode.IsBlueprint;
        this.Name = parentTaskNode.Name;

        JobCount = job.JobQuantity > 1 ? job.JobQuantity : null;
        JobRuns = job.JobRuns;
        Runs = JobRuns;

        ME = null;
        TE = null;

        // Per-job quantity: an output of 30 across 3 jobs gives 10.
        Quantity = job.OutputQuantity / job.JobQuantity;
        Volume = job.OutputUnitVol * job.OutputQuantity;

        Status = job.Status == ProductionItemStatus.None ? ProductionItemStatus.Ready : job.Status;
        Location = parentTaskNode.Location;

        EstCost = job.EstimatedCost;
        UnitCost = job.UnitCost;
        EstDuration = TimeSpan.FromSeconds(job.EstimatedDuration);

        SecurityGroup = parentTaskNode.SecurityGroup;
        SecurityColor = parentTaskNode.SecurityColor;

        // Each activity picks a fixed icon slot; an unknown activity gets -1, which turns HasIcon
        // off below.
        IconIndex = job.ActivityId switch
        {
            IndustryActivityType.Manufacture => 2,
            IndustryActivityType.Reaction => 3,
            IndustryActivityType.Copy => 4,
            IndustryActivityType.Invention => 5,
            IndustryActivityType.ResearchTime => 6,
            IndustryActivityType.ResearchMaterial => 7,
            _ => -1
        };

        HasIcon = IconIndex > 0;

        Children = [];

        //blueprint node
        string bpName = job.BlueprintRuns < 0 ? "BPO" : "BPC";
        // BlueprintGroupId must be set, since .Value is read without a check.
        var blueprintGroup = AppState.Get.Business.LookupGroupModel(job.BlueprintGroupId.Value);
        // Must stay the first child because UpdateJobNode reads Children[0] as the blueprint.
        var bp = new ProdLedgerTreeNode($" {job.BlueprintName} ({job.BlueprintME}/{job.BlueprintTE})".Replace("Blueprint", bpName))
        {
            TypeId = job.BlueprintId,
            ME = job.BlueprintME,
            TE = job.BlueprintTE,
            Runs = (job.BlueprintRuns < 0 ? double.PositiveInfinity : job.JobRuns),
            Quantity = job.JobQuantity,
            IsRelic = job.IsRelic,
            IsReaction = job.IsReaction,
            IsBlueprint = true,
            HasIcon = true,
            IconFile = job.BlueprintId.ToString() + ((!job.IsRelic && job.BlueprintRuns >= 0) ? "_bpc" : string.Empty),
            Group = blueprintGroup.Name,
            Category = blueprintGroup.Category.Name,
            Volume = job.BlueprintVol,
            BaseLong = job.BpInventory,
            Status = job.BpStatus
        }; Children.Add(bp);
        if (job.BlueprintPendingTaskId != null)
        {
            // If the dependency task cannot be resolved, the error is logged, the row shows a
            // message, and the dependency counts stay unchanged.
            try
            {
                var dtask = project.Tasks[job.BlueprintPendingTaskId.Value];
                string desc = dtask.ActivityId == IndustryActivityType.Manufacture ? "Build" : dtask.ActivityId == IndustryActivityType.Reaction ? "React" : dtask.ActivityId == IndustryActivityType.Copy ? "Copy" : dtask.ActivityId == IndustryActivityType.Invention ? "Invent" : dtask.ActivityId == IndustryActivityType.ResearchTime ? "Research TE" : dtask.ActivityId == IndustryActivityType.ResearchMaterial ? "Research ME" : "Unknown";
                bp.PendingTask = dtask.OutputType + " " + desc + " Task";
                bp.DependencyTask = dtask;
                // Blueprint cost comes from the supplying task's unit cost times the job count.
                bp.EstCost = dtask.UnitCost * job.JobQuantity;
                bp.UnitCost = dtask.UnitCost;

                DependencyCount++;
                if (dtask.Status == ProductionItemStatus.Done)
                    CompletedDependencies++;
            }
            catch (Exception ex) { AppState.Get.Logger.Error("Unresolved dependency task", ex, new { ProjectName = project.Name, JobName = Name, BlueprintName = bp.Name }); bp.PendingTask = "Could not resolve dependency task"; }
        }

        // Jobs without materials get no "Input Materials" node, which UpdateJobNode handles by
        // checking for null.
        if (job.Materials.Count > 0)
        {
            var mats = new ProdLedgerTreeNode("Input Materials") { HasIcon = false, Base = "Inventory", Children = [] };
            Children.Add(mats);

            foreach (var mat in job.Materials)
            {
                var child = new ProdLedgerTreeNode(mat, project);
                mats.Children.Add(child);

                // Counts roll up from material to the materials header and then to the job.
                mats.DependencyCount += child.DependencyCount;
                mats.CompletedDependencies += child.CompletedDependencies;
            }

            DependencyCount += mats.DependencyCount;
            CompletedDependencies += mats.CompletedDependencies;
        }

        // Shown as completed over total, for example "1/3"; jobs with no dependencies keep
        // PendingTask null.
        if (DependencyCount > 0) PendingTask = $"{CompletedDependencies}/{DependencyCount}";
    }
    /// <summary>
    /// Label constructor; Children stays unset unless the caller's initializer provides it.
    /// </summary>
    private ProdLedgerTreeNode(string name, ProdLedgerNodeKind? kind = null, int? systemId = null)
    {
        Name = name;
        Kind = kind;
        SystemId = systemId;
    }
    /// <summary>
    /// Builds an input-material row under a job, with a pending-task link when another task in the
    /// project will produce the material.
    /// </summary>
    public ProdLedgerTreeNode(ProductionTaskMaterial material, ProductionProject project)
    {
        HasIcon = true;
        IconFile = material.MaterialId.ToString();

        TypeId = material.MaterialId;
        Name = material.MaterialName;
        Quantity = material.Quantity;
        Volume = material.UnitVol * material.Quantity;
        // Inventory is narrowed to int before being stored as the boxed long.
        BaseLong = (int)material.Inventory;

        EstCost = material.EstCost;
        UnitCost = material.UnitCost;

        Status = material.Status;

        var mgroup = AppState.Get.Business.LookupGroupModel(material.GroupId.Value);
        Group = mgroup.Name;
        Category = mgroup.Category.Name;

        // The icon suffix is chosen by name here, not by blueprint runs as in the other
        // constructors.
        if (Name.Contains("Blueprint")) IconFile += "_bpc";

        if (material.PendingTaskId != null)
        {
            var dtask = project.Tasks[material.PendingTaskId.Value];
            string desc = dtask.ActivityId == IndustryActivityType.Manufacture ? "Build" : dtask.ActivityId == IndustryActivityType.Reaction ? "React" : dtask.ActivityId == IndustryActivityType.Copy ? "Copy" : dtask.ActivityId == IndustryActivityType.Invention ? "Invent" : dtask.ActivityId == IndustryActivityType.ResearchTime ? "Research TE" : dtask.ActivityId == IndustryActivityType.ResearchMaterial ? "Research ME" : "Unknown";
            PendingTask = dtask.OutputType + " " + desc + " Task";
            DependencyTask = dtask;

            DependencyCount++;
            if (dtask.Status == ProductionItemStatus.Done)
                CompletedDependencies++;
        }
    }
    //NOTE: used for 'buy and excess' nodes
    public ProdLedgerTreeNode(ProdLedgerTreeNode matNode, long? quantity)
    {
        // Copies a material node at a new quantity and scales volume and cost to it.
        HasIcon = true;
        IconFile = matNode.IconFile;

        TypeId = matNode.TypeId;
        Name = matNode.Name;
        PendingTask = matNode.PendingTask;
        DependencyTask = matNode.DependencyTask;
        Quantity = quantity;
        // Volume is scaled by quantity: 50 for 100 units becomes 20 for 40 units, and it stays
        // null if either quantity is null.
        Volume = matNode.Volume / matNode.Quantity * quantity;
        Group = matNode.Group;
        Category = matNode.Category;
        Runs = matNode.Runs;
        ME = matNode.ME;
        TE = matNode.TE;

        IsBlueprint = matNode.IsBlueprint;
        UnitCost = matNode.UnitCost;
        // The buy caller overwrites EstCost with the same product, so both paths agree.
        EstCost = matNode.UnitCost * quantity;
    }
}
