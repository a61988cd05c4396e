/*
 * Setup and migration progress steps, with Undefined at -1 so FreshDatabase starts at zero.
 */
namespace GalraTec.Core.UI
{
	internal enum SetupState
	{
		Undefined = -1,
		FreshDatabase,
		DatabaseReady,
		FirstToonAdded,
		ToonSynced,
		SetupCompleted,
		SdeUpdateAvailable,
		SdeUpdated,
		Version2_Migration,
		version2_Migration_Completed,
		Version2_1_Migration,
		Version2_1_Migration_Step2,
		version2_1_Migration_Completed
	}
}
