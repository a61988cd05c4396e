/*
 * Runs a setup wizard as a state machine keyed on AppState.SetupStage. Init fills the view model's
 * visibility flags, texts and button label for the current stage, and each press of the setup
 * button calls StartSetupJobs, which runs that stage's work and advances the stage. The work
 * includes downloading, extracting and loading the static data archive through SdeLoader,
 * downloading and importing station trade files, migrating region statistics, backing up and
 * compacting the main database, and checking each character's token for the "publicData" scope.
 * The constructor may start fetching update info in the background, and the two flags it and
 * GetUpdateInfo set decide whether a press fetches again, does nothing or runs a stage. Progress
 * flows back to the view only through ViewModel properties, and SetupStateChanged tells listeners
 * when certain stages are reached.
 */
using GalraTec.Core.Claims;
using GalraTec.Core.Models;
using GalraTec.Core.Server;
using GalraTec.Core.Sde;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.UserManager;
using GalraTec.Core.Utils;
using EsiSharp;
using System.IO.Compression;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

internal partial class SetupWizardPresenter
{
    /// <summary>
    /// The shared client from AppState. The constructor adds user-agent values to its default
    /// headers, and both download jobs send their requests through it.
    /// </summary>
    readonly HttpClient _http = AppState.Get.HttpClient;
    /// <summary>
    /// Resolved once per instance through the shell known-folder call declared near the end of the
    /// class. SdeDownloadJob writes the archive into this folder.
    /// </summary>
    readonly string _downloadFolder = SHGetKnownFolderPath(new Guid("374DE290-123F-4565-9164-39C4925E467B"), 0); //FOLDERID_Downloads

    /// <summary>
    /// Raised with the stage just reached. Init raises it again for stages already passed, so a
    /// listener attached later sees the same sequence. ExitWizardPusehed raises it without changing
    /// the stage.
    /// </summary>
    internal event Action<SetupState> SetupStateChanged;
    /// <summary>
    /// Written from thread-pool tasks as well as from the caller, because the jobs run via Task.Run
    /// and report only by setting these properties.
    /// </summary>
    internal SetupWizardViewModel ViewModel { get; set; } = new();
    /// <summary>
    /// True while the first update-info lookup has not succeeded. While it is true and
    /// _recheckUpdateInfo is false, StartSetupJobs ignores the button.
    /// </summary>
    private bool _waitingForUpdateInfo = false;
    /// <summary>
    /// Set when a lookup returned nothing, so the next button press repeats the lookup instead of
    /// running a stage.
    /// </summary>
    private bool _recheckUpdateInfo = false;
    /// <summary>
    /// Two line breaks, used to separate paragraphs in the message texts.
    /// </summary>
    private static readonly string DNL = Environment.NewLine + Environment.NewLine;

    public SetupWizardPresenter()
    {
        // Update info already held by the main view model is reused, so no lookup is started when
        // it is present.
        PackageUpdateInfo updateInfoSde = AppState.Get.MainViewModel.SdeUpdateInfo;

        if (updateInfoSde != null)
        {
            ViewModel.SdePath = updateInfoSde.DownloadUrl;
            ViewModel.SdeVersion = updateInfoSde.Version;
        }
        else
        {
            // Only a fresh database needs the SDE address before anything can run. Other stages
            // leave SdePath unset here.
            if (AppState.Get.SetupStage == SetupState.FreshDatabase)
            {
                // Set before the fetch starts, so Init shows the waiting text and button even if
                // it runs before the fetch completes.
                _waitingForUpdateInfo = true;
                // Not awaited. GetUpdateInfo reports its outcome by changing the view model and
                // the two flags.
                GetUpdateInfo().FireAndForget();
            }
        }

        // The product name and version form the first user-agent token. The host details from
        // HostDetector form a comment token in parentheses.
        ProductInfoHeaderValue userAgent = new("GalraTecApp", "2.1.253");
        ProductInfoHeaderValue computerInfo = new("(" + HostDetector.ClientUserAgentDetailed() + ")");
        // The values are added to the shared HttpClient's default headers, so every request made
        // through that client sends "GalraTecApp/2.1.253 (<host details>)".
        _http.DefaultRequestHeaders.UserAgent.Add(userAgent);
        _http.DefaultRequestHeaders.UserAgent.Add(computerInfo);
    }

    /// <summary>
    /// Asks the main presenter for update info. On null it shows a retry message and sets
    /// _recheckUpdateInfo while leaving _waitingForUpdateInfo set, so StartSetupJobs routes the
    /// next press back here. On success it copies the SDE address and version and clears both
    /// flags.
    /// </summary>
    private async Task GetUpdateInfo()
    {
        PackageUpdateInfo updateInfoSde = await AppState.Get.MainPresenter.CheckUpdateInfo(false, false).ConfigureAwait(false);

        if (updateInfoSde == null)
        {
            ViewModel.MessageText = "The update service is temporarilly unavailable. We cannot initialize the database at this time :(" + DNL +
            "Please try again later.";
            ViewModel.ButtonText = "Retry...";
            _recheckUpdateInfo = true;
            return;
        }

        // The SDE entry is read again from the main view model instead of using the returned
        // object, so the address and version come from that shared model.
        updateInfoSde = AppState.Get.MainViewModel.SdeUpdateInfo;
        PackageUpdateInfo updateInfoIcons = AppState.Get.MainViewModel.IconUpdateInfo;

        ViewModel.SdePath = updateInfoSde.DownloadUrl;
        ViewModel.SdeVersion = updateInfoSde.Version;

        // Replaces the waiting text that Init showed while the lookup ran.
        ViewModel.MessageText = "Before you can start using this awesome tool, we must first download and import some additional data from CCP" + DNL +
            "Once the database is fully initilized you can register your EVE Online toons, and start exploring the mighty power of GalraTec!" + DNL +
            "CCP data found! Please click the Setup Now button to start the database initialization procedure.";
        ViewModel.ButtonText = "Setup Now!";
        // Both flags are cleared only here, so the setup button starts real work only after a
        // lookup has succeeded.
        _recheckUpdateInfo = false;
        _waitingForUpdateInfo = false;
    }

