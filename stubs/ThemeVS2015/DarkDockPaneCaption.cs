// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: the caption bar
// of a tool window pane, showing the pane's caption text and a close glyph.
namespace WeifenLuo.WinFormsUI.Docking
{
    internal class DarkDockPaneCaption : DockPaneCaptionBase
    {
        private bool _hoverClose;

        public DarkDockPaneCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private ThemeBase Theme => DockPane.DockPanel.Theme;

        private bool CanClose => DockPane.ActiveContent is { } content && content.DockHandler.CloseButton && content.DockHandler.CloseButtonVisible;

        /// <summary>
        /// The close glyph is the only button here. DockPanelSuite's VS2015 caption also has
        /// auto-hide (pin) and options buttons and draws a grip, so a pane cannot be auto-hidden
        /// from this caption.
        /// </summary>
        private Rectangle CloseBounds => new Rectangle(Width - Height, 0, Height, Height);

        protected override int MeasureHeight() => TextRenderer.MeasureText("Ag", Font).Height + 6;

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var palette = Theme.ColorPalette;
            var paint = Theme.PaintingService;
            var caption = DockPane.IsActivated ? palette.ToolWindowCaptionActive : palette.ToolWindowCaptionInactive;
            e.Graphics.Clear(caption.Background);

            var text = new Rectangle(4, 0, Width - 8 - (CanClose ? Height : 0), Height);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, text, caption.Text,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

            if (CanClose)
            {
                var close = CloseBounds;
                close.Inflate(-3, -3);
                if (_hoverClose)
                {
                    var hover = DockPane.IsActivated ? palette.ToolWindowCaptionButtonActiveHovered : palette.ToolWindowCaptionButtonInactiveHovered;
                    e.Graphics.FillRectangle(paint.GetBrush(hover.Background), close);
                }
                DarkDockPaneStrip.DrawCross(e.Graphics, close, paint.GetPen(caption.Button, 1));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool onClose = CanClose && CloseBounds.Contains(e.Location);
            if (onClose != _hoverClose)
            {
                _hoverClose = onClose;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverClose = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CanClose && CloseBounds.Contains(e.Location))
                return;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && CanClose && CloseBounds.Contains(e.Location))
                DockPane.CloseActiveContent();
        }
    }
}
