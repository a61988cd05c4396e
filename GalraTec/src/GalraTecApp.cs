using System.Net.Http.Headers;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Workspace.Accounting;
using GalraTec.Core.UI.Workspace.Assets;
using GalraTec.Core.UI.Workspace.Character;
using GalraTec.Core.UI.Workspace.Contracts;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Core.UI.Workspace.Fleet;
using GalraTec.Core.UI.Workspace.Industry;
using GalraTec.Core.UI.Workspace.LpStoreBrowser;
using GalraTec.Core.UI.Workspace.Market;
using GalraTec.Core.UI.Workspace.MarketOrders;
using GalraTec.Core.UI.Workspace.PublicContracts;
using GalraTec.Core.UI.Workspace.Skills;
using GalraTec.Core.UI.Workspace.Tools;
using GalraTec.Core.UI.Workspace.Trader;
using GalraTec.Core.UI.Workspace.UniverseBrowser;
using GalraTec.Core.UI.Workspace.Wallet;

namespace GalraTec
{

    // If you need to override things in the AppBase then use this class. 
    // Set this class as the Instance for AppBase, in the Main Program method.

    class GalraTecApp : GalraTecAppBase
    {
        /// <summary>
        /// Runs after the base constructor, so the AppState singleton is not yet set while the base
        /// constructor executes. The static navSettings and userAgents passed to the base are
        /// already initialised by then. The app starts as the TRIAL edition with LicenseTypes.None,
        /// which OnVerifyLicense reads back through AppState.Get.
        /// </summary>
        public GalraTecApp()
            : base(navSettings, EsiClientID, userAgents)
        {
            // Set the app film! Be carefull if the database has changed
            AppState.SetSingleton(new AppState(GalraTecEditions.TRIAL, UniquedName, DbFile, AppTitle, LicenseTypes.None, DateTime.MinValue));
        }

        #region private member

        private const int TRIAL_DAYS = 30;         // App Trial days
        private const string EsiClientID = "YOUR_ESI_CLIENT_ID";
        private const string AppTitle = "GalraTec!";
        private const string UniquedName = "GalraTec";
        private const string DbFile = "galratec.sdf";

        /// <summary>
        /// These are the top level menue buttons (vertical row down the left of the app).
        /// Start with the one you want displayed first.
        /// Each button must have its own unique key.
        /// Each Button must have its own workspace.
        /// The text of the button is a matching setting from the styles page.
        /// eight setting colours each for enabled, disabled, and focused.
        /// The image is the image that will appear on the button, 32 x 32 to fit the default button size. 
        /// Font colour is set in ButtonSettingCollection.
        /// Images and fonts and colours can be customised from the Styles pages of the app.
        /// </summary>
        private static readonly List<NavSetting> navSettings =
        [
            new NavSetting(NavButton.NAV_CHARACTERS, WorkspaceKey.CHARACTER, Core.UI.Properties.Resources.member, "Characters"),                    // Each key must be unquie.
            new NavSetting(NavButton.NAV_SKILLS, WorkspaceKey.SKILLS, Core.UI.Properties.Resources.trainingqueue, "Skills"),
            new NavSetting(NavButton.NAV_ASSETS, WorkspaceKey.ASSETS, Core.UI.Properties.Resources.assets, "Assets"),
            new NavSetting(NavButton.NAV_WALLET, WorkspaceKey.WALLET, Core.UI.Properties.Resources.wallet, "Wallet"),
            new NavSetting(NavButton.NAV_PUBLIC_CONTRACTS, WorkspaceKey.PUBLICCONTRACTS, Core.UI.Properties.Resources.searchcontracts,  "Public Contracts Search"),
            new NavSetting(NavButton.NAV_CONTRACTS, WorkspaceKey.CONTRACTS, Core.UI.Properties.Resources.contracts, "Contracts"),
            new NavSetting(NavButton.NAV_LP_STORE_BROWSER, WorkspaceKey.LPSTOREBROWSER, Core.UI.Properties.Resources.lpstore,"LP Store Browser"),
            new NavSetting(NavButton.NAV_ACCOUNTING, WorkspaceKey.ACCOUNTING, Core.UI.Properties.Resources.other, "Accounting && Reports"), 
            new NavSetting(NavButton.NAV_FLEET, WorkspaceKey.FLEET, Core.UI.Properties.Resources.fleet, "Fleet Support"),
            new NavSetting(NavButton.Button14, WorkspaceKey.UTILITIES, Core.UI.Properties.Resources.directoryUtilities, "Utilities"),
            new NavSetting(NavButton.Button15, WorkspaceKey.UniverseBrowser, Core.UI.Properties.Resources.planets, "Universe Browser"),
            new NavSetting(NavButton.NAV_SETTINGS, WorkspaceKey.SETTINGS,  Core.UI.Properties.Resources.Settings, "Settings"),
            ];

