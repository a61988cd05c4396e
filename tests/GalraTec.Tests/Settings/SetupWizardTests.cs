using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Threading.Tasks;
using EsiSharp;
using GalraTec.Core;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Workspace.GalraTecSettings;
using GalraTec.Tests.Reports;
using Xunit;

namespace GalraTec.Tests.Settings;

[Collection("CoreState")]
public class SetupWizardTests
{
    /// <summary>
    /// The wizard's first step on a fresh database: the static data named by the update catalogue is
    /// downloaded, unzipped and imported, and the station-trade packages are imported, all from the
    /// stand-in server.
    /// </summary>
    [Fact]
    public async Task FreshDatabaseImportsTheCataloguesStaticDataAndStationTrades()
    {
        SeededState.UiState();
        var appState = AppState.Get;
        CoreEndpoints.StationTradesListUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades";
        CoreEndpoints.StationTradesDownloadUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades/{0}";
        // As the main window's update check leaves it for the wizard.
        appState.MainViewModel = new MainFormViewModel { SdeUpdateInfo = (await appState.AccountMgr.GetUpdateInfoAsync()).LatestStable.Sde };
        appState.SetupStage = SetupState.FreshDatabase;

        var presenter = new SetupWizardPresenter();
        presenter.Init();
        await presenter.StartSetupJobs();

        var vm = presenter.ViewModel;
        Assert.Equal("static data complete", vm.SdeStatus);
        Assert.Equal("2026.12.01", appState.DB.GetEntityVersion(GuruVersionType.ICCPSDE));
        Assert.True(File.Exists(appState.DataFolder + "sde/types.yaml"));
        Assert.Equal("Tritanium", appState.DB.GetItemType(34).Name);
        // The stand-in's package of 2026-11-30, moved as its data written on 2026-12-13 are.
        Assert.Equal(System.DateTime.UtcNow.Date.AddDays(-13), appState.StationStatsDB.GetLatesTradeStatsDate());
        Assert.Equal(SetupState.DatabaseReady, appState.SetupStage);
        Assert.Equal("Add First Character...", vm.ButtonText);
    }

    /// <summary>
    /// Unlicensed, the character-data step skips the sync and finishes the setup, raising the stage
    /// the workspace shows the character picker for.
    /// </summary>
    [Fact]
    public async Task CharacterUpdateStepUnlicensedFinishesSetupWithoutSync()
    {
        await SeededState.Start();
        var appState = AppState.Get;
        appState.SetupStage = SetupState.FirstToonAdded;
        // As the character list leaves it when the licence check refuses the character.
        EsiClient.LicenseException = new SubscriptionExpiredException();
        var presenter = new SetupWizardPresenter();
        var raised = new System.Collections.Generic.List<SetupState>();
        presenter.SetupStateChanged += raised.Add;
        presenter.Init();
        try
        {
            await presenter.StartSetupJobs();
        }
        finally
        {
            EsiClient.LicenseException = null;
        }

        Assert.Equal(SetupState.ToonSynced, appState.SetupStage);
        Assert.Equal(new[] { SetupState.FirstToonAdded, SetupState.ToonSynced }, raised.ToArray());
        Assert.StartsWith("Your subscription is expired", presenter.ViewModel.MessageText);
        Assert.Equal("Go To Character Page", presenter.ViewModel.ButtonText);
    }

    /// <summary>
    /// The version 2 upgrade: integrity check, backup, station trades, the move of the main
    /// database's market statistics to the regional statistics database, then compaction.
    /// </summary>
    [Fact]
    public async Task Version2UpgradeChecksBacksUpMigratesAndCompacts()
    {
        await SeededState.Start();
        var appState = AppState.Get;
        CoreEndpoints.StationTradesListUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades";
        CoreEndpoints.StationTradesDownloadUrl = EsiEndpoints.EsiBaseUrl + "files/stationtrades/{0}";
        using (var conn = new SqlCeConnection(appState.DB.ConnectionString))
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            cmd.CommandText = "INSERT INTO MarketStatistics VALUES (10000002, 34, @date, 5.5, 6, 5, 100, 20000)";
            cmd.Parameters.AddWithValue("@date", new DateTime(2026, 11, 1));
            cmd.ExecuteNonQuery();
            cmd.Parameters["@date"].Value = new DateTime(2026, 11, 2);
            cmd.ExecuteNonQuery();
        }
        // A backup taken earlier today keeps its name; this one is numbered after it.
        string backup = $"{appState.DataFolder}backup/galratec_{DateTime.Now:yyyy-MM-dd}";
        Directory.CreateDirectory(appState.DataFolder + "backup");
        File.WriteAllText(backup + ".sdf", "earlier");
        appState.SetupStage = SetupState.Version2_Migration;

