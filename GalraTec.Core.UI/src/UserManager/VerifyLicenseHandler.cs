/*
 * Callback signature that checks a user character asynchronously and yields true or false.
 */
using GalraTec.Core.Models;
using System.Threading.Tasks;

namespace GalraTec.Core.UI.UserManager
{
	internal delegate Task<bool> VerifyLicenseHandler(UserCharacter userCharacter);
}