    /// <summary>
    /// Resets the panels to the fresh-install layout, then sets texts, progress and visibility for
    /// the current stage. It never changes SetupStage. An exception is logged and swallowed,
    /// leaving whatever was set before it.
    /// </summary>
    internal void Init()
    {
        try
        {
            SetupState setupStage = AppState.Get.SetupStage;

            // These are the defaults for every stage, and the cases below switch panels on or off
            // from here. A stage without a case keeps only these defaults and the existing texts.
            ViewModel.SdeVisible = true;
            ViewModel.StationTradesVisible = true;
            ViewModel.RegionStatsVisible = false;
            ViewModel.IntegrityVisible = false;
            ViewModel.BackupVisible = false;
            ViewModel.CompactVisible = false;
            ViewModel.UserCharacterListVisible = false;
            ViewModel.ExitButtonEnabled = false;

            switch (setupStage)
            {
                case SetupState.FreshDatabase:
                    // The constructor may still be fetching update info, so the wording and button
                    // depend on whether the SDE address is known yet.
                    if (_waitingForUpdateInfo)
                    {
                        ViewModel.MessageText = "Before you can start using this awesome tool, we must first download and import some additional data from CCP" + DNL +
                            "Once the database is fully initilized you can register your EVE Online toons, and start exploring the mighty power of GalraTec!" + DNL +
                             "Please wait while we look for the latest data from CCP...";
                        ViewModel.ButtonText = "Please wait...";
                    }
                    else
                    {
                        ViewModel.MessageText = "Before you can start using this awesome tool, we must first download and import some additional data from CCP" + DNL +
                             "Once the database is fully initilized you can register your EVE Online toons, and start exploring the mighty power of GalraTec!" + DNL +
                             "Please click the Setup Now button to start the database initialization procedure.";
                        ViewModel.ButtonText = "Setup Now";
                    }

                    // A fresh database shows no progress on the SDE bars. Every later stage sets
                    // all three bars to 100.
                    ViewModel.SdeStatus = "not imported";
                    break;
                case SetupState.DatabaseReady:
                    ViewModel.MessageText = "The GalraTec! database is now initialized and ready for your characters." + DNL +
                        "Click the 'Add First Character...' button to register your first character.";
                    ViewModel.ButtonText = "Add First Character...";

                    ViewModel.SdeStatus = "static data complete";
                    ViewModel.SdeDownloadProgress = 100;
                    ViewModel.SdeUnzipProgress = 100;
                    ViewModel.SdeImportProgress = 100;
                    break;
                case SetupState.FirstToonAdded:
                    ViewModel.SdeStatus = "static data complete";
                    ViewModel.SdeDownloadProgress = 100;
                    ViewModel.SdeUnzipProgress = 100;
                    ViewModel.SdeImportProgress = 100;

                    // Raised here because this stage was reached earlier. Otherwise the event
                    // fires only from StartSetupJobs at the moment the stage changes.
                    SetupStateChanged?.Invoke(SetupState.FirstToonAdded);
                    ViewModel.ToonUpdateVisible = true;

                    ViewModel.MessageText = "Your first character is now registered with GalraTec!" + DNL +
                        "On the left we have displayed the Character picker showing your registered toons." + DNL +
                        "You can add more characters in the future by using the 'Add Character...' button in the Character picker. But first we will update your characters Eve Online data." + DNL +
                        "Click the 'Update Character Data...' button to update your characters game data.";
                    ViewModel.ButtonText = "Update Character Data...";
                    break;
                case SetupState.ToonSynced:
                    ViewModel.SdeStatus = "static data complete";
                    ViewModel.SdeDownloadProgress = 100;
                    ViewModel.SdeUnzipProgress = 100;
                    ViewModel.SdeImportProgress = 100;
                    ViewModel.ToonUpdateProgress = 100;
                    ViewModel.ToonUpdateVisible = true;

                    // Both earlier events are raised in order, so a listener sees FirstToonAdded
                    // before ToonSynced, just as in a live run.
                    SetupStateChanged?.Invoke(SetupState.FirstToonAdded);
                    SetupStateChanged?.Invoke(SetupState.ToonSynced);

                    ViewModel.MessageText = "Congratulations! The character data is now updated and you can start exploring GalraTec!" + DNL +
                        "We have unlocked the full user experience" + DNL +
                        "In the top left corner you will find the 'Esi Sync' button. Use this button in the future to keep your character data up to date." + DNL +
                        "On the left border you will find the NeoCom menu. Here you can select different workspaces and windows similar to the NeoCom menu in the game." + DNL +
                        "Use the Character picker to select the character for which you want to view data inside a workspace." + DNL +
                        "Click the 'Go To Character Page' button to close the setup Wizard and begin your GalraTec! adventure.";
                    ViewModel.ButtonText = "Go To Character Page";
                    break;
                case SetupState.SdeUpdateAvailable:
                    ViewModel.ToonUpdateVisible = false;
                    ViewModel.StationTradesVisible = false;
                    ViewModel.RegionStatsVisible = false;
                    ViewModel.SdeVisible = true;
                    ViewModel.Title = "SDE Update Wizard";
                    ViewModel.MessageText = "CCP has released a new Static Data Export update." + DNL +
                        "Please click the Setup SDE Now button to start the SDE update procedure.";
                    ViewModel.ButtonText = "Update SDE Now";

                    // Null-conditional, so SdeVersion becomes null when no update info is held.
                    ViewModel.SdeVersion = AppState.Get.MainViewModel.SdeUpdateInfo?.Version;
                    ViewModel.SdeStatus = "older version installed";
                    break;
                // The version 2 upgrade hides the SDE panel and shows the integrity, backup,
                // trade, region and compact panels, which StartSetupJobs fills in that order.
                case SetupState.Version2_Migration:
                    ViewModel.ToonUpdateVisible = false;
                    ViewModel.SdeVisible = false;

                    ViewModel.IntegrityVisible = true;
                    ViewModel.BackupVisible = true;
                    ViewModel.StationTradesVisible = true;
                    ViewModel.RegionStatsVisible = true;
                    ViewModel.CompactVisible = true;
                    ViewModel.Title = "Upgrading to GalraTec version 2";

                    ViewModel.MessageText = "With GalraTec v2, we introduce even more powerful market analytics." + DNL +
                        "To support this we will create dedicated databases for regional market statistics and station trade volumes. " + DNL +
                        "We will migrate your existing market statistics to the new databases." + Environment.NewLine +
                        " And we perform database backup and compacting as part of the upgrade process." + DNL +
                        "The upgrade process will take 5-10 minutes depending on your computer.";
                    ViewModel.ButtonText = "Upgrade to GalraTec v2 Now";
                    ViewModel.StationTradesStatus = "not started";
                    ViewModel.RegionStatsStatus = "not started";
                    break;
                case SetupState.Version2_1_Migration:
                // Both steps share one layout and text, and StartSetupJobs tells them apart. These
                // are the only cases here that enable the exit button.
                case SetupState.Version2_1_Migration_Step2:
                    ViewModel.ToonUpdateVisible = false;
                    ViewModel.SdeVisible = false;
                    ViewModel.IntegrityVisible = false;
                    ViewModel.BackupVisible = false;
                    ViewModel.StationTradesVisible = false;
                    ViewModel.RegionStatsVisible = false;
                    ViewModel.CompactVisible = false;
                    ViewModel.ExitButtonEnabled = true;
                    ViewModel.Title = "Updating to GalraTec version 2.1";

                    ViewModel.MessageText = "With GalraTec v2.1, we introduce the GalraTec cloud services." + DNL +
                        "Your game data and Esi tokens will remain local for your safety." + Environment.NewLine +
                        "There are no changes to our limited data sharing policy (see the About box)" +
                        DNL +
                        "However, you will beneift from several improvements:" + Environment.NewLine +
                        " -> Access your GalraTec subscription across computers without having to copy any data" + Environment.NewLine +
                        " -> 30 minutes average deposit processing (max 1 hour)" + Environment.NewLine +
                        " -> And more to come soon" + 
                        DNL +
                        "To protect your data the GalraTec cloud service only uses scope-less Esi tokens, and will only have access to public data about your toons" + DNL +
                        "If you experience any issues after updating to GalraTec 2.1 please file a support ticket on our Discord Server";
                    ViewModel.ButtonText = "Click here to proceed...";
                    break;
            }
        }
        catch (Exception ex)
        {
            // The logger is null-checked, so without a logger a failure in Init leaves no trace.
            AppState.Get.Logger?.Error(ex);
        }
    }

