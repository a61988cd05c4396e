/*
 * Builds the invention and ME/TE research branches of the industry calculation tree.
 * CreateInventionJob turns a requested number of T2 copies into invention attempts using the
 * success probability. It fits those attempts into job runs and job counts, limited by T1 copy
 * stock and job duration caps. It then hangs the copy or relic input, properties, job cost,
 * datacores, skills and decryptor under one invention job node and rolls cost, duration and
 * readiness up to the returned top node. CreateResearchJob does the same for research from the
 * blueprint's current level to a target level, and both use MakeSkillNode for the skill branch.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
    IndustryCalcTreeNode CreateInventionJob(BlueprintModel t2Blueprint, BlueprintModel? t1Blueprint, IndustryModel industryModel, double requestedRunsPerBpc, int requestedCopies, float? sciTax, bool relic = false, ItemTypeModel? decryptor = null)
    {
        // A T2 blueprint that already has an item id takes no decryptor, so all decryptor
        // modifiers below stay at their defaults.
        if (t2Blueprint.ItemId > 0)
        {
            decryptor = null;
        }

        var activity = industryModel.Invention;
        IndustryItemModel product = null!;

        // The first invention product whose type matches the T2 blueprint is used; if none
        // matches, a FileNotFoundException carrying the type name is thrown.
        foreach (var prod in activity.Products)
        {
            if (prod.TypeId == t2Blueprint.TypeId)
            {
                product = prod;
                break;
            }
        }

        if (product == null)
        {
            throw new FileNotFoundException("Invention Product not found", t2Blueprint.TypeName);
        }

        int skillLevels = 0;
        int encryptLevel = 0;

        // Skills in _encryptionSkills set encryptLevel, where the last one found wins. All other
        // required skills are summed into skillLevels, and skills missing from _skills add
        // nothing.
        foreach (var item in activity.Skills)
        {
            if (_skills.TryGetValue(item.SkillId, out var skill))
            {
                if (_encryptionSkills.Contains(item.SkillId))
                {
                    encryptLevel = skill.ActiveLevel;
                }
                else
                {
                    skillLevels += skill.ActiveLevel;
                }
            }
        }
        float blueprintModifier = 1;
        int encryptionModifier = 0;
        sbyte meModifier = 0;
        sbyte teModifier = 0;

        // Without a decryptor, the probability multiplier stays 1 and the run, ME and TE bonuses
        // stay 0.
        if (decryptor != null)
        {
            blueprintModifier = decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_PropabilityMultiplier]; // Modifier On Attempt success
            encryptionModifier = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_MaxRun_Modifier]; // Bonus runs
            meModifier = (sbyte)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_ME_Modifier]; // ME Modifier
            teModifier = (sbyte)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_TE_Modifier]; // TE Modifier
        }

        // These lines change the passed T2 blueprint in place: runs per invented copy are the
        // product quantity plus the decryptor bonus, and ME and TE start at 2 and 4 before the
        // decryptor shifts them.
        t2Blueprint.Runs = product.Quantity + encryptionModifier;

        t2Blueprint.MaterialEfficiency = (sbyte)(2 + meModifier);
        t2Blueprint.TimeEfficiency = (sbyte)(4 + teModifier);

        float probability = product.Probability!.Value; // Probability of success before modifiers (skill, decryptor)
        // Example: two non-encryption skills at level 4 and an encryption skill at 4 give 1 + 8/30
        // + 4/40 = 1.3667. A base probability of 0.34 then becomes 0.4647, so realProb is about
        // 2.152 attempts per success.
        double multiAttempt = (1 + (skillLevels / 30d) + (encryptLevel / 40d)); // Modifier On Attempt from skills

        double adjProb = probability * multiAttempt * blueprintModifier; // Probability of success after modifiers

        double realProb = 1 / adjProb; // Crude average number of attempts based on probability

        var baseRuns = product.Quantity; // Default runs per BP
        // Successes needed = requested runs across all copies divided by runs per invented copy,
        // rounded up. For example, 10 runs per copy × 3 copies / 10 runs = 3. This is never less
        // than the requested copy count.
        int attemptRuns = (int)Math.Ceiling(requestedRunsPerBpc * requestedCopies / t2Blueprint.Runs);

        if (requestedCopies > attemptRuns)
        {
            attemptRuns = requestedCopies;
        }

        t2Blueprint.Quantity = attemptRuns;
        // Attempts are successes times attempts per success, rounded up, e.g. 3 × 2.152 = 6.46
        // gives 7.
        var copyCount = Math.Ceiling(attemptRuns * realProb);

        var remainingCopies = copyCount;
        int adjMaxRuns = relic ? 1 : industryModel.ProductionLimit;
        // With a real T1 copy that has runs, the job count is capped by that copy's quantity and
        // the runs per job by its runs. The attempts are cut down to the total runs the copy
        // holds, and the expected successes are recomputed from the reduced attempts.
        if (t1Blueprint != null
            && t1Blueprint.Runs > 0
            && t1Blueprint.ItemId != 0)
        {
            remainingCopies = (int)Math.Floor(t1Blueprint.Quantity);
            adjMaxRuns = (int)Math.Floor(t1Blueprint.Runs);

            if (copyCount > t1Blueprint.Runs * t1Blueprint.Quantity)
            {
                copyCount = t1Blueprint.Runs * t1Blueprint.Quantity;
                t2Blueprint.Quantity = copyCount / realProb;
            }
        }

        // A one-run job gives the per-run duration used for the duration caps and the shortening
        // loop.
        var baseJob = MakeJobTimeNode(false, null, activity, 1, JobTypeEnum.Invent);

        // Runs per job are capped so that one job fits in MaxJobDuration days, or in s_30Days when
        // that option is off, but never below 1. For example, at 2 hours per run, 30 days allows
        // 360 runs.
        if (ViewModel.EnableMaxJobDuration)
        {
            var maxRuns = TimeSpan.FromDays((double)ViewModel.MaxJobDuration) / baseJob.Duration!.Value;

            if (adjMaxRuns > maxRuns)
            {
                adjMaxRuns = (int)Math.Max(Math.Floor(maxRuns), 1);
            }
        }
        else
        {
            var maxRuns = s_30Days / baseJob.Duration!.Value;

            if (adjMaxRuns > maxRuns)
            {
                adjMaxRuns = (int)Math.Max(Math.Floor(maxRuns), 1);
            }
        }

        // Example: 7 attempts with at most 3 runs per job give jobRuns 3 and jobCount ceil(7/3) =
        // 3, which is 9 runs and 2 more than needed. The job count is also limited by
        // remainingCopies.
        int jobRuns = (int)Math.Min(Math.Max(copyCount, 1), adjMaxRuns);
        int jobCount = (int)Math.Min(Math.Ceiling(copyCount / jobRuns), remainingCopies);
        int finalRuns = jobRuns * jobCount;

        // When the jobs overshoot the attempts, runs per job are lowered one at a time, down to
        // two thirds of the start, to find the smallest overshoot. The search stops early if a
        // shorter job would fall under the minimum job duration, if fewer runs can no longer cover
        // all attempts, or on an exact fit.
        if (finalRuns > copyCount)
        {
            var finalJobDuration = ViewModel.EnableMinJobDuration ? TimeSpan.FromDays((double)ViewModel.MinJobDuration) : TimeSpan.Zero;
            int minRuns = (int)Math.Floor(jobRuns - (jobRuns / 3d));
            double lastProb = finalRuns - copyCount;
            int lastRuns = jobRuns;

            while (jobRuns > minRuns)
            {
                var adjRuns = jobRuns - 1;

                if (baseJob.Duration!.Value * adjRuns < finalJobDuration)
                {
                    break;
                }

                // Continuing the example, 2 runs need ceil(3.5) = 4 jobs, giving 8 runs with an
                // overshoot of 1. That beats 2, so 2 runs × 4 jobs is kept.
                jobCount = (int)Math.Min(Math.Ceiling(copyCount / adjRuns), remainingCopies);
                finalRuns = (int)(adjRuns * jobCount);

                var newProb = finalRuns - copyCount;

                // A negative overshoot means the jobs allowed by remainingCopies can no longer
                // cover the attempts at this run count, so the last good choice stands.
                if (newProb < 0)
                {
                    break;
                }
                jobRuns--;

                if (newProb < lastProb)
                {
                    lastProb = newProb;
                    lastRuns = jobRuns;
                }

                if (newProb == 0)
                {
                    break;
                }
            }

            jobRuns = lastRuns;
            jobCount = (int)Math.Min(Math.Ceiling(copyCount / jobRuns), remainingCopies);
        }

        // From here on, attempts mean the runs actually scheduled. Expected successes are attempts
        // divided by attempts per success, e.g. 8 / 2.152 = 3.72.
        copyCount = jobCount * jobRuns;
        t2Blueprint.Quantity = copyCount / realProb;

        // used for forced input
        t1Blueprint ??= new BlueprintModel()
        {
            ItemId = 0,
            TypeId = industryModel.BlueprintTypeId,
            TypeName = industryModel.BlueprintName,
            Runs = jobRuns,
            Quantity = jobCount
        };

        var linkedT1 = t1Blueprint.ItemId > 0;
        // A copy job is built only when the blueprint has a market group and a copy activity and
        // the input is not a relic.
        var buildCopy = industryModel.MarketGroupId != null && industryModel.Copy != null && relic == false;

        IndustryCalcTreeNode baseItemNode = null!;
        if (buildCopy == true)
        {
            var copyTask = t1Blueprint;
            var inputT1 = t1Blueprint;

            // If the given T1 blueprint has positive runs, it is used as the copy input and a
            // run-less template is passed as the copy task. Otherwise the given blueprint is the
            // copy source, and a fresh input of jobRuns × jobCount is described.
            if (t1Blueprint.Runs > 0)
            {
                copyTask = new BlueprintModel()
                {
                    Runs = -1,
                    MaterialEfficiency = t1Blueprint.MaterialEfficiency,
                    TimeEfficiency = t1Blueprint.TimeEfficiency,
                    TypeId = t1Blueprint.TypeId,
                    TypeName = t1Blueprint.TypeName
                };
            }
            else
            {
                inputT1 = new BlueprintModel()
                {
                    ItemId = 0,
                    TypeId = industryModel.BlueprintTypeId,
                    TypeName = industryModel.BlueprintName,
                    Runs = jobRuns,
                    Quantity = jobCount
                };
            }

            baseItemNode = CreateCopyJob(industryModel, copyTask, jobRuns, jobCount, inputT1);

            // When the copy job has a cost, that cost is charged only for the share of copied runs
            // that invention uses. Example: 8 attempts from 3 copies × 4 runs is 66.7%, which is
            // added to the name and applied to the cost.
            if (baseItemNode.Cost > 0
                && baseItemNode.Runs != -1)
            {
                var copyShare = copyCount / (baseItemNode.Quantity * baseItemNode.Runs);

                if (copyShare < 1)
                {
                    baseItemNode.Name += $" ({copyShare:P1})";
                    baseItemNode.Cost *= copyShare;
                }
            }
        }

        // If no copy job was built, as for relics or blueprints without a copy activity, the T1
        // input shows as a plain blueprint node.
        baseItemNode ??= new IndustryCalcTreeNode(linkedT1, t1Blueprint, null, null, buildCopy, relic);

        // The owner comes from the T2 blueprint, else from the T1 blueprint, and 0 shows as
        // "Unowned".
        int ownerId = t2Blueprint.OwnerId > 0 ? t2Blueprint.OwnerId : t1Blueprint?.OwnerId ?? 0;
        baseItemNode.Owner = ownerId == 0 ? "Unowned" : _groups[0].Members[ownerId].Name;

        var jobNode = new IndustryCalcTreeNode(linkedT1, 0, "Invention Job", true)
        {
            Runs = jobRuns,
            Quantity = jobCount,
            IconIndex = _invention_icon_index,
            IsJob = true
        };

        _activeProfile.SetFacility(jobNode, JobTypeEnum.Invent);

        // The top node starts with the copy cost, and with the copy time only when IncludeCopyTime
        // is set. Its quantity is the expected number of invented copies.
        var treeNode = new IndustryCalcTreeNode(t2Blueprint.ItemId > 0, t2Blueprint, null, null, true, false)
        {
            Cost = baseItemNode.Cost.GetValueOrDefault(),
            Duration = ViewModel.IncludeCopyTime ? baseItemNode.Duration ?? TimeSpan.Zero : TimeSpan.Zero,
            Owner = baseItemNode.Owner,
            Quantity = jobRuns * jobCount / realProb,
            ManufacturingGroup = ManufacturingGroupsEnum.Invention
        };

        treeNode.Children.Add(jobNode);

        // Relics are charged at procurement price per attempt. Stock is reserved only when the
        // warehouse holds enough for all attempts, and the stock level is shown on the node.
        if (relic)
        {
            var licPrice = GetWarehouseLevel(t1Blueprint.TypeId);
            var licProcPrice = GetProcurementPrice(t1Blueprint.TypeId);

            if (licPrice >= copyCount)
            {
                ReserveWarehouseLevel(t1Blueprint.TypeId, copyCount);
            }

            baseItemNode.Quantity = copyCount;
            baseItemNode.Cost = licProcPrice * copyCount;
            baseItemNode.BaseDecimal = licPrice;

            treeNode.Cost += baseItemNode.Cost;
        }

        jobNode.Children.Add(baseItemNode);

        var propNode = MakePropertiesNode(false);
        jobNode.Children.Add(propNode);
        propNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Runs needed for one success", false) { BaseDecimal = (decimal)realProb });
        propNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Base Probability", false) { BasePercent = probability });
        propNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Modified Probability", false) { BasePercent = (float)adjProb });
        propNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Base Runs", false) { BaseDecimal = baseRuns });

        // Time is computed for runs per job, which is attempts / jobCount and so equals jobRuns.
        // Total invention time is that job duration multiplied by the job count.
        var timeNode = MakeJobTimeNode(false, null, activity, copyCount / jobCount, JobTypeEnum.Invent);
        propNode.Children.Add(timeNode);
        jobNode.TE = (sbyte)(timeNode.BaseHidden! * 100);
        jobNode.Duration = timeNode.Duration;
        treeNode.Duration += jobNode.Duration! * jobNode.Quantity;

        // The job cost is based on the T2 item's manufacturing activity over all attempts, and
        // sciTax must have a value here.
        var manActivityModel = _industryModels[t2Blueprint.TypeId].Manufacture;

        var costNode = MakeJobCostNode(false, sciTax!.Value, manActivityModel, copyCount, JobTypeEnum.Invent);
        propNode.Children.Add(costNode);
        jobNode.Cost = costNode.Cost;

        treeNode.Cost += jobNode.Cost;

        // Datacores scale with the attempt count, and their packaged volume replaces rather than
        // adds to the top node's volume.
        var dataBaseNode = MakeMaterialsNode(linkedT1, activity, 0, copyCount, "Required Datacores");
        jobNode.Children.Add(dataBaseNode);
        jobNode.MakeLeastReady(dataBaseNode.ReadyState);
        treeNode.PackagedVolume = dataBaseNode.PackagedVolume;
        treeNode.Cost += dataBaseNode.Cost;

        var skillNode = MakeSkillNode(linkedT1, activity);
        jobNode.Children.Add(skillNode);
        jobNode.MakeLeastReady(skillNode.ReadyState);

        // One decryptor is used per attempt. The node shows "Available" when stock covers every
        // attempt, and only then is stock reserved. The cost is the procurement price either way.
        if (decryptor != null)
        {
            var decPrice = GetWarehouseLevel(decryptor.TypeId);
            var decProcPrice = GetProcurementPrice(decryptor.TypeId) * copyCount;

            if (decPrice >= copyCount)
            {
                ReserveWarehouseLevel(decryptor.TypeId, copyCount);
            }

            var decryptorGroup = AppState.Get.Business.LookupGroupModel(decryptor.GroupId);
            jobNode.Children.Add(new IndustryCalcTreeNode(linkedT1, decryptor.TypeId, decryptor.Name, decryptorGroup.Name, decryptorGroup.Category.Name, false, false)
            {
                Cost = decProcPrice,
                Quantity = copyCount,
                Kind = decPrice >= copyCount ? "Available" : "Buy",
                BaseDecimal = decPrice
            });
            treeNode.Cost += decProcPrice;
        }
        
        // The top node takes the least-ready state gathered from the job's blueprint input,
        // datacores and skills.
        treeNode.MakeLeastReady(jobNode.ReadyState);

        return treeNode;
    }

    /// <summary>
    /// Each material quantity is scaled by the multiplier and valued at its adjusted price, with
    /// one child per material. The total is rounded to a whole number away from zero, so 2.5
    /// becomes 3, and an empty list gives 0.
    /// </summary>
    IndustryCalcTreeNode MakeEstimatedItemValueNode(bool owned, List<IndustryItemModel> materials, double multiplier = 1)
    {
        var node = new IndustryCalcTreeNode(owned, -1, " Estimated Item Value [EIV]", true);

        double total = 0;
        foreach (var item in materials)
        {
            double quantity = item.Quantity * multiplier;
            double adjustedPrice = GetAdjustedPrice(item.TypeId);
            double itemValue = quantity * adjustedPrice;

            node.Children.Add(new IndustryCalcTreeNode(owned, item.TypeId, item.TypeName, false, false)
            {
                Quantity = quantity,
                BaseDecimal = (decimal)itemValue,
                Kind = null
            });

            total += itemValue;
        }
        node.BaseDecimal = (long)Math.Round(total, 0, MidpointRounding.AwayFromZero);
        return node;
    }

    IndustryCalcTreeNode MakeSkillNode(bool owned, IndustryActivityModel activityModel)
    {
        // The header text depends only on whether any skills are required. When none are, the node
        // stays Ready with no children.
        var node = activityModel.Skills.Count > 0
            ? new IndustryCalcTreeNode(owned, 0, "Required Skills", true) { Base = "My level" }
            : new IndustryCalcTreeNode(owned, 0, "No skills required", false);

        node.IconIndex = _skills_icon_index;

        bool isReady = true;

        foreach (var item in activityModel.Skills)
        {
            int level = 0;

            // A skill the character lacks counts as level 0, so any requirement of 1 or more marks
            // it missing.
            if (_skills.TryGetValue(item.SkillId, out var skill))
            {
                level = skill.ActiveLevel;
            }

            var isAvailable = _skills.ContainsKey(item.SkillId) && _skills[item.SkillId].ActiveLevel >= item.SkillLevel;
            if (item.SkillLevel > level)
            {
                isReady = false;
            }

            // The displayed name adds the numeral for the required level, while BaseDecimal holds
            // the character's current level.
            node.Children.Add(new IndustryCalcTreeNode(owned, item.SkillId, item.SkillName + SLEVEL_NUMERAL[item.SkillLevel], false, false)
            {
                BaseDecimal = level,
                ReadyState = isAvailable ? JobReadyState.Ready : JobReadyState.MissingSkill,
                Kind = null
            });
        }
        // The whole node is Ready only if every required level is met.
        node.ReadyState = isReady == true ? JobReadyState.Ready : JobReadyState.MissingSkill;

        return node;
    }

    IndustryCalcTreeNode CreateResearchJob(IndustryModel industryModel, float? sciTax, BlueprintModel? bpoModel = null, int targetLevel = 1, bool te = false, IndustryCalcTreeNode? blueprintNode = null)
    {
        int bpoLevel = 0;

        // Without a blueprint, research starts from an unowned placeholder at ME 0 and TE 0.
        if (bpoModel == null)
        {
            bpoModel = new BlueprintModel()
            {
                ItemId = 0,
                TypeId = industryModel.BlueprintTypeId,
                TypeName = industryModel.BlueprintName,
                Runs = -1,
                MaterialEfficiency = 0,
                TimeEfficiency = 0
            };
        }
        else
        {
            // TE is stored in steps of 2, so a TE of 10 is level 5, while ME is used as is.
            bpoLevel = te ? bpoModel.TimeEfficiency / 2 : bpoModel.MaterialEfficiency;
        }

        var blueprintIsOwned = bpoModel.ItemId > 0;
        // Levels to gain never go below zero, and they scale the material amounts below.
        var researchLevel = Math.Max(targetLevel - bpoLevel, 0);

        var activity = te ? industryModel.ResearchTE : industryModel.ResearchME;

        var group = AppState.Get.Business.LookupGroupModel((int)industryModel.GroupId!);

        var researchNode = new IndustryCalcTreeNode(blueprintIsOwned, bpoModel, group.Name, group.Category.Name, true, false)
        {
            Quantity = 1,
            Duration = TimeSpan.Zero,
            ItemId = 0,
            Kind = "Research",
            ManufacturingGroup = te ? ManufacturingGroupsEnum.ResearchTE : ManufacturingGroupsEnum.ResearchME
        };

        if (te == true)
        {
            // Node efficiency shows the target: TE as level × 2, ME as the level itself.
            researchNode.TE = (sbyte)(targetLevel * 2);
        }
        else
        {
            researchNode.ME = (sbyte)targetLevel;
        }

        var researchingTypeEnum = te ? JobTypeEnum.ResearchTE : JobTypeEnum.ResearchME;
        var baseJobInfo = te ? "Research TE Job" : "Research ME Job";
        var researchIndex = te ? _researchTE_icon_index : _researchME_icon_index;

        // Research Job/Parent
        var researchJobNode = new IndustryCalcTreeNode(blueprintIsOwned, -1, baseJobInfo, true)
        {
            Cost = 0,
            Duration = TimeSpan.Zero,
            Runs = researchLevel,
            Quantity = 1,
            IconIndex = researchIndex,
            IsJob = true
        };
        researchNode.Children.Add(researchJobNode);

        _activeProfile.SetFacility(researchJobNode, researchingTypeEnum);

        // Blueprint Node
        if (blueprintNode == null)
        {
            blueprintNode = new IndustryCalcTreeNode(blueprintIsOwned, bpoModel);
        }

        researchJobNode.Children.Add(blueprintNode);
        researchJobNode.MakeLeastReady(blueprintNode.ReadyState);

        // A passed blueprint node keeps any owner it already has, and the research node copies
        // whichever owner results.
        if (blueprintNode.Owner == null)
        {
            blueprintNode.Owner = bpoModel.OwnerId == 0 ? "Unowned" : _groups[0].Members[bpoModel.OwnerId].Name;
        }
        researchNode.Owner = blueprintNode.Owner;

        // Properties
        var propNode = MakePropertiesNode(false);
        researchJobNode.Children.Add(propNode);
        // The rank is the activity's base time divided by 105, and it scales the research time
        // table.
        var ranks = activity.BaseTime / 105;
        propNode.Children.Add(new IndustryCalcTreeNode(false, -1, "Blueprint Rank", false) { BaseDecimal = ranks });

        // Research time is the table value at the target level minus that at the current level,
        // multiplied by the rank.
        var timesIdx = RESEARCH_TIMES[targetLevel] - RESEARCH_TIMES[bpoLevel];
        var totalTime = timesIdx * ranks;
        var timeNode = MakeJobTimeNode(false, null, activity, totalTime, researchingTypeEnum);

        propNode.Children.Add(timeNode);
        researchJobNode.Duration += timeNode.Duration;
        researchNode.Duration += researchJobNode.Duration;

        researchJobNode.TE = (sbyte)(timeNode.BaseHidden! * 100);

        // The research job cost uses the manufacturing activity for one run, weighted by the same
        // time-table difference.
        var costNode = MakeJobCostNode(false, sciTax!.Value, industryModel.Manufacture, 1, researchingTypeEnum, timesIdx);
        propNode.Children.Add(costNode);
        researchJobNode.Cost = costNode.Cost;
        researchNode.Cost = costNode.Cost;

        // Materials are scaled by the levels to gain and add to cost, duration, volume and
        // shipping. Unlike invention, the skills node is added only when skills exist.
        if (activity.Materials.Count > 0)
        {
            var materialNode = MakeMaterialsNodeImpr(blueprintIsOwned, activity, 0, researchLevel, 1, "Required Materials");
            researchJobNode.Children.Add(materialNode);
            researchJobNode.MakeLeastReady(materialNode.ReadyState);
            researchNode.Cost += materialNode.Cost;
            researchNode.Duration += materialNode.Duration ?? TimeSpan.Zero;
            researchNode.PackagedVolume = materialNode.PackagedVolume;
            researchNode.Shipping = materialNode.Shipping.GetValueOrDefault();
        }

        if (activity.Skills.Count > 0)
        {
            var skillNode = MakeSkillNode(blueprintIsOwned, activity);
            researchJobNode.Children.Add(skillNode);
            researchJobNode.MakeLeastReady(skillNode.ReadyState);
        }

        researchNode.MakeLeastReady(researchJobNode.ReadyState);

        return researchNode;
    }
}
