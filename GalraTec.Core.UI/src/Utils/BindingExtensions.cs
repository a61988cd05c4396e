/*
 * Creates FilterBinding objects that tie a control property to a member of an
 * INotifyPropertyChanged model, adds each to the control's DataBindings and returns it so callers
 * can adjust it further. Every variant sets the format string and null value only when formatting
 * is enabled, and then picks how the control writes back to the model. The combo box and list view
 * variants also hook a selection event that calls WriteValue on the binding found by property
 * name, so a user's choice reaches the model as soon as it is made.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BrightIdeasSoftware;

namespace GalraTec.Core.UI.Utils;

public static class BindingExtensions
{
    /// <summary>
    /// Adds filter based bindings to a binding collection in a single line.
    /// </summary>
    /// <remarks>
    ///     To be inherited by combo box and listview extensions
    /// </remarks>
    public static FilterBinding Bind(this Control control, string propertyName, INotifyPropertyChanged dataSource, string dataMember, bool formattingEnabled = false, string? formatString = null, string? nullValue = null, bool onpropertychanged = false)
    {
        // The FilterBinding constructor subscribes to the model's PropertyChanged, so every call
        // adds one more handler to that model.
        var bind = new FilterBinding(propertyName, dataSource, dataMember, formattingEnabled);
        // A format string or null value passed while formattingEnabled is false is dropped without
        // notice.
        if (formattingEnabled)
        {
            bind.FormatString = formatString;
            bind.NullValue = nullValue;
        }

        // When false, the binding keeps Binding's default update mode, OnValidation, so the model
        // is written only when the control validates.
        if (onpropertychanged)
            bind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;

        control.DataBindings.Add(bind);

        return bind;
    }

    /// <summary>
    /// Bind with formatting on and the given format string, e.g. format: "#,#' '".
    /// </summary>
    public static FilterBinding Bind(this Control control, string propertyName, INotifyPropertyChanged dataSource, string dataMember, string format)
    {
        // For example, Bind(box, "Text", model, "Price", "#,#' '") becomes a formatted binding
        // with no null value and the default update mode.
        return Bind(control, propertyName, dataSource, dataMember, true, format);
    }

    /// <summary>
    /// Same as Bind, but takes the update mode itself; its default of Never means the control never
    /// writes to the model unless the caller passes another mode.
    /// </summary>
    public static FilterBinding BindX(this Control control, string propertyName, INotifyPropertyChanged dataSource, string dataMember, bool formattingEnabled = false, string? formatString = null, string? nullValue = null, DataSourceUpdateMode updateMode = DataSourceUpdateMode.Never)
    {
        var bind = new FilterBinding(propertyName, dataSource, dataMember, formattingEnabled);
        if (formattingEnabled)
        {
            bind.FormatString = formatString;
            bind.NullValue = nullValue;
        }

        // Unlike Bind, the mode is always assigned, including the Never default.
        bind.DataSourceUpdateMode = updateMode;

        control.DataBindings.Add(bind);

        return bind;
    }

    /// <summary>
    /// Should not be used
    /// <remarks>
    /// example ComboBoxSelected
    /// </remarks>
    /// </summary>
    public static FilterBinding BindCombo(this ComboBox control, string propertyName, INotifyPropertyChanged dataSource, string dataMember,
        bool formattingEnabled = false, string? formatString = null, string? nullValue = null, bool onpropertychanged = false)
    {
        var bind = new FilterBinding(propertyName, dataSource, dataMember, formattingEnabled);
        if (formattingEnabled)
        {
            bind.FormatString = formatString;
            bind.NullValue = nullValue;
        }
        if (onpropertychanged)
            bind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        control.DataBindings.Add(bind);
        // Writing on SelectionChangeCommitted pushes only user-made selections at once, without
        // waiting for validation; each call adds another handler.
        control.SelectionChangeCommitted += (s, e) =>
        {
            (s as ComboBox)?.DataBindings[propertyName].WriteValue();
        };
        return bind;
    }

    /// <summary>
    /// Should not be Used
    /// <remarks>
    /// Example SelectedObjects
    /// </remarks>
    /// </summary>
    public static FilterBinding BindList(this ObjectListView control, string propertyName, INotifyPropertyChanged dataSource, string dataMember,
        bool formattingEnabled = false, string? formatString = null, string? nullValue = null, bool onpropertychanged = false)
    {
        var bind = new FilterBinding(propertyName, dataSource, dataMember, formattingEnabled);
        if (formattingEnabled)
        {
            bind.FormatString = formatString;
            bind.NullValue = nullValue;
            // Only this variant also sets DataSourceNullValue, the value the binding writes to the
            // model when the control's value is null.
            bind.DataSourceNullValue = nullValue;
        }
        if (onpropertychanged)
            bind.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
        control.DataBindings.Add(bind);
        // SelectionChanged fires on any selection change, so the model is written each time the
        // selection moves.
        control.SelectionChanged += (s, e) =>
        {
            (s as ObjectListView)?.DataBindings[propertyName].WriteValue();
        };
        return bind;
    }
}
