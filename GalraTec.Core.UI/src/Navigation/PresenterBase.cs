using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Navigation
{
	/// <summary>
	/// Base of the presenters of a workspace with a character picker. The current character is read
	/// from the workspace on each access, so a presenter made after the pick sees it too.
	/// </summary>
	internal abstract class PresenterBase
	{
		private readonly WorkspaceSelectorBase _workspace;

		protected PresenterBase(WorkspaceSelectorBase workspace)
		{
			_workspace = workspace;
		}

		/// <summary>
		/// Called by the workspace when the user picks another character.
		/// </summary>
		internal virtual Task CharacterSelected(CharacterItem characterItem)
		{
			return Task.CompletedTask;
		}

		internal CharacterItem CurrentCharacterItem => _workspace.SelectedCharacter;

		internal UserCharacter CurrentUserCharacter => _workspace.CurrentUserCharacter;

		/// <summary>
		/// 0 while no character is selected.
		/// </summary>
		internal int CurrentCharacterId => CurrentCharacterItem?.CharacterId ?? 0;

		internal int CurrentCorporationId => CurrentCharacterItem?.CorporationId ?? 0;
	}
}
