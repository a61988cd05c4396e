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
		Trading
	}
}
