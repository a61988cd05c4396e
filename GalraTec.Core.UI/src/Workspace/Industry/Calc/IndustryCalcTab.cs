/*
 * Holds one row of an industry calculation tree: a blueprint, item or job with its quantities,
 * efficiencies, location and a set of nullable money and time figures. Nodes are built from a
 * blueprint model, from a type id and name, or by copying another node. The blueprint constructor
 * derives a display name, kind and icon file from the blueprint's runs and efficiencies. Branch
 * nodes start with an empty child list. Ready state is only ever merged in, never replaced.
 */
using System.Drawing;
using System.Text.Json;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
    
}

public sealed class IndustryCalcTreeNode : MyTreeNode<IndustryCalcTreeNode>
{
    public bool Checked;
    internal bool Owned;
    internal bool IsJob;
    internal JobReadyState ReadyState;
    internal long ItemId;
    public int TypeId;
    public int SystemId;
    public Color SecurityColor;
    public float? SecurityGroup;
    public long LocationId;
    internal bool IsBlueprint;
    public string Kind;
    public new string Name;
    public string Group;
    public string Category;
    internal bool IsRelic;
    public double? Quantity;
    public double? Runs;
    public float? ME;
    public float? TE;
    public bool IsOriginal;
    public bool HasIcon;
    public string IconFile;
    public Image Icon;
    public string Location;
    internal long FacilityId;
    public TimeSpan? Duration;
    public object Base;
    /// <summary>
    /// Base is one untyped slot that these three views unbox, so reading it through a view of a
    /// different type than the one stored throws InvalidCastException; a null Base reads as null
    /// through any view.
    /// </summary>
    public decimal? BaseDecimal { get => (decimal?)Base; set => Base = value; }
    public float? BasePercent { get => (float?)Base; set => Base = value; }
    public double? BaseHidden { get => (double?)Base; set => Base = value; }
    public double? CostPerRun;
    public double? CostPerItem;
    public double? RevenuePerRun;
    public double? RevenuePerItem;
    public double? ProfitPerRun;
    public double? ProfitPerItem;
    public double? ProfitPerLP;
    public double? Cost;
    public double? Shipping;
    public double? SellValue;
    public double? Profits;
    public double? Margin;
    public double? Roi;
    public double? IskHour;
    public double? IskM3;
    public double? PackagedVolume;
    /// <summary>
    /// Tax is whatever is left once profit, cost and shipping are taken from the sell value, with
    /// missing shipping counted as zero; for example 100 - 20 - 70 - 0 = 10. If SellValue, Profits
    /// or Cost is null, Tax is null.
    /// </summary>
    public double? Tax => SellValue - Profits - Cost - (Shipping ?? 0);
    public MetaGroupEnum? MetaGroup;
    public decimal? Demand;
    public double? DaysOfSupply;


    internal Models.BlueprintModel GivenBlueprint;
    internal Models.BlueprintModel GivenInventionBlueprint;
    internal bool Blacklisted;
    internal IndustryCalcTreeNode NoDecryptorVariation;
    internal bool Whitelisted;
    public string Owner;
    public ManufacturingGroupsEnum? ManufacturingGroup;

    public override string ToString() => $"{Name} [{Quantity}]";

    /// <summary>
    /// Overwrites this node with the source's values for the fields listed below. Fields not
    /// listed, such as Checked, IsJob, SystemId, Icon, IconIndex, Owner and the black and white
    /// list flags, keep this node's current values.
    /// </summary>
    internal void Copy(IndustryCalcTreeNode node, bool onlyTop = false)
    {
        GivenBlueprint = node.GivenBlueprint;
        GivenInventionBlueprint = node.GivenInventionBlueprint;
        ReadyState = node.ReadyState;
        Roi = node.Roi;
        Cost = node.Cost;
        Shipping = node.Shipping;
        SellValue = node.SellValue;
        Profits = node.Profits;
        IskHour = node.IskHour;
        IskM3 = node.IskM3;
        Duration = node.Duration;
        Demand = node.Demand;
        DaysOfSupply = node.DaysOfSupply;
        CostPerItem = node.CostPerItem;
        CostPerRun = node.CostPerRun;
        RevenuePerItem = node.RevenuePerItem;
        RevenuePerRun = node.RevenuePerRun;
        ProfitPerItem = node.ProfitPerItem;
        ProfitPerRun = node.ProfitPerRun;
        ProfitPerLP = node.ProfitPerLP;
        Margin = node.Margin;
        HasIcon = node.HasIcon;
        ItemId = node.ItemId;
        TypeId = node.TypeId;
        LocationId = node.LocationId;
        Location = node.Location;
        Owned = node.Owned;
        IsBlueprint = node.IsBlueprint;
        Quantity = node.Quantity;
        Runs = node.Runs;
        ME = node.ME;
        TE = node.TE;
        IsOriginal = node.IsOriginal;
        Name = node.Name;
        Kind = node.Kind;
        Group = node.Group;
        Category = node.Category;
        MetaGroup = node.MetaGroup;
        IsRelic = node.IsRelic;
        IconFile = node.IconFile;
        IsRoot = node.IsRoot;
        Base = node.Base;
        ManufacturingGroup = node.ManufacturingGroup;
        if (node.HasChildren && !onlyTop)
        {
            // The new list holds the same child objects as the source. Adding or removing children
            // on one node leaves the other's list alone, but changes made to a child are seen by
            // both.
            Children = new List<IndustryCalcTreeNode>(node.Children);
            HasChildren = true;
        }
    }

