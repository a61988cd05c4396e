/*
 * Workspace base that adds a character list pane on the left and tracks the character picked in
 * it. The default layout docks the picker before the subclass layout, and restoring a layout hands
 * back the same picker for its persist string. Deactivating detaches the picker. A chosen
 * character is stored with its user character, and its name becomes the title context before the
 * subclass hook runs.
 */
using GalraTec.Core.UI.Workspace.Shared;
using System.Threading.Tasks;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Navigation
{
	internal abstract class WorkspaceSelectorBase : WorkspaceBase, ICharacterPresenter
	{
		private bool _supressCP;
		protected readonly CharacterListPane characterPicker;

		protected WorkspaceSelectorBase(DockPanel dockPanel, string name, bool supressCharacterPicker = false)
			: base(dockPanel, name)
		{
			_supressCP = supressCharacterPicker;
			characterPicker = new CharacterListPane(this);
		}

		internal override void BuildDefaultLayout()
		{
			// The left dock width follows the picker even when the picker is suppressed.
			dockPanel.DockLeftPortion = characterPicker.Width;
			if (!_supressCP)	
				characterPicker.Show(dockPanel, DockState.DockLeft);
			OnBuildDefaultLayout();
		}

		internal override IDockContent GetContentFromPersistString(string persistString)
		{
			if (!_supressCP && persistString == typeof(CharacterListPane).ToString())
				return characterPicker;
			return OnGetContentFromPersistString(persistString);
		}

		public override void Deactivate()
		{
			characterPicker.DockHandler.DockPanel = null;
			base.Deactivate();
		}

		protected abstract Task CharacterSelected(CharacterItem characterItem);

		internal CharacterItem SelectedCharacter { get; private set; }
		internal Models.UserCharacter  CurrentUserCharacter { get; private set; }

		CharacterListViewModel ICharacterPresenter.CharacterListViewModel => AppState.Get.UserManager.CharacterListViewModel;

		Task ICharacterPresenter.AddCharacter()
		{
			return AppState.Get.UserManager.AddCharacter();
		}

		Task ICharacterPresenter.CharacterSelected(CharacterItem characterItem)
		{
			// A null selection is ignored and the previous character stays.
			if (characterItem == null)
				return Task.CompletedTask;
			SelectedCharacter = characterItem;
			CurrentUserCharacter = AppState.Get.UserManager.GetUserCharacter(characterItem.CharacterId);
			Context = characterItem.Name;
			return CharacterSelected(characterItem);
		}
	}

}