    /// <summary>
    /// Runs the work for the current SetupStage and advances it by one step per call. The stage is
    /// written only after its work finishes, so an exception leaves it unchanged and the next press
    /// repeats the same stage. The chain is if/else if, so a branch that changes the stage never
    /// runs the following branch in the same call.
    /// </summary>
    internal async Task StartSetupJobs()
    {
        AppState appState = AppState.Get;

        // A failed lookup takes priority: the press retries the lookup and runs no stage.
        if (_recheckUpdateInfo)
        {
            ViewModel.MessageText = "Looking for the latest data from CCP...";

            await GetUpdateInfo().ConfigureAwait(false);
        }
        else
        {
            // While the first lookup is still pending and has not failed, a press does nothing.
            if (!_waitingForUpdateInfo)
            {
                try
                {
                    // The current text is saved so it can be restored after the wait loop
                    // overwrites it with its counter.
                    string msgNow = ViewModel.MessageText;
                    int waitForIt = 0;

                    // Polls once per second until neither the Esi sync nor another background
                    // process is running. There is no upper limit on how long it waits.
                    while (appState.EsiSyncRunning || appState.BackgroundProcessRunning)
                    {
                        ViewModel.MessageText = $"Waiting for background processes to complete {waitForIt++}...";
                        await Task.Delay(1000).ConfigureAwait(false);
                    }

                    ViewModel.MessageText = msgNow;

                    if (appState.SetupStage == SetupState.FreshDatabase)
                    {
                        // The SDE job and the trade import run concurrently on the thread pool.
                        // WhenAll rethrows if either fails, so DatabaseReady is set only when both
                        // finish.
                        Task t1 = Task.Run(SdeDownloadJob);
                        Task t2 = Task.Run(StationTradesImport);

                        await Task.WhenAll([t1, t2]).ConfigureAwait(false);

                        appState.SetupStage = SetupState.DatabaseReady;

                        ViewModel.MessageText = "The GalraTec! database is now initialized and ready for your characters." + DNL +
                            "Click the 'Add First Character...' button to register your first character.";
                        ViewModel.ButtonText = "Add First Character...";
                    }
                    else if (appState.SetupStage == SetupState.DatabaseReady)
                    {
                        UserCharacterManager ucm = AppState.Get.UserManager;

                        try
                        {
                            // AddCharacter reports failure by returning false. That case is turned
                            // into an exception below so both failure kinds reach the same catch
                            // and message.
                            bool isCharAdded = await ucm.AddCharacter().ConfigureAwait(false);

                            if (isCharAdded)
                            {
                                // Account manager initialization runs before the stage changes. If
                                // it throws, the catch shows the SSO message and the stage stays
                                // DatabaseReady.
                                await AppState.Get.AccountMgr.InitializeAsync().ConfigureAwait(false);
                            }

                            if (isCharAdded)
                            {
                                appState.SetupStage = SetupState.FirstToonAdded;
                                SetupStateChanged?.Invoke(SetupState.FirstToonAdded);
                                ViewModel.ToonUpdateVisible = true;

                                ViewModel.MessageText = "Your first character is now registered with GalraTec!" + DNL +
                                    "On the left we have displayed the Character picker showing your registered toons." + DNL +
                                    "You can add more characters in the future by using the 'Add Character...' button in the Character picker. But first we will update your characters Eve Online data." + DNL +
                                    "Click the 'Update Character Data...' button to update your characters game data.";
                                ViewModel.ButtonText = "Update Character Data...";
                            }
                            else
                            {
                                throw new Exception("Failed adding first character");
                            }
                        }
                        catch(Exception ex)
                        {
                            // The stage stays DatabaseReady and the button label is unchanged, so
                            // the next press calls AddCharacter again.
                            AppState.Get.Logger.Error(ex);

                            ViewModel.MessageText = "Eve Online SSO experienced an error" + DNL +
                                "Please wait a few minutes and try registering the character again." + DNL +
                                "Click the 'Add First Character...' button to register your character.";
                        }
                    }
                    else if (appState.SetupStage == SetupState.FirstToonAdded)
                    {
                        try
                        {
                            // When EsiClient.LicenseException is set, character data is not
                            // updated. The stage jumps straight to ToonSynced with the
                            // expired-subscription message, and no progress is reported.
                            if (EsiClient.LicenseException is not null)
                            {
                                appState.SetupStage = SetupState.ToonSynced;
                                SetupStateChanged?.Invoke(SetupState.ToonSynced);

                                ViewModel.MessageText = "Your subscription is expired so we cannot update your character data at this point." + DNL +
                                    "We have unlocked the full user experience. You can top up your account and purchase a subscription on the Settings -> Account Management page" + DNL +
                                    "In the top left corner you will find the 'Esi Sync' button. When you have an active subscription, use this button in the future to keep your character data up to date." + DNL +
                                    "On the left border you will find the NeoCon menu. Here you can select different workspaces and windows similar to the NeoCon menu in the game." + DNL +
                                    "Use the Character picker to select the character for which you want to view data inside a workspace." + DNL +
                                    "Click the 'Go To Character Page' button to close the setup Wizard and begin your GalraTec! adventure.";
                                ViewModel.ButtonText = "Go To Character Page";
                                return;
                            }

                            // Progress<T> posts ProgressChanged to the synchronization context
                            // current when it is created, or to the thread pool when there is
                            // none.
                            Progress<ProgressStruct> progress = new();

                            try
                            {
                                progress.ProgressChanged += Progress_ProgressChanged;
                                await AppState.Get.Business.UpdateAll(progress).ConfigureAwait(false);
                            }
                            finally
                            {
                                // The handler is detached in finally so a failed update does not
                                // leave this presenter subscribed.
                                progress.ProgressChanged -= Progress_ProgressChanged;
                            }

                            appState.SetupStage = SetupState.ToonSynced;
                            SetupStateChanged?.Invoke(SetupState.ToonSynced);

                            ViewModel.MessageText = "Congratulations! The character data is now updated and you can start exploring GalraTec!" + DNL +
                                "We have unlocked the full user experience" + DNL +
                                "In the top left corner you will find the 'Esi Sync' button. Use this button in the future to keep your character data up to date." + DNL +
                                "On the left border you will find the NeoCom menu. Here you can select different workspaces and windows similar to the NeoCom menu in the game." + DNL +
                                "Use the Character picker to select the character for which you want to view data inside a workspace." + DNL +
                                "Click the 'Go To Character Page' button to close the setup Wizard and begin your GalraTec! adventure.";
                            ViewModel.ButtonText = "Go To Character Page";
                        }
                        catch (SsoException ssoEx)
                        {
                            // Other exception types are not caught here. They reach the outer
                            // catch, which only logs them and leaves the stage at FirstToonAdded.
                            AppState.Get.Logger.Error(ssoEx, null, nameof(StartSetupJobs));

                            // Stepping back to DatabaseReady makes the next press run AddCharacter
                            // again, so the character is registered anew.
                            appState.SetupStage = SetupState.DatabaseReady;

                            ViewModel.MessageText = "Eve Online SSO experienced an error" + DNL +
                                "We need to register the character again to resolve the Eve Online SSO problem." + DNL +
                                "Plase wait a few minutes and click the 'Re-register First Character...' button to re-register your character.";
                            ViewModel.ButtonText = "Re-register First Character...";
                        }
                    }
                    else if (appState.SetupStage == SetupState.ToonSynced)
                    {
                        // This is the last press of the first-run path. The stage becomes
                        // SetupCompleted before navigating to the character sheet.
                        appState.SetupStage = SetupState.SetupCompleted;
                        AppState.Get.App.Navigate(WorkspaceKey.CharacterSheet);
                    }
                    else if (appState.SetupStage == SetupState.SdeUpdateAvailable)
                    {
                        // Only the SDE job runs for an update. The stage must still be
                        // SdeUpdateAvailable while it runs, because SdeDownloadJob checks it to
                        // decide whether to delete the old extracted folders.
                        await Task.Run(SdeDownloadJob).ConfigureAwait(false);

                        appState.SetupStage = SetupState.SdeUpdated;
                        SetupStateChanged?.Invoke(SetupState.SdeUpdated);

                        ViewModel.MessageText = "The SDE update has been installed.";
                        ViewModel.ButtonText = "Close Setup Wizard";
                    }
                    else if (appState.SetupStage == SetupState.SdeUpdated)
                    {
                        appState.SetupStage = SetupState.SetupCompleted;
                        AppState.Get.App.Navigate(WorkspaceKey.CharacterSheet);
                    }
                    else if (appState.SetupStage == SetupState.Version2_Migration)
                    {
                        // The integrity check and the backup run one after the other before
                        // anything changes the data. The trade import and region migration then
                        // run together, and compacting runs last on the finished file.
                        await Task.Run(DatabaseIntegrityCheck).ConfigureAwait(false);
                        await Task.Run(BackupDatabase).ConfigureAwait(false);

                        Task t1 = Task.Run(StationTradesImport);
                        Task t2 = Task.Run(RegionalStatsMigration);

                        await Task.WhenAll([t1, t2]).ConfigureAwait(false);

                        await Task.Run(CompactDatabase).ConfigureAwait(false);

                        // No SetupStateChanged is raised for this stage. The next press restarts
                        // the application.
                        appState.SetupStage = SetupState.version2_Migration_Completed;
                        
                        ViewModel.MessageText = "Congratulations!" + DNL +
                            "The upgrade to GalraTec version 2 is complete." + DNL +
                            "We need to restart GalraTec for the changes to take effect";
                        ViewModel.StationTradesStatus = "import completed sucessfully";
                        ViewModel.RegionStatsStatus = "data migration completed sucessfully";

                        ViewModel.ButtonText = "Restart GalraTec Now";
                    }
                    else if (appState.SetupStage == SetupState.version2_Migration_Completed)
                    {
                        appState.SetupStage = SetupState.SetupCompleted;
                        // SetupStage is assigned before Application.Restart, which closes the
                        // running instance and starts a new one.
                        Application.Restart();
                    }
                    else if (appState.SetupStage == SetupState.Version2_1_Migration)
                    {
                        // The list is cleared and the button disabled while every character's
                        // token is checked. The check takes one token refresh per character.
                        ViewModel.UserCharacterListVisible = true;
                        ViewModel.SetupButtonEnabled = false;
                        ViewModel.UserCharactersMsg = "analyzing token scopes...";
                        ViewModel.UserCharacters = null;
                        ViewModel.ExitButtonEnabled = true;

                        // True means at least one character failed the check. The stage then stays
                        // Version2_1_Migration and the setup button stays disabled.
                        if (await PopulateUserCharacterListAsync().ConfigureAwait(false))
                        {
                            ViewModel.MessageText = "For your data safety, we recommend that you ensure all your characters has been granted the Public Data Only scope for Esi" + DNL +
                                "Some of your toons are missing this scope." + Environment.NewLine +
                                "Please go through the list below and Update the toons wtih missing public-only scope" + DNL +
                                "You can bypass this restriction if you like, but we do not recommend it for your data safety.";
                            ViewModel.ButtonText = "Validate Public-Only scopes...";
                            ViewModel.SetupButtonEnabled = false;
                        }
                        else
                        {
                            ViewModel.MessageText = "All your registered toons have a valid public-only esi scope." + DNL +
                                "Click the button below to update your GalraTec account.";
                            ViewModel.ButtonText = "Click here to proceed...";
                            ViewModel.SetupButtonEnabled = true;                                
                            // The stage advances only when every character passed or there are
                            // none, so the next press runs the account migration.
                            appState.SetupStage = SetupState.Version2_1_Migration_Step2;
                        }
                    }
                    else if (appState.SetupStage == SetupState.Version2_1_Migration_Step2)
                    {
                        ViewModel.ExitButtonEnabled = true;
                        ViewModel.SetupButtonEnabled = false;
                        ViewModel.MessageText = "Updating GalraTec..." + DNL +
                            "Please wait...";

                        // A false result keeps the stage at Version2_1_Migration_Step2 and
                        // re-enables the button, so the next press repeats the migration.
                        if (!await appState.AccountMgr.MigrateDeploymentAsync().ConfigureAwait(false))
                        {
                            ViewModel.MessageText = "Update to GalraTec 2.1 failed." + DNL +
                               "Please try again.";
                            ViewModel.SetupButtonEnabled = true;
                            ViewModel.ButtonText = "Try again";
                            
                            return;
                        }

                        ViewModel.MessageText = "GalraTec account updated successfully" + DNL +
                            "Logging in to your GalraTec account...";
                        // Account initialization runs before the stage is advanced. If it throws,
                        // the outer catch logs it and the stage stays at Step2.
                        await appState.AccountMgr.InitializeAsync().ConfigureAwait(false);

                        appState.SetupStage = SetupState.version2_1_Migration_Completed;
                        SetupStateChanged?.Invoke(SetupState.version2_1_Migration_Completed);

                        ViewModel.MessageText = "Congratulations!" + DNL +
                          "The upgrade to GalraTec version 2.1 completed successfully." + DNL +
                          "You can now close the Setup Wizard and enjoy the power of GalraTec!";
                        ViewModel.ButtonText = "Close Setup Wizard";
                        ViewModel.SetupButtonEnabled = true;
                        ViewModel.ExitButtonEnabled = false;
                    }
                    else if (appState.SetupStage == SetupState.version2_1_Migration_Completed)
                    {
                        // Exit is disabled, so only the navigation below leaves the wizard.
                        ViewModel.ExitButtonEnabled = false;
                        appState.SetupStage = SetupState.SetupCompleted;
                        AppState.Get.App.Navigate(WorkspaceKey.CharacterSheet);
                    }
                }
                catch (Exception ex)
                {
                    // Every stage's failure ends here, logged together with the stage. The view
                    // keeps whatever text the failed step set last.
                    appState.Logger?.Error(ex, new { appState.SetupStage }, nameof(StartSetupJobs));
                }
            }
        }
    }