    public int IconIndex = -1;

    /// <summary>
    /// With onlyTop set, the copy takes only the node's own fields and none of its children.
    /// </summary>
    public IndustryCalcTreeNode(IndustryCalcTreeNode node, bool onlyTop = false)
    {
        Copy(node, onlyTop);
    }

    public IndustryCalcTreeNode(bool owned, Models.BlueprintModel blueprint, string? group = null, string? category = null, bool branch = false, bool relic = false)
    {
        HasIcon = true;
        ItemId = blueprint.ItemId;
        TypeId = blueprint.TypeId;
        LocationId = blueprint.LocationId;
        Location = blueprint.Location;
        Owned = owned;
        IsBlueprint = true;
        // Blueprints reporting zero or negative quantity count as one.
        Quantity = blueprint.Quantity <= 0 ? 1 : blueprint.Quantity;
        // A run count of -1 marks an original, which is shown as unlimited runs.
        Runs = blueprint.Runs == -1 ? double.PositiveInfinity : blueprint.Runs;
        ME = (float)blueprint.MaterialEfficiency;
        TE = (float)blueprint.TimeEfficiency;

        IsOriginal = blueprint.Runs == -1;
        // The leading space is part of the name, so "X Blueprint" becomes " X BPO" for an original
        // and " X BPC" for a copy.
        Name = " " + blueprint.TypeName.Replace("Blueprint", IsOriginal ? "BPO" : "BPC");
        // Checked in order: a positive ItemId gives Have; otherwise a branch with ItemId 0 gives
        // Make; otherwise an original gives Buy and anything else gives Get. For example, ItemId
        // -5 on a branch copy gives Get.
        Kind = ItemId > 0 ? "Have" : branch && blueprint.ItemId >= 0 ? "Make" : IsOriginal ? "Buy" : "Get";
        Group = group;
        Category = category;
        IsRelic = relic;
        // Originals and relics use the plain type-id icon, while copies get the _bpc suffix.
        IconFile = IsOriginal || relic ? $"{blueprint.TypeId}" : $"{blueprint.TypeId}_bpc";
        // An original with ME and TE both zero whose name contains "Formula" also gets the copy
        // icon.
        if (IsOriginal && ME == 0 && TE == 0 && blueprint.TypeName.Contains("Formula"))
            IconFile += "_bpc";

        if (branch)
        {
            Children = [];
            HasChildren = true;
        }
    }

    public IndustryCalcTreeNode(bool owned, int typeId, string name, bool branch = false, bool isRoot = false)
    {
        // Type id 0 still counts as having an icon, but Kind below is set only for positive ids,
        // so it stays null for 0.
        HasIcon = typeId >= 0;
        IconFile = $"{typeId}";

        TypeId = typeId;
        Name = name;
        Owned = owned;
        IsRoot = isRoot;
        if(typeId > 0)
            Kind = branch ? "Build" : "Buy";
        HasChildren = branch;
        if(branch)
            Children = [];
    }

    /// <summary>
    /// Runs the basic item constructor first and then adds the group and category labels.
    /// </summary>
    public IndustryCalcTreeNode(bool owned, int typeId, string name, string group, string category, bool branch = false, bool isRoot = false)
        : this(owned, typeId, name, branch, isRoot)
    {
        Group = group;
        Category = category;
    }

    /// <summary>
    /// ORs the given state into the current one, so bits set earlier stay set; this method never
    /// clears any.
    /// </summary>
    internal void MakeLeastReady(JobReadyState readyState)
    {
        ReadyState |= readyState;
    }
}
