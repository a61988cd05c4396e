/*
 * Builds a dark-styled modal message box at run time. The constructor applies the current style
 * table, fills in the caption and message, picks an icon image and creates one button per
 * requested DialogResult. Show builds the form, runs it modally against the owner, disposes it
 * when it returns and passes back its result. Each button keeps its DialogResult in Tag, and
 * Button_Click copies that into the form's DialogResult before closing.
 */
using System.Drawing.Drawing2D;
using GalraTec.Core.UI.Properties;

namespace GalraTec.Core.UI;

internal partial class GalraTecMessageBox : Form
{
    public enum IconType
    {
        None,
        Application,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Shield,
        Warning,
        WinLogo,
    }

    public static DialogResult Show(IWin32Window owner, string caption, string message, IconType icon, params DialogResult[] buttons)
    {
        // Instantiate a new instance of our MessageBox form.
        using (GalraTecMessageBox form = new(caption, message, icon, buttons))
        {
            return form.ShowDialog(owner);
        }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        Utils.DarkModeSupport.UseImmersiveDarkMode(this.Handle, true);
    }

    private GalraTecMessageBox()
    {
        InitializeComponent();
    }

    internal GalraTecMessageBox(string caption, string message, IconType icon, params DialogResult[] buttons) : this()
    {
        Style.StyleTable style = Style.StyleManager.Get.CurrentStyleTable;

        this.SetStyle(style);

        // Set the form text and label text.
        this.Text = caption;
        this.messageLabel.Text = message;

        // Exclamation and Shield come from the project resources; the rest are system icons
        // converted to bitmaps. None, or any value outside the enum, gives null, which hides the
        // icon box.
        Image? iconBitmap = icon switch
        {
            IconType.Application => SystemIcons.Application.ToBitmap(),
            IconType.Asterisk => SystemIcons.Asterisk.ToBitmap(),
            IconType.Error => SystemIcons.Error.ToBitmap(),
            IconType.Exclamation => Resources.Exclamation,
            IconType.Hand => SystemIcons.Hand.ToBitmap(),
            IconType.Information => SystemIcons.Information.ToBitmap(),
            IconType.Question => SystemIcons.Question.ToBitmap(),
            IconType.Shield => Resources.shield,
            IconType.Warning => SystemIcons.Warning.ToBitmap(),
            IconType.WinLogo => SystemIcons.WinLogo.ToBitmap(),
            _ => null,
        };

        // Set the icon.
        if (iconBitmap is null)
        {
            this.iconBox.Visible = false;
        }
        else
        {
            this.iconBox.Image = iconBitmap;
        }

        // The button panel flows right to left, so adding the buttons in reverse keeps the
        // caller's order on screen. For Yes, No, the No button is added first and sits at the
        // right edge, and Yes is placed to its left.
        foreach (DialogResult button in buttons.Reverse())
        {
            // Create the new button.
            Button b = new()
                {
                    AutoSize = false,
                    Height = 36,
                    Width = 110,
                    Margin = new Padding(10, 15, 10, 10),
                };

            style.Button(b);

            b.Tag = button;
            b.Click += this.Button_Click;

            this.buttonPanel.Controls.Add(b);

            // None and OK both show "Ok" and become the Enter-key button; Cancel becomes the Esc
            // button. If a value repeats, the button added last wins, which is the one earliest in
            // the caller's list. Any other result shows its enum name, e.g. "Yes".
            switch (button)
            {
                case DialogResult.None:
                case DialogResult.OK:
                    b.Text = "Ok";
                    this.AcceptButton = b;
                    break;
                case DialogResult.Cancel:
                    b.Text = "Cancel";
                    this.CancelButton = b;
                    break;
                default:
                    b.Text = button.ToString();
                    break;
            }
        }
    }

    #region UI Events

    private static Icon ScaleSystemIcon(Icon systemIcon)
    {
        Size size = new(128, 128);

        Bitmap bmp = new(size.Width, size.Height);

        using (Graphics g = Graphics.FromImage(bmp))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(systemIcon.ToBitmap(), new Rectangle(Point.Empty, size));
        }

        return Icon.FromHandle(bmp.GetHicon());
    }

    private void Button_Click(object? sender, EventArgs e)
    {
        // The constructor sets Tag to a DialogResult on every button it creates, and the cast
        // below relies on that. A sender that is not a Button is ignored.
        if (sender is not Button button)
        {
            return;
        }

        // The Tag property indicates which DialogResult this button should cause.
        this.DialogResult = (DialogResult)button.Tag!;
        this.Close();
    }

    #endregion

    /// <summary>
    /// Applies the pane colours from the style table. The message label's font and white text are
    /// set after the style's own label formatting, so these fixed values take precedence.
    /// </summary>
    private void SetStyle(Style.StyleTable style)
    {
        this.BackColor = style.PaneBackColor;
        this.ForeColor = style.PaneForeColor;

        style.Label(this.messageLabel);
        this.messageLabel.Font = new("Segoe UI", 9F, GraphicsUnit.Point);
        this.messageLabel.ForeColor = Color.White;
        this.buttonPanel.BackColor = style.ReadonlyFieldBackColor;
    }
}
