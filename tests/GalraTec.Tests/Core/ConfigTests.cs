using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using GalraTec.Core.Config;
using Xunit;

namespace GalraTec.Tests.Core;

[Collection("CoreState")]
public class ConfigTests
{
    [Fact]
    public void PaneSettingSetIsReadBackFromTheSavedFile()
    {
        _ = new TestCoreState();

        ConfigManager.GetPaneSettings("configTests").Settings["count"].Value = 7;
        ConfigManager.GetPaneSettings("configTests").Settings["flag"].Checked = true;

        var settings = ConfigManager.GetPaneSettings("configTests").Settings;
        Assert.Equal(7, settings["count"].Value);
        Assert.True(settings["flag"].Checked);
    }

    /// <summary>
    /// Two panes fetch their sections by separate calls and then each sets a value: the second
    /// save keeps the first one's value.
    /// </summary>
    [Fact]
    public void SettingsOfTwoPanesFetchedApartKeepBothValues()
    {
        _ = new TestCoreState();
        var first = ConfigManager.GetPaneSettings("firstPane").Settings;
        var second = ConfigManager.GetPaneSettings("secondPane").Settings;

        first["count"].Value = 3;
        second["count"].Value = 4;

        Assert.Equal(3, ConfigManager.GetPaneSettings("firstPane").Settings["count"].GetValueOrDefault(0));
        Assert.Equal(4, ConfigManager.GetPaneSettings("secondPane").Settings["count"].GetValueOrDefault(0));
    }

    /// <summary>
    /// Panes read and save their settings from any thread: saves at once must not find the file
    /// in use, which would set it aside as broken and start an empty one.
    /// </summary>
    [Fact]
    public void SettingsSavedFromSeveralThreadsAtOnceKeepTheFile()
    {
        _ = new TestCoreState();
        var file = (string)typeof(ConfigManager).GetField("ConfigFile", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        Parallel.For(0, 16, i => ConfigManager.GetPaneSettings("parallel" + i).Settings["count"].Value = i);

        Assert.False(File.Exists(file + ".old"));
    }
}
