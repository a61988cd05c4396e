using BrightIdeasSoftware;
using GalraTec.Core.Utils;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// This class mimics almost all of TreeRenderer but in order to draw
/// the dark theme nodes it needs to override the full routine - no easy way
/// to express my opinion on this class - it just is soooo bad.
/// 
/// Drawing is complicated and is heavily on external state. 
/// So instead of trying to do something intelligent the DarkTreeRenderer 
/// must pass the existing logic, pretty much all are private/internal so
/// it's all or nothing.
/// </summary>
public class MyDarkTreeRenderer : TreeListView.TreeRenderer
{
    // In WM_DARKMODE_DEFAULTS.cs inside the code from the CsWin32 project (which uses TOP - Thanks!)
    // there is the VSCLASS_DARK_MODE_EXPLORER::TREEVIEW class that is defined and correspond to a
    // TVP_GLYPH TVP_GLYPH + GLPS_ combination.
    //
    // The problem is that Microsoft don't want us to use the shared dark theme so therefore it's
    // filtered out when loading assets - sad, really sad!!
    //
    // Therefore we must cheat by changing the way the GLYPH::GLPS_ values are looked up, so we do the
    // same trick as Windows with the "::" separated string. With this the System.Windows.Forms.VisualStyles
    // will allow us to load DARK theme assets and use them the same way as the normal theme assets
    //
    // Values defined here: https://learn.microsoft.com/en-us/windows/win32/api/vsstyle/ne-vsstyle-visual_style_elements

    #region *** Statics ***

    private static VisualStyleRenderer? s_hotExpanded;
    /// <summary>
    /// Each renderer is created by its matching property below on first draw, then shared by every
    /// row and every instance.
    /// </summary>
    private static VisualStyleRenderer? s_hotCollapsed;
    private static VisualStyleRenderer? s_coldExpanded;
    private static VisualStyleRenderer? s_coldCollapsed;

    #endregion

    #region *** Methods: DrawExpansionGlyphStyled

    /// <summary>
    /// Replaces the base glyph drawing so the expander uses the dark explorer theme. Any failure is
    /// logged, and the base light glyph is drawn instead, so the row still gets an expander.
    /// </summary>
    protected override void DrawExpansionGlyphStyled(Graphics g, Rectangle r, bool isExpanded)
    {
        // Hot is decided per row, so the hot glyph shows whenever the mouse is anywhere on this
        // row.
        var isItemHot = ListItem.Index == TreeListView.HotRowIndex;

        // Using the external class "VisualStyleRenderer" could throw several
        // exceptions (without constructing the object).
        // Handle this here and don't clutter the standard level with these exceptions
        try
        {
            // The renderers are only built on first use, so a theme class that cannot be loaded
            // throws here and lands in the catch below.
            var renderer = CachedGlyphStyleRenderer(isExpanded, isItemHot);

            // When using triangles and lines the backdrop colour should be changed, this is to remove
            // the tree lines drawn before, at this point if not changed the renderer will use some strange
            // colour around the expander glyph
            if (UseTriangles && IsShowLines)
            {
                // In this remaining rectangle use the background colour the same as the item (could be row colour etc.)
                using var brush = new SolidBrush(GetBackgroundColor());
                // Shrinking by 2 on each side erases only the middle of the cell. For example, a
                // 16x16 cell is filled at 12x12 starting at (x+2, y+2), which clears the tree
                // lines under the glyph.
                var smaller = r;
                smaller.Inflate(-2, -2);
                g.FillRectangle(brush, smaller);
            }

            // This effects the lines etc. to make them a little closer. OLV figured this out as the most neatly way to expand the glyph 
            // as it goes into the next item height
            r.Inflate(2, 2);

            // After Inflate(2, 2), a 16x16 cell is drawn as 20x20 from (x-2, y-2), so the glyph
            // reaches into the neighbouring rows.
            renderer.DrawBackground(g, r);
        }
        catch (Exception ex)
        {
            // This is more of an error, the class needs to be carefully updated when updating TreeListView.cs
            // to match updates to the base TreeRenderer class (at least the private bits).
            AppState.Get.Logger.Warning("Could not create dark-mode tree-view glyph", ex, new { isExpanded, UseTriangles, IsShowLines });

            // Trigger the base logic as the last resort; we need something...
            base.DrawExpansionGlyphStyled(g, r, isExpanded);
        }
    }

    /// <summary>
    /// Builds the same "::" qualified element on demand. The cached properties below hard-code the
    /// four part and state pairs instead.
    /// </summary>
    private VisualStyleElement MyDecideVisualElement(bool isExpanded)
    {
        var className = "DarkMode_Explorer::TreeView";

        var part = IsExpansionHot ? TVP_GLYPH.TVP_HOTGLYPH : TVP_GLYPH.TVP_GLYPH;

        var state = isExpanded ? (int)GLPS.GLPS_OPENED : (int)GLPS.GLPS_CLOSED;

        return VisualStyleElement.CreateElement(className, (int)part, state);
    }

    /// <summary>
    /// The four combinations of hot and expanded map one-to-one onto the four static renderers.
    /// </summary>
    private static VisualStyleRenderer CachedGlyphStyleRenderer(bool isExpanded, bool isHot)
    {
        if (isHot)
            return isExpanded ? HotExpanded : HotCollapsed;

        return isExpanded ? ColdExpanded : ColdCollapsed;
    }

    #endregion

    #region *** Async'isch Dictionaries - as lazy singletons ***

    // We are casting the DarkMode explorer class and flags which does typically not
    // exist (SHOULD not, probably exist - https://learn.microsoft.com/en-se/windows/win32/api/vsstyle/ne-vsstyle-visual_style_elements)
    private static VisualStyleRenderer HotExpanded => s_hotExpanded ??= new VisualStyleRenderer("DarkMode_Explorer::TreeView", (int)TVP_GLYPH.TVP_HOTGLYPH, (int)GLPS.GLPS_OPENED);
    private static VisualStyleRenderer HotCollapsed => s_hotCollapsed ??= new VisualStyleRenderer("DarkMode_Explorer::TreeView", (int)TVP_GLYPH.TVP_HOTGLYPH, (int)GLPS.GLPS_CLOSED);

    private static VisualStyleRenderer ColdExpanded => s_coldExpanded ??= new VisualStyleRenderer("DarkMode_Explorer::TreeView", (int)TVP_GLYPH.TVP_GLYPH, (int)GLPS.GLPS_OPENED);
    private static VisualStyleRenderer ColdCollapsed => s_coldCollapsed ??= new VisualStyleRenderer("DarkMode_Explorer::TreeView", (int)TVP_GLYPH.TVP_GLYPH, (int)GLPS.GLPS_CLOSED);

    #endregion
}
