using System;
using System.IO;
using GalraTec.Core;
using GalraTec.Core.Subscription;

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
}
