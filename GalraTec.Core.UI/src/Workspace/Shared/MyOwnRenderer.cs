/*
 * Draws the name column's image, beside which the base renderer lays out the title and
 * description. On screen, an image chosen by index or key is drawn straight from the image list's
 * native handle through comctl32. When printing, or for a plain Image, GDI+ draws it instead. Each
 * path returns the width of what it drew, or 0 when nothing was drawn.
 */
namespace GalraTec.Core.UI.Workspace.Shared;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BrightIdeasSoftware;

public class MyOwnRenderer : DescribedTaskRenderer
{
    [DllImport("comctl32.dll", CharSet = CharSet.Auto)]
    static extern bool 
    ImageList_DrawIndirect(ref IMAGELISTDRAWPARAMS parms);

    /// <summary>
    /// Passed as the foreground color, it keeps the image list's default blend color in use for
    /// ILD_SELECTED.
    /// </summary>
    const uint CLR_DEFAULT = 0xFF000000;

    // types of flags
    [Flags]
    public enum
    ImageListDrawItemConstants
    {
        ILD_NORMAL = 0x0,
        ILD_TRANSPARENT = 0x1,
        ILD_BLEND25 = 0x2,
        ILD_SELECTED = 0x4,
        ILD_MASK = 0x10,
        ILD_IMAGE = 0x20,
        ILD_ROP = 0x40,
        ILD_PRESERVEALPHA = 0x1000,
        ILD_SCALE = 0x2000,
        ILD_DPISCALE = 0x4000
    }

    [Flags]
    public enum
    ImageListDrawStateConstants
    {
        ILS_NORMAL = 0x0,
        ILS_GLOW = 0x1,
        ILS_SHADOW = 0x2,
        ILS_SATURATE = 0x4,
        ILS_ALPHA = 0x8
    }

    // structure
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct 
    IMAGELISTDRAWPARAMS
    {
        /// <summary>
        /// Sequential layout keeps the fields in the native structure's order; cbSize must hold
        /// this structure's size before the call.
        /// </summary>
        public int cbSize;
        public IntPtr himl;
        public int i;
        public IntPtr hdcDst;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public int xBitmap;        // x offest from the upperleft of bitmap 
        public int yBitmap;        // y offset from the upperleft of bitmap 
        public uint rgbBk;
        public uint rgbFg;      // foreground mix color 
        public uint fStyle;
        public uint dwRop;          // for future use, must be zero 
        public uint fState;         // State 
        public uint Frame;          // current frame for animated overlay masks 
        public uint crEffect;      // the color for ILS_GLOW and ILS_SHADOW 
    }

    /// <summary>
    /// wrapper around ImageList_DrawIndirect - draws an image from the image list 
    /// </summary>
    public static bool
    DrawImage(ImageList il, IntPtr hdc, int index, int x, int y,
        ImageListDrawItemConstants flags, int cx, int cy,
        ImageListDrawStateConstants stateFlags)
    {
        IMAGELISTDRAWPARAMS parms = new()
        {
            hdcDst = hdc,
            i = index,
            x = x,
            y = y,
            cx = cx,
            cy = cy,
            rgbFg = CLR_DEFAULT,
            fStyle = (uint)flags,
            fState = (uint)stateFlags,
            himl = il.Handle,
        };
        // cbSize tells the native call which version of the structure is passed, so it is filled
        // from the marshalled size.
        parms.cbSize = Marshal.SizeOf(parms.GetType());
        return ImageList_DrawIndirect(ref parms);
    }

    public static bool
    DrawImageList(Graphics g, ImageList il, int index, int x, int y, bool isSelected, bool isDisabled)
    {
        ImageListDrawItemConstants style = ImageListDrawItemConstants.ILD_TRANSPARENT;

        if (isSelected)
            style |= ImageListDrawItemConstants.ILD_SELECTED;

        ImageListDrawStateConstants state = ImageListDrawStateConstants.ILS_NORMAL;
        if (isDisabled)
            state = ImageListDrawStateConstants.ILS_SATURATE;

        try
        {
            // GetHdc locks the Graphics for GDI+ until ReleaseHdc, which the finally block runs
            // even if drawing throws.
            IntPtr hDC = g.GetHdc();
            // A width and height of 0 draw the whole image at its image-list size.
            return DrawImage(il, hDC, index, x, y, style, 0, 0, state);
        }
        finally
        {
            g.ReleaseHdc();
        }
    }

    protected override int DrawImage(Graphics g, Rectangle r, object? imageSelector)
    {
        // Null or DBNull means no image, so the image takes no width from the cell.
        if (imageSelector == null)
            return 0;

        if (imageSelector == DBNull.Value)
            return 0;

        ImageList? il = this.ImageListOrDefault;
        if (il != null)
        {
            int selectorIndex = -1;
            // An index past the end drops to -1, and a string is looked up as a key, giving -1
            // when missing. With -1 the selector falls through to the Image cast below, which
            // fails for an int or a string and returns 0.
            if (imageSelector is int x)
            {
                selectorIndex = x;
                if (selectorIndex >= il.Images.Count)
                {
                    selectorIndex = -1;
                }
            }
            else
            {
                if (imageSelector is string s)
                {
                    selectorIndex = il.Images.IndexOfKey(s);
                }
            }
            if (selectorIndex >= 0)
            {
                if (!this.IsPrinting)
                {
                    // For a 95-pixel image in a 100-pixel row, AlignVertically moves the top so
                    // the image sits by the cell's vertical alignment.
                    if (il.ImageSize.Height < r.Height)
                    {
                        r.Y = this.AlignVertically(r, new Rectangle(Point.Empty, il.ImageSize));
                    }
                    // The position is taken relative to the renderer's Bounds before drawing
                    // through the device context.
                    Rectangle rc = new(
                        r.X - this.Bounds.X,
                        r.Y - this.Bounds.Y,
                        r.Width,
                        r.Height);

                    // A disabled row is drawn with ILS_SATURATE, which the native call greys.
                    DrawImageList(g, il, selectorIndex, rc.X, rc.Y, false, !this.ListItem!.Enabled);
                    return il.ImageSize.Width;
                }
                // When printing, the bitmap is taken from the list and drawn with GDI+ below.
                imageSelector = il.Images[selectorIndex];
            }
        }

        Image? image = (imageSelector as Image);
        if (image == null)
            return 0;

        if (image.Size.Height < r.Height)
        {
            r.Y = this.AlignVertically(r, new Rectangle(Point.Empty, image.Size));
        }

        if (this.ListItem!.Enabled)
        {
            g.DrawImageUnscaled(image, r.X, r.Y);
        }
        else
        {
            // Disabled rows are drawn greyed against the cell's background color.
            ControlPaint.DrawImageDisabled(g, image, r.X, r.Y, this.GetBackgroundColor());
        }

        return image.Width;
    }
}
