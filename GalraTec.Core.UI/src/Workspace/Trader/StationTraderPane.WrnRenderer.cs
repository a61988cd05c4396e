/*
 * Draws one station trader cell in an ObjectListView: the background and sub-item text are drawn
 * using the column's alignment. If the row's low-price or high-price flag is set, a 16 px orange
 * exclamation icon is also drawn; the constructor argument picks which flag.
 */
using System.Drawing;
using System.Windows.Forms;

using GalraTec.Core.UI.Properties;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Trader;

public partial class StationTraderPane : DockContent
{
    /// <summary>
    /// Joined by plain concatenation, so a separator comes between the two parts only if DataFolder
    /// ends with one.
    /// </summary>
    private static readonly string IconTypesPath = AppState.Get.DataFolder + "Media/Types/";

    private class WrnRenderer : BrightIdeasSoftware.BaseRenderer
    {
        private readonly bool _low;

        public WrnRenderer(bool low)
        {
            _low = low;
        }

        public override void Render(Graphics g, Rectangle r)
        {
            DrawBackground(g, r);

            var i = RowObject as StationTraderTreeNode;

            // Rows that are not StationTraderTreeNode get only the background, with no text or
            // icon.
            if (i == null)
            {
                return;
            }

            var hilite = _low ? i.LowPriceFlag : i.HiPriceFlag;

            var f = new StringFormat(StringFormatFlags.NoWrap)
                {
                    LineAlignment = StringAlignment.Center,
                    Trimming = StringTrimming.EllipsisCharacter
                };
            // Any other alignment keeps the StringFormat default, Near.
            switch (Column.TextAlign)
            {
                case HorizontalAlignment.Center:
                    f.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    f.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Right:
                    f.Alignment = StringAlignment.Far;
                    break;
            }
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            var s = OLVSubItem.Text;
            g.DrawString(s, Font, TextBrush, r, f);

            if (hilite)
            {
                var measure = g.MeasureString(s, Font, r.Width, f);
                // The icon sits just left of where right-aligned text would start: a 100 px cell
                // with 60 px of text gives x = 24. Text too wide for the cell clamps x to 0.
                float x = r.Width - measure.Width - 16;
                if (x < 0)
                {
                    x = 0;
                }

                x += r.Left;
                g.DrawImage(s_img, x, r.Top + (r.Height - 16) / 2, 16, 16);
            }
        }

        private static readonly Bitmap s_img = Resources.NotifyExclamationOrange;
    }
}
