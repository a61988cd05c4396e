namespace GalraTec.Core;

/// <summary>
/// One value handed to the Logger as an entry's data; the logger writes it as JSON with the entry.
/// </summary>
public class LogValue<T>(T value)
{
    public T Value { get; } = value;
}

/// <summary>
/// A tag value handed to the Logger as an entry's data, written the same way as LogValue.
/// </summary>
public class DTag<T>(T value) : LogValue<T>(value)
{
}
