// Stand-in for the ObjectListView library (BrightIdeasSoftware): cell renderers used by the owner-drawn list.
namespace BrightIdeasSoftware;

/// <summary>Draws one cell: background, image, then text. Subclasses override Render or DrawImage.</summary>
public class BaseRenderer
{
    SolidBrush textBrush;

    public ObjectListView ListView { get; private set; }
    public OLVListItem ListItem { get; private set; }
    public OLVListSubItem OLVSubItem { get; private set; }
    public OLVColumn Column { get; private set; }
    public object RowObject => ListItem?.RowObject;
    public Rectangle Bounds { get; private set; }
    /// <summary>
    /// Always false in this stub; the library's BaseRenderer reports true while a cell is being
    /// drawn for printing.
    /// </summary>
    public bool IsPrinting => false;
    public bool IsItemSelected => ListItem != null && ListItem.Selected;
    public ImageList ImageList { get; set; }
    public ImageList ImageListOrDefault => ImageList ?? ListView?.SmallImageList;
    public Font Font => OLVSubItem?.Font ?? ListView?.Font;
    public bool CanWrap { get; set; }
    public StringAlignment CellVerticalAlignment { get; set; } = StringAlignment.Center;
    public bool UseGdiTextRendering { get; set; } = true;

    public Brush TextBrush
    {
        get
        {
            var color = GetForegroundColor();
            if (textBrush == null || textBrush.Color != color) textBrush = new SolidBrush(color);
            return textBrush;
        }
    }

    internal void Prepare(ObjectListView listView, OLVListItem item, OLVColumn column, OLVListSubItem subItem, Rectangle bounds)
    {
        ListView = listView;
        ListItem = item;
        Column = column;
        OLVSubItem = subItem;
        Bounds = bounds;
    }

    public virtual void Render(Graphics g, Rectangle r)
    {
        DrawBackground(g, r);
        r = ApplyCellPadding(r);
        int width = DrawImage(g, r, OLVSubItem?.ImageSelector);
        r.X += width;
        r.Width -= width;
        DrawText(g, r, OLVSubItem?.Text);
    }

    protected Rectangle ApplyCellPadding(Rectangle r)
    {
        if (Column?.CellPadding is Rectangle p)
            r = new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Left - p.Width), Math.Max(0, r.Height - p.Top - p.Height));
        return r;
    }

    protected virtual void DrawBackground(Graphics g, Rectangle r)
    {
        using var brush = new SolidBrush(GetBackgroundColor());
        g.FillRectangle(brush, r);
    }

    protected virtual Color GetBackgroundColor()
    {
        var lv = ListView;
        if (lv == null) return SystemColors.Window;
        if (IsItemSelected && (lv.Focused || !lv.HideSelection))
        {
            if (!lv.Focused && !lv.UnfocusedSelectedBackColor.IsEmpty) return lv.UnfocusedSelectedBackColor;
            return lv.SelectedBackColor.IsEmpty ? SystemColors.Highlight : lv.SelectedBackColor;
        }
        if (lv.UseHotItem && lv.HotItemStyle != null && !lv.HotItemStyle.BackColor.IsEmpty && ListItem != null && ListItem.Index == lv.HotRowIndex)
            return lv.HotItemStyle.BackColor;
        return OLVSubItem?.BackColor ?? lv.BackColor;
    }

    protected virtual Color GetForegroundColor()
    {
        var lv = ListView;
        if (lv == null) return SystemColors.WindowText;
        if (ListItem != null && !ListItem.Enabled) return SystemColors.GrayText;
        if (IsItemSelected && (lv.Focused || !lv.HideSelection))
        {
            if (!lv.Focused && !lv.UnfocusedSelectedForeColor.IsEmpty) return lv.UnfocusedSelectedForeColor;
            if (lv.SelectedBackColor.IsEmpty) return SystemColors.HighlightText;
        }
        if (lv.UseHyperlinks && Column != null && Column.Hyperlink) return lv.HyperlinkStyle.Normal.ForeColor;
        return OLVSubItem?.ForeColor ?? lv.ForeColor;
    }

    /// <summary>Top of a block of the inner height centred in the outer rectangle.</summary>
    protected int AlignVertically(Rectangle outer, Rectangle inner) => outer.Y + (outer.Height - inner.Height) / 2;

    /// <summary>Draws the image chosen by an index or key into ImageListOrDefault, or an Image; returns the width used.</summary>
    protected virtual int DrawImage(Graphics g, Rectangle r, object imageSelector)
    {
        if (imageSelector == null || imageSelector == DBNull.Value) return 0;
        var il = ImageListOrDefault;
        if (imageSelector is Image image)
        {
            g.DrawImage(image, r.X, AlignVertically(r, new Rectangle(Point.Empty, image.Size)), image.Width, image.Height);
            return image.Width + 2;
        }
        if (il == null) return 0;
        int index = imageSelector is int i ? i : imageSelector is string key ? il.Images.IndexOfKey(key) : -1;
        if (index < 0 || index >= il.Images.Count) return 0;
        il.Draw(g, r.X, AlignVertically(r, new Rectangle(Point.Empty, il.ImageSize)), index);
        return il.ImageSize.Width + 2;
    }

    protected virtual void DrawText(Graphics g, Rectangle r, string text)
    {
        if (string.IsNullOrEmpty(text) || r.Width <= 0) return;
        var font = Font;
        bool link = ListView != null && ListView.UseHyperlinks && Column != null && Column.Hyperlink;
        using var linkFont = link ? new Font(font, FontStyle.Underline) : null;
        // The flags from TextFlags always include SingleLine and VerticalCenter, and text always
        // goes through TextRenderer. So CanWrap, CellVerticalAlignment and UseGdiTextRendering
        // change nothing on this path. The library's BaseRenderer word-wraps when CanWrap is set,
        // places text by CellVerticalAlignment, and draws with Graphics.DrawString when
        // UseGdiTextRendering is false.
        TextRenderer.DrawText(g, text, linkFont ?? font, r, GetForegroundColor(), TextFlags(Column?.TextAlign ?? HorizontalAlignment.Left));
    }

    internal static TextFormatFlags TextFlags(HorizontalAlignment align)
    {
        var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
        return flags | align switch
        {
            HorizontalAlignment.Right => TextFormatFlags.Right,
            HorizontalAlignment.Center => TextFormatFlags.HorizontalCenter,
            _ => TextFormatFlags.Left,
        };
    }
}

