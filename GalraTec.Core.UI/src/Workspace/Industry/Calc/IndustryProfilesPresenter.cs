/*
 * Presents manufacturing profiles and the details of one chosen facility, keeping an in-memory
 * copy in step with the database. Each profile is a named set of industry facilities whose usage
 * records carry a bitmask of manufacturing groups. Construction hooks view-model events and loads
 * every stored profile in the background into _profiles and a selection list whose key-0 entry
 * stands for no selection. Profile and facility edits are written to the database and mirrored
 * into _profiles and the list, after which ProfileCreated, ProfileUpdated or ProfileDeleted is
 * raised. Choosing a facility builds a FacilityDetailsViewModel once, caches it in _facilityCache
 * and copies it into CurrentFacilityViewModel; tax, cost-index and fitting edits drop that cache
 * entry so the next selection rebuilds it. Rig fittings, picked slot by slot or pasted from
 * clipboard text, become per-group ME, TE and cost bonuses scaled by system security.
 */
using EsiSharp;
using GalraTec.Controls;
using GalraTec.Core.Cache;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using static System.Windows.Forms.DialogResult;
namespace GalraTec.Core.UI.Workspace.Industry.Calc
{
    #nullable enable
    /// <summary>
    /// Several methods hop to a pool thread with Task.Delay(1).ConfigureAwait(false) before
    /// touching view models, so property setters here are reached from pool threads as well as from
    /// the thread that called in.
    /// </summary>
    internal class IndustryProfilesPresenter : PresenterBase
    {
        #region Events

        /// <summary>
        /// Carries the id of a profile already removed from the database, _profiles and the
        /// selection list.
        /// </summary>
        public event Action<int>? ProfileDeleted;

        /// <summary>
        /// Raised only by NewProfile, after the profile is stored and selected but before the
        /// add-facility dialog opens; AddResetAunerProfile adds its profile without raising it.
        /// </summary>
        public event Action<int, string>? ProfileCreated;

        /// <summary>
        /// Raised after a rename, an added facility or a deleted facility; ticking manufacturing
        /// groups or changing fittings and bonus groups does not raise it.
        /// </summary>
        public event Action<int, string>? ProfileUpdated;

        #endregion Events

        #region Variables
        /// <summary>
        /// Fixed id of the preset profile built by AddResetAunerProfile, which deletes any profile
        /// already held under this id first, so at most one copy exists; it differs from 0, the key
        /// of the list's placeholder entry.
        /// </summary>
        private const int AUNER_PROFILE_ID = -1;
        /// <summary>
        /// The seven groups that an all-ship material or time rig effect sets together in
        /// SetRigEffects and clears in ResetRigEffects; every one must have an entry in
        /// vm.RigEffects, since those lookups dereference Find with !.
        /// </summary>
        private static readonly ManufacturingGroupsEnum[] ShipGroups =
        {
            ManufacturingGroupsEnum.Weapon,
            ManufacturingGroupsEnum.Horizontal,
            ManufacturingGroupsEnum.ShipModificationYield,
            ManufacturingGroupsEnum.Compute,
            ManufacturingGroupsEnum.Propulsion,
            ManufacturingGroupsEnum.Shields,
            ManufacturingGroupsEnum.AncientReliquaryComponents,
        };
        /// <summary>
        /// In-memory mirror of stored profiles keyed by ProfileId, filled by LoadProfileDataAsync
        /// and updated by every create, delete and facility edit; most methods index it with the
        /// current selection and so throw KeyNotFoundException when the key-0 placeholder is
        /// selected.
        /// </summary>
        private readonly Dictionary<int, ManufacturingProfileModel> _profiles = new Dictionary<int, ManufacturingProfileModel>();
        /// <summary>
        /// Built facility detail view models keyed by facility id, added by FacilitySelected and
        /// removed whenever tax, cost indices or an imported fitting change the data they were
        /// built from.
        /// </summary>
        private readonly Dictionary<long, FacilityDetailsViewModel> _facilityCache = new Dictionary<long, FacilityDetailsViewModel>();
        /// <summary>
        /// Shared systems cache; its Ready task is awaited at the end of loading and its
        /// SystemOptions feed the add-facility dialog's system choice and system-name lookup.
        /// </summary>
        private readonly SystemOptionsCache _systemsCache = SystemOptionsCache.Get;

        #endregion Variables
        /// <summary>
        /// Both view models exist before this body runs, because auto-property initializers run
        /// ahead of the constructor, so the event hooks below never meet null.
        /// </summary>
        public IndustryProfilesPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            // Selection changes route through ProfilesViewModel_SelectedProfileChanged, which
            // refreshes the facility list without awaiting it.
            ProfilesViewModel.SelectedProfileChanged += ProfilesViewModel_SelectedProfileChanged;
            ProfilesViewModel.CheckboxChanged += ProfilesViewModel_CheckboxChanged;
            // Loading starts on the thread pool without being awaited, so the constructor returns
            // while profiles are still being read and the list shows its loading text meanwhile.
            Task.Run(LoadProfileDataAsync).FireAndForget();
            // Tax edits on the shown facility are written back through
            // CurrentFacilityViewModel_FacilityTaxChanged.
            CurrentFacilityViewModel.FacilityTaxChanged += CurrentFacilityViewModel_FacilityTaxChanged;
        }

        /// <summary>
        /// Holds the profile selection list, the selected id, the facility list, the empty-list
        /// text and the rig-only filter flag that this presenter reads and writes.
        /// </summary>
        public IndustryProfilesViewModel ProfilesViewModel { get; } = new IndustryProfilesViewModel();

        /// <summary>
        /// One instance for the presenter's lifetime; SelectedFacilityChanged overwrites its fields
        /// on every selection instead of replacing it, so the FacilityTaxChanged subscription made
        /// in the constructor keeps working.
        /// </summary>
        public FacilityDetailsViewModel CurrentFacilityViewModel { get; } = new FacilityDetailsViewModel();

        /// <summary>
        /// Null until ShowAddFacilityDialog first runs, then reused for every later dialog; the
        /// AddFacility* handlers dereference it with ! and so require that dialog to have been
        /// opened at least once.
        /// </summary>
        public AddFacilityViewModel? AddFacilityViewModel { get; private set; }

        /// <summary>
        /// Character changes need no work here, so an already completed task is returned.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem) => Task.CompletedTask;

        /// <summary>
        /// Reads all stored profiles into _profiles and publishes them as the selection list,
        /// refreshing NPC facilities first when too few are stored; it calls _profiles.Add for each
        /// id, so a second run on the same presenter would throw on the first repeated key.
        /// </summary>
        internal async Task LoadProfileDataAsync()
        {
            // Task.Delay(1) always completes later, and ConfigureAwait(false) lets everything
            // after it continue on a pool thread rather than the caller's context, so the database
            // reads below do not run on a UI thread that called this directly.
            await Task.Delay(1).ConfigureAwait(false);
            var vm = ProfilesViewModel;
            vm.EmptyListMessage = "loading...";
            var db = AppState.Get.DB;
            // A count under 2000 stored NPC facilities triggers UpdateIndustryFacilities before
            // any profile is read, while the empty-list text reports the update.
            if (db.GetNpcFacilityCount() < 2000)
            {
                // We need to seed the database
                vm.EmptyListMessage = "Updating Npc Facilities...";
                await AppState.Get.Business.UpdateIndustryFacilities().ConfigureAwait(false);
            }
            // Restored after the possible facility update so the text again reflects profile
            // loading.
            vm.EmptyListMessage = "loading...";
            var results = db.GetManufacturingProfiles();
            // With no stored profiles the list holds only the key-0 placeholder, worded so an
            // empty list reads as none registered; NewProfile and the preset rename this entry
            // when the first real profile arrives.
            if (results.Count == 0)
            {
                var list = new List<OptionItem>()
                {
                    new OptionItem{ Key = 0, Name = "no profiles registered" },
                };
                vm.ProfileList = list;
                vm.EmptyListMessage = "no profiles found";
            }
            else
            {
                // The key-0 entry stays first in every list so that choosing it means no
                // selection; SelectedProfileChanged returns early for 0.
                var list = new List<OptionItem>()
                {
                    new OptionItem{ Key = 0, Name = "no profile selected" },
                };
                vm.EmptyListMessage = "no profile selected";
                foreach (var model in results)
                {
                    list.Add(new OptionItem { Key = model.ProfileId, Name = model.Name });
                    // Profile ids from the database must be unique, or Dictionary.Add throws and
                    // loading stops partway through the list.
                    _profiles.Add(model.ProfileId, model);
                }
                vm.ProfileList = list;
            }
            // Awaited last so the returned task completes only once the systems cache is ready,
            // which ShowAddFacilityDialog relies on when it reads SystemOptions.
            await _systemsCache.Ready.ConfigureAwait(false);
        }

        /// <summary>
        /// Suggests an unused name, lets the user edit it in a modal dialog, stores the new
        /// profile, adds and selects it in the list, raises ProfileCreated and then opens the
        /// add-facility dialog; cancelling the name dialog returns before anything is stored.
        /// </summary>
        internal Task NewProfile()
        {
            // Read before the dialog exists so the dialog can be placed just under the pointer.
            var location = Cursor.Position;
            // Numbering starts one past the profile count and climbs until no stored name matches:
            // with two profiles "My Profile 3" is tried first, and if a profile already has that
            // name, "My Profile 4" follows.
            int profile = _profiles.Count + 1;
            string newName;
            bool match = false;
            do
            {
                match = false;
                newName = $"My Profile {profile}";
                foreach (var item in _profiles.Values)
                {
                    if (item.Name == newName)
                    {
                        match = true;
                        break;
                    }
                }
                // Incremented after each check, so when the loop ends the number is one past the
                // accepted name; newName, not profile, carries the result.
                profile++;
            } while (match == true);
            using (var frm = new SetNameDialog())
            {
                // Centres the dialog horizontally on the pointer and puts it 10 pixels below it.
                location.Offset(-frm.Width / 2, 10);
                frm.Location = location;
                frm.ProjectName = newName;
                frm.HelpText = "Give your profile a name";
                frm.Label = "Profile Name";
                frm.Text = "Manufacturing Profile";
                // Any result other than OK abandons the new profile with nothing stored or
                // changed.
                if (frm.ShowDialog(AppState.Get.App.AppMainForm) != OK)
                {
                    return Task.CompletedTask;
                }
                newName = frm.ProjectName;
            }

            // update select drop down and save new versio
            var list = ProfilesViewModel.ProfileList;
            // A single entry means only the key-0 placeholder is present, so its "no profiles
            // registered" text becomes "no profile selected" before the first real entry joins it.
            if (list.Count == 1)
            {
                // empty list
                list[0].Name = "no profile selected";
            }
            // create profile and save it
            var profileModel = new ManufacturingProfileModel()
            {
                Name = newName,
                FacilityUsageList = new Dictionary<long, FacilityUsageModel>(),
                Facilites = new Dictionary<long, FacilityModel>()
            };
            // The ProfileId read on the next line comes from the model after storing, so the store
            // must leave a new unique id on it for _profiles.Add to succeed.
            AppState.Get.DB.StoreNewManufacturingProfile(profileModel);
            _profiles.Add(profileModel.ProfileId, profileModel);
            list.Add(new OptionItem { Key = profileModel.ProfileId, Name = profileModel.Name });
            // A fresh copy of the list is assigned so the view model receives a different instance
            // instead of the one it already holds.
            ProfilesViewModel.ProfileList = list.ToList();
            // The new id becomes the current profile, which ShowAddFacilityDialog reads through
            // SelectedProfile to know where to add the facility.
            ProfilesViewModel.SelectedProfile = profileModel.ProfileId;
            ProfileCreated?.Invoke(profileModel.ProfileId, profileModel.Name);

            // Ask for adding facility
            return ShowAddFacilityDialog();
        }

