/*
 * Holds the process-wide core state behind a static instance, owns the database, API and logger
 * handles, and keeps the license, feature and expiry values the app checks. The constructor wires
 * two business events: the Invinire handler creates the API and account clients and recomputes the
 * subscription from stored account transactions, auto-renewing lapsed 30-day plans when the
 * account settings allow it. The hourly handler downloads and imports new station trade packages.
 * Both handlers use the database, settings and client properties, so those must be assigned before
 * the events fire. The Legacy values come only from the subscription check, Patch and SetExpired,
 * while the Is/Has checks read the account cookie instead.
 */
using EsiSharp;
using GalraTec.Core.Claims;
using GalraTec.Core.Config;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Server;
using GalraTec.Core.Subscription;
using GalraTec.Core.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace GalraTec.Core
{
    //Non-UI logic state. static state class accesible to same assambly
    internal abstract class CoreState
    {
        /// <summary>
        /// Single shared instance returned by Get; this class never assigns it, so Get yields null
        /// until a derived class stores an instance here.
        /// </summary>
        protected static CoreState s_state;
        /// <summary>
        /// Legacy license values: the subscription check resets and rebuilds them, and Patch and
        /// SetExpired adjust them; the Legacy properties expose them unchanged.
        /// </summary>
        private FeatureSet _featureSet = FeatureSet.None;
        private LicenseTypes _licenseType;
        private GalraTecEditions _edition;
        internal static string ListPackagesUrl => CoreEndpoints.StationTradesListUrl;
        private static readonly string[] NewLineSeparators = ["\r\n", "\n", "\r"];
        /// <summary>
        /// Running count of imported trades, written by the import progress callback and passed
        /// into each file import.
        /// </summary>
        private int _tradesImported;

        // Return instance of CoreState handler
        internal static CoreState Get { get { return s_state; } }

        /// <summary>
        /// One client shared by all station trade downloads for the lifetime of the state.
        /// </summary>
        internal readonly HttpClient HttpClient = new();
        internal BusinessEvents Events { get; private set; } = new BusinessEvents();
        public bool FreshDatabase { get; internal set; } = true;

        /// <summary>
        /// Stores the edition, names and license data, then subscribes to the two business events;
        /// the handlers run later, when the events fire, and use properties assigned after
        /// construction.
        /// </summary>
        protected CoreState(GalraTecEditions edition,
            String uniqueName,
            String dbFile,
            LicenseTypes licenseType,
            DateTime expires)
        {
            _edition = edition;
            UniqueName = uniqueName;
            DbFile = dbFile;
            _licenseType = licenseType;
            ExpirationDate = expires;

            Events.Invinire += Events_Coeptus;
            Events.Hourly += Events_Hourly;
        }

        /// <summary>
        /// The Invinire handler creates both of these for non-Ivy editions and leaves them null
        /// until then. The Is/Has checks below go through AccountMgr.Cookie, so that handler must
        /// have run first.
        /// </summary>
        internal EgApiClient GuruClient { get; private set; }
        internal AccountMgr AccountMgr { get; private set; }

        internal GalraTecEditions LegacyEdition => _edition;
        internal LicenseTypes LegacyLicenseTypes => _licenseType;
        internal FeatureSet LegacyFeatureSet => _featureSet;

        internal bool IsEdition(GalraTecEditions edition) => AccountMgr.Cookie.IsEdition(edition);

        internal bool HasFeature(FeatureSet feature) => AccountMgr.Cookie.HasFeature(feature);

        /// <summary>
        /// Converts the license enum to a subscription enum through its byte value, so both enums
        /// must share numeric values for the check to mean the same plan.
        /// </summary>
        internal bool HasLicense(LicenseTypes license) => AccountMgr.Cookie.HasSub((SubscriptionTypes)(byte)license);

        internal bool HasSubscription(SubscriptionTypes sub) => AccountMgr.Cookie.HasSub(sub);

        internal DateTime ExpirationDate { get; set; }
        internal string UniqueName { get; }
        internal string DbFile { get; }
        // EsiClient for API access
        public EsiClient EsiClient { get; internal set; }
        public BusinessLogic Business { get; internal set; }
        public DatabaseLogic DB { get; internal set; }
        public DatabaseStationStats StationStatsDB { get; internal set; }
        public DatabaseRegionStats RegionStatsDB { get; internal set; }
        // Data folder path
        public string DataFolder { get; internal set; }
        public string ConfigFolder { get; internal set; }
        public bool Preview { get; private set; }
        public Logger Logger { get; internal set; }
        public bool SetupWizardRunning { get; internal set; } = false;
        public bool EsiSyncRunning { get; internal set; } = false;
        public bool BackgroundProcessRunning { get; internal set; } = false;

        /// <summary>
        /// Hourly handler; starts the async work without awaiting it, so the event raiser is not
        /// held up.
        /// </summary>
        private void Events_Hourly()
        {
            OnHourly().FireAndForget();
        }

        /// <summary>
        /// Override point for hourly work; the base version only refreshes station trade
        /// statistics.
        /// </summary>
        protected virtual async Task OnHourly()
        {
            await UpdateStationTrades().ConfigureAwait(false);
        }

        /// <summary>
        /// Invinire handler: skips Ivy editions entirely; for all others it builds the clients and
        /// recomputes the subscription state.
        /// </summary>
        private void Events_Coeptus()
        {
            // Recomputes license, features and expiry from stored account transactions, buying
            // renewals for lapsed 30-day plans whose auto-renew setting is on.
            void CheckSubscriptionV2()
            {
                // Starts from a no-license baseline that every later branch only adds to; an early
                // return or a caught error leaves this baseline in place.
                _edition = GalraTecEditions.Professional;
                _licenseType = LicenseTypes.None;
                _featureSet = FeatureSet.None;
                ExpirationDate = DateTime.MinValue;

                // If the API client holds a license error, the check stops here and the baseline
                // stays.
                if (EsiClient.LicenseException != null)
                {
                    return;
                }

                try
                {
                    List<AccountEntryModel> accountEntries = DB.GetAccountTransactions();
                    // Reversed so that each Find below returns the first match in this reversed
                    // order.
                    accountEntries.Reverse();
                    DateTime currentTime = DateTime.UtcNow;

                    // Entries with no ValidUntil fail this comparison and count as inactive.
                    List<AccountEntryModel> activeEntries = accountEntries.FindAll(x => x.ValidUntil > currentTime);

                    // A sole active trial sets the trial license and its three features; any other
                    // mix goes through renewal and purchase evaluation.
                    if (activeEntries.Count == 1 && activeEntries.First().TransactionTypeId == AccountTransactionType.BuyTrial)
                    {
                        _licenseType = LicenseTypes.Trial;
                        _featureSet = FeatureSet.CorporationData | FeatureSet.Industry | FeatureSet.StationTrader;
                        ExpirationDate = activeEntries.First().ValidUntil ?? DateTime.MinValue;
                    }
                    else
                    {
                        // The general autoRenew flag covers only the industry plan; each trader
                        // plan needs its own flag.
                        bool autoRenew = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenew"].GetValueOrDefault(false);
                        bool autoRenewIndustry = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewIndustry"].GetValueOrDefault(false);
                        bool autoRenewStationTrader = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewStationTrader"].GetValueOrDefault(false);
                        bool autoRenewRegionalDayTrader = ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewRegionalDayTrader"].GetValueOrDefault(false);

                        List<AccountEntryModel> autoRenewTransactions = [];

                        // A plan is queued for renewal only if it has no active entry, its flag is
                        // set and some past entry of that plan exists.
                        if (!activeEntries.Exists(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.Industrialist30Day) && (autoRenew || autoRenewIndustry))
                        {
                            AccountEntryModel renewMatch = accountEntries.Find(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.Industrialist30Day);
                            if (renewMatch != null)
                            {
                                autoRenewTransactions.Add(renewMatch);
                            }
                        }

                        if (!activeEntries.Exists(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.Trader30Day) && autoRenewStationTrader)
                        {
                            AccountEntryModel renewMatch = accountEntries.Find(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.Trader30Day);
                            if (renewMatch != null)
                            {
                                autoRenewTransactions.Add(renewMatch);
                            }
                        }

                        if (!activeEntries.Exists(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.EliteTrader30Day) && autoRenewRegionalDayTrader)
                        {
                            AccountEntryModel renewMatch = accountEntries.Find(x => x.TransactionTypeId.AsPurchasableSubscription() == PurchasableSubscriptionType.EliteTrader30Day);
                            if (renewMatch != null)
                            {
                                autoRenewTransactions.Add(renewMatch);
                            }
                        }

                        bool renewalSuccess = false;

                        // sort transactions after expiration date so that the credits are deducted in that order
                        if (autoRenewTransactions.Count > 0)
                        {
                            // Oldest expiry first, so the plan that lapsed earliest is bought
                            // first.
                            autoRenewTransactions = [.. autoRenewTransactions.OrderBy(x => x.ValidUntil)];

                            // Each pass buys one period for every queued entry that is still
                            // expired and moves its expiry on by 30 days. Passes repeat while the
                            // last purchase attempt succeeded. Example: an entry that expired 45
                            // days ago is bought at −45, then at −15, reaching +15; the third pass
                            // buys nothing, renewalSuccess stays false and the loop ends.
                            do
                            {
                                renewalSuccess = false;

                                foreach (AccountEntryModel entry in autoRenewTransactions)
                                {
                                    if (!(entry.ValidUntil > currentTime))
                                    {
                                        // Maps the plan to its automatic purchase type; anything
                                        // unmapped becomes Invalid.
                                        AccountTransactionType transactionType = entry.TransactionTypeId.AsPurchasableSubscription() switch
                                        {
                                            PurchasableSubscriptionType.Industrialist30Day => AccountTransactionType.AutoBuyIndustry30Day,
                                            PurchasableSubscriptionType.Trader30Day => AccountTransactionType.AutoBuyStationTrader30Day,
                                            PurchasableSubscriptionType.EliteTrader30Day => AccountTransactionType.AutoBuyRegionDayTrader30Day,
                                            _ => AccountTransactionType.Invalid,
                                        };

                                        // Passes the entry's previous expiry to the purchase call.
                                        renewalSuccess = Business.PurchaseSubscription(transactionType, entry.ValidUntil.Value);

                                        // A failed purchase turns off all four auto-renew settings
                                        // and leaves the foreach; with renewalSuccess false, the
                                        // do loop ends too.
                                        if (!renewalSuccess)
                                        {
                                            ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenew"].Checked = false;
                                            ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewIndustry"].Checked = false;
                                            ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewStationTrader"].Checked = false;
                                            ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewRegionalDayTrader"].Checked = false;
                                            break;
                                        }
                                        // Advances only the in-memory entry, which decides the
                                        // next pass; stored purchases are re-read below.
                                        entry.ValidUntil = entry.ValidUntil.Value.AddDays(30);
                                    }
                                }
                            }
                            while (renewalSuccess);
                        }

                        // get latest license transactions
                        activeEntries = DB.GetValidPurchases();

                        // remove trial if there are valid purchases ahead of it
                        if (activeEntries.Count > 1)
                        {
                            // A single valid purchase, even a trial, is kept.
                            _ = activeEntries.RemoveAll(x => x.TransactionTypeId == AccountTransactionType.BuyTrial);
                        }

                        // find latest expiration date
                        foreach (AccountEntryModel item in activeEntries)
                        {
                            // Each paid plan ORs in its license flag and features, so overlapping
                            // plans combine; any other type hits continue and changes neither the
                            // flags nor the expiry.
                            switch (item.TransactionTypeId.AsPurchasableSubscription())
                            {
                                case PurchasableSubscriptionType.Industrialist30Day:
                                    _licenseType |= LicenseTypes.Industrialist;
                                    _featureSet |= FeatureSet.CorporationData | FeatureSet.Industry;
                                    break;
                                case PurchasableSubscriptionType.Trader30Day:
                                    _licenseType |= LicenseTypes.Trader;
                                    _featureSet |= FeatureSet.CorporationData | FeatureSet.StationTrader;
                                    break;
                                case PurchasableSubscriptionType.EliteTrader30Day:
                                    _licenseType |= LicenseTypes.EliteTrader;
                                    _featureSet |= FeatureSet.CorporationData | FeatureSet.RegionalDayTrader;
                                    break;
                                default:
                                    continue;
                            }
                            // ExpirationDate ends as the latest ValidUntil among the recognised
                            // plans, starting from the baseline minimum.
                            if (item.ValidUntil > ExpirationDate)
                            {
                                ExpirationDate = item.ValidUntil.Value;
                            }
                        }
                    }

                    // An expiry already in the past clears the license but leaves the features set
                    // above.
                    if (ExpirationDate < currentTime)
                    {
                        _licenseType = LicenseTypes.None;
                    }

                    // With no license left, all auto-renew settings are switched off, so the next
                    // check attempts no renewal.
                    if (_licenseType == LicenseTypes.None)
                    {
                        ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenew"].Checked = false;
                        ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewIndustry"].Checked = false;
                        ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewStationTrader"].Checked = false;
                        ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenewRegionalDayTrader"].Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged; values set before the failure are kept.
                    Logger?.Error("Error verifying subscription status", ex);
                }
            }

            // Ivy editions return before the clients are created, so GuruClient and AccountMgr
            // stay null for them.
            if (_edition is GalraTecEditions.IvyExecutive or GalraTecEditions.IvyTrader)
            {
                return;
            }

            // Any exception from client creation or the check is swallowed here, leaving the state
            // as far as it got.
            try
            {
                GuruClient = new EgApiClient(Logger);
                AccountMgr = new AccountMgr(this);

                CheckSubscriptionV2();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Install time is the earlier of the shared app data folder's creation time and the
        /// database file's; a missing database file counts as now, so the folder time wins unless
        /// it is later.
        /// </summary>
        private static DateTime GetInstallDateUtc(CoreState coreState)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"/" + coreState.UniqueName;
            string dbFilePath = coreState.DataFolder + coreState.DbFile;
            DateTime dbFileCreated = File.Exists(dbFilePath) ? File.GetCreationTimeUtc(dbFilePath) : DateTime.UtcNow;
            DateTime folderCreated = Directory.GetCreationTimeUtc(appDataFolder);

            return new[] { folderCreated, dbFileCreated }.Min();
        }

        /// <summary>
        /// Adds license and feature flags without clearing existing ones; the expiry is untouched.
        /// </summary>
        internal void Patch(LicenseTypes lic, FeatureSet f)
        {
            _licenseType |= lic;
            _featureSet |= f;
        }

        /// <summary>
        /// Clears license and features but keeps the edition and ExpirationDate.
        /// </summary>
        internal void SetExpired()
        {
            _licenseType = LicenseTypes.None;
            _featureSet = FeatureSet.None;
        }

        /// <summary>
        /// Downloads station trade packages newer than the latest imported date into the data
        /// folder's import directory, then imports each one in the same order. It runs only when
        /// the account cookie reports a subscription. Any error below is logged once and ends the
        /// whole update, leaving later files for the next hourly run.
        /// </summary>
        private async Task UpdateStationTrades()
        {
            if (CoreState.Get.AccountMgr.Cookie.HasSub())
            {
                Logger logger = Logger;

                try
                {
                    Stopwatch stopwatch = Stopwatch.StartNew();
                    // Files dated on or before this date are skipped in both phases.
                    DateTime latestImportDate = StationStatsDB.GetLatesTradeStatsDate();
                    stopwatch.Stop();

                    logger?.Info("Updating Station Trades Statistics", new
                    {
                        LatestImport = latestImportDate,
                        ClaimsCheck = stopwatch.Elapsed
                    });

                    HttpClient httpClient = HttpClient;
                    stopwatch.Restart();
                    // Package list fetched from ListPackagesUrl; each entry supplies a name and an
                    // id, and the id goes into the download URL.
                    GDriveFileList claims = await ClaimsManager.Get<GDriveFileList>(ListPackagesUrl, null).ConfigureAwait(false);
                    stopwatch.Stop();
                    logger?.Info("Packages found", new
                    {
                        FoundUrlsCount = claims.Files.Count,
                        ElapsedTime = stopwatch.Elapsed
                    });

                    int downloaded = 0;
                    string packagesFolder = DataFolder + @"import/";

                    if (!Directory.Exists(packagesFolder))
                    {
                        _ = Directory.CreateDirectory(packagesFolder);
                    }

                    // Sorted by name and reused by the import loop, so both phases handle files in
                    // the same order.
                    List<GDriveFile> filesToDownload = [.. claims.Files.OrderBy(x => x.Name)];

                    stopwatch.Restart();

                    foreach (GDriveFile file in filesToDownload)
                    {
                        string name = file.Name;

                        // The date is the text between the last underscore and the first dot after
                        // it, as in prefix_<yyyy-MM-dd>.ext; a name in any other format throws and
                        // aborts the update.
                        DateTime timestamp = DateTime.ParseExact(name.Split('_').Last().Split('.').First(), "yyyy-MM-dd", null);

                        if (timestamp <= latestImportDate)
                        {
                            continue;
                        }

                        string downFile = packagesFolder + name;

                        // A file already on disk is not downloaded again; only a failed import
                        // deletes it so a later run can fetch it.
                        if (File.Exists(downFile))
                        {
                            continue;
                        }

                        // Retry counter for this file; the loop below exits by break on success or
                        // by rethrow.
                        int attempts = 0;
                        downloaded++;
                        while (true)
                        {
                            // FileMode.Create truncates the file on every attempt, and the using
                            // scopes close the file and response before a retry, so a retry never
                            // appends to a partial download.
                            try
                            {
                                using FileStream fs = new(downFile, System.IO.FileMode.Create, FileAccess.Write, FileShare.None);
                                string url = string.Format(CoreEndpoints.StationTradesDownloadUrl, file.Id);
                                using HttpResponseMessage response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);

                                using Stream down = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                                // Copies the response body to disk in 81920-byte chunks instead of
                                // buffering the whole file; ResponseHeadersRead above lets reading
                                // start before the full body has arrived.
                                byte[] buffer = new byte[81920];
                                int bytesRead;

                                while ((bytesRead = await down.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                                {
                                    await fs.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                                }

                                logger?.Info("StationTrades file downloaded", new { File = name });
                                break;
                            }
                            catch (HttpRequestException ex)
                            {
                                // Network errors are retried while attempts is below 4, so a file
                                // gets at most five tries before the error is rethrown.
                                if (attempts < 4)
                                {
                                    attempts++;
                                    logger?.Warning("StationTrades download failed. Trying again.", ex, new { File = downFile, ex.HttpRequestError, Attempt = attempts });

                                    continue;
                                }

                                logger?.Error("StationTrades download failed after 3 retries", ex, new { File = downFile, ex.HttpRequestError });
                                throw;
                            }
                            catch (OperationCanceledException ex) when (ex.InnerException is TimeoutException)
                            {
                                // HttpClient reports a request timeout as an
                                // OperationCanceledException wrapping a TimeoutException; only
                                // that case is retried, and other cancellations fall through to
                                // the general handler.
                                if (attempts < 4)
                                {
                                    attempts++;
                                    logger?.Warning("StationTrades download timeout. Trying again.", ex, new { File = downFile, Attempt = attempts });

                                    continue;
                                }

                                logger?.Error("StationTrades download failed after 3 retries", ex, new { File = downFile });
                                throw;
                            }
                            catch (Exception ex)
                            {
                                // Any other failure is logged and rethrown without retry.
                                logger?.Error("StationTrades file download error", ex, new { File = downFile });
                                throw;
                            }
                        }
                    }

                    stopwatch.Stop();
                    logger?.Info("StationTrades files download complete", new
                    {
                        TotalFiles = downloaded,
                        DownloadTime = stopwatch.Elapsed,
                    });

                    // Counters reset for the import phase; downloaded now counts files handed to
                    // the import.
                    downloaded = 0;
                    _tradesImported = 0;

                    // Progress<int> raises its callback through the synchronization context
                    // captured here, or on the thread pool if there is none, so _tradesImported
                    // may change after an import call returns.
                    Progress<int> progress = new();
                    progress.ProgressChanged += OnImportProgressChanged;

                    stopwatch.Restart();
                    foreach (GDriveFile file in filesToDownload)
                    {
                        string name = file.Name;

                        // Same date filter as the download phase, without the on-disk check, so
                        // files left from earlier runs are imported too if they are newer than the
                        // latest import.
                        DateTime timestamp = DateTime.ParseExact(name.Split('_').Last().Split('.').First(), "yyyy-MM-dd", null);

                        if (timestamp <= latestImportDate)
                        {
                            continue;
                        }

                        downloaded++;

                        string file2 = packagesFolder + name;
                        try
                        {
                            // The current running count is passed in with each file.
                            StationStatsDB.ImportMarketTrades(file2, progress, _tradesImported);
                        }
                        catch (Exception ex)
                        {
                            // A failed import deletes the file so the next run downloads it again,
                            // then rethrows to the outer handler, which skips the remaining files.
                            // If the file is already gone, the error is only logged and the loop
                            // goes on.
                            logger?.Warning("Failed importing StationTrades file. Deleting file.", ex, new { File = file2 });
                            if (File.Exists(file2))
                            {
                                try
                                {
                                    File.Delete(file2);
                                    throw;
                                }
                                catch
                                {
                                    throw;
                                }
                            }
                        }
                        logger?.Info("StationTrades file imported", new { File = name });
                    }

                    stopwatch.Stop();
                    logger?.Info("StationTrades files import completed.", new
                    {
                        TotalFiles = downloaded,
                        Imported = _tradesImported,
                        ElapsedTime = stopwatch.Elapsed
                    });
                }
                catch (Exception ex)
                {
                    logger?.Error("Failed updating station trade statistics", ex);
                }
            }
        }

        /// <summary>
        /// Progress callback; stores the latest reported count, replacing the previous value rather
        /// than adding to it.
        /// </summary>
        private void OnImportProgressChanged(object sender, int e)
        {
            _tradesImported = e;
        }
    }
}
