// Stand-in for DockPanelSuite.ThemeVS2015 (VS2015DarkTheme), which is not served: the theme's
// images. This theme draws its own glyphs and drop targets, so every image here is a blank
// placeholder of the size DockPanelSuite expects.
namespace WeifenLuo.WinFormsUI.Docking
{
    internal class PlainImageService : IImageService
    {
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        public Bitmap Dockindicator_PaneDiamond { get; } = Blank(3 * DockTargetPainter.Cell);
        public Bitmap Dockindicator_PaneDiamond_Fill { get; } = Blank(3 * DockTargetPainter.Cell);
        public Bitmap Dockindicator_PaneDiamond_Hotspot { get; } = Blank(3 * DockTargetPainter.Cell);
        public Bitmap DockIndicator_PaneDiamond_HotspotIndex { get; } = Blank(3 * DockTargetPainter.Cell);
        public Bitmap DockPane_Close { get; } = Blank(16);
        public Bitmap DockPane_List { get; } = Blank(16);
        public Bitmap DockPane_Dock { get; } = Blank(16);
        public Bitmap DockPaneActive_AutoHide { get; } = Blank(16);
        public Bitmap DockPane_Option { get; } = Blank(16);
        public Bitmap DockPane_OptionOverflow { get; } = Blank(16);
        public Bitmap DockPaneActive_Close { get; } = Blank(16);
        public Bitmap DockPaneActive_Dock { get; } = Blank(16);
        public Bitmap DockPaneActive_Option { get; } = Blank(16);
        public Bitmap DockPaneHover_Close { get; } = Blank(16);
        public Bitmap DockPaneHover_List { get; } = Blank(16);
        public Bitmap DockPaneHover_Dock { get; } = Blank(16);
        public Bitmap DockPaneActiveHover_AutoHide { get; } = Blank(16);
        public Bitmap DockPaneHover_Option { get; } = Blank(16);
        public Bitmap DockPaneHover_OptionOverflow { get; } = Blank(16);
        public Bitmap DockPanePress_Close { get; } = Blank(16);
        public Bitmap DockPanePress_List { get; } = Blank(16);
        public Bitmap DockPanePress_Dock { get; } = Blank(16);
        public Bitmap DockPanePress_AutoHide { get; } = Blank(16);
        public Bitmap DockPanePress_Option { get; } = Blank(16);
        public Bitmap DockPanePress_OptionOverflow { get; } = Blank(16);
        public Bitmap DockPaneActiveHover_Close { get; } = Blank(16);
        public Bitmap DockPaneActiveHover_Dock { get; } = Blank(16);
        public Bitmap DockPaneActiveHover_Option { get; } = Blank(16);
        public Image DockIndicator_PanelBottom { get; } = Blank(DockTargetPainter.Cell);
        public Image DockIndicator_PanelFill { get; } = Blank(DockTargetPainter.Cell);
        public Image DockIndicator_PanelLeft { get; } = Blank(DockTargetPainter.Cell);
        public Image DockIndicator_PanelRight { get; } = Blank(DockTargetPainter.Cell);
        public Image DockIndicator_PanelTop { get; } = Blank(DockTargetPainter.Cell);
        public Image TabActive_Close { get; } = Blank(16);
        public Image TabInactive_Close { get; } = Blank(16);
        public Image TabLostFocus_Close { get; } = Blank(16);
        public Image TabHoverActive_Close { get; } = Blank(16);
        public Image TabHoverInactive_Close { get; } = Blank(16);
        public Image TabHoverLostFocus_Close { get; } = Blank(16);
        public Image TabPressActive_Close { get; } = Blank(16);
        public Image TabPressInactive_Close { get; } = Blank(16);
        public Image TabPressLostFocus_Close { get; } = Blank(16);
    }
}
