namespace GalraTec.Core.UI.Utils;

/// <summary>
/// A labelled choice for a combo box: Key is shown, Value is the value.
/// </summary>
public class LabelValueSource<T>
{
    public string Key { get; set; }
    public T Value { get; set; }
}