        #endregion

        #region Methods

        protected override void OnCreateSplashScreen()
        {
            SplashScreen = new Splash();
        }

        /// <summary>
        /// Base startup must succeed first. On failure no extra buttons are added and false is
        /// passed on. Industry is appended to _navSettings before Trader.
        /// </summary>
        protected sealed override bool OnStartup()
        {
            if (!base.OnStartup())
                return false;

            // Decide here which nav buttons will appear depending on the promo settings.
            var plex = ConfigManager.GetPaneSettings("generalSettings").Settings["industryPromo"].GetValueOrDefault(true);
            // A missing or null industryPromo setting counts as true. Both branches carry
            // WorkspaceKey.INDUSTRY and differ only in button key and image, so both map to the
            // INDUSTRY case in OnCreateWorkspace.
            if (plex)
                _navSettings.Add(new NavSetting(NavButton.NAV_INDUSTRY, WorkspaceKey.INDUSTRY, Core.UI.Properties.Resources.IndustryGreen, "Industry"));
            else
                _navSettings.Add(new NavSetting(NavButton.NAV_INDUSTRY_DISABLED, WorkspaceKey.INDUSTRY, Core.UI.Properties.Resources.Industry, "Industry"));

            // Same rule for traderPromo: null means true, and both buttons carry
            // WorkspaceKey.TRADER.
            plex = ConfigManager.GetPaneSettings("generalSettings").Settings["traderPromo"].GetValueOrDefault(true);
            if (plex)
                _navSettings.Add(new NavSetting(NavButton.NAV_TRADER, WorkspaceKey.TRADER, Core.UI.Properties.Resources.marketGreen, "Market && Trading"));
            else
                _navSettings.Add(new NavSetting(NavButton.NAV_TRADER_DISABLED, WorkspaceKey.TRADER, Core.UI.Properties.Resources.market, "Market && Trading"));

            return true;
        }

        /// <summary>
        /// Checks run in a fixed order: LicenseTypes.None first, then any paid license, then Trial.
        /// A user matching none is refused without a message. The result is computed synchronously
        /// and wrapped with Task.FromResult.
        /// </summary>
        protected sealed override Task<bool> OnVerifyLicense(UserCharacter userCharacter)
        {
            var appState = AppState.Get;
            if (appState.HasLicense(LicenseTypes.None))
            {
                // Under LicenseTypes.None only characters already known to Business are accepted.
                // A new character gets the expiry message and is refused.
                if (AppState.Get.Business.VerifyUserCharacterExists(userCharacter.CharacterId))
                    return Task.FromResult(true);

                ShowMessagebox(
                    "Subscription Expired",
                    "Your subscription for GalraTec! has expired.\n\nSubscribe to GalraTec! to keep your data fresh and updated.",
                    GalraTecMessageBox.IconType.Exclamation,
                    DialogResult.OK
                    );
                return Task.FromResult(false);
            }

            // Any one of these three licenses is enough.
            if (appState.HasLicense(LicenseTypes.Trader)
                || appState.HasLicense(LicenseTypes.Industry)
                || appState.HasLicense(LicenseTypes.Ambulatory))
            {
                // Must have at least ONE selected.
                return Task.FromResult(true);
            }

            if (appState.HasLicense(LicenseTypes.Trial))
            {
                // Trial accepts a character only while the character list is empty. Once one is
                // listed, every further character is refused.
                if (AppState.Get.UserManager.CharacterListViewModel.Characters.Count == 0)
                    return Task.FromResult(true);

                ShowMessagebox(
                    "Trial Mode",
                    "Trial Mode allows only one user character.\n\nSubscribe to GalraTec! to enable multiple user characters.",
                    GalraTecMessageBox.IconType.Exclamation,
                    DialogResult.OK
                );

                return Task.FromResult(false);
            }

            return Task.FromResult(false);
        }

