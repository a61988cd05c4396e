namespace GalraTec.Core.UI.Navigation
{
	public enum NavButton : byte
	{
		None = 0,
		Button1,
		Button2,
		Button3,
		Button4,
		Button5,
		Button6,
		Button7,
		Button8,
		Button9,
		Button10,
		Button11,
		Button12,
		Button13,
		Button14,
		Button15,
		/// <summary>
		/// Hidden1 and SettingsButton take the top byte values, away from the numbered buttons.
		/// </summary>
		Hidden1 = 254,
		SettingsButton = 255
	}
}