    /// <summary>
    /// Handles the exit button. It raises SetupStateChanged with version2_1_Migration_Completed and
    /// navigates to the character sheet, but leaves SetupStage as it was.
    /// </summary>
    internal async Task ExitWizardPusehed()
    {
        SetupStateChanged?.Invoke(SetupState.version2_1_Migration_Completed);
        AppState.Get.App.Navigate(WorkspaceKey.CharacterSheet);
    }

    /// <summary>
    /// Builds one row per stored character, ordered by DisplayOrder, by refreshing each character's
    /// token with the "publicData" scope and verifying the result. Returns true when any row needs
    /// action; an empty character list returns false.
    /// </summary>
    private async Task<bool> PopulateUserCharacterListAsync()
    {
        AppState appState = AppState.Get;
        var userChars = appState.DB.GetUserCharacters().OrderBy(x => x.DisplayOrder).ToList();
        List<CharacterPublicScopeItem> userCharacters = new();
        bool missingScopes = false;

        foreach (UserCharacter uc in userChars)
        {
            // Order is shown one-based, so a DisplayOrder of 0 appears as 1.
            CharacterPublicScopeItem eci = new()
            {
                CharacterId = uc.CharacterId,
                Order = uc.DisplayOrder + 1,
                Name = uc.Name
            };

            try
            {
                string refreshToken = appState.DB.GetRefreshToken(uc.CharacterOwnerHash);
                // The refresh asks only for "publicData". A token that was not granted that scope
                // fails with an SsoErrorException whose error is "invalid_scope".
                SsoToken ssoToken = await appState.EsiClient.SSO.RefreshTokenAsync(refreshToken, uc.CharacterId, uc.CharacterOwnerHash, "publicData").ConfigureAwait(false);
                // A row counts as public-only only if both the refresh and the verification
                // succeed.
                appState.EsiClient.SSO.VerifyToken(ssoToken);
                eci.PublicOnly = "Yes";
                eci.UpdateClaim = null;
            }
            catch (SsoErrorException sseex) when (sseex.Error.Error == "invalid_scope")
            {
                // UpdateClaim carries the action text shown for the row; null means no action is
                // offered.
                eci.PublicOnly = "missing";
                eci.UpdateClaim = "Add missing scope...";
                missingScopes = true;
                appState.Logger?.Warning("Character is missing PublicData-only scope", new { uc.CharacterId, uc.Name }, nameof(PopulateUserCharacterListAsync));
            }
            catch (Exception ex)
            {
                // Any other exception, including a verification failure, marks the token as
                // unusable and also keeps the setup button disabled.
                missingScopes = true;
                eci.PublicOnly = "invalid refresh token";
                eci.UpdateClaim = "Refresh invalid token...";
                appState.Logger?.Warning("Invalid refresh token", ex, new { uc.CharacterId, uc.Name }, nameof(PopulateUserCharacterListAsync));
            }

            // Every character gets a row, whatever its check returned.
            userCharacters.Add(eci);
        }

        // The list is assigned once, after all rows are built, replacing the null the caller set.
        ViewModel.UserCharacters = userCharacters;
        
        return missingScopes;
    }

