/*
 * Loads the user's stored characters from the business layer, checks each with a license handler
 * and fills a character list view model with corporation names and portraits. A dictionary keyed
 * by character id mirrors the view model's items and backs lookups, new display orders and
 * reordering. AddCharacter registers a character, checks its license, then logs in to, creates,
 * migrates or adds it to a server account before listing it; most failures after registration
 * purge the character. RemoveCharacter deletes from the server account first when one exists, then
 * purges locally and may clear the static EsiClient.LicenseException shared with loading and
 * adding. Moving a character up or down swaps its display order with its neighbour and persists
 * both.
 */
using System.Linq;
using System.Net;
using System.Windows.Forms;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Server;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Workspace.Shared;

#nullable disable

namespace GalraTec.Core.UI.UserManager
{
	/// <summary>
	/// Keeps the character dictionary and the list view model in step; lookups return nothing until
	/// Init or AddCharacter has filled the dictionary.
	/// </summary>
	internal class UserCharacterManager
	{
		/// <summary>
		/// Keyed by character id. Its highest display order sets the display order of a newly added character.
		/// </summary>
		private readonly Dictionary<int, UserCharacter> _ucList = new Dictionary<int, UserCharacter>();
		/// <summary>
		/// Invoked per character and returns a task whose false result marks a license violation;
		/// callers either block on it or await it.
		/// </summary>
		private readonly VerifyLicenseHandler _licenseHandler;
		private Task _initTask;

