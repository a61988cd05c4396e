// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: what a drag of a
// pane shows. The diamond of five targets over a pane, the four edge targets of the DockPanel, and
// the translucent outline of where the pane will land.
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>Draws one square drop target: its box, and a bar on the side it docks to.</summary>
    internal static class DockTargetPainter
    {
        public const int Cell = 32;

        public static void Draw(Graphics g, Rectangle cell, DockStyle side, bool hot, DockTargetPalette palette)
        {
            var box = Rectangle.Inflate(cell, -2, -2);
            using (var back = new SolidBrush(hot ? palette.GlyphBackground : palette.ButtonBackground))
                g.FillRectangle(back, box);
            using (var border = new Pen(palette.ButtonBorder))
                g.DrawRectangle(border, box);

            var glyph = Rectangle.Inflate(box, -6, -6);
            var bar = side switch
            {
                DockStyle.Top => new Rectangle(glyph.X, glyph.Y, glyph.Width, glyph.Height / 3),
                DockStyle.Bottom => new Rectangle(glyph.X, glyph.Bottom - glyph.Height / 3, glyph.Width, glyph.Height / 3),
                DockStyle.Left => new Rectangle(glyph.X, glyph.Y, glyph.Width / 3, glyph.Height),
                DockStyle.Right => new Rectangle(glyph.Right - glyph.Width / 3, glyph.Y, glyph.Width / 3, glyph.Height),
                _ => glyph,
            };
            using (var frame = new Pen(palette.GlyphBorder))
                g.DrawRectangle(frame, glyph);
            using (var fill = new SolidBrush(palette.GlyphArrow))
                g.FillRectangle(fill, bar);
        }
    }

    /// <summary>The five targets over a pane: its four sides and its middle (Fill).</summary>
    internal class DarkPaneIndicator : PictureBox, DockPanel.IPaneIndicator
    {
        private static readonly (DockStyle Side, int Column, int Row)[] Targets =
        {
            (DockStyle.Top, 1, 0), (DockStyle.Left, 0, 1), (DockStyle.Fill, 1, 1), (DockStyle.Right, 2, 1), (DockStyle.Bottom, 1, 2),
        };

        private readonly ThemeBase _theme;
        private DockStyle _status = DockStyle.None;

        public DarkPaneIndicator(ThemeBase theme)
        {
            _theme = theme;
            SizeMode = PictureBoxSizeMode.AutoSize;
            Size = new Size(3 * DockTargetPainter.Cell, 3 * DockTargetPainter.Cell);
            Image = Render();
        }

        private static Rectangle CellBounds(int column, int row)
            => new Rectangle(column * DockTargetPainter.Cell, row * DockTargetPainter.Cell, DockTargetPainter.Cell, DockTargetPainter.Cell);

        private Image Render()
        {
            var bitmap = new Bitmap(3 * DockTargetPainter.Cell, 3 * DockTargetPainter.Cell);
            using var g = Graphics.FromImage(bitmap);
            g.Clear(Color.Transparent);
            foreach (var (side, column, row) in Targets)
                DockTargetPainter.Draw(g, CellBounds(column, row), side, side == _status, _theme.ColorPalette.DockTarget);
            return bitmap;
        }

        public GraphicsPath DisplayingGraphicsPath
        {
            get
            {
                var path = new GraphicsPath();
                foreach (var (_, column, row) in Targets)
                    path.AddRectangle(CellBounds(column, row));
                return path;
            }
        }

        public DockStyle Status
        {
            get => _status;
            set
            {
                if (_status == value)
                    return;
                _status = value;
                var old = Image;
                Image = Render();
                old?.Dispose();
            }
        }

        public DockStyle HitTest(Point pt)
        {
            if (!Visible)
                return DockStyle.None;
            var client = PointToClient(pt);
            foreach (var (side, column, row) in Targets)
                if (CellBounds(column, row).Contains(client))
                    return side;
            return DockStyle.None;
        }
    }

    /// <summary>One target at an edge of the DockPanel.</summary>
    internal class DarkPanelIndicator : PictureBox, DockPanel.IPanelIndicator
    {
        private readonly DockStyle _side;
        private readonly ThemeBase _theme;
        private DockStyle _status = DockStyle.None;

        public DarkPanelIndicator(DockStyle side, ThemeBase theme)
        {
            _side = side;
            _theme = theme;
            SizeMode = PictureBoxSizeMode.AutoSize;
            Size = new Size(DockTargetPainter.Cell, DockTargetPainter.Cell);
            Image = Render();
        }

        private Image Render()
        {
            var bitmap = new Bitmap(DockTargetPainter.Cell, DockTargetPainter.Cell);
            using var g = Graphics.FromImage(bitmap);
            DockTargetPainter.Draw(g, new Rectangle(0, 0, DockTargetPainter.Cell, DockTargetPainter.Cell), _side, _status == _side, _theme.ColorPalette.DockTarget);
            return bitmap;
        }

        public DockStyle Status
        {
            get => _status;
            set
            {
                if (_status == value)
                    return;
                _status = value;
                var old = Image;
                Image = Render();
                old?.Dispose();
            }
        }

        public DockStyle HitTest(Point pt)
            => Visible && ClientRectangle.Contains(PointToClient(pt)) ? _side : DockStyle.None;
    }

    /// <summary>A translucent box over the place a dragged pane will go.</summary>
    internal class DarkDockOutline : DockOutlineBase
    {
        private sealed class OutlineForm : Form
        {
            public OutlineForm()
            {
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                BackColor = SystemColors.Highlight;
                Opacity = 0.5;
            }

            protected override bool ShowWithoutActivation => true;
        }

        private readonly OutlineForm _form = new();

        protected override void OnShow()
        {
            var bounds = Bounds();
            if (bounds.IsEmpty)
            {
                _form.Hide();
                return;
            }
            _form.Bounds = bounds;
            if (!_form.Visible)
                _form.Show();
        }

        protected override void OnClose()
        {
            _form.Hide();
        }

        private Rectangle Bounds()
        {
            if (DockTo is DockPane pane)
            {
                var area = pane.RectangleToScreen(pane.DisplayingRectangle);
                return Dock == DockStyle.Fill ? area : Side(area, Dock, 2);
            }
            if (DockTo is DockPanel panel)
            {
                var area = panel.RectangleToScreen(FlagFullEdge ? panel.ClientRectangle : panel.DocumentWindowBounds);
                // An edge outline here always takes a fixed quarter of the area. DockPanelSuite's
                // outline sizes it from the DockPanel's DockTopPortion, DockBottomPortion,
                // DockLeftPortion and DockRightPortion.
                return Side(area, Dock, 4);
            }
            return FloatWindowBounds;
        }

        /// <summary>The part of area along one side, a 1/parts share of its width or height.</summary>
        private static Rectangle Side(Rectangle area, DockStyle dock, int parts) => dock switch
        {
            DockStyle.Top => new Rectangle(area.X, area.Y, area.Width, area.Height / parts),
            DockStyle.Bottom => new Rectangle(area.X, area.Bottom - area.Height / parts, area.Width, area.Height / parts),
            DockStyle.Left => new Rectangle(area.X, area.Y, area.Width / parts, area.Height),
            DockStyle.Right => new Rectangle(area.Right - area.Width / parts, area.Y, area.Width / parts, area.Height),
            _ => area,
        };
    }
}
