namespace GalraTec.Core;

/// <summary>
/// Data attached to a log entry: one or two values, written out as JSON with the entry.
/// </summary>
internal class DataItem<T>(T item)
{
    public T Item { get; } = item;
}

internal class DataItem<T1, T2>(T1 item1, T2 item2)
{
    public T1 Item1 { get; } = item1;
    public T2 Item2 { get; } = item2;
}
