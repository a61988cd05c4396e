/*
 * Host of a character list: list model, adding characters, handling selection.
 */
using System.Threading.Tasks;

namespace GalraTec.Core.UI.Workspace.Shared
{
	internal interface ICharacterPresenter
	{
		CharacterListViewModel CharacterListViewModel { get; }

		Task AddCharacter();

		Task CharacterSelected(CharacterItem characterItem);
	}
}
