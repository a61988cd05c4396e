/*
 * Builds or rebuilds one manufacturing or reaction node of the industry calculation tree for a
 * blueprint. First it settles the runs per job and the number of jobs, using blueprint runs,
 * invention output and the configured maximum and minimum job durations, then trims any overshoot
 * or undershoot. Next it attaches one blueprint-source node: an invention, a copy job, research,
 * or the plain blueprint. Below that it adds a jobs node holding the properties, materials and
 * skills children. Costs, sell value, volume, duration and profit ratios are then summed onto the
 * node. The runs and job count must be final before the time, cost and materials nodes are made,
 * because those nodes use them directly.
 */
namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    using System;
    using System.Collections.Generic;
    using Models;
    using Navigation;

    internal partial class IndustryCalcPresenter : PresenterBase
    {
        /// <summary>
        /// Fills the passed node in place and returns it. Throughout, remainingRuns is the number
        /// of runs in each job and jobCount is the number of jobs. newNode.Runs is their product,
        /// and sciTax must be non-null.
        /// </summary>
        private IndustryCalcTreeNode CreateJobNodeInner(IndustryCalcTreeNode newNode, float? sciTax, int requestedRuns, BlueprintModel blueprintModel, bool bpoExists, IndustryActivityModel activityModel, bool reaction, BlueprintModel inventionT1Blueprint, ItemTypeModel? decryptor, bool runsOverride)
        {
            // A reaction is handled as if no original blueprint exists, so the original-blueprint
            // limit rule, the copy-job step and the branch flag below all skip reactions.
            if (reaction)
            {
                bpoExists = false;
            }

            newNode.GivenBlueprint = blueprintModel;
            newNode.GivenInventionBlueprint = inventionT1Blueprint;

            // Starts true whenever an invention T1 blueprint is passed. It later decides whether
            // the production-limit, overshoot and copy-job steps run.
            var isCopyOrInvention = inventionT1Blueprint != null;
            var vm = this.ViewModel;
            // The blueprint counts as owned if either blueprint has a positive ItemId. This flag
            // is passed to every child node built below.
            var isOwnedBlueprint = blueprintModel.ItemId > 0 || inventionT1Blueprint?.ItemId > 0;
            var industryModel = this._industryModels[blueprintModel.TypeId];
            var facilityJobType = reaction ? JobTypeEnum.Reaction : JobTypeEnum.Manufacture;

            // requestedRuns may be raised later by the minimum-duration rule.
            // originalRequestedRuns keeps the caller's value as the upper cap on jobCount, and
            // productionLimit starts at the requested runs.
            var remainingRuns = (double)requestedRuns;
            var jobCount = 1d;
            var originalRequestedRuns = requestedRuns;
            var productionLimit = requestedRuns;
            // This blueprint is used only to time a single run. When research is included and the
            // blueprint is an original (Runs -1) that is not a reaction, its TE is raised to the
            // target. For example, TE 10 with target 20 gives 20, but TE 20 with target 10 stays
            // 20.
            var usedBlueprintModel = new BlueprintModel { TypeId = blueprintModel.TypeId, TimeEfficiency = (vm.IncludeResearch && blueprintModel.Runs == -1 && !reaction) ? (sbyte)Math.Max(vm.TimeEfficiencyTarget, blueprintModel.TimeEfficiency) : blueprintModel.TimeEfficiency };

            // Invention bonus
            if (vm.IncludeInventions && s_tech2Plus.Contains(newNode.MetaGroup ?? 0))
            {
                IndustryModel? inventionModel;
                // For Tech3 the invention model is looked up by the T1 blueprint type, which must
                // then be non-null. Otherwise it is looked up by the product blueprint. A failed
                // lookup resets isCopyOrInvention to false even when a T1 blueprint was given.
                isCopyOrInvention = (newNode.MetaGroup == MetaGroupEnum.Tech3) ? this._industryModels.TryGetValue(inventionT1Blueprint!.TypeId, out inventionModel) : (this._inventionLookup.TryGetValue(blueprintModel.TypeId, out inventionModel));
                if (inventionModel != null)
                {
                    var inventionMe = 0d;
                    var runBonus = 0;
                    if (decryptor != null)
                    {
                        // The decryptor modifiers are truncated by the casts. The run bonus is
                        // added to the invented runs.
                        inventionMe = (sbyte)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_ME_Modifier];
                        runBonus = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_MaxRun_Modifier];
                    }

                    usedBlueprintModel.TimeEfficiency = (sbyte)(4 + inventionMe);
                    // The limit is the invented product quantity plus the decryptor run bonus; for
                    // example, 10 runs plus a bonus of 2 gives 12. The product must be present in
                    // the invention products, or the null-forgiving access throws.
                    productionLimit = inventionModel.Invention!.Products.Find(x => x.TypeId == blueprintModel.TypeId)!.Quantity + runBonus;
                }
            }

            // Reads as !bpoExists || ((Runs > 0 || BuildFromCopy) && !reaction), because && binds
            // tighter than ||.
            if (!isCopyOrInvention)
            {
                // Set non-BPO production limits
                if (!bpoExists || (blueprintModel.Runs > 0 || vm.BuildFromCopy) && !reaction)
                {
                    // A copy with runs uses its own Runs when it is owned (ItemId > 0) or no
                    // original exists. Every other case falls back to the industry model's
                    // production limit. For example, an owned copy with 5 runs gives 5.
                    productionLimit = blueprintModel.Runs > 0 ? (blueprintModel.ItemId > 0 || !bpoExists) ? (int)blueprintModel.Runs : industryModel.ProductionLimit : industryModel.ProductionLimit;
                }
            }

            // Create job node here to let last minute adjustments have better info
            var jobNode = this.MakeJobTimeNode(false, usedBlueprintModel, activityModel, 1, facilityJobType);

            // exceed max job duration, limit.
            var maxBasedOnJobDuration = Math.Max((this.ViewModel.EnableMaxJobDuration && (!newNode.IsRoot || !this.ViewModel.OnlySplitSubJobs) ? TimeSpan.FromDays((double)this.ViewModel.MaxJobDuration) : s_30Days) / jobNode.Duration!.Value, 1);
            // Caps the runs per job by how many single runs fit in the duration window. The window
            // is MaxJobDuration days when that option applies to this node, otherwise s_30Days,
            // and the count is never below 1. For example, 30 days divided by 2 days per run gives
            // 15.
            productionLimit = Math.Min((int)Math.Floor(maxBasedOnJobDuration), productionLimit);
            // Skipped when the caller forces the runs. It applies to non-root nodes, to any node
            // when top-line exclusion is off, or to a root that uses neither the days-of-demand
            // ratio nor only-split-sub-jobs.
            if (this.ViewModel.EnableMinJobDuration && !runsOverride && (!newNode.IsRoot || !this.ViewModel.EnableExcludeTopLine || (newNode.IsRoot && !this.ViewModel.EnableDaysOfDemandRatio && !this.ViewModel.OnlySplitSubJobs)))
            {
                // exceed min job duration, increase.
                var minBasedOnJobDuration = Math.Max((int)Math.Ceiling(TimeSpan.FromDays((double)this.ViewModel.MinJobDuration) / jobNode.Duration!.Value), 1);
                // Raises the requested runs so one job lasts at least the minimum duration. For
                // example, with a 1-day minimum and 6 hours per run the target is 4, so a request
                // of 2 becomes 4. An owned copy caps this at Quantity × Runs; anything else caps
                // it at the maximum-duration run count.
                if (requestedRuns < minBasedOnJobDuration)
                {
                    if (blueprintModel.ItemId > 0 && blueprintModel.Runs > 0)
                    {
                        requestedRuns = Math.Min(minBasedOnJobDuration, (int)Math.Floor(blueprintModel.Quantity * blueprintModel.Runs));
                    }
                    else
                    {
                        requestedRuns = Math.Min(minBasedOnJobDuration, (int)Math.Floor(maxBasedOnJobDuration));
                    }
                }
            }

            // Runs per job is the smaller of the requested runs and the limit.
            remainingRuns = Math.Min(requestedRuns, productionLimit); // Only build x items per BPO?
            // Jobs are ceiling(requested / perJob), or floor for a root when round-down is
            // enabled, capped at the original request. For example, 25 requested with a limit of
            // 10 gives 3 jobs (30 runs), or 2 jobs (20 runs) with round-down.
            jobCount = this.ViewModel.EnableRoundDownJobCount && newNode.IsRoot ? Math.Min(Math.Floor(requestedRuns / remainingRuns), originalRequestedRuns) : Math.Min(Math.Ceiling(requestedRuns / remainingRuns), originalRequestedRuns);

            // Determine potential overshoot
            var proposedRuns = remainingRuns * jobCount;
            // Overshoot trimming runs only for non-invention jobs. It tries one fewer run per job
            // at a time and keeps the candidate with the smallest overshoot. It stops at
            // minJobCount, when a job would fall below the time slack, on a shortfall, or on an
            // exact fit.
            if (!isCopyOrInvention && proposedRuns > requestedRuns)
            {
                // The time slack is the minimum job duration, counted only when that rule applies
                // to this node. Otherwise it is zero, so no candidate is rejected for being too
                // short.
                TimeSpan timeSlack = this.ViewModel.EnableMinJobDuration && (!newNode.IsRoot || !this.ViewModel.EnableExcludeTopLine && !this.ViewModel.OnlySplitSubJobs) ? TimeSpan.FromDays((double)this.ViewModel.MinJobDuration) : TimeSpan.Zero; // not a user facing option, don't requre invention
                // JobTimeSlack is a percentage; for example, 20 becomes 0.2.
                var slack = (float)(this.ViewModel.JobTimeSlack / 100M);
                // Example: 25 requested at 10 per job with 20% slack gives a minimum of 8. The
                // candidate 9 needs ceiling(25/9) = 3 jobs, which is 27 runs (overshoot 2, kept).
                // The candidate 8 needs 4 jobs, which is 32 runs (overshoot 7, rejected). The
                // result is 9 × 3.
                var minJobCount = (int)Math.Max(Math.Floor(remainingRuns - remainingRuns * slack), 1);
                var overshootExistingValue = proposedRuns - requestedRuns;
                var updatedRemainingRuns = remainingRuns;

                while (remainingRuns > minJobCount) // We allow bounded overshooting when overshoot < slack, but not arbitrarily large overshooting
                {
                    var updatedJobCount = remainingRuns - 1;
                    if ((jobNode.Duration!.Value * updatedJobCount) < timeSlack)
                    {
                        break;
                    }

                    jobCount = Math.Min(Math.Ceiling(requestedRuns / updatedJobCount), originalRequestedRuns);
                    proposedRuns = updatedJobCount * jobCount;
                    var overshoot = proposedRuns - requestedRuns;
                    if (overshoot < 0)
                    {
                        break;
                    }

                    remainingRuns--;
                    if (overshoot < overshootExistingValue)
                    {
                        overshootExistingValue = overshoot;
                        updatedRemainingRuns = remainingRuns;
                    }

                    if (overshoot == 0)
                    {
                        break;
                    }
                }

                // Applies the best candidate and recomputes the job count with ceiling, matching
                // the loop.
                remainingRuns = updatedRemainingRuns;
                jobCount = Math.Min(Math.Ceiling(requestedRuns / remainingRuns), originalRequestedRuns);
                proposedRuns = remainingRuns * jobCount;
            }

            // Determine potential undershoot
            if (proposedRuns < requestedRuns)
            {
                TimeSpan timeSlack = this.ViewModel.EnableMinJobDuration && (!newNode.IsRoot || !this.ViewModel.EnableExcludeTopLine && !this.ViewModel.OnlySplitSubJobs) ? TimeSpan.FromDays((double)this.ViewModel.MinJobDuration) : TimeSpan.Zero; // not a user facing option, don't requre invention
                // Example: 25 requested at 10 per job with 2 jobs falls 5 short, and the minimum
                // here is floor(10 - 3.33) = 6. Trying 9 gives 2 × 9 = 18, trying 8 gives 3 × 8 =
                // 24 (short 1, kept), and trying 7 gives 21. The result is 8 × 3.
                var minJobCount = (int)Math.Max(Math.Floor(remainingRuns - remainingRuns / 3d), 1);
                var undershootExistingValue = proposedRuns - requestedRuns;
                var updatedRemainingRuns = remainingRuns;

                while (remainingRuns > minJobCount)  // We allow bounded undershooting when shortfall < 1/3 of required job runs, but not arbitrarily large undershooting
                {
                    var updatedJobCount = remainingRuns - 1;
                    if ((jobNode.Duration!.Value * updatedJobCount) < timeSlack)
                    {
                        break;
                    }

                    jobCount = Math.Min(Math.Floor(requestedRuns / updatedJobCount), originalRequestedRuns);
                    proposedRuns = updatedJobCount * jobCount;
                    var undershoot = proposedRuns - requestedRuns;

                    // A positive value means the floored count now exceeds the request, which this
                    // loop does not accept.
                    if (undershoot > 0)
                    {
                        break;
                    }

                    remainingRuns--;
                    if (undershoot > undershootExistingValue)
                    {
                        undershootExistingValue = undershoot;
                        updatedRemainingRuns = remainingRuns;
                    }

                    if (undershoot == 0)
                    {
                        break;
                    }
                }

                remainingRuns = updatedRemainingRuns;
                // Floor is used here, matching the loop, so the final product never exceeds the
                // request.
                jobCount = Math.Min(Math.Floor(requestedRuns / remainingRuns), originalRequestedRuns);
            }

            var blueprintModelToUse = blueprintModel;
            // When building from copies of an original, the plan uses a copy blueprint with one
            // job's runs and Quantity set to the job count. ItemId is not set on it.
            if (vm.BuildFromCopy && !reaction && blueprintModelToUse.Runs == -1)
            {
                blueprintModelToUse = new BlueprintModel { Runs = remainingRuns, MaterialEfficiency = reaction ? (sbyte)0 : blueprintModel.MaterialEfficiency, TimeEfficiency = reaction ? (sbyte)0 : blueprintModel.TimeEfficiency, TypeId = blueprintModel.TypeId, TypeName = blueprintModel.TypeName, Quantity = jobCount };
            }

            // Set some variables before we override them
            newNode.Children.Clear(); // Recycled node
            // This value is provisional. The invention and copy steps can still change the runs
            // and job count, so Runs is set again before the totals.
            newNode.Runs = remainingRuns * jobCount;
            // The node is reused, so every total is reset before it is summed again below.
            newNode.Duration = TimeSpan.Zero;
            newNode.PackagedVolume = 0;
            newNode.Cost = 0;
            newNode.Shipping = 0;
            newNode.SellValue = 0;
            newNode.Profits = 0;
            // Demand stays null when the type has no trade-volume entry.
            newNode.Demand = this._tradeVolume.TryGetValue(newNode.TypeId, out var demand) ? demand : null;
            // Days of supply is supply divided by demand; for example, 300 units against 100 per
            // day gives 3. It reads Demand, which was set from the same type's trade volume just
            // above.
            newNode.DaysOfSupply = this._supplyVolume.TryGetValue(newNode.TypeId, out var supply) ? (double)supply / (double)newNode.Demand!.Value : null;
            // Ends up holding the blueprint-source child: an invention, copy or research node, or
            // a plain blueprint node.
            IndustryCalcTreeNode? copyNode = null;

            // Get Invention
            if (vm.IncludeInventions &&
                (
                    newNode.MetaGroup == MetaGroupEnum.Tech2 ||
                    newNode.MetaGroup == MetaGroupEnum.Tech3 ||
                    newNode.MetaGroup == MetaGroupEnum.Faction
                )
                && blueprintModelToUse.ItemId <= 0)
            {
                // Invention is planned only when the blueprint used has no positive ItemId. The
                // lookup matches the one made for the production limit.
                IndustryModel? inventionI;
                if (newNode.MetaGroup == MetaGroupEnum.Tech3)
                {
                    this._industryModels.TryGetValue(inventionT1Blueprint!.TypeId, out inventionI);
                }
                else
                {
                    this._inventionLookup.TryGetValue(blueprintModel.TypeId, out inventionI);
                }

                if (inventionI != null)
                {
                    var inventionIndex = this._activeProfile.GetInventionIndex();
                    // The invention node's Quantity and Runs are read back. Their product is the
                    // run total the inventions cover and is the denominator of the usage ratio
                    // below.
                    copyNode = this.CreateInventionJob(blueprintModelToUse, inventionT1Blueprint, inventionI, remainingRuns, (int)jobCount, inventionIndex, newNode.MetaGroup == MetaGroupEnum.Tech3, decryptor);
                    var runsPerJob = copyNode.Quantity!.Value;
                    var totalRuns = copyNode.Runs!.Value;
                    var totalInventionRuns = runsPerJob * totalRuns;

                    // A Quantity below 1 means not even one invented result is expected. The nodes
                    // are marked incomplete and MissingSkill, and jobCount takes that fractional
                    // value.
                    if (runsPerJob < 1)
                    {
                        newNode.Quantity = null;
                        newNode.Name = newNode.Name.Replace("(invention)", "(Incomplete Invention)");
                        copyNode.Name += " (Incomplete Invention)";
                        copyNode.ReadyState = JobReadyState.MissingSkill;
                        jobCount = runsPerJob;
                        remainingRuns = Math.Min(totalRuns, productionLimit);
                    }
                    else if (vm.MaxRuns)
                    {
                        // MaxRuns uses everything the inventions provide, up to the production
                        // limit.
                        remainingRuns = Math.Min(totalRuns, productionLimit);
                        jobCount = Math.Floor(copyNode.Quantity.GetValueOrDefault());
                    }
                    else if (totalInventionRuns > requestedRuns)
                    {
                        // When inventions over-supply, the plan is rebuilt only if they yield
                        // fewer jobs or runs than planned. It then lowers the runs per job until
                        // one fewer would fall short. For example, 3 jobs with 25 requested stop
                        // at 9 runs, because 3 × 8 = 24 is too few.
                        if (runsPerJob < jobCount || totalRuns < remainingRuns)
                        {
                            jobCount = Math.Floor(runsPerJob);
                            remainingRuns = Math.Min(totalRuns, productionLimit);
                            for (; remainingRuns > 1; remainingRuns--)
                            {
                                if (jobCount * remainingRuns < requestedRuns)
                                {
                                    remainingRuns++;
                                    break;
                                }
                            }
                        }
                    }
                    else if (totalInventionRuns < requestedRuns)
                    {
                        // When inventions under-supply, every invented run up to the limit is
                        // used. Jobs are capped at the whole number of invented results.
                        remainingRuns = Math.Min(totalRuns, productionLimit);
                        jobCount = Math.Min(Math.Ceiling(requestedRuns / remainingRuns), Math.Floor(copyNode.Quantity.GetValueOrDefault()));
                    }

                    // The share of invention output actually used. For example, 27 of 30 runs
                    // gives 90.0%, and the invention cost is scaled by that share.
                    var successChance = remainingRuns * jobCount / totalInventionRuns;
                    if (successChance < 1)
                    {
                        copyNode.Name += $" ({successChance:P1})";
                        copyNode.Cost = copyNode.Cost * successChance;
                    }

                    // Setting this flag keeps the copy-job step from running. The research step is
                    // skipped because copyNode is now set.
                    isCopyOrInvention = true;

                    if (vm.IncludeInventionTime)
                    {
                        newNode.Duration += copyNode.Duration ?? TimeSpan.Zero;
                    }
                }
            }

            // Same as above function but without decryptors, skills etc.
            if (!isCopyOrInvention && bpoExists && vm.BuildFromCopy && industryModel.MarketGroupId != null && industryModel.Copy != null)
            {
                // Copy to get jobs prices
                var blueprintInventionModelToUse = blueprintModel;
                // Copies are made from an original. If the given blueprint is itself a copy, a new
                // original with the same ME and TE is used as the source.
                if (blueprintInventionModelToUse.Runs != -1)
                {
                    blueprintInventionModelToUse = new BlueprintModel { Runs = -1, MaterialEfficiency = blueprintModel.MaterialEfficiency, TimeEfficiency = blueprintModel.TimeEfficiency, TypeId = blueprintModel.TypeId, TypeName = blueprintModel.TypeName };
                }
                
                copyNode = CreateCopyJob(industryModel, blueprintInventionModelToUse, remainingRuns, jobCount, blueprintModelToUse);
                // A job cannot have more runs than a copy holds, so the job count is recomputed
                // with ceiling.
                if (remainingRuns > copyNode.Runs!.Value)
                {
                    remainingRuns = copyNode.Runs.Value;
                    jobCount = Math.Ceiling(requestedRuns / remainingRuns);
                }

                // Example: 4 jobs with only 3 copies gives 3 jobs of ceiling(25/3) = 9 runs.
                if (copyNode.ItemId == 0 && jobCount > copyNode.Quantity!.Value)
                {
                    jobCount = copyNode.Quantity.Value;
                    remainingRuns = Math.Ceiling(requestedRuns / jobCount);
                }

                // The manufacturing blueprint takes the ME and TE reported by the copy node.
                blueprintModelToUse.MaterialEfficiency = (sbyte)copyNode.ME!.Value;
                blueprintModelToUse.TimeEfficiency = (sbyte)copyNode.TE!.Value;

                if (copyNode.Cost != null &&
                    copyNode.Cost > 0 &&
                    copyNode.Runs != -1)
                {
                    // The share of copied runs actually used; it falls back to 1 when the copy
                    // node's Quantity or Runs is null.
                    var successChance = (remainingRuns * jobCount) / (copyNode.Quantity * copyNode.Runs) ?? 1;
                    if (successChance < 1)
                    {
                        copyNode.Name += $" ({successChance:P1})";
                        copyNode.Cost = copyNode.Cost * successChance;
                    }
                }

                if (vm.IncludeCopyTime)
                {
                    newNode.Duration += copyNode.Duration ?? TimeSpan.Zero;
                }
            }

            // Get Research. It cannot be combined with having generated an invention or BPC:qty
            if (copyNode == null && this.ViewModel.IncludeResearch && blueprintModel.Runs == -1 && !reaction)
            {
                // The TE research node is built first and its blueprint is then replaced by a
                // researched one. Cost and Duration are nulled, so research adds nothing to the
                // totals.
                if (blueprintModel.TimeEfficiency < this.ViewModel.TimeEfficiencyTarget)
                {
                    var researchTIndex = this._activeProfile.GetResearchTeIndex();
                    copyNode = this.CreateResearchJob(industryModel, researchTIndex, blueprintModel, (int)this.ViewModel.TimeEfficiencyTarget / 2, true, null);  // Only one from current to 10
                    copyNode.Cost = null;
                    copyNode.Duration = null;
                    blueprintModel = new BlueprintModel { ItemId = blueprintModel.ItemId, TypeId = blueprintModel.TypeId, TypeName = blueprintModel.TypeName, MaterialEfficiency = blueprintModel.MaterialEfficiency, TimeEfficiency = (sbyte)this.ViewModel.TimeEfficiencyTarget, Runs = -1 };
                }

                if (blueprintModel.MaterialEfficiency < this.ViewModel.MaterialEfficiencyTarget)
                {
                    var researchMeIndex = this._activeProfile.GetResearchMeIndex();
                    // The TE research node is passed in as the previous node, so both research
                    // steps end up in one chain.
                    copyNode = this.CreateResearchJob(industryModel, researchMeIndex, blueprintModel, (int)this.ViewModel.MaterialEfficiencyTarget, false, copyNode);  // Only one from current to 10
                    copyNode.Cost = null;
                    copyNode.Duration = null;
                    blueprintModel = new BlueprintModel { ItemId = blueprintModel.ItemId, TypeId = blueprintModel.TypeId, TypeName = blueprintModel.TypeName, MaterialEfficiency = (sbyte)this.ViewModel.MaterialEfficiencyTarget, TimeEfficiency = blueprintModel.TimeEfficiency, Runs = -1 };
                }

                // Keeps the planned blueprint's ItemId and Runs but takes the researched ME and
                // TE.
                blueprintModelToUse = new BlueprintModel { ItemId = blueprintModelToUse.ItemId, TypeId = blueprintModelToUse.TypeId, TypeName = blueprintModelToUse.TypeName, TimeEfficiency = blueprintModel.TimeEfficiency, MaterialEfficiency = blueprintModel.MaterialEfficiency, Runs = blueprintModelToUse.Runs };
            }

            if (copyNode == null)
            {
                // No invention, copy or research applies, so the blueprint itself becomes the
                // source node. It is flagged as a branch only when copies are built from an
                // existing original.
                copyNode = new IndustryCalcTreeNode(isOwnedBlueprint, blueprintModelToUse, branch: vm.BuildFromCopy & bpoExists);
            }

            if (copyNode.Owner == null)
            {
                // OwnerId 0 is shown as "Unowned"; any other owner's name is read from the first
                // group's members.
                copyNode.Owner = blueprintModel.OwnerId == 0 ? "Unowned" : this._groups[0].Members[blueprintModel.OwnerId].Name;
            }

            // Transfer ownership
            newNode.Owner = copyNode.Owner;
            var jobName = reaction ? "Reaction Job" : "Manufacture Job";
            var producedItem = activityModel.Products[0];
            var manufacturingGroup = newNode.ManufacturingGroup ??= this._activeProfile.GetManufacturingGroup(producedItem.GroupId!.Value);
            // The jobs node stores the runs per job in Runs and the job count in Quantity.
            var jobsNode = new IndustryCalcTreeNode(isOwnedBlueprint, 0, jobName, true, false) { Cost = 0, Duration = TimeSpan.Zero, Runs = remainingRuns, IconIndex = reaction ? this._reaction_icon_index : this._manufacture_icon_index, IsJob = true, Quantity = jobCount };
            this._activeProfile.SetFacility(jobsNode, producedItem.GroupId);
            jobsNode.Children.Add(copyNode);
            // Folds the source node's ready state into the jobs node. The materials and skills
            // states are folded in the same way below.
            jobsNode.MakeLeastReady(copyNode.ReadyState);
            newNode.Children.Add(jobsNode);
            newNode.ME = copyNode.ME;
            newNode.TE = copyNode.TE;

            // Totals
            newNode.Runs = remainingRuns * jobCount;
            // Output equals items per run × total runs; for example, 10 per run × 27 runs gives
            // 270.
            newNode.Quantity = producedItem.Quantity * newNode.Runs;
            var packagedVolume = GetTypePackagedVolume(newNode.TypeId) * newNode.Quantity;
            // Shipping is priced per packaged m3, so the volume is multiplied by ToMarketRate.
            var shippingCost = packagedVolume;

            if (this.ViewModel.EnableToMarketRate)
            {
                newNode.Shipping = newNode.Shipping + (shippingCost * (double)this.ViewModel.ToMarketRate);
            }

            newNode.PackagedVolume = newNode.PackagedVolume + shippingCost;
            newNode.PackagedVolume = newNode.PackagedVolume + copyNode.PackagedVolume.GetValueOrDefault();

            // Research nodes have null cost, so they add 0 here.
            newNode.Cost = newNode.Cost + copyNode.Cost.GetValueOrDefault();

            var othersNode = this.MakePropertiesNode(false);
            jobsNode.Children.Add(othersNode);
            var matEffNode = this.MakeMaterialEfficiencyNode(false, blueprintModelToUse, producedItem);
            othersNode.Children.Add(matEffNode);
            // The material efficiency percent is taken from the node's negated base fraction; for
            // example, -0.1 gives 10. This value drives the material quantities below.
            var me = (-matEffNode.BasePercent * 100).Value;
            jobsNode.ME = me;

            // Timed with the final runs per job. The node's duration is one job's duration, and
            // the node total multiplies it by the job count; for example, 2 days × 3 jobs gives 6
            // days.
            var timeEffNode = this.MakeJobTimeNode(false, blueprintModelToUse, activityModel, remainingRuns, facilityJobType);
            othersNode.Children.Add(timeEffNode);
            jobsNode.Duration = jobsNode.Duration + timeEffNode.Duration;  // Replaces
            newNode.Duration = newNode.Duration + (jobsNode.Duration * jobsNode.Quantity);
            jobsNode.TE = (float)(timeEffNode.BaseHidden * 100).Value;

            // Need to apply material change before we care about the material costs
            var jobCostNode = this.MakeJobCostNode(false, sciTax!.Value, activityModel, remainingRuns * jobCount, facilityJobType);
            othersNode.Children.Add(jobCostNode);
            jobsNode.Cost = jobsNode.Cost + jobCostNode.Cost;
            newNode.Cost = newNode.Cost + jobCostNode.Cost;

            // Sell value equals items per run × total runs × sales price.
            var totalSellValue = producedItem.Quantity * remainingRuns * jobCount * this.GetSalesPrice(producedItem.TypeId);
            jobsNode.SellValue = jobsNode.SellValue + totalSellValue;
            newNode.SellValue = newNode.SellValue + totalSellValue;
            var typeGroupMaterialsNode = this.MakeMaterialsNodeImpr(isOwnedBlueprint, activityModel, me, remainingRuns, jobCount, "Required Materials");
            jobsNode.Children.Add(typeGroupMaterialsNode);
            jobsNode.MakeLeastReady(typeGroupMaterialsNode.ReadyState);
            newNode.Cost = newNode.Cost + typeGroupMaterialsNode.Cost;
            newNode.PackagedVolume = newNode.PackagedVolume + typeGroupMaterialsNode.PackagedVolume;
            newNode.Shipping = newNode.Shipping + typeGroupMaterialsNode.Shipping.GetValueOrDefault();
            newNode.Duration = newNode.Duration + (typeGroupMaterialsNode.Duration ?? TimeSpan.Zero);  // Not included in component jobs so can be added
            
            var skillsNode = this.MakeSkillNode(isOwnedBlueprint, activityModel);
            jobsNode.Children.Add(skillsNode);
            jobsNode.MakeLeastReady(skillsNode.ReadyState);

            // Fill LP Node
            IndustryCalcTreeNode? lpProfitNode = null;
            // The LP store is used only when the planned blueprint has a negative ItemId and an
            // offer exists for it. Its children are replaced by the offer's cost breakdown.
            if (this.ViewModel.IncludeLpStore)
            {
                // Check item is a blueprint
                if (blueprintModelToUse.ItemId < 0)
                {
                    // Check item can be bought at an LP vendor
                    if (this._lpOffers.TryGetValue(blueprintModelToUse.ItemId, out var lpOffer))
                    {
                        copyNode.Children = new List<IndustryCalcTreeNode>();

                        var reqItemsNode = new IndustryCalcTreeNode(false, 0, "Required Items", true, false) { Cost = 0 };
                        // The blueprint's Quantity multiplies each required item, the ISK price
                        // and the LP points.
                        var quantity = blueprintModel.Quantity;
                        foreach (var reqItem in lpOffer.RequiredItems)
                        {
                            var price = this.GetProcurementPrice(reqItem.TypeId);
                            var cost = reqItem.Quantity * price * quantity;
                            var reqGroup = AppState.Get.Business.LookupGroupModel((int)reqItem.GroupId!);
                            reqItemsNode.Children.Add(new IndustryCalcTreeNode(false, reqItem.TypeId, reqItem.Name, reqGroup.Name, reqGroup.Category.Name, false, false) { Quantity = reqItem.Quantity * quantity, Cost = cost });
                            reqItemsNode.Cost += cost.GetValueOrDefault();
                        }

                        if (reqItemsNode.Children.Count > 0)
                        {
                            copyNode.Children.Add(reqItemsNode);
                        }

                        var totalIskCost = lpOffer.IskCost * blueprintModel.Quantity;
                        copyNode.Children.Add(new IndustryCalcTreeNode(false, 0, "LP Offer ISK Price", false, false) { Cost = totalIskCost });
                        copyNode.Cost = totalIskCost + reqItemsNode.Cost.GetValueOrDefault(); // All LP merchandise is BPOs?
                        copyNode.Children.Add(new IndustryCalcTreeNode(false, 0, "LP Points", false, false) { BaseDecimal = (decimal)lpOffer.LpCost * (decimal)quantity });
                        // Seeded with the total LP cost; it is turned into profit per LP after
                        // profits are known.
                        lpProfitNode = new IndustryCalcTreeNode(false, 0, "Profit/LP", false, false) { BaseDecimal = (decimal)lpOffer.LpCost * (decimal)quantity };
                        copyNode.Children.Add(lpProfitNode);
                        newNode.Cost = newNode.Cost + copyNode.Cost;
                    }
                }
            }

            // Totals
            var salesTax = this.ViewModel.Sales;
            // A negative Sales value selects selling into buy orders at its magnitude. A positive
            // value selects selling with sell orders.
            var saleStatusModifier = salesTax < 0 ? TaxService.GetSellingToBuyOrderFactor(this.CurrentCharacterId, -salesTax) : TaxService.GetSellingWithSellOrderFactor(this.CurrentCharacterId, salesTax);
            newNode.Profits = (newNode.SellValue * saleStatusModifier) - newNode.Cost - newNode.Shipping;
            newNode.Roi = newNode.Profits / (newNode.Cost + newNode.Shipping);
            // Duration must be set here; it holds at least the summed job time.
            newNode.IskHour = (newNode.Profits / (newNode.Duration!.Value.TotalHours));
            newNode.IskM3 = newNode.Profits / newNode.PackagedVolume;

            newNode.CostPerRun = newNode.Cost / newNode.Runs;
            newNode.CostPerItem = newNode.Cost / newNode.Quantity;
            newNode.RevenuePerRun = newNode.SellValue / newNode.Runs;
            newNode.RevenuePerItem = newNode.SellValue / newNode.Quantity;
            newNode.ProfitPerRun = newNode.Profits / newNode.Runs;
            newNode.ProfitPerItem = newNode.Profits / newNode.Quantity;
            newNode.MakeLeastReady(jobsNode.ReadyState);

            newNode.Margin = newNode.Profits / newNode.SellValue;
            // Zero shipping is shown as empty only after every figure that uses it has been
            // computed.
            if (newNode.Shipping == 0)
            {
                newNode.Shipping = null;
            }

            if (lpProfitNode != null)
            {
                // Profit is truncated to an integer and divided by the LP total as an integer; for
                // example, 1,000,000 profit over 2,500 LP gives 400. An LP total of 0 gives null.
                lpProfitNode.BaseDecimal = lpProfitNode.BaseDecimal == 0 ? null : (decimal?)(int)(newNode.Profits.GetValueOrDefault() / (int)lpProfitNode.BaseDecimal!.Value);
                newNode.ProfitPerLP = (double?)lpProfitNode.BaseDecimal;
            }

            return newNode;
        }
    }
}
