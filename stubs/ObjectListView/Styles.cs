// Stand-in for the ObjectListView library (BrightIdeasSoftware): look-and-feel holders (header, hot row, links, row border).
namespace BrightIdeasSoftware;

public class HeaderStateStyle
{
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public Font Font { get; set; }
}

public class HeaderFormatStyle
{
    public HeaderStateStyle Normal { get; set; } = new();
    public HeaderStateStyle Hot { get; set; } = new();
    public HeaderStateStyle Pressed { get; set; } = new();

    public void SetBackColor(Color color) => Normal.BackColor = Hot.BackColor = Pressed.BackColor = color;
    public void SetForeColor(Color color) => Normal.ForeColor = Hot.ForeColor = Pressed.ForeColor = color;
}

public class HotItemStyle
{
    public Color BackColor { get; set; }
    public Color ForeColor { get; set; }
}

public class CellStyle
{
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public Font Font { get; set; }
}

/// <summary>
/// The library's HyperlinkStyle also has an Over style and an OverCursor for the link under the
/// mouse; this stub keeps only Normal and Visited.
/// </summary>
public class HyperlinkStyle
{
    public CellStyle Normal { get; set; } = new() { ForeColor = Color.Blue };
    public CellStyle Visited { get; set; } = new() { ForeColor = Color.Purple };
}

/// <summary>A border drawn around a row (FormatRow's Item.Decoration or the list's SelectedRowDecoration).</summary>
public class RowBorderDecoration
{
    public Pen BorderPen { get; set; }
    public Brush FillBrush { get; set; }
    public Size BoundsPadding { get; set; }
    public float CornerRounding { get; set; }
}