    /// <summary>
    /// Starts a fresh login that requests only "publicData" and marks the matching row as updated.
    /// The row is found by the character id the login returns, not by the item passed in, so
    /// logging in as another character updates that character's row instead. If no row matches, no
    /// message is shown.
    /// </summary>
    internal async Task UpdateCharacterToken(CharacterPublicScopeItem item)
    {
        var appState = AppState.Get;

        try
        {
            SsoTokenData tokenData = await appState.EsiClient.SSO.FullUserLoginAsync("publicData").ConfigureAwait(false);

            item = ViewModel.UserCharacters.Find(x => x.CharacterId == tokenData.CharacterID);

            if (item is not null)
            {
                item.PublicOnly = "updated...";
                AppState.Get.App.ShowMessagebox("Token Updated", $"Esi Token for {item.Name} has been updated", GalraTecMessageBox.IconType.Information, DialogResult.OK);
            }
        }
        catch(Exception ex)
        {
            appState.Logger?.Error("Token update for character failed", ex, new { item.CharacterId, item.Name }, nameof(UpdateCharacterToken));
            AppState.Get.App.ShowMessagebox("Token Update Failed", $"Esi Token update for {item.Name} failed", GalraTecMessageBox.IconType.Exclamation, DialogResult.OK);
        }
    }

    #region Upgrade to version 2.xx

    #region Compact Database
    /// <summary>
    /// Asks the database layer for a compacted copy, replaces the original file with it, and
    /// reports the size difference in megabytes.
    /// </summary>
    private void CompactDatabase()
    {
        var fullFilePath = AppState.Get.DataFolder + AppState.Get.DbFile;
        ViewModel.CompactStatus = $"compacting '{fullFilePath}'...";
        ViewModel.CompactProgress = 0;
        ViewModel.CompactProgressStyle = ProgressBarStyle.Marquee;

        // The original size is read before compacting so the saving can be computed once the copy
        // exists.
        FileInfo originalFileInfo = new FileInfo(fullFilePath);
        long originalFileSize = originalFileInfo.Length;    

        string compactFilePath = AppState.Get.DB.CompactDatabase();

        FileInfo compactFileInfo = new FileInfo(compactFilePath);
        long compactFileSize = compactFileInfo.Length;

        // Example: 10,485,760 bytes before and 7,340,032 after leaves 3,145,728 bytes, which
        // divides down to 3 MB. A larger compacted file gives a negative figure.
        decimal mbSaved = originalFileSize - compactFileSize;
        mbSaved = mbSaved / 1024 / 1024;
        
        // The original is deleted before the move because File.Move without an overwrite flag
        // throws when the target exists.
        File.Delete(fullFilePath);
        File.Move(compactFilePath, fullFilePath);

        ViewModel.CompactStatus = $"compact completed successfully. Saved {mbSaved:#,#.#} MB";
        ViewModel.CompactProgress = 100;
        ViewModel.CompactProgressStyle = ProgressBarStyle.Continuous;
    }
    #endregion

    #region Database Integrity Check
    /// <summary>
    /// Verifies the main database before the backup and the migration steps that follow.
    /// </summary>
    private void DatabaseIntegrityCheck()
    {
        // The path is built by plain concatenation, so DataFolder must end with a separator for
        // this to name the file. The other database steps build their paths the same way.
        var fullFilePath = AppState.Get.DataFolder + AppState.Get.DbFile;
        ViewModel.IntegrityStatus = $"verifying database integrity '{fullFilePath}'...";
        ViewModel.IntegrityProgress = 0;
        ViewModel.IntegrityProgressStyle = ProgressBarStyle.Marquee;

        // The result only changes the status text. The method returns nothing, so the caller runs
        // the backup and migration whatever the check reports.
        bool isHealthy = AppState.Get.DB.DatabaseIntegrityCheck();

        ViewModel.IntegrityStatus = isHealthy ? "database integrity check completed sucessfully." : $"'{fullFilePath}' is corrupted";
        ViewModel.IntegrityProgress = 100;
        ViewModel.IntegrityProgressStyle = ProgressBarStyle.Continuous;
    }
    #endregion

    #region Backup Database
    /// <summary>
    /// Copies the main database into a backup folder under DataFolder, naming the copy after the
    /// database and today's date.
    /// </summary>
    private void BackupDatabase()
    {
        var fullFilePath = AppState.Get.DataFolder + AppState.Get.DbFile;
        DateTime today = DateTime.Now.Date;
        
        // Created on first use; CreateDirectory is called only when the folder is absent.
        string backupFolder = AppState.Get.DataFolder + "backup/";

        if (!Directory.Exists(backupFolder))
        {
            Directory.CreateDirectory(backupFolder);
        }

        string baseFileName = Path.GetFileNameWithoutExtension(fullFilePath);
        // The name is the base name plus today's date, and always gets the .sdf extension whatever
        // the source file's extension is.
        string backupFilePath = backupFolder + $"{baseFileName}_{today:yyyy-MM-dd}.sdf";
        int ix = 1; //Fix for multiple backups today

        // If that name is taken, a counter suffix is added: the second backup on one day gets _1,
        // the third gets _2, and so on. This keeps File.Copy from meeting an existing target.
        while (File.Exists(backupFilePath))
        {
            backupFilePath = backupFolder + $"{baseFileName}_{today:yyyy-MM-dd}_{ix++}.sdf";
        }

        ViewModel.BackupStatus = $"creating backup '{backupFilePath}'...";
        ViewModel.BackupProgress = 0;
        ViewModel.BackupProgressStyle = ProgressBarStyle.Marquee;

        // The copy reports no progress, so the bar stays in marquee mode until it returns.
        File.Copy(fullFilePath, backupFilePath);

        ViewModel.BackupStatus = "database backup completed sucessfully.";
        ViewModel.BackupProgress = 100;
        ViewModel.BackupProgressStyle = ProgressBarStyle.Continuous;
    }
    #endregion

    #region Regional Statistics Migration
    /// <summary>
    /// Moves region market statistics into the region statistics database with progress on a 0 to
    /// 10000 scale, then drops the old table.
    /// </summary>
    private void RegionalStatsMigration()
    {

        AppState.Get.RegionStatsDB.RecreateIfExists();

        ViewModel.RegionStatsStatus = "analyzing regional statistics data...";
        // The row count becomes the divisor for progress. Clamping it to at least 1 keeps the
        // division below from dividing by zero when there are no rows.
        decimal regionalStatsTotal = (decimal)AppState.Get.RegionStatsDB.GetRowsToMigrate();
        regionalStatsTotal = Math.Max(1, regionalStatsTotal);

        var progress = new Progress<int>();
        progress.ProgressChanged += (sender, e) =>
        {
            // A negative value signals that copying has ended and index building has started. That
            // phase has no measurable progress, so the bar switches to marquee.
            if (e >= 0)
            {
                ViewModel.RegionStatsStatus = $"items migrated: {e:#,#}";
                // Progress is in hundredths of a percent. Example: 2,500 items of 10,000 gives
                // 2500 / 10000 * 10000 = 2500, a quarter of the 10000 maximum.
                ViewModel.RegionStatsProgress = (int)(e / regionalStatsTotal * 10000);
            }
            else
            {
               ViewModel.RegionStatsStatus = "building regional statistics index...";
               ViewModel.RegionStatsProgress = 0;
               ViewModel.RegionStatsProgressStyle = ProgressBarStyle.Marquee;
            }
        };

        AppState.Get.RegionStatsDB.MigrateRegionStatistics(progress);

        // Marquee again, because dropping the old table reports no progress.
        ViewModel.RegionStatsStatus = "deleting old regional statistics data...";
        ViewModel.RegionStatsProgress = 10000;
        ViewModel.RegionStatsProgressStyle = ProgressBarStyle.Marquee;
        
        AppState.Get.RegionStatsDB.DropOriginalMarketStatsTable();

        // Reports the counted total. Because of the clamp above, it shows 1 when there were no
        // rows.
        ViewModel.RegionStatsStatus = $"data migration completed successfully. {regionalStatsTotal:#,#} items migrated.";
        ViewModel.RegionStatsProgress = 10000;
        ViewModel.RegionStatsProgressStyle = ProgressBarStyle.Continuous;
    }
    #endregion

