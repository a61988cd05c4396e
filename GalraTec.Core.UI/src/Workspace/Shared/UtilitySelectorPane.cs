namespace GalraTec.Core.UI.Workspace.Shared;

using System.Collections.Generic;
using System.Windows.Forms;
using GalraTec.Core.UI.Style;
using WeifenLuo.WinFormsUI.Docking;

/// <summary>
/// Menu pane of a workspace: one button per menu entry, top to bottom in list order. A click
/// raises UtilitySelected with the entry's Key.
/// </summary>
public class UtilitySelectorPane : DockContent
{
    private const int ButtonHeight = 40;
    private readonly Panel _menuPanel;

    public event Action<int> UtilitySelected;

    public UtilitySelectorPane(List<UtilityMenuItem> menuItems)
    {
        var style = StyleManager.Get.CurrentStyleTable;
        SuspendLayout();
        ClientSize = new Size(230, 476);
        CloseButton = false;
        CloseButtonVisible = false;
        Name = nameof(UtilitySelectorPane);
        Text = "Tools";
        BackColor = style.PaneBackColor;

        _menuPanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = style.PaneBackColor };
        Controls.Add(_menuPanel);

        // Docked to the top in reverse, so the first entry ends up on top.
        for (int i = menuItems.Count - 1; i >= 0; i--)
        {
            var item = menuItems[i];
            var key = item.Key >= 0 ? item.Key : i;
            var button = new Button
            {
                Dock = DockStyle.Top,
                Height = ButtonHeight,
                Text = item.Text,
                Image = item.Image is null ? null : new Bitmap(item.Image, new Size(32, 32)),
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Padding = new Padding(4, 0, 0, 0),
                Tag = key
            };
            style.Button(button);
            button.FlatAppearance.BorderSize = 0;
            button.Click += (s, e) => UtilitySelected?.Invoke(key);
            _menuPanel.Controls.Add(button);
        }
        ResumeLayout(false);
    }
}
