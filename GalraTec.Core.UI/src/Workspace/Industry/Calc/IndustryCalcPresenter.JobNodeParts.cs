/*
 * Builds the breakdown trees that an industry calculation shows for one job: its install cost, its
 * material efficiency, its duration and its required materials. Each method returns an
 * IndustryCalcTreeNode whose children name every factor that went into the parent's figure. The
 * figures come from the active profile, the character's trained skills and the view model's
 * options. The materials method also reserves and releases warehouse stock through
 * ReserveWarehouseLevel and RemoveFromReservedWarehouse, so it changes shared state beyond the
 * node it returns, and the order of its calls affects what later materials find reserved.
 */
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using System.Diagnostics;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
    /// <summary>
    /// Builds the "Job cost" branch from the job's estimated item value (EIV), scaled by
    /// multiplier. The total is the SCI cost, minus the structure, rig and FW discount on it, plus
    /// facility tax, the SCC surcharge and, for alpha clones, a 0.25% tax. Each of these parts is
    /// also added as a child node. researchTimeDelta is read only by the two research cases.
    /// </summary>
    private IndustryCalcTreeNode MakeJobCostNode(
        bool owned,
        float sciTax,
        IndustryActivityModel activityModel,
        double multiplier,
        JobTypeEnum jobType,
        int researchTimeDelta = 0)
    {
        var jobCost = new IndustryCalcTreeNode(owned, 0, "Job cost", branch: true)
        {
            IconIndex = _jobcost_icon_index
        };

        // The switch reads BaseDecimal.Value, so this node must carry a value, and the cast to
        // long drops any fraction.
        var eivNode = MakeEstimatedItemValueNode(owned, activityModel.Materials, multiplier);
        jobCost.Children.Add(eivNode);

        var jobCostBase = 0L;
        string accountingKey = null;
        var facilityTax = 0.0d;
        var rigTax = 0.0d;
        var facilityWarefare = 0.0d;
        var facilityUsage = 0.0d;

        // The surcharge rate is 4% unless a research case lowers it to 2%. It is charged on
        // jobCostBase, not on the SCI cost.
        var scc = 0.04;

        // Each case sets the accounting key used in the later labels, the base that every charge
        // is computed on, and the four profile rates. Manufacture and Reaction look the rates up
        // by the first product's group; the other cases look them up by job type. A job type that
        // matches no case leaves the base at 0 and the key null.
        switch (jobType)
        {
            case JobTypeEnum.Manufacture:
            case JobTypeEnum.Reaction:
                {
                    accountingKey = "EIV";
                    jobCostBase = (long)eivNode.BaseDecimal.Value;
                    // Products[0] assumes the activity has at least one product.
                    var groupId = activityModel.Products[0].GroupId;
                    facilityTax = _activeProfile.GetFacilityCostBonus(groupId);
                    rigTax = _activeProfile.GetRigCostBonus(groupId);
                    facilityWarefare = _activeProfile.GetFactionWarefareBonus(groupId);
                    facilityUsage = _activeProfile.GetFacilityTax(groupId);
                    break;
                }
            case JobTypeEnum.Copy:
            case JobTypeEnum.Invent:
                {
                    accountingKey = "JCB";
                    var baseJobCost = (long)eivNode.BaseDecimal.Value;
                    // The base for copying and invention is 2% of EIV: an EIV of 1,234,567 gives
                    // 24,691.34, stored as 24,691.
                    jobCostBase = (long)Math.Round(0.02 * baseJobCost, 0, MidpointRounding.AwayFromZero);
                    jobCost.Children.Add(
                        new IndustryCalcTreeNode(
                            owned,
                            -1,
                            $" Job cost base [{accountingKey}] ({0.02:P} EIV)")
                        {
                            BaseDecimal = jobCostBase
                        });
                    facilityTax = _activeProfile.GetFacilityCostBonus(jobType);
                    rigTax = _activeProfile.GetRigCostBonus(jobType);
                    facilityWarefare = _activeProfile.GetFactionWarefareBonus(jobType);
                    facilityUsage = _activeProfile.GetFacilityTax(jobType);
                    break;
                }
            case JobTypeEnum.ResearchTE:
            case JobTypeEnum.ResearchME:
                {
                    scc = 0.02;
                    accountingKey = "PTV";
                    var baseJobCost = (long)eivNode.BaseDecimal.Value;
                    // The research base scales with the time delta: a delta of 10 on an EIV of
                    // 1,000,000 gives 10 × 0.02 / 105 × 1,000,000 = 1,904.76, rounded to 1,905. A
                    // delta of 0 makes every charge 0.
                    jobCostBase = (long)Math.Round(researchTimeDelta * 0.02 / 105 * baseJobCost, 0, MidpointRounding.AwayFromZero);
                    jobCost.Children.Add(
                        new IndustryCalcTreeNode(
                            owned,
                            -1,
                            " Process Time Value [PTV]")
                        {
                            BaseDecimal = jobCostBase
                        });
                    facilityTax = _activeProfile.GetFacilityCostBonus(jobType);
                    rigTax = _activeProfile.GetRigCostBonus(jobType);
                    facilityWarefare = _activeProfile.GetFactionWarefareBonus(jobType);
                    facilityUsage = _activeProfile.GetFacilityTax(jobType);
                    break;
                }
        }

        // The SCI cost is the only charge the bonus modifiers discount: a base of 1,000,000 at
        // sciTax 0.05 gives 50,000.
        var baseCost = (long)Math.Round(jobCostBase * sciTax, 0, MidpointRounding.AwayFromZero);

        jobCost.Children.Add(
            new IndustryCalcTreeNode(
                owned,
                -1,
                $"System Cost Index ({sciTax:P} {accountingKey})")
            {
                Cost = baseCost
            });

        var modifiersCostNode = new IndustryCalcTreeNode(
            owned,
            -1,
            "Bonus Modifiers",
            true);

        // The three discounts compound by multiplication rather than adding up. A rate of zero is
        // skipped and adds no child.
        var bonusMul = 1.0d;

        if (facilityTax != 0)
        {
            var valueF = 1.0d - facilityTax;
            bonusMul *= valueF;
            modifiersCostNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Structure Bonus")
                {
                    BasePercent = (float)facilityTax
                });
        }

        if (rigTax != 0)
        {
            var valueR = 1.0d - rigTax;
            bonusMul *= valueR;
            modifiersCostNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Installed Rig Bonus")
                {
                    BasePercent = (float)rigTax
                });
        }

        if (facilityWarefare != 0)
        {
            var valueW = 1.0d - facilityWarefare;
            bonusMul *= valueW;
            modifiersCostNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "FW Bonus")
                {
                    BasePercent = (float)facilityWarefare
                });
        }

        var bonusCost = 0.0d;
        // Rates of 0.25 and 0.10 give bonusMul 0.75 × 0.9 = 0.675 and bonusPercent 0.325, so
        // 50,000 is discounted by 16,250. The node is attached only when some rate applied, and
        // its Cost is negative to show a deduction.
        if (bonusMul != 1.0d)
        {
            var bonusPercent = (1.0d - bonusMul);
            bonusCost = Math.Round(bonusPercent * baseCost, 0, MidpointRounding.AwayFromZero);
            modifiersCostNode.BasePercent = (float)bonusPercent;
            modifiersCostNode.Name = $"Bonus Modifiers ({bonusPercent:P} SCI)";
            modifiersCostNode.Cost = -bonusCost;
            jobCost.Children.Add(modifiersCostNode);
        }

        // The facility tax is charged on the undiscounted base: 1% of 1,000,000 is 10,000.
        var taxCost = (long)Math.Round(jobCostBase * facilityUsage, 0, MidpointRounding.AwayFromZero);
        jobCost.Children.Add(
            new IndustryCalcTreeNode(
                owned,
                -1,
                $"Facility Tax ({facilityUsage:P} {accountingKey})")
            {
                Cost = taxCost
            });

        var sccCost = (long)Math.Round(jobCostBase * scc, 0, MidpointRounding.AwayFromZero);
        jobCost.Children.Add(
            new IndustryCalcTreeNode(
                owned,
                -1,
                $"SCC surcharge ({scc:P} {accountingKey})")
            {
                Cost = sccCost
            });

        // With the figures above the total is 50,000 - 16,250 + 10,000 + 40,000 = 83,750.
        var cost = baseCost - bonusCost + taxCost + sccCost;

        if (ViewModel.AlphaClone)
        {
            // The alpha clone tax is also charged on the base: 2,500 on 1,000,000, added after the
            // other charges.
            var alphaCost = (long)Math.Round(jobCostBase * 0.0025, 0, MidpointRounding.AwayFromZero);
            cost += alphaCost;
            jobCost.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    $"Alpha clone tax (0.25% {accountingKey})")
                {
                    Cost = alphaCost
                });
        }

        // Only the parent carries the summed total; each child holds its own part for display.
        jobCost.Cost = cost;

        return jobCost;
    }

    /// <summary>
    /// Builds a display node for the combined material efficiency of blueprint, structure and rigs.
    /// The factors multiply together, but only percentages are stored, so callers get no multiplier
    /// back. The blueprint row is added even when its ME is 0.
    /// </summary>
    private IndustryCalcTreeNode MakeMaterialEfficiencyNode(bool owned, BlueprintModel bp, IndustryItemModel productModel)
    {
        var meMul = 1.0d;

        var meBonusNode = new IndustryCalcTreeNode(
            owned,
            -1,
            "Total Material Efficiency",
            true);

        // A blueprint ME of 10 gives bpME -0.1 and a factor of 0.9, and the child shows 0.1.
        var bpME = (double)(bp.MaterialEfficiency) / -100.0d;
        var equ = 1.0d + bpME;
        meMul *= equ;
        meBonusNode.Children.Add(
            new IndustryCalcTreeNode(
                owned,
                -1,
                "Blueprint Material Efficiency")
            {
                BasePercent = (float)(-bpME)
            });

        // The structure and rig values enter as 1 + value, so a reduction has to arrive as a
        // negative fraction, and each child shows its negation.
        var facilityME = _activeProfile.GetFacilityMeBonus(productModel.GroupId);

        if (facilityME != 0)
        {
            var fme = 1.0d + facilityME;
            meMul *= fme;
            meBonusNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Structure Role Bonus")
                {
                    BasePercent = (float)(-facilityME)
                });
        }

        var rigME = _activeProfile.GetRigMeBonus(productModel.GroupId);

        if (rigME != 0)
        {
            var rme = 1.0d + rigME;
            meMul *= rme;
            meBonusNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Installed Rigs Bonus")
                {
                    BasePercent = (float)(-rigME)
                });
        }

        // For 0.9 × 0.99 × 0.98 = 0.87318, mePercent is 0.12682 and the parent's BasePercent
        // becomes -0.12682, the opposite sign to its children.
        var mePercent = 1.0d - meMul;
        meBonusNode.BasePercent = (float)(-mePercent);

        return meBonusNode;
    }

    /// <summary>
    /// Builds the "Job Duration" branch. The base run time is scaled by one multiplier built from
    /// skills, blueprint TE, structure and rigs. Skills get their own subtotal, and the final
    /// duration and total reduction are set on the nodes.
    /// </summary>
    private IndustryCalcTreeNode MakeJobTimeNode(bool owned, BlueprintModel blueprint, IndustryActivityModel activityModel, double baseMultiply, JobTypeEnum jobType)
    {
        // Rounds up to whole seconds: a BaseTime of 100 with baseMultiply 1.005 gives 100.5, which
        // becomes 101.
        var jobDuration = Math.Round(activityModel.BaseTime * baseMultiply, 0, MidpointRounding.ToPositiveInfinity);
        // Research TE and ME, declared last, take baseMultiply itself as the base seconds,
        // discarding the product above. This relies on the enum order.
        if (jobType >= JobTypeEnum.ResearchTE)
        {
            jobDuration = baseMultiply;
        }
        // The skill factors are multiplied in first, then blueprint TE, structure and rig, because
        // the skills subtotal is read off between those steps.
        var teMul = 1.0d;

        var timeNode = new IndustryCalcTreeNode(
            owned,
            -1,
            "Job Duration",
            true);

        timeNode.Children.Add(
            new IndustryCalcTreeNode(
                owned,
                -1,
                " Base run time")
            {
                Duration = TimeSpan.FromSeconds(jobDuration)
            });

        var modifiersTimeNode = new IndustryCalcTreeNode(
            owned,
            -1,
            "Job Duration Modifiers",
            true);
        timeNode.Children.Add(modifiersTimeNode);

        var skillsEffect = new IndustryCalcTreeNode(
            owned,
            -1,
            "Skills and Implants",
            true);
        modifiersTimeNode.Children.Add(skillsEffect);


        // Advanced Industry applies to every job type except reactions, and only when the skill is
        // known and trained. With an attribute value of -3 at level 5, te is -0.15, the factor is
        // 0.85 and the row shows 0.15. SLEVEL_NUMERAL is indexed by the active level.
        if (jobType != JobTypeEnum.Reaction &&
            _skills.TryGetValue(SkillIDs.ADVANCED_INDUSTRY, out var advIndSkill) && advIndSkill.ActiveLevel > 0)
        {
            var te = advIndSkill.DogmaAttributes[DogmaAttributesEnum.AdvancedIndustrySkill_IndustryJob_TimeBonus] / 100.0d;
            te *= advIndSkill.ActiveLevel;
            var teIndUpdMul = 1.0d + te;
            teMul *= teIndUpdMul;
            skillsEffect.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Adv Industry " + SLEVEL_NUMERAL[(int)advIndSkill.ActiveLevel])
                {
                    BasePercent = (float)(-te)
                });
        }

        var facilityTe = 0.0d;
        var rigTe = 0.0d;

        // Each case adds the skill that speeds that job type and reads the structure and rig TE
        // bonuses. Manufacture and Reaction read them by product group; the others read them by
        // job type. Invention adds no skill beyond Advanced Industry.
        switch (jobType)
        {
            case JobTypeEnum.Manufacture:
                {
                    if (_skills.TryGetValue(SkillIDs.INDUSTRY, out var indSkill) && indSkill.ActiveLevel > 0)
                    {
                        var te = indSkill.DogmaAttributes[DogmaAttributesEnum.ManufacturingTimeBonus] / 100.0d;
                        te *= indSkill.ActiveLevel;
                        var teIndUpdMul = 1.0d + te;
                        teMul *= teIndUpdMul;
                        skillsEffect.Children.Add(
                            new IndustryCalcTreeNode(
                                owned,
                                -1,
                                "Industry " + SLEVEL_NUMERAL[(int)indSkill.ActiveLevel])
                            {
                                BasePercent = (float)(-te)
                            });
                    }

                    // Adds the activity's other required skills that carry a per-level
                    // manufacturing time attribute. Industry is skipped because it was counted
                    // just above.
                    foreach (var skillModel in activityModel.Skills)
                    {
                        if (skillModel.SkillId == SkillIDs.INDUSTRY)
                        {
                            continue;
                        }
                        if (_skills.TryGetValue(skillModel.SkillId, out var skill) &&
                            skill.ActiveLevel > 0 && skill.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ManufactureTimePerLevel, out var level))
                        {
                            var te = level / 100.0d;
                            te *= skill.ActiveLevel;
                            var teUsageMul = 1.0d + te;
                            teMul *= teUsageMul;
                            // _skillTypes supplies the row's display name, so it must hold every
                            // skill that reaches this line.
                            var skillType = _skillTypes[skill.SkillId];
                            skillsEffect.Children.Add(
                                new IndustryCalcTreeNode(
                                    owned,
                                    -1,
                                    skillType.Name + " " + SLEVEL_NUMERAL[(int)skill.ActiveLevel])
                                {
                                    BasePercent = (float)(-te)
                                });
                        }
                    }

                    var groupId = activityModel.Products[0].GroupId;
                    facilityTe = _activeProfile.GetFacilityTeBonus(groupId);
                    rigTe = _activeProfile.GetRigTeBonus(groupId);
                }
                break;
            case JobTypeEnum.Reaction:
                {
                    if (_skills.TryGetValue(45746, out var sciSkill) && sciSkill.ActiveLevel > 0)
                    {
                        var te = sciSkill.DogmaAttributes[DogmaAttributesEnum.ReactionTimeBonus] / 100.0d;
                        te *= sciSkill.ActiveLevel;
                        var teSkillMul = 1.0d + te;
                        teMul *= teSkillMul;
                        skillsEffect.Children.Add(
                            new IndustryCalcTreeNode(
                                owned,
                                -1,
                                "Science " + SLEVEL_NUMERAL[(int)sciSkill.ActiveLevel])
                            {
                                BasePercent = (float)(-te)
                            });
                    }

                    var groupId = activityModel.Products[0].GroupId;
                    // Reactions read the structure bonus through a reaction-specific getter, but
                    // read the rig bonus through the same getter manufacturing uses.
                    facilityTe = _activeProfile.GetFacilityReactionTeBonus(groupId);
                    rigTe = _activeProfile.GetRigTeBonus(groupId);
                }
                break;
            case JobTypeEnum.Copy:
                {
                    if (_skills.TryGetValue(SkillIDs.SCIENCE, out var sciSkill) && sciSkill.ActiveLevel > 0)
                    {
                        var te = sciSkill.DogmaAttributes[DogmaAttributesEnum.CopySpeedBonus] / 100.0d;
                        te *= sciSkill.ActiveLevel;
                        var teSkillMul = 1.0d + te;
                        teMul *= teSkillMul;
                        skillsEffect.Children.Add(
                            new IndustryCalcTreeNode(
                                owned,
                                -1,
                                "Science " + SLEVEL_NUMERAL[(int)sciSkill.ActiveLevel])
                            {
                                BasePercent = (float)(-te)
                            });
                    }

                    facilityTe = _activeProfile.GetFacilityTeBonus(jobType);
                    rigTe = _activeProfile.GetRigTeBonus(jobType);
                }
                break;
            case JobTypeEnum.Invent:
                {
                    facilityTe = _activeProfile.GetFacilityTeBonus(jobType);
                    rigTe = _activeProfile.GetRigTeBonus(jobType);
                }
                break;
            case JobTypeEnum.ResearchTE:
                {
                    if (_skills.TryGetValue(SkillIDs.RESEARCH, out var resSkill) && resSkill.ActiveLevel > 0)
                    {
                        var te = resSkill.DogmaAttributes[DogmaAttributesEnum.BlueprintManufactureTimeBonus] / 100.0d;
                        te *= resSkill.ActiveLevel;
                        var teSkillMul = 1.0d + te;
                        teMul *= teSkillMul;
                        skillsEffect.Children.Add(
                            new IndustryCalcTreeNode(
                                owned,
                                -1,
                                "Research " + SLEVEL_NUMERAL[(int)resSkill.ActiveLevel])
                            {
                                BasePercent = (float)(-te)
                            });
                    }

                    facilityTe = _activeProfile.GetFacilityTeBonus(jobType);
                    rigTe = _activeProfile.GetRigTeBonus(jobType);
                }
                break;
            case JobTypeEnum.ResearchME:
                {
                    if (_skills.TryGetValue(SkillIDs.METALLURGY, out var mgranSkill) && mgranSkill.ActiveLevel > 0)
                    {
                        var te = mgranSkill.DogmaAttributes[DogmaAttributesEnum.MineralNeedResearchBonus] / 100.0d;
                        te *= mgranSkill.ActiveLevel;
                        var teSkillMul = 1.0d + te;
                        teMul *= teSkillMul;
                        skillsEffect.Children.Add(
                            new IndustryCalcTreeNode(
                                owned,
                                -1,
                                "Metallurgy " + SLEVEL_NUMERAL[(int)mgranSkill.ActiveLevel])
                            {
                                BasePercent = (float)(-te)
                            });
                    }

                    facilityTe = _activeProfile.GetFacilityTeBonus(jobType);
                    rigTe = _activeProfile.GetRigTeBonus(jobType);
                }
                break;
        }

        // Taken before blueprint, structure and rig are multiplied in, so the skills node shows
        // only the skills' share. Skill factors of 0.85 × 0.96 = 0.816 give -0.184, shown as
        // 0.184.
        var skillTeMulP = Math.Round(teMul - 1, 3);
        skillsEffect.BasePercent = (float)(-skillTeMulP);

        // Blueprint TE counts only for manufacturing and only when positive: a TE of 20 gives a
        // factor of 0.8.
        if (jobType == JobTypeEnum.Manufacture && blueprint.TimeEfficiency > 0)
        {
            var prodTe = (double)blueprint.TimeEfficiency / -100.0d;
            var prodTeMul = 1.0d + prodTe;
            teMul *= prodTeMul;
            modifiersTimeNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Blueprint Time Efficiency")
                {
                    BasePercent = (float)(-prodTe)
                });
        }

        // Structure and rig also enter as 1 + value, so a value of -0.15 leaves 85% of the time.
        if (facilityTe != 0)
        {
            var fteM = 1.0d + facilityTe;
            teMul *= fteM;
            modifiersTimeNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Structure Role Bonus")
                {
                    BasePercent = (float)(-facilityTe)
                });
        }

        if (rigTe != 0)
        {
            var rteM = 1.0d + rigTe;
            teMul *= rteM;
            modifiersTimeNode.Children.Add(
                new IndustryCalcTreeNode(
                    owned,
                    -1,
                    "Installed Rigs Bonus")
                {
                    BasePercent = (float)(-rigTe)
                });
        }

        // Math.Round with digits rounds halves to even, unlike the ceiling on the base time. For
        // example, 3600 s × 0.85 × 0.8 × 0.85 = 3600 × 0.578 = 2080.8 gives 2081 s, a reduction of
        // 1519 s. The modifiers node then shows -1519 s and BasePercent -0.422.
        var jobState = (int)Math.Round(jobDuration * teMul, 0);
        var jobStateBonus = jobDuration - jobState;

        modifiersTimeNode.Duration = TimeSpan.FromSeconds(-jobStateBonus);
        modifiersTimeNode.BasePercent = (float)(-Math.Round(1.0d - teMul, 3));

        timeNode.Duration = TimeSpan.FromSeconds((long)jobState);

        // BaseHidden is the total reduction as a positive fraction, 0.422 in the example above.
        timeNode.BaseHidden = -modifiersTimeNode.BasePercent;

        return timeNode;
    }

    /// <summary>
    /// Builds one child per required material and sums their cost, shipping and packaged volume
    /// into the returned node. Each material is either bought or taken from stock, or built as a
    /// sub-component when building is enabled or the material is whitelisted. Warehouse stock is
    /// reserved for each material that the warehouse covers and released whenever a considered
    /// build is discarded or moved under a stock node.
    /// </summary>
    private IndustryCalcTreeNode MakeMaterialsNodeImpr(
        bool owned,
        IndustryActivityModel activityModel,
        float materialEfficiency = 0,
        double runs = 1,
        double copies = 1,
        string name = "Required Materials",
        bool isInvention = false)
    {
        var materialsNode = new IndustryCalcTreeNode(owned, 0, name, branch: true)
        {
            IconIndex = _materials_icon_index,
            PackagedVolume = 0,
            Shipping = 0,
            Base = "Inventory",
            Duration = TimeSpan.Zero
        };

        // Cost is reset to 0 only when there are materials; otherwise it keeps whatever the
        // constructor gave it.
        if (activityModel.Materials.Count > 0)
        {
            materialsNode.Cost = 0;
        }

        // materialEfficiency is a percentage: 10 gives a factor of 0.9.
        var me = 1.0d - materialEfficiency / 100.0d;

        foreach (var reqModel in activityModel.Materials)
        {
            var qty = reqModel.Quantity * runs;
            // For normal jobs each material is rounded up and never drops below one unit per run.
            // Quantity 100 over 10 runs at ME 10 gives 900, while quantity 1 over 10 runs gives
            // ceil(9) = 9, raised to 10. Invention quantities are left unrounded. Both are then
            // multiplied by copies.
            var reqQty =
                (isInvention
                ? qty * me
                : Math.Max(runs, Math.Round(qty * me, 0, MidpointRounding.ToPositiveInfinity))) * copies;
            // itemCost is null when no procurement price is known. Freight is computed only when
            // the market rate is enabled.
            var itemCost = GetProcurementPrice(reqModel.TypeId) * reqQty;
            double? freight;
            if (ViewModel.EnableFromMarketRate)
            {
                var packageVolume = reqQty * GetTypePackagedVolume(reqModel.TypeId);
                freight = packageVolume * (double)ViewModel.FromMarketRate;
            }
            else
            {
                freight = null;
            }
            double? totalCost;
            if (itemCost == null)
            {
                totalCost = null;
            }
            else
            {
                // Missing freight counts as 0, but a missing price leaves the total unknown.
                totalCost = itemCost.Value + freight.GetValueOrDefault();
            }

            IndustryCalcTreeNode take = null;
            IndustryCalcTreeNode build = null;

            // BuildSubComponentNode may return null, in which case the material falls through to
            // the buy or take node below.
            if (ViewModel.BuildMaterials || (ViewModel.UseWhitelist && s_whitelistedProducts.Contains(reqModel.TypeId)))
            {
                build = BuildSubComponentNode(owned, reqModel, reqQty);

                if (build != null)
                {
                    build.MakeLeastReady(JobReadyState.MissingResource);

                    // When the build yields more units than needed, InsertTakeNode wraps it so
                    // that only reqQty is taken.
                    if (build.Quantity > reqQty)
                    {
                        build = InsertTakeNode(reqQty, build);
                    }

                    // When the profile denies reactions for the group, the build is wrapped in a
                    // node with the sentinel id -911. The id is checked further down, where the
                    // node is attached directly under the take node. build stays non-null, so take
                    // is still created below.
                    if (_productLookup[reqModel.TypeId].Reaction != null && _activeProfile.IsReactionDenied(reqModel.GroupId))
                    {
                        if (_reserveMaterials)
                        {
                            RemoveFromReservedWarehouse(build);
                        }
                        var aggregateDenyReaction =
                            new IndustryCalcTreeNode(false, -911, "Cannot do reactions in hi-sec", branch: true)
                            {
                                Children = { build }
                            };
                        build = aggregateDenyReaction;
                    }
                    else
                    {
                        // Profit compares buying (with freight) against building, minus the
                        // build's own shipping. If either cost is null, the result is null and
                        // fails the > 0 test.
                        var profit = totalCost - build.Cost;
                        var whitelistAllow = build.Shipping.GetValueOrDefault();
                        var buildProfit = profit - whitelistAllow;

                        if (ViewModel.UseWhitelist && s_whitelistedProducts.Contains(build.TypeId))
                        {
                            build.Name += " [WL]";
                            build.Whitelisted = true;
                            // Whitelisted products are forced to pass the profitability check.
                            buildProfit = 1;
                        }

                        if (buildProfit > 0 || !ViewModel.BuildMaterialsIfProfitable)
                        {
                            var warehouseLevel = GetWarehouseLevel(reqModel.TypeId, false);

                            // When stock covers the whole need, the build is released and kept
                            // under an owned "(from warehouse)" node that copies its figures. The
                            // node's Kind is Available, so the check below reserves the stock
                            // instead.
                            if (warehouseLevel >= reqQty)
                            {
                                if (_reserveMaterials)
                                {
                                    RemoveFromReservedWarehouse(build);
                                }
                                var buildName = build.Name + " (from warehouse)";
                                build = new IndustryCalcTreeNode(true, build.TypeId, buildName, branch: true)
                                {
                                    Quantity = build.Quantity,
                                    PackagedVolume = build.PackagedVolume,
                                    Cost = build.Cost,
                                    Profits = build.Profits,
                                    SellValue = build.SellValue,
                                    Group = build.Group,
                                    Category = build.Category,
                                    Roi = build.Roi,
                                    IskHour = build.IskHour,
                                    Kind = "Available",
                                    ReadyState = JobReadyState.Ready,
                                    Children = { build }
                                };
                            }
                            else
                            {
                                // When stock covers only part of the need and MaxRuns is off, a
                                // build that yields more than the shortfall is replaced by one for
                                // just the delta, and the existing stock is reserved. For example,
                                // needing 100 with 30 in stock gives a delta of 70.
                                var delta = reqQty - warehouseLevel;

                                if (!ViewModel.MaxRuns)
                                {
                                    if (build.Quantity > delta)
                                    {
                                        RemoveFromReservedWarehouse(build);
                                        if (build.Kind != "Take")
                                        {
                                            build = InsertTakeNode(reqQty, build);
                                        }
                                        var deltaBuild = BuildSubComponentNode(owned, reqModel, delta);
                                        build.Name = $"{build.Name} (build delta {delta})";
                                        build.Children[0] = deltaBuild;
                                        build.Kind = "Build Delta";
                                        build.Shipping = deltaBuild.Shipping;
                                        ReserveWarehouseLevel(reqModel.TypeId, warehouseLevel);
                                    }
                                }
                            }

                            // The build becomes the material's node unless skill gating is on and
                            // it is missing skills; ReadyState is compared by enum order. itemCost
                            // takes the build's cost, so the parent sums the build cost rather
                            // than the buy price.
                            if (!ViewModel.BuildMaterialsIfSkilled || build.ReadyState < JobReadyState.MissingSkill)
                            {
                                build.BaseDecimal = warehouseLevel;
                                itemCost = build.Cost;
                                take = build;
                                build = null;
                            }
                            else
                            {
                                if (_reserveMaterials)
                                {
                                    RemoveFromReservedWarehouse(build);
                                }
                            }
                        }
                        else
                        {
                            if (_reserveMaterials)
                            {
                                RemoveFromReservedWarehouse(build);
                            }
                        }
                    }
                }
            }

            // Reached when no build was accepted. GroupId must have a value, and the node is ready
            // only when stock covers reqQty.
            if (take == null)
            {
                var warehouseLevel = GetWarehouseLevel(reqModel.TypeId, false);
                var groupModel = AppState.Get.Business.LookupGroupModel(reqModel.GroupId.Value);
                var packageVolume = GetTypePackagedVolume(reqModel.TypeId) * reqQty;
                take = new IndustryCalcTreeNode(
                    owned,
                    reqModel.TypeId,
                    reqModel.TypeName,
                    groupModel.Name,
                    groupModel.Category.Name,
                    build != null,
                    false)
                {
                    BaseDecimal = warehouseLevel,
                    Quantity = reqQty,
                    PackagedVolume = packageVolume,
                    Cost = itemCost,
                    CostPerItem = itemCost / reqQty,
                    Shipping = freight,
                    ReadyState = reqQty > warehouseLevel ? JobReadyState.MissingResource : JobReadyState.Ready
                };

                if (warehouseLevel >= reqQty)
                {
                    take.Kind = "Available";
                }
                else
                {
                    take.Kind = "Buy";
                    // Freight is recomputed for Buy nodes; Available nodes keep the earlier
                    // freight value.
                    if (ViewModel.EnableFromMarketRate)
                    {
                        take.Shipping = (double)ViewModel.FromMarketRate * packageVolume;
                    }
                }

                // A rejected build is kept as a child so the alternative stays visible. The
                // reaction-denied node is attached as it is, and any other build goes under a node
                // whose name gives the reason.
                if (build != null)
                {
                    if (build.TypeId == -911)
                    {
                        take.Children.Add(build);
                    }
                    else
                    {
                        var bcost = build.Cost + build.Shipping.GetValueOrDefault();
                        string buildNr;
                        // A null totalCost makes this comparison false, so the label then depends
                        // on the sign of Roi. The missing-skills label, when it applies, overrides
                        // both.
                        if (bcost < totalCost)
                        {
                            buildNr = "Product more profitable to sell than to use";
                        }
                        else
                        {
                            var nr = build.Roi;
                            buildNr = nr > 0 ? "Building is less profitable" : "Building is not profitable";
                        }
                        if (ViewModel.BuildMaterialsIfSkilled && build.ReadyState >= JobReadyState.MissingSkill)
                        {
                            buildNr = "Missing skills";
                        }
                        var buildResource = new IndustryCalcTreeNode(owned, -1, buildNr, branch: true);
                        buildResource.Children.Add(build);
                        take.Children.Add(buildResource);
                    }
                }
            }
            else if (ViewModel.PropagateTime)
            {
                materialsNode.Duration += take.Duration;
            }

            // Both a plain stock take and a "(from warehouse)" build reserve their full Quantity
            // here, so Quantity must have a value.
            if (take.Kind == "Available")
            {
                ReserveWarehouseLevel(take.TypeId, take.Quantity.Value);
            }

            // The blacklist only tags the node; it does not change the choice between buying and
            // building.
            if (ViewModel.UseBlacklist && s_blacklistedProducts.Contains(take.TypeId))
            {
                take.Name += " [BL]";
                take.Blacklisted = true;
            }

            materialsNode.Children.Add(take);

            // Lifted nullable addition: once any material has a null cost, the total stays null
            // for the rest of the loop.
            materialsNode.Cost += itemCost;
            materialsNode.Shipping += take.Shipping.GetValueOrDefault();
            materialsNode.PackagedVolume += take.PackagedVolume.GetValueOrDefault();

            // Passes each take's ready state to the materials node through MakeLeastReady.
            materialsNode.MakeLeastReady(take.ReadyState);
        }

        // A zero duration, meaning nothing was propagated, becomes null so that no time is shown.
        if (materialsNode.Duration == TimeSpan.Zero)
        {
            materialsNode.Duration = null;
        }

        return materialsNode;
    }
}
