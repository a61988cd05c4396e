/*
 * Resolves, for one manufacturing profile, which facility and system cost data apply to an item
 * group or a job type. A static table maps item group ids to manufacturing groups, and each
 * instance maps those manufacturing groups to facility values computed once in its constructor.
 * The static constructor fills the group-id table from literal ids plus every group of selected
 * categories read from the database. The instance constructor walks the profile's facility usages
 * and builds one GroupValues per manufacturing group flag. Every query does two lookups, item
 * group id or job type to manufacturing group, then manufacturing group to GroupValues, so
 * anything the tables or profile do not cover throws instead of returning a default.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using System.Diagnostics.CodeAnalysis;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    internal class IndustryCalcCustomProfile : ICalcProfile
    {
        /// <summary>
        /// Item group id to manufacturing group, shared by all instances and filled once by the
        /// static constructor. Entries are added with Add, so a group id that appears twice,
        /// including one also returned for an added category, throws and fails type initialization.
        /// </summary>
        internal static Dictionary<int, ManufacturingGroupsEnum> s_groups;
        /// <summary>
        /// Only these four job types are mapped; passing any other job type to a JobTypeEnum
        /// overload throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<JobTypeEnum, ManufacturingGroupsEnum> s_jobToGroup;

        /// <summary>
        /// Per-instance values keyed by manufacturing group, so each group resolves to exactly one
        /// facility of the profile.
        /// </summary>
        private readonly Dictionary<ManufacturingGroupsEnum, GroupValues> _groupValues =
            [];

        /// <summary>
        /// Runs on first use of the class; because AddCategory queries AppState.Get.DB, the
        /// database must already be available at that point.
        /// </summary>
        static IndustryCalcCustomProfile()
        {
            s_groups =
                [];
            s_jobToGroup =
                new Dictionary<JobTypeEnum, ManufacturingGroupsEnum>
                {
                        [JobTypeEnum.Copy] = ManufacturingGroupsEnum.ResearchT2BPO,
                        [JobTypeEnum.Invent] = ManufacturingGroupsEnum.ResearchT2,
                        [JobTypeEnum.ResearchTE] = ManufacturingGroupsEnum.ResearchBPTE,
                        [JobTypeEnum.ResearchME] = ManufacturingGroupsEnum.ResearchBPME,
                };

            // A category contributes every one of its groups, so later literal ids must not repeat
            // a group the category already supplied.
            AddCategory(ManufacturingGroupsEnum.EquipmentFacility, TypeCategoriesEnum.Module);
            AddCategory(ManufacturingGroupsEnum.EquipmentFacility, TypeCategoriesEnum.Implant);
            AddCategory(ManufacturingGroupsEnum.EquipmentFacility, TypeCategoriesEnum.Deployable);
            // Literal group ids are added next to the category groups for the same manufacturing
            // group.
            s_groups.Add(12, ManufacturingGroupsEnum.EquipmentFacility);
            s_groups.Add(340, ManufacturingGroupsEnum.EquipmentFacility);
            s_groups.Add(448, ManufacturingGroupsEnum.EquipmentFacility);
            s_groups.Add(649, ManufacturingGroupsEnum.EquipmentFacility);

            AddCategory(ManufacturingGroupsEnum.T2Facility, TypeCategoriesEnum.Charge);

            AddCategory(ManufacturingGroupsEnum.FighterFacility, TypeCategoriesEnum.Drone);
            AddCategory(ManufacturingGroupsEnum.FighterFacility, TypeCategoriesEnum.Fighter);

            s_groups.Add(25, ManufacturingGroupsEnum.FrigateFacility);
            s_groups.Add(31, ManufacturingGroupsEnum.FrigateFacility);
            s_groups.Add(420, ManufacturingGroupsEnum.FrigateFacility);

            s_groups.Add(26, ManufacturingGroupsEnum.CruiserFacility);
            s_groups.Add(28, ManufacturingGroupsEnum.CruiserFacility);
            s_groups.Add(419, ManufacturingGroupsEnum.CruiserFacility);
            s_groups.Add(463, ManufacturingGroupsEnum.CruiserFacility);
            s_groups.Add(1201, ManufacturingGroupsEnum.CruiserFacility);

            s_groups.Add(27, ManufacturingGroupsEnum.BattleshipsFacility);
            s_groups.Add(513, ManufacturingGroupsEnum.BattleshipsFacility);
            s_groups.Add(941, ManufacturingGroupsEnum.BattleshipsFacility);

            s_groups.Add(314, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(332, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(334, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(716, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(964, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(1314, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(4041, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(4072, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(1964, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(4145, ManufacturingGroupsEnum.RigsFacility);
            s_groups.Add(4776, ManufacturingGroupsEnum.RigsFacility);

            s_groups.Add(324, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(541, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(830, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(831, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(834, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(893, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(1283, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(1305, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(1527, ManufacturingGroupsEnum.ShuttleFacility);
            s_groups.Add(1534, ManufacturingGroupsEnum.ShuttleFacility);

            AddCategory(ManufacturingGroupsEnum.TacticalFacility, TypeCategoriesEnum.SubSystem);
            s_groups.Add(358, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(380, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(540, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(543, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(832, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(833, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(894, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(906, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(963, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(1202, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(1972, ManufacturingGroupsEnum.TacticalFacility);
            s_groups.Add(4902, ManufacturingGroupsEnum.TacticalFacility);

            s_groups.Add(898, ManufacturingGroupsEnum.ComponentsFacility);
            s_groups.Add(900, ManufacturingGroupsEnum.ComponentsFacility);
            s_groups.Add(902, ManufacturingGroupsEnum.ComponentsFacility);

            s_groups.Add(873, ManufacturingGroupsEnum.DreadnoughtsFacility);

            s_groups.Add(30, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(659, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(485, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(547, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(883, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(1538, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(4594, ManufacturingGroupsEnum.SupercarriersFacility);
            s_groups.Add(5120, ManufacturingGroupsEnum.SupercarriersFacility);

            s_groups.Add(913, ManufacturingGroupsEnum.SyntheticOilGasFacility);

            AddCategory(ManufacturingGroupsEnum.AdvFacility, TypeCategoriesEnum.Starbase);
            AddCategory(ManufacturingGroupsEnum.AdvFacility, TypeCategoriesEnum.InfrastructureUpgrades);
            AddCategory(ManufacturingGroupsEnum.AdvFacility, TypeCategoriesEnum.SovereigntyStructures);
            AddCategory(ManufacturingGroupsEnum.AdvFacility, TypeCategoriesEnum.Structure);
            AddCategory(ManufacturingGroupsEnum.AdvFacility, TypeCategoriesEnum.StructureModule);
            s_groups.Add(536, ManufacturingGroupsEnum.AdvFacility);
            s_groups.Add(1136, ManufacturingGroupsEnum.AdvFacility);
            s_groups.Add(4736, ManufacturingGroupsEnum.AdvFacility);
            s_groups.Add(1106, ManufacturingGroupsEnum.AdvFacility);
            s_groups.Add(1194, ManufacturingGroupsEnum.AdvFacility);

            s_groups.Add(712, ManufacturingGroupsEnum.BioChemEnzymeFacility);
            s_groups.Add(4096, ManufacturingGroupsEnum.BioChemEnzymeFacility);

            s_groups.Add(428, ManufacturingGroupsEnum.PlanetaryCommoditiesFacility);
            s_groups.Add(429, ManufacturingGroupsEnum.PlanetaryCommoditiesFacility);
            s_groups.Add(4932, ManufacturingGroupsEnum.PlanetaryCommoditiesFacility);

            s_groups.Add(974, ManufacturingGroupsEnum.OrbitalInfrastructureFacility);
        }

        /// <summary>
        /// Expands a category into its groups through the database and maps each group to
        /// manufGroup's value; a group already present throws on Add.
        /// </summary>
        private static void AddCategory(ManufacturingGroupsEnum manGroup, TypeCategoriesEnum category)
        {
            foreach (var g in AppState.Get.DB.GetCategoryGroups(category))
                s_groups.Add(g, manGroup);
        }

        /// <summary>
        /// Builds the per-group values from the profile. Each usage key must exist in
        /// profile.Facilites, otherwise the indexer throws.
        /// </summary>
        public IndustryCalcCustomProfile(ManufacturingProfileModel profile, IndustryCalcViewModel vm)
        {
            // Cost index models cached per system id for the duration of this constructor.
            var systems = new Dictionary<int, CostIndexModel>();
            foreach (var usage in profile.FacilityUsageList)
            {
                FacilityModel facility = profile.Facilites[usage.Key];
                FacilityUsageModel facilityUsage = usage.Value;
                int systemId = facility.SystemId;

                // The first facility seen in a system loads its cost index; later facilities in
                // the same system reuse that instance, so defaults are applied once and every
                // group in that system shares one object.
                if (!systems.TryGetValue(systemId, out CostIndexModel? sci))
                {
                    // When the database has no entry, a new model carrying only the system id and
                    // the facility's system name is used.
                    sci = AppState.Get.DB.GetSystemCostIndexModel(systemId)
                        ?? new CostIndexModel { SystemId = systemId, SystemName = facility.SystemName };
                    // Each tax left null gets the same default and FwLevel defaults to 0, which is
                    // what lets GetCopyIndex assume TaxCopying has a value.
                    sci.TaxManufacturing ??= 0.0014f;
                    sci.TaxCopying ??= 0.0014f;
                    sci.TaxResearchME ??= 0.0014f;
                    sci.TaxResearchTE ??= 0.0014f;
                    sci.TaxInvention ??= 0.0014f;
                    sci.TaxReaction ??= 0.0014f;
                    sci.FwLevel ??= 0;
                    systems.Add(systemId, sci);
                }

                // An NPC facility contributes no structure or rig bonuses; only tax, location,
                // system data and the FW bonus are kept.
                if (facility.IsNpcFacility)
                {
                    foreach (ManufacturingGroupsEnum group in Extentions.GetFlags(facilityUsage.ManufacturingGroups))
                    {
                        // A zero flag is skipped so no entry is keyed by the empty group.
                        if (group == 0)
                            continue;

                        // Add throws if two usages claim the same manufacturing group. FwBonus is
                        // the level times 0.1, e.g. level 3 gives 0.3, and a null level gives 0.
                        _groupValues.Add(group, new GroupValues
                        {
                            FacilityId = facility.FacilityId,
                            FacilityName = facility.FacilityName,
                            FacilityTax = (double)((decimal?)facility.Tax ?? 0m),
                            SystemId = systemId,
                            Sci = sci,
                            FacilityMeBonus = 0d,
                            FacilityTeBonus = 0d,
                            FacilityCostBonus = 0d,
                            FacilityReactionTeBonus = 0d,
                            RigMeBonus = 0d,
                            RigTeBonus = 0d,
                            RigCostBonus = 0d,
                            FwBonus = sci.FwLevel.GetValueOrDefault() * 0.1,
                        });
                    }
                    // Skips the structure path below, which would read dogma attributes and rigs
                    // for this facility.
                    continue;
                }

                // A missing dogma attribute falls back to a multiplier of 1, which yields a bonus
                // of 0 in the formulas below.
                ItemTypeModel facilityType = AppState.Get.DB.GetItemTypeEx(facility.TypeId);
                if (!facilityType.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_MatBonus, out float meMultiplier))
                    meMultiplier = 1f;
                if (!facilityType.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_TimeBonus, out float teMultiplier))
                    teMultiplier = 1f;
                if (!facilityType.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_CostBonus, out float costMultiplier))
                    costMultiplier = 1f;
                if (!facilityType.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ReactionTimeMultiplier, out float reactionTeMultiplier))
                    reactionTeMultiplier = 1f;

                // Same flag walk as the NPC branch, but each group also gets structure and rig
                // bonuses.
                foreach (ManufacturingGroupsEnum group in Extentions.GetFlags(facilityUsage.ManufacturingGroups))
                {
                    if (group == 0)
                        continue;

                    // Takes the first rig bonus entry whose Group equals the current manufacturing
                    // group.
                    RigBonusModel rig = facility.BonusGroups.Find(x => x.Group == group);
                    // Multipliers are converted to decimal before subtracting. ME and TE bonuses
                    // are multiplier minus 1, e.g. 0.99 gives -0.01, while the cost bonus is 1
                    // minus the multiplier, e.g. 0.97 gives 0.03. Rig ME and TE are negated, so an
                    // ME of 2 becomes -2 and a null value becomes 0; a null rig CostBonus also
                    // becomes 0.
                    _groupValues.Add(group, new GroupValues
                    {
                        FacilityId = facility.FacilityId,
                        FacilityName = facility.FacilityName,
                        FacilityTax = (double)((decimal?)facility.Tax ?? 0m),
                        SystemId = systemId,
                        Sci = sci,
                        FacilityMeBonus = (double)((decimal)meMultiplier - 1m),
                        FacilityTeBonus = (double)((decimal)teMultiplier - 1m),
                        FacilityCostBonus = (double)(1m - (decimal)costMultiplier),
                        FacilityReactionTeBonus = (double)((decimal)reactionTeMultiplier - 1m),
                        RigMeBonus = (double)(-rig.ME ?? 0m),
                        RigTeBonus = (double)(-rig.TE ?? 0m),
                        RigCostBonus = (double)rig.CostBonus.GetValueOrDefault(),
                        FwBonus = sci.FwLevel.GetValueOrDefault() * 0.1,
                    });
                }
            }
        }

        /// <summary>
        /// Direct lookup in the static table; an unmapped group id throws KeyNotFoundException.
        /// </summary>
        public ManufacturingGroupsEnum GetManufacturingGroup
            (int groupId)
        {
            return s_groups[groupId];
        }


        /// <summary>
        /// Uses the product's GroupId, so the product's group must be mapped and covered by the
        /// profile.
        /// </summary>
        public CostIndexModel GetCostIndex(IndustryItemModel productModel)
        {
            return GetCostIndex(productModel.GroupId);
        }

        /// <summary>
        /// groupId.Value throws on null, and the two lookups throw for an unmapped id or a
        /// manufacturing group the profile does not assign. The returned model is the shared
        /// per-system instance, so changes to it affect every group in that system.
        /// </summary>
        public CostIndexModel GetCostIndex(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].Sci;
        }

        /// <summary>
        /// The research index getters ignore item groups and read from a fixed research group; the
        /// value is non-null for models built here because the constructor defaulted every tax.
        /// </summary>
        public float? GetResearchMeIndex()
        {
            return _groupValues[ManufacturingGroupsEnum.ResearchBPME].Sci.TaxResearchME;
        }

        public float? GetResearchTeIndex()
        {
            return _groupValues[ManufacturingGroupsEnum.ResearchBPTE].Sci.TaxResearchTE;
        }

        public float? GetInventionIndex()
        {
            return _groupValues[ManufacturingGroupsEnum.ResearchT2].Sci.TaxInvention;
        }

        /// <summary>
        /// The null-forgiving access relies on the constructor having defaulted TaxCopying.
        /// </summary>
        public float GetCopyIndex()
        {
            return _groupValues[ManufacturingGroupsEnum.ResearchT2BPO].Sci.TaxCopying!.Value;
        }

        /// <summary>
        /// True when the security value of the system serving this item group is 0.5 or higher.
        /// </summary>
        public bool IsReactionDenied(int? groupId)
        {
            var sec = _groupValues[s_groups[groupId.Value]].Sci.SecurityGroup;
            
            return sec >= 0.5f;
        }

        /// <summary>
        /// Returns false as soon as one of the three groups sits in a system below 0.5; true only
        /// when all three are at 0.5 or higher. Each of the three groups must be present in the
        /// profile or the lookup throws.
        /// </summary>
        public bool IsReactionsDenied()
        {
            double p = _groupValues[ManufacturingGroupsEnum.BioChemEnzymeFacility].Sci.SecurityGroup;
            if (p < 0.5f)
                return false;

            p = _groupValues[ManufacturingGroupsEnum.PlanetaryCommoditiesFacility].Sci.SecurityGroup;
            if (p < 0.5f)
                return false;

            p = _groupValues[ManufacturingGroupsEnum.OrbitalInfrastructureFacility].Sci.SecurityGroup;
            if (p < 0.5f)
                return false;

            return true;
        }

        /// <summary>
        /// Returns 1 minus the structure cost multiplier, or 0 for an NPC facility.
        /// </summary>
        public double GetFacilityCostBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].FacilityCostBonus;
        }
        /// <summary>
        /// JobTypeEnum overloads resolve the group through s_jobToGroup instead of the item group
        /// table, with the same per-profile lookup afterwards.
        /// </summary>
        public double GetFacilityCostBonus(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].FacilityCostBonus;
        }

        /// <summary>
        /// Facility tax converted from the facility's Tax, 0 when that is null.
        /// </summary>
        public double GetFacilityTax(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].FacilityTax;
        }
        public double GetFacilityTax(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].FacilityTax;
        }

        /// <summary>
        /// Multiplier minus 1, e.g. -0.01 for a 0.99 attribute; 0 for an NPC facility.
        /// </summary>
        public double GetFacilityMeBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].FacilityMeBonus;
        }
        /// <summary>
        /// Negated rig ME, so a positive rig value comes back negative.
        /// </summary>
        public double GetRigMeBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].RigMeBonus;
        }

        public double GetFacilityTeBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].FacilityTeBonus;
        }

        /// <summary>
        /// Taken from the reaction time multiplier attribute, separate from the general TE bonus.
        /// </summary>
        public double GetFacilityReactionTeBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].FacilityReactionTeBonus;
        }

        public double GetRigTeBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].RigTeBonus;
        }
        public double GetFacilityTeBonus(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].FacilityTeBonus;
        }
        public double GetRigTeBonus(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].RigTeBonus;
        }

        /// <summary>
        /// Copies the system id, facility id and facility name of the facility serving this group
        /// onto the tree node.
        /// </summary>
        public void SetFacility(IndustryCalcTreeNode jobNode, int? groupId)
        {
            GroupValues g  = _groupValues[s_groups[groupId.Value]];
            jobNode.SystemId = g.SystemId;
            jobNode.LocationId = g.FacilityId;
            jobNode.Location = g.FacilityName;
        }
        /// <summary>
        /// Same copy as above, with the facility chosen by job type.
        /// </summary>
        public void SetFacility(IndustryCalcTreeNode jobNode, JobTypeEnum jobType)
        {
            GroupValues g = _groupValues[s_jobToGroup[jobType]];
            jobNode.SystemId = g.SystemId;
            jobNode.LocationId = g.FacilityId;
            jobNode.Location = g.FacilityName;
        }

        /// <summary>
        /// Non-nullable id variant; an unmapped id throws in the static table lookup.
        /// </summary>
        public int GetSystemId(int groupId)
        {
            return _groupValues[s_groups[groupId]].SystemId;
        }
        public int GetSystemId(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].SystemId;
        }

        public long GetFacilityId(int groupId)
        {
            return _groupValues[s_groups[groupId]].FacilityId;
        }

        public long GetFacilityId(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].FacilityId;
        }

        /// <summary>
        /// Rig cost bonus as stored on the rig entry, not negated, 0 when null.
        /// </summary>
        public double GetRigCostBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId.Value]].RigCostBonus;
        }

        public double GetRigCostBonus(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].RigCostBonus;
        }

        /// <summary>
        /// FW level times 0.1 for the system serving this group.
        /// </summary>
        public double GetFactionWarefareBonus(int? groupId)
        {
            return _groupValues[s_groups[groupId!.Value]].FwBonus;
        }
        public double GetFactionWarefareBonus(JobTypeEnum jobType)
        {
            return _groupValues[s_jobToGroup[jobType]].FwBonus;
        }

        /// <summary>
        /// Holder created once per manufacturing group in the constructor and not changed
        /// afterwards by this class; Sci is shared by reference among all groups whose facilities
        /// are in the same system.
        /// </summary>
        private class GroupValues
        {
            public CostIndexModel Sci = null!;
            public double RigMeBonus;
            public double RigTeBonus;
            public double RigCostBonus;
            public double FacilityTax;
            public double FacilityMeBonus;
            public double FacilityTeBonus;
            public long FacilityId;
            public string FacilityName = null!;
            public int SystemId;
            public double FacilityReactionTeBonus;
            internal double FacilityCostBonus;
            internal double FwBonus;
        }
    }
}
