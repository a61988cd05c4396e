// Stand-in for the ObjectListView library (BrightIdeasSoftware): event arguments the list raises.
using System.Collections;

namespace BrightIdeasSoftware;

public class FormatRowEventArgs : EventArgs
{
    public OLVListItem Item { get; internal set; }
    public object Model => Item?.RowObject;
    public bool UseCellFormatEvents { get; set; }
}

public class FormatCellEventArgs : FormatRowEventArgs
{
    public int ColumnIndex { get; internal set; }
    public OLVColumn Column { get; internal set; }
    public OLVListSubItem SubItem { get; internal set; }
    public object CellValue { get; internal set; }
}

public class CellClickEventArgs : EventArgs
{
    public object Model { get; internal set; }
    public OLVListItem Item { get; internal set; }
    public OLVColumn Column { get; internal set; }
    public int ColumnIndex { get; internal set; } = -1;
    public int RowIndex { get; internal set; } = -1;
    public int ClickCount { get; internal set; }
    public Point Location { get; internal set; }
    public bool Handled { get; set; }
}

public class CellRightClickEventArgs : CellClickEventArgs
{
    public ContextMenuStrip MenuStrip { get; set; }
}

public class CellEditEventArgs : EventArgs
{
    public object RowObject { get; internal set; }
    public OLVColumn Column { get; internal set; }
    public OLVListItem ListViewItem { get; internal set; }
    public int SubItemIndex { get; internal set; }
    public Rectangle CellBounds { get; internal set; }
    public object Value { get; internal set; }
    public object NewValue { get; set; }
    public Control Control { get; set; }
    public bool Cancel { get; set; }
}

public class BeforeSortingEventArgs : EventArgs
{
    public OLVColumn ColumnToSort { get; set; }
    public SortOrder SortOrder { get; set; }
    public bool Handled { get; set; }
}

public class TreeBranchExpandedEventArgs : EventArgs
{
    public object Model { get; internal set; }
}

public class TreeBranchCollapsedEventArgs : EventArgs
{
    public object Model { get; internal set; }
}

public class IsHyperlinkEventArgs : EventArgs
{
    public object Model { get; internal set; }
    public OLVColumn Column { get; internal set; }
    public string Text { get; internal set; }
    public string Url { get; set; }
}

public class HyperlinkClickedEventArgs : CellClickEventArgs
{
    public string Url { get; set; }
}

public class ToolTipShowingEventArgs : EventArgs
{
    public object Model { get; internal set; }
    public OLVColumn Column { get; internal set; }
    public string Text { get; set; }
}

public class ModelDropEventArgs : EventArgs
{
    public IList SourceModels { get; internal set; }
    public ObjectListView SourceListView { get; internal set; }
    public object TargetModel { get; internal set; }
    public SimpleDropSink DropSink { get; internal set; }
    public DragDropEffects Effect { get; set; }
    public string InfoMessage { get; set; }
}

/// <summary>What a list accepts when models are dropped on it.</summary>
public class SimpleDropSink
{
    /// <summary>
    /// Only this setting exists here. The library's SimpleDropSink also tracks the drop target
    /// during a drag and draws feedback for it.
    /// </summary>
    public DropTargetLocation AcceptableLocations { get; set; } = DropTargetLocation.Item | DropTargetLocation.Background;
}

/// <summary>
/// The library's DropTargetLocation also has AboveItem, BelowItem and further flags; only these
/// three exist here.
/// </summary>
[Flags]
public enum DropTargetLocation
{
    None = 0,
    Background = 1,
    Item = 2,
}