        // As you want more buttons and workspaces add to this case statement. These are the workspace screens that appear on the app bakcground
        protected sealed override WorkspaceBase OnCreateWorkspace(WorkspaceKey navKey)
        {
            // Returns null for INDUSTRY_DISABLED, TRADER_DISABLED and any key without a case,
            // despite the non-nullable return type. Each new nav button needs its WorkspaceKey
            // handled here, or this returns null for it.
            WorkspaceBase? workspace = null;
            switch (navKey)
            {
                case WorkspaceKey.CHARACTER:
                    workspace = new CharacterWorkspace(DockPanel);
                    break;
                case WorkspaceKey.SKILLS:
                    workspace = new SkillsWorkspace(DockPanel);
                    break;
                case WorkspaceKey.ASSETS:
                    workspace = new AssetsWorkspace(DockPanel);
                    break;
                case WorkspaceKey.MARKET:
                    workspace = new MarketSearchWorkspace(DockPanel);
                    break;
                case WorkspaceKey.MARKETORDERS:
                    workspace = new MarketOrdersWorkspace(DockPanel);
                    break;
                case WorkspaceKey.WALLET:
                    workspace = new WalletWorkspace(DockPanel);
                    break;
                case WorkspaceKey.PUBLICCONTRACTS:
                    workspace = new PublicContractsWorkspace(DockPanel);
                    break;
                case WorkspaceKey.CONTRACTS:
                    workspace = new ContractsWorkspace(DockPanel);
                    break;
                case WorkspaceKey.INDUSTRY:
                    workspace = new IndustryWorkspace(DockPanel);
                    break;
                case WorkspaceKey.ACCOUNTING:
                    workspace = new AccountingWorkspace(DockPanel);
                    break;
                case WorkspaceKey.UTILITIES:
                    workspace = new UtilitiesWorkspace(DockPanel);
                    break;
                case WorkspaceKey.FLEET:
                    workspace = new FleetWorkspace(DockPanel);
                    break;
                case WorkspaceKey.SETTINGS:
                    workspace = new SettingsWorkspace(DockPanel);
                    break;
                case WorkspaceKey.LPSTOREBROWSER:
                    workspace = new LpStoreBrowserWorkspace(DockPanel);
                    break;
                case WorkspaceKey.TRADER:
                    workspace = new TraderWorkspace(DockPanel);
                    break;
                case WorkspaceKey.UniverseBrowser:
                    workspace = new UniverseBrowserWorkspace(DockPanel);
                    break;
                // The disabled buttons added in OnStartup carry INDUSTRY and TRADER, not these
                // keys.
                case WorkspaceKey.INDUSTRY_DISABLED:
                    break;
                case WorkspaceKey.TRADER_DISABLED:
                    break;
            }
            return workspace;
        }

        // Only used if you implement automatic new version checking when the app loads
        protected override string GetVersionInfoUrl()
        {
            return @"https://drive.google.com/uc?export=download&id=YOUR_VERSION_FILE_ID";
        }

        #endregion

        #region UserAgents

        /// <summary>
        /// Passed to the base constructor. The single-string entry is a comment token and must keep
        /// its parentheses, or the ProductInfoHeaderValue constructor throws FormatException. The
        /// version here is repeated in the help text in Program.cs, so change both together.
        /// </summary>
        private static readonly ProductInfoHeaderValue[] userAgents =
        [
            new ("GalraTec", "2.1.253"),
            new ("(Jon Doyle)"),
        ];

        #endregion
    }
}
