namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Tree view part ids of the Windows visual styles (vsstyle.h, TREEVIEWPARTS) that MyDarkTreeRenderer
/// asks for.
/// </summary>
internal enum TVP_GLYPH
{
    TVP_GLYPH = 2,
    TVP_HOTGLYPH = 4
}

/// <summary>
/// Expander glyph states of the Windows visual styles (vsstyle.h, GLYPHSTATES).
/// </summary>
internal enum GLPS
{
    GLPS_CLOSED = 1,
    GLPS_OPENED = 2
}
