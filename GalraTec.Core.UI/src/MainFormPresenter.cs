/*
 * Drives the main window by turning account, subscription and Esi sync events into values on a
 * MainFormViewModel that the form binds to, and runs the user actions behind them. The constructor
 * subscribes the handlers, fills the license text, deletes old download archives, loads the last
 * Esi sync time and the sync profile list, and defers login and the optional startup sync until
 * the form is shown. Updating is a fixed sequence: CheckUpdateInfo chooses stable or preview
 * packages and raises an alert, DownloadAppUpdate stores the archive path in _downloadedFilePath,
 * and FinalizeAppUpdate passes that path to an update script and then exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Server;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Core.Utils;
using Microsoft.VisualBasic.Logging;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI
{
    internal class MainFormPresenter
    {
        // Properties
        // ############################################################################################################
        private readonly GalraTecAppBase _app;
        /// <summary>
        /// Written by DownloadAppUpdate and read by FinalizeAppUpdate. If no download has finished,
        /// it is null and the script receives an empty string.
        /// </summary>
        private string _downloadedFilePath;

        /// <summary>
        /// Created by a field initializer, so it already exists when the constructor's calls below
        /// write into it.
        /// </summary>
        public readonly MainFormViewModel ViewModel = new MainFormViewModel();

        /// <summary>
        /// None of the handlers added here is removed anywhere in this class.
        /// </summary>
        public MainFormPresenter(GalraTecAppBase app)
        {
            _app = app;
            AppState.Get.Events.SubscriptionUpdated += Events_SubscriptionUpdated;
            AppState.Get.AccountMgr.AccountStatusChanged += AccountMgr_AccountStatusChanged;
            SetLicenseText();
            CleanupOldDownloads();

            var business = AppState.Get.Business;
            business.EsiSyncCompleted += Business_EsiSyncCompleted;
            // Load last updated status...
            var lastSync = business.GetLastModifiedRecord(SyncGroup.ManualESILastUpdate, 0, 0);
            ViewModel.EsiSyncDate = lastSync.LastModified;

            LoadSyncProfiles();
            // Login and the startup sync wait for the form to be shown instead of running inside
            // the constructor.
            app.MainFormShown += App_MainFormShown;
        }

        private void AccountMgr_AccountStatusChanged(AccountStatus accountStatus)
        {
            // Posted to UiContext so that navigation runs on that synchronization context,
            // whatever thread raised the status event. The state argument is ignored.
            void GoToSetupWizard(object state)
            {
                _app.Navigate(WorkspaceKey.SetupWizard).FireAndForget();
            }

            SetLicenseText();

            // While the wizard is running, a status change only refreshes the license text, so the
            // wizard is not started again from within itself.
            if (!AppState.Get.SetupWizardRunning)
            {
                switch (AppState.Get.AccountMgr.Status)
                {
                    case AccountStatus.Unauthenticated:
                        // With no stored characters, an Undefined stage becomes FreshDatabase and
                        // a stage at or after FreshDatabase becomes DatabaseReady. With any stored
                        // character, the stage becomes Version2_1_Migration. Every path reaches
                        // the wizard.
                        if (AppState.Get.DB.GetUserCharacters().Count == 0)
                        {
                            if (AppState.Get.SetupStage == SetupState.Undefined)
                                AppState.Get.SetupStage = SetupState.FreshDatabase;
                            else if (AppState.Get.SetupStage >= SetupState.FreshDatabase)
                            {
                                AppState.Get.SetupStage = SetupState.DatabaseReady;
                            }
                        }
                        else
                        {
                            AppState.Get.SetupStage = SetupState.Version2_1_Migration;
                        }

                        AppState.Get.UiContext.Post(GoToSetupWizard, null);
                        break;
                    // Statuses other than Unauthenticated and TrialSubscriber do nothing beyond
                    // the license text refresh above.
                    case AccountStatus.TrialSubscriber:
                        // Force trail lockdown 2.1+...
                        AppState.Get.SetupStage = SetupState.Version2_1_Migration;
                        AppState.Get.UiContext.Post(GoToSetupWizard, null);
                        break;
                }
            }
        }

        /// <summary>
        /// When subChanged is true, every loaded workspace is cleared before the text refresh. When
        /// it is false, only the text is refreshed.
        /// </summary>
        private void Events_SubscriptionUpdated(bool subChanged)
        {
            if (subChanged)
            {
                // Subscription has expired cause all loaded traders to turn off...
                AppState.Get.WorkspaceMgr.Clear();
            }

            SetLicenseText();
        }

        /// <summary>
        /// This is async void because it is an event handler. The catch is what stops a failure in
        /// the login sequence from escaping to the synchronization context.
        /// </summary>
        private async void App_MainFormShown()
        {
            try
            {
                // Because of ConfigureAwait(false), the code after this line may run on a
                // thread-pool thread.
                await AppState.Get.AccountMgr.InitializeAsync().ConfigureAwait(false);

                // Always check for Esi sync...
                if (AppState.Get.AccountMgr.Status == AccountStatus.ActiveSubscriber &&
                    ConfigManager.GetPaneSettings("generalSettings").Settings["esiSyncOnStartup"]
                        .GetValueOrDefault(false))
                {
                    // Make sure Esi Sync isnt set to long rest time...
                    int restTime = ConfigManager.GetPaneSettings("generalSettings")
                        .Settings["esiSyncRestTime"].GetValueOrDefault(12);
                    // Example: with a last sync at 08:00 UTC and the default rest time of 12, a
                    // startup sync only runs at 20:00 UTC or later.
                    var lastEsiSync =
                        AppState.Get.DB.GetLastModifiedRecord(SyncGroup.ManualESILastUpdate, 0, 0);
                    if (lastEsiSync.LastModified.AddHours(restTime) <= DateTime.UtcNow)
                    {
                        // The sync is not awaited, so this handler returns at once. Failures
                        // inside the sync do not reach the catch below.
                        EsiSync(0).FireAndForget();
                    }
                }
            }
            catch (Exception ex)
            {
                AppState.Get.Logger?.Error("Error executing GalraTec login sequence", ex, null, nameof(App_MainFormShown));
            }
        }

        private void Business_EsiSyncCompleted()
        {
            var sync = AppState.Get.Business.GetLastModifiedRecord(SyncGroup.ManualESILastUpdate, 0, 0);
            ViewModel.EsiSyncDate = sync.LastModified;
        }

        /// <summary>
        /// Runs once from the constructor. Any failure is logged and never stops construction.
        /// </summary>
        private void CleanupOldDownloads()
        {
            try
            {
                // A null folder becomes an empty path. EnumerateFiles rejects an empty path, so
                // the outer catch logs the error and nothing is deleted.
                string downloadPath = Globals.DownloadFolder ?? "";

                // Remove standard GalraTec downloads
                List<string> oldDownloads = new List<string>();
                var filesToDelete = Directory.EnumerateFiles(downloadPath, "GalraTec.*.zip");
                // AddRange materializes the lazy enumerations, so the full list exists before any
                // delete changes the directory.
                oldDownloads.AddRange(filesToDelete);

                // Remove SDE download packages...
                var sdeDownloads = Directory.EnumerateFiles(downloadPath, "sde-*.zip");
                oldDownloads.AddRange(sdeDownloads);

                // Remove types download packages...
                var typeDownloads = Directory.EnumerateFiles(downloadPath, "types-*.zip");
                oldDownloads.AddRange(typeDownloads);
                // Delete all files...

                foreach (var file in oldDownloads)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be deleted is logged and skipped, and the remaining
                        // files are still tried.
                        AppState.Get.Logger.Error("Unable to remove downloaded file", ex, new { file },
                            nameof(CleanupOldDownloads));
                    }
                }
            }
            catch (Exception ex)
            {
                AppState.Get.Logger.Error("Downloads cleanup failed", ex, null, nameof(CleanupOldDownloads));
            }
        }

        /// <summary>
        /// Called from the constructor and from both account and subscription handlers, so the
        /// bound text follows every status change.
        /// </summary>
        internal void SetLicenseText()
        {
            var appState = AppState.Get;
            ViewModel.LicenseText = appState.AccountMgr.GetLicenseText();
        }

        /// <summary>
        /// Returns whole calendar days until the latest paid subscription ends, pushed forward by
        /// the renewals the account balance can fund. Any exception, including a purchase with no
        /// ValidUntil, gives 0.
        /// </summary>
        private int CalculateActiveSubRemainingDays()
        {
            try
            {
                // Determine "active subscription" end time
                // Check is a valid current subscription is enabled...

                var activeSubEndTime = DateTime.MinValue;
                var fulfilledPurchases = AppState.Get.DB.GetValidPurchases();

                var now = DateTime.UtcNow;

                // Validate subs are in-use...
                // Paid subscription (non-trial)...
                if (fulfilledPurchases.Count > 0)
                {
                    // Check sub is active for determination of active sub. For Industry Analyst check AutoRenew & AutoRenewIndustry...
                    bool autoRenew = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenew"]
                        .GetValueOrDefault(false);
                    // An IndustryProfit subscription counts as auto-renewed if either the general
                    // flag or the industry flag is set. Each other type reads only its own flag.
                    bool autoRenewIndustry = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewIndustry"]
                        .GetValueOrDefault(false);
                    bool autoRenewStationTrader = ConfigManager.GetPaneSettings("accountMgmt")
                        .Settings["autoRenewStationTrader"].GetValueOrDefault(false);
                    bool autoRenewRegionalDayTrader = ConfigManager.GetPaneSettings("accountMgmt")
                        .Settings["autoRenewRegionalDayTrader"].GetValueOrDefault(false);

                    var validSubs = new List<AccountEntryModel>();
                    foreach (var sub in fulfilledPurchases)
                    {
                        bool autoRenewEnabled = sub.TransactionTypeId.AsPurchasableSubscription() switch
                        {
                            PurchasableSubscriptionType.IndustryProfit => autoRenew | autoRenewIndustry,
                            PurchasableSubscriptionType.StationTrading => autoRenewStationTrader,
                            PurchasableSubscriptionType.RegionalTrading => autoRenewRegionalDayTrader,
                            _ => false
                        };

                        if (autoRenewEnabled)
                            validSubs.Add(sub);
                    }

                    // The starting end time is the latest expiry across every valid purchase,
                    // whether or not it renews automatically.
                    activeSubEndTime = fulfilledPurchases.Max(x => x.ValidUntil.Value);

                    // Project the end time from the account balance covering auto-renewed subs...
                    if (validSubs.Count > 0)
                    {
                        var accountBalance = AppState.Get.DB.GetAccountBalance();
                        var numberOfSubsReplenishedSinceLoad = 0;
                        // Sorting by soonest expiry makes the balance pay for the earliest-ending
                        // subscriptions first in each pass.
                        validSubs = validSubs.OrderBy(x => x.ValidUntil.Value).ToList();
                        // Example: a balance of 500M with one StationTrading sub leaves 300M after
                        // pass 0 and 100M after pass 1. Pass 2 goes negative, so the end time
                        // becomes that sub's expiry plus 60 days. The inner break leaves a
                        // non-positive balance, which ends the outer loop.
                        while (accountBalance > 0)
                        {
                            foreach (var x in validSubs)
                            {
                                var subPrice = x.TransactionTypeId.AsPurchasableSubscription() switch
                                {
                                    PurchasableSubscriptionType.IndustryProfit => 200_000_000,
                                    PurchasableSubscriptionType.StationTrading => 200_000_000,
                                    PurchasableSubscriptionType.RegionalTrading => 1_000_000_000,
                                    _ => double.MaxValue
                                };

                                accountBalance -= subPrice;
                                if (accountBalance <= 0)
                                {
                                    // current sub gone +30 days for each other sub replenished during load time.
                                    DateTime projectedActiveSubEndTime = x.ValidUntil.Value;
                                    activeSubEndTime =
                                        projectedActiveSubEndTime.AddDays(30 * numberOfSubsReplenishedSinceLoad);
                                    break;
                                }
                            }

                            // Counts completed passes, and each completed pass adds another 30
                            // days to the projection.
                            numberOfSubsReplenishedSinceLoad++;
                        }
                    }
                }

                // Compare to current date (to the day) and return...
                if (activeSubEndTime < now)
                {
                    return 0;
                }
                else
                {
                    // Only calendar dates are compared. An end time of 01:00 on day 3 seen at
                    // 23:00 on day 1 gives 2.
                    var remaining = (activeSubEndTime.Date - now.Date).Days;
                    remaining = Math.Max(0, remaining);
                    return remaining;
                }
            }
            catch (Exception ex)
            {
                AppState.Get.Logger?.Error(ex, null, nameof(CalculateActiveSubRemainingDays));
                return 0;
            }
        }

        /// <summary>
        /// The search for a default runs over the still-empty list, so def is null and the single
        /// built-in profile 0 is marked default.
        /// </summary>
        internal void LoadSyncProfiles()
        {
            var syncProfile = new List<SyncProfileModel>();
            var def = syncProfile.Find(x => x.IsDefault);
            // Add the default Sync Profile...
            syncProfile.Add(new SyncProfileModel
            {
                ProfileId = 0,
                Name = "Legacy Esi Sync",
                Enabled = true,
                SystemProfile = true,
                IsDefault = def == null
            });
            ViewModel.SyncProfiles = syncProfile;
        }

        /// <summary>
        /// Syncs profile 0, the built-in profile created by LoadSyncProfiles.
        /// </summary>
        internal Task EsiSync()
        {
            return EsiSync(0);
        }

        internal async Task EsiSync(short profileId)
        {
            // A nonzero profile returns at once without touching the record or the progress bar.
            if (profileId != 0) return;
            // No licence, as when the account server grants none: the sync stops at the licence check.
            EsiSharp.EsiClient.LicenseException ??= AppState.Get.HasLicense(LicenseTypes.None) ? new SubscriptionExpiredException() : null;
            // Progress<T> raises ProgressChanged on the synchronization context captured here,
            // when one exists.
            var progress = new Progress<ProgressStruct>();
            progress.ProgressChanged += Progress_ProgressChanged;
            var start = DateTime.UtcNow;
            // Update live last modified record before sync...
            // Add rest time
            int restTime = ConfigManager.GetPaneSettings("generalSettings").Settings["esiSyncRestTime"]
                .GetValueOrDefault(12);
            var end = start.AddHours(restTime);
            // The record is written before the sync starts. A run that fails or is still running
            // therefore counts toward the rest window checked at startup.
            AppState.Get.DB.UpdateLastModifiedRecord(start, end, SyncGroup.ManualESILastUpdate, 0, 0);
            try
            {
                ViewModel.EsiSyncProgressEnabled = true;
                ViewModel.EsiSyncProgressValue = 0;
                await AppState.Get.Business.UpdateAll(progress).ConfigureAwait(false);
            }
            finally
            {
                // The finally block resets the progress bar and detaches the handler even when
                // UpdateAll throws.
                ViewModel.EsiSyncProgressEnabled = false;
                progress.ProgressChanged -= Progress_ProgressChanged;
            }
        }

        /// <summary>
        /// Requires that a default profile and a profile with profileId both exist in SyncProfiles.
        /// If they are the same profile, the second database update leaves it marked as default.
        /// </summary>
        internal Task SetDefaultProfile(short profileId)
        {
            var currentDefault = ViewModel.SyncProfiles.Find(x => x.IsDefault);
            var newDefault = ViewModel.SyncProfiles.Find(x => x.ProfileId == profileId);
            currentDefault.IsDefault = false;
            newDefault.IsDefault = true;
            AppState.Get.DB.UpdateProfileIsDefault(currentDefault.ProfileId, false);
            AppState.Get.DB.UpdateProfileIsDefault(newDefault.ProfileId, true);
            // Assigning a new list object makes the setter's reference check pass, so bound views
            // are notified.
            ViewModel.SyncProfiles = ViewModel.SyncProfiles.ToList();
            return Task.CompletedTask;
        }

        private void Progress_ProgressChanged(object sender, ProgressStruct e)
        {
            // Example: currentValue 3 of maxValue 12 gives 25.
            var position = ((float)e.currentValue / (float)e.maxValue) * 100f;
            ViewModel.EsiSyncProgressValue = (int)position;
        }

        public DialogResult ShowModal(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return _app.ShowModal(message, caption, buttons, icon);
        }

        internal DialogResult ShowMessagebox(string caption, string message, GalraTecMessageBox.IconType icon,
            params DialogResult[] buttons)
        {
            return _app.ShowMessagebox(caption, message, icon, buttons);
        }


        /// <summary>
        /// Always returns the chosen app package (or null on failure). Callers learn which alert
        /// applies from ViewModel.AlertType.
        /// </summary>
        internal async Task<PackageUpdateInfo> CheckUpdateInfo(bool forceAppUpdate = false, bool forceSdeUpdate = false)
        {
            PackageUpdateInfo appInfo = null;
            PackageUpdateInfo sdeInfo = null;
            var vm = ViewModel;
            // Used only as context in the error log.
            var url = "https://app.updates.example/app/api/updateinfo";

            try
            {
                var updateInfo = await AppState.Get.AccountMgr.GetUpdateInfoAsync().ConfigureAwait(false);
                vm.StableUpdateInfo = updateInfo.LatestStable.App;
                vm.SdeUpdateInfo = updateInfo.LatestStable.Sde;

                vm.PreviewUpdateInfo = updateInfo.LatestTest.App;
                vm.PreviewSdeUpdateInfo = updateInfo.LatestTest.Sde;

                vm.IconUpdateInfo = new PackageUpdateInfo();

                appInfo = updateInfo.LatestStable.App;
                sdeInfo = updateInfo.LatestStable.Sde;
            }
            catch (Exception ex)
            {
                AppState.Get.Logger.Error(ex, new { url }, nameof(CheckUpdateInfo));
                vm.UpdateInfoError = true;
                vm.UpdateInfo = null;
                // On failure, UpdateInfo is cleared and the alert panel keeps its previous state.
                return null;
            }

            // Preview & custom builds
            var enablePreview = ConfigManager.GetPaneSettings("appUpdateSettings").Settings["enablePreviewUpdates"]
                .GetValueOrDefault(false);
            // Preview packages replace stable ones only when the setting is on and the server
            // returned a preview app. The preview SDE is then used even if it is null.
            if (enablePreview && vm.PreviewUpdateInfo != null)
            {
                appInfo = vm.PreviewUpdateInfo;
                sdeInfo = vm.PreviewSdeUpdateInfo;
            }

            vm.UpdateInfoError = false;
            vm.UpdateInfo = appInfo; // Keep so that ui can reference app info regardless.
            vm.SdeUpdateInfo = sdeInfo;

            if (appInfo != null)
            {
                // This shouldn't be possible, but it doesnt hurt to be safe...
                if (!Version.TryParse("2.1.253", out var currentVer) ||
                    !Version.TryParse(appInfo.Version, out var remoteVer))
                {
                    return null;
                }

                // An app update takes priority, and the SDE is not checked in that case.
                if (forceAppUpdate || currentVer < remoteVer)
                {
                    vm.AlertType = NotificationType.AppUpdate;
                    vm.ShowAlertPanel = true;
                    return appInfo;
                }
            }

            // Check static data...
            if (sdeInfo != null)
            {
                string version = AppState.Get.DB.GetEntityVersion(GuruVersionType.Sde);
                // This is an ordinal-free string inequality, so any difference, including an older
                // server SDE, raises the alert.
                if (forceSdeUpdate || String.Compare(version, sdeInfo.Version) != 0)
                {
                    vm.AlertType = NotificationType.SdeUpdate;
                    // While the wizard is running, AlertType is still set but the panel stays
                    // hidden.
                    vm.ShowAlertPanel = !AppState.Get.SetupWizardRunning;
                    return appInfo;
                }
            }

            vm.ShowAlertPanel = false;

            return appInfo;
        }

        internal void SetSetupWizardRunningState(bool running)
        {
            AppState.Get.SetupWizardRunning = running;
            // Hides any pending alert so it cannot compete with the wizard.
            if (running)
                ViewModel.ShowAlertPanel = false;
        }

        internal async Task AlertActionButtonClicked()
        {
            // The panel is hidden before the action runs, for every alert type.
            ViewModel.ShowAlertPanel = false;
            switch (ViewModel.AlertType)
            {
                case NotificationType.SdeUpdate:
                    AppState.Get.SetupStage = SetupState.SdeUpdateAvailable;
                    AppState.Get.App.Navigate(WorkspaceKey.SetupWizard);
                    break;
                case NotificationType.DepositClaimRedeemed:
                    await AppState.Get.App.Navigate(WorkspaceKey.Settings).ConfigureAwait(false);
                    var workspace = AppState.Get.WorkspaceMgr.ActiveWorkspace as SettingsWorkspace;
                    workspace.OpenAccountManager();
                    break;
            }
        }

        /// <summary>
        /// Requires UpdateInfo, which only a successful CheckUpdateInfo sets.
        /// </summary>
        internal async Task DownloadAppUpdate()
        {
            string downloadUrl = ViewModel.UpdateInfo.DownloadUrl;
            // Example: process "GalraTec" and version "2.1.260" give "GalraTec.2.1.260.zip", which
            // matches the pattern CleanupOldDownloads deletes at the next start.
            string fallbackFileName = $"{Process.GetCurrentProcess().ProcessName}.{ViewModel.UpdateInfo.Version}.zip";

            var progress = new Progress<int>();
            progress.ProgressChanged += (sender, value) => ViewModel.UpdateDownloadProgress = value;

            var downloadedFilePath = await DownloadFile(downloadUrl, fallbackFileName, progress).ConfigureAwait(false);
            _downloadedFilePath = downloadedFilePath;
        }

        /// <summary>
        /// On non-Linux systems, this starts PowerShell with update.ps1 from the executable's
        /// folder, passing the process name, the downloaded archive, the folder and the executable
        /// path. On every platform it then exits the application.
        /// </summary>
        internal void FinalizeAppUpdate()
        {
            if (!AppState.Get.IsLinux)
            {
                var appPath = Application.ExecutablePath;
                var workingDirectory = Path.GetDirectoryName(appPath);
                var scriptPath = workingDirectory + "/update.ps1";
                var processName = Process.GetCurrentProcess().ProcessName;

                // ArgumentList quotes each item separately, so paths containing spaces reach the
                // script as single arguments.
                var processInfo = new ProcessStartInfo
                {
                    FileName = "powershell.exe",
                    ArgumentList =
                    {
                        "-NoProfile", "-ExecutionPolicy", "Bypass", "-file", scriptPath, processName,
                        _downloadedFilePath ?? "", workingDirectory ?? "", appPath
                    },
                    UseShellExecute = false
                };
                Process.Start(processInfo);
            }

            Application.Exit();
        }

        /// <summary>
        /// Streams the response body to the download folder in 81,920-byte chunks and returns the
        /// saved path.
        /// </summary>
        private async Task<string> DownloadFile(string downloadUrl, string fallbackFileName,
            IProgress<int> progress = null)
        {
            // ResponseHeadersRead lets the body be read as a stream instead of being buffered in
            // memory first.
            using (var response = await AppState.Get.HttpClient
                       .GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                // Attempt to get file name from response..
                var contentLength = response.Content.Headers.ContentLength.Value;
                // The file name comes from the quoted filename, then from filename*, then from the
                // fallback.
                var headerFileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('\"');
                headerFileName ??= response.Content.Headers.ContentDisposition?.FileNameStar;
                headerFileName ??= fallbackFileName; // Fallback option
                // Only the last path segment is kept, so "../x.zip" becomes "x.zip". A name that
                // is blank or made only of dots and spaces falls back to the fallback name.
                headerFileName = Path.GetFileName(headerFileName);
                if (string.IsNullOrWhiteSpace(headerFileName) || headerFileName.Trim('.', ' ').Length == 0)
                    headerFileName = Path.GetFileName(fallbackFileName);
                string downloadedFilePath = Globals.DownloadFolder + "/" + headerFileName;
                using (var download = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    // FileMode.Create overwrites any existing file with the same name.
                    using (var file = new FileStream(downloadedFilePath, FileMode.Create, FileAccess.Write,
                               FileShare.None))
                    {
                        int bufferSize = 81920;
                        var buffer = new byte[bufferSize];
                        long totalBytesRead = 0;
                        int bytesRead;

                        progress?.Report(1); // Start progress...

                        while ((bytesRead =
                                   await download.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) != 0)
                        {
                            await file.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                            totalBytesRead += bytesRead;

                            // Example: 40,960 bytes read out of 163,840 reports 25.
                            var progressPosition = (((float)totalBytesRead) / (float)contentLength) * 100f;
                            progress?.Report((int)progressPosition);
                        }

                        progress?.Report(100); // Complete...
                    }

                    return downloadedFilePath;
                }
            }
        }
    }
}
