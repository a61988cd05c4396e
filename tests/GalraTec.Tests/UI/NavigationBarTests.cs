/*
 * Checks that the navigation bar builds one button per setting, in list order and with its
 * caption, and raises NavigationChange with a workspace key when a button is pressed or a
 * workspace is selected in code.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.UI.Navigation;
using Xunit;

namespace GalraTec.Tests.UI;

public class NavigationBarTests
{
    [Fact]
    public void RaisesNavigationChangeWithTheKeyOfThePressedButton()
    {
        // One bitmap serves as the icon of every button and is disposed when the test ends.
        using var image = new Bitmap(32, 32);
        // The keys as GalraTecApp names them.
        var settings = new List<NavSetting>
        {
            new(NavButton.NAV_CHARACTERS, WorkspaceKey.CHARACTER, image, "Characters"),
            new(NavButton.NAV_SETTINGS, WorkspaceKey.SETTINGS, image, "Settings"),
            new(NavButton.NAV_TRADER, WorkspaceKey.TRADER, image, "Market && Trading"),
        };
        using var form = new Form();
        var bar = new NavigationBar(settings) { Dock = DockStyle.Left };
        form.Controls.Add(bar);
        form.Show();

        var raised = new List<WorkspaceKey>();
        // The handler returns a finished task, since NavigationChange takes handlers that return a
        // Task; raised keeps the keys in the order they came.
        bar.NavigationChange += key => { raised.Add(key); return Task.CompletedTask; };

        var buttons = bar.Controls.OfType<Button>().ToList();
        // "&&" is shown on a button as a single ampersand, but Text keeps both characters as
        // given.
        Assert.Equal(new[] { "Characters", "Settings", "Market && Trading" }, buttons.Select(b => b.Text));

        // The buttons are pressed third, then second, so the order in raised follows the clicks
        // and not the list.
        buttons[2].PerformClick();
        buttons[1].PerformClick();
        // The setup wizard has no button and is still raised.
        bar.SelectWorkspace(WorkspaceKey.SetupWizard);

        // MainForm and the workspace manager use the other names for the same workspaces.
        Assert.Equal(new List<WorkspaceKey> { WorkspaceKey.Trading, WorkspaceKey.Settings, WorkspaceKey.SetupWizard }, raised);
        form.Close();
    }
}
