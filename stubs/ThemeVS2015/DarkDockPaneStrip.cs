// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: the tab strip of a
// pane. Tabs sit side by side from the left in the theme's colours; a document tab carries a close
// glyph. Tabs that do not fit are scrolled out on the left to keep the active one in view.
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    internal class DarkDockPaneStrip : DockPaneStripBase
    {
        private const int TextPadding = 8;
        private const int TabGap = 1;
        private const int CloseSize = 14;
        private const int MaxTabWidth = 300;

        private int _firstTab;
        private int _hoverTab = -1;
        private bool _hoverClose;

        public DarkDockPaneStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private ThemeBase Theme => DockPane.DockPanel.Theme;

        private bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;

        private static string TabText(Tab tab) => tab.Content.DockHandler.TabText;

        protected override int MeasureHeight()
        {
            // A tool window pane with one content shows its caption only.
            if (!IsDocument && Tabs.Count <= 1)
                return 0;
            return TextRenderer.MeasureText("Ag", Font).Height + 8;
        }

        /// <summary>
        /// Each tab keeps its measured width, capped at MaxTabWidth, and tabs that do not fit are
        /// reached only by moving _firstTab. DockPanelSuite's VS2015 strip has overflow and
        /// window-list buttons and shrinks tool window tabs to fit, and this strip has none of
        /// those.
        /// </summary>
        private Rectangle[] LayoutTabs()
        {
            var rects = new Rectangle[Tabs.Count];
            if (_firstTab >= Tabs.Count)
                _firstTab = Math.Max(0, Tabs.Count - 1);
            int x = 0;
            for (int i = _firstTab; i < Tabs.Count; i++)
            {
                int width = TextRenderer.MeasureText(TabText(Tabs[i]), Font).Width + 2 * TextPadding;
                if (IsDocument)
                    width += CloseSize + 4;
                rects[i] = new Rectangle(x, 0, Math.Min(width, MaxTabWidth), Height);
                Tabs[i].Rectangle = rects[i];
                x += rects[i].Width + TabGap;
            }
            return rects;
        }

        private static Rectangle CloseBounds(Rectangle tab)
            => new Rectangle(tab.Right - CloseSize - 6, tab.Top + (tab.Height - CloseSize) / 2, CloseSize, CloseSize);

        private bool OnClose(int index, Point point)
            => IsDocument && index >= 0 && Tabs[index].Content.DockHandler.CloseButton && CloseBounds(LayoutTabs()[index]).Contains(point);

        protected override void EnsureTabVisible(IDockContent content)
        {
            int index = -1;
            for (int i = 0; i < Tabs.Count; i++)
                if (Tabs[i].Content == content)
                    index = i;
            if (index < 0)
                return;
            if (index < _firstTab)
                _firstTab = index;
            while (_firstTab < index && LayoutTabs()[index].Right > Width)
                _firstTab++;
            Invalidate();
        }

        protected override int HitTest(Point point)
        {
            var rects = LayoutTabs();
            for (int i = _firstTab; i < rects.Length; i++)
                if (rects[i].Contains(point))
                    return i;
            return -1;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            var rects = LayoutTabs();
            for (int i = 0; i < Tabs.Count; i++)
                if (Tabs[i] == tab)
                    return rects[i];
            return Rectangle.Empty;
        }

        /// <summary>The pane and the tab at index, in screen coordinates.</summary>
        public override GraphicsPath GetOutline(int index)
        {
            var path = new GraphicsPath();
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
            if (index >= 0 && index < Tabs.Count && index >= _firstTab)
                path.AddRectangle(RectangleToScreen(LayoutTabs()[index]));
            return path;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var palette = Theme.ColorPalette;
            var paint = Theme.PaintingService;
            var g = e.Graphics;
            g.Clear(IsDocument ? palette.MainWindowActive.Background : palette.ToolWindowTabUnselected.Background);

            var rects = LayoutTabs();
            var active = DockPane.ActiveContent;
            for (int i = _firstTab; i < rects.Length; i++)
            {
                bool selected = Tabs[i].Content == active;
                bool hovered = i == _hoverTab;
                Color back, fore;
                if (IsDocument)
                {
                    var tab = selected ? (DockPane.IsActiveDocumentPane ? palette.TabSelectedActive : palette.TabSelectedInactive)
                        : hovered ? palette.TabUnselectedHovered : null;
                    back = tab?.Background ?? palette.TabUnselected.Background;
                    fore = tab?.Text ?? palette.TabUnselected.Text;
                }
                else
                {
                    var tab = selected ? (DockPane.IsActivated ? palette.ToolWindowTabSelectedActive : palette.ToolWindowTabSelectedInactive)
                        : hovered ? palette.ToolWindowTabUnselectedHovered : null;
                    back = tab?.Background ?? palette.ToolWindowTabUnselected.Background;
                    fore = tab?.Text ?? palette.ToolWindowTabUnselected.Text;
                }

                g.FillRectangle(paint.GetBrush(back), rects[i]);
                var text = rects[i];
                text.X += TextPadding;
                text.Width -= 2 * TextPadding + (IsDocument ? CloseSize + 4 : 0);
                // Only the tab text is drawn, never the content's icon, unlike DockPanelSuite's
                // strip, which draws document icons when DockPanel.ShowDocumentIcon is set.
                TextRenderer.DrawText(g, TabText(Tabs[i]), Font, text, fore,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

                if (IsDocument && (selected || hovered) && Tabs[i].Content.DockHandler.CloseButton)
                {
                    var close = CloseBounds(rects[i]);
                    if (hovered && _hoverClose)
                        g.FillRectangle(paint.GetBrush(palette.TabButtonUnselectedTabHoveredButtonHovered.Background), close);
                    DrawCross(g, close, paint.GetPen(fore, 1));
                }
            }

            // A document strip ends in a line of the selected tab's colour, joining it to the page.
            if (IsDocument && Tabs.Count > 0)
            {
                var line = (DockPane.IsActiveDocumentPane ? palette.TabSelectedActive : palette.TabSelectedInactive).Background;
                g.FillRectangle(paint.GetBrush(line), 0, Height - 2, Width, 2);
            }
        }

        internal static void DrawCross(Graphics g, Rectangle box, Pen pen)
        {
            box.Inflate(-4, -4);
            g.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
            g.DrawLine(pen, box.Left, box.Bottom, box.Right, box.Top);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hover = HitTest(e.Location);
            bool onClose = OnClose(hover, e.Location);
            if (hover != _hoverTab || onClose != _hoverClose)
            {
                _hoverTab = hover;
                _hoverClose = onClose;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTab = -1;
            _hoverClose = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press on a close glyph waits for its release; any other press activates or drags.
            if (e.Button == MouseButtons.Left && OnClose(HitTest(e.Location), e.Location))
                return;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            int index = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && OnClose(index, e.Location))
                TryCloseTab(index);
        }
    }
}
