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
		SettingsButton = 255,

		/// <summary>
		/// The names GalraTecApp uses, one numbered button each, in the order it lists them.
		/// </summary>
		NAV_CHARACTERS = Button1,
		NAV_SKILLS = Button2,
		NAV_ASSETS = Button3,
		NAV_WALLET = Button4,
		NAV_PUBLIC_CONTRACTS = Button5,
		NAV_CONTRACTS = Button6,
		NAV_LP_STORE_BROWSER = Button7,
		NAV_ACCOUNTING = Button8,
		NAV_FLEET = Button9,
		NAV_INDUSTRY = Button10,
		NAV_INDUSTRY_DISABLED = Button11,
		NAV_TRADER = Button12,
		NAV_TRADER_DISABLED = Button13,
		NAV_SETTINGS = SettingsButton
	}
}