		/// <summary>
		/// Receives one CharacterItem per loaded or added character, and each portrait goes into
		/// its PortraitList.
		/// </summary>
		public CharacterListViewModel CharacterListViewModel { get; } = new CharacterListViewModel();
		internal UserCharacterManager(VerifyLicenseHandler licenseHandler)
		{
			_licenseHandler = licenseHandler;
		}
		public Task InitTask => _initTask;
		/// <summary>
		/// Returns null rather than throwing for an id never loaded or added, or already removed.
		/// </summary>
		public UserCharacter GetUserCharacter(int characterId)
		{
			if (!_ucList.ContainsKey(characterId))
				return null;
			return _ucList[characterId];
		}
		/// <summary>
		/// Runs the blocking load, so the caller waits until every character and portrait has
		/// loaded or the load has failed.
		/// </summary>
		internal void Init()
		{
			InitUserCharacters();
		}
		private void InitUserCharacters()
		{
			var vm = CharacterListViewModel;
			// Replaced by the empty-list message on success or by the error message on any
			// failure.
			vm.EmptyListMessage = "Loading Characters...";
			try
			{
				var business = CoreState.Get.Business;
				var userCharacters = business.GetUserCharacters();
				foreach (UserCharacter uc in userCharacters)
				{
					try
					{
						// Blocks on the check. Only the first violation is logged and reported,
						// because later violations see LicenseException already set; violating
						// characters are still loaded.
						if (!_licenseHandler.Invoke(uc).Result &&
							EsiClient.LicenseException == null)
						{
							AppState.Get.Logger.Error("License terms exceeded", new {uc}, nameof(InitUserCharacters));
							AppState.Get.MainViewModel.StatusText =
								"License terms exceeded. Remove character(s) that violate the terms to re-enable data updates.";
							EsiClient.LicenseException ??= new SubscriptionExpiredException();
						}
					}
					catch (Exception ex)
					{
						AppState.Get.Logger.Error(ex, new {uc}, nameof(InitUserCharacters));
						AppState.Get.MainViewModel.StatusText = "Error loading user character '" + uc.Name + "'.";
						// Rethrown to the outer catch, which ends the whole load with the error
						// message; characters added earlier stay listed.
						throw;
					}
					// Add throws on a duplicate character id, which also ends the load through the
					// outer catch.
					_ucList.Add(uc.CharacterId, uc);
					var character = business.GetCharacter(uc.CharacterId).Result;
					var corp = business.GetCorporation(character.CorporationId).Result;
					var ci = new CharacterItem()
					{
						CharacterId = uc.CharacterId,
						Name = uc.Name,
						Corporation = corp.Name,
						CorporationId = character.CorporationId,
						DisplayOrder = uc.DisplayOrder,
						UserCharacter = uc
					};
					vm.AddItem(ci);
				}
				// Set before portraits load; a portrait failure still overwrites it with the error
				// message.
				vm.EmptyListMessage = "No Characters Registered";
				// portrait
				foreach (var item in vm.Characters)
				{
					var portrait = business.GetPortrait(item.CharacterId).Result;
					vm.PortraitList.Images.Add(item.Name, portrait);
					item.PortraitImage = portrait;
					// Portrait holds the name under which the image was added to the image list.
					item.Portrait = item.Name;
				}
			}
			catch (Exception)
			{
				vm.EmptyListMessage = "Error loading characters";
			}
		}
		/// <summary>
		/// Same load as InitUserCharacters but awaiting each business call instead of blocking, and
		/// without the license check.
		/// </summary>
		private async Task InitUserCharactersAsync()
		{
			var vm = CharacterListViewModel;
			vm.EmptyListMessage = "Loading Characters...";
			try
			{
				var business = CoreState.Get.Business;
				var userCharacters = business.GetUserCharacters();
				foreach (UserCharacter uc in userCharacters)
				{
					_ucList.Add(uc.CharacterId, uc);
					var character = await business.GetCharacter(uc.CharacterId).ConfigureAwait(false);
					var corp = await business.GetCorporation(character.CorporationId).ConfigureAwait(false);
					var ci = new CharacterItem()
					{ CharacterId = uc.CharacterId, Name = uc.Name, Corporation = corp.Name, CorporationId = character.CorporationId, DisplayOrder = uc.DisplayOrder, UserCharacter = uc };
					vm.AddItem(ci);
				}
				vm.EmptyListMessage = "No Characters Registered";
				// portrait
				foreach (var item in vm.Characters)
				{
					var portrait = await business.GetPortrait(item.CharacterId).ConfigureAwait(false);
					vm.PortraitList.Images.Add(item.Name, portrait);
					item.PortraitImage = portrait;
					item.Portrait = item.Name;
				}
			}
			catch (Exception)
			{
				vm.EmptyListMessage = "Error loading characters";
			}
		}
		/// <summary>
		/// Returns true when a character was added or re-registered; false when authorization was
		/// aborted or the license or account step failed. Other exceptions propagate.
		/// </summary>
		public async Task<bool> AddCharacter()
		{
			var business = CoreState.Get.Business;
			var old = EsiClient.LicenseException;
			// Cleared for the whole add and restored in the finally block, so it reads null while
			// adding and its prior value returns on every exit path.
			EsiClient.LicenseException = null;
			try
			{
				// Resumes on the caller's context, from which the re-register modal below is
				// shown.
				var uc = await business.AddUserCharacter().ConfigureAwait(true);
				// re-register case
				if (uc == null)
				{
					AppState.Get.MainPresenter.ShowModal("The character was successfully re-registered.\nAuthentication Tokens refreshed.", "Add Character..", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return true;
				}
				try
				{
					// A failed check purges the stored character before it reaches the dictionary
					// or view model.
					if (!(await _licenseHandler.Invoke(uc).ConfigureAwait(false)))
					{
						business.PurgeUserCharacter(uc);
						return false;
					}
				}
				catch (Exception ex)
				{
					AppState.Get.Logger.Error(ex, new {uc}, nameof(AddCharacter));
					business.PurgeUserCharacter(uc);
					throw;
				}
				var accountMgr = AppState.Get.AccountMgr;
				var logger = AppState.Get.Logger;
				// Only NoAccount with the database ready goes through login; every other status
				// and stage combination adds the character to the existing account.
				if (accountMgr.Status == AccountStatus.NoAccount && AppState.Get.SetupStage == SetupState.DatabaseReady)
				{
					logger?.Info("UserManager.AddCharacter NoAccount attempting server login", new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(AddCharacter));
					try
					{
						var accountStatus = await accountMgr.LoginAsync().ConfigureAwait(false);
						// Registered counts as success; NoAccount and LegacyAccount replace
						// success with the create or migrate result, and any other status leaves
						// it false.
						var success = accountStatus == AccountStatus.Registered;
						if (accountStatus == AccountStatus.NoAccount)
						{
							logger?.Info("UserManager.AddCharacter creating new server account", new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(AddCharacter));
							success = await accountMgr.CreateAccountAsync().ConfigureAwait(false);
						}
						else if (accountStatus == AccountStatus.LegacyAccount)
						{
							logger?.Info("UserManager.AddCharacter migrating existing server account", new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(AddCharacter));
							success = await accountMgr.MigrateDeploymentAsync().ConfigureAwait(false);
						}

						// Thrown into the catch below, so each account failure purges the
						// character and returns false.
						if (!success)
							throw new Exception("Failed account server login");
					}
					catch (Exception ex)
					{
						logger?.Warning(ex.Message, ex, new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, "AddCharacter");
						business.PurgeUserCharacter(uc);
						return false;
					}
				}
				else
				{
					logger?.Info("UserManager.AddCharacter attempting add character to server account", new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash, accountMgr.Status}, nameof(AddCharacter));
					try
					{
						await accountMgr.AddUserToAccountAsync(uc).ConfigureAwait(false);
					}
					catch (ApiException aex)
					{
						logger?.Warning("Failed to add character to GalraTec account", aex, new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(AddCharacter));
						business.PurgeUserCharacter(uc);
						// Conflict (409) means the character belongs to another account; any other
						// status gets the generic message.
						var msg = aex.StatusCode == HttpStatusCode.Conflict
							? "The character '" + uc.Name + "' is associated with another GalraTec account."
							: "Something went wrong.\nPlease report the error to the system administrator.";
						AppState.Get.App.ShowMessagebox("Add Character", msg,
							GalraTecMessageBox.IconType.Information, DialogResult.OK);
						return false;
					}
					catch (Exception ex)
					{
						logger?.Warning("Failed to add character to GalraTec account", ex, new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(AddCharacter));
						business.PurgeUserCharacter(uc);
						AppState.Get.App.ShowMessagebox("Add Character",
							"Account Service unavailable. Please try again later...", GalraTecMessageBox.IconType.Information, DialogResult.OK);
						return false;
					}
					
				}

				// setting order
				var displayOrder = (byte)(_ucList.Count == 0 ? 0 : _ucList.Values.Max(c => (int)c.DisplayOrder) + 1);
				uc.DisplayOrder = displayOrder;
				// Added to the dictionary before the character, corporation and portrait lookups;
				// the view model item follows once character and corporation have loaded.
				_ucList.Add(uc.CharacterId, uc);
				var ci = new CharacterItem()
				{ CharacterId = uc.CharacterId, Name = uc.Name, DisplayOrder = displayOrder, UserCharacter = uc };
				var vm = CharacterListViewModel;
				var character = await business.GetCharacter(uc.CharacterId).ConfigureAwait(false);
				ci.CorporationId = character.CorporationId;
				var corp = await business.GetCorporation(ci.CorporationId).ConfigureAwait(false);
				ci.Corporation = corp.Name;
				vm.AddItem(ci);
				var portrait = await business.GetPortrait(ci.CharacterId).ConfigureAwait(false);
				vm.PortraitList.Images.Add(ci.Name, portrait);
				ci.PortraitImage = portrait;
				ci.Portrait = ci.Name;
			}
			catch (AuthorizationAbortedException)
			{
				return false;
			}
			finally
			{
				// Restores the value saved before the add, whatever path left the try block.
				EsiClient.LicenseException = old;
			}

			return true;
		}
		/// <summary>
		/// With a current account (neither legacy nor missing), the server deletion runs first; if
		/// it fails the user is told and nothing is removed locally.
		/// </summary>
		internal async Task RemoveCharacter(CharacterItem characterItem)
		{
			var uc = GetUserCharacter(characterItem.CharacterId);
			if (AppState.Get.AccountMgr.Status != AccountStatus.LegacyAccount && AppState.Get.AccountMgr.Status != AccountStatus.NoAccount)
			{
				try
				{
					await AppState.Get.AccountMgr.DeleteUserFromAccountAsync(uc.CharacterId)
						.ConfigureAwait(false);
				}
				catch (ApiException aex)
				{
					AppState.Get.Logger?.Warning("Failed to delete character from GalraTec account", aex, new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(RemoveCharacter));
					// Forbidden (403) is reported as the character belonging to another account;
					// anything else gets the generic message.
					var msg = aex.StatusCode == HttpStatusCode.Forbidden
						? $"The character is associated with another account."
						: "Something went wrong.\nPlease report the error to the system administrator.";
					AppState.Get.App.ShowMessagebox("Remove Character", msg,
						GalraTecMessageBox.IconType.Information, DialogResult.OK);
					return;
				}
				catch (Exception ex)
				{
					AppState.Get.Logger?.Warning("Failed to delete character from GalraTec account", ex, new {uc.Name, uc.CharacterId, uc.CharacterOwnerHash}, nameof(RemoveCharacter));
					AppState.Get.App.ShowMessagebox("Remove Character",
						"Account Servcie unavailable. Please try again later...",
						GalraTecMessageBox.IconType.Information, DialogResult.OK);
					return;
				}
			}

			// UI
			CoreState.Get.Business.PurgeUserCharacter(uc);
			// The dictionary entry and list item go only after the stored character is purged.
			_ucList.Remove(characterItem.CharacterId);
			CharacterListViewModel.RemoveItem(characterItem);
			// upate license exception
			if (_ucList.Count > 0 && EsiClient.LicenseException != null && !AppState.Get.HasLicense(LicenseTypes.AdFree1))
			{
				// With characters left, a license exception set and no AdFree1 license, one
				// remaining character is rechecked and a pass clears the exception; errors are
				// only logged.
				try
				{
					// Only the first remaining character in dictionary order is checked.
					var otherUc = _ucList.Values.First();
					if ((await _licenseHandler.Invoke(otherUc).ConfigureAwait(false)))
					{
						EsiClient.LicenseException = null;
					}
				}
				catch (Exception ex)
				{
					AppState.Get.Logger.Error(ex, new {uc}, nameof(RemoveCharacter));
				}
			}
		}
		/// <summary>
		/// Swaps with the item one order lower: moving the item at 3 raises the one at 2 to 3, then
		/// sets this one to 2, persisting both by owner hash. Completes synchronously.
		/// </summary>
		internal Task MoveUpOrder(CharacterItem characterItem)
		{
			var business = CoreState.Get.Business;
			var newOrder = (byte)(characterItem.DisplayOrder - 1);
			foreach (var ci in CharacterListViewModel.Characters)
			{
				if (ci.DisplayOrder == newOrder)
				{
					var other = GetUserCharacter(ci.CharacterId);
					other.DisplayOrder++;
					ci.DisplayOrder++;
					// The UserCharacter and CharacterItem orders are changed separately and must
					// stay equal; the persisted value comes from the item.
					business.SetDisplayOrder(other.CharacterOwnerHash, ci.DisplayOrder);
				}
			}

			var uc = GetUserCharacter(characterItem.CharacterId);
			uc.DisplayOrder--;
			characterItem.DisplayOrder--;
			business.SetDisplayOrder(uc.CharacterOwnerHash, newOrder);
			// Signals the view model once both orders have changed.
			CharacterListViewModel.SignalModelsRefreshed();
			return Task.CompletedTask;
		}
		/// <summary>
		/// Mirror of MoveUpOrder: moving the item at 2 lowers the one at 3 to 2 and sets this one
		/// to 3.
		/// </summary>
		internal Task MoveDownOrder(CharacterItem characterItem)
		{
			var business = CoreState.Get.Business;
			var newOrder = (byte)(characterItem.DisplayOrder + 1);
			foreach (var ci in CharacterListViewModel.Characters)
			{
				if (ci.DisplayOrder == newOrder)
				{
					var other = GetUserCharacter(ci.CharacterId);
					other.DisplayOrder--;
					ci.DisplayOrder--;
					business.SetDisplayOrder(other.CharacterOwnerHash, ci.DisplayOrder);
				}
			}

			var uc = GetUserCharacter(characterItem.CharacterId);
			uc.DisplayOrder++;
			characterItem.DisplayOrder++;
			business.SetDisplayOrder(uc.CharacterOwnerHash, newOrder);
			CharacterListViewModel.SignalModelsRefreshed();
			return Task.CompletedTask;
		}
	}
}
