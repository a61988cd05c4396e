/*
 * Turns the checked nodes of an industry calculation tree into the jobs and materials of a
 * production project. CollectRegularJobClusters walks the checked trees and groups manufacturing
 * and reaction build nodes under a cluster key. CollectScienceJobs does the same for invention,
 * copy and research nodes beneath a list of job nodes. AggregateJobs takes either cluster
 * dictionary and merges each cluster into single nodes, rebuilt through CreateJobNode or
 * CreateCopyJob. CollectProjectTasks expands that list into numbered ProductionJob entries with
 * per-job materials. The remaining members read or edit the static black and white lists of
 * products for system cost indices.
 */
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Cache;
using GalraTec.Core.UI.Navigation;

namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
	internal partial class IndustryCalcPresenter : PresenterBase
	{
		/// <summary>
		/// Returns one node per cluster where merging applies. Clusters of a single node and all
		/// root nodes pass through unchanged. Manufacturing and reaction candidates are summed into
		/// one new build node, copy candidates are bundled by runs, ME and TE, and invention or
		/// research candidates are passed through one by one.
		/// </summary>
		private List<IndustryCalcTreeNode> AggregateJobs(Dictionary<long, List<IndustryCalcTreeNode>> jobClusters)
		{
			// Type ids of the checked nodes; a rebuilt node is flagged as root when its type is
			// among them.
			var rootIds = ViewModel.Checked.Select(x => x.TypeId).ToHashSet();

			var jobNodes = new List<IndustryCalcTreeNode>();
			foreach (var jobCluster in jobClusters)
			{
				if (jobCluster.Value.Count == 1)
				{
					jobNodes.Add(jobCluster.Value[0]); // no aggregation necessary
					continue;
				}

				var roots = jobCluster.Value.FindAll(x => x.IsRoot);
				jobNodes.AddRange(roots);

				// Only non-root nodes are merged, so a cluster made up only of roots adds nothing
				// more.
				var candidates = jobCluster.Value.Except(roots).ToList();
				if (candidates.Count == 0)
					continue;

				// The low 24 bits of the cluster key hold the type id; the upper bits carry other
				// parts of the key and are dropped here.
				var typeId = (int)(jobCluster.Key & 0x000000_FFFFFFL);

				// The first candidate's first child is its job node, and its name decides the
				// activity for the whole cluster; an unlisted name throws
				// SwitchExpressionException, since there is no default arm.
				var activityType = candidates[0].Children[0].Name switch
				{
					"Manufacture Job" => IndustryActivityType.Manufacturing,
					"Reaction Job" => IndustryActivityType.Reaction,
					"Invention Job" => IndustryActivityType.Invention,
					"Copy Job" => IndustryActivityType.Copying,
					"Research ME Job" => IndustryActivityType.ResearchME,
					"Research TE Job" => IndustryActivityType.ResearchTE
				};

				// try to find a decryptor node
				var metaOutTypeId = 0;
				if (activityType == IndustryActivityType.Invention)
				{
					var decNode = candidates[0].Children[0].Children.Find(x => x.IsRelic);
					if (decNode != null)
						metaOutTypeId = decNode.TypeId;
				}

				// Manufacturing and reactions are looked up by product type, invention by the
				// relic found above or else by the invention lookup, and copying and research by
				// the type id itself; a missing key throws KeyNotFoundException from the
				// dictionary indexer.
				var industryModel = activityType switch
				{
					IndustryActivityType.Manufacturing => _productLookup[typeId],
					IndustryActivityType.Reaction => _productLookup[typeId],
					IndustryActivityType.Invention => metaOutTypeId > 0 ? _industryModels[metaOutTypeId] : _inventionLookup[typeId],
					IndustryActivityType.Copying => _industryModels[typeId],
					IndustryActivityType.ResearchME => _industryModels[typeId],
					IndustryActivityType.ResearchTE => _industryModels[typeId]
				};

				var activityModel = activityType switch
				{
					IndustryActivityType.Manufacturing => industryModel.Manufacture,
					IndustryActivityType.Copying => industryModel.Copy,
					IndustryActivityType.Invention => industryModel.Invention,
					IndustryActivityType.Reaction => industryModel.Reaction,
					IndustryActivityType.ResearchTE => industryModel.ResearchTE,
					IndustryActivityType.ResearchME => industryModel.ResearchME
				};

				// The tax or index for the job: manufacturing and reactions use the cost index of
				// the first product's group, the other activities use the profile's fixed
				// per-activity index.
				var assemblyCost = activityType switch
				{
					IndustryActivityType.Manufacturing => _activeProfile.GetCostIndex(activityModel.Products[0].GroupId).TaxManufacturing,
					IndustryActivityType.Copying => _activeProfile.GetCopyIndex(),
					IndustryActivityType.Invention => _activeProfile.GetInventionIndex(),
					IndustryActivityType.Reaction => _activeProfile.GetCostIndex(activityModel.Products[0].GroupId).TaxReaction,
					IndustryActivityType.ResearchTE => _activeProfile.GetResearchTeIndex(),
					IndustryActivityType.ResearchME => _activeProfile.GetResearchMeIndex()
				};

				if (activityType is IndustryActivityType.Manufacturing or IndustryActivityType.Reaction)
				{
					var node = candidates[0];

					// Take and Build Delta nodes wrap the real build node as their first child, so
					// the given blueprints are read from there.
					var bp = node.Kind switch
					{
						"Take" => node.Children[0].GivenBlueprint,
						"Build Delta" => node.Children[0].GivenBlueprint,
						_ => node.GivenBlueprint
					};

					var bp2 = node.Kind switch
					{
						"Take" => node.Children[0].GivenInventionBlueprint,
						"Build Delta" => node.Children[0].GivenInventionBlueprint,
						_ => node.GivenInventionBlueprint
					};

					// Example: candidate quantities 3.4 and 2.2 add up to 5.6, which is raised to
					// 6 below.
					var totalQuantity = 0.0;
					foreach (var candidate in candidates)
						totalQuantity += candidate.Quantity.GetValueOrDefault();

					// With zero digits, ToPositiveInfinity rounds any fraction up, so this acts as
					// a ceiling.
					totalQuantity = Math.Round(totalQuantity, 0, MidpointRounding.ToPositiveInfinity);
					var quantity = (int)totalQuantity;
					double batches = activityModel.Products[0].Quantity;
					// Runs are the units needed divided by units per run, rounded up: 6 units at
					// 10 per run gives 0.6, so 1 run.
					var runs = (int)Math.Round(quantity / batches, 0, MidpointRounding.ToPositiveInfinity);

					var parent = new IndustryCalcTreeNode(node, true)
					{
						Quantity = quantity,
						Name = activityModel.Products[0].TypeName,
						Kind = "Build",
						Children = new List<IndustryCalcTreeNode>(),
						IsRoot = rootIds.Contains(node.TypeId)
					};

					// For meta groups in the inventions set, the blueprint counts as held when its
					// type is in the invention BPO lookup; otherwise it counts when the industry
					// model has a market group.
					var hasBp = inventions.Contains(node.MetaGroup.GetValueOrDefault())
						? _inventionHasBpoLookup.Contains(bp.TypeId)
						: industryModel.MarketGroupId != null;

					parent = CreateJobNode(
						parent,
						assemblyCost,
						runs,
						bp,
						hasBp,
						activityModel,
						activityType == IndustryActivityType.Reaction,
						bp2
					);

					// When the node returned by CreateJobNode yields more than the rounded demand,
					// for example 10 units from a full run against 6 needed, a Take node for just
					// the demand is placed in front of it.
					if (parent.Quantity > totalQuantity)
					{
						parent = InsertTakeNode((int)totalQuantity, parent);
					}

					jobNodes.Add(parent);
				}
				else if (activityType == IndustryActivityType.Copying)
				// bundle BPCs into a single node
				{
					// Sums quantity per key of runs, ME and TE, so copies with equal settings
					// become one job; for example 1.5 and 0.7 under "10:2:4" give 2.2, rounded up
					// to 3.
					Dictionary<string, double> quantityLookup = new();
					foreach (var candidate in candidates)
					{
						var key = $"{candidate.Runs}:{candidate.ME}:{candidate.TE}";
						if (!quantityLookup.ContainsKey(key))
							quantityLookup[key] = 0;

						var quantity = candidate.Quantity.GetValueOrDefault();

						var value = quantityLookup[key];
						value += (double)quantity;
						quantityLookup[key] = value;
					}

					foreach (var quantity in quantityLookup)
					{
						var totalQuantity = Math.Round(quantity.Value, 0, MidpointRounding.ToPositiveInfinity);

						// The key is split back into runs, ME and TE in the order it was built
						// above.
						var parts = quantity.Key.Split(':');
						var blueprint = new BlueprintModel
						{
							TypeId = typeId,
							TypeName = industryModel.BlueprintName,
							Runs = -1,
							MaterialEfficiency = sbyte.Parse(parts[1]),
							TimeEfficiency = sbyte.Parse(parts[2])
						};

						var runCount = int.Parse(parts[0]);

						var copyNode = CreateCopyJob(industryModel, blueprint, runCount, totalQuantity);
						jobNodes.Add(copyNode);
					}
				}
				else
				{
					foreach (var candidate in candidates)
						jobNodes.Add(candidate);
				}
			}

			return jobNodes;
		}

		/// <summary>
		/// Adds to project.Jobs one ProductionJob per job count of each build-like node, numbered
		/// from 0 in list order, and fills each job's materials. Nodes of other kinds are skipped.
		/// The method expects a build node whose first child is the job node, which has a blueprint
		/// child and the nullable values it dereferences with the null-forgiving operator.
		/// </summary>
		private void CollectProjectTasks(List<IndustryCalcTreeNode> jobNodes, ProductionProject project)
		{
			// create all jobs and collect materials
			var jobId = 0;
			foreach (var indexedNode in jobNodes)
			{
				if (indexedNode.Kind is not ("Build" or "Take" or "Build Delta" or "Make" or "Research"))
					continue;

				// For Take and Build Delta the build node sits one level down; for other kinds the
				// node is the build node itself.
				var buildNode = indexedNode.Kind switch
				{
					"Take" => indexedNode.Children[0],
					"Build Delta" => indexedNode.Children[0],
					_ => indexedNode
				};

				var jobNode = buildNode.Children[0];
				var blueprintNode = jobNode.Children.Find(child => child.IsBlueprint);

				var activityType = jobNode.Name switch
				{
					"Manufacture Job" => IndustryActivityType.Manufacturing,
					"Reaction Job" => IndustryActivityType.Reaction,
					"Invention Job" => IndustryActivityType.Invention,
					"Copy Job" => IndustryActivityType.Copying,
					"Research ME Job" => IndustryActivityType.ResearchME,
					"Research TE Job" => IndustryActivityType.ResearchTE
				};

				// Whole units produced; the fractional part is dropped.
				var quantity = (int)Math.Floor(buildNode.Quantity!.Value);

				// Cost is scaled to the whole units, for example cost 250 over 12.5 units becomes
				// 20 × 12 = 240; research instead takes the job node's cost as is.
				var unitPrice = activityType switch
				{
					IndustryActivityType.Manufacturing => buildNode.Cost.GetValueOrDefault() / buildNode.Quantity!.Value * quantity, // manufacturing
					IndustryActivityType.Reaction => buildNode.Cost.GetValueOrDefault() / buildNode.Quantity!.Value * quantity, // reaction
					IndustryActivityType.Invention => buildNode.Cost.GetValueOrDefault() / buildNode.Quantity!.Value * quantity, // invention
					IndustryActivityType.Copying => buildNode.Cost.GetValueOrDefault() / buildNode.Quantity!.Value * quantity, // copying
					IndustryActivityType.ResearchME => jobNode.Cost!.Value, // research me is per job not per run
					IndustryActivityType.ResearchTE => jobNode.Cost!.Value // research te is per job not per run
				};

				var systemId = 0;
				long facilityId = 0;
				// Manufacturing and reactions pick system and facility from the item's group, the
				// other activities from the profile's setting for their job type.
				switch (activityType)
				{
					case IndustryActivityType.Manufacturing:
					case IndustryActivityType.Reaction:
						var itemType = AppState.Get.DB.GetItemType(buildNode.TypeId);
						systemId = _activeProfile.GetSystemId(itemType.GroupId);
						facilityId = _activeProfile.GetFacilityId(itemType.GroupId);
						break;
					case IndustryActivityType.Copying:
						systemId = _activeProfile.GetSystemId(JobTypeEnum.Copy);
						facilityId = _activeProfile.GetFacilityId(JobTypeEnum.Copy);
						break;
					case IndustryActivityType.Invention:
						systemId = _activeProfile.GetSystemId(JobTypeEnum.Invent);
						facilityId = _activeProfile.GetFacilityId(JobTypeEnum.Invent);
						break;
					case IndustryActivityType.ResearchME:
						systemId = _activeProfile.GetSystemId(JobTypeEnum.ResearchME);
						facilityId = _activeProfile.GetFacilityId(JobTypeEnum.ResearchME);
						break;
					case IndustryActivityType.ResearchTE:
						systemId = _activeProfile.GetSystemId(JobTypeEnum.ResearchTE);
						facilityId = _activeProfile.GetFacilityId(JobTypeEnum.ResearchTE);
						break;
				}

				// Number of jobs, the job node's quantity rounded up.
				var jobCount = (int)Math.Ceiling(jobNode.Quantity!.Value);
				// Excess is what the build makes beyond what the indexed node takes, for example
				// 10 built and 6 taken gives 4; when the indexed node is the build node itself
				// this is 0 and stored as null.
				int? excess = (int)Math.Floor(buildNode.Quantity!.Value - indexedNode.Quantity!.Value);
				excess = excess == 0 ? null : excess;

				// invention job outputs are bundled together, others are not
				var outputQuantity = activityType == IndustryActivityType.Invention ? quantity : quantity / jobCount;

				// create one job per batch
				for (var i = 0; i < jobCount; i++)
				{
					// Each job covers one batch, and its cost estimate is the scaled cost divided
					// evenly across the job count.
					var job = new ProductionJob
					{
						JobId = jobId++,
						OutputTypeId = buildNode.TypeId,
						OutputQuantity = outputQuantity,
						OutputExcess = excess,

						JobQuantity = 1,
						JobRuns = (int)Math.Ceiling(jobNode.Runs!.Value),
						BlueprintId = blueprintNode!.TypeId,
						BlueprintRuns = blueprintNode.Runs!.Value == double.PositiveInfinity
							? -1
							: (int)Math.Ceiling(blueprintNode.Runs.Value),
						BlueprintME = (sbyte)blueprintNode.ME!.Value,
						BlueprintTE = (sbyte)blueprintNode.TE!.Value,

						ActivityId = activityType,
						SystemId = systemId,
						FacilityId = facilityId,
						EstimatedDuration = (int)jobNode.Duration!.Value.TotalSeconds,
						EstimatedCost = unitPrice / jobCount
					};

					// Jobs are keyed by the running id, which keeps counting across all nodes in
					// the list.
					project.Jobs.Add(job.JobId, job);

					switch (activityType)
					{
						case IndustryActivityType.Manufacturing:
						case IndustryActivityType.Reaction:
						{
							var materialsNode = jobNode.Children.Find(child => child.Name == "Required Materials");
							foreach (var materialNode in materialsNode!.Children)
							{
								// Material quantities are rounded up in total and then
								// integer-divided by the job count, for example 100 over 3 jobs
								// gives 33 per job; the cost is scaled to the rounded total before
								// it is split.
								var quantityRequired = (long)Math.Ceiling(materialNode.Quantity!.Value);
								var material = new ProductionTaskMaterial
								{
									MaterialId = materialNode.TypeId,
									Quantity = (int)(quantityRequired / jobCount),
									EstCost = materialNode.Cost.GetValueOrDefault() / materialNode.Quantity.Value * quantityRequired / jobCount
								};

								job.Materials.Add(material);
							}
							break;
						}

						case IndustryActivityType.Invention:
						{
							// invention also needs to consume the decryptor
							var decryptorNode = jobNode.Children.Find(child => child.Name.Contains("Decryptor"));
							if (decryptorNode != null)
							{
								// The decryptor is found by name containing "Decryptor" and is
								// optional; the datacores node below must exist, or the loop
								// dereferences null.
								var quantityRequired = (int)Math.Ceiling(decryptorNode.Quantity!.Value);
								var material = new ProductionTaskMaterial
								{
									MaterialId = decryptorNode.TypeId,
									Quantity = quantityRequired / jobCount,
									EstCost = decryptorNode.Cost.GetValueOrDefault() / decryptorNode.Quantity!.Value * quantityRequired / jobCount
								};
								job.Materials.Add(material);
							}

							// invention also needs to consume datacores
							var datacoreNode = jobNode.Children.Find(child => child.Name == "Required Datacores");
							foreach (var materialNode in datacoreNode!.Children)
							{
								var quantityRequired = (int)Math.Ceiling(materialNode.Quantity!.Value);
								var material = new ProductionTaskMaterial
								{
									MaterialId = materialNode.TypeId,
									Quantity = quantityRequired / jobCount,
									EstCost = materialNode.Cost.GetValueOrDefault() / materialNode.Quantity.Value * quantityRequired / jobCount
								};

								job.Materials.Add(material);
							}

							// both invention and copy output BP
							job.OutputRuns = (int)Math.Round(buildNode.Runs!.Value, 0, MidpointRounding.ToPositiveInfinity);
							job.OutputME = (sbyte)buildNode.ME!.Value;
							job.OutputTE = (sbyte)buildNode.TE!.Value;
							break;
						}

						// science and copying
						case IndustryActivityType.ResearchTE:
						case IndustryActivityType.ResearchME:
						case IndustryActivityType.Copying:
						{
							// As with the input blueprint, infinite runs on the output mean an
							// original and are stored as -1.
							job.OutputRuns = buildNode.Runs!.Value == double.PositiveInfinity
								? -1
								: (int)Math.Floor(buildNode.Runs.Value);
							job.OutputME = (sbyte)buildNode.ME!.Value;
							job.OutputTE = (sbyte)buildNode.TE!.Value;

							var materialsNode = jobNode.Children.Find(child => child.Name == "Required Materials");
							// Copy and research jobs may have no materials node at all, so this
							// one is checked before use.
							if (materialsNode != null)
								foreach (var materialNode in materialsNode.Children)
								{
									var quantityRequired = (long)Math.Ceiling(materialNode.Quantity!.Value);
									var material = new ProductionTaskMaterial
									{
										MaterialId = materialNode.TypeId,
										Quantity = (int)(quantityRequired / jobCount),
										EstCost = materialNode.Cost.GetValueOrDefault() / materialNode.Quantity.Value * quantityRequired /
										          jobCount
									};

									job.Materials.Add(material);
								}

							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gathers science jobs found beneath each given node into clusters keyed by type, runs, ME
		/// and TE.
		/// </summary>
		private Dictionary<long, List<IndustryCalcTreeNode>> CollectScienceJobs(List<IndustryCalcTreeNode> regularJobs)
		{
			Dictionary<long, List<IndustryCalcTreeNode>> scienceJobClusters = new();

			foreach (var node in regularJobs)
				CollectScienceJobs(node, scienceJobClusters);

			return scienceJobClusters;
		}

		/// <summary>
		/// Recursive walk that records Make and Research nodes and then goes down into the
		/// children. bailOnBuildJob limits the descent to one level of build nodes: the first build
		/// node reached sets it, and the walk stops at the next nested one.
		/// </summary>
		private static void CollectScienceJobs(IndustryCalcTreeNode node,
			Dictionary<long, List<IndustryCalcTreeNode>> scienceJobs, bool bailOnBuildJob = false)
		{
			if (node is { Kind: "Make" or "Research" })
			{
				var buildNode = node.Kind switch
				{
					"Take" => node.Children[0],
					"Build Delta" => node.Children[0],
					_ => node
				};

				if (node.Kind == "Make")
				{
					// A Make node without children has not loaded its job node yet and is left
					// out.
					if (!buildNode.HasChildren) // job node missing due to lazy-loading
						return;
				}

				var jobNode = buildNode.Children[0];

				// Only science job names are accepted; any other name throws, so manufacturing
				// nodes must not reach this point as Make or Research.
				var activityType = jobNode.Name switch
				{
					"Invention Job" => IndustryActivityType.Invention,
					"Copy Job" => IndustryActivityType.Copying,
					"Research ME Job" => IndustryActivityType.ResearchME,
					"Research TE Job" => IndustryActivityType.ResearchTE,
					_ => throw new InvalidOperationException("Not a science job '" + jobNode.Name + "'")
				};

				// The key packs the type id into the low 24 bits and the run count shifted into
				// the upper 32 bits, with -1 for infinite runs, which sets every upper bit.
				var jobCluster = buildNode.TypeId & 0x000000_FFFFFFL;
				var runs = buildNode.Runs!.Value == double.PositiveInfinity ? -1 : (int)buildNode.Runs!.Value;

				jobCluster |= (long)runs << 32;

				var me = (byte)buildNode.ME!.Value;

				jobCluster ^= (long)me << 24;

				var te = (byte)buildNode.TE!.Value;

				jobCluster ^= (long)te << 24;

				if (!scienceJobs.TryGetValue(jobCluster, out List<IndustryCalcTreeNode>? value))
				{
					value = new List<IndustryCalcTreeNode>();
					scienceJobs.Add(jobCluster, value);
				}

				// The first node of a key is always kept; later nodes are added only for invention
				// and copying, so a research cluster holds at most one node.
				if (value.Count == 0)
				{
					value.Add(buildNode);
				}
				else
				{
					// for research jobs we need to guard against creating a job node for each and every run
					// there should only be 1 job node per BP type
					if (activityType != IndustryActivityType.ResearchME && activityType != IndustryActivityType.ResearchTE)
						value.Add(buildNode);
				}
			}

			if (!node.HasChildren) // if we don't have any children then there's nothing to do
				return;

			if (node.Kind is "Buy" or "Available" or "Have") // we're not continuing into these trees
				return;

			// Take and then Build Delta wrappers are stepped through, so the build-level check
			// below sees the inner node.
			if (node.Kind == "Take")
				node = node.Children[0];

			if (node.Kind == "Build Delta")
				node = node.Children[0];

			if (node.Kind is "Build" or "Take" or "Build Delta") // don't look into nested builds
				if (bailOnBuildJob)
					return;
				else
					bailOnBuildJob = true;

			foreach (var child in node.Children!)
				CollectScienceJobs(child, scienceJobs, bailOnBuildJob);
		}

		/// <summary>
		/// Clusters the manufacturing and reaction build nodes found in every checked tree of the
		/// view model.
		/// </summary>
		private Dictionary<long, List<IndustryCalcTreeNode>> CollectRegularJobClusters()
		{
			Dictionary<long, List<IndustryCalcTreeNode>> jobClusters = new();

			foreach (var node in ViewModel.Checked)
				CollectRegularJobClusters(node, jobClusters);

			return jobClusters;
		}

		/// <summary>
		/// Recursive walk over one tree. For Make and Research nodes it jumps to the job's
		/// materials node and goes on from there. For build nodes it records the unwrapped build
		/// node under IndustryUtils.GetClusterKey of the outer node, so matching jobs from
		/// different branches land in one list.
		/// </summary>
		private static void CollectRegularJobClusters(IndustryCalcTreeNode node,
			Dictionary<long, List<IndustryCalcTreeNode>> jobClusters)
		{
			if (node.Kind is "Make" or "Research")
			{
				if (node.Kind == "Make" && !node.HasChildren) // job node missing due to lazy-loading
				{
					return;
				}

				node = node.Children[0]; // move from build node to job node

				// Picks the first child named with "Required", such as required materials or
				// datacores, case-insensitively.
				var jobMaterialsNode = node.Children.Find(x =>
					x.Name.StartsWith("Required", StringComparison.InvariantCultureIgnoreCase));
				if (jobMaterialsNode == null) // reactions have build nodes without jobs or materials
					return;

				node = jobMaterialsNode; // move from job node to materials node
			}
			else if (node is { Kind: "Build" or "Take" or "Build Delta" })
			{
				var buildNode = node.Kind switch
				{
					"Take" => node.Children[0],
					"Build Delta" => node.Children[0],
					_ => node
				};

				if (node.Kind == "Make")
				{
					if (!buildNode.HasChildren) // job node missing due to lazy-loading
						return;
				}

				var jobNode = buildNode.Children[0];

				// Build nodes reached in this walk must hold manufacturing or reaction jobs;
				// anything else throws.
				if (jobNode.Name is not ("Manufacture Job" or "Reaction Job"))
					throw new InvalidOperationException("Not a manufacturing or reeaction job '" + jobNode.Name + "'");

				var key = IndustryUtils.GetClusterKey(node);
				if (!jobClusters.TryGetValue(key, out var value))
				{
					jobClusters.Add(key, new List<IndustryCalcTreeNode>());
					value = jobClusters[key];
				}

				value.Add(buildNode);
			}

			if (!node.HasChildren)
				return;

			// Bought, available and held items are leaves for job purposes, so their subtrees are
			// not searched.
			if (node.Kind is "Buy" or "Available" or "Have") // we're not continuing into these trees
				return;

			if (node.Kind == "Take")
				node = node.Children[0];

			if (node.Kind == "Build Delta")
				node = node.Children[0];

			// Unlike the science walk, there is no depth limit, so nested builds at every level
			// are clustered.
			foreach (var child in node.Children!)
				CollectRegularJobClusters(child, jobClusters);
		}

		/// <summary>
		/// True when the type is a known product in the product lookup; the out value reports
		/// whether it is already on the blacklist.
		/// </summary>
		internal bool CanBlacklist(int typeId, out bool alreadyBlacklisted)
		{
			alreadyBlacklisted = s_blacklistedProducts.Contains(typeId);
			return _productLookup.ContainsKey(typeId);
		}

		internal bool CanWhitelist(int typeId, out bool alreadyWhitelisted)
		{
			alreadyWhitelisted = s_whitelistedProducts.Contains(typeId);
			return _productLookup.ContainsKey(typeId);
		}

		/// <summary>
		/// Awaiting a short delay with ConfigureAwait(false) returns control to the caller first,
		/// and the tag cache update then runs as a continuation without the caller's
		/// synchronization context; the three methods below follow the same pattern.
		/// </summary>
		internal static async Task AddToBlacklist(int typeId)
		{
			await Task.Delay(1).ConfigureAwait(false);
			s_tagCache.AddToList(ItemTypeTags.SystemCostIndexBlacklisted, typeId);
		}

		internal static async Task RemoveFromBlacklist(int typeId)
		{
			await Task.Delay(1).ConfigureAwait(false);
			s_tagCache.RemoveFromList(ItemTypeTags.SystemCostIndexBlacklisted, typeId);
		}

		internal static async Task AddToWhitelist(int typeId)
		{
			await Task.Delay(1).ConfigureAwait(false);
			s_tagCache.AddToList(ItemTypeTags.SystemCostIndexWhitelisted, typeId);
		}

		internal static async Task RemoveFromWhitelist(int typeId)
		{
			await Task.Delay(1).ConfigureAwait(false);
			s_tagCache.RemoveFromList(ItemTypeTags.SystemCostIndexWhitelisted, typeId);
		}

		private class Material
		{
			public int TypeId;
			public string Name;
			public long Quantity;
		}
	}
}
