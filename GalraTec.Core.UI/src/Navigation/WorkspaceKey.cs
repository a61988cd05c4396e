namespace GalraTec.Core.UI.Navigation
{
	public enum WorkspaceKey : byte
	{
		/// <summary>
		/// SetupWizard and Settings sit at the top of the byte range. None is zero and is the
		/// default.
		/// </summary>
		SetupWizard = 254,
		Settings = 255,
		None = 0,      
		UniverseBrowser,//NOTE: do not delete 
		Characters,
		Skills,
		Assets,
		PublicMarket,
		MarketOrders,
		Wallet,
		PublicContracts,
		Contracts,
		Industry,
		Accounting,
		Utilities,
		Fleet,
		PlanetaryIndustry,
		Messages,
		LpStoreBrowser,
		Trading,
		INDUSTRY_DISABLED,
		TRADER_DISABLED,

		/// <summary>
		/// The names GalraTecApp and the setup wizard use, each standing for the workspace of the
		/// same meaning above.
		/// </summary>
		CHARACTER = Characters,
		CharacterSheet = Characters,
		SKILLS = Skills,
		ASSETS = Assets,
		MARKET = PublicMarket,
		MARKETORDERS = MarketOrders,
		WALLET = Wallet,
		PUBLICCONTRACTS = PublicContracts,
		CONTRACTS = Contracts,
		INDUSTRY = Industry,
		ACCOUNTING = Accounting,
		UTILITIES = Utilities,
		FLEET = Fleet,
		SETTINGS = Settings,
		LPSTOREBROWSER = LpStoreBrowser,
		TRADER = Trading
	}
}
