using System.ComponentModel;

namespace GalraTec.Controls
{
	/// <summary>
	/// A ToolTip that, with OwnerDraw set, paints itself in its own BackColor and ForeColor with a
	/// thin border in the text colour.
	/// </summary>
	public class ToolTipEx : ToolTip
	{
		public ToolTipEx()
		{
			Draw += ToolTipEx_Draw;
		}

		public ToolTipEx(IContainer container) : base(container)
		{
			Draw += ToolTipEx_Draw;
		}

		private void ToolTipEx_Draw(object sender, DrawToolTipEventArgs e)
		{
			using (var back = new SolidBrush(BackColor))
				e.Graphics.FillRectangle(back, e.Bounds);
			using (var border = new Pen(ForeColor))
				e.Graphics.DrawRectangle(border, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
			TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, ForeColor,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