        /// <summary>
        /// Lets the user rename the selected profile in the same name dialog, then stores the name,
        /// updates its list entry and re-selects it; a profile must be selected, since the
        /// _profiles lookup throws for the key-0 placeholder.
        /// </summary>
        internal Task RenameProfile()
        {
            var location = Cursor.Position;
            var profileId = ProfilesViewModel.SelectedProfile;
            var currentProfile = _profiles[profileId];
            using (var frm = new SetNameDialog())
            {
                location.Offset(-frm.Width / 2, 10);
                frm.Location = location;
                frm.ProjectName = currentProfile.Name;
                frm.HelpText = "Rename your profilee";
                frm.Label = "Profile Name";
                frm.Text = "Manufacturing Profile";
                if (frm.ShowDialog(AppState.Get.App.AppMainForm) != OK)
                {
                    return Task.CompletedTask;
                }
                // The new name goes onto the cached model itself, so _profiles already holds it
                // when the database rename follows.
                currentProfile.Name = frm.ProjectName;
            }
            // rename profile
            AppState.Get.DB.RenameManufacturingProfile(currentProfile.ProfileId, currentProfile.Name);
            // update select drop down
            ProfilesViewModel.ProfileList.Find(x => x.Key == currentProfile.ProfileId).Name = currentProfile.Name;
            // Find returned the existing OptionItem, so its Name was changed in place; assigning a
            // copied list hands the view model a new instance carrying that change.
            ProfilesViewModel.ProfileList = ProfilesViewModel.ProfileList.ToList();
            // Stepping through 0 before the real id makes the selection change twice instead of
            // being set to the value it already had, so handling tied to a changed selection sees
            // the renamed profile.
            ProfilesViewModel.SelectedProfile = 0;
            ProfilesViewModel.SelectedProfile = currentProfile.ProfileId;
            ProfileUpdated?.Invoke(currentProfile.ProfileId, currentProfile.Name);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes the selected profile from the database, _profiles and the list without any
        /// confirmation and clears the selection; when none remain, the placeholder text and
        /// empty-list message return to their no-profiles state. A profile must be selected.
        /// </summary>
        internal Task DeleteProfile()
        {
            var currentProfile = _profiles[ProfilesViewModel.SelectedProfile];
            AppState.Get.DB.DeleteManufacturingProfile(currentProfile.ProfileId);
            // The selection is cleared before the profile leaves _profiles, so code keyed on the
            // current selection meets 0, which SelectedProfileChanged handles without a lookup.
            ProfilesViewModel.SelectedProfile = 0;
            _profiles.Remove(currentProfile.ProfileId);
            // update select drop down
            var results = ProfilesViewModel.ProfileList;
            var opItem = results.Find(x => x.Key == currentProfile.ProfileId);
            // Remove drops the first item equal to the entry found; the list is then copied so the
            // view model receives a new instance.
            results.Remove(opItem);
            ProfilesViewModel.ProfileList = ProfilesViewModel.ProfileList.ToList();
            // An empty _profiles means the list is back to the placeholder alone at index 0.
            if (_profiles.Count == 0)
            {
                ProfilesViewModel.ProfileList[0].Name = "no profiles registered";
                ProfilesViewModel.EmptyListMessage = "no profiles found";
            }
            ProfileDeleted?.Invoke(currentProfile.ProfileId);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Entry point for adding a facility to the currently selected profile through the shared
        /// dialog.
        /// </summary>
        internal Task AddFacility()
        {
            return ShowAddFacilityDialog();
        }

        /// <summary>
        /// Builds or rebuilds the preset profile under AUNER_PROFILE_ID: removes any earlier copy,
        /// seeds the owning corporation, its resolved name, two structures, their location records
        /// and the system's FwLevel, then stores a two-facility profile, fits rigs, fills bonus
        /// groups, reloads it from the database and selects it.
        /// </summary>
        internal async Task AddResetAunerProfile()
        {
            // Same pool-thread hop as in LoadProfileDataAsync before the run of database writes
            // below.
            await Task.Delay(1).ConfigureAwait(false);
            var list = ProfilesViewModel.ProfileList;
            var db = AppState.Get.DB;
            // Check for old
            if (_profiles.ContainsKey(AUNER_PROFILE_ID))
            {
                // Repeats DeleteProfile's steps for the fixed id but raises no ProfileDeleted,
                // since the profile is put back further down.
                db.DeleteManufacturingProfile(AUNER_PROFILE_ID);
                ProfilesViewModel.SelectedProfile = 0;
                _profiles.Remove(AUNER_PROFILE_ID);
                var opItem = list.Find(x => x.Key == AUNER_PROFILE_ID);
                list.Remove(opItem);
                ProfilesViewModel.ProfileList = ProfilesViewModel.ProfileList.ToList();
                if (_profiles.Count == 0)
                {
                    ProfilesViewModel.ProfileList[0].Name = "no profiles registered";
                    ProfilesViewModel.EmptyListMessage = "no profiles found";
                }
            }
            // Stored before the profile so that the owner, structure and location ids its
            // facilities refer to have matching records.
            db.StoreCorporation(new EsiSharp.Corporation
            {
                CorporationId = 98813201,
                Name = "Anvil Holdings",
                CeoId = 2123753468,
                CreatorId = 2123753468,
                DateFounded = new DateTime(2025, 9, 10, 15, 26, 0),
                HomeStationId = 60015046,
                Ticker = "ANVLH"
            });
            db.StoreName(new ResolvedId
            {
                Id = 98813201,
                Name = "Anvil Holdings",
                Category = EntityCategory.corporation
            });
            // Both structures share the owner and system given to the profile's facilities below;
            // their ids are the keys used in the profile's two dictionaries.
            db.StoreStructure(new EsiSharp.Structure()
            {
                StructureId = 1050827709022L,
                Name = "Auner - Anvil One",
                OwnerId = 98813201,
                SystemId = 30002059,
                Position = new EsiSharp.Position
                {
                    X = 3534632167674.563,
                    Y = -624970261471.731,
                    Z = -1345854315958.6929
                },
                TypeId = 35827
            });
            db.StoreStructure(new EsiSharp.Structure()
            {
                StructureId = 1050827868452L,
                Name = "Auner - Anvil Two",
                OwnerId = 98813201,
                SystemId = 30002059,
                Position = new EsiSharp.Position
                {
                    X = 3534633416314.0,
                    Y = -624970257879.0,
                    Z = -1345851298198.0
                },
                TypeId = 35836
            });
            // Location records for the same two structures, typed as structures in the same
            // system.
            db.StoreLocationModel(new LocationModel(1050827709022L, "Auner - Anvil One", LocationModelType.Structure, 30002059));
            db.StoreLocationModel(new LocationModel(1050827868452L, "Auner - Anvil Two", LocationModelType.Structure, 30002059));
            // FwLevel 5 later appears in a facility's details as FactionWarefareBonus 50, since
            // FacilitySelected multiplies the level by 10.
            var sci = db.GetSystemCostIndexModel(30002059);
            sci.FwLevel = 5;
            db.UpdateSystemCostIndex(sci);
            // The usage masks split the groups between the two facilities with no group in both:
            // the three reaction groups go to the second and every other listed group to the
            // first; each Tax of 0.01 shows as 1 in FacilitySelected, which multiplies by 100.
            var profile = new ManufacturingProfileModel()
            {
                ProfileId = AUNER_PROFILE_ID,
                Name = "Anvil Holdings Auner",
                FacilityUsageList = new Dictionary<long, FacilityUsageModel>()
                {
                    { 1050827709022, new FacilityUsageModel{ FacilityId = 1050827709022, Facility = "Anvil One", SystemId = 30002059, ManufacturingGroups = ManufacturingGroupsEnum.Charges | ManufacturingGroupsEnum.Drones | ManufacturingGroupsEnum.Implants | ManufacturingGroupsEnum.AncientReliquaryComponents | ManufacturingGroupsEnum.Shields | ManufacturingGroupsEnum.Propulsion | ManufacturingGroupsEnum.Starship | ManufacturingGroupsEnum.ShipModificationYield | ManufacturingGroupsEnum.Horizontal | ManufacturingGroupsEnum.Weapon | ManufacturingGroupsEnum.ComputeTurrets | ManufacturingGroupsEnum.Compute | ManufacturingGroupsEnum.Armor | ManufacturingGroupsEnum.Antimatter | ManufacturingGroupsEnum.Composite | ManufacturingGroupsEnum.HybridPolymers | ManufacturingGroupsEnum.Nanowire | ManufacturingGroupsEnum.FGBPostProcess } },
                    { 1050827868452, new FacilityUsageModel{ FacilityId = 1050827868452, Facility = "Anvil Two", SystemId = 30002059, ManufacturingGroups = ManufacturingGroupsEnum.BoosterReactions | ManufacturingGroupsEnum.SimpleReactions | ManufacturingGroupsEnum.ComplexReactions } },
                },
                Facilites = new Dictionary<long, FacilityModel>()
                {
                    { 1050827709022, new FacilityModel{ FacilityId = 1050827709022, FacilityName = "Anvil One", OwnerId = 98813201, RegionId = 10000042, SystemId = 30002059,  TypeId = 35827, Tax = 0.01f, StructureFitting = new Dictionary<FittingSlot, StructureFittingModel>(), BonusGroups = new List<RigBonusModel>() } },
                    { 1050827868452, new FacilityModel{ FacilityId = 1050827868452, FacilityName = "Anvil Two", OwnerId = 98813201, RegionId = 10000042, SystemId = 30002059, TypeId = 35836, Tax = 0.01f, StructureFitting = new Dictionary<FittingSlot, StructureFittingModel>(), BonusGroups = new List<RigBonusModel>() } },
                }
            };
            // Stored with empty fitting and bonus lists; the rigs and bonus groups added next are
            // written separately through UpdateManufacturingFacilityBonusAndFitting.
            db.StoreNewManufacturingProfile(profile);
            // The first facility gets three rigs in slots 40 to 42 and bonus values on most of its
            // manufacturing groups, none on reactions, with cost bonuses on the four groups that
            // SetRigEffects fills from a cost attribute.
            var facility1 = profile.Facilites[1050827709022];
            facility1.StructureFitting.Add(FittingSlot.Rig40, new StructureFittingModel { Slot = FittingSlot.Rig40, ModuleTypeId = 45548 });
            facility1.StructureFitting.Add(FittingSlot.Rig41, new StructureFittingModel { Slot = FittingSlot.Rig41, ModuleTypeId = 37180 });
            facility1.StructureFitting.Add(FittingSlot.Rig42, new StructureFittingModel { Slot = FittingSlot.Rig42, ModuleTypeId = 37183 });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Charges });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Drones });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Implants });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.AncientReliquaryComponents, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Shields, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Propulsion, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Starship, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ShipModificationYield, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Horizontal, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Weapon, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ComputeTurrets, ME = 0.0703m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Compute, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Armor, ME = 0.0703m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Antimatter, ME = 0.038m, TE = 0.38m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.BoosterReactions });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.SimpleReactions });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ComplexReactions });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Composite, TE = 0.38m, CostBonus = 0.19m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.HybridPolymers, TE = 0.38m, CostBonus = 0.19m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Nanowire, TE = 0.38m, CostBonus = 0.19m });
            facility1.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.FGBPostProcess, TE = 0.38m, CostBonus = 0.19m });
            db.UpdateManufacturingFacilityBonusAndFitting(facility1);
            // The second facility gets two rigs and bonus values only on the three reaction groups
            // it is assigned.
            var facility2 = profile.Facilites[1050827868452];
            facility2.StructureFitting.Add(FittingSlot.Rig40, new StructureFittingModel { Slot = FittingSlot.Rig40, ModuleTypeId = 46640 });
            facility2.StructureFitting.Add(FittingSlot.Rig41, new StructureFittingModel { Slot = FittingSlot.Rig41, ModuleTypeId = 46497 });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Charges });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Drones });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Implants });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.AncientReliquaryComponents });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Shields });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Propulsion });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Starship });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ShipModificationYield });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Horizontal });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Weapon });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ComputeTurrets });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Compute });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Armor });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Antimatter });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.BoosterReactions, ME = 0.024m, TE = 0.24m });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.SimpleReactions, ME = 0.024m, TE = 0.24m });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.ComplexReactions, ME = 0.024m, TE = 0.24m });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Composite });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.HybridPolymers });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.Nanowire });
            facility2.BonusGroups.Add(new RigBonusModel() { Group = ManufacturingGroupsEnum.FGBPostProcess });
            db.UpdateManufacturingFacilityBonusAndFitting(facility2);
            // Reloaded from the database so the copy entering _profiles matches what was stored.
            profile = db.GetManufacturingProfile(AUNER_PROFILE_ID);
            _profiles.Add(profile.ProfileId, profile);
            // Same placeholder switch as in NewProfile when this is the first real profile.
            if (list.Count == 1)
            {
                // empty list
                list[0].Name = "no profile selected";
            }
            list.Add(new OptionItem { Key = profile.ProfileId, Name = profile.Name });
            ProfilesViewModel.ProfileList = list.ToList();
            // The preset becomes the current profile; no ProfileCreated is raised for it.
            ProfilesViewModel.SelectedProfile = profile.ProfileId;
        }

        /// <summary>
        /// Removes one facility from the selected profile in the database and in memory, refreshes
        /// the facility list and, if facilities remain, hands every group no longer covered to the
        /// first remaining facility so each group keeps a facility; a null model is ignored.
        /// </summary>
        internal Task DeleteFacility(FacilityUsageModel model)
        {
            if (model is null)
            {
                return Task.CompletedTask;
            }
            var db = AppState.Get.DB;
            // remove facility
            db.DeleteManufacturingProfileFacility(ProfilesViewModel.SelectedProfile, model.FacilityId);
            // remove it from list
            var profile = _profiles[ProfilesViewModel.SelectedProfile];
            profile.FacilityUsageList.Remove(model.FacilityId);
            profile.Facilites.Remove(model.FacilityId);
            // Not awaited: the facility list refresh runs on its own while the group reassignment
            // below proceeds.
            SelectedProfileChanged(ProfilesViewModel.SelectedProfile);
            // With no facility left there is nothing to take the groups, so only the empty-list
            // text changes.
            if (profile.Facilites.Count == 0)
            {
                ProfilesViewModel.EmptyListMessage = "no facilities found for the profile";
            }
            else
            {
                // find all enabled manufacuring groups
                ManufacturingGroupsEnum currentGroups = 0;
                // ORs every remaining usage mask together; masks Charges and Drones|Armor give
                // Charges|Drones|Armor.
                foreach (var item in profile.FacilityUsageList.Values)
                {
                    currentGroups |= item.ManufacturingGroups;
                }
                // groups no longer covered by any facility
                ManufacturingGroupsEnum addGroups = currentGroups ^ ManufacturingGroupsEnum.EnableAll;
                // add it to first facility
                var facility = profile.FacilityUsageList.Values.First();
                // XOR with EnableAll removes the covered bits from EnableAll, given that usage
                // masks hold only bits inside EnableAll: if EnableAll were
                // Charges|Drones|Armor|Weapon and the remaining facilities cover
                // Charges|Drones|Armor, Weapon goes to the facility that enumerates first in the
                // dictionary.
                facility.ManufacturingGroups |= addGroups;
                // sace it to the database
                db.UpdateManufacturingFacilityUsage(profile.ProfileId, facility);
                // Copying the profile list hands the view model a new instance after the change.
                ProfilesViewModel.ProfileList = ProfilesViewModel.ProfileList.ToList();
            }
            // Raised in both branches, including when the profile is left with no facilities.
            ProfileUpdated?.Invoke(profile.ProfileId, profile.Name);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Resets and fills the shared add-facility view model for its current system, shows the
        /// modal dialog and, on OK, stores the chosen facility under the selected profile with a
        /// usage record, adds both to the in-memory profile and refreshes the facility list.
        /// </summary>
        private async Task ShowAddFacilityDialog()
        {
            // Created once and kept, so the system chosen in an earlier dialog stays selected;
            // only the facility fields are reset below.
            if (AddFacilityViewModel == null)
            {
                AddFacilityViewModel = new AddFacilityViewModel
                {
                    SystemOptions = _systemsCache.SystemOptions
                };
            }
            var vm = AddFacilityViewModel;
            // Reset
            vm.FacilityId = 0;
            // Clears the previous pick so a dialog reopened after an earlier add does not start
            // with that facility, its tax or its owner.
            vm.FacilityName = null;
            vm.FacilityTypeId = 0;
            vm.FacilityTypeName = null;
            vm.ManufacturingTax = 0m;
            vm.Owner = null;
            vm.OwnerId = 0;
            // Fills cost indices and the structure and station lists for the currently selected
            // system before the dialog is shown, so the lists are ready when it opens.
            await AddFacilitySystemChanged(AddFacilityViewModel);
            // Disposed by the using block once it closes, confirmed or not; any result but OK
            // leaves the profile unchanged.
            using (var frm = new IndustryProfilesAddFactilityDialog())
            {
                frm.SetPresenter(this);
                if (frm.ShowDialog(AppState.Get.App.AppMainForm) != OK)
                {
                    return;
                }
            }

            // After the modal dialog closes, the storage work below continues on a pool thread.
            await Task.Delay(1).ConfigureAwait(false);
            var db = AppState.Get.DB;
            // store in database
            var profile = _profiles[ProfilesViewModel.SelectedProfile];
            // Groups are set here only for a profile's first facility; later facilities gain
            // groups through ProfileItemCheckChange.
            var usageModel = new FacilityUsageModel
            {
                SystemId = vm.SelectedSystem,
                FacilityId = vm.FacilityId,
                Facility = vm.FacilityName
            };
            // The first facility of a profile takes every group, so each group has a facility from
            // the start.
            if (profile.Facilites.Count == 0)
            {
                usageModel.ManufacturingGroups = ManufacturingGroupsEnum.EnableAll;
            }
            // The full facility record comes from the dialog's view model; it and the usage record
            // are stored in one call.
            var facilityModel = vm.ToFacilityModel();
            db.AddManufacturingProfileFacility(profile.ProfileId, facilityModel, usageModel);
            // Both dictionaries are keyed by facility id, so choosing a facility the profile
            // already holds makes Add throw after the database call has already been made.
            profile.FacilityUsageList.Add(usageModel.FacilityId, usageModel);
            profile.Facilites.Add(facilityModel.FacilityId, facilityModel);
            // UI refresh
            await SelectedProfileChanged(profile.ProfileId).ConfigureAwait(false);
            // Raised after the list refresh has finished, since the refresh is awaited here.
            ProfileUpdated?.Invoke(profile.ProfileId, profile.Name);
        }

        /// <summary>
        /// Event handlers cannot await, so the refresh runs without waiting and its task goes to
        /// FireAndForget.
        /// </summary>
        private void ProfilesViewModel_SelectedProfileChanged(int profileId)
        {
            SelectedProfileChanged(profileId).FireAndForget();
        }
        /// <summary>
        /// Publishes the chosen profile's facility usage records, then resolves any record still
        /// without a facility name and republishes if one changed; profile 0 leaves the list
        /// cleared and shows the no-selection text.
        /// </summary>
        private async Task SelectedProfileChanged(int profileId)
        {
            // Cleared first so the list never shows facilities of the previous profile while this
            // one loads or after choosing 0.
            ProfilesViewModel.ProfileFacilities = null;
            if (profileId == 0)
            {
                ProfilesViewModel.EmptyListMessage = "no profile selected";
                return;
            }
            // Set before the list so that a profile without facilities shows the no-facilities
            // text.
            ProfilesViewModel.EmptyListMessage = "no facilities found for the profile";
            var profile = _profiles[profileId];
            // Shown at once with whatever names are stored; missing names are filled in below and
            // the list is published again.
            ProfilesViewModel.ProfileFacilities = profile.FacilityUsageList.Values.ToList();
            // check for any structure name/owner errors
            bool updated = false;
            foreach (var usageModel in profile.FacilityUsageList.Values)
            {
                // A null name marks a record stored without one; the resolved name goes onto both
                // the usage record and the facility record with the same id.
                if (usageModel.Facility == null)
                {
                    updated = true;
                    // fix name
                    var location = await AppState.Get.Business.ResolveLocation(usageModel.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                    usageModel.Facility = location.Name;
                    // The facility dictionary must hold every id in the usage list, or this
                    // indexer throws.
                    profile.Facilites[usageModel.FacilityId].FacilityName = location.Name;
                }
            }
            // A second copy of the values is published only when a name changed, so the view
            // receives the resolved names.
            if (updated)
            {
                ProfilesViewModel.ProfileFacilities = profile.FacilityUsageList.Values.ToList();
            }
        }
        /// <summary>
        /// Copies the cached details of one facility into CurrentFacilityViewModel after resetting
        /// every field, so nothing of a previous facility survives; id 0 leaves only the defaults.
        /// The id must already be in _facilityCache, which FacilitySelected ensures before calling.
        /// </summary>
        private async Task SelectedFacilityChanged(long facilityId)
        {
            var facility = this.CurrentFacilityViewModel;
            facility.FacilityId = 0;
            facility.FacilityName = null;
            facility.FacilityTypeId = 0;
            facility.FacilityTypeName = null;
            facility.SelectedSystem = 0;
            facility.SystemName = null;
            facility.RegionId = 0;
            facility.Region = null;
            facility.OwnerId = 0;
            facility.Owner = null;
            facility.StructureEffects = null;
            facility.ManufacturingTax = 0m;
            facility.StructureFitting = null;
            facility.RigEffects = null;
            facility.ServiceModules = null;
            // 0.14 is the same fallback index used when a system has no stored cost record in
            // FacilitySelected and AddFacilitySystemChanged.
            facility.CopyingIndex = 0.14m;
            facility.ManufacturingIndex = 0.14m;
            facility.ReactionsIndex = 0.14m;
            facility.ResearchMeIndex = 0.14m;
            facility.ResearchTeIndex = 0.14m;
            facility.InventionsIndex = 0.14m;
            facility.EnableSciEditing = false;
            facility.Rigs = null;
            facility.NpcServices = null;
            facility.FacilityImage = null;
            // Ids above 0 only; 0 clears the view when no facility is selected.
            if (facilityId > 0)
            {
                var fac = _facilityCache[facilityId];
                facility.FacilityId = fac.FacilityId;
                facility.FacilityName = fac.FacilityName;
                facility.FacilityTypeId = fac.FacilityTypeId;
                facility.FacilityTypeName = fac.FacilityTypeName;
                facility.SelectedSystem = fac.SelectedSystem;
                facility.SystemName = fac.SystemName;
                facility.RegionId = fac.RegionId;
                facility.Region = fac.Region;
                facility.OwnerId = fac.OwnerId;
                facility.Owner = fac.Owner;
                facility.StructureEffects = fac.StructureEffects;
                facility.ManufacturingTax = fac.ManufacturingTax;
                // With OnlyRigSlots ticked and a facility that is not an NPC station, only slots
                // 40 to 47 are shown; the check reads IsNpcStation of the view model after the
                // fields above were copied in.
                if (!facility.IsNpcStation && ProfilesViewModel.OnlyRigSlots)
                {
                    List<StructureFittingModel> list = new List<StructureFittingModel>();
                    foreach (var item in fac.StructureFitting)
                    {
                        // Slot values 40 to 47 are the rig slots, the same range the fitting code
                        // fills from Rig40.
                        if ((int)item.Slot >= 40 && (int)item.Slot <= 47)
                        {
                            list.Add(item);
                        }
                    }
                    facility.StructureFitting = list;
                }
                else
                {
                    facility.StructureFitting = fac.StructureFitting;
                }
                facility.RigEffects = fac.RigEffects;
                facility.ServiceModules = fac.ServiceModules;
                // The handler is detached while the index values are copied in and reattached
                // after, so these assignments cannot reach
                // CurrentFacilityViewModel_SciRecordChanged and be written back to the database as
                // a user edit.
                facility.SciRecordChanged -= CurrentFacilityViewModel_SciRecordChanged;
                facility.CopyingIndex = fac.CopyingIndex;
                facility.ManufacturingIndex = fac.ManufacturingIndex;
                facility.ReactionsIndex = fac.ReactionsIndex;
                facility.ResearchMeIndex = fac.ResearchMeIndex;
                facility.ResearchTeIndex = fac.ResearchTeIndex;
                facility.InventionsIndex = fac.InventionsIndex;
                facility.FactionWarefareBonus = fac.FactionWarefareBonus;
                facility.EnableSciEditing = fac.EnableSciEditing;
                facility.SciRecordChanged += CurrentFacilityViewModel_SciRecordChanged;
                facility.Rigs = fac.Rigs;
                facility.NpcServices = fac.NpcServices;
                // The icon is fetched rather than copied, and this await comes last, so every
                // other field is already set when the method yields.
                facility.FacilityImage = await AppState.Get.Business.GetTypeIcon(facility.FacilityTypeId).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Shows one facility of the selected profile: on first selection it completes older
        /// records missing name, region or owner, builds a FacilityDetailsViewModel with icon, tax,
        /// cost indices and, for player structures, effects, rigs and a full slot layout, and
        /// caches it; every call then copies the cached entry into CurrentFacilityViewModel. Null
        /// clears the view.
        /// </summary>
        internal async Task FacilitySelected(FacilityUsageModel? model)
        {
            // Stored indices are fractions and the view shows percentages, so each is multiplied
            // by 100: 0.0123 becomes 1.23.
            const int TAX_RAND = 100;
            // FwLevel is stored as a level and shown multiplied by 10: level 5 shows 50.
            const int SUCCESS_RAND = 10;
            await Task.Delay(1).ConfigureAwait(false);
            // A null model resets CurrentFacilityViewModel to its defaults.
            if (model is null)
            {
                await SelectedFacilityChanged(0).ConfigureAwait(false);
                return;
            }
            // A cached entry is reused as is; callers that change the underlying data remove it
            // first so this branch rebuilds it.
            if (!_facilityCache.ContainsKey(model.FacilityId))
            {
                // The facility must belong to the selected profile, since both lookups here throw
                // otherwise.
                var profile = _profiles[ProfilesViewModel.SelectedProfile];
                var facility = profile.Facilites[model.FacilityId];
                // Check if facility has missing information, eg it is a legacy record
                if (facility.FacilityName == null)
                {
                    // Facility Name (pull from name resolver and covers ua-z structure lookup)
                    var location = await AppState.Get.Business.ResolveLocation(facility.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                    // Written onto the in-memory facility record, so later selections find the
                    // name already present.
                    facility.FacilityName = location.Name;
                }
                if (facility.RegionId == 0)
                {
                    // Region
                    var system = AppState.Get.Business.LookupSystemModel(facility.SystemId);
                    facility.Region = system.RegionName;
                    facility.RegionId = system.RegionId;
                }
                if (facility.OwnerId == 0)
                {
                    // Owner
                    var structure = AppState.Get.DB.GetStructure(facility.FacilityId);
                    // The owner id comes from the stored structure record, which must exist for
                    // this facility id; the owner name is then resolved from that id.
                    facility.OwnerId = structure.OwnerId;
                    var ownerName = await AppState.Get.Business.GetNameAsync(facility.OwnerId).ConfigureAwait(false);
                    facility.Owner = ownerName;
                }
                // A fresh view model per facility; it is cached and later copied field by field
                // into CurrentFacilityViewModel, not shown directly.
                var vm = new FacilityDetailsViewModel();
                vm.FacilityId = facility.FacilityId;
                vm.FacilityImage = await AppState.Get.Business.GetTypeIcon(facility.TypeId).ConfigureAwait(false);
                vm.FacilityName = facility.FacilityName;
                vm.FacilityTypeId = facility.TypeId;
                vm.FacilityTypeName = facility.TypeName;
                vm.SelectedSystem = facility.SystemId;
                vm.SystemName = facility.SystemName;
                vm.RegionId = facility.RegionId;
                vm.Region = facility.Region;
                vm.OwnerId = facility.OwnerId;
                vm.Owner = facility.Owner;
                // Tax is stored as a fraction and shown as a percentage: 0.01 becomes 1, and a
                // null tax shows 0.
                vm.ManufacturingTax = (decimal)(facility.Tax ?? 0f) * 100;
                // Index
                var systemCosts = AppState.Get.DB.GetSystemCostIndexModel(facility.SystemId);
                // The cast comes before the multiply, so a missing cost record gives null through
                // ?. and falls back to 0.14 rather than 0.
                vm.ManufacturingIndex = ((decimal?)systemCosts?.TaxManufacturing * TAX_RAND) ?? 0.14m;
                vm.CopyingIndex = ((decimal?)systemCosts?.TaxCopying * TAX_RAND) ?? 0.14m;
                vm.ResearchMeIndex = ((decimal?)systemCosts?.TaxResearchME * TAX_RAND) ?? 0.14m;
                vm.ResearchTeIndex = ((decimal?)systemCosts?.TaxResearchTE * TAX_RAND) ?? 0.14m;
                vm.ReactionsIndex = ((decimal?)systemCosts?.TaxReaction * TAX_RAND) ?? 0.14m;
                vm.InventionsIndex = ((decimal?)systemCosts?.TaxInvention * TAX_RAND) ?? 0.14m;
                // A missing cost record yields null and a bonus of 0.
                vm.FactionWarefareBonus = (systemCosts?.FwLevel * SUCCESS_RAND) ?? 0m;
                // Index editing is enabled only for system ids from 31000000 up to, but not
                // including, 32000000.
                vm.EnableSciEditing = facility.SystemId >= 31000000 && facility.SystemId < 32000000;
                vm.NpcServices = null;
                // NPC facilities skip rigs, effects and fitting entirely, so those fields stay at
                // their defaults in the cached view model.
                if (!facility.IsNpcFacility)
                {
                    // Rigs
                    vm.RigEffects = facility.BonusGroups;
                    var type = AppState.Get.DB.GetItemTypeEx(facility.TypeId);
                    // Service module and rig choices both start with a "None" option keyed 0,
                    // which SlotChanged treats as emptying a slot.
                    vm.ServiceModules = MakeServiceModuleList();
                    vm.Rigs = MakeRigList(type);
                    List<StructureEffectModel> structureEffectList = new List<StructureEffectModel>();
                    // Each structure bonus attribute is a multiplier and the shown value is its
                    // reduction: a material multiplier of 0.99 shows as 0.01. An attribute the
                    // type lacks adds no row.
                    if (type.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_MatBonus, out var me))
                    {
                        structureEffectList.Add(new StructureEffectModel
                        {
                            Effect = "ME Bonus",
                            Value = (1 - me)
                        });
                    }
                    if (type.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_TimeBonus, out var te))
                    {
                        structureEffectList.Add(new StructureEffectModel
                        {
                            Effect = "TE Bonus",
                            Value = (1 - te)
                        });
                    }
                    if (type.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_CostBonus, out var cost))
                    {
                        structureEffectList.Add(new StructureEffectModel
                        {
                            Effect = "Cost Bonus",
                            Value = (1 - cost)
                        });
                    }
                    if (type.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ReactionTimeMultiplier, out var rTime))
                    {
                        structureEffectList.Add(new StructureEffectModel
                        {
                            Effect = "Reaction TE Bonus",
                            Value = (1 - rTime)
                        });
                    }
                    if (type.DogmaAttributes.TryGetValue(DogmaAttributesEnum.RefiningYieldBonus, out var refine))
                    {
                        // The refining yield attribute is read as a percentage: 2 becomes 0.02.
                        structureEffectList.Add(new StructureEffectModel
                        {
                            Effect = "Refinement Yield Bonus",
                            Value = refine / 100f
                        });
                    }

                    vm.StructureEffects = structureEffectList;
                    // Fitting
                    var fittingList = facility.StructureFitting;
                    // High 
                    var rangeHigh = (int)type.DogmaAttributes[DogmaAttributesEnum.HighSlots] + 10;
                    // Slot families are numbered by tens: high slots from 10, medium from 20, low
                    // from 30, rigs from 40 and services from 50. A type with 3 high slots gives
                    // rangeHigh 13, so slots 10, 11 and 12 are ensured.
                    for (int i = 10; i < rangeHigh; i++)
                    {
                        // Stored modules are kept; only slots with no stored entry receive an
                        // "(empty)" placeholder.
                        if (!fittingList.ContainsKey((FittingSlot)(byte)i))
                        {
                            var fit = new StructureFittingModel
                            {
                                Slot = (FittingSlot)(byte)i,
                                Module = "(empty)"
                            };
                            fittingList.TryAdd(fit.Slot, fit);
                        }
                    }
                    // Med
                    var rangeMed = (int)type.DogmaAttributes[DogmaAttributesEnum.MediumSlots] + 20;
                    // The slot attribute indexers throw when a structure type lacks one of these
                    // counts, so each non-NPC type needs all five.
                    for (int i = 20; i < rangeMed; i++)
                    {
                        var fit = new StructureFittingModel
                        {
                            Slot = (FittingSlot)(byte)i,
                            Module = "(empty)"
                        };
                        fittingList.TryAdd(fit.Slot, fit);
                    }
                    // Low
                    var rangeLow = (int)type.DogmaAttributes[DogmaAttributesEnum.LowSlots] + 30;
                    for (int i = 30; i < rangeLow; i++)
                    {
                        var fit = new StructureFittingModel
                        {
                            Slot = (FittingSlot)(byte)i,
                            Module = "(empty)"
                        };
                        fittingList.TryAdd(fit.Slot, fit);
                    }
                    // Service 
                    var rangeService = (int)type.DogmaAttributes[DogmaAttributesEnum.ServiceSlots] + 50;
                    for (int i = 50; i < rangeService; i++)
                    {
                        var fit = new StructureFittingModel
                        {
                            Slot = (FittingSlot)(byte)i,
                            Module = "(empty)"
                        };
                        fittingList.TryAdd(fit.Slot, fit);
                    }
                    // Rigs
                    var rangeRig = (int)type.DogmaAttributes[DogmaAttributesEnum.RigSlots] + 40;
                    // The rig count plus 40 bounds the rig slots; three rigs give 40, 41 and 42,
                    // inside the 40 to 47 range the rig checks use.
                    for (int i = 40; i < rangeRig; i++)
                    {
                        var fit = new StructureFittingModel
                        {
                            Slot = (FittingSlot)(byte)i,
                            Module = "(empty)"
                        };
                        fittingList.TryAdd(fit.Slot, fit);
                    }
                    // fittingList is the profile's own dictionary, so the placeholders join the
                    // in-memory facility record as well as the view.
                    vm.StructureFitting = facility.StructureFitting.Values.ToList();
                }
                // Add throws if the id is already cached; the ContainsKey check above guards it
                // for this call.
                _facilityCache.Add(vm.FacilityId, vm);
            }
            // Runs on every call, cached or not, and is awaited so the icon is set before this
            // method completes.
            await SelectedFacilityChanged(model.FacilityId);
        }

        /// <summary>
        /// Rebuilds the shown fitting when the rig-only checkbox flips, always from the cached full
        /// slot list so that turning the filter off restores every slot.
        /// </summary>
        private void ProfilesViewModel_CheckboxChanged()
        {
            var current = this.CurrentFacilityViewModel;
            // Nothing is shown, or the shown facility was dropped from the cache, so there is no
            // full list to filter.
            if (!_facilityCache.TryGetValue(this.CurrentFacilityViewModel.FacilityId, out var cache))
            {
                return;
            }
            // Same filter as SelectedFacilityChanged: rig slots 40 to 47 only, for facilities that
            // are not NPC stations, with the box ticked.
            if (!current.IsNpcStation && ProfilesViewModel.OnlyRigSlots)
            {
                // rebuild
                List<StructureFittingModel> list = new List<StructureFittingModel>();
                foreach (var item in cache.StructureFitting)
                {
                    if ((int)item.Slot >= 40 && (int)item.Slot <= 47)
                    {
                        list.Add(item);
                    }
                }
                current.StructureFitting = list;
            }
            else
            {
                current.StructureFitting = cache.StructureFitting;
            }
        }

        /// <summary>
        /// Moves a manufacturing group to the given facility when it is ticked there: any other
        /// listed facility holding the group loses it and is saved, then this facility gains it and
        /// is saved, so each group stays with exactly one facility. Ticking a group the facility
        /// already has does nothing, so no group is left without a facility from here.
        /// </summary>
        internal async Task ProfileItemCheckChange(FacilityUsageModel model, ManufacturingGroupsEnum manufacturingGroup)
        {
            await Task.Delay(1).ConfigureAwait(false);
            // Only a group the facility lacks is acted on: Drones held by facility A and ticked on
            // B leaves A without Drones and B with it.
            if ((model.ManufacturingGroups & manufacturingGroup) == 0)
            {
                // The complement mask clears just this group's bit and keeps every other group the
                // facility holds.
                ManufacturingGroupsEnum notFlag = ~manufacturingGroup;
                foreach (var item in ProfilesViewModel.ProfileFacilities)
                {
                    // Reference comparison skips the facility being ticked.
                    if (item == model)
                    {
                        continue;
                    }
                    if ((item.ManufacturingGroups & manufacturingGroup) > 0)
                    {
                        // remove tick mark
                        item.ManufacturingGroups &= notFlag;
                        // Each changed facility is written separately under the selected profile
                        // id.
                        AppState.Get.DB.UpdateManufacturingFacilityUsage(ProfilesViewModel.SelectedProfile, item);
                    }
                }
                // mark current selection
                model.ManufacturingGroups |= manufacturingGroup;
                AppState.Get.DB.UpdateManufacturingFacilityUsage(ProfilesViewModel.SelectedProfile, model);
            }
        }

        /// <summary>
        /// Refreshes the add-facility view model for its selected system: cost indices, cleared
        /// station and structure picks, the system name, the player structure list and the NPC
        /// station list, resolving missing facility names before each list is assigned.
        /// </summary>
        internal async Task AddFacilitySystemChanged(AddFacilityViewModel vm)
        {
            const int TAX_RAND = 100;
            await Task.Delay(1).ConfigureAwait(false);
            // Index
            var costIndex = AppState.Get.Business.GetSystemCostIndexModel(vm.SelectedSystem);
            // Same fraction-to-percentage scaling and 0.14 fallback as FacilitySelected, here read
            // through the business layer.
            vm.ManufacturingIndex = ((decimal?)costIndex?.TaxManufacturing * TAX_RAND) ?? 0.14m;
            vm.CopyingIndex = ((decimal?)costIndex?.TaxCopying * TAX_RAND) ?? 0.14m;
            vm.ResearchMeIndex = ((decimal?)costIndex?.TaxResearchME * TAX_RAND) ?? 0.14m;
            vm.ResearchTeIndex = ((decimal?)costIndex?.TaxResearchTE * TAX_RAND) ?? 0.14m;
            vm.ReactionsIndex = ((decimal?)costIndex?.TaxReaction * TAX_RAND) ?? 0.14m;
            vm.InventionsIndex = ((decimal?)costIndex?.TaxInvention * TAX_RAND) ?? 0.14m;
            // name
            vm.Station = null;
            vm.StationType = null;
            vm.NpcServices = null;
            // Structure
            vm.Structure = null;
            vm.StructureType = null;
            // The selected system must be among SystemOptions, since the ! dereference of Find
            // throws otherwise.
            vm.SystemName = vm.SystemOptions.Find(x => x.Key == vm.SelectedSystem)!.Name;
            // likely a bulk operation will be performed with names,
            // especially after structure search, therefore faster to
            // update all at once as second step eg don't overwrite
            // the UI representation with DB middle step
            var business = AppState.Get.Business;
            // Each ResolveLocation call is awaited in turn, so a system with many unnamed
            // structures costs one lookup per structure before the list appears.
            var playerFacilities = business.GetStructuresAsFacilityModels(vm.SelectedSystem);
            foreach (var structure in playerFacilities)
            {
                // Remote structures might not have names at this point
                if (structure.FacilityName == null)
                {
                    var location = await business.ResolveLocation(structure.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                    structure.FacilityName = location.Name;
                }
            }
            vm.StructureList = playerFacilities;
            var stations = business.GetNpcFacilities(vm.SelectedSystem);
            // The station list is edited in place, so the loop runs over a ToList copy; removing
            // from a list while enumerating it directly would throw.
            foreach (var item in stations.ToList())
            {
                // Entries with facility id 0 are left out of the list offered.
                if (item.FacilityId == 0)
                {
                    stations.Remove(item);
                    continue;
                }
                // Check if name has been updated in a previous session
                if (item.FacilityName == null)
                {
                    var location = await business.ResolveLocation(item.FacilityId, CurrentUserCharacter).ConfigureAwait(false);
                    item.FacilityName = location.Name;
                }
            }
            // Assigned only after the removals and name lookups above.
            vm.StationList = stations;
            return;
        }
        /// <summary>
        /// Runs a structure search by name for the add-facility dialog, drops results outside the
        /// dialog's selected system, and either reports that nothing matched or reloads the
        /// dialog's structure list for that system from GetStructuresAsFacilityModels.
        /// </summary>
        internal async Task AddFacilitySearch(string name)
        {
            var list = await AppState.Get.Business.StructureSearch(name, this.CurrentUserCharacter, false).ConfigureAwait(false);
            // Loops over a copy so results can be removed from list during the loop.
            foreach (var item in list.ToList())
            {
                if (item.SystemId != AddFacilityViewModel!.SelectedSystem)
                {
                    // not in chosen system
                    list.Remove(item);
                }
            }
            // Only results in the selected system count; matches elsewhere still end in the
            // no-match message.
            if (list.Count == 0)
            {
                AppState.Get.App.ShowMessagebox("Structure Search", "No matches found", GalraTecMessageBox.IconType.Information, OK);
            }
            else
            {
                // The list shown is rebuilt for the whole system rather than limited to the search
                // hits.
                AddFacilityViewModel!.StructureList = AppState.Get.Business.GetStructuresAsFacilityModels(AddFacilityViewModel.SelectedSystem);
            }
        }

        /// <summary>
        /// Copies a chosen NPC station into the add-facility view model and derives its service
        /// names from the station's service flags.
        /// </summary>
        internal async Task AddFacilityNpcStationSelected(FacilityModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            // The facility id is narrowed to int here and for the services lookup, so station ids
            // must fit in an int.
            AddFacilityViewModel!.StationId = (int)model.FacilityId;
            AddFacilityViewModel.Station = model.FacilityName;
            AddFacilityViewModel.StationType = model.TypeName;
            AddFacilityViewModel.StationTypeId = model.TypeId;
            AddFacilityViewModel.StationOwnerId = model.OwnerId;
            AddFacilityViewModel.StationOwner = model.Owner;
            var services = new List<string>();
            // Refinery adds "Reprocessing", Factory adds "Manufacturing" and "Inventions", and
            // LaboratoryOperation adds the copy and both research entries; a station with none of
            // these gets an empty list.
            var tmp = AppState.Get.DB.GetStationServices((int)model.FacilityId);
            if (tmp.Contains(StationServices.Refinery))
            {
                services.Add("Reprocessing");
            }
            if (tmp.Contains(StationServices.Factory))
            {
                services.Add("Manufacturing");
                services.Add("Inventions");
            }
            if (tmp.Contains(StationServices.LaboratoryOperation))
            {
                services.Add("Copy Jobs");
                services.Add("Research ME");
                services.Add("Research TE");
            }
            AddFacilityViewModel.NpcServices = services;
        }

        /// <summary>
        /// Copies a chosen player structure into the add-facility view model, then builds its rig
        /// and service choices, an all-empty slot layout, its structure bonus rows and one empty
        /// rig-bonus entry per manufacturing group.
        /// </summary>
        internal async Task AddFacilityStructureSelected(FacilityModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            AddFacilityViewModel!.StructureId = model.FacilityId;
            AddFacilityViewModel.Structure = model.FacilityName;
            AddFacilityViewModel.StructureType = model.TypeName;
            AddFacilityViewModel.StructureTypeId = model.TypeId;
            AddFacilityViewModel.RegionId = model.RegionId;
            AddFacilityViewModel.Region = model.Region;
            AddFacilityViewModel.OwnerId = model.OwnerId;
            AddFacilityViewModel.Owner = model.Owner;
            // Fraction to percentage, as in FacilitySelected: 0.01 becomes 1 and null becomes 0.
            AddFacilityViewModel.ManufacturingTax = ((decimal)(model.Tax ?? 0f)) * 100;
            // The structure type record supplies rig size, slot counts and bonus attributes; all
            // five slot attributes must be present, as the indexers below throw otherwise.
            var structure = AppState.Get.DB.GetItemTypeEx(model.TypeId);
            // Rigs
            AddFacilityViewModel.ServiceModules = MakeServiceModuleList();
            AddFacilityViewModel.Rigs = MakeRigList(structure);
            // Fitting
            List<StructureFittingModel> fittingList = new List<StructureFittingModel>();
            // High 
            var rangeHigh = (int)structure.DogmaAttributes[DogmaAttributesEnum.HighSlots] + 10;
            // Same numbering as FacilitySelected, but a fresh list is built with every slot empty,
            // since a new facility has no stored fitting.
            for (int i = 10; i < rangeHigh; i++)
            {
                fittingList.Add(new StructureFittingModel
                {
                    Slot = (FittingSlot)(byte)i,
                    Module = "(empty)"
                });
            }
            // Med
            var rangeMed = (int)structure.DogmaAttributes[DogmaAttributesEnum.MediumSlots] + 20;
            for (int i = 20; i < rangeMed; i++)
            {
                fittingList.Add(new StructureFittingModel
                {
                    Slot = (FittingSlot)(byte)i,
                    Module = "(empty)"
                });
            }
            // Low
            var rangeLow = (int)structure.DogmaAttributes[DogmaAttributesEnum.LowSlots] + 30;
            for (int i = 30; i < rangeLow; i++)
            {
                fittingList.Add(new StructureFittingModel
                {
                    Slot = (FittingSlot)(byte)i,
                    Module = "(empty)"
                });
            }
            // Service 
            var rangeService = (int)structure.DogmaAttributes[DogmaAttributesEnum.ServiceSlots] + 50;
            for (int i = 50; i < rangeService; i++)
            {
                fittingList.Add(new StructureFittingModel
                {
                    Slot = (FittingSlot)(byte)i,
                    Module = "(empty)"
                });
            }
            // Rigs
            var rangeRig = (int)structure.DogmaAttributes[DogmaAttributesEnum.RigSlots] + 40;
            for (int i = 40; i < rangeRig; i++)
            {
                fittingList.Add(new StructureFittingModel
                {
                    Slot = (FittingSlot)(byte)i,
                    Module = "(empty)"
                });
            }
            // Slots appear in the order high, medium, low, service, rig, the order of the loops
            // above.
            AddFacilityViewModel.StructureFitting = fittingList;
            List<StructureEffectModel> structureEffectList = new List<StructureEffectModel>();
            // Same bonus rows as FacilitySelected: a multiplier of 0.98 shows 0.02, and refining
            // yield is divided by 100.
            if (structure.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_MatBonus, out var me))
            {
                structureEffectList.Add(new StructureEffectModel
                {
                    Effect = "ME Bonus",
                    Value = (1 - me)
                });
            }
            if (structure.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_TimeBonus, out var te))
            {
                structureEffectList.Add(new StructureEffectModel
                {
                    Effect = "TE Bonus",
                    Value = (1 - te)
                });
            }
            if (structure.DogmaAttributes.TryGetValue(DogmaAttributesEnum.StructureEng_CostBonus, out var cost))
            {
                structureEffectList.Add(new StructureEffectModel
                {
                    Effect = "Cost Bonus",
                    Value = (1 - cost)
                });
            }
            if (structure.DogmaAttributes.TryGetValue(DogmaAttributesEnum.ReactionTimeMultiplier, out var rTime))
            {
                structureEffectList.Add(new StructureEffectModel
                {
                    Effect = "Reaction TE Bonus",
                    Value = (1 - rTime)
                });
            }
            if (structure.DogmaAttributes.TryGetValue(DogmaAttributesEnum.RefiningYieldBonus, out var refine))
            {
                structureEffectList.Add(new StructureEffectModel
                {
                    Effect = "Refinement Yield Bonus",
                    Value = refine / 100f
                });
            }

            // The 21 rig-bonus entries that follow give every group SetRigEffects and
            // ResetRigEffects can name an entry with no bonus values set, so their Find lookups
            // succeed and a new facility starts without rig bonuses.
            AddFacilityViewModel.StructureEffects = structureEffectList;
            // bonus groups

            AddFacilityViewModel.RigEffects = new List<RigBonusModel>{
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Charges },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Drones },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Implants },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.AncientReliquaryComponents },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Shields },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Propulsion },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Starship },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.ShipModificationYield },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Horizontal },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Weapon },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.ComputeTurrets },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Compute },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Armor },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Antimatter },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.BoosterReactions },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.SimpleReactions },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.ComplexReactions },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Composite },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.HybridPolymers },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.Nanowire },
                            new RigBonusModel (){ Group = ManufacturingGroupsEnum.FGBPostProcess },
                        };
        }
        /// <summary>
        /// Imports a structure fitting from clipboard text onto the given facility view model: each
        /// line is a section header, a bracketed title checked against the facility, or a module
        /// name placed into the next free slot of its family; rig bonuses are then recomputed from
        /// the imported rigs. From the profile view the result is also saved and the facility
        /// re-selected.
        /// </summary>
        internal async Task ImportStructureFitting(object sender, FacilityDetailsViewModel vm)
        {
            // With no text on the clipboard the method does nothing.
            if (System.Windows.Forms.Clipboard.ContainsText())
            {
                var data = System.Windows.Forms.Clipboard.GetText();
                try
                {
                    // Trimmed first so surrounding blank lines or spaces do not hide an otherwise
                    // empty paste.
                    data = data.Trim();
                    if (string.IsNullOrWhiteSpace(data))
                    {
                        return;
                    }
                    // "\r\n" is used as the separator when it appears anywhere, otherwise "\n";
                    // empty lines are dropped by the split.
                    var splitter = "\n";
                    if (data.Contains("\r\n"))
                    {
                        splitter = "\r\n";
                    }
                    // Lines are matched exactly as split, so the header and module names below
                    // must match the text without extra spaces.
                    var rowArray = data.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
                    var business = AppState.Get.Business;
                    Dictionary<FittingSlot, StructureFittingModel> fittingList = new Dictionary<FittingSlot, StructureFittingModel>();
                    // From the profile view an uncached facility is built first, because the slot
                    // layout below is copied from the cache; from elsewhere the facility must
                    // already be cached.
                    if (!_facilityCache.ContainsKey(vm.FacilityId) && sender is IndustryProfilesUC)
                    {
                        await FacilitySelected(_profiles[ProfilesViewModel.SelectedProfile].FacilityUsageList[vm.FacilityId]).ConfigureAwait(false);
                    }
                    // One empty model per slot the facility has, so imported modules can only land
                    // in slots the structure actually has.
                    foreach (var item in _facilityCache[vm.FacilityId].StructureFitting)
                    {
                        fittingList.Add(item.Slot, new StructureFittingModel
                        {
                            Slot = item.Slot
                        });
                    }
                    // Each family keeps a next-slot counter that a placed module takes and then
                    // advances: three rigs fill Rig40, Rig41 and Rig42.
                    FittingSlot currHigh = FittingSlot.High10;
                    FittingSlot currMed = FittingSlot.Mid20;
                    FittingSlot currLow = FittingSlot.Low30;
                    FittingSlot currRig = FittingSlot.Rig40;
                    FittingSlot currService = FittingSlot.Service50;
                    // Overwritten before each use; any path that would leave it unset continues or
                    // returns first.
                    FittingSlot currentSlot = default;
                    foreach (var name in rowArray)
                    {
                        switch (name)
                        {
                            // Section header lines carry no module, so they are skipped.
                            case "High Power Slots":
                            case "Medium Power Slots":
                            case "Low Power Slots":
                            case "Rig Slots":
                            case "Service Slots":
                                break;
                            default:
                                {
                                    // A bracketed line is the fitting title in the form "[type,
                                    // name]"; a title without a comma makes nameArray[1] throw,
                                    // which the catch below logs and rethrows.
                                    if (name.StartsWith('['))
                                    {
                                        // dna format
                                        var nameArray = name.Trim('[', ']').Split(',', StringSplitOptions.TrimEntries);
                                        // validate that the fitting is for the current structure
                                        var facilityType = nameArray[0];
                                        var facilityName = nameArray[1];
                                        // A type or name mismatch asks the user; Ignore goes on
                                        // with the import and any other answer stops it with
                                        // nothing applied.
                                        if (vm.FacilityTypeName != facilityType)
                                        {
                                            if (AppState.Get.App.ShowMessagebox("Facility mismatch", $"The imported fitting is for a '{facilityType}' while the current facility is a '{vm.FacilityTypeName}'.\n\n" +
                                                "Click Ignore to continue with the fitting import, or Abort to cancel the operation.", GalraTecMessageBox.IconType.Warning, Ignore, Abort) == Ignore)
                                            {
                                                // We continue and ignore
                                            }
                                            else
                                            {

                                                return;
                                            }
                                        }
                                        if (vm.FacilityName != facilityName)
                                        {
                                            if (AppState.Get.App.ShowMessagebox("Facility mismatch", $"The imported fitting is for '{facilityName}' while the current facility name is '{vm.FacilityName}'.\n\n" +
                                                "Click Ignore to continue with the fitting import, or Abort to cancel the operation.", GalraTecMessageBox.IconType.Warning, Ignore, Abort) == Ignore)
                                            {
                                                // We continue and ignore
                                            }
                                            else
                                            {
                                                return;
                                            }
                                        }
                                        // The title line itself holds no module.
                                        continue;
                                    }

                                    // An unknown name lets the user skip that line or abort the
                                    // whole import before anything is applied.
                                    var type = await business.GetItemType(name).ConfigureAwait(false);
                                    if (type == null)
                                    {
                                        if (AppState.Get.MainPresenter.ShowMessagebox("Unrecognized module name", $"Unable to resolve the type of item with name '{name}'.\n\nPress Ignore to ignore the module or Abort the fitting import operation",
                                            GalraTecMessageBox.IconType.Warning, Ignore, Abort) == Ignore)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    var typeModel = AppState.Get.DB.GetItemTypeEx(type.TypeId);
                                    // The first matching slot effect decides the family, tested in
                                    // the order rig, service, low, high, medium.
                                    if (typeModel.DogmaEffects.ContainsKey(DogmaEffectsEnum.rigSlot))
                                    {
                                        currentSlot = currRig++;
                                    }
                                    else if (typeModel.DogmaEffects.ContainsKey(DogmaEffectsEnum.serviceSlot))
                                    {
                                        currentSlot = currService++;
                                    }
                                    else if (typeModel.DogmaEffects.ContainsKey(DogmaEffectsEnum.LoPowerSlot))
                                    {
                                        currentSlot = currLow++;
                                    }
                                    else if (typeModel.DogmaEffects.ContainsKey(DogmaEffectsEnum.HiPowerSlot))
                                    {
                                        currentSlot = currHigh++;
                                    }
                                    else if (typeModel.DogmaEffects.ContainsKey(DogmaEffectsEnum.MedPowerSlot))
                                    {
                                        currentSlot = currMed++;
                                    }
                                    else
                                    {
                                        if (AppState.Get.MainPresenter.ShowMessagebox("Unrecognized module", $"Unable to resolve '{name}' to the correct fitting slit.\n\nPress Ignore to ignore the module or Abort the fitting import operation",
                                           GalraTecMessageBox.IconType.Warning, Ignore, Abort) == Ignore)
                                        {
                                            continue;
                                        }
                                        return;
                                    }
                                    // A module beyond the family's slot count finds no key and is
                                    // dropped without a message: a fourth rig on a three-rig
                                    // structure would target Rig43.
                                    if (fittingList.ContainsKey(currentSlot))
                                    {
                                        var model = fittingList[currentSlot];
                                        model.ModuleTypeId = type.TypeId;
                                        model.Module = type.Name;
                                    }
                                }
                                break;
                        }
                    }
                    // reset all penalties
                    foreach (var item in vm.RigEffects)
                    {
                        // All rig bonuses are cleared first, so the imported rigs alone decide the
                        // values set next.
                        item.TE = null;
                        item.ME = null;
                        item.CostBonus = null;
                    }
                    // Only slots holding a module id other than 0 can add bonuses, scaled by the
                    // security of the facility's system.
                    foreach (var item in fittingList.Values)
                    {
                        if (item.ModuleTypeId.HasValue && item.ModuleTypeId.Value != 0)
                        {
                            // Rig40 to Rig47 is the rig range; other fitted modules change no
                            // bonus.
                            if (item.Slot >= FittingSlot.Rig40 && item.Slot <= FittingSlot.Rig47)
                            {
                                // We have a RIG
                                // Get security
                                var security = business.LookupSecurityForSystem(vm.SelectedSystem);
                                SetRigEffects(vm, item.ModuleTypeId.Value, security);
                            }
                        }
                    }
                    // The view shows the slots in the dictionary's enumeration order.
                    vm.StructureFitting = fittingList.Values.ToList();
                    AppState.Get.MainPresenter.ShowMessagebox("Fitting Import", $"The fitting was successfully imported", GalraTecMessageBox.IconType.Information, OK);
                    // Profile mode is recognised by the sender being IndustryProfilesUC; elsewhere
                    // the import only changes the given view model.
                    if (sender is IndustryProfilesUC)
                    {
                        // We are in profile mode
                        var profile = _profiles[ProfilesViewModel.SelectedProfile];
                        var facility = profile.Facilites[vm.FacilityId];
                        // The imported dictionary and the view's rig-bonus list replace the
                        // profile facility's fitting and bonus groups before both are stored
                        // together.
                        facility.StructureFitting = fittingList;
                        facility.BonusGroups = vm.RigEffects;
                        AppState.Get.DB.UpdateManufacturingFacilityBonusAndFitting(facility);
                        // The cache entry is dropped so FacilitySelected rebuilds it from the
                        // updated record and shows the result.
                        _facilityCache.Remove(vm.FacilityId);
                        await FacilitySelected(profile.FacilityUsageList[vm.FacilityId]).ConfigureAwait(false);
                    }

                }
                catch (Exception ex)
                {
                    // The raw clipboard text is logged with the error and the exception is
                    // rethrown, so the caller still sees the failure.
                    AppState.Get.Logger?.Error(ex, new { data }, nameof(ImportStructureFitting));
                    throw;
                }
            }
        }

        /// <summary>
        /// Saves a tax edit made on the shown facility to its profile record and drops the
        /// facility's cached details, so the next selection rebuilds them with the new tax.
        /// </summary>
        private void CurrentFacilityViewModel_FacilityTaxChanged(float facilityTax)
        {
            // Id 0 means no facility is shown and there is no record to update.
            if (this.CurrentFacilityViewModel.FacilityId == 0)
            {
                return;
            }
            var profile = _profiles[ProfilesViewModel.SelectedProfile];
            var facility = profile.Facilites[CurrentFacilityViewModel.FacilityId];
            // An unchanged value causes no database write and keeps the cache entry.
            if (facilityTax != facility.Tax)
            {
                facility.Tax = facilityTax;
                AppState.Get.DB.UpdateIndustryFacility(facility);
                _facilityCache.Remove(facility.FacilityId);
            }
        }

        /// <summary>
        /// Stores cost indices edited on the shown facility as the cost record of its system,
        /// reversing the scaling FacilitySelected applies, and drops the facility's cached details.
        /// </summary>
        private async void CurrentFacilityViewModel_SciRecordChanged()
        {
            if (this.CurrentFacilityViewModel.SelectedSystem == 0)
            {
                // System unknown
                return;
            }
            var systemId = this.CurrentFacilityViewModel.SelectedSystem;
            // Shown percentages go back to fractions and the bonus back to a level: index 1.23
            // becomes 0.0123 and bonus 50 becomes FwLevel 5; the byte cast drops any fraction, so
            // 45 gives 4.
            var sci = new CostIndexModel
            {
                SystemId = this.CurrentFacilityViewModel.SelectedSystem,
                FwLevel = (byte)(this.CurrentFacilityViewModel.FactionWarefareBonus / 10m),
                TaxManufacturing = (float)(this.CurrentFacilityViewModel.ManufacturingIndex / 100m),
                TaxCopying = (float)(this.CurrentFacilityViewModel.CopyingIndex / 100m),
                TaxInvention = (float)(this.CurrentFacilityViewModel.InventionsIndex / 100m),
                TaxReaction = (float)(this.CurrentFacilityViewModel.ReactionsIndex / 100m),
                TaxResearchME = (float)(this.CurrentFacilityViewModel.ResearchMeIndex / 100m),
                TaxResearchTE = (float)(this.CurrentFacilityViewModel.ResearchTeIndex / 100m),
            };
            // All six indices and the level are written together as one record for the system.
            AppState.Get.DB.UpdateSystemCostIndex(sci);
            // Drops the shown facility's entry so its next selection reads the new indices.
            _facilityCache.Remove(this.CurrentFacilityViewModel.FacilityId);
        }

        /// <summary>
        /// Writes the bonuses of one rig type into vm.RigEffects: the rig's dogma effects choose
        /// the groups and whether ME, TE or cost changes, and each value is the absolute bonus
        /// attribute divided by 100, multiplied by a security factor.
        /// </summary>
        private void SetRigEffects(FacilityDetailsViewModel vm, int rigTypeId, float security)
        {
            var rigTemplate = AppState.Get.DB.GetItemTypeEx(rigTypeId);
            // A rig with neither security-modification effect keeps a factor of 1.
            decimal sec = 1;
            if (rigTemplate.DogmaEffects.ContainsKey(DogmaEffectsEnum.EngRigSecModification))
            {
                // Engineering rigs pick their factor by security: 0 or below uses the null-sec
                // modifier, below 0.5 the low-sec one, anything else the high-sec one; 0.4 selects
                // low-sec.
                sec = security switch
                {
                    var n when n <= 0f => (decimal)rigTemplate.DogmaAttributes[DogmaAttributesEnum.NullSecModifier],
                    var n when n < 0.5f => (decimal)rigTemplate.DogmaAttributes[DogmaAttributesEnum.LowSecModifier],
                    _ => (decimal)rigTemplate.DogmaAttributes[DogmaAttributesEnum.HiSecModifier],
                };
            }
            if (rigTemplate.DogmaEffects.ContainsKey(DogmaEffectsEnum.ReactionRigSecModification))
            {
                // Reaction rigs use the same null and low bands but get 0 at 0.5 and above, which
                // zeroes all their bonuses there; checked second, so it decides for a rig carrying
                // both effects.
                sec = security switch
                {
                    var n when n <= 0f => (decimal)rigTemplate.DogmaAttributes[DogmaAttributesEnum.NullSecModifier],
                    var n when n < 0.5f => (decimal)rigTemplate.DogmaAttributes[DogmaAttributesEnum.LowSecModifier],
                    _ => 0,
                };
            }
            // Each dogma effect of the rig sets at most one kind of bonus, on one group or on all
            // ShipGroups.
            foreach (var dogmaEffect in rigTemplate.DogmaEffects.Keys)
            {
                // Example: a material bonus attribute of -2 and a factor of 2.1 give 0.02 × 2.1 =
                // 0.042 on each of the seven ship groups.
                if (dogmaEffect == DogmaEffectsEnum.AllShipManufactureMaterialBonus)
                {
                    // applies to all ship groups
                    decimal shipMe = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.EngRigMatBonus]) / 100m;
                    shipMe *= sec;
                    foreach (var group in ShipGroups)
                    {
                        vm.RigEffects.Find(x => x.Group == group)!.ME = shipMe;
                    }
                    continue;
                }
                if (dogmaEffect == DogmaEffectsEnum.AllShipManufactureTimeBonus)
                {
                    // applies to all ship groups
                    decimal shipTe = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.EngRigTimeBonus]) / 100m;
                    shipTe *= sec;
                    foreach (var group in ShipGroups)
                    {
                        vm.RigEffects.Find(x => x.Group == group)!.TE = shipTe;
                    }
                    continue;
                }
                // Maps each effect to the group it improves; an effect with no mapping gives 0 and
                // is ignored.
                ManufacturingGroupsEnum manuGroup = dogmaEffect switch
                {
                    DogmaEffectsEnum.rigCategoryBonusChargesME or DogmaEffectsEnum.rigCategoryBonusChargesTE => ManufacturingGroupsEnum.Charges,
                    DogmaEffectsEnum.rigCategoryBonusDronesME or DogmaEffectsEnum.rigCategoryBonusDronesTE => ManufacturingGroupsEnum.Drones,
                    DogmaEffectsEnum.rigCategoryBonusImplantsME or DogmaEffectsEnum.rigCategoryBonusImplantsTE => ManufacturingGroupsEnum.Implants,
                    DogmaEffectsEnum.rigBonusLargeShieldMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeShieldTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.AncientReliquaryComponents,
                    DogmaEffectsEnum.rigBonusShieldMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusShieldTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Shields,
                    DogmaEffectsEnum.rigBonusLargePropulsionMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargePropulsionTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Propulsion,
                    DogmaEffectsEnum.rigBonusLargeStarshipMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeStarshipTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Starship,
                    DogmaEffectsEnum.rigBonusLargeModPartMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeModPartTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.ShipModificationYield,
                    DogmaEffectsEnum.rigBonusMediumPropulsionMEFocusedMedium or DogmaEffectsEnum.rigBonusMediumPropulsionTEFocusedMedium => ManufacturingGroupsEnum.Horizontal,
                    DogmaEffectsEnum.rigBonusMediumWeaponMEFocusedMedium or DogmaEffectsEnum.rigBonusMediumTurretTEFocusedMedium => ManufacturingGroupsEnum.Weapon,
                    DogmaEffectsEnum.rigBonusComputeTurretMEAnthologyRigs or DogmaEffectsEnum.rigBonusComputeTurretTEAnthologyRigs or DogmaEffectsEnum.rigLargeCPUMECapital => ManufacturingGroupsEnum.ComputeTurrets,
                    DogmaEffectsEnum.rigBonusComputeMEAnthologyRigs or DogmaEffectsEnum.rigBonusComputeTEAnthologyRigs => ManufacturingGroupsEnum.Compute,
                    DogmaEffectsEnum.rigBonusLargeShieldMELargeRemoteCapacitorTransmitter or DogmaEffectsEnum.rigBonusLargeShieldTELargeRemoteCapacitorTransmitter or DogmaEffectsEnum.rigLargeArmorMECapital => ManufacturingGroupsEnum.Armor,
                    DogmaEffectsEnum.rigAggressionWindow or DogmaEffectsEnum.rigAggressionWindowTETesselatedSolidStateOpticFiber => ManufacturingGroupsEnum.Antimatter,
                    DogmaEffectsEnum.rigPropulsionMEBoosters or DogmaEffectsEnum.rigPropulsionTEBoosters => ManufacturingGroupsEnum.BoosterReactions,
                    DogmaEffectsEnum.rigComputationFunctionMESimpleMaterialProcessing or DogmaEffectsEnum.rigComputationFunctionTESimpleMaterialProcessing => ManufacturingGroupsEnum.SimpleReactions,
                    DogmaEffectsEnum.rigComputationFunctionMEAdvancedMaterialProcessing or DogmaEffectsEnum.rigComputationFunctionTEAdvancedMaterialProcessing => ManufacturingGroupsEnum.ComplexReactions,
                    DogmaEffectsEnum.rigBonusLargeCPUMEAdvancedReprocessing or DogmaEffectsEnum.rigBonusLargeCPUTEAdvancedReprocessing => ManufacturingGroupsEnum.Composite,
                    DogmaEffectsEnum.rigBonusLargeDroneMEAdvancedPIProcessing or DogmaEffectsEnum.rigBonusLargeDroneTEAdvancedPIProcessing => ManufacturingGroupsEnum.HybridPolymers,
                    DogmaEffectsEnum.rigBonusLargeDroneMETacticalRefittingRig or DogmaEffectsEnum.rigBonusLargeDroneTETacticalRefittingRig => ManufacturingGroupsEnum.Nanowire,
                    DogmaEffectsEnum.rigMECovetorDugout or DogmaEffectsEnum.rigTECovetorDugout => ManufacturingGroupsEnum.FGBPostProcess,
                    _ => 0,
                };
                // The mapped group must have an entry in vm.RigEffects, since effect is
                // dereferenced below without a null check.
                if (manuGroup != 0)
                {
                    var effect = vm.RigEffects.Find(x => x.Group == manuGroup);
                    switch (dogmaEffect)
                    {
                        // Efficiency
                        case DogmaEffectsEnum.rigCategoryBonusChargesME:
                        case DogmaEffectsEnum.rigCategoryBonusDronesME:
                        case DogmaEffectsEnum.rigCategoryBonusImplantsME:
                        case DogmaEffectsEnum.rigBonusLargeShieldMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusShieldMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargePropulsionMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargeModPartMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusMediumPropulsionMEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusMediumWeaponMEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusLargeStarshipMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusComputeTurretMEAnthologyRigs:
                        case DogmaEffectsEnum.rigAggressionWindow:
                        case DogmaEffectsEnum.rigBonusComputeMEAnthologyRigs:
                        case DogmaEffectsEnum.rigBonusLargeShieldMELargeRemoteCapacitorTransmitter:
                            // Most material effects read EngRigMatBonus: -2 with factor 1 gives ME
                            // 0.02.
                            effect.ME = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.EngRigMatBonus]) / 100m;
                            effect.ME *= sec;
                            break;
                        case DogmaEffectsEnum.rigComputationFunctionMEAdvancedMaterialProcessing:
                        case DogmaEffectsEnum.rigComputationFunctionMESimpleMaterialProcessing:
                        case DogmaEffectsEnum.rigPropulsionMEBoosters:
                            // Reaction material effects read RefineryRigMatBonus instead.
                            effect.ME = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.RefineryRigMatBonus]) / 100m;
                            effect.ME *= sec;
                            break;
                        case DogmaEffectsEnum.rigLargeCPUMECapital:
                        case DogmaEffectsEnum.rigLargeArmorMECapital:
                            // These two material effects read ThukkerEngRigMatBonus.
                            effect.ME = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.ThukkerEngRigMatBonus]) / 100m;
                            effect.ME *= sec;
                            break;

                        // Time
                        case DogmaEffectsEnum.rigCategoryBonusChargesTE:
                        case DogmaEffectsEnum.rigCategoryBonusDronesTE:
                        case DogmaEffectsEnum.rigCategoryBonusImplantsTE:
                        case DogmaEffectsEnum.rigBonusLargeShieldTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusShieldTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargePropulsionTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargeModPartTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusMediumPropulsionTEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusMediumTurretTEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusLargeStarshipTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusComputeTurretTEAnthologyRigs:
                        case DogmaEffectsEnum.rigAggressionWindowTETesselatedSolidStateOpticFiber:
                        case DogmaEffectsEnum.rigBonusLargeCPUTEAdvancedReprocessing:
                        case DogmaEffectsEnum.rigBonusLargeDroneTETacticalRefittingRig:
                        case DogmaEffectsEnum.rigTECovetorDugout:
                        case DogmaEffectsEnum.rigBonusLargeDroneTEAdvancedPIProcessing:
                        case DogmaEffectsEnum.rigBonusComputeTEAnthologyRigs:
                        case DogmaEffectsEnum.rigBonusLargeShieldTELargeRemoteCapacitorTransmitter:
                            // Time effects other than the reaction ones read EngRigTimeBonus,
                            // scaled the same way.
                            effect.TE = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.EngRigTimeBonus]) / 100m;
                            effect.TE *= sec;
                            break;
                        case DogmaEffectsEnum.rigComputationFunctionTEAdvancedMaterialProcessing:
                        case DogmaEffectsEnum.rigComputationFunctionTESimpleMaterialProcessing:
                        case DogmaEffectsEnum.rigPropulsionTEBoosters:
                            // Reaction time effects read RefineryRigTimeBonus.
                            effect.TE = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.RefineryRigTimeBonus]) / 100m;
                            effect.TE *= sec;
                            break;
                        // Cost
                        case DogmaEffectsEnum.rigBonusLargeCPUMEAdvancedReprocessing:
                        case DogmaEffectsEnum.rigBonusLargeDroneMETacticalRefittingRig:
                        case DogmaEffectsEnum.rigMECovetorDugout:
                        case DogmaEffectsEnum.rigBonusLargeDroneMEAdvancedPIProcessing:
                            // For these four groups the material effect becomes a cost bonus
                            // instead of ME, read from RigManufacturingCostMaterialBonus.
                            effect.CostBonus = (decimal)Math.Abs(rigTemplate.DogmaAttributes[DogmaAttributesEnum.RigManufacturingCostMaterialBonus]) / 100m;
                            effect.CostBonus *= sec;
                            break;

                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the bonuses one rig type would set, mirroring SetRigEffects effect by effect, so
        /// replacing or removing a rig does not leave its values behind.
        /// </summary>
        private void ResetRigEffects(FacilityDetailsViewModel vm, int rigTypeId)
        {
            var rigTemplate = AppState.Get.DB.GetItemTypeEx(rigTypeId);
            // Walks the same effects and group mapping as SetRigEffects; values are set to null
            // rather than reduced, so the affected groups end with no value at all.
            foreach (var dogmaEffect in rigTemplate.DogmaEffects.Keys)
            {
                if (dogmaEffect == DogmaEffectsEnum.AllShipManufactureMaterialBonus)
                {
                    // applies to all ship groups
                    foreach (var group in ShipGroups)
                    {
                        vm.RigEffects.Find(x => x.Group == group)!.ME = null;
                    }
                    continue;
                }
                if (dogmaEffect == DogmaEffectsEnum.AllShipManufactureTimeBonus)
                {
                    // applies to all ship groups
                    foreach (var group in ShipGroups)
                    {
                        vm.RigEffects.Find(x => x.Group == group)!.TE = null;
                    }
                    continue;
                }
                ManufacturingGroupsEnum manuGroup = dogmaEffect switch
                {
                    DogmaEffectsEnum.rigCategoryBonusChargesME or DogmaEffectsEnum.rigCategoryBonusChargesTE => ManufacturingGroupsEnum.Charges,
                    DogmaEffectsEnum.rigCategoryBonusDronesME or DogmaEffectsEnum.rigCategoryBonusDronesTE => ManufacturingGroupsEnum.Drones,
                    DogmaEffectsEnum.rigCategoryBonusImplantsME or DogmaEffectsEnum.rigCategoryBonusImplantsTE => ManufacturingGroupsEnum.Implants,
                    DogmaEffectsEnum.rigBonusLargeShieldMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeShieldTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.AncientReliquaryComponents,
                    DogmaEffectsEnum.rigBonusShieldMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusShieldTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Shields,
                    DogmaEffectsEnum.rigBonusLargePropulsionMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargePropulsionTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Propulsion,
                    DogmaEffectsEnum.rigBonusLargeStarshipMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeStarshipTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.Starship,
                    DogmaEffectsEnum.rigBonusLargeModPartMETesselatedAncillaryShieldBooster or DogmaEffectsEnum.rigBonusLargeModPartTETesselatedAncillaryShieldBooster => ManufacturingGroupsEnum.ShipModificationYield,
                    DogmaEffectsEnum.rigBonusMediumPropulsionMEFocusedMedium or DogmaEffectsEnum.rigBonusMediumPropulsionTEFocusedMedium => ManufacturingGroupsEnum.Horizontal,
                    DogmaEffectsEnum.rigBonusMediumWeaponMEFocusedMedium or DogmaEffectsEnum.rigBonusMediumTurretTEFocusedMedium => ManufacturingGroupsEnum.Weapon,
                    DogmaEffectsEnum.rigBonusComputeTurretMEAnthologyRigs or DogmaEffectsEnum.rigBonusComputeTurretTEAnthologyRigs or DogmaEffectsEnum.rigLargeCPUMECapital => ManufacturingGroupsEnum.ComputeTurrets,
                    DogmaEffectsEnum.rigBonusComputeMEAnthologyRigs or DogmaEffectsEnum.rigBonusComputeTEAnthologyRigs => ManufacturingGroupsEnum.Compute,
                    DogmaEffectsEnum.rigBonusLargeShieldMELargeRemoteCapacitorTransmitter or DogmaEffectsEnum.rigBonusLargeShieldTELargeRemoteCapacitorTransmitter or DogmaEffectsEnum.rigLargeArmorMECapital => ManufacturingGroupsEnum.Armor,
                    DogmaEffectsEnum.rigAggressionWindow or DogmaEffectsEnum.rigAggressionWindowTETesselatedSolidStateOpticFiber => ManufacturingGroupsEnum.Antimatter,
                    DogmaEffectsEnum.rigPropulsionMEBoosters or DogmaEffectsEnum.rigPropulsionTEBoosters => ManufacturingGroupsEnum.BoosterReactions,
                    DogmaEffectsEnum.rigComputationFunctionMESimpleMaterialProcessing or DogmaEffectsEnum.rigComputationFunctionTESimpleMaterialProcessing => ManufacturingGroupsEnum.SimpleReactions,
                    DogmaEffectsEnum.rigComputationFunctionMEAdvancedMaterialProcessing or DogmaEffectsEnum.rigComputationFunctionTEAdvancedMaterialProcessing => ManufacturingGroupsEnum.ComplexReactions,
                    DogmaEffectsEnum.rigBonusLargeCPUMEAdvancedReprocessing or DogmaEffectsEnum.rigBonusLargeCPUTEAdvancedReprocessing => ManufacturingGroupsEnum.Composite,
                    DogmaEffectsEnum.rigBonusLargeDroneMEAdvancedPIProcessing or DogmaEffectsEnum.rigBonusLargeDroneTEAdvancedPIProcessing => ManufacturingGroupsEnum.HybridPolymers,
                    DogmaEffectsEnum.rigBonusLargeDroneMETacticalRefittingRig or DogmaEffectsEnum.rigBonusLargeDroneTETacticalRefittingRig => ManufacturingGroupsEnum.Nanowire,
                    DogmaEffectsEnum.rigMECovetorDugout or DogmaEffectsEnum.rigTECovetorDugout => ManufacturingGroupsEnum.FGBPostProcess,
                    _ => 0,
                };
                if (manuGroup != 0)
                {
                    var effect = vm.RigEffects.Find(x => x.Group == manuGroup);
                    switch (dogmaEffect)
                    {
                        // Efficiency
                        case DogmaEffectsEnum.rigCategoryBonusChargesME:
                        case DogmaEffectsEnum.rigCategoryBonusDronesME:
                        case DogmaEffectsEnum.rigCategoryBonusImplantsME:
                        case DogmaEffectsEnum.rigBonusLargeShieldMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusShieldMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargePropulsionMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargeModPartMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusMediumPropulsionMEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusMediumWeaponMEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusLargeStarshipMETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusComputeTurretMEAnthologyRigs:
                        case DogmaEffectsEnum.rigAggressionWindow:
                        case DogmaEffectsEnum.rigBonusComputeMEAnthologyRigs:
                        case DogmaEffectsEnum.rigLargeCPUMECapital:
                        case DogmaEffectsEnum.rigBonusLargeShieldMELargeRemoteCapacitorTransmitter:
                        case DogmaEffectsEnum.rigLargeArmorMECapital:
                        case DogmaEffectsEnum.rigComputationFunctionMEAdvancedMaterialProcessing:
                        case DogmaEffectsEnum.rigComputationFunctionMESimpleMaterialProcessing:
                        case DogmaEffectsEnum.rigPropulsionMEBoosters:
                            // Every material effect, whichever attribute SetRigEffects read,
                            // clears ME here.
                            effect.ME = null;
                            break;

                        // Time
                        case DogmaEffectsEnum.rigCategoryBonusChargesTE:
                        case DogmaEffectsEnum.rigCategoryBonusDronesTE:
                        case DogmaEffectsEnum.rigCategoryBonusImplantsTE:
                        case DogmaEffectsEnum.rigBonusLargeShieldTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusShieldTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargePropulsionTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusLargeModPartTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusMediumPropulsionTEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusMediumTurretTEFocusedMedium:
                        case DogmaEffectsEnum.rigBonusLargeStarshipTETesselatedAncillaryShieldBooster:
                        case DogmaEffectsEnum.rigBonusComputeTurretTEAnthologyRigs:
                        case DogmaEffectsEnum.rigAggressionWindowTETesselatedSolidStateOpticFiber:
                        case DogmaEffectsEnum.rigBonusLargeCPUTEAdvancedReprocessing:
                        case DogmaEffectsEnum.rigBonusLargeDroneTETacticalRefittingRig:
                        case DogmaEffectsEnum.rigTECovetorDugout:
                        case DogmaEffectsEnum.rigBonusLargeDroneTEAdvancedPIProcessing:
                        case DogmaEffectsEnum.rigBonusComputeTEAnthologyRigs:
                        case DogmaEffectsEnum.rigBonusLargeShieldTELargeRemoteCapacitorTransmitter:
                        case DogmaEffectsEnum.rigComputationFunctionTEAdvancedMaterialProcessing:
                        case DogmaEffectsEnum.rigComputationFunctionTESimpleMaterialProcessing:
                        case DogmaEffectsEnum.rigPropulsionTEBoosters:
                            // Every time effect, engineering or reaction, clears TE.
                            effect.TE = null;
                            break;
                        // Cost
                        case DogmaEffectsEnum.rigBonusLargeCPUMEAdvancedReprocessing:
                        case DogmaEffectsEnum.rigBonusLargeDroneMETacticalRefittingRig:
                        case DogmaEffectsEnum.rigMECovetorDugout:
                        case DogmaEffectsEnum.rigBonusLargeDroneMEAdvancedPIProcessing:
                            // The four cost effects clear CostBonus, matching where SetRigEffects
                            // put them.
                            effect.CostBonus = null;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a rig picked in one slot: non-rig slots are ignored; the previous rig's bonuses
        /// are cleared, then the slot is either emptied or set to the new rig with its bonuses
        /// applied; from the profile view the facility record is stored.
        /// </summary>
        internal async Task SlotChanged(object sender, FacilityDetailsViewModel vm, StructureFittingModel model, int newValue)
        {
            await Task.Delay(1).ConfigureAwait(false);
            // Only Rig40 to Rig47 change bonuses; other slot changes return before any update.
            if (model.Slot < FittingSlot.Rig40 || model.Slot > FittingSlot.Rig47)
            {
                // we only do effect changes for rigs
                return;
            }
            // check if we need to reset the effect from a previous selection
            if (model.ModuleTypeId.HasValue && model.ModuleTypeId.Value != 0)
            {
                // Cleared before the new rig is applied, so swapping rigs leaves only the new
                // rig's bonuses.
                ResetRigEffects(vm, model.ModuleTypeId!.Value);
            }
            // 0 is the "None" option from MakeRigList.
            if (newValue <= 0)
            {
                //  we are unselecting
                model.ModuleTypeId = null;
                model.Module = "(empty)";
                // In profile mode the profile's facility record for vm.FacilityId is written as it
                // stands.
                if (sender is IndustryProfilesUC)
                {
                    // We are in profile mode
                    var emptiedProfile = _profiles[ProfilesViewModel.SelectedProfile];
                    AppState.Get.DB.UpdateManufacturingFacilityBonusAndFitting(emptiedProfile.Facilites[vm.FacilityId]);
                }
                return;
            }
            model.ModuleTypeId = newValue;
            // newValue must be a key in vm.Rigs, since the ! dereference otherwise fails on Name.
            var item = vm.Rigs.Find(x => x.Key == newValue)!;
            model.Module = item.Name;
            // We have a Rig            
            var security = SystemSecurityCache.GetSecurityGroup(vm.SelectedSystem).SecGroup;
            SetRigEffects(vm, model.ModuleTypeId!.Value, security);
            if (sender is IndustryProfilesUC)
            {
                // We are in profile mode
                var profile = _profiles[ProfilesViewModel.SelectedProfile];
                var facility = profile.Facilites[vm.FacilityId];
                AppState.Get.DB.UpdateManufacturingFacilityBonusAndFitting(facility);
            }
        }

        /// <summary>
        /// Saves the profile's facility record after a bonus-group edit in the profile view;
        /// elsewhere nothing is stored.
        /// </summary>
        internal async Task BonusGroupChanged(object sender, FacilityDetailsViewModel vm)
        {
            await Task.Delay(1).ConfigureAwait(false);
            if (sender is IndustryProfilesUC)
            {
                // We are in profile mode
                var profile = _profiles[ProfilesViewModel.SelectedProfile];
                var facility = profile.Facilites[vm.FacilityId];
                AppState.Get.DB.UpdateManufacturingFacilityBonusAndFitting(facility);
            }
        }

        /// <summary>
        /// Lists the rigs a structure type can fit: "None" with key 0, then engineering rigs and
        /// resource processing rigs from the market groups for the type's rig size.
        /// </summary>
        private static List<OptionItem<int>> MakeRigList(ItemTypeModel facilityType)
        {
            List<OptionItem<int>> list = new List<OptionItem<int>>();
            list.Add(new OptionItem<int>(0, "None"));
            // The rig size attribute is narrowed to byte and read as a Sizes value.
            Sizes size = (Sizes)(byte)facilityType.DogmaAttributes[DogmaAttributesEnum.rigSize];
            // Only Medium, Large and XLarge are mapped; any other size makes the switch expression
            // throw SwitchExpressionException.
            int mId = size switch
            {
                Sizes.Medium => MarketGroupConst.Medium_Structure_Engineering_Rigs,
                Sizes.Large => MarketGroupConst.Large_Structure_Engineering_Rigs,
                Sizes.XLarge => MarketGroupConst.XLarge_Structure_Engineering_Rigs,
            };
            var types = AppState.Get.DB.GetMarketGroupTypes(mId);
            foreach (var item in types.Values)
            {
                list.Add(new OptionItem<int>(item.TypeId, item.Name));
            }
            // Second market group for the same size, appended after the engineering rigs.
            mId = size switch
            {
                Sizes.Medium => MarketGroupConst.Medium_Structure_Resource_Processing_Rigs,
                Sizes.Large => MarketGroupConst.Large_Structure_Resource_Processing_Rigs,
                Sizes.XLarge => MarketGroupConst.XLarge_Structure_Resource_Processing_Rigs,
            };
            var types2 = AppState.Get.DB.GetMarketGroupTypes(mId);
            foreach (var item in types2.Values)
            {
                list.Add(new OptionItem<int>(item.TypeId, item.Name));
            }
            return list;
        }

        /// <summary>
        /// Lists every type in the engineering service module group after a "None" entry keyed 0,
        /// the same placeholder key the rig list uses.
        /// </summary>
        private static List<OptionItem<int>> MakeServiceModuleList()
        {
            var types = AppState.Get.DB.GetGroupTypes(GroupConst.Engineering_Service_Module);
            List<OptionItem<int>> list = new List<OptionItem<int>>();
            list.Add(new OptionItem<int>(0, "None"));
            foreach (var item in types.Values)
            {
                list.Add(new OptionItem<int>(item.TypeId, item.Name));
            }

            return list;
        }
    }
}