        var presenter = new SetupWizardPresenter();
        presenter.Init();
        await presenter.StartSetupJobs();

        var vm = presenter.ViewModel;
        Assert.Equal(SetupState.version2_Migration_Completed, appState.SetupStage);
        Assert.Equal("database integrity check completed sucessfully.", vm.IntegrityStatus);
        Assert.Equal("earlier", File.ReadAllText(backup + ".sdf"));
        Assert.True(File.Exists(backup + "_1.sdf"));
        Assert.StartsWith("compact completed successfully.", vm.CompactStatus);
        Assert.False(File.Exists(appState.DataFolder + "galratec_pack.sdf"));
        Assert.Equal(2, appState.RegionStatsDB.GetMarketStatistics(10000002, 34).Count);
        Assert.False(appState.DB.CheckMarketStatisticsTableExists());
        Assert.Equal(DateTime.UtcNow.Date.AddDays(-13), appState.StationStatsDB.GetLatesTradeStatsDate());
        // The compacted file took the database's place and still holds its data.
        Assert.Equal("Tritanium", appState.DB.GetItemType(34).Name);
        Assert.True(appState.DB.DatabaseIntegrityCheck(true));
    }

    /// <summary>
    /// The integrity check finds a damaged file; the repair keeps the damaged copy beside it and
    /// leaves a file that passes the check.
    /// </summary>
    [Fact]
    public async Task IntegrityCheckFindsDamageAndRepairKeepsCorruptCopy()
    {
        await SeededState.Start();
        var appState = AppState.Get;
        string file = appState.DataFolder + appState.DbFile;
        Assert.True(appState.DB.DatabaseIntegrityCheck());
        using (var stream = new FileStream(file, FileMode.Open, FileAccess.ReadWrite))
        {
            // Past the header page, into the tables' pages.
            stream.Position = stream.Length / 2;
            var junk = new byte[8192];
            for (int i = 0; i < junk.Length; i++)
                junk[i] = (byte)(i * 7);
            stream.Write(junk, 0, junk.Length);
        }

        Assert.False(appState.DB.DatabaseIntegrityCheck(true));
        appState.DB.RepairDatabase();

        Assert.True(File.Exists(appState.DataFolder + "galratec_corrupt.sdf"));
        Assert.True(appState.DB.DatabaseIntegrityCheck(true));
    }

    /// <summary>
    /// The version 2.1 token-scope check: a character whose grant holds publicData passes and the
    /// wizard moves on; one whose grant lacks it is listed as missing and the wizard waits.
    /// </summary>
    [Fact]
    public async Task TokenScopeCheckListsCharactersMissingPublicData()
    {
        var uc = await SeededState.Start();
        var appState = AppState.Get;
        appState.SetupStage = SetupState.Version2_1_Migration;
        var presenter = new SetupWizardPresenter();
        presenter.Init();

        await presenter.StartSetupJobs();
        Assert.Equal("Yes", Assert.Single(presenter.ViewModel.UserCharacters).PublicOnly);
        Assert.Equal(SetupState.Version2_1_Migration_Step2, appState.SetupStage);
        Assert.True(presenter.ViewModel.SetupButtonEnabled);
        // The next step, the account update, is refused by the account server: the wizard waits.
        await presenter.StartSetupJobs();
        Assert.Equal(SetupState.Version2_1_Migration_Step2, appState.SetupStage);
        Assert.Equal(("Try again", true), (presenter.ViewModel.ButtonText, presenter.ViewModel.SetupButtonEnabled));

        // The character signed in again with a narrower grant.
        var narrow = await appState.EsiClient.SSO.FullUserLoginAsync("esi-skills.read_skills.v1");
        Assert.True(appState.DB.UpdateRefreshTokenOnly(narrow));
        appState.SetupStage = SetupState.Version2_1_Migration;
        await presenter.StartSetupJobs();

        var row = Assert.Single(presenter.ViewModel.UserCharacters);
        Assert.Equal((uc.Name, "missing", "Add missing scope..."), (row.Name, row.PublicOnly, row.UpdateClaim));
        Assert.Equal(SetupState.Version2_1_Migration, appState.SetupStage);
        Assert.False(presenter.ViewModel.SetupButtonEnabled);
        Assert.Equal("Validate Public-Only scopes...", presenter.ViewModel.ButtonText);
    }
}
