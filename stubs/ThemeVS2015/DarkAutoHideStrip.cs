// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: the strips along
// the DockPanel's edges that hold the tabs of auto-hidden panes. Left and right tabs run top-down.
namespace WeifenLuo.WinFormsUI.Docking
{
    internal class DarkAutoHideStrip : AutoHideStripBase
    {
        private const int TextPadding = 6;
        private const int TabGap = 4;

        private static readonly DockState[] States =
            { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        private IDockContent _hover;

        public DarkAutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override int MeasureHeight() => TextRenderer.MeasureText("Ag", Font).Height + 6;

        private IEnumerable<(Tab Tab, Rectangle Bounds, bool Vertical)> LayoutTabs()
        {
            foreach (var state in States)
            {
                var strip = GetTabStripRectangle(state);
                if (strip.IsEmpty)
                    continue;
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int position = vertical ? strip.Top : strip.Left;
                foreach (Pane pane in GetPanes(state))
                {
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText, Font).Width + 2 * TextPadding;
                        var bounds = vertical ? new Rectangle(strip.Left, position, strip.Width, length)
                            : new Rectangle(position, strip.Top, length, strip.Height);
                        yield return (tab, bounds, vertical);
                        position += length + TabGap;
                    }
                    position += TabGap;
                }
            }
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (var (tab, bounds, _) in LayoutTabs())
                if (bounds.Contains(point))
                    return tab.Content;
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            foreach (var (each, bounds, _) in LayoutTabs())
                if (each == tab)
                    return bounds;
            return Rectangle.Empty;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        /// <summary>
        /// The strip spans the whole DockPanel and shows through its region only along the edges.
        /// Mono's windows take no region, so the strip goes behind the dock windows instead, which
        /// leave the edges free.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1)
                SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var palette = DockPanel.Theme.ColorPalette;
            var paint = DockPanel.Theme.PaintingService;
            e.Graphics.Clear(palette.AutoHideStripDefault.Background);
            using var format = new StringFormat(StringFormatFlags.NoWrap)
            { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

            foreach (var (tab, bounds, isVertical) in LayoutTabs())
            {
                var colours = tab.Content == _hover ? palette.AutoHideStripHovered : palette.AutoHideStripDefault;
                e.Graphics.FillRectangle(paint.GetBrush(colours.Border), isVertical ? new Rectangle(bounds.Left, bounds.Top, 3, bounds.Height) : new Rectangle(bounds.Left, bounds.Top, bounds.Width, 3));
                var state = e.Graphics.Save();
                var text = bounds;
                if (isVertical)
                {
                    // Turned a quarter clockwise about the tab's top-left corner, so it reads top-down.
                    e.Graphics.TranslateTransform(bounds.Right, bounds.Top);
                    e.Graphics.RotateTransform(90);
                    text = new Rectangle(0, 0, bounds.Height, bounds.Width);
                }
                e.Graphics.DrawString(tab.Content.DockHandler.TabText, Font, paint.GetBrush(colours.Text), text, format);
                e.Graphics.Restore(state);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hover = HitTest(e.Location);
            if (hover != _hover)
            {
                _hover = hover;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = null;
            Invalidate();
        }
    }
}
