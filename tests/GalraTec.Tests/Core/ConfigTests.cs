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
}
