using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using GalraTec.Core;
using GalraTec.Core.Sde;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI;

namespace GalraTec.Tests.Core;

/// <summary>
/// The program's state as 001 starts it (TRIAL edition, no licence), over a fresh data folder.
/// </summary>
sealed class TestCoreState : CoreState
{
    public TestCoreState(string dataFolder = null)
        : base(GalraTecEditions.TRIAL, "GalraTecTests", "galratec.sdf", LicenseTypes.None, DateTime.MinValue)
    {
        s_state = this;
        DataFolder = dataFolder ?? NewDataFolder();
        ConfigFolder = DataFolder;
        // SdeLoader keeps the database of the first state it saw, the one the program has; a test
        // run opens a state per test.
        UseDatabaseOf(DataFolder + DbFile);
    }

    /// <summary>
    /// Points SdeLoader's static connection string at the given database file.
    /// </summary>
    public static void UseDatabaseOf(string dbFile) =>
        typeof(SdeLoader).GetField("connectionString", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, "Data Source=" + dbFile + "; Max Database Size = 4091");

    /// <summary>
    /// Puts a blank image where the character list reads the portrait of characters without one.
    /// </summary>
    public static void PutDefaultPortrait()
    {
        var portrait = (string)typeof(GalraTec.Core.UI.Workspace.Shared.CharacterListViewModel).GetField("Default_Portrait", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null);
        Directory.CreateDirectory(Path.GetDirectoryName(portrait));
        if (!File.Exists(portrait))
            using (var blank = new System.Drawing.Bitmap(8, 8))
                blank.Save(portrait, System.Drawing.Imaging.ImageFormat.Png);
    }

    /// <summary>
    /// A new empty folder, ending with a separator as the program's data folder does.
    /// </summary>
    public static string NewDataFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "galratec-tests-" + Guid.NewGuid().ToString("N")) + "/";
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Imports the station-trade statistics as the setup wizard does from the stand-in: its package
    /// of 2026-11-30, moved as its data written on 2026-12-13 are. Returns the package's day.
    /// </summary>
    public static async Task<DateTime> ImportStationTrades()
    {
        DateTime day = DateTime.UtcNow.Date.AddDays(-13);
        string name = $"StationTrades_{day:yyyy-MM-dd}";
        string package = AppState.Get.DataFolder + name + ".zip";
        File.WriteAllBytes(package, await new HttpClient().GetByteArrayAsync(EsiSharp.EsiEndpoints.EsiBaseUrl + "files/stationtrades/" + name));
        AppState.Get.StationStatsDB.ImportMarketTrades(package, new Progress<int>());
        return day;
    }
}