    #region Station Trades Import
    /// <summary>
    /// Fetches the list of trade files and downloads each file dated after the newest stored trade
    /// date, unless it is already on disk. It then imports those files in name order, dropping the
    /// region index during the import and rebuilding it afterwards. An import failure deletes the
    /// bad file and restarts from the download pass.
    /// </summary>
    private async Task StationTradesImport()
    {
        ViewModel.StationTradesStatus = "searching for station trade files...";
        // The Files collection of this list sets the totals shown as "n of m" in both passes.
        var fileList = await ClaimsManager.Get<GDriveFileList>(CoreEndpoints.StationTradesListUrl).ConfigureAwait(false);
        int downloadCount = 0;
        int fileCount = fileList.Files.Count;
        // Files are kept in an import folder under DataFolder. This method never deletes them
        // after a successful import, so a later run skips downloading them.
        string downloadDir = AppState.Get.DataFolder + @"import/";

        if (!Directory.Exists(downloadDir))
        {
            Directory.CreateDirectory(downloadDir);
        }

        // Sorted by name so the download and import passes go in the same order. Because the date
        // is the last part of the name in yyyy-MM-dd form, files with the same prefix sort by
        // date.
        var sortedFiles = fileList.Files.OrderBy(x => x.Name).ToList();
        // Files dated on or before this date are skipped in both passes.
        DateTime lastUpdatedDate = AppState.Get.StationStatsDB.GetLatesTradeStatsDate();
        Logger logger = AppState.Get.Logger;
        // Counts import failures for the whole method, not per file. The third failure triggers
        // the last re-download, and a fourth failure rethrows.
        int retryCountFail = 0;

        // Jump target for re-downloading after a failed import. The File.Exists check skips files
        // already present, so only deleted files are fetched again.
        downloadFiles:
        ViewModel.StationTradesStatus = "downloading...";

        foreach (GDriveFile gdriveFile in sortedFiles)
        {
            downloadCount++;
            string originalFileName = gdriveFile.Name;
            string[] fileNameSplit = originalFileName.Split('_');

            ViewModel.StationTradesFile = $"{originalFileName} ({downloadCount} of {fileCount})";
            // The version shown is the text after the last underscore and before the first dot.
            // Example: a name like "trades_X.csv" shows "X".
            ViewModel.StationTradesFileVersion = fileNameSplit.Last().Split('.').First();

            // The same text is parsed with ParseExact as yyyy-MM-dd. A name whose last part does
            // not match that pattern throws FormatException and ends the job.
            if (DateTime.ParseExact(fileNameSplit.Last().Split('.').First(), "yyyy-MM-dd", null) > lastUpdatedDate)
            {
                string fullFilePath = downloadDir + originalFileName;

                ViewModel.StationTradesStatus = $"downloading file {downloadCount} of {fileCount}";

                // An existing file counts as already downloaded; its size and content are not
                // checked.
                if (!File.Exists(fullFilePath))
                {
                    // Starts at 0 and allows up to four retries after the first attempt, so each
                    // file gets at most five attempts.
                    int downloadRetryCount = 0; // Don't retry more than 4 times

                // Jump target for a retry. The stream below is opened with FileMode.Create, so
                // each attempt truncates whatever the previous one wrote.
                retryDownload:
                    try
                    {
                        using (FileStream file = new FileStream(fullFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            const int bufferSize = 81920;

                            // The endpoint is a format string; the file's id fills its
                            // placeholder.
                            string uriString = string.Format(CoreEndpoints.StationTradesDownloadUrl, gdriveFile.Id);

                            // ResponseHeadersRead returns once the headers arrive, so the body is
                            // streamed in 81,920-byte chunks instead of being buffered in memory.
                            using (var response = await _http.GetAsync(uriString, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
                            {
                                var contentLength = response.Content.Headers.ContentLength;

                                using (var download = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                                {
                                    byte[] buffer = new byte[bufferSize];
                                    long totalBytesRead = 0;
                                    int bytesRead;

                                    while ((bytesRead = await download.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) != 0)
                                    {
                                        await file.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                                        totalBytesRead += bytesRead;

                                        // The value uses the same 0 to 10000 scale as the final
                                        // value set after the loop.
                                        float percentage = totalBytesRead / (float)contentLength * downloadCount / (float)fileCount * 10000;
                                        ViewModel.StationTradesDownloadProgress = (int)percentage;
                                    }
                                }
                            }
                        }
                    }
                    catch (HttpRequestException hreEx)
                    {
                        // Network failures are retried with the same counter as timeouts, so the
                        // two kinds together share the four retries.
                        if (downloadRetryCount < 4)
                        {
                            downloadRetryCount++;
                            ViewModel.MessageText += Environment.NewLine + $"Failed to download {originalFileName}. Retry {downloadRetryCount}...";

                            logger?.Warning("StationTrades download failed. Trying again.", hreEx, new { fullFilePath, hreEx.HttpRequestError, downloadRetryCount }, nameof(StationTradesImport));
                            goto retryDownload;
                        }
                        else
                        {
                            ViewModel.MessageText += Environment.NewLine + $"Failed to download {originalFileName}. Retry exhausted, please try again later.";

                            logger?.Error("StationTrades download failed after 3 retries", hreEx, new { fullFilePath, hreEx.HttpRequestError }, nameof(StationTradesImport));
                            // The rethrow ends StationTradesImport and, through WhenAll or the
                            // awaited task, the stage that called it.
                            throw;
                        }

                    }
                    catch (OperationCanceledException ocEx) when (ocEx.InnerException is TimeoutException)
                    {
                        // HttpClient timeouts surface as OperationCanceledException with an inner
                        // TimeoutException. Other cancellations fall through to the general catch
                        // below.
                        if (downloadRetryCount < 4)
                        {
                            downloadRetryCount++;
                            ViewModel.MessageText += Environment.NewLine + $"Failed to download {originalFileName}. Retry {downloadRetryCount}...";

                            logger?.Warning("StationTrades download timeout. Trying again.", ocEx, new { fullFilePath, downloadRetryCount }, nameof(StationTradesImport));
                            goto retryDownload;
                        }
                        else
                        {
                            ViewModel.MessageText += Environment.NewLine + $"Failed to download {originalFileName}. Retry exhausted, please try again later.";

                            logger?.Error("StationTrades download failed after 3 retries", ocEx, new { fullFilePath }, nameof(StationTradesImport));
                            throw;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any other exception is not retried.
                        ViewModel.MessageText += Environment.NewLine + $"Failed to download {originalFileName}. Retry exhausted, please try again later.";

                        logger?.Error("StationTrades file download error", ex, new { fullFilePath }, nameof(StationTradesImport));
                        throw;
                    }
                }
            }
        }

        // Forced to the maximum because the per-chunk value may stop short, for example when no
        // file needed downloading.
        ViewModel.StationTradesDownloadProgress = 10000;
        ViewModel.StationTradesStatus = "download complete";

        //Import
        Progress<int> progress = new();

        // The handler stores the latest reported count in _tradesImported. That value is passed
        // into the next ImportMarketTrades call and reported in the final status.
        progress.ProgressChanged += (sender, e) =>
        {
            ViewModel.StationTradesStatus = $"items imported: {e:#,#}";
            _tradesImported = e;
        };

        // Called after the downloads, and again after every restart through downloadFiles, before
        // any file is imported.
        AppState.Get.StationStatsDB.RecreateIfExists();

        ViewModel.StationTradesStatus = "importing...";
        ViewModel.StationTradesImportProgress = 0;
        ViewModel.StationTradesImportProgressStyle = ProgressBarStyle.Marquee;

        // The region index is dropped for the import and recreated after the last file.
        AppState.Get.StationStatsDB.DropRegionIndex();

        // Reused as the file position counter for the import pass.
        downloadCount = 0;
        // Reset here so a restart after a failed import counts from zero again.
        _tradesImported = 0;

        foreach (GDriveFile gdriveFile in sortedFiles)
        {
            downloadCount++;
            string originalFileName = gdriveFile.Name;
            string[] fileNameSplit = originalFileName.Split('_');

            ViewModel.StationTradesFile = $"{originalFileName} ({downloadCount} of {fileCount})";
            ViewModel.StationTradesFileVersion = fileNameSplit.Last().Split('.').First();

            // Uses the same date filter as the download pass, so the import pass considers the
            // same set of files.
            if (DateTime.ParseExact(fileNameSplit.Last().Split('.').First(), "yyyy-MM-dd", null) > lastUpdatedDate)
            {
                string fullFilePath = downloadDir + originalFileName;

                try
                {
                    AppState.Get.StationStatsDB.ImportMarketTrades(fullFilePath, progress, _tradesImported);
                }
                catch (Exception delEx)
                {
                    // A failed import deletes the file so the next download pass fetches it again.
                    logger?.Warning("Failed importing StationTrades file. Deleting file.", delEx, new { fullFilePath }, nameof(StationTradesImport));

                    if (File.Exists(fullFilePath))
                    {
                        try
                        {
                            // If deleting throws, the empty catch moves on to the final message
                            // and the rethrow without a retry.
                            File.Delete(fullFilePath);
                            retryCountFail++;

                            if (retryCountFail < 4)
                            {
                                ViewModel.MessageText += Environment.NewLine + $"Failed to import {originalFileName}. Re-downloading. Retry {retryCountFail}";
                                // Restarts from the download pass. The import pass then starts
                                // over from the first file.
                                goto downloadFiles;
                            }
                        }
                        catch { }
                    }

                    ViewModel.MessageText += Environment.NewLine + $"Failed to import {originalFileName}. Please try again.";
                    // Rethrows the import exception, ending the job.
                    throw;
                }
            }
        }

        ViewModel.StationTradesStatus = "building station trade statistics index...";
        // Built once, after all files are imported.
        AppState.Get.StationStatsDB.CreateRegionIndex();

        ViewModel.StationTradesStatus = $"station statistics imported successfully. {_tradesImported:#,#} items imported.";
        ViewModel.StationTradesImportProgress = 100;
        ViewModel.StationTradesImportProgressStyle = ProgressBarStyle.Continuous;
    }
    #endregion
    #endregion

    #region SDE management
    /// <summary>
    /// Returns true only if the directory exists and each of the 28 files that LoadSdeAll reads is
    /// present directly in it. It stops at the first missing file and does not look at file
    /// contents.
    /// </summary>
    internal bool ScanSdePath(string sdeDirPath)
    {
        string dir = sdeDirPath;

        if (Directory.Exists(dir))
        {
            if (!File.Exists(dir + @"/icons.yaml")) return false;
            if (!File.Exists(dir + @"/categories.yaml")) return false;
            if (!File.Exists(dir + @"/groups.yaml")) return false;
            if (!File.Exists(dir + @"/races.yaml")) return false;
            if (!File.Exists(dir + @"/bloodlines.yaml")) return false;
            if (!File.Exists(dir + @"/types.yaml")) return false;
            if (!File.Exists(dir + @"/typeBonus.yaml")) return false;
            if (!File.Exists(dir + @"/masteries.yaml")) return false;
            if (!File.Exists(dir + @"/marketGroups.yaml")) return false;
            if (!File.Exists(dir + @"/factions.yaml")) return false;
            if (!File.Exists(dir + @"/typeMaterials.yaml")) return false;
            if (!File.Exists(dir + @"/blueprints.yaml")) return false;
            if (!File.Exists(dir + @"/dogmaAttributes.yaml")) return false;
            if (!File.Exists(dir + @"/dogmaEffects.yaml")) return false;
            if (!File.Exists(dir + @"/typeDogma.yaml")) return false;
            if (!File.Exists(dir + @"/metaGroups.yaml")) return false;
            if (!File.Exists(dir + @"/certificates.yaml")) return false;
            if (!File.Exists(dir + @"/npcCharacters.yaml")) return false;
            if (!File.Exists(dir + @"/stationOperations.yaml")) return false;
            if (!File.Exists(dir + @"/npcStations.yaml")) return false;
            if (!File.Exists(dir + @"/npcCorporations.yaml")) return false;
            if (!File.Exists(dir + @"/mapRegions.yaml")) return false;
            if (!File.Exists(dir + @"/mapConstellations.yaml")) return false;
            if (!File.Exists(dir + @"/mapSolarSystems.yaml")) return false;
            if (!File.Exists(dir + @"/mapStars.yaml")) return false;
            if (!File.Exists(dir + @"/mapPlanets.yaml")) return false;
            if (!File.Exists(dir + @"/mapMoons.yaml")) return false;
            if (!File.Exists(dir + @"/mapAsteroidBelts.yaml")) return false;
        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Starts every loader at once and completes when all of them have finished. If any loader
    /// fails, WhenAll rethrows after all have completed.
    /// </summary>
    internal async Task LoadSdeAll(string sdeDirPath)
    {
        string dir = sdeDirPath;

        await Task.WhenAll([
            LoadMapDataAsync(),
            SdeLoader.LoadIconIDs(dir + @"/icons.yaml"),
            SdeLoader.LoadCategories(dir + @"/categories.yaml"),
            SdeLoader.LoadGroups(dir + @"/groups.yaml"),
            SdeLoader.LoadRaces_New(dir + @"/races.yaml"),
            SdeLoader.LoadBloodlines_New(dir + @"/bloodlines.yaml"),
            SdeLoader.LoadTypes(dir + @"/types.yaml"),
            SdeLoader.LoadTypeTraits(dir + @"/typeBonus.yaml"),
            SdeLoader.LoadMasteries(dir + @"/masteries.yaml"),
            SdeLoader.LoadMarketGroups_New(dir + @"/marketGroups.yaml"),
            SdeLoader.LoadFactions_New(dir + @"/factions.yaml"),
            SdeLoader.LoadTypeMaterials(dir + @"/typeMaterials.yaml"),
            SdeLoader.LoadIndustryBlueprints(dir + @"/blueprints.yaml"),
            SdeLoader.LoadDogmaAttributes_New(dir + @"/dogmaAttributes.yaml"),
            SdeLoader.LoadDogmaEffects_New(dir + @"/dogmaEffects.yaml"),
            SdeLoader.LoadTypeDogma_New(dir + @"/typeDogma.yaml"),
            SdeLoader.LoadMetaGroups_New(dir + @"/metaGroups.yaml"),
            SdeLoader.LoadCertificates_New(dir + @"/certificates.yaml"),
            SdeLoader.LoadNpcCharacters_New(dir + @"/npcCharacters.yaml")
            ]).ConfigureAwait(false);

        // Regions, constellations, systems and NPC corporations load together. Stars, planets,
        // moons, belts and stations then load one at a time in that order, each after the previous
        // one has finished.
        async Task LoadMapDataAsync()
        {
            await Task.WhenAll([SdeLoader.LoadRegions_New(dir + @"/mapRegions.yaml"), SdeLoader.LoadConstellations_New(dir + @"/mapConstellations.yaml"),
                SdeLoader.LoadSystems_New(dir + @"/mapSolarSystems.yaml"), SdeLoader.LoadNpcCorps_New(dir + @"/npcCorporations.yaml")]).ConfigureAwait(false);
            await SdeLoader.LoadStars_New(dir + @"/mapStars.yaml").ConfigureAwait(false);
            await SdeLoader.LoadPlanets_New(dir + @"/mapPlanets.yaml").ConfigureAwait(false);
            await SdeLoader.LoadMoons_New(dir + @"/mapMoons.yaml").ConfigureAwait(false);
            await SdeLoader.LoadBelts_New(dir + @"/mapAsteroidBelts.yaml").ConfigureAwait(false);
            // Stations take two files: the station list and the station operations.
            await SdeLoader.LoadStations_New(dir + @"/npcStations.yaml", dir + @"/stationOperations.yaml").ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Downloads the SDE archive named after ViewModel.SdeVersion into the downloads folder and
    /// extracts it into DataFolder's sde folder. It then validates the files, loads them through
    /// LoadSdeAll, records the version and imports packaged volumes. Each phase reports to its own
    /// bar on a 0 to 100 scale.
    /// </summary>
    private async Task SdeDownloadJob()
    {
        string fileQualifier = "sde-" + ViewModel.SdeVersion;
        string downloadFolder = _downloadFolder;
        // Example: version "V" gives "<downloads>/sde-V.zip". FileMode.Create below overwrites an
        // earlier download of the same version.
        string downloadFilePath = downloadFolder + @"/" + $"{fileQualifier}.zip";

        ViewModel.SdeStatus = "downloading...";

        using (FileStream file = new FileStream(downloadFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            // Requires SdePath to hold an address; on a fresh database only a successful update
            // lookup sets it.
            using (var response = await _http.GetAsync(ViewModel.SdePath, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                var contentLength = response.Content.Headers.ContentLength;

                using (var download = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    const int bufferSize = 81920;
                    byte[] buffer = new byte[bufferSize];

                    long totalBytesRead = 0;
                    int bytesRead;
                    while ((bytesRead = await download.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) != 0)
                    {
                        await file.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                        totalBytesRead += bytesRead;

                        // Example: 40,960,000 of 81,920,000 bytes gives 0.5 * 100 = 50.
                        float percentage = totalBytesRead / (float)contentLength * 100;
                        ViewModel.SdeDownloadProgress = (int)percentage;
                    }
                }
            }
        }

        ViewModel.SdeDownloadProgress = 100;
        ViewModel.SdeStatus = "download complete";

        //Unzip
        string actualDirPath = AppState.Get.DataFolder + "sde";

        // During an SDE update every subfolder of the sde folder is removed before extraction, so
        // folders from the older export do not remain. Files directly in the sde folder are not
        // removed, but entries with the same name overwrite them.
        if (AppState.Get.SetupStage == SetupState.SdeUpdateAvailable)
        {
            var dirInfo = new DirectoryInfo(actualDirPath);

            foreach (DirectoryInfo subDir in dirInfo.GetDirectories())
            {
                subDir.Delete(true);
            }
        }

        // Extraction reads the archive just written, which the using block above has already
        // closed.
        using (ZipArchive archive = ZipFile.OpenRead(downloadFilePath))
        {
            var entries = archive.Entries;
            int entryCount = entries.Count;

            ViewModel.SdeStatus = "unzipping...";
            int i = 0;

            // The base path gets a trailing separator, so a sibling folder whose name merely
            // starts with "sde" does not pass the prefix check below.
            string baseDirFullPath = Path.GetFullPath(actualDirPath);
            if (!Path.EndsInDirectorySeparator(baseDirFullPath))
            {
                baseDirFullPath += Path.DirectorySeparatorChar;
            }

            foreach (var entry in entries)
            {
                // Entries of length zero, such as folder entries, are skipped but still counted
                // toward progress.
                if (entry.Length > 0)
                {
                    string fullFilePath = Path.GetFullPath(Path.Join(actualDirPath, entry.FullName));

                    // Every entry's resolved path must stay inside the sde folder. An entry that
                    // resolves elsewhere, for example through ".." segments, throws IOException
                    // and stops the job. The comparison ignores case.
                    if (!fullFilePath.StartsWith(baseDirFullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException($"Archive entry '{entry.FullName}' is outside the sde folder.");
                    }

                    string directoryPath = Path.GetDirectoryName(fullFilePath);

                    if (!Directory.Exists(directoryPath))
                    {
                        Directory.CreateDirectory(directoryPath);
                    }

                    // Overwrite is on, so files from an earlier extraction are replaced.
                    entry.ExtractToFile(fullFilePath, true);
                }

                i++;
                // Example: after 3 of 12 entries, 3 / 12 * 100 = 25.
                float percentage = ((float)i) / entryCount * 100;
                ViewModel.SdeUnzipProgress = (int)percentage;
            }
        }

        ViewModel.SdeUnzipProgress = 100;
        ViewModel.SdeStatus = "unzip complete";

        //Scan + Import
        ViewModel.SdeStatus = "validating static data files";
        string sdeDirPath = AppState.Get.DataFolder + "sde";

        // If validation fails, the method throws after setting an error status, and nothing is
        // imported or recorded.
        if (!ScanSdePath(sdeDirPath))
        {
            ViewModel.SdeStatus = "error validating sde";
            throw new InvalidDataException("The extracted SDE files are incomplete.");
        }

        ViewModel.SdeStatus = "sde is valid";
        ViewModel.SdeStatus = "importing static data...";
        ViewModel.SdeImportProgress = 0;
        ViewModel.SdeImportProgressStyle = ProgressBarStyle.Marquee;

        await LoadSdeAll(sdeDirPath).ConfigureAwait(false);
        // The version is recorded only after every loader has succeeded. A failure before this
        // point leaves SetEntityVersion uncalled.
        AppState.Get.DB.SetEntityVersion(GuruVersionType.ICCPSDE, ViewModel.SdeVersion);

        // The item type sync is skipped when EsiClient.LicenseException is set.
        if(EsiClient.LicenseException is null)
        {
            ViewModel.SdeStatus = "static data imported, updating item types...";
            await AppState.Get.Business.SyncItemTypes(false).ConfigureAwait(false);
        }

        ViewModel.SdeStatus = "static data imported, loading packaged volumes...";
        // packagedVolumes.yaml is read from the application's own folder, not from the extracted
        // archive.
        await SdeLoader.CheckPackagedVolumeImportStatus(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "packagedVolumes.yaml")).ConfigureAwait(false);
        ViewModel.SdeImportProgressStyle = ProgressBarStyle.Continuous;
        ViewModel.SdeImportProgress = 100;
        ViewModel.SdeStatus = "static data complete";
    }

    /// <summary>
    /// PreserveSig = false turns a failing HRESULT into an exception and makes the out path the
    /// return value. The default hToken of 0 asks for the current user's folder.
    /// </summary>
    [DllImport("shell32", CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = false)]
    private static extern string SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, nint hToken = default);
    #endregion
    
    /// <summary>
    /// Running count of imported trades, shared between the import progress handler and
    /// StationTradesImport.
    /// </summary>
    private int _tradesImported;
    /// <summary>
    /// Handler for the character update in StartSetupJobs. It copies each report's maximum and
    /// current value onto the toon update bar.
    /// </summary>
    private void Progress_ProgressChanged(object sender, ProgressStruct e)
    {        
        ViewModel.ToonUpdateMaximum = e.maxValue;
        ViewModel.ToonUpdateProgress = e.currentValue;
    }
}
