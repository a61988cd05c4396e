/*
 * Owner-draws the tab headers and handles hover and closing. OnDrawItem paints each tab from the
 * colour properties, the selected index and _hotIndex. OnMouseMove and OnMouseLeave keep _hotIndex
 * current and repaint only when it changes. OnMouseUp uses the same CrossBounds as the drawing
 * code, so the clickable cross sits where the cross is painted.
 */
using System.ComponentModel;

namespace GalraTec.Controls
{
	/// <summary>
	/// A TabControl that draws its own tab headers: the selected tab in ActiveColor with
	/// SelectedTextColor and a HorizontalLineColor bar under it, the tab under the mouse in
	/// HotColor, the others in BackTabColor (HeaderColor when that is empty) with TextColor, each
	/// framed in BorderColor. With ShowClosingButton each tab gets a cross in ClosingButtonColor that
	/// removes the tab, after asking ClosingMessage when ShowClosingMessage is set.
	/// </summary>
	public class TabControlPlus : TabControl
	{
		private const int CrossSize = 8;
		/// <summary>
		/// Index of the tab under the mouse, or -1 for none; it is written only by the mouse
		/// handlers and read by OnDrawItem.
		/// </summary>
		private int _hotIndex = -1;
		private bool _showClosingButton;

		public TabControlPlus()
		{
			DrawMode = TabDrawMode.OwnerDrawFixed;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Color TextColor { get; set; } = Color.WhiteSmoke;
		public Color SelectedTextColor { get; set; } = Color.White;
		public Color HotColor { get; set; } = Color.FromArgb(84, 84, 84);
		public Color HorizontalLineColor { get; set; } = Color.FromArgb(0, 122, 204);
		public Color HeaderColor { get; set; } = Color.FromArgb(45, 45, 48);
		public Color BorderColor { get; set; } = Color.Empty;
		public Color BackTabColor { get; set; } = Color.Empty;
		public Color ActiveColor { get; set; } = Color.FromArgb(0, 122, 204);
		public Color ClosingButtonColor { get; set; } = Color.WhiteSmoke;

		[DefaultValue(false)]
		public bool ShowClosingButton
		{
			get => _showClosingButton;
			set
			{
				_showClosingButton = value;
				// Room for the cross beside the text.
				Padding = new Point(value ? 14 : 6, Padding.Y);
				Invalidate();
			}
		}

		[DefaultValue(false)]
		public bool ShowClosingMessage { get; set; }

		public string ClosingMessage { get; set; }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Skips indexes that no longer match a page, which keeps TabPages[e.Index] from
			// throwing.
			if (e.Index < 0 || e.Index >= TabPages.Count)
				return;
			var page = TabPages[e.Index];
			var bounds = GetTabRect(e.Index);
			bool selected = e.Index == SelectedIndex;

			// Selection wins over hover, so a hovered selected tab keeps ActiveColor. BackTabColor
			// is empty by default, so plain tabs fall back to HeaderColor; if the chosen colour is
			// empty, nothing is filled.
			Color back = selected ? ActiveColor
				: e.Index == _hotIndex && !HotColor.IsEmpty ? HotColor
				: !BackTabColor.IsEmpty ? BackTabColor : HeaderColor;
			if (!back.IsEmpty)
			{
				using var brush = new SolidBrush(back);
				e.Graphics.FillRectangle(brush, bounds);
			}
			if (selected && !HorizontalLineColor.IsEmpty)
			{
				using var line = new SolidBrush(HorizontalLineColor);
				e.Graphics.FillRectangle(line, bounds.Left, bounds.Bottom - 2, bounds.Width, 2);
			}
			if (!BorderColor.IsEmpty)
			{
				using var pen = new Pen(BorderColor);
				// The pen's width and height are one pixel smaller, so the right and bottom edges
				// stay inside the tab.
				e.Graphics.DrawRectangle(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
			}

			var textBounds = bounds;
			if (_showClosingButton)
			{
				// Narrows the text area by 12 pixels (CrossSize plus 4), so centred text and its
				// ellipsis stop short of the cross.
				textBounds.Width -= CrossSize + 4;
				var cross = CrossBounds(bounds);
				using var pen = new Pen(ClosingButtonColor, 1.6f);
				e.Graphics.DrawLine(pen, cross.Left, cross.Top, cross.Right, cross.Bottom);
				e.Graphics.DrawLine(pen, cross.Right, cross.Top, cross.Left, cross.Bottom);
			}
			var textColor = selected ? SelectedTextColor : TextColor;
			TextRenderer.DrawText(e.Graphics, page.Text, Font, textBounds, textColor.IsEmpty ? ForeColor : textColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}

		private static Rectangle CrossBounds(Rectangle tab)
		{
			// Example: for a tab with Top 2 and Height 20, the 8x8 cross has its top at 8 and its
			// right edge 6 pixels in from the tab's right.
			return new Rectangle(tab.Right - CrossSize - 6, tab.Top + (tab.Height - CrossSize) / 2, CrossSize, CrossSize);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int hot = -1;
			for (int i = 0; i < TabPages.Count; i++)
			{
				// The first tab whose rectangle holds the point wins; a point over no tab leaves
				// -1.
				if (GetTabRect(i).Contains(e.Location))
				{
					hot = i;
					break;
				}
			}
			if (hot != _hotIndex)
			{
				_hotIndex = hot;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_hotIndex != -1)
			{
				_hotIndex = -1;
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!_showClosingButton || e.Button != MouseButtons.Left)
				return;
			for (int i = 0; i < TabPages.Count; i++)
			{
				var cross = CrossBounds(GetTabRect(i));
				// Grows the 8x8 hit area by 3 pixels on each side, to 14x14, so the cross is
				// easier to hit.
				cross.Inflate(3, 3);
				if (!cross.Contains(e.Location))
					continue;
				// Any answer other than Yes keeps the tab. The question falls back to default text
				// when ClosingMessage is null.
				if (ShowClosingMessage && MessageBox.Show(this, ClosingMessage ?? "Close this tab?", TabPages[i].Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;
				// Returns at once, because removing a page shifts the indexes of the pages after
				// it.
				TabPages.RemoveAt(i);
				return;
			}
		}
	}
}