/// <summary>Draws an image, the cell text as a title and a second model value as a description below it.</summary>
public class DescribedTaskRenderer : BaseRenderer
{
    public string DescriptionAspectName { get; set; }
    public Font TitleFont { get; set; }
    public Color TitleColor { get; set; }
    public Font DescriptionFont { get; set; }
    public Color DescriptionColor { get; set; }
    public int ImageTextSpace { get; set; } = 4;
    public int TitleDescriptionSpace { get; set; } = 2;

    public override void Render(Graphics g, Rectangle r)
    {
        DrawBackground(g, r);
        r = ApplyCellPadding(r);
        int width = DrawImage(g, r, OLVSubItem?.ImageSelector);
        if (width > 0)
        {
            r.X += width + ImageTextSpace;
            r.Width -= width + ImageTextSpace;
        }
        var title = OLVSubItem?.Text;
        var description = string.IsNullOrEmpty(DescriptionAspectName) ? null : Munger.Get(RowObject, DescriptionAspectName)?.ToString();
        var titleFont = TitleFont ?? Font;
        var descriptionFont = DescriptionFont ?? Font;
        int height = titleFont.Height + (string.IsNullOrEmpty(description) ? 0 : TitleDescriptionSpace + descriptionFont.Height);
        int y = CellVerticalAlignment switch
        {
            StringAlignment.Near => r.Y,
            StringAlignment.Far => r.Bottom - height,
            _ => r.Y + (r.Height - height) / 2,
        };
        bool selected = IsItemSelected && ListView.SelectedBackColor.IsEmpty;
        var flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis | (CanWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
        TextRenderer.DrawText(g, title, titleFont, new Rectangle(r.X, y, r.Width, titleFont.Height),
            selected || TitleColor.IsEmpty ? GetForegroundColor() : TitleColor, flags);
        if (!string.IsNullOrEmpty(description))
            TextRenderer.DrawText(g, description, descriptionFont, new Rectangle(r.X, y + titleFont.Height + TitleDescriptionSpace, r.Width, descriptionFont.Height),
                selected || DescriptionColor.IsEmpty ? GetForegroundColor() : DescriptionColor, flags);
    }
}

/// <summary>A renderer that frames matched text; here it draws cells like BaseRenderer.</summary>
public class HighlightTextRenderer : BaseRenderer
{
    /// <summary>
    /// FillBrush and FramePen are only stored here. The library's HighlightTextRenderer uses them
    /// to fill and frame the substrings matched by its text filter.
    /// </summary>
    public Brush FillBrush { get; set; }
    public Pen FramePen { get; set; }
}
