// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: a plain dark
// theme over DockPanelSuite's ThemeBase. It fills the colour palette StyleTable edits and hands
// DockPanel the tab strips, captions, splitters and drag indicators it needs to show a pane.
using System.Drawing.Drawing2D;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class VS2015DarkTheme : ThemeBase
    {
        public VS2015DarkTheme()
        {
            // The colours come from fixed values set in code by DarkPaletteFactory, unlike
            // DockPanelSuite's VS2015DarkTheme, which reads its palette from a theme file bundled
            // with the library.
            ColorPalette = new DockPanelColorPalette(new DarkPaletteFactory());
            Skin = new DockPanelSkin();
            PaintingService = new DarkPaintingService();
            ImageService = new PlainImageService();
            ToolStripRenderer = new VisualStudioToolStripRenderer(ColorPalette);
            Measures.SplitterSize = 6;
            Measures.AutoHideSplitterSize = 3;
            Measures.DockPadding = 2;
            ShowAutoHideContentOnHover = false;

            Extender.DockPaneStripFactory = new Factory();
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Extender.DockWindowFactory = new Factory();
            Extender.WindowSplitterControlFactory = new Factory();
            Extender.DockPaneSplitterControlFactory = new Factory();
            Extender.DockOutlineFactory = new Factory();
            Extender.DockIndicatorFactory = new Factory();
            Extender.PaneIndicatorFactory = new Factory();
            Extender.PanelIndicatorFactory = new Factory();
        }

        private sealed class Factory :
            DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IAutoHideWindowFactory,
            DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockIndicatorFactory,
            DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new DarkDockPaneStrip(pane);
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new DarkDockPaneCaption(pane);
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new DarkAutoHideStrip(panel);
            /// <summary>
            /// The auto-hide window, both splitter controls and the dock indicator here are
            /// DockPanelSuite's plain base classes, and DarkDockWindow adds nothing to DockWindow.
            /// DockPanelSuite's VS2015 theme supplies its own themed classes for these.
            /// </summary>
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new DarkDockWindow(dockPanel, dockState);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public DockOutlineBase CreateDockOutline() => new DarkDockOutline();
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new DarkPaneIndicator(theme);
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new DarkPanelIndicator(style, theme);
        }

        private sealed class DarkDockWindow : DockWindow
        {
            public DarkDockWindow(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState)
            {
            }
        }

        /// <summary>Dark greys with a blue accent for the active tab and caption.</summary>
        private sealed class DarkPaletteFactory : IPaletteFactory
        {
            public void Initialize(DockPanelColorPalette palette)
            {
                Color back = Color.FromArgb(45, 45, 48);
                Color panel = Color.FromArgb(37, 37, 38);
                Color accent = Color.FromArgb(0, 122, 204);
                Color hover = Color.FromArgb(28, 151, 234);
                Color text = Color.FromArgb(241, 241, 241);
                Color dimText = Color.FromArgb(153, 153, 153);
                Color border = Color.FromArgb(63, 63, 70);

                palette.MainWindowActive.Background = back;
                palette.MainWindowStatusBarDefault.Background = accent;
                palette.MainWindowStatusBarDefault.Text = Color.White;
                palette.MainWindowStatusBarDefault.Highlight = hover;
                palette.MainWindowStatusBarDefault.HighlightText = Color.White;
                palette.MainWindowStatusBarDefault.ResizeGrip = border;
                palette.MainWindowStatusBarDefault.ResizeGripAccent = back;

                palette.TabSelectedActive.Background = accent;
                palette.TabSelectedActive.Button = text;
                palette.TabSelectedActive.Text = Color.White;
                palette.TabSelectedInactive.Background = border;
                palette.TabSelectedInactive.Button = dimText;
                palette.TabSelectedInactive.Text = text;
                palette.TabUnselected.Background = back;
                palette.TabUnselected.Text = text;
                palette.TabUnselectedHovered.Background = hover;
                palette.TabUnselectedHovered.Button = text;
                palette.TabUnselectedHovered.Text = Color.White;
                foreach (var button in new[] { palette.TabButtonSelectedActiveHovered, palette.TabButtonSelectedActivePressed,
                    palette.TabButtonSelectedInactiveHovered, palette.TabButtonSelectedInactivePressed,
                    palette.TabButtonUnselectedTabHoveredButtonHovered, palette.TabButtonUnselectedTabHoveredButtonPressed,
                    palette.ToolWindowCaptionButtonActiveHovered, palette.ToolWindowCaptionButtonInactiveHovered,
                    palette.ToolWindowCaptionButtonPressed, palette.OverflowButtonHovered, palette.OverflowButtonPressed })
                {
                    button.Background = hover;
                    button.Border = hover;
                    button.Glyph = Color.White;
                }
                palette.OverflowButtonDefault.Glyph = text;

                palette.ToolWindowCaptionActive.Background = accent;
                palette.ToolWindowCaptionActive.Button = Color.White;
                palette.ToolWindowCaptionActive.Grip = hover;
                palette.ToolWindowCaptionActive.Text = Color.White;
                palette.ToolWindowCaptionInactive.Background = back;
                palette.ToolWindowCaptionInactive.Button = dimText;
                palette.ToolWindowCaptionInactive.Grip = border;
                palette.ToolWindowCaptionInactive.Text = text;

                palette.ToolWindowTabSelectedActive.Background = panel;
                palette.ToolWindowTabSelectedActive.Text = hover;
                palette.ToolWindowTabSelectedInactive.Background = panel;
                palette.ToolWindowTabSelectedInactive.Text = text;
                palette.ToolWindowTabUnselected.Background = back;
                palette.ToolWindowTabUnselected.Text = dimText;
                palette.ToolWindowTabUnselectedHovered.Background = border;
                palette.ToolWindowTabUnselectedHovered.Text = text;
                palette.ToolWindowBorder = border;
                palette.ToolWindowSeparator = border;

                palette.AutoHideStripDefault.Background = back;
                palette.AutoHideStripDefault.Border = border;
                palette.AutoHideStripDefault.Text = dimText;
                palette.AutoHideStripHovered.Background = back;
                palette.AutoHideStripHovered.Border = hover;
                palette.AutoHideStripHovered.Text = hover;

                palette.DockTarget.Background = panel;
                palette.DockTarget.Border = border;
                palette.DockTarget.ButtonBackground = back;
                palette.DockTarget.ButtonBorder = border;
                palette.DockTarget.GlyphBackground = accent;
                palette.DockTarget.GlyphArrow = text;
                palette.DockTarget.GlyphBorder = text;

                palette.CommandBarMenuDefault.Background = back;
                palette.CommandBarMenuDefault.Text = text;
                palette.CommandBarMenuTopLevelHeaderHovered.Background = border;
                palette.CommandBarMenuTopLevelHeaderHovered.Border = border;
                palette.CommandBarMenuTopLevelHeaderHovered.Text = text;
                palette.CommandBarMenuPopupDefault.Border = Color.FromArgb(51, 51, 55);
                palette.CommandBarMenuPopupDefault.BackgroundBottom = Color.FromArgb(27, 27, 28);
                palette.CommandBarMenuPopupDefault.BackgroundTop = Color.FromArgb(27, 27, 28);
                palette.CommandBarMenuPopupDefault.Arrow = text;
                palette.CommandBarMenuPopupDefault.Checkmark = text;
                palette.CommandBarMenuPopupDefault.CheckmarkBackground = border;
                palette.CommandBarMenuPopupDefault.Separator = border;
                palette.CommandBarMenuPopupDefault.IconBackground = Color.FromArgb(27, 27, 28);
                palette.CommandBarMenuPopupDisabled.Text = dimText;
                palette.CommandBarMenuPopupDisabled.Checkmark = dimText;
                palette.CommandBarMenuPopupDisabled.CheckmarkBackground = back;
                palette.CommandBarMenuPopupHovered.Arrow = text;
                palette.CommandBarMenuPopupHovered.Checkmark = text;
                palette.CommandBarMenuPopupHovered.CheckmarkBackground = border;
                palette.CommandBarMenuPopupHovered.ItemBackground = Color.FromArgb(51, 51, 52);
                palette.CommandBarMenuPopupHovered.Text = text;
                palette.CommandBarToolbarDefault.Background = back;
                palette.CommandBarToolbarDefault.Border = back;
                palette.CommandBarToolbarDefault.Grip = border;
                palette.CommandBarToolbarDefault.OverflowButtonBackground = back;
                palette.CommandBarToolbarDefault.OverflowButtonGlyph = text;
                palette.CommandBarToolbarDefault.Separator = border;
                palette.CommandBarToolbarDefault.SeparatorAccent = back;
                palette.CommandBarToolbarDefault.Tray = back;
                palette.CommandBarToolbarButtonChecked.Background = border;
                palette.CommandBarToolbarButtonChecked.Border = accent;
                palette.CommandBarToolbarButtonChecked.Text = text;
                palette.CommandBarToolbarButtonCheckedHovered.Text = text;
                palette.CommandBarToolbarButtonCheckedHovered.Border = hover;
                palette.CommandBarToolbarButtonDefault.Arrow = text;
                palette.CommandBarToolbarButtonHovered.Arrow = text;
                palette.CommandBarToolbarButtonHovered.Separator = border;
                palette.CommandBarToolbarButtonPressed.Arrow = text;
                palette.CommandBarToolbarButtonPressed.Background = accent;
                palette.CommandBarToolbarButtonPressed.Text = Color.White;
                palette.CommandBarToolbarOverflowHovered.Background = border;
                palette.CommandBarToolbarOverflowHovered.Glyph = text;
                palette.CommandBarToolbarOverflowPressed.Background = accent;
                palette.CommandBarToolbarOverflowPressed.Glyph = Color.White;
            }
        }

        /// <summary>Pens and brushes kept per colour and width, released together.</summary>
        private sealed class DarkPaintingService : IPaintingService
        {
            private readonly Dictionary<(Color, int), Pen> _pens = new();
            private readonly Dictionary<Color, SolidBrush> _brushes = new();

            public Pen GetPen(Color color, int thickness = 1)
            {
                if (!_pens.TryGetValue((color, thickness), out var pen))
                    _pens[(color, thickness)] = pen = new Pen(color, thickness);
                return pen;
            }

            public SolidBrush GetBrush(Color color)
            {
                if (!_brushes.TryGetValue(color, out var brush))
                    _brushes[color] = brush = new SolidBrush(color);
                return brush;
            }

            public void CleanUp()
            {
                foreach (var pen in _pens.Values) pen.Dispose();
                foreach (var brush in _brushes.Values) brush.Dispose();
                _pens.Clear();
                _brushes.Clear();
            }
        }
    }
}
