/*
 * Drives the sync-profile settings page. It loads the stored sync profiles into the view model's
 * option list. When the view model reports a new selection, it rebuilds a tree of that profile's
 * sync modules under four roots: System, General, Characters and Corporations. Names,
 * last-modified records and icons come through AppState. Each rebuild runs behind a one-slot
 * semaphore, because rebuilds share the character and corporation node maps and the image list.
 * The new, rename, delete and reset actions update the database, the cached profile dictionary and
 * the option list together, so those three stay in step.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    internal class EsiSyncSettingsPresenter
    {
        internal EsiSyncSettingsViewModel ViewModel { get; set; } = new EsiSyncSettingsViewModel();
        /// <summary>
        /// Keyed by ProfileId. LoadProfileDataAsync fills it, and NewProfile and DeleteProfile keep
        /// it in step. Every indexer lookup on it throws if the id is absent, so selected ids must
        /// come from this map.
        /// </summary>
        private Dictionary<short, SyncProfileModel> _profiles;
        internal AddPrivateMarketViewModel AddPrivateMarketViewModel { get; set; } = new AddPrivateMarketViewModel();
        /// <summary>
        /// Keys for the four category icons in the view model's image list. Character and
        /// corporation icons use their numeric id as text, so these word keys cannot collide with
        /// them.
        /// </summary>
        private const string SYSTEM_ICON_KEY = "system";
        private const string GENERAL_ICON_KEY = "general";
        private const string CHARS_ICON_KEY = "chars";
        private const string CORPS_ICON_KEY = "corps";

        /// <summary>
        /// Per-refresh lookups from corporation id and character id to their tree node.
        /// RefreshModulesPage clears them, then fills them as it meets CorporationsMain and
        /// Characters modules, so later sub-modules with the same SubjectId can find their parent.
        /// </summary>
        Dictionary<int, SyncModuleTreeNode> _corpList = new Dictionary<int, SyncModuleTreeNode>();
        Dictionary<int, SyncModuleTreeNode> _characterList = new Dictionary<int, SyncModuleTreeNode>();
        /// <summary>
        /// Allows one RefreshModulesPage at a time, since concurrent runs would clear and refill
        /// the two maps above and add icons to the same image list.
        /// </summary>
        private readonly SemaphoreSlim _refreshLock = new SemaphoreSlim(1, 1);

        public EsiSyncSettingsPresenter()
        {
            // Subscribed before the load is started, so any selection change raised during or
            // after loading reaches the handler.
            ViewModel.SelectedProfileChanged += ViewModel_SelectedProfileChanged;
            // The load runs on the thread pool and is not awaited; FireAndForget takes the
            // returned task so the constructor returns at once.
            Task.Run(LoadProfileDataAsync).FireAndForget();
        }

        /// <summary>
        /// Reads every profile into _profiles and publishes an option list whose first entry, key
        /// 0, is a placeholder meaning no selection. SelectedProfileChanged treats key 0 as nothing
        /// to show.
        /// </summary>
        internal async Task LoadProfileDataAsync()
        {
            // Tree, selection and option list are cleared first, so the view shows the loading
            // message instead of stale data while the database is read.
            var vm = this.ViewModel;
            vm.EmptyModulesListMsg = "loading...";
            vm.ModuleList = null;
            vm.SelectedProfile = 0;
            vm.ProfileList = null;

            var db = AppState.Get.DB;

            this._profiles = db.GetSyncProfiles();
            // With no profiles, only the placeholder is listed, using the same text DeleteProfile
            // sets when the last profile goes. _profiles stays the empty map, so NewProfile can
            // still add to it.
            if (this._profiles.Count == 0)
            {
                var none = new List<OptionItem>
                {
                    new OptionItem { Key = 0, Name = "no profiles registered" },
                };
                vm.ProfileList = none;
                vm.EmptyModulesListMsg = "no profiles found";
                return;
            }

            var pList = new List<OptionItem>
                            {
                                new OptionItem {Key = 0, Name = "no profile selected" },
                            };
            vm.EmptyModulesListMsg = "no profile selected";
            foreach (var profile in this._profiles.Values)
            {
                // Built-in profiles get a suffix; for example a system profile named Main is
                // listed as Main (built-in).
                pList.Add(new OptionItem { Key = profile.ProfileId, Name = profile.Name + (profile.SystemProfile ? " (built-in)" : string.Empty) });
            }

            vm.ProfileList = pList;
        }

        private void ViewModel_SelectedProfileChanged(short profileId)
        {
            // Event handlers cannot be awaited, so the work is started and its task handed to
            // FireAndForget.
            SelectedProfileChanged(profileId).FireAndForget();
        }

        private async Task SelectedProfileChanged(short profileId)
        {
            // Yields at once so the handler returns to the view model before any work.
            // ConfigureAwait(false) lets the rest continue on a pool thread rather than on the
            // caller's context.
            await Task.Delay(1).ConfigureAwait(false);
            var vm = this.ViewModel;
            vm.ModuleList = null;

            // Key 0 is the placeholder entry, so there is nothing to build.
            if (profileId == 0)
            {
                vm.EmptyModulesListMsg = "no profile selected";
                return;
            }

            vm.EmptyModulesListMsg = "loading sync modules...";
            // Looked up before the lock is taken; an id not in _profiles throws
            // KeyNotFoundException here, and the page keeps the loading message.
            var profile = this._profiles[profileId];
            // Waits for any earlier rebuild to finish. The release in finally runs even when the
            // rebuild throws, so one failure does not block later selections.
            await _refreshLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await RefreshModulesPage(profile).ConfigureAwait(false);
            }
            finally
            {
                _refreshLock.Release();
            }
            // Set after the rebuild, so it overrides the message RefreshModulesPage sets on
            // success. It also covers a rebuild that stopped early because the selection moved on.
            vm.EmptyModulesListMsg = "no sync modules found";
        }

        /// <summary>
        /// Builds the tree in one pass over SyncModules in list order, and each module's parent is
        /// chosen by its SyncModuleId. So a CorporationsMain or Characters entry must precede
        /// sub-modules with the same SubjectId, and PrivateMarkets must precede its PrivateMarket
        /// entries. The tree is published only at the end, once the character and corporation rows
        /// are summarised.
        /// </summary>
        private async Task RefreshModulesPage(SyncProfileModel profile)
        {
            // Category icons are added once to the shared image list and kept across refreshes;
            // IndexOfKey then gives each node its index into that list.
            var icons = this.ViewModel.ImageList.Images;
            if (!icons.ContainsKey(SYSTEM_ICON_KEY))
            {
                icons.Add(SYSTEM_ICON_KEY, GalraTec.Core.UI.Properties.Resources.subSystems);
            }

            if (!icons.ContainsKey(GENERAL_ICON_KEY))
            {
                icons.Add(GENERAL_ICON_KEY, GalraTec.Core.UI.Properties.Resources.navigation);
            }

            if (!icons.ContainsKey(CHARS_ICON_KEY))
            {
                icons.Add(CHARS_ICON_KEY, GalraTec.Core.UI.Properties.Resources.member);
            }

            if (!icons.ContainsKey(CORPS_ICON_KEY))
            {
                icons.Add(CORPS_ICON_KEY, GalraTec.Core.UI.Properties.Resources.corporation);
            }

            var roots = new List<SyncModuleTreeNode>();

            var system = new SyncModuleTreeNode("System", null, null)
            {
                SortOrder = 1,
                Children = new List<SyncModuleTreeNode>(),
                HasIcon = true,
                IconKey = SYSTEM_ICON_KEY,
                IconIndex = icons.IndexOfKey(SYSTEM_ICON_KEY)
            };
            roots.Add(system);

            var general = new SyncModuleTreeNode("General", null, null)
            {
                SortOrder = 2,
                Children = new List<SyncModuleTreeNode>(),
                HasIcon = true,
                IconKey = GENERAL_ICON_KEY,
                IconIndex = icons.IndexOfKey(GENERAL_ICON_KEY)
            };
            roots.Add(general);

            // Stays null until the PrivateMarkets module is met in the loop. PrivateMarket entries
            // seen before then get a null parent, and reading its Enabled below throws.
            SyncModuleTreeNode? privateMarkets = null;

            var characters = new SyncModuleTreeNode("Characters", null, null)
            {
                SortOrder = 3,
                Children = new List<SyncModuleTreeNode>(),
                HasIcon = true,
                IconKey = CHARS_ICON_KEY,
                IconIndex = icons.IndexOfKey(CHARS_ICON_KEY)
            };
            roots.Add(characters);
            // Cleared per refresh, so each map only holds nodes under this tree's roots.
            this._characterList.Clear();

            var corps = new SyncModuleTreeNode("Corporations", null, null)
            {
                SortOrder = 4,
                Children = new List<SyncModuleTreeNode>(),
                HasIcon = true,
                IconKey = CORPS_ICON_KEY,
                IconIndex = icons.IndexOfKey(CORPS_ICON_KEY)
            };
            roots.Add(corps);
            this._corpList.Clear();

            var db = AppState.Get.DB;
            var modules = profile.SyncModules;
            // Region ids collected from enabled CrestMarketMins modules. A later StructureMarkets
            // module only sees the regions gathered by CrestMarketMins entries before it in the
            // list.
            var regionalMarkets = new HashSet<int>();
            // Holds explicitly listed RegionalMarkets modules as locked children. It is attached
            // under General after the loop only if it received at least one child, with SortOrder
            // 202 among General's children.
            var explicitRegionMarkets = new SyncModuleTreeNode("Regional Markets (explicit)", null, null)
            {
                Locked = true,
                Enabled = true,
                SortOrder = 202,
                Children = new(),
            };
            foreach (var item in modules)
            {
                // Arm order matters: exact matches come first, then range tests run from
                // CorporationsMain down to System, so placement relies on the enum's numeric
                // order. For example, a module numbered above CorporationsMain goes under the
                // corporation node whose id is its SubjectId, which must already be in _corpList.
                // A value matching no arm throws a SwitchExpressionException.
                var parent = item switch
                {
                    { SyncModuleId: SyncModulesEnum.PrivateMarket } => privateMarkets,
                    { SyncModuleId: SyncModulesEnum.RegionalMarkets } => explicitRegionMarkets,
                    { SyncModuleId: SyncModulesEnum.Characters } => characters,
                    { SyncModuleId: SyncModulesEnum.CorporationsMain } => corps,
                    { SyncModuleId: > SyncModulesEnum.CorporationsMain } => this._corpList[(int)item.SubjectId],
                    { SyncModuleId: > SyncModulesEnum.Characters } => this._characterList[(int)item.SubjectId],
                    { SyncModuleId: > SyncModulesEnum.General } => general,
                    { SyncModuleId: > SyncModulesEnum.System } => system,
                };

                // Used as the node's SortOrder: private markets sort by the authorising character
                // id, every other module by its enum value.
                var subjectId = item is { SyncModuleId: SyncModulesEnum.PrivateMarket } ? item.AuthCharacterId!.Value : (int)item.SyncModuleId;
                // Display name by module kind. In the default case, modules numbered above
                // CorporationAssets get the authorising character's name in brackets, or the text
                // (missing corp role) when AuthCharacterId is null.
                var name = item.SyncModuleId switch
                {
                    SyncModulesEnum.RegionalMarkets => AppState.Get.DB.GetRegionModel((int)item.SubjectId).RegionName,
                    SyncModulesEnum.PrivateMarket => $"{AppState.Get.DB.GetStructure(item.SubjectId).Name} ({GetCharName(item.AuthCharacterId!.Value)})",
                    SyncModulesEnum.CrestMarketMins => SyncModule.NameLookup[item.SyncModuleId] + GetMarketVariationName(item.SubjectId),
                    SyncModulesEnum.Characters => GetCharName((int)item.SubjectId),
                    SyncModulesEnum.CorporationsMain => AppState.Get.DB.GetCorporation((int)item.SubjectId).Name,
                    _ => (item.SyncModuleId > SyncModulesEnum.CorporationAssets)
                        ? SyncModule.NameLookup[item.SyncModuleId] + (item.AuthCharacterId != null ? $" ({GetCharName(item.AuthCharacterId!.Value)})" : " (missing corp role)")
                        : SyncModule.NameLookup[item.SyncModuleId],
                };

                // Last-modified record of the sync group behind the module. Global groups use
                // subject 0, while per-character and per-corporation groups use SubjectId. Some
                // groups are shared; for example IndustryJobs serves both the character and the
                // corporation jobs module. Modules not listed get null.
                var last = item.SyncModuleId switch
                {
                    SyncModulesEnum.Structures => db.GetLastModifiedRecord(SyncGroup.Structures, 0),
                    SyncModulesEnum.WarTypes => db.GetLastModifiedRecord(SyncGroup.Wars, 0),
                    SyncModulesEnum.WarMutual => db.GetLastModifiedRecord(SyncGroup.Wars, 0),
                    SyncModulesEnum.CrestIndustrySystems => db.GetLastModifiedRecord(SyncGroup.Industry, 0),
                    SyncModulesEnum.CrestIncursions => db.GetLastModifiedRecord(SyncGroup.Incursions, 0),
                    SyncModulesEnum.CrestFacWarSystems => db.GetLastModifiedRecord(SyncGroup.FactionalWarfare, 0),
                    SyncModulesEnum.RegionalMarkets => db.GetLastModifiedRecord(SyncGroup.MarketOrderRegion, item.SubjectId),
                    SyncModulesEnum.PrivateMarket => db.GetLastModifiedRecord(SyncGroup.OrderStructure, item.SubjectId),
                    SyncModulesEnum.Assets => db.GetLastModifiedRecord(SyncGroup.Assets, 0),
                    SyncModulesEnum.CharacterSkills => db.GetLastModifiedRecord(SyncGroup.CharacterSkills, item.SubjectId),
                    SyncModulesEnum.CharacterWallet=> db.GetLastModifiedRecord(SyncGroup.CharacterWallet, item.SubjectId),
                    SyncModulesEnum.CharacterNotification => db.GetLastModifiedRecord(SyncGroup.CharacterNotification, item.SubjectId),
                    SyncModulesEnum.CharacterIndustrySlots => db.GetLastModifiedRecord(SyncGroup.CharacterIndustrySlots, item.SubjectId),
                    SyncModulesEnum.CharacterStanding => db.GetLastModifiedRecord(SyncGroup.CharacterStanding , item.SubjectId),
                    SyncModulesEnum.CharacterContacts => db.GetLastModifiedRecord(SyncGroup.CharacterContacts , item.SubjectId),
                    SyncModulesEnum.CharacterMarketOrders => db.GetLastModifiedRecord(SyncGroup.CharacterMarketOrders, item.SubjectId),
                    SyncModulesEnum.CharacterIndustryJobs => db.GetLastModifiedRecord(SyncGroup.IndustryJobs, item.SubjectId),
                    SyncModulesEnum.CharacterBlueprints => db.GetLastModifiedRecord(SyncGroup.CharacterBlueprints, item.SubjectId),
                    SyncModulesEnum.CharacterJournal => db.GetLastModifiedRecord(SyncGroup.Journal, item.SubjectId),
                    SyncModulesEnum.CharacterTransactions => db.GetLastModifiedRecord(SyncGroup.Transactions, item.SubjectId),
                    SyncModulesEnum.CharacterContracts => db.GetLastModifiedRecord(SyncGroup.Contracts, item.SubjectId),
                    SyncModulesEnum.CharacterMail => db.GetLastModifiedRecord(SyncGroup.CharacterMail, item.SubjectId),
                    SyncModulesEnum.CharacterLocation => db.GetLastModifiedRecord(SyncGroup.CharacterLocation, item.SubjectId),
                    SyncModulesEnum.CharacterLoyaltyPoints => db.GetLastModifiedRecord(SyncGroup.CharacterLoyaltyPoints, item.SubjectId),
                    SyncModulesEnum.CharacterMiningLedger => db.GetLastModifiedRecord(SyncGroup.Mining, item.SubjectId),
                    SyncModulesEnum.CharacterPlanets => db.GetLastModifiedRecord(SyncGroup.Planets, item.SubjectId),
                    SyncModulesEnum.CharacterClones => db.GetLastModifiedRecord(SyncGroup.CharacterClones, item.SubjectId),
                    SyncModulesEnum.CorporationAssets => db.GetLastModifiedRecord(SyncGroup.CorpAssets, item.SubjectId),
                    SyncModulesEnum.CorporationIndustryJobs => db.GetLastModifiedRecord(SyncGroup.IndustryJobs, item.SubjectId),
                    SyncModulesEnum.CorporationJournal => db.GetLastModifiedRecord(SyncGroup.Journal, item.SubjectId),
                    SyncModulesEnum.CorporationTransactions => db.GetLastModifiedRecord(SyncGroup.Transactions, item.SubjectId),
                    SyncModulesEnum.CorporationContracts => db.GetLastModifiedRecord(SyncGroup.Contracts, item.SubjectId),
                    SyncModulesEnum.CorporationContainerLog => db.GetLastModifiedRecord(SyncGroup.CorpCorporationContainerLog, item.SubjectId),
                    SyncModulesEnum.CorporationMembers => db.GetLastModifiedRecord(SyncGroup.CorpMembers, item.SubjectId),
                    SyncModulesEnum.CorporationMiningObservers => db.GetLastModifiedRecord(SyncGroup.Mining, item.SubjectId),
                    SyncModulesEnum.CorporationCustomsOffices => db.GetLastModifiedRecord(SyncGroup.Planets, item.SubjectId),
                    _ => null,
                };
                // Locked when the profile is built-in or the parent's Enabled is explicitly false.
                // A parent with Enabled null, such as the four category roots, does not lock its
                // children.
                var node = new SyncModuleTreeNode(name, item.Enabled, item.SyncFrequency, last)
                {
                    Module = item,
                    SortOrder = subjectId,
                    Locked = profile.SystemProfile | (parent.Enabled != null && !parent.Enabled.Value)
                };

                // Checked for every module. If another profile was picked while this one was being
                // built, the build stops without publishing ModuleList, leaving the newer
                // selection's rebuild, waiting on the semaphore, to fill the page.
                if (this.ViewModel.SelectedProfile != profile.ProfileId)
                {
                    return;
                }

                parent.Children.Add(node);
                // The PrivateMarkets node becomes the parent of the PrivateMarket modules that
                // follow it.
                if (item.SyncModuleId == SyncModulesEnum.PrivateMarkets)
                {
                    node.Children ??= new List<SyncModuleTreeNode>();
                    privateMarkets = node;
                    continue;
                }

                // Enabled is assumed non-null for CrestMarketMins. When enabled, SubjectId is read
                // as MarketsVariations flags and the matching regions are shown as locked,
                // On_Login children. For example, both flags add the major trade hub regions plus
                // every region where one of the user's characters has orders.
                if (item.SyncModuleId == SyncModulesEnum.CrestMarketMins && item.Enabled!.Value)
                {
                    node.Children ??= new List<SyncModuleTreeNode>();
                    var markets = (MarketsVariations)item.SubjectId;
                    if (markets.HasFlag(MarketsVariations.MajorTradeHubs))
                    {
                        foreach (var r in RegionLists.MajorTradeHubRegions)
                        {
                            regionalMarkets.Add(r);
                        }
                    }
                    if (markets.HasFlag(MarketsVariations.ActiveOrders))
                    {
                        // Characters are keyed by id so the region rows from GetOurOrderRegions
                        // can be filtered to the user's own characters; Add throws if the same
                        // CharacterId appears twice.
                        var myCharList = db.GetUserCharacters();
                        var myCharSet = new Dictionary<int, UserCharacter>();
                        foreach (var my in myCharList)
                        {
                            myCharSet.Add(my.CharacterId, my);
                        }
                        var actives = db.GetOurOrderRegions();
                        foreach (var act in actives)
                        {
                            // Item1 is taken as the region id and Item2 as the character id; the
                            // HashSet drops repeated regions.
                            if (myCharSet.ContainsKey(act.Item2))
                                regionalMarkets.Add(act.Item1);
                        }
                    }

                    // Children are numbered in HashSet enumeration order, giving SortOrder 0, 1, 2
                    // and so on.
                    var i = 0;
                    foreach (var regionId in regionalMarkets)
                    {
                        var regLast = db.GetLastModifiedRecord(SyncGroup.MarketOrderRegion, regionId);
                        var regNode = new SyncModuleTreeNode(db.GetRegionModel(regionId).RegionName, item.Enabled, SyncFrequencyEnum.On_Login, regLast)
                        {
                            SortOrder = i++,
                            Locked = true,
                        };
                        node.Children.Add(regNode);
                    }
                    continue;
                }

                if (item.SyncModuleId == SyncModulesEnum.StructureMarkets)
                {
                    // Groups market structures by region under the StructureMarkets node, using
                    // only the regions collected so far. If no structure is shown, the node gets
                    // no children.
                    var regions = new Dictionary<int, SyncModuleTreeNode>();
                    var i = 0;
                    // Threshold a thousand days after now; a structure whose last-modified record
                    // expires later than that is skipped.
                    var tdoUtc = DateTime.UtcNow.AddDays(1000);
                    foreach (var regionId in regionalMarkets)
                    {
                        foreach (var structureId in db.GetMarketStructuresFromRegion(regionId).Keys)
                        {
                            var structLast = db.GetLastModifiedRecord(SyncGroup.OrderStructure, structureId);
                            if (structLast.Expires > tdoUtc)
                            {
                                continue;
                            }
                            var structNode = new SyncModuleTreeNode(db.GetStructure(structureId)?.Name, item.Enabled, SyncFrequencyEnum.On_Login, structLast)
                            {
                                SortOrder = i++,
                                Locked = true,
                            };
                            // The region node is created on its first shown structure, so regions
                            // where every structure was skipped never appear.
                            if (!regions.TryGetValue(regionId, out var regNode))
                            {
                                regNode = new SyncModuleTreeNode(db.GetRegionModel(regionId).RegionName, null, null)
                                {
                                    Children = new List<SyncModuleTreeNode>(),
                                    Locked = true,
                                };
                                regions.Add(regionId, regNode);
                            }
                            regNode.Children.Add(structNode);
                        }
                    }
                    if (regions.Count > 0)
                    {
                        node.Children ??= new List<SyncModuleTreeNode>();
                        node.Children.AddRange(regions.Values);
                    }
                    continue;
                }

                // Character nodes sort by the user's DisplayOrder, or 0 when UserManager does not
                // know the character. The portrait is fetched once per id and cached under the
                // id's text. A second Characters entry for the same id throws on Add.
                if (item.SyncModuleId == SyncModulesEnum.Characters)
                {
                    var characterId = (int)item.SubjectId;
                    var character = AppState.Get.UserManager.GetUserCharacter(characterId);

                    node.SortOrder = character?.DisplayOrder ?? 0;
                    node.Children = new List<SyncModuleTreeNode>();
                    node.HasIcon = true;
                    node.IconKey = characterId.ToString();
                    if (!icons.ContainsKey(node.IconKey))
                    {
                        var image = await AppState.Get.Business.GetPortrait(characterId).ConfigureAwait(false);
                        icons.Add(node.IconKey, image);
                    }

                    node.IconIndex = icons.IndexOfKey(node.IconKey);
                    this._characterList.Add(characterId, node);
                    continue;
                }

                // Same as for characters, except corporations sort by their id and use the
                // corporation image.
                if (item.SyncModuleId == SyncModulesEnum.CorporationsMain)
                {
                    var corpId = (int)item.SubjectId;
                    node.Children = new List<SyncModuleTreeNode>();
                    node.SortOrder = corpId;
                    node.HasIcon = true;
                    node.IconKey = corpId.ToString();
                    if (!icons.ContainsKey(node.IconKey))
                    {
                        var image = await AppState.Get.Business.GetCorporationImage(corpId).ConfigureAwait(false);
                        icons.Add(node.IconKey, image);
                    }

                    node.IconIndex = icons.IndexOfKey(node.IconKey);
                    this._corpList.Add(corpId, node);
                }
            }

            if (explicitRegionMarkets.Children.Count > 0)
            {
                general.Children.Add(explicitRegionMarkets);
            }

            // Each character and corporation row summarises its children: the earliest NextSync
            // and the latest LastUpdated among them.
            foreach (var item in this._characterList.Values)
            {
                item.NextSync = item.Children.Min(i => i.NextSync);
                item.LastUpdated = item.Children.Max(i => i.LastUpdated);
            }

            foreach (var item in this._corpList.Values)
            {
                item.NextSync = item.Children.Min(i => i.NextSync);
                item.LastUpdated = item.Children.Max(i => i.LastUpdated);
            }

            // Published only after the whole tree is built, so the view never receives a partly
            // built tree.
            this.ViewModel.ModuleList = roots;
            this.ViewModel.EmptyModulesListMsg = "no modules found";
        }

        /// <summary>
        /// Returns the node already registered for corpId. Otherwise it fetches the corporation
        /// through the business layer, builds an enabled node with its image as icon, and registers
        /// it in _corpList. The locked flag applies only to a newly built node.
        /// </summary>
        private async Task<SyncModuleTreeNode> GetCorporationNode(int corpId, bool locked)
        {
            var business = AppState.Get.Business;
            var icons = this.ViewModel.ImageList.Images;

            if (!this._corpList.TryGetValue(corpId, out var corpNode))
            {
                var corp = await business.GetCorporation(corpId).ConfigureAwait(false);
                corpNode = new SyncModuleTreeNode(corp.Name, true, null)
                {
                    Children = new List<SyncModuleTreeNode>(),
                    SortOrder = corpId,
                    HasIcon = true,
                    IconKey = corpId.ToString(),
                    Locked = locked
                };

                if (!icons.ContainsKey(corpNode.IconKey))
                {
                    var image = await business.GetCorporationImage(corpId).ConfigureAwait(false);
                    icons.Add(corpNode.IconKey, image);
                }

                corpNode.IconIndex = icons.IndexOfKey(corpNode.IconKey);
                this._corpList.Add(corpId, corpNode);
            }

            return corpNode;
        }

        /// <summary>
        /// Like GetCorporationNode, but for a user character from UserManager. The character is
        /// read before the cache check; its fields are used only when a new node is built.
        /// </summary>
        private async Task<SyncModuleTreeNode> GetCharacterNode(int characterId, bool locked)
        {
            var db = AppState.Get.DB;
            var business = AppState.Get.Business;
            var icons = this.ViewModel.ImageList.Images;
            var character = AppState.Get.UserManager.GetUserCharacter(characterId);

            if (!this._characterList.TryGetValue(characterId, out var charNode))
            {
                charNode = new SyncModuleTreeNode(character.Name, true, null)
                {
                    SortOrder = character.DisplayOrder,
                    Children = new List<SyncModuleTreeNode>(),
                    HasIcon = true,
                    IconKey = character.CharacterId.ToString(),
                    Locked = locked,
                };

                if (!icons.ContainsKey(charNode.IconKey))
                {
                    var image = await business.GetPortrait(character.CharacterId).ConfigureAwait(false);
                    icons.Add(charNode.IconKey, image);
                }

                charNode.IconIndex = icons.IndexOfKey(charNode.IconKey);
                this._characterList.Add(characterId, charNode);
            }

            return charNode;
        }

        /// <summary>
        /// Flips Enabled between true and false, leaving null as null, copies it into the module
        /// and saves the module under the selected profile. Runs synchronously and returns a
        /// completed task.
        /// </summary>
        internal Task ToggleSyncModuleEnabled(SyncModuleTreeNode node)
        {
            node.Enabled = node.Enabled is null ? null : !node.Enabled.Value;
            node.Module.Enabled = node.Enabled;
            // SelectedProfile is narrowed to short, the type of profile ids.
            var profileId = (short)this.ViewModel.SelectedProfile;

            var db = AppState.Get.DB;
            db.UpdateSyncModule(profileId, node.Module);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Same pattern as toggling: the new frequency goes to both the node and its module, then
        /// the module is saved for the selected profile.
        /// </summary>
        internal Task SyncModuleFrequencyChanged(SyncModuleTreeNode node, SyncFrequencyEnum newVal)
        {
            node.Frequency = newVal;
            node.Module.SyncFrequency = newVal;
            var profileId = (short)this.ViewModel.SelectedProfile;

            var db = AppState.Get.DB;
            db.UpdateSyncModule(profileId, node.Module);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Suggests the first free name My Sync Profile N and lets the user confirm or edit it in a
        /// dialog near the cursor. It then stores the profile, adds it to _profiles and the option
        /// list, selects it, and has the main presenter reload its sync profiles. Cancelling
        /// changes nothing.
        /// </summary>
        internal Task NewProfile()
        {
            var location = Cursor.Position;

            // Starts N at the number of profiles: with 3 profiles it tries My Sync Profile 3, then
            // 4 if that exists, and so on. count rises after each try, so the loop ends on the
            // first name no profile has.
            var count = this._profiles.Count - 1;
            count++;
            string newProfileName;
            var nameExists = false;
            do
            {
                nameExists = false;
                newProfileName = "My Sync Profile " + count;
                foreach (var x in this._profiles.Values)
                {
                    if (x.Name == newProfileName)
                    {
                        nameExists = true;
                        break;
                    }
                }

                count++;
            } while (nameExists);

            using (var profileNameInput = new SetNameDialog())
            {
                // Centres the dialog horizontally on the cursor and places it 10 pixels below it.
                location.Offset(-profileNameInput.Width / 2, 10);
                profileNameInput.Location = location;
                profileNameInput.ProjectName = newProfileName;
                profileNameInput.HelpText = "Give your profile a name";
                profileNameInput.Label = "Profile Name";
                profileNameInput.Text = "New Esi Sync Profile";
                if (DialogResult.OK != profileNameInput.ShowDialog(AppState.Get.App.AppMainForm))
                {
                    return Task.CompletedTask;
                }

                newProfileName = profileNameInput.ProjectName;
            }

            var pList = this.ViewModel.ProfileList;
            // A single entry is only the placeholder, which reads no profiles registered if the
            // page loaded without profiles; it is renamed now that a real profile follows.
            if (pList.Count == 1)
            {
                pList[0].Name = "no profile selected";
            }

            var profile = new SyncProfileModel
            {
                Name = newProfileName,
                Enabled = true,
                SystemProfile = false,
                IsDefault = false
            };
            var db = AppState.Get.DB;
            // ProfileId is read only after StoreNewSyncProfile returns, so the dictionary key and
            // option key are whatever id the store leaves on the model.
            db.StoreNewSyncProfile(profile);
            this._profiles.Add(profile.ProfileId, profile);

            pList.Add(new Shared.OptionItem { Key = profile.ProfileId, Name = profile.Name });
            // The mutated list is reassigned as a new copy, so the setter gets a different
            // reference than it already holds; RenameProfile and DeleteProfile do the same.
            this.ViewModel.ProfileList = pList.ToList();
            this.ViewModel.SelectedProfile = profile.ProfileId;
            AppState.Get.MainPresenter.LoadSyncProfiles();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the rename dialog filled with the current name. On OK it updates the cached model,
        /// the database and the option entry.
        /// </summary>
        internal Task RenameProfile(short profileId)
        {
            var location = Cursor.Position;
            var currentProfile = this._profiles[profileId];
            using (var nameDialog = new SetNameDialog())
            {
                location.Offset(-nameDialog.Width / 2, 10);
                nameDialog.Location = location;
                nameDialog.ProjectName = currentProfile.Name;
                nameDialog.HelpText = "Rename your profilee";
                nameDialog.Label = "Profile Name";
                nameDialog.Text = "Rename Esi Sync Profile";
                if (DialogResult.OK != nameDialog.ShowDialog(AppState.Get.App.AppMainForm))
                {
                    return Task.CompletedTask;
                }

                // The cached model changes here, before the database call.
                currentProfile.Name = nameDialog.ProjectName;
            }

            var db = AppState.Get.DB;
            db.RenameSyncProfile(currentProfile.ProfileId, currentProfile.Name);
            this.ViewModel.ProfileList.Find(x => x.Key == currentProfile.ProfileId).Name = currentProfile.Name;
            this.ViewModel.ProfileList = this.ViewModel.ProfileList.ToList();

            // Moving the selection to 0 and back gives it a real change to this profile, so the
            // module tree is rebuilt.
            this.ViewModel.SelectedProfile = 0;
            this.ViewModel.SelectedProfile = currentProfile.ProfileId;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Deletes the profile from the database, clears the selection, and removes the profile
        /// from _profiles and the option list; no confirmation is asked here.
        /// </summary>
        internal Task DeleteProfile(short profileId)
        {
            var currentProfile = this._profiles[profileId];
            var db = AppState.Get.DB;
            db.DeleteSyncProfile(currentProfile.ProfileId);
            // Selection moves to the placeholder key 0 first, for which the selection handler
            // builds nothing.
            this.ViewModel.SelectedProfile = 0;
            this._profiles.Remove(currentProfile.ProfileId);

            var pList = this.ViewModel.ProfileList;
            var found = pList.Find(x => x.Key == currentProfile.ProfileId);
            pList.Remove(found);
            this.ViewModel.ProfileList = this.ViewModel.ProfileList.ToList();
            // When the last profile is gone, only the placeholder remains at index 0. It gets the
            // same text LoadProfileDataAsync uses for an empty database.
            if (this._profiles.Count == 0)
            {
                this.ViewModel.ProfileList[0].Name = "no profiles registered";
                this.ViewModel.EmptyModulesListMsg = "no profiles found";
            }
            return Task.CompletedTask;
        }

        internal Task ResetProfiles()
        {
            // ResetSyncProfiles runs only on Yes.
            if (DialogResult.Yes == AppState.Get.App.ShowMessagebox("Irreversable Action Warning", "This will delete all custom esi sync profiles and reset to the built-in Standard Esi Sync profile.\nDo you want to continue?", GalraTecMessageBox.IconType.Warning, DialogResult.Yes, DialogResult.No))
            {
                var db = AppState.Get.DB;
                db.ResetSyncProfiles();
            }

            // The reload runs whether or not the user agreed, and the returned task is that
            // reload.
            return Task.Run(LoadProfileDataAsync);
        }

        /// <summary>
        /// Builds the bracketed suffix of a CrestMarketMins name from the MarketsVariations flags
        /// in subjectId. Both flags give " (Major Hubs + Active Orders)", one flag gives just that
        /// name in brackets, and none gives an empty string.
        /// </summary>
        internal static string GetMarketVariationName(long subjectId)
        {
            var markets = (MarketsVariations)(int)subjectId;
            var variations = new List<string>();
            if (markets.HasFlag(MarketsVariations.MajorTradeHubs))
            {
                variations.Add("Major Hubs");
            }

            if (markets.HasFlag(MarketsVariations.ActiveOrders))
            {
                variations.Add("Active Orders");
            }

            return variations.Count > 0 ? " (" + string.Join(" + ", variations) + ")" : string.Empty;
        }

        /// <summary>
        /// Falls back to the id as text when UserManager does not know the character, so every row
        /// still shows a name.
        /// </summary>
        internal static string GetCharName(int characterId)
        {
            return AppState.Get.UserManager.GetUserCharacter(characterId)?.Name ?? characterId.ToString();
        }
    }
}
