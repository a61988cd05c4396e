/*
 * Paints a tree-list cell's text in its column's alignment and, when the row's node carries a low-
 * or high-price flag, adds a 16-pixel warning icon placed from the measured text width.
 */
using BrightIdeasSoftware;
using GalraTec.Controls;
using GalraTec.Core.UI.Properties;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.Trader
{
	public partial class RegionTraderPane : DockContent
	{
		private static readonly string IconTypesPath = string.Concat(AppState.Get.DataFolder, @"Media/Types/");

		private class WrnRenderer : BaseRenderer
		{
			/// <summary>
			/// Static, so every renderer instance draws the same bitmap.
			/// </summary>
			private static Bitmap s_img = Resources.NotifyExclamationOrange;
			public override void Render(Graphics g, Rectangle r)
			{
				this.DrawBackground(g, r);
				// Rows that are not tree nodes get only the background.
				if (RowObject is not RegionTraderTreeNode regionTraderTreeNode)
					return;

				var hasWarning = regionTraderTreeNode.LowPriceFlag || regionTraderTreeNode.HiPriceFlag;
				var stringFormat = new System.Drawing.StringFormat(StringFormatFlags.NoWrap) 
					{ LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

				switch (Column.TextAlign)
				{
					case HorizontalAlignment.Center: stringFormat.Alignment = StringAlignment.Center; break;
					case HorizontalAlignment.Left: stringFormat.Alignment = StringAlignment.Near; break;
					case HorizontalAlignment.Right: stringFormat.Alignment = StringAlignment.Far;
						break;
				}

				g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
				var text = this.OLVSubItem.Text;
				g.DrawString(text, Font, TextBrush, r, stringFormat);
				if (hasWarning)
				{
					var textSize = g.MeasureString(text, Font, r.Width, stringFormat);
					// The icon starts 16 pixels plus the text width in from the right edge, e.g.
					// width 100 and text 60 give x 24, clamped to 0 when the text is too wide.
					var x = r.Width - textSize.Width - 16;
					if (x < 0) 
						x = 0;
					x += r.Left;
					// The vertical offset is fixed rather than centred in the cell.
					g.DrawImage(s_img, x, r.Top + 12, 16, 16);
				}
			}
		}
	}
}
