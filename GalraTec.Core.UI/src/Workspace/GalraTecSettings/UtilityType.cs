namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

/// <summary>
/// Keys of the settings menu. SettingsWorkspace sorts its menu by these values, so the order here
/// is the order of the menu.
/// </summary>
internal enum UtilityType
{
    AccountManager,
    AppUpdate,
    EsiSync,
    MarketSettings,
    AccountingGroups,
    WarehouseScopes,
    GeneralSettings,
    SdeLoader,
    EsiLoader
}
