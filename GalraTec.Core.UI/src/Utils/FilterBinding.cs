using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Utils;

/// <summary>
/// Custom Binding that updates the Control side of things only when the Binded property changes on the model
/// </summary>
public class FilterBinding : Binding
{
    public FilterBinding(string propertyName, INotifyPropertyChanged dataSource, string dataMember, bool formattingEnabled = false)
    : base(propertyName, dataSource, dataMember, formattingEnabled)
    {
        // Mono's Binding constructor drops formattingEnabled; with it set, a value the control
        // refuses is reported to BindingComplete instead of thrown, as on .NET.
        FormattingEnabled = formattingEnabled;
        // The handler is never removed, so the data source keeps this binding reachable for as
        // long as the source lives.
        dataSource.PropertyChanged += OnPropertyChanged;
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // From the first model change on, the control refreshes only through the ReadValue below.
        // Changes to other properties leave it untouched.
        ControlUpdateMode = ControlUpdateMode.Never;
        if (e.PropertyName == BindingMemberInfo.BindingField)
            ReadValue();
    }

    /// <summary>
    /// Mono parses the control's value back on every validation, .NET only once the control's
    /// value changed: a value still shown as the source's own formatted value (e.g. "3.6 %" of a
    /// read-only box, which doesn't parse back) gives the source's value, so leaving it is not refused.
    /// A null control value, which Mono pulls back as DBNull (the default DataSourceNullValue), leaves
    /// the source's value as it is, as on .NET; a DataSourceNullValue of null still reaches the source.
    /// </summary>
    protected override void OnParse(ConvertEventArgs cevent)
    {
        base.OnParse(cevent);
        var source = BindingManagerBase?.Current;
        var value = source == null ? null : TypeDescriptor.GetProperties(source).Find(BindingMemberInfo.BindingField, true)?.GetValue(source);
        if (cevent.Value is DBNull || FormattingEnabled && value is IFormattable formattable && Equals(cevent.Value, formattable.ToString(FormatString, FormatInfo)))
            cevent.Value = value;
    }
}
