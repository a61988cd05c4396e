// .NET 8 WinForms members the code calls that .NET Framework 4.8 and Mono's WinForms lack, each
// doing the net48/Mono equivalent, as extension members so the call sites stay as written.
using System.Runtime.CompilerServices;

namespace System.Windows.Forms
{
    /// <summary>The DPI modes AppBase.DpiInit chooses from.</summary>
    internal enum HighDpiMode
    {
        DpiUnaware,
        SystemAware,
        PerMonitor,
        PerMonitorV2,
        DpiUnawareGdiScaled,
    }
}

internal static class WinFormsCompat
{
    extension(Application)
    {
        /// <summary>
        /// Mono scales every form to the display's DPI for the whole process and offers no other
        /// mode, so only SystemAware is in force; any other mode is refused (false).
        /// </summary>
        internal static bool SetHighDpiMode(HighDpiMode highDpiMode) => highDpiMode == HighDpiMode.SystemAware;
    }

    extension(DialogResult)
    {
        /// <summary>
        /// Forms on net48 and Mono refuse a DialogResult past No, so Continue is carried by Ignore,
        /// the answer that goes on past an error.
        /// </summary>
        internal static DialogResult Continue => DialogResult.Ignore;
    }

    /// <summary>The placeholder of each TextBox that has one: a grey label over the empty box.</summary>
    private static readonly ConditionalWeakTable<TextBox, Label> s_placeholders = new();

    extension(TextBox textBox)
    {
        /// <summary>
        /// Mono's TextBox draws no cue text, so a grey label inside the box shows it while the box
        /// is empty; a click on it goes to the box.
        /// </summary>
        internal string PlaceholderText
        {
            get => s_placeholders.TryGetValue(textBox, out var label) ? label.Text : string.Empty;
            set
            {
                if (!s_placeholders.TryGetValue(textBox, out var label))
                {
                    label = new Label
                    {
                        AutoSize = true,
                        Location = new Point(1, 1),
                        ForeColor = SystemColors.GrayText,
                        BackColor = textBox.BackColor,
                        Font = textBox.Font,
                        Cursor = Cursors.IBeam,
                    };
                    label.MouseDown += (_, _) => textBox.Focus();
                    textBox.TextChanged += (_, _) => label.Visible = textBox.TextLength == 0;
                    textBox.BackColorChanged += (_, _) => label.BackColor = textBox.BackColor;
                    textBox.FontChanged += (_, _) => label.Font = textBox.Font;
                    textBox.Controls.Add(label);
                    s_placeholders.Add(textBox, label);
                }
                label.Text = value ?? string.Empty;
                label.Visible = textBox.TextLength == 0;
            }
        }
    }

    /// <summary>
    /// Enter in a control that doesn't take it goes to the nearest form's AcceptButton. .NET leaves
    /// one that can't be selected alone (panes set a hidden button, never added to them, so that
    /// Enter does nothing); Mono activates it and throws outside the program's handler. Such an
    /// Enter is dropped here, so it does nothing, as on .NET.
    /// </summary>
    internal sealed class AcceptButtonFilter : IMessageFilter
    {
        private static readonly System.Reflection.MethodInfo s_isInputKey =
            typeof(Control).GetMethod("IsInputKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        public bool PreFilterMessage(ref Message m)
        {
            var focused = m.Msg == 0x0100 && (Keys)(int)m.WParam == Keys.Enter && Control.ModifierKeys == Keys.None ? Control.FromHandle(m.HWnd) : null;
            if (focused is null or Button || (bool)s_isInputKey.Invoke(focused, [Keys.Enter]))
                return false;
            for (var c = focused; c != null; c = c.Parent)
            {
                if (c is Form { AcceptButton: Control button })
                    return !button.CanSelect;
            }
            return false;
        }
    }

    /// <summary>The .NET 8 dialog and strip options that have no effect here, kept per object.</summary>
    private sealed class Options
    {
        public bool AddToRecent = true;
        public bool CheckWriteAccess = true;
        public bool ExpandedMode = true;
        public bool UseDescriptionForTitle;
        public bool AllowClickThrough;
    }

    private static readonly ConditionalWeakTable<object, Options> s_options = new();

    private static Options OptionsOf(object owner) => s_options.GetValue(owner, _ => new Options());

    extension(FileDialog dialog)
    {
        /// <summary>Mono's file dialogs keep no list of recent files.</summary>
        internal bool AddToRecent
        {
            get => OptionsOf(dialog).AddToRecent;
            set => OptionsOf(dialog).AddToRecent = value;
        }
    }

    extension(SaveFileDialog dialog)
    {
        /// <summary>Mono's save dialog does not test the folder for write access before it closes.</summary>
        internal bool CheckWriteAccess
        {
            get => OptionsOf(dialog).CheckWriteAccess;
            set => OptionsOf(dialog).CheckWriteAccess = value;
        }

        /// <summary>Mono's save dialog always shows its folder view.</summary>
        internal bool ExpandedMode
        {
            get => OptionsOf(dialog).ExpandedMode;
            set => OptionsOf(dialog).ExpandedMode = value;
        }
    }

    extension(FolderBrowserDialog dialog)
    {
        /// <summary>Mono's folder dialog shows the description inside the dialog, under its own title.</summary>
        internal bool UseDescriptionForTitle
        {
            get => OptionsOf(dialog).UseDescriptionForTitle;
            set => OptionsOf(dialog).UseDescriptionForTitle = value;
        }
    }

    extension(ToolStrip toolStrip)
    {
        /// <summary>Mono's tool strips act on the first click into an inactive window already.</summary>
        internal bool AllowClickThrough
        {
            get => OptionsOf(toolStrip).AllowClickThrough;
            set => OptionsOf(toolStrip).AllowClickThrough = value;
        }
    }
}
