/*
 * Rebuilds the skills view model for the current character from locally stored data. Each refresh
 * clears the shared SkillsViewModel and reads skillpoints, owned skills and attributes. It then
 * groups every published skill of the skill category into one SkillTreeNode per group, with skill
 * leaves, and adds up totals and ratios. Finally it turns the queue into SkillQueueNode rows and
 * records sync times. Character selection, filter changes and UpdateSkills all end in the same
 * refresh, and UpdateSkills first waits for both server updates to finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Skills;

/// <summary>
/// Keeps one SkillsViewModel for its whole life and rewrites its fields on every refresh, so
/// anything bound to it sees the fields go null and then fill in again.
/// </summary>
internal class SkillsPresenter : PresenterBase
{
	private const int SKILL_CATEGORY = 16;
	private const short ATTR_SKILL_TIME = 275;
	private const short ATTR_PRIMARY_ATTRIBUTE = 180;
	private const short ATTR_SECONDARY_ATTRIBUTE = 181;
	/// <summary>
	/// Loaded on the first refresh that finds skillpoints and never reset, so later refreshes for
	/// any character reuse the same set of skill types.
	/// </summary>
	private Dictionary<int, ItemTypeModel> _skillTypes;

	internal SkillsViewModel SkillsViewModel { get; } = new SkillsViewModel();

	public SkillsPresenter(WorkspaceSelectorBase workspace) : base(workspace)
	{
	}

	internal override Task CharacterSelected(CharacterItem characterItem) 
		=> RefreshSkillsViewModel(CurrentCharacterId);

	private async Task RefreshSkillsViewModel(int characterId)
	{
		// Awaiting a one-millisecond delay with ConfigureAwait(false) makes the method yield at
		// once, so the caller gets its Task back before any data is read, and the rest runs
		// without the caller's synchronization context.
		await Task.Delay(1).ConfigureAwait(false);
		BusinessLogic bsns = AppState.Get.Business;

		SkillsViewModel model = SkillsViewModel;
		// These placeholders and nulls show while the refresh runs; if no skillpoints are stored,
		// they stay null and only the final messages and sync times are set.
		model.EmptyListMessage = "loading skills...";
		model.EmptyQueueMessage = "loading skill queue...";
		model.Skills = null;
		model.SkillQueue = null;
		model.TotalSkillpoints = null;
		model.UnassignedSkillpoints = null;
		model.AssignedSkillpoints = null;
		model.MaxSkillpoints = null;
		model.TrainingProgress = null;
		model.MaxLevels = null;
		model.LevelsTrained = null;
		model.LevelProgress = null;
		model.MaxSkills = null;
		model.SkillsOwned = null;
		model.SkillsProgress = null;
		model.QueueSize = null;
		model.QueueLength = null;
		model.QueueSpeed = null;

		SkillpointsModel skillpoints = bsns.GetCharacterSkillpoints(characterId);
		if (skillpoints != null)
		{
			model.AssignedSkillpoints = skillpoints.TotalSkillpoints;
			model.UnassignedSkillpoints = skillpoints.UnassignedSkillpoints;
			// The total adds unassigned points to the assigned ones; for example, 5,000,000
			// assigned and 200,000 unassigned give 5,200,000.
			model.TotalSkillpoints = skillpoints.TotalSkillpoints + skillpoints.UnassignedSkillpoints;

			Dictionary<int, SkillModel> characterSkills = bsns.GetCharacterSkills(characterId);
			CharacterAttributesModel attributes = AppState.Get.DB.GetCharacterAttributes(characterId);

			_skillTypes ??= bsns.GetCategoryTypes((TypeCategoriesEnum)SKILL_CATEGORY);

			Dictionary<int, SkillTreeNode> skillTree = new();
			float allSkillpoints = 0;
			float allLevels     = 0;
			float allSkills     = 0;
			int trainedLevels   = 0;
			int ownedSkills     = 0;
			foreach (ItemTypeModel skillType in _skillTypes.Values)
			{
				// Unpublished types are skipped before any counting, so they appear in no total,
				// group or ratio.
				if (!skillType.Published)
				{
					continue;
				}

				int  dummySkillTypeId    = skillType.TypeId;
				int  dummySkillTime      = (int) skillType.DogmaAttributes[(DogmaAttributesEnum) ATTR_SKILL_TIME]!;
				DogmaAttributesEnum leftAttribute = (DogmaAttributesEnum) (short) skillType.DogmaAttributes[(DogmaAttributesEnum) ATTR_PRIMARY_ATTRIBUTE]!;
				// The primary attribute is shown at full value and the secondary at half, and a
				// missing attributes record counts as 0. For example, Perception 20 and Willpower
				// 20 read "Perception (20)" and "WillPower (10)". A switch expression with no
				// default arm throws SwitchExpressionException for any value outside these five.
				byte leftAttributeValue = leftAttribute switch
				                          {
					                          DogmaAttributesEnum.WillPower    => attributes?.Willpower    ?? 0,
					                          DogmaAttributesEnum.Perception   => attributes?.Perception   ?? 0,
					                          DogmaAttributesEnum.Intelligence => attributes?.Intelligence ?? 0,
					                          DogmaAttributesEnum.Memory       => attributes?.Memory       ?? 0,
					                          DogmaAttributesEnum.Charisma     => attributes?.Charisma     ?? 0,
				                          };
				DogmaAttributesEnum rightAttribute = (DogmaAttributesEnum) (short) skillType.DogmaAttributes[(DogmaAttributesEnum) ATTR_SECONDARY_ATTRIBUTE]!;
				double rightAttributeValue = rightAttribute switch
				                             {
					                             DogmaAttributesEnum.WillPower    => (attributes?.Willpower    ?? 0) / 2d,
					                             DogmaAttributesEnum.Perception   => (attributes?.Perception   ?? 0) / 2d,
					                             DogmaAttributesEnum.Intelligence => (attributes?.Intelligence ?? 0) / 2d,
					                             DogmaAttributesEnum.Memory       => (attributes?.Memory       ?? 0) / 2d,
					                             DogmaAttributesEnum.Charisma     => (attributes?.Charisma     ?? 0) / 2d,
				                             };

				// Every skill gets five levels, and TotalSP scales the skill-time attribute by
				// 256000; a time of 3 gives 768,000.
				SkillTreeNode skill = new SkillTreeNode
				{
					TypeId      = dummySkillTypeId,
					Name        = skillType.Name, 
					TotalLevels = 5,
					TotalSP     = 256000 * dummySkillTime, 
					Primary     = $"{leftAttribute} ({leftAttributeValue})",
					Secondary   = $"{rightAttribute} ({rightAttributeValue})",
				};
				allSkillpoints += skill.TotalSP;
				allLevels      += skill.TotalLevels;
				allSkills++;

				// training
				if (characterSkills.TryGetValue(dummySkillTypeId, out SkillModel cs))
				{
					// Only owned skills get Active, Level and Skillpoints; on the others these
					// stay null, so their Trained text is null.
					skill.Active    =  cs.ActiveLevel;
					skill.Level     =  cs.TrainedLevel;
					skill.Skillpoints =  cs.Skillpoints;
					trainedLevels   += cs.TrainedLevel;
					ownedSkills++;
				}
				// category
				if (!skillTree.TryGetValue(skillType.GroupId, out SkillTreeNode category))
				{
					// A group node is created the first time one of its published skills turns up.
					// The branch constructor gives it an empty Children list, so its Trained text
					// shows "level / total".
					GroupModel categoryModel = bsns.LookupGroupModel(skillType.GroupId);
					category = new SkillTreeNode(true)
					{
						TypeId = categoryModel.GroupId,
						Name   = categoryModel.Name,
						Icon   = GetSkillGroupImage(categoryModel.GroupId),
					};
					// every group is kept while building, so its counters cover all its skills
					skillTree.Add(categoryModel.GroupId, category);
				}
				
				// do not add unknown skills when filter by known
				if (cs != null || model.SkillFilter == SkillFilterOption.All)
				{
					category.Children.Add(skill);
				}
				// add empty counters if not already present
				category.Level          ??= 0;
				category.Skillpoints    ??= 0;
				// Group sums include filtered-out skills too; for example, levels 3 and 0 over two
				// skills give Level 3 and TotalLevels 10.
				category.Level          += skill.Level ?? 0;
				category.TotalLevels    += skill.TotalLevels;
				category.Skillpoints    += skill.Skillpoints ?? 0;
				category.TotalSP        += skill.TotalSP;
			}

			// The maximums and ratios cover every published skill, whatever the filter. With no
			// published skills, these float divisions yield NaN or Infinity instead of throwing.
			// Groups left empty by the known-skills filter are not shown.
			model.Skills                = [.. skillTree.Values.Where(category => category.Children.Count > 0)];
			model.MaxSkillpoints          = (long)allSkillpoints;
			// Only assigned points count toward progress; 5,000,000 out of 50,000,000 gives 0.1.
			model.TrainingProgress        = model.AssignedSkillpoints / (float)allSkillpoints;
			model.MaxLevels               = (int) allLevels;
			model.LevelsTrained           = trainedLevels;
			// Dividing an int by a float gives a float ratio, so 120 of 400 levels gives 0.3
			// instead of 0.
			model.LevelProgress           = trainedLevels / allLevels;
			model.MaxSkills               = (int) allSkills;
			model.SkillsOwned             = ownedSkills;
			model.SkillsProgress          = ownedSkills / allSkills;

			// Each queued skill is looked up with the dictionary indexer in both the type cache
			// and the owned skills, so a skill missing from either throws KeyNotFoundException.
			List<SkillQueueItemModel> skillQueue = bsns.GetCharacterSkillQueue(characterId);
			List<SkillQueueNode> queue = [];
			// The start and finish are seeded with opposite extremes and only narrowed by dated
			// items. A null date makes the lifted comparison false, so .Value is read only when a
			// date exists.
			DateTime startTime = DateTime.MaxValue;
			DateTime finishTime = DateTime.MinValue;
			long     totalSp    = 0;
			// loop queue
			foreach (SkillQueueItemModel item in skillQueue)
			{
				ItemTypeModel skillType = _skillTypes[item.SkillId];
				SkillModel    ownedSkill = characterSkills[item.SkillId];
				if (item.StartDate < startTime) startTime = item.StartDate!.Value;
				if (item.FinishDate > finishTime) finishTime = item.FinishDate!.Value;
				// LevelEndSp and TrainingStartSp are read with .Value, so every queue item must
				// carry both.
				totalSp += item.LevelEndSp!.Value - item.TrainingStartSp!.Value;
				SkillQueueNode node = new(item, ownedSkill.Skillpoints, skillType, attributes);
				queue.Add(node);
			}

			model.SkillQueue = queue;
			model.QueueSize  = queue.Count;
			// If no item had a start date, startTime is still MaxValue and the length and speed
			// stay null. Otherwise the speed is points per minute: 90,000 points over two days, or
			// 2,880 minutes, gives 31.25.
			if (startTime < DateTime.MaxValue)
			{
				model.QueueLength = finishTime - startTime;
				model.QueueSpeed = (float) (totalSp / model.QueueLength!.Value.TotalMinutes);
			}
			
		}
		// These messages are set whether or not any skill data was found.
		model.EmptyListMessage = "no skills found";
		model.EmptyQueueMessage = "skill queue empty";
		LastUpdatedModel skillUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.CharacterSkills, characterId);
		LastUpdatedModel queueUpdated = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.CharacterSkillQueue, characterId);
		// Shows the older of the two modification times and the sooner of the two expiries. Both
		// records are dereferenced, so neither lookup may return null.
		model.EsiLastUpdated = skillUpdated.LastModified < queueUpdated.LastModified ? skillUpdated.LastModified : queueUpdated.LastModified;
		model.EsiExpires     = skillUpdated.Expires < queueUpdated.Expires ? skillUpdated.Expires : queueUpdated.Expires;
	}

	/// <summary>
	/// Maps a skill group id to its icon; any group not listed gets null.
	/// </summary>
	private static Image GetSkillGroupImage(int skillGroup)
		=> skillGroup switch
		{
			255  => Properties.Resources.SkillGunnery,
			256  => Properties.Resources.SkillMissiles,
			257  => Properties.Resources.SkillSpaceship,
			258  => Properties.Resources.SkillFleet,
			266  => Properties.Resources.SkillCorpMgmt,
			268  => Properties.Resources.SkillProd,
			269  => Properties.Resources.SkillRig,
			270  => Properties.Resources.SkillScience,
			272  => Properties.Resources.SkillElectronic,
			273  => Properties.Resources.SkillDrones,
			274  => Properties.Resources.SkillTrade,
			275  => Properties.Resources.SkillNav,
			278  => Properties.Resources.SkillSocial,
			1209 => Properties.Resources.SkillShield,
			1210 => Properties.Resources.SkillArmor,
			1213 => Properties.Resources.SkillTarget,
			1216 => Properties.Resources.SkillEng,
			1217 => Properties.Resources.SkillScan,
			1218 => Properties.Resources.SkillRec,
			1220 => Properties.Resources.SkillNeuralpng,
			1240 => Properties.Resources.SkillSub,
			1241 => Properties.Resources.SkillPlanet,
			1545 => Properties.Resources.SkillStructure,
			4734 => Properties.Resources.SkillSequencing,
			_    => null,
		};

	/// <summary>
	/// Both server updates run at once and are awaited together before the refresh. If either
	/// throws, WhenAll rethrows and the message stays "updating skills...". Otherwise the message
	/// from before the update is put back over the one the refresh set.
	/// </summary>
	internal async Task UpdateSkills()
	{
		string oldMessage = SkillsViewModel.EmptyListMessage;
		SkillsViewModel.EmptyListMessage = "updating skills...";
		Task skills = AppState.Get.Business.UpdateCharacterSkills(CurrentUserCharacter);
		Task queue =  AppState.Get.Business.UpdateCharacterSkillQueue(CurrentUserCharacter);
		await Task.WhenAll(skills, queue).ConfigureAwait(false);
		await RefreshSkillsViewModel(CurrentCharacterId).ConfigureAwait(false);
		SkillsViewModel.EmptyListMessage = oldMessage;
	}

	/// <summary>
	/// Rebuilds from scratch instead of filtering the current list; the refresh reads SkillFilter,
	/// so the caller must set it first.
	/// </summary>
	internal Task FilterSkillList()
		=> RefreshSkillsViewModel(CurrentCharacterId);
}

/// <summary>
/// One row of the skills tree: a node whose Children list is not null is a group, and any other
/// node is a skill leaf.
/// </summary>
public sealed class SkillTreeNode
{
	private List<SkillTreeNode> _children;

	public SkillTreeNode(bool branch = false)
	{
		if(branch) Children = [];
	}

	public bool                     HasChildren;
	public string                   IconFile;
	public Image                    Icon;
	public int?                     iconIndex;
	public int                      TypeId;
	public string                   Name;
	public int?                     Active;
	public int?                     Level;
	internal int                    TotalLevels;
	public int?                     Skillpoints;
	public long                     TotalSP;
	public string                   Primary;
	public string                   Secondary;
	public int?                     Certificates;
	internal int                    TotalCertificates;

	/// <summary>
	/// A leaf shows only its level, or null when it has none. A group shows trained over total
	/// levels with group separators, for example "1,234 / 2,000".
	/// </summary>
	public string Trained
	{
		get
		{
			if (!HasChildren)
			{
                return Level?.ToString();
            }

            return $"{Level:#,0} / {TotalLevels:#,0}";
		}
	}

	public bool             HasIcon   = true;

	public List<SkillTreeNode> Children
	{
		get => _children;
		// The setter keeps HasChildren in step with the list, so assigning null turns a group into
		// a leaf.
		set
		{
			_children   = value;
			HasChildren = _children != null;
		}
	}
}


/// <summary>
/// One row of the skill queue; the constructor works out labels, level progress, durations and
/// training speed from the queue item and the current points.
/// </summary>
public sealed class SkillQueueNode
{
	public string         IconFile;
	public Image          Icon;
	public int?           iconIndex;
	public int            TypeId;
	public byte           Position;
	public string         Name;
	public byte           Level;
    public int            CurrentSp;
	public DateTime? StartDate;
	public DateTime? FinishDate;
	public int            FinishSp;
	public float?         LevelProgrss;
	public double?        TrainingSpeed;
	public TimeSpan?      StartDuration;
	public TimeSpan?      EndDuration;
	public string         Primary;
	public string         Secondary;

	public bool             HasIcon    = true;

	internal SkillQueueNode(SkillQueueItemModel item, int currentSp, ItemTypeModel skillType, CharacterAttributesModel attributes)
	{
		TypeId = item.SkillId;
		Position = item.Position;
		Name = skillType.Name;
        // The attributes are labelled and halved in the same way as in the skills tree, with 0
        // when there is no attributes record.
        DogmaAttributesEnum leftAttribute = (DogmaAttributesEnum)(short)skillType.DogmaAttributes[DogmaAttributesEnum.PrimaryAttribute]!;
        byte leftAttributeValue = leftAttribute switch
        {
            DogmaAttributesEnum.WillPower => attributes?.Willpower ?? 0,
            DogmaAttributesEnum.Perception => attributes?.Perception ?? 0,
            DogmaAttributesEnum.Intelligence => attributes?.Intelligence ?? 0,
            DogmaAttributesEnum.Memory => attributes?.Memory ?? 0,
            DogmaAttributesEnum.Charisma => attributes?.Charisma ?? 0,
        };
        DogmaAttributesEnum rightAttribute = (DogmaAttributesEnum)(short)skillType.DogmaAttributes[DogmaAttributesEnum.SecondaryAttribute]!;
        double rightAttributeValue = rightAttribute switch
        {
            DogmaAttributesEnum.WillPower => (attributes?.Willpower ?? 0) / 2d,
            DogmaAttributesEnum.Perception => (attributes?.Perception ?? 0) / 2d,
            DogmaAttributesEnum.Intelligence => (attributes?.Intelligence ?? 0) / 2d,
            DogmaAttributesEnum.Memory => (attributes?.Memory ?? 0) / 2d,
            DogmaAttributesEnum.Charisma => (attributes?.Charisma ?? 0) / 2d,
        };
        Primary = $"{leftAttribute} ({leftAttributeValue})";
        Secondary = $"{rightAttribute} ({rightAttributeValue})";
        Level = item.Level;
		CurrentSp = currentSp;
		StartDate = item.StartDate;
		FinishDate = item.FinishDate;
		FinishSp = item.LevelEndSp.Value;
		// progress
		int levelRange = item.LevelEndSp.Value - item.LevelStartSp.Value;
		float dummyProgress = Math.Max(CurrentSp - item.LevelStartSp.Value, 0);
		LevelProgrss =  dummyProgress / levelRange;
		// This sum of attribute values stays as the speed only for items without a start date;
		// dated items overwrite it below.
		TrainingSpeed = leftAttributeValue + rightAttributeValue;
		if (StartDate.HasValue)
		{
			// StartDuration is negative once training has begun. EndDuration is the shorter of the
			// full span and the time left until the finish.
			StartDuration = StartDate.Value - DateTime.UtcNow;
			EndDuration   = FinishDate.Value - StartDate.Value < (FinishDate - DateTime.UtcNow) ? FinishDate.Value - StartDate.Value : FinishDate.Value - DateTime.UtcNow;
			// training skill
            if (StartDate < DateTime.UtcNow)
            { 
                TimeSpan elapsedTime = DateTime.UtcNow - StartDate.Value;
                TimeSpan totalTime = FinishDate.Value - StartDate.Value;
                float dummyRate = 1 - LevelProgrss.Value;
                float? dummyEstimatedProgress = (float?)((elapsedTime / totalTime) * (double?)dummyRate);
				LevelProgrss += dummyEstimatedProgress;
			}
			// catch long running skills
			if (EndDuration < TimeSpan.Zero)
			{
				StartDuration = TimeSpan.MinValue;
				LevelProgrss  = 1;
			}

			// The speed becomes points still to go divided by the span in minutes; 156,000 points
			// over 2,600 minutes gives 60.
			int dummyPointsToGo = levelRange - (int)dummyProgress;
			TrainingSpeed = dummyPointsToGo / (FinishDate.Value - StartDate.Value).TotalMinutes;
		}
		else
		{
			// An undated item sorts as starting as late as possible, and its EndDuration stays
			// null.
			StartDuration = TimeSpan.MaxValue;
		}
		// no progress if not trained
		if (LevelProgrss <= 0)
		{
		    LevelProgrss = null;
		}
	}
}
