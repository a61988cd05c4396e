namespace GalraTec.Core.Models
{
    /// <summary>
    /// Blueprint data grouped by activity. Each IndustryActivityModel holds a base time and lists
    /// of material, product and skill entries, and an activity the blueprint lacks can be left
    /// null.
    /// </summary>
    internal class IndustryModel
    {
        public int BlueprintTypeId;
        public string BlueprintName;
        public int ProductionLimit;
        public IndustryActivityModel Manufacture;
        public IndustryActivityModel ResearchTE;
        public IndustryActivityModel ResearchME;
        public IndustryActivityModel Copy;
        public IndustryActivityModel Invention;
        public IndustryActivityModel Reaction;
        public MetaGroupEnum? MetaGroup;
        public int? MarketGroupId;
        internal int? GroupId;
    }
    internal class IndustryActivityModel
    {
        public int BaseTime;
        /// <summary>
        /// All three lists start empty rather than null, so they can be appended to or enumerated
        /// without a check.
        /// </summary>
        public List<IndustryItemModel> Materials = new();
        public List<IndustryItemModel> Products = new();
        public List<IndustrySkillModel> Skills = new();
    }
    internal class IndustrySkillModel
    {
        public int SkillId;
        public string SkillName;
        public byte SkillLevel;
    }
    internal class IndustryItemModel
    {
        public int TypeId;
        public string TypeName;
        public int Quantity;
        public float? Probability;
        public int? GroupId;
        public MetaGroupEnum? MetaGroup;
        internal bool Published;
        internal int? MarketGroupId;
    }
    internal class IndustryProductModel
    {
        public int ProductId;
        public int BlueprintId;
        public string ProductName;
        public int? GroupId;
        public int? MarketGroupId;
    }
}
